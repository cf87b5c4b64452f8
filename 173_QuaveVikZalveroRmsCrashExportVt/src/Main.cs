using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Xsl;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.DataObjects;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.ImportExport.Objects.PackageDeliveryOptions;
using QuaveVik.Zalvero.Rms.Crash.Objects;
using QuaveVik.Zalvero.Xslt;

namespace QuaveVik.Zalvero.Rms.Crash.Export.Vt
{
    public class Main : ICrashExport
    {
        #region Plugin properties

        /// <summary>
        /// Returns the ID for this export plugin
        /// </summary>
        public string PluginId { get { return _ExportPluginId; } }

        /// <summary>
        /// The delivery method chosen by user -- used for AVL delivery
        /// </summary>
        private ExportDeliveryMethod _deliveryMethod;
        public ExportDeliveryMethod DeliveryMethod
        {
            get
            {
                return _deliveryMethod;
            }
            set
            {
                _deliveryMethod = value;
            }
        }

        /// <summary>
        /// RMS or CAD.
        /// </summary>
        private string _zalveroSystem = "RMS";

        public string ZalveroSystem
        {
            get
            {
                return _zalveroSystem;
            }
            set
            {
                _zalveroSystem = value;
            }

        }
        /// <summary>
        /// When errors occur during export, they are placed in ErrorMessage
        /// </summary>
        private string _errorMessage;
        public string ErrorMessage
        {
            get
            {
                return _errorMessage;
            }
            set
            {
                _errorMessage = value;
            }
        }

        /// <summary>
        /// Gets or Sets the Flag for whether the export files will be saved
        /// </summary>
        private bool _saveExportFiles;
        public bool SaveExportFiles
        {
            get
            {
                return _saveExportFiles;
            }
            set
            {
                _saveExportFiles = value;
            }
        }

