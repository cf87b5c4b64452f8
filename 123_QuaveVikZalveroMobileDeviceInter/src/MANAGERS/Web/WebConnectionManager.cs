using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MANAGERS.EventArgs;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MANAGERS.ZALVERO;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.ServerSocket.Enums;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using SwitchToWebDataEventArgs = QuaveVik.Zalvero.FieldOps.Business.WEB.EventArgs.SwitchToWebDataEventArgs;
using WebSendEventArgs = QuaveVik.Zalvero.MobileDevice.Business.WEB.EventArgs.WebSendEventArgs;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MANAGERS.Web
{
    /// <summary>
    /// The device side of the interface, on the pattern of the cross agency connection manager: device messages (STX/ETX
    /// framed XML) received on the web server socket go to WebReceiveMsgProcessor with the device's port as handle; switch
    /// data for the web goes to WebSendMsgProcessor; what those post as WebSendEventArgs goes back to the device's socket.
    /// </summary>
    public class WebConnectionManager : IEventBoardSubscriber
    {
        private const string _webSocketName = "MobileDeviceWebSocket";
        private EventBoard _eventBoard;
        private WebReceiveMsgProcessor _webReceiveMsgProcessor;
        private WebSendMsgProcessor _webSendMsgProcessor;
        private ServerSocketManager _webDataSocket;

        internal WebConnectionManager(EventBoard eventBoard, WebReceiveMsgProcessor webReceiveMsgProcessor, WebSendMsgProcessor webSendMsgProcessor)
        {
            _eventBoard = eventBoard;
            _webReceiveMsgProcessor = webReceiveMsgProcessor;
            _webSendMsgProcessor = webSendMsgProcessor;
            _webDataSocket = new ServerSocketManager(eventBoard, ServerDataFormatType.ASCII) { MsgStartDelim = "\u0002", MsgEndDelim = "\u0003" };
            _eventBoard.AddSubscriber(this);
        }

        public void DoStartup(string port)
        {
            _webDataSocket.StartServer(_webSocketName, "127.0.0.1", port);
        }

        public void DoShutdown()
        {
            _webDataSocket.StopServer();
        }

        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            TcpServerDataReceivedEventArgs received = e as TcpServerDataReceivedEventArgs;
            if (received != null && received.ServerID == _webSocketName)
            {
                _webReceiveMsgProcessor.ProcessWebXMLMessage(received.DataReceived, received.RemoteAddress.Substring(received.RemoteAddress.LastIndexOf(':') + 1));
            }
            else if (e is SwitchToWebDataEventArgs)
            {
                _webSendMsgProcessor.ProcessSwitchToWebMessage(((SwitchToWebDataEventArgs)e).Msgdata);
            }
            else if (e is WebSendEventArgs)
            {
                _webDataSocket.SendToSocket(((WebSendEventArgs)e).Msgdata, ((WebSendEventArgs)e).SendSocketHandle);
            }
        }
    }
}
