/*
 * Handler signature for FoxTalkNcicDelayedHit, taking only its arguments, with no sender.
 */
namespace QuaveVik.Zalvero.State.Interfaces.API.Entry
{
    public delegate void FoxTalkNcicDelayedHitEventHandler(FoxTalkNcicDelayedHitEventArgs e);
}
