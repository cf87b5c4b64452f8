/*
 * Event data for a sent message, pairing a local address with the message text; SocketClient
 * declares its SocketSentMessage event with this handler type.
 */
using System;

namespace QuaveVik.Zalvero.AsyncTcpClient.Common.EventArgs
{
    public delegate void SocketSentEventHandler(object sender, SocketSentEventArgs e);

    public class SocketSentEventArgs : System.EventArgs
    {
        private String localAddress;
        public String LocalAddress
        {
            get
            {
                return localAddress;
            }
            set
            {
                localAddress = value;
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
