/*
 * Handler signature for FoxTalkNletsAdminMsg, taking only its arguments, with no sender.
 */
namespace QuaveVik.Zalvero.State.Interfaces.API.Entry
{
    public delegate void FoxTalkNletsAdminMsgEventHandler(FoxTalkNletsAdminMsgEventArgs e);
}
