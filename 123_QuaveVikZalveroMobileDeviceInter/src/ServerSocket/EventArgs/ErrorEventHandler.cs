using System.Net.Sockets;
using System;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.ServerSocket.EventArgs
{
    #region Delegate ErrorEventHandler
    /// <summary>
    /// ServerError event argument.
    /// </summary>
    public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);
    #endregion
}
