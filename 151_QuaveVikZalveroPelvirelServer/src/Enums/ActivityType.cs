using System.ComponentModel;

namespace QuaveVik.Zalvero.PelvirelServer.Enums
{
    /// <summary>
    /// Category attached to every CommPort event. Connection changes and DataSent use Information,
    /// while received frames and their status text use Incoming.
    /// </summary>
    public enum ActivityType
    {
        /// <summary>
        /// ActivityType.Incoming
        /// </summary>
        [Description("Incoming")]
        Incoming = 0,

        /// <summary>
        /// ActivityType.Outgoing
        /// </summary>
        [Description("Outgoing")]
        Outgoing = 1,

        /// <summary>
        /// ActivityType.Error
        /// </summary>
        [Description("Error")]
        Error = 2,

        /// <summary>
        /// ActivityType.Information
        /// </summary>
        [Description("Information")]
        Information = 3,

        /// <summary>
        /// ActivityType.Warning
        /// </summary>
        [Description("Warning")]
        Warning = 4,

        /// <summary>
        /// ActivityType.PacketBuild
        /// </summary>
        [Description("PacketBuild")]
        PacketBuild = 5
    }
}
