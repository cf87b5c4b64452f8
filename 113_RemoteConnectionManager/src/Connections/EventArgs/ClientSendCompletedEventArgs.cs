/*
 * Carries a send-finished flag to handlers; ExtAsyncClient sets IsCompleted to true whether or not
 * the send succeeded.
 */
using System;

namespace RemoteConnectionManager.Connections.EventArgs
{
    public class ClientSendCompletedEventArgs : System.EventArgs
    {
        #region Constructors

        private bool isCompleted;

        #endregion

        #region Properties

		public bool IsCompleted
		{
			get { return isCompleted; }
			set { isCompleted = value; }
		}
        
        #endregion
    }
}
