using System;
using System.Net;
using System.Net.Sockets;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.ComponentModel;
using System.Timers;
using QuaveVik.Zalvero.Messaging.Common.AsyncSockets.Enums;
using QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPServer.Enums;
using NetworkInterface = System.Net.NetworkInformation.NetworkInterface;

namespace QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPServer
{
    /// <summary>
    /// TCP Async Server
    /// </summary>
    public class AsyncServer
    {
        private System.AsyncCallback _pfnWorkerCallBack;
        private Socket _serverSocket;
        private readonly ManualResetEvent _receiveDone = new ManualResetEvent(false);
        private readonly ManualResetEvent _sendDone = new ManualResetEvent(false);
        private readonly System.Timers.Timer _socketTimer = new System.Timers.Timer(45000);
        private bool _bSocketIsClosing;
        
        private string _msgStartDelim = string.Empty;
        private string _msgEndDelim = string.Empty;
        private string _serverName = "AVL SERVER";
        
        // Its lock guards both client lists: the accept and receive callbacks change them while callers send on their own threads
        private readonly List<Socket> _workerSocketList = new List<Socket>();
        
        private BindingList<Clients> _connectedClientsList = new BindingList<Clients>();
        
        private DataFormatType _dataFormatType;
        
        private string _listenIPAddress = "127.0.0.1";
        private int _listenPort = 8075;

        /// <summary>Error event</summary>
        public event ServerErrorEventHandler ServerError;

        /// <summary>
        /// Event triggered when error event occurs
        /// </summary>
        /// <param name="sender">objects</param>
        /// <param name="activityType">Activity Types</param>
        /// <param name="remoteEndPoint">remote end point of the connection</param>
        /// <param name="errorMsg">error message</param>
        protected void OnError(object sender, ActivityType activityType, string remoteEndPoint, string errorMsg)
        {
            // Check if any delegate is attached to the OnError 
            if (ServerError != null)
            {
                ServerErrorEventArgs e = new ServerErrorEventArgs();
                e.ActivityType = activityType;
                e.ServerName = this._serverName;
                e.ErrorMsg = errorMsg;
                e.RemoteEndPoint = remoteEndPoint;
                ServerError(sender, e);
            }
        }

        /// <summary>
        /// Listener Error Event
        /// </summary>
        public event ServerErrorEventHandler ServerListenerError;

        /// <summary>
        /// Occurs When the listener encounters an error
        /// </summary>
        /// <param name="sender">server object</param>
        /// <param name="activityType">ActivityType</param>
        /// <param name="remoteEndPoint">RemoteEndPoint</param>
        /// <param name="errorMsg">Error Message</param>
        protected void OnListenerError(object sender, ActivityType activityType, string remoteEndPoint, string errorMsg)
        {
            if (ServerListenerError != null)
            {
                ServerErrorEventArgs e = new ServerErrorEventArgs();
                e.ActivityType = activityType;
                e.ServerName = _serverName;
                e.ErrorMsg = errorMsg;
                e.RemoteEndPoint = remoteEndPoint;
                ServerListenerError(sender, e);
            }
            // close the sockets and re-enable the health timer
            if (!_bSocketIsClosing)
            {
                CloseSockets();
                _socketTimer.Enabled = true;
            }

        }

        /// <summary>Server Received Data Event</summary>
        public event ServerDataReceivedEventHandler ServerDataReceived;

        /// <summary>
        /// Occurs when a complete message has been received from a client
        /// </summary>
        /// <param name="sender">server object</param>
        /// <param name="activityType">ActivityType</param>
        /// <param name="remoteEndPoint">RemoteEndPoint</param>
        /// <param name="receivedMsg">Received Message</param>
        protected void OnClientDataReceived(object sender, ActivityType activityType, string remoteEndPoint, string receivedMsg)
        {

            if (ServerDataReceived != null)
            {
                ServerDataReceivedEventArgs e = new ServerDataReceivedEventArgs();
                e.ActivityType = activityType;
                e.RemoteEndPoint = remoteEndPoint;
                e.ReceivedMsg = receivedMsg;
                e.ServerName = _serverName;
                ServerDataReceived(sender, e);
            }

        }

