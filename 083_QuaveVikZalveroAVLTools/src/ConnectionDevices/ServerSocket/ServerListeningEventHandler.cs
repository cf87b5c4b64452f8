/*
 * Declares the server listening handler signature, which takes a ServerListeningEventArgs.
 */
namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ServerSocket
{
    #region ServerListeningEventHandler

    public delegate void ServerListeningEventHandler(object sender, ServerListeningEventArgs e);

    #endregion //ServerListeningEventHandler
}
