/*
 * Per-read state for a receive chain: its socket, a 2048-byte buffer, and the text gathered so
 * far.
 */
using System.Text;
using System.Net.Sockets;

namespace QuaveVik.Zalvero.State.Generic.AsyncTcpClient
{
    public class TcpPacket
    {
        public Socket _workSocket;
        public const int _bufferSize = 2048;
        public byte[] _buffer = new byte[_bufferSize];
        public StringBuilder _sb = new StringBuilder();
    }
}
