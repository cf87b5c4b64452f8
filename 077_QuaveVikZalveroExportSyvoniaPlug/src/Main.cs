using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Xsl;
using System.IO;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Reflection;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.DataObjects;
using QuaveVik.Zalvero.Jms;
using QuaveVik.Zalvero.Jms.Objects;
using QuaveVik.Zalvero.Xslt;

/*
 * SYVONIA DLL - This dll converts an ZALVERO case into an Syvonia record.
 * The ZALVERO case is generated as xml and the xml is transformed, 
 * ouputting an ASCII pipe-delimited file for insert into the Syvonia system.
 */

namespace QuaveVik.Zalvero.Export.Syvonia.Plugin
{
    /// <summary>
    /// Main class method for an Syvonia export plug-in for ZALVERO. 
    /// </summary>
    public class Main : IExport
    {
        /// <summary>
        /// Each instance copies this shared dictionary into its own sorted Settings, so entries
        /// added to one instance's Settings reach neither this dictionary nor other instances.
        /// </summary>
        private static readonly Dictionary<string, ImportExportSetting> dict = new Dictionary<string, ImportExportSetting>();

        private ExportServicePluginSettings _pluginSettings;
        private ExportDeliveryMethod _deliveryMethod;
        private List<ExportDeliveryMethod> _deliveryMethodList;
        private List<string> _editableSettings;

        /// <summary>
        /// SubmissionThrottleValue returns this unchanged; nothing in this class assigns another
        /// value.
        /// </summary>
        private int _submissionThrottleValue = -1;
        private SortedDictionary<string, ImportExportSetting> _settings = new SortedDictionary<string, ImportExportSetting>(dict);
        private string _exportFolder = string.Empty;
        private string _xsltFolder = string.Empty;
        private string _systemId = string.Empty;
        private string _errorMessage = string.Empty;
        private string _debugFolder = string.Empty;
        private string _xslTransform = string.Empty;
        private string _xslBusinessRules = string.Empty;
        private string _xsdDataSchema = string.Empty;
        private string _caseNumber = string.Empty;
        private bool _saveExportFiles;
        private bool _debugMode;
        private bool _useVB6Logging;

        //The Export Id for the plug-in
        private string _ExportPluginId = "SYVONIA";

        //Defines the type of data direction
        private DataDirectionType _dataDirection = DataDirectionType.Export;

        //Defines the submission type for the available cases - Jail Booking (Arrest Service)
        private SubmissionType _submissionType = SubmissionType.Syvonia;

        //Defines the submission status set by the submission code upon a successful export
        private SubmissionStatus _submissionSuccessStatus = SubmissionStatus.Submitted;

        //Define the path to the xsl and xsd files
        private const string _XsltFolderPath = @"DotNet\Exporter\Syvonia\";

        //The work folder token will be replaced in the xml files so that any path information
        //referencing the work folder in xml and xsl files contain the correct value
        private const string _XsltWorkFolderToken = @"[WORK_FOLDER_PATH]";

        //Defines the files used for the transform, validation and reporting conversions
        private const string _XsltFile = @"SyvoniaRecord.xslt";
        /// <summary>
        /// An empty name makes LoadXmlFiles skip reading a schema, so _xsdDataSchema stays empty.
        /// </summary>
        private const string _XsdFile = @"";
        private const string _XsdNamespace = "http://www.vendor.example/Perform/jms/1.0/document";
        /// <summary>
        /// An empty name leaves _xslBusinessRules empty, so Initialize never builds
        /// _stateValidationXslTransform.
        /// </summary>
        private const string _ValidationXslFile = @"";

        //Defines the content type, extension and data package name
        private const string _ExportContentType = "text/plain";
        private const string _ExportFileExtension = ".txt";

        //Files read from the system file path folder
        private const string _XsltSubFolder = @"Syvonia\";

        //Plugin description
        private const string _PluginDescription = "Syvonia Interface export";

