/*
 * Watches an import folder for XML files, moves each file into a work folder, works out whether it
 * is a PELDEVEXMessage, a UCTExport in one of three versions or a NibrsUCTMap in one of two
 * versions, and writes its contents into the case, docket, charge and lookup tables. Afterwards it
 * files the document under completed, errors or retry. A FileSystemWatcher and a one-time startup
 * scan both feed ProcessFile, which holds one lock so that files are handled one after another.
 * GetXmlType deserializes the text and sets the version fields that ImportFile reads to pick a
 * handler. Each handler creates a submission record and runs a Process method that reports status
 * 2 on success, 0 when a record is locked and 3 on failure, then moves the file to match. A locked
 * record sends the file to the retry folder with a retry time one hour ahead, and a timer that
 * ticks every minute moves due retries back into the import folder for the watcher to pick up
 * again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Timers;
using System.Xml;
using System.Xml.Schema;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Import.Tools;
using QuaveVik.Zalvero.Xslt;
using QuaveVik.Zalvero.Business.Common;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.Import.Peldevex.Plugin
{
    /// <summary>
    /// Import plug-in driven by its host in a fixed order. The host first sets the folder
    /// properties, DatabaseHelper and the SendNotification handler, then calls Initialize, and only
    /// then calls Run. Initialize creates the submission and CaseTrak managers and starts the retry
    /// timer, and the file handling started by Run relies on all three. Much of the working state
    /// is kept in fields shared by the import methods: _errorMessage, the two version numbers and
    /// the folder paths. Because of this, imports are only correct while ProcessFile's lock keeps
    /// them one at a time.
    /// </summary>
    public class Main : IImport
    {
        private string _systemId = string.Empty;

        /// <summary>
        /// Holds the last error text. The Process methods also use it to pass detail up into the
        /// exception messages built by the Import methods. ProcessJ1DispositionMessage clears it
        /// and then adds one entry per failed incident. Its value therefore depends on whichever
        /// method wrote to it last, and it is not reset between files.
        /// </summary>
        private string _errorMessage = string.Empty;

        /// <summary>
        /// Supplied by the host through DatabaseHelper. Within this class it is read only by
        /// ProcessJ1DispositionMessage, which uses it to turn a court finding text into a table
        /// 1950 disposition code.
        /// </summary>
        private DBHelper _dbHelper = null;

        private bool _debugMode = false;

        private string _debugFolder = string.Empty;

        private bool _useVB6Logging = false;

        /// <summary>
        /// Folder where incoming files appear. The watcher and the startup scan read from it, and
        /// the retry poller moves due files back into it so they get imported again.
        /// </summary>
        private String _importFolder = string.Empty;

        /// <summary>
        /// Every file is moved here before it is parsed, so that neither the watcher nor the scan
        /// sees it a second time. When Run starts, ResetWorkingFiles moves anything still left here
        /// back into the import folder.
        /// </summary>
        private String _workFolder = string.Empty;

        /// <summary>
        /// Holds files whose records were locked. Each file waits here until the retry poller finds
        /// its submission due and moves it back into the import folder.
        /// </summary>
        private String _retryFolder = string.Empty;

        /// <summary>
        /// Destination for files whose handler reported status 2.
        /// </summary>
        private String _completedFolder = string.Empty;

        /// <summary>
        /// Destination for files that failed to classify or import, or that could not be retried.
        /// </summary>
        private String _errorsFolder = string.Empty;

        private string _username = string.Empty;
        private static readonly Dictionary<string, ImportExportSetting> dict = new Dictionary<string, ImportExportSetting>();
        /// <summary>
        /// Starts out as an empty sorted copy of the static empty dictionary. The host fills it
        /// through the Settings getter. SetSetting only changes names that are already present and
        /// never adds a new one.
        /// </summary>
        private SortedDictionary<string, ImportExportSetting> _settings = new SortedDictionary<string, ImportExportSetting>(dict);

        /// <summary>
        /// Taken by both ProcessFile and MoveFile. Monitor locks are re-entrant, so when MoveFile
        /// is called from inside an import on the same thread it does not block. Watcher events,
        /// the startup scan and the retry poller run on other threads, so each of them waits until
        /// the current import has finished.
        /// </summary>
        private object _objLock = new object();
        /// <summary>
        /// Keeping the watcher in a field holds a reference to it, so it stays alive and keeps
        /// raising Created events after Run has returned.
        /// </summary>
        private FileSystemWatcher _importFolderWatcher;

        /// <summary>
        /// Created only when Initialize is asked to start it. Run then sets its status to Idle and
        /// starts its timer; when it is null, both of those steps are skipped.
        /// </summary>
        private InterfacePoller _interfacePoller = null;

        /// <summary>
        /// Context object passed to Initialize. It supplies data file paths, the logged-in ID and
        /// the department settings to every database step, so no import may run before Initialize
        /// has stored it.
        /// </summary>
        private QuasaLin _quasaLin;

        /// <summary>
        /// Fixed at Import; the DataDirection getter returns it and nothing in this class changes
        /// it.
        /// </summary>
        private DataDirectionType _dataDirection = DataDirectionType.Import;
        private const string _ImportPluginId = "J1IMPORT";
        private const string _PluginDescription = "Import of PELDEVEX messages";
        private const string _ImportFileSearchPattern = "*.xml";
        private const double ThePollingInterval = 1.0F;
        /// <summary>
        /// The retry delay is made of these three parts, which are passed to
        /// ZALVERODateTimeIncrementBy as 0 days, 1 hour and 0 minutes. A file that meets a locked
        /// record is therefore due again one hour after the failure.
        /// </summary>
        private const int RETRY_INCREMENT_HOURS = 1;
        private const int RETRY_INCREMENT_DAYS = 0;
        private const int RETRY_INCREMENT_MINUTES = 0;
        /// <summary>
        /// Control number of one CaseTrak record with action L that serves as a system-wide lock
        /// while the law tables are rewritten. It is also the case number stamped on every
        /// RecordLockedException thrown by the UCT and NIBRS Process methods.
        /// </summary>
        private const string UCT_LAWS_LOCK = "LAWSUPDATE";
        /// <summary>
        /// Step by which StoreDispositionInformation moves through the reformatted narrative text.
        /// Each NARR record starts 994 characters further into the text than the one before it.
        /// </summary>
        private const int MAX_NARR_POS = 994;
        /// <summary>
        /// Highest NARR sequence number that the cleanup loop in StoreDispositionInformation checks
        /// when it deletes leftover records from an earlier, longer narrative.
        /// </summary>
        private const int MAX_NARR_SEQ = 999;

        /// <summary>
        /// Created in CustomInitialization with the four submission types this plug-in writes.
        /// Every handler creates, succeeds, fails or retries its submissions through it.
        /// </summary>
        private SubmissionManager _submissionManager = null;
        /// <summary>
        /// Created in CustomInitialization. It is used only to delete the CaseTrak record lock on a
        /// case after a docket update.
        /// </summary>
        private CaseTrakManager _caseTrakManager = null;

        /// <summary>
        /// Retry poller. The first tick comes after 5 seconds, and every later tick comes after 60
        /// seconds.
        /// </summary>
        private Timer _poller = null;
        /// <summary>
        /// True until the first poller tick, which then switches the interval from 5 seconds to one
        /// minute.
        /// </summary>
        private bool _firstTimerFire = false;
        /// <summary>
        /// One-shot timer that scans the import folder 10 seconds after Run. It stops itself on its
        /// first tick and is never restarted.
        /// </summary>
        private Timer _processExistingFilesTimer = null;
        /// <summary>
        /// Set by GetXmlType when it classifies a UCT file, and read by ImportFile to choose the
        /// handler for that version.
        /// </summary>
        private int _uctVersion = 0; //legacy = 1, V2 = 2, v3 = 3
        /// <summary>
        /// GetXmlType sets this to 3 for a NibrsUCTMapV3 or to 1 for a NibrsUCTMap; ImportFile then
        /// picks the matching handler from it.
        /// </summary>
        private int _nibrsUctVersion = 0;

        /// <summary>
        /// The system id defaults to RMS; the host can replace it through ZalveroSystem.
        /// </summary>
        public Main()
        {
            _systemId = "RMS";
        }

        #region events
        /// <summary>
        /// Raised for every success, retry and error message in this class. The host is expected to
        /// subscribe before calling Initialize, because the retry timer started there can already
        /// raise it.
        /// </summary>
        public event SendNotificationEventHandler SendNotification;
        public string PluginId
        {
            get 
            { 
                return _ImportPluginId; 
            }
        }

        public string Description
        {
            get 
            { 
                return _PluginDescription; 
            }
        }

        public DataDirectionType DataDirection
        {
            get 
            { 
                return _dataDirection; 
            }
        }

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

        public string ErrorMessage
        {
            get { return _errorMessage; }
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
        /// <summary>
        /// Same as calling Initialize(quasaLin, false): no interface poller is created, so Run only
        /// starts the folder processing.
        /// </summary>
        public void Initialize(QuasaLin quasaLin)
        {
            Initialize(quasaLin, false);
        }

        /// <summary>
        /// Stores the context and, when asked, builds the interface status poller, tagged as a
        /// MessageImport interface with this assembly's file version. It then runs
        /// CustomInitialization, which throws when neither UCT nor any PELDEVEX case type is
        /// active. In that case the submission manager and the retry timer are never created, even
        /// though the import path needs both.
        /// </summary>
        public void Initialize(QuasaLin quasaLin, bool startInterfacePoller)
        {
            _quasaLin = quasaLin;

            if (startInterfacePoller)
            {
                _interfacePoller = new InterfacePoller(_quasaLin);
                _interfacePoller.InterfaceType = enInterfaceType.MessageImport;

                // set InterfaceVersion:
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                // The file version is read through AssemblyInfo inside a using block, so the
                // helper is disposed as soon as the version string has been copied.
                using (AssemblyInfo ai = new AssemblyInfo(myAssembly))
                {
                    _interfacePoller.InterfaceVersion = ai.FileVersion;
                }
            }

            CustomInitialization();
        }

        public bool DebugMode
        {
            set
            {
                _debugMode = value;
            }
        }

        public string DebugFolder
        {
            get 
            { 
                return _debugFolder; 
            }
            set 
            { 
                // A trailing backslash is added when it is missing, so "dbg" becomes "dbg\" and a
                // file name can be appended directly.
                _debugFolder = value;

                if (!_debugFolder.EndsWith("\\"))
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

        public event ImportResultEventHandler ImportResults;
        #endregion events


        public string ImportFolder
        {
            set
            {
                _importFolder = value;
            }
        }
        public string WorkFolder
        {
            get { return _workFolder; }
            set { _workFolder = value; }
        }

        public string RetryFolder
        {
            get { return _retryFolder; }
            set { _retryFolder = value; }
        }

        public string CompletedFolder
        {
            get { return _completedFolder; }
            set { _completedFolder = value; }
        }

        public string ErrorsFolder
        {
            get { return _errorsFolder; }
            set { _errorsFolder = value; }
        }

        public string Username
        {
            get { return _username; }
            set { _username = value; }
        }

        /// <summary>
        /// Starts the file processing. It sets the optional interface poller to Idle and starts it,
        /// returns any files left in the work folder to the import folder, schedules a one-time
        /// scan of the import folder for 10 seconds later, and then starts watching for new files.
        /// Files already waiting are handled by the scan and new arrivals by the watcher; a file
        /// seen by both is imported by whichever moves it first. Setup errors are reported through
        /// SendNotification and are not thrown.
        /// </summary>
        public void Run()
        {
            if (_interfacePoller != null)
            {
                // set Polling Status
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Idle);

                _interfacePoller.StartTimer();
            }

            try
            {
                // Files left in the work folder by an interrupted run go back to the import folder
                // first, so the delayed scan imports them again.
                ResetWorkingFiles(_workFolder, _importFolder);
                // The scan is put on a timer so that Run returns at once instead of importing
                // every waiting file on the caller's thread.
                StartProcessExistingFilesTimer();
                // The watcher has no Filter set, so it uses the default that matches every file
                // name, and any file created in the import folder reaches ProcessFile. The startup
                // scan, by contrast, only looks at *.xml.
                FileSystemWatcher importFolder = new FileSystemWatcher(_importFolder);
                // Only Created is subscribed. A file renamed or changed in place in the import
                // folder is not handled unless the one-time startup scan finds it.
                importFolder.Created += new FileSystemEventHandler(OnFileCreated);
                importFolder.EnableRaisingEvents = true; 
                _importFolderWatcher = importFolder;
            }
            catch (Exception ex)
            {
                _errorMessage = ex.ToString();
                SendNotification(NotificationEventType.ErrorMessage, _errorMessage, NotificationCaseType.CommandLine, String.Empty, String.Empty);
            }
        }

        /// <summary>
        /// Moves every file of any extension from the work folder into the watched folder, and does
        /// nothing when either folder is missing. Each move goes through MoveFile, so a file that
        /// still cannot be moved after all its attempts fails a submission named after the file.
        /// </summary>
        private void ResetWorkingFiles(String workFolder, String folderToWatch)
        {
            if (Directory.Exists(workFolder) && Directory.Exists(folderToWatch))
            {
                // Move all files in the working dir to start fresh
                foreach (String file in Directory.GetFiles(workFolder))
                {
                    MoveFile(Path.GetFileName(file), workFolder, folderToWatch);
                }
            }
        }
        /// <summary>
        /// Imports each *.xml file already in the folder, one after another on the scan timer's
        /// thread. A missing folder is skipped without any message.
        /// </summary>
        private void ProcessExistingFiles(String folderToWatch)
        {
            if (Directory.Exists(folderToWatch))
            {
                foreach (String file in Directory.GetFiles(folderToWatch, _ImportFileSearchPattern))
                {
                    ProcessFile(file);
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread for each Created event. All exceptions are reported rather
        /// than thrown, since an exception escaping an event handler on a pool thread would end the
        /// host process.
        /// </summary>
        private void OnFileCreated(object sender, FileSystemEventArgs e)
        {
            try
            {
                // The handler is only attached to Created, so this switch is a guard; any other
                // change type is ignored.
                switch (e.ChangeType)
                {
                    case WatcherChangeTypes.Created:
                        ProcessFile(e.FullPath);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.ToString();
                SendNotification(NotificationEventType.ErrorMessage, ex.ToString(), NotificationCaseType.CommandLine, String.Empty, String.Empty);
            }
        }

        /// <summary>
        /// Claims one file and imports it while holding _objLock, so only one file is imported at a
        /// time across the watcher, the startup scan and the retry poller. The file is moved into
        /// the work folder before it is parsed. The moved path is the one ImportFile and every
        /// handler work with, and they in turn move the file out to completed, retry or errors.
        /// </summary>
        private void ProcessFile(String filename)
        {
            lock (_objLock)
            {
                try
                {
                    String file = String.Empty;
                    String subFolder = String.Empty;

                    using (FileHelper fileHelper = new FileHelper())
                    {
                        // file is the name with its extension, used to build the work-folder path.
                        // subFolder is the name without extension, passed to FailSubmission when
                        // the move fails.
                        file = fileHelper.GetFileNameFromPath(filename);
                        subFolder = Path.GetFileNameWithoutExtension(filename);
                    }

                    String fullFileName = Path.Combine(_workFolder, file);
                    int fileMovedIntoWorkingFolderRetryCount = 0;
                    bool bValidFileFound = false;

                    // Makes up to 120 attempts 500 ms apart, about one minute, for the writer to
                    // finish and release the file. In-use and access errors are retried; a missing
                    // file was already taken.
                    while (fileMovedIntoWorkingFolderRetryCount < 120)
                    {
                        try
                        {
                            // The work folder is created on demand, and a file of the same name
                            // already there is deleted so the move cannot fail on a name clash.
                            if (!Directory.Exists(_workFolder)) { Directory.CreateDirectory(_workFolder); }
                            if (File.Exists(fullFileName)) { File.Delete(fullFileName); }
                            File.Move(filename, fullFileName);
                            // From here on filename points into the work folder, which is the path
                            // ImportFile receives.
                            filename = fullFileName;
                            bValidFileFound = true;
                            break;
                        }
                        catch (System.IO.FileNotFoundException ex)
                        {
                            // The file was already taken by an earlier event or the scan.
                            return;
                        }
                        catch (System.IO.IOException ex)
                        {
                            System.Threading.Thread.Sleep(500);
                        }
                        catch (System.UnauthorizedAccessException ex)
                        {
                            System.Threading.Thread.Sleep(500);
                        }
                        finally
                        {
                            // The counter advances in finally, so every attempt counts, including
                            // those that throw.
                            fileMovedIntoWorkingFolderRetryCount++;
                        }
                    }

                    if (bValidFileFound)
                    {
                        // Runs inside the lock, so the whole import, including database writes and
                        // the final move, finishes before the next file is claimed.
                        ImportFile(filename);
                    }
                    else
                    {
                        string errorMsg = "Failed importing file " + file + ": Could not move file to Working folder.";
                        // Fail submission record.
                        _submissionManager.FailSubmission(subFolder, errorMsg, SubmissionError.UnknownError);
                        MoveFile(filename, _workFolder, _errorsFolder);
                        SendNotification(NotificationEventType.ErrorMessage, errorMsg, NotificationCaseType.CommandLine, String.Empty, String.Empty);
                    }
                }
                catch (Exception ex)
                {
                    // Errors outside the move loop, including any that escape ImportFile, are
                    // reported and not rethrown. One bad file therefore does not stop the watcher
                    // or the loop in ProcessExistingFiles.
                    SendNotification(NotificationEventType.ErrorMessage, ex.ToString(), NotificationCaseType.CommandLine, String.Empty, String.Empty);
                }
            }
        }

        /// <summary>
        /// Moves sourceFolder\filename to destinationFolder\filename, replacing any file already at
        /// the destination and creating the destination folder if needed. It makes up to 120
        /// attempts half a second apart, about one minute in all. Unlike the first move in
        /// ProcessFile, a missing source file is also retried here. After the last failed attempt
        /// it fails the submission named after the file, reports the problem and returns false.
        /// </summary>
        private bool MoveFile(String filename, String sourceFolder, String destinationFolder)
        {
            lock (_objLock)
            {
                try
                {
                    string sourceFile = Path.Combine(sourceFolder, filename);
                    // The file name without extension serves as the submission id when the move
                    // finally fails.
                    string subFolderName = System.IO.Path.GetFileNameWithoutExtension(sourceFile);
                    string destinationFile = Path.Combine(destinationFolder, filename);
                    int retryCount = 0;
                    bool bMoveSuccess = false;
                    while (retryCount < 120)
                    {
                        try
                        {
                            if (!Directory.Exists(destinationFolder))
                            {
                                Directory.CreateDirectory(destinationFolder);
                            }
                            // An older copy at the destination is deleted first, because File.Move
                            // does not overwrite an existing file.
                            if (File.Exists(destinationFile))
                                File.Delete(destinationFile);

                            File.Move(sourceFile, destinationFile);
                            bMoveSuccess = true;
                            break;
                        }
                        catch (System.IO.FileNotFoundException ex)
                        {
                            System.Threading.Thread.Sleep(500);
                        }
                        catch (System.IO.IOException ex)
                        {
                            System.Threading.Thread.Sleep(500);
                        }
                        catch (System.UnauthorizedAccessException ex)
                        {
                            System.Threading.Thread.Sleep(500);
                        }
                        finally
                        {
                            // Counted in finally, so each of the three caught error kinds uses up
                            // one of the 120 attempts.
                            retryCount++;
                        }
                    }
                    if (bMoveSuccess)
                    {
                        return true;
                    }
                    else
                    {
                        string errorMsg = "Could not move file " + filename + " from " + sourceFolder + " to " + destinationFolder;
                        // Fail submission record.
                        _submissionManager.FailSubmission(subFolderName, errorMsg, SubmissionError.UnknownError);
                        SendNotification(NotificationEventType.ErrorMessage, errorMsg, NotificationCaseType.CommandLine, String.Empty, String.Empty);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    SendNotification(NotificationEventType.ErrorMessage, ex.ToString(), NotificationCaseType.CommandLine, String.Empty, String.Empty);
                    return false;
                }
            }
        }

        public ImportDeliveryMethod ImportDeliveryMethod
        {
            get
            {
                return _importDeliveryMethod;
            }

            set
            {
                _importDeliveryMethod = value;
            }
        }

        private ImportDeliveryMethod _importDeliveryMethod;

        public List<ImportDeliveryMethod> ImportDeliveryMethodsAvailable
        {
            get
            {
                return _importDeliveryMethodList;
            }

            set
            {
                _importDeliveryMethodList = value;
            }
        }

        private List<ImportDeliveryMethod> _importDeliveryMethodList;

        public SortedDictionary<String, ImportExportSetting> Settings
        {
            get
            {
                return _settings;
            }
        }

        private List<String> _editableSettings;

        public List<String> EditableSettings
        {
            get { return _editableSettings; }
            set { _editableSettings = value; }
        }

        /// <summary>
        /// Looks up the named setting and converts its stored string through
        /// StringHelper.GetValueByType, using the type stored on that setting. For a reference type
        /// T, a null or empty name returns null without any lookup.
        /// </summary>
        public T GetSetting<T>(string name)
        {
            object value = null;
            if (string.IsNullOrEmpty(name))
            {
                return (T)value;
            }

            ImportExportSetting setting = new ImportExportSetting();
            _settings.TryGetValue(name, out setting);
            value = StringHelper.GetValueByType(setting.Value, setting.Type);
            return (T)value;
        }

        /// <summary>
        /// Converts the input to a string, turning null into an empty string, and stores it only
        /// when the name already exists; an unknown name is ignored. The entry is removed and added
        /// again under the same key, holding the same setting object with its new value.
        /// </summary>
        public void SetSetting(string name, object input)
        {
            string value = ConvertHelper.Convert2String(input);
            if (value == null)
            {
                value = string.Empty;
            }
            if (_settings.ContainsKey(name))
            {
                ImportExportSetting setting;
                _settings.TryGetValue(name, out setting);
                setting.Value = value;
                _settings.Remove(name);
                _settings.Add(name, setting);
            }
        }

        /// <summary>
        /// Throws when neither UCT nor any PELDEVEX case type is active. This happens before the
        /// submission manager or retry timer exists, so an inactive install never polls.
        /// </summary>
        private void CustomInitialization()
        {
            // validate that either PELDEVEX or UCT are active, if not throw an exception
            using (Utilities utility = new Utilities(_quasaLin))
            {
                // Activation is checked for UCT and for the Citation, Arrest and Incident case
                // types; any one of them being active lets initialization continue.
                if (!utility.IsPELDEVEXUctActive() && !utility.IsPELDEVEXActive(CaseType.Citation, "") && !utility.IsPELDEVEXActive(CaseType.Arrest, "") && !utility.IsPELDEVEXActive(CaseType.Incident, ""))
                {
                    throw new Exception("Neither UCT nor PELDEVEX has been activated.");
                }
            }

            // The submission manager is built for the four submission types that the handlers
            // below create: court-to-appear, disposition, UCT and NIBRS map.
            List<SubmissionType> submissionTypes = new List<SubmissionType>();
            submissionTypes.Add(SubmissionType.PELDEVEX_CAAFF_TO_APPEAR);
            submissionTypes.Add(SubmissionType.PELDEVEX_DISPOSITION);
            submissionTypes.Add(SubmissionType.PELDEVEX_UCT);
            submissionTypes.Add(SubmissionType.PELDEVEX_NIBRS_MAP);
            _submissionManager = new SubmissionManager(_quasaLin, submissionTypes);
            _caseTrakManager = new CaseTrakManager(_quasaLin);
            // Both versions are cleared here; GetXmlType sets them again for each file.
            _uctVersion = 0;
            _nibrsUctVersion = 0;
            // The retry timer starts here rather than in Run, so due retries are polled from
            // Initialize onward.
            StartRetryTimer();
        }

        /// <summary>
        /// Reads and classifies the file through GetXmlType, then dispatches on the type. For UCT
        /// and NIBRS files it also dispatches on the version that GetXmlType left in the shared
        /// fields. A file that cannot be classified fails a submission named after the file and
        /// moves to errors, with the deserializer's message added to the error. Handlers catch
        /// their own exceptions and file the document themselves, so the catch here mainly serves
        /// the unclassified case.
        /// </summary>
        private void ImportFile(String fullFileName)
        {
            String xmlData = String.Empty;
            Object import = null;
            String importErrorMessage = String.Empty;
            J1XmlType xmlMessageDataType = J1XmlType.Undetermined;

            try
            {
                // Errors from reading or parsing, such as malformed XML rejected by LoadXml in
                // AddXmlDeclaration, are caught here. The type then stays Undetermined and the
                // message is kept for the exception below.
                xmlMessageDataType = GetXmlType(fullFileName, ref xmlData, ref import, out importErrorMessage);
            }
            catch (Exception ex)
            {
                importErrorMessage = ex.Message;
            }

            using (FileHelper fileHelper = new FileHelper())
            {
                try
                {
                    switch (xmlMessageDataType)
                    {
                        case (J1XmlType.J1Message):
                            PELDEVEXMessage j1message = import as PELDEVEXMessage;
                            ImportPeldevexFile(fullFileName, j1message, xmlData);
                            break;

                        case (J1XmlType.NibrsUctMap):
                            // GetXmlType only returns NibrsUctMap after setting this field to 3 or
                            // 1, and the loop there stops right after setting it, so the value
                            // read here belongs to this file.
                            switch (_nibrsUctVersion)
                            {
                                case 1:
                                    {
                                        NibrsUCTMap nibrsUCTMap = import as NibrsUCTMap;
                                        ImportNIBRSFile(fullFileName, nibrsUCTMap);
                                        break;
                                    }
                                case 3:
                                    {
                                        NibrsUCTMapV3 nibrsUCTMap = import as NibrsUCTMapV3;
                                        ImportNIBRSFileV3(fullFileName, nibrsUCTMap);
                                        break;
                                    }
                            }
                            break;

                        case (J1XmlType.UniformChargeCode):
                            // GetXmlType tries version 3 first, then 2, then 1, and leaves the
                            // number of the first version that deserialized.
                            switch (_uctVersion)
                            {
                                case 1:
                                    {
                                        UCTExport uctExport = import as UCTExport;
                                        ImportUCTFile(fullFileName, uctExport);
                                        break;
                                    }
                                case 2:
                                    {
                                        UCTExportV2 uctExport = import as UCTExportV2;
                                        ImportUCTFileV2(fullFileName, uctExport);
                                        break;
                                    }
                                case 3:
                                    {
                                        UCTExportV3 uctExport = import as UCTExportV3;
                                        ImportUCTFileV3(fullFileName, uctExport);
                                        break;
                                    }
                            }
                            break;


                        case (J1XmlType.Undetermined):
                            // The filename and the deserializer's message are joined into one
                            // error, which the catch below records on the submission and in the
                            // notification.
                            throw new Exception("Could not deserialize file: " + fileHelper.GetFileNameFromPath(fullFileName) + "; " + importErrorMessage);
                    }
                }
                catch (Exception ex)
                {
                    // Fail the submission record.
                    _submissionManager.FailSubmission(Path.GetFileNameWithoutExtension(fullFileName), ex.Message, SubmissionError.UnknownError);
                    // The file is moved by its bare name out of the work folder, which is where
                    // ProcessFile left it.
                    MoveFile(Path.GetFileName(fullFileName), _workFolder, _errorsFolder);
                    SendNotification(NotificationEventType.ErrorMessage, ex.ToString(), NotificationCaseType.System, String.Empty, String.Empty);
                }
            }
        }

        /// <summary>
        /// Handles a PELDEVEXMessage whose body is a J1Disposition or a J1CAAFF; any other body
        /// type fails. Only the first DisposedIncident or ChargeFiling is checked for an agency ORI
        /// that IsValidORI accepts for this installation. On status 2 the submission succeeds and
        /// the file goes to completed. A RecordLockedException schedules a retry, and every other
        /// exception fails the submission and moves the file to errors.
        /// </summary>
        private void ImportPeldevexFile(String fullFileName, PELDEVEXMessage j1message, string xmlData)
        {
            String subFolderName = String.Empty;
            String fileName = String.Empty;
            SubmissionType transactionType = SubmissionType.Unassigned;
            Int32 transactionStatus = -1;
            String struc = String.Empty;
            String offenseNumber = String.Empty;
            String retryDate = String.Empty;
            String retryTime = String.Empty;
            String numAttempts = String.Empty;
            String description = String.Empty;

            using (FileHelper fileHelper = new FileHelper()) 
            {
                fileName = fileHelper.GetFileNameFromPath(fullFileName);
                // The file base name is the default submission id, used directly for CAAFF and by
                // the catch blocks when no other id was set.
                subFolderName = Path.GetFileNameWithoutExtension(fullFileName);
            }
            try
            {
                if (j1message != null)
                {
                    // An exact type comparison, so a subclass of J1Disposition or J1CAAFF would
                    // fall through to the unrecognized-message branch.
                    if (j1message.J1Body.Item.GetType() == typeof(J1Disposition))
                    {
                        description = "Disposition";
                        if (j1message.J1Body.Item is J1Disposition && (j1message.J1Body.Item as J1Disposition).DisposedIncident.Length >= 1)
                        {
                            // Instantiate the Submissions record
                            DisposedIncident di = (j1message.J1Body.Item as J1Disposition).DisposedIncident[0];
                            // The agency ORI is read by its dotted element path from the first
                            // incident only; later incidents in the same message are not checked
                            // here.
                            string oriValue = di.GetSubElementValue("Incident.IncidentArrest.ArrestAgency.AgencyORI");
                            if (IsValidORI(oriValue))
                            {
                                transactionType = SubmissionType.PELDEVEX_DISPOSITION;
                                // Looks for pending RX disposition submissions recorded under this
                                // file's base name, which a previous retry of the same file may
                                // have left behind. The loop then drops any whose
                                // TransactionStatus text is not Pending, walking backwards so that
                                // a removal does not shift items it has not yet visited.
                                List<Submit> subList = _submissionManager.GetCaseStatusSubmissionRecords(Path.GetFileNameWithoutExtension(fullFileName), CaseType.Incident, transactionType, TransactionType.RX, SubmissionStatus.Pending);
                                for (int i = subList.Count - 1; i >= 0; i--)
                                {
                                    Submit item = subList[i];
                                    if (item.TransactionStatus != SubmissionStatus.Pending.ToString())
                                    {
                                        subList.Remove(item);
                                    }
                                }
                                if (subList.Count > 0)
                                {
                                    // The last pending record found is reused as the submission
                                    // id, so a retried file continues its earlier submission
                                    // instead of starting another one.
                                    subFolderName = subList[subList.Count - 1].SubmissionId;
                                    _submissionManager.GetSubmissionRecord(subFolderName);
                                }
                                else
                                {
                                    // With no pending record, a new Incident submission is created
                                    // and its id becomes subFolderName for the outcome handling
                                    // below.
                                    subFolderName = _submissionManager.CreateSubmission(SubmissionStatus.Pending, transactionType, TransactionType.RX, Path.GetFileNameWithoutExtension(fullFileName), CaseType.Incident);
                                }

                                // Processes every incident of the message and reports back through
                                // the ref arguments; struc and offenseNumber end up holding the
                                // case and offense of the last incident handled.
                                ProcessJ1DispositionMessage(j1message, xmlData, ref transactionStatus, ref struc, ref offenseNumber, ref oriValue);
                                // Status 2 is the only success value; 0 or 3 here leads to the
                                // generic failure thrown below.
                                if (transactionStatus == 2)
                                {
                                    String msg = "Successfully imported J1 " + description + " " + fileName;
                                    _submissionManager.SucceedSubmission(subFolderName);
                                    MoveFile(fileName, _workFolder, _completedFolder);
                                    SendNotification(NotificationEventType.ImportSuccess, msg, NotificationCaseType.CommandLine, struc, offenseNumber);
                                }
                                else
                                {
                                    transactionStatus = 3;
                                    throw new Exception("Failed to process J1 Disposition file");
                                }
                            }
                            else
                            {
                                transactionStatus = 3;
                                throw new Exception("Failed to process J1 Disposition file.  AgencyORI element missing/invalid for current installation.");
                            }
                        }
                        else
                        {
                            transactionStatus = 3;
                            throw new Exception("Failed to process J1 Disposition file.  DisposedIncident element missing.");
                        }
                    }
                    else if (j1message.J1Body.Item.GetType() == typeof(J1CAAFF))
                    {
                        description = "CAAFF";
                        if (j1message.J1Body.Item is J1CAAFF && (j1message.J1Body.Item as J1CAAFF).ChargeFiling.Length >= 1)
                        {
                            ChargeFiling chargeFiling = (j1message.J1Body.Item as J1CAAFF).ChargeFiling[0];
                            if (IsValidORI(chargeFiling.GetSubElementValue("FilingAgencyORI")))
                            {
                                transactionType = SubmissionType.PELDEVEX_CAAFF_TO_APPEAR;
                                // This overload receives the file base name as an explicit
                                // submission id, so the success, retry and failure paths below all
                                // address the same record.
                                _submissionManager.CreateSubmission(subFolderName, SubmissionStatus.Pending, transactionType, TransactionType.RX, "", CaseType.Incident);

                                // On return, struc holds the OFFENSEX case number and
                                // offenseNumber the offense sequence that the charge filing was
                                // posted to.
                                ProcessJ1CaaffMessage(j1message, ref transactionStatus, ref struc, ref offenseNumber);

                                // Once the SIN has been resolved, the submission's case number is
                                // replaced by the case found in OFFENSEX.
                                if (struc != string.Empty)
                                {
                                    _submissionManager.UpdateSubmissionCaseNumber(subFolderName, struc);
                                }
                                if (transactionStatus == 2)
                                {
                                    String msg = "Successfully imported J1 " + description + " " + fileName;
                                    _submissionManager.SucceedSubmission(subFolderName);
                                    MoveFile(fileName, _workFolder, _completedFolder);
                                    SendNotification(NotificationEventType.ImportSuccess, msg, NotificationCaseType.CommandLine, struc, offenseNumber);
                                }
                                else
                                {
                                    transactionStatus = 3;
                                    throw new Exception("Failed to process J1 CAAFF file");
                                }
                            }
                            else
                            {
                                transactionStatus = 3;
                                throw new Exception("Failed to process J1 CAAFF file.  FilingAgencyORI element missing/invalid for current installation.");
                            }
                        }
                        else
                        {
                            transactionStatus = 3;
                            throw new Exception("Failed to process J1 CAAFF file.  ChargeFiling element missing.");
                        }
                    }
                    else
                    {
                        transactionStatus = 3;
                        throw new Exception("Failed to process PELDEVEXMessage file. Message type cannot be recognized by application.");
                    }
                }
            }
            catch (RecordLockedException recordLocked)
            {
                // The retry time is set one hour from now, split into the date and time strings
                // that SetRetrySubmission takes.
                ZALVERODateTimeIncrementBy(RETRY_INCREMENT_DAYS, RETRY_INCREMENT_HOURS, RETRY_INCREMENT_MINUTES, out retryDate, out retryTime);
                // When SetRetrySubmission returns false or leaves numAttempts null, the lock is
                // handled as a failure: the submission fails and the file goes to errors.
                if (_submissionManager.SetRetrySubmission(subFolderName, retryTime, retryDate, ref numAttempts) && numAttempts != null)
                {
                    String msg = struc + " is locked.  Next retry (attempt # " + numAttempts + ") on " + retryDate + " at " + retryTime;
                    // In the retry folder the file waits until the poller finds its submission due
                    // and moves it back into the import folder.
                    MoveFile(fileName, _workFolder, _retryFolder);
                    SendNotification(NotificationEventType.Retry, msg, NotificationCaseType.CommandLine, struc, offenseNumber);
                }
                else
                {
                    String msg = "Error while importing file: " + fullFileName + " Failed to proceed with retry attempt. " + recordLocked.ToString() + " by user : " + recordLocked.LockedByID;
                    _submissionManager.FailSubmission(subFolderName, msg, SubmissionError.UnknownError);
                    MoveFile(fileName, _workFolder, _errorsFolder);
                    SendNotification(NotificationEventType.ErrorMessage, msg, NotificationCaseType.CommandLine, struc, offenseNumber);
                }
            }
            catch (Exception ex)
            {
                String msg = "Error importing J1 " + description + " " + fileName + ":  " + ex.Message;
                _submissionManager.FailSubmission(subFolderName, msg, SubmissionError.UnknownError);
                MoveFile(fileName, _workFolder, _errorsFolder);
                SendNotification(NotificationEventType.ErrorMessage, msg, NotificationCaseType.CommandLine, struc, offenseNumber);
            }
        }

        /// <summary>
        /// Imports a version 1 UCTExport. A submission with the file base name as its case number
        /// is created only when at least one of the charge, sentence-enhancer or inchoate lists has
        /// entries. ProcessUCTExport then rewrites the charge tables. On status 2 the submission
        /// succeeds, is copied to each agency by CreateSubmissionRecordsForMultiAgency, and the
        /// file goes to completed.
        /// </summary>
        private void ImportUCTFile(String fullFileName, UCTExport uctExport)
        {
            String subFolderName = String.Empty;
            String fileName = String.Empty;
            Int32 transactionStatus = -1;
            String lawsLock = UCT_LAWS_LOCK;
            String errorMessage = String.Empty;
            String retryDate = String.Empty;
            String retryTime = String.Empty;
            String numAttempts = String.Empty;

            using (FileHelper fileHelper = new FileHelper())
            {
                fileName = fileHelper.GetFileNameFromPath(fullFileName);
                // lawsLock starts as the shared lock name but is replaced here by the file base
                // name. That value becomes the submission's case number and the reference in every
                // notification.
                lawsLock = System.IO.Path.GetFileNameWithoutExtension(fullFileName);
                try
                {
                    if (uctExport != null)
                    {
                        if (uctExport.UniformChargeCode.Length > 0 || uctExport.SentenceEnhancer.Length > 0 || uctExport.Inchoate.Length > 0)
                        {
                            subFolderName = _submissionManager.CreateSubmission(SubmissionStatus.Pending, SubmissionType.PELDEVEX_UCT, TransactionType.RX, lawsLock, CaseType.None);

                            // The whole charge table update happens under the shared CaseTrak lock
                            // record, which ProcessUCTExport takes and releases itself.
                            ProcessUCTExport(uctExport, out transactionStatus);

                            if (transactionStatus == 2)
                            {
                                String msg = "Successfully imported J1 UCTExport " + fileName;
                                _submissionManager.SucceedSubmission(subFolderName);
                                CreateSubmissionRecordsForMultiAgency(subFolderName);
                                MoveFile(fileName, _workFolder, _completedFolder);
                                SendNotification(NotificationEventType.ImportSuccess, msg, NotificationCaseType.CommandLine, lawsLock, "");
                            }
                            else
                            {
                                transactionStatus = 3;
                                // _errorMessage holds whatever detail the last step recorded,
                                // which may come from an earlier file if nothing in this import
                                // set it.
                                throw new Exception("Failed to process UCTExport file : " + fileName + ", " + _errorMessage);
                            }
                        }
                    }
                    else
                    {
                        transactionStatus = 3;
                        throw new Exception("Failed to process UCTExport file : " + fileName + ", " + _errorMessage);
                    }
                }
                catch (RecordLockedException recordLocked)
                {
                    // Storing the file base name as the case number lets the retry poller, which
                    // builds the file name from Casenumber, find this file in the retry folder.
                    if (lawsLock != string.Empty)
                    {
                        _submissionManager.UpdateSubmissionCaseNumber(subFolderName, lawsLock); 
                    }
                    ZALVERODateTimeIncrementBy(RETRY_INCREMENT_DAYS, RETRY_INCREMENT_HOURS, RETRY_INCREMENT_MINUTES, out retryDate, out retryTime);
                    if (_submissionManager.SetRetrySubmission(subFolderName, retryTime, retryDate, ref numAttempts) && numAttempts != null)
                    {
                        String msg = lawsLock + " is locked.  Next retry (attempt # " + numAttempts + ") on " + retryDate + " at " + retryTime;
                        MoveFile(fileName, _workFolder, _retryFolder);
                        SendNotification(NotificationEventType.Retry, msg, NotificationCaseType.System, lawsLock, "");
                    }
                    else
                    {
                        errorMessage = "Error while importing UCTExport file: " + fullFileName + " Failed to proceed with retry attempt. " + recordLocked.ToString() + " by user : " + recordLocked.LockedByID;
                        _submissionManager.FailSubmission(subFolderName, errorMessage, SubmissionError.UnknownError);
                        // The failed submission is still copied to each agency, as on the success
                        // path.
                        CreateSubmissionRecordsForMultiAgency(subFolderName);
                        MoveFile(fileName, _workFolder, _errorsFolder);
                        SendNotification(NotificationEventType.ErrorMessage, errorMessage, NotificationCaseType.System, lawsLock, "");
                    }

                }
                catch (Exception ex)
                {
                    String msg = "Error importing J1 UCTExport " + fileName + ":  " + ex.ToString(); //keep ex.ToString
                    if (lawsLock != string.Empty)
                    {
                        _submissionManager.UpdateSubmissionCaseNumber(subFolderName, lawsLock);
                    }
                    _submissionManager.FailSubmission(subFolderName, msg, SubmissionError.UnknownError);
                    MoveFile(fileName, _workFolder, _errorsFolder);
                    SendNotification(NotificationEventType.ErrorMessage, msg, NotificationCaseType.System, lawsLock, "");
                }
            }
        }
        /// <summary>
        /// Same flow as ImportUCTFile, but for a UCTExportV2, with a second step. Once the charge
        /// rows import with status 2, ProcessUCTExportV2SentenceEnhancer updates lookup table 6970,
        /// and the submission succeeds only if that step also returns 2.
        /// </summary>
        private void ImportUCTFileV2(String fullFileName, UCTExportV2 uctExport)
        {
            String subFolderName = String.Empty;
            String fileName = String.Empty;
            Int32 transactionStatus = -1;
            String lawsLock = UCT_LAWS_LOCK;
            String errorMessage = String.Empty;
            String retryDate = String.Empty;
            String retryTime = String.Empty;
            String numAttempts = String.Empty;

            using (FileHelper fileHelper = new FileHelper())
            {
                fileName = fileHelper.GetFileNameFromPath(fullFileName);
                lawsLock = System.IO.Path.GetFileNameWithoutExtension(fullFileName);
                try
                {
                    if (uctExport != null)
                    {
                        if (uctExport.UniformChargeCode.Length > 0 || uctExport.SentenceEnhancer.Length > 0 || uctExport.Inchoate.Length > 0)
                        {
                            subFolderName = _submissionManager.CreateSubmission(SubmissionStatus.Pending, SubmissionType.PELDEVEX_UCT, TransactionType.RX, lawsLock, CaseType.None);

                            ProcessUCTExportV2(uctExport, out transactionStatus);

                            // process our sentence enhancer element for lookup table updates
                            if (transactionStatus == 2)
                            {
                                // Each Process step takes and releases the shared lock record
                                // itself, so the lock is briefly free between the charge update
                                // and the enhancer update.
                                ProcessUCTExportV2SentenceEnhancer(uctExport, out transactionStatus);
                            }
                            if (transactionStatus == 2)
                            {
                                String msg = "Successfully imported J1 UCTExport " + fileName;
                                _submissionManager.SucceedSubmission(subFolderName);
                                CreateSubmissionRecordsForMultiAgency(subFolderName);
                                MoveFile(fileName, _workFolder, _completedFolder);
                                SendNotification(NotificationEventType.ImportSuccess, msg, NotificationCaseType.CommandLine, lawsLock, "");
                            }
                            else
                            {
                                transactionStatus = 3;
                                throw new Exception("Failed to process UCTExport file : " + fileName + ", " + _errorMessage);
                            }
                        }
                    }
                    else
                    {
                        transactionStatus = 3;
                        throw new Exception("Failed to process UCTExport file : " + fileName + ", " + _errorMessage);
                    }
                }
                catch (RecordLockedException recordLocked)
                {
                    if (lawsLock != string.Empty)
                    {
                        _submissionManager.UpdateSubmissionCaseNumber(subFolderName, lawsLock);
                    }
                    ZALVERODateTimeIncrementBy(RETRY_INCREMENT_DAYS, RETRY_INCREMENT_HOURS, RETRY_INCREMENT_MINUTES, out retryDate, out retryTime);
                    if (_submissionManager.SetRetrySubmission(subFolderName, retryTime, retryDate, ref numAttempts) && numAttempts != null)
                    {
                        String msg = lawsLock + " is locked.  Next retry (attempt # " + numAttempts + ") on " + retryDate + " at " + retryTime;
                        MoveFile(fileName, _workFolder, _retryFolder);
                        SendNotification(NotificationEventType.Retry, msg, NotificationCaseType.System, lawsLock, "");
                    }
                    else
                    {
                        errorMessage = "Error while importing UCTExport file: " + fullFileName + " Failed to proceed with retry attempt. " + recordLocked.ToString() + " by user : " + recordLocked.LockedByID;
                        _submissionManager.FailSubmission(subFolderName, errorMessage, SubmissionError.UnknownError);
                        CreateSubmissionRecordsForMultiAgency(subFolderName);
                        MoveFile(fileName, _workFolder, _errorsFolder);
                        SendNotification(NotificationEventType.ErrorMessage, errorMessage, NotificationCaseType.System, lawsLock, "");
                    }

                }
                catch (Exception ex)
                {
                    String msg = "Error importing J1 UCTExport " + fileName + ":  " + ex.ToString(); //keep ex.ToString
                    if (lawsLock != string.Empty)
                    {
                        _submissionManager.UpdateSubmissionCaseNumber(subFolderName, lawsLock);
                    }
                    _submissionManager.FailSubmission(subFolderName, msg, SubmissionError.UnknownError);
                    MoveFile(fileName, _workFolder, _errorsFolder);
                    SendNotification(NotificationEventType.ErrorMessage, msg, NotificationCaseType.System, lawsLock, "");
                }
            }
        }
        /// <summary>
        /// Same flow as ImportUCTFileV2, for a UCTExportV3, using ProcessUCTExportV3 and
        /// ProcessUCTExportV3SentenceEnhancer.
        /// </summary>
        private void ImportUCTFileV3(String fullFileName, UCTExportV3 uctExport)
        {
            String subFolderName = String.Empty;
            String fileName = String.Empty;
            Int32 transactionStatus = -1;
            String lawsLock = UCT_LAWS_LOCK;
            String errorMessage = String.Empty;
            String retryDate = String.Empty;
            String retryTime = String.Empty;
            String numAttempts = String.Empty;

            using (FileHelper fileHelper = new FileHelper())
            {
                fileName = fileHelper.GetFileNameFromPath(fullFileName);
                lawsLock = System.IO.Path.GetFileNameWithoutExtension(fullFileName);
                try
                {
                    if (uctExport != null)
                    {
                        if (uctExport.UniformChargeCode.Length > 0 || uctExport.SentenceEnhancer.Length > 0 || uctExport.Inchoate.Length > 0)
                        {
                            subFolderName = _submissionManager.CreateSubmission(SubmissionStatus.Pending, SubmissionType.PELDEVEX_UCT, TransactionType.RX, lawsLock, CaseType.None);

                            ProcessUCTExportV3(uctExport, out transactionStatus);

                            // process our sentence enhancer element for lookup table updates
                            if (transactionStatus == 2)
                            {
                                // Runs only after the charge rows succeeded. If the lock is taken
                                // in between, the exception it throws sends the file to retry like
                                // any other lock.
                                ProcessUCTExportV3SentenceEnhancer(uctExport, out transactionStatus);
                            }
                            if (transactionStatus == 2)
                            {
                                String msg = "Successfully imported J1 UCTExport " + fileName;
                                _submissionManager.SucceedSubmission(subFolderName);
                                CreateSubmissionRecordsForMultiAgency(subFolderName);
                                MoveFile(fileName, _workFolder, _completedFolder);
                                SendNotification(NotificationEventType.ImportSuccess, msg, NotificationCaseType.CommandLine, lawsLock, "");
                            }
                            else
                            {
                                transactionStatus = 3;
                                throw new Exception("Failed to process UCTExport file : " + fileName + ", " + _errorMessage);
                            }
                        }
                    }
                    else
                    {
                        transactionStatus = 3;
                        throw new Exception("Failed to process UCTExport file : " + fileName + ", " + _errorMessage);
                    }
                }
                catch (RecordLockedException recordLocked)
                {
                    if (lawsLock != string.Empty)
                    {
                        _submissionManager.UpdateSubmissionCaseNumber(subFolderName, lawsLock);
                    }
                    ZALVERODateTimeIncrementBy(RETRY_INCREMENT_DAYS, RETRY_INCREMENT_HOURS, RETRY_INCREMENT_MINUTES, out retryDate, out retryTime);
                    if (_submissionManager.SetRetrySubmission(subFolderName, retryTime, retryDate, ref numAttempts) && numAttempts != null)
                    {
                        String msg = lawsLock + " is locked.  Next retry (attempt # " + numAttempts + ") on " + retryDate + " at " + retryTime;
                        MoveFile(fileName, _workFolder, _retryFolder);
                        SendNotification(NotificationEventType.Retry, msg, NotificationCaseType.System, lawsLock, "");
                    }
                    else
                    {
                        errorMessage = "Error while importing UCTExport file: " + fullFileName + " Failed to proceed with retry attempt. " + recordLocked.ToString() + " by user : " + recordLocked.LockedByID;
                        _submissionManager.FailSubmission(subFolderName, errorMessage, SubmissionError.UnknownError);
                        CreateSubmissionRecordsForMultiAgency(subFolderName);
                        MoveFile(fileName, _workFolder, _errorsFolder);
                        SendNotification(NotificationEventType.ErrorMessage, errorMessage, NotificationCaseType.System, lawsLock, "");
                    }

                }
                catch (Exception ex)
                {
                    String msg = "Error importing J1 UCTExport " + fileName + ":  " + ex.ToString(); //keep ex.ToString
                    if (lawsLock != string.Empty)
                    {
                        _submissionManager.UpdateSubmissionCaseNumber(subFolderName, lawsLock);
                    }
                    _submissionManager.FailSubmission(subFolderName, msg, SubmissionError.UnknownError);
                    MoveFile(fileName, _workFolder, _errorsFolder);
                    SendNotification(NotificationEventType.ErrorMessage, msg, NotificationCaseType.System, lawsLock, "");
                }
            }
        }

        /// <summary>
        /// Copies the given submission once for each agency whose department file depart.zur can be
        /// read and is not blank. Each copy gets a new 32-character upper-case GUID id, formatted
        /// "N" so it has no hyphens, and that agency's Troop and Barracks. Errors are reported, not
        /// thrown, so a failed copy leaves the import's own outcome unchanged.
        /// </summary>
        private void CreateSubmissionRecordsForMultiAgency(string submissionId)
        {
            using (SubmitDALC submitFile = new SubmitDALC(_quasaLin.DataFilePath("SUBMIT", "RMS"), "FOXHOST", true))
            {
                Submit submitRecord = new Submit();
                try
                {
                    List<Agency> agencies = AgencyList();
                    foreach (Agency a in agencies)
                    {
                        string NewSubmissionId = Guid.NewGuid().ToString("N").ToUpper();
                        DepartString deptString = new DepartString();
                        using (FileHelper fileHelper = new FileHelper())
                        {
                            try
                            {
                                // Read errors are ignored here, so an agency with no readable
                                // department file is skipped by the blank check below.
                                deptString.tRecBuffer = fileHelper.ReadFile(a.DepartFilePath + "\\depart.zur");
                            }
                            catch (Exception) { }
                        }
                        if (deptString.tRecBuffer.Trim() != "")
                        {
                            Submit thisSubmission = new Submit();
                            // The original submission is fetched again for each agency, so each
                            // copy starts from its current stored state.
                            thisSubmission = _submissionManager.GetSubmissionRecord(submissionId);
                            submitRecord.SubmissionId = NewSubmissionId;
                            // The new id is set before Get, so that an existing record with that
                            // id would be loaded. The original's whole buffer is then copied in
                            // and the id set again, because the copied buffer carries the original
                            // id.
                            submitFile.Get(ref submitRecord);
                            submitRecord.tRecBuffer = thisSubmission.tRecBuffer;
                            submitRecord.SubmissionId = NewSubmissionId;
                            submitRecord.Troop = deptString.Troop;
                            submitRecord.Barracks = deptString.Barracks;
                            // Troop and Barracks come from the agency's department record, so each
                            // copy is tagged with its own agency.
                            submitFile.InsertOrUpdate(submitRecord);
                        }
                        
                    }
                }
                catch (System.Exception ex)
                {
                    String innerExMsg = string.Empty;
                    if (ex.InnerException != null) innerExMsg = ex.InnerException.ToString();
                    string errorMsg = "Error writing to submission table for all agencies." + Environment.NewLine + Environment.NewLine + "With Exception :" + ex.ToString() + "; Inner Exception :" + innerExMsg + Environment.NewLine + Environment.NewLine + "Contact Quavevik technical support";
                    SendNotification(NotificationEventType.ErrorMessage, errorMsg, NotificationCaseType.System, "", "");
                }
                finally
                {
                    if (submitRecord != null)
                    {
                        submitRecord.Dispose();
                        submitRecord = null;
                    }
                }
            }
        }

        /// <summary>
        /// Reads every agency from Agency.ZUR on disk 15 of the context. On any error it reports
        /// the problem and returns an empty list, so the caller's copy loop then writes nothing.
        /// </summary>
        private List<Agency> AgencyList()
        {
            List<Agency> agencyList = new List<Agency>();
            try
            {
                using (AgencyDALC agencyFile = new AgencyDALC(Path.Combine(_quasaLin.Disk(15), "Agency.ZUR"), "FOXHOST", true))
                {
                    using (Agency agency = new Agency())
                    {
                        agencyList = agencyFile.GetList(agency, -1);
                    }
                }
            }
            catch (Exception ex)
            {
                string innerExMsg = string.Empty;
                if (ex.InnerException != null) innerExMsg = ex.InnerException.ToString();
                string errorMsg = "Error writing to submission table for all agencies (while retrieving agency list)." + Environment.NewLine + Environment.NewLine + "With Exception :" + ex.ToString() + "; Inner Exception :" + innerExMsg + Environment.NewLine + Environment.NewLine + "Contact Quavevik technical support";
                SendNotification(NotificationEventType.ErrorMessage, errorMsg, NotificationCaseType.System, "", "");
            }
            return agencyList;
        }

        /// <summary>
        /// Imports a version 1 NibrsUCTMap. It needs at least one item, creates a NIBRS map
        /// submission named after the file, runs ProcessNIBRSUCT and files the document by the
        /// resulting status. An empty Items array fails the import. Unlike the UCT handlers, the
        /// submission is not copied to other agencies.
        /// </summary>
        private void ImportNIBRSFile(String fullFileName, NibrsUCTMap nibrsUCTMap)
        {
            String subFolderName = String.Empty;
            String fileName = String.Empty;
            Int32 transactionStatus = -1;
            String lawsLock = UCT_LAWS_LOCK;
            String errorMessage = String.Empty;
            String retryDate = String.Empty;
            String retryTime = String.Empty;
            String numAttempts = String.Empty;

            using (FileHelper fileHelper = new FileHelper())
            {
                fileName = fileHelper.GetFileNameFromPath(fullFileName);
                // As in the UCT handlers, the file base name becomes the case number, so the retry
                // poller can turn it back into the file name.
                lawsLock = System.IO.Path.GetFileNameWithoutExtension(fullFileName);
                try
                {
                    if (nibrsUCTMap != null)
                    {
                        if (nibrsUCTMap.Items.Length > 0)
                        {
                            subFolderName = _submissionManager.CreateSubmission(SubmissionStatus.Pending, SubmissionType.PELDEVEX_NIBRS_MAP, TransactionType.RX, lawsLock, CaseType.None);

                            // Takes the shared CaseTrak lock record, so a UCT import running at
                            // the same time makes this one retry an hour later.
                            ProcessNIBRSUCT(nibrsUCTMap, out transactionStatus);

                            if (transactionStatus == 2)
                            {
                                String msg = "Successfully imported J1 NibrsUCTMap " + fileName;
                                _submissionManager.SucceedSubmission(subFolderName);
                                MoveFile(fileName, _workFolder, _completedFolder);
                                SendNotification(NotificationEventType.ImportSuccess, msg, NotificationCaseType.System, lawsLock, "");
                            }
                            else
                            {
                                transactionStatus = 3;
                                throw new Exception("Failed to process NibrsUCTMap file : " + fileName + ", " + _errorMessage);
                            }
                        }
                        else
                        {
                            transactionStatus = 3;
                            throw new Exception("Failed to process NibrsUCTMap file : " + fileName + ", " + _errorMessage);
                        }
                    }
                    else
                    {
                        transactionStatus = 3;
                        throw new Exception("Failed to process NibrsUCTMap file : " + fileName + ", " + _errorMessage);
                    }
                }
                catch (RecordLockedException recordLocked)
                {
                    if (lawsLock != string.Empty)
                    {
                        _submissionManager.UpdateSubmissionCaseNumber(subFolderName, lawsLock);
                    }
                    ZALVERODateTimeIncrementBy(RETRY_INCREMENT_DAYS, RETRY_INCREMENT_HOURS, RETRY_INCREMENT_MINUTES, out retryDate, out retryTime);
                    if (_submissionManager.SetRetrySubmission(subFolderName, retryTime, retryDate, ref numAttempts) && numAttempts != null)
                    {
                        String msg = lawsLock + " is locked.  Next retry (attempt # " + numAttempts + ") on " + retryDate + " at " + retryTime;
                        MoveFile(fileName, _workFolder, _retryFolder);
                        SendNotification(NotificationEventType.Retry, msg, NotificationCaseType.System, lawsLock, "");
                    }
                    else
                    {
                        errorMessage = "Error while importing NibrsUCTMap file: " + fullFileName + " Failed to proceed with retry attempt. " + recordLocked.ToString() + " by user : " + recordLocked.LockedByID;
                        _submissionManager.FailSubmission(subFolderName, errorMessage, SubmissionError.UnknownError);
                        MoveFile(fileName, _workFolder, _errorsFolder);
                        SendNotification(NotificationEventType.ErrorMessage, errorMessage, NotificationCaseType.System, lawsLock, "");
                    }

                }
                catch (Exception ex)
                {
                    String msg = "Error importing J1 NibrsUCTMap " + fileName + ":  " + ex.ToString(); //keep ex.ToString
                    if (lawsLock != string.Empty)
                    {
                        _submissionManager.UpdateSubmissionCaseNumber(subFolderName, lawsLock);
                    }
                    _submissionManager.FailSubmission(subFolderName, msg, SubmissionError.UnknownError);
                    MoveFile(fileName, _workFolder, _errorsFolder);
                    SendNotification(NotificationEventType.ErrorMessage, msg, NotificationCaseType.System, lawsLock, "");
                }
            }
        }

        /// <summary>
        /// Same flow as ImportNIBRSFile, for a NibrsUCTMapV3, whose rows are in the row array and
        /// are processed by ProcessNIBRSUCTV3.
        /// </summary>
        private void ImportNIBRSFileV3(String fullFileName, NibrsUCTMapV3 nibrsUCTMap)
        {
            String subFolderName = String.Empty;
            String fileName = String.Empty;
            Int32 transactionStatus = -1;
            String lawsLock = UCT_LAWS_LOCK;
            String errorMessage = String.Empty;
            String retryDate = String.Empty;
            String retryTime = String.Empty;
            String numAttempts = String.Empty;

            using (FileHelper fileHelper = new FileHelper())
            {
                fileName = fileHelper.GetFileNameFromPath(fullFileName);
                lawsLock = System.IO.Path.GetFileNameWithoutExtension(fullFileName);
                try
                {
                    if (nibrsUCTMap != null)
                    {
                        if (nibrsUCTMap.row.Length > 0)
                        {
                            subFolderName = _submissionManager.CreateSubmission(SubmissionStatus.Pending, SubmissionType.PELDEVEX_NIBRS_MAP, TransactionType.RX, lawsLock, CaseType.None);

                            ProcessNIBRSUCTV3(nibrsUCTMap, out transactionStatus);

                            if (transactionStatus == 2)
                            {
                                String msg = "Successfully imported J1 NibrsUCTMap " + fileName;
                                _submissionManager.SucceedSubmission(subFolderName);
                                MoveFile(fileName, _workFolder, _completedFolder);
                                SendNotification(NotificationEventType.ImportSuccess, msg, NotificationCaseType.System, lawsLock, "");
                            }
                            else
                            {
                                transactionStatus = 3;
                                throw new Exception("Failed to process NibrsUCTMap file : " + fileName + ", " + _errorMessage);
                            }
                        }
                        else
                        {
                            transactionStatus = 3;
                            throw new Exception("Failed to process NibrsUCTMap file : " + fileName + ", " + _errorMessage);
                        }
                    }
                    else
                    {
                        transactionStatus = 3;
                        throw new Exception("Failed to process NibrsUCTMap file : " + fileName + ", " + _errorMessage);
                    }
                }
                catch (RecordLockedException recordLocked)
                {
                    if (lawsLock != string.Empty)
                    {
                        _submissionManager.UpdateSubmissionCaseNumber(subFolderName, lawsLock);
                    }
                    ZALVERODateTimeIncrementBy(RETRY_INCREMENT_DAYS, RETRY_INCREMENT_HOURS, RETRY_INCREMENT_MINUTES, out retryDate, out retryTime);
                    if (_submissionManager.SetRetrySubmission(subFolderName, retryTime, retryDate, ref numAttempts) && numAttempts != null)
                    {
                        String msg = lawsLock + " is locked.  Next retry (attempt # " + numAttempts + ") on " + retryDate + " at " + retryTime;
                        MoveFile(fileName, _workFolder, _retryFolder);
                        SendNotification(NotificationEventType.Retry, msg, NotificationCaseType.System, lawsLock, "");
                    }
                    else
                    {
                        errorMessage = "Error while importing NibrsUCTMap file: " + fullFileName + " Failed to proceed with retry attempt. " + recordLocked.ToString() + " by user : " + recordLocked.LockedByID;
                        _submissionManager.FailSubmission(subFolderName, errorMessage, SubmissionError.UnknownError);
                        MoveFile(fileName, _workFolder, _errorsFolder);
                        SendNotification(NotificationEventType.ErrorMessage, errorMessage, NotificationCaseType.System, lawsLock, "");
                    }

                }
                catch (Exception ex)
                {
                    String msg = "Error importing J1 NibrsUCTMap " + fileName + ":  " + ex.ToString(); //keep ex.ToString
                    if (lawsLock != string.Empty)
                    {
                        _submissionManager.UpdateSubmissionCaseNumber(subFolderName, lawsLock);
                    }
                    _submissionManager.FailSubmission(subFolderName, msg, SubmissionError.UnknownError);
                    MoveFile(fileName, _workFolder, _errorsFolder);
                    SendNotification(NotificationEventType.ErrorMessage, msg, NotificationCaseType.System, lawsLock, "");
                }
            }
        }

        /// <summary>
        /// Posts the first ChargeFiling onto the matching DOCKET record; the SIN finds the OFFENSEX
        /// entry, whose case number and offense sequence are the docket key. The docket is
        /// record-locked and the CaseTrak list is checked for D and C entries, and any of these
        /// throws RecordLockedException so the caller retries later. The court case number becomes
        /// the docket number, the court charge id is added to the sentence text, and the court code
        /// is matched to the appearing court's ORI. Status ends as 2 on success, 0 on a lock and 3
        /// otherwise, and removal of the case's CaseTrak lock is attempted in every case.
        /// </summary>
        private void ProcessJ1CaaffMessage(PELDEVEXMessage j1Message, ref Int32 status, ref String casenum, ref String offensenum)
        {
            try
            {
                if (j1Message.J1Body.Item is J1CAAFF && (j1Message.J1Body.Item as J1CAAFF).ChargeFiling.Length >= 1)
                {
                    ChargeFiling chargeFiling = (j1Message.J1Body.Item as J1CAAFF).ChargeFiling[0];

                    // The SIN is used exactly as received; only the first OFFENSEX match is used
                    // below.
                    List<OffensEx> offensExList = GetOffensExList(chargeFiling.SIN);
                    if (offensExList.Count > 0)
                    {
                        casenum = offensExList[0].CaseNum;
                        offensenum = offensExList[0].Seq;
                        // IsValidSIN requires exactly one OFFENSEX match, so a SIN shared by two
                        // offenses is rejected even though the lookup above found it. casenum and
                        // offensenum are already set at this point, so the error reports name the
                        // case.
                        if (!IsValidSIN(chargeFiling.SIN))
                        {
                            status = 3;
                            throw new Exception("Invalid SIN '" + chargeFiling.SIN + "' received from courts.");
                        }

                        using (DocketDALC docket = new DocketDALC(_quasaLin.DataFilePath("DOCKET"), _quasaLin.LoggedInID, true))
                        {
                            Docket d = new Docket();
                            d.Casenum = casenum;
                            d.OffenseNum = offensenum;
                            try
                            {
                                // get the DOCKET record that we need to update
                                docket.LockSingleRecord(ref d, 0);
                            }
                            catch (RecordLockedException recordLocked)
                            {
                                // The case number is stamped on the exception so the retry message
                                // and the submission name the case that was held.
                                status = 0;
                                recordLocked.CaseNumber = casenum;
                                throw recordLocked;
                            }
                            //check for casetrack record 'D' DOWN LOADED_IN_WEB
                            List<Casetrak> ctckList = GetCaseTrakList(offensExList[0].CaseNum, "D");
                            if (ctckList.Count > 0)
                            {
                                status = 0;
                                // A D entry for the case blocks the update. The exception carries
                                // that entry's ID and control number so the caller can report who
                                // holds it.
                                throw new RecordLockedException("Record is downloaded", ctckList[0].ID, ctckList[0].ControlNum, RecordLockedException.enCasetrakLockType.Download);
                            }

                            //check for casetrack record 'C'
                            ctckList = GetCaseTrakList(offensExList[0].CaseNum, "C");
                            if (ctckList.Count > 0)
                            {
                                status = 0;
                                throw new RecordLockedException("Record is locked by Court Screen", ctckList[0].ID, ctckList[0].ControlNum, RecordLockedException.enCasetrakLockType.Download);
                            }

                            // Clear the record or get the current record from DOCKETF
                            d.tClearRec();
                            // The key is set again after clearing the buffer, so Get reads the
                            // stored docket for this case and offense.
                            d.Casenum = offensExList[0].CaseNum;
                            d.OffenseNum = offensExList[0].Seq;
                            // Archive the (record) information from the Docket if the information is on file
                            if (docket.Get(ref d))
                            {
                                // The current docket is copied to DOCKHIST before it is changed,
                                // so the previous court data is kept in the history table.
                                ArchiveDocketRecord(d);
                            }

                            // Initialize the DOCKET.TYPEOFCASE_AROC field if it's blank
                            // because RMS will create a DOCKET record using its own data collection forms...
                            // Courts rely on this field being set properly to determine how to post data... 
                            // if it's not set, all posting information will be off by 1 position
                            if (string.IsNullOrWhiteSpace(d.TypeOfCase_AROC))
                            {
                                // GetAROC gives A for an arrest, C for a citation, or a single
                                // space when neither record exists.
                                d.TypeOfCase_AROC = GetAROC(casenum);
                            }

                            // load the new information from the XML file
                            StringBuilder dockInfo = new StringBuilder();
                            // Any existing sentence text is kept and the court charge id is added
                            // after a comma; for example, "Probation" becomes "Probation,
                            // CourtChargeID: 42".
                            if (!string.IsNullOrEmpty(d.Sentence.Trim()))
                            {
                                dockInfo.Append(d.Sentence.Trim());
                                dockInfo.Append(", ");
                            }
                            dockInfo.Append("CourtChargeID: ");
                            dockInfo.Append(chargeFiling.CourtChargeID);
                            d.DocketNum = (j1Message.J1Body.Item as J1CAAFF).CourtToAppearFiling.CourtCaseNumber;
                            d.Sentence = dockInfo.ToString();
                            string courtOri = (j1Message.J1Body.Item as J1CAAFF).CourtToAppearFiling.CourtAppearORI.Trim();
                            // The docket keeps its court code only if table 1900 maps it to the
                            // appearing court's ORI; otherwise it gets the code that does.
                            d.CourtCode = VerifyCourtCode(d.CourtCode, courtOri);
                            // The key fields are set again just before the write, so the record is
                            // saved under the OFFENSEX case and sequence.
                            d.Casenum = offensExList[0].CaseNum;
                            d.OffenseNum = offensExList[0].Seq;
                            if (!docket.InsertOrUpdate(d))
                            {
                                status = 3;
                                throw new Exception("Could not save Docket record for '" + casenum + "', offense # " + offensenum + ".");
                            }
                            status = 2; // Indicates that this message has been processed
                            // The docket lock is released after a successful save.
                            docket.UnlockSingleRecord();
                        }
                    }
                    else
                    {
                        status = 3;
                        throw new Exception("SIN " + chargeFiling.SIN + " not found in RMS.");
                    }
                }
                else
                {
                    status = 3;
                    throw new Exception("Missing ChargeFiling element.");
                }
            }
            catch (RecordLockedException recordLocked)
            {
                // Locks from any step above are re-stamped with the case number and passed up with
                // status 0, so the caller schedules a retry.
                status = 0;
                recordLocked.CaseNumber = casenum;
                throw recordLocked;
            }
            catch (Exception ex)
            {
                // Any other failure leaves status 3 and its full text in _errorMessage before it
                // is rethrown.
                status = 3;
                _errorMessage = ex.ToString();
                throw ex;
            }
            finally
            {
                try
                {
                    // Runs after success as well as failure, clearing any Arrest-type CaseTrak
                    // lock on this case. If the delete fails, the error is reported but the status
                    // is left unchanged.
                    _caseTrakManager.DeleteCaseTrakRecordLock(casenum, CaseType.Arrest, CasetrakActionType.Lock);
                }

                catch (Exception ex)
                {
                    _errorMessage = "Failed while attempting to delete CaseTrakRecordLocks : " + ex.ToString();
                    SendNotification(NotificationEventType.ErrorMessage, _errorMessage, NotificationCaseType.CommandLine, casenum, offensenum);
                }
            }

        }

        /// <summary>
        /// Returns the docket's court code when table 1900 has that code with an ORI equal to
        /// courtOri. Otherwise it returns the first 1900 key whose ORI matches courtOri, or
        /// courtOri itself when none matches. For example, a docket code X whose 1900 row shows a
        /// different ORI, together with another row Y carrying courtOri, yields Y.
        /// </summary>
        private string VerifyCourtCode(string courtCode, string courtOri)
        {
            using (RmtablesDALC rmtables = new RmtablesDALC(_quasaLin.DataFilePath("RMTABLES"), _quasaLin.LoggedInID, true))
            {
                Rmtables rmt = new Rmtables();
                rmt.AutoTrimFields = true;
                rmt.tClearRec();
                rmt.Table = "1900";
                rmt.KeyCode = courtCode;
                // A missing code and a code with a different ORI are treated alike, and both start
                // the search by ORI.
                if ((rmtables.Get(ref rmt) == false) || (rmt.ORI.Trim() != courtOri.Trim()))
                {
                    courtCode = courtOri;
                    rmt.tClearRec();
                    rmt.Table = "1900";
                    // Scans the table 1900 entries listed by key 0 and compares trimmed ORIs, so
                    // padding does not prevent a match.
                    List<Rmtables> theList = rmtables.GetList(rmt, 0);
                    foreach (Rmtables rm in theList)
                    {
                        rm.AutoTrimFields = true;
                        if (rm.ORI.Trim() == courtOri.Trim())
                        {
                            courtCode = rm.KeyCode;
                            break;
                        }
                    }
                }
            }
            return courtCode;
        }

        /// <summary>
        /// Returns true and marks the entry active when the table and key pair exists, and returns
        /// false without writing anything otherwise. The sentence-enhancer imports use it to
        /// reactivate codes they have just marked inactive.
        /// </summary>
        private bool VerifyRMTableCodes(string TableID, string KeyCode)
        {
            using (RmtablesDALC rmtables = new RmtablesDALC(_quasaLin.DataFilePath("RMTABLES"), _quasaLin.LoggedInID, true))
            {
                Rmtables rmt = new Rmtables();
                rmt.AutoTrimFields = true;
                rmt.tClearRec();
                rmt.Table = TableID;
                rmt.KeyCode = KeyCode;
                if (rmtables.Get(ref rmt))
                {
                    rmt.AorI = "A";
                    rmtables.InsertOrUpdate(rmt);
                    return true;
                }
                else
                {
                    //nothing found so return false
                    return false;
                }
            }
        }

        /// <summary>
        /// Applies every DisposedIncident of a J1Disposition. Each one resolves to an arrest
        /// offense (complaint type CR, found by SIN) or a citation (type MV). Each gets its own
        /// disposition submission, the raw message stored as narrative, an updated DOCKET record,
        /// and, where an SSN and a person type can be found, an updated NMS1 link. Incidents are
        /// handled one by one: a lock on the first or only incident is rethrown so the whole file
        /// is retried, while other failures are reported, added to _errorMessage, and the loop
        /// continues. After the loop, any collected error makes the whole call fail with status 3,
        /// even if some incidents were saved.
        /// </summary>
        private void ProcessJ1DispositionMessage(PELDEVEXMessage j1Message, string xmlData, ref Int32 status, ref String casenum, ref String offensenum, ref String agencyORI)
        {
            //get Zalvero systemType
            CaseType systemType = CaseType.None;
            NotificationCaseType notifySystemType = NotificationCaseType.System;
            SubmissionType transactionType = SubmissionType.Unassigned;
            SubmissionStatus subStatus = SubmissionStatus.Undefined;
            string msg = string.Empty;
            string subFolderName = string.Empty;
            string submissionCaseNumber = string.Empty;
            try
            {
                if (j1Message.J1Body.Item is J1Disposition && (j1Message.J1Body.Item as J1Disposition).DisposedIncident.Length >= 1)
                {
                    // _errorMessage is used as the error collector for this loop, so it starts
                    // empty.
                    _errorMessage = "";
                    foreach (DisposedIncident di in (j1Message.J1Body.Item as J1Disposition).DisposedIncident)
                    {
                        try
                        {
                            // Reset for each incident so the finally block only closes a
                            // submission created in this iteration.
                            subFolderName = string.Empty;
                            // Criminal complaints are found through the SIN in OFFENSEX; the
                            // submission's case number is the SIN itself.
                            if (di.Incident.ComplaintType == ComplaintEnum.CR)
                            {
                                List<OffensEx> offensExList = GetOffensExList(di.Incident.SIN);
                                if (offensExList.Count > 0)
                                {
                                    if (IsValidSIN(di.Incident.SIN))
                                    {
                                        casenum = offensExList[0].CaseNum.Trim();
                                        offensenum = offensExList[0].Seq.Trim();
                                        submissionCaseNumber = di.Incident.SIN.Trim();
                                    }
                                    else
                                    {
                                        status = 3;
                                        throw new Exception("Invalid SIN '" + di.Incident.SIN + "' received from courts.");
                                    }
                                    systemType = CaseType.Arrest;
                                    notifySystemType = NotificationCaseType.CommandLine;
                                }
                                else
                                {
                                    status = 3;
                                    throw new Exception("SIN " + di.Incident.SIN + " not found in RMS.");
                                }
                            }
                            else if (di.Incident.ComplaintType == ComplaintEnum.MV)
                            {
                                // Motor vehicle complaints use the citation number as the case and
                                // offense 1, and the citation must exist in CITHEAD.
                                if (di.Incident.DrivingIncident != null)
                                {
                                    if (di.Incident.DrivingIncident.Citation != null)
                                    {
                                        if (di.Incident.DrivingIncident.Citation != null)
                                        {
                                            casenum = di.Incident.DrivingIncident.Citation.CitationNumber.Trim();
                                            offensenum = "1";
                                            systemType = CaseType.Citation;
                                            notifySystemType = NotificationCaseType.Citation;
                                            submissionCaseNumber = casenum;
                                            if (!IsValidCitation(casenum))
                                            {
                                                status = 3;
                                                throw new Exception("Can't find citation '" + casenum + "' received from courts.");
                                            }
                                        }
                                    }
                                }
                            }
                            // A separate docket file handle is opened for each incident, and the
                            // record lock taken below belongs to it.
                            using (DocketDALC docket = new DocketDALC(_quasaLin.DataFilePath("DOCKET"), _quasaLin.LoggedInID, true))
                            {
                                Docket d = new Docket();
                                d.Casenum = casenum;
                                d.OffenseNum = offensenum;
                                try
                                {
                                    // get the DOCKET record that we need to update
                                    docket.LockSingleRecord(ref d, 0);
                                }
                                catch (RecordLockedException recordLocked)
                                {
                                    status = 0;
                                    recordLocked.CaseNumber = casenum;
                                    throw recordLocked;
                                }

                                //check for casetrack record 'D' DOWN LOADED_IN_WEB
                                List<Casetrak> ctckList = GetCaseTrakList(casenum, "D");
                                // A case marked D in CaseTrak is not updated; the lock exception
                                // sends it to the retry logic in the catch below.
                                if (ctckList.Count > 0)
                                {
                                    status = 0;
                                    throw new RecordLockedException("Record is downloaded", ctckList[0].ID, ctckList[0].ControlNum, RecordLockedException.enCasetrakLockType.Download);
                                }

                                //check for casetrack record 'C'
                                ctckList = GetCaseTrakList(casenum, "C");
                                if (ctckList.Count > 0)
                                {
                                    status = 0;
                                    throw new RecordLockedException("Record is locked in Court Screen", ctckList[0].ID, ctckList[0].ControlNum, RecordLockedException.enCasetrakLockType.Download);
                                }

                                transactionType = SubmissionType.PELDEVEX_DISPOSITION;
                                // The submission is created only after the lock checks have
                                // passed, so an incident that is locked leaves no new submission
                                // behind.
                                subFolderName = _submissionManager.CreateSubmission(SubmissionStatus.Pending, transactionType, TransactionType.RX, submissionCaseNumber, CaseType.Incident);
                                Submit s1 = _submissionManager.GetSubmissionRecord(subFolderName);
                                s1.StateTransactionID = (j1Message.J1Body.Item as J1Disposition).CourtAppeared.CourtCaseNumber;
                                _submissionManager.UpdateSubmissionStatus(subFolderName, SubmissionStatus.Pending.ToString());
                                // The finally block checks subStatus to decide whether to succeed
                                // or fail this incident's submission.
                                subStatus = SubmissionStatus.Complete;

                                msg = string.Empty;
                                // Writes the whole reformatted message as narrative for this case
                                // and offense. Its own errors are reported inside it and not
                                // thrown, so the docket update goes ahead without the narrative.
                                StoreDispositionInformation(xmlData, ref status, ref casenum, ref offensenum);

                                d.tClearRec();
                                d.Casenum = casenum;
                                d.OffenseNum = offensenum;
                                if (docket.Get(ref d))
                                {
                                    // The docket as it was is archived to DOCKHIST before the
                                    // court data overwrites it.
                                    ArchiveDocketRecord(d);
                                }

                                d.DocketNum = (j1Message.J1Body.Item as J1Disposition).CourtAppeared.CourtCaseNumber;
                                string courtOri = (j1Message.J1Body.Item as J1Disposition).CourtAppeared.CourtAppearORI.Trim();
                                d.CourtCode = VerifyCourtCode(d.CourtCode, courtOri);
                                // Record / update the date of the Disposition
                                d.Dispdate = di.Disposition.Finding.FindingDate;
                                // Record / update the disposition of the charge
                                // Lookup the RMS description/code by using specified value as a description... 
                                // if not found, use the actual Disposition.Finding.FindingText as our write-in value
                                string dispValue = _dbHelper.GetCodeFromDescription(LookupTableType.Zalvero, "1950", ConvertEnumToString(di.Disposition.Finding.FindingText));
                                // When no table 1950 description matches the finding text,
                                // GetInternalCode is tried with the same text.
                                if (string.IsNullOrEmpty(dispValue))
                                {
                                    dispValue = _dbHelper.GetInternalCode("NHJ", "R1950", ConvertEnumToString(di.Disposition.Finding.FindingText));
                                }
                                // s collects one labelled line per non-empty court value. The
                                // helpers return an empty string for missing values, so absent
                                // parts leave no blank lines.
                                string s = "";
                                s += SentenceLine("Finding Comment: ", di, "Disposition.Finding.Comment");
                                Sentence sen = di.Disposition.Sentence;
                                DisposedCharge dc = di.Disposition.DisposedCharge;
                                Incident i = di.Incident;
                                if (di.Disposition.Sentence != null)
                                {
                                    s += SentenceLine("Corrections Agency: ", sen, "Confinement.CorrectionsAgency");
                                    s += TermLine("Minimum Confinement: ", sen, "Confinement.MinimumConfinement.Term");
                                    s += TermLine("Maximum Confinement: ", sen, "Confinement.MaximumConfinement.Term");
                                    s += TermLine("Suspended Time (Min): ", sen, "Confinement.Suspended.Minimum.Term");
                                    s += TermLine("Suspended Time (Max): ", sen, "Confinement.Suspended.Maximum.Term");
                                    s += SentenceDateLine("Sentence Date: ", sen, "SentenceDate");
                                    s += SentenceLine("Sentence Type: ", sen, "SentenceType");
                                    s += SentenceLine("Fine(s): ", sen, "Fees.Fines");
                                }

                                if (di.Disposition != null)
                                {
                                    if (dc != null)
                                    {
                                        s += SentenceLine("Charge Statute:", dc, "ChargeStatute");
                                        s += SentenceLine("Charge Description:", dc, "ChargeDescription");
                                        s += SentenceLine("Degree:", dc, "Degree");
                                    }
                                }

                                if (i != null) s += SentenceLine("Court Charge ID:", i, "CourtChargeID");
                                // A code that was found goes into DispOfCharge. Otherwise the
                                // finding text is kept as a Disposition line in the sentence text,
                                // so it is not lost.
                                if (!string.IsNullOrEmpty(dispValue))
                                {
                                    d.DispOfCharge = dispValue;
                                }
                                else
                                {
                                    s += "Disposition: " + ConvertEnumToString(di.Disposition.Finding.FindingText) + Environment.NewLine;
                                }
                                // Unlike the CAAFF path, the sentence text is replaced entirely by
                                // the court's values.
                                d.Sentence = s;
                                if (di.Disposition.Sentence != null)
                                {
                                    if (di.Disposition.Sentence.Fees != null)
                                    {
                                        if (di.Disposition.Sentence.Fees.Fines != null)
                                        {
                                            // The fine is stored only when the sentence, its fees
                                            // and the fines are all present.
                                            d.Fine = di.Disposition.Sentence.Fees.Fines.ToString();
                                        }
                                    }
                                }
                                if (string.IsNullOrWhiteSpace(d.TypeOfCase_AROC))
                                {
                                    d.TypeOfCase_AROC = GetAROC(casenum);
                                }

                                // Write the Docket record to disk
                                d.Casenum = casenum;
                                d.OffenseNum = offensenum;
                                // A failed save makes this incident fail with status 3. The
                                // exception is caught per incident and added to _errorMessage.
                                if (!docket.InsertOrUpdate(d))
                                {
                                    status = 3;
                                    throw new Exception("Could not save Docket record for '" + casenum + "', offense # " + offensenum + ".");
                                }
                                status = 2; // Indicates that this message has been processed
                                docket.UnlockSingleRecord();


                                // There is a reason why we do this.  It's because RMS knows how to deal with these types of values... so it only makes sense to 
                                //  let RMS handle the details of figuring out what these fields should be populated with when the time comes... (J1 should NOT be trying to make defendants, etc.)
                                string SSN = string.Empty;
                                string personType = string.Empty;
                                // Only arrest-type dockets look up the suspect's SSN and person
                                // type; citation dockets use the branch below.
                                if (d.TypeOfCase_AROC.Trim() == "A")
                                {
                                    using (OffenseDALC offense = new OffenseDALC(_quasaLin.DataFilePath("OFFENSE"), _quasaLin.LoggedInID, true))
                                    {
                                        Offense o = new Offense();
                                        o.tClearRec();
                                        o.Casenum = casenum;
                                        o.Seq = d.OffenseNum; // We're writing Offenses to Arrest
                                        bool off = false;
                                        // An offense marked expunged suppresses the name-file
                                        // update for this incident.
                                        if (offense.GetEqual(ref o) == BtrStatus.Success)
                                        {
                                            off = o.ExpungedYN.Trim() == "Y";
                                        }
                                        if (off)
                                        {
                                            // Skip updating NMS because this was sealed and/or expunged
                                            SSN = string.Empty;
                                            personType = string.Empty;
                                        }
                                        else
                                        {
                                            using (Suspect1DALC suspect = new Suspect1DALC(_quasaLin.DataFilePath("SUSPECT1"), _quasaLin.LoggedInID, true))
                                            {
                                                Suspect1 suspectRecord = new Suspect1();
                                                suspectRecord.tClearRec();
                                                suspectRecord.IncidentNum = casenum;
                                                suspectRecord.Seq = "1";
                                                // The SSN is taken from suspect sequence 1 of the
                                                // case.
                                                if (suspect.GetEqual(ref suspectRecord) == BtrStatus.Success)
                                                {
                                                    SSN = suspectRecord.SSN.Trim();
                                                }
                                            }
                                            using (ArrestDALC arrest = new ArrestDALC(_quasaLin.DataFilePath("ARREST"), _quasaLin.LoggedInID, true))
                                            {
                                                Arrest a = new Arrest();
                                                a.tClearRec();
                                                a.ArrestNum = casenum;
                                                if (arrest.GetEqual(ref a) == BtrStatus.Success)
                                                {
                                                    if (a.ProtectiveCustodyYN.Trim() == "Y")
                                                        personType = "T"; // T for Teenager (Does it really matter?)
                                                    else if (a.TypeOfArrest.Trim() == "S")
                                                        personType = "Q"; // Q for Suspect
                                                    else
                                                        personType = "Z"; // Z for Arrestee
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (d.TypeOfCase_AROC.Trim() == "C")
                                {
                                    // Citations - There are two types of cites we must handle.
                                    // If the CITHEAD.ISSUEDTO_OPER_OWNER == W then it is a warning, and the CITHEAD.OWNERBORI == 
                                    //  Blank - don't update NMS; O - update CITHEAD.OFDRIVER_LICENSE using CITHEAD makes and models, "CO"
                                    // If the CITHEAD.ISSUEDTO_OPER_OWNER is F then it is a formal cite and we must update CITHEAD.DRIVERLICENSE using CITHEAD.MAKE/MODEL, "F"
                                    using (CitheadDALC cithead = new CitheadDALC(_quasaLin.DataFilePath("CITHEAD"), _quasaLin.LoggedInID, true))
                                    {
                                        // A missing citation header leaves SSN and person type
                                        // empty, so the name-file update is skipped.
                                        Cithead c = new Cithead();
                                        c.tClearRec();
                                        c.CitationNum = casenum;
                                        if (cithead.GetEqual(ref c) == BtrStatus.Success)
                                        {
                                            if (c.IssuedTo_Oper_oWner.Trim() == "W")
                                            {
                                                if (c.OwnerBorI.Trim() == "B")
                                                {
                                                    SSN = string.Empty;
                                                    personType = string.Empty;
                                                }
                                                else
                                                {
                                                    personType = "CO";
                                                    // For a warning not flagged B, the owner's SSN is
                                                    // read from the citation header extension file.
                                                    using (CitHdExtDALC citHdExt = new CitHdExtDALC(_quasaLin.DataFilePath("CITHDEXT"), _quasaLin.LoggedInID, true))
                                                    {
                                                        CitHdExt hdExt = new CitHdExt();
                                                        hdExt.tClearRec();
                                                        hdExt.CitationNum = casenum;
                                                        if (citHdExt.GetEqual(ref hdExt) == BtrStatus.Success)
                                                        {
                                                            SSN = hdExt.OwnerSSN.Trim();
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                personType = "F";
                                                SSN = c.OperatorSSN.Trim();
                                            }
                                        }
                                    }
                                }
                                // NMS1 is updated only when both an SSN and a person type were
                                // found, and only for a person already present in NMS.
                                if (!string.IsNullOrEmpty(SSN) && !string.IsNullOrEmpty(personType))
                                {
                                    // check to see if the record exists in the National MasterName File
                                    using (NmsDALC nmsFile = new NmsDALC(_quasaLin.DataFilePath("NMS"), _quasaLin.LoggedInID, true))
                                    {
                                        Nms nms = new Nms();
                                        nms.tClearRec();
                                        nms.SSN = SSN;
                                        if (nmsFile.GetEqual(ref nms) == BtrStatus.Success)
                                        {
                                            // A Nms1 record is where we link a person to a particular offense
                                            using (Nms1DALC nms1File = new Nms1DALC(_quasaLin.DataFilePath("NMS1"), _quasaLin.LoggedInID, true))
                                            {
                                                d.Casenum = casenum;
                                                d.OffenseNum = offensenum;
                                                // The docket is read back so that the values just
                                                // written are copied into the link record.
                                                if (docket.GetEqual(ref d) == BtrStatus.Success)
                                                {
                                                    Nms1 n = new Nms1();
                                                    n.tClearRec();
                                                    n.ORI = "";
                                                    n.SSN = SSN;
                                                    n.ReferenceNum = casenum;
                                                    n.PersonType = personType;
                                                    n.Seq = d.OffenseNum; // this is our link to the offense, BTW.
                                                    // The key is set both before and after the read, so
                                                    // the write is keyed correctly whether or not an
                                                    // existing link record was loaded.
                                                    nms1File.GetEqual(ref n);
                                                    n.ORI = "";
                                                    n.SSN = SSN;
                                                    n.ReferenceNum = casenum;
                                                    n.PersonType = personType;
                                                    n.Seq = d.OffenseNum; // this is our link to the offense, BTW.
                                                    // The link receives the disposition code,
                                                    // disposition date, sentence text and fine from the
                                                    // saved docket.
                                                    n.Disp = d.DispOfCharge.Trim();
                                                    n.ExpDate = d.Dispdate.Trim();
                                                    n.SentenceDesc = d.Sentence.Trim();
                                                    n.Fine = d.Fine.Trim();
                                                    nms1File.InsertOrUpdate(n);
                                                }
                                            }
                                        }
                                    }

                                }
                            }


                        }
                        catch (RecordLockedException recordLocked)
                        {
                            // Per-incident lock handling: status becomes 0 and the lock is
                            // reported right away.
                            status = 0;
                            recordLocked.CaseNumber = casenum;
                            msg = recordLocked.ToString();
                            SendNotification(NotificationEventType.ErrorMessage, msg, notifySystemType, casenum, offensenum);
                            // Only a lock on the first incident, or on a message with a single
                            // incident, stops the loop. _errorMessage is cleared and the lock
                            // rethrown so the outer handler schedules a retry of the whole file.
                            // Locks on later incidents are added to the error list like other
                            // failures.
                            if ((j1Message.J1Body.Item as J1Disposition).DisposedIncident.Length == 1 || (j1Message.J1Body.Item as J1Disposition).DisposedIncident[0] == di)
                            {
                                _errorMessage = "";
                                throw recordLocked;
                            }

                            // Entries take the form "| submissionId (case)message", so the final
                            // exception lists every incident that failed.
                            _errorMessage = _errorMessage + "| " + subFolderName + " (" + casenum + ")" + msg;
                        }
                        catch (Exception ex)
                        {
                            // Any other failure marks status 3 and is recorded, and the loop moves
                            // on to the next incident.
                            status = 3;
                            msg = ex.Message;
                            SendNotification(NotificationEventType.ErrorMessage, msg, notifySystemType, casenum, offensenum);
                            _errorMessage = _errorMessage + "| " + subFolderName + " (" + casenum + ")" + msg;
                        }
                        
                        finally
                        {
                            try
                            {
                                // systemType is Arrest for CR incidents and Citation for MV
                                // incidents, so the lock removed matches the kind of case.
                                _caseTrakManager.DeleteCaseTrakRecordLock(casenum, systemType, CasetrakActionType.Lock);
                            }
                            catch (Exception ex)
                            {
                                msg = "Failed while attempting to delete CaseTrakRecordLocks : " + ex.ToString();
                                SendNotification(NotificationEventType.ErrorMessage, msg, notifySystemType, casenum, offensenum);
                                _errorMessage = _errorMessage + "| " + subFolderName + " (" + casenum + ")" + msg;
                            }

                            // Closes the submission only when this iteration created one, using
                            // subStatus to choose success or failure and quoting the finding text.
                            if (!string.IsNullOrEmpty(subFolderName))
                            {
                                if (subStatus == SubmissionStatus.Complete)
                                {
                                    string successMsg = "Successfully imported J1 Disposition " + subFolderName + " " + di.Disposition.Finding.FindingText.ToString();
                                    _submissionManager.SucceedSubmission(subFolderName);
                                    SendNotification(NotificationEventType.ImportSuccess, successMsg, NotificationCaseType.CommandLine, casenum, offensenum);
                                }
                                else
                                {
                                    string failMsg = "Error importing J1 Disposition " + subFolderName + " " + di.Disposition.Finding.FindingText.ToString() + " - " + msg;
                                    _submissionManager.FailSubmission(subFolderName, msg, SubmissionError.UnknownError);
                                    SendNotification(NotificationEventType.ErrorMessage, failMsg, NotificationCaseType.CommandLine, casenum, offensenum);
                                }
                            }
                        }
                    }
                    // After all incidents are done, any collected error fails the call and the
                    // caller moves the file to errors.
                    if (_errorMessage != "")
                    {
                        status = 3;
                        throw new Exception("(ProcessJ1DispositionMessage) Errors: " + _errorMessage);
                    }
                }
                else
                {
                    status = 3;
                    throw new Exception("Missing DisposedIncident element.");
                }
            }
            catch (RecordLockedException recordLocked)
            {
                // The outer lock handler re-stamps the case number and keeps status 0, so the file
                // goes to the retry folder.
                status = 0;
                recordLocked.CaseNumber = casenum;
                throw recordLocked;
            }
            catch (Exception ex)
            {
                status = 3;
                _errorMessage = ex.Message;
                throw ex;
            }
        }

        /// <summary>
        /// True when a CITHEAD record exists for this citation number.
        /// </summary>
        private bool IsValidCitation(string casenum)
        {
            using (CitheadDALC cithead = new CitheadDALC(_quasaLin.DataFilePath("CITHEAD"), _quasaLin.LoggedInID, true))
            {
                Cithead theHead = new Cithead();
                theHead.tClearRec();
                theHead.CitationNum = casenum;
                return cithead.Exists(ref theHead);
            }
        }
        /// <summary>
        /// Returns "A" when an ARREST record has this number, otherwise "C" when a CITHEAD record
        /// does, otherwise a single space. An arrest takes precedence when both exist.
        /// </summary>
        private string GetAROC(string casenum)
        {
            using (ArrestDALC arrest = new ArrestDALC(_quasaLin.DataFilePath("ARREST"), _quasaLin.LoggedInID, true))
            {
                Arrest a = new Arrest();
                a.tClearRec();
                a.ArrestNum = casenum;
                if (arrest.GetEqual(ref a) == BtrStatus.Success)
                {
                    return "A";
                }
            }
            using (CitheadDALC cithead = new CitheadDALC(_quasaLin.DataFilePath("CITHEAD"), _quasaLin.LoggedInID, true))
            {
                Cithead c = new Cithead();
                c.tClearRec();
                c.CitationNum = casenum;
                if (cithead.GetEqual(ref c) == BtrStatus.Success)
                {
                    return "C";
                }
            }
            return " ";
        }

        /// <summary>
        /// Stores the reformatted message as RTF narrative under the case, with ID "&lt;" followed
        /// by the offense number, in consecutive NARR records starting at sequence 1. It then
        /// deletes any higher-numbered records left over from a longer earlier narrative, and
        /// writes or refreshes the narrative header. Errors are reported and swallowed.
        /// </summary>
        private void StoreDispositionInformation(string xmlData, ref Int32 status, ref String casenum, ref String offensenum)
        {
            try
            {
                string data = ReformatDispositionInformation(xmlData);
                using (NarrDALC narr = new NarrDALC(_quasaLin.DataFilePath("NARR"), _quasaLin.LoggedInID, true))
                {
                    Narr n = new Narr();
                    int seq = 1;
                    // Each pass writes the text that remains at the current offset and then
                    // advances by 994 characters. For 2000 characters, sequence 1 starts at 0,
                    // sequence 2 at 994 and sequence 3 at 1988; with 12 characters left, the loop
                    // stops.
                    while (data.Length > 0)
                    {
                        n.CaseNum = casenum;
                        n.ID = "<" + offensenum;
                        n.Seq = seq.ToString();
                        // The existing record is read first so that it is updated in place, and
                        // the key is set again after the read in case the read changed the buffer.
                        narr.GetEqual(ref n);
                        n.CaseNum = casenum;
                        n.ID = "<" + offensenum;
                        // The sequence is post-incremented, so after the loop seq is one past the
                        // last record written.
                        n.Seq = (seq++).ToString();
                        n.Variable = data;
                        narr.InsertOrUpdate(n);
                        // A piece shorter than 994 characters is the last one. An exact multiple
                        // of 994 instead empties the text and ends the while condition.
                        if (data.Length < MAX_NARR_POS) break;
                        data = data.Remove(0, MAX_NARR_POS);
                    }
                    // Deletes records from the next sequence upward until one is missing or
                    // sequence 999 is passed. With empty text nothing is written, and deletion
                    // starts at sequence 1.
                    while (seq <= MAX_NARR_SEQ)
                    {
                        n.CaseNum = casenum;
                        n.ID = "<" + offensenum;
                        n.Seq = seq.ToString();
                        if (narr.GetEqual(ref n) != BtrStatus.Success)
                        {
                            break;
                        }
                        // Deletes the record that GetEqual just positioned on.
                        narr.DeleteLast();
                        seq++;
                    }
                }
                using (NarrHeadDALC narrhead = new NarrHeadDALC(_quasaLin.DataFilePath("NARRHEAD"), _quasaLin.LoggedInID, true))
                {
                    // Automatic time stamping is turned off, because the created, modified and
                    // approval fields are set explicitly below.
                    narrhead.TimeStampingEnabled = false;
                    NarrHead n = new NarrHead();
                    n.CaseNum = casenum;
                    n.ID = "<" + offensenum;
                    // The narrative keeps a single header, always sequence 1.
                    n.Seq = "1";
                    narrhead.GetEqual(ref n);
                    n.CaseNum = casenum;
                    n.ID = "<" + offensenum;
                    n.Seq = "1";
                    n.CaseType = "<";
                    n.Desc = "J-One Disposition Information From Court";
                    // The header id is generated only once, so later imports keep the id the
                    // header already has.
                    if (string.IsNullOrWhiteSpace(n.NarrHeadID)) n.NarrHeadID = Guid.NewGuid().ToString().Replace("-", "").ToUpper();
                    n.ExcludeFromDataShare = "Y";
                    n.CreatedID = "*PELDEVEX";
                    // The creation stamp is set only for a new header; a refreshed header keeps
                    // its original creation date.
                    if (string.IsNullOrWhiteSpace(n.CreatedDate))
                    {
                        n.CreatedDate = DateTime.Now.ToString("yyyyMMdd");
                        n.CreatedTime = DateTime.Now.ToString("HHmm");
                    }
                    n.ModifiedID = "*PELDEVEX";
                    n.ModifiedDate = DateTime.Now.ToString("yyyyMMdd");
                    n.ModifiedTime = DateTime.Now.ToString("HHmm");
                    n.ApprovalID = "*PELDEVEX";
                    n.ApprovalDate = DateTime.Now.ToString("yyyyMMdd");
                    n.ApprovalTime = DateTime.Now.ToString("HHmm");
                    narrhead.InsertOrUpdate(n);
                }
            }
            catch (Exception ex)
            {
                _errorMessage = "Failed while attempting to save disposition information : " + ex.ToString();
                SendNotification(NotificationEventType.ErrorMessage, _errorMessage, NotificationCaseType.CommandLine, casenum, offensenum);
            }

        }

        /// <summary>
        /// Turns the raw message XML into an RTF body in which each text value follows its chain of
        /// element names as a label. For example, &lt;A&gt;&lt;B&gt;x&lt;/B&gt;&lt;/A&gt; ends up
        /// as the label "A&gt;B" with x in bold. The steps below rely on one another's output, so
        /// their order matters.
        /// </summary>
        private string ReformatDispositionInformation(string xmlData)
        {
            // Removes spaces and newlines after each '>', so indentation does not become text.
            string results = new Regex(">[ \n]*").Replace(xmlData, ">");
            // Drops everything up to and including the <J1Header> tag, so the leading declaration
            // and root tag are not shown.
            results = new Regex(".*<J1Header>").Replace(results, "");

            // Self-closing empty elements carry no value and are removed.
            results = new Regex("<[^>]*/>").Replace(results, "");
            // Each closing tag becomes a single '<', which marks the end of a value.
            results = new Regex("</[^>]*>").Replace(results, "<");
            // Each text value between '>' and '<' is replaced by a marker, ": ", the value and a
            // newline. The delimiters are consumed in the process.
            results = new Regex("[>](?<data>[^<]+)[<]").Replace(results, new MatchEvaluator(LabelMaker1));
            string newLine = "<[<]+(?<line>.*)";
            // Two or more '<' in a row, which are left behind by nested closing tags, start a new
            // line holding the rest of that line.
            results = new Regex(newLine, RegexOptions.Multiline).Replace(results, new MatchEvaluator(SectionSplitter));
            // The remaining '<' characters are removed, leaving the element names joined by '>' as
            // the label.
            results = results.Replace("<", "");
            results = results.Replace("><", ">");
            newLine = "\0x07: (?<data>.*)$";
            // A marker followed by ": value" at the end of a line becomes the RTF bold-value form
            // produced by LabelMaker2.
            results = new Regex(newLine, RegexOptions.Multiline).Replace(results, new MatchEvaluator(LabelMaker2));
            // Newlines become RTF paragraph breaks.
            results = results.Replace("\n", "\\par ");
            StringBuilder sb = new StringBuilder();
            // A fixed RTF document header is written before the converted text.
            sb.Append(@"{\rtf1\ansi\ansicpg1252\uc1\deff0{\fonttbl");
            sb.Append(@"{\f0\fswiss\fcharset0\fprq2 Arial;}");
            sb.Append(@"{\f1\froman\fcharset0\fprq2 Times New Roman;}");
            sb.Append(@"{\f2\froman\fcharset2\fprq2 Symbol;}}");
            sb.Append(@"{\colortbl;\red0\green0\blue0;\red255\green255\blue255;\red1\green0\blue0;}");
            sb.Append(@"{\stylesheet{\s0\itap0\f0\fs24 [Normal];}{\*\cs10\additive Default Paragraph Font;}}");
            sb.Append(@"{\*\generator TX_RTF32 12.0.500.502;}");
            sb.Append(@"\deftab1134\paperw12240\margl120\margt0\margr960\margb0\notabind");
            sb.Append(@"{\*\background{\shp{\*\shpinst\shpleft0\shptop0\shpright0\shpbottom0\shpfhdr0\shpbxmargin\shpbxignore\shpbymargin\shpbyignore\shpwr0\shpwrk0\shpfblwtxt1\shplid1025{\sp{\sn shapeType}{\sv 1}}{\sp{\sn fFlipH}{\sv 0}}{\sp{\sn fFlipV}{\sv 0}}{\sp{\sn fillColor}{\sv 16777215}}{\sp{\sn fFilled}{\sv 1}}{\sp{\sn lineWidth}{\sv 0}}{\sp{\sn fLine}{\sv 0}}{\sp{\sn fBackground}{\sv 1}}{\sp{\sn fLayoutInCell}{\sv 1}}}}}\pard\itap0\li120\ri240\tx720\tx1440\tx2160\tx2880\tx3600\tx4320\tx5040\tx5760\tx6480\tx7200\tx7920\tx8640\tx9360\tx10080\plain\f1\fs24\cf3 ");
            sb.Append(results);
            sb.Append(@"\par }");
            // The body is closed, and a second "\par }" is added to the returned string.
            results = sb.Append("\\par }").ToString();
            return results;
        }

        /// <summary>
        /// Match evaluator for values: returns the marker, ": ", the value and a newline, so that
        /// LabelMaker2's pattern can find the value at the end of the line later.
        /// </summary>
        private string LabelMaker1(Match m)
        {
            string result = "\0x07: " + m.Groups["data"].Value + string.Format("\n");
            return result;
        }

        /// <summary>
        /// Match evaluator that switches to bold for the value and back to plain text after it,
        /// with the colon written before the bold part.
        /// </summary>
        private string LabelMaker2(Match m)
        {
            string result = ":  \\plain\\f1\\fs24\\b\\cf3 " + m.Groups["data"].Value + " \\plain\\f1\\fs24\\cf3 ";
            return result;
        }

        /// <summary>
        /// Match evaluator that puts the rest of the matched line on a new line, without the run of
        /// '&lt;' characters.
        /// </summary>
        private string SectionSplitter(Match m)
        {
            string result;
            result = string.Format("\n") + m.Groups["line"].Value;
            return result;
        }

        /// <summary>
        /// Rewrites the statute table CHAPSEC from a version 1 UCTExport while holding the shared
        /// LAWSUPDATE CaseTrak record. It builds ChapSec rows from the usable charge rows and marks
        /// every state-origin row inactive unless it is flagged to stay static. Each imported row
        /// is then written back as active, keeping user-set fields from the stored row. For each
        /// row, the related-law rows in RELLAW are aligned, and the IBR code is set when exactly
        /// one IBR related row exists. Status is 2 on success, 0 when the lock is held elsewhere
        /// and 3 on any other error, which is rethrown to the caller.
        /// </summary>
        private void ProcessUCTExport(UCTExport uctExport, out Int32 status)
        {
            status = -1;

            //First lock LAWSUPDATE record on CaseTrak
            string lockedByID = string.Empty;
            // The lock method returns false when another process holds the record. The exception
            // then carries that holder's ID, and the caller schedules a retry.
            if (LockLawsCaseTracRecord(out lockedByID) == false)
            {
                status = 0;
                throw new RecordLockedException("Record is locked", lockedByID, UCT_LAWS_LOCK, RecordLockedException.enCasetrakLockType.Lock);
            }

            // setup search 

            String s = string.Empty;
            // Accepted input formats for EFFECTIVE_DATE and REPEAL_DATE, tried by
            // ConvertToZalveroDate.
            string[] arrDateFormats = { "dd-MMM-yyyy", "dd-MMM-yy", "yyyyMMdd" };
            String zalveroDate = "";

            try
            {
                List<ChapSec> chapsecList = new List<ChapSec>();
                List<RelLaw> relLawList = new List<RelLaw>();

                foreach (UCTExportRow row in uctExport.UniformChargeCode)
                {
                    s = row.id.ToString();
                    using (ChapSec c = new ChapSec())
                    {
                        // Rows whose VISABILITY is C, in any letter case, are left out of the
                        // import.
                        if (String.Equals(row.VISABILITY, "C", StringComparison.InvariantCultureIgnoreCase) == false)
                        {
                            if (string.IsNullOrEmpty(row.SMART_CODE) == false && String.IsNullOrEmpty(row.OFFENSE_STATUTE) == false)
                            {
                                // A row needs a SMART_CODE and an OFFENSE_STATUTE longer than one
                                // character.
                                if (row.OFFENSE_STATUTE.Length > 1)
                                {
                                    //Extracting meaning values from incomeing XML to insert;
                                    //id isn't used as .net assigns its own row automatically to this.
                                    c.SmartCode = row.SMART_CODE;
                                    c.AorI = "A"; //assumming active in all cases
                                    c.StateLocalOther = "S"; // Default to "S" for State
                                    c.AdultJuvBoth = "B"; //Default to "B" for Both Adult and Juvenile
                                    // The statute is split on ":". For example, "625:2" gives
                                    // chapter 625 and section 2, while "625" alone sets only the
                                    // chapter.
                                    c.Chapter = SplitText(row.OFFENSE_STATUTE, ":")[0]; //first portion of array is always the chapter
                                    if (row.OFFENSE_STATUTE.Contains(":"))
                                    {
                                        c.Section = SplitText(row.OFFENSE_STATUTE, ":")[1];
                                    }
                                    if (!string.IsNullOrEmpty(row.DESCRIPTOR))
                                    {
                                        c.Desc = row.DESCRIPTOR;
                                    }
                                    if (!string.IsNullOrEmpty(row.DEGREE))
                                    {
                                        // A two-character degree such as "XY" is split into the
                                        // felony/misdemeanor letter X and the offense class Y. A
                                        // single character fills only the first field, and other
                                        // lengths set neither.
                                        switch (row.DEGREE.Length)
                                        {
                                            case 2:
                                                c.FelonyMisdomenor = row.DEGREE.Substring(0, 1);
                                                c.OffenseClass = row.DEGREE.Substring(1, 1);
                                                break;
                                            case 1:
                                                c.FelonyMisdomenor = row.DEGREE;
                                                break;
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(row.INCHOATE_IND))
                                    {
                                        c.InchoateYN = row.INCHOATE_IND;
                                    }
                                    if (!string.IsNullOrEmpty(row.SENTENCE_ENH_IND))
                                    {
                                        c.SentenceEnhancerYN = row.SENTENCE_ENH_IND;
                                    }
                                    if (!string.IsNullOrEmpty(row.FINE))
                                    {
                                        // A dollar sign is removed from the fine, so "$100" is
                                        // stored as "100".
                                        c.Fine = row.FINE.ToString().Replace("$", "");
                                    }
                                    if (!string.IsNullOrEmpty(row.MUST_APPEAR_IND))
                                    {
                                        c.MustAppear = row.MUST_APPEAR_IND;
                                    }
                                    if (!string.IsNullOrEmpty(row.SEQ))
                                    {
                                        c.Seq = row.SEQ;
                                    }
                                    if (!string.IsNullOrEmpty(row.EFFECTIVE_DATE))
                                    {
                                        c.Activated = DateTimeHelper.ConvertToZalveroDate(row.EFFECTIVE_DATE, arrDateFormats);
                                    }
                                    if (!string.IsNullOrEmpty(row.REPEAL_DATE))
                                    {
                                        c.DeActivated = DateTimeHelper.ConvertToZalveroDate(row.REPEAL_DATE, arrDateFormats);
                                        // Nine characters is the length of the dd-MMM-yy form. For
                                        // that form, the first two characters of the converted
                                        // date are replaced with "20", so the year is placed in
                                        // the 2000s.
                                        if (row.REPEAL_DATE.Length == 9 && !string.IsNullOrEmpty(c.DeActivated))
                                            c.DeActivated = "20" + c.DeActivated.Substring(2);
                                    }
                                    if (!string.IsNullOrEmpty(row.VISABILITY))
                                    {
                                        c.Visibility = row.VISABILITY;
                                    }
                                    chapsecList.Add(c);
                                }
                            }
                        }
                    }
                }
                // The existing table is changed only when at least one row qualified, so an export
                // with no usable charge rows leaves CHAPSEC as it was.
                if (chapsecList != null && chapsecList.Count > 0)
                {
                    using (ChapSecDALC chapSec = new ChapSecDALC(_quasaLin.DataFilePath("CHAPSEC"), _quasaLin.LoggedInID, true))
                    {
                        using (ChapSec c = new ChapSec())
                        {
                            // Mark all "S" based rows to inactive so that we can know which ones are no longer viable.
                            List<ChapSec> chaps = chapSec.GetList(c, -1);
                            // Every row of state or blank origin that is not flagged
                            // KeepStaticOnUpdateYN is set inactive. Rows present in the file
                            // become active again below, because each imported row carries AorI A,
                            // while rows missing from the file stay inactive.
                            foreach (ChapSec csa in chaps)
                            {
                                if ((csa.StateLocalOther == "S" || csa.StateLocalOther == "") && csa.KeepStaticOnUpdateYN != "Y")
                                {
                                    csa.AorI = "I";
                                    chapSec.InsertOrUpdate(csa);
                                }
                            }
                        }
                        foreach (ChapSec csa in chapsecList)
                        {
                            // Now, obtain (but do not overwrite) any data that was SET by the user (NOT BY THE STATE'S PUBLISHED UCT)
                            // and merge that with the data we intend to import.  This is data that the user set in the Chapsec info section manually
                            // and therefor shouldn't be wiped by putting data back in from the state UCT file (which is STATIC)... 
                            ChapSec tempChap = new ChapSec();
                            tempChap.AutoTrimFields = true;
                            tempChap.CourtCode = csa.CourtCode;
                            tempChap.Chapter = csa.Chapter;
                            tempChap.Section = csa.Section;
                            tempChap.SmartCode = csa.SmartCode;
                            // tempChap reads the stored row with the same key, so its user-set
                            // fields can be copied onto the imported row.
                            chapSec.Get(ref tempChap);
                            using (RelLawDALC relLaw = new RelLawDALC(_quasaLin.DataFilePath("RELLAW"), _quasaLin.LoggedInID, true))
                            {
                                RelLaw r = new RelLaw();
                                r.SmartCode = csa.SmartCode;
                                List<RelLaw> lst = relLaw.GetList(r, 0);

                                // The Seq value will be different... but the link to the parent is the SMARTCODE ... we need to pass forward the new SEQ value...
                                // in order for these tables to remain 100% in sync...
                                if (lst.Count > 0)
                                {
                                    // Each related-law row with this SmartCode receives the row's
                                    // court code, chapter and section, keeping RELLAW linked to
                                    // the same statute key as CHAPSEC.
                                    foreach (RelLaw relLawItem in lst)
                                    {
                                        relLawItem.CourtCode = csa.CourtCode;
                                        relLawItem.Chapter = csa.Chapter;
                                        relLawItem.Section = csa.Section;
                                        relLaw.InsertOrUpdate(relLawItem);
                                        r.tRecBuffer = relLawItem.tRecBuffer;
                                        r.CourtCode = "";
                                        r.Chapter = "";
                                        r.Section = "";
                                        relLaw.Get(ref r);
                                    }
                                }

                                // setup search; this is obnoxious 
                                r.tClearRec();
                                // The search is narrowed to IBR related rows under the full
                                // statute key.
                                r.CourtCode = csa.CourtCode;
                                r.Chapter = csa.Chapter;
                                r.Section = csa.Section;
                                r.SmartCode = csa.SmartCode;
                                r.CodeType = "IBR";
                                lst = relLaw.GetList(r, 0);
                                // Exactly one IBR related row sets the statute's IBR code and
                                // marks that row default "Y". None or several leave IBR blank and
                                // mark every row "N". Here zalveroDate carries that Y/N flag.
                                if (lst.Count == 1)
                                {
                                    // if match update IBR column with value from table
                                    csa.IBR = lst[0].CodeID;
                                    zalveroDate = "Y";
                                }
                                else
                                {
                                    // since no match assume nothingness
                                    csa.IBR = "";
                                    zalveroDate = "N";
                                }
                                // A law the user marked as unused stays inactive and keeps that
                                // mark, even though the state file lists it.
                                if (tempChap.UnusedLaw == "Y")
                                {
                                    csa.AorI = "I";
                                    csa.UnusedLaw = "Y";
                                }
                                else
                                    csa.UnusedLaw = "N";
                                // The user's favorite flag and AltFiller value survive the import.
                                csa.IsFavoriteYN = tempChap.IsFavoriteYN;
                                csa.AltFiller = tempChap.AltFiller;

                                // A failed write stops the whole import with status 3, leaving the
                                // remaining rows unprocessed.
                                if (!chapSec.InsertOrUpdate(csa))
                                {
                                    throw new Exception("Could not save ChapSec record for SmartCode '" + csa.SmartCode + "'.");
                                }

                                if (lst.Count > 0)
                                {
                                    for (int rsIndex = 0; rsIndex < lst.Count; rsIndex++)
                                    {
                                        r.tRecBuffer = lst[rsIndex].tRecBuffer;
                                        // Every IBR row is re-read and given the same DefaultYN
                                        // flag: Y when it is the only one, N when there are
                                        // several.
                                        if (relLaw.GetEqual(ref r) == BtrStatus.Success)
                                        {
                                            r.DefaultYN = zalveroDate;
                                            if (!relLaw.InsertOrUpdate(r))
                                            {
                                                throw new Exception("Could not save RelLaw record for SmartCode '" + r.SmartCode + "'.");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // when this is done, unlock LAWSUPDATE record on CaseTrak so we don't inadvertantly leave a lock in the system... userid LAWSUPDATE, date is import run date;
                // and return success
                status = 2;
                // Removing the lock record is the last step; if that fails, only a notification is
                // raised and the status stays 2.
                if (!DeleteCaseTrakRecord(UCT_LAWS_LOCK, "L"))
                {
                    _errorMessage = "Failed while attempting to delete CaseTrakRecordLocks : " + DateTime.Now.ToString();
                    SendNotification(NotificationEventType.ErrorMessage, _errorMessage, NotificationCaseType.CommandLine, "LAWUPDATE", "");
                }
            }
            catch (RecordLockedException recordLocked)
            {
                // Locks raised inside the update are relabelled as the shared LAWSUPDATE lock, so
                // the caller's retry message names it.
                status = 0;
                recordLocked.LockType = (int)RecordLockedException.enCasetrakLockType.Lock;
                recordLocked.CaseNumber = UCT_LAWS_LOCK;
                throw recordLocked;
            }
            catch (Exception ex)
            {
                status = 3;
                throw ex;
            }
        }

        /// <summary>
        /// Same as ProcessUCTExport but for UCTExportV2 rows, whose degree, indicator and
        /// visibility fields are typed values read through ToString. No SEQ value is copied. After
        /// the tables are written, the release name and type are recorded through Utilities, and an
        /// error reported there fails the import.
        /// </summary>
        private void ProcessUCTExportV2(UCTExportV2 uctExport, out Int32 status)
        {
            status = -1;

            //First lock LAWSUPDATE record on CaseTrak
            string lockedByID = string.Empty;
            if (LockLawsCaseTracRecord(out lockedByID) == false)
            {
                status = 0;
                throw new RecordLockedException("Record is locked", lockedByID, UCT_LAWS_LOCK, RecordLockedException.enCasetrakLockType.Lock);
            }

            String s = string.Empty;
            string[] arrDateFormats = { "dd-MMM-yyyy", "dd-MMM-yy", "yyyyMMdd" };
            String zalveroDate = "";

            try
            {
                List<ChapSec> chapsecList = new List<ChapSec>();
                List<RelLaw> relLawList = new List<RelLaw>();

                foreach (typeUniformCharge row in uctExport.UniformChargeCode)
                {
                    s = row.id.ToString();
                    using (ChapSec c = new ChapSec())
                    {
                        // VISIBILITY is a typed value here, so it is compared through its string
                        // form.
                        if (String.Equals(row.VISIBILITY.ToString(), "C", StringComparison.InvariantCultureIgnoreCase) == false)
                        {
                            if (string.IsNullOrEmpty(row.SMART_CODE) == false && String.IsNullOrEmpty(row.OFFENSE_STATUTE) == false)
                            {
                                if (row.OFFENSE_STATUTE.Length > 1)
                                {
                                    //Extracting meaning values from incomeing XML to insert;
                                    //id isn't used as .net assigns its own row automatically to this.
                                    c.SmartCode = row.SMART_CODE;
                                    c.AorI = "A"; //assumming active in all cases
                                    c.StateLocalOther = "S"; // Default to "S" for State
                                    c.AdultJuvBoth = "B"; //Default to "B" for Both Adult and Juvenile
                                    c.Chapter = SplitText(row.OFFENSE_STATUTE, ":")[0]; //first portion of array is always the chapter
                                    if (row.OFFENSE_STATUTE.Contains(":"))
                                    {
                                        c.Section = SplitText(row.OFFENSE_STATUTE, ":")[1];
                                    }
                                    if (!string.IsNullOrEmpty(row.DESCRIPTOR))
                                    {
                                        c.Desc = row.DESCRIPTOR;
                                    }
                                    if (!string.IsNullOrEmpty(row.DEGREE.ToString()))
                                    {
                                        switch (row.DEGREE.ToString().Length)
                                        {
                                            case 2:
                                                c.FelonyMisdomenor = row.DEGREE.ToString().Substring(0, 1);
                                                c.OffenseClass = row.DEGREE.ToString().Substring(1, 1);
                                                break;
                                            case 1:
                                                c.FelonyMisdomenor = row.DEGREE.ToString();
                                                break;
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(row.INCHOATE_IND.ToString()))
                                    {
                                        c.InchoateYN = row.INCHOATE_IND.ToString();
                                    }
                                    if (!string.IsNullOrEmpty(row.SENTENCE_ENH_IND.ToString()))
                                    {
                                        c.SentenceEnhancerYN = row.SENTENCE_ENH_IND.ToString();
                                    }
                                    if (!string.IsNullOrEmpty(row.FINE))
                                    {
                                        c.Fine = row.FINE.ToString().Replace("$", "");
                                    }
                                    if (!string.IsNullOrEmpty(row.MUST_APPEAR_IND.ToString()))
                                    {
                                        c.MustAppear = row.MUST_APPEAR_IND.ToString();
                                    }
                                    if (!string.IsNullOrEmpty(row.EFFECTIVE_DATE))
                                    {
                                        c.Activated = DateTimeHelper.ConvertToZalveroDate(row.EFFECTIVE_DATE, arrDateFormats);
                                    }
                                    if (!string.IsNullOrEmpty(row.REPEAL_DATE))
                                    {
                                        c.DeActivated = DateTimeHelper.ConvertToZalveroDate(row.REPEAL_DATE, arrDateFormats);
                                        if (row.REPEAL_DATE.Length == 9 && !string.IsNullOrEmpty(c.DeActivated))
                                            c.DeActivated = "20" + c.DeActivated.Substring(2);
                                    }
                                    if (!string.IsNullOrEmpty(row.VISIBILITY.ToString()))
                                    {
                                        c.Visibility = row.VISIBILITY.ToString();
                                    }
                                    chapsecList.Add(c);
                                }
                            }
                        }
                    }
                }
                if (chapsecList != null && chapsecList.Count > 0)
                {
                    using (ChapSecDALC chapSec = new ChapSecDALC(_quasaLin.DataFilePath("CHAPSEC"), _quasaLin.LoggedInID, true))
                    {
                        using (ChapSec c = new ChapSec())
                        {
                            // Mark all "S" based rows to inactive so that we can know which ones are no longer viable.
                            List<ChapSec> chaps = chapSec.GetList(c, -1);
                            foreach (ChapSec csa in chaps)
                            {
                                if ((csa.StateLocalOther == "S" || csa.StateLocalOther == "") && csa.KeepStaticOnUpdateYN != "Y")
                                {
                                    csa.AorI = "I";
                                    chapSec.InsertOrUpdate(csa);
                                }
                            }
                        }
                        foreach (ChapSec csa in chapsecList)
                        {
                            // Now, obtain (but do not overwrite) any data that was SET by the user (NOT BY THE STATE'S PUBLISHED UCT)
                            // and merge that with the data we intend to import.  This is data that the user set in the Chapsec info section manually
                            // and therefor shouldn't be wiped by putting data back in from the state UCT file (which is STATIC)... 
                            ChapSec tempChap = new ChapSec();
                            tempChap.AutoTrimFields = true;
                            tempChap.CourtCode = csa.CourtCode;
                            tempChap.Chapter = csa.Chapter;
                            tempChap.Section = csa.Section;
                            tempChap.SmartCode = csa.SmartCode;
                            chapSec.Get(ref tempChap);
                            using (RelLawDALC relLaw = new RelLawDALC(_quasaLin.DataFilePath("RELLAW"), _quasaLin.LoggedInID, true))
                            {
                                RelLaw r = new RelLaw();
                                r.SmartCode = csa.SmartCode;
                                List<RelLaw> lst = relLaw.GetList(r, 0);

                                // The Seq value will be different... but the link to the parent is the SMARTCODE ... we need to pass forward the new SEQ value...
                                // in order for these tables to remain 100% in sync...
                                if (lst.Count > 0)
                                {
                                    foreach (RelLaw relLawItem in lst)
                                    {
                                        relLawItem.CourtCode = csa.CourtCode;
                                        relLawItem.Chapter = csa.Chapter;
                                        relLawItem.Section = csa.Section;
                                        relLaw.InsertOrUpdate(relLawItem);
                                        r.tRecBuffer = relLawItem.tRecBuffer;
                                        r.CourtCode = "";
                                        r.Chapter = "";
                                        r.Section = "";
                                        relLaw.Get(ref r);
                                    }
                                }

                                // setup search; this is obnoxious 
                                r.tClearRec();
                                r.CourtCode = csa.CourtCode;
                                r.Chapter = csa.Chapter;
                                r.Section = csa.Section;
                                r.SmartCode = csa.SmartCode;
                                r.CodeType = "IBR";
                                lst = relLaw.GetList(r, 0);
                                // Same single-match rule as in ProcessUCTExport: exactly one IBR
                                // row sets the IBR code and the Y flag.
                                if (lst.Count == 1)
                                {
                                    // if match update IBR column with value from table
                                    csa.IBR = lst[0].CodeID;
                                    zalveroDate = "Y";
                                }
                                else
                                {
                                    // since no match assume nothingness
                                    csa.IBR = "";
                                    zalveroDate = "N";
                                }
                                if (tempChap.UnusedLaw == "Y")
                                {
                                    csa.AorI = "I";
                                    csa.UnusedLaw = "Y";
                                }
                                else
                                    csa.UnusedLaw = "N";
                                csa.IsFavoriteYN = tempChap.IsFavoriteYN;
                                csa.AltFiller = tempChap.AltFiller;

                                if (!chapSec.InsertOrUpdate(csa))
                                {
                                    throw new Exception("Could not save ChapSec record for SmartCode '" + csa.SmartCode + "'.");
                                }

                                if (lst.Count > 0)
                                {
                                    for (int rsIndex = 0; rsIndex < lst.Count; rsIndex++)
                                    {
                                        r.tRecBuffer = lst[rsIndex].tRecBuffer;
                                        if (relLaw.GetEqual(ref r) == BtrStatus.Success)
                                        {
                                            r.DefaultYN = zalveroDate;
                                            if (!relLaw.InsertOrUpdate(r))
                                            {
                                                throw new Exception("Could not save RelLaw record for SmartCode '" + r.SmartCode + "'.");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    //save the USC Version,
                    using (Utilities utility = new Utilities(_quasaLin))
                    {
                        // The release values are saved only when at least one charge row was
                        // imported, and only after every table write has succeeded.
                        utility.SavePELDEVEXUctImportReleaseValues(uctExport.releaseName, uctExport.type);
                        if (!string.IsNullOrWhiteSpace(utility.ErrorMessage))
                        {
                            throw new Exception(utility.ErrorMessage);
                        }
                    }
                }
                status = 2;
                if (!DeleteCaseTrakRecord(UCT_LAWS_LOCK, "L"))
                {
                    _errorMessage = "Failed while attempting to delete CaseTrakRecordLocks : " + DateTime.Now.ToString();
                    SendNotification(NotificationEventType.ErrorMessage, _errorMessage, NotificationCaseType.CommandLine, "LAWUPDATE", "");
                }
            }
            catch (RecordLockedException recordLocked)
            {
                status = 0;
                recordLocked.LockType = (int)RecordLockedException.enCasetrakLockType.Lock;
                recordLocked.CaseNumber = UCT_LAWS_LOCK;
                throw recordLocked;
            }
            catch (Exception ex)
            {
                status = 3;
                throw ex;
            }
        }

        /// <summary>
        /// Same as ProcessUCTExportV2 but for UCTExportV3 rows. Optional value fields are read only
        /// when their matching Specified flag is set, since XmlSerializer sets that flag when the
        /// element was present in the file.
        /// </summary>
        private void ProcessUCTExportV3(UCTExportV3 uctExport, out Int32 status)
        {
            status = -1;

            //First lock LAWSUPDATE record on CaseTrak
            string lockedByID = string.Empty;
            if (LockLawsCaseTracRecord(out lockedByID) == false)
            {
                status = 0;
                throw new RecordLockedException("Record is locked", lockedByID, UCT_LAWS_LOCK, RecordLockedException.enCasetrakLockType.Lock);
            }

            String s = string.Empty;
            string[] arrDateFormats = { "dd-MMM-yyyy", "dd-MMM-yy", "yyyyMMdd" };
            String zalveroDate = "";

            try
            {
                List<ChapSec> chapsecList = new List<ChapSec>();
                List<RelLaw> relLawList = new List<RelLaw>();

                foreach (typeUniformChargeV3 row in uctExport.UniformChargeCode)
                {
                    s = row.id.ToString();
                    using (ChapSec c = new ChapSec())
                    {
                        // A row with no VISIBILITY element is skipped entirely, as is a row whose
                        // visibility is C.
                        if (row.VISIBILITYSpecified && String.Equals(row.VISIBILITY.ToString(), "C", StringComparison.InvariantCultureIgnoreCase) == false)
                        {
                            if (string.IsNullOrEmpty(row.SMART_CODE) == false && String.IsNullOrEmpty(row.OFFENSE_STATUTE) == false)
                            {
                                if (row.OFFENSE_STATUTE.Length > 1)
                                {
                                    //Extracting meaning values from incomeing XML to insert;
                                    //id isn't used as .net assigns its own row automatically to this.
                                    c.SmartCode = row.SMART_CODE;
                                    c.AorI = "A"; //assumming active in all cases
                                    c.StateLocalOther = "S"; // Default to "S" for State
                                    c.AdultJuvBoth = "B"; //Default to "B" for Both Adult and Juvenile
                                    c.Chapter = SplitText(row.OFFENSE_STATUTE, ":")[0]; //first portion of array is always the chapter
                                    if (row.OFFENSE_STATUTE.Contains(":"))
                                    {
                                        c.Section = SplitText(row.OFFENSE_STATUTE, ":")[1];
                                    }
                                    if (!string.IsNullOrEmpty(row.DESCRIPTOR))
                                    {
                                        c.Desc = row.DESCRIPTOR;
                                    }
                                    // Degree, inchoate, enhancer and must-appear values are
                                    // applied only when present, so absent elements leave those
                                    // fields at their defaults.
                                    if (row.DEGREESpecified)
                                    {
                                        if (!string.IsNullOrEmpty(row.DEGREE.ToString()))
                                        {
                                            switch (row.DEGREE.ToString().Length)
                                            {
                                                case 2:
                                                    c.FelonyMisdomenor = row.DEGREE.ToString().Substring(0, 1);
                                                    c.OffenseClass = row.DEGREE.ToString().Substring(1, 1);
                                                    break;
                                                case 1:
                                                    c.FelonyMisdomenor = row.DEGREE.ToString();
                                                    break;
                                            }
                                        }
                                    }
                                    if (row.INCHOATE_INDSpecified)
                                    {
                                        if (!string.IsNullOrEmpty(row.INCHOATE_IND.ToString()))
                                        {
                                            c.InchoateYN = row.INCHOATE_IND.ToString();
                                        }
                                    }
                                    if (row.SENTENCE_ENH_INDSpecified)
                                    {
                                        if (!string.IsNullOrEmpty(row.SENTENCE_ENH_IND.ToString()))
                                        {
                                            c.SentenceEnhancerYN = row.SENTENCE_ENH_IND.ToString();
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(row.FINE))
                                    {
                                        c.Fine = row.FINE.ToString().Replace("$", "");
                                    }
                                    if (row.MUST_APPEAR_INDSpecified)
                                    {
                                        if (!string.IsNullOrEmpty(row.MUST_APPEAR_IND.ToString()))
                                        {
                                            c.MustAppear = row.MUST_APPEAR_IND.ToString();
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(row.EFFECTIVE_DATE))
                                    {
                                        c.Activated = DateTimeHelper.ConvertToZalveroDate(row.EFFECTIVE_DATE, arrDateFormats);
                                    }
                                    if (!string.IsNullOrEmpty(row.REPEAL_DATE))
                                    {
                                        c.DeActivated = DateTimeHelper.ConvertToZalveroDate(row.REPEAL_DATE, arrDateFormats);
                                        if (row.REPEAL_DATE.Length == 9 && !string.IsNullOrEmpty(c.DeActivated))
                                            c.DeActivated = "20" + c.DeActivated.Substring(2);
                                    }
                                    if (row.VISIBILITYSpecified)
                                    {
                                        if (!string.IsNullOrEmpty(row.VISIBILITY.ToString()))
                                        {
                                            c.Visibility = row.VISIBILITY.ToString();
                                        }
                                    }
                                    chapsecList.Add(c);
                                }
                            }
                        }
                    }
                }
                if (chapsecList != null && chapsecList.Count > 0)
                {
                    using (ChapSecDALC chapSec = new ChapSecDALC(_quasaLin.DataFilePath("CHAPSEC"), _quasaLin.LoggedInID, true))
                    {
                        using (ChapSec c = new ChapSec())
                        {
                            // Mark all "S" based rows to inactive so that we can know which ones are no longer viable.
                            List<ChapSec> chaps = chapSec.GetList(c, -1);
                            foreach (ChapSec csa in chaps)
                            {
                                if ((csa.StateLocalOther == "S" || csa.StateLocalOther == "") && csa.KeepStaticOnUpdateYN != "Y")
                                {
                                    csa.AorI = "I";
                                    chapSec.InsertOrUpdate(csa);
                                }
                            }
                        }
                        foreach (ChapSec csa in chapsecList)
                        {
                            // Now, obtain (but do not overwrite) any data that was SET by the user (NOT BY THE STATE'S PUBLISHED UCT)
                            // and merge that with the data we intend to import.  This is data that the user set in the Chapsec info section manually
                            // and therefor shouldn't be wiped by putting data back in from the state UCT file (which is STATIC)... 
                            ChapSec tempChap = new ChapSec();
                            tempChap.AutoTrimFields = true;
                            tempChap.CourtCode = csa.CourtCode;
                            tempChap.Chapter = csa.Chapter;
                            tempChap.Section = csa.Section;
                            tempChap.SmartCode = csa.SmartCode;
                            chapSec.Get(ref tempChap);
                            using (RelLawDALC relLaw = new RelLawDALC(_quasaLin.DataFilePath("RELLAW"), _quasaLin.LoggedInID, true))
                            {
                                RelLaw r = new RelLaw();
                                r.SmartCode = csa.SmartCode;
                                List<RelLaw> lst = relLaw.GetList(r, 0);

                                // The Seq value will be different... but the link to the parent is the SMARTCODE ... we need to pass forward the new SEQ value...
                                // in order for these tables to remain 100% in sync...
                                if (lst.Count > 0)
                                {
                                    foreach (RelLaw relLawItem in lst)
                                    {
                                        relLawItem.CourtCode = csa.CourtCode;
                                        relLawItem.Chapter = csa.Chapter;
                                        relLawItem.Section = csa.Section;
                                        relLaw.InsertOrUpdate(relLawItem);
                                        r.tRecBuffer = relLawItem.tRecBuffer;
                                        r.CourtCode = "";
                                        r.Chapter = "";
                                        r.Section = "";
                                        relLaw.Get(ref r);
                                    }
                                }

                                // setup search; this is obnoxious 
                                r.tClearRec();
                                r.CourtCode = csa.CourtCode;
                                r.Chapter = csa.Chapter;
                                r.Section = csa.Section;
                                r.SmartCode = csa.SmartCode;
                                r.CodeType = "IBR";
                                lst = relLaw.GetList(r, 0);
                                if (lst.Count == 1)
                                {
                                    // if match update IBR column with value from table
                                    csa.IBR = lst[0].CodeID;
                                    zalveroDate = "Y";
                                }
                                else
                                {
                                    // since no match assume nothingness
                                    csa.IBR = "";
                                    zalveroDate = "N";
                                }
                                if (tempChap.UnusedLaw == "Y")
                                {
                                    csa.AorI = "I";
                                    csa.UnusedLaw = "Y";
                                }
                                else
                                    csa.UnusedLaw = "N";
                                csa.IsFavoriteYN = tempChap.IsFavoriteYN;
                                csa.AltFiller = tempChap.AltFiller;

                                if (!chapSec.InsertOrUpdate(csa))
                                {
                                    throw new Exception("Could not save ChapSec record for SmartCode '" + csa.SmartCode + "'.");
                                }

                                if (lst.Count > 0)
                                {
                                    for (int rsIndex = 0; rsIndex < lst.Count; rsIndex++)
                                    {
                                        r.tRecBuffer = lst[rsIndex].tRecBuffer;
                                        if (relLaw.GetEqual(ref r) == BtrStatus.Success)
                                        {
                                            r.DefaultYN = zalveroDate;
                                            if (!relLaw.InsertOrUpdate(r))
                                            {
                                                throw new Exception("Could not save RelLaw record for SmartCode '" + r.SmartCode + "'.");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    //save the USC Version,
                    using (Utilities utility = new Utilities(_quasaLin))
                    {
                        // The release type is an enumeration in this version and is saved as its
                        // name.
                        utility.SavePELDEVEXUctImportReleaseValues(uctExport.releaseName, uctExport.type.ToString());
                        if (!string.IsNullOrWhiteSpace(utility.ErrorMessage))
                        {
                            throw new Exception(utility.ErrorMessage);
                        }
                    }
                }
                status = 2;
                if (!DeleteCaseTrakRecord(UCT_LAWS_LOCK, "L"))
                {
                    _errorMessage = "Failed while attempting to delete CaseTrakRecordLocks : " + DateTime.Now.ToString();
                    SendNotification(NotificationEventType.ErrorMessage, _errorMessage, NotificationCaseType.CommandLine, "LAWUPDATE", "");
                }
            }
            catch (RecordLockedException recordLocked)
            {
                status = 0;
                recordLocked.LockType = (int)RecordLockedException.enCasetrakLockType.Lock;
                recordLocked.CaseNumber = UCT_LAWS_LOCK;
                throw recordLocked;
            }
            catch (Exception ex)
            {
                status = 3;
                throw ex;
            }
        }

        /// <summary>
        /// Rebuilds lookup table 6970 from the export's sentence enhancer rows while holding the
        /// shared LAWSUPDATE lock. Every existing 6970 entry is first set inactive. Each usable row
        /// then reactivates its entry or inserts it as a new active entry. Entries not listed in
        /// the export stay inactive. Status follows the same 2, 0 and 3 scheme as the other Process
        /// methods.
        /// </summary>
        private void ProcessUCTExportV2SentenceEnhancer(UCTExportV2 uctExport, out Int32 status)
        {
            status = -1;

            //First lock LAWSUPDATE record on CaseTrak
            string lockedByID = string.Empty;
            if (LockLawsCaseTracRecord(out lockedByID) == false)
            {
                status = 0;
                throw new RecordLockedException("Record is locked", lockedByID, UCT_LAWS_LOCK, RecordLockedException.enCasetrakLockType.Lock);
            }

            String s = string.Empty;
            string[] arrDateFormats = { "dd-MMM-yyyy", "dd-MMM-yy", "yyyyMMdd" };
            string strKeyCode = string.Empty;
            try
            {
                List<Rmtables> rmtableList = new List<Rmtables>();

                // if there are enhancements, zero out the enhancements in the Rmtable to a default AorI of I
                using (RmtablesDALC rmtables = new RmtablesDALC(_quasaLin.DataFilePath("RMTABLES"), _quasaLin.LoggedInID, true))
                {
                    Rmtables rmt = new Rmtables();
                    rmt.AutoTrimFields = true;
                    // This runs whether or not the export has any enhancer rows, so an empty
                    // SentenceEnhancer list leaves every 6970 entry inactive.
                    rmt.Table = "6970";
                    List<Rmtables> rmtList = rmtables.GetList(rmt, 0);
                    foreach (Rmtables rm in rmtList)
                    {
                        rm.AorI = "I";
                        rmtables.InsertOrUpdate(rm);
                    }
                }
                foreach (typeSentenceEnhancer row in uctExport.SentenceEnhancer)
                {
                    s = row.id.ToString();
                    using (Rmtables rmRow = new Rmtables())
                    {
                        // A row needs a chapter of at least two characters, a section and a
                        // paragraph.
                        if (string.IsNullOrEmpty(row.CHAPTER) == false && String.IsNullOrEmpty(row.SECTION) == false && String.IsNullOrEmpty(row.PARAG) == false)
                        {
                            if (row.CHAPTER.Length > 1)
                            {
                                //Extracting meaning values from incomeing XML to insert;
                                //id isn't used as .net assigns its own row automatically to this.
                                strKeyCode = row.CHAPTER + row.SECTION + row.PARAG;
                                // The key is chapter, section and paragraph joined with no
                                // separator; for example, "12", "3" and "a" give "123a".
                                // VerifyRMTableCodes reactivates an existing entry and returns
                                // true, so only unknown keys reach the insert below.
                                if (!VerifyRMTableCodes("6970", strKeyCode))
                                {
                                    using (RmtablesDALC rmtables = new RmtablesDALC(_quasaLin.DataFilePath("RMTABLES"), _quasaLin.LoggedInID, true))
                                    {
                                        Rmtables rmt = new Rmtables();
                                        rmt.AutoTrimFields = true;
                                        rmt.tClearRec();
                                        rmt.Table = "6970";
                                        rmt.KeyCode = strKeyCode;
                                        // Checked again before the insert, so an entry that exists
                                        // is never overwritten.
                                        if (rmtables.Get(ref rmt) == false)
                                        {
                                            rmt.tClearRec();
                                            rmt.Table = "6970";
                                            rmt.AorI = "A";
                                            rmt.KeyCode = strKeyCode;
                                            rmt.Desc = row.DESCRIPTOR;
                                            rmt.ModifiedID = "ZALVERO";
                                            rmt.ModifiedDate = DateTime.Now.ToString("yyyyMMdd");
                                            rmt.ModifiedTime = DateTime.Now.ToString("HHmm");
                                            rmt.CreatedID = "ZALVERO";
                                            rmt.CreatedDate = DateTime.Now.ToString("yyyyMMdd");
                                            rmt.ModifiedTime = DateTime.Now.ToString("HHmm");
                                            // New entries are stamped as created by the import and
                                            // active, with the row's descriptor as their
                                            // description.
                                            rmt.CreatedInSystem = "RMS";
                                            if (!rmtables.InsertOrUpdate(rmt))
                                            {
                                                throw new Exception("Could not save RMTables record for Table '6970', KeyCode '" + strKeyCode + "'.");
                                            }
                                        }
                                    }
                                }
                                
                            }
                        }
                    }
                }

                // when this is done, unlock LAWSUPDATE record on CaseTrak so we don't inadvertantly leave a lock in the system... userid LAWSUPDATE, date is import run date;
                // and return success
                status = 2;
                if (!DeleteCaseTrakRecord(UCT_LAWS_LOCK, "L"))
                {
                    _errorMessage = "Failed while attempting to delete CaseTrakRecordLocks : " + DateTime.Now.ToString();
                    SendNotification(NotificationEventType.ErrorMessage, _errorMessage, NotificationCaseType.CommandLine, "LAWUPDATE", "");
                }
            }
            catch (RecordLockedException recordLocked)
            {
                status = 0;
                recordLocked.LockType = (int)RecordLockedException.enCasetrakLockType.Lock;
                recordLocked.CaseNumber = UCT_LAWS_LOCK;
                throw recordLocked;
            }
            catch (Exception ex)
            {
                status = 3;
                throw ex;
            }
        }

        /// <summary>
        /// Same as ProcessUCTExportV2SentenceEnhancer but reading typeSentenceEnhancerV3 rows.
        /// </summary>
        private void ProcessUCTExportV3SentenceEnhancer(UCTExportV3 uctExport, out Int32 status)
        {
            status = -1;
            //First lock LAWSUPDATE record on CaseTrak
            string lockedByID = string.Empty;
            if (LockLawsCaseTracRecord(out lockedByID) == false)
            {
                status = 0;
                throw new RecordLockedException("Record is locked", lockedByID, UCT_LAWS_LOCK, RecordLockedException.enCasetrakLockType.Lock);
            }

            String s = string.Empty;
            string[] arrDateFormats = { "dd-MMM-yyyy", "dd-MMM-yy", "yyyyMMdd" };
            string strKeyCode = string.Empty;
            try
            {
                List<Rmtables> rmtableList = new List<Rmtables>();

                // if there are enhancements, zero out the enhancements in the Rmtable to a default AorI of I
                using (RmtablesDALC rmtables = new RmtablesDALC(_quasaLin.DataFilePath("RMTABLES"), _quasaLin.LoggedInID, true))
                {
                    Rmtables rmt = new Rmtables();
                    rmt.AutoTrimFields = true;
                    rmt.Table = "6970";
                    List<Rmtables> rmtList = rmtables.GetList(rmt, 0);
                    foreach (Rmtables rm in rmtList)
                    {
                        rm.AorI = "I";
                        rmtables.InsertOrUpdate(rm);
                    }
                }
                foreach (typeSentenceEnhancerV3 row in uctExport.SentenceEnhancer)
                {
                    s = row.id.ToString();
                    using (Rmtables rmRow = new Rmtables())
                    {
                        if (string.IsNullOrEmpty(row.CHAPTER) == false && String.IsNullOrEmpty(row.SECTION) == false && String.IsNullOrEmpty(row.PARAG) == false)
                        {
                            if (row.CHAPTER.Length > 1)
                            {
                                //Extracting meaning values from incomeing XML to insert;
                                //id isn't used as .net assigns its own row automatically to this.
                                strKeyCode = row.CHAPTER + row.SECTION + row.PARAG;
                                if (!VerifyRMTableCodes("6970", strKeyCode))
                                {
                                    using (RmtablesDALC rmtables = new RmtablesDALC(_quasaLin.DataFilePath("RMTABLES"), _quasaLin.LoggedInID, true))
                                    {
                                        Rmtables rmt = new Rmtables();
                                        rmt.AutoTrimFields = true;
                                        rmt.tClearRec();
                                        rmt.Table = "6970";
                                        rmt.KeyCode = strKeyCode;
                                        if (rmtables.Get(ref rmt) == false)
                                        {
                                            rmt.tClearRec();
                                            rmt.Table = "6970";
                                            rmt.AorI = "A";
                                            rmt.KeyCode = strKeyCode;
                                            rmt.Desc = row.DESCRIPTOR;
                                            rmt.ModifiedID = "ZALVERO";
                                            rmt.ModifiedDate = DateTime.Now.ToString("yyyyMMdd");
                                            rmt.ModifiedTime = DateTime.Now.ToString("HHmm");
                                            rmt.CreatedID = "ZALVERO";
                                            rmt.CreatedDate = DateTime.Now.ToString("yyyyMMdd");
                                            rmt.ModifiedTime = DateTime.Now.ToString("HHmm");
                                            rmt.CreatedInSystem = "RMS";
                                            if (!rmtables.InsertOrUpdate(rmt))
                                            {
                                                throw new Exception("Could not save RMTables record for Table '6970', KeyCode '" + strKeyCode + "'.");
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
                status = 2;
                if (!DeleteCaseTrakRecord(UCT_LAWS_LOCK, "L"))
                {
                    _errorMessage = "Failed while attempting to delete CaseTrakRecordLocks : " + DateTime.Now.ToString();
                    SendNotification(NotificationEventType.ErrorMessage, _errorMessage, NotificationCaseType.CommandLine, "LAWUPDATE", "");
                }
            }
            catch (RecordLockedException recordLocked)
            {
                status = 0;
                recordLocked.LockType = (int)RecordLockedException.enCasetrakLockType.Lock;
                recordLocked.CaseNumber = UCT_LAWS_LOCK;
                throw recordLocked;
            }
            catch (Exception ex)
            {
                status = 3;
                throw ex;
            }
        }

        /// <summary>
        /// Rewrites the IBR mapping for each SMART_CODE listed in a version 1 NibrsUCTMap while
        /// holding the shared LAWSUPDATE lock. Rows are first grouped by trimmed SMART_CODE. For
        /// each group, the first matching CHAPSEC row gets the IBR code only when the group has
        /// exactly one. Stored IBR related rows whose code is not in the group are deleted, and
        /// each code in the group is written with DefaultYN Y when it is alone and N otherwise. For
        /// example, codes A and B under one SMART_CODE give a blank IBR, two N rows and the removal
        /// of a stored C row.
        /// </summary>
        private void ProcessNIBRSUCT(NibrsUCTMap nibrsUctMap, out Int32 status)
        {
            status = -1;

            //First lock LAWSUPDATE record on CaseTrak
            string lockedByID = string.Empty;
            if (LockLawsCaseTracRecord(out lockedByID) == false)
            {
                status = 0;
                throw new RecordLockedException("Record is locked", lockedByID, UCT_LAWS_LOCK, RecordLockedException.enCasetrakLockType.Lock);
            }

            // setup search 
            Dictionary<string, List<string>> smartcodeList = new Dictionary<string, List<string>>();
            string outputString = string.Empty;

            try
            {
                foreach (NibrsUCTMapRow row in nibrsUctMap.Items)
                {
                    // A SMART_CODE can appear on many rows, so the codes are gathered per trimmed
                    // SMART_CODE before anything is written.
                    outputString = row.SMART_CODE.Trim();
                    // because SMART_CODE's can be repeated, we should make sure that every IBR record is accounted for...
                    // we'll grab all of the rows with a single shot and write out the dependent IBR codes...
                    if (smartcodeList != null && !smartcodeList.ContainsKey(outputString))
                    {
                        smartcodeList.Add(outputString, new List<string>());
                    }
                    // A row with no NIBRS_CODE still registers its SMART_CODE. If the group ends
                    // up empty, its IBR field is cleared and every stored IBR related row for it
                    // is deleted.
                    if (row.NIBRS_CODE == null)
                    {
                        string skipSmart = string.Format("NIBRS UCT import skipped SMART_CODE - {0} (row: {1})  - no NIBRS_CODE provided", row.SMART_CODE.Trim(), row.dbId.Trim());
                        SendNotification(NotificationEventType.ErrorMessage, skipSmart, NotificationCaseType.System, "LAWUPDATE", "");
                    }
                    else
                    {
                        smartcodeList[outputString].Add(row.NIBRS_CODE.ToString());
                    }
                }
                using (ChapSecDALC chapSec = new ChapSecDALC(_quasaLin.DataFilePath("CHAPSEC"), _quasaLin.LoggedInID, true))
                {
                    using (RelLawDALC relLaw = new RelLawDALC(_quasaLin.DataFilePath("RELLAW"), _quasaLin.LoggedInID, true))
                    {
                        foreach (KeyValuePair<string, List<string>> smartCode in smartcodeList)
                        {
                            string chapter = string.Empty;
                            string section = string.Empty;
                            string courtCode = string.Empty;
                            string seq = string.Empty;
                            string smartCodeValue = smartCode.Key;
                            List<string> codeList = smartCode.Value;

                            ChapSec c = new ChapSec();
                            c.SmartCode = smartCodeValue;
                            // Only the first CHAPSEC row found by SmartCode with key 4 supplies
                            // the statute key and receives the IBR value.
                            List<ChapSec> cList = chapSec.GetList(c, 4);

                            if (cList.Count > 0)
                            {
                                cList[0].AutoTrimFields = true;
                                chapter = cList[0].Chapter;
                                section = cList[0].Section;
                                courtCode = cList[0].CourtCode;
                                seq = cList[0].Seq;

                                //This is required so that we ensure that the IBR field is blank... so that it won't matter if the UCT is altered here...
                                c.tClearRec();

                                // Decide if result set has one match. If so store the ID in
                                if (codeList.Count == 1)
                                {
                                    cList[0].IBR = codeList[0];
                                }
                                else
                                {
                                    cList[0].IBR = "";
                                }
                                c = cList[0];
                                chapSec.InsertOrUpdate(c);
                            }
                            // The related-law key comes from that CHAPSEC row. When no row was
                            // found, court code, chapter, section and sequence stay empty and the
                            // rows are written with those blank fields.
                            RelLaw r = new RelLaw();
                            r.CourtCode = courtCode;
                            r.Chapter = chapter;
                            r.Section = section;
                            r.Seq = seq;
                            r.SmartCode = smartCodeValue;
                            r.CodeType = "IBR";
                            List<RelLaw> rList = relLaw.GetList(r, 0);
                            if (rList.Count > 0)
                            {
                                // Stored IBR rows whose code is no longer listed for this
                                // SMART_CODE are deleted, and a failed delete fails the import.
                                foreach (RelLaw rMatch in rList)
                                {
                                    if (!codeList.Contains(rMatch.CodeID))
                                    {
                                        if (!relLaw.Delete(rMatch, 0))
                                        {
                                            throw new Exception("Could not delete RelLaw record for SmartCode '" + smartCodeValue + "'.");
                                        }
                                    }
                                }
                            }
                            // Write new or matching (row)
                            if (codeList.Count > 0)
                            {
                                // Each listed code is written, creating new rows and updating
                                // matching ones; a repeated code is simply written again.
                                for (int i = 0; i < codeList.Count; i++)
                                {
                                    r.tClearRec();
                                    r.CourtCode = courtCode;
                                    r.Chapter = chapter;
                                    r.Section = section;
                                    r.Seq = seq;
                                    r.SmartCode = smartCodeValue;
                                    r.CodeType = "IBR";
                                    r.CodeID = codeList[i];

                                    if (codeList.Count == 1)
                                    {
                                        r.DefaultYN = "Y";
                                    }
                                    else
                                    {
                                        r.DefaultYN = "N";
                                    }
                                    if (!relLaw.InsertOrUpdate(r))
                                    {
                                        throw new Exception("Could not save RelLaw record for SmartCode '" + smartCodeValue + "'.");
                                    }
                                }
                            }
                        }
                    }
                }
                status = 2;
                if (!DeleteCaseTrakRecord(UCT_LAWS_LOCK, "L"))
                {
                    _errorMessage = "Failed while attempting to delete CaseTrakRecordLocks : " + DateTime.Now.ToString();
                    SendNotification(NotificationEventType.ErrorMessage, _errorMessage, NotificationCaseType.CommandLine, "LAWUPDATE", "");
                }
            }
            catch (RecordLockedException recordLocked)
            {
                status = 0;
                recordLocked.LockType = (int)RecordLockedException.enCasetrakLockType.Lock;
                recordLocked.CaseNumber = UCT_LAWS_LOCK;
                throw recordLocked;
            }
            catch (Exception ex)
            {
                status = 3;
                throw ex;
            }
        }

        /// <summary>
        /// Same as ProcessNIBRSUCT but reading typeNibrsUCTMap rows from the V3 map's row array.
        /// </summary>
        private void ProcessNIBRSUCTV3(NibrsUCTMapV3 nibrsUctMap, out Int32 status)
        {
            status = -1;

            //First lock LAWSUPDATE record on CaseTrak
            string lockedByID = string.Empty;
            if (LockLawsCaseTracRecord(out lockedByID) == false)
            {
                status = 0;
                throw new RecordLockedException("Record is locked", lockedByID, UCT_LAWS_LOCK, RecordLockedException.enCasetrakLockType.Lock);
            }

            // setup search 
            Dictionary<string, List<string>> smartcodeList = new Dictionary<string, List<string>>();
            string outputString = string.Empty;

            try
            {
                foreach (typeNibrsUCTMap row in nibrsUctMap.row)
                {
                    outputString = row.SMART_CODE.Trim();
                    // because SMART_CODE's can be repeated, we should make sure that every IBR record is accounted for...
                    // we'll grab all of the rows with a single shot and write out the dependent IBR codes...
                    if (smartcodeList != null && !smartcodeList.ContainsKey(outputString))
                    {
                        smartcodeList.Add(outputString, new List<string>());
                    }
                    if (row.NIBRS_CODE == null)
                    {
                        string skipSmart = string.Format("NIBRS UCT import skipped SMART_CODE - {0} (row: {1})  - no NIBRS_CODE provided", row.SMART_CODE.Trim(), row.dbId);
                        SendNotification(NotificationEventType.ErrorMessage, skipSmart, NotificationCaseType.System, "LAWUPDATE", "");
                    }
                    else
                    {
                        smartcodeList[outputString].Add(row.NIBRS_CODE.ToString());
                    }
                }
                using (ChapSecDALC chapSec = new ChapSecDALC(_quasaLin.DataFilePath("CHAPSEC"), _quasaLin.LoggedInID, true))
                {
                    using (RelLawDALC relLaw = new RelLawDALC(_quasaLin.DataFilePath("RELLAW"), _quasaLin.LoggedInID, true))
                    {
                        foreach (KeyValuePair<string, List<string>> smartCode in smartcodeList)
                        {
                            string chapter = string.Empty;
                            string section = string.Empty;
                            string courtCode = string.Empty;
                            string seq = string.Empty;
                            string smartCodeValue = smartCode.Key;
                            List<string> codeList = smartCode.Value;

                            ChapSec c = new ChapSec();
                            c.SmartCode = smartCodeValue;
                            List<ChapSec> cList = chapSec.GetList(c, 4);

                            if (cList.Count > 0)
                            {
                                cList[0].AutoTrimFields = true;
                                chapter = cList[0].Chapter;
                                section = cList[0].Section;
                                courtCode = cList[0].CourtCode;
                                seq = cList[0].Seq;

                                //This is required so that we ensure that the IBR field is blank... so that it won't matter if the UCT is altered here...
                                c.tClearRec();

                                // Decide if result set has one match. If so store the ID in
                                if (codeList.Count == 1)
                                {
                                    cList[0].IBR = codeList[0];
                                }
                                else
                                {
                                    cList[0].IBR = "";
                                }
                                c = cList[0];
                                chapSec.InsertOrUpdate(c);
                            }
                            RelLaw r = new RelLaw();
                            r.CourtCode = courtCode;
                            r.Chapter = chapter;
                            r.Section = section;
                            r.Seq = seq;
                            r.SmartCode = smartCodeValue;
                            r.CodeType = "IBR";
                            List<RelLaw> rList = relLaw.GetList(r, 0);
                            if (rList.Count > 0)
                            {
                                foreach (RelLaw rMatch in rList)
                                {
                                    if (!codeList.Contains(rMatch.CodeID))
                                    {
                                        if (!relLaw.Delete(rMatch, 0))
                                        {
                                            throw new Exception("Could not delete RelLaw record for SmartCode '" + smartCodeValue + "'.");
                                        }
                                    }
                                }
                            }
                            // Write new or matching (row)
                            if (codeList.Count > 0)
                            {
                                for (int i = 0; i < codeList.Count; i++)
                                {
                                    r.tClearRec();
                                    r.CourtCode = courtCode;
                                    r.Chapter = chapter;
                                    r.Section = section;
                                    r.Seq = seq;
                                    r.SmartCode = smartCodeValue;
                                    r.CodeType = "IBR";
                                    r.CodeID = codeList[i];

                                    if (codeList.Count == 1)
                                    {
                                        r.DefaultYN = "Y";
                                    }
                                    else
                                    {
                                        r.DefaultYN = "N";
                                    }
                                    if (!relLaw.InsertOrUpdate(r))
                                    {
                                        throw new Exception("Could not save RelLaw record for SmartCode '" + smartCodeValue + "'.");
                                    }
                                }
                            }
                        }
                    }
                }
                status = 2;
                if (!DeleteCaseTrakRecord(UCT_LAWS_LOCK, "L"))
                {
                    _errorMessage = "Failed while attempting to delete CaseTrakRecordLocks : " + DateTime.Now.ToString();
                    SendNotification(NotificationEventType.ErrorMessage, _errorMessage, NotificationCaseType.CommandLine, "LAWUPDATE", "");
                }
            }
            catch (RecordLockedException recordLocked)
            {
                status = 0;
                recordLocked.LockType = (int)RecordLockedException.enCasetrakLockType.Lock;
                recordLocked.CaseNumber = UCT_LAWS_LOCK;
                throw recordLocked;
            }
            catch (Exception ex)
            {
                status = 3;
                throw ex;
            }
        }

        /// <summary>
        /// Copies the docket's court fields and its sentence text into a new DOCKHIST record before
        /// the docket is overwritten. Any error is saved to _errorMessage and rethrown, so a failed
        /// archive stops the docket update that called it.
        /// </summary>
        private void ArchiveDocketRecord(Docket d)
        {
            try
            {
                using (DockHistDALC histFile = new DockHistDALC(_quasaLin.DataFilePath("DOCKHIST"), _quasaLin.LoggedInID, true))
                {
                    DockHist h = new DockHist();
                    h.Casenum = d.Casenum;
                    h.ChargeCode = d.ChargeCode;
                    h.ComplainingID = d.ComplainingID;
                    h.ComplainingPerson = d.ComplainingPerson;
                    h.ComplainingVictim = d.ComplainingVictim;
                    h.CourtChargeReference = d.CourtChargeReference;
                    h.CourtCode = d.CourtCode;
                    h.CourtDate = d.CourtDate;
                    h.CourtOfficerID = d.CourtOfficerID;
                    h.CourtStatus = d.CourtStatus;
                    h.CourtTime = d.CourtTime;
                    h.CreatedDate = d.CreatedDate;
                    h.CreatedID = d.CreatedID;
                    h.CreatedTime = d.CreatedTime;
                    h.Dispdate = d.Dispdate;
                    h.DispOfCharge = d.DispOfCharge;
                    h.DocketNum = d.DocketNum;
                    h.Filler = h.Filler;
                    h.Fine = d.Fine;
                    h.HistNum = BtrieveTypeConverter.PutBtrLong(0);
                    h.ModifiedDate = d.ModifiedDate;
                    h.ModifiedID = d.ModifiedID;
                    h.ModifiedTime = d.ModifiedTime;
                    h.OffenseNum = d.OffenseNum;
                    h.OutsideAgencyReference = d.OutsideAgencyReference;
                    // The history record keeps the sentence text in its variable portion.
                    h.VarPortion = d.Sentence;
                    histFile.InsertOrUpdate(h);
                    if (h != null)
                    {
                        h.Dispose();
                        h = null;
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
        /// Reads a value by dotted element path and returns "label value" followed by a newline, or
        /// an empty string when the value is empty. For example, "Fine(s): " with 250 gives
        /// "Fine(s): 250" and a newline.
        /// </summary>
        private string SentenceLine(string label, object o, string subElementPath)
        {
            string line = o.GetSubElementValue(subElementPath);

            return (line != "" ? label + line + Environment.NewLine : "");
        }

        private string SentenceDateLine(string label, object o, string subElementPath)
        {
            string line = o.GetSubElementValue(subElementPath);
            // The value is converted to the yyyyMMdd form before the same empty check is applied.
            line = DateTimeHelper.ConvertToANSIDate(line, "yyyyMMdd");
            return (line != "" ? label + line + Environment.NewLine : "");
        }

        /// <summary>
        /// Builds one line from the Years, Months, Days and Hours of a term element. For example,
        /// Years 2 and Months 1 give "2 years 1 month". An absent term, or one whose parts are all
        /// zero or not numbers, gives an empty string.
        /// </summary>
        private string TermLine(string label, object o, string subElementPath)
        {
            string line = string.Empty;
            object term = ObjectTreeExtentionMethods.GetSubElement(o, subElementPath);
            if (term != null)
            {
                try
                {
                    string y = AppendUnits(term.GetSubElementValue("Years"), "year");
                    string mo = AppendUnits(term.GetSubElementValue("Months"), "month");
                    string d = AppendUnits(term.GetSubElementValue("Days"), "day");
                    string h = AppendUnits(term.GetSubElementValue("Hours"), "hour");
                    string text = y + mo + d + h;
                    line = (text != "" ? label + text + Environment.NewLine : "");
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return line;
        }

        /// <summary>
        /// Adds a unit name to a count: "3" becomes "3 years ", "1" becomes "1 year", and zero,
        /// negative or non-integer text becomes empty, because Val returns 0 when parsing fails.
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
        /// In a multi-jurisdiction install, accepts the ORI only if an active agency has exactly
        /// that ORI. Otherwise it must equal the department's trimmed ORI. The incoming value is
        /// not trimmed in either case.
        /// </summary>
        private bool IsValidORI(string oriValue)
        {
            bool retValue = false;
            if (_quasaLin.Depart.MultiJurYN == "Y")
            {
                using (AgencyDALC dalc = new AgencyDALC(_quasaLin.DataFilePath("AGENCY"), " ", true))
                {
                    Agency a = new Agency();
                    List<Agency> agencyList = dalc.GetList(a, -1);
                    if (agencyList.Count > 0)
                    {
                        foreach (Agency agency in agencyList)
                        {
                            // An exact comparison, so an agency ORI stored with padding does not
                            // match.
                            if (agency.ORI == oriValue && agency.AorI == "A")
                            {
                                retValue = true;
                                break;
                            }
                        }
                    }
                    if (agencyList != null) { agencyList = null; }
                    if (a != null)
                    {
                        a.Dispose();
                        a = null;
                    }
                }
            }
            else
            {
                if (oriValue == _quasaLin.Depart.ORI.Trim())
                {
                    retValue = true;
                }
            }
            return retValue;
        }

        /// <summary>
        /// True only when exactly one OFFENSEX record has the trimmed SIN; no match, or two or
        /// more, gives false.
        /// </summary>
        private bool IsValidSIN(string sinNumber)
        {
            bool retValue = false;
            using (OffensExDALC dalc = new OffensExDALC(_quasaLin.DataFilePath("OFFENSEX"), " ", true))
            {
                OffensEx o = new OffensEx();
                o.SIN = sinNumber.Trim();
                List<OffensEx> sinList = dalc.GetList(o, 3);
                if (sinList.Count == 1)
                {
                    retValue = true;
                }
                //Clear sinList objects
                if (sinList != null) { sinList = null; }
                if (o != null)
                {
                    o.Dispose();
                    o = null;
                }
            }
            return retValue;
        }

        /// <summary>
        /// Parses a whole number, returning 0 for null, empty or non-numeric text.
        /// </summary>
        private int Val(string s)
        {
            int returnValue = 0;
            Int32.TryParse(s, out returnValue);
            return returnValue;
        }


        /// <summary>
        /// Splits input on the separator, which is treated as a regular expression pattern. It
        /// returns null when the first piece is empty, as for ":5". For example, "625:2" gives
        /// {"625", "2"}.
        /// </summary>
        private string[] SplitText(string input, string separator)
        {
            string[] chapResults = Regex.Split(input, separator, RegexOptions.IgnoreCase);
            if (chapResults != null && chapResults.Length >= 1 && !string.IsNullOrEmpty(chapResults[0]))
            {
                return chapResults;
            }

            return null;
        }

        /// <summary>
        /// Returns the current local time plus the given days, hours and minutes.
        /// </summary>
        private DateTime IncrementBy(int days, int hrs, int mins)
        {
            DateTime currentDateTime = DateTime.Now;
            TimeSpan duration = new TimeSpan(days, hrs, mins, 0);
            return currentDateTime.Add(duration);
        }
        private void ZALVERODateTimeIncrementBy(int days, int hrs, int mins, out string zalveroDate, out string zalveroTime)
        {
            // Produces the date and time strings that SetRetrySubmission expects. With the retry
            // constants this is one hour from now.
            zalveroTime = DateTimeHelper.ConvertToZalveroTime(IncrementBy(days, hrs, mins));
            zalveroDate = DateTimeHelper.ConvertToZalveroDate(IncrementBy(days, hrs, mins));
        }

        /// <summary>
        /// Starts the retry poller with a 5-second first tick; the tick handler changes it to one
        /// minute.
        /// </summary>
        private bool StartRetryTimer()
        {
            _firstTimerFire = true;
            _poller = new Timer(5000);
            _poller.Elapsed += new ElapsedEventHandler(pollerTimer_Elapsed);
            _poller.Start();
            if (_poller != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Stops the timer while it works, so ticks never overlap, and restarts it in finally even
        /// after an error. For each due retry submission, it rebuilds the file name from the case
        /// number and moves that file back into the import folder, where the watcher picks it up as
        /// a new file.
        /// </summary>
        private void pollerTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            _poller.Stop();
            try
            {
            if (_firstTimerFire)
            {
                _firstTimerFire = false;
                // Only the first tick runs after 5 seconds; every later tick comes a minute after
                // the previous one was handled.
                _poller.Interval = 60000;
            }
            List<Submit> retries = _submissionManager.GetRetrySubmissions();
            if (retries != null && retries.Count > 0)
            {
                foreach (Submit submit in retries)
                {
                    if (submit.SubmissionId != string.Empty)
                    {
                        // The retry file name is the submission's case number plus ".xml"; this is
                        // why the handlers store the file base name as the case number.
                        String filename = submit.Casenumber.Trim() + ".xml";
                        if (File.Exists(Path.Combine(_retryFolder, filename)))
                        {
                            // MoveFile takes _objLock, so this waits until any import in progress
                            // has finished.
                            MoveFile(filename, _retryFolder, _importFolder);
                        }
                        else
                        {
                            // When the file is no longer in the retry folder, the submission is
                            // failed so it is not offered again.
                            String errorMsg = "Failed importing file " + filename + ": Could not find file in the Retry folder.";
                            _submissionManager.FailSubmission(submit.SubmissionId, errorMsg, SubmissionError.UnknownError);
                            SendNotification(NotificationEventType.ErrorMessage, errorMsg, NotificationCaseType.CommandLine, String.Empty, String.Empty);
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
        /// Reparses the text and puts a standard declaration first: version 1.0, utf-8 and
        /// standalone yes. Any declaration the file had is removed first.
        /// </summary>
        private string AddXmlDeclaration(string xmlData)
        {
            XmlDocument gannet = new XmlDocument();
            // With no resolver, external resources referenced by the document are not loaded while
            // parsing.
            gannet.XmlResolver = null;
            gannet.LoadXml(xmlData);
            // see if we're missing an XML declaration header...
            foreach (XmlNode node in gannet)
            {
                if (node.NodeType == XmlNodeType.XmlDeclaration)
                {
                    gannet.RemoveChild(node);
                    break;
                }
            }

            // After the removal above, this check is always true for a document that had a
            // declaration, so every result starts with the same header.
            if (gannet.FirstChild.NodeType != XmlNodeType.XmlDeclaration)
            {
                XmlDeclaration xlmDeclaration = gannet.CreateXmlDeclaration("1.0", "utf-8", "yes");
                XmlElement root = gannet.DocumentElement;
                gannet.InsertBefore(xlmDeclaration, root);
            }
            return gannet.OuterXml.ToString();
        }

        /// <summary>
        /// Strips every targetNamespace, xmlns and xsi attribute from the raw text. PELDEVEXMessage and
        /// UCTExport roots then get one fixed default namespace plus the xsi and xsd prefixes. A
        /// NibrsUCTMap root is left with no namespace, and any other root passes through unchanged.
        /// </summary>
        private string AddXmlNamespace(string xmlData)
        {
            // One pattern covers targetNamespace, xmlns and xsi attributes, with or without a
            // prefix, each with a quoted value.
            string pattern = @"targetNamespace(:\w+)?=""([^""]+)""|xmlns(:\w+)?=""([^""]+)""|xsi(:\w+)?=""([^""]+)""";
            xmlData = Regex.Replace(xmlData, pattern, "");

            XmlDocument theDoc = new XmlDocument();
            theDoc.XmlResolver = null;
            theDoc.LoadXml(xmlData);

            // The root name decides which namespace attributes are added, so the matching
            // serializer class can read the result.
            switch (theDoc.DocumentElement.Name)
            {
                case "PELDEVEXMessage":
                case "UCTExport":
                    theDoc.DocumentElement.SetAttribute("xmlns", "http://www.nh.gov/rms/1.0");
                    theDoc.DocumentElement.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
                    theDoc.DocumentElement.SetAttribute("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");
                    break;
                case "NibrsUCTMap":
                    break;
            }
            return theDoc.OuterXml.ToString();
        }

        /// <summary>
        /// Reads the file, normalizes its declaration and namespace, and then tries each J1XmlType
        /// in enum order. A UCT file is tried as V3, then V2, then V1, and a NIBRS map as V3 and
        /// then V1. The first object that deserializes sets the type, the import object and, for
        /// UCT and NIBRS files, the version field. A deserialization error also ends the search,
        /// leaving Undetermined and the error text for ImportFile to report.
        /// </summary>
        private J1XmlType GetXmlType(string fullFileName, ref String xmlData, ref object import, out String error)
        {
            J1XmlType importType = J1XmlType.Undetermined;
            error = String.Empty;

            using (FileHelper fileHelper = new FileHelper())
            {
                xmlData = fileHelper.ReadFile(fullFileName);
            }

            // An empty file is reported at once as Undetermined, without parsing.
            if (string.IsNullOrEmpty(xmlData))
            {
                error = "Input xml data string is null or empty";
                return importType;
            }
            xmlData = AddXmlDeclaration(xmlData);
            xmlData = AddXmlNamespace(xmlData);
            
            using (ObjectSerializer serializer = new ObjectSerializer())
            {
                foreach (J1XmlType value in Enum.GetValues(typeof(J1XmlType)))
                {
                    bool found = false;
                    // Both versions are cleared for each type tried, so only the type that
                    // succeeds leaves a version set.
                    _uctVersion = 0;
                    _nibrsUctVersion = 0;

                    switch (value)
                    {
                        case (J1XmlType.J1Message):
                            PELDEVEXMessage j1Message = serializer.DeserializeXMLToObject<PELDEVEXMessage>(xmlData, out error);
                            if (j1Message != null)
                            {
                                importType = J1XmlType.J1Message;
                                import = j1Message;
                                found = true;
                            }
                            else if (!string.IsNullOrEmpty(error))
                            {
                                // A non-empty error stops the search, so later types are not tried
                                // for this file.
                                found = true;
                            }
                            break;

                        case (J1XmlType.UniformChargeCode):
                            // The newest format is tried first; older ones are tried only when
                            // this attempt returns null with no error.
                            UCTExportV3 uctExportv3 = serializer.DeserializeXMLToObject<UCTExportV3>(xmlData, out error);
                            if (uctExportv3 != null)
                            {
                                _uctVersion = 3;
                                importType = J1XmlType.UniformChargeCode;
                                import = uctExportv3;
                                found = true;
                            }
                            else if (!string.IsNullOrEmpty(error))
                            {
                                found = true;
                            }    
                            else
                            {
                                UCTExportV2 uctExportv2 = serializer.DeserializeXMLToObject<UCTExportV2>(xmlData, out error);
                                if (uctExportv2 != null)
                                {
                                    _uctVersion = 2;
                                    importType = J1XmlType.UniformChargeCode;
                                    import = uctExportv2;
                                    found = true;
                                }
                                else if (!string.IsNullOrEmpty(error))
                                {
                                    found = true;
                                }
                                else
                                {
                                    UCTExport uctExport = serializer.DeserializeXMLToObject<UCTExport>(xmlData, out error);
                                    if (uctExport != null)
                                    {
                                        _uctVersion = 1;
                                        importType = J1XmlType.UniformChargeCode;
                                        import = uctExport;
                                        found = true;
                                    }
                                    else if (!string.IsNullOrEmpty(error))
                                    {
                                        found = true;
                                    }
                                }
                            }
                            break;

                        case (J1XmlType.NibrsUctMap):
                            NibrsUCTMapV3 nibrsUCTMapv3 = serializer.DeserializeXMLToObject<NibrsUCTMapV3>(xmlData, out error);
                            if (nibrsUCTMapv3 != null)
                            {
                                _nibrsUctVersion = 3;
                                importType = J1XmlType.NibrsUctMap;
                                import = nibrsUCTMapv3;
                                found = true;
                            }
                            else if (!string.IsNullOrEmpty(error))
                            {
                                found = true;
                            }                             
                            else
                            {
                                NibrsUCTMap nibrsUCTMapv1 = serializer.DeserializeXMLToObject<NibrsUCTMap>(xmlData, out error);
                                if (nibrsUCTMapv1 != null)
                                {
                                    _nibrsUctVersion = 1;
                                    importType = J1XmlType.NibrsUctMap;
                                    import = nibrsUCTMapv1;
                                    found = true;
                                }
                                else if (!string.IsNullOrEmpty(error))
                                {
                                    found = true;
                                }
                            }
                            break;

                        case (J1XmlType.Undetermined):
                            // Reaching the Undetermined value ends the loop with whatever has been
                            // found so far.
                            found = true;
                            break;
                        default:
                            found = false;
                            break;
                    }
                    if (found)
                    {
                        break;
                    }
                }
            }
            return importType;
        }

        /// <summary>
        /// Lists OFFENSEX records by key 3 for the SIN, used exactly as received; callers use the
        /// first result.
        /// </summary>
        private List<OffensEx> GetOffensExList(string sinValue)
        {
            List<OffensEx> offensExList = new List<OffensEx>();
            using (OffensExDALC offensEx = new OffensExDALC(_quasaLin.DataFilePath("OFFENSEX"), " ", true))
            {
                OffensEx ox = new OffensEx();
                ox.SIN = sinValue;
                offensExList = offensEx.GetList(ox, 3);
            }
            return offensExList;
        }

        /// <summary>
        /// Lists CaseTrak entries with this control number and action. Any error is swallowed and
        /// an empty list is returned, so a failed lookup counts as no blocking entry.
        /// </summary>
        private List<Casetrak> GetCaseTrakList(string controlNumber, string action)
        {
            List<Casetrak> cList = new List<Casetrak>();
            try
            {
                using (CasetrakDALC cTrak = new CasetrakDALC(_quasaLin.DataFilePath("CASETRAK"), " ", true))
                {
                    Casetrak cd = new Casetrak();
                    cd.ControlNum = controlNumber;
                    cd.Action = action;
                    cList = cTrak.GetList(cd, 0);
                }
            }
            catch{}
            return cList;
        }

        /// <summary>
        /// Locks the PELDEVEX/UCT CaseTrak record (if not already locked from another import process).
        /// </summary>
        /// <param name="lockedbyID">User ID of user who has the record locked</param>
        ///  <returns>Returns true if CaseTrak record was locked by this UCT import process.</returns>
        private bool LockLawsCaseTracRecord(out string lockedbyID)
        {
            List<Casetrak> cList = new List<Casetrak>();
            lockedbyID = string.Empty;
            bool retValue = false;
            
                try
                {
                    // Each call opens its own CaseTrak file handle; the record lock taken below is
                    // tied to that handle.
                    using (CasetrakDALC cTrak = new CasetrakDALC(_quasaLin.DataFilePath("CASETRAK"), " ", true))
                    {
                        Casetrak cd = new Casetrak();
                        cd.ControlNum = UCT_LAWS_LOCK;
                        cd.Action = "L";
                        // If a lock record already exists, its ActionID is returned to the caller
                        // as the current holder.
                        if(cTrak.Get(ref cd))
                            lockedbyID=cd.ActionID;
                        else
                        {
                            cd.ControlNum = UCT_LAWS_LOCK;
                            cd.Action = "L";
                        }
                        // The record is stamped with this user and the current time and written
                        // before the lock attempt, whether or not it already existed.
                        cd.ActionID = _quasaLin.LoggedInID;
                        cd.ActionDate = DateTimeHelper.ConvertToZalveroDate(DateTime.Now);
                        cd.ActionTime = DateTimeHelper.ConvertToZalveroTime(DateTime.Now);
                        cTrak.InsertOrUpdate(cd, 0);
                        try
                        {
                            // Success here is the only path that returns true.
                            cTrak.LockSingleRecord(ref cd, 0);
                            retValue = true;
                        }
                        catch (Exception ex)
                        {
                            // Only the "in use" message counts as the record being held by another
                            // process, and the method then returns false. Any other error is
                            // rethrown.
                            if (!String.Equals(ex.Message, "Record or file is in use and cannot be locked for editing.", StringComparison.InvariantCultureIgnoreCase))
                                throw;
                        }

                    }
                }
                catch
                {
                    throw;
                }
            
            return retValue;
        }

        /// <summary>
        /// Writes a CaseTrak record with the given control number and action for this user and
        /// time, and locks it only when the write succeeded. It returns the result of the write.
        /// </summary>
        private bool CreateCaseTrakRecord(string controlNumber, string action)
        {
            bool retVal = false;
            using (CasetrakDALC cTrak = new CasetrakDALC(_quasaLin.DataFilePath("CASETRAK"), " ", true))
            {
                Casetrak cd = new Casetrak();
                cd.ControlNum = controlNumber;
                cd.Action = action;
                cd.ID = string.Empty;
                cd.ActionID = _quasaLin.LoggedInID;
                cd.ActionDate = DateTimeHelper.ConvertToZalveroDate(DateTime.Now);
                cd.ActionTime = DateTimeHelper.ConvertToZalveroTime(DateTime.Now);
                retVal = cTrak.InsertOrUpdate(cd);
                if (retVal)
                    cTrak.LockSingleRecord(ref cd, 0);
            }
            return retVal;
        }

        /// <summary>
        /// Deletes the CaseTrak record with this control number and action. It returns false when
        /// no such record exists or the delete fails.
        /// </summary>
        private bool DeleteCaseTrakRecord(string controlNumber, string action)
        {
            bool returnValue = false;
            using (CasetrakDALC cTrak = new CasetrakDALC(_quasaLin.DataFilePath("CASETRAK"), " ", true))
            {
                Casetrak cd = new Casetrak();
                cd.ControlNum = controlNumber;
                cd.Action = action;
                if (cTrak.Get(ref cd))
                    returnValue = cTrak.Delete(cd);
            }
            return returnValue;
        }

        /// <summary>
        /// Returns the name given in the enum member's XmlEnumAttribute, which is the text the XML
        /// file used, or the member name when the attribute is missing.
        /// </summary>
        private static string ConvertEnumToString(Enum e)
        {
            Type enumType = e.GetType();
            System.Reflection.FieldInfo fieldInfo = enumType.GetField(e.ToString());
            if (!fieldInfo.IsDefined(typeof(XmlEnumAttribute), false))
            {
                return e.ToString();
            }

            object[] attributeList = fieldInfo.GetCustomAttributes(typeof(XmlEnumAttribute), false);
            XmlEnumAttribute xmlEnumAttribute = (XmlEnumAttribute)attributeList[0];
            return xmlEnumAttribute.Name;
        }

        /// <summary>
        /// Schedules the single scan of the import folder for 10 seconds after Run.
        /// </summary>
        private void StartProcessExistingFilesTimer()
        {
            _processExistingFilesTimer = new Timer(10000);
            _processExistingFilesTimer.Elapsed += new ElapsedEventHandler(OnProcessExistingFilesTimerElapsed);
            _processExistingFilesTimer.Start();
        }
        private void OnProcessExistingFilesTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // The timer stops itself on its first tick, so the folder is scanned exactly once.
            _processExistingFilesTimer.Stop();
            ProcessExistingFiles(_importFolder);
        }
    }
}
