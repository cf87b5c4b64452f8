using System;

namespace Quavevik.Zalvero.Mps.Interface.APCO.ServerSocket.EventArgs
{
    /// <summary>
    /// Handler for the ServerSocket when a client disconnects
    /// </summary>
    public delegate void ClientDisConnectedEventHandler(object sender, ClientDisConnectedEventArgs e);
}