        /// <summary>
        /// Stays false, so the exporter delivers packages itself; DeliverPackage here only throws
        /// NotSupportedException.
        /// </summary>
        private bool _deliverPackageInternally = false;

        private DBHelper _dbHelper;

        private QuasaLin _quasaLin;
        private XslCompiledTransform _zalveroToStateXslTransform;
        private XslCompiledTransform _stateValidationXslTransform;
        private InterfacePoller _interfacePoller;

        /// <summary>
        /// Defines the event that will send results for each individual case exported during a batch operation
        /// </summary>
        public event ExportResultEventHandler ExportResults;

        /// <summary>
        /// Creates the plug-in for the JMS system with an FTP delivery method available.
        /// </summary>
        public Main()
        {
            // Defaults to the jail system, with FTP as the only delivery method offered.
            _systemId = "JMS";
            _deliveryMethodList = new List<ExportDeliveryMethod>();
            ExportDeliveryMethod ftpMethod = new ExportDeliveryMethod();
            ftpMethod.Type = ExportDeliveryType.Ftp;
            ftpMethod.Settings = new FtpSettings();
            _deliveryMethodList.Add(ftpMethod);
        }

        #region IPlugin Implementation

        /// <summary>
        /// The SubmissionType used by this export plugin
        /// </summary>
        public SubmissionType ExportSubmissionType
        {
            get
            {
                return _submissionType;
            }
        }

        /// <summary>
        /// The status that the export process will set for cases that export successfully
        /// </summary>
        public SubmissionStatus SuccessStatus
        {
            get
            {
                return _submissionSuccessStatus;
            }
        }

        /// <summary>
        /// The settings used to configure the plug-in. Settings are stored in the WSM_PLG table.
        /// </summary>
        public ExportServicePluginSettings PluginSettings
        {
            get
            {
                return _pluginSettings;
            }
            set
            {
                _pluginSettings = value;
            }
        }

        /// <summary>
        /// The delivery method settings used when delivering exported packages by this plug-in.
        /// </summary>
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

        /// <summary>
        /// A list of delivery methods to provide selectable options in the ZALVERO export service application
        /// </summary>
        public List<ExportDeliveryMethod> DeliveryMethodsAvailable
        {
            get
            {
                return _deliveryMethodList;
            }
        }

        /// <summary>
        /// The number of submissions that will be processed in a batch 
        /// </summary>
        public int SubmissionThrottleValue
        {
            get
            {
                return _submissionThrottleValue;
            }
        }

        /// <summary>
        /// A list of settings used by the plug-in (i.e. designated export location, xsl style, etc).
        /// </summary>
        public SortedDictionary<string, ImportExportSetting> Settings
        {
            get
            {
                return _settings;
            }
        }

        /// <summary>
        /// A list of settings that may be viewed and edited by a user.  
        /// By default, this is the export delivery location and xslt files.
        /// </summary>
        public List<string> EditableSettings
        {
            get
            {
                return _editableSettings;
            }
            set
            {
                _editableSettings = value;
            }
        }

        /// <summary>
        /// Enables the plugin to deliver the package internally and communicate back to the client only if package was delivered successfully.
        /// </summary>
        public bool DeliverPackageInternally
        {
            get { return _deliverPackageInternally; }
        }

        #endregion

        #region IExport Implementation

        /// <summary>
        /// Turn export file saving on or off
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