        /// <summary>Server Listening Event</summary>
        public event ServerListeningEventHandler ServerListening;

        /// <summary>
        /// Occurs when the listening state of the server changes
        /// </summary>
        /// <param name="sender">server object</param>
        /// <param name="activityType">ActivityType</param>
        /// <param name="serverName">server name</param>
        /// <param name="isListening">boolean</param>
        protected void OnListening(object sender, ActivityType activityType, string serverName, bool isListening)
        {
            if (ServerListening != null)
            {
                ServerListeningEventArgs e = new ServerListeningEventArgs();
                e.ActivityType = activityType;
                e.ServerName = serverName;
                e.IsListening = isListening;
                ServerListening(sender, e);
            }
        }

        /// <summary>Client Connect Event</summary>
        public event ClientConnectedEventHandler ServerClientConnected;

        /// <summary>
        /// Occurs when a client connects
        /// </summary>
        /// <param name="sender">server object</param>
        /// <param name="activityType">ActivityType</param>
        /// <param name="remoteEndPoint">RemoteEndPoint</param>
        protected void OnClientConnected(object sender, ActivityType activityType, string remoteEndPoint)
        {
            if (ServerClientConnected != null)
            {
                ClientConnectedEventArgs e = new ClientConnectedEventArgs();
                e.ActivityType = activityType;
                e.RemoteEndPoint = remoteEndPoint;
                e.ServerName = _serverName;
                ServerClientConnected(sender, e);
            }
        }

        /// <summary>Client Disconnected Event</summary>
        public event ClientDisConnectedEventHandler ServerClientDisConnected;

        /// <summary>
        /// Occurs when a client disconnects
        /// </summary>
        /// <param name="sender">server object</param>
        /// <param name="activityType">ActivityType</param>
        /// <param name="remoteEndPoint">RemoteEndPoint</param>
        protected void OnClientDisConnected(object sender, ActivityType activityType, string remoteEndPoint)
        {
            if (ServerClientDisConnected != null)
            {
                ClientDisConnectedEventArgs e = new ClientDisConnectedEventArgs();
                e.ActivityType = activityType;
                e.RemoteEndPoint = remoteEndPoint;
                e.ServerName = _serverName;
                ServerClientDisConnected(sender, e);
            }
        }

        /// <summary>Server Sent Data Event</summary>
        public event ServerDataSentEventHandler ServerDataSent;

        /// <summary>
        /// Occurs when data has been sent to a client
        /// </summary>
        /// <param name="sender">server object</param>
        /// <param name="activityType">ActivityType</param>
        /// <param name="remoteEndPoint">RemoteEndPoint</param>
        /// <param name="sentMsg">sent message</param>
        protected void OnSent(object sender, ActivityType activityType, string remoteEndPoint, string sentMsg)
        {
            if (ServerDataSent != null)
            {
                ServerDataSentEventArgs e = new ServerDataSentEventArgs();
                e.ActivityType = activityType;
                e.RemoteEndPoint = remoteEndPoint;
                e.SentMsg = sentMsg;
                e.ServerName = _serverName;
                ServerDataSent(sender, e);
            }
        }

        /// <summary>Server Message Status Event</summary>
        public event ServerStatusEventHandler ServerStatus;

        /// <summary>
        /// Occurs when the server reports a status message
        /// </summary>
        /// <param name="sender">server object</param>
        /// <param name="activityType">ActivityType</param>
        /// <param name="remoteEndPoint">RemoteEndPoint</param>
        /// <param name="statusMsg">status message</param>
        protected void OnStatus(object sender, ActivityType activityType, string remoteEndPoint, string statusMsg)
        {
            if (ServerStatus != null)
            {
                ServerStatusEventArgs e = new ServerStatusEventArgs();
                e.ActivityType = activityType;
                e.ServerName = _serverName;
                e.RemoteEndPoint = remoteEndPoint;
                e.StatusMsg = statusMsg;
                ServerStatus(sender, e);
            }
        }

