using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Timers;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.State.Generic.Business.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.Host.MANAGERS.ZALVERO.Helpers;
using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Host.MVP.PRESENTERS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Host.TcpClient;
using QuaveVik.Zalvero.State.Generic.Host.TcpClient.Enums;
using QuaveVik.Zalvero.State.Generic.Host.TcpClient.EventArgs;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Events;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Util.Log;

namespace QuaveVik.Zalvero.State.Generic.Host.MANAGERS.ZALVERO
{
    /// <summary>
    /// This class contains all the business logic
    /// to manage the communications protocols for the
    /// ZALVERO Message Switch Interface.
    /// </summary>
    public partial class ZalveroSwitchManager : IEventBoardSubscriber
    {

        #region Variables - Private
        private EventBoard                    _eventBoard;
        private bool                          _traceOn                      = false;
        
        private MsgUtils                      _msgUtils                     = null;
        private ZalveroMsgProcessor               _zalveroMsgProcessor              = null;
        private ZalveroUserList                   _zalveroUserList                  = null;
        private ZalveroInterfaceSettings          _zalveroInterfaceSettings         = null;
        private ZalveroConnectMsgProcessor        _zalveroConnectMsgProcessor       = null;
        private ZalveroQueryMsgProcessor          _zalveroQueryMsgProcessor         = null;

        public ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;

        private TcpClient.TcpClient                   _tcpClient        = null;

        //Send to Switch queue and timer
        private ZalveroSwitchLockingQueue<string> _sendQueue                = null;
        private Timer                         _sendQueueTimer           = null;
        private double                        _sendQueueInterval        = 0;

        //Receive from Switch queue and timer
        private ZalveroSwitchLockingQueue<string> _receiveQueue             = null;
        private Timer                         _receiveQueueTimer        = null;
        private double                        _receiveQueueInterval     = 0;

        //Retry timer
        private Timer                         _retryTimer               = null;
        private double                        _retryInterval            = 0;

        //Starup flag
        private bool                          _isStartUp                = false;

        //MVP
        private SwitchConnectionPresenter     _presenter                = null;
        #endregion Variables - Private

        #region Constructors
        public ZalveroSwitchManager(Utils utils, SwitchConnectionPresenter presenter, EventBoard eventBoard)
        {
            // This is true from construction, not only from DoStartup, so a disconnect reported
            // before DoStartup also re-arms the retry timer.
            _isStartUp = true;

            _eventBoard = eventBoard;
            // This subscribes for trace, send and status events, which EventBoard_EventPosted
            // dispatches.
            _eventBoard.AddSubscriber(this);

            _utils      = utils;
            _presenter = presenter;

            // The result is not checked. Since the socket is set up last, any failed step leaves
            // _tcpClient null, and DoStartup and DoShutdown then return false.
            InitializeClass();
        }
        #endregion Constructors

        #region Interface Implementation
        /// <summary>
        /// Dispatches on the runtime type of the event arguments. Events of any other type are
        /// ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if(e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
            else if(e is SendMessageToSwitchEventArgs)
            {
                OnSendMessageToZalveroSwitch(sender, (SendMessageToSwitchEventArgs)e);
            }
            else if(e is UpdateMessageProcessedEventArgs)
            {
                OnUpdateMessagesProcessed(sender, (UpdateMessageProcessedEventArgs)e);
            }
            else if(e is UpdateMessageStatusEventArgs)
            {
                OnUpdateMessageStatus(sender, (UpdateMessageStatusEventArgs)e);
            }
            else if(e is UpdateMessageListEventArgs)
            {
                OnUpdateMessageList(sender, (UpdateMessageListEventArgs)e);
            }
        }
        #endregion Interface Implementation
        
