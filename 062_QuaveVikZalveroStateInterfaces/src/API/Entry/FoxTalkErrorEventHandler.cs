/*
 * Handler signature for FoxTalkError, receiving only the error arguments, with no sender.
 */
namespace QuaveVik.Zalvero.State.Interfaces.API.Entry
{
    public delegate void FoxTalkErrorEventHandler(FoxTalkErrorEventArgs e);
}
