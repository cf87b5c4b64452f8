/*
 * Exports CAD call records as IQLib.CADIncident objects, posts them through IQMpsWebHelper and
 * records each outcome on the matching MPS submission. Initialize builds every manager from one
 * QuasaLin environment and attaches OnTransactionManagerTransactionUpdate. CustomInitialization
 * then checks the license, loads the stored plugin settings and starts
 * TransactionManager.GetSubmissions. Each TransactionUpdate runs GetPackage: ExportCase reads the
 * submission and call data, and GetTransformedCadData maps them with the Get* helpers.
 * DeliverMpsPackageData then posts the result and sets ExportComplete, Pending or ExportError.
 * _pluginSettings, _debugger and the managers are shared by every step, so Initialize has to
 * complete before the Export overloads can produce data.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Collections.Generic;
using System.Reflection;

using IdentityModel.Client;
using Newtonsoft.Json;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.Business.Mps;
using QuaveVik.Zalvero.Business.Mps.Export;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Xslt;
using QuaveVik.IQ.Common.Mapping.Structures;
using QuaveVik.Zalvero.Mps.ReportObjects;
using QuaveVik.Zalvero.Mps.ReportObjects.Enumerations;
using IQLib = QuaveVik.IQ.Api.Domain.CADEvent;

namespace QuaveVik.Zalvero.Export.IQMps.Plugin
{
    /// <summary>
    /// Keeps one plugin instance's configuration in fields, and the IExport properties mostly
    /// expose them. DeliverPackageInternally is true, so the export service's DeliverPackage call
    /// sends nothing here. Packages are posted from the TransactionUpdate handler instead.
    /// </summary>
    public class Main : IExport
    {
        /// <summary>
        /// The constructor assigns this same identifier again. PluginId returns it, and
        /// CustomInitialization uses it both as the key for the stored settings and as the start of
        /// its configuration error messages.
        /// </summary>
        private string _exportPluginId = "IQMPS";
        private string _pluginDescription = "Export of CAD data to IQ";
        /// <summary>
        /// Set to "MPS" by the constructor and changeable through ZalveroSystem.
        /// CustomInitialization passes it to SettingsManager.GetSetting, so a new value only
        /// changes which stored settings are read if it is set before Initialize.
        /// </summary>
        private string _systemId = string.Empty;
        /// <summary>
        /// Written by GetPackage and SendNotificationUponErrors when an export fails and never
        /// reset afterwards, so ErrorMessage reports the most recent failure even after later
        /// exports succeed.
        /// </summary>
        private string _errorMessage = string.Empty;
        private DataDirectionType _dataDirection;
        /// <summary>
        /// Empty shared seed for the initializer of _settings below. The constructor replaces
        /// _settings with its own defaults, so this dictionary only backs the field until the
        /// constructor body runs.
        /// </summary>
        private static readonly Dictionary<string, ImportExportSetting> dict = new Dictionary<string, ImportExportSetting>();
        private SortedDictionary<string, ImportExportSetting> _settings = new SortedDictionary<string, ImportExportSetting>(dict); // default settings
        private DBHelper _dbHelper;
        private bool _debugMode;
        private string _debugFolder = string.Empty;
        private bool _useVB6Logging;
        private string _exportFolder = string.Empty;
        private string _xsltFolder = string.Empty;
        private SubmissionMPSType _submissionMPSType;
        private SubmissionStatus _submissionSuccessStatus;
        private ExportServicePluginSettings _pluginSettings;
        private ExportDeliveryMethod _deliveryMethod;
        private List<ExportDeliveryMethod> _deliveryMethodList;
        /// <summary>
        /// Throttle handed to the transaction manager. It stays 0 until CustomInitialization parses
        /// the stored SubmissionThrottleValue setting.
        /// </summary>
        private int _submissionThrottleValue;
        private List<string> _editableSettings;
        private bool _deliverPackageInternally;
        private bool _saveExportFiles;
        /// <summary>
        /// Milliseconds between submission polls, passed to TransactionManager.GetSubmissions. It
        /// is 30000 unless Config\Settings.xml supplies a polling interval in minutes.
        /// </summary>
        private double _pollingInterval = 30  * 1000;

        // ZALVERO Dependent Objects
        private QuasaLin _quasaLin;
        /// <summary>
        /// Turns stored codes into descriptions and officer IDs into officer records and names for
        /// the transformation helpers.
        /// </summary>
        private LookupDataManager _lookupDataManager;
        /// <summary>
        /// Finds full name records by SSN for GetInvolvedPeople.
        /// </summary>
        private MasterNamesUtils _masterNamesUtil;
        private InterfacePoller _interfacePoller;
        /// <summary>
        /// Source of the TransactionUpdate events. Each event carries a call report and a
        /// submission ID, which OnTransactionManagerTransactionUpdate exports.
        /// </summary>
        private TransactionManager _transactionManager;
        /// <summary>
        /// Writes the final status of each submission and schedules retries through
        /// SetRetrySubmission.
        /// </summary>
        private SubmissionMPSManager _submissionMPSManager;
        /// <summary>
        /// Receives every trace, error and XML dump written by this class, each tagged with an
        /// IQMpsMessageType and usually the submission ID. Its SaveExportfiles flag decides whether
        /// GetGenericCallXml serializes the call.
        /// </summary>
        private IQMpsDebugger _debugger;

        /// <summary>
        /// One helper is shared by all submissions. SubmitCaseData sets its SubmissionId before
        /// every post, and CustomInitialization copies the endpoint URLs and client ID into it.
        /// </summary>
        private IQMpsWebHelper _wsh;

        private const string _ExportContentType = "object";
        /// <summary>
        /// Appended to the call number to name the file GetTransformedCadData writes when
        /// SaveExportFiles is on and ExportFolder is set.
        /// </summary>
        private const string _ExportFileExtension = ".xml";
        public event SendNotificationEventHandler SendNotification;

        #region Constructors
        /// <summary>
        /// Sets only identity and defaults; no manager is built, no license is checked and no
        /// stored setting is read until Initialize. The nine default settings keep their values
        /// unless CustomInitialization copies a stored value over them with SetDictionarySetting.
        /// </summary>
        public Main()
        {
            _systemId = "MPS";
            _exportPluginId = "IQMPS";
            _pluginDescription = "Export of CAD data to IQ";
            _dataDirection = DataDirectionType.Outbound;
            _submissionMPSType = SubmissionMPSType.CallReport;
            _submissionSuccessStatus = SubmissionStatus.ExportComplete;
            _deliverPackageInternally = true;

            // Define any import-export settings that may exist outside of the settings provided by the delivery methods.
            SortedDictionary<string, ImportExportSetting> defaultSettings = new SortedDictionary<string, ImportExportSetting>()
            {
                {"IQAgencyCode", new ImportExportSetting("a001", typeof(System.String))},
                {"IQContributorCode", new ImportExportSetting("c001", typeof(System.String))},
                {"SubmissionThrottleValue", new ImportExportSetting("10", typeof(short))},
                {"WebServiceUrl", new ImportExportSetting("https://iq6api1.example:44300/api/submit/addcadincident", typeof(System.String))},
                {"ClientRequestUrl", new ImportExportSetting("https://iq6api1.example:44300/api/submit/sanity", typeof(System.String))},
                {"TokenUrl", new ImportExportSetting("https://iq6.example:44313/sts/core/connect/token", typeof(System.String))},
                {"ClientID", new ImportExportSetting("YOUR_CLIENT_ID", typeof(System.String))},
                {"SubmissionRetryCount", new ImportExportSetting("10", typeof(short))},
                {"SubmissionRetryInterval", new ImportExportSetting("2", typeof(short))},
            };

            // Define the editable settings.
            _editableSettings = new List<string>();
            // Lists the same nine keys as the default settings, in the same order, so every one of
            // them is editable.
            _editableSettings.Add("IQAgencyCode");
            _editableSettings.Add("IQContributorCode");
            _editableSettings.Add("SubmissionThrottleValue");
            _editableSettings.Add("WebServiceUrl");
            _editableSettings.Add("ClientRequestUrl");
            _editableSettings.Add("TokenUrl");
            _editableSettings.Add("ClientID");
            _editableSettings.Add("SubmissionRetryCount");
            _editableSettings.Add("SubmissionRetryInterval");

            // Refresh the supported delivery methods list for the plugin.
            _deliveryMethodList = new List<ExportDeliveryMethod>();
            // Advertises a single web service delivery method through DeliveryMethodsAvailable.
            // The _deliveryMethod actually used is built separately in CustomInitialization from
            // the stored common settings.
            ExportDeliveryMethod deliveryMethod = new ExportDeliveryMethod();
            deliveryMethod.Type = ExportDeliveryType.WebService;
            deliveryMethod.Settings = new WebServiceSettings();
            _deliveryMethodList.Add(deliveryMethod);
            deliveryMethod = null;

            // Copies the defaults into a new sorted dictionary. CustomInitialization later assigns
            // this same instance to _pluginSettings.SettingsDictionary before updating its
            // entries.
            _settings = new SortedDictionary<string, ImportExportSetting>(defaultSettings);
        }
        #endregion

        #region IExport Properties
        public string PluginId
        {
            get
            {
                return this._exportPluginId;
            }
        }

        public string Description
        {
            get
            {
                return this._pluginDescription;
            }
        }

        public DataDirectionType DataDirection
        {
            get
            {
                return _dataDirection;
            }
        }

        public string ZalveroSystem
        {
            get
            {
                return this._systemId;
            }
            set
            {
                this._systemId = value;
            }
        }

        public string ErrorMessage
        {
            get
            {
                return this._errorMessage;
            }
        }

        public DBHelper DatabaseHelper
        {
            get
            {
                return this._dbHelper;
            }
            set
            {
                this._dbHelper = value;
            }
        }

        public bool DebugMode
        {
            set
            {
                this._debugMode = value;
            }
        }

        public string DebugFolder
        {
            get
            {
                return this._debugFolder;
            }
            set
            {
                this._debugFolder = value;
                // Guarantees a trailing backslash so file names can be appended directly; "C:\dbg"
                // becomes "C:\dbg\". A null value throws at EndsWith.
                if (!((this._debugFolder).EndsWith("\\")))
                {
                    this._debugFolder += "\\";
                }
            }
        }

        public bool UseVB6Logging
        {
            get
            {
                return this._useVB6Logging;
            }
            set
            {
                this._useVB6Logging = value;
            }
        }

        #endregion

        #region IExport Methods
        /// <summary>
        /// Starts without an interface poller, so no status timer runs for this instance.
        /// </summary>
        public void Initialize(QuasaLin environment)
        {
            this.Initialize(environment, false);
        }

        // Enable the use of an interface poller for graphical status display.
        public void Initialize(QuasaLin environment, bool startInterfacePoller)
        {
            // Every manager below is built from this environment, so it is stored first.
            _quasaLin = environment;

            // Retrieve any ZALVERO dependant managers.
            _lookupDataManager = new LookupDataManager(_quasaLin);
            _masterNamesUtil = new MasterNamesUtils(_quasaLin);
            _submissionMPSManager = new SubmissionMPSManager(_quasaLin);
            _debugger = new IQMpsDebugger(_quasaLin);
            
            // The web helper receives the debugger, which is why the debugger is created before
            // it.
            _wsh = new IQMpsWebHelper(_quasaLin,_debugger);

            _transactionManager = new TransactionManager(_quasaLin);
            // Attached before CustomInitialization starts GetSubmissions, so every
            // TransactionUpdate raised from then on reaches OnTransactionManagerTransactionUpdate.
            _transactionManager.TransactionUpdate += OnTransactionManagerTransactionUpdate;

            // Get the Interface Poller.
            if (startInterfacePoller == true)
            {
                // The poller reports this interface's status, tagged as IQMps and carrying the
                // file version read from this assembly.
                _interfacePoller = new InterfacePoller(_quasaLin);
                _interfacePoller.InterfaceType = QuaveVik.Zalvero.Business.Common.InterfaceStatus.enInterfaceType.IQMps;
                using (var cInfo = new AssemblyInfo(Assembly.GetExecutingAssembly()))
                {
                    _interfacePoller.InterfaceVersion = cInfo.FileVersion;
                }
            }

            // Throws when the license check fails or the stored settings are missing or
            // unreadable. The exception leaves Initialize, so the poller timer below is then never
            // started.
            CustomInitialization();

            // Start the transaction and interface poller timers.
            if (startInterfacePoller == true)
            {
                // The poller's status is set to NoLicenseData before its timer starts.
                _interfacePoller.SetInterfaceStatusOutsideTimer(QuaveVik.Zalvero.Business.Common.InterfaceStatus.enInterfaceStatus.NoLicenseData);
                _interfacePoller.StartTimer();
            }
        }
        #endregion

        #region IExport Events
        public event ExportResultEventHandler ExportResults;
        #endregion

        #region IExport Export methods
        /// <summary>
        /// Fixed value; this plugin reports MPS report submissions whatever its configuration.
        /// </summary>
        public SubmissionType ExportSubmissionType
        {
            get
            {
                return SubmissionType.MPSReport;
            }
        }

        public SubmissionMPSType ExportMPSSubmissionType
        {
            get
            {
                return _submissionMPSType;
            }
        }

        public SubmissionStatus SuccessStatus
        {
            get
            {
                return _submissionSuccessStatus;
            }
        }

        /// <summary>
        /// Null until CustomInitialization succeeds. After that it holds the stored configuration
        /// that the transformation and retry code read.
        /// </summary>
        public ExportServicePluginSettings PluginSettings
        {
            get
            {
                return _pluginSettings;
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
            get
            {
                return _deliveryMethodList;
            }
        }

        /// <summary>
        /// Returns 0 before Initialize and the parsed stored value afterwards.
        /// </summary>
        public int SubmissionThrottleValue
        {
            get
            {
                return _submissionThrottleValue;
            }
        }

        public SortedDictionary<string, ImportExportSetting> Settings
        {
            get
            {
                return _settings;
            }

        }

        // Get or Set the editable settings list for the plugin.
        public List<string> EditableSettings
        {
            get
            {
                return _editableSettings;
            }
        }

        // Property that determines if the plugin will deliver the package that it exports in a package back to the export service,
        // or if the plugin will be responsible in delivering the package internally through logic defined in the plugin.
        public bool DeliverPackageInternally
        {
            get { return _deliverPackageInternally; }
        }

        /// <summary>
        /// Boolean value that determines whether on not the transformed package should be saved.
        /// </summary>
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
                if (!((this._exportFolder).EndsWith("\\")))
                {
                    this._exportFolder += "\\";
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
        /// Uses an empty submission ID and a local status that the caller never sees.
        /// </summary>
        public DeliveryPackage Export(string callNumber)
        {
            var status = SubmissionStatus.Undetermined;
            return this.Export(callNumber, string.Empty, ref status);
        }

        public DeliveryPackage Export(string callNumber, string submissionId)
        {
            var status = SubmissionStatus.Undetermined;
            return this.Export(callNumber, submissionId, ref status);
        }
        /// <summary>
        /// Builds the package with GetPackage and copies only the untransformed and transformed
        /// data into a new DeliveryPackage. Name, agency and submission ID are not carried over,
        /// and submissionStatus is returned as it was passed. When extraction or transformation
        /// fails, both data properties keep whatever a new DeliveryMpsPackage holds.
        /// </summary>
        public DeliveryPackage Export(string callNumber, string submissionId, ref SubmissionStatus submissionStatus)
        {
            var package = GetPackage(callNumber, submissionId);
            return new DeliveryPackage
            {
                ObjectData = package.ObjectData,
                TransformedObjectData = package.TransformedObjectData
            };
        }

        public DeliveryPackage ExportWithSubmit(Submit submission, ref SubmissionStatus submissionStatus)
        {
            //The IQ Export Plugin uses the MPS plugin's ExportWithSubmit function to perform the export.
            return null;
        }
        /// <summary>
        /// Reports no errors for any call number. Failures surface through ErrorMessage,
        /// SendNotification and the debug file instead.
        /// </summary>
        public List<ImportExportError> GetErrors(string callNumber)
        {
            return new List<ImportExportError>();
        }

        /// <summary>
        /// Reports success without sending anything, because packages are posted by
        /// DeliverMpsPackageData from the TransactionUpdate handler.
        /// </summary>
        public bool DeliverPackage(DeliveryPackage package, ExportDeliveryMethod method, ref string errorMessage)
        {
            return true;
        }

        #endregion

        #region QuaveVik.Zalvero.Export.IQMps.Main Methods

        /// Create custom managers and retrieve any settings for this plugin.
        private void CustomInitialization()
        {
            // Runs in a fixed order: license, stored settings, delivery type, throttle, polling
            // interval, web helper endpoints and finally GetSubmissions. The transaction manager
            // therefore starts fetching only after every value the export path reads has been set.
            QuasaLin env = _quasaLin;
            // Ensure that a valid license exists before continuing.  We don't want unauthorized use of our code.
            using (LicenseManager license = new LicenseManager(env))
            {
                // The license system code is the Code attribute of the environment's current
                // system enumeration value. The serial number comes from the department's
                // registration string.
                license.SystemCode = EnumExtensions.GetAttribute<ZalveroSystem>(PerformEnumerationAttributeField.Code, env.CurrentSystem);
                using (ZALVERORegistration reg = new ZALVERORegistration(env.Depart.ZALVERORegString))
                {
                    license.SerialNumber = reg.RegistrationNumber;
                }

                // A failed CADIP license check throws with the license manager's own message,
                // which ends Initialize before any settings are read.
                if (!license.ProcessLicense(LicenseType.CADIP))
                {
                    throw new Exception(license.ErrorMsg);
                }
            }
            // The whole plugin configuration is one serialized string stored under this plugin ID
            // and system name with the "#AGENCY" and "#CURRENT AGENCY#" keys.
            string settings = string.Empty;
            using (SettingsManager sm = new SettingsManager(_quasaLin))
            {
                // Agency#
                settings = sm.GetSetting(PluginId, ZalveroSystem, "#AGENCY", "#CURRENT AGENCY#");
            }

            // A missing string and an unparsable one are reported with different messages. The
            // parse error is kept as the inner exception.
            if (string.IsNullOrEmpty(settings) == false)
            {
                try
                {
                    // Attempt to de-serialize the settings into the ExportServicePluginSettings object.
                    _pluginSettings = new ExportServicePluginSettings(this, settings);
                }
                catch (Exception ex)
                {
                    throw new Exception(this.PluginId + " plugin settings are invalid.  Please reconfigure the plugin.", ex);
                }
            }
            else
            {
                throw new Exception(this.PluginId + " plugin is not configured.");
            }

            // Retrieve plugin settings for this plugin.  De-serialize them into the customized settings class.
            _pluginSettings = new ExportServicePluginSettings(this, settings);

            // Replace the default business objects settings with the latest settings.
            _pluginSettings.SettingsDictionary = _settings;

            // Update all default settings based on our custom settings...
            _pluginSettings.SetDictionarySetting("IQAgencyCode", _pluginSettings.DynamicSettings.PluginSettingsCollection["IQAgencyCode"].Value);
            // These lines mirror the stored values into the settings dictionary.
            // GetTransformedCadData and IncremementRetry read the same keys straight from
            // PluginSettingsCollection rather than from the dictionary.
            _pluginSettings.SetDictionarySetting("IQContributorCode", _pluginSettings.DynamicSettings.PluginSettingsCollection["IQContributorCode"].Value);
            _pluginSettings.SetDictionarySetting("SubmissionThrottleValue", _pluginSettings.DynamicSettings.PluginSettingsCollection["SubmissionThrottleValue"].Value);
            _pluginSettings.SetDictionarySetting("WebServiceUrl", _pluginSettings.DynamicSettings.PluginSettingsCollection["WebServiceUrl"].Value);
            _pluginSettings.SetDictionarySetting("ClientRequestUrl", _pluginSettings.DynamicSettings.PluginSettingsCollection["ClientRequestUrl"].Value);
            _pluginSettings.SetDictionarySetting("TokenUrl", _pluginSettings.DynamicSettings.PluginSettingsCollection["TokenUrl"].Value);
            _pluginSettings.SetDictionarySetting("ClientID", _pluginSettings.DynamicSettings.PluginSettingsCollection["ClientID"].Value);
            _pluginSettings.SetDictionarySetting("SubmissionRetryCount", _pluginSettings.DynamicSettings.PluginSettingsCollection["SubmissionRetryCount"].Value);
            _pluginSettings.SetDictionarySetting("SubmissionRetryInterval", _pluginSettings.DynamicSettings.PluginSettingsCollection["SubmissionRetryInterval"].Value);

            // Update the delivery methods based on our custom settings...
            _deliveryMethod = new ExportDeliveryMethod();
            // The delivery type used is whatever the stored common settings name, independent of
            // the single web service method advertised by the constructor.
            _deliveryMethod.Type = _pluginSettings.CommonSettings.DeliveryType;


            // Called before the first WriteToDebugFile below.
            _debugger.CheckForDebugging();

            int inputValue = -1;
            // int.TryParse writes 0 on failure, overwriting the -1 set just above, so a stored
            // value such as "ten" yields a throttle of 0.
            int.TryParse(_pluginSettings.DynamicSettings.PluginSettingsCollection["SubmissionThrottleValue"].Value, out inputValue);
            _submissionThrottleValue = inputValue;

            // Attempt to de-serialize the settings into the ImportExportSettings object.
            try
            {
                // The file is resolved against the application's base directory, not the working
                // directory. A missing file or any read or parse error keeps the 30-second
                // default.
                string settingsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Config\Settings.xml");
                if (File.Exists(settingsFile))
                {
                    ImportExportSettings settingValues = ImportExportSettings.CreateInstance(settingsFile);
                    // Converts minutes to milliseconds: a PollingInterval of 2 gives 120000.
                    _pollingInterval = settingValues.PollingInterval * 60000d;
                }
                else
                {
                    _pollingInterval = 30 * 1000;
                }
            }
            catch
            {
                _pollingInterval = 30 * 1000;
            }

            // The web helper gets its endpoints and client ID here, before GetSubmissions, so
            // posts for the first fetched submissions already use the stored values.
            _wsh.WebServiceUrl = _pluginSettings.DynamicSettings.PluginSettingsCollection["WebServiceUrl"].Value;
            _wsh.ClientRequestUrl = _pluginSettings.DynamicSettings.PluginSettingsCollection["ClientRequestUrl"].Value;
            _wsh.TokenUrl = _pluginSettings.DynamicSettings.PluginSettingsCollection["TokenUrl"].Value;
            _wsh.ClientId = _pluginSettings.DynamicSettings.PluginSettingsCollection["ClientID"].Value;
            //Get Pending Submission
            _debugger.WriteToDebugFile("Start TransactionManager.GetSubmissions", IQMpsMessageType.INFO, "");
            _transactionManager.SubmissionThrottleValue = _submissionThrottleValue;
            // Requests call-report submissions of case type Call, using the throttle value set
            // just above and the polling interval in milliseconds.
            _transactionManager.GetSubmissions(100, SubmissionMPSType.CallReport, string.Empty, CaseTypeMPS.Call, _pollingInterval);
        }

        /// Custom event handler for when the transaction record changes. Peform a delivery when a new transaction is read.
        /// 
        private void OnTransactionManagerTransactionUpdate(object source, TransactionEventArgs e)
        {
            // Exceptions are written to the debug file with the submission ID and go no further,
            // so they do not reach the transaction manager.
            try
            {
                // Events without a call report are ignored.
                if (e.CallReportDTO != null)
                {
                    string errorMessage = string.Empty;
                    var package = this.GetPackage(e.CallReportDTO.CallNumber.Value, e.SubmissionID);
                    // A package is delivered only when transformation produced data. Otherwise no
                    // submission status is changed here.
                    if (package.TransformedObjectData != null)
                    {
                        DeliverMpsPackageData(package, errorMessage);
                    }
                }
            }
            catch (Exception ex)
            {
                _debugger.WriteToDebugFile("OnTransactionManagerTransactionUpdate" + ex.Message, IQMpsMessageType.ERROR,e.SubmissionID);
            }
        }

        /// <summary>
        /// Maps the outcome of SubmitCaseData onto the submission status. A success gives
        /// ExportComplete, the text "RETRY" from IncremementRetry gives Pending, and any other
        /// failure gives ExportError. For example, a failed post with retry count 3 of 10 yields
        /// "RETRY" and Pending, while count 11 yields the exceeded message and ExportError.
        /// </summary>
        private bool DeliverMpsPackageData(DeliveryMpsPackage package, string errorMessage)
        {
            string responseText = string.Empty;
            bool isSubmitted = SubmitCaseData(package, out responseText);

            if (isSubmitted == false)
            {
                if (responseText == "RETRY")
                {
                    errorMessage = responseText;
                    _submissionMPSManager.UpdateSubmissionStatus(package.SubmissionId, SubmissionStatus.Pending);
                }
                else
                {
                    errorMessage = "SubmitCaseData()-Failed to submit; " + responseText;
                    _submissionMPSManager.UpdateSubmissionStatus(package.SubmissionId, SubmissionStatus.ExportError);
                }
                // Both kinds of failure are written as ERROR entries prefixed with the package
                // name. A success is written as a SUCCESS entry.
                _debugger.WriteToDebugFile(package.Name + ": " + errorMessage,
                                    IQMpsMessageType.ERROR, package.SubmissionId);
            }
            else
            {
                _submissionMPSManager.UpdateSubmissionStatus(package.SubmissionId, SubmissionStatus.ExportComplete);
                _debugger.WriteToDebugFile(package.Name + ": " + "SUCCESS",
                                    IQMpsMessageType.SUCCESS, package.SubmissionId);
            }

            return isSubmitted;
        }

        /// <summary>
        /// Serializes the call report to XML only when the debugger's SaveExportfiles flag is set,
        /// and writes it to the debug file as an XML entry. ExportCase calls it for that logging
        /// and ignores the result.
        /// </summary>
        private string GetGenericCallXml(CallReportDTO crDTO, string submissionID)
        {
            string _data = string.Empty;

            //Extract XML for debugging
            if (_debugger.SaveExportfiles == true)
            {
                // In saving mode an empty call number returns null before any serialization. With
                // the flag off the method returns an empty string.
                if (string.IsNullOrEmpty(crDTO.CallNumber.Value))
                {
                    return null;
                }

                using (var s = new ObjectSerializer())
                {
                    _data = s.SerializeObjectToXML(crDTO);
                    _debugger.WriteToDebugFile(_data, IQMpsMessageType.XML, submissionID);
                }
            }
            return _data;
        }

        /// <summary>
        /// The case type is fixed to Call. Any exception from extraction or transformation is
        /// caught here: a locked record only records its message, while anything else also raises
        /// SendNotification with the full exception text. The package is returned in both cases.
        /// </summary>
        private DeliveryMpsPackage GetPackage(string callNumber, string submissionId)
        {
            var package = new DeliveryMpsPackage();
            CallReportDTO genericCaseData = null;
            CaseTypeMPS caseType = CaseTypeMPS.Call;

            try
            {
                // Logged with the submission ID so the debug file ties every later entry to this
                // package.
                _debugger.WriteToDebugFile("GetPackage: " + callNumber, IQMpsMessageType.INFO, submissionId);
                this.ExportCase(callNumber, caseType, submissionId, out genericCaseData, ref package);

                if (genericCaseData != null)
                {
                    // ObjectData and TransformedObjectData are set together, and only when both
                    // the call report and its CADIncident exist.
                    var transformed = GetTransformedCaseData(caseType, genericCaseData);
                    if (transformed != null)
                    {
                        package.ObjectData = genericCaseData;
                        package.TransformedObjectData = transformed;
                    }
                }
            }
            catch (RecordLockedException ex)
            {
                _errorMessage = ex.Message;
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                this.SendNotification(NotificationEventType.Error, "Export of case " + callNumber + " failed.  " + ex.ToString(), NotificationCaseType.None, callNumber, string.Empty);
            }
            return package;
        }
        /// <summary>
        /// Loads the submission record to choose delete mode and troop, pulls the call report, then
        /// fills the package's agency ORI, name, generation time and submission ID. genericCaseData
        /// is reset to null first, so it stays null for any case type other than Call; GetPackage
        /// always passes Call.
        /// </summary>
        private void ExportCase(string callNumber, CaseTypeMPS caseType, string submissionId, out CallReportDTO genericCaseData, ref DeliveryMpsPackage package)
        {
            string agencyORI = string.Empty;
            string troopORI = string.Empty;
            // Captured once, so GeneratedDateTime and the date-time inside Name are the same
            // instant.
            var generatedDate = DateTime.Now;
            string stateORI = string.Empty;

            bool isDelete = false;
            string troop = string.Empty;
            genericCaseData = null;
            Zalvero.Common.Objects.SubmtMPS submtRecord;
            // A separate short-lived SubmissionMPSManager is opened and disposed just to read this
            // record.
            using (var sbmRecord = new SubmissionMPSManager(_quasaLin))
            {
                submtRecord = sbmRecord.GetSubmissionRecord(submissionId);
            }
            // A TransactionType of "2" turns on delete mode for the call extractor. The troop
            // drives both the extraction and the agency lookup.
            isDelete = (submtRecord.TransactionType == "2");
            troop = submtRecord.Troop;

            if (caseType == CaseTypeMPS.Call)
            {
                _debugger.WriteToDebugFile("ExportCase: " + callNumber, IQMpsMessageType.INFO, submissionId);

                CallReportDTO CaseData = this.GetCallExport(callNumber, isDelete, troop);
                genericCaseData = CaseData;

                GetGenericCallXml(CaseData, submissionId);

                using (var caseExtractor = new CommonExtractor(_quasaLin))
                {
                    // stateORI becomes AgencyORI and the prefix of Name, which reads
                    // stateORI_callNumber_ followed by the ZALVERO date-time of generatedDate.
                    caseExtractor.GetAgencyInformation(troop, ref stateORI, ref troopORI);
                }

                package.AgencyORI = stateORI;
                package.Name = stateORI + "_" + callNumber + "_" + DateTimeHelper.ConvertToZalveroDateTime(generatedDate);
                package.GeneratedDateTime = generatedDate;
                package.SubmissionId = submissionId;
            }
        }



        /// <summary>
        /// Returns true only when PostCadData succeeds, and then clears responseText. A failed post
        /// or an exception schedules a retry through IncremementRetry and returns that method's
        /// text, so the helper's own response text is dropped on a failed post. After an exception,
        /// an empty retry text becomes "Error: " plus the exception message, such as "Error:
        /// timeout".
        /// </summary>
        private bool SubmitCaseData(DeliveryMpsPackage package, out string responseText)
        {
            try
            {
                // The helper is shared, so this package's ID is set before each post.
                _wsh.SubmissionId = package.SubmissionId;
                responseText = string.Empty;

                // TransformedObjectData holds the CADIncident built by GetTransformedCadData. A
                // value of any other type makes the cast throw, which lands in the catch below.
                if (_wsh.PostCadData((IQLib.CADIncident)package.TransformedObjectData, out responseText))
                {
                    responseText = string.Empty;
                    return true;
                }
                else
                {
                    responseText = IncremementRetry(package);
                    return false;
                }
            }
            catch (Exception ex)
            {
                responseText = IncremementRetry(package);
                if (string.IsNullOrEmpty(responseText))
                {
                    responseText = "Error: " + ex.Message;
                }
                return false;
            }
        }

        /// <summary>
        /// Schedules the next attempt SubmissionRetryInterval minutes from now and lets
        /// SetRetrySubmission report the updated retry count through its ref argument. The result
        /// is "RETRY", the exceeded message, or an empty string when SetRetrySubmission returns
        /// false or leaves the count null.
        /// </summary>
        private string IncremementRetry(DeliveryMpsPackage package)
        {
            _debugger.WriteToDebugFile("Start IncremementRetry", IQMpsMessageType.INFO,package.SubmissionId);
            string zalveroDate = string.Empty;
            string zalveroTime = string.Empty;
            string intentionallyBlank = string.Empty;
            string responseText = string.Empty;

            int intervalMinutes = ConvertHelper.Convert2Int32(_pluginSettings.DynamicSettings.PluginSettingsCollection["SubmissionRetryInterval"].Value);
            int intRetryCount = ConvertHelper.Convert2Int32(_pluginSettings.DynamicSettings.PluginSettingsCollection["SubmissionRetryCount"].Value);

            // An interval of "2" makes the retry date and time two minutes after now, as ZALVERO
            // date and time strings.
            ZALVERODateTimeIncrementBy(intervalMinutes, ref zalveroDate, ref zalveroTime);
            // ZALVERO specific update...
            if (_submissionMPSManager.SetRetrySubmission(package.SubmissionId, zalveroTime, zalveroDate, ref intentionallyBlank))
            {
                if (intentionallyBlank != null)
                {
                    // With SubmissionRetryCount 10, counts 1 through 10 give "RETRY", while 11 or
                    // 0 give the exceeded message.
                    if ((ConvertHelper.Convert2Int32(intentionallyBlank) == 0) || (ConvertHelper.Convert2Int32(intentionallyBlank) > intRetryCount))
                    {
                        _debugger.WriteToDebugFile("Submission retry count has been exceeded. ", IQMpsMessageType.INFO, package.SubmissionId);
                        responseText = "Error: The submission retry count has been exceeded.";
                    }
                    else
                    {
                        _debugger.WriteToDebugFile("Retry Count updated successfully, Retry count " + intentionallyBlank, IQMpsMessageType.RETRY_COUNT_UPDATED, package.SubmissionId);
                        responseText = "RETRY";
                    }
                }
            }
                return responseText;
        }

        /// <summary>
        /// Notifies only when the package has neither raw nor object data, or carries validation
        /// errors. When both hold, the validation message wins because it is assigned last.
        /// </summary>
        private void SendNotificationUponErrors(string callNumber, DeliveryMpsPackage package)
        {
            if (((package.Data == null) && (package.ObjectData == null)) || (package.Errors.Count > 0))
            {
                if ((package.Data == null) && (package.ObjectData == null))
                {
                    _errorMessage = "Unable to stream out the data for " + callNumber;
                }

                if (package.Errors.Count > 0)
                {
                    _errorMessage = "Validation errors exist for " + callNumber;
                }

                SendNotification(NotificationEventType.Error, "Export of case " + callNumber + " failed.  " + _errorMessage, NotificationCaseType.None, callNumber, string.Empty);
            }
        }



        /// <summary>
        /// Logs the call number and hands off to GetCallCaseReport. The submission ID is not known
        /// here, so the entry carries an empty one.
        /// </summary>
        private CallReportDTO GetCallExport(string callNumber, bool isDelete, string troop)
        {
            _debugger.WriteToDebugFile("GetCallExport: " + callNumber, IQMpsMessageType.INFO, string.Empty);
            return this.GetCallCaseReport(callNumber, isDelete, troop);
        }
        private CallReportDTO GetCallCaseReport(string callNumber, bool isDelete, string troop)
        {
            _debugger.WriteToDebugFile("GetCallCaseReport: " + callNumber, IQMpsMessageType.INFO, string.Empty);
            // The extractor is built for the plugin's MPS submission type and disposed right after
            // GetCallData returns.
            using (var call = new CallReportExtractor(_quasaLin, _submissionMPSType, true))
            {
                return call.GetCallData(callNumber, isDelete, troop);
            }
        }

        /// <summary>
        /// Transformation of ZALVERO Data to IQ objects
        /// </summary>
        /// <param name="caseType"></param>
        /// <param name="genericCaseData"></param>
        /// <returns></returns>
        private IQLib.CADIncident GetTransformedCaseData(CaseTypeMPS caseType, CallReportDTO genericCaseData)
        {
            // The case type's Code attribute is read before the switch so the exception can name
            // it. Only Call is mapped; every other case type throws ArgumentException.
            string casetypeAttribute = EnumExtensions.GetAttribute<CaseTypeMPS>(PerformEnumerationAttributeField.Code, caseType);
            switch (caseType)
            {
                case CaseTypeMPS.Call:
                    return this.GetTransformedCadData( genericCaseData);
            }
            throw new ArgumentException("Transformation of " + casetypeAttribute + " data from ZALVERO to IQ is not yet supported.", "caseType");
        }

        #region Transformation Specific Methods

        /// <summary>
        /// Builds the CADIncident field by field from the dispatch record and the Get* helpers.
        /// This method has no catch of its own, so an exception here goes up to GetPackage, which
        /// then leaves the package without transformed data.
        /// </summary>
        private IQLib.CADIncident GetTransformedCadData(CallReportDTO genericCaseData)
        {
            IQLib.CADIncident cadEvent = new IQLib.CADIncident();
            string agencyContributorCode = string.Empty;
            agencyContributorCode = _pluginSettings.DynamicSettings.PluginSettingsCollection["IQContributorCode"].Value;
            string agencyCode = string.Empty;
            agencyCode = _pluginSettings.DynamicSettings.PluginSettingsCollection["IQAgencyCode"].Value;

            var crDTO = genericCaseData;

            _debugger.WriteToDebugFile("GetTransformedCadData: " + crDTO.CallNumber.Value, IQMpsMessageType.INFO, string.Empty);

            // The event key pairs the configured agency and contributor codes with the call number
            // as the source key.
            cadEvent.EventKey = new EventKey()
            {
                AgencyCode = agencyCode,
                ContributorCode = agencyContributorCode,
                SourceKey = crDTO.CallNumber.Value
            };

            //Required Fields
            cadEvent.IncidentNumber = crDTO.CallNumber.Value;

            // IncidentStatus and Disposition below come from the same lookup of the action code,
            // so both carry the same description.
            cadEvent.IncidentStatus = _lookupDataManager.GetDescriptionFromCode(LookupTableType.CallsTable, "CA", crDTO.DispatchRecord.ActionCode.Value);

            // NOTE:  Received date time for ZALVERO 911 interfaces is considered to be the time of arrival via the CAD-IP interface.
            cadEvent.IncidentDateTime = DateTimeHelper.ConvertZalveroDate(crDTO.DispatchRecord.CallDate.Value, crDTO.DispatchRecord.CallTime.Value);
            // Uses the record's modified date and time, separate from the call date and time
            // behind IncidentDateTime.
            cadEvent.LastUpdatedDateTime = DateTimeHelper.ConvertZalveroDate(crDTO.DispatchRecord.ModifiedDate.Value, crDTO.DispatchRecord.ModifiedTime.Value);
            cadEvent.IncidentProblem = crDTO.DispatchRecord.ReasonText.Value.Trim();

            cadEvent.Priority = crDTO.DispatchRecord.Priority.Value;
            // Agency comes from the environment's department, not from a field of the call.
            cadEvent.Agency = _quasaLin.GetDepartmentAgency();
            // Takes the EMD determinant first and falls back to protocol records; see
            // GetCallDeterminant.
            cadEvent.Determinant = GetCallDeterminant(crDTO);

            cadEvent.ConfirmationNumber = string.Empty;
            cadEvent.IncidentType = string.Empty;
            // TakenBy keeps the raw call-taker ID, while CallTakingPerformedBy below holds the
            // looked-up name for the same ID.
            cadEvent.TakenBy = crDTO.DispatchRecord.CallTakerID.Value;

            //Optional Fields
            cadEvent.Disposition = _lookupDataManager.GetDescriptionFromCode(LookupTableType.CallsTable, "CA", crDTO.DispatchRecord.ActionCode.Value);

            //If yes the call is now a bogus incident
            if (crDTO.DispatchRecord.FoundedYN.Value == "Y")
            {
                // Only "Y" and "N" set CancelReason; any other value leaves it unset.
                cadEvent.CancelReason = "Founded";
            }
            else if (crDTO.DispatchRecord.FoundedYN.Value == "N")
            {
                cadEvent.CancelReason = "Not Founded";
            }

            cadEvent.AlarmLevel = crDTO.DispatchRecord.FireAlarmNum.Value;
            cadEvent.Jurisdiction = crDTO.DispatchRecord.Jurisdiction.Value;

            // Division and subdivision come from the primary officer's record and stay unset when
            // no record is found.
            var officerInfo = _lookupDataManager.GetOfficerRecordByID(crDTO.DispatchRecord.PrimaryOfficer.Value);
            if (officerInfo != null)
            {
                cadEvent.Division = officerInfo.Division;
                cadEvent.SubDivision = officerInfo.SubDivision;
            }

            // ResponseArea is the description of the SRA code from the calls lookup table.
            cadEvent.ResponseArea = _lookupDataManager.GetDescriptionFromCode(LookupTableType.CallsTable, "SA", crDTO.DispatchRecord.SRA.Value);
            cadEvent.ResponsePlan = string.Empty;
            cadEvent.CommandChannel = string.Empty;
            cadEvent.PrimaryTACChannel = string.Empty;
            cadEvent.AlternateTACChannel = string.Empty;
            cadEvent.DelayReason = string.Empty;
            cadEvent.CertificationLevel = string.Empty;

            // Zone or district is the agency system response area.
            if (!string.IsNullOrEmpty(crDTO.DispatchRecord.Zone.Value))
            {
                // District is used only when Zone is null or empty.
                cadEvent.CurrentSector = crDTO.DispatchRecord.Zone.Value;
            }
            else
            {
                cadEvent.CurrentSector = crDTO.DispatchRecord.District.Value;
            }

            cadEvent.BaseResponseNumber = string.Empty;
            cadEvent.CallCreatedFromMachineName = string.Empty;
            cadEvent.BaseResponseNumber = string.Empty;
            // The closing, disposition and call-taking performers are officer names looked up from
            // their IDs.
            cadEvent.CallClearedPerformedBy = _lookupDataManager.LookupOfficerNameByID(crDTO.DispatchRecord.ClosedByID.Value);
            cadEvent.CallDispositionPerformedBy = _lookupDataManager.LookupOfficerNameByID(crDTO.DispatchRecord.ActionByID.Value);
            cadEvent.CallTakingPerformedBy = _lookupDataManager.LookupOfficerNameByID(crDTO.DispatchRecord.CallTakerID.Value);
            // The source code is mapped by GetCallSourceDesc; an unknown code gives an empty name.
            cadEvent.MethodOfCallReceivedName = this.GetCallSourceDesc(crDTO.DispatchRecord.Source.Value);

            //Required IQ collections
            cadEvent.IncidentDisposition = GetDispositions(crDTO);
            // GetAssignedUnits returns null instead of an empty list when no unit record converts.
            // GetDispositions returns exactly one entry unless it fails.
            cadEvent.AssignedUnit = GetAssignedUnits(crDTO);

            //Optional IQ Collections
            cadEvent.CaseNumbers = this.GetCaseNumbers(crDTO.CallNumber.Value);                                             // 0...* controlnums for this call.
            // Each of these helpers returns null both when there is no data and when something
            // inside it fails. A single bad record therefore clears that whole collection but not
            // the incident.
            cadEvent.Comments = this.GetComments(crDTO);
            cadEvent.CallerInfo = this.GetCallerInfo(crDTO);
            cadEvent.GeographicLocation = this.GetGeographicLocation(crDTO);
            cadEvent.InvolvedVehicles = this.GetInvolvedVehicles(crDTO);
            cadEvent.InvolvedPeople = this.GetInvolvedPeople(crDTO);

            #region ExportSettings
            //Save transformed package for debugging.
            if (_saveExportFiles && !string.IsNullOrEmpty(_exportFolder))
            {
                // Serialized as indented JSON with null members left out, so empty optional
                // collections do not appear in the saved file.
                string cadIQEvent = JsonConvert.SerializeObject(cadEvent, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                using (var fHelp = new FileHelper())
                {
                    if (_saveExportFiles && !string.IsNullOrEmpty(_exportFolder))
                    {
                        // The JSON text is wrapped in <root> tags and written under ExportFolder
                        // as the call number plus the .xml extension, replacing any earlier file
                        // for that call.
                        fHelp.OverwriteFile(_exportFolder + crDTO.CallNumber.Value + _ExportFileExtension, "<root>" + cadIQEvent + "</root>");
                    }
                }
            }
            #endregion

            return cadEvent;
        }

        /// <summary>
        /// Builds a list with exactly one disposition. A null ActionCode or ActionByID leaves that
        /// property unset, and an exception returns null instead of the list.
        /// </summary>
        private List<IQLib.Disposition> GetDispositions(CallReportDTO crDTO)
        {
            List<IQLib.Disposition> dispositions = new List<IQLib.Disposition>();
            try
            {
                IQLib.Disposition disposition = new IQLib.Disposition();

                if (crDTO.DispatchRecord.ActionCode != null)
                {
                    disposition.DispositionName = _lookupDataManager.GetDescriptionFromCode(LookupTableType.CallsTable, "CA", crDTO.DispatchRecord.ActionCode.Value);
                }

                if (crDTO.DispatchRecord.ActionByID != null)
                {
                    disposition.PerformedBy = _lookupDataManager.LookupOfficerNameByID(crDTO.DispatchRecord.ActionByID.Value);
                }

                dispositions.Add(disposition);
            }
            catch
            {
                dispositions = null;
            }

            return dispositions;
        }

        /// <summary>
        /// Only parties whose PersonType is "I" or "B" are included, and "B" parties are also taken
        /// by GetCallerInfo. When a name record is found by SSN, its descriptors and address are
        /// used; otherwise the call party's own fields are. Any exception discards the whole list,
        /// and an empty list becomes null.
        /// </summary>
        private List<IQLib.InvolvedPerson> GetInvolvedPeople(CallReportDTO crDTO)
        {

            List<IQLib.InvolvedPerson> involvedPeople = new List<IQLib.InvolvedPerson>();
            try
            {
                // A party without a PersonType is skipped.
                foreach (Zalvero.Mps.ReportObjects.CallObjects.CallPartyRecord partyRecord in crDTO.CallPartyRecordCount.Items)
                {
                    if (partyRecord.PersonType != null)
                    {
                        if (partyRecord.PersonType.Value == "I" || partyRecord.PersonType.Value == "B")
                        {
                            IQLib.InvolvedPerson involved = new IQLib.InvolvedPerson();

                            IQLib.PersonName involvedName = new IQLib.PersonName();
                            if (partyRecord.LastName != null)
                            {
                                involvedName.LastName = partyRecord.LastName.Value;
                            }
                            if (partyRecord.MiddleName != null)
                            {
                                involvedName.MiddleName = partyRecord.MiddleName.Value;
                            }
                            if (partyRecord.FirstName != null)
                            {
                                involvedName.FirstName = partyRecord.FirstName.Value;
                            }
                            involved.PersonName = involvedName;

                            // Every person is sent with the Other discriminator, whatever the
                            // party type.
                            involved.InvolvedDiscriminator = QuaveVik.IQ.Api.Domain.Enums.EnumInvolvedPerson.Other;

                            if (partyRecord.LicenseNum != null) { involved.OperatorLicenseNumber = partyRecord.LicenseNum.Value; }
                            if (partyRecord.LicenseState != null) { involved.OperatorLicenseRecordsCheckState = partyRecord.LicenseState.Value; }
                            if (partyRecord.DOB != null) { involved.DateOfBirth = DateTimeHelper.ConvertZalveroDate(partyRecord.DOB.Value); }

                            //Attempt to get numbers from the NMS full record.
                            Zalvero.Common.Objects.Nms nmsRecord = null;
                            if (partyRecord.SSN != null)
                            {
                                // The SSN is the key into the master name records, so a party
                                // without one takes the call-party branch below.
                                nmsRecord = _masterNamesUtil.GetNmsRecord(partyRecord.SSN.Value);
                            }
                            if (nmsRecord != null)
                            {
                                if (crDTO.DispatchRecord.CallDate != null)
                                {
                                    // Age is the name record's birth date measured at the call
                                    // date; see CalculateAge.
                                    involved.Age = CalculateAge(nmsRecord.DOB, crDTO.DispatchRecord.CallDate.Value);
                                }

                                // Weight and height bounds are parsed to integers, and non-numeric
                                // values become null.
                                involved.Weight = GetInt(nmsRecord.Weight);
                                involved.WeightMax = GetInt(nmsRecord.WeightMax);
                                involved.Height = GetInt(nmsRecord.Height);
                                involved.HeightMax = GetInt(nmsRecord.HeightMax);
                                involved.GenderType = nmsRecord.Sex;
                                involved.RaceType = nmsRecord.Race;
                                involved.HairType = nmsRecord.Hair;
                                involved.EyesType = nmsRecord.Ears;
                                // Only street parts are passed, so AddressStreet holds no city,
                                // state or zip; those go into their own fields.
                                involved.AddressStreet = FormatAddress(nmsRecord.StreetNum, nmsRecord.StreetPreDir, nmsRecord.StreetName,
                                    nmsRecord.StreetPostDir, nmsRecord.StreetSuf, string.Empty, string.Empty, string.Empty);
                                involved.AddressApt = nmsRecord.StreetApt;
                                involved.City = nmsRecord.City;
                                involved.RecordsCheckState = nmsRecord.State;
                                involved.Zip = nmsRecord.Zip;

                                // Phone falls back in order: the call party's home, work and
                                // agency phones, then a contact phone found by SSN, then the name
                                // record's home number. Each step runs only while Phone is still
                                // empty.
                                if (string.IsNullOrEmpty(involved.Phone) && partyRecord.HomePhone != null)
                                {
                                    involved.Phone = partyRecord.HomePhone.Value.Trim();
                                }
                                if (string.IsNullOrEmpty(involved.Phone) && partyRecord.WorkPhone != null)
                                {
                                    involved.Phone = partyRecord.WorkPhone.Value.Trim();
                                }
                                if (string.IsNullOrEmpty(involved.Phone) && partyRecord.AgencyPhone != null)
                                {
                                    involved.Phone = partyRecord.AgencyPhone.Value.Trim();
                                }
                                if (string.IsNullOrEmpty(involved.Phone) && partyRecord.SSN != null)
                                {
                                    involved.Phone = GetNMSContPhone(partyRecord.SSN.Value);
                                }
                                if (string.IsNullOrEmpty(involved.Phone))
                                {
                                    // The last fallback takes the name record's home number
                                    // trimmed, so Phone can still end up empty.
                                    involved.Phone = nmsRecord.HomeTel.Trim();
                                }
                                involved.Facial = nmsRecord.Face;
                                involved.Glasses = nmsRecord.Glasses;
                                involved.Build = nmsRecord.Body;
                            }
                            else
                            {
                                //Otherwise, we will attempt to extract some specific fields from the ZALVERO Call
                                //NOTE - deprecated call party fields necessary, like height
                                if (partyRecord.DOB != null && crDTO.DispatchRecord.CallDate != null)
                                {
                                    // Without a name record, age comes from the party's own birth
                                    // date, and only when both it and the call date exist.
                                    involved.Age = CalculateAge(partyRecord.DOB.Value, crDTO.DispatchRecord.CallDate.Value);
                                }

                                involved.AddressStreet = this.FormatAddress(partyRecord.StreetNum != null ? partyRecord.StreetNum.Value : "",
                                        partyRecord.StreetPreDir != null ? partyRecord.StreetPreDir.Value : "",
                                        partyRecord.StreetName != null ? partyRecord.StreetName.Value : "",
                                        partyRecord.StreetPostDir != null ? partyRecord.StreetPostDir.Value : "",
                                        partyRecord.StreetSuf != null ? partyRecord.StreetSuf.Value : "", string.Empty, string.Empty, string.Empty);
                                if (partyRecord.StreetApt != null) { involved.AddressApt = partyRecord.StreetApt.Value; }
                                if (partyRecord.CITY != null) { involved.City = partyRecord.CITY.Value; }
                                if (partyRecord.State != null) { involved.RecordsCheckState = partyRecord.State.Value; }
                                if (partyRecord.ZIP != null) { involved.Zip = partyRecord.ZIP.Value; }
                                if (string.IsNullOrEmpty(involved.Phone) && partyRecord.HomePhone != null)
                                {
                                    involved.Phone = partyRecord.HomePhone.Value.Trim();
                                }
                                if (string.IsNullOrEmpty(involved.Phone) && partyRecord.WorkPhone != null)
                                {
                                    involved.Phone = partyRecord.WorkPhone.Value.Trim();
                                }
                                if (string.IsNullOrEmpty(involved.Phone) && partyRecord.AgencyPhone != null)
                                {
                                    involved.Phone = partyRecord.AgencyPhone.Value.Trim();
                                }
                            }
                            involvedPeople.Add(involved);
                            involved = null;
                        }
                    }
                }
            }
            catch
            {
                involvedPeople = null;
            }

            // An empty list is turned into null, so the collection is left out of the incident.
            if (involvedPeople != null && involvedPeople.Count <= 0)
            {
                involvedPeople = null;
            }
            return involvedPeople;
        }


        /// <summary>
        /// Converts every vehicle record into one InvolvedVehicle. The owner name is last, first
        /// and middle joined by spaces and trimmed, so "Last", "First" and a missing middle give
        /// "Last First". Any exception discards the list, and an empty list becomes null.
        /// </summary>
        private List<IQLib.InvolvedVehicle> GetInvolvedVehicles(CallReportDTO crDTO)
        {
            List<IQLib.InvolvedVehicle> vehicles = new List<IQLib.InvolvedVehicle>();
            try
            {
                foreach (Zalvero.Mps.ReportObjects.CallObjects.CallVehicleRecord callVehicle in crDTO.CallVehicleRecordCount.Items)
                {
                    IQLib.InvolvedVehicle vehicle = new IQLib.InvolvedVehicle();

                    if (callVehicle.RegNumber != null) { vehicle.LicensePlateNumber = callVehicle.RegNumber.Value; }
                    if (callVehicle.RegState != null) { vehicle.LicensePlateState = callVehicle.RegState.Value; }
                    if (callVehicle.Color1 != null) { vehicle.VehicleColor1 = callVehicle.Color1.Value; }
                    if (callVehicle.Color2 != null) { vehicle.VehicleColor2 = callVehicle.Color2.Value; }
                    if (callVehicle.Make != null) { vehicle.VehicleMake = callVehicle.Make.Value; }
                    if (callVehicle.Model != null) { vehicle.VehicleModel = callVehicle.Model.Value; }
                    if (callVehicle.Style != null) { vehicle.VehicleStyle = callVehicle.Style.Value; }
                    if (callVehicle.PlateType != null) { vehicle.LicensePlateType = callVehicle.PlateType.Value; }
                    // LicensePlateYear is the first four characters of the registration expiry
                    // date parsed as a number. A shorter or non-numeric value gives null.
                    if (callVehicle.RegExpDate != null) { vehicle.LicensePlateYear = GetYear(callVehicle.RegExpDate.Value); }
                    if (callVehicle.RegNumber != null) { vehicle.LicensePlateNumber = callVehicle.RegNumber.Value; }
                    if (callVehicle.VIN != null) { vehicle.VIN = callVehicle.VIN.Value; }
                    vehicle.VehicleOwner = ((callVehicle.OwnerLast != null ? callVehicle.OwnerLast.Value.Trim() : "") + " " +
                                           (callVehicle.OwnerFirst != null ? callVehicle.OwnerFirst.Value.Trim() : "") + " " +
                                           (callVehicle.OwnerMiddle != null ? callVehicle.OwnerMiddle.Value.Trim() : "")).Trim();
                    if (callVehicle.Year != null) { vehicle.VehicleMakeYear = GetIntYear(callVehicle.Year.Value); }
                    if (callVehicle.TowedByDesc != null) { vehicle.TowedBy = callVehicle.TowedByDesc.Value; }
                    // Unlike the person address, the owner address includes city, state and zip,
                    // placed after a comma by FormatAddress.
                    vehicle.OwnerAddress = FormatAddress(callVehicle.OwnerStreetNum != null ? callVehicle.OwnerStreetNum.Value : "",
                        callVehicle.OwnerStreetPreDir != null ? callVehicle.OwnerStreetPreDir.Value : "",
                        callVehicle.OwnerStreetName != null ? callVehicle.OwnerStreetName.Value : "",
                        callVehicle.OwnerStreetPostDir != null ? callVehicle.OwnerStreetPostDir.Value : "",
                        callVehicle.OwnerStreetSuf != null ? callVehicle.OwnerStreetSuf.Value : "",
                        callVehicle.OwnerCity != null ? callVehicle.OwnerCity.Value : "",
                        callVehicle.OwnerState != null ? callVehicle.OwnerState.Value : "",
                        callVehicle.OwnerZip != null ? callVehicle.OwnerZip.Value : "");

                    // Characteristics is always sent as an empty string.
                    vehicle.Characteristics = "";

                    vehicles.Add(vehicle);
                    vehicle = null;
                }
            }
            catch
            {
                vehicles = null;
            }

            if (vehicles != null && vehicles.Count <= 0)
            {
                vehicles = null;
            }
            return vehicles;
        }

        /// <summary>
        /// Uses the EMD record's determinant when it is not blank. Otherwise it scans the protocol
        /// records and keeps the determinant of the last one whose Service is "1"; with no such
        /// record the result is empty.
        /// </summary>
        private string GetCallDeterminant(CallReportDTO crDTO)
        {
            string determinant = string.Empty;

            if (string.IsNullOrEmpty(crDTO.CallEMDRecord.EmdDeterminant.Value.Trim()))
            {
                //check for protocol determinant
                if (crDTO.CallProtocolRecordCount != null)
                {
                    foreach (Zalvero.Mps.ReportObjects.CallObjects.CallProtocolRecord protRecord in crDTO.CallProtocolRecordCount.Items)
                    {
                        if (protRecord.Service != null && protRecord.Service.Value == "1") //medical determinant
                        {
                            if (protRecord.EmdDeterminant != null) { determinant = protRecord.EmdDeterminant.Value; }
                        }
                    }
                }
            }
            else
            {
                determinant = crDTO.CallEMDRecord.EmdDeterminant.Value.Trim();
            }
            return determinant;
        }

        /// <summary>
        /// Maps the location name, street parts, cross street, apartment, jurisdiction-based region
        /// and coordinates. Any exception returns null for the whole location.
        /// </summary>
        private IQLib.GeographicLocation GetGeographicLocation(CallReportDTO crDTO)
        {
            IQLib.GeographicLocation geo = new IQLib.GeographicLocation();
            IQLib.Address address = new IQLib.Address();
            IQLib.ParsedStreetAddress parsedStreetAddress = new IQLib.ParsedStreetAddress();
            IQLib.Region region = new IQLib.Region();
            IQLib.Building building = new IQLib.Building();
            IQLib.GeographicPoint geoPoint = new IQLib.GeographicPoint();

            try
            {
                address.LocationDescription = string.Empty;

                // The name of the location.  E.g.: Spice Valley Mall
                if (crDTO.DispatchRecord.Location != null)
                {
                    address.LocationName = crDTO.DispatchRecord.Location.Value;
                }

                //Street
                if (crDTO.DispatchRecord.StreetPreDir != null) { parsedStreetAddress.PrefixDirectional = crDTO.DispatchRecord.StreetPreDir.Value; }
                if (crDTO.DispatchRecord.StreetName != null) { parsedStreetAddress.StreetName = crDTO.DispatchRecord.StreetName.Value; }
                // StreetNumber is numeric in the target, so a non-numeric street number becomes
                // null through GetInt.
                if (crDTO.DispatchRecord.StreetNum != null) { parsedStreetAddress.StreetNumber = GetInt(crDTO.DispatchRecord.StreetNum.Value); }
                if (crDTO.DispatchRecord.StreetSuf != null) { parsedStreetAddress.StreetType = crDTO.DispatchRecord.StreetSuf.Value; }
                if (crDTO.DispatchRecord.StreetPostDir != null) { parsedStreetAddress.SuffixDirectional = crDTO.DispatchRecord.StreetPostDir.Value; }
                address.ParsedStreetAddress = parsedStreetAddress;

                //Cross Street
                address.CrossStreet = ((crDTO.DispatchRecord.IStreetNum != null ? crDTO.DispatchRecord.IStreetNum.Value.Trim() : "") + " " +
                                       (crDTO.DispatchRecord.IStreetPreDir != null ? crDTO.DispatchRecord.IStreetPreDir.Value.Trim() : "") + " " +
                                       (crDTO.DispatchRecord.iStreetName != null ? crDTO.DispatchRecord.iStreetName.Value.Trim() : "") + " " +
                                       (crDTO.DispatchRecord.iStreetSuf != null ? crDTO.DispatchRecord.iStreetSuf.Value.Trim() : "") + " " +
                                       (crDTO.DispatchRecord.IStreetPostDir != null ? crDTO.DispatchRecord.IStreetPostDir.Value.Trim() : "")).Trim();

                // Apartment Number
                if (crDTO.DispatchRecord.StreetApt != null)
                {
                    building.Apartment = crDTO.DispatchRecord.StreetApt.Value;
                }
                address.Building = building;

                //Region
                if (crDTO.DispatchRecord.Jurisdiction != null)
                {
                    // City, state and zip all come from the calls lookup entry for the
                    // jurisdiction code: the description gives the city, and the "A2" and "A10"
                    // fields give state and zip.
                    region.City = _lookupDataManager.GetDescriptionFromCode(LookupTableType.CallsTable, "JR", crDTO.DispatchRecord.Jurisdiction.Value);
                    region.State = _lookupDataManager.GetLookupData(LookupTableType.CallsTable, "JR", crDTO.DispatchRecord.Jurisdiction.Value, "A2");
                    region.Zip = _lookupDataManager.GetLookupData(LookupTableType.CallsTable, "JR", crDTO.DispatchRecord.Jurisdiction.Value, "A10") ;
                }
                region.County = string.Empty;
                // Country is always "USA" and County is always empty.
                region.Country = "USA";
                address.Region = region;

                //Lat Long
                if (crDTO.DispatchRecord.Latitude != null && LatitudeIsValid(crDTO.DispatchRecord.Latitude.Value))
                {
                    // A coordinate that is out of range or unparseable leaves that side of the
                    // point unset, while the other side can still be filled.
                    geoPoint.Latitude = GetDouble(crDTO.DispatchRecord.Latitude.Value);
                }
                if (crDTO.DispatchRecord.Longitude != null && LongitudeIsValid(crDTO.DispatchRecord.Longitude.Value))
                {
                    geoPoint.Longitude = GetDouble(crDTO.DispatchRecord.Longitude.Value);
                }
                geo.RealGeographicPoint = geoPoint;

                geo.Address = address;
            }
            catch
            {
                geo = null;
            }
            return geo;

        }

        /// <summary>
        /// Produces one comment per narrative record, with the creator's name, the text, and an
        /// "Urgent" category when UrgentYN is "Y". Any exception discards the list, and an empty
        /// list becomes null.
        /// </summary>
        private List<IQLib.IncidentComment> GetComments(CallReportDTO crDTO)
        {
            List<IQLib.IncidentComment> comments = new List<IQLib.IncidentComment>();
            try
            {
                foreach (Zalvero.Mps.ReportObjects.CallObjects.CallNarrativeRecord callNarrative in crDTO.CallNarrativeRecordCount.Items)
                {
                    IQLib.IncidentComment comment = new IQLib.IncidentComment();

                    // The creation time is set only when both the date and time values exist.
                    if (callNarrative.CreatedDate.Value != null && callNarrative.CreatedTime.Value != null)
                    {
                        comment.CreatedDateTime = DateTimeHelper.ConvertZalveroDate(callNarrative.CreatedDate.Value, callNarrative.CreatedTime.Value);
                    }
                    if (callNarrative.CreatedID != null)
                    {
                        comment.PerformedBy = _lookupDataManager.LookupOfficerNameByID(callNarrative.CreatedID.Value);
                    }
                    if (callNarrative.VarPortion != null)
                    {
                        comment.Comment = callNarrative.VarPortion.Value;
                    }

                    if (callNarrative.UrgentYN != null)
                    {
                        if (callNarrative.UrgentYN.Value == "Y")
                        {
                            comment.CommentCategory = "Urgent";
                        }
                    }

                    comments.Add(comment);
                    comment = null;

                }
            }
            catch
            {
                comments = null;
            }

            if (comments != null && comments.Count <= 0)
            {
                comments = null;
            }
            return comments;
        }

        private List<IQLib.IncidentCaseNumber> GetCaseNumbers(string callNumber)
        {
            List<IQLib.IncidentCaseNumber> caseNumbers = new List<IQLib.IncidentCaseNumber>();
            try
            {
                // Reads the CALLLINK data file directly. GetGreaterOrEqual on key 0 positions at
                // the trimmed call number, and GetNext walks on while reads succeed and the call
                // number still matches. Only records adjacent in key order are therefore
                // collected.
                using (CalllinkDALC callLinkDALC = new CalllinkDALC(_quasaLin.DataFilePath("CALLLINK"), " ", true, BtrFileMode.Normal, -1, " "))
                {
                    Calllink callLink = new Calllink();
                    callLink.CallNum = callNumber.Trim();
                    callLinkDALC.GetGreaterOrEqual(ref callLink, 0);
                    while ((callLinkDALC.LastStatus == BtrStatus.Success) && (callLink.CallNum.Trim() == callNumber.Trim()))
                    {
                        IQLib.IncidentCaseNumber caseNumber = new IQLib.IncidentCaseNumber();
                        // Each linked control number, trimmed, becomes one case number.
                        caseNumber.CaseNumber = callLink.ControlNum.Trim();
                        caseNumbers.Add(caseNumber);
                        caseNumber = null;
                        callLinkDALC.GetNext(ref callLink, 0);
                    }
                    if (callLink != null)
                    {
                        callLink.Dispose(); callLink = null;
                    }
                }
            }
            catch
            {
                caseNumbers = null;
            }

            if (caseNumbers != null && caseNumbers.Count <= 0)
            {
                caseNumbers = null;
            }
            return caseNumbers;
        }

        /// <summary>
        /// Takes only the first party whose PersonType is "C" or "B". The phone is the first
        /// non-empty one among home, work and agency, and the same Phone object serves as both
        /// location and call-back phone. An exception returns null.
        /// </summary>
        private IQLib.CallerInfo GetCallerInfo(CallReportDTO crDTO)
        {
            IQLib.CallerInfo callerInfo = new IQLib.CallerInfo();
            try
            {
                foreach (Zalvero.Mps.ReportObjects.CallObjects.CallPartyRecord callParty in crDTO.CallPartyRecordCount.Items)
                {
                    if (callParty.PersonType != null)
                    {
                        if (callParty.PersonType.Value == "C" || callParty.PersonType.Value == "B")
                        {
                            // FormatName puts the last name first: "Last", "M", "First" and ""
                            // give "Last First M".
                            callerInfo.CallerName = this.FormatName(callParty.LastName != null ? callParty.LastName.Value : "",
                                                                    callParty.MiddleName != null ? callParty.MiddleName.Value : "",
                                                                    callParty.FirstName != null ? callParty.FirstName.Value : "",
                                                                    callParty.NameQual != null ? callParty.NameQual.Value : "");
                            QuaveVik.IQ.Api.Domain.Complex.Phone phone = new QuaveVik.IQ.Api.Domain.Complex.Phone();

                            if (callParty.HomePhone != null && (!string.IsNullOrEmpty(callParty.HomePhone.Value)))
                            {
                                phone.PhoneType = "Home";
                                phone.Number = callParty.HomePhone.Value;
                            }
                            else if (callParty.WorkPhone != null && (!string.IsNullOrEmpty(callParty.WorkPhone.Value)))
                            {
                                phone.PhoneType = "Work";
                                phone.Number = callParty.WorkPhone.Value;
                            }
                            else if (callParty.AgencyPhone != null && (!string.IsNullOrEmpty(callParty.AgencyPhone.Value)))
                            {
                                phone.PhoneType = "Agency";
                                phone.Number = callParty.AgencyPhone.Value;
                            }
                            callerInfo.CallerLocationPhone = phone;
                            callerInfo.CallBackPhone = phone;
                            callerInfo.CallerLocationName = string.Empty;
                            break;
                        }
                    }
                }

                // CallerLocationPhone is still null only when no party matched, so blank Phone
                // objects are set for a call with no caller.
                if (callerInfo.CallerLocationPhone == null)
                {
                    QuaveVik.IQ.Api.Domain.Complex.Phone phone = new QuaveVik.IQ.Api.Domain.Complex.Phone();
                    // Leave these fields blank.
                    callerInfo.CallerLocationPhone = phone;
                    callerInfo.CallBackPhone = phone;
                }
            }
            catch
            {
                callerInfo = null;
            }

            return callerInfo;
        }

        /// <summary>
        /// Converts each dispatch record into one AssignedUnit. The inner catch drops only the
        /// record that failed, so the others are still sent. A failure outside the loop returns
        /// null, and an empty list becomes null.
        /// </summary>
        private List<IQLib.AssignedUnit> GetAssignedUnits(CallReportDTO crDTO)
        {
            // NOTE - which officer is acting on behalf of the unit can change over the course of the event, so we may need to account for this.
            List<IQLib.AssignedUnit> assigned = new List<IQLib.AssignedUnit>();
            try
            {
                foreach (Zalvero.Mps.ReportObjects.CallObjects.PouDispatchRecord pouDispatchRecord in crDTO.PouDispatchRecordCount.Items)
                {
                    try //Intentionally put this in for now to allow for sanity checks during debugging.
                    {

                        IQLib.AssignedUnit response = new IQLib.AssignedUnit();

                        // The unit description comes from the calls lookup table's "CR" entries.
                        if (pouDispatchRecord.Unit != null) { response.Unit = _lookupDataManager.GetDescriptionFromCode(LookupTableType.CallsTable, "CR", pouDispatchRecord.Unit.Value); }

                        Zalvero.Common.Objects.FFCodes officerInfo = null;
                        // Division comes from Officer1. The performer names come from the
                        // dispatching, en route, arriving and clearing officer IDs, formatted last
                        // name first.
                        if (pouDispatchRecord.Officer1 != null)
                        {
                            officerInfo = _lookupDataManager.GetOfficerRecordByID(pouDispatchRecord.Officer1.Value);
                            if (officerInfo != null)
                            {
                                response.Division = officerInfo.Division;
                                response.SubDivision = officerInfo.SubDivision;
                            }
                        }

                        if (pouDispatchRecord.DispatchedBy != null)
                        {
                            officerInfo = _lookupDataManager.GetOfficerRecordByID(pouDispatchRecord.DispatchedBy.Value);
                            if (officerInfo != null)
                            {
                                response.AssignPerformedBy = this.FormatName(officerInfo.LastName, officerInfo.MiddleName, officerInfo.FirstName, officerInfo.NameSuf);
                            }
                        }

                        //Calculate time enroute
                        bool dateIsPresent = false;
                        // The en route and at-scene times need the dispatch date; without it both
                        // stay unset even when their own times exist.
                        if (pouDispatchRecord.DateDispatched != null && !string.IsNullOrEmpty(pouDispatchRecord.DateDispatched.Value))
                        { dateIsPresent = true; }
                        if (pouDispatchRecord.Enroute != null && !string.IsNullOrEmpty(pouDispatchRecord.Enroute.Value) && pouDispatchRecord.EnrouteSec != null)
                        {
                            if (dateIsPresent)
                            {
                                if (!string.IsNullOrEmpty(pouDispatchRecord.Dispatched.Value))
                                {
                                    // Times are compared as integers against the dispatch time,
                                    // and a smaller value means the event passed midnight, so the
                                    // next day is used. Dispatched 2350 and Enroute 0005 compare
                                    // as 2350 and 5, which moves TimeEnroute to the day after
                                    // DateDispatched. The seconds field is appended to the time
                                    // before conversion.
                                    if (Convert.ToInt32(pouDispatchRecord.Enroute.Value) >= Convert.ToInt32(pouDispatchRecord.Dispatched.Value))
                                    {
                                        response.TimeEnroute = DateTimeHelper.ConvertZalveroDate(pouDispatchRecord.DateDispatched.Value, pouDispatchRecord.Enroute.Value + pouDispatchRecord.EnrouteSec.Value);
                                    }
                                    else
                                    {   // Time Enroute crosses a midnight barrier
                                        // DateDispatched goes through DateTime to add one day and
                                        // then back to an ZALVERO date string, because ConvertZalveroDate
                                        // takes the date and time as separate strings.
                                        string dtEnroute = DateTimeHelper.ConvertToZalveroDate(DateTimeHelper.ConvertZalveroDate(pouDispatchRecord.DateDispatched.Value).AddDays(1d));
                                        response.TimeEnroute = DateTimeHelper.ConvertZalveroDate(dtEnroute, pouDispatchRecord.Enroute.Value + pouDispatchRecord.EnrouteSec.Value);
                                    }
                                }
                                else
                                {
                                    // With no dispatch time to compare against, the dispatch date
                                    // is used as it is.
                                    response.TimeEnroute = DateTimeHelper.ConvertZalveroDate(pouDispatchRecord.DateDispatched.Value, pouDispatchRecord.Enroute.Value + pouDispatchRecord.EnrouteSec.Value);
                                }
                            }
                        }

                        if (pouDispatchRecord.EnrouteBy != null)
                        {
                            officerInfo = _lookupDataManager.GetOfficerRecordByID(pouDispatchRecord.EnrouteBy.Value);
                            if (officerInfo != null)
                            {
                                response.EnroutePerformedBy = this.FormatName(officerInfo.LastName, officerInfo.MiddleName, officerInfo.FirstName, officerInfo.NameSuf);
                            }
                        }


                        //Calculate time on scene
                        if (pouDispatchRecord.Arrived != null && (!string.IsNullOrEmpty(pouDispatchRecord.Arrived.Value)) && pouDispatchRecord.ArrivedSec != null)
                        {
                            if (dateIsPresent)
                            {
                                if (!string.IsNullOrEmpty(pouDispatchRecord.Dispatched.Value))
                                {
                                    // Same midnight rule as for en route: an arrival time below
                                    // the dispatch time is placed on the next day.
                                    if (Convert.ToInt32(pouDispatchRecord.Arrived.Value) >= Convert.ToInt32(pouDispatchRecord.Dispatched.Value))
                                    {

                                        response.TimeAtScene = DateTimeHelper.ConvertZalveroDate(pouDispatchRecord.DateDispatched.Value, pouDispatchRecord.Arrived.Value + pouDispatchRecord.ArrivedSec.Value);
                                    }
                                    else
                                    {   // OnScene crosses a midnight barrier
                                        string dtArrived = DateTimeHelper.ConvertToZalveroDate(DateTimeHelper.ConvertZalveroDate(pouDispatchRecord.DateDispatched.Value).AddDays(1d));
                                        response.TimeAtScene = DateTimeHelper.ConvertZalveroDate(dtArrived, pouDispatchRecord.Arrived.Value + pouDispatchRecord.ArrivedSec.Value);
                                    }
                                }
                                else
                                {
                                    response.TimeAtScene = DateTimeHelper.ConvertZalveroDate(pouDispatchRecord.DateDispatched.Value, pouDispatchRecord.Arrived.Value + pouDispatchRecord.ArrivedSec.Value);
                                }
                            }
                        }

                        if (pouDispatchRecord.ArrivedBy != null)
                        {
                            officerInfo = _lookupDataManager.GetOfficerRecordByID(pouDispatchRecord.ArrivedBy.Value);
                            if (officerInfo != null)
                            {
                                response.AtScenePerformedBy = this.FormatName(officerInfo.LastName, officerInfo.MiddleName, officerInfo.FirstName, officerInfo.NameSuf);
                            }
                        }

                        //Calculate time cleared
                        if (pouDispatchRecord.DateCleared != null &&
                            (!string.IsNullOrEmpty(pouDispatchRecord.DateCleared.Value))
                            && pouDispatchRecord.Cleared != null &&
                            (!string.IsNullOrEmpty(pouDispatchRecord.Cleared.Value)) &&
                            (pouDispatchRecord.ClearedSec != null))

                            response.TimeCleared = DateTimeHelper.ConvertZalveroDate(pouDispatchRecord.DateCleared.Value, pouDispatchRecord.Cleared.Value + pouDispatchRecord.ClearedSec.Value);

                        // TimeCleared above uses its own DateCleared, so it needs no midnight
                        // rollover, and it is set only when date, time and seconds are all
                        // present.
                        if (pouDispatchRecord.ClearedBy != null)
                        {
                            officerInfo = _lookupDataManager.GetOfficerRecordByID(pouDispatchRecord.ClearedBy.Value);
                            if (officerInfo != null)
                            {
                                response.ClearedPerformedBy = this.FormatName(officerInfo.LastName, officerInfo.MiddleName, officerInfo.FirstName, officerInfo.NameSuf);
                            }
                        }

                        assigned.Add(response);
                        response = null;
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
                assigned = null;
            }

            if (assigned != null && assigned.Count <= 0)
            {
                assigned = null;
            }
            return assigned;
        }
        #endregion

        #region Helper Methods


        //Used to add a number of days, hours and minutes to the current date and time.
        private DateTime IncrementBy(int days, int hrs, int mins)
        {
            // Returns local now plus the given span; negative values move it backwards.
            DateTime temp = DateTime.Now;
            TimeSpan ts = new TimeSpan(days, hrs, mins, 0);
            return temp.Add(ts);
        }

        private void ZALVERODateTimeIncrementBy(int mins, ref string zalveroDate, ref string zalveroTime)
        {
            // Now plus mins, split into ZALVERO time and date strings. Each line reads the clock
            // through its own IncrementBy call.
            zalveroTime = DateTimeHelper.ConvertToZalveroTime(IncrementBy(0, 0, mins));
            zalveroDate = DateTimeHelper.ConvertToZalveroDate(IncrementBy(0, 0, mins));
        }

        /// <summary>
        /// Looks for a contact number for the SSN in the NMSCONT file, trying the info types "HP",
        /// "WP" and "CP" in that order. Each pass seeks the SSN and type and reads forward while
        /// both still match, stopping at the first non-empty contact entry. Returns null when none
        /// is found or on any error.
        /// </summary>
        private string GetNMSContPhone(string SSN)
        {
            string contInfo = null;
            try
            {
                using (NMSContDALC nmsContDALC = new NMSContDALC(_quasaLin.DataFilePath("NMSCONT"), " ", true, BtrFileMode.Normal, -1, " "))
                {
                    NMSCont nmsCont = new NMSCont();
                    nmsCont.AutoTrimFields = true;
                    nmsCont.SSN = SSN;
                    nmsCont.InfoType = "HP";
                    nmsContDALC.GetGreaterOrEqual(ref nmsCont, 0);
                    while ((nmsContDALC.LastStatus == BtrStatus.Success) && ((nmsCont.SSN.Trim() == SSN.Trim()) && (nmsCont.InfoType.Trim() == "HP")))
                    {
                        contInfo = nmsCont.ContactInfo.Trim();
                        if (!string.IsNullOrEmpty(contInfo)) { break; }
                        nmsContDALC.GetNext(ref nmsCont, 0);
                    }
                    if (string.IsNullOrEmpty(contInfo))
                    {
                        // The same record object is reseeded with the SSN and the next info type
                        // before each later seek.
                        nmsCont.SSN = SSN;
                        nmsCont.InfoType = "WP";
                        nmsContDALC.GetGreaterOrEqual(ref nmsCont, 0);
                        while ((nmsContDALC.LastStatus == BtrStatus.Success) && ((nmsCont.SSN.Trim() == SSN.Trim()) && (nmsCont.InfoType.Trim() == "WP")))
                        {
                            contInfo = nmsCont.ContactInfo.Trim();
                            if (!string.IsNullOrEmpty(contInfo)) { break; }
                            nmsContDALC.GetNext(ref nmsCont, 0);
                        }
                    }
                    if (string.IsNullOrEmpty(contInfo))
                    {
                        nmsCont.SSN = SSN;
                        nmsCont.InfoType = "CP";
                        nmsContDALC.GetGreaterOrEqual(ref nmsCont, 0);
                        while ((nmsContDALC.LastStatus == BtrStatus.Success) && ((nmsCont.SSN.Trim() == SSN.Trim()) && (nmsCont.InfoType.Trim() == "CP")))
                        {
                            contInfo = nmsCont.ContactInfo.Trim();
                            if (!string.IsNullOrEmpty(contInfo)) { break; }
                            nmsContDALC.GetNext(ref nmsCont, 0);
                        }
                    }
                    if (nmsCont != null)
                    {
                        nmsCont.Dispose(); nmsCont = null;
                    }
                }
            }
            catch
            {
                contInfo = null;
            }
            return contInfo;
        }

        /// <summary>
        /// Age in whole years at nowDate: the year difference, minus one when the month and day of
        /// nowDate come before those of the birth date. A year difference of 24 with nowDate one
        /// day before the birthday gives 23. An unparseable date gives null.
        /// </summary>
        private int? CalculateAge(string birthDate, string nowDate)
        {
            int? age = null;
            try
            {
                DateTime birth = DateTimeHelper.ConvertZalveroDate(birthDate);
                DateTime now = DateTimeHelper.ConvertZalveroDate(nowDate);
                age = now.Year - birth.Year;
                if (now.Month < birth.Month || (now.Month == birth.Month && now.Day < birth.Day))
                {
                    age = age - 1;
                }
            }
            catch
            {
                age = null;
            }
            return age;

        }

        /// <summary>
        /// Returns null instead of throwing for null, empty, non-numeric or out-of-range text;
        /// "042" gives 42.
        /// </summary>
        private int? GetInt(string thisString)
        {
            int? returnInt = null;
            try
            {
                returnInt = Int32.Parse(thisString);
            }
            catch
            {
                returnInt = null;
            }
            return returnInt;
        }

        /// <summary>
        /// Parses with the current culture's number format and returns null on any failure.
        /// </summary>
        private double? GetDouble(string thisString)
        {
            double? returnDouble = null;
            try
            {
                returnDouble = double.Parse(thisString);
            }
            catch
            {
                returnDouble = null;
            }
            return returnDouble;
        }

        /// <summary>
        /// Only the first four characters count, so any longer date text works while shorter or
        /// null input gives null.
        /// </summary>
        private int? GetYear(string thisDate)
        {
            int? dateYear = null;
            try
            {
                dateYear = Int32.Parse(thisDate.Substring(0, 4));
            }
            catch
            {
                dateYear = null;
            }
            return dateYear;
        }

        /// <summary>
        /// Unlike GetYear, the whole string must be the number: " 2015" parses, but "2015-1" gives
        /// null.
        /// </summary>
        private int? GetIntYear(string thisYear)
        {
            int? returnYear = null;
            try
            {
                returnYear = int.Parse(thisYear);
            }
            catch
            {
                returnYear = null;
            }
            return returnYear;
        }

        /// <summary>
        /// Joins the non-empty street parts and the non-empty city parts with spaces, puts ", "
        /// between the two groups only when both exist, trims, then collapses double spaces. Parts
        /// "1", "", "A", "", "B", "C", "D" and "E" give "1 A B, C D E".
        /// </summary>
        private string FormatAddress(string strNum, string strPrefix, string strName,
            string strPost, string strSuffix, string City, string State, string Zip)
        {
            string formatted = string.Empty;
            try
            {
                string stnum = string.Empty;
                string city = string.Empty;
                if (string.IsNullOrEmpty(strNum) == false) { stnum = stnum + " " + strNum; }
                if (string.IsNullOrEmpty(strPrefix) == false) { stnum = stnum + " " + strPrefix; }
                if (string.IsNullOrEmpty(strName) == false) { stnum = stnum + " " + strName; }
                if (string.IsNullOrEmpty(strPost) == false) { stnum = stnum + " " + strPost; }
                if (string.IsNullOrEmpty(strSuffix) == false) { stnum = stnum + " " + strSuffix; }
                if (string.IsNullOrEmpty(City) == false) { city = city + " " + City; }
                if (string.IsNullOrEmpty(State) == false) { city = city + " " + State; }
                if (string.IsNullOrEmpty(Zip) == false) { city = city + " " + Zip; }
                if (!string.IsNullOrEmpty(stnum) && !string.IsNullOrEmpty(city))
                {
                    stnum = stnum + ", ";
                }

                formatted = (stnum + city).Trim();
            }
            catch
            {
                formatted = String.Empty;
            }
            while (formatted.Contains("  ")) { formatted = formatted.Replace("  ", " "); }
            return formatted;
        }

        /// <summary>
        /// Orders the parts last, first, middle, suffix. A null part makes Trim throw, and the
        /// result is then an empty string. Empty parts leave double spaces, which the loop
        /// collapses.
        /// </summary>
        private string FormatName(string lName, string mName, string fName, string suffix)
        {
            string formatted = string.Empty;
            try
            {
                formatted = (lName.Trim() + " " + fName.Trim() + " " + mName.Trim() + " " + suffix.Trim()).Trim();
            }
            catch
            {
                formatted = String.Empty;
            }
            while (formatted.Contains("  ")) { formatted = formatted.Replace("  ", " "); }
            return formatted;
        }

        private string GetCallSourceDesc(string source)
        {
            string sourceDesc = string.Empty;
            // The code is trimmed and upper-cased first, so "t " maps like "T". A code not listed
            // gives an empty description.
            switch (source.Trim().ToUpper())
            {
                case "T":
                    sourceDesc = "Telephone";
                    break;
                case "E":
                    sourceDesc = "911";
                    break;
                case "C":
                    sourceDesc = "Cellular";
                    break;
                case "O":
                    sourceDesc = "Personnel Initiated";
                    break;
                case "W":
                    sourceDesc = "Walk-In";
                    break;
                case "R":
                    sourceDesc = "Radio";
                    break;
                case "A":
                    sourceDesc = "Alarm System";
                    break;
                case "B":
                    sourceDesc = "Well Being Calling System";
                    break;
                case "H":
                    sourceDesc = "Other";
                    break;
                default:
                    sourceDesc = string.Empty;
                    break;
            }
            return sourceDesc;
        }

        /// <summary>
        /// True when more than maxPendingDays whole days have passed since creation; 3 days 23
        /// hours with a limit of 3 gives false.
        /// </summary>
        private bool IsSubmissionOverMaxPendingDays(string submissionCreatedDate, string submissionCreatedTime, int maxPendingDays)
        {
            var created = DateTimeHelper.ConvertZalveroDate(submissionCreatedDate, submissionCreatedTime);
            TimeSpan ts = DateTime.Now - created;

            return ts.Days > maxPendingDays;
        }


        /// <summary>
        /// Blank or unparseable text is invalid. Otherwise the value must lie between -90 and 90
        /// inclusive, so "90" passes and "90.5" fails.
        /// </summary>
        internal bool LatitudeIsValid(string inputValue)
        {
            if (string.IsNullOrWhiteSpace(inputValue))
            {
                return false;
            }
            double inputDouble;
            if (!double.TryParse(inputValue, out inputDouble))
            {
                return false;
            }
            return LatitudeIsValid(inputDouble);
        }

        /// <summary>
        /// Same rules with the range -180 to 180 inclusive, so "-180" passes and "180.1" fails.
        /// </summary>
        internal bool LongitudeIsValid(string inputValue)
        {
            if (string.IsNullOrWhiteSpace(inputValue))
            {
                return false;
            }
            double inputDouble;
            if (!double.TryParse(inputValue, out inputDouble))
            {
                return false;
            }
            return LongitudeIsValid(inputDouble);
        }

        internal bool LatitudeIsValid(double inputValue)
        {
            return (inputValue >= -90 && inputValue <= 90);
        }

        internal bool LongitudeIsValid(double inputValue)
        {
            return (inputValue >= -180 && inputValue <= 180);
        }


        #endregion
        #endregion  
    }
}