        #region Events-Handlers
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        /// <summary>
        /// The TCP client raises this for both connect and disconnect. On connect, the switch
        /// connection request is built before the status is shown and StateConnectEventArgs is
        /// posted.
        /// </summary>
        protected void OnTcpClientConnected(TcpClientConnectedEventArgs e)
        {
            bool isConnected = true;

            //Check connection status
            if(e.IsConnected == isConnected)
            {
                //Set up our send module connection request (PATH=1004)
                _zalveroConnectMsgProcessor.BuildInitModuleConnectionString();

                _presenter.OnInterfaceStatusChanged("Connected");
                _presenter.OnStateConnectionStatusChanged("Connected");

                _eventBoard.PostEvent(this, new StateConnectEventArgs());
            }
            else
            {
                _presenter.OnInterfaceStatusChanged("Disconnected");
                _presenter.OnStateConnectionStatusChanged("Disconnected");
                // A disconnect resets the processed count on screen to zero and clears the message
                // status.
                _presenter.OnMessagesProcessedChanged(0);
                _presenter.OnMessageStatusChanged("");

                _eventBoard.PostEvent(this, new StateDisconnectEventArgs());

                //reenable retry
                if(_isStartUp)
                {
                    // Retry resumes after every drop except one that follows DoShutdown.
                    EnableRetryTimer(true);
                }
            }
        }
        protected void OnTcpClientError(TcpClientErrorEventArgs e)
        {
        }
        protected void OnTcpClientDataReceived(TcpClientDataReceivedEventArgs e)
        {
            PushMessageOnReceiveQueue(e.DataReceived);
        }
        protected void OnTcpClientDataSent(TcpClientDataSentEventArgs e)
        {
        }
        protected void OnSendMessageToZalveroSwitch(object sender, SendMessageToSwitchEventArgs e)
        {
            //Call send queue method
            PushMessageOnSendQueue(e.SwitchMessage);
        }
        protected void OnUpdateMessagesProcessed(object sender, UpdateMessageProcessedEventArgs e)
        {
            _presenter.OnMessagesProcessedChanged(e.MessagesProcessed);
        }
        protected void OnUpdateMessageStatus(object sender, UpdateMessageStatusEventArgs e)
        {
            _presenter.OnMessageStatusChanged(e.MessagesStatus);
        }
        protected void OnUpdateMessageList(object sender, UpdateMessageListEventArgs e)
        {
            _presenter.OnMessageToAddedChanged((e.Lvi));
        }
        #endregion Events-Handlers

