namespace QuaveVik.Zalvero.Export.PeldevexProtection.Plugin
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;
    using System.Xml.Xsl;

    using QuaveVik.Zalvero.Common;
    using QuaveVik.Zalvero.Common.DataAccess;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Enumerations.Submissions;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Business.Common;
    using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
    using QuaveVik.Zalvero.DataObjects;
    using QuaveVik.Zalvero.ImportExport.Objects;
    using QuaveVik.Zalvero.Rms.Order;
    using QuaveVik.Zalvero.Rms.Order.Objects;
    using QuaveVik.Zalvero.Xslt;

    /// <summary>
    /// Protection order export plugin
    /// </summary>
    public class Main : IExport
    {
        #region Private Member Variables
        private ExportServicePluginSettings _pluginSettings;
        private ExportDeliveryMethod _deliveryMethod;
        private List<ExportDeliveryMethod> _deliveryMethodList;
        private int _submissionThrottleValue = -1;
        private List<string> _editableSettings;
        private static readonly Dictionary<string, ImportExportSetting> dict = new Dictionary<string, ImportExportSetting>();
        /// <summary>
        /// Each instance gets its own sorted copy of the shared static dictionary, so it starts
        /// empty.
        /// </summary>
        private SortedDictionary<string, ImportExportSetting> _settings = new SortedDictionary<string, ImportExportSetting>(dict);
        private string _exportFolder = string.Empty;
        private string _xsltFolder = string.Empty;
        private bool _saveExportFiles = false;
        private string _systemId = string.Empty;
        private string _errorMessage = string.Empty;
        private bool _debugMode;
        private string _debugFolder = string.Empty;
        private string _xslTransform = string.Empty;
        private string _xslBusinessRules = string.Empty;
        private string _xsdDataSchema = string.Empty;
        private string _caseNumber = string.Empty;
        private string _sequenceNumber = string.Empty;
        private bool _useVB6Logging;
        private InterfacePoller _interfacePoller;
        #endregion Private Member Variables
        #region Private Constants
        private string _ExportPluginId = "NHJ1POEXP";
        private DataDirectionType _dataDirection = DataDirectionType.Export;
        private SubmissionType _submissionType = SubmissionType.PELDEVEXProtectionOrder;
        private SubmissionStatus _submissionSuccessStatus = SubmissionStatus.Success;
        /// <summary>
        /// This is appended directly to CmnFilesPath. The trailing backslash lets file names be
        /// appended to it directly.
        /// </summary>
        private const string _XsltFolderPath = @"DotNet\Exporter\NH\PELDEVEXProtection\";
        private const string _XsltWorkFolderToken = "[WORK_FOLDER_PATH]";
        private DBHelper _dbHelper;
        private QuasaLin _quasaLin;
        private XslCompiledTransform _zalveroToStateXslTransform;
        private XslCompiledTransform _stateValidationXslTransform;
        #endregion Private Constants

        #region Event
        public event ExportResultEventHandler ExportResults;
        #endregion Event

        #region IExport Members
        public SubmissionType ExportSubmissionType
        {
            get
            {
                return _submissionType;
            }
        }

        public SubmissionStatus SuccessStatus
        {
            get
            {
                return _submissionSuccessStatus;
            }
        }

        public ExportServicePluginSettings PluginSettings
        {
            get
            {
                return _pluginSettings;
            }
            set
            {
                _pluginSettings = value;
            }
        }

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

        public List<ExportDeliveryMethod> DeliveryMethodsAvailable
        {
            get { return _deliveryMethodList; }
        }

        public int SubmissionThrottleValue
        {
            get { return _submissionThrottleValue; }
        }

        public SortedDictionary<string, ImportExportSetting> Settings
        {
            get
            {
                return _settings;
            }
        }

        public List<string> EditableSettings
        {
            get
            {
                return _editableSettings;
            }
            set
            {
                _editableSettings = value;
            }
        }

        private bool _deliverPackageInternally = false;

        public bool DeliverPackageInternally
        {
            get { return _deliverPackageInternally; }
        }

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

        public string ExportFolder
        {
            get
            {
                return _exportFolder;
            }
            set
            {
                _exportFolder = value;
                // File paths are built by plain concatenation, so a trailing backslash is ensured.
                // Setting null throws on EndsWith.
                if (!_exportFolder.EndsWith(@"\"))
                {
                    _exportFolder += @"\";
                }
            }
        }

        public string XsltFolder
        {
            set
            {
                _xsltFolder = value;
            }
        }

        /// <summary>
        /// Main export function to return a package depending on submissionType for a given case number and the associated meta-data (errors, messages, data).
        /// </summary>
        /// <param name="caseNumber">Case number of the case to be exported.</param>
        /// <returns>The export data including meta-data.</returns>
        public DeliveryPackage Export(string caseNumber)
        {
            // Look for pending record to get matching submission id
            string linkSubmissionId = string.Empty;
            using (SubmissionManager subMgr = new SubmissionManager(_quasaLin))
            {
                // The pending record's SubmissionId links this export to its submission. The
                // status from the overload below is thrown away.
                linkSubmissionId = subMgr.GetPendingSubmissionRecord(caseNumber, CaseType.Restraint, _submissionType).SubmissionId;
            }
            SubmissionStatus dummyStatus = SubmissionStatus.Processing;
            return Export(caseNumber, linkSubmissionId, ref dummyStatus);
        }

        public DeliveryPackage Export(string caseNumber, string submissionId, ref SubmissionStatus submissionStatus)
        {
            // This overload always reports Processing (not yet transferred), so the export service delivers the package.
            submissionStatus = SubmissionStatus.Processing;
            return GetPackage(caseNumber, submissionId);
        }

        public DeliveryPackage ExportWithSubmit(Submit submission, ref SubmissionStatus submissionStatus)
        {
            return null;
        }

        public List<ImportExportError> GetErrors(string sinNumber)
        {
            string packageData = string.Empty;
            List<ImportExportError> errors = null;

            // This runs the full transform and schema check, and may write the export files when
            // saving is on. It skips the activation and case-date checks and the notifications
            // done in GetPackage.
            ExportCase(sinNumber, out packageData, out errors);
            return errors;
        }

        /// <summary>
        /// Not supported by this plug-in: the package is delivered by the export service (File).
        /// </summary>
        public bool DeliverPackage(DeliveryPackage package, ExportDeliveryMethod method, ref string errorMessage)
        {
            throw new NotSupportedException();
        }

        public event SendNotificationEventHandler SendNotification;
        #endregion IExport Members

        #region IPlugin Members
        /// <summary>
        /// Readonly string property that serves as the Plugin ID.  This exports as text/xml since it involves a unique file for each transaction.
        /// </summary>
        public string PluginId
        {
            get { return _ExportPluginId; }
        }

        /// <summary>
        /// Readonly string property containing the description of the class object.
        /// </summary>
        public string Description
        {
            get { return _PluginDescription; }
        }

        /// <summary>
        /// Readonly DataDirectionType enumeration property containing the data flow direction of this plugin.
        /// </summary>
        public DataDirectionType DataDirection
        {
            get { return _dataDirection; }
        }

        /// <summary>
        /// Source system for export plugin through which to retrieve data
        /// </summary>
        public string ZalveroSystem
        {
            get { return _systemId; }
            set { _systemId = value; }
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
        }

        public DBHelper DatabaseHelper
        {
            get { return _dbHelper; }
            set { _dbHelper = value; }
        }

        /// <summary>
        /// Initialize the plugin
        /// </summary>
        /// <param name="environment">Current environment</param>
        public void Initialize(QuasaLin environment)
        {
            // Loads without starting the interface status poller.
            Initialize(environment, false);
        }

        public void Initialize(QuasaLin environment, bool startInterfacePoller)
        {
            // Set the environment
            this._quasaLin = environment;
            //Initialize interface status
            if (startInterfacePoller)
            {
                // The poller is created only when requested. Initialize(environment) never starts
                // it.
                _interfacePoller = new InterfacePoller(_quasaLin);
                _interfacePoller.InterfaceType = enInterfaceType.enitPELDEVEXProtection;
                using (QuaveVik.Zalvero.Common.AssemblyInfo assemInfo = new AssemblyInfo(System.Reflection.Assembly.GetExecutingAssembly()))
                {
                    _interfacePoller.InterfaceVersion = assemInfo.FileVersion;
                }
            }
            // Create global db helper return key
            _dbHelper = new DBHelper(_quasaLin);
            // Perform any import-specific initialization
            CustomInitialization();
            // Load the appropriate XML objects in
            LoadXmlFiles();
            // Load the transformation documents
            _zalveroToStateXslTransform = new XslCompiledTransform();
            // XsltSettings(false, true) disables document() but allows embedded script blocks in
            // the main stylesheet. The validation stylesheet below gets neither.
            _zalveroToStateXslTransform.Load(new XmlTextReader(new StringReader(_xslTransform)), new XsltSettings(false, true), new XmlUrlResolver());
            if (!string.IsNullOrEmpty(_xslBusinessRules))
            {
                _stateValidationXslTransform = new XslCompiledTransform();
                // The business-rule stylesheet is loaded only when its file text is non-empty.
                _stateValidationXslTransform.Load(new XmlTextReader(new StringReader(_xslBusinessRules)), new XsltSettings(false, false), new XmlUrlResolver());
            }

            //Update the Interface Status poller
            if (startInterfacePoller)
            {
                // Running is reported only after both stylesheets compiled. A load failure throws
                // before the poller reports running or its timer starts.
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Running);
                _interfacePoller.StartTimer();
            }
        }
        #endregion IPlugin Members

        #region Other Public Properties
        /// <summary>
        /// Select if the plugin should run in debug mode.  This will put the export into an easy to view XML format for viewing.
        /// </summary>
        public bool DebugMode
        {
            set { _debugMode = value; }
        }

        public string DebugFolder
        {
            get { return _debugFolder; }
            set
            {
                _debugFolder = value;
                // Same trailing-backslash rule as ExportFolder.
                if (!_debugFolder.EndsWith(@"\"))
                {
                    _debugFolder += @"\";
                }
            }
        }

        public bool UseVB6Logging
        {
            get { return _useVB6Logging; }
            set { _useVB6Logging = value; }
        }
        #endregion Other Public Properties

        #region Private Methods
        /// <summary>
        /// Function to load the XML files needed for export.  Any XML files needed should
        /// be loaded here.
        /// </summary>
        private void LoadXmlFiles()
        {
            // An empty folder falls back to the default under CmnFilesPath. XsltFolder therefore
            // only takes effect if it is set before Initialize.
            if (_xsltFolder == string.Empty)
            {
                _xsltFolder = this._quasaLin.CmnFilesPath + _XsltFolderPath;
            }

            using (FileHelper fileHelper = new FileHelper())
            {
                _xslTransform = fileHelper.ReadFile(_xsltFolder + _XsltFile);
                // Any empty result, from a missing file or an empty one, stops initialization with
                // this exception.
                if (_xslTransform == string.Empty)
                {
                    throw new Exception(_ExportPluginId + " transformation file (PELDEVEXProtection.xslt) must be in folder " + _xsltFolder);
                }
                // The stylesheet is loaded from a string, so it has no file location of its own.
                // Replacing the token with the folder path lets references inside it point at the
                // real folder.
                _xslTransform = _xslTransform.Replace(_XsltWorkFolderToken, _xsltFolder);

                if (!string.IsNullOrEmpty(_XsdFile))
                {
                    _xsdDataSchema = fileHelper.ReadFile(_xsltFolder + _XsdFile);
                    if (_xsdDataSchema == string.Empty)
                    {
                        throw new Exception(_ExportPluginId + " schema file (" + _XsdFile + ") must be in folder " + _xsltFolder);
                    }
                }

                if (!string.IsNullOrEmpty(_ValidationXslFile))
                {
                    // The ?? only guards the concatenation; the check above has already ruled out
                    // null and empty.
                    _xslBusinessRules = fileHelper.ReadFile(_xsltFolder + (_ValidationXslFile ?? ""));
                    if (_xslBusinessRules == string.Empty)
                    {
                        throw new Exception(_ExportPluginId + " validation file (" + _ValidationXslFile + ") must be in folder " + _xsltFolder);
                    }
                }
            }
        }

        private const string _StateAbbrev = "NH";
        private const string _XsltFile = "PELDEVEXProtection.xslt";
        private const string _XsdFile = "J1Message.xsd";
        private const string _XsdNamespace = "http://www.state.example/rms/1.0";
        /// <summary>
        /// Because this is empty, no validation stylesheet is read or loaded, and the state
        /// validation step in ExportCase is skipped.
        /// </summary>
        private const string _ValidationXslFile = "";
        private const string _ExportContentType = "text/xml";
        private const string _ExportFileExtension = ".xml";
        private const string _XsltSubFolder = @"PELDEVEXProtection\";
        private const string _PluginDescription = "Export of Protection Orders to PELDEVEX";

        private List<ImportExportError> GetXsdErrorList(string validationReportFromXsd)
        {
            List<ImportExportError> errorList = new List<ImportExportError>();

            if (validationReportFromXsd != "")
            {
                // Splitting on "\r" alone leaves the "\n" of a CRLF pair at the start of each
                // later entry, and that "\n" is kept in the description. Example: "a\r\nb\r\n"
                // gives "a", "\nb" and "\n"; the last is blank after Trim, so two errors result.
                string[] errors = validationReportFromXsd.Split(new string[] { "\r" }, StringSplitOptions.None);
                foreach (string error in errors)
                {
                    if (error.Trim().Length > 0)
                    {
                        ImportExportError errorDetail = new ImportExportError();
                        errorDetail.ErrorId = "-1";
                        errorDetail.ErrorDescription = error;
                        errorDetail.ErrorField = "(XSD)";
                        errorDetail.ErrorLocation = "";
                        errorList.Add(errorDetail);
                    }
                }
            }

            return errorList;
        }
        #endregion Private Methods
        #region Plugin - Specific Methods

        /// <summary>
        /// Main constructor for the class.
        /// </summary>
        public Main()
        {
            _systemId = "RMS";

            // File is the only delivery method this plugin offers.
            _deliveryMethodList = new List<ExportDeliveryMethod>();
            ExportDeliveryMethod deliveryMethod = new ExportDeliveryMethod();
            deliveryMethod.Type = ExportDeliveryType.File;
            deliveryMethod.Settings = new FileSettings();
            _deliveryMethodList.Add(deliveryMethod);
            deliveryMethod = null;
        }

        #region CustomInitialize
        /// <summary>
        /// Function for CustomInitialize.  This function checks that PELDEVEX has been activated
        /// for Protection Orders before any data is processed.
        /// </summary>
        private void CustomInitialization()
        {

            // This runs before any stylesheet is loaded. If PELDEVEX is not active, Initialize throws
            // and nothing else is set up.
            using (Utilities utilities = new Utilities(_quasaLin))
            {
                // The empty agency asks whether PELDEVEX is active for protection orders in general;
                // the per-troop check comes in GetPackage.
                if (!utilities.IsPELDEVEXActive(CaseType.Restraint, ""))
                {
                    // Trim drops the trailing spaces when ErrorMessage is empty.
                    throw new Exception(string.Format("PELDEVEX has not been activated for Protection Orders.  {0}", utilities.ErrorMessage).Trim());
                }
            }
        }
        #endregion CustomInitialize

        #region ExportCase
        /// <summary>
        /// A core function of the class that takes a case number and sets up the data and 
        /// metadata (in the form of the DeliveryPackage) needed for transfer outside of
        /// the system.
        /// </summary>
        /// <param name="caseNumber">The SIN case number to export</param>
        /// <param name="resultData">The string that will represent the data</param>
        /// <param name="errorList">A list of known errors based on review of data.  An
        /// empty list means that the queries to build the object went well, but does
        /// not necessarily imply the data itself is complete and good.</param>
        private void ExportCase(string caseNumber, out string resultData, out List<ImportExportError> errorList)
        {
            ImportExportError errorDetail = new ImportExportError();
            errorList = new List<ImportExportError>();
            // This is reset for each export, so notifications do not carry a value from an earlier
            // case.
            _sequenceNumber = string.Empty;

            OrderExportReport export = GetExport(caseNumber);

            // The agency key is troop and barracks joined with no separator, so troop "A" and
            // barracks "03" give "A03".
            string lookupAgency = export.OrderReport.Troop + export.OrderReport.Barracks;
            string validOrderTypePeldevex = string.Empty;
            using (QuaveVik.Zalvero.Business.Common.LookupDataManager lookupManager = new QuaveVik.Zalvero.Business.Common.LookupDataManager(_quasaLin))
            {
                validOrderTypePeldevex = lookupManager.GetLookupData(LookupTableType.RMTables, "6960", export.OrderReport.OrderType.Code, "A1", lookupAgency);
            }

            // Only an exact "Y" passes, so an empty or missing lookup result also counts as not
            // exportable. The case is still transformed, so schema errors are reported along with
            // this one.
            if (validOrderTypePeldevex != "Y")
            {
                ImportExportError validateError = new ImportExportError();
                validateError.ErrorId = "-1";
                validateError.ErrorDescription = "Order type is not exportable";
                // This is labelled "(XSD)", the same as schema errors, so it lands in the same
                // group.
                validateError.ErrorField = "(XSD)";
                validateError.ErrorLocation = "";
                errorList.Add(validateError);
            }

            //Process the target XSLT
            resultData = GetTransformedCase(export);

            // GetTransformedCase returns null for a case with no case number, and then schema
            // validation is skipped.
            if (!string.IsNullOrEmpty(_XsdFile) && !string.IsNullOrEmpty(resultData))
            {
                //Validate against the proposed XSD
                string validationReportFromXsd = new XsdValidator().ValidateXmlToXsd(resultData, _xsltFolder + _XsdFile, _XsdNamespace);
                // Each non-blank line of the validator report becomes one error.
                errorList.AddRange(GetXsdErrorList(validationReportFromXsd));
            }

            if (!string.IsNullOrEmpty(_ValidationXslFile) && !string.IsNullOrEmpty(resultData))
            {
                using (Transform xsltTransform = new Transform())
                {
                    string stateValidationReport = xsltTransform.Execute(resultData, _stateValidationXslTransform);
                    errorList.AddRange(GetExportErrors(stateValidationReport));
                }
            }

            return;
        }

        private List<ImportExportError> GetExportErrors(string xml)
        {
            List<ImportExportError> errorList = new List<ImportExportError>();

            return errorList;
        }

        private OrderExportReport GetExport(string caseNumber)
        {
            OrderExportReport exportReport = new OrderExportReport(GetOrderReport(caseNumber));
            return exportReport;
        }

        /// <summary>
        /// Get the Protection Order data from the data base and a list of involved participants
        /// </summary>
        /// <param name="caseNumber"></param>
        /// <returns></returns>
        private OrderReport GetOrderReport(string caseNumber)
        {
            return new OrderReportExtractor(this._quasaLin, this._submissionType).GetOrderData(caseNumber, false, string.Empty);
        }

        /// <summary>
        /// Generate the actual output data of the selected case in the required output format.
        /// </summary>
        /// <param name="export"></param>
        /// <returns></returns>
        private string GetTransformedCase(OrderExportReport export)
        {
            string caseData = string.Empty;
            string exportResult = string.Empty;

            if (string.IsNullOrEmpty(export.OrderReport.CaseNumber))
            {
                // Null rather than an empty string is returned here. GetPackage then leaves Data
                // unset, which leads to the "Unable to stream" message.
                return null;
            }

            using (FileHelper fileHelper = new FileHelper())
            {
                // Serialize the report
                using (ObjectSerializer serializer = new ObjectSerializer())
                {
                    caseData = serializer.SerializeObjectToXML(export);
                }

                // Save a copy of the ZALVERO export format
                if (_saveExportFiles && !string.IsNullOrEmpty(_exportFolder))
                {
                    // Files are named by case number, so a rerun of the same case overwrites them.
                    fileHelper.OverwriteFile(_exportFolder + export.OrderReport.CaseNumber + "_Zalvero.xml", caseData);
                }

                // Run the XSL Transformation
                using (Transform xsltTransform = new Transform())
                {
                    exportResult = xsltTransform.Execute(caseData, _zalveroToStateXslTransform);
                }
                // The declaration is added after the transform, so both the saved file and the
                // package data start with it.
                exportResult = @"<?xml version=""1.0"" encoding=""UTF-8""?>" + exportResult;

                // Save a copy of the state export format
                if (_saveExportFiles && !string.IsNullOrEmpty(_exportFolder))
                {
                    fileHelper.OverwriteFile(_exportFolder + export.OrderReport.CaseNumber + _ExportFileExtension, exportResult);
                }
            }

            return exportResult;
        }

        #endregion ExportCase

        #region GetPackage
        /// <summary>
        /// Get a DeliveryPackage ready to complete the export operation from the target
        /// system to a target file/location.  This includes any error/validation information
        /// as part of the checks.
        /// </summary>
        /// <param name="caseNumber">The SIN case number to export</param>
        /// <returns>The DeliveryPackage containing the export information</returns>
        private DeliveryPackage GetPackage(string caseNumber, string submissionId)
        {
            DeliveryPackage ret = new DeliveryPackage();
            string caseData = string.Empty;
            string jsonResults = string.Empty;
            List<ImportExportError> errorList = null;

            Submit patronSubmission = null;
            _caseNumber = caseNumber;

            try
            {
                using (SubmitDALC dalcSubmit = new SubmitDALC(_quasaLin.DataFilePath("SUBMIT"), " ", true, BtrFileMode.Normal, -1, " "))
                {
                    Submit submit = new Submit();
                    submit.SubmissionId = submissionId;
                    if (dalcSubmit.Get(ref submit, 0))
                    {
                        submit.AutoTrimFields = true;
                        patronSubmission = submit;
                    }
                }

                // The name is set before the export runs, so it is already present in the returned
                // package even if an exception follows.
                ret.Name = caseNumber + _ExportFileExtension;

                // Call the export routine
                ExportCase(caseNumber, out caseData, out errorList);

                // Take string representation of the case and store it in the steam.
                if (!string.IsNullOrEmpty(caseData))
                {
                    using (FileHelper fileHelper = new FileHelper())
                    {
                        ret.Data = fileHelper.WriteStringToStream(caseData);
                    }
                }

                ret.ContentType = _ExportContentType;

                //Validate that the submitted data please comport with the criteria for PELDEVEX Protection Order Export:
                //the case create date needs to fall between the date range defined for the Case Date and the Agency
                //(which is the Troop + Barracks)
                using (Utilities utility = new Utilities(_quasaLin))
                {
                    // Activation is checked here by troop alone, while the order-type lookup in
                    // ExportCase uses troop plus barracks.
                    if (!utility.IsPELDEVEXActive(CaseType.Restraint, patronSubmission.Troop))
                    {
                        // With a blank troop the " for agency " part is left out. Example: troop
                        // "A" gives "...Protection Orders for agency A.  " followed by the utility
                        // message, and Trim removes the trailing spaces if that message is empty.
                        errorList.Add(new ImportExportError(string.Format("PELDEVEX has not been activated for Protection Orders{0}{1}.  {2}", string.IsNullOrWhiteSpace(patronSubmission.Troop) ? "" : " for agency ", patronSubmission.Troop, utility.ErrorMessage).Trim()));
                    }
                    else
                    {
                        // The case date is only checked when the troop is active, so at most one
                        // activation error is added per export.
                        string caseDate = utility.GetCaseDate(patronSubmission.Casenumber, CaseType.Restraint);
                        bool validForDates = utility.IsPELDEVEXActiveForThisCaseDate(CaseType.Restraint, caseDate, patronSubmission.Troop);
                        if (!validForDates)
                        {
                            // The converted date is used only in the message text.
                            string caseDateAsText = DateTimeHelper.ConvertToANSIDate(caseDate, "yyyyMMdd");
                            errorList.Add(new ImportExportError(string.Format("Case {0} dated {1} is not valid for submission based on when PELDEVEX Protection Orders were activated{2}{3}.  {4}", patronSubmission.Casenumber, caseDateAsText, string.IsNullOrWhiteSpace(patronSubmission.Troop) ? "" : " for agency ", patronSubmission.Troop, utility.ErrorMessage).Trim()));
                        }
                    }
                }

                // Add the errors to the list
                ret.Errors = errorList;

                if (_saveExportFiles && !string.IsNullOrEmpty(_exportFolder))
                {
                    // Remove any existing errors file
                    string errorsFileName = _exportFolder + caseNumber + "_errors.txt";
                    // The old errors file is removed first, so a rerun without errors leaves none
                    // behind. A failed delete is ignored; if errors exist, OverwriteFile replaces
                    // the file anyway.
                    if (System.IO.File.Exists(errorsFileName))
                    {
                        try
                        {
                            System.IO.File.Delete(errorsFileName);
                        }
                        catch
                        {
                            // swallow error
                        }
                    }

                    // Create the XML out of the errors list,
                    // and output the file if the export has anything but success.
                    if (ret.Errors.Count > 0)
                    {
                        using (ObjectSerializer serializer = new ObjectSerializer())
                        {
                            // Despite the variable name, the content is XML produced by
                            // SerializeObjectToXML.
                            jsonResults = serializer.SerializeObjectToXML(ret.Errors);
                        }

                        using (FileHelper fileHelper = new FileHelper())
                        {
                            fileHelper.OverwriteFile(errorsFileName, jsonResults);
                        }
                    }
                }

                // When there is no data and there are also errors, the errors message is assigned
                // second, so it is the one kept and sent.
                if (ret.Data == null || ret.Errors.Count > 0)
                {
                    if (ret.Data == null)
                    {
                        _errorMessage = "Unable to stream out the data for " + _caseNumber;
                    }

                    if (ret.Errors.Count > 0)
                    {
                        _errorMessage = "Validation errors exist for " + _caseNumber;
                    }

                    SendNotification(NotificationEventType.Error, "Export of case " + _caseNumber + " failed.  " + _errorMessage, NotificationCaseType.System, _caseNumber, _sequenceNumber);
                }
            }
            catch (Exception ex)
            {
                // Catch any exception errors
                _errorMessage = ex.Message;
                SendNotification(NotificationEventType.Error, "Export of case " + _caseNumber + " failed.  " + ex.ToString(), NotificationCaseType.System, _caseNumber, _sequenceNumber);
            }

            return ret;
        }
        #endregion GetPackage
        #endregion Plugin-Specific
    }
}
