/*
 * Builds an arrest case into an XML export package, converts it with a compiled XSLT stylesheet,
 * checks the result against an XSD schema and, when asked, submits it to a remote web service and
 * then uploads the case's attachments and images. The host constructs the plugin, optionally sets
 * XsltFolder, and calls Initialize, which checks the license, loads stored settings and compiles
 * the stylesheet. Export goes through GetPackage and ExportCase to produce a DeliveryPackage.
 * DeliverPackage sends that package through DeliverPackageData. The instance holds the parsed
 * settings, the compiled transform, the XSLT arguments and the last error message, and every call
 * on it reuses them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Xsl;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Rms.Arrest;
using QuaveVik.Zalvero.Rms.Arrest.Objects;
using QuaveVik.Zalvero.Xslt;
using InterfaceStatus = QuaveVik.Zalvero.Business.Common.InterfaceStatus;

namespace QuaveVik.Zalvero.Export.MatrixPointe.Plugin
{
    /// <summary>
    /// Export plugin whose fixed identity (id, system, submission type) is set in the constructor
    /// and whose runtime state is filled by Initialize; Export and DeliverPackage rely on that
    /// state being present.
    /// </summary>
    public class Main : IExport, IPlugin
    {
        #region Plugin fields

        /// <summary>
        /// Relative folder, ending in a backslash, that is combined with the common files path when
        /// no XsltFolder was supplied; the trailing separator lets file names be appended with
        /// plain string.Format.
        /// </summary>
        private const string _XsltFolderPath = "DotNet\\Exporter\\MatrixPointe\\";
        /// <summary>
        /// Placeholder text inside the stylesheet that LoadXmlFiles replaces with the resolved
        /// stylesheet folder before compiling it.
        /// </summary>
        private const string _XsltWorkFolderToken = "[WORK_FOLDER_PATH]";
        private const string _XsltFile = "Main.xslt";
        /// <summary>
        /// Schema path relative to the stylesheet folder; being non-empty, it makes LoadXmlFiles
        /// require the schema file and makes ExportCase validate every transformed document.
        /// </summary>
        private const string _XsdFile = "subset/3.0.3/jxdm-lepe1.5.11.xsd";
        private const string _XsdNamespace = "http://www.it.ojp.gov/jxdm/3.0.3";
        /// <summary>
        /// Empty, so LoadXmlFiles skips loading a business-rule stylesheet and
        /// _stateValidationXslTransform stays null.
        /// </summary>
        private const string _ValidationXslFile = "";
        private const string _ExportContentType = "text/xml";
        private const string _ExportFileExtension = ".xml";
        private const string _XsltSubFolder = "MatrixPointe\\";

        private QuasaLin _quasaLin;
        private LookupDataManager _lookupDataManager;
        /// <summary>
        /// Created only when Initialize is asked to start the poller; otherwise it stays null.
        /// </summary>
        private InterfaceStatus.InterfacePoller _interfacePoller;
        /// <summary>
        /// Compiled once in LoadXmlFiles and reused by GetTransformedCaseData for every export.
        /// </summary>
        private XslCompiledTransform _zalveroToStateXslTransform;
        private XslCompiledTransform _stateValidationXslTransform;
        /// <summary>
        /// Built in CustomInitialization with the agencyORI parameter and passed to every
        /// transform.
        /// </summary>
        private XsltArgumentList _xslArgumentList;
        private DataDirectionType _dataDirection;
        private DBHelper _dbHelper;
        private bool _debugMode;
        private bool _useVB6Logging;
        private SubmissionType _submissionType;
        private SubmissionStatus _submissionSuccessStatus;
        /// <summary>
        /// Parsed from the stored settings string in CustomInitialization; its dynamic settings
        /// collection supplies the service URLs and the credentials used at delivery time.
        /// </summary>
        private ExportServicePluginSettings _pluginSettings;
        private ExportDeliveryMethod _deliveryMethod;
        private List<ExportDeliveryMethod> _deliveryMethodList;
        private int _submissionThrottleValue;
        /// <summary>
        /// Names of the four settings that the interface may edit; they match the keys placed in
        /// _settings by the constructor.
        /// </summary>
        private List<string> _editableSettings;
        private bool _deliverPackageInternally;
        private bool _saveExportFiles;
        private SubmissionManager _submissionManager;

        #endregion

        /// <summary>
        /// Returns the plugin id - must be unique for this agency's instance (e.g. cannot have 2 plugins with the same id for the same system).
        /// </summary>
        public string PluginId
        {
            get { return _exportPluginId; }
        }

        /// <summary>
        /// Description that will be displayed in the SPX homepage as an option.
        /// </summary>
        public string Description
        {
            get { return _pluginDescription; }
        }

        /// <summary>
        /// Is this plugin for importing or exporting data.
        /// </summary>
        public DataDirectionType DataDirection
        {
            get { return _dataDirection; }
        }

        /// <summary>
        /// Specifies the QuaveVik.Zalvero system (e.g. RMS) that the plugin process is interacting.
        /// Make sure the primary system associated with this plugin is defined first.
        /// Processes that need to retrieve or save records to multiple QuaveVik.Zalvero systems may implement a secondary system property that would also be set.
        /// </summary>
        public string ZalveroSystem
        {
            get { return _systemId; }
            set { _systemId = value; }
        }

        /// <summary>
        /// The last error message returned from the plugin.
        /// </summary>
        public string ErrorMessage
        {
            get { return _errorMessage; }
        }

        /// <summary>
        /// Manager for handling all database access for the QuaveVik.Zalvero services.
        /// </summary>
        public DBHelper DatabaseHelper
        {
            get { return _dbHelper; }
            set { _dbHelper = value; }
        }

        /// <summary>
        /// Should the plugin show debug statements (normally true is only used for unit testing)
        /// </summary>
        public bool DebugMode
        {
            set { _debugMode = value; }
        }

        /// <summary>
        /// A folder to be used for debuging documentation
        /// Will be phased out once logging uses the common log methods
        /// </summary>
        public string DebugFolder
        {
            get { return _debugFolder; }
            // The value must not be null, since EndsWith is called on it; a trailing backslash is
            // added so that file names can be appended directly.
            set
            {
                _debugFolder = value;
                if (!_debugFolder.EndsWith(@"\"))
                    _debugFolder += @"\";
            }
        }

        /// <summary>
        /// A boolean value indicating if this plugin uses VB6 log files.  This will be used during the period where both
        /// the VB6 and .NET services exist.  This support can be phased out later in lieu of the Common logging framework.
        /// </summary>
        public bool UseVB6Logging
        {
            get { return _useVB6Logging; }
            set { _useVB6Logging = value; }
        }

        /// <summary>
        /// Assigns base information needed for any plugin.  This initialize has to be run to have access to the
        /// export plugin's methods.
        /// </summary>
        /// <param name="environment"></param>
        public void Initialize(QuasaLin environment)
        {
            // Delegates with startInterfacePoller false, so no status poller or timer is created.
            Initialize(environment, false);
        }

        /// <summary>
        /// Assigns base information needed for any plugin.  This initialize has to be run to have access to the
        /// export plugin's methods.
        /// </summary>
        /// <param name="environment"></param>
        /// <param name="startInterfacePoller"></param>
        public void Initialize(QuasaLin environment, bool startInterfacePoller)
        {
            // The environment must be stored first, because every manager created below and in
            // CustomInitialization is built from it.
            _quasaLin = environment;

            _lookupDataManager = new LookupDataManager(_quasaLin);

            // The poller gets its interface type and this assembly's file version before
            // initialization runs, but its status is only set and its timer started after the
            // remaining setup succeeds.
            if (startInterfacePoller)
            {
                _interfacePoller = new InterfaceStatus.InterfacePoller(_quasaLin);
                _interfacePoller.InterfaceType = _interfaceType;
                using (AssemblyInfo a = new AssemblyInfo(System.Reflection.Assembly.GetExecutingAssembly()))
                {
                    _interfacePoller.InterfaceVersion = a.FileVersion;
                }
            }

            // Throws when the license check fails, when settings are missing or unparsable, or
            // when the delivery type is not WebService; in any of those cases the stylesheet is
            // not loaded and the timer is not started.
            CustomInitialization();

            // Needs _quasaLin for the default folder, so any XsltFolder override has to be
            // assigned before Initialize is called.
            LoadXmlFiles();

            // Reached only when both initialization steps above returned without throwing, so the
            // poller reports inactive and begins timing only for a plugin that is fully set up.
            if (startInterfacePoller)
            {
                _interfacePoller.SetInterfaceStatusOutsideTimer(InterfaceStatus.enInterfaceStatus.enISInActive);
                _interfacePoller.StartTimer();

            }
        }

        #region Plugin Events

        /// <summary>
        /// Used to notify SPX of export results from this service.
        /// </summary>
        public event ExportResultEventHandler ExportResults;

        /// <summary>
        /// Handler for plugin notifications.
        /// </summary>
        public event SendNotificationEventHandler SendNotification;

        /// <summary>
        /// Notifications are best effort: any exception is swallowed, including the
        /// NullReferenceException raised when no handler is subscribed to SendNotification.
        /// </summary>
        private void RaiseSendNotification(NotificationEventType eventType, string message, NotificationCaseType notificationCaseTypeValue, string caseNumber, string offenseNumber)
        {
            try
            {
                SendNotification(eventType, message, notificationCaseTypeValue, caseNumber, offenseNumber);
            }
            catch { }
        }


        #endregion

        #region Plugin properties & Methods
        /// <summary>
        /// Submission type for the plugin.
        /// </summary>
        public SubmissionType ExportSubmissionType
        {
            get { return _submissionType; }
        }

        /// <summary>
        /// Success status value to use if export is successful.
        /// </summary>
        public SubmissionStatus SuccessStatus
        {
            get { return _submissionSuccessStatus; }
        }

        /// <summary>
        /// Dictionary of name-value settings that are tailored for this plugin's purpose.
        /// This is a static set of properties that is required with each plugin implementation.
        /// </summary>
        public ExportServicePluginSettings PluginSettings
        {
            get { return _pluginSettings; }
        }

        /// <summary>
        /// Method of delivering the exported data to the entity that requires it.
        /// </summary>
        public ExportDeliveryMethod DeliveryMethod
        {
            get { return _deliveryMethod; }
            set
            {
                _deliveryMethod = value;
            }
        }

        /// <summary>
        /// List of available delivery methods for this plugin.
        /// </summary>
        public List<ExportDeliveryMethod> DeliveryMethodsAvailable
        {
            get { return _deliveryMethodList; }
        }

        /// <summary>
        /// Amount of ms we should wait between submitting each export.
        /// </summary>
        public int SubmissionThrottleValue
        {
            get { return _submissionThrottleValue; }
        }

        /// <summary>
        /// Available settings for this plugin which should be editable from the interface.
        /// </summary>
        public SortedDictionary<string, ImportExportSetting> Settings
        {
            get { return _settings; }
        }

        /// <summary>
        /// Return the list of editable setting for this plugin.
        /// This is a dynamic list, based on the current instance of the plugin.
        /// </summary>
        public List<string> EditableSettings
        {
            get { return _editableSettings; }
        }

        /// <summary>
        /// Determines if the exporter should deliver the package internally (True) or if the Service should handle deliver (False).
        /// </summary>
        public bool DeliverPackageInternally
        {
            get { return _deliverPackageInternally; }
        }

        /// <summary>
        /// Boolean which indicates whether or not to save exported case submissions to an export path.
        /// </summary>
        public bool SaveExportFiles
        {
            get { return _saveExportFiles; }
            set { _saveExportFiles = value; }
        }

        /// <summary>
        /// The export folder cannot be hardcoded, since it depends on the install path of the application.
        /// </summary>
        public string ExportFolder
        {
            get { return _exportFolder; }
            // The value must not be null; a trailing backslash is added because
            // WriteDebugFilesToDisk joins folder and file name by plain concatenation, e.g.
            // "C:\out" becomes "C:\out\".
            set
            {
                _exportFolder = value;
                if (!_exportFolder.EndsWith(@"\"))
                    _exportFolder += @"\";
            }
        }

        /// <summary>
        /// The folder in which the XSLT transform can be found.  This is what the plugin defaults to,
        /// but the XSLT transform can be used from elsewhere if the run-time value is set.
        /// </summary>
        public string XsltFolder
        {
            // No separator is added here, so an overriding folder must end with a backslash;
            // LoadXmlFiles appends file names such as Main.xslt directly to it.
            set { _xsltFolder = value; }
        }

        /// <summary>
        /// Exports ZALVERO case data based on the plugin type
        /// </summary>
        /// <param name="caseNumber">The case number to export.</param>
        /// <returns>Returns a binary representation of the file.  The caller should take this and
        /// then decide what to do with it.
        /// </returns>
        public DeliveryPackage Export(string caseNumber)
        {
            // Exports with no submission id, so GetPackage skips the submission lookup and
            // DeliverPackageData later skips marking a submission as succeeded.
            SubmissionStatus tempStatus = SubmissionStatus.Pending;
            return Export(caseNumber, string.Empty, ref tempStatus);
        }

        /// <summary>
        /// Exports ZALVERO case data based on the plugin type.
        /// </summary>
        /// <param name="caseNumber">The case number to export.</param>
        /// <returns>Returns a binary representation of the file.  The caller should take this and
        /// then decide what to do with it.
        /// </returns>
        public DeliveryPackage Export(string caseNumber, string submissionId, ref SubmissionStatus submissionStatus)
        {
            // Failures do not throw from here: GetPackage catches export exceptions, records them
            // in ErrorMessage and raises a notification, and it still returns the package.
            DeliveryPackage tempPackage = GetPackage(caseNumber, submissionId, ref submissionStatus);
            return tempPackage;
        }

        /// <summary>
        /// Exports ZALVERO case data based on the plugin type including submission data.
        /// </summary>
        /// <param name="submission">The submission data.</param>
        /// <returns>Returns a binary representation of the file.  The caller should take this and
        /// then decide what to do with it.
        /// </returns>
        public DeliveryPackage ExportWithSubmit(Submit submission, ref SubmissionStatus submissionStatus)
        {
            // Returns null for every submission without building or delivering anything.
            return null;
        }

        /// <summary>
        /// A list of errors for the case/plugin combination
        /// </summary>
        /// <param name="caseNumber"></param>
        /// <returns></returns>
        public List<ImportExportError> GetErrors(string caseNumber)
        {
            // Runs a full export of the case, including transform and schema validation, just to
            // collect the errors recorded on the package.
            return Export(caseNumber).Errors;
        }

        public bool DeliverPackage(DeliveryPackage package, ExportDeliveryMethod method, ref string errorMessage)
        {
            // Delivery always goes to the configured web service through DeliverPackageData; the
            // returned flag reflects only the main data submission.
            return DeliverPackageData(package, ref errorMessage);
        }

        #endregion

        #region Transformation file names

        private string _xslTransform = string.Empty;
        private string _xslBusinessRules = string.Empty;
        private string _xsdDataSchema = string.Empty;

        #endregion

        #region Variable Initialization

        // 
        // export plugin variables
        //
        private static readonly Dictionary<string, ImportExportSetting> dict = new Dictionary<string, ImportExportSetting>();
        /// <summary>
        /// Used as the settings key in CustomInitialization, together with ZalveroSystem, when
        /// reading the stored plugin configuration.
        /// </summary>
        private string _exportPluginId = string.Empty; // plugin id - necessary to find settings
        private string _pluginDescription = string.Empty; // plugin description
        private string _systemId = string.Empty; // QuaveVik.Zalvero system specifically tied to this plugin - e.g. RMS, CAD, etc. 
        private string _errorMessage = string.Empty; // plugin's last error message
        private string _debugFolder = string.Empty; // the default debug folder
        /// <summary>
        /// Starts as a copy of the shared static dictionary; the constructor replaces it with the
        /// plugin's own four settings.
        /// </summary>
        private SortedDictionary<string, ImportExportSetting> _settings
            = new SortedDictionary<string, ImportExportSetting>(dict);
        private string _exportFolder = string.Empty;
        private string _xsltFolder = string.Empty;
        private InterfaceStatus.enInterfaceType _interfaceType = InterfaceStatus.enInterfaceType.enitMatrixPointe;

        /// <summary>
        /// Sets identity and defaults only; nothing is read from disk, the database or settings
        /// storage until Initialize runs.
        /// </summary>
        public Main()
        {
            // 
            // Plugin variables
            //
            _systemId = "RMS";
            _exportPluginId = "MATRIXPTE";
            _pluginDescription = "Export of arrest data to MatrixCrime";
            _dataDirection = DataDirectionType.Export;
            _submissionType = SubmissionType.MatrixPointe;
            _submissionSuccessStatus = SubmissionStatus.Success;

            // True means the host hands the package back to DeliverPackage rather than delivering
            // it by other means.
            _deliverPackageInternally = true;

            //
            // Plugin reporting settings
            //
            SortedDictionary<string, ImportExportSetting> dict = new SortedDictionary<string, ImportExportSetting>()
            {
                {"DataUploadServiceUrl", new ImportExportSetting(string.Empty, typeof (string))},
                {"DocumentUploadServiceUrl", new ImportExportSetting(string.Empty, typeof (string))},
                {"UserName", new ImportExportSetting(string.Empty, typeof (string))},
                {"Password", new ImportExportSetting(string.Empty, typeof (string))}
            };
            // Lists the same four keys as the settings dictionary above; a key added to one list
            // needs to be added to the other as well.
            _editableSettings = new List<string>();
            _editableSettings.Add("DataUploadServiceUrl");
            _editableSettings.Add("DocumentUploadServiceUrl");
            _editableSettings.Add("UserName");
            _editableSettings.Add("Password");

            // Advertises WebService as the only delivery type; CustomInitialization also rejects
            // every other type.
            _deliveryMethodList = new List<ExportDeliveryMethod>();

            ExportDeliveryMethod edm = new ExportDeliveryMethod();
            edm.Type = ExportDeliveryType.WebService;
            edm.Settings = new WebServiceSettings();
            _deliveryMethodList.Add(edm);

            edm = null;

            // Copies the local dictionary so that _settings holds the four keys with empty string
            // values until CustomInitialization fills them from stored settings.
            _settings = new SortedDictionary<string, ImportExportSetting>(dict);
        }

        #endregion

        #region Export reporting methods

        /// <summary>
        /// Runs the license check, reads and parses the stored settings, picks the delivery method,
        /// enables the optional debug export and prepares the XSLT argument; each required step
        /// throws, which stops Initialize.
        /// </summary>
        private void CustomInitialization()
        {
            string pluginSettings;

            // The system code and registration number must both be set before ProcessLicense is
            // called; if it fails, the license manager's own error text becomes the exception
            // message.
            using (QuaveVik.Zalvero.Business.Common.LicenseManager license = new QuaveVik.Zalvero.Business.Common.LicenseManager(_quasaLin))
            {
                license.SystemCode = QuaveVik.Zalvero.Common.Enumerations.EnumExtensions.GetAttribute<QuaveVik.Zalvero.Common.Enumerations.ZalveroSystem>(QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttributeField.SystemAbbreviation, _quasaLin.CurrentSystem);
                using (ZALVERORegistration reg = new ZALVERORegistration(_quasaLin.Depart.ZALVERORegString))
                {
                    license.SerialNumber = reg.RegistrationNumber;
                }
                if (!license.ProcessLicense(LicenseType.enMatrixPointe))
                {
                    throw new Exception(license.ErrorMsg);
                }
            }

            // 
            // Load plugin specific settings if they are available
            //
            pluginSettings = string.Empty;
            // Settings are read for this plugin id and system using the agency placeholders, so
            // the stored configuration is per plugin and per system.
            using (QuaveVik.Zalvero.Business.Common.SettingsManager Settings = new QuaveVik.Zalvero.Business.Common.SettingsManager(_quasaLin))
            {
                pluginSettings = Settings.GetSetting(this.PluginId, this.ZalveroSystem, "#AGENCY", "#CURRENT AGENCY#");
            }
            // A blank string means the plugin was never configured, and a string that cannot be
            // parsed is wrapped in an exception that names the plugin id; either way
            // initialization stops here.
            if (!string.IsNullOrWhiteSpace(pluginSettings))
            {
                try
                {
                    _pluginSettings = new ExportServicePluginSettings(this, pluginSettings);
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format("{0} plugin settings are invalid.  Please reconfigure the plugin.", PluginId), ex);
                }
            }
            else
            {
                throw new Exception(string.Format("{0} plugin is not configured.", PluginId));
            }

            // _pluginSettings is built again from the same string, and the copy used from here on
            // is the one bound to _settings.
            _pluginSettings = new ExportServicePluginSettings(this, pluginSettings);
            _pluginSettings.SettingsDictionary = _settings;

            // Copies each stored value into the settings dictionary; indexing the collection by
            // key assumes all four keys exist in the stored configuration.
            _pluginSettings.SetDictionarySetting("DataUploadServiceUrl", _pluginSettings.DynamicSettings.PluginSettingsCollection["DataUploadServiceUrl"].Value);
            _pluginSettings.SetDictionarySetting("DocumentUploadServiceUrl", _pluginSettings.DynamicSettings.PluginSettingsCollection["DocumentUploadServiceUrl"].Value);
            _pluginSettings.SetDictionarySetting("UserName", _pluginSettings.DynamicSettings.PluginSettingsCollection["UserName"].Value);
            _pluginSettings.SetDictionarySetting("Password", _pluginSettings.DynamicSettings.PluginSettingsCollection["Password"].Value);
            
            _deliveryMethod = new ExportDeliveryMethod();
            _deliveryMethod.Type = _pluginSettings.CommonSettings.DeliveryType;                
            
            // Only WebService is handled; its URL comes from DataUploadServiceUrl, and any other
            // configured type throws NotImplementedException, which aborts initialization.
            switch (_deliveryMethod.Type)
            {
                case ExportDeliveryType.WebService:
                    _deliveryMethod.Settings = new WebServiceSettings()
                    {
                        WebServiceURL = _pluginSettings.DynamicSettings.PluginSettingsCollection["DataUploadServiceUrl"].Value
                    };
                    break;
                default:
                    throw new NotImplementedException("Plugin Delivery Method not set.");
            }

            //
            // Set up debug export so an agency can turn debug mode on
            //
            try
            {
                // The debug switch is a file in the first data disk; when it exists, its trimmed
                // contents are read as a folder path.
                string _zalveroDebugMode = System.IO.Path.Combine(_quasaLin.Disk(1), "MatrixPointe.Debug.on");
                if (System.IO.File.Exists(_zalveroDebugMode))
                {
                    using (FileHelper fileHelper = new FileHelper())
                    {
                        // The path read from the file is assigned straight to the export folder
                        // field, bypassing the ExportFolder setter, so no trailing backslash is
                        // added to it.
                        string _debugFolder = fileHelper.ReadFile(_zalveroDebugMode).Trim();
                        if (System.IO.Directory.Exists(_debugFolder))
                        {
                            // Export files are saved only when the named folder exists; any error
                            // while reading the switch file is swallowed, so debug setup can never
                            // stop initialization.
                            _saveExportFiles = true;
                            _exportFolder = _debugFolder;
                        }
                    }
                }
            }
            catch (Exception) { }

            // The stylesheet receives one parameter, agencyORI, whose value is the configured
            // UserName setting.
            _xslArgumentList = new XsltArgumentList();
            _xslArgumentList.AddParam("agencyORI", "", _pluginSettings.DynamicSettings.PluginSettingsCollection["UserName"].Value);

            //
            // Submission Tracking integration
            //
            _submissionManager = new SubmissionManager(_quasaLin);
        }

        /// <summary>
        /// Reports a case to Matrix.
        /// </summary>
        /// <param name="package">The export package.</param>
        /// <returns>Returns true if the case is delivered.  False if the case wasn't successfully delivered.</returns>
        bool DeliverPackageData(DeliveryPackage package, ref string errorMessage)
        {
            // Returns true as soon as the main data submission succeeds; later problems with the
            // docket update cannot change that, and attachment or image failures are reported
            // through notifications only, never through the return value.
            bool success = false;

            // Each attachment or image gets at most this many upload attempts in a row, with no
            // delay between them.
            int maxRetries = 3;

            // The helper is created with the stored credentials and disposed when delivery ends,
            // so every call below must happen inside this block.
            using (MatrixCrimeServiceHelper helper = new MatrixCrimeServiceHelper(_pluginSettings.DynamicSettings.PluginSettingsCollection["UserName"].Value, _pluginSettings.DynamicSettings.PluginSettingsCollection["Password"].Value))
            {
                // Submits the transformed XML, which ExportCase stored as a string; the helper's
                // SubmissionId and ComplaintId are read only after a successful submit.
                success = helper.SubmitIncident(_pluginSettings.DynamicSettings.PluginSettingsCollection["DataUploadServiceUrl"].Value, (string)package.TransformedObjectData);
                if (success)
                {
                    // ExportCase stores the ArrestExportReport in ObjectData, and this cast
                    // depends on that; attachments and images are taken from it.
                    ArrestExportReport arrestSubmissionReport = (ArrestExportReport)package.ObjectData;

                    // A submission record is marked succeeded only when the package carries a
                    // submission id and the service returned a positive id, which is stored as the
                    // external reference.
                    if (!string.IsNullOrWhiteSpace(package.SubmissionId) && helper.SubmissionId > 0)
                    {
                        _submissionManager.SucceedSubmission(package.SubmissionId, helper.SubmissionId.ToString());
                    }
                    // A positive complaint id is written back to the case's docket record for
                    // offense "1"; if no docket is found, nothing is saved.
                    if(helper.ComplaintId > 0)
                    {
                        using (DocketDALC docketDal = new DocketDALC(_quasaLin.DataFilePath("DOCKET"), _quasaLin.LoggedInID))
                        {
                            Docket caseDocket = new Docket() { Casenum = package.PerformCaseNumber, OffenseNum = "1" };
                            // Get fills the docket passed by reference and returns whether it was
                            // found; the object is disposed afterwards either way.
                            if (docketDal.Get(ref caseDocket))
                            {
                                caseDocket.OutsideAgencyReference = helper.ComplaintId.ToString();
                                docketDal.InsertOrUpdate(caseDocket);
                            }
                            if (caseDocket != null)
                            {
                                caseDocket.Dispose();
                                caseDocket = null;
                            }
                        }
                    }

                    //
                    // Handle attachments
                    //
                    string documentUploadUrl = _pluginSettings.DynamicSettings.PluginSettingsCollection["DocumentUploadServiceUrl"].Value;
                    // Stays null when the service cannot return its supported extensions; that
                    // failure is reported and the method returns true without uploading anything.
                    string[] supportedFileExtensions = null; 

                    try
                    {
                        supportedFileExtensions = helper.GetSupportedFileExtensions(documentUploadUrl);       
                    }
                    catch (Exception ex)
                    {
                        RaiseSendNotification(NotificationEventType.Failure, 
                            string.Format("Image/attachment upload skipped for {0}.  Could not retrieve list of supported file extensions.{1}{2}",
                                package.PerformCaseNumber, 
                                Environment.NewLine, 
                                ex.ToString()),
                            NotificationCaseType.Arrest, 
                            package.PerformCaseNumber, 
                            string.Empty);
                    }

                    // An empty extension list gets its own notification; a null list, caused by
                    // the lookup failing, has already been reported above.
                    if (supportedFileExtensions != null)
                    {
                        List<string> extensionList = supportedFileExtensions.ToList();

                        // Uploads are filtered by decoded size and by extension. The Base64 data
                        // is decoded and its byte length divided by 1024 twice, so 262,144,000
                        // bytes give exactly 250 and still qualify. The extension is matched as
                        // Path.GetExtension returns it, upper-cased and with the dot, e.g.
                        // "scan.pdf" gives ".PDF", and List.Contains compares case-sensitively.
                        if (extensionList.Count > 0)
                        {
                            // upload attachments if Matrix supports that file extension
                            foreach (QuaveVik.Zalvero.DataObjects.Attachment attachmentRecord in
                                arrestSubmissionReport.ArrestReport.AttachmentList.Where(a => Convert.FromBase64String(a.AttachmentData).Length / 1024f / 1024f <= 250 &&
                                    extensionList.Contains(System.IO.Path.GetExtension(a.OriginalFileName).ToUpper())))
                            {
                                // The remote file name is the attachment GUID plus its extension,
                                // and the description shown remotely combines the file
                                // description, the extension and an upload timestamp.
                                string description = string.Format("{0} ({1})", attachmentRecord.FileDescription, attachmentRecord.FileExtension);
                                // Retry trace: each failure increments the counter; after the
                                // third failure (1, 2, 3 ≥ 3) a notification is sent and the
                                // attachment is skipped, while any success breaks out of the loop
                                // at once.
                                int retryCt = 0;
                                while(true)
                                {
                                    try
                                    {
                                        helper.UploadFile(documentUploadUrl, attachmentRecord.AttachmentData,
                                            string.Format("{0}.{1}", attachmentRecord.AttachmentGUID, attachmentRecord.FileExtension), attachmentRecord.FileExtension, GetAttachmentMimeType(attachmentRecord.FileExtension), helper.ComplaintId,
                                            "Other Documents", string.Format("{0} [Uploaded {1}]", description, System.DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss")), null);
                                        break; 
                                    }
                                    catch (Exception ex)
                                    {
                                        if (++retryCt >= maxRetries)
                                        {
                                            RaiseSendNotification(NotificationEventType.Failure,
                                                string.Format("Could not upload attachment {0} for case {1}.  {2}{3}",
                                                attachmentRecord.FileDescription, package.PerformCaseNumber, Environment.NewLine, ex.ToString()),
                                                NotificationCaseType.Arrest, package.PerformCaseNumber, string.Empty);
                                            break;
                                        }
                                    }
                                }
                            }

                            // upload images
                            foreach (QuaveVik.Zalvero.DataObjects.Image imageRecord in
                                arrestSubmissionReport.ArrestReport.ImageList.OrderBy(i => i.BookingPhoto).ToList().Where(i => Convert.FromBase64String(i.ImageData).Length / 1024f / 1024f <= 250 &&
                                    extensionList.Contains(System.IO.Path.GetExtension(i.FileName).ToUpper())))
                            {
                                // Images are ordered by BookingPhoto; false sorts before true, so
                                // booking photos are uploaded after all other images. Non-booking
                                // images are filed as other photographs with no party id.
                                string imageDescription = "Photographs (Other)";

                                string partyPersonId = string.Empty;
                                // The description is built from the type code's readable name plus
                                // the image's own description in brackets when present, e.g. code
                                // "MF" with description "left side" gives "Mug Front (left side)".
                                string imageTypeDesc = GetImageTypeDescription(imageRecord.ImageType);
                                if (!string.IsNullOrWhiteSpace(imageRecord.Description))
                                {
                                    imageTypeDesc = string.Format("{0} ({1})", imageTypeDesc, imageRecord.Description);
                                }
                                // A booking photo is filed as a party photograph and linked to the
                                // first offender's person id.
                                if (imageRecord.BookingPhoto)
                                {
                                    imageDescription = "Photographs (Party)";
                                    partyPersonId = arrestSubmissionReport.ArrestReport.Offenders[0].PersonID;
                                }
                                // Uses the same limit of three attempts as the attachment loop,
                                // and a final failure sends a notification naming the image type
                                // and file.
                                int retryCt = 0;
                                while (true)
                                {
                                    try
                                    {
                                        helper.UploadFile(documentUploadUrl, imageRecord.ImageData,
                                            imageRecord.FileName, imageRecord.FileFormat, imageRecord.MimeType, helper.ComplaintId,
                                            imageDescription, string.Format("{0} [Uploaded {1}]", imageTypeDesc, System.DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss")), partyPersonId);
                                        break;
                                    }
                                    catch (Exception ex)
                                    {
                                        if (++retryCt >= maxRetries)
                                        {
                                            RaiseSendNotification(NotificationEventType.Failure,
                                                string.Format("Could not upload {0} image {1} for case {2}.  {3}{4}",
                                                imageRecord.ImageType, imageRecord.FileName, package.PerformCaseNumber, Environment.NewLine, ex.ToString()),
                                                NotificationCaseType.Arrest, package.PerformCaseNumber, string.Empty);
                                            break;
                                        }
                                    }
                                }
                                

                            }
                            // Returns the submit result even when some uploads failed.
                            return success;
                        }
                        else
                        {
                            // no file extensions were returned
                            RaiseSendNotification(NotificationEventType.Failure,
                                string.Format("Image/attachment upload skipped for {0}.  No supported file extensions configured on Matrix.",
                                package.PerformCaseNumber),
                                NotificationCaseType.Arrest, package.PerformCaseNumber, string.Empty);
                            // Success is still returned because the data submission itself went
                            // through; only the uploads were skipped.
                            return success;
                        }
                    }
                }
                else
                {
                    // On a failed submit, the helper's errors are joined with "; " into the
                    // caller's errorMessage and false is returned.
                    errorMessage = string.Join("; ", helper.Errors);
                }
            }           

            return success;
        }

        /// <summary>
        /// Fills the package in place: report object, generic XML stream, agency code, timestamp,
        /// file name, transformed XML and any schema errors.
        /// </summary>
        private void ExportCase(ref DeliveryPackage package)
        {
            // The report read from the database is kept as ObjectData because DeliverPackageData
            // later takes attachments and images from it.
            ArrestExportReport arrestSubmissionReport = GetArrestExport(package.PerformCaseNumber);

            // The serialized report becomes the package's stream data. AgencyORI must be at least
            // seven characters, since characters 4 to 6 are taken. The package name joins the case
            // number, the converted generated date-time and ".xml".
            string genericExportXml = GetGenericArrestXml(arrestSubmissionReport);

            package.ObjectData = arrestSubmissionReport;
            using (FileHelper _fileHelper = new FileHelper())
            {
                package.Data = _fileHelper.WriteStringToStream(genericExportXml);
            }

            package.AgencyORI = arrestSubmissionReport.AgencyORI.Substring(4, 3);  // always 3 characters
            package.GeneratedDateTime = arrestSubmissionReport.GeneratedDateTime;
            package.Name = string.Format("{0}{1}{2}", package.PerformCaseNumber, DateTimeHelper.ConvertToZalveroDateTime(arrestSubmissionReport.GeneratedDateTime), _ExportFileExtension);

            package.TransformedObjectData = GetTransformedCaseData(genericExportXml);
            // Writes the generic and transformed XML only when saving export files is on, which
            // happens either through the property or through the debug switch file read at
            // initialization.
            WriteDebugFilesToDisk(package.PerformCaseNumber, genericExportXml, (string)package.TransformedObjectData, package.Name);
            // The schema constant is non-empty, so this branch always runs; GetTransformedCaseData
            // always returns at least the XML declaration, so the null check passes too.
            if (!string.IsNullOrWhiteSpace(_XsdFile))
            {
                if (package.TransformedObjectData != null)
                {
                    // The schema path is resolved against the stylesheet folder, and each distinct
                    // line of the validator's report becomes one package error.
                    XsdValidator validator = new XsdValidator();
                    string validationReportFromXsd =
                        validator.ValidateXmlToXsd((string)package.TransformedObjectData, string.Format("{0}{1}", _xsltFolder, _XsdFile), _XsdNamespace);

                    package.Errors.AddRange(GetXsdErrorList(validationReportFromXsd));                    
                }
            }
        }

        //
        // Package handling methods
        //
        private DeliveryPackage GetPackage(string caseNumber, string submissionId, ref SubmissionStatus submissionStatus)
        {
            // Records the step in progress so that the failure notification can say where an
            // exception came from.
            string errorLocation = string.Empty;

            // The package carries the case number, the optional submission id and the text/xml
            // content type before any export work begins.
            DeliveryPackage package = new DeliveryPackage
            {
                PerformCaseNumber = caseNumber,
                SubmissionId = submissionId,
                ContentType = _ExportContentType
            };

            // print case type up front to aid in troubleshooting
            errorLocation = "GetCaseType";
            // The case type lookup runs outside the try block, so an exception thrown here reaches
            // the caller instead of being turned into a notification.
            using (QuaveVik.Zalvero.Business.Common.CaseNumberManager CaseNumberMgr = new QuaveVik.Zalvero.Business.Common.CaseNumberManager(_quasaLin))
            {
                package.PerformCaseType = CaseNumberMgr.GetCaseType(package.PerformCaseNumber);
            }
            errorLocation = "GetCaseType (returned)";
            // Exceptions thrown from here on are caught, so the caller always gets a package back,
            // possibly without data.
            try
            {
                if (!string.IsNullOrWhiteSpace(submissionId))
                {
                    errorLocation = "SubmissionManager.GetSubmissionRecord()";
                    package.TransactionType = _submissionManager.GetSubmissionRecord(submissionId).SubmissionType;
                    errorLocation = "SubmissionManager.GetSubmissionRecord() returned";
                }

                errorLocation = "ExportCase";
                ExportCase(ref package);
                errorLocation = "ExportCase (returned)";

                // When the data is missing and errors also exist, the validation message
                // overwrites the streaming message and is the one kept in ErrorMessage.
                if (package.Data == null || package.Errors.Count > 0)
                {
                    if (package.Data == null)
                        _errorMessage = string.Format("Unable to stream out the data for {0}", caseNumber);
                    if (package.Errors.Count > 0)
                        _errorMessage = string.Format("Validation errors exist for {0}", caseNumber);

                    RaiseSendNotification(NotificationEventType.Failure, string.Format("Export of case {0} failed.  {1}", caseNumber, _errorMessage), NotificationCaseType.Arrest, caseNumber, string.Empty);
                }
            }
            catch (Exception ex)
            {
                // _errorMessage is never cleared between calls, so the text appended here may come
                // from an earlier export on this instance.
                string previousMessageStatus = string.Empty;
                if (!string.IsNullOrWhiteSpace(_errorMessage))
                {
                    previousMessageStatus = string.Format("{0}{1}", Environment.NewLine, _errorMessage);
                }
                // ErrorMessage keeps only the exception's message, while the notification carries
                // the full exception text and the last recorded step.
                _errorMessage = ex.Message; // set the original exception for tracking outside of this class
                RaiseSendNotification(NotificationEventType.Failure,
                    string.Format("Export of case {0} failed.  {1}{2}{3}{4}",
                        caseNumber, ex.ToString(), Environment.NewLine, errorLocation, previousMessageStatus),
                    NotificationCaseType.Arrest, caseNumber, string.Empty);
            }

            // Returned even after an exception, so callers must check Data and Errors rather than
            // rely on a thrown exception.
            return package;
        }

        /// <summary>
        /// Performs the transformation to get the case data into the correct format for the external agency.
        /// </summary>
        /// <param name="genericXml"></param>
        /// <returns></returns>
        private string GetTransformedCaseData(string genericXml)
        {
            // The declaration is a literal prefix joined to whatever the transform returns; if
            // Execute returns null, the result is just the declaration.
            string transformedXML = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";

            using (Transform transform = new Transform())
            {
                // Uses the compiled stylesheet and argument list prepared during Initialize, so
                // calling this before Initialize leaves both null.
                transformedXML += transform.Execute(genericXml, _zalveroToStateXslTransform, _xslArgumentList);
            }

            return transformedXML;
        }

        /// <summary>
        /// Turns the validator's plain-text report into distinct errors; the report must not be
        /// null because Trim is called on it first.
        /// </summary>
        private List<ImportExportError> GetXsdErrorList(string validationReportFromXsd)
        {
            List<ImportExportError> errorList = new List<ImportExportError>();

            if (!string.IsNullOrWhiteSpace(validationReportFromXsd.Trim()))
            {
                // Rows are split on "\r" and blank rows dropped, e.g. "A\r\nB\r\na\r\n" gives "A",
                // "\nB", "\na" after the lone "\n" is removed.
                foreach (string row in validationReportFromXsd.Split(new string[] { "\r" }, StringSplitOptions.None).Where(e => !string.IsNullOrWhiteSpace(e.Trim())).ToList())
                {
                    // Trimming "\r" and "\n" strips the newline left at the start of each row by
                    // the "\r" split, turning "\nB" into "B".
                    string errorMessage = row.Trim(new char[] { '\r', '\n' });
                    // Duplicates are compared case-insensitively with the current culture, so in
                    // the example above "a" is dropped as a copy of "A", leaving two errors.
                    if (!errorList.Any(iee => string.Equals(iee.ErrorDescription, errorMessage, StringComparison.CurrentCultureIgnoreCase)))
                    {
                        errorList.Add(new ImportExportError
                        {
                            ErrorId = "-1", // undefined since we're not using the ZALVERO error table to define the specific error
                            ErrorDescription = errorMessage,
                            ErrorField = "(XSD)",
                            ErrorLocation = ""
                        });
                    }
                }
            }

            return errorList;
        }

        /// <summary>
        /// Loads the xml and XSL files for the plugin
        /// </summary>
        private void LoadXmlFiles()
        {
            // The default folder is used only when the host did not set XsltFolder; the constant
            // keeps its trailing backslash after Path.Combine.
            if (string.IsNullOrWhiteSpace(_xsltFolder))
            {
                _xsltFolder = System.IO.Path.Combine(_quasaLin.CmnFilesPath, _XsltFolderPath);
            }

            using (QuaveVik.Zalvero.Common.FileHelper _fileHelper = new QuaveVik.Zalvero.Common.FileHelper())
            {
                // An empty string from ReadFile is treated as a missing file, and initialization
                // stops with a message naming the file and the folder.
                _xslTransform = _fileHelper.ReadFile(string.Format("{0}{1}", _xsltFolder, _XsltFile));
                if (_xslTransform == string.Empty)
                {
                    throw new Exception(string.Format("{0} transformation file ({1}) must be in folder {2}", _exportPluginId, _XsltFile, _xsltFolder));
                }
                // Replacing the token with the real folder lets the stylesheet refer to files
                // beside it wherever the plugin is installed.
                _xslTransform = _xslTransform.Replace(_XsltWorkFolderToken, _xsltFolder);

                // The schema is read here only to confirm it exists at load time; ExportCase
                // passes its path to the validator rather than this text.
                if (!string.IsNullOrWhiteSpace(_XsdFile))
                {
                    _xsdDataSchema = _fileHelper.ReadFile(string.Format("{0}{1}", _xsltFolder, _XsdFile));
                    if (_xsdDataSchema == string.Empty)
                    {
                        throw new Exception(string.Format("{0} schema file ({1}) must be in folder {2}", _exportPluginId, _XsdFile, _xsltFolder));
                    }
                }

                // Skipped because the validation stylesheet name is empty, so no business-rule
                // transform is compiled.
                if (!string.IsNullOrWhiteSpace(_ValidationXslFile))
                {
                    _xslBusinessRules = _fileHelper.ReadFile(string.Format("{0}{1}", _xsltFolder, _ValidationXslFile));
                    if (_xslBusinessRules == string.Empty)
                    {
                        throw new Exception(string.Format("{0} validation file ({1}) must be in folder {2}", _exportPluginId, _ValidationXslFile, _xsltFolder));
                    }
                }

            }

            // Compiled from the token-replaced text with the document() function disabled and
            // embedded script enabled; the URL resolver handles includes and imports in the
            // stylesheet.
            _zalveroToStateXslTransform = new XslCompiledTransform();
            _zalveroToStateXslTransform.Load(new XmlTextReader(new System.IO.StringReader(_xslTransform)), new XsltSettings(false, true), new XmlUrlResolver());

            // Runs only when business-rule text was loaded, which the empty validation file name
            // prevents.
            if (!string.IsNullOrWhiteSpace(_xslBusinessRules))
            {
                _stateValidationXslTransform = new XslCompiledTransform();
                _stateValidationXslTransform.Load(new XmlTextReader(new System.IO.StringReader(_xslBusinessRules)), new XsltSettings(), new XmlUrlResolver());
            }
        }

        /// <summary>
        /// Writes files to disk so we can debug more easily
        /// </summary>
        /// <param name="caseNumber"></param>
        /// <param name="genericXml"></param>
        /// <param name="transformedXml"></param>
        /// <param name="packageName"></param>
        private void WriteDebugFilesToDisk(string caseNumber, string genericXml, string transformedXml, string packageName)
        {
            // Both files are written only when the same condition holds, as described below.
            using (FileHelper FileHelper = new FileHelper())
            {
                // Writes "<case>_Zalvero.xml" with the generic XML and the package name
                // ("<case><generated date><ext>") with the transformed XML. Nothing is written
                // unless saving is on and a folder is set; existing files are overwritten.
                if (_saveExportFiles && !string.IsNullOrWhiteSpace(_exportFolder))
                {
                    FileHelper.OverwriteFile(string.Format("{0}{1}_Zalvero.xml", _exportFolder, caseNumber), genericXml);
                }
                if (_saveExportFiles && !string.IsNullOrWhiteSpace(_exportFolder))
                {
                    FileHelper.OverwriteFile(string.Format("{0}{1}", _exportFolder, packageName), transformedXml);
                }
            }
        }

        /// <summary>
        /// Maps a two-letter image type code, matched case-insensitively, to its readable name; a
        /// blank code and any unlisted code both return an empty string.
        /// </summary>
        private string GetImageTypeDescription(string imageType)
        {
            if (string.IsNullOrWhiteSpace(imageType))
            {
                return string.Empty;
            }

            string imageTypeDesc = string.Empty;

            // Upper-casing lets "mf" and "MF" both map to "Mug Front"; the result is used in the
            // image description sent with each upload.
            switch (imageType.ToUpper())
            {
                case "AC":
                    imageTypeDesc = "Accident";
                    break;
                case "AR":
                    imageTypeDesc = "Arrest";
                    break;
                case "CN":
                    imageTypeDesc = "Citation";
                    break;
                case "FI":
                    imageTypeDesc = "Field Interview";
                    break;
                case "FP":
                    imageTypeDesc = "Fingerprint";
                    break;
                case "OF":
                    imageTypeDesc = "Incident";
                    break;
                case "IJ":
                    imageTypeDesc = "Injury";
                    break;
                case "IV":
                    imageTypeDesc = "Investigation";
                    break;
                case "KA":
                    imageTypeDesc = "Known Associate";
                    break;
                case "MA":
                    imageTypeDesc = "Mark";
                    break;
                case "MF":
                    imageTypeDesc = "Mug Front";
                    break;
                case "ML":
                    imageTypeDesc = "Mug Left";
                    break;
                case "MR":
                    imageTypeDesc = "Mug Right";
                    break;
                case "OT":
                    imageTypeDesc = "Other";
                    break;
                case "PR":
                    imageTypeDesc = "Property";
                    break;
                case "RO":
                    imageTypeDesc = "Restraining Order";
                    break;
                case "SC":
                    imageTypeDesc = "Scar";
                    break;
                case "ST":
                    imageTypeDesc = "Statement";
                    break;
                case "TA":
                    imageTypeDesc = "Tattoo";
                    break;
                case "WA":
                    imageTypeDesc = "Warrant";
                    break;
            }

            return imageTypeDesc;
        }

        /// <summary>
        /// Returns an empty string for a blank extension and "application/octet-stream" for an
        /// extension that is not listed.
        /// </summary>
        private string GetAttachmentMimeType(string fileExtension)
        {
            if(string.IsNullOrWhiteSpace(fileExtension))
            {
                return string.Empty;
            }

            string mimeType = "application/octet-stream";

            // Cases have no leading dot and are lower-case, so "PDF" gives "application/pdf" while
            // ".pdf" falls through to the octet-stream default.
            switch(fileExtension.ToLower())
            {
                case "avi":
                    mimeType = "video/x-msvideo";
                    break;
                case "bmp":
                    mimeType = "image/bmp";
                    break;
                case "djv":
                    mimeType = "image/vnd.djvu";
                    break;
                case "djvu":
                    mimeType = "image/vnd.djvu";
                    break;
                case "doc":
                    mimeType = "application/msword";
                    break;
                case "docx":
                    mimeType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
                    break;
                case "htm":
                    mimeType = "text/html";
                    break;
                case "html":
                    mimeType = "text/html";
                    break;
                case "jpeg":
                    mimeType = "image/jpeg";
                    break;
                case "jpg":
                    mimeType = "image/jpeg";
                    break;
                case "m4a":
                    mimeType = "audio/m4a";
                    break;
                case "mov":
                    mimeType = "video/quicktime";
                    break;
                case "mp3":
                    mimeType = "audio/mpeg";
                    break;
                case "mp4":
                    mimeType = "video/mp4";
                    break;
                case "mpeg":
                    mimeType = "video/mpeg";
                    break;
                case "mpeg4":
                    mimeType = "video/mp4";
                    break;
                case "msg":
                    mimeType = "application/vnd.ms-outlook";
                    break;
                case "pdf":
                    mimeType = "application/pdf";
                    break;
                case "png":
                    mimeType = "image/png";
                    break;
                case "ppt":
                    mimeType = "application/vnd.ms-powerpoint";
                    break;
                case "pptx":
                    mimeType = "application/vnd.openxmlformats-officedocument.presentationml.presentation";
                    break;
                case "rtf":
                    mimeType = "application/rtf";
                    break;
                case "tif":
                    mimeType = "image/tiff";
                    break;
                case "tiff":
                    mimeType = "image/tiff";
                    break;
                case "txt":
                    mimeType = "text/plain";
                    break;
                case "wav":
                    mimeType = "audio/wav";
                    break;
                case "wma":
                    mimeType = "audio/x-ms-wma";
                    break;
                case "wmv":
                    mimeType = "video/x-ms-wmv";
                    break;
                case "xls":
                    mimeType = "application/vnd.ms-excel";
                    break;
                case "xlsx":
                    mimeType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                    break;
            }

            return mimeType;
        }

        #endregion

        /// <summary>
        /// Wraps the case's arrest report in the export report object that is serialized and stored
        /// on the package.
        /// </summary>
        private ArrestExportReport GetArrestExport(string caseNumber)
        {
            return new ArrestExportReport(GetArrestCaseReport(caseNumber));
        }

        private ArrestReport GetArrestCaseReport(string caseNumber)
        {
            // The extractor is created for this plugin's submission type and disposed right after
            // the arrest data for the case is returned.
            using (ArrestReportExtractor caseData = new ArrestReportExtractor(_quasaLin, _submissionType, true))
            {
                return caseData.GetArrestData(caseNumber, false, string.Empty, "|MASTERNAMES|", true, false);
            }
        }

        /// <summary>
        /// Returns null when the extracted report has no case number; otherwise it serializes the
        /// whole export report, not only the inner arrest report.
        /// </summary>
        private string GetGenericArrestXml(ArrestExportReport export)
        {
            if (string.IsNullOrWhiteSpace(export.ArrestReport.CaseNumber))
            {
                return null;
            }

            // serialize the GenericCaseReport object to XML
            string genericArrestXml = string.Empty;
            // The serializer is disposed once the XML string has been produced; the string is what
            // ExportCase streams out and passes to the transform.
            using (ObjectSerializer Serializer = new ObjectSerializer())
            {
                genericArrestXml = Serializer.SerializeObjectToXML(export);
            }

            return genericArrestXml;
        }
    }
}
