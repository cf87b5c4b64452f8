using System;
using System.Runtime.InteropServices;
using ZalveroRMsg;

namespace QuaveVik.Zalvero.State.Interfaces.API.Entry
{
    /// <summary>
    /// Event data for TTMBStateAdminMsg, as FoxTalkStateAdminMsgEventArgs.
    /// </summary>
    [GuidAttribute("7B06FEF6-2CD7-4511-9F22-ABD4072AB493")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisibleAttribute(true)]
    public class TTMBStateAdminMsgEventArgs : EventArgs
    {
        public strMSGStateReplyClass StateReply { get; set; }
        public bool SendAdminMsg { get; set; }
        public string DestinationOri { get; set; }
    }
}
