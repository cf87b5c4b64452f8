/*
 * Runs a TCP listener that accepts many clients, collects each client's incoming bytes as text and
 * raises an event for every message framed by the start and end delimiters. ServerStartListening
 * binds the listening socket and starts the accept chain: OnClientConnect records each accepted
 * socket and starts a receive chain, and OnDataReceived appends data to the client's packet buffer
 * and passes it to ProcessReceivedBytesQueue. Both client lists share a single lock, and every
 * connect, send, receive, disconnect and failure is reported through events. A 45-second timer
 * rebuilds the listener when it is missing or in error, unless ServerClose has set the closing
 * flag.
 */
namespace Quavevik.Zalvero.Mps.Interface.APCO.ServerSocket
{
    using System;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using Quavevik.Zalvero.Mps.Interface.APCO.ServerSocket.Enums;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Net.NetworkInformation;
    using System.Threading;
    using System.Timers;
    using Timer = System.Timers.Timer;

    /// <summary>
    /// Every outcome reaches callers only through events; public send and close methods catch their
    /// own exceptions and report them as ServerError instead of throwing.
    /// </summary>
    public class AsyncServer
    {
        /// <summary>
        /// Set when a receive chain ends through disposal or a connection reset; nothing in this
        /// class waits on it.
        /// </summary>
        private ManualResetEvent _receiveDone = new ManualResetEvent(false);
        /// <summary>
        /// Set after each asynchronous send completes in SendAsyncCallback; nothing in this class
        /// waits on it.
        /// </summary>
        private ManualResetEvent _sendDone = new ManualResetEvent(false);

        /// <summary>
        /// Watchdog period of 45000 ms; OnTimerTick switches the timer off while it works and back
        /// on afterwards, so ticks do not overlap.
        /// </summary>
        private System.Timers.Timer _socketTimer = new System.Timers.Timer(45000);

        //Variables 
        private string _msgStartDelim = string.Empty;
        /// <summary>
        /// Both delimiters default to empty, and with both empty ProcessReceivedBytesQueue never
        /// finds a frame: the end search returns index 0, which fails its greater-than-zero test.
        /// </summary>
        private string _msgEndDelim = string.Empty;

        /// <summary>
        /// Raised for failures in sending, receiving, closing and the watchdog; unlike
        /// ServerListenerError it does not tear the listener down.
        /// </summary>
        public event ServerErrorEventHandler ServerError;
        /// <summary>
        /// Raises ServerError only when a handler is attached; the server name always comes from
        /// the field, not from the caller.
        /// </summary>
        protected void OnError(object sender, ActivityType activityType, string remoteEndPoint, string errorMsg)
        {
            if (this.ServerError != null)
            {
                ServerErrorEventArgs args = new ServerErrorEventArgs();
                args.ActivityType = activityType;
                args.ServerName = this._serverName;
                args.ErrorMsg = errorMsg;
                args.RemoteEndPoint = remoteEndPoint;
                this.ServerError(sender, args);
            }
        }

        public event ServerErrorEventHandler ServerListenerError;
        /// <summary>
        /// Reports a listener failure and then, unless ServerClose is in progress, closes every
        /// socket and re-enables the timer so the watchdog rebuilds the listener on its next tick.
        /// </summary>
        protected void OnListenerError(object sender, ActivityType activityType, string remoteEndPoint, string errorMsg)
        {
            if (this.ServerListenerError != null)
            {
                ServerErrorEventArgs args = new ServerErrorEventArgs();
                args.ActivityType = activityType;
                args.ServerName = this._serverName;
                args.ErrorMsg = errorMsg;
                args.RemoteEndPoint = remoteEndPoint;
                this.ServerListenerError(sender, args);
            }

            // The closing flag stops a deliberate shutdown from being treated as a fault and
            // restarted.
            if (!this._bSocketIsClosing)
            {
                this.CloseSockets();
                this._socketTimer.Enabled = true;
            }
        }

        public event ServerDataReceivedEventHandler ServerDataReceived;
        /// <summary>
        /// Delivers one complete message body, with its delimiters already removed, to
        /// ServerDataReceived subscribers.
        /// </summary>
        protected void OnClientDataReceived(object sender, ActivityType activityType, string remoteEndPoint, string receivedMsg)
        {
            if (this.ServerDataReceived != null)
            {
                ServerDataReceivedEventArgs args = new ServerDataReceivedEventArgs();
                args.ActivityType = activityType;
                args.RemoteEndPoint = remoteEndPoint;
                args.ReceivedMsg = receivedMsg;
                args.ServerName = _serverName;
                this.ServerDataReceived(sender, args);
            }
        }

        public event ServerListeningEventHandler ServerListening;
        protected void OnListening(object sender, ActivityType activityType, string serverName, bool isListening)
        {
            if (this.ServerListening != null)
            {
                ServerListeningEventArgs args = new ServerListeningEventArgs();
                args.ActivityType = activityType;
                args.ServerName = serverName;
                args.IsListening = isListening;
                this.ServerListening(sender, args);
            }
        }

