/*
 * Event arguments for FoxTalkStatusCheck, exposed to COM under a fixed GUID, carrying a single
 * Status string to handlers.
 */
using System;
using System.Runtime.InteropServices;

namespace QuaveVik.Zalvero.State.Interfaces.API.Entry
{
    [GuidAttribute("B2D3CBFC-1552-4669-95E4-A8238C21B603")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisibleAttribute(true)]
    public class FoxTalkStatusCheckEventArgs : EventArgs
    {
        public string Status { get; set; }
    }
}
