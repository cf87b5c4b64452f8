/*
 * Reports the progress of a folder conversion for one mailbox. The mailbox id is fixed in the
 * constructor, while the four long user and folder counters are set afterwards by whoever raises
 * the event.
 */
using System;

namespace QuaveVik.Zalvero.Mail.MailBL.Events
{
    public delegate void FolderConvertedEventHandler(object sender, FolderConvertedEventArgs e);    

    /// <summary>
    /// Unlike the other argument classes here, this one does not derive from EventArgs.
    /// </summary>
    public class FolderConvertedEventArgs
    {
        private Guid _mailboxId;

        public FolderConvertedEventArgs(Guid mailboxId)
        {
            _mailboxId = mailboxId;
        }

        public Guid MailboxId
        {
            get { return _mailboxId; }
        }

        public long TotalUsersToConvert { get; set; }

        public long UserBeingConverted { get; set; }

        public long TotalFoldersToConvert { get; set; }

        public long FolderBeingConverted { get; set; }
     
    } 
}
