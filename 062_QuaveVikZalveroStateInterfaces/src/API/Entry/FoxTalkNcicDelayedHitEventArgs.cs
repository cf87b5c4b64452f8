using System;
using System.Runtime.InteropServices;
using ZalveroRMsg;

namespace QuaveVik.Zalvero.State.Interfaces.API.Entry
{
    /// <summary>
    /// Event data for FoxTalkNcicDelayedHit: a hit that the state sends after the reply to the query.
    /// </summary>
    [GuidAttribute("9144D174-256C-48E5-B189-D34B6576A633")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisibleAttribute(true)]
    public class FoxTalkNcicDelayedHitEventArgs : EventArgs
    {
        public strMSGStateReplyClass StateReply { get; set; }
        public string ClientOri { get; set; }
    }
}
