/*
 * Holds a MailMessage DTO as UI-bindable fields, so views can edit a message and be told of
 * changes. DtoToUIModel copies the scalar values, converts each DTO enum to its UI counterpart by
 * number, and wraps the sender and every recipient, action and mailbox status in its own UI model.
 * UIModelToDto reverses this into the same DTO it loaded, converting each wrapper back. Setters
 * raise notifyPropertyChanged only when the new value differs from the stored one. Either
 * constructor must leave _dto set before UIModelToDto is called, since that method writes straight
 * into it.
 */
using System.Collections.Generic;
using QuaveVik.Zalvero.Dto.Mail;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums;
using QuaveVik.Zalvero.Dto.Mail.Enums;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail
{
    public class MailMessageUIModel : UIModel<MailMessage>
    {

        #region members

        /// <summary>
        /// Set only by the factory constructor; when the model is built from a DTO it stays null.
        /// </summary>
        private IMailDtoFactory _dtoFactory;
        private System.Nullable<System.Guid> _mailboxMessageId;
        private System.Guid _messageId;
        private string _body;
        private string _subjectText;
        private System.DateTime _sentTimeUTC;
        private bool _canForward;
        private bool _canBeLinked;
        private bool _canReply;
        private bool _canPrint;
        private System.Nullable<System.DateTime> _recalledTimeUTC;
        private System.Nullable<System.Guid> _originatingMessageId;
        private MailMessageStatusTypeUIModel _messageStatus;
        private MailboxMessageStatusTypeUIModel _mbMessageStatus;
        private BodyFormatTypeUIModel _bodyFormatCode;
        private MessagePriorityTypeUIModel _priorityCode;
        private SendActionTypeUIModel _sendAction;
        private SenderUIModel _sender;
        /// <summary>
        /// These wrapper lists are built in DtoToUIModel and are separate list objects from the
        /// DTO's own lists.
        /// </summary>
        private List<RecipientUIModel> _recipients;
        private List<MailMessageActionUIModel> _mailMessageActions;
        private List<MailboxMessageStatusUIModel> _mailboxMessageStatuses;
        private bool _showAsRead;

        #endregion

        #region constructors

        public MailMessageUIModel(IMailDtoFactory factory)
        {
            _dtoFactory = factory;
            // A new message starts from the factory's DTO, so its defaults become the initial
            // field values.
            DtoToUIModel(_dtoFactory.NewMailMessage());
        }

        public MailMessageUIModel(MailMessage dto)
            : base(dto)
        { 
        }

        #endregion

        #region methods

        public override void DtoToUIModel(MailMessage dto)
        {
            _dto = dto;
            _mailboxMessageId = dto.MailboxMessageId;
            _messageId = dto.MessageId;
            _body = dto.Body;
            _subjectText = dto.SubjectText;
            _sentTimeUTC = dto.SentTimeUTC;
            _canForward = dto.CanForward;
            _canBeLinked = dto.CanBeLinked;
            _canReply = dto.CanReply;
            _canPrint = dto.CanPrint;
            _recalledTimeUTC = dto.RecalledTimeUTC;
            _originatingMessageId = dto.OriginatingMessageId;
            // The DTO's MailboxMessageStatus is kept in _mbMessageStatus and exposed as
            // MbMessageStatus; like the other enum casts it maps by underlying number, so the UI
            // enums must share the DTO enums' values.
            _mbMessageStatus = (MailboxMessageStatusTypeUIModel)dto.MailboxMessageStatus;
            _messageStatus = (MailMessageStatusTypeUIModel)dto.MessageStatus;
            _bodyFormatCode = (BodyFormatTypeUIModel)dto.BodyFormatCode;
            _priorityCode = (MessagePriorityTypeUIModel)dto.PriorityCode;
            _sendAction = (SendActionTypeUIModel)dto.SendAction;
            _sender = new SenderUIModel(dto.Sender);
            // A null list on the DTO yields an empty wrapper list, so later code can call ForEach
            // without a null check; for example, a DTO with Recipients null gives zero
            // RecipientUIModel items, and after UIModelToDto that DTO holds an empty list instead
            // of null.
            _recipients = new List<RecipientUIModel>();

            if (dto.Recipients != null)
            {
                // Recipients are wrapped in order, so each wrapper's position matches the DTO
                // element it came from.
                dto.Recipients.ForEach(recipient => _recipients.Add(new RecipientUIModel(recipient)));
            }

            _mailMessageActions = new List<MailMessageActionUIModel>();

            if (dto.MailMessageActions != null)
            {
                // Each action becomes a MailMessageActionUIModel built from that DTO element, not
                // from the factory.
                dto.MailMessageActions.ForEach(mailMessageAction => _mailMessageActions.Add(new MailMessageActionUIModel(mailMessageAction)));
            }

            _mailboxMessageStatuses = new List<MailboxMessageStatusUIModel>();

            if (dto.MailboxMessageStatuses != null)
            {
                dto.MailboxMessageStatuses.ForEach(mailboxMessageStatus => _mailboxMessageStatuses.Add(new MailboxMessageStatusUIModel(mailboxMessageStatus)));
            }

            _showAsRead = dto.ShowAsRead;
        }

        /// <summary>
        /// Scalars are copied back first, then each DTO list is replaced by a new list converted
        /// from the wrappers; items added to or removed from the wrapper lists therefore show up in
        /// the DTO only after this call.
        /// </summary>
        public override MailMessage UIModelToDto()
        {
            _dto.MailboxMessageId = _mailboxMessageId;
            _dto.MessageId = _messageId;
            _dto.Body = _body;
            _dto.SubjectText = _subjectText;
            _dto.SentTimeUTC = _sentTimeUTC;
            _dto.CanForward = _canForward;
            _dto.CanBeLinked = _canBeLinked;
            _dto.CanReply = _canReply;
            _dto.CanPrint = _canPrint;
            _dto.RecalledTimeUTC = _recalledTimeUTC;
            _dto.OriginatingMessageId = _originatingMessageId;
            _dto.MailboxMessageStatus = (MailboxMessageStatusType)_mbMessageStatus;
            _dto.MessageStatus = (MailMessageStatus)_messageStatus;
            _dto.BodyFormatCode = (BodyFormatType)_bodyFormatCode;
            _dto.PriorityCode = (MessagePriorityType)_priorityCode;
            _dto.SendAction = (SendActionType)_sendAction;
            _dto.Sender = _sender.UIModelToDto();
            // A fresh list on every call means calling UIModelToDto twice does not duplicate
            // recipients, but any outside reference to the old DTO list no longer sees the DTO's
            // contents.
            _dto.Recipients = new List<Recipient>();

            _recipients.ForEach(recipient => _dto.Recipients.Add(recipient.UIModelToDto()));

            _dto.MailMessageActions = new List<MailMessageAction>();

            // Each action wrapper converts itself, and the order of the wrapper list is kept.
            _mailMessageActions.ForEach(mailMessageAction => _dto.MailMessageActions.Add(mailMessageAction.UIModelToDto()));

            _dto.MailboxMessageStatuses = new List<MailboxMessageStatus>();

            // Status wrappers are converted in the same way, each adding its own DTO to the new
            // list.
            _mailboxMessageStatuses.ForEach(mailboxMessageStatus => _dto.MailboxMessageStatuses.Add(mailboxMessageStatus.UIModelToDto()));
            _dto.ShowAsRead = _showAsRead;

            return _dto;
        }

        #endregion

        #region properties

        public System.Nullable<System.Guid> MailboxMessageId
        {
            get { return _mailboxMessageId; }
            set
            {
                // The comparison on a nullable Guid is lifted: null against null counts as equal
                // and fires no event, while null against any Guid counts as a change.
                if (value != _mailboxMessageId)
                {
                    _mailboxMessageId = value;
                    notifyPropertyChanged("MailboxMessageId");
                }
            }
        }
        public System.Guid MessageId
        {
            get { return _messageId; }
            set
            {
                if (value != _messageId)
                {
                    _messageId = value;
                    notifyPropertyChanged("MessageId");
                }
            }
        }
        public string Body
        {
            get { return _body; }
            set
            {
                if (value != _body)
                {
                    _body = value;
                    notifyPropertyChanged("Body");
                }
            }
        }
        public string SubjectText
        {
            get { return _subjectText; }
            set
            {
                if (value != _subjectText)
                {
                    _subjectText = value;
                    notifyPropertyChanged("SubjectText");
                }
            }
        }
        public System.DateTime SentTimeUTC
        {
            get { return _sentTimeUTC; }
            set
            {
                // DateTime inequality compares ticks only, ignoring Kind, so a value that differs
                // only in Kind is neither stored nor announced.
                if (value != _sentTimeUTC)
                {
                    _sentTimeUTC = value;
                    notifyPropertyChanged("SentTimeUTC");
                }
            }
        }
        public bool CanForward
        {
            get { return _canForward; }
            set
            {
                if (value != _canForward)
                {
                    _canForward = value;
                    notifyPropertyChanged("CanForward");
                }
            }
        }
        public bool CanBeLinked
        {
            get { return _canBeLinked; }
            set
            {
                if (value != _canBeLinked)
                {
                    _canBeLinked = value;
                    notifyPropertyChanged("CanBeLinked");
                }
            }
        }
        public bool CanReply
        {
            get { return _canReply; }
            set
            {
                if (value != _canReply)
                {
                    _canReply = value;
                    notifyPropertyChanged("CanReply");
                }
            }
        }
        public bool CanPrint
        {
            get { return _canPrint; }
            set
            {
                if (value != _canPrint)
                {
                    _canPrint = value;
                    notifyPropertyChanged("CanPrint");
                }
            }
        }
        public System.Nullable<System.DateTime> RecalledTimeUTC
        {
            get { return _recalledTimeUTC; }
            set
            {
                // Same lifted comparison as for nullable Guids: clearing a set recall time to null
                // is a change, while null to null is not.
                if (value != _recalledTimeUTC)
                {
                    _recalledTimeUTC = value;
                    notifyPropertyChanged("RecalledTimeUTC");
                }
            }
        }
        public System.Nullable<System.Guid> OriginatingMessageId
        {
            get { return _originatingMessageId; }
            set
            {
                if (value != _originatingMessageId)
                {
                    _originatingMessageId = value;
                    notifyPropertyChanged("OriginatingMessageId");
                }
            }
        }
        public MailMessageStatusTypeUIModel MessageStatus
        {
            get { return _messageStatus; }
            set
            {
                // Enum values compare by number, so reassigning the same status raises nothing.
                if (value != _messageStatus)
                {
                    _messageStatus = value;
                    notifyPropertyChanged("MessageStatus");
                }
            }
        }
        public MailboxMessageStatusTypeUIModel MbMessageStatus
        {
            get { return _mbMessageStatus; }
            set
            {
                // The event carries the name MbMessageStatus, matching this property rather than
                // the DTO's MailboxMessageStatus.
                if (value != _mbMessageStatus)
                {
                    _mbMessageStatus = value;
                    notifyPropertyChanged("MbMessageStatus");
                }
            }
        }
        public BodyFormatTypeUIModel BodyFormatCode
        {
            get { return _bodyFormatCode; }
            set
            {
                if (value != _bodyFormatCode)
                {
                    _bodyFormatCode = value;
                    notifyPropertyChanged("BodyFormatCode");
                }
            }
        }
        public MessagePriorityTypeUIModel PriorityCode
        {
            get { return _priorityCode; }
            set
            {
                if (value != _priorityCode)
                {
                    _priorityCode = value;
                    notifyPropertyChanged("PriorityCode");
                }
            }
        }
        public SendActionTypeUIModel SendAction
        {
            get { return _sendAction; }
            set
            {
                if (value != _sendAction)
                {
                    _sendAction = value;
                    notifyPropertyChanged("SendAction");
                }
            }
        }
        public SenderUIModel Sender
        {
            get { return _sender; }
            set
            {
                if (value != _sender)
                {
                    _sender = value;
                    notifyPropertyChanged("Sender");
                }
            }
        }
        public List<RecipientUIModel> Recipients
        {
            get { return _recipients; }
            set
            {
                // List<T> does not overload !=, so this compares references: assigning a different
                // list fires an event, but Add or Remove on the current list fires none, and bound
                // views are not told of those edits.
                if (value != _recipients)
                {
                    _recipients = value;
                    notifyPropertyChanged("Recipients");
                }
            }
        }
        public List<MailMessageActionUIModel> MailMessageActions
        {
            get { return _mailMessageActions; }
            set
            {
                // Reference comparison as with Recipients; changes inside the list raise no event.
                if (value != _mailMessageActions)
                {
                    _mailMessageActions = value;
                    notifyPropertyChanged("MailMessageActions");
                }
            }
        }
        public List<MailboxMessageStatusUIModel> MailboxMessageStatuses
        {
            get { return _mailboxMessageStatuses; }
            set
            {
                // Reference comparison as with Recipients; only replacing the whole list is
                // announced.
                if (value != _mailboxMessageStatuses)
                {
                    _mailboxMessageStatuses = value;
                    notifyPropertyChanged("MailboxMessageStatuses");
                }
            }
        }
        public bool ShowAsRead
        {
            get { return _showAsRead; }
            set
            {
                // Stored locally until UIModelToDto copies it into the DTO.
                if (value != _showAsRead)
                {
                    _showAsRead = value;
                    notifyPropertyChanged("ShowAsRead");
                }
            }
        }


        #endregion
    }
}
