/*
 * Defines the handler signature for callbacks that take a sender and CommPortStatusEventArgs.
 */
namespace QuaveVik.Zalvero.PelvirelServer.Communications
{
    public delegate void CommPortStatusEventHandler(object sender, CommPortStatusEventArgs e);
}
