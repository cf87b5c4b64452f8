namespace Quavevik.Zalvero.Mps.Interface.APCO.ServerSocket
{
    /// <summary>
    /// Handler for the ServerSocket when it starts listening
    /// </summary>
    public delegate void ServerListeningEventHandler(object sender, ServerListeningEventArgs e);
}
