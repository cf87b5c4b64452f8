using System;
using QuaveVik.Zalvero.AVL.Tools.Enums;

namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ServerSocket
{
    /// <summary>
    /// Carries an error message from the named server, with the activity kind and, where relevant,
    /// the client's remote endpoint.
    /// </summary>
    public class ServerErrorEventArgs : System.EventArgs
    {
        public ActivityType ActivityType { get; set; }

        /// <summary>
        /// Gets or sets server name
        /// </summary>
        public string ServerName { get; set; }

        /// <summary>
        /// Gets or sets ErrorMsg
        /// </summary>
        public string ErrorMsg { get; set; }

        /// <summary>
        /// Gets or sets a remote endpoint .
        /// endpoint is a combination of ip address and port
        /// </summary>
        public string RemoteEndPoint { get; set; }
    }
}
