/*
 * Exports RMS arrest, citation, incident and warrant cases to a remote IQ service, as a plugin
 * driven through IExport. Initialize stores the environment and runs CustomInitialization, which
 * checks the license, loads saved settings into the shared _settings dictionary and configures the
 * web helper _wsh. Export calls GetPackage, which finds the submission record, extracts the case
 * through ExportCase, builds an ordered list of submit items in GetIQCaseDataList and applies
 * CheckSubmissionRules. DeliverPackage then posts those items as JSON, the case event first and
 * master names after, and on any failure schedules a retry through IncremementRetry. Initialize
 * must run before Export or DeliverPackage.
 */
namespace QuaveVik.Zalvero.Export.InformIQ.Plugin
{
    using Common;
    using Common.DataAccess;
    using Common.Enumerations;
    using QuaveVik.IQ.Common.Mapping.Structures;
    using QuaveVik.IQ.Api.Domain.Event;
    using ImportExport.Objects;
    using Newtonsoft.Json;
    using Rms.Arrest;
    using Rms.Arrest.Objects;
    using Rms.Citation;
    using Rms.Citation.Objects;
    using Rms.Incident;
    using Rms.Incident.Objects;
    using Rms.Warrant;
    using Rms.Warrant.Objects;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Reflection;
    using Business.Common;
    using Xslt;

    using Objects = Common.Objects;
    using DataObjects = DataObjects;
    using Business.Common.InterfaceStatus;
    using System.Xml;
    using QuaveVik.IQ.Api.Domain.MasterEvent;
    using QuaveVik.Zalvero.Common.Enumerations.Submissions;
    using QuaveVik.IQ.Api.Domain.Common;
    using QuaveVik.IQ.Common.Core;

    /// <summary>
    /// Defines the <see cref="Main" />
    /// </summary>
    public class Main : IExport, IPlugin
    {
        /// <summary>
        /// Defines the dict
        /// </summary>
        private static readonly Dictionary<string, ImportExportSetting> dict = new Dictionary<string, ImportExportSetting>();

        /// <summary>
        /// Defines the _exportPluginId
        /// </summary>
        private string _exportPluginId = string.Empty;

        /// <summary>
        /// Defines the _pluginDescription
        /// </summary>
        private string _pluginDescription = string.Empty;

        /// <summary>
        /// Defines the _dataDirection
        /// </summary>
        private DataDirectionType _dataDirection;

        /// <summary>
        /// Defines the _systemId
        /// </summary>
        private string _systemId = string.Empty;

        /// <summary>
        /// Defines the _errorMessage
        /// </summary>
        private string _errorMessage = string.Empty;

        /// <summary>
        /// Defines the _dbHelper
        /// </summary>
        private DBHelper _dbHelper;

        /// <summary>
        /// Defines the _debugMode
        /// </summary>
        private bool _debugMode = false;

        /// <summary>
        /// Defines the _debugFolder
        /// </summary>
        private string _debugFolder = string.Empty;

        /// <summary>
        /// Defines the _useVB6Logging
        /// </summary>
        private bool _useVB6Logging = false;

        /// <summary>
        /// Defines the _submissionType
        /// </summary>
        private SubmissionType _submissionType;

        /// <summary>
        /// Defines the _submissionSuccessStatus
        /// </summary>
        private Common.Enumerations.Submissions.SubmissionStatus _submissionSuccessStatus;

        /// <summary>
        /// Defines the _settings
        /// </summary>
        private SortedDictionary<string, ImportExportSetting> _settings = new System.Collections.Generic.SortedDictionary<string, ImportExportSetting>(dict);

        /// <summary>
        /// Defines the _pluginSettings
        /// </summary>
        private ExportServicePluginSettings _pluginSettings;

        /// <summary>
        /// Defines the _deliveryMethod
        /// </summary>
        private ExportDeliveryMethod _deliveryMethod;

        /// <summary>
        /// Defines the _deliveryMethodList
        /// </summary>
        private List<ExportDeliveryMethod> _deliveryMethodList;

        /// <summary>
        /// Defines the _submissionThrottleValue
        /// </summary>
        private int _submissionThrottleValue;

        /// <summary>
        /// Defines the _editableSettings
        /// </summary>
        private List<string> _editableSettings;

        /// <summary>
        /// Defines the _deliverPackageInternally
        /// </summary>
        private bool _deliverPackageInternally;

        /// <summary>
        /// Defines the _saveExportFiles
        /// </summary>
        private bool _saveExportFiles;

        /// <summary>
        /// Defines the _exportFolder
        /// </summary>
        private string _exportFolder = string.Empty;

        /// <summary>
        /// Defines the _xsltFolder
        /// </summary>
        private string _xsltFolder = string.Empty;

        /// <summary>
        /// Defines the _quasaLin
        /// </summary>
        private QuasaLin _quasaLin;

        /// <summary>
        /// Defines the _lookupDataManager
        /// </summary>
        private LookupDataManager _lookupDataManager;

        /// <summary>
        /// Defines the _interfacePoller
        /// </summary>
        private InterfacePoller _interfacePoller;

        /// <summary>
        /// Defines the wsh
        /// </summary>
        private IQRmsWebHelper _wsh;

        /// <summary>
        /// Defines the _ExportContentType
        /// </summary>
        private const string _ExportContentType = "object";

        /// <summary>
        /// Defines the _ExportFileExtension
        /// </summary>
        private const string _ExportFileExtension = ".xml";

        /// <summary>
        /// Defines the _submissionManager
        /// </summary>
        private SubmissionManager _submissionManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="Main"/> class.
        /// </summary>
        public Main()
        {
            // The system ID "RMS" and plugin ID "IQ" together form the key that
            // CustomInitialization uses to read the saved plugin settings. Because ZalveroSystem
            // has a setter, a caller can change the system ID after construction. It must do so
            // before Initialize for the change to affect which settings are loaded.
            this._systemId = "RMS";
            this._exportPluginId = "IQ";
            this._pluginDescription = "Export of RMS data to IQ";
            this._dataDirection = DataDirectionType.Export;
            this._submissionType = SubmissionType.InformIQ;
            this._submissionSuccessStatus = Common.Enumerations.Submissions.SubmissionStatus.Success;
            this._deliverPackageInternally = true;

            // These defaults pair a string value with the type it should be read as.
            // CustomInitialization overwrites every key here with the saved plugin value.
            // ExportAttachments is the one key allowed to be missing from the saved settings, and
            // when it is missing it is set to an empty string rather than keeping "false".
            SortedDictionary<string, ImportExportSetting> initialSettings = new System.Collections.Generic.SortedDictionary<string, ImportExportSetting>
                {
                    {"ExportUnapprovedCases", new ImportExportSetting("false", typeof(Boolean)) },
                    {"ExportCasesInvolvingDrugs", new ImportExportSetting("true", typeof(Boolean)) },
                    {"ExportCasesInvolvingSexCrimes", new ImportExportSetting("false", typeof(Boolean)) },
                    {"ExportCasesInvolvingJuveniles", new ImportExportSetting("false", typeof(Boolean)) },
                    {"MaxPendingDays", new ImportExportSetting("180", typeof(Int16)) },
                    {"SubmissionThrottleValue", new ImportExportSetting("10", typeof(Int16)) },
                    {"WebServiceUrl", new ImportExportSetting(@"https://iqdemo.example:44301", typeof(string)) },
                    {"TokenUrl", new ImportExportSetting(@"https://iqdemo.example:44313/sts/core/connect/token", typeof(string)) },
                    {"ClientID", new ImportExportSetting(@"<client-id>", typeof(string)) },
                    {"IQAgencyCode", new ImportExportSetting(string.Empty, typeof(string)) },
                    {"IQContributorCode", new ImportExportSetting(string.Empty, typeof(string)) },
                    {"SubmissionRetryCount", new ImportExportSetting("10", typeof(Int16)) },
                    {"SubmissionRetryInterval", new ImportExportSetting("2", typeof(Int16)) },
                    {"IQMasterGroupCode", new ImportExportSetting(string.Empty, typeof(string)) },
                    {"ExportAttachments", new ImportExportSetting("false", typeof(Boolean)) },
                };

            // Every default key except ExportAttachments is listed here. The host sees this list
            // through EditableSettings, so adding a new setting to initialSettings means deciding
            // separately whether it also belongs in this list.
            _editableSettings = new List<string>();
            _editableSettings.Add("ExportUnapprovedCases");
            _editableSettings.Add("ExportCasesInvolvingDrugs");
            _editableSettings.Add("ExportCasesInvolvingSexCrimes");
            _editableSettings.Add("ExportCasesInvolvingJuveniles");
            _editableSettings.Add("MaxPendingDays");
            _editableSettings.Add("SubmissionThrottleValue");
            _editableSettings.Add("WebServiceUrl");
            _editableSettings.Add("TokenUrl"); 
            _editableSettings.Add("ClientID"); 
            _editableSettings.Add("IQAgencyCode");
            _editableSettings.Add("IQContributorCode");
            _editableSettings.Add("SubmissionRetryCount");
            _editableSettings.Add("SubmissionRetryInterval");
            _editableSettings.Add("IQMasterGroupCode");

            // Only one delivery method is offered: a web service with an empty WebServiceSettings.
            // CustomInitialization builds the real delivery method from the saved settings and
            // throws NotImplementedException for any other configured delivery type.
            _deliveryMethodList = new List<ExportDeliveryMethod>();
            ExportDeliveryMethod deliveryMethod = new ExportDeliveryMethod();
            deliveryMethod.Type = ExportDeliveryType.WebService;
            deliveryMethod.Settings = new WebServiceSettings();
            _deliveryMethodList.Add(deliveryMethod);
            deliveryMethod = null;

            // Replaces the copy made by the field initializer with a sorted copy of the defaults.
            // This is the dictionary instance that CustomInitialization hands to _pluginSettings
            // and that the Settings property exposes.
            _settings = new System.Collections.Generic.SortedDictionary<string, ImportExportSetting>(initialSettings);
        }

        /// <summary>
        /// Gets the PluginId
        /// </summary>
        public string PluginId
        {
            get { return this._exportPluginId; }
        }

        /// <summary>
        /// Gets the Description
        /// </summary>
        public string Description
        {
            get { return this._pluginDescription; }
        }

