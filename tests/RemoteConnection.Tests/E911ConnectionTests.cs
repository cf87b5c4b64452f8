using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Text;
using System.Threading;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using RemoteConnectionManager.Connections.ExtSerialPort;
using RemoteConnectionManager.Connections.Manager;
using RemoteConnectionManager.WeakEvents;
using Xunit;

namespace RemoteConnection.Tests
{
    /// <summary>
    /// The 911 connections shipped in 113's CustomDevice\ (E911Serial.xml: serial port /tmp/ttyRCM0;
    /// E911Tcp.xml: TCP port 8911), started as the console starts them, with BtrieveConnection
    /// storing the calls in a sample.
    /// </summary>
    public class E911ConnectionTests
    {
        /// <summary>One record in the shipped layout: STX, type 2, APU, MM/dd, HH:mm, phone, name, house, street, city, state, class of service, ETX.</summary>
        private static byte[] AniAli(string time, string classOfService, string date = "12/13")
        {
            return Encoding.ASCII.GetBytes("\x02" + "2" + "01" + date + time + "5555550123" + "JOHN SMITH".PadRight(20) + "100".PadRight(6)
                + "MAIN".PadRight(20) + "SAMPLETOWN".PadRight(15) + "PA" + classOfService.PadRight(4) + "\x03");
        }

        private static List<E911Call> Calls(Sample sample, int count)
        {
            List<E911Call> calls = new List<E911Call>();
            for (int i = 0; i < 300 && calls.Count < count; i++)
            {
                Thread.Sleep(200);
                using (var dalc = new E911CallDALC(sample.Environment.DataFilePath("E911CALL")))
                    calls = dalc.GetList(new E911Call(), -1);
            }
            return calls.OrderBy(c => c.E911Time).ToList();
        }

        private static List<E911Link> Links(Sample sample)
        {
            using (var dalc = new E911LinkDALC(sample.Environment.DataFilePath("E911LINK")))
                return dalc.GetList(new E911Link(), -1);
        }

        /// <summary>
        /// A sample with the call files and rebid on (SETTINGS REBIDCLOSE: rebid Y, 300 s window,
        /// APU compared, duplicates not refreshed), and the 911 connection running on it.
        /// </summary>
        private static void WithRunningConnection(Action<Sample, Socat> test)
        {
            using (var sample = new Sample())
            using (var line = new Socat("/tmp/ttyRCM0"))
            {
                sample.AddFile<E911Call, E911CallDALC>("E911CALL", "GUID", "ActiveYN+E911Date+E911Time*", "PhoneNumber+APU+E911Date+E911Time+ActiveYN*");
                sample.AddFile<E911Link, E911LinkDALC>("E911LINK", "E911CallGUID+CallNum", "E911CallGUID*", "CallNum*", "CreatedDate+CreatedTime+CreatedID*");
                using (var dalc = new SettingsDALC(sample.Environment.DataFilePath("SETTINGS")))
                {
                    var rebid = new Settings { SettingID = "REBIDCLOSE", System = "MPS", UserID = "#AGENCY", VarPortion = "Y300NN" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref rebid));
                }
                // What RCMConsole.Main does with its root data folder argument.
                var settings = typeof(ExtSerialPort).Assembly.GetType("RemoteConnectionManager.Properties.Settings");
                settings.GetProperty("DiskDatPath").SetValue(settings.GetProperty("Default").GetValue(null), sample.Folder + "/");

                // As LoadConnectionGroups reads it from CustomDevice\ beside the exe (here the test host is the exe).
                var group = new XmlDocument();
                group.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CustomDevice", "E911Serial.xml"));
                ConnectionManager.connectionGroups.Remove("E911");
                ConnectionManager.connectionGroups.Add("E911", group);
                var board = new EventBoard();
                Assert.True(ConnectionManager.StartConnectionGroup("E911", false, null, board));
                try
                {
                    test(sample, line);
                }
                finally
                {
                    ConnectionManager.StopConnectionGroup("E911", false, null);
                }
            }
        }

