using System.Net.Sockets;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.ServerSocket
{
    /// <summary>
    /// ServerListening event argument.
    /// </summary>
    public delegate void ServerListeningEventHandler(object sender, ServerListeningEventArgs e);
}
