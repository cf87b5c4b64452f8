/*
 * Holds cached messages for one mailbox folder, each reached by mailbox message id through its own
 * IMessageCache.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIState.Cache
{
	public interface IFolderCache
	{
		Guid MailboxFolderId { get; }
		/// <summary>
		/// Settable after creation; IMailboxCache.AddFolderCache also takes a truncated flag when a
		/// folder cache is added.
		/// </summary>
		bool Truncated { get; set; }

		IMessageCache GetMessageCache(Guid mbMessageId);
		bool MessageExistsInCache(Guid mbMessageId);
		void RemoveAllMessages();
		void RemoveMessage(Guid mbMessageId);

		List<MailMessageListItemUIModel> GetMailMessageListItems();

		/// <summary>
		/// The four Update overloads accept either list items or full messages, singly or as
		/// sequences.
		/// </summary>
		void Update(MailMessageListItemUIModel messageListItem);
		void Update(IEnumerable<MailMessageListItemUIModel> messageListItems);
		void Update(MailMessageUIModel message);
		void Update(IEnumerable<MailMessageUIModel> messages);
	}
}
