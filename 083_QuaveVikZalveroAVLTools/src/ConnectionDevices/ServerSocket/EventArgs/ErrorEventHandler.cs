/*
 * Declares the handler signature for server-socket errors, which receives an ErrorEventArgs.
 */
using System;
using System.Net.Sockets;

namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ServerSocket.EventArgs
{
    #region ErrorEventHandler

    public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);

    #endregion //ErrorEventHandler
}
