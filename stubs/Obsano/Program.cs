// Obsano: a stand-in for the Massachusetts state's OBSANO (v2) and CJIS (v3) SOAP services that 184 DrabeTec calls
// through its web-reference proxies (CJISServiceSoapBinding, document/literal, bare: processRequest(strRequestArg)
// and verify(), each answered in strResponse). The real services can't be had here. processRequest answers with the
// state's response built from the request it receives: the request document with its Request elements renamed
// Response (header with the user contexts as sent, and the body), the body adding a ResponseText taken from the
// records file (lines KEY|text; the first KEY found in the query body) or "NO RECORD FOUND". The response header
// carries the RequestStatus that 046 DorriTor reads: ResponseReceived for a query, RequestNotFound for a request
// with no body (046's poll for waiting responses; none are kept here).
// Obsano <port> [--records file]; serves any path on 127.0.0.1; Enter stops it (with no input it serves until stopped).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace Obsano
{
    public static class Program
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Ns = "http://server.service.cjis.telredex.com/";
        private static string[] records = new string[0];

        public static void Main(string[] args)
        {
            int i = Array.IndexOf(args, "--records");
            if (i >= 0) { records = File.ReadAllLines(args[i + 1]); }
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", args[0]));
            listener.Start();
            listener.BeginGetContext(OnRequest, listener);
            Console.WriteLine("Obsano listening on 127.0.0.1:{0}", args[0]);
            if (Console.ReadLine() == null)
            {
                // No input (started in the background): serve until stopped.
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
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
                XElement body = XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body");
                XElement arg = body.Elements().FirstOrDefault();
                if (action == "/processRequest") { answer = Respond(arg.Value); }
                else if (action == "/verify") { answer = "true"; }
                else { throw new InvalidOperationException("Unsupported operation " + action); }
                answer = new XElement(Soap + "Envelope", new XElement(Soap + "Body", new XElement(Ns + "strResponse", answer))).ToString();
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

        // The state's response to one request.
        private static string Respond(string request)
        {
            XDocument doc = XDocument.Parse(request);
            foreach (XElement e in doc.Descendants().Where(d => d.Name.LocalName.Contains("Request")).ToList())
            {
                e.Name = e.Name.Namespace + e.Name.LocalName.Replace("Request", "Response");
            }
            XElement responseBody = doc.Descendants().FirstOrDefault(d => d.Name.LocalName.EndsWith("ResponseBody"));
            if (responseBody != null)
            {
                string query = responseBody.Value;
                string found = records.Select(l => l.Split(new[] { '|' }, 2)).Where(p => p.Length == 2 && p[0].Length > 0 && query.Contains(p[0]))
                    .Select(p => p[1]).FirstOrDefault();
                responseBody.Add(new XElement(responseBody.Name.Namespace + "ResponseText", found ?? "NO RECORD FOUND FOR " + query.Trim()));
            }
            XElement header = doc.Descendants().FirstOrDefault(d => d.Name.LocalName.EndsWith("ResponseHeader"));
            if (header != null) { header.Add(new XElement(header.Name.Namespace + "RequestStatus", responseBody != null ? "ResponseReceived" : "RequestNotFound")); }
            return (doc.Declaration != null ? doc.Declaration + "\r\n" : "") + doc.ToString();
        }
    }
}
