/*
 * Defines the handler signature for callbacks that take a sender and SubItemEndEditingEventArgs.
 */
namespace QuaveVik.Zalvero.PelvirelServer.Helpers
{
    public delegate void SubItemEndEditingEventHandler(object sender, SubItemEndEditingEventArgs e);
}
