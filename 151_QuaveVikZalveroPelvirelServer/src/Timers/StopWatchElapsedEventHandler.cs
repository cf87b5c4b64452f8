/*
 * Defines the handler signature for callbacks that take a sender and StopWatchElapsedEventArgs.
 */
namespace QuaveVik.Zalvero.PelvirelServer.Timers
{
    public delegate void StopWatchElapsedEventHandler(object sender, StopWatchElapsedEventArgs e);
}
