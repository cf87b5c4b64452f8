using System;
using QuaveVik.Zalvero.AVL.Tools.Enums;

namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ServerSocket
{
    /// <summary>
    /// Carries text received from one client, identified by its remote endpoint, together with the
    /// server name and the activity kind.
    /// </summary>
    public class ServerDataReceivedEventArgs : System.EventArgs
    {
        public ActivityType ActivityType { get; set; }

        /// <summary>
        /// Gets or sets a remote endpoint .
        /// endpoint is a combination of ip address and port
        /// </summary>
        public string RemoteEndPoint { get; set; }

        /// <summary>
        /// Gets or sets receivedMsg
        /// </summary>
        public string ReceivedMsg { get; set; }

        /// <summary>
        /// Gets or sets server name
        /// </summary>
        public string ServerName { get; set; }
    }
}
