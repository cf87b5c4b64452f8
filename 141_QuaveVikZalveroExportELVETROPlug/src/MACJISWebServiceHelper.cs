/*
 * Submits case data to a criminal complaint web service through a generated proxy, and reports
 * success only when the acknowledgment holds a Transaction marked "Success". Callers build the
 * helper with a QuasaLin and an agency identifier, set BaseUri and any other values through
 * write-only properties, then call PostCriminalComplaint. The constructor looks for a debug marker
 * file on the first disk; if the file names an existing folder, the constructor sets the
 * save-export flag and folder. Static helpers pull an element's text out of raw XML with a regex
 * and escape or unescape XML entities, and private helpers do a raw HTTP POST and build a
 * submission ID.
 */
#region Using Directives

using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.Security.Cryptography;

using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Export.ELVETRO.Plugin.CJISServiceProxy;
#endregion

namespace QuaveVik.Zalvero.Export.ELVETRO.Plugin {
    /// <summary>
    /// This is a special component that submits case data to the criminal complaint web service.
    /// </summary>
    public class MACJISWebServiceHelper : IDisposable {
        #region Fields

        /// <summary>
        /// One proxy instance serves every post made by this helper; its Url is reassigned from
        /// _baseUri on each call.
        /// </summary>
        private readonly CJISService proxy = new CJISService();
        private string _agencyOri = string.Empty;
        private readonly string _sessionRegistryUri = "api/sessionregistry";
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
            // A trailing backslash is added so file names can be joined by plain concatenation,
            // e.g. "C:\exp" becomes "C:\exp\".
            set {
                _exportFolder = value;
                if (!_exportFolder.EndsWith("\\"))
                    _exportFolder = _exportFolder + "\\";
            }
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

        public MACJISWebServiceHelper(QuasaLin quasaLin, string agencyOri) {
            _quasaLin = quasaLin;
            _agencyOri = agencyOri;
            // No property can be set before the constructor runs, so the flag still holds its
            // default false here and the debug check runs on every construction.
            if (_saveExportFiles == false)
                CheckForDebugging();
        }


        /// this function checks for a debugging file in the root of the first server disk
        private void CheckForDebugging() {
            // Any error is swallowed, such as an unreachable disk or an unreadable file, and the
            // flag and folder keep their previous values.
            try {
                using (FileHelper _fileHelper = new FileHelper()) {

                    //The file should just be named ELVETRO.Debug.on
                    string debugFile = Path.Combine(_fileHelper.GetUNCPath(_quasaLin.Disk(1)), "ELVETRO.Debug.on");

                    //If file exists, check to see if it contains a valid folder
                    if (File.Exists(debugFile)) {
                        string exportFolder = string.Empty;

                        //Get value in the debug file
                        exportFolder = _fileHelper.ReadFile(debugFile);

                        // The trimmed file content is taken as a folder path and converted to UNC
                        // form. Both the flag and the folder are set only if that directory
                        // exists, and this assignment skips the trailing-backslash step of the
                        // ExportFolder setter.
                        exportFolder = _fileHelper.GetUNCPath(exportFolder.Trim());
                        if (Directory.Exists(exportFolder)) {
                            _saveExportFiles = true;
                            _exportFolder = exportFolder;
                        }
                    }
                }
            } catch (Exception ex) {
                //supress the debugging error
                //We don't really care at this point if this encounters errors
            }
        }

        public void Dispose() {
            //Do not change this code, put cleanup code in the Dispose(bool disposing) method
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The _disposed flag makes repeated calls do nothing; cleanup only drops the QuasaLin
        /// reference.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (!_disposed) {
                if (disposing) {
                    if (_quasaLin != null)
                        _quasaLin = null;
                }
                _disposed = true;
            }
        }

        /// <summary>
        /// responseText always receives the raw service reply, even when it is empty. An empty or
        /// null reply returns false, and malformed XML makes XDocument.Parse throw to the caller.
        /// </summary>
        public bool PostCriminalComplaint(string caseData, out string responseText) {
            string xmlResponse = string.Empty;
            bool returnValue = false;

            proxy.Url = _baseUri;

            xmlResponse = proxy.processRequest(caseData);

            if (!string.IsNullOrEmpty(xmlResponse)) {
                XDocument xDoc = XDocument.Parse(xmlResponse);
                if (xDoc.Declaration == null) {
                    xDoc.Declaration = new XDeclaration("1.0", "utf-8", "yes");
                }

                XNamespace ns = "http://www.xfact.com/schemas/eopss/dcjis/1.0";

                // Transactions are searched under every AcknowledgmentHeader at any depth, and all
                // elements must be in the namespace above. The first TransactionDescription equal
                // to exactly "Success" (case-sensitive) ends the search with true.
                foreach (var element in xDoc.Descendants(ns + "AcknowledgmentHeader").Elements(ns + "Transaction").Select(node => node)) {
                    if ((element.Element(ns + "TransactionDescription") != null) && (element.Element(ns + "TransactionDescription").Value == "Success")) {
                        returnValue = true;
                        break;
                    }
                }
            }

            responseText = xmlResponse;
            return returnValue;
        }

