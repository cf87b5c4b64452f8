// Stand-in for the MatrixCrime (MatrixPointe) web services on this machine: the data upload service takes an
// incident (GJXDM XML), checks the caller's basic credentials and the incident's ActivityID, files it under a new
// complaint and answers with the submission id and complaint id (or the errors); the document upload service lists
// the file extensions it takes (GET) and files a document (POST) under a complaint it has given out.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace MatrixCrime
{
    public class MatrixCrimeService
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _user;
        private readonly string _password;
        private readonly string _store;
        private readonly string[] _extensions;
        private int _lastSubmission;
        private Thread _thread;

        /// <summary>Serves http://127.0.0.1:port/DataUpload and /DocumentUpload; files go under store/complaint id.</summary>
        public MatrixCrimeService(int port, string user, string password, string store, string[] extensions)
        {
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _user = user;
            _password = password;
            _store = store;
            _extensions = extensions;
        }

        public void Start()
        {
            Directory.CreateDirectory(_store);
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true };
            _thread.Start();
        }

        public void Stop()
        {
            _listener.Stop();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                int status = 200;
                XElement answer;
                try
                {
                    answer = Answer(context.Request, ref status);
                }
                catch (Exception ex)
                {
                    status = 400;
                    answer = new XElement("Error", ex.Message);
                }
                byte[] body = Encoding.UTF8.GetBytes(answer.ToString());
                context.Response.StatusCode = status;
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private XElement Answer(HttpListenerRequest request, ref int status)
        {
            string expected = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(_user + ":" + _password));
            if (request.Headers["Authorization"] != expected)
            {
                status = 401;
                return new XElement("Error", "Invalid user name or password.");
            }
            string path = request.Url.AbsolutePath.TrimEnd('/');
            if (path.EndsWith("/DocumentUpload", StringComparison.OrdinalIgnoreCase))
            {
                if (request.HttpMethod == "GET")
                {
                    return new XElement("Extensions", _extensions.Select(e => new XElement("Extension", e)));
                }
                XElement document = XElement.Load(request.InputStream);
                string folder = Path.Combine(_store, (string)document.Element("ComplaintId"));
                if (!Directory.Exists(folder))
                {
                    status = 404;
                    return new XElement("Error", "Unknown complaint " + (string)document.Element("ComplaintId"));
                }
                File.WriteAllBytes(Path.Combine(folder, Path.GetFileName((string)document.Element("FileName"))), Convert.FromBase64String((string)document.Element("Data")));
                File.WriteAllText(Path.Combine(folder, Path.GetFileName((string)document.Element("FileName")) + ".txt"),
                    (string)document.Element("Category") + Environment.NewLine + (string)document.Element("Description"));
                return new XElement("Uploaded");
            }
            if (!path.EndsWith("/DataUpload", StringComparison.OrdinalIgnoreCase))
            {
                status = 404;
                return new XElement("Error", "No service at " + path);
            }
            XElement incident = XElement.Load(request.InputStream);
            XElement id = incident.Descendants().Where(e => e.Name.LocalName == "ActivityID").Elements().FirstOrDefault(e => e.Name.LocalName == "ID");
            if (id == null || id.Value.Trim().Length == 0)
            {
                return new XElement("SubmitIncidentResult", new XElement("Errors", new XElement("Error", "The incident has no ActivityID.")));
            }
            int submission = Interlocked.Increment(ref _lastSubmission);
            int complaint = 1000 + submission;
            Directory.CreateDirectory(Path.Combine(_store, complaint.ToString()));
            incident.Save(Path.Combine(_store, complaint.ToString(), "incident.xml"));
            return new XElement("SubmitIncidentResult", new XElement("SubmissionId", submission), new XElement("ComplaintId", complaint));
        }
    }
}
