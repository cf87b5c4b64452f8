/*
 * Relays commands between TCP socket clients and a serial device using a stop-and-wait protocol
 * with retries. Bytes from a client are rebuilt into a command that carries the current LL and HL
 * sequence numbers and a checksum. The command is queued and written to the serial port one at a
 * time, and the queue head stays until the device acknowledges it or its retries run out. Serial
 * replies are parsed into responses, and ProcessResponseQueue uses them to stop the LL or HL retry
 * timer, send a link-level ACK, broadcast an ACK to clients and release the next command. The
 * flags _LLTimerStarted, _HLTimerStarted and _waitForHLAck are shared by every handler and decide
 * whether ProcessCommandQueue may write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using QuaveVik.Zalvero.PelvirelServer.Helpers;

namespace QuaveVik.Zalvero.PelvirelServer.Managers
{
    /// <summary>
    /// Carries the filtered snapshot of clients passed to ConnectedClients subscribers.
    /// </summary>
    public class ConnectedClientListEventArgs : EventArgs
    {
        public List<Clients> ConnectedClientsList { get; set; }
    }

    /// <summary>
    /// Owns one comm port, one async server and two retry stopwatches; all are created in the
    /// constructor and their events are wired in Initialize.
    /// </summary>
    public class CommunicationManager
    {
        private DisplayManager _displayManager;
        private QueueManager _queueManager;
        private Timers.StopWatch _commandLLRetryTimer;
        private Timers.StopWatch _commandHLRetryTimer;

        /// <summary>
        /// Retry caps stay at 4 until a NumberOfLLRetries or NumberOfHLRetries setting arrives. A
        /// counter must exceed its cap before the head command is dropped, so a cap of 4 allows
        /// four resends after the first write.
        /// </summary>
        private int _maxNumberOfLLRetries = 4;
        private int _maxNumberOfHLRetries = 4;

        /// <summary>
        /// Holds the LL and HL sequence numbers. They are shared by null packets, client commands
        /// and incoming responses, and every processed response overwrites LLSequence.
        /// </summary>
        SequenceManager sequenceManager = new SequenceManager();

        private ConfigurationManager _configurationManager;

        private Communications.CommPort _commPort;
        private Communications.AsyncServer _asyncServer;

        /// <summary>
        /// Becomes the LL sequence of the null packet queued each time the comm port reports a
        /// connection.
        /// </summary>
        private byte _startupSequence = 0x00;
        /// <summary>
        /// Retry intervals are in seconds and stay 0 until the Pelvirel settings supply them.
        /// </summary>
        private double _llretryInterval = 0;
        private int _numberOfLLRetries = 0;
        private double _hlretryInterval = 0;
        private int _numberOfHLRetries = 0;

        /// <summary>
        /// Set to true after a non-null command is written, so the next LL ACK arms the HL timer
        /// instead of releasing the command. A null packet sets it to false.
        /// </summary>
        private bool _waitForHLAck = false;
        /// <summary>
        /// Mirror whether each retry stopwatch is counting. ProcessCommandQueue writes only while
        /// _LLTimerStarted is false.
        /// </summary>
        private bool _HLTimerStarted = false;
        private bool _LLTimerStarted = false;

        /// <summary>
        /// The same instance as the server's list, so its ListChanged events follow clients
        /// connecting and leaving.
        /// </summary>
        private System.ComponentModel.BindingList<Clients> _connectedClientsList;

        /// <summary>
        /// Choose between sync and async writes and broadcasts; both default to async.
        /// </summary>
        private bool _runSocketAsync = true;
        private bool _runCommPortAsync = true; 
       
        public CommunicationManager(DisplayManager displayManager, QueueManager queueManager, ConfigurationManager configurationManager)
	    {
            _displayManager = displayManager;
            _queueManager = queueManager;
            _configurationManager = configurationManager;

            _commPort = new Communications.CommPort();
            _asyncServer = new Communications.AsyncServer();

            _commandLLRetryTimer = new Timers.StopWatch();
            _commandHLRetryTimer = new Timers.StopWatch();

            // Initialize must run after the port, server and stopwatches exist, because it
            // subscribes to their events.
            Initialize();
	    }

        /// <summary>
        /// Routes every collaborator event into this class. The stopwatch handlers run on
        /// thread-pool threads, so they can run at the same time as the port and server handlers.
        /// </summary>
        private void Initialize()
        {
            // set events
            _commPort.Connected += new QuaveVik.Zalvero.PelvirelServer.Communications.CommPortConnectedEventHandler(commPort_Connected);
            _commPort.DataReceived += new QuaveVik.Zalvero.PelvirelServer.Communications.CommPortDataReceivedEventHandler(commPort_DataReceived);
            _commPort.DataSent += new QuaveVik.Zalvero.PelvirelServer.Communications.CommPortDataSentEventHandler(commPort_DataSent);
            _commPort.Status += new QuaveVik.Zalvero.PelvirelServer.Communications.CommPortStatusEventHandler(commPort_Status);
            _commPort.Error += new QuaveVik.Zalvero.PelvirelServer.Communications.CommPortErrorEventHandler(commPort_Error);

            _asyncServer.Listening += new Communications.ServerListeningEventHandler(asyncServer_Listening);
            _asyncServer.ClientConnected += new Communications.ClientConnectedEventHandler(asyncServer_ClientConnected);
            _asyncServer.DataReceived += new Communications.ServerDataReceivedEventHandler(asyncServer_DataReceived);
            _asyncServer.DataSent += new Communications.ServerDataSentEventHandler(asyncServer_DataSent);
            _asyncServer.Status += new Communications.ServerStatusEventHandler(asyncServer_Status);
            _asyncServer.Error += new Communications.ServerErrorEventHandler(asyncServer_Error);

            _configurationManager.CommPortSettingChanged += new CommPortSettingChangedEventHandler(configurationManager_CommPortSettingChanged);
            _configurationManager.SocketSettingChanged += new SocketSettingChangedEventHandler(configurationManager_SocketSettingChanged);
            _configurationManager.PelvirelSettingChanged += new PelvirelSettingChangedEventHandler(configurationManager_PelvirelSettingChanged);

            _commandLLRetryTimer.Elapsed += new QuaveVik.Zalvero.PelvirelServer.Timers.StopWatchElapsedEventHandler(commandLLRetryTimer_Elapsed);
            _commandHLRetryTimer.Elapsed += new QuaveVik.Zalvero.PelvirelServer.Timers.StopWatchElapsedEventHandler(commandHLRetryTimer_Elapsed);

            // Keeps a reference to the server's own list instead of a copy, so later changes raise
            // ListChanged here.
            _connectedClientsList = _asyncServer.ConnectedClientsList;
            _connectedClientsList.ListChanged += new System.ComponentModel.ListChangedEventHandler(connectedClientsList_ListChanged);
        }

        public event ConnectedClientListEventHandler ConnectedClients;
        /// <summary>
        /// Publishes only clients whose RemoteEndPoint is non-empty. ToList builds a new list, so
        /// later changes to the binding list do not alter what a subscriber received. The event is
        /// raised with a null sender, and nothing is built when there are no subscribers.
        /// </summary>
        protected void OnConnectedCLients(object sender, System.ComponentModel.BindingList<Clients> connectedClientsList)
        {
            if (ConnectedClients != null)
            {
                ConnectedClientListEventArgs e = new ConnectedClientListEventArgs();

                List<Clients> l = (from s in connectedClientsList
                                   where s.RemoteEndPoint != string.Empty
                                   select s).ToList();

                e.ConnectedClientsList = l;

                ConnectedClients.Invoke(null, e);
            }
        }

        /// <summary>
        /// Only additions, deletions and resets publish a new snapshot; item changes, moves and
        /// descriptor changes are ignored.
        /// </summary>
        protected void connectedClientsList_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case System.ComponentModel.ListChangedType.ItemAdded:
                    OnConnectedCLients(null, _connectedClientsList);
                    break;
                case System.ComponentModel.ListChangedType.ItemDeleted:
                    OnConnectedCLients(null, _connectedClientsList);
                    break;
                case System.ComponentModel.ListChangedType.Reset:
                    OnConnectedCLients(null, _connectedClientsList);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Setting values arrive as strings and are handed to the port unchanged. An unknown
        /// setting name falls to default and is ignored.
        /// </summary>
        protected void  configurationManager_CommPortSettingChanged(object sender, CommPortSettingChangedEventArgs e)
        {
            switch (e.Setting)
            {
                case "BaudRate":
                    _commPort.BaudRate = e.Value;
                    break;
                case "DataBits":
                    _commPort.DataBits = e.Value;
                    break;
                case "DiscardNull":
                    _commPort.DiscardNull = e.Value;
                    break;
                case "DtrEnable":
                    _commPort.DtrEnable = e.Value;
                    break;
                case "Handshake":
                    _commPort.Handshake = e.Value;
                    break;
                case "Parity":
                    _commPort.Parity = e.Value;
                    break;
                case "ParityReplace":
                    _commPort.ParityReplace = e.Value;
                    break;
                case "PortName":
                    _commPort.PortName = e.Value;
                    break;
                case "ReadBufferSize":
                    _commPort.ReadBufferSize = e.Value;
                    break;
                case "ReadTimeout":
                    _commPort.ReadTimeout = e.Value;
                    break;
                // The setting key is spelled without the "d", but it maps to the port's
                // ReceivedBytesThreshold.
                case "ReceiveBytesThreshold":
                    _commPort.ReceivedBytesThreshold = e.Value;
                    break;
                case "RtsEnable":
                    _commPort.RtsEnable = e.Value;
                    break;
                case "StopBits":
                    _commPort.StopBits = e.Value;
                    break;
                case "WriteBufferSize":
                    _commPort.WriteBufferSize = e.Value;
                    break;
                case "WriteTimeout":
                    _commPort.WriteTimeout = e.Value;
                    break;
                case "RunCommPortAsync":
                    // Convert.ToBoolean accepts "true" or "false" in any case, returns false for
                    // null and throws FormatException for other text.
                    _runCommPortAsync = Convert.ToBoolean(e.Value);
                    break;
                default:
                    break;
            }
        }

        protected void configurationManager_SocketSettingChanged(object sender, SocketSettingChangedEventArgs e)
        {
            switch (e.Setting)
            {
                case "ServerName":
                    _asyncServer.ServerName = e.Value;
                    break;
                case "ListenIP":
                    _asyncServer.ListenIP = e.Value;
                    break;
                case "ListenPort":
                    // Convert.ToInt32 returns 0 for null and throws FormatException for
                    // non-numeric text.
                    _asyncServer.ListenPort = Convert.ToInt32(e.Value);
                    break;
                case "RunSocketAsync":
                    _runSocketAsync = Convert.ToBoolean(e.Value);
                    break;
                default:
                    break;
            }
        }

        protected void configurationManager_PelvirelSettingChanged(object sender, PelvirelSettingChangedEventArgs e)
        {
            switch (e.Setting)
            {
                case "StartupSequence":
                    // The value is parsed as an int first, so "2" becomes 0x02; a value outside
                    // 0–255 throws OverflowException from Convert.ToByte.
                    _startupSequence = Convert.ToByte(Convert.ToInt32(e.Value));
                    break;
                case "LLRetryInterval":
                    _llretryInterval = Convert.ToDouble(e.Value);
                    // The target is measured from the stopwatch's last reset. ProcessCommandQueue
                    // resets and re-targets before every send, so this only matters for a timer
                    // that is already running.
                    _commandLLRetryTimer.SetTargetTime(_llretryInterval);
                    break;
                case "NumberOfLLRetries":
                    _maxNumberOfLLRetries = Convert.ToInt32(e.Value);
                    break;
                case "HLRetryInterval":
                    _hlretryInterval = Convert.ToDouble(e.Value);
                    _commandHLRetryTimer.SetTargetTime(_hlretryInterval);
                    break;
                case "NumberOfHLRetries":
                    _maxNumberOfHLRetries = Convert.ToInt32(e.Value);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Each connect restarts the LL sequence at the startup value and queues a null packet. A
        /// disconnect is only logged.
        /// </summary>
        protected void commPort_Connected(object sender, QuaveVik.Zalvero.PelvirelServer.Communications.CommPortConnectedEventArgs e)
        {
            _displayManager.OnDisplayCommPortActivity(null, e.ActivityType, string.Format("{0} connected {1}", e.PortName, e.IsConnected.ToString()));
          
            if (e.IsConnected)
            {
                sequenceManager.LLSequence = _startupSequence;

                Data.CommandParser commandParser = new Data.CommandParser();
                Data.CommandPacket nullCommand = commandParser.BuildNullPacket(sequenceManager.LLSequence);

                if (nullCommand != null)
                {
                    _displayManager.OnDisplayCommPortActivity(null, Enums.ActivityType.PacketBuild, nullCommand.ToString());
                    _queueManager.EnqueueCommand(nullCommand);

                    // If an LL retry is pending, the null packet waits in the queue behind the
                    // command being retried.
                    if (!_LLTimerStarted)
                    {
                        // Resets the retry count so the packet about to be sent gets the full
                        // retry budget.
                        _numberOfLLRetries = 0;
                        ProcessCommandQueue();
                    }
                }
            }
        }

        /// <summary>
        /// Each serial read is parsed once. If the parser returns null the bytes are dropped;
        /// otherwise exactly one queued response is handled.
        /// </summary>
        protected void commPort_DataReceived(object sender, QuaveVik.Zalvero.PelvirelServer.Communications.CommPortDataReceivedEventArgs e)
        {
            Data.ResponseParser responseParser = new Data.ResponseParser();
            Data.ResponsePacket responsePacket = responseParser.BuildResponsePacket(e.ReceivedMsg);

            if (responsePacket != null)
            {
                _queueManager.EnqueueResponse(responsePacket);

                _displayManager.OnDisplayCommPortActivity(null, Enums.ActivityType.PacketBuild, responsePacket.ToString());

                ProcessResponseQueue();
            }
        }

        protected void commPort_DataSent(object sender, QuaveVik.Zalvero.PelvirelServer.Communications.CommPortDataSentEventArgs e)
        {
            _displayManager.OnDisplayCommPortActivity(null, e.ActivityType, string.Format("{0} sent {1}", e.PortName, e.SentMsg));
        }

        protected void commPort_Status(object sender, QuaveVik.Zalvero.PelvirelServer.Communications.CommPortStatusEventArgs e)
        {
            _displayManager.OnDisplayCommPortActivity(this, e.ActivityType, string.Format("{0} {1}", e.PortName, e.StatusMsg));
        }

        protected void commPort_Error(object sender, QuaveVik.Zalvero.PelvirelServer.Communications.CommPortErrorEventArgs e)
        {
            _displayManager.OnDisplayCommPortActivity(this, e.ActivityType, string.Format("{0} : {1}", e.PortName, e.ErrorMsg));
        }

        protected void asyncServer_Listening(object sender, QuaveVik.Zalvero.PelvirelServer.Communications.ServerListeningEventArgs e)
        {
            _displayManager.OnDisplaySocketActivity(this, e.ActivityType, string.Format("{0} listening {1}", e.ServerName, e.IsListening.ToString()));
        }

        protected void asyncServer_ClientConnected(object sender, QuaveVik.Zalvero.PelvirelServer.Communications.ClientConnectedEventArgs e)
        {
            _displayManager.OnDisplaySocketActivity(this, e.ActivityType, string.Format("client {0} connected", e.RemoteEndPoint));
        }

        protected void asyncServer_DataReceived(object sender, QuaveVik.Zalvero.PelvirelServer.Communications.ServerDataReceivedEventArgs e)
        {
            // An empty message is ignored, and no sequence number is consumed.
            byte[] hlCommandByteArray = e.ReceivedMsg;

            if (hlCommandByteArray.Length > 0)
            {
                // hlSeq decides the frame layout: 0x02 and 0x03 take the longer layout, and any
                // other value reuses the client's length.
                byte hlSeq = sequenceManager.GetNextHLSequence(sequenceManager.HLSequence);
                // The array starts zeroed, so its last byte is still 0 when the checksum is
                // computed.
                byte[] hlCommandWithAppendages = new byte[hlCommandByteArray.Length];
                byte cksum = 0;

                // Longer layout, traced: the input [a,b,c,d,e,f] becomes [a, LL, 0x10, hlSeq, d,
                // e, cksum]. Input bytes 1, 2 and the last are replaced, and the frame grows by
                // one byte.
                if (hlSeq == 0x02 || hlSeq == 0x03)
                {
                    // Array.Resize copies the still-zero contents into an array one byte longer.
                    Array.Resize(ref hlCommandWithAppendages, (hlCommandByteArray.Length + 1));

                    for (int i = 0; i < (hlCommandWithAppendages.Length - 1); i++)
                    {
                        if (i == 0) hlCommandWithAppendages[i] = hlCommandByteArray[i];
                        else if (i == 1) hlCommandWithAppendages[i] = sequenceManager.LLSequence;
                        else if (i == 2) hlCommandWithAppendages[i] = 0x10;
                        else if (i == 3) hlCommandWithAppendages[i] = hlSeq;
                        else hlCommandWithAppendages[i] = hlCommandByteArray[i - 1];
                    }

                    // The checksum is taken over the whole buffer while its last byte is 0, then
                    // stored in that byte.
                    cksum = PelvirelHelper.GetCheckSum(hlCommandWithAppendages);
                    hlCommandWithAppendages[hlCommandWithAppendages.Length - 1] = cksum;
                }
                else
                {
                    // Same-length layout, traced: the input [a,b,c,d,e] becomes [a, LL, hlSeq, d,
                    // cksum]. Bytes 1 and 2 are overwritten, and the client's last byte is
                    // replaced by the checksum.
                    for (int i = 0; i < (hlCommandWithAppendages.Length - 1); i++)
                    {
                        if (i == 1) hlCommandWithAppendages[i] = sequenceManager.LLSequence;
                        else if (i == 2) hlCommandWithAppendages[i] = hlSeq;
                        else hlCommandWithAppendages[i] = hlCommandByteArray[i];
                    }

                    cksum = PelvirelHelper.GetCheckSum(hlCommandWithAppendages);
                    hlCommandWithAppendages[hlCommandWithAppendages.Length - 1] = cksum;
                }

                Data.CommandParser commandParser = new Data.CommandParser();

                try
                {
                    // If the parser returns null or throws, the LL sequence is stepped back by one
                    // and nothing is queued.
                    Data.CommandPacket hlCommand = commandParser.BuildCommandPacket(hlCommandWithAppendages, null, sequenceManager.LLSequence, hlSeq);

                    if (hlCommand != null)
                    {
                        hlCommand.EndPoint = e.RemoteEndPoint;
                        // The stored bytes are replaced with the framed bytes, which
                        // ProcessCommandQueue writes unchanged.
                        hlCommand.CommandAsByteArray = hlCommandWithAppendages;

                        _displayManager.OnDisplaySocketActivity(null, Enums.ActivityType.PacketBuild, hlCommand.ToString());
                        _queueManager.EnqueueCommand(hlCommand);

                        // The command is sent now only when neither timer is running. Otherwise it
                        // stays queued until an ack or a retry calls ProcessCommandQueue.
                        if (!_LLTimerStarted && !_HLTimerStarted)
                        {
                            _numberOfLLRetries = 0;

                            ProcessCommandQueue();
                        }
                    }
                    else sequenceManager.LLSequence--;
                }
                catch
                {
                    sequenceManager.LLSequence--;
                }
            }
        }

        protected void asyncServer_DataSent(object sender, QuaveVik.Zalvero.PelvirelServer.Communications.ServerDataSentEventArgs e)
        {
            _displayManager.OnDisplaySocketActivity(null, e.ActivityType, string.Format("{0} sent {1}", e.RemoteEndPoint, e.SentMsg));
        }

        protected void asyncServer_Status(object sender, QuaveVik.Zalvero.PelvirelServer.Communications.ServerStatusEventArgs e)
        {
            _displayManager.OnDisplaySocketActivity(this, e.ActivityType, string.Format("{0} {1}", e.ServerName, e.StatusMsg));
        }

        protected void asyncServer_Error(object sender, QuaveVik.Zalvero.PelvirelServer.Communications.ServerErrorEventArgs e)
        {
            _displayManager.OnDisplayCommPortActivity(this, e.ActivityType, string.Format("{0} : {1}", e.ServerName, e.ErrorMsg));
        }

        /// <summary>
        /// StopWatch raises Elapsed on every tick, and only the tick whose whole-second part equals
        /// the interval counts as a retry. Example with an interval of 3: ticks at 0.1–2.9 s show
        /// Seconds 0–2 and do nothing. The tick that crosses 3.0 s shows 3, stops the stopwatch and
        /// is counted.
        /// </summary>
        protected void commandLLRetryTimer_Elapsed(object sender, QuaveVik.Zalvero.PelvirelServer.Timers.StopWatchElapsedEventArgs e)
        {
            if (_commandLLRetryTimer.ElapsedTime.Seconds == _llretryInterval)
            {
                _numberOfLLRetries++;

                // Once the cap is passed, the head command is dropped, the counter is cleared and
                // the next queued command is tried.
                if (_numberOfLLRetries > _maxNumberOfLLRetries)
                {
                    _displayManager.OnProcessActivity(this, Enums.ActivityType.Information, string.Format("LL retry timer max attempts {0} reached", (_numberOfLLRetries - 1).ToString()));

                    _numberOfLLRetries = 0;
                    _LLTimerStarted = false;
                    _commandLLRetryTimer.Stop();

                    if (_queueManager.CommandQueueCount > 0)
                    {
                        _queueManager.DequeueCommand();
                    }

                    ProcessCommandQueue();
                }
                else
                {
                    _displayManager.OnProcessActivity(this, Enums.ActivityType.Information, string.Format("LL retry timer attempt # {0}", _numberOfLLRetries.ToString()));
                    // Clearing the flag lets ProcessCommandQueue write the same head command again
                    // and re-arm the LL timer.
                    _LLTimerStarted = false;

                    ProcessCommandQueue();
                }
            }
        }

        /// <summary>
        /// Uses the same whole-second tick filter as the LL handler, but applies it to the HL
        /// interval and counter.
        /// </summary>
        protected void commandHLRetryTimer_Elapsed(object sender, QuaveVik.Zalvero.PelvirelServer.Timers.StopWatchElapsedEventArgs e)
        {
            if (_commandHLRetryTimer.ElapsedTime.Seconds == _hlretryInterval)
            {
                _numberOfHLRetries++;

                if (_numberOfHLRetries > _maxNumberOfHLRetries)
                {
                    _displayManager.OnProcessActivity(this, Enums.ActivityType.Information, string.Format("HL retry timer max attempts {0} reached", (_numberOfHLRetries - 1).ToString()));

                    _numberOfHLRetries = 0;
                    _HLTimerStarted = false;
                    _commandHLRetryTimer.Stop();

                    if (_queueManager.CommandQueueCount > 0)
                    {
                        _queueManager.DequeueCommand();
                    }

                    ProcessCommandQueue();
                }
                else
                {
                    _displayManager.OnProcessActivity(this, Enums.ActivityType.Information, string.Format("HL retry timer attempt # {0}", _numberOfHLRetries.ToString()));

                    // The flag is set before ProcessCommandQueue, so the resend takes its HL
                    // branch and rewrites the command without arming the LL timer. The HL timer
                    // starts again only after the write.
                    _commandHLRetryTimer.Reset();
                    _commandHLRetryTimer.SetTargetTime(_hlretryInterval);
                    _HLTimerStarted = true;
                    ProcessCommandQueue();
                    _commandHLRetryTimer.Start();
                }
            }
        }

        public void OpenCommPort()
        {
            _commPort.OpenPort();
        }

        public void CloseCommPort()
        {
            _commPort.ClosePort();
        }

        public void PurgeReceiveBuffer()
        {
            _commPort.PurgeReceiveBuffer();
        }

        public void PurgeCommandQueue()
        {
            _queueManager.PurgeCommandQueue();
        }

        public void PurgeResponseQueue()
        {
            _queueManager.PurgeResponseQueue();
        }

        public void OpenServer()
        {
            // Listens on IPv4 with TCP stream sockets.
            _asyncServer.ServerStartListening(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        }

        public void CloseServer()
        {
            _asyncServer.ServerClose();
        }
        
        /// <summary>
        /// Handles at most one response per call. The device's LL sequence replaces the local one,
        /// so the ACKs and commands that follow carry it.
        /// </summary>
        private void ProcessResponseQueue()
        {
            if (_queueManager.ResponseQueueCount > 0)
            {
                Data.ResponsePacket response = _queueManager.DequeueResponse();

                if (response != null)
                {
                    sequenceManager.LLSequence = response.LLSeq;

                    switch (response.ResponseType)
                    {
                        // A high-level ACK/NACK ends the exchange. The HL timer stops, an LL ACK
                        // is written straight to the port, an ACK text is broadcast to clients,
                        // and the head command is removed so the next one is sent.
                        case Data.Enums.ResponseType.HighLevelAckNack:
                            byte[] ackNackResponse = new byte[7];
                            ackNackResponse[0] = response.STX;
                            ackNackResponse[1] = sequenceManager.LLSequence;
                            ackNackResponse[2] = response.HLSeq;
                            ackNackResponse[3] = response.ResponseNumber;
                            ackNackResponse[4] = response.ACKNACK;
                            ackNackResponse[5] = response.ETX;
                            ackNackResponse[6] = response.CKSUM;

                            if (_HLTimerStarted)
                            {
                                _commandHLRetryTimer.Stop();
                                _displayManager.OnProcessActivity(this, Enums.ActivityType.Information, "command HL timer stopped");
                            }

                            _waitForHLAck = false;
                            _HLTimerStarted = false;

                            byte[] llackResponse = new byte[2];
                            llackResponse[0] = response.ACK;
                            llackResponse[1] = sequenceManager.LLSequence;

                            Data.CommandParser commandParser = new Data.CommandParser();
                            Data.CommandPacket ackCommand = commandParser.BuildLLACKPacket(llackResponse[1]);

                            if (ackCommand != null)
                            {
                                // Written straight to the port rather than queued, so it never
                                // waits behind commands or starts a timer.
                                SendLLACKDirectly(ackCommand);
                            }

                            // Goes to every connected client, sync or async according to
                            // RunSocketAsync.
                            if (!_runSocketAsync)
                            {
                                _asyncServer.SendSyncBroadcast(Encoding.Default.GetBytes("PelvirelACK"));
                            }
                            else
                            {
                                _asyncServer.SendAsyncBroadcast(Encoding.Default.GetBytes("PelvirelACK"));
                            }

                            if (_queueManager.CommandQueueCount > 0)
                            {
                                Data.CommandPacket removedCommand = _queueManager.DequeueCommand();

                                // Gives the next command a fresh LL retry budget.
                                _numberOfLLRetries = 0;

                                ProcessCommandQueue();
                            }
                            break;
                        // What an LL ACK means depends on what was last written, as recorded in
                        // _waitForHLAck.
                        case Data.Enums.ResponseType.LLACK:
                            // After a null packet, the LL ACK completes it: the LL timer stops and
                            // the packet leaves the queue.
                            if (!_waitForHLAck)
                            {
                                if (_LLTimerStarted)
                                {
                                    _LLTimerStarted = false;
                                    _commandLLRetryTimer.Stop();
                                    _displayManager.OnProcessActivity(this, Enums.ActivityType.Information, "command LL timer stopped");
                                }

                                if (_queueManager.CommandQueueCount > 0)
                                {
                                    Data.CommandPacket removedCommand = _queueManager.DequeueCommand();

                                    _numberOfLLRetries = 0;

                                    ProcessCommandQueue();
                                }
                            }
                            else
                            {
                                // After a real command, the LL ACK only confirms delivery. The LL
                                // timer is swapped for the HL timer with a fresh count, and the
                                // command stays queued until the high-level reply.
                                if (_waitForHLAck)
                                {
                                    if (_LLTimerStarted)
                                    {
                                        _LLTimerStarted = false;
                                        _commandLLRetryTimer.Stop();
                                        _displayManager.OnProcessActivity(this, Enums.ActivityType.Information, "command LL timer stopped");
                                    }

                                    _numberOfHLRetries = 0;
                                    _commandHLRetryTimer.Reset();
                                    _commandHLRetryTimer.SetTargetTime(_hlretryInterval);
                                    _HLTimerStarted = true;
                                    _commandHLRetryTimer.Start();
                                }
                            }

                            break;
                        // Any other response type is acknowledged at link level only; the queue
                        // and timers are left unchanged.
                        default:
                            byte[] ack = new byte[2];
                            ack[0] = response.ACK;
                            ack[1] = sequenceManager.LLSequence;

                            Data.CommandParser commandParser1 = new Data.CommandParser();
                            Data.CommandPacket ackCommand1 = commandParser1.BuildLLACKPacket(ack[1]);

                            if (ackCommand1 != null)
                            {
                                SendLLACKDirectly(ackCommand1);
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Sends two bytes, ACK then LL sequence, always with an async write whatever
        /// RunCommPortAsync says.
        /// </summary>
        private void SendLLACKDirectly(Data.CommandPacket commandPacket)
        {
            byte[] ackResponse = new byte[2];
            ackResponse[0] = commandPacket.ACK;
            ackResponse[1] = commandPacket.LLSeq;

            _commPort.AsyncWrite(ackResponse);
        }

        /// <summary>
        /// Only peeks at the queue. The head leaves through the ack handlers in
        /// ProcessResponseQueue or when retries run out. A call made while the LL timer runs writes
        /// nothing.
        /// </summary>
        private void ProcessCommandQueue()
        {
            if (_queueManager.CommandQueueCount > 0)
            {
                Data.CommandPacket command = _queueManager.PeekCommand();

                if(command != null)
                {
                    // A null packet goes out as four bytes and arms the LL timer with
                    // _waitForHLAck false, so its LL ACK alone releases it.
                    if(command.CommandType == Data.Enums.CommandType.NULL)
                    {
                        if (!_LLTimerStarted)
                        {
                            if (!_runCommPortAsync)
                            {
                                _commPort.SyncWrite(new byte[] { command.STX, command.LLSeq, command.ETX, command.CKSUM });
                            }
                            else
                            {
                                _commPort.AsyncWrite(new byte[] { command.STX, command.LLSeq, command.ETX, command.CKSUM });
                            }

                            // start the LL timer
                            _commandLLRetryTimer.Reset();
                            // The target is measured from the start time set by Reset, so Reset
                            // has to come first.
                            _commandLLRetryTimer.SetTargetTime(_llretryInterval);
                            _waitForHLAck = false;
                            _LLTimerStarted = true;
                            _commandLLRetryTimer.Start();
                        }
                    }
                    else if(!_LLTimerStarted)
                    {
                        // First write of a command: the full frame is sent and the LL timer is
                        // armed with _waitForHLAck true.
                        if (!_HLTimerStarted)
                        {
                            byte[] fullCommand = command.CommandAsByteArray;

                            if (!_runCommPortAsync)
                            {
                                _commPort.SyncWrite(fullCommand);
                            }
                            else
                            {
                                _commPort.AsyncWrite(fullCommand);
                            }

                            // start the LL timer
                            _commandLLRetryTimer.Reset();
                            _commandLLRetryTimer.SetTargetTime(_llretryInterval);
                            _waitForHLAck = true;
                            _LLTimerStarted = true;
                            _commandLLRetryTimer.Start();
                        }
                        else if(_HLTimerStarted)
                        {
                            byte[] fullCommand = command.CommandAsByteArray;

                            if (!_runCommPortAsync)
                            {
                                _commPort.SyncWrite(fullCommand);
                            }
                            else
                            {
                                _commPort.AsyncWrite(fullCommand);
                            }

                            _waitForHLAck = true;
                        }
                    }
                }
            }
        }
    }
}