        /// <summary>
        /// Gets the DataDirection
        /// </summary>
        public DataDirectionType DataDirection
        {
            get { return this._dataDirection; }
        }

        /// <summary>
        /// Gets or sets the ZalveroSystem
        /// </summary>
        public string ZalveroSystem
        {
            get { return this._systemId; }
            set { this._systemId = value; }
        }

        /// <summary>
        /// Gets the ErrorMessage
        /// </summary>
        public string ErrorMessage
        {
            get { return this._errorMessage; }
        }

        /// <summary>
        /// Gets or sets the DatabaseHelper
        /// </summary>
        public DBHelper DatabaseHelper
        {
            get { return this._dbHelper; }
            set { this._dbHelper = value; }
        }

        /// <summary>
        /// Sets the DebugMode
        /// </summary>
        public bool DebugMode
        {
            set { this._debugMode = value; }
        }

        /// <summary>
        /// Gets or sets the DebugFolder
        /// </summary>
        public string DebugFolder
        {
            get { return _debugFolder; }
            set
            {
                _debugFolder = value;
                // Appends a trailing backslash so that a file name can be concatenated directly;
                // for example "D:\IQDebug" becomes "D:\IQDebug\". The value must not be null,
                // since EndsWith is called on it.
                if (!_debugFolder.EndsWith(@"\"))
                    _debugFolder += @"\";
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether UseVB6Logging
        /// </summary>
        public bool UseVB6Logging
        {
            get { return this._useVB6Logging; }
            set { this._useVB6Logging = value; }
        }

        /// <summary>
        /// The Initialize
        /// </summary>
        /// <param name="environment">The environment<see cref="QuasaLin"/></param>
        public void Initialize(QuasaLin environment)
        {
            // Initializes without creating the interface poller, so no status timer runs for this
            // instance.
            Initialize(environment, false);
        }

        /// <summary>
        /// The Initialize
        /// </summary>
        /// <param name="environment">The environment<see cref="QuasaLin"/></param>
        /// <param name="startInterfacePoller">The startInterfacePoller<see cref="bool"/></param>
        public void Initialize(QuasaLin environment, bool startInterfacePoller)
        {
            // The environment is stored first because LookupDataManager and CustomInitialization
            // both read _quasaLin. _wsh must exist before CustomInitialization runs, because that
            // method assigns its URLs and client ID.
            this._quasaLin = environment;
            this._lookupDataManager = new LookupDataManager(_quasaLin);
            _wsh = new IQRmsWebHelper();

            if (startInterfacePoller)
            {
                // The poller is created and tagged with the interface type and the executing
                // assembly's file version before CustomInitialization. It is only marked active
                // and started afterwards, so a license or settings exception thrown by
                // CustomInitialization leaves the timer unstarted.
                _interfacePoller = new InterfacePoller(_quasaLin);
                _interfacePoller.InterfaceType = enInterfaceType.enitInformIQ;
                using (AssemblyInfo ass = new AssemblyInfo(System.Reflection.Assembly.GetExecutingAssembly()))
                {
                    // AssemblyInfo is disposable, so the file version is copied out inside the
                    // using block before the object is disposed.
                    _interfacePoller.InterfaceVersion = ass.FileVersion;
                }
            }

            // Throws on a missing license, missing or invalid settings, or an unsupported delivery
            // type. Nothing here catches these exceptions, so they reach the caller of Initialize.
            this.CustomInitialization();

            if (startInterfacePoller)
            {
                // The status is set to active directly, outside the timer cycle, so that it is
                // recorded before the first timer tick.
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enISActive);
                _interfacePoller.StartTimer();
            }
        }

        /// <summary>
        /// Defines the SendNotification
        /// </summary>
        public event SendNotificationEventHandler SendNotification;

        /// <summary>
        /// Defines the ExportResults
        /// </summary>
        public event ExportResultEventHandler ExportResults;

        /// <summary>
        /// Gets the ExportSubmissionType
        /// </summary>
        public SubmissionType ExportSubmissionType
        {
            get { return _submissionType; }
        }

        /// <summary>
        /// Gets the SuccessStatus
        /// </summary>
        public Common.Enumerations.Submissions.SubmissionStatus SuccessStatus
        {
            get { return _submissionSuccessStatus; }
        }

        /// <summary>
        /// Gets the PluginSettings
        /// </summary>
        public ExportServicePluginSettings PluginSettings
        {
            get { return _pluginSettings; }
        }

        /// <summary>
        /// Gets or sets the DeliveryMethod
        /// </summary>
        public ExportDeliveryMethod DeliveryMethod
        {
            get { return _deliveryMethod; }
            set { _deliveryMethod = value; }
        }

        /// <summary>
        /// Gets the DeliveryMethodsAvailable
        /// </summary>
        public List<ExportDeliveryMethod> DeliveryMethodsAvailable
        {
            get { return _deliveryMethodList; }
        }

        /// <summary>
        /// Gets the SubmissionThrottleValue
        /// </summary>
        public int SubmissionThrottleValue
        {
            get { return _submissionThrottleValue; }
        }

        /// <summary>
        /// Gets the Settings
        /// </summary>
        public SortedDictionary<string, ImportExportSetting> Settings
        {
            get { return _settings; }
        }

        /// <summary>
        /// Gets the EditableSettings
        /// </summary>
        public List<string> EditableSettings
        {
            get { return _editableSettings; }
        }

        /// <summary>
        /// Gets a value indicating whether DeliverPackageInternally
        /// </summary>
        public bool DeliverPackageInternally
        {
            get { return _deliverPackageInternally; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether SaveExportFiles
        /// </summary>
        public bool SaveExportFiles
        {
            get { return this._saveExportFiles; }
            set
            {
                this._saveExportFiles = value;
            }
        }

        /// <summary>
        /// Gets or sets the ExportFolder
        /// </summary>
        public string ExportFolder
        {
            get { return this._exportFolder; }
            set
            {
                this._exportFolder = value;
                if (!this._exportFolder.EndsWith(@"\"))
                    this._exportFolder += @"\";
            }
        }

        /// <summary>
        /// Sets the XsltFolder
        /// </summary>
        public string XsltFolder
        {
            set { this._xsltFolder = value; }
        }

        #region IExport members

        /// <summary>
        /// The Export
        /// </summary>
        /// <param name="caseNumber">The caseNumber<see cref="string"/></param>
        /// <returns>The <see cref="DeliveryPackage"/></returns>
        public DeliveryPackage Export(string caseNumber)
        {
            // An empty submission ID makes GetPackage look up the pending submission record for
            // the case. Any status change that GetPackage writes into dummyRef is discarded by
            // this overload.
            SubmissionStatus dummyRef = SubmissionStatus.Pending;
            return this.Export(caseNumber, String.Empty, ref dummyRef);
        }

        /// <summary>
        /// The Export
        /// </summary>
        /// <param name="caseNumber">The caseNumber<see cref="string"/></param>
        /// <param name="submissionId">The submissionId<see cref="string"/></param>
        /// <param name="submissionStatus">The submissionStatus<see cref="Common.Enumerations.Submissions.SubmissionStatus"/></param>
        /// <returns>The <see cref="DeliveryPackage"/></returns>
        public DeliveryPackage Export(string caseNumber, string submissionId, ref SubmissionStatus submissionStatus)
        {
            // GetPackage sets submissionStatus to Failed or ManualFail only on rule or export
            // failures. Otherwise the caller's value is left as passed. The returned package is
            // never null, even on failure.
            return GetPackage(caseNumber, submissionId, ref submissionStatus);
        }

        /// <summary>
        /// The ExportWithSubmit
        /// </summary>
        /// <param name="submission">The submission<see cref="Objects.Submit"/></param>
        /// <param name="submissionStatus">The submissionStatus<see cref="Common.Enumerations.Submissions.SubmissionStatus"/></param>
        /// <returns>The <see cref="DeliveryPackage"/></returns>
        public DeliveryPackage ExportWithSubmit(Objects.Submit submission, ref SubmissionStatus submissionStatus)
        {
            return null;
        }

        /// <summary>
        /// The GetErrors
        /// </summary>
        /// <param name="caseNumber">The caseNumber<see cref="string"/></param>
        /// <returns>The <see cref="List{ImportExportError}"/></returns>
        public List<ImportExportError> GetErrors(string caseNumber)
        {
            // Always returns a new empty list for any case number. Rule-check failures found
            // during GetPackage are instead attached to the package's Errors collection.
            return new List<ImportExportError>();
        }

        /// <summary>
        /// The DeliverPackage
        /// </summary>
        /// <param name="package">The package<see cref="DeliveryPackage"/></param>
        /// <param name="method">The method<see cref="ExportDeliveryMethod"/></param>
        /// <param name="errorMessage">The errorMessage<see cref="string"/></param>
        /// <returns>The <see cref="bool"/></returns>
        public bool DeliverPackage(DeliveryPackage package, ExportDeliveryMethod method, ref string errorMessage)
        {
            // Delivery goes through DeliverPackageData, which posts using the _wsh helper
            // configured in CustomInitialization. On failure, errorMessage ends up as "RETRY" or
            // as a description of why no retry could be set up.
            return DeliverPackageData(package, ref errorMessage);
        }

        #endregion

        /// <summary>
        /// The CustomInitialization
        /// </summary>
        private void CustomInitialization()
        {
            // Runs once from Initialize, in this order: license check, settings load, copying each
            // setting into the dictionary, delivery-method setup, web helper setup, and finally
            // the optional debug-folder check. Any failure before the debug check throws and stops
            // Initialize.
            string pluginSettingsString;

            // Check for RMS license
            using (LicenseManager lm = new LicenseManager(_quasaLin))
            {
                // The license system code is the Code attribute of the current system's
                // enumeration value, not the enumeration name.
                lm.SystemCode = EnumExtensions.GetAttribute<Common.Enumerations.ZalveroSystem>(PerformEnumerationAttributeField.Code, _quasaLin.CurrentSystem);
                using (ZALVERORegistration zalvero = new ZALVERORegistration(_quasaLin.Depart.ZALVERORegString))
                {
                    // The serial number comes from the department's registration string. The
                    // registration object is disposed as soon as the number has been read.
                    lm.SerialNumber = zalvero.RegistrationNumber;
                }

                // Throwing here stops Initialize before any settings are read or the poller is
                // started, with the license manager's error text as the message.
                if (!lm.ProcessLicense(LicenseType.InformIQExport))
                {
                    throw (new Exception(lm.ErrorMsg));
                }
            }

            // Get settings for this system and this plugin (agy)
            pluginSettingsString = string.Empty;
            using (SettingsManager sm = new SettingsManager(_quasaLin))
            {
                // Settings are stored per plugin ID and system ID. ZalveroSystem must therefore
                // be set before Initialize to read another system's settings.
                pluginSettingsString = sm.GetSetting(this.PluginId, this.ZalveroSystem, "#AGENCY", "#CURRENT AGENCY#");
            }

            // If exists, convert settings xml into object
            if (!string.IsNullOrWhiteSpace(pluginSettingsString))
            {
                // A parse failure is rethrown with the plugin ID in the message and the original
                // exception attached as the inner exception. An empty or whitespace settings
                // string goes to the else branch and throws "not configured" instead.
                try
                {
                    this._pluginSettings = new ExportServicePluginSettings(this, pluginSettingsString);
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format("{0} plugin settings are invalid.  Please reconfigure the plugin.", this.PluginId), ex);
                }
            }
            else
            {
                throw (new Exception(string.Format("{0} plugin is not configured.", this.PluginId)));
            }

            this._pluginSettings = new ExportServicePluginSettings(this, pluginSettingsString);
            // _settings is handed over as the dictionary that the SetDictionarySetting calls below
            // fill. Every later GetDictionarySetting read in this class goes through
            // _pluginSettings.
            this._pluginSettings.SettingsDictionary = this._settings;

            // Each required key is copied from the saved collection into the dictionary. Unlike
            // ExportAttachments below, nothing catches a missing key here, so the failure
            // propagates out of Initialize.
            this._pluginSettings.SetDictionarySetting("ExportUnapprovedCases", this._pluginSettings.DynamicSettings.PluginSettingsCollection["ExportUnapprovedCases"].Value);
            this._pluginSettings.SetDictionarySetting("ExportCasesInvolvingDrugs", this._pluginSettings.DynamicSettings.PluginSettingsCollection["ExportCasesInvolvingDrugs"].Value);
            this._pluginSettings.SetDictionarySetting("ExportCasesInvolvingSexCrimes", this._pluginSettings.DynamicSettings.PluginSettingsCollection["ExportCasesInvolvingSexCrimes"].Value);
            this._pluginSettings.SetDictionarySetting("ExportCasesInvolvingJuveniles", this._pluginSettings.DynamicSettings.PluginSettingsCollection["ExportCasesInvolvingJuveniles"].Value);
            this._pluginSettings.SetDictionarySetting("MaxPendingDays", this._pluginSettings.DynamicSettings.PluginSettingsCollection["MaxPendingDays"].Value);
            this._pluginSettings.SetDictionarySetting("SubmissionThrottleValue", this._pluginSettings.DynamicSettings.PluginSettingsCollection["SubmissionThrottleValue"].Value);
            this._pluginSettings.SetDictionarySetting("WebServiceUrl", this._pluginSettings.DynamicSettings.PluginSettingsCollection["WebServiceUrl"].Value);
            this._pluginSettings.SetDictionarySetting("TokenUrl", this._pluginSettings.DynamicSettings.PluginSettingsCollection["TokenUrl"].Value);
            this._pluginSettings.SetDictionarySetting("ClientID",this._pluginSettings.DynamicSettings.PluginSettingsCollection["ClientID"].Value);
            this._pluginSettings.SetDictionarySetting("IQAgencyCode", this._pluginSettings.DynamicSettings.PluginSettingsCollection["IQAgencyCode"].Value);
            this._pluginSettings.SetDictionarySetting("IQContributorCode", this._pluginSettings.DynamicSettings.PluginSettingsCollection["IQContributorCode"].Value);
            this._pluginSettings.SetDictionarySetting("SubmissionRetryCount", this._pluginSettings.DynamicSettings.PluginSettingsCollection["SubmissionRetryCount"].Value);
            this._pluginSettings.SetDictionarySetting("SubmissionRetryInterval", this._pluginSettings.DynamicSettings.PluginSettingsCollection["SubmissionRetryInterval"].Value);
            this._pluginSettings.SetDictionarySetting("IQMasterGroupCode", this._pluginSettings.DynamicSettings.PluginSettingsCollection["IQMasterGroupCode"].Value);
            string exportAttachments = string.Empty;
            try
            {
                // Not required.  If not found, this will throw error so catching it
                exportAttachments = this._pluginSettings.DynamicSettings.PluginSettingsCollection["ExportAttachments"].Value;
            }
            catch { }
            // If the saved settings have no ExportAttachments entry, the dictionary holds an empty
            // string for it rather than the constructor default of "false".
            this._pluginSettings.SetDictionarySetting("ExportAttachments", exportAttachments);

            // GetPackage and IncremementRetry both use this submission manager, which is one
            // reason they cannot run before Initialize.
            this._submissionManager = new SubmissionManager(this._quasaLin);
            this._deliveryMethod = new ExportDeliveryMethod();
            // The delivery type comes from the common part of the saved settings, not from the
            // dictionary of editable values.
            this._deliveryMethod.Type = this._pluginSettings.CommonSettings.DeliveryType;
            // Read as Int16 and widened to int; with the default setting this gives 10.
            this._submissionThrottleValue = this._pluginSettings.GetDictionarySetting<Int16>("SubmissionThrottleValue");

            // Only WebService is supported. Any other configured type throws, which aborts
            // Initialize.
            switch (this._deliveryMethod.Type)
            {
                case ExportDeliveryType.WebService:
                    WebServiceSettings webServiceSettings = new WebServiceSettings();
                    webServiceSettings.WebServiceURL = _pluginSettings.GetDictionarySetting<string>("WebServiceUrl");
                    this._deliveryMethod.Settings = webServiceSettings;
                    break;
                default:
                    throw (new NotImplementedException("Plugin Delivery Method not set."));
            }

            // The same WebServiceUrl value feeds both the delivery-method settings and the helper
            // that actually posts in DeliverPackageData.
            _wsh.WebServiceUrl = _pluginSettings.GetDictionarySetting<string>("WebServiceUrl");
            _wsh.TokenUrl = _pluginSettings.GetDictionarySetting<string>("TokenUrl");
            _wsh.ClientId = _pluginSettings.GetDictionarySetting<string>("ClientID");


            // If the debug flag file exists, read the debug folder from it and turn on saving of export files.
            try
            {
                // The flag file "InformIQ.Debug.on" is looked for in the directory returned by
                // Disk(1). Its trimmed content must name an existing folder; for example
                // "D:\IQDebug" becomes "D:\IQDebug\" and turns on saving of export files to that
                // folder.
                string debugFilespec = Path.Combine(this._quasaLin.Disk(1), "InformIQ.Debug.on");
                if (File.Exists(debugFilespec))
                {
                    string debugFolder = string.Empty;
                    try
                    {
                        using (QuaveVik.Zalvero.Common.FileHelper fh = new QuaveVik.Zalvero.Common.FileHelper())
                        {
                            debugFolder = fh.ReadFile(debugFilespec).Trim();
                            if (Directory.Exists(debugFolder))
                            {
                                this._saveExportFiles = true;
                                if (!debugFolder.EndsWith(@"\"))
                                    debugFolder += @"\";
                                this._exportFolder = debugFolder;
                            }
                            else
                            {
                                // A folder that does not exist is logged and reported, and saving
                                // of export files stays off.
                                string message = string.Format("IQ Debug file contains non-existant folder - {0}", debugFolder);
                                WriteEventLogMessage(message);
                                SendNotification(NotificationEventType.Error, message, NotificationCaseType.NotCaseRelated, "", "");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors while reading the flag file are logged and reported but not
                        // rethrown, so Initialize still succeeds.
                        string message = string.Format("Error reading debug file - {0}", ex.ToString());
                        WriteEventLogMessage(message);
                        SendNotification(NotificationEventType.Error, message, NotificationCaseType.NotCaseRelated, "", "");
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures while checking for the file are only written to the event log, with no
                // notification, and Initialize continues.
                string message = string.Format("Error looking for debug file - {0}", ex.ToString());
                WriteEventLogMessage(message);
            }
        }

        /// <summary>
        /// The DeliverPackageData
        /// </summary>
        /// <param name="package">The package<see cref="DeliveryPackage"/></param>
        /// <param name="errorMessage">The errorMessage<see cref="string"/></param>
        /// <returns>The <see cref="bool"/></returns>
        private bool DeliverPackageData(DeliveryPackage package, ref string errorMessage)
        {
            // step records the last point reached. It is added to the failure notification so that
            // a maintainer can see which item or call failed.
            this._errorMessage = string.Empty;
            string step = "";
            try
            {
                errorMessage = string.Empty;

                // Holds person IDs already posted during this call, so that a master name
                // appearing twice in the list is posted only once.
                List<string> eventsDelivered = new List<string>();

                // GetPackage fills TransformedObjectData with the case item first (an event, or an
                // EventKey for a delete), followed by master names as MasterName objects or
                // EventKeys. A null or differently typed value makes this cast throw, which the
                // catch below handles like any delivery failure.
                var submitItems = ((List<Object>)package.TransformedObjectData);
                step = "[1] Set submitItems (returned)";
                foreach(Object submitItem in submitItems)
                {
                    step = "[2] Processing submitItem";
                    var isDelete = false;
                    var personId = string.Empty;
                    var eventId = string.Empty;
                    // An EventKey item carries only a key, so it is posted as a delete; full event
                    // objects are adds or updates.
                    if (submitItem is EventKey)
                    {
                        isDelete = true;
                        step = "[3] Set isDelete if needed (returned)";
                    }

                    // The first item is found by reference through First(), so every later item is
                    // treated as a master name. The list is never empty here because GetPackage
                    // throws on an empty list.
                    if (submitItem != submitItems.First()) 
                    {
                        step = "[4] submitItems.First = false";
                        if (submitItem is EventKey)
                        {
                            step = "[5] Processing mastername delete";
                            // For deletes the person ID is the key's SourceKey; for adds and
                            // updates it is the MasterName's own EventKey.SourceKey.
                            personId = ((EventKey)submitItem).SourceKey;
                            step = "[6] Set personId (returned)";
                        }
                        else
                        {
                            step = "[7] Processing mastername add/update";
                            personId = ((MasterName)submitItem).EventKey.SourceKey;
                            step = "[8] Set personId (returned)";
                        }
                        
                        // A repeated person is not posted again; only its SUBMITIQ row is removed.
                        // For example, if two items both carry SourceKey "A1", the first is posted
                        // and recorded, and the second is skipped.
                        if(eventsDelivered.Contains(personId))
                        {
                            step = "[9] skipping mastername submission, already posted";

                            DeleteSubmitIQRecord(package, personId);
                            step = "[10] DeleteSubmitIQRecord (returned)";

                            continue;
                        }
                        
                    }

                    step = "[11] JsonConvert.SerializeObject";
                    // Null properties are omitted from the JSON body.
                    string json = JsonConvert.SerializeObject(submitItem, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                    step = "[12] JsonConvert.SerializeObject (returned)";

                    step = "[13] PostData";
                    // The first item goes to the endpoint named by the case type, for example
                    // "arrest" for CaseType.Arrest; all others go to "mastername". eventId comes
                    // back from the helper and is used as the error text when no response is
                    // returned.
                    var iqResponse = _wsh.PostData(
                        json,
                        (submitItem == submitItems.First()) ? GetIQSubmitMethodSuffix(package.PerformCaseType) : "mastername",
                        isDelete,
                        out eventId);
                    step = "[14] PostData (returned)";

                    if (iqResponse != null)
                    {
                        step = "[15] iqResponse is not null";
                        
                        string resultMessage = string.Empty;
                        if (iqResponse.Code != null)
                        {
                            step = "[16] iqResponse.Code = " + iqResponse.Code.ToString();
                            // Only code 200 counts as success; any other code is a failure.
                            if (iqResponse.Code == 200)
                            {
                                step = "[17] post to iq succeeded";
                                resultMessage = string.Format("    Response Code:  {0}{1}    Response Body:  {2}{3}",
                                    iqResponse.Code.ToString(),
                                    Environment.NewLine,
                                    iqResponse.Body,
                                    Environment.NewLine);
                                // Only master-name items with a person ID are recorded and have
                                // their SUBMITIQ row deleted. A successful post of the case item
                                // leaves no record here.
                                if( submitItem != submitItems.First() &&
                                    !string.IsNullOrWhiteSpace(personId) )
                                {
                                    eventsDelivered.Add(personId); // keep track of personId being delivered here so ew do not attempt to deliver it again below
                                    step = "[18] DeleteSubmitIQRecord(" + personId + ")";

                                    DeleteSubmitIQRecord(package, personId);
                                    step = "[19] DeleteSubmitIQRecord (returned)";
                                }
                            }
                            else
                            {
                                step = "[20] post to iq failed";
                                // The failure text is prefixed with eventId when one came back,
                                // then saved as "{case}_{ticks}_IQ_error.xml" if export files are
                                // being saved. Throwing stops the loop, and items posted earlier
                                // in this call are not undone.
                                resultMessage = string.Format("{0}    Response Code:  {1}{2}    Response Body:  {3}{4}",
                                    string.IsNullOrWhiteSpace(eventId) ? "" : string.Format("    {0}{1}", eventId, Environment.NewLine),
                                    iqResponse.Code.ToString(),
                                    Environment.NewLine,
                                    iqResponse.Body,
                                    Environment.NewLine);

                                WriteDebugFileToDisk(
                                    string.Format("{0}_{1}_IQ_error.xml",
                                    package.PerformCaseNumber,
                                    DateTime.Now.Ticks),
                                    resultMessage);

                                errorMessage = errorMessage + resultMessage;

                                throw (new Exception(iqResponse.Body));
                            }
                        }
                        else 
                        {
                            // Without a code, the helper's Message is used as the error text and
                            // the delivery fails the same way.
                            step = "[21] iqResponse.Code is null";
                            resultMessage = iqResponse.Message;

                            WriteDebugFileToDisk(
                                string.Format("{0}_{1}_IQ_error.xml",
                                package.PerformCaseNumber,
                                DateTime.Now.Ticks),
                                resultMessage);

                            errorMessage = errorMessage + resultMessage;

                            throw (new Exception(iqResponse.Message));
                        }
                        
                    }
                    else 
                    {
                        // With no response at all, eventId holds the only available error text, so
                        // it becomes the exception message.
                        step = "[22] iqResponse IS null";
                        errorMessage = errorMessage + eventId;

                        throw (new Exception(eventId));
                    }
                }

                // Reached only when every item was posted with code 200 or skipped as a duplicate.
                return true;
            }
            catch (Exception ex)
            {
                // Add additional debug-related information when available
                SendNotification(NotificationEventType.Error, string.Format("Delivery of case {0} failed{1}.  {2}", 
                    package.PerformCaseNumber,
                    string.IsNullOrWhiteSpace(step) ? "" : " [DebugStep = " + step + "]",
                    ex.ToString()
                    ), NotificationCaseType.NotCaseRelated, package.PerformCaseNumber, string.Empty);

                // Any failure moves the submission to a retry time. errorMessage is replaced by
                // "RETRY" when that worked, or otherwise by the retry error together with the
                // original exception message, discarding the text built up in the loop.
                string iResult = IncremementRetry(package);
                errorMessage = iResult == "RETRY" ? "RETRY" : string.Format("Error attempting to setup delivery retry: {0} ...Original Error: {1}", iResult, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The GetPackage
        /// </summary>
        /// <param name="caseNumber">The caseNumber<see cref="string"/></param>
        /// <param name="submissionId">The submissionId<see cref="string"/></param>
        /// <param name="submissionStatus">The submissionStatus<see cref="Common.Enumerations.Submissions.SubmissionStatus"/></param>
        /// <returns>The <see cref="DeliveryPackage"/></returns>
        private DeliveryPackage GetPackage(string caseNumber, string submissionId, ref Common.Enumerations.Submissions.SubmissionStatus submissionStatus)
        {
            // Builds the package step by step. Any exception is caught below and the partly filled
            // package is still returned, with the cause in _errorMessage.
            this._errorMessage = string.Empty;
            DeliveryPackage package = new DeliveryPackage();

            string step = "";
            try
            {
                step = "CaseNumberManager.GetCaseType";
                // The case type is derived from the case number alone, and it selects both the
                // extractor and the submission record lookup.
                CaseType caseType = 0;
                using (CaseNumberManager cnm = new CaseNumberManager(this._quasaLin))
                {
                    caseType = cnm.GetCaseType(caseNumber);
                }
                step = "CaseNumberManager.GetCaseType (returned)";

                Objects.Submit submissionRecord = null;
                // Without a submission ID, the pending record for this case, case type and
                // InformIQ submission type is used; otherwise the record is read by its ID.
                if (String.IsNullOrWhiteSpace(submissionId))
                {
                    step = "SubmissionManager.GetPendingSubmissionRecord";
                    submissionRecord = this._submissionManager.GetPendingSubmissionRecord(caseNumber, caseType, this._submissionType);
                    step = "SubmissionManager.GetPendingSubmissionRecord (returned)";
                }
                else
                {
                    step = "SubmissionManager.GetSubmissionRecord";
                    submissionRecord = this._submissionManager.GetSubmissionRecord(submissionId);
                    step = "SubmissionManager.GetSubmissionRecord (returned)";
                }

                // A record with a blank ID counts as not found. The exception is handled by the
                // general catch, so the caller receives a package with no Data.
                if (string.IsNullOrWhiteSpace(submissionRecord.SubmissionId))
                {
                    throw (new Exception(string.Format("Pending submission record not found for {0}", caseNumber)));
                }

                package.PerformCaseNumber = caseNumber;
                package.PerformCaseType = caseType;
                package.SubmissionId = submissionRecord.SubmissionId;
                package.TransactionType = Enum.Parse(typeof(TransactionType), submissionRecord.TransactionType).ToString();
                package.ContentType = _ExportContentType;

                step = "ExportCase";
                // The agency argument is troop followed by barracks, both trimmed, when the
                // department State is "RI" and StatePoliceYN is "Y"; otherwise it is the trimmed
                // troop alone. For example, troop "A " with barracks "3" gives "A3" in the first
                // case and "A" in the second.
                this.ExportCase(ref package, package.TransactionType == "Delete", this._quasaLin.Depart.State == "RI" && this._quasaLin.Depart.StatePoliceYN == "Y" ?
                    string.Format("{0}{1}", submissionRecord.Troop.Trim(), submissionRecord.Barracks.Trim()) : submissionRecord.Troop.Trim());
                step = "ExportCase (returned)";

                // ExportCase leaves Data unset for a case type its switch does not handle, so such
                // cases fail here.
                if (package.Data == null)
                {
                    throw (new Exception(string.Format("Unable to stream out the data for {0}", caseNumber)));
                }
                package.Name = string.Format("{0}{1}{2}", package.PerformCaseNumber, Common.DateTimeHelper.ConvertToZalveroDateTime(package.GeneratedDateTime), _ExportFileExtension);

                // package.Name (case number, generated date-time and ".xml") also names the debug
                // copy of the submit items. ObjectData set by ExportCase is the source of the
                // transformation.
                var submitItems = this.GetIQCaseDataList(caseNumber, caseType, package.ObjectData, package.TransactionType == "Delete", package.Name);
                // An empty list would leave nothing to post, so the package is failed here before
                // any rule checks.
                if (submitItems == null || submitItems.Count == 0)
                {
                    throw (new Exception(string.Format("Unable to transform data to IQ for {0}", caseNumber)));
                }
                package.TransformedObjectData = submitItems;

                // Deletes skip the submission rules. For other transactions, a rule failure is
                // reported through both the ref status and package.Errors, but the package is
                // still returned with its data.
                if (package.TransactionType != "Delete")
                {
                    step = "CheckSubmissionRules";
                    string ruleCheckErrorMessage = string.Empty;
                    this.CheckSubmissionRules(caseNumber, caseType, submissionId, submissionRecord.CreatedDate, submissionRecord.CreatedTime, ref submissionStatus, ref ruleCheckErrorMessage);
                    step = "CheckSubmissionRules (returned)";
                    if (!string.IsNullOrWhiteSpace(ruleCheckErrorMessage))
                    {
                        // _errorMessage was cleared at the start of this method, so the result
                        // here is the rule message followed by " ... ".
                        this._errorMessage = string.Format("{0} ... {1}", ruleCheckErrorMessage, this._errorMessage);
                        package.Errors.Add(new ImportExportError(this._errorMessage));
                    }
                }

                // E-citation exported fields are only updated when no rule error was added; the
                // error count passed is therefore always 0.
                if (caseType == CaseType.ECitation && package.Errors.Count == 0)
                {
                    step = "Citation.Business.UpdateETrackExportedFields";
                    using (QuaveVik.Zalvero.Rms.Citation.Business cmgr = new Rms.Citation.Business(this._quasaLin))
                    {
                        cmgr.UpdateETrackExportedFields(caseNumber, caseType, package.Errors.Count);
                    }
                    step = "Citation.Business.UpdateETrackExportedFields (returned)";
                }
            }
            catch (RecordLockedException ex)
            {
                // The record lock is recorded as a Failed status with its own notification text.
                this._errorMessage = ex.Message;
                submissionStatus = Common.Enumerations.Submissions.SubmissionStatus.Failed;

                // Failures like this should not get flagged as errors because they're expected and continuously retried
                SendNotification(NotificationEventType.Error, string.Format("Export of case {0} prevented by locked record{1}.  {2}",
                    caseNumber,
                    string.IsNullOrWhiteSpace(step) ? "" : " [DebugStep = " + step + "]",
                    ex.ToString()
                    ), NotificationCaseType.NotCaseRelated, caseNumber, string.Empty);
            }
            catch (Exception ex)
            {
                // For a missing file, the file name is appended to the error message and the
                // status is set to Failed.
                if( ex is FileNotFoundException )
                {
                    var errEx1 = (FileNotFoundException)ex;

                    this._errorMessage = string.Format("{0} Filename: {1}", errEx1.Message, errEx1.FileName);
                    submissionStatus = Common.Enumerations.Submissions.SubmissionStatus.Failed;

                    // Add additional debug-related information when available
                    SendNotification(NotificationEventType.Error, string.Format("Export of case {0} failed{1}.  {2}",
                        caseNumber,
                        string.IsNullOrWhiteSpace(step) ? "" : " [DebugStep = " + step + "]",
                        errEx1.ToString()
                        ), NotificationCaseType.NotCaseRelated, caseNumber, string.Empty);
                }
                else if (ex is IOException &&
                     ex.Message.Contains("Unable to open file"))
                {
                    var errEx2 = (IOException)ex;

                    this._errorMessage = errEx2.Message;
                    submissionStatus = Common.Enumerations.Submissions.SubmissionStatus.Failed;

                    // Failures like this should not get flagged as errors because they're expected and continuously retried
                    SendNotification(NotificationEventType.Error, string.Format("Export of case {0} failed{1}.  {2}",
                        caseNumber,
                        string.IsNullOrWhiteSpace(step) ? "" : " [DebugStep = " + step + "]",
                        errEx2.ToString()
                        ), NotificationCaseType.NotCaseRelated, caseNumber, string.Empty);
                }
                else
                {
                    // Other exceptions set _errorMessage and send a notification but leave
                    // submissionStatus unchanged.
                    this._errorMessage = ex.Message;

                    // Add additional debug-related information when available
                    SendNotification(NotificationEventType.Error, string.Format("Export of case {0} failed{1}.  {2}",
                        caseNumber,
                        string.IsNullOrWhiteSpace(step) ? "" : " [DebugStep = " + step + "]",
                        ex.ToString()
                        ), NotificationCaseType.NotCaseRelated, caseNumber, string.Empty);
                }
            }

            // The package is returned whether or not an exception occurred. The caller has to
            // check ErrorMessage, Data or Errors to tell success from failure.
            return package;
        }

        /// <summary>
        /// The ExportCase
        /// </summary>
        /// <param name="package">The package<see cref="DeliveryPackage"/></param>
        /// <param name="isDelete">The isDelete<see cref="bool"/></param>
        /// <param name="agencyCode">The agencyCode<see cref="string"/></param>
        private void ExportCase(ref DeliveryPackage package, bool isDelete, string agencyCode)
        {
            // Each branch loads the case report, stores the report object in ObjectData for
            // GetIQCaseDataList, serializes it to generic XML, streams that into Data, and copies
            // the ORI and generated time. Case types not listed leave all of these unset.
            string packageData = string.Empty;

            switch (package.PerformCaseType)
            {
                case CaseType.Arrest:
                    ArrestExportReport arrest = this.GetArrestExport(package.PerformCaseNumber, isDelete, agencyCode);
                    package.ObjectData = arrest;
                    packageData = this.GetGenericArrestXml(arrest);

                    using (FileHelper fh = new FileHelper())
                    {
                        package.Data = fh.WriteStringToStream(packageData);
                    }

                    package.AgencyORI = arrest.AgencyORI;
                    package.GeneratedDateTime = arrest.GeneratedDateTime;
                    break;

                case CaseType.Citation:
                case CaseType.ECitation:
                    CitationExportReport citation = this.GetCitationExport(package.PerformCaseNumber, isDelete, agencyCode);
                    package.ObjectData = citation;
                    packageData = this.GetGenericCitationXml(citation);

                    using (FileHelper fh = new FileHelper())
                    {
                        package.Data = fh.WriteStringToStream(packageData);
                    }

                    package.AgencyORI = citation.AgencyORI;
                    package.GeneratedDateTime = citation.GeneratedDateTime;
                    break;

                case CaseType.Incident:
                    IncidentExportReport incident = this.GetIncidentExport(package.PerformCaseNumber, isDelete, agencyCode);
                    package.ObjectData = incident;
                    packageData = this.GetGenericIncidentXml(incident);

                    using (FileHelper fh = new FileHelper())
                    {
                        package.Data = fh.WriteStringToStream(packageData);
                    }

                    package.AgencyORI = incident.AgencyORI;
                    package.GeneratedDateTime = incident.GeneratedDateTime;
                    break;

                case CaseType.Warrant:
                    WarrantExportReport warrant = this.GetWarrantExport(package.PerformCaseNumber, isDelete, agencyCode);
                    package.ObjectData = warrant;
                    packageData = this.GetGenericWarrantXml(warrant);

                    using (FileHelper fh = new FileHelper())
                    {
                        package.Data = fh.WriteStringToStream(packageData);
                    }

                    package.AgencyORI = warrant.AgencyORI;
                    package.GeneratedDateTime = warrant.GeneratedDateTime;
                    break;
            }

            // Saves the generic case XML as "{case}_Zalvero.xml" when export files are being
            // saved. An empty packageData from an unmapped case type writes nothing.
            this.WriteDebugFileToDisk(string.Format("{0}_Zalvero.xml", package.PerformCaseNumber), packageData);
        }

        /// <summary>
        /// The GetIQCaseDataList
        /// </summary>
        /// <param name="caseNumber">The caseNumber<see cref="string"/></param>
        /// <param name="caseType">The caseType<see cref="CaseType"/></param>
        /// <param name="genericCaseData">The genericCaseData<see cref="object"/></param>
        /// <param name="isDelete">The isDelete<see cref="bool"/></param>
        /// <param name="packageName">The packageName<see cref="string"/></param>
        /// <returns>The <see cref="List{Object}"/></returns>
        private List<Object> GetIQCaseDataList(string caseNumber, CaseType caseType, object genericCaseData, bool isDelete, string packageName)
        {
            // The order of this list is what DeliverPackageData relies on: the case item or delete
            // key comes first, and master names follow.
            var iqSubmitItems = new List<Object>();
            var eventDataList = new List<EventBase>();
            // These three codes come from the dictionary. The agency and contributor codes key the
            // case itself; the master group code keys master names that are referenced by a
            // 32-character ID.
            var agencyCode = this._pluginSettings.GetDictionarySetting<string>("IQAgencyCode");
            var contributorCode = this._pluginSettings.GetDictionarySetting<string>("IQContributorCode");
            var iqMasterGroupCode = this._pluginSettings.GetDictionarySetting<string>("IQMasterGroupCode");

            if (isDelete)
            {
                // A delete sends only the case's key. VerifyEventKey throws if the key is null or
                // lacks any of its three parts, which aborts the whole transformation.
                var eventKey = CommonFiller.GetEventKey(agencyCode, contributorCode, caseNumber);
                if (eventKey != null)
                    iqSubmitItems.Add(eventKey);
                VerifyEventKey(eventKey, System.Enum.GetName(typeof(CaseType), caseType));
            }
            else
            {
                // Each helper adds the case event followed by its master names, or nothing if the
                // filler returns null.
                switch (caseType)
                {
                    case CaseType.Arrest:
                        AddArrestCaseDataToEventList(eventDataList, genericCaseData);
                        break;
                    case CaseType.Incident:
                        AddIncidentCaseDataToEventList(eventDataList, genericCaseData);
                        break;
                    case CaseType.Warrant:
                        AddWarrantCaseDataToEventList(eventDataList, genericCaseData);
                        break;
                    case CaseType.Citation:
                    case CaseType.ECitation:
                        AddCitationCaseDataToEventList(eventDataList, genericCaseData);
                        break;
                }

                // The typed event list is copied into the object list so that EventKey items can
                // share the list with events.
                eventDataList.ForEach(x => iqSubmitItems.Add(x));
            }

            // Clean up Masternames that were submitted on a previous case's delivery before deleting the case CAD record
            using (SubmitIQDALC dalSubmitIQ = new SubmitIQDALC(this._quasaLin.DataFilePath("SUBMITIQ"), " ", true, BtrFileMode.Normal, -1, " "))
            {
                Objects.SubmitIQ criteria = new Objects.SubmitIQ();
                criteria.AutoTrimFields = true;
                criteria.Casenumber = caseNumber;
                // The case type is matched as its integer value in text form, the same form
                // DeleteSubmitIQRecord uses.
                criteria.CaseType = Convert.ToInt32(caseType).ToString();
                criteria.ItemType = "M"; //M=Masternames in CAD

                List<Objects.SubmitIQ> previousMNRecords = dalSubmitIQ.GetList(criteria, 0);
                foreach (Objects.SubmitIQ record in previousMNRecords)
                {
                    record.AutoTrimFields = true;

                    if (!string.IsNullOrWhiteSpace(record.ItemID))
                    {
                        // A 9-character ItemID is resolved to a full master name, which is
                        // appended for posting, and the row's ItemID is rewritten to that master
                        // name's SourceKey. A 32-character ItemID is wrapped directly in an
                        // EventKey. Other lengths are ignored.
                        switch (record.ItemID.Length)
                        {
                            case 9: // Add a masternames item to the event list so we can delete it below
                                var mne = MasterNameFiller.GetIQMasterName(record.ItemID, _quasaLin, _pluginSettings);
                                if(mne == null)
                                    break;
                                iqSubmitItems.Add(mne);
                                // These rows are appended after any master names already in the
                                // list. Duplicates by person ID are skipped at delivery time
                                // through eventsDelivered.
                                VerifyEventKey(mne.EventKey, nameof(MasterName), $" [{mne.FirstName} {mne.LastName}]");

                                Objects.SubmitIQ updateRecord = record;
                                // The row is read again through Get before it is updated, and
                                // Update writes the new ItemID.
                                if (dalSubmitIQ.Get(ref updateRecord))
                                {
                                    updateRecord.ItemID = mne.EventKey.SourceKey;
                                    dalSubmitIQ.Update(ref updateRecord);
                                }
                                break;

                            case 32:
                                var ek = CommonFiller.GetEventKey(iqMasterGroupCode, contributorCode, record.ItemID);
                                if (ek != null)
                                    iqSubmitItems.Add(ek);
                                VerifyEventKey(ek, nameof(MasterName));
                                break;

                            default:

                                break;
                        }
                    }
                }
            }

            // Saves the submit items under the package name when export files are being saved. A
            // null result for an empty list writes nothing.
            WriteDebugFileToDisk(packageName, GetIQSubmitItemsXml(iqSubmitItems));
            return iqSubmitItems;
        }
        private string GetIQSubmitItemsXml(List<Object> itemList)
        {
            // A null or empty list returns null, which WriteDebugFileToDisk treats as nothing to
            // write.
            if (itemList == null)
            {
                return null; // flag this as not found.  caller must deal with this
            }

            if (itemList.Count == 0)
            {
                return null;
            }

            XmlDocument xmlDoc = new XmlDocument();
            XmlElement root = xmlDoc.CreateElement("SubmitItems");
            xmlDoc.AppendChild(root);
            // The declaration is inserted before the root so that it comes first in OuterXml.
            XmlDeclaration xmlDeclaration = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", string.Empty);
            xmlDoc.InsertBefore(xmlDeclaration, root);

            foreach (Object submitItem in itemList)
            {
                // Each item is serialized the same way it will be posted, with nulls omitted, so
                // the debug file matches the request bodies.
                string json = JsonConvert.SerializeObject(submitItem, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                if (!String.IsNullOrWhiteSpace(json)) // multi-tenant may return null objects if no data exists for ids requested.  handle this
                {
                    XmlElement submitItemElem = xmlDoc.CreateElement("SubmitItem");
                    root.AppendChild(submitItemElem);
                    // Setting InnerText makes the JSON an escaped text node, for example
                    // <SubmitItem>{ "a": 1 }</SubmitItem>, keeping its indentation.
                    submitItemElem.InnerText = json;  // do not use xml node, so we can retain json output format
                }
            }

            // The result is one line: the declaration followed by a SubmitItems root holding one
            // SubmitItem per non-blank JSON string.
            return xmlDoc.OuterXml;
        }

        private void AddMasternamesItemsToEventList(List<EventBase> eventList, List<DataObjects.Person> masterPersonList)
        {
            foreach (var masterPerson in masterPersonList)
            {
                // A null master name is skipped silently. A non-null one with an incomplete key
                // makes VerifyEventKey throw, which fails the whole package.
                var masterNameEvent = MasterNameFiller.GetIQMasterName(masterPerson, _quasaLin, _pluginSettings);
                if(masterNameEvent != null)
                {
                    // The first and last names are added to the error text so that the failing
                    // person can be identified.
                    VerifyEventKey(masterNameEvent.EventKey, nameof(MasterName), $" [{masterNameEvent.FirstName} {masterNameEvent.LastName}]");
                    eventList.Add(masterNameEvent);
                }
            }
        }

        private void AddArrestCaseDataToEventList(List<EventBase> eventList, object genericCaseData)
        {
            // If the filler returns null, neither the arrest nor its master names are added. The
            // later cast assumes genericCaseData is an ArrestExportReport, as ExportCase stores
            // for arrests.
            var arrestEventRecord = ArrestFiller.GetIQArrest(genericCaseData, _quasaLin, _pluginSettings);
            if( arrestEventRecord != null)
            {
                VerifyEventKey(arrestEventRecord.EventKey, "Arrest");
                eventList.Add(arrestEventRecord);
                AddMasternamesItemsToEventList(eventList, ((QuaveVik.Zalvero.Rms.Arrest.ArrestExportReport)genericCaseData).ArrestReport.MasternamesList);
            }
        }
        private void AddIncidentCaseDataToEventList(List<EventBase> eventList, object genericCaseData)
        {
            // Same pattern as for arrests: verify the event key, add the event, then add the
            // master names taken from the incident report.
            var incidentEventRecord = IncidentFiller.GetIQIncident(genericCaseData, _quasaLin, _pluginSettings);
            if (incidentEventRecord != null)
            {
                VerifyEventKey(incidentEventRecord.EventKey, "Incident");
                eventList.Add(incidentEventRecord);
                AddMasternamesItemsToEventList(eventList, ((QuaveVik.Zalvero.Rms.Incident.IncidentExportReport)genericCaseData).IncidentReport.MasternamesList);
            }
        }
        private void AddWarrantCaseDataToEventList(List<EventBase> eventList, object genericCaseData)
        {
            // Same pattern as for arrests, using the warrant report's master-name list.
            var warrantEventRecord = WarrantFiller.GetIQWarrant(genericCaseData, _quasaLin, _pluginSettings);
            if (warrantEventRecord != null)
            {
                VerifyEventKey(warrantEventRecord.EventKey, "Warrant");
                eventList.Add(warrantEventRecord);
                AddMasternamesItemsToEventList(eventList, ((QuaveVik.Zalvero.Rms.Warrant.WarrantExportReport)genericCaseData).WarrantReport.MasternamesList);
            }
        }
        private void AddCitationCaseDataToEventList(List<EventBase> eventList, object genericCaseData)
        {
            // Both Citation and ECitation cases come here; the master names are read from the
            // citation report.
            var citationEventRecord = CitationFiller.GetIQCitation(genericCaseData, _quasaLin, _pluginSettings);
            if (citationEventRecord != null)
            {
                VerifyEventKey(citationEventRecord.EventKey, "Citation");
                eventList.Add(citationEventRecord);
                AddMasternamesItemsToEventList(eventList, ((QuaveVik.Zalvero.Rms.Citation.CitationExportReport)genericCaseData).CitationReport.MasternamesList);
            }
        }

        private string GetIQSubmitMethodSuffix(CaseType caseType)
        {
            string method = string.Empty;
            // Gives the endpoint suffix for the case item. Case types not listed give an empty
            // string, which is still passed to PostData.
            switch (caseType)
            {
                case CaseType.Arrest:
                    method = "arrest";
                    break;
                case CaseType.Incident:
                    method = "incident";
                    break;
                case CaseType.Citation:
                case CaseType.ECitation:
                    method = "citation";
                    break;
                case CaseType.Warrant:
                    method = "warrant";
                    break;
            }

            return method;
        }

        private void DeleteSubmitIQRecord(DeliveryPackage package, string personId)
        {
            SubmitIQDALC dalSubmitIQ = null;

            try
            {
                // Removes the SUBMITIQ master-name row matching this case, case type and person
                // ID. Any failure is ignored, so delivery continues even if the row remains.
                dalSubmitIQ = new SubmitIQDALC(this._quasaLin.DataFilePath("SUBMITIQ"), " ", true, BtrFileMode.Normal, -1, " ");
                Objects.SubmitIQ criteria = new Objects.SubmitIQ();
                criteria.AutoTrimFields = true;
                criteria.Casenumber = package.PerformCaseNumber;
                criteria.CaseType = Convert.ToInt32(package.PerformCaseType).ToString();
                criteria.ItemType = "M"; //M=Masternames in CAD
                criteria.ItemID = personId;

                dalSubmitIQ.Delete(criteria, 0);
            }
            catch { }
            finally
            {
                if (dalSubmitIQ != null)
                {
                    // The data access object is disposed in finally, whether Delete succeeded or
                    // threw.
                    dalSubmitIQ.Dispose();
                }
            }
        }

        private void VerifyEventKey(EventKey eventKey, string parentObjectType, string additionalInfo = "")
        {
            // Checks run in a fixed order: null key, then SourceKey, AgencyCode and
            // ContributorCode. Only the first problem found is reported. For example, a null key
            // for "Arrest" with no extra information gives "EventKey is missing in transformed
            // Arrest.".
            if(eventKey != null)
            {
                if (String.IsNullOrWhiteSpace(eventKey.SourceKey))
                    throw new InvalidOperationException($"SourceKey is missing in transformed {parentObjectType}{(String.IsNullOrWhiteSpace(additionalInfo) ? "" : additionalInfo)}.");

                if (String.IsNullOrWhiteSpace(eventKey.AgencyCode))
                    throw new InvalidOperationException($"AgencyCode is missing in transformed {parentObjectType}{(String.IsNullOrWhiteSpace(additionalInfo) ? "" : additionalInfo)}.");

                if (String.IsNullOrWhiteSpace(eventKey.ContributorCode))
                    throw new InvalidOperationException($"ContributorCode is missing in transformed {parentObjectType}{(String.IsNullOrWhiteSpace(additionalInfo) ? "" : additionalInfo)}.");
            }
            else
                throw new InvalidOperationException($"EventKey is missing in transformed {parentObjectType}{(String.IsNullOrWhiteSpace(additionalInfo) ? "" : additionalInfo)}.");

        }

        /// <summary>
        /// The IncremementRetry
        /// </summary>
        /// <param name="package">The package<see cref="DeliveryPackage"/></param>
        /// <returns>The <see cref="string"/></returns>
        private string IncremementRetry(DeliveryPackage package)
        {
            string result = string.Empty;
            string zalveroDate = string.Empty;
            string zalveroTime = string.Empty;
            string submissionRetryCount = string.Empty;
            int retryInterval = 0;
            int retryCount = 0;

            try
            {
                // Both retry settings are read as Int16 and widened; a read failure returns an
                // error string instead of "RETRY".
                retryInterval = Common.ConvertHelper.Convert2Int32(this._pluginSettings.GetDictionarySetting<Int16>("SubmissionRetryInterval"));
                retryCount = Common.ConvertHelper.Convert2Int32(this._pluginSettings.GetDictionarySetting<Int16>("SubmissionRetryCount"));
            }
            catch
            {
                return "Error: The Submission Retry settings are not set up.";
            }

            // The null and blank-ID checks come after the settings read, so missing settings are
            // reported first.
            if (package == null)
            {
                return "Error: The package is null.";
            }

            if (string.IsNullOrWhiteSpace(package.SubmissionId))
            {
                return "Error: The submission ID is empty.";
            }

            try
            {
                // The next attempt is set for now plus retryInterval minutes. SetRetrySubmission
                // returns the updated retry count through submissionRetryCount.
                this.ZALVERODateTimeIncrementBy(retryInterval, ref zalveroDate, ref zalveroTime);
                if (this._submissionManager.SetRetrySubmission(package.SubmissionId, zalveroTime, zalveroDate, ref submissionRetryCount))
                {
                    if (submissionRetryCount != null)
                    {
                        // A count of 0 or above the limit stops retries. With SubmissionRetryCount
                        // 10, a returned count of 10 still gives "RETRY", while 11 gives the
                        // exceeded message.
                        if (Common.ConvertHelper.Convert2Int32(submissionRetryCount) == 0 || Common.ConvertHelper.Convert2Int32(submissionRetryCount) > retryCount)
                        {
                            result = "Error: The submission retry count has been exceeded.";
                        }
                        else
                        {
                            result = "RETRY";
                        }
                    }
                    else
                    {
                        result = "Error: The submission retry count is null.";
                    }
                }
                else
                {
                    result = "Error: SetRetrySubmission(" + package.SubmissionId + ") returned false.";
                }
            }
            catch (Exception ex)
            {
                // Unexpected errors return the full exception text, which DeliverPackageData then
                // wraps in its error message.
                result = ex.ToString();
            }

            return result;
        }

        /// <summary>
        /// The ZALVERODateTimeIncrementBy
        /// </summary>
        /// <param name="mins">The mins<see cref="int"/></param>
        /// <param name="zalveroDate">The zalveroDate<see cref="string"/></param>
        /// <param name="zalveroTime">The zalveroTime<see cref="string"/></param>
        private void ZALVERODateTimeIncrementBy(int mins, ref string zalveroDate, ref string zalveroTime)
        {
            // Converts now plus mins into the time and date strings that SetRetrySubmission
            // expects. For example, a 2-minute interval at 10:59 gives 11:01 on the same date.
            zalveroTime = Common.DateTimeHelper.ConvertToZalveroTime(this.IncrementBy(0, 0, mins));
            zalveroDate = Common.DateTimeHelper.ConvertToZalveroDate(this.IncrementBy(0, 0, mins));
        }

        /// <summary>
        /// The IncrementBy
        /// </summary>
        /// <param name="days">The days<see cref="int"/></param>
        /// <param name="hrs">The hrs<see cref="int"/></param>
        /// <param name="mins">The mins<see cref="int"/></param>
        /// <returns>The <see cref="DateTime"/></returns>
        private DateTime IncrementBy(int days, int hrs, int mins)
        {
            // Adds the given days, hours and minutes to the local current time; seconds are always
            // zero.
            return (DateTime.Now.Add(new TimeSpan(days, hrs, mins, 0)));
        }

        /// <summary>
        /// The CheckSubmissionRules
        /// </summary>
        /// <param name="caseNumber">The caseNumber<see cref="string"/></param>
        /// <param name="caseType">The caseType<see cref="CaseType"/></param>
        /// <param name="submissionId">The submissionId<see cref="string"/></param>
        /// <param name="submissionCreateDate">The submissionCreateDate<see cref="string"/></param>
        /// <param name="submissionCreateTime">The submissionCreateTime<see cref="string"/></param>
        /// <param name="submissionStatus">The submissionStatus<see cref="Common.Enumerations.Submissions.SubmissionStatus"/></param>
        /// <param name="errorMessage">The errorMessage<see cref="string"/></param>
        private void CheckSubmissionRules(string caseNumber, CaseType caseType, string submissionId, string submissionCreateDate,
            string submissionCreateTime, ref QuaveVik.Zalvero.Common.Enumerations.Submissions.SubmissionStatus submissionStatus,
            ref string errorMessage)
        {
            bool caseApproved;
            bool caseInvolvesDrugs;
            bool caseInvolvesJuveniles;
            bool caseInvolvesSexCrimes;
            bool preventSubmit;
            bool preventExport;

            // All six flags come from the case statistics. Each failing rule below sets Failed and
            // replaces errorMessage, so when several rules fail, the message comes from the last
            // one checked in this order.
            CommonFiller.GetCaseStatistics(this._quasaLin, caseNumber, caseType, out caseApproved, out caseInvolvesDrugs, out caseInvolvesJuveniles,
                out caseInvolvesSexCrimes, out preventSubmit, out preventExport);

            // The message starts empty, so only rules that fail here set it. The status, however,
            // is only ever moved to Failed and never reset.
            errorMessage = "";
            if (preventSubmit)
            {
                submissionStatus = Common.Enumerations.Submissions.SubmissionStatus.Failed;
                errorMessage = "Case is  prevented from submitting based on submission requirements.";
            }

            if (preventExport)
            {
                submissionStatus = Common.Enumerations.Submissions.SubmissionStatus.Failed;
                errorMessage = "Case is  prevented from  export based on submission requirements.";
            }

            if (caseInvolvesDrugs && !this._pluginSettings.GetDictionarySetting<bool>("ExportCasesInvolvingDrugs"))
            {
                submissionStatus = Common.Enumerations.Submissions.SubmissionStatus.Failed;
                errorMessage = "Case  does not currently meet configured submission requirements.";
            }

            if (caseInvolvesJuveniles && !this._pluginSettings.GetDictionarySetting<bool>("ExportCasesInvolvingJuveniles"))
            {
                submissionStatus = Common.Enumerations.Submissions.SubmissionStatus.Failed;
                errorMessage = "Case does not currently meet configured submission requirements.";
            }

            if (caseInvolvesSexCrimes && !this._pluginSettings.GetDictionarySetting<bool>("ExportCasesInvolvingSexCrimes"))
            {
                submissionStatus = Common.Enumerations.Submissions.SubmissionStatus.Failed;
                errorMessage = "Case does not currently meet configured  submission requirements.";
            }

            // An unapproved case is blocked unless ExportUnapprovedCases is true; being checked
            // last, its message wins over the others.
            if (!caseApproved && !this._pluginSettings.GetDictionarySetting<bool>("ExportUnapprovedCases"))
            {
                submissionStatus = Common.Enumerations.Submissions.SubmissionStatus.Failed;
                errorMessage = "Case is not ready to be submitted based on submission rules (Not approved)";
            }

            // Runs whenever the status is Failed, including when the caller passed in Failed. A
            // submission pending at least MaxPendingDays becomes ManualFail with a message
            // wrapping the rule text; for example, with 180 days, a submission created 200 days
            // ago is marked ManualFail.
            if (submissionStatus == Common.Enumerations.Submissions.SubmissionStatus.Failed)
            {
                short maxPendingDays = this._pluginSettings.GetDictionarySetting<Int16>("MaxPendingDays");
                if (this.IsSubmissionOverMaxPendingDays(submissionCreateDate, submissionCreateTime, maxPendingDays))
                {
                    submissionStatus = Common.Enumerations.Submissions.SubmissionStatus.ManualFail;
                    errorMessage = string.Format("Case number {0} (Submission ID {1}) pending for over {2} days is being marked as failed:  {3}",
                        new object[] { caseNumber, submissionId, maxPendingDays, errorMessage });
                }
            }
        }

        /// <summary>
        /// The IsSubmissionOverMaxPendingDays
        /// </summary>
        /// <param name="submissionCreatedDate">The submissionCreatedDate<see cref="string"/></param>
        /// <param name="submissionCreatedTime">The submissionCreatedTime<see cref="string"/></param>
        /// <param name="maxPendingDays">The maxPendingDays<see cref="int"/></param>
        /// <returns>The <see cref="bool"/></returns>
        private bool IsSubmissionOverMaxPendingDays(string submissionCreatedDate, string submissionCreatedTime, int maxPendingDays)
        {
            // The stored date and time strings are converted back to a DateTime before comparing
            // with now.
            DateTime submissionDateTime = Common.DateTimeHelper.ConvertZalveroDate(submissionCreatedDate, submissionCreatedTime);
            TimeSpan timeSpan = DateTime.Now - submissionDateTime;
            // Only whole days count. A submission created 180 days and 3 hours ago gives 180 and
            // returns true for a limit of 180, while 179 days and 23 hours gives 179 and returns
            // false.
            return (timeSpan.Days >= maxPendingDays);
        }

        /// <summary>
        /// The WriteEventLogMessage
        /// </summary>
        /// <param name="message">The message<see cref="string"/></param>
        private void WriteEventLogMessage(string message)
        {
            try
            {
                EventLog eventLogger = new EventLog();
                // Entries are written under the source "InformIQ Plugin". Any failure to write is
                // ignored, so logging never interrupts export or delivery.
                eventLogger.Source = "InformIQ Plugin";

                using (EventLog el = eventLogger)
                {
                    el.WriteEntry(message);
                }
            }
            catch { }
        }

        /// <summary>
        /// The WriteDebugFileToDisk
        /// </summary>
        /// <param name="fileName">The fileName<see cref="string"/></param>
        /// <param name="contents">The contents<see cref="string"/></param>
        private void WriteDebugFileToDisk(string fileName, string contents)
        {
            // Nothing is written for a blank name, blank contents, saving turned off or no export
            // folder. Null packageData from an unmapped case therefore writes no file.
            if (String.IsNullOrWhiteSpace(fileName))
            {
                return;
            }
            if (string.IsNullOrWhiteSpace(contents))
            {
                return;
            }
            if (!this._saveExportFiles)
            {
                return;
            }
            if (string.IsNullOrWhiteSpace(this._exportFolder))
            {
                return;
            }
            try
            {
                using (FileHelper fh = new FileHelper())
                {
                    // The path is the folder and name joined directly, which relies on the
                    // trailing backslash added by the ExportFolder setter and by
                    // CustomInitialization. An existing file is overwritten, and errors are
                    // ignored.
                    fh.OverwriteFile(string.Format("{0}{1}", this._exportFolder, fileName), contents);
                }
            }
            catch { }
        }

        /// <summary>
        /// The GetArrestExport
        /// </summary>
        /// <param name="caseNumber">The caseNumber<see cref="string"/></param>
        /// <param name="isDelete">The isDelete<see cref="bool"/></param>
        /// <param name="agencyCode">The agencyCode<see cref="string"/></param>
        /// <returns>The <see cref="ArrestExportReport"/></returns>
        private ArrestExportReport GetArrestExport(string caseNumber, bool isDelete, string agencyCode)
        {
            // Wraps the extracted arrest report in the export report type that ExportCase and
            // GetGenericArrestXml work with.
            return new ArrestExportReport(GetArrestCaseReport(caseNumber, isDelete, agencyCode));
        }

        /// <summary>
        /// The GetArrestCaseReport
        /// </summary>
        /// <param name="caseNumber">The caseNumber<see cref="string"/></param>
        /// <param name="isDelete">The isDelete<see cref="bool"/></param>
        /// <param name="agencyCode">The agencyCode<see cref="string"/></param>
        /// <returns>The <see cref="ArrestReport"/></returns>
        private ArrestReport GetArrestCaseReport(string caseNumber, bool isDelete, string agencyCode)
        {
            using (ArrestReportExtractor are = new ArrestReportExtractor(this._quasaLin, Common.Enumerations.Submissions.SubmissionType.InformIQ, true))
            {
                // The ExportAttachments Boolean is turned into text and back through
                // GetBooleanValue before being passed, along with "|IMAGES|", to the extractor.
                return are.GetArrestData(caseNumber, isDelete, agencyCode, "|IMAGES|", QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(this._pluginSettings.GetDictionarySetting<Boolean>("ExportAttachments").ToString()), true);
            }
        }

        /// <summary>
        /// The GetGenericArrestXml
        /// </summary>
        /// <param name="export">The export<see cref="ArrestExportReport"/></param>
        /// <returns>The <see cref="string"/></returns>
        private string GetGenericArrestXml(ArrestExportReport export)
        {
            // A blank case number returns null. Serialization errors are swallowed, so an empty
            // string is returned instead of an exception reaching GetPackage.
            if (string.IsNullOrWhiteSpace(export.ArrestReport.CaseNumber))
            {
                return null;
            }

            string templateString = string.Empty;
            try
            {
                using (ObjectSerializer os = new ObjectSerializer())
                {
                    templateString = os.SerializeObjectToXML<ArrestExportReport>(export);
                }
            }
            catch { }

            return templateString;
        }

        /// <summary>
        /// The GetCitationExport
        /// </summary>
        /// <param name="caseNumber">The caseNumber<see cref="string"/></param>
        /// <param name="isDelete">The isDelete<see cref="bool"/></param>
        /// <param name="troop">The troop<see cref="string"/></param>
        /// <returns>The <see cref="CitationExportReport"/></returns>
        private CitationExportReport GetCitationExport(string caseNumber, bool isDelete, string troop)
        {
            // The troop argument receives the same agency value that GetPackage computes for every
            // case type.
            return new CitationExportReport(GetCitationReport(caseNumber, isDelete, troop));
        }

        /// <summary>
        /// The GetCitationReport
        /// </summary>
        /// <param name="caseNumber">The caseNumber<see cref="string"/></param>
        /// <param name="isDelete">The isDelete<see cref="bool"/></param>
        /// <param name="troop">The troop<see cref="string"/></param>
        /// <returns>The <see cref="CitationReport"/></returns>
        private CitationReport GetCitationReport(string caseNumber, bool isDelete, string troop)
        {
            using (CitationReportExtractor cre = new CitationReportExtractor(this._quasaLin, Common.Enumerations.Submissions.SubmissionType.InformIQ))
            {
                // Same extraction call as for arrests, without the trailing Boolean argument.
                return cre.GetCitationData(caseNumber, isDelete, troop, "|IMAGES|", QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(this._pluginSettings.GetDictionarySetting<Boolean>("ExportAttachments").ToString()));
            }
        }

        /// <summary>
        /// The GetGenericCitationXml
        /// </summary>
        /// <param name="export">The export<see cref="CitationExportReport"/></param>
        /// <returns>The <see cref="string"/></returns>
        private string GetGenericCitationXml(CitationExportReport export)
        {
            // Unlike the arrest version, serialization errors here are not caught and so reach
            // GetPackage's handler.
            if (string.IsNullOrWhiteSpace(export.CitationReport.CaseNumber))
            {
                return null;
            }

            string templateString = string.Empty;
            using (ObjectSerializer os = new ObjectSerializer())
            {
                templateString = os.SerializeObjectToXML<CitationExportReport>(export);
            }

            return templateString;
        }

        /// <summary>
        /// The GetIncidentExport
        /// </summary>
        /// <param name="caseNumber">The caseNumber<see cref="string"/></param>
        /// <param name="isDelete">The isDelete<see cref="bool"/></param>
        /// <param name="agencyCode">The agencyCode<see cref="string"/></param>
        /// <returns>The <see cref="IncidentExportReport"/></returns>
        private IncidentExportReport GetIncidentExport(string caseNumber, bool isDelete, string agencyCode)
        {
            // Wraps the extracted incident report for ExportCase and GetGenericIncidentXml.
            return new IncidentExportReport(GetIncidentReport(caseNumber, isDelete, agencyCode));
        }

        /// <summary>
        /// The GetIncidentReport
        /// </summary>
        /// <param name="caseNumber">The caseNumber<see cref="string"/></param>
        /// <param name="isDelete">The isDelete<see cref="bool"/></param>
        /// <param name="agencyCode">The agencyCode<see cref="string"/></param>
        /// <returns>The <see cref="IncidentReport"/></returns>
        private IncidentReport GetIncidentReport(string caseNumber, bool isDelete, string agencyCode)
        {
            using (IncidentReportExtractor ire = new IncidentReportExtractor(this._quasaLin, Common.Enumerations.Submissions.SubmissionType.InformIQ))
            {
                // Same extraction call as for citations, using the incident extractor.
                return ire.GetIncidentData(caseNumber, isDelete, agencyCode, "|IMAGES|", QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(this._pluginSettings.GetDictionarySetting<Boolean>("ExportAttachments").ToString()));
            }
        }

        /// <summary>
        /// The GetGenericIncidentXml
        /// </summary>
        /// <param name="export">The export<see cref="IncidentExportReport"/></param>
        /// <returns>The <see cref="string"/></returns>
        private string GetGenericIncidentXml(IncidentExportReport export)
        {
            // Returns null for a blank case number; serialization exceptions propagate to
            // GetPackage.
            if (string.IsNullOrWhiteSpace(export.IncidentReport.CaseNumber))
            {
                return null;
            }

            string templateString = string.Empty;
            using (ObjectSerializer os = new ObjectSerializer())
            {
                templateString = os.SerializeObjectToXML<IncidentExportReport>(export);
            }

            return templateString;
        }

        /// <summary>
        /// The GetWarrantExport
        /// </summary>
        /// <param name="caseNumber">The caseNumber<see cref="string"/></param>
        /// <param name="isDelete">The isDelete<see cref="bool"/></param>
        /// <param name="agencyCode">The agencyCode<see cref="string"/></param>
        /// <returns>The <see cref="WarrantExportReport"/></returns>
        private WarrantExportReport GetWarrantExport(string caseNumber, bool isDelete, string agencyCode)
        {
            // Wraps the extracted warrant report for ExportCase and GetGenericWarrantXml.
            return new WarrantExportReport(GetWarrantReport(caseNumber, isDelete, agencyCode));
        }

        /// <summary>
        /// The GetWarrantReport
        /// </summary>
        /// <param name="caseNumber">The caseNumber<see cref="string"/></param>
        /// <param name="isDelete">The isDelete<see cref="bool"/></param>
        /// <param name="agencyCode">The agencyCode<see cref="string"/></param>
        /// <returns>The <see cref="WarrantReport"/></returns>
        private WarrantReport GetWarrantReport(string caseNumber, bool isDelete, string agencyCode)
        {
            using (WarrantReportExtractor ire = new WarrantReportExtractor(this._quasaLin, Common.Enumerations.Submissions.SubmissionType.InformIQ))
            {
                // Same extraction call as for arrests, including the trailing true argument.
                return ire.GetWarrantData(caseNumber, isDelete, agencyCode, "|IMAGES|", QuaveVik.Zalvero.Common.StringHelper.GetBooleanValue(this._pluginSettings.GetDictionarySetting<Boolean>("ExportAttachments").ToString()), true);
            }
        }

        /// <summary>
        /// The GetGenericWarrantXml
        /// </summary>
        /// <param name="export">The export<see cref="WarrantExportReport"/></param>
        /// <returns>The <see cref="string"/></returns>
        private string GetGenericWarrantXml(WarrantExportReport export)
        {
            // Returns null for a blank case number; serialization exceptions propagate to
            // GetPackage.
            if (string.IsNullOrWhiteSpace(export.WarrantReport.CaseNumber))
            {
                return null;
            }

            string templateString = string.Empty;
            using (ObjectSerializer os = new ObjectSerializer())
            {
                templateString = os.SerializeObjectToXML<WarrantExportReport>(export);
            }

            return templateString;
        }
    }
}
