/*
 * Parameterless handler that ProtocolFoxTalk raises when its socket reports connected.
 */
namespace QuaveVik.Zalvero.State.Interfaces.API.Entry
{
    public delegate void FoxTalkStateConnectedEventHandler();
}
