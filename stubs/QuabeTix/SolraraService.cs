// Stand-in for the SOLRARA records-sharing web services that QuabeTix (019) calls through its Upload,
// Administrative, Search and Detail proxies: SOAP 1.1 document/literal endpoints on 127.0.0.1
// (/Upload.asmx, /Administrative.asmx, /Search.asmx, /Detail.asmx, namespace http://xml.solrara.org/jxdm/2.1).
// Every call needs the SOLRARACredentials header with a user name and an ORI, else it is answered with an Error
// message. FileUpload keeps each file (Received, and the folder given) and checks it as XML: its cases are
// counted and a file that is not well-formed XML is logged with one error. GetUploadStatus, GetValidationLog,
// ListProviders and GetMyDetails answer from what was received; TestConnection and GetVersion from the request.
// Main also starts the FTP stand-in (FtpReceiver).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;

namespace Solrara
{
    public class SolraraService : IDisposable
    {
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string Ns = "http://xml.solrara.org/jxdm/2.1";
        private const string ExtNs = Ns + "/extension";
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _folder;

        /// <summary>A file received by FileUpload and what the check of it found.</summary>
        public class Upload
        {
            public string Ori, FileName, Text, MD5, Error;
            public DateTime Date;
            public int Cases;
        }

        /// <summary>The files received, oldest first.</summary>
        public readonly List<Upload> Received = new List<Upload>();

        public string Url { get; private set; }

        public SolraraService(int port, string folder)
        {
            _folder = folder;
            Url = "http://127.0.0.1:" + port + "/";
            _listener.Prefixes.Add(Url);
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch (Exception) { return; }
                string service = Path.GetFileNameWithoutExtension(context.Request.Url.AbsolutePath);
                string body;
                try
                {
                    var envelope = new XmlDocument();
                    envelope.Load(context.Request.InputStream);
                    var ns = new XmlNamespaceManager(envelope.NameTable);
                    ns.AddNamespace("s", SoapNs);
                    ns.AddNamespace("r", Ns);
                    XmlElement call = (XmlElement)envelope.SelectSingleNode("/s:Envelope/s:Body/r:*", ns);
                    XmlNode credentials = envelope.SelectSingleNode("/s:Envelope/s:Header/r:SOLRARACredentials", ns);
                    body = "<" + call.LocalName + "Response xmlns=\"" + Ns + "\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">" +
                        "<" + call.LocalName + "Result xsi:type=\"" + Answer(service, call, credentials) + "</" + call.LocalName + "Result></" + call.LocalName + "Response>";
                }
                catch (Exception ex)
                {
                    body = "<soap:Fault><faultcode>soap:Client</faultcode><faultstring>" + SecurityElement.Escape(ex.Message) + "</faultstring></soap:Fault>";
                    context.Response.StatusCode = 500;
                }
                byte[] bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SoapNs + "\"><soap:Body>" + body + "</soap:Body></soap:Envelope>");
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        /// <summary>The xsi:type of the result (in the result's own namespace prefix r) and its content.</summary>
        private string Answer(string service, XmlElement call, XmlNode credentials)
        {
            string prefix = "SOLRARA" + (service == "Administrative" ? "Admin" : service);
            string user = Value(credentials, "Username"), ori = Value(credentials, "ORINumber");
            if (user == "" || ori == "")
            {
                return Message(prefix, "Error", "SOLRARACredentials with Username and ORINumber are required");
            }
            string result = prefix + (service == "Search" ? "Results" : service == "Detail" ? "" : "Result");
            string fileName = Value(call, "FileName");
            Upload upload;
            lock (Received) upload = Received.LastOrDefault(u => u.Ori == ori && u.FileName == fileName);
            switch (service + "." + call.LocalName)
            {
                case "Upload.TestConnection":
                case "Administrative.TestConnection":
                case "Search.TestConnection":
                case "Detail.TestConnection":
                    return Message(prefix, "Information", service + " service: connected as " + user + " for " + ori);
                case "Upload.GetVersion":
                case "Administrative.GetVersion":
                case "Search.GetVersion":
                case "Detail.GetVersion":
                    return Typed(result) + Ext("Version", Ext("Major", "2") + Ext("Minor", "1") + Ext("Revision", "0") + Ext("Build", "1") + Ext("Environment", "stand-in"));
                case "Upload.FileUpload":
                    return Message(prefix, "Information", Receive(ori, fileName, Value(call, "FileData")));
                case "Upload.GetUploadStatus":
                    if (upload == null) return Message(prefix, "Error", "No upload named " + fileName + " for " + ori);
                    return Typed(result) + Ext("UploadStatus", Ext("FileName", upload.FileName) + Ext("Status", upload.Error == null ? "Processed" : "Rejected") +
                        Ext("ErrorCount", upload.Error == null ? "0" : "1") + Ext("WarningCount", "0") + Ext("MD5", upload.MD5) +
                        Ext("UploadDate", XmlConvert.ToString(upload.Date, XmlDateTimeSerializationMode.Local)) + Ext("Message", upload.Cases + " case(s)"));
                case "Upload.GetValidationLog":
                    if (upload == null) return Message(prefix, "Error", "No upload named " + fileName + " for " + ori);
                    return Typed(result) + (upload.Error == null ? "" : Ext("ValidationLog", Ext("Category", "Error") + Ext("ObjectPosition", "0") + Ext("ObjectType", "Cases") + Ext("Message", upload.Error)));
                case "Administrative.GetUsePolicy":
                    return Typed(result) + Ext("Policy", Ext("Statement", "Records shared through SOLRARA by " + ori + " are for law enforcement use only."));
                case "Administrative.GetMyDetails":
                    return Typed("SOLRARAUserDetail") + Ext("DepartmentNumber", ori) + Ext("SN", user) + Ext("GivenName", user) + Ext("UID", user) + Ext("CN", user) +
                        Ext("Mail", user + "@" + ori.ToLowerInvariant()) + Ext("LoginTime", XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.Local)) + Ext("Language", "en-US");
                case "Administrative.ListProviders":
                    var providers = new StringBuilder();
                    lock (Received)
                        foreach (var last in Received.GroupBy(u => u.Ori).Select(g => g.Last()))
                            providers.Append(Ext("Provider", Ext("AgencyName", last.Ori) + Ext("LastUploaded", XmlConvert.ToString(last.Date, XmlDateTimeSerializationMode.Local)) +
                                Ext("ActivitiesProcessedInLastUpload", last.Cases.ToString()) + Ext("ErrorsInLastUpload", last.Error == null ? "0" : "1")));
                    return Typed("SOLRARAProviders") + Ext("ProviderList", providers.ToString());
                default:
                    return Message(prefix, "Error", call.LocalName + " is not an operation of the " + service + " service");
            }
        }

