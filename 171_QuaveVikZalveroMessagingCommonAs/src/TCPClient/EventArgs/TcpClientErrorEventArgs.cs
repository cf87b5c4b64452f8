/*
 * Carries an error message and, optionally, a client ID; both stay writable after construction.
 */
using System;

namespace QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs
{
    public class TcpClientErrorEventArgs : System.EventArgs
    {
        private string _error;
        private string _tcpClientID;

        /// <summary>
        /// This overload leaves TcpClientID null, so handlers must allow for a missing ID.
        /// </summary>
        public TcpClientErrorEventArgs(string error)
        {
            _error = error;
        }

        /// <summary>
        /// Use this overload when the error belongs to a known client.
        /// </summary>
        public TcpClientErrorEventArgs(string error, string clientID)
        {
            _error = error;
            _tcpClientID = clientID;
        }

        public string Error
        {
            get => _error;
            set => _error = value;
        }

        public string TcpClientID
        {
            get => _tcpClientID;
            set => _tcpClientID = value;
        }
    }
}
