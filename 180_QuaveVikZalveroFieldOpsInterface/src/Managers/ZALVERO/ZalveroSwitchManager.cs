/*
 * Manages the link to the ZALVERO switch: it opens an outbound TCP client to the configured server
 * address, and once that client connects it starts a local listening data socket on a fixed port
 * and builds the connection message with that port. All network and UI traffic arrives as events
 * on the shared EventBoard, which EventBoard_EventPosted routes to typed handlers. Outgoing switch
 * messages are wrapped in the configured delimiters, queued, and sent to the client one per
 * send-timer tick. Data received on either socket is queued and passed to the query processor one
 * item per receive-timer tick. A 5 second retry timer reconnects while _isStartUp is true;
 * DoStartup arms it after a license check, and DoShutdown clears the flag, stops the timer and
 * closes both sockets.
 */
using System;
using COMMON = QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Timers;
using System.Diagnostics;

using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.CommonUtils;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;

using QuaveVik.Zalvero.State.Generic.AsyncTcpClient;
using QuaveVik.Zalvero.State.Generic.AsyncTcpClient.Enums;
using QuaveVik.Zalvero.State.Generic.AsyncTcpClient.EventArgs;

using QuaveVik.Zalvero.FieldOps.Business.ZALVERO;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.EventArgs;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.Managers.EventArgs;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.Managers.ZALVERO.Helpers;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Presenters.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.ServerSocket.Enums;

