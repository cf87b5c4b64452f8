using System;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Collections.Generic;
using System.Threading;
using System.ComponentModel;

using System.Timers;

using QuaveVik.Zalvero.FieldOps.InterfaceHost.ServerSocket.Enums;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.ServerSocket
{
    public class AsyncServer
    {
        #region EVENTS
        public event ServerErrorEventHandler ServerError;
        protected void OnError(object sender, ActivityType activityType, string remoteEndPoint, string errorMsg)
        {
            if (ServerError != null)
            {
                ServerErrorEventArgs eventArgs = new ServerErrorEventArgs();
                eventArgs.ActivityType = activityType;
                eventArgs.ServerName = _serverName;
                eventArgs.ErrorMsg = errorMsg;
                eventArgs.RemoteEndPoint = remoteEndPoint;
                ServerError(sender, eventArgs);
            }
        }
        public event ServerErrorEventHandler ServerListenerError;
        protected void OnListenerError(object sender, ActivityType activityType, string remoteEndPoint, string errorMsg)
        {
            if (ServerListenerError != null)
            {
                ServerErrorEventArgs eventArgs = new ServerErrorEventArgs();
                eventArgs.ActivityType = activityType;
                eventArgs.ServerName = _serverName;
                eventArgs.ErrorMsg = errorMsg;
                eventArgs.RemoteEndPoint = remoteEndPoint;
                ServerListenerError(sender, eventArgs);
            }
            if (!_bSocketIsClosing)
            {
                CloseSockets();
                _socketTimer.Enabled = true;
            }
        }
        public event ServerDataReceivedEventHandler ServerDataReceived;
        protected void OnClientDataReceived(object sender, ActivityType activityType, string remoteEndPoint, string receivedMsg)
        {
            if (ServerDataReceived != null)
            {
                ServerDataReceivedEventArgs eventArgs = new ServerDataReceivedEventArgs();
                eventArgs.ActivityType = activityType;
                eventArgs.RemoteEndPoint = remoteEndPoint;
                eventArgs.ReceivedMsg = receivedMsg;
                eventArgs.ServerName = _serverName;

                ServerDataReceived(sender, eventArgs);
            }
        }
        public event ServerListeningEventHandler ServerListening;
        protected void OnListening(object sender, ActivityType activityType, string serverName, bool isListening)
        {
            if (ServerListening != null)
            {
                ServerListeningEventArgs eventArgs = new ServerListeningEventArgs();
                eventArgs.ActivityType = activityType;
                eventArgs.ServerName = serverName;
                eventArgs.IsListening = isListening;

                ServerListening(sender, eventArgs);
            }
        }
        public event ClientConnectedEventHandler ServerClientConnected;
        protected void OnClientConnected(object sender, ActivityType activityType, string remoteEndPoint)
        {
            if (ServerClientConnected != null)
            {
                ClientConnectedEventArgs eventArgs = new ClientConnectedEventArgs();
                eventArgs.ActivityType = activityType;
                eventArgs.RemoteEndPoint = remoteEndPoint;
                eventArgs.ServerName = _serverName;

                ServerClientConnected(sender, eventArgs);
            }
        }
        public event ClientDisConnectedEventHandler ServerClientDisConnected;
        protected void OnClientDisConnected(object sender, ActivityType activityType, string remoteEndPoint)
        {
            if (ServerClientDisConnected != null)
            {
                ClientDisConnectedEventArgs eventArgs = new ClientDisConnectedEventArgs();
                eventArgs.ActivityType = activityType;
                eventArgs.RemoteEndPoint = remoteEndPoint;
                eventArgs.ServerName = _serverName;

                ServerClientDisConnected(sender, eventArgs);
            }
        }

        public event ServerDataSentEventHandler ServerDataSent;
        protected void OnSent(object sender, ActivityType activityType, string remoteEndPoint, string sentMsg)
        {
            if (ServerDataSent != null)
            {
                ServerDataSentEventArgs eventArgs = new ServerDataSentEventArgs();
                eventArgs.ActivityType = activityType;
                eventArgs.RemoteEndPoint = remoteEndPoint;
                eventArgs.SentMsg = sentMsg;
                eventArgs.ServerName = _serverName;

                ServerDataSent(sender, eventArgs);
            }
        }
        public event ServerStatusEventHandler ServerStatus;
        protected void OnStatus(object sender, ActivityType activityType, string remoteEndPoint, string statusMsg)
        {
            if (ServerStatus != null)
            {
                ServerStatusEventArgs eventArgs = new ServerStatusEventArgs();
                eventArgs.ActivityType = activityType;
                eventArgs.ServerName = _serverName;
                eventArgs.RemoteEndPoint = remoteEndPoint;
                eventArgs.StatusMsg = statusMsg;

                ServerStatus(sender, eventArgs);
            }
        }
        #endregion

        #region Constructor
        public AsyncServer()
            : this(ServerDataFormatType.ASCII)
        {
        }
        public AsyncServer(ServerDataFormatType serverDataFormatType)
        {
            _socketTimer.Elapsed += OnTimerTick;
            _dataFormatType = serverDataFormatType;
        }
        #endregion

        #region PROPERTIES
        public string MsgStartDelim
        {
            get { return _msgStartDelim; }
            set { _msgStartDelim = value; }
        }
        public string MsgEndDelim
        {
            get { return _msgEndDelim; }
            set { _msgEndDelim = value; }
        }

        /// <summary>
        /// Get a uniquename of the socket server that is listening on its Ipaddress and
        /// port number that the server is listening on, for cases where one app may have
        /// multiple SocketServers that it listens on
        /// </summary>
        public string ServerName
        {
            get { return _serverName; }
            set { _serverName = value; }
        }

        /// <summary>
        /// Gets a list of workersockets
        /// </summary>
        public List<Socket> WorkerSocketList
        {
            get { return _workerSocketList; }
        }

        /// <summary>
        /// Gets a list of connected client
        /// </summary>
        public BindingList<Clients> ConnectedClientsList
        {
            get { return _connectedClientsList; }
        }

        /// <summary>
        /// Get the IP address from which the socket will listen on
        /// </summary>
        public string ListenIPAddress
        {
            get { return _listenIPAddress; }
            set { _listenIPAddress = value; }
        }

        /// <summary>
        /// Get the Port number on which the socket will listen on
        /// </summary>
        public int ListenPort
        {
            get { return _listenPort; }
            set { _listenPort = value; }
        }

        #endregion

        #region FIELDS
        private ManualResetEvent _receiveDone = new ManualResetEvent(false);
        private ManualResetEvent _sendDone = new ManualResetEvent(false);
        private System.Timers.Timer _socketTimer = new System.Timers.Timer(45 * 1000);
        /// <summary>
        /// Callback from datawaiting in case of Async multiple rec/send async 
        /// </summary>
        private AsyncCallback _pfnWorkerCallBack;
        //start-of-message packet delimiter
        private string _msgStartDelim = string.Empty;
        //end-of-message packet delimiter
        private string _msgEndDelim = string.Empty;

        //socket server name
        private string _serverName = "AVL SERVER";
        /// <summary>
        /// Gets the servers socket passively listening for manycast clients to connect to via OnClientConnect
        /// </summary>
        private Socket _serverSocket;
        /// <summary>
        /// List of worker workerSockets
        /// </summary>
        private List<Socket> _workerSocketList = new List<Socket>();

        /// <summary>
        /// List of workersockets
        /// </summary>
        private BindingList<Clients> _connectedClientsList = new BindingList<Clients>();

        /// <summary>
        /// IP Address on which this SocketServer listens on for clients
        /// </summary>
        private string _listenIPAddress = "127.0.0.1";

        /// <summary>
        /// IP Address port number that this SocketServer listens on for clients
        /// </summary>
        private int _listenPort = 8075;

        /// <summary>
        /// "true" flag used to shutdown the socket on a server stop else listens for incoming new byte from "socket.Poll"
        /// </summary>
        private bool _bSocketIsClosing;

        private ServerDataFormatType _dataFormatType;
        #endregion

        #region Methods
        private void OnTimerTick(object source, ElapsedEventArgs e)
        {
            _socketTimer.Enabled = false;

            if (!_bSocketIsClosing)
            {
                try
                {
                    if (_serverSocket == null || _serverSocket.Poll(0, SelectMode.SelectError))
                    {
                        ServerClose();
                        ServerStartListening(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    }
                }
                catch (Exception ex)
                {
                    OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
                }
            }
            _socketTimer.Enabled = true; // enable the timer again
        }

        /// <summary>
        /// Starts Listeing on a socket for requests
        /// </summary>
        /// <param name="addressFamily"></param>
        /// <param name="socketType"></param>
        /// <param name="protocolType"></param>
        public void ServerStartListening(AddressFamily addressFamily, SocketType socketType,
                                          ProtocolType protocolType)
        {
            try
            {
                _bSocketIsClosing = false;
                _serverSocket = new Socket(addressFamily, socketType, protocolType);
                _serverSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                IPEndPoint localEndPoint = new IPEndPoint(IPAddress.Parse(_listenIPAddress), _listenPort);
                _serverSocket.Bind(localEndPoint);

                _serverSocket.Listen(100);
                OnListening(null, ActivityType.Information, _serverName, true);
                //Start listening for client connections 
                _serverSocket.BeginAccept(OnClientConnect, null);

                _socketTimer.Enabled = true; // enable the timer
            }
            catch (SocketException ex)
            {
                //BeginAccept was terminated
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
            catch (Exception ex)
            {
                //BeginAccept was terminated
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

        private void ProcessReceivedBytesQueue(SocketPacket socketData)
        {
            try
            {
                while (socketData.sb.Length > 0)
                {
                    //limited message content
                    int startMessageDelimPos = socketData.sb.ToString().IndexOf(_msgStartDelim);
                    int endMessageDelimPos = startMessageDelimPos >= 0 ? socketData.sb.ToString().IndexOf(_msgEndDelim, startMessageDelimPos + _msgStartDelim.Length) : -1;

                    if ((startMessageDelimPos >= 0) && (endMessageDelimPos > 0) && (endMessageDelimPos > startMessageDelimPos))
                    {
                        string messageContent = socketData.sb.ToString().Substring((startMessageDelimPos + _msgStartDelim.Length), endMessageDelimPos - startMessageDelimPos - _msgStartDelim.Length);

                        //Dequeue the string in process
                        socketData.sb.Remove(startMessageDelimPos, endMessageDelimPos - startMessageDelimPos + _msgEndDelim.Length);

                        OnClientDataReceived(null, ActivityType.Incoming, socketData.CurrentSocket.RemoteEndPoint.ToString(), messageContent);
                        OnStatus(null, ActivityType.Incoming, socketData.CurrentSocket.RemoteEndPoint.ToString(), "Data received-" + messageContent);
                        continue;
                    }
                    break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// An async Simple socket scoket practice sending data
        /// </summary>
        /// <param name="RemoteEndPoint">target client we going to send data to</param>
        /// <param name="bytes">the bytes we are going to send</param>
        public void SendAsyncToCLient(string RemoteEndPoint, byte[] bytes)
        {
            try
            {
                if (_workerSocketList.Count > 0)
                {
                    //Get the specific client, client is determined by matching the server assigned RemoteEndPoint with the
                    //worker socket RemoteEndPoint
                    Socket client = _workerSocketList.Where(s => s.RemoteEndPoint.ToString() == RemoteEndPoint).First();

                    if ((client != null) && (client.Connected))
                    {
                        //Send it to the target client
                        client.BeginSend(bytes, 0, bytes.Length, SocketFlags.None, SendAsyncCallback,
                                         client);
                        OnSent(null, ActivityType.Information, client.RemoteEndPoint.ToString(),
                               string.Format("{0} to client {1}",
                                             ASCIIEncoding.Default.GetString(bytes),
                                             client.RemoteEndPoint.ToString()));
                    }
                }
            }
            catch (SocketException ex)
            {
                //Send was terminated
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
            catch (Exception ex)
            {
                //Send was terminated
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// An async simple socket scoket practice sending data in broadcast mode to all clients connected.
        /// </summary>
        /// <param name="bytes">the bytes we are going to send</param>
        public void SendAsyncBroadcast(byte[] bytes)
        {
            try
            {
                if (_workerSocketList.Count > 0)
                {
                    List<Socket> worketSocketList = _workerSocketList.Where(s => s.Connected).ToList();
                    if (worketSocketList != null)
                    {
                        worketSocketList.ForEach(s =>
                                                   {
                                                       if (s.Connected)
                                                       {
                                                           OnStatus(null, ActivityType.Outgoing,
                                                                   s.RemoteEndPoint.ToString(),
                                                                   string.Format("{0} to client {1}",
                                                                                 ASCIIEncoding.Default.GetString(bytes),
                                                                                 s.RemoteEndPoint.ToString()));

                                                           try
                                                           {
                                                               s.BeginSend(bytes, 0, bytes.Length, SocketFlags.None,
                                                                           SendAsyncCallback, s);
                                                           }
                                                           catch (SocketException ex)
                                                           {
                                                               OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
                                                               return;
                                                           }

                                                           OnSent(null, ActivityType.Information,
                                                                   s.RemoteEndPoint.ToString(),
                                                                   string.Format("{0} to client {1}",
                                                                                 ASCIIEncoding.Default.GetString(bytes),
                                                                                 s.RemoteEndPoint.ToString()));
                                                       }
                                                   });
                    }
                }
            }
            catch (SocketException ex)
            {
                //Send was terminated
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
            catch (Exception ex)
            {
                //Send was terminated
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
        }

        private void SendAsyncCallback(IAsyncResult ar)
        {
            try
            {
                Socket clientSocket = (Socket)ar.AsyncState;
                clientSocket.EndSend(ar);
                OnStatus(null, ActivityType.Information, _serverName,
                        string.Format("{0} successful", clientSocket.RemoteEndPoint));
                _sendDone.Set();
            }
            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// A sync simple socket scoket practice sending data
        /// </summary>
        /// <param name="client">the client socket scoket</param>
        /// <param name="bytes">the bytes we are going to send</param>
        public void SendSyncToCLient(Socket client, byte[] bytes)
        {
            try
            {
                if (_workerSocketList.Count > 0)
                {
                    Socket s = _workerSocketList.Where(s1 => s1.RemoteEndPoint == client.RemoteEndPoint).First();
                    if ((s != null) && (s.Connected))
                    {
                        OnStatus(null, ActivityType.Outgoing, s.RemoteEndPoint.ToString(),
                                 string.Format("{0} to client {1}", ASCIIEncoding.Default.GetString(bytes),
                                               s.RemoteEndPoint.ToString()));
                        s.Send(bytes);
                        OnSent(null, ActivityType.Information, s.RemoteEndPoint.ToString(),
                               string.Format("{0} to client {1}", ASCIIEncoding.Default.GetString(bytes),
                                             s.RemoteEndPoint.ToString()));
                    }
                }
            }
            catch (SocketException ex)
            {
                //Send was terminated
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
            catch (Exception ex)
            {
                //Send was terminated
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// A sync simple socket scoket practice sending data in a broadcast mode to all clients currently connected
        /// </summary>
        /// <param name="bytes">the bytes we are going to send</param>
        public void SendSyncBroadcast(byte[] bytes)
        {
            try
            {
                if (_workerSocketList.Count > 0)
                {
                    List<Socket> worketSocketList = _workerSocketList.Where(s => s.Connected).ToList();
                    if (worketSocketList != null)
                    {
                        worketSocketList.ForEach(s =>
                                                   {
                                                       if (s.Connected)
                                                       {
                                                           OnStatus(null, ActivityType.Outgoing,
                                                                   s.RemoteEndPoint.ToString(),
                                                                   string.Format("{0} to client {1}",
                                                                                 ASCIIEncoding.Default.GetString(bytes),
                                                                                 s.RemoteEndPoint.ToString()));
                                                           try
                                                           {
                                                               s.Send(bytes);
                                                           }
                                                           catch (SocketException ex)
                                                           {
                                                               // A client that dropped is reported and skipped, so the later clients still get the message
                                                               OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
                                                               return;
                                                           }
                                                           OnSent(null, ActivityType.Information,
                                                                   s.RemoteEndPoint.ToString(),
                                                                   string.Format("{0} to client {1}",
                                                                                 ASCIIEncoding.Default.GetString(bytes),
                                                                                 s.RemoteEndPoint.ToString()));
                                                       }
                                                   });
                    }
                }
            }
            catch (SocketException ex)
            {
                //Send was terminated
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
            catch (Exception ex)
            {
                //Send was terminated
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// Close the listen socket port and then any current sockets that may currently assigned
        /// </summary>
        public void ServerClose()
        {
            _socketTimer.Enabled = false;
            _bSocketIsClosing = true;
            CloseSockets();
        }

        /// <summary>
        /// returns the IP address the server listens on from the local server
        /// </summary>
        /// <returns></returns>
        public string GetLocalIPAddress()
        {
            // Address to return
            string localIP = string.Empty;

            // Can't do anything if the network is not avaialble
            if (!NetworkInterface.GetIsNetworkAvailable())
            {
                return localIP;
            }

            // get ipv4 address
            localIP =
                Dns.GetHostEntry(Dns.GetHostName()).AddressList.FirstOrDefault(
                    ip => ip.AddressFamily == AddressFamily.InterNetwork).ToString();
   

            return localIP;
        }

        public void DeleteClient(string RemoteEndPoint)
        {
            if (string.IsNullOrEmpty(RemoteEndPoint))
            {
                return;
            }

            if (_connectedClientsList.Count == 0)
            {
                return;
            }
            try
            {
                Clients clients = _connectedClientsList.Where(c => c.RemoteEndPoint == RemoteEndPoint).First();

                if (clients != null)
                {
                    //remove client from bindinglist
                    _connectedClientsList.Remove(clients);
                }

                Socket workerSocket =
                    _workerSocketList.Where(s => s.RemoteEndPoint.ToString() == RemoteEndPoint).First();
                if (workerSocket != null)
                {
                    try
                    {
                        //shutdown connection
                        workerSocket.Shutdown(SocketShutdown.Both);
                        _workerSocketList.Remove(workerSocket);
                    }
                    catch (Exception ex)
                    {
                        OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
                    }
                    finally
                    {
                        //free resources
                        workerSocket.Close();
                    }
                }
            }
            catch (Exception)
            {
            } 
        }

        /// <summary>
        /// Call back function when a message is waiting on a socket 
        /// The call back function hits off a listening on that socket waiting asynchronously.
        /// no one except the callback function touches m_workerSocket from here on. 
        /// </summary>
        /// <param name="ar">connection socket</param>
        protected void OnClientConnect(IAsyncResult ar)
        {
            try
            {
                // Get the m_workerSocket the client is trying to communicate with
                Socket socket = _serverSocket.EndAccept(ar);

                LingerOption l = new LingerOption(false, 0);
                socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Linger, l);

                _workerSocketList.Add(socket);
                _connectedClientsList.Add(new Clients()
                {
                    LocalEndPoint = socket.LocalEndPoint.ToString(),
                    RemoteEndPoint = socket.RemoteEndPoint.ToString()
                });

                OnClientConnected(null, ActivityType.Information, socket.RemoteEndPoint.ToString());
                WaitForData(socket, socket.RemoteEndPoint);

                //Listen for the next client
                _serverSocket.BeginAccept(OnClientConnect, null);
            }
            catch (ObjectDisposedException ex)
            {
                //only one close greacefull stop of the async socket connection
                CleanUpConnectionsList();
                if (!_bSocketIsClosing)
                {
                    OnListenerError(null, ActivityType.Warning, _serverName, string.Format("error {0}", ex.Message));
                }
            }
            catch (SocketException ex)
            {
                if (!_bSocketIsClosing)
                {
                    OnListenerError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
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
        /// Callback delegate running async.  Calls WaitForData in the end unless stopped. 
        /// </summary>
        /// <param name="ar">the socket packet that has the underlying wokersocket and data bytes</param>
        protected void OnDataReceived(IAsyncResult ar)
        {
            SocketPacket tmpSocketPacket = null;
            int textReceived = 0;
            Socket tmpSocket = null;
            try
            {
                // Reconstruct the state info
                SocketPacket socketData = (SocketPacket)ar.AsyncState;
                tmpSocketPacket = socketData;
                tmpSocket = socketData.CurrentSocket;

                // Read the data from the client socket
                textReceived = tmpSocket.EndReceive(ar);

                //If we got valid data
                if (textReceived > 0)
                {
                    switch (_dataFormatType)
                    {
                        case ServerDataFormatType.HEX:
                            socketData.sb.Append(ByteArrayToHex(socketData.dataBuffer.Take(textReceived).ToArray(), true));
                            break;
                        case ServerDataFormatType.ASCII:
                            socketData.sb.Append(System.Text.Encoding.ASCII.GetString(socketData.dataBuffer, 0, textReceived));
                            break;
                        case ServerDataFormatType.BYTE:
                            char[] byteChars = new char[socketData.byteDecoder.GetCharCount(socketData.dataBuffer, 0, textReceived)];
                            int charCount = socketData.byteDecoder.GetChars(socketData.dataBuffer, 0, textReceived, byteChars, 0);
                            socketData.sb.Append(byteChars, 0, charCount);
                            break;
                    }

                    OnStatus(null, ActivityType.Information, socketData.CurrentSocket.RemoteEndPoint.ToString(),
                        string.Format("Data Currently Received {0}", socketData.dataBuffer));

                    ProcessReceivedBytesQueue(socketData);

                    tmpSocket.BeginReceive(socketData.dataBuffer, 0, socketData.dataBuffer.Length, SocketFlags.None, _pfnWorkerCallBack, socketData);

                }
                else //If no data was received then the connection is probably dead
                {
                    if (socketData.sb.Length > 1)
                    {
                        ProcessReceivedBytesQueue(socketData);
                    }
                    throw new SocketException(10054);
                }
            }
            catch (ObjectDisposedException)
            {
                //process a close received from a client
                _receiveDone.Set();
            }
            catch (SocketException se)
            {
                if ((se.ErrorCode == (int)SocketError.ConnectionReset) || (se.ErrorCode == (int)SocketError.ConnectionAborted))
                {
                    string remoteEndPoint = string.Empty;
                    try
                    {
                        // The end point kept in the packet at connect: a reset socket no longer gives its RemoteEndPoint.
                        remoteEndPoint = tmpSocketPacket.RemoteEndPoint.ToString();
                        Clients clients = _connectedClientsList.Where(c => c.RemoteEndPoint == remoteEndPoint).First();
                        if (clients != null)
                        {
                            //remove client from bindinglist
                            _connectedClientsList.Remove(clients);
                        }

                        // The worker socket is the packet's own (under Mono RemoteEndPoint gives a new object on each read);
                        // it leaves the list first, as a reset socket refuses Shutdown.
                        Socket workerSocket = _workerSocketList.Where(s => s == tmpSocketPacket.CurrentSocket).First();
                        if (workerSocket != null)
                        {
                            _workerSocketList.Remove(workerSocket);
                            workerSocket.Shutdown(SocketShutdown.Both);
                            workerSocket.Close();
                            //remote client was forced to close so unlike the regular closing
                            //when a opening is signalled, this remote closing of connection 
                            //should just kill the socket from the client   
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
                    OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", se.Message));
                }
                _receiveDone.Set();
            }

            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
            }
        }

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
        /// Start waiting for data
        /// </summary>
        private void WaitForData(Socket socket, EndPoint clientRemoteEndPoint)
        {
            try
            {
                if (_pfnWorkerCallBack == null)
                {
                    _pfnWorkerCallBack = new AsyncCallback(OnDataReceived);
                }

                SocketPacket socketData = new SocketPacket(socket, clientRemoteEndPoint);

                socket.BeginReceive(socketData.dataBuffer, 0, socketData.dataBuffer.Length, SocketFlags.None, _pfnWorkerCallBack, socketData);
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

        private void CloseSockets()
        {
            try
            {
                if (_serverSocket != null)
                {
                    OnListening(null, ActivityType.Information, _serverName, false);
                    // Shut the server socket down
                    _serverSocket.Shutdown(SocketShutdown.Both);

                    // Close the server socket

                    //if we close the socket with inflight traffic all the data will be lost
                    _serverSocket.Close();
                    _serverSocket = null;
                }
            }
            catch (ObjectDisposedException ex)
            {
                if (!_bSocketIsClosing)
                {
                    OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
                }
            }
            catch (SocketException ex)
            {
                //Only remote client will mostlikely get this not should be visible in the server
                //socket 10057:has shutdown and setting to NULL 
                if (ex.ErrorCode == 10057)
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

        private void CleanUpConnectionsList()
        {
            if (_workerSocketList.Count > 0)
            {
                List<Socket> worketSocketList = _workerSocketList.Where(s => s.Connected).ToList();
                _workerSocketList.Clear();
                _connectedClientsList.Clear();
                if (worketSocketList != null)
                {
                    try
                    {
                        worketSocketList.ForEach(s => s.Shutdown(SocketShutdown.Both));
                        worketSocketList.ForEach(s => s.Close());
                    }
                    catch (ObjectDisposedException ex)
                    {

                        OnError(null, ActivityType.Error, _serverName, string.Format("error {0}", ex.Message));
                    }
                    catch (SocketException ex)
                    {
                        //Only remote client will mostlikely get this not should be visible in the server
                        //socket 10057:has shutdown and setting to NULL 
                        if (ex.ErrorCode == 10057)
                        {
                            worketSocketList.ForEach(s => s.Close());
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
}
