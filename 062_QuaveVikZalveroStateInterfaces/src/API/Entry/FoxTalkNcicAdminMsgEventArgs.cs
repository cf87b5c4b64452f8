using System;
using System.Runtime.InteropServices;
using ZalveroRMsg;

namespace QuaveVik.Zalvero.State.Interfaces.API.Entry
{
    /// <summary>
    /// Event data for FoxTalkNcicAdminMsg, as TTMBNcicAdminMsgEventArgs.
    /// </summary>
    [GuidAttribute("C5587D24-60AF-44CA-AADF-6EFA9097EA45")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisibleAttribute(true)]
    public class FoxTalkNcicAdminMsgEventArgs : EventArgs
    {
        public strMSGStateReplyClass StateReply { get; set; }
        public bool SendAdminMsg { get; set; }
    }
}
