/*
 * Runs the listening TCP server for cross-agency traffic and moves messages between it, the switch
 * and the user interface through a shared event board. The constructor subscribes to the board and
 * then builds, in order, the two queues with their timers, the message utilities, the interface
 * settings, the server socket and the provider manager; the server only listens once DoStartUp is
 * called. Data from the switch is queued and handed, one message per timer tick, to a send
 * processor. Data read from the socket is queued and handed, also one per tick, either to an XML
 * receive processor or to the provider manager. Status, error and counter events from the board
 * are forwarded to the presenter for display.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Timers;
using System.Diagnostics;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Messaging.Common.AsyncSockets;
using QuaveVik.Zalvero.Messaging.Common.AsyncSockets.Enums;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Business.WEB.EventArgs;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.EventArgs;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.Web.Helpers;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.ZALVERO.Helpers;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.PRESENTERS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.Provider;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.CrossAgency
{
    /// <summary>
    /// Implements IEventBoardSubscriber so the board can call EventBoard_EventPosted for each
    /// posted event; the constructor registers the instance itself, so callers do not add it to the
    /// board.
    /// </summary>
    public class CrossAgencyConnectionManager : IEventBoardSubscriber
    {
        #region Private Data Members
        
        /// <summary>
        /// Shared board used both to receive events and to post trace output; it is set first in
        /// the constructor so every later setup step can log its failures.
        /// </summary>
        private EventBoard _eventBoard;
        /// <summary>
        /// Changed only by TraceOnEventArgs; when false, the Info-level traces that carry outgoing
        /// and incoming payloads are skipped, while the Verbose status traces are posted anyway.
        /// </summary>
        private bool _traceOn;
        private Utils _utils;
        private MsgUtils _msgUtils;
        private string _msgStartDelimWebMessage = '\u0002'.ToString();
        private string _msgEndDelimWebMessage = '\u0003'.ToString();
        /// <summary>
        /// Server ID handed to StartServer and compared against ServerID on every TCP event, so
        /// events raised by other server sockets on the same board are ignored here.
        /// </summary>
        private const string _crossAgencySocketName = "CrossAgencySocket";
        /// <summary>
        /// Listening server socket; null only if SetupTcpDataSocket threw, in which case DoStartUp
        /// tries to create it again.
        /// </summary>
        private ServerSocketManager _crossAgencyDataSocket;

        private ZalveroInterfaceSettings _zalveroInterfaceSettings;
        /// <summary>
        /// Filled by GetInterfaceSettings from the Hub2Hub settings; it supplies the listen
        /// address, port and message delimiters, and is passed to the provider manager and to each
        /// XML receive processor.
        /// </summary>
        public ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;

        /// <summary>
        /// Holds switch-to-web messages until the send timer drains them, one per tick.
        /// </summary>
        private ZalveroSwitchLockingQueue<string> _sendToCrossAgencyQueue;
        private System.Timers.Timer _sendToCrossAgencyQueueTimer;
        private double _sendToCrossAgencyQueueInterval;

        /// <summary>
        /// Holds data read from the cross-agency socket together with the sender's remote address,
        /// drained one entry per tick by the receive timer.
        /// </summary>
        private ZalveroSwitchLockingQueue<WebQueueData> _receiveFromCrossAgencyQueue;
        private System.Timers.Timer _receiveFromCrossAgencyQueueTimer;
        private double _receiveFromCrossAgencyQueueInterval;

        private OtherServersConnectionPresenter _presenter;
        private ProviderManager _providerManager;

        #endregion

        /// <summary>
        /// Registers with the board before setup, so the instance stays subscribed even if a setup
        /// step fails; InitializeClass logs the failing step and stops there, leaving the members
        /// of later steps null.
        /// </summary>
        public CrossAgencyConnectionManager(Utils utils, 
            OtherServersConnectionPresenter presenter, 
            EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _presenter = presenter;
            _utils = utils;

            InitializeClass();
        }

        #region Events Handling and Delegates

        /// <summary>
        /// event board event posted handler
        /// </summary>
        /// <param name="sender">Sender object of the event</param>
        /// <param name="e">Event arguments which provides detailed information about the object generating the event</param>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            // Checks the event type in this order and hands the event to the first matching
            // handler only; events of any other type are ignored, so the board can be shared with
            // unrelated subscribers.
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
                return;
            }
            if (e is TcpServerConnectedEventArgs)
            {
                OnTcpServerConnected(sender, (TcpServerConnectedEventArgs)e);
                return;
            }
            if (e is TcpServerErrorEventArgs)
            {
                OnTcpServerError(sender, (TcpServerErrorEventArgs)e);
                return;
            }
            if (e is TcpServerDataReceivedEventArgs)
            {
                OnTcpServerDataReceived(sender, (TcpServerDataReceivedEventArgs)e);
                return;
            }
            if (e is SwitchConnectedEventArgs)
            {
                OnSwitchConnected(sender, (SwitchConnectedEventArgs)e);
                return;
            }
            if (e is UpdateXAMessagesProcessedEventArgs)
            {
                OnUpdateMessagesProcessed(sender, (UpdateXAMessagesProcessedEventArgs)e);
                return;
            }
            if (e is UpdateXAMessageStatusEventArgs)
            {
                OnUpdateMessageStatus(sender, (UpdateXAMessageStatusEventArgs)e);
                return;
            }
            if (e is UpdateXAMessageListEventArgs)
            {
                OnUpdateMessageList(sender, (UpdateXAMessageListEventArgs)e);
                return;
            }
            if (e is SwitchToWebDataEventArgs)
            {
                OnSwitchToWebDataReceived(sender, (SwitchToWebDataEventArgs)e);
                return;
            }
            if (e is WebSendEventArgs)
            {
                OnSendDataToWeb(sender, (WebSendEventArgs)e);
                return;
            }
        }


        /// <summary>
        /// on send data to web handler
        /// </summary>
        /// <param name="sender">Sender object of the event</param>
        /// <param name="webSendEventArgs">Event arguments which provides detailed information about the object generating the event</param>        
        private void OnSendDataToWeb(object sender, WebSendEventArgs webSendEventArgs)
        {
            if (_traceOn == true)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CrossAgencyConnectionManager", "Sending Data to Web on Port: " + webSendEventArgs.SendSocketHandle, webSendEventArgs.Msgdata, System.Diagnostics.TraceLevel.Info));
            }

            // Writes the payload straight to the socket identified by the handle, without passing
            // through either queue or timer.
            _crossAgencyDataSocket.SendToSocket(webSendEventArgs.Msgdata, webSendEventArgs.SendSocketHandle);
        }

        
        /// <summary>
        /// on switch to web data received handler
        /// </summary>
        /// <param name="sender">Sender object of the event</param>
        /// <param name="switchToWebDataEventArgs">Event arguments which provides detailed information about the object generating the event</param>        
        private void OnSwitchToWebDataReceived(object sender, SwitchToWebDataEventArgs switchToWebDataEventArgs)
        {

            // Does not send at once: the message waits in the send queue and is processed on a
            // later timer tick.
            PushMessageOnSendToCrossAgencyQueue(switchToWebDataEventArgs.Msgdata);
        }
        
        /// <summary>
        /// on switch connected handler
        /// </summary>
        /// <param name="sender">Sender object of the event</param>
        /// <param name="switchConnectedEventArgs">Event arguments which provides detailed information about the object generating the event</param>        
        private void OnSwitchConnected(object sender, SwitchConnectedEventArgs switchConnectedEventArgs)
        {
        }

        /// <summary>
        /// on trace on handler
        /// </summary>
        /// <param name="sender">Sender object of the event</param>
        /// <param name="e">Event arguments which provides detailed information about the object generating the event</param>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            // Takes whatever value the event carries, so tracing can be switched on and off at
            // runtime.
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// on tcp server connected handler
        /// </summary>
        /// <param name="sender">Sender object of the event</param>
        /// <param name="e">Event arguments which provides detailed information about the object generating the event</param>
        protected void OnTcpServerConnected(object sender, TcpServerConnectedEventArgs e)
        {
            if (e.ServerID == _crossAgencySocketName)
            {
                if (e.IsConnected)
                {
                    // The remote address goes both to the provider manager's connection status and
                    // to the on-screen status text.
                    _providerManager.UpdateConnectionStatus("Connected", e.RemoteAddress);
                    _presenter.OnInterfaceStatusChanged("Connected to IP: " + e.RemoteAddress);
                }
                else
                {
                    _providerManager.UpdateConnectionStatus("Disconnected", e.RemoteAddress);
                    _presenter.OnInterfaceStatusChanged("Disconnected from IP: " + e.RemoteAddress);
                }
            }
        }

        /// <summary>
        /// on tcp server error handler
        /// </summary>
        /// <param name="sender">Sender object of the event</param>
        /// <param name="e">Event arguments which provides detailed information about the object generating the event</param>        
        protected void OnTcpServerError(object sender, TcpServerErrorEventArgs e)
        {
            if (e.ServerID == _crossAgencySocketName)
            {
                // The error text itself becomes the new interface status shown by the presenter.
                _presenter.OnInterfaceStatusChanged(e.Error);
            }
        }

        /// <summary>
        /// on tcp server data received handler
        /// </summary>
        /// <param name="sender">Sender object of the event</param>
        /// <param name="e">Event arguments which provides detailed information about the object generating the event</param>        
        protected void OnTcpServerDataReceived(object sender, TcpServerDataReceivedEventArgs e)
        {
            if (e.ServerID == _crossAgencySocketName)
            {
                // Pairs the payload with its remote address so the receive side can later route a
                // reply by port or by partner.
                PushMessageOnReceiveFromCrossAgencyQueue(new WebQueueData(e.RemoteAddress, e.DataReceived));
            }
        }

        /// <summary>
        /// on tcp server data sent handler
        /// </summary>
        /// <param name="sender">Sender object of the event</param>
        /// <param name="e">Event arguments which provides detailed information about the object generating the event</param>        
        protected void OnTcpServerDataSent(object sender, TcpServerDataSentEventArgs e)
        {
        }

        /// <summary>
        /// on update messages processed handler
        /// </summary>
        /// <param name="sender">Sender object of the event</param>
        /// <param name="e">Event arguments which provides detailed information about the object generating the event</param>
        protected void OnUpdateMessagesProcessed(object sender, UpdateXAMessagesProcessedEventArgs e)
        {
            // Forwards the counter to the presenter and always logs at Verbose level, whatever the
            // trace flag.
            _presenter.OnMessagesProcessedChanged(e.MessagesProcessed);
            _eventBoard.PostEvent(this, new TraceWriteEventArgs("XAConnectionManager", "OnUpdateMessagesProcessed", "NumMsgProcessed" + e.MessagesProcessed.ToString(), System.Diagnostics.TraceLevel.Verbose));
        }

        /// <summary>
        /// on update message status handler
        /// </summary>
        /// <param name="sender">Sender object of the event</param>
        /// <param name="e">Event arguments which provides detailed information about the object generating the event</param>
        protected void OnUpdateMessageStatus(object sender, UpdateXAMessageStatusEventArgs e)
        {
            _presenter.OnMessageStatusChanged(e.MessagesStatus);
            // Same pattern as the counter handler: forward the status to the presenter, then post
            // a Verbose trace.
            _eventBoard.PostEvent(this, new TraceWriteEventArgs("XAConnectionManager", "OnUpdateMessageStatus", "MessageStatus: " + e.MessagesStatus, System.Diagnostics.TraceLevel.Verbose));
        }

        /// <summary>
        /// on update message list handler
        /// </summary>
        /// <param name="sender">Sender object of the event</param>
        /// <param name="e">Event arguments which provides detailed information about the object generating the event</param>
        protected void OnUpdateMessageList(object sender, UpdateXAMessageListEventArgs e)
        {
            // Hands the prepared list item to the presenter for display in the message list.
            _presenter.OnMessageToAddedChanged(e.ListViewItem);
            _eventBoard.PostEvent(this, new TraceWriteEventArgs("XAConnectionManager", "OnUpdateMessageList", "Update MessageList", System.Diagnostics.TraceLevel.Verbose));
        }
        
        #endregion

        #region Setup

        /// <summary>
        /// Runs the setup steps in dependency order and stops at the first that returns false: the
        /// settings object must exist before GetInterfaceSettings fills the struct, and the struct
        /// must be filled before the socket copies its delimiters and the provider manager is built
        /// from it.
        /// </summary>
        private bool InitializeClass()
        {
            if (!SetupQueues())
            {
                return false;
            }

            if (!SetupMsgUtils())
            {
                return false;
            }

            if (!SetupZalveroInterfaceSettings())
            {
                return false;
            }

            if (!GetInterfaceSettings())
            {
                return false;
            }


            if (!SetupTcpDataSocket())
            {
                return false;
            }

            if (!SetupProviderManager())
            {
                return false;
            }

            return true;
        }

        private bool SetupMsgUtils()
        {
            // Every setup step follows this pattern: an exception is posted to the board at Error
            // level and reported as false instead of propagating to the caller.
            bool status = true;
            try
            {
                _msgUtils = new MsgUtils(_utils, _eventBoard);
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CrossAgencyConnectionManager", "SetupMsgUtils - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                status = false;
            }

            return status;
        }

        private bool SetupZalveroInterfaceSettings()
        {
            bool status = true;
            try
            {
                _zalveroInterfaceSettings = new ZalveroInterfaceSettings(_utils, _eventBoard);
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CrossAgencyConnectionManager", "SetupZalveroInterfaceSettings - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                status = false;
            }

            return status;
        }

        private bool GetInterfaceSettings()
        {
            bool status = true;
            try
            {
                if (_zalveroInterfaceSettings != null)
                {
                    // Reads the Hub2Hub workstation settings; the presenter updates below and the
                    // later socket and provider setup depend on this struct.
                    _zalveroInterfaceSettingsStruct = _zalveroInterfaceSettings.GetInterfaceSettings(WorkStationType.Hub2Hub);

                    List<string> msgServerSourceIDList = new List<string>();
                    string msgServerSourceID = string.Empty;
                    // Prefers HubMsgServerID and falls back to MsgIntWKSServerID when it is null
                    // or empty; for example, an empty hub ID with a workstation ID of A1 makes A1
                    // the only entry in the list and the selected one.
                    if (string.IsNullOrEmpty(_zalveroInterfaceSettingsStruct.HubMsgServerID))
                    {
                        msgServerSourceID = _zalveroInterfaceSettingsStruct.MsgIntWKSServerID;
                    }
                    else
                    {
                        msgServerSourceID = _zalveroInterfaceSettingsStruct.HubMsgServerID;
                    }
                    msgServerSourceIDList.Add(msgServerSourceID);
                    _presenter.OnMsgServerIDChanged(msgServerSourceIDList);
                    _presenter.OnMsgServerIDSelectedChanged(msgServerSourceID);

                    _presenter.OnMsgServerIPChanged(_zalveroInterfaceSettingsStruct.ServerListenIPAddress);
                    _presenter.OnMsgServerPortChanged(_zalveroInterfaceSettingsStruct.ServerListenPort);
                }
                else
                {
                    // Without a settings object there is nothing to read, so setup stops at this
                    // step.
                    status = false;
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CrossAgencyConnectionManager", "GetInterfaceSettings - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                status = false;
            }

            return status;
        }

        private bool SetupTcpDataSocket()
        {
            bool status = true;
            try
            {
                // Delimiters are copied from the settings struct only when the settings object
                // exists; otherwise they are not set here.
                _crossAgencyDataSocket = new ServerSocketManager(_eventBoard, DataFormatType.OtherTcp);
                if (_zalveroInterfaceSettings != null)
                {
                    _crossAgencyDataSocket.MsgStartDelim = _zalveroInterfaceSettingsStruct.MsgStartDelim;
                    _crossAgencyDataSocket.MsgEndDelim = _zalveroInterfaceSettingsStruct.MsgEndDelim;
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CrossAgencyConnectionManager", "SetupTcpServerSocket - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                status = false;
            }

            return status;
        }

        private bool SetupProviderManager()
        {
            bool status = true;
            try
            {
                // Receives the settings struct filled earlier, so this step must stay after
                // GetInterfaceSettings.
                _providerManager = new ProviderManager(_utils, _zalveroInterfaceSettingsStruct, _eventBoard);
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CrossAgencyConnectionManager", "SetupProviderManager - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                status = false;
            }

            return status;
        }

        private bool SetupQueues()
        {
            bool status = true;
            try
            {
                // Each queue is paired with a timer that starts disabled and is only enabled when
                // something is pushed.
                _sendToCrossAgencyQueue = new ZalveroSwitchLockingQueue<string>(100);
                _sendToCrossAgencyQueueTimer = new System.Timers.Timer();
                _sendToCrossAgencyQueueInterval = 0;
                // The interval always ends at 1000 ms, so each queue processes roughly one message
                // per second.
                if (_sendToCrossAgencyQueueInterval == 0)
                {
                    _sendToCrossAgencyQueueInterval = 1000;
                }
                // The handler is attached during setup, before any push can enable the timer.
                _sendToCrossAgencyQueueTimer.Elapsed += new ElapsedEventHandler(OnSendToCrossAgencyQueueTimedEvent);
                _sendToCrossAgencyQueueTimer.Interval = _sendToCrossAgencyQueueInterval;

                // Receive side is built the same way as the send side, with its own queue, timer
                // and 1000 ms interval.
                _receiveFromCrossAgencyQueue = new ZalveroSwitchLockingQueue<WebQueueData>(100);
                _receiveFromCrossAgencyQueueTimer = new System.Timers.Timer();
                _receiveFromCrossAgencyQueueInterval = 0;
                if (_receiveFromCrossAgencyQueueInterval == 0)
                {
                    _receiveFromCrossAgencyQueueInterval = 1000;
                }
                _receiveFromCrossAgencyQueueTimer.Elapsed += new ElapsedEventHandler(OnReceiveFromWebQueueTimedEvent);
                _receiveFromCrossAgencyQueueTimer.Interval = _receiveFromCrossAgencyQueueInterval;
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CrossAgencyConnectionManager", "SetupQueues - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                status = false;
            }

            return status;
        }
        #endregion
        #region StartUp - ShutDown - Methods

        /// <summary>
        /// Reads listen IP and port from the settings struct, recreates the socket if setup had
        /// failed, shows the listening status and starts the server under the cross-agency name; it
        /// returns true unless something throws, including when the socket still could not be
        /// created.
        /// </summary>
        public bool DoStartUp()
        {
            string port = _zalveroInterfaceSettingsStruct.ServerListenPort.ToString();
            string ip = _zalveroInterfaceSettingsStruct.ServerListenIPAddress;

            try
            {
                if (_crossAgencyDataSocket == null)
                {
                    SetupTcpDataSocket();
                }
                if ((_crossAgencyDataSocket != null))
                {
                    _presenter.OnInterfaceStatusChanged("Listening-IP:" + ip + " Port:" + port);
                    _crossAgencyDataSocket.StartServer(_crossAgencySocketName, ip, port);
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("XAConnectionManager", "DoStartUP", "Listening-IP:" + ip + " Port:" + port, System.Diagnostics.TraceLevel.Verbose));
                }
                return true;
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CrossAgencyConnectionManager", "DoStartUp - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                return false;
            }
        }

        /// <summary>
        /// Stops the listener, shows Not Listening and closes every provider connection; all of
        /// this is skipped when the socket was never created, and true is still returned.
        /// </summary>
        public bool DoShutDown()
        {
            try
            {
                if (_crossAgencyDataSocket != null)
                {
                    _crossAgencyDataSocket.StopServer();
                    _presenter.OnInterfaceStatusChanged("Not Listening");
                    _providerManager.ShutDownAllConnections();
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("XAConnectionManager", "DoShutDown", "Not Listening", System.Diagnostics.TraceLevel.Verbose));
                }
                return true;
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("CrossAgencyConnectionManager", "DoShutDown - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                return false;
            }
        }

        #endregion
        #region Send/Receive Methods

        /// <summary>
        /// Enqueues and enables the timer if it is off, so the first message after an idle period
        /// is handled about one interval later rather than immediately.
        /// </summary>
        private void PushMessageOnSendToCrossAgencyQueue(string Message)
        {
            _sendToCrossAgencyQueue.Enqueue(Message);
            if ((_sendToCrossAgencyQueueTimer.Enabled == false) && (_sendToCrossAgencyQueue.IsEmpty == false))
            {
                EnablelockingSendToCrossAgencyQueueTimer(true);
            }
        }

        /// <summary>
        /// Takes at most one message per call; null or empty messages are dropped without
        /// processing, and a new CrossAgencySendMsgProcessor is created for each message that is
        /// processed.
        /// </summary>
        private void PopMessageOnSendToCrossAgencyQueue()
        {
            string Message = null;
            if (_sendToCrossAgencyQueue.TryDequeue(100, out Message) && (Message != null) && (string.IsNullOrEmpty(Message) == false))
            {
                CrossAgencySendMsgProcessor sendMsgProcessor = new CrossAgencySendMsgProcessor(_utils, _eventBoard);
                sendMsgProcessor.ProcessSwitchToWebMessage(Message);
            }
            Message = null;
            // Re-enables the timer when messages remain, so a backlog drains one per tick: five
            // queued messages take about five seconds.
            if ((_sendToCrossAgencyQueue.IsEmpty == false) && (_sendToCrossAgencyQueueTimer.Enabled == false))
            {
                EnablelockingSendToCrossAgencyQueueTimer(true);
            }
        }

        private void EnablelockingSendToCrossAgencyQueueTimer(bool timerEnable)
        {
            _sendToCrossAgencyQueueTimer.Enabled = timerEnable;
        }

        /// <summary>
        /// Disables the timer before popping so no further ticks are raised for this queue while
        /// the message is processed; PopMessageOnSendToCrossAgencyQueue turns it back on if work
        /// remains.
        /// </summary>
        private void OnSendToCrossAgencyQueueTimedEvent(object source, ElapsedEventArgs e)
        {
            if (_sendToCrossAgencyQueue.IsEmpty == false)
            {
                EnablelockingSendToCrossAgencyQueueTimer(false);
                PopMessageOnSendToCrossAgencyQueue();
            }
        }

        /// <summary>
        /// Uses the same enabling rule as the send side.
        /// </summary>
        private void PushMessageOnReceiveFromCrossAgencyQueue(WebQueueData queueData)
        {
            _receiveFromCrossAgencyQueue.Enqueue(queueData);
            if ((_receiveFromCrossAgencyQueueTimer.Enabled == false) && (_receiveFromCrossAgencyQueue.IsEmpty == false))
            {
                EnablelockingReceiveFromCrossAgencyQueueTimer(true);
            }
        }

        private void PopMessageOnReceiveFromCrossAgencyQueue()
        {
            WebQueueData queueData = null;
            // Takes at most one entry per call; a null entry is skipped, but the timer check below
            // still runs.
            if (_receiveFromCrossAgencyQueue.TryDequeue(100, out queueData) && (queueData != null))
            {
                string crossAgency = queueData.RemoteAddress;

                if (_traceOn)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("CrossAgencyConnectionManager", "Message Received from Cross Agency", queueData.DataReceived, System.Diagnostics.TraceLevel.Info));
                }

                // A web client's XML message (MobileDeviceMsg) goes to the switch, replies coming
                // back to its port; a partner hub's message goes to the provider manager. A failed
                // message is logged with its payload and not requeued, so it is lost from this queue.
                if (queueData.DataReceived.TrimStart().StartsWith("<", StringComparison.Ordinal))
                {
                    // TrimStart lets leading whitespace before the opening angle bracket still
                    // count as XML. The port is the text after the last colon of the remote
                    // address, so host:4321 gives 4321, and an address with no colon passes whole
                    // because LastIndexOf returns -1. Each XML message gets a new processor
                    // carrying the current settings struct.
                    new CrossAgencyReceiveMsgProcessor(_utils, _eventBoard) { ZalveroInterfaceSettingsStruct = _zalveroInterfaceSettingsStruct }.ProcessWebXMLMessage(queueData.DataReceived, crossAgency.Substring(crossAgency.LastIndexOf(':') + 1));
                }
                else if (!_providerManager.ProcessQueryFromSwitch(queueData.DataReceived, crossAgency))
                {
                    // Logged at Error level with the full payload, whatever the trace flag.
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("CrossAgencyConnectionManager", "providerManager.ProcessQueryFromSwitch - failed", queueData.DataReceived, System.Diagnostics.TraceLevel.Error));
                }
            }
            queueData = null;
            // Same backlog rule as the send side: the timer is turned back on only while entries
            // remain.
            if ((_receiveFromCrossAgencyQueue.IsEmpty == false) && (_receiveFromCrossAgencyQueueTimer.Enabled == false))
            {
                EnablelockingReceiveFromCrossAgencyQueueTimer(true);
            }
        }

        private void EnablelockingReceiveFromCrossAgencyQueueTimer(bool timerEnable)
        {
            _receiveFromCrossAgencyQueueTimer.Enabled = timerEnable;
        }

        /// <summary>
        /// Mirrors the send-side handler: disable the timer, process one entry, and let
        /// PopMessageOnReceiveFromCrossAgencyQueue re-enable it.
        /// </summary>
        private void OnReceiveFromWebQueueTimedEvent(object source, ElapsedEventArgs e)
        {
            if (_receiveFromCrossAgencyQueue.IsEmpty == false)
            {
                EnablelockingReceiveFromCrossAgencyQueueTimer(false);
                PopMessageOnReceiveFromCrossAgencyQueue();
            }
        }

        #endregion


    }
}
