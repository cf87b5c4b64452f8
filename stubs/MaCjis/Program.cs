// MaCjis: a stand-in for the Massachusetts CJIS criminal complaint (EACC) SOAP service that 141 ELVETRO's
// MACJISWebServiceHelper posts to through its CJISServiceProxy.CJISService client (CJISServiceSoapBinding,
// document/literal, bare: processRequest(strRequestArg) answered in strResponse). The real service can't be had here.
// Each complaint (a dcjis DataExchange with its RequestHeader and the ECF 4.01 CoreFilingMessage in its RequestBody)
// is answered with a dcjis acknowledgment built from it: the request's UUID, and a Transaction whose
// TransactionDescription is "Success" when the header names the ORI, the CJIS user and the UUID and the body holds the
// filing, else "Rejected: " and what is missing. Each accepted complaint is kept as <n>.xml in the received folder.
// MaCjis <port> [received folder]; serves any path on 127.0.0.1; Enter stops it.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace MaCjis
{
    public static class Program
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Ns = "http://server.service.cjis.telredex.com/";
        private static readonly XNamespace Dcjis = "http://www.xfact.com/schemas/eopss/dcjis/1.0";
        private static string received;
        private static int count;

        public static void Main(string[] args)
        {
            received = args.Length > 1 ? args[1] : "received";
            Directory.CreateDirectory(received);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", args[0]));
            listener.Start();
            listener.BeginGetContext(OnRequest, listener);
            Console.WriteLine("MaCjis listening on 127.0.0.1:{0}", args[0]);
            Console.ReadLine();
            listener.Stop();
        }

        private static void OnRequest(IAsyncResult ar)
        {
            HttpListener listener = (HttpListener)ar.AsyncState;
            HttpListenerContext context;
            try { context = listener.EndGetContext(ar); } catch (Exception) { return; }
            listener.BeginGetContext(OnRequest, listener);
            string answer;
            int status = 200;
            try
            {
                string action = (context.Request.Headers["SOAPAction"] ?? "").Trim('"');
                if (action != "/processRequest") { throw new InvalidOperationException("Unsupported operation " + action); }
                XElement arg = XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
                answer = new XElement(Soap + "Envelope", new XElement(Soap + "Body", new XElement(Ns + "strResponse", Acknowledge(arg.Value)))).ToString();
            }
            catch (Exception ex)
            {
                status = 500;
                answer = new XElement(Soap + "Envelope", new XElement(Soap + "Body", new XElement(Soap + "Fault",
                    new XElement("faultcode", "soap:Server"), new XElement("faultstring", ex.Message)))).ToString();
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        // The state's acknowledgment of one complaint.
        private static string Acknowledge(string request)
        {
            XDocument doc = XDocument.Parse(request);
            XElement header = doc.Descendants(Dcjis + "RequestHeader").FirstOrDefault() ?? new XElement("none");
            string uuid = (string)header.Element(Dcjis + "UUID") ?? "";
            string missing = string.Join(", ", new[] {
                    Value(header, "OrganizationORIID") == "" ? "OrganizationORIID" : null,
                    Value(header, "CJISUserID") == "" ? "CJISUserID" : null,
                    uuid.Trim() == "" ? "UUID" : null,
                    doc.Descendants().Any(e => e.Name.LocalName == "CoreFilingMessage") ? null : "CoreFilingMessage" }.Where(m => m != null));
            if (missing == "")
            {
                File.WriteAllText(Path.Combine(received, Interlocked.Increment(ref count) + ".xml"), request);
            }
            return new XDocument(new XElement(Dcjis + "DataExchange", new XElement(Dcjis + "AcknowledgmentTransaction",
                new XElement(Dcjis + "AcknowledgmentHeader", new XElement(Dcjis + "UUID", uuid),
                    new XElement(Dcjis + "Transaction", new XElement(Dcjis + "TransactionCode", missing == "" ? "0" : "1"),
                        new XElement(Dcjis + "TransactionDescription", missing == "" ? "Success" : "Rejected: missing " + missing)))))).ToString();
        }

        private static string Value(XElement header, string name)
        {
            XElement e = header.Element(Dcjis + name);
            return e == null ? "" : e.Value.Trim();
        }
    }
}
