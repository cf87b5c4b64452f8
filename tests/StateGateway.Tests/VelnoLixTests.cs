using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace StateGateway.Tests
{
    /// <summary>
    /// 110 as its start runs it (the interface connection under the status window), with the test as the
    /// ZALVERO state plug and stubs/Tn3270Host as the state mainframe.
    /// </summary>
    public class VelnoLixTests
    {
        private static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private static Process StartHost(int port, string records, string options)
        {
            string exe = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../../stubs/Tn3270Host/bin/Debug/net48/Tn3270Host.exe"));
            Process host = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} --user OFFICER1 --password SECRET --records \"{2}\" {3}", exe, port, records, options))
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            });
            host.StandardOutput.ReadLine();
            return host;
        }

        // 110's program on the interface port; its status window starts the link itself (the first attempt, made before
        // the window is open, is refused, and the 30 second retry timer makes it). Run in a process of its own, as its
        // users run it: its telnet and socket threads keep running until the program exits.
        private static Process StartGateway(int interfacePort)
        {
            string exe = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../../110_VelnoLix/bin/Debug/net48/VelnoLix.exe"));
            return Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" 127.0.0.1 {1}", exe, interfacePort))
            {
                UseShellExecute = false,
                WorkingDirectory = Path.GetDirectoryName(exe)
            });
        }

        private static TcpClient ConnectPlug(int interfacePort)
        {
            for (int i = 0; ; i++)
            {
                try
                {
                    return new TcpClient("127.0.0.1", interfacePort);
                }
                catch (SocketException)
                {
                    if (i == 90) throw;
                    Thread.Sleep(1000);
                }
            }
        }

        // heartbeats: zero bytes the plug sends ahead of the message, in the same write.
        private static void Send(NetworkStream plug, string message, string heartbeats = "")
        {
            byte[] bytes = Encoding.ASCII.GetBytes(heartbeats + "\x02" + message + "\x03");
            plug.Write(bytes, 0, bytes.Length);
        }

        private static string ReadUntil(NetworkStream plug, string text)
        {
            plug.ReadTimeout = 30000;
            StringBuilder got = new StringBuilder();
            byte[] buf = new byte[4096];
            while (!got.ToString().Contains(text))
            {
                int n = plug.Read(buf, 0, buf.Length);
                if (n == 0) break;
                got.Append(Encoding.ASCII.GetString(buf, 0, n));
            }
            return got.ToString();
        }

        // Runs one request from the state plug through the gateway and the mainframe and returns the reply.
        // hostOptions: the stand-in's further options; parameters: PARAMETERS settings after the ones every test sends.
        private static string Query(string request, string until, string password = "SECRET", string hostOptions = "", string parameters = "", string heartbeats = "")
        {
            string records = Path.GetTempFileName();
            File.WriteAllText(records, "ABC123|OWNER JOHN DOE 2019 HONDA CIVIC\nDOE,JOHN|WANTED: HARTFORD PD WARRANT 24-118\nD1234567|LICENSE VALID CLASS 2 EXP 20290101\n");
            int hostPort = FreePort(), interfacePort = FreePort();
            Process host = StartHost(hostPort, records, hostOptions), gateway = StartGateway(interfacePort);
            try
            {
                using (TcpClient plug = ConnectPlug(interfacePort))
                {
                    // A PARAMETERS message that arrives while the link is still setting up its queues is lost.
                    Thread.Sleep(2000);
                    NetworkStream stream = plug.GetStream();
                    Send(stream, "PARAMETERS~MAXSESSIONS/1~STATESERVERIPADDRESS/127.0.0.1~STATESERVERPORT/" + hostPort + "~STATEUSERID/OFFICER1~STATEPASSWORD/" + password + "~LULIST/CTLU0001" + parameters);
                    Thread.Sleep(3000);
                    Send(stream, request, heartbeats);
                    return ReadUntil(stream, until);
                }
            }
            finally
            {
                gateway.Kill();
                host.Kill();
                File.Delete(records);
            }
        }

        [Fact]
        public void PlateQueryFromTheStatePlugIsRunOnTheMainframeAndAnswered()
        {
            string reply = Query("RQ.ORI001.CT.REQ*0001.OFFICER1.TXTLIC/ABC123.LIS/CT", "END OF INQUIRY");
            Assert.Contains("RR.CTLIC0000.ORI001.REQ*0001.OFFICER1", reply);
            Assert.Contains("REGISTRATION ABC123 CT", reply);
            Assert.Contains("OWNER JOHN DOE 2019 HONDA CIVIC", reply);
        }

        [Fact]
        public void QueryTheMainframeRejectsIsAnsweredWithTheHighlightedFields()
        {
            string reply = Query("RQ.ORI001.CT.REQ*0002.OFFICER1.LIS/CT", "Original Request");
            Assert.Contains("There were errors with the following fields/data:", reply);
            Assert.Contains("CORRECT ERRORS IN HIGHLIGHTED FIELDS", reply);
            Assert.DoesNotContain("END OF INQUIRY", reply);
        }

        [Fact]
        public void WantedPersonQueryRunsOnTheWantedMissingScreen()
        {
            string reply = Query("QW.ORI001.CT.REQ*0003.OFFICER1.NAM/DOE,JOHN.DOB/1980-01-01", "END OF INQUIRY");
            Assert.Contains("CTPERSON.ORI001.REQ*0003.OFFICER1", reply);
            Assert.Contains("WANTED/MISSING CHECK DOE,JOHN 19800101", reply);
            Assert.Contains("WANTED: HARTFORD PD WARRANT 24-118", reply);
        }

        [Fact]
        public void DriverQueryByLicenceNumberRunsOnTheRegistrationAndDriverScreen()
        {
            string reply = Query("DQ.ORI001.CT.REQ*0004.OFFICER1.TXTOLN/D1234567.LIS/CT", "END OF INQUIRY");
            Assert.Contains("DR.CTLIC0000.ORI001.REQ*0004.OFFICER1", reply);
            Assert.Contains("DRIVER D1234567", reply);
            Assert.Contains("LICENSE VALID CLASS 2 EXP 20290101", reply);
        }

        [Fact]
        public void RequestBehindHeartbeatsInTheSameReadIsRun()
        {
            string reply = Query("RQ.ORI001.CT.REQ*0007.OFFICER1.TXTLIC/ABC123.LIS/CT", "END OF INQUIRY", heartbeats: "\0\0");
            Assert.Contains("OWNER JOHN DOE 2019 HONDA CIVIC", reply);
        }

        // PARAMETERS without SESSIONTIMEOUT keep the session timeout (30 s): a host that takes 3 s to answer is waited for,
        // not cut off as hung at the next 2-second check.
        [Fact]
        public void SlowMainframeAnswerIsWaitedForWhenNoSessionTimeoutIsSet()
        {
            string reply = Query("RQ.ORI001.CT.REQ*0006.OFFICER1.TXTLIC/ABC123.LIS/CT", "END OF INQUIRY", "SECRET", "--delay 3000");
            Assert.Contains("OWNER JOHN DOE 2019 HONDA CIVIC", reply);
            Assert.DoesNotContain("Session was hung", reply);
        }

        [Fact]
        public void SessionWhoseSignOnTheMainframeRefusesRunsNoQuery()
        {
            string reply = Query("RQ.ORI001.CT.REQ*0005.OFFICER1.TXTLIC/ABC123.LIS/CT", "Original Request", "WRONG", "", "~SESSIONTIMEOUT/5");
            Assert.Contains("Session was hung at the State Server.", reply);
            Assert.DoesNotContain("OWNER JOHN DOE", reply);
        }
    }
}
