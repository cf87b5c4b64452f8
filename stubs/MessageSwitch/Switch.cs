// Stand-in for the ZALVERO message switch: the product's own server that the interfaces (080, 013, 108,
// 123, 180, 067, 184, 046, 110, 170) connect to over TCP. It is not in this repository, so this small
// server takes its place on 127.0.0.1. The format is the one the clients build and parse:
// - a frame is STX ... ETX; the settings' default delimiters put the text markers "ZALVERO" after STX and
//   "CMI" before ETX (039/075 ZalveroInterfaceSettings SetAdvancedMessageSettingDefaults); 170 sends bare
//   STX/ETX. Each connection is answered with the delimiters it uses.
// - inside is a ZALVERO message record of 178: the header MsgZALVEROMessageString (version "2.1", 170
//   characters) or MsgZALVEROMessageV2String ("3.0", 326 characters), then mhMsgBodyLength characters of
//   body. Senders trim the record and put "N" before the end delimiter: 039 on every message, 013/108/123/
//   180 on type 100 (their ZalveroSwitchManager.OnSendMessageToZalveroSwitch). The switch forwards the
//   record whole, without the "N", since receivers strip the delimiters and check the body length.
// - a message goes to the connection known by its mhDeviceIDTo; a connection is known by the
//   mhDeviceIDFrom of what it sends and by the user of its ClientLogOn.
// - frames are written in Latin-1, except on the pipe of a workstation named in Utf16Workstations (its
//   InitSwitchConnection's mhDeviceIDFrom): 107's pipe interfaces (123, 108, 180) read their data socket as
//   UTF-16LE (ServerDataFormatType.BYTE), where 013 reads ASCII and 080 (no pipe) ASCII.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.MessageSwitch
{
    /// <summary>
    /// One ZALVERO message: a V1 or V2 header record of 178 whose VarPortion is the body.
    /// </summary>
    public class SwitchMessage
    {
        public const string Stx = "\u0002";
        public const string Etx = "\u0003";
        public const string StartMark = "ZALVERO";
        public const string EndMark = "CMI";

        public IZalveroCommonObject Header;

        public string this[string field]
        {
            get { return Header.tGetFieldValue(Header.tFieldByName(field)).Trim(); }
            set { Header.tSetFieldValue(Header.tFieldByName(field), value); }
        }

        public int Type { get { return int.Parse(this["mhMsgType"]); } }

        public string Body { get { return Header.tGetFieldValue(Header.tFieldByName("VarPortion")); } }

        public string Record { get { return Header.tRecBuffer; } }

        public static IZalveroCommonObject NewHeader(string version)
        {
            return version == "3.0" ? new MsgZALVEROMessageV2String() : new MsgZALVEROMessageString();
        }

        /// <summary>
        /// Reads the text between the delimiters. Gives null and the reason when it is no ZALVERO message.
        /// </summary>
        public static SwitchMessage Parse(string content, out string error)
        {
            error = null;
            SwitchMessage m = new SwitchMessage { Header = NewHeader(content.Length >= 5 ? content.Substring(0, 5).Trim() : "") };
            m.Header.tRecBuffer = content;
            int type, bodyLength;
            if (!int.TryParse(m["mhMsgType"], out type) || !int.TryParse(m["mhMsgBodyLength"], out bodyLength) || bodyLength < 0)
            {
                error = "no ZALVERO message header (message type and body length must be numbers)";
                return null;
            }
            int full = m.Header.tFixedRecLen + bodyLength;
            if ((m["mhMSGVersion"] == "3.0" || type == (int)ZalveroMessageType.InitSwitchConnection) && content.EndsWith("N", StringComparison.Ordinal) && content.Length != full)
            {
                content = content.Substring(0, content.Length - 1);
            }
            if (content.Length > full)
            {
                error = "message longer than its header says (body length " + bodyLength + ")";
                return null;
            }
            m.Header.tRecBuffer = content.PadRight(full);
            return m;
        }

        public static SwitchMessage Create(string version, int type, string msgID, string from, string to, string body)
        {
            SwitchMessage m = new SwitchMessage { Header = NewHeader(version) };
            m["mhMSGVersion"] = version;
            m["mhPriority"] = string.Format("{0}", (int)ZalveroMsgPriorityLevelType.System);
            m["mhDeliveryFlag"] = string.Format("{0}", (int)ZalveroMsgDeliveryFlagType.NoNotify);
            m["mhAdditionalHeaders"] = "0";
            m["mhMsgType"] = string.Format("{0}", type);
            m["mhMsgID"] = msgID;
            m["mhDeviceIDFrom"] = from;
            m["mhDeviceIDTo"] = to;
            m["mhMsgBodyLength"] = string.Format("{0}", body.Length);
            m["VarPortion"] = body;
            return m;
        }

        /// <summary>
        /// A reply goes back the way the message came, as the clients' SwapHeaderInfo builds theirs.
        /// </summary>
        public SwitchMessage Reply(ZalveroMessageType type, string msgID, string body)
        {
            SwitchMessage r = Create(this["mhMSGVersion"], (int)type, msgID, this["mhDeviceIDTo"], this["mhDeviceIDFrom"], body);
            r["mhZALVERORoutingAgencyFrom"] = this["mhZALVERORoutingAgencyTo"];
            r["mhZALVERORoutingAgencyTo"] = this["mhZALVERORoutingAgencyFrom"];
            r["mhMsgRefID"] = this["mhMsgID"];
            r["mhUnitID"] = this["mhUnitID"];
            r["mhLogOnID"] = this["mhLogOnID"];
            return r;
        }

        public override string ToString()
        {
            return string.Format("type {0} id {1} from {2} to {3} ref {4}: {5}", this["mhMsgType"], this["mhMsgID"],
                this["mhDeviceIDFrom"], this["mhDeviceIDTo"], this["mhMsgRefID"], Body.TrimEnd());
        }
    }

    /// <summary>
    /// Cuts a stream into the texts between STX and ETX. Broken tells that a start of text before the
    /// returned frame never got its end.
    /// </summary>
    public class FrameReader
    {
        public static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        private readonly Stream _stream;
        private readonly StringBuilder _pending = new StringBuilder();
        private readonly byte[] _buffer = new byte[8192];

        public bool Broken;

        public FrameReader(Stream stream)
        {
            _stream = stream;
        }

        public string Next()
        {
            while (true)
            {
                string text = _pending.ToString();
                int end = text.IndexOf(SwitchMessage.Etx[0]);
                if (end >= 0)
                {
                    int start = text.LastIndexOf(SwitchMessage.Stx[0], end);
                    _pending.Remove(0, end + 1);
                    if (start < 0)
                    {
                        continue;
                    }
                    Broken = text.IndexOf(SwitchMessage.Stx[0]) < start;
                    return text.Substring(start + 1, end - start - 1);
                }
                int read = _stream.Read(_buffer, 0, _buffer.Length);
                if (read <= 0)
                {
                    return null;
                }
                _pending.Append(Latin1.GetString(_buffer, 0, read));
            }
        }
    }

    public class SwitchConnection
    {
        public TcpClient Tcp;
        public string StartDelim = SwitchMessage.Stx + SwitchMessage.StartMark;
        public string EndDelim = SwitchMessage.EndMark + SwitchMessage.Etx;
        /// <summary>The data socket that a pipe interface asked for in its InitSwitchConnection.</summary>
        public SwitchConnection Pipe;
        public Encoding Encoding = FrameReader.Latin1;

        public void Send(SwitchMessage message)
        {
            SwitchConnection to = Pipe ?? this;
            byte[] data = to.Encoding.GetBytes(StartDelim + message.Record + EndDelim);
            lock (to)
            {
                to.Tcp.GetStream().Write(data, 0, data.Length);
            }
        }
    }

    public class SwitchServer : IDisposable
    {
        private readonly List<TcpListener> _listeners = new List<TcpListener>();
        private readonly List<SwitchConnection> _connections = new List<SwitchConnection>();
        private readonly Dictionary<string, SwitchConnection> _names = new Dictionary<string, SwitchConnection>(StringComparer.OrdinalIgnoreCase);
        private int _messageNumber;

        /// <summary>Workstation IDs whose pipe takes UTF-16LE frames.</summary>
        public readonly HashSet<string> Utf16Workstations = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public TextWriter Log = Console.Out;

        public SwitchServer(params int[] ports)
        {
            foreach (int port in ports)
            {
                _listeners.Add(new TcpListener(IPAddress.Loopback, port));
            }
        }

        public void Start()
        {
            foreach (TcpListener listener in _listeners)
            {
                listener.Start();
                TcpListener l = listener;
                new Thread(() => Accept(l)) { IsBackground = true }.Start();
            }
        }

        private void Accept(TcpListener listener)
        {
            while (true)
            {
                TcpClient tcp;
                try
                {
                    tcp = listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                Run(new SwitchConnection { Tcp = tcp });
            }
        }

        private void Run(SwitchConnection connection)
        {
            lock (_connections)
            {
                _connections.Add(connection);
            }
            new Thread(() => Read(connection)) { IsBackground = true }.Start();
        }

        private void Read(SwitchConnection connection)
        {
            string peer = connection.Tcp.Client.RemoteEndPoint.ToString();
            WriteLog("CONNECT " + peer);
            try
            {
                FrameReader reader = new FrameReader(connection.Tcp.GetStream());
                string content;
                while ((content = reader.Next()) != null)
                {
                    if (reader.Broken)
                    {
                        Refuse(connection, null, "frame started and never ended");
                    }
                    Handle(connection, content);
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            WriteLog("DISCONNECT " + peer);
            lock (_names)
            {
                foreach (string name in new List<string>(_names.Keys))
                {
                    if (_names[name] == connection)
                    {
                        _names.Remove(name);
                    }
                }
            }
            connection.Tcp.Close();
            if (connection.Pipe != null)
            {
                connection.Pipe.Tcp.Close();
            }
        }

        private void Handle(SwitchConnection connection, string content)
        {
            string startDelim = SwitchMessage.Stx;
            string endDelim = SwitchMessage.Etx;
            if (content.StartsWith(SwitchMessage.StartMark, StringComparison.Ordinal))
            {
                content = content.Substring(SwitchMessage.StartMark.Length);
                startDelim += SwitchMessage.StartMark;
            }
            if (content.EndsWith(SwitchMessage.EndMark, StringComparison.Ordinal))
            {
                content = content.Substring(0, content.Length - SwitchMessage.EndMark.Length);
                endDelim = SwitchMessage.EndMark + endDelim;
            }
            connection.StartDelim = startDelim;
            connection.EndDelim = endDelim;

            string error;
            SwitchMessage message = SwitchMessage.Parse(content, out error);
            if (message == null)
            {
                Refuse(connection, null, error);
                return;
            }
            WriteLog("IN " + message);
            Register(message["mhDeviceIDFrom"], connection);

            switch ((ZalveroMessageType)message.Type)
            {
                case ZalveroMessageType.InitSwitchConnection:
                    // The pipe interfaces start a server on iscReceivePort before they send this, and show
                    // "Connected" once the switch has connected to it (123 ZalveroSwitchManager.OnTcpClientConnected).
                    MSGInitSwitchConnectionString init = new MSGInitSwitchConnectionString { tRecBuffer = message.Body };
                    int port;
                    if (int.TryParse(init.iscReceivePort.Trim(), out port) && port > 0)
                    {
                        TcpClient pipe = new TcpClient();
                        try
                        {
                            pipe.Connect(((IPEndPoint)connection.Tcp.Client.RemoteEndPoint).Address, port);
                            connection.Pipe = new SwitchConnection { Tcp = pipe, Encoding = Utf16Workstations.Contains(message["mhDeviceIDFrom"]) ? new UnicodeEncoding(false, false) : FrameReader.Latin1 };
                            Run(connection.Pipe);
                        }
                        catch (SocketException e)
                        {
                            // A client whose receive port refuses stays connected without a pipe; the switch serves on.
                            WriteLog("CONNECT-BACK FAILED port " + port + ": " + e.Message);
                            pipe.Close();
                        }
                    }
                    // As 013's ProviderManager answers an InitSwitchConnection: the reply carries the init body.
                    Send(connection, message.Reply(ZalveroMessageType.InitSwitchReply, NextMessageID(), new MSGInitSwitchReplyString { tRecBuffer = init.tRecBuffer }.tRecBuffer));
                    break;
                case ZalveroMessageType.InitModuleConnection:
                    // The module (080) waits for no reply; it is known from now on by its mhDeviceIDFrom.
                    break;
                case ZalveroMessageType.InitClientConnection:
                    Send(connection, message.Reply(ZalveroMessageType.InitClientReply, NextMessageID(), message.Body));
                    break;
                case ZalveroMessageType.ClientLogOn:
                    MSGClientLogOnString logOn = new MSGClientLogOnString { tRecBuffer = message.Body };
                    Register(logOn.clnPerID1.Trim(), connection);
                    MSGClientLogOnReplyString logOnReply = new MSGClientLogOnReplyString { ID1 = logOn.clnPerID1, ID2 = logOn.clnPerID2, LogOnSuccessfulYN = "Y" };
                    Send(connection, message.Reply(ZalveroMessageType.LogONReply, NextMessageID(), logOnReply.tRecBuffer));
                    break;
                case ZalveroMessageType.ClientLogOff:
                    lock (_names)
                    {
                        _names.Remove(new MSGClientLogOffString { tRecBuffer = message.Body }.clfPerID1.Trim());
                    }
                    break;
                default:
                    SwitchConnection target;
                    lock (_names)
                    {
                        _names.TryGetValue(message["mhDeviceIDTo"], out target);
                    }
                    if (target == null)
                    {
                        Refuse(connection, message, "no client is connected as \"" + message["mhDeviceIDTo"] + "\"");
                    }
                    else
                    {
                        Send(target, message);
                    }
                    break;
            }
        }

        private void Register(string name, SwitchConnection connection)
        {
            if (name.Length > 0)
            {
                lock (_names)
                {
                    _names[name] = connection;
                }
            }
        }

        /// <summary>
        /// A message that cannot be read or delivered goes back to its sender as an ErrorMsg.
        /// </summary>
        private void Refuse(SwitchConnection connection, SwitchMessage message, string reason)
        {
            WriteLog("REFUSED " + reason);
            MSGErrorString error = new MSGErrorString { tmeTitle = "Message refused", VarPortion = reason };
            Send(connection, message != null
                ? message.Reply(ZalveroMessageType.ErrorMsg, NextMessageID(), error.tRecBuffer)
                : SwitchMessage.Create("3.0", (int)ZalveroMessageType.ErrorMsg, NextMessageID(), "", "", error.tRecBuffer));
        }

        private void Send(SwitchConnection connection, SwitchMessage message)
        {
            WriteLog("OUT " + message);
            try
            {
                connection.Send(message);
            }
            catch (Exception e)
            {
                WriteLog("SEND FAILED " + e.Message);
            }
        }

        private string NextMessageID()
        {
            return string.Format("{0}", Interlocked.Increment(ref _messageNumber) % 1000000);
        }

        private void WriteLog(string line)
        {
            lock (Log)
            {
                Log.WriteLine(line);
                Log.Flush();
            }
        }

        public void Dispose()
        {
            foreach (TcpListener listener in _listeners)
            {
                listener.Stop();
            }
            lock (_connections)
            {
                foreach (SwitchConnection connection in _connections)
                {
                    connection.Tcp.Close();
                }
            }
        }
    }
}
