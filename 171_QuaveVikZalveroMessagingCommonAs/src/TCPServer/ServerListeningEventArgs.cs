/*
 * Event data that reports whether a server is listening.
 */
namespace QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPServer
{
    using System;
    using QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPServer.Enums;

    public class ServerListeningEventArgs : System.EventArgs
    {
        public ActivityType ActivityType { get; set; }

        public string ServerName { get; set; }

        /// <summary>
        /// Defaults to false until it is set.
        /// </summary>
        public bool IsListening { get; set; }
    }
}
