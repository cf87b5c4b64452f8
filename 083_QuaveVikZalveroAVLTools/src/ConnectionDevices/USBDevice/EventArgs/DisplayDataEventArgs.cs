/*
 * Carries one message for the USB device's DisplayData event: its MessageType category, such as
 * error, incoming data or close, and its text.
 */
using System;
using QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.SerialPort.Enums;

namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.USBDevice.EventArgs
{
    public class DisplayDataEventArgs : System.EventArgs
    {
        private MessageType msgType;

        public MessageType MsgType
        {
            get { return msgType; }
            set { msgType = value; }
        }

        private string msg;

        public string Msg
        {
            get { return msg; }
            set { msg = value; }
        }

    }
}
