using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using QuaveVik.Zalvero.AVL.Server;
using QuaveVik.Zalvero.AVL.Tools.BtrieveAccess;
using QuaveVik.Zalvero.AVL.Tools.DBHelper;
using QuaveVik.Zalvero.AVL.Tools.Utility;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using Xunit;

namespace AVL.Tests
{
    public class AVLServerTests
    {
        internal static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        internal static TcpClient Connect(int port)
        {
            for (int i = 0; ; i++)
            {
                try { return new TcpClient("127.0.0.1", port); }
                catch (SocketException) { if (i > 50) throw; Thread.Sleep(200); }
            }
        }

        internal static string ReadUntil(TcpClient client, string text)
        {
            client.ReceiveTimeout = 15000;
            StringBuilder got = new StringBuilder();
            byte[] buf = new byte[4096];
            while (!got.ToString().Contains(text))
            {
                int n = client.GetStream().Read(buf, 0, buf.Length);
                if (n == 0) break;
                got.Append(Encoding.ASCII.GetString(buf, 0, n));
            }
            return got.ToString();
        }

        // The station's AVL server ID in WKSSET (as the config window saves it) and the addresses of Program.
        internal static void Configure(Sample s, int vehiclePort, int clientPort)
        {
            Environment.SetEnvironmentVariable("ZalveroExeRunningPath", s.Folder);
            AVLWksSet wks = new AVLWksSet();
            Assert.Equal(0, wks.SaveSetting(WorkStation.getID(s.Environment.Disk(2).Trim()), AVLSettingConstants.AVLCurrentClientServerID, "", "AVL1"));
            wks.CloseSetting();
            SetProgram("127.0.0.1", vehiclePort.ToString(), "127.0.0.1", clientPort.ToString());
        }

        private static void SetProgram(string serverIP, string serverPort, string clientIP, string clientPort)
        {
            Type program = typeof(AVLServer).Assembly.GetType("QuaveVik.Zalvero.AVL.Server.Program");
            program.GetField("initialServerIP").SetValue(null, serverIP);
            program.GetField("initialServerPort").SetValue(null, serverPort);
            program.GetField("initialClientIP").SetValue(null, clientIP);
            program.GetField("initialClientPort").SetValue(null, clientPort);
        }

