/*
 * Declares the handler signature for server listening notifications carrying
 * ServerListeningEventArgs.
 */
namespace QuaveVik.TorriRex.ConnectionDevices.ServerSocket
{
    #region Delegates

    public delegate void ServerListeningEventHandler(object sender, ServerListeningEventArgs e);

    #endregion
}
