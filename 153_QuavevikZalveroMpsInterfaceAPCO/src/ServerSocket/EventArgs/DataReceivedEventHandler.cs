using System;

namespace Quavevik.Zalvero.Mps.Interface.APCO.ServerSocket.EventArgs
{
    /// <summary>
    /// Handler for the ServerSocket when data is received
    /// </summary>
    public delegate void DataReceivedEventHandler(object sender, DataReceivedEventArgs e);
}
