/*
 * Holds one mailbox message: a read-only list item and id, plus settable slots for the full
 * message and its RTF forms.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.AddressBook;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIState.Cache
{
	public interface IMessageCache
	{
		MailMessageUIModel Message { get; set; }
		MailMessageListItemUIModel MessageListItem { get; }
		Guid MailboxMessageId { get; }
		string PreviewRtf { get; set; }
		string DetailsRtf { get; set; }
		/// <summary>
		/// Has the same type as the dictionary returned by
		/// IMobileMailBusiness.GetMessagePreviewRtfAsCollapsed.
		/// </summary>
		Dictionary<string, string> PreviewRtfAsCollapsed { get; set; }
	}
}
