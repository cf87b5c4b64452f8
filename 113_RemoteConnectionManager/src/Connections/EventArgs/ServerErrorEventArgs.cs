/*
 * Carries an error message with the name of the server that raised it, so a handler shared by
 * several servers can tell them apart.
 */
using System;

namespace RemoteConnectionManager.Connections.EventArgs
{
    public class ServerErrorEventArgs : System.EventArgs
    {
        #region Constructors

        private string serverName;
        private string errorMsg;

        #endregion

        #region Properties

        public string ServerName
        {
            get { return serverName; }
            set { serverName = value; }
        }

        public string ErrorMsg
        {
            get { return errorMsg; }
            set { errorMsg = value; }
        }

        #endregion
    }
}
