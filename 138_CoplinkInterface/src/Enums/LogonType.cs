/*
 * Lists the kinds of logon, with All at zero as the default.
 */
namespace Coplink_Interface.Enums
{
    public enum LogonType
    {
        [System.ComponentModel.Description("All")]
        All = 0,
        [System.ComponentModel.Description("Normal")]
        Normal = 1,
        [System.ComponentModel.Description("Internal")]
        Internal = 2
    }
}
