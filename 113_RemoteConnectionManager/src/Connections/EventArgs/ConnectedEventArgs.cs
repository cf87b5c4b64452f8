/*
 * Carries connection state; ExtAsyncClient raises it with true after connecting and with false
 * after disconnecting.
 */
using System;

namespace RemoteConnectionManager.Connections.EventArgs
{
    public class ConnectedEventArgs : System.EventArgs
    {
        #region Constructors

        private bool isConnected;

        #endregion

        #region Properties

		public bool IsConnected
		{
			get { return isConnected; }
			set { isConnected = value; }
		}
        
        #endregion
    }
}
