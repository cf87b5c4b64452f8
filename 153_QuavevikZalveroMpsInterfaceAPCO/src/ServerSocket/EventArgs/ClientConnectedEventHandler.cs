using System;

namespace Quavevik.Zalvero.Mps.Interface.APCO.ServerSocket.EventArgs
{
    /// <summary>
    /// Handler for the ServerSocket when a client connects
    /// </summary>
    public delegate void ClientConnectedEventHandler(object sender, ClientConnectedEventArgs e);

}
