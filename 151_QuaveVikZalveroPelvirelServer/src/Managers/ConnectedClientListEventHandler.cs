/*
 * Defines the handler signature for callbacks that take a sender and ConnectedClientListEventArgs.
 */
namespace QuaveVik.Zalvero.PelvirelServer.Managers
{
    public delegate void ConnectedClientListEventHandler(object sender, ConnectedClientListEventArgs e);
}
