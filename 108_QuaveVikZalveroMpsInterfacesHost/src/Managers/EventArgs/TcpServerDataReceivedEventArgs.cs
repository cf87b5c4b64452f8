/*
 * Event args for data the server received, with the server name and the sender's end point.
 * ServerSocketManager posts one for every ServerDataReceived callback, whether or not tracing is
 * on.
 */
using System;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.Managers.EventArgs
{
    public class TcpServerDataReceivedEventArgs : System.EventArgs
    {
        #region Variables
        private string _serverID;
        private string _remoteAddress;
        private string _dataReceived;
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

        public string DataReceived
        {
            get { return _dataReceived; }
            set { _dataReceived = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// DataReceived holds the message text as the AsyncServer event reported it, stored without
        /// checks.
        /// </summary>
        public TcpServerDataReceivedEventArgs(string serverID, string remoteAddress, string dataReceived) :
            base()
        {
            _serverID = serverID;
            _remoteAddress = remoteAddress;
            _dataReceived = dataReceived;
        }
        #endregion
    }
}
