using System.Net.Sockets;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.ServerSocket
{
    /// <summary>
    /// ServerDataReceived event argument.
    /// </summary>
    public delegate void ServerDataReceivedEventHandler(object sender, ServerDataReceivedEventArgs e);
}
