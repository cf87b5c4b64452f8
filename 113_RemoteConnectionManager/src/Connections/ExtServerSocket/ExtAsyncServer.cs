/*
 * Runs a TCP listener that accepts several clients, buffers their ASCII input, and cuts it into
 * frames bounded by configured start and end characters, with an optional trailing checksum. Each
 * accepted frame or heartbeat is ACKed or NACKed, then put on a receive queue. A timer pops one
 * entry at a time, only while none of the six BackgroundWorkers is busy, and dispatches it by the
 * character after the start marker. The workers trace the message, save it through dataManager and
 * queue it for forwarding. A second timer drains that queue, looking up a target in XML connection
 * tables by APU or ESN and opening an outbound ExtAsyncClient per message. XMLDocumentPath must be
 * set before ServerStartListening, because framing characters, ACK/NACK, heartbeat and checksum
 * settings are all read from that document during the call.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml;
using System.ComponentModel;
using System.IO;

using RemoteConnectionManager.WeakEvents;
using RemoteConnectionManager.WeakEvents.Interfaces;
using RemoteConnectionManager.Helpers;
using RemoteConnectionManager.Connections.EventArgs;
using RemoteConnectionManager.Connections.Enums;
using RemoteConnectionManager.Connections.Timers;
using RemoteConnectionManager.Connections.Manager;
using RemoteConnectionManager.Connections.ExtClientSocket;
using RemoteConnectionManager.Connections.ExtServerSocket;
using RemoteConnectionManager.Connections.RawMessages;
using RemoteConnectionManager.DatabaseManagers.Btrieve;

namespace RemoteConnectionManager.Connections.ExtServerSocket
{
    public class ExtAsyncServer : IEventBoardSubscriber
    {

        #region MEMBER VARIABLES

        //client objects
        private BackgroundWorker type1Worker = new BackgroundWorker();
        /// <summary>
        /// One worker per dispatched message kind. OnReceiveQueueTimedEvent only pops a message
        /// while all six are idle, so RunWorkerAsync is never called on a busy worker through the
        /// queue path. Each worker's completion handler re-arms the receive timer.
        /// </summary>
        private BackgroundWorker type2Worker = new BackgroundWorker();
        private BackgroundWorker type3Worker = new BackgroundWorker();
        private BackgroundWorker type5Worker = new BackgroundWorker();
        private BackgroundWorker type9Worker = new BackgroundWorker();
        private BackgroundWorker typeInformCADWorker = new BackgroundWorker();
        /// <summary>
        /// Accumulates received text across reads until a frame or heartbeat is recognised. It is a
        /// single buffer for the whole server, not one per client. It is emptied when a frame is
        /// handed on and in every receive error path.
        /// </summary>
        public StringBuilder localSB = new StringBuilder();

        //server objects
        AsyncCallback pfnWorkerCallBack;
        /// <summary>
        /// The listening socket; it is also the sender passed to most trace events, so it must
        /// exist before tracing calls that dereference it, such as WriteData's IsBound checks.
        /// </summary>
        private Socket serverSocket;
        /// <summary>
        /// Incremented with Interlocked on every accept and decremented on a zero-byte read. Its
        /// value right after the increment becomes the client number of the new connection.
        /// </summary>
        private int clientCount;
        /// <summary>
        /// Frame start and end characters, parsed from hex text in the XML Properties node. Until
        /// SetDeviceAndConnectionProperties runs they hold the default char value.
        /// </summary>
        private char STX;
        private char ETX;
        /// <summary>
        /// Used only by OnElapsed: it is stripped from the configured heartbeat and then appended
        /// once as its terminator.
        /// </summary>
        private char CR = (char)int.Parse("0d", System.Globalization.NumberStyles.AllowHexSpecifier);
        /// <summary>
        /// Ten slots filled from two-digit hex pairs in the config. DoAckNack sends only slots 0
        /// and 1, which come from the first two pairs.
        /// </summary>
        private char[] ACK = new char[10];
        private char[] NACK = new char[10];
        /// <summary>
        /// Null until a HEARTBEAT node is read. It is compared against the whole receive buffer to
        /// detect an incoming heartbeat, and it is the source of the outgoing heartbeat text.
        /// </summary>
        private char[] HEARTBEAT;
        /// <summary>
        /// Compared in OnElapsed with stopWatch.ElapsedTime.Minutes, and passed to
        /// StopWatch.SetTargetTime.
        /// </summary>
        private int heartbeatInterval;
        private bool ackNackEnable;
        private bool heartbeatEnable = false;
        private bool useChecksum;
        private string checksumType;
        private StopWatch stopWatch;
        /// <summary>
        /// Filled by SaveMessageToDatabase through ref parameters. PushMessageOnForwardingQueue
        /// copies the current values into each queued ForwardingMessage so later saves cannot
        /// change them.
        /// </summary>
        private string APU = String.Empty;
        private string ESN = String.Empty;
        /// <summary>
        /// Scratch values reset and filled by ForwardMessage for each table match, then passed to
        /// SendAsAPU or SendAsESN.
        /// </summary>
        private string tmpComputerName = String.Empty;
        private string tmpIPAddress = String.Empty;
        private string tmpPort = String.Empty;
        /// <summary>
        /// Written by clientConnectedAPU and clientConnectedESN, and read right after SocketConnect
        /// returns to decide whether to send. It is one flag shared by every forwarding client this
        /// server creates.
        /// </summary>
        private bool clientIsConnected = false;
        private EventBoard _eventBoard;
        private DataManager dataManager;
        /// <summary>
        /// XPath strings chosen by get911Format. They are reset to empty at the start of each call,
        /// so a failed lookup leaves both empty. useParserNode drives DisplayIncomingMessageParsed,
        /// and useDatabaseMapNode is passed to SaveMessageToDatabase.
        /// </summary>
        private string useParserNode = String.Empty;
        private string useDatabaseMapNode = String.Empty;
        /// <summary>
        /// Holds the value from btrieveManager.GetGuid that SendAsAPU places in the framed message
        /// it sends.
        /// </summary>
        private string tmpGuid = String.Empty;
        /// <summary>
        /// Holds the frame being cut out inside ProcessDataReceived. It is a field rather than a
        /// local and is reset to empty after each use.
        /// </summary>
        private string messageString = string.Empty;
        /// <summary>
        /// Passed by ref to every SaveMessageToDatabase call, and asked for a new guid before each
        /// forwarding connection.
        /// </summary>
        BtrieveManager btrieveManager = new BtrieveManager();

        /// <summary>
        /// Complete frames and heartbeats waiting for dispatch. PushMessageOnReceiveQueue fills it
        /// and each receive-timer tick takes at most one entry.
        /// </summary>
        private LockingQueue<string> _receiveQueue = new LockingQueue<string>(100);
        private System.Timers.Timer _receiveQueueTimer = new System.Timers.Timer();
        /// <summary>
        /// Zero for a new instance, so the constructor assigns the default interval.
        /// </summary>
        private double _receiveQueueInterval;

        /// <summary>
        /// Messages already saved and waiting to be sent on, each paired with the APU and ESN
        /// captured when it was queued.
        /// </summary>
        private LockingQueue<ForwardingMessage> _forwardingQueue = new LockingQueue<ForwardingMessage>(100);
        private System.Timers.Timer _forwardingQueueTimer = new System.Timers.Timer();
        private double _forwardingQueueInterval;

        /// <summary>
        /// Both IDs come from XML attributes in SetDeviceAndConnectionID and are stamped on every
        /// DisplayDataEventArgs and copied into dataManager before each save.
        /// </summary>
        private string deviceID;
        private string connectionID;
        /// <summary>
        /// Sockets accepted by OnClientConnect. ServerSendBroadcast writes to every non-null
        /// connected entry, and CloseSockets closes every non-null entry. A zero-byte read removes
        /// the socket, and one receive error path sets its slot to null instead.
        /// </summary>
        private List<Socket> workerSocketList = new List<Socket>();
        /// <summary>
        /// Null until XMLDocumentPath is set. Every configuration step checks it, or fails inside
        /// its own try block, so an unset document leaves the defaults in place.
        /// </summary>
        private XmlDocument xmlDocument;
        private string xmlDocumentPath;
        /// <summary>
        /// Selects how outgoing and parsed text is traced: ASCII as is, hex via ConvertStringToHex,
        /// or trimmed text for any other value.
        /// </summary>
        private TraceFormatType currentTraceFormatType;
        /// <summary>
        /// The workers act only on Parsed or Raw. Any other value makes them trace the arrival and
        /// do nothing else, so nothing is saved or forwarded.
        /// </summary>
        private MessageFormatType currentMessageFormatType;
        private string serverName;
        
        /// <summary>
        /// Parsed with IPAddress.Parse in ServerStartListening, so it must be a literal address,
        /// not a host name.
        /// </summary>
        private string listenIPAddress;
        private int listenPort;
        private AddressFamily addressFamily;
        private SocketType socketType;
        private ProtocolType protocolType;
        private int bufferSize;
        
        #endregion

        #region PRIVATE FUNCTIONALITY
        /// <summary>
        /// Enqueues and then arms the timer only if it is off. While a message is being dispatched
        /// the timer stays off, so pushing during that time re-arms it, and
        /// OnReceiveQueueTimedEvent still waits for idle workers.
        /// </summary>
        private void PushMessageOnReceiveQueue(string message)
        {
            _receiveQueue.Enqueue(message);

            if (!(_receiveQueueTimer.Enabled) && !(_receiveQueue.IsEmpty))
            {
                EnablelockingReceiveQueueTimer(true);
            }
        }

        /// <summary>
        /// Takes one entry and dispatches it. A null or empty entry is dropped without dispatch,
        /// and then nothing re-arms the timer until the next push or worker completion.
        /// </summary>
        private void PopMessageOnReceiveQueue()
        {
            string MessageString = null;

            if (_receiveQueue.TryDequeue(100, out MessageString) && MessageString != null && !(string.IsNullOrEmpty(MessageString)) == true)
            {
                Process911Message(MessageString);
            }

            MessageString = null;
        }

        private void EnablelockingReceiveQueueTimer(bool timerEnable)
        {
            _receiveQueueTimer.Enabled = timerEnable;
        }

        /// <summary>
        /// A System.Timers.Timer raises this on a thread-pool thread. The timer is turned off
        /// before popping so no further tick dispatches while this one is still handing the message
        /// to a worker. The worker's completion handler, or the heartbeat, disconnect and no-type
        /// handlers, turn it back on.
        /// </summary>
        private void OnReceiveQueueTimedEvent(object source, System.Timers.ElapsedEventArgs e)
        {
            //wait for current end of queue transaction to complete
            if (!(_receiveQueue.IsEmpty) && !(type1Worker.IsBusy) && !(type2Worker.IsBusy) && !(type3Worker.IsBusy) && !(type5Worker.IsBusy) && !(type9Worker.IsBusy) && !(typeInformCADWorker.IsBusy))
            {
                EnablelockingReceiveQueueTimer(false);
                PopMessageOnReceiveQueue();
            }
        }

        /// <summary>
        /// Public entry that traces the message, queues it with the current APU and ESN, and arms
        /// the forwarding timer if it is off and the queue is not empty.
        /// </summary>
        public void PushMessageOnForwardingQueue(string message)
        {
            OnDisplayData(serverSocket, TraceOptionType.Outgoing, TraceLevelType.Information, "Message Queued: " + message);
            //the APU and ESN of this message's save go with it, as later saves overwrite the fields
            ForwardingMessage fwdmsg = new ForwardingMessage();
            fwdmsg.Message = message;
            fwdmsg.APU = APU;
            fwdmsg.ESN = ESN;
            _forwardingQueue.Enqueue(fwdmsg);

            if (!(_forwardingQueueTimer.Enabled) && !(_forwardingQueue.IsEmpty))
            {
                EnablelockingForwardingQueueTimer(true);
            }
        }

        /// <summary>
        /// Forwards one message synchronously on the timer thread, so a slow outbound connection
        /// delays the next tick. Afterwards the timer is re-armed if more entries remain.
        /// </summary>
        private void PopMessageOnForwardingQueue()
        {
            ForwardingMessage fwdmsg = null;

            if (_forwardingQueue.TryDequeue(100, out fwdmsg) && fwdmsg != null && !(string.IsNullOrEmpty(fwdmsg.Message)) == true)
            {
                OnDisplayData(serverSocket, TraceOptionType.Outgoing, TraceLevelType.Information, "Message Forwarding: " + fwdmsg.Message);
                ForwardMessage(fwdmsg.Message, fwdmsg.APU, fwdmsg.ESN);
            }

            fwdmsg = null;

            // The timer was turned off by the tick that called this method, so it is switched back
            // on here while work remains.
            if (!(_forwardingQueue.IsEmpty) && !(_forwardingQueueTimer.Enabled))
            {
                EnablelockingForwardingQueueTimer(true);
            }
        }

        private void EnablelockingForwardingQueueTimer(bool timerEnable)
        {
            _forwardingQueueTimer.Enabled = timerEnable;
        }

        /// <summary>
        /// Unlike the receive side, this does not wait for any worker. Disabling first keeps one
        /// tick from overlapping a forward still in progress.
        /// </summary>
        private void OnForwardingQueueTimedEvent(object source, System.Timers.ElapsedEventArgs e)
        {
            //wait for current end of queue transaction to complete
            if (!(_forwardingQueue.IsEmpty))
            {
                EnablelockingForwardingQueueTimer(false);
                PopMessageOnForwardingQueue();
            }
        }

        //This function raises the event board DisplayData event
        protected void OnDisplayData(object sender, TraceOptionType optionType, TraceLevelType levelType, string msg)
        {
            // Every trace carries the connection and device IDs current at the time of the call.
            DisplayDataEventArgs e = new DisplayDataEventArgs();
            e.ConnectionID = connectionID;
            e.DeviceID = deviceID;
            e.TraceOption = optionType;
            e.TraceLevel = levelType;
            e.Msg = msg;
            // Local time, month/day/year with a 24-hour clock, wrapped in parentheses.
            e.TimeStamp = "(" + DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss") + ")";

            _eventBoard.PostEvent(sender, e);
        }

        /// <summary>
        /// Receives events posted to the board this server subscribes to and ignores them.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
        }

        #endregion

        #region PUBLIC FUNCTIONALITY

        /// <summary>
        /// Registers with the event board, creates the DataManager on the same board, wires each
        /// worker's work and completion handlers, and configures both queue timers. The timers are
        /// created disabled and only start when something is queued.
        /// </summary>
        public ExtAsyncServer(EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            dataManager = new DataManager(_eventBoard);
            
            type1Worker.DoWork += new DoWorkEventHandler(OnType1Work);
            type1Worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnType1WorkCompleted);

            type2Worker.DoWork += new DoWorkEventHandler(OnType2Work);
            type2Worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnType2WorkCompleted);

            type3Worker.DoWork += new DoWorkEventHandler(OnType3Work);
            type3Worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnType3WorkCompleted);

            type5Worker.DoWork += new DoWorkEventHandler(OnType5Work);
            type5Worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnType5WorkCompleted);

            type9Worker.DoWork += new DoWorkEventHandler(OnType9Work);
            type9Worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnType9WorkCompleted);

            typeInformCADWorker.DoWork += new DoWorkEventHandler(OnTypeInformCADWork);
            typeInformCADWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnTypeInformCADWorkCompleted);

            // A fresh instance has 0 here, so each timer gets a 250 ms interval.
            if (_receiveQueueInterval == 0)
            {
                _receiveQueueInterval = Convert.ToDouble(250);
            }           
            _receiveQueueTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnReceiveQueueTimedEvent);
            _receiveQueueTimer.Interval = _receiveQueueInterval;

            if (_forwardingQueueInterval == 0)
            {
                _forwardingQueueInterval = Convert.ToDouble(250);
            }
            _forwardingQueueTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnForwardingQueueTimedEvent);
            _forwardingQueueTimer.Interval = _forwardingQueueInterval;
        }

        #region PUBLIC PROPERTIES

        //This property gets or sets the device ID
        public string DeviceID
        {
            get { return deviceID;}
            set { deviceID = value; }
        }

        //This property gets or sets the connection ID
        public string ConnectionID
        {
            get { return connectionID; }
            set { connectionID = value; }
        }

        //This property sets the xml document path
        public string XMLDocumentPath
        {
            // Loading happens at assignment. A missing or malformed file throws from this setter
            // to the caller, and xmlDocument is then left as a new, empty document rather than
            // null.
            set 
            { 
                xmlDocumentPath = value;
                xmlDocument = new XmlDocument();
                xmlDocument.Load(xmlDocumentPath);
            }
        }

        //This property gets or sets the trace option
        public TraceFormatType CurrentTraceFormatType
        {
            get { return currentTraceFormatType; }
            set { currentTraceFormatType = value; }
        }

        //This property gets or sets the trace option
        public MessageFormatType CurrentMessageFormatType
        {
            get { return currentMessageFormatType; }
            set { currentMessageFormatType = value; }
        }

        //This property gets or sets the server name
        public string ServerName
        {
            get { return serverName; }
            set { serverName = value; }
        }
        
        //This property gets the worker socket list
        public List<Socket> WorkerSocketList
        {
            // Returns the live list, so callers see and can change the same sockets the server
            // broadcasts to.
            get { return workerSocketList; }
        }

        //This property gets or sets the listen ip address
        public string ListenIPAddress
        {
            get { return listenIPAddress; }
            set { listenIPAddress = value; }
        }

        //This property gets or sets the listen port
        public int ListenPort
        {
            get { return listenPort; }
            set { listenPort = value; }
        }

        //This property gets or sets the address family, which is an IPv4 device
        public AddressFamily AddressFamily
        {
            get { return addressFamily; }
            set { addressFamily = value; }
        }

        //This property gets or sets the socket type which is a stream type TCP packet
        public SocketType SocketType
        {
            get { return socketType; }
            set { socketType = value; }
        }

        //This property gets or sets the protocol type which is a TCP packet
        public ProtocolType ProtocolType
        {
            get { return protocolType; }
            set { protocolType = value; }
        }

        //This property gets or sets the buffer size
        public int BufferSize
        {
            get { return bufferSize; }
            set { bufferSize = value; }
        }                

        #endregion

        #region PUBLIC EVENTS

        //This function raises the event Error
        public event ServerErrorEventHandler Error;
        /// <summary>
        /// The trace and the event both happen only when Error has a subscriber. Without one,
        /// errors reported here are neither traced nor raised.
        /// </summary>
        protected void OnError(object sender, string serverName, string errorMsg)
        {
            if (Error != null)
            {   
                OnDisplayData(serverSocket, TraceOptionType.All, TraceLevelType.Error, errorMsg);
                ServerErrorEventArgs e = new ServerErrorEventArgs();
                e.ServerName = serverName;
                e.ErrorMsg = errorMsg;
                Error(sender, e);
            }
        }

        //This function raises the event DataReceived
        public event ServerDataReceivedEventHandler DataReceived;
        /// <summary>
        /// Raises DataReceived with the full buffered text of a frame before it is parsed. It
        /// shares the name of the async receive callback below but is a separate overload.
        /// </summary>
        protected void OnDataReceived(object sender, string serverName, int clientNumber, string receivedMsg)
        {
            if (DataReceived != null)
            {
                ServerDataReceivedEventArgs e = new ServerDataReceivedEventArgs();
                e.ServerName = serverName;
                e.ClientNumber = clientNumber;
                e.ReceivedMsg = receivedMsg;
                DataReceived(sender, e);
            }
        }

        //This function raises the event Listening
        public event ListeningEventHandler Listening;
        /// <summary>
        /// As with OnError, the trace is written only when Listening has a subscriber.
        /// </summary>
        protected void OnListening(object sender, string serverName, bool isListening)
        {
            if (Listening != null)
            {                
                OnDisplayData(serverSocket, TraceOptionType.All, TraceLevelType.Information, "Is Listening on server " + serverName + "?  " + isListening.ToString());
                ListeningEventArgs e = new ListeningEventArgs();
                e.IsListening = isListening;
                e.ServerName = serverName;
                Listening(sender, e);
            }
        }

        //This function raises the event ClientConnected
        public event ClientConnectedEventHandler ClientConnected;
        /// <summary>
        /// Reads both endpoints from the accepted socket for the trace; this runs only when
        /// ClientConnected has a subscriber.
        /// </summary>
        protected void OnClientConnected(object sender, string serverName, Socket clientSocket, int clientNumber)
        {
            if (ClientConnected != null)
            {
                OnDisplayData(serverSocket, TraceOptionType.All, TraceLevelType.Information, "Client connected as number " + clientNumber.ToString() + " at localendpoint " + clientSocket.LocalEndPoint.ToString() + " remoteendpoint " + clientSocket.RemoteEndPoint.ToString());                
                ClientConnectedEventArgs e = new ClientConnectedEventArgs();
                e.ServerName = serverName;
                e.ClientSocket = clientSocket;
                e.ClientNumber = clientNumber;
                ClientConnected(sender, e);
            }
        }
        #endregion

        //This function starts listening for client connections
        public bool ServerStartListening(AddressFamily addressFamily, SocketType socketType, ProtocolType protocolType)
        {
            // Uses the parameters, not the AddressFamily, SocketType and ProtocolType properties.
            // Order: create, bind, listen with a backlog of 25, raise Listening, start accepting,
            // then read IDs and settings from XML and start the heartbeat. Because the settings
            // come last, an exception while reading them is caught below, raising Listening(false)
            // and returning false, although the socket is already listening.
            bool isListening = false;

            try
            {
                serverSocket = new Socket(addressFamily, socketType, protocolType);
                connectionID = ""; //connection not made yet

                OnDisplayData(serverSocket, TraceOptionType.All, TraceLevelType.Information, "Attempting to start listening on: " + listenIPAddress + "/" + listenPort.ToString());
                
                // A malformed address throws FormatException here, which the general catch
                // reports.
                IPEndPoint ep = new IPEndPoint(IPAddress.Parse(listenIPAddress), listenPort);
                serverSocket.Bind(ep);
                serverSocket.Listen(25);
                OnListening(serverSocket, serverName, true);
                serverSocket.BeginAccept(new AsyncCallback(OnClientConnect), null);

                SetDeviceAndConnectionID();
                SetDeviceAndConnectionProperties();
                SetHeartbeat();

                isListening = true;
            }
            catch (SocketException se)
            {
                // serverSocket is null when no socket has been created yet, for example if the
                // first Socket constructor call threw. In that case the error is reported with no
                // sender and an empty server name.
                if(serverSocket != null)
                {
                    OnError(serverSocket, serverName, se.Message);
                    OnListening(serverSocket, serverName, false);
                    isListening = false;
                }
                else
                {
                    OnError(null, "", se.Message);
                    OnListening(null, "", false);
                    isListening = false;
                }
            }
            catch (Exception ex)
            {
                if (serverSocket != null)
                {
                    OnError(serverSocket, serverName, ex.Message);
                    OnListening(serverSocket, serverName, false);
                    isListening = false;
                }
                else
                {
                    OnError(null, "", ex.Message);
                    OnListening(null, "", false);
                    isListening = false;
                }
            }

            return isListening;
        }

        //This function runs when a client connects
        protected void OnClientConnect(IAsyncResult ar)
        {
            try
            {
                Socket clientSocket = serverSocket.EndAccept(ar); //incoming connection here!

                // The client number is the count after the increment. The first client gets 1, and
                // if it disconnects and the count returns to 0, the next client also gets 1.
                Interlocked.Increment(ref clientCount);

                workerSocketList.Add(clientSocket);

                OnClientConnected(serverSocket, serverName, clientSocket, clientCount);
                WaitForData(clientSocket, clientCount);

                serverSocket.BeginAccept(new AsyncCallback(OnClientConnect), null);
            }
            catch (SocketException se)
            {
                OnError(serverSocket, serverName, se.Message);
            }
            catch (Exception ex)
            {
                OnError(serverSocket, serverName, ex.Message);
            }            
        }

        //This class handles client activity
        private void WaitForData(Socket socket, int clientNumber)
        {
            try
            {
                if (pfnWorkerCallBack == null)
                {
                    pfnWorkerCallBack = new AsyncCallback(OnDataReceived);                    
                }

                SocketPacket theSocPkt = new SocketPacket(socket, clientNumber);               
                socket.BeginReceive(theSocPkt.dataBuffer, 0, theSocPkt.dataBuffer.Length, SocketFlags.None, pfnWorkerCallBack, theSocPkt);
            }
            catch (SocketException se)
            {
                OnError(serverSocket, serverName, se.Message);
            }
            catch (Exception ex)
            {
                OnError(serverSocket, serverName, ex.Message);
            }
        }    

        //This function runs when a client has data ready to be processed by the server
        public void OnDataReceived(IAsyncResult ar)
        {
            string dataReceivedString = string.Empty;           
            SocketPacket theSockId = (SocketPacket)ar.AsyncState;

            try
            {
                Socket currentSocket = theSockId.currentSocket;
                // Returns the number of bytes read; 0 means the peer closed its side.
                int bytes = theSockId.currentSocket.EndReceive(ar);

                if(bytes > 0)
                {
                    string s = string.Empty;
                    // ASCII decoding turns any byte above 127 into '?'.
                    s = Encoding.ASCII.GetString(theSockId.dataBuffer, 0, bytes);
                    theSockId.sb.Append(s);

                    OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, "Server Socket Data Buffer = " + s);
                    OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Original, "Server Socket Data Buffer (Raw) = " + theSockId.sb.ToString());

                    // The packet's own builder holds only this read, since WaitForData creates a
                    // new packet each time; localSB is what carries partial frames between reads.
                    localSB.Append(theSockId.sb.ToString());
                    char[] ct = localSB.ToString().ToCharArray();
                    HeartbeatComparer hc = new HeartbeatComparer();
                    bool isHeartbeat = hc.Equals(ct, HEARTBEAT);
                    if(isHeartbeat) { OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, ">>>>>>> Value of isHeartbeat = " + isHeartbeat.ToString()); }

                    // Completeness only checks that both characters occur somewhere, not their
                    // order; ProcessDataReceived checks the order. The non-short-circuit |
                    // evaluates both sides. Example: a read of "A" STX "B" leaves the buffer
                    // incomplete, and a later read of "C" ETX makes it "A" STX "BC" ETX, which is
                    // passed on.
                    if (((localSB.ToString().Contains(Convert.ToString(STX)) && localSB.ToString().Contains(Convert.ToString(ETX))) | isHeartbeat) == true)
                    {
                        dataReceivedString = localSB.ToString();
                        // Both buffers are emptied before parsing, so whatever ProcessDataReceived
                        // does not take from this text is not kept for the next read.
                        OnDataReceived(currentSocket, serverName, theSockId.clientNumber, dataReceivedString); //notify client that data received
                        theSockId.sb.Length = 0;
                        localSB.Length = 0;

                        ProcessDataReceived(dataReceivedString, isHeartbeat);
                        // The next receive is posted only after processing returns, so each client
                        // has at most one receive outstanding and its frames are handled in
                        // arrival order.
                        WaitForData(theSockId.currentSocket, theSockId.clientNumber); //keep receiving
                    }
                    else
                    {
                        // The partial text stays in localSB and another receive is posted to
                        // collect the rest.
                        OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Warning, "Incomplete message");
                        int charCount = CountChars(localSB.ToString());
                        OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Warning, "Character count = " + charCount.ToString());
                        OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Warning, localSB.ToString());
                        WaitForData(theSockId.currentSocket, theSockId.clientNumber); //keep receiving
                    }
                }
                else if(bytes == 0)
                {
                    // The peer closed the connection: buffers are cleared, the socket leaves the
                    // list and the count drops. No further receive is posted, and the socket is
                    // not closed here.
                    theSockId.sb.Length = 0;
                    localSB.Length = 0;
                    workerSocketList.Remove(theSockId.currentSocket);
                    Interlocked.Decrement(ref clientCount);
                }                         
            }
            catch (ObjectDisposedException ode)
            {
                // Raised when the socket was closed underneath a pending receive, for example by
                // CloseSockets. No further receive is posted.
                theSockId.sb.Length = 0;
                localSB.Length = 0;
                OnError(serverSocket, serverName, ode.Message);
            }
            catch (SocketException se)
            {
                theSockId.sb.Length = 0;
                localSB.Length = 0;

                // For this error code the client is reported as disconnected and the list slot at
                // client number minus one is set to null, which ServerSendBroadcast and
                // CloseSockets skip. Other socket errors are only reported. No further receive is
                // posted in either case.
                if (se.ErrorCode == 10054)
                {
                    string msg = "Client " + theSockId.clientNumber.ToString() + " Disconnected\n";
                    OnError(serverSocket, serverName, msg);
                    workerSocketList[theSockId.clientNumber - 1] = null;
                }
                else
                {
                    OnError(serverSocket, serverName, se.Message);
                }
            }
            catch (Exception ex)
            {
                theSockId.sb.Length = 0;
                localSB.Length = 0;
                OnError(serverSocket, serverName, ex.Message);
            }
        }

        //This class broadcasts to all clients
        public void ServerSendBroadcast(string msg)
        {
            try
            {
                Byte[] broadcastBytes = Encoding.ASCII.GetBytes(msg);
                Socket workerSocket = null;

                for (int i = 0; i < workerSocketList.Count; i++)
                {
                    workerSocket = workerSocketList[i];

                    if (workerSocket != null)
                    {
                        if (workerSocket.Connected)
                        {
                            workerSocket.Send(broadcastBytes);                            
                        }
                    }
                }
            }
            catch (SocketException se)
            {
                OnError(serverSocket, serverName, se.Message);
            }
            catch (Exception ex)
            {
                OnError(serverSocket, serverName, ex.Message);
            }
        }

        //This method closes the server socket, and shuts down communication on the server side
        public bool ServerClose()
        {           
            // Always returns true; failures from closing are not caught here.
            CloseSockets();

            return true;
        }

        //This class closes the open sockets
        private void CloseSockets()
        {
            // Closing the listener makes its pending accept complete with an exception, which
            // OnClientConnect reports. Each worker socket is closed, but the list itself keeps its
            // entries.
            if (serverSocket != null)
            {
                serverSocket.Close();
            }

            Socket workerSocket = null;
            for (int i = 0; i < workerSocketList.Count; i++)
            {
                workerSocket = workerSocketList[i];

                if (workerSocket != null)
                {
                    workerSocket.Close();
                    workerSocket = null;
                }
            }
        }

        //This method sets the device and connection IDs
        private void SetDeviceAndConnectionID()
        {
            // The first InputDevice/Properties node anywhere in the document is used. The ID
            // attribute on its parent becomes deviceID and the ID on the grandparent becomes
            // connectionID. Attribute names are compared case-insensitively, and the last match
            // wins. Example: a grandparent with ID="c1" holding an InputDevice with ID="d1" gives
            // deviceID "d1" and connectionID "c1".
            if (xmlDocument != null)
            {
                XmlNode node = xmlDocument.DocumentElement.SelectSingleNode("/descendant::InputDevice/Properties");                

                if (node != null)
                {
                    //get deviceID
                    foreach (XmlAttribute attr in node.ParentNode.Attributes)
                    {
                        if (attr.Name.ToUpper() == "ID") //if the DEVICE id
                        {
                            deviceID = attr.Value;
                        }
                    }

                    //get connectionID
                    foreach (XmlAttribute attr in node.ParentNode.ParentNode.Attributes)
                    {
                        if (attr.Name.ToUpper() == "ID") //if the DEVICE id
                        {
                            connectionID = attr.Value;
                        }
                    }
                }
            }
        }
        
        #region TCP/IP SETTINGS MANAGEMENT AND SUPPORT FUNCTIONALITY

        //This method sets the device communication modes
        private void SetDeviceAndConnectionProperties()
        {            
            // Reads framing, ACK/NACK, heartbeat and checksum settings from the children of the
            // same Properties node. Names are upper-cased first, so element-name case does not
            // matter, and unknown names are ignored. A value that fails to parse throws out of
            // this method, skipping the remaining nodes and SetHeartbeat.
            if (xmlDocument != null)
            {
                XmlNode node = xmlDocument.DocumentElement.SelectSingleNode("/descendant::InputDevice/Properties");

                if (node != null)
                {
                    foreach (XmlNode childNode in node.ChildNodes)
                    {
                        string upperCaseName = childNode.Name.ToUpper();
                        int x = 0;                        
                        char ch;
                        int y = 0;
                        char ch2;
                        int z = 0;
                        switch (upperCaseName)
                        {                   
                            case "STARTOFTEXT":
                                // The inner text is parsed as hex, so "41" gives the character
                                // 'A'. Text that is not hex throws FormatException.
                                STX = (char) int.Parse(childNode.InnerText, System.Globalization.NumberStyles.AllowHexSpecifier);
                                break;
                            case "ENDOFTEXT":
                                ETX = (char) int.Parse(childNode.InnerText, System.Globalization.NumberStyles.AllowHexSpecifier);
                                break;
                            case "ACK":                                
                                // Reads the text two hex digits at a time. The pair at offset 0
                                // goes to slot 0 and the pair at offset 2 goes to slot 1. An
                                // odd-length text throws in Substring on the last pair.
                                for (; x < childNode.InnerText.Length; x += 2)
                                {
                                    ch = (char)int.Parse(childNode.InnerText.Substring(x, 2), System.Globalization.NumberStyles.AllowHexSpecifier);

                                    if (x == 0)
                                    {
                                        ACK[x] = ch;
                                    }
                                    else
                                    {
                                        ACK[x - 1] = ch;
                                    }
                                }
                                break;
                            case "NACK":                                
                                for (; y < childNode.InnerText.Length; y += 2)
                                {
                                    ch2 = (char)int.Parse(childNode.InnerText.Substring(y, 2), System.Globalization.NumberStyles.AllowHexSpecifier);

                                    if (y == 0)
                                    {
                                        NACK[y] = ch2;
                                    }
                                    else
                                    {
                                        NACK[y - 1] = ch2;
                                    }
                                }
                                break;
                            case "HEARTBEAT":
                                // One character per two hex digits, stored at index z/2. Example:
                                // "414243" gives the three characters 'A', 'B', 'C' at indices 0,
                                // 1 and 2.
                                HEARTBEAT = new char[childNode.InnerText.Length/2];
                                int i2 = 0;                                
                                for (; z < childNode.InnerText.Length; z += 2)
                                {
                                    char old = (char)int.Parse(childNode.InnerText.Substring(z, 2), System.Globalization.NumberStyles.AllowHexSpecifier);

                                    if (z == 0)
                                    {
                                        HEARTBEAT[z] = old;
                                    }
                                    else
                                    {
                                        i2 = z / 2;
                                        HEARTBEAT[i2] = old;
                                    }
                                }
                                break;
                            case "HEARTBEATFREQUENCY":
                                // Convert.ToInt32 and Convert.ToBoolean throw FormatException for
                                // text they cannot read; booleans must be "true" or "false", in
                                // any case.
                                heartbeatInterval = Convert.ToInt32(childNode.InnerText);
                                break;
                            case "ACKNACKENABLE":
                                ackNackEnable = Convert.ToBoolean(childNode.InnerText);
                                break;
                            case "HEARTBEATENABLE":
                                heartbeatEnable = Convert.ToBoolean(childNode.InnerText);
                                break;
                            case "USECHECKSUM":
                                useChecksum = Convert.ToBoolean(childNode.InnerText);
                                break;
                            case "CHECKSUMTYPE":
                                checksumType = childNode.InnerText; 
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }
        
        //This method calculates and checks heartbeat comparisons
        private void SetHeartbeat()
        {
            // Starts a new StopWatch only when heartbeats are enabled; otherwise OnElapsed never
            // runs. Each call to ServerStartListening creates another stopwatch.
            if (heartbeatEnable)
            {
                stopWatch = new StopWatch();
                stopWatch.Elapsed += new ElapsedEventHandler(OnElapsed);
                stopWatch.SetTargetTime(heartbeatInterval);
                stopWatch.Start();
            }
        }

        //This class sends the heartbeat is the frequency isn't met
        protected void OnElapsed(Object sender, ElapsedEventArgs e)
        {
            // Sends only when the elapsed minutes equal the configured interval, and only if at
            // least one client socket is listed. The stopwatch is restarted whenever the minutes
            // match, even with no clients. Example: a configured heartbeat of STX, 'H', ETX and CR
            // is sent as "H" followed by one CR.
            if(stopWatch.ElapsedTime.Minutes == heartbeatInterval)
            {
                if (workerSocketList.Count > 0)
                {                    
                    OnDisplayData(serverSocket, TraceOptionType.Outgoing, TraceLevelType.Information, "Heartbeat elapsed time = " + stopWatch.ElapsedTime.Minutes.ToString() + " minute... sending heartbeat");
                    string heartbeatReplaceSTX_EXT_CR = string.Empty;
                    for (int j = 0; j < HEARTBEAT.Length; j++)
                    {
                        if ((HEARTBEAT[j].ToString() != Convert.ToString(STX)) && (HEARTBEAT[j].ToString() != Convert.ToString(ETX)) && (HEARTBEAT[j].ToString() != Convert.ToString(CR)))
                        {
                            heartbeatReplaceSTX_EXT_CR += HEARTBEAT[j].ToString();
                        }
                    }
                    // WriteData broadcasts, so every connected client receives the heartbeat.
                    WriteData(heartbeatReplaceSTX_EXT_CR + Convert.ToString(CR));
                }
                stopWatch.Reset();
                stopWatch.SetTargetTime(heartbeatInterval);
                stopWatch.Start();
            }
        }

        //This method writes data out to the vendor from the device
        public void WriteData(string msg)
        {
            // Every branch sends the same ASCII text to all clients through ServerSendBroadcast.
            // The trace format only changes how the sent text is logged. Nothing is sent while the
            // listener is not bound.
            switch (currentTraceFormatType)
            {                    
                case TraceFormatType.ViewAscii:
                    if (serverSocket.IsBound)
                    {
                        try
                        {                            
                            OnDisplayData(serverSocket, TraceOptionType.All, TraceLevelType.Information, "Ascii format is selected");
                            byte[] data = Encoding.ASCII.GetBytes(msg);
                            ServerSendBroadcast(msg);
                            OnDisplayData(serverSocket, TraceOptionType.Outgoing, TraceLevelType.Information, msg);
                        }
                        catch (Exception ex)
                        {
                            OnDisplayData(serverSocket, TraceOptionType.Outgoing, TraceLevelType.Error, ex.Message);
                        }
                    }
                    break;
                case TraceFormatType.ViewHex:
                    if (serverSocket.IsBound)
                    {
                        try
                        {                            
                            OnDisplayData(serverSocket, TraceOptionType.All, TraceLevelType.Information, "Hex format is selected");
                            byte[] sendData = Encoding.ASCII.GetBytes(msg);                           
                            ServerSendBroadcast(msg);
                            // The hex form is only for the trace and is produced after sending;
                            // for example "AB" is logged as "4142".
                            msg = ConvertStringToHex(msg);
                            OnDisplayData(serverSocket, TraceOptionType.Outgoing, TraceLevelType.Information, msg);
                        }
                        catch (FormatException fe)
                        {                            
                            OnDisplayData(serverSocket, TraceOptionType.Outgoing, TraceLevelType.Error, fe.Message);
                        }
                        catch (Exception ex)
                        {                           
                            OnDisplayData(serverSocket, TraceOptionType.Outgoing, TraceLevelType.Error, ex.Message);
                        }
                    }
                    break;
                default:
                    if (serverSocket.IsBound)
                    {
                        try
                        {
                            Byte[] data = Encoding.ASCII.GetBytes(msg);                                                       
                            ServerSendBroadcast(msg);
                            OnDisplayData(serverSocket, TraceOptionType.Outgoing, TraceLevelType.Information, msg);
                        }
                        catch (Exception ex)
                        {
                            OnDisplayData(serverSocket, TraceOptionType.Outgoing, TraceLevelType.Error, ex.Message);
                        }
                    }
                    break;
            }
        }

        #endregion

        #region MESSAGE PARSING AND PROCESSING FUNCTIONALITY

        //This method processes data that is received by the device
        protected void ProcessDataReceived(string dataReceived, bool isHeartbeat)
        {         
            // Cuts out one frame and decides whether to queue it. Here the local etx holds the
            // index of the first STX, and stx2 is the index of the next ETX within the text after
            // it, plus etx. That makes stx2 one less than the ETX's absolute index. Example: "a"
            // STX "BC" ETX "K" gives etx 1 and stx2 3, while the ETX sits at index 4.
            try
            {
                //Check for a complete message
                int stx = 0;
                int etx = dataReceived.IndexOf(Convert.ToString(STX));
                string checkString = string.Empty;
            
                if (etx >= 0) { checkString = dataReceived.Substring(etx + 1); } //find the end of the message and trypse the string out after it
                int stx2 = (checkString.IndexOf(Convert.ToString(ETX))) + etx; //get the offset from the end unless the string doesn't contain an etx
                
                // With no ETX after the STX, stx2 equals etx minus 1 and the test fails. It also
                // fails when the ETX directly follows the STX at the start of the text, because
                // stx2 is then 0.
                if ((etx >= 0) && ((stx2 > 0) == true) && (etx < stx2))
                {                    
                    OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, "--->> dataReceived = " + dataReceived);

                    // "C" means at least one character follows the first ETX in the text. With the
                    // earlier example and useChecksum on, Substring(1, 5) takes STX, "BC", ETX and
                    // "K", so the checksum character is part of messageString. With useChecksum
                    // off, the length is 4 and the trailing character is left out.
                    string isChecksum = MessageIncludesChecksum(etx, stx2, dataReceived);
                    switch (isChecksum)
                    {
                        case "C": //it does use a checksum
                            if (useChecksum == true)
                            {                                
                                messageString = dataReceived.Substring(etx, (stx2 - etx + 3));
                                stx = stx2 + 3; //position where the ETX is
                                break;
                            }
                            messageString = dataReceived.Substring(etx, (stx2 - etx + 2));
                            stx = stx2 + 2; //position where the ETX is
                            break;
                        case "S":
                            if (useChecksum == false)
                            {
                                messageString = dataReceived.Substring(etx, (stx2 - etx + 1));
                                stx = stx2 + 1; //position where the ETX is
                            }
                            else
                            {
                                dataReceived = dataReceived.Substring(stx2 + 1);
                                return;
                            }
                            break;
                        case "N":
                            if (useChecksum == false)
                            {
                                messageString = dataReceived.Substring(etx, (stx2 - etx + 1));
                                stx = stx2 + 1; //position where the ETX is
                            }
                            else
                            {
                                return;
                            }
                            break;
                    }

                    // Moves past the taken frame to the next STX. dataReceived is a parameter, so
                    // this shortened text is only shown in the trace below and not returned to the
                    // caller.
                    checkString = dataReceived.Substring(stx); //reposition string to dump string up to that point
                    if (checkString.IndexOf(Convert.ToString(STX)) == -1)
                    {
                        dataReceived = string.Empty;
                    }
                    else
                    {
                        dataReceived = checkString.Substring(checkString.IndexOf(Convert.ToString(STX))); //reposition string to start with the stx of the next message 
                    }

                    int charCount = CountChars(messageString);
                    OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, "Character count = " + charCount.ToString());
                    OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, "Found start and end of message");
                    OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Original, messageString);

                    // A required and present checksum is validated and the frame is queued only on
                    // success. A required but missing checksum is NACKed and dropped. With
                    // checksums off, the frame is ACKed and queued whatever follows the ETX.
                    if (useChecksum && isChecksum == "C")
                    {
                        OnDisplayData(serverSocket, TraceOptionType.All, TraceLevelType.Information, "Checksum enabled is true");
                        OnDisplayData(serverSocket, TraceOptionType.All, TraceLevelType.Information, "Validating Checksum, STX=" + etx.ToString() + ", ETX=" + stx2.ToString() + ", msg=" + messageString);
                        // Indexes are recomputed against messageString, since CanValidateChecksum
                        // expects positions inside the cut frame rather than the original buffer.
                        etx = messageString.IndexOf(Convert.ToString(STX));
                        stx2 = messageString.IndexOf(Convert.ToString(ETX));

                        if (CanValidateChecksum(etx, stx2, messageString))
                        {
                            DoAckNack(true);
                            PushMessageOnReceiveQueue(messageString);
                        }
                        else
                        {
                            DoAckNack(false);
                        }                        
                    }
                    else if (useChecksum && isChecksum != "C")
                    {
                        DoAckNack(false);
                    }
                    else if (!useChecksum)
                    {                        
                        OnDisplayData(serverSocket, TraceOptionType.All, TraceLevelType.Information, "Checksum enabled is false");
                        DoAckNack(true);
                        PushMessageOnReceiveQueue(messageString);
                    }
                    OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, "dataReceived = " + dataReceived);
                    messageString = string.Empty;
                    OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, "dataReceived = " + dataReceived);
                    messageString = string.Empty;
                }
                else if(isHeartbeat)
                {
                    OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, "--->> dataReceived = " + dataReceived);
                    messageString = dataReceived;
                    dataReceived = string.Empty;

                    int charCount = CountChars(messageString);
                    OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, "Character count = " + charCount.ToString());                    
                    OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, "Found heartbeat");
                    OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Original, messageString);
                    DoAckNack(true);
                    PushMessageOnReceiveQueue(messageString);
                    messageString = string.Empty;
                }
                else
                {                    
                    // Reached, for example, when an ETX comes before the first STX. Nothing is
                    // queued, and since the caller already cleared its buffers, this text is
                    // discarded.
                    OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Warning, "Incomplete message");
                    int charCount = CountChars(dataReceived);
                    OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Warning, "Character count = " + charCount.ToString());                    
                    OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Warning, dataReceived);
                }                
            }
            catch (Exception ex)
            {                
                OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Error, ex.Message);
            }
        }

        //This method processes data as it is placed in the queue
        private void Process911Message(string data)
        {
            // If any direct Database child of the root has Type "InformCADCallRecord", every
            // queued message goes to the InformCAD worker whatever its type character. Otherwise
            // the character after the first STX selects the handler. A Database child without a
            // Type attribute throws at GetNamedItem(...).Value.
            bool isInformCAD = false;

            if (data != string.Empty)
            {                
                string type = string.Empty;
                XmlNodeList xmlNodeList = xmlDocument.DocumentElement.SelectNodes("Database");
                foreach (XmlNode xmlNode in xmlNodeList)
                {
                    type = xmlNode.Attributes.GetNamedItem("Type").Value;
                    if (!(String.IsNullOrEmpty(type)) && type.Trim() == "InformCADCallRecord")
                    {
                        isInformCAD = true;
                    }
                }

                if (isInformCAD)
                {
                    ProcessIncomingInformCADMessage(data);
                }
                else
                {
                    // Example: STX followed by "2…" yields "2", and "h" becomes "H" through the
                    // upper-casing. Any character not listed below is handled as type 2.
                    string messageType = GetMessageType(data);
                    if (messageType != string.Empty)
                    {
                        switch (messageType)
                        {
                            case "1":
                                ProcessIncomingType1Message(data);
                                break;
                            case "2":
                                ProcessIncomingType2Message(data);
                                break;
                            case "3":
                                ProcessIncomingType3Message(data);
                                break;
                            case "5":
                                ProcessIncomingType5Message(data);
                                break;
                            case "9":
                                ProcessIncomingType9Message(data);
                                break;
                            case "H":
                                ProcessIncomingHeartbeat();
                                break;
                            case "E":
                                ProcessIncomingDisconnect();
                                break;
                            case " ":
                                ProcessNoMessageTypeFound();
                                break;
                            case "[":                           
                                ProcessIncomingInformCADMessage(data);
                                break;
                            default:
                                ProcessIncomingType2Message(data);
                                break;
                        }
                    }
                }

                data = string.Empty;
            }
        }

        //This function processes the type 1 messages
        private void ProcessIncomingType1Message(string msg)
        {
            // RunWorkerAsync throws if the worker is already running. The receive timer only
            // dispatches when every worker is idle, so this call does not collide through the
            // queue.
            type1Worker.RunWorkerAsync(msg);            
        }

        //This class processes the type 2 messages
        private void ProcessIncomingType2Message(string msg)
        {
            type2Worker.RunWorkerAsync(msg);            
        }

        //This class processes the type 3 messages
        private void ProcessIncomingType3Message(string msg)
        {
            type3Worker.RunWorkerAsync(msg);
        }

        //This class processes the type 5 messages
        private void ProcessIncomingType5Message(string msg)
        {
            type5Worker.RunWorkerAsync(msg);
        }

        //This class processes the type 9 messages
        private void ProcessIncomingType9Message(string msg)
        {
            type9Worker.RunWorkerAsync(msg);
        }

        //This method processes the heartbeat messages
        private void ProcessIncomingHeartbeat()
        {            
            // Heartbeat, disconnect and no-type messages only trace. They start no worker, so each
            // must re-arm the receive timer itself or the queue would stall.
            OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, "Heartbeat received from vendor");
            //no worker runs for a heartbeat, so the queue is resumed here
            if (!(_receiveQueue.IsEmpty)) { EnablelockingReceiveQueueTimer(true); }
        }

        //This method processes the disconnect messages
        private void ProcessIncomingDisconnect()
        {
            // Only traces; the client socket stays open, and the receive loop continues or ends on
            // its own.
            OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, "Disconnect received from vendor");
            if (!(_receiveQueue.IsEmpty)) { EnablelockingReceiveQueueTimer(true); }
        }

        //This method processes messages when it can't identify the type
        private void ProcessNoMessageTypeFound()
        {
            OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, "No Message Type found in received message");
            OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, "Unable to process received message");
            if (!(_receiveQueue.IsEmpty)) { EnablelockingReceiveQueueTimer(true); }
        }

        //This method determines how to process the data as InformCAD data
        private void ProcessIncomingInformCADMessage(string msg)
        {
            typeInformCADWorker.RunWorkerAsync(msg);
        }
        #endregion

        #region BACKGROUND WORKER FUNCTIONALITY

        //This class does the background work for handling type 1 messages
        protected void OnType1Work (object sender, DoWorkEventArgs e)
        {            
            //This is a type 1 INVALID message (not processed the same way as other messages.  Single path only and no return type is sent)
            string msg = (string)e.Argument;
            // Runs on a worker thread. Display must come before the save: both display methods
            // call get911Format, which sets useDatabaseMapNode for SaveMessageToDatabase. The save
            // updates APU and ESN through ref, and the push right after captures those values for
            // forwarding.
            OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, "Type 1 message received from vendor - data received, only one path operational");

            if (currentMessageFormatType == MessageFormatType.Parsed)
            {
                OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, "Parsed option is selected");
                
                DisplayIncomingMessageParsed(msg);

                dataManager.ConnectionID = connectionID;
                dataManager.DeviceID = deviceID;
                dataManager.SaveMessageToDatabase(xmlDocument, useDatabaseMapNode, msg, ref APU, ref ESN, ref btrieveManager); 

                PushMessageOnForwardingQueue(msg);
            }
            else if (currentMessageFormatType == MessageFormatType.Raw)
            {
                OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, "Raw option is selected");
                DisplayIncomingMessageRaw(msg);

                dataManager.ConnectionID = connectionID;
                dataManager.DeviceID = deviceID;
                dataManager.SaveMessageToDatabase(xmlDocument, useDatabaseMapNode, msg, ref APU, ref ESN, ref btrieveManager);

                PushMessageOnForwardingQueue(msg);
            }
        }

        //This class does the background work for handling type 2 messages
        protected void OnType2Work(object sender, DoWorkEventArgs e)
        {
            
            //This is a type 2 message (tested with Vesta Data XML)
            string msg = (string)e.Argument;
            // Same sequence as type 1: display (which selects the parser and database map), save
            // with the current IDs, then queue for forwarding with the APU and ESN the save
            // produced.
            OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, "Type 2 message received from vendor - data received, both paths operational");

            if (currentMessageFormatType == MessageFormatType.Parsed)
            {
                OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, "Parsed option is selected");

                DisplayIncomingMessageParsed(msg);

                dataManager.ConnectionID = connectionID;
                dataManager.DeviceID = deviceID;
                dataManager.SaveMessageToDatabase(xmlDocument, useDatabaseMapNode, msg, ref APU, ref ESN, ref btrieveManager); 

                PushMessageOnForwardingQueue(msg);
            }
            else if (currentMessageFormatType == MessageFormatType.Raw)
            {
                OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, "Raw option is selected");
                DisplayIncomingMessageRaw(msg);

                dataManager.ConnectionID = connectionID;
                dataManager.DeviceID = deviceID;
                dataManager.SaveMessageToDatabase(xmlDocument, useDatabaseMapNode, msg, ref APU, ref ESN, ref btrieveManager);

                PushMessageOnForwardingQueue(msg);
            }
        }

        //This class does the background work for handling type 3 messages
        protected void OnType3Work(object sender, DoWorkEventArgs e)
        {
            
            //This is a type 3 message (untested)
            string msg = (string)e.Argument;
            // Types 3, 5 and 9 are traced only; they are neither saved nor forwarded.
            OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, "Type 3 message received from vendor - broadcast message from host (text may be available)");
        }

        //This class does the background work for handling type 5 messages
        protected void OnType5Work(object sender, DoWorkEventArgs e)
        {
            
            //This is a type 5 message (Out of service message based, untested, text length = 0)     
            string msg = (string)e.Argument;
            OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, "Type 5 message received from vendor - host going out of service (text length=0)");
        }

        //This class does the background work for handling type 9 messages
        protected void OnType9Work(object sender, DoWorkEventArgs e)
        {
            
            //This is a type 9 message (untested)
            string msg = (string)e.Argument;
            OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, "Type 9 message received from vendor - no address available, text will be of the form: NPA NNX TELN 'NO RECORD FOUND'");
        }

        //This class does the background work for handling type INFORMCAD messages
        protected void OnTypeInformCADWork(object sender, DoWorkEventArgs e)
        {
            string msg = (string)e.Argument;
            // Follows the same display, save and forward sequence as types 1 and 2.
            OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, "InformCAD message received from vendor - data received, only one path operational");

            if (currentMessageFormatType == MessageFormatType.Parsed)
            {
                OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, "Parsed option is selected");

                DisplayIncomingMessageParsed(msg);

                dataManager.ConnectionID = connectionID;
                dataManager.DeviceID = deviceID;
                dataManager.SaveMessageToDatabase(xmlDocument, useDatabaseMapNode, msg, ref APU, ref ESN, ref btrieveManager); 

                PushMessageOnForwardingQueue(msg);
            }
            else if (currentMessageFormatType == MessageFormatType.Raw)
            {
                OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, "Raw option is selected");
                DisplayIncomingMessageRaw(msg);

                dataManager.ConnectionID = connectionID;
                dataManager.DeviceID = deviceID;
                dataManager.SaveMessageToDatabase(xmlDocument, useDatabaseMapNode, msg, ref APU, ref ESN, ref btrieveManager);

                PushMessageOnForwardingQueue(msg);
            }
        }

        //This event handler gets called upon completion of a type 1 work task
        protected void OnType1WorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Error holds any exception thrown by the work handler, which is traced here rather
            // than lost. The timer is re-armed afterwards so the next queued message can be
            // dispatched.
            if (e.Error != null) { OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Error, "Error processing message\n" + e.Error.Message); }
            if (!(_receiveQueue.IsEmpty) && !(_receiveQueueTimer.Enabled))
            {
                EnablelockingReceiveQueueTimer(true);
            }
        }

        //This event handler gets called upon completion of a type 2 work task
        protected void OnType2WorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Same error trace and queue restart as the type 1 completion.
            if (e.Error != null) { OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Error, "Error processing message\n" + e.Error.Message); }
            if (!(_receiveQueue.IsEmpty) && !(_receiveQueueTimer.Enabled))
            {
                EnablelockingReceiveQueueTimer(true);
            }
        }

        //This event handler gets called upon completion of a type 3 work task
        protected void OnType3WorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Same error trace and queue restart as the type 1 completion.
            if (e.Error != null) { OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Error, "Error processing message\n" + e.Error.Message); }
            if (!(_receiveQueue.IsEmpty) && !(_receiveQueueTimer.Enabled))
            {
                EnablelockingReceiveQueueTimer(true);
            }
        }

        //This event handler gets called upon completion of a type 5 work task
        protected void OnType5WorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Same error trace and queue restart as the type 1 completion.
            if (e.Error != null) { OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Error, "Error processing message\n" + e.Error.Message); }
            if (!(_receiveQueue.IsEmpty) && !(_receiveQueueTimer.Enabled))
            {
                EnablelockingReceiveQueueTimer(true);
            }
        }

        //This event handler gets called upon completion of a type 9 work task
        protected void OnType9WorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Same error trace and queue restart as the type 1 completion.
            if (e.Error != null) { OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Error, "Error processing message\n" + e.Error.Message); }
            if (!(_receiveQueue.IsEmpty) && !(_receiveQueueTimer.Enabled))
            {
                EnablelockingReceiveQueueTimer(true);
            }
        }

        //This event handler gets called upon completion of a type informcad work task
        protected void OnTypeInformCADWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Same error trace and queue restart as the type 1 completion.
            if (e.Error != null) { OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Error, "Error processing message\n" + e.Error.Message); }
            if (!(_receiveQueue.IsEmpty) && !(_receiveQueueTimer.Enabled))
            {
                EnablelockingReceiveQueueTimer(true);
            }
        }
        #endregion          

        #region SUPPORT FUNCTIONALITY

        //This method performs the ack nack functions
        private void DoAckNack(bool ack)
        {
            // Sends the first two configured characters of ACK or NACK through WriteData. That
            // broadcasts them to every connected client, not just the one that sent the frame.
            // With ackNackEnable off it only traces.
            if (ackNackEnable)
            {
                OnDisplayData(serverSocket, TraceOptionType.All, TraceLevelType.Information, "Ack Nack enabled is true");
                if (ack)
                {
                    WriteData(ACK[0].ToString() + ACK[1].ToString());
                }
                else
                {
                    WriteData(NACK[0].ToString() + NACK[1].ToString());
                }
            }
            else
            {
                OnDisplayData(serverSocket, TraceOptionType.All, TraceLevelType.Information, "Ack Nack enabled is false");
            }
        }        

        //This method gets the ASCII hex message type
        private string GetMessageType(string msg)        
        {
            // If no STX is present, IndexOf returns -1 and the first character of the text is
            // used. An empty text, or an STX as the last character, makes Substring throw.
            int stx = msg.IndexOf(Convert.ToString(STX));
            return msg.Substring(stx + 1, 1).ToUpper();
        }

        //This class converts all string characters to hex
        private string ConvertStringToHex(string msg)
        {
            // Each character's code is written in upper-case hex without padding. "AB" becomes
            // "4142", while a character with code 5 becomes just "5".
            String sTempChr, sHLen, sTempData;
            sTempData = "";
            foreach (char ch in (msg.ToArray()))
            {
                int hLen_int = Convert.ToInt32(ch);
                sTempChr = String.Format("{0:X}", hLen_int);
                sTempData = sTempData + sTempChr;
            }

            sHLen = sTempData;

            return sHLen;
        }

        //This method converts hex characters to string
        private string ConvertHexToString(string msg)
        {
            // Each space-separated token is parsed as hex and turned into one character, but each
            // token replaces the previous result, so only the last token counts. "41 42" returns
            // "B" and "41" returns "A".
            string str = "";
            foreach (string st in msg.Split(' '))
                str = Char.ConvertFromUtf32(Convert.ToInt32(st, 16));
            return str;
        }

        #endregion

        #region CHECKSUM VALIDATION SUPPORT FUNCTIONALITY

        //This method converts a string to its byte equivalent
        public static byte[] GetBytes(string s)
        {
            return Encoding.UTF8.GetBytes(s);
        }

        //This method counts the characters in a string
        private int CountChars(string value)
        {
            //this does not cover unicode characters with surrogate pairs.
            int len = 0;
            foreach (char c in value)
                len++;
            return len;
        }

        //This method checks to see if a checksum exists in the msg
        private bool CanValidateChecksum(int stx, int etx, string msg)
        {           
            // Takes the text after the ETX as the received checksum and round-trips it through
            // hex, so a single character comes back unchanged. GetChecksum's two hex digits are
            // then turned into a character as well. Example: a computed 0x41 becomes "A", which
            // matches a received checksum character 'A'.
            string checkSum = ConvertStringToHex(msg.Substring(etx + 1, msg.Length - (etx + 1)));
            checkSum = ConvertHexToString(checkSum); //gets the already calculated checksum out of the message
            OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, "Checksum received in message = " + checkSum);

            string checkSum2 = GetChecksum(Convert.ToString(STX), Convert.ToString(ETX), msg);
            checkSum2 = ConvertHexToString(checkSum2);

            if (checkSum != checkSum2)
            {                                
                OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Error, "Could not validate checksum");
                return false;
            }
            else if (checkSum == checkSum2)
            {
                OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, "Could validate checksum");
                return true;
            }

            return false;
        }

        //This method calculates the checksum of a message to compare
        private string GetChecksum(string startOfText, string endOfText, string msg)
        {
            // The sum covers the characters from just after the STX through the ETX itself. XOR
            // folds them together. ADD sums them and keeps the low seven bits, so 0x41 + 0x42 =
            // 0x83 gives "03". Convert.ToByte throws for characters above 255, and an unrecognised
            // checksumType returns an empty string.
            string validateChecksum = checksumType.ToUpper();
            int chkSum;

            switch (validateChecksum)
            {
                case "XOR":
                    chkSum = Convert.ToByte(msg[msg.IndexOf(startOfText) + 1]);
                    for (int i = msg.IndexOf(startOfText) + 2; i < msg.IndexOf(endOfText) + 1; i++)
                    {
                        chkSum ^= Convert.ToByte(msg[i]);
                    }                    
                        string x = string.Format("{0:X2}", chkSum); //never done anything with this variable, just an additional step just in case
                        x = ConvertHexToString(x);
                        OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, "Calculated XOR checksum = " + x);
                    return string.Format("{0:X2}", chkSum);
                  
                case "ADD":
                    chkSum = Convert.ToByte(msg[msg.IndexOf(startOfText) + 1]);
                    for (int i = msg.IndexOf(startOfText) + 2; i < msg.IndexOf(endOfText) + 1; i++)
                    {
                        chkSum += Convert.ToByte(msg[i]);
                    }
                    char x2 = Convert.ToChar(127);
                    chkSum &= Convert.ToByte(x2);
                        string x3 = string.Format("{0:X2}", chkSum);
                        x3 = ConvertHexToString(x3);
                        OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, "Calculated ADD checksum = " + x3);
                    return string.Format("{0:X2}", chkSum);
            }            
            return string.Empty;
        }

        //This method checkes to see if a message contains a checksum
        private string MessageIncludesChecksum(int stx, int etx, string msg)
        {           
            // Looks only at whether any character follows the first ETX in the whole text: one or
            // more gives "C", none gives "N".
            int stx2 = msg.IndexOf(Convert.ToString(ETX));
            if ((msg.Length - (stx2 + 1)) >= 1)
            {                
                OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, "Message includes a checksum");
                return "C";
            }
            else
            {                
                OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, "Message does not include a checksum");
                return "N";
            }            
        }
        #endregion

        #region 911 FORMAT DISPLAY

        //This method displays the incoming messages to the user format type is indicated in the settings - parsed data
        private void DisplayIncomingMessageParsed(string dataReceived)
        {            
            // Picks the parser fields through get911Format, then cuts each field using its 1-based
            // StartColumn and Length. If the message is shorter than the field's end, the length
            // is clipped; if it is not longer than StartColumn, the field is empty. Example: a
            // 10-character message with StartColumn 4 and Length 10 yields Substring(3, 6). A
            // missing attribute throws, and the catch stops the remaining fields.
            if (xmlDocument != null)
            {
                get911Format(dataReceived);
                if (useParserNode != string.Empty)
                {
                    XmlNodeList xmlNodeList = xmlDocument.DocumentElement.SelectNodes(useParserNode);

                    if (xmlNodeList != null)
                    {
                        if (xmlNodeList.Count > 0)
                        {
                            try
                            {
                                foreach (XmlNode xmlNode in xmlNodeList)
                                {
                                    int startPosition = Convert.ToInt32(xmlNode.Attributes.GetNamedItem("StartColumn").Value);
                                    int length = Convert.ToInt32(xmlNode.Attributes.GetNamedItem("Length").Value);

                                    string result = string.Empty;
                                    if (dataReceived.Length > startPosition)
                                    {
                                        if (dataReceived.Length < (startPosition - 1 + length))
                                        {
                                            if (dataReceived.Length < (startPosition - 1))
                                            {
                                                startPosition = dataReceived.Length;
                                                
                                            }
                                            else
                                            {
                                                length = length - (startPosition - 1 + length - dataReceived.Length) - 1;
                                            }
                                        }

                                        result = dataReceived.Substring(startPosition - 1, length);
                                    }

                                    switch (currentTraceFormatType)
                                    { 
                                        case TraceFormatType.ViewAscii:
                                            OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, "Message field = " + xmlNode.Attributes.GetNamedItem("ID").Value + " - MessageValue = " + result);                                            
                                            break;
                                        case TraceFormatType.ViewHex:
                                            result = ConvertStringToHex(result);                                            
                                            OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, "Message field = " + xmlNode.Attributes.GetNamedItem("ID").Value + " - MessageValue = " + result);                                            
                                            break;
                                        default:
                                            result = result.Trim();                                                                                        
                                            OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, "Message field = " + xmlNode.Attributes.GetNamedItem("ID").Value + " - MessageValue = " + result);                                            
                                            break;
                                    }                                    
                                }
                            }
                            catch (Exception ex)
                            {                                
                                OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Warning, ex.Message);
                            }
                        }
                    }
                }
            }
            else
            {
                // With no configuration document, the whole message is traced as a single line.
                OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, dataReceived);
            }
        }

        //This method displays the incoming messages to the user format type is indicated in the settings - raw data
        private void DisplayIncomingMessageRaw(string dataReceived)
        {
            // Called here for its side effect of choosing useDatabaseMapNode, which the later save
            // needs, even though raw display does not parse fields.
            get911Format(dataReceived);

            switch (currentTraceFormatType)
            { 
                case TraceFormatType.ViewAscii:
                    OnDisplayData(serverSocket, TraceOptionType.All, TraceLevelType.Information, "Ascii format is selected");                    
                    OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, dataReceived);
                    break;
                case TraceFormatType.ViewHex:
                    OnDisplayData(serverSocket, TraceOptionType.All, TraceLevelType.Information, "Hex format is selected");                    
                    dataReceived = ConvertStringToHex(dataReceived);                    
                    OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, dataReceived);
                    break;
                default:
                    OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Information, dataReceived);
                    break;
            }
        }

        //This class forwards the message to the appropriate client
        protected void ForwardMessage(string msg, string apu, string esn)
        {
            // Looks for connection tables under OutputDevices/OutputDevice/Tables, falling back to
            // a root ConnectionGroup. For each Table child, the first Field whose APU, or ESN,
            // attribute equals the captured value triggers one outbound send. connectedToClient is
            // never reset between tables, so once any table matches, later tables that do not
            // match print no warning.
            tmpComputerName = string.Empty;
            tmpIPAddress = string.Empty;
            tmpPort = "0";
            bool isConnectionTable = false; //default
            bool connectedToClient = false;

            if (xmlDocument != null)
            {
                XmlNode node = xmlDocument.DocumentElement.SelectSingleNode("/descendant::OutputDevices/OutputDevice/Tables");
                if (node == null)
                {
                    node = xmlDocument.DocumentElement.SelectSingleNode("/ConnectionGroup");
                }

                foreach (XmlNode tableNode in node)
                {
                    if (tableNode.Name.ToUpper() == "TABLE")
                    {
                        isConnectionTable = true;
                        if (tableNode.Attributes.GetNamedItem("Type").Value.ToUpper() == "APU")
                        {                                              
                            XmlNodeList xmlNodeList = tableNode.SelectNodes("Field");
                            if (xmlNodeList != null)
                            {
                                if (xmlNodeList.Count > 0)
                                {
                                    foreach (XmlNode xmlNode in xmlNodeList)
                                    {                                        
                                        if (xmlNode.Attributes.Count > 0)
                                        {
                                            if (xmlNode.Attributes.GetNamedItem("APU").Value == apu)
                                            {
                                                tmpComputerName = xmlNode.Attributes.GetNamedItem("ComputerName").Value;
                                                tmpIPAddress = xmlNode.Attributes.GetNamedItem("AvailableIP").Value; 
                                                tmpPort = xmlNode.Attributes.GetNamedItem("Port").Value;
                                                SendAsAPU(tmpComputerName, tmpIPAddress, tmpPort, msg); 
                                                connectedToClient = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        if (tableNode.Attributes.GetNamedItem("Type").Value.ToUpper() == "ESN")
                        {
                            XmlNodeList xmlNodeList = tableNode.SelectNodes("Field");
                            if (xmlNodeList != null)
                            {
                                if (xmlNodeList.Count > 0)
                                {
                                    foreach (XmlNode xmlNode in xmlNodeList)
                                    {                                        
                                        if (xmlNode.Attributes.Count > 0)
                                        {
                                            if (xmlNode.Attributes.GetNamedItem("ESN").Value == esn)
                                            {
                                                tmpComputerName = xmlNode.Attributes.GetNamedItem("ComputerName").Value;
                                                tmpIPAddress = xmlNode.Attributes.GetNamedItem("AvailableIP").Value;
                                                tmpPort = xmlNode.Attributes.GetNamedItem("Port").Value;
                                                SendAsESN(tmpComputerName, tmpIPAddress, tmpPort, msg); 
                                                connectedToClient = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        if (!connectedToClient)
                        {
                            OnDisplayData(serverSocket, TraceOptionType.Outgoing, TraceLevelType.Warning, "Forwarding client not found!");
                        }
                    }
                }

                if (!isConnectionTable)
                {
                    OnDisplayData(serverSocket, TraceOptionType.Outgoing, TraceLevelType.Warning, "No Connection Table found");   
                }
            }
            else
            {
                OnDisplayData(serverSocket, TraceOptionType.Outgoing, TraceLevelType.Error, "No XML file found");
            }
        }

        //This method forwards messages that are output to the appropriate client (APU)
        protected void SendAsAPU(string tmpComputerName, string tmpIPAddress, string tmpPort, string msg)
        {            
            // The port text is converted first, so an empty or non-numeric port throws here before
            // the empty-string check runs.
            if (Convert.ToInt32(tmpPort) != 0)
            {
                if (tmpIPAddress != string.Empty && tmpPort != string.Empty)
                {
                    // Each forward opens its own new ExtAsyncClient. The send happens only if
                    // clientIsConnected is true when SocketConnect returns. What is sent is a
                    // framed guid and computer name, not the message text itself; the message is
                    // traced only by SendAsESN.
                    tmpGuid = btrieveManager.GetGuid();
                                        
                    ExtAsyncClient tmpTcpClient = new ExtAsyncClient();
                    tmpTcpClient.RemoteIPAddress = tmpIPAddress;
                    tmpTcpClient.RemotePort = Convert.ToInt32(tmpPort);
                    tmpTcpClient.Connected += new ConnectedEventHandler(clientConnectedAPU);
                    tmpTcpClient.Error += new ClientErrorEventHandler(clientErrorAPU);
                    tmpTcpClient.DataReceived += new ClientDataReceivedEventHandler(localDataReceivedAPU);                    
                    
                    char tmpSOM = Convert.ToChar(2);
                    char tmpRS = Convert.ToChar(28);
                    char tmpEOT = Convert.ToChar(3);

                    OnDisplayData(tmpTcpClient, TraceOptionType.Outgoing, TraceLevelType.Information, "Connecting to - computer name: " + tmpComputerName + ", IP: " + tmpIPAddress + ", on port: " + tmpPort);
                    tmpTcpClient.SocketConnect(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    if (clientIsConnected == true)
                    {
                        // An empty computer name is replaced so that the framed message always
                        // carries a name.
                        if (String.IsNullOrEmpty(tmpComputerName)) { tmpComputerName = "XXX"; }
                        OnDisplayData(tmpTcpClient, TraceOptionType.Outgoing, TraceLevelType.Information, tmpSOM + tmpGuid + tmpRS + tmpComputerName + tmpEOT);
                        if (tmpComputerName != string.Empty)
                        {
                            tmpTcpClient.SocketSend(tmpSOM + tmpGuid + tmpRS + tmpComputerName + tmpEOT);
                        }
                    }
                    else
                    {
                        OnDisplayData(tmpTcpClient, TraceOptionType.Outgoing, TraceLevelType.Warning, "!Unable to establish connection with client");
                    }                    
                }
                else
                {
                    OnDisplayData(serverSocket, TraceOptionType.Outgoing, TraceLevelType.Error, "No IP Address specified");
                }
            }
            else
            {
                OnDisplayData(serverSocket, TraceOptionType.Outgoing, TraceLevelType.Error, "No Port specified");
            }          
        }

        //This method below sends messages to ESN clients
        protected void SendAsESN(string tmpComputerName, string tmpIPAddress, string tmpPort, string msg)
        {
            string tmpAddressFamily = string.Empty;
            string tmpProtocolType = string.Empty;            
            string tmpSocketType = string.Empty;

            if (Convert.ToInt32(tmpPort) != 0)
            {
                if (tmpIPAddress != string.Empty && tmpPort != string.Empty)
                {                    
                    // Socket settings come from the first OutputDevice/Properties node, with
                    // element names matched exactly. A missing setting leaves an empty string,
                    // which makes Enum.Parse throw; the values must be enum names such as
                    // InterNetwork, Stream or Tcp.
                    XmlNode node = xmlDocument.DocumentElement.SelectSingleNode("/descendant::OutputDevice/Properties");
                    if (node != null)
                    {                        
                        foreach (XmlNode childNode in node)
                        {
                            switch (childNode.Name)
                            { 
                                case "AddressFamily":
                                    tmpAddressFamily = childNode.InnerText;                                    
                                    break;
                                case "SocketType":
                                    tmpSocketType = childNode.InnerText;                                     
                                    break;
                                case "ProtocolType":
                                    tmpProtocolType = childNode.InnerText;                                    
                                    break;
                            }
                        }                        
                    }

                    tmpGuid = btrieveManager.GetGuid();

                    ExtAsyncClient tmpTcpClient = new ExtAsyncClient();
                    tmpTcpClient.RemoteIPAddress = tmpIPAddress;
                    tmpTcpClient.RemotePort = Convert.ToInt32(tmpPort);
                    tmpTcpClient.Connected += new ConnectedEventHandler(clientConnectedESN);
                    tmpTcpClient.Error += new ClientErrorEventHandler(clientErrorESN);
                    tmpTcpClient.SendCompleted += new ClientSendCompletedEventHandler(tmpTcpClient_SendCompleted);

                    OnDisplayData(tmpTcpClient, TraceOptionType.Outgoing, TraceLevelType.Information, "Connecting to - computer name: " + tmpComputerName + ", IP: " + tmpIPAddress + ", on port: " + tmpPort);
                    tmpTcpClient.SocketConnect((AddressFamily)Enum.Parse(typeof(AddressFamily), tmpAddressFamily), (SocketType)Enum.Parse(typeof(SocketType), tmpSocketType), (ProtocolType)Enum.Parse(typeof(ProtocolType), tmpProtocolType));
                    if (clientIsConnected == true)
                    {
                        OnDisplayData(tmpTcpClient, TraceOptionType.Outgoing, TraceLevelType.Information, msg);                       
                        // Unlike the APU path, the stored message text itself is sent.
                        // tmpTcpClient_SendCompleted closes the client when the send reports
                        // completion.
                        tmpTcpClient.SocketSend(msg);                        
                    }
                    else
                    {
                        OnDisplayData(tmpTcpClient, TraceOptionType.Outgoing, TraceLevelType.Warning, "!Unable to establish connection with client");
                    }
                }
                else
                {
                    OnDisplayData(serverSocket, TraceOptionType.Outgoing, TraceLevelType.Error, "No IP Address specified");
                }
            }
            else
            {
                OnDisplayData(serverSocket, TraceOptionType.Outgoing, TraceLevelType.Error, "No Port specified");
            }
        }

        //event handlers for the error, connection, and sending messages if applicable
        protected void clientErrorAPU(object sender, ClientErrorEventArgs e)
        {
            // Any error from a forwarding client is traced, and that client is closed.
            if (sender != null)
            {
                OnDisplayData(sender, TraceOptionType.Outgoing, TraceLevelType.Error, e.ErrorMsg);
                ((ExtAsyncClient)sender).SocketClose();
            }
        }
        /// <summary>
        /// Sets the shared flag that SendAsAPU reads right after connecting.
        /// </summary>
        protected void clientConnectedAPU(object sender, ConnectedEventArgs e)
        {
            if (e.IsConnected)
            {
                OnDisplayData(sender, TraceOptionType.Outgoing, TraceLevelType.Information, "The forwarding client is connected");
                clientIsConnected = true;
            }
            else if (!e.IsConnected)
            {
                OnDisplayData(sender, TraceOptionType.Outgoing, TraceLevelType.Warning, "The forwarding client is not connected");
                clientIsConnected = false;
            }
        }

        //event handlers for the error, connection, and sending messages if applicable
        protected void clientErrorESN(object sender, ClientErrorEventArgs e)
        {
            if (sender != null)
            {
                OnDisplayData(sender, TraceOptionType.Outgoing, TraceLevelType.Error, e.ErrorMsg);
                ((ExtAsyncClient)sender).SocketClose();
            }
        }
        /// <summary>
        /// Same shared flag as the APU handler, read by SendAsESN after connecting.
        /// </summary>
        protected void clientConnectedESN(object sender, ConnectedEventArgs e)
        {
            if (e.IsConnected)
            {
                OnDisplayData(sender, TraceOptionType.Outgoing, TraceLevelType.Information, "The forwarding client is connected");
                clientIsConnected = true;                
            }
            else if (!e.IsConnected)
            {
                OnDisplayData(sender, TraceOptionType.Outgoing, TraceLevelType.Warning, "The forwarding client is not connected");
                clientIsConnected = false;
            }
        }
        /// <summary>
        /// Any non-empty reply from the APU target closes that forwarding client.
        /// </summary>
        protected void localDataReceivedAPU(object sender, ClientDataReceivedEventArgs e)
        {
            if (e.ReceivedMsg.ToString() != string.Empty)
            {
                OnDisplayData(sender, TraceOptionType.Incoming, TraceLevelType.Information, e.ReceivedMsg);
                OnDisplayData(sender, TraceOptionType.Incoming, TraceLevelType.Information, "The forwarding client has received a shut down message from the server");
                ((ExtAsyncClient)sender).SocketClose();
            }
        }
        /// <summary>
        /// The client is closed only when the send reports completion; otherwise it is left open
        /// and only traced.
        /// </summary>
        protected void tmpTcpClient_SendCompleted(object sender, ClientSendCompletedEventArgs e)
        {
            if (e.IsCompleted)
            {
                OnDisplayData(sender, TraceOptionType.Incoming, TraceLevelType.Information, "ESN forward complete : " + e.IsCompleted.ToString());                
                ((ExtAsyncClient)sender).SocketClose();
            }
            else
            {
                OnDisplayData(sender, TraceOptionType.Incoming, TraceLevelType.Information, "ESN forward complete : " + e.IsCompleted.ToString());                
            }
        }

        //This gets the correct values for the 911 parser and database paths (changes based on the service provider)
        private void get911Format(string dataReceived)
        {
            // Chooses the parser and database-map XPaths for a message. Providers/DefaultMapping
            // gives the 1-based column and length of the COS type and the provider. Example:
            // COSStartColumn 5 with COSLength 4 takes characters 5–8, so "ABCDWXYZ" gives "WXYZ".
            // foundParsedPath starts true and turns false only when a CosTypes entry matches
            // exactly; while it stays true, the default mapping's IDs are used. Any exception is
            // traced and leaves both paths empty.
            string COSType = string.Empty;
            string ServiceProvider = string.Empty;
            bool foundParsedPath = true;

            useParserNode = string.Empty;
            useDatabaseMapNode = string.Empty;
            try
            {
                XmlNode providers = xmlDocument.DocumentElement.SelectSingleNode("/descendant::Providers");
                if (providers != null)
                {
                    XmlNode defaultProvider = providers.SelectSingleNode("DefaultMapping");
                    if (defaultProvider != null)
                    {
                        if (defaultProvider.Attributes.GetNamedItem("COSStartColumn").Value != string.Empty && defaultProvider.Attributes.GetNamedItem("COSLength").Value != string.Empty)
                        {
                            int COSStart = Convert.ToInt32(defaultProvider.Attributes.GetNamedItem("COSStartColumn").Value);
                            int COSLength = Convert.ToInt32(defaultProvider.Attributes.GetNamedItem("COSLength").Value);
                            COSType = dataReceived.Substring(COSStart - 1, COSLength);                            
                        }

                        if (defaultProvider.Attributes.GetNamedItem("ProviderStartColumn").Value != string.Empty && defaultProvider.Attributes.GetNamedItem("ProviderLength").Value != string.Empty)
                        {
                            int ProviderStart = Convert.ToInt32(defaultProvider.Attributes.GetNamedItem("ProviderStartColumn").Value);
                            int ProviderLength = Convert.ToInt32(defaultProvider.Attributes.GetNamedItem("ProviderLength").Value);
                            ServiceProvider = dataReceived.Substring(ProviderStart - 1, ProviderLength);                            
                        }
                        else
                        {
                            ServiceProvider = "NONE";
                        }

                        if (COSType != string.Empty)
                        {
                            // Walks every child of Providers. Children without a Name attribute,
                            // such as DefaultMapping, are skipped by the null check. A provider
                            // named "NONE" matches any message, and each exact COS-type match
                            // overwrites the paths from an earlier one.
                            foreach (XmlNode tmpNode in providers)
                            {
                                XmlNode tmpNameNode = tmpNode.Attributes.GetNamedItem("Name");
                                if (tmpNameNode != null)
                                {
                                    if (tmpNameNode.Value.ToUpper().Trim() == ServiceProvider.ToUpper().Trim() || tmpNameNode.Value.ToUpper().Trim() == "NONE")                                    
                                    {
                                        foreach (XmlNode CosNode in tmpNode.SelectSingleNode("CosTypes"))
                                        {
                                            if (CosNode.Attributes.GetNamedItem("Name").Value.ToUpper().Trim() == COSType.ToUpper().Trim() || CosNode.Attributes.GetNamedItem("Name").Value.ToUpper().Trim() == "NONE")
                                            {
                                                if (CosNode.Attributes.GetNamedItem("Name").Value.ToUpper().Trim() == COSType.ToUpper().Trim())
                                                {
                                                    useParserNode = "/descendant::Parsers/Parser[@ID='" + CosNode.Attributes.GetNamedItem("ParserID").Value + "']/Field";
                                                    useDatabaseMapNode = "/descendant::Databases/Database[@ID='" + CosNode.Attributes.GetNamedItem("DatabaseMapID").Value + "']/Field";
                                                    foundParsedPath = false;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        if (foundParsedPath)
                        {
                            // If either default ID is empty, XPaths without an ID filter are used,
                            // which select Field nodes from every Parser or Database element.
                            if (defaultProvider.Attributes.GetNamedItem("ParserID").Value == "" || defaultProvider.Attributes.GetNamedItem("DatabaseMapID").Value == "") //** if this happens for some reason, it uses the default parser/database map anyhow
                            {
                                useParserNode = "/descendant::Parsers/Parser/Field";
                                useDatabaseMapNode = "/descendant::Databases/Database/Field";
                            }
                            else
                            {
                                useParserNode = "/descendant::Parsers/Parser[@ID='" + defaultProvider.Attributes.GetNamedItem("ParserID").Value + "']/Field";
                                useDatabaseMapNode = "/descendant::Databases/Database[@ID='" + defaultProvider.Attributes.GetNamedItem("DatabaseMapID").Value + "']/Field";
                            }
                        }
                    }
                    else
                    {
                        OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Error, "An error occured trying to determine the correct 911 parser/database to use" + "\n" + "No default definitions found");                        
                    }
                }                
                else
                {
                    // Without a Providers element, a Parsers container is treated as needing a
                    // default and is reported as an error. Otherwise any single Parser and
                    // Database elements supply the paths.
                    if (xmlDocument.DocumentElement.SelectSingleNode("/descendant::Parsers") != null)
                    { 
                        //multiple path definition and no default set
                        OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Error, "An error occured trying to determine the correct 911 parser/database to use" + "\n" + "Multiple Parser definitions detected, please select a default parser definition");                        
                    }
                    else
                    {
                        if (xmlDocument.DocumentElement.SelectSingleNode("/descendant::Parser") != null)
                        { 
                            //single path definition and only one parser definition
                            useParserNode = "/descendant::Parser/Field";                            
                        }
                        else
                        { 
                            //no parser definition found
                            OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Error, "An error occured trying to determine the correct 911 parser/database to use" + "\n" + "No Parser definition found");                            
                        }

                        if (xmlDocument.DocumentElement.SelectSingleNode("/descendant::Database") != null) 
                        { 
                            //single path definition and single database definition
                            useDatabaseMapNode = "/descendant::Database/Field";                           
                        }
                        else
                        { 
                            //no database definition found
                            OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Error, "An error occured trying to determine the correct 911 parser/database to use" + "\n" + "No Database definition found");                            
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OnDisplayData(serverSocket, TraceOptionType.Incoming, TraceLevelType.Error, "An error occured trying to determine the correct 911 parser/database to use" + "\n" + ex.Message);                
            }
        }
        #endregion
        #endregion
    }
}
