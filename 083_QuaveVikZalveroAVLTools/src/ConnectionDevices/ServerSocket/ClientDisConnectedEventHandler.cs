/*
 * Declares a client-disconnect handler for the server socket, with the argument aliased to
 * ClientDisConnectedEventArgs from the EventArgs namespace, which also declares a delegate of the
 * same name.
 */
using System;
using System.Net.Sockets;
using ClientDisConnectedEventArgs = QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ServerSocket.EventArgs.ClientDisConnectedEventArgs;

namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ServerSocket
{
    #region ClientDisConnectedEventHandler

    public delegate void ClientDisConnectedEventHandler(object sender, ClientDisConnectedEventArgs e);

    #endregion //ClientDisConnectedEventHandler
}
