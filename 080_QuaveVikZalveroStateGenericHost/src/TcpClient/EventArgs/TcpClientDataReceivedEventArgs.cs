/*
 * Carries one complete received message, markers included, and the remote address it came from.
 */
using System;

namespace QuaveVik.Zalvero.State.Generic.Host.TcpClient.EventArgs
{
    public class TcpClientDataReceivedEventArgs: System.EventArgs
    {
        public string RemoteAddress { get; set; }
        public string DataReceived { get; set; }
    }
}
