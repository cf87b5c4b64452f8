/*
 * Declares the server handler signature for sent data, which takes a ServerDataSentEventArgs.
 */
namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ServerSocket
{
    #region ServerDataSentEventHandler

    public delegate void ServerDataSentEventHandler(object sender, ServerDataSentEventArgs e);

    #endregion //ServerDataSentEventHandler
}