using QuaveVik.Zalvero.Common.Enumerations;
using System.Reflection;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.Managers.ZALVERO
{
    /// <summary>
    /// Receives every event posted on the shared EventBoard through EventBoard_EventPosted, once
    /// the constructor has registered it with AddSubscriber.
    /// </summary>
    public class ZalveroSwitchManager : IEventBoardSubscriber
    {
        // Misc variables
        private EventBoard _eventBoard;
        /// <summary>
        /// Set only by TraceOn events; when true, each message sent to or taken from the switch is
        /// also written to the trace as an Info entry.
        /// </summary>
        private bool _traceOn;
        /// <summary>
        /// Receives all status text shown to the user, such as "Connecting", "Connecting-1",
        /// "Connected" and "Disconnected", plus message counts and list items.
        /// </summary>
        private SwitchConnectionPresenter _presenter;

        // ZALVERO Utilities variables
        private COMMON.Utils _utils;
        private MsgUtils _msgUtils;
        private ZalveroMsgProcessor _zalveroMsgProcessor;
        private ZalveroUserList _zalveroUserList;
        private ZalveroInterfaceSettings _zalveroInterfaceSettings = null;
        /// <summary>
        /// Filled by GetInterfaceSettings during construction and then handed to the user list,
        /// both message processors and both sockets; its delimiters wrap every outgoing message,
        /// and its other-server address and port are used by each reconnect attempt.
        /// </summary>
        public ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;
        private ZalveroConnectMsgProcessor _zalveroConnectMsgProcessor;
        private ZalveroQueryMsgProcessor _zalveroQueryMsgProcessor;

        // ZALVERO TcpClient variables
        private TcpClient _tcpClient = null;
        /// <summary>
        /// True after DoStartup and false after DoShutdown; the disconnect handlers re-arm the
        /// retry timer only while it is true, so a shutdown does not bring the link back.
        /// </summary>
        private bool _isStartUp = true; //start up, or user choice

        // ZALVERO MessageQueue Thread variables
        private ZalveroSwitchLockingQueue<String> _sendQueue;
        private System.Timers.Timer _sendQueueTimer;
        private double _sendQueueInterval;
        /// <summary>
        /// Raw data from the TCP client or the data socket waits here until
        /// OnReceiveQueueTimedEvent passes it, one item per tick, to the query processor.
        /// </summary>
        private ZalveroSwitchLockingQueue<String> _receiveQueue;
        private System.Timers.Timer _receiveQueueTimer;
        private double _receiveQueueInterval;

        
        // Tcp Server variables
        private System.Timers.Timer _retryTimer;
        private double _retryInterval;

        /// <summary>
        /// Server ID given to StartServer; the server-side handlers compare each event's ServerID
        /// against it and ignore events from other listeners.
        /// </summary>
        private const string _switchSocketName = "ZalveroSwitchSocket";
        /// <summary>
        /// Listening socket that the switch connects to; it is created during construction and
        /// created again in OnTcpClientConnected if it is still null.
        /// </summary>
        private ServerSocketManager _switchDataSocket = null;
        //--------------------------------------------------------------------------------------
        #region Constructor

        public ZalveroSwitchManager(COMMON.Utils utils, SwitchConnectionPresenter presenter, EventBoard eventBoard)
        {
           // Stored first because every setup step below reports its failures through
           // _eventBoard.PostEvent.
           _eventBoard = eventBoard;
           _eventBoard.AddSubscriber(this);
           _utils = utils;
           _presenter = presenter;

            //Class specific Initialization.
           (bool success, string errMsg) = InitializeClass();

            if (!success)
           {
               throw new Exception($"{errMsg} in ZalveroSwitchManager");
            }
        }
        #endregion

        //--------------------------------------------------------------------------------------
        #region Event Board Handler

        //Eventboard event handler
        public void EventBoard_EventPosted(Object sender, System.EventArgs e)
        {
            // The tests run in order and the first matching type wins; event types not listed here
            // are ignored, so this handler sees every board event but acts on only a few.
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
            else if (e is TcpClientConnectedEventArgs)
            {
                OnTcpClientConnected(sender, (TcpClientConnectedEventArgs)e);
            }
            else if (e is TcpClientErrorEventArgs)
            {
                OnTcpClientError(sender, (TcpClientErrorEventArgs)e);
            }
            else if (e is TcpClientDataReceivedEventArgs)
            {
                OnTcpClientDataReceived(sender, (TcpClientDataReceivedEventArgs)e);
            }
            else if (e is TcpClientDataSentEventArgs)
            {
                OnTcpClientDataSent(sender, (TcpClientDataSentEventArgs)e);
            }
            else if (e is SendMessageToZalveroSwitchEventArgs)
            {
                OnSendMessageToZalveroSwitch(sender, (SendMessageToZalveroSwitchEventArgs)e);
            }
            else if (e is UpdateMessagesProcessedEventArgs)
            {
                OnUpdateMessagesProcessed(sender, (UpdateMessagesProcessedEventArgs)e);
            }
            else if (e is UpdateMessageStatusEventArgs)
            {
                OnUpdateMessageStatus(sender, (UpdateMessageStatusEventArgs)e);
            }
            else if (e is UpdateMessageListEventArgs)
            {
                OnUpdateMessageList(sender, (UpdateMessageListEventArgs)e);
            }
            else if (e is TcpServerConnectedEventArgs)
            {
                OnTcpServerConnected(sender, (TcpServerConnectedEventArgs)e);
            }
            else if (e is TcpServerErrorEventArgs)
            {
                OnTcpServerError(sender, (TcpServerErrorEventArgs)e);
            }
            else if (e is TcpServerDataReceivedEventArgs)
            {
                OnTcpServerDataReceived(sender, (TcpServerDataReceivedEventArgs)e);
            }
            else if (e is TcpServerDataSentEventArgs)
            {
                OnTcpServerDataSent(sender, (TcpServerDataSentEventArgs)e);
            }
        }


        #region EventHandler

        //*** Events Fired by TraceListener ***

        protected void OnTraceOn(Object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        //*** Events Fired by TcpClient ***

        protected void OnTcpClientConnected(Object sender, TcpClientConnectedEventArgs e)
        {
            // A successful client connect does not yet mean the link is up: this branch only
            // starts the local data listener and prepares the connection message, and "Connected"
            // is reported later by OnTcpServerConnected for _switchSocketName.
            if (e.IsConnected)
            {
                String portNumber = "8990"; // You get to pick anyport, as long as it doesn't fall in the Windows reserved space or is already taken
                string ipAddress = string.Empty;

                // The listener binds to the address that the client reports; the data socket's own
                // local address is used only when there is no client object.
                if (_tcpClient != null)
                {
                    ipAddress = _tcpClient.ListenIPAddress;
                }
                else
                {
                    ipAddress = _switchDataSocket.LocalIPAddress();
                }

                // Creates the data socket if it does not exist yet, so StopServer and StartServer
                // below always have an object to call.
                if (_switchDataSocket == null)
                {
                    SetupTcpDataSocket();
                }

                // Stopping before starting means each client connect begins with a freshly started
                // listener under the same name, address and port.
                _switchDataSocket.StopServer();
                _switchDataSocket.StartServer(_switchSocketName, ipAddress, portNumber);

                // Uses the same port string as StartServer above, so the two stay in step if the
                // port value is changed.
                _zalveroConnectMsgProcessor.BuildInitPipeConnectionString(portNumber);
                // "Connecting-1" marks the stage where the client is up but the data listener has
                // not yet reported a connection.
                _presenter.OnInterfaceStatusChanged("Connecting-1");
            }
            else
            {
                // A failed or dropped client connection re-arms the retry timer only in startup
                // mode; after DoShutdown the status just shows "Disconnected".
                _presenter.OnInterfaceStatusChanged("Disconnected");
                if (_isStartUp)
                {
                    EnableRetryTimer(true);
                }
            }
        }

        protected void OnTcpClientError(Object sender, TcpClientErrorEventArgs e)
        {
        }

        protected void OnTcpClientDataReceived(Object sender, TcpClientDataReceivedEventArgs e)
        {
            // Client data is only queued here and is processed later on the receive timer, so this
            // handler does not wait on the query processor.
            PushMessageOnReceiveQueue(e.DataReceived);
        }

        protected void OnTcpClientDataSent(Object sender, TcpClientDataSentEventArgs e)
        {
        }

        //*** Events Fired by TcpServer ***

        protected void OnTcpServerConnected(Object sender, TcpServerConnectedEventArgs e)
        {
            if (e.ServerID == _switchSocketName)
            {
                if (e.IsConnected)
                {
                    _presenter.OnInterfaceStatusChanged("Connected");
                }
                else
                {
                    _presenter.OnInterfaceStatusChanged("Disconnected");
                    // This is the same re-arm rule as the client path. If the client is still
                    // connected when the retry timer fires, OnRetryTimedEvent disconnects it, so
                    // the whole connect sequence runs again.
                    if (_isStartUp)
                    {
                        EnableRetryTimer(true);
                    }
                }
                // Posted for both connect and disconnect so that other board subscribers learn the
                // switch link state, and only for this manager's own socket because of the
                // ServerID check above.
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.FieldOps.Business.WEB.EventArgs.SwitchConnectedEventArgs(e.IsConnected));
            }
        }

        protected void OnTcpServerError(Object sender, TcpServerErrorEventArgs e)
        {
        }

        protected void OnTcpServerDataReceived(Object sender, TcpServerDataReceivedEventArgs e)
        {
            // Data from other listeners on the same board is ignored, so only the switch socket
            // feeds the receive queue.
            if (e.ServerID == _switchSocketName)
            {
                PushMessageOnReceiveQueue(e.DataReceived);
            }
        }

        protected void OnTcpServerDataSent(Object sender, TcpServerDataSentEventArgs e)
        {
        }
        //*** Other Events ***
        protected void OnSendMessageToZalveroSwitch(Object sender, SendMessageToZalveroSwitchEventArgs e)
        {
            // Type "100" messages get an extra "N" before the end delimiter. For example, buffer "
            // ABC " is queued as MsgStartDelim + "ABC" + "N" + MsgEndDelim, while any other type
            // gives MsgStartDelim + "ABC" + MsgEndDelim.
            if (e.SwitchMessage.mhMsgType == "100")
            {
                PushMessageOnSendQueue(_zalveroInterfaceSettingsStruct.MsgStartDelim + e.SwitchMessage.tRecBuffer.Trim() + "N" + _zalveroInterfaceSettingsStruct.MsgEndDelim);
            }
            else
            {
                PushMessageOnSendQueue(_zalveroInterfaceSettingsStruct.MsgStartDelim + e.SwitchMessage.tRecBuffer.Trim() + _zalveroInterfaceSettingsStruct.MsgEndDelim);
            }
            // The message is recorded as "OUT" and the processed count is updated when it is
            // queued, not when the send timer actually writes it to the client.
            _zalveroQueryMsgProcessor.AddItemToInfoList(e.SwitchMessage.mhMsgType, e.SwitchMessage.tRecBuffer.Trim(), e.SwitchMessage.mhMsgID, "OUT");
            _zalveroQueryMsgProcessor.UpdateMessageProcessed();
        }

        protected void OnUpdateMessagesProcessed(Object sender, UpdateMessagesProcessedEventArgs e)
        {
            // Forwards the count from the board event to the presenter unchanged; the two handlers
            // below do the same for status text and list items.
            _presenter.OnMessagesProcessedChanged(e.MessagesProcessed);
        }

        protected void OnUpdateMessageStatus(Object sender, UpdateMessageStatusEventArgs e)
        {
            _presenter.OnMessageStatusChanged(e.MessagesStatus);
        }
        protected void OnUpdateMessageList(Object sender, UpdateMessageListEventArgs e)
        {
            _presenter.OnMessageToAddedChanged(e.Lvi);
        }
        #endregion
        #endregion


        #region Class Methods
        
        /// <summary>
        /// Initialize Classes
        /// </summary>
        /// <returns>Whether initialization succeeded, and an error message if it did not.</returns>
        private (bool, string) InitializeClass()
        {
            // SetUp Send Queue Class
            if (!SetupQueues())
            {
                // Steps after a failure are not run, so no later helper is built on top of a
                // missing one; the constructor puts this text into its exception.
                return (false, "Unable to SetUp Queues.");
            }

            // SetUp Wait Timer Class
            if (!SetupRetryTimer())
            {
                return (false, "Unable to SetUp RetryTimer.");
            }

            // SetUp the MsgUtils Class
            if (!SetupMsgUtils())
            {
                return (false, "Unable to SetUp MsgUtils");
            }

            // SetUp the zalveroMsgProcessor Class
            if (!SetupZalveroMsgProcessor())
            {
                return (false, "Unable to SetUp Zalvero MsgProcessor");
            }

            // SetUp the zalveroInterfaceSettings Class
            if (!SetupZalveroInterfaceSettings())
            {
                return (false, "Unable to SetUp ZalveroInterface Settings");
            }

            // Settings must be loaded here, before the user list, the processors and the sockets
            // below, because each of those is handed _zalveroInterfaceSettingsStruct or its
            // delimiters during its own setup. The user list must also exist before the connect
            // and query processors, which take it.
            if (!GetInterfaceSettings())
            {
                return (false, "Unable to Get Interface Settings");
            }

            // SetUp the zalveroUserList Class
            if (!SetupZalveroUserList())
            {
                return (false, "Unable to SetUp Zalvero User List");
            }

            // SetUp the zalveroConnectMsgProcessor Class
            if (!SetupZalveroConnectMsgProcessor())
            {
                return (false, "Unable to SetUp Zalvero Connect MsgProcessor");
            }

            // SetUp the zalveroQueryMsgProcessor Class
            if (!SetupZalveroQueryMsgProcessor())
            {
                return (false, "Unable to SetUp Zalvero Query MsgProcessor");
            }

            // SetUp the Tcp Client Class
            if (!SetupTcpClientSocket())
            {
                return (false, "Unable to SetUp Tcp Client Socket");
            }

            // SetUp Tcp Data Server Class
            if (!SetupTcpDataSocket())
            {
                return (false, "Unable to SetUp Tcp Data Socket");
            }
            return (true, "");
        }

        /// <summary>
        /// Both queues and both timers are created here, but neither timer is enabled; a timer
        /// starts only when the first item is pushed onto its queue.
        /// </summary>
        private bool SetupQueues()
        {
            bool success = true;
            try
            {
                _sendQueue = new ZalveroSwitchLockingQueue<String>(100);
                _sendQueueTimer = new System.Timers.Timer();
                // A 1000 ms tick lets each queue pass on at most about one message per second. For
                // example, three messages pushed together are sent roughly 1, 2 and 3 seconds
                // later.
                _sendQueueInterval = 1000;

                _sendQueueTimer.Elapsed += OnSendQueueTimedEvent;
                _sendQueueTimer.Interval = _sendQueueInterval;

                _receiveQueue = new ZalveroSwitchLockingQueue<String>(100);
                _receiveQueueTimer = new System.Timers.Timer();
                _receiveQueueInterval = 1000;

                _receiveQueueTimer.Elapsed += OnReceiveQueueTimedEvent;
                _receiveQueueTimer.Interval = _receiveQueueInterval;
            }
            catch (Exception ex)
            {
                // Unlike most of the later setup steps, a failure here is only traced and shows no
                // message box.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "SetupQueues - Exception", ex.ToString(), TraceLevel.Error));
                success = false;
            }

            return success;
        }

        /// <summary>
        /// The retry timer is also left disabled here; DoStartup or a disconnect handler arms it
        /// through EnableRetryTimer.
        /// </summary>
        private bool SetupRetryTimer()
        {
            bool success = true;
            try
            {
                _retryTimer = new System.Timers.Timer();
                _retryInterval = 5000; // 5 seconds for timer delay

                _retryTimer.Elapsed += OnRetryTimedEvent;
                _retryTimer.Interval = _retryInterval;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "SetupRetryTimer - Exception", ex.ToString(), TraceLevel.Error));
                success = false;
            }
            return success;
        }

        /// <summary>
        /// MsgUtils is later handed to the user list and to both message processors, so it must
        /// exist before those steps run.
        /// </summary>
        private bool SetupMsgUtils()
        {
            bool success = true;
            try
            {
                _msgUtils = new MsgUtils(_utils, _eventBoard);
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "SetupMsgUtils - Exception", ex.ToString(), TraceLevel.Error));
                success = false;
                // The user sees the full exception text in a message box as well as in the trace;
                // the setup steps below follow the same pattern.
                MessageBox.Show("An error occured while trying to SetUp MsgUtils-" + ex.ToString(), "ZALVERO Field Ops Interface", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return success;
        }

        private bool SetupZalveroMsgProcessor()
        {
            bool success = true;
            try
            {
                // This processor is later attached to the user list and to both the connect and
                // query processors.
                _zalveroMsgProcessor = new ZalveroMsgProcessor(_utils, _eventBoard);
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "SetupZalveroMsgProcessor - Exception", ex.ToString(), TraceLevel.Error));
                success = false;
                MessageBox.Show("An error occured while trying to SetUp ZalveroMsgProcessor-" + ex.ToString(), "ZALVERO Field Ops Interface", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return success;
        }

        private bool SetupZalveroInterfaceSettings()
        {
            bool success = true;
            try
            {
                // Only constructs the settings reader; GetInterfaceSettings does the actual read.
                _zalveroInterfaceSettings = new ZalveroInterfaceSettings(_utils.QuasaLin, _eventBoard);
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "SetupZalveroInterfaceSettings - Exception", ex.ToString(), TraceLevel.Error));
                success = false;
                MessageBox.Show("An error occured while trying to SetUp ZalveroInterfaceSettings-" + ex.ToString(), "ZALVERO Field Ops Interface", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return success;
        }

        private bool GetInterfaceSettings()
        {
            // Starts as false and becomes true only when the settings reader exists and the read
            // returns an end delimiter other than the "NONE FOUND" marker, so missing settings
            // make construction fail.
            bool success = false;
            try
            {
                if (_zalveroInterfaceSettings != null)
                {
                    _zalveroInterfaceSettingsStruct = _zalveroInterfaceSettings.GetInterfaceSettings(WorkStationType.FieldOpsInterface, false);
                    if (_zalveroInterfaceSettingsStruct.MsgEndDelim != "NONE FOUND")
                    {
                        // The presenter takes a list of server IDs, so the one configured ID is
                        // wrapped in a one-item list before the selection is set to its trimmed
                        // value.
                        List<String> intInterfaceServerID = new List<string>();
                        intInterfaceServerID.Add(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID);
                        _presenter.OnMsgServerIDChanged(intInterfaceServerID);
                        _presenter.OnMsgServerIDSelectedChanged(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID.Trim());
                        // The other-server IP and port shown here are the same values that
                        // OnRetryTimedEvent uses to connect.
                        _presenter.OnMsgServerIPChanged(_zalveroInterfaceSettingsStruct.OtherSvrIPAddress);
                        _presenter.OnMsgServerPortChanged(_zalveroInterfaceSettingsStruct.OtherSvrPort);
                        success = true;
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "GetInterfaceSettings - Exception", ex.ToString(), TraceLevel.Error));
                // An exception leaves success false, so construction stops at this step as well.
                MessageBox.Show("An error occured while trying to GetInterfaceSettings-" + ex.ToString(), "ZALVERO Field Ops Interface", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return success;
        }

        private bool SetupZalveroUserList()
        {
            bool success = true;
            try
            {
                // The user list receives the settings and the message processor through properties
                // after construction, so it holds the values that GetInterfaceSettings loaded just
                // before.
                _zalveroUserList = new ZalveroUserList(_utils, _msgUtils, _eventBoard);
                _zalveroUserList.ZalveroInterfaceSettingsStruct = _zalveroInterfaceSettingsStruct;
                _zalveroUserList.ZalveroMsgProcessor = _zalveroMsgProcessor;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "SetupZalveroUserList - Exception", ex.ToString(), TraceLevel.Error));
                success = false;
                MessageBox.Show("An error occured while trying to SetUp ZalveroUserList-" + ex.ToString(), "ZALVERO Field Ops Interface", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return success;
        }

        private bool SetupZalveroConnectMsgProcessor()
        {
            bool success = true;
            try
            {
                // The connect processor builds the connection message in OnTcpClientConnected,
                // using the user list, settings and message processor set here.
                _zalveroConnectMsgProcessor = new ZalveroConnectMsgProcessor(_utils, _msgUtils, _eventBoard);
                _zalveroConnectMsgProcessor.ZalveroUserList = _zalveroUserList;
                _zalveroConnectMsgProcessor.ZalveroInterfaceSettingsStruct = _zalveroInterfaceSettingsStruct;
                _zalveroConnectMsgProcessor.ZalveroMsgProcessor = _zalveroMsgProcessor;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "SetupZalveroConnectMsgProcessor - Exception", ex.ToString(), TraceLevel.Error));
                success = false;
                MessageBox.Show("An error occured while trying to SetUp ZalveroConnectMessageProcessor-" + ex.ToString(), "ZALVERO Field Ops Interface", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return success;
        }

        private bool SetupZalveroQueryMsgProcessor()
        {
            bool success = true;
            try
            {
                // The query processor gets the user list both in its constructor and through the
                // property below. It later handles every received item and records every outgoing
                // message.
                _zalveroQueryMsgProcessor = new ZalveroQueryMsgProcessor(_utils, _msgUtils, _zalveroUserList, _eventBoard);
                _zalveroQueryMsgProcessor.ZalveroUserList = _zalveroUserList;
                _zalveroQueryMsgProcessor.ZalveroInterfaceSettingsStruct = _zalveroInterfaceSettingsStruct;
                _zalveroQueryMsgProcessor.ZalveroMsgProcessor = _zalveroMsgProcessor;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "SetupZalveroQueryMsgProcessor - Exception", ex.ToString(), TraceLevel.Error));
                success = false;
                MessageBox.Show("An error occured while trying to SetUp ZalveroQueryMsgProcessor-" + ex.ToString(), "ZALVERO Field Ops Interface", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return success;
        }

        private bool SetupTcpClientSocket()
        {
            bool success = true;
            try
            {
                // The outbound client uses ASCII format, whereas the data socket below uses BYTE.
                _tcpClient = new TcpClient(DataFormatType.ASCII, _eventBoard);
                // The client's own queues are turned off; this manager paces sending and receiving
                // with _sendQueue, _receiveQueue and their timers.
                _tcpClient.UseSendQueue = false;
                _tcpClient.UseReceiveQueue = false;
                if (_zalveroInterfaceSettings != null)
                {
                    // The client and the data socket use the same delimiters that
                    // OnSendMessageToZalveroSwitch wraps around outgoing messages.
                    _tcpClient.StartOfText = _zalveroInterfaceSettingsStruct.MsgStartDelim;
                    _tcpClient.EndOfText = _zalveroInterfaceSettingsStruct.MsgEndDelim;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "SetupTcpClientSocket - Exception", ex.ToString(), TraceLevel.Error));
                success = false;
                MessageBox.Show("An error occured while trying to SetUp TcpClientSocket-" + ex.ToString(), "ZALVERO Field Ops Interface", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return success;
        }

        private bool SetupTcpDataSocket()
        {
            bool success = true;
            try
            {
                // Also called from OnTcpClientConnected when _switchDataSocket is null, so it
                // depends only on the settings that construction has already loaded.
                _switchDataSocket = new ServerSocketManager(_eventBoard, ServerDataFormatType.BYTE);
                // The delimiters are copied only when the settings reader exists; otherwise this
                // method leaves them unset.
                if (_zalveroInterfaceSettings != null)
                {
                    _switchDataSocket.MsgStartDelim = _zalveroInterfaceSettingsStruct.MsgStartDelim;
                    _switchDataSocket.MsgEndDelim = _zalveroInterfaceSettingsStruct.MsgEndDelim;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "SetupTcpServerSocket - Exception", ex.ToString(), TraceLevel.Error));
                success = false;
                MessageBox.Show("An error occured while trying to SetUp TcpDataSocket-" + ex.ToString(), "ZALVERO Field Ops Interface", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return success;
        }


        /// <summary>
        ///  Checks for License and Starting to Connect to ZALVERO Switch 
        /// </summary>
        public bool DoStartup()
        {
            // Returns false when the license check fails, when the client was never built, or on
            // any exception; true means the retry timer has been armed, or the client was already
            // connected.
            bool success = true;
            try
            {
                // Check the license before allowing the interface to run.
                QuaveVik.Zalvero.Business.Common.LicenseManager licenseManager = new QuaveVik.Zalvero.Business.Common.LicenseManager(_utils.QuasaLin);
                licenseManager.SystemCode = "MPS"; // Field Ops lisences have historically had the "MPS" prefix
                // The registration object supplies the serial number for the license check and is
                // disposed as soon as that number has been read.
                using (QuaveVik.Zalvero.Business.Common.ZALVERORegistration zalveroRegistration = new QuaveVik.Zalvero.Business.Common.ZALVERORegistration(_utils.QuasaLin.Depart.ZALVERORegString))
                {
                    licenseManager.SerialNumber = zalveroRegistration.RegistrationNumber;
                }
                // Without a Field Ops license the method returns before _isStartUp is set and
                // before any connection attempt, so the interface never connects.
                if (!licenseManager.Licensed(LicenseType.enFieldOps))
                {
                    MessageBox.Show("No License for Field Ops was found for this agency.", "License Missing");
                    success = false;
                    return success;
                }
                licenseManager.Dispose();
                licenseManager = null;

                // Set before the timer is armed so that the disconnect handlers keep re-arming it
                // after failed attempts.
                _isStartUp = true; //start up, or user choice

                if (_tcpClient != null)
                {
                    // No connection is attempted directly here; the first attempt happens on the
                    // retry timer's first tick, about 5 seconds later.
                    if (!_tcpClient.IsConnected)
                    {
                        EnableRetryTimer(true);
                    }
                }
                else
                {
                    success = false;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "DoStartup - Exception", ex.ToString(), TraceLevel.Error));
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Disconnect everything and shut down.
        /// </summary>
        public bool DoShutdown()
        {
            // A missing socket or any exception makes the result false, but every shutdown step is
            // still tried.
            bool returnStatus = true;
            try
            {
                // Cleared before the timer is stopped and the client disconnected, so the
                // disconnect events caused by this shutdown do not re-arm the retry timer.
                _isStartUp = false; //start up, or user choice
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
                    returnStatus = false;
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "DoShutdown - TCPClient Exception", e.ToString(), TraceLevel.Error));
                EnableRetryTimer(false);
                returnStatus = false;
            }

            // Kept in its own try block so that a failure while disconnecting the client still
            // lets the data listener be stopped.
            try
            {
                if (_switchDataSocket != null)
                {
                    _switchDataSocket.StopServer();
                }
                else
                {
                    returnStatus = false;
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "DoShutdown - SwitchDataSocket Exception", e.ToString(), TraceLevel.Error));
                EnableRetryTimer(false);
                returnStatus = false;
            }
            return returnStatus;
        }
        #endregion



        #region Tcp Send Queue Methods

        private void PushMessageOnSendQueue(String Message) 
        {
            _sendQueue.Enqueue(Message);

            // The timer is enabled only when it is idle, so repeated pushes do not restart its
            // interval. While a tick is being handled the timer is off, and PopMessageOnSendQueue
            // enables it again if items remain.
            if (!_sendQueueTimer.Enabled && !_sendQueue.IsEmpty)
            {
                EnablelockingSendQueueTimer(true);
            }
        }

        private void PopMessageOnSendQueue() 
        {
            String data = null;

            // TryDequeue is called with 100; when it returns false, nothing is sent on this tick.
            if ( _sendQueue.TryDequeue(100, out data) )
            { 
                // A message is sent only if it is non-empty and the client is connected; otherwise
                // it has already left the queue and is not put back.
                if ((data != null) && !string.IsNullOrEmpty(data) && ( (_tcpClient != null) && (_tcpClient.IsConnected)) ) 
                {
                    if (_traceOn)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "Sending Message To Switch", data, TraceLevel.Info));
                    }
                    _tcpClient.SendMessage(data);
                }
            }
            
            data = null;

            // Enables the timer again for the next tick when more messages are waiting; an empty
            // queue leaves it off until the next push.
            if (!_sendQueue.IsEmpty && !_sendQueueTimer.Enabled)
            {
                EnablelockingSendQueueTimer(true);
            }
        }

        /// <summary>
        /// Sets the enabled Lock for the Queue Time
        /// </summary>
        private void EnablelockingSendQueueTimer(bool timerEnable)
        {
            _sendQueueTimer.Enabled = timerEnable;
        }


        /// <summary>
        /// Runs on a timer thread at each interval. The timer is switched off before the pop so
        /// that handling one message does not overlap the next tick; on an empty queue the tick
        /// does nothing and the timer stays enabled.
        /// </summary>
        private void OnSendQueueTimedEvent(System.Object source, ElapsedEventArgs e)
        {
            if (!_sendQueue.IsEmpty)
            {
                EnablelockingSendQueueTimer(false);

                PopMessageOnSendQueue();
            }
        }
        #endregion






        #region Tcp Receive Queue Methods

        private void PushMessageOnReceiveQueue(String Message) 
        {
            _receiveQueue.Enqueue(Message);

            // Same start rule as the send side: pushing onto an idle queue enables its timer, and
            // the first item is handled one interval later.
            if (!_receiveQueueTimer.Enabled && !_receiveQueue.IsEmpty)
            {
                EnablelockingReceiveQueueTimer(true);
            }
        }

        private void PopMessageOnReceiveQueue() 
        {
            String data = null;

            if (_receiveQueue.TryDequeue( 100, out data) )
            { 
                // Only a null item is skipped; any other text, an empty string included, goes to
                // ProcessQueryFromSwitch.
                if (data != null)
                {
                    if (_traceOn)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "Received Message From Switch", data, TraceLevel.Info));
                    }
                    if (_zalveroQueryMsgProcessor != null)
                    {
                        _zalveroQueryMsgProcessor.ProcessQueryFromSwitch(data);
                    }
                }
            }
            
            data = null;

            // Same rule as the send side: the queue keeps passing on one item per tick while it is
            // not empty.
            if (!_receiveQueue.IsEmpty && !_receiveQueueTimer.Enabled)
            {
                EnablelockingReceiveQueueTimer(true);
            }
        }

        /// <summary>
        /// Sets the enabled Lock for the Queue Time.
        /// </summary>
        private void EnablelockingReceiveQueueTimer(bool timerEnable)
        {
            _receiveQueueTimer.Enabled = timerEnable;
        }

        /// <summary>
        /// Disables the timer before handling the item so that processing one message does not
        /// overlap the next tick.
        /// </summary>
        private void OnReceiveQueueTimedEvent(System.Object source, ElapsedEventArgs e)
        {
            if (!_receiveQueue.IsEmpty)
            {
                EnablelockingReceiveQueueTimer(false);

                PopMessageOnReceiveQueue();
            }
        }
        #endregion






        #region Retry Wait Timer Methods

        private void SetRetryTimerInterval(int retryInterval) 
        {
            _retryInterval = retryInterval;
        }

        private void EnableRetryTimer(bool timerEnable)
        {
            // Arming always sets the status to "Connecting" first; disarming changes no status.
            if (timerEnable)
            {
                _presenter.OnInterfaceStatusChanged("Connecting");
            }
            _retryTimer.Enabled = timerEnable;
        }

        private void OnRetryTimedEvent(System.Object source, ElapsedEventArgs e)
        {
            // The timer is disarmed first, so each arming normally leads to one attempt; a further
            // attempt comes only when DoStartup or a disconnect handler arms it again.
            EnableRetryTimer(false);
            if (_tcpClient != null)
            {
                if (!_tcpClient.IsConnected)
                {
                    // The result is not checked here. It comes back through the board as a
                    // TcpClientConnected event, whose handler starts the data listener on success
                    // and re-arms this timer on a disconnect while _isStartUp is true.
                    _tcpClient.ConnectByIPAddress(_zalveroInterfaceSettingsStruct.OtherSvrIPAddress, _zalveroInterfaceSettingsStruct.OtherSvrPort);
                }
                else
                {
                    // The data socket dropped while the client stayed up. Dropping the client as
                    // well lets the reconnect restart the data listener.
                    _tcpClient.Disconnect(true);
                }
            }
            
        }


        #endregion
    }
}
