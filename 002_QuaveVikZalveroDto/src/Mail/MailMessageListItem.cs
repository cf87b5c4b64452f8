/*
 * Summarizes one message in compact form. It holds ids for the message, mailbox and mailbox entry,
 * plus the sender, subject, sent time, replied, forwarded and read flags, a folder name, a mailbox
 * status and the recipients. Every property except MessageId is a DataMember; MessageId has no
 * attribute, so DataContractSerializer leaves it out and it reads back as Guid.Empty. The
 * constructor fills subject and folder with empty text and allocates the Sender and recipient
 * list.
 */
using System;
using System.Collections.Generic;

using QuaveVik.Zalvero.Dto.Mail;
using QuaveVik.Zalvero.Dto.Mail.Enums;
using System.Runtime.Serialization;

namespace QuaveVik.Zalvero.Dto.Mail
{
    [DataContract(Name = "MailMessageListItem")]
    public class MailMessageListItem
    {
        #region Globals
        private Guid _messageId;
        private Guid _mailboxId;
        /// <summary>
        /// A plain Guid here, whereas MailMessage.MailboxMessageId is nullable. When mapping
        /// between the two, an unset value shows up as Guid.Empty rather than null.
        /// </summary>
        private Guid _mailboxMessageId;
        private Sender _sender;
        private String _subjectText;
        private DateTime _sentTimeUTC;
        private Boolean _isReplied;
        private Boolean _isForwarded;
        private Boolean _isRead;
        /// <summary>
        /// Holds folder text, not a Guid, so it cannot be matched to a MailboxFolder by Id.
        /// </summary>
        private String _folder;
        /// <summary>
        /// Uses the same enum as MailMessage.MailboxMessageStatus, though the property here is
        /// named MessageStatus. Do not map it from MailMessage.MessageStatus, which uses
        /// MailMessageStatus instead.
        /// </summary>
        private MailboxMessageStatusType _messageStatus;
        private List<Recipient> _recipients;
        #endregion

        #region Constructors
        public MailMessageListItem()
        {
            _sender = new Sender();
            _subjectText = string.Empty;
            _folder = string.Empty;
            _recipients = new List<Recipient>();
        }
        #endregion

        #region Properties
        public Guid MessageId
        {
            get { return _messageId; }
            set { _messageId = value; }
        }

        [DataMember(Name = "MailboxId")]
        public Guid MailboxId
        {
            get { return _mailboxId; }
            set { _mailboxId = value; }
        }

        [DataMember(Name = "MailboxMessageId")]
        public Guid MailboxMessageId
        {
            get { return _mailboxMessageId; }
            set { _mailboxMessageId = value; }
        }

        [DataMember(Name = "Sender")]
        public Sender Sender
        {
            get { return _sender; }
            set { _sender = value; }
        }

        [DataMember(Name = "SubjectText")]
        public String SubjectText
        {
            get { return _subjectText; }
            set { _subjectText = value; }
        }

        [DataMember(Name = "SentTimeUTC")]
        public DateTime SentTimeUTC
        {
            get { return _sentTimeUTC; }
            set { _sentTimeUTC = value; }
        }

        [DataMember(Name = "IsReplied")]
        public Boolean IsReplied
        {
            get { return _isReplied; }
            set { _isReplied = value; }
        }

        [DataMember(Name = "IsForwarded")]
        public Boolean IsForwarded
        {
            get { return _isForwarded; }
            set { _isForwarded = value; }
        }

        [DataMember(Name = "IsRead")]
        public Boolean IsRead
        {
            get { return _isRead; }
            set { _isRead = value; }
        }

        [DataMember(Name = "Folder")]
        public String Folder
        {
            get { return _folder; }
            set { _folder = value; }
        }

        [DataMember(Name = "MessageStatus")]
        public MailboxMessageStatusType MessageStatus
        {
            get { return _messageStatus; }
            set { _messageStatus = value; }
        }

        [DataMember(Name = "Recipients")]
        public List<Recipient> Recipients
        {
            get { return _recipients; }
            set { _recipients = value; }
        }
        #endregion
    }
}
