using System;
using QuaveVik.Zalvero.AVL.Tools.Enums;

namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ServerSocket
{
    /// <summary>
    /// Data for a client disconnection: the activity kind, the departed client's remote endpoint as
    /// text, and the server name.
    /// </summary>
    public class ClientDisConnectedEventArgs : System.EventArgs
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
