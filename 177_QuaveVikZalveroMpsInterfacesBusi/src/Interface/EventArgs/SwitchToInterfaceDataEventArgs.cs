/*
 * Wraps a single message string sent with an event in the switch-to-interface direction. The text
 * stays settable after construction.
 */
using System;

namespace QuaveVik.Zalvero.Mps.Interfaces.Business.Interface.EventArgs
{
    public class SwitchToInterfaceDataEventArgs : System.EventArgs
    {
        
        private string _msgdata;

        public SwitchToInterfaceDataEventArgs(string msgData)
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
