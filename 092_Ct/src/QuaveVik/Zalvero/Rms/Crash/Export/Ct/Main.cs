/*
 * Exports one crash case into a state XML format. The case is extracted into a report object,
 * serialized to generic XML, and run through a compiled XSLT. The output is then patched with
 * namespace and transmitter values and checked against an XSD and, when one is configured, a
 * validation XSLT. Initialize must run first: it can start an interface status poller, reads the
 * delivery method from a system setting, loads the transform and schema text from the XSLT folder,
 * and compiles the transforms. Export and GetErrors both go through ExportPackageForState, which
 * wraps the result text, any crash diagram and the collected errors in a DeliveryPackage.
 * _diagnosisString is overwritten at each step as a progress trace and is appended to
 * _errorMessage when something fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Xml.Xsl;

using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.DataObjects;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Rms.Crash.Objects;
using QuaveVik.Zalvero.Rms.Crash.Export.Ct.Properties;
using QuaveVik.Zalvero.SendMail;
using QuaveVik.Zalvero.Xslt;

namespace QuaveVik.Zalvero.Rms.Crash.Export.Ct
{
    /// <summary>
    /// One instance keeps the compiled transforms, the loaded file text and the delivery settings
    /// in fields, so a single Initialize call serves every later case; only _diagnosisString and
    /// _errorMessage are reset for each case.
    /// </summary>
    public class Main : ICrashExport
    {
        private ExportDeliveryMethod _deliveryMethod;
        private string _errorMessage;
        private bool _saveExportFiles;
        private CrashExportServicePluginSettings _pluginSettings;
        private List<ExportDeliveryMethod> _deliveryMethodList;
        private List<string> _editableSettings;
        private bool _deliverPackageInternally;
        /// <summary>
        /// Relative to the common files path of the QuasaLin instance; it is used only when no
        /// XsltFolder was supplied before Initialize.
        /// </summary>
        private const string _XsltFolderPath = "DotNet\\CrashExporter\\CT\\";
        /// <summary>
        /// Every occurrence of this token in the loaded XSLT text is replaced with the actual XSLT
        /// folder path before compiling, so paths inside the stylesheet point at that folder.
        /// </summary>
        private const string _XsltWorkFolderToken = "[WORK_FOLDER_PATH]";
        private QuasaLin _quasaLin;
        /// <summary>
        /// Compiled once in Initialize from _xslTransform and reused by GetTransformedCase for
        /// every case.
        /// </summary>
        private XslCompiledTransform _zalveroToStateXslTransform;
        /// <summary>
        /// Built only when a validation stylesheet name is set, and run only under the same
        /// condition in ExportCase.
        /// </summary>
        private XslCompiledTransform _stateValidationXslTransform;
        private const string cExportDeliveryNode = "ExportDelivery";
        private const string cExportDeliveryTypeAttribute = "Type";
        private const string cEmailDefaultsNode = "EmailDefaults";
        private const string cFtpSettingsNode = "FtpSettings";
        private const string cFileSettingsNode = "FileSettings";
        private const string cWebServiceSettingsNode = "WebServiceSettings";
        private InterfacePoller _interfacePoller;
        private const string _StateAbbrev = "CT";
        private const string _XsltFile = "CTCrash.xslt";
        private const string _XsdFile = "CTCrash.xsd";
        private const string _XsdNamespace = "http://www.ct.gov/dot/schemas/CTCrash.xsd";
        private const string _ValidationXslFile = "";
        private const string _ExportContentType = "text/xml";
        /// <summary>
        /// Used both for the package name and for the saved state file, so a case "123" becomes
        /// "123.txt" even though the content type is XML.
        /// </summary>
        private const string _ExportFileExtension = ".txt";
        private const string _UploadServiceURL = "https://ext.dps.state.CT.us/ECS/ECSService.svc";
        private const string _ValidationServiceURL = "https://ext.dps.state.CT.us/ECSVerify/ECSVerifyService.svc";
        private const string _ValidationServiceSecurityKey = "YOUR_VALIDATION_SERVICE_KEY";
        private static readonly Dictionary<string, ImportExportSetting> dict = new Dictionary<string, ImportExportSetting>();

        private string _zalveroSystem = "RMS";
        private string _exportFolder = string.Empty;            //the folder to which exported files will be moved - full path
        private string _xsltFolder = string.Empty;                  //the folder where the transformation file (xslt) is located. - full path
        /// <summary>
        /// Starts as a sorted copy of the shared static dictionary, so each instance can change its
        /// own settings without touching the others.
        /// </summary>
        private SortedDictionary<string,ImportExportSetting> _settings = new SortedDictionary<string,ImportExportSetting>(dict);
        private string _xslTransform = string.Empty;
        private string _xslBusinessRules = string.Empty;
        private string _xsdDataSchema = string.Empty;           //the xsd
        /// <summary>
        /// Progress trace that is overwritten before each major step and often holds the full
        /// intermediate XML; it is appended to _errorMessage when an export fails, to show how far
        /// the case got.
        /// </summary>
        private string _diagnosisString = string.Empty;
        /// <summary>
        /// Passed as the key when the delivery setting is looked up, and used as the prefix of the
        /// missing-file messages in LoadXmlFiles.
        /// </summary>
        private string _ExportPluginId = "CTCRSHEXPT";
        public Main()
        {
            _deliveryMethod = new Zalvero.ImportExport.Objects.ExportDeliveryMethod();
            // FTP stays the delivery type unless GetPluginDeliverySettings finds a stored setting
            // that names another one.
            _deliveryMethod.Type = ExportDeliveryType.Ftp;
        }

        public string PluginId
        {
            get { return _ExportPluginId; }
        }

        public ExportDeliveryMethod DeliveryMethod
        {
            get { return _deliveryMethod; }
            set { _deliveryMethod = value; }
        }

        public string ZalveroSystem
        {
            get { return _zalveroSystem; }
            set { _zalveroSystem = value; }
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }

        public bool SaveExportFiles
        {
            get { return _saveExportFiles; }
            set { _saveExportFiles = value; }
        }

        public string ExportFolder
        {
            get { return _exportFolder; }
            set
            {
                _exportFolder = value;
                // Keeps a trailing backslash so that file names can be appended directly; for
                // example "exports" becomes "exports\" and "exports\" is left as it is.
                if (!_exportFolder.EndsWith("\\"))
                    _exportFolder += "\\";
            }
        }

        /// <summary>
        /// Write-only; if it is left empty, LoadXmlFiles builds the folder from the common files
        /// path.
        /// </summary>
        public string XsltFolder
        {
            set { _xsltFolder = value; }
        }

        public CrashExportServicePluginSettings PluginSettings
        {
            get { return _pluginSettings; }
        }

        public List<ExportDeliveryMethod> DeliveryMethodsAvailable
        {
            get { return _deliveryMethodList; }
        }

        public SortedDictionary<string, ImportExportSetting> Settings
        {
            get { return _settings; }
        }

        public List<string> EditableSettings
        {
            get { return _editableSettings; }
        }

        public bool DeliverPackageInternally
        {
            get { return _deliverPackageInternally; }
        }

        public void Initialize(QuasaLin quasaLin)
        {
            Initialize(quasaLin, false);
        }

        /// <summary>
        /// Order matters here. CustomInitialization reads and checks the delivery settings and
        /// throws on a bad web service URL before any file is read. LoadXmlFiles must then fill
        /// _xslTransform before it can be compiled.
        /// </summary>
        public void Initialize(QuasaLin quasaLin, bool startInterfacePoller)
        {
            _quasaLin = quasaLin;
            if (startInterfacePoller)
            {
                _interfacePoller = new InterfacePoller(_quasaLin);
                _interfacePoller.InterfaceType = enInterfaceType.enitCrash;
                // The poller reports the file version of this plugin assembly.
                using (AssemblyInfo assemblyInfo = new AssemblyInfo(Assembly.GetExecutingAssembly()))
                {
                    _interfacePoller.InterfaceVersion = assemblyInfo.FileVersion;
                }
                // The active status is set first and the timer is started after it, so the first
                // report already carries this status.
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enISActive);
                _interfacePoller.StartTimer();
            }
            CustomInitialization();
            LoadXmlFiles();
            _zalveroToStateXslTransform = new XslCompiledTransform();
            // XsltSettings(false, true) turns off the XSLT document() function and allows embedded
            // script blocks; the XmlUrlResolver lets the stylesheet resolve includes and imports,
            // such as paths built from the replaced work-folder token.
            _zalveroToStateXslTransform.Load(new XmlTextReader(new StringReader(_xslTransform)), new XsltSettings(false, true), new XmlUrlResolver());
            if (!string.IsNullOrEmpty(_ValidationXslFile))
            {
                _stateValidationXslTransform = new XslCompiledTransform();
                _stateValidationXslTransform.Load(new XmlTextReader(new StringReader(_xslBusinessRules)), new XsltSettings(), new XmlUrlResolver());
            }
        }

        public List<ImportExportError> GetErrors(string caseNumber)
        {
            return GetErrorsFromState(caseNumber);
        }

        /// <summary>
        /// Gives back the package even when it has errors; callers check package.Data and
        /// package.Errors, since failures are recorded there instead of being thrown.
        /// </summary>
        public DeliveryPackage Export(string caseNumber)
        {
            return ExportPackageForState(caseNumber);
        }

        public bool DeliverPackage(DeliveryPackage package, ExportDeliveryMethod method, ref string errorMessage, ref string stateId)
        {
            return false;
        }

        private bool DeliverPackageToState(DeliveryPackage package, ExportDeliveryMethod method, bool errorCheckOnly, ref List<ImportExportError> errorList)
        {
            return false;
        }

        /// <summary>
        /// Read the transformation, schema and validation files from the xslt folder.
        /// </summary>
        private void LoadXmlFiles()
        {
            // Only an empty folder triggers the fallback, so a path set through XsltFolder is used
            // exactly as given.
            if (_xsltFolder == string.Empty)
                _xsltFolder = _quasaLin.CmnFilesPath + _XsltFolderPath;
            using (FileHelper fileHelper = new FileHelper())
            {
                _xslTransform = fileHelper.ReadFile(_xsltFolder + _XsltFile);
                if (_xslTransform == string.Empty)
                    throw new Exception(_ExportPluginId + " transformation file (" + _XsltFile + ") must be in folder " + _xsltFolder);
                // The replacement happens on the text before compiling, so the compiled transform
                // sees the real folder path.
                _xslTransform = _xslTransform.Replace(_XsltWorkFolderToken, _xsltFolder);
                if (!string.IsNullOrEmpty(_XsdFile))
                {
                    _xsdDataSchema = fileHelper.ReadFile(_xsltFolder + _XsdFile);
                    // An empty read is treated as a missing file, so an existing but empty schema
                    // file also stops Initialize.
                    if (_xsdDataSchema == string.Empty)
                        throw new Exception(_ExportPluginId + " schema file (" + _XsdFile + ") must be in folder " + _xsltFolder);
                }
                if (!string.IsNullOrEmpty(_ValidationXslFile))
                {
                    _xslBusinessRules = fileHelper.ReadFile(_xsltFolder + _ValidationXslFile);
                    if (_xslBusinessRules == string.Empty)
                        throw new Exception(_ExportPluginId + " validation file (" + _ValidationXslFile + ") must be in folder " + _xsltFolder);
                }
            }
        }

        /// <summary>
        /// Convert the lines of an xsd validation report into a list of errors.
        /// </summary>
        private List<ImportExportError> GetXsdErrorList(string validationReportFromXsd)
        {
            List<ImportExportError> errors = new List<ImportExportError>();
            if (validationReportFromXsd != "")
            {
                // Splitting only on carriage return leaves any following line feed at the start of
                // the next piece. For example, "a\r\nb\r\n" gives "a", "\nb" and "\n"; the trim
                // test drops the last piece, so two errors are returned.
                string[] separators = new string[] { "\r" };
                foreach (string line in validationReportFromXsd.Split(separators, StringSplitOptions.None))
                {
                    if (line.Trim().Length > 0)
                    {
                        ImportExportError error = new ImportExportError();
                        // XSD messages have no error number or location of their own, so a fixed
                        // id of -1 and the field marker "(XSD)" set them apart from the errors of
                        // the validation transform.
                        error.ErrorId = "-1";
                        error.ErrorDescription = line;
                        error.ErrorField = "(XSD)";
                        error.ErrorLocation = "";
                        errors.Add(error);
                    }
                }
            }
            return errors;
        }

        /// <summary>
        /// Convert the result of the state validation transformation into a list of errors.
        /// </summary>
        private List<ImportExportError> GetExportErrors(string xml, bool includeWarnings)
        {
            List<ImportExportError> errors = new List<ImportExportError>();
            CTCrashExportValidationAudit audit = null;
            // The exact text of an empty error list skips deserialization; any other form,
            // including one with whitespace, is deserialized and simply yields no items.
            if (xml != "<ErrorList />")
            {
                using (ObjectSerializer encoder = new ObjectSerializer())
                {
                    string deserializeError = string.Empty;
                    // A deserialization failure leaves audit null, and the method then returns an
                    // empty list; the error text goes into deserializeError and is not used.
                    audit = encoder.DeserializeXMLToObject<CTCrashExportValidationAudit>(xml, out deserializeError);
                }
            }
            if (audit != null && audit.Items != null)
            {
                foreach (object item in audit.Items)
                {
                    if (item is CrashReportAuditError)
                    {
                        CrashReportAuditError auditError = (CrashReportAuditError)item;
                        ImportExportError error = new ImportExportError();
                        error.ErrorId = auditError.ErrorNumber;
                        error.ErrorDescription = auditError.Description;
                        error.ErrorField = auditError.Element;
                        // Builds a readable location. For example, Node "Vehicle", SubNodePosition
                        // "2" and UnitId "1" give "Vehicle 2 : Unit 1", and an empty
                        // SubNodePosition gives "Vehicle : Unit 1".
                        error.ErrorLocation = auditError.Node + (auditError.SubNodePosition.Length == 0 ? "" : " " + auditError.SubNodePosition) + " : Unit " + auditError.UnitId;
                        // Entries whose Warning is "1" are kept only when warnings are requested;
                        // all other entries count as errors.
                        if (includeWarnings || auditError.Warning != "1")
                            errors.Add(error);
                    }
                }
            }
            return errors;
        }

        /// <summary>
        /// Read the delivery method and its settings from the plugin's system setting.
        /// </summary>
        private void GetPluginDeliverySettings()
        {
            string deliverySetting = string.Empty;
            using (SettingsManager settingsManager = new SettingsManager(_quasaLin))
            {
                // The setting is looked up under the key EXPDELIVRY for the current system and
                // agency, with the plugin id as the last lookup value.
                deliverySetting = settingsManager.GetSetting("EXPDELIVRY", ZalveroSystem, "#AGENCY", "#CURRENT AGENCY#", PluginId);
            }
            if (!string.IsNullOrEmpty(deliverySetting))
            {
                // The stored XML must have an ExportDelivery root element; with any other root,
                // deliveryNode is null and the next line throws, which aborts Initialize.
                XElement deliveryNode = XDocument.Parse(deliverySetting.Trim()).Element(cExportDeliveryNode);
                XAttribute typeAttribute = deliveryNode.Attribute(cExportDeliveryTypeAttribute);
                // Enum.Parse is case-sensitive here and throws if the Type attribute is not an
                // enum member name.
                _deliveryMethod.Type = (ExportDeliveryType)Enum.Parse(typeof(ExportDeliveryType), typeAttribute.Value);
                // Each delivery type reads its own child element; a type without a case below
                // keeps the Settings object that was already there.
                switch (_deliveryMethod.Type)
                {
                    case ExportDeliveryType.Email:
                        _deliveryMethod.Settings = new EmailSettings(deliveryNode.Element(cEmailDefaultsNode).ToString());
                        break;
                    case ExportDeliveryType.File:
                        _deliveryMethod.Settings = new FileSettings(deliveryNode.Element(cFileSettingsNode).ToString());
                        break;
                    case ExportDeliveryType.WebService:
                        _deliveryMethod.Settings = new WebServiceSettings(deliveryNode.Element(cWebServiceSettingsNode).ToString());
                        break;
                    case ExportDeliveryType.Ftp:
                        _deliveryMethod.Settings = new FtpSettings(deliveryNode.Element(cFtpSettingsNode).ToString());
                        break;
                }
            }
        }

        /// <summary>
        /// Prepare stuff that needs all objects and properties to be set.
        /// </summary>
        private void CustomInitialization()
        {
            GetPluginDeliverySettings();
            //if web service delivery method is selected, check if the supplied values for web service url and 
            //array validation url are that of the production url
            if (_deliveryMethod.Type == ExportDeliveryType.WebService)
            {
                string serviceURL = ((WebServiceSettings)_deliveryMethod.Settings).WebServiceURL;
                // The service URL may be either the upload or the validation endpoint, but the
                // verification URL must be the validation endpoint; any other value throws and
                // stops Initialize.
                if (serviceURL != _UploadServiceURL && serviceURL != _ValidationServiceURL)
                    throw new ArgumentException("Invalid web service url specified in configuration.");
                if (((WebServiceSettings)_deliveryMethod.Settings).VerificationURL != _ValidationServiceURL)
                    throw new ArgumentException("Invalid verification service url specified in configuration.");
            }
        }
        /// <summary>
        /// Extract crash data from database, convert the data into a generic xml format (based on xml schema specific to the 
        /// state), run a transformation file on that generic generated file to convert to the 
        /// state format, and then validate the format-converted file against the state's xml schema.
        /// </summary>
        /// <param name="caseNumber">a single crash report's case number</param>
        /// <returns>list of errors encountered in the extraction and transformation stage, which can be used for diagnosing an empty crashReportString</returns>
        private List<ImportExportError> GetErrorsFromState(string caseNumber)
        {
            // Summary validation for each crash consists of the following:
            //    1. Pass XML doc through the CT XSD validation (schema validation if any)
            //    2. Perform state specific business rules validation (xslt validation if applicable)
            List<ImportExportError> validationErrors = new List<ImportExportError>();
            // Every exception is turned into a single error entry, so callers always get a list
            // back instead of an exception.
            try
            {
                _diagnosisString = string.Empty;
                _errorMessage = string.Empty;
                DeliveryPackage package = ExportPackageForState(caseNumber);
                // With data present, the package goes to delivery in error-check-only mode, which
                // can add more entries to validationErrors through the ref list.
                if (package.Data != null && package.Data.Length > 0)
                {
                    DeliverPackageToState(package, _deliveryMethod, true, ref validationErrors);
                }
                else
                {
                    //most likely the transform had a fatal error. We can add the error information from the XML exporter.
                    if (_errorMessage.Trim().Length == 0)
                        _errorMessage = _diagnosisString;

                    validationErrors.Add(new ImportExportError("Extraction of case# " + caseNumber + " failed: " + _errorMessage));
                }
                //add any export-time errors to the validation errors        
                foreach(ImportExportError vals in package.Errors)
                {
                    validationErrors.Add(vals);
                }

            }
            catch (Exception ex)
            {
                validationErrors.Add(new ImportExportError(ex.Message));
            }

            return validationErrors;
        }

        private DeliveryPackage ExportPackageForState(string caseNumber)
        {
            _diagnosisString = "ExportPackageForState(" + caseNumber + ")..";
            _errorMessage = "";
            DeliveryPackage package = new DeliveryPackage();
            string resultData = string.Empty;
            string xErrors = string.Empty;
            List<ImportExportError> errorList = null;
            MemoryStream imageData = null;
            CaseType caseType = CaseType.None;
            // The case type lookup runs outside the try block, so a failure there reaches the
            // caller instead of being recorded in package.Errors.
            using (CaseNumberManager manager = new CaseNumberManager(_quasaLin))
            {
                caseType = manager.GetCaseType(caseNumber);
            }
            try
            {
                _diagnosisString = "ExportPackageForState(" + caseNumber + ")..calling ExportCase()..";
                ExportCase(caseNumber, false, out resultData, out errorList, out imageData);
                _diagnosisString = "ExportPackageForState(" + caseNumber + ")..resultData=\n" + resultData;
                // An empty or null result leaves package.Data null, which the checks below report
                // as a streaming failure.
                if (!string.IsNullOrEmpty(resultData))
                {
                    using (FileHelper fileHelper = new FileHelper())
                    {
                        package.Data = fileHelper.WriteStringToStream(resultData);
                    }
                }
                if (imageData != null)
                {
                    package.ImageData = imageData;
                }
                package.Name = caseNumber + _ExportFileExtension;
                package.ContentType = _ExportContentType;
                package.Errors = errorList;
                package.PerformCaseNumber = caseNumber;
                package.PerformCaseType = caseType;
                //errors, if any, are saved when requested
                if (_saveExportFiles && !String.IsNullOrEmpty(_exportFolder))
                {
                    // The error file of an earlier run is removed first, so a clean run leaves no
                    // old error file behind; if the delete fails, the overwrite below still
                    // replaces it when there are new errors.
                    string errorFile = _exportFolder + caseNumber + "_errors.txt";
                    if (File.Exists(errorFile))
                    {
                        try
                        {
                            File.Delete(errorFile);
                        }
                        catch { }      //it SHOULD get overwritten in next step!
                    }
                    if (package.Errors.Count > 0)
                    {
                        using (ObjectSerializer encoder = new ObjectSerializer())
                        {
                            xErrors = encoder.SerializeObjectToXML<List<ImportExportError>>(package.Errors);
                        }
                        using (FileHelper fileHelper = new FileHelper())
                        {
                            fileHelper.OverwriteFile(errorFile, xErrors);
                        }
                    }
                }
                // When the data is missing and there are also errors, the validation message is
                // written second and replaces the streaming message. For example, null data with
                // two errors gives "Validation errors exists for <case>".
                if (package.Data == null || package.Errors.Count > 0)
                {
                    if (package.Data == null)
                        _errorMessage = "Unable to stream out the data for " + caseNumber;
                    if (package.Errors.Count > 0)
                        _errorMessage = "Validation errors exists for " + caseNumber;
                }
            }
            catch (Exception ex)
            {
                // The exception message replaces any earlier message, and it is also added to the
                // package errors so that GetErrorsFromState reports it.
                _errorMessage = ex.Message;
                package.Errors.Add(new ImportExportError(ex.Message));
            }
            finally
            {
                if (_errorMessage != string.Empty)
                {
                    // Runs on success and on failure; a non-empty message always gets the current
                    // trace appended after a separator line.
                    _errorMessage = _errorMessage + "\n=========\n" + _diagnosisString;
                }
            }
            return package;
        }

        /// <summary>
        /// Get a crash report for a single case, transform it to the state format, and validate it per the state xml schema.
        /// </summary>
        /// <param name="caseNumber"></param>
        /// <param name="includeWarnings"></param>
        /// <param name="resultData"></param>
        /// <param name="errorList"></param>
        /// <param name="imageData"></param>
        private void ExportCase(string caseNumber, bool includeWarnings, out string resultData, out List<ImportExportError> errorList, out MemoryStream imageData)
        {
            bool imageFound = false;
            // Starts as an empty stream, so imageData is never null on return, even when no
            // diagram is found.
            imageData = new MemoryStream();
            _diagnosisString = "ExportCase(" + caseNumber + ")..GetExport..";
            CrashExportReport export = GetExport(caseNumber, true);
            _diagnosisString = "ExportCase(" + caseNumber + ")..GetExport..done";
            if (export.CrashReport != null)
            {
                _diagnosisString = "ExportCase(" + caseNumber + ")..export=" + export.CrashReport.ToString();
            }
            // Only the first image described as "Crash Diagram" is considered; the loop stops
            // there whether or not that image has data.
            foreach (Image image in export.CrashReport.ImageList)
            {
                if (image.Description == "Crash Diagram")
                {
                    if (string.IsNullOrEmpty(image.ImageData))
                    {
                        // Leaving the loop here keeps imageFound false, so the missing-diagram
                        // error is added at the end.
                        break;  // diagram is missing
                    }
                    imageFound = true;
                    // The image data is stored as Base64 text; text that is not valid Base64
                    // throws FormatException, which ExportPackageForState records as an error.
                    imageData = new MemoryStream(Convert.FromBase64String(image.ImageData));
                    break;
                }
            }
            _diagnosisString = "ExportCase(" + caseNumber + ")..export,imageData.len=" + imageData.Length.ToString();
            // Returns null when the case number is empty, which makes both validation steps below
            // skip.
            resultData = GetTransformedCase(export);
            errorList = new List<ImportExportError>();
            
            #region XSD validation

            if (errorList.Count == 0 && !string.IsNullOrEmpty(_XsdFile) && !string.IsNullOrEmpty(resultData))
            {
                // Validates against the schema file on disk under the state target namespace;
                // GetTransformedCase adds that namespace to the root element, so the namespaced
                // elements can match the schema.
                string validationReportFromXsd = new QuaveVik.Zalvero.Xslt.XsdValidator().ValidateXmlToXsd(resultData, _xsltFolder + _XsdFile, _XsdNamespace);
                errorList.AddRange(GetXsdErrorList(validationReportFromXsd));
            }
            #endregion XSD validation

            #region STATE specific validation

            // Runs only when a validation stylesheet name is set and there is data; the transform
            // must have been compiled in Initialize under the same condition.
            if (!(string.IsNullOrEmpty(_ValidationXslFile) || string.IsNullOrEmpty(resultData)))
            {
                using (Transform transformer = new Transform())
                {
                    string validationReportFromXslt = transformer.Execute(resultData, this._stateValidationXslTransform, null);
                    errorList.AddRange(GetExportErrors(validationReportFromXslt, includeWarnings));
                }
            }

            #endregion State specific validation

            #region InternalOnlyValidation

            // The diagram check runs even when transformation or validation produced no errors, so
            // every export without a usable diagram has at least this one error.
            if (!imageFound)
            {
                errorList.Add(new ImportExportError("Crash Diagram is missing or invalid."));
            }

            #endregion InternalOnlyValidation
        }

        /// <summary>
        /// Gets the crash report and converts it to the generic format
        /// </summary>
        /// <param name="caseNumber"></param>
        /// <param name="includeDiagram"></param>
        private CrashExportReport GetExport(string caseNumber, bool includeDiagram)
        {
            CrashReport report = GetCrashReport(caseNumber, includeDiagram);
            CrashExportReport export = new CrashExportReport(report);
            return export;
        }

        /// <summary>
        /// Get the state-specific format of an export of crash data
        /// </summary>
        /// <param name="export"></param>
        /// <returns></returns>
        private string GetTransformedCase(CrashExportReport export)
        {
            string generatedData = string.Empty;
            string state = string.Empty;                //the string used to transform the generic crash report to the state's format
            _diagnosisString = "GetTransformedCase()..";
            // An empty case number returns null, the sign for "no data" that ExportCase and
            // ExportPackageForState check for.
            if (string.IsNullOrEmpty(export.CrashReport.CaseNumber))
            {
                return null;
            }
            _diagnosisString = "GetTransformedCase()..#=" + export.CrashReport.CaseNumber + "..";
            using (FileHelper fileHelper = new FileHelper())
            {
                using (ObjectSerializer encoder = new ObjectSerializer())
                {
                    // The generic XML is the serialized CrashExportReport, and it is the input for
                    // the compiled state transform.
                    generatedData = encoder.SerializeObjectToXML<CrashExportReport>(export);
                }
                if (_saveExportFiles && !String.IsNullOrEmpty(_exportFolder))
                {
                    // The generic XML is saved as "<case>_Zalvero.xml" next to the state file,
                    // which lets the two files be compared.
                    fileHelper.OverwriteFile(_exportFolder + export.CrashReport.CaseNumber + "_Zalvero.xml", generatedData);
                }
                _diagnosisString = "GetTransformedCase()..#=" + export.CrashReport.CaseNumber + "..transforming generic xml=\n" + generatedData;
                try
                {
                    using (Transform transformer = new Transform())
                    {
                        state = transformer.Execute(generatedData, _zalveroToStateXslTransform, null);
                        // Turns empty nil attributes produced by the transform into "true", the
                        // value the schema requires.
                        state = state.Replace("xsi:nil=\"\"", "xsi:nil=\"true\"");
                        string xCrashesNode = @"<Crashes xmlns=""http://www.ct.gov/dot/schemas/CTCrash.xsd"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"">";
                        // Only the exact unqualified start tag "<Crashes>" is replaced; a root
                        // element that already has attributes is left unchanged.
                        state = state.Replace("<Crashes>", xCrashesNode);
                        // The exact type is compared, so a subclass of FtpSettings does not get
                        // the transmitter values. The two replacements swap the stylesheet's
                        // placeholder transmitter ID and email for the configured values.
                        if (_deliveryMethod.Settings != null && _deliveryMethod.Settings.GetType() == typeof(FtpSettings))
                        {
                            state = state.Replace("<TransmitterID>999999", "<TransmitterID>" + ((FtpSettings)_deliveryMethod.Settings).TransmitterID);
                            state = state.Replace("<TransmitterEmailAddress>dummy@dummy.com", "<TransmitterEmailAddress>" + ((FtpSettings)_deliveryMethod.Settings).TransmitterEmail);
                        }
                    }
                }
                catch (Exception xformException)
                {
                    // The wrapped message includes the trace, which at this point holds the whole
                    // generic XML, and the original exception is kept as InnerException.
                    throw new Exception("_zalveroToStateXslTranform failed in " + _diagnosisString, xformException);
                }
                _diagnosisString = "GetTransformedCase()..#=" + export.CrashReport.CaseNumber + "..transforming to CT format=\n" + state;

                // The declaration is added after all the replacements, so none of them can match
                // text inside it.
                state = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + state;

                _diagnosisString = "GetTransformedCase()..#=" + export.CrashReport.CaseNumber + "..CT format=\n" + state;
                if (_saveExportFiles && !String.IsNullOrEmpty(_exportFolder))
                {
                    // The saved state file uses the export extension and holds the same text that
                    // is returned and validated.
                    fileHelper.OverwriteFile(_exportFolder + export.CrashReport.CaseNumber + _ExportFileExtension, state);
                }
            }
            _diagnosisString = "GetTransformedCase()..#=" + export.CrashReport.CaseNumber + "..results=\n" + state;
            return state; //return our transformed XML
        }


        /// <summary>
        /// Gets the crash report object and returns extracted data.
        /// </summary>
        private CrashReport GetCrashReport(string caseNumber, bool includeDiagram)
        {
            // A new extractor is created for each call, for the crash report submission type;
            // includeDiagram decides whether diagram images are loaded.
            return new CrashReportExtractor(_quasaLin, SubmissionType.CrashReport).GetCrashData(caseNumber, includeDiagram);
        }
        public string ReplaceEscapedCharacters(string inputValue)
        {
            // Because "&amp;" is replaced first, text escaped twice is decoded twice; for example
            // "&amp;lt;" first becomes "&lt;" and then "<".
            return inputValue.Replace("&amp;", "&").Replace("&lt;", "<").Replace("&gt;", ">");   
        }
    }

    /// <summary>
    /// Target for the output of the validation transform: an unqualified ErrorList root whose Error
    /// children are read into Items.
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [XmlType(AnonymousType = true)]
    [XmlRoot(ElementName = "ErrorList",
        Namespace = "",
        IsNullable = false)]
    public class CTCrashExportValidationAudit
    {
        private object[] itemsField;

        /// <summary>
        /// Each Error element becomes a CrashReportAuditError in Items; GetExportErrors still
        /// checks the type of each item before it uses it.
        /// </summary>
        [XmlElement("Error", typeof(CrashReportAuditError), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public object[] Items
        {
            get { return this.itemsField; }
            set { this.itemsField = value; }
        }
    }
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [XmlType(AnonymousType = true)]
    public class CrashReportAuditError
    {
        public string ErrorNumber { get; set; }

        public string Description { get; set; }

        public string Node { get; set; }

        public string Element { get; set; }

        public string UnitId { get; set; }

        public string SubNodePosition { get; set; }

        /// <summary>
        /// "1" marks the entry as a warning, which GetExportErrors leaves out unless warnings are
        /// requested.
        /// </summary>
        public string Warning { get; set; }
    }
}
