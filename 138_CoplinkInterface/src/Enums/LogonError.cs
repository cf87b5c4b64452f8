/*
 * Lists the reasons a logon can fail, with codes 0 to 12 and no gaps, and a Description that
 * matches each member name.
 */
namespace Coplink_Interface.Enums
{
    public enum LogonError
    {
        /// <summary>
        /// At zero, this is what a default or unset LogonError holds.
        /// </summary>
        [System.ComponentModel.Description("LogonNone")]
        LogonNone = 0,
        [System.ComponentModel.Description("LogonInactive")]
        LogonInactive = 1,
        [System.ComponentModel.Description("LogonInvalidId")]
        LogonInvalidId = 2,
        [System.ComponentModel.Description("LogonIdInactive")]
        LogonIdInactive = 3,
        [System.ComponentModel.Description("LogonIdDisabled")]
        LogonIdDisabled = 4,
        [System.ComponentModel.Description("LogonInvalidPassword")]
        LogonInvalidPassword = 5,
        [System.ComponentModel.Description("LogonInvalidInternalPassword")]
        LogonInvalidInternalPassword = 6,
        [System.ComponentModel.Description("LogonIdMissingInSecurity")]
        LogonIdMissingInSecurity = 7,
        [System.ComponentModel.Description("LogonIdMissingInPersonnelFile")]
        LogonIdMissingInPersonnelFile = 8,
        [System.ComponentModel.Description("LogonIdMissingInInternalSecurity")]
        LogonIdMissingInInternalSecurity = 9,
        /// <summary>
        /// These lock codes, 10 to 12, differ from LogonStatus, where LogonLocked is 4 and
        /// LogonUnlocked is 5, so never cast one enum's code into the other.
        /// </summary>
        [System.ComponentModel.Description("LogonAccountLocked")]
        LogonAccountLocked = 10,
        [System.ComponentModel.Description("LogonAccountLockedActivity")]
        LogonAccountLockedActivity = 11,
        /// <summary>
        /// This is the highest code, 12, so a range check from LogonNone to here covers every
        /// member.
        /// </summary>
        [System.ComponentModel.Description("LogonAccountUnLocked")]
        LogonAccountUnLocked = 12
    }
}
