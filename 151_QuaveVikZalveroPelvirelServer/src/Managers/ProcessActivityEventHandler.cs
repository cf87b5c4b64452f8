/*
 * Defines the handler signature for callbacks that take a sender and ProcessActivityEventArgs.
 */
using QuaveVik.Zalvero.PelvirelServer.Enums;

namespace QuaveVik.Zalvero.PelvirelServer.Managers
{
    public delegate void ProcessActivityEventHandler(object sender, ProcessActivityEventArgs e);
}
