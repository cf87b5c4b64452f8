// Starts the stand-in for the New York state domain web services (GalrotixServer.cs) on 127.0.0.1.
//   Galrotix.exe [port, default 8461]   the address of 080's PersonDomainWS... client endpoints in its .exe.config
using System;
using System.Threading;

namespace QuaveVik.Zalvero.Galrotix
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            using (GalrotixServer server = new GalrotixServer(args.Length > 0 ? int.Parse(args[0]) : 8461))
            {
                server.Start();
                Console.WriteLine("New York state domain web services stand-in listening on " + server.Url);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
