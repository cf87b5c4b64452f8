using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace ExportPlugins.Tests
{
    /// <summary>Starts the IQ API stand-in (stubs/IQApi) on a free 127.0.0.1 port with a folder for what it receives.</summary>
    internal sealed class IQApiStandIn : IDisposable
    {
        private readonly Process _process;
        public readonly string Url;
        public readonly string Received = Path.Combine(Path.GetTempPath(), "iqapi-" + Guid.NewGuid().ToString("N"));

        public IQApiStandIn()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Url = "http://127.0.0.1:" + port;
            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "stubs", "IQApi", "bin", "Debug", "net48", "IQApi.exe"));
            _process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port + " \"" + Received + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            _process.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            _process.Kill();
            _process.WaitForExit();
            if (Directory.Exists(Received))
            {
                Directory.Delete(Received, true);
            }
        }
    }
}
