/*
 * Carries one decoded chunk of text that a client socket received to the handlers of its
 * data-received event.
 */
using System;

namespace RemoteConnectionManager.Connections.EventArgs
{
    public class ClientDataReceivedEventArgs : System.EventArgs
    {
        #region Constructors

        private string receivedMsg;

        #endregion

        #region Properties

		public string ReceivedMsg
		{
			get { return receivedMsg; }
			set { receivedMsg = value; }
		}
        
        #endregion
    }
}
