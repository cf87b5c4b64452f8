/*
 * Manages the link between this hub and a switch. A TCP client connects out to the configured
 * switch address; once it connects, a local server socket is started, and that socket's connection
 * completes the link. Outgoing switch messages arrive as board events, are framed with the
 * configured delimiters and wait in a send queue. Incoming data from either socket waits in a
 * receive queue for the query processor. Each queue is drained one message per timer tick, and a
 * retry timer re-attempts the client connection while _isStartUp is set, with status and counters
 * reported to the presenter.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.EventArgs;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.ZALVERO.Helpers;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.PRESENTERS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Common.AsyncSockets.Enums;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.ZALVERO
{
    /// <summary>
    /// Every input reaches this class through EventBoard_EventPosted. The constructor registers the
    /// instance with the board, so socket and message events need no other wiring.
    /// </summary>
    public class ZalveroSwitchManager : IEventBoardSubscriber
    {
        // attribute declarations
        #region  -- attributes --

        private EventBoard _eventBoard;
        /// <summary>
        /// Set only by TraceOn events. When true, each message sent to or taken from the switch is
        /// also posted as an Info trace.
        /// </summary>
        private bool _traceOn;
        private Utils _utils;
        private MsgUtils _msgUtils;

        /// <summary>
        /// Shared with the user list and both processors, which get it during setup.
        /// </summary>
        private ZalveroMsgProcessor _zalveroMsgProcessor;
        private ZalveroUserList _zalveroUserList;
        private ZalveroInterfaceSettings _zalveroInterfaceSettings;
        /// <summary>
        /// Filled once by GetInterfaceSettings. Its delimiters frame every outgoing message and are
        /// given to both sockets. Its other server IP and port are the address each retry tick
        /// connects to.
        /// </summary>
        public ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;

        /// <summary>
        /// Starts true and is switched by DoStartup and DoShutdown. Disconnect handlers and the
        /// retry tick only try to reconnect while it is true.
        /// </summary>
        private bool _isStartUp = true;
        /// <summary>
        /// Given the local listen port once the client connects, to build the init pipe connection
        /// text.
        /// </summary>
        private ZalveroConnectMsgProcessor _zalveroConnectMsgProcessor;
        /// <summary>
        /// Logs and counts outgoing messages, and handles each message taken off the receive queue.
        /// </summary>
        private ZalveroQueryMsgProcessor _zalveroQueryMsgProcessor;
        #endregion

        #region  -- TCP Socket Declarations --


        // tcp client declarations
        private QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.TcpClient _tcpClient;
        /// <summary>
        /// Framed outgoing messages wait here until the send timer takes them, one per tick.
        /// </summary>
        private ZalveroSwitchLockingQueue<string> _sendQueue;
        private System.Timers.Timer _sendQueueTimer;
        private double _sendQueueInterval;

        /// <summary>
        /// Holds raw data from both the client socket and the data socket, drained by the receive
        /// timer in arrival order.
        /// </summary>
        private ZalveroSwitchLockingQueue<string> _receiveQueue;
        private System.Timers.Timer _receiveQueueTimer;
        private double _receiveQueueInterval;


        /// <summary>
        /// Re-armed after each failed or dropped connection. Each tick makes at most one connect or
        /// disconnect call.
        /// </summary>
        private System.Timers.Timer _retryTimer;
        private double _retryInterval;

        // tcp server declarations
        private const string _switchSocketName = "ZalveroSwitchSocket";
        /// <summary>
        /// Created in InitializeClass, and again in OnTcpClientConnected if still null. Server
        /// events are only handled when their server ID equals _switchSocketName.
        /// </summary>
        private ServerSocketManager _switchDataSocket;


        #endregion

        #region  -- presenter --


        /// <summary>
        /// The only view this class talks to. Every status string and counter change goes through
        /// it.
        /// </summary>
        private SwitchConnectionPresenter _presenter;

        #endregion

        // ctr and init
        #region  -- constructor/destructor, initializers -- 

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="utils"></param>
        /// <param name="presenter"></param>
        /// <param name="eventBoard"></param>
        public ZalveroSwitchManager(Utils utils, SwitchConnectionPresenter presenter, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            // Registering here makes EventBoard_EventPosted the entry point for every socket and
            // message event handled below.
            _eventBoard.AddSubscriber(this);
            _utils = utils;

            _presenter = presenter;

            // _utils and _presenter are assigned first because the setup steps pass _utils on and
            // GetInterfaceSettings pushes values to the presenter.
            InitializeClass();

        }

        #endregion


        // events
        #region  -- events --

        /// <summary>
        /// Receive events posted by any subscriber
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            // Dispatches on the runtime type of the event. The first matching branch wins, and any
            // event type not listed is ignored.
            if (e is QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceOnEventArgs)
            {
                OnTraceOn(sender, (QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceOnEventArgs)e);
            }
            else if (e is QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientConnectedEventArgs)
            {
                OnTcpClientConnected(sender, (QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientConnectedEventArgs)e);
            }
            else if (e is QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientErrorEventArgs)
            {
                OnTcpClientError(sender, (QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientErrorEventArgs)e);
            }
            else if (e is QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientDataReceivedEventArgs)
            {
                OnTcpClientDataReceived(sender, (QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientDataReceivedEventArgs)e);
            }
            else if (e is QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientDataSentEventArgs)
            {
                OnTcpClientDataSent(sender, (QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientDataSentEventArgs)e);
            }


            else if (e is QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.EventArgs.SendMessageToZalveroSwitchEventArgs)
            {
                OnSendMessageToZalveroSwitch(sender, (QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.EventArgs.SendMessageToZalveroSwitchEventArgs)e);
            }

            else if (e is QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.EventArgs.UpdateMessagesProcessedEventArgs)
            {
                OnUpdateMessagesProcessed(sender, (QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.EventArgs.UpdateMessagesProcessedEventArgs)e);
            }

            else if (e is QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.EventArgs.UpdateMessageStatusEventArgs)
            {
                OnUpdateMessageStatus(sender, (QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.EventArgs.UpdateMessageStatusEventArgs)e);
            }
            else if (e is QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.EventArgs.UpdateMessageListEventArgs)
            {
                OnUpdateMessageList(sender, (QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.EventArgs.UpdateMessageListEventArgs)e);
            }
            else if (e is QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs.TcpServerConnectedEventArgs)
            {
                OnTcpServerConnected(sender, (QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs.TcpServerConnectedEventArgs)e);
            }
            else if (e is QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs.TcpServerErrorEventArgs)
            {
                OnTcpServerError(sender, (QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs.TcpServerErrorEventArgs)e);
            }
            else if (e is QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs.TcpServerDataReceivedEventArgs)
            {
                OnTcpServerDataReceived(sender, (QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs.TcpServerDataReceivedEventArgs)e);
            }
            else if (e is QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs.TcpServerDataSentEventArgs)
            {
                OnTcpServerDataSent(sender, (QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs.TcpServerDataSentEventArgs)e);
            }


        }

        protected void OnTraceOn(object sender, QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        protected void OnTcpClientConnected(object sender, QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientConnectedEventArgs e)
        {
            // A successful client connection is only the first half of the link. The data socket
            // must still report a connection before the status becomes Connected.
            if (e.IsConnected)
            {

                // The fixed port 8990 is both the local server's listen port and the port written
                // into the init pipe connection string, so the two always agree.
                string listenPort = "8990";
                string listenIpAddress = string.Empty;

                // The server listens on the client's own listen address when a client exists.
                if (_tcpClient != null)
                {
                    listenIpAddress = _tcpClient.ListenIPAddress;
                }
                else
                {
                    listenIpAddress = _switchDataSocket.LocalIPAddress();
                }

                // The data socket is rebuilt here if it is missing, so StartServer below has an
                // object to call.
                if (_switchDataSocket == null)
                {
                    SetupTcpDataSocket();
                }

                _switchDataSocket.StartServer(_switchSocketName, listenIpAddress, listenPort);

                _zalveroConnectMsgProcessor.BuildInitPipeConnectionString(listenPort);

                // Connecting-1 marks the step between the client link and the data socket link.
                // OnTcpServerConnected later replaces it.
                _presenter.OnInterfaceStatusChanged("Connecting-1");


            }
            else
            {                
                // A failed or lost client connection re-arms the retry timer only during startup.
                // EnableRetryTimer then changes the shown status from Disconnected to Connecting
                // straight away.
                _presenter.OnInterfaceStatusChanged("Disconnected");

                if (_isStartUp)
                {
                    EnableRetryTimer(true);
                }
            }

        }

        protected void OnTcpClientError(object sender, QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientErrorEventArgs e)
        {
        }

        protected void OnTcpClientDataReceived(object sender, QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientDataReceivedEventArgs e)
        {

            // Client data is not processed here. It joins the same receive queue as data socket
            // traffic, so both are handled in order by the receive timer.
            PushMessageOnReceiveQueue(e.DataReceived);

        }

        protected void OnTcpClientDataSent(object sender, QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.EventArgs.TcpClientDataSentEventArgs e)
        {

        }



    


        protected void OnTcpServerConnected(object sender, QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs.TcpServerConnectedEventArgs e)
        {

            // Events from any other server socket on the board are ignored by this check.
            if (e.ServerID == _switchSocketName)
            {

                if (e.IsConnected)
                {
                    // Only here does the status reach Connected, after both the client and the
                    // data socket are up.
                    _presenter.OnInterfaceStatusChanged("Connected");
                }
                else
                {                
                    _presenter.OnInterfaceStatusChanged("Disconnected");

                    // Same rule as for the client: a lost data socket schedules a retry only while
                    // startup polling is allowed.
                    if (_isStartUp)
                    {
                        EnableRetryTimer(true);
                    }
                }

                // The connected flag is posted for both outcomes so other subscribers can follow
                // the switch link.
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Brokers.Business.WEB.EventArgs.SwitchConnectedEventArgs(e.IsConnected));
            }


        }


        protected void OnTcpServerError(object sender, QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs.TcpServerErrorEventArgs e)
        {
        }

        protected void OnTcpServerDataReceived(object sender, QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs.TcpServerDataReceivedEventArgs e)
        {
            // Only traffic from this manager's own data socket is queued.
            if (e.ServerID == _switchSocketName)
            {
                PushMessageOnReceiveQueue(e.DataReceived);
            }
        }

        protected void OnTcpServerDataSent(object sender, QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs.TcpServerDataSentEventArgs e)
        {
        }

        protected void OnSendMessageToZalveroSwitch(object sender, QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.EventArgs.SendMessageToZalveroSwitchEventArgs e)
        {
            // Messages of type 100 get an N after the trimmed body. Example: type 100 with buffer
            // "  ABC " becomes start delimiter + ABCN + end delimiter; any other type with the
            // same buffer becomes start delimiter + ABC + end delimiter.
            if (e.SwitchMessage.mhMsgType == "100")
            {
                PushMessageOnSendQueue(_zalveroInterfaceSettingsStruct.MsgStartDelim + 
                    e.SwitchMessage.tRecBuffer.Trim() +
                    "N" + _zalveroInterfaceSettingsStruct.MsgEndDelim);
            }
            else
            {
                PushMessageOnSendQueue(_zalveroInterfaceSettingsStruct.MsgStartDelim + 
                    e.SwitchMessage.tRecBuffer.Trim() + 
                    _zalveroInterfaceSettingsStruct.MsgEndDelim);
            }

            // The message is logged as OUT and counted when it is queued, not when the socket
            // sends it. A message later discarded by PopMessageOnSendQueue still appears in the
            // list and the count.
            _zalveroQueryMsgProcessor.AddItemToInfoList(e.SwitchMessage.mhMsgType, 
                e.SwitchMessage.tRecBuffer.Trim(), 
                e.SwitchMessage.mhMsgID, 
                "OUT");
            _zalveroQueryMsgProcessor.UpdateMessageProcessed();
        }

        protected void OnUpdateMessagesProcessed(object sender, QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.EventArgs.UpdateMessagesProcessedEventArgs e)
        {
            // Forwards the processed-message count from the processors to the view.
            _presenter.OnMessagesProcessedChanged(e.MessagesProcessed);
        }

        protected void OnUpdateMessageStatus(object sender, QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.EventArgs.UpdateMessageStatusEventArgs e)
        {
            // Forwards the latest message status to the view.
            _presenter.OnMessageStatusChanged(e.MessagesStatus);
        }
        protected void OnUpdateMessageList(object sender, QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.EventArgs.UpdateMessageListEventArgs e)
        {
            // Forwards a new message list item to the view.
            _presenter.OnMessageToAddedChanged(e.Lvi);
        }

        #endregion

        // initClass functions
        #region  -- initClass functions --

        private bool InitializeClass()
        {

            // Each step runs only if every earlier step returned true, so the first failure skips
            // the rest and the method returns false.
            bool result = true;

            if (result == true)
            {
                result = SetupQueues();
            }


             if (result == true)
             {
                result = SetupRetryTimer();
             }
             

            // Order matters: message utils and the message processor must exist before the user
            // list and processors take them.
            if (result == true)
            {
                result = SetupMsgUtils();
            }

            if (result == true)
            {
                result = SetupZalveroMsgProcessor();
            }

            if (result == true)
            {
                result = SetupZalveroInterfaceSettings();
            }

            if (result == true)
            {
                // GetInterfaceSettings must run before the user list, both processors and both
                // sockets, since each of them reads _zalveroInterfaceSettingsStruct during its
                // setup.
                result = GetInterfaceSettings();
            }

            if (result == true)
            {
                result = SetupZalveroUserList();
            }

            if (result == true)
            {
                result = SetupZalveroConnectMsgProcessor();
            }

            if (result == true)
            {
                result = SetupZalveroQueryMsgProcessor();
            }

            if (result == true)
            {
                result = SetupTcpClientSocket();
            }

            if (result == true)
            {
                result = SetupTcpDataSocket();
            }

            return result;
        }

        private bool SetupQueues()
        {

            bool result = true;

            try
            {
                _sendQueue = new ZalveroSwitchLockingQueue<string>(100);
                _sendQueueTimer = new System.Timers.Timer();
                _sendQueueInterval = 0;

                // The interval is reset to 0 and then replaced by the 1000 ms default, so each
                // queue timer ticks once a second.
                if (_sendQueueInterval == 0)
                {
                    _sendQueueInterval = 1000;
                }

                // The handler is attached, but the timer stays disabled until the first message is
                // pushed.
                _sendQueueTimer.Elapsed += new ElapsedEventHandler(OnSendQueueTimedEvent);
                _sendQueueTimer.Interval = _sendQueueInterval;

                _receiveQueue = new ZalveroSwitchLockingQueue<string>(100);
                _receiveQueueTimer = new System.Timers.Timer();
                _receiveQueueInterval = 0;

                if (_receiveQueueInterval == 0)
                {
                    _receiveQueueInterval = 1000;
                }

                _receiveQueueTimer.Elapsed += new ElapsedEventHandler(OnReceiveQueueTimedEvent);
                _receiveQueueTimer.Interval = _receiveQueueInterval;

            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("ZalveroSwitchManager", "SetupQueues - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                result = false;
            }


            return result;
        }

        private bool SetupRetryTimer()
        {

            bool result = true;

            try
            {
                _retryTimer = new System.Timers.Timer();
                _retryInterval = 0;

                if (_retryInterval == 0)
                {
                    // With _retryInterval at 0, SetRetryTimerInterval stores 5000. The retry tick
                    // therefore comes 5 seconds after the timer is armed.
                    SetRetryTimerInterval(5000);
                }

                // Not started here. DoStartup or a disconnect handler arms it.
                _retryTimer.Elapsed += new ElapsedEventHandler(OnRetryTimedEvent);
                _retryTimer.Interval = _retryInterval;

            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("ZalveroSwitchManager", "SetupRetryTimer - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                result = false;
            }


            return result;
        }

        private bool SetupMsgUtils()
        {
            bool result = true;

            try
            {
                _msgUtils = new MsgUtils(_utils, _eventBoard);

            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("ZalveroSwitchManager", "SetupMsgUtils - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                result = false;
            }

            return result;
        }


        private bool SetupZalveroMsgProcessor()
        {
            bool result = true;

            try
            {
                _zalveroMsgProcessor = new ZalveroMsgProcessor(_utils, _eventBoard);


            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("ZalveroSwitchManager", "SetupZalveroMsgProcessor - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                result = false;
            }

            return result;
        }


        private bool SetupZalveroInterfaceSettings()
        {
            bool result = true;

            try
            {
            

                _zalveroInterfaceSettings = new ZalveroInterfaceSettings(_utils, _eventBoard);


            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("ZalveroSwitchManager", "SetupZalveroInterfaceSettings - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                result = false;
            }

            return result;
        }

        private bool GetInterfaceSettings()
        {
            bool result = true;

            try
            {
                // Without a settings object the struct stays unset and this step fails, which
                // stops the remaining setup in InitializeClass.
                if (_zalveroInterfaceSettings != null)
                {
                    _zalveroInterfaceSettingsStruct = _zalveroInterfaceSettings.GetInterfaceSettings(WorkStationType.AdminWksApp);  // 5


                    // populate the combobox with the available server IDs
                    List<String> arrServerIDs = new List<String>();
                    // Only the one configured server ID is offered, and it is preselected after
                    // trimming.
                    arrServerIDs.Add(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID);

                    _presenter.OnMsgServerIDChanged(arrServerIDs);

                    _presenter.OnMsgServerIDSelectedChanged(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID.Trim());


                    // The other server address and port shown here are the ones OnRetryTimedEvent
                    // connects to.
                    _presenter.OnMsgServerIPChanged(_zalveroInterfaceSettingsStruct.OtherSvrIPAddress);
                    _presenter.OnMsgServerPortChanged(_zalveroInterfaceSettingsStruct.OtherSvrPort);



                }
                else
                {
                    result = false;
                }


            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("ZalveroSwitchManager", "GetInterfaceSettings - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                result = false;
            }

            return result;
        }

        private bool SetupZalveroUserList()
        {
            bool result = true;

            try
            {
                _zalveroUserList = new ZalveroUserList(_utils, _msgUtils, _eventBoard);
                // The user list gets the settings and the message processor now, so it must be
                // built after both.
                _zalveroUserList.ZalveroInterfaceSettingsStruct = _zalveroInterfaceSettingsStruct;
                _zalveroUserList.ZalveroMsgProcessor = _zalveroMsgProcessor;


            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("ZalveroSwitchManager", "SetupZalveroUserList - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                result = false;
            }

            return result;

        }

        private bool SetupZalveroConnectMsgProcessor()
        {
            bool result = true;

            try
            {
                _zalveroConnectMsgProcessor = new ZalveroConnectMsgProcessor(_utils, _msgUtils, _eventBoard);
                // Needs the user list built in the step before.
                _zalveroConnectMsgProcessor.ZalveroUserList = _zalveroUserList;
                _zalveroConnectMsgProcessor.ZalveroInterfaceSettingsStruct = _zalveroInterfaceSettingsStruct;
                _zalveroConnectMsgProcessor.ZalveroMsgProcessor = _zalveroMsgProcessor;  // for zalveroConnectMsg


            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("ZalveroSwitchManager", "SetupZalveroConnectMsgProcessor - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                result = false;
            }

            return result;

        }

        private bool SetupZalveroQueryMsgProcessor()
        {
             bool result = true;

            try
            {
                // The query processor receives the same user list, settings and message processor
                // as the connect processor.
                _zalveroQueryMsgProcessor = new ZalveroQueryMsgProcessor(_utils, _msgUtils, _zalveroUserList, _eventBoard);
                _zalveroQueryMsgProcessor.ZalveroUserList = _zalveroUserList;
                _zalveroQueryMsgProcessor.ZalveroInterfaceSettingsStruct = _zalveroInterfaceSettingsStruct;
                _zalveroQueryMsgProcessor.ZalveroMsgProcessor = _zalveroMsgProcessor;
    

            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("ZalveroSwitchManager", "SetupZalveroQueryMsgProcessor - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                result = false;
            }

            return result;

        }

        private bool SetupTcpClientSocket()
        {

            bool result = true;

            try
            {
                _tcpClient = new QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient.TcpClient(DataFormatType.Message, _eventBoard);
                // The client's own queues are turned off. This class paces sends and receives
                // through _sendQueue and _receiveQueue instead.
                _tcpClient.UseSendQueue = false;
                _tcpClient.UseReceiveQueue = false;

                // The check is on the settings object, not on the struct. Delimiters are copied
                // only when that object was created, so the framing matches the text added in
                // OnSendMessageToZalveroSwitch.
                if (_zalveroInterfaceSettings != null)
                {
                    _tcpClient.StartOfText = _zalveroInterfaceSettingsStruct.MsgStartDelim;
                    _tcpClient.EndOfText = _zalveroInterfaceSettingsStruct.MsgEndDelim;
                }


            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("ZalveroSwitchManager", "SetupTcpClientSocket - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                result = false;
            }

            return result;

        }

        private bool SetupTcpDataSocket()
        {
            bool result = true;

            try
            {

                // Uses the same Message data format as the client.
                _switchDataSocket = new ServerSocketManager(_eventBoard, DataFormatType.Message);

                // Given the same delimiters as the client, so both sockets use the same framing.
                if (_zalveroInterfaceSettings != null)
                {
                    _switchDataSocket.MsgStartDelim = _zalveroInterfaceSettingsStruct.MsgStartDelim;
                    _switchDataSocket.MsgEndDelim = _zalveroInterfaceSettingsStruct.MsgEndDelim;
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("ZalveroSwitchManager", "SetupTcpServerSocket - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                result = false;
            }

            return result;

        }


        #endregion


        #region  -- Start/Stop functions --

        public bool DoStartup()
        {
            bool result = true;

            try
            {
                _isStartUp = true;  // let the startup sequence know that it is allowed to poll for Switch connection
                

                // Only arms the retry timer when the client is not already connected. The first
                // connect attempt then waits one retry interval, 5 seconds.
                if (_tcpClient != null)
                {

                    if (!_tcpClient.IsConnected)
                    {
                        EnableRetryTimer(true);
                    }

                }
                else
                {
                    // False here means the client was never created, which happens when setup
                    // stopped at an earlier step.
                    result = false;
                }

            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("ZalveroSwitchManager", "DoStartup - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                result = false;
            }

            return result;
        }

        public bool DoShutdown()
        {
            bool result = true;

            try
            {
                _isStartUp = false;  // let the startup sequence know that it is NOT allowed to poll for Switch

                if (_tcpClient != null)
                {

                    // Clearing _isStartUp first means the disconnect event from this call does not
                    // schedule a retry.
                    if (_tcpClient.IsConnected)
                    {
                        _tcpClient.Disconnect(true);
                    }

                }
                else
                {
                    result = false;
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("ZalveroSwitchManager", "DoShutdown - TCPClient Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));

                // The retry timer is disabled only on the error paths. On the normal path a
                // pending tick still fires, but OnRetryTimedEvent does nothing while _isStartUp is
                // false.
                EnableRetryTimer(false);
                result = false;
            }


            // The server stop has its own try block, so a failure while disconnecting the client
            // still lets the data socket stop.
            try
            {
                if (_switchDataSocket != null)
                {
                    _switchDataSocket.StopServer();
                   
                }
                else
                {
                    // A missing data socket makes the shutdown report false even if the client
                    // disconnected.
                    result = false;
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("ZalveroSwitchManager", "DoShutdown - SwitchDataSocket Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));

                EnableRetryTimer(false);
                result = false;                
            }

            return result;

        }

        #endregion
        


        #region  -- queue managment --

        #region -- send queue --
        private void PushMessageOnSendQueue(string Message)
        {

            // The message is queued first and the timer started only if idle. The first message
            // therefore goes out one interval, 1000 ms, later, not at once.
            _sendQueue.Enqueue(Message);

            if ((!_sendQueueTimer.Enabled) && (!_sendQueue.IsEmpty))
            {
                EnablelockingSendQueueTimer(true);
            }

        }
        private void PopMessageOnSendQueue()
        {
            string Message = null;

            // A null or empty message is skipped without sending.
            if (_sendQueue.TryDequeue(100, out Message) && (Message != null) && (!string.IsNullOrEmpty(Message)))
            {
                // If the client is not connected, the dequeued message is not sent and is not put
                // back in the queue.
                if ((_tcpClient != null) && (_tcpClient.IsConnected == true))
                {

                    if (_traceOn == true)
                    {
                        _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("ZalveroSwitchManager", "Sending Message To Switch", Message, System.Diagnostics.TraceLevel.Info));
                    }

                    _tcpClient.SendMessage(Message);

                }
               
            }

            Message = null;

            // Re-arming only while items remain keeps the timer off once the queue is empty.
            // Example: three messages queued together go out about 1, 2 and 3 seconds later.
            if ((!_sendQueue.IsEmpty) && (!_sendQueueTimer.Enabled))
            {
                EnablelockingSendQueueTimer(true);
            }
        }

        private void EnablelockingSendQueueTimer(bool timerEnable)
        {
            _sendQueueTimer.Enabled = timerEnable;
        }

        private void OnSendQueueTimedEvent(Object source, ElapsedEventArgs e)
        {
            if (!_sendQueue.IsEmpty)
            {

                // The timer is stopped before the pop so another tick cannot start while this
                // message is handled. PopMessageOnSendQueue re-arms it if more messages remain.
                EnablelockingSendQueueTimer(false);
                PopMessageOnSendQueue();

            }
        }

        #endregion


        #region -- receive queue --

        private void PushMessageOnReceiveQueue(string Message)
        {

            _receiveQueue.Enqueue(Message);

            // Same pattern as the send side: only an idle timer is started, so pushes during a
            // drain do not restart the interval.
            if ((!_receiveQueueTimer.Enabled) && (!_receiveQueue.IsEmpty))
            {
                EnablelockingReceiveQueueTimer(true);
            }

        }
        private void PopMessageOnReceiveQueue()
        {
            string Message = null;

            // Unlike the send side, an empty string is still passed on; only null is skipped.
            if (_receiveQueue.TryDequeue(100, out Message) && (Message != null))
            {

                if (_traceOn == true)
                {
                    _eventBoard.PostEvent(this, new QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs.TraceWriteEventArgs("ZalveroSwitchManager", "Received Message From Switch", Message, System.Diagnostics.TraceLevel.Info));
                }


                // Each received message is handed to the query processor.
                if (_zalveroQueryMsgProcessor != null)
                {
                    _zalveroQueryMsgProcessor.ProcessQueryFromSwitch(Message);
                } 
              


            }

            Message = null;

            // Keeps draining one message per second until the receive queue is empty.
            if ((!_receiveQueue.IsEmpty) && (!_receiveQueueTimer.Enabled))
            {
                EnablelockingReceiveQueueTimer(true);
            }

        }

        private void EnablelockingReceiveQueueTimer(bool timerEnable)
        {
            _receiveQueueTimer.Enabled = timerEnable;
        }

        private void OnReceiveQueueTimedEvent(Object source, ElapsedEventArgs e)
        {

            if (!_receiveQueue.IsEmpty)
            {
                // Stopped before the pop for the same reason as the send timer, and re-armed
                // inside PopMessageOnReceiveQueue.
                EnablelockingReceiveQueueTimer(false);
                PopMessageOnReceiveQueue();

            }
        }

        #endregion


        #region -- retry connect --


        private void SetRetryTimerInterval(int retryInterval)
        {
            // Only stores the value. SetupRetryTimer copies it into the timer's Interval
            // afterwards.
            _retryInterval = retryInterval;
        }


        private void EnableRetryTimer(bool timerEnable)
        {

            // Arming the timer also shows Connecting. Disarming leaves the shown status unchanged.
            if (timerEnable == true)
            {
                _presenter.OnInterfaceStatusChanged("Connecting");
            }

            _retryTimer.Enabled = timerEnable;
        }

       

        private void OnRetryTimedEvent(Object source, ElapsedEventArgs e)
        {
            // Disarmed first so each armed period gives exactly one attempt. Another attempt needs
            // a disconnect handler or DoStartup to arm the timer again.
            EnableRetryTimer(false);

            if (_isStartUp && _tcpClient != null)
            {
                if (_tcpClient.IsConnected == false)
                {
                    // The result arrives later as a TcpClientConnected event, which either starts
                    // the data socket or re-arms this timer.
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



        #endregion


    }

}