        /// <summary>
        /// The folder where export files will be saved. Used with SaveExportFiles.
        /// </summary>
        public string ExportFolder
        {
            get
            {
                return _exportFolder;
            }
            set
            {
                _exportFolder = value;
                // A trailing backslash lets file names be appended directly, e.g. "C:\Out" becomes
                // "C:\Out\" and case 123 saves to "C:\Out\123_errors.txt". Setting null throws
                // here, because EndsWith is called on it.
                if (!_exportFolder.EndsWith(@"\"))
                {
                    _exportFolder += @"\";
                }
            }
        }

        /// <summary>
        /// Xslt files for transformation or validation
        /// </summary>
        public string XsltFolder
        {
            set
            {
                // This is read only when Initialize runs LoadXmlFiles, so it must be set before
                // then. Unlike ExportFolder, no backslash is added, so the value must already end
                // with one. An empty value selects the CmnFilesPath default.
                _xsltFolder = value;
            }
        }

        /// <summary>
        /// Export a case by the given case number, submission id and submission status.
        /// </summary>
        /// <param name="caseNumber">The case number of the case to be exported</param>
        /// <param name="submissionId">The submission Id of the case to export - used for status only</param><param name="submissionStatus"/>
        /// <returns>A Delivery Package containing the converted case data and errors that occurred during the process</returns>
        public DeliveryPackage Export(string caseNumber, string submissionId, ref QuaveVik.Zalvero.Common.Enumerations.Submissions.SubmissionStatus submissionStatus)
        {
            DeliveryPackage deliveryPackage = new DeliveryPackage();
            string resultData = string.Empty;
            string genTransformedRecord = string.Empty;
            string fileName = string.Empty;
            List<ImportExportError> errorList = null;
            string troop = string.Empty;

            try
            {
                //get the case data and validation
                ExportCase(caseNumber, out resultData, out errorList, out fileName, ref submissionStatus, out troop);
                // ExportCase may change the status through the extractor; data is streamed only
                // while the case is still Processing and text came back.
                if (submissionStatus == SubmissionStatus.Processing && !string.IsNullOrEmpty(resultData))
                {
                    using (FileHelper fh = new FileHelper())
                    {
                        deliveryPackage.Data = fh.WriteStringToStream(resultData);
                    }
                }
                else if (submissionStatus != SubmissionStatus.Processing)
                {
                    deliveryPackage.Data = null;
                }
                // The name is the case number, a dash, the local time as dd-MM-yyyy HH.mm.ss, then
                // .txt. Dots replace colons because colons are not allowed in Windows file names.
                deliveryPackage.Name = fileName + _ExportFileExtension;
                deliveryPackage.ContentType = _ExportContentType;
                deliveryPackage.Errors = errorList;

                if (submissionStatus == SubmissionStatus.Processing && _saveExportFiles && !string.IsNullOrEmpty(_exportFolder))
                {
                    // The old errors file is removed first, so a file from an earlier run is not
                    // left behind when this run has no errors. A failed delete is ignored so that
                    // it cannot stop the export.
                    string validationFilename = _exportFolder + caseNumber + "_errors.txt";

                    if (File.Exists(validationFilename))
                    {
                        try
                        {
                            File.Delete(validationFilename);
                        }
                        catch
                        {
                        }
                    }
                    if (deliveryPackage.Errors.Count > 0)
                    {
                        using (ObjectSerializer os = new ObjectSerializer())
                        {
                            genTransformedRecord = os.SerializeObjectToXML<List<ImportExportError>>(deliveryPackage.Errors);
                        }
                        //write to file
                        using (FileHelper fh = new FileHelper())
                        {
                            fh.OverwriteFile(validationFilename, genTransformedRecord);
                        }
                    }
                }
                if (submissionStatus == SubmissionStatus.Processing)
                {
                    // Errors is never null here, because ExportCase always returns a list.
                    if (deliveryPackage.Data == null || deliveryPackage.Errors.Count > 0)
                    {
                        if (deliveryPackage.Data == null)
                        {
                            _errorMessage = "Unable to stream out the data for " + caseNumber;
                        }
                        // When both checks apply, this message replaces the stream message, so
                        // only the validation message is reported.
                        if (deliveryPackage.Errors.Count > 0)
                        {
                            _errorMessage = "Validation errors exist for " + caseNumber;
                        }
                        // Only a notification is sent. The status is not changed, so the update
                        // below still writes Processing.
                        SendNotification(QuaveVik.Zalvero.Common.Enumerations.NotificationEventType.Error, "Export of case " + caseNumber + " failed.  "
                            + _errorMessage, NotificationCaseType.System, caseNumber, string.Empty);
                    }
                }
            }
            catch (Exception ex)
            {
                // The status keeps whatever value ExportCase last set, so the submission record is
                // still updated below. ex.ToString() puts the stack trace in the notification.
                _errorMessage = ex.Message;
                SendNotification(QuaveVik.Zalvero.Common.Enumerations.NotificationEventType.Error, "Export of case " + caseNumber + " failed.  " + ex.ToString(), NotificationCaseType.System, caseNumber, string.Empty);
            }

            // This runs after both success and a caught failure. The same status also goes back to
            // the caller through the ref parameter.
            UpdateSubmissionStatus(submissionId, submissionStatus, troop);
            return deliveryPackage;
        }

        /// <summary>
        /// Update the submission status after an export attempt
        /// </summary>
        /// <param name="submissionId">The submission ID to be updated</param>
        /// <param name="status">The status to which the submission will be updated</param>
        /// <returns>True if update was successful, False if update was not successful</returns>
        private bool UpdateSubmissionStatus(string submissionId, QuaveVik.Zalvero.Common.Enumerations.Submissions.SubmissionStatus status, string troop)
        {
            // Opens the SUBMIT data file for this environment. The remaining arguments are passed
            // to SubmitDALC as they are.
            using (SubmitDALC SubmitDal = new SubmitDALC(_quasaLin.DataFilePath("SUBMIT"), " ", true, BtrFileMode.Normal, -1, " "))
            {
                Submit submitRec = new Submit();
                // The record is cleared before the key is set, so the lookup uses only
                // SubmissionId.
                submitRec.tClearRec();
                submitRec.SubmissionId = submissionId;
                // When Get finds no record, nothing is written and false is returned.
                if (SubmitDal.Get(ref submitRec, 0))
                {
                    // The status is stored as the text form of its short enum value.
                    submitRec.TransactionStatus = ((short)status).ToString();
                    // Date, time, seconds and troop are written only for Submitted. Other statuses keep
                    // the values already on the record. DateTime.Now is read separately for each
                    // field.
                    if (status == SubmissionStatus.Submitted)
                    {
                        submitRec.SubmissionDate = DateTimeHelper.ConvertToZalveroDate(DateTime.Now);
                        submitRec.SubmissionTime = DateTimeHelper.ConvertToZalveroTime(DateTime.Now);
                        submitRec.SubmissionSec = DateTimeHelper.ConvertToZalveroSeconds(DateTime.Now);
						submitRec.Troop = troop;
                    }
                    return SubmitDal.InsertOrUpdate(submitRec, 0);
                }
            }
            // This is also reached when the record is not found.
            return false;
        }

        /// <summary>
        /// Not supported by this plug-in.
        /// Export a case by the given case number and submission.        /// </summary>
        /// <param name="submission">The submission to be exported</param>
        /// <returns>A Delivery Package containing the converted case data and errors that occurred during the process</returns>
        public DeliveryPackage ExportWithSubmit(Submit submission, ref QuaveVik.Zalvero.Common.Enumerations.Submissions.SubmissionStatus submissionStatus)
        {
            return null;
        }

        /// <summary>
        /// Export a case by the given case number.
        /// </summary>
        /// <param name="caseNumber">The case number of the case to be exported</param>
        /// <returns>A Delivery Package containing the converted case data and errors that occurred during the process</returns>
        public DeliveryPackage Export(string caseNumber)
        {
            // Starts as Processing with an empty submission id, so the status update in Export
            // has no id to look up.
            SubmissionStatus submissionStatus = SubmissionStatus.Processing;
            return Export(caseNumber, string.Empty, ref submissionStatus);
        }

        /// <summary>
        /// Not supported by this plug-in.
        /// Get the error list for the given SIN (State Inmate Number) number
        /// </summary>
        /// <param name="sinNumber">The SIN number for which to get the error list.</param>
        /// <returns>Returns a list of errors for the given SIN number.</returns>
        public List<ImportExportError> GetErrors(string sinNumber)
        {
            return new List<ImportExportError>();
        }

        /// <summary>
        /// Not supported by this plug-in.
        /// Delivers a previously-exported package as defined by the delivery method settings.
        /// </summary>
        /// <param name="package">The DeliveryPackage to be be delivered.</param>
        /// <param name="method">The method of delivery and settings to be used for the package delivery.</param>
        /// <param name="errorMessage">Return error message if any.</param>
        /// <returns>True if delivery was successful; False if not.</returns>
        public bool DeliverPackage(DeliveryPackage package, ExportDeliveryMethod method, ref string errorMessage)
        {
            throw new NotSupportedException();
        }

        public event SendNotificationEventHandler SendNotification;
        #endregion

        #region IPlugin Implementation

        /// <summary>
        /// The ID of the export plug-in.
        /// </summary>
        public string PluginId
        {
            get
            {
                return _ExportPluginId;
            }
        }
        /// <summary>
        /// An description of the export plugin.
        /// </summary>
        public string Description
        {
            get
            {
                return _PluginDescription;
            }
        }

        /// <summary>
        /// The type of data transfer supported by this plugin.
        /// </summary>
        public DataDirectionType DataDirection
        {
            get
            {
                return _dataDirection;
            }
        }

        /// <summary>
        /// The ZALVERO system to which this plug-in applies.  This is "CAD" for the ZALVERO Console export plugins
        /// and "JMS" for the ZALVERO Jail Management export plugins (inmate booking)
        /// </summary>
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
        /// An error message to be set by the plug-in for use by the exporter for troubleshooting purposes
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                return _errorMessage;
            }
        }

