/*
 * Carries the identifier of a mailbox whose folder conversion has ended to handlers of the
 * delegate declared beside it, together with a completion flag that stays settable.
 */
using System;

namespace QuaveVik.Zalvero.Mail.MailBL.Events
{
    public delegate void FolderConversionCompletedEventHandler(object sender, FolderConversionCompletedEventArgs e);    

    public class FolderConversionCompletedEventArgs : EventArgs
    {
        private Guid _mailboxId;

        public FolderConversionCompletedEventArgs(Guid mailboxId)
        {
            _mailboxId = mailboxId;
        }

        public Guid MailboxId
        {
            get { return _mailboxId; }
        }
                
        /// <summary>
        /// Unlike MailboxId, this flag can be written after construction, and it stays false until
        /// some code sets it.
        /// </summary>
        public bool IsComplete { get; set; }
          
    }
}
