/*
 * Pairs a remote address with the received data as one string; the constructor fills both, and
 * each stays writable, so one handler can change what later handlers of the same event see.
 */
using System;

namespace QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs
{
    public class TcpClientDataReceivedEventArgs : System.EventArgs
    {
        private string _remoteAddress;
        private string _dataReceived;

        public TcpClientDataReceivedEventArgs(string remoteAddress, string dataReceived)
        {
            _remoteAddress = remoteAddress;
            _dataReceived = dataReceived;
        }

        public string RemoteAddress
        {
            get => _remoteAddress;
            set => _remoteAddress = value;
        }

        /// <summary>
        /// Already text: no raw bytes are kept here.
        /// </summary>
        public string DataReceived
        {
            get => _dataReceived;
            set => _dataReceived = value;
        }
    }
}
