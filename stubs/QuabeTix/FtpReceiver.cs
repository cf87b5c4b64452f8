// Stand-in for the FTP server that QuabeTix (019) sends its compressed files to (FTPDestinationAddress): a
// passive-mode FTP server on 127.0.0.1 that takes a login with a user name (USER/PASS), STOR into its folder
// (keeping the path of the address under it) and answers the commands .NET's FtpWebRequest sends around them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Solrara
{
    public class FtpReceiver : IDisposable
    {
        private readonly TcpListener _listener;
        private readonly string _folder;

        /// <summary>The files stored, by their path under the folder.</summary>
        public readonly List<string> Stored = new List<string>();

        public int Port { get; private set; }

        public FtpReceiver(int port, string folder)
        {
            _folder = folder;
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _listener.Stop();
        }

        private void Serve()
        {
            while (true)
            {
                TcpClient client;
                try { client = _listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                new Thread(() => Session(client)) { IsBackground = true }.Start();
            }
        }

        private void Session(TcpClient client)
        {
            using (client)
            using (var reader = new StreamReader(client.GetStream(), Encoding.ASCII))
            using (var writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" })
            {
                string user = null, directory = "/";
                bool loggedIn = false;
                TcpListener passive = null;
                writer.WriteLine("220 QuabeTix FTP stand-in");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string command = line.Split(' ')[0].ToUpperInvariant();
                    string argument = line.Length > command.Length ? line.Substring(command.Length + 1) : "";
                    if (command == "USER") { user = argument; writer.WriteLine("331 Password required"); continue; }
                    if (command == "PASS")
                    {
                        loggedIn = !string.IsNullOrEmpty(user);
                        writer.WriteLine(loggedIn ? "230 Logged in" : "530 Login with a user name");
                        continue;
                    }
                    if (command == "QUIT") { writer.WriteLine("221 Bye"); break; }
                    if (!loggedIn) { writer.WriteLine("530 Not logged in"); continue; }
                    switch (command)
                    {
                        case "PWD": writer.WriteLine("257 \"" + directory + "\""); break;
                        case "CWD": directory = argument.StartsWith("/") ? argument : directory.TrimEnd('/') + "/" + argument; writer.WriteLine("250 OK"); break;
                        case "PASV":
                            passive = new TcpListener(IPAddress.Loopback, 0);
                            passive.Start();
                            int port = ((IPEndPoint)passive.LocalEndpoint).Port;
                            writer.WriteLine("227 Entering Passive Mode (127,0,0,1," + (port / 256) + "," + (port % 256) + ")");
                            break;
                        case "STOR":
                            if (passive == null) { writer.WriteLine("425 Use PASV first"); break; }
                            string path = (argument.StartsWith("/") ? argument : directory.TrimEnd('/') + "/" + argument).TrimStart('/');
                            writer.WriteLine("150 Opening data connection");
                            string file = Path.Combine(_folder, path);
                            Directory.CreateDirectory(Path.GetDirectoryName(file));
                            using (TcpClient data = passive.AcceptTcpClient())
                            using (FileStream output = File.Create(file))
                            {
                                data.GetStream().CopyTo(output);
                            }
                            passive.Stop();
                            passive = null;
                            lock (Stored) Stored.Add(path);
                            writer.WriteLine("226 Stored " + path);
                            break;
                        case "TYPE":
                        case "MODE":
                        case "STRU":
                        case "OPTS":
                            writer.WriteLine("200 OK");
                            break;
                        default:
                            writer.WriteLine("502 " + command + " not implemented");
                            break;
                    }
                }
                if (passive != null) passive.Stop();
            }
        }
    }
}
