/*
 * Event data for a changed message. Beside the inherited mailbox id it carries two views of the
 * message, a MailMessageListItem and a full MailMessage from the Dto.Mail namespace. The
 * constructor stores both references as passed, without checks, and exposes them through read-only
 * properties, so handlers see whatever objects the raiser supplied.
 */
using System;
using QuaveVik.Zalvero.Dto.Mail;

namespace QuaveVik.Zalvero.Mail.MailBL.Events
{
    public delegate void MbMessageModifiedEventHandler(object sender, MbMessageModifiedEventArgs e);

    public class MbMessageModifiedEventArgs : MailboxModifiedEventArgs
    {       
        private MailMessageListItem _mailMessageListItem;
        private MailMessage _mailMessage;


        public MbMessageModifiedEventArgs(Guid mailboxId, MailMessageListItem mailMessageListItem, MailMessage mailMessage)
            : base(mailboxId)
        {
            _mailMessageListItem = mailMessageListItem;
            _mailMessage = mailMessage;
        }     
        
        public MailMessageListItem MailMessageListItem
        {
            get { return _mailMessageListItem; }
        }        

        public MailMessage MailMessage
        {
            get { return _mailMessage; }
        }
    }
}
