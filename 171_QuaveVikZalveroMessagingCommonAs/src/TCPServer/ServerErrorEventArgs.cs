/*
 * Event data for an error: the message text, server name and remote endpoint as strings, all
 * settable with no validation.
 */
namespace QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPServer
{
    using System;
    using QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPServer.Enums;

    public class ServerErrorEventArgs : System.EventArgs
    {
        public ActivityType ActivityType { get; set; }

        public string ServerName { get; set; }

        public string ErrorMsg { get; set; }

        public string RemoteEndPoint { get; set; }
    }
}
