/*
 * Handler signature for IMailBusiness.MbMessageDeleted, with sender and MbMessageDeletedEventArgs.
 */
namespace QuaveVik.Zalvero.Mail.MailBLClient.Business.Events
{
	public delegate void MbMessageDeletedEventHandler(object sender, MbMessageDeletedEventArgs e);
}
