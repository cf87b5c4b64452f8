// Stand-in for the IQ API and its OAuth2 token server, which the InformIQ (094) and IQ MPS (150) export plug-ins
// post to. Usage: IQApi.exe <port> <folder>; listens on http://127.0.0.1:<port>/.
//   POST /connect/token  client-credentials grant (client id in the Basic header or the form): issues a bearer token.
//   POST any other path  with a token issued here: the body, when it is a JSON object, is stored as <folder>/<n>-<last path part>.json;
//                        answers {"received":"<last path part>","id":"<id of the body>"}; 401 without a known token,
//                        400 when the body is not a JSON object.
//   GET  any path        with a token issued here: answers the client id that the token was issued to.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace IQApi
{
    public static class Program
    {
        private static readonly Dictionary<string, string> Tokens = new Dictionary<string, string>();
        private static int _count;

        public static void Main(string[] args)
        {
            string folder = args[1];
            Directory.CreateDirectory(folder);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("listening");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                int status;
                string reply;
                try
                {
                    reply = Answer(context.Request, folder, out status);
                }
                catch (Exception ex)
                {
                    status = 500;
                    reply = "{\"error\":\"" + ex.Message.Replace("\"", "'") + "\"}";
                }
                byte[] bytes = Encoding.UTF8.GetBytes(reply);
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private static string Answer(HttpListenerRequest request, string folder, out int status)
        {
            string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
            string path = request.Url.AbsolutePath.TrimEnd('/');
            if (request.HttpMethod == "POST" && path == "/connect/token")
            {
                var form = HttpUtility.ParseQueryString(body);
                string clientId = form["client_id"];
                string authorization = request.Headers["Authorization"] ?? "";
                if (authorization.StartsWith("Basic "))
                {
                    clientId = Uri.UnescapeDataString(Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6))).Split(':')[0]);
                }
                if (form["grant_type"] != "client_credentials" || string.IsNullOrEmpty(clientId))
                {
                    status = 400;
                    return "{\"error\":\"invalid_client\"}";
                }
                string token = Guid.NewGuid().ToString("N");
                lock (Tokens) Tokens[token] = clientId;
                status = 200;
                return "{\"access_token\":\"" + token + "\",\"token_type\":\"Bearer\",\"expires_in\":3600,\"scope\":\"" + form["scope"] + "\"}";
            }
            string bearer = (request.Headers["Authorization"] ?? "").Replace("Bearer ", "");
            string client;
            lock (Tokens)
            {
                if (!Tokens.TryGetValue(bearer, out client))
                {
                    status = 401;
                    return "{\"error\":\"invalid_token\"}";
                }
            }
            if (request.HttpMethod == "GET")
            {
                status = 200;
                return "{\"client\":\"" + client + "\"}";
            }
            if (!body.TrimStart().StartsWith("{") || !body.TrimEnd().EndsWith("}"))
            {
                status = 400;
                return "{\"error\":\"not a JSON object\"}";
            }
            string name = path.Substring(path.LastIndexOf('/') + 1);
            File.WriteAllText(Path.Combine(folder, System.Threading.Interlocked.Increment(ref _count) + "-" + name + ".json"), body);
            Match id = Regex.Match(body, "\"(?:DocumentId|Id|IncidentNumber|EventKey)\"\\s*:\\s*\"([^\"]*)\"");
            status = 200;
            return "{\"received\":\"" + name + "\",\"id\":\"" + id.Groups[1].Value + "\"}";
        }
    }
}
