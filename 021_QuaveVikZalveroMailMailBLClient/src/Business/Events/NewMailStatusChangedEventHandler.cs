/*
 * Handler signature for IMailBusiness.NewMailStatusChanged, with sender and
 * NewMailStatusChangedEventArgs.
 */
namespace QuaveVik.Zalvero.Mail.MailBLClient.Business.Events
{
	public delegate void NewMailStatusChangedEventHandler(object sender, NewMailStatusChangedEventArgs e);
}
