using System;
using System.Collections.Generic;
using System.ComponentModel;
using QuaveVik.Zalvero.Dto.Mail;

// Completed-event arguments of MailServiceContractClient.cs's ...Async operations, as svcutil generates them.
namespace QuaveVik.Zalvero.Mail.MailBLClient.MailServiceProxy
{
    [System.Diagnostics.DebuggerStepThrough]
    public partial class PingCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public PingCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class GetUserMailBoxCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public GetUserMailBoxCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Mailbox Result { get { RaiseExceptionIfNecessary(); return ((Mailbox)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class SendMessageCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public SendMessageCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class SaveMessageCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public SaveMessageCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class GetMailListItemsCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public GetMailListItemsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public List<MailMessageListItem> Result { get { RaiseExceptionIfNecessary(); return ((List<MailMessageListItem>)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class GetUnreadMailListItemsCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public GetUnreadMailListItemsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public List<MailMessageListItem> Result { get { RaiseExceptionIfNecessary(); return ((List<MailMessageListItem>)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class GetMailMessageCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public GetMailMessageCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public MailMessage Result { get { RaiseExceptionIfNecessary(); return ((MailMessage)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class GetMailMessagesCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public GetMailMessagesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public List<MailMessage> Result { get { RaiseExceptionIfNecessary(); return ((List<MailMessage>)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class UpdateMbMessageStatusCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public UpdateMbMessageStatusCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class MarkMailReadCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public MarkMailReadCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class MarkMailUnReadCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public MarkMailUnReadCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class MoveToFolderCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public MoveToFolderCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class GetMailboxDefinitionCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public GetMailboxDefinitionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result { get { RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class GetUserOptionCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public GetUserOptionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result { get { RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class SearchMailMessagesCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public SearchMailMessagesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public List<MailMessageListItem> Result { get { RaiseExceptionIfNecessary(); return ((List<MailMessageListItem>)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class NewMailExistsCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public NewMailExistsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class AddFolderCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public AddFolderCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class MoveFolderCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public MoveFolderCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class RenameFolderCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public RenameFolderCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class EmptyTrashFolderCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public EmptyTrashFolderCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class PurgeMailThroughDateCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public PurgeMailThroughDateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class PurgeDeletedMailCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public PurgeDeletedMailCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class PurgeDeletedMailThroughDateCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public PurgeDeletedMailThroughDateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class PurgeMailboxCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public PurgeMailboxCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class PurgeInactiveMailboxesCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public PurgeInactiveMailboxesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class RecallMessageCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public RecallMessageCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class NotifyMessagePrintedCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public NotifyMessagePrintedCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class DeleteSelectedMailMessageCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public DeleteSelectedMailMessageCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class GetMailboxesByOrganizationCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public GetMailboxesByOrganizationCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Dictionary<Guid, string> Result { get { RaiseExceptionIfNecessary(); return ((Dictionary<Guid, string>)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class GetMailboxMessageStatusCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public GetMailboxMessageStatusCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public List<MailboxMessageStatus> Result { get { RaiseExceptionIfNecessary(); return ((List<MailboxMessageStatus>)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class MailboxHasUnreadMessagesCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public MailboxHasUnreadMessagesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class GetAllSubfoldersCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public GetAllSubfoldersCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public List<Guid> Result { get { RaiseExceptionIfNecessary(); return ((List<Guid>)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class AnyParentFoldersAreTrashCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public AnyParentFoldersAreTrashCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
}
