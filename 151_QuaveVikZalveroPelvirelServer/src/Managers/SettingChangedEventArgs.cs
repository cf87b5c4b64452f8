/*
 * Carry a setting name and its string value for the three kinds of configuration change that
 * CommunicationManager routes to port, server or retry fields.
 */
using System;

namespace QuaveVik.Zalvero.PelvirelServer.Managers
{
    public class PelvirelSettingChangedEventArgs : EventArgs
    {
        public string Setting { get; set; }
        public string Value { get; set; }
    }

    public class SocketSettingChangedEventArgs : EventArgs
    {
        public string Setting { get; set; }
        public string Value { get; set; }
    }

    public class CommPortSettingChangedEventArgs : EventArgs
    {
        public string Setting { get; set; }
        public string Value { get; set; }
    }
}
