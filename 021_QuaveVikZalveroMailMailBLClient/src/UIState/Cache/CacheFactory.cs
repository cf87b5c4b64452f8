/*
 * Creates the three cache levels. Mailbox and folder caches receive this factory so they can
 * create their own children, while a message cache only wraps the given list item.
 */
using System;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIState.Cache
{
    public class CacheFactory : ICacheFactory
    {
        public IMailboxCache NewMailboxCache()
        {
            return new MailboxCache(this);
        }

        public IFolderCache NewFolderCache(Guid mailboxFolderId)
        {
            return new FolderCache(this, mailboxFolderId);
        }

        public IMessageCache NewMessageCache(MailMessageListItemUIModel messageListItem)
        {
            return new MessageCache(messageListItem);
        }
    }
}
