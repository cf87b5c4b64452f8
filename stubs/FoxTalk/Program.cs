// Starts the stand-in for the state's FoxTalk server (FoxTalkServer.cs).
//   FoxTalk.exe [port] [records file]   listens on 127.0.0.1 (default port 7700); records file lines are
//                                       "key<TAB>reply text[<TAB>MKE]" (records.txt here); each line typed,
//                                       "<SRC> <text>", goes to every client as an administrative (N) message;
//                                       "M <MKE> <file>" sends the file's text as an M message with that key.
using System;
using System.IO;
using System.Threading;

namespace QuaveVik.Zalvero.FoxTalk
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 7700;
            string[] records = args.Length > 1 ? File.ReadAllLines(args[1]) : new string[0];
            using (FoxTalkServer server = new FoxTalkServer(port, records))
            {
                server.Log = Console.WriteLine;
                Console.WriteLine("FoxTalk server on 127.0.0.1:" + port);
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    int space = line.IndexOf(' ');
                    string[] m = line.Split(new[] { ' ' }, 3);
                    if (m.Length == 3 && m[0] == "M") server.SendAdmin("STATE", File.ReadAllText(m[2]), 'M', m[1]);
                    else if (space > 0) server.SendAdmin(line.Substring(0, space), line.Substring(space + 1));
                }
                // Input ended (started in the background): serve until stopped.
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
