using QuaveVik.Zalvero.MobileDevice.InterfaceHost.ServerSocket.Enums;
using System.Net.Sockets;
using System;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.ServerSocket
{
    #region Delegate ServerErrorEventHandler
    /// <summary>
    /// ServerError event argument.
    /// </summary>
    public delegate void ServerErrorEventHandler(object sender, ServerErrorEventArgs e);
    #endregion

    /// <summary>
    /// What AsyncServer reports with the event: activity, server name, remote end point and ErrorMsg.
    /// </summary>
    public class ServerErrorEventArgs : System.EventArgs
    {
        public ActivityType ActivityType { get; set; }
        public string ServerName { get; set; }
        public string RemoteEndPoint { get; set; }
        public string ErrorMsg { get; set; }
    }
}
