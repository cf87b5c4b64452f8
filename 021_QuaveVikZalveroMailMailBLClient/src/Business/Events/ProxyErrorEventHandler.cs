/*
 * Handler signature for IMailBusiness.ProxyError; LegacyBusiness declares its own delegate with
 * this name.
 */
namespace QuaveVik.Zalvero.Mail.MailBLClient.Business.Events
{
	public delegate void ProxyErrorEventHandler(object sender, ProxyErrorEventArgs e);
}
