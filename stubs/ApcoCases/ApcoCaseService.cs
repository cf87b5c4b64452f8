// Stand-in for the APCO case web service that 153 (Mps.Interface.APCO) talks to: an HTTP server on 127.0.0.1
// keeping the cases it is sent. POST /v1/cases creates a case from the CAD fields (Basic auth) and answers its
// caseId and page (href); POST /v1/cases/{id} updates its CAD fields; GET /v1/cases/{id}/transcript gives the
// case transcript, which opens with the "CAD Information" the case was created with; POST
// /v1/cases/{id}/transcript adds a line to it (what the call-taker's protocol software records as the call is
// worked); GET /cases/{id} is the case page that the interface opens in the browser.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ApcoCases
{
    public class ApcoCaseService : IDisposable
    {
        public class Case
        {
            public string caseId;
            public JArray cadFields = new JArray();
            public List<JObject> transcript = new List<JObject>();
            public int updates;
            public int transcriptFetches;
        }

        private readonly HttpListener _listener = new HttpListener();
        private readonly string _authorization;
        private readonly Thread _thread;
        private int _next;
        public readonly string BaseUrl;
        public readonly Dictionary<string, Case> Cases = new Dictionary<string, Case>();
        public readonly List<string> PagesServed = new List<string>();

        public ApcoCaseService(int port, string userName, string password)
        {
            BaseUrl = "http://127.0.0.1:" + port;
            _authorization = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(userName + ":" + password));
            _listener.Prefixes.Add(BaseUrl + "/");
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true };
            _thread.Start();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch (Exception) { return; }
                try { Handle(context); }
                catch (Exception ex) { Answer(context, 500, "text/plain", ex.Message); }
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var parts = request.Url.AbsolutePath.Trim('/').Split('/');
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            lock (Cases)
            {
                if (parts.Length == 2 && parts[0] == "cases" && request.HttpMethod == "GET" && Cases.ContainsKey(parts[1]))
                {
                    PagesServed.Add(parts[1]);
                    var page = new StringBuilder("<html><body><h1>Case " + parts[1] + "</h1><table>");
                    foreach (JObject field in Cases[parts[1]].cadFields)
                        page.Append("<tr><td>" + WebUtility.HtmlEncode((string)field["displayName"]) + "</td><td>" + WebUtility.HtmlEncode((string)field["value"]) + "</td></tr>");
                    Answer(context, 200, "text/html", page.Append("</table></body></html>").ToString());
                    return;
                }
                if (parts.Length < 2 || parts[0] != "v1" || parts[1] != "cases")
                {
                    Answer(context, 404, "text/plain", "no such resource");
                    return;
                }
                if (request.Headers["Authorization"] != _authorization)
                {
                    Answer(context, 401, "text/plain", "unauthorized");
                    return;
                }
                if (parts.Length == 2 && request.HttpMethod == "POST")
                {
                    var created = new Case { caseId = "APCO-" + (++_next).ToString("D4") };
                    created.cadFields = (JArray)JObject.Parse(body)["cadFields"];
                    created.transcript.Add(Line("CAD Information\n" + string.Join("\n", created.cadFields.Select(f => (string)f["displayName"] + ": " + (string)f["value"]))));
                    Cases[created.caseId] = created;
                    Answer(context, 200, "application/json", JsonConvert.SerializeObject(new { caseId = created.caseId, href = BaseUrl + "/cases/" + created.caseId }));
                    return;
                }
                Case found;
                if (!Cases.TryGetValue(parts.Length > 2 ? parts[2] : "", out found))
                {
                    Answer(context, 404, "text/plain", "no such case");
                    return;
                }
                if (parts.Length == 3 && request.HttpMethod == "POST")
                {
                    foreach (JObject field in (JArray)JObject.Parse(body)["cadFields"])
                    {
                        var held = found.cadFields.OfType<JObject>().FirstOrDefault(f => (string)f["name"] == (string)field["name"]);
                        if (held != null) held["value"] = field["value"]; else found.cadFields.Add(field);
                    }
                    found.updates++;
                    found.transcript.Add(Line("CAD Update\n" + string.Join("\n", ((JArray)JObject.Parse(body)["cadFields"]).Select(f => (string)f["displayName"] + ": " + (string)f["value"]))));
                    Answer(context, 200, "application/json", JsonConvert.SerializeObject(new { Response = "Case " + found.caseId + " updated" }));
                    return;
                }
                if (parts.Length == 4 && parts[3] == "transcript" && request.HttpMethod == "GET")
                {
                    found.transcriptFetches++;
                    Answer(context, 200, "application/json", JsonConvert.SerializeObject(new { caseId = found.caseId, transcript = found.transcript }));
                    return;
                }
                if (parts.Length == 4 && parts[3] == "transcript" && request.HttpMethod == "POST")
                {
                    found.transcript.Add(Line(body));
                    Answer(context, 200, "application/json", "{}");
                    return;
                }
                Answer(context, 404, "text/plain", "no such resource");
            }
        }

        private static JObject Line(string message)
        {
            return new JObject { ["createTime"] = DateTime.UtcNow.ToString("o"), ["transcriptMessage"] = message };
        }

        private static void Answer(HttpListenerContext context, int status, string contentType, string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        /// <summary>ApcoCases.exe PORT USER PASSWORD: serves until Enter.</summary>
        public static void Main(string[] args)
        {
            using (var service = new ApcoCaseService(int.Parse(args[0]), args[1], args[2]))
            {
                Console.WriteLine("APCO case service on " + service.BaseUrl);
                Console.ReadLine();
            }
        }
    }
}
