/*
 * Defines the handler signature for callbacks that take a sender and ServerErrorEventArgs.
 */
namespace QuaveVik.Zalvero.PelvirelServer.Communications
{
    public delegate void ServerErrorEventHandler(object sender, ServerErrorEventArgs e);
}
