/*
 * Carries the serial port's name and the error text for the port error event.
 */
using System;

namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.SerialPort.EventArgs
{
    public class CommPortErrorEventArgs:System.EventArgs
    {
        public String PortName { get; set; }
        public String ErrorMsg { get; set; }
    }
}
