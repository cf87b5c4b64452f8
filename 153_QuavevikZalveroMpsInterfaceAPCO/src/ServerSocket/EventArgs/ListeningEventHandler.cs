using System;

namespace Quavevik.Zalvero.Mps.Interface.APCO.ServerSocket.EventArgs
{
    /// <summary>
    /// Handler for the ServerSocket when it starts listening
    /// </summary>
    public delegate void ListeningEventHandler(object sender, ListeningEventArgs e);
}
