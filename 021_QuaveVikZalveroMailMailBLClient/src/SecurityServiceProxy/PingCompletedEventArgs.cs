using System;
using System.ComponentModel;
using System.ServiceModel;


namespace QuaveVik.Zalvero.Mail.MailBLClient.SecurityServiceProxy
{
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class PingCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        public PingCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
}