        public static string GetElementValue(string xml, string elementName) {
            // The optional "(.+:)?" groups accept a namespace prefix on either tag, so group 2
            // holds the element's text.
            string parseString = "<(.+:)?" + elementName + ">(.*)</(.+:)?" + elementName + ">";

            string returnValue = String.Empty;

            try {
                // All spaces, tabs and newlines are removed before matching, so the returned text
                // loses them too: "<a:Status> OK now</a:Status>" for "Status" gives "OKnow". A
                // null xml throws inside each try block and is caught, so the method returns an
                // empty string.
                xml = xml.Replace(" ", "").Replace("\t", "").Replace("\n", "");
            } catch (Exception ex) {
            }

            try {
                returnValue = System.Text.RegularExpressions.Regex.Match(xml, parseString).Groups[2].Value;
            } catch (Exception ex) {
            }

            // If nothing matched, the search is retried on unescaped text, so an element carried
            // as escaped content such as "&lt;Status&gt;" can still be found.
            if (returnValue == String.Empty) {
                try {
                    xml = XmlUnescape(xml);
                    returnValue = System.Text.RegularExpressions.Regex.Match(xml, parseString).Groups[2].Value;
                } catch (Exception ex) {
                }
            }


            return returnValue;
        }

        public static string XmlEscape(string unescaped) {
            // "&" is replaced first so the entities produced by the later replacements are not
            // escaped again: "<" becomes "&lt;", not "&amp;lt;".
            unescaped = unescaped.Replace("&", "&amp;");
            unescaped = unescaped.Replace("<", "&lt;");
            unescaped = unescaped.Replace(">", "&gt;");
            unescaped = unescaped.Replace("\"", "&quot;");
            unescaped = unescaped.Replace("'", "&apos;");
            return unescaped;
        }

        public static string XmlUnescape(string escaped) {
            // Because &amp; is replaced first, "&amp;lt;" ends up as "<".
            escaped = escaped.Replace("&amp;", "&");
            // Only three entities are turned back; "&quot;" and "&apos;" stay as they are.
            escaped = escaped.Replace("&lt;", "<");
            escaped = escaped.Replace("&gt;", ">");
            return escaped;
        }

        private string HttpPost(string requestUri, string requestMessage) {
            string returnValue = string.Empty;

            requestUri = requestUri.Replace("?op=", "/");

            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(requestUri);

            // Newlines are stripped before UTF-8 encoding, and ContentLength uses the byte count
            // rather than the character count.
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(requestMessage.Replace("\n", ""));

            req.Method = "POST";
            req.ContentType = "text/xml; charset=utf-8";
            req.ContentLength = bytes.Length;

            // Get Request Stream 
            Stream os = req.GetRequestStream();

            // Write to Request Stream 
            os.Write(bytes, 0, bytes.Length);
            os.Close();

            // HTTP Response 
            try {
                using (HttpWebResponse resp = req.GetResponse() as HttpWebResponse) {

                    // Get Response Stream 
                    using (StreamReader sr = new StreamReader(resp.GetResponseStream())) {

                        // Response String 
                        returnValue = sr.ReadToEnd();
                    }
                }
            } catch (Exception ex) {
                // Errors while writing the request propagate. Errors while getting the response,
                // including WebException for error status codes, are caught, and their text is
                // returned in place of a body.
                returnValue = ex.ToString();
            }
            return returnValue;


        }

        /// <summary>
        ///  create a 20 char alphanumeric submission ID
        ///  from the agent id followed by the zero padded current ticks
        /// </summary>
        /// <returns></returns>
        private string GetSubmissionId() {
            // Takes at most 20 characters of the agent id with surrounding spaces trimmed; a null
            // agent id throws here.
            string returnValue = _agentId.PadRight(20).Substring(0, 20).Trim();
            //ticks are left padded with zeros to 20 chars
            returnValue += DateTime.Now.Ticks.ToString().PadLeft(20, '0').Substring(Math.Max(returnValue.Length - 1, 0));
            returnValue = returnValue.PadRight(20).Substring(0, 20);

            return returnValue;
        }
        #endregion

    }
}
