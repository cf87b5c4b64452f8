using System.Net.Sockets;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.ServerSocket
{
    /// <summary>
    /// ServerDataSent event argument.
    /// </summary>
    public delegate void ServerDataSentEventHandler(object sender, ServerDataSentEventArgs e);
}
