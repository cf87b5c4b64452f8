/*
 * Carries the string Send is about to transmit and the remote endpoint, raised before
 * transmission.
 */
using System;


namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.TcpClient.EventArgs
{
    public class TcpClientDataSentEventArgs : System.EventArgs
    {
        public string RemoteAddress { get; set; }
        public string DataSent { get; set; }
    }
}
