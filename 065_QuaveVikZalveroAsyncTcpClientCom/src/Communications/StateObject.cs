/*
 * Holds the socket, a 2048-byte read buffer and the accumulated text for one receive loop.
 */
using System.Net.Sockets;
using System.Text;

namespace QuaveVik.Zalvero.AsyncTcpClient.Common.Communications
{
    public class StateObject
    {
        public Socket workSocket = null;
        public const int BufferSize = 2048;
        public byte[] buffer = new byte[BufferSize];
        public StringBuilder sb = new StringBuilder();
    }
}
