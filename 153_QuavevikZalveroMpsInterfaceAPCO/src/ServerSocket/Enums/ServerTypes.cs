/*
 * Declares the server's data format choices, in the same order as the client's, and the kinds of
 * activity. Each activity kind carries a Description attribute whose text equals its member name.
 */
using System.ComponentModel;

namespace Quavevik.Zalvero.Mps.Interface.APCO.ServerSocket.Enums
{
    /// <summary>
    /// Data Format Types
    /// </summary>
    public enum ServerDataFormatType { ASCII, HEX, BYTE }

    /// <summary>
    /// Activity Types
    /// </summary>
    public enum ActivityType
    {
        [Description("Incoming")]
        Incoming,
        [Description("Outgoing")]
        Outgoing,
        [Description("Error")]
        Error,
        [Description("Information")]
        Information,
        [Description("Warning")]
        Warning,
        [Description("Connect")]
        Connect,
        [Description("DisConnect")]
        DisConnect
    }
}
