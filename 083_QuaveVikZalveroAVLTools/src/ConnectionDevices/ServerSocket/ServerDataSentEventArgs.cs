using System;
using QuaveVik.Zalvero.AVL.Tools.Enums;

namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ServerSocket
{
    /// <summary>
    /// Carries text sent to one client, identified by its remote endpoint, together with the server
    /// name and the activity kind.
    /// </summary>
    public class ServerDataSentEventArgs : System.EventArgs
    {
        public ActivityType ActivityType { get; set; }

        /// <summary>
        /// Gets or sets a remote endpoint .
        /// endpoint is a combination of ip address and port
        /// </summary>
        public string RemoteEndPoint { get; set; }

        /// <summary>
        /// Gets or sets sentMsg
        /// </summary>
        public string SentMsg { get; set; }

        /// <summary>
        /// Gets or sets server name
        /// </summary>
        public string ServerName { get; set; }

    }
}
