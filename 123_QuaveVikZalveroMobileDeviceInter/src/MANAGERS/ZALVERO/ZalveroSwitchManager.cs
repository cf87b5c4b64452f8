/*
 * Maintains one link to the switch, made of an outgoing TCP client and a local server socket, and
 * paces traffic through two timer-drained queues while reporting status to a presenter. Events
 * posted on a shared EventBoard are sent by argument type to handlers that either queue data or
 * forward updates to the presenter. Outgoing messages from SendMessageToZalveroSwitchEventArgs are
 * framed with the configured delimiters, queued, and sent one per send-timer tick. Data from
 * either socket is queued and handed to the query processor one item per receive-timer tick. The
 * constructor builds every helper through InitializeClass, and DoStartup arms a retry timer that
 * connects the client. A successful client connection starts the server socket, and DoShutdown
 * clears the startup flag so that later disconnects no longer re-arm retries.
 */
namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MANAGERS.ZALVERO
{
    using System;
    using System.Collections.Generic;
    using System.Timers;

    using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
    using QuaveVik.Zalvero.State.Generic.WeakEvents;
    using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
    using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
    using QuaveVik.Zalvero.State.Generic.AsyncTcpClient;
    using QuaveVik.Zalvero.State.Generic.AsyncTcpClient.EventArgs;
    using QuaveVik.Zalvero.State.Generic.AsyncTcpClient.Enums;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.FieldOps.Business.ZALVERO;
    using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers;
    using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.EventArgs;
    using QuaveVik.Zalvero.MobileDevice.Business.WEB.EventArgs;
    using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MANAGERS.ZALVERO.Helpers;
    using System.Windows.Forms;
    using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MANAGERS.EventArgs;
    using QuaveVik.Zalvero.MobileDevice.InterfaceHost.ServerSocket.Enums;
    using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.PRESENTERS.ZALVERO;

    /// <summary>
    /// The constructor subscribes this object to the board, so EventBoard_EventPosted can run for
    /// any event posted from then on, and the handlers read the fields that InitializeClass sets.
    /// </summary>
    public class ZalveroSwitchManager : IEventBoardSubscriber {
        #region Class Variables
        private EventBoard _eventBoard;
        /// <summary>
        /// Set only by TraceOnEventArgs; when true, every message sent or received is also posted
        /// as an Info trace.
        /// </summary>
        private bool _traceOn;

        /// <summary>
        /// The same ID both starts the local server and filters server events, so the two uses must
        /// stay equal.
        /// </summary>
        private const string _switchSocketName = "ZalveroSwitchSocket";

        private Utils _utils;
        private MsgUtils _msgUtils;
        private ZalveroMsgProcessor _zalveroMsgProcessor;
        private ZalveroUserList _zalveroUserList;
        private ZalveroInterfaceSettings _zalveroInterfaceSettings;
        /// <summary>
        /// Filled by GetInterfaceSettings and passed to the user list and both processors during
        /// setup; its start and end delimiters frame every outgoing message and configure both
        /// sockets.
        /// </summary>
        public ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;
        private ZalveroConnectMsgProcessor _zalveroConnectMsgProcessor;
        private ZalveroQueryMsgProcessor _zalveroQueryMsgProcessor;

        private TcpClient _tcpClient;
        /// <summary>
        /// Framed outgoing messages wait here until the send timer pops them, because the client's
        /// own send queue is switched off in SetupTcpClientSocket.
        /// </summary>
        private ZalveroSwitchLockingQueue<string> _sendQueue;
        /// <summary>
        /// Enabled only while messages wait; it is switched off during each pop, so exactly one
        /// message leaves per tick.
        /// </summary>
        private System.Timers.Timer _sendQueueTimer;
        private double _sendQueueInterval;

        /// <summary>
        /// Shared by client and server data; the receive timer drains it into the query processor.
        /// </summary>
        private ZalveroSwitchLockingQueue<string> _receiveQueue;
        private System.Timers.Timer _receiveQueueTimer;
        private double _receiveQueueInterval;

        /// <summary>
        /// Restarted under _switchSocketName each time the client reports a connection.
        /// </summary>
        private ServerSocketManager _switchDataSocket;

        private SwitchConnectionPresenter _presenter;

        private System.Timers.Timer _retryTimer;
        private double _retryInterval;
        /// <summary>
        /// While true, a Disconnected report from either socket re-arms the retry timer.
        /// </summary>
        private bool _isStartUp = true;
        #endregion

        #region Constructors
        /// <summary>
        /// The dependencies are stored before InitializeClass because every setup step passes
        /// _utils and _eventBoard on and GetInterfaceSettings calls the presenter. The bool from
        /// InitializeClass is not kept, so a failed setup shows only as a trace event and as false
        /// from DoStartup or DoShutdown.
        /// </summary>
        public
        ZalveroSwitchManager(Utils utils, SwitchConnectionPresenter presenter, EventBoard eventBoard) {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _utils = utils;
            _presenter = presenter;

            InitializeClass();
        }
        #endregion

        #region EventBoard Support
        /// <summary>
        /// Dispatches on the runtime type of the arguments; the first matching type handles the
        /// event and returns, and any other event type posted on the board is ignored.
        /// </summary>
        public void
        EventBoard_EventPosted(object sender, System.EventArgs e) {
            if ((e as TraceOnEventArgs) != null) {
                OnTraceOn(sender, (TraceOnEventArgs)e);
                return;
            }

            if ((e as TcpClientConnectedEventArgs) != null) {
                OnTcpClientConnected(sender, (TcpClientConnectedEventArgs)e);
                return;
            }

            if ((e as TcpClientErrorEventArgs) != null) {
                OnTcpClientError(sender, (TcpClientErrorEventArgs)e);
                return;
            }

            if ((e as TcpClientDataReceivedEventArgs) != null) {
                OnTcpClientDataReceived(sender, (TcpClientDataReceivedEventArgs)e);
                return;
            }

            if ((e as TcpClientDataSentEventArgs) != null) {
                OnTcpClientDataSent(sender, (TcpClientDataSentEventArgs)e);
                return;
            }

            if ((e as SendMessageToZalveroSwitchEventArgs) != null) {
                OnSendMessageToZalveroSwitch(sender, (SendMessageToZalveroSwitchEventArgs)e);
                return;
            }

            if ((e as UpdateMessagesProcessedEventArgs) != null) {
                OnUpdateMessagesProcessed(sender, (UpdateMessagesProcessedEventArgs)e);
                return;
            }

            if ((e as UpdateMessageStatusEventArgs) != null) {
                OnUpdateMessageStatus(sender, (UpdateMessageStatusEventArgs)e);
                return;
            }

            if ((e as UpdateMessageListEventArgs) != null) {
                OnUpdateMessageList(sender, (UpdateMessageListEventArgs)e);
                return;
            }

            if ((e as TcpServerConnectedEventArgs) != null) {
                OnTcpServerConnected(sender, (TcpServerConnectedEventArgs)e);
                return;
            }

            if ((e as TcpServerErrorEventArgs) != null) {
                OnTcpServerError(sender, (TcpServerErrorEventArgs)e);
                return;
            }

            if ((e as TcpServerDataReceivedEventArgs) != null) {
                OnTcpServerDataReceived(sender, (TcpServerDataReceivedEventArgs)e);
                return;
            }

            if ((e as TcpServerDataSentEventArgs) != null) {
                OnTcpServerDataSent(sender, (TcpServerDataSentEventArgs)e);
                return;
            }
        }
        #endregion

        #region EventBoard Event Handlers
        protected void
        OnTraceOn(object sender, TraceOnEventArgs e) {
            _traceOn = e.TraceOn;
        }

        protected void
        OnTcpClientConnected(object sender, TcpClientConnectedEventArgs e) {
            // On connect, the local server is restarted on the client's listen address and the
            // fixed port. The same port goes to the connect processor for the init pipe connection
            // string. Status stays "Connecting-1" until OnTcpServerConnected reports the server
            // socket as connected.
            if (e.IsConnected) {
                // The local port is fixed here and is not read from the settings.
                string localPort = "8990";
                string localIPAddress = string.Empty;
                if (_tcpClient != null)
                {
                    localIPAddress = _tcpClient.ListenIPAddress;
                }
                else
                {
                    localIPAddress = _switchDataSocket.LocalIPAddress();
                }
                // Builds the server socket again if it was never created.
                if (_switchDataSocket == null)
                {
                    SetupTcpDataSocket();
                }
                // Stopping first means each client connection starts the server afresh under the
                // same ID rather than starting it a second time.
                _switchDataSocket.StopServer();
                _switchDataSocket.StartServer(_switchSocketName, localIPAddress, localPort);
                _zalveroConnectMsgProcessor.BuildInitPipeConnectionString(localPort);

                _presenter.OnInterfaceStatusChanged("Connecting-1");
            }
            else
            {
                _presenter.OnInterfaceStatusChanged("Disconnected");
                // Retries are re-armed only while _isStartUp is true, which gives one more connect
                // attempt after the retry interval.
                if (_isStartUp)
                    EnableRetryTimer(true);
            }
        }

        protected void 
        OnTcpClientError(object sender, TcpClientErrorEventArgs e) {
        }

        protected void 
        OnTcpClientDataReceived(object sender, TcpClientDataReceivedEventArgs e) {
            // Client data skips the client's own receive queue, which is switched off, and joins
            // the shared receive queue.
            PushMessageOnReceiveQueue(e.DataReceived);
        }

        protected void 
        OnTcpClientDataSent(object sender, TcpClientDataSentEventArgs e) {
        }

        protected void OnTcpServerConnected(object sender, TcpServerConnectedEventArgs e)
        {
            // Only the switch server's events count here; events from any other server socket
            // posting on the same board are ignored.
            if (e.ServerID == _switchSocketName)
            {
                if (e.IsConnected)
                {
                    _presenter.OnInterfaceStatusChanged("Connected");
                }
                else
                {
                    _presenter.OnInterfaceStatusChanged("Disconnected");
                    if (_isStartUp)
                        EnableRetryTimer(true);
                }
                // Posted for both connect and disconnect so other subscribers can follow the link
                // state.
                _eventBoard.PostEvent(this, new SwitchConnectedEventArgs(e.IsConnected));
            }
        }

        protected void OnTcpServerError(object sender, TcpServerErrorEventArgs e)
        {
        }

        protected void OnTcpServerDataReceived(object sender, TcpServerDataReceivedEventArgs e)
        {
            if (e.ServerID == _switchSocketName)
            {
                PushMessageOnReceiveQueue(e.DataReceived);
            }
        }

        protected void OnTcpServerDataSent(object sender, TcpServerDataSentEventArgs e)
        {
        }

        protected void 
        OnSendMessageToZalveroSwitch(object sender, SendMessageToZalveroSwitchEventArgs e) {
            // Type "100" messages get an "N" after the trimmed buffer. With start delimiter S, end
            // delimiter E and buffer " ABC ", type "100" is queued as "SABCNE" and any other type
            // as "SABCE".
            if (e.SwitchMessage.mhMsgType == "100")
            {
                PushMessageOnSendQueue(_zalveroInterfaceSettingsStruct.MsgStartDelim + e.SwitchMessage.tRecBuffer.Trim() + "N" + _zalveroInterfaceSettingsStruct.MsgEndDelim);
            }
            else
            {
                PushMessageOnSendQueue(_zalveroInterfaceSettingsStruct.MsgStartDelim + e.SwitchMessage.tRecBuffer.Trim() + _zalveroInterfaceSettingsStruct.MsgEndDelim);
            }
            // The message is logged as "OUT" and the processed count is updated as soon as it is
            // queued, before the send timer actually sends it.
            _zalveroQueryMsgProcessor.AddItemToInfoList(e.SwitchMessage.mhMsgType, e.SwitchMessage.tRecBuffer.Trim(), e.SwitchMessage.mhMsgID, "OUT");
            _zalveroQueryMsgProcessor.UpdateMessageProcessed();
        }

        protected void 
        OnUpdateMessagesProcessed(object sender, UpdateMessagesProcessedEventArgs e) {
            // This handler and the two after it only forward board updates to the presenter.
            _presenter.OnMessagesProcessedChanged(e.MessagesProcessed);
        }

        protected void
        OnUpdateMessageStatus(object sender, UpdateMessageStatusEventArgs e) 
        {
            _presenter.OnMessageStatusChanged(e.MessagesStatus);
        }

        protected void
        OnUpdateMessageList(object sender, UpdateMessageListEventArgs e)
        {
            _presenter.OnMessageToAddedChanged(e.Lvi);
        }
        #endregion

        #region Initialization
        /// <summary>
        /// Order matters. Settings must be read before the user list and the processors are given
        /// _zalveroInterfaceSettingsStruct and before the sockets take its delimiters. The user
        /// list must exist before the processors that receive it. The method stops at the first
        /// failure and leaves later members null.
        /// </summary>
        private bool
        InitializeClass() {
            if (!SetupQueues()) return false;
            if (!SetupRetryTimer()) return false;
            if (!SetupMsgUtils()) return false;
            if (!SetupZalveroMsgProcessor()) return false;
            if (!SetupZalveroInterfaceSettings()) return false;
            if (!GetInterfaceSettings()) return false;
            if (!SetupZalveroUserList()) return false;
            if (!SetupZalveroConnectMsgProcessor()) return false;
            if (!SetupZalveroQueryMsgProcessor()) return false;
            if (!SetupTcpClientSocket()) return false;
            if(!SetupTcpDataSocket()) return false;

            return true;
        }

        private bool
        SetupQueues() {
            // Both queues drain at 1000 ms per message. The timers start disabled and are enabled
            // only when a message is pushed, so five messages pushed together take about five
            // seconds to clear.
            bool retVal = true;

            try {
                _sendQueue = new ZalveroSwitchLockingQueue<string>(100);
                _sendQueueTimer = new System.Timers.Timer();
                _sendQueueInterval = 1000;
                // System.Timers.Timer raises Elapsed on a thread-pool thread, so the pop methods
                // and everything they call run off the thread that pushed the data.
                _sendQueueTimer.Elapsed += new ElapsedEventHandler(OnSendQueueTimedEvent);
                _sendQueueTimer.Interval = _sendQueueInterval;

                _receiveQueue = new ZalveroSwitchLockingQueue<string>(100);
                _receiveQueueTimer = new System.Timers.Timer();
                _receiveQueueInterval = 1000;
                _receiveQueueTimer.Elapsed += new ElapsedEventHandler(OnReceiveQueueTimedEvent);
                _receiveQueueTimer.Interval = _receiveQueueInterval;
            }
            catch (Exception ex) {
                _eventBoard.PostEvent(
                    this
                    , new TraceWriteEventArgs("ZalveroSwitchManager", "SetupQueues - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error)
                    );
                retVal = false;
            }

            return retVal;
        }

        private bool
        SetupRetryTimer() {
            bool retVal = true;

            try {
                _retryTimer = new System.Timers.Timer();
                // The 5000 ms interval acts as a one-shot delay, because OnRetryTimedEvent
                // disables the timer before each connect attempt.
                _retryInterval = 5000;
                _retryTimer.Elapsed += new ElapsedEventHandler(OnRetryTimedEvent);
                _retryTimer.Interval = _retryInterval;
            }
            catch (Exception ex) {
                _eventBoard.PostEvent(
                    this
                    , new TraceWriteEventArgs("ZalveroSwitchManager", "SetupRetryTimer - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error)
                    );
                retVal = false;
            }

            return retVal;
        }

        private bool
        SetupMsgUtils() {
            bool retVal = true;

            try {
                _msgUtils = new MsgUtils(_utils, _eventBoard);
            }
            catch (Exception ex) {
                _eventBoard.PostEvent(
                    this
                    , new TraceWriteEventArgs("ZalveroSwitchManager", "SetupMsgUtils - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error)
                    );
                retVal = false;
            }

            return retVal;
        }

        private bool
        SetupZalveroMsgProcessor() {
            bool retVal = true;

            try {
                _zalveroMsgProcessor = new ZalveroMsgProcessor(_utils, _eventBoard);               
            }
            catch (Exception ex) {
                _eventBoard.PostEvent(
                    this
                    , new TraceWriteEventArgs("ZalveroSwitchManager", "SetupZalveroMsgProcessor - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error)
                    );
                retVal = false;
            }

            return retVal;
        }

        private bool
        SetupZalveroInterfaceSettings() {
            bool retVal = true;            

            try {
                _zalveroInterfaceSettings = new ZalveroInterfaceSettings(_utils.QuasaLin, _eventBoard); 
            }                
            catch (Exception ex) {
                _eventBoard.PostEvent(
                    this
                    , new TraceWriteEventArgs("ZalveroSwitchManager", "SetupZalveroInterfaceSettings - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error)
                    );
                retVal = false;
            }

            return retVal;
        }

        bool
        GetInterfaceSettings()
        {
            // Reads the settings for the FieldOpsInterface workstation type and pushes the server
            // ID, IP and port to the presenter; the selectable list holds only the configured
            // server ID. A false return when the settings object is null stops InitializeClass
            // before the user list and processors are built.
            bool retVal = true;

            try
            {
                if (_zalveroInterfaceSettings != null)
                {
                    _zalveroInterfaceSettingsStruct = _zalveroInterfaceSettings.GetInterfaceSettings(WorkStationType.FieldOpsInterface);

                    List<string> msgIntWKSServerIDSelectableValues = new List<string>();
                    msgIntWKSServerIDSelectableValues.Add(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID);
                    _presenter.OnMsgServerIDChanged(msgIntWKSServerIDSelectableValues);
                    _presenter.OnMsgServerIDSelectedChanged(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID.Trim());
                    _presenter.OnMsgServerIPChanged(_zalveroInterfaceSettingsStruct.OtherSvrIPAddress);
                    _presenter.OnMsgServerPortChanged(_zalveroInterfaceSettingsStruct.OtherSvrPort);
                }
                else
                {
                    retVal = false;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(
                    this
                    , new TraceWriteEventArgs("ZalveroSwitchManager", "GetInterfaceSettings - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error)
                    );
                retVal = false;
            }

            return retVal;
        }

        private bool
        SetupZalveroUserList() {
            bool retVal = true;

            try {
                // The user list, the connect processor and the query processor all share the same
                // settings, the same message processor and, for the processors, the same user
                // list.
                _zalveroUserList = new ZalveroUserList(_utils, _msgUtils, _eventBoard);
                _zalveroUserList.ZalveroInterfaceSettingsStruct = _zalveroInterfaceSettingsStruct;
                _zalveroUserList.ZalveroMsgProcessor = _zalveroMsgProcessor;
            }
            catch (Exception ex) {
                _eventBoard.PostEvent(
                    this
                    , new TraceWriteEventArgs("ZalveroSwitchManager", "SetupZalveroUserList - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error)
                    );
                retVal = false;
            }

            return retVal;
        }

        private bool
        SetupZalveroConnectMsgProcessor() {
            bool retVal = true;

            try {
                _zalveroConnectMsgProcessor = new ZalveroConnectMsgProcessor(_utils, _msgUtils, _eventBoard);
                _zalveroConnectMsgProcessor.ZalveroUserList = _zalveroUserList;
                _zalveroConnectMsgProcessor.ZalveroInterfaceSettingsStruct = _zalveroInterfaceSettingsStruct;
                _zalveroConnectMsgProcessor.ZalveroMsgProcessor = _zalveroMsgProcessor; 
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(
                    this
                    , new TraceWriteEventArgs("ZalveroSwitchManager", "SetupZalveroConnectMsgProcessor - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error)
                    );
                retVal = false;
            }

            return retVal;
        }

        private bool
        SetupZalveroQueryMsgProcessor() {
            bool retVal = true;

            try {
                // The query processor gets the user list both through its constructor and through
                // the property set on the next line.
                _zalveroQueryMsgProcessor = new ZalveroQueryMsgProcessor(_utils, _msgUtils, _zalveroUserList, _eventBoard);
                _zalveroQueryMsgProcessor.ZalveroUserList = _zalveroUserList;
                _zalveroQueryMsgProcessor.ZalveroInterfaceSettingsStruct = _zalveroInterfaceSettingsStruct;
                _zalveroQueryMsgProcessor.ZalveroMsgProcessor = _zalveroMsgProcessor;          
            }
            catch (Exception ex) {
                _eventBoard.PostEvent(
                    this
                    , new TraceWriteEventArgs("ZalveroSwitchManager", "SetupZalveroQueryMsgProcessor - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error)
                    );
                retVal = false;
            }

            return retVal;
        }

        private bool
        SetupTcpClientSocket() {
            bool retVal = true;            

            try {
                // Its own send and receive queues are turned off because this manager queues and
                // paces traffic with its own timers.
                _tcpClient = new TcpClient(DataFormatType.ASCII, _eventBoard);
                _tcpClient.UseSendQueue = false;
                _tcpClient.UseReceiveQueue = false;

                // The delimiters are set only when the settings object exists; otherwise they are
                // not set here.
                if (_zalveroInterfaceSettings != null) {
                    _tcpClient.StartOfText = _zalveroInterfaceSettingsStruct.MsgStartDelim;
                    _tcpClient.EndOfText = _zalveroInterfaceSettingsStruct.MsgEndDelim;
                }                
            }
            catch (Exception ex) {
                _eventBoard.PostEvent(
                    this
                    , new TraceWriteEventArgs("ZalveroSwitchManager", "SetupTcpClientSocket - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error)
                    );
                retVal = false;
            }

            return retVal;
        }

        private bool
        SetupTcpDataSocket()
        {
            bool retVal = true;

            try
            {
                // The server socket uses byte format and takes the same delimiters as the client.
                _switchDataSocket = new ServerSocketManager(_eventBoard, ServerDataFormatType.BYTE);

                if (_zalveroInterfaceSettings != null)
                {
                    _switchDataSocket.MsgStartDelim = _zalveroInterfaceSettingsStruct.MsgStartDelim;
                    _switchDataSocket.MsgEndDelim = _zalveroInterfaceSettingsStruct.MsgEndDelim;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(
                    this
                    , new TraceWriteEventArgs("ZalveroSwitchManager", "SetupTcpServerSocket - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error)
                    );
                retVal = false;
            }

            return retVal;
        }
        #endregion

        #region Public Methods
        public bool
        DoStartup() {
            // Does not connect directly; it arms the retry timer, so a startup at t=0 makes its
            // first connect attempt at about 5 s. Returns false if the client was never built, and
            // does nothing more when the client is already connected.
            bool retVal = true;

            try
            {
                _isStartUp = true;
                if (_tcpClient != null)
                {
                    if (!_tcpClient.IsConnected)
                    {
                        EnableRetryTimer(true);
                    }
                }
                else
                {
                    retVal = false;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(
                    this
                    , new TraceWriteEventArgs("ZalveroSwitchManager", "DoStartup - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error)
                    );
                retVal = false;
            }
            
            return retVal;
        }

        public bool
        DoShutdown()
        {
            bool retVal = true;

            try
            {
                // Cleared before Disconnect so that the resulting disconnect report does not
                // re-arm the retry timer, and the timer is stopped to cancel any pending attempt.
                _isStartUp = false;
                EnableRetryTimer(false);
                if (_tcpClient != null)
                {
                    if (_tcpClient.IsConnected)
                    {
                        _tcpClient.Disconnect(true);
                    }
                }
                else
                {
                    retVal = false;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(
                    this
                    , new TraceWriteEventArgs("ZalveroSwitchManager", "DoShutdown - TCPClient Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error)
                    );
                EnableRetryTimer(false);
                retVal = false;
            }

            // A separate try block makes sure the server socket is stopped even when the client
            // disconnect throws; retVal ends false if either part throws or its object is missing.
            try
            {
                if (_switchDataSocket != null)
                {
                    _switchDataSocket.StopServer();
                }
                else
                {
                    retVal = false;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(
                    this
                    , new TraceWriteEventArgs("ZalveroSwitchManager", "DoShutdown - SwitchDataSocket Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error)
                    );
                EnableRetryTimer(false);
                retVal = false;
            }

            return retVal;
        }
        #endregion

        #region Send Queue
        private void
        PushMessageOnSendQueue(string Message) {
            _sendQueue.Enqueue(Message);

            // Starts the timer only when it is idle; during a pop the timer is off, and the pop
            // itself re-arms it if messages remain.
            if ((_sendQueueTimer.Enabled == false) && (!_sendQueue.IsEmpty)) {
                EnablelockingSendQueueTimer(true);
            }
        }
                
        private void
        PopMessageOnSendQueue() {
            string dataOut = null;

            if (_sendQueue.TryDequeue(100, out dataOut)) {
                // A dequeued message is sent only when it is non-empty and the client exists and
                // is connected; otherwise it has already left the queue and is not put back.
                if ((dataOut != null) && (!string.IsNullOrEmpty(dataOut)) && (_tcpClient != null) && (_tcpClient.IsConnected)) {
                    if (_traceOn) {
                        _eventBoard.PostEvent(
                            this
                            , new TraceWriteEventArgs("ZalveroSwitchManager", "Sending Message To Switch", dataOut, System.Diagnostics.TraceLevel.Info)
                            );
                    }
                    _tcpClient.SendMessage(dataOut);
                }
            }

            dataOut = null;

            // Re-arming here spaces the next message one interval after this one.
            if (!_sendQueue.IsEmpty && (_sendQueueTimer.Enabled == false)) {
                EnablelockingSendQueueTimer(true);
            }
        }

        private void
        EnablelockingSendQueueTimer(bool timerEnable) {
            _sendQueueTimer.Enabled = timerEnable;
        }

        private void
        OnSendQueueTimedEvent(Object source, ElapsedEventArgs e) {
            if (_sendQueue.IsEmpty == false) {
                // Disabling before the pop keeps a later tick from starting a second pop while
                // this one runs.
                EnablelockingSendQueueTimer(false);
                PopMessageOnSendQueue();
            }
        }
        #endregion

        #region Receive Queue
        private void
        PushMessageOnReceiveQueue(string Message) {
            _receiveQueue.Enqueue(Message);

            if ((_receiveQueueTimer.Enabled == false) && (!_receiveQueue.IsEmpty)) {
                EnablelockingReceiveQueueTimer(true);
            }
        }

        private void
        PopMessageOnReceiveQueue() {
            string dataIn = null;

            if (_receiveQueue.TryDequeue(100, out dataIn)) {
                // Only null is filtered here, so an empty string still reaches
                // ProcessQueryFromSwitch, unlike on the send side.
                if (dataIn != null) {
                    if (_traceOn) {
                        _eventBoard.PostEvent(
                            this
                            , new TraceWriteEventArgs("ZalveroSwitchManager", "Received Message From Switch", dataIn, System.Diagnostics.TraceLevel.Info)
                            );
                    }

                    // Data is passed on only if the query processor was built during setup.
                    if (_zalveroQueryMsgProcessor != null) {
                        _zalveroQueryMsgProcessor.ProcessQueryFromSwitch(dataIn);
                    }
                }
            }

            dataIn = null;

            // Re-arms the timer so the remaining received items keep draining one per interval.
            if (!_receiveQueue.IsEmpty && (_receiveQueueTimer.Enabled == false)) {
                EnablelockingReceiveQueueTimer(true);
            }
        }

        private void
        EnablelockingReceiveQueueTimer(bool timerEnable) {
            _receiveQueueTimer.Enabled = timerEnable;
        }

        private void
        OnReceiveQueueTimedEvent(Object source, ElapsedEventArgs e) {
            if (_receiveQueue.IsEmpty == false) {
                EnablelockingReceiveQueueTimer(false);
                PopMessageOnReceiveQueue();
            }
        }
        #endregion

        #region Retry Timer
        private void
        SetRetryTimerInterval(int retryInterval) {
            _retryInterval = retryInterval;
        }

        private void
        EnableRetryTimer(bool timerEnable)
        {
            if (timerEnable)
            {
                // Every enable also sets the status to "Connecting", so while _isStartUp is true a
                // disconnect shows "Disconnected" and then "Connecting" straight after.
                _presenter.OnInterfaceStatusChanged("Connecting");
            }
            _retryTimer.Enabled = timerEnable;
        }

        private void
        OnRetryTimedEvent(Object source, ElapsedEventArgs e) {
            // Disabling first limits each arming to one attempt; further attempts depend on a
            // later disconnect report or a DoStartup call re-arming the timer.
            EnableRetryTimer(false);

            if ((_tcpClient != null) && (!_tcpClient.IsConnected)) {
                // Connects to the other server's IP and port from the settings; a successful
                // connection is reported back through OnTcpClientConnected.
                _tcpClient.ConnectByIPAddress(_zalveroInterfaceSettingsStruct.OtherSvrIPAddress, _zalveroInterfaceSettingsStruct.OtherSvrPort);
            }
        }
        #endregion
    }
}
