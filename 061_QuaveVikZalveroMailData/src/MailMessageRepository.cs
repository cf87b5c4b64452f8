/*
 * Passes mail read, delivery, status, move, recall and purge requests from IMailMessageRepository
 * straight through to MailMessageData with the same arguments. SaveMailMessageAction is the
 * exception: it goes through a MessageActionData it builds itself. Every public method runs its
 * data call inside try/catch. On any exception it writes an Error event to the shared trace
 * source, listing the exception message and each argument as name:value pairs, and returns a
 * fallback (false, an empty list or a newly constructed DTO) instead of throwing. A failure
 * therefore reaches the caller only as that fallback value plus a trace entry. Dispose nulls both
 * the trace source and the data object, so it must be the last call made on an instance.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using QuaveVik.Zalvero.Dto.Mail;
using QuaveVik.Zalvero.Dto.Mail.Enums;
using QuaveVik.Zalvero.Mail.Data.MailMessageAccess;

namespace QuaveVik.Zalvero.Mail.Data
{
    public class MailMessageRepository : Interfaces.IMailMessageRepository, IDisposable
    {
        /// <summary>
        /// Created once in the constructor and used by every method except SaveMailMessageAction;
        /// Dispose sets it to null.
        /// </summary>
        MailMessageData _mailMessageData;
        /// <summary>
        /// Kept so SaveMailMessageAction can build a MessageActionData on each call;
        /// MailMessageData receives the same string once, at construction.
        /// </summary>
        string _connectString = null;

        /// <summary>
        /// Shared by all catch blocks. The name selects whatever listeners application
        /// configuration attaches to that source, and SourceLevels.All lets the Error events
        /// through. Each repository instance creates its own TraceSource object.
        /// </summary>
        TraceSource TS = new TraceSource("myTraceSrc", SourceLevels.All);

        /// <summary>
        /// The constructor has no try/catch, so any exception thrown while building MailMessageData
        /// reaches the caller directly rather than being traced.
        /// </summary>
        public MailMessageRepository(string connectString)
        {
            _connectString = connectString;
            _mailMessageData = new MailMessageData(_connectString);
        }

        public List<MailboxMessageStatus> GetMessageStatus(Guid MessageID, Guid accessUserId)
        {
            try
            {
                 // The third argument is fixed at 0 by this wrapper; callers cannot supply it.
                 return _mailMessageData.GetMessageStatus(MessageID, accessUserId, 0);
            }
            catch (Exception ex)
            {
                // The format pairs each label with its value. For example, if the message is
                // "Timeout", the output begins "Error Message:Timeout  MessageID:" followed by the
                // Guid, then "accessUserId:" and its Guid. Every catch in this class uses event id
                // 1.
                TS.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Error Message", ex.Message, "MessageID", MessageID, "accessUserId", accessUserId);
                // On failure this returns an empty list, the same shape as a message that has no
                // status rows.
                return new List<MailboxMessageStatus>();
            }


        }

        public bool DeleteSelectedMailMessage(Guid mailboxMessageId, DateTime modifiedTimeUTC, Guid modifiedUserId)
        {
            try
            {
                // The caller supplies modifiedTimeUTC here. The purge overloads, by contrast, take
                // DateTime.UtcNow when no date is given.
                return _mailMessageData.DeleteSelectedMailMessage(mailboxMessageId, modifiedTimeUTC, modifiedUserId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}", "Error Message", ex.Message, "mailboxMessageId", mailboxMessageId, "modifiedTimeUTC", modifiedTimeUTC, "modifiedUserId", modifiedUserId);
                return false;
            }
        }

        public bool NotifyMessagePrinted(Guid mailboxMessageId, Guid modifiedUserId)
        {
            try
            {
                return _mailMessageData.NotifyMessagePrinted(mailboxMessageId, modifiedUserId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5} ", "Error Message", ex.Message, "mailboxMessageId", mailboxMessageId, "modifiedUserId", modifiedUserId);
                return false;
            }
        }

        public bool RecallMailboxMessage(Guid mailboxMessageId, Guid modifiedUserId)
        {
            try
            {
                return _mailMessageData.RecallMailboxMessage(mailboxMessageId, modifiedUserId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5} ", "Error Message", ex.Message, "mailboxMessageId", mailboxMessageId, "modifiedUserId", modifiedUserId);
                return false;
            }
        }

        public bool RecallMailMessage(Guid MessageId, Guid modifiedUserId)
        {
            try
            {
                return _mailMessageData.RecallMailMessage(MessageId, modifiedUserId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5} ", "Error Message", ex.Message, "MessageId", MessageId, "modifiedUserId", modifiedUserId);
                return false;
            }
        }

        public bool PurgeDeletedMail(Guid modifiedUserId)
        {
            try
            {
                // With no date supplied, DateTime.UtcNow is passed as the through-date. All four
                // PurgeDeletedMail overloads pass true as the second PurgeMail argument, while
                // both PurgeMail overloads pass false. That flag is the only difference between
                // the two families at this layer.
                return _mailMessageData.PurgeMail(DateTime.UtcNow, true, modifiedUserId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Error Message", ex.Message, "modifiedUserId", modifiedUserId);
                return false;
            }
        }

        /// <summary>
        /// Same as the single-argument overload, but purgeType is forwarded to the four-argument
        /// PurgeMail.
        /// </summary>
        public bool PurgeDeletedMail(Guid modifiedUserId, MailPurgeType purgeType)
        {
            try
            {
                return _mailMessageData.PurgeMail(DateTime.UtcNow, true, modifiedUserId, purgeType);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", "Error Message", ex.Message, "modifiedUserId", modifiedUserId);
                return false;
            }
        }

        public bool PurgeDeletedMail(DateTime ThroughDate, Guid modifiedUserId)
        {
            try
            {
                // ThroughDate is passed unchanged, with no conversion to UTC here, so its
                // DateTimeKind is whatever the caller set.
                return _mailMessageData.PurgeMail(ThroughDate, true, modifiedUserId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5} ", "Error Message", ex.Message, "ThroughDate", ThroughDate, "modifiedUserId", modifiedUserId);
                return false;
            }
        }

        public bool PurgeDeletedMail(DateTime ThroughDate, Guid modifiedUserId, MailPurgeType purgeType)
        {
            try
            {
                return _mailMessageData.PurgeMail(ThroughDate, true, modifiedUserId, purgeType);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5} ", "Error Message", ex.Message, "ThroughDate", ThroughDate, "modifiedUserId", modifiedUserId);
                return false;
            }
        }

        public bool PurgeMail(DateTime ThroughDate, Guid modifiedUserId)
        {
            try
            {
                // false here, where every PurgeDeletedMail overload passes true; otherwise the
                // call matches PurgeDeletedMail(ThroughDate, modifiedUserId).
                return _mailMessageData.PurgeMail(ThroughDate, false, modifiedUserId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5} ", "Error Message", ex.Message, "ThroughDate", ThroughDate, "modifiedUserId", modifiedUserId);
                return false;
            }
        }

        public bool PurgeMail(DateTime ThroughDate, Guid modifiedUserId, MailPurgeType purgeType)
        {
            try
            {
                return _mailMessageData.PurgeMail(ThroughDate, false, modifiedUserId, purgeType);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5} ", "Error Message", ex.Message, "ThroughDate", ThroughDate, "modifiedUserId", modifiedUserId);
                return false;
            }
        }

        public bool DeliverMailboxMessage(Guid mailboxId, Guid messageId, Guid mailboxMessageId, Guid mailboxFolderId, MailboxMessageStatusType status, RecipientType recipientType, string AddressURL, Guid modifiedUserId, DateTime modifiedTimeUTC)
        {
            try
            {
                // Forwards all nine arguments in the same order. mailboxMessageId comes from the
                // caller and is not generated here.
                return _mailMessageData.DeliverMailboxMessage(mailboxId, messageId, mailboxMessageId, mailboxFolderId, status, recipientType, AddressURL, modifiedUserId, modifiedTimeUTC);
            }
            catch (Exception ex)
            {
                // The format has twenty placeholders, {0} to {19}, for ten label/value pairs.
                // Adding a parameter means extending the format string and the argument list
                // together; otherwise string formatting throws FormatException from inside the
                // catch, and that exception is not caught.
                TS.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}  {8}:{9}  {10}:{11}  {12}:{13}  {14}:{15}  {16}:{17}  {18}:{19}", "Error Message", ex.Message, "mailboxId", mailboxId, "messageId", messageId, "mailboxMessageId", mailboxMessageId, "mailboxFolderId", mailboxFolderId, "status", status, "recipientType", recipientType, "AddressURL", AddressURL, "modifiedUserId", modifiedUserId, "modifiedTimeUTC", modifiedTimeUTC);
                return false;
            }
        }

        public MailMessage GetMailMessage(Guid mailMessageId, Guid modifiedUserId)
        {
            try
            {
                return _mailMessageData.GetMailMessage(mailMessageId, modifiedUserId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5} ", "Error Message", ex.Message, "mailMessageId", mailMessageId, "modifiedUserId", modifiedUserId);
                // On failure a default-constructed MailMessage is returned rather than null, so
                // callers get a non-null object either way.
                return new MailMessage();
            }
        }

        public List<MailMessage> GetMailMessages(Guid MbFolderID, DateTime startDate, DateTime endDate, bool unReadOnly, Guid accessUserId)
        {
            try
            {
                return _mailMessageData.GetMailMessages(MbFolderID, startDate, endDate, unReadOnly, accessUserId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}  {8}:{9}  {10}:{11}", "Error Message", ex.Message, "MbFolderID", MbFolderID, "startDate", startDate, "endDate", endDate, "unReadOnly", unReadOnly, "accessUserId", accessUserId);
                // Returns an empty list on failure, which looks the same as a folder with no
                // messages in the date range.
                return new List<MailMessage>();
            }
        }

        public bool MoveMailToFolder(Guid mailboxMessageId, Guid mailboxFolderID, Guid modifiedUserId)
        {
            try
            {
                return _mailMessageData.MoveMailToFolder(mailboxMessageId, mailboxFolderID, modifiedUserId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}", "Error Message", ex.Message, "mailboxMessageId", mailboxMessageId, "mailboxFolderID", mailboxFolderID, "modifiedUserId", modifiedUserId);
                return false;
            }
        }

        /// <summary>
        /// Two overloads: this one sends no time, and the next passes the caller's modifiedTimeUTC
        /// to the matching UpdateMailboxMessageStatus overload.
        /// </summary>
        public bool UpdateMbMessageStatus(Guid mbMessageID, MailboxMessageStatusType status, MailClientType client, Guid modifiedUserId)
        {
            try
            {
                return _mailMessageData.UpdateMailboxMessageStatus(mbMessageID, status, client, modifiedUserId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}  {8}:{9}", "Error Message", ex.Message, "mbMessageID", mbMessageID, "status", status, "client", client, "modifiedUserId", modifiedUserId);
                return false;
            }
        }
        public bool UpdateMbMessageStatus(Guid mbMessageID, MailboxMessageStatusType status, MailClientType client, DateTime modifiedTimeUTC, Guid modifiedUserId)
        {
            try
            {
                return _mailMessageData.UpdateMailboxMessageStatus(mbMessageID, status, client, modifiedTimeUTC, modifiedUserId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}  {8}:{9}  {10}:{11}", "Error Message", ex.Message, "mbMessageID", mbMessageID, "status", status, "client", client, "modifiedTimeUTC", modifiedTimeUTC, "modifiedUserId", modifiedUserId);
                return false;
            }
        }

        public bool MarkMailReadFlag(Guid mailboxMessageId, DateTime readTime, Guid modifiedUserId)
        {
            try
            {
                // Both MarkMailReadFlag overloads call MarkMailRead: this one passes a read time,
                // and the next passes a bool flag instead.
                return _mailMessageData.MarkMailRead(mailboxMessageId, readTime, modifiedUserId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}", "Error Message", ex.Message, "mailboxMessageId", mailboxMessageId, "readTime", readTime, "modifiedUserId", modifiedUserId);
                return false;
                
            }
        }

        public bool MarkMailReadFlag(Guid mailboxMessageId, bool readFlag, Guid modifiedUserId)
        {
            try
            {
                return _mailMessageData.MarkMailRead(mailboxMessageId, readFlag, modifiedUserId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}", "Error Message", ex.Message, "mailboxMessageId", mailboxMessageId, "readFlag", readFlag, "modifiedUserId", modifiedUserId);
                return false;
            }
        }

        public bool SaveMailMessage(MailMessage mailMessage, Guid modifiedUserId)
        {
            try
            {
                return _mailMessageData.SaveMailMessage(mailMessage, modifiedUserId);
            }
            catch (Exception ex)
            {
                // mailMessage is formatted through its ToString(); a null message prints as an
                // empty string after the label.
                TS.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Error Message", ex.Message, "mailMessage", mailMessage, "modifiedUserId", modifiedUserId);
                return false;
            }
        }

        public bool SaveMailMessageAction(Guid MessageId, Guid? MessageIdChild, MailMessageActionType action, Guid modifiedUserId, DateTime modifiedTimeUTC)
        {
            try
            {
                // A new MessageActionData is built from the stored connection string for this call
                // only; it is not routed through _mailMessageData.
                MessageActionData dataMessageAction = new MessageActionData(_connectString);
                return dataMessageAction.SaveMessageAction(MessageId, MessageIdChild, action, modifiedUserId, modifiedTimeUTC);
            }
            catch (Exception ex)
            {
                // MessageIdChild is nullable, and a null value formats as an empty string after
                // its label.
                TS.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}  {8}:{9}  {10}:{11}", "Error Message", ex.Message, "MessageId", MessageId, "MessageIdChild", MessageIdChild, "action", action, "modifiedUserId", modifiedUserId, "modifiedTimeUTC", modifiedTimeUTC);
                return false;
            }
        }

        public Mailbox GetMbMessageMailbox(Guid MbMessageId, Guid accessUserId)
        {
            try
            {
                return _mailMessageData.GetMbMessageMailbox(MbMessageId, accessUserId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Error Message", ex.Message, "MbMessageId", MbMessageId, "accessUserId", accessUserId);
                // A new Mailbox is the fallback, in the same way as the other object-returning
                // methods.
                return new Mailbox();
            }
        }

        public MailMessageListItem GetMailMessageListItem(Guid mbMessageID, Guid accessUserId)
        {
            try
            {
                return _mailMessageData.GetMailMessageListItem(mbMessageID, accessUserId);
            }
            catch (Exception ex)
            {
                TS.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Error Message", ex.Message, "mbMessageID", mbMessageID, "accessUserId", accessUserId);
                return new MailMessageListItem();
            }
        }

        /// <summary>
        /// Closes the trace source, which closes its listeners, then drops both references. After
        /// this, any method call throws NullReferenceException: the data call fails inside try, and
        /// the catch then dereferences the null trace source, so the exception escapes.
        /// </summary>
        public void Dispose()
        {
            if (TS != null)
            {
                TS.Close();
            }
            if (TS != null)
            {
                TS = null;
            }

            if(_mailMessageData != null)
            {
                _mailMessageData = null;
            }
        }
    }
}
