using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Sample;
using RemoteConnectionManager.Connections.ExtSerialPort;
using RemoteConnectionManager.Connections.Manager;
using RemoteConnectionManager.WeakEvents;
using Xunit;

namespace RemoteConnection.Tests
{
    /// <summary>
    /// A connection whose database map is an InformCADCallRecord makes a CAD call of each 911 record
    /// (DISPATCH, OPENCALL, CALLPRTY, CALLNARR) through BtrieveConnection's InformCADCall.
    /// </summary>
    public class InformCadCallTests
    {
        [Fact]
        public void InformCadRecordFromATcpDeviceBecomesADispatchCall()
        {
            string home = Environment.CurrentDirectory;
            using (var sample = new Sample())
            {
                // InformCADCall takes the MPS root from the DISK.DAT line 1 that ends in MPSDATA\, upper-cased;
                // so that the upper-casing leaves it a path here, it is relative: the root is the working folder.
                string data = Path.Combine(sample.Folder, "MPSDATA");
                Directory.CreateDirectory(data);
                foreach (string file in Directory.GetFiles(Path.Combine(sample.Folder, "DATA")).Where(f => !Path.GetFileName(f).ToUpper().StartsWith("ARREST")))
                    File.Copy(file, Path.Combine(data, Path.GetFileName(file)));
                File.WriteAllText(Path.Combine(data, "dispatch.ZUR"), "");
                string[] disk = File.ReadAllLines(Path.Combine(sample.Folder, "DISK.DAT"));
                disk[0] = disk[3] = "./MPSDATA\\";
                File.WriteAllLines(Path.Combine(sample.Folder, "DISK.DAT"), disk);
                Environment.CurrentDirectory = sample.Folder;
                try
                {
                    var mps = new QuasaLin(sample.Folder);
                    SampleBuilder.CreateFile(mps.DataFilePath("NEXTNUM"), typeof(NextNum), typeof(NextNumDALC), new[] { "AgencyCode+NumTypeKey+numSubType" });
                    SampleBuilder.CreateFile(mps.DataFilePath("DISPATCH"), typeof(Dispatch), typeof(DispatchDALC), new[] { "CallNum" });
                    SampleBuilder.CreateFile(mps.DataFilePath("OPENCALL"), typeof(OpenCall), typeof(OpenCallDALC), new[] { "CallNum" });
                    SampleBuilder.CreateFile(mps.DataFilePath("CALLPRTY"), typeof(Callprty), typeof(CallprtyDALC), new[] { "CallNum+CreatedDate+CreatedTime+CreatedSec" });
                    SampleBuilder.CreateFile(mps.DataFilePath("CALLNARR"), typeof(Callnarr), typeof(CallnarrDALC), new[] { "CallNum+CreatedDate+CreatedTime+CreatedSec" });
                    SampleBuilder.CreateFile(mps.DataFilePath("MPSCODES"), typeof(Mpscodes), typeof(MpscodesDALC), new[] { "Table+KeyCode" });
                    using (var dalc = new NextNumDALC(mps.DataFilePath("NEXTNUM")))
                    {
                        var counter = new NextNum { NumTypeKey = "39", Prefix = DateTime.Now.ToString("yy") + "-", AllowResetYN = "N", nextnumber = "77" };
                        Assert.Equal(BtrStatus.OK, dalc.Insert(ref counter));
                    }

                    var settings = typeof(ExtSerialPort).Assembly.GetType("RemoteConnectionManager.Properties.Settings");
                    settings.GetProperty("DiskDatPath").SetValue(settings.GetProperty("Default").GetValue(null), sample.Folder + "/");
                    var group = new XmlDocument();
                    group.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CustomDevice", "E911Tcp.xml"));
                    ((XmlElement)group.SelectSingleNode("//Database")).SetAttribute("Type", "InformCADCallRecord");
                    ((XmlElement)group.SelectSingleNode("//Database/Field[@MapToField='CITY']")).SetAttribute("MapToField", "City");
                    // The connection reads its definition again from the file it came from (BaseURI).
                    group.Save(Path.Combine(sample.Folder, "E911Tcp.xml"));
                    group.Load(Path.Combine(sample.Folder, "E911Tcp.xml"));
                    ConnectionManager.connectionGroups.Remove("E911TCP");
                    ConnectionManager.connectionGroups.Add("E911TCP", group);
                    Assert.True(ConnectionManager.StartConnectionGroup("E911TCP", false, null, new EventBoard()));
                    // The device stays connected until the connection has stopped: a device that leaves at the moment
                    // the server closes its sockets races the server's own removal of it from its socket list.
                    TcpClient device = null;
                    try
                    {
                        device = new TcpClient("127.0.0.1", 8911);
                        device.GetStream().Write(Encoding.ASCII.GetBytes("\x02" + "2" + "01" + "12/13" + "10:00" + "5555550123" + "JOHN SMITH".PadRight(20)
                            + "100".PadRight(6) + "MAIN".PadRight(20) + "SAMPLETOWN".PadRight(15) + "PA" + "RESD" + "\x03"), 0, 92);
                        // The call is written first (DISPATCH, OPENCALL), its party after it (CALLPRTY).
                        Dispatch call = null;
                        Callprty party = null;
                        for (int i = 0; i < 300 && party == null; i++)
                        {
                            Thread.Sleep(200);
                            using (var dalc = new DispatchDALC(mps.DataFilePath("DISPATCH")))
                                call = dalc.GetList(new Dispatch(), -1).FirstOrDefault();
                            using (var dalc = new CallprtyDALC(mps.DataFilePath("CALLPRTY")))
                                party = dalc.GetList(new Callprty(), -1).SingleOrDefault();
                        }
                        Assert.NotNull(call);
                        Assert.Equal("MAIN", call.StreetName.Trim());
                        Assert.Contains("77", call.CallNum);
                        Assert.NotNull(party);
                        Assert.Equal("5555550123", party.HomePhone.Trim());
                    }
                    finally
                    {
                        ConnectionManager.StopConnectionGroup("E911TCP", false, null);
                        device?.Close();
                    }
                }
                finally
                {
                    Environment.CurrentDirectory = home;
                }
            }
        }
    }
}
