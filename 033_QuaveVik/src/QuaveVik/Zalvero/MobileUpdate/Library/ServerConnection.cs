/*
 * Wraps an already-accepted socket as a server-side connection. Connect stores the state object,
 * rejects reuse and null callbacks, reports CONNECTED, then starts reading a header whose length
 * comes from the crypto settings. Recovery reports DISCONNECTED with the same state object.
 */
using System;
using System.Net.Sockets;


namespace QuaveVik.Zalvero.MobileUpdate.Library
{
	/// <summary>
	/// Summary description for ServerConnection.
	/// </summary>
	public class ServerConnection : Connection
	{
		public ServerConnection(Log logging, Crypto crypto, ErrorDelegate errorDelegate) : base(logging, crypto, errorDelegate)
		{
		}

		public void Connect( Socket s, ReceiveCallbackDelegate cb, StatusDelegate cs, object state )
		{
			ServerMode = true;
			// The state must be stored before private_Connect so the CONNECTED callback receives
			// it.
			ReceiveAndStatusObject = state;
			private_Connect( s, cb, cs );
		}

		protected override void ExecuteRecovery()
		{
			ConnectionCallback( Status.DISCONNECTED, ReceiveAndStatusObject );
		}


		private void private_Connect( Socket s, ReceiveCallbackDelegate cb, StatusDelegate cs )
		{
			if(Connected)
				throw new Exception("Already Connected!");

			if(cb == null || cs == null)
				throw new ArgumentNullException("Null callback.");

			Callback = cb;
			ConnectionCallback = cs;
			
			m_socket = s;

			Connected = true;
			ConnectionCallback( Status.CONNECTED, ReceiveAndStatusObject );
			
			// call base class method to start the receive process
			StartReceive(0, m_Crypto.HeaderLength);
		}
	}
}
