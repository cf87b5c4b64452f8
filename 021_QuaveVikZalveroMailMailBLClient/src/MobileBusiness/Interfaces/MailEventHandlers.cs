/*
 * Declares the delegate type of the NewMessagesReceived event in IMobileMailBusiness, taking the
 * sender and a NewMessagesReceivedEventArgs.
 */
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums;

namespace QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.Interfaces
{
    public delegate void NewMessagesReceivedEventHandler(object sender, NewMessagesReceivedEventArgs e);
}
