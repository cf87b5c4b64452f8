using QuaveVik.Zalvero.MobileDevice.InterfaceHost.ServerSocket.Enums;
using System.Net.Sockets;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.ServerSocket
{
    /// <summary>
    /// ServerListening event argument.
    /// </summary>
    public delegate void ServerListeningEventHandler(object sender, ServerListeningEventArgs e);

    /// <summary>
    /// What AsyncServer reports with the event: activity, server name, remote end point and IsListening.
    /// </summary>
    public class ServerListeningEventArgs : System.EventArgs
    {
        public ActivityType ActivityType { get; set; }
        public string ServerName { get; set; }
        public string RemoteEndPoint { get; set; }
        public bool IsListening { get; set; }
    }
}
