using System;
using System.Collections.Generic;
using System.Diagnostics;
using QuaveVik.Zalvero.Dto.Mail;
using QuaveVik.Zalvero.Dto.Mail.Enums;
using QuaveVik.Zalvero.Mail.Data.MailboxAccess;

namespace QuaveVik.Zalvero.Mail.Data
{
    /// <summary>
    /// This class provides the data access for the Mailboxes, their folders and message lists.
    /// As in the other repositories, a failure is traced and answered with null or false.
    /// </summary>
    public class MailboxRepository : Interfaces.IMailboxRepository, IDisposable
    {
        MailboxData _mailboxData;
        string _connectString = null;

        TraceSource TS = new TraceSource("myTraceSrc", SourceLevels.All);

        public MailboxRepository(string connectString)
        {
            _connectString = connectString;
            _mailboxData = new MailboxData(_connectString);
        }

        private T Try<T>(Func<T> call, T onError, string method, Guid id)
        {
            try
            {
                return call();
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}", "Error Message", ex.Message, "Method", method, "Id", id);
                return onError;
            }
        }

        public Mailbox NewGetMailbox(Guid mailboxID, Guid organizationId, Guid accessUserId) { return Try(() => _mailboxData.NewGetMailbox(mailboxID, organizationId, accessUserId), null, "NewGetMailbox", mailboxID); }
        public bool SaveMailbox(Mailbox mailbox, Guid modifiedUserID) { return Try(() => _mailboxData.SaveMailbox(mailbox, modifiedUserID), false, "SaveMailbox", mailbox.Id); }
        public Mailbox GetMailbox(Guid mailboxID, Guid accessUserId) { return Try(() => _mailboxData.GetMailbox(mailboxID, accessUserId), null, "GetMailbox", mailboxID); }
        public Mailbox GetMailboxToPurge(Guid mailboxID, Guid accessUserId) { return Try(() => _mailboxData.GetMailboxToPurge(mailboxID, accessUserId), null, "GetMailboxToPurge", mailboxID); }
        public Mailbox GetMailbox(string addressURL, Guid accessUserId) { return Try(() => _mailboxData.GetMailbox(addressURL, accessUserId), null, "GetMailbox " + addressURL, accessUserId); }
        public List<MailboxFolder> GetMailboxFolderList(Guid mailboxID, Guid accessUserId) { return Try(() => _mailboxData.GetMailboxFolderList(mailboxID, accessUserId), null, "GetMailboxFolderList", mailboxID); }
        public Mailbox GetUserMailbox(Guid userId, Guid organizationId, Guid accessUserId) { return Try(() => _mailboxData.GetUserMailbox(userId, organizationId, accessUserId), null, "GetUserMailbox", userId); }
        public List<MailMessageListItem> GetMailboxMessageList(Guid mbFolderID, DateTime? priorToDateTime, bool includeRecipients, Guid accessUserId) { return Try(() => _mailboxData.GetMailboxMessageList(mbFolderID, priorToDateTime, includeRecipients, accessUserId), null, "GetMailboxMessageList", mbFolderID); }
        public List<MailMessageListItem> GetUnreadMailboxMessageList(Guid mbFolderID, DateTime? priorToDateTime, bool includeRecipients, Guid accessUserId) { return Try(() => _mailboxData.GetUnreadMailboxMessageList(mbFolderID, priorToDateTime, includeRecipients, accessUserId), null, "GetUnreadMailboxMessageList", mbFolderID); }

        /// <summary>
        /// Searches the messages through MailMessageSearch on the same connection.
        /// </summary>
        public List<MailMessageListItem> SearchMessages(MailSearchCriteria search, Guid accessUserId)
        {
            return Try(() => { using (MailMessageSearch mailSearch = new MailMessageSearch(_connectString)) { return mailSearch.SearchMessages(search, accessUserId); } }, null, "SearchMessages", accessUserId);
        }

