/*
 * Handler signature for IMailBusiness.MailboxFolderStructureChanged, with sender and
 * MailboxFolderStructureChangedEventArgs.
 */
namespace QuaveVik.Zalvero.Mail.MailBLClient.Business.Events
{
	public delegate void MailboxFolderStructureChangedEventHandler(object sender, MailboxFolderStructureChangedEventArgs e);
}
