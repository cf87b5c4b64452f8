// CtRacialProfiling: a stand-in for the Connecticut CJIS racial-profiling web service that 063 DallaRio's
// CTWebServiceHelper posts to (HTTP POST of a rp:RacialProfileNotification, the agent id and passcode as basic
// credentials). The real service can't be had here. Each notification is answered with an acknowledgement built from
// it: SubmissionStatusCode "Acknowledged" when the agent's credentials came, the request is a Notification or Test of
// RacialProfile content and every RacialProfile names its agency and intervention, else "ERROR:000001" (no
// credentials) or "ERROR:000002" (what is missing). Each acknowledged notification is kept as
// <intervention id>.xml in the received folder.
// CtRacialProfiling <port> [received folder]; serves any path on 127.0.0.1; Enter stops it.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace CtRacialProfiling
{
    public static class Program
    {
        private static readonly XNamespace Rp = "http://cjis.ct/niem/racial-profiling/1.0";
        private static readonly XNamespace Cjrq = "http://cjis.ct/niem/cjis-request/1.0";
        private static readonly XNamespace Nc = "http://niem.gov/niem/niem-core/2.0";
        private static string received;

        public static void Main(string[] args)
        {
            received = args.Length > 1 ? args[1] : "received";
            Directory.CreateDirectory(received);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", args[0]));
            listener.Start();
            listener.BeginGetContext(OnRequest, listener);
            Console.WriteLine("CtRacialProfiling listening on 127.0.0.1:{0}", args[0]);
            Console.ReadLine();
            listener.Stop();
        }

        private static void OnRequest(IAsyncResult ar)
        {
            HttpListener listener = (HttpListener)ar.AsyncState;
            HttpListenerContext context;
            try { context = listener.EndGetContext(ar); } catch (Exception) { return; }
            listener.BeginGetContext(OnRequest, listener);
            string code, text = "";
            try
            {
                string auth = context.Request.Headers["Authorization"] ?? "";
                string agent = auth.StartsWith("Basic ") ? Encoding.UTF8.GetString(Convert.FromBase64String(auth.Substring(6))) : "";
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                code = agent.Split(':').Any(p => p.Trim() == "") ? "ERROR:000001" : Acknowledge(body, out text);
            }
            catch (Exception ex)
            {
                code = "ERROR:000002";
                text = ex.Message;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(new XDocument(new XElement(Cjrq + "RequestAcknowledgement",
                new XElement(Cjrq + "RequestType", "Acknowledgement"), new XElement(Cjrq + "SubmissionStatusCode", code),
                new XElement(Cjrq + "SubmissionStatusText", text))).ToString());
            context.Response.StatusCode = 200;
            context.Response.ContentType = "application/xml; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        // Checks one notification and keeps it; the status code and the intervention ids (or what is missing).
        private static string Acknowledge(string body, out string text)
        {
            XDocument doc = XDocument.Parse(body);
            XElement intro = doc.Root.Element(Rp + "Introduction");
            string type = intro == null ? "" : (string)intro.Element(Cjrq + "RequestType");
            var missing = new[] {
                doc.Root.Name == Rp + "RacialProfileNotification" ? null : "RacialProfileNotification",
                type == "Notification" || type == "Test" ? null : "RequestType",
                intro != null && (string)intro.Element(Cjrq + "RequestContent") == "RacialProfile" ? null : "RequestContent" }.ToList();
            var ids = doc.Root.Elements(Rp + "RacialProfile").Select(p => new {
                Ori = Id(p.Element(Rp + "OrganizationIdentification")), Id = Id(p.Element(Rp + "InterventionIdentification")) }).ToList();
            missing.Add(ids.Count == 0 ? "RacialProfile" : null);
            missing.AddRange(ids.Select(i => i.Ori == "" ? "OrganizationIdentification" : i.Id == "" ? "InterventionIdentification" : null));
            text = string.Join(", ", missing.Where(m => m != null));
            if (text != "")
            {
                text = "missing " + text;
                return "ERROR:000002";
            }
            text = string.Join(", ", ids.Select(i => i.Id));
            File.WriteAllText(Path.Combine(received, string.Join("_", ids.Select(i => i.Id)) + ".xml"), body);
            return "Acknowledged";
        }

        private static string Id(XElement identification)
        {
            XElement id = identification == null ? null : identification.Element(Nc + "IdentificationID");
            return id == null ? "" : id.Value.Trim();
        }
    }
}
