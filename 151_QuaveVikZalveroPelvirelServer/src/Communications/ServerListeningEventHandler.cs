/*
 * Defines the handler signature for callbacks that take a sender and ServerListeningEventArgs.
 */
namespace QuaveVik.Zalvero.PelvirelServer.Communications
{
    public delegate void ServerListeningEventHandler(object sender, ServerListeningEventArgs e);
}
