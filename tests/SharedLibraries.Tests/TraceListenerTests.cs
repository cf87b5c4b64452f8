using System;
using System.Diagnostics;
using System.IO;
using QuaveVik.Zalvero.TraceListener;
using Xunit;

namespace SharedLibraries.Tests
{
    public class TraceListenerTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "trace-" + Guid.NewGuid().ToString("N"));

        public TraceListenerTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void TraceLinesReachTheLogWithTimeAndLevelFilter()
        {
            string log = Path.Combine(_folder, "FoxTalk.log");
            using (var fs = new FileStreamWithBackup(log, 320000L, 10, FileMode.Create) { CanSplitData = false })
            using (var listener = new TextWriterTraceListenerWithTime(fs))
            {
                Trace.AutoFlush = true;
                Trace.Listeners.Add(listener);
                try
                {
                    listener.TraceLevel = TraceLevel.Warning;
                    Trace.WriteLine("ClassName-SocketClient : MethodName-Send : TraceMessage-refused", "Error");
                    Trace.WriteLine("ClassName-SocketClient : MethodName-Send : TraceMessage-sent", "Information");
                    Trace.WriteLine("ClassName-ProtocolFoxTalk : MethodName-InitSession : TraceMessage-x", "Exception");
                }
                finally
                {
                    Trace.Listeners.Remove(listener);
                }
            }

            string[] lines = File.ReadAllLines(log);
            Assert.Equal(2, lines.Length);
            Assert.Matches(@"^\d\d/\d\d/\d{4} \d\d:\d\d:\d\d\.\d{3} Error: ClassName-SocketClient : MethodName-Send : TraceMessage-refused$", lines[0]);
            Assert.EndsWith("Exception: ClassName-ProtocolFoxTalk : MethodName-InitSession : TraceMessage-x", lines[1]);
        }

        [Fact]
        public void FullLogRollsOverIntoNumberedBackups()
        {
            string log = Path.Combine(_folder, "CadExchange.log");
            File.WriteAllText(log, "old\n");
            using (var fs = new FileStreamWithBackup(log, 10, 2, FileMode.Append) { CanSplitData = false })
            {
                foreach (string line in new[] { "line one\n", "line two\n", "line six\n", "line ten\n" })
                {
                    byte[] bytes = System.Text.Encoding.ASCII.GetBytes(line);
                    fs.Write(bytes, 0, bytes.Length);
                    fs.Flush();
                }
            }

            // Each line goes whole into a fresh file; two backups are kept, so "old" and the first
            // line are gone.
            Assert.Equal("line ten\n", File.ReadAllText(log));
            Assert.Equal("line six\n", File.ReadAllText(Path.Combine(_folder, "CadExchange1.log")));
            Assert.Equal("line two\n", File.ReadAllText(Path.Combine(_folder, "CadExchange2.log")));
            Assert.False(File.Exists(Path.Combine(_folder, "CadExchange3.log")));
        }

        [Fact]
        public void SplittingLogFillsEachFileToItsLimit()
        {
            string log = Path.Combine(_folder, "Split.log");
            using (var fs = new FileStreamWithBackup(log, 4, 5, FileMode.Create))
            {
                byte[] bytes = System.Text.Encoding.ASCII.GetBytes("abcdefghij");
                fs.Write(bytes, 0, bytes.Length);
            }

            Assert.Equal("ij", File.ReadAllText(log));
            Assert.Equal("efgh", File.ReadAllText(Path.Combine(_folder, "Split1.log")));
            Assert.Equal("abcd", File.ReadAllText(Path.Combine(_folder, "Split2.log")));
        }
    }
}
