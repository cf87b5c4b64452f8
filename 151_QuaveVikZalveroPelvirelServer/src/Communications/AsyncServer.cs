/*
 * Runs a connection-oriented socket listener that accepts clients asynchronously, cuts the bytes
 * they send into packets, and reports every outcome through events instead of return values or
 * thrown exceptions. ServerStartListening binds the socket and starts the accept chain.
 * OnClientConnect registers each new socket in WorkerSocketList and ConnectedClientsList, then
 * WaitForData and OnDataReceived form a receive loop for that client which feeds one shared byte
 * queue. ProcessReceivedBytesQueue takes packets out of that queue and hands each one to
 * GetCommandMessage, which raises DataReceived. The send methods look sockets up in
 * WorkerSocketList, and ServerClose shuts down the listener and every listed client.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using QuaveVik.Zalvero.PelvirelServer.Enums;
using QuaveVik.Zalvero.PelvirelServer.Helpers;

namespace QuaveVik.Zalvero.PelvirelServer.Communications
{
    /// <summary>
    /// Status of the socket
    /// </summary>
    public class SocketPacket
    {
        /// <summary>
        /// Holds the state for one pending BeginReceive. WaitForData builds a new instance for
        /// every receive, so no field here carries data from one chunk to the next.
        /// </summary>
        private Socket currentSocket;
        public StringBuilder sb = new StringBuilder();
        /// <summary>
        /// One receive returns at most 1024 bytes, so a longer packet arrives over several
        /// callbacks and is joined in the shared queue.
        /// </summary>
        public byte[] dataBuffer = new byte[1024];
        /// <summary>
        /// Captured from the accepted socket and copied into each new packet for that client;
        /// ConnectedClientsList entries are matched against its string form.
        /// </summary>
        public EndPoint remoteEndPoint;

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
    /// Payload of Error; ErrorMsg is the exception message prefixed with "error ".
    /// </summary>
    public class ServerErrorEventArgs : EventArgs
    {
        public ActivityType ActivityType { get; set; }
        public string ServerName { get; set; }
        public string ErrorMsg { get; set; }
    }

    /// <summary>
    /// Payload of ClientConnected; RemoteEndPoint is the string form of the accepted socket's peer
    /// address.
    /// </summary>
    public class ClientConnectedEventArgs : EventArgs
    {
        public ActivityType ActivityType { get; set; }
        public string RemoteEndPoint { get; set; }
    }

    /// <summary>
    /// IsListening is true after Bind and Listen succeed, and false when starting fails or when
    /// CloseSockets runs.
    /// </summary>
    public class ServerListeningEventArgs : EventArgs
    {
        public ActivityType ActivityType { get; set; }
        public string ServerName { get; set; }
        public bool IsListening { get; set; }
    }

    /// <summary>
    /// ReceivedMsg holds exactly one packet as cut from the receive queue, with its framing bytes
    /// included.
    /// </summary>
    public class ServerDataReceivedEventArgs : EventArgs
    {
        public ActivityType ActivityType { get; set; }
        public string RemoteEndPoint { get; set; }
        public byte[] ReceivedMsg { get; set; }
    }

    /// <summary>
    /// ServerName carries either the server's name or, for receive-side messages, the client's
    /// remote end point string.
    /// </summary>
    public class ServerStatusEventArgs : EventArgs
    {
        public ActivityType ActivityType { get; set; }
        public string ServerName { get; set; }
        public string StatusMsg { get; set; }
    }

    /// <summary>
    /// SentMsg is the sent bytes decoded with Encoding.Default followed by the target end point;
    /// the send methods fill RemoteEndPoint with the server name.
    /// </summary>
    public class ServerDataSentEventArgs : EventArgs
    {
        public ActivityType ActivityType { get; set; }
        public string RemoteEndPoint { get; set; }
        public string SentMsg { get; set; }
    }

    public class AsyncServer
    {
        /// <summary>
        /// Each On* helper below builds its args and invokes the event only when it has
        /// subscribers. Handlers run synchronously on the calling thread, which is often a socket
        /// callback thread.
        /// </summary>
        public event ServerErrorEventHandler Error;

        protected void OnError(object sender, ActivityType activityType, string serverName, string errorMsg)
        {
            if (Error != null)
            {
                ServerErrorEventArgs eventArgs = new ServerErrorEventArgs();
                eventArgs.ActivityType = activityType;
                eventArgs.ServerName = serverName;
                eventArgs.ErrorMsg = errorMsg;
                Error(sender, eventArgs);
            }
        }

        public event ServerDataReceivedEventHandler DataReceived;

        protected void OnClientDataReceived(object sender, ActivityType activityType, string remoteEndPoint, byte[] receivedMsg)
        {
            if (DataReceived != null)
            {
                ServerDataReceivedEventArgs eventArgs = new ServerDataReceivedEventArgs();
                eventArgs.ActivityType = activityType;
                eventArgs.RemoteEndPoint = remoteEndPoint;
                eventArgs.ReceivedMsg = receivedMsg;
                DataReceived(sender, eventArgs);
            }
        }

        public event ServerListeningEventHandler Listening;

        protected void OnListening(object sender, ActivityType activityType, string serverName, bool isListening)
        {
            if (Listening != null)
            {
                ServerListeningEventArgs eventArgs = new ServerListeningEventArgs();
                eventArgs.ActivityType = activityType;
                eventArgs.ServerName = serverName;
                eventArgs.IsListening = isListening;
                Listening(sender, eventArgs);
            }
        }

        public event ClientConnectedEventHandler ClientConnected;

        protected void OnClientConnected(object sender, ActivityType activityType, string remoteEndPoint)
        {
            if (ClientConnected != null)
            {
                ClientConnectedEventArgs eventArgs = new ClientConnectedEventArgs();
                eventArgs.ActivityType = activityType;
                eventArgs.RemoteEndPoint = remoteEndPoint;
                ClientConnected(sender, eventArgs);
            }
        }

        public event ServerDataSentEventHandler DataSent;

        protected void OnSent(object sender, ActivityType activityType, string remoteEndPoint, string sentMsg)
        {
            if (DataSent != null)
            {
                ServerDataSentEventArgs eventArgs = new ServerDataSentEventArgs();
                eventArgs.ActivityType = activityType;
                eventArgs.RemoteEndPoint = remoteEndPoint;
                eventArgs.SentMsg = sentMsg;
                DataSent(sender, eventArgs);
            }
        }

        public event ServerStatusEventHandler Status;

        protected void OnStatus(object sender, ActivityType activityType, string serverName, string statusMsg)
        {
            if (Status != null)
            {
                ServerStatusEventArgs eventArgs = new ServerStatusEventArgs();
                eventArgs.ActivityType = activityType;
                eventArgs.ServerName = serverName;
                eventArgs.StatusMsg = statusMsg;
                Status(sender, eventArgs);
            }
        }

        private ManualResetEvent _receiveDone = new ManualResetEvent(false);
        private ManualResetEvent sendDone = new ManualResetEvent(false);

        /// <summary>
        /// A single queue shared by every client connection. OnDataReceived appends each chunk and
        /// ProcessReceivedBytesQueue reads from it, so bytes from different clients land in the
        /// same queue.
        /// </summary>
        private Queue<byte> _socketQueue = new Queue<byte>();
        private Socket _serverSocket;
        /// <summary>
        /// The receive callback, created once in WaitForData and reused for every BeginReceive on
        /// every client.
        /// </summary>
        private AsyncCallback _pfnWorkerCallBack;

        /// <summary>
        /// Passed as the name in the Status, Error and Listening events.
        /// </summary>
        private string serverName = "PELVIREL SERVER";
        public string ServerName { get { return serverName; } set { serverName = value; } }

        /// <summary>
        /// Holds accepted sockets in accept order. The send methods search this list, and an entry
        /// leaves it on a reset disconnect or in CleanUpConnectionsList.
        /// </summary>
        private List<Socket> workerSocketList = new List<Socket>();
        public List<Socket> WorkerSocketList { get { return workerSocketList; } }


        /// <summary>
        /// A BindingList of end point strings kept in step with workerSocketList. Entries are added
        /// on accept and removed together with the socket, so bound views receive change
        /// notifications from callback threads.
        /// </summary>
        private BindingList<Clients> connectedClientsList = new BindingList<Clients>();
        public BindingList<Clients> ConnectedClientsList { get { return connectedClientsList; } }

        private string listenIP = "127.0.0.1";
        private int listenPort = 6007;

        public string ListenIP { get { return listenIP; } set { listenIP = value; } }
        public int ListenPort { get { return listenPort; } set { listenPort = value; } }

        /// <summary>
        /// Creates the listener with the caller's family, type and protocol, binds it to
        /// ListenIP:ListenPort and posts the first accept. Nothing is thrown to the caller; every
        /// failure becomes events.
        /// </summary>
        public void ServerStartListening(AddressFamily addressFamily, SocketType socketType, ProtocolType protocolType)
        {
            try
            {
                _serverSocket = new Socket(addressFamily, socketType, protocolType);
                IPEndPoint ipLocalEndPoint = new IPEndPoint(IPAddress.Parse(listenIP), listenPort);
                _serverSocket.Bind(ipLocalEndPoint);
                // Allows a backlog of 100 pending connections to wait for OnClientConnect.
                _serverSocket.Listen(100);

                // Listening(true) is raised before the first BeginAccept is posted.
                OnListening(null, ActivityType.Information, serverName, true);

                // Starts the accept chain. OnClientConnect posts the next accept after each
                // client, so only one accept is pending at a time.
                _serverSocket.BeginAccept(new AsyncCallback(OnClientConnect), null);
            }
            catch (SocketException exSocket)
            {
                // Both branches report the same pair, Listening(false) and then Error with the
                // exception text. A malformed ListenIP reaches the general catch as a
                // FormatException from IPAddress.Parse.
                if (_serverSocket != null)
                {
                    OnListening(null, ActivityType.Information, serverName, false);
                    OnError(null, ActivityType.Error, serverName, string.Format("error {0}", exSocket.Message));
                }
                else
                {
                    OnListening(null, ActivityType.Information, serverName, false);
                    OnError(null, ActivityType.Error, serverName, string.Format("error {0}", exSocket.Message));
                }
            }
            catch (Exception ex)
            {
                if (_serverSocket != null)
                {
                    OnListening(null, ActivityType.Information, serverName, false);
                    OnError(null, ActivityType.Error, serverName, string.Format("error {0}", ex.Message));
                }
                else
                {
                    OnListening(null, ActivityType.Information, serverName, false);
                    OnError(null, ActivityType.Error, serverName, string.Format("error {0}", ex.Message));
                }
            }
        }

        /// <summary>
        /// Tries to cut one packet from the front of the shared queue, using the whole current
        /// queue as the candidate. A buffer starting with 0x02 is a frame that ends in an unescaped
        /// 0x03 plus one checksum byte, and one starting with 0x06 is a two-byte reply; anything
        /// else is reported and discarded. When nothing complete is found, the queue is left as it
        /// is, so the next chunk is appended and the check runs again.
        /// </summary>
        private void ProcessReceivedBytesQueue(SocketPacket socketData)
        {
            if (_socketQueue.Count > 0)
            {
                // Copies the queue without dequeuing anything; bytes leave the queue only through
                // the Clear calls below.
                byte[] commandMessage = _socketQueue.Take(_socketQueue.Count).ToArray();

                if (commandMessage.Length > 0 && commandMessage[0] == 0x02)
                {
                    // Fast path, taken when the whole buffer is exactly one frame that passes
                    // ValidateCheckSum.
                    if (commandMessage.ValidateCheckSum())
                    {
                        _socketQueue.Clear();
                        GetCommandMessage(commandMessage, socketData);
                    }
                    else
                    {
                        if (!commandMessage.ValidateCheckSum())
                        {
                            // Tries each 0x03 in turn as the end of a frame. Example: if 02 41 03
                            // fails the whole-buffer check, the end byte at index 2 has no
                            // checksum byte after it, so the buffer is reported incomplete. The
                            // index then becomes 3, the loop stops because 3 is not below 2, and
                            // the bytes stay queued for the next receive.
                            for (int index = 0; index < commandMessage.Length - 1; /* nothing */)
                            {
                                // get index of end command character
                                var indexCommand = Array.FindIndex(commandMessage, index, (b) => b == 0x03);

                                // No further end byte means the frame is still arriving, so the
                                // queue is kept.
                                if (indexCommand < 0)
                                {
                                    OnStatus(null, ActivityType.Incoming, socketData.CurrentSocket.RemoteEndPoint.ToString(), string.Format("<< incomplete packet {0}", commandMessage.ByteArrayToHex(true)));
                                    break;
                                }

                                // end byte must not be escaped and the checksum byte must follow it
                                if (commandMessage[indexCommand - 1] != 0x10 && commandMessage.Length > (indexCommand + 1))
                                {
                                    // is the command message complete
                                    if (commandMessage.Take(indexCommand + 2).ToArray().ValidateCheckSum())
                                    {
                                        // Only the first indexCommand + 2 bytes are delivered; any
                                        // bytes after the checksum are cleared along with the
                                        // queue.
                                        _socketQueue.Clear();
                                        GetCommandMessage(commandMessage.Take(indexCommand + 2).ToArray(), socketData);
                                        break;
                                    }
                                    else
                                    {
                                        // A checksum failure empties the queue, but the scan goes
                                        // on through the local copy. A later end byte can still
                                        // give a frame, which is always taken from the start of
                                        // the buffer.
                                        OnStatus(null, ActivityType.Incoming, socketData.CurrentSocket.RemoteEndPoint.ToString(), string.Format("<< invalid checksum {0}", commandMessage.ByteArrayToHex(true)));
                                        _socketQueue.Clear();
                                    }
                                }
                                else
                                {
                                    // The end byte is escaped or its checksum has not arrived yet;
                                    // the queue is kept and the scan moves past this end byte.
                                    OnStatus(null, ActivityType.Incoming, socketData.CurrentSocket.RemoteEndPoint.ToString(), string.Format("<< incomplete packet {0}", commandMessage.ByteArrayToHex(true)));
                                }

                                // move past this end command character
                                index = indexCommand + 1;
                            }
                        }
                    }
                }
                else if (commandMessage.Length > 0 && commandMessage[0] == 0x06)
                {
                    // the rest of the packet may not be received yet so look for a null or 0xFF byte after the first
                    if (Array.FindIndex(commandMessage, 0, (b) => b == 0x00 || b == 0xFF) == 1)
                    {
                        // Example: for 06 00 41 the search returns 1, so 06 00 is delivered and
                        // the trailing 41 is cleared with the queue. A lone 06, or 06 41 00
                        // (search returns 2), leaves the queue untouched.
                        _socketQueue.Clear();
                        GetCommandMessage(commandMessage.Take(2).ToArray(), socketData);
                    }
                }
                else
                {
                    // A first byte other than 0x02 or 0x06 discards everything queued.
                    OnStatus(null, ActivityType.Incoming, socketData.CurrentSocket.RemoteEndPoint.ToString(), string.Format("<< invalid packet {0}", commandMessage.ByteArrayToHex(true)));
                    _socketQueue.Clear();
                }
            }
        }

        /// <summary>
        /// Final step for every accepted packet: a Status line with the hex bytes, then
        /// DataReceived with the client's end point. Both run on the receive callback before the
        /// next BeginReceive is posted, so an exception from a handler lands in the general catch
        /// of OnDataReceived and ends that client's receive loop.
        /// </summary>
        private void GetCommandMessage(byte[] commandMessage, SocketPacket socketData)
        {
            OnStatus(null, ActivityType.Incoming, socketData.CurrentSocket.RemoteEndPoint.ToString(), string.Format("<< complete packet {0}", commandMessage.ByteArrayToHex(true)));
            OnClientDataReceived(null, ActivityType.Incoming, socketData.CurrentSocket.RemoteEndPoint.ToString(), commandMessage);
        }

        /// <summary>
        /// Sends on the listed socket that matches the client's remote end point, and returns as
        /// soon as the send is posted. Nothing is sent when the list is empty or the matched socket
        /// is not connected. When no socket matches, First throws and the general catch reports it
        /// through Error.
        /// </summary>
        public void SendAsyncToCLient(Socket client, byte[] bytes)
        {
            try
            {
                if (workerSocketList.Count > 0)
                {
                    Socket clientConnection = workerSocketList.Where((s) => s.RemoteEndPoint == client.RemoteEndPoint).First();

                    if (clientConnection != null && clientConnection.Connected)
                    {
                        OnStatus(null, ActivityType.Outgoing, serverName, string.Format(">> sending {0} to client {1}", bytes.ByteArrayToHex(true), clientConnection.RemoteEndPoint.ToString()));

                        // DataSent fires right after BeginSend, before the bytes have actually
                        // gone out; SendAsyncCallback reports completion later.
                        clientConnection.BeginSend(bytes, 0, bytes.Length, SocketFlags.None, new AsyncCallback(SendAsyncCallback), clientConnection);

                        OnSent(null, ActivityType.Information, serverName, string.Format("{0} to client {1}", Encoding.Default.GetString(bytes), clientConnection.RemoteEndPoint.ToString()));
                    }
                }
            }
            catch (SocketException exSocket)
            {
                OnError(null, ActivityType.Error, serverName, string.Format("error {0}", exSocket.Message));
            }
            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, serverName, string.Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// Posts the same buffer to every socket that is connected when the call is made. The list
        /// is copied with ToList first, so the ForEach walks a separate list.
        /// </summary>
        public void SendAsyncBroadcast(byte[] bytes)
        {
            try
            {
                if (workerSocketList.Count > 0)
                {
                    var connections = workerSocketList.Where((s) => s.Connected).ToList();

                    if (connections != null)
                    {
                        connections.ForEach((s) =>
                            {
                                if (s.Connected)
                                {
                                    OnStatus(null, ActivityType.Outgoing, serverName, string.Format(">> sending {0} to client {1}", bytes.ByteArrayToHex(true), s.RemoteEndPoint.ToString()));

                                    try
                                    {
                                        // All pending sends share the one buffer array, so the
                                        // caller must not change it until every SendAsyncCallback
                                        // has run.
                                        s.BeginSend(bytes, 0, bytes.Length, SocketFlags.None, new AsyncCallback(SendAsyncCallback), s);
                                    }
                                    catch (SocketException exSocket)
                                    {
                                        OnError(null, ActivityType.Error, serverName, string.Format("error {0}", exSocket.Message));
                                        // Return leaves only this socket's lambda call and skips
                                        // its DataSent; the ForEach goes on to the next socket.
                                        return;
                                    }

                                    OnSent(null, ActivityType.Information, serverName, string.Format("{0} to client {1}", Encoding.Default.GetString(bytes), s.RemoteEndPoint.ToString()));
                                }
                            });
                    }
                }
            }
            catch (SocketException exSocket)
            {
                OnError(null, ActivityType.Error, serverName, string.Format("error {0}", exSocket.Message));
            }
            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, serverName, string.Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// Completion for both async send paths; AsyncState is the socket that was passed to
        /// BeginSend. EndSend rethrows any send failure here, where it becomes an Error event.
        /// </summary>
        private void SendAsyncCallback(IAsyncResult ar)
        {
            try
            {
                Socket sendSocket = (Socket)ar.AsyncState;
                sendSocket.EndSend(ar);

                OnStatus(null, ActivityType.Information, serverName, string.Format("{0} successful", sendSocket.RemoteEndPoint));

                sendDone.Set();
            }
            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, serverName, string.Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// Blocking version of SendAsyncToCLient. Socket.Send returns only after the send call
        /// completes, so DataSent here follows that call. The matching rule, the empty-list case
        /// and the no-match case are the same as in the async version.
        /// </summary>
        public void SendSyncToCLient(Socket client, byte[] bytes)
        {
            try
            {
                if (workerSocketList.Count > 0)
                {
                    Socket clientConnection = workerSocketList.Where((s) => s.RemoteEndPoint == client.RemoteEndPoint).First();

                    if (clientConnection != null && clientConnection.Connected)
                    {
                        OnStatus(null, ActivityType.Outgoing, serverName, string.Format(">> sending {0} to client {1}", bytes.ByteArrayToHex(true), clientConnection.RemoteEndPoint.ToString()));

                        clientConnection.Send(bytes);

                        OnSent(null, ActivityType.Information, serverName, string.Format("{0} to client {1}", Encoding.Default.GetString(bytes), clientConnection.RemoteEndPoint.ToString()));
                    }
                }
            }
            catch (SocketException exSocket)
            {
                OnError(null, ActivityType.Error, serverName, string.Format("error {0}", exSocket.Message));
            }
            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, serverName, string.Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// Sends to the clients one after another on the caller's thread, so one slow client delays
        /// every client after it.
        /// </summary>
        public void SendSyncBroadcast(byte[] bytes)
        {
            try
            {
                if (workerSocketList.Count > 0)
                {
                    var connections = workerSocketList.Where((s) => s.Connected).ToList();

                    if (connections != null)
                    {
                        // A failure on one client is reported and skipped, so clients after it still
                        // get the message.
                        connections.ForEach((s) =>
                        {
                            if (s.Connected)
                            {
                                OnStatus(null, ActivityType.Outgoing, serverName, string.Format(">> sending {0} to client {1}", bytes.ByteArrayToHex(true), s.RemoteEndPoint.ToString()));

                                try
                                {
                                    s.Send(bytes);
                                }
                                catch (SocketException exSocket)
                                {
                                    OnError(null, ActivityType.Error, serverName, string.Format("error {0}", exSocket.Message));
                                    return;
                                }

                                OnSent(null, ActivityType.Information, serverName, string.Format("{0} to client {1}", Encoding.Default.GetString(bytes), s.RemoteEndPoint.ToString()));
                            }
                        });
                    }
                }
            }
            catch (SocketException exSocket)
            {
                OnError(null, ActivityType.Error, serverName, string.Format("error {0}", exSocket.Message));
            }
            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, serverName, string.Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// Stops the listener and drops every client; a later ServerStartListening creates a new
        /// listening socket.
        /// </summary>
        public void ServerClose()
        {
            CloseSockets();
        }

        /// <summary>
        /// Accept callback. It finishes the accept, registers the client, starts its receive loop
        /// and only then posts the next accept, so an exception in any earlier step leaves no
        /// accept pending.
        /// </summary>
        protected void OnClientConnect(IAsyncResult ar)
        {
            try
            {
                Socket workerSocket = _serverSocket.EndAccept(ar);

                // With lingering off, Close returns at once instead of waiting for unsent data.
                LingerOption lingerOption = new LingerOption(false, 0);
                workerSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Linger, lingerOption);

                workerSocketList.Add(workerSocket);

                // Both lists get the new client together; the end point strings stored here are
                // what the disconnect path matches on.
                connectedClientsList.Add(new Clients { LocalEndPoint = workerSocket.LocalEndPoint.ToString(), RemoteEndPoint = workerSocket.RemoteEndPoint.ToString() });

                OnClientConnected(null, ActivityType.Information, workerSocket.RemoteEndPoint.ToString());

                // The remote end point is captured now, while the socket still reports it, and it
                // travels in every SocketPacket for this client.
                WaitForData(workerSocket, workerSocket.RemoteEndPoint);

                _serverSocket.BeginAccept(new AsyncCallback(OnClientConnect), null);
            }
            catch (ObjectDisposedException exDisposed)
            {
                // Reached when the listener has been closed under a pending accept. The remaining
                // client lists are cleaned up and the event is raised as a Warning rather than an
                // Error.
                CleanUpConnectionsList();
                OnError(null, ActivityType.Warning, serverName, string.Format("error {0}", exDisposed.Message));
            }
            catch (SocketException exSocket)
            {
                OnError(null, ActivityType.Error, serverName, string.Format("error {0}", exSocket.Message));
            }
            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, serverName, string.Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// Receive callback for one chunk from one client. A positive byte count is queued and
        /// processed, and then the next receive is posted; a zero count ends the loop for that
        /// client.
        /// </summary>
        protected void OnDataReceived(IAsyncResult ar)
        {
            SocketPacket tmpSocketPacket = null;
            try
            {
                SocketPacket socketData = (SocketPacket)ar.AsyncState;
                tmpSocketPacket = socketData;

                // EndReceive returns 0 when the peer has closed its side of the connection.
                int bytesReceived = socketData.CurrentSocket.EndReceive(ar);

                if (bytesReceived > 0)
                {
                    // The packet is new for each receive, so sb holds only this chunk and no byte
                    // is queued twice. Latin-1 keeps every byte as it came (Encoding.Default is UTF-8
                    // under Mono and turns bytes above 0x7F, such as checksums, into U+FFFD).
                    socketData.sb.Append(Encoding.GetEncoding(28591).GetString(socketData.dataBuffer, 0, bytesReceived));

                    Encoding.GetEncoding(28591).GetBytes(socketData.sb.ToString()).ToList().ForEach((b) => _socketQueue.Enqueue(b));

                    OnStatus(null, ActivityType.Information, socketData.CurrentSocket.RemoteEndPoint.ToString(), string.Format("bytes currently in socket received queue {0}", _socketQueue.ToArray().ByteArrayToHex(true)));

                    // Framing runs before the next receive is posted, so the chunks from one
                    // client are processed in the order they arrived.
                    ProcessReceivedBytesQueue(socketData);

                    WaitForData(socketData.CurrentSocket, socketData.CurrentSocket.RemoteEndPoint);
                }
                else
                {
                    // Because each receive gets a new packet, sb is empty here. A zero-byte read
                    // therefore skips both branches that process data and reaches the throw, whose
                    // ConnectionReset code is 10054 and so leads into the disconnect cleanup
                    // below.
                    if (socketData.sb.Length > 1)
                    {
                        ProcessReceivedBytesQueue(socketData);
                    }
                    else if (socketData.sb.Length == 0)
                    {
                        throw new SocketException((int)SocketError.ConnectionReset);
                    }

                    _receiveDone.Set();
                }
            }
            catch (ObjectDisposedException exDisposed)
            {
                // The socket was closed while this receive was pending, for example by
                // CleanUpConnectionsList; the loop ends with a Warning.
                OnError(null, ActivityType.Warning, serverName, string.Format("error {0}", exDisposed.Message));
            }
            catch (SocketException exSocket)
            {
                // 10054 is WSAECONNRESET. The client is removed from both lists, and its socket is
                // shut down and closed. A reset socket no longer gives its RemoteEndPoint, so the
                // client is found by the end point its packet keeps from the accept, and the
                // socket is the packet's own.
                if (exSocket.ErrorCode == 10054)
                {
                    OnStatus(null, ActivityType.Information, serverName, string.Format("client {0} : disconnected", tmpSocketPacket.remoteEndPoint.ToString()));

                    // Only the first entry with that end point string is removed.
                    var client = connectedClientsList.Where((c) => c.RemoteEndPoint == tmpSocketPacket.remoteEndPoint.ToString()).First();

                    if (client != null)
                    {
                        connectedClientsList.Remove(client);
                    }

                    // Matched by reference to the packet's own socket, not by end point.
                    var disconnectedSocket = workerSocketList.Where((s) => s == tmpSocketPacket.CurrentSocket).First();

                    if (disconnectedSocket != null)
                    {
                        try
                        {
                            disconnectedSocket.Shutdown(SocketShutdown.Both);
                        }
                        catch (SocketException)
                        {
                            // A reset socket refuses Shutdown (not connected); it is closed all the same.
                        }
                        disconnectedSocket.Close();
                        // Once the socket is out of workerSocketList, the send methods no longer
                        // reach this client.
                        workerSocketList.Remove(disconnectedSocket);
                    }
                }
                else
                {
                    // Any other socket error is reported, but the client stays in both lists and
                    // no new receive is posted.
                    OnError(null, ActivityType.Error, serverName, string.Format("error {0}", exSocket.Message));
                }
            }
            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, serverName, string.Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// Posts one receive of up to 1024 bytes with a new SocketPacket. It is called once after
        /// the accept and again after each non-empty chunk, so each client has at most one receive
        /// pending.
        /// </summary>
        private void WaitForData(Socket socket, System.Net.EndPoint clientRemoteEndPoint)
        {
            try
            {
                if (_pfnWorkerCallBack == null)
                {
                    _pfnWorkerCallBack = new AsyncCallback(OnDataReceived);
                }

                SocketPacket theSocPkt = new SocketPacket(socket, clientRemoteEndPoint);

                socket.BeginReceive(theSocPkt.dataBuffer, 0, theSocPkt.dataBuffer.Length, SocketFlags.None, _pfnWorkerCallBack, theSocPkt);
            }
            catch (SocketException exSocket)
            {
                OnError(null, ActivityType.Error, serverName, string.Format("error {0}", exSocket.Message));
            }
            catch (Exception ex)
            {
                OnError(null, ActivityType.Error, serverName, string.Format("error {0}", ex.Message));
            }
        }

        /// <summary>
        /// Raises Listening(false) first, then shuts down and closes the listener and clears the
        /// client lists. If Shutdown or Close throws a SocketException, CleanUpConnectionsList does
        /// not run; code 10057 still closes the listener, and any other code ends with no Error
        /// event.
        /// </summary>
        private void CloseSockets()
        {
            try
            {
                if (_serverSocket != null)
                {
                    OnListening(null, ActivityType.Information, serverName, false);
                    _serverSocket.Shutdown(SocketShutdown.Both);
                    _serverSocket.Close();

                    CleanUpConnectionsList();
                }
            }
            catch (SocketException exSocket)
            {
                if (exSocket.ErrorCode == 10057)
                {
                    _serverSocket.Close();
                }
            }
        }

        /// <summary>
        /// Copies out the connected sockets, empties both lists, then shuts every copied socket
        /// down before closing any of them. Sockets that were no longer connected are only dropped
        /// from the list, not closed.
        /// </summary>
        private void CleanUpConnectionsList()
        {
            if (workerSocketList.Count > 0)
            {
                var connections = workerSocketList.Where((s) => s.Connected).ToList();

                workerSocketList.Clear();
                connectedClientsList.Clear();

                if (connections != null)
                {
                    connections.ForEach((s) => s.Shutdown(SocketShutdown.Both));
                    connections.ForEach((s) => s.Close());
                }
            }
        }
    }
}
