/*
 * Event data that pairs a message string with a socket handle string. The constructor stores both
 * unchanged, and their setters can replace either one.
 */
using System;

namespace QuaveVik.Zalvero.Messaging.Brokers.Business.WEB.EventArgs
{
    public class WebSendEventArgs : System.EventArgs
    {
        #region Fields (2) 


        private string _msgdata;
        /// <summary>
        /// The handle is kept as plain text, not as a socket object. Nothing here parses or checks
        /// it, so it passes through exactly as given.
        /// </summary>
        private string _sendSocketHandle;

        #endregion Fields 

        #region Constructors (1) 

        public WebSendEventArgs(string msgData, string sendSocketHandle)
        {
            this._msgdata = msgData;
            this._sendSocketHandle = sendSocketHandle;
        }

        #endregion Constructors 

        #region Properties (2) 

        /// <summary>
        /// Gets or sets the Message Body
        /// </summary>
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

        #endregion Properties 
    }
}
