/*
 * Event data for received data: the message text, the sending endpoint and the server name, all
 * settable.
 */
namespace QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPServer
{
    using System;
    using QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPServer.Enums;

    public class ServerDataReceivedEventArgs : System.EventArgs
    {
        public ActivityType ActivityType { get; set; }

        public string RemoteEndPoint { get; set; }

        /// <summary>
        /// The message is held as text, not raw bytes.
        /// </summary>
        public string ReceivedMsg { get; set; }

        public string ServerName { get; set; }
    }
}
