using System.Linq;
using System.Reflection;

namespace QuaveVik.Zalvero.Common.Enumerations
{
    /// <summary>
    /// <para>The logon errors returned from Logon.</para>
    /// </summary>
    /// <remarks>
    /// <para>Used  by the clients.</para>
    /// </remarks>
    public enum LogonError
    {
        /// <summary>
        /// No error; succeeded
        /// </summary>
        [PerformEnumeration("", "Logon Succeeded", "", "")]
        LogonNone = 1, // succeeded

        /// <summary>
        /// Server is inactive
        /// </summary>
        [PerformEnumeration("", "Logon is Inactive", "", "")]
        LogonInactive = 2,

        /// <summary>
        /// Id not found
        /// </summary>
        [PerformEnumeration("", "Logon Id is Invalid", "", "")]
        LogonInvalidId = 3,

        /// <summary>
        /// Account is inactive
        /// </summary>
        [PerformEnumeration("", "Logon Id is Inactive", "", "")]
        LogonIdInactive = 4,

        /// <summary>
        /// Account is disabled
        /// </summary>
        [PerformEnumeration("", "Logon Id is Disabled", "", "")]
        LogonIdDisabled = 5,

        /// <summary>
        /// Password is 'bad'
        /// </summary>
        [PerformEnumeration("", "Logon Password is Invalid", "", "")]
        LogonInvalidPassword = 6,

        /// <summary>
        /// Internal password is 'bad'
        /// </summary>
        [PerformEnumeration("", "Logon Internal Password is Invalid", "", "")]
        LogonInvalidInternalPassword = 7,

        /// <summary>
        /// Id not found in Security File
        /// </summary>
        [PerformEnumeration("", "Logon Id is Missing in Security File", "", "")]
        LogonIdMissingInSecurity = 8,

        /// <summary>
        /// Id not found in Personnel File
        /// </summary>
        [PerformEnumeration("", "Logon Id is Missing in Personnel File", "", "")]
        LogonIdMissingInPersonnelFile = 9,

        /// <summary>
        /// Id not found in Internal Security
        /// </summary>
        [PerformEnumeration("", "Logon Id is Missing in Internal Security", "", "")]
        LogonIdMissingInInternalSecurity = 10,

        /// <summary>
        /// Account is locked
        /// </summary>
        [PerformEnumeration("", "Logon Account is Locked", "", "")]
        LogonAccountLocked = 11,

        /// <summary>
        /// Account is locked due to inactivity
        /// </summary>
        [PerformEnumeration("", "Logon Account is Locked due to Inactivity", "", "")]
        LogonAccountLockedActivity = 12,

        /// <summary>
        /// Account is unlocked
        /// </summary>
        [PerformEnumeration("", "Logon Account is Unlocked", "", "")]
        LogonAccountUnLocked = 13,

        /// <summary>
        /// Answer is invalid.  Answer must not match current answer when current answer is clearing q/a
        /// </summary>
        [PerformEnumeration("", "You Must Enter the Current Answer to Clear this Question/Answer", "", "")]
        LogonQuestionInvalidAnswer = 14,

        /// <summary>
        /// Logon Answer error code indicates the answer must not be empty
        /// </summary>
        [PerformEnumeration("", "An Answer is Required", "", "")]
        AnswerIsNull = 15,

        /// <summary>
        /// Logon Answer error code indicates the answer must be shorter than the field length defined in the application
        /// </summary>
        [PerformEnumeration("", "The Answer is Too Long", "", "")]
        AnswerIsTooLong = 16,

        /// <summary>
        /// Logon Answer error code indicates the answer must not contain a leading space.
        /// </summary>
        [PerformEnumeration("", "The Answer Starts With a Space Character", "", "")]
        AnswerHasLeadingSpace = 17,

        /// <summary>
        /// Logon Answer error code indicates the answer must not contain a trailing space.
        /// </summary>
        [PerformEnumeration("", "The Answer Ends With a Space Character", "", "")]
        AnswerHasTrailingSpace = 18,

        /// <summary>
        /// Logon Answer error code indicates the answer must not match the user's password.
        /// </summary>
        [PerformEnumeration("", "The Answer Is the Same As Your Password", "", "")]
        AnswerSameAsPassword = 19,

        /// <summary>
        /// Logon Answer error code indicates the answer must not match the other question's answer.
        /// </summary>
        [PerformEnumeration("", "The Answer Is Used By Another Question", "", "")]
        AnswerSameAsOtherQuestion = 20,
        LogonSucceeded = LogonNone, LogonInactiveLogonId = LogonInactive, LogonLogonFileBlankLogonid = LogonInvalidId,
        LogonUsernameNotActive = LogonIdInactive, LogonUsernameDisabled = LogonIdDisabled,
        LogonInvalidSecondPassword = LogonInvalidInternalPassword, LogonSecurityErrorUndefinedUser = LogonIdMissingInSecurity,
        LogonFFCodesFileBlankLogonid = LogonIdMissingInPersonnelFile, LogonUndefinedInternal = LogonIdMissingInInternalSecurity,
        LogonAccountInactive = LogonAccountLockedActivity, LogonAccountUnlocked = LogonAccountUnLocked
    }
}
