/*
 * Event data for an error report: the server name and the error message text, both plain get/set
 * properties that stay null until set.
 */
using System;

namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ServerSocket.EventArgs
{
    public class ErrorEventArgs : System.EventArgs
    {
        private string serverName;
        private string errorMsg;

        public string ServerName
        {
            get
            {
                return serverName;
            }
            set
            {
                serverName = value;
            }
        }
        public string ErrorMsg
        {
            get
            {
                return errorMsg;
            }
            set
            {
                errorMsg = value;
            }
        }
    }
}
