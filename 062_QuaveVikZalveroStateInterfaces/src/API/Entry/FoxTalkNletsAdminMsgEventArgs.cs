/*
 * Event arguments for FoxTalkNletsAdminMsg, exposed to COM under a fixed GUID with a dual class
 * interface, carrying a state reply object, a SendAdminMsg flag and a DestinationOri string.
 */
using System;
using System.Runtime.InteropServices;
using ZalveroRMsg;

namespace QuaveVik.Zalvero.State.Interfaces.API.Entry
{
    [GuidAttribute("22E263BD-58A9-4AA2-AD0D-03A1A102C813")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisibleAttribute(true)]
    public class FoxTalkNletsAdminMsgEventArgs : EventArgs
    {
        public strMSGStateReplyClass StateReply { get; set; }
        public bool SendAdminMsg { get; set; }
        public string DestinationOri { get; set; }
    }
}
