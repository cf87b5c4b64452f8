namespace Quavevik.Zalvero.Mps.Interface.APCO.ServerSocket
{
    /// <summary>
    /// Handler for the ServerSocket when a client connects
    /// </summary>
    public delegate void ClientConnectedEventHandler(object sender, ClientConnectedEventArgs e);

    /// <summary>
    /// Handler for the ServerSocket when a client disconnects
    /// </summary>
    public delegate void ClientDisConnectedEventHandler(object sender, ClientDisConnectedEventArgs e);

    /// <summary>
    /// Handler for the ServerSocket when data is received
    /// </summary>
    public delegate void ServerDataReceivedEventHandler(object sender, ServerDataReceivedEventArgs e);
}
