/*
 * Holds the server name, a client number and the client's Socket for a client-connected
 * notification, each as a plain settable property with no checks; AsyncServer fills the same-named
 * class in the enclosing namespace, not this one.
 */
using System;
using System.Net.Sockets;

namespace QuaveVik.TorriRex.ConnectionDevices.ServerSocket.EventArgs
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

        public Socket ClientSocket
        {
            get { return clientSocket; }
            set { clientSocket = value; }
        }
    }
}
