/*
 * Mailbox message list row held as field copies. DtoToUIModel loads the ids, flags, subject,
 * folder and send time, wraps the sender in a SenderUIModel and each recipient in a
 * RecipientUIModel, and casts the DTO status enum to the UI status enum. UIModelToDto reverses
 * each of these steps into the same DTO instance. Setters change only the fields and call
 * notifyPropertyChanged on a real change, so edits made through them reach the DTO only when
 * UIModelToDto is called.
 */
using System;
using System.Collections.Generic;

using QuaveVik.Zalvero.Dto.Mail;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums;
using QuaveVik.Zalvero.Dto.Mail.Enums;


namespace QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail
{
    public class MailMessageListItemUIModel : UIModel<MailMessageListItem>
    {
        ////////////////////////////////////////////////////////////////////////
        // Private Variables
        //
        private IMailDtoFactory _dtoFactory;

        private Guid _mailboxMessageId;
        private Guid _mailboxId;
        private SenderUIModel _sender;
        private string _subjectText;
        /// <summary>
        /// Stored exactly as received; no time zone conversion happens in either direction.
        /// </summary>
        private DateTime _sentTimeUTC;
        private bool _isReplied;
        private bool _isForwarded;
        private bool _isRead;
        private string _folder;
        /// <summary>
        /// Holds the UI enum. The DTO's MailboxMessageStatusType is cast to it on load and cast
        /// back on save.
        /// </summary>
        private MailboxMessageStatusTypeUIModel _messageStatus;
        /// <summary>
        /// One RecipientUIModel per DTO recipient, in the DTO's order.
        /// </summary>
        private List<RecipientUIModel> _recipients;

        ////////////////////////////////////////////////////////////////////////
        // Constructors
        //
        public MailMessageListItemUIModel(IMailDtoFactory factory)
        {
            _dtoFactory = factory;
            // The new DTO from the factory goes through the same loading path as one passed in, so
            // the fields start with whatever NewMailMessageListItem set.
            DtoToUIModel(_dtoFactory.NewMailMessageListItem());
        }

        public MailMessageListItemUIModel(MailMessageListItem dto)
            : base(dto)
        {
        }

        ////////////////////////////////////////////////////////////////////////
        // Base Method Overrides
        //
        public override void DtoToUIModel(MailMessageListItem dto)
        {
            // _dto is replaced first, so UIModelToDto later writes into this message and not into
            // one loaded earlier.
            _dto = dto;
            _mailboxId = dto.MailboxId;
            _mailboxMessageId = dto.MailboxMessageId;
            // The sender is wrapped rather than copied. UIModelToDto puts the wrapper's DTO back
            // into Sender.
            _sender = new SenderUIModel(dto.Sender);
            _subjectText = dto.SubjectText;
            _sentTimeUTC = dto.SentTimeUTC;
            _isReplied = dto.IsReplied;
            _isForwarded = dto.IsForwarded;
            _isRead = dto.IsRead;
            _folder = dto.Folder;
            // A fresh list is made on each load. A null dto.Recipients gives an empty list, and
            // UIModelToDto then writes an empty list rather than null.
            _recipients = new List<RecipientUIModel>();
            if (dto.Recipients != null)
            {
                dto.Recipients.ForEach(r => _recipients.Add(new RecipientUIModel(r)));
            }
            // Enum cast by numeric value. Example: status 2 in the DTO becomes the UI member with
            // value 2. A number with no matching member is kept as a bare number rather than
            // rejected.
            _messageStatus = (MailboxMessageStatusTypeUIModel)dto.MessageStatus;
        }

        public override MailMessageListItem UIModelToDto()
        {
            // Writes back in the reverse direction of DtoToUIModel, into the DTO that was loaded
            // last.
            _dto.MailboxId = _mailboxId;
            _dto.MailboxMessageId = _mailboxMessageId;
            // Sender must be non-null here, or this line throws.
            _dto.Sender = _sender.UIModelToDto();
            _dto.SubjectText = _subjectText;
            _dto.SentTimeUTC = _sentTimeUTC;
            _dto.IsReplied = _isReplied;
            _dto.IsForwarded = _isForwarded;
            _dto.IsRead = _isRead;
            _dto.Folder = _folder;
            // The DTO's Recipients is replaced by a new list in the order of _recipients. If the
            // Recipients setter was given null, the ForEach throws.
            _dto.Recipients = new List<Recipient>();
            _recipients.ForEach(recipient => _dto.Recipients.Add(recipient.UIModelToDto()));
            // The reverse value cast; the number is kept whether or not the DTO enum names it.
            _dto.MessageStatus = (MailboxMessageStatusType)_messageStatus;

            // Returns the same DTO instance that was loaded, now updated, not a copy.
            return _dto;
        }


        ////////////////////////////////////////////////////////////////////////
        // Public Properties
        //
        public Guid MailboxMessageId
        {
            get { return _mailboxMessageId; }
            set
            {
                // Guid comparison by value, so setting the current id again raises nothing.
                if (value != _mailboxMessageId)
                {
                    _mailboxMessageId = value;
                    notifyPropertyChanged("MailboxMessageId");
                }
            }
        }
        public Guid MailboxId
        {
            get { return _mailboxId; }
            set
            {
                if (value != _mailboxId)
                {
                    _mailboxId = value;
                    notifyPropertyChanged("MailboxId");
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
        public string SubjectText
        {
            get { return _subjectText; }
            set
            {
                // String contents comparison: null and "" count as different, and a change of case
                // alone notifies.
                if (value != _subjectText)
                {
                    _subjectText = value;
                    notifyPropertyChanged("SubjectText");
                }
            }
        }
        public DateTime SentTimeUTC
        {
            get { return _sentTimeUTC; }
            set
            {
                // DateTime != compares ticks only, not Kind. The same tick count with a different
                // Kind is treated as no change, and the new Kind is not stored.
                if (value != _sentTimeUTC)
                {
                    _sentTimeUTC = value;
                    notifyPropertyChanged("SentTimeUTC");
                }
            }
        }
        public bool IsReplied
        {
            get { return _isReplied; }
            set
            {
                if (value != _isReplied)
                {
                    _isReplied = value;
                    notifyPropertyChanged("IsReplied");
                }
            }
        }
        public bool IsForwarded
        {
            get { return _isForwarded; }
            set
            {
                if (value != _isForwarded)
                {
                    _isForwarded = value;
                    notifyPropertyChanged("IsForwarded");
                }
            }
        }
        public bool IsRead
        {
            get { return _isRead; }
            set
            {
                if (value != _isRead)
                {
                    _isRead = value;
                    notifyPropertyChanged("IsRead");
                }
            }
        }
        public string Folder
        {
            get { return _folder; }
            set
            {
                // String contents comparison, the same as SubjectText; the new folder name is
                // stored only in the field until UIModelToDto.
                if (value != _folder)
                {
                    _folder = value;
                    notifyPropertyChanged("Folder");
                }
            }
        }
        public MailboxMessageStatusTypeUIModel MessageStatus
        {
            get { return _messageStatus; }
            set
            {
                // Enum comparison by underlying value.
                if (value != _messageStatus)
                {
                    _messageStatus = value;
                    notifyPropertyChanged("MessageStatus");
                }
            }
        }

        public List<RecipientUIModel> Recipients
        {
            get { return _recipients; }
            set
            {
                // List<T> has no == overload, so this is a reference comparison. Assigning another
                // list with the same items still notifies, while changing items in the current
                // list raises nothing.
                if (value != _recipients)
                {
                    _recipients = value;
                    notifyPropertyChanged("Recipients");
                }
            }
        }
    }
}
