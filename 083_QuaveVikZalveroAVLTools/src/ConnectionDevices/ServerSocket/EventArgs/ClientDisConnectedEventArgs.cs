/*
 * Event data for a client disconnect: the server name and a client number as plain get/set
 * properties with no checks; an unset ClientNumber reads as 0.
 */
using System;

namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ServerSocket.EventArgs
{
    public class ClientDisConnectedEventArgs : System.EventArgs
    {
        private string serverName;
        private int clientNumber;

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

        public int ClientNumber
        {
            get
            {
                return clientNumber;
            }
            set
            {
                clientNumber = value;
            }
        }
    }
}
