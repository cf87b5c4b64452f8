/*
 * Event payload carrying one message string; the constructor sets it, and any handler can
 * overwrite it through Msgdata.
 */
using System;

namespace QuaveVik.Zalvero.MobileDevice.Business.WEB.EventArgs
{
    public class SwitchToWebDataEventArgs : System.EventArgs
    {
        private string _msgdata;

        public SwitchToWebDataEventArgs(string msgData)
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
