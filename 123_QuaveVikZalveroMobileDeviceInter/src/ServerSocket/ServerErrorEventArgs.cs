using System.Net.Sockets;
using System;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.ServerSocket
{
    #region Delegate ServerErrorEventHandler
    /// <summary>
    /// ServerError event argument.
    /// </summary>
    public delegate void ServerErrorEventHandler(object sender, ServerErrorEventArgs e);
    #endregion
}
