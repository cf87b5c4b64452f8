// Stand-in for the Quavinor arrest-report SOAP service (SelriliaArrest, namespace http://miamiarrest.ws.ts, rpc/literal)
// that 097's plug-in polls: the arrest reports are the ArrestReport XML files of a folder, one per report, the file name
// (without .xml) being the report id. getArrestReportsForExport lists a summary (report id, police case number, arrest
// date, defendant name) of each report written since fromDate; getArrestReport returns one report as its XML bytes.
// Both check the agency id and passphrase that the stand-in was started with and answer a SOAP fault otherwise.
// Run: mono Quavinor.exe <port> <reports folder> <agency id> <passphrase>  (listens on http://127.0.0.1:<port>/arrest/)
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace Quavinor
{
    public sealed class QuavinorService : IDisposable
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Ts = "http://miamiarrest.ws.ts";
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _reports, _agencyId, _passphrase;

        public QuavinorService(int port, string reportsFolder, string agencyId, string passphrase)
        {
            _reports = reportsFolder;
            _agencyId = agencyId;
            _passphrase = passphrase;
            Directory.CreateDirectory(_reports);
            Url = "http://127.0.0.1:" + port + "/arrest/";
            _listener.Prefixes.Add(Url);
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Url { get; private set; }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); } catch (HttpListenerException) { return; } catch (ObjectDisposedException) { return; }
                XElement answer;
                int status = 200;
                try
                {
                    XElement call = XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
                    string operation = call.Name.LocalName;
                    if (Text(call, "agencyId") != _agencyId || Text(call, "passphrase") != _passphrase)
                    {
                        throw new UnauthorizedAccessException("Agency id or passphrase is not valid.");
                    }
                    if (operation == "getArrestReportsForExport")
                    {
                        DateTime fromDate = DateTime.Parse(Text(call, "fromDate"));
                        var summaries = new DirectoryInfo(_reports).GetFiles("*.xml").Where(f => f.LastWriteTime >= fromDate).OrderBy(f => f.Name)
                            .Select(f => Summary(f)).ToList();
                        answer = new XElement(Ts + "getArrestReportsForExportResponse", new XElement(Ts + "getArrestReportsForExportReturn",
                            new XElement(Ts + "arrestReportSummaries", summaries), new XElement(Ts + "searchDate", DateTime.Now.ToString("s"))));
                    }
                    else if (operation == "getArrestReport")
                    {
                        string file = Path.Combine(_reports, Path.GetFileName(Text(call, "reportId")) + ".xml");
                        if (!File.Exists(file))
                        {
                            throw new FileNotFoundException("No arrest report " + Text(call, "reportId") + ".");
                        }
                        answer = new XElement(Ts + "getArrestReportResponse", new XElement(Ts + "getArrestReportReturn",
                            new XElement(Ts + "data", Convert.ToBase64String(File.ReadAllBytes(file))), new XElement(Ts + "mimeType", "text/xml")));
                    }
                    else
                    {
                        throw new NotSupportedException("Operation " + operation + " is not served here.");
                    }
                }
                catch (Exception ex)
                {
                    status = 500;
                    answer = new XElement(Soap + "Fault", new XElement("faultcode", "soapenv:Server"), new XElement("faultstring", ex.Message));
                }
                byte[] bytes = Encoding.UTF8.GetBytes(new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soapenv", Soap.NamespaceName),
                    new XElement(Soap + "Body", answer))).ToString(SaveOptions.DisableFormatting));
                context.Response.StatusCode = status;
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        /// <summary>The summary of one report file: its id and what the report itself says of the case and defendant.</summary>
        private static XElement Summary(FileInfo file)
        {
            XElement report = XDocument.Load(file.FullName).Root;
            XElement defendant = report.Element("Defendant");
            return new XElement(Ts + "arrestReportSummaries",
                new XElement(Ts + "arrestDate", Text(report, "ARR_DATE_START")),
                new XElement(Ts + "defendantFirstName", defendant == null ? "" : Text(defendant, "PRS_NAME_FIRST")),
                new XElement(Ts + "defendantLastName", defendant == null ? "" : Text(defendant, "PRS_NAME_LAST")),
                new XElement(Ts + "policeCaseNumber", Text(report, "ARR_CASE_NUM")),
                new XElement(Ts + "reportId", Path.GetFileNameWithoutExtension(file.Name)));
        }

        private static string Text(XElement parent, string name)
        {
            XElement child = parent.Elements().FirstOrDefault(e => e.Name.LocalName == name);
            return child == null ? "" : child.Value.Trim();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        public static void Main(string[] args)
        {
            using (var service = new QuavinorService(int.Parse(args[0]), args[1], args[2], args[3]))
            {
                Console.WriteLine("Quavinor arrest-report service stand-in listening on " + service.Url + " (reports from " + args[1] + ")");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
