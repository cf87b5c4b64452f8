/*
 * Connects TCP sockets to one configured host, sends UTF-16 text to every connected socket, and
 * cuts delimited messages out of each socket's incoming text, raising each as
 * ClientSocketDataReceived. StartClient begins an asynchronous connect. ConnectCallback adds the
 * socket to workerSocketList, raises ClientSocketConnected and calls WaitForData, after which
 * ReceiveCallback re-arms itself after every non-empty read. Each socket has its own SocketPacket,
 * whose buffer, decoder and text builder persist between reads, so a message split across reads is
 * joined. Send and StopClient work on the connected sockets in the shared list. Exceptions caught
 * in these methods are reported through ClientSocketError instead of being thrown.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using QuaveVik.TorriRex.ConnectionDevices.ClientSocket.EventArgs;
using System.Xml.Linq;

namespace QuaveVik.TorriRex.ConnectionDevices.ClientSocket
{
    /// <summary>
    /// An async TCP/IP client.
    /// </summary>
    public class AsyncClient
    {
        #region Private Fields
        private IAsyncResult _result;
        /// <summary>
        /// Created by the first WaitForData call and then reused for every receive on every socket,
        /// all of which end in ReceiveCallback.
        /// </summary>
        public AsyncCallback _pfnCallBack;

        /// <summary>
        /// ConnectCallback sets this after a successful connect, once the receive loop has started.
        /// _sendDone is set by SendCallback after each send, and _receiveDone when a receive ends
        /// in a SocketException.
        /// </summary>
        private ManualResetEvent _connectDone = new ManualResetEvent(false);
        private ManualResetEvent _sendDone = new ManualResetEvent(false);
        private ManualResetEvent _receiveDone = new ManualResetEvent(false);
        
        /// <summary>
        /// Messages run from the first start delimiter to the first end delimiter found at or after
        /// it. Both are matched against the decoded text, so they apply to UTF-16 characters rather
        /// than raw bytes.
        /// </summary>
        private string _msgStartDelim = string.Empty;
        private string _msgEndDelim = string.Empty;
        /// <summary>
        /// Defaults kept by the constructors that do not set them. The address must be a numeric
        /// IPv4 or IPv6 literal, because StartClient uses IPAddress.Parse and does no DNS lookup.
        /// </summary>
        private string _hostIP = "127.0.0.1";
        private int _hostPort = 7852;

        #endregion
        /// <summary>
        /// Raised once for each message cut from the buffer and once for leftover text when the
        /// peer closes. The payload is a byte array, not text.
        /// </summary>
        public event ClientSocketDataReceivedEventHandler ClientSocketDataReceived;
        /// <summary>
        /// Raises the <see cref="E:ClientSocketDataReceived"/> event.
        /// </summary>
        protected void OnDataReceived(
            object sender,
            byte[] dataReceived,
            int receivedLength,
            int clientNumber)
        {
            // With no subscriber, no event data is built and the call does nothing; every raiser
            // in this class follows the same pattern.
            if (ClientSocketDataReceived != null)
            {
                ClientSocketDataReceivedEventArgs eClientSocketDataReceived = new ClientSocketDataReceivedEventArgs();
                eClientSocketDataReceived.ClientDataReceived = dataReceived;
                eClientSocketDataReceived.ClientDataReceivedLength = receivedLength;
                eClientSocketDataReceived.ClientNumber = clientNumber;
                ClientSocketDataReceived(sender, eClientSocketDataReceived);
            }

        }
        /// <summary>
        /// Raised by StopClient once per socket it shuts down, always with client number 0 and a
        /// null sender.
        /// </summary>
        public event ClientSocketClosedEventHandler ClientSocketClosed;

        protected void OnClosed(object sender, int clientNumber)
        {
            if (ClientSocketClosed != null)
            {
                ClientSocketClosedEventArgs eClientSocketClosed = new ClientSocketClosedEventArgs();
                eClientSocketClosed.ClientNumber = clientNumber;

                ClientSocketClosed(sender, eClientSocketClosed);
            }
        }


        public event ClientSocketConnectionRequestedEventHandler ClientSocketConnectionRequested;

        protected void OnConnectionRequested(object sender, int connectionRequestedPort, string connectionRequestedIPAddress, int clientNumber)
        {
            if (ClientSocketConnectionRequested != null)
            {
                ClientSocketConnectionRequestedEventArgs eClientSocketConnectionRequested = new ClientSocketConnectionRequestedEventArgs();
                eClientSocketConnectionRequested.ClientConnectionRequestedIPAddress = connectionRequestedIPAddress;
                eClientSocketConnectionRequested.ClientConnectionRequestedPort = connectionRequestedPort;
                eClientSocketConnectionRequested.ClientNumber = clientNumber;

                ClientSocketConnectionRequested(sender, eClientSocketConnectionRequested);
            }
        }


        /// <summary>
        /// Handlers receive the caught exception's InnerException, which may be null, and its
        /// Message; the caught exception itself is not passed on.
        /// </summary>
        public event ClientSocketErrorEventHandler ClientSocketError;
        /// <summary>
        /// Raises the <see cref="E:ClientSocketError"/> event.
        /// </summary>
        /// <param name="innerException">The inner exception.</param>
        /// <param name="exceptionMessage">The exception message.</param>
        protected void OnError(
            object sender,
            Exception innerException,
            string exceptionMessage,
            int clientNumber)
        {
            if (ClientSocketError != null)
            {
                ClientSocketErrorEventArgs eClientSocketError = new ClientSocketErrorEventArgs();
                eClientSocketError.ClientExceptionMessage = exceptionMessage;
                eClientSocketError.ClientInnerException = innerException;
                eClientSocketError.ClientNumber = clientNumber;
                ClientSocketError(sender,eClientSocketError);
            }
        }


        /// <summary>
        /// Raised by SendCallback once per socket for each Send, with an empty data string and the
        /// byte count returned by EndSend.
        /// </summary>
        public event ClientSocketSendCompletedEventHandler ClientSocketSendCompleted;

        protected void OnSendCompleted(
            object sender,
            string dataSent,
            int sentDataLength,
            int clientNumber)
        {
            if (ClientSocketSendCompleted != null)
            {
                ClientSocketSendCompletedEventArgs eClientSocketSendCompleted = new ClientSocketSendCompletedEventArgs();
                eClientSocketSendCompleted.ClientDataSent = dataSent;
                eClientSocketSendCompleted.ClientSentDataLength = sentDataLength;
                eClientSocketSendCompleted.ClientNumber = clientNumber;
                ClientSocketSendCompleted(sender,eClientSocketSendCompleted);
            }
        }

        /// <summary>
        /// The only event whose client number varies: ConnectCallback passes the socket's index in
        /// workerSocketList, so the first connect after a StopClient gets 0 again.
        /// </summary>
        public event ClientSocketConnectedEventHandler ClientSocketConnected;

        protected void OnConnected(
            object sender,
            int connectedPort,
            string connectedIPAddress,
            int clientNumber)
        {
            if (ClientSocketConnected != null)
            {
                ClientSocketConnectedEventArgs eClientSocketConnected = new ClientSocketConnectedEventArgs();
                eClientSocketConnected.SocketConnectedIPAddress = connectedIPAddress;
                eClientSocketConnected.SocketConnectedPort = connectedPort;
                eClientSocketConnected.ClientNumber = clientNumber;
                ClientSocketConnected(sender,eClientSocketConnected);
            }
        }

        /// <summary>
        /// Raised by ReceiveCallback when a receive ends with ConnectionAborted or ConnectionReset,
        /// which includes a zero-byte read. The port is 0, the address is empty and the client
        /// number is 0.
        /// </summary>
        public event ClientSocketDisConnectedEventHandler ClientSocketDisConnected;

        protected void OnDisConnected(
            object sender,
            int connectedPort,
            string connectedIPAddress,
            int clientNumber)
        {
            if (ClientSocketDisConnected != null)
            {
                ClientSocketDisConnectedEventArgs eClientSocketDisConnected = new ClientSocketDisConnectedEventArgs();
                eClientSocketDisConnected.SocketDisConnectedIPAddress = connectedIPAddress;
                eClientSocketDisConnected.SocketDisConnectedPort = connectedPort;
                eClientSocketDisConnected.ClientNumber = clientNumber;
                ClientSocketDisConnected(sender,eClientSocketDisConnected);
            }
        }

        #region Ctor
        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncClient"/> class.
        /// </summary>
        public AsyncClient()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncClient"/> class.
        /// </summary>
        /// <param name="iPAddress">The I P address.</param>
        /// <param name="port">The port.</param>
        /// <param name="startDelim">The start delim.</param>
        /// <param name="endDelim">The end delim.</param>
        public AsyncClient(string iPAddress, int port, string startDelim, string endDelim)
        {
            // Values are only stored here; nothing connects until StartClient.
            _hostIP = iPAddress;
            _hostPort = port;
            _msgStartDelim = startDelim;
            _msgEndDelim = endDelim;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncClient"/> class.
        /// </summary>
        /// <param name="iPAddress">The I P address.</param>
        /// <param name="port">The port.</param>
        public AsyncClient(string iPAddress, int port)
        {
            _hostIP = iPAddress;
            _hostPort = port;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncClient"/> class.
        /// </summary>
        /// <param name="iPAddress">The I P address.</param>
        public AsyncClient(string iPAddress)
        {
            _hostIP = iPAddress;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncClient"/> class.
        /// </summary>
        /// <param name="port">The port.</param>
        public AsyncClient(int port)
        {
            _hostPort = port;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the message start delim.
        /// </summary>
        /// <value>The message start delim.</value>
        public string MsgStartDelim
        {
            get { return _msgStartDelim; }
            set { _msgStartDelim = value; }
        }

        /// <summary>
        /// Gets or sets the message end delim.
        /// </summary>
        /// <value>The message end delim.</value>
        public string MsgEndDelim
        {
            get { return _msgEndDelim; }
            set { _msgEndDelim = value; }
        }

        /// <summary>
        /// Gets or sets the remote host IP.
        /// </summary>
        /// <value>The remote host IP.</value>
        public string RemoteHostIP
        {
            // Host and port are read only when StartClient builds the endpoint, so a change
            // affects later connects, not existing sockets.
            get { return  _hostIP; }
            set { _hostIP = value; }
        }

        /// <summary>
        /// Gets or sets the remote host port.
        /// </summary>
        /// <value>The remote host port.</value>
        public int RemoteHostPort
        {
            get { return _hostPort; }
            set { _hostPort = value; }
        }

        /// <summary>
        /// ConnectCallback adds sockets, and only StopClient's Clear removes them. The property
        /// returns this same list, so changes made through it are seen by Send and StopClient.
        /// </summary>
        private List<Socket> workerSocketList = new List<Socket>();
        /// <summary>
        /// Gets the worker socket list.
        /// </summary>
        /// <value>The worker socket list.</value>
        public List<Socket> WorkerSocketList
        {
            get { return workerSocketList; }
        }
#endregion
        #region Public Methods
        /// <summary>
        /// Starts the client.
        /// </summary>
        public void StartClient()
        {
            try
            {
                // A host name or a malformed address makes IPAddress.Parse throw, and the last
                // catch reports that through ClientSocketError.
                IPEndPoint remoteEndPoint = new IPEndPoint(IPAddress.Parse(_hostIP), _hostPort);
                Socket workerSocket = new Socket(remoteEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                // Returns before the connection completes, passing the socket as the async state
                // to ConnectCallback. Every call opens one more socket, and Send writes to all
                // connected ones.
                workerSocket.BeginConnect(remoteEndPoint, new AsyncCallback(ConnectCallback), workerSocket);
             
            }
            catch (ObjectDisposedException e)
            {
                // Each catch reports with a null sender and client number 0; the other methods use
                // the same three catches.
                OnError(null, e.InnerException, e.Message,0);
            }
            catch (SocketException se)
            {
                OnError(null,se.InnerException, se.Message,0);
            }
            catch (Exception tex)
            {
                OnError(null, tex.InnerException, tex.Message,0);
            }
        }

        public void StopClient()
        {
            try
            {
                // An empty list means nothing is shut down and no events are raised.
                if (workerSocketList.Count > 0)
                {
                    // Only sockets still reporting Connected are shut down and closed; the others
                    // are simply dropped by the Clear below.
                    List<Socket> connectedSocketList = workerSocketList.Where(s => s.Connected == true).ToList();
                    if (connectedSocketList != null)
                    {
                        // Shutdown runs on all sockets before any is closed. If one call throws,
                        // the remaining steps, the Closed events and the Clear are skipped, and
                        // the error is reported.
                        connectedSocketList.ForEach(s => s.Shutdown(SocketShutdown.Both));
                        connectedSocketList.ForEach(s => s.Close());
                        connectedSocketList.ForEach(s => s = null);
                        connectedSocketList.ForEach(s => {OnClosed(null,0); });
                    }
                    // Clearing resets the index that ClientSocketConnected uses as the client
                    // number.
                    workerSocketList.Clear();
                }
            }
            catch (ObjectDisposedException e)
            {
                OnError(null, e.InnerException, e.Message,0);
            }
            catch (SocketException se)
            {
                OnError(null,se.InnerException, se.Message,0);
            }
            catch (Exception tex)
            {
                OnError(null, tex.InnerException, tex.Message,0);
            }
        }

        /// <summary>
        /// Sends the data parameter over the connection.
        /// </summary>
        /// <param name="data">The data.</param>
        public void Send(string data)
        {
            try
            {
                // With no connected socket, nothing is sent and no event is raised.
                if (workerSocketList.Count > 0)
                {
                    List<Socket> connectedSocketList = workerSocketList.Where(s => s.Connected == true).ToList();
                    if (connectedSocketList != null)
                    {
                        // Convert the string data to byte data using Unicode encoding.
                        Encoding _Encoding = new UnicodeEncoding(false, false);
                        // UTF-16 little-endian without a byte order mark, two bytes per character:
                        // "Hi" becomes 4 bytes. No delimiters are added here.
                        byte[] byteData = _Encoding.GetBytes(data);// Begin sending the data to the remote device.
                        // One byte array is sent to every connected socket. Each socket is passed
                        // as state, so SendCallback completes the right send.
                        connectedSocketList.ForEach(s => s.BeginSend(byteData, 0, byteData.Length, 0, new AsyncCallback(SendCallback), s));
                    }
                }
            }
            catch (ObjectDisposedException e)
            {
                OnError(null, e.InnerException, e.Message,0);
            }
            catch (SocketException se)
            {
                OnError(null,se.InnerException, se.Message,0);
            }
            catch (Exception tex)
            {
                OnError(null, tex.InnerException, tex.Message,0);
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Extracts at most one message per call: from the first start delimiter through the first
        /// end delimiter found at or after it. For "xx&lt;S&gt;abc&lt;E&gt;yy" with delimiters "&lt;S&gt;" and
        /// "&lt;E&gt;": StartPos 2, EndPos 8, length 8+3-2=9. That gives "&lt;S&gt;abc&lt;E&gt;"
        /// and leaves "xxyy" buffered.
        /// </summary>
        private void ProcessReceivedBytesQueue(SocketPacket socketData)
        {
            // The builder is the socket's persistent text buffer. Whatever is left after
            // extraction stays for the loop in ReceiveCallback and for later reads.
            if (socketData.sb.Length > 0)
            {
                int StartPos = socketData.sb.ToString().IndexOf(_msgStartDelim);
                int EndPos = StartPos >= 0 ? socketData.sb.ToString().IndexOf(_msgEndDelim, StartPos) : -1;
                // End delimiters before the start delimiter are skipped. One at position 0 blocks
                // extraction until more data arrives.
                if ((StartPos >= 0) && ((EndPos > 0) && (EndPos > StartPos)))
                {
                    string strbuff = socketData.sb.ToString().Substring(StartPos, (EndPos + _msgEndDelim.Length - StartPos));
                    socketData.sb.Remove(StartPos, (EndPos + _msgEndDelim.Length - StartPos));
                    Encoding _Encoding = new UnicodeEncoding(false, false);
                    // The bytes are UTF-16 and the length passed is their byte count. A
                    // 9-character message gives 18 bytes with length 18.
                    byte[] msgBytes = _Encoding.GetBytes(strbuff);
                    // The sender is null and the client number is 0, whichever socket the message
                    // came from.
                    OnDataReceived(null, msgBytes, msgBytes.Length,0);    
                }
            }
        }

        private void ConnectCallback(IAsyncResult ar)
        {
            try
            {
                // The state is the socket created in StartClient.
                Socket workerSocket = (Socket)ar.AsyncState;
                workerSocketList.Add(workerSocket);
                // EndConnect throws if the connect failed; the event and receive loop below are
                // then skipped and ClientSocketError is raised instead.
                workerSocket.EndConnect(ar);
                IPEndPoint ipendpoint = ((IPEndPoint)(workerSocket.RemoteEndPoint));
                // The client number is this socket's position in the list at the moment it
                // connected.
                OnConnected(null, ipendpoint.Port, ipendpoint.Address.ToString(),workerSocketList.IndexOf(workerSocket));
                // Receiving starts before _connectDone is set, so anything waiting on that event
                // finds the read already pending.
                WaitForData(workerSocket);
                _connectDone.Set();
            }
            catch (ObjectDisposedException e)
            {
                OnError(null, e.InnerException, e.Message,0);
            }
            catch (SocketException se)
            {
                OnError(null,se.InnerException, se.Message,0);
            }
            catch (Exception tex)
            {
                OnError(null, tex.InnerException, tex.Message, 0);
            }
        }

        private void WaitForData(Socket socket)
        {
            try
            {
                if (_pfnCallBack == null)
                {
                    _pfnCallBack = new AsyncCallback(ReceiveCallback);
                }
                // A fresh SocketPacket per socket keeps buffers and decoder state separate between
                // connections.
                SocketPacket theSocPkt = new SocketPacket(socket , socket.RemoteEndPoint);
                theSocPkt.CurrentSocket = socket;
                // The 1024-byte buffer holds at most 512 UTF-16 characters per read; the packet is
                // the state that ReceiveCallback reads back.
                _result = socket.BeginReceive(theSocPkt.dataBuffer, 0, theSocPkt.dataBuffer.Length, SocketFlags.None, _pfnCallBack, theSocPkt);
            }
            catch (ObjectDisposedException e)
            {
                OnError(null, e.InnerException, e.Message,0);
            }
            catch (SocketException se)
            {
                OnError(null,se.InnerException, se.Message,0);
            }
            catch (Exception tex)
            {
                OnError(null, tex.InnerException, tex.Message,0);
            }
        }

        private void ReceiveCallback(IAsyncResult ar)
        {
            try
            {
                // This is the same packet passed to BeginReceive, so the text builder and decoder
                // carry over from earlier reads of this socket.
                SocketPacket theSockId = (SocketPacket)ar.AsyncState;
                Socket workerSocket = theSockId.CurrentSocket;
                byte[] byteMessage = null;
                //Getting Actual Buffer sent by Client
                int StrLength = workerSocket.EndReceive(ar);
                // EndReceive returns 0 when the peer has closed its side; the else branch handles
                // that case.
                if (StrLength > 0)
                {
                    char[] byteChars = new char[theSockId.byteDecoder.GetCharCount(theSockId.dataBuffer, 0, StrLength)];
                    // The decoder holds a trailing odd byte for the next read. A 5-byte read
                    // yields 2 characters, and the fifth byte is decoded together with the first
                    // byte of the next read.
                    string strMessage_Recieved = new string(byteChars, 0, theSockId.byteDecoder.GetChars(theSockId.dataBuffer, 0, StrLength, byteChars, 0));
                    theSockId.sb.Append(strMessage_Recieved);
                    Console.WriteLine(theSockId.sb.ToString());
                    // With "<S>a<E><S>b<E>" buffered, "<S>a<E>" goes out here as UTF-16 bytes, and
                    // "<S>b<E>" goes out in the loop below.
                    ProcessReceivedBytesQueue(theSockId);
                    // Further messages may be taken from the same read. These are handed on as
                    // Encoding.Default bytes, with the byte count as length, until no complete
                    // message remains.
                    int StartPos = theSockId.sb.ToString().IndexOf(_msgStartDelim);
                    int EndPos = StartPos >= 0 ? theSockId.sb.ToString().IndexOf(_msgEndDelim, StartPos) : -1;
                    // Uses the same completeness test as ProcessReceivedBytesQueue. Positions are
                    // recomputed after each removal, so later messages move into place.
                    while (StartPos >= 0 && EndPos > 0 && EndPos > StartPos)
                    {
                        string strbuff = theSockId.sb.ToString().Substring(StartPos, (EndPos + _msgEndDelim.Length - StartPos));
                        // Remove from InputStream
                        theSockId.sb.Remove(StartPos, (EndPos + _msgEndDelim.Length - StartPos));
                        // Get the Message For processing
                        byteMessage = System.Text.Encoding.Default.GetBytes(strbuff);
                        GetMessage(byteMessage);
                        StartPos = theSockId.sb.ToString().IndexOf(_msgStartDelim);
                        EndPos = StartPos >= 0 ? theSockId.sb.ToString().IndexOf(_msgEndDelim, StartPos) : -1;
                    }
                    // Re-arming with the same packet keeps any incomplete message buffered for the
                    // next read. The loop for this socket ends only when a read returns 0 or
                    // throws.
                    workerSocket.BeginReceive(theSockId.dataBuffer, 0, theSockId.dataBuffer.Length, SocketFlags.None, _pfnCallBack, theSockId);
                }
                else
                {
                    // On close, buffered text longer than one character is passed on as
                    // Encoding.Default bytes, whether or not it is delimited.
                    if (theSockId.sb.Length > 1)
                    {
                        byteMessage = System.Text.Encoding.Default.GetBytes(theSockId.sb.ToString());
                        theSockId.sb.Remove(0, theSockId.sb.Length - 1);
                        GetMessage(byteMessage);
                    }
                    // Throwing here sends the close into the SocketException catch below, which
                    // raises ClientSocketDisConnected.
                    throw new System.Net.Sockets.SocketException((int)SocketError.ConnectionReset);
                }
            }
            catch (ObjectDisposedException e)
            {
                OnError(null, e.InnerException, e.Message,0);
            }
            catch (SocketException se)
            {
                // No catch calls BeginReceive, so receiving on this socket stops after any error
                // or disconnect.
                if (se.SocketErrorCode == SocketError.ConnectionAborted || se.SocketErrorCode == SocketError.ConnectionReset)
                {
                    OnDisConnected(null,0,"",0);
                }
                else
                {
                    OnError(null, se.InnerException, se.Message,0);
                }
                // Set only on the SocketException path.
                _receiveDone.Set();
            }
            catch (Exception ex)
            {
                OnError(null, ex.InnerException, ex.Message,0);
            }
        }

        private void SendCallback(IAsyncResult ar)
        {
            try
            {
                // The state is the socket passed by Send.
                Socket workerSocket = (Socket)ar.AsyncState;
                // Complete sending the data to the remote device.
                int bytesSent = workerSocket.EndSend(ar);
                OnSendCompleted(null, "", bytesSent, 0);
                // Signal that all bytes have been sent.
                _sendDone.Set();
            }
            catch (ObjectDisposedException e)
            {
                OnError(null, e.InnerException, e.Message,0);
            }
            catch (SocketException se)
            {
                OnError(null,se.InnerException, se.Message,0);
            }
            catch (Exception tex)
            {
                OnError(null, tex.InnerException, tex.Message, 0);
            }
        }


        /// <summary>
        /// Used only for the messages taken in ReceiveCallback's loop and close branch; the
        /// reported length is always the array's length.
        /// </summary>
        private void GetMessage (byte[] message)
        {
            OnDataReceived(null, message, message.Length,0);
        }
        #endregion

    }


}
