using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace RemoteConnection.Tests
{
    /// <summary>
    /// socat with a pseudo-terminal (link programEnd) that the program opens as its serial port; the
    /// test plays the device on the pty's other side through socat's standard input and output.
    /// </summary>
    internal sealed class Socat : IDisposable
    {
        private readonly Process _process;
        private readonly string _link;

        public Socat(string programEnd)
        {
            _link = programEnd;
            File.Delete(_link);
            _process = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + programEnd + " STDIO")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            });
            for (int i = 0; i < 50 && !File.Exists(programEnd); i++)
                Thread.Sleep(100);
        }

        public void Write(byte[] bytes)
        {
            _process.StandardInput.BaseStream.Write(bytes, 0, bytes.Length);
            _process.StandardInput.BaseStream.Flush();
        }

        /// <summary>Reads exactly count bytes, or throws when the program has not written them in 15 s.</summary>
        public byte[] Read(int count)
        {
            byte[] buffer = new byte[count];
            Task reading = Task.Run(() =>
            {
                int read = 0;
                while (read < count)
                    read += _process.StandardOutput.BaseStream.Read(buffer, read, count - read);
            });
            if (!reading.Wait(15000))
                throw new TimeoutException("no " + count + " bytes on the serial line");
            return buffer;
        }

        public void Dispose()
        {
            if (!_process.HasExited)
                _process.Kill();
            _process.WaitForExit();
            // A killed socat leaves its link behind.
            File.Delete(_link);
        }
    }
}
