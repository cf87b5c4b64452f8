using QuaveVik.Zalvero.MobileDevice.InterfaceHost.ServerSocket.Enums;
using System.Net.Sockets;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.ServerSocket
{
    /// <summary>
    /// ServerDataSent event argument.
    /// </summary>
    public delegate void ServerDataSentEventHandler(object sender, ServerDataSentEventArgs e);

    /// <summary>
    /// What AsyncServer reports with the event: activity, server name, remote end point and SentMsg.
    /// </summary>
    public class ServerDataSentEventArgs : System.EventArgs
    {
        public ActivityType ActivityType { get; set; }
        public string ServerName { get; set; }
        public string RemoteEndPoint { get; set; }
        public string SentMsg { get; set; }
    }
}
