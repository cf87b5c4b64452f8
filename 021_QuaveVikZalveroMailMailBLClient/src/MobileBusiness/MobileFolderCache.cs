/*
 * Caches the messages of one mailbox folder together with filter settings (unread-only, a date
 * range), a truncation flag and a flag saying a refresh is still due. A new cache starts empty,
 * unread-only and due for refresh. UpdateFromMailboxFolderRefresh fills it from a refresh event
 * for the same folder and clears that flag; the other settings are only read and written by
 * callers.
 */
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;
using QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.Interfaces;
using System;
using System.Collections.Generic;

namespace QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness
{
    public class MobileFolderCache
    {
        private Guid _mailboxFolderId;
        private List<MailMessageUIModel> _messages;
        private bool _truncated;
        private bool _unreadOnly;
        private DateTime? _fromDate;
        private DateTime? _toDate;
        private bool _needFolderRefresh;

        public MobileFolderCache(Guid mailboxFolderId)
        {
            _mailboxFolderId = mailboxFolderId;
            _messages = new List<MailMessageUIModel>();
            _unreadOnly = true;
            _needFolderRefresh = true;
        }

        public Guid MailboxFolderId
        {
            get { return _mailboxFolderId; }
        }

        /// <summary>
        /// The list instance never changes; refreshes replace its contents in place, so references
        /// to it stay current.
        /// </summary>
        public List<MailMessageUIModel> Messages
        {
            get { return _messages; }
        }

        public bool Truncated
        {
            get
            {
                return _truncated;
            }
            set
            {
                _truncated = value;
            }
        }

        public bool UnreadOnly
        {
            get
            {
                return _unreadOnly;
            }
            set
            {
                _unreadOnly = value;
            }
        }

        public DateTime? FromDate
        {
            get
            {
                return _fromDate;
            }
            set
            {
                _fromDate = value;
            }
        }

        public DateTime? ToDate
        {
            get
            {
                return _toDate;
            }
            set
            {
                _toDate = value;
            }
        }

        public bool NeedFolderRefresh
        {
            get
            {
                return _needFolderRefresh;
            }
            set
            {
                _needFolderRefresh = value;
            }
        }

        public void UpdateFromMailboxFolderRefresh(MailboxFolderRefreshedEventArgs args)
        {
            // Events for any other folder are ignored, leaving messages, truncation and the
            // refresh flag untouched.
            if (args.MailboxFolderId == _mailboxFolderId)
            {
                // Clearing before adding replaces the cache instead of merging it; a null message
                // list leaves it empty yet still counts as refreshed.
                _messages.Clear();
                if (args.Messages != null)
                {
                    _messages.AddRange(args.Messages);
                }
                _truncated = args.Truncated;
                // Only a matching refresh clears this flag; setting it back to true is up to
                // callers.
                _needFolderRefresh = false;
            }
        }
    }
}
