using System;
using System.Runtime.InteropServices;

namespace QuaveVik.Zalvero.State.Interfaces.API.Entry
{
    /// <summary>
    /// Event data for TTMBSendMsgStatus, as FoxTalkSendMsgStatusEventArgs.
    /// </summary>
    [GuidAttribute("49B86777-C833-493E-837C-2404DE978498")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisibleAttribute(true)]
    public class TTMBSendMsgStatusEventArgs : EventArgs
    {
        public string CorrelationID { get; set; }
        public bool Success { get; set; }
    }
}
