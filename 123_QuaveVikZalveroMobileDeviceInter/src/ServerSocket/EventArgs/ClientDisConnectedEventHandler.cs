using System;
using System.Net.Sockets;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.ServerSocket.EventArgs
{
    #region Delegate ClientDisConnectedEventHandler
    /// <summary>
    /// ClientDisConnected event argument.
    /// </summary>
    public delegate void ClientDisConnectedEventHandler(object sender, ClientDisConnectedEventArgs e);
    #endregion
}
