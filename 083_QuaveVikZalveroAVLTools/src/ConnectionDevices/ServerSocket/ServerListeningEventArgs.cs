using System;
using QuaveVik.Zalvero.AVL.Tools.Enums;

namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ServerSocket
{
    /// <summary>
    /// Tells listeners whether the named server is accepting clients; IsListening becomes false
    /// once the server shuts down.
    /// </summary>
    public class ServerListeningEventArgs : System.EventArgs
    {
        public ActivityType ActivityType { get; set; }

        /// <summary>
        /// Gets or sets server name
        /// </summary>
        public string ServerName { get; set; }

        /// <summary>
        /// Get or set IsListening,
        /// if its listening port, IsListening True
        /// if server shut down,  Islistening False
        /// this value is used to send out message that its listening to clients
        /// </summary>
        public bool IsListening { get; set; }
    }
}
