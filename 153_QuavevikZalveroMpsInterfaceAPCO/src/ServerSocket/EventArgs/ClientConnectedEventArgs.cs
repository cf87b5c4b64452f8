/*
 * Event data for a newly connected client: the server's name, the client's number and its Socket.
 * Unlike the disconnect event data, it carries the socket itself, so a handler can use that
 * connection directly.
 */
using System;
using System.Net.Sockets;

namespace Quavevik.Zalvero.Mps.Interface.APCO.ServerSocket.EventArgs
{
    public class ClientConnectedEventArgs : System.EventArgs
    {
        private string serverName;
        private int clientNumber;
        private Socket clientSocket;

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

        public Socket ClientSocket 
        {
            get { return this.clientSocket; }
            set { this.clientSocket = value; }
        }

    }
}
