/*
 * Builds an arrest or warrant case into an XML court filing and posts it to a CJIS web service as
 * one export plugin. Initialize loads the plugin settings, the debug folder and the compiled XSLT
 * before any export runs. GetPackage then calls ExportCase, which extracts the case, prunes and
 * enriches it from CSV lookup files and the TRANCODE table, transforms it, patches the CJIS
 * request header and validates it against an XSD. Every problem found goes into one error list on
 * the DeliveryPackage. DeliverPackage later hands the package's transformed XML to SubmitCaseData,
 * which either posts it or schedules a retry through the SubmissionManager.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Xsl;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.DataObjects;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Rms.Arrest;
using QuaveVik.Zalvero.Rms.Arrest.Objects;
using QuaveVik.Zalvero.Rms.Warrant;
using QuaveVik.Zalvero.Rms.Warrant.Objects;
using QuaveVik.Zalvero.Xslt;
using InterfaceStatus = QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using Officer = QuaveVik.Zalvero.DataObjects.Officer;
using Offense = QuaveVik.Zalvero.DataObjects.Offense;
namespace QuaveVik.Zalvero.Export.ELVETRO.Plugin
{
    /// <summary>
    /// Export plugin that is configured once through Initialize and then serves repeated Export and
    /// DeliverPackage calls. The fields set in CustomInitialization (_pluginSettings,
    /// _XsltFolderPath, _zalveroToStateXslTransform, _utilities, _submissionManager) are shared by
    /// every later export. Those calls therefore depend on Initialize having completed without
    /// throwing.
    /// </summary>
    public class Main : IExport, IPlugin
    {
        /// <summary>
        /// Static seed dictionary used only by the _settings field initializer. Nothing in this
        /// class adds entries to it, and the constructor replaces _settings with its own defaults.
        /// </summary>
        private static readonly Dictionary<string, ImportExportSetting> dict = new Dictionary<string, ImportExportSetting>();
        private string _exportPluginId = string.Empty;
        private string _pluginDescription = string.Empty;
        private string _systemId = string.Empty;
        private DataDirectionType _dataDirection;
        private DBHelper _dbHelper;
        private string _errorMessage = string.Empty;
        private bool _debugMode;
        private string _debugFolder = string.Empty;
        private bool _useVB6Logging;
        private SubmissionType _submissionType;
        private SubmissionStatus _submissionSuccessStatus;
        private ExportServicePluginSettings _pluginSettings;
        private ExportDeliveryMethod _deliveryMethod;
        private List<ExportDeliveryMethod> _deliveryMethodList;
        private int _submissionThrottleValue;
        /// <summary>
        /// Replaced in the constructor by the six default settings. CustomInitialization hands this
        /// same instance to the plugin settings object as its SettingsDictionary.
        /// </summary>
        private SortedDictionary<string, ImportExportSetting> _settings = new SortedDictionary<string, ImportExportSetting>(dict);
        private List<string> _editableSettings;
        private bool _deliverPackageInternally;
        private bool _saveExportFiles;
        private string _exportFolder = string.Empty;
        private string _xsltFolder = string.Empty;
        private QuasaLin _quasaLin;
        private LookupDataManager _lookupDataManager;
        private Utilities _utilities;
        private InterfaceStatus.InterfacePoller _interfacePoller;
        private SettingsManager _settingsManager;
        private SettingsMaQryString rSettingsMaQryString;
        /// <summary>
        /// The XSD file and folder are joined by plain concatenation in ExportCase, so the folder
        /// constant must keep its trailing backslash. Validation is skipped when the file is not
        /// present at that path.
        /// </summary>
        private const string _XsdFile = "ECF_4_01.xsd";
        private const string _XsdFolder = @"C:\MAEACCXSD\ECF_4_01\ECF_4_01\";
        /// <summary>
        /// Passed to the XSD validator as the target namespace. ExportCase also uses it as Ns2 to
        /// reach the ECF_4_01 element inside the request body.
        /// </summary>
        private const string _XsdNamespace = "http://www.maximus.com/justice/IJISBroker/XSD/NIEM/";
        private const string _ValidationXslFile = "";
        private const string _ExportContentType = "object";
        private const string _ExportFileExtension = ".xml";
        /// <summary>
        /// The six setting-name constants below are the keys of _settings, of _editableSettings and
        /// of DynamicSettings.PluginSettingsCollection. They must match the element names stored in
        /// the saved plugin settings XML, or the lookups in CustomInitialization fail.
        /// </summary>
        private const string _settingSubmissionThrottleValue = "SubmissionThrottleValue";
        private const string _settingCJISIncomingWebURL = "CJISIncomingInternalWebServiceURL";
        private const string _settingCJISOutgoingWebURL = "CJISOutgoingWebServiceURL";
        private const string _settingSubmissionRetryInterval = "SubmissionRetryInterval";
        private const string _settingSubmissionRetryCount = "SubmissionRetryCount";
        private const string _settingSubmissionCJISOri = "SubmissionCJISOri";
        /// <summary>
        /// Starts as a bare file name. CustomInitialization turns it into a full path under
        /// _XsltFolderPath and throws FileNotFoundException when that file is absent.
        /// </summary>
        private string _xslTransform = "starttemplate.xslt";
        /// <summary>
        /// Relative folder that CustomInitialization makes absolute under _quasaLin.Disk(16). Every
        /// CSV lookup (SMT codes, court agencies, court ORIs, action codes, city codes, action
        /// replacements) reads from this folder, so those lookups only work after initialization.
        /// </summary>
        private string _XsltFolderPath = @"DOTNET\Exporter\MA\EACC\";
        /// <summary>
        /// Compiled once in CustomInitialization and reused by both GetTransformedArrestCase and
        /// GetTransformedWarrantCase for every export.
        /// </summary>
        private XslCompiledTransform _zalveroToStateXslTransform;
        private SubmissionManager _submissionManager;


        public event SendNotificationEventHandler SendNotification;
        /// <summary>
        /// Sets the fixed identity of the plugin: system RMS, plugin id ELVETRO, direction Export
        /// and EACCComplaint submissions whose success status is Success. It also builds the
        /// default settings, the list of editable setting names and the single available delivery
        /// method. Nothing here touches the database or the disk; that work waits for Initialize.
        /// </summary>
        public Main()
            : base()
        {
            _systemId = "RMS";
            _exportPluginId = "ELVETRO";
            _pluginDescription = "Export of Criminal Complaint data to MA Trial Courts";
            _dataDirection = DataDirectionType.Export;
            _submissionType = SubmissionType.EACCComplaint;
            _submissionSuccessStatus = SubmissionStatus.Success;
            rSettingsMaQryString = new QuaveVik.Zalvero.Common.Objects.SettingsMaQryString();
            _deliverPackageInternally = true;
            // Default settings, each with an empty value and a declared type. The throttle, retry
            // count and retry interval are typed as Int16; the two URLs and the ORI are strings.
            SortedDictionary<string, ImportExportSetting> tempDict = new SortedDictionary<string, ImportExportSetting>()
            {
                {_settingSubmissionThrottleValue, new ImportExportSetting(string.Empty, typeof(System.Int16))},
                {_settingCJISOutgoingWebURL, new ImportExportSetting(string.Empty, typeof(string))},
                {_settingCJISIncomingWebURL, new ImportExportSetting(string.Empty, typeof(string))},
                {_settingSubmissionRetryCount, new ImportExportSetting(string.Empty, typeof(System.Int16))},
                {_settingSubmissionRetryInterval, new ImportExportSetting(string.Empty, typeof(System.Int16))},
                {_settingSubmissionCJISOri, new ImportExportSetting(string.Empty, typeof(System.String))}
            };
            // Names the settings a user may edit. It holds the same six keys as tempDict.
            _editableSettings = new List<string>();
            _editableSettings.Add(_settingSubmissionThrottleValue);
            _editableSettings.Add(_settingSubmissionRetryInterval);
            _editableSettings.Add(_settingSubmissionRetryCount);
            _editableSettings.Add(_settingCJISOutgoingWebURL);
            _editableSettings.Add(_settingCJISIncomingWebURL);
            _editableSettings.Add(_settingSubmissionCJISOri);
            // Only web-service delivery is offered. CustomInitialization rejects any other
            // configured delivery type.
            _deliveryMethodList = new List<ExportDeliveryMethod>();
            ExportDeliveryMethod thisMethod = new ExportDeliveryMethod();
            thisMethod.Type = ExportDeliveryType.WebServiceDelivery;
            thisMethod.Settings = new WebServiceSettings();
            _deliveryMethodList.Add(thisMethod);
            thisMethod = null;
            // A copy of tempDict replaces the instance created by the field initializer. From here
            // on _settings holds exactly the six default keys.
            _settings = new SortedDictionary<string, ImportExportSetting>(tempDict);
        }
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
            get
            {
                return _dbHelper;
            }
            set
            {
                _dbHelper = value;
            }
        }

        public bool DebugMode
        {
            set { _debugMode = value; }
        }

        /// <summary>
        /// Appends a backslash when it is missing. Callers can therefore build debug file paths by
        /// plain string concatenation.
        /// </summary>
        public string DebugFolder
        {
            get
            {
                return _debugFolder;
            }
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
        /// <summary>
        /// Convenience overload that initializes without starting the interface status poller.
        /// </summary>
        public void Initialize(QuasaLin environment)
        {
            Initialize(environment, false);
        }
        /// <summary>
        /// Stores the environment, creates the lookup and utility helpers and then runs
        /// CustomInitialization. When asked to, it also creates an interface poller tagged with
        /// this assembly's file version. The poller is marked active and its timer started only
        /// after CustomInitialization returns. So if the settings or the XSLT are missing, the
        /// exception propagates and the poller is never started.
        /// </summary>
        public void Initialize(QuasaLin environment, bool startInterfacePoller)
        {
            _quasaLin = environment;

            _lookupDataManager = new LookupDataManager(_quasaLin);
            _utilities = new Utilities(_quasaLin);
            if (startInterfacePoller)
            {
                _interfacePoller = new InterfaceStatus.InterfacePoller(_quasaLin);
                _interfacePoller.InterfaceType = InterfaceStatus.enInterfaceType.enitExportService;
                using (AssemblyInfo assembly = new AssemblyInfo(System.Reflection.Assembly.GetExecutingAssembly()))
                {
                    _interfacePoller.InterfaceVersion = assembly.FileVersion;
                }
            }

            // Throws when the plugin is unconfigured, when its settings XML is invalid, when the
            // delivery type is not web service, or when the XSLT file is missing.
            CustomInitialization();

            if (startInterfacePoller)
            {
                _interfacePoller.SetInterfaceStatusOutsideTimer(InterfaceStatus.enInterfaceStatus.enISActive);
                _interfacePoller.StartTimer();
            }

        }
        public event ExportResultEventHandler ExportResults;

        public SubmissionType ExportSubmissionType
        {
            get { return _submissionType; }
        }

        public SubmissionStatus SuccessStatus
        {
            get { return _submissionSuccessStatus; }
        }

        public ExportServicePluginSettings PluginSettings
        {
            get { return _pluginSettings; }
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
            get
            {
                return _exportFolder;
            }
            set
            {
                _exportFolder = value;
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
        /// Exports with an empty submission id and a local status that starts as Error. The caller
        /// cannot see any change GetPackage makes to that status.
        /// </summary>
        public DeliveryPackage Export(string caseNumber)
        {
            SubmissionStatus status = SubmissionStatus.Error;
            return Export(caseNumber, string.Empty, ref status);
        }
        /// <summary>
        /// Thin wrapper over GetPackage. The returned package may hold validation errors rather
        /// than being null, so callers must check package.Errors.
        /// </summary>
        public DeliveryPackage Export(string caseNumber, string submissionId, ref SubmissionStatus submissionStatus)
        {
            return GetPackage(caseNumber, submissionId, ref submissionStatus);
        }
        /// <summary>
        /// Returns null; submit-based export produces no package in this plugin.
        /// </summary>
        public DeliveryPackage ExportWithSubmit(QuaveVik.Zalvero.Common.Objects.Submit submission, ref SubmissionStatus submissionStatus)
        {
            return null;
        }


        /// <summary>
        /// Always returns an empty list. Export errors are reported through DeliveryPackage.Errors
        /// instead.
        /// </summary>
        public List<ImportExportError> GetErrors(string caseNumber)
        {
            return new List<ImportExportError>();
        }

        /// <summary>
        /// The method argument is not consulted; delivery always goes through the CJIS helper and
        /// the outgoing URL read from the plugin settings.
        /// </summary>
        public bool DeliverPackage(DeliveryPackage package, ExportDeliveryMethod method, ref string errorMessage)
        {
            return DeliverPackageData(package, ref errorMessage);
        }

        /// <summary>
        /// Loads and repairs the stored plugin settings, mirrors the dynamic values into the
        /// settings dictionary, derives the throttle value and the delivery method, turns on debug
        /// export when a marker file exists, and compiles the XSLT. The ORI repair step writes back
        /// to the settings store, so the first run against older settings changes what is saved.
        /// </summary>
        private void CustomInitialization()
        {
            string settingsXml = string.Empty;
            this._submissionManager = new SubmissionManager(this._quasaLin);

            using (SettingsManager thisSM = new SettingsManager(this._quasaLin))
            {
                // Reads the plugin's settings XML for the current agency. An empty result takes
                // the else branch and throws "not configured".
                settingsXml = thisSM.GetSetting(this.PluginId, this.ZalveroSystem, "#AGENCY", "#CURRENT AGENCY#");
                if (!(string.IsNullOrEmpty(settingsXml)))
                {
                    try
                    {
                        //-- As of 01/18/16 there is a new field inserted into the settings below the dynamic settings area named "SubmissionCJISOri".  When
                        //   no settings exist, do not create that manually - it will be added along with all other defaults.  But when settings exist, they
                        //   need to be manually set since the CJIS post is rejected without an ORI.
                        XmlDocument settingsDoc = new XmlDocument();
                        settingsDoc.LoadXml(settingsXml);
                        XmlNode dynamicNode = settingsDoc.DocumentElement.SelectSingleNode("Dynamic");
                        // When the Dynamic section has no SubmissionCJISOri element, one is added
                        // with a Type attribute of System.String. Its value is the trimmed
                        // InterfaceOri taken from the MASQCON setting, and the whole XML is saved
                        // back under this plugin id. A missing Dynamic node makes dynamicNode
                        // null, and the resulting exception is reported through the catch below.
                        if (dynamicNode.SelectSingleNode(_settingSubmissionCJISOri) == null)
                        {
                            XmlElement newElementCJISOri = settingsDoc.CreateElement(_settingSubmissionCJISOri);
                            XmlAttribute newAttributeType = settingsDoc.CreateAttribute("Type");
                            newAttributeType.Value = "System.String";
                            newElementCJISOri.Attributes.Append(newAttributeType);
                            SettingsMaQryString thisQS = new SettingsMaQryString();
                            // The raw MASQCON setting is assigned to tRecBuffer so that the
                            // SettingsMaQryString object can expose InterfaceOri from it.
                            thisQS.tRecBuffer = thisSM.GetSetting("MASQCON", "ALL", "#AGENCY", "#CURRENT AGENCY#");
                            newElementCJISOri.InnerText = thisQS.InterfaceOri.Trim(); ;
                            dynamicNode.AppendChild(newElementCJISOri);
                            settingsXml = settingsDoc.InnerXml;
                            thisSM.SaveSetting(this.PluginId, settingsXml, this.ZalveroSystem, "#AGENCY", "");
                        }

                        //-- Load the plugin settings using the new enhanced syntax...
                        _pluginSettings = new ExportServicePluginSettings(this, settingsXml);
                    }
                    catch(Exception ex)
                    {
                        // Any failure while parsing, repairing or saving the settings is wrapped
                        // with this message. The original exception is kept as the inner
                        // exception.
                        throw new Exception(this.PluginId + " plugin settings are invalid.  Please reconfigure the plugin.", ex);
                    }
                }
                else
                {
                    throw new Exception(this.PluginId + " plugin is not configured.");
                }
            }

            // Import Service - CJIS server; get *all* ELVETRO setup values...
            _pluginSettings = new ExportServicePluginSettings(this, settingsXml);
            // From here on the dynamic setting values are copied into _settings through the plugin
            // settings object. Each indexer lookup throws if the stored settings lack that key.
            _pluginSettings.SettingsDictionary = _settings;
            _pluginSettings.SetDictionarySetting(_settingSubmissionThrottleValue, _pluginSettings.DynamicSettings.PluginSettingsCollection[_settingSubmissionThrottleValue].Value);
            _pluginSettings.SetDictionarySetting(_settingCJISOutgoingWebURL, _pluginSettings.DynamicSettings.PluginSettingsCollection[_settingCJISOutgoingWebURL].Value);
            _pluginSettings.SetDictionarySetting(_settingCJISIncomingWebURL, _pluginSettings.DynamicSettings.PluginSettingsCollection[_settingCJISIncomingWebURL].Value);
            _pluginSettings.SetDictionarySetting(_settingSubmissionRetryCount, _pluginSettings.DynamicSettings.PluginSettingsCollection[_settingSubmissionRetryCount].Value);
            _pluginSettings.SetDictionarySetting(_settingSubmissionRetryInterval, _pluginSettings.DynamicSettings.PluginSettingsCollection[_settingSubmissionRetryInterval].Value);
            _pluginSettings.SetDictionarySetting(_settingSubmissionCJISOri, _pluginSettings.DynamicSettings.PluginSettingsCollection[_settingSubmissionCJISOri].Value);

            // The delivery type comes from the common settings, not from the constructor's default
            // method list.
            _deliveryMethod = new ExportDeliveryMethod();
            _deliveryMethod.Type = _pluginSettings.CommonSettings.DeliveryType;

            // A throttle that is missing or not an integer falls back to 1. For example, "5" gives
            // 5, while "" or "abc" gives 1.
            Int32 throttleValue = -1;
            if (Int32.TryParse(_pluginSettings.DynamicSettings.PluginSettingsCollection[_settingSubmissionThrottleValue].Value, out throttleValue) == false)
            {
                throttleValue = 1;
            }
            _submissionThrottleValue = throttleValue;

            // Only WebServiceDelivery is handled; its URL is the outgoing CJIS URL. Any other type
            // throws NotImplementedException, which stops initialization.
            switch (_deliveryMethod.Type)
            {
                case (ExportDeliveryType.WebServiceDelivery):
                    WebServiceSettings settings = new WebServiceSettings();
                    settings.WebServiceURL = _pluginSettings.DynamicSettings.PluginSettingsCollection[_settingCJISOutgoingWebURL].Value;
                    _deliveryMethod.Settings = settings;
                    break;
                default:
                    throw new System.NotImplementedException("Plugin Delivery Method not set.");
            }

            try
            {
                //-- Checking for the debug folder...
                string DebugFile = System.IO.Path.Combine(_quasaLin.Disk(1), "ELVETRO.Debug.on");
                // The marker file ELVETRO.Debug.on in the folder returned by _quasaLin.Disk(1) is
                // read as text. Its trimmed content is taken as a folder path.
                if (File.Exists(DebugFile))
                {
                    string str = string.Empty;
                    try
                    {
                        str = File.ReadAllText(DebugFile);
                        str = str.Trim();
                        // An existing folder switches on _saveExportFiles and becomes
                        // _exportFolder with a trailing backslash. The transform, submit and error
                        // debug files are then written there. A folder that does not exist is
                        // reported to the event log and through SendNotification instead.
                        if (Directory.Exists(str))
                        {
                            //-- If this debug file exists, save all exported debug information to the debug path...
                            _saveExportFiles = true;
                            if (!str.EndsWith(@"\"))
                            {
                                str += @"\";
                            }
                            _exportFolder = str;
                        }
                        else
                        {
                            // A problem with the debug folder is only logged and notified. It
                            // never stops initialization.
                            EventLog Log = new EventLog();
                            Log.Source = "MEACC PlugIn";
                            Log.WriteEntry("ELVETRO Debug file contains non-existant folder-" + str);
                            Log.Dispose();
                            SendNotification(NotificationEventType.Error, "ELVETRO Debug file contains non-existant folder-" + str, NotificationCaseType.Arrest, string.Empty, string.Empty);
                        }
                    }
                    catch (Exception exc)
                    {
                        EventLog Log = new EventLog();
                        Log.Source = "MEACC PlugIn";
                        Log.WriteEntry("Error reading debug file-" + exc.ToString());
                        Log.Dispose();
                        SendNotification(NotificationEventType.Error, "Error reading debug file-" + exc.ToString(), NotificationCaseType.Arrest, string.Empty, string.Empty);
                    }
                }
            }
            catch (Exception exc)
            {
                EventLog Log = new EventLog();
                Log.Source = "MEACC PlugIn";
                Log.WriteEntry("Error looking for debug file-" + exc.ToString());
                Log.Dispose();
            }

            //-- Set the file path name for the XSLT transform...
            _XsltFolderPath = System.IO.Path.Combine(this._quasaLin.Disk(16), this._XsltFolderPath);
            // Both paths are combined here, after _quasaLin is set. The bare file name becomes a
            // full path.
            _xslTransform = System.IO.Path.Combine(this._XsltFolderPath, this._xslTransform);

            if (!File.Exists(_xslTransform))
            {
                string strExplain = "File: " + _xslTransform + " was not found";
                throw new System.IO.FileNotFoundException(strExplain);
            }

            // The true argument compiles the transform with debug information enabled.
            _zalveroToStateXslTransform = new XslCompiledTransform(true);
            // XsltSettings(false, true) turns the document() function off and embedded script on.
            // The XmlUrlResolver resolves any xsl:include or xsl:import relative to the transform
            // file.
            _zalveroToStateXslTransform.Load(_xslTransform, new XsltSettings(false, true), new XmlUrlResolver());
        }
        
        /// <summary>
        /// Posts the package and turns a failure into an error message for the caller. The exact
        /// text "RETRY" passes through unchanged so that the caller can tell a scheduled retry from
        /// a hard failure; every other failure text is prefixed. When debug export is on, the
        /// message and the response text are written as separate files.
        /// </summary>
        private bool DeliverPackageData(DeliveryPackage package, ref string errorMessage)
        {
            string responseText = string.Empty;
            bool bSuccess = SubmitCaseData(package, out responseText);
            if (bSuccess == false)
            {
                // A failed post arrives here with responseText set by SubmitCaseData. That is
                // either "RETRY", the retry-exceeded text, an "Error: ..." text, or whatever
                // response the CJIS helper returned with its false result.
                if (responseText == "RETRY")
                {
                    errorMessage = responseText;
                }
                else
                {
                    errorMessage = "SubmitCaseData()-Failed to submit; " + responseText;
                }
            }
            if (_saveExportFiles)
            {
                try
                {
                    if (!string.IsNullOrEmpty(errorMessage))
                    {
                        File.WriteAllText(System.IO.Path.Combine(_exportFolder, package.Name + "SubmitFail.txt"), errorMessage);
                    }
                    // The ...SubmitSucceed.txt file is written whenever response text exists,
                    // including after a failed post. So both files can appear for a single
                    // package. Write errors are swallowed so that debug output never changes the
                    // delivery result.
                    if (!string.IsNullOrEmpty(responseText))
                    {
                        File.WriteAllText(System.IO.Path.Combine(_exportFolder, package.Name + "SubmitSucceed.txt"), responseText);
                    }
                }
                catch
                {
                }
            }
            return bSuccess;
        }

        /// <summary>
        /// Configures a CJIS web service helper from the plugin settings and the package (ORI,
        /// outgoing URL, debug folder, generated time), then posts the transformed XML as a
        /// criminal complaint. The helper's boolean result is returned directly. Only an exception
        /// from the helper leads to retry handling. The helper is disposed on every path.
        /// </summary>
        private bool SubmitCaseData(DeliveryPackage package, out string responseText)
        {

            string zalveroInitialRetryDate, zalveroInitialRetryTime, retryCount;
            zalveroInitialRetryDate = string.Empty;
            zalveroInitialRetryTime = string.Empty;
            retryCount = string.Empty;
            
            // The package's AgencyORI, set in ExportCase from the settings or from courtORIs.csv,
            // is what the helper is built with.
            MACJISWebServiceHelper cjisHelper = new MACJISWebServiceHelper(_quasaLin, package.AgencyORI);
            try
            {
                cjisHelper.PluginId = _exportPluginId;
                cjisHelper.SaveExportFiles = _saveExportFiles;
                cjisHelper.ExportFolder = _exportFolder;
                cjisHelper.BaseUri = _pluginSettings.DynamicSettings.PluginSettingsCollection[_settingCJISOutgoingWebURL].Value;
                cjisHelper.GeneratedDateTime = package.GeneratedDateTime;
                responseText = string.Empty;
                // The package's TransformedObjectData is cast to string. After ExportCase it holds
                // the header-patched XML, not the raw XSLT output.
                if (cjisHelper.PostCriminalComplaint((string)package.TransformedObjectData, out responseText))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception exc)
            {
                // Computes the next retry moment as now plus the configured retry interval, taken
                // as minutes. For example, an interval of 15 gives a retry date and time 15
                // minutes from now, in the platform's date and time string formats.
                ZALVERODateTimeIncrementBy((Convert.ToInt32(_pluginSettings.DynamicSettings.PluginSettingsCollection[_settingSubmissionRetryInterval].Value)), ref zalveroInitialRetryDate, ref zalveroInitialRetryTime);
                // Asks the submission manager to reschedule this submission. The manager reports
                // the resulting retry count back through retryCount.
                if (this._submissionManager.SetRetrySubmission(package.SubmissionId, zalveroInitialRetryTime, zalveroInitialRetryDate, ref retryCount) == true)
                    {
                        // A null count is treated as "0", so Convert.ToInt32 below sees a number.
                        if (retryCount == null)
                        {
                            retryCount = "0";
                        }
                        // With a configured limit of 3, counts 1 to 3 yield "RETRY", while a count
                        // of 4 or a count of 0 yields the exceeded message. Both branches return
                        // false.
                        if (Convert.ToInt32(retryCount) == 0||Convert.ToInt32(retryCount) > Convert.ToInt32(_pluginSettings.DynamicSettings.PluginSettingsCollection[_settingSubmissionRetryCount].Value))
                        {
                            responseText = "Error: The submission retry count has been exceeded.";
                            return false;
                        }
                        else
                        {
                            responseText = "RETRY";
                            return false;
                        }
                    }
                    else
                    {
                       // When rescheduling is refused, the original exception message becomes the
                       // response text.
                       responseText = "Error: " + exc.Message;
                       return false;
                    }
            }
            finally
            {
                // Runs after every return above, including those in the catch block.
                cjisHelper.Dispose();
            }
        }

        /// <summary>
        /// Extracts the arrest report with images, narratives and master names, wrapped as an
        /// ArrestExportReport. The multi-agency branch passes the Troop of a newly constructed
        /// ArrestReport to the extractor as the troop argument.
        /// </summary>
        private ArrestExportReport GetArrestExport(string caseNumber)
        {
            ArrestReportExtractor extractor = new ArrestReportExtractor(this._quasaLin, this._submissionType, true);
            ArrestReport arrestReport = new ArrestReport();
            if (this._quasaLin.MultiAgencyIsActivated("RMS"))
            {
                string Troop = arrestReport.Troop;
                arrestReport = extractor.GetArrestData(caseNumber, false, Troop, "|IMAGES|NARRATIVES|MASTERNAMES|", true, true);
            }
            else
            {
                arrestReport = extractor.GetArrestData(caseNumber, false, "", "|IMAGES|NARRATIVES|MASTERNAMES|", true, true);
            }
            return new ArrestExportReport(arrestReport);
        }

        /// <summary>
        /// Serializes the arrest export to XML and runs the compiled transform over it. An arrest
        /// without a case number returns null without transforming anything. When debug export is
        /// on, it writes the untransformed XML and the transformed XML side by side, both named
        /// with the case number and the current tick count.
        /// </summary>
        private string GetTransformedArrestCase(ArrestExportReport export)
        {
            string xmlData = string.Empty;
            string returnData = string.Empty;
            if (string.IsNullOrEmpty(export.ArrestReport.CaseNumber))
            {
                return null;
            }

            using (ObjectSerializer objSer = new ObjectSerializer())
            {
                xmlData = objSer.SerializeObjectToXML<ArrestExportReport>(export);
            }

            // Needs _zalveroToStateXslTransform, so CustomInitialization must have run first.
            using (QuaveVik.Zalvero.Xslt.Transform arrestTransformer = new QuaveVik.Zalvero.Xslt.Transform())
            {
                //-- _zalveroToStateXslTransform is set up in CustomInitialization()...
                returnData = arrestTransformer.Execute(xmlData, this._zalveroToStateXslTransform);
            }

            //-- Generate debug files...  file1 - raw zalvero arrest...  file2 - file transformed to final format...
            if (this._saveExportFiles && !string.IsNullOrEmpty(this._exportFolder))
            {
                try
                {
                    // The tick count keeps file names unique between repeated exports of the same
                    // case. For example, case 123 produces 123_<ticks>_Zalvero.xml and
                    // 123_<ticks>_CJIS.xml.
                    string baseFilename = this._exportFolder + export.ArrestReport.CaseNumber + "_" + DateTime.Now.Ticks;
                    File.WriteAllText(baseFilename + "_Zalvero.xml", xmlData);
                    File.WriteAllText(baseFilename + "_CJIS.xml", returnData);
                }
                catch (Exception e)
                {
                    EventLog Log = new EventLog();
                    Log.Source = "MEACC PlugIn";
                    Log.WriteEntry("Error creating generic and transformed arrest-" + e.ToString());
                    Log.Dispose();
                    SendNotification(NotificationEventType.Error, "Error creating generic and transformed arrest-" + e.ToString(), NotificationCaseType.Arrest, string.Empty, string.Empty);
                }
            }
            return returnData;
        }

        /// <summary>
        /// Same shape as GetArrestExport, with no troop argument and no multi-agency branch.
        /// </summary>
        private WarrantExportReport GetWarrantExport(string caseNumber)
        {
            WarrantReportExtractor extractor = new WarrantReportExtractor(this._quasaLin, this._submissionType);
            WarrantReport warrantReport = extractor.GetWarrantData(caseNumber, false, "", "|IMAGES|NARRATIVES|MASTERNAMES|", true, true);
            
            return new WarrantExportReport(warrantReport);
        }

        /// <summary>
        /// Warrant counterpart of GetTransformedArrestCase: it returns null when there is no case
        /// number and writes the same pair of debug files.
        /// </summary>
        private string GetTransformedWarrantCase(WarrantExportReport export)
        {
            string xmlData = string.Empty;
            string returnData = string.Empty;
            if (string.IsNullOrEmpty(export.WarrantReport.CaseNumber))
            {
                return null;
            }

            using (ObjectSerializer objSer = new ObjectSerializer())
            {
                xmlData = objSer.SerializeObjectToXML<WarrantExportReport>(export);
            }

            using (QuaveVik.Zalvero.Xslt.Transform warrantTransformer = new QuaveVik.Zalvero.Xslt.Transform())
            {
                //-- _zalveroToStateXslTransform is set up in CustomInitialization()...
                returnData = warrantTransformer.Execute(xmlData, this._zalveroToStateXslTransform);
            }

            //-- Generate debug files...  file1 - raw zalvero warrant...  file2 - file transformed to final format...
            if (this._saveExportFiles && !string.IsNullOrEmpty(this._exportFolder))
            {
                try
                {
                    string baseFilename = this._exportFolder + export.WarrantReport.CaseNumber + "_" + DateTime.Now.Ticks;
                    File.WriteAllText(baseFilename + "_Zalvero.xml", xmlData);
                    File.WriteAllText(baseFilename + "_CJIS.xml", returnData);
                }
                catch (Exception e)
                {
                    EventLog Log = new EventLog();
                    Log.Source = "MEACC PlugIn";
                    Log.WriteEntry("Error reading debug file-" + e.ToString());
                    Log.Dispose();
                    SendNotification(NotificationEventType.Error, "Error reading debug file-" + e.ToString(), NotificationCaseType.Arrest, string.Empty, string.Empty);
                }
            }
            return returnData;
        }

        /// <summary>
        /// Builds the package contents for one case. Arrest and warrant branches each check the
        /// officer, the ORI, offenses, agency id, scars/marks/tattoos and attachments, and add a
        /// message to errorList for each problem instead of stopping. The transformed XML then has
        /// its CJIS request header and a few body elements rewritten, is checked against the XSD,
        /// and is stored both as a string and as a stream. A case type other than Arrest or Warrant
        /// leaves genericXml empty. Parsing it then fails, and that failure is recorded as a CJIS
        /// header error.
        /// </summary>
        private void ExportCase(string caseNumber, CaseType caseType, out List<ImportExportError> errorList, ref DeliveryPackage package, ref SubmissionStatus submissionStatus)
        {
            string transactionType = string.Empty;
            string genericXml = string.Empty;
            ImportExportError exporterror = new ImportExportError();
            string officerId = string.Empty;
            string officerName = string.Empty;
            string courtChargeSummary = string.Empty;
            // Declared here but not read by this method.
            string[] delimiterArray1 = new string[1] { "\",\"" };
            errorList = new List<ImportExportError>();
            //Arrest Export
            if (caseType == CaseType.Arrest)
            {
                ArrestExportReport arrestExport = GetArrestExport(caseNumber);
                // Fills officerId and officerName, which later become the header user ids and the
                // authorizer, operator and requester names.
                if (FindOfficerIDForCJISHeader(arrestExport.ArrestReport.Officers, ref officerId, ref officerName) == false)
                {
                    errorList.Add(new ImportExportError("Unable to find an OfficerID to put in the CJIS message header."));
                }
                //-- Multi-agency looks up the ORI by agency name; otherwise it comes from the plugin settings.
                if (_quasaLin.Depart.CentralPoliceDBYN == "Y")
                {
                    package.AgencyORI = GetCourtAgencyORI(arrestExport.AgencyName);
                    // In a central-police database the ORI must come from courtORIs.csv by agency
                    // name. An empty result is recorded as an error but does not stop the export.
                    if (string.IsNullOrEmpty(package.AgencyORI))
                    {
                        errorList.Add(new ImportExportError("Unable to find a Court Agency ORI to match your agencies name.  Multi-Agency requires Exporter\\MA\\EACC\\courtORIs.csv file entry for " + arrestExport.AgencyName));
                    }
                }
                else
                {
                    package.AgencyORI = _pluginSettings.DynamicSettings.PluginSettingsCollection[_settingSubmissionCJISOri].Value;
                }
                // Becomes package.TransactionType once the method finishes.
                transactionType = arrestExport.ArrestReport.ArrestType;
                // Remove the narratives...
                for (int i2 = arrestExport.ArrestReport.Narratives.Count - 1; i2 >= 0; i2--)
                {
                    Narrative NarrativeToCheck = arrestExport.ArrestReport.Narratives[i2];
                    if (NarrativeToCheck.Id.StartsWith("*"))
                    {
                        NarrativeToCheck.Id.Replace("*", "");
                        arrestExport.ArrestReport.Narratives.RemoveAt(i2);
                    }
                    else
                    {
                        arrestExport.ArrestReport.Narratives.RemoveAt(i2);
                    }
                }

                // Offenses are edited in place through courtOffenseList. ProcessCourtOffenses
                // returns true on every path that does not throw, so its results are always copied
                // back. The arrest passes its incident start and end dates as the first and last
                // offense dates.
                List<QuaveVik.Zalvero.DataObjects.Offense> courtOffenseList = arrestExport.ArrestReport.Offenses;
                if (ProcessCourtOffenses(ref courtOffenseList, ref errorList, caseNumber, caseType, arrestExport.AgencyORI, arrestExport.ArrestReport.Victims, ref courtChargeSummary, arrestExport.ArrestReport.IncidentStartDate, arrestExport.ArrestReport.IncidentEndDate))
                {
                    arrestExport.ArrestReport.Offenses = courtOffenseList;
                    arrestExport.ArrestReport.CourtChargeSummary = courtChargeSummary;
                }
                // Reads courtagencies.csv. A missing file throws out of ExportCase, and GetPackage
                // catches it.
                string courtAgencyID = GetCourtAgencyID(arrestExport.ArrestReport.AgencyName);
                if (string.IsNullOrEmpty(courtAgencyID))
                {
                    errorList.Add(new ImportExportError("Unable to find a Court Agency ID to match your agencies name."));
                }
                else
                {
                    arrestExport.ArrestReport.StateAgencyID = courtAgencyID;
                }

                // Process SMTs
                arrestExport.ArrestReport.Offenders[0].ScarsMarksTattoosMOs = ProcessSMTForCourt(arrestExport.ArrestReport.Offenders[0].ScarsMarksTattoosMOs);

                // At least one attachment flagged IncludeOnComplaint is required; the search stops
                // at the first one found.
                bool bAttachmentMarked = false;
                foreach (Attachment thisAttachment in arrestExport.ArrestReport.AttachmentList)
                {
                    if (thisAttachment.IncludeOnComplaint == true)
                    {
                        bAttachmentMarked = true;
                        break;
                    }
                }
                if (bAttachmentMarked == false)
                {
                    errorList.Add(new ImportExportError("Unable to find an attachment marked as 'Include on Complaint' to submit with case number - " + arrestExport.CaseNumber));
                }

                // Only the first offender's state id is checked. An id longer than 10 characters
                // after trimming is cleared.
                if (!string.IsNullOrEmpty(arrestExport.ArrestReport.Offenders[0].StateId))
                {
                    string tempStateId = arrestExport.ArrestReport.Offenders[0].StateId.Trim();
                    if (tempStateId.Length > 10)
                    {
                        arrestExport.ArrestReport.Offenders[0].StateId = string.Empty;
                    }
                    else
                    {
                        // The first two characters must be a state code known to the State lookup
                        // table; an unknown prefix clears the id.
                        string strState = tempStateId.Substring(0, 2);
                        if (_dbHelper.GetDescriptionFromCode(LookupTableType.State, "1050", strState) == string.Empty)
                        {
                            arrestExport.ArrestReport.Offenders[0].StateId = string.Empty;
                        }
                        else
                        {
                            // For these four state prefixes the rest of the id may be any text.
                            // For every other state it must parse as a number, so "XX1234567"
                            // keeps its value while "XX12A4" is cleared.
                            if (strState == "MI" || strState == "NY" || strState == "PA" || strState == "OR")
                            {
                                //allow any text
                            }
                            else
                            {
                                double tempVal = 0.0;
                                if (double.TryParse(tempStateId.Substring(2), out tempVal) == false)
                                {
                                    arrestExport.ArrestReport.Offenders[0].StateId = string.Empty;
                                }
                            }
                        }
                    }
                }

                // The transform runs after the offense, agency, SMT and state id edits above, so
                // it sees the pruned data.
                genericXml = GetTransformedArrestCase(arrestExport);

                // The list starts with "||", so an empty suffix matches as "||". "JR" matches as
                // "|JR|", while "ESQ" finds no "|ESQ|" and is reported. Only the first bad suffix
                // in each of the three people lists is reported, because each loop breaks after
                // adding its error.
                string valid = "||II|III|IV|JR|LLC|M.D.|PHD|SR|V|ZI|ZII|ZIII|ZIV|ZJR|ZMD|ZPHD|ZSR|ZV|";
                string validDisplay = "II, III, IV, JR, LLC, M.D., PHD, SR, V, \n" +
                                        "ZI (I, Esq.), ZII (II, Esq.), ZIII (III, Esq.), ZIV (IV, Esq.), ZJR (Jr., Esq.), \n" +
                                        "ZMD (M.D., Esq.), ZPHD (Ph.D., Esq.), ZSR (Sr., Esq.), ZV (V, Esq.)";
                // Offenders are checked without a null test on person data, unlike the victim and
                // involved-person loops below.
                foreach (QuaveVik.Zalvero.DataObjects.Offender CourtOffender in arrestExport.ArrestReport.Offenders)
                {
                    if (valid.Contains("|" + CourtOffender.NameSuffix.Trim() + "|") == false)
                    {
                        errorList.Add(new ImportExportError("Offender name suffix (" + CourtOffender.NameSuffix.Trim() + ") is not in the Massachusetts valid suffix list.  Pick from the F3/F4 list in the entry screen.\nValid suffix codes:  \n" + validDisplay));
                        break;
                    }
                }
                foreach (InvolvedEntity CourtVictim in arrestExport.ArrestReport.Victims)
                {
                    if (CourtVictim.PersonInformation != null)
                    {
                        if (valid.Contains("|" + CourtVictim.PersonInformation.NameSuffix.Trim() + "|") == false)
                        {
                            errorList.Add(new ImportExportError("Victim name suffix (" + CourtVictim.PersonInformation.NameSuffix.Trim() + ") is not in the Massachusetts valid suffix list.  Pick from the F3/F4 list in the entry screen.\nValid suffix codes:  \n" + validDisplay));
                            break;
                        }
                    }
                }

                foreach (InvolvedEntity CourtInvolvedPerson in arrestExport.ArrestReport.InvolvedEntities)
                {
                    if (CourtInvolvedPerson.PersonInformation != null)
                    {
                        if (valid.Contains("|" + CourtInvolvedPerson.PersonInformation.NameSuffix.Trim() + "|") == false)
                        {
                            errorList.Add(new ImportExportError("Involved person name suffix (" + CourtInvolvedPerson.PersonInformation.NameSuffix.Trim() + ") is not in the Massachusetts valid suffix list.  Pick from the F3/F4 list in the entry screen.\nValid suffix codes:  \n" + validDisplay));
                            break;
                        }
                    }
                }

                package.ObjectData = arrestExport;
                package.TransformedObjectData = genericXml;
            }
            else if (caseType == CaseType.Warrant)
            {
                //Warrant Export
                WarrantExportReport warrantExport = GetWarrantExport(caseNumber);

                //-- Multi-agency looks up the ORI by agency name; otherwise it comes from the plugin settings.
                if (_quasaLin.Depart.CentralPoliceDBYN == "Y")
                {
                    package.AgencyORI = GetCourtAgencyORI(warrantExport.AgencyName);
                    if (string.IsNullOrEmpty(package.AgencyORI))
                    {
                        errorList.Add(new ImportExportError("Unable to find a Court Agency ORI to match your agencies name.  Multi-Agency requires Exporter\\MA\\EACC\\courtORIs.csv file entry for " + warrantExport.AgencyName));
                    }
                }
                else
                {
                    package.AgencyORI = _pluginSettings.DynamicSettings.PluginSettingsCollection[_settingSubmissionCJISOri].Value;
                }
                // For warrants the complaint type is the transaction type; the same value drives
                // the without-notice check further down.
                transactionType = warrantExport.WarrantReport.ComplaintType;
                if (FindOfficerIDForCJISHeader(warrantExport.WarrantReport.Officers, ref officerId, ref officerName) == false)
                {
                    errorList.Add(new ImportExportError("Unable to find an OfficerID to put in the CJIS message header."));
                }
                // Remove the narratives, keeping the warrant reason...
                for (int i1 = warrantExport.WarrantReport.Narratives.Count - 1; i1 >= 0; i1--)
                {
                    // Walks backwards so that RemoveAt does not skip the next entry. Only the
                    // narrative with id "!WAREAS" stays in the list.
                    Narrative NarrativeToCheck = warrantExport.WarrantReport.Narratives[i1];
                    if (NarrativeToCheck.Id.StartsWith("*"))
                    {
                        NarrativeToCheck.Id.Replace("*", "");
                        warrantExport.WarrantReport.Narratives.RemoveAt(i1);
                    }
                    else if (NarrativeToCheck.Id == "!WAREAS")
                    {
                        // Line breaks are removed from the warrant reason text before it is
                        // stored, so "a\r\nb" becomes "ab".
                        string strTemp = NarrativeToCheck.NarrativeText;
                        strTemp = strTemp.Replace("\r\n", "");
                        warrantExport.WarrantReport.WarrantReason = strTemp.Trim();

                    }
                    else
                    {
                        warrantExport.WarrantReport.Narratives.RemoveAt(i1);
                    }
                }

                // The warrant's application date serves as the first offense date, and the last
                // offense date is empty. So ProcessCourtOffenses uses the application date for
                // both ends of the action-code date range.
                List<QuaveVik.Zalvero.DataObjects.Offense> courtOffenseList = warrantExport.WarrantReport.Offenses;
                if (ProcessCourtOffenses(ref courtOffenseList, ref errorList, caseNumber, caseType, warrantExport.AgencyORI, warrantExport.WarrantReport.Victims, ref courtChargeSummary, warrantExport.WarrantReport.ApplicationDate,  string.Empty))
                {
                    warrantExport.WarrantReport.Offenses = courtOffenseList;
                    warrantExport.WarrantReport.CourtChargeSummary = courtChargeSummary;
                }
                // Same courtagencies.csv lookup as the arrest branch.
                string courtAgencyID = GetCourtAgencyID(warrantExport.WarrantReport.AgencyName);
                if (string.IsNullOrEmpty(courtAgencyID))
                {
                    errorList.Add(new ImportExportError("Unable to find a Court Agency ID to match your agencies name."));
                }
                else
                {
                    warrantExport.WarrantReport.StateAgencyID = courtAgencyID;
                }

                // Process SMTs
                warrantExport.WarrantReport.Offenders[0].ScarsMarksTattoosMOs = ProcessSMTForCourt(warrantExport.WarrantReport.Offenders[0].ScarsMarksTattoosMOs);

                // Same attachment requirement as the arrest branch.
                bool bAttachmentMarked = false;
                foreach (Attachment thisAttachment in warrantExport.WarrantReport.AttachmentList)
                {
                    if (thisAttachment.IncludeOnComplaint == true)
                    {
                        bAttachmentMarked = true;
                        break;
                    }
                }
                if (bAttachmentMarked == false)
                {
                    errorList.Add(new ImportExportError("Unable to find an attachment marked as 'Include on Complaint' to submit with case number - " + warrantExport.CaseNumber));
                }
                //--- If it is a W=Without Notice Warrant then require the No Knock reason
                if (warrantExport.WarrantReport.ComplaintType == "W" || warrantExport.WarrantReport.ComplaintType == "S")
                {
                    // For complaint types W and S with no hearing reasons, at least one offense
                    // must be a felony ("F"); otherwise a without-notice reason error is added.
                    // Any hearing reason skips the check entirely.
                    if (warrantExport.WarrantReport.HearingReasons.Count == 0)
                    {
                        bool bHaveFelony = false;
                        foreach (Offense thisOffense in warrantExport.WarrantReport.Offenses)
                        {
                            if (thisOffense.OffenseCharge.FelonyMisdemeanor == "F")
                            {
                                bHaveFelony = true;
                                break;
                            }
                        }
                        if (bHaveFelony == false)
                        {
                            errorList.Add(new ImportExportError("Without Notice Reason is required when there are no felonies in a Warrant/Summons. - " + warrantExport.CaseNumber));
                        }
                    }
                }

                // The transform runs last in this branch, after all edits to the warrant export.
                genericXml = GetTransformedWarrantCase(warrantExport);
                package.ObjectData = warrantExport;
                package.TransformedObjectData = genericXml;
            }
            else
            {
                // Any other case type produces no XML. errorList is recreated here, and the parse
                // below then adds a header error to it.
                genericXml = string.Empty;
                errorList = new List<ImportExportError>();
            }

            // Modify the CJIS header from the transformed XML output...
            // For accounting reasons, tell the user all errors at once...
            try
            {
                // Ns1 is the CJIS DataExchange envelope namespace, Ns2 the ECF wrapper, Ns3 NIEM
                // core, and Ns4 and Ns5 the court filing message and common types. The element
                // paths below must match these namespaces exactly, or Element returns null.
                XNamespace Ns1 = "http://www.xfact.com/schemas/eopss/dcjis/1.0";
                XNamespace Ns2 = _XsdNamespace;
                XNamespace Ns3 = "http://niem.gov/niem/niem-core/2.0";
                XNamespace Ns4 = "urn:oasis:names:tc:legalxml-courtfiling:schema:xsd:CoreFilingMessage-4.0";
                XNamespace Ns5 = "urn:oasis:names:tc:legalxml-courtfiling:schema:xsd:CommonTypes-4.0";
                // Parsing an empty or null genericXml throws here. That is recorded in the catch
                // as a CJIS header error.
                XDocument tempDoc = XDocument.Parse(genericXml);

                // Each path is a chain of Element calls. If an intermediate element is missing,
                // the chain throws before the null check is reached, and the catch records it. The
                // null check only guards the final element.
                XElement RespondToElement = tempDoc.Element(Ns1 + "DataExchange").Element(Ns1 + "RequestTransaction").Element(Ns1 + "RequestHeader").Element(Ns1 + "RespondTo");
                if (RespondToElement != null)
                {
                    string strCJISIncoming = _pluginSettings.DynamicSettings.PluginSettingsCollection[_settingCJISIncomingWebURL].Value;
                    // A URL that still contains the placeholder text YourServerCJISIP is reported
                    // as a configuration error, but it is still written into RespondTo.
                    if (strCJISIncoming.Contains("YourServerCJISIP"))
                    {
                        errorList.Add(new ImportExportError("ELVETRO plug configuration error - 'YourServerCJISIP' must be replaced in the plug configuration setting with the IP address, as seen from the CJIS network, of the workstation/server where the local CJIS incoming web site is installed"));
                    }
                    RespondToElement.Value = strCJISIncoming;
                }
                // The officer id chosen by FindOfficerIDForCJISHeader fills CJISUserID, UserID and
                // CJISUserPassword.
                XElement CJISUserIDElement = tempDoc.Element(Ns1 + "DataExchange").Element(Ns1 + "RequestTransaction").Element(Ns1 + "RequestHeader").Element(Ns1 + "CJISUserID").Element(Ns1 + "ID");
                if (CJISUserIDElement != null)
                {
                    CJISUserIDElement.Value = officerId;
                }
                XElement UserIDElement = tempDoc.Element(Ns1 + "DataExchange").Element(Ns1 + "RequestTransaction").Element(Ns1 + "RequestHeader").Element(Ns1 + "UserID");
                if (UserIDElement != null)
                {
                    UserIDElement.Value = officerId;
                }
                XElement OrganizationORIIDElement = tempDoc.Element(Ns1 + "DataExchange").Element(Ns1 + "RequestTransaction").Element(Ns1 + "RequestHeader").Element(Ns1 + "OrganizationORIID").Element(Ns1 + "ID");
                if (OrganizationORIIDElement != null)
                {
                    // An empty ORI leaves the element unchanged and adds an error. The wording
                    // points either to courtORIs.csv or to the plugin setup, depending on whether
                    // the database is central-police.
                    if (string.IsNullOrEmpty(package.AgencyORI))
                    {
                        if (_quasaLin.Depart.CentralPoliceDBYN == "Y")
                        {
                            errorList.Add(new ImportExportError("The agency ORI has not been configured for this agency. Enter the agency ORI in the courtORIs.csv file."));
                        }
                        else
                        {
                            errorList.Add(new ImportExportError("The agency ORI has not been configured. Enter the agency ORI in the configuration setup."));
                        }
                    }
                    else
                    {
                        OrganizationORIIDElement.Value = package.AgencyORI;
                    }
                }
                XElement CJISUserPasswordElement = tempDoc.Element(Ns1 + "DataExchange").Element(Ns1 + "RequestTransaction").Element(Ns1 + "RequestHeader").Element(Ns1 + "CJISUserPassword");
                if (CJISUserPasswordElement != null)
                {
                    CJISUserPasswordElement.Value = officerId;
                }
                XElement CJISQueryAuthorizer = tempDoc.Element(Ns1 + "DataExchange").Element(Ns1 + "RequestTransaction").Element(Ns1 + "RequestHeader").Element(Ns1 + "CJISQueryAuthorizer").Element(Ns1 + "PersonFullName");
                if (CJISQueryAuthorizer != null)
                {
                    CJISQueryAuthorizer.Value = officerName;
                }
                XElement CJISQueryOperator = tempDoc.Element(Ns1 + "DataExchange").Element(Ns1 + "RequestTransaction").Element(Ns1 + "RequestHeader").Element(Ns1 + "CJISQueryOperator").Element(Ns1 + "PersonFullName");
                if (CJISQueryOperator != null)
                {
                    CJISQueryOperator.Value = officerName;
                }
                XElement CJISQueryRequester = tempDoc.Element(Ns1 + "DataExchange").Element(Ns1 + "RequestTransaction").Element(Ns1 + "RequestHeader").Element(Ns1 + "CJISQueryRequester").Element(Ns1 + "PersonFullName");
                if (CJISQueryRequester != null)
                {
                    CJISQueryRequester.Value = officerName;
                }
                string strIP = GetIPAddress();
                if (strIP == "1.1.1.1")
                {
                    errorList.Add(new ImportExportError("Unable to obtain the IP address of this workstation."));
                }
                // TransactionSource becomes "<ip> / <ORI>" and DeviceAddress becomes "<ip>/EACC".
                XElement TransactionSource = tempDoc.Element(Ns1 + "DataExchange").Element(Ns1 + "RequestTransaction").Element(Ns1 + "RequestHeader").Element(Ns1 + "TransactionSource");
                if (TransactionSource != null)
                {
                    TransactionSource.Value = strIP + " / " + package.AgencyORI;
                }
                XElement DeviceAddress = tempDoc.Element(Ns1 + "DataExchange").Element(Ns1 + "RequestTransaction").Element(Ns1 + "RequestHeader").Element(Ns1 + "DeviceAddress");
                if (DeviceAddress != null)
                {
                    DeviceAddress.Value = strIP + "/EACC";
                }
                // GetUUID reads the clock on each call. The header UUID and the document
                // IdentificationID below come from separate calls, so their timestamp parts can
                // differ by a few milliseconds.
                XElement UUIDElement = tempDoc.Element(Ns1 + "DataExchange").Element(Ns1 + "RequestTransaction").Element(Ns1 + "RequestHeader").Element(Ns1 + "UUID");
                if (UUIDElement != null)
                {
                    UUIDElement.Value = GetUUID(caseNumber, strIP);
                }
                // Reaches the date of the lead document's attachment inside the ECF body, crossing
                // four namespaces. It is set to today's date as yyyy-MM-dd.
                XElement BinaryCaptureDateElement = tempDoc.Element(Ns1 + "DataExchange")
                                            .Element(Ns1 + "RequestTransaction")
                                            .Element(Ns1 + "RequestBody")
                                            .Element(Ns2 + "ECF_4_01")
                                             .Element(Ns4 + "CoreFilingMessage")
                                            .Element(Ns4 + "FilingLeadDocument")
                                            .Element(Ns5 + "DocumentRendition")
                                            .Element(Ns5 + "DocumentRenditionMetadata")
                                            .Element(Ns5 + "DocumentAttachment")
                                            .Element(Ns3 + "BinaryCaptureDate")
                                            .Element(Ns3 + "Date");
                if (BinaryCaptureDateElement != null)
                {
                    BinaryCaptureDateElement.Value = DateTime.Now.ToString("yyyy-MM-dd");
                }
                // The document identification id uses the same ip/timestamp/case format as the
                // header UUID.
                XElement MessageIdentificationIDElement = tempDoc.Element(Ns1 + "DataExchange")
                                            .Element(Ns1 + "RequestTransaction")
                                            .Element(Ns1 + "RequestBody")
                                            .Element(Ns2 + "ECF_4_01")
                                             .Element(Ns4 + "CoreFilingMessage")
                                             .Element(Ns3 + "DocumentIdentification")
                                            .Element(Ns3 + "IdentificationID");
                                            
                                                        
                if (MessageIdentificationIDElement != null)
                {
                    MessageIdentificationIDElement.Value = GetUUID(caseNumber, strIP);
                }

                // Validate the CJIS output file...
                if (!string.IsNullOrEmpty(_XsdFile) && !string.IsNullOrEmpty(_XsdFolder))
                {
                    // Validation happens only when the XSD file exists at the fixed folder. Each
                    // non-blank line of the validator's report becomes one error.
                    if (File.Exists(_XsdFolder + _XsdFile))
                    {
                        // The patched document is validated, not the raw transform output.
                        string strXml = tempDoc.ToString();
                        XsdValidator xsdValidator = new XsdValidator();
                        string xsdValidationReport = xsdValidator.ValidateXmlToXsd(strXml, _XsdFolder + _XsdFile, _XsdNamespace);
                        errorList.AddRange(GetXsdErrorList(xsdValidationReport));
                    }
                    
                }

                // Save the UPDATED (not transformed!) version since this has modifications to the header above...
                package.TransformedObjectData = tempDoc.ToString();

                // Set "data" which is eventually used for the POST data...
                using (FileHelper fileHelper = new FileHelper())
                {
                    package.Data = fileHelper.WriteStringToStream(tempDoc.ToString());
                }
            }
            catch (Exception e)
            {
                errorList.Add(new ImportExportError("CJIS Header Error-" + e.ToString()));
            }

            package.PerformCaseNumber = caseNumber;
            package.PerformCaseType = caseType;
            package.Name = caseNumber;
            package.TransactionType = transactionType;
        }

        /// <summary>
        /// Removes every scar, mark or tattoo whose code does not appear in both SMTCodes.csv and
        /// SMTLocationCodes.csv. The list is changed in place and also returned. Matching is a
        /// plain substring test on whole CSV lines, so a code counts as found wherever its text
        /// occurs in a line.
        /// </summary>
        private List<ScarMarkTattooMO> ProcessSMTForCourt(List<ScarMarkTattooMO> smtList)
        {
            string[] delimiterArray1 = new string[1] { "\",\"" };
            // Both files are read again on every call, from the folder set in
            // CustomInitialization.
            string[] actionCodes = File.ReadAllLines(Path.Combine(_XsltFolderPath, "SMTCodes.csv"));
            string[] actionCodes1 = File.ReadAllLines(Path.Combine(_XsltFolderPath, "SMTLocationCodes.csv"));

            // Iterates backwards so that RemoveAt(i1) does not shift unvisited entries.
            for (int i1 = smtList.Count - 1; i1 >= 0; i1--)
            {
                bool bValidSMT = false;
                bool bValidLocation = false;
                ScarMarkTattooMO smtToCheck = smtList[i1];
                //Take care of the issue with right ankle vs right rankle
                if (smtToCheck.Code == "SC R RANKLE")
                {
                    // Rewrites this one code before the lookup, so the corrected code is what gets
                    // checked and kept.
                    smtToCheck.Code = "SC R ANKLE";
                }
                //Check to see if this code can be found in the MA File
                foreach (string actionRec in actionCodes)
                {
                    if (actionRec.Contains(smtToCheck.Code))
                    {
                        bValidSMT = true;
                        break;
                    }
                }

                // The location file is searched only when the code passed the first file. Both
                // flags must be true for the entry to survive.
                if (bValidSMT == true)
                {
                    foreach (string actionRec in actionCodes1)
                    {
                        if (actionRec.Contains(smtToCheck.Code))
                        {
                            bValidLocation = true;
                            break;
                        }
                    }
                }
                if ((bValidSMT == false) || (bValidLocation == false))
                {
                    //Remove SMT
                    smtList.RemoveAt(i1);
                }
            }
            return smtList;
        }

        /// <summary>
        /// Finds a court agency id for an agency name in courtagencies.csv. A line is first
        /// filtered by whether it contains the upper-cased name, then split, and its second field
        /// must equal the name ignoring case; the first field, trimmed, is returned. The first
        /// matching line wins, and no match returns an empty string.
        /// </summary>
        private string GetCourtAgencyID(string zalveroAgencyName)
        {
            string courtAgencyID = string.Empty;
            // The separator is the three-character sequence quote, comma, quote, so a line such as
            // A","B splits into A and B. Any quote at the very start or end of the line stays on
            // the first or last field.
            string[] delimiterArray1 = new string[1] { "\",\"" };
            string[] courtAgencies = File.ReadAllLines(Path.Combine(_XsltFolderPath, "courtagencies.csv"));
            foreach (string actionRec in courtAgencies)
            {
                // This test is case-sensitive against the raw line, so a name stored in lower case
                // in the file never passes the filter.
                if (actionRec.Contains(zalveroAgencyName.ToUpper()))
                {
                    string[] splitColumn = actionRec.Split(delimiterArray1, StringSplitOptions.None);
                    if (splitColumn[1].ToUpper() == zalveroAgencyName.ToUpper())
                    {
                        courtAgencyID = splitColumn[0].Trim();
                        break;
                    }
                }
            }
            return courtAgencyID;
        }

        /// <summary>
        /// Same lookup as GetCourtAgencyID but against courtORIs.csv. Here any exception, such as a
        /// missing file or a line without a second field, is caught, stored in _errorMessage and
        /// turned into an empty result. GetPackage's general error handler later appends that
        /// stored message to its notification.
        /// </summary>
        private string GetCourtAgencyORI(string zalveroAgencyName)
        {
            string courtAgencyID = string.Empty;
            try
            {
                string[] delimiterArray1 = new string[1] { "\",\"" };
                string courtORIpath = Path.Combine(_XsltFolderPath, "courtORIs.csv");
                string[] courtAgencies = File.ReadAllLines(courtORIpath);
                foreach (string actionRec in courtAgencies)
                {
                    if (actionRec.Contains(zalveroAgencyName.ToUpper()))
                    {
                        string[] splitColumn = actionRec.Split(delimiterArray1, StringSplitOptions.None);
                        if (splitColumn[1].ToUpper() == zalveroAgencyName.ToUpper())
                        {
                            courtAgencyID = splitColumn[0].Trim();
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _errorMessage = e.Message;
            }
            return courtAgencyID;
        }

        /// <summary>
        /// Picks the officer for the CJIS header in three passes by type: Arresting, then
        /// Reporting, then Complaining. A pass runs only while officerID is still empty. Within a
        /// pass there is no break, so the last matching officer in the list wins. The name is first
        /// name plus a space plus last name. It returns false when no pass found an id.
        /// </summary>
        private bool FindOfficerIDForCJISHeader(List<Officer> officerList, ref string officerID, ref string officerName)
        {
            bool bRetVal = true;
            //-- Prefer the Regular Duty Officer
            foreach (QuaveVik.Zalvero.DataObjects.Officer nextOfficer in officerList)
            {
                // If the caller passes a non-empty officerID, the later passes are skipped, but
                // this first pass still overwrites it for any arresting officer.
                if (nextOfficer.OfficerType == OfficerType.Arresting)
                {
                    officerID = nextOfficer.OfficerId;
                    officerName = nextOfficer.FirstName + " " + nextOfficer.LastName;
                }
            }

            //-- Then the Result to be Submitted officer
            if (string.IsNullOrEmpty(officerID))
            {
                foreach (QuaveVik.Zalvero.DataObjects.Officer nextOfficer in officerList)
                {
                    if (nextOfficer.OfficerType == OfficerType.Reporting)
                    {
                        officerID = nextOfficer.OfficerId;
                        officerName = nextOfficer.FirstName + " " + nextOfficer.LastName;
                    }
                }
            }

            if (string.IsNullOrEmpty(officerID))
            {
                foreach (QuaveVik.Zalvero.DataObjects.Officer nextOfficer in officerList)
                {
                    if (nextOfficer.OfficerType == OfficerType.Complaining)
                    {
                        officerID = nextOfficer.OfficerId;
                        officerName = nextOfficer.FirstName + " " + nextOfficer.LastName;
                    }
                }
            }
            
            if (string.IsNullOrEmpty(officerID))
            {
                bRetVal = false;
            }
            return bRetVal;
        }

        /// <summary>
        /// Filters the offenses to those marked IncludeOnComplaint and enriches each remaining
        /// offense with reformatted dates, a SIN, a translated court code, a court city code, an
        /// action code and generated descriptor tokens. Each error that ends with break stops the
        /// whole offense loop, so later offenses are left unprocessed but stay in the list. The
        /// method returns true on every path that does not throw.
        /// </summary>
        private bool ProcessCourtOffenses(ref List<Offense> offenseList, ref List<ImportExportError> errorList, string caseNumber, CaseType caseType, string AgencyORI, List<InvolvedEntity> victimList, ref string courtChargeSummary, string firstDateOfOffense, string lastDateOfOffense)
        {
            bool bRetVal = true;
            string[] delimiterArray1 = new string[1] { "\",\"" };
            // Starts as "All misdemeanors" and flips to "At least one felony" once any kept
            // offense is a felony. It never flips back.
            courtChargeSummary = "All misdemeanors";
            // All three lookup files are read once per call; a missing file throws out to
            // GetPackage.
            string[] actionCodes = File.ReadAllLines(Path.Combine(_XsltFolderPath, "actionCodes.csv"));
            string[] courtCities = File.ReadAllLines(Path.Combine(_XsltFolderPath, "CourtCityCodes.csv"));
            string[] actionReplacements = File.ReadAllLines(Path.Combine(_XsltFolderPath, "actionReplacement.csv"));
            // Iterates over a ToList copy so that Remove on offenseList does not break the
            // enumeration.
            foreach (Offense offenseToCheck in offenseList.ToList())
            {
                if (offenseToCheck.IncludeOnComplaint == false)
                {
                    offenseList.Remove(offenseToCheck);
                }
                else
                {
                    foreach (OffenseDescriptor thisToken in offenseToCheck.OffenseDescriptors)
                    {
                        // Descriptors of token type "2" hold yyyyMMdd dates, which are rewritten
                        // as MM/dd/yyyy. For example "12345678" becomes "56/78/1234". The rewrite
                        // is not guarded, so running it on an already converted value would
                        // scramble it.
                        if (thisToken.TokenType.Trim() == "2")
                        {
                            thisToken.TokenResponse = thisToken.TokenResponse.Substring(4, 2) + "/" + thisToken.TokenResponse.Substring(6, 2) + @"/" + thisToken.TokenResponse.Substring(0, 4);
                        }
                    }

                    if (offenseToCheck.OffenseCharge.FelonyMisdemeanor == "F")
                    {
                        courtChargeSummary = "At least one felony";
                    }

                    //******check for sin number and generate one if none is supplied
                    if (string.IsNullOrEmpty(offenseToCheck.SIN.Trim()))
                    {
                        //This is needed for Multiagency workgroups.  If no SIN has been previously generated then this will need to be done here.
                        offenseToCheck.SIN = _utilities.GenerateMASINNumber(caseNumber, caseType, AgencyORI);
                        // A newly generated SIN is also saved back to the offense record by
                        // sequence number, so later exports reuse it.
                        _utilities.UpdateOffenseExSIN(caseNumber, caseType, offenseToCheck.SequenceNumber.ToString(), offenseToCheck.SIN);
                    }

                    //******check for court code translation
                    string courtCodeTranslated = GetAPITranslationValue("R1900", offenseToCheck.Docket.Court.OrganizationID);
                    // The court OrganizationID is translated through the R1900 table for API MCC.
                    // Without a translation, the error text depends on whether any court code was
                    // entered, and either case stops the offense loop.
                    if (!string.IsNullOrEmpty(courtCodeTranslated))
                    {
                        offenseToCheck.Docket.Court.OrganizationID = courtCodeTranslated;
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(offenseToCheck.Docket.Court.OrganizationID))
                        {
                            errorList.Add(new ImportExportError("No valid Court Code was entered for offense - " + offenseToCheck.OffenseCharge.Description));
                            break;
                        }
                        else
                        {
                            errorList.Add(new ImportExportError("No API translation value was found for court code - " + offenseToCheck.Docket.Court.OrganizationID));
                            break;
                        }
                    }
                    // Looks up the offense city in CourtCityCodes.csv. The line filter ignores
                    // case, and the second field must equal the city ignoring case. The first
                    // field becomes CityVillageOrTownshipCode. No match records an error and stops
                    // the loop.
                    string offenseCity = offenseToCheck.OffenseLocation.City;
                    string courtCity = string.Empty;
                    foreach (string actionRec in courtCities)
                    {
                        if (actionRec.IndexOf(offenseCity, 0, StringComparison.CurrentCultureIgnoreCase) != -1)
                        {
                            string[] splitColumn = actionRec.Split(delimiterArray1, StringSplitOptions.None);
                            if (splitColumn[1].ToUpper() == offenseCity.ToUpper())
                            {
                                courtCity = splitColumn[0].Trim();
                                break;
                            }
                        }
                    }
                    if (string.IsNullOrEmpty(courtCity))
                    {
                        errorList.Add(new ImportExportError("No valid Court defined City Code was found for offense city - " + offenseCity));
                        break;
                    }
                    offenseToCheck.OffenseLocation.CityVillageOrTownshipCode = courtCity;

                    // CourtComplainCode selects rows of actionCodes.csv. An empty code only adds
                    // an error at the end of this branch; unlike the other errors it does not stop
                    // the loop.
                    string gencode5 = offenseToCheck.OffenseCharge.CourtComplainCode;
                    string gencode6 = string.Empty;
                    string gencode7 = string.Empty;

                    if (!string.IsNullOrEmpty(gencode5))
                    {
                        //Get Court Code
                        foreach (string actionRec in actionCodes)
                        {
                            // Rows match when they contain the code wrapped in quotes, which
                            // avoids partial matches such as 12 inside 123. Rows whose ninth field
                            // contains "BOS/" are ignored.
                            if (actionRec.Contains("\"" + gencode5 + "\""))
                            {
                                string[] splitColumn = actionRec.Split(delimiterArray1, StringSplitOptions.None);
                                if (!splitColumn[8].Contains("BOS/"))
                                {
                                    // Fields five and six hold the code's start and end dates.
                                    // Removing the dashes makes them comparable as yyyyMMdd
                                    // strings. The code applies when its range overlaps the
                                    // offense window: the last offense date must be on or after
                                    // the start, and the first date on or before the end. With no
                                    // last date the first date is used for both ends. No break
                                    // follows, so the last overlapping row wins.
                                    string strStartDate = System.Text.RegularExpressions.Regex.Replace(splitColumn[4], @"[-]", "");
                                    string strEndDate = System.Text.RegularExpressions.Regex.Replace(splitColumn[5], @"[-]", "");
                                    string checkLastDate = lastDateOfOffense;
                                    if (string.IsNullOrEmpty(checkLastDate))
                                    {
                                        checkLastDate = firstDateOfOffense;
                                    }
                                    if ((string.Compare(checkLastDate, strStartDate) >= 0) && (string.Compare(firstDateOfOffense, strEndDate) <= 0))
                                    {
                                        gencode6 = splitColumn[8];
                                        gencode7 = splitColumn[9];
                                    }
                                }
                            }
                        }
                        // The ninth field is the action code; no overlapping row records an error
                        // and stops the loop.
                        if (!string.IsNullOrEmpty(gencode6))
                        {
                            offenseToCheck.ActionCode = gencode6;
                        }
                        else
                        {
                            errorList.Add(new ImportExportError("No Court defined Action Code was found for court complaint code - " + gencode5));
                            break;
                        }
                        //Get Token Info

                        string tokenResponse = string.Empty;
                        string strFieldDesc = string.Empty;
                        string fieldType = string.Empty;
                        fieldType = "3";
                        // Each actionReplacement.csv row whose text contains the quoted action
                        // code describes one descriptor to add. Its fifth field is the prompt that
                        // selects which offense data fills the token, and its fourth field is the
                        // token number.
                        foreach (string actionRec in actionReplacements)
                        {
                            if (actionRec.Contains("\"" + gencode6 + "\""))
                            {
                                tokenResponse = string.Empty;
                                strFieldDesc = string.Empty;
                                fieldType = string.Empty;
                                fieldType = "3";
                                string[] splitColumn = actionRec.Split(delimiterArray1, StringSplitOptions.None);

                                strFieldDesc = splitColumn[4];

                                // Each case sets tokenResponse or records an error. A break inside
                                // a case only leaves the switch, and an empty response adds no
                                // descriptor. Date prompts set field type "2"; every other prompt
                                // keeps the default type "3". A prompt not listed here adds
                                // nothing.
                                switch (strFieldDesc.ToUpper())
                                {
                                    case ("DATE OF OFFENSE"):
                                    case ("OFFENSE DATE"):
                                        // The offense's own occurrence date is preferred and the
                                        // first offense date is the fallback; both are reformatted
                                        // from yyyyMMdd to MM/dd/yyyy.
                                        if (!string.IsNullOrEmpty(offenseToCheck.OccurrenceDate))
                                        {
                                            tokenResponse = offenseToCheck.OccurrenceDate.Substring(4, 2) + @"/" +
                                                offenseToCheck.OccurrenceDate.Substring(6, 2) +
                                                @"/" + offenseToCheck.OccurrenceDate.Substring(0, 4);
                                        }
                                        else if (!string.IsNullOrEmpty(firstDateOfOffense))
                                        {
                                            tokenResponse = firstDateOfOffense.Substring(4, 2) + @"/" +
                                                firstDateOfOffense.Substring(6, 2) +
                                                @"/" + firstDateOfOffense.Substring(0, 4);
                                        }
                                        else
                                        {
                                            errorList.Add(new ImportExportError("No Occurance Date was entered for this offense - " + offenseToCheck.OffenseCharge.Description));
                                        }
                                        fieldType = "2";
                                        break;
                                    case ("NAME OF OFFENSE ATTEMPTED"):
                                        // Fills the token only for attempted offenses ("A"); a
                                        // completed offense leaves it empty, so no descriptor is
                                        // added.
                                        if (offenseToCheck.OffenseCharge.AttemptedCompleted != "A")
                                        {
                                            break;
                                        }
                                        tokenResponse = offenseToCheck.OffenseCharge.Description;
                                        break;
                                    case ("FIRST DATE OF OFFENSE"):
                                        if (!string.IsNullOrEmpty(firstDateOfOffense))
                                        {
                                            tokenResponse = firstDateOfOffense.Substring(4, 2) + @"/" +
                                                firstDateOfOffense.Substring(6, 2) +
                                                @"/" + firstDateOfOffense.Substring(0, 4);
                                        }
                                        fieldType = "2";
                                        break;
                                    case ("LAST DATE OF OFFENSE"):
                                        if (!string.IsNullOrEmpty(lastDateOfOffense))
                                        {
                                            tokenResponse = lastDateOfOffense.Substring(4, 2) + @"/" +
                                                lastDateOfOffense.Substring(6, 2) +
                                                @"/" + lastDateOfOffense.Substring(0, 4);
                                        }
                                        fieldType = "2";
                                        break;
                                    case ("NAME OF VICTIM"):
                                    case ("VICTIM"):
                                    case ("VICTIM NAME"):
                                    case ("NAME OF ASSAULT VICTIM"):
                                    case ("NAME OF PERSON PUT IN FEAR"):
                                        // Uses the first victim whose related-offense list
                                        // contains this offense's sequence number. An organization
                                        // gives its name; a person gives first, middle and last
                                        // name with a double space collapsed, so an empty middle
                                        // name still yields a single space.
                                        foreach (InvolvedEntity curVictim in victimList)
                                        {
                                            if (curVictim.RelatedOffenseSeqNumList.Contains(offenseToCheck.SequenceNumber.ToString()))
                                            {
                                                if (curVictim.OrganizationInformation != null)
                                                {
                                                    tokenResponse = curVictim.OrganizationInformation.OrganizationName;
                                                }
                                                else
                                                {
                                                    tokenResponse = curVictim.PersonInformation.FirstName + " " +
                                                    curVictim.PersonInformation.MiddleName + " " +
                                                    curVictim.PersonInformation.LastName;
                                                    tokenResponse = tokenResponse.Replace("  ", " ");
                                                }
                                                break;
                                            }
                                        }
                                        if (string.IsNullOrEmpty(tokenResponse))
                                        {
                                            errorList.Add(new ImportExportError("No Victim has been related to this offense - " + offenseToCheck.OffenseCharge.Description));
                                            break;
                                        }
                                        tokenResponse = tokenResponse.Trim().TrimEnd(new char[1] { ',' });
                                        break;
                                    case ("NAME OF INJURED PERSON"):
                                        // Like the victim prompts, but only a person victim marked
                                        // Injured qualifies.
                                        foreach (InvolvedEntity curVictim in victimList)
                                        {
                                            if (curVictim.RelatedOffenseSeqNumList.Contains(offenseToCheck.SequenceNumber.ToString()) && curVictim.PersonInformation != null && curVictim.PersonInformation.Injured == true)
                                            {
                                                tokenResponse = curVictim.PersonInformation.FirstName + " " +
                                                curVictim.PersonInformation.MiddleName + " " +
                                                curVictim.PersonInformation.LastName;
                                                tokenResponse = tokenResponse.Replace("  ", " ");
                                                break;
                                            }
                                        }
                                        if (string.IsNullOrEmpty(tokenResponse))
                                        {
                                            errorList.Add(new ImportExportError("No Injured Victim has been related to this offense - " + offenseToCheck.OffenseCharge.Description));
                                            break;
                                        }
                                        tokenResponse = tokenResponse.Trim().TrimEnd(new char[1] { ',' });
                                        break;
                                    case ("TYPE OF DANGEROUS WEAPON"):
                                    case ("TYPE OF FIREARM"):
                                        string tempWeapon = string.Empty;
                                        // The weapon, property and drug prompts join descriptions
                                        // as "a, b, " and then trim the trailing comma and space,
                                        // giving "a, b". The five drug classes all list every drug
                                        // on the offense without filtering by class.
                                        foreach (GenericCodeDescription genCodeDesc in offenseToCheck.ForceType)
                                        {
                                            tempWeapon += genCodeDesc.Description + ", ";
                                        }
                                        if (tempWeapon == string.Empty)
                                        {
                                            errorList.Add(new ImportExportError("No Types of Weapons have been entered for this offense - " + offenseToCheck.OffenseCharge.Description));
                                            break;
                                        }
                                        tokenResponse = tempWeapon.Trim().TrimEnd(new char[1] { ',' });
                                        break;
                                    case ("PROPERTY STOLEN"):
                                        string tempProp = string.Empty;
                                        foreach (PropertyOther genPropDesc in offenseToCheck.OtherPropertyList)
                                        {
                                            // Only other-property entries whose type of loss code
                                            // is "7" count as stolen.
                                            if (genPropDesc.TypeOfLoss.Code == "7")
                                            {
                                                tempProp += genPropDesc.PropertyDescription + ", ";
                                            }
                                        }
                                        if (tempProp == string.Empty)
                                        {
                                            errorList.Add(new ImportExportError("No Property with a Type of Loss of 7(Stolen) have been entered for this offense - " + offenseToCheck.OffenseCharge.Description));
                                            break;
                                        }
                                        tokenResponse = tempProp.Trim().TrimEnd(new char[1] { ',' });
                                        break;
                                    case ("TYPE OF CLASS A DRUG"):
                                        string tempDrugA = string.Empty;
                                        foreach (PropertyDrug genDrugDesc in offenseToCheck.DrugPropertyList)
                                        {
                                            tempDrugA += genDrugDesc.PropertyDescription + ", ";
                                        }
                                        if (tempDrugA == string.Empty)
                                        {
                                            errorList.Add(new ImportExportError("No Class A Drugs have been entered for this offense - " + offenseToCheck.OffenseCharge.Description));
                                            break;
                                        }
                                        tokenResponse = tempDrugA.Trim().TrimEnd(new char[1] { ',' });
                                        break;
                                    case ("TYPE OF CLASS B DRUG"):
                                        string tempDrugB = string.Empty;
                                        foreach (PropertyDrug genDrugDesc in offenseToCheck.DrugPropertyList)
                                        {
                                            tempDrugB += genDrugDesc.PropertyDescription + ", ";
                                        }
                                        if (tempDrugB == string.Empty)
                                        {
                                            errorList.Add(new ImportExportError("No Class B Drugs have been entered for this offense - " + offenseToCheck.OffenseCharge.Description));
                                            break;
                                        }
                                        tokenResponse = tempDrugB.Trim().TrimEnd(new char[1] { ',' });
                                        break;
                                    case ("TYPE OF CLASS C DRUG"):
                                        string tempDrugC = string.Empty;
                                        foreach (PropertyDrug genDrugDesc in offenseToCheck.DrugPropertyList)
                                        {
                                            tempDrugC += genDrugDesc.PropertyDescription + ", ";
                                        }
                                        if (tempDrugC == string.Empty)
                                        {
                                            errorList.Add(new ImportExportError("No Class C Drugs have been entered for this offense - " + offenseToCheck.OffenseCharge.Description));
                                            break;
                                        }
                                        tokenResponse = tempDrugC.Trim().TrimEnd(new char[1] { ',' });
                                        break;
                                    case ("TYPE OF CLASS D DRUG"):
                                        string tempDrugD = string.Empty;
                                        foreach (PropertyDrug genDrugDesc in offenseToCheck.DrugPropertyList)
                                        {
                                            tempDrugD += genDrugDesc.PropertyDescription + ", ";
                                        }
                                        if (tempDrugD == string.Empty)
                                        {
                                            errorList.Add(new ImportExportError("No Class D Drugs have been entered for this offense - " + offenseToCheck.OffenseCharge.Description));
                                            break;
                                        }
                                        tokenResponse = tempDrugD.Trim().TrimEnd(new char[1] { ',' });
                                        break;
                                    case ("TYPE OF CLASS E DRUG"):
                                        string tempDrugE = string.Empty;
                                        foreach (PropertyDrug genDrugDesc in offenseToCheck.DrugPropertyList)
                                        {
                                            tempDrugE += genDrugDesc.PropertyDescription + ", ";
                                        }
                                        if (tempDrugE == string.Empty)
                                        {
                                            errorList.Add(new ImportExportError("No Class E Drugs have been entered for this offense - " + offenseToCheck.OffenseCharge.Description));
                                            break;
                                        }
                                        tokenResponse = tempDrugE.Trim().TrimEnd(new char[1] { ',' });
                                        break;
                                    case ("GENERAL LAWS SECTION VIOLATED"):
                                        tokenResponse = offenseToCheck.OffenseCharge.Section;
                                        break;
                                    case ("GENERAL LAWS CHAPTER VIOLATED"):
                                        tokenResponse = offenseToCheck.OffenseCharge.Chapter;
                                        break;

                                }
                                // New descriptors are added after the date rewrite loop earlier in
                                // this iteration, so their MM/dd/yyyy dates are not converted a
                                // second time.
                                if (!string.IsNullOrEmpty(tokenResponse))
                                {
                                    OffenseDescriptor newDesc = new OffenseDescriptor();
                                    // The token number is padded to two digits, so "5" becomes
                                    // "05" while "12" stays the same.
                                    newDesc.Token = splitColumn[3].Trim().PadLeft(2, '0');
                                    newDesc.TokenResponse = tokenResponse;
                                    newDesc.TokenType = fieldType;
                                    newDesc.Prompt = splitColumn[4];
                                    offenseToCheck.OffenseDescriptors.Add(newDesc);
                                }
                            }
                        }
                    }
                    else
                    {
                        errorList.Add(new ImportExportError("No Court Complaint Code was entered for this offense - " + offenseToCheck.OffenseCharge.Description));
                    }
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Builds an identifier as ip/milliseconds/case. The milliseconds are counted from a fixed
        /// base time and formatted to at least 13 digits, so 1234 ms gives
        /// &lt;ip&gt;/0000000001234/&lt;case&gt;. Fractional milliseconds are rounded by the
        /// format.
        /// </summary>
        private string GetUUID(string caseNumber, string ipAddress)
        {
            string uuid = string.Empty;
            DateTime CurrentTime = DateTime.Now;
            DateTime BaseTime = DateTime.Parse("2016-01-01T00:00:00.00");
            TimeSpan ts = CurrentTime.Subtract(BaseTime);
            string timestampValue = ts.TotalMilliseconds.ToString("0000000000000");
            uuid = string.Format("{0}/{1}/{2}", ipAddress, timestampValue, caseNumber);

            return uuid;
        }

        /// <summary>
        /// Top-level export for one case. It resolves the case type, runs ExportCase, adds the
        /// mandatory-field checks when nothing else failed, attaches all errors to the package,
        /// writes debug files when enabled and sends a notification when errors exist. A locked
        /// record sets the status to Waiting. Any other exception is notified with the last reached
        /// step. In both of those cases the partly filled package is still returned.
        /// </summary>
        private DeliveryPackage GetPackage(string caseNumber, string submissionId, ref SubmissionStatus submissionStatus)
        {
            string serializedXml = string.Empty;
            List<ImportExportError> errorList = null;
            DateTime generatedDateTime = DateTime.Now;
            CaseType caseType = CaseType.None;
            DeliveryPackage package = new DeliveryPackage();
            string debugStep = "GetCaseType";
            // The case type is resolved outside the try, so a failure here propagates to the
            // caller unhandled.
            using (CaseNumberManager CNMClass = new CaseNumberManager(_quasaLin))
            {
                caseType = CNMClass.GetCaseType(caseNumber);
            }
            try
            {
                errorList = new List<ImportExportError>();
                package.SubmissionId = submissionId;

                debugStep = "ExportCase";
                ExportCase(caseNumber, caseType, out errorList, ref package, ref submissionStatus);
                debugStep += " (returned)";
                // A status of Rejected on return makes the method return null instead of a
                // package.
                if (submissionStatus == SubmissionStatus.Rejected)
                {
                    return null;
                }

                if (package.TransformedObjectData != null)
                {
                    debugStep = "Validate Known Required Fields";
                    // The four mandatory checks run only on a clean export with non-empty XML.
                    // This keeps them from repeating problems already reported.
                    if (errorList.Count == 0 && package.Errors.Count == 0 && !string.IsNullOrEmpty((string)package.TransformedObjectData))
                    {
                        CheckMandatoryElement("CourtCode", (string)package.TransformedObjectData, "OrganizationIdentification", "IdentificationID", ref errorList);
                        CheckMandatoryElement("Race", (string)package.TransformedObjectData, "", "PersonRaceText", ref errorList);
                        CheckMandatoryElement("Ethnicity", (string)package.TransformedObjectData, "", "PersonEthnicityText", ref errorList);
                        CheckMandatoryElement("Sex", (string)package.TransformedObjectData, "", "PersonSexCode", ref errorList);
                    }

                    generatedDateTime = DateTime.Now;
                    package.GeneratedDateTime = generatedDateTime;
                }
                package.ContentType = _ExportContentType;

                // errorList from ExportCase is merged into any errors the package already held.
                if (errorList.Count > 0)
                {
                    // Add what we have...
                    package.Errors.AddRange(errorList);
                }
                if (this._saveExportFiles && !string.IsNullOrEmpty(this._exportFolder))
                {
                    string erroFilename = this._exportFolder + caseNumber + "_errors.txt";

                    //-- Remove previous errors...
                    try
                    {
                        // The previous run's error file is deleted first, so a clean export leaves
                        // no stale _errors.txt behind. Delete failures are ignored.
                        File.Delete(erroFilename);
                    }
                    catch
                    {
                    }

                    // debugStep names the last stage reached; the general catch adds it to the
                    // failure notification.
                    debugStep = "WriteDebugFiles";
                    if (package.Errors.Count > 0)
                    {
                        using (ObjectSerializer objSer = new ObjectSerializer())
                        {
                            serializedXml = objSer.SerializeObjectToXML<List<ImportExportError>>(package.Errors);
                        }
                    }

                    //-- Generate debug files...
                    try
                    {
                        if (!(string.IsNullOrEmpty(serializedXml)))
                        {
                            File.WriteAllText(erroFilename, serializedXml);
                        }
                        File.WriteAllText(this._exportFolder + package.Name + "_export.xml", (string)package.TransformedObjectData);
                    }
                    catch (Exception e)
                    {
                        SendNotification(NotificationEventType.Error, "Unable to write Export File. " + e.ToString(), NotificationCaseType.Arrest, string.Empty, string.Empty);
                    }

                }

                // Runs only when no exception occurred; it notifies once if the package has errors
                // or no data.
                debugStep = "SendNotificationUponErrors";
                SendNotificationUponErrors(caseNumber, package);

            }
            catch (RecordLockedException e)
            {
                // A record lock is treated as temporary: the status becomes Waiting, the message
                // is kept and no notification is sent.
                _errorMessage = e.Message;
                submissionStatus = SubmissionStatus.Waiting;
            }
            catch (Exception e)
            {
                // Any message already stored, for example by GetCourtAgencyORI, is appended after
                // the debug step. It is then replaced by this exception's message.
                string furtherError = string.Empty;
                if (!string.IsNullOrEmpty(_errorMessage))
                {
                    furtherError = Environment.NewLine + _errorMessage;
                }
                _errorMessage = e.Message;
                SendNotification(NotificationEventType.Error, "Export of case " + caseNumber + " failed.  " + e.ToString() + Environment.NewLine + debugStep + furtherError, NotificationCaseType.Arrest, caseNumber, string.Empty);
            }

            return package;
        }

        /// <summary>
        /// When a parent element is named, the search is first narrowed to that element's value,
        /// then the child is looked up inside it. An empty result adds "'&lt;field&gt;' is
        /// required." to the list.
        /// </summary>
        private void CheckMandatoryElement(string fieldName, string xml, string parentElementName, string elementName, ref List<ImportExportError> errorList)
        {
            if (!string.IsNullOrWhiteSpace(parentElementName))
            {
                xml = MACJISWebServiceHelper.GetElementValue(xml, parentElementName);
            }
            if (MACJISWebServiceHelper.GetElementValue(xml, elementName) == "")
            {
                errorList.Add(new ImportExportError("'" + fieldName + "' is required."));
            }
        }

        /// <summary>
        /// Sets _errorMessage and sends one notification when the package has errors or carries
        /// neither object nor transformed data. If both conditions hold, the validation message
        /// wins because it is assigned last. Nothing is sent when neither holds.
        /// </summary>
        private void SendNotificationUponErrors(string caseNumber, DeliveryPackage package)
        {
            if ((package.TransformedObjectData == null && package.ObjectData == null) || package.Errors.Count > 0)
            {
                if (package.TransformedObjectData == null && package.ObjectData == null)
                {
                    _errorMessage = "Unable to stream out the data for " + caseNumber;
                }
                if (package.Errors.Count > 0)
                {
                    _errorMessage = "Validation errors exist for " + caseNumber;
                }
                if (!string.IsNullOrEmpty(_errorMessage))
                {
                    SendNotification(NotificationEventType.Error, "Export of case " + caseNumber + " failed.  " + _errorMessage, NotificationCaseType.Arrest, caseNumber, string.Empty);
                }
            }
        }

        /// <summary>
        /// Writes the generic XML as &lt;case&gt;_ZalveroDebug.xml in the export folder. A write
        /// failure is reported through SendNotification instead of being thrown.
        /// </summary>
        private void WriteDebugFilesToDisk(string caseNumber, string genericXml, string baseFilename)
        {
            try
            {
                File.WriteAllText(this._exportFolder + caseNumber + "_ZalveroDebug.xml", genericXml);
            }
            catch (Exception e)
            {
                SendNotification(NotificationEventType.Error, "WriteDebugFilesToDisk failed.  " + e.ToString(), NotificationCaseType.Arrest, string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// Converts a yyyyMMdd string to a DateTime by rearranging it to MM-dd-yyyy and parsing it
        /// exactly. Input shorter than 8 characters, or one that fails to parse, yields the default
        /// DateTime value.
        /// </summary>
        private DateTime ConvertDate(string thisDate)
        {
            if (thisDate.Length < 8)
            {
                return new DateTime();
            }
            else
            {
                //Convert Date
                string tempDate = thisDate.Substring(4, 2) + @"-" + thisDate.Substring(6, 2) + @"-" + thisDate.Substring(0, 4);
                DateTime myDate;
                string format = "MM-dd-yyyy";
                DateTime.TryParseExact(tempDate, format, null, System.Globalization.DateTimeStyles.None, out myDate);
                return myDate;
            }
        }

        /// <summary>
        /// Combines a yyyyMMdd date and an HHmm time into a DateTime with zero seconds. Any parse
        /// or range failure, including strings that are too short, gives null.
        /// </summary>
        private DateTime? ConvertDateTime(string thisDate, string thisTime)
        {
            DateTime? myDate;
            try
            {
                int year = int.Parse(thisDate.Substring(0, 4));
                int month = int.Parse(thisDate.Substring(4, 2));
                int day = int.Parse(thisDate.Substring(6, 2));
                int hour = int.Parse(thisTime.Substring(0, 2));
                int minute = int.Parse(thisTime.Substring(2, 2));

                int second = 0;

                myDate = new DateTime(year, month, day, hour, minute, second);
            }
            catch
            {
                myDate = null;
            }

            return myDate;
        }

        /// <summary>
        /// Splits the validator report on carriage returns and turns each non-blank line into an
        /// error with id -1 and field "(XSD)". A report with \r\n line ends leaves a leading \n on
        /// each later description.
        /// </summary>
        private List<ImportExportError> GetXsdErrorList(string validationReportFromXsd)
        {
            List<ImportExportError> rtnData = new List<ImportExportError>();
            if (!string.IsNullOrEmpty(validationReportFromXsd.Trim()))
            {

                string[] arrErrorList = validationReportFromXsd.Split(new string[] { "\r" }, StringSplitOptions.None);
                foreach (string oneLine in arrErrorList)
                {
                    if (!string.IsNullOrEmpty(oneLine.Trim()))
                    {
                        ImportExportError thisError = new ImportExportError();
                        thisError.ErrorId = "-1";
                        thisError.ErrorDescription = oneLine;
                        thisError.ErrorField = "(XSD)";
                        thisError.ErrorLocation = "";
                        rtnData.Add(thisError);
                    }
                }
            }
            return rtnData;
        }

        /// <summary>
        /// Returns the current local time shifted by the given days, hours and minutes.
        /// </summary>
        private DateTime IncrementBy(int days, int hrs, int mins)
        {
            DateTime now = DateTime.Now;
            TimeSpan increment = new TimeSpan(days, hrs, mins, 0);
            DateTime result = now.Add(increment);
            return result;
        }

        /// <summary>
        /// Adds the given number of minutes to the current time and returns the result as the
        /// platform's date and time strings. IncrementBy is called separately for the time and for
        /// the date.
        /// </summary>
        private void ZALVERODateTimeIncrementBy(int mins, ref string zalveroDate, ref string zalveroTime)
        {
            zalveroTime = QuaveVik.Zalvero.Common.DateTimeHelper.ConvertToZalveroTime(IncrementBy(0, 0, mins));
            zalveroDate = QuaveVik.Zalvero.Common.DateTimeHelper.ConvertToZalveroDate(IncrementBy(0, 0, mins));
        }

        /// <summary>
        /// Formats a yyyyMMdd date and HHmm time with the "f" pattern, a long date with a short
        /// time in the current culture. Any failure returns an empty string.
        /// </summary>
        private string ConvertZalveroDateTime(string zalveroDate, string zalveroTime)
        {
            string retVal = string.Empty;
            try
            {
                int year = Convert.ToInt32(zalveroDate.Substring(0, 4));
                int month = Convert.ToInt32(zalveroDate.Substring(4, 2));
                int day = Convert.ToInt32(zalveroDate.Substring(6, 2));
                int hour = Convert.ToInt32(zalveroTime.Substring(0, 2));
                int minute = Convert.ToInt32(zalveroTime.Substring(2, 2));

                DateTime returnDt = new DateTime(year, month, day, hour, minute, 0);
                retVal = returnDt.ToString("f");
            }
            catch (Exception)
            {
            }

            return retVal;
        }

        /// <summary>
        /// Looks up an outgoing translation for API MCC in the given TRANCODE table. The record key
        /// is built from the table name, our code and the primary-outgoing flag "Y". TheirCode is
        /// returned when the record is found, otherwise an empty string.
        /// </summary>
        private string GetAPITranslationValue(string TableName, string codeToTranslate)
        {
            string translationResult = string.Empty;
            using (TranCodeDALC thisDALC = new TranCodeDALC(_quasaLin.DataFilePath("TRANCODE"), " ", true, BtrFileMode.Normal, -1, " "))
            {
                TranCode tempTranCode = new TranCode();
                tempTranCode.AutoTrimFields = true;
                tempTranCode.ForApi = "MCC";
                tempTranCode.Table = TableName;
                tempTranCode.YourCode = codeToTranslate;
                tempTranCode.PrimaryGoingOutYN = "Y";
                if (thisDALC.Get(ref tempTranCode, 1) == true)
                {
                    translationResult = tempTranCode.TheirCode;
                }
            }

            return translationResult;
        }

        private string GetIPAddress()
        {
            string localIP = string.Empty;
            try
            {
                // Looks for a non-loopback IPv4 address. The break only leaves the inner loop, so
                // each later interface that has such an address overwrites the earlier one, and
                // the result is the first such address of the last qualifying interface. No
                // address found leaves the result empty.
                foreach (System.Net.NetworkInformation.NetworkInterface thisLocalInterface in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
                {
                    foreach (System.Net.NetworkInformation.IPAddressInformation ipInfo in thisLocalInterface.GetIPProperties().UnicastAddresses)
                    {
                        if (ipInfo.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                        {
                            if (!System.Net.IPAddress.IsLoopback(ipInfo.Address))
                            {
                                localIP = ipInfo.Address.ToString();
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                SendNotification(NotificationEventType.Error, "GetIPAddress failed.  " + e.ToString(), NotificationCaseType.Arrest, string.Empty, string.Empty);
                localIP = "1.1.1.1";
            }
            return localIP;
        }
    }
}
