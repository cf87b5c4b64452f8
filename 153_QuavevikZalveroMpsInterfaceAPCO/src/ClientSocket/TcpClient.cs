/*
 * Runs a framed TCP client connection and reports its activity as events on a shared EventBoard.
 * Outgoing text goes through SendMessage into a send queue, whose background thread wraps it in
 * StartOfText and EndOfText, encodes it per DataFormatType and writes it asynchronously. Incoming
 * bytes are read by a chain of BeginReceive callbacks, decoded the same way, split into frames at
 * the markers and put on a receive queue, whose own thread posts each frame as
 * TcpClientDataReceivedEventArgs. A connect call must come first, since Send, Receive and the
 * close methods all use the socket and endpoint it creates. Tracing can be switched on or off at
 * runtime through TraceOnEventArgs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using QuaveVik.Zalvero.Mps.MDBPoller.Queues;
using Quavevik.Zalvero.Mps.Interface.APCO.ClientSocket.EventArgs;
using Quavevik.Zalvero.Mps.Interface.APCO.ClientSocket.Enums;
using Quavevik.Zalvero.Mps.Interface.APCO.Helpers;

using Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents;
using Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs;

namespace Quavevik.Zalvero.Mps.Interface.APCO.ClientSocket
{
	public class TcpClient: IEventBoardSubscriber, IDisposable
	{
		/// <summary>
		/// Gates the Info-level trace events; errors are posted whether or not it is set.
		/// </summary>
		bool _traceOn;

        /// <summary>
        /// Created anew by each connect call and null until then.
        /// </summary>
        public Socket _clientSocket;
		LingerOption _lingerOption;
		IPEndPoint _remoteEndPoint;
		DataFormatType _dataFormatType;
		// Keeps a trailing odd byte between reads in BYTE mode, so a character split across reads is decoded whole.
		Decoder _byteDecoder = new UnicodeEncoding(false, false).GetDecoder();
		EventBoard _eventBoard;

		BlockingQueue _sendQueue;
		Thread _sendQueueThread;

		BlockingQueue _receiveQueue;
		Thread _receiveQueueThread;

        /// <summary>
        /// _connectDone lets the connect methods block until ConnectCallback has run, whether the
        /// connect succeeded or failed.
        /// </summary>
        private ManualResetEvent _connectDone = new ManualResetEvent(false);
        private ManualResetEvent _sendDone = new ManualResetEvent(false);
        private ManualResetEvent _receiveDone = new ManualResetEvent(false);

        /// <summary>
        /// Text gathered by the current read loop, cut down to what follows the last complete
        /// frame; it is cleared when the connection ends.
        /// </summary>
        private String response = String.Empty;

        bool _sendThreadDone = false;
        bool _receiveThreadDone = false;
        bool _disposed = false;
        bool _done = false;

        /// <summary>
        /// Frame markers, added around each outgoing message and searched for in incoming text. In
        /// HEX mode they become part of the string that is hex-decoded, so they must be hex digit
        /// pairs, and incoming matches are made against uppercase hex text.
        /// </summary>
        public string StartOfText { get; set; }

        public string EndOfText { get; set; }

        public bool IsConnected { get; set; }
        public string ListenIPAddress { get; set; }

        /// <summary>
        /// Subscribes to the event board and starts both worker threads at once, as background
        /// threads that do not keep the process alive. Messages queued before a connect reach Send
        /// with no socket and end as error events.
        /// </summary>
        public TcpClient(DataFormatType dataFormatType, EventBoard eventBoard, bool traceOn)
		{
			_traceOn = traceOn;
			_eventBoard = eventBoard;
			_eventBoard.AddSubscriber(this);
			_dataFormatType = dataFormatType;

			_sendQueue = new BlockingQueue();
			_sendQueueThread = new Thread(ThreadProcSend);
			_sendQueueThread.IsBackground = true;
			_sendQueueThread.Name = "SendQueue";
			_sendQueueThread.Start();

			_receiveQueue = new BlockingQueue();
			_receiveQueueThread = new Thread(ThreadProcReceive);
			_receiveQueueThread.IsBackground = true;
			_receiveQueueThread.Name = "ReceiveQueue";
			_receiveQueueThread.Start();
		}

		#region private methods

		/// <summary>
		/// Sends each message taken from _sendQueue; an exception is posted as an error trace and
		/// the loop goes on.
		/// </summary>
		void ThreadProcSend()
		{
			while (!_sendThreadDone)
			{
				try
				{
					string buffer = (string)_sendQueue.Dequeue();
					ProcessSendMessage(buffer);
				}
				catch (System.Exception ex)
				{
					_eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "ThreadProcSend", ex.ToString(), TraceLevel.Error));
				}
			}
		}

		/// <summary>
		/// Delivers the frames found by ReceiveCallback, so subscribers get received data on this
		/// thread rather than on the socket callback thread.
		/// </summary>
		void ThreadProcReceive()
		{
			while (!_receiveThreadDone)
			{
				try
				{
					string buffer = (string)_receiveQueue.Dequeue();
					ProcessReceiveMessage(buffer);
				}
				catch (System.Exception ex)
				{
					_eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "ThreadProcReceive", ex.ToString(), TraceLevel.Error));
				}
			}
		}

		void ProcessSendMessage(string data)
		{
			Send(StartOfText + data + EndOfText);
		}

		void ProcessReceiveMessage(string data)
		{
			// RemoteAddress here holds only the IP address, while the connection events carry the
			// address with its port.
			_eventBoard.PostEvent(this, new TcpClientDataReceivedEventArgs(_remoteEndPoint.Address.ToString(), data));
		}

		#endregion

		#region EventBoard Message Processors

		public void EventBoard_EventPosted(object sender, System.EventArgs e)
		{
			if (e is Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceOnEventArgs)
				OnTraceOn(sender, (Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceOnEventArgs)e);
		}

		protected void OnTraceOn(object sender, Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceOnEventArgs e)
		{
			_traceOn = e.TraceOn;
		}

		#endregion

		#region Private Network methods

		/// <summary>
		/// Every branch sets _connectDone, so the connect method waiting on it returns. On success
		/// the read loop is started before the connection is announced.
		/// </summary>
		private void ConnectCallback(IAsyncResult ar)
		{
			try
			{
				Socket client = (Socket)ar.AsyncState;
				client.EndConnect(ar);

				IsConnected = true;
				_connectDone.Set();

				Receive(client);

				if (_traceOn)
					_eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "ConnectCallback", "Connected to RemoteEndPoint : " + _remoteEndPoint.ToString(), TraceLevel.Info));

				_eventBoard.PostEvent(this, new TcpClientConnectedEventArgs(_remoteEndPoint.ToString(), true, ("")));
			}
			catch (SocketException ex)
			{
				IsConnected = false;
				_connectDone.Set();
				_eventBoard.PostEvent(this, new TcpClientConnectedEventArgs(_remoteEndPoint.ToString(), false, ex.ToString()));
			}
			catch (System.Exception ex)
			{
				IsConnected = false;
				_connectDone.Set();
				_eventBoard.PostEvent(this, new TcpClientConnectedEventArgs(_remoteEndPoint.ToString(), false, ex.ToString()));
			}
		}

		/// <summary>
		/// Encodes the framed text per DataFormatType and starts an asynchronous write. It returns
		/// without waiting for SendCallback, so the send thread can move on to the next message
		/// while this one is in flight, and the data-sent event is posted before the write
		/// completes.
		/// </summary>
		private void Send(string data)
		{
			try
			{
				if (_traceOn)
					_eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Send", "Sending : " + data, TraceLevel.Info));

				switch (_dataFormatType)
				{
				case DataFormatType.HEX:
					// For example, "0A1B" becomes the bytes 0x0A, 0x1B; the event text is those
					// bytes read as ASCII, not the hex string.
					byte[] hexData = HexToByteArray(data);
					_eventBoard.PostEvent(this, new TcpClientDataSentEventArgs(_remoteEndPoint.ToString(), ConvertBtyeArrayToString(hexData)));
					_clientSocket.BeginSend(hexData, 0, hexData.Length, 0, new AsyncCallback(SendCallback), _clientSocket);
					break;

				case DataFormatType.ASCII:
					byte[] asciiData = Encoding.ASCII.GetBytes(data);
					_eventBoard.PostEvent(this, new TcpClientDataSentEventArgs(_remoteEndPoint.ToString(), ConvertBtyeArrayToString(asciiData)));
					_clientSocket.BeginSend(asciiData, 0, asciiData.Length, 0, new AsyncCallback(SendCallback), _clientSocket);
					break;

				case DataFormatType.BYTE:
					// UTF-16 little-endian without a byte order mark: "AB" becomes 41 00 42 00.
					byte[] byteData = new UnicodeEncoding(false, false).GetBytes(data);
					_eventBoard.PostEvent(this, new TcpClientDataSentEventArgs(_remoteEndPoint.ToString(), data));
					_clientSocket.BeginSend(byteData, 0, byteData.Length, 0, new AsyncCallback(SendCallback), _clientSocket);
					break;
				}
			}
			catch (SocketException ex)
			{
				_eventBoard.PostEvent(this, new TcpClientErrorEventArgs(ex.ToString()));
			}
			catch (System.Exception ex)
			{
				_eventBoard.PostEvent(this, new TcpClientErrorEventArgs(ex.ToString()));
			}
		}

		/// <summary>
		/// Reports how many bytes the write sent; failures become error events.
		/// </summary>
		private void SendCallback(IAsyncResult ar)
		{
			try
			{
				Socket client = (Socket)ar.AsyncState;

				int bytesSent = client.EndSend(ar);

				_sendDone.Set();

				if (_traceOn)
					_eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "SendCallback", "Bytes sent : " + bytesSent, TraceLevel.Info));
			}
			catch (SocketException ex)
			{
				_sendDone.Set();

				_eventBoard.PostEvent(this, new TcpClientErrorEventArgs(ex.ToString()));
			}
			catch (System.Exception ex)
			{
				_sendDone.Set();

				_eventBoard.PostEvent(this, new TcpClientErrorEventArgs(ex.ToString()));
			}
		}

		/// <summary>
		/// Begins the read loop for a new connection with a fresh packet. The decoder is reset so
		/// that an odd byte left over from an earlier connection cannot join the new data.
		/// </summary>
		private void Receive(Socket client)
		{
			try
			{
				TcpPacket newPacket = new TcpPacket();
				newPacket._workSocket = client;
				_byteDecoder.Reset();
				client.BeginReceive(newPacket._buffer, 0, 2048, 0, new AsyncCallback(ReceiveCallback), newPacket);
			}
			catch (SocketException ex)
			{
				_eventBoard.PostEvent(this, new TcpClientErrorEventArgs(ex.ToString()));
			}
			catch (System.Exception ex)
			{
				_eventBoard.PostEvent(this, new TcpClientErrorEventArgs(ex.ToString()));
			}
		}

		/// <summary>
		/// Handles one completed read: it decodes the bytes, appends them to the packet's text,
		/// queues every complete frame and issues the next read with the same packet, so partial
		/// frames carry over. A read of zero bytes means the peer closed the connection; that case
		/// and any exception end the loop without a further read.
		/// </summary>
		private void ReceiveCallback(IAsyncResult ar)
		{
			try
			{
				TcpPacket packet = (TcpPacket)ar.AsyncState;
				Socket client = packet._workSocket;

				int bytesRead = client.EndReceive(ar);

				if (bytesRead > 0)
				{
					switch (_dataFormatType)
					{
					case DataFormatType.HEX:
						// For example, the bytes 0x0A, 0x1B are appended as "0A1B".
						packet._sb.Append(ByteArrayToHex(packet._buffer.Take(bytesRead).ToArray(), true));
						break;

					case DataFormatType.ASCII:
						packet._sb.Append(Encoding.ASCII.GetString(packet._buffer, 0, bytesRead));
						break;

					case DataFormatType.BYTE:
						// For example, a 5-byte read yields 2 chars now; the fifth byte is joined
						// with the first byte of the next read.
						char[] byteChars = new char[_byteDecoder.GetCharCount(packet._buffer, 0, bytesRead)];
						int charCount = _byteDecoder.GetChars(packet._buffer, 0, bytesRead, byteChars, 0);
						packet._sb.Append(byteChars, 0, charCount);
						break;
					}

					response = packet._sb.ToString();

					if (_traceOn)
						_eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "ReceiveCallback", "Received data : " + response, TraceLevel.Info));

					// Each text between a start marker and the next end marker is queued as its
					// own frame. Any text after the last end marker is kept for the next read.
					int startIndex = response.IndexOf(StartOfText);
					// Searching for the end marker only after the start marker stops an end marker
					// that comes first from closing a frame.
					int endIndex = startIndex >= 0 ? response.IndexOf(EndOfText, startIndex + StartOfText.Length) : -1;
					// For example, with markers "<" and ">", the text "x<a><b" queues "a", drops
					// "x" and keeps "<b" for the next read.
					while (startIndex >= 0 && endIndex >= 0)
					{
						_receiveQueue.Enqueue(response.Substring(startIndex + StartOfText.Length, endIndex - startIndex - StartOfText.Length));
						_receiveDone.Set();
						response = response.Substring(endIndex + EndOfText.Length);
						// The builder is reset to the remainder so that the next read's text is
						// appended after it.
						packet._sb.Length = 0;
						packet._sb.Append(response);
						startIndex = response.IndexOf(StartOfText);
						endIndex = startIndex >= 0 ? response.IndexOf(EndOfText, startIndex + StartOfText.Length) : -1;
					}

					client.BeginReceive(packet._buffer, 0, 2048, 0, new AsyncCallback(ReceiveCallback), packet);
				}
				else if (bytesRead == 0)
				{
					IsConnected = false;
					_receiveDone.Set();

					packet._sb.Length = 0;
					response = string.Empty;

					_eventBoard.PostEvent(this, new TcpClientConnectedEventArgs(_remoteEndPoint.ToString(), false, "0 bytes read"));
				}
			}
			catch (SocketException ex)
			{
				IsConnected = false;
				_receiveDone.Set();
				response = string.Empty;
				_eventBoard.PostEvent(this, new TcpClientErrorEventArgs(ex.ToString()));
			}
			catch (System.Exception ex)
			{
				IsConnected = false;
				_receiveDone.Set();
				response = string.Empty;
				_eventBoard.PostEvent(this, new TcpClientErrorEventArgs(ex.ToString()));
			}
		}

		/// <summary>
		/// Reads the bytes as ASCII for the data-sent event; bytes above 0x7F come out as '?'.
		/// </summary>
		private string ConvertBtyeArrayToString(byte[] bytes)
		{
			string data = string.Empty;

			try
			{
                data = System.Text.Encoding.ASCII.GetString(bytes);
			}
			catch (System.Exception ex)
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "ConvertBtyeArrayToString", ex.ToString(), TraceLevel.Error));
			}

			return data;
		}

		private byte[] HexToByteArray(string hex)
		{
			// Takes each even index and parses the two characters there as one hex byte. An
			// odd-length string throws on its last pair, which Send reports as an error event.
			return Enumerable.Range(0, hex.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(hex.Substring(x, 2), 16)).ToArray();
		}

		private String ByteArrayToHex(byte[] packet, bool removeBreaks)
		{
			// BitConverter gives "0A-1B"; removing the dashes gives "0A1B".
			string hex = BitConverter.ToString(packet);

			if (removeBreaks)
				hex = hex.Replace("-", "");

			return hex;
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Accepts either a literal address or a host name, builds a new socket and blocks until
		/// ConnectCallback reports the result. A name with no addresses only posts an error trace,
		/// while a failed lookup throws and is posted as an error event.
		/// </summary>
		public void ConnectByHostName(String hostName, Int32 port)
		{
			try
			{
				IPAddress _iPAddress;
				// A literal IP address is used as it is; otherwise the host name is looked up and
				// its first address is used.
				if (IPAddress.TryParse(hostName, out _iPAddress) || (_iPAddress = Dns.GetHostAddresses(hostName).FirstOrDefault()) != null)
				{
					_remoteEndPoint = new IPEndPoint(_iPAddress, port);
					_clientSocket = new Socket(_remoteEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);

					// Linger on with a zero timeout makes closing the socket reset the connection
					// at once and drop any unsent data.
					_lingerOption = new LingerOption(true, 0);
					_clientSocket.LingerState = _lingerOption;

					if (_traceOn)
						_eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Connect", "Connecting to RemoteEndPoint by Hostname: " + _remoteEndPoint.ToString(), TraceLevel.Info));

					// Reset before BeginConnect so that a Set left over from an earlier connect
					// cannot release the wait early.
					_connectDone.Reset();
					_clientSocket.BeginConnect(_remoteEndPoint, new AsyncCallback(ConnectCallback), _clientSocket);
					_connectDone.WaitOne();
				}
				else
				{
					_eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Connect - SocketException", "Unable to resolve the IP Address", TraceLevel.Error));
				}
			}
			catch (SocketException ex)
			{
				_eventBoard.PostEvent(this, new TcpClientErrorEventArgs(ex.ToString()));
			}
			catch (System.Exception ex)
			{
				_eventBoard.PostEvent(this, new TcpClientErrorEventArgs(ex.ToString()));
			}
		}
		/// <summary>
		/// Works like ConnectByHostName but does no name lookup; text that is not an IP address
		/// only posts an error trace.
		/// </summary>
		public void ConnectByIPAddress(String iPAddress, Int32 port)
		{
			try
			{
				IPAddress _iPAddress;
				if (IPAddress.TryParse(iPAddress, out _iPAddress))
				{
					_remoteEndPoint = new IPEndPoint(_iPAddress, port);
					_clientSocket = new Socket(_remoteEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);

					_lingerOption = new LingerOption(true, 0);
					_clientSocket.LingerState = _lingerOption;

					if (_traceOn)
						_eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Connect", "Connecting to RemoteEndPoint by IPAddress: " + _remoteEndPoint.ToString(), TraceLevel.Info));

					_connectDone.Reset();
					_clientSocket.BeginConnect(_remoteEndPoint, new AsyncCallback(ConnectCallback), _clientSocket);
					_connectDone.WaitOne();
				}
				else
				{
					_eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Connect - SocketException", "Unable to resolve the IP Address", TraceLevel.Error));
				}
			}
			catch (SocketException ex)
			{
				_eventBoard.PostEvent(this, new TcpClientErrorEventArgs(ex.ToString()));
			}
			catch (System.Exception ex)
			{
				_eventBoard.PostEvent(this, new TcpClientErrorEventArgs(ex.ToString()));
			}
		}

		/// <summary>
		/// Announces the disconnection before shutting down. reUse is passed to Socket.Disconnect,
		/// where true lets the socket be reused.
		/// </summary>
		public void Disconnect(bool reUse )
		{
			try
			{
				if (_traceOn)
					_eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Disconnect", "Calling disconnect", TraceLevel.Info));

				IsConnected = false;
				_eventBoard.PostEvent(this, new TcpClientConnectedEventArgs(_remoteEndPoint.ToString(), false, "Client disconnected"));
				_clientSocket.Shutdown(SocketShutdown.Both);
				_clientSocket.Disconnect(reUse);
			}
			catch (SocketException ex)
			{
				IsConnected = false;
				_eventBoard.PostEvent(this, new TcpClientErrorEventArgs(ex.ToString()));
			}
			catch (System.Exception ex)
			{
				IsConnected = false;
				_eventBoard.PostEvent(this, new TcpClientErrorEventArgs(ex.ToString()));
			}
		}

		/// <summary>
		/// Like Disconnect, but closes the socket; a later connect call replaces it with a new one.
		/// </summary>
		public void Close()
		{
			try
			{
				if (_traceOn)
					_eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Close", "Calling close", TraceLevel.Info));

				IsConnected = false;
				_eventBoard.PostEvent(this, new TcpClientConnectedEventArgs(_remoteEndPoint.ToString(), false, "Client closed"));
				_clientSocket.Shutdown(SocketShutdown.Both);
				_clientSocket.Close();
			}
			catch (SocketException ex)
			{
				IsConnected = false;
				_eventBoard.PostEvent(this, new TcpClientErrorEventArgs(ex.ToString()));
			}
			catch (System.Exception ex)
			{
				IsConnected = false;
				_eventBoard.PostEvent(this, new TcpClientErrorEventArgs(ex.ToString()));
			}
		}

		/// <summary>
		/// Only queues the message. Framing, encoding and sending happen on the send thread, and
		/// failures arrive as events rather than exceptions.
		/// </summary>
		public void SendMessage(string Message)
		{
			_sendQueue.Enqueue(Message);
		}

		#endregion

		#region IDisposable

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Ends both worker threads with Thread.Abort and releases the queues; _disposed makes
		/// later calls do nothing.
		/// </summary>
		protected void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					_done = true;

					if (_sendQueueThread != null)
					{
						_sendQueueThread.Abort();
						_sendQueueThread = null;
					}

					if (_sendQueue != null)
					{
						_sendQueue = null;
					}

					if (_receiveQueueThread != null)
					{
						_receiveQueueThread.Abort();
						_receiveQueueThread = null;
					}

					if (_receiveQueue != null)
					{
						_receiveQueue = null;
					}
				}

				_disposed = true;
			}
		}

		#endregion

		/// <summary>
		/// Holds a single string in Data.
		/// </summary>
		internal class SendData
		{
			public SendData(string data)
			{
				Data = data;
			}

			public string Data;
		}

		internal class ReceiveData
		{
			public ReceiveData(string data)
			{
				Data = data;
			}

			public string Data;
		}
	}
}

namespace Quavevik.Zalvero.Mps.Interface.APCO.ClientSocket.EventArgs
{
	/// <summary>
	/// Posted on connect, failed connect, peer close, Disconnect and Close. Error is empty on
	/// success and otherwise holds the exception text or a short reason.
	/// </summary>
	public class TcpClientConnectedEventArgs : System.EventArgs
	{
		public TcpClientConnectedEventArgs(string remoteAddress, bool isConnected, string error)
		{
			_remoteAddress = remoteAddress;
			_isConnected = isConnected;
			_error = error;
		}
		private string _remoteAddress;
		public string RemoteAddress
		{
			get
			{
				return _remoteAddress;
			}
			set
			{
				_remoteAddress = value;
			}
		}
		private bool _isConnected;
		public bool IsConnected
		{
			get
			{
				return _isConnected;
			}
			set
			{
				_isConnected = value;
			}
		}
		private string _error;
		public string Error
		{
			get
			{
				return _error;
			}
			set
			{
				_error = value;
			}
		}

	}
}

namespace Quavevik.Zalvero.Mps.Interface.APCO.ClientSocket.EventArgs
{
	/// <summary>
	/// Carries the text of one frame, with its markers removed, from the receive thread.
	/// </summary>
	public class TcpClientDataReceivedEventArgs : System.EventArgs
	{
		public TcpClientDataReceivedEventArgs(string remoteAddress, string dataReceived)
		{
			_remoteAddress = remoteAddress;
			_dataReceived = dataReceived;
		}

		private string _remoteAddress;
		public string RemoteAddress
		{
			get
			{
				return _remoteAddress;
			}
			set
			{
				_remoteAddress = value;
			}
		}
		private string _dataReceived;
		public string DataReceived
		{
			get
			{
				return _dataReceived;
			}
			set
			{
				_dataReceived = value;
			}
		}
	}
}

namespace Quavevik.Zalvero.Mps.Interface.APCO.ClientSocket.EventArgs
{
	/// <summary>
	/// Carries what Send posts for each message: the ASCII reading of the bytes in HEX and ASCII
	/// modes, and the original string in BYTE mode.
	/// </summary>
	public class TcpClientDataSentEventArgs : System.EventArgs
	{
		public TcpClientDataSentEventArgs(string remoteAddress, string dataSent)
		{
			_remoteAddress = remoteAddress;
			_dataSent = dataSent;
		}

		private string _remoteAddress;
		public string RemoteAddress
		{
			get
			{
				return _remoteAddress;
			}
			set
			{
				_remoteAddress = value;
			}
		}
		private string _dataSent;
		public string DataSent
		{
			get
			{
				return _dataSent;
			}
			set
			{
				_dataSent = value;
			}
		}
	}
}

namespace Quavevik.Zalvero.Mps.Interface.APCO.ClientSocket.EventArgs
{
	/// <summary>
	/// Carries the text of an exception caught in a socket operation.
	/// </summary>
	public class TcpClientErrorEventArgs : System.EventArgs
	{
		public TcpClientErrorEventArgs(string error)
		{
			_error = error;
		}
		private string _error;
		public string Error
		{
			get
			{
				return _error;
			}
			set
			{
				_error = value;
			}
		}
	}
}

namespace Quavevik.Zalvero.Mps.Interface.APCO.ClientSocket.Enums
{
	/// <summary>
	/// Chooses how Send encodes and ReceiveCallback decodes: ASCII text, hex-digit text, or UTF-16
	/// little-endian text.
	/// </summary>
	public enum DataFormatType
	{
		ASCII, HEX, BYTE
	}
}
