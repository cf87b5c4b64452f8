using System;
using System.ComponentModel;

using QuaveVik.Zalvero.Dto.Security;
using QuaveVik.Zalvero.Mail.MailBLClient.SecurityServiceProxy;


namespace QuaveVik.Zalvero.Mail.MailBLClient.SecurityServiceProxy
{
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class GetUserCredentialCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public GetUserCredentialCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public Credential Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return ((Credential)(this.results[0]));
            }
        }
    }
}
