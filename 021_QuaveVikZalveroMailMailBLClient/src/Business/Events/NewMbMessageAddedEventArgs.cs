/*
 * Reports a message added to a mailbox folder. The mailbox Guid goes to the base class, and the
 * folder Guid, list-row model and full message model are kept here, all read-only after
 * construction.
 */
using System;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;

namespace QuaveVik.Zalvero.Mail.MailBLClient.Business.Events
{
    public class NewMbMessageAddedEventArgs : MailboxModifiedEventArgs
    {
        private System.Guid _mbFolderId;
        private MailMessageListItemUIModel _mailMessageListItem;
        private MailMessageUIModel _mailMessage;

        /// <summary>
        /// Indicating that a new message object has been added.
        /// Used mainly for drafts mail.
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <param name="mbFolderId"></param>
        /// <param name="mailMessageListItem"></param>
        /// <param name="mailMessage"></param>
        public NewMbMessageAddedEventArgs(System.Guid mailboxId, System.Guid mbFolderId, MailMessageListItemUIModel mailMessageListItem, MailMessageUIModel mailMessage)
            : base(mailboxId)
        {
            // The folder id is held separately from the mailbox id, so a handler can tell which
            // folder of that mailbox receives the message.
            this._mbFolderId = mbFolderId;
            // Neither model is checked for null here; whatever the raiser passes is what handlers
            // get.
            this._mailMessageListItem = mailMessageListItem;
            this._mailMessage = mailMessage;
        }

        public Guid MbFolderId
        {
            get { return _mbFolderId; }
        }

        public MailMessageListItemUIModel MailMessageListItem
        {
            get { return _mailMessageListItem; }
        }

        public MailMessageUIModel MailMessage
        {
            get { return _mailMessage; }
        }
    }
}
