using System;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Linq;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.Xsl;
using System.Xml.XPath;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Rms.Arrest;
using QuaveVik.Zalvero.Rms.Arrest.Objects;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Xslt;

namespace QuaveVik.Zalvero.Export.PeldevexComplaint.Plugin
{
    public partial class Main : IPlugin, IExport
    {
        private ExportServicePluginSettings _pluginSettings;
        private ExportDeliveryMethod _deliveryMethod;
        private List<ExportDeliveryMethod> _deliveryMethodList;
        private List<string> _editableSettings;
        private bool _saveExportFiles;
        private bool _debugMode;
        private bool _useVB6Logging;

        /// <summary>
        /// Each instance copies this shared dictionary into its own sorted one. Entries added
        /// through Settings therefore stay with that instance.
        /// </summary>
        private static readonly Dictionary<string, ImportExportSetting> dict = new Dictionary<string, ImportExportSetting>();

        private int _submissionThrottleValue = -1;
        private SortedDictionary<string, ImportExportSetting> _settings = new SortedDictionary<string, ImportExportSetting>(dict);
        private string _exportFolder = string.Empty;
        private string _xsltFolder = string.Empty;
        private string _systemId = string.Empty;
        private string _errorMessage = string.Empty;
        private string _xslTransform = string.Empty;
        private string _xslBusinessRules = string.Empty;
        private string _xsdDataSchema = string.Empty;
        private string _caseNumber = string.Empty;
        private string _sequenceNumber = string.Empty;
        private string _ExportPluginId = "NHJ1CMPEXP";
        private DataDirectionType _dataDirection = DataDirectionType.Export;
        private SubmissionType _submissionType = SubmissionType.PELDEVEXComplaint;
        private SubmissionStatus _submissionSuccessStatus = SubmissionStatus.Success;

        /// <summary>
        /// Relative to the common-files path and ends with a backslash, because file names are
        /// appended by plain concatenation.
        /// </summary>
        private const string _XsltFolderPath = "DotNet\\Exporter\\NH\\PELDEVEXComplaint\\";
        private const string _XsltWorkFolderToken = "[WORK_FOLDER_PATH]";
        private DBHelper _dbHelper;
        private QuasaLin _quasaLin;
        private XslCompiledTransform _zalveroToStateXslTransform;
        private XslCompiledTransform _stateValidationXslTransform;
        private InterfacePoller _interfacePoller;

        private const string _StateAbbrev = "NH";
        private const string _XsltFile = @"PELDEVEXComplaint.xslt";
        private const string _XsdFile = @"J1Message.xsd";
        private const string _XsdNamespace = @"http://www.nh.gov/rms/1.0";
        /// <summary>
        /// An empty name turns off the business-rule stylesheet. LoadXmlFiles skips reading it,
        /// Initialize leaves _stateValidationXslTransform null, and ExportCase skips the XSL
        /// validation step. All three check this constant, so a file name set here enables all
        /// three together.
        /// </summary>
        private const string _ValidationXslFile = @"";
        private const string _ExportContentType = "text/xml";
        private const string _ExportFileExtension = ".xml";
        private const string _XsltSubFolder = @"PELDEVEXComplaint\";
        private const string _PluginDescription = "Export of complaint reports to PELDEVEX";
        private bool _deliverPackageInternally;

        /// <summary>
        /// Sets the system id and the list of available delivery methods (file delivery only).
        /// </summary>
        public Main()
        {
            _systemId = "RMS";
            _deliveryMethodList = new List<ExportDeliveryMethod>();
            ExportDeliveryMethod fileMethod = new ExportDeliveryMethod();
            fileMethod.Type = ExportDeliveryType.File;
            fileMethod.Settings = new FileSettings();
            _deliveryMethodList.Add(fileMethod);
            fileMethod = null;
        }

        /// <summary>
        /// This event will be fired when the exporter has a valid export file ready.
        /// </summary>
        public event ExportResultEventHandler ExportResults;

        /// <summary>
        /// Required for "service settings".  Ensures that exports will be processed in the same
        /// order in which they were entered into the system.  Lower numbered settings are processed first.
        /// </summary>
        public SubmissionType ExportSubmissionType { get { return _submissionType; } }

        /// <summary>
        /// The status a submission record will be set to on a successful export operation.
        /// </summary>
        public SubmissionStatus SuccessStatus { get { return _submissionSuccessStatus; } }

        /// <summary>
        /// A settings object used to specify configuration settings
        /// specific for this external service plugin.
        /// </summary>
        public ExportServicePluginSettings PluginSettings
        {
            get { return _pluginSettings; }
            set { _pluginSettings = value; }
        }

        /// <summary>
        /// Used to tell the exporter how to deliver exported data. Currently,
        /// only file delivery is supported. This property should always be "file"
        /// </summary>
        public ExportDeliveryMethod DeliveryMethod
        {
            get { return _deliveryMethod; }
            set { _deliveryMethod = value; }
        }

        /// <summary>
        /// Used to tell the exporter what methods of delivering data are available. Currently, only file delivery is supported.
        /// </summary>
        public List<ExportDeliveryMethod> DeliveryMethodsAvailable { get { return _deliveryMethodList; } }

        /// <summary>
        /// Provides a throttle value for a given plugin.  Value represents the maximum number
        /// of submissions to process for a given plugin on a single execution of the plugin.
        /// A value of -1 means no throttle is specified.
        /// </summary>
        public int SubmissionThrottleValue { get { return _submissionThrottleValue; } }

