using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.Xsl;
using System.Xml;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Jms;
using QuaveVik.Zalvero.Rms.Arrest;
using QuaveVik.Zalvero.Xslt;

namespace QuaveVik.Zalvero.Export.SagemMorpho.Plugin
{
    /// <summary>
    /// MORPHO export transformation
    /// </summary>
    public class Main : IExport
    {
        #region private member variables
        private string _exportPluginId = string.Empty;
        private string _pluginDescription = string.Empty;
        private DataDirectionType _dataDirection;
        private string _systemId = string.Empty;
        private string _errorMessage = string.Empty;
        private Common.DataAccess.DBHelper _dbHelper;
        private bool _debugMode = false;
        private string _debugFolder = string.Empty;
        private bool _useVB6Logging = false;

        private SubmissionType _submissionType;
        private SubmissionStatus _submissionSuccessStatus;
        private ExportServicePluginSettings _pluginSettings;
        private ExportDeliveryMethod _deliveryMethod;
        private List<ExportDeliveryMethod> _deliveryMethodList;
        private int _submissionThrottleValue = -1;

        private SortedDictionary<string, ImportExportSetting> _settings;
        private List<string> _editableSettings;

        private bool _deliverPackageInternally = false;
        private bool _saveExportFiles = false;
        private string _exportFolder = string.Empty;
        private string _xsltFolder = string.Empty;
        private string _xsltFolderPath = string.Empty;
        private const string _XsltWorkFolderToken = "[WORK_FOLDER_PATH]";

        private QuasaLin _quasaLin;
        private string _xslTransform = string.Empty;
        private string _xslBusinessRules = string.Empty;
        private string _xsdDataSchema = string.Empty;



        XslCompiledTransform _zalveroToStateXslTransform;
        XslCompiledTransform _stateValidationXslTransform;
        private InterfacePoller _interfacePoller;

        #endregion

        #region public member variables

        #endregion
        #region private Sagem Morpho member variables
        private const string _XsltFile = "Main.xslt";
        private const string _XsdFile = "";
        private const string _XsdNamespace = "";
        private const string _ValidationXslFile = "";

        private const string _ExportContentType = "application/octet-stream";
        private const string _ExportFileExtension = ".eft";

        /// <summary>
        /// Code page 28591 (ISO-8859-1) maps each byte 0–255 to one character and back. This lets
        /// image bytes be carried inside a string and written out unchanged, and makes string
        /// lengths equal byte lengths in the record length fields.
        /// </summary>
        private System.Text.Encoding _characterEncoding = System.Text.Encoding.GetEncoding(28591);

        private string _xsltSubFolder = string.Empty;

        /// <summary>
        /// These marker sequences stand in for the 0x1C–0x1F separators, which the XSLT output
        /// cannot hold. They are swapped for the real characters in ReplaceSeparatorTags.
        /// </summary>
        private string _fileSeparatorTag = ((char)0xfb).ToString() + "FS" + ((char)0xfb).ToString();
        private string _groupSeparatorTag = ((char)0xfb).ToString() + "GS" + ((char)0xfb).ToString();
        private string _recordSeparatorTag = ((char)0xfb).ToString() + "RS" + ((char)0xfb).ToString();
        private string _unitSeparatorTag = ((char)0xfb).ToString() + "US" + ((char)0xfb).ToString();
        private string _fileContentTag = ((char)0xfb).ToString() + "CNT" + ((char)0xfb).ToString();
        /// <summary>
        /// An image tag is 0xFB, "IMAGE:", the file name, then a closing 0xFB. The file name
        /// therefore cannot contain 0xFB.
        /// </summary>
        private string _imageContentStartTag = ((char)0xfb).ToString() + "IMAGE:";
        private string _imageContentEndTag = ((char)0xfb).ToString();

        private string _fileSeparator = ((char)0x1c).ToString();
        private string _groupSeparator = ((char)0x1d).ToString();
        private string _recordSeparator = ((char)0x1e).ToString();
        private string _unitSeparator = ((char)0x1f).ToString();
        #endregion
        #region IExport test
        /// <summary>
        /// Informs the host that a notification needs to be generated
        /// </summary>
        public event SendNotificationEventHandler SendNotification;
        #endregion
        #region IPlugin Members

        /// <summary>
        /// Plugin Identification string
        /// </summary>
        /// <returns>Plugin ID</returns>
        public string PluginId
        {
            get { return _exportPluginId; }
        }

        /// <summary>
        /// Plugin Description
        /// </summary>
        /// <returns>Description</returns>
        public string Description
        {
            get { return _pluginDescription; }
        }

        /// <summary>
        /// Plugin Data Direction
        /// </summary>
        /// <returns>Data Direction (Import, Export, or Both)</returns>
        public DataDirectionType DataDirection
        {
            get { return _dataDirection; }
        }

        /// <summary>
        /// Zalvero System
        /// </summary>
        /// <returns>RMS or JMS</returns>
        public string ZalveroSystem
        {
            get
            {
                return _systemId;

            }
            set
            {
                _systemId = value;
            }
        }

        /// <summary>
        /// Error Message Description
        /// </summary>
        /// <returns>Error Description</returns>
        public string ErrorMessage
        {
            get { return _errorMessage; }
        }

