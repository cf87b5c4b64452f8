/*
 * Carries the full exception text that TcpClient reports through TcpClientError.
 */
using System;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.TcpClient.EventArgs
{
    public class TcpClientErrorEventArgs : System.EventArgs
    {
        public string Error { get; set; }
    }
}
