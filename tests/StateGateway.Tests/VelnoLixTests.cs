using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using VelnoLix.Classes;
using VelnoLix.Forms;
using Xunit;

namespace StateGateway.Tests
{
    /// <summary>
    /// 110 as its start runs it (the interface connection under the status window, File > Start), with the test as the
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

        // Held so that no mainframe's standard input is closed by the collector while its gateway uses it.
        private static readonly System.Collections.Generic.List<Process> Hosts = new System.Collections.Generic.List<Process>();

        private static Process StartHost(int port, string records)
        {
            string exe = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../../stubs/Tn3270Host/bin/Debug/net48/Tn3270Host.exe"));
            Process host = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} --user OFFICER1 --password SECRET --records \"{2}\"", exe, port, records))
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            });
            host.StandardOutput.ReadLine();
            return host;
        }

        private static frmStatus StartGateway(int interfacePort)
        {
            frmStatus form = null;
            ManualResetEvent shown = new ManualResetEvent(false);
            Thread ui = new Thread(() =>
            {
                form = new frmStatus(new TCP_ZALVERO_Connection("127.0.0.1", interfacePort), "");
                // File > Start once the window has loaded (it goes to the tray on load).
                form.Load += delegate { form.BeginInvoke(new Action(() => { Menu(form, "mnuFile_Start3270Client").PerformClick(); shown.Set(); })); };
                Application.Run(form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Assert.True(shown.WaitOne(30000), "status window did not start");
            return form;
        }

        private static ToolStripMenuItem Menu(frmStatus form, string name)
        {
            return (ToolStripMenuItem)typeof(frmStatus).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Send(NetworkStream plug, string message)
        {
            byte[] bytes = Encoding.ASCII.GetBytes("\x02" + message + "\x03");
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
        private static string Query(string request, string until)
        {
            string records = Path.GetTempFileName();
            File.WriteAllText(records, "ABC123|OWNER JOHN DOE 2019 HONDA CIVIC\nDOE,JOHN|WANTED: HARTFORD PD WARRANT 24-118\n");
            int hostPort = FreePort(), interfacePort = FreePort();
            // The mainframe stand-in is left running and ends with the test host (its standard input closes): killed
            // here, it took the gateway's telnet session down while the next test's gateway was starting.
            Hosts.Add(StartHost(hostPort, records));
            try
            {
                StartGateway(interfacePort);
                // The state plug connects once the interface is up (a PARAMETERS message that arrives while File > Start
                // is still setting up its queues is lost).
                Thread.Sleep(2000);
                using (TcpClient plug = new TcpClient("127.0.0.1", interfacePort))
                {
                    NetworkStream stream = plug.GetStream();
                    Send(stream, "PARAMETERS~MAXSESSIONS/1~STATESERVERIPADDRESS/127.0.0.1~STATESERVERPORT/" + hostPort + "~STATEUSERID/OFFICER1~STATEPASSWORD/SECRET~LULIST/CTLU0001");
                    Thread.Sleep(3000);
                    Send(stream, request);
                    return ReadUntil(stream, until);
                }
            }
            finally
            {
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
    }
}
