using System.IO;
using System.Windows.Forms;

namespace JALDANIX.SoftwareUpdate.Client
{
	/// <summary>
	/// Helpers shared by the updater's form, sessions and file watcher.
	/// </summary>
	public class GlobFunc
	{
		/// <summary>
		/// Flag file whose change shuts the launcher down (Watcher)
		/// </summary>
		public static string VMLaunchShutDownFilePath = "";

		public static bool IsFileReadOnly(string FileName)
		{
			return new FileInfo(FileName).IsReadOnly;
		}

		public static void SetFileReadAccess(string FileName, bool SetReadOnly)
		{
			new FileInfo(FileName).IsReadOnly = SetReadOnly;
		}

		/// <summary>
		/// Normal shutdown of the launcher: closes its windows and ends the message loop.
		/// </summary>
		public static void LauncherShutDown()
		{
			Application.Exit();
		}
	}
}
