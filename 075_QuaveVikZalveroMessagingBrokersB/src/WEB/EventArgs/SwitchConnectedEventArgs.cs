/*
 * Carries one flag saying whether the switch connection is up, for use as event data. The
 * constructor sets the flag, and the public setter can overwrite it later.
 */
using System;

namespace QuaveVik.Zalvero.Messaging.Brokers.Business.WEB.EventArgs
{
    public class SwitchConnectedEventArgs : System.EventArgs
    {
        #region Fields (1) 


        private bool _isConnected;

        #endregion Fields 

        #region Constructors (1) 

        public SwitchConnectedEventArgs(bool isConnected)
        {
            this._isConnected = isConnected;
        }

        #endregion Constructors 

        #region Properties (1) 

        /// <summary>
        /// Gets or sets the Current Status of the ZALVERO Switch Connection
        /// </summary>
        public bool IsConnected
        {
            get { return _isConnected; }
            set { _isConnected = value; }
        }

        #endregion Properties 
    }
}
