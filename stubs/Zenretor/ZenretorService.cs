// Stand-in for the ZENRETOR data-share web service that JalraNia (154) calls through its CHSBSWISSService proxy:
// a SOAP 1.1 endpoint on 127.0.0.1 answering processRequest(in0) with out. It reads the request transaction
// (zenretor:ZENRETORRequestTransaction, header ZENRETORSubmitRequestHeader + body), keeps one incident per case
// number (insert and update give the case's incident ID, delete drops it) and answers with a
// ZENRETORResponseTransaction whose header carries status code 0 / Success and the incident ID, or a non-zero
// code and the reason when the request cannot be taken.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace Zenretor
{
    public class ZenretorService : IDisposable
    {
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string ServiceNs = "http://ws.dataexchange.telredex.com";
        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, string> _incidents = new Dictionary<string, string>();
        private int _lastIncident;

        /// <summary>The requests received, as their in0 text.</summary>
        public readonly List<string> Received = new List<string>();

        public string Url { get; private set; }

        public ZenretorService(int port)
        {
            Url = "http://127.0.0.1:" + port + "/ZENRETORWebService/services/CHSBSWISSService";
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/ZENRETORWebService/services/");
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
                var envelope = new XmlDocument();
                string answer;
                try
                {
                    envelope.Load(context.Request.InputStream);
                    var ns = new XmlNamespaceManager(envelope.NameTable);
                    ns.AddNamespace("s", SoapNs);
                    ns.AddNamespace("z", ServiceNs);
                    XmlNode in0 = envelope.SelectSingleNode("/s:Envelope/s:Body/z:processRequest/z:in0", ns);
                    lock (Received) Received.Add(in0 == null ? null : in0.InnerText);
                    answer = Process(in0 == null ? "" : in0.InnerText);
                }
                catch (XmlException ex)
                {
                    answer = Response(null, "9", "Bad SOAP request: " + ex.Message, "");
                }
                string body = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SoapNs + "\"><soap:Body>" +
                    "<processRequestResponse xmlns=\"" + ServiceNs + "\"><out>" + System.Security.SecurityElement.Escape(answer) + "</out></processRequestResponse>" +
                    "</soap:Body></soap:Envelope>";
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        /// <summary>The response transaction for one request transaction.</summary>
        public string Process(string requestText)
        {
            var request = new XmlDocument();
            try
            {
                request.LoadXml(requestText);
            }
            catch (XmlException ex)
            {
                return Response(null, "1", "The request is not XML: " + ex.Message, "");
            }
            XmlElement root = request.DocumentElement;
            XmlNode header = root.LocalName == "ZENRETORRequestTransaction" ? root.FirstChild : null;
            if (header == null || header.LocalName != "ZENRETORSubmitRequestHeader" || header.NextSibling == null)
            {
                return Response(null, "1", "A ZENRETORRequestTransaction with a submit header and a body is expected", "");
            }
            string caseNumber = Text(header, "ZENRETORCaseNumber");
            string transactionType = Text(header, "ZENRETORTransactionType").ToLowerInvariant();
            if (caseNumber == "")
            {
                return Response(header, "2", "ZENRETORCaseNumber is missing", "");
            }
            lock (_incidents)
            {
                string incident;
                bool known = _incidents.TryGetValue(caseNumber, out incident);
                switch (transactionType)
                {
                    case "insert":
                    case "update":
                        if (!known)
                        {
                            incident = "ZR" + (++_lastIncident).ToString("D6");
                            _incidents[caseNumber] = incident;
                        }
                        return Response(header, "0", "Success", incident);
                    case "delete":
                        if (!known)
                        {
                            return Response(header, "3", "No incident for case " + caseNumber, "");
                        }
                        _incidents.Remove(caseNumber);
                        return Response(header, "0", "Success", incident);
                    default:
                        return Response(header, "4", "Unknown transaction type '" + transactionType + "'", "");
                }
            }
        }

        private static string Text(XmlNode parent, string localName)
        {
            foreach (XmlNode child in parent.ChildNodes)
            {
                if (child.LocalName == localName)
                {
                    return child.InnerText.Trim();
                }
            }
            return "";
        }

        private static string Response(XmlNode requestHeader, string code, string text, string incident)
        {
            var sb = new StringBuilder("<zenretor:ZENRETORResponseTransaction xmlns:zenretor=\"urn:zenretor\"><zenretor:ZENRETORResponseHeader>");
            if (requestHeader != null)
            {
                foreach (XmlNode child in requestHeader.ChildNodes)
                {
                    if (child.NodeType == XmlNodeType.Element)
                    {
                        sb.Append("<zenretor:" + child.LocalName + ">" + System.Security.SecurityElement.Escape(child.InnerText) + "</zenretor:" + child.LocalName + ">");
                    }
                }
            }
            sb.Append("<zenretor:ZENRETORTransactionStatusCode>" + code + "</zenretor:ZENRETORTransactionStatusCode>");
            sb.Append("<zenretor:ZENRETORTransactionStatusText>" + System.Security.SecurityElement.Escape(text) + "</zenretor:ZENRETORTransactionStatusText>");
            sb.Append("<zenretor:ZENRETORIncidentID>" + incident + "</zenretor:ZENRETORIncidentID>");
            sb.Append("</zenretor:ZENRETORResponseHeader><zenretor:ZENRETORResponseBody /></zenretor:ZENRETORResponseTransaction>");
            return sb.ToString();
        }

        /// <summary>Zenretor.exe [port]: serves until Enter (default port 6060, the address in JalraNia's settings).</summary>
        public static void Main(string[] args)
        {
            using (var service = new ZenretorService(args.Length > 0 ? int.Parse(args[0]) : 6060))
            {
                Console.WriteLine("ZENRETOR stand-in at " + service.Url);
                if (Console.IsInputRedirected) Thread.Sleep(Timeout.Infinite);
                Console.ReadLine();
            }
        }
    }
}
