// Stand-in for the state's FoxTalk server, the peer of 048 FoxTalkManager, written from what 048 builds and parses.
// Frames are ASCII hex text: STX FF00AA55, frame length (8 hex, in bytes), exchange ID (4 hex), message type
// (1 char as hex), end of message Y/N (1 char as hex), payload (hex), ETX 55AA00FF.
// - C (connect): the client asks for a version, frame length, idle time and timeout; the server answers with the
//   version it accepts (the one asked for up to MaxMajorVersion, else its own), its limits and no encryption.
// - H (status check) is answered with H; M (query, OFML) is acknowledged with A and answered with an M reply:
//   the lines of the records file ("key<TAB>text[<TAB>MKE]") whose key the query holds, else "No records found".
// - SendAdmin sends an N (administrative) message with the given source to every client; given type M and a
//   message key, it pushes an unsolicited M message (e.g. a J1 court message, MKE J1DISPO) instead.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace QuaveVik.Zalvero.FoxTalk
{
    public class FoxTalkServer : IDisposable
    {
        public const string Stx = "FF00AA55", Etx = "55AA00FF";
        public const uint MaxMajorVersion = 7;
        public Action<string> Log = s => { };
        private readonly TcpListener _listener;
        private readonly string[] _records;
        private readonly List<NetworkStream> _clients = new List<NetworkStream>();
        private int _exchangeID;

        public FoxTalkServer(int port, string[] records)
        {
            _records = records;
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = _listener.AcceptTcpClient();
                    lock (_clients) _clients.Add(client.GetStream());
                    new Thread(() => Serve(client.GetStream())) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private void Serve(NetworkStream stream)
        {
            StringBuilder text = new StringBuilder();
            StringBuilder message = new StringBuilder();
            byte[] buffer = new byte[8192];
            int read;
            try
            {
                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    text.Append(Encoding.ASCII.GetString(buffer, 0, read));
                    int start, end;
                    while ((start = text.ToString().IndexOf(Stx)) >= 0 && (end = text.ToString().IndexOf(Etx, start + 8)) >= 0)
                    {
                        string frame = text.ToString(start, end + 8 - start);
                        text.Remove(0, end + 8);
                        Handle(stream, frame, message);
                    }
                }
            }
            catch (Exception e) { Log("closed: " + e.Message); }
            lock (_clients) _clients.Remove(stream);
        }

        private void Handle(NetworkStream stream, string frame, StringBuilder message)
        {
            int exchangeID = Convert.ToInt32(frame.Substring(16, 4), 16);
            char type = (char)Convert.ToByte(frame.Substring(20, 2), 16);
            bool last = (char)Convert.ToByte(frame.Substring(22, 2), 16) == 'Y';
            string payload = frame.Substring(24, frame.Length - 32);
            Log("received " + type + " " + exchangeID);
            switch (type)
            {
                case 'C':
                    uint major = Convert.ToUInt32(payload.Substring(0, 4), 16), minor = Convert.ToUInt32(payload.Substring(4, 4), 16);
                    uint frameLength = Math.Min(Convert.ToUInt32(payload.Substring(8, 8), 16), 65000);
                    uint idle = Convert.ToUInt32(payload.Substring(16, 4), 16), timeout = Convert.ToUInt32(payload.Substring(20, 4), 16);
                    if (major < 1 || major > MaxMajorVersion) { major = MaxMajorVersion; minor = 0; }
                    Log("connect version " + major + "." + minor);
                    Send(stream, exchangeID, 'C', major.ToString("X4") + minor.ToString("X4") + frameLength.ToString("X8")
                        + (idle > 0 ? idle : 30).ToString("X4") + (timeout > 0 ? timeout : 10).ToString("X4")
                        + Hex("N") + payload.Substring(26, 6) + payload.Substring(32, 8));
                    break;
                case 'H':
                    Send(stream, exchangeID, 'H', "");
                    break;
                case 'M':
                    message.Append(payload);
                    if (!last) break;
                    Send(stream, exchangeID, 'A', "");
                    Send(stream, NextExchangeID(), 'M', Hex(Reply(Ascii(message.ToString()))));
                    message.Clear();
                    break;
            }
        }

        /// <summary>The reply to an OFML query: header from the query, text from the records it names.</summary>
        private string Reply(string query)
        {
            XElement ofml = XElement.Parse(query);
            XElement header = ofml.Element("HDR");
            string text = string.Join(" ", ofml.Element("TRN").Elements().Select(e => e.Name + "/" + e.Value));
            string[][] hits = _records.Select(r => r.Split('\t')).Where(r => r.Length > 1 && text.IndexOf(r[0], StringComparison.OrdinalIgnoreCase) >= 0).ToArray();
            string key = hits.Select(r => r.Length > 2 ? r[2] : null).FirstOrDefault(k => k != null) ?? (string)header.Element("MKE");
            return Ofml(header, "STATE", key, hits.Length > 0 ? string.Join("\n", hits.Select(r => r[1])) : "No records found");
        }

        private static string Ofml(XElement header, string source, string key, string text)
        {
            return new XElement("OFML",
                new XElement("HDR",
                    new XElement("ID", (string)header?.Element("ID") ?? ""),
                    new XElement("DAC", (string)header?.Element("DAC") ?? ""),
                    new XElement("REF", (string)header?.Element("REF") ?? ""),
                    new XElement("MKE", key), new XElement("SRC", source), new XElement("ORI", "FOXTALK00")),
                new XElement("RSP", new XElement("TXT", text))).ToString(SaveOptions.DisableFormatting);
        }

        public void SendAdmin(string source, string text, char type = 'N', string key = "ADM")
        {
            lock (_clients)
                foreach (NetworkStream client in _clients)
                    Send(client, NextExchangeID(), type, Hex(Ofml(null, source, key, text)));
        }

        private int NextExchangeID()
        {
            return Interlocked.Increment(ref _exchangeID) % 65000;
        }

        private void Send(NetworkStream stream, int exchangeID, char type, string payload)
        {
            string frame = Stx + ((32 + payload.Length) / 2).ToString("X8") + exchangeID.ToString("X4") + Hex(type.ToString()) + Hex("Y") + payload + Etx;
            byte[] bytes = Encoding.ASCII.GetBytes(frame);
            // One frame per read on the client's side: its socket client hands on what one read brings.
            lock (stream) { stream.Write(bytes, 0, bytes.Length); Thread.Sleep(300); }
            Log("sent " + type + " " + exchangeID);
        }

        private static string Hex(string ascii)
        {
            return BitConverter.ToString(Encoding.ASCII.GetBytes(ascii)).Replace("-", "");
        }

        private static string Ascii(string hex)
        {
            return Encoding.ASCII.GetString(Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray());
        }

        public void Dispose()
        {
            _listener.Stop();
            lock (_clients) foreach (NetworkStream client in _clients) client.Close();
        }
    }
}
