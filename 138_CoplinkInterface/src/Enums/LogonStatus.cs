/*
 * Lists the outcomes a logon record can carry, with codes 0 to 5.
 */
namespace Coplink_Interface.Enums
{
    public enum LogonStatus
    {
        /// <summary>
        /// At zero, this is the default, and it sits alongside the real outcomes rather than being
        /// one of them.
        /// </summary>
        [System.ComponentModel.Description("LogonAll")]
        LogonAll = 0,
        [System.ComponentModel.Description("LogonSuccess")]
        LogonSuccess = 1,
        [System.ComponentModel.Description("LogonFailed")]
        LogonFailed = 2,
        [System.ComponentModel.Description("LogonPasswordChange")]
        LogonPasswordChange = 3,
        [System.ComponentModel.Description("LogonLocked")]
        LogonLocked = 4,
        /// <summary>
        /// The member is spelled LogonUnlocked, but its Description is LogonUnLocked.
        /// </summary>
        [System.ComponentModel.Description("LogonUnLocked")]
        LogonUnlocked = 5
    }
}
