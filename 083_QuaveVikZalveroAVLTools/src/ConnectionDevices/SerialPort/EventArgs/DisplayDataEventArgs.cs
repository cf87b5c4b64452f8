/*
 * Payload for serial display events. It pairs a text with a MessageType telling its kind, such as
 * incoming, outgoing, error, open or close, so a subscriber can treat each kind differently.
 */
using System;
using QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.SerialPort.Enums;

namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.SerialPort.EventArgs
{
    public class DisplayDataEventArgs:System.EventArgs
    {
        #region Private Members
        MessageType msgType;
        string msg;
        #endregion

        #region Public Properties
        public MessageType MsgType
            {
            set { msgType = value; }
            get { return msgType; }
            }

        public string Msg
        {
            set { msg = value; }
            get { return msg; }
        }
        #endregion
    }
}