        /// <summary>
        /// Settings for the web service client.  These are stored in the system configuration table #5 and are typically set in
        /// CAD, MNI or RMS under the External Links section of the Service Utility form.
        /// IMPORTANT: Although the return value is marked as "ImportExportSetting", this framework requires that it always contain settings of type ExportSetting.
        /// ExportSetting = ImportExportSetting + Name,Value parameters.
        /// </summary>
        public SortedDictionary<string, ImportExportSetting> Settings { get { return _settings; } }

        /// <summary>
        /// When management of settings is enabled in CAD and/or RMS, this will be a list of the settings that the user
        /// will be allowed to change.  The designer should specify a list of applicable subkey values (i.e.  SERVER, ENABLED, etc.)
        /// </summary>
        public List<string> EditableSettings { get { return _editableSettings; } set { _editableSettings = value; } }

        /// <summary>
        /// Indicates if the export plugin is to internally handle the data package delivery process.
        /// Normally False, this should only be true to handle exceptional cases for which normal data delivery methods are not appropriate.
        /// </summary>
        public bool DeliverPackageInternally { get { return _deliverPackageInternally; } }

        /// <summary>
        /// Applies only in debug mode.  This tells the exporter to save import files to disk for debug purposes.
        /// </summary>
        public bool SaveExportFiles { get { return _saveExportFiles; } set { _saveExportFiles = value; } }

