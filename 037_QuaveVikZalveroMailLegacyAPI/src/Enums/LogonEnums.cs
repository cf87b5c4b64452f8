using System.ComponentModel;

namespace QuaveVik.Zalvero.Mail.LegacyAPI.Enums
{
    /// <summary>
    /// Kind of logon written to the logon history by ZalveroLogin.TrackLogonAttempt.
    /// </summary>
    public enum LogonType : int
    {
        [Description("Normal")]
        Normal = 0,
        [Description("Map Icon")]
        MapIcon = 1
    }

    /// <summary>
    /// Outcome of a logon attempt written to the logon history.
    /// </summary>
    public enum LogonStatus : int
    {
        [Description("Logon Success")]
        LogonSuccess = 0,
        [Description("Logon Failed")]
        LogonFailed = 1
    }

    /// <summary>
    /// Why a logon was refused; the description is the message ZalveroLogin hands back.
    /// </summary>
    public enum LogonErrorType : int
    {
        [Description("")]
        LogonNone = 0,
        [Description("Invalid logon id")]
        LogonInvalidId,
        [Description("Invalid password")]
        LogonInvalidPassword,
        [Description("Logon id is inactive")]
        LogonInactive,
        [Description("Logon id is not in the personnel file")]
        LogonIdMissingInPersonnelFile,
        [Description("Logon id is disabled")]
        LogonIdDisabled,
        [Description("Account is locked")]
        LogonAccountLocked
    }

    /// <summary>
    /// Columns of usp_GetMailSecurity, in order; the description is the right's name that the
    /// mail client matches (UtilizeEmailYN, PurgeMailYN ...).
    /// </summary>
    public enum SecurityRightType : int
    {
        [Description("OfficerId")]
        OfficerId = 0,
        [Description("UtilizeEmailYN")]
        UtilizeEmail,
        [Description("ViewEmailRecipYN")]
        ViewEmailRecipients,
        [Description("PurgeMailYN")]
        PurgeMail,
        [Description("MailGroupsYN")]
        MailGroups,
        [Description("MailFoldersYN")]
        MailFolders,
        [Description("IncludeOriginalMsg")]
        IncludeOriginalMsg,
        [Description("AddWordToDictionaryYN")]
        AddWordToDictionary,
        [Description("AgencyCode")]
        AgencyCode
    }
}
