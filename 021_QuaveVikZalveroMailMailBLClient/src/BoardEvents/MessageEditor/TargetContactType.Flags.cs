using System;

namespace QuaveVik.Zalvero.Mail.MailBLClient.BoardEvents.MessageEditor
{
    /// <summary>
    /// Each value is its own bit, so several roles combine with bitwise OR in one value.
    /// </summary>
    [Flags]
    public enum TargetContactType
    {
        To = 1,
        Cc = 2,
        Bcc = 4,
        Sender = 8,
        Recipient = 16,
        // Names the editors and the search view use for the same roles.
        TO = To,
        CC = Cc,
        BCC = Bcc,
        ToRecipients = To,
        CcRecipients = Cc,
        BccRecipients = Bcc,
        SenderContact = Sender,
        RecipientContact = Recipient,
        SelectTarget = Sender,
        Target = Recipient
    }
}
