// Starts the stand-in for the COLLECT state web services (CollectV2Server.cs) on 127.0.0.1.
//   CollectV2.exe [port]   0 or none: a free port; the service URL it prints goes into the COLV2 setting
//   CollectV2.exe 8463     the port of the criminal history and person lookup URLs in 080's .exe.config
using System;
using System.Threading;

namespace QuaveVik.Zalvero.CollectV2
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            using (CollectV2Server server = new CollectV2Server(args.Length > 0 ? int.Parse(args[0]) : 0))
            {
                server.Start();
                Console.WriteLine("COLLECT web services stand-in listening on " + server.Url);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