        public Dictionary<Guid, string> GetMailboxesByOrganization(Guid organizationID, Guid accessUserId) { return Try(() => _mailboxData.GetMailboxesByOrganization(organizationID, accessUserId), null, "GetMailboxesByOrganization", organizationID); }
        public int GetUnReadMailCount(Guid MailboxId, Guid accessUserID) { return Try(() => _mailboxData.GetUnReadMailCount(MailboxId, accessUserID), 0, "GetUnReadMailCount", MailboxId); }
        public bool SaveMailboxFolder(Guid mailboxID, MailboxFolder mailboxFolder, Guid modifiedUserID) { return Try(() => _mailboxData.SaveMailboxFolder(mailboxID, mailboxFolder, modifiedUserID), false, "SaveMailboxFolder", mailboxID); }
        public MailboxFolder GetMailboxFolder(Guid mbFolderID, Guid accessUserId) { return Try(() => _mailboxData.GetMailboxFolder(mbFolderID, accessUserId), null, "GetMailboxFolder", mbFolderID); }
        public MailboxFolder GetMailboxFolder(Guid mailboxID, MailFolderType folderType, Guid accessUserId) { return Try(() => _mailboxData.GetMailboxFolder(mailboxID, folderType, accessUserId), null, "GetMailboxFolder " + folderType, mailboxID); }
        public Mailbox GetMailboxForFolderID(Guid mbFolderID, Guid accessUserId) { return Try(() => _mailboxData.GetMailboxForFolderID(mbFolderID, accessUserId), null, "GetMailboxForFolderID", mbFolderID); }
        public bool MbFolderEmpty(Guid mbFolderID, Guid modifiedUserID) { return Try(() => _mailboxData.MbFolderEmpty(mbFolderID, modifiedUserID), false, "MbFolderEmpty", mbFolderID); }
        public bool AddFolder(MailboxFolder mailboxFolder, Guid modifiedUserID) { return Try(() => _mailboxData.AddFolder(mailboxFolder, modifiedUserID), false, "AddFolder", modifiedUserID); }
        public bool RemoveFolder(Guid mbFolderID, Guid modifiedUserID) { return Try(() => _mailboxData.RemoveFolder(mbFolderID, modifiedUserID), false, "RemoveFolder", mbFolderID); }
        public bool MoveFolder(Guid mbFolderID, Guid newParentID, Guid modifiedUserID) { return Try(() => _mailboxData.MoveFolder(mbFolderID, newParentID, modifiedUserID), false, "MoveFolder", mbFolderID); }
        public bool RenameFolder(Guid mbFolderID, string newName, Guid modifiedUserID) { return Try(() => _mailboxData.RenameFolder(mbFolderID, newName, modifiedUserID), false, "RenameFolder", mbFolderID); }
        public bool PurgeMailbox(Mailbox mailbox, Guid modifiedUserID) { return Try(() => _mailboxData.PurgeMailbox(mailbox, modifiedUserID), false, "PurgeMailbox", modifiedUserID); }
        public bool PurgeMailbox(Mailbox mailbox, Guid modifiedUserID, MailPurgeType purgeType) { return Try(() => _mailboxData.PurgeMailbox(mailbox, modifiedUserID, purgeType), false, "PurgeMailbox " + purgeType, modifiedUserID); }
        public void LogMailboxPurge(List<Guid> purgedmailboxIDs, Guid modifiedUserID, MailPurgeType purgeType) { Try(() => { _mailboxData.LogMailBoxPurge(purgedmailboxIDs, modifiedUserID, purgeType); return true; }, false, "LogMailboxPurge", modifiedUserID); }

        /// <summary>
        /// The inactive mailboxes of every organization (an empty id reaches the procedure as null).
        /// </summary>
        public List<Guid> GetInactiveMailboxes() { return GetInactiveMailboxes(Guid.Empty); }
        public List<Guid> GetInactiveMailboxes(Guid OrganizationID) { return Try(() => _mailboxData.GetInactiveMailboxes(OrganizationID), null, "GetInactiveMailboxes", OrganizationID); }
        public bool MailboxHasUnreadMessages(Guid mbFolderId, Guid accessUserID) { return Try(() => _mailboxData.MailboxHasUnreadMessages(mbFolderId, accessUserID), false, "MailboxHasUnreadMessages", mbFolderId); }
        public List<Guid> GetAllSubfolders(Guid mbFolderId, Guid accessUserID) { return Try(() => _mailboxData.GetAllSubfolders(mbFolderId, accessUserID), null, "GetAllSubfolders", mbFolderId); }

        /// <summary>
        /// Called by the client to release resources.
        /// </summary>
        public void Dispose()
        {
            if (TS != null) { TS.Close(); TS = null; }
            if (_mailboxData != null) { _mailboxData.Dispose(); _mailboxData = null; }
        }
    }
}
