using System;
using QuaveVik.Zalvero.AVL.Tools.Enums;

namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ServerSocket
{
    /// <summary>
    /// Data for a client connection: the activity kind, the client's remote endpoint (ip address
    /// and port) as text, and the server name.
    /// </summary>
    public class ClientConnectedEventArgs : System.EventArgs
    {
        public ActivityType ActivityType { get; set; }

        /// <summary>
        /// Gets or sets a remote endpoint .
        /// endpoint is a combination of ip address and port
        /// </summary>
        public string RemoteEndPoint { get; set; }

        /// <summary>
        /// Gets or sets server name
        /// </summary>
        public string ServerName { get; set; }
    }
}
