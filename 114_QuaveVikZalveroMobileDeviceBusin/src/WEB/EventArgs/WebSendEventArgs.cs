/*
 * Event payload that pairs a message string with a string socket handle. Both values come from the
 * constructor and stay writable, so a handler can change either one.
 */
using System;

namespace QuaveVik.Zalvero.MobileDevice.Business.WEB.EventArgs
{
    public class WebSendEventArgs : System.EventArgs
    {
        private string _msgdata;
        private string _sendSocketHandle;

        public WebSendEventArgs(string msgData, string sendSocketHandle)
        {
            _msgdata = msgData;
            _sendSocketHandle = sendSocketHandle;
        }

        public string Msgdata
        {
            get { return _msgdata; }
            set { _msgdata = value; }
        }

        /// <summary>
        /// Kept as the string passed in; it is not parsed or checked here.
        /// </summary>
        public string SendSocketHandle
        {
            get { return _sendSocketHandle; }
            set { _sendSocketHandle = value; }
        }
    }
}