        /// <summary>
        /// Folder where the files will be written to if saved
        /// </summary>
        private string _exportFolder = string.Empty;
        public string ExportFolder
        {
            get
            {
                return _exportFolder;
            }
            set
            {
                _exportFolder = value;
                // A trailing backslash is ensured because file names are appended directly, e.g.
                // "C:\out" becomes "C:\out\" and the error file is "C:\out\<case>_errors.txt".
                if (!_exportFolder.EndsWith(@"\"))
                {
                    _exportFolder += @"\";
                }
            }
        }

        /// <summary>
        /// Folder where the xslt and xsd are (working folder)
        /// </summary>
        private string _xsltFolder = string.Empty;
        /// <summary>
        /// Must be set before Initialize; LoadXmlFiles applies the default folder only while this
        /// is empty. The value is joined directly to file names, so it needs a trailing backslash.
        /// </summary>
        public string XsltFolder
        {
            set
            {
                _xsltFolder = value;
            }
        }

        /// <summary>
        /// This plugin's settings
        /// </summary>
        public CrashExportServicePluginSettings PluginSettings
        {
            get { return _pluginSettings; }
        }

        /// <summary>
        /// The delivery methods this exporter can use
        /// </summary>
        public List<ExportDeliveryMethod> DeliveryMethodsAvailable
        {
            get { return _deliveryMethodList; }
        }

        /// <summary>
        /// Settings provides a sorted list of Settings
        /// </summary>
        public System.Collections.Generic.SortedDictionary<string, QuaveVik.Zalvero.ImportExport.Objects.ImportExportSetting> Settings
        {
            get { return _settings; }
        }

        /// <summary>
        /// Editable Settings provides a list of settings that a user can update if the front-end allows it
        /// </summary>
        public List<string> EditableSettings
        {
            get { return _editableSettings; }
        }

        /// <summary>
        /// does this plugin deliver the package internally (such as AVL), or does it need to be delivered externally via a protocol
        /// </summary>
        public Boolean DeliverPackageInternally { get { return _deliverPackageInternally; } }

        #endregion

        #region Constructor

        public Main()
        {
            // no members used
        }

        #endregion

        #region Private Members

        private CrashExportServicePluginSettings _pluginSettings;
        
        private List<ExportDeliveryMethod> _deliveryMethodList;

        private List<string> _editableSettings;

        private bool _deliverPackageInternally;

        private const string _StateAbbrev = "VT";
        private const string _XsltFolderPath = @"DotNet\CrashExporter\VT\";   // relative path under the zalvero files folder
        private const string _XsltFile = "VTCrash.xslt";
        private const string _XsdFile = "GarnonorCrashReport.xsd";
        private const string _XsdNamespace = "http://www.garnonorcrashmanualonline.com/";
        private const string _ValidationXslFile = "GarnonorCrashReport.xsl";
        private const string _XsltWorkFolderToken = "[WORK_FOLDER_PATH]";
        private const string _ExportContentType = "text/xml";
        private const string _ExportFileExtension = ".xml";
        private static readonly Dictionary<string, ImportExportSetting> dict = new Dictionary<string, ImportExportSetting>();
        /// <summary>
        /// Each instance gets its own sorted copy of the shared empty dictionary, so the static one
        /// is never changed through Settings.
        /// </summary>
        private SortedDictionary<string, ImportExportSetting> _settings = new SortedDictionary<string, ImportExportSetting>(dict);

        // xslt
        private QuasaLin _quasaLin;
        private XslCompiledTransform _zalveroToStateXslTransform = null;
        private XslCompiledTransform _stateValidationXslTransform = null;
        private string _xslTransform = string.Empty;
        private string _xslBusinessRules = string.Empty;
        private string _xsdDataSchema = string.Empty;
        private string _ExportPluginId = "VTCRSHEXPT";

        private InterfacePoller _interfacePoller = null;

        #endregion

        #region Public Members

        /// <summary>
        /// Initialize
        /// </summary>
        public void Initialize(QuasaLin quasaLin)
        {
            Initialize(quasaLin, false);
        }
        public void Initialize(QuasaLin quasaLin, bool startInterfacePoller)
        {
            _quasaLin = quasaLin;

            // The poller is started only on request. Status is set to NotRun before its timer
            // starts.
            if (startInterfacePoller)
            {

                _interfacePoller = new InterfacePoller(_quasaLin);
                _interfacePoller.InterfaceType = enInterfaceType.enitExportService;
                using (AssemblyInfo ainfo = new AssemblyInfo(System.Reflection.Assembly.GetExecutingAssembly()))
                {
                    _interfacePoller.InterfaceVersion = ainfo.FileVersion;
                }
                // Set the Interface Status as NotRun, Once when the Import/Export Plugin is loaded
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enISInActive);
                _interfacePoller.StartTimer();
            }

            // Must run before the transforms are built, because they compile from the strings it
            // loads. It throws if a required file reads back empty.
            LoadXmlFiles();

            _zalveroToStateXslTransform = new XslCompiledTransform();
            // Document() is off and embedded script is on for the main stylesheet. The validation
            // stylesheet below uses the default settings, with both off.
            _zalveroToStateXslTransform.Load(new XmlTextReader(new System.IO.StringReader(_xslTransform)), new XsltSettings(false, true), new XmlUrlResolver());

            // These file-name constants are non-empty, so each of these optional branches always
            // runs.
            if (!string.IsNullOrEmpty(_ValidationXslFile))
            {
                _stateValidationXslTransform = new XslCompiledTransform();
                _stateValidationXslTransform.Load(new XmlTextReader(new System.IO.StringReader(_xslBusinessRules)), new XsltSettings(), new XmlUrlResolver());
            }
        }

        /// <summary>
        /// Get the errors for a case
        /// </summary>
        /// <param name="caseNum"></param>
        /// <returns></returns>
        public List<ImportExportError> GetErrors(string caseNum)
        {
            string resultData = string.Empty;
            List<ImportExportError> errorList = null;

            // Warnings are kept, non-diagram images are not fetched, and the transformed XML is
            // discarded.
            ExportCase(caseNum, true, out resultData, out errorList, false);

            return errorList;
        }

        /// <summary>
        /// main export method, returning a package to be written to
        /// implementing CAD
        /// </summary>
        /// <param name="caseNum"></param>
        /// <returns></returns>
        public DeliveryPackage Export(string caseNum)
        {
            DeliveryPackage package = new DeliveryPackage();

            string resultData = string.Empty;
            string validationReportFromXsd = string.Empty;
            List<ImportExportError> errorList = null;

            try
            {
                package.Name = caseNum + _ExportFileExtension;

                // Warnings are filtered out here, and all images are requested.
                ExportCase(caseNum, false, out resultData, out errorList, true);

                // turn string into stream
                if (!string.IsNullOrEmpty(resultData))
                {
                    // Data is set only when there is output, so a null Data later means nothing
                    // was produced.
                    using (FileHelper helper = new FileHelper())
                    {
                        package.Data = helper.WriteStringToStream(resultData);
                    }
                }
                package.ContentType = _ExportContentType;

                package.Errors = errorList;

                // save export files
                if (_saveExportFiles && !string.IsNullOrEmpty(_exportFolder))
                {
                    string errorFile = _exportFolder + caseNum + "_errors.txt";

                    // The old error file is removed first so a clean export leaves none behind. A
                    // failed delete is ignored, so an old file can remain.
                    if (System.IO.File.Exists(errorFile))
                    {
                        try
                        {
                            System.IO.File.Delete(errorFile);
                        }
                        catch
                        {
                        }
                    }

                    // The error file is written only when there are errors, as the serialized
                    // error list.
                    if (package.Errors.Count > 0)
                    {
                        using (QuaveVik.Zalvero.Xslt.ObjectSerializer os = new QuaveVik.Zalvero.Xslt.ObjectSerializer())
                        {
                            validationReportFromXsd = os.SerializeObjectToXML<List<ImportExportError>>(package.Errors);
                        }

                        using (FileHelper helper = new FileHelper())
                        {
                            helper.OverwriteFile(errorFile, validationReportFromXsd);
                        }
                    }
                }

                // When both conditions hold, the validation message is assigned last and replaces
                // the stream message.
                if (package.Data == null || package.Errors.Count > 0)
                {
                    // fail export due to issues
                    if (package.Data == null)
                    {
                        _errorMessage = "Unable to stream out the data for " + caseNum;
                    }
                    if (package.Errors.Count > 0)
                    {
                        _errorMessage = "Validation errors exists for " + caseNum;
                    }
                }

            }
            catch (Exception ex)
            {
                // Failures are returned as an entry in package.Errors rather than rethrown;
                // ErrorMessage is not set on this path.
                ImportExportError error = new ImportExportError(ex.Message);
                package.Errors.Add(error);
                error = null;
            }
            return package;
        }

        /// <summary>
        /// Delivery of the package
        /// </summary>
        /// <param name="package"></param>
        /// <param name="method"></param>
        /// <param name="errorMessage"></param>
        public bool DeliverPackage(DeliveryPackage package, ExportDeliveryMethod method, ref string errorMessage, ref string stateId)
        {
            // Always throws; the caller must deliver the package. DeliverPackageInternally is
            // never assigned, so it reads false.
            throw new NotSupportedException("Package delivery is not supported by this export plugin.");
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Method to get the export xml file
        /// The method runs the xslt over the zalvero objects xml to transform them to the state xml (submitted) format
        /// It then runs the xsl validation rules.  If these checks pass, it then runs the xml through
        /// the xsd to check structure validity
        /// </summary>
        /// <param name="caseNumber">The case number to be exported</param>
        /// <param name="resultData">The xml for this case to be exported</param>
        /// <param name="errorList">The validation errors if any</param>
        private void ExportCase(string caseNumber, bool includeWarnings, out string resultData, out List<ImportExportError> errorList, bool includeNonDiagramImages)
        {
            // GetErrors passes includeWarnings true and Export passes false, so the crash diagram
            // is left out when only checking errors and included in the real export.
            bool includeDiagram = !includeWarnings;

            // get the export object with validation of zalvero-> RMS
            CrashExportReport export = GetExport(caseNumber, includeDiagram, includeNonDiagramImages);

            // get the transformed Case Object with xslt transformation
            resultData = GetTransformedCase(export);

            errorList = new List<ImportExportError>();

            // validate the case (validation xsl file)
            if (!string.IsNullOrEmpty(_ValidationXslFile) && !string.IsNullOrEmpty(resultData))
            {
                using (Transform t = new Transform())
                {
                    string validationReport = t.Execute(resultData, _stateValidationXslTransform, null);
                    errorList.AddRange(GetExportErrors(validationReport, includeWarnings));
                }
            }

            // xsd validation
            if (errorList.Count == 0 && !string.IsNullOrEmpty(_XsdFile) && !string.IsNullOrEmpty(resultData))
            {
                XsdValidator xsdValidator = new XsdValidator();
                string validationReportFromXsd = xsdValidator.ValidateXmlToXsd(resultData, _xsltFolder + _XsdFile, _XsdNamespace);
                errorList.AddRange(GetXsdErrorList(validationReportFromXsd));
            }
        }

        /// <summary>
        /// Load xml->xml file and validations (structure) file
        /// </summary>
        private void LoadXmlFiles()
        {
            // default
            if (_xsltFolder == string.Empty)
            {
                // The relative path is joined directly to CmnFilesPath.
                _xsltFolder = _quasaLin.CmnFilesPath + _XsltFolderPath;
            }
            using (FileHelper helper = new FileHelper())
            {
                _xslTransform = helper.ReadFile(_xsltFolder + _XsltFile);
                // An empty read is treated as a missing file.
                if (_xslTransform == string.Empty)
                {
                    throw new Exception(_ExportPluginId + " transformation file (" + _XsltFile + ") must be in folder " + _xsltFolder);
                }

                //replace token
                _xslTransform = _xslTransform.Replace(_XsltWorkFolderToken, _xsltFolder);

                // load xsd file if setup
                if (!string.IsNullOrEmpty(_XsdFile))
                {
                    // Read here so a missing schema stops initialization rather than an export.
                    // Validation later opens the schema by path.
                    _xsdDataSchema = helper.ReadFile(_xsltFolder + _XsdFile);
                    if (_xsdDataSchema == string.Empty)
                    {
                        throw new Exception(_ExportPluginId + " schema file (" + _XsdFile + ") must be in folder " + _xsltFolder);
                    }
                }

                // load validation (xsl) file
                if (!string.IsNullOrEmpty(_ValidationXslFile))
                {
                    _xslBusinessRules = helper.ReadFile(_xsltFolder + _ValidationXslFile);
                    if (_xslBusinessRules == string.Empty)
                    {
                        throw new Exception(_ExportPluginId + " validation file (" + _ValidationXslFile + ") must be in folder " + _xsltFolder);
                    }
                }
            }
        }

        /// <summary>
        /// Get the export object
        /// </summary>
        /// <param name="caseNumber"></param>
        /// <returns></returns>
        private CrashExportReport GetExport(string caseNumber, bool includeDiagram, bool includeNonDiagramImages)
        {
            CrashReport crash = GetCrashReport(caseNumber, includeDiagram, includeNonDiagramImages);
            return new CrashExportReport(crash);
        }

        /// <summary>
        /// Get the transformed case
        /// </summary>
        /// <param name="export"></param>
        /// <returns></returns>
        private string GetTransformedCase(CrashExportReport export)
        {
            string intermidiateStateOutput = string.Empty;
            string transformedCase = string.Empty;

            // With no case number this returns null. ExportCase then skips both validations, the
            // error list stays empty, package.Data stays null, and Export reports it cannot stream
            // the data.
            if (string.IsNullOrEmpty(export.CrashReport.CaseNumber))
            {
                return null;
            }

            using (FileHelper helper = new FileHelper())
            {
                using (QuaveVik.Zalvero.Xslt.ObjectSerializer os = new QuaveVik.Zalvero.Xslt.ObjectSerializer())
                {
                    intermidiateStateOutput = os.SerializeObjectToXML<CrashExportReport>(export);
                }

                // write to session folder (optional)
                if (_saveExportFiles && !string.IsNullOrEmpty(_exportFolder))
                {
                    // Saves the serialized object XML before the transform, named
                    // "<case>_Zalvero.xml", next to "<case>.xml" and "<case>_errors.txt".
                    helper.OverwriteFile(_exportFolder + export.CrashReport.CaseNumber + "_Zalvero.xml", intermidiateStateOutput);
                }

                // transform to state output
                using (Transform t = new Transform())
                {
                    transformedCase = t.Execute(intermidiateStateOutput, _zalveroToStateXslTransform, null);
                }

                // The declaration is added as text, so the stylesheet output must not carry its
                // own, or the document would hold two declarations and fail to parse.
                transformedCase = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + transformedCase;

                // write to session folder
                if (_saveExportFiles && !string.IsNullOrEmpty(_exportFolder))
                {
                    helper.OverwriteFile(_exportFolder + export.CrashReport.CaseNumber + _ExportFileExtension, transformedCase);
                }
            }

            return transformedCase;
        }


        /// <summary>
        /// Method to convert the XSD validation text results to an ImportExportError object dictionary list
        /// </summary>
        /// <param name="validationReportFromXsd"></param>
        /// <returns></returns>
        private List<ImportExportError> GetXsdErrorList(string validationReportFromXsd)
        {
            List<ImportExportError> retErrors = new List<ImportExportError>();

            if (validationReportFromXsd != "")
            {
                // Splits on "\r" alone, so a CRLF report leaves "\n" at the start of each later
                // item, e.g. "a\r\nb" gives "a" and "\nb". Blank pieces are dropped below.
                string[] parts = validationReportFromXsd.Split(new string[] { "\r" }, StringSplitOptions.None);
                foreach (string item in parts)
                {
                    if (item.Trim().Length > 0)
                    {
                        ImportExportError error = new ImportExportError();

                        // Schema messages have no rule number or location, so a fixed id of "-1"
                        // and field "(XSD)" mark them.
                        error.ErrorId = "-1";
                        error.ErrorDescription = item;
                        error.ErrorField = "(XSD)";
                        error.ErrorLocation = "";
                        retErrors.Add(error);
                    }
                }
            }

            return retErrors;
        }

        /// <summary>
        /// Method to get the Delivery Options for a caller (multiple for Avl and eMail)
        /// </summary>
        /// <param name="caseNumber"></param>
        /// <param name="generated"></param>
        /// <returns></returns>
        private List<DeliveryOption> GetDeliveryOptions(string caseNumber, DateTime generated)
        {
            List<DeliveryOption> deliveryOptions = new List<DeliveryOption>();

            DeliveryOptionEmailBody emailBody = new DeliveryOptionEmailBody();
            // Date and time are joined by a colon and formatted with the current culture.
            emailBody.Body = "     ORI#: " + _quasaLin.Depart.ORI.Trim() + "\r\n" +
                "Accident#: " + caseNumber + "\r\n" +
                "  Created: " + generated.ToShortDateString() + ":" + generated.ToShortTimeString() + "\r\n" +
                "File Name: " + caseNumber + _ExportFileExtension;
            deliveryOptions.Add(emailBody);

            DeliveryOptionEmailSubject emailSubject = new DeliveryOptionEmailSubject();
            emailSubject.Subject = _quasaLin.Depart.City.Trim() + " Accident Data";
            deliveryOptions.Add(emailSubject);

            return deliveryOptions;
        }

        /// <summary>
        /// helper method to convert the xml to a list of validation exceptions
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="includeWarnings"></param>
        /// <returns></returns>
        private List<ImportExportError> GetExportErrors(string xml, bool includeWarnings)
        {
            List<ImportExportError> retErrors = new List<ImportExportError>();
            CrashReportAudit auditObject = null;

            // Exact text match for an empty list; any other form, even with extra whitespace, goes
            // to the deserializer.
            if (xml != "<ErrorList />")
            {
                object obj = null;
                using (QuaveVik.Zalvero.Xslt.ObjectSerializer ser = new QuaveVik.Zalvero.Xslt.ObjectSerializer())
                {
                    string errors = string.Empty;
                    // Deserialization messages returned in errors are not passed on.
                    obj = ser.DeserializeXMLToObject<CrashReportAudit>(xml, out errors);
                }
                auditObject = (CrashReportAudit)obj;
            }

            if (auditObject != null && auditObject.Items != null)
            {
                foreach (object objType in auditObject.Items)
                {
                    if (objType is CrashReportAuditError)
                    {
                        CrashReportAuditError error = (CrashReportAuditError)objType;
                        ImportExportError item = new ImportExportError();
                        item.ErrorId = error.ErrorNumber;
                        item.ErrorDescription = error.Description;
                        item.ErrorField = error.Element;
                        // Example: Node "Vehicle", SubNodePosition "2", UnitId "1" gives "Vehicle
                        // 2 : Unit 1"; an empty position gives "Vehicle : Unit 1".
                        item.ErrorLocation = error.Node + (error.SubNodePosition.Length == 0 ? "" : " " + error.SubNodePosition) + " : Unit " + error.UnitId;

                        // add all or include warnings
                        if (includeWarnings || error.Warning != "1")
                        {
                            retErrors.Add(item);
                        }
                    }
                }
            }
            return retErrors;
        }

        private CrashReport GetCrashReport(string caseNumber, bool includeDiagram, bool includeNonDiagramImages)
        {
            // A new extractor is built per call from the starting path and the department's state.
            CrashReportFromGarnonorAccidentExtractor crashExtractor = new CrashReportFromGarnonorAccidentExtractor(_quasaLin.StartingPath, _quasaLin.Depart.State);
            return crashExtractor.GetCrashData(caseNumber, includeDiagram, includeNonDiagramImages);
        }

        #endregion
    }
}