        /// <summary>
        /// Get or set the database helper that will be used by the plugin.
        /// May be null if plug-in creates it during initialization.
        /// </summary>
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

        /// <summary>
        /// Method to perform the initialization of the API for the plugin
        /// </summary>
        /// <param name="environment">The ZALVERO Evironment to be used for file path reference</param>
        public void Initialize(QuasaLin environment)
        {
            Initialize(environment, false);
        }

        /// <summary>     
		/// Method to perform the initialization of the API for the plugin
        /// </summary>
        /// <param name="environment">The ZALVERO Evironment to be used for file path reference</param>
        public void Initialize(QuasaLin environment, bool startInterfacePoller)
        {
            _quasaLin = environment;

            // The poller is created before the transforms load but is marked Up and started only
            // after they load. If loading throws, the poller is left created but not running.
            if (startInterfacePoller)
            {
                _interfacePoller = new InterfacePoller(_quasaLin);
                _interfacePoller.InterfaceType = enInterfaceType.enitSyvonia;
                using (var ai = new AssemblyInfo(Assembly.GetExecutingAssembly()))
                {
                    _interfacePoller.InterfaceVersion = ai.FileVersion;
                }
            }

            // CustomInitialization reads SaveExportFiles and ExportFolder, so both must be set
            // before Initialize.
            _dbHelper = new DBHelper(_quasaLin);
            CustomInitialization();

            LoadXmlFiles();
            _zalveroToStateXslTransform = new XslCompiledTransform();
            // XsltSettings(false, true) turns off the document() function and turns on embedded
            // script. The stylesheet is read from a string with no base URI, so the XmlUrlResolver
            // can only find includes through the absolute paths put in by the work folder token.
            _zalveroToStateXslTransform.Load(new XmlTextReader(new StringReader(_xslTransform)), new XsltSettings(false, true), new XmlUrlResolver());
            if (!string.IsNullOrEmpty(_xslBusinessRules))
            {
                _stateValidationXslTransform = new XslCompiledTransform();
                // Default XsltSettings turns off both document() and script for the validation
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
        /// Allow for testing of validation using XSD file 
        /// </summary>
        public bool DebugMode
        {
            set
            {
                _debugMode = value;
            }
        }

        /// <summary>
        /// Debug folder for testing 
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

        /// <summary>
        /// Setting this property will enable VB6 logging of JMS/FMS authentication and export process.. 
        /// </summary>
        public bool UseVB6Logging
        {

            get { return _useVB6Logging; }
            set { _useVB6Logging = value; }
        }
        #endregion
		
        #region Helper Methods

        /// <summary>
        /// Load the xslt and xsd from files
        /// </summary>
        private void LoadXmlFiles()
        {
            // An empty folder falls back to CmnFilesPath plus DotNet\Exporter\Syvonia\. Any folder
            // set earlier through XsltFolder is used as it is.
            if (_xsltFolder == string.Empty)
            {
                _xsltFolder = (_quasaLin.CmnFilesPath + _XsltFolderPath);
            }

            using (FileHelper fh = new FileHelper())
            {
                _xslTransform = fh.ReadFile(_xsltFolder + _XsltFile);

                // An empty read is treated as a missing transform and stops initialization with
                // the expected folder in the message.
                if (_xslTransform == string.Empty)
                {
                    throw new Exception(_ExportPluginId + " transformation file (" + _XsltFile + ") must be in folder " + _xsltFolder);
                }
                // References such as "[WORK_FOLDER_PATH]x.xsl" become the folder path plus
                // "x.xsl". The stylesheet is loaded from memory, so relative references would have
                // no base to resolve against.
                _xslTransform = _xslTransform.Replace(_XsltWorkFolderToken, _xsltFolder);

                if (!String.IsNullOrEmpty(_XsdFile))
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
        /// Convert string validation report from XSD to a ImportExportError list.
        /// </summary>
        /// <param name="validationReportFromXsd">From the XSD validation method, an xml string of errors</param>
        /// <returns>A list of ImportExportErrors with description</returns>
        private List<ImportExportError> GetXsdErrorList(string validationReportFromXsd)
        {
            List<ImportExportError> errors = new List<ImportExportError>();
            if (validationReportFromXsd != "")
            {
                // The report is split on "\r" only. With "a\r\nb" the pieces are "a" and "\nb",
                // and the "\n" stays in the second description. Pieces that are blank after
                // trimming are skipped.
                string[] errorSet = validationReportFromXsd.Split(new string[] { "\r" }, StringSplitOptions.None);
                foreach (string error in errorSet)
                {
                    if (error.Trim().Length > 0)
                    {
                        ImportExportError validationError = new ImportExportError();
                        // The error id, field and location are fixed because the report text
                        // carries only the description.
                        validationError.ErrorId = "-1";
                        validationError.ErrorDescription = error;
                        validationError.ErrorField = "(XSD)"; //not returned in the error
                        validationError.ErrorLocation = ""; //not returned in the error
                        errors.Add(validationError);
                    }
                }
            }
            return errors;
        }

        /// <summary>
        /// Local custom method for the Syvonia plugin initialization process
        /// </summary>
        private void CustomInitialization()
        {
            using (FileHelper fh = new FileHelper())
            {
                // The default folder is used only when saving is on and no folder was set before
                // Initialize. It resolves to the application base directory plus SYVONIAEXPORTS\,
                // which already ends with a backslash as the ExportFolder setter requires.
                if (_saveExportFiles && string.IsNullOrEmpty(_exportFolder))
                {
                    string defaultFolder = _ExportPluginId + "EXPORTS" + @"\";
                    defaultFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fh.FixPath(defaultFolder));
                    if (!Directory.Exists(defaultFolder))
                    {
                        Directory.CreateDirectory(defaultFolder);
                    }
                    _exportFolder = defaultFolder;
                }
            }
        }


        /// <summary>
        /// Main export method called from public methods 
        /// </summary>
        /// <param name="caseNumber">The case number of the case for which to generate the Publish record</param>
        private void ExportCase(string caseNumber, out string resultData,
            out List<ImportExportError> errorList, out string fileName,
            ref SubmissionStatus submissionStatus, out string troop)
        {
            _caseNumber = caseNumber;
            // The timestamp has one-second precision. GetTransformedCase reads the clock again for
            // the saved text file, so the two names can differ.
            fileName = caseNumber + "-" + DateTime.Now.ToString("dd-MM-yyyy HH.mm.ss");
            // The extractor may change submissionStatus. Everything after this point depends on
            // the new value.
            InmateRecord arrestToJail = this.GetExport(_caseNumber, ref submissionStatus);

            // The troop is read whatever the status is, but UpdateSubmissionStatus writes it only
            // for Submitted.
            using (JailReportExtractor jailExtractor = new JailReportExtractor(_quasaLin, _submissionType, true))
            {
                JailReport jailCaseData = jailExtractor.GetJailData(caseNumber);
                troop = jailCaseData.Troop;
            }


            // Only a case still Processing is transformed; any other status yields null data.
            if (submissionStatus == SubmissionStatus.Processing)
            {
                resultData = GetTransformedCase(arrestToJail);
            }
            else
            {
                resultData = null;
            }
            // An empty list is always returned, so Export never takes its validation-error
            // branches from this path.
            errorList = new List<ImportExportError>();
        }

        /// <summary>
        /// Get the inmate record for the case
        /// </summary>
        /// <param name="caseNumber">Zalvero case number</param>
        /// <param name="submissionStatus">by reference</param>
        /// <returns>the inmate record</returns>
        private InmateRecord GetExport(string caseNumber, ref SubmissionStatus submissionStatus)
        {
            InmateRecordExtractor inmatePickup = new InmateRecordExtractor(_quasaLin, _submissionType);
            return inmatePickup.GetInmateData(caseNumber, ref submissionStatus);
        }

        /// <summary>
        /// Transform the inmate record
        /// </summary>
        /// <param name="export">the inmate record to transform</param>
        /// <returns>transformed string data</returns>
        private string GetTransformedCase(InmateRecord export)
        {
            string genCaseRecord = string.Empty;
            string genTransformedRecord = string.Empty;

            // A case with no incident number or no inmate yields null. Export then leaves Data
            // unassigned and reports a stream failure.
            if (string.IsNullOrEmpty(export.IncidentNumber) || export.Inmate == null)
                return null;

            using (FileHelper fh = new FileHelper())
            {
                using (ObjectSerializer os = new ObjectSerializer())
                {
                    genCaseRecord = os.SerializeObjectToXML<InmateRecord>(export);
                }

                // The intermediate XML is saved before the transform runs, so it exists even when
                // the transform throws.
                if (_saveExportFiles && !string.IsNullOrEmpty(_exportFolder))
                {
                    fh.OverwriteFile(_exportFolder + _caseNumber + @"_Zalvero.xml", genCaseRecord);
                }
                using (Transform trans = new Transform())
                {
                    // The transform is run with null as the third argument.
                    genTransformedRecord = trans.Execute(genCaseRecord, _zalveroToStateXslTransform, null);
                }

                if (_saveExportFiles && !string.IsNullOrEmpty(_exportFolder))
                {
                    // This name uses its own clock reading, so it can differ by a second from the
                    // package name built in ExportCase.
                    fh.OverwriteFile(_exportFolder + _caseNumber + @"-" + DateTime.Now.ToString("dd-MM-yyyy HH.mm.ss") + _ExportFileExtension, genTransformedRecord);
                }
            }
            return genTransformedRecord;
        }
        #endregion

    }
}
