/*
 * Wraps one Exception for handlers; it is stored as given and not thrown or logged by this class.
 */
using System;

namespace QuaveVik.Zalvero.Mail.MailBLClient.Business.Events
{
    public class ProxyErrorEventArgs : EventArgs
    {
        private Exception _proxyException;

        public ProxyErrorEventArgs(Exception proxyException)
        {
            this._proxyException = proxyException;
        }

        public Exception ProxyException
        {
            get { return _proxyException; }
        }
    }
}
