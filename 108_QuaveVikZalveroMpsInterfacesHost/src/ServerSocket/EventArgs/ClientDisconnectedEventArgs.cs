/*
 * Carries a client-disconnected notification with only a server name and a client number; unlike
 * the connected args, it holds no Socket.
 */
using System;
using System.Net.Sockets;
namespace QuaveVik.Zalvero.Mps.Interfaces.Host.ServerSocket.EventArgs
{
    public class ClientDisConnectedEventArgs : System.EventArgs
    {
        private string serverName;
        private int clientNumber;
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
    }
}
