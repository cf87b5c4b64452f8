/*
 * Declares the server status handler signature, which takes a ServerStatusEventArgs.
 */
namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ServerSocket
{
    #region ServerStatusEventHandler

    public delegate void ServerStatusEventHandler(object sender, ServerStatusEventArgs e);

    #endregion //ServerStatusEventHandler
}
