using System;
using System.Runtime.InteropServices;

namespace QuaveVik.Zalvero.Mail.MailBLClient.LegacyBusiness
{
    /// <summary>
    /// Raised through MailStatusChanged (DispId 1); MailBoxName holds the mailbox Guid as a string. COM clients read its properties.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class MailStatusChangedEventArgs : EventArgs
    {
        public string MailBoxName { get; set; }
        public bool NewMailPresent { get; set; }
    }
}
