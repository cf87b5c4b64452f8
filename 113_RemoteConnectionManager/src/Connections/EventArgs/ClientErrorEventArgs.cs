/*
 * Carries the message text of an exception or socket error that a client connection reports to its
 * handlers.
 */
using System;

namespace RemoteConnectionManager.Connections.EventArgs
{
    public class ClientErrorEventArgs : System.EventArgs
    {
        #region Constructors

        private string errorMsg;

        #endregion

        #region Properties

		public string ErrorMsg
		{
			get { return errorMsg; }
			set { errorMsg = value; }
		}
        
        #endregion
    }
}
