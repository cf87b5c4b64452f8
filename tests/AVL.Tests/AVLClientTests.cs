using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using QuaveVik.Zalvero.AVL.Tools.BtrieveAccess;
using QuaveVik.Zalvero.AVL.Tools.DBHelper;
using QuaveVik.Zalvero.AVL.Tools.DTO.Settings;
using QuaveVik.Zalvero.AVL.Tools.Utility;
using RemoteConnection.Tests;
using Xunit;

namespace AVL.Tests
{
    public class AVLClientTests
    {
        private const string Rmc = "$GPRMC,123519,A,4807.038,N,01131.000,E,022.4,084.4,230394,003.1,W*6A\r\n";

        // The settings that 095's AVLConfig and 086's AVLServerConfig windows save for this workstation and server ID.
        private static void Configure(Sample s, string gpsLink, int serverPort, int mapPort)
        {
            Environment.SetEnvironmentVariable("ZalveroExeRunningPath", s.Folder);
            string wksID = WorkStation.getID(s.Environment.Disk(2).Trim());
            XMLHelper xml = new XMLHelper();
            AVLWksSet wks = new AVLWksSet();
            wks.SaveSetting(wksID, "AVL1", AVLSettingConstants.AVLClientLocalSettings, xml.Serialize(new AVLLocalClientSettings { UnitID = "CAR9", UseNMEAParsing = "T" }));
            wks.SaveSetting(wksID, "AVL1", AVLSettingConstants.AVLClientMapIPSetting, xml.Serialize(new AVLIPConfig { IPAddress = "127.0.0.1", IPPort = mapPort.ToString() }));
            wks.CloseSetting();
            AVLSettings settings = new AVLSettings();
            settings.SaveSetting(AVLSettingConstants.AVLClientInterval, "AVL1", xml.Serialize(new AVLIntervalSettings { MaximumHDOP = "5", UseSpeedBasedInterval = "N", UseDistanceBasedInterval = "Y" }));
            settings.SaveSetting("AVL1", AVLSettingConstants.AVLSvrClientConnectionIPAddress, xml.Serialize(new AVLIPConfig { IPAddress = "127.0.0.1", IPPort = serverPort.ToString() }));
            settings.CloseSetting();
            // The server ID and the GPS serial port as the client's Configuration window saves them.
            Type configType = Type.GetType("QuaveVik.Zalvero.AVL.Client.Forms.AVLConfig, QuaveVik.Zalvero.AVL.Client", true);
            using (Form config = (Form)Activator.CreateInstance(configType, s.Environment.Disk(2).Trim()))
            {
                ((ComboBox)Control(config, "avlSvrIDcboAVLServerID")).Text = "AVL1";
                Click(config, "btnSaveAVLServerID_Click");
                ((ComboBox)Control(config, "devSetcboInputSource")).SelectedIndex = 0;
                ((ComboBox)Control(config, "comSetcboComPort")).Text = gpsLink;
                ((ComboBox)Control(config, "comSetcboBaudRate")).Text = "4800";
                ((ComboBox)Control(config, "comSetcboParity")).Text = "None";
                ((ComboBox)Control(config, "comSetcboDataBits")).Text = "8";
                ((ComboBox)Control(config, "comSetcboStopBits")).Text = "One";
                Click(config, "btnSaveComSettings_Click");
            }
        }

