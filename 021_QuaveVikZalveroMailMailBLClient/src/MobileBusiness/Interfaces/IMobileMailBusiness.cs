/*
 * Declares the mail operations a mobile client can call and the events it can subscribe to. The
 * request, update, move, send, empty-trash and notify methods return nothing, while the Get
 * methods return a message model, RTF text or a string dictionary directly. ShutdownRequested,
 * LogOff and TrashEmptied use the plain System.EventHandler type, so they carry no data beyond the
 * sender.
 */
using System.Collections.Generic;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Enums;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums;

namespace QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.Interfaces
{
    public interface IMobileMailBusiness
    {
        event MailboxDefinitionRefreshedEventHandler MailboxDefinitionRefreshed;
        event MailboxFolderRefreshedEventHandler MailboxFolderRefreshed;
        event NewMessagesReceivedEventHandler NewMessagesReceived;
        event System.EventHandler ShutdownRequested;

        event System.EventHandler LogOff;
        event MessageStatusUpdatedEventHandler MessageStatusUpdated;
        event MessageMovedToFolderEventHandler MessageMovedToFolder;
        event System.EventHandler TrashEmptied;

        /// <summary>
        /// The folder id is nullable, so a caller may ask without naming a folder.
        /// </summary>
        void RequestMailboxDefinition(System.Nullable<System.Guid> mailboxMessageFolder);
        /// <summary>
        /// Pairs a single status with a whole list of mailbox message ids.
        /// </summary>
        void UpdateMbMessageStatus(List<System.Guid> mailboxMessageId, MailboxMessageStatusTypeBLClient status);
        /// <summary>
        /// Takes a list of message ids with one target folder id.
        /// </summary>
        void MoveToFolder(List<System.Guid> mailboxMessageIds, System.Guid mailboxFolderId);
        /// <summary>
        /// Both date bounds are nullable and can be passed independently of each other.
        /// </summary>
        void RequestMessagesInFolder(System.Guid mailboxFolderId, bool unreadOnly, System.Nullable<System.DateTime> fromDate, System.Nullable<System.DateTime> toDate);
        MailMessageUIModel GetNewMailMessage(SenderUIModel sender);
        MailMessageUIModel GetForwardMailMessage(MailMessageUIModel originatingMessage, SenderUIModel sender);
        MailMessageUIModel GetReplyMailMessage(MailMessageUIModel originatingMessage, SenderUIModel sender, bool includeBody);
        MailMessageUIModel GetReplyToAllMailMessage(MailMessageUIModel originatingMessage, SenderUIModel sender, bool includeBody);
        string GetMessagePreviewRtf(MailMessageUIModel message);
        Dictionary<string, string> GetMessagePreviewRtfAsCollapsed(MailMessageUIModel message, bool test, SenderUIModel sender);
        void SendMessage(MailMessageUIModel message);
        void EmptyTrashFolder(System.Guid trashFolderId);
        void NotifyMobileUnreadExist();
        void NotifyMobileNoUnreadExist();
        void StartConnection();
    }
}
