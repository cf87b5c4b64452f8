/*
 * Carries a personnel identifier and a logged-in flag as event data. The constructor stores both,
 * and the read-write properties let a handler read or replace either value after the event is
 * raised.
 */
using System;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs
{
    public class Hub2HubLoginEventArgs : System.EventArgs
    {
        
        #region Private Members

        private string _personnelID;
        private bool _isLoggedIn;

		#endregion

		#region Public Methods

        public Hub2HubLoginEventArgs(string personnelID, bool isLoggedIn)
		{
			_personnelID = personnelID;
			_isLoggedIn = isLoggedIn;
		}

		#endregion

		#region Public Properties

        public string PersonnelID
        {
            get { return _personnelID; }
            set { _personnelID = value; }
        }

        public bool IsLoggedIn
        {
            get { return _isLoggedIn; }
            set { _isLoggedIn = value; }
        }

        #endregion
    }
}
