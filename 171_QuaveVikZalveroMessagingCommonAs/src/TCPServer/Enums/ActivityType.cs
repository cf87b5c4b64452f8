/*
 * Lists seven kinds of activity, each tagged with a Description attribute whose text matches its
 * name, so code that reads the attribute gets the same words.
 */
using System.ComponentModel;

namespace QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPServer.Enums
{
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
