/*
 * Declares the handler signature for server-socket listening events, which takes a
 * ListeningEventArgs.
 */
using System;
using System.Net.Sockets;

namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ServerSocket.EventArgs
{
    #region ListeningEventHandler

    public delegate void ListeningEventHandler(object sender, ListeningEventArgs e);

    #endregion //ListeningEventHandler
}
