/*
 * Declares the server error handler signature, which takes a ServerErrorEventArgs.
 */
namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ServerSocket
{
    #region ServerErrorEventHandler

    public delegate void ServerErrorEventHandler(object sender, ServerErrorEventArgs e);

    #endregion //ServerErrorEventHandler
}
