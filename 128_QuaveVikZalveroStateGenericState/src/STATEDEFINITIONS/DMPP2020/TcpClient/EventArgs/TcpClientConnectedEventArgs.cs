/*
 * Carries the remote endpoint text and the up-or-down flag raised through TcpClientConnected.
 */
using System;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.TcpClient.EventArgs
{
    public class TcpClientConnectedEventArgs : System.EventArgs
    {
        public string RemoteAddress { get; set; }
        public bool IsConnected { get; set; }
    }
}
