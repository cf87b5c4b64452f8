/*
 * Declares one delegate type for each event in IProtocolTTMBEvents, with a matching signature.
 * Each delegate takes the event's args type, or nothing for state connected and state shutdown.
 * Changing an event method there needs the same change to its delegate here.
 */
namespace QuaveVik.Zalvero.State.Interfaces.API.Entry
{
    public delegate void TTMBErrorEventHandler(TTMBErrorEventArgs e);

    public delegate void TTMBMsgArrivalEventHandler(TTMBMsgArrivalEventArgs e);

    public delegate void TTMBNcicAdminMsgEventHandler(TTMBNcicAdminMsgEventArgs e);

    public delegate void TTMBNcicDelayedHitEventHandler(TTMBNcicDelayedHitEventArgs e);

    public delegate void TTMBNletsAdminMsgEventHandler(TTMBNletsAdminMsgEventArgs e);

    public delegate void TTMBSendMsgStatusEventHandler(TTMBSendMsgStatusEventArgs e);

    public delegate void TTMBStateAdminMsgEventHandler(TTMBStateAdminMsgEventArgs e);

    public delegate void TTMBStateConnectedEventHandler();

    public delegate void TTMBStateShutdownEventHandler();

    public delegate void TTMBStatusCheckEventHandler(TTMBStatusCheckEventArgs e);

}
