/*
 * Bridges chat text between the CAD packet managers and a TCP connection to port 8995 on the local
 * machine. ChatMessage changes on the inbound manager are framed with the client's StartOfText and
 * EndOfText strings and sent while connected. Text received from the connection has those framing
 * characters removed when both are present, then goes to the outbound manager's transform as a
 * chat. The constructor wires both directions and creates the client; StartUp connects or
 * reconnects, and Shutdown disconnects.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.ComponentModel;
using QuaveVik.Zalvero.CadEx.Server.Common.Helpers;
using QuaveVik.Zalvero.CadEx.Server.Common.TcpClient;

namespace QuaveVik.Zalvero.CadEx.Server.Managers
{
    public class TcpClientManager
    {
        private TraceSource _tcpTraceLogSource;
        private TraceSource _tcpErrorLogSource;

        private Boolean _isDebug = false;

        private CadPacketManagerInbound _cadPacketManagerInbound;
        private CadPacketManagerOutbound _cadPacketManagerOutbound;
        private XMLHelper xMLHelper;

        private TcpClient _tcpClient;

        /// <summary>
        /// Sends only while connected. A ChatMessage raised while disconnected is not kept for a
        /// later send.
        /// </summary>
        private void OnCadPacketManagerInboundPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ChatMessage")                              
            {
                if (_tcpClient != null && _tcpClient.IsConnected)
                {
                    _tcpClient.Send(_tcpClient.StartOfText + _cadPacketManagerInbound.ChatMessage + _tcpClient.EndOfText);
                }
            }
        }

        /// <summary>
        /// Only ReceivedPacket triggers work. The other property names are accepted and ignored.
        /// </summary>
        protected void OnTcpClientPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                switch (e.PropertyName)
                {
                    case "SentPacket":
                        {
                            break;
                        }

                    case "SessionID":
                        {
                            break;
                        }

                    case "ReceivedPacket":
                        {
                            ProcessChatMessageFromSwitch(_tcpClient.ReceivedPacket);
                            break;
                        }

                    case "CommunicationState":
                        {
                            break;
                        }

                    case "Error":
                        {
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                _tcpErrorLogSource.TraceEvent(TraceEventType.Error, (int)TcpErrorLogEventIds.TcpError, "{0}", new object[] { ex.Message }); 
            }
        }

        private void ProcessChatMessageFromSwitch(string message)
        {
            try
            {
                // Both characters must appear before any are removed. Every occurrence is then
                // stripped, not just a leading and trailing pair, and text with only one of them
                // passes unchanged. These are the same characters set as StartOfText and EndOfText
                // in SetupTcpClient.
                if (message.Contains(Convert.ToString((char)int.Parse("02", System.Globalization.NumberStyles.AllowHexSpecifier))) && message.Contains(Convert.ToString((char)int.Parse("03", System.Globalization.NumberStyles.AllowHexSpecifier))))
                {
                    message = message.Replace(Convert.ToString((char)int.Parse("02", System.Globalization.NumberStyles.AllowHexSpecifier)), "");
                    message = message.Replace(Convert.ToString((char)int.Parse("03", System.Globalization.NumberStyles.AllowHexSpecifier)), "");
                }
                
                // Apart from message, every argument is a fixed literal, so each received chat
                // reaches the transform with the same remaining values.
                _cadPacketManagerOutbound._transformManager.DoTransformChat(message, "0", "None", "", "Zalvero", "", "", "Zalvero", "", "", "", "", "", "");
            }
            catch (Exception ex)
            {
                _tcpErrorLogSource.TraceEvent(TraceEventType.Error, (int)TcpErrorLogEventIds.TcpError, "{0}", new object[] { ex.Message }); 
            }
        }

        public TcpClientManager(CadPacketManagerInbound cadPacketManagerInbound, CadPacketManagerOutbound cadPacketManagerOutbound)
        {
            _tcpTraceLogSource = new TraceSource("TcpTraceLogSource", SourceLevels.All);
            _tcpErrorLogSource = new TraceSource("TcpErrorLogSource", SourceLevels.All);

            _isDebug = Convert.ToBoolean(AppConfigIO.GetXMLSetting("IsDebugInternalChat"));

            _cadPacketManagerInbound = cadPacketManagerInbound;
            _cadPacketManagerInbound.PropertyChanged += new PropertyChangedEventHandler(OnCadPacketManagerInboundPropertyChanged);

            _cadPacketManagerOutbound = cadPacketManagerOutbound;

            xMLHelper = new XMLHelper();

            // Creates and configures the client but does not connect. StartUp must be called to
            // open the connection.
            SetupTcpClient();
        }

        private void SetupTcpClient()
        {
            try
            {
                _tcpClient = new TcpClient(DataFormatType.ASCII);
                _tcpClient.PropertyChanged += new PropertyChangedEventHandler(OnTcpClientPropertyChanged);
                // Single characters built from hex text. The same two characters are stripped from
                // received text in ProcessChatMessageFromSwitch.
                _tcpClient.StartOfText = Convert.ToString((char)int.Parse("02", System.Globalization.NumberStyles.AllowHexSpecifier));
                _tcpClient.EndOfText = Convert.ToString((char)int.Parse("03", System.Globalization.NumberStyles.AllowHexSpecifier));    
            }
            catch (Exception ex)
            {
                _tcpErrorLogSource.TraceEvent(TraceEventType.Error, (int)TcpErrorLogEventIds.TcpError, "{0}", new object[] { ex.Message }); 
            }
        }

        /// <summary>
        /// Disconnects first when already connected, so calling StartUp again reconnects. Nothing
        /// happens if SetupTcpClient failed and left _tcpClient null, and connection errors are
        /// logged.
        /// </summary>
        public void StartUp()
        {
            try
            {
                if (_tcpClient != null)
                {
                    if (_tcpClient.IsConnected)
                    {
                        _tcpClient.Disconnect(false);
                    }

                    _tcpClient.ConnectByIPAddress("127.0.0.1", 8995);
                }
            }
            catch (Exception ex)
            {
                _tcpErrorLogSource.TraceEvent(TraceEventType.Error, (int)TcpErrorLogEventIds.TcpError, "{0}", new object[] { ex.Message }); 
            }
        }

        /// <summary>
        /// Disconnects but keeps the client and its PropertyChanged handler, so a later StartUp can
        /// reconnect with the same setup.
        /// </summary>
        public void Shutdown()
        {
            try
            {
                if (_tcpClient != null)
                {
                    if (_tcpClient.IsConnected)
                    {
                        _tcpClient.Disconnect(false);
                    }
                }
            }
            catch (Exception ex)
            {
                _tcpErrorLogSource.TraceEvent(TraceEventType.Error, (int)TcpErrorLogEventIds.TcpError, "{0}", new object[] { ex.Message }); 
            }
        }
    }
}
