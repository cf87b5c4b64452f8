/*
 * Event data carrying one message string. The constructor stores it as given, with no check for
 * null or empty text, and the public Msgdata setter lets a handler replace it.
 */
using System;

namespace QuaveVik.Zalvero.Messaging.Brokers.Business.WEB.EventArgs
{
    public class SwitchToWebDataEventArgs : System.EventArgs
    {
        #region Fields (1) 


        private string _msgdata;

        #endregion Fields 

        #region Constructors (1) 

        public SwitchToWebDataEventArgs(string msgData)
        {
            this._msgdata = msgData;
        }

        #endregion Constructors 

        #region Properties (1) 

        /// <summary>
        /// Gets or sets the Message Body
        /// </summary>
        public string Msgdata
        {
            get { return _msgdata; }
            set { _msgdata = value; }
        }

        #endregion Properties 
    }
}
