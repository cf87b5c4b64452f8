using System.ComponentModel;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.ServerSocket.Enums
{
    /// <summary>
    /// Activity Types
    /// </summary>
    public enum ActivityType
    {
        /// <summary>
        /// Incoming
        /// </summary>
        [Description("Incoming")]
        Incoming = 0,

        /// <summary>
        /// Outgoing
        /// </summary>
        [Description("Outgoing")]
        Outgoing = 1,

        /// <summary>
        /// Error
        /// </summary>
        [Description("Error")]
        Error = 2,

        /// <summary>
        /// Server Information
        /// </summary>
        [Description("Information")]
        Information = 3,

        /// <summary>
        /// Server warning
        /// </summary>
        [Description("Warning")]
        Warning = 4,

        /// <summary>
        /// Connect Type
        /// </summary>
        [Description("Connect")]
        Connect = 5,

        /// <summary>
        /// Disconnect Type
        /// </summary>
        [Description("DisConnect")]
        DisConnect = 6
    }

    /// <summary>
    /// Server Data Format type Enum
    /// </summary>
    public enum ServerDataFormatType
    {
        /// <summary>
        /// ASCII Format data
        /// </summary>
        ASCII,

        /// <summary>
        /// HEX Format data
        /// </summary>
        HEX,

        /// <summary>
        /// Byte Format data
        /// </summary>
        BYTE
    }
}
