/*
 * Event data for a server error: the server name and an error message as text, with no exception
 * object attached.
 */
using System;

namespace Quavevik.Zalvero.Mps.Interface.APCO.ServerSocket.EventArgs
{
    public class ErrorEventArgs : System.EventArgs
    {
        private string serverName;
        private string errorMsg;

        public string ServerName
        {
            get { return this.serverName; }
            set { this.serverName = value; }
        }

        public string ErrorMsg
        {
            get { return this.errorMsg; }
            set { this.errorMsg = value; }
        }
    }
}
