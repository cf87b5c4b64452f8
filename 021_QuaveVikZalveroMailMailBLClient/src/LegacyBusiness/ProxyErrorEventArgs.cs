using System;
using System.Runtime.InteropServices;

namespace QuaveVik.Zalvero.Mail.MailBLClient.LegacyBusiness
{
    /// <summary>
    /// Raised through ProxyError (DispId 2) with the failing method and the error text. COM clients read its properties.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ProxyErrorEventArgs : EventArgs
    {
        public string MethodName { get; set; }
        public string ErrorMessage { get; set; }
    }
}
