using System;
using System.Runtime.InteropServices;

namespace QuaveVik.Zalvero.Mail.MailBLClient.LegacyBusiness
{
    /// <summary>
    /// Raised through GetCredentialComplete (DispId 5). COM clients read its properties.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class GetCredentialCompleteEventArgs : EventArgs
    {
        public bool Succeeded { get; set; }
    }
}
