using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Schema;
using DrabeTec;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using Xunit;

namespace StateGateway.Tests
{
    /// <summary>
    /// 184 as its start runs it (the window on a sample with the MASQCON settings record: state plug 127.0.0.1:7896,
    /// web-service socket 127.0.0.1:7895, OBSANO v2), with the test as the ZALVERO state plug and stubs/Obsano as the
    /// state's OBSANO service; started once for the class, with /logW (the Winsock log).
    /// </summary>
    public sealed class DrabeTecGateway : IDisposable
    {
        public readonly string ServiceUrl;
        public readonly NetworkStream Plug;
        public frmOBSANOInt Form;
        public static readonly string WinsockLog = Path.Combine(Application.StartupPath, "CHSBWSockLog.txt");
        private readonly Sample sample = new Sample();
        private readonly Process obsano;
        private readonly TcpClient plug;
        private readonly string records = Path.GetTempFileName();

        public DrabeTecGateway()
        {
            File.Delete(WinsockLog);
            sample.AddFile<OBSANOUsrCtx, OBSANOUsrCtxDALC>("CHSBUSRCTX", "CorrelationId+QueryNum+Seq");
            File.WriteAllText(records, "ABC123|REGISTRATION VALID OWNER JOHN DOE 2019 HONDA CIVIC\n");
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            ServiceUrl = "http://127.0.0.1:" + port + "/OBSANOService";
            string exe = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../../stubs/Obsano/bin/Debug/net48/Obsano.exe"));
            obsano = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} --records \"{2}\"", exe, port, records))
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            });
            obsano.StandardOutput.ReadLine();

            Thread ui = new Thread(() => Application.Run(Form = new frmOBSANOInt(new[] { "/logW", "/MPSPath:" + sample.Folder, "/Agency:01" })));
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            for (int i = 0; plug == null; i++)
            {
                try { plug = new TcpClient("127.0.0.1", 7896); }
                catch (SocketException) { if (i > 60) throw; Thread.Sleep(500); }
            }
            Plug = plug.GetStream();
            Plug.ReadTimeout = 30000;
        }

        public static void Send(NetworkStream stream, string message)
        {
            byte[] bytes = Encoding.ASCII.GetBytes("\x02" + message + "\x03");
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>The next framed reply (or, with status, StateStatus) from the gateway that holds text (heartbeats are skipped).</summary>
        public string Reply(string text, bool status = false)
        {
            StringBuilder got = new StringBuilder();
            byte[] buf = new byte[1];
            for (DateTime end = DateTime.Now.AddSeconds(60); ;)
            {
                if (DateTime.Now > end) { throw new TimeoutException(text); }
                if (Plug.Read(buf, 0, 1) == 0) { throw new IOException("state plug closed"); }
                if (buf[0] == 2) { got.Clear(); }
                else if (buf[0] != 3) { got.Append((char)buf[0]); }
                else if (got.ToString().Contains(text) && got.ToString().Contains("StateStatus") == status) { return got.ToString(); }
            }
        }

        public void Dispose()
        {
            plug.Close();
            obsano.Kill();
            File.Delete(records);
        }
    }

    public class DrabeTecTests : IClassFixture<DrabeTecGateway>
    {
        private readonly DrabeTecGateway gateway;

        public DrabeTecTests(DrabeTecGateway gateway)
        {
            this.gateway = gateway;
        }

        // An officer's registration query as the workstation sends it (CJX 1.0), with its user contexts.
        private string Query(string correlationId, string plate, string userId = "OFFICER1")
        {
            return "<?xml version=\"1.0\"?><cjx:CJISRequestTransaction xmlns:cjx=\"http://schemas.example/cjx/1.0\" xmlns:j=\"http://www.it.ojp.gov/jxdm/3.0\">" +
                "<cjx:CJISRequestHeader><cjx:UUID/><cjx:TransactionSource/><cjx:MessageIdentifier/><j:OrganizationORIID><j:ID>MA0010000</j:ID></j:OrganizationORIID>" +
                "<cjx:UserContexts><cjx:UserContext cjx:contextName=\"CorrelationID\">" + correlationId + "</cjx:UserContext>" +
                "<cjx:UserContext cjx:contextName=\"AgencyCode\">01</cjx:UserContext><cjx:UserContext cjx:contextName=\"BaseUUID\">MDT07</cjx:UserContext>" +
                "<cjx:UserContext cjx:contextName=\"WebServiceAddress\">" + gateway.ServiceUrl + "</cjx:UserContext>" +
                "<cjx:UserContext cjx:contextName=\"UserID\">" + userId + "</cjx:UserContext><cjx:UserContext cjx:contextName=\"DeviceID\">MDT07</cjx:UserContext></cjx:UserContexts>" +
                "</cjx:CJISRequestHeader><cjx:CJISRequestBody><cjx:RegistrationQuery><cjx:PlateNumber>" + plate + "</cjx:PlateNumber></cjx:RegistrationQuery></cjx:CJISRequestBody>" +
                "</cjx:CJISRequestTransaction>";
        }

        [Fact]
        public void QueryFromTheStatePlugIsRelayedToObsanoAndTheReplyReturnedWithItsUserContexts()
        {
            DrabeTecGateway.Send(gateway.Plug, Query("0000000101", "ABC123"));
            string reply = gateway.Reply("0000000101");
            Assert.Contains("CJISResponseHeader", reply);
            Assert.Contains("http://schemas.example/cjx/1.0", reply);
            Assert.Contains("REGISTRATION VALID OWNER JOHN DOE 2019 HONDA CIVIC", reply);
            // The contexts the gateway kept in CHSBUSRCTX come back in place of CorrelationID/QueryNum.
            Assert.Contains("contextName=\"UserID\">OFFICER1<", reply);
            Assert.Contains("contextName=\"DeviceID\">MDT07<", reply);
            Assert.Contains("(ZALVERO)", reply);
            // /logW: the Winsock log keeps the state plug's traffic.
            Thread.Sleep(500);
            Assert.Contains("Result Queue Data Sent", File.ReadAllText(DrabeTecGateway.WinsockLog));
        }

        [Fact]
        public void StateCallbackRelayedByTheLocalWebServiceGoesToTheStatePlugWithItsUserContexts()
        {
            DrabeTecGateway.Send(gateway.Plug, Query("0000000102", "XYZ999"));
            Assert.Contains("NO RECORD FOUND FOR XYZ999", gateway.Reply("0000000102"));
            // A later response of the state for that query, as 007 relays it on the web-service socket.
            using (TcpClient relay = new TcpClient("127.0.0.1", 7895))
            {
                DrabeTecGateway.Send(relay.GetStream(), "<cjx:CJISResponseTransaction xmlns:cjx=\"http://schemas.example/cjx/2.0\"><cjx:CJISResponseHeader><cjx:UserContexts>" +
                    "<cjx:UserContext cjx:contextName=\"CorrelationID\">0000000102</cjx:UserContext><cjx:UserContext cjx:contextName=\"QueryNum\">01</cjx:UserContext>" +
                    "</cjx:UserContexts></cjx:CJISResponseHeader><cjx:CJISResponseBody>NCIC DELAYED HIT XYZ999 STOLEN</cjx:CJISResponseBody></cjx:CJISResponseTransaction>");
            }
            string reply = gateway.Reply("NCIC DELAYED HIT");
            Assert.Contains("http://schemas.example/cjx/1.0", reply);
            Assert.Contains("contextName=\"UserID\">OFFICER1<", reply);
            Assert.Contains("contextName=\"CorrelationID\">0000000102<", reply);
        }

        // A second query under the same correlation ID is kept in CHSBUSRCTX under the next QueryNum, so each reply
        // gets its own user contexts back.
        [Fact]
        public void RepeatedCorrelationIdIsKeptUnderTheNextQueryNum()
        {
            DrabeTecGateway.Send(gateway.Plug, Query("0000000104", "ABC123", "OFFICER1"));
            Assert.Contains("contextName=\"UserID\">OFFICER1<", gateway.Reply("0000000104"));
            DrabeTecGateway.Send(gateway.Plug, Query("0000000104", "ABC123", "OFFICER2"));
            string reply = gateway.Reply("0000000104");
            Assert.Contains("contextName=\"UserID\">OFFICER2<", reply);
            Assert.DoesNotContain("OFFICER1", reply);
        }

        // Options > Validate XML: the gateway's validator (ValXML, no schema loaded) refuses the query; the switch gets
        // a status with the query's user contexts, and the error log says why.
        [Fact]
        public void QueryRefusedByValidationIsReportedAndLogged()
        {
            ToolStripMenuItem validate = (ToolStripMenuItem)typeof(frmOBSANOInt).GetField("mnuOptionsValXML", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(gateway.Form);
            validate.PerformClick();
            try
            {
                DrabeTecGateway.Send(gateway.Plug, Query("0000000103", "QQQ111"));
                XDocument status = XDocument.Parse(gateway.Reply("Web Service Client Error Validating Query!", true));
                Assert.Contains(status.Descendants(), e => e.Name.LocalName == "UserContext" && e.Value == "0000000103");
            }
            finally
            {
                validate.PerformClick();
            }
            Assert.Contains("QQQ111", File.ReadAllText(Path.Combine(Application.StartupPath, "OBSANOErrorLog.txt")));
        }

        // The XML check (ValXML) against a schema set that the caller hands in, and against a schema file named with its
        // namespace: a whole request is valid, one without its body is valid and flagged as such, a wrong element is not.
        [Fact]
        public void ValXMLChecksARequestAgainstAGivenSchemaAndFlagsAMissingBody()
        {
            const string ns = "http://schemas.example/cjx/1.0";
            string xsd = Path.Combine(Path.GetTempPath(), "ValXMLTest.xsd");
            File.WriteAllText(xsd, "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema' elementFormDefault='qualified' targetNamespace=\"" + ns + "\">" +
                "<xs:element name='CJISRequestTransaction'><xs:complexType><xs:sequence><xs:element name='CJISRequestHeader' type='xs:string'/>" +
                "<xs:element name='CJISRequestBody' type='xs:string'/></xs:sequence></xs:complexType></xs:element></xs:schema>");
            string header = "<CJISRequestTransaction xmlns='" + ns + "'><CJISRequestHeader>H</CJISRequestHeader>";
            string whole = header + "<CJISRequestBody>B</CJISRequestBody></CJISRequestTransaction>";
            try
            {
                XmlSchemaSet schemas = new XmlSchemaSet();
                schemas.Add(ns, xsd);
                ValXML given = new ValXML(schemas);
                Assert.True(given.IsValid(whole), given.Details());
                Assert.True(given.IsValid(header + "</CJISRequestTransaction>"), given.Details());
                Assert.True(given.IsMissingBody());
                Assert.False(given.IsValid(header + "<Other/></CJISRequestTransaction>"));

                ValXML named = new ValXML();
                Assert.True(named.IsValid(whole, ns, xsd), named.Details());
            }
            finally
            {
                File.Delete(xsd);
            }
        }
    }
}
