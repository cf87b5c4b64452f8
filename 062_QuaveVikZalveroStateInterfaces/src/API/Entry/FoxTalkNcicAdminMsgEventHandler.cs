/*
 * Handler signature for FoxTalkNcicAdminMsg, taking only its arguments, with no sender.
 */
namespace QuaveVik.Zalvero.State.Interfaces.API.Entry
{
    public delegate void FoxTalkNcicAdminMsgEventHandler(FoxTalkNcicAdminMsgEventArgs e);
}
