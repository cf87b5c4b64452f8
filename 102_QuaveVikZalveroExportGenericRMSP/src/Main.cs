/*
 * Exports a single RMS case as an XML file. The case type is looked up first, and a
 * case-type-specific extractor builds a report object. That report is serialized to generic XML,
 * turned into the target format with a compiled XSLT, and checked against an XSD. Everything is
 * returned in a DeliveryPackage together with any errors. Initialize must run before any export or
 * delivery, because it stores the environment, checks the license, reads the license folder
 * configuration and compiles the stylesheet. DeliverPackage later writes the package into each
 * configured folder whose flag string selects the case's type and whose exclusion flags the case's
 * approval, drug, juvenile and sex-crime status do not trip.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.XPath;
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
using QuaveVik.Zalvero.Rms.Arrest;
using QuaveVik.Zalvero.Rms.Arrest.Objects;
using QuaveVik.Zalvero.Rms.Citation;
using QuaveVik.Zalvero.Rms.Citation.Objects;
using QuaveVik.Zalvero.Rms.Crash;
using QuaveVik.Zalvero.Rms.Crash.Objects;
using QuaveVik.Zalvero.Rms.FieldInterview;
using QuaveVik.Zalvero.Rms.FieldInterview.Objects;
using QuaveVik.Zalvero.Rms.Incident;
using QuaveVik.Zalvero.Rms.Incident.Objects;
using QuaveVik.Zalvero.Rms.Order;
using QuaveVik.Zalvero.Rms.Order.Objects;
using QuaveVik.Zalvero.Rms.Warrant;
using QuaveVik.Zalvero.Rms.Warrant.Objects;
using QuaveVik.Zalvero.Xslt;

namespace QuaveVik.Zalvero.Export.GenericRMS.Plugin
{
    /// <summary>
    /// Export plugin that the export service drives through IExport and IPlugin. The host sets the
    /// folders and flags through properties. Initialize then builds the environment-dependent state
    /// that Export, GetErrors and DeliverPackage rely on.
    /// </summary>
    public class Main : IExport, IPlugin
    {
        #region Private Data Members

        /// <summary>
        /// Set to "GENRMS" by the constructor. Besides being returned as PluginId, it is the plugin
        /// key used to read the folder configuration in GetLicenseSettings and the prefix of the
        /// missing-file exceptions in LoadXmlFiles.
        /// </summary>
        private string _exportPluginId = string.Empty;
        private string _pluginDescription = string.Empty;
        private string _systemId = string.Empty;
        private string _errorMessage = string.Empty;
        /// <summary>
        /// The DebugFolder setter guarantees a trailing backslash, so file names can be appended
        /// directly.
        /// </summary>
        private string _debugFolder = string.Empty;

        private DataDirectionType _dataDirection;
        private DBHelper _dbHelper;
        private bool _debugMode;
        private bool _useVB6Logging;
        private SubmissionType _submissionType;
        private SubmissionStatus _submissionSuccessStatus;
        /// <summary>
        /// Static and empty, shared by every instance. It exists only as the source that _settings
        /// copies from, so each new instance starts with an empty settings dictionary of its own.
        /// </summary>
        private static readonly Dictionary<string, ImportExportSetting> dict = new Dictionary<string, ImportExportSetting>();

        private ExportServicePluginSettings _pluginSettings;
        private ExportDeliveryMethod _deliveryMethod;
        private List<ExportDeliveryMethod> _deliveryMethodList;

        /// <summary>
        /// Starts at -1 and is only ever read, through SubmissionThrottleValue.
        /// </summary>
        private int _submissionThrottleValue = -1;
        private SortedDictionary<string, ImportExportSetting> _settings = new SortedDictionary<string, ImportExportSetting>(dict);

        private List<string> _editableSettings;

        /// <summary>
        /// Set to true in the constructor, so the export service hands delivery back to this
        /// plugin's DeliverPackage.
        /// </summary>
        private bool _deliverPackageInternally;
        /// <summary>
        /// Together with a non-empty _exportFolder, this controls whether GetPackage writes an
        /// error file and WriteDebugFilesToDisk writes the intermediate and final XML.
        /// </summary>
        private bool _saveExportFiles;
        private string _exportFolder = string.Empty;

        /// <summary>
        /// Folder holding the stylesheet and schema. If it is still empty when LoadXmlFiles runs,
        /// it becomes CmnFilesPath plus _XsltFolderPath. The setter adds no trailing separator, and
        /// file names are concatenated directly, so a value set through XsltFolder must already end
        /// with one.
        /// </summary>
        private string _xsltFolder = string.Empty;
        private const string _XsltFolderPath = "DotNet\\Exporter\\GenericRMS\\";
        /// <summary>
        /// Placeholder in the XSLT text that LoadXmlFiles replaces with _xsltFolder before the
        /// stylesheet is compiled.
        /// </summary>
        private const string _XsltWorkFolderToken = "[WORK_FOLDER_PATH]";
        /// <summary>
        /// Raw stylesheet text after token replacement. Initialize compiles it into
        /// _zalveroToStateXslTransform.
        /// </summary>
        private string _xslTransform = string.Empty;
        /// <summary>
        /// Stays empty while _ValidationXslFile is empty, so Initialize skips building
        /// _stateValidationXslTransform.
        /// </summary>
        private string _xslBusinessRules = string.Empty;
        private string _xsdDataSchema = string.Empty;
        private QuasaLin _quasaLin;
        /// <summary>
        /// Compiled once in Initialize and reused by GetTransformedCaseData for every export, so
        /// the stylesheet is not reparsed per case.
        /// </summary>
        private XslCompiledTransform _zalveroToStateXslTransform;
        private XslCompiledTransform _stateValidationXslTransform;
        /// <summary>
        /// Only created when Initialize is called with startInterfacePoller set; otherwise it stays
        /// null.
        /// </summary>
        private InterfacePoller _interfacePoller;

        // These constants should be customized for a specific state standard.
        private const string _XsltFile = "GenericRMS.xslt";
        /// <summary>
        /// Being non-empty makes LoadXmlFiles require the schema file and makes ExportCase validate
        /// against it.
        /// </summary>
        private const string _XsdFile = "perform-rms-schema.xsd";
        private const string _XsdNamespace = "http://www.quavevik.com/Perform/rms/1.0/document";
        /// <summary>
        /// Empty, so LoadXmlFiles reads no business-rule stylesheet.
        /// </summary>
        private const string _ValidationXslFile = "";
        private const string _ExportContentType = "text/xml";
        private const string _ExportFileExtension = ".xml";
        private const string _XsltSubFolder = "GenericRMS\\";
        /// <summary>
        /// One entry per delivery folder, each expected in the form "folder|flags".
        /// CustomInitialization fills it, DeliverPackageData reads it, and its count is compared
        /// with the licensed count.
        /// </summary>
        private List<string> _licenseData;
        #endregion


        #region Constructors

        /// <summary>
        /// Fixes the plugin identity and submission type, marks the plugin as delivering
        /// internally, and offers exactly one delivery method: file delivery with default
        /// FileSettings.
        /// </summary>
        public Main()
        {
            _systemId = "RMS";
            _exportPluginId = "GENRMS";
            _pluginDescription = "Generic export of RMS data";

            _dataDirection = DataDirectionType.Export;
            _submissionType = SubmissionType.GenericRMS;
            _submissionSuccessStatus = SubmissionStatus.Success;
            _deliverPackageInternally = true;

            _deliveryMethodList = new List<ExportDeliveryMethod>();
            ExportDeliveryMethod deliveryMethod = new ExportDeliveryMethod();
            deliveryMethod.Type = ExportDeliveryType.FileDelivery;
            deliveryMethod.Settings = new FileSettings();
            _deliveryMethodList.Add(deliveryMethod);
            // Only clears the local variable; the method object stays in _deliveryMethodList.
            deliveryMethod = null;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Return the plugin id.
        /// </summary>
        public string PluginId
        {
            get { return _exportPluginId; }
        }

        /// <summary>
        /// Return the plugin description.
        /// </summary>
        public string Description
        {
            get { return _pluginDescription; }
        }

        /// <summary>
        /// Return the data direction type for the plugin (import, export, both).
        /// </summary>
        public DataDirectionType DataDirection
        {
            get { return _dataDirection; }
        }

        /// <summary>
        /// Return the ZALVERO system identifier (e.g., CAD, RMS...)
        /// </summary>
        public string ZalveroSystem
        {
            get { return _systemId; }
            set { _systemId = value; }
        }

        /// <summary>
        /// Return the error message (in the case of errors thrown by Main).
        /// </summary>
        public string ErrorMessage
        {
            get { return _errorMessage; }
        }

        /// <summary>
        /// Return/set the database helper object.
        /// </summary>
        public DBHelper DatabaseHelper
        {
            get { return _dbHelper; }
            set { _dbHelper = value; }
        }

        /// <summary>
        /// Set the debug mode.
        /// </summary>
        public bool DebugMode
        {
            set { _debugMode = value; }
        }

        /// <summary>
        /// Return/set the debug folder.
        /// </summary>
        public string DebugFolder
        {
            get { return _debugFolder; }
            set
            {
                _debugFolder = value;
                // Appends a backslash when one is missing, so "C:\dbg" becomes "C:\dbg\". A null
                // value would throw here because EndsWith is called on it.
                if (_debugFolder.EndsWith("\\") == false)
                {
                    _debugFolder += "\\";
                }
            }
        }

        /// <summary>
        /// Return/set the option to use the basic VB6 logging.
        /// </summary>
        public bool UseVB6Logging
        {
            get { return _useVB6Logging; }
            set { _useVB6Logging = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Initialize the plugin (no singleton start).
        /// </summary>
        /// <param name="environment">Zalvero environment.</param>
        public void Initialize(QuasaLin environment)
        {
            // Initializes without the interface poller.
            Initialize(environment, false);
        }

        /// <summary>
        /// Initialize the plugin.
        /// </summary>
        /// <param name="environment">Zalvero environment.</param>
        /// <param name="startInterfacePoller">Start singleton where appropriate.</param>
        public void Initialize(QuasaLin environment, bool startInterfacePoller)
        {
            // Stored first because the poller, DBHelper, the license check, the settings lookup
            // and the default XSLT folder all read from this environment.
            _quasaLin = environment;

            if (startInterfacePoller)
            {
                _interfacePoller = new InterfacePoller(_quasaLin);
                _interfacePoller.InterfaceType = enInterfaceType.enitGenExportRMS;
                // The executing assembly's file version is reported through the poller.
                using (AssemblyInfo assemblyInformation = new AssemblyInfo(System.Reflection.Assembly.GetExecutingAssembly()))
                {
                    _interfacePoller.InterfaceVersion = assemblyInformation.FileVersion;
                }
            }


            // Built before CustomInitialization. It is later used by GetPackage for the department
            // agency code.
            _dbHelper = new DBHelper(_quasaLin);

            // Throws if the license check fails or if there are more configured folders than the
            // license allows. In that case nothing is loaded or compiled.
            CustomInitialization();

            // Must precede compilation because it fills _xslTransform and resolves the default
            // _xsltFolder. It throws if a required file is missing or empty.
            LoadXmlFiles();

            _zalveroToStateXslTransform = new XslCompiledTransform();
            // XsltSettings(false, true) disables the document() function and enables embedded
            // script. The XmlUrlResolver resolves xsl:include hrefs, which is why LoadXmlFiles
            // turns the work-folder token into an absolute path.
            _zalveroToStateXslTransform.Load(new XmlTextReader(new StringReader(_xslTransform)),new XsltSettings(false,true),new XmlUrlResolver());


            if (string.IsNullOrEmpty(_xslBusinessRules) == false)
            {
                _stateValidationXslTransform = new XslCompiledTransform();
                // Uses default XsltSettings, unlike the main stylesheet.
                _stateValidationXslTransform.Load(new XmlTextReader(new StringReader(_xslBusinessRules)), new XsltSettings(), new XmlUrlResolver());
            }

            if (startInterfacePoller)
            {
                // Reached only if every earlier step succeeded. The poller therefore reports
                // Running before its timer starts, and an initialization failure leaves it created
                // but never started.
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Running);
                _interfacePoller.StartTimer();
            }

        }

        #endregion

        #region IExport Members

        public event ExportResultEventHandler ExportResults;

        /// <summary>Return the submission type for generic eRMS export.</summary>
        public SubmissionType ExportSubmissionType
        {
            get { return _submissionType; }
        }

        /// <summary>Return the success status.</summary>
        public SubmissionStatus SuccessStatus
        {
            get { return _submissionSuccessStatus; }
        }

        /// <summary>Return/set the plugin settings object.</summary>
        public ExportServicePluginSettings PluginSettings
        {
            get { return _pluginSettings; }
            set { _pluginSettings = value; }
        }

        /// <summary>Return/set the delivery method</summary>
        public ExportDeliveryMethod DeliveryMethod
        {
            get { return _deliveryMethod; }
            set { _deliveryMethod = value; }
        }


        /// <summary>Return a list of the delivery methods available.</summary>
        public List<ExportDeliveryMethod> DeliveryMethodsAvailable
        {
            get { return _deliveryMethodList; }
        }

        /// <summary>Return the submission throttle value.</summary>
        public int SubmissionThrottleValue
        {
            get { return _submissionThrottleValue; }
        }

        /// <summary>Return the dictionary of settings along with their comments for the plugin that will go to the GUI.</summary>
        public SortedDictionary<string, ImportExportSetting> Settings
        {
            get { return _settings; }
        }

        /// <summary>
        /// Return the list of editable settings the plugin to the GUI.  
        /// If none, then return the empty list.  If null, the GUI will make all settings editable.
        /// </summary>
        public List<string> EditableSettings
        {
            get { return _editableSettings; }
            set { _editableSettings = value; }
        }

        /// <summary>Return the flag indicating that the plugin is to deliver the package itself.</summary>
        public bool DeliverPackageInternally
        {
            get { return _deliverPackageInternally; }
        }

        /// <summary>Return/set to flag to save export files.</summary>
        public bool SaveExportFiles
        {
            get { return _saveExportFiles; }
            set { _saveExportFiles = value; }
        }

        /// <summary>Return/set the path where export files are to be saved.</summary>
        public string ExportFolder
        {
            get { return _exportFolder; }
            set
            {
                _exportFolder = value;
                if (_exportFolder.EndsWith("\\") == false)
                {
                    _exportFolder += "\\";
                }
            }
        }

        /// <summary>Set the path to the Xslt work folder from the GUI.</summary>
        public string XsltFolder
        {
            set { _xsltFolder = value; }
        }

        /// <summary>
        /// Export the package for the Case Number provided.
        /// </summary>
        /// <param name="caseNumber">Case number for the package.</param>
        /// <returns>Exported package</returns>
        public DeliveryPackage Export(string caseNumber)
        {
            // Export failures inside the case processing are caught by GetPackage, which reports
            // them through the package errors, _errorMessage and a notification instead of
            // throwing.
            return GetPackage(caseNumber);
        }

        /// <summary>
        /// Export the package for the Case Number and Submission provided.
        /// </summary>
        /// <param name="caseNumber">Case number for the package.</param>
        /// <param name="submissionId">Submission Id to associated with the record being exported.</param>
        /// <param name="submissionStatus">Submission status returned from the exporter.</param>
        /// <returns>Exported package.</returns>
        public DeliveryPackage Export(string caseNumber, string submissionId, ref SubmissionStatus submissionStatus)
        {
            // The status is set to Processing before exporting and is not changed by the result of the
            // export: the export service then has the plug-in deliver the package.
            submissionStatus = SubmissionStatus.Processing;
            // Runs the same path as the single-argument overload; submissionId takes no part in
            // it.
            return Export(caseNumber);
        }

        /// <summary>
        /// Submission-based export is not supported by this plugin.
        /// </summary>
        /// <param name="submission">Submission.</param>
        /// <param name="submissionStatus">Submission status returned from the exporter.</param>
        /// <returns>Always null.</returns>
        public DeliveryPackage ExportWithSubmit(Submit submission, ref SubmissionStatus submissionStatus)
        {
            return null;
        }

        /// <summary>
        /// Get the export errors for the specified case.
        /// </summary>
        /// <param name="caseNumber">case number to get errors for</param>
        /// <returns>list of errors</returns>
        public List<ImportExportError> GetErrors(string caseNumber)
        {
            string exportResult = string.Empty;
            string packageName = string.Empty;
            List<ImportExportError> errorList = null;
            CaseType caseType = CaseType.None;
            // The case type comes from the case number, so the caller does not pass it.
            using (CaseNumberManager cnm = new CaseNumberManager(_quasaLin))
            {
                caseType = cnm.GetCaseType(caseNumber);
            }

            ExportCase(caseNumber, caseType, out exportResult, out errorList, out packageName);
            return errorList;
        }

        /// <summary>
        /// Deliver the package using a method selected from the GUI.
        /// </summary>
        /// <param name="package">Delivery package object.</param>
        /// <param name="method">Method to use for delivery.</param>
        /// <param name="errorMessage">Returned error messages that may prevent delivery.</param>
        /// <returns>TRUE if successful.</returns>
        public bool DeliverPackage(DeliveryPackage package, ExportDeliveryMethod method, ref string errorMessage)
        {
            // The selected method is passed through, but the folders actually used come from
            // _licenseData.
            return DeliverPackageData(package, method, ref errorMessage);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Loads the folder configuration first, because its count is checked against the license.
        /// The license manager gets the current system's code and the registration serial number,
        /// then processes the license. A failure throws with the manager's own error message.
        /// Example: three configured folder lines and a licensed count of two throw "The number of
        /// configured folders (3) is more than the License count (2)."
        /// </summary>
        private void CustomInitialization()
        {
            _licenseData = GetLicenseSettings();
            using (LicenseManager licenseManager = new LicenseManager(_quasaLin))
            {
                // The system code is the Code attribute of the current system enumeration value.
                licenseManager.SystemCode = EnumExtensions.GetAttribute<ZalveroSystem>(PerformEnumerationAttributeField.Code, _quasaLin.CurrentSystem);
                using (ZALVERORegistration registration = new ZALVERORegistration(_quasaLin.Depart.ZALVERORegString))
                {
                    // The serial number comes from the department's registration string.
                    licenseManager.SerialNumber = registration.RegistrationNumber;
                }

                if (licenseManager.ProcessLicenseAndUserCount((LicenseType)101, _quasaLin.Disk(10)) == false)
                {
                    throw (new Exception(licenseManager.ErrorMsg));
                }

                // Read after ProcessLicenseAndUserCount succeeded, so the count reflects the
                // processed license.
                int count = licenseManager.UserCount((LicenseType)101);
                if (_licenseData.Count > count)
                {
                    throw (new Exception(string.Format("The number of configured folders ({0}) is more than the License count ({1}).",_licenseData.Count,count)));
                }
            }
        }

        /// <summary>
        /// Reports drug involvement as the existence of a DRUG record keyed by the case number with
        /// sequence "1". The record's content is not inspected; a found record means true.
        /// </summary>
        private bool CaseInvolvesDrugs(string caseNumber)
        {
            bool result = false;
            using (DrugDALC dal = new DrugDALC(_quasaLin.DataFilePath("DRUG"), " ", true, BtrFileMode.Normal, -1, " "))
            {
                Drug preloadedData = new Drug();
                preloadedData.Casenum = caseNumber;
                preloadedData.Seq = "1";
                
                if (dal.Get(ref preloadedData, 0))
                {
                    result = true;
                }
                // The record object is disposed explicitly because it is not in a using block.
                preloadedData.Dispose();
            }

            return result;
        }

        /// <summary>
        /// Deliver the ExportPackage data based on the data transfer method selected by
        /// the user in the GUI.
        /// </summary>
        /// <param name="package">ExportPackage to deliver.</param>
        /// <param name="method">Method names selected by the user in the GUI.</param>
        /// <param name="errorMessage">Variable to return the uncustomized error message.</param>
        /// <returns>True if successful.</returns>
        private bool DeliverPackageData(DeliveryPackage package, ExportDeliveryMethod method, ref string errorMessage)
        {
            bool success = false;
            string package_data = string.Empty;

            if (_licenseData.Count > 0)
            {
            bool isApproved;
            bool involvesDrugs;
            bool involvesJuveniles;
            bool involvesSexCrimes;
            // Statistics are looked up by the case number and type stored on the package, so the
            // package must carry both (GetPackage sets them).
            GetCaseStatistics(package.PerformCaseNumber, package.PerformCaseType, out isApproved, out involvesDrugs, out involvesJuveniles, out involvesSexCrimes);

            using (FileHelper fileHelper = new FileHelper())
            {
                // Read once, before the loop, so every folder receives the same text.
                package_data = fileHelper.ReadMemoryStream(package.Data);
                                  
                foreach (string configLine in _licenseData)
                {
                    bool success_folder = false;

                    // Defaults to eleven '0's, so a line with an empty flag part selects no case
                    // type and writes nothing.
                    string codeString = new string('0', 11);
                    bool code_1 = false;
                    bool code_2 = false;
                    bool code_3 = false;
                    bool code_4 = false;
                    bool code_5 = false;
                    bool code_6 = false;
                    bool code_7 = false;
                    bool code_8 = false;
                    bool code_9 = false;
                    bool code_10 = false;
                    bool code_11 = false;

                    // Each line is split on '|': the first part is the folder and the second the
                    // flag string. Any further parts are ignored.
                    string[] folderConfig = configLine.Split(new char[] { '|' });
                    // Lines with an empty folder part are skipped entirely.
                    if ((folderConfig[0]) != "")
                    {
                        if (folderConfig[1] != "")
                        {
                            // Short flag strings are padded with '0'; longer ones keep only their
                            // first eleven characters in use. Example: "11" becomes "11000000000",
                            // which selects incidents and arrests with no exclusions.
                            codeString = folderConfig[1].PadRight(11, '0');
                        }

                        // Only the character '1' turns a flag on; any other character counts as
                        // off.
                        code_1 = codeString.Substring(0, 1) == "1";
                        code_2 = codeString.Substring(1, 1) == "1";
                        code_3 = codeString.Substring(2, 1) == "1";
                        code_4 = codeString.Substring(3, 1) == "1";
                        code_5 = codeString.Substring(4, 1) == "1";
                        code_6 = codeString.Substring(5, 1) == "1";
                        code_7 = codeString.Substring(6, 1) == "1";
                        code_8 = codeString.Substring(7, 1) == "1";
                        code_9 = codeString.Substring(8, 1) == "1";
                        code_10 = codeString.Substring(9, 1) == "1";
                        code_11 = codeString.Substring(10, 1) == "1";

                        // Case types not listed here, such as None, leave success_folder false, so
                        // those packages go to no folder.
                        switch (package.PerformCaseType)
                        {
                            case CaseType.Incident:
                                success_folder = code_1;
                                break;
                            case CaseType.Arrest:
                                success_folder = code_2;
                                break;
                            case CaseType.Warrant:
                                success_folder = code_3;
                                break;
                            case CaseType.FieldInterview:
                                success_folder = code_4;
                                break;
                            case CaseType.Restraint:
                                success_folder = code_5;
                                break;
                            case CaseType.Citation:
                                success_folder = code_6;
                                break;
                            case CaseType.Crash:
                                success_folder = code_7;
                                break;

                        }

                        // The exclusions are tested in order, and any one of them clears
                        // success_folder. Example: flags "10000001" for an unapproved incident pad
                        // to "10000001000". Flag 1 selects the folder, then flag 8 with isApproved
                        // false removes it.
                        if (success_folder)
                        {
                            if (success_folder)
                            {
                                if (!isApproved)
                                {
                                    if (code_8)
                                    {
                                        success_folder = false;
                                    }
                                }
                            }

                            if (success_folder)
                            {
                                if (involvesDrugs)
                                {
                                    if (code_9)
                                    {
                                        success_folder = false;
                                    }
                                }
                            }

                            if (success_folder)
                            {
                                if (involvesJuveniles)
                                {
                                    if (code_10)
                                    {
                                        success_folder = false;
                                    }
                                }
                            }

                            if (success_folder)
                            {
                                if (involvesSexCrimes)
                                {
                                    if (code_11)
                                    {
                                        success_folder = false;
                                    }
                                }
                            }

                            if (success_folder)
                            {
                                // The folder is created when missing. The file is named after the
                                // package, so delivering the same package again overwrites the
                                // earlier copy.
                                fileHelper.EnsureFolderExists(folderConfig[0]);
                                fileHelper.OverwriteFile(folderConfig[0] + "\\" + package.Name, package_data);
                            }

                        }
                    }
                }

                // Set once the loop finishes, whether or not any folder received the file.
                success = true;

            }
            }
            return success;
        }

        /// <summary>
        /// Produces the transformed XML, the package name and the errors for one case. The case
        /// type picks an extractor, and its report is wrapped and serialized to generic XML. The
        /// agency part of the name and the generation time are taken from the report. The generic
        /// XML is then transformed, the debug copies are written, and the result is validated
        /// against the XSD.
        /// </summary>
        private void ExportCase(string caseNumber, CaseType caseType, out string transformedData, out List<ImportExportError> errorList, out string packageName)
        {
            transformedData = string.Empty;
            errorList = new List<ImportExportError>();

            // Stays the bare case number when the case type is unsupported, because the default
            // branch returns before the name is built.
            packageName = caseNumber;
            string genericXml = string.Empty;
            string agency = string.Empty;
            string generatedDateTime = string.Empty;
            switch (caseType)
            {
                case CaseType.Crash:
                    CrashExportReport crashReport = GetCrashExport(caseNumber);
                    genericXml = GetGenericCrashXml(crashReport);
                    // The agency code is the three characters starting at index 4 of AgencyORI, so
                    // "AB0123456" gives "234". An ORI shorter than seven characters makes
                    // Substring throw ArgumentOutOfRangeException, which GetPackage catches.
                    agency = crashReport.AgencyORI.Substring(4, 3); //grab the ori...
                    generatedDateTime = DateTimeHelper.ConvertToZalveroDateTime(crashReport.GeneratedDateTime);
                    break;

                case CaseType.Arrest:
                    ArrestExportReport arrestReport = GetArrestExport(caseNumber);
                    genericXml = GetGenericArrestXml(arrestReport);
                    agency = arrestReport.AgencyORI.Substring(4, 3); //grab the ori...
                    generatedDateTime = DateTimeHelper.ConvertToZalveroDateTime(arrestReport.GeneratedDateTime);
                    break;

                case CaseType.Citation:
                    CitationExportReport citationReport = GetCitationExport(caseNumber);
                    genericXml = GetGenericCitationXml(citationReport);
                    agency = citationReport.AgencyORI.Substring(4, 3); //grab the ori...
                    generatedDateTime = DateTimeHelper.ConvertToZalveroDateTime(citationReport.GeneratedDateTime);
                    break;

                case CaseType.FieldInterview:
                    FieldInterviewExportReport fieldInterviewReport = GetFieldInterviewExport(caseNumber);
                    genericXml = GetGenericFieldInterviewXml(fieldInterviewReport);
                    agency = fieldInterviewReport.AgencyORI.Substring(4, 3); //grab the ori...
                    generatedDateTime = DateTimeHelper.ConvertToZalveroDateTime(fieldInterviewReport.GeneratedDateTime);
                    break;

                case CaseType.Incident:
                    IncidentExportReport incidentReport = GetIncidentExport(caseNumber);
                    genericXml = GetGenericIncidentXml(incidentReport);
                    agency = incidentReport.AgencyORI.Substring(4, 3); //grab the ori...
                    generatedDateTime = DateTimeHelper.ConvertToZalveroDateTime(incidentReport.GeneratedDateTime);
                    break;

                case CaseType.Restraint:
                    OrderExportReport orderReport = GetOrderExport(caseNumber);
                    genericXml = GetGenericOrderXml(orderReport);
                    agency = orderReport.AgencyORI.Substring(4, 3); //grab the ori...
                    generatedDateTime = DateTimeHelper.ConvertToZalveroDateTime(orderReport.GeneratedDateTime);
                    break;

                case CaseType.Warrant:
                    WarrantExportReport warrantReport = GetWarrantExport(caseNumber);
                    genericXml = GetGenericWarrantXml(warrantReport);
                    agency = warrantReport.AgencyORI.Substring(4, 3); //grab the ori...
                    generatedDateTime = DateTimeHelper.ConvertToZalveroDateTime(warrantReport.GeneratedDateTime);
                    break;

                default:
                    // The message names the case type by its Code attribute. Returning here leaves
                    // transformedData empty, so no validation runs and GetPackage builds a package
                    // without data.
                    ImportExportError error = new ImportExportError("Generic export of " + EnumExtensions.GetAttribute<CaseType>(PerformEnumerationAttributeField.Code, caseType) + " has not been implemented.");
                    errorList.Add(error);
                    return;
            }

            // The name joins the agency code, the case number and the converted generation time.
            // Example: agency "234" with case "24-001" gives "23424-001" followed by the converted
            // time.
            packageName = agency + caseNumber + generatedDateTime;
            transformedData = GetTransformedCaseData(genericXml);

            // Written before validation, so the intermediate and final XML are on disk even when
            // the schema check reports errors.
            WriteDebugFilesToDisk(caseNumber, genericXml, transformedData, packageName);

            // The schema path is _xsltFolder plus the schema file name, and the report text is
            // turned into errors line by line.
            if (string.IsNullOrEmpty(_XsdFile) == false && string.IsNullOrEmpty(transformedData) == false)
            {
            string validationReportFromXsd = (new XsdValidator()).ValidateXmlToXsd(transformedData, _xsltFolder + _XsdFile, _XsdNamespace);
                errorList.AddRange(GetXsdErrorList(validationReportFromXsd));
            }
        }

        /// <summary>
        /// For crash cases it first looks for a CRASH record, where approval means a non-empty
        /// ApprovalDate. Only when none is found does it fall back to the ACTRL record keyed by
        /// accident number, where approval means a non-empty ApprovingID. Juvenile and sex-crime
        /// involvement are always false here.
        /// </summary>
        private void GetAccidentStatistics(string caseNumber, out bool isApproved, out bool involvesDrugs, out bool involvesJuveniles, out bool involvesSexCrimes)
        {
            bool crashWasFound = false;
            isApproved = false;

            // Drug involvement comes from the shared DRUG lookup, as in every other statistics
            // method.
            involvesDrugs = CaseInvolvesDrugs(caseNumber);
            involvesJuveniles = false;
            involvesSexCrimes = false;

            using (CrashDALC dal = new CrashDALC(_quasaLin.DataFilePath("CRASH"), " ", true, BtrFileMode.Normal, -1, " "))
            {
                Crash preloadedData = new Crash();
                preloadedData.CaseNum = caseNumber;

                if (dal.Get(ref preloadedData, 0))
                {
                    crashWasFound = true;
                    isApproved = (string.IsNullOrEmpty(preloadedData.ApprovalDate) == false);
                }
                preloadedData.Dispose();
            }

            // When neither record is found, isApproved keeps its initial false.
            if(crashWasFound == false)
            {
                using (ACtrlDALC dal = new ACtrlDALC(_quasaLin.DataFilePath("ACTRL"), " ", true, BtrFileMode.Normal, -1, " "))
                {
                    ACtrl preloadedData = new ACtrl();
                    preloadedData.AccidentNum = caseNumber;

                    if (dal.Get(ref preloadedData, 0))
                    {
                        isApproved = (string.IsNullOrEmpty(preloadedData.ApprovingID) == false);
                    }

                    preloadedData.Dispose();
                }
            }
        }

        /// <summary>
        /// Arrest approval is a non-empty ApprovalID. Juvenile involvement is true when either the
        /// juveniles flag or the juvenile-offender flag is "Y". If no ARREST record is found,
        /// everything except drugs stays false.
        /// </summary>
        private void GetArrestStatistics(string caseNumber, out bool isApproved, out bool involvesDrugs, out bool involvesJuveniles, out bool involvesSexCrimes)
        {
            isApproved = false;
            involvesDrugs = CaseInvolvesDrugs(caseNumber);
            involvesJuveniles = false;
            involvesSexCrimes = false;

            using (ArrestDALC dal = new ArrestDALC(_quasaLin.DataFilePath("ARREST"), " ", true, BtrFileMode.Normal, -1, " "))
            {
                Arrest preloadedData = new Arrest();
                preloadedData.AutoTrimFields = true;
                preloadedData.ArrestNum = caseNumber;

                if (dal.Get(ref preloadedData, 0))
                {
                    isApproved = (string.IsNullOrEmpty(preloadedData.ApprovalID) == false);
                    involvesJuveniles = (preloadedData.JuvenilesYN == "Y" || preloadedData.JuvenileOffenderYN == "Y" );
                    involvesSexCrimes = (preloadedData.SexCrimesYN == "Y");
                }

                preloadedData.Dispose();
            }
        }

        /// <summary>
        /// Dispatches to the per-type statistics method. Every output is first set to false, so
        /// unsupported case types report an unapproved case with no involvements.
        /// </summary>
        private void GetCaseStatistics(string caseNumber, CaseType caseType, out bool isApproved, out bool involvesDrugs, out bool involvesJuveniles, out bool involvesSexCrimes)
        {
            isApproved = false;
            involvesDrugs = false;
            involvesJuveniles = false;
            involvesSexCrimes = false;
            switch (caseType)
            {
                case CaseType.Incident:
                    GetIncidentStatistics(caseNumber, out isApproved, out involvesDrugs, out involvesJuveniles, out involvesSexCrimes);
                    break;
                case CaseType.Arrest:
                    GetArrestStatistics(caseNumber, out isApproved, out involvesDrugs, out involvesJuveniles, out involvesSexCrimes);
                    break;
                case CaseType.Warrant:
                    GetWarrantStatistics(caseNumber, out isApproved, out involvesDrugs, out involvesJuveniles, out involvesSexCrimes);
                    break;
                case CaseType.Citation:
                    GetCitationStatistics(caseNumber, out isApproved, out involvesDrugs, out involvesJuveniles, out involvesSexCrimes);
                    break;
                case CaseType.FieldInterview:
                    GetFieldInterviewStatistics(caseNumber, out isApproved, out involvesDrugs, out involvesJuveniles, out involvesSexCrimes);
                    break;
                case CaseType.Crash:
                    GetAccidentStatistics(caseNumber, out isApproved, out involvesDrugs, out involvesJuveniles, out involvesSexCrimes);
                    break;
                case CaseType.Restraint:
                    GetOrderStatistics(caseNumber, out isApproved, out involvesDrugs, out involvesJuveniles, out involvesSexCrimes);
                    break;

            }
        }

        /// <summary>
        /// Citations are always treated as approved, and only the drug lookup can set an
        /// involvement flag.
        /// </summary>
        private void GetCitationStatistics(string caseNumber, out bool isApproved, out bool involvesDrugs, out bool involvesJuveniles, out bool involvesSexCrimes)
        {
            isApproved = true;
            involvesDrugs = CaseInvolvesDrugs(caseNumber);
            involvesJuveniles = false;
            involvesSexCrimes = false;
        }

        /// <summary>
        /// Field interviews, like citations, are always treated as approved and only checked for
        /// drugs.
        /// </summary>
        private void GetFieldInterviewStatistics(string caseNumber, out bool isApproved, out bool involvesDrugs, out bool involvesJuveniles, out bool involvesSexCrimes)
        {
            isApproved = true;
            involvesDrugs = CaseInvolvesDrugs(caseNumber);
            involvesJuveniles = false;
            involvesSexCrimes = false;
        }

        /// <summary>
        /// Incident approval is a non-empty ApprovingID on the INCIDENT record. Juvenile and
        /// sex-crime involvement come from that record's "Y" flags. Without a record, all but drugs
        /// stay false.
        /// </summary>
        private void GetIncidentStatistics(string caseNumber, out bool isApproved, out bool involvesDrugs, out bool involvesJuveniles, out bool involvesSexCrimes)
        {
            isApproved = false;
            involvesDrugs = CaseInvolvesDrugs(caseNumber);
            involvesJuveniles = false;
            involvesSexCrimes = false;

            using (IncidentDALC dal = new IncidentDALC(_quasaLin.DataFilePath("INCIDENT"), " ", true, BtrFileMode.Normal, -1, " "))
            {
                Incident preloadedData = new Incident();
                preloadedData.AutoTrimFields = true;
                preloadedData.IncidentNum = caseNumber;

                if (dal.Get(ref preloadedData, 0))
                {
                    isApproved = (string.IsNullOrEmpty(preloadedData.ApprovingID) == false);
                    involvesJuveniles = (preloadedData.JuvenilesYN == "Y");
                    involvesSexCrimes = (preloadedData.SexCrimesYN == "Y");
                }
                 
                preloadedData.Dispose();
            }
        }

        /// <summary>
        /// Reads the plugin's stored settings XML for the current agency. It takes the first node
        /// inside PluginSettings/PluginSpecific and deserializes it as a list of strings, one
        /// "folder|flags" line per folder. An empty stored setting returns an empty list, which
        /// later makes DeliverPackageData deliver nothing.
        /// </summary>
        private List<string> GetLicenseSettings()
        {
            List<string> licenseConfiguration = new List<string>();
            string setting_settings = string.Empty;
            string exceptionMessage = string.Empty;

            string settings = string.Empty;
            using (SettingsManager settingsManager = new SettingsManager(_quasaLin))
            {
                // The lookup uses this plugin's id, the "CMN" section and the agency placeholders
                // exactly as written.
                settings = settingsManager.GetSetting(_exportPluginId, "CMN", "#AGENCY", "#CURRENT AGENCY#");
            }

            if (string.IsNullOrEmpty(settings) == false)
            {
                XDocument root = XDocument.Parse(settings);
                XElement projectSettings = root.Element("PluginSettings");
                if (projectSettings != null)
                {
                    // FirstNode.ToString() returns that node's XML, so the serialized list must be
                    // the first child of PluginSpecific.
                    setting_settings = projectSettings.Element("PluginSpecific").FirstNode.ToString();
                }

                using (ObjectSerializer serializer = new ObjectSerializer())
                {
                    licenseConfiguration = serializer.DeserializeXMLToObject<List<string>>(setting_settings, out exceptionMessage);
                }
            }



            return licenseConfiguration;
        }

        /// <summary>
        /// Restraining orders are always treated as approved. Juvenile and sex-crime involvement
        /// come from the RESTRAIN record's "Y" flags when the record exists.
        /// </summary>
        private void GetOrderStatistics(string caseNumber, out bool isApproved, out bool involvesDrugs, out bool involvesJuveniles, out bool involvesSexCrimes)
        {
            isApproved = true;
            involvesDrugs = CaseInvolvesDrugs(caseNumber);
            involvesJuveniles = false;
            involvesSexCrimes = false;

            using (RestrainDALC rdal = new RestrainDALC(_quasaLin.DataFilePath("RESTRAIN"), " ", true, BtrFileMode.Normal, -1, " "))
            {
                Restrain preloadedData = new Restrain();
                preloadedData.AutoTrimFields = true;
                preloadedData.RestraintNum = caseNumber;
                
                if (rdal.Get(ref preloadedData, 0))
                {
                    involvesJuveniles = (preloadedData.JuvenilesYN == "Y");
                    involvesSexCrimes = (preloadedData.SexCrimesYN == "Y");
                }
                preloadedData.Dispose();
            }
        }

        /// <summary>
        /// Perform and return the export data and other key items for the specified case number.
        /// </summary>
        /// <param name="caseNumber">Case number to use for extracting and transforming data.</param>
        /// <returns>Return the Delivery Package object which contains all the information.</returns>
        private DeliveryPackage GetPackage(string caseNumber)
        {
            DeliveryPackage package = new DeliveryPackage();

            string transformedData = string.Empty;
            string errors = string.Empty;
            string packageName = string.Empty;
            List<ImportExportError> errorList = null;
            CaseType caseType = CaseType.None;
            using (CaseNumberManager cnm = new CaseNumberManager(_quasaLin))
            {
                caseType = cnm.GetCaseType(caseNumber);
            }

            try
            {
                ExportCase(caseNumber, caseType, out transformedData, out errorList, out packageName);

                // Data stays null when no transformed text came back, as for unsupported case
                // types. The checks further down rely on that.
                if (string.IsNullOrEmpty(transformedData) == false)
                {
                    using (FileHelper fileHelper = new FileHelper())
                    {
                        package.Data = fileHelper.WriteStringToStream(transformedData);
                    }
                }
                package.Name = packageName + _ExportFileExtension;
                package.ContentType = _ExportContentType;
                package.Errors = errorList;
                package.PerformCaseNumber = caseNumber;
                package.PerformCaseType = caseType;

                //only update the etrack if there are no export errors...
                if (errorList.Count == 0 && caseType == CaseType.ECitation)
                {
                    // When the condition holds, the ETRACK record for the citation number and the
                    // department's agency code is marked exported, with the current local date and
                    // time. The record is written back only if it was found. The ETRACK data file
                    // path is resolved with the logged-in ID.
                    using (ETRACKDALC dal = new ETRACKDALC(_quasaLin.DataFilePath("ETRACK", _quasaLin.LoggedInID), " ", true, BtrFileMode.Normal, -1, " "))
                    {
                        ETRACK preloadedData = new ETRACK();
                        preloadedData.CitationNum = caseNumber;
                        preloadedData.AgencyCode = this._dbHelper.GetDepartmentAgency();

                        if (dal.Get(ref preloadedData, 0))
                        {
                            DateTime localdateTime = DateTime.Now;
                            preloadedData.ExportedYN = "Y";
                            preloadedData.ExportedDate = DateTimeHelper.ConvertToZalveroDate(localdateTime);
                            preloadedData.ExportedTime = DateTimeHelper.ConvertToZalveroTime(localdateTime);
                            dal.InsertOrUpdate(preloadedData, 0);
                        }
                    }
                }

                // Any earlier "_errors.txt" for the case is deleted first, so a clean export
                // leaves no stale error file. A failed delete is ignored.
                if (_saveExportFiles && string.IsNullOrEmpty(_exportFolder) == false)
                {
                    string exportFilename = _exportFolder + caseNumber + "_errors.txt";
                    if (File.Exists(exportFilename))
                    {
                        try
                        {
                            File.Delete(exportFilename);
                        }
                        catch { }
                    }
                    if (package.Errors.Count > 0)
                    {
                        using (ObjectSerializer serializer = new ObjectSerializer())
                        {
                            // The error list is saved as serialized XML despite the .txt
                            // extension.
                            errors = serializer.SerializeObjectToXML(package.Errors);
                        }

                        using (FileHelper fileHelper = new FileHelper())
                        {
                            fileHelper.OverwriteFile(exportFilename, errors);
                        }
                    }
                }
                // When data is missing and errors also exist, the validation message overwrites
                // the streaming message because it is assigned second.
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
                    SendNotification(NotificationEventType.Failure, 
                        "Export of case " + caseNumber + " failed.  " + _errorMessage,
                        NotificationCaseType.System,
                        caseNumber,
                        string.Empty);
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                SendNotification(NotificationEventType.Failure, 
                    "Export of case " + caseNumber + " failed.  " + ex.ToString(),
                    NotificationCaseType.System,
                    caseNumber,
                    string.Empty);
            }

            return package;
        }

        /// <summary>
        /// Prepends a UTF-8 XML declaration to the transform output, so the result is never empty
        /// even when the transform returns nothing.
        /// </summary>
        private string GetTransformedCaseData(string genericXml)
        {
            string transformedXml = string.Empty;

            transformedXml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
            using (Transform xfrm = new Transform())
            {
                // The compiled transform from Initialize is used, so calling this before
                // Initialize has nothing to run.
                transformedXml += xfrm.Execute(genericXml, _zalveroToStateXslTransform, null);
            }

            return transformedXml;
        }

        /// <summary>
        /// Warrants are always treated as approved. Juvenile and sex-crime involvement come from
        /// the WARRANT record's Juveniles and SexCrimes fields equalling "Y".
        /// </summary>
        private void GetWarrantStatistics(string caseNumber, out bool isApproved, out bool involvesDrugs, out bool involvesJuveniles, out bool involvesSexCrimes)
        {
            isApproved = true;
            involvesDrugs = CaseInvolvesDrugs(caseNumber);
            involvesJuveniles = false;
            involvesSexCrimes = false;

            using (WarrantDALC dal = new WarrantDALC(_quasaLin.DataFilePath("WARRANT"), " ", true, BtrFileMode.Normal, -1, " "))
            {
                Warrant preloadedData = new Warrant();
                preloadedData.AutoTrimFields = true;
                preloadedData.WarrantNum = caseNumber;

                if (dal.Get(ref preloadedData, 0))
                {
                    involvesJuveniles = (preloadedData.Juveniles == "Y");
                    involvesSexCrimes = (preloadedData.SexCrimes == "Y");
                }
                 
                preloadedData.Dispose();
            }
        }

        /// <summary>
        /// Converts the validator's text report into errors. Each non-blank segment becomes one
        /// error with id "-1", field "(XSD)" and an empty location. The split is on "\r" only, so
        /// for "a\r\nb\r" the segments are "a", "\nb" and "". That yields two errors, and the
        /// second keeps its leading "\n" because only the blank test trims.
        /// </summary>
        private List<ImportExportError> GetXsdErrorList(string validationReportFromXsd)
        {
            List<ImportExportError> list = new List<ImportExportError>();

            if (validationReportFromXsd != "")
            {
                string[] lines = validationReportFromXsd.Split(new string[] { "\r" }, StringSplitOptions.None);
                foreach(string line in lines)
                {
                    if(line.Trim().Length > 0)
                    {
                        ImportExportError error = new ImportExportError();
                        error.ErrorId = "-1";
                        error.ErrorDescription = line;
                        error.ErrorField = "(XSD)";
                        error.ErrorLocation = "";
                        list.Add(error);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Resolves the folder, then reads the required files: the XSLT always, the XSD because
        /// _XsdFile is set, and the validation XSLT only when its name is non-empty. A missing or
        /// empty file throws, naming the file and the folder. Initialize stops at that point.
        /// </summary>
        private void LoadXmlFiles()
        {
            if (_xsltFolder == string.Empty)
            {
                // The default is only applied when nothing was set through XsltFolder before
                // Initialize.
                _xsltFolder = _quasaLin.CmnFilesPath + _XsltFolderPath;
            }

            using (FileHelper fileHelper = new FileHelper())
            {
                _xslTransform = fileHelper.ReadFile(_xsltFolder + _XsltFile);
                if (_xslTransform == string.Empty)
                {
                    throw (new Exception(_exportPluginId + " transformation file (GenericRMS.xslt) must be in folder " + _xsltFolder));
                }
                else
                {
                    // Replace the work folder token in the XSLT text with the actual work folder path.
                    //  This is necessary because, in cases where the XSLT uses an "include" statement
                    //  to use another XSLT, msxml requires a valid absolute path in the "href" attribute.
                    _xslTransform = _xslTransform.Replace(_XsltWorkFolderToken, _xsltFolder);
                }

                if (string.IsNullOrEmpty(_XsdFile) == false)
                {
                    // Read here so that a missing schema fails at startup rather than at the first
                    // export.
                    _xsdDataSchema = fileHelper.ReadFile(_xsltFolder + _XsdFile);
                    if (_xsdDataSchema == string.Empty)
                    {
                        throw (new Exception(_exportPluginId + " schema file (perform-rms-schema.xsd) must be in folder " + _xsltFolder));
                    }
                }

                if (string.IsNullOrEmpty(_ValidationXslFile) == false)
                {
                    _xslBusinessRules = fileHelper.ReadFile(_xsltFolder + _ValidationXslFile);
                    if (_xslBusinessRules == string.Empty)
                    {
                        throw (new Exception(_exportPluginId + " validation file (" + _ValidationXslFile +
                                             ") must be in folder " + _xsltFolder));
                    }
                }
            }
        }

        /// <summary>
        /// Writes two copies when saving is enabled and the export folder is set. The generic XML
        /// goes under the case number with a fixed suffix, and the transformed XML under the
        /// package base name with the export extension. Existing files of the same names are
        /// overwritten.
        /// </summary>
        private void WriteDebugFilesToDisk(string caseNumber, string genericXml, string transformedXml, string baseFilename)
        {

            using (FileHelper fileHelper = new FileHelper())
            {
                if (_saveExportFiles && string.IsNullOrEmpty(_exportFolder) == false)
                {
                    fileHelper.OverwriteFile(_exportFolder + caseNumber + "_Zalvero.xml", genericXml);
                }

                if (_saveExportFiles && string.IsNullOrEmpty(_exportFolder) == false)
                {
                    fileHelper.OverwriteFile(_exportFolder + baseFilename + _ExportFileExtension, transformedXml);
                }
            }
        }

        #region Per CaseType Functions

        /// <summary>
        /// Each case type follows the same pattern: an extractor loads the report, an export-report
        /// wrapper holds it, and a serializer turns the wrapper into generic XML.
        /// </summary>
        private CrashExportReport GetCrashExport(string caseNumber)
        {
            return new CrashExportReport(GetCrashReport(caseNumber));
        }

        private CrashReport GetCrashReport(string caseNumber)
        {
            CrashReportExtractor extractor = new CrashReportExtractor(_quasaLin, _submissionType); 
            // The extractor is created with this plugin's submission type.
            return extractor.GetCrashData(caseNumber, false, string.Empty);
        }

        private string GetGenericCrashXml(CrashExportReport export)
        {
            // Returns null when the extracted report has no case number. In that case the
            // transform gets no generic XML to work on.
            if (string.IsNullOrEmpty(export.CrashReport.CaseNumber)) return null;

            string xml = string.Empty;
            using (ObjectSerializer serializer = new ObjectSerializer())
            {
                xml = serializer.SerializeObjectToXML(export);
            }
            return xml;
        }

        private ArrestExportReport GetArrestExport(string caseNumber)
        {
            return new ArrestExportReport(GetArrestCaseReport(caseNumber));
        }

        private ArrestReport GetArrestCaseReport(string caseNumber)
        {
            // The extractor is disposed when the using block ends, after the report has been
            // returned.
            using (ArrestReportExtractor extractor = new ArrestReportExtractor(_quasaLin, _submissionType, true))
            {
                return extractor.GetArrestData(caseNumber, false, string.Empty, string.Empty,false,true);
            }
        }

        private string GetGenericArrestXml(ArrestExportReport export)
        {
            // A report without a case number produces null instead of serialized XML.
            if (string.IsNullOrEmpty(export.ArrestReport.CaseNumber)) return null;

            string xml = string.Empty;
            using (ObjectSerializer serializer = new ObjectSerializer())
            {
                xml = serializer.SerializeObjectToXML(export);
            }
            return xml;
        }

        private CitationExportReport GetCitationExport(string caseNumber)
        {
            return new CitationExportReport(GetCitationReport(caseNumber));
        }

        private CitationReport GetCitationReport(string caseNumber)
        {
            using (CitationReportExtractor extractor = new CitationReportExtractor(_quasaLin, _submissionType))
            {
            // Citation data is fetched with empty string arguments and false flags, as in the
            // other extractors.
            return extractor.GetCitationData(caseNumber, false, string.Empty,string.Empty,false);
        }
        }

        private string GetGenericCitationXml(CitationExportReport export)
        {
            // Returns null for a citation report without a case number.
            if (string.IsNullOrEmpty(export.CitationReport.CaseNumber)) return null;

            string xml = string.Empty;
            using (ObjectSerializer serializer = new ObjectSerializer())
            {
                xml = serializer.SerializeObjectToXML(export);
            }
            return xml;
        }

        private FieldInterviewExportReport GetFieldInterviewExport(string caseNumber)
        {
            return new FieldInterviewExportReport(GetFieldInterviewReport(caseNumber));
        }

        private FieldInterviewReport GetFieldInterviewReport(string caseNumber)
        {
            using (FieldInterviewReportExtractor fieldInterviewReportExtractor = new FieldInterviewReportExtractor(_quasaLin, _submissionType))
            {
                return fieldInterviewReportExtractor.GetFieldInterviewData(caseNumber, false, string.Empty, string.Empty);
            }
        }

        private string GetGenericFieldInterviewXml(FieldInterviewExportReport export)
        {
            // Returns null for a field-interview report without a case number.
            if (string.IsNullOrEmpty(export.FieldInterviewReport.CaseNumber)) return null;

            string xml = string.Empty;
            using (ObjectSerializer serializer = new ObjectSerializer())
            {
                xml = serializer.SerializeObjectToXML(export);
            }
            return xml;
        }

        private IncidentExportReport GetIncidentExport(string caseNumber)
        {
            return new IncidentExportReport(GetIncidentReport(caseNumber));
        }

        private IncidentReport GetIncidentReport(string caseNumber)
        {
            using (IncidentReportExtractor ire = new IncidentReportExtractor(_quasaLin, _submissionType))
            {
                return ire.GetIncidentData(caseNumber, false, string.Empty, string.Empty, false);
            }
        }

        private string GetGenericIncidentXml(IncidentExportReport export)
        {
            // Returns null for an incident report without a case number.
            if (string.IsNullOrEmpty(export.IncidentReport.CaseNumber)) return null;

            string xml = string.Empty;
            using (ObjectSerializer serializer = new ObjectSerializer())
            {
                xml = serializer.SerializeObjectToXML(export);
            }
            return xml;
        }

        private OrderExportReport GetOrderExport(string caseNumber)
        {
            return new OrderExportReport(GetOrderReport(caseNumber));
        }

        private OrderReport GetOrderReport(string caseNumber)
        {
            using (OrderReportExtractor orderReportExtractor = new OrderReportExtractor(_quasaLin, _submissionType))
            {
                // Order data comes from the restraint-order extractor, matching CaseType.Restraint
                // in ExportCase.
                return orderReportExtractor.GetOrderData(caseNumber, false, string.Empty);
            }
        }

        private string GetGenericOrderXml(OrderExportReport export)
        {
            // Returns null for an order report without a case number.
            if(string.IsNullOrEmpty(export.OrderReport.CaseNumber)) 
                return null;

            string xml = string.Empty;
            using (ObjectSerializer serializer = new ObjectSerializer())
            {
                xml = serializer.SerializeObjectToXML(export);
            }
            return xml;
        }

        private WarrantExportReport GetWarrantExport(string caseNumber)
        {
            return new WarrantExportReport(GetWarrantReport(caseNumber));
        }

        private WarrantReport GetWarrantReport(string caseNumber)
        {
            using (WarrantReportExtractor warrantReportExtractor = new WarrantReportExtractor(_quasaLin,_submissionType))
            {
                return warrantReportExtractor.GetWarrantData(caseNumber, false, string.Empty, string.Empty, false, true);
            }
        }

        private string GetGenericWarrantXml(WarrantExportReport export)
        {
            // Returns null for a warrant report without a case number.
            if (string.IsNullOrEmpty(export.WarrantReport.CaseNumber)) return null;

            string xml = string.Empty;
            using (ObjectSerializer serializer = new ObjectSerializer())
            {
                xml = serializer.SerializeObjectToXML(export);
            }
            return xml;
        }

        #endregion
        #endregion

        #region IPlugin Members

        /// <summary>
        /// Raised by GetPackage for every failed export, with the case number and a message that
        /// includes either the validation reason or the full exception text.
        /// </summary>
        public event SendNotificationEventHandler SendNotification;

        #endregion
    }
}
