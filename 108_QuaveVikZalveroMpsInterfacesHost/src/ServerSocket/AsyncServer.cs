using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using QuaveVik.Zalvero.Mps.Interfaces.Host.ServerSocket.Enums;
using System.Timers;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.ServerSocket
{

    /// <summary>
    /// Asynchronous TCP server that accepts clients and exchanges delimited messages with them.
    /// </summary>
    public class AsyncServer
    {
        private ManualResetEvent _receiveDone = new ManualResetEvent(false);


        private ManualResetEvent _sendDone = new ManualResetEvent(false);

        private AsyncCallback _pfnWorkerCallBack;

        ///  <summary>
        /// The server socket 
        /// </summary>
        private Socket _serverSocket;

        System.Timers.Timer _socketTimer = new System.Timers.Timer(45000);

        //The start  delimiter that marks the start of an incoming message
        private string _msgStartDelim = string.Empty;

        public string MsgStartDelim
        {
            get { return _msgStartDelim; }
            set { _msgStartDelim = value; }
        }

        //The end delimiter that marks the end of an incoming message
        private string _msgEndDelim = string.Empty;

        public string MsgEndDelim
        {
            get { return _msgEndDelim; }
            set { _msgEndDelim = value; }
        }

        private bool _bSocketIsClosing;
        private string _serverName = "AVL SERVER";

        public string ServerName
        {
            get { return _serverName; }
            set { _serverName = value; }
        }

        private ServerDataFormatType _dataFormatType;

        /// <summary>
        ///              This event is fired when a server  level error is encountered. It could be caused by a server other than a client. This event can be subscribed to by the calling application.             
        /// </summary>
        public event ServerErrorEventHandler ServerError;

        /// <summary>
        ///              Description of OnError. Upon encountering an unrecoverable server error, ServerError event is raised.
        ///             This is the internal function that prepares the args, sets the values and raises the event. 
        /// </summary>
        /// <param name="errorMsg">
        ///              Message we pass up to the ServerError event handler.
        ///             </param>
        protected void OnError(object sender, ActivityType activityType, string remoteEndPoint, string errorMsg)
        {
            if (ServerError != null)
            {
                var args = new ServerErrorEventArgs();
                args.ActivityType = activityType;
                args.ServerName = _serverName;
                args.ErrorMsg = errorMsg;
                args.RemoteEndPoint = remoteEndPoint;

                ServerError(sender, args);
            }
        }

        /// <summary>
        ///              This event is fired when a server level error is encountered while listening on the AVL  port. It could be caused by a server other than a client. This event can be subscribed to by the calling application.             
        /// </summary>
        public event ServerErrorEventHandler ServerListenerError;

        /// <summary>
        ///              Description of OnListenError. Upon encountering an unrecoverable server listen error, ServerListenerError event is raised.
        ///             This is the internal function that prepares the args, sets the values and raises the event. 
        /// </summary>
        /// <param name="errorMsg">
        ///              Message we pass up to the ServerListenerError event handler.
        ///             </param>
        protected void OnListenerError(object sender, ActivityType activityType, string remoteEndPoint, string errorMsg)
        {
            if (ServerListenerError != null)
            {
                var args = new ServerErrorEventArgs();
                args.ActivityType = activityType;
                args.ServerName = _serverName;
                args.ErrorMsg = errorMsg;
                args.RemoteEndPoint = remoteEndPoint;

                ServerListenerError(sender, args);
            }

            if (!_bSocketIsClosing)
            {
                //When an error happens on the listener, close the alive sockets
                CloseSockets();
                _socketTimer.Enabled = true;
            }
        }

        /// <summary>
        ///              This event is fired when msg is received from the client
        /// </summary>
        public event ServerDataReceivedEventHandler ServerDataReceived;

        /// <summary>
        ///              Description of OnDataReceived. This is the internal function that prepares the args, sets the values and raises the event. 
        /// </summary>
        /// <param name="activityType"></param>
        /// <param name="remoteEndPoint"></param>
        /// <param name="receivedMsg">
        ///              Received message we pass up to the ServerDataReceived event handler.
        ///             </param>            
        protected void OnClientDataReceived(object sender, ActivityType activityType, string remoteEndPoint, string receivedMsg)
        {
            if (ServerDataReceived != null)
            {
                var args = new ServerDataReceivedEventArgs();
                args.ActivityType = activityType;
                args.RemoteEndPoint = remoteEndPoint;
                args.ReceivedMsg = receivedMsg;
                args.ServerName = _serverName;

                ServerDataReceived(sender, args);

            }
        }

        public event ServerListeningEventHandler ServerListening;

        /// <param name="activityType"></param>
        /// <param name="serverName"></param>
        /// <param name="isListening"></param>
        protected void OnListening(object sender, ActivityType activityType, string serverName, bool isListening)
        {
            if (ServerListening != null)
            {
                var args = new ServerListeningEventArgs();
                args.ActivityType = activityType;
                args.ServerName = serverName;
                args.IsListening = isListening;

                ServerListening(sender, args);

            }
        }

        /// <summary>
        ///              ClientConnectedEventHandler event handler
        /// </summary>
        public event ClientConnectedEventHandler ServerClientConnected;

        /// <summary>
        ///              fires the OnClientConnected Event
        /// </summary>
        /// <param name="activityType"></param>
        /// <param name="remoteEndPoint"></param>
        protected void OnClientConnected(object sender, ActivityType activityType, string remoteEndPoint)
        {
            if (ServerClientConnected != null)
            {
                var args = new ClientConnectedEventArgs();
                args.ActivityType = activityType;
                args.RemoteEndPoint = remoteEndPoint;
                args.ServerName = _serverName;

                ServerClientConnected(sender, args);

            }
        }

        /// <summary>
        ///              ClientDisConnectedEventHandler  event handler
        /// </summary>
        public event ClientDisConnectedEventHandler ServerClientDisConnected;

        /// <param name="activityType"></param>
        /// <param name="remoteEndPoint"></param>
        protected void OnClientDisConnected(object sender, ActivityType activityType, string remoteEndPoint)
        {
            if (ServerClientDisConnected != null)
            {
                var args = new ClientDisConnectedEventArgs();
                args.ActivityType = activityType;
                args.RemoteEndPoint = remoteEndPoint;

                args.ServerName = _serverName;

                ServerClientDisConnected(sender, args);

            }
        }

        /// <summary>
        ///              This event is fired when msg is sent to the client. This event can be subscribed to by the calling application.             
        /// </summary>
        public event ServerDataSentEventHandler ServerDataSent;

        /// <param name="activityType"></param>
        /// <param name="remoteEndPoint"></param>
        /// <param name="sentMsg">
        ///              Message we pass up to the ServerDataSent event handler.
        ///             </param>
        protected void OnSent(object sender, ActivityType activityType, string remoteEndPoint, string sentMsg)
        {
            //Fire the ServerDataSent event.
            if (ServerDataSent != null)
            {
                var args = new ServerDataSentEventArgs();
                args.ActivityType = activityType;
                args.RemoteEndPoint = remoteEndPoint;
                args.SentMsg = sentMsg;
                args.ServerName = _serverName;

                ServerDataSent(sender, args);

            }
        }

        /// <summary>
        ///              This event is fired when a server  status message is to be broadcasted . This event can be subscribed to by the calling application.             
        /// </summary>
        public event ServerStatusEventHandler ServerStatus;

        /// <param name="activityType"></param>
        /// <param name="remoteEndPoint"></param>
        /// <param name="statusMsg">
        ///              Message we pass up to the ServerStatus event handler.
        ///             </param>
        protected void OnStatus(object sender, ActivityType activityType, string remoteEndPoint, string statusMsg)
        {
            //Fire the ServerStatus event.
            if (ServerStatus != null)
            {
                var args = new ServerStatusEventArgs();
                args.ActivityType = activityType;
                args.ServerName = _serverName;
                args.RemoteEndPoint = remoteEndPoint;
                args.StatusMsg = statusMsg;

                ServerStatus(sender, args);
            }
        }


        /// <summary>
        ///             List of the connected client sockets. 
        /// </summary>
        private List<Socket> _workerSocketList = new List<Socket>();

        private readonly object _listLock = new object();

        public List<Socket> WorkerSocketList
        {
            get { return _workerSocketList; }
        }

        private BindingList<Clients> _connectedClientsList = new BindingList<Clients>();

        public BindingList<Clients> ConnectedClientsList
        {
            get { return _connectedClientsList; }
        }

        //Default Constructor. Uses the ASCII data format. 
        public AsyncServer() : this(ServerDataFormatType.ASCII)
        {

        }


        private string _listenIPAddress = "127.0.0.1";

        public string ListenIPAddress
        {
            get { return _listenIPAddress; }
            set { _listenIPAddress = value; }
        }

        private int _listenPort = 8075;

        public int ListenPort
        {
            get { return _listenPort; }
            set { _listenPort = value; }
        }

        /// <summary>
        ///              Constructor to create the Async TCP/IP server using the given data format.
        ///              
        /// </summary>
        /// <param name="serverDataFormatType">
        ///             Format in which received bytes are converted to text
        ///              </param>
        public AsyncServer(ServerDataFormatType serverDataFormatType)
        {
            _socketTimer.Elapsed += OnTimerTick;
            _dataFormatType = serverDataFormatType;
        }

        private void OnTimerTick(object source, ElapsedEventArgs e)
        {
            _socketTimer.Enabled = false;

            if (!_bSocketIsClosing)
            {
                try
                {

                    if (_serverSocket == null || _serverSocket.Poll(0, SelectMode.SelectError))
                    {
                        //something wrong with socket - close socket should reopen it
                        ServerClose();
                        ServerStartListening(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    }
                }
                catch (Exception ex)
                {
                    OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
                }
            }

            _socketTimer.Enabled = true;
        }
        ///  <summary>
        /// Handles the connection of the incoming connections across the same port sent to the server socket.
        /// </summary>
        /// <param name="addressFamily"></param>
        /// <param name="socketType"></param>
        /// <param name="protocolType"></param>
        public void ServerStartListening(AddressFamily addressFamily, SocketType socketType, ProtocolType protocolType)
        {
            try
            {
                _bSocketIsClosing = false;

                _serverSocket = new Socket(addressFamily, socketType, protocolType);

                _serverSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);

                var endPoint = new IPEndPoint(IPAddress.Parse(_listenIPAddress), _listenPort);

                //Bind to local port
                _serverSocket.Bind(endPoint);
                //Start the listening mode
                _serverSocket.Listen(100);

                OnListening(null, ActivityType.Information, _serverName, true);

                //Start the accepting comming connections
                _serverSocket.BeginAccept(OnClientConnect, null);

                _socketTimer.Enabled = true;

            }
            catch (SocketException sex)
            {
                if (_serverSocket != null)
                {
                    OnListening(null, ActivityType.Information, _serverName, false);
                    OnListenerError(null, ActivityType.Error, _serverName, string.Format("error {0}", sex.Message));
                }
                else
                {
                    OnListening(null, ActivityType.Information, _serverName, false);
                    OnListenerError(null, ActivityType.Error, _serverName, string.Format("error {0}", sex.Message));
                }
            }
            catch (Exception ex)
            {
                if (_serverSocket != null)
                {
                    OnListening(null, ActivityType.Information, _serverName, false);
                    OnListenerError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
                }
                else
                {
                    OnListening(null, ActivityType.Information, _serverName, false);
                    OnListenerError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
                }
            }

        }

        /// <summary>
        /// Takes a delimited message from the received data and raises the received event for it.
        /// </summary>
        /// <param name="socketData"></param>
        private void ProcessReceivedBytesQueue(SocketPacket socketData)
        {
            try
            {
                while (socketData.sb.Length > 0)
                {
                    //get any well formed messages from queue
                    var startDelim = socketData.sb.ToString().IndexOf(_msgStartDelim);
                    var endDelim = startDelim >= 0 ? socketData.sb.ToString().IndexOf(_msgEndDelim, startDelim + _msgStartDelim.Length) : -1;

                    if (startDelim >= 0)
                    {
                        if (endDelim > 0)
                        {
                            if (endDelim > startDelim)
                            {
                                var sb = socketData.sb.ToString().Substring(startDelim + _msgStartDelim.Length, endDelim - startDelim - _msgStartDelim.Length);
                                socketData.sb.Remove(0, endDelim + _msgEndDelim.Length);
                                //Notify that data was received from one of the clients
                                OnClientDataReceived(null, ActivityType.Incoming, socketData.CurrentSocket.RemoteEndPoint.ToString(), sb);
                                OnStatus(null, ActivityType.Incoming, socketData.CurrentSocket.RemoteEndPoint.ToString(), "Data received-" + sb);
                                continue;
                            }
                        }
                    }
                    break;
                }

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Send a data buffer to the specified client by remote endpoint ip:port
        /// </summary>
        /// <param name="RemoteEndPoint">
        ///             Client IP:Port to contact and send a message
        /// </param>
        /// <param name="bytes">
        ///              Bytes to send to the client
        ///              </param>

        public void SendAsyncToCLient(string RemoteEndPoint, byte[] bytes)
        {
            try
            {
                if (_workerSocketList.Count > 0)
                {
                    Socket wsocket;
                    lock (_listLock)
                    {
                        wsocket = _workerSocketList.Where(s => s.RemoteEndPoint.ToString() == RemoteEndPoint).First();
                    }

                    if (wsocket != null)
                    {
                        if (wsocket.Connected)
                        {
                            wsocket.BeginSend(bytes, 0, bytes.Length, SocketFlags.None,
                       SendAsyncCallback, wsocket);

                            OnSent(null, ActivityType.Information, wsocket.RemoteEndPoint.ToString(), System.Text.Encoding.Default.GetString(bytes) + " to client " + wsocket.RemoteEndPoint.ToString());
                        }
                    }
                }
            }
            catch (SocketException sex)
            {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", sex.Message));
            }

            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// Send a data buffer to  all connected clients
        /// </summary>
        /// <param name="bytes">Bytes to send to the client</param>
        public void SendAsyncBroadcast(byte[] bytes)
        {
            try
            {
                if (_workerSocketList.Count > 0)
                {

                    List<Socket> SocketsToBroadcast;
                    lock (_listLock)
                    {
                        SocketsToBroadcast = _workerSocketList.Where(s => s.Connected == true).ToList();
                    }
                    if (SocketsToBroadcast != null)
                    {
                        SocketsToBroadcast.ForEach(s =>
                        {
                            if (s.Connected)
                            {
                                OnStatus(null, ActivityType.Outgoing, s.RemoteEndPoint.ToString(), System.Text.Encoding.Default.GetString(bytes) + " to client " + s.RemoteEndPoint.ToString());
                                try
                                {
                                    s.BeginSend(bytes, 0, bytes.Length, SocketFlags.None, SendAsyncCallback, s);
                                }
                                catch (SocketException sex)
                                {
                                    OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", sex.Message));
                                    return;
                                }

                                OnSent(null, ActivityType.Information, s.RemoteEndPoint.ToString(), System.Text.Encoding.Default.GetString(bytes) + " to client " + s.RemoteEndPoint.ToString());
                            }
                        });
                    }
                }
            }
            catch (SocketException sex)
            {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", sex.Message));
            }

            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// Send callback
        /// </summary>
        /// <param name="ar">
        ///             Async Result
        /// </param>
        private void SendAsyncCallback(IAsyncResult ar)
        {
            try
            {
                Socket workerSocket = (Socket)ar.AsyncState;
                workerSocket.EndSend(ar);

                OnStatus(null, ActivityType.Information, _serverName, workerSocket.RemoteEndPoint + " successful");

                _sendDone.Set();
            }
            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// Send a data buffer to the specified client by socket
        /// </summary>
        /// <param name="client">
        ///              The client to receive the data
        /// </param>
        /// <param name="bytes">
        ///              Bytes to send to the client
        ///              </param>
        public void SendSyncToCLient(Socket client, byte[] bytes)
        {
            try
            {
                if (_workerSocketList.Count > 0)
                {
                    Socket wsocket;
                    lock (_listLock)
                    {
                        wsocket = _workerSocketList.Where(s => s.RemoteEndPoint == client.RemoteEndPoint).First();
                    }

                    if (wsocket != null)
                    {
                        if (wsocket.Connected)
                        {
                            OnStatus(null, ActivityType.Outgoing, wsocket.RemoteEndPoint.ToString(), System.Text.Encoding.Default.GetString(bytes) + " to client " + wsocket.RemoteEndPoint.ToString());

                            wsocket.Send(bytes);
                            OnSent(null, ActivityType.Information, wsocket.RemoteEndPoint.ToString(), System.Text.Encoding.Default.GetString(bytes) + " to client " + wsocket.RemoteEndPoint.ToString());
                        }
                    }
                }
            }
            catch (SocketException sex)
            {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", sex.Message));
            }

            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// Send a data buffer to all connected clients
        /// </summary>
        /// <param name="bytes">Bytes to send to the client</param>
        public void SendSyncBroadcast(byte[] bytes)
        {
            try
            {
                if (_workerSocketList.Count > 0)
                {

                    List<Socket> SocketsToBroadcast;
                    lock (_listLock)
                    {
                        SocketsToBroadcast = _workerSocketList.Where(s => s.Connected == true).ToList();
                    }
                    if (SocketsToBroadcast != null)
                    {
                        SocketsToBroadcast.ForEach(s =>
                        {
                            if (s.Connected)
                            {
                                OnStatus(null, ActivityType.Outgoing, s.RemoteEndPoint.ToString(), System.Text.Encoding.Default.GetString(bytes) + " to client " + s.RemoteEndPoint.ToString());

                                try
                                {
                                    s.Send(bytes);
                                }
                                catch (SocketException sex)
                                {
                                    // A client that dropped is reported and skipped, so the later clients still get the message
                                    OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", sex.Message));
                                    return;
                                }

                                OnSent(null, ActivityType.Information, s.RemoteEndPoint.ToString(), System.Text.Encoding.Default.GetString(bytes) + " to client " + s.RemoteEndPoint.ToString());
                            }
                        });
                    }
                }

            }
            catch (SocketException sex)
            {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", sex.Message));
            }

            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// Closes all open sockets and stops the server from listening
        /// </summary>
        public void ServerClose()
        {
            _socketTimer.Enabled = false;

            _bSocketIsClosing = true;

            CloseSockets();
        }

        public string GetLocalIPAddress()
        {
            string result = string.Empty;

            if (!NetworkInterface.GetIsNetworkAvailable())
            {
                return result;
            }

            result = Dns.GetHostEntry(Dns.GetHostName())
            .AddressList.FirstOrDefault(ip => ip.AddressFamily == AddressFamily.InterNetwork)
            .ToString();

            return result;
        }

        public void DeleteClient(string RemoteEndPoint)
        {
            if (string.IsNullOrEmpty(RemoteEndPoint))
                return;

            if (_connectedClientsList.Count == 0)
                return;

            try
            {
                lock (_listLock)
                {
                    var selectedClient = _connectedClientsList.Where(c => c.RemoteEndPoint == RemoteEndPoint).First();
                    if (selectedClient != null)
                    {
                        _connectedClientsList.Remove(selectedClient);
                    }
                }

                Socket selectedSocket;
                lock (_listLock)
                {
                    selectedSocket = _workerSocketList.Where(s => s.RemoteEndPoint.ToString() == RemoteEndPoint).First();
                }
                if (selectedSocket != null)
                {
                    try
                    {
                        selectedSocket.Shutdown(SocketShutdown.Both);
                        lock (_listLock)
                        {
                            _workerSocketList.Remove(selectedSocket);
                        }
                    }
                    catch (Exception ex)
                    {
                        OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
                    }
                    finally
                    {
                        selectedSocket.Close();
                    }


                }
            }
            catch (Exception)
            {
            }

        }

        #region Socket Processing

        /// <summary>
        ///              Step 1st:  Handles New Client Connection
        /// </summary>
        /// <param name="ar">
        ///              The async result
        ///              </param>
        protected void OnClientConnect(IAsyncResult ar)
        {
            try
            {
                if (_serverSocket == null)
                    return;

                Socket clientSocket = null;
                try
                {
                    //Get the client socket which made connection
                    clientSocket = _serverSocket.EndAccept(ar);

                    // Disable lingering when the client socket is closed.
                    LingerOption lOption = new LingerOption(false, 0);
                    clientSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Linger, lOption);

                    lock (_listLock)
                    {
                        _workerSocketList.Add(clientSocket);

                        _connectedClientsList.Add(new Clients() { 
                            LocalEndPoint= clientSocket.LocalEndPoint.ToString(), 
                            RemoteEndPoint =  clientSocket.RemoteEndPoint.ToString()
                        });
                    }



                    //Calls the ClientConnected Event
                    OnClientConnected(null, ActivityType.Information, clientSocket.RemoteEndPoint.ToString());

                 

                    //Start listening to the data asynchronously on this client socket
                    WaitForData(clientSocket, clientSocket.RemoteEndPoint);
                }
                catch (ObjectDisposedException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));

                    if (clientSocket != null)
                    {
                        lock (_listLock)
                        {
                            _workerSocketList.Remove(clientSocket);
                        }
                        clientSocket.Close();
                    }
                }

                //Start Accepting new connections.
                _serverSocket.BeginAccept(OnClientConnect, null);

            }
            catch (ObjectDisposedException odex)
            {
                CleanUpConnectionsList();

                if (!_bSocketIsClosing)
                {
                    OnListenerError(null, ActivityType.Warning, _serverName, string.Format("error {0}", odex.Message));
                }
            }
            catch (SocketException sex)
            {
                if (!_bSocketIsClosing)
                {
                    OnListenerError(null, ActivityType.Error, _serverName, string.Format("error {0}", sex.Message));
                }
            }

            catch (Exception ex)
            {
                if (!_bSocketIsClosing)
                {
                    OnListenerError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
                }
            }
        }

        /// <summary>
        ///              Step 2nd: The AynchCallback function for Reading the incomming data is called.
        /// </summary>
        /// <param name="ar">
        ///              The async result.
        ///              </param>
        protected void OnDataReceived(IAsyncResult ar)
        {
            SocketPacket tmpSocketPacket = null;
            int bytesRead = 0;
            Socket clientSocket = null;

            try
            {
                SocketPacket currentSocketPacket = (SocketPacket)ar.AsyncState;
                tmpSocketPacket = currentSocketPacket;
                clientSocket = currentSocketPacket.CurrentSocket;

                // Complete the BeginReceive() asynchronous call by EndReceive() method which will return the number of characters written to the stream by the client
                bytesRead = clientSocket.EndReceive(ar);

                if (bytesRead > 0)
                {
                    switch (_dataFormatType)
                    {
                        case ServerDataFormatType.HEX:
                            currentSocketPacket.sb.Append(ByteArrayToHex(currentSocketPacket.dataBuffer.Take(bytesRead).ToArray(), true));
                            break;
                        case ServerDataFormatType.ASCII:
                            currentSocketPacket.sb.Append(Encoding.ASCII.GetString(currentSocketPacket.dataBuffer, 0, bytesRead));
                            break;
                        case ServerDataFormatType.BYTE:
                            var byteChars = new char[currentSocketPacket.byteDecoder.GetCharCount(currentSocketPacket.dataBuffer, 0, bytesRead)];
                            int charCount = currentSocketPacket.byteDecoder.GetChars(currentSocketPacket.dataBuffer, 0, bytesRead, byteChars, 0);
                            currentSocketPacket.sb.Append(byteChars, 0, charCount);
                            break;

                    }
                    OnStatus(null, ActivityType.Information, currentSocketPacket.CurrentSocket.RemoteEndPoint.ToString(), string.Format("Data Currently Received {0}", currentSocketPacket.dataBuffer));

                    //Process incoming data
                    ProcessReceivedBytesQueue(currentSocketPacket);
                    //Continue listening for data on the current socket connection.
                    clientSocket.BeginReceive(currentSocketPacket.dataBuffer, 0, currentSocketPacket.dataBuffer.Length, SocketFlags.None, _pfnWorkerCallBack, currentSocketPacket);
                }
                else
                {
                    if (currentSocketPacket.sb.Length > 1) ProcessReceivedBytesQueue(currentSocketPacket);

                    throw new SocketException((int)SocketError.ConnectionReset);

                }
            }
            catch (ObjectDisposedException)
            {
                _receiveDone.Set();
            }

            catch (SocketException sex)
            {

                if (sex.ErrorCode == 10054 || sex.ErrorCode == 10053)
                {
                    string RemoteEndpoing = string.Empty;
                    try
                    {

                        RemoteEndpoing = tmpSocketPacket.RemoteEndPoint.ToString();
                        lock (_listLock)
                        {
                            var client = _connectedClientsList.Where(c => c.RemoteEndPoint == RemoteEndpoing).First();
                            if (client != null)
                            {
                                _connectedClientsList.Remove(client);
                            }
                        }

                        // Remove the reference to the worker socket of the closed client  
                        // so that this object will get garbage collected 
                        Socket socket;
                        lock (_listLock)
                        {
                            socket = _workerSocketList.Where(s => s == tmpSocketPacket.CurrentSocket).First();
                            if (socket != null)
                            {
                                _workerSocketList.Remove(socket);
                            }
                        }
                        if (socket != null)
                        {
                            try
                            {
                                socket.Shutdown(SocketShutdown.Both);
                            }
                            finally
                            {
                                socket.Close();
                            }
                        }


                    }
                    catch (Exception)
                    {
                        System.Console.Write("Test");
                    }

                    if (!string.IsNullOrEmpty(RemoteEndpoing))
                    {
                        //raise client disconnected event
                        OnClientDisConnected(null, ActivityType.DisConnect, RemoteEndpoing);
                    }
                }
                else
                {
                    OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", sex.Message));
                }

                _receiveDone.Set();
            }

            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }

        }




        #endregion

        #region Misc Functions

        /// <summary>
        /// Converts a packet to a HEX string
        /// </summary>
        /// <param name="packet">
        ///             Packet returned from the control
        /// </param>
        /// <param name="removeBreaks">
        ///             Whether to remove the dashes from the HEX packet
        /// </param>
        /// <returns>
        ///             Returns a string representation of a HEX packet
        /// </returns>
        private string ByteArrayToHex(byte[] packet, bool removeBreaks)
        {
            string hexString = BitConverter.ToString(packet);

            if (removeBreaks)
                hexString = hexString.Replace("-", "");

            return hexString;
        }

        /// <summary>
        ///              Start waiting for data.
        /// </summary>
        /// <param name="socket">
        ///              The client socket
        ///              </param>
        private void WaitForData(Socket socket, EndPoint clientRemoteEndPoint)
        {
            try
            {
                //Initialize the call back if it has not been done already.
                if (_pfnWorkerCallBack == null)
                    _pfnWorkerCallBack = new AsyncCallback(OnDataReceived);

                /* read step 1
                 * create a placeholder for the data sent
                 * Info: (data) in this case is the streamed data
                 * start the async call BeginReceive looking for more data on
                 * this wrapped socket
                 */
                SocketPacket currentSocketPacket = new SocketPacket(socket, clientRemoteEndPoint);

                socket.BeginReceive(currentSocketPacket.dataBuffer, 0,
                    currentSocketPacket.dataBuffer.Length,
                    SocketFlags.None, _pfnWorkerCallBack,
                    currentSocketPacket);

                /* read step 2
                 * Socket.BeginReceive (see msdn) the socket will 
                 * receive the data and release the thread. 
                 * Once this has finished, OnDataReceived will be called
                 */

            }
            catch (SocketException sex)
            {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", sex.Message));
            }

            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
        }

        #endregion
        /// <summary>
        /// Close all open sockets
        /// </summary>
        private void CloseSockets()
        {
            try
            {
                //Close the streams and client Objects

                if (_serverSocket != null)
                {
                    OnListening(null, ActivityType.Information, _serverName, false);

                    _serverSocket.Shutdown(SocketShutdown.Both);
                    _serverSocket.Close();
                    _serverSocket = null;
                }
            }

            catch (ObjectDisposedException odex)
            {
                if (!_bSocketIsClosing)
                {
                    OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", odex.Message));
                }
            }
            catch (SocketException sex)
            {
                if (sex.ErrorCode == 10057)
                {
                    _serverSocket.Close();
                    _serverSocket = null;
                }
            }
            catch (Exception ex)
            {
                if (!_bSocketIsClosing)
                {
                    OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
                }
            }
            finally
            {
                CleanUpConnectionsList();
            }
        }

        /// <summary>
        /// Cleans up connections
        /// </summary>
        private void CleanUpConnectionsList()
        {
            if (_workerSocketList.Count > 0)
            {
                List<Socket> ConnectedWorkerSockets;
                lock (_listLock)
                {
                    ConnectedWorkerSockets = _workerSocketList.Where(s => s.Connected == true).ToList();

                    _workerSocketList.Clear();
                    _connectedClientsList.Clear();
                }

                if (ConnectedWorkerSockets != null)
                {
                    try
                    {
                        ConnectedWorkerSockets.ForEach(s => s.Shutdown(SocketShutdown.Both));
                        ConnectedWorkerSockets.ForEach(s => s.Close());
                    }
                    catch (ObjectDisposedException odex)
                    {
                        OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", odex.Message));
                    }
                    catch (SocketException sex)
                    {
                        if (sex.ErrorCode == 10057)
                        {
                            ConnectedWorkerSockets.ForEach(s => s.Close());
                        }
                    }
                    catch (Exception ex)
                    {
                        OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
                    }
                }
            }
        }



    }


    // Class representing our connected clients
    public class Clients
    {
        public string LocalEndPoint { get; set; }
        public string RemoteEndPoint { get; set; }
    }
}
