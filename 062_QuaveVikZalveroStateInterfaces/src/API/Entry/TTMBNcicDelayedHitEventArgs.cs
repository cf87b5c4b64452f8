using System;
using System.Runtime.InteropServices;
using ZalveroRMsg;

namespace QuaveVik.Zalvero.State.Interfaces.API.Entry
{
    /// <summary>
    /// Event data for TTMBNcicDelayedHit, as FoxTalkNcicDelayedHitEventArgs.
    /// </summary>
    [GuidAttribute("3BBAFBD8-91DC-4CCE-9955-E864C9F201D2")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisibleAttribute(true)]
    public class TTMBNcicDelayedHitEventArgs : EventArgs
    {
        public strMSGStateReplyClass StateReply { get; set; }
        public string ClientOri { get; set; }
    }
}
