using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;
using Xunit;

namespace StateGateway.Tests
{
    /// <summary>
    /// 046 as its README line starts it (DorriTor.exe /IP 127.0.0.1 /Port N, listening through the stubs/Winsock
    /// control), with the test as the ZALVERO switch and stubs/Obsano as the state's OBSANO service.
    /// </summary>
    public class DorriTorTests
    {
        // Three distinct free ports (all held while chosen): the state service, the gateway, and one nothing listens on.
        private static int[] FreePorts()
        {
            TcpListener[] ls = { new TcpListener(IPAddress.Loopback, 0), new TcpListener(IPAddress.Loopback, 0), new TcpListener(IPAddress.Loopback, 0) };
            int[] ports = new int[ls.Length];
            for (int i = 0; i < ls.Length; i++) { ls[i].Start(); ports[i] = ((IPEndPoint)ls[i].LocalEndpoint).Port; }
            foreach (TcpListener l in ls) { l.Stop(); }
            return ports;
        }

        private static Process Start(string relative, string args, string folder = null)
        {
            string exe = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../../", relative));
            return Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1}", exe, args))
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = folder ?? Path.GetTempPath()
            });
        }

        // Starts the state stand-in and the gateway, connects as the switch, sends one registration query naming
        // the stand-in's address (or, when not reachable, a port nothing listens on) and hands the stream and the
        // gateway's folder (its logs, /logW /logXML) to check.
        private static void Relay(bool reachable, Action<NetworkStream, string> check)
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dorritor-" + Guid.NewGuid().ToString("N"))).FullName;
            string records = Path.GetTempFileName();
            File.WriteAllText(records, "XYZ999|REG XYZ999 2019 FORD BLUE OWNER DOE JOHN\n");
            int[] ports = FreePorts();
            int statePort = ports[0], gatewayPort = ports[1];
            Process obsano = Start("stubs/Obsano/bin/Debug/net48/Obsano.exe", statePort + " --records \"" + records + "\"");
            Process gateway = Start("046_DorriTor/bin/Debug/net48/DorriTor.exe", "/logW /logXML /IP 127.0.0.1 /Port " + gatewayPort, folder);
            TcpClient zalvero = null;
            try
            {
                obsano.StandardOutput.ReadLine();
                for (int i = 0; zalvero == null; i++)
                {
                    try { zalvero = new TcpClient("127.0.0.1", gatewayPort); }
                    catch (SocketException) { if (i > 60) throw; System.Threading.Thread.Sleep(500); }
                }
                NetworkStream stream = zalvero.GetStream();
                stream.ReadTimeout = 30000;
                DrabeTecGateway.Send(stream, "<?xml version=\"1.0\"?><cjx:CJISRequestTransaction xmlns:cjx=\"http://www.xfact.com/schemas/obsano/cjis/1.0\" xmlns:j=\"http://www.it.ojp.gov/jxdm/3.0\">" +
                    "<cjx:CJISRequestHeader><cjx:UUID/><cjx:TransactionSource/><cjx:MessageIdentifier/><j:OrganizationORIID><j:ID>MA0010000</j:ID></j:OrganizationORIID>" +
                    "<cjx:UserContexts><cjx:UserContext cjx:contextName=\"AgencyCode\">01</cjx:UserContext><cjx:UserContext cjx:contextName=\"BaseUUID\">MDT07</cjx:UserContext>" +
                    "<cjx:UserContext cjx:contextName=\"WebServiceAddress\">" + "http://127.0.0.1:" + (reachable ? statePort : ports[2]) + "/OBSANOService" + "</cjx:UserContext></cjx:UserContexts>" +
                    "</cjx:CJISRequestHeader><cjx:CJISRequestBody><cjx:RegistrationQuery><cjx:PlateNumber>XYZ999</cjx:PlateNumber></cjx:RegistrationQuery></cjx:CJISRequestBody>" +
                    "</cjx:CJISRequestTransaction>");
                check(stream, folder);
            }
            finally
            {
                if (zalvero != null) zalvero.Close();
                gateway.Kill();
                obsano.Kill();
                File.Delete(records);
                gateway.WaitForExit(5000);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void QueryIsRelayedToTheStateServiceAndItsReplyReturned()
        {
            Relay(true, (stream, folder) =>
            {
                // The first reach of the state is reported to the switch as a status, carrying the query's user contexts.
                XDocument status = XDocument.Parse(Read(stream, "CJIS successfully accessed."));
                Assert.Contains(status.Descendants(), e => e.Name.LocalName == "UserContext" && e.Value == "MDT07");
                string reply = Read(stream, "REG XYZ999 2019 FORD BLUE OWNER DOE JOHN");
                Assert.Contains("<cjx:UUID>127.0.0.1/", reply);
                Assert.Contains("(MDT07)</cjx:UUID>", reply);
            });
        }

        [Fact]
        public void UnreachableStateServiceIsReportedWithTheQuery()
        {
            Relay(false, (stream, folder) =>
            {
                XDocument status = XDocument.Parse(Read(stream, "Access to CJIS is currently unavailable."));
                Assert.Contains("XYZ999", status.Root.Value);
                // The error log is plain text: each entry starts with its own line, no length byte before it.
                Assert.StartsWith("\r\n\r\n==== ", Log(folder, "OBSANOErrorLog.txt", "<ERROR>"));
            });
        }

        // The state's answer is taken as a returned query (its RequestStatus ResponseReceived, counted in the status
        // counters, not as an error reply), and the XML and Winsock logs keep the exchange.
        [Fact]
        public void RelayedReplyIsCountedAndLoggedInTheXmlAndWinsockLogs()
        {
            Relay(true, (stream, folder) =>
            {
                Read(stream, "REG XYZ999 2019 FORD BLUE OWNER DOE JOHN");
                string xmlLog = Log(folder, "CHSBXMLLog.txt", "Added to ResultQueue-count-");
                Assert.Contains("Added to ResultQueue-count-", xmlLog);
                Assert.StartsWith("\r\n\r\n==== ", xmlLog);
                Assert.Contains("Connection to ZALVERO established", Log(folder, "CHSBWSockLog.txt", "Connection to ZALVERO established"));
            });
        }

        // The gateway's XML check (ValXML) against a schema set that the caller hands in: a whole request is valid, one
        // without its body is valid and flagged as such, one whose header lacks a child is not.
        [Fact]
        public void ValXMLChecksARequestAgainstAGivenSchemaAndFlagsAMissingBody()
        {
            const string ns = "http://schemas.example/cjx/1.0";
            var schemas = new System.Xml.Schema.XmlSchemaSet();
            schemas.Add(ns, System.Xml.XmlReader.Create(new StringReader("<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema' elementFormDefault='qualified' targetNamespace='" + ns + "'>" +
                "<xs:element name='CJISRequestTransaction'><xs:complexType><xs:sequence><xs:element name='CJISRequestHeader'><xs:complexType><xs:sequence>" +
                "<xs:element name='UUID' type='xs:string'/></xs:sequence></xs:complexType></xs:element><xs:element name='CJISRequestBody' type='xs:string'/>" +
                "</xs:sequence></xs:complexType></xs:element></xs:schema>")));
            string open = "<CJISRequestTransaction xmlns='" + ns + "'>", header = "<CJISRequestHeader><UUID>U</UUID></CJISRequestHeader>";
            DorriTor.ValXML check = new DorriTor.ValXML(schemas);
            Assert.True(check.IsValid(open + header + "<CJISRequestBody>B</CJISRequestBody></CJISRequestTransaction>"), check.Details());
            Assert.True(check.IsValid(open + header + "</CJISRequestTransaction>"), check.Details());
            Assert.Equal("True", check.IsMissingBody());
            Assert.False(check.IsValid(open + "<CJISRequestHeader/><CJISRequestBody>B</CJISRequestBody></CJISRequestTransaction>"));
        }

        // A log's text once it holds text (the gateway may still be writing it), or as it stands after 5 s.
        private static string Log(string folder, string name, string text)
        {
            for (int i = 0; ; i++)
            {
                try
                {
                    string log = File.ReadAllText(Path.Combine(folder, name));
                    if (log.Contains(text) || i == 20) { return log; }
                }
                catch (IOException) { if (i == 20) { throw; } }
                System.Threading.Thread.Sleep(250);
            }
        }

        // The next framed message from the gateway that holds text.
        private static string Read(NetworkStream stream, string text)
        {
            System.Text.StringBuilder got = new System.Text.StringBuilder();
            byte[] buf = new byte[1];
            while (true)
            {
                if (stream.Read(buf, 0, 1) == 0) { throw new IOException("gateway closed"); }
                if (buf[0] == 2) { got.Clear(); }
                else if (buf[0] != 3) { got.Append((char)buf[0]); }
                else if (got.ToString().Contains(text)) { return got.ToString(); }
            }
        }
    }
}