        /// <summary>
        /// Client to Server Start Message Delimiter
        /// </summary>
        public string MsgStartDelim
        {
            get { return _msgStartDelim; }
            set { _msgStartDelim = value; }
        }

        /// <summary>
        /// Client to Server End Message Delimiter
        /// </summary>
        public string MsgEndDelim
        {
            get { return _msgEndDelim; }
            set { _msgEndDelim = value; }
        }

        /// <summary>
        /// Server Name
        /// </summary>
        public string ServerName
        {
            get { return _serverName; }
            set { _serverName = value; }
        }

        /// <summary>
        /// All currently connected worker sockets
        /// </summary>
        public List<Socket> WorkerSocketList
        {
            get { return _workerSocketList; }
        }

        /// <summary>
        /// Observable Connected Clients List
        /// </summary>
        public BindingList<Clients> ConnectedClientsList
        {
            get { return _connectedClientsList; }
        }

        /// <summary>
        /// If you want to force the IP Address.  Remember that you can find out your local ip by entering: 
        /// 
        /// 'get-host | Select-Object -ExpandProperty "AddressList"'
        /// 
        /// in powershell or:
        /// 
        /// ipconfig in command prompt
        /// </summary>
        public string ListenIPAddress
        {
            get { return _listenIPAddress; }
            set { _listenIPAddress = value; }
        }

        /// <summary>
        /// Listening Port
        /// </summary>
        public int ListenPort
        {
            get { return _listenPort; }
            set { _listenPort = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public AsyncServer() : this(DataFormatType.ASCII)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="serverDataFormatType">Data Format - HEX,ASCII or BYTE</param>
        public AsyncServer(DataFormatType serverDataFormatType)
        {
            _socketTimer.Elapsed += OnTimerTick;
            _dataFormatType = serverDataFormatType;
        }

        /// <summary>
        /// Checks to see if the socket is 'healthy'. If not then close
        /// and attempt to restart the socket
        /// </summary>
        /// <param name="source">timer</param>
        /// <param name="e">ElapsedEventArgs</param>
        private void OnTimerTick(object source, ElapsedEventArgs e)
        {
            _socketTimer.Enabled = false;

                try
                {
                    if (!_bSocketIsClosing)
                    {
                        if ((_serverSocket == null) || (_serverSocket.Poll(0, SelectMode.SelectError) == true))
                        {

                            ServerClose();
                            ServerStartListening(AddressFamily.InterNetwork, SocketType.Stream,
                                                 ProtocolType.Tcp);
                        }
                    }

                }
                catch (Exception ex)
                {
                    OnError(null, ActivityType.Error, _serverName, $"error {ex.ToString()}");
                }

            _socketTimer.Enabled = true;

        }


        
        /// <summary>
        /// This method sets up the listener
        /// </summary>
        /// <param name="addressFamily">AddressFamily</param>
        /// <param name="socketType">SocketType</param>
        /// <param name="protocolType">ProtocolType</param>
        public void ServerStartListening(AddressFamily addressFamily, SocketType socketType, ProtocolType protocolType)
        {
            ///<exception cref="SocketException">When Socket error occurs</exception>
            ///<exception cref="Exception">When any error occurs</exception>
            try
            {
                _bSocketIsClosing = false;
                if (_serverSocket != null)
                {
                    _serverSocket.Dispose();
                    _serverSocket = null;
                }
                _serverSocket = new Socket(addressFamily, socketType, protocolType);
                IPEndPoint localEndPoint = new IPEndPoint(IPAddress.Parse(_listenIPAddress), _listenPort);
               
                _serverSocket.Bind(localEndPoint);
                _serverSocket.Listen(100);
                OnListening(null, ActivityType.Information, _serverName, true);
                _serverSocket.BeginAccept(OnClientConnect, null);
                _socketTimer.Enabled = true;

            }
            catch (SocketException se)
            {
                if (_serverSocket != null)
                {
                    OnListening(null, ActivityType.Information, _serverName, false);
                    OnListenerError(null, ActivityType.Error, _serverName, $"error {se.Message}");
                }
                else
                {
                    OnListening(null, ActivityType.Information, _serverName, false);
                    OnListenerError(null, ActivityType.Error, _serverName, $"error {se.Message}");
                }
            }
            catch (Exception ex)
            {
                if (_serverSocket != null)
                {
                    OnListening(null, ActivityType.Information, _serverName, false);
                    OnListenerError(null, ActivityType.Error, _serverName, $"error {ex.Message}");
                }
                else
                {
                    OnListening(null, ActivityType.Information, _serverName, false);
                    OnListenerError(null, ActivityType.Error, _serverName, $"error {ex.Message}");
                }
            }

        }

        /// <summary>
        /// Extracts a delimited message from the received data and raises the received events
        /// </summary>
        /// <param name="socketData">packet holding the received data</param>
        private void ProcessReceivedBytesQueue(SocketPacket socketData)
        {
            try
            {
                while ((socketData.sb.Length > 0))
                {
                    int startDelimPos = socketData.sb.ToString().IndexOf(_msgStartDelim);
                    int endDelimPos = startDelimPos >= 0 ? socketData.sb.ToString().IndexOf(_msgEndDelim, startDelimPos + _msgStartDelim.Length) : -1;

                    if ((startDelimPos >= 0) && (endDelimPos > 0) && (endDelimPos > startDelimPos))
                    {
                        string processedMessage = socketData.sb.ToString().Substring(startDelimPos + _msgStartDelim.Length, (endDelimPos - startDelimPos - _msgStartDelim.Length));

                        socketData.sb.Remove(startDelimPos, endDelimPos - startDelimPos + _msgEndDelim.Length);

                        OnClientDataReceived(null, ActivityType.Incoming, socketData.CurrentSocket.RemoteEndPoint.ToString(), processedMessage);
                        OnStatus(null, ActivityType.Incoming, socketData.CurrentSocket.RemoteEndPoint.ToString(), "Data received-" + processedMessage);
                        continue;
                    }
                    break;
                }

            }
            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, _serverName, $"error {ex.ToString()}");
            }

        }

