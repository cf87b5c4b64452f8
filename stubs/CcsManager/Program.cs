// Starts the stand-in for the CCS Manager call-handling server (CcsServer.cs) on 127.0.0.1.
//   CcsManager.exe <port> [data file, default ccs.txt beside the exe]     Enter stops it
using System;
using System.IO;

namespace BraraVik.CachStandard.CcsManager
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string data = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ccs.txt");
            CcsServer server = new CcsServer(int.Parse(args[0]), data);
            server.Start();
            Console.WriteLine("CCS Manager stand-in on 127.0.0.1:" + server.Port + " (Enter stops)");
            Console.ReadLine();
            server.Stop();
        }
    }
}
