/*
 * Declares, in the EventArgs namespace, the handler signature for a client connecting, which takes
 * a ClientConnectedEventArgs.
 */
using System;
using System.Net.Sockets;

namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ServerSocket.EventArgs
{
    #region ClientConnectedEventHandler

    public delegate void ClientConnectedEventHandler(object sender, ClientConnectedEventArgs e);

    #endregion //ClientConnectedEventHandler
}
