/*
 * Declares a client-connect handler for the server socket, with the argument aliased to
 * ClientConnectedEventArgs from the EventArgs namespace, which also declares a delegate of the
 * same name.
 */
using System;
using System.Net.Sockets;
using ClientConnectedEventArgs = QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ServerSocket.EventArgs.ClientConnectedEventArgs;

namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ServerSocket
{
    #region ClientConnectedEventHandler

    public delegate void ClientConnectedEventHandler(object sender, ClientConnectedEventArgs e);

    #endregion //ClientConnectedEventHandler
}
