/*
 * Event data that carries a failure as text. SocketClient fills it with the caught exception's
 * ToString output, which includes the stack trace.
 */
using System;

namespace QuaveVik.Zalvero.AsyncTcpClient.Common.EventArgs
{
    public delegate void SocketErrorEventHandler(object sender, SocketErrorEventArgs e);

    public class SocketErrorEventArgs : System.EventArgs
    {
        private String error;
        public String Error
        {
            get
            {
                return error;
            }
            set
            {
                error = value;
            }
        }
    }
}
