/*
 * Handler signature for FoxTalkSendMsgStatus, receiving the correlation ID and success arguments.
 */
namespace QuaveVik.Zalvero.State.Interfaces.API.Entry
{
    public delegate void FoxTalkSendMsgStatusEventHandler(FoxTalkSendMsgStatusEventArgs e);
}
