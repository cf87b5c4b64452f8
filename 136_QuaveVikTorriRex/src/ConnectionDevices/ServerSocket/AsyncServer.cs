/*
 * Runs a TCP server that accepts clients asynchronously, tracks their sockets and endpoint
 * strings, rebuilds incoming UTF-16 little-endian text into delimited messages, and sends bytes to
 * one client or to all. ServerStartListening binds and starts an accept loop in which
 * OnClientConnect registers each client and WaitForData posts its first receive. OnDataReceived
 * decodes each read into that client's SocketPacket, passes complete messages to
 * ProcessReceivedBytesQueue, and re-posts itself until a zero-byte read or a reset tears the
 * client down. _workerSocketList and _connectedClientsList are shared by the callbacks, the send
 * methods and the close path. Caught failures are reported through ServerError rather than
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using QuaveVik.TorriRex.Enums;

namespace QuaveVik.TorriRex.ConnectionDevices.ServerSocket
{
    /// <summary>
    /// Per-client receive state: WaitForData creates one instance and passes it as the async state
    /// of every BeginReceive for that client, so its buffer, text accumulator and decoder carry
    /// over from read to read.
    /// </summary>
    public class SocketPacket
    {
        private Socket currentSocket;
        /// <summary>
        /// Decoded text not yet consumed by ProcessReceivedBytesQueue; complete delimited messages
        /// are cut out of it, and anything else, including text before a start delimiter, stays
        /// here.
        /// </summary>
        public StringBuilder sb = new StringBuilder();
        /// <summary>
        /// Each receive reads at most 1024 bytes into this buffer, which is reused for every read
        /// on the client.
        /// </summary>
        public byte[] dataBuffer = new byte[1024];
        /// <summary>
        /// Captured at accept time; the disconnect path in OnDataReceived reports the client and
        /// finds its Clients entry with this value, not with the socket's own property.
        /// </summary>
        public EndPoint remoteEndPoint;
        // Keeps a trailing odd byte between reads, so a character split across reads is decoded whole.
        public Decoder byteDecoder = new UnicodeEncoding(false, false).GetDecoder();

        public SocketPacket(Socket socket, EndPoint remoteEndPoint)
        {
            currentSocket = socket;
            this.remoteEndPoint = remoteEndPoint;
        }

        public Socket CurrentSocket
        {
            get { return currentSocket; }
            set { currentSocket = value; }
        }
    }

    /// <summary>
    /// The seven argument classes below are filled by the matching On* raisers in AsyncServer;
    /// ServerName comes from _serverName in all of them except ServerListeningEventArgs, whose name
    /// is passed in.
    /// </summary>
    public class ClientConnectedEventArgs : System.EventArgs
    {
        public ActivityType ActivityType { get; set; }
        public string RemoteEndPoint { get; set; }
        public string ServerName { get; set; }
    }

    public class ClientDisConnectedEventArgs : System.EventArgs
    {
        public ActivityType ActivityType { get; set; }
        public string RemoteEndPoint { get; set; }
        public string ServerName { get; set; }
    }

    public class ServerListeningEventArgs : System.EventArgs
    {
        public ActivityType ActivityType { get; set; }
        public string ServerName { get; set; }
        public bool IsListening { get; set; }
    }

    public class ServerDataReceivedEventArgs : System.EventArgs
    {
        public ActivityType ActivityType { get; set; }
        public string RemoteEndPoint { get; set; }
        /// <summary>
        /// The complete message, delimiters included, re-encoded as UTF-16 little-endian without a
        /// byte order mark, so it holds two bytes per character.
        /// </summary>
        public byte[] ReceivedMsg { get; set; }
        public string ServerName { get; set; }
    }

    public class ServerStatusEventArgs : System.EventArgs
    {
        public ActivityType ActivityType { get; set; }
        public string ServerName { get; set; }
        public string StatusMsg { get; set; }
        public string RemoteEndPoint { get; set; }
    }

    public class ServerErrorEventArgs : System.EventArgs
    {
        public ActivityType ActivityType { get; set; }
        public string ServerName { get; set; }
        public string ErrorMsg { get; set; }
        public string RemoteEndPoint { get; set; }
    }

    public class ServerDataSentEventArgs : System.EventArgs
    {
        public ActivityType ActivityType { get; set; }
        public string RemoteEndPoint { get; set; }
        public string SentMsg { get; set; }
        public string ServerName { get; set; }
    }

    /// <summary>
    /// Owns the listening socket and the per-client sockets; the address and port are read only
    /// when listening starts, while the delimiters are read again on every received chunk.
    /// </summary>
    public class AsyncServer
    {

        private ManualResetEvent _receiveDone = new ManualResetEvent(false);
        private ManualResetEvent _sendDone = new ManualResetEvent(false);
        /// <summary>
        /// Both delimiters start empty; while the end delimiter is empty, IndexOf returns
        /// startMsgPos itself, so endMsgPos never exceeds it, ProcessReceivedBytesQueue emits
        /// nothing and received text just accumulates.
        /// </summary>
        private string _msgStartDelim = string.Empty;
        private string _msgEndDelim = string.Empty;
        private string _serverName = "AVL SERVER";
        /// <summary>
        /// Live sockets of accepted clients: added in OnClientConnect, removed on disconnect in
        /// OnDataReceived and emptied by CleanUpConnectionsList; the send methods look their
        /// targets up here.
        /// </summary>
        private List<Socket> _workerSocketList = new List<Socket>();
        /// <summary>
        /// Endpoint strings kept in step with _workerSocketList; BindingList raises ListChanged on
        /// each add, remove and clear.
        /// </summary>
        private BindingList<Clients> _connectedClientsList = new BindingList<Clients>();
        /// <summary>
        /// Must be a literal address, because IPAddress.Parse in ServerStartListening throws
        /// FormatException for a host name, which ends in ServerListening false plus ServerError.
        /// </summary>
        private string _listenIPAddress = "127.0.0.1";
        /// <summary>
        /// Setting this to 0 lets the operating system pick a free port, and ServerStartListening
        /// then writes the chosen port back here.
        /// </summary>
        private int _listenPort = 8075;
        #region Events
        public event ServerErrorEventHandler ServerError;
        /// <summary>
        /// Each raiser below checks for subscribers, fills a new args object and invokes the
        /// handlers synchronously on the calling thread, which is a thread-pool thread when raised
        /// from OnClientConnect, OnDataReceived or SendAsyncCallback; every call in this class
        /// passes null as sender.
        /// </summary>
        protected void OnError(object sender, ActivityType activityType, string remoteEndPoint, string errorMsg)
        {
            if (ServerError != null)
            {
                ServerErrorEventArgs eargs = new ServerErrorEventArgs();
                eargs.ActivityType = activityType;
                eargs.ServerName = _serverName;
                eargs.ErrorMsg = errorMsg;
                eargs.RemoteEndPoint = remoteEndPoint;
                ServerError(sender, eargs);
            }
        }

        public event ServerDataReceivedEventHandler ServerDataReceived;
        /// <summary>
        /// Raised once per complete delimited message, from ProcessReceivedBytesQueue.
        /// </summary>
        protected void OnClientDataReceived(object sender, ActivityType activityType, string remoteEndPoint, byte[] receivedMsg)
        {
            if (ServerDataReceived != null)
            {
                ServerDataReceivedEventArgs eargs = new ServerDataReceivedEventArgs();
                eargs.ActivityType = activityType;
                eargs.RemoteEndPoint = remoteEndPoint;
                eargs.ReceivedMsg = receivedMsg;
                eargs.ServerName = _serverName;
                ServerDataReceived(sender, eargs);
            }
        }
        public event ServerListeningEventHandler ServerListening;
        /// <summary>
        /// Unlike the other raisers, this one takes the server name as a parameter instead of
        /// reading _serverName.
        /// </summary>
        protected void OnListening(object sender, ActivityType activityType, string serverName, bool isListening)
        {
            if (ServerListening != null)
            {
                ServerListeningEventArgs eargs = new ServerListeningEventArgs();
                eargs.ActivityType = activityType;
                eargs.ServerName = serverName;
                eargs.IsListening = isListening;
                ServerListening(sender, eargs);
            }
        }

        public event ClientConnectedEventHandler ServerClientConnected;
        protected void OnClientConnected(object sender, ActivityType activityType, string remoteEndPoint)
        {
            if (ServerClientConnected != null)
            {
                ClientConnectedEventArgs eargs = new ClientConnectedEventArgs();
                eargs.ActivityType = activityType;
                eargs.RemoteEndPoint = remoteEndPoint;
                eargs.ServerName = _serverName;
                ServerClientConnected(sender, eargs);
            }
        }

        public event ClientDisConnectedEventHandler ServerClientDisConnected;
        protected void OnClientDisConnected(object sender, ActivityType activityType, string remoteEndPoint)
        {
            if (ServerClientDisConnected != null)
            {
                ClientDisConnectedEventArgs eargs = new ClientDisConnectedEventArgs();
                eargs.ActivityType = activityType;
                eargs.RemoteEndPoint = remoteEndPoint;
                eargs.ServerName = _serverName;
                ServerClientDisConnected(sender, eargs);
            }
        }

        public event ServerDataSentEventHandler ServerDataSent;
        protected void OnSent(object sender, ActivityType activityType, string remoteEndPoint, string sentMsg)
        {
            if (ServerDataSent != null)
            {
                ServerDataSentEventArgs eargs = new ServerDataSentEventArgs();
                eargs.ActivityType = activityType;
                eargs.RemoteEndPoint = remoteEndPoint;
                eargs.SentMsg = sentMsg;
                eargs.ServerName = _serverName;
                ServerDataSent(sender, eargs);
            }
        }

        public event ServerStatusEventHandler ServerStatus;
        protected void OnStatus(object sender, ActivityType activityType, string remoteEndPoint, string statusMsg)
        {
            if (ServerStatus != null)
            {
                ServerStatusEventArgs eargs = new ServerStatusEventArgs();
                eargs.ActivityType = activityType;
                eargs.ServerName = _serverName;
                eargs.RemoteEndPoint = remoteEndPoint;
                eargs.StatusMsg = statusMsg;
                ServerStatus(sender, eargs);
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// The listening socket, replaced on each ServerStartListening call and closed by
        /// CloseSockets.
        /// </summary>
        private Socket _serverSocket;

        public String MsgStartDelim
        {
            get { return _msgStartDelim; }
            set { _msgStartDelim = value; }
        }

        public String MsgEndDelim
        {
            get { return _msgEndDelim; }
            set { _msgEndDelim = value; }
        }

        public string ServerName
        {
            get { return _serverName; }
            set { _serverName = value; }
        }
        /// <summary>
        /// Returns the live list itself, so callers see, and can change, the same sockets that the
        /// callbacks and send methods use.
        /// </summary>
        public List<Socket> WorkerSocketList
        {
            get { return _workerSocketList; }
        }
        public BindingList<Clients> ConnectedClientsList
        {
            get { return _connectedClientsList; }
        }
        public string ListenIPAddress
        {
            get { return _listenIPAddress; }
            set { _listenIPAddress = value; }
        }
        /// <summary>
        /// One callback delegate for all client receives, created by the first WaitForData call and
        /// reused after that.
        /// </summary>
        private AsyncCallback _pfnWorkerCallBack;

        public int ListenPort
        {
            get { return _listenPort; }
            set { _listenPort = value; }
        }
        #endregion

        #region StartStopServer
        /// <summary>
        /// Binds, listens with a backlog of 100 and posts the first asynchronous accept, then
        /// returns at once; OnClientConnect keeps the accept loop going, and the outcome arrives
        /// through ServerListening and, on failure, ServerError.
        /// </summary>
        public void ServerStartListening()
        {
            // Create the listening socket...
            try
            {
                IPEndPoint ipLocal = new IPEndPoint(IPAddress.Parse(_listenIPAddress), _listenPort);
                _serverSocket = new Socket(ipLocal.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                _serverSocket.Bind(ipLocal);
                // If ListenPort was 0, Bind takes an OS-assigned port, e.g. 52011, and this line
                // copies it back so ListenPort reports the real port.
                _listenPort = ((IPEndPoint)_serverSocket.LocalEndPoint).Port;
                _serverSocket.Listen(100);
                // ServerListening(true) is raised before the accept is posted, so if BeginAccept
                // throws, the catch still follows it with ServerListening(false).
                OnListening(null, ActivityType.Information, _serverName, true);
                _serverSocket.BeginAccept(new AsyncCallback(OnClientConnect), null);
            }
            catch (SocketException se)
            {
                if (_serverSocket != null)
                {
                    OnListening(null, ActivityType.Information, _serverName, false);
                    OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", se.Message));
                }
                else
                {
                    OnListening(null, ActivityType.Information, _serverName, false);
                    OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", se.Message));
                }
            }
            catch (Exception ex)
            {
                if (_serverSocket != null)
                {
                    OnListening(null, ActivityType.Information, _serverName, false);
                    OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
                }
                else
                {
                    OnListening(null, ActivityType.Information, _serverName, false);
                    OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
                }
            }
        }
        #endregion

        #region ReceiveProcessing
        // this gets called at a sub level to handle received messages and partial messages
        // this buffers uses delimiters to decide
        private void ProcessReceivedBytesQueue(SocketPacket socketData)
        {
            // here we will look at it as a simple start and end delim message
            while (socketData.sb.Length > 0)
            {
                // we have {my message to show that we are about to finish no matter whar bit pattern we have} for example
                int startMsgPos = socketData.sb.ToString().IndexOf(_msgStartDelim);
                // The end delimiter is searched only from the start delimiter's position, so an
                // end delimiter lying before the first start delimiter is ignored.
                int endMsgPos = startMsgPos >= 0 ? socketData.sb.ToString().IndexOf(_msgEndDelim, startMsgPos) : -1;
                // With start "{" and end "}", sb "xx{abc}{de" gives startMsgPos 2 and endMsgPos 6,
                // so 6-2+1 = 5 characters, "{abc}", are taken and sb becomes "xx{de"; the next
                // pass finds no "}" after position 2 and stops, keeping "xx{de" for later reads.
                if (startMsgPos >= 0 && endMsgPos > 0 && endMsgPos > startMsgPos)
                {
                    // We have a valid message to work with
                    string completeReceivedBytes = socketData.sb.ToString().Substring(startMsgPos, endMsgPos - startMsgPos + _msgEndDelim.Length);
                    // The span is removed in the same pass that copies it, so each message is
                    // raised once and the loop re-scans the shortened buffer from its start.
                    socketData.sb.Remove(startMsgPos, endMsgPos - startMsgPos + _msgEndDelim.Length);
                    // Uses the same UTF-16 little-endian, no-BOM settings as the receive decoder,
                    // so the event gets the message in the byte form it was decoded from, and the
                    // hex status dump below shows those same bytes.
                    Encoding encoding = new UnicodeEncoding(false, false);
                    OnClientDataReceived(null, ActivityType.Incoming, socketData.CurrentSocket.RemoteEndPoint.ToString(), encoding.GetBytes(completeReceivedBytes));
                    OnStatus(null, ActivityType.Incoming, socketData.CurrentSocket.RemoteEndPoint.ToString(), "String Data received-" + completeReceivedBytes);
                    OnStatus(null, ActivityType.Incoming, socketData.CurrentSocket.RemoteEndPoint.ToString(), "Unicde ByteEncoder Byte Data received-" + BitConverter.ToString(encoding.GetBytes(completeReceivedBytes)));
                    continue;
                }
                // Without a complete start-to-end pair, the loop stops and the partial text waits
                // in sb for the next read.
                break;
            }
        }
        #endregion

        #region Sending
        // this method is called when we want to send async data to one of the clients through the worker socket list
        public void SendAsyncToClient(Socket client, byte[] bytes)
        {
            // The target is found in _workerSocketList by comparing its RemoteEndPoint with the
            // passed socket's, and nothing is sent if the list is empty or the found socket is no
            // longer connected.
            try
            {
                if (_workerSocketList.Count > 0)
                {
                    Socket socket = _workerSocketList.Where(s => s.RemoteEndPoint == client.RemoteEndPoint).First();
                    if (socket != null)
                    {
                        if (socket.Connected)
                        {
                            // BeginSend returns before the data is sent, and SendAsyncCallback
                            // completes and reports the send, so the ServerDataSent raised next
                            // only means the send was queued; the event text decodes the bytes
                            // with Encoding.Default, for display only.
                            socket.BeginSend(bytes, 0, bytes.Length, SocketFlags.None, new AsyncCallback(SendAsyncCallback), socket);
                            OnSent(null, ActivityType.Information, socket.RemoteEndPoint.ToString(), string.Format("{0} to socket {1}", Encoding.Default.GetString(bytes), socket.RemoteEndPoint.ToString()));
                        }
                    }
                }
            }
            catch (SocketException se)
            {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", se.Message));
            }
            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
        }

        // this method is called when we want to send async data to one of the clients through the worker socket list
        public void SendAsyncStringToClient(Socket client, string msgToSend)
        {
            try
            {
                if (_workerSocketList.Count > 0)
                {
                    Socket socket = _workerSocketList.Where(s => s.RemoteEndPoint == client.RemoteEndPoint).First();
                    if (socket != null)
                    {
                        if (socket.Connected)
                        {
                            // UTF-16 little-endian without a byte order mark, matching the decoder
                            // each SocketPacket uses on receive; e.g. "{A}" becomes the 6 bytes
                            // 7B-00-41-00-7D-00.
                            Encoding encoding = new UnicodeEncoding(false, false);
                            // chnage so it is a unicode encoding 
                            byte[] byteData = encoding.GetBytes(msgToSend);
                            OnStatus(null, ActivityType.Information, socket.RemoteEndPoint.ToString(), "Begin Send Byte Length-" + byteData.Length.ToString() + " Bit Data Sent-" + BitConverter.ToString(byteData));
                            socket.BeginSend(byteData, 0, byteData.Length, SocketFlags.None, new AsyncCallback(SendAsyncCallback), socket);
                            OnSent(null, ActivityType.Information, socket.RemoteEndPoint.ToString(), string.Format("{0} to socket {1}", msgToSend, socket.RemoteEndPoint.ToString()));
                        }
                    }
                }
            }
            catch (SocketException se)
            {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", se.Message));
            }
            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
        }

        // this method is called when we want to send a message to all clients
        public void SendAsyncBroadcast(byte[] bytes)
        {
            try
            {
                if (_workerSocketList.Count > 0)
                {
                    // ToList takes a snapshot of the connected sockets, so clients that callbacks
                    // add or remove during the loop do not disturb the enumeration.
                    List<Socket> socketList = _workerSocketList.Where(s => s.Connected == true).ToList();
                    if (socketList != null)
                    {
                        socketList.ForEach(s =>
                        {
                            // The inner catch handles only SocketException for each client, so one
                            // failing client does not stop the rest; any other exception ends the
                            // whole loop in the outer catch.
                            try
                            {
                                if (s.Connected)
                                {
                                    OnStatus(null, ActivityType.Outgoing, s.RemoteEndPoint.ToString(), string.Format("{0} to socket {1}", Encoding.Default.GetString(bytes), s.RemoteEndPoint.ToString()));
                                    s.BeginSend(bytes, 0, bytes.Length, SocketFlags.None, new AsyncCallback(SendAsyncCallback), s);
                                    OnSent(null, ActivityType.Information, s.RemoteEndPoint.ToString(), string.Format("{0} to socket {1}", Encoding.Default.GetString(bytes), s.RemoteEndPoint.ToString()));
                                }
                            }
                            catch (SocketException se)
                            {
                                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", se.Message));
                            }
                        });
                    }
                }
            }
            catch (SocketException se)
            {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", se.Message));
            }
            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
        }


        // this function is called during an async send to a client, this just indicates the event is complete so the sender 
        // knows that the send boer has been completely sent and can be put into another one, this could be used to show a sent message
        // to a control then it runs a check for more to send and controls this function
        private void SendAsyncCallback(IAsyncResult ar)
        {
            try
            {
                // AsyncState is the socket that was passed to BeginSend, so this one callback
                // serves all the asynchronous send methods.
                Socket socket = (Socket)ar.AsyncState;
                // EndSend completes the operation and rethrows any error from the send, which
                // lands in the catch below and skips the completion status.
                socket.EndSend(ar);
                // Completion is reported through ServerStatus with the peer endpoint, not through
                // ServerDataSent.
                OnStatus(null, ActivityType.Information, _serverName, string.Format("{0} successful", socket.RemoteEndPoint));
                _sendDone.Set();
            }
            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
        }
        // this method is called when we want to send data synchronously to one of the clients through the worker socket list
        public void SendSyncToClient(Socket client, byte[] bytes)
        {
            // Socket.Send blocks the calling thread until the bytes are handed to the socket, and
            // the status and sent events are raised before and after it on that same thread.
            try
            {
                if (_workerSocketList.Count > 0)
                {
                    Socket socket = _workerSocketList.Where(s => s.RemoteEndPoint == client.RemoteEndPoint).First();
                    if (socket != null)
                    {
                        if (socket.Connected)
                        {
                            OnStatus(null, ActivityType.Outgoing, socket.RemoteEndPoint.ToString(), string.Format("{0} to socket {1}", Encoding.Default.GetString(bytes), socket.RemoteEndPoint.ToString()));
                            socket.Send(bytes);
                            OnSent(null, ActivityType.Information, socket.RemoteEndPoint.ToString(), string.Format("{0} to socket {1}", Encoding.Default.GetString(bytes), socket.RemoteEndPoint.ToString()));
                        }
                    }
                }
            }
            catch (SocketException se)
            {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", se.Message));
            }
            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
        }

        // this method is called when we want to send a message to all clients
        public void SendSyncBroadcast(byte[] bytes)
        {
            try
            {
                if (_workerSocketList.Count > 0)
                {
                    // Same connected-socket snapshot as in SendAsyncBroadcast; each Send blocks,
                    // so clients are served one after another in list order.
                    List<Socket> socketList = _workerSocketList.Where(s => s.Connected == true).ToList();
                    if (socketList != null)
                    {
                        socketList.ForEach(s =>
                        {
                            if (s.Connected)
                            {
                                OnStatus(null, ActivityType.Outgoing, s.RemoteEndPoint.ToString(), string.Format("{0} to socket {1}", Encoding.Default.GetString(bytes), s.RemoteEndPoint.ToString()));
                                try
                                {
                                    s.Send(bytes);
                                }
                                catch (SocketException se)
                                {
                                    // A client that dropped is reported and skipped, so the later clients still get the message
                                    OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", se.Message));
                                    return;
                                }
                                OnSent(null, ActivityType.Information, s.RemoteEndPoint.ToString(), string.Format("{0} to socket {1}", Encoding.Default.GetString(bytes), s.RemoteEndPoint.ToString()));
                            }
                        });
                    }
                }
            }
            catch (SocketException se)
            {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", se.Message));
            }
            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
        }
        #endregion

        #region Closing
        /// <summary>
        /// Closes the listening socket, then every tracked client through CleanUpConnectionsList,
        /// which runs even when closing the listener fails.
        /// </summary>
        public void ServerClose()
        {
            CloseSockets();
        }
        #endregion

        #region ClientsConnectionEvents

        /// <summary>
        /// Accept callback: it runs on a thread-pool thread once for each accepted connection and
        /// posts the next accept at the end, which forms the accept loop.
        /// </summary>
        protected void OnClientConnect(IAsyncResult ar)
        {
            try
            {
                // Socket was the passed in object 
                Socket clientSocket = _serverSocket.EndAccept(ar);

                // Turn off lingering so that a client quitting while connected does not leave the port
                // in a time wait state when the remote connection is forceably closed
                LingerOption lo = new LingerOption(false, 0);
                clientSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Linger, lo);

                // Add the new client's socket to the worker sockets list
                _workerSocketList.Add(clientSocket);
                // The socket and its endpoint strings are added before the first receive is
                // posted, so the disconnect path in OnDataReceived can find both entries.
                _connectedClientsList.Add(new Clients() { LocalEndPoint = clientSocket.LocalEndPoint.ToString(), RemoteEndPoint = clientSocket.RemoteEndPoint.ToString() });
                // raise the connected event
                OnClientConnected(null, ActivityType.Information, clientSocket.RemoteEndPoint.ToString());
                // Posts the first receive for this client; from then on, OnDataReceived re-posts
                // it itself after each read.
                WaitForData(clientSocket, clientSocket.RemoteEndPoint);
                // The next accept is posted only after the new client has been registered and its
                // first receive posted.
                _serverSocket.BeginAccept(new AsyncCallback(OnClientConnect), null);
            }
            catch (ObjectDisposedException odex)
            {
                // Closing the listening socket makes the pending accept complete with EndAccept
                // throwing ObjectDisposedException; this is how the accept loop ends after
                // ServerClose, and it clears the client lists again.
                this.CleanUpConnectionsList();
                OnError(null, ActivityType.Warning, _serverName, string.Format("error {0}", odex.Message));
            }
            catch (SocketException se)
            {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", se.Message));
            }
            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// Receive callback for one client: it decodes the chunk into the client's SocketPacket,
        /// extracts complete messages and posts the next receive with the same packet, so reads for
        /// a client happen strictly one at a time; a zero-byte read gets the same teardown as a
        /// reset.
        /// </summary>
        protected void OnDataReceived(IAsyncResult ar)
        {
            // Declared outside the try, so that the SocketException handler can still reach the
            // packet to find the client's entries.
            SocketPacket tmpSocketPacket = null;
            try
            {
                SocketPacket socketData = (SocketPacket)ar.AsyncState;
                tmpSocketPacket = socketData;
                Socket tmpSocket = socketData.CurrentSocket;
                // EndReceive returns the byte count, returns 0 when the peer has closed the
                // connection gracefully, and throws SocketException on a reset.
                int bytesRead = tmpSocket.EndReceive(ar);
                if (bytesRead > 0)
                {
                    OnStatus(null, ActivityType.Information, socketData.CurrentSocket.RemoteEndPoint.ToString(), "BytesRead-" + bytesRead.ToString() + " Bit Data-" + BitConverter.ToString(socketData.dataBuffer));
                    OnStatus(null, ActivityType.Information, socketData.CurrentSocket.RemoteEndPoint.ToString(), "UTF8 Data-" + Encoding.UTF8.GetString(socketData.dataBuffer));
                    OnStatus(null, ActivityType.Information, socketData.CurrentSocket.RemoteEndPoint.ToString(), "ASCII Data-" + Encoding.ASCII.GetString(socketData.dataBuffer));
                    // The decoder sizes the char array for this chunk and keeps any trailing odd
                    // byte for the next read; e.g. the 5 bytes 41-00-42-00-43 give the 2 chars
                    // "AB" now, and 43 waits to pair with the first byte of the next chunk.
                    char[] byteChars = new char[socketData.byteDecoder.GetCharCount(socketData.dataBuffer, 0, bytesRead)];
                    string message = new string(byteChars, 0, socketData.byteDecoder.GetChars(socketData.dataBuffer, 0, bytesRead, byteChars, 0));
                    // Appending before processing joins this chunk to the text left from earlier
                    // reads, so a message split across reads is found once its end delimiter
                    // arrives.
                    socketData.sb.Append(message);
                    OnStatus(null, ActivityType.Information, socketData.CurrentSocket.RemoteEndPoint.ToString(), "Decoded Data-" + message);
                    // Check through the message received and remove any fragments in the buffer that are incomplete
                    // Could be a fragmented length message that may remain e.g ...||0 with no delimiting character that indicates the message is complete
                    // This should come up again in the future for another full message to be received but if it doesnt it can be flushed out
                    ProcessReceivedBytesQueue(socketData);
                    // Because there are never any job reponses in these messages we dont need to respond at this point, we will leave it to the calling
                    // function to process and respond when it wishes to
                    tmpSocket.BeginReceive(socketData.dataBuffer, 0, socketData.dataBuffer.Length, SocketFlags.None, _pfnWorkerCallBack, socketData);
                }
                else
                {
                    // if disconnected may still be partial lenght packets sitting in buffer, send these out as they may be the end of a message
                    if (socketData.sb.Length > 1)
                    {
                        // Check through the message received and remove any fragments in the buffer that are incomplete
                        // Could be a fragmented length message that may remain e.g ...||0 with no delimiting character that indicates the message is complete
                        // This should come up again in the future for another full message to be received but if it doesnt it can be flushed out
                        ProcessReceivedBytesQueue(socketData);
                    }
                    // Throwing SocketException with 10054 sends the zero-byte read into the same
                    // disconnect handling below that a reset gets; before that, leftover text is
                    // scanned once more, but only when it holds more than one character.
                    throw new SocketException(10054);
                }
            }
            catch (ObjectDisposedException odex)
            {
                // Reached, for example, when CleanUpConnectionsList closes a client socket while a
                // receive is pending; it is only reported, as a warning.
                OnError(null, ActivityType.Warning, _serverName, string.Format("error {0}", odex.Message));
            }
            catch (SocketException ex)
            {
                // Only these two codes count as a disconnect: the client is reported, removed from
                // both lists and its socket closed, while any other socket error is only reported.
                if (ex.ErrorCode == 10054 || ex.ErrorCode == 10053)
                {
                    OnClientDisConnected(null, ActivityType.DisConnect, tmpSocketPacket.remoteEndPoint.ToString());
                    // The Clients entry is matched by the endpoint string captured at accept time.
                    Clients client = _connectedClientsList.Where(c => c.RemoteEndPoint == tmpSocketPacket.remoteEndPoint.ToString()).First();
                    if (client != null)
                    {
                        _connectedClientsList.Remove(client);
                    }
                    // The socket is matched by reference to the packet's own socket.
                    Socket socket = _workerSocketList.Where(s => s == tmpSocketPacket.CurrentSocket).First();
                    if (socket != null)
                    {
                        // It leaves the list first, as a reset socket refuses Shutdown (not connected); it is closed all the same.
                        _workerSocketList.Remove(socket);
                        try
                        {
                            socket.Shutdown(SocketShutdown.Both);
                        }
                        catch (SocketException)
                        {
                        }
                        socket.Close();
                    }
                }
                else
                {
                    OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
                }
                this._receiveDone.Set(); // to handle an exception when trying to close the server
            }
            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
        }

        // Start waiting for data from the client
        private void WaitForData(Socket socket, EndPoint clientRemoteEndPoint)
        {
            try
            {
                if (_pfnWorkerCallBack == null)
                {
                    // Specify the call back function which is to be 
                    // invoked when there is any write activity by the 
                    // connected client
                    _pfnWorkerCallBack = new AsyncCallback(OnDataReceived);
                }
                // A fresh packet gives each client its own buffer, text accumulator and decoder,
                // and the receive chain in OnDataReceived keeps passing this same packet on.
                SocketPacket theSocPkt = new SocketPacket(socket, clientRemoteEndPoint);
                socket.BeginReceive(theSocPkt.dataBuffer, 0, theSocPkt.dataBuffer.Length, SocketFlags.None, _pfnWorkerCallBack, theSocPkt);
            }
            catch (SocketException se)
            {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", se.Message));
            }
            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
        }

        // Close the Socket connection
        private void CloseSockets()
        {
            try
            {
                // ServerListening(false) is raised before shutdown is attempted, so subscribers
                // hear it even if the steps below throw.
                if (_serverSocket != null)
                {
                    OnListening(null, ActivityType.Information, _serverName, false);
                    // If Shutdown throws a SocketException with code 10057, the handler below
                    // still closes the socket; any other socket error code is swallowed without
                    // closing or reporting.
                    _serverSocket.Shutdown(SocketShutdown.Both);
                    _serverSocket.Close();
                }
            }
            catch (ObjectDisposedException odex)
            {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", odex.Message));
            }
            catch (SocketException sex)
            {
                if (sex.ErrorCode == 10057)
                {
                    _serverSocket.Close();
                }
            }
            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
            finally
            {
                // Runs whatever happened above, so client sockets are dealt with even when the
                // listener could not be closed.
                CleanUpConnectionsList();
            }
        }

        /// <summary>
        /// Empties both shared lists, then shuts down and closes the sockets that were still
        /// connected.
        /// </summary>
        private void CleanUpConnectionsList()
        {
            // now go clear out the leftover sockets in the worker sockets list
            if (_workerSocketList.Count > 0)
            {
                // The connected snapshot is taken before Clear, so the shutdown and close below
                // work from it once the shared lists are already empty.
                List<Socket> socketList = _workerSocketList.Where(s => s.Connected == true).ToList();
                _workerSocketList.Clear();
                _connectedClientsList.Clear();
                if (socketList != null)
                {
                    try
                    {
                        // Every socket is shut down before any is closed; an exception stops the
                        // pass at that socket, and with code 10057 every socket in the snapshot is
                        // then closed.
                        socketList.ForEach(s => s.Shutdown(SocketShutdown.Both));
                        socketList.ForEach(s => s.Close());
                    }
                    catch (ObjectDisposedException odex)
                    {
                        OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", odex.Message));
                    }
                    catch (SocketException sex)
                    {
                        if (sex.ErrorCode == 10057)
                        {
                            socketList.ForEach(s => s.Close());
                        }
                    }
                    catch (Exception ex)
                    {
                        OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
                    }
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Display row for one connected client, holding its local and remote endpoints as strings;
    /// instances live in ConnectedClientsList.
    /// </summary>
    public class Clients
    {
        public string LocalEndPoint { get; set; }
        public string RemoteEndPoint { get; set; }
    }
}