        /// <summary>
        /// Used to send async msgs to a client
        /// </summary>
        /// <param name="RemoteEndPoint">RemoteEndPoint</param>
        /// <param name="bytes">Msg being sent</param>
        public void SendAsyncToCLient(string RemoteEndPoint, byte[] bytes)
        {
            try
            {
                // Send msg only if there are clients connected
                if (_workerSocketList.Count > 0)
                {
                    Socket s;
                    lock (_workerSocketList)
                    {
                        s = _workerSocketList.Where(w => w.RemoteEndPoint.ToString() == RemoteEndPoint).First();
                    }
                    if ((s != null && (s.Connected == true)))
                    {
                        s.BeginSend(bytes, 0, bytes.Length, SocketFlags.None, SendAsyncCallback, s);

                        OnSent(null, ActivityType.Information, s.RemoteEndPoint.ToString(), $"{Encoding.Default.GetString(bytes)} to client {s.RemoteEndPoint.ToString()}");

                    }
                }

            }
            catch (SocketException se)
            {
                OnError(null, ActivityType.Error, _serverName, $"error {se.ToString()}");
            }
            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, _serverName, $"error {ex.ToString()}");
            }
        }

        /// <summary>
        /// Used to send broadcast msgs
        /// </summary>
        /// <param name="bytes">Msg being sent</param>
        public void SendAsyncBroadcast(byte[] bytes)
        {
            try
            {
                // Send msg only if there are clients connected
                if (_workerSocketList.Count > 0)
                {
                    List<Socket> connectedSockets;
                    lock (_workerSocketList)
                    {
                        connectedSockets = _workerSocketList.Where(s => s.Connected == true).ToList();
                    }
                    if (connectedSockets != null)
                    {
                        connectedSockets.ForEach(s =>
                            {
                                if (s.Connected == true)
                                {
                                    OnStatus(null, ActivityType.Outgoing, s.RemoteEndPoint.ToString(), $"{Encoding.Default.GetString(bytes)} to client {s.RemoteEndPoint.ToString()}");
                                    try
                                    {
                                        s.BeginSend(bytes, 0, bytes.Length, SocketFlags.None, SendAsyncCallback, s);
                                    }
                                    catch (SocketException se)
                                    {
                                        OnError(null, ActivityType.Error, _serverName, $"error {se.ToString()}");
                                        return;
                                    }
                                    OnSent(null, ActivityType.Information, s.RemoteEndPoint.ToString(), $"{Encoding.Default.GetString(bytes)} to client {s.RemoteEndPoint.ToString()}");
                                }

                            });
                    }

                }

            }
            catch (SocketException se)
            {
                OnError(null, ActivityType.Error, _serverName, $"error {se.ToString()}");
            }
            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, _serverName, $"error {ex.ToString()}");
            }
        }

        /// <summary>
        /// Completes an async send
        /// </summary>
        /// <param name="ar">IAsyncResult</param>
        private void SendAsyncCallback(IAsyncResult ar)
        {
            try
            {
                // Convert the state object to a Socket

                Socket connectSocket = (Socket)ar.AsyncState;

                // Complete the send.

                connectSocket.EndSend(ar);
                OnStatus(null, ActivityType.Information, _serverName, $"{connectSocket.RemoteEndPoint} successful");

                _sendDone.Set();

            }
            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, _serverName, $"error {ex.ToString()}");
            }
        }

        /// <summary>
        /// Used to send sync msgs to a client
        /// </summary>
        /// <param name="client">RemoteEndPoint</param>
        /// <param name="bytes">Msg being sent</param>
        public void SendSyncToCLient(Socket client, byte[] bytes)
        {
            try
            {
                // Send msg only if there are clients connected
                if (_workerSocketList.Count > 0)
                {
                    Socket s;
                    lock (_workerSocketList)
                    {
                        s = _workerSocketList.Where(w => w.RemoteEndPoint == client.RemoteEndPoint).First();
                    }
                    if ((s != null && (s.Connected == true)))
                    {
                        OnStatus(null, ActivityType.Outgoing, s.RemoteEndPoint.ToString(), $"{Encoding.Default.GetString(bytes)} to client {s.RemoteEndPoint.ToString()}");
                        s.Send(bytes);
                        OnSent(null, ActivityType.Information, s.RemoteEndPoint.ToString(), $"{Encoding.Default.GetString(bytes)} to client {s.RemoteEndPoint.ToString()}");
                    }

                }

            }
            catch (SocketException se)
            {
                OnError(null, ActivityType.Error, _serverName, $"error {se.ToString()}");
            }
            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, _serverName, $"error {ex.ToString()}");
            }
        }

        /// <summary>
        /// Used to send broadcast msgs
        /// </summary>
        /// <param name="bytes">Msg being sent</param>
        public void SendSyncBroadcast(byte[] bytes)
        {
            try
            {
                // Send msg only if there are clients connected
                if (_workerSocketList.Count > 0)
                {
                    List<Socket> connectedSockets;
                    lock (_workerSocketList)
                    {
                        connectedSockets = _workerSocketList.Where(s => s.Connected == true).ToList();
                    }
                    if (connectedSockets != null)
                    {
                        connectedSockets.ForEach(s =>
                            {
                                if (s.Connected == true)
                                {
                                    OnStatus(null, ActivityType.Outgoing, s.RemoteEndPoint.ToString(), $"{Encoding.Default.GetString(bytes)} to client {s.RemoteEndPoint.ToString()}");
                                    try
                                    {
                                        s.Send(bytes);
                                    }
                                    catch (SocketException se)
                                    {
                                        // A client that dropped is reported and skipped, so the later clients still get the msg
                                        OnError(null, ActivityType.Error, _serverName, $"error {se.ToString()}");
                                        return;
                                    }
                                    OnSent(null, ActivityType.Information, s.RemoteEndPoint.ToString(), $"{Encoding.Default.GetString(bytes)} to client {s.RemoteEndPoint.ToString()}");
                                }

                            });
                    }
                }

            }
            catch (SocketException se)
            {
                OnError(null, ActivityType.Error, _serverName, $"error {se.ToString()}");
            }
            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, _serverName, $"error {ex.ToString()}");
            }
        }

        /// <summary>
        /// Close the Listener
        /// </summary>
        public void ServerClose()
        {
            _socketTimer.Enabled = false;
            _bSocketIsClosing = true;
            CloseSockets();
        }

        /// <summary>
        /// Gets the local IP Address
        /// </summary>
        public string GetLocalIPAddress()
        {
            string localIP = string.Empty;

            // Only Gets the IP Address of network interface
            // when its up and running
            if (!NetworkInterface.GetIsNetworkAvailable())
                return localIP;

            // Get the first IPv4 address of this host
            localIP = Dns.GetHostEntry(Dns.GetHostName()).AddressList.FirstOrDefault(ip => ip.AddressFamily == AddressFamily.InterNetwork).ToString();
            return localIP;
        }

        /// <summary>
        /// Removes a client and closes its connection
        /// </summary>
        /// <param name="RemoteEndPoint">RemoteEndPoint of the client</param>
        public void DeleteClient(string RemoteEndPoint)
        {
            #region Parameter Validation

            if (string.IsNullOrEmpty(RemoteEndPoint))
            {
                return;
            }

            if (_connectedClientsList.Count == 0)
            {
                return;
            }

            #endregion

            lock (_workerSocketList)
            {
                try
                {
                    //Remove Clients that are connected
                    Clients clientToRemove = _connectedClientsList.Where(c => c.RemoteEndPoint == RemoteEndPoint).First();
                    if (clientToRemove != null)
                    {
                        _connectedClientsList.Remove(clientToRemove);
                    }

                    //close connection
                    Socket workerSocket = _workerSocketList.Where(s => s.RemoteEndPoint.ToString() == RemoteEndPoint).First();
                    if (workerSocket != null)
                    {
                        try
                        {
                            workerSocket.Shutdown(SocketShutdown.Both);
                            workerSocket.Close();
                        }
                        catch (Exception ex)
                        {
                            OnError(null, ActivityType.Error, _serverName, $"error {ex.ToString()}");
                        }
                        finally
                        {
                            _workerSocketList.Remove(workerSocket);
                            workerSocket.Dispose();
                        }
                    }

                }
                catch (Exception)
                {
                }
            }

        }

        /// <summary>
        /// Async Operation to sets up delegate so once a client connects
        /// then it calls the call back method (ClientConnect Method)
        /// Also starts waiting for client to send data
        /// </summary>
        /// <param name="ar">IAsyncResult</param>
        protected void OnClientConnect(IAsyncResult ar)
        {
            try
            {
                Socket workerSocket = _serverSocket.EndAccept(ar);
                LingerOption lo = new LingerOption(false, 0);
                workerSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Linger, lo);

                lock (_workerSocketList)
                {
                    _workerSocketList.Add(workerSocket);

                    _connectedClientsList.Add(new Clients {LocalEndPoint = workerSocket.LocalEndPoint.ToString(), RemoteEndPoint = workerSocket.RemoteEndPoint.ToString() });
                }

                OnClientConnected(null, ActivityType.Information, workerSocket.RemoteEndPoint.ToString());

                WaitForData(workerSocket, workerSocket.RemoteEndPoint);

                _serverSocket.BeginAccept(OnClientConnect, null);

            }
            catch (ObjectDisposedException ex)
            {
                CleanUpConnectionsList();
                if (!_bSocketIsClosing)
                {
                    OnListenerError(null, ActivityType.Warning, _serverName, $"error {ex.Message}");
                }
            }
            catch (SocketException se)
            {
                if (!_bSocketIsClosing)
                {
                    OnListenerError(null, ActivityType.Error, _serverName, $"error {se.Message}");
                }
            }
            catch (Exception ex)
            {
                if (!_bSocketIsClosing)
                {
                    OnListenerError(null, ActivityType.Error, _serverName, $"error {ex.Message}");
                }
            }

        }

        /// <summary>
        /// Async Operation to receive msg from client
        /// </summary>
        /// <param name="ar">IAsyncResult</param>
        protected void OnDataReceived(IAsyncResult ar)
        {

            SocketPacket theSockId = null;
            int iRx = 0;
            Socket socket = null;

            try
            {
                SocketPacket theSockId1 = (SocketPacket)ar.AsyncState;
                theSockId = theSockId1;
                socket = theSockId1.CurrentSocket;
                iRx = socket.EndReceive(ar);

                if (iRx > 0)
                {
                    switch (_dataFormatType)
                    {
                        case DataFormatType.HEX:
                            // Hex format
                            theSockId1.sb.Append(ByteArrayToHex(theSockId1.dataBuffer.Take(iRx).ToArray(), true));
                            break;
                        case DataFormatType.ASCII:
                            // ASCII format
                            theSockId1.sb.Append(Encoding.ASCII.GetString(theSockId1.dataBuffer, 0, iRx));
                            break;
                        case DataFormatType.BYTE:
                            // BYTE format
                            char[] byteChars = new char[theSockId1.byteDecoder.GetCharCount(theSockId1.dataBuffer, 0, iRx)];
                            int charCount = theSockId1.byteDecoder.GetChars(theSockId1.dataBuffer, 0, iRx, byteChars, 0);
                            theSockId1.sb.Append(byteChars, 0, charCount);
                            break;
                    }

                    OnStatus(null, ActivityType.Information, theSockId1.CurrentSocket.RemoteEndPoint.ToString(), $"Data Currently Received {theSockId1.dataBuffer}");

                    ProcessReceivedBytesQueue(theSockId1);

                    socket.BeginReceive(theSockId1.dataBuffer, 0, theSockId1.dataBuffer.Length, SocketFlags.None, _pfnWorkerCallBack, theSockId1);
                }
                else
                {
                    //check if there was still data left in buffer
                    if (theSockId1.sb.Length > 1)
                    {
                        //process it
                        ProcessReceivedBytesQueue(theSockId1);
                    }

                    throw new SocketException(10054);
                }

            }
            catch (ObjectDisposedException ex)
            {
                OnError(null, ActivityType.Warning, _serverName, $"error {ex.ToString()}");
                _receiveDone.Set();
            }
            catch (SocketException se) //10054
            {

                if (se.ErrorCode == 10054 || se.ErrorCode == 10053)
                {
                    string remoteEndPoint = string.Empty;
                    try
                    {
                        // A reset socket no longer gives its RemoteEndPoint: the client is found by the end point
                        // the packet keeps from the accept, and the worker socket is the packet's own.
                        remoteEndPoint = theSockId.RemoteEndPoint.ToString();

                        lock (_workerSocketList)
                        {
                            //attempt to close the worker socket and delete from list
                            Clients clientToRemove = _connectedClientsList.Where(c => c.RemoteEndPoint == remoteEndPoint).First();
                            if (clientToRemove != null)
                            {
                                _connectedClientsList.Remove(clientToRemove);
                            }

                            Socket socketToRemove = _workerSocketList.Where(s => s == theSockId.CurrentSocket).First();
                            if (socketToRemove != null)
                            {
                                _workerSocketList.Remove(socketToRemove);
                                try
                                {
                                    socketToRemove.Shutdown(SocketShutdown.Both);
                                }
                                catch (SocketException)
                                {
                                    // a reset socket refuses Shutdown (not connected); it is closed all the same
                                }
                                socketToRemove.Close();
                            }
                        }
                    }
                    catch (Exception)
                    {
                        Console.Write("Test");
                    }

                    if (!string.IsNullOrEmpty(remoteEndPoint))
                    {
                        OnClientDisConnected(null, ActivityType.DisConnect, remoteEndPoint);
                    }

                }
                else
                {
                    OnError(null, ActivityType.Error, _serverName, $"error {se.ToString()}");
                }
                _receiveDone.Set();

            }
            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, _serverName, $"error {ex.ToString()}");
            }
        }

        private string ByteArrayToHex(byte[] packet, bool removeBreaks)
        {
            string inHex = BitConverter.ToString(packet);

            if (removeBreaks)
            {
                inHex = inHex.Replace("-", "");
            }

            return inHex;
        }

        /// <summary>
        /// Starts receiving data from a connected client
        /// </summary>
        /// <param name="socket">client socket</param>
        /// <param name="clientRemoteEndPoint">client remote end point</param>
        private void WaitForData(Socket socket, EndPoint clientRemoteEndPoint)
        {
            ///<exception cref="SocketException">When Socket error occurs</exception>
            ///<exception cref="Exception">When any error occurs</exception>
            try
            {
                if (_pfnWorkerCallBack == null)
                {
                    _pfnWorkerCallBack = OnDataReceived;
                }

                SocketPacket theSocPkt = new SocketPacket(socket, clientRemoteEndPoint);
                // Start receiving any data written by the connected client
                // asynchronously
                socket.BeginReceive(theSocPkt.dataBuffer, 0, theSocPkt.dataBuffer.Length,
                                        SocketFlags.None, _pfnWorkerCallBack, theSocPkt);

            }
            catch (SocketException se)
            {
                OnError(null, ActivityType.Error, _serverName, $"error {se.ToString()}");
            }
            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, _serverName, $"error {ex.ToString()}");
            }

        }

        /// <summary>
        /// Close Server Listening Socket and connected client Sockets
        /// </summary>
        private void CloseSockets()
        {
            try
            {

                if (_serverSocket != null)
                {
                    OnListening(null, ActivityType.Information, _serverName, false);
                    _serverSocket.Shutdown(SocketShutdown.Both);
                    _serverSocket.Close();
                    _serverSocket.Dispose();
                    _serverSocket = null;
                }
            }
            catch (ObjectDisposedException ex)
            {
                if (!_bSocketIsClosing)
                {
                    OnError(null, ActivityType.Error, _serverName, $"error {ex.Message}");
                }
            }
            catch (SocketException se)
            {
                if (se.ErrorCode == 10057)
                {
                    _serverSocket.Close();
                    _serverSocket = null;

                }
            }
            catch (Exception ex)
            {
                if (!_bSocketIsClosing)
                {
                    OnError(null, ActivityType.Error, _serverName, $"error {ex.ToString()}");
                }
            }
            finally
            {
                CleanUpConnectionsList();
            }

        }

        /// <summary>
        /// Clears the client lists and closes all connected worker sockets
        /// </summary>
        private void CleanUpConnectionsList()
        {

            if (_workerSocketList.Count > 0)
            {
                List<Socket> connectedSockets;
                lock (_workerSocketList)
                {
                    //close connections
                    connectedSockets = _workerSocketList.Where(s => s.Connected == true).ToList();

                    //clear client connections for cleanup
                    _workerSocketList.Clear();
                    _connectedClientsList.Clear();
                }

                if (connectedSockets != null)
                {
                    try
                    {
                        connectedSockets.ForEach(s => { s.Shutdown(SocketShutdown.Both); });
                        connectedSockets.ForEach(s => { s.Close(); });
                        connectedSockets.ForEach(s => { s.Dispose(); });
                    }
                    catch (ObjectDisposedException ex)
                    {
                        OnError(null, ActivityType.Error, _serverName, $"error {ex.ToString()}");
                    }
                    catch (SocketException se)
                    {
                        if (se.ErrorCode == 10057)
                        {
                            connectedSockets.ForEach(s => { s.Close(); });

                        }
                    }
                    catch (Exception ex)
                    {
                        OnError(null, ActivityType.Error, _serverName, $"error {ex.ToString()}");
                    }
                }

            }


        }


    }
}
