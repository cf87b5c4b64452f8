/*
 * Carries the text about to be sent and its remote address; TcpClient raises it before sending.
 */
using System;

namespace QuaveVik.Zalvero.State.Generic.Host.TcpClient.EventArgs
{
    public class TcpClientDataSentEventArgs : System.EventArgs
    {
        public string RemoteAddress { get; set; }
        public string DataSent { get; set; }
    }
}
