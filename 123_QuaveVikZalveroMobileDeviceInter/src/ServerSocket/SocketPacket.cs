using System.Net;
using System.Net.Sockets;
using System.Text;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.ServerSocket
{
    /// <summary>
    /// State of one receive on a client socket: the socket, its receive buffer and the text gathered so far.
    /// </summary>
    public class SocketPacket
    {
        public Socket CurrentSocket;
        public EndPoint RemoteEndPoint;
        public byte[] dataBuffer = new byte[8192];
        public StringBuilder sb = new StringBuilder();
        // Keeps a trailing odd byte between reads in BYTE mode, so a character split across reads is decoded whole.
        public Decoder byteDecoder = new UnicodeEncoding(false, false).GetDecoder();

        public SocketPacket(Socket socket, EndPoint remoteEndPoint)
        {
            CurrentSocket = socket;
            RemoteEndPoint = remoteEndPoint;
        }
    }
}
