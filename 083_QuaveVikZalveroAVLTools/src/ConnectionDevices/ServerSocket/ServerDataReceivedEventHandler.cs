/*
 * Declares the handler signature for data received by the server socket, which carries a
 * ServerDataReceivedEventArgs.
 */
using System.Net.Sockets;

namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ServerSocket
{
    #region ServerDataReceivedEventHandler

    public delegate void ServerDataReceivedEventHandler(object sender, ServerDataReceivedEventArgs e);

    #endregion //ServerDataReceivedEventHandler
}
