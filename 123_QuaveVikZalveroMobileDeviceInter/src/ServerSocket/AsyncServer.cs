/*
 * Runs a TCP listening server that accepts many clients, reads their bytes as text, cuts that text
 * into messages found between a start and an end delimiter, and sends bytes back to one client or
 * to all. Control moves through asynchronous callbacks. ServerStartListening binds and begins an
 * accept, and OnClientConnect registers each new socket and starts its receive loop through
 * WaitForData. OnDataReceived then appends each read to that client's packet buffer, and
 * ProcessReceivedBytesQueue raises ServerDataReceived once for each complete message. The worker
 * socket list and the connected clients list are shared by these callbacks and by the public send
 * and delete methods. Listener failures close every socket and arm a 45-second timer whose tick
 * rebuilds the listener, unless ServerClose has been called.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.ComponentModel;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Timers;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.ServerSocket.Enums;
using System.Linq;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.ServerSocket {
    /// <summary>
    /// Set ListenIPAddress, ListenPort, ServerName and both delimiters before ServerStartListening.
    /// The address and port are read only when listening starts, while the delimiters are read on
    /// every parse of received text.
    /// </summary>
    public class AsyncServer {
        /// <summary>
        /// Async callback in case of data is received from clients
        /// </summary>
        private AsyncCallback _pfnWorkerCallBack;

        /// <summary>
        /// Sokcet is the server socket which listens the clients
        /// </summary>
        private Socket _serverSocket;

        /// <summary>
        /// Manage thread
        /// </summary>
        private ManualResetEvent _receiveDone = new ManualResetEvent(false);

        /// <summary>
        /// Manage thread
        /// </summary>
        private ManualResetEvent _sendDone = new ManualResetEvent(false);

        /// <summary>
        /// The current server socket state
        /// </summary>  
        private bool _bSocketIsClosing;

        /// <summary>
        /// Socket timer
        /// </summary>
        System.Timers.Timer _socketTimer = new System.Timers.Timer(45000);

        /// <summary>
        /// Data format type to handle
        /// </summary>
        private ServerDataFormatType _dataFormatType;

        /// <summary>
        /// Worker Socket list; the accept and receive callbacks run at once on pool threads, so the lists are changed and read under its lock
        /// </summary>
        private List<Socket> _workerSocketList = new List<Socket>();

        /// <summary>
        /// Connected Clients
        /// </summary>
        private BindingList<Clients> _connectedClientsList = new BindingList<Clients>();

        /// <summary>
        /// Delimters to separate packets
        /// </summary>
        private string _msgStartDelim = string.Empty;
        /// <summary>
        /// Only text lying between a start delimiter and the next end delimiter becomes a message,
        /// and neither delimiter is kept in the message text.
        /// </summary>
        private string _msgEndDelim = string.Empty;

        /// <summary>
        /// Configurable listen ip address
        /// </summary>
        private string _listenIPAddress = "127.0.0.1";

        /// <summary>
        /// Configurable listen port
        /// </summary>
        private int _listenPort = 8075;

        /// <summary>
        /// AVL Server name
        /// </summary>
        private string _serverName = "AVL SERVER";

        #region Server Events

        /// <summary>
        /// Server Error Event
        /// </summary>
        public event ServerErrorEventHandler ServerError;
        /// <summary>
        /// Raises ServerError only when a handler is attached. The server name is filled in here,
        /// so callers pass only the activity, the end point and the text. Handlers may run on
        /// socket callback or timer threads.
        /// </summary>
        protected void OnError(object sender, ActivityType activityType, string remoteEndPoint, string errorMsg) {
            if (ServerError != null) {
                ServerErrorEventArgs eventArgs = new ServerErrorEventArgs();
                eventArgs.ActivityType = activityType;
                eventArgs.ServerName = _serverName;
                eventArgs.ErrorMsg = errorMsg;
                eventArgs.RemoteEndPoint = remoteEndPoint;
                ServerError(sender, eventArgs);
            }
        }

        /// <summary>
        /// Server Listerner Error Event
        /// </summary>
        public event ServerErrorEventHandler ServerListenerError;
        /// <summary>
        /// Besides raising ServerListenerError, this is the listener's recovery path: every socket
        /// is closed and the timer is armed, so that OnTimerTick can rebuild the listener.
        /// </summary>
        protected void OnListenerError(object sender, ActivityType activityType, string remoteEndPoint, string errorMsg) {
            if (ServerListenerError != null) {
                ServerErrorEventArgs eventArgs = new ServerErrorEventArgs();
                eventArgs.ActivityType = activityType;
                eventArgs.ServerName = _serverName;
                eventArgs.ErrorMsg = errorMsg;
                eventArgs.RemoteEndPoint = remoteEndPoint;
                ServerListenerError(sender, eventArgs);
            }
            // ServerClose sets this flag, so errors caused by the close itself do not re-arm the
            // timer.
            if (!_bSocketIsClosing) {
                CloseSockets();
                _socketTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Client Data Received
        /// </summary>
        public event ServerDataReceivedEventHandler ServerDataReceived;
        /// <summary>
        /// Raised once for each complete delimited message that ProcessReceivedBytesQueue finds,
        /// with the delimiters already stripped.
        /// </summary>
        protected void OnClientDataReceived(object sender, ActivityType activityType, string remoteEndPoint, string receivedMsg) {
            if (ServerDataReceived != null) {
                ServerDataReceivedEventArgs eventArgs = new ServerDataReceivedEventArgs();
                eventArgs.ActivityType = activityType;
                eventArgs.RemoteEndPoint = remoteEndPoint;
                eventArgs.ReceivedMsg = receivedMsg;
                eventArgs.ServerName = _serverName;
                ServerDataReceived(sender, eventArgs);
            }
        }

        /// <summary>
        /// Server Listening
        /// </summary>
        public event ServerListeningEventHandler ServerListening;
        /// <summary>
        /// Unlike the other raisers, the server name comes from the caller; every caller in this
        /// class passes _serverName.
        /// </summary>
        protected void OnListening(object sender, ActivityType activityType, string serverName, bool isListening) {
            if (ServerListening != null) {
                ServerListeningEventArgs eventArgs = new ServerListeningEventArgs();
                eventArgs.ActivityType = activityType;
                eventArgs.ServerName = serverName;
                eventArgs.IsListening = isListening;
                ServerListening(sender, eventArgs);
            }
        }

        /// <summary>
        /// Client Connected
        /// </summary>
        public event ClientConnectedEventHandler ServerClientConnected;
        /// <summary>
        /// Raised from OnClientConnect after the socket is in both lists and before its first
        /// receive is started.
        /// </summary>
        protected void OnClientConnected(object sender, ActivityType activityType, string remoteEndPoint) {
            if (ServerClientConnected != null) {
                ClientConnectedEventArgs eventArgs = new ClientConnectedEventArgs();
                eventArgs.ActivityType = activityType;
                eventArgs.RemoteEndPoint = remoteEndPoint;
                eventArgs.ServerName = _serverName;
                ServerClientConnected(sender, eventArgs);
            }
        }

        /// <summary>
        /// Client Disconnected
        /// </summary>
        public event ClientDisConnectedEventHandler ServerClientDisConnected;
        /// <summary>
        /// Raised from OnDataReceived after the socket has left both lists, carrying the end point
        /// text saved at connect time.
        /// </summary>
        protected void OnClientDisConnected(object sender, ActivityType activityType, string remoteEndPoint) {
            if (ServerClientDisConnected != null) {
                ClientDisConnectedEventArgs eventArgs = new ClientDisConnectedEventArgs();
                eventArgs.ActivityType = activityType;
                eventArgs.RemoteEndPoint = remoteEndPoint;
                eventArgs.ServerName = _serverName;
                ServerClientDisConnected(sender, eventArgs);
            }
        }

        /// <summary>
        /// Server Sent Data
        /// </summary>
        public event ServerDataSentEventHandler ServerDataSent;
        /// <summary>
        /// For the asynchronous sends this is raised right after the send is started, before it
        /// completes, so it does not show that the data was delivered.
        /// </summary>
        protected void OnSent(object sender, ActivityType activityType, string remoteEndPoint, string sentMsg) {
            if (ServerDataSent != null) {
                ServerDataSentEventArgs eventArgs = new ServerDataSentEventArgs();
                eventArgs.ActivityType = activityType;
                eventArgs.RemoteEndPoint = remoteEndPoint;
                eventArgs.SentMsg = sentMsg;
                eventArgs.ServerName = _serverName;
                ServerDataSent(sender, eventArgs);
            }
        }

        /// <summary>
        /// Server Status
        /// </summary>
        public event ServerStatusEventHandler ServerStatus;
        /// <summary>
        /// General progress channel, also used for each message just received and for each
        /// asynchronous send that completes.
        /// </summary>
        protected void OnStatus(object sender, ActivityType activityType, string remoteEndPoint, string statusMsg) {
            if (ServerStatus != null) {
                ServerStatusEventArgs eventArgs = new ServerStatusEventArgs();
                eventArgs.ActivityType = activityType;
                eventArgs.ServerName = _serverName;
                eventArgs.RemoteEndPoint = remoteEndPoint;
                eventArgs.StatusMsg = statusMsg;
                ServerStatus(sender, eventArgs);
            }
        }

        #endregion


        /// <summary>
        /// Delimiters to parse XML
        /// </summary>
        public string MsgStartDelim {
            get { return _msgStartDelim; }
            set { _msgStartDelim = value; }
        }
        public string MsgEndDelim {
            get { return _msgEndDelim; }
            set { _msgEndDelim = value; }
        }
        public string ServerName {
            get { return _serverName; }
            set { _serverName = value; }
        }
        public List<Socket> WorkerSocketList {
            get { return _workerSocketList; }
        }
        public BindingList<Clients> ConnectedClientsList {
            get { return _connectedClientsList; }
        }
        public string ListenIPAddress {
            get { return _listenIPAddress; }
            set { _listenIPAddress = value; }
        }
        public int ListenPort {
            get { return _listenPort; }
            set { _listenPort = value; }
        }

        /// <summary>
        /// The parameterless form decodes received bytes as ASCII.
        /// </summary>
        public AsyncServer() : this(ServerDataFormatType.ASCII) { }
        public AsyncServer(ServerDataFormatType serverDataFormatType) {
            // The tick handler is attached once here; the timer stays off until listening starts
            // or a listener error arms it.
            _socketTimer.Elapsed += new ElapsedEventHandler(OnTimerTick);
            _dataFormatType = serverDataFormatType;
        }

        /// <summary>
        /// Receive data time tick
        /// </summary>
        private void OnTimerTick(object source, ElapsedEventArgs e) {
            // The timer is stopped while the tick runs, so a slow restart cannot overlap the next
            // tick. It is turned back on at the end whatever happened.
            _socketTimer.Enabled = false;
            if (!_bSocketIsClosing) {
                try {
                    // The listener is rebuilt when it is gone, as after OnListenerError closed it,
                    // or when Poll with a zero timeout reports an error pending on it. A healthy
                    // listener is left alone.
                    if (_serverSocket == null || _serverSocket.Poll(0, SelectMode.SelectError) == true) {
                        ServerClose();
                        // ServerClose sets the closing flag and ServerStartListening clears it
                        // again, so after this pair the server listens as if freshly started.
                        ServerStartListening(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    }
                }
                catch (Exception ex) {
                    // A failed rebuild is reported here and checked again on the next tick,
                    // because the timer is re-enabled below.
                    OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
                }
            }
            _socketTimer.Enabled = true;
        }
        /// <summary>
        /// Start accepting connections
        /// </summary>
        public void ServerStartListening(AddressFamily addressFamily, SocketType socketType, ProtocolType protocolType) {
            // The closing flag is cleared first so that failures from here on take
            // OnListenerError's recovery path.
            try {
                // create the socket, bind and listen
                _bSocketIsClosing = false;
                _serverSocket = new Socket(addressFamily, socketType, protocolType);
                // ReuseAddress is set before Bind so that a restarted listener can bind the same
                // address and port again.
                _serverSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                // IPAddress.Parse throws on text that is not an address; that lands in the catch
                // below and is reported as a listener error.
                IPEndPoint local = new IPEndPoint(IPAddress.Parse(_listenIPAddress), _listenPort);
                _serverSocket.Bind(local);
                // Up to 100 pending connections may queue before OnClientConnect accepts them.
                _serverSocket.Listen(100);
                OnListening(null, ActivityType.Information, _serverName, true);

                //To Setup server Socket  thats going to accept  incoming connections
                _serverSocket.BeginAccept(new AsyncCallback(OnClientConnect), null);
                // Arms the health check, so every 45 seconds a tick polls the listener for errors.
                _socketTimer.Enabled = true;
            }
            catch (SocketException se) {
                // Both branches do the same thing. They report that listening stopped, then pass
                // the error to OnListenerError, which closes the sockets and arms the timer.
                if (_serverSocket != null) {
                    OnListening(null, ActivityType.Information, _serverName, false);
                    OnListenerError(null, ActivityType.Error, _serverName, string.Format("error {0}", se.Message));
                }
                else {
                    OnListening(null, ActivityType.Information, _serverName, false);
                    OnListenerError(null, ActivityType.Error, _serverName, string.Format("error {0}", se.Message));
                }
            }
            catch (Exception ex) {
                if (_serverSocket != null) {
                    OnListening(null, ActivityType.Information, _serverName, false);
                    OnListenerError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
                }
                else {
                    OnListening(null, ActivityType.Information, _serverName, false);
                    OnListenerError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
                }
            }
        }

        /// <summary>
        /// Client Data Handling
        /// </summary>
        private void ProcessReceivedBytesQueue(SocketPacket socketData) {
            // Loops until no complete message is left. Each pass takes the first start delimiter
            // and the next end delimiter after it, then removes that span, delimiters included.
            // Example with start [ and end ]: the buffer [AB][C gives startpos 0 and endpos 3, so
            // the message is AB and 4 characters are removed, leaving [C to wait for more bytes.
            try {
                while (socketData.sb.Length > 0) {
                    string message;
                    int startpos = socketData.sb.ToString().IndexOf(_msgStartDelim);
                    // The end search starts after the start delimiter, so a start and an end
                    // written with the same text are not matched against each other.
                    int endpos = startpos >= 0 ? socketData.sb.ToString().IndexOf(_msgEndDelim, startpos + _msgStartDelim.Length) : -1;
                    if (startpos >= 0 && endpos > 0 && endpos > startpos) {
                        message = socketData.sb.ToString().Substring(startpos + _msgStartDelim.Length, endpos - startpos - _msgStartDelim.Length);
                        socketData.sb.Remove(startpos, endpos - startpos + _msgEndDelim.Length);
                        OnClientDataReceived(null, ActivityType.Incoming, socketData.CurrentSocket.RemoteEndPoint.ToString(), message);
                        OnStatus(null, ActivityType.Incoming, socketData.CurrentSocket.RemoteEndPoint.ToString(), string.Format("Data received-{0}", message));
                        continue;
                    }
                    break;
                }
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Asynchronous Send
        /// </summary>
        public void SendAsyncToCLient(string RemoteEndPoint, byte[] bytes) {
            // The target is found by comparing each socket's RemoteEndPoint text with the given
            // string. When none matches, First throws and the outer catch reports it through
            // OnError.
            try {
                if (_workerSocketList.Count > 0) {
                    Socket _clientSocket;
                    lock (_workerSocketList) _clientSocket = _workerSocketList.Where(s => s.RemoteEndPoint.ToString() == RemoteEndPoint).First();
                    if (_clientSocket != null && _clientSocket.Connected) {
                        // BeginSend returns at once. SendAsyncCallback ends the send on a pool
                        // thread, and the socket is passed as state so the callback knows which
                        // send to end.
                        _clientSocket.BeginSend(bytes, 0, bytes.Length, SocketFlags.None, new AsyncCallback(SendAsyncCallback), _clientSocket);
                        // The bytes are turned into text with the system default encoding only for
                        // the event message; the raw array is what is sent.
                        OnSent(null, ActivityType.Information, _clientSocket.RemoteEndPoint.ToString(), string.Format("{0} to client {1}", System.Text.Encoding.Default.GetString(bytes), _clientSocket.RemoteEndPoint.ToString()));
                    }
                }
            }
            catch (SocketException ex) {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
            catch (Exception ex) {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// Broadcast Asynchronous Send
        /// </summary>
        public void SendAsyncBroadcast(byte[] bytes) {
            try {
                if (_workerSocketList.Count > 0) {
                    List<Socket> _clientSocketList;
                    // The connected sockets are copied under the lock, so the sends run outside it
                    // and a connect or disconnect during the loop does not change the list being
                    // walked.
                    lock (_workerSocketList) _clientSocketList = _workerSocketList.Where(s => s.Connected == true).ToList();
                    if (_clientSocketList != null) {
                        _clientSocketList.ForEach(s => {
                            // Connected is checked again for each socket because a client can drop
                            // between the copy and its turn.
                            if (s.Connected) {
                                OnStatus(null, ActivityType.Outgoing, s.RemoteEndPoint.ToString(), string.Format("{0} to client {1}", System.Text.Encoding.Default.GetString(bytes), s.RemoteEndPoint.ToString()));
                                try {
                                    s.BeginSend(bytes, 0, bytes.Length, SocketFlags.None, new AsyncCallback(SendAsyncCallback), s);
                                }
                                catch (SocketException ex) {
                                    OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
                                    // Inside the ForEach lambda, return ends only this client's
                                    // turn; the next socket in the copy is still tried.
                                    return;
                                }
                                OnSent(null, ActivityType.Information, s.RemoteEndPoint.ToString(), string.Format("{0} to client {1}", System.Text.Encoding.Default.GetString(bytes), s.RemoteEndPoint.ToString()));
                            }
                        });
                    }
                }
            }
            catch (SocketException ex) {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
            catch (Exception ex) {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// Send Asynchronous Callback
        /// </summary>
        private void SendAsyncCallback(IAsyncResult ar) {
            // Runs once for each BeginSend. EndSend rethrows any send failure, which is then
            // reported through OnError instead of the success status.
            try {
                Socket handler = (Socket)ar.AsyncState;
                handler.EndSend(ar);
                OnStatus(null, ActivityType.Information, _serverName, string.Format("{0} successful", handler.RemoteEndPoint));
                _sendDone.Set();
            }
            catch (Exception ex) {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// Synchronous Send
        /// </summary>
        /// <param name="client"></param>
        /// <param name="bytes"></param>
        public void SendSyncToCLient(Socket client, byte[] bytes) {
            // Blocking send on the caller's thread. The target is the listed socket whose
            // RemoteEndPoint compares with == against the given socket's. ServerStatus is raised
            // before Send and ServerDataSent after it returns.
            try {
                if (_workerSocketList.Count > 0) {
                    Socket _clientSocket;
                    lock (_workerSocketList) _clientSocket = _workerSocketList.Where(s => s.RemoteEndPoint == client.RemoteEndPoint).First();
                    if (_clientSocket != null && _clientSocket.Connected) {
                        OnStatus(null, ActivityType.Outgoing, _clientSocket.RemoteEndPoint.ToString(), string.Format("{0} to client {1}", System.Text.Encoding.Default.GetString(bytes), _clientSocket.RemoteEndPoint.ToString()));
                        // Send blocks the caller, and a SocketException from it is reported by the
                        // catch below.
                        _clientSocket.Send(bytes);
                        OnSent(null, ActivityType.Information, _clientSocket.RemoteEndPoint.ToString(), string.Format("{0} to client {1}", System.Text.Encoding.Default.GetString(bytes), _clientSocket.RemoteEndPoint.ToString()));
                    }
                }
            }
            catch (SocketException ex) {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
            catch (Exception ex) {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// Broadcast Synchronous Send
        /// </summary>
        /// <param name="bytes"></param>
        public void SendSyncBroadcast(byte[] bytes) {
            try {
                if (_workerSocketList.Count > 0) {
                    List<Socket> _clientSocketList;
                    // Same copy under the lock as the asynchronous broadcast, but each Send
                    // blocks, so the clients are served one after another on the caller's thread.
                    lock (_workerSocketList) _clientSocketList = _workerSocketList.Where(s => s.Connected == true).ToList();
                    if (_clientSocketList != null) {
                        _clientSocketList.ForEach(s => {
                            if (s.Connected) {
                                OnStatus(null, ActivityType.Outgoing, s.RemoteEndPoint.ToString(), string.Format("{0} to client {1}", System.Text.Encoding.Default.GetString(bytes), s.RemoteEndPoint.ToString()));
                                try {
                                    s.Send(bytes);
                                }
                                catch (SocketException ex) {
                                    // A client that dropped is reported and skipped, so the later clients still get the message
                                    OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
                                    return;
                                }
                                OnSent(null, ActivityType.Information, s.RemoteEndPoint.ToString(), string.Format("{0} to client {1}", System.Text.Encoding.Default.GetString(bytes), s.RemoteEndPoint.ToString()));
                            }
                        });
                    }
                }
            }
            catch (SocketException ex) {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
            catch (Exception ex) {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// Close the client conncetion
        /// </summary>
        public void ServerClose() {
            // The timer stops and the closing flag is set before the sockets close. This way
            // OnClientConnect and CloseSockets do not report errors caused by the close, and no
            // tick rebuilds the listener.
            _socketTimer.Enabled = false;
            _bSocketIsClosing = true;
            CloseSockets();
            return;
        }

        /// <summary>
        /// Get the server IP
        /// </summary>
        public string GetLocalIPAddress() {
            // Obtain correct private class address to listen on.
            string IPAsString = string.Empty;
            // Returns an empty string when no network is available; otherwise it returns the first
            // IPv4 address that DNS gives for this host's name.
            if (NetworkInterface.GetIsNetworkAvailable()) {
                IPAsString = Dns.GetHostEntry(Dns.GetHostName()).AddressList.FirstOrDefault(ip => ip.AddressFamily == AddressFamily.InterNetwork).ToString();
            }
            return IPAsString;
        }

        /// <summary>
        /// Delete Client by RemoteEndPoint
        /// </summary>
        public void DeleteClient(string RemoteEndPoint) {

            // Nothing is done for an empty end point or when no client is listed.
            if (string.IsNullOrEmpty(RemoteEndPoint)) { return; }
            if (_connectedClientsList.Count == 0) { return; }

            // The whole removal runs under the worker list lock, so it cannot interleave with the
            // callbacks that change the same lists. When no client or socket matches, First throws
            // and the empty catch ends the call silently.
            lock (_workerSocketList) try {
                Clients deleteClient = _connectedClientsList.Where(c => c.RemoteEndPoint == RemoteEndPoint).First();
                if (deleteClient != null) {
                    _connectedClientsList.Remove(deleteClient);
                }

                Socket deleteSocket = _workerSocketList.Where(s => s.RemoteEndPoint.ToString() == RemoteEndPoint).First();
                if (deleteSocket != null) {
                    try {
                        // Close in the finally runs even when Shutdown throws, so the socket is
                        // released either way.
                        deleteSocket.Shutdown(SocketShutdown.Both);
                        _workerSocketList.Remove(deleteSocket);
                    }
                    catch (Exception ex) {
                        OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
                    }
                    finally {
                        deleteSocket.Close();
                    }
                }
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Client Accept
        /// </summary>
        protected void OnClientConnect(IAsyncResult ar) {
            try {
                // Here we complete/end the BeginAccept()  asynchronous call on the _serverSocket by calling _serverSocket.EndAccept() - Which returns the reference to a new Socket object.
                Socket workerSocket = _serverSocket.EndAccept(ar);
                // With lingering disabled, Close on this client socket returns without waiting for
                // unsent data.
                LingerOption lingerOption = new LingerOption(false, 0);
                workerSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Linger, lingerOption);
                // Both lists are filled under one lock. The end point strings stored here are the
                // keys that DeleteClient and OnDataReceived later match on.
                lock (_workerSocketList) {
                    _workerSocketList.Add(workerSocket);

                    _connectedClientsList.Add(new Clients { LocalEndPoint = workerSocket.LocalEndPoint.ToString(), RemoteEndPoint = workerSocket.RemoteEndPoint.ToString() });
                }
                OnClientConnected(null, ActivityType.Information, workerSocket.RemoteEndPoint.ToString());

                // Start waiting for data from the connected client
                WaitForData(workerSocket, workerSocket.RemoteEndPoint);

                // Listen again for a new client socket connecting.
                _serverSocket.BeginAccept(new AsyncCallback(OnClientConnect), null);
            }
            catch (ObjectDisposedException ode) {
                // A disposed listener means it was closed while this accept was pending. The
                // client lists are cleared, and the error is reported, with recovery started, only
                // when the close did not come from ServerClose.
                CleanUpConnectionsList();
                if (!_bSocketIsClosing) {
                    OnListenerError(null, ActivityType.Warning, _serverName, string.Format("error {0}", ode.Message));
                }
            }
            catch (SocketException se) {
                // Any other accept failure also goes through OnListenerError. No new BeginAccept
                // is issued from the catch blocks, so accepting resumes only after a rebuild.
                if (!_bSocketIsClosing) {
                    OnListenerError(null, ActivityType.Error, _serverName, string.Format("error {0}", se.Message));
                }
            }
            catch (Exception ex) {
                if (!_bSocketIsClosing) {
                    OnListenerError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
                }
            }
        }

        /// <summary>
        /// Data received from the client
        /// </summary>
        protected void OnDataReceived(IAsyncResult ar) {
            // One callback serves every client; the SocketPacket passed as state tells which
            // socket, buffer and accumulated text belong to this read.
            SocketPacket _socketData = null;
            int _readBytes = 0;
            Socket _currentSocket = null;
            try {
                // The packet is kept so that the socket can be removed from the connected clients list after an error has occurred on it.
                SocketPacket socketData = (SocketPacket)ar.AsyncState;
                _socketData = socketData;
                _currentSocket = socketData.CurrentSocket;
                // Complete the BeginReceive() asynchronous call by EndReceive()
                _readBytes = _currentSocket.EndReceive(ar);
                // A positive count is new data. Decoding follows the format chosen at
                // construction, and every branch appends to the same per-client text, so a message
                // split across reads is joined before parsing.
                if (_readBytes > 0) {
                    switch (_dataFormatType) {
                        case ServerDataFormatType.HEX:
                            // HEX turns each byte into two hex digits, so bytes 0x0A 0xFF become
                            // the text 0AFF, and the delimiters are matched against this hex text.
                            socketData.sb.Append(ByteArrayToHex(socketData.dataBuffer.Take(_readBytes).ToArray(), true));
                            break;
                        case ServerDataFormatType.ASCII:
                            // With ASCII decoding, bytes above 127 do not keep their value and
                            // become ? in the text.
                            socketData.sb.Append(Encoding.ASCII.GetString(socketData.dataBuffer, 0, _readBytes));
                            break;
                        case ServerDataFormatType.BYTE:
                            // GetCharCount sizes the array for this read, then GetChars fills it,
                            // and only the returned count is appended.
                            char[] byteChars = new char[socketData.byteDecoder.GetCharCount(socketData.dataBuffer, 0, _readBytes)];
                            int charCount = socketData.byteDecoder.GetChars(socketData.dataBuffer, 0, _readBytes, byteChars, 0);
                            socketData.sb.Append(byteChars, 0, charCount);
                            break;
                    }

                    OnStatus(null, ActivityType.Information, socketData.CurrentSocket.RemoteEndPoint.ToString(), string.Format("Data Currently Received {0}", socketData.dataBuffer));
                    // Messages are taken out before the next receive is posted, so reads from one
                    // client are handled one after another on the same packet.
                    ProcessReceivedBytesQueue(socketData);
                    // Re-arms the receive with the same packet, keeping any partial text for the
                    // next read. The loop ends only when a read fails or returns zero bytes.
                    _currentSocket.BeginReceive(socketData.dataBuffer, 0, socketData.dataBuffer.Length, SocketFlags.None, _pfnWorkerCallBack, socketData);
                }
                else {
                    // Zero bytes means the client closed its side; buffered text longer than one
                    // character is parsed one last time.
                    if (socketData.sb.Length > 1) {
                        ProcessReceivedBytesQueue(socketData);
                    }
                    // The code thrown here is one that the SocketException handler below treats as
                    // a lost connection, so a clean close and a reset share one removal path.
                    throw new SocketException(10054); // Force to disconnect the client
                }
            }
            catch (ObjectDisposedException) {
                // A disposed socket, as after CleanUpConnectionsList or DeleteClient closed it,
                // ends this client's receive loop without raising any event.
                _receiveDone.Set();
            }
            catch (SocketException se) {
                // For these two codes the client is taken out of both lists and a disconnect event
                // follows. Any other socket error is only reported, and the socket stays listed.
                if (se.ErrorCode == 10054 || se.ErrorCode == 10053) {
                    string remoteEndPoint = string.Empty;
                    lock (_workerSocketList) try {
                        // The end point kept in the packet at connect: a reset socket no longer gives its RemoteEndPoint.
                        remoteEndPoint = _socketData.RemoteEndPoint.ToString();
                        // One of the Client connections has been lost, so remove from both WorkSocketList and from ConnectedClientsList.
                        Clients tmpConnectedClient = _connectedClientsList.Where(c => c.RemoteEndPoint == remoteEndPoint).First();
                        if (tmpConnectedClient != null) {
                            _connectedClientsList.Remove(tmpConnectedClient);
                        }

                        // The worker socket is the packet's own; it leaves the list first and is closed even when a reset socket refuses Shutdown.
                        Socket tmpSocket = _workerSocketList.Where(s => s == _socketData.CurrentSocket).First();
                        if (tmpSocket != null) {
                            _workerSocketList.Remove(tmpSocket);
                            try {
                                tmpSocket.Shutdown(SocketShutdown.Both);
                            }
                            finally {
                                tmpSocket.Close();
                            }
                        }
                    }
                    catch (Exception) {
                        // A failed lookup or shutdown lands here. remoteEndPoint may already be
                        // set, so the disconnect event below can still fire.
                        Console.Write("Test");
                    }
                    // Raised outside the lock, so handlers do not run while holding it.
                    if (!string.IsNullOrEmpty(remoteEndPoint)) {
                        OnClientDisConnected(null, ActivityType.DisConnect, remoteEndPoint);
                    }
                }
                else {
                    OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", se.Message));
                }
                _receiveDone.Set();
            }
            catch (Exception ex) {
                // Any other failure is reported and ends this client's receive loop, because no
                // new BeginReceive is posted.
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
        }
        
        /// <summary>
        /// BitConverter.ToString gives dash-separated pairs such as 0A-FF; removeBreaks strips the
        /// dashes to give 0AFF.
        /// </summary>
        private string ByteArrayToHex(byte[] packet, bool removeBreaks) {
            var hexPacket = BitConverter.ToString(packet); 
            if (removeBreaks) {  
                hexPacket = hexPacket.Replace("-", ""); 
            }
            return hexPacket;
        }

        /// <summary>
        /// Start waiting for data to be received from the client  
        /// </summary>
        private void WaitForData(Socket socket, System.Net.EndPoint clientRemoteEndPoint) {
            try {
                // The callback delegate is made on first use and then shared by every client's
                // receive loop.
                if (_pfnWorkerCallBack == null) {
                    // Specify the call back function which is to be invoked when there is any write activity by the connected client
                    _pfnWorkerCallBack = new AsyncCallback(OnDataReceived);
                }

                // Each client gets its own SocketPacket, which carries the buffer, the accumulated
                // text and the end point saved now.
                SocketPacket socketData = new SocketPacket(socket, clientRemoteEndPoint);
                // Begin receiving the data from the client
                socket.BeginReceive(socketData.dataBuffer, 0, socketData.dataBuffer.Length, SocketFlags.None, _pfnWorkerCallBack, socketData);
            }
            catch (SocketException se) {
                // A failure to start receiving is reported here, and no receive is pending for
                // this socket afterwards.
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", se.Message));
            }
            catch (Exception ex) {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// Close remote and local connnections
        /// </summary>
        private void CloseSockets() {
            // Closes the listener first and then, in the finally, every client socket, so the
            // client lists are cleared even when closing the listener fails.
            try {
                if (_serverSocket != null) {
                    // ServerListening reports false before Shutdown, so subscribers see the change
                    // even if Shutdown throws.
                    OnListening(null, ActivityType.Information, _serverName, false);
                    _serverSocket.Shutdown(SocketShutdown.Both);
                    _serverSocket.Close();
                    // A null listener is what OnTimerTick checks when deciding whether to rebuild.
                    _serverSocket = null;
                }
            }
            catch (ObjectDisposedException ex) {
                if (!_bSocketIsClosing) {
                    OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
                }
            }
            catch (SocketException se) {
                // For this code the listener is still closed and set to null, so the next tick
                // rebuilds it. Other socket errors leave the field as it was.
                if (se.ErrorCode == 10057)
                {
                    _serverSocket.Close();
                    _serverSocket = null;
                }
            }
            catch (Exception ex) {
                if (!_bSocketIsClosing) {
                    OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
                }
            }
            finally {
                CleanUpConnectionsList();
            }
        }

        /// <summary>
        /// Clean up the connections
        /// </summary>
        private void CleanUpConnectionsList() {
            // Close all the remote end points including the one requiring update, since we will need to recreate them again.
            if (_workerSocketList.Count > 0) {
                // The lists are emptied under the lock, and the connected sockets are closed from
                // a copy outside it. Receive callbacks that wake on the closed sockets then find
                // nothing left to remove.
                List<Socket> _clientSocketList;
                lock (_workerSocketList) {
                    _clientSocketList = _workerSocketList.Where(s => s.Connected == true).ToList();
                    _workerSocketList.Clear();
                    _connectedClientsList.Clear();
                }

                if (_clientSocketList != null) {
                    try {
                        // All sockets are shut down first and only then closed; an exception in
                        // either pass stops that pass at the failing socket.
                        _clientSocketList.ForEach(s => { s.Shutdown(SocketShutdown.Both); });
                        _clientSocketList.ForEach(s => { s.Close(); });
                    }
                    catch (ObjectDisposedException ex) {
                        OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
                    }
                    catch (SocketException se) {
                        // For this code the shutdown pass stopped early, so every copied socket is
                        // closed in one more pass.
                        if (se.ErrorCode == 10057)
                        {
                            _clientSocketList.ForEach(s => { s.Close(); });
                        }
                    }
                    catch (Exception ex) {
                        OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
                    }
                }
            }
        }
    }
}
