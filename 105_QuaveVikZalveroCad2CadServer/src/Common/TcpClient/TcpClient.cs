using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using QuaveVik.Zalvero.Cad2Cad.Server.Models.Cad2Cad;

namespace QuaveVik.Zalvero.Cad2Cad.Server.Common.TcpClient
{
    /// <summary>
    /// The chat connection of TcpClientManager to the local switch: sends framed text and raises
    /// ReceivedPacket once a read holds both StartOfText and EndOfText (on the pattern of the MelmeDor
    /// server's TcpClient; the debug flag comes from the API's system settings).
    /// </summary>
    public class TcpClient : INotifyPropertyChanged
    {
        Socket _clientSocket;
        DataFormatType _dataFormatType;
        TraceSource _tcpErrorLogSource = new TraceSource("TcpErrorLogSource", SourceLevels.All);
        TraceSource _tcpTraceLogSource = new TraceSource("TcpTraceLogSource", SourceLevels.All);
        bool _isDebug;
        string _receivedPacket;

        public TcpClient(DataFormatType dataFormatType, Api modelApi)
        {
            _dataFormatType = dataFormatType;
            _isDebug = !String.IsNullOrEmpty(modelApi.SystemSettings.IsDebugInternalChat.Value)
                && Convert.ToBoolean(modelApi.SystemSettings.IsDebugInternalChat.Value);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string StartOfText { get; set; }
        public string EndOfText { get; set; }
        public bool IsConnected { get; private set; }

        public string ReceivedPacket
        {
            get { return _receivedPacket; }
            private set
            {
                _receivedPacket = value;
                if (_isDebug)
                {
                    _tcpTraceLogSource.TraceEvent(TraceEventType.Information, 3, "TcpClient - Received packet {0}", value);
                }
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("ReceivedPacket"));
                }
            }
        }

        Encoding TextEncoding
        {
            get { return _dataFormatType == DataFormatType.BYTE ? new UnicodeEncoding(false, false) : Encoding.ASCII; }
        }

        public void ConnectByIPAddress(string iPAddress, int port)
        {
            try
            {
                _clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                _clientSocket.Connect(new IPEndPoint(IPAddress.Parse(iPAddress), port));
                IsConnected = true;
                Socket socket = _clientSocket;
                new Thread(() => Receive(socket)) { IsBackground = true }.Start();
            }
            catch (Exception ex)
            {
                IsConnected = false;
                _tcpErrorLogSource.TraceEvent(TraceEventType.Error, 1, "TcpClient - Error {0}", ex.Message);
            }
        }

        public void Send(string data)
        {
            byte[] bytes = TextEncoding.GetBytes(data);
            _clientSocket.Send(bytes);
        }

        public void Disconnect(bool reUse)
        {
            IsConnected = false;
            try
            {
                _clientSocket.Shutdown(SocketShutdown.Both);
            }
            catch (SocketException) { }
            _clientSocket.Close();
        }

        void Receive(Socket socket)
        {
            StringBuilder text = new StringBuilder();
            byte[] buffer = new byte[2048];
            // One decoder for the connection keeps a BYTE character split across reads whole.
            Decoder decoder = TextEncoding.GetDecoder();
            try
            {
                int read;
                while ((read = socket.Receive(buffer)) > 0)
                {
                    char[] chars = new char[decoder.GetCharCount(buffer, 0, read)];
                    text.Append(chars, 0, decoder.GetChars(buffer, 0, read, chars, 0));
                    string received = text.ToString();
                    if (received.Contains(StartOfText) && received.Contains(EndOfText))
                    {
                        text.Length = 0;
                        ReceivedPacket = received;
                    }
                }
            }
            catch (Exception ex)
            {
                _tcpErrorLogSource.TraceEvent(TraceEventType.Error, 1, "TcpClient - Error {0}", ex.Message);
            }
            IsConnected = false;
        }
    }
}
