using System.Net.Sockets;
using System.Text;

namespace RemoteConnectionManager.Connections.ExtServerSocket
{
    /// <summary>
    /// Receive state of one accepted client: its socket and number, the receive buffer, and the
    /// text received so far (sb) that has not yet made a whole message.
    /// </summary>
    internal class SocketPacket
    {
        public Socket currentSocket;
        public int clientNumber;
        public byte[] dataBuffer = new byte[1024];
        public StringBuilder sb = new StringBuilder();

        public SocketPacket(Socket socket, int clientNumber)
        {
            this.currentSocket = socket;
            this.clientNumber = clientNumber;
        }
    }
}
