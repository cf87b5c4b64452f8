/*
 * Signals that a mailbox's folder structure changed. It adds nothing to MailboxModifiedEventArgs,
 * so handlers read only the inherited MailboxId.
 */
using System;

namespace QuaveVik.Zalvero.Mail.MailBL.Events
{
    public delegate void MailboxFolderStructureChangedEventHandler(object sender, MailboxFolderStructureChangedEventArgs e);    
    
    public class MailboxFolderStructureChangedEventArgs : MailboxModifiedEventArgs
    {       
        public MailboxFolderStructureChangedEventArgs(Guid mailboxId)
            : base(mailboxId)
        {         
        }               
    }
}
