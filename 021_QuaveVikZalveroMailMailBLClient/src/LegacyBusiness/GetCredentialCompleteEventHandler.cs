/*
 * Handler signature matching GetCredentialComplete in ILegacyMailBusinessEvents.
 */
namespace QuaveVik.Zalvero.Mail.MailBLClient.LegacyBusiness
{
    public delegate void GetCredentialCompleteEventHandler(object sender, GetCredentialCompleteEventArgs e);
}
