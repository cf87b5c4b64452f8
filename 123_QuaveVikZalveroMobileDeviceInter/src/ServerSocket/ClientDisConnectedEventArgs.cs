using QuaveVik.Zalvero.MobileDevice.InterfaceHost.ServerSocket.Enums;
using System.Net.Sockets;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.ServerSocket
{
    /// <summary>
    /// ClientDisConnected event argument.
    /// </summary>
    public delegate void ClientDisConnectedEventHandler(object sender, ClientDisConnectedEventArgs e);

    /// <summary>
    /// What AsyncServer reports with the event: activity, server name, remote end point.
    /// </summary>
    public class ClientDisConnectedEventArgs : System.EventArgs
    {
        public ActivityType ActivityType { get; set; }
        public string ServerName { get; set; }
        public string RemoteEndPoint { get; set; }
    }
}
