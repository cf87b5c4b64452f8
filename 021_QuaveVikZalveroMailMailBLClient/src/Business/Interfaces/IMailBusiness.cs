/*
 * Declares the mail calls of the client layer over UI models: subscribing, sending, saving,
 * reading and searching messages, changing message status, managing folders and purging mail. Most
 * calls return a bool for success, and several also have a void Async twin. Eleven events, each
 * typed by a delegate from Business.Events, carry errors and mailbox changes to attached handlers.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Enums;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Events;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;

namespace QuaveVik.Zalvero.Mail.MailBLClient.Business.Interfaces
{
    public interface IMailBusiness
    {
        event ProxyErrorEventHandler ProxyError;
        event MailboxFolderStructureChangedEventHandler MailboxFolderStructureChanged;
        event TrashEmptiedEventHandler TrashEmptied;
        event MbMessageModifiedEventHandler MbMessageModified;
        event NewMbMessageAddedEventHandler NewMbMessageAdded;
        event MbMessageMovedEventHandler MbMessageMoved;
        event FlushCacheEventHandler FlushCache;
        event NewMailStatusChangedEventHandler NewMailStatusChanged;
        event MbMessageDeletedEventHandler MbMessageDeleted;
        event FolderConvertedEventHandler FolderConverted;
        event FolderConversionCompletedEventHandler FolderConversionCompleted;
        /// <summary>
        /// Subscribe takes a flag for the mobile client and Unsubscribe takes none; both report
        /// success as a bool.
        /// </summary>
        bool Subscribe(bool forMobile);
        bool Unsubscribe();
        bool SendMessage(MailMessageUIModel message);
        /// <summary>
        /// Returns void, so the call itself hands back no success flag; every other Async method
        /// declared here is void in the same way.
        /// </summary>
        void SendMessageAsync(MailMessageUIModel message);
        bool SaveMessage(MailMessageUIModel message);
        List<MailMessageListItemUIModel> GetMailListItems(Guid mailboxFolderId, DateTime? priorToDateTime, bool includeRecipeints);
        MailMessageUIModel GetMailMessage(Guid mailboxMessageId);
        List<MailMessageUIModel> GetMailMessages(Guid MbFolderId, DateTime startDate, DateTime endDate, bool unReadOnly);
        /// <summary>
        /// Because the status and client enums give several names one value, MarkedRead and OPENED
        /// both equal Read and Computer equals MailClient, the callee cannot tell which alias was
        /// passed.
        /// </summary>
        bool UpdateMbMessageStatus(Guid mbMessageID, MailboxMessageStatusTypeBLClient status, MailClientTypeBLClient client);
        void UpdateMbMessageStatusAsync(Guid mbMessageID, MailboxMessageStatusTypeBLClient status, MailClientTypeBLClient client);
        bool MarkMailRead(Guid mailboxMessageId);
        bool MarkMailUnRead(Guid mailboxMessageId);
        bool MoveToFolder(Guid mailboxMessageId, Guid folderId);
        string GetMailboxDefinition();
        string GetUserOption();
        MailMessageUIModel GetNewMailMessage(SenderUIModel sender);
        /// <summary>
        /// Reply and reply-all take includeBody, but GetForwardMailMessage does not.
        /// </summary>
        MailMessageUIModel GetReplyMailMessage(MailMessageUIModel originatingMessage, SenderUIModel sender, bool includeBody);
        MailMessageUIModel GetReplyToAllMailMessage(MailMessageUIModel originatingMessage, SenderUIModel sender, bool includeBody);
        MailMessageUIModel GetForwardMailMessage(MailMessageUIModel originatingMessage, SenderUIModel sender);
        string GetMessagePreviewRtf(MailMessageUIModel message, bool includeRecipients, SenderUIModel sender);
        string GetMessageDetailsRtf(MailMessageUIModel message, SenderUIModel sender); 
        List<MailMessageListItemUIModel> SearchMailMessages(MailSearchCriteriaUIModel criteria);
        string ValidateMailSearchCriteria(MailSearchCriteriaUIModel criteria);
        bool AddFolder(MailboxFolderUIModel newFolder);
        bool EmptyTrashFolder(Guid thisMailbox);
		bool RenameFolder(Guid thisFolderID, string newFolderName);
		bool MoveFolder(Guid thisFolderID, Guid parentFolderID);
		/// <summary>
		/// The purge calls come in five sync and Async pairs, and only the sync form of each
		/// returns a bool.
		/// </summary>
		bool PurgeMailThroughDate(DateTime throughDate);
        void PurgeMailThroughDateAsync(DateTime throughDate);
        bool PurgeDeletedMail();
        void PurgeDeletedMailAsync();
		bool PurgeDeletedMailThroughDate(DateTime throughDate);
        void PurgeDeletedMailThroughDateAsync(DateTime throughDate);
		bool PurgeMailbox(Guid mailboxId);
        void PurgeMailboxAsync(Guid mailboxId);
		bool PurgeInactiveMailboxes();
        void PurgeInactiveMailboxesAsync();
		bool RecallMessage(Guid mailboxMessageId);
		bool NotifyMessagePrinted(Guid mailboxMessageId);
		bool DeleteSelectedMailMessage(Guid mailboxMessageId);
        Dictionary<Guid, string> GetMailboxesByOrganization(Guid organizationID);
        List<MailboxMessageStatusUIModel> GetMailboxMessageStatus(Guid messageId);
        Dictionary<string, string> GetMessagePreviewRtfAsCollapsed(MailMessageUIModel message, bool test, SenderUIModel sender);
        List<MailMessageListItemUIModel> GetUnreadMailListItems(Guid mailboxFolderId, DateTime? priorToDateTime, bool includeRecipeints);
        List<Guid> GetAllSubfolders(Guid mbFolderId);
        bool MailboxHasUnreadMessages(Guid mbFolderId);
        bool AnyParentFoldersAreTrash(Guid parentFolderID, Guid mailboxID);
        /// <summary>
        /// Dispose is declared on the interface itself, not inherited from IDisposable, so a using
        /// statement on an IMailBusiness variable does not compile and callers must call Dispose
        /// explicitly.
        /// </summary>
        void Dispose();
    }
}
