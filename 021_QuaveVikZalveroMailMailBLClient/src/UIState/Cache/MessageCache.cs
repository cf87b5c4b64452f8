/*
 * Holds the cached state for one message: the list item it was built from, which fixes its id,
 * plus an optional full message and rendered text slots that callers fill later through plain
 * setters.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIState.Cache
{
    public class MessageCache : IMessageCache
    {
        private MailMessageUIModel _message;
        private MailMessageListItemUIModel _messageListItem;
        private string _previewRtf;
        private string _detailsRtf;
        private Dictionary<string, string> _previewRtfAsCollapsed;

        /// <summary>
        /// The list item is stored by reference and not checked for null, and MailboxMessageId
        /// reads it later.
        /// </summary>
        public MessageCache(MailMessageListItemUIModel messageListItem)
        {
            _messageListItem = messageListItem;
        }

        public MailMessageUIModel Message
        {
            get
            {
                return _message;
            }
            set
            {
                _message = value;
            }
        }

        public MailMessageListItemUIModel MessageListItem
        {
            get
            {
                return _messageListItem;
            }
        }

        public Guid MailboxMessageId
        {
            get
            {
                // Read through the list item each time, so the id follows any change to that
                // item's MailboxMessageId.
                return _messageListItem.MailboxMessageId;
            }
        }

        public string PreviewRtf
        {
            get
            {
                return _previewRtf;
            }
            set
            {
                _previewRtf = value;
            }
        }

        public string DetailsRtf
        {
            get
            {
                return _detailsRtf;
            }
            set
            {
                _detailsRtf = value;
            }
        }

        /// <summary>
        /// Starts null. Nothing here creates the dictionary, so its contents are whatever the
        /// caller assigns.
        /// </summary>
        public Dictionary<string, string> PreviewRtfAsCollapsed
        {
            get
            {
                return _previewRtfAsCollapsed;
            }
            set
            {
                _previewRtfAsCollapsed = value;
            }
        }
    }
}
