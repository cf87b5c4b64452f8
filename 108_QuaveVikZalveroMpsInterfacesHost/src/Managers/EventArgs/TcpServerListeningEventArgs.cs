/*
 * Internal event args for the server's listening state. ServerSocketManager fills IsConnected from
 * the AsyncServer's IsListening flag, so here IsConnected means the server is listening, not that
 * a client is connected.
 */
using System;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.Managers.EventArgs
{
    internal class TcpServerListeningEventArgs : System.EventArgs
    {
        #region Variables
        private string _serverID;
        private bool _isConnected;
        #endregion

        #region Properties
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
        #endregion

        #region Constructors
        public TcpServerListeningEventArgs(string serverID, bool isConnected) :
            base()
        {
            _serverID = serverID;
            _isConnected = isConnected;
        }
        #endregion
    }
}
