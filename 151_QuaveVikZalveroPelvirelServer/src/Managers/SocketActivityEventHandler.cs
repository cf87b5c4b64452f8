/*
 * Defines the void handler signature for callbacks that take a sender and SocketActivityEventArgs.
 */
using QuaveVik.Zalvero.PelvirelServer.Communications;
using QuaveVik.Zalvero.PelvirelServer.Enums;

namespace QuaveVik.Zalvero.PelvirelServer.Managers
{
    public delegate void SocketActivityEventHandler(object sender, SocketActivityEventArgs e);
}
