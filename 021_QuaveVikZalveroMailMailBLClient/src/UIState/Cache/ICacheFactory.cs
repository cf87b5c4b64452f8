/*
 * Creates the three cache levels: a mailbox cache, a folder cache for a given folder id, and a
 * message cache built from a message list item.
 */
using System;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIState.Cache
{
	public interface ICacheFactory
	{
		IMailboxCache NewMailboxCache();
		IFolderCache NewFolderCache(Guid mailboxFolderId);
		IMessageCache NewMessageCache(MailMessageListItemUIModel messageListItem);
	}
}
