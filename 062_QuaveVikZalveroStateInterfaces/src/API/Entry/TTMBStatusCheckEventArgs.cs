using System;
using System.Runtime.InteropServices;

namespace QuaveVik.Zalvero.State.Interfaces.API.Entry
{
    /// <summary>
    /// Event data for TTMBStatusCheck, as FoxTalkStatusCheckEventArgs.
    /// </summary>
    [GuidAttribute("B76C17E4-7B96-4205-B8BE-50DB3B16C04C")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisibleAttribute(true)]
    public class TTMBStatusCheckEventArgs : EventArgs
    {
        public string Status { get; set; }
    }
}
