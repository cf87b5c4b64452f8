using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Xsl;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.DataObjects;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Jms;
using QuaveVik.Zalvero.Jms.Objects;
using QuaveVik.Zalvero.Rms.Arrest;
using QuaveVik.Zalvero.Rms.Arrest.Objects;
using QuaveVik.Zalvero.Xslt;

namespace QuaveVik.Zalvero.Export.MorphoTrak.Plugin
{
    /// <summary>
    /// Builds the livescan XML for an arrest or jail case and delivers it, with the case photos, by
    /// file copy or FTP. Initialize must run before any export, because it loads the settings, the
    /// license and the compiled transform that the export methods use.
    /// </summary>
    public class Main : IExport, IPlugin
    {
        #region Member Variables

        #region Custom Plugin Variables

        private string _exportPluginId = string.Empty;
        private string _pluginDescription = string.Empty;
        private DataDirectionType _dataDirection;

        private string _systemId = string.Empty;

        private DBHelper _dbHelper;

        private bool _debugMode = false;

        private bool _useVB6Logging = false;
        private string _errorMessage = string.Empty;


        // Export Info
        private SubmissionType _submissionType = SubmissionType.Fingerprint;
        private SubmissionStatus _submissionSuccessStatus = SubmissionStatus.Success;
        private string _debugFolder = string.Empty;

        #endregion

        #region IExport Variables

        private int _submissionThrottleValue = -1;
        private ExportServicePluginSettings _pluginSettings; // The EPC settings for the export plugin.
        private ExportDeliveryMethod _deliveryMethod;
        private List<ExportDeliveryMethod> _deliveryMethodList;
        private SortedDictionary<string, ImportExportSetting> _settings;
        private List<string> _editableSettings;
        private string _exportFolder = string.Empty;
        private string _xsltFolder = string.Empty;
        private string _xsltFolderPath = string.Empty;
        private string _xslTransform = string.Empty;
        private string _xslBusinessRules = string.Empty;
        private string _xsdDataSchema = string.Empty;
        private string _xsltSubFolder = string.Empty;
        private bool _deliverPackageInternally;
        private bool _saveExportFiles = false;

        private const string _XsltWorkFolderToken = "[WORK_FOLDER_PATH]";

        // ZALVERO Transform File Locations
        private const string _XsltFile = "Main.xslt"; // Main transform file [Needed for Sending Agency Legacy Export (RMS to State)]
        private const string _XsdFile = ""; // Schema to validate against, IF NEEDED [Needed for Sending Agency Legacy Export (RMS to State)]
        private const string _XsdNamespace = ""; // Schema Namespace to validate against, IF NEEDED [Needed for Sending Agency Legacy Export (RMS to State)
        private const string _ValidationXslFile = "";

        private const string _ExportContentType = "application/octet-stream";
        private const string _ExportFileExtension = ".xml";

        private QuasaLin _quasaLin;
        private XslCompiledTransform _zalveroToStateXslTransform;
        private XslCompiledTransform _stateValidationXslTransform;

        private InterfacePoller _interfacePoller = null;

        private System.Text.Encoding _characterEncoding = System.Text.Encoding.GetEncoding(28591);

        #endregion

        #endregion

        #region Events

        public event SendNotificationEventHandler SendNotification;

        public event ExportResultEventHandler ExportResults;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the ID used to bind the plugin to the given agency settings.
        /// </summary>
        public String PluginId
        {
            get { return this._exportPluginId; }
        }

        /// <summary>
        /// Provides a description of plugin.
        /// </summary>
        public string Description
        {
            get { return this._pluginDescription; }
        }

        public DataDirectionType DataDirection
        {
            get { return this._dataDirection; }
        }

        /// <summary>
        /// Sets the system that the plugin is being installed into.
        /// </summary>
        public string ZalveroSystem
        {
            get { return _systemId; }
            set { _systemId = value; }
        }

        /// <summary>
        /// Returns any error messages that were passed during operation.
        /// </summary>
        public String ErrorMessage
        {
            get { return this._errorMessage; }
        }

        /// <summary>
        /// Gets or sets the database helper used to access data
        /// from the ZALVERO database.
        /// </summary>
        public DBHelper DatabaseHelper
        {
            get { return this._dbHelper; }
            set { this._dbHelper = value; }
        }

        /// <summary>
        /// Sets debug mode to background process
        /// and turns on debug logic for functions.
        /// </summary>
        public bool DebugMode
        {
            set { this._debugMode = value; }
        }

