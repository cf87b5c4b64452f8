// Stand-in for the Ohio DPS crash upload service (https://services.dps.ohio.gov/CrashECSM5/api/ECS/UploadCrash/):
// takes the multipart POST that 084's plug-in sends (form field CrashJson, optional Diagram, header X-API-Key),
// checks the fields that the state requires and answers with the state's error list as JSON ([{Code, Message}]);
// an accepted crash is kept as <LocalReportNumber>.json in the received folder and answered with an empty list.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace OhioCrash
{
    public sealed class OhioCrashService : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _received;
        private readonly JavaScriptSerializer _json = new JavaScriptSerializer();

        public OhioCrashService(int port, string receivedFolder)
        {
            _received = receivedFolder;
            Directory.CreateDirectory(_received);
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/CrashECSM5/api/ECS/UploadCrash/");
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); } catch (HttpListenerException) { return; } catch (ObjectDisposedException) { return; }
                var errors = new List<Dictionary<string, string>>();
                try
                {
                    var content = new StreamContent(context.Request.InputStream);
                    content.Headers.TryAddWithoutValidation("Content-Type", context.Request.ContentType);
                    string crashJson = null;
                    foreach (HttpContent part in content.ReadAsMultipartAsync().Result.Contents)
                    {
                        if (part.Headers.ContentDisposition.Name.Trim('"') == "CrashJson") crashJson = part.ReadAsStringAsync().Result;
                    }
                    if (string.IsNullOrEmpty(context.Request.Headers["X-API-Key"])) Add(errors, "X-API-Key", "Vendor key is required.");
                    if (crashJson == null) Add(errors, "CrashJson", "Crash data is required.");
                    else
                    {
                        var data = _json.Deserialize<Dictionary<string, object>>(crashJson);
                        var crash = data.ContainsKey("Crash") ? data["Crash"] as Dictionary<string, object> : null;
                        Require(errors, data, "ECSAuthenticationKey", "");
                        if (crash == null) Add(errors, "Crash", "Crash is required.");
                        else
                        {
                            foreach (string field in new[] { "LocalReportNumber", "CrashDateTime", "LocationRoadName", "Units" }) Require(errors, crash, field, "Crash.");
                            if (errors.Count == 0) File.WriteAllText(Path.Combine(_received, crash["LocalReportNumber"] + ".json"), crashJson);
                        }
                    }
                }
                catch (Exception e)
                {
                    Add(errors, "Request", e.Message);
                }
                byte[] answer = Encoding.UTF8.GetBytes(_json.Serialize(errors));
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
        }

        private static void Require(List<Dictionary<string, string>> errors, Dictionary<string, object> node, string field, string path)
        {
            object value;
            if (!node.TryGetValue(field, out value) || value == null || (value is string && ((string)value).Trim() == "") || (value is System.Collections.ICollection && ((System.Collections.ICollection)value).Count == 0))
            {
                Add(errors, path + field, field + " is required.");
            }
        }

        private static void Add(List<Dictionary<string, string>> errors, string code, string message)
        {
            errors.Add(new Dictionary<string, string> { { "Code", code }, { "Message", message } });
        }

        public void Dispose()
        {
            _listener.Close();
        }

        /// <summary>OhioCrash.exe [port] [received folder]: serves on 127.0.0.1 until Enter.</summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8897;
            using (new OhioCrashService(port, args.Length > 1 ? args[1] : "received"))
            {
                Console.WriteLine("Ohio crash service stand-in on http://127.0.0.1:" + port + "/CrashECSM5/api/ECS/UploadCrash/ (Enter stops)");
                Console.ReadLine();
            }
        }
    }
}
