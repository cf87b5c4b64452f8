/*
 * Wraps a TCP client socket in the Begin/End asynchronous pattern and reports what happens through
 * events. Connect resolves the host, starts the connect and blocks on _connectDone until
 * ConnectCallback signals it. The callback then starts a receive loop that re-arms itself after
 * every read. Each read is decoded according to DataFormatType and added to a running text until
 * that text is framed by StartOfText and EndOfText, and then it is handed to
 * SocketReceivedMessage. Send encodes a string the same way and passes it to BeginSend. Failures
 * are caught and traced rather than thrown, and connect and receive failures also raise
 * SocketError.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Net;
using System.Text;
using QuaveVik.Zalvero.AsyncTcpClient.Common.Enums;
using QuaveVik.Zalvero.AsyncTcpClient.Common.EventArgs;
using QuaveVik.Zalvero.TraceListener;
using System.Diagnostics;

namespace QuaveVik.Zalvero.AsyncTcpClient.Common.Communications
{
    public class SocketClient
    {
        /// <summary>
        /// Raised from ReceiveCallback, so handlers may run on an I/O callback thread rather than
        /// on the thread that called Connect.
        /// </summary>
        public event SocketReceivedEventHandler SocketReceivedMessage;
        private void ProcessReceivedMessage(string remoteAddress, string message)
        {
            if (SocketReceivedMessage != null)
            {
                var args = new SocketReceivedEventArgs();
                {
                    args.RemoteAddress = remoteAddress;
                    args.Message = message;
                }

                // Every event in this class passes null as the sender, so handlers can tell where
                // data came from only through the argument fields.
                SocketReceivedMessage.Invoke(null, args);
            }
        }

        public event SocketSentEventHandler SocketSentMessage;
        private void ProcessSentMessage(string localAddress, string message)
        {
            if (SocketSentMessage != null)
            {
                var args = new SocketSentEventArgs();
                {
                    args.LocalAddress = localAddress;
                    args.Message = message;
                }
                SocketSentMessage.Invoke(null, args);
            }
        }

        public event SocketErrorEventHandler SocketError;
        private void ProcessSocketError(string error)
        {
            if (SocketError != null)
            {
                var args = new SocketErrorEventArgs();
                {
                    args.Error = error;
                }
                SocketError.Invoke(null, args);
            }
        }

        /// <summary>
        /// Raised with true after a successful connect. Raised with false on a failed connect, a
        /// remote close, a receive failure, or a Disconnect or Close that succeeds.
        /// </summary>
        public event SocketConnectedEventHandler SocketConnected;
        private void ProcessSocketConnected(string remoteAddress, Boolean isConnected)
        {
            if (SocketConnected != null)
            {
                var args = new SocketConnectedEventArgs();
                {
                    args.RemoteAddress = remoteAddress;
                    args.IsConnected = isConnected;
                }
                SocketConnected.Invoke(null, args);
            }
        }

        /// <summary>
        /// Connect resets this before starting, and ConnectCallback sets it on success and on both
        /// failure paths, so Connect's wait is released once the callback runs.
        /// </summary>
        private ManualResetEvent _connectDone = new ManualResetEvent(false);
        /// <summary>
        /// _sendDone is set after each send attempt, and _receiveDone when a framed message, a
        /// remote close or a receive error ends a read.
        /// </summary>
        private ManualResetEvent _sendDone = new ManualResetEvent(false);
        private ManualResetEvent _receiveDone = new ManualResetEvent(false);
        /// <summary>
        /// Holds the accumulated text of the current message and is emptied after the message is
        /// dispatched or the loop ends.
        /// </summary>
        private String response = String.Empty;
        private TextWriterTraceListenerWithTime _tracelistener;
        private bool _traceOn;
        /// <summary>
        /// Each Connect replaces this with a new socket, and Send, Disconnect and Close act on
        /// whichever socket is current.
        /// </summary>
        public Socket _clientSocket;
        private LingerOption _lingerOption;
        private IPEndPoint _remoteEndPoint;
        private DataFormatType _dataFormatType;
        /// <summary>
        /// A stateful UTF-16 little-endian decoder with no byte-order mark, used only in BYTE mode.
        /// It is kept across reads so that a character whose two bytes arrive in different reads is
        /// still decoded: a 5-byte read yields 2 chars and keeps 1 byte for the next read.
        /// </summary>
        private Decoder _byteDecoder = new UnicodeEncoding(false, false).GetDecoder();

        public SocketClient(TextWriterTraceListenerWithTime tracelistener, bool traceOn, DataFormatType dataFormatType)
        {
            _tracelistener = tracelistener;
            _traceOn = traceOn;
            _dataFormatType = dataFormatType;
        }

        private string startOfText;
        /// <summary>
        /// Compared with StartsWith against the decoded text. In HEX mode that text is uppercase
        /// hex digits, so the marker must be written the same way, for example a 0x02 byte as "02".
        /// </summary>
        public String StartOfText
        {
            get
            {
                return startOfText;
            }
            set
            {
                startOfText = value;
            }
        }

        private string endOfText;
        /// <summary>
        /// Compared with EndsWith, and a message is dispatched only when both markers match the
        /// whole accumulated text.
        /// </summary>
        public String EndOfText
        {
            get
            {
                return endOfText;
            }
            set
            {
                endOfText = value;
            }
        }

        private bool isConnected;
        /// <summary>
        /// Set by ConnectCallback and cleared by Disconnect and Close; the public setter also lets
        /// callers change it directly.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                return isConnected;
            }
            set
            {
                isConnected = value;
            }
        }

        /// <summary>
        /// Accepts a numeric IP address or a host name, which is looked up in DNS; a name that does
        /// not resolve raises SocketError. Blocks until the connect attempt completes.
        /// </summary>
        public void Connect(String hostName, int port)
        {
            try
            {
                if (_traceOn)
                {
                    WriteTrace("SocketClient", "Connect", "", "Information");
                }

                IPAddress ipAddress;

                // A numeric address skips DNS. Otherwise the first resolved address is used, which
                // may be IPv4 or IPv6, and the socket below takes its address family from it.
                if (IPAddress.TryParse(hostName, out ipAddress) || (ipAddress = Dns.GetHostAddresses(hostName).FirstOrDefault()) != null)
                {
                    _remoteEndPoint = new IPEndPoint(ipAddress, port);

                    _clientSocket = new Socket(_remoteEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                    // Lingering enabled with a zero timeout makes Close reset the connection at
                    // once and drop unsent data instead of waiting for it to go out.
                    _lingerOption = new System.Net.Sockets.LingerOption(true, 0);
                    _clientSocket.LingerState = _lingerOption;

                    // Reset before BeginConnect so that a signal left over from an earlier Connect
                    // cannot end this wait.
                    _connectDone.Reset();
                    _clientSocket.BeginConnect(_remoteEndPoint,
                                           new AsyncCallback(ConnectCallback), _clientSocket);

                    // Waits with no timeout, and only ConnectCallback releases it.
                    _connectDone.WaitOne();
                }
                else
                {
                    WriteTrace("SocketClient", "Connect - SocketException", "Unable to resolve the IP Address", "Error");
                }

            }
            catch (SocketException ex)
            {
                ProcessSocketError(ex.ToString());
                WriteTrace("SocketClient", "Connect - SocketException", ex.ToString(), "Error");
            }
            catch (Exception exception)
            {
                ProcessSocketError(exception.ToString());
                WriteTrace("SocketClient", "Connect - Exception", exception.ToString(), "Error");
            }
        }

        private void ConnectCallback(IAsyncResult ar)
        {
            //First we get the client socket that was used to perform the asynchronous connect - sent by the BeginConnect call
            try
            {
                Socket clientSocket = (Socket)ar.AsyncState;
                //Here, the connect call is completed by calling EndConnect, which returns the connected state of the socket.
                clientSocket.EndConnect(ar);

                isConnected = true;
                // This releases Connect before the receive loop starts and before SocketConnected
                // is raised, so Connect may return before handlers see the connected event.
                _connectDone.Set();

                // Starts the receive loop on the connected socket, and ReceiveCallback keeps
                // re-arming it after each read.
                Receive(clientSocket);

                if (_traceOn)
                {
                    WriteTrace("SocketClient", "ConnectCallback", "Connected to RemoteEndPoint : " + _remoteEndPoint.Address.ToString(), "Information");
                }

                ProcessSocketConnected(clientSocket.RemoteEndPoint.ToString(),true);
            }
            catch (SocketException ex)
            {
                // Connect's wait must be released on failure as well, or Connect would block
                // indefinitely.
                isConnected = false;
                _connectDone.Set();
                ProcessSocketConnected("",false);
                ProcessSocketError(ex.ToString());
                WriteTrace("SocketClient", "ConnectCallback - SocketException", ex.ToString(), "Error");
            }
            catch (Exception exception)
            {
                isConnected = false;
                _connectDone.Set();
                ProcessSocketConnected("",false);
                ProcessSocketError(exception.ToString());
                WriteTrace("SocketClient", "ConnectCallback - Exception", exception.ToString(), "Error");
            }
        }

        public void Send(String data)
        {
            try
            {
                // The encoding is fixed at construction. HEX parses pairs of hex digits, ASCII
                // uses Encoding.ASCII, and BYTE produces UTF-16 little-endian with no byte-order
                // mark; any other value sends nothing.
                switch (_dataFormatType)
                {
                    case (DataFormatType.HEX):
                        // An odd length or a non-hex character makes HexToByteArray throw; the
                        // catch below traces it and nothing is sent.
                        byte[] hexData = HexToByteArray(data);
                        // BeginSend returns at once, and completion and any send error are handled
                        // in SendCallback.
                        _clientSocket.BeginSend(hexData, 0, hexData.Length, SocketFlags.None, new AsyncCallback(SendCallback), _clientSocket);
                        break;
                    case (DataFormatType.ASCII):
                        byte[] asciiData = Encoding.ASCII.GetBytes(data);
                        _clientSocket.BeginSend(asciiData, 0, asciiData.Length, SocketFlags.None, new AsyncCallback(SendCallback), _clientSocket);
                        break;
                    case (DataFormatType.BYTE):
                        byte[] byteData = new UnicodeEncoding(false, false).GetBytes(data);
                        _clientSocket.BeginSend(byteData, 0, byteData.Length, SocketFlags.None, new AsyncCallback(SendCallback), _clientSocket);
                        break;
                }
            }
            catch (SocketException ex)
            {
                // Send failures are only traced and do not raise SocketError.
                WriteTrace("SocketClient", "Send - SocketException", ex.ToString(), "Error");
            }
            catch (Exception exception)
            {
                WriteTrace("SocketClient", "Send - Exception", exception.ToString(), "Error");
            }
        }

        private void SendCallback(IAsyncResult ar)
        {
            try
            {
                // Retrieve the socket from the state object.
                Socket client = (Socket)ar.AsyncState;

                // Complete sending the data to the remote device.
                int bytesSent = client.EndSend(ar);

                // Set here and in both catch blocks, so _sendDone ends up set whatever the
                // outcome.
                _sendDone.Set();
            }
            catch (SocketException ex)
            {
                _sendDone.Set();
                WriteTrace("SocketClient", "SendCallback - SocketException", ex.ToString(), "Error");
            }
            catch (Exception exception)
            {
                _sendDone.Set();
                WriteTrace("SocketClient", "SendCallback - Exception", exception.ToString(), "Error");
            }
        }

        private void Receive(Socket client)
        {
            try
            {
                // Create the state object.
                StateObject state = new StateObject();
                state.workSocket = client;
                // Clears any bytes the BYTE decoder still holds from a previous connection so they
                // are not put in front of the new stream.
                _byteDecoder.Reset();

                // Begin receiving the data from the remote device.
                client.BeginReceive(state.buffer, 0, StateObject.BufferSize, 0,
                    new AsyncCallback(ReceiveCallback), state);
            }
            catch (SocketException ex)
            {
                ProcessSocketError(ex.ToString());
                WriteTrace("SocketClient", "Receive - SocketException", ex.ToString(), "Error");
            }
            catch (Exception exception)
            {
                ProcessSocketError(exception.ToString());
                WriteTrace("SocketClient", "Receive - Exception", exception.ToString(), "Error");
            }
        }

        private void ReceiveCallback(IAsyncResult ar)
        {
            String content = String.Empty;
            try
            {
                // Retrieve the state object and the client socket 
                // from the asynchronous state object.
                StateObject state = (StateObject)ar.AsyncState;
                Socket client = state.workSocket;

                // Read data from the remote device.
                int bytesRead = client.EndReceive(ar);

                // A positive count means data arrived, and zero means the remote side closed its
                // end of the connection.
                if (bytesRead > 0)
                {
                    // There might be more data, so store the data received so far.
                    switch (_dataFormatType)
                    {
                        case (DataFormatType.HEX):
                            // Each byte read becomes one pair of uppercase hex digits with no
                            // separators.
                            state.sb.Append(ByteArrayToHex((state.buffer.Take(bytesRead).ToArray()), true));
                            break;
                        case (DataFormatType.ASCII):
                            state.sb.Append(Encoding.ASCII.GetString(state.buffer, 0, bytesRead));
                            break;
                        case (DataFormatType.BYTE):
                            // The decoder may carry one byte from the previous read, so the char
                            // count is asked of the decoder instead of being taken as bytesRead /
                            // 2.
                            char[] unicodeChars = new char[_byteDecoder.GetCharCount(state.buffer, 0, bytesRead)];
                            int unicodeCount = _byteDecoder.GetChars(state.buffer, 0, bytesRead, unicodeChars, 0);
                            state.sb.Append(unicodeChars, 0, unicodeCount);
                            break;
                    }

                    
                    // The whole accumulated text is tested, not just this read, so a message split
                    // over several reads is dispatched once its last part arrives.
                    response = state.sb.ToString();
                    if (_traceOn)
                    {
                        WriteTrace("SocketClient", "ReceiveCallback", content, "Information");
                    }
                    //Check for end-of-file tag. If it is not there, read more data.
                    if (response.StartsWith(StartOfText) && response.EndsWith(EndOfText))
                    {
                        _receiveDone.Set();

                        // Clear buffer   
                        state.sb.Length = 0;

                       if (_traceOn)
                        {
                            WriteTrace("SocketClient", "ReceiveCallback", "Message starts with STX and ends with ETX " + response, "Information");
                        }

                       // Dispatched before response is cleared, so handlers receive the full
                       // framed text with its markers included.
                       ProcessReceivedMessage(_clientSocket.RemoteEndPoint.ToString(), response);

                       response = String.Empty;
                    }

                    // Keep receiving data.
                    client.BeginReceive(state.buffer, 0, StateObject.BufferSize, 0, new AsyncCallback(ReceiveCallback), state);
                }
                else if (bytesRead == 0)
                {
                    // The remote side closed gracefully. No read is re-armed on this path, so the
                    // receive loop stops here and listeners are told the connection is down.
                    if (_traceOn)
                    {
                        WriteTrace("SocketClient", "ReceiveCallback", "Bytes Read were " + bytesRead.ToString(), "Information");
                    }

                    _receiveDone.Set();

                    // Clear buffer   
                    state.sb.Length = 0;
                    response = String.Empty;

                    ProcessSocketConnected(client.RemoteEndPoint.ToString(), false);
                }
            }
            catch (SocketException ex)
            {
                // Any receive failure also ends the loop because BeginReceive is not re-armed, and
                // the partial text is discarded.
                _receiveDone.Set();
                response = String.Empty;
                ProcessSocketError(ex.ToString());
                ProcessSocketConnected("",false);
                WriteTrace("SocketClient", "ReceiveCallback - SocketException", ex.ToString(), "Error");
            }
            catch (Exception exception)
            {
                _receiveDone.Set();
                response = String.Empty;
                ProcessSocketError(exception.ToString());
                ProcessSocketConnected("", false);
                WriteTrace("SocketClient", "ReceiveCallback - Exception", exception.ToString(), "Error");
            }
        }

        public void Disconnect(bool reUse)
        {
            try
            {
                // Cleared first so IsConnected reads false even if Shutdown or Disconnect throws.
                isConnected = false;
                _clientSocket.Shutdown(SocketShutdown.Both);
                // reUse is passed to Socket.Disconnect, where true allows the same socket object
                // to connect again; Connect still creates a new socket.
                _clientSocket.Disconnect(reUse);

                if (_traceOn)
                {
                    WriteTrace("SocketClient", "Disconnect", "", "Information");
                }
                // Raised only when both calls above succeed, since failures are only traced.
                ProcessSocketConnected("", false);
            }
            catch (SocketException ex)
            {
                WriteTrace("SocketClient", "Disconnect - SocketException", ex.ToString(), "Error");
            }
            catch (Exception exception)
            {
                WriteTrace("SocketClient", "Disconnect - Exception", exception.ToString(), "Error");
            }
        }

        public void Close()
        {
            try
            {
                isConnected = false;
                if (_traceOn)
                {
                    WriteTrace("SocketClient", "Close", "", "Information");
                }
                // Shutdown throws on a socket that is not connected, so it is skipped then. Close
                // then releases the socket, and with the zero linger set in Connect any unsent
                // data is dropped.
                if (_clientSocket.Connected)
                {
                    _clientSocket.Shutdown(SocketShutdown.Both);
                }
                _clientSocket.Close();
                ProcessSocketConnected("", false);
            }
            catch (SocketException ex)
           {
                WriteTrace("SocketClient", "Close - SocketException", ex.ToString(), "Error");
            }
            catch (Exception exception)
            {
                WriteTrace("SocketClient", "Close - Exception", exception.ToString(), "Error");
            }
        }

        /// <summary>
        /// Decodes as ASCII, where bytes above 0x7F become '?'. A null array throws inside the try,
        /// and the method returns an empty string.
        /// </summary>
        public string ConvertBtyeArrayToString(byte[] bytes)
        {
            String data = String.Empty;
            try
            {
                data = Encoding.ASCII.GetString(bytes);
            }
            catch (Exception exception)
            {
                WriteTrace("SocketClient", "ConvertBtyeArrayToString - Exception", exception.ToString(), "Error");
            }
            return data;
        }

        private void WriteTrace(String className, String methodName, String traceMessage, String category)
        {
            // The listener passed in is only tested for null. Output goes through the static Trace
            // class to whatever listeners it has, tagged with the category. Error paths write
            // whatever traceOn is, and informational calls check traceOn first.
            if (_tracelistener != null)
            {
                // For example, "ClassName-SocketClient : MethodName-Connect : TraceMessage-" is
                // written with category "Information".
                Trace.WriteLine(String.Format("{0}-{1} : {2}-{3} : {4}-{5}", "ClassName", className, "MethodName", methodName, "TraceMessage", traceMessage),category);
            }
        }

        private byte[] HexToByteArray(string hex)
        {
            // Takes every even index and parses the two characters there as one base-16 byte. For
            // "0A1F" that is indexes 0 and 2, giving "0A" = 10 and "1F" = 31.
            return Enumerable.Range(0, hex.Length)
                     .Where(x => x % 2 == 0)
                     .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                     .ToArray();
        }

        private string ByteArrayToHex(byte[] packet, bool removeBreaks)
        {
            // BitConverter separates bytes with dashes, as in "02-AB", and removeBreaks strips
            // them to give "02AB".
            string readPacket = BitConverter.ToString(packet);
            if (removeBreaks)
            {
                readPacket = readPacket.Replace("-", "");
            }

            return readPacket;
        }
    }
}
