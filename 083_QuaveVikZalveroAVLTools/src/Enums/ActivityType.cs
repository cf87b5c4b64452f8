/*
 * Lists the kinds of logged activity, and tags each kind with a Description attribute whose text
 * matches the member name, so code that reads descriptions gets a readable label.
 */
using System.ComponentModel;

namespace QuaveVik.Zalvero.AVL.Tools.Enums
{
    #region ActivityType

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

    #endregion //ActivityType
}
