/*
 * Wraps an asynchronous TCP socket that connects by host name or IP address and sends strings in
 * the encoding chosen at construction: ASCII text, hex digits, or UTF-16 little-endian. A connect
 * call blocks on _connectDone until ConnectCallback finishes, and on success that callback starts
 * a receive loop. The loop adds decoded text to a buffer until both StartOfText and EndOfText
 * appear, then publishes the text through ReceivedPacket. Results and failures are reported
 * through string properties that raise PropertyChanged, often from socket callback threads rather
 * than the caller's thread. Send, the connect methods, Disconnect and Close catch their own
 * exceptions and report them through Error instead of throwing.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

using QuaveVik.Zalvero.CadEx.Server.Common.Helpers;

namespace QuaveVik.Zalvero.CadEx.Server.Common.TcpClient
{
    /// <summary>
    /// Holds one socket at a time in _clientSocket, and each connect call replaces it. StartOfText
    /// and EndOfText must be set before connecting, because ConnectCallback starts the receive loop
    /// straight away.
    /// </summary>
    public class TcpClient : INotifyPropertyChanged
    {
        #region Declarations

        /// <summary>
        /// Set by ConnectCallback on success and on failure alike, so a connect method's WaitOne
        /// returns either way; reset at the start of each connect call.
        /// </summary>
        readonly ManualResetEvent _connectDone = new ManualResetEvent(false);
        /// <summary>
        /// Set by SendCallback after each send completes or fails.
        /// </summary>
        readonly ManualResetEvent _sendDone = new ManualResetEvent(false);
        /// <summary>
        /// Set when a framed packet is published, when the peer closes (zero bytes read), or when
        /// receiving fails.
        /// </summary>
        readonly ManualResetEvent _receiveDone = new ManualResetEvent(false);
        /// <summary>
        /// Created by the connect methods and null until one of them runs; in that case Send,
        /// Disconnect and Close throw inside their try blocks and the exception ends up in Error.
        /// </summary>
        public Socket _clientSocket;
        LingerOption _lingerOption;
        /// <summary>
        /// Its text form (address and port) becomes SessionID in ConnectCallback, and its address
        /// family decides the socket type created.
        /// </summary>
        IPEndPoint _remoteEndPoint;
        /// <summary>
        /// Fixed at construction and used in both directions: Send picks its encoding from it, and
        /// ReceiveCallback picks its decoding from it.
        /// </summary>
        DataFormatType _dataFormatType;
        // Keeps a trailing odd byte between reads in BYTE mode, so a character split across reads is decoded whole.
        Decoder _byteDecoder = new UnicodeEncoding(false, false).GetDecoder();

        /// <summary>
        /// _isDebug gates only the informational trace written by the property setters; Error is
        /// logged to the error source whatever its value.
        /// </summary>
        TraceSource _tcpTraceLogSource;
        TraceSource _tcpErrorLogSource;
        bool _isDebug;

        // Received data string.
        string response = String.Empty;
        string sentPacket;
        string _sessionID;
        string _receivedPacket;
        string _communicationState;
        string _error;

        #endregion Declarations

        #region Constructor

        /// <summary>
        /// The debug flag is read once here, so changing the IsDebugInternalChat setting later has
        /// no effect on an existing instance.
        /// </summary>
        public TcpClient(DataFormatType dataFomratType)
        {
            _tcpTraceLogSource = new TraceSource("TcpTraceLogSource", SourceLevels.All);
            _tcpErrorLogSource = new TraceSource("TcpErrorLogSource", SourceLevels.All);
            _isDebug = Convert.ToBoolean(AppConfigIO.GetXMLSetting("IsDebugInternalChat"));
            _dataFormatType = dataFomratType;
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// Frame incoming data: ReceiveCallback publishes only when the buffered text contains both
        /// markers. They must be non-null before data arrives, because string.Contains throws on
        /// null and the loop would end as Disconnected. An empty marker matches any text, so every
        /// read would be published.
        /// </summary>
        public string StartOfText { get; set; }
        public string EndOfText { get; set; }

        /// <summary>
        /// A plain auto-property that raises no PropertyChanged; observers that need notifications
        /// watch CommunicationState.
        /// </summary>
        public bool IsConnected { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Runs on a socket callback thread when BeginConnect completes. EndConnect rethrows any
        /// connect failure, which lands in the catch blocks; these still release the waiting
        /// connect method.
        /// </summary>
        private void ConnectCallback(IAsyncResult ar)
        {
            try
            {
                Socket client = (Socket)ar.AsyncState;

                client.EndConnect(ar);

                IsConnected = true;
                // The event is set before the receive loop starts and before SessionID and
                // CommunicationState change, so the connect method may return before those
                // properties are updated.
                _connectDone.Set();

                // Starts the first read; ReceiveCallback re-arms itself after every read that
                // returns data.
                Receive(client);
                SessionID = _remoteEndPoint.ToString();
                CommunicationState = "Connected";
            }
            catch (SocketException sx)
            {
                IsConnected = false;
                _connectDone.Set();
                SessionID = _remoteEndPoint.ToString();
                CommunicationState = "Disconnected";
                Error = sx.ToString();
            }
            catch (Exception ex)
            {
                IsConnected = false;
                _connectDone.Set();
                SessionID = _remoteEndPoint.ToString();
                CommunicationState = "Disconnected";
                Error = ex.ToString();
            }
        }

        /// <summary>
        /// Starts an asynchronous send and returns without waiting; completion or failure arrives
        /// in SendCallback. SentPacket is set before the send is issued, so it is reported even if
        /// the send later fails.
        /// </summary>
        public void Send(String data)
        {
            try
            {
                switch (_dataFormatType)
                {
                    case DataFormatType.ASCII:
                        {
                            // Encoding.ASCII replaces characters above 127 with '?', and
                            // SentPacket is decoded back from these bytes. It therefore shows what
                            // actually went out: "café" is reported as "caf?".
                            byte[] byteData = Encoding.ASCII.GetBytes(data);
                            string packet = ConvertBtyeArrayToString(byteData);
                            SentPacket = packet;
                            _clientSocket.BeginSend(byteData, 0, byteData.Length, SocketFlags.None, SendCallback, _clientSocket);
                        }
                        break;
                    case DataFormatType.HEX:
                        {
                            // An odd-length string makes the last Substring run past the end and
                            // throw, which the catch below turns into Error.
                            byte[] byteData = HexToByteArray(data);
                            SentPacket = data;
                            _clientSocket.BeginSend(byteData, 0, byteData.Length, SocketFlags.None, SendCallback, _clientSocket);
                        }
                        break;
                    case DataFormatType.BYTE:
                        {
                            // Sends UTF-16 little-endian without a byte order mark, two bytes per
                            // character: "AB" goes out as 41 00 42 00, matching the decoder used
                            // on receive.
                            byte[] byteData = new UnicodeEncoding(false, false).GetBytes(data);
                            SentPacket = data;
                            _clientSocket.BeginSend(byteData, 0, byteData.Length, SocketFlags.None, SendCallback, _clientSocket);
                        }
                        break;
                }
            }
            catch (SocketException sx)
            {
                Error = sx.ToString();
            }
            catch (Exception ex)
            {
                Error = ex.ToString();
            }
        }

        /// <summary>
        /// EndSend completes the operation started in Send, so send errors surface here rather than
        /// in Send.
        /// </summary>
        private void SendCallback(IAsyncResult ar)
        {
            try
            {
                Socket client = (Socket)ar.AsyncState;

                client.EndSend(ar);
                _sendDone.Set();
            }
            catch (SocketException sx)
            {
                _sendDone.Set();
                Error = sx.ToString();
            }
            catch (Exception ex)
            {
                _sendDone.Set();
                Error = ex.ToString();
            }
        }

        /// <summary>
        /// Allocates a fresh TcpPacket for the connection. Resetting _byteDecoder first drops any
        /// odd byte left over from an earlier connection.
        /// </summary>
        private void Receive(Socket client)
        {
            try
            {
                var pkt = new TcpPacket();
                pkt._workSocket = client;
                _byteDecoder.Reset();
                client.BeginReceive(pkt._buffer, 0, TcpPacket._bufferSize, SocketFlags.None, ReceiveCallback, pkt);
            }
            catch (SocketException sx)
            {
                Error = sx.ToString();
            }
            catch (Exception ex)
            {
                Error = ex.ToString();
            }
        }

        /// <summary>
        /// Decodes each chunk according to _dataFormatType and appends it to the packet's
        /// StringBuilder, so a message split across several reads is assembled before the marker
        /// check.
        /// </summary>
        private void ReceiveCallback(IAsyncResult ar)
        {
            try
            {
                var pkt = (TcpPacket)ar.AsyncState;
                Socket client = pkt._workSocket;
                int bytesRead = client.EndReceive(ar);
                if (bytesRead > 0)
                {
                    switch (_dataFormatType)
                    {
                        case DataFormatType.HEX:
                            // Appends each byte as two uppercase hex digits with no separators;
                            // bytes 0x0A 0xFF add "0AFF".
                            pkt._sb.Append(ByteArrayToHex(pkt._buffer.Take(bytesRead).ToArray(), true));
                            break;
                        case DataFormatType.ASCII:
                            pkt._sb.Append(Encoding.ASCII.GetString(pkt._buffer, 0, bytesRead));
                            break;
                        case DataFormatType.BYTE:
                            // The decoder keeps its state between calls. If 41 00 42 arrives in
                            // one read and 00 in the next, the first read yields 'A' and holds
                            // 0x42, and the second completes 'B'.
                            var byteChars = new char[_byteDecoder.GetCharCount(pkt._buffer, 0, bytesRead)];
                            int charCount = _byteDecoder.GetChars(pkt._buffer, 0, bytesRead, byteChars, 0);
                            pkt._sb.Append(byteChars, 0, charCount);
                            break;
                    }

                    response = pkt._sb.ToString();
                    // Both markers only need to appear somewhere in the buffer, in any order. When
                    // they do, the whole buffer is published, including anything after EndOfText,
                    // and then cleared.
                    if (response.Contains(StartOfText) && response.Contains(EndOfText))
                    {
                        if (_remoteEndPoint != null)
                        {
                            ReceivedPacket = response;
                        }
                        else
                        {
                            ReceivedPacket = response;
                        }
                        _receiveDone.Set();
                        pkt._sb.Length = 0;
                        response = string.Empty;
                    }
                    // Re-arms with the same packet object, so unframed text keeps building up
                    // across reads.
                    client.BeginReceive(pkt._buffer, 0, TcpPacket._bufferSize, SocketFlags.None, ReceiveCallback, pkt);
                }
                else if (bytesRead == 0)
                {
                    // Zero bytes means the peer closed its side. The loop stops here because
                    // BeginReceive is not called again, and any partial text is dropped.
                    IsConnected = false;
                    _receiveDone.Set();
                    pkt._sb.Length = 0;
                    response = string.Empty;
                    CommunicationState = "Disconnected";
                }
            }
            catch (SocketException sx)
            {
                // Any receive failure also ends the loop and reports the connection as
                // Disconnected.
                IsConnected = false;
                _receiveDone.Set();
                response = string.Empty;
                CommunicationState = "Disconnected";
                Error = sx.ToString();
            }
            catch (Exception ex)
            {
                IsConnected = false;
                _receiveDone.Set();
                response = string.Empty;
                CommunicationState = "Disconnected";
                Error = ex.ToString();
            }
        }

        /// <summary>
        /// Returns an empty string if decoding throws, after logging the message to the error
        /// source.
        /// </summary>
        private string ConvertBtyeArrayToString(byte[] bytes)
        {
            string packet = string.Empty;

            try
            {
                packet = Encoding.ASCII.GetString(bytes);
            }
            catch (Exception ex)
            {
                _tcpErrorLogSource.TraceEvent(TraceEventType.Error, 1, "{0}", ex.Message);
            }
            return packet;
        }

        private byte[] HexToByteArray(string hex)
        {
            // Takes every even index and parses the two characters starting there as base 16: for
            // "0AFF", indexes 0 and 2 give 0x0A and 0xFF.
            return Enumerable.Range(0, hex.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(hex.Substring(x, 2), 16)).ToArray();
        }

        private string ByteArrayToHex(byte[] packet, bool removeBreaks)
        {
            // BitConverter.ToString gives "0A-FF"; with removeBreaks the dashes are dropped,
            // leaving "0AFF".
            string hexPacket = BitConverter.ToString(packet);
            if (removeBreaks)
            {
                hexPacket = hexPacket.Replace("-", "");
            }
            return hexPacket;
        }

        /// <summary>
        /// Resolves the name through DNS and connects to the last address in the returned list. An
        /// empty list throws before any socket is created and only sets Error.
        /// </summary>
        public void ConnectByHostName(string hostName, int port)
        {
            try
            {
                _connectDone.Reset();
                IPAddress[] addressList = Dns.GetHostEntry(hostName).AddressList;

                _remoteEndPoint = new IPEndPoint(addressList[addressList.Length - 1], port);

                _clientSocket = new Socket(_remoteEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);

                // Linger enabled with a zero timeout makes closing the socket reset the connection
                // at once and discard unsent data, instead of closing gracefully.
                _lingerOption = new LingerOption(true, 0);
                _clientSocket.LingerState = _lingerOption;

                CommunicationState = "Connecting";
                _clientSocket.BeginConnect(_remoteEndPoint, ConnectCallback, _clientSocket);
                // Waits with no timeout. ConnectCallback sets the event on every path, so this
                // returns once the attempt succeeds or fails. If BeginConnect itself throws,
                // control jumps to the catch and the wait is skipped.
                _connectDone.WaitOne();
            }
            catch (SocketException sx)
            {
                Error = sx.ToString();
            }
            catch (Exception ex)
            {
                Error = ex.ToString();
            }
        }

        /// <summary>
        /// Follows the same sequence as ConnectByHostName but parses the address directly.
        /// Malformed text makes IPAddress.Parse throw, which is reported through Error and no
        /// connection is attempted.
        /// </summary>
        public void ConnectByIPAddress(string iPAddress, int port)
        {
            try
            {
                _connectDone.Reset();
                _remoteEndPoint = new IPEndPoint(IPAddress.Parse(iPAddress), port);
                _clientSocket = new Socket(_remoteEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);

                _lingerOption = new LingerOption(true, 0);
                _clientSocket.LingerState = _lingerOption;

                CommunicationState = "Connecting";
                _clientSocket.BeginConnect(_remoteEndPoint, ConnectCallback, _clientSocket);
                _connectDone.WaitOne();
            }
            catch (SocketException sx)
            {
                Error = sx.ToString();
            }
            catch (Exception ex)
            {
                Error = ex.ToString();
            }
        }

        /// <summary>
        /// Shuts down both directions before calling Socket.Disconnect, which receives reUse.
        /// IsConnected and CommunicationState change before the socket calls, so observers see
        /// Disconnecting even if shutdown then fails.
        /// </summary>
        public void Disconnect(bool reUse)
        {
            try
            {
                IsConnected = false;
                CommunicationState = "Disconnecting";
                _clientSocket.Shutdown(SocketShutdown.Both);
                _clientSocket.Disconnect(reUse);
            }
            catch (SocketException sx)
            {
                IsConnected = false;
                CommunicationState = "Disconnected";
                Error = sx.ToString();
            }
            catch (Exception ex)
            {
                IsConnected = false;
                CommunicationState = "Disconnected";
                Error = ex.ToString();
            }
        }

        /// <summary>
        /// Shuts down and releases the socket. A later connect call creates a new socket rather
        /// than reusing this one.
        /// </summary>
        public void Close()
        {
            try
            {
                IsConnected = false;
                CommunicationState = "Closing";
                _clientSocket.Shutdown(SocketShutdown.Both);
                _clientSocket.Close();
            }
            catch (SocketException sx)
            {
                IsConnected = false;
                CommunicationState = "Closed";
                Error = sx.ToString();
            }
            catch (Exception ex)
            {
                IsConnected = false;
                CommunicationState = "Closed";
                Error = ex.ToString();
            }
        }

        #endregion Methods

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Handlers run synchronously on whatever thread sets the property, which for most
        /// properties is a socket callback thread.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion Events

        #region Properties

        /// <summary>
        /// The SentPacket property. 
        /// </summary>
        public string SentPacket
        {
            get { return sentPacket; }
            set
            {
                sentPacket = value;
                // Assigning null stores the value but neither logs nor raises PropertyChanged. The
                // same holds for SessionID, ReceivedPacket, CommunicationState and Error.
                if (value != null)
                {
                    if (_isDebug)
                    {
                        _tcpTraceLogSource.TraceEvent(TraceEventType.Information, 3, "TcpClient - Sent packet {0}", sentPacket);
                    }
                    OnPropertyChanged("SentPacket");
                }
            }
        }
        /// <summary>
        /// The SessionID property. 
        /// </summary>
        public string SessionID
        {
            get { return _sessionID; }
            set
            {
                _sessionID = value;
                if (value != null)
                {
                    if (_isDebug)
                    {
                        _tcpTraceLogSource.TraceEvent(TraceEventType.Information, 3, "TcpClient - Session ID {0}", _sessionID);
                    }
                    OnPropertyChanged("SessionID");
                }
            }
        }

        /// <summary>
        /// The ReceivedPacket property. 
        /// </summary>
        public string ReceivedPacket
        {
            get { return _receivedPacket; }
            set
            {
                _receivedPacket = value;
                if (value != null)
                {
                    if (_isDebug)
                    {
                        _tcpTraceLogSource.TraceEvent(TraceEventType.Information, 3, "TcpClient - Received packet {0}", _receivedPacket);
                    }
                    OnPropertyChanged("ReceivedPacket");
                }
            }
        }

        /// <summary>
        /// The CommunicationState property. 
        /// </summary>
        public string CommunicationState
        {
            get { return _communicationState; }
            set
            {
                _communicationState = value;
                if (value != null)
                {
                    if (_isDebug)
                    {
                        _tcpTraceLogSource.TraceEvent(TraceEventType.Information, 3, "TcpClient - CommunicationState {0}", _communicationState);
                    }
                    OnPropertyChanged("CommunicationState");
                }
            }
        }

        /// <summary>
        /// The Error property. 
        /// </summary>
        public string Error
        {
            get { return _error; }
            set
            {
                _error = value;
                if (value != null)
                {
                    // Errors are logged regardless of _isDebug.
                    _tcpErrorLogSource.TraceEvent(TraceEventType.Error, 1, "TcpClient - Error {0}", _error);
                    OnPropertyChanged("Error");
                }
            }
        }

        #endregion Properties

    }

    /// <summary>
    /// Receive state for one connection: the socket being read, a 2048-byte buffer reused for every
    /// read, and the StringBuilder that holds decoded text until a framed packet is published.
    /// </summary>
    public class TcpPacket
    {
        public Socket _workSocket;
        public const int _bufferSize = 2048;
        public byte[] _buffer = new byte[_bufferSize];
        public StringBuilder _sb = new StringBuilder();
    }
}
