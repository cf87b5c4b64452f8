using System;
using System.Runtime.InteropServices;

namespace QuaveVik.Zalvero.Mail.MailBLClient.LegacyBusiness
{
    /// <summary>
    /// Raised through CreateProxiesFromCustomConfigComplete (DispId 4). COM clients read its properties.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class CreateProxiesFromCustomConfigCompleteEventArgs : EventArgs
    {
        public bool Succeeded { get; set; }
    }
}
