using System;
using System.Runtime.InteropServices;

namespace QuaveVik.Zalvero.Mail.MailBLClient.LegacyBusiness
{
    /// <summary>
    /// Raised through NewMailExistsComplete (DispId 6). COM clients read its properties.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class NewMailExistsCompleteEventArgs : EventArgs
    {
        public bool NewMailExists { get; set; }
    }
}
