/*
 * Caches the messages of one mailbox folder, keyed by mailbox message id, each entry a message
 * cache built by the factory from a list item. Updating with list items replaces each entry but
 * carries over any full message already cached under that id. Updating with full messages only
 * fills entries that already exist. A lookup that misses throws, except in the remove and
 * message-update paths, which swallow errors.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIState.Cache
{
    public class FolderCache : IFolderCache
    {
        private ICacheFactory _factory;
        private Dictionary<Guid, IMessageCache> _messages;
        private Guid _mailboxFolderId;
        private bool _truncated;

        public FolderCache(ICacheFactory factory, Guid mailboxFolderId)
        {
            _factory = factory;
            _mailboxFolderId = mailboxFolderId;
            _messages = new Dictionary<Guid, IMessageCache>();
        }

        public Guid MailboxFolderId
        {
            get
            {
                return _mailboxFolderId;
            }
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

        public IMessageCache GetMessageCache(Guid mbMessageId)
        {
            // Throws KeyNotFoundException for an unknown id, so MessageExistsInCache has to be
            // checked first.
            return _messages[mbMessageId];
        }

        public bool MessageExistsInCache(Guid mbMessageId)
        {
            return _messages.ContainsKey(mbMessageId);
        }

        public void RemoveAllMessages()
        {
            _messages.Clear();
        }

        public void RemoveMessage(Guid mbMessageId)
        {
            try
            {
                _messages.Remove(mbMessageId);
            }
            catch
            {
            }
        }

        public List<MailMessageListItemUIModel> GetMailMessageListItems()
        {
            List<MailMessageListItemUIModel> messageListItems = new List<MailMessageListItemUIModel>();
            // The order follows the dictionary's enumeration, which is not guaranteed to match
            // insertion order.
            foreach (var item in _messages)
            {
                messageListItems.Add(item.Value.MessageListItem);
            }

            return messageListItems;
        }

        public void Update(MailMessageListItemUIModel messageListItem)
        {
            IMessageCache existingMessageCache = null;
            // A new message cache is built even when one already exists, so stored preview and
            // details text are not carried over; only Message is.
            IMessageCache newMessageCache = _factory.NewMessageCache(messageListItem);

            if (_messages.TryGetValue(messageListItem.MailboxMessageId, out existingMessageCache))
            {
                newMessageCache.Message = existingMessageCache.Message;
                _messages.Remove(messageListItem.MailboxMessageId);
            }

            // Keyed by the new cache's MailboxMessageId, which is the list item's own id, so the
            // remove above prevents a duplicate-key exception.
            _messages.Add(newMessageCache.MailboxMessageId, newMessageCache);
        }

        public void Update(IEnumerable<MailMessageListItemUIModel> messageListItems)
        {
            foreach (MailMessageListItemUIModel messageListItem in messageListItems)
            {
                this.Update(messageListItem);
            }
        }

        public void Update(MailMessageUIModel message)
        {

            try
            {
                // Unwraps the nullable id. A message with no id, or one not already cached,
                // throws; the catch discards the error and the message is not cached.
                _messages[message.MailboxMessageId.Value].Message = message;
            }
            catch
            {
            }
        }

        public void Update(IEnumerable<MailMessageUIModel> messages)
        {
            foreach (MailMessageUIModel message in messages)
            {
                this.Update(message);
            }
        }
    }
}
