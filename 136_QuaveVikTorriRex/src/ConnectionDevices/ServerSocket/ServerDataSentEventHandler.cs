/*
 * Declares the handler signature for server data-sent notifications carrying
 * ServerDataSentEventArgs.
 */
namespace QuaveVik.TorriRex.ConnectionDevices.ServerSocket
{
    #region Delegates

    public delegate void ServerDataSentEventHandler(object sender, ServerDataSentEventArgs e);

    #endregion
}
