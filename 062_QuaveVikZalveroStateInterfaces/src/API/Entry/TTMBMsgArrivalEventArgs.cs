using System;
using System.Runtime.InteropServices;
using ZalveroRMsg;

namespace QuaveVik.Zalvero.State.Interfaces.API.Entry
{
    /// <summary>
    /// COM-visible event data with a fixed Guid. Under AutoDual, member order and the Guid must
    /// stay stable for existing clients.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual), Guid("01C7A878-F191-4182-8004-B95A341E4021")]
    public class TTMBMsgArrivalEventArgs : EventArgs
    {
        /// <summary>
        /// Reply from State.
        /// </summary>
        public strMSGStateReplyClass StateReply { get; set; }

        /// <summary>
        /// CLient Origin
        /// </summary>
        public string ClientOri { get; set; }

        /// <summary>
        /// Denotes whether this is a hit response.
        /// </summary>
        public bool HitResponse { get; set; }
    }
}
