/*
 * Defines the handler signature for callbacks that take a sender and CommPortErrorEventArgs.
 */
namespace QuaveVik.Zalvero.PelvirelServer.Communications
{
    public delegate void CommPortErrorEventHandler(object sender, CommPortErrorEventArgs e);
}
