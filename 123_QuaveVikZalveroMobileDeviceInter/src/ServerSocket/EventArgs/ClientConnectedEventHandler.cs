using System;
using System.Net.Sockets;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.ServerSocket.EventArgs
{
    #region Delegate ClientConnectedEventHandler
    /// <summary>
    /// ClientConnected event argument.
    /// </summary>
    public delegate void ClientConnectedEventHandler(object sender, ClientConnectedEventArgs e);
    #endregion
}
