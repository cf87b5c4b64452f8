/*
 * Parameterless handler that ProtocolFoxTalk raises when the socket reports not connected.
 */
namespace QuaveVik.Zalvero.State.Interfaces.API.Entry
{
    public delegate void FoxTalkStateShutdownEventHandler();
}
