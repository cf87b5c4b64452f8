/*
 * Declares the mail message store: delivery into a mailbox folder, single reads and date-range
 * folder listings, read flags, saves, recalls, status updates and purges. Some calls take a
 * message ID and others a mailbox message ID. Reads take an accessUserId and changes take a
 * modifiedUserId.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Dto.Mail;
using QuaveVik.Zalvero.Dto.Mail.Enums;
using QuaveVik.Zalvero.Mail.Data.MailMessageAccess;

namespace QuaveVik.Zalvero.Mail.Data.Interfaces
{
    public interface IMailMessageRepository
    {
        #region Mail Message
        bool DeliverMailboxMessage(Guid mailboxId, Guid messageId, Guid mailboxMessageId, Guid mailboxFolderId, MailboxMessageStatusType status, RecipientType recipientType, String AddressURL, Guid modifiedUserId, DateTime modifiedTimeUTC);
        bool MoveMailToFolder(Guid mailboxMessageId, Guid mailboxFolderID, Guid modifiedUserId);

        //returns the mail message object with mail message id given in the mail message
        MailMessage GetMailMessage(Guid mailboxMessageId, Guid accessUserId);

        //returns list of mail messages within the folder
        List<MailMessage> GetMailMessages(Guid MbFolderID, DateTime startDate, DateTime endDate, bool unReadOnly, Guid accessUserId);

        //marks the mail message read
        bool MarkMailReadFlag(Guid mailboxMessageId, bool readFlag, Guid modifiedUserId);
        /// <summary>
        /// Overload that records a read time instead of a read flag.
        /// </summary>
        bool MarkMailReadFlag(Guid mailboxMessageId, DateTime ReadTime, Guid modifiedUserID);

        //saves or adds the mail message
        bool SaveMailMessage(MailMessage mailMessage, Guid modifiedUserId);
        bool SaveMailMessageAction(Guid MessageId, Guid? MessageIdChild, MailMessageActionType action, Guid modifiedUserId, DateTime modifiedTimeUTC);

        Mailbox GetMbMessageMailbox(Guid MbMessageId, Guid accessUserId);

        bool DeleteSelectedMailMessage(Guid mailboxMessageId, DateTime modifiedTimeUTC, Guid modifiedUserId);

        /// <summary>
        /// Purge overloads add an optional ThroughDate cutoff and an optional MailPurgeType to pick
        /// the scope.
        /// </summary>
        bool PurgeDeletedMail(Guid modifiedUserId);
        bool PurgeDeletedMail(Guid modifiedUserId, MailPurgeType purgeType);
        bool PurgeMail(DateTime ThroughDate, Guid modifiedUserId);
        bool PurgeMail(DateTime ThroughDate, Guid modifiedUserId, MailPurgeType purgeType);
        bool PurgeDeletedMail(DateTime ThroughDate, Guid modifiedUserId);
        bool PurgeDeletedMail(DateTime ThroughDate, Guid modifiedUserId, MailPurgeType purgeType);
        bool UpdateMbMessageStatus(Guid mbMessageID, MailboxMessageStatusType status, MailClientType client, Guid modifiedUserId);
        /// <summary>
        /// Same as the overload above, but the caller supplies the change time.
        /// </summary>
        bool UpdateMbMessageStatus(Guid mbMessageID, MailboxMessageStatusType status, MailClientType client, DateTime modifiedTimeUTC, Guid modifiedUserId);
        bool NotifyMessagePrinted(Guid mailboxMessageId, Guid modifiedUserId);
        /// <summary>
        /// RecallMailMessage takes a message ID, while RecallMailboxMessage takes a mailbox message
        /// ID.
        /// </summary>
        bool RecallMailMessage(Guid messageId, Guid modifiedUserId);
        bool RecallMailboxMessage(Guid mailboxMessageId, Guid modifiedUserId);
        List<MailboxMessageStatus> GetMessageStatus(Guid MessageID, Guid accessUserId);
        MailMessageListItem GetMailMessageListItem(Guid mbMessageID, Guid accessUserId);
        #endregion
    }
}
