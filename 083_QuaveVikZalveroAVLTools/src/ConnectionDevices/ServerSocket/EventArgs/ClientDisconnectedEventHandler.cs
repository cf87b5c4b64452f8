/*
 * Declares the handler signature for a client disconnecting from the server socket, which takes a
 * ClientDisConnectedEventArgs.
 */
using System;
using System.Net.Sockets;

namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ServerSocket.EventArgs
{
    #region ClientDisConnectedEventHandler

    public delegate void ClientDisConnectedEventHandler(object sender, ClientDisConnectedEventArgs e);

    #endregion //ClientDisConnectedEventHandler
}
