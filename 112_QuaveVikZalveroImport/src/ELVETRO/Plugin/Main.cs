/*
 * Imports court response files ending in .ECC and applies them to local case records and to
 * submission tracking. Run moves leftover work files back, schedules a one-time folder scan and
 * starts a FileSystemWatcher. Each arriving file goes through ProcessFile, which moves it into the
 * work folder and hands it to ImportFile. ImportFile opens a submission, parses the XML and routes
 * it to the accepted, rejected or receipt handlers, which update records and then move the file to
 * the completed, errors or retry folder. One shared lock serializes file work across the watcher,
 * scan and retry-timer threads, and the retry timer returns parked files to the import folder
 * every minute.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using System.Timers;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using Submissions = QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;

#endregion

namespace QuaveVik.Zalvero.Import.ELVETRO.Plugin
{
    /// <summary>
    ///     Concrete class that handles import logic for ELVETRO messages from Ma Courts
    /// </summary>
    public class Main : IImport, IPlugin
    {
        #region fields

        //Constants
        private const string _ImportPluginId = "MAEACCIMPT";
        private const string _PluginDescription = "Import of MA EACC messages";
        /// <summary>
        /// The same pattern drives the scan in ProcessExistingFiles and the watcher filter set in
        /// Run, so only .ECC files are imported. ImportFile renames each file to &lt;submission
        /// id&gt;.ECC, so a file parked for retry still matches this pattern when the retry timer
        /// moves it back.
        /// </summary>
        private const string _ImportFileSearchPattern = "*.ECC";
        private const double ThePollingInterval = 1;
        /// <summary>
        /// These three retry offsets are combined into one TimeSpan of days, hours and minutes by
        /// IncrementBy. For example, setting MINUTES to 30 and leaving the other two unchanged
        /// would give a next retry 1 hour 30 minutes after the lock was found.
        /// </summary>
        private const int RETRY_INCREMENT_HOURS = 1;      // adjust parameters as needed
        private const int RETRY_INCREMENT_DAYS = 0;       // adjust parameters as needed
        private const int RETRY_INCREMENT_MINUTES = 0;    // adjust parameters as needed

        private string _systemId = string.Empty;
        private string _errorMessage = string.Empty;
        private DBHelper _dbHelper = null;
        private bool _debugMode = false;
        private string _debugFolder = string.Empty;
        private bool _useVB6Logging = false;
        /// <summary>
        /// The five folder fields form the file pipeline. Files arrive in _importFolder and are
        /// moved to _workFolder while being processed. They end in _completedFolder or
        /// _errorsFolder, or, for locked records, in _retryFolder until the retry timer moves them
        /// back to _importFolder.
        /// </summary>
        private string _importFolder = string.Empty;
        private string _workFolder = string.Empty;
        private string _retryFolder = string.Empty;
        private string _completedFolder = string.Empty;
        private string _errorsFolder = string.Empty;
        private string _username = string.Empty;
        private ImportDeliveryMethod _importDeliveryMethod;
        private List<ImportDeliveryMethod> _importDeliveryMethodList;
        /// <summary>
        /// _settings starts as a copy of the static dict, which holds no entries when copied, so
        /// each instance begins with an empty sorted map. Static fields are initialized before any
        /// instance field, so dict already exists here even though it is declared further down.
        /// </summary>
        private SortedDictionary<string, ImportExportSetting> _settings = new SortedDictionary<string, ImportExportSetting>(dict);
        private List<string> _editableSettings;
        /// <summary>
        /// ProcessFile, MoveFile and RenameFile each take this lock. C# lock is re-entrant on the
        /// same thread, so the MoveFile and RenameFile calls made while ProcessFile already holds
        /// it do not block. Calls from the scan and retry timer threads wait until the current file
        /// is finished.
        /// </summary>
        private object _objLock = new object();
        /// <summary>
        /// Holds the watcher built in Run, so the plugin keeps a reference to it for as long as the
        /// plugin exists.
        /// </summary>
        private FileSystemWatcher _fileSystemWatcher;

        /// <summary>
        /// Supplied by Initialize and read by CustomInitialization, so Initialize must run first.
        /// Every data access in this class takes its data file path and logged-in ID from it, and
        /// it also provides the multi-agency flag and the department settings.
        /// </summary>
        private QuasaLin _quasaLin = null;
        /// <summary>
        /// Stays null unless Initialize is called with startInterfacePoller true. Run checks for
        /// null before setting the interface status or starting the poller's timer.
        /// </summary>
        private InterfacePoller _interfacePoller = null;
        /// <summary>
        /// This timer fires only once, because its handler stops it and never restarts it. The
        /// folder scan it drives therefore runs a single time, ten seconds after Run.
        /// </summary>
        private System.Timers.Timer _processExistingFilesTimer;

        private DataDirectionType _dataDirection = DataDirectionType.Import;

        /// <summary>
        /// Created in CustomInitialization for the EACCImport type only. Every import path uses it
        /// to create, tag, fail, succeed or schedule a retry for a submission, so no file can be
        /// processed before Initialize has run.
        /// </summary>
        private SubmissionManager _submissionManager = null;
        private CaseTrakManager _caseTrakManager = null;

        // For retrying records that are locked.
        private System.Timers.Timer _poller = null;
        /// <summary>
        /// Marks the first tick of _poller. That tick comes five seconds after the timer starts and
        /// switches the interval to one minute for all later ticks.
        /// </summary>
        private bool _firstTimerFire = false;

        //Debugging variables
        private bool _debugImportFiles = false;
        /// <summary>
        /// _debugImportFiles and _debugLogFolder are set together by CustomInitialization when the
        /// debug flag file names an existing folder. WriteToDebugFile writes only while
        /// _debugImportFiles is true. It builds paths by plain concatenation with _debugLogFolder,
        /// which is why the folder always keeps a trailing backslash.
        /// </summary>
        private string _debugLogFolder = String.Empty;

        #endregion

        /// <summary>
        /// Raised for errors, lock warnings and completed imports. Each call passes the event type,
        /// the message, a case type and, where known, the case number.
        /// </summary>
        public event SendNotificationEventHandler SendNotification;

        public event ImportResultEventHandler ImportResults;

        #region properties

        /// <summary>
        ///  MA_EACC Plugin ID
        /// </summary>
        public String PluginId
        {
            get { return _ImportPluginId; }
        }

        /// <summary>
        /// MA_EACC Plugin Description
        /// </summary>
        public String Description
        {
            get { return _PluginDescription; }
        }

        /// <summary>
        /// Always Import, because _dataDirection is only assigned at its declaration.
        /// </summary>
        public DataDirectionType DataDirection { get { return _dataDirection; } }

        public String ZalveroSystem
        {
            get { return _systemId; }
            set { _systemId = value; }
        }

        public String ErrorMessage
        {
            get { return _errorMessage; }
        }

        public DBHelper DatabaseHelper
        {
            get { return _dbHelper; }
            set { _dbHelper = value; }
        }

        #endregion
        #region methods

        /// <summary>
        /// Only sets the default system id that ZalveroSystem reports. The folders and the QuasaLin
        /// context arrive through properties and Initialize before Run is called.
        /// </summary>
        public Main()
        {
            _systemId = "RMS";
        }

        /// <summary>
        /// This method is called from the manager (Import Service).  The app.config should set the Zalvero.Rms.Enviroment up; the IA PluginId will be passed in.
        /// </summary>
        public void Initialize(QuasaLin quasaLin)
        {
            // Same as calling the two-argument overload with false. No InterfacePoller is created,
            // so Run skips the interface status update and the poller timer.
            Initialize(quasaLin, false);
        }

        /// <summary>
        /// This method is called from the manager (Import Service).  The app.config should set the Zalvero.Rms.Enviroment up; the IA PluginId will be passed in. 
        /// Use the InterfacePoller if the Initialize call wants this plugin to control starting this Import by setting InterfaceStutus=1 on InterfaceTable
        /// </summary>
        public void Initialize(QuasaLin quasaLin, bool startInterfacePoller)
        {
            // Stored first, because both the InterfacePoller constructor and CustomInitialization
            // read it.
            _quasaLin = quasaLin;

            if (startInterfacePoller)
            {
                // The poller is tagged with the court complaint update interface type and with
                // this assembly's file version. Run later sets its status to Running and starts
                // its timer.
                _interfacePoller = new InterfacePoller(_quasaLin);
                _interfacePoller.InterfaceType = enInterfaceType.enitCourtComplaintUpdate;

                Assembly entryAssembly = Assembly.GetExecutingAssembly();
                using (AssemblyInfo currentAssemblyInfo = new AssemblyInfo(entryAssembly))
                {
                    _interfacePoller.InterfaceVersion = currentAssemblyInfo.FileVersion;
                }
            }

            // Runs for both overloads. It creates the submission and case-tracking managers, reads
            // the debug flag file and starts the retry timer. Retry polling therefore begins as
            // soon as Initialize returns, even before Run.
            CustomInitialization();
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
                // A trailing backslash is added when missing, so "D:\Debug" is stored as
                // "D:\Debug\" and file names can be appended directly.
                _debugFolder = value;
                if (!_debugFolder.EndsWith("\\"))
                {
                    _debugFolder = _debugFolder + "\\";
                }
            }
        }

        public bool UseVB6Logging
        {
            get { return _useVB6Logging; }
            set { _useVB6Logging = value; }
        }

        public ImportDeliveryMethod ImportDeliveryMethod
        {
            get { return _importDeliveryMethod; }
            set { _importDeliveryMethod = value; }
        }

        public List<ImportDeliveryMethod> ImportDeliveryMethodsAvailable
        {
            get { return _importDeliveryMethodList; }
            set { _importDeliveryMethodList = value; }
        }

        public SortedDictionary<string, ImportExportSetting> Settings
        {
            get { return _settings; }
        }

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
        /// Looks the name up in _settings and converts the stored string with
        /// StringHelper.GetValueByType according to the setting's Type, then casts the result to T.
        /// A null or empty name returns a null reference cast to T.
        /// </summary>
        public T GetSetting<T>(string name)
        {
            object value = null;
            if (string.IsNullOrEmpty(name))
            {
                return (T)value;
            }
            ImportExportSetting tmp = new ImportExportSetting();
            _settings.TryGetValue(name, out tmp);
            value = StringHelper.GetValueByType(tmp.Value, tmp.Type);
            return (T)value;
        }

        public void SetSetting(string name, object input)
        {
            // The input is first turned into a string, and a null result becomes an empty string.
            // Only names that already exist in _settings are updated, so SetSetting ignores
            // unknown names and can never add a new setting.
            string set_val = ConvertHelper.Convert2String(input);
            if (set_val == default(string))
            {
                set_val = string.Empty;
            }
            if (_settings.ContainsKey(name))
            {
                ImportExportSetting s;
                _settings.TryGetValue(name, out s);
                // The setting object is updated, removed and added back under the same key, so the
                // sorted map still holds exactly one entry for this name.
                s.Value = set_val;
                _settings.Remove(name);
                _settings.Add(name, s);
            }
        }

        /// <summary>
        /// Moves every file left in the work folder, whatever its extension, back into the watched
        /// folder so it is imported again. Nothing happens unless both folders exist. Run calls
        /// this before the watcher is created, so the later one-time scan, not the watcher, finds
        /// these files.
        /// </summary>
        private void ResetWorkingFiles(string workFolder, string folderToWatch, string submissionId)
        {
            if (Directory.Exists(workFolder) && Directory.Exists(folderToWatch))
            {
                foreach (string workFile in Directory.GetFiles(workFolder))
                {
                    MoveFile(Path.GetFileName(workFile), workFolder, folderToWatch, submissionId);
                }
            }
        }

        /// <summary>
        /// Imports each .ECC file already in the folder, one after another, through ProcessFile. A
        /// missing folder is skipped without any error.
        /// </summary>
        private void ProcessExistingFiles(string folderToWatch)
        {
            if (Directory.Exists(folderToWatch))
            {
                foreach (string file in Directory.GetFiles(folderToWatch, _ImportFileSearchPattern))
                {
                    ProcessFile(file);
                }
            }
        }

        /// <summary>
        /// Created, Changed and Renamed events are handled the same way. One copy can raise several
        /// of these events for the same file. The first call moves the file away, and later calls
        /// end quietly in ProcessFile when File.Move throws FileNotFoundException.
        /// </summary>
        private void OnFileCreated(object sender, FileSystemEventArgs e)
        {
            try
            {
                switch (e.ChangeType)
                {
                    case WatcherChangeTypes.Created:
                    case WatcherChangeTypes.Changed:
                    case WatcherChangeTypes.Renamed:
                        ProcessFile(e.FullPath);
                        break;
                }
            }
            catch (Exception ex)
            {
                // The exception is kept in _errorMessage and reported as a notification instead of
                // being rethrown onto the watcher's event thread.
                _errorMessage = ex.ToString();
                SendNotification(NotificationEventType.Error, ex.ToString(), NotificationCaseType.Arrest, string.Empty, string.Empty);
            }
        }

        private void ProcessFile(string filename)
        {
            // The lock is held for the whole import, including the database updates, so only one
            // file is processed at a time across the watcher, scan and retry threads.
            lock (_objLock)
            {
                try
                {
                    string onlyFileName = string.Empty;

                    WriteToDebugFile("Entering Process File-" + filename, "INFO", "");

                    // Only the bare file name is extracted here. The work copy keeps that name
                    // until ImportFile renames it after the submission id.
                    using (FileHelper filehelper = new FileHelper())
                        onlyFileName = filehelper.GetFileNameFromPath(filename);

                    string workFileName = Path.Combine(_workFolder, onlyFileName);

                    int count = 0;
                    bool filedMoved = false;
                    // Tries the move up to 120 times, pausing 500 ms after each IOException or
                    // UnauthorizedAccessException. A file that its sender is still writing
                    // therefore gets about one minute to be released before the import gives up.
                    while (count < 120)
                    {
                        try
                        {
                            if (!Directory.Exists(_workFolder))
                            {
                                Directory.CreateDirectory(_workFolder);
                            }
                            // An older file of the same name in the work folder is deleted first,
                            // because File.Move throws when the destination already exists.
                            if (File.Exists(workFileName))
                            {
                                File.Delete(workFileName);
                            }

                            File.Move(filename, workFileName);
                            // From here on filename points at the work copy. That copy is what
                            // ImportFile reads, renames and finally moves out of the work folder.
                            filename = workFileName;
                            filedMoved = true;
                            break;
                        }
                        catch (FileNotFoundException)
                        {
                            // The file was already taken by an earlier event or the scan.
                            return;
                        }
                        catch (IOException)
                        {
                            System.Threading.Thread.Sleep(500);
                        }
                        catch (UnauthorizedAccessException)
                        {
                            System.Threading.Thread.Sleep(500);
                        }

                        finally
                        {
                            // The finally block counts every attempt, including the successful one
                            // that ends with break. The FileNotFoundException return also passes
                            // through it, but that return leaves the method entirely.
                            count += 1;
                        }
                    }
                    // ImportFile is only reached after a successful move, so it always starts from
                    // a file inside the work folder.
                    if (filedMoved)
                    {
                        ImportFile(filename);
                    }
                    else
                    {
                        //fail submission
                        string errorMessage = "Failed importing file " + onlyFileName + ": Could not move file to Working folder.";
                        WriteToDebugFile(errorMessage, "ERROR", "");

                        MoveFile(Path.GetFileName(filename), _workFolder, _errorsFolder, string.Empty);
                        SendNotification(NotificationEventType.Error, errorMessage, NotificationCaseType.None, string.Empty, string.Empty);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // Any other failure inside the lock is reported and logged here. The lock is
                    // still released when the lock block ends.
                    SendNotification(NotificationEventType.Error, ex.ToString(), NotificationCaseType.None, string.Empty, string.Empty);
                    WriteToDebugFile("Error in Process File- " + ex.ToString(), "ERROR", "");
                }
            }
        }

        /// <summary>
        /// Moves a file between folders, creating the destination folder if needed and replacing
        /// any file of the same name there, and returns true on success. Transient IO and access
        /// errors are retried up to 120 times, 500 ms apart. A missing source ends the loop at once
        /// without retrying. On failure, the submission named by submissionId is failed with the
        /// last exception text and an error notification is sent.
        /// </summary>
        private bool MoveFile(string filename, string sourceFolder, string destinationFolder, string submissionId)
        {
            lock (_objLock)
            {
                try
                {
                    string sourceFileName = Path.Combine(sourceFolder, filename);
                    string destinationFileName = Path.Combine(destinationFolder, filename);
                    WriteToDebugFile("Entering MoveFile with sourceFileName- " + sourceFileName + " Destination- " + destinationFileName, "INFO", "");

                    int count = 0;
                    bool movedFile = false;
                    string exceptionMessage = string.Empty;

                    while (count < 120)
                    {
                        try
                        {
                            if (!Directory.Exists(destinationFolder))
                            {
                                Directory.CreateDirectory(destinationFolder);
                            }
                            // Deleting the destination first turns the move into an overwrite.
                            // Reprocessing the same submission id therefore replaces an older
                            // completed or error copy.
                            if (File.Exists(destinationFileName)) File.Delete(destinationFileName);
                            if (File.Exists(sourceFileName))
                            {
                                File.Move(sourceFileName, destinationFileName);
                                movedFile = true;
                                break;
                            }
                            else
                            {
                                // A missing source is not retried. The loop breaks with movedFile
                                // still false, and the failure branch below reports it, with an
                                // empty reason when no exception was caught on an earlier attempt.
                                WriteToDebugFile("MoveFile - Error - Source file does not exist - " + sourceFileName, "ERROR", "");
                                break;
                            }
                        }
                        catch (FileNotFoundException exfnfe)
                        {
                            // Only the most recent exception text is kept, prefixed with its
                            // attempt number, and it becomes the Reason in the failure message.
                            exceptionMessage = "Count- " + count.ToString() + " FileNotFoundException- " + exfnfe.ToString();
                            System.Threading.Thread.Sleep(500);
                        }
                        catch (IOException exioe)
                        {
                            exceptionMessage = "Count- " + count.ToString() + " IOException- " + exioe.ToString();
                            System.Threading.Thread.Sleep(500);
                        }
                        catch (UnauthorizedAccessException exuae)
                        {
                            exceptionMessage = "Count- " + count.ToString() + " IOException- " + exuae.ToString();
                            System.Threading.Thread.Sleep(500);
                        }
                        finally
                        {
                            count += 1;
                        }
                    }
                    if (movedFile)
                    {
                        WriteToDebugFile("MoveFile Successful for file " + filename, "INFO", "");
                        return true;
                    }
                    else
                    {
                        //fail submission if passed in
                        string failMessage = "Could not move file " + filename + " from " + sourceFolder + " to " + destinationFolder + " Reason - " + exceptionMessage;
                        // The failure is recorded against the given submission id. Callers that
                        // pass string.Empty, such as Run through ResetWorkingFiles, have no
                        // submission yet.
                        _submissionManager.FailSubmission(submissionId, failMessage, Submissions.SubmissionError.General);
                        SendNotification(NotificationEventType.Error, failMessage, Common.Enumerations.NotificationCaseType.None, string.Empty, string.Empty);
                        WriteToDebugFile("MoveFile Error - " + failMessage, "ERROR", "");
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    SendNotification(NotificationEventType.Error, ex.ToString(), Common.Enumerations.NotificationCaseType.None, string.Empty, string.Empty);
                    WriteToDebugFile("MoveFile Error - " + ex.ToString(), "ERROR", "");
                    return false;
                }
            }
        }

        /// <summary>
        /// Renames a file in place inside originalPath, using the same 120-try, 500 ms retry loop
        /// as MoveFile and replacing any file that already has the new name. Unlike MoveFile, it
        /// does not create the folder, since the folder already holds the file. ImportFile uses it
        /// to give the work copy the name &lt;submission id&gt;.ECC.
        /// </summary>
        private bool RenameFile(string originalPath, string originalFileName, string newFileName, string submissionId)
        {
            lock (_objLock)
            {
                try
                {
                    string sourceFileName = Path.Combine(originalPath, originalFileName);
                    string destinationFileName = Path.Combine(originalPath, newFileName);
                    WriteToDebugFile("Entering RenameFile with sourceFileName- " + sourceFileName + " Destination- " + destinationFileName, "INFO", "");

                    int count = 0;
                    bool movedFile = false;
                    string exceptionMessage = string.Empty;

                    while (count < 120)
                    {
                        try
                        {
                            // Removing an existing target first lets the file take a name that an
                            // earlier copy left behind in the work folder.
                            if (File.Exists(destinationFileName)) File.Delete(destinationFileName);
                            if (File.Exists(sourceFileName))
                            {
                                File.Move(sourceFileName, destinationFileName);
                                movedFile = true;
                                break;
                            }
                            else
                            {
                                WriteToDebugFile("RenameFile - Error - Source file does not exist - " + sourceFileName, "ERROR", "");
                                break;
                            }
                        }
                        catch (FileNotFoundException exfnfe)
                        {
                            exceptionMessage = "Count- " + count.ToString() + " FileNotFoundException- " + exfnfe.ToString();
                            System.Threading.Thread.Sleep(500);
                        }
                        catch (IOException exioe)
                        {
                            exceptionMessage = "Count- " + count.ToString() + " IOException- " + exioe.ToString();
                            System.Threading.Thread.Sleep(500);
                        }
                        catch (UnauthorizedAccessException exuae)
                        {
                            exceptionMessage = "Count- " + count.ToString() + " IOException- " + exuae.ToString();
                            System.Threading.Thread.Sleep(500);
                        }
                        finally
                        {
                            count += 1;
                        }
                    }
                    if (movedFile)
                    {
                        WriteToDebugFile("RenameFile Successful for file " + originalFileName, "INFO", "");
                        return true;
                    }
                    else
                    {
                        //fail submission if passed in
                        string failMessage = "Could not Rename file " + originalFileName + " to " + newFileName + " Reason - " + exceptionMessage;
                        // As in MoveFile, the submission is failed with the last exception text,
                        // and both a notification and a debug entry follow.
                        _submissionManager.FailSubmission(submissionId, failMessage, Submissions.SubmissionError.General);
                        SendNotification(NotificationEventType.Error, failMessage, Common.Enumerations.NotificationCaseType.None, string.Empty, string.Empty);
                        WriteToDebugFile("MoveFile Error - " + failMessage, "ERROR", "");
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    SendNotification(NotificationEventType.Error, ex.ToString(), Common.Enumerations.NotificationCaseType.None, string.Empty, string.Empty);
                    WriteToDebugFile("RenameFile Error - " + ex.ToString(), "ERROR", "");
                    return false;
                }
            }
        }
        #endregion

        /// <summary>
        /// The folder watched for import files
        /// </summary>
        public string ImportFolder
        {
            // Write-only. It sets the folder that Run scans and watches, and the folder that the
            // retry timer returns files to.
            set
            {
                _importFolder = value;
            }
        }

        /// <summary>
        /// Process stage working files
        /// </summary>
        public string WorkFolder
        {
            // Files are processed from this folder. ProcessFile creates it if it is missing before
            // moving a file in.
            get
            {
                return _workFolder;
            }
            set
            {
                _workFolder = value;
            }
        }

        /// <summary>
        /// The retry folder
        /// </summary>
        public string RetryFolder
        {
            // Holds files whose case records were locked, named <submission id>.ECC, until the
            // retry timer moves them back to the import folder.
            get
            {
                return _retryFolder;
            }
            set
            {
                _retryFolder = value;
            }
        }

        /// <summary>
        /// The completed folder
        /// </summary>
        public string CompletedFolder
        {
            // Every successful import ends by moving its file here, replacing any earlier copy
            // with the same submission id name.
            get
            {
                return _completedFolder;
            }
            set
            {
                _completedFolder = value;
            }
        }

        /// <summary>
        /// The errors folder
        /// </summary>
        public string ErrorsFolder
        {
            // Failed imports are moved here from the work folder, normally under their submission
            // id name, so the file matches the failed submission record.
            get
            {
                return _errorsFolder;
            }
            set
            {
                _errorsFolder = value;
            }
        }

        public string Username
        {
            get
            {
                return _username;
            }
            set
            {
                _username = value;
            }
        }

        /// <summary>
        /// Entry point for manual import for Ma Courts Import
        /// </summary>
        public void Run()
        {
            //start the interface poller
            if (_interfacePoller != null)
            {
                // Marks the interface Running and starts its timer before any file handling. Both
                // steps are skipped when Initialize created no poller.
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Running);
                _interfacePoller.StartTimer();
            }

            try
            {
                // Files left in the work folder by an interrupted run go back to the import folder
                // first. No submission id is passed, because none exists for them yet.
                ResetWorkingFiles(_workFolder, _importFolder, string.Empty);

                // The one-time scan fires ten seconds later and imports the .ECC files already
                // present, including the ones just returned from the work folder. The watcher
                // below reports only changes made after it starts.
                StartProcessExistingFilesTimer();

                // Created, Changed and Renamed events all go to OnFileCreated.
                // IncludeSubdirectories keeps its default of false, so only the top import folder
                // is watched.
                FileSystemWatcher fileSystemWatcher = new FileSystemWatcher(_importFolder);
                fileSystemWatcher.Created += new FileSystemEventHandler(OnFileCreated);
                fileSystemWatcher.Changed += new FileSystemEventHandler(OnFileCreated);
                fileSystemWatcher.Renamed += new RenamedEventHandler(OnFileCreated);
                fileSystemWatcher.EnableRaisingEvents = true;

                fileSystemWatcher.Filter = _ImportFileSearchPattern;
                _fileSystemWatcher = fileSystemWatcher;
            }
            catch (Exception ex)
            {
                // A failure while starting up is stored and reported with the Arrest case type;
                // Run does not rethrow it.
                _errorMessage = ex.ToString();
                SendNotification(NotificationEventType.Error, _errorMessage, NotificationCaseType.Arrest, string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// Builds a submission manager restricted to EACCImport submissions and a case-tracking
        /// manager. It then turns on debug logging if the flag file exists, and finally starts the
        /// retry timer.
        /// </summary>
        private void CustomInitialization()
        {
            List<Submissions.SubmissionType> myList = new List<Submissions.SubmissionType>();
            myList.Add(Submissions.SubmissionType.EACCImport);
            _submissionManager = new SubmissionManager(_quasaLin, myList);

            _caseTrakManager = new CaseTrakManager(_quasaLin);

            try
            {
                // The flag file ELVETRO.Debug.on is looked for in the folder that
                // _quasaLin.Disk(1) returns. The whole file content, trimmed, is taken as the
                // debug log folder.
                string debugInfo = System.IO.Path.Combine(_quasaLin.Disk(1), "ELVETRO.Debug.on");
                if (System.IO.File.Exists(debugInfo))
                {
                    string folder = string.Empty;
                    try
                    {
                        folder = System.IO.File.ReadAllText(debugInfo);
                        folder = folder.Trim();
                        // Logging is enabled only when that folder exists. Otherwise an error
                        // notification names the folder it could not find, and debugging stays
                        // off.
                        if (System.IO.Directory.Exists(folder))
                        {
                            _debugImportFiles = true;
                            if (!folder.EndsWith("\\"))
                            {
                                folder = folder + "\\";
                            }
                            _debugLogFolder = folder;
                        }
                        else
                        {
                            SendNotification(NotificationEventType.Error, "ELVETRO Debug file contains non-existant folder-" + folder, NotificationCaseType.None, string.Empty, string.Empty);
                        }
                    }
                    catch (Exception ex)
                    {
                        SendNotification(NotificationEventType.Error, "Unable to read ELVETRO Debug file. Error-" + ex.ToString(), NotificationCaseType.None, string.Empty, string.Empty);
                    }
                }
            }
            catch
            { }

            // The retry timer starts here whatever happened with the debug file, because any
            // failure in the debug block is swallowed by the catch above.
            StartRetryTimer();
        }

        #region Main Methods

        /// <summary>
        /// Creates a submission for the file, renames the work copy after it, then reads and parses
        /// the XML to choose a handler. A FilingStatusCode leads to the accepted or rejected path.
        /// A MessageReceiptMessage document id leads to the receipt path. Anything else fails the
        /// submission. Every failure found in this method, including any exception, fails the
        /// submission, moves the file to the errors folder and sends an error notification.
        /// </summary>
        private void ImportFile(string fullFileName)
        {
            string submissionId = string.Empty;
            string eaccSentToCourt = string.Empty;

            try
            {
                //create submission for this file
                submissionId = _submissionManager.CreateSubmission(Submissions.SubmissionStatus.Success, Submissions.SubmissionType.EACCImport, Submissions.TransactionType.Import, string.Empty, CaseType.None);
                // The submission starts with status Success and type EACCImport. The handlers
                // later either succeed or fail it, and its id becomes the file name.
                WriteToDebugFile("Import File- " + fullFileName + " assigned SubmissionID- " + submissionId, "INFO", "");

                // Rename the import file to include the submission id in the filename
                string newFileName = submissionId + ".ECC";
                // For example, a file IN123.ECC taken for submission 4711 becomes 4711.ECC in the
                // same work folder, and every later move uses that name.
                string filePath = Path.GetDirectoryName(fullFileName);
                RenameFile(filePath, Path.GetFileName(fullFileName), newFileName, submissionId);
                fullFileName = Path.Combine(filePath, newFileName);

                //read entire xml file
                using (QuaveVik.Zalvero.Common.FileHelper fileHelper = new QuaveVik.Zalvero.Common.FileHelper())
                {
                    eaccSentToCourt = fileHelper.ReadFile(fullFileName);
                }
                //write xml to debug file
                WriteToDebugFile(eaccSentToCourt, "XML", submissionId);
                // An empty read never reaches the XML parser; it fails the submission through the
                // else branch below.
                if (eaccSentToCourt != string.Empty)
                {
                    XmlDocument xdoc = new XmlDocument();
                    // Setting XmlResolver to null stops LoadXml from resolving external DTDs or
                    // entities referenced by the court file.
                    xdoc.XmlResolver = null;
                    xdoc.LoadXml(eaccSentToCourt);
                    XmlNamespaceManager nsmanager = new XmlNamespaceManager(xdoc.NameTable);

                    // These prefixes must match those used in every XPath in this class.
                    // SelectSingleNode resolves a prefix only through this manager, so a missing
                    // or misspelled prefix makes the query throw instead of returning null.
                    nsmanager.AddNamespace("dcjis", "http://www.xfact.com/schemas/eopss/dcjis/1.0");
                    nsmanager.AddNamespace("ijisniem", "http://www.maximus.com/justice/IJISBroker/XSD/NIEM/");
                    nsmanager.AddNamespace("nc", "http://niem.gov/niem/niem-core/2.0");
                    nsmanager.AddNamespace("reviewcb", "urn:oasis:names:tc:legalxml-courtfiling:schema:xsd:ReviewFilingCallbackMessage-4.0");
                    nsmanager.AddNamespace("j", "http://niem.gov/niem/domains/jxdm/4.0");
                    nsmanager.AddNamespace("ecf", "urn:oasis:names:tc:legalxml-courtfiling:schema:xsd:CommonTypes-4.0");
                    nsmanager.AddNamespace("criminalcase", "urn:oasis:names:tc:legalxml-courtfiling:schema:xsd:CriminalCase-4.0");
                    nsmanager.AddNamespace("messagereceipt", "urn:oasis:names:tc:legalxml-courtfiling:schema:xsd:MessageReceiptMessage-4.0");

                    // In multi-agency mode, the submission is tagged with the troop and barracks
                    // of the arrest or warrant named by the case number, chosen by its AR or WA
                    // suffix. A lookup that finds no record leaves the submission unchanged. Any
                    // exception here is only logged, so the import continues.
                    if (_quasaLin != null && _quasaLin.MultiAgencyIsActivated())
                    {
                        //We need to update the Sumission/Sent info.

                        string troop = string.Empty;
                        string barracks = string.Empty;
                        string caseNum = string.Empty;

                        try
                        {
                            XmlNode caseNode = xdoc.SelectSingleNode("/dcjis:DataExchange/dcjis:ResponseTransaction/dcjis:ResponseBody/ijisniem:ECF_4_01/reviewcb:ReviewFilingCallbackMessage/criminalcase:CriminalCase/ijisniem:CaseAugmentation/ijisniem:CaseID-Source", nsmanager);

                            if (caseNode != null)
                            {
                                caseNum = caseNode.InnerText.ToString();

                                if (!string.IsNullOrEmpty(caseNum))
                                {
                                    if (caseNum.EndsWith("AR"))
                                    {
                                        using (ArrestDALC arrDalc = new ArrestDALC(_quasaLin.DataFilePath("ARREST"), _quasaLin.LoggedInID,
                                                                                true, BtrFileMode.Normal, -1, " "))
                                        {
                                            Arrest tmpArrest = new Arrest();
                                            tmpArrest.tClearRec();
                                            tmpArrest.ArrestNum = caseNum;

                                            arrDalc.GetEqual(ref tmpArrest);

                                            // Troop and barracks are copied, trimmed, only when
                                            // GetEqual found the record.
                                            if (arrDalc.LastStatus == BtrStatus.NoError)
                                            {
                                                troop = tmpArrest.Troop.Trim();
                                                barracks = tmpArrest.Barracks.Trim();

                                                _submissionManager.UpdateSubmissionCaseNumberTroopAndBarracks(submissionId, caseNum, troop, barracks);
                                            }

                                            if (arrDalc != null)
                                            {
                                                if (arrDalc.FileIsOpen)
                                                {
                                                    arrDalc.CloseFile();
                                                }
                                                arrDalc.Dispose();
                                            }
                                        }
                                    }
                                    else if (caseNum.EndsWith("WA"))
                                    {
                                        using (WarrantDALC warDalc = new WarrantDALC(_quasaLin.DataFilePath("WARRANT"), _quasaLin.LoggedInID,
                                                                                true, BtrFileMode.Normal, -1, " "))
                                        {
                                            Warrant tmpWarrant = new Warrant();
                                            tmpWarrant.tClearRec();
                                            tmpWarrant.WarrantNum = caseNum;

                                            warDalc.GetEqual(ref tmpWarrant);

                                            if (warDalc.LastStatus == BtrStatus.NoError)
                                            {
                                                troop = tmpWarrant.Troop.Trim();
                                                barracks = tmpWarrant.Barracks.Trim();

                                                _submissionManager.UpdateSubmissionCaseNumberTroopAndBarracks(submissionId, caseNum, troop, barracks);
                                            }

                                            if (warDalc != null)
                                            {
                                                if (warDalc.FileIsOpen)
                                                {
                                                    warDalc.CloseFile();
                                                }
                                                warDalc.Dispose();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception mae)
                        {
                            string mes2 = "Multi-Agency System InportFile : " + mae.ToString();
                            WriteToDebugFile(mes2, "ERROR", "");
                        }
                    }


                    // The filing status decides the path. The comparison is case-insensitive
                    // through ToUpper, and PARTIALLY ACCEPTED is handled exactly like ACCEPTED.
                    XmlNode statusNode = xdoc.SelectSingleNode("/dcjis:DataExchange/dcjis:ResponseTransaction/dcjis:ResponseBody/ijisniem:ECF_4_01/reviewcb:ReviewFilingCallbackMessage/ecf:FilingStatus/ecf:FilingStatusCode", nsmanager);
                    if (statusNode != null)
                    {
                        switch (statusNode.InnerText.ToUpper())
                        {
                            case "ACCEPTED":
                            case "PARTIALLY ACCEPTED":
                                ProcessAcceptedTransaction(xdoc, nsmanager, fullFileName, submissionId);
                                break;
                            case "REJECTED":
                                ProcessRejectedTransaction(xdoc, nsmanager, fullFileName, submissionId);
                                break;
                            default:
                                // Any other status fails this import submission and moves the file
                                // to the errors folder, quoting the unrecognised status in the
                                // message.
                                string statusReceived = "StatusNode value not currently implemented--" + statusNode.InnerText.ToString() + " in file--" + fullFileName;
                                _submissionManager.FailSubmission(submissionId, statusReceived, Submissions.SubmissionError.General);
                                MoveFile(Path.GetFileName(fullFileName), _workFolder, _errorsFolder, submissionId);
                                SendNotification(NotificationEventType.Error, statusReceived, Common.Enumerations.NotificationCaseType.None, string.Empty, string.Empty);
                                WriteToDebugFile(statusReceived, "ERROR", "");
                                break;
                        }
                    }
                    else
                    {
                        // With no filing status, the file is treated as a message receipt if it
                        // carries a document identification id. ProcessReceivedTransaction reads
                        // that same node again.
                        XmlNode docIDNode = xdoc.SelectSingleNode("/dcjis:DataExchange/dcjis:ResponseTransaction/dcjis:ResponseBody/ijisniem:ECF_4_01/messagereceipt:MessageReceiptMessage/nc:DocumentIdentification/nc:IdentificationID", nsmanager);

                        if (docIDNode != null)
                            ProcessReceivedTransaction(xdoc, nsmanager, fullFileName, submissionId);
                        else
                        {
                            string unknown = "Unable to determine the type of response received.";
                            _submissionManager.FailSubmission(submissionId, unknown, Submissions.SubmissionError.General);
                            MoveFile(Path.GetFileName(fullFileName), _workFolder, _errorsFolder, submissionId);
                            SendNotification(NotificationEventType.Error, unknown, Common.Enumerations.NotificationCaseType.None, string.Empty, string.Empty);
                            WriteToDebugFile(unknown, "ERROR", "");
                        }
                    }
                }
                else
                {
                    string unableToRead = "Unable to read file received from the court for processing.";
                    _submissionManager.FailSubmission(submissionId, unableToRead, Submissions.SubmissionError.General);
                    MoveFile(Path.GetFileName(fullFileName), _workFolder, _errorsFolder, submissionId);
                    SendNotification(NotificationEventType.Error, unableToRead, Common.Enumerations.NotificationCaseType.None, string.Empty, string.Empty);
                    WriteToDebugFile(unableToRead, "ERROR", "");
                }
            }
            catch (Exception ex)
            {
                // Any exception from the steps above ends here, including XML parse errors. The
                // file is moved under its current name, which after a successful rename is the
                // submission id name.
                _submissionManager.FailSubmission(submissionId, ex.ToString(), Submissions.SubmissionError.General);
                MoveFile(Path.GetFileName(fullFileName), _workFolder, _errorsFolder, submissionId);
                SendNotification(NotificationEventType.Error, ex.ToString(), Common.Enumerations.NotificationCaseType.None, string.Empty, string.Empty);
                WriteToDebugFile(ex.ToString(), "ERROR", "");
            }
        }

        /// <summary>
        /// Handles a message receipt. The case number is the last '/'-separated part of the
        /// document identification id. The newest submitted EACCComplaint export submission for
        /// that case becomes Committed when the error code is "0", and is failed otherwise. The
        /// import submission succeeds whenever an export submission is found, and the file goes to
        /// the completed folder. A missing id node, an empty case number or no matching export each
        /// fail the import and send the file to the errors folder.
        /// </summary>
        private void ProcessReceivedTransaction(XmlDocument xdoc, XmlNamespaceManager nsManager, string fullFileName, string submissionID)
        {
            string caseNumber = string.Empty;
            string resultCode = string.Empty;
            string resultText = string.Empty;
            string exportSubmissionID = string.Empty;
            WriteToDebugFile("ProcessReceivedTransaction for " + fullFileName, "INFO", "");
            XmlNode caseNode = xdoc.SelectSingleNode("/dcjis:DataExchange/dcjis:ResponseTransaction/dcjis:ResponseBody/ijisniem:ECF_4_01/messagereceipt:MessageReceiptMessage/nc:DocumentIdentification/nc:IdentificationID", nsManager);

            if (caseNode != null)
            {
                // For example, an id "A/B/1234AR" splits into three parts and GetUpperBound(0) is
                // 2, so the case number is "1234AR". An id without slashes is used whole. A
                // trailing slash gives an empty case number, which fails below.
                string[] fileComponents = caseNode.InnerText.Split(new char[] { '/' });
                caseNumber = fileComponents[fileComponents.GetUpperBound(0)];

                // The case number is recorded on the import submission before any check, so it is
                // kept even when a later step fails the submission.
                _submissionManager.UpdateSubmissionCaseNumber(submissionID, caseNumber);

                XmlNode resultCodeNode = xdoc.SelectSingleNode("/dcjis:DataExchange/dcjis:ResponseTransaction/dcjis:ResponseBody/ijisniem:ECF_4_01/messagereceipt:MessageReceiptMessage/ecf:Error/ecf:ErrorCode", nsManager);
                XmlNode resultCodeTextNode = xdoc.SelectSingleNode("/dcjis:DataExchange/dcjis:ResponseTransaction/dcjis:ResponseBody/ijisniem:ECF_4_01/messagereceipt:MessageReceiptMessage/ecf:Error/ecf:ErrorText", nsManager);
                // Both error nodes are optional. A missing ErrorCode leaves resultCode empty,
                // which is not "0", so it counts as a failure below.
                if (resultCodeNode != null)
                {
                    resultCode = resultCodeNode.InnerText;
                }
                if (resultCodeTextNode != null)
                {
                    resultText = resultCodeTextNode.InnerText;
                }


                if (!String.IsNullOrEmpty(caseNumber))
                {
                    CaseType caseNumType = CaseType.None;
                    using (CaseNumberManager mgr = new CaseNumberManager(_quasaLin))
                    {
                        // The case type is derived from the case number itself and narrows the
                        // search for the export submission.
                        caseNumType = mgr.GetCaseType(caseNumber);
                    }
                    List<Submit> submits = _submissionManager.GetCaseStatusSubmissionRecords(caseNumber, caseNumType, Submissions.SubmissionType.EACCComplaint, Submissions.TransactionType.Submission, Submissions.SubmissionStatus.Submitted);

                    if (submits.Count >= 1)
                    {
                        // When several submitted export submissions exist, only the last one in
                        // the returned list is updated.
                        exportSubmissionID = submits[submits.Count - 1].SubmissionId;
                        //for any resultcode greater than zero, the transaction failed, so mark it in the submission
                        if (resultCode == "0")
                        {
                            _submissionManager.SetSubmissionStatus(exportSubmissionID, Submissions.SubmissionStatus.Committed);
                            WriteToDebugFile("ReceivedTransaction succeeded for " + caseNumber, "INFO", "");
                        }
                        else
                        {
                            string errorMessage = string.Empty;
                            if (string.IsNullOrEmpty(resultCode))
                            {
                                errorMessage = "Unable to find an Error Node in the Message Receipt Message for Case: " + caseNumber;
                            }
                            else
                            {
                                errorMessage = "Error Code Returned from State Court System: " + resultCode + " Error Description: " + resultText;
                            }

                            // The failure is recorded on the export submission with
                            // SubmissionError.InvalidFieldValue. The import submission for this
                            // file is still marked succeeded below.
                            _submissionManager.FailSubmission(exportSubmissionID, errorMessage, Submissions.SubmissionError.InvalidFieldValue);
                            WriteToDebugFile("ReceivedTransaction failed - Error - " + errorMessage, "ERROR", "");
                        }

                        string completionMessage = "Successfully imported ELVETRO Transaction information from file--" + fullFileName;
                        _submissionManager.SucceedSubmission(submissionID);
                        MoveFile(Path.GetFileName(fullFileName), _workFolder, _completedFolder, submissionID);
                        SendNotification(NotificationEventType.Information, completionMessage, NotificationCaseType.None, caseNumber, string.Empty);
                    }
                    else
                    {
                        string errorMessage = "Unable to find the submitted export submission record for case: " + caseNumber;
                        _submissionManager.FailSubmission(submissionID, errorMessage, Submissions.SubmissionError.General);
                        MoveFile(Path.GetFileName(fullFileName), _workFolder, _errorsFolder, submissionID);
                        SendNotification(NotificationEventType.Error, errorMessage, Common.Enumerations.NotificationCaseType.None, string.Empty, string.Empty);
                        WriteToDebugFile("ReceivedTransaction failed - Error - " + errorMessage, "ERROR", "");
                    }
                }
                else
                {
                    string unableToRead = "Unable to find a Case Number in the response sent back from the State Court System in file: " + fullFileName;
                    _submissionManager.FailSubmission(submissionID, unableToRead, Submissions.SubmissionError.General);
                    MoveFile(Path.GetFileName(fullFileName), _workFolder, _errorsFolder, submissionID);
                    SendNotification(NotificationEventType.Error, unableToRead, Common.Enumerations.NotificationCaseType.None, string.Empty, string.Empty);
                    WriteToDebugFile("ReceivedTransaction failed - Error - " + unableToRead, "ERROR", "");
                }
            }
            else
            {
                string unableDetermine = "Unable to determine the type of received transaction returned from the court.";
                _submissionManager.FailSubmission(submissionID, unableDetermine, Submissions.SubmissionError.General);
                MoveFile(Path.GetFileName(fullFileName), _workFolder, _errorsFolder, submissionID);
                SendNotification(NotificationEventType.Error, unableDetermine, Common.Enumerations.NotificationCaseType.None, string.Empty, string.Empty);
                WriteToDebugFile("ReceivedTransaction failed - Error - " + unableDetermine, "ERROR", "");
            }
        }

        /// <summary>
        /// Reads the case number from CaseID-Source and dispatches on its suffix: AR goes to
        /// ProcessRejectedArrest, WA to ProcessRejectedWarrant, and anything else fails the
        /// submission. A RecordLockedException from either handler schedules a retry instead of
        /// failing; if no retry can be set, the submission is failed. Any other exception fails the
        /// submission and moves the file to the errors folder.
        /// </summary>
        private void ProcessRejectedTransaction(XmlDocument xdoc, XmlNamespaceManager nsManager, string fullFileName, string submissionID)
        {
            WriteToDebugFile("Entering ProcessRejectedTransaction for file - " + fullFileName, "INFO", "");
            string caseNumber = string.Empty;

            try
            {
                XmlNode caseNode = xdoc.SelectSingleNode("/dcjis:DataExchange/dcjis:ResponseTransaction/dcjis:ResponseBody/ijisniem:ECF_4_01/reviewcb:ReviewFilingCallbackMessage/criminalcase:CriminalCase/ijisniem:CaseAugmentation/ijisniem:CaseID-Source", nsManager);

                if (caseNode != null)
                {
                    caseNumber = caseNode.InnerText.ToString();
                }
                else
                {
                    string unableToFind = "Unable to find CaseID-Source node for Case Number in file--" + fullFileName;
                    _submissionManager.FailSubmission(submissionID, unableToFind, Submissions.SubmissionError.General);
                    MoveFile(Path.GetFileName(fullFileName), _workFolder, _errorsFolder, submissionID);
                    SendNotification(NotificationEventType.Error, unableToFind, Common.Enumerations.NotificationCaseType.None, string.Empty, string.Empty);
                    WriteToDebugFile("ProcessRejectedTransaction - Error- " + unableToFind, "ERROR", "");
                    return;
                }

                if (caseNumber.EndsWith("AR"))
                {
                    ProcessRejectedArrest(xdoc, caseNumber, nsManager, fullFileName, submissionID);
                }
                else if (caseNumber.EndsWith("WA"))
                {
                    ProcessRejectedWarrant(xdoc, caseNumber, nsManager, fullFileName, submissionID);
                }
                else
                {
                    string wrongCase = "Case Type not supported for Case Number--" + caseNumber;
                    _submissionManager.FailSubmission(submissionID, wrongCase, Submissions.SubmissionError.General);
                    MoveFile(Path.GetFileName(fullFileName), _workFolder, _errorsFolder, submissionID);
                    SendNotification(NotificationEventType.Error, wrongCase, Common.Enumerations.NotificationCaseType.None, string.Empty, string.Empty);
                    WriteToDebugFile("ProcessRejectedTransaction - Error- " + wrongCase + " in file " + fullFileName, "ERROR", "");
                }
            }
            catch (RecordLockedException rlex)
            {
                // Only a non-empty case number is saved on the submission. The retry itself is
                // keyed by the submission id.
                if (caseNumber != string.Empty)
                {
                    _submissionManager.UpdateSubmissionCaseNumber(submissionID, caseNumber);
                }

                string retryDate = string.Empty;
                string retryTime = string.Empty;

                // With RETRY_INCREMENT_DAYS 0, HOURS 1 and MINUTES 0, the next attempt is
                // scheduled one hour from now, as a Zalvero date and time pair.
                ZALVERODateTimeIncrementBy(RETRY_INCREMENT_DAYS, RETRY_INCREMENT_HOURS, RETRY_INCREMENT_MINUTES, ref retryDate, ref retryTime); // 1 hrs from now

                string retryCycle = string.Empty;

                // The retry path is taken only when SetRetrySubmission succeeds and returns a
                // cycle value. That value is shown as the attempt number in the warning.
                if (_submissionManager.SetRetrySubmission(submissionID, retryTime, retryDate, ref retryCycle) && retryCycle != null)
                {
                    string retryExceptionMessage = caseNumber + " is locked.  Next retry (attempt # " + retryCycle + ") on " + retryDate + " at " + retryTime;

                    // The file is already named <submission id>.ECC, which is the name
                    // pollerTimer_Elapsed looks for in the retry folder.
                    MoveFile(Path.GetFileName(fullFileName), _workFolder, _retryFolder, submissionID);

                    SendNotification(NotificationEventType.Warning, retryExceptionMessage, NotificationCaseType.Arrest, caseNumber, string.Empty);
                }
                else
                {
                    // When no retry can be scheduled, the failure text keeps the lock message and
                    // the ID of the lock holder taken from the exception.
                    string retryFailMessage = "Error while importing file: " + fullFileName + " Failed to proceed with retry attempt. " + rlex.ToString() + " by user : " + rlex.LockedByID;
                    _submissionManager.FailSubmission(submissionID, retryFailMessage, Submissions.SubmissionError.General);

                    MoveFile(Path.GetFileName(fullFileName), _workFolder, _errorsFolder, submissionID);

                    SendNotification(NotificationEventType.Error, retryFailMessage, NotificationCaseType.Arrest, caseNumber, string.Empty);
                }
            }
            catch (Exception ex)
            {
                string errorMsg = "Exception raised in ProcessRejectedTransaction--" + ex.ToString();
                _submissionManager.FailSubmission(submissionID, errorMsg, Submissions.SubmissionError.General);
                MoveFile(Path.GetFileName(fullFileName), _workFolder, _errorsFolder, submissionID);
                SendNotification(NotificationEventType.Error, errorMsg, Common.Enumerations.NotificationCaseType.None, string.Empty, string.Empty);
                WriteToDebugFile("ProcessRejectedTransaction - Error- " + errorMsg + " in file " + fullFileName, "ERROR", "");
            }
        }

        /// <summary>
        /// Has the same structure as ProcessRejectedTransaction. The CaseID-Source suffix picks
        /// ProcessAcceptedArrest or ProcessAcceptedWarrant. A RecordLockedException from either
        /// becomes a retry one hour later with the file parked in the retry folder. Other failures
        /// fail the submission and move the file to the errors folder.
        /// </summary>
        private void ProcessAcceptedTransaction(XmlDocument xdoc, XmlNamespaceManager nsManager, string fullFileName, string submissionID)
        {
            string caseNumber = string.Empty;

            WriteToDebugFile("Entering ProcessAcceptedTransaction for file- " + fullFileName, "INFO", "");

            try
            {
                XmlNode caseNode = xdoc.SelectSingleNode("/dcjis:DataExchange/dcjis:ResponseTransaction/dcjis:ResponseBody/ijisniem:ECF_4_01/reviewcb:ReviewFilingCallbackMessage/criminalcase:CriminalCase/ijisniem:CaseAugmentation/ijisniem:CaseID-Source", nsManager);
                if (caseNode != null)
                {
                    caseNumber = caseNode.InnerText.ToString();
                }
                else
                {
                    string unableToFind = "Unable to find CaseID-Source node for Case Number in file--" + fullFileName;
                    _submissionManager.FailSubmission(submissionID, unableToFind, Submissions.SubmissionError.General);
                    MoveFile(Path.GetFileName(fullFileName), _workFolder, _errorsFolder, submissionID);
                    SendNotification(NotificationEventType.Error, unableToFind, Common.Enumerations.NotificationCaseType.None, string.Empty, string.Empty);
                    WriteToDebugFile("ProcessAcceptedTransaction error - " + unableToFind, "ERROR", "");
                    return;
                }

                if (caseNumber.EndsWith("AR"))
                {
                    ProcessAcceptedArrest(xdoc, caseNumber, nsManager, fullFileName, submissionID);
                }
                else if (caseNumber.EndsWith("WA"))
                {
                    ProcessAcceptedWarrant(xdoc, caseNumber, nsManager, fullFileName, submissionID);
                }
                else
                {
                    string cType = "Case Type not supported for Case Number--" + caseNumber;
                    _submissionManager.FailSubmission(submissionID, cType, Submissions.SubmissionError.General);
                    MoveFile(Path.GetFileName(fullFileName), _workFolder, _errorsFolder, submissionID);
                    SendNotification(NotificationEventType.Error, cType, Common.Enumerations.NotificationCaseType.None, string.Empty, string.Empty);
                    WriteToDebugFile("ProcessAcceptedTransaction error - " + cType + " in file- " + fullFileName, "ERROR", "");
                }
            }
            catch (RecordLockedException rlex)
            {
                // Same retry handling as the rejected path. A locked record on an accepted filing
                // waits in the retry folder and later comes back through the import folder, where
                // it is imported again under a new submission.
                if (caseNumber != string.Empty)
                {
                    _submissionManager.UpdateSubmissionCaseNumber(submissionID, caseNumber);
                }

                string retryDate = string.Empty;
                string retryTime = string.Empty;

                ZALVERODateTimeIncrementBy(RETRY_INCREMENT_DAYS, RETRY_INCREMENT_HOURS, RETRY_INCREMENT_MINUTES, ref retryDate, ref retryTime); // 1 hrs from now

                string retryCycle = string.Empty;

                if (_submissionManager.SetRetrySubmission(submissionID, retryTime, retryDate, ref retryCycle) && retryCycle != null)
                {
                    string retryExceptionMessage = caseNumber + " is locked.  Next retry (attempt # " + retryCycle + ") on " + retryDate + " at " + retryTime;

                    MoveFile(Path.GetFileName(fullFileName), _workFolder, _retryFolder, submissionID);

                    SendNotification(NotificationEventType.Warning, retryExceptionMessage, NotificationCaseType.Arrest, caseNumber, string.Empty);
                }
                else
                {
                    string retryFailMessage = "Error while importing file: " + fullFileName + " Failed to proceed with retry attempt. " + rlex.ToString() + " by user : " + rlex.LockedByID;
                    _submissionManager.FailSubmission(submissionID, retryFailMessage, Submissions.SubmissionError.General);

                    MoveFile(Path.GetFileName(fullFileName), _workFolder, _errorsFolder, submissionID);

                    SendNotification(NotificationEventType.Error, retryFailMessage, NotificationCaseType.Arrest, caseNumber, string.Empty);
                }
            }
            catch (Exception ex)
            {
                string errorMsg = "Exception raised in ProcessAcceptedTransaction--" + ex.ToString();
                _submissionManager.FailSubmission(submissionID, errorMsg, Submissions.SubmissionError.General);
                MoveFile(Path.GetFileName(fullFileName), _workFolder, _errorsFolder, submissionID);
                SendNotification(NotificationEventType.Error, errorMsg, Common.Enumerations.NotificationCaseType.None, string.Empty, string.Empty);
                WriteToDebugFile("ProcessAcceptedTransaction error - " + errorMsg + " in file- " + fullFileName, "ERROR", "");
            }
        }

        /// <summary>
        /// Applies a rejected filing to an arrest case. It stops if CASETRAK has any row with
        /// action "C" for the case. When the response carries a docket number, it locks the docket
        /// row for offense 1, stops again if an action "D" row exists, and saves the docket number
        /// with the court code and description appended to the sentence. The arrest record itself
        /// is not changed. It then updates the export submission, succeeds the import and moves the
        /// file to completed.
        /// </summary>
        private void ProcessRejectedArrest(XmlDocument xdoc, string caseNumber, XmlNamespaceManager nsManager, string fullFileName, string submissionID)
        {
            // The import submission is tagged with this case and the Arrest type before any lock
            // check, so a later retry or failure still shows which case it belongs to.
            _submissionManager.UpdateSubmissionCaseNumberAndType(submissionID, caseNumber, CaseType.Arrest);

            WriteToDebugFile("Entering ProcessRejectedArrest for case- " + caseNumber + " for file- " + fullFileName, "INFO", "");
            List<Casetrak> caseTrak = GetCaseTrakList(caseNumber, "C");

            if (caseTrak.Count > 0)
            {
                WriteToDebugFile("ProcessRejectedArrest - Error- Record is locked by Court-Only for Case Number--" + caseNumber + " by " + caseTrak[0].ID, "ERROR", "");
                // This exception propagates to ProcessRejectedTransaction, which turns it into a
                // retry one hour later rather than a failure.
                throw new RecordLockedException("Record is locked by Court-Only for Case Number--" + caseNumber, caseTrak[0].ID, caseTrak[0].ControlNum, 0);
            }

            string courtDocketNumber = string.Empty;
            string courtDocketCode = string.Empty;
            string courtDocketCodeDesc = string.Empty;
            XmlNode docketNumberNode = xdoc.SelectSingleNode("/dcjis:DataExchange/dcjis:ResponseTransaction/dcjis:ResponseBody/ijisniem:ECF_4_01/reviewcb:ReviewFilingCallbackMessage/criminalcase:CriminalCase/nc:CaseDocketID", nsManager);
            XmlNode docketCodeNode = xdoc.SelectSingleNode("/dcjis:DataExchange/dcjis:ResponseTransaction/dcjis:ResponseBody/ijisniem:ECF_4_01/reviewcb:ReviewFilingCallbackMessage/criminalcase:CriminalCase/ijisniem:CaseAugmentation/ijisniem:CaseDocketCodeText", nsManager);
            XmlNode docketDescNode = xdoc.SelectSingleNode("/dcjis:DataExchange/dcjis:ResponseTransaction/dcjis:ResponseBody/ijisniem:ECF_4_01/reviewcb:ReviewFilingCallbackMessage/criminalcase:CriminalCase/ijisniem:CaseAugmentation/ijisniem:CaseDocketCodeDescriptionText", nsManager);
            XmlNode updatedDateNode = xdoc.SelectSingleNode("/dcjis:DataExchange/dcjis:ResponseTransaction/dcjis:ResponseBody/ijisniem:ECF_4_01/reviewcb:ReviewFilingCallbackMessage/ecf:ReviewedLeadDocument/ecf:DocumentRendition/ecf:DocumentRenditionMetadata/nc:DocumentEffectiveDate/nc:Date", nsManager);

            string offenseID = "1"; //hard coded for ELVETRO; if we support multiple offense cases in MA, we will need to change.
            string upDate = string.Empty;

            if (updatedDateNode != null)
            {
                upDate = updatedDateNode.InnerText;
                // Dashes are removed from the court date, so a yyyy-MM-dd value becomes yyyyMMdd.
                upDate = upDate.Replace("-", "");
            }
            if (docketNumberNode != null)
                courtDocketNumber = docketNumberNode.InnerText;
            if (docketCodeNode != null)
                courtDocketCode = docketCodeNode.InnerText;
            if (docketDescNode != null)
                courtDocketCodeDesc = docketDescNode.InnerText;

            // Without a docket number in the response, the docket file is not opened at all, and
            // the method goes straight to the submission updates.
            if (!string.IsNullOrEmpty(courtDocketNumber))
            {
                using (DocketDALC docDalc = new DocketDALC(_quasaLin.DataFilePath("DOCKET"), _quasaLin.LoggedInID,
                    true, BtrFileMode.Normal, -1, " "))
                {
                    Docket tmpDocket = new Docket();
                    tmpDocket.Casenum = caseNumber;
                    tmpDocket.OffenseNum = offenseID;
                    try
                    {
                        // The docket row is locked before the action "D" check and before the
                        // read, and it is unlocked only after a successful save. A lock conflict
                        // is rethrown with the case number added, so the retry message can name
                        // the case.
                        docDalc.LockSingleRecord(ref tmpDocket, 0);
                    }
                    catch (RecordLockedException rle)
                    {
                        WriteToDebugFile("ProcessRejectedArrest - Error - Docket record locked for case " + caseNumber, "ERROR", "");
                        rle.CaseNumber = caseNumber;
                        throw rle;
                    }
                    caseTrak = GetCaseTrakList(caseNumber, "D");

                    if (caseTrak.Count > 0)
                    {
                        WriteToDebugFile("ProcessRejectedArrest - Error - Case Track shows record is downloaded for case " + caseNumber, "ERROR", "");
                        throw new RecordLockedException("Record is Downloaded", caseTrak[0].ID, caseTrak[0].ControlNum, 1);
                    }

                    // The record is cleared and its two key fields set again before Get reads the
                    // stored row. The docket number is then replaced, and the court code and
                    // description are appended to whatever sentence text was stored.
                    tmpDocket.tClearRec();
                    tmpDocket.Casenum = caseNumber;
                    tmpDocket.OffenseNum = offenseID;
                    docDalc.Get(ref tmpDocket);
                    tmpDocket.DocketNum = courtDocketNumber;
                    tmpDocket.Sentence = tmpDocket.Sentence.Trim() + " Docket Code Returned from EACC: " + courtDocketCode + " Docket Code Desc: " + courtDocketCodeDesc;

                    // A failed save throws a plain Exception, which ProcessRejectedTransaction
                    // reports as a failure, not a retry.
                    if (!docDalc.InsertOrUpdate(tmpDocket))
                    {
                        WriteToDebugFile("ProcessRejectedArrest - Error - Could not save Docket record for '" + caseNumber + "', offense # " + offenseID + ".", "ERROR", "");
                        throw new Exception("Could not save Docket record for '" + caseNumber + "', offense # " + offenseID + ".");
                    }

                    docDalc.UnlockSingleRecord();
                }
            }
            // Moves the newest export submission for the case from Committed to Success. If none
            // is Committed, nothing changes.
            UpdateExportSubmissionRecord(caseNumber, Submissions.SubmissionStatus.Committed, Submissions.SubmissionStatus.Success);
            string completedMessage = "Successfully imported ELVETRO Rejected Arrest information from file--" + fullFileName;
            _submissionManager.SucceedSubmission(submissionID);
            MoveFile(Path.GetFileName(fullFileName), _workFolder, _completedFolder, submissionID);
            SendNotification(NotificationEventType.Information, completedMessage, Common.Enumerations.NotificationCaseType.Arrest, caseNumber, string.Empty);
            WriteToDebugFile("ProcessRejectedArrest - " + completedMessage, "INFO", "");
        }

        /// <summary>
        /// Applies a rejected filing to a warrant case. Unlike the arrest path, it locks the
        /// warrant record first, then runs the action "C" check, the offense 1 docket update and
        /// the action "D" check, storing only the docket number. A docket code of NPC, or a
        /// description containing "No probable cause found", sets the warrant status code to "E"
        /// with the court date. The warrant is saved even when nothing was changed.
        /// </summary>
        private void ProcessRejectedWarrant(XmlDocument xdoc, string caseNumber, XmlNamespaceManager nsManager, string fullFileName, string submissionID)
        {
            _submissionManager.UpdateSubmissionCaseNumberAndType(submissionID, caseNumber, CaseType.Warrant);
            WriteToDebugFile("Entering ProcessRejectedWarrant for case- " + caseNumber + " with file- " + fullFileName, "INFO", "");
            using (WarrantDALC warDalc = new WarrantDALC(_quasaLin.DataFilePath("WARRANT"), _quasaLin.LoggedInID,
                                                true, BtrFileMode.Normal, -1, " "))
            {
                Warrant tmpWarrant = new Warrant();
                tmpWarrant.WarrantNum = caseNumber;

                try
                {
                    // tmpWarrant is passed by ref with only WarrantNum set. The same object is
                    // what InsertOrUpdate saves at the end, with only the status fields possibly
                    // set in between.
                    warDalc.LockSingleRecord(ref tmpWarrant, 0);
                }
                catch (RecordLockedException rle)
                {
                    WriteToDebugFile("ProcessRejectedWarrant - Error - Warrant record is locked for case- " + caseNumber, "ERROR", "");
                    rle.CaseNumber = caseNumber;
                    throw rle;
                }

                List<Casetrak> caseTrak = GetCaseTrakList(caseNumber, "C");

                if (caseTrak.Count > 0)
                {
                    WriteToDebugFile("ProcessRejectedWarrant - Error - Warrant Record is locked by Court-Only for Case Number-- " + caseNumber + " by ID- " + caseTrak[0].ID, "ERROR", "");
                    throw new RecordLockedException("Record is locked by Court-Only for Case Number--" + caseNumber, caseTrak[0].ID, caseTrak[0].ControlNum, 0);
                }

                string courtDocketNumber = string.Empty;
                string courtDocketCode = string.Empty;
                string courtDocketCodeDesc = string.Empty;
                string courtStatusDate = string.Empty;

                XmlNode docketNumberNode = xdoc.SelectSingleNode("/dcjis:DataExchange/dcjis:ResponseTransaction/dcjis:ResponseBody/ijisniem:ECF_4_01/reviewcb:ReviewFilingCallbackMessage/criminalcase:CriminalCase/nc:CaseDocketID", nsManager);
                XmlNode docketCodeNode = xdoc.SelectSingleNode("/dcjis:DataExchange/dcjis:ResponseTransaction/dcjis:ResponseBody/ijisniem:ECF_4_01/reviewcb:ReviewFilingCallbackMessage/criminalcase:CriminalCase/ijisniem:CaseAugmentation/ijisniem:CaseDocketCodeText", nsManager);
                XmlNode docketDescNode = xdoc.SelectSingleNode("/dcjis:DataExchange/dcjis:ResponseTransaction/dcjis:ResponseBody/ijisniem:ECF_4_01/reviewcb:ReviewFilingCallbackMessage/criminalcase:CriminalCase/ijisniem:CaseAugmentation/ijisniem:CaseDocketCodeDescriptionText", nsManager);
                XmlNode updatedDateNode = xdoc.SelectSingleNode("/dcjis:DataExchange/dcjis:ResponseTransaction/dcjis:ResponseBody/ijisniem:ECF_4_01/reviewcb:ReviewFilingCallbackMessage/ecf:ReviewedLeadDocument/ecf:DocumentRendition/ecf:DocumentRenditionMetadata/nc:DocumentEffectiveDate/nc:Date", nsManager);

                string offenseID = "1"; //hard coded for ELVETRO; if we support multiple offense cases in MA, we will need to change.
                if (updatedDateNode != null)
                {
                    courtStatusDate = updatedDateNode.InnerText;
                    courtStatusDate = courtStatusDate.Replace("-", "");
                }
                if (docketNumberNode != null)
                    courtDocketNumber = docketNumberNode.InnerText;
                if (docketCodeNode != null)
                    courtDocketCode = docketCodeNode.InnerText;
                if (docketDescNode != null)
                    courtDocketCodeDesc = docketDescNode.InnerText;


                if (!string.IsNullOrEmpty(courtDocketNumber))
                {
                    using (DocketDALC docDalc = new DocketDALC(_quasaLin.DataFilePath("DOCKET"), _quasaLin.LoggedInID,
                    true, BtrFileMode.Normal, -1, " "))
                    {
                        Docket tmpDocket = new Docket();
                        tmpDocket.Casenum = caseNumber;
                        tmpDocket.OffenseNum = offenseID;
                        try
                        {
                            docDalc.LockSingleRecord(ref tmpDocket, 0);
                        }
                        catch (RecordLockedException rle)
                        {
                            WriteToDebugFile("ProcessRejectedWarrant - Error - Warrant Docket record is locked for case- " + caseNumber, "ERROR", "");
                            rle.CaseNumber = caseNumber;
                            throw rle;
                        }

                        caseTrak = GetCaseTrakList(caseNumber, "D");
                        if (caseTrak.Count > 0)
                        {
                            WriteToDebugFile("ProcessRejectedWarrant - Error - Warrant Docket Record is locked by CaseTrack for being downloaded for Case Number-- " + caseNumber + " by ID- " + caseTrak[0].ID, "ERROR", "");
                            throw new RecordLockedException("Record is locked because it is Downloaded", caseTrak[0].ID, caseTrak[0].ControlNum, 1);
                        }


                        tmpDocket.tClearRec();
                        tmpDocket.Casenum = caseNumber;
                        tmpDocket.OffenseNum = offenseID;
                        docDalc.Get(ref tmpDocket);
                        tmpDocket.DocketNum = courtDocketNumber;

                        if (!docDalc.InsertOrUpdate(tmpDocket))
                        {
                            WriteToDebugFile("ProcessRejectedWarrant - Error - Could not save Docket record for '" + caseNumber + "', offense # " + offenseID + ".", "ERROR", "");
                            throw new Exception("Could not save Docket record for '" + caseNumber + "', offense # " + offenseID + ".");
                        }

                        docDalc.UnlockSingleRecord();
                    }
                }

                // Contains is case-sensitive, so the description text must match this exact
                // casing.
                if (courtDocketCode == "NPC" || courtDocketCodeDesc.Contains("No probable cause found"))
                {
                    tmpWarrant.StatusCode = "E";
                    if (string.IsNullOrEmpty(courtStatusDate))
                    {
                        // The fallback date comes from ToShortDateString, whose format follows the
                        // current culture, while the court date is yyyyMMdd after its dashes are
                        // removed.
                        courtStatusDate = System.DateTime.Now.ToShortDateString();
                    }

                    tmpWarrant.StatusDate = courtStatusDate;
                }

                if (!warDalc.InsertOrUpdate(tmpWarrant))
                {
                    WriteToDebugFile("ProcessRejectedWarrant - Error - Could not save Warrant record for '" + caseNumber, "ERROR", "");
                    throw new Exception("Could not save Warrant record for '" + caseNumber + ".");
                }
                // The warrant lock is released only after a successful save. A thrown exception
                // leaves through the using block, which disposes the DALC.
                warDalc.UnlockSingleRecord();

                UpdateExportSubmissionRecord(caseNumber, Submissions.SubmissionStatus.Committed, Submissions.SubmissionStatus.Success);
                string completeMessage = "Successfully imported ELVETRO Rejected Warrant information from file--" + fullFileName;
                _submissionManager.SucceedSubmission(submissionID);
                MoveFile(Path.GetFileName(fullFileName), _workFolder, _completedFolder, submissionID);
                SendNotification(NotificationEventType.Information, completeMessage, Common.Enumerations.NotificationCaseType.Warrant, caseNumber, string.Empty);
                WriteToDebugFile("ProcessRejectedWarrant - " + completeMessage, "INFO", "");
            }
        }

        /// <summary>
        /// Applies an accepted filing to an arrest case. It locks the arrest record, runs the
        /// action "C" check and updates the offense 1 docket row as the rejected path does. It then
        /// rewrites the narrative rows and header from ReformatResponseInformation before saving
        /// and unlocking the arrest record. Like the other handlers, it ends by moving the
        /// committed export submission to Success, succeeding the import submission and moving the
        /// file to completed.
        /// </summary>
        private void ProcessAcceptedArrest(XmlDocument xdoc, string caseNumber, XmlNamespaceManager nsManager, string fullFileName, string submissionID)
        {
            _submissionManager.UpdateSubmissionCaseNumberAndType(submissionID, caseNumber, CaseType.Arrest);
            WriteToDebugFile("Entering ProcessAcceptedArrest for case- " + caseNumber + " in file- " + fullFileName, "INFO", "");
            using (ArrestDALC arrDlc = new ArrestDALC(_quasaLin.DataFilePath("ARREST"), _quasaLin.LoggedInID,
                                                true, BtrFileMode.Normal, -1, " "))
            {
                Arrest tmpArrest = new Arrest();
                tmpArrest.ArrestNum = caseNumber;

                try
                {
                    arrDlc.LockSingleRecord(ref tmpArrest, 0);
                }
                catch (RecordLockedException rle)
                {
                    WriteToDebugFile("ProcessAcceptedArrest - Error - Arrest Record is locked for case- " + caseNumber, "ERROR", "");
                    rle.CaseNumber = caseNumber;
                    throw rle;
                }
                List<Casetrak> caseTrak = GetCaseTrakList(caseNumber, "C");
                if (caseTrak.Count > 0)
                {
                    WriteToDebugFile("ProcessAcceptedArrest - Error - Arrest Record is locked by Court-Only for Case Number-- " + caseNumber + " by ID- " + caseTrak[0].ID, "ERROR", "");
                    throw new RecordLockedException("Record is locked by Court-Only for Case Number--" + caseNumber, caseTrak[0].ID, caseTrak[0].ControlNum, 0);
                }

                string courtDocketNumber = string.Empty;
                string courtDocketCode = string.Empty;
                string courtDocketCodeDesc = string.Empty;
                string courtStatusDate = string.Empty;

                XmlNode docketNumberNode = xdoc.SelectSingleNode("/dcjis:DataExchange/dcjis:ResponseTransaction/dcjis:ResponseBody/ijisniem:ECF_4_01/reviewcb:ReviewFilingCallbackMessage/criminalcase:CriminalCase/nc:CaseDocketID", nsManager);
                XmlNode docketCodeNode = xdoc.SelectSingleNode("/dcjis:DataExchange/dcjis:ResponseTransaction/dcjis:ResponseBody/ijisniem:ECF_4_01/reviewcb:ReviewFilingCallbackMessage/criminalcase:CriminalCase/ijisniem:CaseAugmentation/ijisniem:CaseDocketCodeText", nsManager);
                XmlNode docketDescNode = xdoc.SelectSingleNode("/dcjis:DataExchange/dcjis:ResponseTransaction/dcjis:ResponseBody/ijisniem:ECF_4_01/reviewcb:ReviewFilingCallbackMessage/criminalcase:CriminalCase/ijisniem:CaseAugmentation/ijisniem:CaseDocketCodeDescriptionText", nsManager);
                XmlNode updatedDateNode = xdoc.SelectSingleNode("/dcjis:DataExchange/dcjis:ResponseTransaction/dcjis:ResponseBody/ijisniem:ECF_4_01/reviewcb:ReviewFilingCallbackMessage/ecf:ReviewedLeadDocument/ecf:DocumentRendition/ecf:DocumentRenditionMetadata/nc:DocumentEffectiveDate/nc:Date", nsManager);
                XmlNode origCriminalCaseNode = xdoc.SelectSingleNode("/dcjis:DataExchange/dcjis:ResponseTransaction/dcjis:ResponseBody/ijisniem:ECF_4_01/reviewcb:ReviewFilingCallbackMessage/criminalcase:CriminalCase", nsManager);

                string criminalChargeInformation = string.Empty;
                if (origCriminalCaseNode != null)
                    criminalChargeInformation = origCriminalCaseNode.InnerXml;

                string offenseID = "1"; //hard coded for ELVETRO; if we support multiple offense cases in MA, we will need to change.
                if (updatedDateNode != null)
                {
                    courtStatusDate = updatedDateNode.InnerText;
                    courtStatusDate = courtStatusDate.Replace("-", "");
                }
                if (docketNumberNode != null)
                    courtDocketNumber = docketNumberNode.InnerText;
                if (docketCodeNode != null)
                    courtDocketCode = docketCodeNode.InnerText;
                if (docketDescNode != null)
                    courtDocketCodeDesc = docketDescNode.InnerText;

                if (!string.IsNullOrEmpty(courtDocketNumber))
                {
                    using (DocketDALC docDalc = new DocketDALC(_quasaLin.DataFilePath("DOCKET"), _quasaLin.LoggedInID,
                    true, BtrFileMode.Normal, -1, " "))
                    {
                        Docket tmpDocket = new Docket();
                        tmpDocket.Casenum = caseNumber;
                        tmpDocket.OffenseNum = offenseID;
                        try
                        {
                            docDalc.LockSingleRecord(ref tmpDocket, 0);
                        }
                        catch (RecordLockedException rle)
                        {
                            WriteToDebugFile("ProcessAcceptedArrest - Error - Arrest Docket Record is locked for case- " + caseNumber, "ERROR", "");
                            rle.CaseNumber = caseNumber;
                            throw rle;
                        }

                        caseTrak = GetCaseTrakList(caseNumber, "D");
                        if (caseTrak.Count > 0)
                        {
                            WriteToDebugFile("ProcessAcceptedArrest - Error - Arrest Docket Record is locked by CaseTrack Downloaded for Case Number-- " + caseNumber + " by ID- " + caseTrak[0].ID, "ERROR", "");
                            throw new RecordLockedException("Record is locked in Court-Only", caseTrak[0].ID, caseTrak[0].ControlNum, 1);
                        }


                        tmpDocket.tClearRec();
                        tmpDocket.Casenum = caseNumber;
                        tmpDocket.OffenseNum = offenseID;
                        docDalc.Get(ref tmpDocket);
                        tmpDocket.DocketNum = courtDocketNumber;
                        // The existing sentence is kept, and the court code and description are
                        // appended after it, with slightly different label text than on the
                        // rejected arrest path.
                        tmpDocket.Sentence = tmpDocket.Sentence.Trim() + " Docket Code Returned: " + courtDocketCode + " Docket Code Desc: " + courtDocketCodeDesc;

                        if (!docDalc.InsertOrUpdate(tmpDocket))
                        {
                            WriteToDebugFile("ProcessAcceptedArrest - Error -Could not save Docket record for '" + caseNumber + "', offense # " + offenseID, "ERROR", "");
                            throw new Exception("Could not save Docket record for '" + caseNumber + "', offense # " + offenseID + ".");
                        }

                        docDalc.UnlockSingleRecord();
                    }
                }

                // Now format the response in the NARR table to the operator can see the response returned.
                string narrInformation = ReformatResponseInformation(xdoc, nsManager);

                int retStatus = 0;
                // StoreDispositionInformationinNarr catches and reports its own errors, so the
                // arrest record is still saved if the narrative write fails.
                StoreDispositionInformationinNarr(narrInformation, ref retStatus, ref caseNumber, ref offenseID);
                // The arrest record is saved back with the values it had under the lock; this
                // method sets no arrest fields itself.
                if (!arrDlc.InsertOrUpdate(tmpArrest))
                {
                    WriteToDebugFile("ProcessAcceptedArrest - Error - Could not save Arrest record for '" + caseNumber, "ERROR", "");
                    throw new Exception("Could not save Arrest record for '" + caseNumber + ".");
                }
                arrDlc.UnlockSingleRecord();

                UpdateExportSubmissionRecord(caseNumber, Submissions.SubmissionStatus.Committed, Submissions.SubmissionStatus.Success);

                string completeMessage = "Successfully imported ELVETRO Processed Arrest information from file--" + fullFileName;
                _submissionManager.SucceedSubmission(submissionID);
                MoveFile(Path.GetFileName(fullFileName), _workFolder, _completedFolder, submissionID);
                SendNotification(NotificationEventType.Information, completeMessage, Common.Enumerations.NotificationCaseType.Arrest, caseNumber, string.Empty);
                WriteToDebugFile("ProcessAcceptedArrest - " + completeMessage, "INFO", "");
            }
        }

        /// <summary>
        /// Finds the EACCComplaint export submissions for the case that are in
        /// existingSubmissionStatus and moves the last one in the list to newSubmissionStatus.
        /// Every caller passes Committed and Success, so an export that a receipt marked Committed
        /// becomes Success once the court's filing response is applied. An empty list changes
        /// nothing and logs nothing.
        /// </summary>
        private void UpdateExportSubmissionRecord(string caseNumber, Submissions.SubmissionStatus existingSubmissionStatus, Submissions.SubmissionStatus newSubmissionStatus)
        {
            CaseType caseNumType = CaseType.None;
            string exportSubmissionID = string.Empty;
            using (CaseNumberManager mgr = new CaseNumberManager(_quasaLin))
            {
                caseNumType = mgr.GetCaseType(caseNumber);
            }
            List<Submit> submits = _submissionManager.GetCaseStatusSubmissionRecords(caseNumber, caseNumType, Submissions.SubmissionType.EACCComplaint, Submissions.TransactionType.Submission, existingSubmissionStatus);

            if (submits.Count >= 1)
            {
                exportSubmissionID = submits[submits.Count - 1].SubmissionId;
                _submissionManager.SetSubmissionStatus(exportSubmissionID, newSubmissionStatus);
                WriteToDebugFile("Updated ExportSubmission Record for " + caseNumber + " from " + existingSubmissionStatus.ToDescription() + " to " + newSubmissionStatus.ToDescription(), "INFO", "");
            }
        }

        /// <summary>
        /// Applies an accepted filing to a warrant case in the same order as ProcessAcceptedArrest,
        /// with two differences. The docket row is read with GetEqual, and its key fields are
        /// restored when no row is found, so InsertOrUpdate writes it under this case and offense.
        /// A docket code ECRCMPLT, or a description containing "Complaint Issued", sets the warrant
        /// status code to "O" with the court date.
        /// </summary>
        private void ProcessAcceptedWarrant(XmlDocument xdoc, string caseNumber, XmlNamespaceManager nsManager, string fullFileName, string submissionID)
        {
            _submissionManager.UpdateSubmissionCaseNumberAndType(submissionID, caseNumber, CaseType.Warrant);
            WriteToDebugFile("Entering ProcessAcceptedWarrant for case- " + caseNumber + " with file- " + fullFileName, "INFO", "");

            using (WarrantDALC warDalc = new WarrantDALC(_quasaLin.DataFilePath("WARRANT"), _quasaLin.LoggedInID,
                                                true, BtrFileMode.Normal, -1, " "))
            {
                Warrant tmpWarrant = new Warrant();
                tmpWarrant.WarrantNum = caseNumber;

                try
                {
                    warDalc.LockSingleRecord(ref tmpWarrant, 0);
                }
                catch (RecordLockedException rle)
                {
                    WriteToDebugFile("ProcessAcceptedWarrant - Error- Warrant Record locked for case- " + caseNumber, "ERROR", "");
                    rle.CaseNumber = caseNumber;
                    throw rle;
                }

                List<Casetrak> caseTrak = GetCaseTrakList(caseNumber, "C");
                if (caseTrak.Count > 0)
                {
                    WriteToDebugFile("ProcessAcceptedWarrant - Error- Warrant Record is locked by Court-Only for Case Number--" + caseNumber + " by ID- " + caseTrak[0].ID, "ERROR", "");
                    throw new RecordLockedException("Record is locked by Court-Only for Case Number--" + caseNumber, caseTrak[0].ID, caseTrak[0].ControlNum, 0);
                }

                string courtDocketNumber = string.Empty;
                string courtDocketCode = string.Empty;
                string courtDocketCodeDesc = string.Empty;
                string courtStatusDate = string.Empty;
                XmlNode docketNumberNode = xdoc.SelectSingleNode("/dcjis:DataExchange/dcjis:ResponseTransaction/dcjis:ResponseBody/ijisniem:ECF_4_01/reviewcb:ReviewFilingCallbackMessage/criminalcase:CriminalCase/nc:CaseDocketID", nsManager);
                XmlNode docketCodeNode = xdoc.SelectSingleNode("/dcjis:DataExchange/dcjis:ResponseTransaction/dcjis:ResponseBody/ijisniem:ECF_4_01/reviewcb:ReviewFilingCallbackMessage/criminalcase:CriminalCase/ijisniem:CaseAugmentation/ijisniem:CaseDocketCodeText", nsManager);
                XmlNode docketDescNode = xdoc.SelectSingleNode("/dcjis:DataExchange/dcjis:ResponseTransaction/dcjis:ResponseBody/ijisniem:ECF_4_01/reviewcb:ReviewFilingCallbackMessage/criminalcase:CriminalCase/ijisniem:CaseAugmentation/ijisniem:CaseDocketCodeDescriptionText", nsManager);
                XmlNode updatedDateNode = xdoc.SelectSingleNode("/dcjis:DataExchange/dcjis:ResponseTransaction/dcjis:ResponseBody/ijisniem:ECF_4_01/reviewcb:ReviewFilingCallbackMessage/ecf:ReviewedLeadDocument/ecf:DocumentRendition/ecf:DocumentRenditionMetadata/nc:DocumentEffectiveDate/nc:Date", nsManager);
                XmlNode origCriminalCaseNode = xdoc.SelectSingleNode("/dcjis:DataExchange/dcjis:ResponseTransaction/dcjis:ResponseBody/ijisniem:ECF_4_01/reviewcb:ReviewFilingCallbackMessage/criminalcase:CriminalCase", nsManager);

                string criminalChargeInformation = string.Empty;
                if (origCriminalCaseNode != null)
                    criminalChargeInformation = origCriminalCaseNode.InnerXml;

                string offenseID = "1"; //hard coded for ELVETRO; if we support multiple offense cases in MA, we will need to change.

                if (updatedDateNode != null)
                {
                    courtStatusDate = updatedDateNode.InnerText;
                    courtStatusDate = courtStatusDate.Replace("-", "");
                }
                if (docketNumberNode != null)
                    courtDocketNumber = docketNumberNode.InnerText;
                if (docketCodeNode != null)
                    courtDocketCode = docketCodeNode.InnerText;
                if (docketDescNode != null)
                    courtDocketCodeDesc = docketDescNode.InnerText;

                //enter docket information
                //add compare to null - EACC doesn't always return
                if (!string.IsNullOrEmpty(courtDocketNumber))
                {
                    using (DocketDALC docDalc = new DocketDALC(_quasaLin.DataFilePath("DOCKET"), _quasaLin.LoggedInID,
                    true, BtrFileMode.Normal, -1, " "))
                    {
                        Docket tmpDocket = new Docket();
                        tmpDocket.Casenum = caseNumber;
                        tmpDocket.OffenseNum = offenseID;
                        try
                        {
                            docDalc.LockSingleRecord(ref tmpDocket, 0);
                        }
                        catch (RecordLockedException rle)
                        {
                            WriteToDebugFile("ProcessAcceptedWarrant - Error- Warrant Docket Record locked for case- " + caseNumber, "ERROR", "");
                            rle.CaseNumber = caseNumber;
                            throw rle;
                        }

                        caseTrak = GetCaseTrakList(caseNumber, "D");
                        if (caseTrak.Count > 0)
                        {
                            WriteToDebugFile("ProcessAcceptedWarrant - Error- Warrant Record is locked by CaseTrack Downloaded for Case Number--" + caseNumber + " by ID- " + caseTrak[0].ID, "ERROR", "");
                            throw new RecordLockedException("Record is locked by CaseTrack Downloaded", caseTrak[0].ID, caseTrak[0].ControlNum, 1);
                        }

                        tmpDocket.tClearRec();
                        tmpDocket.Casenum = caseNumber;
                        tmpDocket.OffenseNum = offenseID;
                        // GetEqual returns a status rather than a bool. Any status other than
                        // NoError is treated as no row, and the case and offense numbers are set
                        // again before the save.
                        BtrStatus dalcRtnCode = docDalc.GetEqual(ref tmpDocket);
                        if (dalcRtnCode != BtrStatus.NoError)
                        {
                            tmpDocket.Casenum = caseNumber;
                            tmpDocket.OffenseNum = offenseID;
                        }
                        tmpDocket.DocketNum = courtDocketNumber;

                        if (!docDalc.InsertOrUpdate(tmpDocket))
                        {
                            WriteToDebugFile("ProcessAcceptedWarrant - Error- Could not save Docket record for '" + caseNumber + "', offense # " + offenseID, "ERROR", "");
                            throw new Exception("Could not save Docket record for '" + caseNumber + "', offense # " + offenseID + ".");
                        }

                        docDalc.UnlockSingleRecord();
                    }
                }

                // As on the rejected warrant path, the code check is exact and the description
                // check is a case-sensitive substring match.
                if (courtDocketCode == "ECRCMPLT" || courtDocketCodeDesc.Contains("Complaint Issued"))
                {
                    tmpWarrant.StatusCode = "O";
                    if (string.IsNullOrEmpty(courtStatusDate))
                    {
                        courtStatusDate = System.DateTime.Now.ToShortDateString();
                    }

                    tmpWarrant.StatusDate = courtStatusDate;
                }

                // Now format the response in the NARR table to the operator can see the response returned.
                string narrInformation = ReformatResponseInformation(xdoc, nsManager);
                int retStatus = 0;
                StoreDispositionInformationinNarr(narrInformation, ref retStatus, ref caseNumber, ref offenseID);

                if (!warDalc.InsertOrUpdate(tmpWarrant))
                {
                    WriteToDebugFile("ProcessAcceptedWarrant - Error- Could not update Warrant Record for case- " + caseNumber, "ERROR", "");
                    throw new Exception("Could not save Warrant record for '" + caseNumber + ".");
                }
                warDalc.UnlockSingleRecord();

                UpdateExportSubmissionRecord(caseNumber, Submissions.SubmissionStatus.Committed, Submissions.SubmissionStatus.Success);

                string completeMessage = "Successfully imported ELVETRO Accepted/Modified Warrant information from file--" + fullFileName;
                _submissionManager.SucceedSubmission(submissionID);
                MoveFile(Path.GetFileName(fullFileName), _workFolder, _completedFolder, submissionID);
                SendNotification(NotificationEventType.Information, completeMessage, Common.Enumerations.NotificationCaseType.Warrant, caseNumber, string.Empty);
                WriteToDebugFile("ProcessAcceptedWarrant - " + completeMessage, "INFO", "");
            }
        }

        #endregion


        /// <summary>
        /// Returns a court code that fits courtOri. If the row for courtCode under table "1900"
        /// exists and its ORI matches courtOri after trimming, courtCode is returned unchanged.
        /// Otherwise the whole table is scanned and the first key whose ORI matches is returned.
        /// When nothing matches, the ORI itself is returned as the code.
        /// </summary>
        private string VerifyCourtCode(string courtCode, string courtOri)
        {
            using (RmtablesDALC rmtablesDalc = new RmtablesDALC(_quasaLin.DataFilePath("RMTABLES"), _quasaLin.LoggedInID,
            true, BtrFileMode.Normal, -1, " "))
            {
                Rmtables rmtables = new Rmtables();
                rmtables.AutoTrimFields = true;

                rmtables.tClearRec();
                rmtables.Table = "1900";
                rmtables.KeyCode = courtCode;

                if (!rmtablesDalc.Get(ref rmtables) || rmtables.ORI.Trim() != courtOri.Trim())
                {
                    //Attempt to find a code
                    //from the destination court ORI
                    courtCode = courtOri;

                    rmtables.tClearRec();
                    rmtables.Table = "1900";

                    List<Rmtables> tempList = rmtablesDalc.GetList(rmtables, 0);

                    foreach (Rmtables curRmtable in tempList)
                    {
                        curRmtable.AutoTrimFields = true;
                        if (curRmtable.ORI.Trim() == courtOri.Trim())
                        {
                            courtCode = curRmtable.KeyCode;
                            break;
                        }
                    }
                }
            }
            return courtCode;
        }

        /// <summary>
        /// Writes narrData into NARR rows keyed by case number, "&lt;" plus the offense number, and
        /// a sequence starting at 1. It then deletes any higher-numbered rows left from a longer
        /// earlier write. Finally it creates or updates the matching NARRHEAD row. Errors are
        /// caught, stored in _errorMessage and notified, and never thrown to the caller.
        /// </summary>
        private void StoreDispositionInformationinNarr(string narrData, ref int status, ref string casenum, ref string offensenum)
        {
            try
            {
                WriteToDebugFile("Entering StoreDispositionInformationInNarr for Case- " + casenum, "INFO", "");
                using (NarrDALC narrDalc = new NarrDALC(_quasaLin.DataFilePath("NARR"),
                _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " "))
                {
                    Narr tmpNarr = new Narr();
                    int seq = 1;
                    // Each pass stores the whole remaining text in Variable and then drops its
                    // first 994 characters. For 2500 characters, rows 1, 2 and 3 start at offsets
                    // 0, 994 and 1988; the third pass has 512 left and breaks, leaving seq at 4.
                    // Empty text writes no row and leaves seq at 1.
                    while (narrData.Length > 0)
                    {
                        tmpNarr.CaseNum = casenum;
                        tmpNarr.ID = "<" + offensenum;
                        tmpNarr.Seq = seq.ToString();
                        // GetEqual loads any existing row with this key so that InsertOrUpdate
                        // overwrites it. The key fields are then set again before the row is
                        // saved.
                        narrDalc.GetEqual(ref tmpNarr);
                        //Fill in the three key narr fields
                        tmpNarr.CaseNum = casenum;
                        tmpNarr.ID = "<" + offensenum;
                        tmpNarr.Seq = (seq++).ToString();
                        tmpNarr.Variable = narrData;
                        narrDalc.InsertOrUpdate(tmpNarr);
                        if (narrData.Length < 994) break;
                        narrData = narrData.Remove(0, 994);
                    }
                    // Lets check for more records that we may have gotten back again. 
                    while (seq <= 999)
                    {
                        // Cleanup starts at the first unused sequence and deletes rows one by one
                        // until a sequence is missing or 999 is passed. In the 2500-character
                        // example, old rows 4, 5 and onward are removed. With empty text, every
                        // existing row from 1 upward is removed.
                        tmpNarr.CaseNum = casenum;
                        tmpNarr.ID = "<" + offensenum;
                        tmpNarr.Seq = seq.ToString();
                        BtrStatus dalcRtnCode = narrDalc.GetEqual(ref tmpNarr);
                        if (dalcRtnCode != BtrStatus.NoError)
                            break;

                        narrDalc.DeleteLast();
                        seq++;
                    }
                }

                using (NarrHeadDALC narrHeadDalc = new NarrHeadDALC(_quasaLin.DataFilePath("NARRHEAD"),
                _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " "))
                {
                    // The created, modified and approval stamps are filled in by hand below with
                    // the "*ELVETRO" ID. DALC timestamping is turned off while this header is
                    // saved.
                    narrHeadDalc.TimeStampingEnabled = false;
                    //Save the narr header record as well
                    NarrHead nhead = new NarrHead();
                    nhead.CaseNum = casenum;
                    nhead.ID = "<" + offensenum;
                    nhead.Seq = "1";
                    narrHeadDalc.GetEqual(ref nhead);
                    //Fill in the three key narr fields
                    nhead.CaseNum = casenum;
                    nhead.ID = "<" + offensenum;
                    nhead.Seq = "1";
                    nhead.CaseType = "<";
                    //Set the title
                    nhead.Desc = "ELVETRO Information Returned From Court";
                    // A new header gets a 32-character uppercase id made from a GUID with its
                    // dashes removed; an existing id is kept.
                    if (string.IsNullOrWhiteSpace(nhead.NarrHeadID))
                    {
                        nhead.NarrHeadID = Guid.NewGuid().ToString().Replace("-", "").ToUpper();
                    }
                    nhead.ExcludeFromDataShare = "Y";
                    nhead.CreatedID = "*ELVETRO";
                    // The created date and time are set only for a new header, while the modified
                    // and approval stamps are refreshed on every write, in yyyyMMdd and HHmm form.
                    if (string.IsNullOrWhiteSpace(nhead.CreatedDate))
                    {
                        nhead.CreatedDate = System.DateTime.Now.ToString("yyyyMMdd");
                        nhead.CreatedTime = System.DateTime.Now.ToString("HHmm");
                    }
                    nhead.ModifiedID = "*ELVETRO";
                    nhead.ModifiedDate = System.DateTime.Now.ToString("yyyyMMdd");
                    nhead.ModifiedTime = System.DateTime.Now.ToString("HHmm");
                    nhead.ApprovalID = "*ELVETRO";
                    nhead.ApprovalDate = System.DateTime.Now.ToString("yyyyMMdd");
                    nhead.ApprovalTime = System.DateTime.Now.ToString("HHmm");
                    narrHeadDalc.InsertOrUpdate(nhead);
                }
                WriteToDebugFile("StoreDispositionInformationInNarr - Succeeded for case- " + casenum, "INFO", "");
            }
            catch (Exception ex)
            {
                _errorMessage = "Failed while attempting to save disposition information : " + ex.ToString();
                SendNotification(NotificationEventType.Error, _errorMessage, NotificationCaseType.Arrest, casenum, offensenum);
                WriteToDebugFile("StoreDispositionInformationInNarr - Error - " + _errorMessage, "ERROR", "");
            }
        }

        /// <summary>
        /// Builds an RTF summary of the court response for the narrative. Each node that exists
        /// adds one labelled line, in a fixed order: case date, docket number, docket code,
        /// description, tracking number, defendant, charge amended and charge description. Missing
        /// nodes are skipped. Any exception is logged and returns an empty string, which
        /// StoreDispositionInformationinNarr then writes as no rows.
        /// </summary>
        private string ReformatResponseInformation(XmlDocument xdoc, XmlNamespaceManager nsManager)
        {
            string narrString = string.Empty;
            WriteToDebugFile("Entering ReformatResponseInformation", "INFO", ""); 
            try
            {
                string courtDocketNumber = string.Empty;
                string courtDocketCode = string.Empty;
                string courtDocketCodeDesc = string.Empty;
                string courtCaseDate = string.Empty;
                string caseTrackNumber = string.Empty;
                string chargeDescription = string.Empty;
                string chargeAmended = string.Empty;
                string defendantParty = string.Empty;

                XmlNode docketNumberNode = xdoc.SelectSingleNode("/dcjis:DataExchange/dcjis:ResponseTransaction/dcjis:ResponseBody/ijisniem:ECF_4_01/reviewcb:ReviewFilingCallbackMessage/criminalcase:CriminalCase/nc:CaseDocketID", nsManager);
                XmlNode caseTrackNumberNode = xdoc.SelectSingleNode("/dcjis:DataExchange/dcjis:ResponseTransaction/dcjis:ResponseBody/ijisniem:ECF_4_01/reviewcb:ReviewFilingCallbackMessage/criminalcase:CriminalCase/nc:CaseTrackingID", nsManager);
                XmlNode docketCodeNode = xdoc.SelectSingleNode("/dcjis:DataExchange/dcjis:ResponseTransaction/dcjis:ResponseBody/ijisniem:ECF_4_01/reviewcb:ReviewFilingCallbackMessage/criminalcase:CriminalCase/ijisniem:CaseAugmentation/ijisniem:CaseDocketCodeText", nsManager);
                XmlNode docketDescNode = xdoc.SelectSingleNode("/dcjis:DataExchange/dcjis:ResponseTransaction/dcjis:ResponseBody/ijisniem:ECF_4_01/reviewcb:ReviewFilingCallbackMessage/criminalcase:CriminalCase/ijisniem:CaseAugmentation/ijisniem:CaseDocketCodeDescriptionText", nsManager);
                XmlNode caseDateNode = xdoc.SelectSingleNode("/dcjis:DataExchange/dcjis:ResponseTransaction/dcjis:ResponseBody/ijisniem:ECF_4_01/reviewcb:ReviewFilingCallbackMessage/ecf:ReviewedLeadDocument/ecf:DocumentRendition/ecf:DocumentRenditionMetadata/nc:DocumentEffectiveDate/nc:Date", nsManager);
                XmlNode defendantPartyNode = xdoc.SelectSingleNode("/dcjis:DataExchange/dcjis:ResponseTransaction/dcjis:ResponseBody/ijisniem:ECF_4_01/reviewcb:ReviewFilingCallbackMessage/criminalcase:CriminalCase/j:CaseAugmentation/j:CaseDefendantParty/ecf:EntityOrganization/nc:OrganizationName", nsManager);
                XmlNode chargeDescNode = xdoc.SelectSingleNode("/dcjis:DataExchange/dcjis:ResponseTransaction/dcjis:ResponseBody/ijisniem:ECF_4_01/reviewcb:ReviewFilingCallbackMessage/criminalcase:CriminalCase/ijisniem:CriminalCaseCharge/j:ChargeStatute/j:StatuteDescriptionText", nsManager);
                XmlNode chargeAmendedNode = xdoc.SelectSingleNode("/dcjis:DataExchange/dcjis:ResponseTransaction/dcjis:ResponseBody/ijisniem:ECF_4_01/reviewcb:ReviewFilingCallbackMessage/criminalcase:CriminalCase/ijisniem:CriminalCaseCharge/criminalcase:ChargeAmendedIndicator", nsManager);

                if (caseDateNode != null)
                {
                    courtCaseDate = caseDateNode.InnerText;
                    // The separator is the two characters backslash and n, not a newline, so the
                    // Replace below can turn each one into the RTF paragraph mark.
                    narrString = "Case Date: " + courtCaseDate + "\\n";
                }

                if (docketNumberNode != null)
                {
                    courtDocketNumber = docketNumberNode.InnerText;
                    narrString = narrString + "Court Docket Number: " + courtDocketNumber + "\\n";
                }
                if (docketCodeNode != null)
                {
                    courtDocketCode = docketCodeNode.InnerText;
                    narrString = narrString + "Court Docket Code: " + courtDocketCode + "\\n";
                }
                if (docketDescNode != null)
                {
                    courtDocketCodeDesc = docketDescNode.InnerText;
                    narrString = narrString + "Court Docket Code Description: " + courtDocketCodeDesc + "\\n";
                }
                if (caseTrackNumberNode != null)
                {
                    caseTrackNumber = caseTrackNumberNode.InnerText;
                    narrString = narrString + "Court Case Tracking Number: " + caseTrackNumber + "\\n";
                }
                if (defendantPartyNode != null)
                {
                    defendantParty = defendantPartyNode.InnerText;
                    narrString = narrString + "Court Defendant Party: " + defendantParty + "\\n";
                }
                if (chargeAmendedNode != null)
                {
                    chargeAmended = chargeAmendedNode.InnerText;
                    // Only the text false, in any casing, produces the not-modified line. Any
                    // other value, including an empty element, reports the charge as modified.
                    if (chargeAmended.ToLower() == "false")
                    {
                        narrString = narrString + "Charge was not modified in the court system." + "\\n";
                    }
                    else
                    {
                        narrString = narrString + "Charge was modified in the court system." + "\\n";
                    }
                }
                if (chargeDescNode != null)
                {
                    chargeDescription = chargeDescNode.InnerText;
                    narrString = narrString + "Primary Charge Description: " + chargeDescription + "\\n";
                }

                #region rtf code
                //Format it for displaying in the MDC with line breaks and a font setting
                narrString = narrString.Replace("\\n", @"\par ");

                #region Code now integrated from notepad.exe with a few changes
                // The fixed RTF header declares three fonts and a color table, then switches to
                // font f1 at size fs24 before the text. RTF sizes are in half-points, so fs24 is
                // 12 point. The closing paragraph mark and brace follow the text.
                StringBuilder rtfString = new StringBuilder();
                rtfString.Append(@"{\rtf1\ansi\ansicpg1252\uc1\deff0{\fonttbl");
                rtfString.Append(@"{\f0\fswiss\fcharset0\fprq2 Arial;}");
                rtfString.Append(@"{\f1\froman\fcharset0\fprq2 Times New Roman;}");
                rtfString.Append(@"{\f2\froman\fcharset2\fprq2 Symbol;}}");
                rtfString.Append(@"{\colortbl;\red0\green0\blue0;\red255\green255\blue255;\red1\green0\blue0;}");
                rtfString.Append(@"{\stylesheet{\s0\itap0\f0\fs24 [Normal];}{\*\cs10\additive Default Paragraph Font;}}");
                rtfString.Append(@"{\*\generator TX_RTF32 12.0.500.502;}\deftab1134\paperw12240\margl120\margt0\margr960\margb0\notabind{\*\background{\shp{\*\shpinst\shpleft0\shptop0\shpright0\shpbottom0\shpfhdr0\shpbxmargin\shpbxignore\shpbymargin\shpbyignore\shpwr0\shpwrk0\shpfblwtxt1\shplid1025{\sp{\sn shapeType}{\sv 1}}{\sp{\sn fFlipH}{\sv 0}}{\sp{\sn fFlipV}{\sv 0}}{\sp{\sn fillColor}{\sv 16777215}}{\sp{\sn fFilled}{\sv 1}}{\sp{\sn lineWidth}{\sv 0}}{\sp{\sn fLine}{\sv 0}}{\sp{\sn fBackground}{\sv 1}}{\sp{\sn fLayoutInCell}{\sv 1}}}}}\pard\itap0\li120\ri240\tx720\tx1440\tx2160\tx2880\tx3600\tx4320\tx5040\tx5760\tx6480\tx7200\tx7920\tx8640\tx9360\tx10080\plain\f1\fs24\cf3 ");
                #endregion
                rtfString.Append(narrString);
                rtfString.Append(@"\par }");
                narrString = rtfString.Append(@"\par }").ToString();
                #endregion rtf code
            }
            catch (Exception ex)
            {
                WriteToDebugFile("ReformatResponseInformation - Error - " + ex.ToString(), "ERROR", ""); 
                narrString = string.Empty;
            }
            return narrString;
        }

        /// <summary>
        /// Turns an XML fragment into RTF text using regular expressions rather than an XML parser.
        /// It drops whitespace after tags, everything before the J1Header element and all empty
        /// elements. It then marks each element's text, removes the tags so element names remain as
        /// labels, and styles each value in bold. For example, "&lt;Name&gt;Smith&lt;/Name&gt;"
        /// after J1Header becomes a line reading Name, a colon, then Smith in bold.
        /// </summary>
        private string ReformatDispositionInformation(string xmlData)
        {
            //First, remove whitespace (newlines and spaces) that follows a '>'
            Regex whiteSpaceRegex = new Regex(@">[ \n]*"); //This only removes whitespace after a '>'
            // Only spaces and line feeds after a '>' are removed; tabs and carriage returns stay.
            string plainText = whiteSpaceRegex.Replace(xmlData, ">");

            //Find out where the data begins.  We only want the xml element which comes after <J1Header>
            Regex j1HeaderRegex = new Regex(@".*<J1Header>"); //Match all text before J1Header element
            // Without RegexOptions.Singleline, the dot stops at a line break, so this removes only
            // the text before J1Header on its own line. The previous step has already removed the
            // line feeds that follow tags.
            plainText = j1HeaderRegex.Replace(plainText, "");

            //Remove empty XML elements which end with "/>"
            Regex emptyXmlElementRegex = new Regex(@"<[^>]*/>");
            plainText = emptyXmlElementRegex.Replace(plainText, "");

            //Ending XML tags become '<' which will split the XML into semi-header/bodies
            Regex endTagRegex = new Regex(@"</[^>]*>");

            plainText = endTagRegex.Replace(plainText, "<");

            //Create the labels by finding content which comes after a '>' and before an '<' (the element's content), and append a
            //newline between the element tags and its content so that after we remove all elements, the result will have labels
            Regex labelRegex = new Regex(@"[>](?<data>[^<]+)[<]");
            // Each run of text between a '>' and the next '<' is replaced through LabelMaker1,
            // which consumes both brackets. The element name from the opening tag is left in front
            // of the marked text.
            plainText = labelRegex.Replace(plainText, new MatchEvaluator(LabelMaker1));

            //Append a newline between consecutive section+body elements
            string pattern = @"<[<]+(?<line>.*)";
            // The pattern needs two or more '<' in a row, which appear where one end tag follows
            // another. Each such run is replaced by a line break, so nested sections start on new
            // lines.
            Regex sectionSplitterRegex = new Regex(pattern, RegexOptions.Multiline);
            plainText = sectionSplitterRegex.Replace(plainText, new MatchEvaluator(SectionSplitter));

            //Remove all of the section+body element tags
            plainText = plainText.Replace("<", "");
            plainText = plainText.Replace("><", ">");

            //Find the label markers that were left behind after removing the tags and show the labels bold
            pattern = "\0x07: (?<data>.*)$";
            Regex labelStylerRegex = new Regex(pattern, RegexOptions.Multiline);
            // The marker text from LabelMaker1 is matched up to the end of its line. With
            // Multiline, $ matches just before each line feed, so each value is styled separately.
            plainText = labelStylerRegex.Replace(plainText, new MatchEvaluator(LabelMaker2));

            //Format it for displaying in the MDC with line breaks and a font setting
            plainText = plainText.Replace("\n", @"\par ");

            #region Code now integrated from notepad.exe with a few changes
            StringBuilder rtfString = new StringBuilder();
            rtfString.Append(@"{\rtf1\ansi\ansicpg1252\uc1\deff0{\fonttbl");
            rtfString.Append(@"{\f0\fswiss\fcharset0\fprq2 Arial;}");
            rtfString.Append(@"{\f1\froman\fcharset0\fprq2 Times New Roman;}");
            rtfString.Append(@"{\f2\froman\fcharset2\fprq2 Symbol;}}");
            rtfString.Append(@"{\colortbl;\red0\green0\blue0;\red255\green255\blue255;\red1\green0\blue0;}");
            rtfString.Append(@"{\stylesheet{\s0\itap0\f0\fs24 [Normal];}{\*\cs10\additive Default Paragraph Font;}}");
            rtfString.Append(@"{\*\generator TX_RTF32 12.0.500.502;}\deftab1134\paperw12240\margl120\margt0\margr960\margb0\notabind{\*\background{\shp{\*\shpinst\shpleft0\shptop0\shpright0\shpbottom0\shpfhdr0\shpbxmargin\shpbxignore\shpbymargin\shpbyignore\shpwr0\shpwrk0\shpfblwtxt1\shplid1025{\sp{\sn shapeType}{\sv 1}}{\sp{\sn fFlipH}{\sv 0}}{\sp{\sn fFlipV}{\sv 0}}{\sp{\sn fillColor}{\sv 16777215}}{\sp{\sn fFilled}{\sv 1}}{\sp{\sn lineWidth}{\sv 0}}{\sp{\sn fLine}{\sv 0}}{\sp{\sn fBackground}{\sv 1}}{\sp{\sn fLayoutInCell}{\sv 1}}}}}\pard\itap0\li120\ri240\tx720\tx1440\tx2160\tx2880\tx3600\tx4320\tx5040\tx5760\tx6480\tx7200\tx7920\tx8640\tx9360\tx10080\plain\f1\fs24\cf3 ");
            #endregion
            rtfString.Append(plainText);
            rtfString.Append(@"\par }");
            plainText = rtfString.Append(@"\par }").ToString();

            return plainText;
        }
        /// <summary>
        /// Match evaluator for labelRegex. It replaces '&gt;' text '&lt;' with the marker, a colon,
        /// the text and a line feed, so the brackets around the text disappear.
        /// </summary>
        private string LabelMaker1(Match m)
        {
            //First, append newlines between element tags and the content
            return "\0x07: " + m.Groups["data"].Value + "\n";
        }
        /// <summary>
        /// Replaces the marker and colon with a colon and two spaces, then wraps the value in RTF
        /// bold-on and plain codes, so only the value appears bold.
        /// </summary>
        private string LabelMaker2(Match m)
        {
            //Second step - style the labels with rtf tags after all content-tags have been removed
            return ":  \\plain\\f1\\fs24\\b\\cf3 " + m.Groups["data"].Value + " \\plain\\f1\\fs24\\cf3 ";
        }
        /// <summary>
        /// Drops the run of '&lt;' characters and starts the rest of that line on a new line.
        /// </summary>
        private string SectionSplitter(Match m)
        {
            //Insert a newline before each group of '<' chars
            return "\n" + m.Groups["line"].Value;
        }

        /// <summary>
        /// Copies a docket row field by field into a new DOCKHIST row with history number zero,
        /// storing the sentence text as VarPortion, and saves it. Any exception is stored in
        /// _errorMessage and thrown again to the caller.
        /// </summary>
        private void ArchiveDocketRecord(Zalvero.Common.Objects.Docket d)
        {
            try
            {
                using (QuaveVik.Zalvero.Common.DataAccess.DockHistDALC dockDalc = new QuaveVik.Zalvero.Common.DataAccess.DockHistDALC(_quasaLin.DataFilePath("DOCKHIST"),
                    _quasaLin.LoggedInID, true, QuaveVik.Zalvero.Common.Enumerations.BtrFileMode.Normal, -1, " "))
                {
                    DockHist dh = new DockHist();
                    dh.Casenum = d.Casenum;
                    dh.ChargeCode = d.ChargeCode;
                    dh.ComplainingID = d.ComplainingID;
                    dh.ComplainingPerson = d.ComplainingPerson;
                    dh.ComplainingVictim = d.ComplainingVictim;
                    dh.CourtChargeReference = d.CourtChargeReference;
                    dh.CourtCode = d.CourtCode;
                    dh.CourtDate = d.CourtDate;
                    dh.CourtOfficerID = d.CourtOfficerID;
                    dh.CourtStatus = d.CourtStatus;
                    dh.CourtTime = d.CourtTime;
                    dh.CreatedDate = d.CreatedDate;
                    dh.CreatedID = d.CreatedID;
                    dh.CreatedTime = d.CreatedTime;
                    dh.Dispdate = d.Dispdate;
                    dh.DispOfCharge = d.DispOfCharge;
                    dh.DocketNum = d.DocketNum;
                    dh.Filler = dh.Filler;
                    dh.Fine = d.Fine;
                    dh.HistNum = BtrieveTypeConverter.PutBtrLong(0);
                    dh.ModifiedDate = d.ModifiedDate;
                    dh.ModifiedID = d.ModifiedID;
                    dh.ModifiedTime = d.ModifiedTime;
                    dh.OffenseNum = d.OffenseNum;
                    dh.OutsideAgencyReference = d.OutsideAgencyReference;
                    dh.VarPortion = d.Sentence;
                    dockDalc.InsertOrUpdate(dh);
                    if (dh != null)
                    {
                        dh.Dispose();
                        dh = null;
                    }
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.ToString();
                throw ex;
            }
        }


        /// <summary>
        /// Formats a count with a unit name. "3" with "day" gives "3 days " with a trailing space,
        /// and "1" gives "1 day". Zero, negative or non-numeric text gives an empty string, because
        /// Val returns 0 for anything it cannot parse.
        /// </summary>
        private string AppendUnits(string s, string unit)
        {
            if (Val(s) > 1)
            {
                s = s + " " + unit + "s ";
            }
            else if (Val(s) == 1)
            {
                s = s + " " + unit;
            }
            else
            {
                s = "";
            }
            return s;
        }

        /// <summary>
        /// When the department is multi-jurisdiction ("Y"), an ORI is valid if any AGENCY row has
        /// exactly that ORI and AorI "A". Otherwise it must equal the department ORI, which is
        /// trimmed before the comparison. In both cases oriValue is compared as given and
        /// case-sensitively.
        /// </summary>
        private bool IsValidORI(string oriValue)
        {
            bool validOri = false;

            if (_quasaLin.Depart.MultiJurYN == "Y")
            {
                using (QuaveVik.Zalvero.Common.DataAccess.AgencyDALC agencyDalc = new QuaveVik.Zalvero.Common.DataAccess.AgencyDALC(_quasaLin.DataFilePath("AGENCY"),
                            " ", true, QuaveVik.Zalvero.Common.Enumerations.BtrFileMode.Normal, -1, " "))
                {
                    Agency agency = new Agency();
                    List<Agency> agencies = agencyDalc.GetList(agency, 0);
                    if (agencies.Count > 0)
                    {
                        foreach (Agency ag in agencies)
                        {
                            if (ag.ORI == oriValue && ag.AorI == "A")
                            {

                                validOri = true;
                                break;
                            }
                        }
                    }
                    if (agencies != null)
                    {
                        agencies = null;
                    }
                    if (agency != null)
                    {
                        agency.Dispose();
                        agency = null;
                    }
                }
            }
            else
            {
                if (oriValue == _quasaLin.Depart.ORI.Trim())
                {
                    validOri = true;
                }
            }

            return validOri;
        }

        /// <summary>
        /// Parses an int and returns 0 when TryParse fails, for example for "", for "abc" or for a
        /// value outside the Int32 range.
        /// </summary>
        private int Val(string s)
        {
            int result = 0;
            Int32.TryParse(s, out result);
            return result;
        }

        /// <summary>
        /// Splits input on a case-insensitive regular expression, so separator is a pattern, not
        /// literal text. Returns null when the first piece is empty, as for empty input or input
        /// that starts with the separator. For example, "a;b" split on ";" gives two pieces, while
        /// ";b" gives null.
        /// </summary>
        private string[] SplitText(string input, string separator)
        {
            string[] quizResults = Regex.Split(input, separator, RegexOptions.IgnoreCase);
            if (quizResults != null && quizResults.Length > 0 && !string.IsNullOrEmpty(quizResults[0]))
            {
                return quizResults;
            }
            return null;
        }

        /// <summary>
        /// Adds the given days, hours and minutes to the current local time. With the retry
        /// constants (0, 1, 0), a call at 14:30 returns 15:30 the same day, and a call at 23:30
        /// returns 00:30 the next day.
        /// </summary>
        private DateTime IncrementBy(int days, int hrs, int mins)
        {
            DateTime timeNow = DateTime.Now;

            TimeSpan ts = new TimeSpan(days, hrs, mins, 0);

            return timeNow.Add(ts);
        }

        private void ZALVERODateTimeIncrementBy(int days, int hrs, int mins, ref string zalveroDate, ref string zalveroTime)
        {
            // Both ref strings are filled for SetRetrySubmission: the time from one IncrementBy
            // call and the date from a second call, each converted to the Zalvero format.
            zalveroTime = DateTimeHelper.ConvertToZalveroTime(IncrementBy(days, hrs, mins));

            zalveroDate = DateTimeHelper.ConvertToZalveroDate(IncrementBy(days, hrs, mins));
        }

        /// <summary>
        /// Creates the retry poller with a five-second first interval and starts it. Returns true
        /// once the timer exists.
        /// </summary>
        private bool StartRetryTimer()
        {
            _firstTimerFire = true;
            _poller = new System.Timers.Timer(5000);
            _poller.Elapsed += new ElapsedEventHandler(pollerTimer_Elapsed);
            _poller.Start();

            if (_poller != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Stops the timer while working and restarts it in finally, so ticks never overlap, even
        /// when one pass takes longer than the interval. For each submission from
        /// GetRetrySubmissions, the file &lt;submission id&gt;.ECC is moved from the retry folder
        /// back to the import folder, where the watcher imports it again under a new submission. A
        /// missing file fails that retry submission.
        /// </summary>
        private void pollerTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            _poller.Stop();

            try
            {
            if (_firstTimerFire)
            {
                _firstTimerFire = false;
                // 1000 * 60 is one minute in milliseconds; every tick after the first waits this
                // long.
                _poller.Interval = (1000 * 60);
            }

            List<Submit> submits = _submissionManager.GetRetrySubmissions();
            if (submits != null && submits.Count > 0)
            {
                foreach (Submit curSubmit in submits)
                {
                    //Skip entries without a submission id
                    if (curSubmit.SubmissionId != string.Empty)
                    {
                        // The retry file name is rebuilt from the submission id. This works
                        // because ImportFile renamed the file to that id before it was parked in
                        // the retry folder.
                        string onlyFileName = curSubmit.SubmissionId + ".ECC";
                        if (File.Exists(Path.Combine(_retryFolder, onlyFileName)))
                        {
                            MoveFile(onlyFileName, _retryFolder, _importFolder, curSubmit.SubmissionId);
                        }
                        else
                        {
                            string failMessage = "Failed importing file " + onlyFileName + ": Could not find file in the Retry folder.";
                            WriteToDebugFile("pollerTimer_Elapsed - Error - " + failMessage, "ERROR", "");

                            _submissionManager.FailSubmission(curSubmit.SubmissionId, failMessage, Submissions.SubmissionError.General);
                            SendNotification(NotificationEventType.Error, failMessage, Common.Enumerations.NotificationCaseType.None, string.Empty, string.Empty);
                        }
                    }
                }
            }

            }
            finally
            {
                _poller.Start();
            }
        }

        /// <summary>
        /// GetOffensExList - Selects the OffensEx List information based on the passed SIN and returns the List.
        /// </summary>
        /// <param name="sinValue"></param>
        /// <returns></returns>
        private List<OffensEx> GetOffensExList(string sinValue)
        {
            // The DALC is opened with a blank user ID and closed by the using block before the
            // list of OFFENSEX rows matching the SIN is returned.
            List<OffensEx> offensExList = new List<OffensEx>();
            using (OffensExDALC offensexDalc = new OffensExDALC(_quasaLin.DataFilePath("OFFENSEX"),
    " ", true, BtrFileMode.Normal, -1, " "))
            {
                OffensEx offensEx = new OffensEx();
                offensEx.SIN = sinValue;
                offensExList = offensexDalc.GetList(offensEx, 3);
            }
            return offensExList;
        }

        /// <summary>
        /// Returns the CASETRAK rows for a control number and action. The handlers treat any
        /// non-empty result as a lock and use the first row's ID and control number in the
        /// RecordLockedException. Any error opening or reading the file is swallowed and gives an
        /// empty list, so such an error reads as no lock.
        /// </summary>
        private List<Casetrak> GetCaseTrakList(string controlNumber, string action)
        {
            List<Casetrak> casetrakList = new List<Casetrak>();
            try
            {
                using (CasetrakDALC casedalc = new CasetrakDALC(_quasaLin.DataFilePath("CASETRAK"),
                    " ", true, BtrFileMode.Normal, -1, " "))
                {
                    Casetrak ct = new Casetrak();
                    ct.ControlNum = controlNumber;
                    ct.Action = action;
                    casetrakList = casedalc.GetList(ct, 0);
                }
            }
            catch { }

            return casetrakList;
        }

        /// <summary>
        /// Reads the CASETRAK row with action "L" and reports its previous ActionID through
        /// lockedbyID. It then stamps the row with the logged-in ID and the current date and time,
        /// saves it and tries to lock it. Returns true when the lock is taken, and false when the
        /// only error is the DALC's in-use message; any other exception is rethrown.
        /// </summary>
        private bool LockLawsCaseTracRecord(out string lockedbyID)
        {
            List<Casetrak> casetrakList = new List<Casetrak>();
            lockedbyID = string.Empty;
            bool locked = false;
            try
            {
                using (CasetrakDALC casedalc = new CasetrakDALC(_quasaLin.DataFilePath("CASETRAK"),
                    " ", true, BtrFileMode.Normal, -1, " "))
                {
                    Casetrak ct = new Casetrak();
                    ct.Action = "L";
                    if (casedalc.Get(ref ct))
                        lockedbyID = ct.ActionID;
                    else ct.Action = "L";

                    ct.ActionID = _quasaLin.LoggedInID;
                    ct.ActionDate = DateTimeHelper.ConvertToZalveroDate(DateTime.Now);
                    ct.ActionTime = DateTimeHelper.ConvertToZalveroTime(DateTime.Now);
                    casedalc.InsertOrUpdate(ct);

                    try
                    {
                        casedalc.LockSingleRecord(ref ct, 0);
                        locked = true;
                    }
                    catch (Exception ex)
                    {
                        // The in-use case is recognised by comparing the exception message text,
                        // ignoring case, so a different wording of that message would be rethrown.
                        if (!string.Equals(ex.Message, "Record or file is in use and cannot be locked for editing.", StringComparison.InvariantCultureIgnoreCase))
                        {
                            throw;
                        }
                    }
                }
            }
            catch
            {
                throw;
            }

            return locked;
        }

        /// <summary>
        /// Writes a CASETRAK row for the control number and action, with an empty ID and stamped
        /// with the logged-in ID and the current date and time. The row is locked only when the
        /// write reports success, and the write result is returned.
        /// </summary>
        private bool CreateCaseTrakRecord(string controlNumber, string action)
        {
            bool created = false;
            using (CasetrakDALC casedalc = new CasetrakDALC(_quasaLin.DataFilePath("CASETRAK"),
                " ", true, BtrFileMode.Normal, -1, " "))
            {
                Casetrak ct = new Casetrak();
                ct.ControlNum = controlNumber;
                ct.Action = action;
                ct.ID = string.Empty;
                ct.ActionID = _quasaLin.LoggedInID;
                ct.ActionDate = DateTimeHelper.ConvertToZalveroDate(DateTime.Now);
                ct.ActionTime = DateTimeHelper.ConvertToZalveroTime(DateTime.Now);
                created = casedalc.InsertOrUpdate(ct);
                if (created)
                    casedalc.LockSingleRecord(ref ct, 0);
            }

            return created;
        }

        /// <summary>
        /// Deletes the CASETRAK row matching the control number and action. Returns false when no
        /// row is found or the delete fails.
        /// </summary>
        private bool DeleteCaseTrakRecord(string controlNumber, string action)
        {
            bool deleted = false;
            using (CasetrakDALC casedalc = new CasetrakDALC(_quasaLin.DataFilePath("CASETRAK"),
                " ", true, BtrFileMode.Normal, -1, " "))
            {
                Casetrak ct = new Casetrak();
                ct.ControlNum = controlNumber;
                ct.Action = action;
                if (casedalc.Get(ref ct))
                    deleted = casedalc.Delete(ct);
            }

            return deleted;
        }

        /// <summary>
        /// Returns the Name of an XmlEnumAttribute on the enum member, and the member name when
        /// there is none. For example, a member marked XmlEnum("A") returns "A".
        /// </summary>
        private static string ConvertEnumToString(System.Enum e)
        {
            Type eType = e.GetType();

            FieldInfo field = eType.GetField(e.ToString());

            if (field.IsDefined(typeof(System.Xml.Serialization.XmlEnumAttribute), false))
            {
                object[] attributes = field.GetCustomAttributes(typeof(System.Xml.Serialization.XmlEnumAttribute), false);
                System.Xml.Serialization.XmlEnumAttribute a = (System.Xml.Serialization.XmlEnumAttribute)attributes[0];
                return a.Name;
            }
            else
            {
                return e.ToString();
            }
        }

        /// <summary>
        /// Shared by all instances and read only by the _settings initializer, which copies its
        /// entries into each new SortedDictionary.
        /// </summary>
        private static readonly Dictionary<string, ImportExportSetting> dict = new Dictionary<string, ImportExportSetting>();

        private void StartProcessExistingFilesTimer()
        {
            // Created in Run before the watcher and fires once, ten seconds later, to import files
            // that were already waiting.
            _processExistingFilesTimer = new System.Timers.Timer(10 * 1000);
            _processExistingFilesTimer.Elapsed += new ElapsedEventHandler(OnProcessExistingFilesTimerElapsed);
            _processExistingFilesTimer.Start();
        }

        private void OnProcessExistingFilesTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // The timer is stopped before scanning and never restarted, so the scan of the import
            // folder happens exactly once per Run.
            _processExistingFilesTimer.Stop();
            ProcessExistingFiles(_importFolder);
        }

        /// <summary>
        /// Writes string to debug file if debugging is on.
        /// </summary>
        /// <param name="messageText"></param>
        /// <param name="messageType"></param>
        private void WriteToDebugFile(string messageText, string messageType, string submissionID = "")
        {
            // Writes nothing unless CustomInitialization turned on debug logging. XML content
            // overwrites one file per day and submission. INFO, ERROR and any other type are
            // appended with a timestamp to one text file per type and day. A write failure is
            // reported as a notification and not rethrown.
            if (_debugImportFiles)
            {
                string fileName = String.Empty;
                switch (messageType)
                {
                    case "XML":
                        // For example, the XML logged by ImportFile for submission 4711 goes to
                        // XML_LOG_ followed by the yyyyMMdd day and 4711, with the .xml extension.
                        fileName = "XML_LOG_" + DateTime.Now.ToString("yyyyMMdd") + submissionID + ".xml";
                        break;
                    case "INFO":
                        fileName = "IMPORT_INFO_LOG_" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
                        break;
                    case "ERROR":
                        fileName = "IMPORT_ERROR_LOG_" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
                        break;
                    default:
                        fileName = "DEBUG_LOG_" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
                        break;
                }

                try
                {
                    if (messageType == "XML")
                    {
                        using (FileHelper fileHelper = new FileHelper())
                        {
                            fileHelper.OverwriteFile(_debugLogFolder + fileName, messageText);
                        }
                    }
                    else
                    {
                        // Opening the StreamWriter with append set to true adds each entry to the
                        // day's file instead of replacing it, and writes UTF-8.
                        using (StreamWriter _swCopy = new StreamWriter(_debugLogFolder + fileName, true, Encoding.UTF8))
                        {
                            _swCopy.WriteLine(System.DateTime.Now.ToString("yyyyMMdd hh:mm:ss:ffffff") + " - " + messageText);
                        }
                    }
                }
                catch (Exception ex)
                {
                    SendNotification(NotificationEventType.Error, "Error Writing Debug File- " + ex.ToString(), NotificationCaseType.None, string.Empty, string.Empty);
                }
            }
        }
    }
}
