/*
 * Holds the destination folder id and the ids of the messages to move there, as a serializable
 * request.
 */
using System;

namespace QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.MessageContents
{
    [Serializable]
    public class MoveToFolderContent
    {
        private Guid _mailboxFolderId;
        private Guid[] _mailboxMessageIds;

        public Guid MailboxFolderId
        {
            get { return _mailboxFolderId; }
            set { _mailboxFolderId = value; }
        }

        public Guid[] MailboxMessageIds
        {
            get { return _mailboxMessageIds; }
            set { _mailboxMessageIds = value; }
        }
    
    }




}
