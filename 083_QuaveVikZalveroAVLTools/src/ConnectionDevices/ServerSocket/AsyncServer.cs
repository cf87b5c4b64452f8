/*
 * Runs a TCP listener that accepts many clients, reads text from each one through asynchronous
 * receives, splits that text into messages framed by a start and an end delimiter, and reports all
 * activity through events. ServerStartListening binds the listener and starts an accept loop. Each
 * accepted socket goes into workerSocketList, and a Clients record goes into connectedClientsList.
 * WaitForData then starts a receive chain whose SocketPacket keeps a byte buffer and a text
 * backlog between reads. A 45-second timer, first started by ServerStartListening, rebuilds the
 * listener when it is missing or reports an error; bSocketIsClosing, set only by ServerClose,
 * stops that rebuild and silences errors caused by the shutdown. Socket and timer callbacks run on
 * thread-pool threads, so events are raised there and not on a UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ServerSocket.EventArgs;
using QuaveVik.Zalvero.AVL.Tools.Enums;

namespace QuaveVik.Zalvero.AVL.Tools.ConnectionDevices.ServerSocket
{
    public class AsyncServer
    {
        /// <summary>
        /// Set when a client's receive chain ends through a disposed socket or a SocketException.
        /// </summary>
        ManualResetEvent receiveDone = new ManualResetEvent(false);
        /// <summary>
        /// Set by SendAsyncCallback after each asynchronous send completes.
        /// </summary>
        ManualResetEvent sendDone = new ManualResetEvent(false);
        /// <summary>
        /// Created once in WaitForData and reused for every client's BeginReceive, so all receives
        /// end in OnDataReceived.
        /// </summary>
        private AsyncCallback pfnWorkerCallBack;
        private Socket serverSocket;
        /// <summary>
        /// Fires every 45000 ms once enabled; the constructor only attaches OnTimerTick, so nothing
        /// ticks until ServerStartListening or OnListenerError sets Enabled.
        /// </summary>
        private System.Timers.Timer socketTimer = new System.Timers.Timer(45000);

        /// <summary>
        /// True from ServerClose until the next ServerStartListening; while it is set, OnTimerTick
        /// does not reconnect, and accept and close errors are not reported.
        /// </summary>
        private bool bSocketIsClosing = false;

        /// <summary>
        /// Opening text of a framed message; ProcessReceivedBytesQueue keeps it inside the message
        /// it raises, and the closing delimiter below is kept the same way.
        /// </summary>
        private string msgStartDelim = string.Empty;
        private string msgEndDelim = string.Empty;



        #region Events

        public event ServerErrorEventHandler ServerError;
        /// <summary>
        /// Builds the args and raises ServerError only when a handler is attached; unlike
        /// OnListenerError, it changes no socket or timer state.
        /// </summary>
        protected void OnError(object sender, ActivityType activityType, string remoteEndPoint, string errorMsg)
        {
            if (ServerError != null)
            {
                ServerErrorEventArgs ee = new ServerErrorEventArgs();
                ee.ActivityType = activityType;
                ee.ServerName = serverName;
                ee.ErrorMsg = errorMsg;
                ee.RemoteEndPoint = remoteEndPoint;
                ServerError(sender, ee);
            }
        }

        public event ServerErrorEventHandler ServerListenerError;
        /// <summary>
        /// Reports a listener failure, then tears down the listener and all clients unless
        /// ServerClose is in progress, and finally enables the timer so OnTimerTick can rebuild the
        /// listener on a later tick.
        /// </summary>
        protected void OnListenerError(object sender, ActivityType activityType, string remoteEndPoint, string errorMsg)
        {
            if (ServerListenerError != null)
            {
                ServerErrorEventArgs ee = new ServerErrorEventArgs();
                ee.ActivityType = activityType;
                ee.ServerName = serverName;
                ee.ErrorMsg = errorMsg;
                ee.RemoteEndPoint = remoteEndPoint;
                ServerListenerError(sender, ee);
            }

            // Skipped during ServerClose, which closes the sockets itself.
            if (!bSocketIsClosing)
            {
                CloseSockets();
            }
            // restart the timer to call the server reconnect routine
            socketTimer.Enabled = true;

        }

        public event ServerDataReceivedEventHandler ServerDataReceived;
        /// <summary>
        /// Called once per complete framed message from ProcessReceivedBytesQueue, with both
        /// delimiters still included in receivedMsg.
        /// </summary>
        protected void OnClientDataReceived(object sender,
    ActivityType activityType,
    string remoteEndPoint,
    string receivedMsg)
        {
            if (ServerDataReceived != null)
            {
                ServerDataReceivedEventArgs ee = new ServerDataReceivedEventArgs();
                ee.ActivityType = activityType;
                ee.RemoteEndPoint = remoteEndPoint;
                ee.ReceivedMsg = receivedMsg;
                ee.ServerName = serverName;
                ServerDataReceived(sender, ee);
            }
        }

        public event ServerListeningEventHandler ServerListening;
        /// <summary>
        /// Uses the serverName argument rather than the field; every caller in this class passes
        /// the field, so the two agree.
        /// </summary>
        protected void OnListening(object sender,
    ActivityType activityType,
    string serverName,
    bool isListening)
        {
            if (ServerListening != null)
            {
                ServerListeningEventArgs ee = new ServerListeningEventArgs();
                ee.ActivityType = activityType;
                ee.ServerName = serverName;
                ee.IsListening = isListening;
                ServerListening(sender, ee);
            }
        }

        public event ClientConnectedEventHandler ServerClientConnected;
        /// <summary>
        /// Raised from OnClientConnect after the socket is in both lists, so a handler can already
        /// send to it by its endpoint text.
        /// </summary>
        protected void OnClientConnected(object sender,
    ActivityType activityType,
    string remoteEndPoint)
        {
            if (ServerClientConnected != null)
            {
                ClientConnectedEventArgs ee = new ClientConnectedEventArgs();
                ee.ActivityType = activityType;
                ee.RemoteEndPoint = remoteEndPoint;
                ee.ServerName = serverName;
                ServerClientConnected(sender, ee);
            }
        }

        public event ClientDisConnectedEventHandler ServerClientDisConnected;
        /// <summary>
        /// Raised only from the reset/abort path in OnDataReceived, after the client has been
        /// removed from both lists.
        /// </summary>
        protected void OnClientDisConnected(object sender,
    ActivityType activityType,
    string remoteEndPoint)
        {
            if (ServerClientDisConnected != null)
            {
                ClientDisConnectedEventArgs ee = new ClientDisConnectedEventArgs();
                ee.ActivityType = activityType;
                ee.RemoteEndPoint = remoteEndPoint;
                ee.ServerName = serverName;
                ServerClientDisConnected(sender, ee);
            }
        }

        public event ServerDataSentEventHandler ServerDataSent;
        /// <summary>
        /// For the asynchronous sends this is raised as soon as BeginSend is queued, so it does not
        /// confirm delivery; SendAsyncCallback reports completion through ServerStatus.
        /// </summary>
        protected void OnSent(object sender,
    ActivityType activityType,
    string remoteEndPoint,
    string sentMsg)
        {
            if (ServerDataSent != null)
            {
                ServerDataSentEventArgs ee = new ServerDataSentEventArgs();
                ee.ActivityType = activityType;
                ee.RemoteEndPoint = remoteEndPoint;
                ee.SentMsg = sentMsg;
                ee.ServerName = serverName;
                ServerDataSent(sender, ee);
            }
        }

        public event ServerStatusEventHandler ServerStatus;
        protected void OnStatus(object sender,
    ActivityType activityType,
    string remoteEndPoint,
    string statusMsg)
        {
            if (ServerStatus != null)
            {
                ServerStatusEventArgs ee = new ServerStatusEventArgs();
                ee.ActivityType = activityType;
                ee.ServerName = serverName;
                ee.RemoteEndPoint = remoteEndPoint;
                ee.StatusMsg = statusMsg;
                ServerStatus(sender, ee);
            }
        }

        #endregion

        #region Get Sets

        /// <summary>
        /// Read on every pass of ProcessReceivedBytesQueue, so changing it while clients are
        /// connected changes how text already buffered is split.
        /// </summary>
        public string MsgStartDelim
        {
            get
            {
                return msgStartDelim;
            }
            set
            {
                msgStartDelim = value;
            }
        }

        public string MsgEndDelim
        {
            get
            {
                return msgEndDelim;
            }
            set
            {
                msgEndDelim = value;
            }
        }

        public string ServerName
        {
            get
            {
                return serverName;
            }
            set
            {
                serverName = value;
            }
        }

        /// <summary>
        /// Returns the live list, which the accept and receive callbacks change.
        /// </summary>
        public List<Socket> WorkerSocketList
        {
            get
            {
                return workerSocketList;
            }
        }


        /// <summary>
        /// Changed from socket callback threads on connect and disconnect; ListChanged handlers
        /// therefore run on those threads.
        /// </summary>
        public BindingList<Clients> ConnectedClientsList
        {
            get
            {
                return connectedClientsList;
            }
        }

        /// <summary>
        /// Parsed with IPAddress.Parse in each ServerStartListening, so an invalid value shows up
        /// there as a listener error, not here.
        /// </summary>
        public string ListenIPAddress
        {
            get
            {
                return listenIPAddress;
            }
            set
            {
                listenIPAddress = value;
            }
        }
        /// <summary>
        /// Overwritten by ServerStartListening with the family it is given, and reused by
        /// OnTimerTick when it reconnects.
        /// </summary>
        public AddressFamily ListenAddressFamily
        {
            get
            {
                return listenAddressFamily;
            }
            set
            {
                listenAddressFamily = value;
            }
        }

        /// <summary>
        /// Read only at bind time, so a change takes effect on the next ServerStartListening or
        /// timer reconnect.
        /// </summary>
        public int ListenPort
        {
            get
            {
                return listenPort;
            }
            set
            {
                listenPort = value;
            }
        }


        #endregion

        #region Records/Variables
        private List<Socket> workerSocketList = new List<Socket>();
        /// <summary>
        /// Copied into every event's args; several error reports also pass it in place of a remote
        /// end point.
        /// </summary>
        private string serverName = "AVL SERVER";

        private BindingList<Clients> connectedClientsList = new BindingList<Clients>();
        /// <summary>
        /// Defaults used until the properties are set: loopback, IPv4, port 8075.
        /// </summary>
        private string listenIPAddress = "127.0.0.1";
        private AddressFamily listenAddressFamily = AddressFamily.InterNetwork;
        private int listenPort = 8075;

        #endregion

        #region public Methods
        /// <summary>
        /// Only wires up the timer; no socket exists until ServerStartListening runs.
        /// </summary>
        public AsyncServer()
        {
            socketTimer.Elapsed += OnTimerTick;
        }
        /// <summary>
        /// Watchdog run on each tick: it rebuilds the listener if serverSocket is null (after a
        /// failed start or CloseSockets) or if a zero-wait Poll reports an error, and it skips all
        /// of this while bSocketIsClosing is set.
        /// </summary>
        private void OnTimerTick(object source, ElapsedEventArgs e)
        {
            bool isReconnectRequired = false;
            // stop the timer - for some reason we are not reliably restarting this on errors - this
            // is possibly a reason for failing to reconnect. So restart it always from this level
            socketTimer.Enabled = false;
            try
            {


                if (bSocketIsClosing == false)
                {
                    try
                    {
                        if (serverSocket == null)
                            isReconnectRequired = true;
                        else
                        {
                            // A Poll timeout of 0 microseconds returns at once, and SelectError is
                            // true only when the listener has a pending error.
                            if (serverSocket.Poll(0, System.Net.Sockets.SelectMode.SelectError))
                            {
                                // ServerClose sets the closing flag and disables the timer, but
                                // the ServerStartListening call below clears the flag again, and
                                // the finally re-enables the timer.
                                ServerClose();
                                isReconnectRequired = true;
                            }
                        }
                        if (isReconnectRequired)
                        {
                            ServerStartListening(listenAddressFamily, SocketType.Stream, ProtocolType.Tcp);
                        }
                    }
                    catch (Exception exp)
                    {
                        ErrorLog.LogError("AsyncServer", "OnTimerTick", "Error", exp.ToString());
                    }

                }
            }
            catch (Exception exp)
            {
                ErrorLog.LogError("AsyncServer", "OnTimerTickouter", "Error", exp.ToString());
            }
            finally
            {
                // Re-enables the timer after every tick, including ticks whose work was skipped
                // because of bSocketIsClosing.
                socketTimer.Enabled = true;
            }

        }

        /// <summary>
        /// Creates a new listening socket on each call, binds it to listenIPAddress and listenPort,
        /// listens with a backlog of 100 and starts the accept chain in OnClientConnect. Any
        /// failure raises ServerListening(false) and then ServerListenerError, whose handling
        /// closes what was created. The finally always enables the timer, so a failed start, such
        /// as a port that is already in use, can be retried by OnTimerTick.
        /// </summary>
        public void ServerStartListening(AddressFamily addressFamily, SocketType socketType, ProtocolType protocolType)
        {
            try
            {

                // Reset flag
                bSocketIsClosing = false;
                // Save address family for comms repopening later.
                this.listenAddressFamily = addressFamily;
                // Create the listening socket...
                serverSocket = new Socket(addressFamily, socketType, protocolType);

                IPEndPoint ipLocal = new IPEndPoint(IPAddress.Parse(listenIPAddress), listenPort);
                // Bind to local IP Address...
                serverSocket.Bind(ipLocal);
                // Start listening...
                serverSocket.Listen(100);
                // Create the call back for any client connections...
                OnListening(null, ActivityType.Information, serverName, true);
                // The state is null because OnClientConnect reads the listener from the
                // serverSocket field.
                serverSocket.BeginAccept(new AsyncCallback(OnClientConnect), null);
            }

            catch (System.Net.Sockets.SocketException exp)
            {
                if (serverSocket != null)
                {
                    OnListening(null, ActivityType.Information, serverName, false);
                    OnListenerError(null, ActivityType.Error, serverName, string.Format("error {0}", exp.Message));
                }
                else
                {
                    OnListening(null, ActivityType.Information, serverName, false);
                    OnListenerError(null, ActivityType.Error, serverName, string.Format("error {0}", exp.Message));
                }
            }
            catch (Exception exp)
            {
                if (serverSocket != null)
                {
                    OnListening(null, ActivityType.Information, serverName, false);
                    OnListenerError(null, ActivityType.Error, serverName, string.Format("error {0}", exp.Message));
                }
                else
                {
                    OnListening(null, ActivityType.Information, serverName, false);
                    OnListenerError(null, ActivityType.Error, serverName, string.Format("error {0}", exp.Message));
                }
            }
            finally
            {
                // restart the timer to call the socket reconnect routine
                socketTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Pulls each complete start-to-end message out of the packet's text backlog, oldest first,
        /// raising ServerDataReceived and ServerStatus for each and removing it from sb. An
        /// incomplete tail stays for the next read, and text in front of a start delimiter is not
        /// removed. Any exception is swallowed, which leaves sb as it stood at that point.
        /// </summary>
        private void ProcessReceivedBytesQueue(SocketPacket socketData)
        {

            try
            {
               
                bool foundMsg = socketData.sb.Length > 0;
                while (foundMsg)
                {

                    int startPseudo = socketData.sb.ToString().IndexOf(msgStartDelim);
                    // The end delimiter is searched for only after the start delimiter, so an end
                    // delimiter in front of the start is ignored.
                    int endPseudo = startPseudo >= 0 ? socketData.sb.ToString().IndexOf(msgEndDelim, startPseudo + msgStartDelim.Length) : -1;
                    if (startPseudo >= 0)
                    {
                        if ((endPseudo > 0) && (endPseudo > startPseudo))
                        {
                            // Example with start "$" and end "#": sb "xx$ABC#$DE" gives start 2,
                            // end 6, length 6+1-2 = 5, so "$ABC#" is raised and sb becomes
                            // "xx$DE"; the next pass finds "$" at 2 but no "#", so the loop stops
                            // and "$DE" waits for more data.
                            int msgLength = endPseudo + msgEndDelim.Length - startPseudo;
                            string strMessage = socketData.sb.ToString().Substring(startPseudo, msgLength);
                            socketData.sb.Remove(startPseudo, msgLength);
                            OnClientDataReceived(null, ActivityType.Incoming, socketData.CurrentSocket.RemoteEndPoint.ToString(), strMessage);
                            OnStatus(null, ActivityType.Incoming, socketData.CurrentSocket.RemoteEndPoint.ToString(), "Data received-" + strMessage);
                            // Stops once the backlog is empty; otherwise the loop searches again
                            // from the front of sb.
                            if (socketData.sb.Length == 0)
                                foundMsg = false;
                        }
                        else
                        {
                            foundMsg = false;
                        }
                    }
                    else
                        foundMsg = false;
                }

            }
            catch (Exception exp)
            {
            }
        }

        /// <summary>
        /// Finds the worker socket whose RemoteEndPoint text equals the argument (the same text
        /// raised in ServerClientConnected) and queues the bytes with BeginSend, passing the socket
        /// as state for SendAsyncCallback. If nothing matches, First throws and the exception is
        /// reported through ServerError; a matched socket that is no longer connected is skipped
        /// without any event.
        /// </summary>
        public void SendAsyncToCLient(string RemoteEndPoint, byte[] bytes)
        {
            try
            {
                if (workerSocketList.Count > 0)
                {
                    Socket s = (from c in workerSocketList where c.RemoteEndPoint.ToString() == RemoteEndPoint select c).First();

                    if (s != null && s.Connected == true)
                    {
                        s.BeginSend(bytes, 0, bytes.Length, SocketFlags.None, new AsyncCallback(SendAsyncCallback), s);
                        // The text is decoded with Encoding.Default, the same encoding
                        // OnDataReceived uses for incoming bytes.
                        OnSent(null, ActivityType.Information, s.RemoteEndPoint.ToString(), string.Format("{0} to client {1}", Encoding.Default.GetString(bytes), s.RemoteEndPoint.ToString()));
                    }
                }

            }
            catch (System.Net.Sockets.SocketException exp)
            {
                OnError(null, ActivityType.Error, serverName, string.Format("error {0}", exp.Message));
            }
            catch (Exception exp)
            {
                OnError(null, ActivityType.Error, serverName, string.Format("error {0}", exp.Message));
            }
        }

        /// <summary>
        /// Queues the same byte array to every connected worker socket; each socket is tried on its
        /// own, so one failing BeginSend does not stop the rest.
        /// </summary>
        public void SendAsyncBroadcast(byte[] bytes)
        {
            try
            {
                if (workerSocketList.Count > 0)
                {
                    var sList = from c in workerSocketList where c.Connected select c;
                    if (sList != null)
                    {
                        // ToList copies the matches first, so sockets that callbacks remove from
                        // workerSocketList during the loop do not break the enumeration.
                        sList.ToList().ForEach(s =>
                        {
                            // Checked again because a socket can drop between the copy and this
                            // send.
                            if (s.Connected == true)
                            {
                                OnStatus(null, ActivityType.Outgoing, s.RemoteEndPoint.ToString(), string.Format("{0} to client {1}", Encoding.Default.GetString(bytes), s.RemoteEndPoint.ToString()));
                                try
                                {
                                    s.BeginSend(bytes, 0, bytes.Length, SocketFlags.None, new AsyncCallback(SendAsyncCallback), s);
                                }
                                catch (System.Net.Sockets.SocketException exp)
                                {
                                    OnError(null, ActivityType.Error, serverName, string.Format("error {0}", exp.Message));
                                    // Returning from the lambda ends only this client's turn:
                                    // OnSent is skipped for this socket, and ForEach goes on to
                                    // the next one.
                                    return;
                                }
                                OnSent(null, ActivityType.Information, s.RemoteEndPoint.ToString(), string.Format("{0} to client {1}", Encoding.Default.GetString(bytes), s.RemoteEndPoint.ToString()));
                            }
                        });
                    }
                }

            }
            catch (System.Net.Sockets.SocketException exp)
            {
                OnError(null, ActivityType.Error, serverName, string.Format("error {0}", exp.Message));
            }
            catch (Exception exp)
            {
                OnError(null, ActivityType.Error, serverName, string.Format("error {0}", exp.Message));
            }
        }

        /// <summary>
        /// Completes a BeginSend from either asynchronous send method; EndSend throws if the send
        /// failed, and that failure is reported through ServerError instead of the success status.
        /// </summary>
        private void SendAsyncCallback(IAsyncResult ar)
        {
            try
            {
                Socket handler = (Socket)ar.AsyncState;
                int bytesSent = handler.EndSend(ar);
                OnStatus(null, ActivityType.Information, serverName, string.Format("{0} successful", handler.RemoteEndPoint));
                sendDone.Set();
            }
            catch (Exception exp)
            {
                OnError(null, ActivityType.Error, serverName, string.Format("error {0}", exp.Message));
            }
        }

        /// <summary>
        /// Blocking send to one client on the caller's thread, with ServerStatus raised before Send
        /// and ServerDataSent after it returns; exceptions are reported through ServerError.
        /// </summary>
        public void SendSyncToCLient(Socket client, byte[] bytes)
        {
            try
            {
                if (workerSocketList.Count > 0)
                {
                    Socket s = (from c in workerSocketList where c.RemoteEndPoint == client.RemoteEndPoint select c).First();

                    if (s != null && s.Connected == true)
                    {
                        OnStatus(null, ActivityType.Outgoing, s.RemoteEndPoint.ToString(), string.Format("{0} to client {1}", Encoding.Default.GetString(bytes), s.RemoteEndPoint.ToString()));
                        s.Send(bytes);
                        OnSent(null, ActivityType.Information, s.RemoteEndPoint.ToString(), string.Format("{0} to client {1}", Encoding.Default.GetString(bytes), s.RemoteEndPoint.ToString()));
                    }
                }

            }
            catch (System.Net.Sockets.SocketException exp)
            {
                OnError(null, ActivityType.Error, serverName, string.Format("error {0}", exp.Message));
            }
            catch (Exception exp)
            {
                OnError(null, ActivityType.Error, serverName, string.Format("error {0}", exp.Message));
            }
        }

        /// <summary>
        /// Blocking counterpart of SendAsyncBroadcast: clients are served one after another on the
        /// caller's thread, so a slow client delays the later ones.
        /// </summary>
        public void SendSyncBroadcast(byte[] bytes)
        {
            try
            {
                if (workerSocketList.Count > 0)
                {
                    var sList = from c in workerSocketList where c.Connected select c;
                    if (sList != null)
                    {

                        sList.ToList().ForEach(s =>
                            {
                                if (s.Connected == true)
                                {
                                    OnStatus(null, ActivityType.Outgoing, s.RemoteEndPoint.ToString(), string.Format("{0} to client {1}", Encoding.Default.GetString(bytes), s.RemoteEndPoint.ToString()));
                                    try
                                    {
                                        s.Send(bytes);
                                    }
                                    catch (System.Net.Sockets.SocketException exp)
                                    {
                                        // A client that dropped is reported and skipped, so the later clients still get the message
                                        OnError(null, ActivityType.Error, serverName, string.Format("error {0}", exp.Message));
                                        return;
                                    }
                                    OnSent(null, ActivityType.Information, s.RemoteEndPoint.ToString(), string.Format("{0} to client {1}", Encoding.Default.GetString(bytes), s.RemoteEndPoint.ToString()));
                                }
                            }
                        );
                    }
                }

            }
            catch (System.Net.Sockets.SocketException exp)
            {
                OnError(null, ActivityType.Error, serverName, string.Format("error {0}", exp.Message));
            }
            catch (Exception exp)
            {
                OnError(null, ActivityType.Error, serverName, string.Format("error {0}", exp.Message));
            }
        }
        /// <summary>
        /// Disables the timer first so a tick cannot rebuild the listener, and sets
        /// bSocketIsClosing before CloseSockets so the disposed-listener exception that ends the
        /// pending accept is not reported as an error.
        /// </summary>
        public void ServerClose()
        {
            socketTimer.Enabled = false;        // stops automatic reconnect from running
            bSocketIsClosing = true;
            CloseSockets();

        }


        /// <summary>
        /// Removes one client, identified by its endpoint text, from both lists, then shuts down
        /// and closes its socket; ServerClientDisConnected is not raised. Empty input or an empty
        /// client list returns at once. If no client record matches, First throws and the exception
        /// is swallowed, so the socket is left untouched.
        /// </summary>
        public void DeleteClient(string RemoteEndPoint)
        {
            if (string.IsNullOrEmpty(RemoteEndPoint))
                return;
            if (connectedClientsList.Count == 0)
                return;
            try
            {
                Clients clientToRemove = (from c in connectedClientsList where c.RemoteEndPoint == RemoteEndPoint select c).First();
                if (clientToRemove != null)
                    connectedClientsList.Remove(clientToRemove);

                Socket s = (from c in workerSocketList where c.RemoteEndPoint.ToString() == RemoteEndPoint select c).First();
                if (s != null)
                {
                    try
                    {
                        // If Shutdown throws, the socket stays in workerSocketList, but the
                        // finally still closes it.
                        s.Shutdown(SocketShutdown.Both);
                        workerSocketList.Remove(s);
                    }
                    catch (Exception exp)
                    {
                        ErrorLog.LogError("AsyncServer", "DeleteClient", "Error", exp.ToString());
                    }
                    finally
                    {
                        s.Close();
                    }
                }
            }
            catch (Exception exp)
            {

            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Accept callback that starts each client's lifetime: it ends the accept, registers the
        /// socket in both lists, raises ServerClientConnected, starts the socket's receive chain
        /// and re-arms BeginAccept for the next client. Closing the listener makes EndAccept throw
        /// ObjectDisposedException, which clears all clients and is reported only when ServerClose
        /// is not in progress.
        /// </summary>
        protected void OnClientConnect(IAsyncResult ar)
        {
            try
            {
                Socket clientSocket = serverSocket.EndAccept(ar);
                // With linger disabled, Close returns at once instead of waiting for unsent data.
                LingerOption lo = new LingerOption(false, 0);
                clientSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Linger, lo);
                // Add the socket to the worker socket list
                workerSocketList.Add(clientSocket);

                // The record stores both endpoints as text, which DeleteClient and the disconnect
                // path match against.
                connectedClientsList.Add(new Clients
                {
                    LocalEndPoint = clientSocket.LocalEndPoint.ToString(),
                    RemoteEndPoint = clientSocket.RemoteEndPoint.ToString()
                });
                OnClientConnected(null, ActivityType.Information, clientSocket.RemoteEndPoint.ToString());

                // Let the worker Socket do the further processing for the 
                // just connected client
                WaitForData(clientSocket, clientSocket.RemoteEndPoint);
                // Since the main Socket is now free, it can go back and wait for
                // other clients who are attempting to connect
                serverSocket.BeginAccept(new AsyncCallback(OnClientConnect), null);
            }
            catch (System.ObjectDisposedException exp)
            {
                CleanUpConnectionsList();
                if (!bSocketIsClosing)
                {
                    OnListenerError(null, ActivityType.Warning, serverName, string.Format("error {0}", exp.Message));
                }

            }
            catch (SocketException exp)
            {
                // On a SocketException, BeginAccept is not re-armed; when not closing,
                // OnListenerError closes the sockets and enables the timer so the listener can be
                // rebuilt.
                if (!bSocketIsClosing)
                {
                    OnListenerError(null, ActivityType.Error, serverName, string.Format("error {0}", exp.Message));
                }
            }
            catch (Exception exp)
            {
                if (!bSocketIsClosing)
                {
                    OnListenerError(null, ActivityType.Error, serverName, string.Format("error {0}", exp.Message));
                }
            }
        }

        /// <summary>
        /// Receive callback, run once for each completed read on a client. A positive count appends
        /// the decoded bytes to the packet's backlog, extracts complete messages and starts the
        /// next read with the same packet, so a message split across reads is joined. A count of 0
        /// means the peer closed the connection: leftover text is processed, and a SocketException
        /// 10054 is thrown to reuse the disconnect cleanup below.
        /// </summary>
        protected void OnDataReceived(IAsyncResult ar)
        {

            SocketPacket socketData = null;
            int iRx = 0;
            Socket current_socket = null;
            try
            {
                socketData = (SocketPacket)ar.AsyncState;
                
                current_socket = socketData.CurrentSocket;
                iRx = current_socket.EndReceive(ar);
                if (iRx > 0)
                {
                    // Only the first iRx bytes of dataBuffer are new; the rest still holds data
                    // from earlier reads.
                    socketData.sb.Append(Encoding.Default.GetString(socketData.dataBuffer, 0, iRx));
                    OnStatus(null, ActivityType.Information, socketData.CurrentSocket.RemoteEndPoint.ToString(), string.Format("Data Currently Received {0}", socketData.dataBuffer, true));
                    ProcessReceivedBytesQueue(socketData);
                    current_socket.BeginReceive(socketData.dataBuffer, 0, socketData.dataBuffer.Length, SocketFlags.None, pfnWorkerCallBack, socketData);
                }
                else
                {
                    ErrorLog.LogError("AsyncServer", "OnDataReceived", "Debug", "Socket was closed: " + socketData.RemoteEndPoint?.ToString());
                    // At least two buffered characters are required here, so a single leftover
                    // character is dropped along with the connection.
                    if (socketData.sb.Length > 1)
                        ProcessReceivedBytesQueue(socketData);
                    // Causes your code to jump to the corresponding catch block
                    throw new SocketException(10054);
                }
            }
            catch (System.ObjectDisposedException exp)
            {
                receiveDone.Set();
            }
            catch (SocketException exp)
            {
                // 10054 and 10053 are the SocketError values ConnectionReset and
                // ConnectionAborted, and only these remove the client; any other code is just
                // reported and leaves the client in both lists.
                if (exp.ErrorCode == 10054 || exp.ErrorCode == 10053)
                {
                    //no need to lock, only remote socket errors trigger this and these are thread safe with respect to connectedClients
                    string RemoteEndPoint = string.Empty;

                    try
                    {
                        // A reset socket no longer gives its RemoteEndPoint: the client is found by the end point
                        // the packet keeps from the accept, and the worker socket is the packet's own.
                        RemoteEndPoint = socketData.RemoteEndPoint.ToString();
                        Clients clientToRemove = (from c in connectedClientsList where c.RemoteEndPoint == RemoteEndPoint select c).First();
                        if (clientToRemove != null)
                            connectedClientsList.Remove(clientToRemove);
                        Socket s = (from c in workerSocketList where c == socketData.CurrentSocket select c).First();
                        if (s != null)
                        {    
                            workerSocketList.Remove(s);
                            try
                            {
                                s.Shutdown(SocketShutdown.Both);
                            }
                            catch (SocketException)
                            {
                                // a reset socket refuses Shutdown (not connected); it is closed all the same
                            }
                            s.Close();
                        }
                    }
                    catch (Exception exp3)
                    {
                        ErrorLog.LogError("AsyncServer", "OnDataReceived", "Error", exp3.ToString());
                    }
                    // The disconnect is raised whenever the endpoint text was obtained, even if
                    // removing the record or the socket failed afterwards.
                    if (!string.IsNullOrEmpty(RemoteEndPoint))
                    {
                        OnClientDisConnected(null, ActivityType.DisConnect, RemoteEndPoint);
                    }
                }
                else
                {
                    OnError(null, ActivityType.Error, serverName, string.Format("error {0}", exp.Message));
                }
                receiveDone.Set();
            }
            catch (Exception exp)
            {
                // Other exceptions end this client's receive chain without removing it from either
                // list.
                OnError(null, ActivityType.Error, serverName, string.Format("error {0}", exp.Message));
            }
        }

        /// <summary>
        /// Starts a client's receive chain with a new SocketPacket; that packet's buffer and text
        /// backlog belong to this client alone, and every later read in OnDataReceived reuses them.
        /// </summary>
        private void WaitForData(System.Net.Sockets.Socket socket, EndPoint clientRemoteEndPoint)
        {
            try
            {
                if (pfnWorkerCallBack == null)
                {
                    pfnWorkerCallBack = new AsyncCallback(OnDataReceived);
                }
                SocketPacket theSocPkt = new SocketPacket(socket, clientRemoteEndPoint);
                socket.BeginReceive(theSocPkt.dataBuffer,
                    0, theSocPkt.dataBuffer.Length,
                    SocketFlags.None,
                    pfnWorkerCallBack,
                    theSocPkt);
            }
            catch (SocketException exp)
            {
                OnError(null, ActivityType.Error, serverName, string.Format("error {0}", exp.Message));
            }
            catch (Exception exp)
            {
                OnError(null, ActivityType.Error, serverName, string.Format("error {0}", exp.Message));
            }

        }
        /// <summary>
        /// Tears down the listener and then, in the finally, every client, whether or not closing
        /// the listener worked. ServerListening(false) is raised before Shutdown. If Shutdown fails
        /// with 10057 (SocketError.NotConnected), the listener is still closed and set to null.
        /// </summary>
        private void CloseSockets()
        {
            try
            {
                // Close the main socket if we have one open
                if (serverSocket != null)
                {
                    OnListening(null, ActivityType.Information, serverName, false);
                    serverSocket.Shutdown(SocketShutdown.Both);
                    serverSocket.Close();
                    // A null listener is what makes OnTimerTick rebuild it on the next tick.
                    serverSocket = null;
                }
            }
            catch (System.ObjectDisposedException exp)
            {
                if (!bSocketIsClosing)
                {
                    OnError(null, ActivityType.Error, serverName, string.Format("error {0}", exp.Message));
                }
            }
            catch (System.Net.Sockets.SocketException exp)
            {
                if (exp.ErrorCode == 10057)
                {
                    serverSocket.Close();
                    serverSocket = null;
                }
            }
            catch (Exception exp)
            {
                if (!bSocketIsClosing)
                {
                    OnError(null, ActivityType.Error, serverName, string.Format("error {0}", exp.Message));
                }
            }
            finally
            {
                CleanUpConnectionsList();
            }

        }

        /// <summary>
        /// This is used in socket shutdown, when we need to close all sockets. It should only be
        /// anything in the list for timeout errors etc when the applicaton is still running 
        /// </summary>
        private void CleanUpConnectionsList()
        {
            // Both lists are cleared before any socket is touched, so senders and DeleteClient
            // stop finding clients at once; only sockets still Connected in the snapshot are then
            // shut down and closed.
            if (workerSocketList.Count > 0)
            {
                List<Socket> tmpWorkerSocketList = (from c in workerSocketList where c.Connected select c).ToList();
                workerSocketList.Clear();
                connectedClientsList.Clear();
                
                if (tmpWorkerSocketList != null)
                {
                    try
                    {
                        // Every socket is shut down before any is closed; an exception stops the
                        // loop at that socket, and only a 10057 failure leads to closing the whole
                        // snapshot.
                        tmpWorkerSocketList.ForEach(s => s.Shutdown(SocketShutdown.Both));
                        tmpWorkerSocketList.ForEach(s => s.Close());
                    }
                    catch (System.ObjectDisposedException exp)
                    {
                        //ignore because its being disposed but trap anyway
                        OnError(null, ActivityType.Error, serverName, string.Format("error {0}", exp.Message));
                    }
                    catch (System.Net.Sockets.SocketException exp)
                    {
                        if (exp.ErrorCode == 10057)
                        {
                            tmpWorkerSocketList.ForEach(s => s.Close());
                        }
                    }
                    catch (Exception exp)
                    {
                        OnError(null, ActivityType.Error, serverName, string.Format("error {0}", exp.Message));
                    }
                }
            }
        }
        #endregion
    }
}
