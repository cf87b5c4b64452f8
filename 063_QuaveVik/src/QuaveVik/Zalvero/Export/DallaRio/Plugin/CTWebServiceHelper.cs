#region Using Directives

using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml.Serialization;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Xslt;
using QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo;
#endregion

namespace QuaveVik.Zalvero.Export.DallaRio.Plugin {
    /// <summary>
    /// Posts a racial profile notification to the Connecticut CJIS web service (written from its caller, Main): the
    /// notification goes as XML in an HTTP POST to BaseUri with the agent's id and passcode as basic credentials, and the
    /// state answers with a SubmissionStatusCode; only "Acknowledged" counts as delivered.
    /// </summary>
    public class CTWebServiceHelper : IDisposable {
        #region Fields

        private string _agencyOri = string.Empty;
        private string _pluginId = string.Empty;
        private string _exportFolder = string.Empty;
        private string _agentId = string.Empty;
        private string _agentPasscode = string.Empty;
        private string _baseUri = string.Empty;

        private bool _disposed;
        private QuasaLin _quasaLin;
        private bool _saveExportFiles;
        private DateTime _generatedDateTime;

        #endregion Fields

        #region Properties

        public string PluginId {
            set { _pluginId = value; }
        }

        public bool SaveExportFiles {
            set { _saveExportFiles = value; }
        }

        public string ExportFolder {
            set { _exportFolder = value; }
        }

        public string AgentID {
            get { return _agentId; }
            set { _agentId = value; }
        }

        public string AgentPasscode {
            set { _agentPasscode = value; }
        }

        public string BaseUri {
            set { _baseUri = value; }
        }

        public DateTime GeneratedDateTime {
            set { _generatedDateTime = value; }
        }

        #endregion

        #region Methods

        public CTWebServiceHelper(QuasaLin quasaLin, string agencyOri) {
            _quasaLin = quasaLin;
            _agencyOri = agencyOri;
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) {
            if (!_disposed) {
                if (disposing) {
                    _quasaLin = null;
                }
                _disposed = true;
            }
        }

        /// <summary>
        /// Posts the notification; responseText is the state's answer (or the error text).
        /// </summary>
        public bool PostProfile(RacialProfileNotificationType caseData, out string responseText) {
            string requestXml;
            using (var serializer = new ObjectSerializer()) {
                var namespaces = new XmlSerializerNamespaces();
                namespaces.Add("cjrq", "http://cjis.ct/niem/cjis-request/1.0");
                namespaces.Add("rp", "http://cjis.ct/niem/racial-profiling/1.0");
                namespaces.Add("nc", "http://niem.gov/niem/niem-core/2.0");
                namespaces.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                requestXml = serializer.SerializeObjectToXML<RacialProfileNotificationType>(caseData, true, true, namespaces);
            }

            responseText = HttpPost(_baseUri, requestXml);

            if (_saveExportFiles && !string.IsNullOrEmpty(_exportFolder)) {
                try {
                    using (var fileHelper = new FileHelper()) {
                        fileHelper.OverwriteFile(Path.Combine(_exportFolder, _agencyOri + _generatedDateTime.ToString("yyyyMMddHHmmss") + "_response.xml"), responseText);
                    }
                } catch (Exception) {
                }
            }

            return GetElementValue(responseText, "SubmissionStatusCode") == SubmissionStatusCodeSimpleType.Acknowledged.ToString();
        }

        /// <summary>
        /// The text between the first opening and the last closing tag of elementName (any prefix), with spaces, tabs and
        /// line breaks taken out; empty when the element is missing or empty (as an xsi:nil element is).
        /// </summary>
        public static string GetElementValue(string xml, string elementName) {
            string parseString = "<(.+:)?" + elementName + ">(.*)</(.+:)?" + elementName + ">";
            string returnValue = String.Empty;
            try {
                xml = xml.Replace(" ", "").Replace("\t", "").Replace("\r", "").Replace("\n", "");
                returnValue = System.Text.RegularExpressions.Regex.Match(xml, parseString).Groups[2].Value;
            } catch (Exception) {
            }
            return returnValue;
        }

        private string HttpPost(string requestUri, string requestMessage) {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(requestUri);
            byte[] bytes = Encoding.UTF8.GetBytes(requestMessage);
            req.Method = "POST";
            req.ContentType = "application/xml; charset=utf-8";
            req.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(_agentId + ":" + _agentPasscode));
            req.ContentLength = bytes.Length;
            using (Stream os = req.GetRequestStream()) {
                os.Write(bytes, 0, bytes.Length);
            }
            try {
                using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
                using (StreamReader sr = new StreamReader(resp.GetResponseStream())) {
                    return sr.ReadToEnd();
                }
            } catch (WebException ex) when (ex.Response != null) {
                using (StreamReader sr = new StreamReader(ex.Response.GetResponseStream())) {
                    return sr.ReadToEnd();
                }
            }
        }
        #endregion
    }
}
