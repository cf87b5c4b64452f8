using System.Net.Sockets;
using System.Text;

namespace QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient
{
    // State object for receiving data from remote device.
    public class TcpPacket
    {
        public Socket _workSocket;
        public const int _bufferSize = 2048;
        /// <summary>
        /// Each receive can fill at most _bufferSize (2048) bytes.
        /// </summary>
        public byte[] _buffer = new byte[_bufferSize];
        public StringBuilder _sb = new StringBuilder();
    }
}
