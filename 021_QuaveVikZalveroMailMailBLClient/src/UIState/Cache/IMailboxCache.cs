/*
 * Keeps folder caches keyed by folder id; a folder cache is added from its message list items
 * together with a truncated flag.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIState.Cache
{
	public interface IMailboxCache
	{
		bool FolderCacheExists(Guid mailboxFolderId);
		IFolderCache GetFolderCache(Guid mailboxFolderId);
		void Clear();
		void AddFolderCache(Guid mailboxFolderId, IEnumerable<MailMessageListItemUIModel> messageListItems, bool truncated);
		/// <summary>
		/// Returns a list of folder caches, so one message id may be found in several.
		/// </summary>
		List<IFolderCache> GetFolderCachesContainingMessage(Guid mbMessageId);
	}
}
