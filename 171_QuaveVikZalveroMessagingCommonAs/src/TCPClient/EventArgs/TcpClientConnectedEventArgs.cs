/*
 * Carries a remote address string and a connection flag: the constructor sets both, and the
 * setters let a handler overwrite either one afterwards.
 */
using System;

namespace QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs
{
    public class TcpClientConnectedEventArgs : System.EventArgs
    {
        private string _remoteAddress;
        private bool _isConnected;

        public TcpClientConnectedEventArgs(string remoteAddress, bool isConnected)
        {
            _remoteAddress = remoteAddress;
            _isConnected = isConnected;
        }

        /// <summary>
        /// Stored as given, with no format or null check.
        /// </summary>
        public string RemoteAddress
        {
            get => _remoteAddress;
            set => _remoteAddress = value;
        }

        public bool IsConnected
        {
            get => _isConnected;
            set => _isConnected = value;
        }
    }
}