        /// <summary>
        /// Plugin database helper
        /// </summary>
        /// <returns></returns>
        public Common.DataAccess.DBHelper DatabaseHelper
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
        public string DebugFolder
        {
            get
            {
                return _debugFolder;
            }
            set
            {
                _debugFolder = value;
                // A trailing backslash is added because file names are appended directly.
                // Assigning null throws here.
                if (!_debugFolder.EndsWith(@"\"))
                {
                    _debugFolder = _debugFolder + @"\";
                }
            }
        }

        public bool UseVB6Logging
        {
            get { return _useVB6Logging; }
            set { _useVB6Logging = value; }
        }

        /// <summary>
        /// Initialize the export
        /// </summary>
        /// <param name="environment">ZALVERO Environment</param>
        public void Initialize(QuasaLin environment)
        {
            Initialize(environment, false);
        }

        public void Initialize(QuasaLin environment, bool startInterfacePoller)
        {
            // The system id must be set before CustomInitialization, because the settings lookup
            // there is keyed by ZalveroSystem. For any system other than Case or Jail, it stays
            // empty.
            _quasaLin = environment;
            switch (_quasaLin.CurrentSystem)
            {
                case QuaveVik.Zalvero.Common.Enumerations.ZalveroSystem.Rms:
                    _systemId = "RMS";
                    break;
                case QuaveVik.Zalvero.Common.Enumerations.ZalveroSystem.Jms:
                    _systemId = "JMS";
                    break;
                default:
                    break;
            }

            if (startInterfacePoller)
            {
                _interfacePoller = new InterfacePoller(_quasaLin);
                _interfacePoller.InterfaceType = QuaveVik.Zalvero.Business.Common.InterfaceStatus.enInterfaceType.enitExportService;
                using (AssemblyInfo ass = new AssemblyInfo(System.Reflection.Assembly.GetExecutingAssembly()))
                {
                    _interfacePoller.InterfaceVersion = ass.FileVersion;
                }
            }

            // This replaces any helper assigned through DatabaseHelper before Initialize.
            _dbHelper = new QuaveVik.Zalvero.Common.DataAccess.DBHelper(_quasaLin);
            // CustomInitialization sets _xsltFolderPath, so it must run before LoadXmlFiles. Its
            // licence or settings failures abort Initialize before any XSLT is loaded.
            CustomInitialization();

            //Load Xml
            LoadXmlFiles();

            //Initialize the State Transformation XSLT
            _zalveroToStateXslTransform = new XslCompiledTransform();
            // document() is disabled and embedded script is enabled. The resolver allows includes
            // and imports in the stylesheet to be loaded.
            _zalveroToStateXslTransform.Load(new XmlTextReader(new System.IO.StringReader(_xslTransform)), new XsltSettings(false, true), new XmlUrlResolver());

            if (!String.IsNullOrEmpty(_xslBusinessRules))
            {
                _stateValidationXslTransform = new XslCompiledTransform();
                _stateValidationXslTransform.Load(new XmlTextReader(new System.IO.StringReader(_xslBusinessRules)), new XsltSettings(), new XmlUrlResolver());
            }

            if (startInterfacePoller)
            {
                // The poller reports Enabled only after the stylesheets have compiled, so a load
                // failure throws before the timer starts.
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enISActive);
                _interfacePoller.StartTimer();
            }
        }
        #endregion

        #region IExport Members

        /// <summary>
        /// Export the Package
        /// </summary>
        public event ExportResultEventHandler ExportResults;

        /// <summary>
        /// The submission type to use for this export.
        /// </summary>
        public SubmissionType ExportSubmissionType
        {
            get { return _submissionType; }
        }

        /// <summary>
        /// The logical success status to use on the submission record.
        /// Generally, this should be one of two values:
        ///      SubmissionStatus.Accepted
        ///      SubmissionStatus.Success
        /// Use SubmissionStatus.Success if the result is instantaneous
        /// (for instance with file exports), and
        /// SubmissionStatus.Accepted if the result requires a second
        /// round trip to verify success (for instance with NIBRS IBR exports).
        /// This will be used on insert into submissions.
        /// </summary>
        public SubmissionStatus SuccessStatus
        {
            get { return _submissionSuccessStatus; }
        }

        /// <summary>
        /// The plugin settings.
        /// </summary>
        public ExportServicePluginSettings PluginSettings
        {
            get { return _pluginSettings; }
        }

        /// <summary>
        /// The delivery method to use.
        /// </summary>
        public ExportDeliveryMethod DeliveryMethod
        {
            get { return _deliveryMethod; }
            set { _deliveryMethod = value; }
        }

        /// <summary>
        /// The set of delivery methods available for this export type
        /// </summary>
        public List<ExportDeliveryMethod> DeliveryMethodsAvailable
        {
            get { return _deliveryMethodList; }
        }

        /// <summary>
        /// The alloted throttle value in seconds.  Returns -1 if not supported by the exporter.
        /// </summary>
        public int SubmissionThrottleValue
        {
            get { return _submissionThrottleValue; }
        }

        /// <summary>
        /// The private crosswalk settings of the exporter.  Any keys that need to be configured should
        /// be defined in the constructor of the IExport, and the IExport settings should be stored in
        /// the IExportSettings.
        /// </summary>
        public SortedDictionary<string, ImportExportSetting> Settings
        {
            get { return _settings; }
        }

        /// <summary>
        /// The list of editable keys of the crosswalk settings that should be displayed in the plugin manager.
        /// </summary>
        public List<string> EditableSettings
        {
            get { return _editableSettings; }
        }

        /// <summary>
        /// Indicates whether the export package should be internally delivered.
        /// </summary>
        public bool DeliverPackageInternally
        {
            get { return _deliverPackageInternally; }
        }

        /// <summary>
        /// Indicates whether the plugin should save its files (possibly in a manner specific to the export type)
        /// instead of having the service save them in General Saved Data.
        /// </summary>
        public bool SaveExportFiles
        {
            get { return _saveExportFiles; }
            set { _saveExportFiles = value; }
        }

        /// <summary>
        /// The specific location to save the exported files.  The service will set this to its General Saved
        /// Data folder by default, however the value can be changed.  This value has no impact if SaveExportFiles
        /// is false.
        /// </summary>
        public string ExportFolder
        {
            get { return _exportFolder; }
            set
            {
                _exportFolder = value;
                // A trailing backslash is added because file names are appended directly.
                // Assigning null throws here.
                if (!_exportFolder.EndsWith(@"\"))
                {
                    _exportFolder = _exportFolder + @"\";
                }
            }
        }

        /// <summary>
        /// This must be set before Initialize to take effect, and must end with a backslash because
        /// file names are appended directly to it.
        /// </summary>
        public string XsltFolder
        {
            set
            {
                _xsltFolder = value;
            }
        }

        /// <summary>
        /// Do the export
        /// </summary>
        /// <param name="caseNumber">Case Number to Export</param>
        /// <returns>A delivery package.</returns>
        public DeliveryPackage Export(string caseNumber)
        {
            return GetPackage(caseNumber);
        }

        /// <summary>
        /// Perform the export.
        /// </summary>
        /// <param name="caseNumber">The case number to export.</param>
        /// <param name="submissionId">The submission record id to be used for this export (if applicable).  May
        /// be null or empty if the exporter does not require records in the submissions table.</param>
        /// <param name="submissionStatus">Out parameter.  The status of the export.  See notes on SuccessStatus
        /// for acceptable options.</param>
        /// <returns>A delivery package.</returns>
        public DeliveryPackage Export(string caseNumber, string submissionId, ref SubmissionStatus submissionStatus)
        {
            // Processing: the export service then delivers the package itself (its MORPHO file/FTP delivery).
            submissionStatus = SubmissionStatus.Processing;
            return this.Export(caseNumber);
        }

        /// <summary>
        /// Perform the export using a normal submit record.  This will be called only if the exporter requires
        /// additional assistance or data from the service that created the record.  It conforms to the Submit
        /// interface used in other places, and should be used when the additional assistance is required before
        /// data can be retrieved from the interface.
        /// </summary>
        /// <param name="submission">The submit record.</param>
        /// <param name="submissionStatus">Out parameter.  The status of the export.  See notes on SuccessStatus
        /// for acceptable options.</param>
        /// <returns>A delivery package.</returns>
        public DeliveryPackage ExportWithSubmit(QuaveVik.Zalvero.Common.Objects.Submit submission, ref SubmissionStatus submissionStatus)
        {
            return null;
        }

        /// <summary>
        /// Retrieve a list of errors resulting from running the export.
        /// </summary>
        /// <param name="caseNumber">The case number the errors relate to.</param>
        /// <returns>A list of ImportExportError objects</returns>
        public List<ImportExportError> GetErrors(string caseNumber)
        {
            // This runs the whole export again, including file writes and notifications, just to
            // return its errors.
            return GetPackage(caseNumber).Errors;
        }

        /// <summary>
        /// Deliver the package using the delivery method (allows for alternate delivery in the case that the delivery type is "Other")
        /// </summary>
        /// <param name="package">Package to deliver.</param>
        /// <param name="method">Delivery method.</param>
        /// <param name="errorMessage">Reference string.  If the deliver fails, errorMessage contains the reason for the failure.</param>
        /// <returns>True if successful, false if not.</returns>
        public bool DeliverPackage(DeliveryPackage package, ExportDeliveryMethod method, ref string errorMessage)
        {
            throw new NotImplementedException();
        }
        #endregion
        #region Sagem Morpho Methods

        /// <summary>
        /// Main plug-in file
        /// </summary>
        public Main()
        {
            _exportPluginId = "MORPHO";
            _pluginDescription = "Export of demographics to Sagem Morpho";
            _dataDirection = DataDirectionType.Export;

            _submissionType = QuaveVik.Zalvero.Common.Enumerations.Submissions.SubmissionType.Fingerprint;
            _submissionSuccessStatus = SubmissionStatus.Success;
            _deliverPackageInternally = false;

            // These key names must match the ones read in CustomInitialization and listed in
            // _editableSettings.
            SortedDictionary<string, ImportExportSetting> temp = new SortedDictionary<string, ImportExportSetting>
                    {
                        { "UncExportPath", new ImportExportSetting(string.Empty, typeof(string)) },
                        { "FtpServerAddress", new ImportExportSetting(string.Empty, typeof(string)) },
                        { "FtpUsername", new ImportExportSetting(string.Empty, typeof(string)) },
                        { "FtpPassword", new ImportExportSetting(string.Empty, typeof(string)) },
                        { "SendPhotosToLivescanDevice", new ImportExportSetting(string.Empty, typeof(bool)) }
                    };
            _editableSettings = new List<string>();
            _editableSettings.Add("UncExportPath");
            _editableSettings.Add("FtpServerAddress");
            _editableSettings.Add("FtpUsername");
            _editableSettings.Add("FtpPassword");
            _editableSettings.Add("SendPhotosToLivescanDevice");

            _deliveryMethodList = new List<ExportDeliveryMethod>();
            ExportDeliveryMethod tempMethod = new ExportDeliveryMethod();
            tempMethod.Type = ExportDeliveryType.FileDelivery;
            tempMethod.Settings = new FileSettings();
            _deliveryMethodList.Add(tempMethod);
            tempMethod = null;

            tempMethod = new ExportDeliveryMethod();
            tempMethod.Type = ExportDeliveryType.FtpDelivery;
            tempMethod.Settings = new FtpSettings();
            _deliveryMethodList.Add(tempMethod);
            tempMethod = null;
            _settings = new SortedDictionary<string, ImportExportSetting>(temp);

        }

        /// <summary>
        /// Custom Initialization
        /// </summary>
        private void CustomInitialization()
        {
            //Get License
            string zalveroRegString = string.Empty;

            switch (_quasaLin.CurrentSystem)
            {
                case QuaveVik.Zalvero.Common.Enumerations.ZalveroSystem.Rms:
                    zalveroRegString = _quasaLin.Depart.ZALVERORegString;
                    // The XSLT folder is chosen by plugin id and agency state.
                    _xsltSubFolder = _exportPluginId + @"\" + _quasaLin.Depart.State + @"\";
                    break;
                case QuaveVik.Zalvero.Common.Enumerations.ZalveroSystem.Jms:
                    zalveroRegString = _quasaLin.JDepart.ZALVERORegString;
                    _xsltSubFolder = _exportPluginId + @"\" + _quasaLin.JDepart.State + @"\";
                    break;
                default:
                    break;
            }

            _xsltFolderPath = @"DotNet\Exporter\" + _xsltSubFolder;

            using (LicenseManager lic = new LicenseManager(_quasaLin))
            {
                lic.SystemCode = EnumExtensions.GetAttribute<ZalveroSystem>(PerformEnumerationAttributeField.Code, _quasaLin.CurrentSystem);
                using (ZALVERORegistration reg = new ZALVERORegistration(zalveroRegString))
                {
                    lic.SerialNumber = reg.RegistrationNumber;
                }

                // A licence failure throws with the licence manager's message and stops
                // initialization.
                if (!lic.ProcessLicense(LicenseType.enSagentLic))
                {
                    throw new System.Exception(lic.ErrorMsg);
                };
            }

            // Settings are keyed by plugin id and system id. An empty result means the plugin was
            // never configured.
            string xmlSettings = _dbHelper.GetSetting(this.PluginId, this.ZalveroSystem, "#AGENCY", "#CURRENT AGENCY#");

            if (!String.IsNullOrEmpty(xmlSettings))
            {
                try
                {
                    _pluginSettings = new ExportServicePluginSettings(this, xmlSettings);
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

            _pluginSettings = new ExportServicePluginSettings(this, xmlSettings);
            // The settings object writes into the same dictionary exposed through Settings, so the
            // values copied below are visible there and to GetDictionarySetting.
            _pluginSettings.SettingsDictionary = _settings;

            _pluginSettings.SetDictionarySetting("UncExportPath", _pluginSettings.DynamicSettings.PluginSettingsCollection["UncExportPath"].Value);
            _pluginSettings.SetDictionarySetting("FtpServerAddress", _pluginSettings.DynamicSettings.PluginSettingsCollection["FtpServerAddress"].Value);
            _pluginSettings.SetDictionarySetting("FtpUsername", _pluginSettings.DynamicSettings.PluginSettingsCollection["FtpUsername"].Value);
            _pluginSettings.SetDictionarySetting("FtpPassword", _pluginSettings.DynamicSettings.PluginSettingsCollection["FtpPassword"].Value);
            _pluginSettings.SetDictionarySetting("SendPhotosToLivescanDevice", _pluginSettings.DynamicSettings.PluginSettingsCollection["SendPhotosToLivescanDevice"].Value);

            _deliveryMethod = new ExportDeliveryMethod();
            _deliveryMethod.Type = _pluginSettings.CommonSettings.DeliveryType;
            switch (_deliveryMethod.Type)
            {
                case ExportDeliveryType.FileDelivery:
                    FileSettings fileSettings = new FileSettings();
                    fileSettings.ServerFolder = _pluginSettings.GetDictionarySetting<string>("UncExportPath");
                    _deliveryMethod.Settings = fileSettings;
                    break;
                case ExportDeliveryType.FtpDelivery:
                    FtpSettings ftpSettings = new FtpSettings();
                    ftpSettings.ServerIP = _pluginSettings.GetDictionarySetting<string>("FtpServerAddress");
                    ftpSettings.User = _pluginSettings.GetDictionarySetting<string>("FtpUsername");
                    ftpSettings.Password = _pluginSettings.GetDictionarySetting<string>("FtpPassword");
                    _deliveryMethod.Settings = ftpSettings;
                    break;

                default:
                    // Only file export and FTP upload are supported, matching
                    // DeliveryMethodsAvailable. Any other configured type stops initialization.
                    throw new NotImplementedException("Plugin Delivery Method not set.");

            }
        }

        /// <summary>
        /// Get the Package
        /// </summary>
        /// <param name="caseNumber"></param>
        /// <returns></returns>
        private DeliveryPackage GetPackage(string caseNumber)
        {
            DeliveryPackage package = new DeliveryPackage();
            string transformedData = string.Empty;
            string exportFileName = string.Empty;
            string exportFileString = string.Empty;
            List<ImportExportError> ErrorList = null;
            CaseType caseType = CaseType.None;
            using (QuaveVik.Zalvero.Business.Common.CaseNumberManager cnm = new Business.Common.CaseNumberManager(_quasaLin))
            {
                // This lookup runs outside the try, so its exceptions reach the caller instead of
                // producing a notification.
                caseType = cnm.GetCaseType(caseNumber);
            }
            try
            {
                string[] fileName = caseNumber.Split(new char[] { '-' });
                // The file name is the part after the first '-', padded to ten digits. For
                // example, "AB-1234" gives "0000001234.eft". Longer parts are not truncated. A
                // case number without '-' throws here, and the catch below turns that into a
                // notification.
                exportFileName = fileName[1].PadLeft(10, '0') + _ExportFileExtension;
                package.Name = exportFileName;
                package.PerformCaseNumber = caseNumber;
                package.PerformCaseType = caseType;

                ExportCase(caseNumber, caseType, package.Name, out transformedData, out ErrorList);
                // An empty transformation leaves package.Data null, which is reported below as a
                // streaming failure.
                if (!string.IsNullOrEmpty(transformedData))
                {
                    using (FileHelper fh = new FileHelper())
                    {
                        package.Data = fh.WriteStringToStream(transformedData, _characterEncoding);
                    }
                }

                package.ContentType = _ExportContentType;

                package.Errors = ErrorList;


                if (_saveExportFiles && !string.IsNullOrEmpty(_exportFolder))
                {
                    // The error file from an earlier run is removed first, so a clean export
                    // leaves no stale error file behind. Failures to delete it are ignored.
                    string xsdExportPath = _exportFolder + caseNumber + "_errors.txt";
                    if (System.IO.File.Exists(xsdExportPath))
                    {
                        try
                        {
                            System.IO.File.Delete(xsdExportPath);
                        }
                        catch
                        {

                        }
                    }

                    if (package.Errors.Count > 0)
                    {
                        using (ObjectSerializer objSer = new ObjectSerializer())
                        {
                            exportFileString = objSer.SerializeObjectToXML(package.Errors);
                        }
                        using (FileHelper fileHelper = new FileHelper())
                        {
                            fileHelper.OverwriteFile(xsdExportPath, exportFileString);
                        }
                    }
                }

                // When both conditions hold, the validation message is assigned last, so it is the
                // one sent.
                if (package.Data == null || package.Errors.Count > 0)
                {
                    if (package.Data == null)
                    {
                        _errorMessage = "Unable to stream out the data for " + caseNumber;
                    }

                    if (package.Errors.Count > 0)
                    {
                        _errorMessage = "Validation errors exist for " + caseNumber;
                    }

                    // SendNotification is raised without a null check, so the host must subscribe
                    // before exporting.
                    SendNotification(NotificationEventType.Error, "Export of case " + caseNumber + " failed.  " + this._errorMessage, NotificationCaseType.System, caseNumber, string.Empty);
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                // The notification carries the full exception text, but ErrorMessage keeps only
                // the message.
                SendNotification(NotificationEventType.Error, "Export of case " + caseNumber + " failed.  " + ex.ToString(), NotificationCaseType.System, caseNumber, string.Empty);
            }

            return package;
        }

        /// <summary>
        /// Export the case
        /// </summary>
        /// <param name="caseNumber"></param>
        /// <param name="caseType"></param>
        /// <param name="transformedData"></param>
        /// <param name="errorList"></param>
        private void ExportCase(string caseNumber, CaseType caseType, string packageName, out string transformedData, out List<ImportExportError> errorList)
        {
            transformedData = string.Empty;
            errorList = new List<ImportExportError>();
            string agencyOri = string.Empty;
            string generatedDateTime = string.Empty;
            string genericXml = string.Empty;

            switch (caseType)
            {
                case CaseType.Arrest:
                    // Only arrest and jail cases are exported. Any other type adds one error and
                    // leaves transformedData empty.
                    genericXml = GetGenericArrestCase(caseNumber, out agencyOri, out generatedDateTime);
                    break;
                case CaseType.Jail:
                    genericXml = GetGenericJailCase(caseNumber, out agencyOri, out generatedDateTime);
                    break;
                default:
                    ImportExportError noTransactions = new ImportExportError("Export of " + EnumExtensions.GetAttribute<CaseType>(PerformEnumerationAttributeField.Code, caseType) + " has not been implemented.");
                    errorList.Add(noTransactions);
                    return;
            }

            transformedData = GetTransformedCaseData(genericXml);

            WriteDebugFilesToDisk(caseNumber, genericXml, transformedData, packageName);


            if (_xsdDataSchema != null && _xsdDataSchema != string.Empty && transformedData != null && transformedData != string.Empty)
            {
                XsdValidator xsdValidator = new XsdValidator();
                string validationReportFromXsd = xsdValidator.ValidateXmlToXsd(transformedData, this._xsltFolder, _XsdFile);
                errorList.AddRange(GetXsdErrorList(validationReportFromXsd));
            }
        }

        /// <summary>
        /// Run the transformation to get the transformed data
        /// </summary>
        /// <param name="genericXml"></param>
        /// <returns></returns>
        private string GetTransformedCaseData(string genericXml)
        {
            string transformedXml = string.Empty;
            using (Transform transform = new Transform())
            {
                transformedXml += transform.Execute(genericXml, _zalveroToStateXslTransform);
            }

            // Separators and images are inlined before image records are removed and lengths
            // added. Lengths must be computed on the final text.
            transformedXml = ReplaceSeparatorTags(transformedXml);

            // Toss the image records if the setting is turned off
            if (!_pluginSettings.GetDictionarySetting<bool>("SendPhotosToLivescanDevice"))
            {
                // Image bytes have already been inlined at this point. Removing them here, before
                // AddSpecialNISTFields, keeps them out of the content field and the length fields.
                transformedXml = RemoveImageRecords(transformedXml);
            }

            // Add the content and record length fields
            transformedXml = AddSpecialNISTFields(transformedXml);

            return transformedXml;
        }

        private List<ImportExportError> GetXsdErrorList(string validationReportFromXsd)
        {
            List<ImportExportError> xsdErrorList = new List<ImportExportError>();

            if (validationReportFromXsd != "")
            {
                // Only "\r" is split on. Blank or whitespace-only pieces are skipped, and any "\n"
                // stays attached to the next description.
                string[] xsdErrors = validationReportFromXsd.Split(new string[] { "\r" }, StringSplitOptions.None);
                foreach (string xsdError in xsdErrors)
                {
                    if (xsdError.Trim().Length > 0)
                    {
                        ImportExportError ieError = new ImportExportError();
                        ieError.ErrorId = "-1";
                        ieError.ErrorDescription = xsdError;
                        ieError.ErrorField = "(XSD)";
                        ieError.ErrorLocation = "";
                        xsdErrorList.Add(ieError);
                    }
                }
            }

            return xsdErrorList;
        }

        private void LoadXmlFiles()
        {
            //If _xsltFolder has not been set, use the default folder
            if (_xsltFolder == string.Empty)
            {
                // CmnFilesPath is concatenated directly, so it must end with a path separator. The
                // default folder is "DotNet\Exporter\MORPHO\<state>\" under it.
                _xsltFolder = _quasaLin.CmnFilesPath + _xsltFolderPath;
            }

            using (FileHelper fileHelper = new FileHelper())
            {
                //XSLT
                _xslTransform = fileHelper.ReadFile(_xsltFolder + _XsltFile);
                // An empty read is reported as a missing file.
                if (_xslTransform == string.Empty)
                {
                    throw new System.Exception(_exportPluginId + " transformation file (" + _XsltFile + ") must be in folder " + _xsltFolder);
                }

                //XSLT
                _xslTransform = _xslTransform.Replace(_XsltWorkFolderToken, _xsltFolder);

                //XSD
                if (_XsdFile != "")
                {
                    _xsdDataSchema = fileHelper.ReadFile(_xsltFolder + _XsdFile);
                    if (_xsdDataSchema == string.Empty)
                    {
                        throw new System.Exception(_exportPluginId + " schema file (" + _XsdFile + ") must be in folder " + _xsltFolder);
                    }
                }

                //validation
                if (_ValidationXslFile != "")
                {
                    _xslBusinessRules = fileHelper.ReadFile(_xsltFolder + _ValidationXslFile);
                    if (_xslBusinessRules == string.Empty)
                    {
                        throw new System.Exception(_exportPluginId + " validation file (" + _ValidationXslFile + ") must be in folder " + _xsltFolder);
                    }
                }
            }
        }

        /// <summary>
        /// Write debug files to disk
        /// </summary>
        /// <param name="caseNumber"></param>
        /// <param name="genericXml"></param>
        /// <param name="transformedXml"></param>
        /// <param name="exportFilename"></param>
        private void WriteDebugFilesToDisk(string caseNumber, string genericXml, string transformedXml, string exportFilename)
        {
            using (FileHelper fileHelper = new FileHelper())
            {
                if (_saveExportFiles && !string.IsNullOrEmpty(_exportFolder))
                {
                    fileHelper.OverwriteFile(_exportFolder + caseNumber + "_Zalvero.xml", genericXml);
                }

                if (_saveExportFiles && !string.IsNullOrEmpty(_exportFolder))
                {
                    // The file carries the package name, so a later export with the same number
                    // overwrites it. These files are written before validation, whether or not
                    // errors follow.
                    fileHelper.OverwriteFile(_exportFolder + exportFilename, transformedXml);
                }
            }
        }

        #region get arrest case
        /// <summary>
        /// Get generic arrest case
        /// </summary>
        /// <param name="caseNumber"></param>
        /// <param name="agencyOri"></param>
        /// <param name="generatedDateTime"></param>
        /// <returns></returns>
        private string GetGenericArrestCase(string caseNumber, out string agencyOri, out string generatedDateTime)
        {
            string genericCaseXml = string.Empty;
            ArrestExportReport genericArrestExport = GetArrestExport(caseNumber);
            string genericArrestXml = GetGenericArrestXml(genericArrestExport);
            // The ORI must have at least seven characters, or Substring throws.
            agencyOri = genericArrestExport.AgencyORI.Substring(4, 3);
            generatedDateTime = DateTimeHelper.ConvertToZalveroDateTime(genericArrestExport.GeneratedDateTime);

            return genericArrestXml;
        }
        /// <summary>
        /// Get arrest export
        /// </summary>
        /// <param name="caseNumber"></param>
        /// <returns></returns>
        private ArrestExportReport GetArrestExport(string caseNumber)
        {
            ArrestExportReport exportReport = new ArrestExportReport(GetArrestCaseReport(caseNumber));
            return exportReport;
        }
        /// <summary>
        /// Get arrest case report
        /// </summary>
        /// <param name="caseNumber"></param>
        /// <returns></returns>
        private QuaveVik.Zalvero.Rms.Arrest.Objects.ArrestReport GetArrestCaseReport(string caseNumber)
        {
            QuaveVik.Zalvero.Rms.Arrest.Objects.ArrestReport caseReport;
            using (ArrestReportExtractor arrestExtractor = new ArrestReportExtractor(this._quasaLin, _submissionType, true))
            {
                caseReport = arrestExtractor.GetArrestData(caseNumber, false, "", "", false, true);
            }
            return caseReport;
        }
        /// <summary>
        /// Get generic arrest xml
        /// </summary>
        /// <param name="export"></param>
        /// <returns></returns>
        private string GetGenericArrestXml(ArrestExportReport export)
        {
            // A report with no case number yields null XML instead of serialized data.
            if (export.ArrestReport.CaseNumber == null || export.ArrestReport.CaseNumber == string.Empty)
            {
                return null;
            }

            string _genericArrestReportXml = string.Empty;
            using (ObjectSerializer objSer = new ObjectSerializer())
            {
                _genericArrestReportXml = objSer.SerializeObjectToXML(export);
            }

            return _genericArrestReportXml;
        }
        #endregion

        #region get jail case
        /// <summary>
        /// Get generic jail case
        /// </summary>
        /// <param name="caseNumber"></param>
        /// <param name="agencyOri"></param>
        /// <param name="generatedDateTime"></param>
        /// <returns></returns>
        private string GetGenericJailCase(string caseNumber, out string agencyOri, out string generatedDateTime)
        {
            string genericCaseXml = string.Empty;
            JailExportReport genericJailExport = GetJailExport(caseNumber);
            string genericJailXml = GetGenericJailXml(genericJailExport);
            agencyOri = genericJailExport.AgencyORI.Substring(4, 3);
            generatedDateTime = DateTimeHelper.ConvertToZalveroDateTime(genericJailExport.GeneratedDateTime);

            return genericJailXml;
        }
        /// <summary>
        /// Get jail export
        /// </summary>
        /// <param name="caseNumber"></param>
        /// <returns></returns>
        private JailExportReport GetJailExport(string caseNumber)
        {
            JailExportReport exportReport = new JailExportReport(GetJailReport(caseNumber));
            return exportReport;
        }
        /// <summary>
        /// Get jail report
        /// </summary>
        /// <param name="caseNumber"></param>
        /// <returns></returns>
        private QuaveVik.Zalvero.Jms.Objects.JailReport GetJailReport(string caseNumber)
        {
            QuaveVik.Zalvero.Jms.Objects.JailReport caseReport;
            using (JailReportExtractor jailExtractor = new JailReportExtractor(this._quasaLin, _submissionType, true))
            {
                caseReport = jailExtractor.GetJailData(caseNumber);
            }
            return caseReport;
        }

        /// <summary>
        /// Get generic jail xml
        /// </summary>
        /// <param name="export"></param>
        /// <returns></returns>
        private string GetGenericJailXml(JailExportReport export)
        {
            if (export.JailReport.CaseNumber == null || export.JailReport.CaseNumber == string.Empty)
            {
                return null;
            }

            string _genericJailReportXml = string.Empty;
            using (ObjectSerializer objSer = new ObjectSerializer())
            {
                _genericJailReportXml = objSer.SerializeObjectToXML(export);
            }

            return _genericJailReportXml;
        }
        #endregion
                
        /// <summary>
        /// Replace the separator tags in the export with the actual delimiters since
        /// the XSLT cannot output them
        /// </summary>
        /// <param name="transformedXml"></param>
        /// <returns></returns>
        private string ReplaceSeparatorTags(string transformedXml)
        {
            // Empty or null input is returned unchanged, so the steps that follow also see it as
            // empty.
            if (string.IsNullOrEmpty(transformedXml))
                return transformedXml;

            string workString = transformedXml;

            // Replace the tagging sequences with their actual binary
            // single-byte values.
            workString = workString.Replace(_fileSeparatorTag, _fileSeparator);
            workString = workString.Replace(_groupSeparatorTag, _groupSeparator);
            workString = workString.Replace(_recordSeparatorTag, _recordSeparator);
            workString = workString.Replace(_unitSeparatorTag, _unitSeparator);

            // Images have to be dealt with in similar manner: each image tag is
            // replaced with the content of the image file.
            while (workString.Contains(_imageContentStartTag))
            {
                int imageContentStartIdx = workString.IndexOf(_imageContentStartTag);
                // Starting one past the tag start skips the tag's own opening 0xFB, so the next
                // 0xFB is taken as the closing one. If there is no closing 0xFB, the Substring or
                // Replace below throws.
                int imageContentEndIdx = workString.IndexOf(_imageContentEndTag, imageContentStartIdx + 1);
                string imageContentTag = workString.Substring(imageContentStartIdx, imageContentEndIdx - imageContentStartIdx + 1);
                string imageFilename = imageContentTag.Replace(_imageContentStartTag, "").Replace(_imageContentEndTag, "");
                // The name is resolved against the hpBINS disk. An empty result leaves the image
                // field empty, and the tag is simply removed.
                string maskedImageFilename = Business.Common.MaskedImageNames.ReturnMaskedImageName(_quasaLin.Disk(9), imageFilename);
                byte[] imageBytes;
                if (!string.IsNullOrEmpty(maskedImageFilename))
                {
                    using (FileHelper fileHelper = new FileHelper())
                    {
                        imageBytes = fileHelper.ReadBinaryFile(System.IO.Path.Combine(_quasaLin.Disk(9), maskedImageFilename));
                    }
                }
                else
                {
                    imageBytes = new byte[0];
                }

                // Decoding the bytes with the Latin-1 encoding gives one character per byte, so
                // the bytes come back unchanged when the package is written with the same
                // encoding. Every occurrence of the same tag is replaced in one pass.
                workString = workString.Replace(imageContentTag, this._characterEncoding.GetString(imageBytes));
            }

            return workString;
        }

        private string RemoveImageRecords(string transformedXml)
        {
            if (string.IsNullOrEmpty(transformedXml))
                return transformedXml;

            // This marker must match the one in AddSpecialNISTFields and the one the XSLT writes
            // between records.
            string delimiter = ((char)0xfb).ToString() + "DELIMITER" + ((char)0xfb).ToString();
            string[] records = transformedXml.Split(new string[] { delimiter }, StringSplitOptions.None);

            // Only the piece before the first marker and the record after it are kept, so the XSLT
            // must place image records after that first record. The marker is put back so that
            // AddSpecialNISTFields still splits the text into a header and one record. Without at
            // least one marker, records[1] throws IndexOutOfRangeException.
            return records[0] + delimiter + records[1];
        }

        private string AddSpecialNISTFields(string transformedXml)
        {
            if (string.IsNullOrEmpty(transformedXml))
                return transformedXml;

            // In files generated by STARS, the content line contains indicators of what records are in the
            // file.  Build it and put it in place of the content tag.
            string delimiter = ((char)0xfb).ToString() + "DELIMITER" + ((char)0xfb).ToString();
            string[] records = transformedXml.Split(new string[] { delimiter }, StringSplitOptions.None);

            string contentString = string.Empty;
            // This builds the content field. "1" counts the type-1 record, then the number of
            // remaining records is padded to two digits. Each following entry is the record type
            // and a two-digit index starting at 00. With records of types 2, 10, 10 the result is
            // "1.03:1 US 03 RS 2 US 00 RS 10 US 01 RS 10 US 02 GS", using the separator
            // characters.
            contentString = "1.03:1" + _unitSeparator + (records.Length - 1).ToString().PadLeft(2, '0') + _recordSeparator;
            for (int x = 1; x < records.Length; x++)
            {
                // The type is read before the length prefixes are added, so each piece still
                // begins with its own type number.
                contentString += records[x].Split('.')[0] + _unitSeparator + (x - 1).ToString().PadLeft(2, '0');
                if (x < records.Length - 1)
                {
                    contentString += _recordSeparator;
                }
            }
            contentString += _groupSeparator;


            // The content field goes in before the lengths are computed, because it changes the
            // size of the type-1 record.
            records[0] = records[0].Replace(_fileContentTag, contentString);

            // Prefix each record with its record length field.

            for (int x = 0; x < records.Length; x++)
            {
                // Lengths are computed last, on the final text, so that separators, inlined image
                // bytes and the content field are all counted.
                records[x] = ComputeLengthField(records[x]) + _groupSeparator + records[x];
            }

            // Joining with an empty string drops the DELIMITER markers, and the records are
            // concatenated with nothing added between them.
            return String.Join("", records);
        }

        // Content length for each record in a STARS file.  The records sequence generated by
        // our script contains exactly what the user wants but uses a different sequence of prefix
        // mini-records.
        private string ComputeLengthField(string sourceRecord)
        {
            var resultString = string.Empty;
            // This is the record type, which is the text before the first '.'. Each record must
            // start with "<type>." and the first piece with "1.".
            resultString = sourceRecord.Split('.')[0];  // Grab the record id number...
            // Append the field number of the length field: ".01:" for the type 1 record,
            // ".001:" for all others.
            if (resultString == "1")
            {
                // The type-1 record uses a two-digit field number, and every other record uses
                // three digits. The prefix length therefore differs by one, which the length
                // arithmetic relies on.
                resultString += ".01:";
            }
            else
            {
                resultString += ".001:";
            }

            // Build a length string that includes the prefix group separator as well as the growing
            // sized length field.  We compute 100 as the initial size and then jack the number of
            // digits, where required.  Then add the actual record in and the whole thing must end up
            // equal to the required separators plus the base 100 for the length and the actual record.
            int contentLength = (resultString + _groupSeparator + "100" + sourceRecord).Length;
            // After the first 100 stuff has been replaced with the actual left justified content length
            // check for another getting a digit longer or not.  Specifically if the LEN line is now 99
            // because one less digit, then the length will be 1 less than we started with.
            if (contentLength <= 100)
            {
                // Each record is prefixed with "<type>.<field>:<length>" and a group separator,
                // and the length counts that prefix too. The first estimate above assumes a
                // three-digit length. For a prefix "2.001:" and a 50-character record the estimate
                // is 6 + 1 + 3 + 50 = 60. A two-digit length is one character shorter, so the
                // result is 59, and "2.001:59" + GS + 50 characters is 59.
                contentLength = contentLength - 1;
            }
            // Then if we're greater than 999 you need 1 more digit.
            if (contentLength >= 999)
            {
                // When the three-digit estimate reaches 999, a four-digit length is used instead.
                // For a 990-character record the estimate is 6 + 1 + 3 + 990 = 1000, which becomes
                // 1001, and "2.001:1001" + GS + 990 characters is 1001. An estimate of exactly 999
                // also moves to 1000, which still matches with four digits.
                contentLength = contentLength + 1;
            }
            // Likewise for 9999...
            if (contentLength >= 9999)
            {
                contentLength = contentLength + 1;
            }

            if (contentLength >= 99999)
            {
                contentLength = contentLength + 1;
            }

            // Tack the size of the thing on the end of the record name and return it to the caller
            resultString += contentLength.ToString();
            // This counts characters, which matches the byte count of the written file only
            // because the Latin-1 encoding maps one character to one byte. When the digit
            // adjustments above disagree with the real length this throws, and GetPackage catches
            // it and sends a failure notification.
            if ((resultString + _groupSeparator + sourceRecord).Length != contentLength)
                throw new Exception("Invalid record length");
            return resultString;
        }

        #endregion

    }
}
