/*
 * Holds one mail message as a serializable record. It carries the message content and timing, four
 * permission flags, enum-coded format, priority and send action, and two status values. It also
 * holds the sender, the recipients, the action history and the per-mailbox status entries, each
 * exposed as a DataMember under its property name. The constructor fills both strings with empty
 * text, sets both statuses to Created, and allocates the Sender and the three lists; the other
 * value fields keep their type defaults.
 */
using System;
using System.Collections.Generic;

using System.Runtime.Serialization;

using QuaveVik.Zalvero.Dto.Mail.Enums;

namespace QuaveVik.Zalvero.Dto.Mail
{
    [DataContract(Name = "MailMessage")]
    public class MailMessage
    {
        #region Globals
        /// <summary>
        /// Null until assigned, which keeps "no value" apart from Guid.Empty; MessageId below has
        /// no such state and starts at Guid.Empty.
        /// </summary>
        private Nullable<Guid> _mailboxMessageId;
        private Guid _messageId;
        private String _body;
        private String _subjectText;
        /// <summary>
        /// Defaults to DateTime.MinValue with an unspecified Kind; the UTC suffix is a convention
        /// callers keep, not something the type enforces.
        /// </summary>
        private DateTime _sentTimeUTC;
        /// <summary>
        /// All four permission flags read false on a new message until they are set.
        /// </summary>
        private Boolean _canForward;
        private Boolean _canBeLinked;
        private Boolean _canReply;
        private Boolean _canPrint;
        /// <summary>
        /// Null means no recall time has been recorded; any assigned value is stored as given.
        /// </summary>
        private Nullable<DateTime> _recalledTimeUTC;
        private Nullable<Guid> _originatingMessageId;
        /// <summary>
        /// Format, priority and send action are not set by the constructor, so they hold each
        /// enum's zero value, which need not be a named member.
        /// </summary>
        private BodyFormatType _bodyFormatCode;
        private MessagePriorityType _priorityCode;
        private Boolean _showAsRead;
        private SendActionType _SendAction;
        /// <summary>
        /// This field uses MailboxMessageStatusType and the next uses MailMessageStatus. They are
        /// separate values, and the constructor sets each to its own Created member.
        /// </summary>
        private MailboxMessageStatusType _mbMessageStatus;
        private MailMessageStatus _messageStatus;
        private Sender _sender;
        private List<Recipient> _recipients;
        private List<MailMessageAction> _mailMessageActions;
        private List<MailboxMessageStatus> _mailboxMessageStatuses;
        
        #endregion

        #region Constructors
        public MailMessage()
        {
            _body = string.Empty;
            _subjectText = string.Empty;
            _messageStatus = MailMessageStatus.Created;
            _mbMessageStatus = MailboxMessageStatusType.Created;
            // Allocated here so Sender is never null on a new message; its own defaults come from
            // the Sender constructor.
            _sender = new Sender();
            _recipients = new List<Recipient>();
            _mailMessageActions = new List<MailMessageAction>();
            _mailboxMessageStatuses = new List<MailboxMessageStatus>();
        }
        #endregion

        #region Properties
        [DataMember(Name = "MailboxMessageId")]
        public Nullable<Guid> MailboxMessageId
        {
            get { return _mailboxMessageId; }
            set { _mailboxMessageId = value; }
        }

        [DataMember(Name = "MessageId")]
        public Guid MessageId
        {
            get { return _messageId; }
            set { _messageId = value; }
        }

        [DataMember(Name = "Body")]
        public String Body
        {
            get { return _body; }
            set { _body = value; }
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

        [DataMember(Name = "CanForward")]
        public Boolean CanForward
        {
            get { return _canForward; }
            set { _canForward = value; }
        }

        [DataMember(Name = "CanBeLinked")]
        public Boolean CanBeLinked
        {
            get { return _canBeLinked; }
            set { _canBeLinked = value; }
        }

        [DataMember(Name = "CanReply")]
        public Boolean CanReply
        {
            get { return _canReply; }
            set { _canReply = value; }
        }

        [DataMember(Name = "CanPrint")]
        public Boolean CanPrint
        {
            get { return _canPrint; }
            set { _canPrint = value; }
        }

        [DataMember(Name = "RecalledTimeUTC")]
        public Nullable<DateTime> RecalledTimeUTC
        {
            get { return _recalledTimeUTC; }
            set { _recalledTimeUTC = value; }
        }

        [DataMember(Name = "OriginatingMessageId")]
        public Nullable<Guid> OriginatingMessageId
        {
            get { return _originatingMessageId; }
            set { _originatingMessageId = value; }
        }

        [DataMember(Name = "BodyFormatCode")]
        public BodyFormatType BodyFormatCode
        {
            get { return _bodyFormatCode; }
            set { _bodyFormatCode = value; }
        }

        [DataMember(Name = "PriorityCode")]
        public MessagePriorityType PriorityCode
        {
            get { return _priorityCode; }
            set { _priorityCode = value; }
        }

        [DataMember(Name = "ShowAsRead")]
        public Boolean ShowAsRead
        {
            get { return _showAsRead; }
            set { _showAsRead = value; }
        }

        [DataMember(Name = "SendAction")]
        public SendActionType SendAction
        {
            get { return _SendAction; }
            set { _SendAction = value; }
        }

        /// <summary>
        /// This property named MailboxMessageStatus returns a single enum value, not an object of
        /// the MailboxMessageStatus class. In the field declaration for the list, that type name
        /// still resolves to the class.
        /// </summary>
        [DataMember(Name = "MailboxMessageStatus")]
        public MailboxMessageStatusType MailboxMessageStatus
        {
            get { return _mbMessageStatus; }
            set { _mbMessageStatus = value; }
        }


        [DataMember(Name = "MessageStatus")]
        public MailMessageStatus MessageStatus
        {
            get { return _messageStatus; }
            set { _messageStatus = value; }
        }

        [DataMember(Name = "Sender")]
        public Sender Sender
        {
            get { return _sender; }
            set { _sender = value; }
        }

        /// <summary>
        /// The setter stores whatever is assigned, including null, so the constructor's empty list
        /// is not guaranteed to remain.
        /// </summary>
        [DataMember(Name = "Recipients")]
        public List<Recipient> Recipients
        {
            get { return _recipients; }
            set { _recipients = value; }
        }

        [DataMember(Name = "MailMessageActions")]
        public List<MailMessageAction> MailMessageActions
        {
            get { return _mailMessageActions; }
            set { _mailMessageActions = value; }
        }

        [DataMember(Name = "MailboxMessageStatuses")]
        public List<MailboxMessageStatus> MailboxMessageStatuses
        {
            get { return _mailboxMessageStatuses; }
            set { _mailboxMessageStatuses = value; }
        }
        #endregion
    }
}