        [Fact]
        public void AniAliIsAcknowledgedStoredAndARepeatWithinTheRebidWindowLinked()
        {
            WithRunningConnection((sample, line) =>
            {
                line.Write(AniAli("10:00", "RESD"));
                Assert.Equal(new byte[] { 0x06, 0x06 }, line.Read(2));
                E911Call first = Calls(sample, 1).Single();
                Assert.Equal("5555550123", first.PhoneNumber.Trim());
                Assert.Equal("01", first.APU.Trim());
                Assert.Equal("Y", first.ActiveYN.Trim());

                // The dispatcher made a CAD call of it.
                using (var dalc = new E911LinkDALC(sample.Environment.DataFilePath("E911LINK")))
                {
                    var link = new E911Link { E911CallGUID = first.GUID.Trim(), CallNum = "26-000042", ActiveYN = "Y" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref link));
                }

                // The same caller two minutes later, now located by a wireless tower.
                line.Write(AniAli("10:02", "WPH2"));
                Assert.Equal(new byte[] { 0x06, 0x06 }, line.Read(2));
                E911Call repeat = Calls(sample, 2)[1];
                Assert.Equal("N", repeat.ActiveYN.Trim());
                Assert.Equal("WPH2", repeat.ClassofService.Trim());
                Assert.Contains(Links(sample), l => l.E911CallGUID.Trim() == repeat.GUID.Trim() && l.CallNum.Trim() == "26-000042");
            });
        }

        /// <summary>
        /// The rebid window (300 s here) ends: the same caller six minutes later, or a minute later by the clock
        /// on the next day, is a new call, active and not marked as a rebid.
        /// </summary>
        [Theory]
        [InlineData("12/13", "10:06")]
        [InlineData("12/14", "10:01")]
        public void RepeatAfterTheRebidWindowIsANewCall(string date, string time)
        {
            WithRunningConnection((sample, line) =>
            {
                line.Write(AniAli("10:00", "RESD"));
                Assert.Equal(new byte[] { 0x06, 0x06 }, line.Read(2));
                Assert.Single(Calls(sample, 1));

                line.Write(AniAli(time, "WPH2", date));
                Assert.Equal(new byte[] { 0x06, 0x06 }, line.Read(2));
                E911Call later = Calls(sample, 2)[1];
                Assert.Equal("Y", later.ActiveYN.Trim());
                Assert.Equal("N", later.rebidYN.Trim());
            });
        }

        /// <summary>
        /// A call that the controller sends right after its disconnect message (type E), while that message
        /// waits in the receive queue, is stored without more data on the line.
        /// </summary>
        [Fact]
        public void AniAliRightAfterADisconnectMessageIsStored()
        {
            WithRunningConnection((sample, line) =>
            {
                line.Write(Encoding.ASCII.GetBytes("\x02" + "E" + "\x03"));
                Assert.Equal(new byte[] { 0x06, 0x06 }, line.Read(2));
                line.Write(AniAli("10:00", "RESD"));
                Assert.Equal(new byte[] { 0x06, 0x06 }, line.Read(2));
                Assert.Equal("RESD", Calls(sample, 1).Single().ClassofService.Trim());
            });
        }

        /// <summary>
        /// The TCP server connection of CustomDevice\E911Tcp.xml acknowledges the heartbeat of a device connected to
        /// its port and stores what the device sends, as the serial connection does.
        /// </summary>
        [Fact]
        public void AniAliFromATcpDeviceIsStored()
        {
            WithRunningConnection((sample, line) =>
            {
                var group = new XmlDocument();
                group.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CustomDevice", "E911Tcp.xml"));
                ConnectionManager.connectionGroups.Remove("E911TCP");
                ConnectionManager.connectionGroups.Add("E911TCP", group);
                Assert.True(ConnectionManager.StartConnectionGroup("E911TCP", false, null, new EventBoard()));
                // The device stays connected until the connection has stopped (see InformCadCallTests).
                System.Net.Sockets.TcpClient device = null;
                try
                {
                    device = new System.Net.Sockets.TcpClient("127.0.0.1", 8911);
                    // The device's heartbeat (Heartbeat 4842, "HB") is acknowledged to the device.
                    device.GetStream().Write(Encoding.ASCII.GetBytes("HB"), 0, 2);
                    var ack = new byte[2];
                    device.ReceiveTimeout = 30000;
                    Assert.Equal(2, device.GetStream().Read(ack, 0, 2));
                    Assert.Equal(new byte[] { 0x06, 0x06 }, ack);
                    device.GetStream().Write(AniAli("11:30", "VOIP"), 0, 92);
                    E911Call call = Calls(sample, 1).Single();
                    Assert.Equal("VOIP", call.ClassofService.Trim());
                }
                finally
                {
                    ConnectionManager.StopConnectionGroup("E911TCP", false, null);
                    device?.Close();
                }
            });
        }
    }
}
