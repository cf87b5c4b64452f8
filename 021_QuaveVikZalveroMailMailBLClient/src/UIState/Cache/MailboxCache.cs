using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIState.Cache
{
    /// <summary>
    /// Holds one folder cache per folder id, each created and filled through AddFolderCache.
    /// </summary>
    public class MailboxCache : IMailboxCache
    {
        private ICacheFactory _factory;

        // all of the folder caches that have been loaded so far, meaning the ones that the user has seen an interface for
        private Dictionary<Guid, IFolderCache> _folderCaches = new Dictionary<Guid, IFolderCache>();

        private Dictionary<Guid, IFolderCache> _unreadFolderCaches = new Dictionary<Guid, IFolderCache>();

        public MailboxCache(ICacheFactory factory)
        {
            _factory = factory;
        }

        /// <summary>
        /// <para>Determines whether this mailbox cache contains a folder cache for the specified
        /// MailboxFolder.</para>
        /// </summary>
        /// <param name="mailboxFolderId">the id for the downloaded folder that the creator is looking for.</param>
        /// <returns>true if this mailbox cache contains a folder cache for the specified MailboxFolder.</returns>
        public bool FolderCacheExists(Guid mailboxFolderId)
        {
            return _folderCaches.ContainsKey(mailboxFolderId);
        }

        /// <summary>
        /// <para>Gets this cache's folder cache for the given folderId.</para>
        /// </summary>
        /// <param name="mailboxFolderId">the id of the folder the folder cache is for.</param>
        /// <returns>the folder cache for the given folderId, or null if the cache does not contain a folder cache for the given id.</returns>
        public IFolderCache GetFolderCache(Guid mailboxFolderId)
        {
            if (_folderCaches.ContainsKey(mailboxFolderId))
            {
                return _folderCaches[mailboxFolderId];
            }
            return null;
        }

        /// <summary>
        /// Afterwards FolderCacheExists returns false for every id until folders are added again.
        /// </summary>
        public void Clear()
        {
            _folderCaches.Clear();
        }

        /// <summary>
        /// <para>Adds a new folder cache to this mailbox cache for the given downloaded MailboxFolder and its MailMessageListItems.</para>
        /// </summary>
        /// <param name="mailboxFolderId">the folderId of the downloaded folder.</param>
        /// <param name="messageListItems">all of the MailMessageListItems associated with this folder.</param>
        public void AddFolderCache(Guid mailboxFolderId, IEnumerable<MailMessageListItemUIModel> messageListItems, bool truncated)
        {
            // The folder cache is filled before it is added. If the id already has a cache, the
            // Add throws, the new cache is discarded and the existing one is left untouched.
            IFolderCache folderCache = _factory.NewFolderCache(mailboxFolderId);
            folderCache.Update(messageListItems);
            folderCache.Truncated = truncated;

            try
            {
                _folderCaches.Add(folderCache.MailboxFolderId, folderCache);
            }
            catch (ArgumentException e)
            {
                // Rethrows the dictionary's duplicate-key error as a folder-specific exception,
                // with the original kept as the inner exception.
                throw new FolderCacheAlreadyExistsException(e);
            }
        }

        /// <summary>
        /// One message can sit in several folders, so every loaded folder cache holding it is
        /// returned. The result is an empty list when none does.
        /// </summary>
        public List<IFolderCache> GetFolderCachesContainingMessage(Guid mbMessageId)
        {
            List<IFolderCache> linkedFolderCaches = new List<IFolderCache>();

            foreach (KeyValuePair<Guid, IFolderCache> keyValuePair in _folderCaches)
            {
                if (keyValuePair.Value.MessageExistsInCache(mbMessageId))
                {
                    linkedFolderCaches.Add(keyValuePair.Value);
                }
            }

            return linkedFolderCaches;
        }
    }

    /// <summary>
    /// Thrown by AddFolderCache when the folder id already has a cache.
    /// </summary>
    public class FolderCacheAlreadyExistsException : Exception
    {
        public FolderCacheAlreadyExistsException(Exception innerException)
            : base("The mailbox cache already contains a folder cache for the same folder as the given folder cache.", innerException)
        {
        }
    }
}
