namespace Quavevik.Zalvero.Mps.Interface.APCO.ServerSocket
{
    /// <summary>
    /// Handler for the ServerSocket when an error occurs
    /// </summary>
    public delegate void ServerErrorEventHandler(object sender, ServerErrorEventArgs e);
}
