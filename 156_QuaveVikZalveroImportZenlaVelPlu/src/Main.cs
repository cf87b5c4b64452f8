/*
 * Imports call files dropped into a watched folder and writes their contents into a set of call
 * tables. Run starts a FileSystemWatcher on the import folder and then sweeps the files already
 * there; both paths end in ProcessFile, which holds a shared lock, moves the file into the work
 * folder with repeated retries, and parses it line by line into an HTECadCall. The parsed call is
 * turned into dispatch, party, narrative, vehicle, link and unit-dispatch records, which are saved
 * through DAL objects, and the file is then moved to the completed or errors folder with a
 * notification. Initialize must be called before Run, because it opens the DALs through
 * CustomInitialization. DatabaseHelper must also be set before any import, since code translation,
 * jurisdiction lookup and case creation all go through it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Import.ZenlaVel.Plugin.Classes;
using QuaveVik.Zalvero.Import.ZenlaVel.Plugin.HelperClasses;

namespace QuaveVik.Zalvero.Import.ZenlaVel.Plugin
{
    /// <summary>
    /// The host pushes settings into the plugin through its properties. The folders, helper and
    /// DALs it holds are shared by the watcher callback and the startup sweep, so the file handling
    /// is serialized on _objLock.
    /// </summary>
    public class Main : IImport
    {
        #region Member Variables

        // Fields set by settings.
        // The tranlations for the format of these fields is done in the JCL
        private string _systemId = string.Empty;
        /// <summary>
        /// Used for every code translation, for jurisdiction and lookup data, and for case checks
        /// and creation; it is assigned only through the DatabaseHelper setter, which also hooks up
        /// its log messages.
        /// </summary>
        private DBHelper _dbHelper;
        /// <summary>
        /// Holds the last error text. The build methods overwrite it with exc.Message, while Run
        /// and OnFileCreated store the full exc.ToString(); it is read back through ErrorMessage.
        /// </summary>
        private string _errorMessage = string.Empty;
        /// <summary>
        /// Stored with a trailing backslash added by the DebugFolder setter.
        /// </summary>
        private string _debugFolder = string.Empty;
        private bool _debugMode;
        /// <summary>
        /// Read by Run both to create the watcher and to sweep the files already waiting.
        /// </summary>
        private string _importFolder = string.Empty;
        /// <summary>
        /// Each file sits here while it is parsed and saved, and the final move to completed or
        /// errors starts from here.
        /// </summary>
        private string _workFolder = string.Empty;
        /// <summary>
        /// Only stored and exposed; no import path in this class moves files into it.
        /// </summary>
        private string _retryFolder = string.Empty;
        /// <summary>
        /// Target for files that imported, including files whose call was not valid.
        /// </summary>
        private string _completedFolder = string.Empty;
        /// <summary>
        /// Target for files that failed to parse or save, or that could not be moved out of the
        /// import folder.
        /// </summary>
        private string _errorsFolder = string.Empty;
        private string _username = string.Empty;
        private bool _useVB6Logging;

        private ImportDeliveryMethod _importDeliveryMethod;
        private List<ImportDeliveryMethod> _importDeliveryMethodList;

        /// <summary>
        /// An empty static dictionary, used only to seed _settings.
        /// </summary>
        private static readonly Dictionary<string, ImportExportSetting> dict = new Dictionary<string, ImportExportSetting>();
        /// <summary>
        /// Starts empty because it is copied from the empty dict above. SetSetting only updates
        /// keys that are already present, and nothing in this class adds keys, so entries come in
        /// through the Settings getter.
        /// </summary>
        private SortedDictionary<string, ImportExportSetting> _settings = new SortedDictionary<string, ImportExportSetting>(dict);
        private List<string> _editableSettings;

        /// <summary>
        /// Supplies the data file paths and logged-in ID that CustomInitialization uses to open the
        /// DALs, and is handed to the poller.
        /// </summary>
        private QuasaLin _quasaLin;
        /// <summary>
        /// Stays null unless Initialize is called with startInterfacePoller true; Run checks for
        /// null before touching it.
        /// </summary>
        private InterfacePoller _interfacePoller;

        // Fields with same value regardless of tenant.
        private const String _ImportPluginId = "ZENLAVELIMP";
        private const String _PluginDescription = "Import of ZenlaVel messages";
        private const String _ImportFileSearchPattern = "*.xml"; // The file extention in the import folder.
        private DataDirectionType _dataDirection;
        // ZenlaVel specific Variables
        private DispatchDALC _dispatchDAL;
        private CalllinkDALC _callLinkDAL;
        private CallnarrDALC _callNarDAL;
        private CallprtyDALC _callPrtyDAL;
        private CallvehDALC _callVehDAL;
        private PoudispDALC _pouDispDAL;
        /// <summary>
        /// ProcessFile and MoveFile both lock on this object. A C# lock is reentrant on the same
        /// thread, so the MoveFile calls made inside ProcessFile's lock do not deadlock.
        /// </summary>
        private object _objLock = new object();
        /// <summary>
        /// Keeps the watcher created in Run referenced for the life of the plugin.
        /// </summary>
        private FileSystemWatcher _watcher;

        /// <summary>
        /// ProcessUnitStatus compares these codes with the translated unit status, and each one
        /// selects which set of time fields in a Poudisp gets filled.
        /// </summary>
        private const string cDispatched = "DISP";
        private const string cEnroute = "ENRT";
        private const string cArrived = "ARRV";
        private const string cCleared = "CLRD";
        private const string cOnAir = "AIR";
        private const string cArrivedHospital = "ARHO";
        private const string cClearedHospital = "CLHO";
        private const string cInQuarters = "INQR";
        private const string cInService = "INSV";
        /// <summary>
        /// Passed as the first argument to GetInternalCode on every translation lookup.
        /// </summary>
        private const string cTranCodeApi = "HTE";
        /// <summary>
        /// A person whose type equals cReportingParty is stored with cCallingParty; every other
        /// person type is stored with cInvolvedParty.
        /// </summary>
        private const string cReportingParty = "RPRT";
        private const string cCallingParty = "C";
        private const string cInvolvedParty = "I";
        private const string cMpsCodes = "MPSCODES";
        /// <summary>
        /// Passed with the MPSCodes lookup table when ReasonText is derived from ReasonCode.
        /// </summary>
        private const string cCallReasons = "DS";

        #endregion Member Variables

        #region Plugin Constructor

        /// <summary>
        /// Sets the default system ID, which the ZalveroSystem setter can replace.
        /// </summary>
        public Main()
        {
            _systemId = "RMS";
        }

        #endregion Plugin Constructor

        #region IPlugin Members

        /// <summary>
        /// Raised for every success and error report, from the watcher's thread pool callbacks as
        /// well as from Run, and also when the database helper logs a message.
        /// </summary>
        public event SendNotificationEventHandler SendNotification;

        public string PluginId
        {
            get { return _ImportPluginId; }
        }

        public string Description
        {
            get { return _PluginDescription; }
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
            get { return _errorMessage; }
        }

        /// <summary>
        /// Reading returns whatever was last assigned, or null before any assignment.
        /// </summary>
        public DBHelper DatabaseHelper
        {
            get { return _dbHelper; }
            set
            {
                // Each assignment adds a subscription on the assigned helper's LogMessage, so
                // assigning the same helper twice forwards each of its messages twice.
                _dbHelper = value;
                _dbHelper.LogMessage += OnSubClassLogMessage;
            }
        }

        #endregion IPlugin Members

        #region Standard Methods

        /// <summary>
        /// Leaves no poller in place, so Run skips the status calls; the DALs are still opened.
        /// </summary>
        public void Initialize(QuasaLin quasaLin)
        {
            // Passing false by default since we need to create a satellite
            // process that starts the service, so it won't matter.
            Initialize(quasaLin, false);
        }

        /// <summary>
        /// Initialize InterfacePoller and write a record to the InterfaceStatus table.
        /// </summary>
        /// <param name="quasaLin"></param>
        public void Initialize(QuasaLin quasaLin, bool startInterfacePoller)
        {
            // Must be stored before CustomInitialization, which reads the data file paths and
            // logged-in ID from it.
            _quasaLin = quasaLin;

            // "The Windows EMDR Module plays a dual role:                    
            // ***This plugin needs the Interface Status, as it is the plugin that polls.***
            // "It periodically polls (or “pings”) a series of plugins in order to check
            // whether each interface is up and running, and if not to send administrative 
            // notifications. (We check that the plugin is “up and running” not just that the 
            // it’s process is running, since it might have hung.)                    
            // "It also provides a streaming socket-based capability for receiving SMART events 
            // from external systems, and sends these events to the configured plugin module."
            // ***This means that this is only the case this plugin is the one that polls the other interfaces.***
            if (startInterfacePoller)
            {

                // Built only on request, so the status calls in Run happen only on this path.
                _interfacePoller = new InterfacePoller(_quasaLin);

                // Send an indication that we are running so the programs manager shows us in the interfaces
                _interfacePoller.InterfaceType = enInterfaceType.enitZenlaVel;
                // Reads the file version of this plugin's own assembly for the status display, and
                // disposes the AssemblyInfo once the value is copied.
                using (AssemblyInfo zalveroAssemblyInfo = new AssemblyInfo(Assembly.GetExecutingAssembly()))
                {
                    _interfacePoller.InterfaceVersion = zalveroAssemblyInfo.FileVersion;
                }
            }

            // Runs whether or not a poller was created, so both overloads leave the DALs open.
            CustomInitialization();
        }

        #endregion Standard Methods

        #region IImport Members

        /// <summary>
        /// Write-only; the value is stored and has no other effect in this class.
        /// </summary>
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
                // Normalizes the path so that "C:\dbg" becomes "C:\dbg\" while "C:\dbg\" stays as
                // it is; an empty value becomes a single backslash.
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

        public event ImportResultEventHandler ImportResults;

        /// <summary>
        /// Must be set before Run, because the FileSystemWatcher constructor throws on an empty or
        /// missing path and Run turns that into an error notification.
        /// </summary>
        public string ImportFolder
        {
            set { _importFolder = value; }
        }

        /// <summary>
        /// ImportZenlaVelHTEFile always moves files out of here by their short name, so both the
        /// folder and the file name must stay the same during an import.
        /// </summary>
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
            set { _username = value; }
        }

        public void Run()
        {

            // Let’s interface status know that this interface is now good to go.                 
            // The first parameter can be enDisabled, enError, enWarning, enNA
            if (_interfacePoller != null)
            {
                // The interface is marked active before the timer starts, so the first poll
                // already sees the active status.
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enISActive);

                // So now that your interface has run, you can tell interface status to start polling your interface status.
                _interfacePoller.StartTimer();
            }

            // The watcher starts first and files already waiting are imported after it, so a
            // file arriving meanwhile is not missed. Any exception here becomes a notification and
            // is not rethrown. SendNotification is invoked directly, so
            // a subscriber must be attached before Run.
            try
            {
                // Start watching the directory
                FileSystemWatcher watch = new FileSystemWatcher(_importFolder);
                // Only Created is subscribed. The handler runs on a thread pool thread, so it can
                // overlap the sweep below; this is why ProcessFile takes the lock.
                watch.Created += OnFileCreated;
                // Watching begins only once this is set, and before any existing file is handled.
                watch.EnableRaisingEvents = true;
                _watcher = watch;

                // Process the existing files
                this.ProcessExistingFiles(_importFolder);
            }
            catch (Exception exc)
            {
                // Keeps the full exception text, stack trace included, so ErrorMessage shows the
                // same text as the notification.
                _errorMessage = exc.ToString();
                SendNotification.Invoke(NotificationEventType.Error, _errorMessage, NotificationCaseType.None, string.Empty, string.Empty);
            }
        }

        #region Properties with get and set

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

        /// <summary>
        /// Returns the live dictionary, so any change a caller makes through it is seen by
        /// GetSetting and SetSetting.
        /// </summary>
        public SortedDictionary<string, ImportExportSetting> Settings
        {
            get { return _settings; }
        }

        public List<string> EditableSettings
        {
            get { return _editableSettings; }
            set { _editableSettings = value; }
        }

        #endregion Properties with get and set

        /// <summary>
        /// Converts the stored string Value according to the setting's Type and casts the result to
        /// T. The caller's T must match the type that conversion produces, otherwise the cast
        /// throws InvalidCastException.
        /// </summary>
        public T GetSetting<T>(string name)
        {
            object defaultValue = null;
            // For a null or empty name no lookup is done and (T)null is returned, which is null
            // for reference types.
            if (string.IsNullOrEmpty(name))
            {
                return (T)defaultValue;
            }
            
            ImportExportSetting tempSetting = new ImportExportSetting();
            _settings.TryGetValue(name, out tempSetting);
            
            defaultValue = StringHelper.GetValueByType(tempSetting.Value, tempSetting.Type);
            return (T)defaultValue;
        }

        public void SetSetting(string name, object input)
        {

            // The input is turned into a string first; a null conversion result is stored as an
            // empty string.
            string value = ConvertHelper.Convert2String(input);
            if (value == null)
            {
                value = string.Empty;
            }

            // A name that is not already in the dictionary is ignored without any error.
            if (_settings.ContainsKey(name))
            {
                ImportExportSetting tempSetting;
                _settings.TryGetValue(name, out tempSetting);
                tempSetting.Value = value;
                // Removing and re-adding stores tempSetting back under the same key, so the new
                // value lands in the dictionary whether the setting is held by value or by
                // reference.
                _settings.Remove(name);
                _settings.Add(name, tempSetting);
            }
        }

        #endregion IImport Members

        #region Private Methods


        /// <summary>
        /// Takes every file in the folder's top level, whatever its extension. If the folder does
        /// not exist, nothing happens.
        /// </summary>
        private void ProcessExistingFiles(string folderToWatch)
        {
            // Process the existing files
            if (Directory.Exists(folderToWatch))
            {
                // The list is a snapshot taken at this moment. A file the watcher takes first is
                // later skipped by the existence check in ProcessFile.
                string[] files = Directory.GetFiles(folderToWatch);
                foreach (string file in files)
                {
                    ProcessFile(file);
                }
            }
        }

        /// <summary>
        /// Raised specifically when new files are created in the import folder.
        /// </summary>
        /// <param name="sender">FileSystemWatcher object (this)</param>
        /// <param name="e">FileSystemEventArgs object that specifies the even received and the FullPath to the file</param>
        private void OnFileCreated(object sender, FileSystemEventArgs e)
        {

            // Exceptions are caught here so that a failure on the watcher thread becomes an error
            // notification and does not escape the callback.
            try
            {
                WatcherChangeTypes wct = e.ChangeType;
                // Only Created is subscribed, so this check passes for every event the watcher
                // raises here.
                if (wct == WatcherChangeTypes.Created)
                {
                    ProcessFile(e.FullPath);
                }
            }
            catch (Exception exc)
            {
                _errorMessage = exc.ToString();
                SendNotification.Invoke(NotificationEventType.Error, exc.ToString(), NotificationCaseType.None, string.Empty, string.Empty);
            }

        }

        /// <summary>
        /// The whole body runs under _objLock, so only one file is imported at a time. A caller can
        /// wait behind another file's retries, sleeps and database writes.
        /// </summary>
        public void ProcessFile(string filename)
        {
            lock (_objLock)
            {
                // A file already taken by an earlier call is skipped.
                if (!File.Exists(filename))
                    return;

                string shortfilename = string.Empty;
                using (FileHelper fh = new FileHelper())
                {
                    // The short name is reused for the work path and for every later move between
                    // folders.
                    shortfilename = fh.GetFileNameFromPath(filename);
                }
                // A file named "a.xml" in the import folder becomes "a.xml" in the work folder.
                string workfile = Path.Combine(_workFolder, shortfilename);

                // Move from import folder to work folder
                int retVar = 0;
                bool success = false;
                // At most 120 attempts with a 500 ms sleep after each failure, which comes to
                // about 60 seconds before giving up.
                while (retVar < 120)  // Only try for about a minute
                {
                    try
                    {
                        // Any earlier file of the same name in the work folder is deleted first,
                        // because File.Move throws when the destination already exists.
                        if (File.Exists(workfile))
                            File.Delete(workfile);
                        File.Move(filename, workfile);
                        // From here on, filename points to the work folder copy, and that path is
                        // what the import reads.
                        filename = workfile;
                        success = true;
                        break;
                    }
                    catch (FileNotFoundException)
                    {
                        // FileNotFoundException derives from IOException, so it has to be caught
                        // before the general IOException clause.
                        Thread.Sleep(500);  // Just sleep
                    }
                    catch (IOException)
                    {
                        // We were too fast, sleep.
                        Thread.Sleep(500);
                    }
                    /*
                     * Most likely due to a virus scanner reading the file.
                     * We must wait until he is done.
                    */
                    catch (UnauthorizedAccessException)
                    {
                        // We were too fast, sleep.
                        Thread.Sleep(500);
                    }
                    finally
                    {
                        // Runs on every attempt, including the successful one, because break still
                        // passes through finally.
                        retVar++;
                    }
                }
                // If we succeeded in copy we can do some work.
                // If not, notification must be sent.
                if (success)
                {
                    // Receives the work folder path. Its own handling decides whether the file
                    // ends in the completed or the errors folder.
                    ImportZenlaVelHTEFile(filename);
                }
                else
                {
                    string message = "Failed importing file " + shortfilename + ": Could not move file to Working folder.";
                    // When the move failed, filename still holds the import path, so
                    // GetDirectoryName gives the import folder and the file goes from there to the
                    // errors folder.
                    MoveFile(shortfilename, Path.GetDirectoryName(filename), _errorsFolder);
                    SendNotification.Invoke(NotificationEventType.Error, message, NotificationCaseType.None, string.Empty, string.Empty); ;
                }
            }
        }


        /// <summary>
        /// If the file can't be moved, sometimes AVG has it locked. Return false.
        /// </summary>
        /// <param name="filename">The short file name.</param>
        /// <returns>Successfully moved the file?</returns>
        private bool MoveFile(string filename, string sourceFolder, string destinationFolder)
        {
            // Re-enters the same lock when called from ProcessFile. The callers here ignore the
            // return value, because a failure is already reported by this method's own
            // notification.
            lock (_objLock)
            {
                try
                {
                    // The first path is the source inside sourceFolder and the second is the
                    // target inside destinationFolder, both under the same short file name.
                    string completedfileshort = Path.Combine(sourceFolder, filename);
                    string completedfilelong = Path.Combine(destinationFolder, filename);
                    int retVar = 0;
                    bool success = false;
                    // Uses the same 120 attempts at 500 ms as the move into the work folder, about
                    // 60 seconds at most.
                    while (retVar < 120)
                    {
                        try
                        {
                            // A file with the same name already at the target is replaced, so a
                            // later import of the same name overwrites the earlier one in
                            // completed or errors.
                            if (File.Exists(completedfilelong))
                                File.Delete(completedfilelong);
                            File.Move(completedfileshort, completedfilelong);
                            success = true;
                            break;
                        }
                        catch (FileNotFoundException)
                        {
                            Thread.Sleep(500);
                        }
                        catch (IOException)
                        {
                            // We were too fast, sleep.
                            Thread.Sleep(500);
                        }
                        catch (UnauthorizedAccessException)
                        {
                            // We were too fast, sleep.
                            Thread.Sleep(500);
                        }
                        finally
                        {
                            retVar++;
                        }
                    }
                    // If we succeeded in copy we can do some work.
                    if (success)
                    {
                        return true;
                    }
                    else
                    {
                        // Names both folders so the notification shows where the file was left.
                        string message = "Failed moving file " + filename + ": Could not move file from " + sourceFolder + " to " + destinationFolder;
                        SendNotification.Invoke(NotificationEventType.Error, message, NotificationCaseType.None, string.Empty, string.Empty);
                        return false;
                    }
                }
                catch (Exception exc)
                {
                    // Reached for exceptions outside the three retried types, such as an invalid
                    // path argument; these end the move at once.
                    SendNotification.Invoke(NotificationEventType.Error, exc.ToString(), NotificationCaseType.None, string.Empty, string.Empty);
                    return false;

                }
            }
        }

        /// <summary>
        /// Imports a single HTE call file from the work folder and moves it to the
        /// completed or errors folder afterwards.
        /// </summary>
        /// <param name="fullFileName">The full path of the file in the work folder.</param>
        private void ImportZenlaVelHTEFile(string fullFileName)
        {
            // Setting these  to null so we don't log errors
            Dispatch oldDispatch = null;

            // Get the short file name that was passed
            string shortFileName = string.Empty;
            // Short name used to move the file out of _workFolder once the import has finished.
            using (FileHelper fh = new FileHelper())
            {
                shortFileName = fh.GetFileNameFromPath(fullFileName);
            }

            try
            {
                // Read the lines of the file into memory and close it up.
                HTECadCall cadCall = new HTECadCall();
                // Every line is fed to ProcessRecord in order. The reader is closed before any
                // database work, so the file can be moved afterwards.
                using (StreamReader sr = new StreamReader(fullFileName))
                {
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        cadCall.ProcessRecord(line);
                    }
                }

                // If the call is valid then write it into the PremierOne databaseHelper
                if (cadCall.IsValidCall)
                {
                    // Translation lookups happen while the record is built, so an exception here
                    // ends in the catch below and the file goes to errors.
                    Dispatch call = BuildZalveroDispatch(cadCall);

                    if (call == null)
                    {
                        throw new Exception("Could not build a valid Dispatch Record");
                    }

                    // This copy, taken before the save, is what BuildZalveroCallLinks passes on to
                    // case creation.
                    oldDispatch = new Dispatch();
                    oldDispatch.tClone(call);

                    // Records are saved one by one and nothing is rolled back. If a later write
                    // fails, the dispatch and any records already saved stay in place while the
                    // file goes to errors.
                    if (_dispatchDAL.InsertOrUpdate(call) == false)
                    {
                        throw new Exception("Failed to save the Dispatch record for '" + call.CallNum + "'");
                    }

                    //add in our parties.
                    foreach (Callprty callparty in BuildZalveroPartyList(cadCall))
                    {
                        //sleep so that dates override each other.  also makes this take more time
                        Thread.Sleep(1000);
                        // Each party record adds one second of sleep inside the lock.
                        if (_callPrtyDAL.InsertOrUpdate(callparty) == false)
                        {
                            throw new Exception("Failed to save the Callprty record for '" + callparty.CallNum + "'");
                        }
                    }

                    foreach (Callnarr narrs in BuildZalveroNarratives(cadCall))
                    {
                        // With 3 parties, 4 narratives and 2 vehicles, the sleeps alone add 9
                        // seconds before the links are written.
                        System.Threading.Thread.Sleep(1000);
                        if (_callNarDAL.InsertOrUpdate(narrs) == false)
                        {
                            throw new Exception("Failed to save the Callnarr record for '" + narrs.CallNum + "'");
                        }
                    }

                    foreach (Callveh vehicle in BuildZalveroVehicleList(cadCall))
                    {
                        System.Threading.Thread.Sleep(1000);
                        if (_callVehDAL.InsertOrUpdate(vehicle) == false)
                        {
                            throw new Exception("Failed to save the Callveh record for '" + vehicle.CallNum + "'");
                        }
                    }

                    // Links are written without a sleep. Building them can create cases in the
                    // database before any link is saved.
                    foreach (Calllink callLink in BuildZalveroCallLinks(cadCall, oldDispatch))
                    {
                        if (_callLinkDAL.InsertOrUpdate(callLink) == false)
                        {
                            throw new Exception("Failed to save the Calllink record for '" + callLink.CallNum + "'");
                        }
                    }

                    // Grab the Pou Dipsatch list, process the unit status list and record the
                    // results accordingly, and then add the lot to the Premier database.
                    List<Poudisp> pouDisps = BuildZalveroPouDisps(cadCall);
                    // Status times have to be filled into the Poudisp records before the save loop
                    // below, otherwise the records would be written without them.
                    ProcessUnitStatus(ref pouDisps, cadCall);

                    foreach (Poudisp dispatch in pouDisps)
                    {
                        if (_pouDispDAL.InsertOrUpdate(dispatch) == false)
                        {
                            throw new Exception("Failed to save the Poudisp record for '" + dispatch.CallNum + "'");
                        }
                    }

                    string message = "Successfully imported file: " + fullFileName;
                    // The completed move happens before the success notification. A failed move
                    // sends its own error notification, and the success message is still sent
                    // after it.
                    MoveFile(shortFileName, _workFolder, _completedFolder);
                    SendNotification.Invoke(NotificationEventType.Information, message, NotificationCaseType.None, string.Empty, string.Empty); ;
                }
                else
                {
                    // A call that is not valid writes nothing and sends no notification, but the
                    // file still goes to completed.
                    MoveFile(shortFileName, _workFolder, _completedFolder);
                }

            }
            catch (Exception exc)
            {
                string message = "Error while importing file '" + fullFileName + "'.  ";
                // Every exception thrown by parsing, building or saving lands here, and the file
                // is moved to errors with the full exception text.
                MoveFile(shortFileName, _workFolder, _errorsFolder);
                SendNotification.Invoke(NotificationEventType.Error, message + exc.ToString(), NotificationCaseType.None, string.Empty, string.Empty); ;
            }
        }

        /// <summary>
        /// Build the ZALVERO Dispatch structure from the HTE Call structure.
        /// </summary>
        /// <param name="call">HTECallStruct</param>
        /// <returns>Dispatch structure.</returns>
        private Dispatch BuildZalveroDispatch(HTECadCall call)
        {
            try
            {
                // Call-level fields are copied directly, while reason and source codes are mapped
                // through GetTranslationValue, which falls back to the raw code when no mapping
                // exists.
                Dispatch zalveroDispatch = new Dispatch
                {
                    CallNum = call.CallInformation.CallNumber,
                    CallDate = call.CallInformation.StartDate,
                    CallTime = call.CallInformation.StartTime,
                    ClosedDate = call.CallInformation.EndDate,
                    ClosedTime = call.CallInformation.EndTime,
                    ReasonCode = GetTranslationValue(Enums.TranslationType.CallReason.GetEnumItemDescription(), call.CallInformation.TypeOfCall),
                    // CallPriority added for ZenlaVel.  ZALVERO's routines did not include it because
                    // CADCM04 sends multiple priorities to ZenlaVel while ZenlaVel only wants one.
                    // "While the CAD message does contain two priority entry fields, if the response code is 'A  ', only the first priority will be used. 
                    // The second priority would only be used for a supplemental call. 
                    // This means a response code of 'S  ' or a particular response code that yields a pass-back code of 'S'."
                    // This means that QuaveVik only wants one priority to go to Zenlavel.  They will interpret what they want.
                    Priority = call.CallInformation.CallPriority, 
                    Source = GetTranslationValue(Enums.TranslationType.CallSource.GetEnumItemDescription(), call.CallInformation.CallSource)
                };
                // Handle the call class
                switch (call.CallInformation.CallClass)
                {
                    // Only P, F or E sets a flag, and only one of them. Any other class leaves all
                    // three flags unset.
                    case "P":
                        zalveroDispatch.PoliceYN = "Y";
                        break;
                    case "F":
                        zalveroDispatch.FireYN = "Y";
                        break;
                    case "E":
                        zalveroDispatch.EMSYN = "Y";
                        break;
                }
                // Both CallTakerID and the CreatedID values on the child records come from the
                // same dispatch user translation.
                zalveroDispatch.CallTakerID = GetTranslationValue(Enums.TranslationType.UserID.GetEnumItemDescription(), call.CallInformation.CallDispatchUser);
                // Location                             
                zalveroDispatch.Location = call.CallInformation.LocationName;
                zalveroDispatch.StreetNum = call.CallInformation.AddressNumber;
                zalveroDispatch.StreetName = call.CallInformation.AddressStreetName;
                zalveroDispatch.StreetPreDir = call.CallInformation.AddressDir;
                zalveroDispatch.StreetSuf = call.CallInformation.AddressSuffix;
                zalveroDispatch.StreetApt = call.CallInformation.AddressApt;
                // The jurisdiction is resolved from the call's city and state, with an empty zip
                // code.
                zalveroDispatch.Jurisdiction = _dbHelper.GetJurisdictionFromCityStateZip(call.CallInformation.AddressCity, call.CallInformation.AddressState, string.Empty);
                zalveroDispatch.IStreetPreDir = call.CallInformation.IntersectingStreetDir;
                zalveroDispatch.iStreetName = call.CallInformation.IntersectingStreetName;
                zalveroDispatch.iStreetSuf = call.CallInformation.IntersectingStreetSuffix;
                // ActionCode is taken from the call-level disposition, which is also what
                // BuildZalveroCallLinks switches on.
                zalveroDispatch.ActionCode = GetTranslationValue(Enums.TranslationType.Disposition.GetEnumItemDescription(), call.CallDisposition);
                // Must run after ReasonCode is set, because the description is looked up by the
                // translated reason code and not by the raw type of call.
                zalveroDispatch.ReasonText = _dbHelper.GetLookupData(LookupTableType.MPSCodes, cCallReasons, zalveroDispatch.ReasonCode, "Desc");
                // Officer1 and PrimaryOfficer are set from the same translated PrimaryUnit value.
                zalveroDispatch.Officer1 = GetTranslationValue(Enums.TranslationType.UserID.GetEnumItemDescription(), call.PrimaryUnit);
                zalveroDispatch.PrimaryOfficer = GetTranslationValue(Enums.TranslationType.UserID.GetEnumItemDescription(), call.PrimaryUnit);
                // Every imported dispatch is marked complete.
                zalveroDispatch.CompleteYN = "Y";

                return zalveroDispatch;
            }
            catch (Exception exc)
            {
                // The message is recorded and the exception rethrown, so the import's catch moves
                // the file to errors; the other build methods follow the same pattern.
                _errorMessage = exc.Message;
                throw exc;
            }
        }

        private List<Callprty> BuildZalveroPartyList(HTECadCall call)
        {
            try
            {
                List<Callprty> callParties = new List<Callprty>();
                foreach (HTEPerson htePerson in call.PersonList)
                {
                    Callprty callParty = new Callprty();
                    callParty.CallNum = htePerson.CallNumber;
                    // Only the reporting party code becomes a calling party; every other type is
                    // stored as involved.
                    if (htePerson.PersonType == cReportingParty)
                    {
                        callParty.PersonType = cCallingParty;
                    }
                    else
                    {
                        callParty.PersonType = cInvolvedParty;
                    }

                    // We'll concatenate dates and seq together to make a date time
                    string dateStr = String.Empty;
                    string timeStr = String.Empty;
                    string secStr = String.Empty;
                    // Each person's timestamp is the call start shifted by PersonNumber seconds.
                    // If the start converts to 14:30:00, person 75 gets time "1431" and seconds
                    // "15".
                    SetDateTimeKey(ref dateStr, ref timeStr, ref secStr, call.CallInformation.StartDate, call.CallInformation.StartTime, htePerson.PersonNumber);
                    callParty.CreatedDate = dateStr;
                    callParty.CreatedTime = timeStr;
                    callParty.CreatedSec = secStr;
                    // The creator is always the call's dispatch user, not anyone tied to the
                    // person.
                    callParty.CreatedID = GetTranslationValue(Enums.TranslationType.UserID.GetEnumItemDescription(), call.CallInformation.CallDispatchUser);
                    callParty.LastName = htePerson.LastName;
                    callParty.FirstName = htePerson.FirstName;
                    callParty.MiddleName = htePerson.MiddleName;
                    callParty.StreetNum = htePerson.StreetAddress;
                    callParty.StreetName = htePerson.StreetName;
                    callParty.StreetPreDir = htePerson.StreetDirection;
                    callParty.StreetSuf = htePerson.StreetSuffix;
                    callParty.StreetApt = htePerson.StreetApt;
                    callParty.CITY = htePerson.City;
                    callParty.State = htePerson.State;
                    callParty.ZIP = htePerson.Zip;

                    //QuaveVik splits the phone number up into 2 pats
                    if (htePerson.PhoneNumber.Length > 3)
                    {
                        callParty.HomePhone = htePerson.AreaCode + "-" + htePerson.PhoneNumber.Substring(0, 3) + "-" + htePerson.PhoneNumber.Substring(3);
                    }

                    callParty.LicenseNum = htePerson.DriverLicenseNo;
                    // The license state is copied from the person's address state.
                    callParty.LicenseState = htePerson.State;
                    callParty.SSN = htePerson.Ssn;
                    // Race is translated, while sex and date of birth are copied as they are.
                    callParty.Race = GetTranslationValue(Enums.TranslationType.Race.GetEnumItemDescription(), htePerson.Race);
                    callParty.Sex = htePerson.Sex;
                    callParty.DOB = htePerson.Dob;
                    callParties.Add(callParty);
                }
                return callParties;

            }
            catch (Exception exc)
            {
                _errorMessage = exc.Message;
                throw exc;
            }
        }

        private List<Callnarr> BuildZalveroNarratives(HTECadCall call)
        {
            try
            {
                List<Callnarr> list = new List<Callnarr>();

                foreach (HTEComment hteComment in call.Comments)
                {
                    // The six-character TimeEntered is split into time and seconds, so "143512"
                    // gives "1435" and "12". A shorter value throws ArgumentOutOfRangeException
                    // and the file goes to errors.
                    Callnarr callnarr = new Callnarr
                    {
                        CallNum = hteComment.CallNumber,
                        CreatedDate = hteComment.DateEntered,
                        CreatedTime = hteComment.TimeEntered.Substring(0, 4),
                        CreatedSec = hteComment.TimeEntered.Substring(4, 2),
                        CreatedID = GetTranslationValue(Enums.TranslationType.UserID.GetEnumItemDescription(), call.CallInformation.CallDispatchUser),
                        VarPortion = hteComment.Text
                    };

                    list.Add(callnarr);
                }

                return list;

            }
            catch (Exception exc)
            {
                _errorMessage = exc.Message;
                throw exc;
            }
        }

        private List<Callveh> BuildZalveroVehicleList(HTECadCall call)
        {
            try
            {
                List<Callveh> list = new List<Callveh>();

                foreach (HTEVehicle hteVeh in call.Vehicles)
                {
                    Callveh callveh = new Callveh
                    {
                        CallNum = hteVeh.CallNumber
                    };
                    // We'll concatenate dates and seq together to make a date time
                    // in the table.
                    string dateStr = String.Empty;
                    string timeStr = String.Empty;
                    string secStr = String.Empty;
                    // Each vehicle is stamped at the call start plus its Sequence in seconds, in
                    // the same way as parties.
                    SetDateTimeKey(ref dateStr, ref timeStr, ref secStr, call.CallInformation.StartDate, call.CallInformation.StartTime, hteVeh.Sequence);
                    callveh.CreatedDate = dateStr;
                    callveh.CreatedTime = timeStr;
                    callveh.CreatedSec = secStr;
                    callveh.RegNumber = hteVeh.Registration;
                    callveh.RegState = hteVeh.RegState;
                    // An empty Year leaves the field unset. A non-numeric value throws
                    // FormatException and the file goes to errors.
                    if (hteVeh.Year != string.Empty)
                    {
                        // Two-digit years are windowed on the current year's last two digits. If
                        // those digits are 30, "31" becomes "1931" while "30" and "05" become
                        // "2030" and "2005".
                        if (int.Parse(hteVeh.Year) > int.Parse(DateTime.Today.Year.ToString().Substring(2)))
                        {
                            callveh.Year = "19" + hteVeh.Year;
                        }
                        else
                        {
                            callveh.Year = "20" + hteVeh.Year;
                        }
                    }
                    callveh.Make = hteVeh.Make;
                    callveh.Model = hteVeh.Model;
                    callveh.Color1 = hteVeh.Color1;
                    callveh.Color2 = hteVeh.Color2;
                    callveh.VIN = hteVeh.Vin;
                    list.Add(callveh);
                }

                return list;

            }
            catch (Exception exc)
            {
                _errorMessage = exc.Message;
                throw exc;
            }
        }

        private List<Calllink> BuildZalveroCallLinks(HTECadCall call, Dispatch dispatch)
        {
            // These disposition keys select the case creation overload that takes an extra "C"
            // argument; every other disposition uses the default overload.
            const string cStolenPeopleMsgKey = "0000000262";
            const string cStolenBikeMsgKey = "0000000271";
            const string cStolenGunsMsgKey = "0000000282";
            const string cStolenBoatMsgKey = "0000000285";
            const string cStolenMvtMsgKey = "0000000287";
            const string cFoundArticleMsgKey = "0000000308";
            const string cFoundGunsMsgKey = "0000000313";
            const string cCitationMsgKey = "0000000418";
            const string cMhuFirMsgKey = "0000000422";
            const string cMhuPolMsgKey = "0000000424";
            const string cMhuEmsMsgKey = "0000000427";
            const string cVinCheckMsgKey = "0000000441";
            const string cMvInCheckMsgKey = "0000000442";
            const string cMvAccidentMsgKey = "0000000443";

            try
            {
                List<Calllink> list = new List<Calllink>();
                // A single flag is shared by the whole loop. It is reset after each duplicate, so
                // it is false again when the next disposition is checked.
                bool linkExists = false;
                foreach (HTEDisposition hteDisp in call.Dispostions)
                {
                    // QuaveVik doesn't add this, we need to check if we have not seen this callnumber before, if he have end
                    // otherwise premier chokes for the same case # a second time
                    if (hteDisp.CaseNumber.Length > 0)
                    {
                        //check our list of links for the same call number
                        foreach (Calllink linkRecord in list)
                        {
                            // Detects a case number already linked earlier in this same call, so
                            // each case number yields at most one link per file.
                            if (linkRecord.ControlNum == hteDisp.CaseNumber)
                            {
                                linkExists = true;
                                break;
                            }
                        }

                        // A case is created only for a case number that is new within this call
                        // and not yet in the database.
                        if (linkExists == false && !this.DatabaseHelper.CaseExists(hteDisp.DispositionCaseType, hteDisp.CaseNumber))
                        {
                            //create the case in the database

                            switch (call.CallDisposition)
                            {
                                //some messages are a MSP call back in ZALVERO, handle this here
                                case cStolenPeopleMsgKey: //0000000262
                                case cStolenBikeMsgKey: //0000000271
                                case cStolenGunsMsgKey: //0000000282
                                case cStolenBoatMsgKey: //0000000285
                                case cStolenMvtMsgKey: //0000000287
                                case cFoundArticleMsgKey: //0000000308
                                case cFoundGunsMsgKey: //0000000313
                                case cCitationMsgKey: //0000000418
                                case cMhuFirMsgKey: //0000000422
                                case cMhuPolMsgKey: //0000000424
                                case cMhuEmsMsgKey: //0000000427
                                case cVinCheckMsgKey: //0000000441
                                case cMvInCheckMsgKey: //0000000442
                                case cMvAccidentMsgKey: //0000000443
                                    DatabaseHelper.CreateCaseFromCallInformation(hteDisp.DispositionCaseType, dispatch, hteDisp.CaseNumber, "C");
                                    break;

                                default:
                                    DatabaseHelper.CreateCaseFromCallInformation(hteDisp.DispositionCaseType, dispatch, hteDisp.CaseNumber);
                                    break;
                            }
                        }

                        // A new case number gets a link whether its case was just created or
                        // already existed in the database.
                        if (linkExists == false)
                        {
                            Calllink callLink = new Calllink
                            {
                                CallNum = hteDisp.CallNumber,
                                ControlNum = hteDisp.CaseNumber,
                                CreatedDate = call.CallInformation.StartDate,
                                CreatedTime = call.CallInformation.StartTime,
                                CreatedID = GetTranslationValue(Enums.TranslationType.UserID.GetEnumItemDescription(), call.CallInformation.CallDispatchUser)
                            };

                            list.Add(callLink);
                        }
                        else
                        {
                            // Clears the duplicate mark so the next disposition starts unflagged.
                            linkExists = false;
                        }
                    }
                }
                return list;
            }
            catch (Exception exc)
            {
                _errorMessage = exc.Message;
                throw exc;
            }
        }

        private List<Poudisp> BuildZalveroPouDisps(HTECadCall call)
        {

            // The sequence starts at 1 and is formatted with "00", so 1 gives "01", 12 gives "12"
            // and 100 gives "100".
            int seq = 1;
            try
            {
                List<Poudisp> list = new List<Poudisp>();
                foreach (HTEUnit hteUnit in call.Units)
                {
                    Poudisp poudisp = new Poudisp
                    {
                        CallNum = hteUnit.CallNumber,
                        Seq = seq.ToString("00"), // Two digit string.
                        DispatchedBy = GetTranslationValue(Enums.TranslationType.UserID.GetEnumItemDescription(), call.CallInformation.CallDispatchUser),
                        Unit = hteUnit.UnitOnCall,
                        Officer1 = GetTranslationValue(Enums.TranslationType.UserID.GetEnumItemDescription(),  hteUnit.EmpID1),
                        Officer2 = GetTranslationValue(Enums.TranslationType.UserID.GetEnumItemDescription(),  hteUnit.EmpID2),
                        ID3 = GetTranslationValue(Enums.TranslationType.UserID.GetEnumItemDescription(),  hteUnit.EmpID3),
                        ID4 = GetTranslationValue(Enums.TranslationType.UserID.GetEnumItemDescription(),  hteUnit.EmpID4),
                        ID5 = GetTranslationValue(Enums.TranslationType.UserID.GetEnumItemDescription(),  hteUnit.EmpID5),
                        ID6 = GetTranslationValue(Enums.TranslationType.UserID.GetEnumItemDescription(),  hteUnit.EmpID6)
                    };
                    seq++; // Increment sequence.
                    list.Add(poudisp);
                }
                return list;

            }
            catch (Exception exc)
            {
                _errorMessage = exc.Message;
                throw exc;
            }
        }

        /// <summary>
        /// Each status is matched to the first Poudisp with the same unit and call number. The
        /// translated status code then picks which time fields are set, and the records are changed
        /// in place.
        /// </summary>
        private void ProcessUnitStatus(ref List<Poudisp> pouDisps, HTECadCall call)
        {
            try
            {
                int i = 0;
                bool foundUnit = false;
                foreach (HTEUnitStatus unitStatus in call.UnitStatusList)
                {
                    // After a break, i still points to the matching record, and the switch below
                    // uses that index.
                    for (i = 0; i < pouDisps.Count; i++)
                    {
                        if (pouDisps[i].Unit == unitStatus.UnitId && pouDisps[i].CallNum == unitStatus.CallNumber)
                        {
                            foundUnit = true;
                            break;
                        }
                    }
                    // A status with no matching unit is skipped. The flag is reset so that the
                    // next status has to find its own match.
                    if (foundUnit)
                    {
                        foundUnit = false;
                        // A status code that translates to none of the constants leaves the record
                        // unchanged. A later status of the same kind overwrites an earlier one.
                        switch (GetTranslationValue(Enums.TranslationType.UnitStatus.GetEnumItemDescription(), unitStatus.UnitStatus))
                        {
                            case cDispatched:
                                pouDisps[i].DispatchedBy = GetTranslationValue(Enums.TranslationType.UserID.GetEnumItemDescription(), call.CallInformation.CallDispatchUser);
                                // Only the dispatched and cleared statuses also record a date; the
                                // other cases set only the time, the seconds and who set them.
                                pouDisps[i].DateDispatched = unitStatus.StatusDate;
                                // StatusTime is split the same way as narrative times, so "081502"
                                // gives "0815" and "02".
                                pouDisps[i].Dispatched = unitStatus.StatusTime.Substring(0, 4);
                                pouDisps[i].DispatchedSec = unitStatus.StatusTime.Substring(4, 2);
                                break;
                            case cEnroute:
                                pouDisps[i].EnrouteBy = GetTranslationValue(Enums.TranslationType.UserID.GetEnumItemDescription(), call.CallInformation.CallDispatchUser);
                                pouDisps[i].Enroute = unitStatus.StatusTime.Substring(0, 4);
                                pouDisps[i].EnrouteSec = unitStatus.StatusTime.Substring(4, 2);
                                break;
                            case cArrived:
                                pouDisps[i].ArrivedBy = GetTranslationValue(Enums.TranslationType.UserID.GetEnumItemDescription(), call.CallInformation.CallDispatchUser);
                                pouDisps[i].Arrived = unitStatus.StatusTime.Substring(0, 4);
                                pouDisps[i].ArrivedSec = unitStatus.StatusTime.Substring(4, 2);
                                break;
                            case cCleared:
                                pouDisps[i].ClearedBy = GetTranslationValue(Enums.TranslationType.UserID.GetEnumItemDescription(), call.CallInformation.CallDispatchUser);
                                pouDisps[i].DateCleared = unitStatus.StatusDate;
                                pouDisps[i].Cleared = unitStatus.StatusTime.Substring(0, 4);
                                pouDisps[i].ClearedSec = unitStatus.StatusTime.Substring(4, 2);
                                break;
                            case cArrivedHospital:
                                pouDisps[i].AtHospitalBy = GetTranslationValue(Enums.TranslationType.UserID.GetEnumItemDescription(), call.CallInformation.CallDispatchUser);
                                pouDisps[i].ArrivedAtHospital = unitStatus.StatusTime.Substring(0, 4);
                                pouDisps[i].ArrivedAtHospitalSec = unitStatus.StatusTime.Substring(4, 2);
                                break;
                            case cClearedHospital:
                                pouDisps[i].ClearHospitalBy = GetTranslationValue(Enums.TranslationType.UserID.GetEnumItemDescription(), call.CallInformation.CallDispatchUser);
                                pouDisps[i].ClearedHospital = unitStatus.StatusTime.Substring(0, 4);
                                pouDisps[i].ClearedHospitalSec = unitStatus.StatusTime.Substring(4, 2);
                                break;
                            case cInService:
                                pouDisps[i].BackInServiceBy = GetTranslationValue(Enums.TranslationType.UserID.GetEnumItemDescription(), call.CallInformation.CallDispatchUser);
                                pouDisps[i].BackInService = unitStatus.StatusTime.Substring(0, 4);
                                pouDisps[i].BackInServiceSec = unitStatus.StatusTime.Substring(4, 2);
                                break;
                            case cOnAir:
                                pouDisps[i].OnAirBy = GetTranslationValue(Enums.TranslationType.UserID.GetEnumItemDescription(), call.CallInformation.CallDispatchUser);
                                pouDisps[i].OnAir = unitStatus.StatusTime.Substring(0, 4);
                                pouDisps[i].OnAirSec = unitStatus.StatusTime.Substring(4, 2);
                                break;
                            case cInQuarters:
                                pouDisps[i].InQuartersBy = GetTranslationValue(Enums.TranslationType.UserID.GetEnumItemDescription(), call.CallInformation.CallDispatchUser);
                                pouDisps[i].InQuarters = unitStatus.StatusTime.Substring(0, 4);
                                pouDisps[i].InQuartersSec = unitStatus.StatusTime.Substring(4, 2);
                                break;
                        }
                    }
                }

            }
            catch (Exception exc)
            {
                _errorMessage = exc.Message;
                throw exc;
            }
        }

        private string GetTranslationValue(string table, string code)
        {
            // Get the ZenlaVel code from the database as these are stored in the database, not in the
            // translation table.
            // ***Same as EMDR***
            string retVal = _dbHelper.GetInternalCode(cTranCodeApi, table, code);
            // An empty result means no mapping exists, so the input code is returned as it is. For
            // example, an unmapped "X" comes back as "X".
            if (retVal != string.Empty)
            {
                return retVal;
            }
            return code;
        }

        private void SetDateTimeKey(ref string DateField, ref string TimeField, ref string SecField, string DateToUse, string TimeToUse, string SecondsToUse)
        {
            try
            {
                // The offset must parse as an integer; otherwise FormatException propagates and
                // fails the file.
                int iSeconds = int.Parse(SecondsToUse);
                // Only the first four characters of the time (HHmm) are used. The offset is added
                // in seconds, so a large offset rolls over into the minutes, hours or even the
                // next day.
                DateTime date = DateTimeHelper.ConvertZalveroDate(DateToUse, TimeToUse.Substring(0, 4)).AddSeconds(iSeconds);
                // The three parts are returned through the ref parameters in yyyyMMdd, HHmm and ss
                // form, matching the layout of the other date fields.
                DateField = string.Format("{0:yyyyMMdd}", date);
                TimeField = string.Format("{0:HHmm}", date);
                SecField = string.Format("{0:ss}", date);
            }
            catch (Exception exc)
            {
                _errorMessage = exc.Message;
                throw exc;
            }
        }

        /// <summary>
        /// Forwards the messages logged by the database helper as notifications.
        /// </summary>
        /// <param name="eventType">NotificationEventType, logged in the eventLog.</param>
        /// <param name="message">The actual message to send.</param>
        private void OnSubClassLogMessage(NotificationEventType eventType, string message)
        {
            // Messages logged by the database helper are forwarded with no case type and empty
            // extra fields.
            SendNotification.Invoke(eventType, message, NotificationCaseType.None, string.Empty, string.Empty);
        }
        #endregion

        /// <summary>
        /// Opens one DAL per table from the environment's data file paths. This must run after
        /// _quasaLin is set and before any file is processed.
        /// </summary>
        private void CustomInitialization()
        {
            // Initialize the calls DALs.  This is necessary to prevent the plugin from having to 
            // expose the DALCore methods (InsertOrUpdate in this case) across the exe-dll boundary with all
            // the marshalling overhead that would imply.
            _dispatchDAL = new DispatchDALC(_quasaLin.DataFilePath("DISPATCH"), _quasaLin.LoggedInID, true, BtrFileMode.Normal);
            // Each DAL is opened on the data file path for its table name and with the logged-in
            // ID. The third argument is true for the dispatch, link and unit-dispatch DALs and
            // false for the narrative, party and vehicle DALs.
            _callLinkDAL = new CalllinkDALC(_quasaLin.DataFilePath("CALLLINK"), _quasaLin.LoggedInID, true, BtrFileMode.Normal);
            _callNarDAL = new CallnarrDALC(_quasaLin.DataFilePath("CALLNARR"), _quasaLin.LoggedInID, false, BtrFileMode.Normal);
            _callPrtyDAL = new CallprtyDALC(_quasaLin.DataFilePath("CALLPRTY"), _quasaLin.LoggedInID, false, BtrFileMode.Normal);
            _callVehDAL = new CallvehDALC(_quasaLin.DataFilePath("CALLVEH"), _quasaLin.LoggedInID, false, BtrFileMode.Normal);
            _pouDispDAL = new PoudispDALC(_quasaLin.DataFilePath("POUDISP"), _quasaLin.LoggedInID, true, BtrFileMode.Normal);
        }
    }
}
