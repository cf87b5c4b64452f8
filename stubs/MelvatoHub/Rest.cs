// Melvato cloud stand-in, REST side: the setup API that 180's renew certificate screen calls through 146's
// CertificateRenewal, on 127.0.0.1. Each customer has an API key (the ApiToken header).
//   POST /SetUp/...                   {CustomerAgencyId, CustomerInterfaceId, CsrPem}: signs the connector's certificate
//                                     signing request with the hub's certificate (openssl) -> {Success, Payload: PEM}
//   GET  /customer/connectors/info?name=  the named customer's agency -> {name, customerAgencyId}
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MelvatoHub
{
    public class Rest : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _certificatePath;
        private readonly string _password;

        /// <summary>Customers by name: their API key and customer agency.</summary>
        public ConcurrentDictionary<string, (string ApiKey, Guid CustomerAgencyId)> Customers { get; } = new ConcurrentDictionary<string, (string, Guid)>();

        /// <summary>port: where it listens; certificatePath/password: the hub's PKCS#12 certificate, which signs renewals.</summary>
        public Rest(int port, string certificatePath, string password)
        {
            _certificatePath = Path.GetFullPath(certificatePath);
            _password = password;
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            _listener.Start();
            Task.Run(async () =>
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = await _listener.GetContextAsync(); }
                    catch (Exception) { return; }
                    _ = Task.Run(() => Serve(context));
                }
            });
        }

        public void Dispose() => _listener.Close();

        private void Serve(HttpListenerContext context)
        {
            var request = context.Request;
            var apiKey = request.Headers["ApiToken"];
            int status = 200;
            object reply;
            if (request.HttpMethod == "GET" && request.Url.AbsolutePath.EndsWith("/customer/connectors/info", StringComparison.OrdinalIgnoreCase))
            {
                var name = request.QueryString["name"] ?? "";
                if (Customers.TryGetValue(name, out var customer) && customer.ApiKey == apiKey)
                    reply = new JObject { ["name"] = name, ["customerAgencyId"] = customer.CustomerAgencyId };
                else
                {
                    status = 401;
                    reply = new JObject { ["error"] = "unknown customer or API key" };
                }
            }
            else if (request.HttpMethod == "POST" && request.Url.AbsolutePath.IndexOf("/SetUp/", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                JObject body;
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                    body = JObject.Parse(reader.ReadToEnd());
                var agency = (string)body["CustomerAgencyId"];
                bool known = false;
                foreach (var customer in Customers.Values)
                    known |= customer.ApiKey == apiKey && string.Equals(customer.CustomerAgencyId.ToString(), agency, StringComparison.OrdinalIgnoreCase);
                if (!known)
                    reply = new JObject { ["Success"] = false, ["Payload"] = "unknown customer agency or API key" };
                else
                {
                    try { reply = new JObject { ["Success"] = true, ["Payload"] = Sign((string)body["CsrPem"]) }; }
                    catch (Exception e) { reply = new JObject { ["Success"] = false, ["Payload"] = e.Message }; }
                }
            }
            else
            {
                status = 404;
                reply = new JObject { ["error"] = "no such endpoint" };
            }
            var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(reply));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>A certificate for the request's subject and key, valid a year, issued by the hub's certificate.</summary>
        private string Sign(string csrPem)
        {
            var folder = Path.Combine(Path.GetTempPath(), "melvatohub-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                File.WriteAllText(Path.Combine(folder, "request.csr"), csrPem);
                OpenSsl(folder, $"pkcs12 -in \"{_certificatePath}\" -nodes -passin pass:{_password} -out ca.pem");
                OpenSsl(folder, $"x509 -req -in request.csr -CA ca.pem -CAkey ca.pem -days 365 -set_serial 0x{Guid.NewGuid():N} -out renewed.pem");
                return File.ReadAllText(Path.Combine(folder, "renewed.pem"));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        private static void OpenSsl(string folder, string arguments)
        {
            using (var process = Process.Start(new ProcessStartInfo("openssl", arguments) { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardError = true }))
            {
                var error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0) throw new InvalidOperationException("openssl " + arguments.Split(' ')[0] + ": " + error);
            }
        }
    }
}
