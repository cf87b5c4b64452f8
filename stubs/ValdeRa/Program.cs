// ValdeRa: a stand-in for the ValdeRa (New Jersey data exchange) listener web service that 142 TorraNex publishes
// GJXDM documents to through its Listener proxies (SOAP document/literal, namespace http://tempuri.org/). The real
// service can't be had here. PublishEncryptedGJXDMI3XML(encryptedData, batchID, ORI, keyIndex, initializationVector)
// decrypts and decompresses the document with Rallezo.CompressionEncryption (the key of keyIndex, the base-64 IV);
// publishGJXDMI3XML(xmlData, batchID, ORI) takes it plain. A document that is XML and comes with an ORI is kept as
// <folder>/<ORI>_<batchID>_<n>.xml and answered "SUCCESS"; otherwise the answer is the error text.
// ValdeRa <port> <folder>; serves any path on 127.0.0.1; Enter (or end of input) stops it.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace ValdeRa
{
    public static class Program
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Ns = "http://tempuri.org/";
        private static string folder;
        private static int received;

        public static void Main(string[] args)
        {
            folder = args[1];
            Directory.CreateDirectory(folder);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", args[0]));
            listener.Start();
            listener.BeginGetContext(OnRequest, listener);
            Console.WriteLine("ValdeRa listening on 127.0.0.1:{0}", args[0]);
            Console.ReadLine();
            listener.Stop();
        }

        private static void OnRequest(IAsyncResult ar)
        {
            HttpListener listener = (HttpListener)ar.AsyncState;
            HttpListenerContext context;
            try { context = listener.EndGetContext(ar); } catch (Exception) { return; }
            listener.BeginGetContext(OnRequest, listener);
            string answer;
            int status = 200;
            try
            {
                string action = (context.Request.Headers["SOAPAction"] ?? "").Trim('"');
                string operation = action.Substring(action.LastIndexOf('/') + 1);
                XElement call = XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
                Func<string, string> arg = name => (string)call.Element(Ns + name) ?? string.Empty;
                string document;
                if (operation == "PublishEncryptedGJXDMI3XML")
                {
                    document = new Rallezo.CompressionEncryption.Decrypt().DecryptAndDecompress(arg("encryptedData"), int.Parse(arg("keyIndex")), arg("initializationVector"));
                }
                else if (operation == "publishGJXDMI3XML")
                {
                    document = arg("xmlData");
                }
                else
                {
                    throw new InvalidOperationException("Unsupported operation " + action);
                }
                answer = new XElement(Soap + "Envelope", new XElement(Soap + "Body", new XElement(Ns + operation + "Response",
                    new XElement(Ns + operation + "Result", Publish(document, arg("batchID"), arg("ORI")))))).ToString();
            }
            catch (Exception ex)
            {
                status = 500;
                answer = new XElement(Soap + "Envelope", new XElement(Soap + "Body", new XElement(Soap + "Fault",
                    new XElement("faultcode", "soap:Server"), new XElement("faultstring", ex.Message)))).ToString();
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        // Keeps one published document; the answer of the listener.
        private static string Publish(string document, string batchID, string ori)
        {
            if (string.IsNullOrEmpty(ori.Trim()))
            {
                return "ERROR: no ORI";
            }
            try
            {
                new XmlDocument().LoadXml(document);
            }
            catch (XmlException ex)
            {
                return "ERROR: the document is not XML: " + ex.Message;
            }
            File.WriteAllText(Path.Combine(folder, string.Format("{0}_{1}_{2}.xml", ori.Trim(), batchID, Interlocked.Increment(ref received))), document);
            Console.WriteLine("Published {0} characters for {1}, batch {2}", document.Length, ori.Trim(), batchID);
            return "SUCCESS";
        }
    }
}
