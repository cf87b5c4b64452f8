/*
 * Event arguments for FoxTalkStateAdminMsg, exposed to COM under a fixed GUID with a dual class
 * interface, carrying a state reply object, a SendAdminMsg flag and a DestinationOri string.
 */
using System;
using System.Runtime.InteropServices;
using ZalveroRMsg;

namespace QuaveVik.Zalvero.State.Interfaces.API.Entry
{
    [GuidAttribute("AC6904DB-3258-4332-A6F2-1A2E924FB0E3")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisibleAttribute(true)]
    public class FoxTalkStateAdminMsgEventArgs : EventArgs
    {
        public strMSGStateReplyClass StateReply { get; set; }
        public bool SendAdminMsg { get; set; }
        public string DestinationOri { get; set; }
    }
}
