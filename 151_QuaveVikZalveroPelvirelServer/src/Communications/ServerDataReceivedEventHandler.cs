/*
 * Defines the handler signature for callbacks that take a sender and ServerDataReceivedEventArgs.
 */
namespace QuaveVik.Zalvero.PelvirelServer.Communications
{
    public delegate void ServerDataReceivedEventHandler(object sender, ServerDataReceivedEventArgs e);
}
