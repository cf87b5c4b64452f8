using System.Net.Sockets;
using System.Windows.Forms;
using QuaveVik.Zalvero.MobileUpdate.Library;

namespace JALDANIX.SoftwareUpdate.Client
{
	/// <summary>
	/// Custom connection class for the VMLaunch software distribution system.
	/// </summary>
	public class FileUpdateConnection : Connection
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="logging">The logging class</param>
		/// <param name="crypto">The cryptographic engine</param>
		/// <param name="errorDelegate">The error message callback method</param>
		public FileUpdateConnection(Log logging, Crypto crypto, ErrorDelegate errorDelegate) : base(logging, crypto, errorDelegate)
		{
			m_UseDefaultCryptoForFirstMsg = false;
		}

		/// <summary>
		/// Destructor for breakpointing
		/// </summary>
		~FileUpdateConnection ()
		{
			// The body has no observable effect.
			int x = 0;
			x++;
		}

		/// <summary>
		/// Implements specializations for what to do on recovery and restarting connections.
		/// </summary>
		protected override void ExecuteRecovery()
		{
			// Recovery is reported as Broken, so the owning session ends as failed. The connection
			// is then released, and no reconnect happens here.
			ConnectionCallback(QuaveVik.Zalvero.MobileUpdate.Library.Connection.Status.DISCONNECTED, ReceiveAndStatusObject);
			// release the connection
			base.Release();
		}
	}//END Class FileUpdateConnection
}
