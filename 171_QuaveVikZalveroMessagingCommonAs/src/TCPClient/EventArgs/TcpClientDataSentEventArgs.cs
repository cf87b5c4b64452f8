/*
 * Pairs a remote address with the sent data as one string; the constructor fills both, and the
 * public setters let either be replaced after the event is raised.
 */
using System;

namespace QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs
{
    public class TcpClientDataSentEventArgs : System.EventArgs
    {
        private string _remoteAddress;
        private string _dataSent;

        public TcpClientDataSentEventArgs(string remoteAddress, string dataSent)
        {
            _remoteAddress = remoteAddress;
            _dataSent = dataSent;
        }

        public string RemoteAddress
        {
            get => _remoteAddress;
            set => _remoteAddress = value;
        }
        
        /// <summary>
        /// Holds text only, not raw bytes.
        /// </summary>
        public string DataSent
        {
            get => _dataSent;
            set => _dataSent = value;
        }
    }
}
