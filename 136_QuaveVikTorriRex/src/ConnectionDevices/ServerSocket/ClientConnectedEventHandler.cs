/*
 * Declares the server-side handler signature for client-connected notifications.
 */
namespace QuaveVik.TorriRex.ConnectionDevices.ServerSocket
{
    #region Delegates

    public delegate void ClientConnectedEventHandler(object sender, ClientConnectedEventArgs e);

    #endregion
}
