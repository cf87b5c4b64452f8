/*
 * Defines the handler signature for callbacks that take a sender and
 * CommPortSettingChangedEventArgs.
 */
using QuaveVik.Zalvero.PelvirelServer.Communications;

namespace QuaveVik.Zalvero.PelvirelServer.Managers
{
    public delegate void CommPortSettingChangedEventHandler(object sender, CommPortSettingChangedEventArgs e);
}
