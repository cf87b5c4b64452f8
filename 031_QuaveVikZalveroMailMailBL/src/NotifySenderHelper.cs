using System;
using QuaveVik.Zalvero.Dto.Security;
using QuaveVik.Zalvero.Dto.Mail;
using QuaveVik.Zalvero.Dto.Mail.Enums;
using QuaveVik.Zalvero.Mail.Data.Interfaces;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.Mail.MailBL
{
    public  class NotifySenderHelper
    {

        public event UndeliverableMessageAddedEventHandler UndeliverableMessageAdded;


        public NotifySenderHelper()
        {

        }

        /// <summary>
        /// Sends the original sender an RTF notice quoting the failed message. originalMessage.Body
        /// must be valid RTF, because it is loaded into a RichTextBox.
        /// </summary>
        public void RecipientIsUnavailable(string undeliverableRecipient, MailMessage originalMessage, Credential userCredential, IMailMessageRepository messageRepository
            , IMailboxRepository mailboxRepository, string reason)
        {
            MailMessage messageToSend = new MailMessage();
            messageToSend.MessageId = System.Guid.NewGuid();
            messageToSend.MailboxMessageId = System.Guid.NewGuid();
            messageToSend.SendAction = SendActionType.New;
            messageToSend.OriginatingMessageId = System.Guid.Empty;
            messageToSend.SubjectText = "Undeliverable Mail";
            messageToSend.Body = BuildMessageBody(undeliverableRecipient, originalMessage, reason);
            messageToSend.BodyFormatCode = BodyFormatType.RichText;
            messageToSend.PriorityCode = MessagePriorityType.Normal;
            // The notice is both from and to the original sender's URL, so it lands in that
            // sender's own inbox.
            messageToSend.Sender.Url = originalMessage.Sender.Url;

            Recipient recipient = new Recipient();
            recipient.RecipientType = RecipientType.To;
            recipient.Description = originalMessage.Sender.Description;
            recipient.Url = originalMessage.Sender.Url;

            messageToSend.Recipients.Add(recipient);

            //For now we are immedietly taking all messages to READY state. Later on we may want some mechanism to introduce delays into the process
            messageToSend.MessageStatus = MailMessageStatus.Sent;
            // Stamped once, so the pending action and the delivery record below share one
            // timestamp.
            if (messageToSend.SentTimeUTC == DateTime.MinValue)
                messageToSend.SentTimeUTC = DateTime.UtcNow;
            // The message must be saved before its action and delivery rows are written, since
            // those rows refer to its MessageId.
            messageRepository.SaveMailMessage(messageToSend, userCredential.User.Id);
            messageRepository.SaveMailMessageAction(messageToSend.MessageId, null, MailMessageActionType.Sent, userCredential.User.Id, messageToSend.SentTimeUTC);

            foreach (Recipient recprec in messageToSend.Recipients)
            {
                Mailbox recipientMailbox = null;
                MailboxFolder recipientInbox = null;
                recipientMailbox = mailboxRepository.GetMailbox(recipient.Url, userCredential.User.Id);
                recipientInbox = mailboxRepository.GetMailboxFolder(recipientMailbox.Id, MailFolderType.Inbox, userCredential.User.Id);

                // Separate id for the inbox copy, which is what the event listener receives, not
                // MessageId.
                Guid messageId = System.Guid.NewGuid();
                if (messageRepository.DeliverMailboxMessage(recipientMailbox.Id, messageToSend.MessageId, messageId, recipientInbox.Id, MailboxMessageStatusType.Delivered, recipient.RecipientType, recipient.Url, userCredential.User.Id, messageToSend.SentTimeUTC)) //Set the message status to delivered so it wont appear as unread
                {
                    //If there is a listener (a window listening for this event to inform the person their mailbox has a new message) then tell them there is a new message
                    //they may not have looked in the inbox however
                    if (UndeliverableMessageAdded != null)
                    {
                        //Create a new event args object for the new undeliverable message
                        UndeliverableMessageAddedEventArgs args = new UndeliverableMessageAddedEventArgs();

                        //Set the recipient mailbox
                        args.RecipientMailbox = recipientMailbox;

                        //Set the recipient inbox
                        args.RecipientInbox = recipientInbox;

                        //Set the mailbox message for the recipient for the new message
                        args.RecipientMessageId = messageId;

                        args.UserCredential = userCredential;

                        UndeliverableMessageAdded(this, args);
                    }
                }
            }
        }

        private string BuildMessageBody(string undeliverableRecipient, MailMessage originalMessage, string reason)
        {
            // The RichTextBox parses the RTF so plain lines can be appended and the result written
            // back out as RTF. Setting Rtf to text that is not RTF throws.
            RichTextBox rtb = new RichTextBox();
            rtb.Rtf = originalMessage.Body;
            //Add a space in for our additional items
            rtb.AppendText(Environment.NewLine);
            rtb.AppendText(Environment.NewLine);
            rtb.AppendText(Environment.NewLine + "The message could not be delivered to " + undeliverableRecipient);
            rtb.AppendText(Environment.NewLine + reason);
            rtb.AppendText(Environment.NewLine + "Please see your system administrator");
            return rtb.Rtf;
        }
    }
}
