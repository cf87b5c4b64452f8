/*
 * Internal event args that report whether a server is listening; ServerSocketManager copies
 * ServerListeningEventArgs.IsListening into the field named IsConnected.
 */
using System;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.Managers.EventArgs
{
    class TcpServerListeningEventArgs : System.EventArgs
    {
        private string _serverID;
        private bool _isConnected;

        public TcpServerListeningEventArgs(string serverID, bool isConnected)
        {
            _serverID = serverID;
            _isConnected = isConnected;
        }

        public string ServerID
        {
            get { return _serverID; }
            set { _serverID = value; }
        }

        public bool IsConnected
        {
            get { return _isConnected; }
            set { _isConnected = value; }
        }
    }
}
