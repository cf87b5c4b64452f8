/*
 * Event data holding a single logged-on flag. The constructor sets it, and a read-write property
 * exposes it, so a handler may overwrite it.
 */
using System;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs
{
   public class Hub2HubShowLogOnEventArgs : System.EventArgs
    {

        #region Private Members

        private bool _isLoggedOn;
		
		#endregion

        #region Public Methods

        public Hub2HubShowLogOnEventArgs(bool isLoggedOn)
		{
			_isLoggedOn = isLoggedOn;
		}

		#endregion

		#region Public Properties
        
        public bool IsLoggedOn
        {
			get { return _isLoggedOn; }
			set { _isLoggedOn = value; }
		}
		
		#endregion
    }
}
