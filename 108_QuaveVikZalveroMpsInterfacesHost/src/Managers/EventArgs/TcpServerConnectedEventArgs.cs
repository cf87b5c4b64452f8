/*
 * Event args posted on the EventBoard when a client connects to or disconnects from the server.
 * ServerSocketManager sets IsConnected true on connect and false on disconnect, so one type
 * carries both transitions.
 */
using System;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.Managers.EventArgs
{
    public class TcpServerConnectedEventArgs : System.EventArgs
    {
        #region Variables
        private string _serverID;
        private string _remoteAddress;
        private bool _isConnected;
        #endregion

        #region Properties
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

        public bool IsConnected
        {
            get { return _isConnected; }
            set { _isConnected = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// RemoteAddress receives the client's end point as text; nothing here validates it.
        /// </summary>
        public TcpServerConnectedEventArgs(string serverID, string remoteAddress, bool isConnected) :
            base()
        {
            _serverID = serverID;
            _remoteAddress = remoteAddress;

            _isConnected = isConnected;
        }
        #endregion
    }
}
