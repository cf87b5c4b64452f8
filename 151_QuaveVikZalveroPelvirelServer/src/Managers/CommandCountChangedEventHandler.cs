/*
 * Defines the handler signature for callbacks that take a sender and CommandCountChangedEventArgs.
 */
namespace QuaveVik.Zalvero.PelvirelServer.Managers
{
    public delegate void CommandCountChangedEventHandler(object sender, CommandCountChangedEventArgs e);
}
