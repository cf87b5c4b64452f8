/*
 * Event arguments for FoxTalkSendMsgStatus, exposed to COM under a fixed GUID and dual interface,
 * pairing a CorrelationID string with a Success flag.
 */
using System;
using System.Runtime.InteropServices;
using ZalveroRMsg;

namespace QuaveVik.Zalvero.State.Interfaces.API.Entry
{
    [GuidAttribute("592AAFF7-1536-45B3-BAA3-2766423B0C00")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisibleAttribute(true)]
    public class FoxTalkSendMsgStatusEventArgs : EventArgs
    {
        public string CorrelationID { get; set; }
        public bool Success { get; set; }
    }
}
