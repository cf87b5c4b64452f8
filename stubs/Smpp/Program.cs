// Smpp: a stand-in for the SMPP gateway (SMSC) that 132's RemoteMessageTunnelService sends SMS pages to over TCP
// (SendMessagePageSMPP). The real gateway can't be had here. It answers each PDU as SMPP 3.4/5.0 says:
// bind_transmitter/receiver/transceiver -> bind_resp (ESME_RINVSYSID / ESME_RINVPASWD when system_id or password
// differ from the ones it was given, ESME_RALYBND when bound already), submit_sm -> submit_sm_resp with a new
// message id (ESME_RINVBNDSTS before a bind), query_sm -> query_sm_resp (ENROUTE for a message it holds,
// ESME_RINVMSGID otherwise), enquire_link -> enquire_link_resp, unbind -> unbind_resp (then it closes), any other
// command -> generic_nack ESME_RINVCMDID. Error responses carry the header only. Each message it takes is kept as one
// line "<message id>\t<destination>\t<text>" in the messages file, and each PDU is logged on standard output.
// Smpp <port, 0 for a free one> <system_id> <password> <messages file>; listens on 127.0.0.1; Enter (or end of
// input) stops it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Smpp
{
    public static class Program
    {
        const uint GenericNack = 0x80000000, BindReceiver = 1, BindTransmitter = 2, QuerySm = 3, SubmitSm = 4,
            Unbind = 6, BindTransceiver = 9, EnquireLink = 0x15;
        const uint RinvCmdId = 0x03, RinvBndSts = 0x04, RalyBnd = 0x05, RinvMsgId = 0x0C, RinvPaswd = 0x0E, RinvSysId = 0x0F;

        static string _systemId, _password, _messagesFile;
        static int _nextId;
        static readonly HashSet<string> Held = new HashSet<string>();

        public static void Main(string[] args)
        {
            _systemId = args[1];
            _password = args[2];
            _messagesFile = args[3];
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("SMPP gateway listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        new Thread(() => Serve(client)) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException) { }
            }) { IsBackground = true }.Start();
            Console.ReadLine();
            listener.Stop();
        }

        static void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                bool bound = false;
                byte[] pdu;
                while ((pdu = ReadPdu(stream)) != null)
                {
                    uint command = ReadUInt(pdu, 4), sequence = ReadUInt(pdu, 12);
                    int index = 16;
                    Console.WriteLine("PDU 0x{0:X8} sequence {1}", command, sequence);
                    switch (command)
                    {
                        case BindReceiver:
                        case BindTransmitter:
                        case BindTransceiver:
                            string systemId = ReadCString(pdu, ref index), password = ReadCString(pdu, ref index);
                            uint status = bound ? RalyBnd : systemId != _systemId ? RinvSysId : password != _password ? RinvPaswd : 0;
                            bound = bound || status == 0;
                            Write(stream, command | 0x80000000, status, sequence, status == 0 ? CString(_systemId) : null);
                            break;
                        case SubmitSm:
                            if (!bound) { Write(stream, command | 0x80000000, RinvBndSts, sequence, null); break; }
                            ReadCString(pdu, ref index);            // service_type
                            index += 2;                             // source_addr_ton, source_addr_npi
                            ReadCString(pdu, ref index);            // source_addr
                            index += 2;                             // dest_addr_ton, dest_addr_npi
                            string destination = ReadCString(pdu, ref index);
                            index += 3;                             // esm_class, protocol_id, priority_flag
                            ReadCString(pdu, ref index);            // schedule_delivery_time
                            ReadCString(pdu, ref index);            // validity_period
                            index += 4;                             // registered_delivery, replace_if_present, data_coding, sm_default_msg_id
                            int length = pdu[index++];
                            string text = Encoding.ASCII.GetString(pdu, index, length);
                            string messageId;
                            lock (Held)
                            {
                                messageId = (++_nextId).ToString("D8");
                                Held.Add(messageId);
                                File.AppendAllText(_messagesFile, messageId + "\t" + destination + "\t" + text + "\n");
                            }
                            Write(stream, command | 0x80000000, 0, sequence, CString(messageId));
                            break;
                        case QuerySm:
                            string queried = ReadCString(pdu, ref index);
                            bool held;
                            lock (Held) held = Held.Contains(queried);
                            if (!bound || !held) { Write(stream, command | 0x80000000, bound ? RinvMsgId : RinvBndSts, sequence, null); break; }
                            List<byte> body = new List<byte>(CString(queried));
                            body.Add(0);                            // final_date: none yet
                            body.Add(1);                            // message_state ENROUTE
                            body.Add(0);                            // error_code
                            Write(stream, command | 0x80000000, 0, sequence, body.ToArray());
                            break;
                        case EnquireLink:
                            Write(stream, command | 0x80000000, 0, sequence, null);
                            break;
                        case Unbind:
                            Write(stream, command | 0x80000000, bound ? 0 : RinvBndSts, sequence, null);
                            if (bound) return;
                            break;
                        default:
                            Write(stream, GenericNack, RinvCmdId, sequence, null);
                            break;
                    }
                }
            }
        }

        static byte[] ReadPdu(Stream stream)
        {
            byte[] head = ReadExactly(stream, 4);
            if (head == null) return null;
            uint length = ReadUInt(head, 0);
            if (length < 16) return null;
            byte[] rest = ReadExactly(stream, (int)length - 4);
            if (rest == null) return null;
            byte[] pdu = new byte[length];
            head.CopyTo(pdu, 0);
            rest.CopyTo(pdu, 4);
            return pdu;
        }

        static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            for (int read = 0, n; read < count; read += n)
                if ((n = stream.Read(buffer, read, count - read)) <= 0) return null;
            return buffer;
        }

        static void Write(Stream stream, uint command, uint status, uint sequence, byte[] body)
        {
            int length = 16 + (body == null ? 0 : body.Length);
            byte[] pdu = new byte[length];
            PutUInt(pdu, 0, (uint)length);
            PutUInt(pdu, 4, command);
            PutUInt(pdu, 8, status);
            PutUInt(pdu, 12, sequence);
            if (body != null) body.CopyTo(pdu, 16);
            stream.Write(pdu, 0, length);
            Console.WriteLine("  -> 0x{0:X8} status 0x{1:X2}", command, status);
        }

        static uint ReadUInt(byte[] b, int i) { return (uint)(b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3]); }

        static void PutUInt(byte[] b, int i, uint v) { b[i] = (byte)(v >> 24); b[i + 1] = (byte)(v >> 16); b[i + 2] = (byte)(v >> 8); b[i + 3] = (byte)v; }

        static string ReadCString(byte[] b, ref int i)
        {
            int start = i;
            while (i < b.Length && b[i] != 0) i++;
            return Encoding.ASCII.GetString(b, start, (i++) - start);
        }

        static byte[] CString(string s) { return Encoding.ASCII.GetBytes(s + "\0"); }
    }
}
