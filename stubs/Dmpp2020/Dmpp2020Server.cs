// Stand-in for the DMPP 2020 state host (the state's message switch that 128's DMPP2020 state definition
// reaches over TCP; not in this repository), on 127.0.0.1. The frame is the one 128's DMPP2020MessageBuilder
// builds: prolog FF00AA55, total length (4 bytes), header length 0x0010 (2), function code (2), protocol
// transaction ID (4), data length (4), status code (2), destination (2), payload, postlog 55AA00FF.
// - a status check (0x21) is answered with a status response (0x22, CPI_AVAILABLE);
// - a query (MSG_ACK_FINAL, 0x02) "ORI.KEY.TDAC.*CORRELATION.FIELD/VALUE...." is answered with a MSG_ACK_FINAL
//   "ORI.KEY.*CORRELATION.<answer>": the record of the records file whose FIELD/VALUE the query names, or
//   "NO RECORD" with the fields asked for;
// - ACK and NAK (0x11, 0x12) are taken without a reply.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace QuaveVik.Zalvero.Dmpp2020
{
    public class Dmpp2020Server : IDisposable
    {
        public const int MsgAckFinal = 0x02, Ack = 0x11, Nak = 0x12, StatusCheck = 0x21, StatusResponse = 0x22;
        public const int CpiAvailable = 0x21, StatNcicRsp = 0x04;
        private static readonly byte[] Prolog = { 0xFF, 0x00, 0xAA, 0x55 };
        private static readonly byte[] Postlog = { 0x55, 0xAA, 0x00, 0xFF };
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        private readonly TcpListener _listener;
        private readonly List<TcpClient> _clients = new List<TcpClient>();
        private int _transactionID;

        /// <summary>FIELD/VALUE of a query (e.g. "NAM/SMITH,JOHN") and the record text the state gives for it.</summary>
        public readonly Dictionary<string, string> Records = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public TextWriter Log = Console.Out;

        public Dmpp2020Server(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port { get { return ((IPEndPoint)_listener.LocalEndpoint).Port; } }

        /// <summary>Reads "FIELD/VALUE=record text" lines.</summary>
        public void LoadRecords(string path)
        {
            foreach (string line in File.ReadAllLines(path).Where(l => l.Contains("=")))
            {
                Records[line.Substring(0, line.IndexOf('=')).Trim()] = line.Substring(line.IndexOf('=') + 1).Trim();
            }
        }

        public void Start()
        {
            _listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = _listener.AcceptTcpClient();
                        lock (_clients)
                        {
                            _clients.Add(client);
                        }
                        new Thread(() => Read(client)) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
            }) { IsBackground = true }.Start();
        }

        private void Read(TcpClient client)
        {
            WriteLog("CONNECT " + client.Client.RemoteEndPoint);
            List<byte> buffer = new List<byte>();
            byte[] chunk = new byte[4096];
            try
            {
                NetworkStream stream = client.GetStream();
                int read;
                while ((read = stream.Read(chunk, 0, chunk.Length)) > 0)
                {
                    buffer.AddRange(chunk.Take(read));
                    byte[] frame;
                    while ((frame = NextFrame(buffer)) != null)
                    {
                        Handle(stream, frame);
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            WriteLog("DISCONNECT");
            client.Close();
        }

        /// <summary>Cuts the first whole frame (prolog to postlog, by its total length) off the buffer.</summary>
        private static byte[] NextFrame(List<byte> buffer)
        {
            int start = IndexOf(buffer, Prolog);
            if (start < 0 || buffer.Count < start + 8)
            {
                return null;
            }
            int total = (int)Number(buffer.Skip(start + 4).Take(4).ToArray());
            if (total < 28 || buffer.Count < start + total)
            {
                return null;
            }
            byte[] frame = buffer.Skip(start).Take(total).ToArray();
            buffer.RemoveRange(0, start + total);
            return frame;
        }

        private void Handle(NetworkStream stream, byte[] frame)
        {
            int function = (int)Number(frame.Skip(10).Take(2).ToArray());
            int dataLength = (int)Number(frame.Skip(16).Take(4).ToArray());
            string payload = Latin1.GetString(frame, 24, Math.Min(dataLength, frame.Length - 28));
            WriteLog(string.Format("IN function 0x{0:X2}: {1}", function, payload));
            switch (function)
            {
                case StatusCheck:
                    Send(stream, StatusResponse, CpiAvailable, "00");
                    break;
                case MsgAckFinal:
                    Send(stream, MsgAckFinal, StatNcicRsp, Answer(payload));
                    break;
            }
        }

        /// <summary>"ORI.KEY.TDAC.*CORRELATION.FIELD/VALUE..." gives "ORI.KEY.*CORRELATION.answer".</summary>
        public string Answer(string query)
        {
            string[] fields = query.Split('.');
            string correlation = fields.FirstOrDefault(f => f.StartsWith("*")) ?? "*";
            List<string> asked = fields.Skip(1).Where(f => f.Contains("/") && !new[] { "IND/", "RSH/", "EBS/" }.Any(f.StartsWith)).ToList();
            string found = asked.Where(f => Records.ContainsKey(f)).Select(f => Records[f]).FirstOrDefault();
            return string.Format("{0}.{1}.{2}.{3}", fields[0], fields.Length > 1 ? fields[1] : "", correlation,
                found ?? "NO RECORD " + string.Join(" ", asked));
        }

        private void Send(NetworkStream stream, int function, int status, string payload)
        {
            byte[] data = payload == "00" ? new byte[] { 0 } : Latin1.GetBytes(payload);
            List<byte> frame = new List<byte>(Prolog);
            frame.AddRange(Bytes(28 + data.Length, 4));
            frame.AddRange(Bytes(0x10, 2));
            frame.AddRange(Bytes(function, 2));
            frame.AddRange(Bytes(Interlocked.Increment(ref _transactionID), 4));
            frame.AddRange(Bytes(data.Length, 4));
            frame.AddRange(Bytes(status, 2));
            frame.AddRange(Bytes(1, 2));
            frame.AddRange(data);
            frame.AddRange(Postlog);
            WriteLog(string.Format("OUT function 0x{0:X2}: {1}", function, payload));
            stream.Write(frame.ToArray(), 0, frame.Count);
        }

        private static byte[] Bytes(long value, int count)
        {
            byte[] bytes = new byte[count];
            for (int i = count - 1; i >= 0; i--, value >>= 8)
            {
                bytes[i] = (byte)(value & 0xFF);
            }
            return bytes;
        }

        private static long Number(byte[] bytes)
        {
            return bytes.Aggregate(0L, (n, b) => (n << 8) | b);
        }

        private static int IndexOf(List<byte> buffer, byte[] pattern)
        {
            for (int i = 0; i + pattern.Length <= buffer.Count; i++)
            {
                if (!pattern.Where((b, j) => buffer[i + j] != b).Any())
                {
                    return i;
                }
            }
            return -1;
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
            _listener.Stop();
            lock (_clients)
            {
                _clients.ForEach(c => c.Close());
            }
        }
    }
}
