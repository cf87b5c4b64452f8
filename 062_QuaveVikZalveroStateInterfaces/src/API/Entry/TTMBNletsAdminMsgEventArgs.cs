using System;
using System.Runtime.InteropServices;
using ZalveroRMsg;

namespace QuaveVik.Zalvero.State.Interfaces.API.Entry
{
    /// <summary>
    /// Event data for TTMBNletsAdminMsg, as FoxTalkNletsAdminMsgEventArgs.
    /// </summary>
    [GuidAttribute("3FDEE1E3-D054-4444-AD20-F9612517186B")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisibleAttribute(true)]
    public class TTMBNletsAdminMsgEventArgs : EventArgs
    {
        public strMSGStateReplyClass StateReply { get; set; }
        public bool SendAdminMsg { get; set; }
        public string DestinationOri { get; set; }
    }
}
