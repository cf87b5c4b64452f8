/*
 * Declares the handler signature for server-socket data-received events, which takes a
 * DataReceivedEventArgs.
 */
using System;
using System.Net.Sockets;

namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ServerSocket.EventArgs
{
    #region DataReceivedEventHandler

    public delegate void DataReceivedEventHandler(object sender, DataReceivedEventArgs e);

    #endregion //DataReceivedEventHandler
}
