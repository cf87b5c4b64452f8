/*
 * Wraps a single message string sent with an event in the interface-to-switch direction. The text
 * can be replaced after construction.
 */
using System;

namespace QuaveVik.Zalvero.Mps.Interfaces.Business.Interface.EventArgs
{
    public class InterfaceToSwitchDataEventArgs : System.EventArgs
    {

        private string _msgdata;

        public InterfaceToSwitchDataEventArgs(string msgData)
        {
            _msgdata = msgData;
        }

        public string Msgdata
        {
            get { return _msgdata; }
            set { _msgdata = value; }
        }
    }
}
