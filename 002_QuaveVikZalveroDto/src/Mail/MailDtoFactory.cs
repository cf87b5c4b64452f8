/*
 * Builds each of the mail transfer objects behind IMailDtoFactory, so callers holding the
 * interface never name the concrete classes. The class keeps no state. Every method calls the
 * parameterless constructor of its type, so each call returns a separate instance with that
 * constructor's defaults, such as the empty lists and ready-made Sender of a new MailMessage.
 */
namespace QuaveVik.Zalvero.Dto.Mail
{
    public class MailDtoFactory : IMailDtoFactory
    {
        #region Globals
        #endregion

        #region Constructors
        #endregion

        #region IMailDtoFactory Members
        public FolderListItem NewFolderListItem()
        {
            return new FolderListItem();
        }

        public Mailbox NewMailbox()
        {
            return new Mailbox();
        }

        public MailboxFolder NewMailboxFolder()
        {
            return new MailboxFolder();
        }

        public MailboxMessageAction NewMailboxMessageAction()
        {
            return new MailboxMessageAction();
        }

        public MailboxMessageFolder NewMailboxMessageFolder()
        {
            return new MailboxMessageFolder();
        }

        public MailboxMessageStatus NewMailboxMessageStatus()
        {
            return new MailboxMessageStatus();
        }

        public MailFolder NewMailFolder()
        {
            return new MailFolder();
        }

        public MailMessage NewMailMessage()
        {
            // The returned message already has its Sender and three lists allocated, so callers
            // can add recipients straight away.
            return new MailMessage();
        }

        public MailMessageAction NewMailMessageAction()
        {
            return new MailMessageAction();
        }

        public MailMessageListItem NewMailMessageListItem()
        {
            return new MailMessageListItem();
        }

        public MailSearchCriteria NewMailSearchCriteria()
        {
            return new MailSearchCriteria();
        }

        public Recipient NewRecipient()
        {
            return new Recipient();
        }

        public Sender NewSender()
        {
            return new Sender();
        }
        #endregion
    }
}
