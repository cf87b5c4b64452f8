// Melvato hub stand-in, console host: MelvatoHub <port> <certificate.pfx> [password] [lines file] [restPort customerName apiKey]
// With restPort, it also serves the setup REST API (Rest.cs) on 127.0.0.1:restPort for the named customer.
// Prints each connection and call. Each line typed, "<method> <json>", goes through 066's MelvatoBackplane to every
// connector that has connected (its first ping); the lines of the file go to each connector once it has connected.
// ExecuteCommand and ExecuteQuery send a request token and the JSON (ExecuteCommandRequestV1, QueryRequestV1; a query
// without UserPublicKey is asked under the hub's certificate, so its answer's payload is decrypted and printed); a JSON
// array is sent as the call's arguments as they stand (CaseSearch [filter, connectionId], Authenticate [...]).
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Melvato.Client.Lib.Communication;
using Melvato.Connector.DTO.Models;
using Melvato.Crypto;
using Newtonsoft.Json.Linq;
using Serilog;

namespace MelvatoHub
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var certificate = new X509Certificate2(args[1], args.Length > 2 ? args[2] : null, X509KeyStorageFlags.Exportable);
            var hub = new Hub(int.Parse(args[0]), certificate);
            var backplane = new MelvatoBackplane(new LoggerConfiguration().CreateLogger(), hub);
            var connectors = new ConcurrentDictionary<Guid, bool>();
            string[] fileLines = args.Length > 3 && args[3].Length > 0 ? File.ReadAllLines(args[3]) : new string[0];
            hub.Log += text => Console.WriteLine(text);
            hub.Ready += id => Task.Run(async () =>
            {
                connectors[Guid.Parse(id)] = true;
                foreach (string line in fileLines)
                    await Send(backplane, certificate, Guid.Parse(id), line);
            });
            hub.Start();
            if (args.Length > 6)
            {
                var rest = new Rest(int.Parse(args[4]), args[1], args.Length > 2 ? args[2] : "");
                rest.Customers[args[5]] = (args[6], hub.CustomerAgencyId);
                rest.Start();
                Console.WriteLine("Melvato REST on http://127.0.0.1:" + args[4] + "/ for " + args[5] + ", customer agency " + hub.CustomerAgencyId);
            }
            Console.WriteLine("Melvato hub listening on ws://127.0.0.1:" + hub.Port + "/");
            new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                    foreach (Guid id in connectors.Keys)
                        Send(backplane, certificate, id, line).Wait();
            }) { IsBackground = true }.Start();
            foreach (var call in hub.Received.GetConsumingEnumerable())
            {
                Console.WriteLine("received " + call.Method + " " + call.Arguments.ToString(Newtonsoft.Json.Formatting.None));
                var payload = call.Method == "ExecuteQueryResponse" ? call.Arguments[1]["Payload"] : null;
                if (payload != null && payload.Type == JTokenType.Object)
                {
                    try { Console.WriteLine("  payload " + payload.ToObject<CryptoObject>().GetObjectAsync<JToken>(certificate).Result.ToString(Newtonsoft.Json.Formatting.None)); }
                    catch (Exception e) { Console.WriteLine("  payload not for the hub's certificate: " + e.GetBaseException().Message); }
                }
            }
        }

        /// <summary>Sends one "&lt;method&gt; &lt;json&gt;" line to the connector on the connection given.</summary>
        private static async Task Send(MelvatoBackplane backplane, X509Certificate2 certificate, Guid connection, string line)
        {
            string[] parts = line.Trim().Split(new[] { ' ' }, 2);
            if (parts[0].Length == 0 || parts[0].StartsWith("#")) return;
            try
            {
                JToken json = parts.Length > 1 ? JToken.Parse(parts[1]) : new JArray();
                object[] arguments;
                if (json is JArray list)
                    arguments = list.ToObject<object[]>();
                else
                {
                    if (parts[0] == "ExecuteQuery")
                    {
                        if (json["RequestId"] == null) json["RequestId"] = Guid.NewGuid();
                        if (json["UserPublicKey"] == null) json["UserPublicKey"] = certificate.Export(X509ContentType.Cert);
                        if (json["CreatedOn"] == null) json["CreatedOn"] = DateTimeOffset.Now;
                    }
                    arguments = new object[] { new RequestTokenV1 { RequestId = Guid.NewGuid(), ConnectionId = connection }, json };
                }
                Console.WriteLine("sending " + parts[0] + " to " + connection);
                await backplane.SendMessageToConnectionId(connection, parts[0], arguments);
            }
            catch (Exception e)
            {
                Console.WriteLine("not sent: " + line + ": " + e.GetBaseException().Message);
            }
        }
    }
}
