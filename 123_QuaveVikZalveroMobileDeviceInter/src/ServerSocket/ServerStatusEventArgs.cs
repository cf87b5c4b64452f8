using System.Net.Sockets;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.ServerSocket
{
    /// <summary>
    /// ServerStatus event argument.
    /// </summary>
    public delegate void ServerStatusEventHandler(object sender, ServerStatusEventArgs e);
}
