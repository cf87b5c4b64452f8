/*
 * Connects over TCP to one remote endpoint, sends strings encoded by the chosen DataFormatType,
 * and reads continuously, cutting the received text into messages framed by StartOfText and
 * EndOfText. Connection changes, data and caught failures are posted as event objects on the
 * EventBoard passed to the constructor. A ConnectBy method blocks on _connectDone until
 * ConnectCallback sets it; that callback starts a receive chain in which ReceiveCallback re-arms
 * itself after each read until the peer closes or a read fails. SendMessage sends at once or
 * queues the text. Socket, endpoint, IsConnected and pending text are shared between caller and
 * socket callback threads.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Timers;
using QuaveVik.Zalvero.State.Generic.AsyncTcpClient.Enums;
using QuaveVik.Zalvero.State.Generic.AsyncTcpClient.EventArgs;
using QuaveVik.Zalvero.State.Generic.AsyncTcpClient.Queues;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;

using System.Diagnostics;

namespace QuaveVik.Zalvero.State.Generic.AsyncTcpClient
{
    public class TcpClient : IEventBoardSubscriber
    {
        /// <summary>
        /// Every event this class raises goes through this board; the constructor also subscribes
        /// this instance so trace switching arrives in EventBoard_EventPosted.
        /// </summary>
        private EventBoard _eventBoard;
        /// <summary>
        /// Gates only the informational and verbose traces; error traces are posted whatever its
        /// value.
        /// </summary>
        private bool _traceOn;

        #region Socket related fields
        public Socket _clientSocket;
        /// <summary>
        /// Set by ConnectCallback on success and on failure, releasing the ConnectBy call that
        /// waits on it; reset before each connect attempt.
        /// </summary>
        private ManualResetEvent _connectDone = new ManualResetEvent(false);
        private ManualResetEvent _sendDone = new ManualResetEvent(false);
        private ManualResetEvent _receiveDone = new ManualResetEvent(false);
        private LingerOption _lingerOption;
        /// <summary>
        /// Set by a ConnectBy call before its socket exists; its text is the address attached to
        /// connected, sent and received events.
        /// </summary>
        private IPEndPoint _remoteEndPoint;
        #endregion

        #region Data Format Fields
        private DataFormatType _dataFormatType;
        /// <summary>
        /// Little-endian UTF-16 without byte-order mark. The decoder holds a dangling odd byte from
        /// one read and joins it to the next, so a character split across reads still decodes;
        /// Receive resets it.
        /// </summary>
        private Decoder _byteDecoder = new UnicodeEncoding(false, false).GetDecoder();
        #endregion

        #region Timer Fields
        /// <summary>
        /// Capacity 100 is only a starting size for both queues; they grow as needed.
        /// </summary>
        private LockingQueue<string> _sendQueue = new LockingQueue<string>(100);
        private System.Timers.Timer _sendQueueTimer = new System.Timers.Timer();
        private double _sendQueueInterval;
        private LockingQueue<string> _receiveQueue = new LockingQueue<string>(100);
        private System.Timers.Timer _receiveQueueTimer = new System.Timers.Timer();
        private double _receiveQueueInterval;
        #endregion

        private double receiveQueueTimerInterval = 1000;
        private double sendQueueTimerInterval = 1000;
        private string _listenIPAddress = string.Empty;
        /// <summary>
        /// Text received but not yet cut into a message; ReceiveCallback rebuilds it from the
        /// packet builder on each read and empties it when the connection ends.
        /// </summary>
        private string response = string.Empty;

        /// <summary>
        /// Subscribes itself to the board at once, so eventBoard must not be null; _traceOn stays
        /// false until a TraceOnEventArgs arrives.
        /// </summary>
        public TcpClient(DataFormatType dataFormatType, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _dataFormatType = dataFormatType;
        }

        /// <summary>
        /// Only TraceOnEventArgs is acted on; any other posted event is ignored here.
        /// </summary>
        public void EventBoard_EventPosted(Object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }
        protected void OnTraceOn(Object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// StartOfText and EndOfText frame received messages in ReceiveCallback; an empty EndOfText
        /// makes a message run to the end of the current text.
        /// </summary>
        public string StartOfText { get; set; }
        public string EndOfText { get; set; }
        /// <summary>
        /// Written from socket callback threads as well as by Disconnect and Close.
        /// </summary>
        public bool IsConnected { get; set; }
        public bool UseSendQueue { get; set; }
        public bool UseReceiveQueue { get; set; }
        /// <summary>
        /// Setting either interval also copies the value into the matching underscore field; the
        /// default is 1000.
        /// </summary>
        public double ReceiveQueueTimerInterval
        {
            get
            {
                return receiveQueueTimerInterval;
            }
            set
            {
                receiveQueueTimerInterval = value;
                _receiveQueueInterval = receiveQueueTimerInterval;
            }
        }
        public double SendQueueTimerInterval
        {
            get
            {
                return sendQueueTimerInterval;
            }
            set
            {
                sendQueueTimerInterval = value;
                _sendQueueInterval = sendQueueTimerInterval;
            }
        }
        /// <summary>
        /// Local address of the connected socket, filled after a successful connect and emptied by
        /// Disconnect and Close.
        /// </summary>
        public string ListenIPAddress
        {
            get
            {
                return _listenIPAddress;
            }
            set
            {
                _listenIPAddress = value;
            }
        }

        /// <summary>
        /// Runs on a socket thread when BeginConnect finishes. On success it marks the client
        /// connected, wakes the waiting ConnectBy call, starts reading and posts a connected event;
        /// on failure it marks it disconnected, still wakes the caller, and posts a not-connected
        /// event, an error and an error trace.
        /// </summary>
        private void ConnectCallback(IAsyncResult ar)
        {
            try
            {
                Socket client = (Socket)ar.AsyncState;
                // EndConnect throws here when the connect failed, which sends control to the catch
                // blocks.
                client.EndConnect(ar);
                IsConnected = true;
                // Set here too: the connected event can reach its subscribers before the caller wakes.
                _listenIPAddress = ((IPEndPoint)client.LocalEndPoint).Address.ToString();
                _connectDone.Set();
                // Receive catches its own failures, so a failed BeginReceive posts an error but
                // leaves IsConnected true.
                Receive(client);

                if (_traceOn)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "ConnectCallback", "Connected to RemoteEndPoint : " + _remoteEndPoint.ToString(), TraceLevel.Info));
                }

                _eventBoard.PostEvent(this, new TcpClientConnectedEventArgs(_remoteEndPoint.ToString(), IsConnected));
            }
            catch (SocketException sEx)
            {
                IsConnected = false;
                // Set on the failure paths too; the ConnectBy call waits without a timeout and
                // would otherwise never return.
                _connectDone.Set();
                _eventBoard.PostEvent(this, new TcpClientConnectedEventArgs(_remoteEndPoint.ToString(), IsConnected));
                _eventBoard.PostEvent(this, new TcpClientErrorEventArgs(sEx.ToString()));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "ConnectCallback - SocketException", sEx.ToString(), TraceLevel.Error));
            }
            catch (Exception Ex)
            {
                IsConnected = false;
                _connectDone.Set();
                _eventBoard.PostEvent(this, new TcpClientConnectedEventArgs(_remoteEndPoint.ToString(), IsConnected));
                _eventBoard.PostEvent(this, new TcpClientErrorEventArgs(Ex.ToString()));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "ConnectCallback - Exception", Ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Encodes data by _dataFormatType, posts a data-sent event, then starts an asynchronous
        /// send that does not wait for completion; SendCallback finishes it.
        /// </summary>
        private void Send(string data)
        {
            try
            {
                if (_traceOn)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Send", "Sending : " + data, TraceLevel.Verbose));
                }

                // A _dataFormatType matching none of the three cases sends nothing and posts
                // nothing.
                switch (_dataFormatType)
                {
                    case DataFormatType.HEX:
                        byte[] hexData = HexToByteArray(data);
                        // For HEX and ASCII the sent event carries the encoded bytes read back as
                        // ASCII, while BYTE reports the original string.
                        _eventBoard.PostEvent(this, new TcpClientDataSentEventArgs(_remoteEndPoint.ToString(), ConvertBtyeArrayToString(hexData)));
                        _clientSocket.BeginSend(hexData, 0, hexData.Length, 0, new AsyncCallback(SendCallback), _clientSocket);
                        break;

                    case DataFormatType.ASCII:
                        byte[] ASCIIData = Encoding.ASCII.GetBytes(data);
                        _eventBoard.PostEvent(this, new TcpClientDataSentEventArgs(_remoteEndPoint.ToString(), ConvertBtyeArrayToString(ASCIIData)));
                        _clientSocket.BeginSend(ASCIIData, 0, ASCIIData.Length, 0, new AsyncCallback(SendCallback), _clientSocket);
                        break;

                    case DataFormatType.BYTE:
                        // Two bytes per character, low byte first, so "A" goes out as 0x41 0x00,
                        // matching what _byteDecoder expects on receive.
                        byte[] byteData = new UnicodeEncoding(false, false).GetBytes(data);
                        _eventBoard.PostEvent(this, new TcpClientDataSentEventArgs(_remoteEndPoint.ToString(), data));
                        _clientSocket.BeginSend(byteData, 0, byteData.Length, 0, new AsyncCallback(SendCallback), _clientSocket);
                        break;
                }
            }
            catch (SocketException sEx)
            {
                _eventBoard.PostEvent(this, new TcpClientErrorEventArgs(sEx.ToString()));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Send - SocketException", sEx.ToString(), TraceLevel.Error));
            }
            catch (Exception Ex)
            {
                _eventBoard.PostEvent(this, new TcpClientErrorEventArgs(Ex.ToString()));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Send - Exception", Ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Completes a send on a socket thread, sets _sendDone even when EndSend throws, and traces
        /// the byte count when tracing is on.
        /// </summary>
        private void SendCallback(IAsyncResult ar)
        {
            try
            {
                Socket client = (Socket)ar.AsyncState;
                int bytesSent = client.EndSend(ar);
                _sendDone.Set();

                if (_traceOn)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "SendCallback", "Bytes sent : " + bytesSent, TraceLevel.Verbose));
                }
            }
            catch (SocketException sEx)
            {
                _sendDone.Set();
                _eventBoard.PostEvent(this, new TcpClientErrorEventArgs(sEx.ToString()));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "SendCallback - SocketException", sEx.ToString(), TraceLevel.Error));
            }
            catch (Exception Ex)
            {
                _sendDone.Set();
                _eventBoard.PostEvent(this, new TcpClientErrorEventArgs(Ex.ToString()));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "SendCallback - Exception", Ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Each receive chain owns one TcpPacket, whose builder collects text across reads until
        /// a whole message is in it.
        /// </summary>
        private void Receive(Socket client)
        {
            try
            {
                TcpPacket state = new TcpPacket();
                state._workSocket = client;
                // Clears any half character the shared decoder kept from an earlier connection
                // before this chain's first read.
                _byteDecoder.Reset();
                // Reads up to 2048 bytes into the packet buffer; the packet travels as async state
                // so ReceiveCallback continues the same chain with it.
                client.BeginReceive(state._buffer, 0, TcpPacket._bufferSize, 0, new AsyncCallback(ReceiveCallback), state);
            }
            catch (SocketException sEx)
            {
                _eventBoard.PostEvent(this, new TcpClientErrorEventArgs(sEx.ToString()));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Receive - SocketException", sEx.ToString(), TraceLevel.Error));
            }
            catch (Exception Ex)
            {
                _eventBoard.PostEvent(this, new TcpClientErrorEventArgs(Ex.ToString()));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Receive - Exception", Ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Handles one completed read: decodes the new bytes by format, appends them to the
        /// packet's text, cuts out each complete framed message, and starts the next read on the
        /// same packet. Zero bytes ends the chain with a not-connected event; an exception ends it
        /// with an error and a not-connected event.
        /// </summary>
        private void ReceiveCallback(IAsyncResult ar)
        {
            try
            {
                TcpPacket state = (TcpPacket)ar.AsyncState;
                Socket client = state._workSocket;
                int bytesRead = client.EndReceive(ar);

                if (bytesRead > 0)
                {
                    switch (_dataFormatType)
                    {
                        case DataFormatType.HEX:
                            // Each byte becomes two uppercase hex digits with no separators, so
                            // 0x01 0xAB 0x10 appends "01AB10".
                            state._sb.Append(ByteArrayToHex(state._buffer.Take(bytesRead).ToArray(), true));
                            break;

                        case DataFormatType.ASCII:
                            // One byte per character, so no character spans reads; bytes above 127
                            // decode as '?'.
                            state._sb.Append(Encoding.ASCII.GetString(state._buffer, 0, bytesRead));
                            break;

                        case DataFormatType.BYTE:
                            // GetCharCount only measures; GetChars then decodes and keeps an odd
                            // trailing byte, so a 5-byte read gives 2 characters and carries 1
                            // byte to the next read.
                            char[] unicodeChars = new char[_byteDecoder.GetCharCount(state._buffer, 0, bytesRead)];
                            int unicodeCount = _byteDecoder.GetChars(state._buffer, 0, bytesRead, unicodeChars, 0);
                            state._sb.Append(unicodeChars, 0, unicodeCount);
                            break;
                    }

                    // The builder still holds earlier leftovers, so response is the whole
                    // unconsumed text, not just this read.
                    response = state._sb.ToString();

                    if (_traceOn)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "ReceiveCallback", "Received data : " + response, TraceLevel.Verbose));
                    }

                    // Each message, from a StartOfText to the first EndOfText after it, is announced by
                    // itself; text before it is dropped and a message not yet ended waits for more reads.
                    int start, end;
                    // With StartOfText "<" and EndOfText ">", text "xx<ab><c" gives start 2 and
                    // end 5, so "<ab>" is announced and "<c" is kept; the next pass finds no ">"
                    // after it and the loop stops.
                    while (response.Length > 0 && (start = response.IndexOf(StartOfText, StringComparison.Ordinal)) >= 0
                        && (end = EndOfText.Length == 0 ? response.Length : response.IndexOf(EndOfText, start + StartOfText.Length, StringComparison.Ordinal)) >= 0)
                    {
                        // Length runs from start through the end marker: start 2, end 5 and a
                        // one-character marker give length 4.
                        string message = response.Substring(start, end + EndOfText.Length - start);
                        // Everything after the end marker stays for the next pass and the next
                        // read.
                        response = response.Substring(end + EndOfText.Length);
                        if (UseReceiveQueue)
                        {
                            // Queued messages are announced later by PopMessageOnReceiveQueue
                            // instead of here.
                            PushMessageOnReceiveQueue(message);
                        }
                        else
                        {
                            // An empty address is sent when no endpoint has been set.
                            if (_remoteEndPoint != null)
                            {
                                var remoteEndPoint = _remoteEndPoint;
                                _eventBoard.PostEvent(this, new TcpClientDataReceivedEventArgs(remoteEndPoint.ToString(), message));
                            }
                            else
                            {
                                _eventBoard.PostEvent(this, new TcpClientDataReceivedEventArgs(string.Empty, message));
                            }
                        }

                        _receiveDone.Set();
                        // The builder is cut back to the leftover text so the next read appends
                        // after it and announced messages are not found again.
                        state._sb.Length = 0;
                        state._sb.Append(response);
                    }

                    // Re-armed only after bytes were read; the zero-byte and exception paths start
                    // no further read.
                    client.BeginReceive(state._buffer, 0, TcpPacket._bufferSize, SocketFlags.None, new AsyncCallback(ReceiveCallback), state);
                }
                else if (bytesRead == 0)
                {
                    // A zero-byte read is how the socket reports that the peer closed its side.
                    IsConnected = false;
                    _receiveDone.Set();
                    state._sb.Length = 0;
                    response = string.Empty;
                    _eventBoard.PostEvent(this, new TcpClientConnectedEventArgs(_remoteEndPoint.ToString(), IsConnected));
                }
            }
            catch (SocketException sEx)
            {
                // The catch blocks end the chain as well, clearing IsConnected and dropping the
                // leftover text.
                IsConnected = false;
                _receiveDone.Set();
                response = string.Empty;
                _eventBoard.PostEvent(this, new TcpClientErrorEventArgs(sEx.ToString()));
                _eventBoard.PostEvent(this, new TcpClientConnectedEventArgs(_remoteEndPoint.ToString(), IsConnected));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "ReceiveCallback - SocketException", sEx.ToString(), TraceLevel.Error));
            }
            catch (Exception Ex)
            {
                IsConnected = false;
                _receiveDone.Set();
                response = string.Empty;
                _eventBoard.PostEvent(this, new TcpClientErrorEventArgs(Ex.ToString()));
                _eventBoard.PostEvent(this, new TcpClientConnectedEventArgs(_remoteEndPoint.ToString(), IsConnected));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "ReceiveCallback - Exception", Ex.ToString(), TraceLevel.Error));
            }

        }

        /// <summary>
        /// Decodes bytes as ASCII for the sent event; bytes above 127 come out as '?', and a decode
        /// failure returns an empty string with an error trace.
        /// </summary>
        private string ConvertBtyeArrayToString(byte[] bytes)
        {
            string hexToString = string.Empty;

            try
            {
                hexToString = Encoding.ASCII.GetString(bytes);
            }
            catch (Exception Ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "ConvertBtyeArrayToString", Ex.ToString(), TraceLevel.Error));
            }
            return hexToString;
        }

        /// <summary>
        /// Parses two hex digits per byte from even positions, e.g. "0A1F" gives 0x0A and 0x1F; an
        /// odd length throws at the last position and a non-hex pair throws too, both caught by
        /// Send.
        /// </summary>
        private byte[] HexToByteArray(string hex)
        {
            return Enumerable.Range(0, hex.Length)
                .Where(x => x % 2 == 0)
                .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                .ToArray();
        }

        /// <summary>
        /// BitConverter gives "01-AB-10" for three bytes; removeBreaks strips the dashes to
        /// "01AB10".
        /// </summary>
        private string ByteArrayToHex(byte[] packet, bool removeBreaks)
        {
            string hexString = BitConverter.ToString(packet);
            if (removeBreaks)
            {
                hexString = hexString.Replace("-", "");
            }
            return hexString;
        }

        /// <summary>
        /// Accepts a literal IP address or a host name, which is looked up in DNS; a name that does
        /// not resolve posts an error. Blocks the caller until the connect attempt succeeds or fails.
        /// </summary>
        public void ConnectByHostName(string hostName, int port)
        {
            try
            {
                IPAddress ipAddress;
                // A literal address skips DNS; otherwise the first address DNS returns is used,
                // whatever its family, and the socket is built for that family.
                if (IPAddress.TryParse(hostName, out ipAddress) || (ipAddress = Dns.GetHostAddresses(hostName).FirstOrDefault()) != null)
                {
                    _remoteEndPoint = new IPEndPoint(ipAddress, port);
                    _clientSocket = new Socket(_remoteEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                    // Linger on with a zero timeout makes closing the socket reset the connection
                    // and drop unsent data instead of a graceful finish.
                    _lingerOption = new LingerOption(true, 0);
                    _clientSocket.LingerState = _lingerOption;

                    if (_traceOn)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Connect", "Connecting to RemoteEndPoint by Hostname: " + _remoteEndPoint.ToString(), TraceLevel.Info));
                    }
                    // Reset first so a Set left from an earlier attempt cannot release the wait
                    // early; WaitOne has no timeout, so the call blocks until ConnectCallback
                    // runs.
                    _connectDone.Reset();
                    _clientSocket.BeginConnect(_remoteEndPoint, new AsyncCallback(ConnectCallback), _clientSocket);
                    _connectDone.WaitOne();
                    _listenIPAddress = ((IPEndPoint)_clientSocket.LocalEndPoint).Address.ToString();
                }
                else
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Connect - SocketException", "Unable to resolve the IP Address", TraceLevel.Error));
                }
            }
            catch (SocketException sEx)
            {
                _eventBoard.PostEvent(this, new TcpClientErrorEventArgs(sEx.ToString()));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Connect - SocketException", sEx.ToString(), TraceLevel.Error));
            }
            catch (Exception Ex)
            {
                _eventBoard.PostEvent(this, new TcpClientErrorEventArgs(Ex.ToString()));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Connect - Exception", Ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Same sequence as ConnectByHostName but accepts only a literal IPv4 or IPv6 address;
        /// anything else posts an error trace, no error event, and leaves the previous socket in
        /// place.
        /// </summary>
        public void ConnectByIPAddress(string iPAddress, int port)
        {
            try
            {
                IPAddress ipAddress;
                if (IPAddress.TryParse(iPAddress, out ipAddress))
                {
                    _remoteEndPoint = new IPEndPoint(ipAddress, port);
                    _clientSocket = new Socket(_remoteEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                    _lingerOption = new LingerOption(true, 0);
                    _clientSocket.LingerState = _lingerOption;

                    if (_traceOn)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Connect", "Connecting to RemoteEndPoint by IPAddress: " + _remoteEndPoint.ToString(), TraceLevel.Verbose));
                    }
                    _connectDone.Reset();
                    _clientSocket.BeginConnect(_remoteEndPoint, new AsyncCallback(ConnectCallback), _clientSocket);
                    _connectDone.WaitOne();
                    _listenIPAddress = ((IPEndPoint)_clientSocket.LocalEndPoint).Address.ToString();
                }
                else
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Connect - SocketException", "Unable to resolve the IP Address", TraceLevel.Error));
                }
            }
            catch (SocketException sEx)
            {
                _eventBoard.PostEvent(this, new TcpClientErrorEventArgs(sEx.ToString()));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Connect - SocketException", sEx.ToString(), TraceLevel.Error));

            }
            catch (Exception Ex)
            {
                _eventBoard.PostEvent(this, new TcpClientErrorEventArgs(Ex.ToString()));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Connect - Exception", Ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Posts the not-connected event first, then shuts down both directions and disconnects;
        /// reUse goes to Socket.Disconnect, where true keeps the socket usable for another connect.
        /// </summary>
        public void Disconnect(bool reUse)
        {
            try
            {
                IsConnected = false;
                _eventBoard.PostEvent(this, new TcpClientConnectedEventArgs(_remoteEndPoint.ToString(), IsConnected));
                _clientSocket.Shutdown(SocketShutdown.Both);
                _clientSocket.Disconnect(reUse);
                _listenIPAddress = string.Empty;

                if (_traceOn)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Disconnect", "Calling disconnect", TraceLevel.Verbose));
                }
            }
            catch (SocketException sEx)
            {
                IsConnected = false;
                _eventBoard.PostEvent(this, new TcpClientErrorEventArgs(sEx.ToString()));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Disconnect - SocketException", sEx.ToString(), TraceLevel.Error));
            }
            catch (Exception Ex)
            {
                IsConnected = false;
                _eventBoard.PostEvent(this, new TcpClientErrorEventArgs(Ex.ToString()));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Disconnect - Exception", Ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Like Disconnect but releases the socket with Close; a ConnectBy call creates a new
        /// socket before the client can send again.
        /// </summary>
        public void Close()
        {
            try
            {
                IsConnected = false;
                _eventBoard.PostEvent(this, new TcpClientConnectedEventArgs(_remoteEndPoint.ToString(), IsConnected));
                _clientSocket.Shutdown(SocketShutdown.Both);
                _clientSocket.Close();
                _listenIPAddress = string.Empty;

                if (_traceOn)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Close", "Calling close", TraceLevel.Verbose));
                }
            }
            catch (SocketException sEx)
            {
                IsConnected = false;
                _eventBoard.PostEvent(this, new TcpClientErrorEventArgs(sEx.ToString()));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Close - SocketException", sEx.ToString(), TraceLevel.Error));
            }
            catch (Exception Ex)
            {
                IsConnected = false;
                _eventBoard.PostEvent(this, new TcpClientErrorEventArgs(Ex.ToString()));
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Close - Exception", Ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Without the send queue the text goes straight to Send. With it the text is queued and
        /// the send timer enabled if stopped; queued text is sent later by PopMessageOnSendQueue,
        /// one message per call.
        /// </summary>
        public void SendMessage(string Message)
        {
            if (UseSendQueue)
            {
                _sendQueue.Enqueue(Message);

                if (!_sendQueueTimer.Enabled && !_sendQueue.IsEmpty)
                {
                    EnablelockingSendQueueTimer(true);
                }
            }
            else
            {
                this.Send(Message);
            }
        }

        /// <summary>
        /// Waits up to 100 ms for a message. A message taken while the socket is missing or
        /// IsConnected is false, or an empty one, is dropped, not put back. The timer is enabled
        /// again while messages remain.
        /// </summary>
        private void PopMessageOnSendQueue()
        {
            string Message = null;

            if (_sendQueue.TryDequeue(100, out Message) && Message != null && !string.IsNullOrEmpty(Message) && _clientSocket != null && IsConnected)
            {
                this.Send(Message);
            }

            Message = null;

            if (!_sendQueue.IsEmpty && !_sendQueueTimer.Enabled)
            {
                EnablelockingSendQueueTimer(true);
            }
        }

        private void EnablelockingSendQueueTimer(bool timerEnable)
        {
            _sendQueueTimer.Enabled = timerEnable;
        }

        /// <summary>
        /// The timer is stopped before a pop and restarted by PopMessageOnSendQueue only while
        /// messages remain, so an empty queue leaves it stopped.
        /// </summary>
        private void OnSendQueueTimedEvent(System.Object source, ElapsedEventArgs e)
        {
            if (!_sendQueue.IsEmpty)
            {
                EnablelockingSendQueueTimer(false);
                PopMessageOnSendQueue();
            }
        }

        /// <summary>
        /// Called from ReceiveCallback on a socket thread; enables the receive timer if it was
        /// stopped.
        /// </summary>
        private void PushMessageOnReceiveQueue(string Message)
        {
            _receiveQueue.Enqueue(Message);

            if (!_receiveQueueTimer.Enabled && !_receiveQueue.IsEmpty)
            {
                EnablelockingReceiveQueueTimer(true);
            }
        }

        /// <summary>
        /// Announces one queued message with the current endpoint's address, or an empty address
        /// when none is set; waits up to 100 ms for it and re-enables the timer while messages
        /// remain.
        /// </summary>
        private void PopMessageOnReceiveQueue()
        {
            string receiveMessage = null;

            if (_receiveQueue.TryDequeue(100, out receiveMessage))
            {
                if (receiveMessage != null)
                {
                    if (_remoteEndPoint != null)
                    {
                        var remoteEndPoint = _remoteEndPoint;
                        _eventBoard.PostEvent(this, new TcpClientDataReceivedEventArgs(remoteEndPoint.ToString(), receiveMessage));
                    }
                    else
                    {
                        _eventBoard.PostEvent(this, new TcpClientDataReceivedEventArgs(string.Empty, receiveMessage));
                    }
                }
            }

            receiveMessage = null;

            if (!_receiveQueue.IsEmpty && !_receiveQueueTimer.Enabled)
            {
                EnablelockingReceiveQueueTimer(true);
            }
        }

        private void EnablelockingReceiveQueueTimer(bool timerEnable)
        {
            _receiveQueueTimer.Enabled = timerEnable;
        }

        /// <summary>
        /// Mirrors the send side: stop the timer, announce one message, and let
        /// PopMessageOnReceiveQueue restart it.
        /// </summary>
        private void OnReceiveQueueTimedEvent(System.Object source, ElapsedEventArgs e)
        {
            if (!_receiveQueue.IsEmpty)
            {
                EnablelockingReceiveQueueTimer(false);
                PopMessageOnReceiveQueue();
            }
        }
    }
}
