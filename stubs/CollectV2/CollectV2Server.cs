// Stand-in for the COLLECT state web services (the state's SOAP services that 128's COLLECTV2 state definition
// calls through its ASMX proxies; not in this repository), an HttpListener on 127.0.0.1. Every request is kept
// (Received). It answers, in the namespaces of the request it gets:
// - PersonVehicleBoatQueryRequest: a PersonVehicleBoatQueryResponse whose InfoMessages name what was asked
//   ("COLLECT NO RECORD" and the person, vehicle or boat search fields with their values), or a SOAP fault when
//   one of those values is one that it refuses (Refused);
// - NameInquiryRequest (criminal history NameQueryOperation): an NLETSResponse with one NLETS query per state asked
//   (NLETSQueries, NLETSQueryCount), "NLETS NO RECORD" with the fields asked (NLETSResponseText) and, as the state's
//   service does, the correlation ID (NLETSResponseCorrelID) under which the states' answers are then fetched; or the
//   same fault;
// - CorrelatedMessageRequest (CorrelatedMessageOperation): the answers kept under its CorrelID, as TEXT: per state
//   asked "RECEIVED FROM NLETS", the NLETS header "IR.<state>0000000" and "NLETS NO RECORD" with the fields asked;
//   a SOAP fault for an ID that it does not hold;
// - any other operation: a SOAP fault naming it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace QuaveVik.Zalvero.CollectV2
{
    public class CollectV2Server : IDisposable
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Ext = "https://collect.prodcjis.ct.gov/ctsp/ext/1.1";
        private readonly HttpListener _listener = new HttpListener();

        /// <summary>The NLETS answers not yet fetched, by correlation ID.</summary>
        private readonly Dictionary<string, string> _correlated = new Dictionary<string, string>();
        private int _lastCorrelID;

        /// <summary>The SOAP bodies received, in order.</summary>
        public readonly List<XElement> Received = new List<XElement>();

        public TextWriter Log = Console.Out;

        /// <summary>Search values (a name, a plate...) that the state refuses to answer with a SOAP fault.</summary>
        public readonly HashSet<string> Refused = new HashSet<string>();

        public CollectV2Server(int port)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Port = port;
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public int Port { get; private set; }

        /// <summary>The service URL for the COLV2 setting (any path is served).</summary>
        public string Url { get { return "http://127.0.0.1:" + Port + "/ctsp/"; } }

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
            try
            {
                string text;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    text = reader.ReadToEnd();
                }
                XElement request = XDocument.Parse(text).Root.Element(Soap + "Body").Elements().First();
                lock (Received)
                {
                    Received.Add(request);
                }
                Log.WriteLine("IN " + context.Request.Headers["SOAPAction"] + " " + request.Name.LocalName + ": " + Asked(request));
                string refused = Refused.FirstOrDefault(v => Asked(request).Split(' ').Any(a => a.EndsWith("=" + v)));
                if (refused != null)
                {
                    status = 500;
                    reply = Fault("the state refuses to answer for " + refused);
                }
                else if (request.Name.LocalName == "PersonVehicleBoatQueryRequest")
                {
                    reply = PersonVehicleBoatReply(request).ToString(SaveOptions.DisableFormatting);
                }
                else if (request.Name.LocalName == "NameInquiryRequest")
                {
                    reply = NameInquiryReply(request).ToString(SaveOptions.DisableFormatting);
                }
                else if (request.Name.LocalName == "CorrelatedMessageRequest")
                {
                    string id = request.Elements().Where(e => e.Name.LocalName == "CorrelID").Select(e => e.Value.Trim()).FirstOrDefault();
                    string message = null;
                    lock (_correlated)
                    {
                        if (id != null && _correlated.TryGetValue(id, out message))
                        {
                            _correlated.Remove(id);
                        }
                    }
                    if (message != null)
                    {
                        reply = CorrelatedReply(request, message).ToString(SaveOptions.DisableFormatting);
                    }
                    else
                    {
                        status = 500;
                        reply = Fault("no message under correlation ID " + id);
                    }
                }
                else
                {
                    status = 500;
                    reply = Fault("operation " + request.Name.LocalName + " is not served by this stand-in");
                }
            }
            catch (Exception ex)
            {
                status = 500;
                reply = Fault(ex.Message);
            }
            byte[] data = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + reply);
            try
            {
                context.Response.StatusCode = status;
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = data.Length;
                context.Response.OutputStream.Write(data, 0, data.Length);
                context.Response.Close();
            }
            catch (Exception ex)
            {
                Log.WriteLine("caller gone: " + ex.Message);
            }
        }

        /// <summary>The search fields of the request with their values, e.g. "LastName=SMITH FirstName=JOHN".</summary>
        private static string Asked(XElement request)
        {
            var parms = request.Elements().Where(e => e.Name.LocalName.EndsWith("SearchParms")).ToList();
            if (parms.Count == 0)
            {
                // An inquiry without search parms (NameInquiryRequest): its own fields but the header and the operator.
                parms = request.Elements().Where(e => e.Name.LocalName != "ServiceHeader" && e.Name.LocalName != "Operator").ToList();
            }
            return string.Join(" ", parms.SelectMany(p => p.DescendantsAndSelf()).Where(e => !e.HasElements && e.Value.Trim().Length > 0)
                .Select(e => e.Name.LocalName + "=" + e.Value.Trim()));
        }

        private static XElement PersonVehicleBoatReply(XElement request)
        {
            // The response's own elements stand in the namespace of the query; its extension elements (InfoMessages)
            // in that of the request's ServiceHeader.
            XNamespace queries = request.Name.Namespace;
            XElement header = request.Elements().FirstOrDefault(e => e.Name.LocalName == "ServiceHeader");
            XNamespace ext = header != null ? header.Name.Namespace : queries;
            return new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body",
                new XElement(queries + "PersonVehicleBoatQueryResponse",
                    new XElement(ext + "InfoMessages", "COLLECT NO RECORD " + Asked(request)))));
        }

        private XElement NameInquiryReply(XElement request)
        {
            // The NLETSResponse and its own elements stand in the namespace of the query, its correlation ID in ext.
            XNamespace nlets = request.Name.Namespace;
            var states = request.Elements().Where(e => e.Name.LocalName == "StateCode").Select(e => e.Value.Trim()).ToList();
            string id;
            lock (_correlated)
            {
                id = "NL" + (++_lastCorrelID).ToString("D8");
                _correlated[id] = string.Concat(states.Select(st => "RECEIVED FROM NLETS\nIR." + st + "0000000\nNLETS NO RECORD " + Asked(request) + "\n"));
            }
            return new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body",
                new XElement(nlets + "NLETSResponse",
                    new XElement(Ext + "NLETSResponseCorrelID", id),
                    new XElement(nlets + "NLETSResponseText", "NLETS NO RECORD " + Asked(request)),
                    new XElement(nlets + "NLETSQueryCount", states.Count),
                    states.Select(st => new XElement(nlets + "NLETSQueries", st + " " + Asked(request))))));
        }

        private static XElement CorrelatedReply(XElement request, string message)
        {
            XNamespace queries = request.Name.Namespace;
            return new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body",
                new XElement(queries + "CorrelatedMessageResponse",
                    new XElement(Ext + "ResponseFormat", "TEXT"),
                    new XElement(queries + "MessageResponse", message))));
        }

        private static string Fault(string message)
        {
            return new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", new XElement(Soap + "Fault",
                new XElement("faultcode", "soap:Server"), new XElement("faultstring", message)))).ToString(SaveOptions.DisableFormatting);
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
