/*
 * Carries a message text and a socket handle string with an event, so a handler receives the data
 * together with the handle it goes with. Both values stay settable after construction.
 */
using System;

namespace QuaveVik.Zalvero.Mps.Interfaces.Business.Interface.EventArgs
{
    public class InterfaceSendEventArgs : System.EventArgs
    {
        private string _msgdata;
        private string _sendSocketHandle;

        public InterfaceSendEventArgs(string msgData, string sendSocketHandle)
        {
            _msgdata = msgData;
            _sendSocketHandle = sendSocketHandle;
        }

        public string Msgdata
        {
            get { return _msgdata; }
            set { _msgdata = value; }
        }

        public string SendSocketHandle
        {
            get { return _sendSocketHandle; }
            set { _sendSocketHandle = value; }
        }
    }
}
