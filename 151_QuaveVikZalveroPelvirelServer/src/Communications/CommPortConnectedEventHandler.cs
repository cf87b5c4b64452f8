/*
 * Defines the handler signature for callbacks that take a sender and CommPortConnectedEventArgs.
 */
namespace QuaveVik.Zalvero.PelvirelServer.Communications
{
    public delegate void CommPortConnectedEventHandler(object sender, CommPortConnectedEventArgs e);
}
