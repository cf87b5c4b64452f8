/*
 * Classifies connection activity into seven kinds with fixed numeric values 0 to 6, each tagged
 * with a Description attribute that repeats its name.
 */
using System.ComponentModel;

namespace QuaveVik.TorriRex.Enums
{
    public enum ActivityType
    {
        [Description("Incoming")]
        Incoming = 0,
        [Description("Outgoing")]
        Outgoing = 1,
        [Description("Error")]
        Error = 2,
        [Description("Information")]
        Information = 3,
        [Description("Warning")]
        Warning = 4,
        [Description("Connect")]
        Connect = 5,
        [Description("DisConnect")]
        DisConnect = 6
        
    };
}
