using System;
using System.Runtime.InteropServices;

namespace QuaveVik.Zalvero.State.Interfaces.API.Entry
{
    /// <summary>
    /// Event data for FoxTalkError: where the error occurred, its code and its message, as TTMBErrorEventArgs.
    /// </summary>
    [GuidAttribute("8276384E-A1C7-46F2-A019-B157E485D13F")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisibleAttribute(true)]
    public class FoxTalkErrorEventArgs : EventArgs
    {
        public string Source { get; set; }
        public int ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
    }
}
