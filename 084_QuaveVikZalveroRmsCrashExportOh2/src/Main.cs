/*
 * Exports one crash case as an indented JSON document, with an optional diagram image, and posts
 * both as multipart form data to a state web service. Export and GetErrors go through
 * ExportPackageForState, which calls ExportCase; ExportCase extracts the report (GetExport,
 * GetCrashReport) and then GetTransformedCase, where GetOH1CrashData and its builders map the
 * crash, units, people and witnesses into an OH1CrashData tree. DeliverPackage then hands the
 * package to DeliverPackageToState, which splits the configured URL into a base and a route and
 * gathers the service's errors. Initialize must run first: it builds the DBHelper used for the
 * delivery setting and the lookups, then loads or seeds the delivery settings. The _errorMessage
 * field is shared: mapping writes it, packaging reads it, and both public flows reset it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Configuration;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.DataObjects;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Rms.Crash.Objects;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.Xslt;
using System.Net.Http;
using System.Net.Http.Headers;

namespace QuaveVik.Zalvero.Rms.Crash.Export.Oh2
{
    /// <summary>
    /// Implements ICrashExport for a single plugin id. One instance holds the environment, the DB
    /// helper, the delivery settings and the shared _errorMessage, so every call made on the same
    /// instance works against that one set of fields.
    /// </summary>
    public class Main : ICrashExport
    {
        #region Variables and Properties

        /// <summary>
        /// Starts as a WebService method with no settings, set up by the constructor.
        /// CustomInitialization later fills its Settings from the stored setting or replaces the
        /// whole object with a fresh WebService method.
        /// </summary>
        private ExportDeliveryMethod _deliveryMethod;
        /// <summary>
        /// Exposed as PluginId. It keys the stored EXPDELIVRY setting on both read and write, so
        /// changing it hides any delivery configuration saved under the old value.
        /// </summary>
        private const string _ExportPluginId = "OHCRSHV2";
        /// <summary>
        /// Content type stamped on every package. The body is the indented JSON text, even though
        /// the package name below uses the .txt extension.
        /// </summary>
        private const string _ExportContentType = "application/json";
        /// <summary>
        /// Used both as the package name suffix (case number plus extension) and as the suffix of
        /// the JSON copy saved in the export folder.
        /// </summary>
        private const string _ExportFileExtension = ".txt";
        /// <summary>
        /// Shared between steps: reset when an export or a delivery starts, set by GetOH1CrashData
        /// when mapping throws, and read back by ExportPackageForState, which turns it into a
        /// package error and then replaces it with a summary message.
        /// </summary>
        private string _errorMessage;
        /// <summary>
        /// When true and ExportFolder is non-empty, copies are written to the folder: the
        /// intermediate XML, the JSON body, the multipart body and the error list. Each write
        /// swallows its own failure, so saving never stops an export.
        /// </summary>
        private bool _saveExportFiles;
        /// <summary>
        /// Passed as the system argument to both GetSetting and SaveSetting, so the stored delivery
        /// setting is scoped to this value.
        /// </summary>
        private string _zalveroSystem = "RMS";
        /// <summary>
        /// Always ends with a backslash once it is set through ExportFolder, so file paths are
        /// built by plain concatenation of folder, case number and suffix.
        /// </summary>
        private string _exportFolder = string.Empty;
        private string _xsltFolder = string.Empty;
        /// <summary>
        /// Environment passed to Initialize. DBHelper, InterfacePoller, CrashReportExtractor and
        /// CaseNumberManager are all built from it, so it must be set before any export runs.
        /// </summary>
        private QuasaLin _quasaLin;
        /// <summary>
        /// Created in Initialize. It serves the delivery setting and the county/place and vehicle
        /// make/model lookups, so Initialize must run before Export.
        /// </summary>
        private DBHelper _dbHelper;
        /// <summary>
        /// Created only when Initialize is asked to start the poller; otherwise it stays null and
        /// no interface status is reported.
        /// </summary>
        private QuaveVik.Zalvero.Business.Common.InterfaceStatus.InterfacePoller _interfacePoller;

        public string PluginId { get { return _ExportPluginId; } }
        public ExportDeliveryMethod DeliveryMethod { get { return _deliveryMethod; } set { _deliveryMethod = value; } }
        public string ZalveroSystem { get { return _zalveroSystem; } set { _zalveroSystem = value; } }
        public string ErrorMessage { get { return _errorMessage; } set { _errorMessage = value; } }
        public bool SaveExportFiles { get { return _saveExportFiles; } set { _saveExportFiles = value; } }
        public string ExportFolder
        {
            get { return _exportFolder; }
            set
            {
                _exportFolder = value;
                // Appends a trailing backslash, so "C:\exports" and "C:\exports\" give the same
                // prefix. An empty value becomes a single backslash, which the non-empty checks
                // elsewhere treat as a set folder.
                if (!_exportFolder.EndsWith("\\")) _exportFolder += "\\";
            }
        }
        public string XsltFolder { set { _xsltFolder = value; } }
        /// <summary>
        /// Builds a new one-item list on every call around the current method, so callers see
        /// whatever CustomInitialization left in _deliveryMethod.
        /// </summary>
        public List<ExportDeliveryMethod> DeliveryMethodsAvailable { get { return new List<ExportDeliveryMethod> { _deliveryMethod }; } }
        /// <summary>
        /// This plugin offers no plugin-specific settings object; callers always get null.
        /// </summary>
        public CrashExportServicePluginSettings PluginSettings { get { return null; } }
        /// <summary>
        /// Returns a new empty dictionary on each call, so nothing a caller adds to it is kept.
        /// </summary>
        public SortedDictionary<string, ImportExportSetting> Settings { get { return new SortedDictionary<string, ImportExportSetting>(); } }
        /// <summary>
        /// Returns a new empty list on each call: no setting is marked as editable.
        /// </summary>
        public List<string> EditableSettings { get { return new List<string>(); } }
        public bool DeliverPackageInternally { get { return true; } }
        #endregion

        #region Constructors
        /// <summary>
        /// Seeds a WebService delivery method with no settings, so the properties can be read
        /// before Initialize. Initialize may replace this object.
        /// </summary>
        public Main()
        {
            _deliveryMethod = new ExportDeliveryMethod();
            _deliveryMethod.Type = ExportDeliveryType.WebService;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Loads the delivery settings without starting the interface poller, by passing false to
        /// the two-argument overload.
        /// </summary>
        public void Initialize(QuasaLin environment)
        {
            Initialize(environment, false);
        }

        //Added this overload to allow for testing with startInterfacePoller = false this allows testing simple logic without impacting any
        //consumers for the Initialize() method.  An alternate solution would be to write the logic out into a private method and call that.
        public void Initialize(QuasaLin environment, bool startInterfacePoller)
        {
            // Stored first because DBHelper and the poller are built from it, and the later
            // setting reads and lookups use it.
            _quasaLin = environment;
            _dbHelper = new DBHelper(_quasaLin);
            // With false, no poller exists and this interface reports no status. With true, the
            // poller is typed as a crash interface and tagged with a version before its timer
            // starts.
            if (startInterfacePoller)
            {
                _interfacePoller = new InterfacePoller(_quasaLin);
                _interfacePoller.InterfaceType = enInterfaceType.enitCrash;
                // The version reported to the poller is the file version of this executing
                // assembly. The using block disposes the AssemblyInfo as soon as the version has
                // been read.
                using (AssemblyInfo ainfo = new AssemblyInfo(global::System.Reflection.Assembly.GetExecutingAssembly()))
                {
                    _interfacePoller.InterfaceVersion = ainfo.FileVersion;
                }

                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enISActive); //need timer to process export polling requests
                _interfacePoller.StartTimer();
            }
            // Settings load last, after the DB helper exists. This step can throw
            // ConfigurationErrorsException when the stored settings are incomplete, so Initialize
            // itself can fail.
            CustomInitialization();
        }

        /// <summary>
        /// Runs the whole export only to read its errors. The case is extracted and mapped again,
        /// and the debug files are rewritten if saving is on.
        /// </summary>
        public List<ImportExportError> GetErrors(string CaseNum)
        {
            DeliveryPackage package = ExportPackageForState(CaseNum);
            return package.Errors;
        }

        /// <summary>
        /// Returns the package even when it carries errors or has no Data, so callers must check
        /// package.Errors and ErrorMessage before delivering.
        /// </summary>
        public DeliveryPackage Export(string CaseNum)
        {
            return ExportPackageForState(CaseNum);
        }

        /// <summary>
        /// Wraps DeliverPackageToState. It joins the error list into one errorMessage and turns any
        /// exception that escapes into a false result carrying the exception text.
        /// </summary>
        public bool DeliverPackage(DeliveryPackage package, ExportDeliveryMethod method, ref string errorMessage, ref string stateId)
        {
            bool retVal = false;
            List<ImportExportError> errorList = new List<ImportExportError>();

            try
            {
                retVal = DeliverPackageToState(package, method, ref errorList);

                // A false result with an empty list is possible when there is no Data or no loaded
                // settings. In that case errorMessage keeps whatever value the caller passed in.
                if (errorList.Count > 0)
                {
                    StringBuilder sbErrors = new StringBuilder();
                    // Each error becomes its own line with a trailing line break, so two service
                    // errors give two lines.
                    errorList.ForEach(x =>
                    {
                        sbErrors.AppendLine(x.ErrorDescription);
                    });

                    errorMessage = sbErrors.ToString();
                }
                    
            }
            catch (Exception ex)
            {
                retVal = false;
                // Returns the full exception text, stack trace included, not just the message.
                errorMessage = ex.ToString();
            }
            return retVal;
        }

        /// <summary>
        /// Fills all three outputs even on failure: resultData stays empty, errorList is empty or
        /// holds one version error, and imageData is a non-null stream that may be empty.
        /// </summary>
        private void ExportCase(string caseNumber, bool includeWarnings, out string resultData, out List<ImportExportError> errorList, out MemoryStream imageData)
        {
            resultData = String.Empty;
            errorList = new List<ImportExportError>();
            // Starts as an empty stream rather than null, so callers always get a stream.
            // DeliverPackageToState skips the diagram when the stream length is zero.
            imageData = new MemoryStream();

            // The diagram is always requested so that the image list below can contain it.
            CrashExportReport export = GetExport(caseNumber, true);

            // Only one exact form version string is exported. Any other value, including null,
            // yields a single error and no JSON.
            if (export.CrashReport.StateFormVersion == "OH-1 (Rev.01/19)")
            {
                //Save off diagram; it is included in the CrashExportReport._CrashReport.Images list
                foreach (Image img in export.CrashReport.ImageList)
                {
                    // Matches the exact description and requires non-blank data. If several images
                    // match, the last one wins because the loop does not stop early. The data is
                    // base64, and a malformed string throws FormatException out of the export.
                    if (img.Description == "Crash Diagram" && !String.IsNullOrWhiteSpace(img.ImageData))
                    {
                        imageData = new MemoryStream(Convert.FromBase64String(img.ImageData));
                    }
                }
                // The JSON body. It is null when the report has no case number.
                resultData = GetTransformedCase(export);
            }
            else
            {
                // The offending version is quoted in the message so the user sees exactly what the
                // report carried.
                errorList.Add(new ImportExportError(string.Format(@"Incorrect state form version '{0}'.", export.CrashReport.StateFormVersion)));
            }
        }

        /// <summary>
        /// Wraps the extracted CrashReport so that the XML serializer and the mapper both work on
        /// the same object.
        /// </summary>
        private CrashExportReport GetExport(string caseNumber, bool includeDiagram)
        {
            return new CrashExportReport(GetCrashReport(caseNumber, includeDiagram));
        }

        /// <summary>
        /// Serializes the export to XML (used only for the debug copy), maps it to OH1CrashData,
        /// and serializes that to indented JSON that leaves out null members. Returns null, with no
        /// file written, when the case number is blank.
        /// </summary>
        private string GetTransformedCase(CrashExportReport export)
        {
            string xml = string.Empty;
            string outputBody = string.Empty;
            if (string.IsNullOrEmpty(export.CrashReport.CaseNumber))
                return null;

            using (FileHelper fileHelp = new FileHelper())
            {
                using (ObjectSerializer serializer = new ObjectSerializer())
                {
                    // The XML is built on every call, even when it is not saved.
                    xml = serializer.SerializeObjectToXML<CrashExportReport>(export);
                }

                if (_saveExportFiles && !String.IsNullOrEmpty(_exportFolder))
                {
                    // Saved as <case>_Zalvero.xml in the export folder; a failed write is ignored.
                    try { fileHelp.OverwriteFile(String.Format("{0}{1}_Zalvero.xml", _exportFolder, export.CrashReport.CaseNumber), xml); } catch { }
                }

                OH1CrashData data = GetOH1CrashData(export);
                // NullValueHandling.Ignore drops every property left null. This is why the mapper
                // leaves fields unset instead of writing empty values: unset fields then do not
                // appear in the JSON at all.
                if (data != null) { outputBody = JsonConvert.SerializeObject(data, Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }); }

                if (_saveExportFiles && !String.IsNullOrEmpty(_exportFolder))
                {
                    // The JSON copy uses the same name as the package: the case number plus .txt.
                    try { fileHelp.OverwriteFile(String.Format("{0}{1}{2}", _exportFolder, export.CrashReport.CaseNumber, _ExportFileExtension), outputBody); } catch { }
                }
            }

            return outputBody;
        }

        /// <summary>
        /// Disposes the extractor after its single read. The submission type passed in selects
        /// crash data.
        /// </summary>
        private CrashReport GetCrashReport(string caseNumber, bool includeDiagram)
        {
            using (CrashReportExtractor extractor = new CrashReportExtractor(_quasaLin, SubmissionType.CrashReport))
            {
                return extractor.GetCrashData(caseNumber, includeDiagram);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Loads the stored delivery setting. If none was loaded, it writes a default; otherwise it
        /// requires a WebService type with a URL, a security key and a vendor key. Validation runs
        /// only on the stored path, so a first run never throws here.
        /// </summary>
        private void CustomInitialization()
        {
            
            // Must run first, because the null test below depends on whether it filled Settings.
            GetPluginDeliverySettings();

            // Having no stored setting, or a stored type that left Settings unset, leads to
            // writing the default.
            if (_deliveryMethod.Settings == null)
            {
                try
                {
                    // Replaced with a fresh object whose Settings stay null, because the default
                    // values only go into the XML. This instance therefore has no delivery URL, so
                    // DeliverPackageToState posts nothing until settings are read on a later
                    // Initialize.
                    _deliveryMethod = new ExportDeliveryMethod();
                    _deliveryMethod.Type = ExportDeliveryType.WebService;

                    StringBuilder sb = new StringBuilder();

                    // The stored text is an XML document whose ExportDelivery root carries the
                    // Type attribute, the same shape that GetPluginDeliverySettings parses.
                    sb.AppendLine(@"<?xml version=""1.0"" encoding=""utf-8""?>");

                    // The default holds only a URL and a vendor key, with no security key set
                    // here. Unless a key is stored later, the next Initialize that reads this
                    // setting throws "Security Key not specified".
                    var webserviceSettings = new WebServiceSettings
                    {
                        WebServiceURL = "https://services.dps.ohio.gov/CrashECSM5/api/ECS/UploadCrash/",
                        VendorKey = "YOUR_VENDOR_KEY"
                    };
                    sb.AppendLine(string.Format(@"<ExportDelivery Type=""{0}"">", _deliveryMethod.Type.ToString()));
                    // The reader later looks for a WebServiceSettings child under the root, so the
                    // output of writeXML must provide that element.
                    sb.AppendLine(webserviceSettings.writeXML());

                    sb.AppendLine("</ExportDelivery>");
                    // The key tuple ("EXPDELIVRY", ZalveroSystem, "#AGENCY", "#CURRENT AGENCY#",
                    // PluginId) must match the one GetPluginDeliverySettings reads. If one side
                    // changes, the saved default is never found and a fresh default is written on
                    // every start.
                    _dbHelper.SaveSetting("EXPDELIVRY", sb.ToString(), ZalveroSystem, "#AGENCY", "#CURRENT AGENCY#", true, this.PluginId);
                }
                catch {}
            }
            else
            {
                // Every failure message starts with this header so users can tell it came from
                // this plugin's configuration.
                var settingsHeader = "Crash Export Service configuration - ";
                // Any type other than WebService is rejected, because delivery only knows how to
                // post to a web service.
                if (_deliveryMethod.Type == ExportDeliveryType.WebService)
                {
                    // The casts assume Settings is a WebServiceSettings, which
                    // GetPluginDeliverySettings sets for the WebService type.
                    if (string.IsNullOrWhiteSpace(((WebServiceSettings)_deliveryMethod.Settings).WebServiceURL))
                    {
                        throw new ConfigurationErrorsException(string.Format("{0}Web Service Url not specified.", settingsHeader));
                    }
                    // The security key is later sent in the JSON as EcsAuthenticationKey.
                    if (string.IsNullOrWhiteSpace(((WebServiceSettings)_deliveryMethod.Settings).SecurityKey))
                    {
                        throw new ConfigurationErrorsException(string.Format("{0}Security Key not specified.", settingsHeader));
                    }
                    // The vendor key is handed to APIClient on every delivery.
                    if (string.IsNullOrWhiteSpace(((WebServiceSettings)_deliveryMethod.Settings).VendorKey))
                    {
                        throw new ConfigurationErrorsException(string.Format("{0}Vendor Key not specified.", settingsHeader));
                    }
                }
                else
                {
                    throw new ConfigurationErrorsException(string.Format("{0}Web Service Delivery not selected.", settingsHeader));
                }
            }
        }

        /// <summary>
        /// Reads the stored EXPDELIVRY setting for this system, the agency placeholders and the
        /// plugin id. An empty result leaves _deliveryMethod as it was.
        /// </summary>
        private void GetPluginDeliverySettings()
        {
            var pluginDelivery = _dbHelper.GetSetting("EXPDELIVRY", ZalveroSystem, "#AGENCY", "#CURRENT AGENCY#", PluginId);
            if (!string.IsNullOrEmpty(pluginDelivery))
            {
                // Surrounding whitespace is trimmed before parsing. Malformed XML or a missing
                // ExportDelivery root throws, and Initialize fails with that exception.
                XElement config = XDocument.Parse(pluginDelivery.Trim()).Element("ExportDelivery");
                XAttribute type = config.Attribute("Type");
                // Enum.Parse is case-sensitive and throws on an unknown type name.
                _deliveryMethod.Type = (ExportDeliveryType)Enum.Parse(typeof(ExportDeliveryType), type.Value);
                if (_deliveryMethod.Type == ExportDeliveryType.WebService)
                {
                    // Only the WebService type gets Settings; the element is passed as XML text to
                    // the WebServiceSettings constructor.
                    _deliveryMethod.Settings = new WebServiceSettings(config.Element("WebServiceSettings").ToString());
                }
            }
        }

        /// <summary>
        /// Posts the package as multipart form data and collects the service's errors. Returns true
        /// only when the service answers with no Errors and an empty Result list. Returns false
        /// with no errors when the package has no Data or no settings are loaded.
        /// </summary>
        private bool DeliverPackageToState(DeliveryPackage package, ExportDeliveryMethod method, ref List<ImportExportError> errorList)
        {
            // Clears the shared message left over from an earlier export.
            _errorMessage = string.Empty;
            bool retValue = false;
            // Form part names read by the service: the JSON text goes under this name and the
            // diagram under the image name.
            string jsonElementName = "CrashJson";                                       

            string imageElementName = "Diagram";                                        

            byte[] data = null;
            byte[] diagramImageData = null;

        if (package.Data != null)
            {
                // ToArray copies the stream's whole contents regardless of its current position.
                data = package.Data.ToArray();

                // The zero-length check skips the empty stream that ExportCase returns when no
                // diagram exists.
                if (package.ImageData != null && package.ImageData.Length > 0)
                {
                    diagramImageData = package.ImageData.ToArray();
                }

                var webDelivery = new WebServiceSettings();
                if (_deliveryMethod.Settings != null)
                {
                    // The cast assumes WebService settings, and the URL must be absolute or new
                    // Uri throws.
                    webDelivery = (WebServiceSettings)_deliveryMethod.Settings;
                    var webserviceUrl = new Uri(webDelivery.WebServiceURL);
                    var url = string.Format("{0}://{1}{2}{3}", webserviceUrl.Scheme, webserviceUrl.Authority, webserviceUrl.Segments[0], webserviceUrl.Segments[1]);
                    // Segments past the fifth and any query string are not used.
                    var routePath = string.Format("{0}{1}{2}", webserviceUrl.Segments[2], webserviceUrl.Segments[3], webserviceUrl.Segments[4]);

                    // The client and the form are disposed when the block ends, whether the post
                    // succeeds or throws.
                    using (var apiClient = new APIClient(url, webDelivery.VendorKey))
                    using (MultipartFormDataContent form = new MultipartFormDataContent())
                    {
                        ByteArrayContent byteContent = null;
                        // The package bytes are decoded as UTF-8 and sent as a text part, so the
                        // JSON travels as a string field rather than as a file.
                        form.Add(new System.Net.Http.StringContent(System.Text.Encoding.UTF8.GetString(data)), jsonElementName);

                        if (diagramImageData != null)
                        {
                            // The diagram is labelled image/jpeg with an explicit length, and
                            // "Diagram" is used as both the field name and the file name.
                            byteContent = new ByteArrayContent(diagramImageData);
                            byteContent.Headers.ContentType = MediaTypeHeaderValue.Parse("image/jpeg");
                            byteContent.Headers.ContentLength = diagramImageData.Length;
                            byteContent.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data") { Name = imageElementName, FileName = imageElementName };
                            form.Add(byteContent);
                        }

                        if (_saveExportFiles && !String.IsNullOrEmpty(_exportFolder))
                        {
                            // Saves the exact multipart body as <case>_HttpContent_Submission.txt.
                            // Reading it blocks on the async call before the post is sent.
                            try { using (FileHelper fileHelp = new FileHelper()) { fileHelp.OverwriteFile(String.Format("{0}{1}_HttpContent_Submission.txt", _exportFolder, package.PerformCaseNumber), form.ReadAsByteArrayAsync().Result); } } catch { }
                        }

                        try
                        {
                            // The response carries either Errors (property and message) or a
                            // Result list of validation entries (code and message).
                            var webResponse = apiClient.PostMultipart<List<ValidationError>>(routePath, form);

                            // When Errors is set, the Result list is not examined.
                            if (webResponse.Errors != null)
                            {
                                foreach (var error in webResponse.Errors)
                                {
                                    // Each entry gets the service tag prefix, so property P with
                                    // message M becomes "[ODPS] P: M".
                                    errorList.Add(new ImportExportError(string.Format(@"[ODPS] {0}: {1}", error.Property, error.ErrorMessage)));
                                }
                            }
                            else
                            {
                                // An empty Result means the submission was accepted; any entry
                                // counts as a rejection and is reported as "[ODPS] code: message".
                                if (webResponse.Result.Count > 0)
                                {
                                    foreach (var error in webResponse.Result)
                                    {
                                        errorList.Add(new ImportExportError(string.Format(@"[ODPS] {0}: {1}", error.Code, error.Message)));
                                    }
                                }
                                else
                                {
                                    retValue = true;
                                }
                            }
                        }
                        catch (Exception ex)
                        {                      
                            // Network or parsing failures become an error entry with the full
                            // exception text, and the method returns false.
                            errorList.Add(new ImportExportError(string.Format(@"{0}", ex.ToString())));
                        }

                        if (byteContent != null)
                        {
                            // The image part is disposed explicitly once the post is done.
                            byteContent.Dispose();
                        }

                       
                    }
                }
            }
            return retValue;
        }


        /// <summary>
        /// Builds the delivery package for one case: name, content type, case number and type, JSON
        /// Data, diagram and error list. Problems inside the try block do not escape; they appear
        /// in package.Errors and ErrorMessage.
        /// </summary>
        private DeliveryPackage ExportPackageForState(string caseNumber)
        {
            // Reset here because GetOH1CrashData reports exceptions only through this field, which
            // is read right after ExportCase below.
            _errorMessage = string.Empty;
            DeliveryPackage package = new DeliveryPackage();

            string exportOutput = string.Empty;
            string errors = string.Empty;
            List<ImportExportError> errorList = null;
            MemoryStream imageStream = null;
            string errorsOccurred = string.Empty;
            CaseType caseType = CaseType.Crash;

            // The case type is looked up before the try block, so a failure here goes straight to
            // the caller.
            using (CaseNumberManager caseManager = new CaseNumberManager(_quasaLin))
            {
                caseType = caseManager.GetCaseType(caseNumber);
            }

            try
            {
                package.ContentType = _ExportContentType;
                package.Name = string.Format("{0}{1}", caseNumber, _ExportFileExtension);
                package.PerformCaseNumber = caseNumber;
                package.PerformCaseType = caseType;

                // The returned errorList is non-null and holds the form-version error if there was
                // one.
                ExportCase(caseNumber, false, out exportOutput, out errorList, out imageStream);

                // Picks up any exception text that the mapping stored during ExportCase; it is
                // added as one more error below.
                if (!String.IsNullOrWhiteSpace(_errorMessage)) errorsOccurred = _errorMessage;

                // A null or empty JSON body leaves Data unset, which the checks below report as
                // unable to stream.
                if (!string.IsNullOrEmpty(exportOutput))
                {
                    using (FileHelper fileHelper = new FileHelper())
                    {
                        package.Data = fileHelper.WriteStringToStream(exportOutput);
                    }
                }

                // ExportCase always returns a stream, so ImageData is set even when that stream is
                // empty.
                if (imageStream != null) package.ImageData = imageStream;

                // The mapping exception is added after any form-version error.
                if (!String.IsNullOrWhiteSpace(errorsOccurred)) errorList.Add(new ImportExportError(errorsOccurred));

                package.Errors = errorList;

                //placing error file here instead of Transform CrashCase insures that it will be written every time
                if (_saveExportFiles && !String.IsNullOrEmpty(_exportFolder))
                {
                    // The case's error file is deleted first, so a clean re-export leaves no stale
                    // file; it is written again only when errors exist.
                    string errorFile = string.Format("{0}{1}_errors.txt", _exportFolder, caseNumber);

                    if (File.Exists(errorFile))
                    {
                        try
                        {
                            File.Delete(errorFile);
                        }
                        catch { }
                    }

                    // The error list is serialized as XML even though the file ends in .txt.
                    if (package.Errors.Count > 0)
                    {
                        using (QuaveVik.Zalvero.Xslt.ObjectSerializer serializer = new QuaveVik.Zalvero.Xslt.ObjectSerializer())
                        {
                            errors = serializer.SerializeObjectToXML(package.Errors);
                        }

                        using (FileHelper fileHelp = new FileHelper())
                        {
                            try { fileHelp.OverwriteFile(errorFile, errors); }
                            catch { }
                        }
                    }
                }

                // When both conditions hold, the validation message wins because it is assigned
                // second. For example, a wrong form version gives no Data and one error, so
                // ErrorMessage reads "Validation errors exists for <case>".
                if ((package.Data == null) || (package.Errors.Count > 0))
                {
                    if (package.Data == null)
                    {
                        _errorMessage = String.Format(@"Unable to stream out the data for {0}", caseNumber);
                    }
                    if (package.Errors.Count > 0)
                    {
                        _errorMessage = String.Format(@"Validation errors exists for {0}", caseNumber);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text becomes ErrorMessage and is also added to the package's
                // errors.
                _errorMessage = ex.ToString();
                package.Errors.Add(new ImportExportError(_errorMessage));
            }

            return package;
        }

        /// <summary>
        /// Finds the first item with this exact field name and occurrence string. A missing item
        /// returns an empty string, so callers test the result with IsNullOrWhiteSpace. A null list
        /// makes FirstOrDefault throw ArgumentNullException.
        /// </summary>
        private string GetStateSpecificItem(string fieldName, string fieldOccurrance, List<CrashStateSpecificItem> stateSpecificItems)
        {
            var foundItem = stateSpecificItems.FirstOrDefault(s => s.FieldName == fieldName && s.FieldOccurance == fieldOccurrance);

            if (foundItem == null)
            {
                return string.Empty;
            }

            return foundItem.FieldData;
        }

        /// <summary>
        /// Parses with int.TryParse, which accepts surrounding whitespace and a sign: " 12" gives
        /// 12, while "1a", a value that overflows int, or blank input give null. Null results then
        /// drop out of the JSON.
        /// </summary>
        public int? ConvertStringToInt(string inputValue)
        {
            if (string.IsNullOrWhiteSpace(inputValue))
            {
                return null;
            }

            int result;

            if (int.TryParse(inputValue, out result))
            {
                return result;
            }

            return null;
        }

        /// <summary>
        /// Maps a one-letter compass prefix, ignoring case: "n" gives 1, "S" 2, "E" 3 and "W" 4.
        /// Anything else, such as "NE" or "North", gives null.
        /// </summary>
        private int? GetDirectionCode(string inputValue)
        {
            if (string.IsNullOrWhiteSpace(inputValue))
            {
                return null;
            }

            switch (inputValue.ToUpper())
            {
                case "N":
                    return 1;
                case "S":
                    return 2;
                case "E":
                    return 3;
                case "W":
                    return 4;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Selects which half of a split highway id GetRouteTypePart returns.
        /// </summary>
        private enum RouteTypePart
        {
            RouteType,
            RouteNumber
        }

        /// <summary>
        /// Splits a highway id into a two-character type prefix and a number. An id of three or
        /// more characters whose first two characters StringHelper.IsNumeric rejects splits there,
        /// so "SR123" gives type "SR" and number "123". If the first two are numeric, the whole id
        /// is the number. A shorter id counts only as a number when it is numeric, so "AB" yields
        /// empty strings for both parts.
        /// </summary>
        private string GetRouteTypePart(string highwayId, RouteTypePart routeTypePart)
        {
            if (string.IsNullOrWhiteSpace(highwayId))
            {
                return null;
            }

            string routeType = string.Empty;
            string routeNum = string.Empty;

            if (!string.IsNullOrWhiteSpace(highwayId))
            {
                if (highwayId.Length >= 3)
                {
                    if (!StringHelper.IsNumeric(highwayId.Substring(0, 2)))
                    {
                        routeType = highwayId.Substring(0, 2);
                        routeNum = highwayId.Substring(2);
                    }
                    else
                    {
                        routeNum = highwayId;
                    }
                }
                else if (StringHelper.IsNumeric(highwayId))
                {
                    routeNum = highwayId;
                }
            }

            switch (routeTypePart)
            {
                case RouteTypePart.RouteType:
                    return routeType;
                case RouteTypePart.RouteNumber:
                    return routeNum;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Converts an eight-character yyyyMMdd value to the ANSI date string from DateTimeHelper.
        /// Blank input, the all-zero value "00000000", or a value the helper returns blank for all
        /// give null.
        /// </summary>
        private string GetDOBValue(string inputValue)
        {
            if (string.IsNullOrWhiteSpace(inputValue))
            {
                return null;
            }

            if (inputValue != "00000000")
            {
                string ansiDate = DateTimeHelper.ConvertToANSIDate(inputValue, "yyyyMMdd");

                if(!string.IsNullOrWhiteSpace(ansiDate))
                {
                    return ansiDate;
                }
            }

            return null;
        }

        /// <summary>
        /// A four-character age keeps only its first two characters, so "3502" gives 35. Any other
        /// length is parsed whole: "35" gives 35 and "135" gives 135.
        /// </summary>
        private int? GetAgeValue(string inputValue)
        {
            if (string.IsNullOrWhiteSpace(inputValue))
            {
                return null;
            }

            if (inputValue.Length == 4)
            {
                return ConvertStringToInt(inputValue.Substring(0, 2));
            }

            return ConvertStringToInt(inputValue);
        }

        /// <summary>
        /// Removes hyphens and spaces, then cuts an all-digit zip to five digits: "43215-1234"
        /// becomes "432151234" and then "43215". Shorter digit strings are kept as they are, and
        /// values with letters come back stripped but otherwise unchanged.
        /// </summary>
        private string ValidateZipCode(string inputValue)
        {
            string zip = inputValue;

            if (string.IsNullOrWhiteSpace(zip))
            {
                // Null stays null, and whitespace-only input trims to an empty string, which
                // callers then skip.
                return zip?.Trim();
            }

            zip = zip.Replace("-", string.Empty);
            zip = zip.Replace(" ", string.Empty);
            zip = zip.Trim();

            if (Regex.IsMatch(zip, @"^\d+$"))
            {
                // only numeric
                if (zip.Length < 5)
                {
                    return zip;
                }

                return zip.Substring(0, 5);
            }

            return zip;
        }

        /// <summary>
        /// Passes known two-letter codes through unchanged, rewrites three of them (NB to NE, NK to
        /// NB, SN to SK), and turns any other code into "XX". Matching is case-sensitive, so "oh"
        /// becomes "XX"; blank input gives an empty string.
        /// </summary>
        private string GetStateValue(string inputValue)
        {
            if (string.IsNullOrWhiteSpace(inputValue))
            {
                return string.Empty;
            }

            string outputValue = string.Empty;

            switch (inputValue)
            {
                case "AL":
                    outputValue = "AL";
                    break;
                case "AK":
                    outputValue = "AK";
                    break;
                case "AB":
                    outputValue = "AB";
                    break;
                case "AZ":
                    outputValue = "AZ";
                    break;
                case "AR":
                    outputValue = "AR";
                    break;
                case "BC":
                    outputValue = "BC";
                    break;
                case "CA":
                    outputValue = "CA";
                    break;
                case "CO":
                    outputValue = "CO";
                    break;
                case "CT":
                    outputValue = "CT";
                    break;
                case "DE":
                    outputValue = "DE";
                    break;
                case "DC":
                    outputValue = "DC";
                    break;
                case "FE":
                    outputValue = "FE";
                    break;
                case "FL":
                    outputValue = "FL";
                    break;
                case "FO":
                    outputValue = "FO";
                    break;
                case "GA":
                    outputValue = "GA";
                    break;
                case "HI":
                    outputValue = "HI";
                    break;
                case "ID":
                    outputValue = "ID";
                    break;
                case "IL":
                    outputValue = "IL";
                    break;
                case "IN":
                    outputValue = "IN";
                    break;
                case "IA":
                    outputValue = "IA";
                    break;
                case "KS":
                    outputValue = "KS";
                    break;
                case "KY":
                    outputValue = "KY";
                    break;
                case "LA":
                    outputValue = "LA";
                    break;
                case "ME":
                    outputValue = "ME";
                    break;
                case "MB":
                    outputValue = "MB";
                    break;
                case "MD":
                    outputValue = "MD";
                    break;
                case "MA":
                    outputValue = "MA";
                    break;
                case "MX":
                    outputValue = "MX";
                    break;
                case "MI":
                    outputValue = "MI";
                    break;
                case "MN":
                    outputValue = "MN";
                    break;
                case "MS":
                    outputValue = "MS";
                    break;
                case "MO":
                    outputValue = "MO";
                    break;
                case "MT":
                    outputValue = "MT";
                    break;
                case "NB":
                    outputValue = "NE";
                    break;
                case "NV":
                    outputValue = "NV";
                    break;
                case "NK":
                    outputValue = "NB";
                    break;
                case "NH":
                    outputValue = "NH";
                    break;
                case "NJ":
                    outputValue = "NJ";
                    break;
                case "NM":
                    outputValue = "NM";
                    break;
                case "NY":
                    outputValue = "NY";
                    break;
                case "NF":
                    outputValue = "NF";
                    break;
                case "NC":
                    outputValue = "NC";
                    break;
                case "ND":
                    outputValue = "ND";
                    break;
                case "NT":
                    outputValue = "NT";
                    break;
                case "NS":
                    outputValue = "NS";
                    break;
                case "NU":
                    outputValue = "NU";
                    break;
                case "OH":
                    outputValue = "OH";
                    break;
                case "OK":
                    outputValue = "OK";
                    break;
                case "ON":
                    outputValue = "ON";
                    break;
                case "OR":
                    outputValue = "OR";
                    break;
                case "XX":
                    outputValue = "XX";
                    break;
                case "PA":
                    outputValue = "PA";
                    break;
                case "PE":
                    outputValue = "PE";
                    break;
                case "PR":
                    outputValue = "PR";
                    break;
                case "QC":
                    outputValue = "QC";
                    break;
                case "RI":
                    outputValue = "RI";
                    break;
                case "SN":
                    outputValue = "SK";
                    break;
                case "SC":
                    outputValue = "SC";
                    break;
                case "SD":
                    outputValue = "SD";
                    break;
                case "TN":
                    outputValue = "TN";
                    break;
                case "TX":
                    outputValue = "TX";
                    break;
                case "UT":
                    outputValue = "UT";
                    break;
                case "VT":
                    outputValue = "VT";
                    break;
                case "VI":
                    outputValue = "VI";
                    break;
                case "VA":
                    outputValue = "VA";
                    break;
                case "WA":
                    outputValue = "WA";
                    break;
                case "WV":
                    outputValue = "WV";
                    break;
                case "WI":
                    outputValue = "WI";
                    break;
                case "WY":
                    outputValue = "WY";
                    break;
                case "YT":
                    outputValue = "YT";
                    break;
                default:
                    // We can't map the input value, default to 'XX'
                    outputValue = "XX";
                    break;
            }

            return outputValue;
        }
        #region OH1CrashData Builders

        /// <summary>
        /// Maps the CrashExportReport into the OH1CrashData tree: crash-level fields here, then
        /// units and witnesses. Most fields are copied only when their source is non-blank, so
        /// unset values drop out of the JSON. An exception stops mapping at that point, stores its
        /// text in _errorMessage, and the partly filled object is returned.
        /// </summary>
        private OH1CrashData GetOH1CrashData(CrashExportReport export)
        {
            OH1CrashData data = new OH1CrashData();
            try
            {
                //Root
                data.VendorName = export.AgencyName;   
                
                try
                {
                    // Missing settings or settings of another type make this access or cast throw.
                    // The inner catch lets mapping continue with no authentication key.
                    data.EcsAuthenticationKey = ((WebServiceSettings)_deliveryMethod.Settings).SecurityKey;
                }
                catch { }

                // Create new Crash instance
                data.Crash = new Crash();

                data.Crash.LocalReportNumber = export.CaseNumber;

                #region Crash Level - General

                // Crash-level state-specific items are looked up by name with occurrence "1"; this
                // pattern repeats for most single-valued fields below.
                var crashSeverity = this.GetStateSpecificItem("CrashSeverity", "1", export.CrashReport.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(crashSeverity))
                {
                    data.Crash.CrashSeverity = this.ConvertStringToInt(crashSeverity);
                }

                // These flags are gathered across all units: the vehicle hit-and-run code and the
                // non-motorist hit/skip item on each unit's person.
                bool driverHitAndRun = false;
                bool driverSkip = false;
                bool pedestrianHitAndRun = false;
                bool pedestrianSkip = false;
                foreach (var unit in export.CrashReport.Units)
                {
                    var vehicle = unit.Vehicle;
                    if (vehicle != null)
                    {
                        // Code "3" marks hit-and-run and "2" marks hit-and-skip; any other code
                        // leaves both flags unchanged.
                        switch (vehicle.HitAndRunCode)
                        {
                            case "3":
                                driverHitAndRun = true;
                                break;

                            case "2":
                                driverSkip = true;
                                break;
                        }
                    }

                    var person = unit.Person;
                    if (person != null)
                    {
                        // Reads the person's own items here, while GetNonMotoristUnit reads the
                        // same item name from the NonMotorist record.
                        switch (GetStateSpecificItem("NonMotoristHitSkip", "1", person.CrashStateSpecificItems))
                        {
                            case "3":
                                pedestrianHitAndRun = true;
                                break;

                            case "2":
                                pedestrianSkip = true;
                                break;
                        }
                    }
                }

                // Skip is applied after run, so if any unit reports skip the crash gets 1 even
                // when another unit reports run: unit 1 with "3" and unit 2 with "2" yields
                // HitSkip 1. With neither flag set, HitSkip stays unset.
                if (driverHitAndRun || pedestrianHitAndRun)
                {
                    data.Crash.HitSkip = 2; // Hit and Run
                }

                if (driverSkip || pedestrianSkip)
                {
                    data.Crash.HitSkip = 1; // Hit and Skip
                }

                var localInformation = this.GetStateSpecificItem("LocalInformation", "1", export.CrashReport.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(localInformation))
                {
                    data.Crash.LocalInformation = localInformation;
                }

                var secondaryCrash = this.GetStateSpecificItem("SecondaryCrash", "1", export.CrashReport.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(secondaryCrash))
                {
                    data.Crash.SecondaryCrash = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(secondaryCrash);
                }

                var photosTaken = this.GetStateSpecificItem("PhotosTaken", "1", export.CrashReport.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(photosTaken))
                {
                    data.Crash.PhotosTaken = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(photosTaken);
                }

                var oh2 = this.GetStateSpecificItem("OH2", "1", export.CrashReport.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(oh2))
                {
                    data.Crash.OH2 = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(oh2);
                }

                var oh3 = this.GetStateSpecificItem("OH3", "1", export.CrashReport.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(oh3))
                {
                    data.Crash.OH3 = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(oh3);
                }

                var oh1p = this.GetStateSpecificItem("OH1P", "1", export.CrashReport.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(oh1p))
                {
                    data.Crash.OH1P = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(oh1p);
                }

                var ohOther = this.GetStateSpecificItem("OHOther", "1", export.CrashReport.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(ohOther))
                {
                    data.Crash.OHOther = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(ohOther);
                }

                var privatePropertyCrash = this.GetStateSpecificItem("PrivatePropertyCrash", "1", export.CrashReport.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(privatePropertyCrash))
                {
                    data.Crash.PrivateProperty = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(privatePropertyCrash);
                }

                // Takes five characters starting at index 2 of an ORI that has at least seven
                // characters, so "AB12345XY" gives "12345". Shorter or blank ORIs give null.
                data.Crash.ReportingAgencyNcic = string.IsNullOrWhiteSpace(export.AgencyORI) ? null : export.AgencyORI.Length >= 7 ? export.AgencyORI.Substring(2, 5) : null;

                // Counts every unit, including unit types that GetUnits does not emit.
                data.Crash.NumberOfUnits = export.CrashReport.Units.Count;

                var unitInError = this.GetStateSpecificItem("UnitInError", "1", export.CrashReport.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(unitInError))
                {
                    data.Crash.UnitInError = ConvertStringToInt(unitInError);
                }

                // The county code is parsed to an int for County but used as raw text in the
                // lookup key below.
                string county = export.CrashReport.Location.CountyCode;
                if (!string.IsNullOrWhiteSpace(county))
                {
                    data.Crash.County = ConvertStringToInt(county);
                }

                string cityVillageOrTownship = export.CrashReport.Location.CityVillageOrTownshipCode;
                if (!string.IsNullOrWhiteSpace(cityVillageOrTownship))
                {
                    // The place code is sent as text. The county/place lookup runs only when both
                    // codes are present.
                    data.Crash.FipsPlaceCode = cityVillageOrTownship;

                    if (!string.IsNullOrWhiteSpace(county))
                    {
                        // Table 9515 is keyed by "county|place", so county "25" and place "44000"
                        // give the key "25|44000". Column A1 feeds the integer field and Desc
                        // supplies the place name.
                        string inCityVillageTownship = _dbHelper.GetLookupData(LookupTableType.RMTables, "9515", $"{county}|{cityVillageOrTownship}", "A1");
                        if (!string.IsNullOrWhiteSpace(inCityVillageTownship))
                        {
                            data.Crash.InCityVillageTownship = ConvertStringToInt(inCityVillageTownship);
                        }

                        string cityVillageTownshipName = _dbHelper.GetLookupData(LookupTableType.RMTables, "9515", $"{county}|{cityVillageOrTownship}", "Desc");
                        if (!string.IsNullOrWhiteSpace(cityVillageTownshipName))
                        {
                            data.Crash.CityVillageTownshipName = cityVillageTownshipName;
                        }
                    }
                }

                // Both date and time are required; if either is blank, CrashDateTime stays unset.
                if (!string.IsNullOrWhiteSpace(export.CrashReport.CrashDate) && !string.IsNullOrWhiteSpace(export.CrashReport.CrashTime))
                {
                    data.Crash.CrashDateTime = QuaveVik.Zalvero.Common.DateTimeHelper.ConvertZalveroDate(export.CrashReport.CrashDate, export.CrashReport.CrashTime);
                }

                // Coordinates are passed through as text without being parsed.
                string latitude = export.CrashReport.Location.Latitude;
                if (!string.IsNullOrWhiteSpace(latitude))
                {
                    data.Crash.Latitude = latitude;
                }
                string longitude = export.CrashReport.Location.Longitude;
                if (!string.IsNullOrWhiteSpace(longitude))
                {
                    data.Crash.Longitude = longitude;
                }
                
                // A purely numeric highway id sets only the route number; the route type is then
                // blank and left unset.
                if (!string.IsNullOrWhiteSpace(export.CrashReport.Location.HighwayID))
                {
                    var routeType = this.GetRouteTypePart(export.CrashReport.Location.HighwayID, RouteTypePart.RouteType);
                    var routeNumber = this.GetRouteTypePart(export.CrashReport.Location.HighwayID, RouteTypePart.RouteNumber);

                    if (!string.IsNullOrWhiteSpace(routeType))
                    {
                        data.Crash.LocationRouteType = routeType;
                    }

                    if (!string.IsNullOrWhiteSpace(routeNumber))
                    {
                        data.Crash.LocationRouteNumber = routeNumber;
                    }
                }

                string preDir = export.CrashReport.Location.StreetPreDir;
                if (!string.IsNullOrWhiteSpace(preDir))
                {
                    data.Crash.LocationPrefix = this.GetDirectionCode(preDir);
                }

                // Copied even when blank. A null street name is omitted by the JSON settings, but
                // an empty one is sent as an empty string.
                data.Crash.LocationRoadName = export.CrashReport.Location.StreetName;

                var locationRoadType = this.GetStateSpecificItem("LocationRoadType", "1", export.CrashReport.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(locationRoadType))
                {
                    data.Crash.LocationRoadType = locationRoadType;
                }

                // Only the first relative location that has a reference-point code is used; the
                // others are ignored.
                var referenceLocation = export.CrashReport.Location.RelativeLocations.FirstOrDefault(l => !string.IsNullOrWhiteSpace(l.RelLocRefPointSupplCode));
                if (referenceLocation != null)
                {
                    string distance = referenceLocation.RelLocDistance;
                    if (!string.IsNullOrWhiteSpace(distance))
                    {
                        data.Crash.DistanceFromReference = ConvertStringToInt(distance);
                    }

                    string measure = referenceLocation.RelLocDistanceMeasure;
                    if (!string.IsNullOrWhiteSpace(measure))
                    {
                        data.Crash.DistanceReferenceMeasurement = ConvertStringToInt(measure);
                    }

                    string direction = referenceLocation.RelLocDirection;
                    if (!string.IsNullOrWhiteSpace(direction))
                    {
                        data.Crash.DirectionFromReference = ConvertStringToInt(direction);
                    }

                    // The code must contain a hyphen, and the part after the first hyphen picks
                    // the reference: "X-02" takes the nearest mile marker with point 2. A code
                    // with no hyphen makes referenceParts[1] throw, which ends mapping through the
                    // outer catch. Any other second part leaves ReferenceName unset.
                    var reference = referenceLocation.RelLocRefPointSupplCode;
                    var referenceParts = reference.Split('-');
                    switch (referenceParts[1])
                    {
                        case "01":
                            data.Crash.ReferenceName = export.CrashReport.Location.StreetNameIntersecting;
                            data.Crash.ReferencePointUsed = 1;
                            break;

                        case "02":
                            data.Crash.ReferenceName = referenceLocation.NearestMileMarker;
                            data.Crash.ReferencePointUsed = 2;
                            break;

                        case "03":
                            data.Crash.ReferenceName = export.CrashReport.Location.StreetNum;
                            data.Crash.ReferencePointUsed = 3;
                            break;
                    }
                }

                // The intersecting highway id is split the same way as the main highway id.
                if (!string.IsNullOrWhiteSpace(export.CrashReport.Location.HighwayIDIntersecting))
                {
                    var referenceRouteType = this.GetRouteTypePart(export.CrashReport.Location.HighwayIDIntersecting, RouteTypePart.RouteType);
                    var referenceRouteNumber = this.GetRouteTypePart(export.CrashReport.Location.HighwayIDIntersecting, RouteTypePart.RouteNumber);

                    if (!string.IsNullOrWhiteSpace(referenceRouteType))
                    {
                        data.Crash.ReferenceRouteType = referenceRouteType;
                    }

                    if (!string.IsNullOrWhiteSpace(referenceRouteNumber))
                    {
                        data.Crash.ReferenceRouteNumber = referenceRouteNumber;
                    }
                }

                // The reference prefix uses the same one-letter N/S/E/W mapping as the main
                // location prefix.
                string referencePreDir = export.CrashReport.Location.StreetPreDirIntersecting;
                if (!string.IsNullOrWhiteSpace(referencePreDir))
                {
                    data.Crash.ReferencePrefix = this.GetDirectionCode(referencePreDir);
                }

                var referenceRoadType = this.GetStateSpecificItem("ReferenceRoadType", "1", export.CrashReport.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(referenceRoadType))
                {
                    data.Crash.ReferenceRoadType = referenceRoadType;
                }

                var intersectionRelated = this.GetStateSpecificItem("IntersectionRelated", "1", export.CrashReport.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(intersectionRelated))
                {
                    data.Crash.IntersectionOrApproachRelated = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(intersectionRelated);
                }

                var numberofApproaches = this.GetStateSpecificItem("NumberofApproaches", "1", export.CrashReport.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(numberofApproaches))
                {
                    data.Crash.NumberOfApproaches = ConvertStringToInt(numberofApproaches);
                }

                var withinInterchangeArea = this.GetStateSpecificItem("WithinInterchangeArea", "1", export.CrashReport.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(withinInterchangeArea))
                {
                    data.Crash.WithinInterchangeArea = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(withinInterchangeArea);
                }

                string locationFirstHarmfulEvent = export.CrashReport.FirstHarmfulEventLocCode;
                if (!string.IsNullOrWhiteSpace(locationFirstHarmfulEvent))
                {
                    data.Crash.LocationFirstHarmfulEvent = ConvertStringToInt(locationFirstHarmfulEvent);
                }

                string mannerOfCollision = export.CrashReport.MannerCode;
                if (!string.IsNullOrWhiteSpace(mannerOfCollision))
                {
                    data.Crash.MannerOfCollision = ConvertStringToInt(mannerOfCollision);
                }

                // Only the first weather code and the first light condition code are sent.
                string weather = export.CrashReport.WeatherCondition1;
                if (!string.IsNullOrWhiteSpace(weather))
                {
                    data.Crash.Weather = ConvertStringToInt(weather);
                }

                string lightCondition = export.CrashReport.LightConditionCode1;
                if (!string.IsNullOrWhiteSpace(lightCondition))
                {
                    data.Crash.LightCondition = ConvertStringToInt(lightCondition);
                }

                var schoolZoneRelated = this.GetStateSpecificItem("SchoolZoneRelated", "1", export.CrashReport.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(schoolZoneRelated))
                {
                    data.Crash.ActiveSchoolZoneRelated = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(schoolZoneRelated);
                }

                // Work-zone codes go through GetBooleanValue, so that helper decides which codes
                // count as true.
                string workZoneRelated = export.CrashReport.WorkZoneIndicationCode;
                if (!string.IsNullOrWhiteSpace(workZoneRelated))
                {
                    data.Crash.WorkZoneRelated = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(workZoneRelated);
                }

                string workersPresent = export.CrashReport.WorkZoneWorkersPresCode;
                if (!string.IsNullOrWhiteSpace(workersPresent))
                {
                    data.Crash.WorkersPresent = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(workersPresent);
                }

                string lawEnforcementPresent = this.GetStateSpecificItem("LawEnforcementPresent", "1", export.CrashReport.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(lawEnforcementPresent))
                {
                    data.Crash.LawEnforcementPresentInWorkZone = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(lawEnforcementPresent);
                }

                string workZoneType = export.CrashReport.WorkZoneTypeCode;
                if (!string.IsNullOrWhiteSpace(workZoneType))
                {
                    data.Crash.WorkZoneType = ConvertStringToInt(workZoneType);
                }

                string crashLocationInWorkZone = export.CrashReport.WorkZoneCrashLocCode;
                if (!string.IsNullOrWhiteSpace(crashLocationInWorkZone))
                {
                    data.Crash.CrashLocationInWorkZone = ConvertStringToInt(crashLocationInWorkZone);
                }

                // Uses the text of the first narrative with a blank Id; narratives that carry an
                // Id are skipped.
                if (export.CrashReport.Narratives.Count > 0)
                {
                    data.Crash.Narrative = export.CrashReport.Narratives.Where(n => string.IsNullOrWhiteSpace(n.Id)).FirstOrDefault().NarrativeText;
                }

                var reportTakenBy = this.GetStateSpecificItem("ReportTakenBy", "1", export.CrashReport.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(reportTakenBy))
                {
                    data.Crash.ReportTakenBy = ConvertStringToInt(reportTakenBy);
                }

                var supplement = this.GetStateSpecificItem("Supplement", "1", export.CrashReport.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(supplement))
                {
                    data.Crash.Supplement = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(supplement);
                }

                var policeReportedDate = this.GetStateSpecificItem("PoliceReportedDate", "1", export.CrashReport.CrashStateSpecificItems);
                var policeReportedTime = this.GetStateSpecificItem("PoliceReportedTime", "1", export.CrashReport.CrashStateSpecificItems);
                // Police dates are stored as MM/dd/yyyy text. Each is converted to the system date
                // format and then combined with its time. The dispatched, arrived and cleared
                // times below follow the same pattern, and each needs both date and time.
                if (!string.IsNullOrWhiteSpace(policeReportedDate) && !string.IsNullOrWhiteSpace(policeReportedTime))
                {
                    data.Crash.CrashReportedDateTime = QuaveVik.Zalvero.Common.DateTimeHelper.ConvertZalveroDate(QuaveVik.Zalvero.Common.DateTimeHelper.ConvertToZalveroDate(policeReportedDate, "MM/dd/yyyy"), policeReportedTime);
                }

                var policeDispatchedDate = this.GetStateSpecificItem("PoliceDispatchedDate", "1", export.CrashReport.CrashStateSpecificItems);
                var policeDispatchedTime = this.GetStateSpecificItem("PoliceDispatchedTime", "1", export.CrashReport.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(policeDispatchedDate) && !string.IsNullOrWhiteSpace(policeDispatchedTime))
                {
                    data.Crash.DispatchedDateTime = QuaveVik.Zalvero.Common.DateTimeHelper.ConvertZalveroDate(QuaveVik.Zalvero.Common.DateTimeHelper.ConvertToZalveroDate(policeDispatchedDate, "MM/dd/yyyy"), policeDispatchedTime);
                }

                var policeArrivedDate = this.GetStateSpecificItem("PoliceArrivedDate", "1", export.CrashReport.CrashStateSpecificItems);
                var policeArrivedTime = this.GetStateSpecificItem("PoliceArrivedTime", "1", export.CrashReport.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(policeArrivedDate) && !string.IsNullOrWhiteSpace(policeArrivedTime))
                {
                    data.Crash.ArrivedDateTime = QuaveVik.Zalvero.Common.DateTimeHelper.ConvertZalveroDate(QuaveVik.Zalvero.Common.DateTimeHelper.ConvertToZalveroDate(policeArrivedDate, "MM/dd/yyyy"), policeArrivedTime);
                }

                var policeClearedDate = this.GetStateSpecificItem("PoliceClearedDate", "1", export.CrashReport.CrashStateSpecificItems);
                var policeClearedTime = this.GetStateSpecificItem("PoliceClearedTime", "1", export.CrashReport.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(policeClearedDate) && !string.IsNullOrWhiteSpace(policeClearedTime))
                {
                    data.Crash.SceneClearedDateTime = QuaveVik.Zalvero.Common.DateTimeHelper.ConvertZalveroDate(QuaveVik.Zalvero.Common.DateTimeHelper.ConvertToZalveroDate(policeClearedDate, "MM/dd/yyyy"), policeClearedTime);
                }

                var otherInvestigationTime = this.GetStateSpecificItem("OtherInvestigationTime", "1", export.CrashReport.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(otherInvestigationTime))
                {
                    data.Crash.OtherInvestigationTime = ConvertStringToInt(otherInvestigationTime);
                }

                var totalTimeRoadwayClosed = this.GetStateSpecificItem("TotalTimeRoadwayClosed", "1", export.CrashReport.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(totalTimeRoadwayClosed))
                {
                    data.Crash.TotalTimeRoadwayClosed = ConvertStringToInt(totalTimeRoadwayClosed);
                }

                // The primary officer supplies the name and badge; the approving officer, if there
                // is one, becomes CheckedBy.
                var officer = export.CrashReport.Officers.FirstOrDefault(o => o.OfficerType == OfficerType.Primary);
                if (officer != null)
                {
                    // Names are passed in the order last, first, middle, suffix; the helper
                    // decides the final format.
                    data.Crash.OfficerName = StringHelper.GetPersonFullNameString(officer.LastName, officer.FirstName, officer.MiddleName, officer.NameSuffix);
                    data.Crash.OfficerBadgeNumber = officer.OfficerBadgeNumber;
                }

                var checkedBy = export.CrashReport.Officers.FirstOrDefault(o => o.OfficerType == OfficerType.Approving);
                if (checkedBy != null)
                {
                    data.Crash.CheckedBy = StringHelper.GetPersonFullNameString(checkedBy.LastName, checkedBy.FirstName, checkedBy.MiddleName, checkedBy.NameSuffix);
                    data.Crash.CheckedByBadgeNumber = checkedBy.OfficerBadgeNumber;
                }

                var roadwayDivision = this.GetStateSpecificItem("RoadwayDivision", "1", export.CrashReport.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(roadwayDivision))
                {
                    data.Crash.RoadwayDivided = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(roadwayDivision);
                }

                var dividedLaneDirectionOfTravel = this.GetStateSpecificItem("DividedLaneDirectionOfTravel", "1", export.CrashReport.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(dividedLaneDirectionOfTravel))
                {
                    data.Crash.DividedLaneTravelDirection = ConvertStringToInt(dividedLaneDirectionOfTravel);
                }

                var dividedMedianType = this.GetStateSpecificItem("MedianType", "1", export.CrashReport.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(dividedMedianType))
                {
                    data.Crash.DividedMedianType = ConvertStringToInt(dividedMedianType);
                }

                var roadContour = this.GetStateSpecificItem("RoadContour", "1", export.CrashReport.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(roadContour))
                {
                    data.Crash.RoadContour = ConvertStringToInt(roadContour);
                }

                // Road condition is taken from the first road contributing-circumstance code.
                string roadCondition = export.CrashReport.ContribCircumstanceRoad1;
                if (!string.IsNullOrWhiteSpace(roadCondition))
                {
                    data.Crash.RoadCondition = ConvertStringToInt(roadCondition);
                }

                string roadSurface = export.CrashReport.RoadSurfaceConditionCode;
                if (!string.IsNullOrWhiteSpace(roadSurface))
                {
                    data.Crash.RoadSurface = ConvertStringToInt(roadSurface);
                }

                // Units and witnesses are built last, so an exception inside them still leaves all
                // crash-level fields filled.
                data.Crash.Units = GetUnits(export.CrashReport.Units);

                data.Crash.Witnesses = GetWitnesses(export.CrashReport.Witnesses);
                #endregion
            }
            catch (Exception ex)
            {
                // Only the exception text is kept. ExportPackageForState turns it into a package
                // error, and the partial data is still serialized.
                _errorMessage = ex.ToString();
            }

            return data;
        }

        /// <summary>
        /// Returns null for an empty list, so Units is left out of the JSON. Otherwise it emits one
        /// Unit per listed unit, in order, chosen by unit type. Unit types not handled here are
        /// skipped, so the array can be shorter than NumberOfUnits.
        /// </summary>
        private Unit[] GetUnits(List<CrashUnit> unitList)
        {
            if (unitList.Count == 0)
            {
                return null;
            }

            List<Unit> outputList = new List<Unit>();

            foreach (var unit in unitList)
            {
                switch (unit.UnitType)
                {
                    case enCrashUnitType.MotorVehicle:
                    case enCrashUnitType.ParkedVehicle:
                        {
                            // Motor and parked vehicles both take the motorist path, with every
                            // vehicle person attached.
                            outputList.Add(GetMotoristUnit(unit.StateFormUnitNumber, unit));
                        }

                        break;

                    case enCrashUnitType.Passenger:
                        {
                            // A passenger unit is represented by the first vehicle person whose
                            // involvement code is "3".
                            outputList.Add(GetNonMotoristUnit(unit.StateFormUnitNumber, unit, unit.Vehicle.Persons.Where(x => x.PersonInvolvementTypeCode == "3").FirstOrDefault()));                             
                        }

                        break;

                    case enCrashUnitType.Pedestrian:
                    case enCrashUnitType.Bicyclist:
                        {
                            // Pedestrians and bicyclists use the unit's own person, cast to
                            // CrashPersonInvolved.
                            outputList.Add(GetNonMotoristUnit(unit.StateFormUnitNumber, unit, unit.Person as CrashPersonInvolved));
                        }

                        break;

                    case enCrashUnitType.PedestrianConveyance:
                        {
                            // Pedestrian-conveyance units use the first vehicle person whose
                            // involvement code is "14".
                            outputList.Add(GetNonMotoristUnit(unit.StateFormUnitNumber, unit, unit.Vehicle.Persons.Where(x => x.PersonInvolvementTypeCode == "14").FirstOrDefault()));
                        }

                        break;
                }
            }

            return outputList.ToArray();
        }

        /// <summary>
        /// Maps each involved person in list order. An empty list gives an empty array, which is
        /// still serialized.
        /// </summary>
        private Person[] GetPeople(List<CrashPersonInvolved> personList)
        {
            List<Person> people = new List<Person>();

            personList.ForEach(p =>
            {
                people.Add(GetPerson(p));
            });

            return people.ToArray();
        }

        /// <summary>
        /// Wraps a single person in an array; a null person gives an empty array.
        /// </summary>
        private Person[] GetPeople(CrashPersonInvolved cpi)
        {
            List<Person> people = new List<Person>();

            if(cpi != null)
            {
                people.Add(GetPerson(cpi));
            }

            return people.ToArray();
        }

        /// <summary>
        /// Builds one output Person, turning blank text fields into null so they drop out of the
        /// JSON. The involvement code drives several choices: person type, seating override, which
        /// record supplies safety equipment, condition and distraction, whether alcohol and drug
        /// data are sent, and whether the license number is kept.
        /// </summary>
        private Person GetPerson(CrashPersonInvolved cpi)
        {
            Person person = new Person
            {
                FirstName = string.IsNullOrWhiteSpace(cpi.FirstName) ? null : cpi.FirstName,
                MiddleName = string.IsNullOrWhiteSpace(cpi.MiddleName) ? null : cpi.MiddleName,
                LastName = string.IsNullOrWhiteSpace(cpi.LastName) ? null : cpi.LastName,
                Gender = string.IsNullOrWhiteSpace(cpi.Sex) ? null : cpi.Sex,
                DateOfBirth = GetDOBValue(cpi.DOB),
                Age =  GetAgeValue(cpi.Age),
                Injury = ConvertStringToInt(cpi.InjurySeverityCode),
                InjuredTakenTo = string.IsNullOrWhiteSpace(cpi.PatientMedFacilityName) ? null : cpi.PatientMedFacilityName,
                EmsAgency = string.IsNullOrWhiteSpace(cpi.InjuredTransSourceName) ? null : cpi.InjuredTransSourceName,
                OperatorLicenseState = string.IsNullOrWhiteSpace(cpi.LicenseState) ? null : GetStateValue(cpi.LicenseState),
                OLClass = ConvertStringToInt(cpi.DriverLicenseTypeCode)
            };

            // The four occupant fields are null when the person has no Occupant record. The
            // seating value may be overwritten further down for certain involvement codes.
            person.SeatingPosition = cpi.Occupant != null ? ConvertStringToInt(cpi.Occupant.OccupantSeatCode) : null;

            person.AirbagUsage = cpi.Occupant != null ? ConvertStringToInt(cpi.Occupant.OccupantAirBagDeployCode) : null;

            person.Ejection = cpi.Occupant != null ? ConvertStringToInt(cpi.Occupant.OccupantEjectionCode) : null;

            person.Trapped = cpi.Occupant != null ? ConvertStringToInt(cpi.Occupant.OccupantExtricatedCode) : null;

            string personType = string.Empty;
            // Codes 0, 1, 3 and 12 become D, code 2 becomes O, and codes 4, 10, 11, 13 and 14
            // become P. Any other code leaves PersonType unassigned.
            switch (cpi.PersonInvolvementTypeCode)
            {
                case "0":
                case "1":
                case "3":
                case "12":
                    personType = "D";
                    break;

                case "2":
                    personType = "O";
                    break;

                case "4":
                case "10":
                case "11":
                case "13":
                case "14":
                    personType = "P";
                    break;
            }

            if (!string.IsNullOrWhiteSpace(personType))
            {
                person.PersonType = personType;
            }

            // The address parts are joined by the helper. The zip is copied as given, unlike a
            // witness zip, which goes through ValidateZipCode.
            if(cpi.PersonAddress != null)
            {
                var address = QuaveVik.Zalvero.Common.StringHelper.GetFullAddressString(cpi.PersonAddress.StreetNum, cpi.PersonAddress.StreetPreDir, cpi.PersonAddress.StreetName, cpi.PersonAddress.StreetSuf, cpi.PersonAddress.StreetPostDir, cpi.PersonAddress.StreetApt);
                if (!string.IsNullOrWhiteSpace(address))
                {
                    person.Address = address;
                }

                if (!string.IsNullOrWhiteSpace(cpi.PersonAddress.City))
                {
                    person.City = cpi.PersonAddress.City;
                }

                if (!string.IsNullOrWhiteSpace(cpi.PersonAddress.State))
                {
                    person.State = GetStateValue(cpi.PersonAddress.State);
                }

                if (!string.IsNullOrWhiteSpace(cpi.PersonAddress.Zip))
                {
                    person.Zip = cpi.PersonAddress.Zip;
                }
            }

            if (cpi.ContactInformationList != null && cpi.ContactInformationList.Count > 0)
            {
                // Uses the first home or work phone and strips non-alphanumeric characters, so
                // "(614) 555-0100" becomes "6145550100".
                var phone = StringHelper.RemoveNonAlphaNumerics(cpi.ContactInformationList.Where(ci => ci.InfoType == "HomePhone" || ci.InfoType == "WorkPhone").FirstOrDefault().ContactInfo);
                if (!string.IsNullOrWhiteSpace(phone))
                {
                    person.ContactPhone = phone;
                }
            }

            var injuredTakenBy = this.GetStateSpecificItem("InjuredTakenBy", "1", cpi.CrashStateSpecificItems);
            if (!string.IsNullOrWhiteSpace(injuredTakenBy))
            {
                person.InjuredTakenBy = ConvertStringToInt(injuredTakenBy);
            }

            string safetyEquipmentUsed = string.Empty;
            // Codes 0, 1 and 2 read safety equipment from the Occupant record; every other code
            // reads it from NonMotorist. A missing record gives no value.
            switch (cpi.PersonInvolvementTypeCode)
            {
                case "0":
                case "1":
                case "2":
                    safetyEquipmentUsed = cpi.Occupant == null ? string.Empty : cpi.Occupant.OccupantProtectSysUseCode;
                    break;
                default:
                    safetyEquipmentUsed = cpi.NonMotorist == null ? string.Empty : cpi.NonMotorist.SafetyEquipmentCode;
                    break;
            }

            if (!string.IsNullOrWhiteSpace(safetyEquipmentUsed))
            {
                person.SafetyEquipmentUsed = ConvertStringToInt(safetyEquipmentUsed);
            }

            var dotComplaintMotorcycleHelmet = this.GetStateSpecificItem("DOTCompliantMotorcycleHelmet", "1", cpi.CrashStateSpecificItems);
            if (!string.IsNullOrWhiteSpace(dotComplaintMotorcycleHelmet))
            {
                person.DotCompliantMotorcycleHelmet = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(dotComplaintMotorcycleHelmet);
            }

            // Overrides the seating taken from Occupant: codes 4, 10, 11 and 14 get 15, and codes
            // 3 and 12 get 1. Code 13 and the driver/occupant codes keep the Occupant value.
            switch (cpi.PersonInvolvementTypeCode)
            {
                case "4":
                case "10":
                case "11":
                case "14":
                    person.SeatingPosition = 15;
                    break;

                case "3":
                case "12":
                    person.SeatingPosition = 1;
                    break;
            }

            // Restriction codes are split by kind: non-numeric codes become Endorsements and
            // numeric codes become Restriction. For example, ["A", "3", "M"] gives Endorsements
            // ["A", "M"] and Restriction [3]. Each array is set only when it has entries.
            if (cpi.DrivingRestrictionCodes.Count > 0)
            {
                List<string> codeList = new List<string>();
                cpi.DrivingRestrictionCodes.Where(x => !StringHelper.IsNumeric(x)).ToList().ForEach(x =>
                {
                    codeList.Add(x);
                });

                if (codeList.Count > 0)
                {
                    person.Endorsements = codeList.ToArray();
                }
            }

            if (cpi.DrivingRestrictionCodes.Count > 0)
            {
                List<int?> codeList = new List<int?>();
                cpi.DrivingRestrictionCodes.Where(x => StringHelper.IsNumeric(x)).ToList().ForEach(x =>
                {
                    codeList.Add(ConvertStringToInt(x));
                });

                if (codeList.Count > 0)
                {
                    person.Restriction = codeList.ToArray();
                }
            }

            string driverCondition = string.Empty;
            // Condition comes from the Driver record for codes 0 and 1 and from NonMotorist for
            // every other code; a missing record gives no value.
            switch (cpi.PersonInvolvementTypeCode)
            {
                case "0":
                case "1":
                    driverCondition = cpi.Driver == null ? string.Empty : cpi.Driver.CrashTimeCondition;
                    break;
                default:
                    driverCondition = cpi.NonMotorist == null ? string.Empty : cpi.NonMotorist.ConditionCode;
                    break;
            }

            if (!string.IsNullOrWhiteSpace(driverCondition))
            {
                person.Condition = ConvertStringToInt(driverCondition);
            }

            string driverDistracted = string.Empty;
            // Codes 3 and 12 read distraction from the NonMotorist record's items, so that record
            // must exist for those codes. Other codes read the person's own items.
            switch (cpi.PersonInvolvementTypeCode)
            {
                case "3":
                case "12":
                    driverDistracted = this.GetStateSpecificItem("NonMotoristDriverDistractedBy", "1", cpi.NonMotorist.CrashStateSpecificItems);
                    break;
                default:
                    driverDistracted = this.GetStateSpecificItem("DriverDistractedBy", "1", cpi.CrashStateSpecificItems);
                    break;
            }

            if (!string.IsNullOrWhiteSpace(driverDistracted))
            {
                person.DriverDistracted = ConvertStringToInt(driverDistracted);
            }

            // Alcohol and drug data are left out only for persons typed O.
            if (person.PersonType != "O")
            {
                var alcoholSuspected = cpi.SuspectedAlcoholUseCode;
                if (!string.IsNullOrWhiteSpace(alcoholSuspected))
                {
                    person.IsAlcoholSuspected = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(alcoholSuspected);
                }

                if (!string.IsNullOrWhiteSpace(cpi.SuspectedDrugUseCode))
                {
                    // Drug code "M" sets only the marijuana flag, "O" sets only the other-drug
                    // flag, and "B" sets both. Any other non-blank code sets both flags to false.
                    person.IsMarijuanaSuspected = cpi.SuspectedDrugUseCode == "M" || cpi.SuspectedDrugUseCode == "B";
                    person.IsOtherDrugSuspected = cpi.SuspectedDrugUseCode == "O" || cpi.SuspectedDrugUseCode == "B";
                }

                // Driver test values are set first. If the NonMotorist record also has a test, its
                // non-blank values overwrite them.
                if (cpi.Driver != null)
                {
                    var drugAlcoholTest = cpi.Driver.DrugAlcoholTest;
                    if (drugAlcoholTest != null)
                    {
                        var alcoholTestStatus = drugAlcoholTest.AlcoholTestStatusCode;
                        if (!string.IsNullOrWhiteSpace(alcoholTestStatus))
                        {
                            person.AlcoholTestStatus = ConvertStringToInt(alcoholTestStatus);
                        }

                        var alcoholTestType = drugAlcoholTest.AlcoholTestTypeCode;
                        if (!string.IsNullOrWhiteSpace(alcoholTestType))
                        {
                            person.AlcoholTestType = ConvertStringToInt(alcoholTestType);
                        }

                        var alcoholTestValue = drugAlcoholTest.AlcoholTestResultQuantity;
                        if (!string.IsNullOrWhiteSpace(alcoholTestValue))
                        {
                            person.AlcoholTestValue = alcoholTestValue;
                        }

                        var drugTestStatus = drugAlcoholTest.DrugTestStatusCode;
                        if (!string.IsNullOrWhiteSpace(drugTestStatus))
                        {
                            person.DrugTestStatus = ConvertStringToInt(drugTestStatus);
                        }

                        var drugTestType = drugAlcoholTest.DrugTestTypeCode;
                        if (!string.IsNullOrWhiteSpace(drugTestType))
                        {
                            person.DrugTestType = ConvertStringToInt(drugTestType);
                        }
                    }
                }

                if (cpi.NonMotorist != null)
                {
                    var drugAlcoholTest = cpi.NonMotorist.DrugAlcoholTest;
                    if (drugAlcoholTest != null)
                    {
                        var alcoholTestStatus = drugAlcoholTest.AlcoholTestStatusCode;
                        if (!string.IsNullOrWhiteSpace(alcoholTestStatus))
                        {
                            person.AlcoholTestStatus = ConvertStringToInt(alcoholTestStatus);
                        }

                        var alcoholTestType = drugAlcoholTest.AlcoholTestTypeCode;
                        if (!string.IsNullOrWhiteSpace(alcoholTestType))
                        {
                            person.AlcoholTestType = ConvertStringToInt(alcoholTestType);
                        }

                        var alcoholTestValue = drugAlcoholTest.AlcoholTestResultQuantity;
                        if (!string.IsNullOrWhiteSpace(alcoholTestValue))
                        {
                            person.AlcoholTestValue = alcoholTestValue;
                        }

                        var drugTestStatus = drugAlcoholTest.DrugTestStatusCode;
                        if (!string.IsNullOrWhiteSpace(drugTestStatus))
                        {
                            person.DrugTestStatus = ConvertStringToInt(drugTestStatus);
                        }

                        var drugTestType = drugAlcoholTest.DrugTestTypeCode;
                        if (!string.IsNullOrWhiteSpace(drugTestType))
                        {
                            person.DrugTestType = ConvertStringToInt(drugTestType);
                        }
                    }
                }

                // Reads up to four results by occurrence "1" to "4" and skips blanks, so results
                // at occurrences 1 and 3 produce a two-item array.
                List<int?> drugTestResult = new List<int?>();
                for (int i = 1; i <= 4; i++)
                {
                    var result = this.GetStateSpecificItem("DrugTestResult", i.ToString(), cpi.CrashStateSpecificItems);
                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        drugTestResult.Add(ConvertStringToInt(result));
                    }
                }

                if (drugTestResult.Count > 0)
                {
                    person.DrugTestResult = drugTestResult.ToArray();
                }
            }

            if (cpi.Driver != null && cpi.Driver.Violations != null && cpi.Driver.Violations.Count > 0)
            {
                // Only the violation whose OrderIndex is exactly "001" is reported; all others are
                // ignored.
                var violation = cpi.Driver.Violations.FirstOrDefault(v => v.OrderIndex == "001");
                if (violation != null)
                {
                    var ofc = violation.CourtComplaintCode;
                    if (!string.IsNullOrWhiteSpace(ofc))
                    {
                        person.OffenseCharged = ofc;
                    }
                    var localCode = this.GetStateSpecificItem("LocalCode", "1", violation.CrashStateSpecificItems);
                    if (!string.IsNullOrWhiteSpace(localCode))
                    {
                        person.LocalCode = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(localCode);
                    }

                    var ofd = violation.Desc;
                    if (!string.IsNullOrWhiteSpace(ofd))
                    {
                        person.OffenseDescription = ofd;
                    }

                    var cn = violation.CitationNum;
                    if (!string.IsNullOrWhiteSpace(cn))
                    {
                        person.CitationNumber = cn;
                    }
                }
            }

            // Ohio is not going to support this.
            switch (cpi.PersonInvolvementTypeCode)
            {
                // Codes 3, 4, 10, 11, 12, 13 and 14 never send a license number; every other code
                // sends LicenseNum when it is non-blank.
                case "3":
                case "4":
                case "10":
                case "11":
                case "12":
                case "13":
                case "14":
                    person.OperatorLicenseNumber = null;
                    break;

                default:
                    person.OperatorLicenseNumber = string.IsNullOrWhiteSpace(cpi.LicenseNum) ? null : cpi.LicenseNum;
                    break;
            }

            return person;
        }

        /// <summary>
        /// Maps each witness in order. An empty list gives an empty array, so Witnesses is
        /// serialized as an empty list rather than left out, unlike Units.
        /// </summary>
        private Witness[] GetWitnesses(List<CrashPersonInvolved> witnessList)
        {
            List<Witness> witnesses = new List<Witness>();

            foreach (var witness in witnessList)
            {
                Witness outputWitness = new Witness
                {
                    FirstName = string.IsNullOrWhiteSpace(witness.FirstName) ? null : witness.FirstName,
                    MiddleName = string.IsNullOrWhiteSpace(witness.MiddleName) ? null : witness.MiddleName,
                    LastName = string.IsNullOrWhiteSpace(witness.LastName) ? null : witness.LastName,
                    Gender = string.IsNullOrWhiteSpace(witness.Sex) ? null : witness.Sex,
                    DateOfBirth = GetDOBValue(witness.DOB),
                    Age = GetAgeValue(witness.Age)
                };

                if (witness.PersonAddress != null)
                {
                    var address = QuaveVik.Zalvero.Common.StringHelper.GetFullAddressString(witness.PersonAddress.StreetNum, witness.PersonAddress.StreetPreDir, witness.PersonAddress.StreetName, witness.PersonAddress.StreetSuf, witness.PersonAddress.StreetPostDir, witness.PersonAddress.StreetApt);
                    if (!string.IsNullOrWhiteSpace(address))
                    {
                        outputWitness.StreetAddress = address;
                    }

                    if (!string.IsNullOrWhiteSpace(witness.PersonAddress.City))
                    {
                        outputWitness.City = witness.PersonAddress.City;
                    }

                    if (!string.IsNullOrWhiteSpace(witness.PersonAddress.State))
                    {
                        outputWitness.State = GetStateValue(witness.PersonAddress.State);
                    }

                    // The zip is normalized here, so "43215-1234" is sent as "43215".
                    var zip = ValidateZipCode(witness.PersonAddress.Zip);
                    if (!string.IsNullOrWhiteSpace(zip))
                    {
                        outputWitness.Zip = zip;
                    }
                }

                if (witness.ContactInformationList != null && witness.ContactInformationList.Count > 0)
                {
                    // Uses the same first home-or-work phone rule as for involved persons.
                    var phone = StringHelper.RemoveNonAlphaNumerics(witness.ContactInformationList.Where(ci => ci.InfoType == "HomePhone" || ci.InfoType == "WorkPhone").FirstOrDefault().ContactInfo);
                    if (!string.IsNullOrWhiteSpace(phone))
                    {
                        outputWitness.Phone = phone;
                    }
                }

                witnesses.Add(outputWitness);
            }

            return witnesses.ToArray();
        }

        /// <summary>
        /// Builds a Unit for a passenger, pedestrian, bicyclist or conveyance user from the chosen
        /// person's NonMotorist record, plus the unit-level damage codes. Without a NonMotorist
        /// record, only the unit number and people are set.
        /// </summary>
        private Unit GetNonMotoristUnit(string unitNumber, CrashUnit cu, CrashPersonInvolved cpi)
        {
            Unit unit = new Unit();

            if (!string.IsNullOrWhiteSpace(unitNumber))
            {
                unit.UnitNumber = ConvertStringToInt(unitNumber);
            }

            if (cpi.NonMotorist != null)
            {
                if (!string.IsNullOrWhiteSpace(cpi.NonMotorist.TypeCode))
                {
                    unit.UnitType = ConvertStringToInt(cpi.NonMotorist.TypeCode);
                }

                // Type codes 22 and 26 get one occupant; other types leave NumberOfOccupants
                // unset.
                switch (unit.UnitType)
                {
                    case 22:
                    case 26:
                        unit.NumberOfOccupants = 1;
                        break;
                }

                var hitAndRun = this.GetStateSpecificItem("NonMotoristHitSkip", "1", cpi.NonMotorist.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(hitAndRun))
                {
                    // Codes "2" and "3" mark the unit as hit/skip; any other non-blank value marks
                    // it false.
                    unit.HitSkipUnit = hitAndRun == "2" || hitAndRun == "3";
                }

                var numberOfThroughLanes = this.GetStateSpecificItem("NonMotoristNumberOfThroughLanes", "1", cpi.NonMotorist.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(numberOfThroughLanes))
                {
                    unit.NumberOfThruLanes = ConvertStringToInt(numberOfThroughLanes);
                }

                var trafficwayFlow = this.GetStateSpecificItem("NonMotoristTrafficwayFlow", "1", cpi.NonMotorist.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(trafficwayFlow))
                {
                    unit.TrafficwayFlow = ConvertStringToInt(trafficwayFlow);
                }

                string damageScale = this.GetStateSpecificItem("NonMotoristDamageExtent", "1", cpi.NonMotorist.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(damageScale))
                {
                    unit.DamageScale = ConvertStringToInt(damageScale);
                }

                // Damage codes come from the unit's items as a comma-separated list, and each part
                // is parsed. "1, 2,x" gives [1, 2, null]: the unparsable part stays as a null
                // entry and is serialized as null inside the array.
                var damageCodes = this.GetStateSpecificItem("DamageCodes", "1", cu.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(damageCodes))
                {
                    var damageCodeParts = damageCodes.Split(',');

                    if (damageCodeParts.Count() > 0)
                    {
                        List<int?> damageCodeList = new List<int?>();
                        damageCodeParts.ToList().ForEach(x =>
                        {
                            damageCodeList.Add(ConvertStringToInt(x));
                        });

                        if (damageCodeList.Count > 0)
                        {
                            unit.DamagedAreas = damageCodeList.ToArray();
                        }
                    }
                }

                if (!string.IsNullOrWhiteSpace(cpi.NonMotorist.Location))
                {
                    unit.NonMotoristLocationAtImpact = ConvertStringToInt(cpi.NonMotorist.Location);
                }

                // The state-specific action fills Action, while the record's own Action code fills
                // PreCrashAction.
                string action = this.GetStateSpecificItem("NonMotoristAction", "1", cpi.NonMotorist.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(action))
                {
                    unit.Action = ConvertStringToInt(action);
                }

                if (!string.IsNullOrWhiteSpace(cpi.NonMotorist.Action))
                {
                    unit.PreCrashAction = ConvertStringToInt(cpi.NonMotorist.Action);
                }

                string contributingCircumstance = this.GetStateSpecificItem("NonMotoristContributingCircumstances", "1", cpi.NonMotorist.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(contributingCircumstance))
                {
                    unit.ContributingCircumstance = ConvertStringToInt(contributingCircumstance);
                }

                List<int?> sequenceOfEvents = new List<int?>();
                // Reads up to six events by occurrence "1" to "6"; blanks are skipped, so the
                // array has no gaps.
                for (int i = 1; i <= 6; i++)
                {
                    var result = this.GetStateSpecificItem("NonMotoristEventSequence", i.ToString(), cpi.NonMotorist.CrashStateSpecificItems);
                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        sequenceOfEvents.Add(ConvertStringToInt(result));
                    }
                }

                if (sequenceOfEvents.Count > 0)
                {
                    unit.SequenceOfEvents = sequenceOfEvents.ToArray();
                }

                string firstEvent = this.GetStateSpecificItem("NonMotoristFirstHarmfulEvent", "1", cpi.NonMotorist.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(firstEvent))
                {
                    unit.FirstHarmfulEvent = ConvertStringToInt(firstEvent);
                }

                string mostEvent = this.GetStateSpecificItem("NonMotoristMostHarmfulEvent", "1", cpi.NonMotorist.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(mostEvent))
                {
                    unit.MostHarmfulEvent = ConvertStringToInt(mostEvent);
                }

                string preCrashDirectionFrom = this.GetStateSpecificItem("NonMotoristPreCrashDirectionFrom", "1", cpi.NonMotorist.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(preCrashDirectionFrom))
                {
                    unit.DirectionFrom = ConvertStringToInt(preCrashDirectionFrom);
                }

                if (!string.IsNullOrWhiteSpace(cpi.NonMotorist.DirectionOfTravelCode))
                {
                    unit.DirectionTo = ConvertStringToInt(cpi.NonMotorist.DirectionOfTravelCode);
                }

                string trafficControl = this.GetStateSpecificItem("NonMotoristTrafficControl", "1", cpi.NonMotorist.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(trafficControl))
                {
                    unit.TrafficControl = ConvertStringToInt(trafficControl);
                }

                string railGradeCrossing = this.GetStateSpecificItem("NonMotoristRailGradeCrossing", "1", cpi.NonMotorist.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(railGradeCrossing))
                {
                    unit.RailGradeCrossing = ConvertStringToInt(railGradeCrossing);
                }

                string initialPointOfContact = this.GetStateSpecificItem("NonMotoristInitialImpactArea", "1", cpi.NonMotorist.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(initialPointOfContact))
                {
                    unit.InitialPointOfContact = ConvertStringToInt(initialPointOfContact);
                }

                // Non-motorist units always send these five flags as false.
                unit.HazardousMaterialReleased = false;
                unit.GovernmentUse = false;
                unit.CommercialUse = false;
                unit.InEmergencyResponse = false;
                unit.HasHMPlacard = false;
            }

            // People are attached even when NonMotorist is missing; a null person gives an empty
            // array.
            unit.People = GetPeople(cpi);

            return unit;
        }

        /// <summary>
        /// Builds a Unit for a motor or parked vehicle: owner, plate, VIN, damage, vehicle
        /// description, insurance, commercial carrier and hazmat data, actions, events and speeds,
        /// and all vehicle persons. Without a Vehicle record only UnitNumber is set and People
        /// stays unset.
        /// </summary>
        private Unit GetMotoristUnit(string unitNumber, CrashUnit cu)
        {
            Unit unit = new Unit();

            if (!string.IsNullOrWhiteSpace(unitNumber))
            {
                unit.UnitNumber = ConvertStringToInt(unitNumber);
            }

            if (cu.Vehicle != null)
            {
                var vehicleType = cu.Vehicle.VehicleTypeCode;
                if (!string.IsNullOrWhiteSpace(vehicleType))
                {
                    unit.UnitType = ConvertStringToInt(vehicleType);
                }

                if (cu.Vehicle.Owners.Count > 0)
                {
                    // Only the first owner is used.
                    var crashEntity = cu.Vehicle.Owners[0];

                    // Compares exact types, so a subclass of CrashPerson or CrashOrganization
                    // matches neither branch and no owner data is sent.
                    if (crashEntity.GetType() == typeof(CrashPerson))
                    {
                        CrashPerson person = (CrashPerson)crashEntity;
                        string firstName = person.FirstName;
                        if (!string.IsNullOrWhiteSpace(firstName))
                        {
                            unit.OwnerFirstName = firstName;
                        }

                        string middleName = person.MiddleName;
                        if (!string.IsNullOrWhiteSpace(middleName))
                        {
                            unit.OwnerMiddleName = middleName;
                        }

                        string lastName = person.LastName;
                        if (!string.IsNullOrWhiteSpace(lastName))
                        {
                            unit.OwnerLastName = lastName;
                        }

                        if (person.ContactInformationList.Count > 0)
                        {
                            var phone = StringHelper.RemoveNonAlphaNumerics(person.ContactInformationList.Where(ci => ci.InfoType == "HomePhone" || ci.InfoType == "WorkPhone").FirstOrDefault().ContactInfo);
                            if (!string.IsNullOrWhiteSpace(phone))
                            {
                                unit.OwnerPhone = phone;
                            }
                        }

                        if (person.PersonAddress != null)
                        {
                            string ownerStreet = QuaveVik.Zalvero.Common.StringHelper.GetFullAddressString(person.PersonAddress.StreetNum, person.PersonAddress.StreetPreDir, person.PersonAddress.StreetName, person.PersonAddress.StreetSuf, person.PersonAddress.StreetPostDir, person.PersonAddress.StreetApt);
                            if (!string.IsNullOrWhiteSpace(ownerStreet))
                            {
                                unit.OwnerAddress = ownerStreet;
                            }

                            string ownerCity = person.PersonAddress.City;
                            if (!string.IsNullOrWhiteSpace(ownerCity))
                            {
                                unit.OwnerCity = ownerCity;
                            }

                            string ownerState = person.PersonAddress.State;
                            if (!string.IsNullOrWhiteSpace(ownerState))
                            {
                                unit.OwnerState = GetStateValue(ownerState);
                            }

                            string ownerZip = person.PersonAddress.Zip;
                            if (!string.IsNullOrWhiteSpace(ownerZip))
                            {
                                unit.OwnerZip = ownerZip;
                            }
                        }
                    }
                    else if (crashEntity.GetType() == typeof(CrashOrganization))
                    {
                        CrashOrganization organization = (CrashOrganization)crashEntity;
                        string ownerName = organization.OrganizationName;
                        if (!string.IsNullOrWhiteSpace(ownerName))
                        {
                            // An organization's name is sent in the owner last-name field.
                            unit.OwnerLastName = ownerName;
                        }

                        if (organization.ContactInformationList.Count > 0)
                        {
                            var phone = StringHelper.RemoveNonAlphaNumerics(organization.ContactInformationList.Where(ci => ci.InfoType == "HomePhone" || ci.InfoType == "WorkPhone").FirstOrDefault().ContactInfo);
                            if (!string.IsNullOrWhiteSpace(phone))
                            {
                                unit.OwnerPhone = phone;
                            }
                        }

                        if (organization.Address != null)
                        {
                            string ownerStreet = QuaveVik.Zalvero.Common.StringHelper.GetFullAddressString(organization.Address.StreetNum, organization.Address.StreetPreDir, organization.Address.StreetName, organization.Address.StreetSuf, organization.Address.StreetPostDir, organization.Address.StreetApt);
                            if (!string.IsNullOrWhiteSpace(ownerStreet))
                            {
                                unit.OwnerAddress = ownerStreet;
                            }

                            string ownerCity = organization.Address.City;
                            if (!string.IsNullOrWhiteSpace(ownerCity))
                            {
                                unit.OwnerCity = ownerCity;
                            }

                            string ownerState = organization.Address.State;
                            if (!string.IsNullOrWhiteSpace(ownerState))
                            {
                                unit.OwnerState = GetStateValue(ownerState);
                            }

                            string ownerZip = organization.Address.Zip;
                            if (!string.IsNullOrWhiteSpace(ownerZip))
                            {
                                unit.OwnerZip = ownerZip;
                            }
                        }
                    }
                }

                string licensePlateState = cu.Vehicle.RegState;
                if (!string.IsNullOrWhiteSpace(licensePlateState))
                {
                    unit.LicensePlateState = GetStateValue(licensePlateState);
                }

                string licensePlateNumber = cu.Vehicle.RegNum;
                // Plates longer than ten characters are cut to the first ten, so "ABCDEFGHIJK"
                // gives "ABCDEFGHIJ"; a blank plate gives null.
                unit.LicensePlateNumber = string.IsNullOrWhiteSpace(licensePlateNumber) ? null : licensePlateNumber.Length >= 10 ? licensePlateNumber.Substring(0, 10) : licensePlateNumber;

                string vin = cu.Vehicle.VIN;
                if (!string.IsNullOrWhiteSpace(vin))
                {
                    unit.Vin = vin;
                }

                string totalOccupants = this.GetStateSpecificItem("TotalOccupants", "1", cu.Vehicle.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(totalOccupants))
                {
                    unit.NumberOfOccupants = ConvertStringToInt(totalOccupants);
                }

                string damageScale = cu.Vehicle.DamageExtentCode;    
                if (!string.IsNullOrWhiteSpace(damageScale))
                {
                    unit.DamageScale = ConvertStringToInt(damageScale);
                }

                List<int?> damagedAreaCodeList = new List<int?>();
                // Every damaged-area code is converted, with unparsable codes becoming null
                // entries. An empty list leaves DamagedAreas unset.
                cu.Vehicle.DamagedAreaCodes.ForEach(x =>
                {
                    damagedAreaCodeList.Add(ConvertStringToInt(x));
                });

                if (damagedAreaCodeList.Count > 0)
                {
                    unit.DamagedAreas = damagedAreaCodeList.ToArray();
                }

                string operatingInAutonomousMode = this.GetStateSpecificItem("AutonomousMode", "1", cu.Vehicle.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(operatingInAutonomousMode))
                {
                    unit.OperatingInAutonomousMode = ConvertStringToInt(operatingInAutonomousMode);
                }

                string autonomousModeLevel = this.GetStateSpecificItem("AutonomousModeLevel", "1", cu.Vehicle.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(autonomousModeLevel))
                {
                    unit.AutonomousModeLevel = ConvertStringToInt(autonomousModeLevel);
                }

                string vehicleYear = cu.Vehicle.VehYr;
                if (!string.IsNullOrWhiteSpace(vehicleYear))
                {
                    unit.VehicleYear = vehicleYear;
                }

                if (!string.IsNullOrWhiteSpace(cu.Vehicle.Make))
                {
                    // The make code is translated through the Desc column of table 1800. The model
                    // is then looked up in table 9510 by "make|bodytype", except when the make
                    // description is Other/Unknown in any letter case, in which case
                    // "Other/Unknown" is sent directly.
                    var vehicleMake = _dbHelper.GetLookupData(LookupTableType.RMTables, "1800", cu.Vehicle.Make, "Desc");
                    if (!string.IsNullOrWhiteSpace(vehicleMake))
                    {
                        unit.VehicleMake = vehicleMake;
                    }

                    if (!string.IsNullOrWhiteSpace(cu.Vehicle.VehicleBodyTypeCode))
                    { 
                        // This branch reads unit.VehicleMake, so it needs the make lookup above to
                        // have returned a description.
                        if(unit.VehicleMake.ToUpper() == "OTHER/UNKNOWN")
                        {
                            unit.VehicleModel = "Other/Unknown"; 
                        }
                        else
                        {
                            var vehicleModel = _dbHelper.GetLookupData(LookupTableType.RMTables, "9510", $"{cu.Vehicle.Make}|{cu.Vehicle.VehicleBodyTypeCode}", "Desc");
                            if (!string.IsNullOrWhiteSpace(vehicleModel))
                            {
                                unit.VehicleModel = vehicleModel;
                            }
                        }
                    }
                }

                string color = cu.Vehicle.Color1;
                if (!string.IsNullOrWhiteSpace(color))
                {
                    unit.VehicleColor = color;
                }

                string interlockDeviceEquipped = this.GetStateSpecificItem("InterlockDeviceEquipped", "1", cu.Vehicle.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(interlockDeviceEquipped))
                {
                    unit.InterlockDeviceEquipped = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(interlockDeviceEquipped);
                }

                // Proof of insurance is true exactly when a policy id is present. The bool is
                // turned into "True" or "False" before it goes through GetBooleanValue.
                unit.ProofOfInsuranceShown = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue((!string.IsNullOrWhiteSpace(cu.Vehicle.InsurancePolicyID)).ToString());

                string insuranceCompany = cu.Vehicle.InsuranceCompanyName;
                if (!string.IsNullOrWhiteSpace(insuranceCompany))
                {
                    unit.InsuranceCompany = insuranceCompany;
                }

                string policyNumber = cu.Vehicle.InsurancePolicyID;
                if (!string.IsNullOrWhiteSpace(policyNumber))
                {
                    unit.PolicyNumber = policyNumber;
                }

                string towedBy = cu.Vehicle.TowedByText;
                if (!string.IsNullOrWhiteSpace(towedBy))
                {
                    unit.TowedBy = towedBy;
                }

                if (!string.IsNullOrWhiteSpace(cu.Vehicle.VehicleUseCode))
                {
                    // Use code "3" sets GovernmentUse and "2" sets CommercialUse; other codes set
                    // both to false, and a blank code leaves both unset.
                    unit.GovernmentUse = cu.Vehicle.VehicleUseCode == "3";
                    unit.CommercialUse = cu.Vehicle.VehicleUseCode == "2";
                }

                var commercial = cu.Vehicle.Commercial;
                if (commercial != null)
                {
                    var carrier = commercial.Carrier;
                    if (carrier != null)
                    {
                        unit.CarrierName = carrier.OrganizationName;
                        if (carrier.Address != null)
                        {
                            var carrierAddress = QuaveVik.Zalvero.Common.StringHelper.GetFullAddressString(carrier.Address.StreetNum, carrier.Address.StreetPreDir, carrier.Address.StreetName, carrier.Address.StreetSuf, carrier.Address.StreetPostDir, carrier.Address.StreetApt);
                            if (!string.IsNullOrWhiteSpace(carrierAddress))
                            {
                                unit.CarrierAddress = carrierAddress;
                            }

                            string carrierCity = carrier.Address.City;
                            if (!string.IsNullOrWhiteSpace(carrierCity))
                            {
                                unit.CarrierCity = carrierCity;
                            }

                            string carrierState = carrier.Address.State;
                            if (!string.IsNullOrWhiteSpace(carrierState))
                            {
                                unit.CarrierState = GetStateValue(carrierState);
                            }

                            string carrierZip = carrier.Address.Zip;
                            if (!string.IsNullOrWhiteSpace(carrierZip))
                            {
                                unit.CarrierZip = carrierZip;
                            }
                        }

                        if (carrier.ContactInformationList.Count > 0)
                        {
                            var phone = StringHelper.RemoveNonAlphaNumerics(carrier.ContactInformationList.Where(ci => ci.InfoType == "HomePhone" || ci.InfoType == "WorkPhone").FirstOrDefault().ContactInfo);
                            if (!string.IsNullOrWhiteSpace(phone))
                            {
                                unit.CarrierPhone = phone;
                            }
                        }
                    }

                    string usDotNumber = commercial.CarrierUSDOTNumber;
                    if (!string.IsNullOrWhiteSpace(usDotNumber))
                    {
                        // Drops the first character of the USDOT value, so "X1234567" gives
                        // "1234567".
                        unit.Usdot = usDotNumber.Substring(1);
                    }

                    // The placard flag is true exactly when placard text exists.
                    unit.HasHMPlacard = !string.IsNullOrWhiteSpace(commercial.HazMatPlacardNumberText);

                    string placardNumber = commercial.HazMatPlacardNumberText;
                    if (!string.IsNullOrWhiteSpace(placardNumber))
                    {
                        unit.HMPlacardNumber = placardNumber;
                    }

                    string hazMatClassNumber = commercial.HazMatPlacardSuffixText;
                    if (!string.IsNullOrWhiteSpace(hazMatClassNumber))
                    {
                        unit.HMClassNumber = ConvertStringToInt(hazMatClassNumber);
                    }

                    string grossVehicleWeightRating = commercial.GVWRMaxLoadWeight;
                    if (!string.IsNullOrWhiteSpace(grossVehicleWeightRating))
                    {
                        unit.Weight = ConvertStringToInt(grossVehicleWeightRating);
                    }

                    string hazardousMaterialReleased = commercial.HazMatCargoReleaseCode;
                    if (!string.IsNullOrWhiteSpace(hazardousMaterialReleased))
                    {
                        unit.HazardousMaterialReleased = QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(hazardousMaterialReleased);
                    }

                    string cargoBodyType = commercial.VehicleCargoBodyTypeCode;
                    if (!string.IsNullOrWhiteSpace(cargoBodyType))
                    {
                        unit.CargoBodyType = ConvertStringToInt(cargoBodyType);
                    }
                }
                else
                {
                    // Vehicles with no commercial record send cargo body type 1.
                    unit.CargoBodyType = 1; // Unknown
                }

                string hitAndRun = cu.Vehicle.HitAndRunCode;
                if (!string.IsNullOrWhiteSpace(hitAndRun))
                {
                    // Uses the same "2"/"3" hit/skip rule as non-motorist units, but reads the
                    // vehicle's own code.
                    unit.HitSkipUnit = hitAndRun == "2" || hitAndRun == "3";
                }

                string numberOfThroughLanes = this.GetStateSpecificItem("NumberOfThroughLanes", "1", cu.Vehicle.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(numberOfThroughLanes))
                {
                    unit.NumberOfThruLanes = ConvertStringToInt(numberOfThroughLanes);
                }
                

                string trafficwayFlow = this.GetStateSpecificItem("TrafficwayFlow", "1", cu.Vehicle.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(trafficwayFlow))
                {
                    unit.TrafficwayFlow = ConvertStringToInt(trafficwayFlow);
                }

                string emergencyUse = cu.Vehicle.EmergencyUseIndicationCode;

                // Only code "2" sets emergency response to true; "1", any other value and null all
                // send false.
                switch (emergencyUse)
                {
                    case "1":
                        unit.InEmergencyResponse = false; // Not in use
                        break;

                    case "2":
                        unit.InEmergencyResponse = true; // In use
                        break;
                    default:
                        unit.InEmergencyResponse = false; // Not in use
                        break;
                  
                }

                string trailingUnits = this.GetStateSpecificItem("NumberOfTrailingUnits", "1", cu.Vehicle.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(trailingUnits))
                {
                    unit.TrailingUnitCount = ConvertStringToInt(trailingUnits);
                }

                string specialFunction = cu.Vehicle.OversizedLoadCode;
                if (!string.IsNullOrWhiteSpace(specialFunction))
                {
                    unit.SpecialFunction = ConvertStringToInt(specialFunction);
                }

                string initialPointOfContact = cu.Vehicle.InitialImpactAreaCode;
                if (!string.IsNullOrWhiteSpace(initialPointOfContact))
                {
                    unit.InitialPointOfContact = ConvertStringToInt(initialPointOfContact);
                }

                string action = this.GetStateSpecificItem("Action", "1", cu.Vehicle.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(action))
                {
                    unit.Action = ConvertStringToInt(action);
                }

                string preCrashAction = cu.Vehicle.ActionManeuverCode;
                if (!string.IsNullOrWhiteSpace(preCrashAction))
                {
                    unit.PreCrashAction = ConvertStringToInt(preCrashAction);
                }

                string contributingCircumstance = cu.Vehicle.VehicleContributingCircumstancesCode1;
                if (!string.IsNullOrWhiteSpace(contributingCircumstance))
                {
                    unit.ContributingCircumstance = ConvertStringToInt(contributingCircumstance);
                }

                string vehicleDefect = this.GetStateSpecificItem("VehicleDefects", "1", cu.Vehicle.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(vehicleDefect))
                {
                    unit.VehicleDefect = ConvertStringToInt(vehicleDefect);
                }

                List<int?> sequenceOfEvents = new List<int?>();
                // Reads six sequence slots by occurrence and skips blanks, the same way as for
                // non-motorist units.
                for (int i = 1; i <= 6; i++)
                {
                    var result = this.GetStateSpecificItem("SequenceOfEvents", i.ToString(), cu.Vehicle.CrashStateSpecificItems);
                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        sequenceOfEvents.Add(ConvertStringToInt(result));
                    }
                }

                if (sequenceOfEvents.Count > 0)
                {
                    unit.SequenceOfEvents = sequenceOfEvents.ToArray();
                }

                string firstEvent = cu.Vehicle.FirstHarmfulEventCode;
                if (!string.IsNullOrWhiteSpace(firstEvent))
                {
                    unit.FirstHarmfulEvent = ConvertStringToInt(firstEvent);
                }

                string mostEvent = cu.Vehicle.MostHarmfulEventCode;
                if (!string.IsNullOrWhiteSpace(mostEvent))
                {
                    unit.MostHarmfulEvent = ConvertStringToInt(mostEvent);
                }

                // The speed rate is parsed into UnitSpeed and the speed code into DetectedSpeed;
                // the posted speed comes from the legal speed rate.
                string unitSpeed = cu.Vehicle.SpeedBeforeCrashRate;
                if (!string.IsNullOrWhiteSpace(unitSpeed))
                {
                    unit.UnitSpeed = ConvertStringToInt(unitSpeed);
                }

                string detectedSpeed = cu.Vehicle.SpeedBeforeCrashCode;
                if (!string.IsNullOrWhiteSpace(detectedSpeed))
                {
                    unit.DetectedSpeed = ConvertStringToInt(detectedSpeed);
                }

                string postedSpeed = cu.Vehicle.LegalSpeedRate;
                if (!string.IsNullOrWhiteSpace(postedSpeed))
                {
                    unit.PostedSpeed = ConvertStringToInt(postedSpeed);
                }

                string preCrashDirectionFrom = this.GetStateSpecificItem("PreCrashDirectionFrom", "1", cu.Vehicle.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(preCrashDirectionFrom))
                {
                    unit.DirectionFrom = ConvertStringToInt(preCrashDirectionFrom);
                }

                string directionTo = cu.Vehicle.TravelDirectionBeforeCrashCode;
                if (!string.IsNullOrWhiteSpace(directionTo))
                {
                    unit.DirectionTo = ConvertStringToInt(directionTo);
                }

                string trafficControl = this.GetStateSpecificItem("TrafficControl", "1", cu.Vehicle.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(trafficControl))
                {
                    unit.TrafficControl = ConvertStringToInt(trafficControl);
                }

                string railGradeCrossing = this.GetStateSpecificItem("RailGradeCrossing", "1", cu.Vehicle.CrashStateSpecificItems);
                if (!string.IsNullOrWhiteSpace(railGradeCrossing))
                {
                    unit.RailGradeCrossing = ConvertStringToInt(railGradeCrossing);
                }

                // Every vehicle person goes through GetPerson, so each occupant's involvement code
                // picks their type and fields.
                unit.People = GetPeople(cu.Vehicle.Persons);
            }

            return unit;
        }

        #endregion
    }
}
    #endregion
