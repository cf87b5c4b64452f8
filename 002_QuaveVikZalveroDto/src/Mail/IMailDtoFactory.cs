/*
 * Declares one parameterless creation method for each mail type, so callers obtain new instances
 * through this interface instead of naming the concrete classes.
 */
namespace QuaveVik.Zalvero.Dto.Mail
{
    public interface IMailDtoFactory
    {
        FolderListItem NewFolderListItem();

        Mailbox NewMailbox();

        MailboxFolder NewMailboxFolder();

        MailboxMessageAction NewMailboxMessageAction();

        MailboxMessageFolder NewMailboxMessageFolder();

        MailboxMessageStatus NewMailboxMessageStatus();

        MailFolder NewMailFolder();

        MailMessage NewMailMessage();

        MailMessageAction NewMailMessageAction();

        MailMessageListItem NewMailMessageListItem();

        MailSearchCriteria NewMailSearchCriteria();

        /// <summary>
        /// A new Recipient or Sender starts with an empty description and URL.
        /// </summary>
        Recipient NewRecipient();

        Sender NewSender();
    }
}
