/*
 * Exports one arrest or jail case for the Pelvalio interface. Export looks up the case type,
 * extracts the case into a report object, serializes it to XML and runs it through a compiled XSLT
 * loaded from the common files folder. It then wraps the text result and any validation errors in
 * a DeliveryPackage. Initialize must run before any export: CustomInitialization resolves the
 * delivery setting and checks the license, then the stylesheet is loaded and compiled. Delivery
 * goes to an ImportExportFileSystemPelvalio built from that setting, whose notifications are
 * relayed through this class's SendNotification event. With SaveExportFiles on and an export
 * folder known, intermediate XML, the transformed text and error lists are also written to that
 * folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Xsl;
using System.Reflection;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Rms.Arrest;
using QuaveVik.Zalvero.Rms.Arrest.Objects;
using QuaveVik.Zalvero.Jms;
using QuaveVik.Zalvero.Jms.Objects;
using QuaveVik.Zalvero.Xslt;
using QuaveVik.Zalvero.Pelvalio;
using QuaveVik.Zalvero.Pelvalio.Plugin;


namespace QuaveVik.Zalvero.Export.Pelvalio.Plugin
{
    /// <summary>
    /// Export of arrest and jail case data to Pelvalio.
    /// </summary>
    public partial class Main : IExport, IPlugin
    {
        /// <summary>
        /// Set to "PELVALIO" by the constructor; it also names the XSLT subfolder and qualifies the
        /// delivery setting lookup.
        /// </summary>
        private string _exportPluginId = string.Empty;
        private string _pluginDescription = string.Empty;
        private DataDirectionType _dataDirection;

        /// Log file values
        private string _systemId = string.Empty;
        private string _errorMessage = string.Empty;

        /// <summary>
        /// Members for debugging
        /// </summary>
        private DBHelper _dbHelper;
        private bool _debugMode = false;
        private string _debugFolder = string.Empty;
        private bool _useVB6Logging = false;

        /// <summary>
        /// Export module members
        /// </summary>
        private SubmissionType _submissionType;
        private SubmissionStatus _submissionSuccessStatus;
        /// <summary>
        /// Returned unchanged by SubmissionThrottleValue; nothing in this class assigns it after
        /// construction.
        /// </summary>
        private int _submissionThrottleValue = -1;
        private ExportServicePluginSettings _pluginSettings;
        private ExportDeliveryMethod _deliveryMethod;
        private List<ExportDeliveryMethod> _deliveryMethodList;
        private List<string> _editableSettings;
        /// <summary>
        /// Starts as a copy of the static dict, which has no entries, so Settings begins empty.
        /// </summary>
        private SortedDictionary<string, ImportExportSetting> _settings = new SortedDictionary<string,ImportExportSetting>(dict);
        /// <summary>
        /// Set true in the constructor and only read through DeliverPackageInternally.
        /// </summary>
        private bool _deliverPackageInternally;
        /// <summary>
        /// When true and _exportFolder is non-empty, debug copies of the serialized and transformed
        /// data and any error list are written to the export folder.
        /// </summary>
        private bool _saveExportFiles = false;
        /// <summary>
        /// Normalized by the ExportFolder setter and filled from the delivery setting in
        /// CustomInitialization.
        /// </summary>
        private string _exportFolder = string.Empty;
        /// <summary>
        /// Either set through XsltFolder before Initialize or built by LoadXmlFiles from
        /// CmnFilesPath and _xsltFolderPath. File names are appended directly; the built value ends
        /// with a backslash because _xsltFolderPath does.
        /// </summary>
        private string _xsltFolder = string.Empty;
        private string _xsltFolderPath = string.Empty;
        /// <summary>
        /// Stylesheet text after token substitution; Initialize compiles it into
        /// _zalveroToStateXslTransform.
        /// </summary>
        private string _xslTransform = string.Empty;
        private string _xslBusinessRules = string.Empty;
        private string _xsdDataSchema = string.Empty;
        private string _xsltSubFolder = string.Empty;
        /// <summary>
        /// Placeholder in the stylesheet text that LoadXmlFiles replaces with the XSLT folder path,
        /// so the stylesheet can refer to files beside it.
        /// </summary>
        private const string _XsltWorkFolderToken = "[WORK_FOLDER_PATH]";

        /// <summary>
        /// Environment passed to Initialize; the database, license, settings, case number and
        /// extractor helpers are all built from it, so it must be set before any export.
        /// </summary>
        private QuasaLin _quasaLin;
        /// <summary>
        /// Created only when Initialize is asked to start the poller; otherwise it stays null.
        /// </summary>
        private InterfacePoller _interfacePoller;

        private const string _XsltFile = "Main.xslt";
        /// <summary>
        /// Empty, so LoadXmlFiles reads no schema and ExportCase skips XSD validation.
        /// </summary>
        private const string _XsdFile = "";                              // Example: Export.xsd
        private const string _XsdNamespace = "";                         // Example: http://tempuri.org/Video.xsd
        /// <summary>
        /// Empty, so no business-rule stylesheet is read or compiled and ExportCase skips that
        /// validation step.
        /// </summary>
        private const string _ValidationXslFile = "";                    // Example: Validate.xslt    
        /// <summary>
        /// Content type stamped on every package Export returns.
        /// </summary>
        private const string _ExportContentType = "text/plain";
        private const string _ExportFileExtension = ".txt";
        
        /// <summary>
        /// Created in CustomInitialization only when the EXPDELIVRY setting is non-empty;
        /// DeliverPackage calls it and the finalizer disposes it.
        /// </summary>
        private ImportExportFileSystemPelvalio _importExportFileSystemPelvalio;

        #region Plugin Properties, events, and Constructor

        /// <summary>
        /// Export and OnSubClassSendNotification invoke this directly, so a handler is expected to
        /// be attached before exporting.
        /// </summary>
        public event SendNotificationEventHandler SendNotification;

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
            // Initialize overwrites this for JMS and RMS; other systems keep the value set here.
            set { _systemId = value; }
        }

        public string ErrorMessage
        {
            // Holds the last failure text set by Export; a later successful export does not clear
            // it.
            get { return _errorMessage; }
        }

        public DBHelper DatabaseHelper
        {
            get { return _dbHelper; }
            set { _dbHelper = value; }
        }

        public void Initialize(QuasaLin environment)
        {
            // Same as the two-argument overload with the interface poller not started.
            Initialize(environment, false);
        }

        /// <summary>
        /// Initializes the export object
        /// </summary>
        /// 
        /// <param name="environment">Current ZALVERO environment</param>
        /// <param name="startInterfacePoller"><b>True</b> to start the interface poller, or <b>False</b> otherwise</param>
        public void Initialize(QuasaLin environment, bool startInterfacePoller)
        {
            _quasaLin = environment;

            // Sets _systemId before CustomInitialization, which passes it to the settings lookup
            // for the delivery method.
            switch (_quasaLin.CurrentSystem)
            {
                case QuaveVik.Zalvero.Common.Enumerations.ZalveroSystem.JMS:
                    _systemId = "JMS";
                    break;

                case QuaveVik.Zalvero.Common.Enumerations.ZalveroSystem.RMS:
                    _systemId = "RMS";
                    break;

                default:
                    break;
            }

            if (startInterfacePoller)
            {
                //
                // Create and initialize the interface poller
                // The StartTimer method is called at the end of the Initialize method
                //
                _interfacePoller = new InterfacePoller(_quasaLin);
                _interfacePoller.InterfaceType = enInterfaceType.enitPelvalio;

                // The poller reports the file version of this plugin's assembly.
                Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();


                using (AssemblyInfo attributes = new AssemblyInfo(assembly))
                {
                    _interfacePoller.InterfaceVersion = attributes.FileVersion;
                }
            }

            // Replaces any helper assigned through DatabaseHelper before Initialize.
            _dbHelper = new DBHelper(_quasaLin);

            // Perform specialized initialization prior to the primary process of LoadXmlFiles().
            CustomInitialization();

            // Must follow CustomInitialization, which sets _xsltFolderPath used to build the
            // default XSLT folder.
            LoadXmlFiles();

            _zalveroToStateXslTransform = new XslCompiledTransform();
            // XsltSettings(false, true) turns off the document() function and turns on embedded
            // script blocks; the XmlUrlResolver resolves includes and imports while loading.
            _zalveroToStateXslTransform.Load(new XmlTextReader(new StringReader(_xslTransform)), new XsltSettings(false,true),new XmlUrlResolver());

            // Compiled only when a validation stylesheet was read; with _ValidationXslFile empty
            // this transform stays null.
            if (!string.IsNullOrEmpty(_xslBusinessRules))
            {
                _stateValidationXslTransform = new XslCompiledTransform();
                _stateValidationXslTransform.Load(new XmlTextReader(new StringReader(_xslBusinessRules)), new XsltSettings(), new XmlUrlResolver());
            }

            if (startInterfacePoller)
            {
                // The poller is set idle and its timer started only after the stylesheets compile,
                // so a failed load leaves the timer unstarted.
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enISIdle);
                _interfacePoller.StartTimer();
            }
        }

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
                // Guarantees a trailing backslash, so "C:\Debug" becomes "C:\Debug\".
                if (!_debugFolder.EndsWith("\\"))
                {
                    _debugFolder += "\\";
                }
            }
        }

        public bool UseVB6Logging
        {
            get { return _useVB6Logging; }
            set { _useVB6Logging = value; }
        }

        #endregion Plugin Properties, events, and Constructor

        #region IExport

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
            set { _pluginSettings = value; }
        }

        public ExportDeliveryMethod DeliveryMethod
        {
            get { return _deliveryMethod; }
            set { _deliveryMethod = value; }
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
            set { _editableSettings = value; }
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
            set
            {
                _exportFolder = value;
                if (_exportFolder.Contains("\\"))
                {
                    if (!_exportFolder.EndsWith("\\"))
                    {
                        _exportFolder += "\\";
                    }
                }
                else if (_exportFolder.Contains("//"))
                { 
                    if (!_exportFolder.EndsWith("//"))
                    {
                        _exportFolder += "//";
                    }
                }
            }
        }

        public string XsltFolder
        {
            set { _xsltFolder = value; }
        }

        /// <summary>
        /// Source of the initial contents of _settings; it has no entries.
        /// </summary>
        static readonly Dictionary<string, ImportExportSetting> dict = new Dictionary<string, ImportExportSetting>()
        {
        };

        /// <summary>
        /// Always returns a package. A failed extraction or transform leaves Data null, and a
        /// thrown exception is reported through SendNotification while the partly filled package is
        /// still returned.
        /// </summary>
        public DeliveryPackage Export(string caseNumber)
        {
            // Name and case type are fixed: every package is "b.txt" with CaseType.Arrest, jail
            // cases included.
            DeliveryPackage package = new DeliveryPackage();
            string resultData = string.Empty;
            string resultErrors = string.Empty;
            List<ImportExportError> resultErrorList = null;

            try
            {
                // Create the Export Package
                package.Name = "b.txt";
                package.PerformCaseType = CaseType.Arrest;
                package.PerformCaseNumber = caseNumber;

                /// Transform the object into a xml string
                ExportCase(caseNumber, out resultData, out resultErrorList);

                /// Add the data to package
                if (!string.IsNullOrEmpty(resultData))
                {
                    // Data is only set when the transform produced text, so it stays null for case
                    // types other than arrest or jail and for reports without a case number.
                    using (FileHelper fh = new FileHelper())
                    {
                        package.Data = fh.WriteStringToStream(resultData);
                    }
                }

                /// Set the plugin content type
                package.ContentType = _ExportContentType;

                /// Attach any errors which may not have occurred during transformation
                package.Errors = resultErrorList;

                // A previous "<case>_errors.txt" is removed first so a clean export leaves no old
                // list behind; a failed delete is ignored and that file may remain.
                if (_saveExportFiles && !string.IsNullOrEmpty(_exportFolder))
                {
                    string resultDataFileName = _exportFolder + caseNumber + "_errors.txt";
                    if (File.Exists(resultDataFileName))
                    {
                        try
                        { 
                            File.Delete(resultDataFileName);
                        }
                        catch
                        { 
                        }
                    }
                    // The error list is written as serialized XML only when it has entries.
                    if (package.Errors.Count > 0)
                    {
                        using (ObjectSerializer oz = new ObjectSerializer())
                        {
                            resultErrors = oz.SerializeObjectToXML<List<ImportExportError>>(package.Errors);
                        }
                        
                        using (FileHelper fh = new FileHelper())
                        {
                            fh.OverwriteFile(resultDataFileName, resultErrors);
                        }
                    }
                }

                // When both checks hit, the validation message is kept because it is assigned
                // second.
                if ((package.Data == null) || (package.Errors.Count > 0))
                {
                    if (package.Data == null)
                    {
                        _errorMessage = "Unable to stream out the data for " + caseNumber;
                    }

                    if (package.Errors.Count > 0)
                    {
                        _errorMessage = "Validation errors exist for " + caseNumber;
                    }

                    //write a warning your error occurred
                    SendNotification(NotificationEventType.Warning, "Export of case " + caseNumber + " failed.  " + _errorMessage, NotificationCaseType.Arrest, caseNumber, "1");
                }
            }
            catch (Exception x)
            {
                // Reached for failures in extraction, transformation or writing the error file;
                // the notification carries the full exception text.
                _errorMessage = x.Message;
                //write a warning your error occurred
                SendNotification(NotificationEventType.Warning, "Export of case " + caseNumber + " failed.  " + x.ToString(), NotificationCaseType.Arrest, caseNumber, "1");
            }

            return package;
        }

        public DeliveryPackage Export(string caseNumber, string submissionId, ref SubmissionStatus submissionStatus)
        {
            // submissionId is not used. The status is set to Processing before the export runs,
            // whatever its outcome: the export service then has the plug-in deliver the package.
            submissionStatus = SubmissionStatus.Processing;
            return this.Export(caseNumber);
        }

        /// <summary>
        /// Not supported by this export; returns no package.
        /// </summary>
        /// <param name="submission"></param>
        /// <param name="submissionStatus"></param>
        /// <returns></returns>
        public DeliveryPackage ExportWithSubmit(Submit submission, ref SubmissionStatus submissionStatus)
        {
            return null;
        }


        /// <summary>
        /// Called to retrieve any errors which may have occurred during the export process
        /// <remarks>
        /// The interface will return a list of any errors which have occurred during preparation
        /// of the objects in the export folder.
        /// </remarks>
        /// </summary>
        /// <returns>List of errors</returns>
        public List<ImportExportError> GetErrors(string caseNumber)
        {
            // Runs the whole extraction and transform again just to collect errors; with
            // SaveExportFiles on this also rewrites the debug copies.
            string resultData = string.Empty;
            List<ImportExportError> errorList = null;
            ExportCase(caseNumber, out resultData, out errorList);

            return errorList;
        }

        /// <summary>
        /// External call to handle the delivery of an export package
        /// </summary>
        /// 
        /// <param name="package">Package to deliver</param>
        /// <param name="method">Delivery method to use</param>
        /// <remarks>May be either filesystem or ftp delivery method</remarks>
        /// 
        /// <param name="errorMessage">Any error messages</param>
        /// <returns><b>True</b> if successful, <b>False</b> otherwise</returns>
        public bool DeliverPackage(DeliveryPackage package, ExportDeliveryMethod method, ref string errorMessage)
        {
            // Delegates to the object built in CustomInitialization, which is only assigned when a
            // delivery setting was found.
            return _importExportFileSystemPelvalio.DeliverPackage(package, method, ref errorMessage);
        }
        #endregion IExport
    }

    #region Custom Initialization Methods

    public partial class Main : IExport, IPlugin
    {
        /// <summary>
        /// A method for initialization steps specific to this Export Plugin, called from the Initialize method.
        /// </summary>
        private void CustomInitialization()
        {

            // Gives "PELVALIO\<state>\" from the JMS or RMS department state. Other systems leave
            // the subfolder empty.
            switch (_quasaLin.CurrentSystem)
            {
                case QuaveVik.Zalvero.Common.Enumerations.ZalveroSystem.JMS:
                    _xsltSubFolder =
                        _exportPluginId + "\\" +
                        _quasaLin.JDepart.State + "\\";
                    break;

                case QuaveVik.Zalvero.Common.Enumerations.ZalveroSystem.RMS:
                    _xsltSubFolder =
                        _exportPluginId + "\\" +
                        _quasaLin.Depart.State + "\\";
                    break;
            }
            
            // A relative path; LoadXmlFiles prefixes it with CmnFilesPath, for example
            // "DotNet\Exporter\PELVALIO\<state>\".
            _xsltFolderPath = "DotNet\\Exporter\\" + _xsltSubFolder;


            //
            // Get the license number and make sure we are allowed to run
            //
            using (LicenseManager licenseManager = new LicenseManager(_quasaLin))
            {
                // The system code is the enumeration's abbreviation attribute, not its
                // identifier.
                licenseManager.SystemCode = EnumExtensions.GetAttribute<ZalveroSystem>(PerformEnumerationAttributeField.SystemAbbreviation, _quasaLin.CurrentSystem);

                // The registration string comes from the JMS or RMS department record; other
                // systems pass an empty string.
                string regString = string.Empty;

                switch (_quasaLin.CurrentSystem)
                {
                    case QuaveVik.Zalvero.Common.Enumerations.ZalveroSystem.JMS:
                        regString = _quasaLin.JDepart.ZALVERORegString;
                        break;

                    case QuaveVik.Zalvero.Common.Enumerations.ZalveroSystem.RMS:
                        regString = _quasaLin.Depart.ZALVERORegString;
                        break;
                }

                using (ZALVERORegistration zalveroReg = new ZALVERORegistration(regString))
                {
                    licenseManager.SerialNumber = zalveroReg.RegistrationNumber;
                }

                // A failed license check throws with the manager's message, which stops Initialize
                // before any stylesheet is loaded.
                if (!licenseManager.ProcessLicense(LicenseType.enPelvalioLic))
                {
                    throw (new Exception(licenseManager.ErrorMsg));
                }
            }


            /// Get the delivery method
            string deliveryMethodXml = string.Empty;
            using (SettingsManager sm = new SettingsManager(_quasaLin))
            {
                // Looked up under key EXPDELIVRY for the current system and agency, qualified by
                // the plugin id.
                deliveryMethodXml = sm.GetSetting("EXPDELIVRY", _systemId, "#AGENCY", "#CURRENT AGENCY#", _exportPluginId);
            }

            // With no setting, no delivery object is created and _exportFolder keeps its earlier
            // value.
            if (!string.IsNullOrEmpty(deliveryMethodXml))
            {
                bool useFtp = false;
                string ftpUser = string.Empty;
                string ftpPassword = string.Empty;

                // Expects an ExportDelivery root whose Type attribute names an ExportDeliveryType
                // member. Enum.Parse is case-sensitive and throws on an unknown name, and
                // XDocument.Parse throws on malformed XML.
                XDocument document = XDocument.Parse(deliveryMethodXml.Trim());
                XElement exportDelivery = document.Element("ExportDelivery");

                XAttribute type = exportDelivery.Attribute("Type");
                _deliveryMethod = new ExportDeliveryMethod();
                _deliveryMethod.Type = (ExportDeliveryType)Enum.Parse(typeof(ExportDeliveryType), type.Value);

                // Types other than File and FTP leave Settings unset and build a delivery object
                // with FTP off.
                switch (_deliveryMethod.Type)
                {
                    case ExportDeliveryType.File:
                        _deliveryMethod.Settings = new FileSettings(exportDelivery.Element("FileSettings").ToString());

                        // Assigned through the property so the trailing-separator rule applies.
                        ExportFolder = ((FileSettings)_deliveryMethod.Settings).ServerFolder;
                        useFtp = false;
                        break;

                    case ExportDeliveryType.FTP:
                        _deliveryMethod.Settings = new FtpSettings(exportDelivery.Element("FtpSettings").ToString());
                        
                        // For FTP the server address becomes the export folder, which is also the
                        // base for the debug file paths.
                        ExportFolder = ((FtpSettings)_deliveryMethod.Settings).ServerIP;
                        useFtp = true;
                        ftpUser = ((FtpSettings)_deliveryMethod.Settings).User;
                        ftpPassword = ((FtpSettings)_deliveryMethod.Settings).Password;
                        break;
                }
                
                // Receives the normalized folder and the FTP credentials; its notifications are
                // relayed by OnSubClassSendNotification.
                _importExportFileSystemPelvalio = new ImportExportFileSystemPelvalio(_quasaLin, _exportFolder, useFtp, ftpUser, ftpPassword);
                _importExportFileSystemPelvalio.SendNotification += new SendNotificationEventHandler(OnSubClassSendNotification);
            }
        }
    }

    #endregion Custom Initialization Methods

    #region Private Methods

    public partial class Main : IExport, IPlugin
    {
        // Constructor:
        // Put time sensitive initializations in the constructor.
        public Main()
        {
            // Plugin identification
            _exportPluginId = "PELVALIO";
            // Description reported through the Description property.
            _pluginDescription = "Export of Demographics to Pelvalio LSS";
            _dataDirection = DataDirectionType.Export;

            // Export settings
            _submissionType = SubmissionType.Fingerprint;
            // Success is the status returned by SuccessStatus; the Fingerprint submission type is
            // also handed to the arrest and jail extractors.
            _submissionSuccessStatus = SubmissionStatus.Success;
            _deliverPackageInternally = true;
            
            // Lists File and FTP with default settings as the available delivery methods; the
            // method actually used comes from the EXPDELIVRY setting.
            _deliveryMethodList = new List<ExportDeliveryMethod>();

            ExportDeliveryMethod deliveryMethod = new ExportDeliveryMethod();
            deliveryMethod.Type = ExportDeliveryType.File;
            deliveryMethod.Settings = new FileSettings();

            _deliveryMethodList.Add(deliveryMethod);
            deliveryMethod = null;

            deliveryMethod = new ExportDeliveryMethod();
            deliveryMethod.Type = ExportDeliveryType.FTP;
            deliveryMethod.Settings = new FtpSettings();

            _deliveryMethodList.Add(deliveryMethod);
            deliveryMethod = null;
        }

        ~Main()
        {
            // Releases the delivery object when this plugin is finalized; nothing else in this
            // class disposes it.
            if (_importExportFileSystemPelvalio != null)
            {
                _importExportFileSystemPelvalio.Dispose();
                _importExportFileSystemPelvalio = null;
            }
        }
        #endregion Private Methods

    #region Transform tasks

        /// <summary>
        /// Compiled in Initialize and reused for every arrest and jail export.
        /// </summary>
        private XslCompiledTransform _zalveroToStateXslTransform = null;
        /// <summary>
        /// Stays null unless a validation stylesheet was loaded.
        /// </summary>
        private XslCompiledTransform _stateValidationXslTransform = null;

        /// <summary>
        /// Routes by the case type stored for the number. Arrest and Jail are extracted and
        /// transformed, and any other type leaves resultData empty. On return errorList is a new
        /// list, filled only by the XSD and rule validations.
        /// </summary>
        private void ExportCase(string caseNumber, out string resultData, out List<ImportExportError> errorList)
        {
            resultData = string.Empty;

            CaseType caseType = CaseType.None;
            // The case type is looked up from the number, not taken from the caller.
            using (CaseNumberManager cnm = new CaseNumberManager(_quasaLin))
            {
                caseType = cnm.GetCaseType(caseNumber);
            }

            switch (caseType)
            {
                case CaseType.Arrest:
                    ArrestExportReport arrest = GetArrestExport(caseNumber);
                    resultData = GetTransformedArrestCase(arrest);
                    break;

                case CaseType.Jail:
                    JailExportReport jail = GetJailExport(caseNumber);
                    resultData = GetTransformedJailCase(jail);
                    break;
            }

            errorList = new List<ImportExportError>();

            // Validate an XSD exists against the transformed data to a XSD specification
            if (!string.IsNullOrEmpty(_XsdFile) && !string.IsNullOrEmpty(resultData))
            {
                XsdValidator xv = new XsdValidator();
                // Falls back to an empty folder name when _xsltFolder is null; GetXsdErrorList
                // splits the returned report into errors.
                string validationReportFromXsd = xv.ValidateXmlToXsd(resultData, _xsltFolder ?? string.Empty, _XsdFile);

                errorList.AddRange(GetXsdErrorList(validationReportFromXsd));
            }

            // Validate the resulting data, post transformation, against a agency/state business logic rules
            if (!string.IsNullOrEmpty(_ValidationXslFile) && !string.IsNullOrEmpty(resultData))
            {
                using (Transform transform = new Transform())
                {
                    string validationReportFromXslt = string.Empty;
                    validationReportFromXslt = transform.Execute(resultData, _stateValidationXslTransform);

                    errorList.AddRange(GetExportErrors(validationReportFromXslt));
                }
            }
        }

        ////////// Arrest Case Export methods

        private ArrestExportReport GetArrestExport(string caseNumber)
        {
            // Extracts the case and wraps it in the export report type that gets serialized.
            ArrestReport arrestReport = GetArrestReport(caseNumber);

            return new ArrestExportReport(arrestReport);
        }

        private ArrestReport GetArrestReport(string caseNumber)
        {
            ArrestReport arrestReport = null;

            using (ArrestReportExtractor extractor = new ArrestReportExtractor(_quasaLin, _submissionType, true))
            {
                arrestReport = extractor.GetArrestData(caseNumber, false, "", "", false, true);
            }

            return arrestReport;
        }

        private string GetTransformedArrestCase(ArrestExportReport export)
        {
            string resultData = string.Empty;
            string exportTransformed = string.Empty;

            // A report without a case number yields null, which Export treats as no data.
            if (string.IsNullOrEmpty(export.ArrestReport.CaseNumber))
            {
                return null;
            }

            using (FileHelper fh = new FileHelper())
            {
                using (ObjectSerializer oz = new ObjectSerializer())
                {
                    resultData = oz.SerializeObjectToXML<ArrestExportReport>(export);
                }

                // Debug copies are written when saving is on: the serialized source as
                // "<case>_Zalvero.xml" and the result as b.txt. Both are overwritten on each run.
                if (_saveExportFiles && !string.IsNullOrEmpty(_exportFolder))
                {
                    fh.OverwriteFile(_exportFolder + export.ArrestReport.CaseNumber + "_Zalvero.xml", resultData);
                }

                using (Transform transform = new Transform())
                {
                    // Applies the compiled stylesheet to the serialized report XML; its output is
                    // the text placed in the package.
                    exportTransformed = transform.Execute(resultData, _zalveroToStateXslTransform);
                }

                if (_saveExportFiles && !string.IsNullOrEmpty(_exportFolder))
                {
                    fh.OverwriteFile(_exportFolder+"b.txt", exportTransformed);
                }
            }

            return exportTransformed;
        }

        ////////// Jail Case Export methods

        private JailExportReport GetJailExport(string caseNumber)
        {
            // Mirrors the arrest path using the jail extractor and report types.
            JailReport jailReport = GetJailReport(caseNumber);

            return new JailExportReport(jailReport);
        }

        private JailReport GetJailReport(string caseNumber)
        {
            JailReport jailReport = null;

            using (JailReportExtractor extractor = new JailReportExtractor(_quasaLin, _submissionType, true))
            {
                jailReport = extractor.GetJailData(caseNumber);
            }

            return jailReport;
        }

        private string GetTransformedJailCase(JailExportReport export)
        {
            string resultData = string.Empty;
            string exportTransformed = string.Empty;

            // Same null rule as the arrest path.
            if (string.IsNullOrEmpty(export.JailReport.CaseNumber))
            {
                return null;
            }

            using (FileHelper fh = new FileHelper())
            {
                using (ObjectSerializer oz = new ObjectSerializer())
                {
                    resultData = oz.SerializeObjectToXML<JailExportReport>(export);
                }

                if (_saveExportFiles && !string.IsNullOrEmpty(_exportFolder))
                {
                    fh.OverwriteFile(_exportFolder + export.JailReport.CaseNumber + "_Zalvero.xml", resultData);
                }

                using (Transform transform = new Transform())
                {
                    exportTransformed = transform.Execute(resultData, _zalveroToStateXslTransform);
                }

                if (_saveExportFiles && !string.IsNullOrEmpty(_exportFolder))
                {
                    // Jail and arrest exports share this b.txt debug file.
                    fh.OverwriteFile(_exportFolder + "b.txt", exportTransformed);
                }
            }

            return exportTransformed;
        }

        ////////// Case Errors methods

        private List<ImportExportError> GetExportErrors(string xml)
        {
            // Reserved for the return of errors from a DCI submission
            List<ImportExportError> errorList = new List<ImportExportError>();
            // Returns an empty list whatever xml holds, so the rule validation adds no errors.
            return errorList;
        }

        private List<ImportExportError> GetXsdErrorList(string validationReportFromXsd)
        {
            // Reserved for the determination of errors post XSD
            List<ImportExportError> errorList = new List<ImportExportError>();
            // Splits the report on carriage returns and turns each non-blank piece into one error
            // with id "-1" and field "(XSD)". For example, "bad a\r\rbad b" gives two errors, and
            // an empty report gives none.
            if (validationReportFromXsd != "")
            {
                string[] separators = new string[]{"\r"};
                string[] lines = validationReportFromXsd.Split(separators, StringSplitOptions.None );

                foreach (string line in lines)
                {
                    if (line.Trim().Length > 0)
                    {
                        ImportExportError errorResult = new ImportExportError();
                        errorResult.ErrorId = "-1";
                        errorResult.ErrorDescription = line;
                        errorResult.ErrorField = "(XSD)";
                        errorResult.ErrorLocation = "";
                        errorList.Add(errorResult);
                    }
                }
            }
            return errorList;
        }

        private void LoadXmlFiles()
        {
            // An XsltFolder set before Initialize takes precedence; only an empty value is
            // replaced by the default under CmnFilesPath.
            if (_xsltFolder == string.Empty)
            {
                _xsltFolder = _quasaLin.CmnFilesPath + _xsltFolderPath;
            }

            using (FileHelper fh = new FileHelper())
            {
                _xslTransform = fh.ReadFile(_xsltFolder + _XsltFile);

                // Empty content is treated as a missing stylesheet and stops initialization,
                // naming the folder in the message.
                if (_xslTransform == string.Empty)
                {
                    throw new Exception(_exportPluginId + " transformation file (" + _XsltFile + ") must be in folder " + _xsltFolder);
                }

                // Every occurrence of the token is replaced with the folder path before the text
                // is compiled.
                _xslTransform = _xslTransform.Replace(_XsltWorkFolderToken, _xsltFolder);

                if (!string.IsNullOrEmpty(_XsdFile))
                {
                    _xsdDataSchema = fh.ReadFile(_xsltFolder + _XsdFile);

                    if (_xsdDataSchema == string.Empty)
                    {
                        throw new Exception(_exportPluginId + " schema file (" + _XsdFile + ") must be in folder " + _xsltFolder);
                    }
                }

                if (!string.IsNullOrEmpty(_ValidationXslFile))
                {
                    _xslBusinessRules = fh.ReadFile(_xsltFolder + _ValidationXslFile);

                    if (_xslBusinessRules == string.Empty)
                    {
                        throw new Exception(_exportPluginId + " validation file (" + _ValidationXslFile + ") must be in folder " + _xsltFolder);
                    }
                }
            }

        }
        #endregion Transform tasks

        /// <summary>
        /// Relays notifications from the delivery object to this plugin's subscribers unchanged.
        /// </summary>
        private void OnSubClassSendNotification(NotificationEventType eventType, string message, NotificationCaseType notificationCaseTypeValue, string caseNumber, string sequenceNumber)
        {
            SendNotification(eventType, message, notificationCaseTypeValue, caseNumber, sequenceNumber);
        }
    }
}
