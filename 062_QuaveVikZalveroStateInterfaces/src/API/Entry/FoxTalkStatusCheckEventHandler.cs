/*
 * Handler signature for FoxTalkStatusCheck, receiving the Status string arguments.
 */
namespace QuaveVik.Zalvero.State.Interfaces.API.Entry
{
    public delegate void FoxTalkStatusCheckEventHandler(FoxTalkStatusCheckEventArgs e);
}
