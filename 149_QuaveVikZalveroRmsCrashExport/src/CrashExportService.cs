/*
 * Runs as a Windows service or console host that polls the submission file for waiting
 * crash-report submissions. Each loaded export plugin builds a package for the case, which is then
 * delivered by web service, email, file or secure FTP, and the outcome is recorded on the
 * submission. OnStart calls Initialize to load settings and log in, loads plugins from the config
 * file, starts a one-minute heartbeat, returns stranded Processing submissions to Waiting and
 * starts the poll timer that drives DoWork. The _submit and _submitDal fields are shared working
 * state: DoWork and ResetProcessingSubmissions open them, the status helpers read and write
 * through them, and both callers dispose and null them afterwards.
 */
using System.ServiceProcess;
using System.ComponentModel;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;
using PackageDeliveryOptions = QuaveVik.Zalvero.ImportExport.Objects.PackageDeliveryOptions;
using System;
using System.Collections;
using System.Diagnostics;
using System.Configuration;
using QuaveVik.Zalvero.WindowsServices.Objects;
using System.IO;
using System.Timers;
using System.Xml;
using System.Xml.XPath;
using System.Reflection;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using System.Collections.Generic;
using QuaveVik.Zalvero.SendMail;
using System.Xml.Linq;
using System.Security.AccessControl;

namespace QuaveVik.Zalvero.Rms.Crash.Export
{
    /// <summary>
    /// All service state lives in instance fields; the Elapsed handlers of the System.Timers timers
    /// run on thread-pool threads and use these same fields alongside the start and stop path.
    /// </summary>
    public class CrashExportService : ServiceBase
    {

        #region Custom Events

        /// <summary>
        /// Raised from the catch in OnStart before the error is logged and the service stopped, so
        /// subscribers hear of the failure whether or not the exception is rethrown.
        /// </summary>
        public event ServiceStartFailedEventHandler ServiceStartFailed;

        public delegate void ServiceStartFailedEventHandler();

        /// <summary>
        /// Raised from the catch in OnStop; when running as a service the exception is rethrown
        /// after subscribers are called.
        /// </summary>
        public event ServiceStopFailedEventHandler ServiceStopFailed;

        public delegate void ServiceStopFailedEventHandler();

        #endregion


        #region Service Status

        /// <summary>
        /// Copied from the settings in Initialize. Until then it is false, so anything logged
        /// before the settings load goes to the event log rather than the trace file.
        /// </summary>
        private bool _writeToLogFile;

        #endregion

        #region Public Properties

        /// <summary>
        /// Write-only switch for console hosting. False makes OnStart block forever after starting
        /// the timers, and keeps start and stop failures inside the service instead of rethrowing
        /// them.
        /// </summary>
        public bool RunAsService
        {
            set
            {
                _runAsService = value;
            }
        }

        /// <summary>
        /// Absolute path to the settings XML, built from the application base directory plus the
        /// relative config folder and file name; both Initialize and LoadPlugins read this file.
        /// </summary>
        public string ConfigFile
        {
            get
            {
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, _configPath);
            }
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Loaded from ConfigFile in Initialize; supplies the install folder, credentials and
        /// logging choice, and is nulled by DeInitialize.
        /// </summary>
        private ImportExportSettings _ieSettings;

        private QuaveVik.Zalvero.Common.DataAccess.DBHelper _dbHelper;

        /// <summary>
        /// Resolver created in Initialize from the configured install folder; every DataFilePath
        /// and Disk call in this class goes through it.
        /// </summary>
        private QuasaLin _quasaLin;

        private QuaveVik.Zalvero.Common.DataAccess.LoginHelper _loginHelper;

        /// <summary>
        /// Working record reused for every submission read and write; only usable between its
        /// creation in DoWork or ResetProcessingSubmissions and the finally block of that same
        /// method.
        /// </summary>
        private QuaveVik.Zalvero.Common.Objects.Submit _submit;

        /// <summary>
        /// Handle on the SUBMIT data file, opened and disposed on the same schedule as _submit.
        /// </summary>
        private QuaveVik.Zalvero.Common.DataAccess.SubmitDALC _submitDal;

        /// <summary>
        /// Error record reused by LogSubmissionError for each SUBMITER row; opened and disposed per
        /// DoWork run.
        /// </summary>
        private QuaveVik.Zalvero.Common.Objects.SubmitEr _submitEr;

        /// <summary>
        /// Handle on the SUBMITER data file, opened only inside DoWork, so LogSubmissionError can
        /// only be used from there.
        /// </summary>
        private QuaveVik.Zalvero.Common.DataAccess.SubmitErDALC _submitErDal;

        /// <summary>
        /// Poll timer created by StartTimer; its handler stops it while DoWork runs and restarts it
        /// afterwards, so runs never overlap.
        /// </summary>
        private System.Timers.Timer _poller;

        /// <summary>
        /// True until the first poll fires; that first tick switches the interval from five seconds
        /// to one minute.
        /// </summary>
        private bool _firstTimerFire;

        /// <summary>
        /// Defaults to true for the Service Control Manager; a console host clears it through
        /// RunAsService.
        /// </summary>
        bool _runAsService = true;

        /// <summary>
        /// Filled from the executing assembly's metadata in Initialize; tags log entries and names
        /// the event log source.
        /// </summary>
        private string _productName = string.Empty;

        private string _productVersion = string.Empty;

        /// <summary>
        /// Identifies this service in the registration, deregistration and heartbeat calls to
        /// ServiceManagement.
        /// </summary>
        private string _executableName = string.Empty;

        private string _executablePath = string.Empty;

        /// <summary>
        /// Relative path of the settings file taken from application settings; ConfigFile anchors
        /// it to the base directory.
        /// </summary>
        private string _configPath = Path.Combine(Properties.Settings.Default.ConfigDirectory, Properties.Settings.Default.ConfigFileName);