        /// <summary>
        /// Sets the debug folder to use when generating coordinate file.
        /// </summary>
        public string DebugFolder
        {
            get { return this._debugFolder; }
            set
            {
                this._debugFolder = value;
                // A trailing backslash is added so file names can be appended directly. Setting
                // null throws.
                if (!_debugFolder.EndsWith(@"\"))
                {
                    this._debugFolder += @"\";
                }
            }
        }

        /// <summary>
        /// Used to determine if data should be logging output to the VB6 IRecord tables.
        /// </summary>
        public bool UseVB6Logging
        {
            get { return this._useVB6Logging; }
            set { this._useVB6Logging = value; }
        }

        public SubmissionType ExportSubmissionType
        {
            get { return this._submissionType; }
        }

        public SubmissionStatus SuccessStatus
        {
            get { return this._submissionSuccessStatus; }
        }

        public ExportServicePluginSettings PluginSettings
        {
            get { return this._pluginSettings; }
        }

        public ExportDeliveryMethod DeliveryMethod
        {
            get { return this._deliveryMethod; }
            set { this._deliveryMethod = value; }
        }

        public List<ExportDeliveryMethod> DeliveryMethodsAvailable
        {
            get { return this._deliveryMethodList; }
        }

        public int SubmissionThrottleValue
        {
            get { return this._submissionThrottleValue; }
        }

        public SortedDictionary<string, ImportExportSetting> Settings
        {
            get { return this._settings; }
        }

        public List<string> EditableSettings
        {
            get { return this._editableSettings; }
        }

        public bool DeliverPackageInternally
        {
            get { return this._deliverPackageInternally; }
        }

        public bool SaveExportFiles
        {
            get { return this._saveExportFiles; }
            set { this._saveExportFiles = value; }
        }

        public string ExportFolder
        {
            get { return this._exportFolder; }
            set
            {
                this._exportFolder = value;
                // A trailing backslash is added so file names can be appended directly. An empty
                // value becomes a lone backslash, which counts as set for the save checks. Setting
                // null throws.
                if (!_exportFolder.EndsWith(@"\"))
                {
                    this._exportFolder += @"\";
                }
            }
        }

        public string XsltFolder
        {
            set { this._xsltFolder = value; }
        }

        #endregion

        #region Constructor

        public Main()
        {
            this._exportPluginId = "MorphoTrak";
            this._pluginDescription = "Export of demographics to Morpho (Formerly PrinTrac)";
            this._dataDirection = DataDirectionType.Export;
            this._deliverPackageInternally = true;

            // Every value starts empty and is replaced in CustomInitialization from the configured
            // plugin settings.
            SortedDictionary<string, ImportExportSetting> defaultSettings = new SortedDictionary<string, ImportExportSetting>()
            {
                { "UncExportPath", new ImportExportSetting(string.Empty, typeof(string)) },
                { "FtpServerAddress", new ImportExportSetting(string.Empty, typeof(string)) },
                { "FtpUsername", new ImportExportSetting(string.Empty, typeof(string)) },
                { "FtpPassword", new ImportExportSetting(string.Empty, typeof(string)) },
                { "SendPhotosToLivescanDevice", new ImportExportSetting(string.Empty, typeof(bool)) }
            };

            // These names must match the keys in the defaults above and the keys read in
            // CustomInitialization.
            this._editableSettings = new List<string>();
            this._editableSettings.Add("UncExportPath");
            this._editableSettings.Add("FtpServerAddress");
            this._editableSettings.Add("FtpUsername");
            this._editableSettings.Add("FtpPassword");
            this._editableSettings.Add("SendPhotosToLivescanDevice");

            // File and FTP are the only methods offered, matching the two types the delivery code
            // handles.
            this._deliveryMethodList = new List<ExportDeliveryMethod>();

            ExportDeliveryMethod fileMethod = new ExportDeliveryMethod();
            fileMethod.Type = ExportDeliveryType.File;
            fileMethod.Settings = new FileSettings();
            this._deliveryMethodList.Add(fileMethod);

            ExportDeliveryMethod ftpMethod = new ExportDeliveryMethod();
            ftpMethod.Type = ExportDeliveryType.FTP;
            ftpMethod.Settings = new FtpSettings();
            this._deliveryMethodList.Add(ftpMethod);

            this._settings = new SortedDictionary<string, ImportExportSetting>(defaultSettings);
        }

        #endregion

        #region Methods

        #region Initialization

        /// <summary>
        /// Initializes the classes with required objects.
        /// </summary>
        /// <param name="environment">Initialized Environment</param>
        public void Initialize(QuasaLin environment)
        {
            Initialize(environment, false);
        } //Initialize

        /// <summary>
        /// Initializes the classes with required objects.
        /// </summary>
        /// <param name="environment">Initialized Environment</param>
        /// <param name="startInterfacePoller">A flag that if true starts the interface poller.</param>
        public void Initialize(QuasaLin environment, bool startInterfacePoller)
        {
            _quasaLin = environment;

            // Only RMS and JMS set the id. Any other system leaves _systemId as it was.
            switch (_quasaLin.CurrentSystem)
            {
                case QuaveVik.Zalvero.Common.Enumerations.ZalveroSystem.Rms:
                    this._systemId = "RMS";
                    break;
                case QuaveVik.Zalvero.Common.Enumerations.ZalveroSystem.Jms:
                    this._systemId = "JMS";
                    break;
            } //switch

            // If any step below throws, the poller has been created but its timer never starts.
            if (startInterfacePoller)
            {
                //Set up the OLE Config Checker
                _interfacePoller = new InterfacePoller(_quasaLin);
                _interfacePoller.InterfaceType = enInterfaceType.enitFingerprint;
                using (var assemblyInfo = new AssemblyInfo(System.Reflection.Assembly.GetExecutingAssembly()))
                {
                    _interfacePoller.InterfaceVersion = assemblyInfo.FileVersion;
                }
            }

            // DBHelper must exist before CustomInitialization, which reads the plugin config key
            // through it.
            _dbHelper = new DBHelper(_quasaLin);
            CustomInitialization();

            // LoadXmlFiles depends on _xsltFolderPath, which CustomInitialization sets, and the
            // transform below depends on the loaded text.
            LoadXmlFiles();

            this._zalveroToStateXslTransform = new XslCompiledTransform();
            // XsltSettings(false, true) disables the document() function and enables embedded
            // script blocks. The resolver lets xsl:include and xsl:import load other files.
            this._zalveroToStateXslTransform.Load(new XmlTextReader(new StringReader(this._xslTransform)), new XsltSettings(false, true), new XmlUrlResolver());

            if (!string.IsNullOrEmpty(this._xslBusinessRules))
            {
                this._stateValidationXslTransform = new XslCompiledTransform();
                // The business-rule transform uses default settings, so document() and script are
                // both off.
                this._stateValidationXslTransform.Load(new XmlTextReader(new StringReader(_xslBusinessRules)), new XsltSettings(), new XmlUrlResolver());
            } //if

            if (startInterfacePoller)
            {
                //This must be called before starting the timer in order for the EventLogged field to get updated.
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enISActive);
                //Start the timer.
                _interfacePoller.StartTimer();
            }
        }

        /// <summary>
        /// Used to perform custom property initialization and setup.
        /// </summary>
        private void CustomInitialization()
        {
            string registrationCode = string.Empty;

            switch (_quasaLin.CurrentSystem)
            {
                case QuaveVik.Zalvero.Common.Enumerations.ZalveroSystem.Rms:
                    registrationCode = this._quasaLin.Depart.ZALVERORegString;
                    // For a department state of "XX" this gives @"MorphoTrak\XX\", and the
                    // transform path becomes @"DotNet\Exporter\MorphoTrak\XX\".
                    _xsltSubFolder = this._exportPluginId + @"\" + _quasaLin.Depart.State + @"\";
                    break;
                case QuaveVik.Zalvero.Common.Enumerations.ZalveroSystem.Jms:
                    registrationCode = this._quasaLin.JDepart.ZALVERORegString;
                    _xsltSubFolder = this._exportPluginId + @"\" + _quasaLin.JDepart.State + @"\";
                    break;
            } //switch

            _xsltFolderPath = @"DotNet\Exporter\" + _xsltSubFolder;

            //Check licenses for this plugin
            using (var licenseMngr = new LicenseManager(_quasaLin))
            {
                // Check to see if this System is Registered. 
                licenseMngr.SystemCode = EnumExtensions.GetAttribute<ZalveroSystem>(PerformEnumerationAttributeField.SystemAbbreviation, _quasaLin.CurrentSystem);
                using (var reg = new ZALVERORegistration(registrationCode))
                {
                    licenseMngr.SerialNumber = reg.RegistrationNumber;
                } //using reg
                // A failed license check stops initialization with the license manager's message.
                if (!licenseMngr.ProcessLicense(LicenseType.enPrintrakLic))
                {
                    throw new Exception(licenseMngr.ErrorMsg);
                } //if
            } //using

            string configKey = _dbHelper.GetSetting(this.PluginId, this.ZalveroSystem, "#AGENCY", "#CURRENT AGENCY#");
            // A missing config key means the plugin was never configured, and initialization
            // stops.
            if (!string.IsNullOrEmpty(configKey))
            {
                // Building the settings once here turns a bad configuration into a clear error,
                // with the original kept as the inner exception.
                try
                {
                    _pluginSettings = new ExportServicePluginSettings(this, configKey);
                }
                catch (Exception e)
                {
                    throw new Exception(PluginId + " plugin settings are invalid.  Please reconfigure the plugin.", e);
                }
            }
            else
            {
                throw new Exception(PluginId + " plugin is not configured.");
            }


            // Create the ExportServicePluginSettings object
            _pluginSettings = new ExportServicePluginSettings(this, configKey);
            _pluginSettings.SettingsDictionary = _settings;

            // Update the dictionary values of the ExportServicePluginSettings object
            // This allows for the DynamicSettings value (the string) to override (or update) the default Export dictionary settings (the actual value)

            _pluginSettings.SetDictionarySetting("UncExportPath", _pluginSettings.DynamicSettings.PluginSettingsCollection["UncExportPath"].Value);
            _pluginSettings.SetDictionarySetting("FtpServerAddress", _pluginSettings.DynamicSettings.PluginSettingsCollection["FtpServerAddress"].Value);
            _pluginSettings.SetDictionarySetting("FtpUsername", _pluginSettings.DynamicSettings.PluginSettingsCollection["FtpUsername"].Value);
            _pluginSettings.SetDictionarySetting("FtpPassword", _pluginSettings.DynamicSettings.PluginSettingsCollection["FtpPassword"].Value);
            _pluginSettings.SetDictionarySetting("SendPhotosToLivescanDevice", _pluginSettings.DynamicSettings.PluginSettingsCollection["SendPhotosToLivescanDevice"].Value);

            // And now we create the ExportDeliveryMethod object with information from the Dictionary from the ExportServicePluginSettings object
            // which now has been updated by the above calls to pluginSettings.SetDictionarySetting()

            _deliveryMethod = new ExportDeliveryMethod();
            _deliveryMethod.Type = _pluginSettings.CommonSettings.DeliveryType;

            // Only File and FTP are supported. Any other configured type fails initialization.
            switch (_deliveryMethod.Type)
            {
                case ExportDeliveryType.File:
                    FileSettings fileSetting = new FileSettings();
                    fileSetting.ServerFolder = _pluginSettings.GetDictionarySetting<string>("UncExportPath");
                    _deliveryMethod.Settings = fileSetting;
                    break;
                case ExportDeliveryType.FTP:
                    FtpSettings ftpSetting = new FtpSettings();
                    ftpSetting.ServerIP = _pluginSettings.GetDictionarySetting<string>("FtpServerAddress");
                    ftpSetting.User = _pluginSettings.GetDictionarySetting<string>("FtpUsername");
                    ftpSetting.Password = _pluginSettings.GetDictionarySetting<string>("FtpPassword");
                    _deliveryMethod.Settings = ftpSetting;
                    break;
                default:
                    throw new NotImplementedException("Plugin Delivery Method not set.");
            } //switch
        }

        #endregion

        #region Export

        /**
         * Get the interface to work against.
         */
        public DeliveryPackage Export(string caseNumber)
        {
            return GetPackage(caseNumber);
        } // Export

        public DeliveryPackage Export(string caseNumber, string submissionId, ref SubmissionStatus submissionStatus)
        {
            // The status is set to Processing before the package is built and is not changed
            // afterwards: the export service then has the plug-in deliver it (DeliverPackageInternally).
            submissionStatus = SubmissionStatus.Processing;
            return this.Export(caseNumber);
        }

        public DeliveryPackage ExportWithSubmit(Submit submission, ref SubmissionStatus submissionStatus)
        {
            return null;
        } //ExportWithSubmit

        #endregion

        #region Errors

        public List<ImportExportError> GetErrors(string caseNumber)
        {
            // This rebuilds the whole package on every call, including extraction, transform,
            // error file writes and failure notifications.
            return GetPackage(caseNumber).Errors;
        } // GetErrors

        #endregion

        /// <summary>
        /// Delivers the package.
        /// </summary>
        /// <param name="package">Package to deliver.</param>
        /// <param name="method">Delivery method to use.</param>
        /// <param name="errorMessage">Explanation, if false, result was returned.</param>
        /// <returns>True if it worked.</returns>
        public bool DeliverPackage(DeliveryPackage package, ExportDeliveryMethod method, ref string errorMessage)
        {
            // The result is false with errorMessage set when the XML delivery fails. A photo copy
            // failure in file mode throws instead.
            return DeliverPackageAndImages(package, method, ref errorMessage);
        } //DeliverPackage

        /// <summary>
        /// Delivers the package and images.
        /// </summary>
        /// <param name="package">Package to deliver.</param>
        /// <param name="method">Delivery method to use.</param>
        /// <param name="errorMessage">Explanation, if false, result was returned.</param>
        /// <returns>True if it worked.</returns>
        private bool DeliverPackageAndImages(DeliveryPackage package, ExportDeliveryMethod method, ref string errorMessage)
        {
            bool result = false;
            IExport exportPlugin = this;

            // The delivery type and target are read from the plugin settings here. The method
            // argument passed in does not decide where the package goes.
            switch (exportPlugin.PluginSettings.CommonSettings.DeliveryType)
            {
                case ExportDeliveryType.File:
                    // Delivery will use the File method
                    // We will need to get the correct information from our custom settings
                    // Setting up the FileSettings object to hold this information and correct file name
                    // We then use the DeliverViaFile() and not the DeliverPackage() code based on the code in the Generic plugin.

                    // Create the file location information
                    FileSettings fileSettings = new FileSettings();
                    fileSettings.ServerFolder = exportPlugin.PluginSettings.GetDictionarySetting<string>("UncExportPath");

                    // Send it off and let the result determine if it was OK or not
                    result = DeliverViaFile(package, fileSettings, ref errorMessage);

                    // Get the photos created for the MorphoTrak Office Livescan
                    // The masked photo names are looked up because the case data does not hold the LS_REF_IMG_FILENAME
                    string photoFilename = string.Empty;
                    // Photos are copied whether or not the XML file was written, and result
                    // reflects only the XML file. A failed photo copy throws out of this method
                    // instead of setting errorMessage.
                    foreach (Image img in package.ImageList)
                    {
                        // An image for which no masked name is found is skipped.
                        photoFilename = MaskedImageNames.ReturnMaskedImageName(_quasaLin.Disk(9), img.FileName);

                        if (!string.IsNullOrEmpty(photoFilename))
                        {
                            FileInfo fileInfo = new FileInfo(_quasaLin.Disk(9) + photoFilename);
                            // The copy keeps the image's own file name at the destination and
                            // replaces any file of that name.
                            fileInfo.CopyTo(fileSettings.ServerFolder + @"\" + img.FileName, true);
                        }

                    }

                    break;

                case ExportDeliveryType.FTP:
                    // Delivery will use the FTP method
                    // We will need to get the correct information from our custom settings
                    // Setting up the FtpSettings object to hold this information and is needed in order to use the DeliverViaFTP() method

                    // Create the FTP information
                    FtpSettings ftpSettings = new FtpSettings();
                    ftpSettings.ServerIP = exportPlugin.PluginSettings.GetDictionarySetting<string>("FtpServerAddress");
                    ftpSettings.User = exportPlugin.PluginSettings.GetDictionarySetting<string>("FtpUsername");
                    ftpSettings.Password = exportPlugin.PluginSettings.GetDictionarySetting<string>("FtpPassword");

                    // Send it off and then check the result to determine if it was OK
                    result = DeliverViaFTP(package, ftpSettings, ref errorMessage);
                    if (!result)
                    {
                        break; // the XML export was not delivered, so the photos are not sent
                    }

                    // Get the photos created for the MorphoTrak Office Livescan
                    foreach (Image img in package.ImageList)
                    {
                        package.Name = img.FileName;
                        package.Data.Flush();

                        if (!string.IsNullOrEmpty(img.ImageData))
                        {
                            // Image data is held as Base64 text and is decoded to raw bytes before
                            // upload.
                            byte[] imgData = Convert.FromBase64String(img.ImageData);
                            package.Data = new MemoryStream(imgData);
                        }

                        // Each photo goes up as its own FTP upload named after the image file, by
                        // reusing the package. After the loop, package.Name and package.Data
                        // describe the last photo, not the XML file.
                        result = DeliverViaFTP(package, ftpSettings, ref errorMessage);

                        // The first failed photo upload stops the loop, and its message stays in
                        // errorMessage. Photos after it are not sent.
                        if (!result)
                        {
                            break; // exit the loop if we don't get a good result
                        }
                    }

                    break;

                default:
                    throw new NotImplementedException("Plugin Delivery Method not set.");
            } //switch

            return result;
        } //DeliverPackage

        /// <summary>
        /// Delivers the package using a File based task (based on similar code from Generic Exporter).
        /// </summary>
        /// <param name="package">Package to deliver.</param>
        /// <param name="settings">Delivers via File.</param>
        /// <param name="errorMessage">Explanation, if false, result was returned.</param>
        /// <returns>True if it worked.</returns>
        private bool DeliverViaFile(DeliveryPackage package, FileSettings settings, ref string errorMessage)
        {
            bool result = false;

            try
            {
                using (FileHelper file = new FileHelper())
                {
                    // The folder is created if missing, and an existing file of the same name is
                    // replaced.
                    file.EnsureFolderExists(settings.ServerFolder);
                    file.OverwriteFile(settings.ServerFolder + @"\" + package.Name, package.Data);
                    result = true;
                }
            } //try
            catch (Exception ex)
            {
                // A failure is reported through errorMessage and a false result instead of an
                // exception.
                errorMessage = ex.Message;
            } //catch

            return result;
        } //DeliverViaFile

        /// <summary>
        /// Delivers the package using a FTP based task (based on similar code from Generic Exporter).
        /// </summary>
        /// <param name="package">Package to deliver.</param>
        /// <param name="settings">Delivers via FTP.</param>
        /// <param name="errorMessage">Explanation, if false, result was returned.</param>
        /// <returns>True if it worked.</returns>
        private bool DeliverViaFTP(DeliveryPackage package, FtpSettings settings, ref string errorMessage)
        {
            //Handle this internally to use the FptWeb objects, to reduce resources/dependencies
            bool result = false;

            try
            {
                // Thrown inside the try, so the caller gets false and this message rather than an
                // exception.
                if (string.IsNullOrEmpty(settings.ServerIP))
                {
                    throw new ArgumentNullException("settings.ServerIP", "FTP hostname has not been specified in plugin settings.");
                } //if

                // The using block disposes package.Data when the upload ends, so that stream
                // cannot be read again after this call returns.
                using (var fileData = package.Data)
                {
                    var ftpRequest = (FtpWebRequest)WebRequest.Create(new Uri("ftp://" + settings.ServerIP + @"/" + package.Name));
                    ftpRequest.Credentials = new NetworkCredential(settings.User, settings.Password);
                    // The control connection is closed after this upload, so each call opens a new
                    // one.
                    ftpRequest.KeepAlive = false;
                    ftpRequest.Method = WebRequestMethods.Ftp.UploadFile;
                    // Binary mode sends the bytes unchanged, which the photos need, and it keeps
                    // the XML's line endings as written.
                    ftpRequest.UseBinary = true;
                    // Active mode means the server opens the data connection back to this machine,
                    // so the network must allow that inbound connection.
                    ftpRequest.UsePassive = false;
                    // Reading Length requires a seekable stream.
                    ftpRequest.ContentLength = fileData.Length;

                    const int bufferLength = 2048;
                    byte[] buffer = new byte[bufferLength];

                    using (Stream requestStream = ftpRequest.GetRequestStream())
                    {
                        int bytesRead = fileData.Read(buffer, 0, bufferLength);

                        while (bytesRead != 0)
                        {
                            requestStream.Write(buffer, 0, bytesRead);
                            bytesRead = fileData.Read(buffer, 0, bufferLength);
                        }
                    }
                }

                result = true;
            } //try
            catch (Exception ex)
            {
                errorMessage = ex.Message;
            } //catch

            return result;
        } //DeliverViaFTP

        /// <summary>
        /// Builds package.
        /// </summary>
        /// <param name="caseNumber">Case number to build package for.</param>
        /// <returns>Related package.</returns>
        private DeliveryPackage GetPackage(string caseNumber)
        {
            DeliveryPackage package = new DeliveryPackage();
            string errorLog = string.Empty;

            CaseType performCaseType = CaseType.None;

            // The case type lookup sits outside the try, so its exceptions reach the caller
            // instead of becoming a failure notification.
            using (CaseNumberManager caseNumMngr = new CaseNumberManager(_quasaLin))
            {
                performCaseType = caseNumMngr.GetCaseType(caseNumber);
            } //using

            // The export file name is the second dash-separated part of the case number,
            // left-padded with zeros to 10 characters: "24-1234" gives "0000001234.xml". A part
            // longer than 10 characters is kept whole. A case number with no dash throws here and
            // ends as a failure notification.
            try
            {
                // Generate the filename of the Export File
                // This will contain the second part of the CaseNumber, padded to 10 characters, as the file name
                string[] caseNumberSplit = caseNumber.Split('-');
                package.Name = caseNumberSplit[1].PadLeft(10, '0') + _ExportFileExtension; 

                // Write the ZALVERO information into the package
                package.PerformCaseNumber = caseNumber;
                package.PerformCaseType = performCaseType;
                package.ContentType = _ExportContentType;

                GetExport(caseNumber, ref package);

                if (_saveExportFiles && !string.IsNullOrEmpty(_exportFolder))
                {
                    // Instead of deleting the error file, and then recreating our entire errors file every time
                    //  check to verify that the file exists, and check the package for errors
                    //  if the file exists, and there are no errors in the package, we can delete the file, and be done with it
                    //  if the file exists, but the package contains errors, we can serialize the errors and update the existing file
                    //  finally, if there is no file, and the package contains errors, we serialize the errors, and create a new file
                    string fileName = _exportFolder + caseNumber + "_errors.txt";

                    // An old error file is always removed first, so a case that now exports
                    // cleanly leaves none behind. A failed delete is ignored, and the file is
                    // overwritten below if errors remain.
                    if (File.Exists(fileName))
                    {
                        // This block handles instances where a record is corrected, and reexported
                        //  the package has no errors, and the oudated error file needs to be deleted
                        try
                        {
                            File.Delete(fileName);
                        }
                        catch
                        {
                            //do nothing if we just can't delete it
                        }
                    }

                    if (package.Errors.Count > 0)
                    {
                        // This block handles instances where the plugin is generating errors
                        using (ObjectSerializer serializer = new ObjectSerializer())
                        {
                            errorLog = serializer.SerializeObjectToXML<List<ImportExportError>>(package.Errors);
                        }

                        using (FileHelper file = new FileHelper())
                        {
                            file.OverwriteFile(fileName, errorLog);
                        }
                    }
                }

                // This block is in charge of determining if we have failed to export by logging the failed attempt as a notification and setting the error message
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

                    SendNotification(NotificationEventType.Failure, "Export of case " + caseNumber + " failed.  " + _errorMessage, NotificationCaseType.System, caseNumber, string.Empty);
                }
            } //try
            catch (Exception e)
            {
                // Any failure inside the try is reported here, and the partial package is still
                // returned. This method does not rethrow.
                _errorMessage = e.Message;
                SendNotification(NotificationEventType.Failure, "Export of case " + caseNumber + " failed.  " + e.ToString(), NotificationCaseType.System, caseNumber, string.Empty);
            } //catch

            return package;
        }

        private void GetExport(string caseNumber, ref DeliveryPackage package)
        {
            string caseXml = string.Empty;
            string xml = string.Empty;

            switch (package.PerformCaseType)
            {
                case CaseType.Arrest:
                    // AgencyORI.Substring(4, 3) keeps the 5th to 7th characters, so "ABCDEFGHI"
                    // gives "EFG". An ORI shorter than 7 characters throws, and GetPackage reports
                    // that as a failed export.
                    ArrestExportReport export = GetArrestExport(caseNumber);

                    package.ObjectData = export;
                    package.ImageList = export.ArrestReport.ImageList;
                    package.AgencyORI = export.AgencyORI.Substring(4, 3);
                    package.GeneratedDateTime = export.GeneratedDateTime;

                    caseXml = GetGenericArrestXml(export);
                    break;

                case CaseType.Jail:
                    JailExportReport jailExport = GetJailExport(caseNumber);

                    package.ObjectData = jailExport;
                    package.ImageList = jailExport.JailReport.ImageList;
                    package.AgencyORI = jailExport.AgencyORI.Substring(4, 3);
                    package.GeneratedDateTime = jailExport.GeneratedDateTime;
                    caseXml = GetGenericJailXml(jailExport);
                    break;


                default:

                    // Any other case type gets an error and no data, so GetPackage reports it as
                    // failed.
                    ImportExportError error = new ImportExportError("Export of " + EnumExtensions.GetAttribute<CaseType>(PerformEnumerationAttributeField.Code, package.PerformCaseType)
                        + " has not been implemented.");
                    package.Errors.Add(error);

                    return;
            } //switch

            xml = GetTransformedCaseData(caseXml);

            // Loads the MemoryStream with the data to return in the DeliveryPackage
            if (!string.IsNullOrEmpty(xml))
            {
                using (FileHelper stringToStream = new FileHelper())
                {
                    package.Data = stringToStream.WriteStringToStream(xml);
                }
            }

            // Debug copies are written before schema validation, so they exist even for exports
            // that fail it. The schema check that follows runs only when LoadXmlFiles loaded a
            // schema.
            WriteDebugFilesToDisk(caseNumber, caseXml, xml, package.Name);

            // Validate the Export XML for possible errors
            if (!string.IsNullOrEmpty(_xsdDataSchema) && !string.IsNullOrEmpty(xml))
            {
                // Validate the Transformed Data against SourceSchema (XSD)
                string xsdErrors = new XsdValidator().ValidateXmlToXsd(xml, this._xsltFolder, _xsdDataSchema);

                // Add the validation errors, if there are any
                package.Errors.AddRange(GetXsdErrorList(xsdErrors));
            }
        }

        private string GetTransformedCaseData(string genericXml)
        {
            string xml = string.Empty;

            // Transform the generic XML into the state requirement
            using (Transform converter = new Transform())
            {
                // The result is appended to an empty string, so a null result becomes empty rather
                // than null.
                xml += converter.Execute(genericXml, this._zalveroToStateXslTransform);
            } //using

            // The declaration is added only when the transform output lacks one, and it declares
            // UTF-8.
            if (!xml.StartsWith(@"<?xml", StringComparison.InvariantCultureIgnoreCase))
            {
                xml = @"<?xml version=""1.0"" encoding=""UTF-8"" standalone=""yes""?> " + xml;
            } //if

            // Remove the xmlns attribute from the <DATA> node
            xml = xml.Replace(@"<DATA xmlns=""http://www.pelvalio.gov/rms/1.0"">", @"<DATA>");

            // The replace above matches only that exact attribute text on the DATA element, which
            // leaves DATA in no namespace. Any other spelling of the attribute is left in place.
            return xml;
        }

        private List<ImportExportError> GetXsdErrorList(string validationReportFromXsd)
        {
            List<ImportExportError> importExportErrorlist = new List<ImportExportError>();

            // Go through the resulting report and add the lines as a new error.
            if (validationReportFromXsd != "")
            {
                // The report is split on carriage returns only, so a following line feed stays at
                // the start of the next entry. Blank entries are skipped.
                string[] delimiter = new string[] { "\r" };
                string[] errors = validationReportFromXsd.Split(delimiter, System.StringSplitOptions.None);

                foreach (string str in errors)
                {
                    if (str.Trim().Length > 0)
                    {
                        ImportExportError newError = new ImportExportError();
                        // ErrorId "-1" and field "(XSD)" mark entries that come from schema
                        // validation, which carry no field location.
                        newError.ErrorId = "-1";
                        newError.ErrorDescription = str;
                        newError.ErrorField = "(XSD)";
                        newError.ErrorLocation = "";

                        importExportErrorlist.Add(newError);
                    }
                }
            }

            return importExportErrorlist;
        }

        #region Load XSLT based files

        /// <summary>
        /// Used to load all of the XML based Xslt and Xsd files into memory.
        /// </summary>
        private void LoadXmlFiles()
        {
            // An override from XsltFolder is used as given, and file names are appended directly,
            // so it must end with a backslash. The default built here gets its trailing backslash
            // from _xsltFolderPath.
            if (this._xsltFolder == string.Empty)
            {
                // No Xslt folder (overriding ZALVERO File Drop directory) was passed, default to File Drop folder
                this._xsltFolder = _quasaLin.CmnFilesPath + _xsltFolderPath;
            }

            using (FileHelper file = new FileHelper())
            {
                // Load the main transformation file
                this._xslTransform = file.ReadFile(this._xsltFolder + _XsltFile);
                // An empty read is treated as a missing file.
                if (this._xslTransform == string.Empty)
                {
                    throw new Exception(_exportPluginId + " transformation file (" + _XsltFile + ") must be in folder "
                        + this._xsltFolder);
                } //if
                // Loaded from a string, the transform has no base location. The token lets it
                // refer to files in the transform folder by full path.
                this._xslTransform = this._xslTransform.Replace(_XsltWorkFolderToken, this._xsltFolder);

                // Each optional file loads only when its file name constant is non-empty.
                if (!string.IsNullOrEmpty(_XsdFile))
                {
                    // Load the Xsd file (source schema definition) that the transformed data will be validated against.
                    this._xsdDataSchema = file.ReadFile(this._xsltFolder + _XsdFile);
                    if (this._xsdDataSchema == string.Empty)
                    {
                        throw new Exception(_exportPluginId + " schema file (" + _XsdFile + ") must be in folder " + this._xsltFolder);
                    } //if
                } //if

                if (!string.IsNullOrEmpty(_ValidationXslFile))
                {
                    // Load the Xsl validation file (a set of business rules that the source data must pass in order to be submitted).
                    this._xslBusinessRules = file.ReadFile(this._xsltFolder + _ValidationXslFile);
                    if (this._xslBusinessRules == string.Empty)
                    {
                        throw new Exception(_exportPluginId + " validation file (" + _ValidationXslFile + ") must be in folder " + this._xsltFolder);
                    } //if
                } //if
            } //using
        } //LoadXmlFiles

        #endregion

        #region Writing Debugging Files Needed

        /// <summary>
        /// Writes the xml file to disk if debug folder has been specified.
        /// </summary>
        private void WriteDebugFilesToDisk(string caseNumber, string genericXml, string transformedXml, string exportFilename)
        {
            // The _saveExportFiles flag is used in ShellForm.cs to determine if the individual export files 
            // should be saved, or merely streamed
            //   Note - this flag should never be used in a production environment
            using (FileHelper file = new FileHelper())
            {
                // For case "24-1234" this writes "24-1234_Zalvero.xml" (the generic XML) and
                // "0000001234.xml" (the transformed XML).
                if (_saveExportFiles && !string.IsNullOrEmpty(_exportFolder))
                {
                    file.OverwriteFile(this._exportFolder + caseNumber + "_Zalvero.xml", genericXml);
                }

                if (_saveExportFiles && !string.IsNullOrEmpty(_exportFolder))
                {
                    file.OverwriteFile(this._exportFolder + exportFilename, transformedXml);
                }
            } //using
        }

        #endregion

        #region Arrest Transform Methods

        private ArrestExportReport GetArrestExport(string caseNumber)
        {
            ArrestReport caseReport = GetArrestCaseReport(caseNumber);
            ArrestExportReport export = new ArrestExportReport(caseReport);

            return export;
        }

        private ArrestReport GetArrestCaseReport(string caseNumber)
        {
            using (ArrestReportExtractor reportExtractor = new ArrestReportExtractor(_quasaLin, _submissionType, true))
            {
                return reportExtractor.GetArrestData(caseNumber, false, string.Empty, string.Empty, false, true);
            } //using
        }

        private string GetGenericArrestXml(ArrestExportReport export)
        {
            // An arrest report with no case number yields null instead of XML.
            if (string.IsNullOrEmpty(export.ArrestReport.CaseNumber))
            {
                return null;
            } //if

            string xml = string.Empty;

            using (ObjectSerializer serializer = new ObjectSerializer())
            {
                xml = serializer.SerializeObjectToXML<ArrestExportReport>(export);
            }

            return xml;
        }

        #endregion

        #region Jail Transform Methods

        private JailExportReport GetJailExport(string caseNumber)
        {
            JailReport jailReport = GetJailReport(caseNumber);
            JailExportReport jailExport = new JailExportReport(jailReport);

            return jailExport;
        }

        private JailReport GetJailReport(string caseNumber)
        {
            using (JailReportExtractor reportExtractor = new JailReportExtractor(_quasaLin, _submissionType, true))
            {
                return reportExtractor.GetJailData(caseNumber);
            } //using
        }

        private string GetGenericJailXml(JailExportReport export)
        {
            // A jail report with no case number yields null instead of XML.
            if (string.IsNullOrEmpty(export.JailReport.CaseNumber))
            {
                return null;
            } //if

            string xml = string.Empty;

            using (ObjectSerializer serializer = new ObjectSerializer())
            {
                xml = serializer.SerializeObjectToXML<JailExportReport>(export);
            }

            return xml;
        }

        #endregion

        #endregion
    }
}
