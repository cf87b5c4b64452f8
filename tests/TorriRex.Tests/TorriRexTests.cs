using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using QuaveVik.Zalvero.MessageSwitch;
using Xunit;

// 136 started as its README says (QuaveVik.TorriRex.exe with its settings), between the message switch stand-in
// and an XML peer on its endpoint: a workstation on the switch and the XML peer exchange a query and its reply.
public class TorriRexTests
{
    static readonly string Program = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuaveVik.TorriRex.exe");
    static readonly Encoding Unicode = new UnicodeEncoding(false, false);

    static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    static void WriteSettings(params string[] nameValues)
    {
        var settings = new XElement("QuaveVik.TorriRex.Properties.Settings");
        for (int i = 0; i < nameValues.Length; i += 2)
            settings.Add(new XElement("setting", new XAttribute("name", nameValues[i]), new XAttribute("serializeAs", "String"), new XElement("value", nameValues[i + 1])));
        new XElement("configuration",
            new XElement("configSections", new XElement("sectionGroup", new XAttribute("name", "applicationSettings"), new XAttribute("type", "System.Configuration.ApplicationSettingsGroup, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"),
                new XElement("section", new XAttribute("name", settings.Name.LocalName), new XAttribute("type", "System.Configuration.ClientSettingsSection, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089")))),
            new XElement("applicationSettings", settings)).Save(Program + ".config");
    }

    static string ReadXml(NetworkStream stream)
    {
        var text = new StringBuilder();
        var buffer = new byte[65536];
        while (text.ToString().IndexOf('\u0003') < 0)
        {
            int count = stream.Read(buffer, 0, buffer.Length);
            Assert.True(count > 0);
            text.Append(Unicode.GetString(buffer, 0, count));
        }
        return text.ToString().Trim('\u0002', '\u0003');
    }

    // Starts the relay as its README says, between the switch stand-in and workstation WS1 (logged on), with its
    // settings (ports, the sample, then the test's own), hands them to the test and stops the relay after.
    static void WithRelay(Action<Process, Workstation, int> test, params string[] settings)
    {
        int switchPort = FreePort(), xmlPort = FreePort();
        using (var sample = new Sample())
        using (var zalveroSwitch = new SwitchServer(switchPort))
        {
            zalveroSwitch.Start();
            WriteSettings(new[] { "SwitchPort", switchPort.ToString(), "XMLListenPort", xmlPort.ToString(), "RmsPath", sample.Folder + "/" }.Concat(settings).ToArray());
            using (Process relay = Process.Start(new ProcessStartInfo("mono", "\"" + Program + "\"") { UseShellExecute = false, RedirectStandardOutput = true }))
            using (var workstation = new Workstation("127.0.0.1", switchPort, "WS1"))
            {
                try
                {
                    Assert.StartsWith("TorriRex:", relay.StandardOutput.ReadLine());
                    workstation.LogOn();
                    workstation.Receive();
                    test(relay, workstation, xmlPort);
                }
                finally
                {
                    if (!relay.HasExited) relay.Kill();
                }
            }
        }
    }

    // The peer asks WS1 for LAST=<last>, WS1 answers <last>, and the peer gets it back as XML.
    static void Ask(TcpClient peer, Workstation workstation, string last)
    {
        byte[] frame = Unicode.GetBytes("\u0002<ZalveroCrossAgencyExchangeSearchPersonQuery><RoutingInformation><EndPointTo><EndPointID>WS1</EndPointID></EndPointTo>"
            + "</RoutingInformation><MessageBody>LAST=" + last + "</MessageBody></ZalveroCrossAgencyExchangeSearchPersonQuery>\u0003");
        peer.GetStream().Write(frame, 0, frame.Length);
        Assert.Equal("LAST=" + last, workstation.Receive().Body.Trim());
        workstation.Send(8301, "TORRIREX", last);
        Assert.Equal(last, XDocument.Parse(ReadXml(peer.GetStream())).Root.Element("MessageBody").Value);
    }

