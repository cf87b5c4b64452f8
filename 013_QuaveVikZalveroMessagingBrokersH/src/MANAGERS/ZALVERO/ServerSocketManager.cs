/*
 * Runs a TCP listener through AsyncServer and relays its activity onto an EventBoard as this
 * module's event types, each paired with a trace entry. The constructor subscribes to the board
 * and wires the server's error, listening, data, connect and disconnect events. StartServer copies
 * the name, address, port and delimiters into the server and begins listening, and StopServer
 * closes it. SendToSocket wraps outgoing text in the delimiters. A TraceOn event from the board
 * toggles the verbose traces.
 */
using System;
using System.Text;
using System.Diagnostics;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Common.AsyncSockets.Enums;
using System.Net.Sockets;
using QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPServer;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs;
using System.Timers;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.ZALVERO
{
    class ServerSocketManager : QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces.IEventBoardSubscriber
    {
        #region Private Members

        private AsyncServer _asyncServer;
        private EventBoard _eventBoard;
        /// <summary>
        /// Set only from TraceOnEventArgs. When false, the received-data and message-found traces
        /// are skipped, while error, listening and connection traces are still posted.
        /// </summary>
        private bool _traceOn;
        private string _serverName;
        /// <summary>
        /// Text from which GetMessage cuts delimited messages; it is reassigned under
        /// _serverbufferLock.
        /// </summary>
        private string _serverSocketBuffer;
        /// <summary>
        /// Prefixed to every outgoing message by SendToSocket and searched for by GetMessage.
        /// </summary>
        private string _msgStartDelim = string.Empty;
        private string _msgEndDelim = string.Empty;
        private object _serverbufferLock = new object();
        private System.Timers.Timer _serverBufferTimer = new System.Timers.Timer(150);
        #endregion

        #region Public Properties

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

        #region Public Methods

        /// <summary>
        /// Subscribing first lets TraceOn events reach EventBoard_EventPosted from construction
        /// onward. The AsyncServer is created once here with the given data format, and StartServer
        /// and StopServer act on that same instance.
        /// </summary>
        public ServerSocketManager(EventBoard eventBoard, DataFormatType serverDataFormatType)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _asyncServer = new AsyncServer(serverDataFormatType);
            _asyncServer.ServerError += new ServerErrorEventHandler(onServerError);
            _asyncServer.ServerListening += new ServerListeningEventHandler(onServerListening);
            _asyncServer.ServerDataReceived += new ServerDataReceivedEventHandler(onServerDataReceived);
            _asyncServer.ServerClientConnected += new ClientConnectedEventHandler(onClientConnectedToServer);
            _asyncServer.ServerClientDisConnected += new ClientDisConnectedEventHandler(onClientDisConnectedFromServer);
            _serverBufferTimer.Elapsed += new ElapsedEventHandler(OnTimerTick);
        }


        public void StartServer(string serverName, string serverListenIPAddress, string serverListenPort)
        {
            // Any failure is caught and posted as an error trace, including Int32.Parse rejecting
            // a non-numeric port such as "80a". Because parsing comes before ServerStartListening,
            // such a port leaves the server not listening and the timer unchanged.
            try
            {
                _serverName = serverName;
                _asyncServer.ServerName = serverName;
                _asyncServer.ListenIPAddress = serverListenIPAddress;
                _asyncServer.ListenPort = Int32.Parse(serverListenPort);
                // The server receives copies of the delimiters only here, so set them through the
                // properties before calling StartServer.
                _asyncServer.MsgStartDelim = _msgStartDelim;
                _asyncServer.MsgEndDelim = _msgEndDelim;
                _asyncServer.ServerStartListening(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                _serverBufferTimer.Enabled = true;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ServerSocketManager", "StartServer", ex.Message.ToString(), TraceLevel.Error));
            }
        }

        public void StopServer()
        {
            // Errors from ServerClose are traced rather than rethrown, and in that case the line
            // disabling the timer is skipped.
            try
            {
                _asyncServer.ServerClose();
                _serverBufferTimer.Enabled = false; 
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ServerSocketManager", "StopServer", ex.Message.ToString(), TraceLevel.Error));
            }

        }

        public string LocalIPAddress()
        {
            if (_asyncServer != null)
            {
                return _asyncServer.GetLocalIPAddress();
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns true once the data has been handed to AsyncServer without throwing. Returns
        /// false if building or sending threw, after posting the failure as an error trace.
        /// </summary>
        public bool SendToSocket(string data, string remoteEndPoint)
        {
            bool status = false;

            try
            {
                // With start delimiter "<" and end delimiter ">", data "ABC" becomes "<ABC>".
                // ASCII encoding turns any non-ASCII character into "?".
                String fullData = _msgStartDelim + data + _msgEndDelim;
                byte[] dataBuffer = ASCIIEncoding.ASCII.GetBytes(fullData);

                // Add the localhost address since when we are sending data to the socket, we are not giving the local address
                remoteEndPoint = "127.0.0.1:" + remoteEndPoint.Trim();
                _asyncServer.SendAsyncToCLient(remoteEndPoint, dataBuffer);

                status = true;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ServerSocketManager", "SendToSocket", ex.Message.ToString(), TraceLevel.Error));
            }

            return status;
        }


        #endregion

        #region Private Methods

        /// <summary>
        /// Handles every event the board delivers to this subscriber; only TraceOnEventArgs is
        /// acted on and every other type is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }



        private void OnTimerTick(Object source, ElapsedEventArgs e)
        {
            _serverBufferTimer.Enabled = false;

            _serverBufferTimer.Enabled = true;
        }

        /// <summary>
        /// Under the lock, drops everything up to and including the first start delimiter, returns
        /// the text before the next end delimiter, and keeps what follows. Example with "&lt;" and
        /// "&gt;": buffer "xx&lt;AB&gt;CD&lt;E" yields "AB" and leaves "CD&lt;E". The next call
        /// drops "CD&lt;", finds no end delimiter, returns "" and leaves "E".
        /// </summary>
        private string GetMessage()
        {
            if (_serverSocketBuffer == null)
            {
                return "";
            }
            string message;

            lock (_serverbufferLock)
            {
                int index = _serverSocketBuffer.IndexOf(_msgStartDelim);
                // With no start delimiter the buffer is left as it is and an empty string is
                // returned.
                if (index == -1)
                {
                    return "";
                }
                _serverSocketBuffer = _serverSocketBuffer.Substring(index + _msgStartDelim.Length);

                index = _serverSocketBuffer.IndexOf(_msgEndDelim);

                if (index == -1)
                {
                    return "";
                }

                message = _serverSocketBuffer.Substring(0, index);

                _serverSocketBuffer = _serverSocketBuffer.Substring(index + _msgEndDelim.Length);

                if (_traceOn)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ServerSocketManager", "GetMessage - MessageFound", message + "<end>", TraceLevel.Verbose));
                }
            }

            if (message != null)
            {
                return message;
            }
            else
            {
                return "";
            }
        }


        protected void onServerError(object sender, ServerErrorEventArgs e)
        {
            // Each library callback below posts this module's event type first and then a trace.
            // The library's server name becomes the ServerID.
            _eventBoard.PostEvent(this, new TcpServerErrorEventArgs(e.ServerName, e.ErrorMsg));

            _eventBoard.PostEvent(this, new TraceWriteEventArgs("ServerSocketManager", "OnServerError", e.ErrorMsg, TraceLevel.Error));
        }

        protected void onServerListening(object sender, ServerListeningEventArgs e)
        {
            _eventBoard.PostEvent(this, new TcpServerListeningEventArgs(e.ServerName, e.IsListening));

            _eventBoard.PostEvent(this, new TraceWriteEventArgs("ServerSocketManager", "OnServerListening", e.ServerName + " Status: " + e.IsListening.ToString(), TraceLevel.Info));
        }

        protected void onServerDataReceived(object sender, ServerDataReceivedEventArgs e)
        {
            // The received text is forwarded exactly as AsyncServer delivered it; no delimiter
            // parsing happens here.
            _eventBoard.PostEvent(this, new TcpServerDataReceivedEventArgs(e.ServerName, e.RemoteEndPoint, e.ReceivedMsg));

            if (_traceOn)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ServerSocketManager", "OnServerDataReceived", e.ServerName + " Connection End Point: " + e.RemoteEndPoint + " Data: " + e.ReceivedMsg, TraceLevel.Info));
            }
        }

        protected void onClientConnectedToServer(object sender, ClientConnectedEventArgs e)
        {
            // Connect and disconnect share TcpServerConnectedEventArgs and differ only in the true
            // or false flag.
            _eventBoard.PostEvent(this, new TcpServerConnectedEventArgs(e.ServerName, e.RemoteEndPoint, true));

            _eventBoard.PostEvent(this, new TraceWriteEventArgs("ServerSocketManager", "OnServerClientConnected", e.ServerName + " Connection End Point: " + e.RemoteEndPoint.ToString(), TraceLevel.Info));
        }

        protected void onClientDisConnectedFromServer(object sender, ClientDisConnectedEventArgs e)
        {
            _eventBoard.PostEvent(this, new TcpServerConnectedEventArgs(e.ServerName, e.RemoteEndPoint, false));

            _eventBoard.PostEvent(this, new TraceWriteEventArgs("ServerSocketManager", "OnServerClientDisConnected", e.ServerName + " Connection End Point: " + e.RemoteEndPoint.ToString(), TraceLevel.Info));
        }



        #endregion
    }
}
