// Stand-in for the New York state domain web services (the state's PersonDomainWS, RegistrationDomainWS,
// PropertyDomainWS and MiscellaneousDomainWS that 128's GALROTIX state definition calls through its WCF client
// proxies; not in this repository), an HttpListener on 127.0.0.1 that takes their SOAP 1.1 calls on any path.
// Every request is kept (Received). Each sendIJP...Request gets "SUCCESS" at once; then, as the state does, the
// answer goes to the request header's FuturePath (the interface's ResponseWS) by sendIJPResponseRequest: an NYS
// message under the request's header (SourceLogicalName NYSP, MessageType RESPONSE) whose NYSResponse names the
// fields asked with their values and the record that Records holds for one of those values, else "NO RECORD".
// Any other operation gets a SOAP fault naming it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace QuaveVik.Zalvero.Galrotix
{
    public class GalrotixServer : IDisposable
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace NysCommon = "http://exchanges.state.ny.us/common";
        private static readonly XNamespace NysDoc = "http://exchanges.state.ny.us/ij/Doc";
        private static readonly XNamespace NysExt = "http://exchanges.state.ny.us/ij/Ext";
        private static readonly XNamespace ResponseWS = "http://IJPResponseWS.ws.ijp.ij.state.ny.us";
        private readonly HttpListener _listener = new HttpListener();

        /// <summary>The NYS request messages received, in order.</summary>
        public readonly List<XElement> Received = new List<XElement>();

        /// <summary>Records by a value that a query asks for (a name, a serial number, a plate...).</summary>
        public readonly Dictionary<string, string> Records = new Dictionary<string, string>();

        public TextWriter Log = Console.Out;

        public GalrotixServer(int port)
        {
            Port = port;
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public int Port { get; private set; }

        public string Url { get { return "http://127.0.0.1:" + Port + "/"; } }

        public void Start()
        {
            _listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext context = _listener.GetContext();
                        ThreadPool.QueueUserWorkItem(_ => Answer(context));
                    }
                }
                catch (Exception)
                {
                    // closed
                }
            }) { IsBackground = true }.Start();
        }

        private void Answer(HttpListenerContext context)
        {
            string reply;
            int status = 200;
            XElement message = null;
            try
            {
                XElement call;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    call = XDocument.Parse(reader.ReadToEnd()).Root.Element(Soap + "Body").Elements().First();
                }
                message = call.Elements().Select(e => e.Elements().FirstOrDefault()).FirstOrDefault();
                string operation = call.Name.LocalName;
                Log.WriteLine("IN " + operation + ": " + (message == null ? "" : Asked(message)));
                if (!operation.StartsWith("sendIJP") || !operation.EndsWith("Request") || message == null || message.Name != NysCommon + "NYSMessage")
                {
                    throw new InvalidOperationException("operation " + operation + " is not served by this stand-in");
                }
                lock (Received)
                {
                    Received.Add(message);
                }
                reply = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body",
                    new XElement(call.Name.Namespace + (operation + "Response"), new XElement(operation + "Return", "SUCCESS")))).ToString(SaveOptions.DisableFormatting);
            }
            catch (Exception ex)
            {
                status = 500;
                message = null;
                reply = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", new XElement(Soap + "Fault",
                    new XElement("faultcode", "soap:Server"), new XElement("faultstring", ex.Message)))).ToString(SaveOptions.DisableFormatting);
            }
            Write(context.Response, status, reply);
            if (message != null)
            {
                Respond(message);
            }
        }

        /// <summary>Sends the answer to the request to its FuturePath.</summary>
        private void Respond(XElement request)
        {
            XElement header = new XElement(request.Element(NysCommon + "NYSHeader"));
            string futurePath = (string)header.Element(NysCommon + "FuturePath");
            header.SetElementValue(NysCommon + "SourceLogicalName", "NYSP");
            header.SetElementValue(NysCommon + "MessageType", "RESPONSE");
            var asked = Fields(request).ToList();
            string record = asked.Select(f => f.Value.Trim()).Where(v => Records.ContainsKey(v)).Select(v => Records[v]).FirstOrDefault();
            XElement query = request.Element(NysCommon + "NYSPayload").Element(NysCommon + "NYSRequest").Elements().First();
            var answer = new XElement(NysCommon + "NYSMessage",
                new XAttribute(XNamespace.Xmlns + "nysCommon", NysCommon), new XAttribute(XNamespace.Xmlns + "nysDoc", NysDoc), new XAttribute(XNamespace.Xmlns + "nysExt", NysExt),
                header,
                new XElement(NysCommon + "NYSPayload", new XElement(NysCommon + "NYSResponse",
                    new XElement(NysDoc + query.Name.LocalName.Replace("_Request", "_Response"),
                        asked.Select(f => new XElement(NysExt + f.Name.LocalName, f.Value.Trim())),
                        new XElement(NysExt + "RecordText", record ?? "NO RECORD")))));
            string envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body",
                new XElement(ResponseWS + "sendIJPResponseRequest", new XElement("sendIJPResponse", answer)))).ToString(SaveOptions.DisableFormatting);
            try
            {
                using (var client = new WebClient())
                {
                    client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                    client.Headers["SOAPAction"] = "\"sendIJPResponseRequest\"";
                    string result = client.UploadString(futurePath, envelope);
                    Log.WriteLine("OUT " + futurePath + ": " + XDocument.Parse(result).Descendants("sendIJPResponseRequestReturn").Select(e => e.Value).FirstOrDefault());
                }
            }
            catch (WebException ex)
            {
                Log.WriteLine("OUT " + futurePath + " failed: " + ex.Message + (ex.Response == null ? "" : " " + new StreamReader(ex.Response.GetResponseStream()).ReadToEnd()));
            }
        }

        /// <summary>The fields of the query that hold a value, e.g. TYP=JEWL SER=12345.</summary>
        private static IEnumerable<XElement> Fields(XElement request)
        {
            return request.Element(NysCommon + "NYSPayload").Descendants().Where(e => !e.HasElements && e.Value.Trim().Length > 0);
        }

        private static string Asked(XElement request)
        {
            return string.Join(" ", Fields(request).Select(e => e.Name.LocalName + "=" + e.Value.Trim()));
        }

        private void Write(HttpListenerResponse response, int status, string reply)
        {
            byte[] data = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + reply);
            try
            {
                response.StatusCode = status;
                response.ContentType = "text/xml; charset=utf-8";
                response.ContentLength64 = data.Length;
                response.OutputStream.Write(data, 0, data.Length);
                response.Close();
            }
            catch (Exception ex)
            {
                Log.WriteLine("caller gone: " + ex.Message);
            }
        }

        public void Dispose()
        {
            try
            {
                _listener.Close();
            }
            catch (ObjectDisposedException)
            {
            }
        }
    }
}
