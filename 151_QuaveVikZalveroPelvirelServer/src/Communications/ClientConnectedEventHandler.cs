/*
 * Defines the handler signature for callbacks that take a sender and ClientConnectedEventArgs.
 */
namespace QuaveVik.Zalvero.PelvirelServer.Communications
{
    public delegate void ClientConnectedEventHandler(object sender, ClientConnectedEventArgs e);
}
