/*
 * Defines the void handler signature for callbacks that take a sender and
 * CommPortActivityEventArgs.
 */
using QuaveVik.Zalvero.PelvirelServer.Communications;
using QuaveVik.Zalvero.PelvirelServer.Enums;

namespace QuaveVik.Zalvero.PelvirelServer.Managers
{
    public delegate void CommPortActivityEventHandler(object sender, CommPortActivityEventArgs e);
}
