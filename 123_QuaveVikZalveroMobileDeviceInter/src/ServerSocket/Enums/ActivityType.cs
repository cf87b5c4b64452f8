using System.ComponentModel;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.ServerSocket.Enums
{
    /// <summary>
    /// Options available for the type of server activity.
    /// </summary>
    public enum ActivityType
    {
        /// <summary>
        /// Client to server communication.
        /// </summary>
        [Description("Incoming")]
        Incoming,

        /// <summary>
        /// Server to client communication.
        /// </summary>
        [Description("Outgoing")]
        Outgoing,

        /// <summary>
        /// Declaration order sets the underlying values: Error is 2, so inserting a member above
        /// shifts every later one.
        /// </summary>
        [Description("Error")]
        Error,

        [Description("Information")]
        Information,

        [Description("Warning")]
        Warning,

        [Description("Connect")]
        Connect,

        /// <summary>
        /// The Description keeps the capital C of DisConnect.
        /// </summary>
        [Description("DisConnect")]
        DisConnect
    } 
}
