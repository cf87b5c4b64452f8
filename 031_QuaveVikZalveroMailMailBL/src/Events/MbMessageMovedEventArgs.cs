/*
 * Describes a message move inside one mailbox. It records the moved message's id and the folder it
 * went to, and each id is read-only once constructed.
 */
using System;


namespace QuaveVik.Zalvero.Mail.MailBL.Events
{
    public delegate void MbMessageMovedEventHandler(object sender, MbMessageMovedEventArgs e);

    public class MbMessageMovedEventArgs : MailboxModifiedEventArgs
    {       
        private Guid _mbMessageId;
        /// <summary>
        /// Only the destination is kept; nothing here records which folder the message left.
        /// </summary>
        private Guid _destinationMbFolderId;

        public MbMessageMovedEventArgs(Guid mailboxId, Guid mbMessageId, Guid destinationMbFolderId)
            : base(mailboxId)
        {
            _mbMessageId = mbMessageId;
            _destinationMbFolderId = destinationMbFolderId;
        }    

        public Guid MbMessageId
        {
            get { return _mbMessageId; }
        }

        public Guid DestinationMbFolderId
        {
            get { return _destinationMbFolderId; }
        }
    }
}
