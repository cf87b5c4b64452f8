/*
 * Wraps a TCP client socket that connects to a literal IP endpoint, sends strings encoded in a
 * chosen format, and splits received text into frames bounded by start and end markers. A connect
 * call blocks on _connectDone until ConnectCallback signals it. A successful connect starts the
 * receive loop: ReceiveCallback decodes each read into the TcpPacket's StringBuilder, raises
 * TcpClientDataReceived for each complete frame and re-arms the next read. The DataFormatType
 * given at construction drives both Send's encoding and ReceiveCallback's decoding. Failures are
 * reported through TcpClientError or TcpClientConnected and, in most methods, as trace entries
 * posted to the shared EventBoard, which also pushes trace on/off settings back through
 * EventBoard_EventPosted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Diagnostics;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.TcpClient.Enums;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.TcpClient.EventArgs;


namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.TcpClient
{
    /// <summary>
    /// Implements IEventBoardSubscriber so the EventBoard can push settings into the instance; each
    /// connect call replaces _clientSocket and _remoteEndPoint, so one instance works with one
    /// socket at a time.
    /// </summary>
    public class TcpClient : IEventBoardSubscriber
    {
        #region MemberVariables

        EventBoard _eventBoard;
        Boolean _traceOn;

        /// <summary>
        /// Created anew by each connect call; Send, Disconnect and Close act on whatever socket the
        /// latest connect left here, and it stays null until an address first parses.
        /// </summary>
        public Socket _clientSocket;
        LingerOption _lingerOption;
        /// <summary>
        /// Used for event and trace text; ReceiveCallback checks it for null before framing.
        /// </summary>
        IPEndPoint _remoteEndPoint;
               
        #endregion

        #region Delegate/Events

        public event EventArgs.TcpClientConnectedEventHandler TcpClientConnected;
        /// <summary>
        /// Raised once per complete frame from ReceiveCallback, on the thread that completed the
        /// socket read rather than the caller's thread.
        /// </summary>
        public event EventArgs.TcpClientDataReceivedEventHandler TcpClientDataReceived;
        /// <summary>
        /// Raised by Send before the bytes are handed to the socket, so it fires even when the send
        /// then fails.
        /// </summary>
        public event EventArgs.TcpClientDataSentEventHandler TcpClientSend;
        public event EventArgs.TcpClientErrorEventHandler TcpClientError;

        #endregion

        /// <summary>
        /// Registers with the board immediately, so trace settings posted later reach
        /// EventBoard_EventPosted; the format is fixed for the life of the instance because nothing
        /// else assigns _dataFormatType.
        /// </summary>
        public TcpClient(DataFormatType dataFormatType, EventBoard eventBoard)
        {
            this._eventBoard = eventBoard;
            this._eventBoard.AddSubscriber(this);
            _dataFormatType = dataFormatType;
        }

        /// <summary>
        /// Board callback for every posted event; only TraceOnEventArgs is acted on, and every
        /// other event type is ignored.
        /// </summary>
        public void EventBoard_EventPosted(Object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                this.OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        protected void OnTraceOn(Object sender, TraceOnEventArgs e)
        {
            this._traceOn = e.TraceOn;
        }

        /// <summary>
        /// Frame markers that ReceiveCallback searches for; they must be set before data arrives,
        /// because a null marker makes Contains throw and the read loop then ends in its final
        /// catch, reported as a disconnect.
        /// </summary>
        public string StartOfText { get; set; }
        public string EndOfText { get; set; }
        /// <summary>
        /// Set true by ConnectCallback, and false on a failed connect, a zero-byte read or a
        /// receive error; Disconnect and Close do not change it.
        /// </summary>
        public bool IsConnected { get; set; }

        /// <summary>
        /// Accepts only a literal IPv4 or IPv6 address in hostName, since the text is parsed with
        /// IPAddress.TryParse rather than looked up; text that does not parse is only traced, with
        /// no TcpClientError and no connect attempt.
        /// </summary>
        public void ConnectByHostName(string hostName, int port)
        {
            try
            {
                IPAddress ipAddress;
                if (IPAddress.TryParse(hostName, out ipAddress))
                {
                    _remoteEndPoint = new IPEndPoint(ipAddress, port);
                    _clientSocket = new Socket(_remoteEndPoint.AddressFamily,
                    SocketType.Stream, ProtocolType.Tcp);

                    // Linger enabled with a zero timeout makes closing the socket reset the
                    // connection at once, dropping any unsent data instead of finishing a graceful
                    // close.
                    _lingerOption = new LingerOption(true, 0);
                    _clientSocket.LingerState = _lingerOption;
                    string infoConnect = "Connecting to RemoteEndPoint by Hostname: " + _remoteEndPoint.ToString();
                    this._eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Connect", infoConnect, TraceLevel.Info));

                    // Reset must come before BeginConnect: if the callback finished first and the
                    // reset came after, its Set would be erased and WaitOne would block for good.
                    _connectDone.Reset();
                    _clientSocket.BeginConnect(_remoteEndPoint, new AsyncCallback(ConnectCallback), _clientSocket);
                    // Blocks the caller with no timeout until ConnectCallback signals; every path
                    // there sets the event, so this returns on success and on failure, possibly
                    // while the receive start and the TcpClientConnected event are still running.
                    _connectDone.WaitOne();
                }
                else
                {
                    //IP Address can't be resolved
                    this._eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Connect - SocketException", "Unable to resolve the IP Address", TraceLevel.Error));
                }
            }
            catch (SocketException ex)
            {
                // Covers exceptions thrown synchronously by socket creation or BeginConnect;
                // failures of the connection attempt itself arrive later in ConnectCallback.
                if (TcpClientError != null)
                {
                    var er = new TcpClientErrorEventArgs();
                    er.Error = ex.ToString();
                    TcpClientError(er);
                }
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Connect - SocketException", ex.ToString(), TraceLevel.Error));
            }
            catch (Exception ex)
            {
                if (TcpClientError != null)
                {
                    var er = new TcpClientErrorEventArgs();
                    er.Error = ex.ToString();
                    TcpClientError(er);
                }
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Connect - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        //This Receives an IP Address
        public void ConnectByIPAddress(string iPAddress, int port)
        {
            try
            {
                IPAddress ipAddress;
                if (IPAddress.TryParse(iPAddress, out ipAddress))
                {
                    _remoteEndPoint = new IPEndPoint(ipAddress, port);
                    _clientSocket = new Socket(_remoteEndPoint.AddressFamily,
                    SocketType.Stream, ProtocolType.Tcp);

                    _lingerOption = new LingerOption(true, 0);
                    _clientSocket.LingerState = _lingerOption;

                    string infoConnect = "Connecting to RemoteEndPoint by IP: " + _remoteEndPoint.ToString();
                    _connectDone.Reset();
                    this._eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Connect", infoConnect, TraceLevel.Info));
                    _clientSocket.BeginConnect(_remoteEndPoint, 
                        new AsyncCallback(ConnectCallback), _clientSocket);
                    _connectDone.WaitOne();
                }
                else 
                {
                    //IP Address can't be resolved
                    this._eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Connect - SocketException", "Unable to resolve the IP Address", TraceLevel.Error));
                }
            }

            catch (SocketException ex)
            {
                if (TcpClientError != null)
                {
                    var er = new TcpClientErrorEventArgs();
                    er.Error = ex.ToString();
                    TcpClientError(er);
                }
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Connect - SocketException", ex.ToString(), TraceLevel.Error));
            }
            catch (Exception ex)
            {
                if (TcpClientError != null)
                {
                    var er = new TcpClientErrorEventArgs();
                    er.Error = ex.ToString();
                    TcpClientError(er);
                }
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Connect - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Gates the connect calls on ConnectCallback; being manual-reset, it stays signalled until
        /// the next connect call resets it.
        /// </summary>
        private ManualResetEvent _connectDone =
            new ManualResetEvent(false);

        /// <summary>
        /// Runs when the asynchronous connect completes, on a thread other than the caller's.
        /// EndConnect rethrows any connection failure here, and the catches turn it into
        /// IsConnected false, a TcpClientConnected with false, a TcpClientError and a trace entry.
        /// </summary>
        private void ConnectCallback(IAsyncResult ar)
        {
            try
            {
                Socket s = (Socket)ar.AsyncState;
                s.EndConnect(ar);
                this.IsConnected = true;
                // Signalled before the receive loop starts and before listeners hear of the
                // connection, so the blocked connect call may return first.
                _connectDone.Set();
                // Starts the receive loop; from here ReceiveCallback keeps re-arming itself for as
                // long as reads succeed.
                this.Receive(s);

                String infoConnectCallback = "Connected to RemoteEndPoint : " + _remoteEndPoint.ToString();
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "ConnectCallback", infoConnectCallback, TraceLevel.Info));

                if (TcpClientConnected != null)
                {
                    var e = new TcpClientConnectedEventArgs();
                    e.IsConnected = true;
                    e.RemoteAddress = _remoteEndPoint.ToString();
                    TcpClientConnected(e);
                }
            }
            catch (SocketException ex)
            {
                this.IsConnected = false;
                // Must be set on failure too, or the blocked connect call would wait forever.
                _connectDone.Set();
                if (TcpClientConnected != null)
                {
                    var e = new TcpClientConnectedEventArgs();
                    e.IsConnected = false;
                    e.RemoteAddress = _remoteEndPoint.ToString();
                    TcpClientConnected(e);
                }

                if (TcpClientError != null)
                {
                    var e = new TcpClientErrorEventArgs();
                    e.Error = ex.ToString();
                    TcpClientError(e);
                }
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "ConnectCallback - SocketException", ex.ToString(), TraceLevel.Error));
            }
            catch (Exception ex)
            {
                this.IsConnected = false;
                _connectDone.Set();
                if (TcpClientConnected != null)
                {
                    var e = new TcpClientConnectedEventArgs();
                    e.IsConnected = false;
                    e.RemoteAddress = _remoteEndPoint.ToString();
                    TcpClientConnected(e);
                }

                if (TcpClientError != null)
                {
                    var e = new TcpClientErrorEventArgs();
                    e.Error = ex.ToString();
                    TcpClientError(e);
                }
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "ConnectCallback - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        private ManualResetEvent _sendDone =
            new ManualResetEvent(false);

        /// <summary>
        /// Encodes data in the format chosen at construction and starts an asynchronous send,
        /// returning before the bytes go out; SendCallback later traces the byte count. Called
        /// before any connect attempt, the null socket or endpoint ends in the generic catch and a
        /// TcpClientError.
        /// </summary>
        public void Send(string data)
        {
            try
            {
                if (TcpClientSend != null)
                {
                    var e = new TcpClientDataSentEventArgs();
                    e.DataSent = data;
                    e.RemoteAddress = _remoteEndPoint.ToString();
                    TcpClientSend(e);
                }

                string infoSend = "Sending : " + data;
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Send", infoSend, TraceLevel.Info));


                // A format value with no case here sends nothing and reports no error.
                switch (_dataFormatType)
                {
                    case DataFormatType.HEX:
                        // Data must be pairs of hex digits, e.g. "0A1F" becomes bytes 0x0A, 0x1F;
                        // an odd length or a non-hex character throws, and the generic catch
                        // reports it.
                        Byte[] hexByteData = this.HexToByteArray(data);
                        _clientSocket.BeginSend(hexByteData, 0, hexByteData.Length,
                            SocketFlags.None, new AsyncCallback(SendCallback), _clientSocket);
                        break;
                    case DataFormatType.ASCII:
                        Byte[] asciiByteData = Encoding.ASCII.GetBytes(data);
                        _clientSocket.BeginSend(asciiByteData, 0, asciiByteData.Length,
                            SocketFlags.None, new AsyncCallback(SendCallback), _clientSocket);
                        break;
                    case DataFormatType.BYTE:
                        // UTF-16 little-endian without a byte order mark, two bytes per character,
                        // e.g. "A" goes out as 0x41 0x00; ReceiveCallback decodes BYTE data the
                        // same way.
                        System.Text.UnicodeEncoding encoding = new System.Text.UnicodeEncoding(false, false);
                        Byte[] byteByteData = encoding.GetBytes(data);
                        _clientSocket.BeginSend(byteByteData, 0, byteByteData.Length,
                            SocketFlags.None, new AsyncCallback(SendCallback), _clientSocket);
                        break;
                }

            }
            catch (SocketException ex)
            {
                if (TcpClientError != null)
                {
                    var e = new TcpClientErrorEventArgs();
                    e.Error = ex.ToString();
                    TcpClientError(e);
                }
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Send - SocketException", ex.ToString(), TraceLevel.Error));
            }
            catch (Exception ex)
            {
                if (TcpClientError != null)
                {
                    var e = new TcpClientErrorEventArgs();
                    e.Error = ex.ToString();
                    TcpClientError(e);
                }
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Send - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// EndSend completes the send and returns how many bytes the socket accepted, which is only
        /// traced; failures surface here and go to TcpClientError, not TcpClientConnected.
        /// </summary>
        private void SendCallback(IAsyncResult ar)
        {
            try
            {
                Socket s = (Socket)ar.AsyncState;
                int count = s.EndSend(ar);
                _sendDone.Set();
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "SendCallback", "Bytes sent : " + count, TraceLevel.Info));
            }
            catch (SocketException ex)
            {
                _sendDone.Set();
                if (TcpClientError != null)
                {
                    var e = new TcpClientErrorEventArgs();
                    e.Error = ex.ToString();
                    TcpClientError(e);
                }
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "SendCallback - SocketException", ex.ToString(), TraceLevel.Error));
            }
            catch (Exception ex)
            {
                _sendDone.Set();
                if (TcpClientError != null)
                {
                    var e = new TcpClientErrorEventArgs();
                    e.Error = ex.ToString();
                    TcpClientError(e);
                }
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "SendCallback - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        private ManualResetEvent _receiveDone =
            new ManualResetEvent(false);
        /// <summary>
        /// Holds the message of the latest SocketException caught in ReceiveCallback.
        /// </summary>
        string Error = string.Empty;
        /// <summary>
        /// Text not yet framed, rebuilt from the packet's StringBuilder on each read; being a
        /// field, it is shared by every receive callback of this instance.
        /// </summary>
        string response = string.Empty;

        /// <summary>
        /// Creates the per-connection TcpPacket that carries the socket, buffer and accumulated
        /// text through every ReceiveCallback, and posts the first read of up to 2048 bytes.
        /// </summary>
        private void Receive(Socket client)
        {
            try
            {
                // Create the TCP packet object.
                TcpPacket tp = new TcpPacket();
                tp._workSocket = client;

                // Begin receiving the data from the remote device.
                client.BeginReceive(tp._buffer, 0, TcpPacket._bufferSize, 0, new AsyncCallback(ReceiveCallback), tp);
            }
            catch (SocketException ex)
            {
                if (TcpClientError != null)
                {
                    var e = new TcpClientErrorEventArgs();
                    e.Error = ex.ToString();
                    TcpClientError(e);
                }
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Receive - SocketException", ex.ToString(), TraceLevel.Error));
            }
            catch (Exception ex)
            {
                if (TcpClientError != null)
                {
                    var e = new TcpClientErrorEventArgs();
                    e.Error = ex.ToString();
                    TcpClientError(e);
                }
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Receive - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Handles one completed read: appends the decoded bytes to the packet's text, raises
        /// TcpClientDataReceived for each complete frame, keeps a partial frame for the next read,
        /// and re-arms. A zero-byte read or an exception ends the loop without re-arming and
        /// reports the connection as lost through TcpClientConnected.
        /// </summary>
        private void ReceiveCallback(IAsyncResult ar)
        {
            try
            {
                // Retrieve the state object and the packet socket
                // from the asynchronous state object.
                TcpPacket tp = (TcpPacket)ar.AsyncState;
                Socket s = tp._workSocket;

                // Read data from the remote device.
                int read = s.EndReceive(ar);
                
                // A positive count means new data; zero means the remote side closed its sending
                // direction, handled below.
                if (read > 0)
                {
                    switch (_dataFormatType)
                    {
                        case DataFormatType.HEX:
                            // Each byte becomes two uppercase hex digits with no separators, e.g.
                            // bytes 0x0A 0x1F append "0A1F", so in HEX mode the markers must be
                            // written as hex text.
                            tp._sb.Append(ByteArrayToHex(tp._buffer.Take(read).ToArray(), true));
                            break;
                        case DataFormatType.ASCII:
                            // Each byte maps to one character; bytes above 0x7F come out as '?'.
                            tp._sb.Append(Encoding.ASCII.GetString(tp._buffer, 0, read));
                            break;
                        case DataFormatType.BYTE:
                            // Decodes through the packet's decoder, the same UTF-16 little-endian form
                            // that Send uses for BYTE.
                            char[] byteChars = new char[tp._byteDecoder.GetCharCount(tp._buffer, 0, read)];
                            int charCount = tp._byteDecoder.GetChars(tp._buffer, 0, read, byteChars, 0);
                            tp._sb.Append(byteChars, 0, charCount);
                            break;
                    }

                    response = tp._sb.ToString();

                    // Consumes as many complete frames as the buffered text holds; each pass
                    // either removes one frame or breaks out, leaving the rest for the next read.
                    while (response.Length > 0)
                    {
                        bool consumed = false;
                        // Both markers must be present somewhere in the text; otherwise the frame
                        // is partial and waits for more data.
                        if (response.Contains(this.StartOfText) && response.Contains(this.EndOfText))
                        {
                            if (_remoteEndPoint != null)
                            {
                                IPEndPoint RemoteEndPont = _remoteEndPoint;

                                // Frames are cut out only while a TcpClientDataReceived handler is
                                // attached; without one, consumed stays false and the text remains
                                // buffered.
                                if (TcpClientDataReceived != null)
                                {
                                    var e = new TcpClientDataReceivedEventArgs();
                                    e.RemoteAddress = RemoteEndPont.ToString();
                                    // start_Index stays at the first start marker; end_Index
                                    // begins at the first end marker and moves forward only when
                                    // the text after it is not a new start marker.
                                    int start_Index = response.IndexOf(this.StartOfText);
                                    int end_Index = response.IndexOf(this.EndOfText);

                                    var needResponse = false;
                                    while (!needResponse)
                                    {
                                        string check = string.Empty;
                                        // The text after the end marker is inspected only when the
                                        // string runs more than 8 characters past end_Index. A
                                        // shorter tail, or one with no room for both markers,
                                        // counts as the end of the message.
                                        if (response.Length > end_Index + 8 && response.Length >= end_Index + this.EndOfText.Length + this.StartOfText.Length)
                                        {
                                            check = response.Substring(end_Index + this.EndOfText.Length, this.StartOfText.Length);
                                        }

                                        // An end marker closes the frame when nothing after it is
                                        // checked or a new start marker follows it. With markers
                                        // "<" and ">", "<AB><CD>" has 8 characters, and 8 is not
                                        // more than 3 + 8, so check stays empty, "<AB>" is raised
                                        // and "<CD>" is left for the next pass.
                                        if (check == string.Empty || check == this.StartOfText)
                                        {
                                            // The frame runs from the start marker through the end
                                            // of the end marker, both included.
                                            e.DataReceived = response.Substring(start_Index, end_Index + this.EndOfText.Length - start_Index);
                                            TcpClientDataReceived(e);
                                            response = response.Substring(end_Index + this.EndOfText.Length);
                                            // The StringBuilder is trimmed by the same count, so
                                            // it stays equal to response.
                                            tp._sb.Remove(0, end_Index + this.EndOfText.Length);
                                            needResponse = true;
                                            consumed = true;
                                        }
                                        else
                                        {
                                            // Any other text after the end marker is treated as
                                            // payload and the search moves to the next end marker.
                                            // E.g. in "<A>B>0123456789" the ">" at 2 is followed
                                            // by "B", so end_Index moves to 4; that one is
                                            // followed by "0", and with no further ">" the loop
                                            // breaks and the text waits.
                                            int nextSearch = end_Index + this.EndOfText.Length;
                                            // The bound check keeps IndexOf from getting a start
                                            // index past the end of the string, which would throw.
                                            end_Index = nextSearch <= response.Length ? response.IndexOf(this.EndOfText, nextSearch) : -1;
                                            if (end_Index < 0)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (response.Length > 0)
                        {
                            // Leaves the partial text in the packet's StringBuilder for the next
                            // read to complete.
                            break;
                        }

                        // Without this, a pass that found both markers but no complete frame would
                        // repeat forever on the same text.
                        if (!consumed)
                        {
                            break;
                        }


                        // All buffered text was consumed, so both copies are cleared and the next
                        // read starts fresh.
                        if (response.Length == 0)
                        {
                            _receiveDone.Set();
                            tp._sb.Length = 0;
                            response = string.Empty;
                            break;
                        }
                    }
                    // Re-arms with the same packet, so a partial frame left in its StringBuilder
                    // is completed by the next bytes.
                    s.BeginReceive(tp._buffer, 0, TcpPacket._bufferSize, 0, new AsyncCallback(ReceiveCallback), tp);
                }
                else if (read == 0)
                {
                    // A zero-byte read is the remote side's graceful close; the buffered text is
                    // dropped and no further read is posted, so reading stops for this socket.
                    this.IsConnected = false;
                    _receiveDone.Set();
                    tp._sb.Length = 0;
                    response  = string.Empty;
                    if (TcpClientConnected != null)
                    {
                        var e = new TcpClientConnectedEventArgs();
                        e.IsConnected = false;
                        e.RemoteAddress = _remoteEndPoint.ToString();
                        TcpClientConnected(e);
                    }
                }
            }
            
            catch (SocketException ex)
            {
                // Socket errors end the loop the same way as a close, keeping only the message in
                // Error; here nothing is raised on TcpClientError or traced.
                this.IsConnected = false;
                Error = ex.Message;
                _receiveDone.Set();
                response = string.Empty;

                if (TcpClientConnected != null)
                {
                    var e = new TcpClientConnectedEventArgs();
                    e.IsConnected = false;
                    if (_remoteEndPoint != null)
                    {
                        e.RemoteAddress = _remoteEndPoint.ToString();
                    }
                    TcpClientConnected(e);
                }
            }
            catch
            {
                // Any other exception, including one thrown by a TcpClientDataReceived handler,
                // also ends the loop and is reported as a disconnect.
                this.IsConnected = false;
                _receiveDone.Set();
                response = string.Empty;

                if (TcpClientConnected != null)
                {
                    var e = new TcpClientConnectedEventArgs();
                    e.IsConnected = false;
                    e.RemoteAddress = _remoteEndPoint.ToString();
                    TcpClientConnected(e);
                }
            }
        }

        /// <summary>
        /// Shuts down both directions, then disconnects, passing reUse to Socket.Disconnect; the
        /// connect methods here still create a new socket each time. With no socket yet, the null
        /// reference lands in the generic catch.
        /// </summary>
        public void Disconnect(bool reUse)
        {
            try
            {
                 _clientSocket.Shutdown(SocketShutdown.Both); 
                 _clientSocket.Disconnect(reUse);
            }
            catch (SocketException ex)
            {
                if (TcpClientError != null)
                {
                    var e = new TcpClientErrorEventArgs();
                    e.Error = ex.ToString();
                    TcpClientError(e);
                }
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Disconnect - SocketException", ex.ToString(), TraceLevel.Error));
            }
            catch (Exception ex)
            {
                if (TcpClientError != null)
                {
                    var e = new TcpClientErrorEventArgs();
                    e.Error = ex.ToString();
                    TcpClientError(e);
                }
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Disconnect - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Shuts down both directions before releasing the socket; a later Send or Disconnect on
        /// the closed socket fails into their catches.
        /// </summary>
        public void Close()
        {
            try
            {
                // Release the socket.  
                _clientSocket.Shutdown(SocketShutdown.Both);
                _clientSocket.Close();
            }
            catch (SocketException ex)
            {
                if (TcpClientError != null)
                {
                    var e = new TcpClientErrorEventArgs();
                    e.Error = ex.ToString();
                    TcpClientError(e);
                }
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Close - SocketException", ex.ToString(), TraceLevel.Error));
            }
            catch (Exception ex)
            {
                if (TcpClientError != null)
                {
                    var e = new TcpClientErrorEventArgs();
                    e.Error = ex.ToString();
                    TcpClientError(e);
                }
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("TcpClient", "Close - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        #region Helper Functions

        /// <summary>
        /// Selects both Send's encoding and ReceiveCallback's decoding, so this client reads and
        /// writes the same wire form.
        /// </summary>
        DataFormatType _dataFormatType;

        /// <summary>
        /// Decodes the whole array as ASCII; bytes above 0x7F become '?'.
        /// </summary>
        string ConvertBtyeArrayToString(byte[] bytes)
        {
            string str = string.Empty;
            str = Encoding.ASCII.GetString(bytes);
            return str;
        }

        /// <summary>
        /// Treats every even index as the start of a two-digit pair, e.g. "FF00" takes "FF" at 0
        /// and "00" at 2, giving 0xFF 0x00.
        /// </summary>
        byte[] HexToByteArray(string hex)
        {
            return Enumerable.Range(0, hex.Length)
                                .Where(x => x % 2 == 0)
                                .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                                .ToArray();
        }

        string ByteArrayToHex(byte[] packet, bool removeBreaks)
        {
            // BitConverter.ToString joins uppercase pairs with dashes, e.g. "0A-1F", and
            // removeBreaks strips them to "0A1F".
            string hex = BitConverter.ToString(packet);

            if (removeBreaks)
            {
                hex = hex.Replace("-", "");
            }
            return hex;
        }

        #endregion

    }

    /// <summary>
    /// State object passed as AsyncState with every read; Receive creates one per connection and
    /// ReceiveCallback reuses it for each later read, so its buffer, text and decoder persist
    /// across reads.
    /// </summary>
    public class TcpPacket
    {
        // Client socket.
        public Socket _workSocket = null;

        // Size of receive buffer.
        public const int _bufferSize = 2048;

        // Receive buffer.
        public byte[] _buffer = new byte[_bufferSize];

        // StringBuilder of received data from the server.
        public StringBuilder _sb = new StringBuilder();

        // Keeps a trailing odd byte between reads in BYTE mode, so a character split across reads is decoded whole.
        public Decoder _byteDecoder = new UnicodeEncoding(false, false).GetDecoder();
    }
}
