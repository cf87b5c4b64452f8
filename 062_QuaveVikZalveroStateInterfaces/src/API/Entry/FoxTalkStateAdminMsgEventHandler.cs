/*
 * Handler signature for FoxTalkStateAdminMsg, taking only its arguments, with no sender.
 */
namespace QuaveVik.Zalvero.State.Interfaces.API.Entry
{
    public delegate void FoxTalkStateAdminMsgEventHandler(FoxTalkStateAdminMsgEventArgs e);
}
