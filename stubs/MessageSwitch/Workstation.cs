// Stands in for a ZALVERO workstation (the product's client screens, not in this repository) on the
// message switch: it logs on as a user and sends what is typed as ZALVERO messages, framed the way 039's
// ZalveroMsgProcessor.SendMessageToServer frames its own (V2 header "3.0", trimmed record, "N", default
// delimiters), and hands back what the switch sends it.
using System;
using System.Net.Sockets;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.MessageSwitch
{
    public class Workstation : IDisposable
    {
        private readonly TcpClient _tcp;
        private readonly FrameReader _reader;
        private readonly string _host;
        private readonly string _name;
        private int _messageNumber;

        /// <summary>The device ORI that each message carries in its header (mhStateORIFrom), as the state host checks it.</summary>
        public string Ori = string.Empty;

        public Workstation(string host, int port, string name)
        {
            _host = host;
            _name = name;
            _tcp = new TcpClient(host, port);
            _reader = new FrameReader(_tcp.GetStream());
        }

        /// <summary>ClientLogOn with this workstation's name as the user; the switch answers LogONReply.</summary>
        public void LogOn()
        {
            Send((int)ZalveroMessageType.ClientLogOn, _host, new MSGClientLogOnString { clnPerID1 = _name }.tRecBuffer);
        }

        /// <summary>Sends a line "&lt;to&gt; &lt;message type&gt; &lt;body&gt;".</summary>
        public void SendLine(string line)
        {
            string[] parts = line.Split(new[] { ' ' }, 3);
            int type;
            if (parts.Length < 2 || !int.TryParse(parts[1], out type))
            {
                throw new FormatException("expected: <to> <message type> <body>");
            }
            Send(type, parts[0], parts.Length > 2 ? parts[2] : string.Empty);
        }

        public void Send(int type, string to, string body)
        {
            SwitchMessage message = SwitchMessage.Create("3.0", type, string.Format("{0}", ++_messageNumber), _name, to, body);
            message["mhStateORIFrom"] = Ori;
            byte[] data = FrameReader.Latin1.GetBytes(SwitchMessage.Stx + SwitchMessage.StartMark + message.Record.Trim() + "N" + SwitchMessage.EndMark + SwitchMessage.Etx);
            _tcp.GetStream().Write(data, 0, data.Length);
        }

        /// <summary>The next message from the switch, or null when it closed the connection.</summary>
        public SwitchMessage Receive()
        {
            string content = _reader.Next();
            if (content == null)
            {
                return null;
            }
            if (content.StartsWith(SwitchMessage.StartMark, StringComparison.Ordinal))
            {
                content = content.Substring(SwitchMessage.StartMark.Length);
            }
            if (content.EndsWith(SwitchMessage.EndMark, StringComparison.Ordinal))
            {
                content = content.Substring(0, content.Length - SwitchMessage.EndMark.Length);
            }
            string error;
            return SwitchMessage.Parse(content, out error);
        }

        public void Dispose()
        {
            _tcp.Close();
        }
    }
}
