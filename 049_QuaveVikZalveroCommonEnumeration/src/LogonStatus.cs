/*
 * Lists nine logon statuses numbered 1 to 9, each with display text, plus three aliases; no member
 * has the value 0, so a default LogonStatus matches none of them.
 */
namespace QuaveVik.Zalvero.Common.Enumerations
{
    public enum LogonStatus
    {
        [PerformEnumeration("", "Logon All", "", "")] LogonAll = 1,
        [PerformEnumeration("", "Logon Success", "", "")] LogonSuccess = 2,
        [PerformEnumeration("", "Logon Failed", "", "")] LogonFailed = 3,
        [PerformEnumeration("", "Logon Password Change", "", "")] LogonPasswordChange = 4,
        [PerformEnumeration("", "Logon Locked", "", "")] LogonLocked = 5,
        [PerformEnumeration("", "Logon Unlocked", "", "")] LogonUnlocked = 6,
        [PerformEnumeration("", "Question Changed", "", "")] LogonQuestionChange = 7,
        [PerformEnumeration("", "Logon Inactive Change", "", "")] LogonDesktopInactiveChange = 8,
        [PerformEnumeration("", "Logon Admin Change", "", "")] LogonDesktopAdminChange = 9,
        /// <summary>
        /// Each alias equals an attributed member, e.g. LogonUnSuccessful is 3 like LogonFailed,
        /// and carries no attribute of its own.
        /// </summary>
        LogonSuccessful = LogonSuccess, LogonUnSuccessful = LogonFailed, LogonChangePassword = LogonPasswordChange
    }
}
