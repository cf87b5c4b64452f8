/*
 * Links the host to a Zalvero switch through two sockets: an outbound TCP client to the switch's
 * configured address, and a local listening server socket that the switch uses after the client
 * connects. Events from the shared EventBoard reach EventBoard_EventPosted, which dispatches by
 * argument type. Data received on either socket goes into a receive queue for the query processor,
 * and framed switch messages go into a send queue for the TCP client. Each queue is drained one
 * message per elapse of its own one-second timer, and a five-second retry timer drives
 * reconnection while the startup flag is set. The constructor throws unless every InitializeClass
 * step succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;

using QuaveVik.Zalvero.FieldOps.Business.ZALVERO;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.EventArgs;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Mps.Interfaces.Business.Interface.Definition;
using QuaveVik.Zalvero.Mps.Interfaces.Host.Managers.ZALVERO.Helpers;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Presenters.ZALVERO;
using QuaveVik.Zalvero.Mps.Interfaces.Host.ServerSocket.Enums;
using QuaveVik.Zalvero.State.Generic.AsyncTcpClient;
using QuaveVik.Zalvero.State.Generic.AsyncTcpClient.EventArgs;
using QuaveVik.Zalvero.State.Generic.AsyncTcpClient.Enums;
using QuaveVik.Zalvero.State.Generic.CommonUtils;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.Managers.ZALVERO
{
	/// <summary>
	/// The constructor subscribes each instance to the EventBoard, so every event posted on that
	/// board passes through EventBoard_EventPosted.
	/// </summary>
	public class ZalveroSwitchManager : IEventBoardSubscriber
	{
		private EventBoard _eventBoard;
		/// <summary>
		/// Set only by TraceOnEventArgs; while true, each message sent to or received from the
		/// switch is also posted as an Info trace.
		/// </summary>
		private bool _traceOn = false;
		/// <summary>
		/// Starts true and is set by DoStartup and cleared by DoShutdown. The disconnect handlers
		/// arm the retry timer only while it is true, so a drop after shutdown is not reconnected.
		/// </summary>
		private bool _isStartUp = true;

		private Utils _utils;
		private MsgUtils _msgUtils;
		private ZalveroMsgProcessor _zalveroMsgProcessor;
		private ZalveroUserList _zalveroUserList;
		/// <summary>
		/// Supplies the delimiters, server ID, IP address and port. Its values reach the presenter
		/// and socket delimiters only when IsValid is true, and it is handed to the user list and
		/// both processors.
		/// </summary>
		public ZalveroInterfaceSettingsStruct  _zalveroInterfaceSettingsStruct;
		private ZalveroConnectMsgProcessor _zalveroConnectMsgProcessor;
		private ZalveroQueryMsgProcessor _zalveroQueryMsgProcessor;

		private TcpClient _tcpClient;

		/// <summary>
		/// Holds fully framed outgoing strings until the send timer passes them to _tcpClient.
		/// </summary>
		private ZalveroSwitchLockingQueue<string> _sendQueue;
		private Timer _sendQueueTimer;
		private double _sendQueueInterval;

		/// <summary>
		/// Receives raw data from both the TCP client and the data server socket, so both paths
		/// reach the query processor in the same way.
		/// </summary>
		private ZalveroSwitchLockingQueue<string> _receiveQueue;
		private Timer _receiveQueueTimer;
		private double _receiveQueueInterval;

		/// <summary>
		/// Armed by DoStartup and the disconnect handlers; disarms itself on each elapse, so each
		/// arming gives at most one connect or disconnect step.
		/// </summary>
		private Timer _retryTimer;
		private double _retryInterval;

		/// <summary>
		/// Passed to StartServer and compared with ServerID in the server event handlers, so server
		/// events carrying other IDs are ignored.
		/// </summary>
		private const string _switchSocketName = "ZalveroSwitchSocket";
		private ServerSocketManager _switchDataSocket;

		private SwitchConnectionPresenter _presenter;
		private IInterfaceDefinition _interfaceDefinition;

		/// <summary>
		/// Subscribes to the board, stores its arguments, fills the presenter from valid settings,
		/// then builds everything through InitializeClass. If a step fails, the constructor throws
		/// that step's message with " in ZalveroSwitchManager" appended, for example "Unable to
		/// SetUp Queues. in ZalveroSwitchManager".
		/// </summary>
		public ZalveroSwitchManager(Utils utils, SwitchConnectionPresenter presenter, EventBoard eventBoard, ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct, IInterfaceDefinition interfaceDefinition)
		{
			this._eventBoard = eventBoard;
			this._eventBoard.AddSubscriber(this);

			this._utils = utils;
			this._presenter = presenter;
			this._interfaceDefinition = interfaceDefinition;
			this._zalveroInterfaceSettingsStruct = zalveroInterfaceSettingsStruct;

			if(_zalveroInterfaceSettingsStruct.IsValid)
			{
				// The server ID list always holds exactly one entry, the configured ID. The
				// selection is that same ID trimmed.
				var validValuesList = new List<string>();
				validValuesList.Add(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID);
				_presenter.OnMsgServerIDChanged(validValuesList);
				_presenter.OnMsgServerIDSelectedChanged(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID.Trim());
				_presenter.OnMsgServerIPChanged(_zalveroInterfaceSettingsStruct.OtherSvrIPAddress);
				_presenter.OnMsgServerPortChanged(_zalveroInterfaceSettingsStruct.OtherSvrPort);
			}

			(var isSuccess, var errorMsg) = InitializeClass();
			if(!isSuccess)
			{
				throw new Exception(errorMsg + " in ZalveroSwitchManager");
			}
		}

		#region Events
		/// <summary>
		/// The first case matching the runtime type of e handles it. Event types with no case are
		/// ignored.
		/// </summary>
		public void EventBoard_EventPosted(object sender, global::System.EventArgs e)
		{
			switch (e)
			{
				case TraceOnEventArgs _:
					OnTraceOn(sender, (TraceOnEventArgs)e);
					break;
				case TcpClientConnectedEventArgs _:
					OnTcpClientConnected(sender, (TcpClientConnectedEventArgs)e);
					break;
				case TcpClientErrorEventArgs _:
					OnTcpClientError(sender, (TcpClientErrorEventArgs)e);
					break;
				case TcpClientDataReceivedEventArgs _:
					OnTcpClientDataReceived(sender, (TcpClientDataReceivedEventArgs)e);
					break;
				case TcpClientDataSentEventArgs _:
					OnTcpClientDataSent(sender, (TcpClientDataSentEventArgs)e);
					break;
				case SendMessageToZalveroSwitchEventArgs _:
					OnSendMessageToZalveroSwitch(sender, (SendMessageToZalveroSwitchEventArgs)e);
					break;
				case UpdateMessagesProcessedEventArgs _:
					OnUpdateMessagesProcessed(sender, (UpdateMessagesProcessedEventArgs)e);
					break;
				case UpdateMessageStatusEventArgs _:
					OnUpdateMessageStatus(sender, (UpdateMessageStatusEventArgs)e);
					break;
				case UpdateMessageListEventArgs _:
					OnUpdateMessageList(sender, (UpdateMessageListEventArgs)e);
					break;
				case Host.Managers.EventArgs.TcpServerConnectedEventArgs _:
					OnTcpServerConnected(sender, (Host.Managers.EventArgs.TcpServerConnectedEventArgs)e);
					break;
				case Host.Managers.EventArgs.TcpServerErrorEventArgs _:
					OnTcpServerError(sender, (Host.Managers.EventArgs.TcpServerErrorEventArgs)e);
					break;
				case Host.Managers.EventArgs.TcpServerDataReceivedEventArgs _:
					OnTcpServerDataReceived(sender, (Host.Managers.EventArgs.TcpServerDataReceivedEventArgs)e);
					break;
				case Host.Managers.EventArgs.TcpServerDataSentEventArgs _:
					OnTcpServerDataSent(sender, (Host.Managers.EventArgs.TcpServerDataSentEventArgs)e);
					break;
			}
		}

		protected void OnTraceOn(object sender, TraceOnEventArgs e)
		{
			_traceOn = e.TraceOn;
		}

		#region TCP Client Events
		/// <summary>
		/// On connect the client does not yet mean the link is up. The data listener is restarted
		/// and the status becomes "Connecting-1", and only a matching OnTcpServerConnected sets
		/// "Connected".
		/// </summary>
		protected void OnTcpClientConnected(object sender, TcpClientConnectedEventArgs e)
		{
			if (e.IsConnected)
			{
				string portNumber = "8990";
				string localIpAddress = string.Empty;
				// The listener binds to the client's ListenIPAddress when the client exists, and
				// otherwise to the data socket's own local address.
				if (_tcpClient != null)
				{
					localIpAddress = _tcpClient.ListenIPAddress;
				}
				else
				{
					localIpAddress = _switchDataSocket.LocalIPAddress();
				}

				// Recreates the data socket with the same delimiters if it is missing, so
				// StopServer and StartServer below have an object to act on.
				if (_switchDataSocket == null)
				{
					SetupTcpDataSocket();
				}
				// Stopping first means each client connection begins from a freshly started
				// listener on the current local address.
				_switchDataSocket.StopServer();
				_switchDataSocket.StartServer(_switchSocketName, localIpAddress, portNumber);
				// Runs after StartServer, so the connection string is built with the same port the
				// listener was just started on.
				_zalveroConnectMsgProcessor.BuildInitPipeConnectionString(portNumber);
				_presenter.OnSwitchStatusChanged("Connecting-1");
			}
			else
			{
				_presenter.OnSwitchStatusChanged("Disconnected");
				if (_isStartUp)
				{
					// Automatically reconnect
					EnableRetryTimer(true);
				}
			}
		}

		protected void OnTcpClientError(object sender, TcpClientErrorEventArgs e)
		{
		}

		/// <summary>
		/// Client data is queued without any ServerID check.
		/// </summary>
		protected void OnTcpClientDataReceived(object sender, TcpClientDataReceivedEventArgs e)
		{
			PushMessageOnReceiveQueue(e.DataReceived);
		}

		protected void OnTcpClientDataSent(object sender, TcpClientDataSentEventArgs e)
		{
		}
		#endregion

		#region TCP Server Events	
		/// <summary>
		/// Only the ZalveroSwitchSocket server decides the "Connected" or "Disconnected" status. A
		/// drop arms the retry timer, and its handler then disconnects the still-connected client.
		/// </summary>
		protected void OnTcpServerConnected(object sender, Host.Managers.EventArgs.TcpServerConnectedEventArgs e)
		{
			if (e.ServerID == _switchSocketName)
			{
				if (e.IsConnected)
				{
					_presenter.OnSwitchStatusChanged("Connected");
				}
				else
				{
					_presenter.OnSwitchStatusChanged("Disconnected");
					if (_isStartUp)
					{
						// Automatically reconnect
						EnableRetryTimer(true);
					}
				}
			}
		}

		protected void OnTcpServerError(object sender, Host.Managers.EventArgs.TcpServerErrorEventArgs e)
		{
		}

		/// <summary>
		/// Data from other server IDs is discarded. Matching data joins the same receive queue as
		/// client data.
		/// </summary>
		protected void OnTcpServerDataReceived(object sender, Host.Managers.EventArgs.TcpServerDataReceivedEventArgs e)
		{
			if (e.ServerID == _switchSocketName)
			{
				PushMessageOnReceiveQueue(e.DataReceived);
			}
		}

		protected void OnTcpServerDataSent(object sender, Host.Managers.EventArgs.TcpServerDataSentEventArgs e)
		{
		}
		#endregion

		/// <summary>
		/// Frames the trimmed buffer between the start and end delimiters, adding "N" before the
		/// end delimiter for message type "100". For example, buffer " ABC " becomes
		/// Start+"ABCN"+End for type "100" and Start+"ABC"+End for any other type.
		/// </summary>
		protected void OnSendMessageToZalveroSwitch(object sender, SendMessageToZalveroSwitchEventArgs e)
		{
			if (e.SwitchMessage.mhMsgType == "100")
			{
				PushMessageOnSendQueue((_zalveroInterfaceSettingsStruct.MsgStartDelim + e.SwitchMessage.tRecBuffer.Trim() + "N" + _zalveroInterfaceSettingsStruct.MsgEndDelim));
			}
			else
			{
				PushMessageOnSendQueue((_zalveroInterfaceSettingsStruct.MsgStartDelim + e.SwitchMessage.tRecBuffer.Trim() + _zalveroInterfaceSettingsStruct.MsgEndDelim));
			}
			// The info list records the trimmed buffer without delimiters or "N", marked "OUT",
			// when the message is queued. At that point it has not yet been sent, and it may be
			// dropped if the client is disconnected when dequeued.
			_zalveroQueryMsgProcessor.AddItemToInfoList(e.SwitchMessage.mhMsgType, e.SwitchMessage.tRecBuffer.Trim(), e.SwitchMessage.mhMsgID, "OUT");
			_zalveroQueryMsgProcessor.UpdateMessageProcessed();
		}

		/// <summary>
		/// This handler and the two below only forward the event payload to the presenter.
		/// </summary>
		protected void OnUpdateMessagesProcessed(object sender, UpdateMessagesProcessedEventArgs e)
		{
			_presenter.OnMessagesProcessedChanged(e.MessagesProcessed);
		}

		protected void OnUpdateMessageStatus(object sender, UpdateMessageStatusEventArgs e)
		{
			_presenter.OnMessageStatusChanged(e.MessagesStatus);
		}

		protected void OnUpdateMessageList(object sender, UpdateMessageListEventArgs e)
		{
			_presenter.OnMessageToAddedChanged(e.Lvi);
		}
		#endregion

		#region Initialization
		/// <summary>
		/// Runs the setup steps in dependency order and stops at the first failure, returning its
		/// message. MsgUtils and ZalveroMsgProcessor must exist before the user list, the user list
		/// before the connect and query processors that receive it, and the sockets come last.
		/// </summary>
		private (bool, string) InitializeClass()
		{
			if (!SetupQueues())
			{
				return (false, "Unable to SetUp Queues.");
			}

			if (!SetupRetryTimer())
			{
				return (false, "Unable to SetUp RetryTimer.");
			}

			if (!SetupMsgUtils())
			{
				return (false, "Unable to SetUp MsgUtils");
			}

			if (!SetupZalveroMsgProcessor())
			{
				return (false, "Unable to SetUp Zalvero MsgProcessor");
			}

			if (!SetupZalveroUserList())
			{
				return (false, "Unable to SetUp Zalvero User List");
			}

			if (!SetupZalveroConnectMsgProcessor())
			{
				return (false, "Unable to SetUp Zalvero Connect MsgProcessor");
			}

			if (!SetupZalveroQueryMsgProcessor())
			{
				return (false, "Unable to SetUp Zalvero Query MsgProcessor");
			}

			if (!SetupTcpClientSocket())
			{
				return (false, "Unable to SetUp Tcp Client Socket");
			}

			if (!SetupTcpDataSocket())
			{
				return (false, "Unable to SetUp Tcp Data Socket");
			}

			return (true, "");
		}

		/// <summary>
		/// Both timers are created disabled and start only when a message is pushed.
		/// System.Timers.Timer raises Elapsed on a thread-pool thread when no SynchronizingObject
		/// is set, so queue draining runs off the thread that enqueued.
		/// </summary>
		private bool SetupQueues()
		{
			var isSuccess = true;

			try
			{
				// send queue
				_sendQueue = new ZalveroSwitchLockingQueue<string>(100);

				_sendQueueTimer = new Timer();
				// An interval of 1000 ms limits each queue to one processed message per second.
				// For example, five messages pushed together take about five seconds to drain.
				_sendQueueInterval = 1000;
				_sendQueueTimer.Elapsed += new ElapsedEventHandler(OnSendQueueTimedEvent);
				_sendQueueTimer.Interval = _sendQueueInterval;

				// receive queue
				_receiveQueue = new ZalveroSwitchLockingQueue<string>(100);

				_receiveQueueTimer = new Timer();
				_receiveQueueInterval = 1000;
				_receiveQueueTimer.Elapsed += new ElapsedEventHandler(OnReceiveQueueTimedEvent);
				_receiveQueueTimer.Interval = _receiveQueueInterval;
			}
			catch(Exception ex)
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "SetupQueues - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
				isSuccess = false;
			}

			return isSuccess;
		}

		/// <summary>
		/// A 5000 ms interval means each connection attempt starts about five seconds after the
		/// timer is armed.
		/// </summary>
		private bool SetupRetryTimer()
		{
			var isSuccess = true;

			try
			{
				_retryTimer = new Timer();
				_retryInterval = 5000;
				_retryTimer.Elapsed += new ElapsedEventHandler(OnRetryTimedEvent);
				_retryTimer.Interval = _retryInterval;
			}
			catch (Exception ex)
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "SetupRetryTimer - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
				isSuccess = false;
			}

			return isSuccess;
		}

		/// <summary>
		/// This step and the later setup steps both trace a failure and show a modal message box.
		/// Queue and retry timer setup only trace.
		/// </summary>
		private bool SetupMsgUtils()
		{
			var isSuccess = true;

			try
			{
				_msgUtils = new MsgUtils(_utils, _eventBoard);
			}
			catch (Exception ex)
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "SetupMsgUtils - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
				isSuccess = false;
				System.Windows.Forms.MessageBox.Show("An error occured while trying to SetUp MsgUtils-" + ex.ToString(), "ZALVERO" + _interfaceDefinition.InterfaceName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}

			return isSuccess;
		}

		private bool SetupZalveroMsgProcessor()
		{
			var isSuccess = true;

			try
			{
				_zalveroMsgProcessor = new ZalveroMsgProcessor(_utils, _eventBoard);
			}
			catch (Exception ex)
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "SetupZalveroMsgProcessor - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
				isSuccess = false;
				System.Windows.Forms.MessageBox.Show("An error occured while trying to SetUp ZalveroMsgProcessor-" + ex.ToString(), "ZALVERO" + _interfaceDefinition.InterfaceName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}

			return isSuccess;
		}

		private bool SetupZalveroUserList()
		{
			var isSuccess = true;

			try
			{
				_zalveroUserList = new ZalveroUserList(_utils, _msgUtils, _eventBoard);
				_zalveroUserList.ZalveroInterfaceSettingsStruct = _zalveroInterfaceSettingsStruct;
				_zalveroUserList.ZalveroMsgProcessor = _zalveroMsgProcessor;
			}
			catch (Exception ex)
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "SetupZalveroUserList - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
				isSuccess = false;
				System.Windows.Forms.MessageBox.Show("An error occured while trying to SetUp ZalveroUserList-" + ex.ToString(), "ZALVERO" + _interfaceDefinition.InterfaceName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}

			return isSuccess;
		}

		private bool SetupZalveroConnectMsgProcessor()
		{
			var isSuccess = true;

			try
			{
				_zalveroConnectMsgProcessor = new ZalveroConnectMsgProcessor(_utils, _msgUtils, _eventBoard);
				_zalveroConnectMsgProcessor.ZalveroUserList = _zalveroUserList;
				_zalveroConnectMsgProcessor.ZalveroInterfaceSettingsStruct = _zalveroInterfaceSettingsStruct;
				_zalveroConnectMsgProcessor.ZalveroMsgProcessor = _zalveroMsgProcessor;
			}
			catch (Exception ex)
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "SetupZalveroConnectMsgProcessor - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
				isSuccess = false;
				System.Windows.Forms.MessageBox.Show("An error occured while trying to SetUp ZalveroConnectMessageProcessor-" + ex.ToString(), "ZALVERO" + _interfaceDefinition.InterfaceName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}

			return isSuccess;
		}

		private bool SetupZalveroQueryMsgProcessor()
		{
			var isSuccess = true;

			try
			{
				_zalveroQueryMsgProcessor = new ZalveroQueryMsgProcessor(_utils, _msgUtils, _zalveroUserList, _eventBoard);
				_zalveroQueryMsgProcessor.ZalveroUserList = _zalveroUserList;
				_zalveroQueryMsgProcessor.ZalveroInterfaceSettingsStruct = _zalveroInterfaceSettingsStruct;
				_zalveroQueryMsgProcessor.ZalveroMsgProcessor = _zalveroMsgProcessor;
			}
			catch (Exception ex)
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "SetupZalveroQueryMsgProcessor - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
				isSuccess = false;
				System.Windows.Forms.MessageBox.Show("An error occured while trying to SetUp ZalveroQueryMsgProcessor-" + ex.ToString(), "ZALVERO" + _interfaceDefinition.InterfaceName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}

			return isSuccess;
		}

		/// <summary>
		/// The client's own send and receive queues are turned off, so pacing comes only from this
		/// class's timers. ASCII data format is used. Delimiters are set only from valid settings.
		/// </summary>
		private bool SetupTcpClientSocket()
		{
			var isSuccess = true;

			try
			{
				_tcpClient = new TcpClient(DataFormatType.ASCII, _eventBoard);
				_tcpClient.UseSendQueue = false;
				_tcpClient.UseReceiveQueue = false;

				if (_zalveroInterfaceSettingsStruct.IsValid)
				{
					_tcpClient.StartOfText = _zalveroInterfaceSettingsStruct.MsgStartDelim;
					_tcpClient.EndOfText = _zalveroInterfaceSettingsStruct.MsgEndDelim;
				}
			}
			catch (Exception ex)
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "SetupTcpClientSocket - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
				isSuccess = false;
				System.Windows.Forms.MessageBox.Show("An error occured while trying to SetUp TcpClientSocket-" + ex.ToString(), "ZALVERO" + _interfaceDefinition.InterfaceName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}

			return isSuccess;
		}

		/// <summary>
		/// Also called from OnTcpClientConnected when the data socket is null. The server socket
		/// uses BYTE format, and its delimiters are set only from valid settings.
		/// </summary>
		private bool SetupTcpDataSocket()
		{
			var isSuccess = true;

			try
			{
				_switchDataSocket = new ServerSocketManager(_eventBoard, ServerDataFormatType.BYTE);
				if (_zalveroInterfaceSettingsStruct.IsValid)
				{
					_switchDataSocket.MsgStartDelim = _zalveroInterfaceSettingsStruct.MsgStartDelim;
					_switchDataSocket.MsgEndDelim = _zalveroInterfaceSettingsStruct.MsgEndDelim;
				}
			}
			catch (Exception ex)
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "SetupTcpServerSocket - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
				isSuccess = false;
				System.Windows.Forms.MessageBox.Show("An error occured while trying to SetUp TcpDataSocket-" + ex.ToString(), "ZALVERO" + _interfaceDefinition.InterfaceName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}

			return isSuccess;
		}

		/// <summary>
		/// Does not connect directly. If the client is not connected it arms the retry timer, so
		/// the first attempt happens one retry interval later. Returns false only when the client
		/// is null or an exception is traced.
		/// </summary>
		public bool DoStartup()
		{
			bool success = true;

			try
			{
				_isStartUp = true;

				if (_tcpClient != null)
				{
					if (_tcpClient.IsConnected == false)
					{
						// Automatically connect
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
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "DoStartup - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
				success = false;
			}

			return success;
		}

		/// <summary>
		/// Clears the startup flag and disarms the retry timer before disconnecting, so the
		/// disconnect events that follow do not start reconnection.
		/// </summary>
		public bool DoShutdown()
		{
			bool success = true;

			try
			{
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
					success = false;
				}
			}
			catch (Exception ex)
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "DoShutdown - TCPClient Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
				EnableRetryTimer(false);
				success = false;
			}

			// Runs separately from the client block, so the data listener is still stopped when
			// the client part fails. success ends false if either part fails or its object is
			// null.
			try
			{
				if (_switchDataSocket != null)
				{
					_switchDataSocket.StopServer();
				}
				else
				{
					success = false;
				}
			}
			catch (Exception ex)
			{
				_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "DoShutdown - SwitchDataSocket Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
				EnableRetryTimer(false);
				success = false;
			}


			return success;
		}
		#endregion

		#region Send Queue Functions
		/// <summary>
		/// The pushed message is sent on the next timer elapse, up to one interval later, not
		/// immediately.
		/// </summary>
		private void PushMessageOnSendQueue(string Message)
		{
			_sendQueue.Enqueue(Message);

			// if we added an item to the queue and the timer is not already running, get it started
			if (_sendQueueTimer.Enabled == false && !_sendQueue.IsEmpty)
			{
				EnablelockingSendQueueTimer(true);
			}
		}

		/// <summary>
		/// A dequeued message is sent only if it is non-empty and the client is connected.
		/// Otherwise it is discarded and not re-queued.
		/// </summary>
		private void PopMessageOnSendQueue()
		{
			string Message = null;

			// pop the message from the send queue
			if (_sendQueue.TryDequeue(100, out Message))
			{
				if (Message != null && !string.IsNullOrEmpty(Message))
				{
					if (_tcpClient != null && _tcpClient.IsConnected)
					{
						if (_traceOn == true)
						{
							_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "Sending Message To Switch", Message, System.Diagnostics.TraceLevel.Info));
						}

						// send the switch message
						_tcpClient.SendMessage(Message);
					}
				}
			}
			Message = null;

			// Re-arms the timer when more messages remain, because OnSendQueueTimedEvent disabled
			// it before calling here.
			if (_sendQueue.IsEmpty == false && _sendQueueTimer.Enabled == false)
			{
				EnablelockingSendQueueTimer(true);
			}
		}

		#region SendQueueTimer
		private void EnablelockingSendQueueTimer(bool timerEnable)
		{
			_sendQueueTimer.Enabled = timerEnable;
		}

		/// <summary>
		/// Disabling before popping stops further elapses while a send is in progress. When the
		/// queue is empty the timer is left enabled and keeps firing each second without doing
		/// anything.
		/// </summary>
		private void OnSendQueueTimedEvent(object source, ElapsedEventArgs e)
		{
			// if there's messages on the queue, then let's start processing them, otherwise wait for more messages to come on the queue
			if (_sendQueue.IsEmpty == false)
			{
				EnablelockingSendQueueTimer(false);
				PopMessageOnSendQueue();
			}
		}
		#endregion
		#endregion

		#region Receive Queue Functions
		/// <summary>
		/// Same pattern as PushMessageOnSendQueue: enqueue, then start the timer if it is idle.
		/// </summary>
		private void PushMessageOnReceiveQueue(string Message)
		{
			_receiveQueue.Enqueue(Message);

			// if we added an item to the queue and the timer is not already running, get it started
			if (_receiveQueueTimer.Enabled == false && !_receiveQueue.IsEmpty)
			{
				EnablelockingReceiveQueueTimer(true);
			}
		}

		/// <summary>
		/// Only null messages are skipped, so an empty string still reaches ProcessQueryFromSwitch.
		/// Messages dequeued while the query processor is null are discarded.
		/// </summary>
		private void PopMessageOnReceiveQueue()
		{
			string Message = null;

			// pop the message from the receive queue
			if (_receiveQueue.TryDequeue(100, out Message))
			{
				if (Message != null)
				{
					if(_traceOn == true)
					{
						_eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroSwitchManager", "Received Message From Switch", Message, System.Diagnostics.TraceLevel.Info));
					}

					// process the switch message
					if (_zalveroQueryMsgProcessor != null)
						_zalveroQueryMsgProcessor.ProcessQueryFromSwitch(Message);
				}
			}
			Message = null;

			if (_receiveQueue.IsEmpty == false && _receiveQueueTimer.Enabled == false)
			{
				EnablelockingReceiveQueueTimer(true);
			}
		}
		#region ReceiveQueueTimer
		/// <summary>
		/// Enabling restarts the one-second wait before the next receive elapse.
		/// </summary>
		private void EnablelockingReceiveQueueTimer(bool timerEnable)
		{
			_receiveQueueTimer.Enabled = timerEnable;
		}

		/// <summary>
		/// Mirrors OnSendQueueTimedEvent: disable, process one message, re-arm if more remain.
		/// </summary>
		private void OnReceiveQueueTimedEvent(object source, ElapsedEventArgs e)
		{
			// if there's messages on the queue, then let's start processing them, otherwise wait for more messages to come on the queue
			if (_receiveQueue.IsEmpty == false)
			{
				EnablelockingReceiveQueueTimer(false);
				PopMessageOnReceiveQueue();
			}
		}
		#endregion
		#endregion

		#region Retry Timer
		private void SetRetryTimerInterval(int retryInterval)
		{
			_retryInterval = retryInterval;
		}

		/// <summary>
		/// Arming also sets the status to "Connecting". Disarming leaves the status unchanged.
		/// </summary>
		private void EnableRetryTimer(bool timerEnable)
		{
			if (timerEnable == true)
			{
				_presenter.OnSwitchStatusChanged("Connecting");
			}

			_retryTimer.Enabled = timerEnable;
		}

		private void OnRetryTimedEvent(object source, ElapsedEventArgs e)
		{
			// Disarms first, so the timer behaves as one-shot. Further attempts come only from the
			// disconnect handlers re-arming it while the startup flag is set.
			EnableRetryTimer(false);

			// When the client connects, OnTcpClientConnected restarts the data listener. A failed
			// or dropped connection arrives as a disconnected event that re-arms this timer for
			// another attempt.
			if (_tcpClient != null)
			{
				if (_tcpClient.IsConnected == false)
				{
					// Automatically reconnect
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
