namespace Quavevik.Zalvero.Mps.Interface.APCO.ServerSocket
{
    /// <summary>
    /// Handler for the ServerSocket when data is sent
    /// </summary>
    public delegate void ServerDataSentEventHandler(object sender, ServerDataSentEventArgs e);
}
