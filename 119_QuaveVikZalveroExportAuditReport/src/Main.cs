/*
 * Builds a daily XML audit report of submission records and delivers it as an export plugin, by
 * file copy, FTP or SFTP. Initialize loads the stored plugin settings and chooses the delivery
 * method. Outside debug mode it also arms a timer for the configured start time. Each timer tick
 * runs Export, which reads SUBMIT for the window from the last run's date to the end of yesterday,
 * looks up subject names and ORI values, serializes the transactions and saves a new LastRunTime.
 * ProcessAuditReport then delivers the package with the configured method and raises
 * SendNotification on failure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Timers;

using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Xslt;

namespace QuaveVik.Zalvero.Export.AuditReport.Plugin
    {
    /// <summary>
    /// Holds one configured plugin instance. Initialize must run before Export or any delivery,
    /// because both read _quasaLin, _pluginSettings and the delivery method that
    /// CustomInitialization sets.
    /// </summary>
    public class Main : IExport
        {
        #region variables
        private static readonly Dictionary<string, ImportExportSetting> _dict = new Dictionary<string, ImportExportSetting>();

        private string _exportPluginId = string.Empty;

        private string _pluginDescription = string.Empty;

        /// <summary>
        /// Environment handed to Initialize. Every data file path, settings read and database
        /// helper in this class is built from it, so it is null until Initialize runs.
        /// </summary>
        private QuasaLin _quasaLin;

        /// <summary>
        /// Created only when Initialize is asked to start the poller. It reports this export's
        /// status and file version, and it stays null otherwise.
        /// </summary>
        private InterfacePoller _interfacePoller;

        private string _systemId = string.Empty;

        private string _errorMessage = string.Empty;

        private DataDirectionType _dataDirection;

        private DBHelper _dbHelper;

        /// <summary>
        /// CustomInitialization reads this flag, so it has to be set before Initialize. When true
        /// the daily timer is never created, and reports run only through explicit Export calls.
        /// </summary>
        private bool _debugMode;

        private string _debugFolder = string.Empty;

        private bool _useVB6Logging = false;

        private SubmissionType _submissionType;

        private SubmissionStatus _submissionSuccessStatus;

        /// <summary>
        /// Filled by CustomInitialization from the stored settings XML. ExportReport writes the new
        /// LastRunTime into this object and saves it back.
        /// </summary>
        private ExportServicePluginSettings _pluginSettings;

        /// <summary>
        /// Built in CustomInitialization from the common delivery type and used by
        /// ProcessAuditReport. Callers of DeliverPackage may pass a different method.
        /// </summary>
        private ExportDeliveryMethod _deliveryMethod;

        private List<ExportDeliveryMethod> _deliveryMethodList;

        /// <summary>
        /// Never assigned after its declaration, so SubmissionThrottleValue reports 0.
        /// </summary>
        private int _submissionThrottleValue = 0;

        /// <summary>
        /// The constructor replaces this with the seven setting keys the plugin reads.
        /// CustomInitialization hands this dictionary to the plugin settings object before copying
        /// the stored values in.
        /// </summary>
        private SortedDictionary<string, ImportExportSetting> _settings = new SortedDictionary<string, ImportExportSetting>(_dict);
        private const string _ExportContentType = "text/xml";
        private const string _ExportFileExtension = ".xml";
        private List<string> _editableSettings;

        /// <summary>
        /// When true and ExportFolder is set, GetPackage also writes the report XML, and any error
        /// list, to that folder.
        /// </summary>
        private bool _saveExportFiles = true;
        private string _exportFolder = string.Empty;
        private string _xsltFolder = string.Empty;
        private bool _deliverPackageInternally = true;

        /// <summary>
        /// Fires once a day at _exportRunTime. OnElapsedTimedEvent recomputes its interval after
        /// each run instead of relying on a fixed period.
        /// </summary>
        private Timer _exportRunTimer;
        private TimeSpan _exportRunTime;
        /// <summary>
        /// Report start time as four digits HHmm. For example, a ReportStartTime of 06:05 gives
        /// "0605", which SetRunTimes and the timer setup cut into hours and minutes by position.
        /// </summary>
        private string _reportRunTime = string.Empty;
        /// <summary>
        /// These four strings describe the report window in Zalvero form: yyyyMMdd dates and HHmm
        /// times. SetRunTimes fills them and ExportReport reads them.
        /// </summary>
        private string _lastReportDate = string.Empty;
        private string _lastReportTime = string.Empty;
        private string _thisReportDate = string.Empty;
        private string _thisReportTime = string.Empty;
        #endregion

        public event SendNotificationEventHandler SendNotification;

        #region constructor
        public Main()
            {
            // Fixed identity values. PluginId is also the key under which SettingsManager loads
            // and saves this plugin's settings XML.
            _systemId = "RMS";
            _exportPluginId = "AUDITRPT";
            _pluginDescription = "Audit Report export";

            _dataDirection = DataDirectionType.Outbound;
            _submissionType = SubmissionType.AuditReport;
            _submissionSuccessStatus = SubmissionStatus.Success;

            _deliverPackageInternally = true;

            // Each entry starts empty and carries the type used when it is read back. For example,
            // CustomInitialization reads PortNumber as int and ReportStartTime as DateTime.
            _settings = new SortedDictionary<string, ImportExportSetting>(new Dictionary<string, ImportExportSetting>()
                {
                { "UncExportPath", new ImportExportSetting(string.Empty, typeof(string)) },
                { "FtpServerAddress", new ImportExportSetting(string.Empty, typeof(string)) },
                { "PortNumber", new ImportExportSetting(string.Empty, typeof(int)) },
                { "FtpUsername", new ImportExportSetting(string.Empty, typeof(string)) },
                { "FtpPassword", new ImportExportSetting(string.Empty, typeof(string)) },
                { "ReportStartTime", new ImportExportSetting(string.Empty,  typeof(DateTime)) },
                { "LastRunTime", new ImportExportSetting(string.Empty, typeof(DateTime)) },
                });

            // Six of the seven keys are offered for editing. LastRunTime is left out, and
            // ExportReport rewrites it after every run.
            _editableSettings = new List<string>();
            _editableSettings.Add("UncExportPath");
            _editableSettings.Add("FtpServerAddress");
            _editableSettings.Add("PortNumber");
            _editableSettings.Add("FtpUsername");
            _editableSettings.Add("FtpPassword");
            _editableSettings.Add("ReportStartTime");

            // Lists the three delivery kinds this plugin can perform, each with empty settings.
            // The method actually used is built in CustomInitialization.
            _deliveryMethodList = new List<ExportDeliveryMethod>();
            _deliveryMethodList.Add(new ExportDeliveryMethod() { Type = ExportDeliveryType.File, Settings = new FileSettings() });
            _deliveryMethodList.Add(new ExportDeliveryMethod() { Type = ExportDeliveryType.FTP, Settings = new FtpSettings() });
            _deliveryMethodList.Add(new ExportDeliveryMethod() { Type = ExportDeliveryType.SFTP, Settings = new SftpSettings() });
            }
        #endregion

        #region IPlugin implementation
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
            get
                {
                return _errorMessage;
                }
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
            set
                {
                _debugMode = value;
                }
            }
        /// <summary>
        /// Setting this appends a trailing backslash when it is missing, so a file name can be
        /// appended directly. A null value throws at EndsWith.
        /// </summary>
        public string DebugFolder
            {
            get { return _debugFolder; }
            set
                {
                _debugFolder = value;
                if (_debugFolder.EndsWith("\\") == false)
                    {
                    _debugFolder += "\\";
                    }
                }
            }

        public bool UseVB6Logging
            {
            get
                {
                return _useVB6Logging;
                }
            set
                {
                _useVB6Logging = value;
                }
            }

        public void Initialize(QuasaLin environment)
            {
            Initialize(environment, false);
            }

        /// <summary>
        /// Order matters here. The poller is built first, then the database helper and settings.
        /// Only after CustomInitialization returns without throwing is the poller marked Running
        /// and its timer started. If settings are missing or invalid, the exception leaves the
        /// poller created but not started.
        /// </summary>
        public void Initialize(QuasaLin environment, bool startInterfacePoller)
            {
            _quasaLin = environment;

            if (startInterfacePoller)
                {
                _interfacePoller = new InterfacePoller(_quasaLin);
                _interfacePoller.InterfaceType = enInterfaceType.RMSExport;
                // Reads the executing assembly's file version, which the poller reports, and
                // disposes the assembly info afterwards.
                using (AssemblyInfo ai = new AssemblyInfo(Assembly.GetExecutingAssembly()))
                    {
                    _interfacePoller.InterfaceVersion = ai.FileVersion;
                    }
                }

            _dbHelper = new DBHelper(_quasaLin);

            // Loads settings, picks the delivery method and, outside debug mode, arms the daily
            // report timer. It throws when the plugin is not configured or its settings cannot be
            // parsed.
            CustomInitialization();

            if (startInterfacePoller)
                {
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Running);
                _interfacePoller.StartTimer();
                }
            }

        #endregion


        #region IExport implementation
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
            get
                {
                return _pluginSettings;
                }
            set
                {
                _pluginSettings = value;
                }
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
            }

        /// <summary>
        /// Set to true in the constructor and not changed elsewhere in this class.
        /// </summary>
        public bool DeliverPackageInternally
            {
            get { return _deliverPackageInternally; }
            }

        public bool SaveExportFiles
            {
            get { return _saveExportFiles; }
            set { _saveExportFiles = value; }
            }

        /// <summary>
        /// The trailing backslash matters because GetPackage joins this folder and the package name
        /// by plain concatenation. Without it, the file would land beside the folder, with the
        /// folder name as a prefix.
        /// </summary>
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

        public string XsltFolder
            {
            set { _xsltFolder = value; }
            }

        public DeliveryPackage Export(string caseNumber)
            {
            // The case number is not used. Every call builds the full report for the current
            // window with Processing status, the status the export service hands in.
            SubmissionStatus submissionStatus = SubmissionStatus.Processing;
            return Export(string.Empty, string.Empty, ref submissionStatus);
            }

        /// <summary>
        /// Delegates to GetPackage. The case number and submission id are passed through, but the
        /// report always covers the current time window.
        /// </summary>
        public DeliveryPackage Export(string caseNumber, string submissionId, ref SubmissionStatus submissionStatus)
            {
            return GetPackage(caseNumber, submissionId, ref submissionStatus);
            }

        /// <summary>
        /// Single submissions are not exported by this plugin; every call throws
        /// NotSupportedException.
        /// </summary>
        public DeliveryPackage ExportWithSubmit(Submit submission, ref SubmissionStatus submissionStatus)
            {
            throw new NotSupportedException();
            }

        /// <summary>
        /// Runs a full export just to collect its errors. It therefore also rescans SUBMIT and
        /// saves a new LastRunTime, like any other export.
        /// </summary>
        public List<ImportExportError> GetErrors(string caseNumber)
            {
            return Export(caseNumber).Errors;
            }

        /// <summary>
        /// Returns false, leaving errorMessage untouched, when the package has no data. See
        /// DeliverPackageData.
        /// </summary>
        public bool DeliverPackage(DeliveryPackage package, ExportDeliveryMethod method, ref string errorMessage)
            {
            return DeliverPackageData(package, method, ref errorMessage);
            }

        #endregion


        #region  helpers

        /// <summary>
        /// Reads the settings XML for this plugin and the current agency. An empty result, or one
        /// that cannot be parsed, throws and stops Initialize.
        /// </summary>
        private void CustomInitialization()
            {
            string settingsXml = string.Empty;

            using (SettingsManager man = new SettingsManager(_quasaLin))
                {
                settingsXml = man.GetSetting(this.PluginId, this.ZalveroSystem, "#AGENCY", "#CURRENT AGENCY#");
                }

            if (!string.IsNullOrWhiteSpace(settingsXml))
                {
                try
                    {
                    _pluginSettings = new ExportServicePluginSettings(this, settingsXml);
                    }
                catch (Exception ex)
                    {
                    throw new Exception(string.Format("{0} plugin settings are invalid.  Please reconfigure the plugin.", this.PluginId), ex);
                    }
                }
            else
                {
                throw new Exception(string.Format("{0} plugin is not configured.", this.PluginId));
                }

            // Copies each stored dynamic setting into the typed dictionary. A blank PortNumber is
            // stored as 0 so that the int read below succeeds; DeliverViaSFTP later rejects that
            // 0.
            _pluginSettings.SettingsDictionary = _settings;

            _pluginSettings.SetDictionarySetting("FtpServerAddress", _pluginSettings.DynamicSettings.PluginSettingsCollection["FtpServerAddress"].Value);
            _pluginSettings.SetDictionarySetting("FtpUsername", _pluginSettings.DynamicSettings.PluginSettingsCollection["FtpUsername"].Value);
            _pluginSettings.SetDictionarySetting("FtpPassword", _pluginSettings.DynamicSettings.PluginSettingsCollection["FtpPassword"].Value);
            if (_pluginSettings.DynamicSettings.PluginSettingsCollection["PortNumber"].Value.Trim().Equals(""))
                {
                _pluginSettings.SetDictionarySetting("PortNumber", 0);
                }
            else
                {
                _pluginSettings.SetDictionarySetting("PortNumber", _pluginSettings.DynamicSettings.PluginSettingsCollection["PortNumber"].Value);
                }
            _pluginSettings.SetDictionarySetting("UncExportPath", _pluginSettings.DynamicSettings.PluginSettingsCollection["UncExportPath"].Value);
            _pluginSettings.SetDictionarySetting("ReportStartTime", _pluginSettings.DynamicSettings.PluginSettingsCollection["ReportStartTime"].Value);
            _pluginSettings.SetDictionarySetting("LastRunTime", _pluginSettings.DynamicSettings.PluginSettingsCollection["LastRunTime"].Value);

            // Keeps only the hour and minute of ReportStartTime, so 14:30 becomes "1430".
            _reportRunTime = _pluginSettings.GetDictionarySetting<DateTime>("ReportStartTime").ToString("HHmm");

            // Builds the active delivery method from the common delivery type, reading each
            // transport's fields from the typed dictionary. FTP and SFTP share the same server,
            // port and credential keys. Any other type throws.
            _deliveryMethod = new ExportDeliveryMethod();
            _deliveryMethod.Type = _pluginSettings.CommonSettings.DeliveryType;

            switch (_deliveryMethod.Type)
                {
                case ExportDeliveryType.File:
                    _deliveryMethod.Settings = new FileSettings() { ServerFolder = _pluginSettings.GetDictionarySetting<string>("UncExportPath") };
                    break;
                case ExportDeliveryType.FTP:
                    _deliveryMethod.Settings = new FtpSettings()
                        {
                        ServerIP = _pluginSettings.GetDictionarySetting<string>("FtpServerAddress"),
                        PortNumber = _pluginSettings.GetDictionarySetting<int>("PortNumber"),
                        User = _pluginSettings.GetDictionarySetting<string>("FtpUsername"),
                        Password = _pluginSettings.GetDictionarySetting<string>("FtpPassword")
                        };
                    break;
                case ExportDeliveryType.SFTP:
                    _deliveryMethod.Settings = new SftpSettings()
                        {
                        HostName = _pluginSettings.GetDictionarySetting<string>("FtpServerAddress"),
                        PortNumber = _pluginSettings.GetDictionarySetting<int>("PortNumber"),
                        User = _pluginSettings.GetDictionarySetting<string>("FtpUsername"),
                        Password = _pluginSettings.GetDictionarySetting<string>("FtpPassword")
                        };
                    break;
                default:
                    throw new NotImplementedException("Plugin Delivery Method not set.");
                }

            // In debug mode no timer is created. Otherwise the window strings are set once here,
            // and the timer's first interval is the time left until the next HH:mm. For example,
            // "1430" gives a TimeSpan of 14:30:00.
            if (!_debugMode)
                {
                SetRunTimes(_pluginSettings.DynamicSettings.PluginSettingsCollection["LastRunTime"].Value);

                _exportRunTime = new TimeSpan(Int32.Parse(_reportRunTime.Substring(0, 2)), Int32.Parse(_reportRunTime.Substring(2, 2)), 0);
                _exportRunTimer = new Timer(MillisecondsToNextTargetTime(_exportRunTime));
                _exportRunTimer.Elapsed += new ElapsedEventHandler(OnElapsedTimedEvent);
                _exportRunTimer.Start();
                }
            }

        /// <summary>
        /// Fills the report window strings. With no stored LastRunTime the start date is yesterday;
        /// otherwise it is the stored value's date. The start time is always 0000, so the window
        /// opens at midnight of that date. The end is today's midnight minus one second, which is
        /// yesterday at 2359. Example: a last run stored yesterday afternoon gives a window from
        /// yesterday 0000 to yesterday 2359.
        /// </summary>
        private void SetRunTimes(string LastRunTime)
            {
            DateTime lastRunTimeValue = new DateTime();
            if (String.IsNullOrWhiteSpace(LastRunTime))
                {
                DateTime yesterday = DateTime.Now.AddDays(-1);
                lastRunTimeValue = new DateTime(yesterday.Year, yesterday.Month, yesterday.Day,
                        Int32.Parse(_reportRunTime.Substring(0, 2)), Int32.Parse(_reportRunTime.Substring(2, 2)), 0);
                }
            else
                {
                // Convert.ToDateTime parses with the current culture and throws on text it cannot
                // read. ExportReport writes this value with DateTime.Now.ToString(), the same
                // culture's default format.
                lastRunTimeValue = Convert.ToDateTime(LastRunTime);
                }
            _lastReportDate = lastRunTimeValue.ToString("yyyyMMdd");
            _lastReportTime = "0000";

            DateTime thisReportTime = DateTime.Today.AddSeconds(-1);
            _thisReportDate = thisReportTime.ToString("yyyyMMdd");
            _thisReportTime = thisReportTime.ToString("HHmm");
            }

        /// <summary>
        /// Returns the wait until the next occurrence of targetTime within a day. Example: with a
        /// target of 02:30 and a current time of 14:00, today's 02:30 has passed. The next target
        /// is tomorrow at 02:30, so the result is 12.5 hours, or 45,000,000 ms.
        /// </summary>
        private double MillisecondsToNextTargetTime(TimeSpan targetTime)
            {
            DateTime nextTargetTime = DateTime.Today.Add(targetTime);
            if (DateTime.Now > nextTargetTime)
                {
                nextTargetTime = nextTargetTime.AddDays(1);
                }
            TimeSpan tsUntilNextTargetTime = nextTargetTime.Subtract(DateTime.Now);
            return tsUntilNextTargetTime.TotalMilliseconds;
            }

        /// <summary>
        /// Timer handler, run on a thread-pool thread. Stopping first keeps the timer from firing
        /// again while the report runs. The 60-second pause moves the current time past today's
        /// target minute, so the new interval points at the same time tomorrow.
        /// </summary>
        private void OnElapsedTimedEvent(object sender, ElapsedEventArgs e)
            {
            _exportRunTimer.Stop();

            //pull audit report
            ProcessAuditReport();

            System.Threading.Thread.Sleep(60000);

            _exportRunTimer.Interval = MillisecondsToNextTargetTime(_exportRunTime);
            _exportRunTimer.Start();
            }

        /// <summary>
        /// Runs one scheduled report and reports failures through SendNotification. A package
        /// without data counts as an export failure and is not delivered. Listed errors, such as
        /// the empty-window message, are notified, but delivery still goes ahead, so an empty
        /// report is still sent.
        /// </summary>
        private void ProcessAuditReport()
            {
            DeliveryPackage package = Export("");
            if (package != null)
                {
                if (package.Data == null)
                    {
                    _errorMessage = "Unable to export the Audit Report data";
                    SendNotification(NotificationEventType.Error, string.Format("Export of Audit Report failed.  {0}", _errorMessage), NotificationCaseType.Plugin, string.Empty, string.Empty);
                    }
                else
                    {
                    if (package.Errors.Count > 0)
                        {
                        // Joins all error descriptions, with no separator, into _errorMessage for
                        // the notification text.
                        StringBuilder sb = new StringBuilder();
                        package.Errors.ForEach(x =>
                        {
                            sb.Append(x.ErrorDescription);
                        });

                        _errorMessage = sb.ToString();
                        SendNotification(NotificationEventType.Error, string.Format("Export of Audit Report failed.  {0}", _errorMessage), NotificationCaseType.Plugin, string.Empty, string.Empty);
                        }

                    // Delivers with the method chosen at initialization. On failure, the
                    // transport's error text is written into _errorMessage and added to the
                    // notification.
                    if (DeliverPackage(package, this.DeliveryMethod, ref _errorMessage))
                        {
                        //all good!
                        }
                    else
                        {
                        SendNotification(NotificationEventType.Error, string.Format("Delivery of Audit Report failed.  Could not deliver package to destination.  {0}", _errorMessage), NotificationCaseType.Plugin, string.Empty, string.Empty);
                        }
                    }
                }
            }

        /// <summary>
        /// Builds the report XML for the current window. It rereads the stored settings to get the
        /// latest LastRunTime, scans SUBMIT from the window start on key 3, and keeps records
        /// inside the window that have a listed submission type. It saves the new LastRunTime
        /// before serializing. errorList gets one entry when no record qualifies.
        /// </summary>
        private void ExportReport(out string resultXml, out List<ImportExportError> errorList)
            {
            string firstName = string.Empty;
            string middleName = string.Empty;
            string lastName = string.Empty;
            string smartCode = string.Empty;
            string agencyName = string.Empty;
            string troopBarracks = string.Empty;
            string ORI = string.Empty;

            errorList = new List<ImportExportError>();

            List<Transaction> transactionList = new List<Transaction>();

            string settingsXml = string.Empty;

            using (SettingsManager man = new SettingsManager(_quasaLin))
                {
                settingsXml = man.GetSetting(this.PluginId, this.ZalveroSystem, "#AGENCY", "#CURRENT AGENCY#");
                }

            // This local copy is read only for LastRunTime. The update further down goes through
            // _pluginSettings, which is set only when Initialize has run.
            ExportServicePluginSettings pluginSettings = new ExportServicePluginSettings(this, settingsXml);

            SetRunTimes(pluginSettings.DynamicSettings.PluginSettingsCollection["LastRunTime"].Value);

            // These are inclusive window bounds: the check in the loop keeps a record stamped
            // exactly at either bound.
            DateTime lastDateTime = DateTimeHelper.ConvertZalveroDate(_lastReportDate, _lastReportTime);
            DateTime thisDateTime = DateTimeHelper.ConvertZalveroDate(_thisReportDate, _thisReportTime);

            using (CommonExtractor commonExtractor = new CommonExtractor(_quasaLin))
               {
               // The agency name serves as the message's agency and as the ORI fallback for
               // records without both troop and barracks.
               commonExtractor.GetAgencyInformation("", ref agencyName, ref troopBarracks);
               }

            // Positions on the first record whose created date and time on key 3 are at or after
            // the window start. It then walks forward with GetNext until a read no longer
            // succeeds. The loop does not stop at the window end, so every later record is read
            // and skipped by the date check.
            using (SubmitDALC submitDalc = new SubmitDALC(_quasaLin.DataFilePath("SUBMIT"), " ", true, BtrFileMode.Open, -1, " "))
                {
                Submit tblSubmit = new Submit();
                tblSubmit.CreatedDate = _lastReportDate;
                tblSubmit.CreatedTime = _lastReportTime;

                submitDalc.GetGreaterOrEqual(ref tblSubmit, 3);
                while (submitDalc.LastStatus == BtrStatus.Success)
                    {
                    DateTime submitDateTime = DateTimeHelper.ConvertZalveroDate(tblSubmit.CreatedDate, tblSubmit.CreatedTime);
                    if (submitDateTime >= lastDateTime && submitDateTime <= thisDateTime)
                        {
                        // Int32.Parse throws on a non-numeric submission or case type, which ends
                        // the scan; GetPackage catches the exception and keeps only its message.
                        // Records with a submission type outside this list are skipped.
                        switch (Int32.Parse(tblSubmit.SubmissionType))
                            {
                            case 2:
                            case 15:
                            case 16:
                            case 17:
                            case 18:
                            case 19:
                            case 25:
                            case 27:
                                // Only the listed case types get a subject lookup. For the rest,
                                // the names and smart code are cleared so that values from an
                                // earlier record are not carried into this transaction.
                                switch (Int32.Parse(tblSubmit.CaseType))
                                    {
                                    case 1:
                                    case 2:
                                    case 3:
                                    case 4:
                                    case 12:
                                    case 49:
                                    case 58:
                                        GetSubjectInformation(tblSubmit.Casenumber, (CaseType)Int32.Parse(tblSubmit.CaseType), out smartCode, out firstName, out middleName, out lastName);
                                        break;
                                    default:
                                        firstName = string.Empty;
                                        middleName = string.Empty;
                                        lastName = string.Empty;
                                        smartCode = string.Empty;
                                        break;
                                    }

                                // ORI is reset for each record. When both troop and barracks are
                                // set, ORI comes from the AGENCY record matched on key 1, and it
                                // stays empty if none matches. Otherwise the agency name is used.
                                ORI = string.Empty;
                                if (tblSubmit.Troop.Trim() != string.Empty && tblSubmit.Barracks.Trim() != string.Empty)
                                    {
                                    using (AgencyDALC agencyDalc = new AgencyDALC(_quasaLin.DataFilePath("AGENCY"), " ", true, BtrFileMode.Open, -1, " "))
                                        {
                                        Agency tblAgency = new Agency();
                                        tblAgency.AutoTrimFields = true;
                                        tblAgency.Troop = tblSubmit.Troop;
                                        tblAgency.Barracks = tblSubmit.Barracks;
                                        if (agencyDalc.Get(ref tblAgency, 1))
                                            {
                                            ORI = tblAgency.ORI;
                                            }
                                        }
                                    }
                                else
                                    {
                                    ORI = agencyName;
                                    }

                                // Each kept record becomes one transaction carrying the names, ORI
                                // and smart code worked out above.
                                Transaction transaction = new Transaction(tblSubmit, firstName, lastName, middleName, ORI, smartCode);
                                transactionList.Add(transaction);
                                break;
                            }
                        }
                    submitDalc.GetNext(ref tblSubmit, 3);
                    }

                // An empty window still produces a message. ProcessAuditReport reports this error,
                // but it does not stop delivery.
                if (transactionList.Count == 0)
                    {
                    errorList.Add(new ImportExportError("No Submission records found for specified time period."));
                    }
                }

            // LastRunTime is stamped with the current time after the scan, whether or not records
            // were found. It is saved so that the next run's window starts on this date.
            _pluginSettings.DynamicSettings.PluginSettingsCollection["LastRunTime"].Value = System.DateTime.Now.ToString();

            using (SettingsManager man = new SettingsManager(_quasaLin))
                {
                man.SaveSetting(this.PluginId, _pluginSettings.GetSettingsXml(), this.ZalveroSystem, "#AGENCY", "#CURRENT AGENCY#", true);
                }

            // Serializes the transactions and agency name to XML. This string becomes both the
            // package data and the saved export file.
            PELDEVEXMessage peldeVexMessage = new PELDEVEXMessage(transactionList, agencyName);

            using (ObjectSerializer os = new ObjectSerializer())
                {
                resultXml = os.SerializeObjectToXML<PELDEVEXMessage>(peldeVexMessage);
                }
            }

        /// <summary>
        /// Looks up the subject for one case. All outputs start empty and stay empty when the case
        /// number is blank, the case type is not handled, or no record matches. Only the offence
        /// branch sets smartCode.
        /// </summary>
        private void GetSubjectInformation(string caseNumber, CaseType caseType, out string smartCode, out string firstName, out string middleName, out string lastName)

            {
            smartCode = string.Empty;
            firstName = string.Empty;
            middleName = string.Empty;
            lastName = string.Empty;

            if (string.IsNullOrWhiteSpace(caseNumber)) { return; }

            switch (caseType)
                {
                // Accident, incident and crime cases read the first suspect (Seq "1") for the case
                // number on key 0.
                case CaseType.Accident:
                    {
                    using (Suspect1DALC suspect1Dalc = new Suspect1DALC(_quasaLin.DataFilePath("SUSPECT1"), " ", true, BtrFileMode.Open, -1, " "))
                        {
                        Suspect1 suspect1 = new Suspect1();
                        suspect1.AutoTrimFields = true;
                        suspect1.IncidentNum = caseNumber;
                        suspect1.Seq = "1";

                        if (suspect1Dalc.Get(ref suspect1, 0))
                            {
                            firstName = suspect1.FirstName;
                            middleName = suspect1.MiddleName;
                            lastName = suspect1.LastName;
                            }
                        }
                    break;
                    }
                case CaseType.Incident:
                case CaseType.CrimeIBR:
                    {
                    using (Suspect1DALC suspect1Dalc = new Suspect1DALC(_quasaLin.DataFilePath("SUSPECT1"), " ", true, BtrFileMode.Open, -1, " "))
                        {
                        Suspect1 suspect1 = new Suspect1();
                        suspect1.AutoTrimFields = true;
                        suspect1.IncidentNum = caseNumber;
                        suspect1.Seq = "1";

                        if (suspect1Dalc.Get(ref suspect1, 0))
                            {
                            firstName = suspect1.FirstName;
                            middleName = suspect1.MiddleName;
                            lastName = suspect1.LastName;
                            }
                        }
                    break;
                    }
                // Here the case number is an offence SIN. The OFFENSEX record on key 3 supplies
                // the smart code and the incident number, and that incident number is then used
                // for the suspect lookup. If the offence is not found, the suspect lookup runs
                // with an empty incident number.
                case CaseType.OccurrenceIBR:
                case CaseType.OffenseIBR:
                    {
                    string incidentNum = string.Empty;
                    using (OffensExDALC offensExDalc = new OffensExDALC(_quasaLin.DataFilePath("OFFENSEX"), " ", true, BtrFileMode.Open, -1, " "))
                        {
                        OffensEx offensEx = new OffensEx();
                        offensEx.AutoTrimFields = true;
                        offensEx.SIN = caseNumber;

                        if (offensExDalc.Get(ref offensEx, 3))
                            {
                            smartCode = offensEx.SmartCode;
                            incidentNum = offensEx.CaseNum;
                            }
                        }

                    using (Suspect1DALC suspect1Dalc = new Suspect1DALC(_quasaLin.DataFilePath("SUSPECT1"), " ", true, BtrFileMode.Open, -1, " "))
                        {
                        Suspect1 suspect1 = new Suspect1();
                        suspect1.AutoTrimFields = true;
                        suspect1.IncidentNum = incidentNum;
                        suspect1.Seq = "1";

                        if (suspect1Dalc.Get(ref suspect1, 0))
                            {
                            firstName = suspect1.FirstName;
                            middleName = suspect1.MiddleName;
                            lastName = suspect1.LastName;
                            }
                        }
                    break;
                    }
                // Citations take the operator names from the CITHEAD record that matches the
                // citation number on key 0.
                case CaseType.ECitation:
                case CaseType.Citation:
                    {
                    using (CitheadDALC citheadDalc = new CitheadDALC(_quasaLin.DataFilePath("CITHEAD"), " ", true, BtrFileMode.Open, -1, " "))
                        {
                        Cithead cithead = new Cithead();
                        cithead.AutoTrimFields = true;
                        cithead.CitationNum = caseNumber;

                        if (citheadDalc.Get(ref cithead, 0))
                            {
                            firstName = cithead.OperatorFirstName;
                            middleName = cithead.OperatorMiddleName;
                            lastName = cithead.OperatorLastName;
                            }
                        }
                    break;
                    }
                default:
                    break;
                }
            }

        /// <summary>
        /// Uploads through SFTP. All four connection settings must be present, and a port of 0 is
        /// rejected; a blank PortNumber setting becomes 0. The package is written to the temp
        /// folder under its own name and removed afterwards, with delete errors ignored. The result
        /// is true whenever no exception occurred. The upload's returned text is only passed out in
        /// errorMessage.
        /// </summary>
        private bool DeliverViaSFTP(DeliveryPackage package, SftpSettings settings, ref string errorMessage)
            {
            bool delivered = false;

            try
                {
                if (string.IsNullOrWhiteSpace(settings.HostName))
                    throw new ArgumentNullException("settings.ServerIP", "SFTP hostname has not been specified in plugin settings.");

                if (settings.PortNumber == 0)
                    throw new ArgumentNullException("settings.PortNumber", "SFTP port number has not been specified in plugin settings.");

                if (string.IsNullOrWhiteSpace(settings.User))
                    throw new ArgumentNullException("settings.User", "SFTP username has not been specified in plugin settings.");

                if (string.IsNullOrWhiteSpace(settings.Password))
                    throw new ArgumentNullException("settings.Password", "SFTP password has not been specified in plugin settings.");

                //needs to be on the local file system
                using (FileHelper helper = new FileHelper())
                    {
                    helper.OverwriteFile(Path.Combine(Path.GetTempPath(), package.Name), package.Data);
                    }

                // With multi-agency on, the file goes to the AuditReportPath of each agency record
                // whose AorI is "A" and whose path is set, so it can be uploaded several times.
                // errorMessage keeps only the last upload's returned text. Without multi-agency,
                // the file is uploaded under its bare name.
                if (_quasaLin.MultiAgencyIsActivated())
                    {
                    using (AgencyDALC agencyDALC = new AgencyDALC(_quasaLin.DataFilePath("AGENCY"), " ", true, BtrFileMode.Open, -1, " "))
                        {
                        Agency agency = new Agency();
                        agency.AutoTrimFields = true;

                        List<Agency> tblAgency = agencyDALC.GetList(agency, -1);

                        foreach (Agency agencyItem in tblAgency)
                            {
                            agencyItem.AutoTrimFields = true;

                            if (agencyItem.AorI == "A" && !string.IsNullOrWhiteSpace(agencyItem.AuditReportPath))
                                {
                                //upload file via sftp
                                using (ChilkatTools _chilkatTools = new ChilkatTools())
                                    {
                                    errorMessage = _chilkatTools.UploadFileSFTP(settings.HostName, settings.PortNumber, settings.User, settings.Password, Path.Combine(Path.GetTempPath(), package.Name), Path.Combine(agencyItem.AuditReportPath, package.Name));
                                    }
                                }
                            }

                        // Disposes the search template record once the agency list has been
                        // walked.
                        if (agency != null)
                            {
                            agency.Dispose();
                            agency = null;
                            }
                        }
                    }
                else
                    {
                    //upload file via sftp
                    using (ChilkatTools _chilkatTools = new ChilkatTools())
                        {
                        errorMessage = _chilkatTools.UploadFileSFTP(settings.HostName, settings.PortNumber, settings.User, settings.Password, Path.Combine(Path.GetTempPath(), package.Name), package.Name);
                        }
                    }

                //delete temp file
                try { File.Delete(Path.Combine(Path.GetTempPath(), package.Name)); }
                catch { }

                delivered = true;
                }
            catch (Exception ex)
                {
                errorMessage = ex.Message;
                }

            return delivered;
            }

        private bool DeliverViaFTP(DeliveryPackage package, FtpSettings settings, ref string errorMessage)
            {
            bool delivered = false;

            try
                {
                if (string.IsNullOrWhiteSpace(settings.ServerIP))
                    throw new ArgumentNullException("settings.ServerIP", "FTP hostname has not been specified in plugin settings.");

                using (MemoryStream data = package.Data)
                    {
                    // Get the object used to communicate with the server.
                    FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri("ftp://" + settings.ServerIP + "/" + package.Name));
                    request.Credentials = new NetworkCredential(settings.User, settings.Password);
                    request.KeepAlive = false;
                    request.Method = WebRequestMethods.Ftp.UploadFile;

                    // This example uses binary mode.
                    request.UseBinary = true;

                    // The request doesn't spool the content, so set the content length.
                    request.ContentLength = data.Length;

                    // The buffer size is set to 2kb
                    int bufferLength = 2048;
                    byte[] buffer = new byte[bufferLength];

                    // Upload the file.
                    using (Stream requestStream = request.GetRequestStream())
                        {
                        int count = data.Read(buffer, 0, bufferLength);
                        while (count != 0)
                            {
                            requestStream.Write(buffer, 0, count);
                            count = data.Read(buffer, 0, bufferLength);
                            }
                        }
                    }

                delivered = true;
                }
            catch (Exception ex)
                {
                errorMessage = ex.Message;
                }

            return delivered;
            }

        /// <summary>
        /// Copies the package into ServerFolder under its own name, creating the folder first. If
        /// anything throws, the exception's message is returned in errorMessage and the result
        /// stays false.
        /// </summary>
        private bool DeliverViaFile(DeliveryPackage package, FileSettings settings, ref string errorMessage)
            {
            bool delivered = false;

            try
                {
                using (FileHelper helper = new FileHelper())
                    {
                    helper.EnsureFolderExists(settings.ServerFolder);
                    helper.OverwriteFile(Path.Combine(settings.ServerFolder, package.Name), package.Data);
                    delivered = true;
                    }
                }
            catch (Exception ex)
                {
                errorMessage = ex.Message;
                }
            return delivered;
            }

        /// <summary>
        /// Names the package "AuditReport-" followed by the current time as dd-MM-yyyy HH.mm.ss and
        /// ".xml", runs ExportReport, and attaches data and errors. Any exception from the export
        /// or the file writes is caught and its message kept in _errorMessage. The package is
        /// returned as far as it was filled, so callers must check Data.
        /// </summary>
        private DeliveryPackage GetPackage(string caseNumber, string submissionId, ref SubmissionStatus submissionStatus)
            {
            DeliveryPackage package = new DeliveryPackage();

            string resultXml = string.Empty;
            List<ImportExportError> errorList = null;
            string errorXml = string.Empty;

            try
                {
                package.Name = string.Format("AuditReport-{0}{1}", DateTime.Now.ToString("dd-MM-yyyy HH.mm.ss"), _ExportFileExtension);
                package.ContentType = _ExportContentType;
                ExportReport(out resultXml, out errorList);

                // Data is set only for the Processing status with non-empty XML. Any other status
                // clears it, and DeliverPackageData then skips delivery.
                if (submissionStatus == SubmissionStatus.Processing && !string.IsNullOrWhiteSpace(resultXml))
                    {
                    using (FileHelper helper = new FileHelper())
                        {
                        package.Data = helper.WriteStringToStream(resultXml);
                        }
                    }
                else if (submissionStatus != SubmissionStatus.Processing)
                    package.Data = null;

                package.Errors = errorList;

                // Optionally keeps a copy. The XML goes to ExportFolder under the package name.
                // When errors exist, their serialized list goes beside it, with ".xml" replaced by
                // "_errors.txt" throughout the whole path.
                if (_saveExportFiles && !string.IsNullOrWhiteSpace(_exportFolder))
                    {
                    using (FileHelper helper = new FileHelper())
                        {
                        helper.OverwriteFile(string.Format("{0}{1}", _exportFolder, package.Name), resultXml);
                        if (package.Errors.Count > 0)
                            {
                            using (ObjectSerializer serializer = new ObjectSerializer())
                                {
                                errorXml = serializer.SerializeObjectToXML(package.Errors);
                                }
                            helper.OverwriteFile(Path.Combine(_exportFolder, package.Name).Replace(_ExportFileExtension, "_errors.txt"), errorXml);
                            }
                        }
                    }
                }
            catch (Exception ex)
                {
                _errorMessage = ex.Message;
                }

            return package;
            }

        /// <summary>
        /// Dispatches by delivery type and casts the settings to that type's class, so a method
        /// whose settings object does not match its type throws InvalidCastException here. No data,
        /// or an unknown type, returns false and leaves errorMessage as it was.
        /// </summary>
        private bool DeliverPackageData(DeliveryPackage package, ExportDeliveryMethod method, ref string errorMessage)
            {
            bool delivered = false;

            if (package.Data != null)
                {
                switch (method.Type)
                    {
                    case ExportDeliveryType.File:
                        delivered = DeliverViaFile(package, (FileSettings)method.Settings, ref errorMessage);
                        break;
                    case ExportDeliveryType.FTP:
                        delivered = DeliverViaFTP(package, (FtpSettings)method.Settings, ref errorMessage);
                        break;
                    case ExportDeliveryType.SFTP:
                        delivered = DeliverViaSFTP(package, (SftpSettings)method.Settings, ref errorMessage);
                        break;
                    default:
                        break;
                    }
                }

            return delivered;
            }
            #endregion
        }
    }
