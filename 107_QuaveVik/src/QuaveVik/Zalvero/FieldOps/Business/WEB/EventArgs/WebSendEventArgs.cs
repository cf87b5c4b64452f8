/*
 * Pairs a message string with a socket handle string in one event argument, so a handler receives
 * both the text and where it goes; the constructor sets both, and both can be changed afterwards.
 */
using System;

namespace QuaveVik.Zalvero.FieldOps.Business.WEB.EventArgs
{
    public class WebSendEventArgs : System.EventArgs
    {
        private string _msgdata;
        /// <summary>
        /// The handle is kept as plain text, so it is copied through with the event rather than
        /// tied to any open socket.
        /// </summary>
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
        public string SendSocketHandle
        {
            get { return _sendSocketHandle; }
            set { _sendSocketHandle = value; }
        }
    }
}