        /// <summary>
        /// The disk location to where the plugin will write export files in debug mode.
        /// </summary>
        public string ExportFolder
        {
            get { return _exportFolder; }
            set
            {
                _exportFolder = value;
                // A trailing backslash is ensured because file names are concatenated directly
                // onto this folder.
                if (!_exportFolder.EndsWith(@"\"))
                    _exportFolder += @"\";
            }
        }

        /// <summary>
        /// Used to pre-load the Xslt transformation file that will be used to transform ZALVERO data into external system format.
        /// </summary>
        public string XsltFolder { set { _xsltFolder = value; } }

        /// <summary>
        /// This method is used for an export operation.  The data will be streamed out of ZALVERO and passed to the external system via the assigned delivery method.
        /// </summary>
        /// <param name="caseNumber">The full case number of the case to be transferred in the submission's data delivery package and delivered via the assigned delivery method.</param>
        /// <returns></returns>
        public DeliveryPackage Export(string caseNumber)
        {
            // The pending submission is found using the arrest case type and this plugin's
            // submission type. Its id selects the Submit record that GetPackage reads.
            string submitId = string.Empty;
            SubmissionStatus submStatus;
            using (SubmissionManager subMan = new SubmissionManager(_quasaLin))
            {
                submitId = subMan.GetPendingSubmissionRecord(caseNumber, CaseType.Arrest, _submissionType).SubmissionId;
            }
            // Preset only because the overload takes it by ref. That overload overwrites it.
            submStatus = SubmissionStatus.Processing;
            return Export(caseNumber, submitId, ref submStatus);
        }

        /// <summary>
        /// Transforms the data for a given case/submission, and fires the exported data back to the calling window(ZALVERO-NG) using the export results event.
        /// </summary>
        /// <param name="caseNumber">The full case number of the case to be transferred in the submission's data delivery package and delivered via the assigned delivery method.</param>
        /// <param name="submissionId">The submission id of the submission record to be used in this export.  If not passed or invalid, results are undefined.</param>
        /// <param name="submissionStatus">The status of the export after this function returns.  (SubmissionStatus.Processing (4) if the function is successful.  SubmissionStatus.Processing(4) data is transformed and delivered.  Errors occurred during the transform.</param>
        /// <returns>A DeliveryPackage object containing the transformed data as a stream and/or a list of any errors encountered in the process.</returns>
        public DeliveryPackage Export(string caseNumber, string submissionId, ref SubmissionStatus submissionStatus)
        {
            // The status is set to Processing on every call, even when the package comes back
            // with errors. Failures are reported only through the package's error list and the
            // notification.
            WriteDebugFilesToDisk(PluginId, @"--------------------", "public Export(" + caseNumber + ")", "Processing...");

            // create default status
            submissionStatus = SubmissionStatus.Processing;

            // create the delivery package
            DeliveryPackage package = GetPackage(caseNumber, submissionId);
            // return the delivery package
            return package;
        }

        /// <summary>
        /// Not used for export plugins.  Provided for future expansion.
        /// </summary>
        /// <param name="submission">The submission record that contains information about the export.  The DeliveryMethod and CaseNumber are in this submission record as attributes on the record.</param>
        /// <param name="submissionStatus">The status of the export after this function returns.</param>
        /// <returns>Return values are undefined/indeterminate at this time.</returns>
        public DeliveryPackage ExportWithSubmit(Submit submission, ref SubmissionStatus submissionStatus)
        {
            return null;
        }

        /// <summary>
        /// Utilizes the web service to validate the data in the current case.  Any errors found are returned to the caller as a List of ImportExportError objects.
        /// This function is used by the CIS system if "Check Errors" buttons are enabled.
        /// </summary>
        /// <param name="sinNumber">The SIN to be validated.</param>
        /// <returns>List of ImportExportError objects that represent validation errors, if any.  The list will contain no entries when the web service validation succeeds.</returns>
        public List<ImportExportError> GetErrors(string sinNumber)
        {
            string resultData = string.Empty;
            List<ImportExportError> returnList = null;

            WriteDebugFilesToDisk(PluginId, @"--------------------", "public GetErrors(" + sinNumber + ")", "ExportCase");
            // Runs the full extraction, transform and validation. The transformed XML is discarded
            // and only the errors are returned. The agency activation and case-date checks made in
            // GetPackage are not part of this list.
            ExportCase(sinNumber, out resultData, out returnList);
            WriteDebugFilesToDisk(PluginId, @"--------------------", "public GetErrors(" + sinNumber + ")", "after ExportCase");

            return returnList;
        }

        /// <summary>
        /// Raised when an export fails and when the debug file names a missing folder or cannot be
        /// read.
        /// </summary>
        public event SendNotificationEventHandler SendNotification;

        #region "IGeneric Interface Implemented Methods and Properties"
        /// <summary>
        /// This property is implemented to satisfy the IGenericInterface interface.
        /// PluginId is an internal ID used to uniquely identify the plugin. This ID should never change.
        /// </summary>
        public string PluginId { get { return _ExportPluginId; } }

        /// <summary>
        /// This property is implemented to satisfy the IGenericInterface interface.
        /// Description is a value that is written to log files to help identify export plugins.
        /// </summary>
        public string Description { get { return _PluginDescription; } }

        /// <summary>
        /// This property is implemented to satisfy the IGenericInterface interface.
        /// This value is used by the transition layer to determine if this plugin is being utilized as an export, import, or bi-directional entity.
        /// </summary>
        public DataDirectionType DataDirection { get { return _dataDirection; } }

        /// <summary>
        /// This property is implemented to satisfy the IGenericInterface interface.
        /// ZalveroSystem member contains the system ID to limit the scope of object retrieval.
        /// </summary>
        public string ZalveroSystem { get { return _systemId; } set { _systemId = value; } }

        /// <summary>
        /// This property is implemented to satisfy the IGenericInterface interface.
        /// Returns the most recent errorMessage within this import/export component.
        /// </summary>
        public string ErrorMessage { get { return _errorMessage; } }

        /// <summary>
        /// This property is implemented to satisfy the IGenericInterface interface.
        /// Returns the DBHelper object that we can use to communicate with ZALVERO database.
        /// Although this plugin doesn't use the database directly, it needs to set the DBHelper object to satisfy the IGenericInterface interface.
        /// </summary>
        public DBHelper DatabaseHelper { get { return _dbHelper; } set { _dbHelper = value; } }

        /// <summary>
        /// This method is implemented to satisfy the IGenericInterface interface.
        /// Call into this method to tell the export component that initialization is to occur.
        /// Allows us to set the environment object.
        /// </summary>
        /// <param name="environment">This parameter defines the QuasaLin object.</param>
        public void Initialize(QuasaLin environment)
        {
            Initialize(environment, false);
        }

        /// <summary>
        /// Perform initialization from the export interface and allow the user to
        /// indicate whether the export interface will start the InterfacePoller object.
        /// </summary>
        /// <param name="environment">This parameter defines the QuasaLin object.  This object
        /// gets data into DataFiles object, Records object, and ULFInfo object.</param>
        /// <param name="startInterfacePoller">This parameter indicates whether the export interface
        /// will start the InterfacePoller object.</param>
        public void Initialize(QuasaLin environment, bool startInterfacePoller)
        {
            // Order matters. The environment must be set before DBHelper, CustomInitialization and
            // LoadXmlFiles, which all read it. CustomInitialization throws when PELDEVEX is not active
            // for complaints, so no files are read and no stylesheet is compiled. The poller is
            // marked Ok and started only after every step has succeeded.
            _quasaLin = environment;

            if (startInterfacePoller)
            {
                _interfacePoller = new InterfacePoller(_quasaLin);
                _interfacePoller.InterfaceType = enInterfaceType.enitExportService;

                // This assembly's file version is reported as the interface version.
                using (AssemblyInfo aInfo = new AssemblyInfo(Assembly.GetExecutingAssembly()))
                {
                    _interfacePoller.InterfaceVersion = aInfo.FileVersion;
                }
            }

            _dbHelper = new DBHelper(_quasaLin);
            CustomInitialization();
            LoadXmlFiles();

            _zalveroToStateXslTransform = new XslCompiledTransform();
            // XsltSettings(false, true) disables the document() function and allows script blocks.
            // The stylesheet is read from a string and so has no base URI of its own. Relative
            // include or import paths would not resolve against the stylesheet folder, which is
            // why LoadXmlFiles replaces the work-folder token with the real path first.
            _zalveroToStateXslTransform.Load(new XmlTextReader(new StringReader(_xslTransform)), new XsltSettings(false, true), new XmlUrlResolver());

            if (!string.IsNullOrEmpty(_xslBusinessRules))
            {
                _stateValidationXslTransform = new XslCompiledTransform();
                // Default settings: neither script nor document() is allowed in the validation
                // stylesheet.
                _stateValidationXslTransform.Load(new XmlTextReader(new StringReader(_xslBusinessRules)), new XsltSettings(), new XmlUrlResolver());
            }

            if (startInterfacePoller)
            {
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enISActive);
                _interfacePoller.StartTimer();
            }
        }

        /// <summary>
        /// This property is implemented to satisfy the IGenericInterface interface.
        /// Calling code will "set it", and then call the Initialize method in order to place the export plugin into debug mode.
        /// </summary>
        public bool DebugMode { set { _debugMode = value; } }

        /// <summary>
        /// This property is implemented to satisfy the IGenericInterface interface.
        /// Calling code will "set it", and then call the Initialize method in order to place the export plugin into debug mode.
        /// </summary>
        public string DebugFolder { get { return ExportFolder; } set { ExportFolder = value; } }

        /// <summary>
        /// This property is implemented to satisfy the IGenericInterface interface.
        /// Calling code will "set it", and then call the Initialize method in order to place the export plugin into debug mode.
        /// </summary>
        public bool UseVB6Logging {
            get { return _useVB6Logging; }
            set { _useVB6Logging = value; }
        }
        #endregion

        #region "Helper Functions"
        /// <summary>
        /// Loads the XML transformation documents into private string variables.  Appropriate data is taken from
        /// those documents to seed the delivery method, settings, and property stores of this plugin.
        /// All files used by this plugin are read at this time.  The files are valdiated to contain appropriate data for successful transfomations.
        /// Settings are customizable in the DataSchemaSettings XSD file and the PELDEVEXComplaint.xslt file.  Refer to the XSD for documentation on what settings exist
        /// and to what they pertain. 
        /// This method affects several private variables:  _exportFolder, _xsltFolder, _settings, _xslTransform, _xsdDataSchema, _submissionType, _submissionSuccessStatus, and _editableSettings
        /// </summary>
        private void LoadXmlFiles()
        {
            // The common-files path is used only when XsltFolder was not set before Initialize. A
            // value set through XsltFolder is not normalized, so it must end with a backslash,
            // because file names are appended to it directly.
            if (_xsltFolder == string.Empty)
            {
                _xsltFolder = _quasaLin.CmnFilesPath + _XsltFolderPath;
            }

            using (FileHelper fh = new FileHelper())
            {
                _xslTransform = fh.ReadFile(_xsltFolder + _XsltFile);
                // An empty read result, whatever its cause, stops initialization with this
                // exception.
                if (_xslTransform == string.Empty)
                {
                    throw new Exception(_ExportPluginId + " transformation file (" + _XsltFile + ") must be in folder " + _xsltFolder);
                }
                // Every occurrence of the work-folder token in the stylesheet text is replaced
                // with the folder it was loaded from, before it is compiled.
                _xslTransform = _xslTransform.Replace(_XsltWorkFolderToken, _xsltFolder);

                // The schema text is only checked here to confirm the file exists. Validation in
                // ExportCase reads the schema again from its path.
                if (!string.IsNullOrEmpty(_XsdFile))
                {
                    _xsdDataSchema = fh.ReadFile(_xsltFolder + _XsdFile);
                    if (_xsdDataSchema == string.Empty)
                    {
                        throw new Exception(_ExportPluginId + " schema file (" + _XsdFile + ") must be in folder " + _xsltFolder);
                    }
                }

                if (!string.IsNullOrEmpty(_ValidationXslFile))
                {
                    _xslBusinessRules = fh.ReadFile(_xsltFolder + _ValidationXslFile);
                    if (_xslBusinessRules == string.Empty)
                    {
                        throw new Exception(_ExportPluginId + " validation file (" + _ValidationXslFile + ") must be in folder " + _xsltFolder);
                    }
                }
            }
        }

        /// <summary>
        /// Splits the validator's report on "\r" only, so a "\n" stays at the start of the next
        /// piece. Pieces that are blank after trimming are skipped. Example: "a\r\nb\r" gives "a",
        /// "\nb" and "", so two errors, the second keeping its leading newline. Each error gets
        /// ErrorId "-1" and field "(XSD)". An empty report gives an empty list.
        /// </summary>
        private List<ImportExportError> GetXsdErrorList(string validationReportFromXsd)
        {
            List<ImportExportError> returnList = new List<ImportExportError>();

            if (validationReportFromXsd != "")
            {
                string[] errorLines = new string[1] { "\r" };
                string[] resultContent = validationReportFromXsd.Split(errorLines, System.StringSplitOptions.None);
                foreach (string errLine in resultContent)
                {
                    if (errLine.Trim().Length > 0)
                    {
                        ImportExportError anError = new ImportExportError();
                        anError.ErrorId = "-1";
                        anError.ErrorDescription = errLine;
                        anError.ErrorField = "(XSD)";
                        anError.ErrorLocation = "";
                        returnList.Add(anError);
                    }
                }
            }

            return returnList;
        }


        /// <summary>
        /// Runs during Initialize and may raise SendNotification, so handlers must be attached
        /// before Initialize is called. A PeldevexComplaint.Debug.on file in the data folder whose text
        /// is an existing folder turns on debug mode and saving of export files, and replaces any
        /// ExportFolder set earlier. Problems reading that file are logged and do not stop
        /// initialization.
        /// </summary>
        private void CustomInitialization()
        {
            using (Utilities bUtil = new Utilities(_quasaLin))
            {
                if (!bUtil.IsPELDEVEXActive(CaseType.Complaint, ""))
                {
                    throw new Exception(string.Format("PELDEVEX has not been activated for Complaints.  {0}", bUtil.ErrorMessage).Trim());
                }
            }

            //get the folder path for debug files from the file in the data folder
            try
            {
                string debugFilePath = Path.Combine(_quasaLin.Disk(1), "PeldevexComplaint.Debug.on");
                if (File.Exists(debugFilePath))
                {
                    string debugFolder = string.Empty;
                    try
                    {
                        debugFolder = File.ReadAllText(debugFilePath);
                        debugFolder = debugFolder.Trim();
                        if (!string.IsNullOrEmpty(debugFolder) && Directory.Exists(debugFolder))
                        {
                            _saveExportFiles = true;
                            _debugMode = true;
                            if (!debugFolder.EndsWith(@"\"))
                                debugFolder += @"\";
                            // Written to the field directly rather than through ExportFolder, so
                            // the trailing backslash is added just above.
                            _exportFolder = debugFolder;
                        }
                        else
                        {
                            EventLog logFile = new EventLog();
                            logFile.Source = "PeldevexComplaint PlugIn";
                            logFile.WriteEntry("PeldevexComplaint Debug file contains non-existant folder-" + debugFolder);
                            logFile.Dispose();

                            SendNotification(NotificationEventType.Information, "PeldevexComplaint Debug file contains non-existant folder-" + debugFolder, NotificationCaseType.None, string.Empty, string.Empty);
                        }
                    }
                    catch (Exception debugErr)
                    {
                        EventLog logFile = new EventLog();
                        logFile.Source = "PeldevexComplaint PlugIn";
                        logFile.WriteEntry("Error reading debug file-" + debugErr.ToString());
                        logFile.Dispose();

                        SendNotification(NotificationEventType.Information, "Error reading debug file-" + debugErr.ToString(), NotificationCaseType.None, string.Empty, string.Empty);
                    }
                }
            }
            catch (Exception debugException)
            {
                EventLog logFile = new EventLog();
                logFile.Source = "PeldevexComplaint PlugIn";
                logFile.WriteEntry("Error looking for debug file-" + debugException.ToString());
                logFile.Dispose();
            }



        }


        /// <summary>
        /// Uses the first matching offense only. When nothing matches, caseNumber and
        /// sequenceNumber keep the values passed in.
        /// </summary>
        private bool GetCaseNumberFromSIN(string sinNumber, ref string caseNumber, ref string sequenceNumber)
        {
            bool retVal = false;

            using (OffensExDALC jObj = new OffensExDALC(_quasaLin.DataFilePath(BaseFileName.OFFENSEX), " ", true, BtrFileMode.Normal, -1, " "))
            {
                OffensEx searchObj = new OffensEx { AutoTrimFields = true, SIN = sinNumber };
                List<OffensEx> oList = jObj.GetList(searchObj, 3);
                if (oList.Count > 0)
                {
                    oList[0].AutoTrimFields = true;
                    caseNumber = oList[0].CaseNum;
                    sequenceNumber = oList[0].Seq;
                }

                if (searchObj != null)
                {
                    searchObj.Dispose();
                    searchObj = null;
                }
            }

            return retVal;
        }

        private QuaveVik.Zalvero.Rms.Arrest.ArrestExportReport GetExport(string caseNumber)
        {
            QuaveVik.Zalvero.Rms.Arrest.ArrestReportExtractor extractor = new QuaveVik.Zalvero.Rms.Arrest.ArrestReportExtractor(_quasaLin, SubmissionType.PELDEVEXComplaint, true);
            QuaveVik.Zalvero.Rms.Arrest.Objects.ArrestReport report = extractor.GetArrestData(caseNumber, false, "", "|IMAGES|NARRATIVES|MASTERNAMES|", false, true);

            ArrestExportReport export = new ArrestExportReport(report);

            return export;
        }

        private QuaveVik.Zalvero.Rms.Arrest.Objects.ArrestReport GetArrestReport(string caseNumber)
        {
            QuaveVik.Zalvero.Rms.Arrest.ArrestReportExtractor extractor = new QuaveVik.Zalvero.Rms.Arrest.ArrestReportExtractor(_quasaLin, SubmissionType.PELDEVEXComplaint, true);
            QuaveVik.Zalvero.Rms.Arrest.Objects.ArrestReport report = extractor.GetArrestData(caseNumber, false, "", "|IMAGES|NARRATIVES|MASTERNAMES|", false, true);

            return report;
        }

        /// <summary>
        /// Returns null when the report has no case number. ExportCase then skips XSD validation,
        /// and GetPackage leaves the package data null and reports it as a failure.
        /// </summary>
        private string GetTransformedCase(ArrestExportReport export)
        {
            string genericXml = string.Empty;
            string transformedData = string.Empty;

            WriteDebugFilesToDisk(PluginId, @"", "GetTransformedCase", "export.ArrestReport.CaseNumber=" + export.ArrestReport.CaseNumber);
            if (string.IsNullOrEmpty(export.ArrestReport.CaseNumber))
            {
                return null;
            }

            WriteDebugFilesToDisk(PluginId, @"", "GetTransformedCase", "using (FileHelper...");
            using (FileHelper fh = new FileHelper())
            {
                using (ObjectSerializer os = new ObjectSerializer())
                {
                    WriteDebugFilesToDisk(PluginId, @"", "GetTransformedCase", "genericXml = os.SerializeObjectToXML(export);");
                    try
                    {
                        // When serialization fails, officer signatures are cleared and
                        // serialization is retried only so the debug log shows whether signatures
                        // were the cause. The original exception is rethrown even if the retry
                        // succeeds. The export object keeps its cleared signatures.
                        genericXml = os.SerializeObjectToXML(export);
                    }
                    catch (Exception serializorErr)
                    {
                        WriteDebugFilesToDisk(PluginId, @"", "GetTransformedCase", "Error extracting generic XML: " + serializorErr.Message + "\nInner Exception: " + serializorErr.InnerException + "\n" + serializorErr.StackTrace);
                        //debugging serialization
                        try
                        {
                            foreach (QuaveVik.Zalvero.DataObjects.Officer anOfficer in export.ArrestReport.Officers)
                            {
                                anOfficer.OfficerSignatures.Clear();
                            }
                            genericXml = os.SerializeObjectToXML(export);
                        }
                        catch (Exception serializorNoSigErr)
                        {
                            WriteDebugFilesToDisk(PluginId, @"", "GetTransformedCase", "Error extracting generic XML even w/o signature: " + serializorNoSigErr.Message + "\nInner Exception: " + serializorNoSigErr.InnerException + "\n" + serializorNoSigErr.StackTrace);
                        }
                        throw serializorErr;
                    }
                    if (_saveExportFiles && !string.IsNullOrEmpty(_exportFolder))
                    {
                        // The debug file names use the first offense's SIN, which after
                        // ExportCase's filter is the exported offense. An empty offense list would
                        // throw here.
                        fh.OverwriteFile(_exportFolder + export.ArrestReport.Offenses[0].SIN + "_Zalvero.xml", genericXml);
                    }

                    using (Transform t = new Transform())
                    {
                        WriteDebugFilesToDisk(PluginId, @"", "GetTransformedCase", "transformedData = t.Execute(genericXml, _zalveroToStateXslTransform);");
                        try
                        {
                            transformedData = t.Execute(genericXml, _zalveroToStateXslTransform);
                        }
                        catch (Exception transfomErr)
                        {
                            WriteDebugFilesToDisk(PluginId, @"", "GetTransformedCase", "Error transforming to PELDEVEX XML: " + transfomErr.Message + "\n" + transfomErr.StackTrace);
                            throw transfomErr;
                        }
                    }
                    // The declaration is added after the transform, so it is part of the saved
                    // file, the XSD-validated text and the packaged data.
                    transformedData = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + transformedData;
                    WriteDebugFilesToDisk(PluginId, @"", "GetTransformedCase", "finished transforming data");

                    if (_saveExportFiles && !string.IsNullOrEmpty(_exportFolder))
                    {
                        fh.OverwriteFile(_exportFolder + export.ArrestReport.Offenses[0].SIN + _ExportFileExtension, transformedData);
                    }
                }
            }
            return transformedData;
        }

        private void ExportCase(string sinNumber, out string resultData, out List<ImportExportError> errorList)
        {
            ImportExportError anError = new ImportExportError();

            // Cleared before the lookup because GetCaseNumberFromSIN leaves its ref arguments
            // untouched when no offense matches. Without this, a SIN that is not found would reuse
            // the previous export's case and sequence numbers.
            _caseNumber = string.Empty;
            _sequenceNumber = string.Empty;

            WriteDebugFilesToDisk(PluginId, sinNumber, "ExportCase", "GetCaseNumberFromSIN");
            GetCaseNumberFromSIN(sinNumber, ref _caseNumber, ref _sequenceNumber);

            WriteDebugFilesToDisk(PluginId, sinNumber, "ExportCase", "GetExport(" + _caseNumber + ")");
            ArrestExportReport export = GetExport(_caseNumber);

            WriteDebugFilesToDisk(PluginId, sinNumber, "ExportCase", "Keep only this SIN's offense. (#offenses=" + export.ArrestReport.Offenses.Count + ")");
            /*should be only one offense found in the export*/
            for (int i = export.ArrestReport.Offenses.Count - 1; i >= 0; i--)
            {
                if (export.ArrestReport.Offenses[i].SIN != sinNumber)
                {
                    export.ArrestReport.Offenses.RemoveAt(i);
                }
            }
            WriteDebugFilesToDisk(PluginId, sinNumber, "ExportCase", "This SIN's offense. (remaining #offenses=" + export.ArrestReport.Offenses.Count + ")");


            WriteDebugFilesToDisk(PluginId, sinNumber, "ExportCase", "Keep only SIN's complaint narrative. (#narratives=" + export.ArrestReport.Narratives.Count + ")");
            // Keeps only narratives whose Id starts with "*" and, with every asterisk removed,
            // equals this offense's sequence number. With sequence "2": "*2" and "**2" are kept,
            // "*3" is dropped, and "2" is dropped because it has no asterisk. Iterating backwards
            // keeps RemoveAt from skipping entries.
            for (int i = export.ArrestReport.Narratives.Count - 1; i >= 0; i--)
            {
                QuaveVik.Zalvero.DataObjects.Narrative aNarr = export.ArrestReport.Narratives[i];
                if (aNarr.Id.StartsWith("*"))
                {
                    if (aNarr.Id.Replace("*", "") != _sequenceNumber)
                    {
                        export.ArrestReport.Narratives.RemoveAt(i);
                    }
                }
                else
                {
                    export.ArrestReport.Narratives.RemoveAt(i);
                }
            }
            WriteDebugFilesToDisk(PluginId, sinNumber, "ExportCase", "SIN's complaint narrative. (remaining #narratives=" + export.ArrestReport.Narratives.Count + ")");

            WriteDebugFilesToDisk(PluginId, sinNumber, "ExportCase", "GetTransformedCase");
            // May be null. See GetTransformedCase.
            resultData = GetTransformedCase(export);
            errorList = new List<ImportExportError>();

            WriteDebugFilesToDisk(PluginId, sinNumber, "ExportCase", "Check for valid smartcode");
            // The statute-code checks use the first remaining offense, so at least one offense
            // must survive the SIN filter. The three checks are independent: one offense can add
            // an error for a blank code, one for no matching record, and one for any matching
            // record with Visibility "X".
            using (ChapSecDALC csObj = new ChapSecDALC(_quasaLin.DataFilePath(BaseFileName.CHAPSEC), " ", true, BtrFileMode.Normal, -1, " "))
            {
                bool isNotVisible = false;
                QuaveVik.Zalvero.DataObjects.Offense aOffense = export.ArrestReport.Offenses[0];
                List<QuaveVik.Zalvero.Common.Objects.ChapSec> smartCodeRecord;
                using (QuaveVik.Zalvero.Common.Objects.ChapSec searchObj = new QuaveVik.Zalvero.Common.Objects.ChapSec())
                {
                    searchObj.SmartCode = aOffense.SmartCode;
                    smartCodeRecord = csObj.GetList(searchObj, 4);
                    foreach (QuaveVik.Zalvero.Common.Objects.ChapSec smartCode in smartCodeRecord)
                    {
                        if (smartCode.Visibility == "X")
                        {
                            isNotVisible = true;
                        }
                    }
                }
                if (aOffense.SmartCode.Trim().Length == 0)
                {
                    anError = new ImportExportError("No SmartCode in offense " + aOffense.SequenceNumber + " of case " + _caseNumber);
                    errorList.Add(anError);
                }
                if (smartCodeRecord.Count == 0)
                {
                    anError = new ImportExportError("SmartCode " + aOffense.SmartCode + " not found in state laws.");
                    errorList.Add(anError);
                }
                if (isNotVisible)
                {
                    anError = new ImportExportError("SmartCode " + aOffense.SmartCode + " is flagged as 'Not Visible'");
                    errorList.Add(anError);
                }
            }

            WriteDebugFilesToDisk(PluginId, sinNumber, "ExportCase", "Validate against XSD");
            // Runs only when the transform produced text. The document is checked against the
            // schema file on disk under the state namespace.
            if (!string.IsNullOrEmpty(_XsdFile) && !string.IsNullOrEmpty(resultData))
            {
                XsdValidator v = new XsdValidator();
                string validationReportFromXsd = v.ValidateXmlToXsd(resultData, _xsltFolder + _XsdFile, _XsdNamespace);
                errorList.AddRange(GetXsdErrorList(validationReportFromXsd));
            }

            WriteDebugFilesToDisk(PluginId, sinNumber, "ExportCase", "Validate against XSL");
            if (!string.IsNullOrEmpty(_ValidationXslFile) && !string.IsNullOrEmpty(resultData))
            {
                using (Transform t = new Transform())
                {
                    string xmlErrors = t.Execute(resultData, _stateValidationXslTransform);
                    errorList.AddRange(GetExportErrors(xmlErrors));
                }
            }
            WriteDebugFilesToDisk(PluginId, sinNumber, "ExportCase", "#Errors = " + errorList.Count);
            // Each error is written to the debug log, with its ErrorId in the method-name column.
            foreach (ImportExportError err in errorList)
            {
                WriteDebugFilesToDisk(PluginId, sinNumber, err.ErrorId, err.ErrorDescription);
            }
        }

        private List<ImportExportError> GetExportErrors(string xml)
        {
            List<ImportExportError> returnList = new List<ImportExportError>();
            return returnList;
        }

        /// <summary>
        /// Writes only in debug mode with an export folder set. Any write error is swallowed so
        /// logging cannot break an export. _useVB6Logging chooses between the two file names. The
        /// case number is left-aligned in a 20-character column: "A1" is followed by 18 spaces.
        /// </summary>
        private void WriteDebugFilesToDisk(string pluginID, string caseNumber, string methodName, string errorMessage)
        {
            try
            {
                if (_debugMode && (!string.IsNullOrWhiteSpace(_exportFolder)))
                {
                    using (FileHelper fh = new FileHelper())
                    {
                        if (_useVB6Logging)
                        {
                            fh.AppendToFile(Path.Combine(_exportFolder, pluginID + @"_vb6Debug.txt"),
                                string.Format("{0:d} {0:t}", DateTime.Now) + "  "
                                + string.Format("{0,-20}", caseNumber) + " "
                                + methodName + ": "
                                + errorMessage);
                        }
                        else
                        {
                            fh.AppendToFile(Path.Combine(_exportFolder, pluginID + @"_debug.txt"),
                                string.Format("{0:d} {0:t}", DateTime.Now) + "  "
                                + string.Format("{0,-20}", caseNumber) + " "
                                + methodName + ": "
                                + errorMessage);
                        }
                    }
                }
            }
            catch (Exception) { /*File write error, continue on*/}
        }
        /// <summary>
        /// Same layout as the other overload, with the message type added in a left-aligned
        /// 17-character column.
        /// </summary>
        private void WriteDebugFilesToDisk(string pluginID, string caseNumber, string methodName, string errorMessage, NotificationEventType messageType)
        {
            try
            {
                if (_debugMode && (!string.IsNullOrWhiteSpace(_exportFolder)))
                {
                    using (FileHelper fh = new FileHelper())
                    {
                        if (_useVB6Logging)
                        {
                            fh.AppendToFile(Path.Combine(_exportFolder, pluginID + @"_vb6Debug.txt"),
                                string.Format("{0:d} {0:t}",DateTime.Now) + "  "
                                + string.Format("{0,-20}",caseNumber) + " "
                                + string.Format("{0,-17}", messageType) + " "
                                + methodName + ": " 
                                + errorMessage);
                        }
                        else
                        {
                            fh.AppendToFile(Path.Combine(_exportFolder, pluginID + @"_debug.txt"),
                                string.Format("{0:d} {0:t}",DateTime.Now) + "  "
                                + string.Format("{0,-20}",caseNumber) + " "
                                + string.Format("{0,-17}", messageType) + " "
                                + methodName + ": " 
                                + errorMessage);
                        }
                    }
                }
            }
            catch (Exception) { /*File write error, continue on*/}
        }

        #endregion

        /// <summary>
        /// The value arriving here as caseNumber is passed to ExportCase, which treats it as the
        /// SIN (offense identifier) and looks up the real case number into _caseNumber. The package
        /// name and debug file names use the SIN; notifications and messages use _caseNumber.
        /// </summary>
        private DeliveryPackage GetPackage(string caseNumber, string submissionId)
        {
            DeliveryPackage package = new DeliveryPackage();
            string resultData = string.Empty;
            string validationData = string.Empty;
            List<ImportExportError> errors = null;

            /*get the submit record*/
            Submit sRecord = null;

            try
            {
                WriteDebugFilesToDisk(PluginId, caseNumber, "GetPackage", "top");
                using (SubmitDALC sObj = new SubmitDALC(_quasaLin.DataFilePath(BaseFileName.SUBMIT), " ", true, BtrFileMode.Normal, -1, " "))
                {
                    Submit searchObj = new Submit { SubmissionId = submissionId };
                    if (sObj.Get(ref searchObj, 0))
                    {
                        searchObj.AutoTrimFields = true;
                        sRecord = searchObj;
                    }
                }


                package.Name = caseNumber + _ExportFileExtension;

                WriteDebugFilesToDisk(PluginId, caseNumber, "GetPackage", "ExportCase");
                ExportCase(caseNumber, out resultData, out errors);


                WriteDebugFilesToDisk(PluginId, caseNumber, "GetPackage", "package.Data = fh.WriteStringToStream(resultData);");
                // Data is set only when the transform produced text. A null Data is treated as a
                // failure further down.
                if (!string.IsNullOrEmpty(resultData))
                {
                    using (FileHelper fh = new FileHelper())
                    {
                        package.Data = fh.WriteStringToStream(resultData);
                    }
                }

                WriteDebugFilesToDisk(PluginId, caseNumber, "GetPackage", "set package ContentType");
                package.ContentType = _ExportContentType;

                using (Utilities bUtil = new Utilities(_quasaLin))
                {
                    WriteDebugFilesToDisk(PluginId, caseNumber, "GetPackage", "Utilities.IsPELDEVEXActive");
                    // This repeats the activation check made in CustomInitialization, this time
                    // for the agency on the submission record. Troop is read from the Submit
                    // record, so submissionId must match an existing record.
                    if (!bUtil.IsPELDEVEXActive(CaseType.Complaint, sRecord.Troop))
                    {
                        errors.Add(new ImportExportError(
                            string.Format("PELDEVEX has not been activated for Complaints{0}{1}.  {2}",
                            string.IsNullOrWhiteSpace(sRecord.Troop) ? "" : " for agency ",
                            sRecord.Troop,
                            bUtil.ErrorMessage
                            ).Trim())
                        );
                    }
                    else
                    {
                        WriteDebugFilesToDisk(PluginId, caseNumber, "GetPackage", "Utilities.GetCaseDate and Utilities.IsPELDEVEXActiveForThisCaseDate");
                        // _caseNumber is only filled by ExportCase, so this date lookup must stay
                        // after the ExportCase call. Moving it earlier would query with the value
                        // from the previous export or an empty string. _caseNumber is the arrest that
                        // holds the SIN's offense, so the date is the arrest's.
                        string caseDate = bUtil.GetCaseDate(_caseNumber, CaseType.Arrest);
                        if (!bUtil.IsPELDEVEXActiveForThisCaseDate(CaseType.Complaint, caseDate, sRecord.Troop))
                        {
                            string dtString = DateTimeHelper.ConvertToANSIDate(caseDate, "yyyyMMdd");
                            errors.Add(new ImportExportError(
                                string.Format("SIN {0} for arrest {1} dated {2} is not valid for submission based on when PELDEVEX Complaints were activated{3}{4}.  {5}",
                                sRecord.Casenumber,
                                _caseNumber,
                                dtString,
                                string.IsNullOrWhiteSpace(sRecord.Troop) ? "" : " for agency ",
                                sRecord.Troop,
                                bUtil.ErrorMessage
                                ).Trim())
                            );
                        }
                    }
                }

                WriteDebugFilesToDisk(PluginId, caseNumber, "GetPackage", "attach errors to package");
                package.Errors = errors;

                WriteDebugFilesToDisk(PluginId, caseNumber, "GetPackage", "save export files for debug");
                // Any error file from an earlier run is deleted first, so a clean run does not
                // leave a stale error file behind. A delete failure is ignored. A new file is
                // written only when this run has errors.
                if (_saveExportFiles && (!string.IsNullOrEmpty(_exportFolder)))
                {
                    string errorFile = _exportFolder + caseNumber + @"_errors.txt";
                    if (File.Exists(errorFile))
                    {
                        try
                        {
                            File.Delete(errorFile);
                        }
                        catch { /* ignore */ }
                    }

                    if (package.Errors.Count > 0)
                    {
                        using (ObjectSerializer os = new ObjectSerializer())
                        {
                            validationData = os.SerializeObjectToXML(package.Errors);
                        }
                        using (FileHelper fh = new FileHelper())
                        {
                            fh.OverwriteFile(errorFile, validationData);
                        }
                    }
                }

                // A package counts as failed when it has no data or any error at all. When both
                // are true, the validation message replaces the streaming message in
                // _errorMessage, because it is assigned second.
                if (package.Data == null || package.Errors.Count > 0)
                {
                    if (package.Data == null)
                    {
                        _errorMessage = "Unable to stream out the data for " + _caseNumber;
                        WriteDebugFilesToDisk(PluginId, caseNumber, "GetPackage", _errorMessage);
                    }
                    if (package.Errors.Count > 0)
                    {
                        _errorMessage = "Validation errors exist for " + _caseNumber;
                    }
                    SendNotification(NotificationEventType.Error, "Export of case " + _caseNumber + " failed.  " + _errorMessage, NotificationCaseType.Arrest, _caseNumber, _sequenceNumber);
                    WriteDebugFilesToDisk(PluginId, caseNumber, "GetPackage", _errorMessage);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the lookup, extraction, transform or checks ends up here. It
                // is added to the package's errors and raised as a notification, and the package
                // is still returned with whatever data was set before the failure.
                _errorMessage = ex.Message;
                WriteDebugFilesToDisk(PluginId, caseNumber, "GetPackage", _errorMessage);
                package.Errors.Add(new ImportExportError("Exception caught: " + _errorMessage));
                SendNotification(NotificationEventType.Error, "Export of case " + _caseNumber + " failed.  " + ex.ToString(), NotificationCaseType.Arrest, _caseNumber, _sequenceNumber);
            }

            return package;
        }
    }
}
