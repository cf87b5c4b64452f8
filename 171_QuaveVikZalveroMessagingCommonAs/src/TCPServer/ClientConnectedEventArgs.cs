/*
 * Event data for a client connection, held in three settable properties with no checks.
 */
namespace QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPServer
{
    using System;
    using QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPServer.Enums;

    public class ClientConnectedEventArgs : System.EventArgs
    {
        public ActivityType ActivityType { get; set; }

        /// <summary>
        /// The endpoint is kept as a string.
        /// </summary>
        public string RemoteEndPoint { get; set; }

        public string ServerName { get; set; }
    }
}
