/*
 * Carries text that a server received, together with the server name and the number of the client
 * it came from, so one handler can serve several servers and clients.
 */
using System;

namespace RemoteConnectionManager.Connections.EventArgs
{
    public class ServerDataReceivedEventArgs : System.EventArgs
    {
        #region Constructors

        private string serverName;
        /// <summary>
        /// Reads as zero when never set, because int defaults to zero.
        /// </summary>
        private int clientNumber;
        private string receivedMsg;

        #endregion

        #region Properties

        public string ServerName
        {
            get { return serverName; }
            set { serverName = value; }
        }

        public int ClientNumber
        {
            get { return clientNumber; }
            set { clientNumber = value; }
        }

        public string ReceivedMsg
        {
            get { return receivedMsg; }
            set { receivedMsg = value; }
        }
        
        #endregion
    }
}
