using QuaveVik.Zalvero.MobileDevice.InterfaceHost.ServerSocket.Enums;
using System.Net.Sockets;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.ServerSocket
{
    /// <summary>
    /// ServerDataReceived event argument.
    /// </summary>
    public delegate void ServerDataReceivedEventHandler(object sender, ServerDataReceivedEventArgs e);

    /// <summary>
    /// What AsyncServer reports with the event: activity, server name, remote end point and ReceivedMsg.
    /// </summary>
    public class ServerDataReceivedEventArgs : System.EventArgs
    {
        public ActivityType ActivityType { get; set; }
        public string ServerName { get; set; }
        public string RemoteEndPoint { get; set; }
        public string ReceivedMsg { get; set; }
    }
}