        /// <summary>Keeps an uploaded file and checks it; the text of the answer.</summary>
        private string Receive(string ori, string fileName, string base64)
        {
            var upload = new Upload { Ori = ori, FileName = fileName, Date = DateTime.Now };
            byte[] data = Convert.FromBase64String(base64);
            upload.Text = Encoding.UTF8.GetString(data);
            using (var md5 = MD5.Create()) upload.MD5 = BitConverter.ToString(md5.ComputeHash(data)).Replace("-", "");
            try
            {
                var document = new XmlDocument();
                document.LoadXml(upload.Text);
                upload.Cases = document.GetElementsByTagName("Case").Count;
            }
            catch (XmlException ex)
            {
                upload.Error = ex.Message;
            }
            if (_folder != null)
            {
                Directory.CreateDirectory(Path.Combine(_folder, ori));
                File.WriteAllBytes(Path.Combine(_folder, ori, Path.GetFileName(fileName)), data);
            }
            lock (Received) Received.Add(upload);
            return "File " + fileName + " received: " + data.Length + " bytes, " + (upload.Error == null ? upload.Cases + " case(s)" : "not XML: " + upload.Error);
        }

        private static string Typed(string type) { return "r:" + type + "\" xmlns:r=\"" + Ns + "\">"; }

        private static string Message(string prefix, string category, string text)
        {
            return Typed(prefix + "Message") + Ext("Message", text) + Ext("Category", category);
        }

        private static string Ext(string name, string content) { return "<" + name + " xmlns=\"" + ExtNs + "\">" + content + "</" + name + ">"; }

        private static string Value(XmlNode parent, string localName)
        {
            if (parent == null) return "";
            foreach (XmlNode child in parent.ChildNodes)
                if (child.LocalName == localName) return child.InnerText.Trim();
            return "";
        }

        /// <summary>Solrara.exe [port] [folder] [FTP port]: serves until Enter (default port 8799, the address in QuabeTix's
        /// settings; FTP on 8798); uploaded files are kept under folder/ORI/, files sent by FTP under folder/ftp/.</summary>
        public static void Main(string[] args)
        {
            string folder = args.Length > 1 ? args[1] : "received";
            using (var service = new SolraraService(args.Length > 0 ? int.Parse(args[0]) : 8799, folder))
            using (var ftp = new FtpReceiver(args.Length > 2 ? int.Parse(args[2]) : 8798, Path.Combine(folder, "ftp")))
            {
                Console.WriteLine("SOLRARA stand-in at " + service.Url + ", FTP at ftp://127.0.0.1:" + ftp.Port + "/");
                if (Console.IsInputRedirected) Thread.Sleep(Timeout.Infinite);
                Console.ReadLine();
            }
        }
    }
}
