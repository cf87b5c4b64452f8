using System;
using System.Collections.Generic;
using System.ComponentModel;
using QuaveVik.Zalvero.Dto.Security;

// Completed-event arguments of LegacyMailServiceContractClient.cs's ...Async operations, as svcutil generates them.
namespace QuaveVik.Zalvero.Mail.MailBLClient.LegacyServiceProxy
{
    [System.Diagnostics.DebuggerStepThrough]
    public partial class LegacyGetCredentialByLogOnIdCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public LegacyGetCredentialByLogOnIdCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Credential Result { get { RaiseExceptionIfNecessary(); return ((Credential)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class LegacySendMessageCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public LegacySendMessageCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class SendMultiRecipientMessageCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public SendMultiRecipientMessageCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class CreateMailUserCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public CreateMailUserCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class CreateInterfaceUserCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public CreateInterfaceUserCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class UpdateUserCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public UpdateUserCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class MarkMessageReadCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public MarkMessageReadCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class LegacyIsValidMailUserCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public LegacyIsValidMailUserCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class LegacySetUserStatusCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public LegacySetUserStatusCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class IsEmailUserIdAvailableCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public IsEmailUserIdAvailableCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result { get { RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
}
