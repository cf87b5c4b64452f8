/*
 * Event args describing text the server sent, with the server name and the remote address it went
 * to. The shape mirrors the received-data args, with DataSent in place of DataReceived.
 */
using System;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.Managers.EventArgs
{
    public class TcpServerDataSentEventArgs : System.EventArgs
    {
        #region Variables
        private string _serverID;
        private string _remoteAddress;
        private string _dataSent;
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

        public string DataSent
        {
            get { return _dataSent; }
            set { _dataSent= value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// All three values are stored as given, with no check for null or empty.
        /// </summary>
        public TcpServerDataSentEventArgs(string serverID, string remoteAddress, string dataSent) :
            base()
        {
            _serverID = serverID;
            _remoteAddress = remoteAddress;
            _dataSent = dataSent;
        }
        #endregion
    }
}
