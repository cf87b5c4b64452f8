/*
 * Carries a State reply together with a SendAdminMsg flag as COM-visible event data; both are
 * plain auto-properties with no checks, and the flag defaults to false.
 */
using System;
using System.Runtime.InteropServices;
using ZalveroRMsg;

namespace QuaveVik.Zalvero.State.Interfaces.API.Entry
{
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual), Guid("629D3609-9788-4D9A-A3DC-ADF1A6A88C02")]
    public class TTMBNcicAdminMsgEventArgs : EventArgs
    {
        /// <summary>
        /// Reply from State.
        /// </summary>
        public strMSGStateReplyClass StateReply { get; set; }

        public bool SendAdminMsg { get; set; }
    }
}