    [Fact]
    public void RelaysAnXmlQueryToTheSwitchAndTheSwitchReplyBackAsXml()
    {
        WithRelay((relay, workstation, xmlPort) =>
        {
            // A peer that connects and leaves first: the relay stays up and goes on serving the next one.
            new TcpClient("127.0.0.1", xmlPort).Close();
            Assert.False(relay.WaitForExit(2000));
            using (var peer = new TcpClient("127.0.0.1", xmlPort))
            {
                string query = "<ZalveroCrossAgencyExchangeSearchPersonQuery><RoutingInformation><EndPointFrom><EndPointID>PA0000001</EndPointID></EndPointFrom>"
                    + "<EndPointTo><EndPointID>WS1</EndPointID></EndPointTo><MessageID>77</MessageID></RoutingInformation><MessageBody>LAST=SMITH</MessageBody></ZalveroCrossAgencyExchangeSearchPersonQuery>";
                byte[] frame = Unicode.GetBytes("\u0002" + query + "\u0003");
                peer.GetStream().Write(frame, 0, frame.Length);

                SwitchMessage atWorkstation = workstation.Receive();
                Assert.Equal(new[] { "8001", "XAHUB", "77", "PA0000001" }, new[] { atWorkstation["mhMsgType"], atWorkstation["mhDeviceIDFrom"], atWorkstation["mhMsgID"], atWorkstation["mhZALVERORoutingAgencyFrom"] });
                Assert.Equal("LAST=SMITH", atWorkstation.Body.Trim());

                workstation.Send(8301, "XAHUB", "SMITH JOHN 19700101");
                XElement reply = XDocument.Parse(ReadXml(peer.GetStream())).Root;
                Assert.Equal("ZalveroCrossAgencyExchangeSearchPersonReply", reply.Name.LocalName);
                Assert.Equal("SMITH JOHN 19700101", reply.Element("MessageBody").Value);
                Assert.Equal("PA0000001", reply.Element("RoutingInformation").Element("EndPointTo").Element("EndPointID").Value);
                Assert.Equal("NEIGHBOR PD", reply.Element("RoutingInformation").Element("EndPointTo").Element("EndPointName").Value);
            }
        }, "HubName", "XAHUB", "AgencyID", "PA0000001", "AgencyName", "NEIGHBOR PD");
    }

    [Fact]
    public void ServesTheNextPeersAfterOneSentAnUnknownDocumentAndLeft()
    {
        WithRelay((relay, workstation, xmlPort) =>
        {
            // Peer A's receive loop ends on its unknown document; A leaves, then B and C each ask and get their reply.
            using (var peerA = new TcpClient("127.0.0.1", xmlPort))
            {
                byte[] frame = Unicode.GetBytes("\u0002<UnknownDocument/>\u0003");
                peerA.GetStream().Write(frame, 0, frame.Length);
            }
            foreach (string last in new[] { "SMITH", "JONES" })
            {
                using (var peer = new TcpClient("127.0.0.1", xmlPort) { ReceiveTimeout = 10000 })
                {
                    Ask(peer, workstation, last);
                }
                Assert.False(relay.WaitForExit(2000));
            }
        });
    }

    [Fact]
    public void AQueryAfterAStrayEndMarkIsRelayed()
    {
        WithRelay((relay, workstation, xmlPort) =>
        {
            // An ETX with no frame before it (the end of a frame cut short) does not hold back the peer's next query.
            using (var peer = new TcpClient("127.0.0.1", xmlPort) { ReceiveTimeout = 10000 })
            {
                byte[] stray = Unicode.GetBytes("\u0003");
                peer.GetStream().Write(stray, 0, stray.Length);
                Assert.True(System.Threading.Tasks.Task.Run(() => Ask(peer, workstation, "SMITH")).Wait(20000), "the query did not reach the switch");
            }
        });
    }

    [Fact]
    public void BothQueriesOfOneWriteAreRelayed()
    {
        WithRelay((relay, workstation, xmlPort) =>
        {
            // A peer that sends two queries at once: the second reaches the switch without waiting for more data.
            using (var peer = new TcpClient("127.0.0.1", xmlPort))
            {
                string frame = "\u0002<ZalveroCrossAgencyExchangeSearchPersonQuery><RoutingInformation><EndPointTo><EndPointID>WS1</EndPointID></EndPointTo>"
                    + "</RoutingInformation><MessageBody>LAST={0}</MessageBody></ZalveroCrossAgencyExchangeSearchPersonQuery>\u0003";
                byte[] frames = Unicode.GetBytes(string.Format(frame, "SMITH") + string.Format(frame, "JONES"));
                peer.GetStream().Write(frames, 0, frames.Length);
                Assert.Equal("LAST=SMITH", workstation.Receive().Body.Trim());
                var second = System.Threading.Tasks.Task.Run(() => workstation.Receive());
                Assert.True(second.Wait(20000), "the second query did not reach the switch");
                Assert.Equal("LAST=JONES", second.Result.Body.Trim());
            }
        });
    }

    [Fact]
    public void ServesThePeersAfterOneResetItsConnectionWhileAnotherWasServed()
    {
        WithRelay((relay, workstation, xmlPort) =>
        {
            // A's reply goes to every peer; B closes its socket with it unread, so the connection is reset: A and a new peer C are still served.
            using (var peerA = new TcpClient("127.0.0.1", xmlPort) { ReceiveTimeout = 10000 })
            {
                var peerB = new TcpClient("127.0.0.1", xmlPort);
                Ask(peerA, workstation, "SMITH");
                Assert.True(peerB.Client.Poll(10000000, SelectMode.SelectRead));
                peerB.Client.Close(); // not TcpClient.Close, which first shuts the connection down gracefully
                Assert.False(relay.WaitForExit(2000));
                Ask(peerA, workstation, "JONES");
                using (var peerC = new TcpClient("127.0.0.1", xmlPort) { ReceiveTimeout = 10000 })
                {
                    Ask(peerC, workstation, "BROWN");
                }
            }
        });
    }
}
