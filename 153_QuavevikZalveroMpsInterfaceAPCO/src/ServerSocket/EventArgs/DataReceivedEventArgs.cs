/*
 * Event data for one received message: the server name, the sending client's number, the message
 * as a string, and the remote IP as a string. All four are plain settable properties with no
 * validation, so any of them may be null.
 */
using System;

namespace Quavevik.Zalvero.Mps.Interface.APCO.ServerSocket.EventArgs
{
    public class DataReceivedEventArgs : System.EventArgs
    {
        private string serverName;
        private int clientNumber;
        private string receivedMsg;
        private string remoteIP;

        public string ServerName
        {
            get { return this.serverName; }
            set { this.serverName = value; }
        }

        public int ClientNumber
        {
            get { return this.clientNumber; }
            set { this.clientNumber = value; }
        }

        public string ReceivedMsg
        {
            get { return this.receivedMsg; }
            set { this.receivedMsg = value; }
        }

        public string RemoteIP
        {
            get { return this.remoteIP; }
            set { this.remoteIP = value; }
        }
    }
}
