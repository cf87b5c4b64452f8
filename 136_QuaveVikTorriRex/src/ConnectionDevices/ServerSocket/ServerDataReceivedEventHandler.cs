/*
 * Declares the handler signature for server data-received notifications carrying
 * ServerDataReceivedEventArgs.
 */
namespace QuaveVik.TorriRex.ConnectionDevices.ServerSocket
{
    #region Delegates

    public delegate void ServerDataReceivedEventHandler(object sender, ServerDataReceivedEventArgs e);

    #endregion
}
