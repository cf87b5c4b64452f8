/*
 * Carries one received message for a server and client number, with the remote IP kept as a
 * string. All properties are plain settable fields with no checks.
 */
using System;
namespace QuaveVik.Zalvero.Mps.Interfaces.Host.ServerSocket.EventArgs
{
    public class DataReceivedEventArgs : System.EventArgs
    {
        private string serverName;
        private int clientNumber;
        private string receivedMsg;
        private string remoteIP;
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
        /// <summary>
        /// Holds the text as the sender set it; no encoding or parsing happens here.
        /// </summary>
        public string ReceivedMsg
        {
            get { return receivedMsg; }
            set { receivedMsg = value; }
        }
        public string RemoteIP
        {
            get { return remoteIP; }
            set { remoteIP = value; }
        }
    }
}
