/*
 * Declares the late-bound event interface that COM clients implement to receive FoxTalk
 * notifications: errors, arriving messages, NCIC and NLETS admin messages, delayed hits, send
 * status, state shutdown, connection, admin messages and status checks. COM clients bind to these
 * methods by DispId and to the interface by its Guid. Renumbering a DispId or changing the Guid
 * breaks clients that were already built.
 */
using System;
using System.Runtime.InteropServices;

namespace QuaveVik.Zalvero.State.Interfaces.API.Entry
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("F6C4F925-1F32-41C5-99B0-EE819FC153A2")]
    public interface IProtocolFoxTalkEvents
    {
        [DispId(1)]
        void FoxTalkError(FoxTalkErrorEventArgs e);

        [DispId(2)]
        void FoxTalkMsgArrival(FoxTalkMsgArrivalEventArgs e);

        [DispId(3)]
        void FoxTalkNcicAdminMsg(FoxTalkNcicAdminMsgEventArgs e);

        [DispId(4)]
        void FoxTalkNcicDelayedHit(FoxTalkNcicDelayedHitEventArgs e);

        [DispId(5)]
        void FoxTalkNletsAdminMsg(FoxTalkNletsAdminMsgEventArgs e);

        [DispId(6)]
        void FoxTalkSendMsgStatus(FoxTalkSendMsgStatusEventArgs e);

        /// <summary>
        /// Shutdown and connection are the only two events here that carry no event-args object.
        /// </summary>
        [DispId(7)]
        void FoxTalkStateShutdown();

        [DispId(8)]
        void FoxTalkStateConnected();

        [DispId(9)]
        void FoxTalkStateAdminMsg(FoxTalkStateAdminMsgEventArgs e);

        [DispId(10)]
        void FoxTalkStatusCheck(FoxTalkStatusCheckEventArgs e);
    }

}
