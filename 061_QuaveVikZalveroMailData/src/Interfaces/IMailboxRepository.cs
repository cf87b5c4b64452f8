/*
 * Declares the data-access contract for mailboxes, their folders and the message lists inside
 * them, with no implementation here. Most lookups take an access-user Guid, and changes take a
 * modified-user Guid naming who makes them. Several operations are overloaded, differing only in
 * how the target is picked or how far the scope reaches.
 */
namespace QuaveVik.Zalvero.Mail.Data.Interfaces
{
    using System;
    using System.Collections.Generic;

    using QuaveVik.Zalvero.Dto.Mail;
    using QuaveVik.Zalvero.Dto.Mail.Enums;

    public interface IMailboxRepository
    {
        /// <summary>
        /// Unlike the GetMailbox overloads, this lookup also takes an organization Guid alongside
        /// the mailbox and access-user Guids.
        /// </summary>
        Mailbox             NewGetMailbox               (Guid mailboxID, Guid organizationId, Guid accessUserId);
        bool                SaveMailbox                 (Mailbox mailbox, Guid modifiedUserID);
        Mailbox             GetMailbox                  (Guid mailboxID, Guid accessUserId);
        Mailbox             GetMailboxToPurge           (Guid mailboxID, Guid accessUserId);
        /// <summary>
        /// Overload that finds a mailbox by its address string instead of its Guid.
        /// </summary>
        Mailbox             GetMailbox                  (string addressURL, Guid accessUserId);
        List<MailboxFolder> GetMailboxFolderList        (Guid mailboxID, Guid accessUserId);
        Mailbox             GetUserMailbox              (Guid userId, Guid organizationId, Guid accessUserId);
        /// <summary>
        /// The date bound is nullable, so a caller can leave it unset, and includeRecipients is a
        /// separate switch passed alongside it.
        /// </summary>
        List<MailMessageListItem>
                            GetMailboxMessageList       (Guid mbFolderID, DateTime? priorToDateTime , bool includeRecipients, Guid accessUserId);
        List<MailMessageListItem> SearchMessages        (MailSearchCriteria search, Guid accessUserId);
        /// <summary>
        /// Results are keyed by Guid, so one key can appear only once.
        /// </summary>
        Dictionary<Guid, string> 
                            GetMailboxesByOrganization  (Guid organizationID, Guid accessUserId);
        int                 GetUnReadMailCount          (Guid MailboxId, Guid accessUserID);

        bool                SaveMailboxFolder           (Guid mailboxID, MailboxFolder mailboxFolder, Guid modifiedUserID);
        MailboxFolder       GetMailboxFolder            (Guid mbFolderID, Guid accessUserId);
        /// <summary>
        /// Overload that picks a folder by its owning mailbox and a MailFolderType rather than by
        /// the folder's own Guid.
        /// </summary>
        MailboxFolder       GetMailboxFolder            (Guid mailboxID, MailFolderType folderType, Guid accessUserId);
        Mailbox             GetMailboxForFolderID       (Guid mbFolderID, Guid accessUserId);

        bool                MbFolderEmpty               (Guid mbFolderID, Guid modifiedUserID);
        bool                AddFolder                   (MailboxFolder mailboxFolder, Guid modifiedUserID);
        bool                RemoveFolder                (Guid mbFolderID, Guid modifiedUserID);
        bool                MoveFolder                  (Guid mbFolderID, Guid newParentID, Guid modifiedUserID);
        bool                RenameFolder                (Guid mbFolderID, string newName, Guid modifiedUserID);

        bool                PurgeMailbox                (Mailbox mailbox, Guid modifiedUserID);
        /// <summary>
        /// This overload adds a MailPurgeType. LogMailboxPurge below takes a list of mailbox Guids
        /// with the same kind of purge type.
        /// </summary>
        bool                PurgeMailbox                (Mailbox mailbox, Guid modifiedUserID, MailPurgeType purgeType);
        void                LogMailboxPurge             (List<Guid> purgedmailboxIDs, Guid modifiedUserID, MailPurgeType purgeType);

        /// <summary>
        /// Takes no user or organization argument, and the overload that follows narrows the lookup
        /// to one organization.
        /// </summary>
        List<Guid>          GetInactiveMailboxes        ();
        List<Guid>          GetInactiveMailboxes        (Guid OrganizationID);
        /// <summary>
        /// Same parameters as GetMailboxMessageList.
        /// </summary>
        List<MailMessageListItem>
                            GetUnreadMailboxMessageList (Guid mbFolderID, DateTime? priorToDateTime, bool includeRecipients, Guid accessUserId);
        bool                MailboxHasUnreadMessages    (Guid mbFolderId, Guid accessUserID);
        List<Guid>          GetAllSubfolders            (Guid mbFolderId, Guid accessUserID);
    }
}
