/*
 * Defines the handler signature for callbacks that take a sender and ServerDataSentEventArgs.
 */
namespace QuaveVik.Zalvero.PelvirelServer.Communications
{
    public delegate void ServerDataSentEventHandler(object sender, ServerDataSentEventArgs e);
}
