/*
 * Defines the handler signature for callbacks that take a sender and
 * CommPortDataReceivedEventArgs.
 */
namespace QuaveVik.Zalvero.PelvirelServer.Communications
{
    public delegate void CommPortDataReceivedEventHandler(object sender, CommPortDataReceivedEventArgs e);
}
