/*
 * Carries the exception text that TcpClient reports through its TcpClientError event.
 */
using System;

namespace QuaveVik.Zalvero.State.Generic.Host.TcpClient.EventArgs
{
    public class TcpClientErrorEventArgs: System.EventArgs
    {
        public string Error { get; set; }
    }
}
