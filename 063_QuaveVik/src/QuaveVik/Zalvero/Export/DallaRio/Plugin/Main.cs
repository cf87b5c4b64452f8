/*
 * Exports one racial-profile stop at a time from local records to a remote web service as a
 * NIEM-style XML notification. Initialize loads the plugin's stored settings and delivery method
 * and must run before Export or DeliverPackage, because both depend on the environment and
 * settings it stores. Export goes through GetPackage, which first has ExportCase assemble a
 * CitationExportReport from the submission, RACEPROF, citation and DISPATCH records.
 * GetTransformedCitationData then maps that report into a RacialProfileNotificationType, which is
 * serialized, checked against the XSD and a list of required elements, and stored in a
 * DeliveryPackage. DeliverPackage later posts that object through CTWebServiceHelper. Failures are
 * reported through the SendNotification event and the shared _errorMessage field, and optional
 * debug copies go to the export folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.DataObjects;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Rms.Citation;
using QuaveVik.Zalvero.Rms.Citation.Objects;
using QuaveVik.Zalvero.Xslt;
using QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo;
using Offense = QuaveVik.Zalvero.DataObjects.Offense;
using Officer = QuaveVik.Zalvero.DataObjects.Officer;
using RacialProfileType = QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.RacialProfileType;

namespace QuaveVik.Zalvero.Export.DallaRio.Plugin
{
    /// <summary>
    /// Implements both the export and the plugin contracts. One instance holds the configuration
    /// loaded by Initialize and the single _errorMessage text that every export step writes, so
    /// after several cases that field reflects whichever case failed last.
    /// </summary>
    public class Main : IExport, IPlugin
    {
        #region Variables
        /// <summary>
        /// These identity values are fixed by the constructor; only _systemId has a public setter,
        /// through ZalveroSystem, and it is part of the key used to read the stored settings.
        /// </summary>
        private string _exportPluginId = String.Empty;
        private string _pluginDescription = String.Empty;
        private string _systemId = String.Empty;
        /// <summary>
        /// Holds the most recent failure text. ExportCase, GetPackage, GetTransformedCitationData
        /// and SendNotificationUponErrors all overwrite it, and GetPackage's general catch appends
        /// the earlier value to its own notification.
        /// </summary>
        private string _errorMessage = String.Empty;
        private string _debugFolder = String.Empty;
        private DataDirectionType _dataDirection;
        /// <summary>
        /// May be supplied through DatabaseHelper; GetCitationInfoFromCallInfo creates one on first
        /// use when it is still null and keeps it for later cases.
        /// </summary>
        private DBHelper _dbHelper;
        private bool _debugMode;
        private bool _useVB6Logging;
        private SubmissionType _submissionType;
        private SubmissionStatus _submissionSuccessStatus;
        /// <summary>
        /// Starts as a copy of the empty static dict. The constructor replaces it with the four
        /// known setting keys, and CustomInitialization hands this same instance to _pluginSettings
        /// as its settings dictionary.
        /// </summary>
        private SortedDictionary<string, ImportExportSetting> _settings = new SortedDictionary<string, ImportExportSetting>(dict);
        private ExportServicePluginSettings _pluginSettings;
        private ExportDeliveryMethod _deliveryMethod;
        private List<ExportDeliveryMethod> _deliveryMethodList;
        /// <summary>
        /// Set by CustomInitialization from the SubmissionThrottleValue setting, falling back to 1
        /// when that text is not an integer.
        /// </summary>
        private int _submissionThrottleValue;
        private List<string> _editableSettings;
        private bool _deliverPackageInternally = true;
        /// <summary>
        /// Folder for debug copies. It is written either through ExportFolder, which adds a
        /// trailing backslash, or directly by CustomInitialization from the debug marker file,
        /// which adds none.
        /// </summary>
        private string _exportFolder = String.Empty;
        /// <summary>
        /// When true, ExportCase, GetPackage and DeliverPackageData write debug files into
        /// _exportFolder, and the flag is also passed on to the web service helper.
        /// </summary>
        private bool _saveExportFiles;
        /// <summary>
        /// Folder holding the XSD. When it is still empty at validation time, GetPackage fills it
        /// from the common files path plus _XsltFolderPath and keeps that value.
        /// </summary>
        private string _xsltFolder = String.Empty;
        /// <summary>
        /// Environment stored by Initialize. Every data access, settings read and path lookup goes
        /// through it, so it must be set before any export or delivery.
        /// </summary>
        private QuasaLin _quasaLin;
        private LookupDataManager _lookupDataManager;
        /// <summary>
        /// Only created when Initialize is asked to start the poller.
        /// </summary>
        private InterfacePoller _interfacePoller;

        /// <summary>
        /// Static and never filled, so the field initializer of _settings yields an empty sorted
        /// dictionary until the constructor replaces it.
        /// </summary>
        private static readonly Dictionary<string, ImportExportSetting> dict = new Dictionary<string, ImportExportSetting>();

        // File used for schema validation (if it's blank the export is considered valid with no checking)
        private const string _XsdFile = "racial-profiling.xsd";
        /// <summary>
        /// Target namespace passed to the XSD validator together with _XsdFile; the same URI is
        /// registered for the rp prefix when the notification is serialized.
        /// </summary>
        private const string _XsdNamespace = "http://cjis.ct/niem/racial-profiling/1.0";

        private const string _ValidationXslFile = "";

        // File extension for the resulting output
        private const string _ExportContentType = "object";
        /// <summary>
        /// Appended to the package name, so a name built from ORI, case number and date text gets
        /// .xml at its end.
        /// </summary>
        private const string _ExportFileExtension = ".xml";
        /// <summary>
        /// Relative to _quasaLin.CmnFilesPath and joined by plain concatenation, so it keeps its
        /// trailing backslash and the base path needs to end with one too.
        /// </summary>
        private const string _XsltFolderPath = @"DotNet\Exporter\RacialProfilingV1\";
        #endregion

        #region Events
        /// <summary>
        /// Raised for export failures by GetPackage, GetTransformedCitationData and
        /// SendNotificationUponErrors. It is invoked without a null test, so a handler must be
        /// attached before exporting.
        /// </summary>
        public event SendNotificationEventHandler SendNotification;
        #endregion

        #region Properties
        public string PluginId
        {
            get { return _exportPluginId; }
        }
        public string Description
        {
            get { return _pluginDescription; }
        }
        public DataDirectionType DataDirection
        {
            get { return _dataDirection; }
        }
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
        public bool DebugMode
        {
            set { _debugMode = value; }
        }
        public string DebugFolder
        {
            get { return _debugFolder; }
            // Appends a backslash when it is missing, so C:\Dbg is stored as C:\Dbg\; a null value
            // throws because EndsWith is called on it.
            set
            {
                _debugFolder = value;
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
        #endregion

        #region Publics
        /// <summary>
        /// Same as Initialize(environment, false): loads the configuration without creating any
        /// interface poller.
        /// </summary>
        public void Initialize(QuasaLin environment)
        {
            Initialize(environment, false);
        }
        /// <summary>
        /// Order matters here. The poller is built and given its type and assembly file version
        /// first, CustomInitialization then reads the settings and throws when the plugin is
        /// unconfigured, and only after that is the poller marked Running and its timer started. A
        /// configuration failure therefore leaves the poller created but not started.
        /// </summary>
        public void Initialize(QuasaLin environment, bool startInterfacePoller)
        {
            _quasaLin = environment;
            _lookupDataManager = new LookupDataManager(_quasaLin);

            if (startInterfacePoller)
            {
                _interfacePoller = new InterfacePoller(_quasaLin);
                _interfacePoller.InterfaceType = enInterfaceType.enitRacialProfileExport;
                // The AssemblyInfo wrapper is disposed right after its file version is copied to
                // the poller.
                using (var assemblyInfo = new AssemblyInfo(Assembly.GetExecutingAssembly()))
                {
                    _interfacePoller.InterfaceVersion = assemblyInfo.FileVersion;
                }
            }

            // Call this last since it could use the interface poller
            CustomInitialization();

            // Reached only if CustomInitialization did not throw, so a Running status always
            // follows a successful settings load.
            if (startInterfacePoller)
            {
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Running);
                _interfacePoller.StartTimer();
            }
        }

        // Exporting
        public event ExportResultEventHandler ExportResults;

        public SubmissionType ExportSubmissionType
        {
            get { return _submissionType; }
        }
        public SubmissionStatus SuccessStatus
        {
            get { return _submissionSuccessStatus; }
        }
        /// <summary>
        /// Null until CustomInitialization has parsed the stored settings; SubmitCaseData reads
        /// credentials and the URL from it.
        /// </summary>
        public ExportServicePluginSettings PluginSettings
        {
            get { return _pluginSettings; }
        }
        /// <summary>
        /// Replaced by CustomInitialization with the configured delivery type and web service URL.
        /// </summary>
        public ExportDeliveryMethod DeliveryMethod
        {
            get { return _deliveryMethod; }
            set { _deliveryMethod = value; }
        }
        /// <summary>
        /// Holds only the web service method added by the constructor.
        /// </summary>
        public List<ExportDeliveryMethod> DeliveryMethodsAvailable
        {
            get { return _deliveryMethodList; }
        }
        /// <summary>
        /// Parsed in CustomInitialization: "5" gives 5, while a blank or non-numeric value gives 1.
        /// </summary>
        public int SubmissionThrottleValue
        {
            get { return _submissionThrottleValue; }
        }
        /// <summary>
        /// Returns the live dictionary, not a copy, so a caller that changes it changes the
        /// instance shared with _pluginSettings.
        /// </summary>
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
        public bool SaveExportFiles
        {
            get { return _saveExportFiles; }
            set { _saveExportFiles = value; }
        }
        public string ExportFolder
        {
            get { return _exportFolder; }
            // Adds the trailing backslash because GetPackage and WriteDebugFilesToDisk build file
            // names by concatenation; for example, D:\Out plus C100_errors.txt gives
            // D:\Out\C100_errors.txt.
            set
            {
                _exportFolder = value;
                if (!_exportFolder.EndsWith(@"\"))
                {
                    _exportFolder += @"\";
                }
            }
        }
        /// <summary>
        /// Overrides the XSD folder. It is joined directly to _XsdFile, so the value needs its
        /// trailing separator.
        /// </summary>
        public string XsltFolder
        {
            set { _xsltFolder = value; }
        }

        /// <summary>
        /// Convenience overload with no submission id; it seeds a local status with Failed and
        /// discards the status afterwards.
        /// </summary>
        public DeliveryPackage Export(string caseNumber)
        {
            SubmissionStatus tempStatus = SubmissionStatus.Failed;
            return Export(caseNumber, string.Empty, ref tempStatus);
        }
        /// <summary>
        /// Delegates to GetPackage, which reads the status after the case export and may set it to
        /// Failed or Waiting.
        /// </summary>
        public DeliveryPackage Export(string caseNumber, string submissionId, ref SubmissionStatus submissionStatus)
        {
            return GetPackage(caseNumber, submissionId, ref submissionStatus);
        }
        public DeliveryPackage ExportWithSubmit(Submit submission, ref SubmissionStatus submissionStatus)
        {
            return null;    // Not implemented
        }
        /// <summary>
        /// Returns an empty list; validation errors are carried in the Delivery Package built by GetPackage().
        /// </summary>
        /// <param name="caseNumber"></param>
        /// <returns></returns>
        public List<ImportExportError> GetErrors(string caseNumber)
        {
            List<ImportExportError> errorList = new List<ImportExportError>();

            return errorList;
        }
        /// <summary>
        /// Handles how to write out or deliver the package generated during export
        /// </summary>
        /// <param name="package"></param>
        public bool DeliverPackage(DeliveryPackage package, ExportDeliveryMethod method, ref string errorMessage)
        {
            // Posts through DeliverPackageData; the outcome and the intervention id are then
            // appended to errorMessage.
            bool sendSuccess = false;

            // if data, send via web service
            sendSuccess = DeliverPackageData(package, ref errorMessage);

            // Appends one line naming the intervention id, such as "Citation/Call: C100
            // (success)". The cast and the [0] indexes require TransformedObjectData to be a
            // RacialProfileNotificationType whose first RacialProfile and intervention id were
            // filled in by GetTransformedCitationData.
            errorMessage = errorMessage + Environment.NewLine + @"Citation/Call: " + ((RacialProfileNotificationType)package.TransformedObjectData).RacialProfile[0].InterventionIdentification.IdentificationID[0].Value + (sendSuccess ? " (success)" : " (failed)");


            return sendSuccess;
        }
        #endregion

        #region CT Export
        /// <summary>
        /// Constructor
        /// </summary>
        public Main()
        {
            // Entire settings dictionary

            _systemId = "RMS";
            // PluginId also keys the stored settings read in CustomInitialization and is copied to
            // the web service helper on each submission.
            _exportPluginId = "DallaRio";
            _pluginDescription = "Export of RMS data to CT Racial Profile";
            _dataDirection = DataDirectionType.Outbound;
            _submissionType = SubmissionType.RacialProfile;    // just save the record, there is no real technical limitation here
            _submissionSuccessStatus = SubmissionStatus.Success;
            _deliverPackageInternally = true;

            // The four settings start blank, only SubmissionThrottleValue is typed as short, and
            // all four are also listed as editable. These keys must match the names read from
            // PluginSettingsCollection in CustomInitialization and SubmitCaseData.
            SortedDictionary<string, ImportExportSetting> settings = new SortedDictionary<string, ImportExportSetting>()
            {
                {"AgentId", new ImportExportSetting(string.Empty, typeof(string) ) },
                {"AgentPasscode", new ImportExportSetting( string.Empty, typeof(string) ) },
                {"SubmissionThrottleValue", new ImportExportSetting( string.Empty, typeof(short) ) },
                {"WebServiceUrl", new ImportExportSetting( string.Empty, typeof(string) ) }
            };

            _editableSettings = new List<string>();
            _editableSettings.Add("AgentId");
            _editableSettings.Add("AgentPasscode");
            _editableSettings.Add("SubmissionThrottleValue");
            _editableSettings.Add("WebServiceUrl");

            // Advertises the web service as the only delivery method; CustomInitialization throws
            // for any other configured type.
            _deliveryMethodList = new List<ExportDeliveryMethod>();
            ExportDeliveryMethod method = new ExportDeliveryMethod();
            method.Type = ExportDeliveryType.WebService;
            method.Settings = new WebServiceSettings();
            _deliveryMethodList.Add(method);
            method = null;

            // reset the property
            _settings = new SortedDictionary<string, ImportExportSetting>(settings);

        }
        /// <summary>
        /// Performs custom initialization of the plugin
        /// </summary>
        private void CustomInitialization()
        {
            // try to get plugin settings
            string pluginSettings = string.Empty;
            // The SettingsManager is disposed as soon as the stored configuration string for this
            // plugin and system has been read.
            using( var settingsManager = new SettingsManager(_quasaLin))
            {
                    pluginSettings =settingsManager.GetSetting(PluginId, ZalveroSystem, "#AGENCY", "#CURRENT AGENCY#");
            }
            
            // if plugin settings exist, parse them and set them for use
            if (!String.IsNullOrEmpty(pluginSettings))
            {
                // A string that ExportServicePluginSettings cannot parse is rethrown with a
                // message asking for reconfiguration, keeping the original as the inner exception.
                try
                {
                    _pluginSettings = new ExportServicePluginSettings(this, pluginSettings);
                }
                catch (Exception ex)
                {
                    throw new Exception(PluginId + " plugin settings are invalid.  Please reconfigure the plugin.", ex);
                }
            }
            else
            {
                // An empty or missing setting stops initialization here, before any delivery
                // method or throttle value is set.
                throw new Exception(PluginId + " plugin is not configured.");
            }

            // parse plugin specific settings

            //AgentId; AgentPasscode; SubmissionThrottleValue; WebServiceUrl
            _pluginSettings = new ExportServicePluginSettings(this, pluginSettings);       // reset the pluginSettings object to reset the dictionary with OUR copy
            // Hands _settings to the rebuilt settings object, then passes each of the four stored
            // values to SetDictionarySetting under the same key.
            _pluginSettings.SettingsDictionary = _settings;
            _pluginSettings.SetDictionarySetting("AgentId", _pluginSettings.DynamicSettings.PluginSettingsCollection["AgentId"].Value);
            _pluginSettings.SetDictionarySetting("AgentPasscode", _pluginSettings.DynamicSettings.PluginSettingsCollection["AgentPasscode"].Value);
            _pluginSettings.SetDictionarySetting("SubmissionThrottleValue", _pluginSettings.DynamicSettings.PluginSettingsCollection["SubmissionThrottleValue"].Value);
            _pluginSettings.SetDictionarySetting("WebServiceUrl", _pluginSettings.DynamicSettings.PluginSettingsCollection["WebServiceUrl"].Value);


            // parse plugin specific settings
            _deliveryMethod = new ExportDeliveryMethod();
            // The delivery type comes from the common part of the stored settings, not from the
            // constructor's list of available methods.
            _deliveryMethod.Type = _pluginSettings.CommonSettings.DeliveryType;
            int parseInt = -1;
            // Any text Int32.TryParse rejects, including a blank, gives 1; a negative number
            // parses and is kept as it is.
            if (!Int32.TryParse(_pluginSettings.DynamicSettings.PluginSettingsCollection["SubmissionThrottleValue"].Value, out parseInt))
            {
                parseInt = 1;
            }
            _submissionThrottleValue = parseInt;
            // Only WebService is handled: the stored URL becomes the delivery target. Any other
            // type throws NotImplementedException, which ends Initialize before the poller starts.
            switch (_deliveryMethod.Type)
            {
                case ExportDeliveryType.WebService:
                    WebServiceSettings webServiceSettings = new WebServiceSettings();
                    webServiceSettings.WebServiceURL = _pluginSettings.DynamicSettings.PluginSettingsCollection["WebServiceUrl"].Value;
                    _deliveryMethod.Settings = webServiceSettings;
                    break;
                default:
                    throw new System.NotImplementedException("Plugin Delivery Method not set.");
            }
            // A file named DallaRio.Debug.on in the config folder turns on debug copies, and its
            // text names the output folder. Any failure while reading it is ignored and leaves the
            // flags as they were.
            try
            {
                // The marker file is looked for in the configuration disk folder; when it is
                // absent, debug output stays as set through ExportFolder and SaveExportFiles.
                var debugFilename = Path.Combine(_quasaLin.Disk(QuaveVik.Zalvero.Common.Enumerations.Disk.Config), @"DallaRio.Debug.on");
                if (File.Exists(debugFilename))
                {
                    // this points to the folder that exists where we want to output the XMLs, if the file and folder exist
                    string dFolder = string.Empty;

                    using (var fileHelper = new QuaveVik.Zalvero.Common.FileHelper())
                    {
                        dFolder = fileHelper.ReadFile(debugFilename);
                        dFolder = dFolder.Trim();       // these two steps appear to be necessary to rid the string of extraneous characters
                        // Debug output is turned on only when the trimmed text names a folder that
                        // already exists; otherwise both flags keep their earlier values.
                        if (Directory.Exists(dFolder))
                        {
                            _saveExportFiles = true;
                            // Assigned to the field directly, so unlike the ExportFolder setter no
                            // backslash is appended. The file names built later by concatenation
                            // depend on the text ending with one, while DeliverPackageData uses
                            // Path.Combine and does not.
                            _exportFolder = dFolder;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // swallow anything here
            }
        }
        /// <summary>
        /// Determines how to output the generated payload
        /// </summary>
        /// <returns></returns>
        private bool DeliverPackageData(DeliveryPackage package, ref string errorMessage)
        {
            // Receives the service's reply text, or "Error: " plus the exception message when
            // SubmitCaseData catches one.
            string responseXml = string.Empty;

            bool success = SubmitCaseData((RacialProfileNotificationType)package.TransformedObjectData, package.AgencyORI, package.GeneratedDateTime, package.PerformCaseNumber, out responseXml);
            if (!success)
            {
                // On failure errorMessage is replaced, not appended, so any text the caller passed
                // in is lost; on success it is left untouched.
                errorMessage = @"SubmitCaseData()-Failed to submit; " + responseXml;
            }

            if (_saveExportFiles)
            {
                try
                {
                    using (var fileHelper = new FileHelper())
                    {
                        // The file name is the package name plus debug2.txt, so a package named
                        // X.xml gives X.xmldebug2.txt. A failed write is ignored and does not
                        // change the returned result.
                        fileHelper.OverwriteFile(Path.Combine(_exportFolder, package.Name + @"debug2.txt"), errorMessage);
                    }
                }
                catch (Exception ex)
                {
                }
            }

            return success;
        }

        /// <summary>
        /// Submits the payload to CT over REST API
        /// </summary>
        /// <param name="caseData"></param>
        /// <param name="responseText"></param>
        /// <returns></returns>
        private bool SubmitCaseData(RacialProfileNotificationType caseData, string agencyOri, DateTime generatedDateTime, string caseNumber, out string responseText)
        {
            // Web Service Delivery mode
            try
            {
                // Each submission opens its own helper for the package's agency ORI and copies
                // onto it the plugin id, the debug settings, the agent credentials, the base URL
                // and the generation time before posting.
                using (var webServiceHelper = new CTWebServiceHelper(_quasaLin, agencyOri))
                {
                    webServiceHelper.PluginId = _exportPluginId;
                    webServiceHelper.SaveExportFiles = _saveExportFiles;
                    webServiceHelper.ExportFolder = _exportFolder;
                    // Credentials and the URL are read from the stored plugin settings on every
                    // submission, not from the Settings dictionary.
                    webServiceHelper.AgentID = _pluginSettings.DynamicSettings.PluginSettingsCollection["AgentId"].Value;
                    webServiceHelper.AgentPasscode = _pluginSettings.DynamicSettings.PluginSettingsCollection["AgentPasscode"].Value;
                    webServiceHelper.BaseUri = _pluginSettings.DynamicSettings.PluginSettingsCollection["WebServiceUrl"].Value;
                    webServiceHelper.GeneratedDateTime = generatedDateTime;

                    // Marks the request as a test when the config path contains TRAIN in any
                    // letter case, or when the trimmed department name is exactly Any Department.
                    // The change is made on the package's own notification object after
                    // package.Data was serialized, so that stream keeps the Notification request
                    // type and the normal activity text.
                    if (_quasaLin.Disk(QuaveVik.Zalvero.Common.Enumerations.Disk.Config).ToUpper().Contains("TRAIN") || _quasaLin.Depart.DeptName.Trim() == "Any Department")
                    {
                        caseData.Introduction.RequestType = QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.TransactionType.Test;

                        caseData.RacialProfile[0].OrganizationActivityText.Value = "Racial Profile Test";
                    }


                    // Returns the helper's success flag; responseText carries its reply either
                    // way.
                    return webServiceHelper.PostProfile(caseData, out responseText);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from building the helper, becomes a false result
                // with the message as the response text instead of propagating.
                responseText = "Error: " + ex.Message;
                return false;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Builds the intermediate CitationExportReport for one case. It reads the submission to
        /// learn the delete state and troop, finds the citation and call numbers for the case type,
        /// loads the citation if there is one, merges DISPATCH call data, serializes the result for
        /// a debug copy and names the package. Non-fatal problems go into errorList; anything
        /// thrown is rethrown with the step name and both numbers.
        /// </summary>
        private void ExportCase(string caseNumber, CaseType caseType, string submissionId, out object genericCaseData, out List<ImportExportError> errorList, out string packageName, ref SubmissionStatus submissionStatus)
        {
            errorList = new List<ImportExportError>();

            // packageName defaults to the bare case number and is replaced only when both the
            // report and its generic XML exist.
            packageName = caseNumber;
            string agencyOri = string.Empty;
            string generatedDate = string.Empty;
            genericCaseData = null;
            string xmlExport = string.Empty;
            bool isDelete = false;
            string troop = string.Empty;
            string citationNum = string.Empty;

            string callNum = string.Empty;

            // callFunctionName tracks the current step and is included in the rethrown message, so
            // each stage updates it before its risky call.
            string callFunctionName = @"GetSubmissionRecord";
            try
            {
                // try to load up the submission record
                Submit submission;
                using (var submissionManager = new SubmissionManager(_quasaLin))
                {
                    // If the record comes back null, the next line throws and the catch below
                    // reports it under this step's name.
                    submission = submissionManager.GetSubmissionRecord(submissionId);
                }
                // The record's transaction type is text, so it is compared with the Delete enum's
                // numeric value converted to a string.
                isDelete = (submission.TransactionType == ((int)QuaveVik.Zalvero.Common.Enumerations.Submissions.TransactionType.Delete).ToString());
                troop = submission.Troop;

                CitationExportReport citationExport = null;

                callFunctionName = @"GetSubmissionRecord";
                switch (caseType)
                {
                    // For a citation the case number is itself the citation number, and no call
                    // number is known yet.
                    case CaseType.Citation:
                        {
                            citationNum = caseNumber;
                            break;
                        }
                    // out-of-box is that PERFORM using RACEPROF file, not the CITATION file with A/M-TRAFFIC REASON
                    case CaseType.RacialProfile:
                        {
                            callFunctionName =@"RaceProfDALC";
                            // Looks up the RACEPROF row by case number with key 0. When no row
                            // exists, both numbers stay blank and the report is later built from
                            // scratch.
                            using (var raceProfDalc = new RaceProfDALC(_quasaLin.DataFilePath("RACEPROF"), _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " "))
                            {
                                var raceProfRecord = new RaceProf();
                                raceProfRecord.AutoTrimFields = true;
                                raceProfRecord.CaseNum = caseNumber;
                                if (raceProfDalc.Get(ref raceProfRecord, 0) )
                                {
                                    // A row marked Not Applicable adds a case error but export
                                    // continues, so the package carries that error and GetPackage
                                    // skips the XSD and required-element checks.
                                    if (raceProfRecord.NotApplicable == @"Y")
                                    {
                                        ImportExportError ierror = new ImportExportError("Racial Profile marked as 'Not Applicable'");
                                        errorList.Add(ierror);
                                    }
                                    citationNum = raceProfRecord.CitationNum;
                                    callNum = raceProfRecord.CallNum;
                                }
                            }
                            break;
                        }
                    default:
                        {
                            callFunctionName = @"ImportExportError";
                            // Any other case type gets an error naming the type's description
                            // attribute and continues with no citation or call number.
                            ImportExportError error = new ImportExportError("Generic export of " + EnumExtensions.GetAttribute<CaseType>(PerformEnumerationAttributeField.Description, caseType) + " has not been implemented.");
                            errorList.Add(error);
                            break;
                        }
                }

                // if citation is valid, use its information
                if (!String.IsNullOrEmpty(citationNum))
                {
                    // A citation that cannot be loaded is dropped with a case error, and the
                    // report is rebuilt from the call data alone.
                    try
                    {
                        callFunctionName = @"GetCitationExport";
                        citationExport = GetCitationExport(citationNum, isDelete, troop);
                        // A call number from RACEPROF wins; otherwise the citation's own call
                        // number is used.
                        if (String.IsNullOrEmpty(callNum))
                        {
                            callNum = citationExport.CitationReport.CallNumber;
                        }
                    }
                    catch (Exception ex)
                    {
                        citationExport = null;
                        // Because errorList is no longer empty, GetPackage later skips the XSD and
                        // required-element checks for this case.
                        errorList.Add(new ImportExportError("Citation " + citationNum + " could not be loaded: " + ex.Message));
                    }
                }

                // check for call information
                callFunctionName = @"GetCitationInfoFromCallInfo";
                // Runs even with a blank call number. It fills call-derived fields when a DISPATCH
                // row is found and returns null if anything inside it throws; a null result makes
                // the lines below throw, and the catch reports that failure.
                citationExport = GetCitationInfoFromCallInfo(callNum, troop, citationExport);

                // genericCaseData is the same object as citationExport, so the test ORI override
                // below also changes the report stored in the package.
                genericCaseData = citationExport;
                callFunctionName = @"GetGenericCitationXml";
                // Returns null when the report lacks a CitationReport or has neither a case nor a
                // call number; that only suppresses the debug copy and keeps packageName as the
                // case number.
                xmlExport = GetGenericCitationXml(citationExport);
                // The report's GeneratedDateTime in the Zalvero text format becomes the tail of
                // the package name.
                generatedDate = DateTimeHelper.ConvertToZalveroDateTime(citationExport.GeneratedDateTime);
                callFunctionName = @"GetGenericCitationXml(returned)";

                // for testing purposes, use the QuaveVikSoftware ORI
                if (_quasaLin.Depart.DeptName.Trim() == "Any Department")
                {
                    // Only the report-level AgencyORI is replaced. CitationReport.AgencyORI keeps
                    // its value, and GetTransformedCitationData hands that one back as agencyOri
                    // for the package. The organization IDs inside the notification read this
                    // report-level field instead. The generic XML was serialized above, before
                    // this override, so the _Zalvero.xml debug copy shows the ORI as it was
                    // loaded.
                    citationExport.AgencyORI = "QuaveVikSoftware";
                }

                // Read after the test override, so in the test department the package name uses
                // the replaced ORI.
                agencyOri = citationExport.AgencyORI;

                // When both exist, the name is the ORI, the case number and the date text joined
                // with no separators, for example ORI1 then C100 then the date text.
                if (genericCaseData != null && xmlExport != null)
                {
                    // this is the name of the node inside the final outgoing XML
                    packageName = agencyOri + caseNumber + generatedDate;

                    callFunctionName =@"WriteDebugFilesToDisk";
       
                    // Writes caseNumber_Zalvero.xml only when debug saving is on and a folder is
                    // set.
                    WriteDebugFilesToDisk(caseNumber, xmlExport, packageName);
                }
            }
            catch (Exception ex)
            {
                // The stored message appends the failing step and both numbers to the exception
                // text; the rethrown exception carries only this text, and GetPackage's catch
                // reports it.
                _errorMessage = ex.Message + Environment.NewLine + callFunctionName + @"   Call Number: " + callNum + @"  Citation Number: " + citationNum;
                throw new Exception( _errorMessage);
            }
        }

        #region Call and Citation Information
        /// <summary>
        /// Get information from related Call DISPATCH, if my initial information is sketchy (or missing)
        /// </summary>
        private CitationExportReport GetCitationInfoFromCallInfo(string callNumber, string troop, CitationExportReport citationExport)
        {
            // Returns the given report, or a new one, enriched with DISPATCH data. Any exception
            // inside, including one from the agency lookup, makes the whole result null instead of
            // propagating.
            CitationExportReport export = null;
            try
            {
                // if no citation, start from cuff
                if (citationExport == null)
                {

                    // A fresh report gets the current time and the agency ORI and name resolved
                    // from the troop, but it has no CitationReport until a call row is found.
                    export = new CitationExportReport();
                    export.GeneratedDateTime = DateTime.Now;
                    export.CaseNumber = string.Empty; // this might be blank if no citation            
   
                    using (var commonExtractor = new CommonExtractor(_quasaLin))
                    {
                        string ori = string.Empty;
                        string name = string.Empty;
                        commonExtractor.GetAgencyInformation(troop, ref ori, ref name);

                        export.AgencyName = name;
                        export.AgencyORI = ori;
                    }
                }
                else
                {
                    export = citationExport;
                }

                // Get call information if it exists and stick into citation report export object
                using (var dispatchDalc = new DispatchDALC(_quasaLin.DataFilePath("DISPATCH"), _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " "))
                {
                    var dispatchRecord = new Dispatch();
                    dispatchRecord.AutoTrimFields = true;
                    dispatchRecord.CallNum = callNumber;
                    // When no DISPATCH row matches, the report is returned unchanged. A fresh
                    // report then still has no CitationReport, so GetGenericCitationXml returns
                    // null and ExportCase fails on the report's missing fields.
                    if (dispatchDalc.Get(ref dispatchRecord, 0))
                    {
                        // transpose relevant hit/run to the generic citation export object
                        if (export.CitationReport == null )
                        {
                            // A call-only report gets a CitationReport holding the agency ORI and
                            // call number, an unsearched vehicle and an empty race profile; an
                            // existing one only has a blank ORI or call number filled in.
                            export.CitationReport = new QuaveVik.Zalvero.Rms.Citation.Objects.CitationReport();
                            export.CitationReport.AgencyORI = export.AgencyORI;
                            export.CitationReport.CallNumber = callNumber;
                            export.CitationReport.VehicleSearched = false;
                            export.CitationReport.RaceProfile = new GenericCodeDescription();
                        }
                        else
                        {
                            if (string.IsNullOrWhiteSpace(export.CitationReport.AgencyORI)) export.CitationReport.AgencyORI = export.AgencyORI;
                            if (string.IsNullOrWhiteSpace(export.CitationReport.CallNumber)) export.CitationReport.CallNumber = callNumber;
                        }
                        if (export.CitationReport.Offenses == null) export.CitationReport.Offenses = new List<Offense>();
                        // GetTransformedCitationData reads the location from Offenses[0], so a
                        // placeholder offense is added when the list is empty.
                        if (export.CitationReport.Offenses.Count == 0)
                        {
                            // need an index [0] for Offenses
                            var offenseSpot = new Offense();
                            export.CitationReport.Offenses.Add(offenseSpot);
                        }
                        if (export.CitationReport.Offenses[0].OffenseLocation == null) export.CitationReport.Offenses[0].OffenseLocation = new Location();
                        // Each location part is copied from the call only when the citation left
                        // it blank, so citation data always takes precedence over call data.
                        if (string.IsNullOrWhiteSpace(export.CitationReport.Offenses[0].OffenseLocation.StreetNum)) export.CitationReport.Offenses[0].OffenseLocation.StreetNum = dispatchRecord.StreetNum;
                        if (string.IsNullOrWhiteSpace(export.CitationReport.Offenses[0].OffenseLocation.StreetName)) export.CitationReport.Offenses[0].OffenseLocation.StreetName = dispatchRecord.StreetName;
                        if (string.IsNullOrWhiteSpace(export.CitationReport.Offenses[0].OffenseLocation.StreetSuf)) export.CitationReport.Offenses[0].OffenseLocation.StreetSuf = dispatchRecord.StreetSuf;
                        if (string.IsNullOrWhiteSpace(export.CitationReport.Offenses[0].OffenseLocation.StreetApt)) export.CitationReport.Offenses[0].OffenseLocation.StreetApt = dispatchRecord.StreetApt;

                        // RMS saves the JURDES into the 'city and county' when a citation entered
                        if (_dbHelper == null) _dbHelper = new DBHelper(_quasaLin);
                        // The city is the description looked up for the call's jurisdiction code.
                        if (string.IsNullOrWhiteSpace(export.CitationReport.Offenses[0].OffenseLocation.City))
                            export.CitationReport.Offenses[0].OffenseLocation.City = _dbHelper.GetDescriptionFromCode(LookupTableType.Jurisdiction, "JR", dispatchRecord.Jurisdiction);
                        if (string.IsNullOrWhiteSpace(export.CitationReport.Offenses[0].OffenseLocation.Latitude)) export.CitationReport.Offenses[0].OffenseLocation.Latitude = dispatchRecord.Latitude;
                        if (string.IsNullOrWhiteSpace(export.CitationReport.Offenses[0].OffenseLocation.Longitude)) export.CitationReport.Offenses[0].OffenseLocation.Longitude = dispatchRecord.Longitude;

                        // Call officers are appended after any officers the citation already
                        // listed; Officer1 is added even when blank, Officer2 only when it is not
                        // blank.
                        if (export.CitationReport.Officers == null) export.CitationReport.Officers = new List<Officer>();

                        var officer = new Officer();
                        officer.OfficerId = dispatchRecord.Officer1;
                        export.CitationReport.Officers.Add(officer);

                        // add unit number 2, if it exists -- can only be 1 or 2 units allowed
                        if ( !string.IsNullOrWhiteSpace(dispatchRecord.Officer2))
                        {
                            officer = new Officer();
                            officer.OfficerId = dispatchRecord.Officer2;
                            export.CitationReport.Officers.Add(officer);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure discards the partly enriched report, although a report passed in
                // keeps the changes already made to it.
                export = null;
            }

            return export;
        }

        /// <summary>
        /// Get delivery package and any errors.
        /// </summary>
        /// <param name="caseNumber"></param>
        /// <param name="submissionId"></param>
        /// <param name="submissionStatus"></param>
        /// <returns></returns>
        private DeliveryPackage GetPackage(string caseNumber, string submissionId, ref SubmissionStatus submissionStatus)
        {
            // Produces the DeliveryPackage for one case. It resolves the case type, lets
            // ExportCase build the intermediate report, transforms that into the notification,
            // serializes it to package.Data, validates it and attaches any errors. A locked record
            // sets the status to Waiting and other failures raise SendNotification, and both still
            // return the partly filled package. A Failed status or a failed transformation returns
            // null.
            var package = new DeliveryPackage();
            object genericCaseData = null;
            string xmlExport = string.Empty;
            string packageName = string.Empty;
            List<ImportExportError> caseErrors = null;
            string agencyOri = string.Empty;
            string transactionType = string.Empty;
            string errorsXml = string.Empty;
            DateTime generatedDateTime;

            string callFunctionName = @"GetCaseType";
            var caseType = default(CaseType);
            // The case type is resolved outside the try, so an exception here reaches the caller
            // instead of becoming a notification.
            using (var caseHelper = new CaseNumberManager(_quasaLin))
            {
                caseType = caseHelper.GetCaseType(caseNumber);
            }
            try
            {
                callFunctionName = @"ExportCase";
                // After a normal return caseErrors is a non-null list, which the later Count
                // checks depend on.
                ExportCase(caseNumber, caseType, submissionId, out genericCaseData, out caseErrors, out packageName, ref submissionStatus);
                callFunctionName = @"ExportCase (returned)";

                // ExportCase() will fail if the record is locked, have case number in submission table, or 
                // if the saved case is no longer valid; basically, this will only cause issues with the case is to be saved or ready to export 
                // and the condition above exists; in that case, we simply ignore the submission if the submission status is failed, we just leave the record 
                // in the submission table to be picked up at a later date and do not create a file.
                if (submissionStatus == SubmissionStatus.Failed)
                {
                    // ExportCase does not assign submissionStatus, so this test sees the value the
                    // caller passed in.
                    return null;
                }

                // if there was a case error, do not attempt to generate deliver package
                if (genericCaseData != null)
                {
                    package.ObjectData = genericCaseData;

                    callFunctionName = @"GetTransformedCitationData";
                    // Returns null only when the report cannot be read as a CitationExportReport
                    // with a CitationReport. Mapping errors inside still return a partly built
                    // notification after raising their own notification.
                    RacialProfileNotificationType transformedCaseData = GetTransformedCitationData(genericCaseData, out agencyOri, out transactionType, out generatedDateTime);

                    if (transformedCaseData == null)
                    {
                        // A null result fails the submission and reports the ORI and transaction
                        // type gathered so far, shown as <null> when missing.
                        submissionStatus = SubmissionStatus.Failed;
                        callFunctionName = @"Agency ORI: " + (agencyOri == null ? @"<null>" : agencyOri) + @" Transaction Type: " + (transactionType == null ? @"<null>" : transactionType);
                        SendNotification(NotificationEventType.Error, @"Export of case " + caseNumber + @" failed.  " + callFunctionName, NotificationCaseType.None, caseNumber, string.Empty);
                        return null;
                    }

                    // The package keeps both the intermediate report and the notification object;
                    // DeliverPackage later posts the object, not the serialized stream.
                    callFunctionName = @"ObjectSerializer";
                    package.AgencyORI = agencyOri;
                    package.TransactionType = transactionType;
                    package.GeneratedDateTime = generatedDateTime;
                    package.TransformedObjectData = transformedCaseData;


                    using (var serializer = new ObjectSerializer())
                    {
                        // Fixes the prefix written for each namespace; rp and d1p1 both name the
                        // racial-profiling namespace used for XSD validation.
                        var myNamespacing = new XmlSerializerNamespaces();
                        myNamespacing.Add("cjrq", "http://cjis.ct/niem/cjis-request/1.0");
                        myNamespacing.Add("rp", @"http://cjis.ct/niem/racial-profiling/1.0");
                        myNamespacing.Add("j", @"http://niem.gov/niem/domains/jxdm/4.1");
                        myNamespacing.Add("nc", @"http://niem.gov/niem/niem-core/2.0");
                        myNamespacing.Add("xsd", @"http://www.w3.org/2001/XMLSchema");
                        myNamespacing.Add("xsi", @"http://www.w3.org/2001/XMLSchema-instance");
                        myNamespacing.Add("d1p1", @"http://cjis.ct/niem/racial-profiling/1.0");

                        // The resulting text is validated below, turned into package.Data and,
                        // with debug saving on, written to the export folder.
                        xmlExport = serializer.SerializeObjectToXML<RacialProfileNotificationType>(transformedCaseData, true, true, myNamespacing );
                        using (var fileHelper = new FileHelper())
                        {
                            package.Data = fileHelper.WriteStringToStream(xmlExport);
                        }
                    }

                    callFunctionName = @"Validate against XSD";
                    // Schema validation runs only for a case with no earlier errors, a configured
                    // XSD name and non-empty XML; each line of the validator's report becomes one
                    // error.
                    if (caseErrors.Count == 0 && !String.IsNullOrEmpty(_XsdFile) && !String.IsNullOrEmpty(xmlExport))
                    {
                        // we must have the XSLT folder set because there's no default for it in config.dat -- we'll assume that it's actually running from config/CmnFiles
                        if (string.IsNullOrEmpty(_xsltFolder))
                        {
                            // Default location used when no XsltFolder was supplied; the value
                            // stays in the field for later cases.
                            _xsltFolder = _quasaLin.CmnFilesPath + _XsltFolderPath;
                        }
                        string validationReportFromXsd = (new XsdValidator()).ValidateXmlToXsd(xmlExport, _xsltFolder + _XsdFile, _XsdNamespace);
                        caseErrors.AddRange(GetXsdErrorList(validationReportFromXsd));
                    }
                    callFunctionName = @"Validate Known Required Fields";
                    // Required-element checks run only when schema validation added nothing, so a
                    // case reports either XSD errors or missing fields, never both.
                    if (caseErrors.Count == 0 && !string.IsNullOrEmpty(xmlExport))
                    {
                        // Each check gives a label for the message and the element to find,
                        // optionally inside a parent element; a missing organization ID adds
                        // "'Department ORI' is required."
                        CheckMandatoryElement(@"Department ORI", xmlExport, @"OrganizationIdentification", @"IdentificationID", ref caseErrors);
                        CheckMandatoryElement(@"Race Entry: Officer", xmlExport, @"ReportingOfficerIdentification", @"IdentificationID", ref caseErrors);

                        CheckMandatoryElement(@"Race Entry: Date", xmlExport, @"", @"InterventionDate", ref caseErrors);
                        CheckMandatoryElement(@"Race Entry: Race", xmlExport, @"", @"SubjectRaceCode", ref caseErrors);
                        CheckMandatoryElement(@"Race Entry: Ethnicity", xmlExport, @"", @"SubjectEthnicityCode", ref caseErrors);
                        CheckMandatoryElement(@"Race Entry: Sex", xmlExport, @"", @"SubjectSexCode", ref caseErrors);
                        CheckMandatoryElement(@"Race Entry: Age", xmlExport, @"", @"SubjectAge", ref caseErrors);
                        CheckMandatoryElement(@"Race Entry: State Resident", xmlExport, @"", @"ResidentIndicator", ref caseErrors);
                        CheckMandatoryElement(@"Race Entry: Town Resident", xmlExport, @"", @"TownResidentIndicator", ref caseErrors);

                        // Both location checks search inside InterventionLocation, where the
                        // address and city mapped from the citation or call were written.
                        CheckMandatoryElement(@"(Citation or Call) Address/Location", xmlExport, @"InterventionLocation", @"LocationDescriptionText", ref caseErrors);
                        CheckMandatoryElement(@"(Citation or Call) City", xmlExport, @"InterventionLocation", @"LocationName", ref caseErrors);

                        CheckMandatoryElement(@"Race Entry: Reason", xmlExport, @"", @"InterventionReasonCode", ref caseErrors);
                        CheckMandatoryElement(@"Race Entry: Enforcement Category", xmlExport, @"", @"InterventionTechniqueCode", ref caseErrors);
                        CheckMandatoryElement(@"Race Entry: Duration", xmlExport, @"", @"InterventionDurationCode", ref caseErrors);
                        CheckMandatoryElement(@"Race Entry: Towed", xmlExport, @"", @"TowedIndicator", ref caseErrors);

                        CheckMandatoryElement(@"Race Entry: Statutory Cit. for the Stop", xmlExport, @"", @"StatuteCodeIdentification", ref caseErrors);

                        CheckMandatoryElement(@"Race Entry: Searched", xmlExport, @"", @"VehicleSearchedIndicator", ref caseErrors);
                        CheckMandatoryElement(@"Race Entry: Seached Reason (should auto-export 'N' if not searched!)", xmlExport, @"", @"SearchAuthorizationCode", ref caseErrors);
                        CheckMandatoryElement(@"Race Entry: Contraband/Evidence Discovered", xmlExport, @"", @"ContrabandIndicator", ref caseErrors);

                        CheckMandatoryElement(@"Race Entry: Result of Stop", xmlExport, @"", @"InterventionDisposition", ref caseErrors);
                    }
                }

                package.Name = packageName + _ExportFileExtension;
                package.ContentType = _ExportContentType;
                package.Errors = caseErrors;
                package.PerformCaseNumber = caseNumber;
                package.PerformCaseType = caseType;

                // Debug copies of the error list and the final XML are written only with saving on
                // and a folder set. The old error file is deleted first, and a failed delete is
                // ignored.
                if (_saveExportFiles && !String.IsNullOrEmpty(_exportFolder))
                {
                    // For example, folder D:\Out\ and case C100 give D:\Out\C100_errors.txt; the
                    // XML goes to the folder plus package.Name.
                    string fileName = _exportFolder + caseNumber + @"_errors.txt";
                    try
                    {
                        File.Delete(fileName);
                    }
                    catch { }
                    callFunctionName = @"WriteDebugFiles";
                    using (var fileHelper = new FileHelper())
                    {
                        using (var serializer = new ObjectSerializer())
                        {
                            errorsXml = serializer.SerializeObjectToXML( package.Errors );
                        }
                        fileHelper.OverwriteFile(fileName, errorsXml);
                        fileHelper.OverwriteFile(_exportFolder + package.Name, xmlExport);
                    }
                }

                callFunctionName = @"SendNotificationUponErrors";
                // Runs last so it sees the final error list; it raises one notification when the
                // package has no data or has any errors.
                SendNotificationUponErrors(caseNumber, package);
            }
            catch (RecordLockedException ex)
            {
                _errorMessage = ex.Message;
                // No notification is raised for a locked record: the status becomes Waiting and
                // the package built so far is returned.
                submissionStatus = SubmissionStatus.Waiting;
            }
            catch (Exception ex)
            {
                string xtra = string.Empty;
                // Keeps the message left by the failing step, such as ExportCase's step and
                // numbers, and adds it after the new exception text and the current step name.
                if (!string.IsNullOrEmpty(_errorMessage)) xtra = Environment.NewLine + _errorMessage;
                _errorMessage = ex.Message;
                SendNotification(NotificationEventType.Error, @"Export of case " + caseNumber + @" failed.  " + ex.ToString() + Environment.NewLine + callFunctionName + xtra,NotificationCaseType.None, caseNumber, string.Empty);
            }

            // Reached on success and after either catch; only the two early returns yield null.
            return package;
        }

        /// <summary>
        /// Check existance of required element
        /// 
        /// Not checking ${} in this method b/c the elements for this mandatory field do not have the standard model.
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="Name"></param>
        /// <param name="errorList"></param>
        private void CheckMandatoryElement(string fieldName, string xml, string parentElementName, string elementName, ref List<ImportExportError> errorList)
        {
            // With a parent name, the search is first narrowed to that element's content, so the
            // child is found only inside it.
            if (!string.IsNullOrWhiteSpace(parentElementName))
                xml = CTWebServiceHelper.GetElementValue(xml, parentElementName);

            var actualValue = CTWebServiceHelper.GetElementValue(xml, elementName);
            // Only an exact empty string counts as missing; the label is quoted in the error, as
            // in "'Race Entry: Age' is required."
            var valueISEmpty = (actualValue == string.Empty);
            if ( valueISEmpty )
            {
                errorList.Add(new ImportExportError(@"'" + fieldName + @"' is required."));
            }
        }

        /// <summary>
        /// Highlight failures by sending a notification IF AND ONLY IF the case exports fail validation.
        /// </summary>
        /// <param name="caseNumber"></param>
        /// <param name="package"></param>
        private void SendNotificationUponErrors(string caseNumber, DeliveryPackage package)
        {
            // Raises at most one notification per case; when both conditions hold, the validation
            // text replaces the stream text in _errorMessage.
            if ((package.Data == null && package.ObjectData == null) || package.Errors.Count > 0)
            {
                if (package.Data == null && package.ObjectData == null)
                    _errorMessage = "Unable to stream out the data for " + caseNumber;

                if (package.Errors.Count > 0)
                    _errorMessage = "Validation errors exist for " + caseNumber;

                SendNotification(NotificationEventType.Error, @"Export of case " + caseNumber + @" failed.  " + _errorMessage, NotificationCaseType.None, caseNumber, string.Empty );
            }
        }

        /// <summary>
        /// Method write debug files to disk
        /// </summary>
        /// <param name="caseNumber"></param>
        /// <param name="genericXML"></param>
        /// <param name="baseFilename"></param>
        private void WriteDebugFilesToDisk(string caseNumber, string genericXml, string baseFilename)
        {
            // Nothing is written unless debug saving is on and an export folder is set.
            using (var fileHelper = new FileHelper())
            {
                // The generic XML is saved as the case number plus "_Zalvero.xml", e.g.
                // "C100_Zalvero.xml".
                if (_saveExportFiles && !String.IsNullOrEmpty(_exportFolder))
                {
                    fileHelper.OverwriteFile(_exportFolder + caseNumber + @"_Zalvero.xml", genericXml);
                }                        
            }
        }
        /// <summary>
        /// Wraps the extracted CitationReport in a new CitationExportReport; extraction errors
        /// propagate to ExportCase, which records them as a case error.
        /// </summary>
        private CitationExportReport GetCitationExport(string caseNumber, bool isDelete, string troop)
        {
            var export = new CitationExportReport(GetCitationReport(caseNumber, isDelete, troop));
            return export;
        }
        private CitationReport GetCitationReport(string caseNumber, bool isDelete, string troop)
        {
            // The extractor is built with the plugin's submission type and disposed after one
            // extraction.
            using (var reportExtractor = new CitationReportExtractor(_quasaLin, _submissionType))
            {
                return reportExtractor.GetCitationData(caseNumber, isDelete, troop, "", false);
            }
        }
        private string GetGenericCitationXml(CitationExportReport report)
        {
            // All three checks return null instead of XML; the last one rejects a report with
            // neither a case number nor a call number.
            if (report == null)
            {
                return null;
            }
            else if (report.CitationReport == null)
            {
                return null;
            }
            else if (String.IsNullOrEmpty(report.CitationReport.CaseNumber) && String.IsNullOrEmpty(report.CitationReport.CallNumber))
            {
                return null;
            }

            string xmlExport = string.Empty;
            using (var serializer = new ObjectSerializer())
            {
                // Serializes the whole intermediate report, which ExportCase saves as the
                // _Zalvero.xml debug copy.
                xmlExport = serializer.SerializeObjectToXML(report);
            }
            return xmlExport;
        }
        #endregion

        /// <summary>
        /// Might need exceptions to prevent empty nodes (on by one basis like ORI IDs starting not 0/zero)
        /// </summary>
        /// <param name="genericCaseData"></param>
        /// <returns></returns>
        private RacialProfileNotificationType GetTransformedCitationData(object genericCaseData, out string agencyOri, out string transactionType, out DateTime generatedDateTime)
        {
            // Maps the intermediate report plus the matching RACEPROF row into the notification.
            // The out values are set first so callers can report them even on failure. A report
            // that cannot be read returns null. A later exception raises SendNotification and
            // returns whatever was built so far. Unmatched codes leave their element null, which
            // the required-element checks in GetPackage then flag.
            string reason = string.Empty;

            string rawDate = string.Empty;

            // RACEPROF Values
            var ethnicity = String.Empty;
            var sex = String.Empty;
            var age = String.Empty;

            // may not require field value in arrays
            int numberOfCommonCarr = 1;

            var race = String.Empty;
            string residentState = String.Empty;
            string residentTown = string.Empty;
            string enforceCat = string.Empty;
            string duration = string.Empty;
            string statutoryCitation = string.Empty;
            string status = string.Empty;
            string towedIndicator = string.Empty;
            string address = string.Empty;
            string local = string.Empty;
            string placeName = string.Empty;
            string lat = string.Empty;
            string lng = string.Empty;
            string lngDeg = string.Empty;
            string lngMin = string.Empty;
            string lngSec = string.Empty;
            string latDeg = string.Empty;
            string latMin = string.Empty;
            string latSec = string.Empty;
            string custodialArrest = string.Empty;
            string rtime = string.Empty;
            string contraband = string.Empty;
            string dispDate = string.Empty;
            string dispReason = string.Empty;
            string vehSearch = string.Empty;
            string searchReason = string.Empty;
            string caseNumber = string.Empty;
            string rtype = string.Empty;
            string reportingOfficer = string.Empty;
            string machineName = string.Empty;

            CitationExportReport citationExportReport = null;

            // transaction 5 includes an INTRODUCTION element which includes
            // RequestType
            // RequestContent
            // RequestIssuingAuthority
            // RequestReferenceDateTime
            // ReferredTargetAgency
            // ControlData
            // AttentionControlData

            string mappingName = string.Empty;

            var racialProfileProduct = new RacialProfileNotificationType();

            // need these for context of error messages
            agencyOri = "";
            transactionType = "";
            generatedDateTime = DateTime.Now;

            try
            {


                mappingName = "top section";
                try
                {
                    // A non-report object, a null object or a null CitationReport all throw here
                    // and end in the null return.
                    citationExportReport = (CitationExportReport)genericCaseData;
                    agencyOri = citationExportReport.CitationReport.AgencyORI;
                    transactionType = citationExportReport.CitationReport.TransactionType;
                    generatedDateTime = citationExportReport.GeneratedDateTime;
                }
                catch (Exception ex)
                {
                    return null;
                }

                // Maps the RACEPROF outcome code to the text written as DispositionReasonText; a
                // code that is not listed leaves that text unset.
                Dictionary<string, string> dispDesc = new Dictionary<string, string>();
                dispDesc.Add("C", "Infraction Ticket");
                dispDesc.Add("W", "Warning Given");
                dispDesc.Add("A", "Uniform Arrest Report");
                dispDesc.Add("M", "Misdemeanor Summons");
                dispDesc.Add("V", "Verbal Warning");
                dispDesc.Add("N", "No Disposition");

                mappingName = "Getting the RACEPROF record";
                decimal finLat = default(decimal);
                decimal finLng = default(decimal);
                using (var raceProfDalc = new RaceProfDALC(_quasaLin.DataFilePath("RACEPROF"), _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " "))
                {
                    var raceProfRecord = new RaceProf();
                    raceProfRecord.AutoTrimFields = true;
                    // The first lookup uses key 1 by citation number and counts only when that
                    // number is not blank. Otherwise the row is cleared and key 2 searches by the
                    // report's call number, taking the first match. With neither, no RACEPROF data
                    // is used.
                    raceProfRecord.CitationNum = citationExportReport.CaseNumber;

                    // First try to find supplemental racial profile information by citation number
                    // See if there is a match for a racial profile record that was tied to a citation
                    if (raceProfDalc.Get(ref raceProfRecord, 1) && !string.IsNullOrWhiteSpace(citationExportReport.CaseNumber))
                    {
                        // Found a racial profile record that was tied to the citation
                        caseNumber = citationExportReport.CaseNumber;
                        rtype = "Citation ID";
                    }
                    else
                    {
                        // If not found, next check for supplemental racial profile that was tied to a call
                        raceProfRecord.tClearRec();
                        raceProfRecord.CallNum = citationExportReport.CitationReport.CallNumber;
                        var raceProfs = raceProfDalc.GetList(raceProfRecord, 2);
                        if (raceProfs.Count > 0)
                        {
                            raceProfRecord = raceProfs[0];
                            caseNumber = citationExportReport.CitationReport.CallNumber;
                            // The call number then becomes the intervention id, and the id
                            // category is CAD Identifier.
                            rtype = "CAD Identifier";
                        }
                        else
                        {
                            // If no racial profile was tied to call or citation, just build with only the Citation data that is available
                            raceProfRecord = null;
                            // All RACEPROF-derived strings stay empty, so the race switch below
                            // raises its error notification and the coded elements stay unset.
                            caseNumber = citationExportReport.CaseNumber;
                            rtype = "Citation ID";
                        }
                    }

                    // we have matching case from RACEPROF
                    if (raceProfRecord != null)
                    {
                        // machineName is the RACEPROF case number; it goes into ControlData and
                        // names the case in notifications.
                        machineName = raceProfRecord.CaseNum.Trim();
                        ethnicity = raceProfRecord.Ethnicity.Trim();
                        sex = raceProfRecord.Sex.Trim();
                        age = raceProfRecord.Age.Trim();
                        race = raceProfRecord.StateRaceCode.Trim();
                        residentState = raceProfRecord.StateResidentYN.Trim();
                        residentTown = raceProfRecord.MunicipalResidentYN.Trim();
                        reason = raceProfRecord.StopReason.Trim();
                        enforceCat = raceProfRecord.EnforcementMethod.Trim();
                        duration = raceProfRecord.Duration.Trim();
                        // Joins chapter and section with a hyphen, so 14 and 219 give 14-219; when
                        // both are blank, the lone hyphen is cleared to empty.
                        statutoryCitation = raceProfRecord.Chapter.Trim() + "-" + raceProfRecord.Section.Trim();
                        if (statutoryCitation.Trim() == "-") statutoryCitation = "";    // yes, I know 0-0 would be valid, but then so would 000-000-000-0000 and that's stupid
                        // The second chapter and section pair is built the same way and is written
                        // as StatutoryCitation.
                        status = raceProfRecord.Chapter2.Trim() + "-" + raceProfRecord.Section2.Trim();
                        if (status.Trim() == "-") status = "";
                        towedIndicator = raceProfRecord.TowedYN.Trim();
                        searchReason = raceProfRecord.SearchReason1.Trim();
                        contraband = raceProfRecord.EvidenceDiscoveredYN.Trim();
                        custodialArrest = raceProfRecord.CustodialArrestYN.Trim();
                        // The YYYYMMDD stop date in dispDate feeds both the intervention date and
                        // the disposition date.
                        dispDate = raceProfRecord.StopDate.Trim();
                        rawDate = raceProfRecord.StopDate.Trim();
                        rtime = raceProfRecord.StopTime.Trim();
                        dispReason = raceProfRecord.OutCome.Trim();
                        vehSearch = raceProfRecord.VehSearchYN.Trim();
                        reportingOfficer = raceProfRecord.StoppingID.Trim();
                    }

                    mappingName = "Filling the Introduction section";
                    // racialProfileProduct.Introduction
                    racialProfileProduct.Introduction = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.IntroductionType();
                    // Every notification starts as a Notification request; SubmitCaseData may
                    // later switch it to Test.
                    racialProfileProduct.Introduction.RequestType = QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.TransactionType.Notification;
                    racialProfileProduct.Introduction.RequestContent = QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.ContentType.RacialProfile;

                    racialProfileProduct.Introduction.RequestIssuingAuthority = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.OrganizationType();
                    racialProfileProduct.Introduction.RequestIssuingAuthority.OrganizationIdentification = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.IdentificationType[1];
                    racialProfileProduct.Introduction.RequestIssuingAuthority.OrganizationIdentification[0] = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.IdentificationType();
                    racialProfileProduct.Introduction.RequestIssuingAuthority.OrganizationIdentification[0].IdentificationID = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.@string[1];
                    racialProfileProduct.Introduction.RequestIssuingAuthority.OrganizationIdentification[0].IdentificationID[0] = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.@string();
                    // The issuer ID and name come from the report-level agency fields, the ones
                    // ExportCase may override for testing.
                    racialProfileProduct.Introduction.RequestIssuingAuthority.OrganizationIdentification[0].IdentificationID[0].Value = citationExportReport.AgencyORI;
                    racialProfileProduct.Introduction.RequestIssuingAuthority.OrganizationName = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.TextType[1];
                    racialProfileProduct.Introduction.RequestIssuingAuthority.OrganizationName[0] = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.TextType();
                    racialProfileProduct.Introduction.RequestIssuingAuthority.OrganizationName[0].Value = citationExportReport.AgencyName;

                    // it's 'anyURI' so don't include characters illegal to represent URI, but we cannot use a formatting string with hyphens, colons, or periods.
                    racialProfileProduct.Introduction.RequestReferenceDate = new DateType();
                    racialProfileProduct.Introduction.RequestReferenceDate.Items = new Object[1];
                    // The reference date is the time of mapping, not the stop time.
                    racialProfileProduct.Introduction.RequestReferenceDate.Items[0] = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.dateTime();
                    ((QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.dateTime)(racialProfileProduct.Introduction.RequestReferenceDate.Items[0])).Value = System.DateTime.Now;

                    //  <ReferredTargetAgency s:id='Id-2'>
                    //    <OrganizationIdentification s:id='Id-4'>
                    //      <IdentificationID s:id='IDI-21'>CJIS</IdentificationID>
                    //    </OrganizationIdentification>
                    //    <OrganizationName s:id='OIN-21'>Criminal Justice Information Services</OrganizationName>
                    //  </ReferredTargetAgency>

                    racialProfileProduct.Introduction.ReferredTargetAgency = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.OrganizationType();
                    racialProfileProduct.Introduction.ReferredTargetAgency.OrganizationIdentification = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.IdentificationType[1];
                    racialProfileProduct.Introduction.ReferredTargetAgency.OrganizationIdentification[0] = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.IdentificationType();
                    racialProfileProduct.Introduction.ReferredTargetAgency.OrganizationIdentification[0].IdentificationID = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.@string[1];
                    racialProfileProduct.Introduction.ReferredTargetAgency.OrganizationIdentification[0].IdentificationID[0] = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.@string();
                    // The referred target agency is fixed text, the same for every case.
                    racialProfileProduct.Introduction.ReferredTargetAgency.OrganizationIdentification[0].IdentificationID[0].Value = "CJIS";
                    racialProfileProduct.Introduction.ReferredTargetAgency.OrganizationName = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.TextType[1];
                    racialProfileProduct.Introduction.ReferredTargetAgency.OrganizationName[0] = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.TextType();
                    racialProfileProduct.Introduction.ReferredTargetAgency.OrganizationName[0].Value = "Criminal Justice Information Services";

                    //   <ControlData s:id='IDI-22'>PD-00-007353</ControlData>
                    racialProfileProduct.Introduction.ControlData = new ControlDataType();
                    // Empty when no RACEPROF row was found.
                    racialProfileProduct.Introduction.ControlData.Value = machineName;

                    //  <AttentionControlData s:id='IDI-23' />
                    racialProfileProduct.Introduction.AttentionControlData = new AttentionControlDataType[1];
                    racialProfileProduct.Introduction.AttentionControlData[0] = new AttentionControlDataType();
                    racialProfileProduct.Introduction.AttentionControlData[0].Value = string.Empty;

                    mappingName = "Racial Profile Organization";
                    // racialProfileProduct.RacialProfile
                    racialProfileProduct.RacialProfile = new RacialProfileType[1];
                    racialProfileProduct.RacialProfile[0] = new RacialProfileType();

                    // <OrganizationIdentification s:id='Id-5'>
                    //      <IdentificationID s:id="IDI-4">WS-ORI</IdentificationID>
                    //    </OrganizationIdentification>

                    racialProfileProduct.RacialProfile[0].OrganizationIdentification = new IdentificationType();
                    racialProfileProduct.RacialProfile[0].OrganizationIdentification.IdentificationID = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.@string[1];
                    racialProfileProduct.RacialProfile[0].OrganizationIdentification.IdentificationID[0] = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.@string();
                    // This ID is what the Department ORI required-element check looks for.
                    racialProfileProduct.RacialProfile[0].OrganizationIdentification.IdentificationID[0].Value = citationExportReport.AgencyORI;

                    //  <OrganizationActivityText s:id='OAT-1'>Racial Profile</OrganizationActivityText>

                    racialProfileProduct.RacialProfile[0].OrganizationActivityText = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.TextType();
                    // SubmitCaseData replaces this text for test submissions.
                    racialProfileProduct.RacialProfile[0].OrganizationActivityText.Value = "Racial Profile";

                    //  <ReportingOfficerIdentification s:id="ROI-8"><IdentificationID s:id="IDI-3">99999</IdentificationID></ReportingOfficerIdentification>

                    mappingName = "Reporting Officer = '" + reportingOfficer + @"'";
                    racialProfileProduct.RacialProfile[0].ReportingOfficerIdentification = new IdentificationType();
                    numberOfCommonCarr = 1;
                    // numberOfCommonCarr gives a one-slot array. The slot is filled only when the
                    // officer id is not blank; otherwise it stays null.
                    racialProfileProduct.RacialProfile[0].ReportingOfficerIdentification.IdentificationID = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.@string[numberOfCommonCarr];
                    if (!string.IsNullOrWhiteSpace(reportingOfficer)) {
                        racialProfileProduct.RacialProfile[0].ReportingOfficerIdentification.IdentificationID[0] = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.@string();
                        racialProfileProduct.RacialProfile[0].ReportingOfficerIdentification.IdentificationID[0].Value = reportingOfficer;
                    }

                    mappingName = "Incident ID Description = '" + rtype + @"'";
                    racialProfileProduct.RacialProfile[0].InterventionIdentification = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.IdentificationType();
                    racialProfileProduct.RacialProfile[0].InterventionIdentification.IdentificationID = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.@string[1];
                    racialProfileProduct.RacialProfile[0].InterventionIdentification.IdentificationID[0] = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.@string();
                    // caseNumber is the citation or call number chosen above, and it is also the
                    // value DeliverPackage reports.
                    racialProfileProduct.RacialProfile[0].InterventionIdentification.IdentificationID[0].Value = caseNumber;

                    racialProfileProduct.RacialProfile[0].InterventionIdentification.IdentificationCategoryDescriptionText = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.TextType[1];
                    racialProfileProduct.RacialProfile[0].InterventionIdentification.IdentificationCategoryDescriptionText[0] = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.TextType();
                    racialProfileProduct.RacialProfile[0].InterventionIdentification.IdentificationCategoryDescriptionText[0].Value = rtype;

                    mappingName = "Intervention Date='" + dispDate + @"' / Time='" + rtime + @"'";
                    racialProfileProduct.RacialProfile[0].InterventionDate = default( DateTime? );
                    // Combines YYYYMMDD and HHMM into a DateTime, so 20170315 and 1430 give 15
                    // March 2017 14:30:00; a short or non-numeric value yields null.
                    racialProfileProduct.RacialProfile[0].InterventionDate = ConvertDateTime(dispDate, rtime);

                    mappingName = "Race='" + race + @"' / Ethnicity='" + ethnicity + @"' / Sex='" + sex + @"' / Age='" + age + @"'";
                    switch (race)
                    {
                        case "A":
                            racialProfileProduct.RacialProfile[0].SubjectRaceCode = new SubjectRaceCodeType();
                            racialProfileProduct.RacialProfile[0].SubjectRaceCode.Value = SubjectRaceCodeSimpleType.A;
                            break;
                        case "B":
                            racialProfileProduct.RacialProfile[0].SubjectRaceCode = new SubjectRaceCodeType();
                            racialProfileProduct.RacialProfile[0].SubjectRaceCode.Value = SubjectRaceCodeSimpleType.B;
                            break;
                        case "I":
                            racialProfileProduct.RacialProfile[0].SubjectRaceCode = new SubjectRaceCodeType();
                            racialProfileProduct.RacialProfile[0].SubjectRaceCode.Value = SubjectRaceCodeSimpleType.I;
                            break;
                        case "W":
                            racialProfileProduct.RacialProfile[0].SubjectRaceCode = new SubjectRaceCodeType();
                            racialProfileProduct.RacialProfile[0].SubjectRaceCode.Value = SubjectRaceCodeSimpleType.W;
                            break;
                        default:
                            this._errorMessage = "Race code must be A,B,I, or W (not '" + race + "'";
                            SendNotification(NotificationEventType.Error, "Export of case " + machineName + " failed (in GetTransformedCitationData()).  " + _errorMessage, NotificationCaseType.None, machineName, string.Empty );
                            break;
                    }


                    // Ethnicity accepts H, N and M, and sex below accepts M and F; anything else
                    // leaves the element null for the required-element checks to report.
                    switch (ethnicity)
                    {
                        case "H":
                            racialProfileProduct.RacialProfile[0].SubjectEthnicityCode = new SubjectEthnicityCodeType();
                            racialProfileProduct.RacialProfile[0].SubjectEthnicityCode.Value = SubjectEthnicityCodeSimpleType.H;
                            break;
                        case "N":
                            // 20171108 - gotten RMS to do the mapping
                            racialProfileProduct.RacialProfile[0].SubjectEthnicityCode = new SubjectEthnicityCodeType();
                            racialProfileProduct.RacialProfile[0].SubjectEthnicityCode.Value = SubjectEthnicityCodeSimpleType.N;
                            break;
                        case "M":
                            // 20171108 - gotten RMS to do the mapping
                            racialProfileProduct.RacialProfile[0].SubjectEthnicityCode = new SubjectEthnicityCodeType();
                            racialProfileProduct.RacialProfile[0].SubjectEthnicityCode.Value = SubjectEthnicityCodeSimpleType.M;
                            break;
                    }


                    switch (sex)
                    {
                        case "M":
                            racialProfileProduct.RacialProfile[0].SubjectSexCode = new SubjectSexCodeType();
                            racialProfileProduct.RacialProfile[0].SubjectSexCode.Value = SubjectSexCodeSimpleType.M;
                            break;
                        case "F":
                            racialProfileProduct.RacialProfile[0].SubjectSexCode = new SubjectSexCodeType();
                            racialProfileProduct.RacialProfile[0].SubjectSexCode.Value = SubjectSexCodeSimpleType.F;
                            break;
                    }
                    // Age is passed through as the trimmed text.
                    racialProfileProduct.RacialProfile[0].SubjectAge = age;
                    racialProfileProduct.RacialProfile[0].ResidentIndicator = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.boolean();
                    // Only an exact Y sets true; a blank or any other value gives false, so these
                    // indicators are always present.
                    racialProfileProduct.RacialProfile[0].ResidentIndicator.Value = (residentState == "Y" ? true : false);
                    racialProfileProduct.RacialProfile[0].TownResidentIndicator = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.boolean();
                    racialProfileProduct.RacialProfile[0].TownResidentIndicator.Value = (residentTown == "Y" ? true : false);

                    //      <InterventionLocation s:id="InterventionLocation">
                    //        <LocationDescriptionText s:id="LDT-3"></LocationDescriptionText>
                    //        <LocationName></LocationName>
                    //        <LocationTwoDimensionalGeographicCoordinate>
                    //          <GeographicCoordinateLatitude>
                    //            <LatitudeDegreeValue>41</LatitudeDegreeValue>
                    //          </GeographicCoordinateLatitude>
                    //          <GeographicCoordinateLongitude>
                    //            <LongitudeDegreeValue>72</LongitudeDegreeValue>
                    //          </GeographicCoordinateLongitude>
                    //        </LocationTwoDimensionalGeographicCoordinate>
                    //      </InterventionLocation>

                    mappingName = "Intervention Location NOT AVAILABLE!";
                    // Offenses must not be null here, since a null list throws and ends mapping
                    // through the catch below. An empty list leaves every location string empty.
                    if (citationExportReport.CitationReport.Offenses.Count > 0)
                    {
                        mappingName = "Intervention Location";
                        Offense offense = citationExportReport.CitationReport.Offenses[0];

                        // Builds one address string from street number, name, suffix and
                        // apartment, passing blanks for the other two parts.
                        address = StringHelper.GetFullAddressString(offense.OffenseLocation.StreetNum, "", offense.OffenseLocation.StreetName, offense.OffenseLocation.StreetSuf, "", offense.OffenseLocation.StreetApt);
                        local = offense.OffenseLocation.City;
                        placeName = offense.OffenseLocation.LocationName;
                        lat = offense.OffenseLocation.Latitude;
                        lng = offense.OffenseLocation.Longitude;
                        // Splits each decimal-degree text into degree, minute and second strings
                        // for the coordinate elements below.
                        ConvertHelper.ConvertDecimalToSexagesimal(lat, out latDeg, out latMin, out latSec);
                        ConvertHelper.ConvertDecimalToSexagesimal(lng, out lngDeg, out lngMin, out lngSec);
                    }

                    mappingName = "Intervention Location Address = '" + address + @"'";
                    // The location name is used when no street address could be built.
                    if (string.IsNullOrWhiteSpace(address)) address = placeName;
                    racialProfileProduct.RacialProfile[0].InterventionLocation = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.LocationType();
                    racialProfileProduct.RacialProfile[0].InterventionLocation.LocationDescriptionText = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.TextType[1];
                    racialProfileProduct.RacialProfile[0].InterventionLocation.LocationDescriptionText[0] = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.TextType();
                    racialProfileProduct.RacialProfile[0].InterventionLocation.LocationDescriptionText[0].Value = address;     // hmm, "Citation Address" may need an organization offsetting?

                    mappingName = "Intervention Location Name = '" + local + @"'";
                    racialProfileProduct.RacialProfile[0].InterventionLocation.LocationName = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.ProperNameTextType[1];
                    racialProfileProduct.RacialProfile[0].InterventionLocation.LocationName[0] = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.ProperNameTextType();
                    // The city, whether from the citation or from the call's jurisdiction, is
                    // written as LocationName and checked as (Citation or Call) City.
                    racialProfileProduct.RacialProfile[0].InterventionLocation.LocationName[0].Value = local;

                    mappingName = "Intervention Location Lat/Lon = '" + lat + @"'/'" + lng + @"'";
                    racialProfileProduct.RacialProfile[0].InterventionLocation.LocationTwoDimensionalGeographicCoordinate = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.TwoDimensionalGeographicCoordinateType[1];
                    racialProfileProduct.RacialProfile[0].InterventionLocation.LocationTwoDimensionalGeographicCoordinate[0] = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.TwoDimensionalGeographicCoordinateType();

                    // Latitude is written only when its degree text parses. Minutes and seconds
                    // that fail to parse become 0, so a degree-only value still produces all three
                    // parts.
                    if ( decimal.TryParse(latDeg, out finLat) )
                    {
                        decimal min;
                        decimal sec;
                        if (!decimal.TryParse(latMin, out min)) min = 0;
                        if (!decimal.TryParse(latSec, out sec)) sec = 0;

                        racialProfileProduct.RacialProfile[0].InterventionLocation.LocationTwoDimensionalGeographicCoordinate[0].GeographicCoordinateLatitude = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.LatitudeCoordinateType();
                        racialProfileProduct.RacialProfile[0].InterventionLocation.LocationTwoDimensionalGeographicCoordinate[0].GeographicCoordinateLatitude.LatitudeDegreeValue = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.LatitudeDegreeType[1];
                        racialProfileProduct.RacialProfile[0].InterventionLocation.LocationTwoDimensionalGeographicCoordinate[0].GeographicCoordinateLatitude.LatitudeDegreeValue[0] = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.LatitudeDegreeType();
                        racialProfileProduct.RacialProfile[0].InterventionLocation.LocationTwoDimensionalGeographicCoordinate[0].GeographicCoordinateLatitude.LatitudeDegreeValue[0].Value = finLat;
                        racialProfileProduct.RacialProfile[0].InterventionLocation.LocationTwoDimensionalGeographicCoordinate[0].GeographicCoordinateLatitude.LatitudeMinuteValue = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.AngularMinuteType[1];
                        racialProfileProduct.RacialProfile[0].InterventionLocation.LocationTwoDimensionalGeographicCoordinate[0].GeographicCoordinateLatitude.LatitudeMinuteValue[0] = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.AngularMinuteType();
                        racialProfileProduct.RacialProfile[0].InterventionLocation.LocationTwoDimensionalGeographicCoordinate[0].GeographicCoordinateLatitude.LatitudeMinuteValue[0].Value = min;
                        racialProfileProduct.RacialProfile[0].InterventionLocation.LocationTwoDimensionalGeographicCoordinate[0].GeographicCoordinateLatitude.LatitudeSecondValue = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.AngularSecondType[1];
                        racialProfileProduct.RacialProfile[0].InterventionLocation.LocationTwoDimensionalGeographicCoordinate[0].GeographicCoordinateLatitude.LatitudeSecondValue[0] = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.AngularSecondType();
                        racialProfileProduct.RacialProfile[0].InterventionLocation.LocationTwoDimensionalGeographicCoordinate[0].GeographicCoordinateLatitude.LatitudeSecondValue[0].Value = sec;
                    }

                    // Longitude follows the same rule on its own, so one axis can be present
                    // without the other.
                    if ( decimal.TryParse(lngDeg, out finLng))
                    {
                        decimal min;
                        decimal sec;
                        if (!decimal.TryParse(lngMin, out min)) min = 0;
                        if (!decimal.TryParse(lngSec, out sec)) sec = 0;

                        racialProfileProduct.RacialProfile[0].InterventionLocation.LocationTwoDimensionalGeographicCoordinate[0].GeographicCoordinateLongitude = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.LongitudeCoordinateType();
                        racialProfileProduct.RacialProfile[0].InterventionLocation.LocationTwoDimensionalGeographicCoordinate[0].GeographicCoordinateLongitude.LongitudeDegreeValue = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.LongitudeDegreeType[1];
                        racialProfileProduct.RacialProfile[0].InterventionLocation.LocationTwoDimensionalGeographicCoordinate[0].GeographicCoordinateLongitude.LongitudeDegreeValue[0] = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.LongitudeDegreeType();
                        racialProfileProduct.RacialProfile[0].InterventionLocation.LocationTwoDimensionalGeographicCoordinate[0].GeographicCoordinateLongitude.LongitudeDegreeValue[0].Value = finLng;
                        racialProfileProduct.RacialProfile[0].InterventionLocation.LocationTwoDimensionalGeographicCoordinate[0].GeographicCoordinateLongitude.LongitudeMinuteValue = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.AngularMinuteType[1];
                        racialProfileProduct.RacialProfile[0].InterventionLocation.LocationTwoDimensionalGeographicCoordinate[0].GeographicCoordinateLongitude.LongitudeMinuteValue[0] = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.AngularMinuteType();
                        racialProfileProduct.RacialProfile[0].InterventionLocation.LocationTwoDimensionalGeographicCoordinate[0].GeographicCoordinateLongitude.LongitudeMinuteValue[0].Value = min;
                        racialProfileProduct.RacialProfile[0].InterventionLocation.LocationTwoDimensionalGeographicCoordinate[0].GeographicCoordinateLongitude.LongitudeSecondValue = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.AngularSecondType[1];
                        racialProfileProduct.RacialProfile[0].InterventionLocation.LocationTwoDimensionalGeographicCoordinate[0].GeographicCoordinateLongitude.LongitudeSecondValue[0] = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.AngularSecondType();
                        racialProfileProduct.RacialProfile[0].InterventionLocation.LocationTwoDimensionalGeographicCoordinate[0].GeographicCoordinateLongitude.LongitudeSecondValue[0].Value = sec;
                    }


                    //      <LimitedAccessHighwayIndicator s:id='IIN-2'>true</LimitedAccessHighwayIndicator>
                    mappingName = "Limited Access Highway Indicator = '(not spec'd for capture)'";
                    // Created without setting Value, so it carries the boolean type's default.
                    racialProfileProduct.RacialProfile[0].LimitedAccessHighwayIndicator = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.boolean();

                    //      <InterventionReasonCode s:id='IRC-1'>V</InterventionReasonCode>
                    //E - Equipment Violation
                    //V - Moving Violation
                    //I - Investigative Purposes Subsequent to Interaction (Equipment/Moving)

                    mappingName = "Intervention Reason = '" + reason + @"'";
                    // Reason, technique and duration each accept only the listed codes; anything
                    // else leaves that element null.
                    switch (reason)
                    {
                        case "V":
                            racialProfileProduct.RacialProfile[0].InterventionReasonCode = new InterventionReasonCodeType();
                            racialProfileProduct.RacialProfile[0].InterventionReasonCode.Value = InterventionReasonCodeSimpleType.V;
                            break;
                        case "E":
                            racialProfileProduct.RacialProfile[0].InterventionReasonCode = new InterventionReasonCodeType();
                            racialProfileProduct.RacialProfile[0].InterventionReasonCode.Value = InterventionReasonCodeSimpleType.E;
                            break;
                        case "I":
                            racialProfileProduct.RacialProfile[0].InterventionReasonCode = new InterventionReasonCodeType();
                            racialProfileProduct.RacialProfile[0].InterventionReasonCode.Value = InterventionReasonCodeSimpleType.I;
                            break;
                    }

                    //        <InterventionTechniqueCode s:id='ICD-1'>B</InterventionTechniqueCode>
                    //G - General Field Contact
                    //S - Stopped for Other Purpose
                    //B - Stopped Based on BOLO

                    mappingName = "Intervention Technique = '" + enforceCat + @"'"; 
                    switch (enforceCat)
                    {
                        case "B":
                            racialProfileProduct.RacialProfile[0].InterventionTechniqueCode = new InterventionTechniqueCodeType();
                            racialProfileProduct.RacialProfile[0].InterventionTechniqueCode.Value = InterventionTechniqueCodeSimpleType.B;
                            break;
                        case "G":
                            racialProfileProduct.RacialProfile[0].InterventionTechniqueCode = new InterventionTechniqueCodeType();
                            racialProfileProduct.RacialProfile[0].InterventionTechniqueCode.Value = InterventionTechniqueCodeSimpleType.G;
                            break;
                        case "S":
                            racialProfileProduct.RacialProfile[0].InterventionTechniqueCode = new InterventionTechniqueCodeType();
                            racialProfileProduct.RacialProfile[0].InterventionTechniqueCode.Value = InterventionTechniqueCodeSimpleType.S;
                            break;
                    }

                    //         <InterventionDurationCode s:id='DUC-1'>1</InterventionDurationCode>
                    //1 - Less than 10 minutes
                    //2 - 10 minutes to less than 30 minutes
                    //3 - 30 minutes or more

                    mappingName = "Intervention Duration = '" + duration + @"'";
                    // Duration codes 1, 2 and 3 map to Item1, Item2 and Item3.
                    switch (duration)
                    {
                        case "1":
                            racialProfileProduct.RacialProfile[0].InterventionDurationCode = new InterventionDurationCodeType();
                            racialProfileProduct.RacialProfile[0].InterventionDurationCode.Value = InterventionDurationCodeSimpleType.Item1;
                            break;
                        case "2":
                            racialProfileProduct.RacialProfile[0].InterventionDurationCode = new InterventionDurationCodeType();
                            racialProfileProduct.RacialProfile[0].InterventionDurationCode.Value = InterventionDurationCodeSimpleType.Item2;
                            break;
                        case "3":
                            racialProfileProduct.RacialProfile[0].InterventionDurationCode = new InterventionDurationCodeType();
                            racialProfileProduct.RacialProfile[0].InterventionDurationCode.Value = InterventionDurationCodeSimpleType.Item3;
                            break;
                    }

                    mappingName = "Towed Indicator = '" + towedIndicator + @"'";
                    racialProfileProduct.RacialProfile[0].TowedIndicator = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.boolean();
                    racialProfileProduct.RacialProfile[0].TowedIndicator.Value = (towedIndicator == "Y" ? true : false);

                    mappingName = "Statutes / Laws = '" + statutoryCitation + "', '" + status + @"'";
                    racialProfileProduct.RacialProfile[0].StatuteCodeIdentification = new IdentificationType();
                    racialProfileProduct.RacialProfile[0].StatuteCodeIdentification.IdentificationID = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.@string[1];
                    racialProfileProduct.RacialProfile[0].StatuteCodeIdentification.IdentificationID[0] = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.@string();
                    // The first chapter-section pair goes to StatuteCodeIdentification, which is a
                    // required element, and the second to StatutoryCitation; both are written even
                    // when empty.
                    racialProfileProduct.RacialProfile[0].StatuteCodeIdentification.IdentificationID[0].Value = statutoryCitation;

                    racialProfileProduct.RacialProfile[0].StatutoryCitation = new IdentificationType();
                    racialProfileProduct.RacialProfile[0].StatutoryCitation.IdentificationID = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.@string[1];
                    racialProfileProduct.RacialProfile[0].StatutoryCitation.IdentificationID[0] = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.@string();
                    racialProfileProduct.RacialProfile[0].StatutoryCitation.IdentificationID[0].Value = status;

                    mappingName = "Vehicle Searched = '" + vehSearch + @"'";
                    racialProfileProduct.RacialProfile[0].VehicleSearchedIndicator = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.boolean();
                    racialProfileProduct.RacialProfile[0].VehicleSearchedIndicator.Value = (vehSearch == "Y" ? true : false);

                    mappingName = "Search Authorization = '" + searchReason + @"'"; 
                    switch (searchReason)
                    {
                        case "C":
                            racialProfileProduct.RacialProfile[0].SearchAuthorizationCode = new SearchAuthorizationCodeType();
                            racialProfileProduct.RacialProfile[0].SearchAuthorizationCode.Value = SearchAuthorizationCodeSimpleType.C;
                            break;
                        case "I":
                            racialProfileProduct.RacialProfile[0].SearchAuthorizationCode = new SearchAuthorizationCodeType();
                            racialProfileProduct.RacialProfile[0].SearchAuthorizationCode.Value = SearchAuthorizationCodeSimpleType.I;
                            break;
                        case "O":
                            racialProfileProduct.RacialProfile[0].SearchAuthorizationCode = new SearchAuthorizationCodeType();
                            racialProfileProduct.RacialProfile[0].SearchAuthorizationCode.Value = SearchAuthorizationCodeSimpleType.O;
                            break;
                        default:
                            racialProfileProduct.RacialProfile[0].SearchAuthorizationCode = new SearchAuthorizationCodeType();
                            racialProfileProduct.RacialProfile[0].SearchAuthorizationCode.Value = SearchAuthorizationCodeSimpleType.N;
                            break;
                    }

                    mappingName = "Contraband = '" + contraband + @"'";
                    racialProfileProduct.RacialProfile[0].ContrabandIndicator = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.boolean();
                    // Contraband and custodial arrest are true only for an exact Y.
                    racialProfileProduct.RacialProfile[0].ContrabandIndicator.Value = (contraband == "Y");

                    mappingName = "Arrest = '" + custodialArrest + @"'";
                    racialProfileProduct.RacialProfile[0].CustodialArrestIndicator = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.boolean();
                    racialProfileProduct.RacialProfile[0].CustodialArrestIndicator.Value = (custodialArrest == "Y");

                    //       <InterventionDisposition s:id="INTERVENTIONDISPOSITION">
                    //         <DispositionDate s:id="DIT-9">
                    //            <Items xsi:type="date">2013-03-26Z</Items>
                    //         </DispositionDate>
                    //         <DispositionReasonText s:id="DRT-1">Infraction Ticket</DispositionReasonText>
                    //         <InterventionDispositionCode s:id="IDC-1">C</InterventionDispositionCode>
                    //       </InterventionDisposition>

                    mappingName = "Disposition Date = '" + dispDate + @"'";
                    racialProfileProduct.RacialProfile[0].InterventionDisposition = new InterventionDispositionType();
                    racialProfileProduct.RacialProfile[0].InterventionDisposition.DispositionDate = new DateType[1];
                    racialProfileProduct.RacialProfile[0].InterventionDisposition.DispositionDate[0] = new DateType();
                    racialProfileProduct.RacialProfile[0].InterventionDisposition.DispositionDate[0].Items = new object[1];
                    // ConvertDate turns the YYYYMMDD text into a date; a value shorter than eight
                    // characters, or one that does not parse, gives DateTime's default.
                    racialProfileProduct.RacialProfile[0].InterventionDisposition.DispositionDate[0].Items[0] = new date();
                    ((date)(racialProfileProduct.RacialProfile[0].InterventionDisposition.DispositionDate[0].Items[0])).Value = ConvertDate(dispDate.ToString());

                    mappingName = "Disposition Reason Text['" + dispReason + @"']";
                    racialProfileProduct.RacialProfile[0].InterventionDisposition.DispositionReasonText = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.TextType[1];
                    racialProfileProduct.RacialProfile[0].InterventionDisposition.DispositionReasonText[0] = new QuaveVik.Zalvero.Export.DallaRio.Plugin.CyriTo.TextType();
                    // The code was already trimmed when read, so the dictionary lookup and the
                    // switch below see the same value.
                    if (dispDesc.ContainsKey(dispReason.Trim()))
                    {
                        racialProfileProduct.RacialProfile[0].InterventionDisposition.DispositionReasonText[0].Value = dispDesc[dispReason.Trim()];
                    }

                    mappingName = "Disposition Reason Code = '" + dispReason + @"'";
                    switch (dispReason)
                    {
                        case "I":
                            racialProfileProduct.RacialProfile[0].InterventionDisposition.InterventionDispositionCode = new InterventionDispositionCodeType();
                            racialProfileProduct.RacialProfile[0].InterventionDisposition.InterventionDispositionCode.Value = InterventionDispositionCodeSimpleType.I;
                            break;
                        case "C":
                            racialProfileProduct.RacialProfile[0].InterventionDisposition.InterventionDispositionCode = new InterventionDispositionCodeType();
                            racialProfileProduct.RacialProfile[0].InterventionDisposition.InterventionDispositionCode.Value = InterventionDispositionCodeSimpleType.I;
                            break;
                        case "M":
                            racialProfileProduct.RacialProfile[0].InterventionDisposition.InterventionDispositionCode = new InterventionDispositionCodeType();
                            racialProfileProduct.RacialProfile[0].InterventionDisposition.InterventionDispositionCode.Value = InterventionDispositionCodeSimpleType.M;
                            break;
                        case "N":
                            racialProfileProduct.RacialProfile[0].InterventionDisposition.InterventionDispositionCode = new InterventionDispositionCodeType();
                            racialProfileProduct.RacialProfile[0].InterventionDisposition.InterventionDispositionCode.Value = InterventionDispositionCodeSimpleType.N;
                            break;
                        case "U":
                            racialProfileProduct.RacialProfile[0].InterventionDisposition.InterventionDispositionCode = new InterventionDispositionCodeType();
                            racialProfileProduct.RacialProfile[0].InterventionDisposition.InterventionDispositionCode.Value = InterventionDispositionCodeSimpleType.U;
                            break;
                        case "A":
                            racialProfileProduct.RacialProfile[0].InterventionDisposition.InterventionDispositionCode = new InterventionDispositionCodeType();
                            racialProfileProduct.RacialProfile[0].InterventionDisposition.InterventionDispositionCode.Value = InterventionDispositionCodeSimpleType.U;
                            break;
                        case "V":
                            racialProfileProduct.RacialProfile[0].InterventionDisposition.InterventionDispositionCode = new InterventionDispositionCodeType();
                            racialProfileProduct.RacialProfile[0].InterventionDisposition.InterventionDispositionCode.Value = InterventionDispositionCodeSimpleType.V;
                            break;
                        case "W":
                            racialProfileProduct.RacialProfile[0].InterventionDisposition.InterventionDispositionCode = new InterventionDispositionCodeType();
                            racialProfileProduct.RacialProfile[0].InterventionDisposition.InterventionDispositionCode.Value = InterventionDispositionCodeSimpleType.W;
                            break;
                    }
                }
            }
            catch (RecordLockedException rex)
            {
                // A locked record is rethrown so GetPackage can set the Waiting status instead of
                // reporting a failure.
                throw rex;
            }
            catch (Exception ex)
            {
                // mappingName names the section being filled, so the message and the notification
                // show where mapping stopped; the partly built product is still returned below.
                this._errorMessage = ex.Message + @" " + mappingName;
                SendNotification(NotificationEventType.Error, "Export of case " + machineName + " failed (in GetTransformedCitationData() - " + mappingName + @").  " + ex.ToString(), NotificationCaseType.None, machineName, string.Empty );
            }

            return racialProfileProduct;
        }

        /// <summary>
        /// Expects YYYYMMDD and rearranges it to MM-dd-yyyy before parsing, so 20130326 becomes
        /// 03-26-2013 and parses to 26 March 2013.
        /// </summary>
        private DateTime ConvertDate(string thisDate)
        {
            // A shorter string returns DateTime's default instead of throwing in Substring.
            if (thisDate.Length < 8)
            {
                return default(DateTime);
            }

            // YYYYMMDD
            string toDate = thisDate.Substring(4, 2) + "-" + thisDate.Substring(6, 2) + "-" + thisDate.Substring(0, 4);     // MM-DD-YYYY, must put the dashes in, but no time zone at the end

            DateTime in1;
            string pattern = "MM-dd-yyyy";
            // With a null provider, parsing uses the current culture; on failure in1 holds
            // DateTime's default, which is returned as it is.
            DateTime.TryParseExact(toDate, pattern, null, System.Globalization.DateTimeStyles.None, out in1);
            return in1;
        }

        // 20171001 removing the 'date test' (which would blank out a field)
        private DateTime? ConvertDateTime(string thisDate, string thisTime)
        {
            // Returns null for any parse failure, a short or null string, or an out-of-range part
            // such as month 13, since every exception is caught.
            DateTime? fromDate;
            try
            {
                // YYYYMMDD
                int yy = int.Parse(thisDate.Substring(0, 4));
                int mm = int.Parse(thisDate.Substring(4, 2));
                int dd = int.Parse(thisDate.Substring(6, 2));

                // HHMM
                int hh = int.Parse(thisTime.Substring(0, 2));
                int nn = int.Parse(thisTime.Substring(2, 2));
                // HHMM carries no seconds, so they are always zero.
                int ss = 0;

                fromDate = new DateTime(yy, mm, dd, hh, nn, ss);
            }
            catch
            {
                fromDate = null;
            }

            return fromDate;
        }

        /// <summary>
        /// Parses the XSD validation report into a list of ImportExportErrors, one per line
        /// </summary>
        /// <param name="validationReportFromXsd"></param>
        /// <returns></returns>
        private List<ImportExportError> GetXsdErrorList(string validationReportFromXsd)
        {
            // validationReportFromXsd must not be null, since it is trimmed before the emptiness
            // test.
            var errorList = new List<ImportExportError>();

            if (!String.IsNullOrEmpty(validationReportFromXsd.Trim()))
            {
                // Splits on carriage returns only. Blank pieces are skipped, and each kept piece
                // is stored untrimmed, so a line that follows a CR LF pair keeps its leading line
                // feed.
                foreach (string errorLine in validationReportFromXsd.Split(new string[] { "\r" }, StringSplitOptions.None))
                {
                    if (!string.IsNullOrEmpty(errorLine.Trim()))
                    {
                        var error = new ImportExportError();
                        // Every XSD error gets id -1 and field (XSD), with no location.
                        error.ErrorId = "-1";
                        error.ErrorDescription = errorLine;
                        error.ErrorField = @"(XSD)";
                        error.ErrorLocation = @"";
                        errorList.Add(error);
                    }
                }
            }

            return errorList;
        }
        #endregion
    }
}