        private static void Click(Form form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        private static Form RunClient()
        {
            Type formType = Type.GetType("QuaveVik.Zalvero.AVL.Client.Forms.AVLClientForm, QuaveVik.Zalvero.AVL.Client", true);
            Form form = null;
            ManualResetEvent shown = new ManualResetEvent(false);
            Thread ui = new Thread(() =>
            {
                form = (Form)Activator.CreateInstance(formType);
                form.Shown += delegate { shown.Set(); };
                Application.Run(form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            // The window starts the client itself when it is first shown.
            Assert.True(shown.WaitOne(30000), "AVL client window did not start");
            return form;
        }

        private static ToolStripMenuItem MenuItem(Form form, string name)
        {
            return (ToolStripMenuItem)Control(form, name);
        }

        private static object Control(Form form, string name)
        {
            return form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Send(TcpClient client, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            client.GetStream().Write(bytes, 0, bytes.Length);
        }

        // GPS sentences until the server has a position report (the client sends once per fix).
        private static string NextPosition(Socat gps, TcpClient server)
        {
            server.ReceiveTimeout = 1000;
            StringBuilder got = new StringBuilder();
            byte[] buf = new byte[4096];
            for (int i = 0; i < 30 && !got.ToString().Contains("</AVLMSG>"); i++)
            {
                gps.Write(Encoding.ASCII.GetBytes(Rmc));
                try
                {
                    int n = server.GetStream().Read(buf, 0, buf.Length);
                    got.Append(Encoding.ASCII.GetString(buf, 0, n));
                }
                catch (IOException) { }
            }
            return got.ToString();
        }

        [Fact]
        public void GpsPositionGoesToTheServerWithTheCurrentCallAndIsAnsweredOnRequest()
        {
            string link = Path.Combine(Path.GetTempPath(), "gps-" + Guid.NewGuid().ToString("N"));
            using (Sample s = new Sample())
            using (Socat gps = new Socat(link))
            {
                TcpListener server = new TcpListener(IPAddress.Loopback, 0);
                server.Start();
                int mapPort = AVLServerTests.FreePort();
                Configure(s, link, ((IPEndPoint)server.LocalEndpoint).Port, mapPort);
                Form form = RunClient();
                try
                {
                    server.Server.ReceiveTimeout = 15000;
                    using (TcpClient toServer = server.AcceptTcpClient())
                    using (TcpClient map = AVLServerTests.Connect(mapPort))
                    {
                        string first = NextPosition(gps, toServer);
                        Assert.Contains("<DECLAT>48.1173", first);
                        Assert.Contains("<UNITID>CAR9</UNITID>", first);
                        Assert.Contains("<CALL></CALL>", first);

                        Thread.Sleep(500);
                        Send(map, "<AVLMSG><MTYPE>NCALL</MTYPE><CallNum>26-000123</CallNum><Status>NEW</Status></AVLMSG>");
                        Thread.Sleep(1000);
                        Assert.Contains("<CALL>26-000123</CALL>", NextPosition(gps, toServer));

                        Send(map, "<AVLMSG><MTYPE>CPOS</MTYPE><HWND>77</HWND></AVLMSG>");
                        string reply = AVLServerTests.ReadUntil(map, "</AVLMSG>");
                        Assert.Contains("CPOSREPLY", reply);
                        Assert.Contains("48.1173", reply);
                    }
                }
                finally
                {
                    form.Invoke(new Action(() => MenuItem(form, "fileStopMenuItem").PerformClick()));
                    server.Stop();
                }
            }
        }

        [Fact]
        public void ClientStoppedAndStartedAgainFromTheFileMenuSendsPositionsAgain()
        {
            string link = Path.Combine(Path.GetTempPath(), "gps-" + Guid.NewGuid().ToString("N"));
            using (Sample s = new Sample())
            using (Socat gps = new Socat(link))
            {
                TcpListener server = new TcpListener(IPAddress.Loopback, 0);
                server.Start();
                Configure(s, link, ((IPEndPoint)server.LocalEndpoint).Port, AVLServerTests.FreePort());
                Form form = RunClient();
                try
                {
                    server.Server.ReceiveTimeout = 15000;
                    using (TcpClient toServer = server.AcceptTcpClient())
                    {
                        Assert.Contains("<DECLAT>48.1173", NextPosition(gps, toServer));
                    }
                    form.Invoke(new Action(() => MenuItem(form, "fileStopMenuItem").PerformClick()));
                    form.Invoke(new Action(() => MenuItem(form, "fileStartMenuItem").PerformClick()));
                    using (TcpClient toServer = server.AcceptTcpClient())
                    {
                        Assert.Contains("<DECLAT>48.1173", NextPosition(gps, toServer));
                    }
                }
                finally
                {
                    form.Invoke(new Action(() => MenuItem(form, "fileStopMenuItem").PerformClick()));
                    form.Invoke(new Action(form.Close));
                    server.Stop();
                }
            }
        }

        [Fact]
        public void PositionAndStatusTypedInTheGpsTestFormGoToTheServer()
        {
            string link = Path.Combine(Path.GetTempPath(), "gps-" + Guid.NewGuid().ToString("N"));
            using (Sample s = new Sample())
            using (Socat gps = new Socat(link))
            {
                TcpListener server = new TcpListener(IPAddress.Loopback, 0);
                server.Start();
                Configure(s, link, ((IPEndPoint)server.LocalEndpoint).Port, AVLServerTests.FreePort());
                Form form = RunClient();
                try
                {
                    server.Server.ReceiveTimeout = 15000;
                    using (TcpClient toServer = server.AcceptTcpClient())
                    {
                        // Configure > Map opens the GPS test form over the client's parser and event board.
                        form.Invoke(new Action(() => MenuItem(form, "configureMapToolStripMenuItem").PerformClick()));
                        Form test = null;
                        form.Invoke(new Action(() => test = Application.OpenForms["TestGPS"]));
                        test.Invoke(new Action(() =>
                        {
                            ((ComboBox)Control(test, "cboStatus")).SelectedIndex = 2;
                            ((Button)Control(test, "btnStatus")).PerformClick();
                            ((TextBox)Control(test, "txtLatitude")).Text = "41.25";
                            ((TextBox)Control(test, "txtLongitude")).Text = "-72.5";
                            ((TextBox)Control(test, "txtSpeed")).Text = "10";
                            ((TextBox)Control(test, "txtHeading")).Text = "180";
                            ((Button)Control(test, "btnSendTestData")).PerformClick();
                        }));
                        string sent = AVLServerTests.ReadUntil(toServer, "</AVLMSG>");
                        Assert.Contains("<DECLAT>41.25</DECLAT><DECLON>-72.5</DECLON>", sent);
                        Assert.Contains("<UNITID>CAR9</UNITID>", sent);
                        Assert.Contains("<STATUS>EN</STATUS>", sent);
                    }
                }
                finally
                {
                    form.Invoke(new Action(() => MenuItem(form, "fileStopMenuItem").PerformClick()));
                    server.Stop();
                }
            }
        }

        [Fact]
        public void DemoFilePlayedInTheDemoFormGoesToTheServer()
        {
            string link = Path.Combine(Path.GetTempPath(), "gps-" + Guid.NewGuid().ToString("N"));
            string demo = Path.GetTempFileName();
            File.WriteAllText(demo, string.Concat(Enumerable.Repeat("$GPRMC,123519,A,4130.000,N,07230.000,W,022.4,084.4,230394,003.1,W*7A\r\n", 40)));
            using (Sample s = new Sample())
            using (Socat gps = new Socat(link))
            {
                TcpListener server = new TcpListener(IPAddress.Loopback, 0);
                server.Start();
                Configure(s, link, ((IPEndPoint)server.LocalEndpoint).Port, AVLServerTests.FreePort());
                Form form = RunClient();
                Form player = null;
                try
                {
                    server.Server.ReceiveTimeout = 15000;
                    using (TcpClient toServer = server.AcceptTcpClient())
                    {
                        // Test Form opens the demo player over the client's parser; it plays the file a line at a time.
                        form.Invoke(new Action(() => MenuItem(form, "testFormToolStripMenuItem").PerformClick()));
                        form.Invoke(new Action(() => player = Application.OpenForms["DemoGPS"]));
                        player.Invoke(new Action(() =>
                        {
                            player.GetType().GetField("_fileName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(player, demo);
                            Click(player, "btnStartFile_Click");
                        }));
                        string sent = AVLServerTests.ReadUntil(toServer, "</AVLMSG>");
                        Assert.Contains("<DECLAT>41.5</DECLAT><DECLON>-72.5</DECLON>", sent);
                    }
                }
                finally
                {
                    if (player != null)
                        player.Invoke(new Action(() => Click(player, "btnStopFile_Click")));
                    form.Invoke(new Action(() => MenuItem(form, "fileStopMenuItem").PerformClick()));
                    server.Stop();
                    File.Delete(demo);
                }
            }
        }
    }
}
