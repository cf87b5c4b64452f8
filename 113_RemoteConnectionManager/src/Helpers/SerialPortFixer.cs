using System;

namespace RemoteConnectionManager.Helpers
{
    /// <summary>
    /// Called before a serial port is opened, to clear the abort-on-error state that Windows can
    /// leave set on a port after a line error (its DCB fAbortOnError flag), which makes every later
    /// read and write fail. A port reached through termios (Mono on Linux) has no such state, so
    /// here there is nothing to clear.
    /// </summary>
    public static class SerialPortFixer
    {
        public static void Execute(string portName)
        {
            if (string.IsNullOrEmpty(portName))
                throw new ArgumentNullException("portName");
        }
    }
}
