/*
 * Holds one connection's read state: the socket, a 2048-byte receive buffer, and the text not yet
 * framed.
 */
using System.Net.Sockets;
using System.Text;

namespace Quavevik.Zalvero.Mps.Interface.APCO.ClientSocket
{
	public class TcpPacket
	{
		public Socket _workSocket = null;
		public const int _bufferSize = 2048;
		public byte[] _buffer = new byte[_bufferSize];
		public StringBuilder _sb = new StringBuilder();
	}
}
