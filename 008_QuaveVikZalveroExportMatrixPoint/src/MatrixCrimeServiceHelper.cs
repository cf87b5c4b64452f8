using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace QuaveVik.Zalvero.Export.MatrixPointe.Plugin
{
    /// <summary>
    /// Client of the MatrixCrime web services, written from its caller (Main.DeliverPackageData): the
    /// incident (GJXDM XML) is posted to the data upload service, which answers with its submission id
    /// and complaint id or its errors; files are posted to the document upload service, which also
    /// lists the file extensions it takes. Every request carries the plugin's UserName and Password
    /// (HTTP basic authentication).
    /// </summary>
    public class MatrixCrimeServiceHelper : IDisposable
    {
        private readonly string _userName;
        private readonly string _password;
        private readonly List<string> _errors = new List<string>();

        public MatrixCrimeServiceHelper(string userName, string password)
        {
            _userName = userName;
            _password = password;
        }

        /// <summary>Submission id given by the service for the last incident (0 if none).</summary>
        public int SubmissionId { get; private set; }

        /// <summary>Complaint id given by the service for the last incident (0 if none).</summary>
        public int ComplaintId { get; private set; }

        /// <summary>Errors returned for the last incident.</summary>
        public List<string> Errors
        {
            get { return _errors; }
        }

        /// <summary>
        /// Posts the incident XML. True when the service accepted it; otherwise Errors says why.
        /// </summary>
        public bool SubmitIncident(string url, string incidentXml)
        {
            _errors.Clear();
            SubmissionId = 0;
            ComplaintId = 0;
            XElement result;
            try
            {
                result = XElement.Parse(Send("POST", url, incidentXml));
            }
            catch (WebException ex)
            {
                _errors.Add(ReadError(ex));
                return false;
            }
            _errors.AddRange(result.Descendants("Error").Select(e => e.Value));
            SubmissionId = (int?)result.Element("SubmissionId") ?? 0;
            ComplaintId = (int?)result.Element("ComplaintId") ?? 0;
            return _errors.Count == 0 && ComplaintId > 0;
        }

        /// <summary>
        /// The extensions (".JPG", with the dot, upper case) that the document service takes.
        /// </summary>
        public string[] GetSupportedFileExtensions(string url)
        {
            return XElement.Parse(Send("GET", url, null)).Elements("Extension").Select(e => e.Value).ToArray();
        }

        /// <summary>
        /// Posts one file (base64 data) for the complaint. Throws when the service refuses it.
        /// </summary>
        public void UploadFile(string url, string base64Data, string fileName, string fileExtension, string mimeType,
            int complaintId, string category, string description, string partyPersonId)
        {
            XElement document = new XElement("Document",
                new XElement("ComplaintId", complaintId),
                new XElement("FileName", fileName),
                new XElement("FileExtension", fileExtension),
                new XElement("MimeType", mimeType),
                new XElement("Category", category),
                new XElement("Description", description),
                new XElement("PartyPersonId", partyPersonId ?? string.Empty),
                new XElement("Data", base64Data));
            Send("POST", url, document.ToString());
        }

        private string Send(string method, string url, string body)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            request.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(_userName + ":" + _password));
            if (body != null)
            {
                byte[] data = Encoding.UTF8.GetBytes(body);
                request.ContentType = "text/xml; charset=utf-8";
                request.ContentLength = data.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
            }
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }

        private static string ReadError(WebException ex)
        {
            if (ex.Response == null)
            {
                return ex.Message;
            }
            using (StreamReader reader = new StreamReader(ex.Response.GetResponseStream()))
            {
                return ex.Message + " " + reader.ReadToEnd();
            }
        }

        public void Dispose()
        {
        }
    }
}
