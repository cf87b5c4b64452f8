/*
 * Handler signature for IMailBusiness.FolderConversionCompleted, with sender and
 * FolderConversionCompletedEventArgs.
 */
namespace QuaveVik.Zalvero.Mail.MailBLClient.Business.Events
{
    public delegate void FolderConversionCompletedEventHandler(object sender, FolderConversionCompletedEventArgs e);
}
