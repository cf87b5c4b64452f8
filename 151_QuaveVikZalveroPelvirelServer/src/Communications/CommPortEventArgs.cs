/*
 * Payload classes for CommPort's events; each one carries an ActivityType, the port name at the
 * time it was raised, and one value specific to its event.
 */
using System;
using System.IO.Ports;
using QuaveVik.Zalvero.PelvirelServer.Enums;

namespace QuaveVik.Zalvero.PelvirelServer.Communications
{
    public class CommPortErrorEventArgs : EventArgs
    {
        public ActivityType ActivityType { get; set; }
        public string PortName { get; set; }
        public string ErrorMsg { get; set; }
    }

    public class CommPortConnectedEventArgs : EventArgs
    {
        public ActivityType ActivityType { get; set; }
        public string PortName { get; set; }
        public bool IsConnected { get; set; }
    }

    /// <summary>
    /// ReceivedMsg is one complete packet, framing bytes included.
    /// </summary>
    public class CommPortDataReceivedEventArgs : EventArgs
    {
        public ActivityType ActivityType { get; set; }
        public string PortName { get; set; }
        public byte[] ReceivedMsg { get; set; }
    }

    /// <summary>
    /// SentMsg is the hex text of the written bytes, not the bytes themselves.
    /// </summary>
    public class CommPortDataSentEventArgs : EventArgs
    {
        public ActivityType ActivityType { get; set; }
        public string PortName { get; set; }
        public string SentMsg { get; set; }
    }

    public class CommPortStatusEventArgs : EventArgs
    {
        public ActivityType ActivityType { get; set; }
        public string PortName { get; set; }
        public string StatusMsg { get; set; }
    }
}
