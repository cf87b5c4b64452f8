namespace Quavevik.Zalvero.Mps.Interface.APCO.ServerSocket
{
    /// <summary>
    /// Handler for the ServerSocket when its status changes
    /// </summary>
    public delegate void ServerStatusEventHandler(object sender, ServerStatusEventArgs e);
}