        public event ClientConnectedEventHandler ServerClientConnected;
        protected void OnClientConnected(object sender, ActivityType activityType, string remoteEndPoint)
        {
            if (this.ServerClientConnected != null)
            {
                ClientConnectedEventArgs args = new ClientConnectedEventArgs();
                args.ActivityType = activityType;
                args.RemoteEndPoint = remoteEndPoint;
                args.ServerName = this._serverName;
                this.ServerClientConnected(sender, args);
            }
        }

        public event ClientDisConnectedEventHandler ServerClientDisConnected;
        protected void OnClientDisConnected(object sender, ActivityType activityType, string remoteEndPoint)
        {
            if (this.ServerClientDisConnected != null)
            {
                ClientDisConnectedEventArgs args = new ClientDisConnectedEventArgs();
                args.ActivityType = activityType;
                args.RemoteEndPoint = remoteEndPoint;
                args.ServerName = this._serverName;
                this.ServerClientDisConnected(sender, args);
            }
        }

        public event ServerDataSentEventHandler ServerDataSent;
        protected void OnSent(object sender, ActivityType activityType, string remoteEndPoint, string sentMsg)
        {
            if (this.ServerDataSent != null)
            {
                ServerDataSentEventArgs args = new ServerDataSentEventArgs();
                args.ActivityType = activityType;
                args.RemoteEndPoint = remoteEndPoint;
                args.SentMsg = sentMsg;
                args.ServerName = this._serverName;
                this.ServerDataSent(sender, args);
            }
        }

        public event ServerStatusEventHandler ServerStatus;
        protected void OnStatus(object sender, ActivityType activityType, string remoteEndPoint, string statusMsg)
        {
            if (this.ServerStatus != null)
            {
                ServerStatusEventArgs args = new ServerStatusEventArgs();
                args.ActivityType = activityType;
                args.ServerName = this._serverName;
                args.RemoteEndPoint = remoteEndPoint;
                args.StatusMsg = statusMsg;
                this.ServerStatus(sender, args);
            }
        }

        /// <summary>
        /// The marker that opens a message in the received text; it is matched literally, in HEX
        /// mode against the hex digits.
        /// </summary>
        public String MsgStartDelim
        {
            get { return _msgStartDelim; }
            set { _msgStartDelim = value; }
        }

        /// <summary>
        /// The marker that closes a message; it is searched for only after the start marker.
        /// </summary>
        public String MsgEndDelim
        {
            get { return _msgEndDelim; }
            set { _msgEndDelim = value; }
        }

        private String _serverName = "APCO TCP SERVER";

        /// <summary>
        /// Put into the event args of every event except ServerListening, which takes the name as a
        /// parameter.
        /// </summary>
        public String ServerName
        {
            get { return _serverName; }
            set { _serverName = value; }
        }

        private List<Socket> _workerSocketList = new List<Socket>();

        /// <summary>
        /// Exposes the live socket list, which this class also locks to guard both client lists.
        /// </summary>
        public List<Socket> WorkerSocketList
        {
            get { return _workerSocketList; }
        }

        /// <summary>
        /// One Clients entry per accepted socket, keyed by the remote endpoint's string form; it is
        /// updated together with the socket list under the same lock.
        /// </summary>
        private BindingList<Clients> _connectedClientsList = new BindingList<Clients>();

        public BindingList<Clients> ConnectedClientsList
        {
            get { return _connectedClientsList; }
        }

        /// <summary>
        /// Must parse with IPAddress.Parse; otherwise ServerStartListening reports a listener
        /// error.
        /// </summary>
        private string _listenIPAddress = "127.0.0.1";

        public string ListenIPAddress
        {
            get { return _listenIPAddress; }
            set { _listenIPAddress = value; }
        }

        /// <summary>
        /// Port used for the bind; a bind failure here is reported through ServerListenerError.
        /// </summary>
        private int _listenPort = 8075;

        public int ListenPort
        {
            get { return _listenPort; }
            set { _listenPort = value; }
        }

        /// <summary>
        /// Built lazily by the first WaitForData call and reused for every later BeginReceive on
        /// any client.
        /// </summary>
        private AsyncCallback _pfnWorkerCallBack;
        private Socket _serverSocket;
        /// <summary>
        /// Set by ServerClose and cleared by ServerStartListening; when it is set, listener errors
        /// neither restart anything nor get reported from the accept and close paths.
        /// </summary>
        private bool _bSocketIsClosing;
        /// <summary>
        /// Chooses how OnDataReceived turns raw bytes into text before framing: hex digits, ASCII,
        /// or the packet's byte decoder.
        /// </summary>
        private ServerDataFormatType _dataFormatType;

        /// <summary>
        /// Parameterless construction uses ASCII decoding.
        /// </summary>
        public AsyncServer()
            : this(ServerDataFormatType.ASCII)
        {
            //ctor
        }

