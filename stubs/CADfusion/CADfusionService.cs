// Stand-in for the BELVANIX CADfusion REST service that 145 FusionAdapterTools (through 121's CADfusionClient and
// 055's REST client) sends to: an HTTP server on 127.0.0.1 keeping every message it is sent. POST /system/heartbeat
// answers the service's status (Online), POST /cadfusion/refreshEnd a refresh end response; POST /cadfusion/composite
// answers a composite response holding, for each call or unit update sent, the call or unit as the service stored it
// (a call or unit new to the service with the id the service gives it, perspectiveId / belvanixId).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace CADfusion
{
    public class CADfusionService : IDisposable
    {
        private const string Models = "BELVANIX.CADfusion.API.Models.";
        private readonly HttpListener _listener = new HttpListener();
        private readonly Thread _thread;
        public readonly string BaseUrl;
        /// <summary>Every message received, with the path it was posted to ("path").</summary>
        public readonly List<JObject> Received = new List<JObject>();
        /// <summary>The calls and units as last sent, by uniqueId.</summary>
        public readonly Dictionary<string, JObject> Calls = new Dictionary<string, JObject>(), Units = new Dictionary<string, JObject>();
        public event Action<JObject> MessageReceived;

        public CADfusionService(int port)
        {
            BaseUrl = "http://127.0.0.1:" + port + "/";
            _listener.Prefixes.Add(BaseUrl);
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
                catch (Exception ex) { Answer(context, 500, new JObject { ["code"] = "500", ["error"] = ex.Message }); }
            }
        }

        private void Handle(HttpListenerContext context)
        {
            string body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            var message = JObject.Parse(body);
            var path = context.Request.Url.AbsolutePath.Trim('/');
            message["path"] = path;
            lock (Received) Received.Add(message);
            MessageReceived?.Invoke(message);

            if (path == "system/heartbeat")
            {
                Answer(context, 200, new JObject { ["status"] = "Online", ["messageType"] = "BELVANIX.REST.Models.HeartbeatResponse" });
                return;
            }
            if (path == "cadfusion/refreshEnd")
            {
                Answer(context, 200, new JObject { ["messageType"] = Models + "RefreshEndResponseMessage" });
                return;
            }
            var responses = new JArray();
            foreach (var inner in path == "cadfusion/composite" ? (IEnumerable<JToken>)message["messages"] : new[] { message })
            {
                var response = Store((JObject)inner);
                if (response != null) responses.Add(response);
            }
            Answer(context, 200, new JObject { ["messages"] = responses, ["messageType"] = Models + "CompositeResponseMessage" });
        }

        private JObject Store(JObject message)
        {
            var type = (string)message["messageType"];
            if (type == Models + "UpdateCallMessage" && message["call"] is JObject call)
            {
                lock (Calls)
                {
                    // The service gives each call it has not seen its own id (perspectiveId), kept for the call's updates.
                    string uniqueId = (string)call["uniqueId"] ?? "";
                    if (string.IsNullOrEmpty((string)call["perspectiveId"]))
                        call["perspectiveId"] = Calls.TryGetValue(uniqueId, out var known) && known["perspectiveId"] != null
                            ? known["perspectiveId"] : Guid.NewGuid().ToString("N");
                    Calls[uniqueId] = call;
                }
                return new JObject { ["call"] = call, ["messageType"] = Models + "UpdateCallResponseMessage" };
            }
            if (type == Models + "UpdateUnitMessage" && message["unit"] is JObject unit)
            {
                lock (Units)
                {
                    // A unit the service has not seen gets its own id too (belvanixId), kept for the unit's updates.
                    string uniqueId = (string)unit["uniqueId"] ?? "";
                    if (string.IsNullOrEmpty((string)unit["belvanixId"]))
                        unit["belvanixId"] = Units.TryGetValue(uniqueId, out var known) && known["belvanixId"] != null
                            ? known["belvanixId"] : Guid.NewGuid().ToString("N");
                    Units[uniqueId] = unit;
                }
                return new JObject { ["unit"] = unit, ["messageType"] = Models + "UpdateUnitResponseMessage" };
            }
            return null;
        }

        private static void Answer(HttpListenerContext context, int status, JObject answer)
        {
            var bytes = Encoding.UTF8.GetBytes(answer.ToString());
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        public static void Main(string[] args)
        {
            using (var service = new CADfusionService(args.Length > 0 ? int.Parse(args[0]) : 8096))
            {
                service.MessageReceived += m => Console.WriteLine(m.ToString(Newtonsoft.Json.Formatting.None));
                Console.WriteLine("CADfusion stand-in on " + service.BaseUrl + " (Enter stops)");
                Console.ReadLine();
            }
        }
    }
}
