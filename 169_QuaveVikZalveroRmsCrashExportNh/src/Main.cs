/*
 * Exports one crash case to the state crash report web service and keeps the IDs the state
 * returns. Initialize must run first: it stores the QuasaLin, reads the delivery and debug
 * settings, and loads and compiles the transform files. Export pulls the case data, transforms it
 * to the state's XML, splits off any attachment message, marks resends as updates and validates
 * each message against the XSD, returning a DeliveryPackage with its errors. DeliverPackage sends
 * the case and then the attachment through the SOAP proxy and stores the returned CrashID and
 * CrashAttachmentID in crash state data, so later sends update rather than create.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Xml.Xsl;

using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.DataObjects;
using QuaveVik.Zalvero.ImportExport.Objects;
using PackageDeliveryOptions = QuaveVik.Zalvero.ImportExport.Objects.PackageDeliveryOptions;
using QuaveVik.Zalvero.Rms.Crash.Export.Nh.J1CrashReportServiceWebReference;
using QuaveVik.Zalvero.Rms.Crash.Objects;
using QuaveVik.Zalvero.SendMail;
using QuaveVik.Zalvero.Util.Log;
using QuaveVik.Zalvero.Xslt;

namespace QuaveVik.Zalvero.Rms.Crash.Export.Nh
{
    public partial class Main : ICrashExport, IDisposable
    {
        /// <summary>
        /// Shared map that each new instance copies into its own sorted _settings, so every
        /// instance starts with the same contents and then has a map of its own.
        /// </summary>
        private static readonly Dictionary<string, ImportExportSetting> dict = new Dictionary<string, ImportExportSetting>();

        #region Private fields
        /// <summary>
        /// Passed as the system argument when the delivery setting is read, so assign ZalveroSystem
        /// before Initialize if another system's setting is wanted.
        /// </summary>
        private string _zalveroSystem = "RMS";

        /// <summary>
        /// Filled in place by GetPluginDeliverySettings; when its type is WebService, its
        /// WebServiceURL replaces the upload URL during initialization.
        /// </summary>
        private ExportDeliveryMethod _deliveryMethod;
        /// <summary>
        /// Target for saved export XML, error lists and troubleshooting files; file names are
        /// appended directly, so it needs a trailing backslash, which the ExportFolder setter adds.
        /// DeliverPackage reassigns it to the executable's base folder.
        /// </summary>
        private string _exportFolder = string.Empty;
        private string _errorMessage;
        /// <summary>
        /// With a non-empty export folder, this turns on writing of intermediate XML, error lists
        /// and SOAP exchanges; the debug switch file read in CustomInitialization also sets it.
        /// </summary>
        private bool _saveExportFiles;
        /// <summary>
        /// Transform folder; file names are appended to it directly, so it needs a trailing
        /// separator. Left empty, LoadXmlFiles derives it from the common files path.
        /// </summary>
        private string _xsltFolder = string.Empty;
        private SortedDictionary<string, ImportExportSetting> _settings = new SortedDictionary<string, ImportExportSetting>(dict);
        private string _debugFolder = string.Empty;
        /// <summary>
        /// Raw stylesheet, validation stylesheet and schema text read by LoadXmlFiles; the
        /// stylesheet text already has the work folder token replaced when it is compiled.
        /// </summary>
        private string _xslTransform = string.Empty;
        private string _xslBusinessRules = string.Empty;
        private string _xsdDataSchema = string.Empty;
        private CrashExportServicePluginSettings _pluginSettings;
        private List<ExportDeliveryMethod> _deliveryMethodList;
        private List<string> _editableSettings;
        private bool _deliverPackageInternally;
        /// <summary>
        /// Gates WriteDebugFilesToDisk and is handed on to the CrashReportExtractor so both write
        /// debug lines under the same conditions.
        /// </summary>
        private bool _debugMode;
        /// <summary>
        /// Compiled once in Initialize and reused for every case by GetTransformedCase.
        /// </summary>
        private XslCompiledTransform _zalveroToStateXslTransform = new XslCompiledTransform();
        private string _diagnosisString = string.Empty;
        /// <summary>
        /// Set by the first Dispose so a second call does nothing.
        /// </summary>
        private bool _disposed;
        #endregion Private fields


        #region Static Readonly Members

        /// <summary>
        /// Returned as PluginId; it keys the delivery setting lookup, prefixes the debug file name
        /// and appears in the load error messages.
        /// </summary>
        private string _ExportPluginId = "NHCRSHEXPT";
        /// <summary>
        /// Used both to construct the proxy and as its Url; CustomInitialization replaces it with
        /// the configured URL when the delivery type is WebService.
        /// </summary>
        private string _UploadServiceUrl = "http://www.nh.gov/rms/1.0/J1CrashReportService.svc";   //Labeled J1CrashReportService in the NH RMS

        /// <summary>
        /// Filled from the assembly info in Initialize and passed to every log entry, so entries
        /// written before Initialize carry empty product values.
        /// </summary>
        private string _productName = string.Empty;
        private string _productVersion = string.Empty;


        #endregion Static Readonly Members


        #region Constructors
        public Main()
        {
            // Starts non-null so GetPluginDeliverySettings can set Type and Settings on it in
            // place.
            _deliveryMethod = new ExportDeliveryMethod();
        }
        #endregion Constructors


        #region Properties

        public string PluginId
        {
            get { return _ExportPluginId; }
        }

        /// <summary>
        /// How the file should be transferred.
        /// </summary>
        public ExportDeliveryMethod DeliveryMethod
        {
            get { return _deliveryMethod; }
            set { _deliveryMethod = value; }
        }

        /// <summary>
        /// The System (CAD, MOD, RMS) this Export is for.
        /// </summary>
        public String ZalveroSystem
        {
            get { return _zalveroSystem; }
            set { _zalveroSystem = value; }
        }

        /// <summary>
        /// Any reported error message.
        /// </summary>
        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }

        /// <summary>
        /// Should the file(s) to be transferred be saved once created.
        /// </summary>
        public bool SaveExportFiles
        {
            get { return _saveExportFiles; }
            set { _saveExportFiles = value; }
        }

        /// <summary>
        /// Location to save export files
        /// </summary>
        public string ExportFolder
        {
            get { return _exportFolder; }
            set
            {
                _exportFolder = value;
                // Appends a backslash when missing, so a value of Exports becomes Exports\ and
                // concatenations such as folder plus case number plus _errors.txt land inside the
                // folder.
                if (!_exportFolder.EndsWith(@"\"))
                {
                    _exportFolder += @"\";
                }
            }
        }

        /// <summary>
        /// The folder location of the data tranformation files
        /// </summary>
        public string XsltFolder
        {
            // Only effective before Initialize, because LoadXmlFiles reads the files once; the
            // value needs a trailing separator since file names are appended to it.
            set { _xsltFolder = value; }
        }

        /// <summary>
        /// Settings defined for the plugin.
        /// </summary>
        public CrashExportServicePluginSettings PluginSettings
        {
            get { return _pluginSettings; }
        }

        /// <summary>
        /// All destinations allowed for the export.
        /// </summary>
        public List<ExportDeliveryMethod> DeliveryMethodsAvailable
        {
            get { return _deliveryMethodList; }
        }

        /// <summary>
        /// The transformation setting for the current export.
        /// </summary>
        public SortedDictionary<string, ImportExportSetting> Settings
        {
            get { return _settings; }
        }

        /// <summary>
        /// Settings that can be edited.
        /// </summary>
        public List<string> EditableSettings
        {
            get { return _editableSettings; }
        }

        /// <summary>
        /// Further indicator of destination of the file(s).
        /// TRUE: The package contents must be placed in a folder relative to the executing location of the Rms Export Service!!
        ///       The package will be internally prepared by the plugin using the collection of named parts.
        /// FALSE: Target destination is say a folder on another server, another IIS web service, or possibly Google.
        /// </summary>
        public bool DeliverPackageInternally
        {
            get { return _deliverPackageInternally; }
        }

        /// <summary>
        /// Send append and save debugging message to file at path specified.
        /// </summary>
        public bool DebugMode
        {
            set
            {
                // Setting this after Initialize overrides whatever the debug switch file chose.
                _debugMode = value;
            }
        }

        public string DebugFolder
        {
            get { return _debugFolder; }
            set
            {
                _debugFolder = value;
                // Same trailing-backslash rule as ExportFolder; CustomInitialization assigns the
                // field directly and so bypasses it.
                if (!_debugFolder.EndsWith(@"\"))
                {
                    _debugFolder += @"\";
                }
            }
        }

        #endregion Properties


        #region Public methods
        /// <summary>
        /// Initialize the plugin.
        /// </summary>
        /// <param name="quasaLin">QuasaLin for this run</param>
        public void Initialize(QuasaLin quasaLin)
        {
            // Overload that initializes without starting the interface poller.
            Initialize(quasaLin, false);
        }

        public void Initialize(QuasaLin quasaLin, bool startInterfacePoller)
        {
            // The QuasaLin must be stored first: CustomInitialization, the lookup manager and
            // every data access call read paths and settings through it.
            _quasaLin = quasaLin;
            _lookupDataManager = new LookupDataManager(_quasaLin);

            // Reads the delivery setting and the debug switch files, which may change the upload
            // URL and turn on saving and debug output before anything is exported.
            CustomInitialization();

            if (startInterfacePoller)
            {
                // Only with polling requested: the poller reports this plugin as the crash
                // interface.
                _interfacePoller = new InterfacePoller(_quasaLin);
                _interfacePoller.InterfaceType = enInterfaceType.enitCrash;
            }

            // The assembly info supplies the product name and file version used in log entries
            // and, with polling on, the version the poller reports.
            using (QuaveVik.Zalvero.Common.AssemblyInfo info = new QuaveVik.Zalvero.Common.AssemblyInfo(System.Reflection.Assembly.GetExecutingAssembly()))
            {
                if (startInterfacePoller)
                {
                    _interfacePoller.InterfaceVersion = info.FileVersion;
                }
                _productName = info.Product;
                _productVersion = info.FileVersion;
            }

            if (startInterfacePoller)
            {
                // Status and timer start only after the version is set, so the first status the
                // poller reports already carries it.
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Running);
                _interfacePoller.StartTimer();
            }

            // Must precede the Load calls below, which compile the text it reads; a missing or
            // empty transform, schema or validation file throws here and stops initialization.
            LoadXmlFiles();
            // XsltSettings(false, true) leaves the XSLT document() function off but allows
            // embedded script in the stylesheet; the XmlUrlResolver resolves imports and includes,
            // which can use the folder path written over the work folder token.
            _zalveroToStateXslTransform.Load(new XmlTextReader(new StringReader(_xslTransform)), new XsltSettings(false, true), new XmlUrlResolver());
            if (!string.IsNullOrEmpty(_ValidationXslFile))
            {
                // The validation stylesheet is compiled only when a validation file name is
                // configured, with default settings that allow neither document() nor script.
                _stateValidationXslTransform = new XslCompiledTransform();
                _stateValidationXslTransform.Load(new XmlTextReader(new StringReader(_xslBusinessRules)), new XsltSettings(), new XmlUrlResolver());
            }
        }

        /// <summary>
        /// Obtains the errors on a case from the package contents. Must be run prior to a try at DeliverPackage().
        /// </summary>
        /// <param name="caseNum"></param>
        /// <returns>A list of interpreted errors from a ValidateCase run on the case</returns>
        public List<ImportExportError> GetErrors(string caseNum)
        {
            string pkgData = string.Empty;
            string attachment = string.Empty;
            List<ImportExportError> items = null;

            // Runs the full export with warnings included and keeps only the error list; the
            // generated XML and the attachment text are discarded.
            ExportCase(caseNum, true, out pkgData, out items, out attachment);

            return items;
        }


        /// <summary>
        /// Exports a case. Makes calls to exporter to create the package, then to validate the case, and lastly to set internal data members.
        /// </summary>
        public DeliveryPackage Export(string caseNum)
        {
            // The package is named after the case with the export file extension, for example
            // C123.xml; Data will hold the case message and ImageData the attachment message when
            // one exists.
            DeliveryPackage package = new DeliveryPackage();
            string pkgData = string.Empty;
            string attachment = string.Empty;
            string thisJobUniqueID = string.Empty;
            List<ImportExportError> items = null;

            try
            {
                WriteDebugFilesToDisk(PluginId, caseNum, "Export", "top");
                package.Name = caseNum + _ExportFileExtension;
                package.PerformCaseType = CaseType.Crash;
                package.PerformCaseNumber = caseNum;
                WriteDebugFilesToDisk(PluginId, caseNum, "Export", "ExportCase");
                // The last argument receives the attachment message text, not an ID. With
                // includeWarnings false, warnings stay out of the error list.
                ExportCase(caseNum, false, out pkgData, out items, out thisJobUniqueID);
                // If the transform produced nothing, Data stays null and the error branch below
                // reports it.
                if (!string.IsNullOrEmpty(pkgData))
                {
                    using (FileHelper fh = new FileHelper())
                    {
                        WriteDebugFilesToDisk(PluginId, caseNum, "Export", @"package.Data = fh.WriteStringToStream(resultData);");
                        package.Data = fh.WriteStringToStream(pkgData);
                        // ImageData is filled only when an attachment message was split off, and
                        // DeliverPackage takes a non-empty ImageData to mean the case has an
                        // attachment.
                        if (!string.IsNullOrEmpty(thisJobUniqueID))
                        {
                            WriteDebugFilesToDisk(PluginId, caseNum, "Export", @"package.ImageData = fh.WriteStringToStream(attachmentData);");
                            package.ImageData = fh.WriteStringToStream(thisJobUniqueID);
                        }
                    }
                }
                package.ContentType = _ExportContentType;
                package.Errors = items;

                WriteDebugFilesToDisk(PluginId, caseNum, "Export", "Write out Errors if debugging the export");
                // The old errors file is removed first so a clean export leaves no stale list
                // beside it; a new file is written only when errors exist.
                if (_saveExportFiles && (!string.IsNullOrEmpty(_exportFolder)))
                {
                    string fileName = _exportFolder + caseNum + "_errors.txt";

                    if (File.Exists(fileName))
                    {
                        try
                        {
                            File.Delete(fileName);
                        }
                        catch
                        {
                            //Not a catastrophic failure if we cannot overwrite the old errors file
                        }
                    }

                    // The error list is serialized to XML by ObjectSerializer and written over the
                    // file name built above.
                    if (package.Errors.Count > 0)
                    {
                        using (ObjectSerializer ser = new ObjectSerializer())
                        {
                            attachment = ser.SerializeObjectToXML(package.Errors);
                        }

                        using (FileHelper fileHelper = new FileHelper())
                        {
                            fileHelper.OverwriteFile(fileName, attachment);
                        }
                    }
                }

                //Anything which prevented the success of the export is reported.
                if ((package.Data == null) || (package.Errors.Count > 0))
                {
                    if (package.Data == null)
                    {
                        _errorMessage = "Unable to stream out the data for " + caseNum;
                    }

                    if (package.Errors.Count > 0)
                    {
                        //If a person is coded as fatally injured and the crash is more than a day old,
                        //the case is sent in spite of its validation errors.
                        bool fatalPersonFound = false;
                        // Reads the people involved in the case; for each one coded 01 the crash
                        // record is fetched, and any such person on a crash more than a day old
                        // sets the flag.
                        using (CrPerInvDALC crPerInvDALC = new CrPerInvDALC(_quasaLin.DataFilePath("CRPERINV"), _quasaLin.LoggedInID, true))
                        {
                            CrPerInv crPerInvItem = new CrPerInv();
                            crPerInvItem.CaseNum = caseNum;
                            foreach (CrPerInv person in crPerInvDALC.GetList(crPerInvItem, 3))
                            {
                                if (person.InjuryTypeCode.Trim() == "01")
                                {
                                    using (CrashDALC crashDALC = new CrashDALC(_quasaLin.DataFilePath("CRASH"), _quasaLin.LoggedInID, true))
                                    {
                                        QuaveVik.Zalvero.Common.Objects.Crash crash = new QuaveVik.Zalvero.Common.Objects.Crash();
                                        crash.CaseNum = caseNum;
                                        if (crashDALC.GetEqual(ref crash, 0) == BtrStatus.OK)
                                        {
                                            // Date and time are joined and compared as text with
                                            // now minus one day in yyyyMMddHHmm form; when both
                                            // are twelve digits in that form, text order matches
                                            // time order, so a negative result means the crash is
                                            // older than a day.
                                            string crashDT = crash.CrashDate.Trim() + crash.CrashTime.Trim();
                                            DateTime oneDayOld = DateTime.Now;
                                            oneDayOld = oneDayOld.AddDays(-1);
                                            if (String.Compare(crashDT, oneDayOld.ToString("yyyyMMddHHmm")) < 0)
                                            {
                                                fatalPersonFound = true;
                                            }
                                        }
                                        crash.Dispose();
                                    }
                                }
                            }
                            crPerInvItem.Dispose();
                        }

                        if (fatalPersonFound)
                        {
                            // Clearing the errors lets the caller treat the package as
                            // deliverable; the override is logged at Error level with the trimmed
                            // case number.
                            LogMessage(TraceEventType.Error, String.Concat("Export of case ", caseNum.Trim(), " failed.  Fatal Crash, Sending with errors anyway."));
                            package.Errors.Clear();
                        }
                        else
                        {
                            _errorMessage = "Validation errors exists for " + caseNum;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception becomes one error entry holding its message, so Export returns a
                // package instead of throwing.
                ImportExportError error = new ImportExportError(e.Message);
                package.Errors.Add(error);
                error = null;
            }

            return package;
        }

        #region Generic Plugin Members


        /// <summary>
        /// Converts a proper XML string into the necessary J-One "packages" for send to J-One as attachments to a SOAP message.
        /// </summary>
        /// <param name="thisMessage"></param>
        /// <returns></returns>
        private J1CrashReportServiceWebReference.PELDEVEXMessage PELDEVEXMessageFromXML(ref string thisMessage)
        {
            // Rewrites by exact string replacement, so the transform output must spell the root
            // namespace, the schema location attribute and the J1Header and J1Body start tags
            // exactly as written here. Because the parameter is ref, the caller's string holds the
            // rewritten XML afterwards.
            thisMessage = thisMessage.Replace(@"xmlns=""http://www.nh.gov/rms/1.0""", "");
            thisMessage = thisMessage.Replace(@"xsi:noNamespaceSchemaLocation=""http://www.nh.gov/rms/1.0 J1Message.xsd""", @"xmlns:xsd=""http://www.w3.org/2001/XMLSchema""");
            thisMessage = thisMessage.Replace(@"<J1Header>", @"<J1Header xmlns=""http://www.nh.gov/rms/1.0"">");
            thisMessage = thisMessage.Replace(@"<J1Body>", @"<J1Body xmlns=""http://www.nh.gov/rms/1.0"">");

            StringReader sr = new StringReader(thisMessage);

            // XmlSerializer maps the rewritten text onto the proxy's PELDEVEXMessage type;
            // malformed XML makes Deserialize throw InvalidOperationException, which
            // DeliverPackage catches and turns into a false return.
            XmlSerializer xs = new XmlSerializer(typeof(J1CrashReportServiceWebReference.PELDEVEXMessage));
            return (J1CrashReportServiceWebReference.PELDEVEXMessage)xs.Deserialize(sr);
        }

        private void SaveForTroubleshooting(string content, string absoluteFileName)
        {
            try
            {
                // Writes only when saving is on and an export folder is set; any write failure is
                // ignored so troubleshooting output never interrupts delivery.
                if (_saveExportFiles && (!string.IsNullOrEmpty(_exportFolder)))
                {
                    using (FileHelper fileHelper = new FileHelper())
                    {
                        fileHelper.OverwriteFile(absoluteFileName, content);
                    }
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Recovers the original CrashID on an update attempt
        /// </summary>
        /// <param name="performCaseNumber"></param>
        /// <param name="crashCaseMessage"></param>
        /// <param name="stateId"></param>
        private void RecoverStateID(string performCaseNumber, string crashCaseMessage, ref string stateId)
        {
            //Check for CrashID from incoming message
            if (string.IsNullOrWhiteSpace(stateId) && crashCaseMessage.Contains("<CrashID>"))
            {
                // Splitting on both tags puts the first CrashID content at index 1: for
                // <a><CrashID> 42 </CrashID></a> the parts are <a>, " 42 " and </a>, and stateId
                // becomes 42. An empty element gives an empty value, so the stored lookup below
                // still runs.
                stateId = crashCaseMessage.Split("<CrashID>|</CrashID>".Split('|'), StringSplitOptions.None)[1].Trim();
            }

            //Check for CrashID from our own state user data
            if (string.IsNullOrWhiteSpace(stateId))
            {
                // Falls back to state data field 999, where DeliverPackage saves the CrashID after
                // a successful create.
                stateId = GetCrashStateData(performCaseNumber, "999").Trim();
            }
        }


        /// <summary>
        /// Returns false with errorMessage set for preparation, locking and service-call failures;
        /// failures that reach the outer catch are rethrown wrapped instead. stateId comes in as
        /// the caller's known CrashID and leaves holding the one the state returned.
        /// </summary>
        public bool DeliverPackage(DeliveryPackage package, ExportDeliveryMethod method, ref string errorMessage, ref string stateId)
        {
            WriteDebugFilesToDisk(PluginId, package.PerformCaseNumber, "DeliverPackage", "top");
            J1CrashReportServiceWebReference.PELDEVEXMessage peldevexMessage = new J1CrashReportServiceWebReference.PELDEVEXMessage();
            J1CrashReportServiceWebReference.PELDEVEXMessage peldevexAttachmentMessage = new J1CrashReportServiceWebReference.PELDEVEXMessage();
            J1CrashReportServiceWebReference.PELDEVEXMessageResponse peldevexMessageResponse = null;
            StringBuilder sbErrors = new StringBuilder();

            string thisCaseNumber = string.Empty;
            string crashCaseMessage = string.Empty;
            string crashAttachmentMessage = string.Empty;
            string crashIdFromResponse = string.Empty;
            string crashAttachmentIdAtSender = string.Empty;
            bool isUpdateRequest = false;
            bool isAttachmentUpdateRequest = false;
            bool hasAttachment = false;
            string serviceLocation = string.Empty;

            // Assigns the field directly, bypassing the ExportFolder setter, and lasts for the
            // rest of the instance's life, so troubleshooting files and any later files saved by
            // Export go under the executable's base folder.
            _exportFolder = AppDomain.CurrentDomain.BaseDirectory;  //Use .exe folder for SOAP response saves

            try   //to read, parse, and prepare the "package" data opened from the .mdb file.
            {
                thisCaseNumber = package.PerformCaseNumber;
                WriteDebugFilesToDisk(PluginId, thisCaseNumber, "DeliverPackage", "read stream");
                package.Data.Position = 0;
                // Rewinds the stream Export wrote so the whole message is read even if the stream
                // was read before.
                crashCaseMessage = new StreamReader(package.Data).ReadToEnd();
                WriteDebugFilesToDisk(PluginId, thisCaseNumber, "DeliverPackage", "done reading stream");
                // The update marker is the literal element written by
                // SetPeldeVexInsertOrUpdateAndCrashId when the case has earlier submissions.
                isUpdateRequest = crashCaseMessage.Contains("<J1Action>Update</J1Action>");
                // An attachment exists only when ImageData is non-null and non-empty.
                hasAttachment = (package.ImageData != null) && (package.ImageData.Length > 0);
                // Runs before parsing so the CrashID, taken from the message or from state data,
                // is known for the attachment step.
                RecoverStateID(thisCaseNumber, crashCaseMessage, ref stateId);

                WriteDebugFilesToDisk(PluginId, thisCaseNumber, "DeliverPackage", (isUpdateRequest ? "UPDATE " : "INSERT ") +
                                                                                  (hasAttachment ? "with ATTACHMENT" : "") +
                                                                                  " StateID=" + stateId);


                WriteDebugFilesToDisk(PluginId, thisCaseNumber, "DeliverPackage", "peldevexMessage = PELDEVEXMessageFromXML(ref crashCaseMessage);");
                // Passed by ref, so crashCaseMessage now holds the namespace-rewritten XML; a
                // missing header or body throws into the catch below, and delivery ends with
                // false.
                peldevexMessage = PELDEVEXMessageFromXML(ref crashCaseMessage);
                if (peldevexMessage.J1Header == null)
                {
                    throw new Exception("J1Header is null");
                }

                if (peldevexMessage.J1Body == null)
                {
                    throw new Exception("J1Body is null");
                }

            }
            catch (Exception e)
            {
                WriteDebugFilesToDisk(PluginId, thisCaseNumber, "DeliverPackage", "done reading stream");
                errorMessage = "Unable to prepare peldevexMessage from crash case# " + thisCaseNumber + "(" + e.Message + ")";
                WriteDebugFilesToDisk(PluginId, thisCaseNumber, "DeliverPackage", "errorMessage=" + errorMessage);
                return false;
            }

            //lock the crash case so the server doesn't close the case until we get our state supplied crash case id
            //Check to see if the connection to the state was successful.  If not return the errorMessage to the interface poller
            //which will check if this message is contained within the blacklist.  If it is not, the stateId will be reset to ''
            //and wait for the export to try again on the next run.
            try
            {
                // Opened with a blank user ID; the finally below unlocks and disposes it after the
                // early returns inside too, because finally runs on return.
                CrashDALC crashObj = new CrashDALC(_quasaLin.DataFilePath("CRASH"), " ", true);
                QuaveVik.Zalvero.Common.Objects.Crash crash = new QuaveVik.Zalvero.Common.Objects.Crash();
                try
                {
                    if (!isUpdateRequest)
                    {
                        //If it's an update, the crash case has already been exported (necessarily) and the DB locked
                        //    so let's not try to lock it here and get self-lock failure response.
                        try
                        {
                            crash.CaseNum = package.PerformCaseNumber;
                            // A failed lock, or any exception while locking, returns false with
                            // the pending message and the numeric value of the last status.
                            if (!crashObj.LockSingleRecord(ref crash, 0))
                            {
                                throw new Exception();
                            }
                        }
                        catch (Exception) //lock the crash case
                        {
                            errorMessage = "EXPORT PENDING: Unable to export while case is being editted.    (btrStatus=" + (int)crashObj.LastStatus + ")";
                            return false; //exit this call
                        }
                    }

                    //Attempt to connect to state export service
                    try   //to create our j1CrashReportService connection
                    {
                        serviceLocation = "initialize j1CrashReportService";
                        // The proxy gets the URL both in its constructor and through Url, and is
                        // disposed once the call and the read of its Xml property are done.
                        using (J1CrashReportServiceWebReference.J1CrashReportService j1CrashReportService = new J1CrashReportServiceWebReference.J1CrashReportService(_UploadServiceUrl))
                        {
                            j1CrashReportService.Url = _UploadServiceUrl;

                            try
                            {
                                // The update marker chooses update over create; a service
                                // exception returns false, and serviceLocation names the step
                                // reached.
                                if (isUpdateRequest)
                                {
                                    serviceLocation = "j1CrashReportService.update";
                                    peldevexMessageResponse = j1CrashReportService.update(peldevexMessage);
                                }
                                else
                                {
                                    serviceLocation = "j1CrashReportService.create";
                                    peldevexMessageResponse = j1CrashReportService.create(peldevexMessage);
                                }
                            }
                            catch (Exception e1)
                            {
                                errorMessage = "Unable to Deliver crash case# " + thisCaseNumber + " to " + _UploadServiceUrl + "(" + e1.Message + ")  **location=" + serviceLocation;
                                return false;
                            }
                            crashCaseMessage = j1CrashReportService.Xml;  //returns the last sent or received soap xml data
                        }

                        serviceLocation = "serialize peldevexMessageResponse";
                        // A null response only tags serviceLocation; any exception from
                        // serializing it goes to the catch below with that location in the
                        // message.
                        if (peldevexMessageResponse == null)
                        {
                            serviceLocation += " (null)";
                        }
                        using (ObjectSerializer ser = new ObjectSerializer())
                        {
                            crashAttachmentMessage = ser.SerializeObjectToXML(peldevexMessageResponse);
                        }
                    }
                    catch (Exception e2)
                    {
                        errorMessage = "Unable to Deliver crash case# " + thisCaseNumber + " to " + _UploadServiceUrl + "(" + e2.Message + ")  **location=" + serviceLocation;
                        return false; //exit this call
                    }

                    // The sent SOAP text and the serialized response are saved beside the
                    // executable under the package name, for example C123.xml.CrashCase.soap.xml.
                    SaveForTroubleshooting(crashCaseMessage, _exportFolder + package.Name + ".CrashCase.soap.xml");
                    SaveForTroubleshooting(crashAttachmentMessage, _exportFolder + package.Name + ".CrashCase.fullresponse.xml");

                    // ParseResponse puts the whole response into sbErrors when it finds no J1
                    // error messages, so errorMessage now holds either the state's errors or the
                    // response text; it is blank only for a blank response.
                    ParseResponse(crashAttachmentMessage, out crashIdFromResponse, out crashAttachmentIdAtSender, out sbErrors);
                    errorMessage = sbErrors.ToString();
                    if (string.IsNullOrWhiteSpace(errorMessage) && string.IsNullOrWhiteSpace(crashIdFromResponse))
                    {
                        errorMessage = "Unable to interpret J-One response: " + crashAttachmentMessage.ToString();
                    }

                    //Update the local reference state crash ID with the new one..
                    if (!string.IsNullOrWhiteSpace(crashIdFromResponse))
                    {
                        stateId = crashIdFromResponse;
                    }
                    else if (!isUpdateRequest)
                    {
                        //If this is not an update, there is no excuse for the state not returning a new CrashID
                        errorMessage = "Unable to proceed without state generated CrashID... " + errorMessage;
                        return false;
                    }

                    //Save the CrashID and we can use it for the attachment this time and any other time we must 
                        //reference this crash at J1.
                    if (!isUpdateRequest)
                    {
                        // Stored only after a create; field 999 is where RecoverStateID and later
                        // sends look for the CrashID.
                        SetCrashStateData(thisCaseNumber, "999", stateId);

                        //Update the crash record to show the ID that will be the case on successful export of the crash
                        //This is a good-2-do.. but if it fails, not to worry, we keep in the state tables also.
                        if (!string.IsNullOrWhiteSpace(stateId))
                        {
                            // Also copies the ID onto the crash record; a failed update there only
                            // sets errorMessage, and delivery still returns true.
                            crash.CaseNum = thisCaseNumber;
                            if (crashObj.GetEqual(ref crash) == BtrStatus.OK)
                            {
                                crash.StateCrashCaseID = stateId;
                                if (crashObj.Update(ref crash) != BtrStatus.OK)
                                {
                                    errorMessage = "Unable to update the State Crash Case ID that shows in the Crash entry.";
                                }
                            }
                        }
                    }

                    //Now the attachment, if there is one
                    if (hasAttachment)
                    {
                        try
                        {
                            package.ImageData.Position = 0;
                            // Rewinds and reads the attachment message that Export stored in
                            // ImageData.
                            crashAttachmentMessage = new StreamReader(package.ImageData).ReadToEnd();
                            isAttachmentUpdateRequest = crashAttachmentMessage.Contains("<J1Action>Update</J1Action>");

                            // Both empty-element spellings of CrashID are filled with the state's
                            // ID, since on a first send that ID only exists after the create
                            // above.
                            crashAttachmentMessage = crashAttachmentMessage.Replace(@"<CrashID />", @"<CrashID>" + stateId + @"</CrashID>");
                            crashAttachmentMessage = crashAttachmentMessage.Replace(@"<CrashID></CrashID>", @"<CrashID>" + stateId + @"</CrashID>");

                            // Field 998 holds the CrashAttachmentID saved after an earlier
                            // attachment create; without it the attachment goes out as New even
                            // when the message asked for Update.
                            crashAttachmentIdAtSender = GetCrashStateData(thisCaseNumber, "998").Trim();
                            if (string.IsNullOrEmpty(crashAttachmentIdAtSender))
                            {
                                //Don't have state CrashAttachmentID, revert to a first-time insert
                                isAttachmentUpdateRequest = false;
                                crashAttachmentMessage = crashAttachmentMessage.Replace(@"<J1Action>Update</J1Action>", @"<J1Action>New</J1Action>");
                            }

                            if (isAttachmentUpdateRequest)
                            {
                                // Only for updates is the stored attachment ID written into either
                                // empty CrashAttachmentID spelling.
                                crashAttachmentMessage = crashAttachmentMessage.Replace(@"<CrashAttachmentID />", @"<CrashAttachmentID>" + crashAttachmentIdAtSender + @"</CrashAttachmentID>");
                                crashAttachmentMessage = crashAttachmentMessage.Replace(@"<CrashAttachmentID></CrashAttachmentID>", @"<CrashAttachmentID>" + crashAttachmentIdAtSender + @"</CrashAttachmentID>");
                            }

                            // Same conversion as the case message; a missing header or body, or a
                            // parse failure, returns false even though the case itself has already
                            // been sent.
                            peldevexAttachmentMessage = PELDEVEXMessageFromXML(ref crashAttachmentMessage);
                            if (peldevexAttachmentMessage.J1Header == null)
                            {
                                throw new Exception("Attachment J1Header is null");
                            }

                            if (peldevexAttachmentMessage.J1Body == null)
                            {
                                throw new Exception("Attachment J1Body is null");
                            }
                        }
                        catch (Exception ex)
                        {
                            errorMessage = "Unable to prepare peldevexMessage from crash diagram attachment case# " + thisCaseNumber + "(" + ex.Message + ")";
                            return false;
                        }

                        try
                        {
                            using (J1CrashReportServiceWebReference.J1CrashReportService j1CrashReportService = new J1CrashReportServiceWebReference.J1CrashReportService(_UploadServiceUrl))
                            {
                                j1CrashReportService.Url = _UploadServiceUrl;

                                bool matchesStateCrashId = ((J1CrashReportServiceWebReference.typeCrashAttachment)peldevexAttachmentMessage.J1Body.Item).CrashID == stateId;
                                bool matchesStateAttchCrashId = ((J1CrashReportServiceWebReference.typeCrashAttachment)peldevexAttachmentMessage.J1Body.Item).CrashAttachmentID == crashAttachmentIdAtSender;

                                // The flag reflects any switch to New made above, so a case
                                // without a stored attachment ID always uses createAttachment.
                                if (isAttachmentUpdateRequest)
                                {
                                    peldevexMessageResponse = j1CrashReportService.updateAttachment(peldevexAttachmentMessage);
                                }
                                else
                                {
                                    peldevexMessageResponse = j1CrashReportService.createAttachment(peldevexAttachmentMessage);
                                }

                                using (ObjectSerializer ser = new ObjectSerializer())
                                {
                                    crashCaseMessage = ser.SerializeObjectToXML(peldevexMessageResponse);
                                }

                                // Saved as .Attachment.soap.xml and .Attachment.fullresponse.xml
                                // beside the case files.
                                SaveForTroubleshooting(j1CrashReportService.Xml, _exportFolder + package.Name + ".Attachment.soap.xml");
                                SaveForTroubleshooting(crashCaseMessage, _exportFolder + package.Name + ".Attachment.fullresponse.xml");
                            }

                            // The parse overwrites crashIdFromResponse and
                            // crashAttachmentIdAtSender. Because ParseResponse fills sbErrors with
                            // the full response when it finds no errors, the second branch is
                            // reached only for a blank response.
                            ParseResponse(crashCaseMessage, out crashIdFromResponse, out crashAttachmentIdAtSender, out sbErrors);
                            if (sbErrors.Length > 0)
                            {
                                errorMessage = sbErrors.ToString();
                            }
                            else if (string.IsNullOrWhiteSpace(crashAttachmentIdAtSender))
                            {
                                errorMessage = "Unable to interpret J-One response (attachment): " + peldevexMessageResponse.ToString();
                            }

                            if (!isAttachmentUpdateRequest)
                            {
                                //Save off the attachment ID returned on insert;  we can use it for the next update of the crash case
                                SetCrashStateData(thisCaseNumber, "998", crashAttachmentIdAtSender);
                            }

                        }
                        catch (Exception ex1)
                        {
                            // Wrapped here and wrapped again by the outer catch, so attachment
                            // delivery failures reach the caller as an exception, not as false.
                            throw new Exception("Unable to Deliver crash attachment case# " + thisCaseNumber + " to " + _UploadServiceUrl, ex1);
                        }
                    }   //end of if (hasAttachment)
                }
                finally
                {
                    if (crashObj != null) //so let's unlock it
                    {
                        // Unlocks even on the update path where no lock was taken, then disposes
                        // the data access object.
                        crashObj.UnlockSingleRecord();
                        crashObj.Dispose();
                    }
                    crashObj = null;
                    crash = null;
                }
            }
            catch (Exception es)
            {
                //* Don't let this error result in an appearance of another response mismatch at client
                errorMessage = errorMessage + ">>>> Unable to Deliver crash case# " + thisCaseNumber + " to " + _UploadServiceUrl + ". (Failed to access crash database)" + es.StackTrace;
                // The exception propagates with the original as its inner exception; errorMessage
                // also gets the stack trace appended for a caller that reads it.
                throw new Exception("Unable to Deliver crash case# " + thisCaseNumber + " to " + _UploadServiceUrl + ". (Failed to access crash database)", es);
            }

            // Reaching here means the case, and any attachment, was sent; errorMessage may still
            // carry response text or the crash record update message.
            return true;
        }
        #endregion Generic Plugin Members
        #endregion Public methods


        #region Private methods

        /// <summary>
        /// Applies custom settings to the Main class during initialization.
        /// </summary>
        private void CustomInitialization()
        {
            // Reads the stored delivery setting first, so the URL override below sees the
            // configured type.
            GetPluginDeliverySettings();
            // Initialize with default values to allow for no settings
            if (_deliveryMethod.Type == ExportDeliveryType.WebService)
                _UploadServiceUrl = ((WebServiceSettings)_deliveryMethod.Settings).WebServiceURL;
            if (_deliveryMethod == null)
            {
                _deliveryMethod.Type = ExportDeliveryType.WebService;
                _UploadServiceUrl = @"http://localhost//J1CrashReportService.svc";
            }

            if (!string.IsNullOrEmpty(_exportFolder))
            {
                // A file named CrashExport.Debug.on in the export folder turns on saving and debug
                // output; its full text becomes the debug folder as read, with no trailing
                // separator added.
                string filePath = System.IO.Path.Combine(_exportFolder, "CrashExport.Debug.on");

                if (File.Exists(filePath))
                {
                    _saveExportFiles = true;
                    _debugMode = true;

                    _debugFolder = File.ReadAllText(filePath);
                }
            }

            if (!string.IsNullOrEmpty(_quasaLin.Disk(1)))
            {
                // The same switch file under Disk(1) is checked second, so its debug folder wins
                // when both files exist.
                string filePath = System.IO.Path.Combine(_quasaLin.Disk(1), "CrashExport.Debug.on");

                if (File.Exists(filePath))
                {
                    _saveExportFiles = true;
                    _debugMode = true;

                    _debugFolder = File.ReadAllText(filePath);
                }
            }
        }

        /// <summary>
        /// Reads the service's settings file for the delivery option to be used on the data during a ship event.
        /// </summary>
        private void GetPluginDeliverySettings()
        {
            string optionsSettings = string.Empty;
            using (SettingsManager settings = new SettingsManager(_quasaLin))
            {
                // Looked up by the EXPDELIVRY key, the system, the current agency and this
                // plugin's ID; an empty result leaves _deliveryMethod as the constructor made it.
                optionsSettings = settings.GetSetting("EXPDELIVRY", ZalveroSystem, "#AGENCY", "#CURRENT AGENCY#", PluginId);
            }

            if (!string.IsNullOrEmpty(optionsSettings))
            {
                // The stored text must be XML with ExportDelivery as root and a Type attribute
                // naming an ExportDeliveryType member; otherwise the parse, the attribute access
                // or Enum.Parse throws out of Initialize.
                XElement node = XDocument.Parse(optionsSettings.Trim()).Element(cExportDeliveryNode);
                XAttribute typeAttribute = node.Attribute(cExportDeliveryTypeAttribute);
                _deliveryMethod.Type = (ExportDeliveryType)Enum.Parse(typeof(ExportDeliveryType), typeAttribute.Value);
                // Each type's settings object is built from the outer XML of its child element;
                // FTP sets only the type and leaves Settings unchanged.
                switch (_deliveryMethod.Type)
                {
                    case ExportDeliveryType.Email:
                        _deliveryMethod.Settings = new EmailSettings(node.Element(cEmailDefaultsNode).ToString());
                        break;
                    case ExportDeliveryType.File:
                        _deliveryMethod.Settings = new FileSettings(node.Element(cFileSettingsNode).ToString());
                        break;
                    case ExportDeliveryType.WebService:
                        _deliveryMethod.Settings = new WebServiceSettings(node.Element(cWebServiceSettingsNode).ToString());
                        break;
                    case ExportDeliveryType.FTP:
                        break;
                }
            }
        }

        /// <summary>
        /// Creates a list of delivery options to be used for delivery internally by the RmsService
        /// This list is for methods that require attaching the data to things.
        /// </summary>
        /// <param name="caseNumber">The id for the case.</param>
        /// <param name="generated">The date and time to use as date and time the export began.</param>
        /// <returns>A list of instances of various delivery options.</returns>
        private List<PackageDeliveryOptions.DeliveryOption> GetDeliveryOptions(string caseNumber, DateTime generated)
        {
            List<PackageDeliveryOptions.DeliveryOption> deliveryOptions = new List<PackageDeliveryOptions.DeliveryOption>();

            PackageDeliveryOptions.DeliveryOptionEmailBody body = new PackageDeliveryOptions.DeliveryOptionEmailBody();
            // Lines are separated by CRLF and padded so the labels line up; the created stamp
            // joins the short date and short time with a colon, and the file name is the case
            // number plus .xml.
            body.Body = @"     ORI#: " + _quasaLin.Depart.ORI.Trim() + "\r\nAccident#: " + caseNumber + "\r\n  Created: " + generated.ToShortDateString() + ":" + generated.ToShortTimeString() + "\r\nFile Name: " + caseNumber + _ExportFileExtension;
            deliveryOptions.Add(body);

            PackageDeliveryOptions.DeliveryOptionEmailSubject subject = new PackageDeliveryOptions.DeliveryOptionEmailSubject();
            // Subject is the trimmed department city followed by Accident Data.
            subject.Subject = _quasaLin.Depart.City.Trim() + " Accident Data";
            deliveryOptions.Add(subject);

            return deliveryOptions;
        }

        /// <summary>
        /// Read the response and obtain a state CrashID and/or Attachment ID and any error/success information objects by reading the response
        /// and carefully interpreting the message.
        /// </summary>
        /// <param name="peldevexMessageResponse"></param>
        /// <param name="crashId"></param>
        /// <param name="crashAttachmentId"></param>
        private void ParseResponse(string peldevexMessageResponse, out string crashId, out string crashAttachmentId, out StringBuilder sbErrors)
        {
            // Every output starts empty, so a response without the tags yields empty IDs.
            crashId = string.Empty;
            crashAttachmentId = string.Empty;
            sbErrors = new StringBuilder();
            string errors = string.Empty;

            if (peldevexMessageResponse.Contains("<CrashID>"))
            {
                // Takes only the text between the first CrashID opening tag and the next tag in
                // the split, trimmed; an empty element adds an extraction error.
                crashId = peldevexMessageResponse.Split("<CrashID>|</CrashID>".Split('|'), StringSplitOptions.None)[1].Trim();
                if (string.IsNullOrEmpty(crashId))
                {
                    sbErrors.AppendLine("Failed to retrieve state crash ID from response: " + peldevexMessageResponse);
                }
                LogMessage(TraceEventType.Information, "Main.ParseResponse: Retreived Crash ID " + crashId + " from state response");
            }

            if (peldevexMessageResponse.Contains("<CrashAttachmentID>"))
            {
                crashAttachmentId = peldevexMessageResponse.Split("<CrashAttachmentID>|</CrashAttachmentID>".Split('|'), StringSplitOptions.None)[1].Trim();
                if (string.IsNullOrEmpty(crashAttachmentId))
                {
                    sbErrors.AppendLine("Failed to retrieve state crash ID from response: " + peldevexMessageResponse);
                }
                LogMessage(TraceEventType.Information, "Main.ParseResponse: Retreived Crash Attachment ID " + crashAttachmentId + " from state response");
            }

            if (peldevexMessageResponse.Contains("<J1ErrorMessages>"))
            {
                // For
                // <J1ErrorMessages><J1ErrorMessage>A</J1ErrorMessage><J1ErrorMessage>B</J1ErrorMessage></J1ErrorMessages>,
                // the inner text loses its opening tags, each closing tag becomes a comma giving
                // A,B, and the last comma is cut, leaving A,B.
                errors = peldevexMessageResponse.Split("<J1ErrorMessages>|</J1ErrorMessages>".Split('|'), StringSplitOptions.None)[1].Trim();
                errors = errors.Replace("<J1ErrorMessages>", "").Replace("</J1ErrorMessages>", "").Replace("<J1ErrorMessage>", "");
                errors = errors.Replace("</J1ErrorMessage>", ",");
                errors = errors.Substring(0, errors.Length - 1); //remove last ","
                if (!string.IsNullOrWhiteSpace(errors))
                {
                    sbErrors.AppendLine(errors);
                }
            }

            // With no extraction errors and no J1 error text, the whole response goes into
            // sbErrors, so callers see it as their message.
            if (sbErrors.Length == 0)
            {
                sbErrors.Append(peldevexMessageResponse);
            }

            // Logs an error when neither ID was found, including for responses that only carry J1
            // error messages.
            if (crashId == string.Empty && crashAttachmentId == string.Empty)
            {
                LogMessage(TraceEventType.Error, "Main.ParseResponse: Failed to retreived Crash(or attachment) ID from state response: " + peldevexMessageResponse);
            }
        }

        /// <summary>
        /// Convert the validation results into an error list.
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="includeWarnings"></param>
        /// <returns></returns>
        private List<ImportExportError> GetExportErrors(string xml, bool includeWarnings)
        {
            List<ImportExportError> errorList = new List<ImportExportError>();
            string unitNo = string.Empty;
            string personId = string.Empty;

            // An empty audit root means no findings and returns an empty list without parsing.
            if (xml != "<CrashReportAudits/>")
            {
                XmlDocument doc = new XmlDocument();

                // Expects the validation stylesheet's audit layout: report-level messages, then
                // per-unit messages, commercial messages and per-person messages under each unit.
                doc.LoadXml(xml);

                //Get Crash Report Warnings/Errors
                foreach (XmlNode node in doc.SelectNodes("/CrashReportAudits/CrashReport/Message"))
                {
                    AddError(node, ref errorList, "", includeWarnings);
                }

                //Get Unit Warnings/Errors
                foreach (XmlNode unit in doc.SelectNodes("/CrashReportAudits/CrashReport/Units"))
                {
                    // Each unit's messages are re-queried by its unitNo attribute, and a unit
                    // without it throws; locations read Unit 2 for the unit and Unit 2, Person 1
                    // for its people.
                    unitNo = unit.Attributes["unitNo"].Value;

                    foreach (XmlNode node in doc.SelectNodes("/CrashReportAudits/CrashReport/Units[@unitNo='" + unitNo + "']/Message"))
                    {
                        AddError(node, ref errorList, "Unit " + unitNo, includeWarnings);
                    }

                    if (doc.SelectSingleNode("/CrashReportAudits/CrashReport/Units[@unitNo='" + unitNo + "']/Commercial") != null)
                    {
                        //Verify the unit is commercial
                        foreach (XmlNode node in doc.SelectNodes("/CrashReportAudits/CrashReport/Units[@unitNo='" + unitNo + "']/Commercial/Message"))
                        {
                            AddError(node, ref errorList, "Unit " + unitNo, includeWarnings);
                        }
                    }

                    //Get Person Warnings/Errors
                    foreach (XmlNode person in doc.SelectNodes("/CrashReportAudits/CrashReport/Units[@unitNo='" + unitNo + "']/Persons"))
                    {
                        personId = person.Attributes["personId"].Value;
                        foreach (XmlNode node in doc.SelectNodes("/CrashReportAudits/CrashReport/Units[@unitNo='" + unitNo + "']/Persons[@personId='" + personId + "']/Message"))
                        {
                            AddError(node, ref errorList, "Unit " + unitNo + ", Person " + personId, includeWarnings);
                        }
                    }
                }
                doc = null;
            }

            return errorList;
        }

        private void AddError(XmlNode node, ref List<ImportExportError> errorList, string errorLocation, bool includeWarnings)
        {
            // Only Message elements become errors; the element and type attributes must be
            // present, since reading either when missing throws.
            if (node.Name == "Message")
            {
                ImportExportError errorObj = new ImportExportError();
                errorObj.ErrorDescription = node.InnerText.Trim();
                errorObj.ErrorField = node.Attributes["element"].Value;
                errorObj.ErrorLocation = errorLocation;
                errorObj.ErrorType = node.Attributes["type"].Value;

                //* Do we have a warning to handle differently?
                if (errorObj.ErrorType.Contains("UnlikelyValue"))
                {
                    errorObj.ErrorIsWarning = true;
                }
                if (errorObj.ErrorType.Contains("MissingPriority"))
                {
                    errorObj.ErrorIsWarning = true;
                }

                // Errors are always kept; warnings only when includeWarnings is true, so GetErrors
                // lists them and Export does not.
                if (errorObj.ErrorIsWarning && includeWarnings != false || !errorObj.ErrorIsWarning)
                {
                    errorList.Add(errorObj);
                }
                errorObj = null;
            }
        }

        /// <summary>
        /// Writes messages about the export attempts to the ZalveroSys.log file.
        /// </summary>
        /// <param name="traceType">The kind of trace entry to write to the log.</param>
        /// <param name="message">The message to write to the log.</param>
        private void LogMessage(TraceEventType traceType, string message)
        {
            // Entries go to ZalveroSys.log under Disk(15). Failures are swallowed so that logging
            // never stops an export or a delivery.
            try
            {
                using (TraceWriter writer = new TraceWriter(_productName, _productVersion))
                {
                    writer.WriteToLogFile(traceType, message, _quasaLin.CurrentSystem.ToString().ToUpper(), _quasaLin.Disk(15), "ZalveroSys.log");
                }
            }
            catch
            {
                // Swallow any exceptions here
            }
        }


        /// <summary>
        /// If debug mode is on, a timestamped line is appended to the plugin's debug file in the debug folder.
        /// </summary>
        /// <param name="pluginID"></param>
        /// <param name="caseNumber"></param>
        /// <param name="methodName"></param>
        /// <param name="errorMessage"></param>
        private void WriteDebugFilesToDisk(string pluginID, string caseNumber, string methodName, string errorMessage)
        {
            try
            {
                if (_debugMode && !string.IsNullOrWhiteSpace(_debugFolder))
                {
                    using (FileHelper fileHelper = new FileHelper())
                    {
                        // Each line holds the short date, the short time, two spaces, the case
                        // number left-aligned in 20 characters, then method name and message,
                        // appended to the plugin ID plus _debug.txt, for example
                        // NHCRSHEXPT_debug.txt.
                        fileHelper.AppendToFile(Path.Combine(_debugFolder, pluginID + "_debug.txt"), string.Format("{0:d} {0:t}", DateTime.Now) + "  " + string.Format("{0,-20}", caseNumber) + " " + methodName + ": " + errorMessage);
                    }
                }
            }
            catch (Exception)
            {
                //swallow these, just debugging
            }
        }

        private string GetStateVersion(string CaseNum)
        {
            string stateVersion = string.Empty;
            try
            {
                // Opened with a blank user ID for reading; returns the crash's StateFormVersion,
                // empty when the case is not found, and wraps any failure with the case number.
                using (CrashDALC crashDALC = new CrashDALC(_quasaLin.DataFilePath("CRASH"), " ", true))
                {
                    QuaveVik.Zalvero.Common.Objects.Crash crash = new QuaveVik.Zalvero.Common.Objects.Crash();
                    crash.AutoTrimFields = true;
                    crash.CaseNum = CaseNum;
                    if (crashDALC.Get(ref crash))
                    {
                        stateVersion = crash.StateFormVersion;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to get crash data for case# " + CaseNum, ex);
            }
            return stateVersion;
        }

        private string GetCrashStateData(string CaseNum, string FieldNo)
        {
            // Looks up the row for this case, state abbreviation, the crash's state form version,
            // the field ID and occurrence 1; returns empty when there is none.
            string stateVersion = GetStateVersion(CaseNum);
            string fieldData = string.Empty;
            try
            {
                using (CrSteDatDALC cssDataObj = new CrSteDatDALC(_quasaLin.DataFilePath("CRSTEDAT"), " ", true                ))
                {
                    CrSteDat data = new CrSteDat();
                    data.AutoTrimFields = true;
                    data.CaseNum = CaseNum;
                    data.State = _StateAbbrev;
                    data.StateVersionID = stateVersion;
                    data.StateFieldID = FieldNo;
                    data.OccurranceItemNumber = "1";

                    if (cssDataObj.Get(ref data))
                    {
                        fieldData = data.FieldData;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to get state data for case# " + CaseNum, ex);
            }
            return fieldData;
        }

        private bool SetCrashStateData(string CaseNum, string FieldNo, string FieldValue)
        {
            string guid = string.Empty;
            string stateVersion = GetStateVersion(CaseNum);
            try
            {
                using (CrSteDatDALC cssDataObj = new CrSteDatDALC(_quasaLin.DataFilePath("CRSTEDAT"), " ", true            ))
                {
                    CrSteDat data = new CrSteDat();
                    data.AutoTrimFields = true;
                    data.CaseNum = CaseNum;
                    data.State = _StateAbbrev;
                    data.StateVersionID = stateVersion;
                    data.StateFieldID = FieldNo;
                    data.OccurranceItemNumber = "1";
                    data.FieldData = FieldValue;
                    // An existing row for the same key is updated in place; a failed update falls
                    // through to return false.
                    if (cssDataObj.GetEqual(ref data) == BtrStatus.OK)
                    {
                        data.FieldData = FieldValue;
                        if (cssDataObj.Update(ref data) == BtrStatus.OK)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        // Otherwise GetGreaterOrEqual reads the first row at or after this key
                        // into data; the key fields are then restored and that row's ObjectGUID
                        // kept for the insert. With no such row nothing is inserted and false is
                        // returned.
                        data.AutoTrimFields = true;
                        data.CaseNum = CaseNum;
                        data.State = _StateAbbrev;
                        data.StateVersionID = stateVersion;
                        if (cssDataObj.GetGreaterOrEqual(ref data) == BtrStatus.OK)  //Insert
                        {
                            guid = data.ObjectGUID;   //Hang on to this..struct changes on write

                            data.CaseNum = CaseNum;
                            data.State = _StateAbbrev;
                            data.StateVersionID = stateVersion;
                            data.StateFieldID = FieldNo;
                            data.OccurranceItemNumber = "1";
                            data.FieldData = FieldValue;

                            data.ObjectGUID = guid;
                            if (cssDataObj.Insert(ref data) == BtrStatus.OK)
                            {
                                return true;
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Any data access exception is rethrown wrapped with the case number; callers in
                // DeliverPackage let it reach their outer catch.
                throw new Exception("Unable to update state data for case# " + CaseNum, ex);
            }
            return false;
        }

        #endregion Private methods


        #region Transform\Rule Validation Methods

        /// <summary>
        /// Returns the formatted results of the export of the current case.
        /// </summary>
        /// <returns></returns>
        private void ExportCase(string caseNumber, bool includeWarnings, out string resultData, out List<ImportExportError> errorList, out string attachmentData)
        {
            WriteDebugFilesToDisk(PluginId, caseNumber, "ExportCase", "top");
            // The flag passed to GetExport is the inverse of includeWarnings: true when called
            // from Export, false when called from GetErrors.
            bool ExcludeDiagram = !includeWarnings;
            resultData = string.Empty;
            attachmentData = string.Empty;

            WriteDebugFilesToDisk(PluginId, caseNumber, "ExportCase", "GetExport");
            CrashExportReport exportObj = GetExport(caseNumber, ExcludeDiagram);
            WriteDebugFilesToDisk(PluginId, caseNumber, "ExportCase", "GetTransformedCase");
            resultData = GetTransformedCase(exportObj);

            WriteDebugFilesToDisk(PluginId, caseNumber, "ExportCase", "split main XML and attachment");
            errorList = new List<ImportExportError>();
            string crashMessage = string.Empty;
            // The transformed text may hold several messages separated by five tildes; each piece
            // gets an XML declaration, insert or update marking and XSD validation, and errors
            // from every piece collect in one list.
            string[] split = System.Text.RegularExpressions.Regex.Split(resultData, "~~~~~");
            foreach (string s in split)
            {
                crashMessage = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + s;
                crashMessage = SetPeldeVexInsertOrUpdateAndCrashId(caseNumber, crashMessage);

                if (!string.IsNullOrEmpty(_XsdFile) && !string.IsNullOrEmpty(crashMessage))
                {
                    // Validates against the schema file on disk under the configured namespace;
                    // each reported line becomes one error through GetXsdErrorList.
                    string validationReportFromXsd = new XsdValidator().ValidateXmlToXsd(crashMessage, _xsltFolder + _XsdFile, _XsdNamespace);
                    errorList.AddRange(GetXsdErrorList(validationReportFromXsd));
                }

                // Cross-element rules run only while the list is still empty and a validation
                // stylesheet name is configured.
                if ((errorList.Count == 0) && (!string.IsNullOrEmpty(_ValidationXslFile)) && !string.IsNullOrEmpty(resultData))
                {
                    //Transform to XML document containing just validation errors and warnings
                    using (Transform transform = new Transform())
                    {
                        string validationResult = transform.Execute(resultData, _stateValidationXslTransform, null);
                        errorList.AddRange(GetExportErrors(validationResult, includeWarnings));
                    }
                }

                // The piece containing J1CrashAttachment goes to attachmentData; any other piece
                // replaces resultData, so with a case piece and an attachment piece each lands in
                // its own output.
                if (crashMessage.Contains("J1CrashAttachment"))
                {
                    attachmentData = crashMessage;
                }
                else
                {
                    resultData = crashMessage;
                }
            }

            WriteDebugFilesToDisk(PluginId, caseNumber, "ExportCase", "passing back results and attachment messages");
        }

        /// <summary>
        /// Modifies the incoming message to be either a first export, or an update by the state to an existing record
        /// (we can tell by the presence of a stored jurisdiction submissions record.
        /// </summary>
        /// <param name="caseNumber"></param>
        /// <param name="resultData"></param>
        /// <returns></returns>
        private string SetPeldeVexInsertOrUpdateAndCrashId(string caseNumber, string resultData)
        {
            string stateCrashId = string.Empty;
            int subCount = 0;
            // Counts earlier submissions of the case whose status equals Submitted or Success as
            // the enum's numeric value in text, and keeps the first non-blank state transaction ID
            // as the CrashID.
            SubmissionManager sm = new SubmissionManager(_quasaLin, QuaveVik.Zalvero.Common.Enumerations.Submissions.SubmissionType.CrashReport);
            foreach (QuaveVik.Zalvero.Common.Objects.Submit submission in sm.GetCaseSubmissionRecords(caseNumber, CaseType.Crash))
            {
                if ((submission.TransactionStatus == ((int)QuaveVik.Zalvero.Common.Enumerations.Submissions.SubmissionStatus.Submitted).ToString()) || (submission.TransactionStatus == ((int)QuaveVik.Zalvero.Common.Enumerations.Submissions.SubmissionStatus.Success).ToString()))
                {
                    subCount++;
                    if (!string.IsNullOrWhiteSpace(submission.StateTransactionID) && string.IsNullOrEmpty(stateCrashId))
                    {
                        stateCrashId = submission.StateTransactionID.Trim();
                    }
                }
            }

            if (subCount > 0)  //there is a history of sending this case to NH
            {
                // Any counted submission turns the message into an update, which DeliverPackage
                // detects from this J1Action text.
                resultData = resultData.Replace(@"<J1Action>New</J1Action>", @"<J1Action>Update</J1Action>");
                if ((resultData.Contains("<CrashID>")) && (resultData.Contains("</CrashID>")))
                {
                    // 9 is the length of <CrashID>, so only the text between the tags changes:
                    // <CrashID>old</CrashID> with ID 77 becomes <CrashID>77</CrashID>. Without any
                    // CrashID element, one is inserted before CaseNumber.
                    resultData = resultData.Substring(0, resultData.IndexOf("<CrashID>") + 9) + stateCrashId + resultData.Substring(resultData.IndexOf("</CrashID>"));
                }
                else if (resultData.Contains("<CrashID />"))
                {
                    resultData = resultData.Replace("<CrashID />", "<CrashID>" + stateCrashId + "</CrashID>");
                }
                else
                {
                    resultData = resultData.Replace("<CaseNumber>", "<CrashID>" + stateCrashId + "</CrashID><CaseNumber>");
                }

                //Also add an amendment number here while we are at it
                resultData = resultData.Replace("</CaseNumber>", "</CaseNumber><AmendmentNumber>" + subCount.ToString() + "</AmendmentNumber>");
            }

            return resultData;
        }

        /// <summary>
        /// Read the transform files into memory.
        /// </summary>
        private void LoadXmlFiles()
        {
            if (_xsltFolder == string.Empty)
            {
                // An empty folder defaults to the common files path plus the plugin's relative
                // transform folder.
                _xsltFolder = _quasaLin.CmnFilesPath + _XsltFolderPath;
            }
            using (FileHelper fileHelper = new FileHelper())
            {
                // An empty result, whatever its cause, throws with the expected folder in the
                // message and stops initialization.
                _xslTransform = fileHelper.ReadFile(_xsltFolder + _XsltFile);
                if (_xslTransform == string.Empty)
                {
                    throw new Exception(_ExportPluginId + " transformation file (" + _XsltFile + ") must be in folder " + _xsltFolder);
                }
                // The work folder token in the stylesheet is replaced with the transform folder,
                // so paths inside it point at files beside it.
                _xslTransform = _xslTransform.Replace(_XsltWorkFolderToken, _xsltFolder);

                if (!string.IsNullOrEmpty(_XsdFile))
                {
                    // A configured schema name requires a non-empty schema file here, or
                    // Initialize throws.
                    _xsdDataSchema = fileHelper.ReadFile(_xsltFolder + _XsdFile);
                    if (_xsdDataSchema == string.Empty)
                    {
                        throw new Exception(_ExportPluginId + " schema file (" + _XsdFile + ") must be in folder " + _xsltFolder);
                    }
                }
                if (!string.IsNullOrEmpty(_ValidationXslFile))
                {
                    _xslBusinessRules = fileHelper.ReadFile(_xsltFolder + _ValidationXslFile);
                    if (_xslBusinessRules == string.Empty)
                    {
                        throw new Exception(_ExportPluginId + " validation file (" + _ValidationXslFile + ") must be in folder " + _xsltFolder);
                    }
                }
            }
        }
        #endregion Transform\Rule Validation Methods


        #region Transform Methods
        /// <summary>
        /// Returns the class necessary to be serialized to XML (Xslt) for the data portion of export.
        /// </summary>
        /// <param name="caseNumber"></param>
        /// <param name="includeDiagram"></param>
        /// <returns></returns>
        private CrashExportReport GetExport(string caseNumber, bool includeDiagram)
        {
            WriteDebugFilesToDisk(PluginId, caseNumber, "GetExport", "GetCrashReport");
            QuaveVik.Zalvero.Rms.Crash.Objects.CrashReport crash = GetCrashReport(caseNumber, includeDiagram);
            WriteDebugFilesToDisk(PluginId, caseNumber, "GetExport", "new CrashExportReport(crash)");
            // Wraps the extracted crash report in CrashExportReport, the object that is serialized
            // and fed to the transform.
            return new CrashExportReport(crash);
        }

        /// <summary>
        /// Call the Xslt transform to convert ZALVERO database content to State required transform.
        /// </summary>
        /// <param name="strXml"></param>
        /// <returns></returns>
        private string GetTransformedCase(CrashExportReport export)
        {
            string reportXml = string.Empty;
            string transformed = string.Empty;
            // A report without a case number yields null and writes no files.
            if (string.IsNullOrEmpty(export.CrashReport.CaseNumber))
            {
                return null;
            }

            string agencyCode = string.Empty;
            using (CaseNumberManager num = new CaseNumberManager(_quasaLin))
            {
                // The agency code taken from the case number selects which agency's lookup
                // descriptions replace the codes.
                agencyCode = num.GetAgencyCodeFromCaseNumber(export.CrashReport.CaseNumber);
            }

            using (FileHelper fileHelper = new FileHelper())
            {
                using (ObjectSerializer serializer = new ObjectSerializer())
                {
                    reportXml = serializer.SerializeObjectToXML(export);
                }

                if (_saveExportFiles && (!string.IsNullOrEmpty(_exportFolder)))
                {
                    // The pre-transform report is saved as <case>_Zalvero.xml, and the
                    // transformed one as <case>.xml.
                    fileHelper.OverwriteFile(_exportFolder + export.CrashReport.CaseNumber + "_Zalvero.xml", reportXml);
                }

                using (Transform transform = new Transform())
                {
                    transformed = transform.Execute(reportXml, _zalveroToStateXslTransform, null);
                }
                // Removes empty default-namespace declarations left by the transform, so <Unit
                // xmlns=""> becomes <Unit>.
                transformed = transformed.Replace(@" xmlns=""""", "");
                // Codes are replaced after the transform and before saving, so the saved .xml file
                // already holds descriptions.
                transformed = ReplaceCodesWithDescriptions(transformed, agencyCode);
                if (_saveExportFiles && (!string.IsNullOrEmpty(_exportFolder)))
                {
                    fileHelper.OverwriteFile(_exportFolder + export.CrashReport.CaseNumber + _ExportFileExtension, transformed);
                }
            }
            return transformed;
        }

        private string ReplaceCodesWithDescriptions(string transformedData, string agencyCodeToUse)
        {
            // Matches an rmtable attribute plus the element's text up to its closing tag; for
            // <Weather rmtable="12">3</Weather> the group is 12">3, giving table 12 and code 3,
            // and the element becomes <Weather>description</Weather> with the attribute gone.
            System.Text.RegularExpressions.Regex AllNibrsVDataItems = new System.Text.RegularExpressions.Regex(" rmtable=\"([^\"]*\">[^<]*)</");
            string fromA = AllNibrsVDataItems.Replace(transformedData,
                delegate(System.Text.RegularExpressions.Match m)
                {
                    string fromGroups = (m.Groups[1]).Value;
                    string vDataItemId = fromGroups.Split('"')[0];
                    string valueId = fromGroups.Split('>')[1];
                    string description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.RMTables, vDataItemId, valueId, agencyCodeToUse);

                    return ">" + description + "</";
                });

            //Same as above, but this regex works when the node contains no data but there is an attribute name value pair
            System.Text.RegularExpressions.Regex AllNibrsVDataItemsNoData = new System.Text.RegularExpressions.Regex(" rmtable=\"([^\"]*\">[^/]*)/>");
            string fromB = AllNibrsVDataItemsNoData.Replace(fromA,
                delegate(System.Text.RegularExpressions.Match m)
                {
                    string fromGroups = (m.Groups[1]).Value;
                    string vDataItemId = fromGroups.Split('"')[0];
                    string valueId = fromGroups.Split('>')[1];
                    string description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.RMTables, vDataItemId, valueId, agencyCodeToUse);

                    return ">" + description + "/>";
                });

            // Same replacement for nibrtable attributes, with the description looked up in the
            // NIBRS tables instead of the RM tables.
            System.Text.RegularExpressions.Regex AllNibrsNibrsDataItems = new System.Text.RegularExpressions.Regex(" nibrtable=\"([^\"]*\">[^<]*)</");
            string fromC = AllNibrsNibrsDataItems.Replace(fromB,
                delegate(System.Text.RegularExpressions.Match m)
                {
                    string fromGroups = (m.Groups[1]).Value;
                    string nibrsDataItemId = fromGroups.Split('"')[0];
                    string valueId = fromGroups.Split('>')[1];
                    string description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.NIBRS, nibrsDataItemId, valueId, agencyCodeToUse);

                    //State of NH domestic validation rules expect that when the other value in nibrs A14 Other code list is set, lookup table will return
                    // an empty description when it should be returning the description "Other"
                    if ((nibrsDataItemId == "22") && (valueId == "X"))
                    {
                        description = "Other";
                    }

                    return ">" + description + "</";

                });

            System.Text.RegularExpressions.Regex AllNibrsNibrsDataItemsNoData = new System.Text.RegularExpressions.Regex(" nibrtable=\"([^\"]*\">[^<]*)</");
            string fromD = AllNibrsNibrsDataItemsNoData.Replace(fromC,
                delegate(System.Text.RegularExpressions.Match m)
                {
                    string fromGroups = (m.Groups[1]).Value;
                    string nibrsDataItemId = fromGroups.Split('"')[0];
                    string valueId = fromGroups.Split('>')[1];
                    string description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.NIBRS, nibrsDataItemId, valueId, agencyCodeToUse);

                    return ">" + description + "</";

                });

            return fromD;
        }

        /// <summary>
        /// Returns the crash information for this case.
        /// </summary>
        /// <param name="caseNumber"></param>
        /// <returns></returns>
        private QuaveVik.Zalvero.Rms.Crash.Objects.CrashReport GetCrashReport(string caseNumber, bool includeDiagram)
        {
            WriteDebugFilesToDisk(PluginId, caseNumber, "GetCrashReport", "new CrashReportExtractor");
            // The extractor gets this plugin's debug settings and ID, so its debug lines go to the
            // same debug file.
            CrashReportExtractor extractor = new CrashReportExtractor(_quasaLin, QuaveVik.Zalvero.Common.Enumerations.Submissions.SubmissionType.CrashReport);
            extractor.DebugMode = _debugMode;
            extractor.DebugFolder = _debugFolder;
            extractor.DebugPluginId = PluginId;
            WriteDebugFilesToDisk(PluginId, caseNumber, "GetCrashReport", "extractor.GetCrashData");
            return extractor.GetCrashData(caseNumber, includeDiagram);
        }

        /// <summary>
        /// A helper for validation using the XSD with the case xml.
        /// </summary>
        /// <param name="validationReportFromXsd">The validation report to convert to ImportExportError</param>
        /// <returns>A list of errors.</returns>
        private List<ImportExportError> GetXsdErrorList(string validationReportFromXsd)
        {
            List<ImportExportError> errorList = new List<ImportExportError>();

            if (validationReportFromXsd != "")
            {
                // The validator report is split on carriage returns; each non-blank piece becomes
                // one error with ErrorId -1 and field (XSD), and an empty report gives no errors.
                string[] fileErrors = validationReportFromXsd.Split(new string[] { "\r" }, StringSplitOptions.None);
                foreach (string fileErr in fileErrors)
                {
                    if (fileErr.Trim().Length > 0)
                    {
                        ImportExportError errObj = new ImportExportError();
                        errObj.ErrorId = "-1";
                        errObj.ErrorDescription = fileErr;
                        errObj.ErrorField = "(XSD)";
                        errObj.ErrorLocation = "";
                        errorList.Add(errObj);
                    }
                }
            }
            return errorList;
        }
        #endregion Transform Methods

        #region IDisposable Members

        public void Dispose()
        {
            // Releases managed resources through the shared path and skips finalization for this
            // instance.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected internal void Dispose(bool disposing)
        {
            // Releases the lookup manager and drops the references to the QuasaLin and the
            // compiled transforms; the QuasaLin is only dereferenced, not disposed.
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_lookupDataManager != null)
                    {
                        _lookupDataManager.Dispose();
                        _lookupDataManager = null;
                    }
                    if (_quasaLin != null)
                    {
                        _quasaLin = null;
                    }

                    _zalveroToStateXslTransform = null;
                    _stateValidationXslTransform = null;
                }

                _disposed = true;
            }
        }

        #endregion
    }
}
