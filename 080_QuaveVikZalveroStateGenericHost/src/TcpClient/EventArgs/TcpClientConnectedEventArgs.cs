/*
 * Carries the remote address and the connected or disconnected state to TcpClientConnected
 * handlers.
 */
using System;

namespace QuaveVik.Zalvero.State.Generic.Host.TcpClient.EventArgs
{
    public class TcpClientConnectedEventArgs: System.EventArgs
    {
        public string RemoteAddress { get; set; }
        public bool IsConnected { get; set; }
    }
}
