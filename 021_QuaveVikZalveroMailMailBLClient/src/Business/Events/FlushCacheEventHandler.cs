/*
 * Handler signature for the IMailBusiness FlushCache event, with sender and FlushCacheEventArgs.
 */
namespace QuaveVik.Zalvero.Mail.MailBLClient.Business.Events
{
    public delegate void FlushCacheEventHandler(object sender, FlushCacheEventArgs e);
}
