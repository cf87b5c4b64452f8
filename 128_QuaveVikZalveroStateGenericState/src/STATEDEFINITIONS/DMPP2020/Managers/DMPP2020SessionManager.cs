/*
 * Connects to a state server over TCP, exchanges messages in a hex-framed message format with it,
 * and relays replies to the rest of the program through the shared EventBoard. The constructor
 * subscribes to the board, and Initialize must then create the TCP client, both timers and the
 * builder, parser and conversion helpers before any message can be built or sent. Board events
 * drive connect, disconnect, status checks and outgoing query requests. Each outgoing message is
 * built as a string, parsed back into a DMPP2020Message and sent as hex. Each incoming message is
 * parsed, reported through TransactionDetailChanged and routed. Connection events swap between a
 * retry timer that keeps reconnecting and a status-check timer that sends periodic status checks.
 */
using System;
using System.Linq;
using System.Timers;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.COMMON.BASES;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Enums;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Helpers;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.TcpClient;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.TcpClient.Enums;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.TcpClient.EventArgs;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Enums;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Events;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Managers
{
    /// <summary>
    /// Acts as a StateInterface for the DMPP2020 protocol and as an EventBoard subscriber, so the
    /// board calls EventBoard_EventPosted for every posted event.
    /// </summary>
    public class DMPP2020SessionManager:StateInterface, IEventBoardSubscriber
    {
        // ****************************************************************
        #region Members
        // ****************************************************************
        private EventBoard _eventBoard;
        private Boolean _traceOn;
        /// <summary>
        /// Comes from the Utils passed to the constructor and stays null when that was null; its
        /// Depart.State value sets stateID, srOrigDBID and the MT branch in reply handling.
        /// </summary>
        private QuaveVik.Zalvero.Common.QuasaLin _quasaLin;
        private TcpClient.TcpClient _tcpClient;
        private DMPP2020MessageBuilder _dmpp2020MessageBuilder;
        private DMPP2020MessageParser _dmpp2020MessageParser;
        private DMPP2020ConversionHelper _dmpp2020ConversionHelper;
        /// <summary>
        /// Enabled only while disconnected; each Elapsed tick calls Connect, so reconnection
        /// repeats every DelayTime seconds until a connect event arrives.
        /// </summary>
        private Timer _retryTimer;
        private Double _retryInterval;
        /// <summary>
        /// Enabled only while connected; its ticks feed DelayOffset, which decides when a status
        /// check is actually sent.
        /// </summary>
        private Timer _statusCheckTimer;
        private Double _statusCheckInterval;
        /// <summary>
        /// The start and end markers are copied into the TCP client's StartOfText and EndOfText on
        /// every connect attempt, before ConnectByIPAddress.
        /// </summary>
        private String _startOfText= "FF00AA55";
        private String _endOfText = "55AA00FF";
        /// <summary>
        /// Static, so one tick count is shared by every instance of this class; DelayOffset
        /// increments it and resets it to zero each time it reports a check as due.
        /// </summary>
        private static int _delayCounter = 0;
        /// <summary>
        /// Set only from TCP connect and disconnect events, so it can differ from
        /// _tcpClient.IsConnected, which DoConnect and PostRequestToState check instead.
        /// </summary>
        private Boolean isConnected;
        private string stateID = String.Empty;
        #endregion Members
        #region Events
        /// <summary>
        /// Raised by ReturnCorrelationID with the new value after each advance, so a listener can
        /// store the next correlation ID.
        /// </summary>
        public event NextCorrelationIDChangedEventHandler NextCorrelationIDChanged;
        /// <summary>
        /// Receives human-readable progress text: connecting, connected, disconnected, socket
        /// errors and a one-line summary of every sent and received message.
        /// </summary>
        public event TransactionDetailChangedEventHandler TransactionDetailChanged;
        #endregion Events
        #region Properties
        /// <summary>
        /// Held as a decimal string; ReturnCorrelationID parses it with Convert.ToInt32, and
        /// BuildDMPP2020QueryRequest uses it unchanged when a request has no correlation ID.
        /// </summary>
        public String NextCorrelationID { get; set; }
        public String RemoteIP { get; set; }
        public String RemotePort { get; set; }        
        /// <summary>
        /// A number of seconds held as a string: SetupRetryTimer multiplies it by 1000 for the
        /// retry interval, and DelayOffset doubles it for the status-check period.
        /// </summary>
        public String DelayTime { get; set; }
        public String AutoDriverLookup { get; set; }
        public String TDAC { get; set; }
        public String AutoImageLookup { get; set; }
        public String RelatedSearchHit { get; set; }
        public String ExtendedDoBSearch { get; set; }

        /// <summary>
        /// Per-instance sequence read only through GetProtocolTransactionId, which keeps it between
        /// 1 and 65000.
        /// </summary>
        private int protocolTransactionID =0;
        #endregion Properties
        // ****************************************************************
        #region Constructors
        // ****************************************************************
        public DMPP2020SessionManager(Utils utils, EventBoard eventBoard)
        {
            // The board must be non-null; it is used right away and by every error path in the
            // class.
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            if (utils != null)
            {
                _quasaLin = utils.QuasaLin;
            }
            // Posts this instance to the board once subscription is done, so other subscribers can
            // obtain a reference to the session manager.
            _eventBoard.PostEvent(this, new StateInstanceEventArgs(this));
        }
        #endregion Constructors
        // ****************************************************************
        #region Public Methods
        // ****************************************************************
        #region Initializers
        public Boolean Initialize()
        {
            // Runs each setup step in order and stops at the first failure, so a false result can
            // leave later members such as the timers or the parser null. Each step logs its own
            // exception to the board before returning false.
            if (!SetupTcpClient())
            {
                return false;
            }

            if (!SetupRetryTimer())
            {
                return false;
            }

            if (!SetupStatusCheckTimer())
            {
                return false;
            }

            if (!SetupDMPP2020MessageBuilder())
            {
                return false;
            }

            if (!SetupDMPP2020MessageParser())
            {
                return false;
            }

            if (!SetupDMPP2020ConversionHelper())
            {
                return false;
            }
            return true;
        }

        private Boolean SetupTcpClient()
        {
            try
            {
                // Creates the client with hex data format and wires its three callbacks before any
                // connect, so no connection or data event is missed.
                _tcpClient = new TcpClient.TcpClient(DataFormatType.HEX, _eventBoard);
                _tcpClient.TcpClientConnected += OnTcpClientConnected;
                _tcpClient.TcpClientDataReceived += OnTcpClientDataReceived;
                _tcpClient.TcpClientError += OnTcpClientError;               
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("DMPP2020SessionManager", "SetupTcpClient - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                return false;
            }
            return true;
        }

        private Boolean SetupRetryTimer()
        {
            try
            {
                // DelayTime must be set before Initialize. Convert.ToInt32 of a null string gives
                // 0, a non-numeric value throws, and an interval of zero or less makes the
                // Timer.Interval setter throw. Any of these is caught below and makes Initialize
                // return false. Example: "15" gives 15000 ms.
                _retryTimer = new Timer();
                _retryInterval = 0;
                if (_retryInterval == 0)
                {
                    SetRetryTimerInterval((Convert.ToInt32(DelayTime) * 1000));
                }
                _retryTimer.Elapsed += OnRetryTimedEvent;
                _retryTimer.Interval = _retryInterval;
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("DMPP2020SessionManager", "SetupRetryTimer - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                return false;
            }
            return true;
        }

        private Boolean SetupStatusCheckTimer()
        {
            try
            {
                _statusCheckTimer = new Timer();
                _statusCheckInterval = 0;
                if (_statusCheckInterval == 0)
                {
                    // Ticks every 750 ms, but OnStatusCheckTimedEvent passes 1000 to DelayOffset,
                    // so each tick is counted as one second.
                    SetStatusCheckTimerInterval(750);
                }
                _statusCheckTimer.Elapsed += OnStatusCheckTimedEvent;
                _statusCheckTimer.Interval = _statusCheckInterval;
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("DMPP2020SessionManager", "SetupStatusCheckTimer - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                return false;
            }
            return true;
        }

        private Boolean SetupDMPP2020MessageBuilder()
        {
            try
            {
                // Receives _quasaLin as it stands, which may be null if the constructor got no
                // utils.
                _dmpp2020MessageBuilder = new DMPP2020MessageBuilder(_eventBoard, _quasaLin);
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("DMPP2020SessionManager", "SetupDMPP2020MessageBuilder - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                return false;
            }
            return true;
        }

        private Boolean SetupDMPP2020MessageParser()
        {
            try
            {
                _dmpp2020MessageParser = new DMPP2020MessageParser(_eventBoard);
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("DMPP2020SessionManager", "SetupDMPP2020MessageParser - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                return false;
            }
            return true;
        }

        private Boolean SetupDMPP2020ConversionHelper()
        {
            try
            {
                _dmpp2020ConversionHelper = new DMPP2020ConversionHelper(_eventBoard);
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("DMPP2020SessionManager", "SetupDMPP2020ConversionHelper - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                return false;
            }
            return true;
        }
        #endregion Initializers

        #region Event Handlers
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // Dispatches on the runtime type of the event arguments. The first matching type
            // handles the event and returns, and any other event type is ignored.
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
                return;
            }

            if (e is StateConnectEventArgs)
            {
                OnStateConnect(sender, (StateConnectEventArgs)e);
                return;
            }

            if (e is StateDisconnectEventArgs)
            {
                OnStateDisconnect(sender, (StateDisconnectEventArgs)e);
                return;
            }

            if (e is SendStateQueryRequestEventArgs)
            {
                OnStateQueryRequest(sender, (SendStateQueryRequestEventArgs)e);
                return;
            }

            if (e is StateStatusCheckEventArgs)
            {
                OnStateStatusCheck(sender, (StateStatusCheckEventArgs)e);
                return;
            }
        }

        protected void OnTraceOn(Object sender, TraceOnEventArgs e)
        {
            // Only stores the flag.
            _traceOn = e.TraceOn;
            return;
        }

        protected void OnStateConnect(Object sender, StateConnectEventArgs e)
        {
            Connect();
            return;
        }

        protected void OnStateDisconnect(Object sender, StateDisconnectEventArgs e)
        {
            Disconnect();
            return;
        }

        protected void OnStateStatusCheck(Object sender, StateStatusCheckEventArgs e)
        {
            StatusCheck();
            return;
        }

        protected void OnStateQueryRequest(Object sender, SendStateQueryRequestEventArgs e)
        {
            // Forwards everything the board supplied, but the officer name goes no further than
            // PutRequestOnQueue.
            PutRequestOnQueue(e.StateRequest, e.CorrelationID, e.ClientORI, e.ClientNmemonic, e.AgencyID, e.OfficerName);
            return;
        }

        protected void OnTcpClientConnected(TcpClientConnectedEventArgs e)
        {
            const Boolean CLIENT_CONNECTED = true;
            Boolean connectedState = e.IsConnected;
            // Switching on a Boolean against a true constant: true reports a connection, and any
            // other value reports a disconnection.
            switch (connectedState)
            {
                case CLIENT_CONNECTED:
                    {
                        ProcessTcpClientConnected(true);
                        return;
                    }
                default:
                    {
                        ProcessTcpClientConnected(false);
                        break;
                    }
            }
        }
        protected void OnTcpClientDataReceived(TcpClientDataReceivedEventArgs e)
        {
            // Null or empty payloads are dropped here, so the parser never sees them from this
            // path.
            if (!String.IsNullOrEmpty(e.DataReceived))
            {
                ProcessTcpReceived(e.DataReceived);
            }
        }

        protected void OnTcpClientError(TcpClientErrorEventArgs e)
        {
            ProcessTcpClientError(e.Error);
        }
        #endregion Event Handlers
        //*****************************************************************************
        #region State Interface Methods
        //*****************************************************************************
        #region Connect
        public override void Connect()
        {
            try
            {
                // Exceptions from DoConnect, such as a non-numeric RemotePort, are logged to the
                // board and not rethrown, so board and timer callers never see them.
                DoConnect();
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("DMPP2020SessionManager", "Connect - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        #endregion Connect
        #region Disconnect
        public override void Disconnect()
        {
            try
            {
                DoDisconnect();
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("DMPP2020SessionManager", "Disconnect - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }
        #endregion Disconnect
        #region DelayOffset
        /// <summary>
        /// Returns true once every so many calls and false otherwise. The period in seconds is
        /// twice DelayTime, or 30 when DelayTime is empty or doubles to zero. Example: DelayTime
        /// "15" gives 30, each timer call adds 1, so the 30th call returns true and resets the
        /// shared counter. At the 750 ms tick rate that is about 22.5 seconds.
        /// </summary>
        public override bool DelayOffset(int offsetInterval)
        {
            Boolean result = false;
            Int32 offsetStatusCheckInterval=0;
            Int32 delayTime = 0;
            try
            {

                // A zero offset is treated as 1000 so the per-call step below is never zero.
                if (offsetInterval == 0)
                {
                    offsetInterval = 1000;
                }
                // Integer division, so an offset below 1000 gives a step of 0, the product stays 0
                // and the method never returns true.
                offsetStatusCheckInterval = offsetInterval / 1000;

                if (!String.IsNullOrEmpty(this.DelayTime))
                {
                    // A non-numeric DelayTime throws here; the catch logs it and the method
                    // returns false without counting.
                    delayTime = Convert.ToInt32(DelayTime) * 2;
                    if (delayTime == 0)
                    {
                        delayTime = 30;
                    }
                    _delayCounter++;
                    if ((_delayCounter * offsetStatusCheckInterval) >= (delayTime))
                    {
                        result = true;
                        _delayCounter = 0;
                    }
                }
                else
                {
                    delayTime = 30;
                    _delayCounter++;
                    if ((_delayCounter * offsetStatusCheckInterval) >= (delayTime))
                    {
                        result = true;
                        _delayCounter = 0;
                    }
                }
               
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("DMPP2020SessionManager", "DelayOffset - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return result;
        }
        #endregion DelayOffset
        #region ReturnCorrelationID
        public override string ReturnCorrelationID()
        {
            String returnCorrelationID = String.Empty;
            try
            { 
                // Returns the current value and advances the stored one. Example:
                // NextCorrelationID "41" returns "41", stores "42" and raises the event with "42".
                // A null value parses as 0, so it returns null and stores "1". A non-numeric value
                // throws, and the catch leaves it returned unchanged with nothing stored.
                returnCorrelationID = this.NextCorrelationID;

                int temporaryCorrelationID = (Convert.ToInt32(returnCorrelationID));
                if ((temporaryCorrelationID + 1 > Int32.MaxValue) && (temporaryCorrelationID + 1 > Int32.MaxValue))
                {
                    returnCorrelationID = "1";
                }
                int correlationID = temporaryCorrelationID + 1;
                // The stored ID is advanced before listeners are notified, so a listener reading
                // NextCorrelationID sees the new value.
                this.NextCorrelationID = Convert.ToString(correlationID);
                if (NextCorrelationIDChanged != null)
                {
                    NextCorrelationIDChangedEventArgs eventArgs = new NextCorrelationIDChangedEventArgs();
                    eventArgs.CorrelationID = Convert.ToString(correlationID);
                    NextCorrelationIDChanged(eventArgs);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("DMPP2020SessionManager", "ReturnCorrelationID - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return returnCorrelationID;
        }
        #endregion ReturnCorrelationID
        #region Status check
        /// <summary>
        /// Builds and sends a status check at once, skipping the DelayOffset pacing that the timer
        /// path applies.
        /// </summary>
        public override void StatusCheck()
        {
            // we have to BUILD a comm request
            BuildDMPP2020StatusCheck();
        }
        #endregion Status check
        #region PutRequestOnQueue

        /// <summary>
        /// No queue is kept in this class: the request is built and sent immediately, and it is
        /// dropped if the client is not connected.
        /// </summary>
        public override void PutRequestOnQueue(MSGStateRequestString msgStateRequestString, String correlationID, String clientORI, String clientMnemonic, String agencyID, String[] officerName)
        {
            // we have to BUILD a comm request
            BuildDMPP2020QueryRequest(msgStateRequestString, correlationID, clientORI, clientMnemonic, agencyID);
        }
        #endregion PutRequestOnQueue
        #region Get / Set Methods
        /// <summary>
        /// Exposes the event-driven flag; writing it does not open or close the socket.
        /// </summary>
        public override Boolean IsConnected { get { return this.isConnected; } set { this.isConnected = value; } }
        public override String StateID
        {
            get { return stateID; }
            set { stateID = value; }
        }
        #endregion Get / Set Methods
        #endregion State Interface Methods
        #endregion Public Mehods
        // ****************************************************************
        #region Private Methods
        // ****************************************************************
        #region connect/disconnect
        private void DoConnect()
        {
            // Needs Initialize to have created the client, and does nothing if the socket is
            // already connected.
            if ((_tcpClient != null) && (!_tcpClient.IsConnected))
            {
                // With no address or port configured, nothing happens and nothing is reported.
                if ((!String.IsNullOrEmpty(RemoteIP)) && (!String.IsNullOrEmpty(RemotePort)))
                {
                    if (TransactionDetailChanged != null)
                    {
                        TransactionDetailChangedEventArgs eventArgs = new TransactionDetailChangedEventArgs();
                        eventArgs.TransactionDetail = "Connecting to the state server";
                        TransactionDetailChanged(eventArgs);
                    }
                    _tcpClient.StartOfText = _startOfText;
                    _tcpClient.EndOfText = _endOfText;
                    // The connection result arrives later through OnTcpClientConnected, which sets
                    // IsConnected and swaps the timers.
                    _tcpClient.ConnectByIPAddress(RemoteIP, Convert.ToInt32(RemotePort));
                }
            }
        }

        private void DoDisconnect()
        {
            if (_tcpClient != null)
            {
                // Disconnecting an already closed client is a silent no-op.
                if (_tcpClient.IsConnected)
                {
                    if (TransactionDetailChanged != null)
                    {
                        TransactionDetailChangedEventArgs eventArgs = new TransactionDetailChangedEventArgs();
                        eventArgs.TransactionDetail = "Disconnecting from the state server";
                        TransactionDetailChanged(eventArgs);
                    }
                    _tcpClient.Disconnect(false);
                }
            }
        }
        #endregion connect/disconnect
        #region Building and parsing DMPP 2020 messages
        /// <summary>
        /// Every builder below takes a fresh protocol transaction ID first, even if the message
        /// turns out empty and is never sent.
        /// </summary>
        private void BuildDMPP2020ACK()
        {
            string protocolTransactionId = this.GetProtocolTransactionId();
            // Control messages leave the correlation, ORI, TDAC, payload and flag fields empty.
            string dmpp2020ACK = _dmpp2020MessageBuilder.BuildDMPP2020Message(protocolTransactionId, "", "", "", DMPP2020FunctionCodeTypes.ACK, DMPP2020ResponseStatusCodeTypes.CPI_AVAILABLE, "", "", "", "", "", "");
            if (!String.IsNullOrEmpty(dmpp2020ACK))
            {
                // The built string is parsed back into a DMPP2020Message because
                // PostRequestToState needs the object for its summary text and its hex encoding.
                DMPP2020Message receivedDMPPMessage = _dmpp2020MessageParser.GetDMPP2020Message(dmpp2020ACK);
                this.PostRequestToState(receivedDMPPMessage);
            }
        }

        /// <summary>
        /// Same shape as the ACK, but with the NAK function code and the CPI_UNAVAILABLE status.
        /// </summary>
        private void BuildDMPP2020NACK()
        {
            string protocolTransactionId = this.GetProtocolTransactionId();
            string dmpp2020NACK = _dmpp2020MessageBuilder.BuildDMPP2020Message(protocolTransactionId, "", "", "", DMPP2020FunctionCodeTypes.NAK, DMPP2020ResponseStatusCodeTypes.CPI_UNAVAILABLE, "", "", "", "", "", "");
            if (!String.IsNullOrEmpty(dmpp2020NACK))
            {
                DMPP2020Message receivedDMPPMessage = _dmpp2020MessageParser.GetDMPP2020Message(dmpp2020NACK);
                this.PostRequestToState(receivedDMPPMessage);
            }
        }

        /// <summary>
        /// Same shape as the ACK, but with the STATUS_RESPONSE function code.
        /// </summary>
        private void BuildDMPP2020StatusResponse()
        {
            string protocolTransactionId = this.GetProtocolTransactionId();
            string dmpp2020StatusResponse = _dmpp2020MessageBuilder.BuildDMPP2020Message(protocolTransactionId, "", "", "", DMPP2020FunctionCodeTypes.STATUS_RESPONSE, DMPP2020ResponseStatusCodeTypes.CPI_AVAILABLE, "", "", "", "", "", "");
            if (!String.IsNullOrEmpty(dmpp2020StatusResponse))
            {
                DMPP2020Message receivedDMPPMessage = _dmpp2020MessageParser.GetDMPP2020Message(dmpp2020StatusResponse);
                this.PostRequestToState(receivedDMPPMessage);
            }
        }

        /// <summary>
        /// Reached from StatusCheck and from the status-check timer once DelayOffset reports a
        /// check as due.
        /// </summary>
        private void BuildDMPP2020StatusCheck()
        {
            string protocolTransactionId = this.GetProtocolTransactionId();
            string dmpp2020StatusCheck = _dmpp2020MessageBuilder.BuildDMPP2020Message(protocolTransactionId, "", "", "", DMPP2020FunctionCodeTypes.STATUS_CHECK, DMPP2020ResponseStatusCodeTypes.CPI_AVAILABLE, "", "", "", "", "", "");
            if (!String.IsNullOrEmpty(dmpp2020StatusCheck))
            {
                DMPP2020Message receivedDMPPMessage = _dmpp2020MessageParser.GetDMPP2020Message(dmpp2020StatusCheck);
                this.PostRequestToState(receivedDMPPMessage);
            }
        }

        private void BuildDMPP2020QueryRequest(MSGStateRequestString msgStateRequestString, String correlationID, String clientORI, String clientMnemonic, String agencyID)
        {
            string cID = String.Empty;
            // Falls back to the current NextCorrelationID without advancing it, so the counter
            // moves only through ReturnCorrelationID.
            if (String.IsNullOrEmpty(correlationID))
            {
                cID = NextCorrelationID;
            }
            else
            {
                cID = correlationID;
            }
            string protocolTransactionId = this.GetProtocolTransactionId();
            
            // Sends the request text trimmed as the payload with the MSG_ACK_FINAL function code.
            // TDAC and the four lookup and search properties are copied from this instance's
            // settings on every request.
            string dmpp2020QueryRequest = _dmpp2020MessageBuilder.BuildDMPP2020Message(protocolTransactionId, cID, clientORI
                , TDAC, DMPP2020FunctionCodeTypes.MSG_ACK_FINAL, DMPP2020ResponseStatusCodeTypes.CPI_AVAILABLE, msgStateRequestString.VarPortion.Trim()
                , AutoDriverLookup, AutoImageLookup, RelatedSearchHit, ExtendedDoBSearch, clientMnemonic);
            if (!String.IsNullOrEmpty(dmpp2020QueryRequest))
            {
                DMPP2020Message receivedDMPPMessage = _dmpp2020MessageParser.GetDMPP2020Message(dmpp2020QueryRequest);
                this.PostRequestToState(receivedDMPPMessage);
            }
        }

        /*
         The protocol transaction ID is sequential for each request made.
            A complete round trip of a request and the response will
            contain a unique protocol transaction ID for that particular
            request and response. After 65000 the ID starts over at 1.
         */
        private String GetProtocolTransactionId()
        {
            String protocolTransactionId = string.Empty;
            // Increment then wrap: the first call gives "1", call 65000 gives "65000", and the
            // next gives "1" again.
            protocolTransactionID++;
            if (protocolTransactionID > 65000)
            {
                protocolTransactionID = 1;
            }
            protocolTransactionId = Convert.ToString(protocolTransactionID);
            return protocolTransactionId;
        }
        #endregion Building and parsing DMPP 2020 messages
        #region Message flow back and forth
        private void PostRequestToState(DMPP2020Message requestMessage)
        {
            if (_tcpClient != null)
            {
                // While the socket is down, the message is discarded without any report, even
                // though its transaction ID has been used.
                if (_tcpClient.IsConnected)
                {
                    if (TransactionDetailChanged != null)
                    {
                        TransactionDetailChangedEventArgs eventArgs = new TransactionDetailChangedEventArgs();
                        string dmpp2020Payload = requestMessage.GetDMPP2020PayloadAsString();
                        // The summary is raised before Send, so the listener sees the outgoing
                        // message even if sending fails.
                        eventArgs.TransactionDetail = String.Format("{0} >>> Function Code - '{1}' : Status Code - '{2}' : Payload - '{3}'", "Sent to state", requestMessage.FUNCTIONCODE, requestMessage.STATUSCODE, dmpp2020Payload);
                        TransactionDetailChanged(eventArgs);
                    }
                    _tcpClient.Send(requestMessage.GetMessageAsHex());
                }
            }
        }

        private void ParseDMPP2020Response(String receivedMessage)
        {
            if (!String.IsNullOrEmpty(receivedMessage))
            {
                // Parsing, the trace, the display and routing all run on the TCP client's data
                // callback.
                DMPP2020Message receivedDMPP2020Message = _dmpp2020MessageParser.GetDMPP2020Message(receivedMessage);
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("DMPP2020SessionManager", "Before - DisplayResponseInList", receivedMessage, System.Diagnostics.TraceLevel.Info));
                this.DisplayResponseInList(receivedDMPP2020Message);
                
                // Routing comes after the display, so the received summary is reported before any
                // ACK goes out.
                RouteResponse(receivedDMPP2020Message);
            }
        }

        private void DisplayResponseInList(DMPP2020Message receivedMessage)
        {
            if (TransactionDetailChanged != null)
            {
                TransactionDetailChangedEventArgs eventArgs = new TransactionDetailChangedEventArgs();
                string dmpp2020Payload = receivedMessage.GetDMPP2020PayloadAsString();
                eventArgs.TransactionDetail = String.Format("{0} <<< Function Code - '{1}' : Status Code - '{2}' : Payload - '{3}'", "Received from state", receivedMessage.FUNCTIONCODE, receivedMessage.STATUSCODE, dmpp2020Payload);
                TransactionDetailChanged(eventArgs);
            }
        }

        private void RouteResponse(DMPP2020Message receivedMessage)
        {
            // Only a final message reply is acted on: its contents are passed on, then an ACK with
            // a new transaction ID is sent back. Every other function code, including incoming
            // status checks and status responses, is only displayed.
            switch (receivedMessage.FUNCTIONCODE)
            {
                case DMPP2020FunctionCodeTypes.MSG_ACK_FINAL:
                    this.PostResponseToSwitch(receivedMessage);
                    this.BuildDMPP2020ACK();
                    break;

                case DMPP2020FunctionCodeTypes.ACK:
                case DMPP2020FunctionCodeTypes.NAK:
                case DMPP2020FunctionCodeTypes.STATUS_CHECK:
                    break;

                default:
                    break;

            }
        }
        private void PostResponseToSwitch(DMPP2020Message receivedMessage)
        {
            _eventBoard.PostEvent(this, new TraceWriteEventArgs("DMPP2020SessionManager", "Before - PostResponseToSwitch", "", System.Diagnostics.TraceLevel.Info));
            // The reply is announced with a null sender, and fromAutoQuery is always true on this
            // path.
            MSGStateReplyString replyMessage = null;
            String clientORI=string.Empty;
            String clientMnemonic= String.Empty;
            Boolean fromAutoQuery = true;
            replyMessage = this.GetStateReplyMessage(receivedMessage);
            _eventBoard.PostEvent(this, new TraceWriteEventArgs("DMPP2020SessionManager", "replyMessage - varportion",replyMessage.VarPortion , System.Diagnostics.TraceLevel.Info));
            // The client ORI is the text before the first '.'. A payload with no '.' gives an
            // empty ORI.
            Int32 firstDot = replyMessage.VarPortion.IndexOf('.');
            clientORI = (firstDot >= 0) ? replyMessage.VarPortion.Substring(0, firstDot).Trim() : String.Empty;
            _eventBoard.PostEvent(this, new TraceWriteEventArgs("DMPP2020SessionManager", "clientORI", clientORI, System.Diagnostics.TraceLevel.Info));
            // _quasaLin is null when the constructor got no utils, and reply handling reads
            // it here.
            stateID = _quasaLin.Depart.State.ToUpper();
            // For state "MT", the text before the first dot is treated as the client mnemonic
            // instead of the ORI. Example: payload "ABC1.Q1.*77." gives ORI "ABC1" normally, but
            // under MT gives ORI "" and mnemonic "ABC1".
            if (_quasaLin.Depart.State.ToUpper() == "MT")
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("DMPP2020SessionManager", "State is MT", "", System.Diagnostics.TraceLevel.Info));
                clientORI = String.Empty;
                clientMnemonic = (firstDot >= 0) ? replyMessage.VarPortion.Substring(0, firstDot).Trim() : String.Empty;
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("DMPP2020SessionManager", "clientMnemonic", clientMnemonic, System.Diagnostics.TraceLevel.Info));
            }
            // Assigning stateID above as a side effect means StateID reports the department state
            // once any reply has been forwarded.
            _eventBoard.PostEvent(null, new StateMessageArrivalEventArgs(clientORI, clientMnemonic, fromAutoQuery, replyMessage));
        }

        private MSGStateReplyString GetStateReplyMessage(DMPP2020Message receivedMessage)
        {
            MSGStateReplyString replyMessage = new MSGStateReplyString();

            Int32 startPosition = 0;
            Int32 endPosition = 0;
     
            String payLoadAsAscii = receivedMessage.GetDMPP2020PayloadAsString();
            _eventBoard.PostEvent(this, new TraceWriteEventArgs("DMPP2020SessionManager", "GetStateReplyMessage - payLoadAsAscii", payLoadAsAscii, System.Diagnostics.TraceLevel.Info));
            replyMessage.VarPortion = payLoadAsAscii;
            // The correlation ID is the text between ".*" and the next dot. Example:
            // "ORI1.KEY.*12345.rest" finds ".*" at 8, so startPosition is 9 (the '*') and
            // endPosition is 15; the substring from 10 with length 5 gives "12345". Without ".*",
            // startPosition is 0 and the test below fails.
            startPosition = replyMessage.VarPortion.IndexOf(".*") + 1;
            endPosition = (replyMessage.VarPortion.Substring(startPosition)).IndexOf(".") + startPosition;
            // startPosition > 1 requires ".*" found after the first character. With no closing
            // dot, IndexOf gives -1, endPosition falls below startPosition, and the branch is
            // skipped.
            if (startPosition > 1 && endPosition > startPosition)
            {
                replyMessage.srCorrelationID = replyMessage.VarPortion.Substring(startPosition+1, endPosition-startPosition-1).Trim();
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("DMPP2020SessionManager", "GetStateReplyMessage - stateReply.srCorrelationID", (replyMessage.VarPortion.Substring(startPosition + 1, endPosition - startPosition - 1).Trim()), System.Diagnostics.TraceLevel.Info));
            }
            // The message key is the text between the first and second dots. For the same example
            // it gives "KEY". Both dots must exist, the first must not be at index 0, and the key
            // must not be empty.
            startPosition = replyMessage.VarPortion.IndexOf(".") + 1;
            endPosition = (replyMessage.VarPortion.Substring(startPosition)).IndexOf(".");
            if (startPosition > 1 && endPosition > 0)
            {
                replyMessage.srMsgKey = replyMessage.VarPortion.Substring(startPosition, endPosition).Trim();

                string s = replyMessage.VarPortion.Substring(startPosition, endPosition).Trim();
                if (!string.IsNullOrEmpty(s.Trim()))
                {
                    // Type rules: a key starting "M!" is kept as the type, any other key not
                    // starting with "Q" becomes "DMV", and a key starting with "Q" becomes "NCIC".
                    // A key that is blank after trimming leaves the type unset.
                    if (s.Trim().StartsWith("M!"))
                    {
                        replyMessage.srMsgType = s.Trim();
                    }
                    else if (!s.Trim().StartsWith("Q"))
                    {
                        replyMessage.srMsgType = "DMV";
                    }
                    else if (s.Trim().StartsWith("Q"))
                    {
                        replyMessage.srMsgType = "NCIC";

                    }
                    else
                    {
                        replyMessage.srMsgType = replyMessage.VarPortion.Substring(startPosition, endPosition).Trim();
                    }
                }
            }

            // Needs a non-null _quasaLin, like PostResponseToSwitch.
            replyMessage.srOrigDBID = _quasaLin.Depart.State.ToUpper();
            return replyMessage;
        }

        #endregion Message flow back and forth
        #region CommObject Process TCP Client Events and Data
        private void ProcessTcpClientConnected(Boolean connectedState)
        {
            const Boolean CONNECTED_STATE = true;
            switch (connectedState)
            {
                case CONNECTED_STATE:
                    {
                        // On connect, the board and listeners are told, the retry timer is stopped
                        // and periodic status checks start.
                        this.IsConnected = true;
                        _eventBoard.PostEvent(null, new StateConnectedEventArgs());
                        if (TransactionDetailChanged != null)
                        {
                            TransactionDetailChangedEventArgs eventArgs = new TransactionDetailChangedEventArgs();
                            eventArgs.TransactionDetail = "Connected to the state server";
                            TransactionDetailChanged(eventArgs);
                        }
                        // Both timers exist only after Initialize, so a connection event before
                        // that would fail here.
                        EnableRetryTimer(false);
                        EnableStatusCheckTimer(true);
                        break;
                    }
                default:
                    {
                        // On disconnect, status checks stop and the retry timer starts, so Connect
                        // runs again after each retry interval.
                        this.IsConnected = false;
                        _eventBoard.PostEvent(null, new StateDisconnectedEventArgs());
                        if (TransactionDetailChanged != null)
                        {
                            TransactionDetailChangedEventArgs eventArgs = new TransactionDetailChangedEventArgs();
                            eventArgs.TransactionDetail = "Disconnected from the state server";
                            TransactionDetailChanged(eventArgs);
                        }
                        EnableStatusCheckTimer(false);
                        EnableRetryTimer(true);
                        break;
                    }
            }
        }

        private void ProcessTcpReceived(String dataReceived)
        {
            ParseDMPP2020Response(dataReceived);
        }

        private void ProcessTcpClientError(String error)
        {
            if (TransactionDetailChanged != null)
            {
                TransactionDetailChangedEventArgs eventArgs = new TransactionDetailChangedEventArgs();
                // The error is only reported; connection state and timers are left as they are.
                eventArgs.TransactionDetail = "Client socket error : " + error;
                TransactionDetailChanged(eventArgs);
            }
        }
        #endregion CommObject Process TCP Client Events and Data
        #region StatusCheckTimer
        private void SetStatusCheckTimerInterval(Int32 statusCheckInterval)
        {
            _statusCheckInterval = statusCheckInterval;
        }

        private void EnableStatusCheckTimer(Boolean timerEnable)
        {
            // Setting Enabled starts or stops ticks without resetting the interval chosen at
            // setup.
            _statusCheckTimer.Enabled = timerEnable;
        }

        private void OnStatusCheckTimedEvent(Object source, ElapsedEventArgs e)
        {
            // Passing 1000 makes each tick count as one second in DelayOffset, whatever the real
            // tick interval is.
            Boolean statusCheckDue = DelayOffset(1000);
            if(statusCheckDue)
            {
                BuildDMPP2020StatusCheck();
            }
        }
        #endregion StatusCheckTimer
        #region RetryTimer
        private void SetRetryTimerInterval(Int32 retryInterval)
        {
            _retryInterval = retryInterval;
        }

        private void EnableRetryTimer(Boolean timerEnable)
        {
            _retryTimer.Enabled = timerEnable;
        }

        private void OnRetryTimedEvent(Object source, ElapsedEventArgs e)
        {
            // Connect itself checks the socket and catches errors, so a tick during an existing
            // connection does nothing.
            Connect();
        }
        #endregion RetryTimer
        #region data Converters

        // convert hex string to byte array
        private byte[] HexToByteArray(string hex)
        {
            // Reads two hex digits from each even index. Example: "0AFF" gives {0x0A, 0xFF}. An
            // odd-length string makes the final two-character Substring throw.
            return Enumerable.Range(0, hex.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(hex.Substring(x, 2), 16)).ToArray();
        }

        private String ConvertByteArray2String(Byte[] bytes)
        {
            String result = String.Empty;
            for (int index = 0;index < bytes.Length; index++)
            {
                // Maps each byte directly to the char with the same code (0 to 255). Example:
                // {0x41, 0x42} gives "AB".
                result = result + (char)bytes[index];
            }
            return result;
        }
        #endregion data Converters
        #endregion Private Methods
        // ****************************************************************
        #region Static Methods
        // ****************************************************************
        #endregion Static Methods
    }
}
