/*
 * Reports a changed message in a mailbox. It carries both a list-row model and a full message
 * model, with the mailbox Guid held by the base class.
 */
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;

namespace QuaveVik.Zalvero.Mail.MailBLClient.Business.Events
{
    public class MbMessageModifiedEventArgs : MailboxModifiedEventArgs
    {
        /// <summary>
        /// Both models are stored as given with no null check, so a null for either passes straight
        /// through to handlers, who should test before use.
        /// </summary>
        private MailMessageListItemUIModel _mailMessageListItem;
        private MailMessageUIModel _mailMessage;

        /// <summary>
        /// Indicating a message object has changed
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <param name="mailMessageListItem"></param>
        /// <param name="mailMessage"></param>
        public MbMessageModifiedEventArgs(System.Guid mailboxId, MailMessageListItemUIModel mailMessageListItem, MailMessageUIModel mailMessage)
            : base(mailboxId)
        {
            this._mailMessageListItem = mailMessageListItem;
            this._mailMessage = mailMessage;
        }

        public MailMessageListItemUIModel MailMessageListItem
        {
            get { return _mailMessageListItem; }
        }

        public MailMessageUIModel MailMessage
        {
            get { return _mailMessage; }
        }
    }
}
