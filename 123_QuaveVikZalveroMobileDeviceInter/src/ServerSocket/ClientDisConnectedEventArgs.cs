using System.Net.Sockets;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.ServerSocket
{
    /// <summary>
    /// ClientDisConnected event argument.
    /// </summary>
    public delegate void ClientDisConnectedEventHandler(object sender, ClientDisConnectedEventArgs e);
}
