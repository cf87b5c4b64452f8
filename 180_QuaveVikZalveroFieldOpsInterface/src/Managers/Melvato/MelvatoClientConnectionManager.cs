using QuaveVik.Zalvero.FieldOps.Business.WEB.EventArgs;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.Managers.EventArgs;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.Managers.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.ServerSocket.Enums;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.Managers.Melvato
{
    /// <summary>
    /// The local clients' side of the interface (the MelmeDor/Cad2Cad chat clients of 076/105 connect to 127.0.0.1:8995,
    /// STX/ETX framed XML), on the pattern of the cross agency connection manager: what a client sends on the client socket
    /// goes to MelvatoReceiveMsgProcessor with the client's port as handle and on to the switch; switch data for the clients
    /// (SwitchToWebDataEventArgs of 107's query processor) goes to MelvatoSendMsgProcessor; what those post as
    /// WebSendEventArgs goes back to the client's socket.
    /// </summary>
    public class MelvatoClientConnectionManager : IEventBoardSubscriber
    {
        private const string _clientSocketName = "FieldOpsClientSocket";
        private MelvatoReceiveMsgProcessor _receiveMsgProcessor;
        private MelvatoSendMsgProcessor _sendMsgProcessor;
        private ServerSocketManager _clientSocket;

        public MelvatoClientConnectionManager(Utils utils, EventBoard eventBoard, ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct)
        {
            _receiveMsgProcessor = new MelvatoReceiveMsgProcessor(utils, eventBoard) { ZalveroInterfaceSettingsStruct = zalveroInterfaceSettingsStruct };
            _sendMsgProcessor = new MelvatoSendMsgProcessor(utils, eventBoard);
            _clientSocket = new ServerSocketManager(eventBoard, ServerDataFormatType.ASCII) { MsgStartDelim = "\u0002", MsgEndDelim = "\u0003" };
            eventBoard.AddSubscriber(this);
        }

        public void DoStartup(string port)
        {
            _clientSocket.StartServer(_clientSocketName, "127.0.0.1", port);
        }

        public void DoShutdown()
        {
            _clientSocket.StopServer();
        }

        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            TcpServerDataReceivedEventArgs received = e as TcpServerDataReceivedEventArgs;
            if (received != null && received.ServerID == _clientSocketName)
            {
                _receiveMsgProcessor.ProcessWebXMLMessage(received.DataReceived, received.RemoteAddress.Substring(received.RemoteAddress.LastIndexOf(':') + 1));
            }
            else if (e is SwitchToWebDataEventArgs)
            {
                _sendMsgProcessor.ProcessSwitchToWebMessage(((SwitchToWebDataEventArgs)e).Msgdata);
            }
            else if (e is WebSendEventArgs)
            {
                _clientSocket.SendToSocket(((WebSendEventArgs)e).Msgdata, ((WebSendEventArgs)e).SendSocketHandle);
            }
        }
    }
}
