/*
 * Wraps an asynchronous TCP socket that connects to one remote endpoint, sends text encoded as hex
 * digits, ASCII or UTF-16, and cuts received text into messages bounded by StartOfText and
 * EndOfText. A Connect method resolves the address, starts BeginConnect and blocks on _connectDone
 * until ConnectCallback finishes. That callback then starts the receive loop, in which each
 * ReceiveCallback decodes a read into a TcpPacket, hands on complete messages and posts the next
 * read. Outcomes reach callers through the TcpClientConnected, TcpClientDataReceived,
 * TcpClientSend and TcpClientError events. Traces go to the shared EventBoard, Info ones only
 * while tracing has been switched on through it, and the socket methods catch their exceptions and
 * report them instead of throwing.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using QuaveVik.Zalvero.State.Generic.Host.TcpClient.Enums;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.Host.TcpClient.EventArgs;
using TraceLevel = System.Diagnostics.TraceLevel;

namespace QuaveVik.Zalvero.State.Generic.Host.TcpClient
{
    /// <summary>
    /// Holds one socket at a time: each Connect call replaces _clientSocket and _remoteEndPoint,
    /// and Send, Disconnect and Close act on the latest one, while a receive loop keeps the socket
    /// it was started with.
    /// </summary>
    public class TcpClient: IEventBoardSubscriber
    {
        EventBoard _eventBoard;
        /// <summary>
        /// Gates Info-level traces only; Error traces are posted to the EventBoard whatever its
        /// value. It stays false until a TraceOnEventArgs arrives.
        /// </summary>
        private bool _traceOn;
        /// <summary>
        /// Null until a Connect method gets a valid address; Send, Disconnect and Close that reach
        /// it before then hit a NullReferenceException, which their generic catch reports through
        /// TcpClientError and the trace.
        /// </summary>
        public Socket _clientSocket = null;
        /// <summary>
        /// Linger enabled with a zero timeout: closing the socket resets the connection at once and
        /// drops any unsent data instead of waiting for it to go out.
        /// </summary>
        LingerOption _lingerOption;
        /// <summary>
        /// Set by each Connect call before the socket is created; Send and the callbacks turn it
        /// into the RemoteAddress text of their events.
        /// </summary>
        IPEndPoint _remoteEndPoint;

        /// <summary>
        /// Chosen once in the constructor; the same format encodes outgoing text in Send and
        /// decodes incoming bytes in ReceiveCallback, so both ends of the connection must agree on
        /// it.
        /// </summary>
        DataFormatType _dataFormatType;
        /// <summary>
        /// UTF-16 little-endian without byte order mark, matching the BYTE branch of Send. A
        /// Decoder, unlike a plain GetString, keeps an odd trailing byte of one read and joins it
        /// to the next; Receive resets it for each new connection.
        /// </summary>
        Decoder _byteDecoder = new UnicodeEncoding(false, false).GetDecoder();

        /// <summary>
        /// Blocks a Connect method until ConnectCallback has run. It is Reset before each
        /// BeginConnect so an earlier Set can't let the wait pass at once, and ConnectCallback sets
        /// it on success and in both catch branches.
        /// </summary>
        ManualResetEvent _connectDone = new System.Threading.ManualResetEvent(false);
        /// <summary>
        /// Set by SendCallback after each send completes or fails.
        /// </summary>
        ManualResetEvent _sendDone = new System.Threading.ManualResetEvent(false);
        /// <summary>
        /// Set by ReceiveCallback after each message handed on, on a zero-byte read and on failure.
        /// </summary>
        ManualResetEvent _receiveDone = new System.Threading.ManualResetEvent(false);

        /// <summary>
        /// Text received but not yet handed on; ReceiveCallback rebuilds it from the packet on each
        /// read and keeps what follows the last complete message.
        /// </summary>
        string response = String.Empty;
     
        /// <summary>
        /// Raised with IsConnected true after a connect completes, and with false when a connect
        /// fails, the remote side closes, a receive fails or Disconnect is called.
        /// </summary>
        public event TcpClientConnectedEventHandler TcpClientConnected;
        /// <summary>
        /// Raised once per complete message, on the receive callback's thread.
        /// </summary>
        public event TcpClientDataReceivedEventHandler TcpClientDataReceived;
        /// <summary>
        /// Raised before the bytes are handed to the socket, so it fires even when the send then
        /// fails.
        /// </summary>
        public event TcpClientDataSentEventHandler TcpClientSend;
        /// <summary>
        /// Raised with the exception text from every catch in this class; the unresolved-address
        /// case in the Connect methods only posts a trace and does not raise it.
        /// </summary>
        public event TcpClientErrorEventHandler TcpClientError;

        /// <summary>
        /// Registers with the EventBoard at once, so trace switches posted there reach
        /// EventBoard_EventPosted; a null board throws here.
        /// </summary>
        public TcpClient(DataFormatType dataFormatType, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _dataFormatType = dataFormatType;
        }
        /// <summary>
        /// Called by the EventBoard for each posted event; only TraceOnEventArgs is acted on and
        /// any other type is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs) OnTraceOn(sender, (TraceOnEventArgs)e);
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Compared ordinally against the decoded text; in HEX mode it must be written as uppercase
        /// hex digits without separators, the form ByteArrayToHex produces. A null value makes the
        /// message search throw, which ends the receive loop through the generic catch.
        /// </summary>
        public string StartOfText { get; set; }

        /// <summary>
        /// An empty value makes each read hand on all text from the first StartOfText to the end of
        /// what has arrived as one message.
        /// </summary>
        public string EndOfText { get; set; }

        /// <summary>
        /// Changed by the callbacks, not by Disconnect or Close: true after a connect completes,
        /// false after a failed connect, a zero-byte read or a receive error.
        /// </summary>
        public bool IsConnected { get; set; }

        /// <summary>
        /// Accepts either a literal address or a name; a name is resolved through DNS and only the
        /// first address returned is tried. Blocks the calling thread until ConnectCallback signals
        /// _connectDone.
        /// </summary>
        public void ConnectByHostName(string hostName, int port)
        {
            try
            {
                IPAddress ip;
                bool isValidIP = IPAddress.TryParse(hostName, out ip);
                if (!isValidIP)
                {
                    // Throws SocketException for an unknown host, which the first catch reports.
                    IPAddress[] addresses = Dns.GetHostAddresses(hostName);
                    if (addresses.Length > 0)
                    {
                        ip = addresses[0];
                        isValidIP = true;
                    }
                }
                if (isValidIP)
                {
                    _remoteEndPoint = new IPEndPoint(ip, port);
                    // The socket's address family follows the resolved address, so an IPv6 result
                    // gets an IPv6 socket.
                    _clientSocket = new Socket(_remoteEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                    _lingerOption = new LingerOption(true, 0);
                    _clientSocket.LingerState = _lingerOption;

                    if (_traceOn) _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Connect", "Connecting to RemoteEndPoint by Hostname: " + _remoteEndPoint.ToString(), TraceLevel.Info));

                    _connectDone.Reset();

                    _clientSocket.BeginConnect(_remoteEndPoint, new AsyncCallback(ConnectCallback), _clientSocket);

                    // Released by ConnectCallback before it starts the receive loop and raises
                    // TcpClientConnected, so that event can arrive after this method has returned.
                    _connectDone.WaitOne();
                }
                else
                {
                    // Reached only when DNS returns an empty list; only an Error trace is posted,
                    // no TcpClientError event.
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Connect - SocketException", "Unable to resolve the IP Address", TraceLevel.Error));
                }
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                // Failures are reported through TcpClientError and an Error trace, and the method
                // returns normally with IsConnected unchanged.
                TcpClientErrorEventArgs errorEventArgs;
                if (TcpClientError != null)
                {
                    errorEventArgs = new TcpClientErrorEventArgs();
                    errorEventArgs.Error = ex.ToString();
                    TcpClientError(errorEventArgs);
                }

                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Connect - SocketException", ex.ToString(), TraceLevel.Error));
            }
            catch (Exception ex)
            {
                TcpClientErrorEventArgs errorEventArgs;
                if (TcpClientError != null)
                {
                    errorEventArgs = new TcpClientErrorEventArgs();
                    errorEventArgs.Error = ex.ToString();
                    TcpClientError(errorEventArgs);
                }
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Connect - Exception", ex.ToString(), TraceLevel.Error));
            }
        }
        /// <summary>
        /// Same steps as ConnectByHostName but without DNS: a host name fails TryParse and only an
        /// Error trace is posted.
        /// </summary>
        public void ConnectByIPAddress(string iPAddress, int port)
        {
            try
            {
                IPAddress ip;
                bool isValidIP = IPAddress.TryParse(iPAddress, out ip);
                if (isValidIP)
                {
                    _remoteEndPoint = new IPEndPoint(ip, port);
                    _clientSocket = new Socket(_remoteEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                    _lingerOption = new LingerOption(true, 0);
                    _clientSocket.LingerState = _lingerOption;

                    if (_traceOn) _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Connect", "Connecting to RemoteEndPoint by IP: " + _remoteEndPoint.ToString(), TraceLevel.Info));

                    _connectDone.Reset();

                    _clientSocket.BeginConnect(_remoteEndPoint, new AsyncCallback(ConnectCallback), _clientSocket);

                    _connectDone.WaitOne();
                }
                else
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Connect - SocketException", "Unable to resolve the IP Address", TraceLevel.Error));
                }
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                TcpClientErrorEventArgs errorEventArgs;
                if (TcpClientError != null)
                {
                    errorEventArgs = new TcpClientErrorEventArgs();
                    errorEventArgs.Error = ex.ToString();
                    TcpClientError(errorEventArgs);
                }

                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Connect - SocketException", ex.ToString(), TraceLevel.Error));
            }
            catch (Exception ex)
            {
                TcpClientErrorEventArgs errorEventArgs;
                if (TcpClientError != null)
                {
                    errorEventArgs = new TcpClientErrorEventArgs();
                    errorEventArgs.Error = ex.ToString();
                    TcpClientError(errorEventArgs);
                }
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Connect - Exception", ex.ToString(), TraceLevel.Error));
            }

        }

        /// <summary>
        /// Runs on a thread-pool thread when BeginConnect completes. EndConnect raises any connect
        /// failure here, and both catch branches still set _connectDone so the waiting Connect
        /// method is released.
        /// </summary>
        private void ConnectCallback(IAsyncResult ar)
        {
            try
            {
                TcpClientConnectedEventArgs connectedEventArgs;
                // Retrieve the socket from the state object.
                Socket client = (Socket)ar.AsyncState;

                // Complete the connection.
                client.EndConnect(ar);

                // Set before _connectDone is signalled, so a caller returning from Connect already
                // sees true.
                IsConnected = true;

                _connectDone.Set();

                //Start Receive thread.
                Receive(client);

                if (_traceOn) _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "ConnectCallback", "Connected to RemoteEndPoint : " + _remoteEndPoint.ToString(), TraceLevel.Info));

                if (TcpClientConnected != null)
                {
                    connectedEventArgs = new TcpClientConnectedEventArgs();
                    connectedEventArgs.IsConnected = true;
                    connectedEventArgs.RemoteAddress = _remoteEndPoint.ToString();
                    TcpClientConnected(connectedEventArgs);
                }
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                TcpClientConnectedEventArgs connectedEventArgs;
                TcpClientErrorEventArgs errorEventArgs;

                // A failed connect raises TcpClientConnected with false and then TcpClientError,
                // in that order.
                IsConnected = false;
                _connectDone.Set();

                if (TcpClientConnected != null)
                {
                    connectedEventArgs = new TcpClientConnectedEventArgs();
                    connectedEventArgs.IsConnected = false;
                    connectedEventArgs.RemoteAddress = _remoteEndPoint.ToString();
                    TcpClientConnected(connectedEventArgs);
                }

                if (TcpClientError != null)
                {
                    errorEventArgs = new TcpClientErrorEventArgs();
                    errorEventArgs.Error = ex.ToString();
                    TcpClientError(errorEventArgs);
                }

                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "ConnectCallback - SocketException", ex.ToString(), TraceLevel.Error));
            }
            catch (Exception ex)
            {
                TcpClientConnectedEventArgs connectedEventArgs;
                TcpClientErrorEventArgs errorEventArgs;

                IsConnected = false;
                _connectDone.Set();

                if (TcpClientConnected != null)
                {
                    connectedEventArgs = new TcpClientConnectedEventArgs();
                    connectedEventArgs.IsConnected = false;
                    connectedEventArgs.RemoteAddress = _remoteEndPoint.ToString();
                    TcpClientConnected(connectedEventArgs);
                }

                if (TcpClientError != null)
                {
                    errorEventArgs = new TcpClientErrorEventArgs();
                    errorEventArgs.Error = ex.ToString();
                    TcpClientError(errorEventArgs);
                }

                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "ConnectCallback - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Encodes data by the format chosen at construction and starts an asynchronous send
        /// without waiting for it; SendCallback completes it.
        /// </summary>
        public void Send(string data)
        {
            try
            {
                TcpClientDataSentEventArgs dataSentEventArgs;

                if (TcpClientSend != null)
                {
                    dataSentEventArgs = new TcpClientDataSentEventArgs();
                    dataSentEventArgs.DataSent = data;
                    dataSentEventArgs.RemoteAddress = _remoteEndPoint.ToString();
                    TcpClientSend(dataSentEventArgs);
                }

                if (_traceOn) _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Send", "Sending : " + data, TraceLevel.Info));

                // A format value not listed here sends nothing and raises no error, though
                // TcpClientSend has already fired.
                switch (_dataFormatType)
                {
                    case DataFormatType.HEX:
                        // HEX expects pairs of hex digits such as "0A1B", sent as the two bytes
                        // 0x0A and 0x1B.
                        byte[] hexdata = HexToByteArray(data);
                        _clientSocket.BeginSend(hexdata, 0, hexdata.Length, 0, new AsyncCallback(SendCallback), _clientSocket);
                        break;
                    case DataFormatType.ASCII:
                        // Characters outside ASCII are replaced by '?' before sending.
                        byte[] asciiData = Encoding.ASCII.GetBytes(data);
                        _clientSocket.BeginSend(asciiData, 0, asciiData.Length, 0, new AsyncCallback(SendCallback), _clientSocket);
                        break;
                    case DataFormatType.BYTE:
                        // UTF-16 little-endian without byte order mark: "A" goes out as the bytes
                        // 0x41, 0x00.
                        Encoding ascii = new UnicodeEncoding(false, false);
                        byte[] byteData = ascii.GetBytes(data);
                        _clientSocket.BeginSend(byteData, 0, byteData.Length, 0, new AsyncCallback(SendCallback), _clientSocket);
                        break;
                }
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                TcpClientErrorEventArgs errorEventArgs;

                if (TcpClientError != null)
                {
                    errorEventArgs = new TcpClientErrorEventArgs();
                    errorEventArgs.Error = ex.ToString();
                    TcpClientError(errorEventArgs);
                }

                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Send - SocketException", ex.ToString(), TraceLevel.Error));
            }
            catch (Exception ex)
            {
                TcpClientErrorEventArgs errorEventArgs;

                if (TcpClientError != null)
                {
                    errorEventArgs = new TcpClientErrorEventArgs();
                    errorEventArgs.Error = ex.ToString();
                    TcpClientError(errorEventArgs);
                }

                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Send - Exception", ex.ToString(), TraceLevel.Error));
            }
        }
        /// <summary>
        /// Completes the send begun in Send; the byte count is only traced, not compared with the
        /// length requested.
        /// </summary>
        private void SendCallback(IAsyncResult ar)
        {
            try
            {
                // Retrieve the socket from the state object.
                Socket client = (Socket)ar.AsyncState;

                // Complete sending the data to the remote device.
                int bytesSent = client.EndSend(ar);
                _sendDone.Set();

                if (_traceOn) _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "SendCallback", "Bytes sent : " + bytesSent, TraceLevel.Info));
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                TcpClientErrorEventArgs errorEventArgs;

                _sendDone.Set();
                if (TcpClientError != null)
                {
                    errorEventArgs = new TcpClientErrorEventArgs();
                    errorEventArgs.Error = ex.ToString();
                    TcpClientError(errorEventArgs);
                }

                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "SendCallback - SocketException", ex.ToString(), TraceLevel.Error));
            }
            catch (Exception ex)
            {
                TcpClientErrorEventArgs errorEventArgs;

                _sendDone.Set();
                if (TcpClientError != null)
                {
                    errorEventArgs = new TcpClientErrorEventArgs();
                    errorEventArgs.Error = ex.ToString();
                    TcpClientError(errorEventArgs);
                }

                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "SendCallback - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Starts the receive loop for a newly connected socket with a fresh TcpPacket; later reads
        /// reuse that packet, so its text carries across reads.
        /// </summary>
        private void Receive(Socket client)
        {
            try
            {
                // Create the state object.
                TcpPacket packet = new TcpPacket();
                packet._workSocket = client;
                // Clears bytes the decoder held back from an earlier connection so they don't join
                // the new stream.
                _byteDecoder.Reset();

                // Only one read is outstanding at a time: the next one is posted from
                // ReceiveCallback after this one's data is processed.
                client.BeginReceive(packet._buffer, 0, TcpPacket._bufferSize, 0,
                    new AsyncCallback(ReceiveCallback), packet);
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                TcpClientErrorEventArgs errorEventArgs;

                if (TcpClientError != null)
                {
                    errorEventArgs = new TcpClientErrorEventArgs();
                    errorEventArgs.Error = ex.ToString();
                    TcpClientError(errorEventArgs);
                }
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Receive - SocketException", ex.ToString(), TraceLevel.Error));
            }
            catch (Exception ex)
            {
                TcpClientErrorEventArgs errorEventArgs;

                if (TcpClientError != null)
                {
                    errorEventArgs = new TcpClientErrorEventArgs();
                    errorEventArgs.Error = ex.ToString();
                    TcpClientError(errorEventArgs);
                }

                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Receive - Exception", ex.ToString(), TraceLevel.Error));
            }
        }
        /// <summary>
        /// Appends each read to the packet's text and hands on each whole message in it, markers
        /// included, however the reads split or join the messages.
        /// </summary>
        private void ReceiveCallback(IAsyncResult ar)
        {
            try
            {
                // Retrieve the state object and the client socket 
                // from the asynchronous state object.
                TcpPacket packet = (TcpPacket)ar.AsyncState;
                Socket client = packet._workSocket;

                // Read data from the remote device.
                int bytesRead = client.EndReceive(ar);

                // Zero bytes means the remote side closed its end; in that branch no further read
                // is posted and the loop ends.
                if (bytesRead > 0) // One or more bytes are received.
                {
                    switch (_dataFormatType)
                    {
                        case DataFormatType.HEX:
                            // Each byte becomes two uppercase hex digits, so a read of the bytes
                            // 0x0A, 0x1B appends "0A1B".
                            packet._sb.Append(ByteArrayToHex(packet._buffer.Take(bytesRead).ToArray(), true));
                            break;
                        case DataFormatType.ASCII:
                            // Each read is decoded on its own, and bytes above 0x7F become '?'.
                            packet._sb.Append(Encoding.ASCII.GetString(packet._buffer, 0, bytesRead));
                            break;
                        case DataFormatType.BYTE:
                            // The decoder holds an odd final byte over to the next read: a read of
                            // 5 bytes yields 2 characters, and the fifth byte is joined with the
                            // first byte of the next read.
                            char[] unicodeChars = new char[_byteDecoder.GetCharCount(packet._buffer, 0, bytesRead)];
                            int unicodeCount = _byteDecoder.GetChars(packet._buffer, 0, bytesRead, unicodeChars, 0);
                            packet._sb.Append(unicodeChars, 0, unicodeCount);
                            break;
                    }
                    
                    // The whole buffered text, including any unfinished message left from earlier
                    // reads.
                    response = packet._sb.ToString();

                    if (_traceOn) _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "ReceiveCallback", "Received data : " + response, TraceLevel.Info));

                    // Each message, from a StartOfText to the first EndOfText after it, is handed on by
                    // itself; text before it is dropped and a message not yet ended waits for more reads.
                    int start, end;
                    // With StartOfText "<" and EndOfText ">", response "xx<ab>cd<e" gives start 2
                    // and end 5 (searched from 3); the message is Substring(2, 4), "<ab>",
                    // response becomes "cd<e", and the next pass finds no ">" after index 3 and
                    // stops. The Length check ends the loop when both markers are empty, which
                    // would otherwise match an empty message at 0 forever.
                    while (response.Length > 0 && (start = response.IndexOf(StartOfText, StringComparison.Ordinal)) >= 0
                        && (end = EndOfText.Length == 0 ? response.Length : response.IndexOf(EndOfText, start + StartOfText.Length, StringComparison.Ordinal)) >= 0)
                    {
                        string message = response.Substring(start, end + EndOfText.Length - start);
                        response = response.Substring(end + EndOfText.Length);
                        if (_remoteEndPoint != null)
                        {
                            IPEndPoint remoteIP = _remoteEndPoint;
                            TcpClientDataReceivedEventArgs receivedEventArgs;
                            // Handlers run synchronously on this callback thread, so the next read
                            // isn't posted until they return.
                            if (TcpClientDataReceived != null)
                            {
                                receivedEventArgs = new TcpClientDataReceivedEventArgs();
                                receivedEventArgs.RemoteAddress = remoteIP.ToString();
                                receivedEventArgs.DataReceived = message;
                                TcpClientDataReceived(receivedEventArgs);
                            }
                        }
                        // Only the text after this message stays for the next one.
                        _receiveDone.Set();
                        // Done inside the loop so the packet matches response after every message;
                        // when no message is found, the packet keeps all text read so far and
                        // grows until one is.
                        packet._sb.Length = 0;
                        packet._sb.Append(response);
                    }
                    // Posted after all complete messages are handed on; an exception from a
                    // handler skips this and ends the loop through the catch below.
                    client.BeginReceive(packet._buffer, 0, TcpPacket._bufferSize, 0,
                        new AsyncCallback(ReceiveCallback), packet);

                }
                else if (bytesRead == 0)
                {
                    TcpClientConnectedEventArgs connectedEventArgs;
                    // State is cleared and TcpClientConnected is raised with false; no new read is
                    // posted.
                    IsConnected = false;
                    _receiveDone.Set();
                    packet._sb.Length = 0;
                    response = string.Empty;

                    //Remote tcpsocket has disconnected or stopped running.
                    if (TcpClientConnected != null)
                    {
                        connectedEventArgs = new TcpClientConnectedEventArgs();
                        connectedEventArgs.IsConnected = false;
                        connectedEventArgs.RemoteAddress = _remoteEndPoint.ToString();
                        TcpClientConnected(connectedEventArgs);
                    }
                }

            }
            catch (System.Net.Sockets.SocketException ex)
            {
                TcpClientErrorEventArgs errorEventArgs;
                TcpClientConnectedEventArgs connectedEventArgs;
                // Any receive failure ends the loop, since no new read is posted; the next
                // connection's Receive starts with a new packet.
                IsConnected = false;
                _receiveDone.Set();
                
                response = string.Empty;


                // Here TcpClientError is raised before TcpClientConnected, the reverse of
                // ConnectCallback's order.
                if (TcpClientError != null)
                {
                    errorEventArgs = new TcpClientErrorEventArgs();
                    errorEventArgs.Error = ex.ToString();
                    TcpClientError(errorEventArgs);
                }
                
                if (TcpClientConnected != null)
                {
                    connectedEventArgs = new TcpClientConnectedEventArgs();
                    connectedEventArgs.IsConnected = false;
                    connectedEventArgs.RemoteAddress = _remoteEndPoint.ToString();
                    TcpClientConnected(connectedEventArgs);
                }
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "ReceiveCallback - SocketException", ex.ToString(), TraceLevel.Error));

            }
            catch (Exception ex)
            {
                TcpClientErrorEventArgs errorEventArgs;
                TcpClientConnectedEventArgs connectedEventArgs;

                IsConnected = false;
                _receiveDone.Set();
                
                response = string.Empty;

                if (TcpClientError != null)
                {
                    errorEventArgs = new TcpClientErrorEventArgs();
                    errorEventArgs.Error = ex.ToString();
                    TcpClientError(errorEventArgs);
                }
                
                if (TcpClientConnected != null)
                {
                    connectedEventArgs = new TcpClientConnectedEventArgs();
                    connectedEventArgs.IsConnected = false;
                    connectedEventArgs.RemoteAddress = _remoteEndPoint.ToString();
                    TcpClientConnected(connectedEventArgs);
                }
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "ReceiveCallback - Exception", ex.ToString(), TraceLevel.Error));

            }
        }

        /// <summary>
        /// Decodes the whole array as ASCII, with bytes above 0x7F becoming '?'.
        /// </summary>
        private string ConvertBtyeArrayToString(byte[] bytes)
        {
            string stringData = string.Empty;
            stringData = Encoding.ASCII.GetString(bytes);
            return stringData;
        }

        /// <summary>
        /// Reads two characters at each even index: "FF00" gives indexes 0 and 2 and the bytes 0xFF
        /// and 0x00. An odd length makes the last Substring run past the end and throw, and a
        /// non-hex pair makes Convert.ToByte throw; Send's catch reports either.
        /// </summary>
        private byte[] HexToByteArray(string hex)
        {
            byte[] byteArray = Enumerable.Range(0, hex.Length)
                .Where(x => x % 2 == 0)
                .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                .ToArray();
            return byteArray;
        }
        /// <summary>
        /// BitConverter.ToString gives uppercase pairs joined by dashes, such as "0A-1B"; removing
        /// the dashes yields "0A1B", the form HexToByteArray reads back.
        /// </summary>
        private string ByteArrayToHex(byte[] packet, bool removeBreaks)
        {
            string hex = BitConverter.ToString(packet);
            if(removeBreaks) hex = hex.Replace("-", "");
            return hex;
        }

        /// <summary>
        /// Raises TcpClientConnected with false and an empty address before shutting down, so
        /// handlers hear of it even if the shutdown then throws. reUse is passed to
        /// Socket.Disconnect and decides whether the socket may connect again; IsConnected is not
        /// changed here.
        /// </summary>
        public void Disconnect(bool reUse)
        {
            try
            {
                TcpClientConnectedEventArgs connectedEventArgs;

                if (TcpClientConnected != null)
                {
                    connectedEventArgs = new TcpClientConnectedEventArgs();
                    connectedEventArgs.IsConnected = false;
                    connectedEventArgs.RemoteAddress = "";
                    TcpClientConnected(connectedEventArgs);
                }

                _clientSocket.Shutdown(SocketShutdown.Both);
                _clientSocket.Disconnect(reUse);
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                TcpClientErrorEventArgs errorEventArgs;

                if (TcpClientError != null)
                {
                    errorEventArgs = new TcpClientErrorEventArgs();
                    errorEventArgs.Error = ex.ToString();
                    TcpClientError(errorEventArgs);
                }
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Disconnect - SocketException", ex.ToString(), TraceLevel.Error));
            }
            catch (Exception ex)
            {
                TcpClientErrorEventArgs errorEventArgs;

                if (TcpClientError != null)
                {
                    errorEventArgs = new TcpClientErrorEventArgs();
                    errorEventArgs.Error = ex.ToString();
                    TcpClientError(errorEventArgs);
                }

                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Disconnect - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Shuts both directions down and releases the socket; unlike Disconnect it raises no
        /// connected event itself, and a Shutdown failure, such as on a socket that isn't
        /// connected, skips the Close call.
        /// </summary>
        public void Close()
        {
            try
            {
                _clientSocket.Shutdown(SocketShutdown.Both);
                _clientSocket.Close();
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                TcpClientErrorEventArgs errorEventArgs;

                if (TcpClientError != null)
                {
                    errorEventArgs = new TcpClientErrorEventArgs();
                    errorEventArgs.Error = ex.ToString();
                    TcpClientError(errorEventArgs);
                }
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Close - SocketException", ex.ToString(), TraceLevel.Error));
            }
            catch (Exception ex)
            {
                TcpClientErrorEventArgs errorEventArgs;

                if (TcpClientError != null)
                {
                    errorEventArgs = new TcpClientErrorEventArgs();
                    errorEventArgs.Error = ex.ToString();
                    TcpClientError(errorEventArgs);
                }

                _eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Close - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

    }

    /// <summary>
    /// State for one connection's receive loop: the socket, a read buffer reused for every read,
    /// and the decoded text that ReceiveCallback trims as messages are cut out.
    /// </summary>
    public class TcpPacket
    {
        // Client  socket.
        public Socket _workSocket = null;
        // Size of receive buffer.
        public const int _bufferSize = 2048;
        // Receive buffer.
        public byte[] _buffer = new byte[_bufferSize];
        // Received data string.
        public StringBuilder _sb = new StringBuilder();
    }
}
