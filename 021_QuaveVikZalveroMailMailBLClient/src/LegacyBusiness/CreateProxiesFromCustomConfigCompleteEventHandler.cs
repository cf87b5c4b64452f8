/*
 * Handler signature matching CreateProxiesFromCustomConfigComplete in ILegacyMailBusinessEvents.
 */
namespace QuaveVik.Zalvero.Mail.MailBLClient.LegacyBusiness
{
    public delegate void CreateProxiesFromCustomConfigCompleteEventHandler(object sender, CreateProxiesFromCustomConfigCompleteEventArgs e);
}
