/*
 * Declares the handler delegate for the undeliverable-message event in the MailBL namespace.
 */
namespace QuaveVik.Zalvero.Mail.MailBL
{
    public delegate void UndeliverableMessageAddedEventHandler(object sender, UndeliverableMessageAddedEventArgs e);
}
