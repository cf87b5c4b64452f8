using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using Xunit;

public class CJISRoot : WebRoot { public CJISRoot() : base("007_CJISService", "CJIS.asmx", "EACCFiles", "CCSFiles", "CJISLogs") { } }

public class CJISServiceTests : IClassFixture<CJISRoot>
{
    static readonly XNamespace Cjis = "http://server.service.cjis.telredex.com/";
    static readonly XNamespace Tx = "http://www.xfact.com/schemas/eopss/dcjis/1.0"; // as 184, 112 and 141 read them
    readonly CJISRoot web;
    public CJISServiceTests(CJISRoot web) { this.web = web; }

    static string Message(string kind, string key) =>
        new XElement(Tx + "DataExchange", new XElement(Tx + kind + "Transaction", new XElement(Tx + kind + "Header",
            new XElement(Tx + "MessageId", "42"), new XElement(Tx + "Transaction", new XElement(Tx + "TransactionMessageKey", key))))).ToString();

    static string Status(string ack) => XDocument.Parse(ack).Descendants(Tx + "TransactionStatus").Single().Value;

    [Fact]
    public async Task ProcessEventForwardsFramedEventToListenerAndAcknowledges()
    {
        // web.config: ZalveroCJISListeningIPAddress 127.0.0.1, port 7895
        TcpListener listener = new TcpListener(IPAddress.Loopback, 7895);
        listener.Start();
        Task<string> sent = Task.Run(() => { using (TcpClient peer = listener.AcceptTcpClient()) return new StreamReader(peer.GetStream(), Encoding.ASCII).ReadToEnd(); });
        string evt = Message("Event", "QW");

        string ack = web.Call("/processEvent", new XElement(Cjis + "strEventArg", evt));

        Assert.Equal("\u0002" + evt + "\u0003", await sent);
        listener.Stop();
        Assert.Equal("0", Status(ack));
        Assert.Equal("42", XDocument.Parse(ack).Descendants(Tx + "AcknowledgmentHeader").Elements(Tx + "MessageId").Single().Value);
        Assert.Contains("ProcessEvent was called", File.ReadAllText(Path.Combine(web.WorkDir, "CJISLogs", "IMCCJISInterface_IncomingMessage.log")));
    }

    [Fact]
    public void ProcessEventFaultsWhenTheListenerIsDown()
    {
        // nothing listens on 127.0.0.1:7895, so the event is not forwarded and must not be acknowledged
        WebException fault = Assert.Throws<WebException>(() => web.Call("/processEvent", new XElement(Cjis + "strEventArg", Message("Event", "QW"))));
        Assert.Equal(HttpStatusCode.InternalServerError, ((HttpWebResponse)fault.Response).StatusCode);
    }

    [Fact]
    public void ProcessResponseRelaysStateQueryResponseToListener()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 7895);
        listener.Start();
        try
        {
            Task<string> sent = Task.Run(() => { using (TcpClient peer = listener.AcceptTcpClient()) return new StreamReader(peer.GetStream(), Encoding.ASCII).ReadToEnd(); });
            string response = Message("Response", "QW");

            Assert.Equal("0", Status(web.Call("/processResponse", new XElement(Cjis + "strResponseArg", response))));
            Assert.True(sent.Wait(10000));
            Assert.Equal("\u0002" + response + "\u0003", sent.Result);
        }
        finally { listener.Stop(); }
    }

    [Fact]
    public void ProcessResponseSavesEaccFileAndRefusesUnsupportedKeys()
    {
        string eacc = Message("Response", "EACC");

        Assert.Equal("0", Status(web.Call("/processResponse", new XElement(Cjis + "strResponseArg", eacc))));
        Assert.Equal("-999", Status(web.Call("/processResponse", new XElement(Cjis + "strResponseArg", Message("Response", "CIT5")))));

        string saved = Directory.GetFiles(Path.Combine(web.WorkDir, "EACCFiles"), "EACC_*.ECC").Single();
        Assert.True(XNode.DeepEquals(XElement.Parse(eacc), XDocument.Load(saved).Root));
        Assert.Empty(Directory.GetFiles(Path.Combine(web.WorkDir, "CCSFiles")));
    }
}

public class PortalRoot : WebRoot { public PortalRoot() : base("170_QuaveVikZalveroMobileDeviceWebPo", "Service1.asmx") { } }

public class MobileDeviceWebPortalTests : IClassFixture<PortalRoot>
{
    readonly PortalRoot web;
    public MobileDeviceWebPortalTests(PortalRoot web) { this.web = web; }

    /// <summary>As the switch: takes one framed message, answers it with what reply makes of it, and hangs up.</summary>
    static Task<string> AnswerOnce(TcpListener listener, System.Func<string, string> reply) => Task.Run(() =>
    {
        using (TcpClient peer = listener.AcceptTcpClient())
        {
            NetworkStream stream = peer.GetStream();
            string message = "";
            byte[] buffer = new byte[256];
            while (!message.EndsWith("\u0003")) message += Encoding.ASCII.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length));
            byte[] answer = Encoding.ASCII.GetBytes(reply(message));
            stream.Write(answer, 0, answer.Length);
            return message;
        }
    });

    [Fact]
    public async Task SearchSendsFramedMessageToSwitchAndReturnsFirstReplyFrame()
    {
        // The switch address is fixed in Service1: 127.0.0.1:8995.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 8995);
        listener.Start();
        Task<string> sent = AnswerOnce(listener, message => "noise\u0002ANSWER " + message.Trim('\u0002', '\u0003') + "\u0003\u0002second\u0003");
        XNamespace t = "http://tempuri.org/";

        // HTML-encoded frame markers and entities are decoded, and the markers dropped, before sending.
        string result = web.Call("http://tempuri.org/Search", new XElement(t + "Search", new XElement(t + "msg", "QW &#2;PLATE&#3; &lt;ABC123&gt;")));

        Assert.Equal("\u0002QW PLATE <ABC123>\u0003", await sent);
        listener.Stop();
        Assert.Equal("ANSWER QW PLATE <ABC123>", result);
    }

    [Fact]
    public void SearchFaultsWhenTheSwitchClosesBeforeAWholeFrame()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 8995);
        listener.Start();
        try
        {
            AnswerOnce(listener, message => "\u0002PART");
            XNamespace t = "http://tempuri.org/";

            // The switch hangs up after half a frame: the caller gets a fault, not an empty answer.
            WebException fault = Assert.Throws<WebException>(() => web.Call("http://tempuri.org/Search", new XElement(t + "Search", new XElement(t + "msg", "QW PLATE"))));
            Assert.Equal(HttpStatusCode.InternalServerError, ((HttpWebResponse)fault.Response).StatusCode);
        }
        finally { listener.Stop(); }
    }
}
