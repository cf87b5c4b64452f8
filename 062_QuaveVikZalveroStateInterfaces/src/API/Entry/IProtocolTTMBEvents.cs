/*
 * Declares the TTMB counterpart of the FoxTalk event interface: the same ten events with the same
 * DispIds, in the same order, under its own Guid. Late-bound COM clients bind by these DispIds, so
 * a DispId must not change or be reused. Events 7 and 8 take no arguments.
 */
using System;
using System.Runtime.InteropServices;

namespace QuaveVik.Zalvero.State.Interfaces.API.Entry
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid( "AF53DAEB-C2D4-417F-90C1-438F2713261D")]
    public interface IProtocolTTMBEvents
    {
        [DispId(1)]
        void TTMBError(TTMBErrorEventArgs e);

        [DispId(2)]
        void TTMBMsgArrival(TTMBMsgArrivalEventArgs e);

        [DispId(3)]
        void TTMBNcicAdminMsg(TTMBNcicAdminMsgEventArgs e);

        [DispId(4)]
        void TTMBNcicDelayedHit(TTMBNcicDelayedHitEventArgs e);

        [DispId(5)]
        void TTMBNletsAdminMsg(TTMBNletsAdminMsgEventArgs e);

        [DispId(6)]
        void TTMBSendMsgStatus(TTMBSendMsgStatusEventArgs e);

        [DispId(7)]
        void TTMBStateShutdown();

        [DispId(8)]
        void TTMBStateConnected();

        [DispId(9)]
        void TTMBStateAdminMsg(TTMBStateAdminMsgEventArgs e);

        [DispId(10)]
        void TTMBStatusCheck(TTMBStatusCheckEventArgs e);
    }

}
