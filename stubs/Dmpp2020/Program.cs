// Starts the stand-in for the DMPP 2020 state host (Dmpp2020Server.cs) on 127.0.0.1.
//   Dmpp2020.exe [port] [records file]   default port 7880 (the sample's DMP20 setting); the records file holds
//                                        "FIELD/VALUE=record text" lines that queries naming FIELD/VALUE get back
using System;
using System.Threading;

namespace QuaveVik.Zalvero.Dmpp2020
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            using (Dmpp2020Server server = new Dmpp2020Server(args.Length > 0 ? int.Parse(args[0]) : 7880))
            {
                if (args.Length > 1)
                {
                    server.LoadRecords(args[1]);
                }
                server.Start();
                Console.WriteLine("DMPP 2020 state host stand-in listening on 127.0.0.1:" + server.Port);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
