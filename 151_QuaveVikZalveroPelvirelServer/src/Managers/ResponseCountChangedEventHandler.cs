/*
 * Defines the handler signature for callbacks that take a sender and
 * ResponseCountChangedEventArgs.
 */
namespace QuaveVik.Zalvero.PelvirelServer.Managers
{
    public delegate void ResponseCountChangedEventHandler(object sender, ResponseCountChangedEventArgs e);
}
