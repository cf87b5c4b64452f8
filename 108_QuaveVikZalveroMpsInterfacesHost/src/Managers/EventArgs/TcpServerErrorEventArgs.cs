/*
 * Event args carrying a server name and an error message. ServerSocketManager posts them from its
 * server-error handler, always followed by an Error-level trace of the same message.
 */
using System;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.Managers.EventArgs
{
    public class TcpServerErrorEventArgs : System.EventArgs
    {
        #region Variables
        private string _serverID;
        private string _error;
        #endregion

        #region Properties
        public string ServerID
        {
            get { return _serverID; }
            set { _serverID = value; }
        }

        public string Error
        {
            get { return _error; }
            set { _error = value; }
        }
        #endregion

        #region Constructors
        public TcpServerErrorEventArgs(string serverID, string error) :
            base()
        {
            _serverID = serverID;
            _error = error;
        }
        #endregion
    }
}
