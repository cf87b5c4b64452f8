using System;
using System.Runtime.InteropServices;

namespace QuaveVik.Zalvero.Mail.MailBLClient.LegacyBusiness
{
    /// <summary>
    /// Raised through ValidSubscriber (DispId 3) once a subscribe has run. COM clients read its properties.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ValidSubscriberEventArgs : EventArgs
    {
        public bool IsSubscribed { get; set; }
    }
}
