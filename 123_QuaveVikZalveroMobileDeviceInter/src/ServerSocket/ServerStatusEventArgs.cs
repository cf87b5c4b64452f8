using QuaveVik.Zalvero.MobileDevice.InterfaceHost.ServerSocket.Enums;
using System.Net.Sockets;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.ServerSocket
{
    /// <summary>
    /// ServerStatus event argument.
    /// </summary>
    public delegate void ServerStatusEventHandler(object sender, ServerStatusEventArgs e);

    /// <summary>
    /// What AsyncServer reports with the event: activity, server name, remote end point and StatusMsg.
    /// </summary>
    public class ServerStatusEventArgs : System.EventArgs
    {
        public ActivityType ActivityType { get; set; }
        public string ServerName { get; set; }
        public string RemoteEndPoint { get; set; }
        public string StatusMsg { get; set; }
    }
}
