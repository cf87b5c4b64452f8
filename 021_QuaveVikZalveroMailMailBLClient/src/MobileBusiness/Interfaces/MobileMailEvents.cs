/*
 * Declares delegate types in the usual sender-plus-arguments shape for mail events.
 * IMobileMailBusiness uses four of them for its mailbox definition, folder refresh, status update
 * and move-to-folder events, each with its own event-args class.
 */
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;

namespace QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.Interfaces
{
	public delegate void MessageReceivedEventHandler(object sender, MessageReceivedEventArgs e);

	public delegate void MailboxDefinitionRefreshedEventHandler(object sender, MailboxDefinitionRefreshedEventArgs e);

	public delegate void MailboxFolderRefreshedEventHandler(object sender, MailboxFolderRefreshedEventArgs e);

	public delegate void MessageStatusUpdatedEventHandler(object sender, MessageStatusUpdatedEventArgs e);

	public delegate void MessageMovedToFolderEventHandler(object sender, MessageMovedToFolderEventArgs e);
}
