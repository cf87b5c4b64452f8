/*
 * Wraps an AsyncServer TCP listener and relays its callbacks onto the shared EventBoard. Each
 * error, listening change, data arrival, client connect and client disconnect is reposted as this
 * host's own event args, followed by a trace entry. The manager also subscribes to the board, and
 * TraceOn events are the only ones it acts on, switching the optional data tracing. MsgStartDelim
 * and MsgEndDelim should be set before StartServer, which copies them into the AsyncServer, while
 * SendToSocket reads the current values on every send.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Timers;
using QuaveVik.Zalvero.Mps.Interfaces.Host.Managers.EventArgs;
using QuaveVik.Zalvero.Mps.Interfaces.Host.ServerSocket;
using QuaveVik.Zalvero.Mps.Interfaces.Host.ServerSocket.Enums;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.Mps.Interfaces.Host.Managers.ZALVERO
{
    internal class ServerSocketManager : IEventBoardSubscriber
    {
        #region Variables
        private AsyncServer _asyncServer;
        private EventBoard _eventBoard;
        private bool _traceOn;
        private string _serverName;
        private string _msgStartDelim = string.Empty;
        private string _msgEndDelim = string.Empty;
        /// <summary>
        /// Text that GetMessage scans for delimited messages. It is read and trimmed under
        /// _serverbufferLock, and GetMessage returns empty while it is null.
        /// </summary>
        private string _serverSocketBuffer;
        private object _serverbufferLock = new object();
        private System.Timers.Timer _serverBufferTimer = new System.Timers.Timer(150);
        #endregion

        #region Properties
        public string MsgStartDelim
        {
            get { return _msgStartDelim; }
            set { _msgStartDelim = value; }
        }

        public string MsgEndDelim
        {
            get { return _msgEndDelim; }
            set { _msgEndDelim = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Registers with the board before creating the server and wires all five AsyncServer
        /// events to the handlers below. The timer is only hooked up here and stays off until
        /// StartServer.
        /// </summary>
        public ServerSocketManager(EventBoard eventBoard, ServerDataFormatType serverDataFormatType)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _asyncServer = new AsyncServer(serverDataFormatType);
            _asyncServer.ServerError += new ServerErrorEventHandler(onServerError);
            _asyncServer.ServerListening += new ServerListeningEventHandler(onServerListening);
            _asyncServer.ServerDataReceived += new ServerDataReceivedEventHandler(onServerDataReceived);
            _asyncServer.ServerClientConnected += new ClientConnectedEventHandler(onClientConnectedToServer);
            _asyncServer.ServerClientDisConnected += new ClientDisConnectedEventHandler(onClientDisConnectedFromServer);

            _serverBufferTimer.Elapsed += OnTimerTick;
        }
        #endregion

        #region Direct Event Board Subscriber
        /// <summary>
        /// Called by the board for posted events; anything other than TraceOnEventArgs is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
                OnTraceOn(sender, (TraceOnEventArgs)(object)e);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// The port string goes through int.Parse with no catch. A non-numeric or out-of-range
        /// value throws before listening starts, and the timer stays off.
        /// </summary>
        public void StartServer(string serverName, string serverListenIPAddress, string serverListenPort)
        {
            _serverName = serverName;
            _asyncServer.ServerName = serverName;

            _asyncServer.ListenIPAddress = serverListenIPAddress;
            _asyncServer.ListenPort = int.Parse(serverListenPort);
            _asyncServer.MsgStartDelim = _msgStartDelim;
            _asyncServer.MsgEndDelim = _msgEndDelim;

            _asyncServer.ServerStartListening(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            _serverBufferTimer.Enabled = true;
        }

        public void StopServer()
        {
            _asyncServer.ServerClose();
            _serverBufferTimer.Enabled = false;
        }

        public string LocalIPAddress()
        {
            if (_asyncServer != null)
                return _asyncServer.GetLocalIPAddress();
            else
                return string.Empty;
        }

        public bool SendToSocket(string data, string remoteEndPoint)
        {
            bool retVal = false;

            try
            {
                byte[] sendData = Encoding.ASCII.GetBytes(_msgStartDelim + data + _msgEndDelim);

                if (string.IsNullOrEmpty(remoteEndPoint.Trim()) || remoteEndPoint == "0")
                {
                    _asyncServer.SendAsyncBroadcast(sendData);
                    retVal = true;
                }
                else
                {
                    remoteEndPoint = "127.0.0.1:" + remoteEndPoint.Trim();
                    _asyncServer.SendAsyncToCLient(remoteEndPoint, sendData);
                    retVal = true;
                }
            }
            catch(System.Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(ServerSocketManager), "SendToSocket", ex.Message.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return retVal;
        }
        #endregion

        #region Event Board/Cad Event Handlers
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Disabling and then re-enabling the timer restarts its 150 ms countdown from zero.
        /// </summary>
        private void OnTimerTick(object source, ElapsedEventArgs e)
        {
            _serverBufferTimer.Enabled = false; //Stop Timer

            _serverBufferTimer.Enabled = true;  //Enable Timer
        }

        /// <summary>
        /// Extracts the first complete message: text before the start delimiter is dropped, and the
        /// part between the delimiters is returned and removed. With delimiters &lt; and &gt;, the
        /// buffer xx&lt;AB&gt;yy gives StartIndex 2 and leaves AB&gt;yy; it then finds EndIndex 2,
        /// returns AB and keeps yy. It returns empty with the buffer untouched when the buffer
        /// holds no start delimiter.
        /// </summary>
        private string GetMessage()
        {
            string message = string.Empty;

            if (_serverSocketBuffer == null) return "";

            lock (_serverbufferLock)
            {
                int StartIndex = _serverSocketBuffer.IndexOf(_msgStartDelim);
                if (StartIndex == -1) return ""; //No start delimiter available

                _serverSocketBuffer = _serverSocketBuffer.Substring(StartIndex + _msgStartDelim.Length);

                int EndIndex = _serverSocketBuffer.IndexOf(_msgEndDelim);
                if (EndIndex == -1) return "";  //If only start delimiter exists, wait till full message is available

                message = _serverSocketBuffer.Substring(0, EndIndex);

                _serverSocketBuffer = _serverSocketBuffer.Substring(EndIndex + _msgEndDelim.Length);

                // Appending <end> to the traced text shows exactly where the message stops.
                if (_traceOn)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(ServerSocketManager), "GetMessage - MessageFound", message + "<end>", System.Diagnostics.TraceLevel.Verbose));
                }
            }

            if (message != null)
                return message;
            else
                return string.Empty;
        }

        /// <summary>
        /// Both the error args and the Error-level trace are posted whether or not tracing is on.
        /// </summary>
        protected void onServerError(object sender, ServerErrorEventArgs e)
        {
            _eventBoard.PostEvent(this, new TcpServerErrorEventArgs(e.ServerName, e.ErrorMsg));
            _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(ServerSocketManager), "OnServerError", e.ErrorMsg, System.Diagnostics.TraceLevel.Error));
        }

        protected void onServerListening(object sender, ServerListeningEventArgs e)
        {
            // The AsyncServer's IsListening value is passed on as the listening args' IsConnected
            // flag.
            _eventBoard.PostEvent(this, new TcpServerListeningEventArgs(e.ServerName, e.IsListening));
            _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(ServerSocketManager), "OnServerListening", e.ServerName + " Status: " + e.IsListening.ToString(), System.Diagnostics.TraceLevel.Info));
        }

        protected void onServerDataReceived(object sender, ServerDataReceivedEventArgs e)
        {
            // The data event is always posted, but the Info-level trace of the raw data only while
            // _traceOn is set.
            _eventBoard.PostEvent(this, new TcpServerDataReceivedEventArgs(e.ServerName, e.RemoteEndPoint, e.ReceivedMsg));

            if (_traceOn)
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(Managers.ZALVERO.ServerSocketManager), "OnServerDataReceived", e.ServerName + " Connection End Point: " + e.RemoteEndPoint + " Data: " + e.ReceivedMsg, System.Diagnostics.TraceLevel.Info));
        }

        /// <summary>
        /// Connect and disconnect post the same args type, told apart by the IsConnected flag: true
        /// here, false in the handler below.
        /// </summary>
        protected void onClientConnectedToServer(object sender, ClientConnectedEventArgs e)
        {
            _eventBoard.PostEvent(this, new TcpServerConnectedEventArgs(e.ServerName, e.RemoteEndPoint, true));
            _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(ServerSocketManager), "OnServerClientConnected", e.ServerName + " Connection End Point: " + e.RemoteEndPoint.ToString(), System.Diagnostics.TraceLevel.Info));
        }

        protected void onClientDisConnectedFromServer(object sender, ClientDisConnectedEventArgs e)
        {
            _eventBoard.PostEvent(this, new TcpServerConnectedEventArgs(e.ServerName, e.RemoteEndPoint, false));
            _eventBoard.PostEvent(this, new TraceWriteEventArgs(nameof(ServerSocketManager), "OnServerClientDisConnected", e.ServerName + " Connection End Point: " + e.RemoteEndPoint.ToString(), System.Diagnostics.TraceLevel.Info));
        }
        #endregion
    }
}
