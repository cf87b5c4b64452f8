/*
 * Declares the delegate signature for handlers notified when a client socket send completes,
 * receiving a ClientSocketSendCompletedEventArgs.
 */
using System;
using System.Net.Sockets;

namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ClientSocket.EventArgs
{
    #region ClientSocketSendCompletedEventHandler

    public delegate void ClientSocketSendCompletedEventHandler(object sender, ClientSocketSendCompletedEventArgs e);

    #endregion //ClientSocketSendCompletedEventHandler
}
