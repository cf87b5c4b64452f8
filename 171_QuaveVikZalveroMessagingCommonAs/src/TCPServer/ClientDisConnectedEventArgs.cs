/*
 * Event data for a client disconnection; its properties match the connection event data one for
 * one.
 */
namespace QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPServer
{
    using System;
    using QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPServer.Enums;

    public class ClientDisConnectedEventArgs : System.EventArgs
    {
        public ActivityType ActivityType { get; set; }

        public string RemoteEndPoint { get; set; }

        public string ServerName { get; set; }
    }
}
