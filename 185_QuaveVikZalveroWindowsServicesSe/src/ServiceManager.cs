/*
 * Runs as a Windows service that installs, upgrades and removes this host's services from MSI
 * packages listed in a data file, and stops those services when flag files appear. OnStart records
 * the product name, version and executable name, then hands all setup to a BackgroundWorker, so
 * OnStart returns without waiting for that setup. DoWork loads the configuration and builds the
 * QuasaLin object that supplies the work and data disk paths. It also starts the interface status
 * poller and watches the data disk for IMC*.FLG files. Unless the system-down check reports down,
 * DoWork then either launches the updater, when a newer copy of this executable is on the work
 * disk, or runs ManageServices once credentials are configured. The fields filled in DoWork
 * (_quasaLin, _cmnPath, _cmnDataPath) are shared with the watcher handlers and LogMessage, and
 * errors from setup go to HandleOnStartError.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.ComponentModel;
using System.Net;
using System.ServiceProcess;
using System.Threading;

using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Util.Log;
using QuaveVik.Zalvero.WindowsServices.ServiceManager.Service.Properties;
using Settings = QuaveVik.Zalvero.WindowsServices.ServiceManager.Service.Properties.Settings;

namespace QuaveVik.Zalvero.WindowsServices.ServiceManager.Service
{
    /// <summary>
    /// ServiceManager class.
    /// </summary>
    public class ServiceManager : ServiceBase
    {
        #region Fields (5) 

        /// <summary>
        /// This file name is combined with _cmnDataPath inside TraceWriter, under the "CMN"
        /// category.
        /// </summary>
        private const string _logFileName = "ZalveroSys.log";

        /// <summary>
        /// Set only in DoWork. ManageServices and ServiceConfigured read it, so they can only run
        /// after DoWork has built it. OnStop sets it back to null.
        /// </summary>
        private QuasaLin _quasaLin;
        /// <summary>
        /// Created in DoWork to watch the data disk, and torn down in OnStop, which detaches the
        /// handlers and disposes it.
        /// </summary>
        private FileSystemWatcher _fsw;
        /// <summary>
        /// Reports this service's interface status. DoWork marks it active and starts its timer;
        /// OnStop reports shutdown and then disposes it.
        /// </summary>
        private InterfacePoller _interfacePoller;
        /// <summary>
        /// A new worker is created on each OnStart call and runs OnBackgroundWorker_DoWork away
        /// from the calling thread.
        /// </summary>
        private BackgroundWorker _backgroundWorker;

        /// <summary>
        /// InitializeComponent never assigns this, so the null check in Dispose skips it.
        /// </summary>
        private IContainer components = null;

        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// Initializes a new instance of the ServiceManager class.
        /// </summary>
        public ServiceManager()
        {
            // Sets ServiceName to the same name the installer registers, which is how the SCM
            // identifies this service.
            InitializeComponent();
        }

        #endregion Constructors 

        #region Methods (5) 

        // Public Methods (1) 

        /// <summary>
        /// Used to start the service via the Service Control Manager (SCM).
        /// </summary>
        /// <param name="args">Arguments that can be passed in during the function call.</param>
        public void Start(string[] args)
        {
            // Public entry to the protected OnStart, used by Program's debug path. With
            // RunAsService false, this call does not return.
            OnStart(args);
        }


        // Private Methods (13) 

        private void InitializeComponent()
        {
            this.ServiceName = "QuaveVikServiceManager";
        }

        /// <summary>
        /// Returns None when the helper's value is not an integer. Exceptions from the helper
        /// reach the caller unchanged.
        /// </summary>
        private WindowsServiceType GetMSIServiceType(string installPackage)
        {
            WindowsServiceType serviceType = WindowsServiceType.None;
            string serviceTypeString = string.Empty;
            int serviceTypeInt;

            try
            {
                using (ServiceHelper serviceHelper = new ServiceHelper())
                {
                    serviceTypeString = serviceHelper.GetServiceTypeFromMSIFile(installPackage, Settings.Default.ServiceMSIFilePattern);
                }

                // A non-numeric string, including an empty one, leaves the result at None. A
                // numeric string is cast directly, so "2" becomes (WindowsServiceType)2 without
                // checking that the number is a defined member.
                if (int.TryParse(serviceTypeString, out serviceTypeInt))
                {
                    serviceType = (WindowsServiceType) serviceTypeInt;
                }
            }
            catch
            {
                // The exception propagates to ManageServices, whose outer catch logs it and ends
                // the whole pass, including the final StartServices call.
                throw;
            }

            return serviceType;
        }

        /// <summary>
        /// Compares only the file name without its extension, upper-cased, against each running
        /// process name, and stops at the first match. The directory is ignored, so a same-named
        /// process from any folder counts. For example, "C:\X\Foo.Updater.exe" matches a process
        /// named "foo.updater".
        /// </summary>
        private bool IsProcessRunning(string imageName)
        {
            bool foundProcess = false;

            foreach (Process p in Process.GetProcesses())
            {
                if (p.ProcessName.ToUpper() == Path.GetFileNameWithoutExtension(imageName).ToUpper())
                {
                    foundProcess = true;
                    break;
                }                
            }

            return foundProcess;
        }

        /// <summary>
        /// Writes to ZalveroSys.log under _cmnDataPath, which stays empty until the background work
        /// sets it.
        /// </summary>
        private void LogMessage(TraceEventType traceType, string message)
        {
            // Each call opens and disposes its own TraceWriter. Any failure inside logging is
            // dropped, so logging cannot stop the caller's flow.
            try
            {
                using (TraceWriter traceWriter = new TraceWriter(_productName, _productVersion))
                {
                    traceWriter.WriteToLogFile(traceType, message, "CMN", _cmnDataPath, _logFileName);
                }
            }
            catch // Swallow any exceptions from loggin only because exception is already logged.
            {                
            }
        }
        
        /// <summary>
        /// Manages the ZALVERO services.
        /// </summary>
        private void ManageServices()
        {
            // The data file holding the service rows is resolved through _quasaLin, which DoWork
            // sets before calling this method.
            string servicesFilePath = _quasaLin.DataFilePath("SERVICES");
            bool updateService = false;

            using (Configuration.ConfigurationSettings configurationSettings = new Configuration.ConfigurationSettings())
            {
                // The loaded RmsPath is passed to every ServiceManagement object created below,
                // where services records are added or removed.
                configurationSettings.LoadConfiguration();

                // Any exception inside this try ends the whole pass, including the stop and
                // uninstall failures thrown below. The exception is logged, and both the remaining
                // rows and the StartServices call are skipped.
                try
                {
                    using (ServiceHelper serviceHelper = new ServiceHelper())
                    {
                        using (ServicesDALC servicesDALC = new ServicesDALC(servicesFilePath, " ", true, BtrFileMode.Normal, -1, " "))
                        {
                            Services serviceFilter = new Services();
                            serviceFilter.AutoTrimFields = true;
                            // Only rows for this machine are read. The host name comes from
                            // Dns.GetHostName when the object is built.
                            serviceFilter.MachineName = _hostName;

                            System.Collections.Generic.List<Services> services = servicesDALC.GetList(serviceFilter, 0);
                            if (services.Count > 0)
                            {
                                foreach (Services service in services)
                                {
                                    service.AutoTrimFields = true;
                                    // Reset for every row so the previous row's decision does not
                                    // carry over.
                                    updateService = false;

                                    // If a row's package file exists, the service is installed or
                                    // upgraded. If the package is gone, an installed service is
                                    // removed instead (else branch).
                                    if (File.Exists(service.ServiceMSI))
                                    {
                                        // A service that is not installed is always installed,
                                        // whatever the package version.
                                        if (!serviceHelper.IsServiceInstalled(service.ServiceName))
                                        {
                                            updateService = true;
                                        }
                                        else
                                        {
                                            using (FileHelper fileHelper = new FileHelper())
                                            {
                                                // An upgrade happens only when the package's
                                                // ProductVersion is higher than the installed service's
                                                // version under CompareVersions. An equal or lower
                                                // value leaves the service untouched.
                                                if (ServiceHelper.CompareVersions(fileHelper.GetMSIFileProperty(service.ServiceMSI, "ProductVersion"), serviceHelper.GetServiceVersion(service.ServiceName)) > 0)
                                                {
                                                    updateService = true;
                                                }
                                            }
                                        }

                                        if (updateService)
                                        {
                                            string serviceXMLSettings = string.Empty;
                                            string settingsFilePath = string.Empty;
                                            string newSettingsFilePath = string.Empty;
                                            // The service type is read before anything is stopped
                                            // or removed. An invalid package therefore leaves the
                                            // current installation running.
                                            WindowsServiceType newServiceType = GetMSIServiceType(service.ServiceMSI);
                                            if (newServiceType == WindowsServiceType.None)
                                            {
                                                LogMessage(TraceEventType.Error, "Invalid service type specified in " + service.ServiceMSI + ".  " + service.ServiceName + " could not be installed.");
                                                // Skips only this row; later rows are still
                                                // processed.
                                                continue;
                                            }

                                            // An upgrade runs in this order: stop the service,
                                            // save its settings file, uninstall it, delete its
                                            // record, then fall through to the fresh install
                                            // below.
                                            if (serviceHelper.IsServiceInstalled(service.ServiceName))
                                            {
                                                // A failed stop throws, so the outer catch abandons
                                                // the rest of the pass.
                                                if (!serviceHelper.StopService(service.ServiceName))
                                                {
                                                    throw new Exception("Could not stop the " + service.ServiceName + " service.");
                                                }

                                                // Config\settings.xml next to the installed
                                                // executable is read before uninstalling, so its
                                                // contents are still available after the new package
                                                // is installed.
                                                settingsFilePath = Path.Combine(Path.GetDirectoryName(serviceHelper.GetServicePath(service.ServiceName)), "Config\\settings.xml");
                                                if (File.Exists(settingsFilePath))
                                                {
                                                    using (FileHelper fileHelper = new FileHelper())
                                                    {
                                                        serviceXMLSettings = fileHelper.ReadFile(settingsFilePath);
                                                    }
                                                }

                                                // The installed service's product code is what
                                                // UninstallService takes to remove the package.
                                                string productCode = serviceHelper.GetServiceProductCode(service.ServiceName);
                                                if (serviceHelper.UninstallService(productCode))
                                                {
                                                    LogMessage(TraceEventType.Information, service.ServiceName + " has been uninstalled.");

                                                    // The host and service record is deleted only after
                                                    // a successful uninstall, and only if it exists, so
                                                    // a missing record causes no error.
                                                    using (Zalvero.WindowsServices.Objects.ServiceManagement serviceManagement = new Zalvero.WindowsServices.Objects.ServiceManagement(configurationSettings.RmsPath, Settings.Default.RecordAuditUserId))
                                                    {
                                                        if (serviceManagement.ServicesRecordExists(_hostName, service.ServiceName))
                                                        {
                                                            serviceManagement.DeleteServicesRecord(_hostName, service.ServiceName);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    throw new Exception("Could not uninstall the " + service.ServiceName + " service.");
                                                }
                                            }

                                            // Both a fresh install and an upgrade reach this
                                            // point.
                                            using (ServiceManagerString serviceConfiguration = new ServiceManagerString())
                                            {
                                                string serviceConfigurationString = string.Empty;
                                                using (SettingsManager settingsManager = new SettingsManager(_quasaLin))
                                                {
                                                    // Host names longer than seven characters are split
                                                    // into a seven-character key plus the remainder,
                                                    // which is passed as an extra argument. For example,
                                                    // "WKSTN0012" gives "WKSTN00" and "12", while "PC01"
                                                    // is passed whole. ServiceConfigured builds the same
                                                    // lookup.
                                                    if (_hostName.Length > 7)
                                                    {
                                                        serviceConfigurationString = settingsManager.GetSetting("ServiceMgr", "CMN", _hostName.Substring(0, 7), "#CURRENT AGENCY#", _hostName.Substring(7));
                                                    }
                                                    else
                                                    {
                                                        serviceConfigurationString = settingsManager.GetSetting("ServiceMgr", "CMN", _hostName, "#CURRENT AGENCY#");
                                                    }
                                                }
                                                // Assigning the raw setting buffer is what makes
                                                // DomainName64, Username64 and Password64 readable
                                                // from this object.
                                                serviceConfiguration.tRecBuffer = serviceConfigurationString;

                                                using (SecurityHelper securityHelper = new SecurityHelper())
                                                {
                                                    if (serviceHelper.InstallService(service.ServiceMSI, securityHelper.Decrypt(serviceConfiguration.DomainName64) + @"\" + securityHelper.Decrypt(serviceConfiguration.Username64), securityHelper.Decrypt(serviceConfiguration.Password64)))
                                                    {
                                                        LogMessage(TraceEventType.Information, service.ServiceName + " has been installed.");

                                                        string productVersion = string.Empty;
                                                        using (FileHelper fileHelper = new FileHelper())
                                                        {
                                                            // ProductVersion is read from the package again, so
                                                            // the new record carries the version that was just
                                                            // installed.
                                                            productVersion = fileHelper.GetMSIFileProperty(
                                                                service.ServiceMSI,
                                                                "ProductVersion");
                                                        }
                                                        
                                                        using (Zalvero.WindowsServices.Objects.ServiceManagement serviceManagement = new Zalvero.WindowsServices.Objects.ServiceManagement(configurationSettings.RmsPath, Settings.Default.RecordAuditUserId))
                                                        {
                                                            // The service type is stored as its integer value in
                                                            // text form; for example, type 2 is stored as "2".
                                                            serviceManagement.CreateServicesRecord(_hostName, service.ServiceName, productVersion, service.ServiceMSI, ((int)newServiceType).ToString());
                                                        }

                                                        // Settings saved from the old installation are
                                                        // written back only when they were non-empty and the
                                                        // old and new paths differ, ignoring case. A path
                                                        // that did not change gets nothing written here.
                                                        if (!string.IsNullOrEmpty(serviceXMLSettings))
                                                        {
                                                            newSettingsFilePath = Path.Combine(Path.GetDirectoryName(serviceHelper.GetServicePath(service.ServiceName)), "Config\\settings.xml");
                                                            if (!String.Equals(
                                                                settingsFilePath,
                                                                newSettingsFilePath,
                                                                StringComparison.InvariantCultureIgnoreCase))
                                                            {
                                                                using (FileHelper fileHelper = new FileHelper())
                                                                {
                                                                    fileHelper.OverwriteFile(newSettingsFilePath, serviceXMLSettings);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        LogMessage(TraceEventType.Error, service.ServiceName + " could not be installed.");
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With the package missing, an installed service is
                                        // stopped and uninstalled; a service that is not installed
                                        // is left alone.
                                        if (serviceHelper.IsServiceInstalled(service.ServiceName))
                                        {
                                            if (!serviceHelper.StopService(service.ServiceName))
                                            {
                                                // As in the upgrade path, a failed stop throws and
                                                // ends the pass.
                                                throw new Exception("Could not stop the " + service.ServiceName + " service.");
                                            }

                                            if (serviceHelper.UninstallService(serviceHelper.GetServiceProductCode(service.ServiceName)))
                                            {
                                                LogMessage(TraceEventType.Information, service.ServiceName + " has been uninstalled.");

                                                using (Zalvero.WindowsServices.Objects.ServiceManagement serviceManagement = new Zalvero.WindowsServices.Objects.ServiceManagement(configurationSettings.RmsPath, Settings.Default.RecordAuditUserId))
                                                {
                                                    if (serviceManagement.ServicesRecordExists(_hostName, service.ServiceName))
                                                    {
                                                        serviceManagement.DeleteServicesRecord(_hostName, service.ServiceName);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Unlike the upgrade path, a failed uninstall here
                                                // is only logged and the remaining rows are still
                                                // processed.
                                                LogMessage(TraceEventType.Error, service.ServiceName + " could not be uninstalled.");
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // This runs after the whole list, even when no rows exist for this host.
                        // It starts every service matching the prefix and suffix settings
                        // ("QuaveVikZalvero" and "Svc" by default).
                        serviceHelper.StartServices(
                            Settings.Default.ServiceNamePrefix,
                            Settings.Default.ServiceNameSuffix);
                    }
                }
                catch(Exception ex)
                {
                    // The full exception text, including its stack trace, goes to the log, and the
                    // method returns normally.
                    LogMessage(TraceEventType.Error, ex.ToString());
                }
            }
        }

        /// <summary>
        /// Returns true only when DomainName64, Username64 and Password64 are all non-empty in this
        /// host's ServiceMgr setting. The values are neither decrypted nor tested, so stored
        /// credentials that do not work still count as configured.
        /// </summary>
        private bool ServiceConfigured()
        {
            bool configured = false;

            using (SettingsManager settingsManager = new SettingsManager(_quasaLin))
            {
                using (ServiceManagerString serviceManagerString = new ServiceManagerString())
                {
                    string data = string.Empty;

                    if (_hostName.Length > 7)
                    {
                        data = settingsManager.GetSetting("ServiceMgr", "CMN", _hostName.Substring(0, 7), "#CURRENT AGENCY#", _hostName.Substring(7));
                    }
                    else
                    {
                        data = settingsManager.GetSetting("ServiceMgr", "CMN", _hostName, "#CURRENT AGENCY#");
                    }

                    serviceManagerString.tRecBuffer = data;
                    if (!string.IsNullOrEmpty(serviceManagerString.DomainName64) &&
                        !string.IsNullOrEmpty(serviceManagerString.Username64) &&
                        !string.IsNullOrEmpty(serviceManagerString.Password64))
                    {
                        configured = true;
                    }
                }
            }

            return configured;
        }

        /// <summary>
        /// The trimmed, upper-cased name is compared with each flag type's FileName attribute.
        /// Any other file passing the IMC*.FLG filter leaves fileType Unknown and does nothing.
        /// </summary>
        private void ShutdownRunningServices(string fileName)
        {
            FlagFileType fileType = FlagFileType.Unknown;

            
            if (fileName.Trim().ToUpper() == EnumExtensions.GetAttribute<FlagFileType>(PerformEnumerationAttributeField.FileName, FlagFileType.SystemDown))
            {
                fileType = FlagFileType.SystemDown;
            }
            else if (fileName.Trim().ToUpper() == EnumExtensions.GetAttribute<FlagFileType>(PerformEnumerationAttributeField.FileName, FlagFileType.UpdateInProgress))
            {
                fileType = FlagFileType.UpdateInProgress;
            }
            else if (fileName.Trim().ToUpper() == EnumExtensions.GetAttribute<FlagFileType>(PerformEnumerationAttributeField.FileName, FlagFileType.ShutdownInProgress))
            {
                fileType = FlagFileType.ShutdownInProgress;
            }

            try
            {
                // Only the three flag types do anything; Unknown matches no case and falls
                // through.
                switch(fileType)
                {
                    case FlagFileType.SystemDown:
                    case FlagFileType.UpdateInProgress:
                    case FlagFileType.ShutdownInProgress:
                    {
                        using (ServiceHelper serviceHelper = new ServiceHelper())
                        {
                            // Stopping is attempted and logged only when ServicesRunning reports
                            // true for the configured prefix and suffix.
                            if (serviceHelper.ServicesRunning(Settings.Default.ServiceNamePrefix, Settings.Default.ServiceNameSuffix))
                            {
                                string debugMessage = string.Empty;
                                switch(fileType)
                                {
                                    case FlagFileType.SystemDown:
                                    {
                                        debugMessage = "System is currently down.";
                                        break;
                                    }
                                    case FlagFileType.ShutdownInProgress:
                                    {
                                        debugMessage = "System shutdown is in progress.";
                                        break;
                                    }
                                    case FlagFileType.UpdateInProgress:
                                    {
                                        debugMessage = "System is being updated.";
                                        break;
                                    }
                                }
                                // The log message is the reason chosen from the flag type followed
                                // by "  Stopping all services.", for example "System is being
                                // updated.  Stopping all services.".
                                LogMessage(TraceEventType.Information, debugMessage + "  Stopping all services.");

                                // Only a successful stop is logged; a false result passes
                                // silently.
                                if (serviceHelper.StopServices(Settings.Default.ServiceNamePrefix, Settings.Default.ServiceNameSuffix))
                                {
                                    LogMessage(TraceEventType.Information, "All services have been stopped.");
                                }
                            }
                        }
                        break;
                    }
                }
            }
            catch(Exception ex)
            {
                // Errors are logged and not rethrown, so the watcher handler returns normally.
                LogMessage(TraceEventType.Error, ex.ToString());
            }
        }

        /// <summary>
        /// Used by OnStart's catch and by the worker's completion handler. It logs the error, runs
        /// OnStop to detach the watcher, report shutdown and dispose the poller, then throws the
        /// same exception object again.
        /// </summary>
        private void HandleOnStartError(Exception ex)
        {
            LogMessage(TraceEventType.Error, ex.ToString());
            this.OnStop();
            throw ex;
        }

        private void UpdateLocalWorkstation()
        {
            // With the default settings this is the work disk plus
            // "DotNet\ServiceManagerUpdater\QuaveVik.Zalvero.WindowsServices.ServiceManager.Updater.exe".
            // Path.GetFullPath resolves the ".\" prefix.
            string updaterProcessName = Path.GetFullPath(Path.Combine(Path.Combine(_cmnPath, Settings.Default.UpdaterLocation), Settings.Default.UpdaterProcessName + ".exe"));

            // The updater is launched only when no process with its file name is running, so a
            // second launch is skipped while one is already active.
            if(!IsProcessRunning(updaterProcessName))
            {
                ProcessStartInfo processStartInfo = new ProcessStartInfo();
                processStartInfo.FileName = updaterProcessName;
                // These arguments are passed to the updater exactly as written.
                processStartInfo.Arguments = "-sQuaveVikServiceManager -p..\\ServiceManager";

                Process.Start(processStartInfo);
            }
        }

        /// <summary>
        /// Registered in OnStart. It logs the AppDomain's unhandled exception object after casting
        /// it to Exception.
        /// </summary>
        private void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception exception = (Exception) e.ExceptionObject;
            LogMessage(TraceEventType.Error, exception.ToString());
            exception = null;
        }

        #region watcher events

        /// <summary>
        /// A created file in the data disk leads to stopping services when its name is one of the
        /// three flag names.
        /// </summary>
        private void OnFileSystemWatcherCreated(object sender, FileSystemEventArgs e)
        {
            ShutdownRunningServices(e.Name);
        }

        /// <summary>
        /// Deleting any of the three flag files starts the updater, but only if CheckForSystemDown
        /// reports the system is not down.
        /// </summary>
        private void OnFileSystemWatcherDeleted(object sender, FileSystemEventArgs e)
        {
            if ((e.Name.Trim().ToUpper() == EnumExtensions.GetAttribute<FlagFileType>(PerformEnumerationAttributeField.FileName, FlagFileType.SystemDown)) ||
                (e.Name.Trim().ToUpper() == EnumExtensions.GetAttribute<FlagFileType>(PerformEnumerationAttributeField.FileName, FlagFileType.UpdateInProgress)) ||
                (e.Name.Trim().ToUpper() == EnumExtensions.GetAttribute<FlagFileType>(PerformEnumerationAttributeField.FileName, FlagFileType.ShutdownInProgress)))
            {
                using (FileHelper fileMaker = new FileHelper())
                {
                    if (!fileMaker.CheckForSystemDown(_cmnDataPath))
                    {
                        UpdateLocalWorkstation();
                    }
                }
            }
        }

        /// <summary>
        /// A rename is handled like a creation, with e.Name being the new name.
        /// </summary>
        private void OnFileSystemWatcherRenamed(object sender, RenamedEventArgs e)
        {
            ShutdownRunningServices(e.Name);
        }

        #endregion watcher events

        #region background events

        /// <summary>
        /// Runs on the worker thread, and the order of steps matters. _quasaLin must exist before
        /// the disk paths are read. The data path must be set before LogMessage writes there and
        /// before the watcher uses it. An exception thrown here reaches RunWorkerCompleted as
        /// e.Error.
        /// </summary>
        private void OnBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            using (Configuration.ConfigurationSettings configurationSettings = new Configuration.ConfigurationSettings())
            {
                configurationSettings.LoadConfiguration();
                // RmsPath may be relative; GetFullPath resolves it against the process's current
                // directory.
                _quasaLin = new QuasaLin(Path.GetFullPath(configurationSettings.RmsPath), true);
                _cmnPath = _quasaLin.Disk((int)FileSystemType.Work);
                _cmnDataPath = _quasaLin.Disk((int)FileSystemType.Data);

                _interfacePoller = new InterfacePoller(_quasaLin);
                _interfacePoller.InterfaceType = enInterfaceType.enitServiceManager;
                _interfacePoller.InterfaceVersion = _productVersion;
                // Active is reported directly before the poller's timer starts.
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enISActive);
                _interfacePoller.StartTimer();

                LogMessage(TraceEventType.Start, _productName + " started.");

                _fsw = new FileSystemWatcher();
                _fsw.Path = _cmnDataPath;
                // Only names matching IMC*.FLG raise events, so the handlers never see other
                // files.
                _fsw.Filter = "IMC*.FLG";
                _fsw.EnableRaisingEvents = true;
                _fsw.Created += new FileSystemEventHandler(OnFileSystemWatcherCreated);
                _fsw.Renamed += new RenamedEventHandler(OnFileSystemWatcherRenamed);
                _fsw.Deleted += new FileSystemEventHandler(OnFileSystemWatcherDeleted);

                using (FileHelper fileMaker = new FileHelper())
                {
                    // When the system is reported down, DoWork ends without updating or managing
                    // services, while the watcher stays active.
                    if (!fileMaker.CheckForSystemDown(_cmnDataPath))
                    {
                        // Reads the file version of the executable copy under
                        // ServiceManagerLocation on the work disk (".\DotNet\ServiceManager\" by
                        // default), named after this assembly's executable.
                        FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(
                            Path.GetFullPath(
                            Path.Combine(
                            Path.Combine(_cmnPath, Settings.Default.ServiceManagerLocation),
                            _executableName + ".exe")));

                        string currentVersion = fileVersionInfo.FileVersion;
                        // If the copy on the work disk has a file version higher than the
                        // running assembly's, all services are stopped, Updating is reported and
                        // the updater takes over instead of service management.
                        if (ServiceHelper.CompareVersions(currentVersion, _productVersion) > 0)
                        {
                            using (ServiceHelper serviceHelper = new ServiceHelper())
                            {
                                if (serviceHelper.StopServices(Settings.Default.ServiceNamePrefix, Settings.Default.ServiceNameSuffix))
                                {
                                    LogMessage(TraceEventType.Information, "All services have been stopped.");
                                }
                            }

                            _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enISStopping);
                            UpdateLocalWorkstation();
                            // Returns without managing services; launching the updater is the only
                            // follow-up.
                            return;
                        }

                        if (ServiceConfigured())
                        {
                            // The pass runs once per start; nothing here repeats it.
                            ManageServices();
                            return;
                        }

                        // Becomes e.Error in RunWorkerCompleted and is then handled by
                        // HandleOnStartError.
                        throw new Exception("Service is not configured correctly.  Check that your login credentials are entered correctly via the Service Manager Agent.");
                    }
                }
            }
        }

        /// <summary>
        /// Runs after DoWork ends. It acts only on a failed run and does not check for
        /// cancellation.
        /// </summary>
        private void OnBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                HandleOnStartError(e.Error);
            }
        }

        #endregion background events

        #endregion Methods 

        #region Overridden Methods (2) 

        /// <summary>
        /// OnStart event overridden method.
        /// </summary>
        /// <param name="args">Arguments passed to the OnStart event.</param>
        protected override void OnStart(string[] args)
        {
            try
            {
                // Registered first, so exceptions raised later on any thread are logged.
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(OnUnhandledException);

                using (AssemblyInfo assemblyInfo = new AssemblyInfo(System.Reflection.Assembly.GetExecutingAssembly()))
                {
                    // These must be set before the worker starts. LogMessage uses the name and
                    // version, and DoWork builds the work disk path from _executableName and
                    // compares that copy with _productVersion.
                    _executableName = assemblyInfo.ExecutableName;
                    _productName = assemblyInfo.Product;
                    _productVersion = assemblyInfo.FileVersion;
                }

                _backgroundWorker = new BackgroundWorker();
                _backgroundWorker.WorkerSupportsCancellation = true;
                _backgroundWorker.DoWork += new DoWorkEventHandler(OnBackgroundWorker_DoWork);
                _backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnBackgroundWorker_RunWorkerCompleted);
                // Returns immediately, and setup continues on a thread-pool thread.
                _backgroundWorker.RunWorkerAsync();

                if (!_runAsService)
                {
                    // In debug mode this blocks the calling thread indefinitely, so the process
                    // stays alive while the worker runs.
                    Thread.Sleep(Timeout.Infinite);
                }
            }
            catch(Exception ex)
            {
                HandleOnStartError(ex);
            }
        }

        /// <summary>
        /// OnStop event overridden method.
        /// </summary>
        protected override void OnStop()
        {
            // This only requests cancellation. DoWork does not read CancellationPending, so work
            // already running continues. A start that failed early has no worker yet.
            if (_backgroundWorker != null) _backgroundWorker.CancelAsync();

            // Events are disabled and handlers detached before disposal, so no further flag event
            // is handled during teardown.
            if(_fsw != null)
            {
                _fsw.EnableRaisingEvents = false;
                _fsw.Created -= this.OnFileSystemWatcherCreated;
                _fsw.Renamed -= this.OnFileSystemWatcherRenamed;
                _fsw.Deleted -= this.OnFileSystemWatcherDeleted;
                _fsw.Dispose();
                _fsw = null;
            }
            
            if (_interfacePoller != null)
            {
                // Shutdown is reported while the poller still exists, before it is disposed.
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enISShutdown);
                _interfacePoller.Dispose();
                _interfacePoller = null;
            }

            if(_quasaLin != null)
            {
                // Only the reference is dropped here; nothing is disposed.
                _quasaLin = null;
            }

            // Logged last. _cmnDataPath still holds the data disk path if DoWork set it; otherwise
            // it is empty.
            LogMessage(TraceEventType.Stop, _productName + " stopped.");
        }

        /// <summary>
        /// Windows services cleanup method to be called during dispose method 
        /// overridden in the windows services code-behind file.
        /// </summary>
        /// <param name="disposing">Flag indicating if managed resources are being released.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // Releases designer components if any exist, before the base class cleans up.
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion Overridden Methods 

        /// <summary>
        /// Defaults to running under the SCM. Only Program's debug path sets this to false, which
        /// makes OnStart block.
        /// </summary>
        private bool _runAsService = true;
        // to run it like an exe - for debugging
        public bool RunAsService
        {
            // Write-only, and it takes effect only if set before Start or OnStart is called.
            set { _runAsService = value; }
        }

        private string _executableName = String.Empty;
        private string _productName = string.Empty;
        private string _productVersion = string.Empty;
        private string _cmnDataPath = string.Empty;
        private string _cmnPath = string.Empty;
        /// <summary>
        /// Read once when the object is built. It is used for the row filter, the ServiceMgr
        /// settings lookup and the services records.
        /// </summary>
        private string _hostName = Dns.GetHostName();
    }
}
