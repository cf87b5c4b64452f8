/*
 * Event data holding one message string. It has the same shape as SwitchToWebDataEventArgs but is
 * a separate type, so a subscriber that tests the argument's type can tell the two apart.
 */
using System;

namespace QuaveVik.Zalvero.Messaging.Brokers.Business.WEB.EventArgs
{
    public class WebToSwitchDataEventArgs : System.EventArgs
    {
        #region Fields (1) 


        private string _msgdata;

        #endregion Fields 

        #region Constructors (1) 

        public WebToSwitchDataEventArgs(string msgData)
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
