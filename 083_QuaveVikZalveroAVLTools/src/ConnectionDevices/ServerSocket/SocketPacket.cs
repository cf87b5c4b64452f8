/*
 * Holds per-connection state for an asynchronous socket receive: the socket, the peer's endpoint,
 * a 1024-byte receive buffer and a StringBuilder, all public so callbacks can reach them.
 */
using System.Net.Sockets;
using System.Net;
using System.Text;

namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ServerSocket
{
    public class SocketPacket
    {
        private Socket currentSocket;

        public StringBuilder sb = new StringBuilder();
        /// <summary>
        /// Fixed at 1024 bytes, so one receive into it returns at most that many.
        /// </summary>
        public byte[] dataBuffer = new byte[1024];
        public EndPoint RemoteEndPoint;

        public SocketPacket(Socket socket, EndPoint remoteEndPoint)
        {
            currentSocket = socket;
            RemoteEndPoint = remoteEndPoint;
        }

        /// <summary>
        /// Gets or sets a socket.
        /// </summary>
        public Socket CurrentSocket
        {
            get { return currentSocket; }
            set { currentSocket = value; }
        }
    }
}
