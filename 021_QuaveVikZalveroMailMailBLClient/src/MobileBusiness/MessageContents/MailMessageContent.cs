/*
 * Holds a flattened, serializable copy of a mail message for transfer to the mobile side. The
 * constructor copies fields out of a MailMessageUIModel, copies its recipients into
 * RecipientContent, and turns an RTF body into plain text. GetMailMessageUIModel goes the other
 * way and builds a fresh model over empty DTOs. Fields that are not carried get fixed values:
 * empty status and action lists, a PlainText body format, a New send action and Normal priority.
 * Sender and body format are therefore not preserved through a round trip.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Enums;
using System.Windows.Forms;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums;
using QuaveVik.Zalvero.Dto.Mail;

namespace QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.MessageContents
{
    /// <summary>
    /// The public parameterless constructor and settable properties let a serializer rebuild the
    /// object field by field.
    /// </summary>
    [Serializable]
    public class MailMessageContent
    {
        #region Fields

        private bool _showAsRead;
        private string _body;
        private Nullable<Guid> _mailboxMessageId;
        private Guid _messageId;
        private Nullable<Guid> _originatingMessageID;
        private RecipientContent[] _recipients;
        private string _senderDescription;
        private string _senderUrl;
        private DateTime _sentTimeUTC;
        private string _subjectText;
        private MailboxMessageStatusTypeUIModel _mbMessageStatus;

        #endregion


        #region Constructor
        /// <summary>
        /// Leaves every field at its default, including a null Recipients array. Recipients must be
        /// assigned before GetMailMessageUIModel is called, because its loop needs a non-null
        /// array.
        /// </summary>
        public MailMessageContent()
        {
        }

        public MailMessageContent(MailMessageUIModel message)
        {
            // A null message produces the same empty object as the parameterless constructor.
            if (message != null)
            {
                _mailboxMessageId = message.MailboxMessageId;
                _messageId = message.MessageId;
                // Assumes that Recipients and Sender are both non-null on the source model.
                _recipients = new RecipientContent[message.Recipients.Count];
                for (int i = 0; i < message.Recipients.Count; i++)
                {
                    _recipients[i] = new RecipientContent(message.Recipients[i]);
                }
                _senderDescription = message.Sender.Description;
                _senderUrl = message.Sender.Url;
                _sentTimeUTC = message.SentTimeUTC;
                _subjectText = message.SubjectText;
                _mbMessageStatus = message.MbMessageStatus;
                _showAsRead = message.ShowAsRead;
                _originatingMessageID = message.OriginatingMessageId;

                // Only RichText changes the body. Every other code, including values not listed
                // here, copies the body unchanged.
                switch (message.BodyFormatCode)
                {
                    case BodyFormatTypeUIModel.Unknown:
                        _body = message.Body;
                        break;
                    case BodyFormatTypeUIModel.PlainText:
                        _body = message.Body;
                        break;
                    case BodyFormatTypeUIModel.RichText:
                        // The RichTextBox parses the RTF and its Text property yields the text
                        // without formatting. Malformed RTF makes the Rtf setter throw
                        // ArgumentException out of this constructor.
                        RichTextBox bodyRtb = new RichTextBox();
                        bodyRtb.Rtf = message.Body;
                        _body = bodyRtb.Text;
                        break;
                    case BodyFormatTypeUIModel.HTML:
                        _body = message.Body;
                        break;
                    default:
                        _body = message.Body;
                        break;
                }

            }
        } 


        #endregion

        #region Properties

        public bool ShowAsRead
        {
            get { return _showAsRead; }
            set { _showAsRead = value; }
        }
        
        public string Body
        {
            get { return _body; }
            set { _body = value; }
        }

        public Nullable<Guid> MailboxMessageId
        {
            get { return _mailboxMessageId; }
            set { _mailboxMessageId = value; }
        }

        public Guid MessageId
        {
            get { return _messageId; }
            set { _messageId = value; }
        }

        public Nullable<Guid> OriginatingMessageID
        {
            get { return _originatingMessageID; }
            set { _originatingMessageID = value; }
        }

        public RecipientContent[] Recipients
        {
            get { return _recipients; }
            set { _recipients = value; }
        }

        public string SenderDescription
        {
            get { return _senderDescription; }
            set { _senderDescription = value; }
        }

        public string SenderUrl
        {
            get { return _senderUrl; }
            set { _senderUrl = value; }
        }

        public DateTime SentTimeUTC
        {
            get { return _sentTimeUTC; }
            set { _sentTimeUTC = value; }
        }

        public string SubjectText
        {
            get { return _subjectText; }
            set { _subjectText = value; }
        }

        public MailboxMessageStatusTypeUIModel MbMessageStatus
        {
            get { return _mbMessageStatus; }
            set { _mbMessageStatus = value; }
        }


        #endregion

        #region Methods

        public MailMessageUIModel GetMailMessageUIModel()
        {
            // The model is built over new, empty DTOs, so only the fields assigned below carry
            // data.
            MailMessageUIModel messageUIModel = new MailMessageUIModel(new MailMessage());
            messageUIModel.MessageId = _messageId;
            messageUIModel.MailboxMessageId = _mailboxMessageId;
            messageUIModel.OriginatingMessageId = _originatingMessageID;
            // Statuses and actions are not transferred and always start as empty lists.
            messageUIModel.MailboxMessageStatuses = new List<MailboxMessageStatusUIModel>();
            messageUIModel.MailMessageActions = new List<MailMessageActionUIModel>();
            messageUIModel.Recipients = new List<RecipientUIModel>();
            // Each recipient is rebuilt through RecipientContent, keeping the order of the array.
            foreach (RecipientContent recipient in _recipients)
            {
                messageUIModel.Recipients.Add(recipient.GetRecipientUIModel());
            }
            messageUIModel.Sender =
                new SenderUIModel(new Sender());
            messageUIModel.Sender.Description = _senderDescription;
            messageUIModel.Sender.Url = _senderUrl;
            messageUIModel.SentTimeUTC = _sentTimeUTC;
            messageUIModel.SubjectText = _subjectText;
            messageUIModel.Body = _body;
            // The body is tagged PlainText whatever format it came from, matching the RTF-to-text
            // step in the constructor.
            messageUIModel.BodyFormatCode = BodyFormatTypeUIModel.PlainText;
            messageUIModel.MbMessageStatus = _mbMessageStatus;
            messageUIModel.ShowAsRead = _showAsRead;
            messageUIModel.SendAction = SendActionTypeUIModel.New; // Incoming messages should have a 'New' send action value
            // Priority is not transferred, so every rebuilt message gets Normal.
            messageUIModel.PriorityCode = MessagePriorityTypeUIModel.Normal;

            return messageUIModel;

        } 

        #endregion



    }
}
