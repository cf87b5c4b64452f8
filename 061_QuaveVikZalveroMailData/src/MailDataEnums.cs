namespace QuaveVik.Zalvero.Mail.Data
{
    /// <summary>
    /// Status a mail folder record takes when it is moved to the trash (1 is in use, 3 deleted).
    /// </summary>
    internal enum MasterFolderType : int
    {
        Trash = 2
    }

    /// <summary>
    /// Kind of message record saved by USP_Message_SAV.
    /// </summary>
    internal enum MessageType : int
    {
        Detail = 1
    }

    /// <summary>
    /// Status of a mail user record: 1 in use (2 is inactive, see MailBL.SetUserStatus).
    /// </summary>
    internal enum UserStatus : int
    {
        Use = 1
    }
}
