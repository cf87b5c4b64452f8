// Stand-in for the New Hampshire J1 crash report SOAP service (J1CrashReportService.svc) that 169's plug-in calls:
// takes the document/literal SOAP request (SOAPAction .../create, update, createAttachment, updateAttachment) whose
// body is the PELDEVEXMessage, checks the fields that the state requires, and answers with a PELDEVEXMessageResponse:
// the CrashID (CrashAttachmentID for an attachment) of an accepted message, or the state's J1ErrorMessages.
// An accepted crash is kept as <CrashID>.xml in the received folder; an update must name a CrashID kept there.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;

namespace NhJ1Crash
{
    public sealed class NhJ1CrashService : IDisposable
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace J1 = "http://www.nh.gov/rms/1.0";
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _received;

        public NhJ1CrashService(int port, string receivedFolder)
        {
            _received = receivedFolder;
            Directory.CreateDirectory(_received);
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/rms/1.0/");
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); } catch (HttpListenerException) { return; } catch (ObjectDisposedException) { return; }
                var errors = new List<string>();
                var answer = new XElement(J1 + "PELDEVEXMessageResponse");
                try
                {
                    string action = (context.Request.Headers["SOAPAction"] ?? "").Trim('"');
                    string operation = action.Substring(action.LastIndexOf('/') + 1);
                    XElement message = XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
                    XElement header = message.Element(J1 + "J1Header"), body = message.Element(J1 + "J1Body");
                    if (header == null || Text(header, "J1OrganizationORI") == "") errors.Add("J1OrganizationORI is required.");
                    if (operation == "create" || operation == "update")
                    {
                        XElement crash = body == null ? null : body.Element(J1 + "J1Crash");
                        if (crash == null) errors.Add("J1Crash is required.");
                        else
                        {
                            string crashId = Text(crash, "CrashID");
                            if (Text(crash, "CaseNumber") == "") errors.Add("CaseNumber is required.");
                            if (!Regex.IsMatch(Text(crash, "CrashDateTime"), "^[0-9]{12}$")) errors.Add("CrashDateTime is required (yyyyMMddHHmm).");
                            if (operation == "update" && !File.Exists(Path.Combine(_received, crashId + ".xml"))) errors.Add("CrashID " + crashId + " is not known.");
                            if (operation == "create") crashId = "NH" + (Directory.GetFiles(_received, "*.xml").Length + 1).ToString("D6");
                            if (errors.Count == 0)
                            {
                                message.Save(Path.Combine(_received, crashId + ".xml"));
                                answer.Add(new XElement(J1 + "J1Status", "Success"), new XElement(J1 + "CrashID", crashId));
                            }
                        }
                    }
                    else if (operation == "createAttachment" || operation == "updateAttachment")
                    {
                        XElement attachment = body == null ? null : body.Element(J1 + "J1CrashAttachment");
                        string crashId = attachment == null ? "" : Text(attachment, "CrashID");
                        if (!File.Exists(Path.Combine(_received, crashId + ".xml"))) errors.Add("CrashID " + crashId + " is not known.");
                        if (errors.Count == 0)
                        {
                            message.Save(Path.Combine(_received, crashId + "-A.xml"));
                            answer.Add(new XElement(J1 + "J1Status", "Success"), new XElement(J1 + "CrashID", crashId), new XElement(J1 + "CrashAttachmentID", crashId + "-A"));
                        }
                    }
                    else errors.Add("Unknown operation " + operation + ".");
                }
                catch (Exception e)
                {
                    errors.Add(e.Message);
                }
                if (errors.Count > 0)
                {
                    answer.Add(new XElement(J1 + "J1Status", "Error"), new XElement(J1 + "J1ErrorMessages", errors.Select(e => new XElement(J1 + "J1ErrorMessage", e))));
                }
                byte[] bytes = Encoding.UTF8.GetBytes(new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", answer))).ToString());
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private static string Text(XElement parent, string name)
        {
            XElement element = parent.Element(J1 + name);
            return element == null ? "" : element.Value.Trim();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        /// <summary>NhJ1Crash.exe [port] [received folder]: serves on 127.0.0.1 until Enter.</summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8898;
            using (new NhJ1CrashService(port, args.Length > 1 ? args[1] : "received"))
            {
                Console.WriteLine("NH J1 crash report service stand-in on http://127.0.0.1:" + port + "/rms/1.0/J1CrashReportService.svc (Enter stops)");
                Console.ReadLine();
            }
        }
    }
}
