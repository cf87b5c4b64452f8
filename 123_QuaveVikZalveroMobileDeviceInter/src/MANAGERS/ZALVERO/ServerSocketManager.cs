using System.Net.Sockets;

using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MANAGERS.EventArgs;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.ServerSocket;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.ServerSocket.Enums;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MANAGERS.ZALVERO
{
    /// <summary>
    /// Runs an AsyncServer under a name and posts what it reports on the event board as TcpServer* events
    /// carrying that name as ServerID.
    /// </summary>
    public class ServerSocketManager
    {
        private EventBoard _eventBoard;
        private AsyncServer _server;
        private string _serverID = string.Empty;

        public string MsgStartDelim { get; set; }
        public string MsgEndDelim { get; set; }

        public ServerSocketManager(EventBoard eventBoard, ServerDataFormatType serverDataFormatType)
        {
            _eventBoard = eventBoard;
            _server = new AsyncServer(serverDataFormatType);
            _server.ServerClientConnected += (s, e) => _eventBoard.PostEvent(this, new TcpServerConnectedEventArgs(_serverID, e.RemoteEndPoint, true));
            _server.ServerClientDisConnected += (s, e) => _eventBoard.PostEvent(this, new TcpServerConnectedEventArgs(_serverID, e.RemoteEndPoint, false));
            _server.ServerDataReceived += (s, e) => _eventBoard.PostEvent(this, new TcpServerDataReceivedEventArgs(_serverID, e.RemoteEndPoint, e.ReceivedMsg));
            _server.ServerDataSent += (s, e) => _eventBoard.PostEvent(this, new TcpServerDataSentEventArgs(_serverID, e.RemoteEndPoint, e.SentMsg));
            _server.ServerError += (s, e) => _eventBoard.PostEvent(this, new TcpServerErrorEventArgs(_serverID, e.ErrorMsg));
            _server.ServerListenerError += (s, e) => _eventBoard.PostEvent(this, new TcpServerErrorEventArgs(_serverID, e.ErrorMsg));
        }

        public string LocalIPAddress()
        {
            return _server.GetLocalIPAddress();
        }

        public void StartServer(string serverID, string ipAddress, string port)
        {
            _serverID = serverID;
            _server.ServerName = serverID;
            _server.MsgStartDelim = MsgStartDelim;
            _server.MsgEndDelim = MsgEndDelim;
            _server.ListenIPAddress = ipAddress;
            _server.ListenPort = int.Parse(port);
            _server.ServerStartListening(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        }

        /// <summary>
        /// Sends data, framed with the delimiters, to the connected client on 127.0.0.1 whose port is remotePort;
        /// with no port (a chat message names no device socket) to every connected client.
        /// </summary>
        public void SendToSocket(string data, string remotePort)
        {
            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(MsgStartDelim + data + MsgEndDelim);
            if (string.IsNullOrEmpty(remotePort.Trim()))
                _server.SendAsyncBroadcast(bytes);
            else
                _server.SendAsyncToCLient("127.0.0.1:" + remotePort.Trim(), bytes);
        }

        public void StopServer()
        {
            _server.ServerClose();
        }
    }
}
