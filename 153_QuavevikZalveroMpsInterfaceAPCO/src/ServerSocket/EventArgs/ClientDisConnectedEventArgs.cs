/*
 * Event data for a client that disconnected. It carries only the server name and the client
 * number; no socket is included.
 */
using System;

namespace Quavevik.Zalvero.Mps.Interface.APCO.ServerSocket.EventArgs
{
    public class ClientDisConnectedEventArgs : System.EventArgs
    {
        private string serverName;
        private int clientNumber;

        public string ServerName
        {
            get { return this.serverName; }
            set { this.serverName = value; }
        }

        public int ClientNumber
        {
            get { return this.clientNumber; }
            set { this.clientNumber = value; }
        }

    }
}
