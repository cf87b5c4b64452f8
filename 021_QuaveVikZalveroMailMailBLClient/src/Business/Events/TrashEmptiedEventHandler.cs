/*
 * Handler signature for IMailBusiness.TrashEmptied, with sender and TrashEmptiedEventArgs.
 */
namespace QuaveVik.Zalvero.Mail.MailBLClient.Business.Events
{
	public delegate void TrashEmptiedEventHandler(object sender, TrashEmptiedEventArgs e);
}