        #region Private Methods - Ours
        /// <summary>
        /// Runs the setups in order and stops at the first one that fails. The settings must be
        /// read before the user list, the two processors and the socket, because each of those is
        /// given _zalveroInterfaceSettingsStruct as it stands when it is set up.
        /// </summary>
        private bool InitializeClass()
        {
            if(!(SetupQueues()))
            {
                return false;
            }
            if(!(SetupRetryTimer()))
            {
                return false;
            }

                                                                        
            if(!(SetupMsgUtils()))
            {
                return false;
            }
            if(!(SetupZalveroMsgProcessor()))
            {
                return false;
            }
            
            if(!(SetupZalveroInterfaceSettings()))
            {
                return false;
            }

            if(!(GetInterfaceSettings()))
            {
                return false;
            }

            //Depends on ZalveroInterfaceSettings
            if(!(SetupZalveroUserList()))
            {
                return false;
            }

            //Depends on ZalveroInterfaceSettings
            if(!(SetupZalveroConnectMsgProcessor()))
            {
                return false;
            }

            //Depends on ZalveroInterfaceSettings
            if(!(SetupZalveroQueryMsgProcessor()))
            {
                return false;
            }

            //Depends on ZalveroInterfaceSettings
            if(!(SetupTcpClientSocket()))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Both queues start with a capacity of 100, which grows as needed and is not a limit. Both
        /// timers start disabled, and only a push or a pop that finds messages waiting enables
        /// them.
        /// </summary>
        private bool SetupQueues()
        {
            bool isSuccess = true;
            try
            {
                //Send to Send to Switch queue and timer
                _sendQueue = new ZalveroSwitchLockingQueue<string>(100);
                _sendQueueTimer = new Timer();

                _sendQueueInterval = 0;
                // A zero interval means use the default of 1000 ms. System.Timers.Timer throws
                // ArgumentException for an Interval of zero or less, so the substitution must come
                // before Interval is assigned.
                if(_sendQueueInterval == 0)
                {
                    _sendQueueInterval = 1000;
                }

                // System.Timers.Timer raises Elapsed on a thread-pool thread, and AutoReset
                // defaults to true. So handlers run off the UI thread and repeat every interval
                // while enabled.
                _sendQueueTimer.Elapsed += OnSendQueueTimedEvent;
                _sendQueueTimer.Interval = _sendQueueInterval;

                //Receive from Switch queue and timer
                _receiveQueue = new ZalveroSwitchLockingQueue<string>(100);
                _receiveQueueTimer = new Timer();

                _receiveQueueInterval = 0;
                if(_receiveQueueInterval == 0)
                {
                    _receiveQueueInterval = 1000;
                }

                _receiveQueueTimer.Elapsed += OnReceiveQueueTimedEvent;
                _receiveQueueTimer.Interval = _receiveQueueInterval;
            }
            catch(Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "SetupQueues - Exception", e.ToString(), TraceLevel.Error));

                isSuccess = false;
            }
            return isSuccess;
        }
        private bool SetupRetryTimer()
        {
            bool isSuccess = true;
            try
            {
                _retryTimer = new Timer();

                _retryInterval = 0;
                if(_retryInterval == 0)
                {
                    // This stores 5000 ms in _retryInterval, which is then given to the timer. The
                    // first connect attempt therefore happens 5 s after the retry timer is armed,
                    // not at once.
                    SetRetryTimerInterval(5000);  //Milliseconds
                }

                _retryTimer.Elapsed += OnRetryTimedEvent;
                _retryTimer.Interval = _retryInterval;
            }
            catch(Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "SetupRetryTimer - Exception", e.ToString(), TraceLevel.Error));

                isSuccess = false;
            }
            return isSuccess;
        }
        //-------ZalveroSwitchCommon
        private bool SetupMsgUtils()
        {
            bool isSuccess = true;
            try
            {
                _msgUtils = new MsgUtils(_utils, _eventBoard);
            }
            catch(Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "SetupMsgUtils - Exception", e.ToString(), TraceLevel.Error));

                isSuccess = false;
            }
            return isSuccess;
        }
        private bool SetupZalveroMsgProcessor()
        {
            bool isSuccess = true;
            try
            {
                _zalveroMsgProcessor = new ZalveroMsgProcessor(_utils, _eventBoard);
            }
            catch(Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "SetupZalveroMsgProcessor - Exception", e.ToString(), TraceLevel.Error));

                isSuccess = false;
            }
            return isSuccess;
        }
        private bool SetupZalveroInterfaceSettings()
        {
            bool isSuccess = true;
            try
            {
                _zalveroInterfaceSettings = new ZalveroInterfaceSettings(_utils, _eventBoard);
            }
            catch(Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "SetupZalveroInterfaceSettings - Exception", e.ToString(), TraceLevel.Error));

                isSuccess = false;
            }
            return isSuccess;
        }
        private bool GetInterfaceSettings()
        {
            bool isSuccess = true;
            try
            {
                if(_zalveroInterfaceSettings != null)
                {
                    // The server ID list on screen holds only this one ID. The list gets it as
                    // read, and the selection gets it trimmed.
                    _zalveroInterfaceSettingsStruct = _zalveroInterfaceSettings.GetInterfaceSettings(WorkStationType.Interface);
                    List<string> temp = new List<string>();
                    temp.Add(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID);
                    _presenter.OnMsgServerIDChanged(temp);
                    _presenter.OnMsgServerIDSelectedChanged(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID.Trim());
                    _presenter.OnMsgServerIPChanged(_zalveroInterfaceSettingsStruct.IPAddress);
                    _presenter.OnMsgServerPortChanged(_zalveroInterfaceSettingsStruct.Port);
                }
                else
                {
                    // Without the settings object nothing can be read, and initialization stops
                    // here.
                    isSuccess = false;
                }
            }
            catch(Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "GetInterfaceSettings - Exception", e.ToString(), TraceLevel.Error));

                isSuccess = false;
            }
            return isSuccess;
        }
        private bool SetupZalveroUserList()
        {
            bool isSuccess = true;
            try
            {
                //The user list will keep the Mobiles/Users (dictionary)
                _zalveroUserList = new ZalveroUserList(_utils, _msgUtils, _eventBoard);

                //Set additional properties in the user list used in certain methods
                _zalveroUserList.ZalveroInterfaceSettingsStruct = _zalveroInterfaceSettingsStruct;
                _zalveroUserList.ZalveroMsgProcessor            = _zalveroMsgProcessor;
            }
            catch(Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "SetupZalveroUserList - Exception", e.ToString(), TraceLevel.Error));

                isSuccess = false;
            }
            return isSuccess;
        }
        private bool SetupZalveroConnectMsgProcessor()
        {
            bool isSuccess = true;
            try
            {
                //Setup primary/secondary system connection msg manager object
                _zalveroConnectMsgProcessor = new ZalveroConnectMsgProcessor(_utils, _msgUtils, _eventBoard);

                //Set additional properties in Prim/Sec Mgr used in certain methods
                _zalveroConnectMsgProcessor.ZalveroUserList               = _zalveroUserList;
                _zalveroConnectMsgProcessor.ZalveroInterfaceSettingsStruct= _zalveroInterfaceSettingsStruct;
                _zalveroConnectMsgProcessor.ZalveroMsgProcessor           = _zalveroMsgProcessor;
            }
            catch(Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "SetupZalveroConnectMsgProcessor - Exception", e.ToString(), TraceLevel.Error));

                isSuccess = false;
            }
            return isSuccess;
        }
        private bool SetupZalveroQueryMsgProcessor()
        {
            bool isSuccess = true;
            try
            {
                //Setup Query/Response message manager object that contains business logic
                _zalveroQueryMsgProcessor = new ZalveroQueryMsgProcessor(_utils, _msgUtils, _zalveroUserList, _eventBoard);

                //Set additional properties in QryRespMsgMgr used in certain methods
                _zalveroQueryMsgProcessor.ZalveroUserList               = _zalveroUserList;
                _zalveroQueryMsgProcessor.ZalveroInterfaceSettingsStruct= _zalveroInterfaceSettingsStruct;
                _zalveroQueryMsgProcessor.ZalveroMsgProcessor           = _zalveroMsgProcessor;
            }
            catch(Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "SetupZalveroQueryMsgProcessor - Exception", e.ToString(), TraceLevel.Error));

                isSuccess = false;
            }
            return isSuccess;
        }

        private bool SetupTcpClientSocket()
        {
            bool isSuccess = true;
            try
            {
                //Get interface settings (if available)
                if(_zalveroInterfaceSettings != null)
                {
                    DataFormatType dataFormatType;
                    // UseIPv6 selects the client's data format: BYTE when set, ASCII otherwise.
                    if(_zalveroInterfaceSettingsStruct.UseIPv6)
                    {
                        dataFormatType = DataFormatType.BYTE;
                    }
                    else
                    {
                        dataFormatType = DataFormatType.ASCII;
                    }
                    _tcpClient = new TcpClient.TcpClient(dataFormatType, _eventBoard);
                    // Handlers are attached here, before any connect. Connects only come from the
                    // retry timer, so no connect or data event arrives unhandled.
                    _tcpClient.TcpClientConnected += OnTcpClientConnected;
                    _tcpClient.TcpClientDataReceived += OnTcpClientDataReceived;
                    _tcpClient.TcpClientError += OnTcpClientError;
                    _tcpClient.TcpClientSend += OnTcpClientDataSent;
                    // Messages in both directions are framed with the configured start and end
                    // delimiters.
                    _tcpClient.StartOfText = _zalveroInterfaceSettingsStruct.MsgStartDelim;
                    _tcpClient.EndOfText = _zalveroInterfaceSettingsStruct.MsgEndDelim;
                }
            }
            catch(Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "SetupTcpClientSocket - Exception", e.ToString(), TraceLevel.Error));

                isSuccess = false;
            }
            return isSuccess;
        }
        #endregion Private Methods - Ours
        #region Public Methods - Ours
        public bool DoStartup()
        {
            bool isSuccess = true;
            try
            {
                _isStartUp = true;

                if(_tcpClient != null)
                {
                    // Startup only arms the retry timer, and the first connect runs on its tick.
                    // If the client is already connected, nothing is armed.
                    if(!_tcpClient.IsConnected)
                    {
                        EnableRetryTimer(true);
                    }
                }
                else
                {
                    // _tcpClient is null when initialization stopped early or found no settings
                    // object.
                    isSuccess = false;
                }

            }
            catch(Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "DoStartup - Exception", e.ToString(), TraceLevel.Error));

                isSuccess = false;
            }
            return isSuccess;
        }
        public bool DoShutdown()
        {
            bool isSuccess = true;
            try
            {
                // This is cleared before Disconnect so that the disconnected event does not re-arm
                // the retry timer during a requested shutdown.
                _isStartUp = false;
                EnableRetryTimer(false);

                if(_tcpClient != null)
                {
                    if(_tcpClient.IsConnected)
                    {
                        _tcpClient.Disconnect(true);
                    }
                }
                else
                {
                    isSuccess = false;
                }
            }
            catch(Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "DoShutdown - Exception", e.ToString(), TraceLevel.Error));
                EnableRetryTimer(false);
                isSuccess = false;
            }
            return isSuccess;
        }
        #endregion Public Methods - Ours

        #region Queue Methods - Send To Switch
        /// <summary>
        /// This method is used to place an ZALVERO message in the Send Queue.
        /// The Send timer will control the send to switch process
        /// and will process/send one message at time.
        /// </summary>
        private void PushMessageOnSendQueue(string Message)
        {
            //Add/enqueue the message blocks to the queue 
            _sendQueue.Enqueue(Message);

            //It is important to discriminate using the current count, rather than QueueEmpty() because those
            //can become disconected in a worker thread context. If there is one then we need to make sure that 
            //the timer is actually enabled. If it return zero, then we don't need to enable it.
            if(!(_sendQueueTimer.Enabled))
            {
                // Enabling the timer starts a full interval, so the first message after an idle
                // spell waits one interval (1000 ms by default) before it is sent.
                if (!_sendQueue.IsEmpty)
                {
                    EnablelockingSendQueueTimer(true);
                }
            }
        }
        private void PopMessageOnSendQueue()
        {
            string messageString = null;

            //This method will try to dequeue send to switch message for a period of time.
            if(_sendQueue.TryDequeue(100, out messageString))
            {
                // Null or empty messages are dropped. A message taken while the client is not
                // connected is dropped as well and is not put back on the queue.
                if(messageString != null && !string.IsNullOrEmpty(messageString))
                {
                    //Send to Zalvero Switch
                    if(_tcpClient != null && _tcpClient.IsConnected)
                    {
                        _tcpClient.Send(messageString);
                    }
                }
            }

            messageString = null;

            //It is important to discriminate using the current count, rather than QueueEmpty() because those
            //can become disconected in a worker thread context. If there is one then we need to make sure that 
            //the timer is actually enabled. If it return zero, then we don't need to enable it.
            if(!_sendQueue.IsEmpty)
            {
                // The tick switched the timer off before this pop. So it comes back on only while
                // messages remain, and once the queue drains it stays off until the next push.
                if(!(_sendQueueTimer.Enabled))
                {
                    EnablelockingSendQueueTimer(true);
                }
            }
        }
        private void EnablelockingSendQueueTimer(bool timerEnable)
        {
            _sendQueueTimer.Enabled = timerEnable;
        }
        /// <summary>
        /// This is the TimedEvent handler for the timer that controls unblocking and sending messages
        /// to the switch.
        /// </summary>
        private void OnSendQueueTimedEvent(Object source, ElapsedEventArgs e)
        {
            // The timer is switched off before the pop so that no further ticks arrive while the
            // message is handled. PopMessageOnSendQueue switches it back on only while messages
            // remain. When the queue is empty the tick does nothing and the timer keeps running.
            if(!(_sendQueue.IsEmpty))
            {
                EnablelockingSendQueueTimer(false);

                //Call send queue method
                PopMessageOnSendQueue();
            }
        }
        #endregion Queue Methods - Send To Switch
       
        #region Queue Methods - Receive From Switch
        /// <summary>
        /// This method is used to place an ZALVERO message in the Receive Queue.
        /// The Receive timer will control the receive to switch process
        /// and will process/receive one message at time.
        /// </summary>
        private void PushMessageOnReceiveQueue(string Message)
        {
            //Add/enqueue the message blocks to the queue 
            _receiveQueue.Enqueue(Message);

            //It is important to discriminate using the current count, rather than QueueEmpty() because those
            //can become disconected in a worker thread context. If there is one then we need to make sure that 
            //the timer is actually enabled. If it return zero, then we don't need to enable it.
            if(!(_receiveQueueTimer.Enabled))
            {
                if (!_receiveQueue.IsEmpty)
                {
                    EnablelockingReceiveQueueTimer(true);
                }
            }
        }
        private void PopMessageOnReceiveQueue()
        {
            string messageString = null;

            //This method will try to dequeue receive from switch message for a period of time.
            if(_receiveQueue.TryDequeue(100, out messageString))
            {
                // Only null is filtered here, so empty strings are passed on to the query
                // processor.
                if(messageString != null) 
                {
                    if(_zalveroQueryMsgProcessor != null)
                    {
                        _zalveroQueryMsgProcessor.ProcessQueryFromSwitch(messageString);
                    }
                }
            }

            messageString = null;

            //It is important to discriminate using the current count, rather than QueueEmpty() because those
            //can become disconected in a worker thread context. If there is one then we need to make sure that 
            //the timer is actually enabled. If it return zero, then we don't need to enable it.
            if(!_receiveQueue.IsEmpty)
            {
                if(!(_receiveQueueTimer.Enabled))
                {
                    EnablelockingReceiveQueueTimer(true);
                }
            }
        }
        private void EnablelockingReceiveQueueTimer(bool timerEnable)
        {
            _receiveQueueTimer.Enabled = timerEnable;
        }
        /// <summary>
        /// This is the TimedEvent handler for the timer that controls unblocking and processing messages
        /// received from the switch.
        /// </summary>
        private void OnReceiveQueueTimedEvent(Object source, ElapsedEventArgs e)
        {
            // This works like the send side: the timer is off while one message is processed, so
            // queries reach the processor one at a time.
            if(!(_receiveQueue.IsEmpty))
            {
                EnablelockingReceiveQueueTimer(false);

                //Call receive queue method
                PopMessageOnReceiveQueue();
            }
        }
        #endregion Queue Methods - Receive From Switch
        #region Retry Timer
        /// <summary>
        /// We are retrying to connect to the Zalvero Message Switch
        /// for a amount of time called the Retry Interval.  This
        /// retry process will continue until we make a connection.
        /// </summary>
        /// <param name="retryInterval">Retry interval (milliseconds)</param>
        private void SetRetryTimerInterval(int retryInterval)
        {
            // This only stores the value. _retryTimer.Interval is assigned from it once, in
            // SetupRetryTimer, so a later call does not change the running timer.
            _retryInterval = retryInterval;
        }
        private void EnableRetryTimer(bool timerEnable)
        {
            bool start = true;
            if(timerEnable == start)
            {
                // Arming the timer shows "Connecting" and clears the state status. Disarming it
                // leaves the display unchanged.
                _presenter.OnInterfaceStatusChanged("Connecting");
                _presenter.OnStateConnectionStatusChanged("");
            }
            _retryTimer.Enabled = timerEnable;
        }
        private void OnRetryTimedEvent(Object source, ElapsedEventArgs e)
        {
            //We have responded to the retry timer event so we want to disable it 
            //because it was set during initility (constructor) to be an infinite loop.
            //We will be calling connect to the Zalvero Message Switch again if the client
            //was not initialized and connected.
            EnableRetryTimer(false);

            // The retry timer acts as one attempt per arming. It was just switched off, and
            // nothing here arms it again. A failed connect has to come back through
            // OnTcpClientConnected with IsConnected false, which re-arms it while _isStartUp is
            // true.
            if(_tcpClient != null)
            {
                if(!_tcpClient.IsConnected)
                {
                    _tcpClient.ConnectByIPAddress(_zalveroInterfaceSettingsStruct.IPAddress, _zalveroInterfaceSettingsStruct.Port);
                }
            }
        }
        #endregion Retry Timer
    }
}
