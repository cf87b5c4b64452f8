// Tn3270Host: a stand-in for the Connecticut state mainframe that 110 VelnoLix reaches over TN3270 (the real host
// can't be had here). It speaks plain TN3270 (terminal type, binary and end-of-record; records end with IAC EOR) and
// serves the screens that 110's CT parsers read: the sign-on screen (checked against --user/--password), the
// registration & driver query screen (typing FL02 on a cleared screen) and the vehicle/wanted/missing query screen
// (FLQW), and their answers, built from what was typed and the optional records file (lines KEY|text, KEY a plate,
// a name or a boat registration).
// Tn3270Host <port> --user U --password P [--records file] [--delay ms: a slow host, each query answered that much
// later]; 127.0.0.1; Enter stops it (with no input it serves until stopped).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Tn3270Host
{
    public static class Program
    {
        private const byte IAC = 0xFF, EOR = 0xEF, SB = 0xFA, SE = 0xF0, SF = 0x1D, SBA = 0x11, IC = 0x13;
        private const byte Protected = 0x20, Unprotected = 0x00, Hidden = 0x0C, Intensified = 0x28;
        private static readonly Encoding Ebcdic = Encoding.GetEncoding(37);
        private static readonly byte[] Codes =
        {
            0x40, 0xC1, 0xC2, 0xC3, 0xC4, 0xC5, 0xC6, 0xC7, 0xC8, 0xC9, 0x4A, 0x4B, 0x4C, 0x4D, 0x4E, 0x4F,
            0x50, 0xD1, 0xD2, 0xD3, 0xD4, 0xD5, 0xD6, 0xD7, 0xD8, 0xD9, 0x5A, 0x5B, 0x5C, 0x5D, 0x5E, 0x5F,
            0x60, 0x61, 0xE2, 0xE3, 0xE4, 0xE5, 0xE6, 0xE7, 0xE8, 0xE9, 0x6A, 0x6B, 0x6C, 0x6D, 0x6E, 0x6F,
            0xF0, 0xF1, 0xF2, 0xF3, 0xF4, 0xF5, 0xF6, 0xF7, 0xF8, 0xF9, 0x7A, 0x7B, 0x7C, 0x7D, 0x7E, 0x7F
        };
        // The query screens by transaction: screen key, title and input fields (name, row, column, length).
        private static readonly Dictionary<string, object[]> Screens = new Dictionary<string, object[]>
        {
            { "FL02", new object[] { "F302", "COLLECT REGISTRATION & DRIVER INFORMATION QUERY", "CORRECT ERRORS IN HIGHLIGHTED FIELDS", new[]
                {
                    new object[] { "PLATE", 6, 5, 10 }, new object[] { "STATE", 6, 24, 2 }, new object[] { "OLN", 14, 5, 20 },
                    new object[] { "OLNSTATE", 14, 34, 2 }, new object[] { "NAME", 16, 6, 30 }, new object[] { "DOB", 16, 43, 8 },
                    new object[] { "SEX", 16, 58, 1 }, new object[] { "DRVSTATE", 16, 68, 2 }, new object[] { "HEADER", 18, 1, 8 }
                } } },
            { "FLQW", new object[] { "F1QW", "CONNECTICUT VEHICLE/WANTED/MISSING QUERY", "HIGHLIGHTED FIELDS IN ERROR - PLEASE CORRECT AND RE-ENTER", new[]
                {
                    new object[] { "NAME", 9, 6, 30 }, new object[] { "DOB", 9, 45, 8 }, new object[] { "OLN", 11, 14, 20 },
                    new object[] { "PLATE", 15, 10, 10 }, new object[] { "STATE", 15, 28, 2 }, new object[] { "BOAT", 18, 10, 8 }
                } } }
        };

        private static string s_User = "", s_Password = "";
        private static int s_Delay;
        private static Dictionary<string, string> s_Records = new Dictionary<string, string>();

        public static void Main(string[] args)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            for (int i = 1; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--user") s_User = args[i + 1];
                if (args[i] == "--password") s_Password = args[i + 1];
                if (args[i] == "--delay") s_Delay = int.Parse(args[i + 1]);
                if (args[i] == "--records")
                    s_Records = File.ReadAllLines(args[i + 1]).Where(l => l.Contains("|"))
                        .ToDictionary(l => l.Split('|')[0].Trim().ToUpper(), l => l.Substring(l.IndexOf('|') + 1));
            }
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
            Console.WriteLine("TN3270 host on 127.0.0.1:" + args[0]);
            if (Console.ReadLine() == null)
            {
                // No input (started in the background): serve until stopped.
                Thread.Sleep(Timeout.Infinite);
            }
        }

        private static int Address(int row, int col)
        {
            return (row - 1) * 80 + (col - 1);
        }

        private static void Field(List<byte> screen, int row, int col, byte attribute, string text, int length = 0)
        {
            int begin = Address(row, col);
            screen.Add(SBA);
            screen.AddRange(Encode((begin + 1919) % 1920));
            screen.Add(SF);
            screen.Add(attribute);
            screen.AddRange(Ebcdic.GetBytes(text));
            if (length > 0)
            {
                screen.Add(SBA);
                screen.AddRange(Encode(begin + length));
                screen.Add(SF);
                screen.Add(Protected);
            }
        }

        private static byte[] Encode(int address)
        {
            return new[] { Codes[(address >> 6) & 0x3F], Codes[address & 0x3F] };
        }

        private static List<byte> Screen()
        {
            return new List<byte> { 0xF5, 0xC3 }; // Erase/Write, reset MDT and restore the keyboard
        }

        private static List<byte> SignOn(string message)
        {
            List<byte> s = Screen();
            Field(s, 1, 1, Intensified, message, 60);
            Field(s, 5, 40, Protected, "S T A T E  of  C O N N E C T I C U T");
            Field(s, 10, 40, Protected, "Name or Userid");
            Field(s, 10, 59, Unprotected, "", 20);
            Field(s, 11, 40, Protected, "Password");
            Field(s, 11, 59, Hidden, "", 8);
            s.Add(SBA);
            s.AddRange(Encode(Address(10, 59)));
            s.Add(IC);
            return s;
        }

        private static List<byte> Query(string transaction, bool flagFirst)
        {
            object[] screen = Screens[transaction];
            object[][] fields = (object[][])screen[3];
            List<byte> s = Screen();
            Field(s, 1, 1, Protected, (string)screen[0]);
            Field(s, 2, 10, Protected, (string)screen[1]);
            for (int i = 0; i < fields.Length; i++)
                Field(s, (int)fields[i][1], (int)fields[i][2], i == 0 && flagFirst ? (byte)0x08 : Unprotected, "", (int)fields[i][3]);
            if (flagFirst)
                Field(s, 24, 2, Intensified, (string)screen[2]);
            return s;
        }

        private static List<byte> Answer(string transaction, Dictionary<string, string> typed)
        {
            string plate = Value(typed, "PLATE"), name = Value(typed, "NAME"), oln = Value(typed, "OLN"), boat = Value(typed, "BOAT");
            if (plate == "" && name == "" && oln == "" && boat == "")
                return Query(transaction, true);
            string key = plate != "" ? plate : name != "" ? name : oln != "" ? oln : boat;
            string record;
            if (!s_Records.TryGetValue(key.ToUpper(), out record))
                record = transaction == "FLQW" ? "NO WANT OR MISSING RECORD" : "NO RECORD FOUND";
            List<byte> s = Screen();
            Field(s, 1, 1, Protected, (string)Screens[transaction][0]);
            Field(s, 3, 1, Protected, (transaction == "FLQW" ? "WANTED/MISSING CHECK " : plate != "" ? "REGISTRATION " : "DRIVER ")
                + key + " " + (plate != "" ? Value(typed, "STATE") : Value(typed, "DOB")));
            Field(s, 5, 1, Protected, record);
            Field(s, 22, 1, Protected, "END OF INQUIRY  " + Value(typed, "HEADER"));
            return s;
        }

        private static string Value(Dictionary<string, string> typed, string name)
        {
            string v;
            return typed.TryGetValue(name, out v) ? v.Trim() : "";
        }

        private static void Serve(TcpClient client)
        {
            NetworkStream stream = client.GetStream();
            Send(stream, new byte[] { IAC, 0xFD, 0x18, IAC, SB, 0x18, 0x01, IAC, SE, IAC, 0xFD, 0x19, IAC, 0xFB, 0x19, IAC, 0xFD, 0x00, IAC, 0xFB, 0x00 }, false);
            Thread.Sleep(300);
            string state = "SIGNON", transaction = "";
            Send(stream, SignOn("").ToArray(), true);
            List<byte> record;
            while ((record = Read(stream)) != null)
            {
                if (record.Count == 0)
                    continue;
                byte aid = record[0];
                Dictionary<string, string> typed = Fields(record);
                if (aid == 0x6D)
                {
                    Send(stream, Screen().ToArray(), true);
                    state = state == "SIGNON" ? "SIGNON" : "CLEAR";
                }
                else if (state == "SIGNON")
                {
                    bool good = Value(typed, Address(10, 59).ToString()) == s_User && Value(typed, Address(11, 59).ToString()) == s_Password;
                    if (good)
                    {
                        List<byte> s = Screen();
                        Field(s, 3, 1, Protected, "Your request has been accepted. LU CTLU0001");
                        Send(stream, s.ToArray(), true);
                        state = "READY";
                    }
                    else
                        Send(stream, SignOn("PASSWORD IS INVALID, PLEASE RETRY").ToArray(), true);
                }
                else if (state == "CLEAR")
                {
                    transaction = Value(typed, "TEXT");
                    if (Screens.ContainsKey(transaction))
                    {
                        Send(stream, Query(transaction, false).ToArray(), true);
                        state = "QUERY";
                    }
                    else
                    {
                        List<byte> s = Screen();
                        Field(s, 23, 1, Protected, "'" + transaction + "' is not recognized.");
                        Send(stream, s.ToArray(), true);
                    }
                }
                else if (state == "QUERY")
                {
                    Dictionary<string, string> named = new Dictionary<string, string>();
                    foreach (object[] f in (object[][])Screens[transaction][3])
                        named[(string)f[0]] = Value(typed, Address((int)f[1], (int)f[2]).ToString());
                    List<byte> answer = Answer(transaction, named);
                    Thread.Sleep(s_Delay);
                    Send(stream, answer.ToArray(), true);
                    state = answer.Count > 0 && Ebcdic.GetString(answer.ToArray()).Contains("END OF INQUIRY") ? "READY" : "QUERY";
                }
            }
            client.Close();
        }

        // The typed fields of an inbound record by buffer address (SBA address, text), or "TEXT" for an unformatted screen.
        private static Dictionary<string, string> Fields(List<byte> record)
        {
            Dictionary<string, string> typed = new Dictionary<string, string>();
            int i = 3, address = -1;
            StringBuilder text = new StringBuilder();
            for (; i <= record.Count; i++)
            {
                if (i == record.Count || record[i] == SBA)
                {
                    typed[address < 0 ? "TEXT" : address.ToString()] = text.ToString();
                    if (i == record.Count) break;
                    byte b1 = record[i + 1], b2 = record[i + 2];
                    address = (b1 & 0xC0) == 0 ? ((b1 & 0x3F) << 8) | b2 : ((b1 & 0x3F) << 6) | (b2 & 0x3F);
                    text.Clear();
                    i += 2;
                }
                else
                    text.Append(Ebcdic.GetString(new[] { record[i] }));
            }
            return typed;
        }

        private static void Send(NetworkStream stream, byte[] data, bool record)
        {
            List<byte> bytes = new List<byte>();
            foreach (byte b in data)
            {
                bytes.Add(b);
                if (record && b == IAC) bytes.Add(IAC);
            }
            if (record)
                bytes.AddRange(new[] { IAC, EOR });
            stream.Write(bytes.ToArray(), 0, bytes.Count);
        }

        // One inbound 3270 record (up to IAC EOR) with the telnet commands taken out, or null when the link closes.
        private static List<byte> Read(NetworkStream stream)
        {
            List<byte> record = new List<byte>();
            while (true)
            {
                int b = stream.ReadByte();
                if (b < 0) return null;
                if (b != IAC) { record.Add((byte)b); continue; }
                int c = stream.ReadByte();
                if (c == IAC) record.Add(IAC);
                else if (c == EOR) return record;
                else if (c == SB) { while (!(stream.ReadByte() == IAC && stream.ReadByte() == SE)) { } }
                else if (c >= 0xFB) stream.ReadByte();
            }
        }
    }
}