        /// <summary>
        /// Trace log folder used only until Initialize replaces it with a folder resolved through
        /// _quasaLin.
        /// </summary>
        private string _logFilePath = Path.Combine(Environment.GetEnvironmentVariable("WINDIR"), @"TEMP\");

        /// <summary>
        /// Setting key under which each plugin's delivery-method XML is stored; read by
        /// GetPluginDeliveryMethod.
        /// </summary>
        private const string cDeliveryMethodSetting = "EXPDELIVRY";

        /// <summary>
        /// Reports this service's interface status; marked active in Initialize and inactive in
        /// DeInitialize.
        /// </summary>
        private InterfacePoller _interfacePoller;

        /// <summary>
        /// Loaded exporters keyed by the plugin Name attribute from the config; DoWork runs every
        /// waiting submission through each entry.
        /// </summary>
        private Hashtable _pluginCollection = new System.Collections.Hashtable();

        /// <summary>
        /// Created with the instance but configured and started only in OnStart, after plugins have
        /// loaded.
        /// </summary>
        private System.Timers.Timer _heartbeatTimer = new System.Timers.Timer();

        #endregion

        #region Service Operations

        /// <summary>
        /// Only sets the service name through InitializeComponent; nothing is loaded or opened
        /// until OnStart.
        /// </summary>
        public CrashExportService()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Public entry point so a console host can run the protected OnStart directly; with
        /// RunAsService set to false this call does not return.
        /// </summary>
        public void Start(string[] args)
        {
            this.OnStart(args);
        }

        /// <summary>
        /// Checks whether the INTSTAT data file can be read for the given interface type. It opens
        /// the file under the local host name and reads the first record at or after that type on
        /// key 1. Returns false when the read reports AccessDenied or anything throws, otherwise
        /// true, so other statuses, including no matching record, still count as success. The file
        /// and record are closed and disposed in finally.
        /// </summary>
        private bool CanWeOpenDatabaseObject(string interfaceTypeString)
        {
            bool openStatus = true;
            string sWorkstation = "";
            sWorkstation = System.Net.Dns.GetHostName();

            IntStatDALC intStat = null;
            IntStat intStatRec = null;

            try
            {
                intStat = new IntStatDALC(_quasaLin.DataFilePath("INTSTAT"), sWorkstation, true, BtrFileMode.Normal, -1, " ");

                if (intStat != null)
                {
                    intStatRec = new IntStat();
                    intStatRec.tClearRec();
                    intStatRec.InterfaceType = interfaceTypeString;
                    // Only the status of this read is examined; the record's content is not used.
                    intStat.GetGreaterOrEqual(ref intStatRec, 1);

                    if (intStat.LastStatus == BtrStatus.AccessDenied)
                    {
                        openStatus = false;

                        // Extended-log writes throughout the class happen only when
                        // ExportServiceExtendedLog.txt already exists; OnStart creates it, so if
                        // that creation fails these entries are silently skipped.
                        if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "ExportServiceExtendedLog.txt"))
                        {
                            using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "ExportServiceExtendedLog.txt", true))
                            {
                                sw.WriteLine("CrashExportService : CanWeOpenDatabaseObject : " + _ieSettings.Username + " - AccessDenied");
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                openStatus = false;

                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "ExportServiceExtendedLog.txt"))
                {
                    using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "ExportServiceExtendedLog.txt", true))
                    {
                        sw.WriteLine("CrashExportService : CanWeOpenDatabaseObject : Exception - " + _ieSettings.Username + " : " + e.ToString());
                    }
                }
            }
            finally
            {
                if (intStat != null)
                {
                    if (intStat.FileIsOpen)
                    {
                        intStat.CloseFile();
                    }

                    intStat.Dispose();
                }

                if (intStatRec != null)
                {
                    intStatRec.Dispose();
                }
            }

            return openStatus;
        }

        /// <summary>
        /// Returns true only when the folder exists, its access control list can be read, and
        /// Disk.dat inside it exists and can be opened. File.Open with only a mode opens for read
        /// and write with no sharing, so a file held open elsewhere or not writable by this account
        /// fails the check. Each exception is written to the extended log and gives false.
        /// </summary>
        private bool CanWeAccessFile(string remotePath)
        {
            bool fileAccessStatus = false;

            if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "ExportServiceExtendedLog.txt"))
            {
                using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "ExportServiceExtendedLog.txt", true))
                {
                    sw.WriteLine("CrashExportService : CanWeAccessFile - Begin : " + _ieSettings.Username + " - " + remotePath);
                }
            }

            try
            {
                DirectoryInfo di = new DirectoryInfo(remotePath);

                if (di.Exists)
                {
                    try
                    {
                        // Reading the access control list acts as the permission probe; an
                        // UnauthorizedAccessException here is logged apart from other failures,
                        // and the returned object is not used.
                        DirectorySecurity ds = di.GetAccessControl();

                        if (File.Exists(remotePath + @"\Disk.dat"))
                        {
                            try
                            {
                                // Opening and immediately closing the file is the whole test;
                                // nothing is read or written.
                                using (FileStream fs = File.Open(remotePath + @"\Disk.dat", FileMode.Open))
                                {
                                    fileAccessStatus = true;
                                }
                            }
                            catch (Exception e)
                            {
                                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "ExportServiceExtendedLog.txt"))
                                {
                                    using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "ExportServiceExtendedLog.txt", true))
                                    {
                                        sw.WriteLine("CrashExportService : CanWeAccessFile : " + _ieSettings.Username + " - " + e.ToString());
                                    }
                                }
                            }
                        }
                    }
                    catch (UnauthorizedAccessException ue)
                    {
                        if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "ExportServiceExtendedLog.txt"))
                        {
                            using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "ExportServiceExtendedLog.txt", true))
                            {
                                sw.WriteLine("CrashExportService : CanWeAccessFile : " + _ieSettings.Username + " - " + ue.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "ExportServiceExtendedLog.txt"))
                {
                    using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "ExportServiceExtendedLog.txt", true))
                    {
                        sw.WriteLine("CrashExportService : CanWeAccessFile : Exception - " + e.ToString());
                    }
                }
            }

            return fileAccessStatus;
        }

        /// <summary>
        /// Registers the service name as a source in the Application event log when it is missing,
        /// and points this service's EventLog at it with automatic start and stop logging turned
        /// off. Creating an event source needs administrative rights.
        /// </summary>
        private void CreateEventLogFromServiceBase()
        {
            this.AutoLog = false;
            ((System.ComponentModel.ISupportInitialize)(this.EventLog)).BeginInit();
            if (!EventLog.SourceExists(this.ServiceName))
            {
                System.Diagnostics.EventLog.CreateEventSource(this.ServiceName,
                "Application");
            }
            ((System.ComponentModel.ISupportInitialize)(this.EventLog)).EndInit();
            this.EventLog.Source = this.ServiceName;
            this.EventLog.Log = "Application";
        }

        #region OnStart

        /// <summary>
        /// Any exception in the start sequence raises ServiceStartFailed, is logged, and stops the
        /// service through OnStop. When running as a service it is then rethrown, so the Service
        /// Control Manager reports the start as failed.
        /// </summary>
        protected override void OnStart(string[] args)
        {

            try
            {
                // File.Create truncates an existing extended log, so it only holds entries from
                // the current start onward; a failure here is logged and start-up continues
                // without extended logging.
                using (File.Create(AppDomain.CurrentDomain.BaseDirectory + "ExportServiceExtendedLog.txt")) { }
            }
            catch (Exception e)
            {
                LogMessage(TraceEventType.Error, e.ToString());
            }

            try
            {
                // Registered before Initialize so that exceptions left unhandled on timer threads
                // later are also logged.
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(QuaveVikErrorHandler);

                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "ExportServiceExtendedLog.txt"))
                {
                    using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "ExportServiceExtendedLog.txt", true))
                    {
                        sw.WriteLine("CrashExportService : OnStart - Begin");
                    }
                }

                Initialize();

                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "ExportServiceExtendedLog.txt"))
                {
                    using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "ExportServiceExtendedLog.txt", true))
                    {
                        sw.WriteLine("CrashExportService : sm.InitializeWindowsService - Begin");
                    }
                }

                // Registers this service instance for the local host, using the install folder and
                // user that Initialize has just loaded.
                using (ServiceManagement sm = new ServiceManagement(_ieSettings.ExeFolder, _ieSettings.Username))
                {
                    sm.InitializeWindowsService(NetworkHelper.GetLocalHostName(), _executableName, _productVersion);
                }

                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "ExportServiceExtendedLog.txt"))
                {
                    using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "ExportServiceExtendedLog.txt", true))
                    {
                        sw.WriteLine("CrashExportService : Write started message using LogMessage");
                    }
                }

                LogMessage(System.Diagnostics.TraceEventType.Start, string.Format("{0} started.", _productName));

                // Plugins are loaded after Initialize because LoadPlugin needs
                // _quasaLin and GetPluginDeliveryMethod needs _dbHelper. If no plugin
                // loads, the start fails.
                if (LoadPlugins() == 0)
                {
                    throw new Exception("Could not load any plugins.  Stopping the service.");
                }

                // The first heartbeat is sent straight away; the timer then repeats it every
                // 60,000 ms (one minute) because AutoReset is true.
                SendHeartbeat();
                _heartbeatTimer.Elapsed += new System.Timers.ElapsedEventHandler(heartbeatTimer_Elapsed);
                _heartbeatTimer.Interval = 60000;
                _heartbeatTimer.AutoReset = true;
                _heartbeatTimer.Start();

                // Runs before the poll timer starts, so submissions left in Processing by an
                // interrupted earlier run are retried on the first poll.
                ResetProcessingSubmissions();
                StartTimer();

                if (!_runAsService)
                {
                        // A timeout of -1 blocks this thread indefinitely, keeping a console host
                        // alive while the timers do the work; in that mode the end-of-start entry
                        // below is never written.
                        System.Threading.Thread.Sleep(-1);
                }

                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "ExportServiceExtendedLog.txt"))
                {
                    using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "ExportServiceExtendedLog.txt", true))
                    {
                        sw.WriteLine("CrashExportService : OnStart - End");
                    }
                }
            }
            catch (Exception e)
            {
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "ExportServiceExtendedLog.txt"))
                {
                    using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "ExportServiceExtendedLog.txt", true))
                    {
                        sw.WriteLine("CrashExportService : OnStart - catch Exception : " + e.ToString());
                    }
                }
                if (ServiceStartFailed != null)
                {
                    ServiceStartFailed();
                }

                this.LogMessage(System.Diagnostics.TraceEventType.Error, e.ToString());
                // Goes through OnStop so that logging off and releasing what Initialize set up
                // happen on the failure path too.
                StopService();

                if (_runAsService)
                {
                    // In console mode the exception is not rethrown and OnStart returns normally
                    // after logging it.
                    throw;
                }
            }
        }

        #endregion

        #region OnStop

        /// <summary>
        /// Stops the heartbeat, deregisters the service instance, then logs off and releases
        /// resources in DeInitialize. It reads _ieSettings, so it relies on Initialize having
        /// loaded the settings.
        /// </summary>
        protected override void OnStop()
        {
            try
            {
                // Stop Heartbeat.
                _heartbeatTimer.Stop();
                
                // Mirror of the registration in OnStart, using the same host, executable name and
                // version.
                using (ServiceManagement sm = new ServiceManagement(_ieSettings.ExeFolder, _ieSettings.Username))
                {
                    sm.DeinitializeWindowsService(NetworkHelper.GetLocalHostName(), _executableName, _productVersion);
                }

                this.DeInitialize();
            }
            catch (Exception e)
            {
                if (ServiceStopFailed != null)
                {
                    ServiceStopFailed();
                }

                this.LogMessage(System.Diagnostics.TraceEventType.Error, e.ToString());

                if (_runAsService)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Wrapper used by the start failure path to run the normal stop sequence.
        /// </summary>
        private void StopService()
        {
            OnStop();
        }

        #endregion

        #endregion

        #region Initialize Service

        /// <summary>
        /// Loads assembly metadata, validates the configuration, then connects to the data and logs
        /// in. Each check throws with a message on failure, and OnStart turns that into a failed
        /// start. Order matters: the settings must load before the install folder is checked, and
        /// the interface poller, login and DB helper all need _quasaLin.
        /// </summary>
        private void Initialize()
        {
            #region File System


            using (AssemblyInfo ai = new AssemblyInfo(System.Reflection.Assembly.GetExecutingAssembly()))
            {
                _productName = ai.Product;
                _productVersion = ai.FileVersion;
                _executableName = ai.ExecutableName;
                _executablePath = ai.ExecutablePath;
            }

            using (FileHelper fh = new FileHelper())
            {

                // When no settings file exists, an empty Settings document is written so the
                // configuration run has a file to fill, and start-up is aborted.
                if (!File.Exists(this.ConfigFile))
                {

                    fh.EnsureFolderExists(Path.Combine(_executablePath, Properties.Settings.Default.ConfigDirectory));
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    sb.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                    sb.AppendLine("<Settings />");
                    fh.OverwriteFile(ConfigFile, sb.ToString());

                    throw new System.Exception("Service has not been configured.  Run this program with the -c argument to configure the settings.");
                }

                _ieSettings = ImportExportSettings.CreateInstance(ConfigFile);
                // Taken here so that every later log message follows the configured choice between
                // trace file and event log.
                _writeToLogFile = _ieSettings.WriteToLogFile;

                if (!_ieSettings.IsConfigured)
                {
                    throw new System.Exception("Service has not been configured.  Run this program with the -c argument to configure the settings.");
                }

                // The install folder is checked in its UNC form, and the error message shows that
                // UNC path.
                if (!Directory.Exists(fh.GetUNCPath(_ieSettings.ExeFolder)))
                {
                    throw new System.Exception(string.Format("Invalid Configuration - RMS folder '{0}' does not exist.", fh.GetUNCPath(_ieSettings.ExeFolder)));
                }

            }

            #endregion

           
            _quasaLin = new QuasaLin(_ieSettings.ExeFolder, true);

            _interfacePoller = new QuaveVik.Zalvero.Business.Common.InterfaceStatus.InterfacePoller(_quasaLin);
            _interfacePoller.InterfaceType = QuaveVik.Zalvero.Business.Common.InterfaceStatus.enInterfaceType.enitCrashExportService;
            _interfacePoller.InterfaceVersion = _productVersion;
            // Marks the interface active immediately, before the poller's own timer starts.
            _interfacePoller.SetInterfaceStatusOutsideTimer(QuaveVik.Zalvero.Business.Common.InterfaceStatus.enInterfaceStatus.enISActive);

            _interfacePoller.StartTimer();

            // From here on, trace log files go to this folder instead of the TEMP default.
            _logFilePath = _quasaLin.Disk(15);

            _loginHelper = new QuaveVik.Zalvero.Common.DataAccess.LoginHelper(_quasaLin, _ieSettings.Username);

            // A failed login aborts start-up with the login helper's own error text.
            if (!_loginHelper.ZalveroLogin(_ieSettings.Username, _ieSettings.Password))
            {
                throw new System.Exception(_loginHelper.LastErrorMessage);
            }

            _dbHelper = new QuaveVik.Zalvero.Common.DataAccess.DBHelper(_quasaLin, _ieSettings.Username);
        }

        #endregion

        #region DeInitialize Service

        /// <summary>
        /// Reverses Initialize: log off, dispose the DB helper, mark the interface inactive, then
        /// drop the remaining references. Each step is skipped when its object was never created,
        /// so it also runs after a partial start. The stop message is logged last, and
        /// _writeToLogFile keeps its value, so it still reaches the configured log target.
        /// </summary>
        private void DeInitialize()
        {
            if (_loginHelper != null)
            {
                _loginHelper.ZalveroLogoff();
                _loginHelper = null;
            }

            if (_dbHelper != null)
            {
                _dbHelper.Dispose();
                _dbHelper = null;
            }
            if (_interfacePoller != null)
            {
                _interfacePoller.SetInterfaceStatusOutsideTimer(QuaveVik.Zalvero.Business.Common.InterfaceStatus.enInterfaceStatus.enISInActive);
                _interfacePoller = null;
            }
            if (_quasaLin != null)
            {
                _quasaLin = null;
            }
            if (_ieSettings != null)
            {
                _ieSettings = null;
            }

            this.LogMessage(System.Diagnostics.TraceEventType.Stop, string.Format("{0} stopped.", _productName));
        }

        #endregion

        #region Timer Code

        bool StartTimer()
        {
            _firstTimerFire = true;
            // The first tick comes after 5,000 ms; pollerTimer_Elapsed then raises the interval to
            // one minute.
            _poller = new System.Timers.Timer(5000);
            _poller.Elapsed += new System.Timers.ElapsedEventHandler(pollerTimer_Elapsed);
            _poller.Start();

            if (_poller != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Stops the timer before DoWork so a slow run cannot overlap the next tick, and restarts
        /// it afterwards, so the minute is measured from the end of one run. Example: the first run
        /// starts at 5 s and takes 20 s; the next starts about 60 s after that run ends. DoWork
        /// catches its own exceptions, so the restart is reached.
        /// </summary>
        void pollerTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            _poller.Stop();

            if (_firstTimerFire)
            {
                _firstTimerFire = false;
                _poller.Interval = 60000;
            }

            DoWork();

            _poller.Start();
        }

        #endregion

        #region DoWork

        /// <summary>
        /// One poll: opens the submission and error files, fetches all Waiting crash-report
        /// submissions once, then passes each through every loaded plugin. Each submission first
        /// goes to Processing, then ends as Success, Failed or back to Waiting depending on the
        /// export and delivery. Any exception ends the whole run after logging; the submission in
        /// hand then stays in Processing until ResetProcessingSubmissions runs at the next start.
        /// </summary>
        private void DoWork()
        {
            try
            {
                string errorMessage = string.Empty;

                _submit = new QuaveVik.Zalvero.Common.Objects.Submit();
                _submitDal = new QuaveVik.Zalvero.Common.DataAccess.SubmitDALC(_quasaLin.DataFilePath("SUBMIT"), _ieSettings.Username, true, BtrFileMode.Normal, -1, " ");
                _submitEr = new QuaveVik.Zalvero.Common.Objects.SubmitEr();
                _submitErDal = new QuaveVik.Zalvero.Common.DataAccess.SubmitErDALC(_quasaLin.DataFilePath("SUBMITER"), _ieSettings.Username, true, BtrFileMode.Normal, -1, " ");

                // Fetched once per run, before the plugin loop, so every plugin sees the same list
                // of submissions.
                List<QuaveVik.Zalvero.Common.Objects.Submit> crashSubmissions = GetWaitingSubmissions();

                foreach (DictionaryEntry plugin in _pluginCollection)
                {
                    ICrashExport exporter = plugin.Value as ICrashExport;

                    foreach (QuaveVik.Zalvero.Common.Objects.Submit submission in crashSubmissions)
                    {
                        submission.AutoTrimFields = true;
                        // Marked Processing before the export, so a run cut short leaves the
                        // submission in a state that the next start resets.
                        UpdateSubmissionStatus(submission.SubmissionId, SubmissionStatus.Processing);
                        // The plugin receives the trimmed case number and returns a package
                        // holding data, errors and delivery options.
                        DeliveryPackage package = exporter.Export(submission.Casenumber.Trim());

                        if (package.Data != null)
                        {
                            // Errors from the plugin fail the submission even though data was
                            // produced; each error becomes its own SUBMITER row.
                            if (package.Errors.Count > 0)
                            {
                                LogMessage(TraceEventType.Error, string.Format("Export of case {0} failed.  ", submission.Casenumber.Trim()));
                                LogSubmissionErrors(submission.SubmissionId, package.Errors, SubmissionError.ExportPluginError);
                                UpdateSubmissionStatus(submission.SubmissionId, SubmissionStatus.Failed);
                            }
                            else
                            {
                                ExportDeliveryType delType = exporter.DeliveryMethod.Type;

                                // Web-service plugins deliver the package themselves and report a
                                // transfer ID; every other type goes through this class's
                                // DeliverPackage.
                                if (delType == ExportDeliveryType.WebService)
                                {
                                    bool deliveryStatus = false;
                                    string xferId = string.Empty;

                                    deliveryStatus = exporter.DeliverPackage(package, exporter.DeliveryMethod, ref errorMessage, ref xferId);

                                    // A message starting with "EXPORT PENDING" is checked before
                                    // the delivery flag. The submission returns to Waiting and is
                                    // retried next poll, with a log entry only when
                                    // DelayShouldBeLogged allows it.
                                    if (errorMessage.StartsWith("EXPORT PENDING"))
                                    {
                                        if (DelayShouldBeLogged(submission.SubmissionId))
                                        {
                                            LogMessage(TraceEventType.Information, string.Format("{0} - case {1}.", errorMessage, submission.Casenumber.Trim()));
                                        }

                                        UpdateSubmissionStatus(submission.SubmissionId, SubmissionStatus.Waiting);
                                    }
                                    else if (deliveryStatus)
                                    {
                                        LogMessage(TraceEventType.Information, string.Format("Successfully exported case {0}.", submission.Casenumber.Trim()));
                                        // The transfer ID becomes the state transaction ID on
                                        // insert submissions; see
                                        // UpdateSubmissionStatusAndStateId.
                                        UpdateSubmissionStatusAndStateId(submission.SubmissionId, SubmissionStatus.Success, xferId);
                                    }
                                    else
                                    {
                                        LogMessage(TraceEventType.Error, string.Format("Delivery of case {0} failed.", submission.Casenumber.Trim()));
                                        LogSubmissionError(submission.SubmissionId, new ImportExportError(errorMessage), SubmissionError.ExportDeliveryError);
                                        UpdateSubmissionStatus(submission.SubmissionId, SubmissionStatus.Failed);
                                    }
                                }
                                else if (DeliverPackage(package, exporter.DeliveryMethod, ref errorMessage))
                                {
                                    LogMessage(TraceEventType.Information, string.Format("Successfully exported case {0}.", submission.Casenumber.Trim()));
                                    UpdateSubmissionStatus(submission.SubmissionId, SubmissionStatus.Success);
                                }
                                else
                                {
                                    LogMessage(TraceEventType.Error, string.Format("Delivery of case {0} failed.", submission.Casenumber.Trim()));
                                    // Prefixes the delivery method's text form so the stored error
                                    // shows which delivery route failed.
                                    errorMessage = string.Format("Delivery via {0} failed: {1}", exporter.DeliveryMethod.ToString(), errorMessage);
                                    LogSubmissionError(submission.SubmissionId, new ImportExportError(errorMessage), SubmissionError.ExportDeliveryError);
                                    UpdateSubmissionStatus(submission.SubmissionId, SubmissionStatus.Failed);
                                }
                            }
                        }
                        else
                        {
                            // No data means the export itself failed; the plugin's ErrorMessage
                            // becomes both the logged and the stored error.
                            LogMessage(TraceEventType.Error, string.Format("Export of case {0} failed.  {1}", submission.Casenumber.Trim(), exporter.ErrorMessage));
                            LogSubmissionError(submission.SubmissionId, new ImportExportError(exporter.ErrorMessage), SubmissionError.ExportDeliveryError);
                            UpdateSubmissionStatus(submission.SubmissionId, SubmissionStatus.Failed);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogMessage(TraceEventType.Error, e.ToString());
            }
            finally
            {
                // Runs for success and failure alike, so each poll opens its own file handles and
                // leaves none open between runs.
                if (_submit != null)
                {
                    _submit.Dispose();
                    _submit = null;
                }

                if (_submitDal != null)
                {
                    _submitDal.Dispose();
                    _submitDal = null;
                }

                if (_submitEr != null)
                {
                    _submitEr.Dispose();
                    _submitEr = null;
                }

                if (_submitErDal != null)
                {
                    _submitErDal.Dispose();
                    _submitErDal = null;
                }
            }
        }

        /// <summary>
        /// Writes one SUBMITER row per error, all under the same submission ID and error type.
        /// </summary>
        private void LogSubmissionErrors(string SubmissionId, List<ImportExportError> errors, SubmissionError errorType)
        {
            foreach (ImportExportError error in errors)
            {
                LogSubmissionError(SubmissionId, error, errorType);
            }
        }

        /// <summary>
        /// Reuses the shared error record: it is cleared, filled and written through
        /// InsertOrUpdate. The error type is stored as the enum's numeric value in text, for
        /// example a member with value 2 becomes "2"; parsing the member's own name gives back the
        /// same member. Requires DoWork to have opened _submitEr and _submitErDal.
        /// </summary>
        private void LogSubmissionError(string SubmissionId, ImportExportError error, SubmissionError errorType)
        {
            _submitEr.tClearRec();
            _submitEr.SubmissionId = SubmissionId;
            _submitEr.ErrorType = Convert.ToInt32(Enum.Parse(typeof(SubmissionError), errorType.ToString())).ToString();
            _submitEr.VarPortion = error.ErrorPrint;

            _submitErDal.InsertOrUpdate(_submitEr);
        }

        /// <summary>
        /// Dispatches on the delivery type and casts the stored settings to the matching settings
        /// class. Returns that route's success flag and leaves any failure text in errorMessage.
        /// WebService and unset types throw NotImplementedException, which DoWork's catch logs;
        /// DoWork handles web-service plugins before calling here.
        /// </summary>
        private bool DeliverPackage(DeliveryPackage package, ExportDeliveryMethod method, ref string errorMessage)
        {
            bool result = false;

            switch (method.Type)
            {
                case ExportDeliveryType.Email:
                    result = DeliverViaEmail(package, (EmailSettings)method.Settings, ref errorMessage);
                    break;

                case ExportDeliveryType.File:
                    result = DeliverViaFile(package, (FileSettings)method.Settings, ref errorMessage);
                    break;

                case ExportDeliveryType.Ftp:
                    result = DeliverViaFTP(package, (FtpSettings)method.Settings, ref errorMessage);
                    break;

                case ExportDeliveryType.WebService:
                    throw new NotImplementedException("Web Service Delivery not yet implemented.");

                default:
                    throw new NotImplementedException("Plugin Delivery Method not set.");

            }

            return result;
        }

        /// <summary>
        /// Collects subject and body from the package's delivery options: if an option kind appears
        /// more than once the last one wins, and a missing one leaves an empty string. Then sends
        /// the package data as one attachment with its content type and name. On a false return or
        /// an exception, the error text comes from the mail helper.
        /// </summary>
        private bool DeliverViaEmail(DeliveryPackage package, EmailSettings settings, ref string errorMessage)
        {
            QuaveVik.Zalvero.SendMail.SendMail smtp = new QuaveVik.Zalvero.SendMail.SendMail(settings);
            bool success = false;
            string subject = string.Empty;
            string emailBody = string.Empty;

            foreach (PackageDeliveryOptions.DeliveryOption option in package.Options)
            {
                if (option is QuaveVik.Zalvero.ImportExport.Objects.PackageDeliveryOptions.DeliveryOptionEmailBody)
                {
                    emailBody = ((PackageDeliveryOptions.DeliveryOptionEmailBody)option).Body;
                }
                else if (option is QuaveVik.Zalvero.ImportExport.Objects.PackageDeliveryOptions.DeliveryOptionEmailSubject)
                {
                    subject = ((PackageDeliveryOptions.DeliveryOptionEmailSubject)option).Subject;
                }
            }

            try
            {

                success = smtp.SendMessage(subject, emailBody, package.Data, package.ContentType, package.Name);

                if (!success)
                {
                    errorMessage = smtp.ErrorMessage;
                }
            }
            catch (Exception ex)
            {
                if (smtp != null)
                {
                    errorMessage = smtp.ErrorMessage;
                }
                else
                {
                    errorMessage = ex.Message;
                }
            }

            return success;
        }

        /// <summary>
        /// Ensures the server folder exists and writes the package as text to ServerFolder\Name,
        /// replacing any file with that name. Example: folder Out and package name A100.xml give
        /// Out\A100.xml. Any exception becomes errorMessage and a false result.
        /// </summary>
        private bool DeliverViaFile(DeliveryPackage package, FileSettings settings, ref string errorMessage)
        {
            bool result = false;
            
            string filePath = string.Empty;

            try
            {
                using (QuaveVik.Zalvero.Common.FileHelper fh = new QuaveVik.Zalvero.Common.FileHelper())
                {
                    fh.EnsureFolderExists(settings.ServerFolder);
                    filePath = settings.ServerFolder + @"\" + package.Name;
                    // ReadStream decodes from the stream's current position, so the package stream
                    // needs to be positioned at its start here.
                    fh.OverwriteFile(filePath, ReadStream(package.Data));
                    result = true;
                }
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Uploads over SFTP only; a non-secure setting fails straight away with a fixed message.
        /// The data is staged in a temp file named from department, transmitter ID and case number;
        /// for example CITY, T01 and A100 give CITY_T01_A100.xml in the temp folder. A later
        /// delivery for the same combination overwrites that file.
        /// </summary>
        private bool DeliverViaFTP(DeliveryPackage package, FtpSettings settings, ref string errorMessage)
        {
            bool deliveryResult = false;
            string tempFileName = System.IO.Path.GetTempPath().Trim() + _quasaLin.Depart.DeptName.Trim() + "_" + settings.TransmitterID.Trim() + "_" + package.PerformCaseNumber.Trim() + ".xml";
            string ftpResult = string.Empty;
            byte[] outgoingArray = null;
            string outgoingString = string.Empty;



            if (!settings.IsSecure)
            {
                errorMessage = "Non-secure FTP not yet implemented in Crash Export.";
                return false;
            }

            try
            {
                using (ChilkatTools ct = new ChilkatTools())
                {
                    using (StreamWriter sw = new StreamWriter(tempFileName))
                    {
                        // ToArray copies the whole buffer regardless of the stream position; the
                        // bytes are decoded as UTF-8 and the writer encodes the text again on
                        // output.
                        outgoingArray = package.Data.ToArray();
                        outgoingString = System.Text.Encoding.UTF8.GetString(outgoingArray);
                        sw.Write(outgoingString);
                    }

                    // Waits five seconds after writing before the upload, and again before
                    // deleting; both pauses block the poll thread.
                    System.Threading.Thread.Sleep(5000);

                    string hostname = settings.HostName.Trim();

                    // A single trailing slash is removed from the host name, so "host/" becomes
                    // "host".
                    if (hostname.EndsWith("/"))
                    {
                        hostname = hostname.Substring(0, hostname.Length - 1);
                    }

                    ftpResult = ct.UploadFileByNameSFTP(hostname, settings.PortNumber, settings.User, settings.Password, tempFileName);

                    // The upload helper returns an empty string on success and error text
                    // otherwise; on failure, or on an exception, the temp file is kept.
                    if (!String.IsNullOrEmpty(ftpResult))
                    {
                        deliveryResult = false;
                        errorMessage = ftpResult;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(5000);
                        File.Delete(tempFileName);
                        deliveryResult = true;
                    }
                }
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
            }

            return deliveryResult;
        }

        /// <summary>
        /// Reads from the stream's current position to the end, decoding with StreamReader's
        /// default UTF-8 handling.
        /// </summary>
        private string ReadStream(MemoryStream stream)
        {
            return new StreamReader(stream).ReadToEnd();
        }

        /// <summary>
        /// Loads the submission by ID into the shared _submit record and sets its status as the
        /// enum's number in text. On Success it also stamps the current date, time and seconds in
        /// the system's own formats. Returns false without writing when no record with that ID is
        /// found.
        /// </summary>
        private bool UpdateSubmissionStatus(string submissionId, SubmissionStatus status)
        {
            _submit.tClearRec();
            _submit.SubmissionId = submissionId;

            if (_submitDal.Get(ref _submit))
            {
                _submit.TransactionStatus = ((int)status).ToString();

                if (status == SubmissionStatus.Success)
                {
                    _submit.SubmissionDate = DateTimeHelper.ConvertToZalveroDate(DateTime.Now);
                    _submit.SubmissionTime = DateTimeHelper.ConvertToZalveroTime(DateTime.Now);
                    _submit.SubmissionSec = DateTimeHelper.ConvertToZalveroSeconds(DateTime.Now);
                }

                return _submitDal.InsertOrUpdate(_submit);
            }

            return false;
        }

        /// <summary>
        /// Same load-and-save pattern as UpdateSubmissionStatus, changing only the ready date and
        /// time; returns false when the submission is not found.
        /// </summary>
        private bool UpdateSubmissionReadyDateTime(string submissionId, DateTime readyDateTime)
        {
            _submit.tClearRec();
            _submit.SubmissionId = submissionId;

            if (_submitDal.Get(ref _submit))
            {
                _submit.ReadyDate = DateTimeHelper.ConvertToZalveroDate(readyDateTime); ;
                _submit.ReadyTime = DateTimeHelper.ConvertToZalveroTime(readyDateTime); ;

                return _submitDal.InsertOrUpdate(_submit);
            }

            return false;
        }

        /// <summary>
        /// Like UpdateSubmissionStatus, but on Success of an Insert transaction with a non-blank
        /// state ID it also saves that ID on the submission and on the CRASH record with the same
        /// case number. A failure while updating CRASH is logged, and the submission is still
        /// saved.
        /// </summary>
        private bool UpdateSubmissionStatusAndStateId(string submissionId, SubmissionStatus status, string stateId)
        {
            _submit.tClearRec();
            _submit.SubmissionId = submissionId;

            if (_submitDal.Get(ref _submit))
            {
                _submit.TransactionStatus = ((int)status).ToString();

                if (status == SubmissionStatus.Success)
                {
                    _submit.SubmissionDate = DateTimeHelper.ConvertToZalveroDate(DateTime.Now);
                    _submit.SubmissionTime = DateTimeHelper.ConvertToZalveroTime(DateTime.Now);
                    _submit.SubmissionSec = DateTimeHelper.ConvertToZalveroSeconds(DateTime.Now);

                    if (_submit.TransactionType == ((int)TransactionType.Insert).ToString() && !string.IsNullOrWhiteSpace(stateId))
                    {
                        _submit.StateTransactionID = stateId;

                        using (CrashDALC crash = new CrashDALC(_quasaLin.DataFilePath("CRASH"), _ieSettings.Username, true, BtrFileMode.Normal, -1, " "))
                        {
                            QuaveVik.Zalvero.Common.Objects.Crash crashObject = new QuaveVik.Zalvero.Common.Objects.Crash();

                            try
                            {
                                crashObject.CaseNum = _submit.Casenumber;
                                // The CRASH record is changed only when GetEqual returns 0 for the
                                // case number.
                                if (crash.GetEqual(ref crashObject) == 0)
                                {
                                    crashObject.StateCrashCaseID = stateId;
                                    crash.Update(ref crashObject);
                                }
                            }
                            catch (Exception e)
                            {
                                LogMessage(TraceEventType.Error, "Could not update State ID in Crash.  " + e.Message);
                            }
                            finally
                            {
                                crashObject.Dispose();
                            }
                        }
                    }
                }

                return _submitDal.InsertOrUpdate(_submit);
            }

            return false;
        }

        /// <summary>
        /// Decides whether a pending web-service delivery is logged. result is true when the
        /// submission's last modified stamp is later than one hour ago, and the method returns its
        /// negation. Example at 12:00: modified 11:45 gives result true, so nothing is logged.
        /// Modified 10:30 gives false, so the ready date and time become now and the delay is
        /// logged. A missing record or an exception returns true.
        /// </summary>
        private bool DelayShouldBeLogged(string submissionId)
        {
            bool result = false;
            
            try
            {
                _submit.tClearRec();
                _submit.SubmissionId = submissionId;

                if (_submitDal.Get(ref _submit))
                {
                    result = DateTime.Compare(DateTimeHelper.ConvertZalveroDate(_submit.ModifiedDate, _submit.ModifiedTime), DateTime.Now.AddHours(-1)) == 1;

                    if (!result)
                    {
                        UpdateSubmissionReadyDateTime(submissionId, DateTime.Now);
                    }
                }
            }
            catch (Exception e)
            {
                LogMessage(TraceEventType.Error, "Could not determine Crash submission delay.  " + e.Message);
            }

            return !result;
        }

        /// <summary>
        /// Run once at start: opens SUBMIT and moves every crash-report submission in Processing
        /// back to Waiting so the poll picks it up again. The file is opened with a single space as
        /// the user name rather than the configured one. Errors are logged and start-up continues,
        /// and the shared handles are released in finally.
        /// </summary>
        private void ResetProcessingSubmissions()
        {
            try
            {
                _submit = new QuaveVik.Zalvero.Common.Objects.Submit();
                _submitDal = new QuaveVik.Zalvero.Common.DataAccess.SubmitDALC(_quasaLin.DataFilePath("SUBMIT"), " ", true, BtrFileMode.Normal, -1, " ");

                List<QuaveVik.Zalvero.Common.Objects.Submit> crashSubmissions = GetProcessingSubmissions();

                foreach (QuaveVik.Zalvero.Common.Objects.Submit submission in crashSubmissions)
                {
                    UpdateSubmissionStatus(submission.SubmissionId, SubmissionStatus.Waiting);
                }
            }
            catch (Exception e)
            {
                LogMessage(TraceEventType.Error, "Could not reset the processing submissions.  " + e.Message);
            }
            finally
            {
                if (_submit != null)
                {
                    _submit.Dispose();
                    _submit = null;
                }

                if (_submitDal != null)
                {
                    _submitDal.Dispose();
                    _submitDal = null;
                }
            }
        }

        private List<QuaveVik.Zalvero.Common.Objects.Submit> GetProcessingSubmissions()
        {
            // The cleared shared record serves as a filter template (type CrashReport, status
            // Processing), and GetList returns the matching records on key 1.
            _submit.tClearRec();
            _submit.SubmissionType = ((int)SubmissionType.CrashReport).ToString();
            _submit.TransactionStatus = ((int)SubmissionStatus.Processing).ToString();

            return _submitDal.GetList(_submit, 1);
        }

        private List<QuaveVik.Zalvero.Common.Objects.Submit> GetWaitingSubmissions()
        {
            // Same filter as GetProcessingSubmissions but with status Waiting; this is the work
            // list for each poll.
            _submit.tClearRec();
            _submit.SubmissionType = ((int)SubmissionType.CrashReport).ToString();
            _submit.TransactionStatus = ((int)SubmissionStatus.Waiting).ToString();

            return _submitDal.GetList(_submit, 1);
        }

        #endregion

        #region Logging Methods

        /// <summary>
        /// Sends a message to the trace log file when configured, otherwise to the event log under
        /// the product name. Every TraceEventType member maps to an entry type: Critical and Error
        /// to Error, Warning to Warning, the rest to Information. Exceptions are swallowed so that
        /// logging can never break the caller.
        /// </summary>
        private void LogMessage(TraceEventType traceType, string message)
        {
            try
            {
                if (_writeToLogFile)
                {
                    using (QuaveVik.Zalvero.Util.Log.TraceWriter tw = new QuaveVik.Zalvero.Util.Log.TraceWriter(_productName, _productVersion))
                    {
                        tw.WriteToLogFile(traceType, message, "RMS", _logFilePath, Properties.Settings.Default.LogFileName);
                    }
                }
                else
                {
                    switch (traceType)
                    {
                        case TraceEventType.Critical:
                        case TraceEventType.Error:
                            EventLogger.LogEvent(message, EventLogEntryType.Error, _productName);
                            break;

                        case TraceEventType.Resume:
                        case TraceEventType.Start:
                        case TraceEventType.Stop:
                        case TraceEventType.Suspend:
                        case TraceEventType.Transfer:
                        case TraceEventType.Verbose:
                        case TraceEventType.Information:
                            EventLogger.LogEvent(message, EventLogEntryType.Information, _productName);
                            break;

                        case TraceEventType.Warning:
                            EventLogger.LogEvent(message, EventLogEntryType.Warning, _productName);
                            break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Logs any exception left unhandled anywhere in the process; handling this event does not
        /// stop the process from ending afterwards.
        /// </summary>
        private void QuaveVikErrorHandler(object sender, UnhandledExceptionEventArgs e)
        {
            Exception eException = (System.Exception)e.ExceptionObject;
            LogMessage(TraceEventType.Error, eException.ToString());
            eException = null;
        }

        /// <summary>
        /// Delegate whose parameters match the arguments passed to TraceWriter.WriteToLogFile.
        /// </summary>
        delegate void WriteToLogFileEventHandler(TraceEventType messageType, string messageText, string system, string logFilePath, string logFileName);

        #endregion

        #region Plugin Methods

        /// <summary>
        /// Loads all plugins from config file.
        /// </summary>
        private int LoadPlugins()
        {
            // Counts only plugins for which LoadPlugin returned true; OnStart fails the start when
            // the count stays 0.
            int successCount = 0;
            XPathDocument xpDoc;
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            // DTDs are ignored and no resolver is set, so reading the settings file fetches no
            // external resources.
            readerSettings.DtdProcessing = DtdProcessing.Ignore;
            readerSettings.XmlResolver = null;
            using (XmlReader reader = XmlReader.Create(this.ConfigFile, readerSettings))
            {
                xpDoc = new XPathDocument(reader);
            }
            XPathNavigator xpNav = xpDoc.CreateNavigator();
            // Each Plugin element carries Name, AssemblyName, AssemblyPath and Enabled attributes,
            // for example Name="State" AssemblyName="X.dll" AssemblyPath="Plugins\"
            // Enabled="true".
            XPathExpression getPluginNodes = xpNav.Compile("/Settings/Plugins/Plugin");
            XPathNodeIterator nodeIterator = xpNav.Select(getPluginNodes);
            XPathNavigator pluginNode = null;

            using (FileHelper fh = new FileHelper())
            {
                while (nodeIterator.MoveNext())
                {
                    pluginNode = nodeIterator.Current;

                    string name = pluginNode.GetAttribute("Name", "");
                    string assemblyName = pluginNode.GetAttribute("AssemblyName", "");
                    string assemblyPath = pluginNode.GetAttribute("AssemblyPath", "");
                    // GetAttribute returns an empty string for a missing attribute, and
                    // Convert.ToBoolean throws on an empty or non-boolean value; that exception
                    // leaves LoadPlugins and fails the start.
                    bool pluginIsEnabled = Convert.ToBoolean(pluginNode.GetAttribute("Enabled", ""));

                    if (pluginIsEnabled && !String.IsNullOrEmpty(assemblyName) && !String.IsNullOrEmpty(assemblyPath))
                    {
                        assemblyPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fh.FixPath(assemblyPath));

                        // Folder and file name are joined by plain string concatenation, so any
                        // separator between them must come from the AssemblyPath value as FixPath
                        // returns it.
                        if (LoadPlugin(name, assemblyPath + assemblyName))
                        {
                            successCount++;
                        }
                    }
                }
            }

            if (pluginNode != null)
            {
                pluginNode = null;
            }

            if (nodeIterator != null)
            {
                nodeIterator = null;
            }

            if (getPluginNodes != null)
            {
                getPluginNodes = null;
            }

            if (xpNav != null)
            {
                xpNav = null;
            }

            if (xpDoc != null)
            {
                xpDoc = null;
            }

            return successCount;
        }

        /// <summary>
        /// Load a specific plugin.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="fullPath"></param>
        private bool LoadPlugin(string name, string fullPath)
        {
            bool result = false;
            Assembly asmPluggable = null;
            Type[] objTypes = null;
            Type t = null;
            ICrashExport exporter = null;

            try
            {
                LogMessage(TraceEventType.Information, string.Format("Loading the {0} plugin...", name));

                if (System.IO.File.Exists(fullPath))
                {
                    Boolean debugModeOn = false;
                    System.String exportPath = string.Empty;
                    // Debug mode turns on only when CrashExport.Debug.on exists in the folder
                    // returned by _quasaLin.Disk(1) and its trimmed text names an existing folder;
                    // plugins then save their export files there.
                    string debugFile = Path.Combine(_quasaLin.Disk(1), "CrashExport.Debug.on");

                    if (System.IO.File.Exists(debugFile))
                    {
                        using (QuaveVik.Zalvero.Common.FileHelper fh = new QuaveVik.Zalvero.Common.FileHelper())
                        {
                            string tempPath = fh.ReadFile(debugFile).Trim();

                            if (System.IO.Directory.Exists(tempPath))
                            {
                                debugModeOn = true;
                                exportPath = tempPath;
                            }
                        }
                    }

                    // Each type in the assembly that implements ICrashExport is instantiated by
                    // full name, initialized with _quasaLin, given its delivery method and debug
                    // settings, then stored under the configured name.
                    asmPluggable = Assembly.LoadFile(fullPath);
                    objTypes = asmPluggable.GetTypes();

                    foreach (System.Type objType in objTypes)
                    {
                        t = objType.GetInterface("QuaveVik.Zalvero.ImportExport.Objects.ICrashExport");

                        if (null != t)
                        {
                            exporter = asmPluggable.CreateInstance(objType.FullName) as ICrashExport;
                            exporter.Initialize(_quasaLin, true);
                            // Needs _dbHelper from Initialize; a missing or malformed delivery
                            // setting throws here, and the plugin is not added.
                            exporter.DeliveryMethod = GetPluginDeliveryMethod(exporter);
                            exporter.SaveExportFiles = debugModeOn;
                            exporter.ExportFolder = exportPath;

                            // Hashtable.Add throws when the name is already present, for example
                            // for a second ICrashExport type in the same assembly or two config
                            // entries with one Name. The catch logs it, and result keeps whatever
                            // an earlier successful add set.
                            _pluginCollection.Add(name, exporter);

                            result = true;

                            LogMessage(TraceEventType.Information, string.Format("Successfully loaded the {0} plugin.", name));
                        }
                    }
                }
                else
                {
                    LogMessage(TraceEventType.Error, string.Format("Could not find the {0} plugin.", name));
                }
            }
            catch (Exception e)
            {
                LogMessage(TraceEventType.Error, string.Format("Could not load the {0} plugin.  {1}", name, e.Message));
            }
            finally
            {
                if (exporter != null)
                {
                    exporter = null;
                }

                if (t != null)
                {
                    t = null;
                }

                if (objTypes != null)
                {
                    objTypes = null;
                }

                if (asmPluggable != null)
                {
                    asmPluggable = null;
                }
            }

            return result;
        }

        /// <summary>
        /// Reads the plugin's delivery XML from the EXPDELIVRY setting for its system and plugin
        /// ID, and maps the Type attribute of the root ExportDelivery element to an
        /// ExportDeliveryType by name, case-sensitive. The matching child element, for example
        /// FileSettings for Type="File", is passed as XML text to its settings class. A missing
        /// element or unknown type name throws.
        /// </summary>
        private QuaveVik.Zalvero.ImportExport.Objects.ExportDeliveryMethod GetPluginDeliveryMethod(ICrashExport plugin)
        {
            string methodXml = _dbHelper.GetSetting(cDeliveryMethodSetting, plugin.ZalveroSystem, "#AGENCY", "#CURRENT AGENCY#", plugin.PluginId);

            ExportDeliveryMethod eMethod = new ExportDeliveryMethod();
            // Whitespace around the stored setting is trimmed before parsing.
            XDocument method = XDocument.Parse(methodXml.Trim());
            XElement delMethod = method.Element("ExportDelivery");

            XAttribute methodType = delMethod.Attribute("Type");
            eMethod.Type = (ExportDeliveryType)Enum.Parse(typeof(ExportDeliveryType), methodType.Value);

            switch (eMethod.Type)
            {
                case ExportDeliveryType.Email:
                    eMethod.Settings = new QuaveVik.Zalvero.SendMail.EmailSettings(delMethod.Element("EmailDefaults").ToString());
                    break;

                case ExportDeliveryType.File:
                    eMethod.Settings = new FileSettings(delMethod.Element("FileSettings").ToString());
                    break;

                case ExportDeliveryType.Ftp:
                    eMethod.Settings = new FtpSettings(delMethod.Element("FtpSettings").ToString());
                    break;

                case ExportDeliveryType.WebService:
                    eMethod.Settings = new WebServiceSettings(delMethod.Element("WebServiceSettings").ToString());
                    break;
            }

            return eMethod;
        }

        /// <summary>
        /// Forwards a plugin-side message to LogMessage with the same event type.
        /// </summary>
        private void OnLogPluginMessage(TraceEventType eventType, string messageText)
        {
            LogMessage(eventType, messageText);
        }

        /// <summary>
        /// Runs every minute from the heartbeat timer configured in OnStart.
        /// </summary>
        private void heartbeatTimer_Elapsed(object sender, EventArgs e)
        {
            SendHeartbeat();
        }

        #endregion


        /// <summary>
        /// Tells service management that this executable is alive on the local host; it reads
        /// _ieSettings, which DeInitialize nulls.
        /// </summary>
        private void SendHeartbeat()
        {
            using (ServiceManagement sm = new ServiceManagement(_ieSettings.ExeFolder, _ieSettings.Username))
            {
                sm.SendServiceHeartbeat(NetworkHelper.GetLocalHostName(), _executableName);
            }
        }

        /// <summary>
        /// Standard component-container disposal, done before the base service cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            // 
            // CrashExportService
            // 
            this.ServiceName = "QuaveVik.Zalvero.Rms.Crash.Export";
        }
    }
}
