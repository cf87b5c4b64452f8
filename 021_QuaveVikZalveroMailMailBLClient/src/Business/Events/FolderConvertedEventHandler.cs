/*
 * Handler signature for IMailBusiness.FolderConverted, with sender and FolderConvertedEventArgs.
 */
namespace QuaveVik.Zalvero.Mail.MailBLClient.Business.Events
{
    public delegate void FolderConvertedEventHandler(object sender, FolderConvertedEventArgs e);
}
