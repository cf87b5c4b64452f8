/*
 * Carries a client-connected notification: a server name, a client number and the connected
 * Socket, all as plain settable properties with no checks.
 */
using System;
using System.Net.Sockets;
namespace QuaveVik.Zalvero.Mps.Interfaces.Host.ServerSocket.EventArgs
{
    public class ClientConnectedEventArgs : System.EventArgs
    {
        private string serverName;
        private int clientNumber;
        private Socket clientSocket;
        public string ServerName
        {
            get { return serverName; }
            set { serverName = value; }
        }
        public int ClientNumber
        {
            get { return clientNumber; }
            set { clientNumber = value; }
        }
        /// <summary>
        /// Holds the Socket reference as given; this class neither opens nor disposes it.
        /// </summary>
        public Socket ClientSocket
        {
            get { return clientSocket; }
            set { clientSocket = value; }
        }
    }
}
