/*
 * Defines the handler signature for callbacks that take a sender and ServerStatusEventArgs.
 */
namespace QuaveVik.Zalvero.PelvirelServer.Communications
{
    public delegate void ServerStatusEventHandler(object sender, ServerStatusEventArgs e);
}
