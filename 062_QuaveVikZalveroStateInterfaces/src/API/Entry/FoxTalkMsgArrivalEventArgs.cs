using System;
using System.Runtime.InteropServices;
using ZalveroRMsg;

namespace QuaveVik.Zalvero.State.Interfaces.API.Entry
{
    /// <summary>
    /// Event data for FoxTalkMsgArrival: the state reply to a query, as TTMBMsgArrivalEventArgs.
    /// </summary>
    [GuidAttribute("CBC93423-58A7-4BDE-8861-AB403292D1FC")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisibleAttribute(true)]
    public class FoxTalkMsgArrivalEventArgs : EventArgs
    {
        public strMSGStateReplyClass StateReply { get; set; }
        public string ClientOri { get; set; }
        public bool HitResponse { get; set; }
    }
}