        /// <summary>
        /// Only wires the watchdog; nothing listens until ServerStartListening is called.
        /// </summary>
        public AsyncServer(ServerDataFormatType serverDataFormatType)
        {
            //ctor
            this._socketTimer.Elapsed += new ElapsedEventHandler(this.OnTimerTick);
            this._dataFormatType = serverDataFormatType;
        }

        /// <summary>
        /// Watchdog step: a listener that is null or has a pending error per Poll(0, SelectError)
        /// is closed and restarted as IPv4 stream TCP.
        /// </summary>
        private void OnTimerTick(object source, System.Timers.ElapsedEventArgs e)
        {
            // Switched off first so a restart that takes longer than the period does not get a
            // second tick running beside it.
            this._socketTimer.Enabled = false;

            if (!this._bSocketIsClosing)
            {
                try
                {
                    // Poll with a zero timeout does not block; the null test covers a socket that
                    // CloseSockets cleared after a listener error.
                    if (this._serverSocket == null || this._serverSocket.Poll(0, SelectMode.SelectError))
                    {
                        this.ServerClose();
                        this.ServerStartListening(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    }
                }
                catch (Exception ex)
                {
                    this.OnError(null, ActivityType.Error, this._serverName, $"error {ex.Message}");
                }
            }

            // Re-enabled even after a failed restart, so retries continue every 45 seconds until
            // ServerClose switches the timer off.
            this._socketTimer.Enabled = true;

        }

        /// <summary>
        /// Pulls every complete frame out of the client's buffer in order and raises one data event
        /// and one status event per frame; text after the last complete frame waits for the next
        /// read. Example with start "&lt;" and end "&gt;" on "xx&lt;AB&gt;y": start is 2, end is 5,
        /// the body is Substring(3, 2) = "AB", and Remove(2, 4) leaves "xxy".
        /// </summary>
        private void ProcessReceivedBytesQueue(SocketPacket socketData)
        {
            try
            {
                // The loop ends either when the buffer is empty or at the break below, when no
                // complete frame remains.
                while (socketData.sb.Length > 0)
                {
                    // Text ahead of the first start marker is not dropped; in the example "xx"
                    // stays in the buffer.
                    int intIndexOfStartDelim = socketData.sb.ToString().IndexOf(this._msgStartDelim);
                    // The end marker is searched for only after the start marker, so an end marker
                    // that comes first does not close the frame.
                    int intIndexOfEndDelim = intIndexOfStartDelim >= 0 ? socketData.sb.ToString().IndexOf(this._msgEndDelim, intIndexOfStartDelim + this._msgStartDelim.Length) : -1;
                    // When the start marker is missing, or the end marker has not arrived yet,
                    // control falls to the break and the partial text is kept for the next
                    // receive.
                    if (intIndexOfStartDelim >= 0 && intIndexOfEndDelim > 0 && intIndexOfEndDelim > intIndexOfStartDelim)
                    {
                        // Body length is end minus start minus start-marker length, which excludes
                        // both markers.
                        string strActualBytesReceived = socketData.sb.ToString().Substring(intIndexOfStartDelim + this._msgStartDelim.Length, intIndexOfEndDelim - intIndexOfStartDelim - this._msgStartDelim.Length);
                        // Removes the start marker, the body and the end marker together, so the
                        // next pass starts on the following frame.
                        socketData.sb.Remove(intIndexOfStartDelim, intIndexOfEndDelim - intIndexOfStartDelim + this._msgEndDelim.Length);
                        // Each event is raised on the receive callback's thread before the next
                        // BeginReceive is posted for this client.
                        this.OnClientDataReceived(null, ActivityType.Incoming, socketData.CurrentSocket.RemoteEndPoint.ToString(), strActualBytesReceived);
                        this.OnStatus(null, ActivityType.Incoming, socketData.CurrentSocket.RemoteEndPoint.ToString(), string.Concat("Data received-", strActualBytesReceived));
                        continue;
                    }
                    break;
                }
            }
            catch (Exception)
            {
            }
        }

        #region create and start the server sockets

        /// <summary>
        /// Creates and binds the listening socket, then starts the first asynchronous accept; a
        /// failure at any step is reported as not-listening plus a listener error, and that error
        /// schedules a retry through the watchdog.
        /// </summary>
        public void ServerStartListening(AddressFamily addressFamily, SocketType socketType, ProtocolType protocolType)
        {
            try
            {
                // Cleared first so errors raised from here on count as faults and trigger the
                // watchdog restart.
                this._bSocketIsClosing = false;
                this._serverSocket = new Socket(addressFamily, socketType, protocolType);
                // ReuseAddress lets the watchdog rebind the same port right after closing the
                // previous listener.
                this._serverSocket.SetSocketOption(
                                                   SocketOptionLevel.Socket,
                                                   SocketOptionName.ReuseAddress,
                                                   true);

                // A malformed address throws FormatException here, which the general catch below
                // reports.
                System.Net.IPEndPoint iPEndPoint = new IPEndPoint(IPAddress.Parse(this._listenIPAddress), this._listenPort);
                this._serverSocket.Bind(iPEndPoint);

                // Start listening on the _listenPort
                this._serverSocket.Listen(100);

                // The listening event fires before the first accept is posted.
                this.OnListening(null, ActivityType.Information, this._serverName, true);

                // create the call back for any client connections...
                this._serverSocket.BeginAccept(new AsyncCallback(OnClientConnect), null);
                // Enabled only after a successful BeginAccept; on failure OnListenerError enables
                // it instead.
                this._socketTimer.Enabled = true;
            }
            catch (SocketException exSE)
            {
                // Both branches report the same two events; the listening event comes first, then
                // the listener error that closes sockets and schedules the restart.
                if (this._serverSocket != null)
                {
                    this.OnListening(null, ActivityType.Information, this._serverName, false);
                    this.OnListenerError(null, ActivityType.Error, this._serverName, string.Format("error {0}", exSE.Message));
                }
                else
                {
                    this.OnListening(null, ActivityType.Information, this._serverName, false);
                    this.OnListenerError(null, ActivityType.Error, this._serverName, string.Format("error {0}", exSE.Message));
                }
            }
            catch (Exception ex)
            {
                if (this._serverSocket != null)
                {
                    this.OnListening(null, ActivityType.Information, this._serverName, false);
                    this.OnListenerError(null, ActivityType.Error, this._serverName, string.Format("error {0}", ex.Message));
                }
                else
                {
                    this.OnListening(null, ActivityType.Information, this._serverName, false);
                    this.OnListenerError(null, ActivityType.Error, this._serverName, string.Format("error {0}", ex.Message));
                }
            }
        }

        #endregion

        #region server methods send/recv/close

        #region send

        /// <summary>
        /// Finds the worker socket whose remote endpoint string equals the argument and queues the
        /// bytes; ServerDataSent fires right after the send is queued, and completion is reported
        /// later by SendAsyncCallback.
        /// </summary>
        public void SendAsyncToCLient(string RemoteEndPoint, byte[] bytes)
        {
            try
            {
                // An empty list skips the send with no event raised.
                if (this._workerSocketList.Count > 0)
                {
                    Socket client;
                    lock (this._workerSocketList)
                    {
                        // First() throws when no socket matches, and the outer catch reports that
                        // as a ServerError.
                        client = this._workerSocketList.Where(s => s.RemoteEndPoint.ToString() == RemoteEndPoint).First();
                    }
                    if (client != null && client.Connected)
                    {
                        // The socket is passed as state so the callback can call EndSend on it.
                        client.BeginSend(bytes, 0, bytes.Length, 0, new AsyncCallback(SendAsyncCallback), client);
                        // Event text decodes the bytes with Encoding.Default, which can differ
                        // from the encoding used on receive.
                        this.OnSent(null, ActivityType.Information, client.RemoteEndPoint.ToString(), string.Format("{0} to client {1}", Encoding.Default.GetString(bytes), client.RemoteEndPoint.ToString()));
                    }
                }
            }
            catch (SocketException exSE)
            {
                this.OnError(null, ActivityType.Error, this._serverName, string.Format("error {0}", exSE.Message));
            }
            catch (Exception ex)
            {
                this.OnError(null, ActivityType.Error, this._serverName, string.Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// Queues the same bytes to every connected worker socket, using a snapshot taken under the
        /// lock so the list can change while the sends are issued.
        /// </summary>
        public void SendAsyncBroadcast(byte[] bytes)
        {
            try
            {
                if (this._workerSocketList.Count > 0)
                {
                    List<Socket> clients;
                    lock (this._workerSocketList)
                    {
                        // The snapshot holds only sockets that report Connected at this moment.
                        clients = this._workerSocketList.Where(s => s.Connected).ToList();
                    }
                    if (clients != null)
                    {
                        clients.ForEach(s => {

                            // Connected is checked again because a socket can drop between the
                            // snapshot and its turn in the loop.
                            if (s.Connected)//The current Socket is not closed but I need to check that my current client is still connected
                            {
                                this.OnStatus(null, ActivityType.Outgoing, s.RemoteEndPoint.ToString(), string.Format("{0} to client {1}", Encoding.Default.GetString(bytes), s.RemoteEndPoint.ToString()));
                                try
                                {
                                    // A SocketException here is reported for this client, and the
                                    // return leaves only this lambda call, so the remaining
                                    // clients are still sent to.
                                    s.BeginSend(bytes, 0, bytes.Length, 0, new AsyncCallback(SendAsyncCallback), s);
                                }
                                catch (SocketException exSend)
                                {
                                    this.OnError(null, ActivityType.Error, this._serverName, string.Format("error {0}", exSend.Message));
                                    return;
                                }
                                this.OnSent(null, ActivityType.Information, s.RemoteEndPoint.ToString(), string.Format("{0} to client {1}", Encoding.Default.GetString(bytes), s.RemoteEndPoint.ToString()));
                            }
                        }
                        );
                    }
                }
            }
            catch (SocketException exSE)
            {
                this.OnError(null, ActivityType.Error, this._serverName, string.Format("error {0}", exSE.Message));
            }
            catch (Exception ex)
            {
                this.OnError(null, ActivityType.Error, this._serverName, string.Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// Completes one queued send and reports success through ServerStatus; any failure,
        /// including the peer being gone, becomes a ServerError.
        /// </summary>
        private void SendAsyncCallback(IAsyncResult ar)
        {
            try
            {
                Socket target = (Socket)ar.AsyncState;
                target.EndSend(ar);

                this.OnStatus(null, ActivityType.Information, this._serverName, string.Format("{0} successful", target.RemoteEndPoint));
                // Signalled after every completed send, whichever client it went to.
                this._sendDone.Set();

            }
            catch (Exception ex)
            {
                this.OnError(null, ActivityType.Error, this._serverName, string.Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// Sends synchronously to the list entry whose remote endpoint matches the given socket,
        /// blocking the caller until Send returns; a status event comes before the send and a sent
        /// event after it.
        /// </summary>
        public void SendSyncToCLient(Socket client, byte[] bytes)
        {
            try
            {
                if (this._workerSocketList.Count > 0)
                {
                    Socket connectedClient;
                    lock (this._workerSocketList)
                    {
                        // The match compares the two RemoteEndPoint values with ==, and First()
                        // throws when none match, which the catch below reports.
                        connectedClient = this._workerSocketList.Where(s => s.RemoteEndPoint == client.RemoteEndPoint).First();
                    }

                    if (connectedClient != null && connectedClient.Connected)
                    {
                        this.OnStatus(null, ActivityType.Outgoing, connectedClient.RemoteEndPoint.ToString(), string.Format("{0} to client {1}", Encoding.Default.GetString(bytes), connectedClient.RemoteEndPoint.ToString()));

                        // A failure here skips the sent event and is reported as a ServerError.
                        connectedClient.Send(bytes);

                        this.OnSent(null, ActivityType.Information, connectedClient.RemoteEndPoint.ToString(), string.Format("{0} to client {1}", Encoding.Default.GetString(bytes), connectedClient.RemoteEndPoint.ToString()));
                    }
                }
            }
            catch (SocketException exSE)
            {
                this.OnError(null, ActivityType.Error, this._serverName, string.Format("error {0}", exSE.Message));
            }
            catch (Exception ex)
            {
                this.OnError(null, ActivityType.Error, this._serverName, string.Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// Synchronous counterpart of SendAsyncBroadcast; each client's send blocks in turn in list
        /// order, so a slow client delays the ones after it.
        /// </summary>
        public void SendSyncBroadcast(byte[] bytes)
        {
            try
            {
                if (this._workerSocketList.Count > 0)
                {
                    List<Socket> clients;
                    lock (this._workerSocketList)
                    {
                        // Snapshot of the connected sockets, taken under the lock so Send never
                        // runs while the lock is held.
                        clients = this._workerSocketList.Where(s => s.Connected).ToList();
                    }
                    if (clients != null)
                    {
                        clients.ForEach(s => {
                            if (s.Connected)
                            {
                                this.OnStatus(null, ActivityType.Outgoing, s.RemoteEndPoint.ToString(), string.Format("{0} to client {1}", Encoding.Default.GetString(bytes), s.RemoteEndPoint.ToString()));

                                try
                                {
                                    // Send blocks this thread until the bytes are handed to this
                                    // client's socket.
                                    s.Send(bytes);
                                }
                                catch (SocketException exSend)
                                {
                                    // A client that dropped is reported and skipped, so the later clients still get the message
                                    this.OnError(null, ActivityType.Error, this._serverName, string.Format("error {0}", exSend.Message));
                                    return;
                                }

                                this.OnSent(null, ActivityType.Information, s.RemoteEndPoint.ToString(), string.Format("{0} to client {1}", Encoding.Default.GetString(bytes), s.RemoteEndPoint.ToString()));
                            }
                        }
                        );
                    }
                }
            }
            catch (SocketException exSE)
            {
                this.OnError(null, ActivityType.Error, this._serverName, string.Format("error {0}", exSE.Message));
            }
            catch (Exception ex)
            {
                this.OnError(null, ActivityType.Error, this._serverName, string.Format("error {0}", ex.Message));
            }
        }

        #endregion

        #region close the socket

        /// <summary>
        /// Stops the server on purpose: switching the timer off and setting the flag before closing
        /// means errors raised during the close neither restart the listener nor get reported from
        /// the accept and close paths.
        /// </summary>
        public void ServerClose()
        {
            this._socketTimer.Enabled = false;

            // Stays set until ServerStartListening clears it, which the watchdog does as part of
            // every restart.
            this._bSocketIsClosing = true;

            this.CloseSockets();
        }

        #endregion

        #region LocalIPAddress

        /// <summary>
        /// Returns the first IPv4 address that DNS resolves for this host's name, or an empty
        /// string when no network interface is available.
        /// </summary>
        public string GetLocalIPAddress()
        {
            string localIPAddressFromNetworkInterface = string.Empty;

            // Checked first so DNS is not queried with every network down.
            if (!NetworkInterface.GetIsNetworkAvailable())
            {
                return localIPAddressFromNetworkInterface;
            }

            // Only IPv4 addresses are considered; the order comes from the resolver's address
            // list.
            IPAddress localIPAddressFromSockets = Dns.GetHostEntry(Dns.GetHostName())
                                                     .AddressList
                                                     .FirstOrDefault(ip => ip.AddressFamily == AddressFamily.InterNetwork);

            localIPAddressFromNetworkInterface = localIPAddressFromSockets.ToString();

            return localIPAddressFromNetworkInterface;
        }

        #endregion

        #region delete client

        /// <summary>
        /// Drops one client by remote endpoint string: it removes the Clients entry and the socket
        /// under the shared lock, then shuts the socket down and closes it; a null or empty
        /// endpoint, or an empty client list, does nothing.
        /// </summary>
        public void DeleteClient(string RemoteEndPoint)
        {
            if (string.IsNullOrEmpty(RemoteEndPoint))
            {
                return;
            }

            if (this._connectedClientsList.Count == 0)
            {
                return;
            }

            try
            {
                lock (this._workerSocketList)
                {
                    // First() throws when no entry matches, and the silent catch at the end then
                    // skips the socket removal.
                    Clients connectedClient = this._connectedClientsList.Where(c => c.RemoteEndPoint == RemoteEndPoint).First();

                    if (connectedClient != null)
                    {
                        this._connectedClientsList.Remove(connectedClient);
                    }

                    // Matches on the same string form used when OnClientConnect stored the Clients
                    // entry.
                    Socket socket = this._workerSocketList.Where(s => s.RemoteEndPoint.ToString() == RemoteEndPoint).First();

                    if (socket != null)
                    {
                        this._workerSocketList.Remove(socket);
                        try
                        {
                            // A failed shutdown is reported, and the finally block still closes
                            // the socket.
                            socket.Shutdown(SocketShutdown.Both);
                        }
                        catch (Exception ex)
                        {
                            this.OnError(null, ActivityType.Error, this._serverName, string.Format("error {0}", ex.Message));
                        }
                        finally
                        {
                            // Close the current Socket
                            socket.Close();
                        }
                    }
                }

            }
            catch (Exception)
            {
            }
        }

        #endregion

        // This is the call back function, which will be invoked when a client is accepted
        protected void OnClientConnect(IAsyncResult ar)
        {
            // Each accept completes here, and the next BeginAccept is posted only after this
            // client is registered and its receive has started, so accepts are handled one at a
            // time.
            try
            {
                // Finish accepting the connection
                Socket newConnection = this._serverSocket.EndAccept(ar);

                // Linger off with zero seconds lets Close return without waiting for unsent data.
                LingerOption lingerOption = new LingerOption(false, 0);

                newConnection.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Linger, lingerOption);

                // Add the worker socket to the list
                lock (this._workerSocketList)
                {
                    // Both lists change under the one lock, so they stay in step for DeleteClient
                    // and the disconnect path in OnDataReceived.
                    this._workerSocketList.Add(newConnection);

                    this._connectedClientsList.Add(new Clients { LocalEndPoint = newConnection.LocalEndPoint.ToString(), RemoteEndPoint = newConnection.RemoteEndPoint.ToString() });
                }

                // ServerClientConnected fires before the first receive is posted.
                this.OnClientConnected(null, ActivityType.Information, newConnection.RemoteEndPoint.ToString());

                // Let the worker Socket do the further processing for the just connected client
                this.WaitForData(newConnection, newConnection.RemoteEndPoint);

                // Continue listening for other clients to connect
                this._serverSocket.BeginAccept(new AsyncCallback(OnClientConnect), null);
            }
            catch (ObjectDisposedException ex1)
            {
                // Disposal means the listener was closed, so the client lists are cleared as well;
                // the warning is suppressed during a deliberate close.
                this.CleanUpConnectionsList();

                if (!this._bSocketIsClosing)
                {
                    this.OnListenerError(null, ActivityType.Warning, this._serverName, string.Format("error {0}", ex1.Message));
                }

                return;
            }
            catch (SocketException exSE)
            {
                if (!this._bSocketIsClosing)
                {
                    this.OnListenerError(null, ActivityType.Error, this._serverName, string.Format("error {0}", exSE.Message));
                }

                return;
            }
            catch (Exception ex)
            {
                if (!this._bSocketIsClosing)
                {
                    this.OnListenerError(null, ActivityType.Error, this._serverName, string.Format("error {0}", ex.Message));
                }

                return;
            }
        }

        // This is the call back function, which will be invoked when the socket detects any client writting of data on the stream
        protected void OnDataReceived(IAsyncResult ar)
        {
            // Held outside the try so the catch blocks can still reach the client's packet and
            // socket.
            SocketPacket tmpSocketPacket = null;
            int iRx = 0;
            Socket socket = null;

            try
            {
                SocketPacket theSockId = (SocketPacket)ar.AsyncState;
                tmpSocketPacket = theSockId;

                socket = theSockId.CurrentSocket;
                //Complete the BeginReceive() asynchronous call by EndReceive() method
                //which will return the number of characters written to the stream by the client
                iRx = socket.EndReceive(ar);

                // A positive count means data arrived; zero means the client closed its side,
                // which is handled in the else branch.
                if (iRx > 0)
                {
                    // Only the first iRx bytes of the reused buffer are valid on each read; the
                    // bytes past them are stale from earlier reads.
                    switch (this._dataFormatType)
                    {
                        // HEX turns each byte into two uppercase hex digits with the dashes
                        // removed, so bytes 0x0A 0x1B append "0A1B" and the delimiters must be
                        // written as hex text.
                        case ServerDataFormatType.HEX:
                            theSockId.sb.Append(ByteArrayToHex(theSockId.dataBuffer.Take(iRx).ToArray(), true));
                            break;
                        // ASCII decoding is applied per read with no state carried between reads.
                        case ServerDataFormatType.ASCII:
                            theSockId.sb.Append(Encoding.ASCII.GetString(theSockId.dataBuffer, 0, iRx));
                            break;
                        // Sizes the char array with GetCharCount, then appends only the count that
                        // GetChars actually returns.
                        case ServerDataFormatType.BYTE:
                            char[] byteChars = new char[theSockId.byteDecoder.GetCharCount(theSockId.dataBuffer, 0, iRx)];
                            int charCount = theSockId.byteDecoder.GetChars(theSockId.dataBuffer, 0, iRx, byteChars, 0);
                            theSockId.sb.Append(byteChars, 0, charCount);
                            break;
                    }
                    this.OnStatus(null, ActivityType.Information, theSockId.CurrentSocket.RemoteEndPoint.ToString(), string.Format("Data Currently Received {0}", theSockId.dataBuffer));

                    // Framing runs before the next receive is posted, so frames for one client are
                    // handled in arrival order.
                    this.ProcessReceivedBytesQueue(theSockId);

                    //Continue the waiting for data on the Socket
                    socket.BeginReceive(theSockId.dataBuffer, 0, theSockId.dataBuffer.Length, SocketFlags.None, this._pfnWorkerCallBack, theSockId);
                }
                else
                {
                    //client disconnect with 0 byte

                    if (theSockId.sb.Length > 1)
                    {
                        this.ProcessReceivedBytesQueue(theSockId);
                    }

                    // A zero-byte read is turned into a ConnectionReset (10054) SocketException so
                    // that a graceful close runs through the same cleanup and disconnect event as
                    // a reset.
                    throw new SocketException((int)SocketError.ConnectionReset);
                }
            }
            catch (ObjectDisposedException)
            {
                // The socket was already closed elsewhere, for example by DeleteClient or
                // CloseSockets, so no cleanup or event follows here.
                this._receiveDone.Set();
            }
            catch (SocketException ex2)
            {
                // Reset (10054) or aborted (10053) means the client is gone; it is removed from
                // both lists and ServerClientDisConnected is raised, while any other socket error
                // is only reported.
                if (ex2.ErrorCode == 10054 || ex2.ErrorCode == 10053)//An existing connection was forcibly closed by the remote host.
                {
                    string remoteEndPoint = string.Empty;
                    try
                    {
                        lock (this._workerSocketList)
                        {
                            // The endpoint comes from the packet because the socket's own
                            // RemoteEndPoint may no longer be readable once it is broken.
                            remoteEndPoint = tmpSocketPacket.RemoteEndPoint.ToString();

                            Clients connectedClient = this._connectedClientsList.Where(c => c.RemoteEndPoint == remoteEndPoint).First();

                            if (connectedClient != null)
                            {
                                this._connectedClientsList.Remove(connectedClient);
                            }

                            // The socket is matched by reference, since the endpoint string may
                            // not match a broken socket.
                            Socket socket2 = this._workerSocketList.Where(s => s == tmpSocketPacket.CurrentSocket).First();
                            if (socket2 != null)
                            {
                                this._workerSocketList.Remove(socket2);
                                try
                                {
                                    socket2.Shutdown(SocketShutdown.Both);
                                }
                                finally
                                {
                                    socket2.Close();
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        Console.Write("Test");
                    }

                    // The disconnect event fires only when the endpoint was read, and it fires
                    // outside the lock.
                    if (!string.IsNullOrEmpty(remoteEndPoint))
                    {
                        this.OnClientDisConnected(null, ActivityType.DisConnect, remoteEndPoint);
                    }
                }
                else
                {
                    this.OnError(null, ActivityType.Error, this._serverName, string.Format("error {0}", ex2.Message));
                }
                // Every SocketException ends this client's receive chain, because no new
                // BeginReceive is posted on this path.
                this._receiveDone.Set();
            }
            catch (Exception ex)
            {
                this.OnError(null, ActivityType.Error, this._serverName, string.Format("error {0}", ex.Message));
            }

        }

        /// <summary>
        /// BitConverter.ToString gives "0A-1B"; with removeBreaks set the dashes are removed,
        /// giving "0A1B".
        /// </summary>
        private string ByteArrayToHex(byte[] packet, bool removeBreaks)
        {
            string hex;
            hex = BitConverter.ToString(packet);
            if (removeBreaks) { hex = hex.Replace("-", ""); }
            return hex;
        }

        /// <summary>
        /// Starts a client's receive chain with a new SocketPacket, so each client has its own
        /// buffer and text accumulator; OnDataReceived then keeps the chain going.
        /// </summary>
        private void WaitForData(Socket socket, EndPoint clientRemoteEndPoint)
        {
            try
            {
                // Created once and shared, because the callback finds everything it needs in the
                // packet passed as state.
                if (this._pfnWorkerCallBack == null)
                {
                    // Specify the call back function which is to be 
                    // invoked when there is any write activity by the 
                    // connected client
                    this._pfnWorkerCallBack = new AsyncCallback(this.OnDataReceived);
                }

                // The packet keeps the endpoint passed in, so the disconnect path can name the
                // client after its socket breaks.
                SocketPacket theSocPkt = new SocketPacket(socket, clientRemoteEndPoint);
                socket.BeginReceive(theSocPkt.dataBuffer, 0, theSocPkt.dataBuffer.Length, SocketFlags.None, this._pfnWorkerCallBack, theSocPkt);
                // Start receiving any data written by the connected client
                // asynchronously

            }
            catch (SocketException exSE)
            {
                this.OnError(null, ActivityType.Error, this._serverName, string.Format("error {0}", exSE.Message));
            }
            catch (Exception ex)
            {
                this.OnError(null, ActivityType.Error, this._serverName, string.Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// Closes the listening socket and sets it to null, which the watchdog reads as needing a
        /// restart, then always clears and closes all client sockets; the finally block runs even
        /// after the early returns in the catches.
        /// </summary>
        private void CloseSockets()
        {
            try
            {
                // Close the server socket
                if (this._serverSocket != null)
                {
                    // Not-listening is raised before the shutdown, so subscribers hear it even if
                    // the shutdown throws.
                    this.OnListening(null, ActivityType.Information, this._serverName, false);

                    this._serverSocket.Shutdown(SocketShutdown.Both);
                    this._serverSocket.Close();
                    this._serverSocket = null;
                }
            }
            catch (ObjectDisposedException exObjDisp)
            {
                if (!this._bSocketIsClosing)
                {
                    this.OnError(null, ActivityType.Error, this._serverName, string.Format("error {0}", exObjDisp.Message));
                }

                //Ignore this error condition
                return;
            }
            catch (SocketException exSE)
            {
                if (exSE.ErrorCode == 10057)// A request to send or receive data was disallowed because the socket is not connected and (when sending on a datagram socket using a sendto call) no address was supplied
                {
                    this._serverSocket.Close();
                    this._serverSocket = null;
                }

                return;
            }
            catch (Exception ex)
            {
                //The operation was attempted on something that is not a socket, either the socket handle is invalid or the socket is invalid
                if (!this._bSocketIsClosing)
                {
                    this.OnError(null, ActivityType.Error, this._serverName, string.Format("error {0}", ex.Message));
                }

                return;
            }
            finally
            {
                // Client cleanup runs whether or not the listener closed cleanly.
                this.CleanUpConnectionsList();
            }
        }

        /// <summary>
        /// Empties both client lists under the lock, then shuts down and closes the sockets that
        /// were still connected, outside the lock so socket calls never block other users of the
        /// lists.
        /// </summary>
        private void CleanUpConnectionsList()
        {
            if (this._workerSocketList.Count > 0)
            {
                List<Socket> currentWorkerSocketList;
                lock (this._workerSocketList)
                {
                    // Only sockets still reporting Connected are shut down and closed here; the
                    // clear below drops the rest from tracking.
                    currentWorkerSocketList = this._workerSocketList.Where(s => s.Connected).ToList();
                    this._workerSocketList.Clear();
                    this._connectedClientsList.Clear();
                }
                if (currentWorkerSocketList != null)
                {
                    try
                    {
                        // Every socket is shut down before any is closed; an exception stops the
                        // current ForEach at the socket that failed.
                        currentWorkerSocketList.ForEach(s => s.Shutdown(SocketShutdown.Both));
                        currentWorkerSocketList.ForEach(s => s.Close());
                    }
                    catch (ObjectDisposedException exObjDisp)
                    {
                        this.OnError(null, ActivityType.Error, this._serverName, string.Format("error {0}", exObjDisp.Message));

                        return;
                    }
                    catch (SocketException exSE)
                    {
                        if (exSE.ErrorCode == 10057)// A request to send or receive data was disallowed because the socket is not connected and (when sending on a datagram socket using a sendto call) no address was supplied
                        {
                            currentWorkerSocketList.ForEach(s => s.Close());
                        }
                    }
                    catch (Exception ex)
                    {
                        this.OnError(null, ActivityType.Error, this._serverName, string.Format("error {0}", ex.Message));

                        return;
                    }
                }
            }
        }

        #endregion

    }
}
