/*
 * Event data for data sent to a client; it mirrors the received-data event, with SentMsg in place
 * of ReceivedMsg.
 */
namespace QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPServer
{
    using System;
    using QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPServer.Enums;

    public class ServerDataSentEventArgs : System.EventArgs
    {
        public ActivityType ActivityType { get; set; }

        public string RemoteEndPoint { get; set; }

        public string SentMsg { get; set; }

        public string ServerName { get; set; }
    }
}
