// Console host of the MatrixCrime stand-in: MatrixCrime.exe <port> <user> <password> <store folder> [extensions, e.g. .JPG,.PDF]
using System;

namespace MatrixCrime
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string[] extensions = (args.Length > 4 ? args[4] : ".JPG,.PDF").Split(',');
            MatrixCrimeService service = new MatrixCrimeService(int.Parse(args[0]), args[1], args[2], args[3], extensions);
            service.Start();
            Console.WriteLine("MatrixCrime stand-in on http://127.0.0.1:" + args[0] + "/DataUpload and /DocumentUpload; Enter stops it.");
            Console.ReadLine();
            service.Stop();
        }
    }
}
