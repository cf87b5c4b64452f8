/*
 * Holds a serializable request for a folder's messages: the folder id, an unread-only flag and an
 * optional date range.
 */
using System;

namespace QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.MessageContents
{
    [Serializable]
    public class RequestMessagesInFolderContent
    {
        
        #region Fields

        private Guid _mailboxFolderId;
        private bool _unreadOnly;
        /// <summary>
        /// Either bound may be left null; the class neither checks nor orders the two dates.
        /// </summary>
        private Nullable<DateTime> _fromDate;
        private Nullable<DateTime> _toDate;


        #endregion

        #region Properties

        public Guid MailboxFolderId
        {
            get { return _mailboxFolderId; }
            set { _mailboxFolderId = value; }
        }

        public bool UnreadOnly
        {
            get { return _unreadOnly; }
            set { _unreadOnly = value; }
        }

        public Nullable<DateTime> FromDate
        {
            get { return _fromDate; }
            set { _fromDate = value; }
        }

        public Nullable<DateTime> ToDate
        {
            get { return _toDate; }
            set { _toDate = value; }
        }
	

        #endregion
    }
}
