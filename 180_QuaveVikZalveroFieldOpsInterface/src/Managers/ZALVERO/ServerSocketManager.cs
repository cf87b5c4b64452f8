/*
 * Wraps an AsyncServer TCP listener and reposts its callbacks on a shared EventBoard as TcpServer
 * event args plus trace entries. The constructor registers this object as a board subscriber and
 * hooks the five server events and the 150 ms buffer timer. StartServer then sets address, port
 * and delimiters before listening, and StopServer closes the server and stops the timer. Outgoing
 * text is framed with the start and end delimiters and sent to one local port or broadcast, and
 * GetMessage cuts framed text out of _serverSocketBuffer under a lock. A TraceOnEventArgs on the
 * board turns the extra data tracing on or off.
 */
using System.Text;
using System.Net.Sockets;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.Managers.EventArgs;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.ServerSocket;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.ServerSocket.Enums;
using System;
using System.Timers;
using System.Threading;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.Managers.ZALVERO
{
    internal class ServerSocketManager : State.Generic.WeakEvents.Interfaces.IEventBoardSubscriber
    {
        #region - Private/Public Properties -

        private AsyncServer _asyncServer;
        private State.Generic.WeakEvents.EventBoard _eventBoard;

        private bool _traceOn;
        private string _serverName;
        private string _serverSocketBuffer;
        /// <summary>
        /// Both delimiters start empty; set them before StartServer, because that is where they are
        /// copied to the AsyncServer.
        /// </summary>
        private string _msgStartDelim = string.Empty;
        private string _msgEndDelim = string.Empty;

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

        #region - Public Funcs -

        /// <summary>
        /// Guards every read and rewrite of _serverSocketBuffer inside GetMessage.
        /// </summary>
        private Object _serverbufferLock = new object();
        private System.Timers.Timer _serverBufferTimer = new System.Timers.Timer(150);

        /// <summary>
        /// Subscribes to the board before creating the server, so trace-on events can reach this
        /// object even before StartServer runs.
        /// </summary>
        public ServerSocketManager(State.Generic.WeakEvents.EventBoard eventBoard, ServerDataFormatType serverDataFormatType)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _asyncServer = new AsyncServer(serverDataFormatType);
            _asyncServer.ServerError += onServerError;
            _asyncServer.ServerListening += onServerListening;
            _asyncServer.ServerDataReceived += onServerDataReceived;
            _asyncServer.ServerClientConnected += onClientConnectedToServer;
            _asyncServer.ServerClientDisConnected += onClientDisConnectedFromServer;

            _serverBufferTimer.Elapsed += new ElapsedEventHandler(OnTimerTick);
        }

        /// <summary>
        /// int.Parse throws FormatException on a non-numeric port and OverflowException on one
        /// beyond Int32, before any listening starts. The delimiters are copied at this point, so
        /// later changes to MsgStartDelim or MsgEndDelim do not reach the running server.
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

        /// <summary>
        /// Returns an empty string when no server object exists, and the server's own local address
        /// otherwise.
        /// </summary>
        public string LocalIPAddress()
        {
            if (_asyncServer != null)
            {
                return _asyncServer.GetLocalIPAddress();
            }

            return string.Empty;
        }

        public bool SendToSocket(string data, string remoteEndPoint)
        {
            bool isSent = false;

            try
            {
                byte[] _sendBuffer = Encoding.ASCII.GetBytes(_msgStartDelim + data + _msgEndDelim);
                if (string.IsNullOrEmpty(remoteEndPoint.Trim()) || remoteEndPoint == "0")
                {
                    _asyncServer.SendAsyncBroadcast(_sendBuffer);
                    isSent = true;
                }
                else
                {
                    remoteEndPoint = "127.0.0.1:" + remoteEndPoint.Trim();
                    _asyncServer.SendAsyncToCLient(remoteEndPoint, _sendBuffer);
                    isSent = true;
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ServerSocketManager", "SendToSocket", e.Message.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return isSent;
        }

        #endregion

        #region - Events -

        /// <summary>
        /// Reacts only to TraceOnEventArgs; every other event posted on the board is ignored here.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceOnEventArgs)
            {
                OnTraceOn(sender, (QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceOnEventArgs)e);
            }
        }

        protected void OnTraceOn(object sender, QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Disabling and re-enabling the timer restarts its 150 ms interval from this tick.
        /// </summary>
        private void OnTimerTick(Object source, ElapsedEventArgs e)
        {
            _serverBufferTimer.Enabled = false;
            _serverBufferTimer.Enabled = true;
        }

        /// <summary>
        /// Worked case with "[" and "]" as delimiters: the buffer "xx[abc]yy[de" is cut past the
        /// start to "abc]yy[de", then "abc" is returned and "yy[de" is kept for the next call. An
        /// empty string means that no complete message was found.
        /// </summary>
        private string GetMessage()
        {
            if (_serverSocketBuffer == null)
            {
                return "";
            }

            string acceptedMsg;

            lock (_serverbufferLock)
            {
                int startOfMessagePos = _serverSocketBuffer.IndexOf(_msgStartDelim);
                if (startOfMessagePos == -1)
                {
                    return "";
                }

                // The buffer is trimmed past the start delimiter before the end delimiter is
                // searched for.
                _serverSocketBuffer = _serverSocketBuffer.Substring(startOfMessagePos + _msgStartDelim.Length);

                int endOfMessagePos = _serverSocketBuffer.IndexOf(_msgEndDelim);
                if (endOfMessagePos == -1)
                {
                    return "";
                }

                acceptedMsg = _serverSocketBuffer.Substring(0, endOfMessagePos);
                _serverSocketBuffer = _serverSocketBuffer.Substring(endOfMessagePos + _msgEndDelim.Length);

                if (_traceOn)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ServerSocketManager", "GetMessage - MessageFound", acceptedMsg + "<end>", System.Diagnostics.TraceLevel.Verbose));
                }
            }

            return acceptedMsg ?? "";
        }

        /// <summary>
        /// Posts a typed error event for listeners, then an Error-level trace with the same text.
        /// </summary>
        protected void onServerError(object sender, ServerErrorEventArgs e)
        {
            _eventBoard.PostEvent(this, new TcpServerErrorEventArgs(e.ServerName, e.ErrorMsg));
            _eventBoard.PostEvent(this, new TraceWriteEventArgs("ServerSocketManager", "OnServerError", e.ErrorMsg, System.Diagnostics.TraceLevel.Error));
        }

        protected void onServerListening(object sender, ServerListeningEventArgs e)
        {
            _eventBoard.PostEvent(this, new TcpServerListeningEventArgs(e.ServerName, e.IsListening));
            _eventBoard.PostEvent(this, new TraceWriteEventArgs("ServerSocketManager", "OnServerListening", e.ServerName + " Status: " + e.IsListening.ToString(), System.Diagnostics.TraceLevel.Info));
        }

        /// <summary>
        /// Always forwards the data, but adds the trace entry with the full payload only while
        /// tracing is on.
        /// </summary>
        protected void onServerDataReceived(object sender, ServerDataReceivedEventArgs e)
        {
            _eventBoard.PostEvent(this, new TcpServerDataReceivedEventArgs(e.ServerName, e.RemoteEndPoint, e.ReceivedMsg));

            if (_traceOn)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ServerSocketManager", "OnServerDataReceived", e.ServerName + " Connection End Point: " + e.RemoteEndPoint + " Data: " + e.ReceivedMsg, System.Diagnostics.TraceLevel.Info));
            }
        }

        /// <summary>
        /// Connect and disconnect both post TcpServerConnectedEventArgs; only the flag differs,
        /// true here and false below.
        /// </summary>
        protected void onClientConnectedToServer(object sender, ClientConnectedEventArgs e)
        {
            _eventBoard.PostEvent(this, new TcpServerConnectedEventArgs(e.ServerName, e.RemoteEndPoint, true));
            _eventBoard.PostEvent(this, new TraceWriteEventArgs("ServerSocketManager", "OnServerClientConnected", e.ServerName + " Connection End Point: " + e.RemoteEndPoint.ToString(), System.Diagnostics.TraceLevel.Info));
        }

        protected void onClientDisConnectedFromServer(object sender, ClientDisConnectedEventArgs e)
        {
            _eventBoard.PostEvent(this, new TcpServerConnectedEventArgs(e.ServerName, e.RemoteEndPoint, false));
            _eventBoard.PostEvent(this, new TraceWriteEventArgs("ServerSocketManager", "OnServerClientDisConnected", e.ServerName + " Connection End Point: " + e.RemoteEndPoint.ToString(), System.Diagnostics.TraceLevel.Info));
        }

        #endregion
    }
}
