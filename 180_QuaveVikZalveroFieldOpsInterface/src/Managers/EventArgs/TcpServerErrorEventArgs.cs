/*
 * Carries a server ID and error text; ServerSocketManager builds it from the socket server's
 * ServerName and ErrorMsg when a server error is raised.
 */
using System;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.Managers.EventArgs
{
    public class TcpServerErrorEventArgs : System.EventArgs
    {
        private string _serverID;
        private string _error;

        public TcpServerErrorEventArgs(string serverID, string error)
        {
            _serverID = serverID;
            _error = error;
        }

        public string ServerID
        {
            get { return _serverID; }
            set { _serverID = value; }
        }

        public string Error
        {
            get { return _error; }
            set { _error = value; }
        }
    }
}
