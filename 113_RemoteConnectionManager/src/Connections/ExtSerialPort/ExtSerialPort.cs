/*
 * Reads framed text from a serial port, stores it through DataManager and forwards it over TCP.
 * Incoming bytes build up until an STX…ETX frame, with an optional checksum character, or a
 * configured heartbeat can be cut out. The frame is answered with ACK or NACK when that is
 * enabled, then put on a receive queue. A 250 ms timer pops one message, only while the dispatch
 * workers are idle, and hands it to a worker chosen by the character after STX. Completion
 * handlers re-arm that timer. Saved messages go on a forwarding queue, which a second timer drains
 * by looking up destinations by APU or ESN in the XML settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Xml;
using System.Net.Sockets;
using System.Threading;
using System.IO;

using QuaveVik.Zalvero.Business.Common;

using RemoteConnectionManager.DatabaseManagers.Btrieve;
using RemoteConnectionManager.Helpers;
using RemoteConnectionManager.Connections.EventArgs;
using RemoteConnectionManager.Connections.Enums;
using RemoteConnectionManager.Connections.Timers;
using RemoteConnectionManager.Connections.RawMessages;
using RemoteConnectionManager.Connections.Manager;
using RemoteConnectionManager.Connections.ExtClientSocket;
using RemoteConnectionManager.WeakEvents;
using RemoteConnectionManager.WeakEvents.Interfaces;

using System.ComponentModel;
using System.Timers;

namespace RemoteConnectionManager.Connections.ExtSerialPort
{
    /// <summary>
    /// Its members run on several threads: the serial DataReceived event (or the polling thread),
    /// the two timer callbacks and the background workers. All of them share the instance fields
    /// below, and this class takes no locks of its own.
    /// </summary>
    public class ExtSerialPort : IDisposable, IEventBoardSubscriber
    {
        #region Private Variables
        /// <summary>
        /// Created by SetHeartbeat only when heartbeats are enabled. OnElapsed resets and restarts
        /// it after each heartbeat it sends.
        /// </summary>
        private StopWatch stopWatch;
        /// <summary>
        /// Set at the end of Dispose, so that a later call releases nothing a second time.
        /// </summary>
        private bool _isDisposed;
        /// <summary>
        /// One worker per kind of message. OnReceiveQueueTimedEvent checks IsBusy on the dispatch
        /// workers before popping, because RunWorkerAsync throws InvalidOperationException on a
        /// worker that is still running.
        /// </summary>
        private BackgroundWorker type1Worker = new BackgroundWorker();
        private BackgroundWorker type2Worker = new BackgroundWorker();
        private BackgroundWorker type3Worker = new BackgroundWorker();
        private BackgroundWorker type5Worker = new BackgroundWorker();
        private BackgroundWorker type9Worker = new BackgroundWorker();
        private BackgroundWorker typeTWorker = new BackgroundWorker();
        private BackgroundWorker typeInformCADWorker = new BackgroundWorker();

        // Datafields

        private SerialPort comPort = new SerialPort();
        /// <summary>
        /// Carriage return, char code 13, parsed from hex. OnElapsed strips it from the configured
        /// heartbeat pattern and then appends it as the terminator.
        /// </summary>
        private char CR = Convert.ToChar(int.Parse("0d", System.Globalization.NumberStyles.AllowHexSpecifier));
        /// <summary>
        /// Frame delimiters read from the StartOfText and EndOfText XML properties during OpenPort.
        /// Until then both hold '\0'.
        /// </summary>
        private char STX;
        private char ETX;
        /// <summary>
        /// Heartbeat pattern decoded from hex pairs. DataReceived compares the buffer against it
        /// and OnElapsed sends it. It stays null until a HEARTBEAT property has been read.
        /// </summary>
        private char[] HEARTBEAT;
        /// <summary>
        /// Minutes between outgoing heartbeats. OnElapsed compares it with the Minutes of the
        /// stopwatch's elapsed time.
        /// </summary>
        private int heartbeatInterval;
        /// <summary>
        /// Ten slots, but DoAckNack sends only slots 0 and 1. Slots never filled from the XML hold
        /// '\0'.
        /// </summary>
        private char[] ACK = new char[10];
        private char[] NACK = new char[10];
        /// <summary>
        /// These three switches come from the XML in OpenPort and stay false until then. With
        /// useChecksum off, frames are accepted without validation.
        /// </summary>
        private bool ackNackEnable;
        private bool heartbeatEnable;
        private bool useChecksum;
        /// <summary>
        /// Checksum algorithm name, matched case-insensitively in GetChecksum as XOR or ADD. It is
        /// null until configured, and GetChecksum then throws.
        /// </summary>
        private string checksumType;
        /// <summary>
        /// Updated by reference from SaveMessageToDatabase. PushMessageOnForwardingQueue copies them
        /// onto each queued message, and ForwardMessage reads them from there.
        /// </summary>
        private string APU = string.Empty;
        private string ESN = string.Empty;
        /// <summary>
        /// Last connection state reported by any forwarding client. SendAsAPU and SendAsESN read it
        /// right after SocketConnect to decide whether to send.
        /// </summary>
        private bool clientIsConnected;
        /// <summary>
        /// Accumulates decoded serial text across DataReceived calls. After each frame is cut out,
        /// it is trimmed to start at the next STX, or emptied.
        /// </summary>
        private string dataReceived = string.Empty;
        /// <summary>
        /// The frame currently being cut out of dataReceived. It is cleared once the frame has been
        /// queued.
        /// </summary>
        private string messageString = string.Empty;
        private string tmpGuid = string.Empty;
        /// <summary>
        /// Destination of the message being forwarded. ForwardMessage resets these before each
        /// lookup, with tmpPort set to "0".
        /// </summary>
        private string tmpComputerName = string.Empty;
        private string tmpIPAddress = string.Empty;
        private string tmpPort = string.Empty;
        /// <summary>
        /// XPath strings chosen for each message by get911Format: the Field nodes to display and
        /// the database map passed to SaveMessageToDatabase. get911Format empties them first, so a
        /// failed lookup leaves them empty rather than stale.
        /// </summary>
        private string useParserNode = string.Empty;
        private string useDatabaseMapNode = string.Empty;

        // Helpers
        private DataManager dataManager;
        /// <summary>
        /// Passed by reference to SaveMessageToDatabase on every save. SendAsESN also draws an id
        /// from it.
        /// </summary>
        private BtrieveManager btrieveManager = new BtrieveManager();
        private EventBoard _eventBoard;

        
        /// <summary>
        /// Framed messages waiting for dispatch. The serial thread fills it, and
        /// OnReceiveQueueTimedEvent drains it one message per tick.
        /// </summary>
        private LockingQueue<string> _receiveQueue = new LockingQueue<string>(100);
        /// <summary>
        /// Runs only while messages wait. It is switched off before each pop and back on by a
        /// worker's completion handler, or by Process911Message for types that start no worker.
        /// </summary>
        private System.Timers.Timer _receiveQueueTimer = new System.Timers.Timer();
        private double _receiveQueueInterval;
        
        /// <summary>
        /// Messages that have already been saved, each carrying the APU, ESN and guid used to route
        /// it.
        /// </summary>
        private LockingQueue<ForwardingMessage> _forwardingQueue = new LockingQueue<ForwardingMessage>(100);
        private System.Timers.Timer _forwardingQueueTimer = new System.Timers.Timer();
        private double _forwardingQueueInterval;
     
        #endregion

        #region Constructor
        // Constructor
        public ExtSerialPort(EventBoard eventBoard)
        {
            // Any failure here is only traced, so the constructor returns an object that may be
            // partly wired. A null event board is the exception: it throws at AddSubscriber and
            // again from OnDisplayData inside the catch.
            try
            {
                // Initialize fields
                baudRate = String.Empty;
                parity = String.Empty;
                stopBits = String.Empty;
                dataBits = String.Empty;
                portName = "COM1";

                _eventBoard = eventBoard;
                // Must happen before the first OnDisplayData call, since every trace is posted
                // through _eventBoard, including the one in this constructor's catch.
                _eventBoard.AddSubscriber(this);

                dataManager = new DataManager(_eventBoard);

                // Set-up the DataReceived
                comPort.DataReceived += new SerialDataReceivedEventHandler(DataReceived);

                // Set event handlers for the background workers
                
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


                // Nothing sets the interval before this point, so this check sees 0 and the
                // receive queue ticks every 250 ms; the forwarding queue below gets the same value
                // the same way.
                if (_receiveQueueInterval == 0)
                    _receiveQueueInterval = 250;

                 // Subscribed here but not started. PushMessageOnReceiveQueue turns the timer on
                 // when the first message arrives.
                 _receiveQueueTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnReceiveQueueTimedEvent);
                _receiveQueueTimer.Interval = _receiveQueueInterval;

               
                if (_forwardingQueueInterval == 0)
                    _forwardingQueueInterval = 250;

                _forwardingQueueTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnForwardingQueueTimedEvent);
                _forwardingQueueTimer.Interval = _forwardingQueueInterval;
            }

            catch (Exception ex)
            {
                //Error
                OnDisplayData(this.comPort, TraceOptionType.Outgoing, TraceLevelType.Error, "Error initializing serial port \n" + ex.Message);
            }
        }
        #endregion

        #region Class Fields

        

        /// <summary>
        /// Filled by OpenPort from the id attribute of the InputDevice element. It is copied into
        /// every trace event and into DataManager before each save.
        /// </summary>
        public string DeviceID { get; set; }

        /// <summary>
        /// Taken from the id attribute of the InputDevice element's parent.
        /// </summary>
        public string ConnectionID { get; set; }

        

        /// <summary>
        /// Write-only; the document loads on assignment, so a missing or malformed file throws from
        /// XmlDocument.Load straight to the caller. Set it before OpenPort, which reads the
        /// framing, ack, heartbeat and checksum settings from it. Message dispatch also reads this
        /// document for every message.
        /// </summary>
        public string XMLDocumentPath
        {
            set
            {
                xmlDocumentPath = value;                
                xmlDocument = new XmlDocument();
                xmlDocument.Load(xmlDocumentPath);       
            }
        }

        private XmlDocument xmlDocument;
        private string xmlDocumentPath;


        /// <summary>
        /// Every port setting is held as text and parsed only when OpenPort runs, with int.Parse,
        /// Enum.Parse, Boolean.Parse or byte.Parse. A bad value therefore shows up there as a false
        /// return, not at assignment.
        /// </summary>
        public string BaudRate
        {
            get { return baudRate; }
            set { baudRate = value; }
        }
        private string baudRate;

        public string Parity
        {
            get { return parity; }
            set { parity = value; }
        }
        private string parity;

        public string StopBits
        {
            get { return stopBits; }
            set { stopBits = value; }
        }
        private string stopBits;

        public string DataBits
        {
            get { return dataBits; }
            set { dataBits = value; }
        }
        private string dataBits;

        public string PortName
        {
            get { return portName; }
            set { portName = value; }
        }
        private string portName;

        /// <summary>
        /// The constructor gives this and the settings below no value, so each is null until set,
        /// and OpenPort fails on a null one. On Mono it skips DiscardNull, ParityReplace and
        /// ReceivedBytesThreshold.
        /// </summary>
        public string DiscardNull
        {
            get { return discardNull; }
            set { discardNull = value; }
        }
        string discardNull;

        public string DtrEnable
        {
            get { return dtrEnable; }
            set { dtrEnable = value; }
        }
        string dtrEnable;

        public string Handshake
        {
            get { return handshake; }
            set { handshake = value; }
        }
        string handshake;

        /// <summary>
        /// Parsed with byte.Parse, so it must be a decimal number from 0 to 255.
        /// </summary>
        public string ParityReplace
        {
            get { return parityReplace; }
            set { parityReplace = value; }
        }
        string parityReplace;

        public string ReadBufferSize
        {
            get { return readBufferSize; }
            set { readBufferSize = value; }
        }
        string readBufferSize;

        /// <summary>
        /// Milliseconds, as SerialPort takes them; the write timeout below works the same way.
        /// </summary>
        public string ReadTimeout
        {
            get { return readTimeout; }
            set { readTimeout = value; }
        }
        string readTimeout;

        public string ReceivedBytesThreshold
        {
            get { return receivedBytesThreshold; }
            set { receivedBytesThreshold = value; }
        }
        string receivedBytesThreshold;

        public string RtsEnable
        {
            get { return rtsEnable; }
            set { rtsEnable = value; }
        }
        string rtsEnable;

        public string WriteBufferSize
        {
            get { return writeBufferSize; }
            set { writeBufferSize = value; }
        }
        string writeBufferSize;

        public string WriteTimeout
        {
            get { return writeTimeout; }
            set { writeTimeout = value; }
        }
        string writeTimeout;

        /// <summary>
        /// Chooses how WriteData and the display helpers render text in trace output. ViewAscii
        /// shows it as is, ViewHex as hex digits, and any other value plain or trimmed. The bytes
        /// written to the port are the same in every case.
        /// </summary>
        public TraceFormatType CurrentTraceFormatType
        {
            get { return this.currentTraceFormatType; }
            set { this.currentTraceFormatType = value; }
        }
        private TraceFormatType currentTraceFormatType;

        /// <summary>
        /// The type 1, type 2 and InformCAD workers save and forward only when this is Parsed or
        /// Raw. With any other value they do nothing beyond their first trace line.
        /// </summary>
        public MessageFormatType CurrentMessageFormatType
        {
            get { return this.currentMessageFormatType; }
            set { this.currentMessageFormatType = value; }
        }
        private MessageFormatType currentMessageFormatType;


        #endregion

        #region Private Methods

        #region ReceiveQueue
        /// <summary>
        /// Called from the serial read path. Starting the timer here is what gets an idle queue
        /// moving again, because the timer switches itself off on every pop.
        /// </summary>
        private void PushMessageOnReceiveQueue(string message)
        {
            OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "PushMessageOnReceiveQueue ---->>" + message + "<<---- PushMessageOnReceiveQueue ");
            _receiveQueue.Enqueue(message);
            if (!_receiveQueueTimer.Enabled)
            {
                if (!_receiveQueue.IsEmpty)
                {
                    EnablelockingReceiveQueueTimer(true);
                }
            }
        }

        /// <summary>
        /// Does nothing with events posted on the board; this class only posts to it.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// If TryDequeue fails or gives an empty message, nothing is dispatched and no worker
        /// starts. The timer then stays off until the next push turns it back on.
        /// </summary>
        private void PopMessageOnReceiveQueue()
        {
            string message=null;
            if (_receiveQueue.TryDequeue(100, out message))
            {
                if (message != null && !string.IsNullOrEmpty(message))
                {
                    OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "PopMessageOffReceiveQueue ---->>" + message + "<<---- PopMessageOffReceiveQueue ");
                    Process911Message(message);
                }
            }
            message = null;
        }

        /// <summary>
        /// Traced on every change, so the log shows each start and stop of dispatching.
        /// </summary>
        private void EnablelockingReceiveQueueTimer(bool timerEnable)
        {
            OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "EnableLockingReceiveQueueTimer ==" + timerEnable.ToString());
            _receiveQueueTimer.Enabled = timerEnable;
        }
        #endregion

        #region ForwardingQueue
        /// <summary>
        /// The APU and ESN stamped on the message are whatever SaveMessageToDatabase last wrote
        /// into the fields. This has to be called right after the save that set them.
        /// </summary>
        public void PushMessageOnForwardingQueue(string message, string guid)
        {
            OnDisplayData(this.comPort, TraceOptionType.Outgoing, TraceLevelType.Information, "Message Queued with guid: " + guid + " and message " + message);

            ForwardingMessage fwdmsg = new ForwardingMessage();
            fwdmsg.Message = message;
            fwdmsg.Guid = guid;
            fwdmsg.APU = this.APU;
            fwdmsg.ESN = this.ESN;

            _forwardingQueue.Enqueue(fwdmsg);
            if (!_forwardingQueueTimer.Enabled)
            {
                if (!_forwardingQueue.IsEmpty)
                {
                    EnablelockingForwardingQueueTimer(true);
                }
            }
        }

        /// <summary>
        /// Forwards one message per tick, inline on the timer thread. The timer was switched off by
        /// the caller, so no further forwarding tick starts while ForwardMessage runs. The timer
        /// comes back on only if messages remain; otherwise the next push restarts it.
        /// </summary>
        private void PopMessageOnForwardingQueue()
        {
            ForwardingMessage fwdmsg = new ForwardingMessage();
            if (_forwardingQueue.TryDequeue(100, out fwdmsg))
            {
                if (fwdmsg != null  && !string.IsNullOrEmpty(fwdmsg.Message))
                {
                    OnDisplayData(this.comPort, TraceOptionType.Outgoing, TraceLevelType.Information, "Message Forwarding: " + fwdmsg.Message);
                    ForwardMessage(fwdmsg);
                }
            }
            fwdmsg = null;

            if (!_forwardingQueue.IsEmpty && !_forwardingQueueTimer.Enabled)
                EnablelockingForwardingQueueTimer(true);
        }

        private void EnablelockingForwardingQueueTimer(bool timerEnable)
        {
            _forwardingQueueTimer.Enabled = timerEnable;
        }
        #endregion


        #region Event Handlers
        /// <summary>
        /// Dispatches only when the listed workers are all idle, so messages are handled in queue
        /// order, one after another. The shared APU, ESN, useParserNode and useDatabaseMapNode
        /// fields therefore serve one message at a time. The timer is switched off before popping
        /// so that further ticks do not pop a second message while this one starts.
        /// </summary>
        private void OnReceiveQueueTimedEvent(Object source, System.Timers.ElapsedEventArgs e)
        {
            if (!_receiveQueue.IsEmpty && !type1Worker.IsBusy && !type2Worker.IsBusy && !type3Worker.IsBusy && !type5Worker.IsBusy
                && !type9Worker.IsBusy && !typeInformCADWorker.IsBusy)
            {
                EnablelockingReceiveQueueTimer(false);
                PopMessageOnReceiveQueue();
            }
        }

        /// <summary>
        /// Unlike the receive side, no worker state is checked here, because forwarding runs inline
        /// on this tick.
        /// </summary>
        private void OnForwardingQueueTimedEvent(Object source, System.Timers.ElapsedEventArgs e)
        {
            if (!_forwardingQueue.IsEmpty)
            {
                EnablelockingForwardingQueueTimer(false);
                PopMessageOnForwardingQueue();
            }
        }
        #endregion

        #endregion


        #region Port Methods


        //open the port
        public bool OpenPort()
        {
            try
            {
                // Closing first lets OpenPort be called again to apply changed settings.
                if (comPort.IsOpen)
                    comPort.Close();

                SerialPortFixer.Execute(portName);

                // A parse failure here, from an empty or null setting or an unknown enum name,
                // throws into the catch below. The catch traces it and returns false before the
                // port is opened.
                comPort.BaudRate = int.Parse(this.baudRate);
                comPort.DataBits = int.Parse(this.dataBits);
                comPort.StopBits = (StopBits)Enum.Parse(typeof(StopBits), this.stopBits);
                comPort.Parity = (Parity)Enum.Parse(typeof(Parity), this.parity);

                comPort.PortName = portName;
                // Mono's SerialPort does not implement DiscardNull, ParityReplace or ReceivedBytesThreshold
                // (their setters throw), so there they keep their defaults.
                bool onMono = Type.GetType("Mono.Runtime") != null;
                if (!onMono) comPort.DiscardNull = Boolean.Parse(discardNull);
                comPort.DtrEnable = Boolean.Parse(dtrEnable);
                comPort.Handshake = (Handshake)Enum.Parse(typeof(Handshake), handshake);
                if (!onMono) comPort.ParityReplace = byte.Parse(parityReplace);
                comPort.ReadBufferSize = Int32.Parse(readBufferSize);
                comPort.ReadTimeout = Int32.Parse(readTimeout);
                if (!onMono) comPort.ReceivedBytesThreshold = Int32.Parse(receivedBytesThreshold);
                comPort.RtsEnable = Boolean.Parse(rtsEnable);
                comPort.WriteBufferSize = Int32.Parse(writeBufferSize);
                comPort.WriteTimeout = Int32.Parse(writeTimeout);

                // The steps after Open read the XML settings. An exception there lands in the same
                // catch and returns false, with the port already open.
                comPort.Open();
                // Mono's SerialPort never raises DataReceived, so there a thread polls for bytes.
                if (Type.GetType("Mono.Runtime") != null)
                    new Thread(PollReceived) { IsBackground = true }.Start(++_pollGeneration);

                // The properties must be read before SetHeartbeat, which uses heartbeatEnable and
                // heartbeatInterval from them.
                SetDeviceAndConnectionID();
                SetDeviceAndConnectionProperties();
                SetHeartbeat();
                return true;
            }
            catch (Exception ex)
            {
                //Error
                OnDisplayData(this.comPort, TraceOptionType.Outgoing, TraceLevelType.Error, "Error opening " + DeviceID + "\n" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Incremented by OpenPort on Mono. It identifies the one polling thread allowed to keep
        /// running.
        /// </summary>
        private int _pollGeneration;

        /// <summary>
        /// Polls in a loop with 20 ms sleeps and hands waiting bytes to DataReceived with null
        /// event args, which DataReceived never reads. The loop ends when the port closes, a newer
        /// generation starts, or any call throws.
        /// </summary>
        private void PollReceived(object generation)
        {
            try
            {
                while (comPort.IsOpen && (int)generation == _pollGeneration)
                {
                    if (comPort.BytesToRead > 0)
                        DataReceived(comPort, null);
                    else
                        Thread.Sleep(20);
                }
            }
            catch (Exception)
            {
                // The port was closed while polling.
            }
        }

        /// <summary>
        /// Both ids come from an attribute named id in any letter case: the InputDevice element
        /// (parent of Properties) gives DeviceID, and its parent gives ConnectionID. Only the first
        /// InputDevice/Properties in document order is used. Without such attributes, the
        /// properties keep their earlier values.
        /// </summary>
        private void SetDeviceAndConnectionID()
        {
            if (this.xmlDocument != null)
            {
                XmlNode xmlPropertiesNode = this.xmlDocument.DocumentElement.SelectSingleNode("/descendant::InputDevice/Properties");
                if (xmlPropertiesNode != null)
                {
                    foreach (XmlAttribute attribute in xmlPropertiesNode.ParentNode.Attributes)
                    {
                        if (attribute.Name.ToUpper() == "ID")
                            this.DeviceID = attribute.Value;
                    }
                    foreach (XmlAttribute attribute in xmlPropertiesNode.ParentNode.ParentNode.Attributes)
                    {
                        if (attribute.Name.ToUpper() == "ID")
                            this.ConnectionID = attribute.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Reads each child of the first InputDevice/Properties element by its upper-cased name.
        /// Unknown names are ignored, and absent ones leave their field unchanged. Malformed hex or
        /// boolean text throws into OpenPort's catch.
        /// </summary>
        private void SetDeviceAndConnectionProperties()
        {
            if (this.xmlDocument != null)
            {
                XmlNode xmlPropertiesNode = this.xmlDocument.DocumentElement.SelectSingleNode("/descendant::InputDevice/Properties");
                if (xmlPropertiesNode != null)
                {
                    foreach (XmlNode propertiesChildNodes in xmlPropertiesNode)
                    {
                        switch (propertiesChildNodes.Name.ToUpper())
                        {

                            // InnerText is a single hex number; for example "02" gives char code
                            // 2.
                            case "STARTOFTEXT":
                                {
                                    this.STX = Convert.ToChar(int.Parse(propertiesChildNodes.InnerText, System.Globalization.NumberStyles.AllowHexSpecifier));
                                    break;
                                }
                            case "ENDOFTEXT":
                                {
                                    this.ETX = Convert.ToChar(int.Parse(propertiesChildNodes.InnerText, System.Globalization.NumberStyles.AllowHexSpecifier));
                                    break;
                                }
                            // Hex pairs: "4142" gives ACK[0]='A' and ACK[1]='B'. From the third
                            // pair on, the slot is index-1 (3, 5, 7 …), so slot 2 stays empty, and
                            // a seventh pair would need slot 11 and throws. An odd digit count
                            // throws at the last Substring.
                            case "ACK":
                                {
                                    for (int index = 0; index < propertiesChildNodes.InnerText.Length; index += 2)
                                    {
                                        char ACK_Data = Convert.ToChar(int.Parse(propertiesChildNodes.InnerText.Substring(index, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                                        if (index == 0)
                                            this.ACK[index] = ACK_Data;
                                        else
                                            this.ACK[index - 1] = ACK_Data;
                                    }
                                    break;
                                }
                            // Decoded exactly like ACK above, with the same slot layout and
                            // limits.
                            case "NACK":
                                {
                                    for (int index = 0; index < propertiesChildNodes.InnerText.Length; index += 2)
                                    {
                                        char NACK_Data = Convert.ToChar(int.Parse(propertiesChildNodes.InnerText.Substring(index, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                                        if (index == 0)
                                            this.NACK[index] = NACK_Data;
                                        else
                                            this.NACK[index - 1] = NACK_Data;
                                    }
                                    break;
                                }
                            // The array is half the text's length, and pair n goes to slot n
                            // (index/2, which is also 0 for the first pair). For example "414243"
                            // gives 'A','B','C'. An odd digit count throws at the last Substring.
                            case "HEARTBEAT":
                                {
                                    int newIndex = 0;

                                    this.HEARTBEAT = new char[propertiesChildNodes.InnerText.Length / 2];
                                    for (int index = 0; index < propertiesChildNodes.InnerText.Length; index += 2)
                                    {
                                        char HEART_Data = Convert.ToChar(int.Parse(propertiesChildNodes.InnerText.Substring(index, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
                                        if (index == 0)
                                            this.HEARTBEAT[index] = HEART_Data;
                                        else
                                        {
                                            newIndex = index / 2;
                                            this.HEARTBEAT[newIndex] = HEART_Data;
                                        }
                                    }
                                    break;
                                }
                            // Minutes; compared against the stopwatch in OnElapsed.
                            case "HEARTBEATFREQUENCY":
                                {
                                    this.heartbeatInterval = Convert.ToInt32(propertiesChildNodes.InnerText);
                                    break;
                                }
                            // Convert.ToBoolean accepts "True" or "False" in any case. Other text
                            // throws into OpenPort's catch, as it does for the two flags below.
                            case "ACKNACKENABLE":
                                {
                                    this.ackNackEnable = Convert.ToBoolean(propertiesChildNodes.InnerText);
                                    break;
                                }
                            case "HEARTBEATENABLE":
                                {
                                    this.heartbeatEnable = Convert.ToBoolean(propertiesChildNodes.InnerText);
                                    break;
                                }
                            case "USECHECKSUM":
                                {
                                    this.useChecksum = Convert.ToBoolean(propertiesChildNodes.InnerText);
                                    break;
                                }
                            // Stored as written. GetChecksum upper-cases it when matching.
                            case "CHECKSUMTYPE":
                                {
                                    this.checksumType = propertiesChildNodes.InnerText;
                                    break;
                                }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on every OpenPort. With heartbeats enabled, a new StopWatch is created, subscribed
        /// and started each time.
        /// </summary>
        private void SetHeartbeat()
        {
            if (heartbeatEnable)
            {
                stopWatch = new StopWatch();
                stopWatch.Elapsed += new RemoteConnectionManager.Connections.EventArgs.ElapsedEventHandler(OnElapsed);
                stopWatch.SetTargetTime(heartbeatInterval);
                stopWatch.Start();
            }

        }

        /// <summary>
        /// Runs on each stopwatch tick, but sends only when the elapsed minutes equal
        /// heartbeatInterval. For example, with an interval of 5 and HEARTBEAT holding STX,'H',ETX,
        /// the port receives "H" followed by CR after five minutes.
        /// </summary>
        protected void OnElapsed(object sender, RemoteConnectionManager.Connections.EventArgs.ElapsedEventArgs e)
        {
            if (stopWatch.ElapsedTime.Minutes == heartbeatInterval)
            {
                OnDisplayData(this.comPort, TraceOptionType.Outgoing, TraceLevelType.Information, "Heartbeat elapsed time = " + stopWatch.ElapsedTime.Minutes.ToString() + " minute... sending heartbeat");

                // Send the heartbeat without framing characters, terminated by a carriage return
                string heartbeat = string.Empty;
                for (int index = 0; index < HEARTBEAT.Length; index++)
                {
                    if (HEARTBEAT[index].ToString() != Convert.ToString(STX) && HEARTBEAT[index].ToString() != Convert.ToString(ETX) && HEARTBEAT[index].ToString() != Convert.ToString(CR))
                        heartbeat += HEARTBEAT[index].ToString();
                }
                WriteData(heartbeat + CR.ToString());

                // Restarting the watch makes the next heartbeat come another heartbeatInterval
                // minutes after this one.
                stopWatch.Reset();
                stopWatch.SetTargetTime(heartbeatInterval);
                stopWatch.Start();
            }
        }


        //close the port
        public bool ClosePort()
        {
            // Closing the port also ends a Mono polling thread, whose loop checks IsOpen. The
            // queue timers and the heartbeat stopwatch are left as they are.
            try
            {
                if (comPort.IsOpen)
                    comPort.Close();
                return true;
            }
            catch (Exception ex)
            {
                //Error
                OnDisplayData(this.comPort, TraceOptionType.Outgoing, TraceLevelType.Error, "Error closing " + DeviceID + "\n" + ex.Message);
                return false;
            }
        }



        #endregion

        #region Data Methods
        /// <summary>
        /// Writes only while the port is open; otherwise the text is dropped without any trace.
        /// Write errors are traced, not thrown. All three branches write msg unchanged and differ
        /// only in what they trace.
        /// </summary>
        public void WriteData(string msg)
        {
            switch (this.currentTraceFormatType)
            {
                case TraceFormatType.ViewAscii:
                    {
                        if (comPort.IsOpen)
                        {
                            try
                            {
                                OnDisplayData(this.comPort, TraceOptionType.All, TraceLevelType.Information, "Ascii format is selected");
                                comPort.Write(msg);
                                OnDisplayData(this.comPort, TraceOptionType.Outgoing, TraceLevelType.Information, msg);
                            }
                            catch (Exception ex)
                            {
                                //Error
                                OnDisplayData(this.comPort, TraceOptionType.Outgoing, TraceLevelType.Error, ex.Message);
                            }

                        }
                        break;
                    }
                case TraceFormatType.ViewHex:
                    {
                        if (comPort.IsOpen)
                        {
                            try
                            {
                                OnDisplayData(this.comPort, TraceOptionType.All, TraceLevelType.Information, "Hex format is selected");
                                comPort.Write(msg);
                                // The hex conversion runs after the write and only affects the
                                // trace line.
                                msg = ConvertStringToHex(msg);
                                OnDisplayData(this.comPort, TraceOptionType.Outgoing, TraceLevelType.Information, msg);
                            }
                            catch (FormatException ex)
                            {
                                //Error
                                OnDisplayData(this.comPort, TraceOptionType.Outgoing, TraceLevelType.Error, ex.Message);
                            }
                            catch (Exception ex)
                            {
                                //Error
                                OnDisplayData(this.comPort, TraceOptionType.Outgoing, TraceLevelType.Error, ex.Message);
                            }

                        }
                        break;
                    }
                default:
                    {
                        if (comPort.IsOpen)
                        {
                            try
                            {
                                comPort.Write(msg);
                                OnDisplayData(this.comPort, TraceOptionType.Outgoing, TraceLevelType.Information, msg);
                            }
                            catch (Exception ex)
                            {
                                //Error
                                OnDisplayData(this.comPort, TraceOptionType.Outgoing, TraceLevelType.Error, ex.Message);
                            }

                        }
                        break;
                    }
            }

        }

        //receive the data
        protected void DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            
            // Appends what the port holds to dataReceived and cuts out at most one frame per call.
            // A second complete frame already in the buffer waits for the next call. Any exception
            // is traced and discards the port's input buffer, while dataReceived keeps its
            // content.
            try
            {
                int iValue = 0;
  
                int bytesToRead = comPort.BytesToRead;
                byte[] buffer = new byte[bytesToRead];
                comPort.Read(buffer, 0, bytesToRead);
                // Each chunk is decoded as UTF-8 on its own before it is appended.
                dataReceived += Encoding.UTF8.GetString(buffer);
                OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Original, "Serial Port Buffer (raw) = " + Encoding.UTF8.GetString(buffer));

                char[] carr = dataReceived.ToCharArray();
                HeartbeatComparer hbcompare = new HeartbeatComparer();
                // found only matters when no complete STX…ETX frame is in the buffer, because a
                // frame takes priority in the branches below.
                bool found = hbcompare.Equals(carr, HEARTBEAT);

                // endOfText is the index of the last character before the first ETX after the STX,
                // not of the ETX itself: for [STX]AB[ETX], STX is at 0, ETX at 3, and endOfText is
                // 2. If no ETX follows, endOfText becomes startOfText-1 and the test below fails.
                int startOfText = dataReceived.IndexOf(Convert.ToString(STX));
                string tmpString = dataReceived.Substring((startOfText + 1));
                int endOfText = tmpString.IndexOf(Convert.ToString(ETX)) + startOfText;

                // Needs an STX, an ETX after it, and at least one character between them. An empty
                // frame [STX][ETX] gives endOfText no greater than startOfText, so it stays in the
                // buffer as incomplete.
                if ((startOfText >= 0) && (endOfText > 0) && (startOfText < endOfText))
                {

                    OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "--->> dataReceived = " + dataReceived);

                    // Returns "C" when any character follows the first ETX in the whole buffer,
                    // and "N" otherwise.
                    string includesChecksum = MessageIncludesChecksum(startOfText, endOfText, dataReceived);

                    switch (includesChecksum)
                    {
                        // Lengths count from endOfText: +2 reaches the ETX, and +3 one checksum
                        // character after it. For [STX]AB[ETX]X with checksums on, messageString
                        // is all five characters and iValue is 5. With checksums off it is
                        // [STX]AB[ETX], and the X is discarded below unless an STX follows.
                        case "C":
                            {
                                if (useChecksum == true)
                                {
                                    messageString = dataReceived.Substring(startOfText, (endOfText - startOfText + 3));
                                    iValue = endOfText + 3;
                                }
                                else
                                {
                                    messageString = dataReceived.Substring(startOfText, (endOfText - startOfText + 2));
                                    iValue = endOfText + 2;
                                }
                                break;
                            }
                        case "S":
                            {
                                if (useChecksum == false)
                                {
                                    //include the stx and etx
                                    messageString = dataReceived.Substring(startOfText, (endOfText - startOfText + 1));
                                    iValue = endOfText + 1;
                                }
                                else
                                {
                                    //shorten the dataReceived string and wait for more characters
                                    dataReceived = dataReceived.Substring(endOfText + 1);
                                    return;
                                }
                                break;
                            }
                        // Nothing follows the ETX yet. With checksums off, +1 stops before the
                        // ETX: [STX]AB[ETX] gives [STX]AB and an iValue of 3. With checksums on,
                        // the buffer is left untouched so that the next read can bring the
                        // checksum character.
                        case "N":
                            {
                                if (useChecksum == false)
                                {
                                    //include the stx and etx
                                    messageString = dataReceived.Substring(startOfText, (endOfText - startOfText + 1));
                                    iValue = endOfText + 1;

                                }
                                else
                                {
                                    //wait for checksum to complete the message
                                    return;
                                }
                                break;
                            }
                    }

                    // Keeps the buffer from the next STX after the cut, dropping anything before
                    // it; a remainder "zz[STX]C" leaves "[STX]C" for later reads.
                    tmpString = dataReceived.Substring(iValue);

                    if (tmpString.IndexOf(Convert.ToString(STX)) == -1)
                        dataReceived = string.Empty;
                    else
                        dataReceived = tmpString.Substring(tmpString.IndexOf(Convert.ToString(STX)));

                    // Used only for the trace lines that follow.
                    int charCount = CountChars(messageString);

                    OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "Character count = " + charCount.ToString());
                    OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "Found start and end of message");
                    OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Original, messageString);

                    // Several STX characters at the start collapse to the last one, so
                    // [STX][STX]AB[ETX] becomes [STX]AB[ETX]. An STX inside the body is treated
                    // the same way, and everything before it is dropped.
                    if ((messageString.Substring(1).Contains(STX)))
                    {
                        OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "Removing multiple start of text chars at the message beginning ");

                        // Keep the message from the last occurrence of the STX char
                        messageString = messageString.Substring(messageString.LastIndexOf(STX));
                        OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Original, messageString);
                    }


                    // The reply is sent before the message is queued, so it reflects only framing
                    // and checksum, not the later database or forwarding result. A frame that
                    // fails its checksum is dropped after the NACK, since the buffer was already
                    // trimmed.
                    if (useChecksum == true && includesChecksum == "C")
                    {
                        OnDisplayData(this.comPort, TraceOptionType.All, TraceLevelType.Information, "Checksum enabled is true");
                        OnDisplayData(this.comPort, TraceOptionType.All, TraceLevelType.Information, "Validating Checksum, STX=" + startOfText + ", ETX=" + endOfText + ", msg=" + messageString);

                        // Positions are recomputed inside messageString, where IndexOf finds the
                        // ETX itself rather than the character before it.
                        startOfText = messageString.IndexOf(Convert.ToString(STX));
                        endOfText = messageString.IndexOf(Convert.ToString(ETX));

                        if (CanValidateChecksum(startOfText, endOfText, messageString))
                        {
                            DoAckNack(true);

                            PushMessageOnReceiveQueue(messageString);
                        }
                        else
                        {
                            DoAckNack(false);
                        }
                    }
                    else if ((useChecksum == true) && (includesChecksum != "C"))
                    {
                        DoAckNack(false);
                    }
                    else if (useChecksum == false)
                    {
                        OnDisplayData(this.comPort, TraceOptionType.All, TraceLevelType.Information, "Checksum enabled is false");
                        DoAckNack(true);

                        PushMessageOnReceiveQueue(messageString); 
                    }

                    OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "dataReceived = " + dataReceived);
                    messageString = string.Empty;
                }
                else if (found)
                {
                    // A heartbeat takes the whole buffer as the message and empties it. It is
                    // ACKed and queued like a frame, so Process911Message sees it too.
                    OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "--->> dataReceived = " + dataReceived);

                    messageString = dataReceived;
                    dataReceived = string.Empty;
                    int charCount = CountChars(messageString);

                    OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "Character count = " + charCount.ToString());
                    OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "Found heartbeat");
                    OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Original, messageString);

                    DoAckNack(true);

                    PushMessageOnReceiveQueue(messageString);
                    messageString = string.Empty;

                }
                else
                {
                    // Incomplete data stays in dataReceived. The next read appends to it, and the
                    // search starts again from the buffer's start.
                    OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Warning, "Incomplete message");
                    int charCount = CountChars(dataReceived);

                    OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Warning, "Character count = " + charCount.ToString());
                    OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Warning, dataReceived);

                }
            }
            catch (Exception ex)
            {
                //Error
                OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Error, "Error reading from serial port\n" + ex.Message);
                // This discards bytes still waiting in the port, not dataReceived, so a partly
                // parsed buffer stays for the next read.
                comPort.DiscardInBuffer();
            }
        }

        private void Process911Message(string data)
        {
            // This check runs again for every message. If any Databases/Database element under the
            // document element has Type InformCADCallRecord, every message goes to the InformCAD
            // worker whatever its type character. A Database element without a Type attribute
            // throws here.
            bool informCAD = false;
            if (data != string.Empty)
            {
                string type = string.Empty;

                foreach (XmlNode node in this.xmlDocument.DocumentElement.SelectNodes("Databases/Database"))
                {
                    type = node.Attributes.GetNamedItem("Type").Value;

                    if (type != null && !string.IsNullOrEmpty(type))
                    {
                        switch (type.Trim())
                        {
                            case "InformCADCallRecord":
                                informCAD = true;
                                break;
                        }
                    }
                }
                if (informCAD)
                {
                    ProcessIncomingInformCADMessage(data);
                }
                else
                {
                    // The type is the character after the first STX, upper-cased: [STX]1… gives
                    // "1". Without an STX, IndexOf gives -1 and the first character is used. A
                    // message that ends right after its STX throws.
                    string msgType = GetMessageType(data);

                    if (msgType != string.Empty)
                    {
                        switch (msgType)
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
                                // No worker runs for a heartbeat, "E", " " or "T", so no completed
                                // handler will restart the timer; it is restarted here.
                                ProcessIncomingHeartbeat();
                                break;
                            case "E":
                                ProcessIncomingDisconnect();
                                if (!_receiveQueue.IsEmpty && !_receiveQueueTimer.Enabled)
                                    EnablelockingReceiveQueueTimer(true);
                                break;
                            case " ":
                                ProcessNoMessageTypeFound();
                                if (!_receiveQueue.IsEmpty && !_receiveQueueTimer.Enabled)
                                    EnablelockingReceiveQueueTimer(true);
                                break;
                            case "T":
                                ProcessTDDTTYTypeFound();
                                if (!_receiveQueue.IsEmpty && !_receiveQueueTimer.Enabled)
                                    EnablelockingReceiveQueueTimer(true);
                                break;
                            // '[' goes to the InformCAD worker even when no InformCADCallRecord
                            // database is configured.
                            case "[":
                                ProcessIncomingInformCADMessage(data);
                                break;                            
                            // Any unlisted character falls through to the type 2 worker, so
                            // unknown types are still saved and forwarded.
                            default:
                                ProcessIncomingType2Message(data);
                                break;
                        }
                    }
                }
                data = string.Empty;
            }
        }

        /// <summary>
        /// Each ProcessIncoming… method just starts its worker with the message as argument. The
        /// IsBusy checks in OnReceiveQueueTimedEvent keep these calls from reaching a worker that
        /// is still running.
        /// </summary>
        private void ProcessIncomingType1Message(string msg)
        {
            type1Worker.RunWorkerAsync(msg);
        }

        private void ProcessIncomingType2Message(string msg)
        {
            type2Worker.RunWorkerAsync(msg);
        }

        private void ProcessIncomingType3Message(string msg)
        {
            type3Worker.RunWorkerAsync(msg);
        }

        private void ProcessIncomingType5Message(string msg)
        {
            type5Worker.RunWorkerAsync(msg);
        }

        private void ProcessIncomingType9Message(string msg)
        {
            type9Worker.RunWorkerAsync(msg);
        }

        /// <summary>
        /// Traces only, then turns the timer back on even when the queue is empty. It then ticks
        /// idly until a message arrives.
        /// </summary>
        private void ProcessIncomingHeartbeat()
        {
            OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "Heartbeat received from vendor");
            EnablelockingReceiveQueueTimer(true);
        }

        /// <summary>
        /// Traces only; the port and the queues are left as they are.
        /// </summary>
        private void ProcessIncomingDisconnect()
        {
            OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "Disconnect received from vendor");
        }

        /// <summary>
        /// Reached when the character after STX is a space; the message is traced and dropped.
        /// </summary>
        private void ProcessNoMessageTypeFound()
        {
            OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "No Message Type found in received message");
            OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "Unable to process received message");
        }

        /// <summary>
        /// Type T messages are traced and dropped without saving.
        /// </summary>
        private void ProcessTDDTTYTypeFound()
        {
            OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "Messages of Type TDD/TTY are not processed");
        }

        private void ProcessIncomingTypeTMessage(string msg)
        {
        }

        private void ProcessIncomingInformCADMessage(string msg)
        {
            typeInformCADWorker.RunWorkerAsync(msg);
        }

        #region Worker bee event handlers
        // Type 1 message
        protected void OnType1Work(object sender, DoWorkEventArgs e)
        {
            string dataReceived = (string)e.Argument;

            // The pre-filled EnableForwarding "Y" is replaced by SaveMessageToDatabase's result in
            // both branches below.
            Dictionary<string, string> messageDictionary = new Dictionary<string,string>();
            messageDictionary.Add("EnableForwarding", "Y");

            OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "Type 1 message received from vendor - data received, only one path operational");
            if (this.currentMessageFormatType == MessageFormatType.Parsed)
            {
                OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "Parsed option is selected");
                // The display has to come first, because it runs get911Format, which sets
                // useDatabaseMapNode for the save two lines below.
                DisplayIncomingMessageParsed(dataReceived);

                dataManager.ConnectionID = this.ConnectionID;
                dataManager.DeviceID = this.DeviceID;
                // APU and ESN are passed by reference and left holding this message's values,
                // which PushMessageOnForwardingQueue then copies. If the returned dictionary lacks
                // EnableForwarding, or lacks ForwardingGuid when forwarding is on, an indexer
                // below throws. That surfaces as e.Error in the completed handler.
                messageDictionary = dataManager.SaveMessageToDatabase(this.xmlDocument, this.useDatabaseMapNode, dataReceived, ref this.APU, ref this.ESN, ref this.btrieveManager);

                if (messageDictionary != null && (messageDictionary.Count > 0) && (messageDictionary["EnableForwarding"] != "N"))
                    PushMessageOnForwardingQueue(dataReceived, messageDictionary["ForwardingGuid"]);
            }
            else if (this.currentMessageFormatType == MessageFormatType.Raw)
            {
                // Same save and forward as the Parsed branch. DisplayIncomingMessageRaw also runs
                // get911Format before the save.
                OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "Raw option is selected");
                DisplayIncomingMessageRaw(dataReceived);

                dataManager.ConnectionID = this.ConnectionID;
                dataManager.DeviceID = this.DeviceID;
                messageDictionary = dataManager.SaveMessageToDatabase(this.xmlDocument, this.useDatabaseMapNode, dataReceived, ref this.APU, ref this.ESN, ref this.btrieveManager);

                if (messageDictionary != null && (messageDictionary.Count > 0) && (messageDictionary["EnableForwarding"] != "N"))
                    PushMessageOnForwardingQueue(dataReceived, messageDictionary["ForwardingGuid"]);
            }
        }

        // Type 2 message
        protected void OnType2Work(object sender, DoWorkEventArgs e)
        {
            // Same steps as OnType1Work; only the trace text differs.
            string dataReceived = (string)e.Argument;

            Dictionary<string, string> messageDictionary = new Dictionary<string, string>();
            messageDictionary.Add("EnableForwarding", "Y");

            OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "Type 2 message received from vendor - data received, both paths operational");
            if (this.currentMessageFormatType == MessageFormatType.Parsed)
            {
                OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "Parsed option is selected");
                DisplayIncomingMessageParsed(dataReceived);

                dataManager.ConnectionID = this.ConnectionID;
                dataManager.DeviceID = this.DeviceID;
                messageDictionary = dataManager.SaveMessageToDatabase(this.xmlDocument, this.useDatabaseMapNode, dataReceived, ref this.APU, ref this.ESN, ref this.btrieveManager);

                if(messageDictionary != null && (messageDictionary.Count > 0) && (messageDictionary["EnableForwarding"] != "N"))
                    PushMessageOnForwardingQueue(dataReceived, messageDictionary["ForwardingGuid"]);
            }
            else if (this.currentMessageFormatType == MessageFormatType.Raw)
            {
                OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "Raw option is selected");
                DisplayIncomingMessageRaw(dataReceived);

                dataManager.ConnectionID = this.ConnectionID;
                dataManager.DeviceID = this.DeviceID;
                messageDictionary = dataManager.SaveMessageToDatabase(this.xmlDocument, this.useDatabaseMapNode, dataReceived, ref this.APU, ref this.ESN, ref this.btrieveManager);

                if (messageDictionary != null && (messageDictionary.Count > 0) && (messageDictionary["EnableForwarding"] != "N"))
                    PushMessageOnForwardingQueue(dataReceived, messageDictionary["ForwardingGuid"]);
            }
        }

        // Type 3 message
        protected void OnType3Work(object sender, DoWorkEventArgs e)
        {
            // Type 3, 5 and 9 messages are only traced: nothing is saved or forwarded.
            string dataReceived = (string)e.Argument;

            OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "Type 3 message received from vendor - broadcast message from host (text may be available)");
        }

        // Type 5 message
        protected void OnType5Work(object sender, DoWorkEventArgs e)
        {
            string dataReceived = (string)e.Argument;

            OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "Type 5 message received from vendor - host going out of service (text length=0)");
        }

        // Type 9 message
        protected void OnType9Work(object sender, DoWorkEventArgs e)
        {
            string dataReceived = (string)e.Argument;

            OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "Type 9 message received from vendor - no address available, text will be of the form: NPA NNX TELN 'NO RECORD FOUND'");
        }
        #endregion
        // InformCAD Type message
        protected void OnTypeInformCADWork(object sender, DoWorkEventArgs e)
        {
            // Same steps as OnType1Work, including the display-before-save order that sets
            // useDatabaseMapNode.
            string dataReceived = (string)e.Argument;

            Dictionary<string, string> messageDictionary = new Dictionary<string, string>();
            messageDictionary.Add("EnableForwarding", "Y");

            OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "InformCAD message received from vendor - data received, only one path operational");
            if (this.currentMessageFormatType == MessageFormatType.Parsed)
            {
                OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "Parsed option is selected");
                DisplayIncomingMessageParsed(dataReceived);

                dataManager.ConnectionID = this.ConnectionID;
                dataManager.DeviceID = this.DeviceID;
                messageDictionary = dataManager.SaveMessageToDatabase(this.xmlDocument, this.useDatabaseMapNode, dataReceived, ref this.APU, ref this.ESN, ref this.btrieveManager);

                if (messageDictionary != null && (messageDictionary.Count > 0) && (messageDictionary["EnableForwarding"] != "N"))
                    PushMessageOnForwardingQueue(dataReceived, messageDictionary["ForwardingGuid"]);
                
            }
            else if (this.currentMessageFormatType == MessageFormatType.Raw)
            {
                OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "Raw option is selected");
                DisplayIncomingMessageRaw(dataReceived);

                dataManager.ConnectionID = this.ConnectionID;
                dataManager.DeviceID = this.DeviceID;
                messageDictionary = dataManager.SaveMessageToDatabase(this.xmlDocument, this.useDatabaseMapNode, dataReceived, ref this.APU, ref this.ESN, ref this.btrieveManager);

                if (messageDictionary != null && (messageDictionary.Count > 0) && (messageDictionary["EnableForwarding"] != "N"))
                    PushMessageOnForwardingQueue(dataReceived, messageDictionary["ForwardingGuid"]);
            }
        }
        // Worker bee completed event handlers
        protected void OnType1WorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Error holds whatever DoWork threw, as BackgroundWorker passes it here. Every
            // completed handler re-arms the receive timer when messages are still waiting, which
            // is what resumes dispatching after the timer switched itself off.
            if (e.Error != null)
                OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Error, "Error processing message\n" + e.Error.Message);
            if(!_receiveQueue.IsEmpty && !_receiveQueueTimer.Enabled)
                EnablelockingReceiveQueueTimer(true);
        }

        protected void OnType2WorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Error, "Error processing message\n" + e.Error.Message);
            if (!_receiveQueue.IsEmpty && !_receiveQueueTimer.Enabled)
                EnablelockingReceiveQueueTimer(true);
        }

        protected void OnType3WorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Error, "Error processing message\n" + e.Error.Message);
            if (!_receiveQueue.IsEmpty && !_receiveQueueTimer.Enabled)
                EnablelockingReceiveQueueTimer(true);
        }

        protected void OnType5WorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Error, "Error processing message\n" + e.Error.Message);
            if (!_receiveQueue.IsEmpty && !_receiveQueueTimer.Enabled)
                EnablelockingReceiveQueueTimer(true);
        }

        protected void OnType9WorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Error, "Error processing message\n" + e.Error.Message);
            if (!_receiveQueue.IsEmpty && !_receiveQueueTimer.Enabled)
                EnablelockingReceiveQueueTimer(true);
        }

        protected void OnTypeInformCADWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Error, "Error processing message\n" + e.Error.Message);
            if (!_receiveQueue.IsEmpty && !_receiveQueueTimer.Enabled)
                EnablelockingReceiveQueueTimer(true);
        }
        #endregion

        #region Utility Methods
        /// <summary>
        /// Replies with the first two ACK or NACK characters only, however many were configured. A
        /// single configured pair still sends '\0' as the second character. WriteData drops the
        /// reply when the port is closed.
        /// </summary>
        private void DoAckNack(bool ack)
        {
            if (ackNackEnable)
            {
                OnDisplayData(this.comPort, TraceOptionType.All, TraceLevelType.Information, "Ack Nack enabled is true");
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
                OnDisplayData(this.comPort, TraceOptionType.All, TraceLevelType.Information, "Ack Nack enabled is false");
            }
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when the STX is the last character of msg.
        /// </summary>
        private string GetMessageType(string msg)
        {
            return msg.Substring((msg.IndexOf(Convert.ToString(STX)) + 1), 1).ToUpper();

        }

        /// <summary>
        /// Each character becomes its code in upper-case hex without padding: 'A' gives "41" but
        /// char 5 gives "5". For several characters the output cannot be split back apart.
        /// </summary>
        private string ConvertStringToHex(string msg)
        {
            string strHex = string.Empty;
            char[] carr = msg.ToCharArray();
            foreach (char c in carr)
            {
                int tmp = Convert.ToInt32(c);
                strHex += string.Format("{0:X}", tmp);
            }
            return strHex;
        }

        /// <summary>
        /// Splits on spaces and returns the character for the last token only, each token read as
        /// one hex number. So "41" gives "A", "41 42" gives "B", and "4142" is read as one code
        /// point.
        /// </summary>
        private string ConvertHexToString(string msg)
        {
            string output = string.Empty;
            string[] letterArray = msg.Split(new char[] { ' ' });
            foreach (string s in letterArray)
            {
                output = Char.ConvertFromUtf32(Convert.ToInt32(s, 16));
            }
            return output;
        }

        public static byte[] GetBytes(string s)
        {
            return System.Text.Encoding.UTF8.GetBytes(s);
        }

        /// <summary>
        /// Counts UTF-16 code units, the same value as value.Length; used only for trace lines.
        /// </summary>
        private int CountChars(string value)
        {
            int count = 0;
            string tmp = value;
            foreach (char c in tmp)
            {
                count++;
            }
            return count;
        }

        /// <summary>
        /// Both sides are reduced to a one-character string before comparing. The received side is
        /// the text after the ETX; the calculated side is GetChecksum's two hex digits turned back
        /// into a character. With XOR, [STX]A[ETX]B passes because 0x41 XOR 0x03 is 0x42, which is
        /// 'B'.
        /// </summary>
        private bool CanValidateChecksum(int stx, int etx, string msg)
        {
            string checksum = ConvertStringToHex(msg.Substring(etx + 1, (msg.Length - (etx + 1))));
            checksum = ConvertHexToString(checksum);

            OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "Checksum received in message = " + checksum);

            string calculatedChecksum = GetChecksum(Convert.ToString(STX), Convert.ToString(ETX), msg);
            calculatedChecksum = ConvertHexToString(calculatedChecksum);

            if (checksum != calculatedChecksum)
            {
                OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Error, "Could not validate checksum");
                return false;
            }
            else if (checksum == calculatedChecksum)
            {
                OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "Could validate checksum");
                return true;
            }
            else 
                return false;
        }

        /// <summary>
        /// Covers every character after the first STX up to and including the first ETX.
        /// Convert.ToByte throws OverflowException for any character above 255. An unknown checksum
        /// type returns an empty string, and a null one throws.
        /// </summary>
        private string GetChecksum(string startOfText, string endOfText, string msg)
        {
            switch (checksumType.ToUpper())
            {
                case "XOR":
                    {
                        int xorValue = Convert.ToByte(msg[(msg.IndexOf(startOfText) + 1)]);
                        // The bound IndexOf(endOfText)+1 makes the ETX itself part of the
                        // checksum.
                        for (int i = msg.IndexOf(startOfText) + 2; i < msg.IndexOf(endOfText) + 1; i++)
                        {
                            xorValue = xorValue ^ Convert.ToByte(msg[i]);
                        }
                        // The hex form is returned. Converting it back to a character here only
                        // serves the trace line.
                        string xorString = string.Format("{0:X2}", xorValue);
                        xorString = ConvertHexToString(xorString);
                        OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "Calculated XOR checksum = " + xorString);
                        return string.Format("{0:X2}", xorValue);
                    }
                // The sum keeps only its low seven bits. For [STX]A[ETX], 0x41+0x03 is 0x44, which
                // the 127 mask leaves as 0x44, so the check character is 'D'. A sum of 0x1C4 would
                // also give 0x44.
                case "ADD":
                    {
                        int addValue = Convert.ToByte(msg[(msg.IndexOf(startOfText) + 1)]);
                        for (int i = msg.IndexOf(startOfText) + 2; i < msg.IndexOf(endOfText) + 1; i++)
                        {
                            addValue += Convert.ToByte(msg[i]);
                        }
                        char maskByte = Convert.ToChar(127);
                        addValue &= Convert.ToByte(maskByte);
                        string addString = string.Format("{0:X2}", addValue);
                        addString = ConvertHexToString(addString);
                        OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "Calculated ADD checksum = " + addString);
                        return string.Format("{0:X2}", addValue);
                    }
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Looks only at the first ETX of the whole buffer and ignores the stx and etx arguments.
        /// Any character after that ETX, even the STX of a following frame, counts as a checksum.
        /// </summary>
        private string MessageIncludesChecksum(int stx, int etx, string msg)
        {
            int index = msg.IndexOf(Convert.ToString(ETX));
            if ((msg.Length -(index + 1)) >= 1)
            {
                OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "Message includes a checksum");
                return "C";
            }
            else
            {
                OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "Message does not include a checksum");
                return "N";
            }
        }

        /// <summary>
        /// Runs get911Format first, then traces each Field of the chosen parser as a 1-based
        /// StartColumn and Length slice of the message. For a framed message, column 1 is the STX.
        /// </summary>
        private void DisplayIncomingMessageParsed(string dataReceived)
        {
            if (this.xmlDocument != null)
            {
                get911Format(dataReceived);

                if (useParserNode != string.Empty)
                {
                    XmlNodeList fieldNodeList = this.xmlDocument.DocumentElement.SelectNodes(useParserNode);
                    if (fieldNodeList != null && fieldNodeList.Count > 0)
                    {
                        try
                        {
                            // A field lacking StartColumn, Length or ID throws, and the catch
                            // below stops tracing the remaining fields.
                            foreach (XmlNode field in fieldNodeList)
                            {
                                int startColumn = Convert.ToInt32(field.Attributes.GetNamedItem("StartColumn").Value);
                                int length = Convert.ToInt32(field.Attributes.GetNamedItem("Length").Value);
                                string value = string.Empty;

                                // A field starting at or past the last column gives an empty
                                // value. A field running past the end is cut to Length minus
                                // StartColumn characters: for a 10-character message, StartColumn
                                // 8 and Length 5 give columns 8 and 9.
                                if (dataReceived.Length > startColumn)
                                {
                                    if (dataReceived.Length < (startColumn - 1) + length)
                                    {
                                        if (dataReceived.Length < startColumn - 1)
                                            startColumn = dataReceived.Length;
                                        else
                                            length = (length - ((startColumn - 1) + length - dataReceived.Length)) - 1;
                                    }
                                    value = dataReceived.Substring(startColumn - 1, length);
                                }
                                switch (this.currentTraceFormatType)
                                {
                                    case TraceFormatType.ViewAscii:
                                        {
                                            OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "Message field = " + field.Attributes.GetNamedItem("ID").Value + " - MessageValue = " + value);
                                            break;
                                        }
                                    case TraceFormatType.ViewHex:
                                        {
                                            value = ConvertStringToHex(value);
                                            OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "Message field = " + field.Attributes.GetNamedItem("ID").Value + " - MessageValue = " + value);
                                            break;
                                        }
                                    default:
                                        {
                                            value = value.Trim();
                                            OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, "Message field = " + field.Attributes.GetNamedItem("ID").Value + " - MessageValue = " + value);
                                            break;
                                        }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Warning, ex.Message);
                        }
                    }
                }
            }
            else
            {
                OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, dataReceived);
            }
        }

        /// <summary>
        /// Called as much for its get911Format side effect as for the trace, since the workers rely
        /// on it to choose useDatabaseMapNode before saving.
        /// </summary>
        private void DisplayIncomingMessageRaw(string dataReceived)
        {
            get911Format(dataReceived);

            switch (this.currentTraceFormatType)
            {
                case TraceFormatType.ViewAscii:
                    {
                        OnDisplayData(this.comPort, TraceOptionType.All, TraceLevelType.Information, "Ascii format is selected");
                        OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, dataReceived);
                        break;
                    }
                case TraceFormatType.ViewHex:
                    {
                        OnDisplayData(this.comPort, TraceOptionType.All, TraceLevelType.Information, "Hex format is selected");
                        dataReceived = ConvertStringToHex(dataReceived);
                        OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, dataReceived);
                        break;
                    }
                default:
                    {
                        OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Information, dataReceived);
                        break;
                    }
            }
        }

        /// <summary>
        /// Looks up the destination from the APU and ESN carried with the queued message.
        /// </summary>
        protected void ForwardMessage(ForwardingMessage forwardingMessage)
        {
            // Searches the Table children of the first OutputDevices/OutputDevice/Tables element,
            // or of a root ConnectionGroup when that is absent; if neither exists, the foreach
            // throws on null. In each Table of Type APU or ESN, the first Field whose matching
            // attribute equals the message's value is sent.
            tmpComputerName = string.Empty;
            tmpIPAddress = string.Empty;
            tmpPort = "0";

            bool hasNodes = false;
            bool found = false;

            if (this.xmlDocument != null)
            {
                XmlNode tablesNode = this.xmlDocument.DocumentElement.SelectSingleNode("/descendant::OutputDevices/OutputDevice/Tables");
                if (tablesNode == null)
                    tablesNode = this.xmlDocument.DocumentElement.SelectSingleNode("/ConnectionGroup");

                foreach (XmlNode tableNode in tablesNode)
                {
                    if (tableNode.Name.ToUpper() == "TABLE")
                    {
                        hasNodes = true;

                        // The ESN check below still runs after an APU match, so one message can be
                        // sent by both routes. A Table or Field lacking the named attribute throws
                        // NullReferenceException.
                        if (tableNode.Attributes.GetNamedItem("Type").Value.ToUpper() == "APU")
                        {
                            XmlNodeList fieldNodeList = tableNode.SelectNodes("Field");
                            if (fieldNodeList != null && fieldNodeList.Count > 0)
                            {
                                OnDisplayData(this.comPort, TraceOptionType.Outgoing, TraceLevelType.Information, "Forward Type is APU");
                                foreach (XmlNode field in fieldNodeList)
                                {
                                    if (field.Attributes.Count > 0 && field.Attributes.GetNamedItem("APU").Value == forwardingMessage.APU)
                                    {
                                        tmpComputerName = field.Attributes.GetNamedItem("ComputerName").Value;
                                        tmpIPAddress = field.Attributes.GetNamedItem("AvailableIP").Value;
                                        tmpPort = field.Attributes.GetNamedItem("Port").Value;

                                        SendAsAPU(tmpComputerName, tmpIPAddress, tmpPort, forwardingMessage.Message, forwardingMessage.Guid);

                                        found = true;
                                        break;
                                    }
                                }
                            }
                        }

                        if (tableNode.Attributes.GetNamedItem("Type").Value.ToUpper() == "ESN")
                        {
                            XmlNodeList fieldNodeList = tableNode.SelectNodes("Field");
                            if (fieldNodeList != null && fieldNodeList.Count > 0)
                            {
                                OnDisplayData(this.comPort, TraceOptionType.Outgoing, TraceLevelType.Information, "Forward Type is ESN");
                                foreach (XmlNode field in fieldNodeList)
                                {
                                    if (field.Attributes.Count > 0 && field.Attributes.GetNamedItem("ESN").Value == forwardingMessage.ESN)
                                    {
                                        tmpComputerName = field.Attributes.GetNamedItem("ComputerName").Value;
                                        tmpIPAddress = field.Attributes.GetNamedItem("AvailableIP").Value;
                                        tmpPort = field.Attributes.GetNamedItem("Port").Value;

                                        SendAsESN(tmpComputerName, tmpIPAddress, tmpPort, forwardingMessage.Message);
                                        found = true;
                                        break;
                                    }
                                }
                            }
                        }
                        // found is not reset between tables, so this warning appears for each
                        // Table visited before the first match, including tables of other types.
                        if (!found)
                        {
                            OnDisplayData(this.comPort, TraceOptionType.Outgoing, TraceLevelType.Warning, "Forwarding client not found!");
                        }
                    }
                }
                if (!hasNodes)
                {
                    OnDisplayData(this.comPort, TraceOptionType.Outgoing, TraceLevelType.Warning, "No Connection Table found");
                }
            }
            else
            {
                OnDisplayData(this.comPort, TraceOptionType.Outgoing, TraceLevelType.Error, "No XML file found");
            }
        }

        /// <summary>
        /// Sends one frame over IPv4 TCP: STX, the forwarding guid, character 28, the computer name
        /// and ETX. Convert.ToInt32 throws on a non-numeric port, and a port of 0 is reported as
        /// missing.
        /// </summary>
        protected void SendAsAPU(string tmpComputerName, string tmpIPAddress, string tmpPort, string message, string guid)
        {
            if (Convert.ToInt32(tmpPort) != 0)
            {
                if (tmpIPAddress != string.Empty && tmpPort != string.Empty)
                {
                    
                    ExtAsyncClient tmpTcpClient = new ExtAsyncClient();
                    tmpTcpClient.RemoteIPAddress = tmpIPAddress;
                    tmpTcpClient.RemotePort = Convert.ToInt32(tmpPort);
                    tmpTcpClient.Connected += new ConnectedEventHandler(clientConnectedAPU);
                    tmpTcpClient.Error += new ClientErrorEventHandler(clientErrorAPU);
                    tmpTcpClient.DataReceived += new ClientDataReceivedEventHandler(localDataReceivedAPU);

                    char STX = Convert.ToChar(2);
                    char RECORD_NUMBER = Convert.ToChar(28);//document separator
                    char ETX = Convert.ToChar(3);

                    OnDisplayData(tmpTcpClient, TraceOptionType.Outgoing, TraceLevelType.Information, "Connecting to - computer name: " + tmpComputerName + ", IP: " + tmpIPAddress + ", on port: " + tmpPort);
                    // The send below depends on clientIsConnected, which only the Connected
                    // handlers set. It holds the last state any forwarding client reported, so it
                    // needs to be current when SocketConnect returns.
                    tmpTcpClient.SocketConnect(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                    if (clientIsConnected)
                    {
                        if (String.IsNullOrEmpty(tmpComputerName))
                        {
                            // Gives the frame a non-empty name, so the check two lines below
                            // passes.
                            tmpComputerName = "XXX";
                        }
                        OnDisplayData(tmpTcpClient, TraceOptionType.Outgoing, TraceLevelType.Information, STX.ToString() + guid + RECORD_NUMBER.ToString() + tmpComputerName + ETX.ToString());
                        if (tmpComputerName != string.Empty)
                        {
                            tmpTcpClient.SocketSend(STX.ToString() + guid + RECORD_NUMBER.ToString() + tmpComputerName + ETX.ToString());
                        }
                    }
                    else
                    {
                        OnDisplayData(tmpTcpClient, TraceOptionType.Outgoing, TraceLevelType.Warning, "!Unable to establish connection with client");
                    }
                }
                else
                {
                    OnDisplayData(this.comPort, TraceOptionType.Outgoing, TraceLevelType.Error, "No IP Address specified");
                }
            }
            else
            {
                OnDisplayData(this.comPort, TraceOptionType.Outgoing, TraceLevelType.Error, "No Port specified");
            }
        }

        /// <summary>
        /// Socket options come from the AddressFamily, SocketType and ProtocolType children of the
        /// first OutputDevice/Properties element, matched case-sensitively. A missing one stays
        /// empty, and Enum.Parse throws when connecting. The message text is sent unchanged.
        /// </summary>
        protected void SendAsESN(string tmpComputerName, string tmpIPAddress, string tmpPort, string msg)
        {
            string addressFamily = string.Empty;
            string protocolType = string.Empty;
            string socketType = string.Empty;
            

            if (Convert.ToInt32(tmpPort) != 0)
            {
                if (tmpIPAddress != string.Empty && tmpPort != string.Empty)
                {
                    #region Get Client Properties
                    XmlNode propertiesNode = this.xmlDocument.DocumentElement.SelectSingleNode("/descendant::OutputDevice/Properties");
                    if (propertiesNode != null)
                    {
                        foreach (XmlNode proertyNode in propertiesNode)
                        {
                            switch (proertyNode.Name)
                            {
                                case "AddressFamily":
                                    {
                                        addressFamily = proertyNode.InnerText;
                                        break;
                                    }

                                case "SocketType":
                                    {
                                        socketType = proertyNode.InnerText;
                                        break;
                                    }

                                case "ProtocolType":
                                    {
                                        protocolType = proertyNode.InnerText;
                                        break;
                                    }
                            }
                        }
                    }
                    #endregion

                    tmpGuid = this.btrieveManager.GetGuid();

                    ExtAsyncClient tmpTcpClient = new ExtAsyncClient();
                    tmpTcpClient.RemoteIPAddress = tmpIPAddress;
                    tmpTcpClient.RemotePort = Convert.ToInt32(tmpPort);
                    tmpTcpClient.Connected += new ConnectedEventHandler(clientConnectedESN);
                    tmpTcpClient.Error += new ClientErrorEventHandler(clientErrorESN);
                    // Unlike the APU route, this client is closed once its send completes.
                    tmpTcpClient.SendCompleted += tmpTcpClient_SendCompleted;
                    
                    OnDisplayData(tmpTcpClient, TraceOptionType.Outgoing, TraceLevelType.Information, "Connecting to - computer name: " + tmpComputerName + ", IP: " + tmpIPAddress + ", on port: " + tmpPort);
                    tmpTcpClient.SocketConnect((AddressFamily)Enum.Parse(typeof(AddressFamily),addressFamily), (SocketType)Enum.Parse(typeof(SocketType), socketType), (ProtocolType)Enum.Parse(typeof(ProtocolType), protocolType));

                    if (clientIsConnected)
                    {
                        OnDisplayData(tmpTcpClient, TraceOptionType.Outgoing, TraceLevelType.Information, msg);
                        tmpTcpClient.SocketSend(msg);
                    }
                    else
                    {
                        OnDisplayData(tmpTcpClient, TraceOptionType.Outgoing, TraceLevelType.Warning, "!Unable to establish connection with client");
                    }
                }
                else
                {
                    OnDisplayData(this.comPort, TraceOptionType.Outgoing, TraceLevelType.Error, "No IP Address specified");
                }
            }
            else
            {
                OnDisplayData(this.comPort, TraceOptionType.Outgoing, TraceLevelType.Error, "No Port specified");
            }
        }

        /// <summary>
        /// Any client error is traced and the client closed; clientErrorESN below does the same.
        /// </summary>
        protected void clientErrorAPU(object sender, ClientErrorEventArgs e)
        {
            if (sender != null)
            {
                OnDisplayData(sender, TraceOptionType.Outgoing, TraceLevelType.Error, e.ErrorMsg);
                ((ExtAsyncClient)sender).SocketClose();
            }
        }

        /// <summary>
        /// Sets the shared connection flag that SendAsAPU reads right after SocketConnect;
        /// clientConnectedESN below does the same for SendAsESN.
        /// </summary>
        protected void clientConnectedAPU(object sender, ConnectedEventArgs e)
        {
            if (e.IsConnected)
            {
                OnDisplayData(sender, TraceOptionType.Outgoing, TraceLevelType.Information, "The forwarding client is connected");
                this.clientIsConnected = true;
            }
            else if (!e.IsConnected)
            {
                OnDisplayData(sender, TraceOptionType.Outgoing, TraceLevelType.Warning, "The forwarding client is not connected");
                this.clientIsConnected = false;
            }
        }

        protected void clientErrorESN(object sender, ClientErrorEventArgs e)
        {
            if (sender != null)
            {
                OnDisplayData(sender, TraceOptionType.Outgoing, TraceLevelType.Error, e.ErrorMsg);
                ((ExtAsyncClient)sender).SocketClose();
            }
        }

        protected void clientConnectedESN(object sender, ConnectedEventArgs e)
        {
            if (e.IsConnected)
            {
                OnDisplayData(sender, TraceOptionType.Outgoing, TraceLevelType.Information, "The forwarding client is connected");
                this.clientIsConnected = true;
            }
            else if (!e.IsConnected)
            {
                OnDisplayData(sender, TraceOptionType.Outgoing, TraceLevelType.Warning, "The forwarding client is not connected");
                this.clientIsConnected = false;
            }
        }

        /// <summary>
        /// Any non-empty reply from the APU destination ends the exchange and closes the client.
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
        /// Closes the client only after a completed send; an incomplete one is traced and left
        /// open.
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

        /// <summary>
        /// Picks the parser and database-map XPath for this message. With a Providers section, the
        /// COS and provider names are cut from the message at the 1-based columns given on
        /// DefaultMapping: COSStartColumn 5 with COSLength 3 takes indices 4 to 6. These are
        /// matched against Provider and CosTypes names, where a name of NONE matches anything. With
        /// no match, DefaultMapping's ParserID and DatabaseMapID apply.
        /// </summary>
        private void get911Format(string dataReceived)
        {
            string currentCOSname = string.Empty;
            string currentProvidername = string.Empty;
            bool multipleOrNone = true;
            useParserNode = string.Empty;
            useDatabaseMapNode = string.Empty;

            try
            {
                XmlNode providersNode = this.xmlDocument.DocumentElement.SelectSingleNode("/descendant::Providers");
                if (providersNode != null)
                {
                    XmlNode defaultNode = providersNode.SelectSingleNode("DefaultMapping");
                    if (defaultNode != null)
                    {
                        // A missing attribute makes GetNamedItem return null so that .Value
                        // throws, and a column range past the message end throws too. Both land in
                        // the catch and leave both paths empty.
                        if (defaultNode.Attributes.GetNamedItem("COSStartColumn").Value != string.Empty && defaultNode.Attributes.GetNamedItem("COSLength").Value != string.Empty)
                        {
                            int startColumn = Convert.ToInt32(defaultNode.Attributes.GetNamedItem("COSStartColumn").Value);
                            int length = Convert.ToInt32(defaultNode.Attributes.GetNamedItem("COSLength").Value);
                            currentCOSname = dataReceived.Substring(startColumn - 1, length);
                        }
                        if (defaultNode.Attributes.GetNamedItem("ProviderStartColumn").Value != string.Empty && defaultNode.Attributes.GetNamedItem("ProviderLength").Value != string.Empty)
                        {
                            int startColumn = Convert.ToInt32(defaultNode.Attributes.GetNamedItem("ProviderStartColumn").Value);
                            int length = Convert.ToInt32(defaultNode.Attributes.GetNamedItem("ProviderLength").Value);
                            currentProvidername = dataReceived.Substring(startColumn - 1, length);
                        }
                        else
                        {
                            // Without provider columns the name becomes NONE, which matches only a
                            // Provider whose Name is NONE.
                            currentProvidername = "NONE";
                        }
                        // COS matching runs only when a COS name was cut. Every matching pair
                        // overwrites the paths, so the last match in document order wins.
                        if (currentCOSname != string.Empty)
                        {
                            // Iterates every child of Providers, DefaultMapping included, skipping
                            // those without a Name attribute. A matching provider without a
                            // CosTypes child throws.
                            foreach (XmlNode providerNode in providersNode)
                            {
                                XmlNode attributeNode = providerNode.Attributes.GetNamedItem("Name");
                                if (attributeNode != null)
                                {
                                    if (attributeNode.Value.ToUpper().Trim() == currentProvidername.ToUpper().Trim() || attributeNode.Value.ToUpper().Trim() == "NONE")
                                    {
                                        XmlNode cosNode = providerNode.SelectSingleNode("CosTypes");
                                        foreach (XmlNode costypesNode in cosNode)
                                        {
                                            if (costypesNode.Attributes.GetNamedItem("Name").Value.ToUpper().Trim() == currentCOSname.ToUpper().Trim() || costypesNode.Attributes.GetNamedItem("Name").Value.ToUpper().Trim() == "NONE")
                                            {
                                                useParserNode = "/descendant::Parsers/Parser[@ID='" + costypesNode.Attributes.GetNamedItem("ParserID").Value + "']/Field";
                                                useDatabaseMapNode = "/descendant::Databases/Database[@ID='" + costypesNode.Attributes.GetNamedItem("DatabaseMapID").Value + "']/Field";
                                                multipleOrNone = false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        if (multipleOrNone)
                        {
                            // An empty ParserID or DatabaseMapID on DefaultMapping selects the
                            // Field nodes of every Parser and every Database.
                            if (defaultNode.Attributes.GetNamedItem("ParserID").Value == "" || defaultNode.Attributes.GetNamedItem("DatabaseMapID").Value == "")
                            {
                                useParserNode = "/descendant::Parsers/Parser/Field";
                                useDatabaseMapNode = "/descendant::Databases/Database/Field";
                            }
                            else
                            {
                                useParserNode = "/descendant::Parsers/Parser[@ID='" + defaultNode.Attributes.GetNamedItem("ParserID").Value + "']/Field";
                                useDatabaseMapNode = "/descendant::Databases/Database[@ID='" + defaultNode.Attributes.GetNamedItem("DatabaseMapID").Value + "']/Field";
                            }
                        }
                    }
                    else
                    {
                        OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Error, "An error occured trying to determine the correct 911 parser/database to use\nNo default definitions found");
                    }
                }
                else if (this.xmlDocument.DocumentElement.SelectSingleNode("/descendant::Parsers") != null)
                {
                    // Parsers without a Providers section leave both paths empty, so no fields are
                    // displayed.
                    OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Error, "An error occured trying to determine the correct 911 parser/database to use\nMultiple Parser definitions detected, please select a default parser definition");
                }
                else
                {
                    //probably no definitions
                    if (this.xmlDocument.DocumentElement.SelectSingleNode("/descendant::Parser") != null)
                    {
                        // With neither Providers nor Parsers, a lone Parser and Database element
                        // anywhere in the document are used directly.
                        useParserNode = "/descendant::Parser/Field";
                    }
                    else
                    {
                        OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Error, "An error occured trying to determine the correct 911 parser/database to use\nNo Parser definition found");
                    }
                    if (this.xmlDocument.DocumentElement.SelectSingleNode("/descendant::Database") != null)
                    {
                        useDatabaseMapNode = "/descendant::Database/Field";
                    }
                    else
                    {
                        OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Error, "An error occured trying to determine the correct 911 parser/database to use\nNo Database definition found");
                    }
                }
            }
            catch (Exception ex)
            {
                OnDisplayData(this.comPort, TraceOptionType.Incoming, TraceLevelType.Error, "An error occured trying to determine the correct 911 parser/database to use\n" + ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Every trace in this class goes through here. The event carries this port's ids and a
        /// local timestamp in parentheses, formatted month/day/year with 24-hour time. The sender
        /// is the serial port or the TCP client the trace concerns.
        /// </summary>
        protected void OnDisplayData(object sender, TraceOptionType optionType, TraceLevelType levelType, string msg)
        {
            DisplayDataEventArgs e = new DisplayDataEventArgs();
            e.ConnectionID = this.ConnectionID;
            e.DeviceID = this.DeviceID;
            e.TraceOption = optionType;
            e.TraceLevel = levelType;
            e.Msg = msg;
            e.TimeStamp = "(" + DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss") + ")";
            _eventBoard.PostEvent(sender, e);
        }

        # region IDisposible Members

        /// <summary>
        /// Releases the resources held by this port.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Dispose(bool disposing) executes in two distinct scenarios.
        /// If disposing equals true, the method has been called directly
        /// or indirectly by a user's code. Managed and unmanaged resources
        /// can be disposed.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!_isDisposed)
            {
                // If disposing equals true, dispose all managed 
                // and unmanaged resources.
                if (disposing)
                {
                    // Disposing the serial port closes it, which also ends a Mono polling thread.
                    // The heartbeat stopwatch and the event board subscription are left as they
                    // are.
                    type1Worker.Dispose();
                    type2Worker.Dispose();
                    type3Worker.Dispose();
                    type5Worker.Dispose();
                    type9Worker.Dispose();
                    
                    comPort.Dispose();          // The actual serial port

                    _receiveQueueTimer.Dispose();
                    _forwardingQueueTimer.Dispose();
                }
            }
            // Set outside the disposing check, so a Dispose(false) call marks the object disposed
            // without releasing anything.
            _isDisposed = true;
        }


        #endregion


    }
}
