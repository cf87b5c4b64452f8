// Stand-in for xsp4: Debian's mono-xsp4 4.2 does not start under Mono 6.8 (its server classes use
// Mono.Security.Protocol.Tls, which Mono 6.8 dropped). This serves one ASP.NET application folder
// (.asmx, web.config, bin/) on 127.0.0.1 through System.Web's own hosting, like xsp4 does:
//   mono Xsp4.exe --root <folder> --port <N> [--nonstop]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace Xsp4
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string root = ".";
            int port = 8080;
            for (int i = 0; i < args.Length - 1; i++)
            {
                if (args[i] == "--root") root = args[i + 1];
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
            }
            root = Path.GetFullPath(root);
            Host host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", root);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Listening on 127.0.0.1:" + port + ", root " + root);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Serve(host, context));
            }
        }

        static void Serve(Host host, HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            MemoryStream body = new MemoryStream();
            request.InputStream.CopyTo(body);
            List<string> headers = new List<string>();
            foreach (string name in request.Headers.AllKeys)
            {
                headers.Add(name);
                headers.Add(request.Headers[name]);
            }
            int status;
            string[] outHeaders;
            byte[] output = host.Process(request.HttpMethod, request.Url.AbsolutePath.TrimStart('/'), request.Url.Query.TrimStart('?'),
                headers.ToArray(), body.ToArray(), out status, out outHeaders);
            HttpListenerResponse response = context.Response;
            response.StatusCode = status;
            for (int i = 0; i < outHeaders.Length; i += 2)
            {
                if (outHeaders[i] == "Content-Type") response.ContentType = outHeaders[i + 1];
                else if (outHeaders[i] != "Content-Length" && outHeaders[i] != "Transfer-Encoding") response.Headers[outHeaders[i]] = outHeaders[i + 1];
            }
            response.OutputStream.Write(output, 0, output.Length);
            response.Close();
        }
    }

    /// <summary>Runs in the application's domain: hands one request to the ASP.NET runtime.</summary>
    public class Host : MarshalByRefObject
    {
        public byte[] Process(string verb, string page, string query, string[] headers, byte[] body, out int status, out string[] outHeaders)
        {
            Request request = new Request(verb, page, query, headers, body);
            HttpRuntime.ProcessRequest(request);
            request.Done.WaitOne();
            status = request.Status;
            outHeaders = request.OutHeaders.ToArray();
            return request.Output.ToArray();
        }

        public override object InitializeLifetimeService() { return null; }
    }

    class Request : SimpleWorkerRequest
    {
        readonly string verb;
        readonly string[] headers;
        readonly byte[] body;
        public readonly ManualResetEvent Done = new ManualResetEvent(false);
        public readonly MemoryStream Output = new MemoryStream();
        public readonly List<string> OutHeaders = new List<string>();
        public int Status = 200;

        public Request(string verb, string page, string query, string[] headers, byte[] body) : base(page, query, TextWriter.Null)
        {
            this.verb = verb;
            this.headers = headers;
            this.body = body;
        }

        public override string GetHttpVerbName() { return verb; }
        public override string GetKnownRequestHeader(int index) { return GetUnknownRequestHeader(GetKnownRequestHeaderName(index)); }
        public override string GetUnknownRequestHeader(string name)
        {
            for (int i = 0; i < headers.Length; i += 2)
                if (string.Equals(headers[i], name, StringComparison.OrdinalIgnoreCase)) return headers[i + 1];
            return null;
        }
        public override byte[] GetPreloadedEntityBody() { return body; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        public override void SendStatus(int statusCode, string statusDescription) { Status = statusCode; }
        public override void SendKnownResponseHeader(int index, string value) { SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value); }
        public override void SendUnknownResponseHeader(string name, string value) { OutHeaders.Add(name); OutHeaders.Add(value); }
        public override void SendResponseFromMemory(byte[] data, int length) { Output.Write(data, 0, length); }
        public override void EndOfRequest() { Done.Set(); }
    }
}
