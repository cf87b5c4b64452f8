/*
 * Handler signature for FoxTalkMsgArrival, taking only its event arguments, with no sender.
 */
namespace QuaveVik.Zalvero.State.Interfaces.API.Entry
{
    public delegate void FoxTalkMsgArrivalEventHandler(FoxTalkMsgArrivalEventArgs e);
}
