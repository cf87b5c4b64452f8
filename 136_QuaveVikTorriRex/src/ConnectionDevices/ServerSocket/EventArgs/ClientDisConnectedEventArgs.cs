/*
 * Holds the server name and a client number for a client-disconnected notification as plain
 * settable properties; AsyncServer uses the same-named class in the enclosing namespace instead.
 */
using System;
using System.Net.Sockets;

namespace QuaveVik.TorriRex.ConnectionDevices.ServerSocket.EventArgs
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
