/*
 * Carries a server ID, remote address and connection flag for the event board. ServerSocketManager
 * posts one on each client connect and each disconnect.
 */
using System;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.Managers.EventArgs
{
    public class TcpServerConnectedEventArgs : System.EventArgs
    {
        private string _serverID;
        private string _remoteAddress;
        private bool _isConnected;

        public TcpServerConnectedEventArgs(string serverID, string remoteAddress, bool isConnected)
        {
            _serverID = serverID;
            _remoteAddress = remoteAddress;
            _isConnected = isConnected;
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
        /// True when posted for a client connecting and false when posted for a client
        /// disconnecting; both cases use this same type.
        /// </summary>
        public bool IsConnected
        {
            get { return _isConnected; }
            set { _isConnected = value; }
        }
    }
}
