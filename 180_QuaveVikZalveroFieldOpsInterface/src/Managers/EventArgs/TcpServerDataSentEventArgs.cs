/*
 * Carries a server ID, remote address and the text that was sent, each given at construction and
 * each settable afterwards through its property.
 */
using System;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.Managers.EventArgs
{
    public class TcpServerDataSentEventArgs : System.EventArgs
    {
        private string _serverID;
        private string _remoteAddress;
        private string _dataSent;

        public TcpServerDataSentEventArgs(string serverID, string remoteAddress, string dataSent)
        {
            _serverID = serverID;
            _remoteAddress = remoteAddress;
            _dataSent = dataSent;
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
        /// Holds the outgoing text given to the constructor.
        /// </summary>
        public string DataSent
        {
            get { return _dataSent; }
            set { _dataSent = value; }
        }
    }
}
