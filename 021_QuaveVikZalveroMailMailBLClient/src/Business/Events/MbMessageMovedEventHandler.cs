/*
 * Handler signature for IMailBusiness.MbMessageMoved, with sender and MbMessageMovedEventArgs.
 */
namespace QuaveVik.Zalvero.Mail.MailBLClient.Business.Events
{
	public delegate void MbMessageMovedEventHandler(object sender, MbMessageMovedEventArgs e);
}