        internal static AVLServer RunServer()
        {
            AVLServer form = null;
            ManualResetEvent shown = new ManualResetEvent(false);
            Exception error = null;
            Thread ui = new Thread(() =>
            {
                try { form = new AVLServer(); form.Shown += delegate { shown.Set(); }; Application.Run(form); }
                catch (Exception e) { error = e; shown.Set(); }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Assert.True(shown.WaitOne(30000), "AVL server window did not start");
            Assert.Null(error);
            return form;
        }

        internal static void StopServer(AVLServer form)
        {
            form.Invoke(new Action(() =>
            {
                ((ToolStripMenuItem)form.MainMenuStrip.Items[0]).DropDownItems[1].PerformClick();
                form.Close();
            }));
        }

        [Fact]
        public void VehiclePositionIsBroadcastToClientsAndStoredInAVLHIST()
        {
            using (Sample s = new Sample())
            {
                int vehiclePort = FreePort(), clientPort = FreePort();
                Configure(s, vehiclePort, clientPort);
                AVLServer form = RunServer();
                try
                {
                    using (TcpClient client = Connect(clientPort))
                    using (TcpClient vehicle = Connect(vehiclePort))
                    {
                        Thread.Sleep(500);
                        string msg = "<AVLMSG><MDATA><DECLAT>41.5</DECLAT><DECLON>-72.9</DECLON><SPEED>30</SPEED><BEARING>90</BEARING>"
                            + "<UNITID>CAR7</UNITID><DATETIME>2026-12-13 10:00:00</DATETIME><STATUS>AV</STATUS></MDATA></AVLMSG>";
                        byte[] bytes = Encoding.ASCII.GetBytes(msg);
                        vehicle.GetStream().Write(bytes, 0, bytes.Length);
                        Assert.Contains("<UNITID>CAR7</UNITID>", ReadUntil(client, "</AVLMSG>"));
                    }
                    Thread.Sleep(1000);
                    // The interface status the monitor reads: the AVL server is active while it listens.
                    using (InterfacePoller poller = new InterfacePoller(s.Environment))
                    {
                        IntStat status = poller.LoadInterfaceList(s.Environment).Find(i => i.InterfaceType.Trim() == ((int)enInterfaceType.enitAVLServer).ToString());
                        Assert.Equal(((int)enInterfaceStatus.enISActive).ToString(), status.InterfaceStatus.Trim());
                    }
                }
                finally
                {
                    StopServer(form);
                }
                using (AVLHISTDALC dalc = new AVLHISTDALC(s.Environment.FullDB("AVLHIST")))
                {
                    AVLHIST rec = new AVLHIST();
                    Assert.Equal(BtrStatus.Success, dalc.StepFirst(ref rec));
                    Assert.Equal("CAR7", rec.UnitID.Trim());
                    Assert.Equal("20261213", rec.GISDate.Trim());
                    Assert.Equal("41.5", rec.DecimalLat.Trim());
                    dalc.CloseFile();
                }
            }
        }
    
        [Fact]
        public void ServerStartedWhileTheDownFlagIsPresentEndsWithoutAnError()
        {
            using (Sample s = new Sample())
            {
                Configure(s, FreePort(), FreePort());
                System.IO.File.WriteAllText(s.Environment.Disk(15).Trim() + "ZalveroDown.flg", "");
                Exception error = null;
                Thread ui = new Thread(() =>
                {
                    try { Application.Run(new AVLServer()); }
                    catch (Exception e) { error = e; }
                });
                ui.SetApartmentState(ApartmentState.STA);
                ui.IsBackground = true;
                ui.Start();
                Assert.True(ui.Join(30000), "AVL server window did not close");
                Assert.Null(error);
            }
        }

        [Fact]
        public void VehicleAddressSavedInTheConfigWindowIsWhereTheServerListens()
        {
            using (Sample s = new Sample())
            {
                int vehiclePort = FreePort(), clientPort = FreePort();
                Configure(s, 0, clientPort);
                SetProgram("", "", "127.0.0.1", clientPort.ToString());
                using (AVLServerConfig config = new AVLServerConfig(s.Environment.Disk(2).Trim()))
                {
                    Type t = typeof(AVLServerConfig);
                    BindingFlags f = BindingFlags.NonPublic | BindingFlags.Instance;
                    ((TextBox)t.GetField("txtServerIPAddress", f).GetValue(config)).Text = "127.0.0.1";
                    ((TextBox)t.GetField("txtServerPort", f).GetValue(config)).Text = vehiclePort.ToString();
                    t.GetMethod("btnSaveServerIP_Click", f).Invoke(config, new object[] { null, EventArgs.Empty });
                }
                AVLServer form = RunServer();
                try
                {
                    using (TcpClient vehicle = Connect(vehiclePort))
                    {
                        Assert.True(vehicle.Connected);
                    }
                }
                finally
                {
                    StopServer(form);
                }
            }
        }

        [Fact]
        public void VehicleThatResetsLeavesAndTheNextVehicleGetsItsUnitReply()
        {
            using (Sample s = new Sample())
            {
                int vehiclePort = FreePort(), clientPort = FreePort();
                Configure(s, vehiclePort, clientPort);
                AVLServer form = RunServer();
                try
                {
                    // Two vehicles on their own addresses (the server keeps one unit per address); the first closes with
                    // its Unit Reply unread, so its connection is shut down and then reset.
                    byte[] bytes = Encoding.ASCII.GetBytes("<AVLMSG><MSGVER>1.0</MSGVER><MSGTYPE>Unit Request</MSGTYPE></AVLMSG>");
                    TcpClient first = new TcpClient(new IPEndPoint(IPAddress.Parse("127.0.0.2"), 0));
                    first.Connect(IPAddress.Loopback, vehiclePort);
                    first.GetStream().Write(bytes, 0, bytes.Length);
                    Assert.True(first.Client.Poll(15000000, SelectMode.SelectRead));
                    first.Close();
                    Thread.Sleep(500);
                    using (TcpClient vehicle = new TcpClient(new IPEndPoint(IPAddress.Parse("127.0.0.3"), 0)))
                    {
                        vehicle.Connect(IPAddress.Loopback, vehiclePort);
                        vehicle.GetStream().Write(bytes, 0, bytes.Length);
                        Assert.Contains("<MSGTYPE>Unit Reply</MSGTYPE>", ReadUntil(vehicle, "</AVLMSG>"));
                    }
                }
                finally
                {
                    StopServer(form);
                }
            }
        }

        [Fact]
        public void VehicleReportingOverIPv6IsBroadcastToTheClients()
        {
            using (Sample s = new Sample())
            {
                int vehiclePort = FreePort(), clientPort = FreePort();
                Configure(s, vehiclePort, clientPort);
                FieldInfo ipv6 = typeof(AVLServer).Assembly.GetType("QuaveVik.Zalvero.AVL.Server.Program").GetField("initialServerIPv6");
                ipv6.SetValue(null, "::1");
                AVLServer form = RunServer();
                try
                {
                    using (TcpClient client = Connect(clientPort))
                    using (TcpClient vehicle = new TcpClient(AddressFamily.InterNetworkV6))
                    {
                        vehicle.Connect(IPAddress.IPv6Loopback, vehiclePort);
                        Thread.Sleep(500);
                        byte[] bytes = Encoding.ASCII.GetBytes("<AVLMSG><MDATA><DECLAT>41.7</DECLAT><DECLON>-72.6</DECLON>"
                            + "<UNITID>CAR8</UNITID><DATETIME>2026-12-13 11:00:00</DATETIME><STATUS>AV</STATUS></MDATA></AVLMSG>");
                        vehicle.GetStream().Write(bytes, 0, bytes.Length);
                        Assert.Contains("<UNITID>CAR8</UNITID>", ReadUntil(client, "</AVLMSG>"));
                    }
                }
                finally
                {
                    ipv6.SetValue(null, "");
                    StopServer(form);
                }
            }
        }
    }
}
