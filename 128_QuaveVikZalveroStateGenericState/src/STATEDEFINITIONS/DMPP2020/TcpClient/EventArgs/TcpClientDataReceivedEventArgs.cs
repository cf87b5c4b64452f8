/*
 * Carries one complete framed message, both markers included, plus the remote endpoint text.
 */
using System;


namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.TcpClient.EventArgs
{
    public class TcpClientDataReceivedEventArgs : System.EventArgs
    {
        public string RemoteAddress { get; set; }
        public string DataReceived { get; set; }
    }
}
