// Starts the stand-in for the TTMB message broker (TtmbBroker.cs).
//   Ttmb.exe [port] [records file]   listens on net.tcp://127.0.0.1:port (default 7710)/InboundService and port+1/
//                                    InboundSubscribeService; records file lines are "key<TAB>text[<TAB>MessageType]"
//                                    (records.txt here); each line typed, "<MessageType> <text>" (e.g. "StateAdmin
//                                    LINE UP"), is published to every subscriber that allows that type.
using System;
using System.IO;
using System.Threading;
using QuaveVik.Zalvero.ProxyEndPointReader.SubProxy;

namespace QuaveVik.Zalvero.Ttmb
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 7710;
            string[] records = args.Length > 1 ? File.ReadAllLines(args[1]) : new string[0];
            using (TtmbBroker broker = new TtmbBroker(port, records))
            {
                broker.Log = Console.WriteLine;
                Console.WriteLine("TTMB broker on net.tcp://127.0.0.1:" + port);
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    string[] m = line.Split(new[] { ' ' }, 2);
                    if (m.Length == 2) broker.Send((MessageType)Enum.Parse(typeof(MessageType), m[0], true), m[1]);
                }
                // Input ended (started in the background): serve until stopped.
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
