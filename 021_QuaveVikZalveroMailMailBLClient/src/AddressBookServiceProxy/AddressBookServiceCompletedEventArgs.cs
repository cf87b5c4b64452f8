using System;
using System.Collections.Generic;
using System.ComponentModel;
using QuaveVik.Zalvero.Dto.AddressBook;
using QuaveVik.Zalvero.Dto.Security;

// Completed-event arguments of Reference.cs's ...Async operations, as svcutil generates them.
namespace QuaveVik.Zalvero.Mail.MailBLClient.AddressBookServiceProxy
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
    public partial class GetContactListCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public GetContactListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public List<ContactListItem> Result { get { RaiseExceptionIfNecessary(); return ((List<ContactListItem>)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class GetContactCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public GetContactCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Contact Result { get { RaiseExceptionIfNecessary(); return ((Contact)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class GetContactByURLCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public GetContactByURLCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Contact Result { get { RaiseExceptionIfNecessary(); return ((Contact)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class GetCredentialContactCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public GetCredentialContactCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Contact Result { get { RaiseExceptionIfNecessary(); return ((Contact)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class GetAddressListCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public GetAddressListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public List<AddressList> Result { get { RaiseExceptionIfNecessary(); return ((List<AddressList>)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class GetOrganizationsCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public GetOrganizationsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public List<Organization> Result { get { RaiseExceptionIfNecessary(); return ((List<Organization>)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class GetGroupListCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public GetGroupListCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public List<GroupListItem> Result { get { RaiseExceptionIfNecessary(); return ((List<GroupListItem>)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class GetGroupListByGroupCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public GetGroupListByGroupCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public List<GroupListItem> Result { get { RaiseExceptionIfNecessary(); return ((List<GroupListItem>)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class GetGroupListByOrganizationCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public GetGroupListByOrganizationCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public List<GroupListItem> Result { get { RaiseExceptionIfNecessary(); return ((List<GroupListItem>)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class GetContactsByGroupCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public GetContactsByGroupCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public List<ContactListItem> Result { get { RaiseExceptionIfNecessary(); return ((List<ContactListItem>)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class GetContactsByOrganizationCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public GetContactsByOrganizationCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public List<ContactListItem> Result { get { RaiseExceptionIfNecessary(); return ((List<ContactListItem>)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class ModifyGroupCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public ModifyGroupCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class ModifyContactWithinGroupCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public ModifyContactWithinGroupCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class ModifyGroupWithinGroupCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public ModifyGroupWithinGroupCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class GetContactByOrgGroupContactsCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public GetContactByOrgGroupContactsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public List<OrgGroupContactListItem> Result { get { RaiseExceptionIfNecessary(); return ((List<OrgGroupContactListItem>)(this.results[0])); } }
    }
}
