/*
 * Event data for a message added to a mailbox. It names the target folder by id and passes both a
 * MailMessageListItem and a full MailMessage, which are stored as given. All three values, plus
 * the inherited mailbox id, are set in the constructor and exposed read-only.
 */
using System;
using QuaveVik.Zalvero.Dto.Mail;


namespace QuaveVik.Zalvero.Mail.MailBL.Events
{
    public delegate void NewMbMessageAddedEventHandler(object sender, NewMbMessageAddedEventArgs e);

    public class NewMbMessageAddedEventArgs : MailboxModifiedEventArgs
    {       
        /// <summary>
        /// This is the folder the new message was placed in, separate from the mailbox id held by
        /// the base class.
        /// </summary>
        private Guid _mbFolderId;
        private MailMessageListItem _mailMessageListItem;
        private MailMessage _mailMessage;


        public NewMbMessageAddedEventArgs(Guid mailboxId, Guid mbFolderId, MailMessageListItem mailMessageListItem, MailMessage mailMessage)
            : base(mailboxId)
        {
            _mbFolderId = mbFolderId;
            _mailMessageListItem = mailMessageListItem;
            _mailMessage = mailMessage;
        }       

        public Guid MbFolderId
        {
            get { return _mbFolderId; }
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
