/*
 * Event data for a purged mailbox. It carries only the inherited mailbox id, and its handler
 * delegate is declared alongside it.
 */
using System;


namespace QuaveVik.Zalvero.Mail.MailBL.Events
{
    public delegate void MailboxPurgedEventHandler(object sender, MailboxPurgedEventArgs e);
   
    public class MailboxPurgedEventArgs : MailboxModifiedEventArgs
    {              
         public MailboxPurgedEventArgs(Guid mailboxId)
            : base(mailboxId)
        {      
        }             
    }
}
