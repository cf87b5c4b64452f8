namespace QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPServer
{
    using System;
    using QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPServer.Enums;

    /// <summary>
    /// summarizes if the start is succesfull or not.
    /// </summary>
    public class ServerStatusEventArgs : System.EventArgs
    {
        /// <summary>
        /// Every property may be left null; ActivityType then defaults to its enum's zero value.
        /// </summary>
        public ActivityType ActivityType { get; set; }

        public string ServerName { get; set; }

        public string StatusMsg { get; set; }

        public string RemoteEndPoint { get; set; }
    }
}
