/*
 * Handler signature for IMailBusiness.MbMessageModified, with sender and
 * MbMessageModifiedEventArgs.
 */
namespace QuaveVik.Zalvero.Mail.MailBLClient.Business.Events
{
	public delegate void MbMessageModifiedEventHandler(object sender, MbMessageModifiedEventArgs e);
}
