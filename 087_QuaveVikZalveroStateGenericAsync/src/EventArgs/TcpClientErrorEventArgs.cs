/*
 * Wraps an error description as plain text for handlers of an error event.
 */
using System;

namespace QuaveVik.Zalvero.State.Generic.AsyncTcpClient.EventArgs
{
    public class TcpClientErrorEventArgs : System.EventArgs
    {
        private string _error = null;

        /// <summary>
        /// The message is stored unchecked and may be null.
        /// </summary>
        public TcpClientErrorEventArgs(string error)
        {
            _error = error;
        }

        public string Error
        {
            get { return _error; }
            set { _error = value; }
        }
    }
}
