/*
 * Event data for a change in connection state: the remote address and whether the connection is
 * now up. SocketClient raises it with true and the remote endpoint text after connecting, and with
 * an empty address on most false paths.
 */
using System;

namespace QuaveVik.Zalvero.AsyncTcpClient.Common.EventArgs
{
    public delegate void SocketConnectedEventHandler(object sender, SocketConnectedEventArgs e);
    public class SocketConnectedEventArgs : System.EventArgs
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

        private Boolean isConnected;
        public Boolean IsConnected
        {
            get
            {
                return isConnected;
            }
            set
            {
                isConnected = value;
            }
        }
    }
}
