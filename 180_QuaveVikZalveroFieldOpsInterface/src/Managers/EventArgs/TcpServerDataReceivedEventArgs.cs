/*
 * Carries a server ID, the remote end point text and the received data. ServerSocketManager fills
 * it from the socket server's ServerName, RemoteEndPoint and ReceivedMsg before posting it.
 */
using System;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.Managers.EventArgs
{
    public class TcpServerDataReceivedEventArgs : System.EventArgs
    {
        private string _serverID;
        private string _remoteAddress;
        private string _dataReceived;

        public TcpServerDataReceivedEventArgs(string serverID, string remoteAddress, string dataReceived)
        {
            _serverID = serverID;
            _remoteAddress = remoteAddress;
            _dataReceived = dataReceived;
        }

        public string ServerID
        {
            get { return _serverID; }
            set { _serverID = value; }
        }

        public string RemoteAddress
        {
            get { return _remoteAddress; }
            set { _remoteAddress = value; }
        }

        /// <summary>
        /// Holds the message as the socket server reported it; every property here can still be
        /// reassigned after construction.
        /// </summary>
        public string DataReceived
        {
            get { return _dataReceived; }
            set { _dataReceived = value; }
        }
    }
}
