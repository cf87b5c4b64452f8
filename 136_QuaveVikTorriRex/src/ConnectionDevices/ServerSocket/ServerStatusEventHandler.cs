/*
 * Declares the handler signature for server status notifications carrying ServerStatusEventArgs.
 */
namespace QuaveVik.TorriRex.ConnectionDevices.ServerSocket
{
    #region Delegates

    public delegate void ServerStatusEventHandler(object sender, ServerStatusEventArgs e);

    #endregion
}
