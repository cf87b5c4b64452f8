/*
 * Event data for a received message: the remote endpoint text and the framed message, with start
 * and end markers included, decoded in the client's data format.
 */
using System;

namespace QuaveVik.Zalvero.AsyncTcpClient.Common.EventArgs
{
    public delegate void SocketReceivedEventHandler(object sender, SocketReceivedEventArgs e);

    public class SocketReceivedEventArgs : System.EventArgs
    {
        private String remoteAddress;
        public String RemoteAddress
        {
            get
            {
                return remoteAddress;
            }
            set
            {
                remoteAddress = value;
            }
        }

        private String message;
        public String Message
        {
            get
            {
                return message;
            }
            set
            {
                message = value;
            }
        }
    }
}
