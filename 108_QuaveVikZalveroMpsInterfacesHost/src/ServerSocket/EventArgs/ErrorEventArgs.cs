/*
 * Carries a server name and an error message as text for an error notification; both are plain
 * settable properties.
 */
using System;
using System.Net.Sockets;
namespace QuaveVik.Zalvero.Mps.Interfaces.Host.ServerSocket.EventArgs
{
    public class ErrorEventArgs : System.EventArgs
    {
        private string serverName;
        private string errorMsg;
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
    }
}
