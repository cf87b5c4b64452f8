/*
 * Defines the handler signature for callbacks that take a sender and
 * SocketSettingChangedEventArgs.
 */
namespace QuaveVik.Zalvero.PelvirelServer.Managers
{
    public delegate void SocketSettingChangedEventHandler(object sender, SocketSettingChangedEventArgs e);
}
