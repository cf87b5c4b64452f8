/*
 * Handler signature for IMailBusiness.NewMbMessageAdded, with sender and
 * NewMbMessageAddedEventArgs.
 */
namespace QuaveVik.Zalvero.Mail.MailBLClient.Business.Events
{
	public delegate void NewMbMessageAddedEventHandler(object sender, NewMbMessageAddedEventArgs e);
}
