/*
 * Defines the handler signature for callbacks that take a sender and CommPortDataSentEventArgs.
 */
namespace QuaveVik.Zalvero.PelvirelServer.Communications
{
    public delegate void CommPortDataSentEventHandler(object sender, CommPortDataSentEventArgs e);
}
