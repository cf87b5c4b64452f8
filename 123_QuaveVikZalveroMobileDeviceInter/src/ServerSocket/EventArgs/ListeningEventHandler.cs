using System;
using System.Net.Sockets;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.ServerSocket.EventArgs
{
    #region Delegate ListeningEventHandler
    /// <summary>
    /// ServerListening event argument.
    /// </summary>
    public delegate void ListeningEventHandler(object sender, ListeningEventArgs e);
    #endregion
}
