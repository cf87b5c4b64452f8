/*
 * Watches an import folder for XML files from a CAD feed, moves each one into a work folder and
 * turns its contents into dispatch, caller, narrative and unit-dispatch records saved through the
 * DALC classes. Run starts a FileSystemWatcher and then sweeps files already present. Both routes
 * reach ProcessFile, which holds _objLock so only one file is moved and imported at a time.
 * ImportVisiCADXmlFile checks two header tags, deserializes an INC01 or INC02 package, and sends
 * the file on to the completed or errors folder. The *GetFromXML builders map XML fields to
 * records and translate codes through _dbHelper; on failure they return null after storing the
 * reason in _errorMessage, and the import methods then throw it.
 */
using System;
using System.IO;
using System.Threading;
using System.Collections.Generic;
using System.Reflection;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Xslt;
using QuaveVik.Zalvero.DataObjects;
using QuaveVik.Zalvero.Import.VisiCAD.Plugin.Enums;
using QuaveVik.Zalvero.Import.VisiCAD.Plugin.Packages.INC01;

namespace QuaveVik.Zalvero.Import.VisiCAD.Plugin
{
    /// <summary>
    /// The host sets folder, database helper and user properties on this object; Run reads
    /// _importFolder, and the import path reads the work, completed and errors folders together
    /// with DatabaseHelper and the QuasaLin given to Initialize.
    /// </summary>
    public class Main : IImport, IPlugin
    {
        #region fields

        /// <summary>
        /// Set to "RMS" by the constructor and readable and writable through ZalveroSystem.
        /// </summary>
        private string _systemId = string.Empty;
        /// <summary>
        /// Shared error channel: the record builders write an exception message here and return
        /// null, and the INC01 and INC02 import methods rethrow it. Run and OnFileCreated also
        /// store full exception text here.
        /// </summary>
        private string _errorMessage = string.Empty;
        private DBHelper _dbHelper = null;
        private bool _debugMode = false;
        private string _debugFolder = string.Empty;
        private bool _useVB6Logging = false;
        private string _importFolder = string.Empty;
        private string _workFolder = string.Empty;
        private string _retryFolder = string.Empty;
        private string _completedFolder = string.Empty;
        private string _errorsFolder = string.Empty;
        private string _username = string.Empty;
        private ImportDeliveryMethod _importDeliveryMethod;
        private List<ImportDeliveryMethod> _importDeliveryMethodList;
        private static readonly Dictionary<string, ImportExportSetting> dict = new Dictionary<string, ImportExportSetting>();
        /// <summary>
        /// The static dict is empty, so each instance's _settings starts empty. The
        /// SortedDictionary constructor copies entries, so changes made to _settings never reach
        /// dict.
        /// </summary>
        private SortedDictionary<string, ImportExportSetting> _settings = new SortedDictionary<string, ImportExportSetting>(dict);
        private List<string> _editableSettings;
        private QuasaLin _quasaLin;
        /// <summary>
        /// Monitor lock shared by ProcessFile and MoveFile. C# locks are reentrant, so MoveFile can
        /// take it again while ProcessFile already holds it on the same thread.
        /// </summary>
        private object _objLock = new object();
        /// <summary>
        /// Kept in a field so the watcher stays referenced after Run returns.
        /// </summary>
        private FileSystemWatcher _watcher;
        /// <summary>
        /// Stays null unless Initialize is called with startInterfacePoller true; Run checks for
        /// null before using it.
        /// </summary>
        private InterfacePoller _interfacePoller = null;
        private DataDirectionType _dataDirection = DataDirectionType.Import;

        private const string _ImportPluginId = "VISICADIMP";
        private const string _PluginDescription = "Import of VisiCAD messages";
        /// <summary>
        /// Used both as the watcher filter and as the pattern for the startup sweep, so both routes
        /// pick up the same kind of file.
        /// </summary>
        private const string _ImportFileSearchPattern = "*.xml";
        private const string _TABLE_CALL_DATA = "ROW";
        private const string _TABLE_HEADER_DATA = "HEADER";
        /// <summary>
        /// First key of every translation lookup, and of the new call-number translations that
        /// DispatchGetFromXML creates.
        /// </summary>
        private const string _TRANCODE_API = "VC";
        /// <summary>
        /// Compared with the upper-cased DESTINATIONNAME header, so this value must itself be
        /// upper-case to match.
        /// </summary>
        private const string _DESTINATION = "ZALVERO SOLUTIONS";


        #endregion

        #region constructors

        #endregion

        #region plugin interface
        /// <summary>
        /// Every notification path invokes this event directly, so a handler must be attached
        /// before Run or before any file is processed.
        /// </summary>
        public event SendNotificationEventHandler SendNotification;

        public Main()
        {
            this._systemId = "RMS";
        }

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

        public DBHelper DatabaseHelper
        {
            get { return _dbHelper; }
            set { _dbHelper = value; }
        }

        public void Initialize(QuasaLin quasaLin)
        {
            Initialize(quasaLin, false);
        }

        /// <summary>
        /// Stores the QuasaLin whose LoggedInID is used later when saving caller and narrative
        /// records. When startInterfacePoller is true, a poller of type enitVisiCad is created and
        /// tagged with this assembly's file version, and Run then sets it idle and starts its
        /// timer. The one-argument overload passes false, so no poller exists in that case.
        /// </summary>
        public void Initialize(QuasaLin quasaLin, bool startInterfacePoller)
        {
            _quasaLin = quasaLin;

            if (startInterfacePoller)
            {
                _interfacePoller = new InterfacePoller(_quasaLin);
                _interfacePoller.InterfaceType = enInterfaceType.enitVisiCad;

                Assembly assemblyInformation = System.Reflection.Assembly.GetExecutingAssembly();
                // AssemblyInfo is disposable, so the version is read inside a using block and only
                // the string is kept.
                using (AssemblyInfo applicationInfo = new AssemblyInfo(assemblyInformation))
                {
                    _interfacePoller.InterfaceVersion = applicationInfo.FileVersion;
                }
            }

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
                // The setter guarantees a trailing backslash: "C:\dbg" is stored as "C:\dbg\", and
                // an empty string becomes a single backslash.
                _debugFolder = value;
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

        public string ImportFolder
        {
            set { _importFolder = value; }
        }

        public string WorkFolder
        {
            get
            {
                return _workFolder;
            }
            set { _workFolder = value; }
        }

        public string RetryFolder
        {
            get
            {
                return _retryFolder;
            }
            set { _retryFolder = value; }
        }

        public string CompletedFolder
        {
            get
            {
                return _completedFolder;
            }
            set { _completedFolder = value; }
        }

        public string ErrorsFolder
        {
            get
            {
                return _errorsFolder;
            }
            set { _errorsFolder = value; }
        }

        public string Username
        {
            set { _username = value; }
        }



        /// <summary>
        /// Starts the poller, if there is one, in the idle state, then watches _importFolder for
        /// new .xml files and sweeps the files already there. Watching starts before the sweep, so
        /// a file dropped during the sweep still raises an event. A file seen by both routes is
        /// imported once, because ProcessFile skips paths that no longer exist. Any setup failure
        /// is reported through SendNotification rather than thrown.
        /// </summary>
        public void Run()
        {
            if (_interfacePoller != null)
            {
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enISIdle);
                _interfacePoller.StartTimer();
            }

            try
            {
                // FileSystemWatcher throws if _importFolder is empty or does not exist, and the
                // catch below reports that.
                FileSystemWatcher watcher = new FileSystemWatcher(_importFolder);
                watcher.Filter = _ImportFileSearchPattern;
                // Only Created events are subscribed, so renaming or rewriting a file already in
                // the folder does not start an import.
                watcher.Created += new FileSystemEventHandler(OnFileCreated);

                // Begin watching.
                watcher.EnableRaisingEvents = true;
                _watcher = watcher;

                // Once watching, process any existing files
                ProcessExistingFiles(_importFolder);
            }
            catch (Exception ex)
            {
                _errorMessage = ex.ToString();
                SendNotification(NotificationEventType.Error, _errorMessage, NotificationCaseType.NoAction, string.Empty, string.Empty);
            }
        }
        #endregion

        #region Plugin SettingsImpl implementation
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
            get { return _editableSettings; }
            set { _editableSettings = value; }
        }

        /// <summary>
        /// Looks the setting up by name, converts its stored string Value according to its Type
        /// through StringHelper.GetValueByType, and casts the result to T. T must match the type
        /// that conversion produces, or the cast throws InvalidCastException. A null or empty name
        /// skips the lookup.
        /// </summary>
        public T GetSetting<T>(string name)
        {
            object returnValue = null;

            if (string.IsNullOrEmpty(name))
            {
                return (T)returnValue;
            }

            ImportExportSetting setting = new ImportExportSetting();
            _settings.TryGetValue(name, out setting);

            returnValue = StringHelper.GetValueByType(setting.Value, setting.Type);
            return (T)returnValue;
        }
        /// <summary>
        /// Converts the input to a string, turning a null result into an empty one, and updates
        /// only settings that already exist; an unknown name is ignored rather than added. The
        /// entry is removed and added back under the same key, so the dictionary holds the changed
        /// value.
        /// </summary>
        public void SetSetting(string name, object input)
        {
            string validInput = ConvertHelper.Convert2String(input);

            if (validInput == null)
            {
                validInput = string.Empty;
            }

            if (_settings.ContainsKey(name))
            {
                ImportExportSetting abSetting;
                _settings.TryGetValue(name, out abSetting);
                abSetting.Value = validInput;
                _settings.Remove(name);
                _settings.Add(name, abSetting);
            }
        }
        #endregion

        #region utility methods

        // Process all files in the directory passed in
        private void ProcessExistingFiles(string folderToWatch)
        {
            // A missing folder is skipped without notice. Otherwise files are processed one by
            // one, in the order Directory.GetFiles returns them, and each call blocks until that
            // file's import ends.
            if (Directory.Exists(folderToWatch))
            {
                // Get all import files
                string[] fileEntries = Directory.GetFiles(folderToWatch, _ImportFileSearchPattern);

                // Process each file
                foreach (string fileName in fileEntries)
                {
                    // ProcessFile takes the lock, so this sweep waits for any import the watcher
                    // has already started.
                    ProcessFile(fileName);
                }
            }
        }

        /// <summary>
        /// Runs on a watcher thread, so exceptions are caught here and sent as notifications, since
        /// nothing above this handler would catch them. The switch passes on only Created changes,
        /// matching the single subscription in Run.
        /// </summary>
        private void OnFileCreated(System.Object sender, FileSystemEventArgs e)
        {
            try
            {
                switch (e.ChangeType)
                {
                    case WatcherChangeTypes.Created:
                        // A new file is found
                        ProcessFile(e.FullPath);
                        break;
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.ToString();
                SendNotification(NotificationEventType.Error, ex.ToString(), NotificationCaseType.NoAction, string.Empty, string.Empty);
            }
        }

        // Move a file to the work folder and import it
        private void ProcessFile(string filename)
        {
            // Holding _objLock for the whole move and import serializes the work. Watcher events
            // and the startup sweep wait here, so a long import delays every other file.
            lock (_objLock)
            {
                // A file already taken by an earlier call is skipped.
                if (!File.Exists(filename))
                {
                    return;
                }

                // Only the bare name is kept, so the same name can be rebuilt under the work,
                // completed and errors folders.
                string filenameOnly = string.Empty;
                using (FileHelper fileHelper = new FileHelper())
                {
                    filenameOnly = fileHelper.GetFileNameFromPath(filename);
                }

                string newFileName = Path.Combine(_workFolder, filenameOnly);

                // Delete duplicate of work file if exists
                if (File.Exists(newFileName))
                {
                    // Removing a stale work copy of the same name lets the move succeed. The same
                    // check repeats inside the loop in case a copy appears between tries.
                    File.Delete(newFileName);
                }

                // Happens every half second looping thru the MAX retry.
                // Checking this way prevents the movefile method from being called
                //     120 times per second and filling up the error log.
                int retryCount = 0;
                bool fileMoved = false;
                // Up to 120 tries, with a 500 ms sleep after each failed one, bound the wait at
                // about 60 seconds while a writer may still hold the file. The sleep runs only
                // when the move throws; the finally block counts every try, successful or not.
                while (retryCount < 120)
                {
                    try
                    {
                        if (File.Exists(newFileName))
                        {
                            File.Delete(newFileName);
                        }

                        // The two-argument File.Move throws IOException when the target exists,
                        // which is why the delete just above runs on each try.
                        File.Move(filename, newFileName);

                        // From here on, filename points at the work copy, and that copy is what
                        // the import reads.
                        filename = newFileName;
                        fileMoved = true;
                        break;
                    }
                    catch (FileNotFoundException)
                    {
                        // Exceptions can be thrown when another application is modifying an unrelated file.
                        Thread.Sleep(500);
                    }
                    catch (IOException)
                    {
                        // Exceptions can be thrown when another application is modifying an unrelated file.
                        Thread.Sleep(500);
                    }
                    catch (UnauthorizedAccessException)
                    {
                        // Exceptions can be thrown when another application is modifying an unrelated file.
                        Thread.Sleep(500);
                    }
                    finally
                    {
                        retryCount++;
                    }
                }

                // A file that never moved is not imported at all.
                if (fileMoved)
                {
                    ImportVisiCADXmlFile(filename);
                }
                else
                {
                    string msg = "Failed importing file " + filenameOnly
                       + ": Could not move file to Working folder.";
                    // In this branch filename still holds the original path, so
                    // Path.GetDirectoryName gives the import folder and the file goes straight
                    // from there to the errors folder.
                    MoveFile(filenameOnly, Path.GetDirectoryName(filename), _errorsFolder);
                    SendNotification(NotificationEventType.Error, msg, NotificationCaseType.NoAction, string.Empty, string.Empty);
                }
            }
        }

        // Move the file from the source folder to the Completed|Error folder
        private bool MoveFile(string filename, string sourceFolder, string destinationFolder)
        {
            // Moves filename from sourceFolder to destinationFolder with the same 120-try, 500 ms
            // retry rule as ProcessFile, replacing any file of that name already in the
            // destination. On failure it sends a notification and returns false instead of
            // throwing. Taking the lock again is allowed because the caller on the same thread may
            // already hold it.
            lock (_objLock)
            {
                try
                {
                    string existingFile = Path.Combine(sourceFolder, filename);
                    string newFile = Path.Combine(destinationFolder, filename);

                    // Happens every half second looping thru the MAX retry.
                    // Checking this way prevents the movefile method from being called
                    //     120 times per second and filling up the error log.
                    int retryCount = 0;
                    bool fileMoved = false;
                    while (retryCount < 120)
                    {
                        try
                        {
                            if (File.Exists(newFile))
                                File.Delete(newFile);

                            File.Move(existingFile, newFile);
                            fileMoved = true;
                            break;

                        }
                        catch (FileNotFoundException)
                        {
                            // Exceptions can be thrown when another application is modifying an unrelated file.
                            Thread.Sleep(500);
                        }
                        catch (IOException)
                        {
                            // Exceptions can be thrown when another application is modifying an unrelated file.
                            Thread.Sleep(500);
                        }
                        catch (UnauthorizedAccessException)
                        {
                            // Exceptions can be thrown when another application is modifying an unrelated file.
                            Thread.Sleep(500);
                        }
                        finally
                        {
                            retryCount++;
                        }
                    }

                    // Success is reported only by the return value; no notification is sent for a
                    // completed move.
                    if (fileMoved)
                    {
                        return true;
                    }
                    else
                    {
                        string msg = "Failed moving file " + filename + ": Could not move file from "
                            + sourceFolder + " to " + destinationFolder;
                        SendNotification(NotificationEventType.Error, msg, NotificationCaseType.NoAction, string.Empty, string.Empty);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    SendNotification(NotificationEventType.Error, ex.ToString(), NotificationCaseType.NoAction, string.Empty, string.Empty);
                    return false;
                }

            }
        }
        #endregion

        #region custom import methods

        /// <summary>
        /// Custom initialization method to any additional initialization required by this interface
        /// </summary>
        private void CustomInitialization()
        {
        }

        /// <summary>
        /// Imports the VisiCAD Incident Xml file
        /// </summary>
        /// <param name="fullFileName">Full path of the file to import</param>
        private void ImportVisiCADXmlFile(string fullFileName)
        {
            // currentFileName is filled before anything else can fail, so the catch block can name
            // the file and move it to the errors folder.
            string currentFileName = string.Empty;
            string pushedData = string.Empty;
            string pushedDataUpper = string.Empty;
            string headerTag = string.Empty;
            int tagPos1;
            int tagPos2;

            string packetType = string.Empty;
            string uuid = string.Empty;

            try
            {
                // The whole file is read into memory. An upper-cased copy is used only to find
                // header tags; the original text is what gets deserialized, so field values keep
                // their case.
                using (FileHelper fileHelper = new FileHelper())
                {
                    currentFileName = fileHelper.GetFileNameFromPath(fullFileName);
                    pushedData = fileHelper.ReadFile(fullFileName);
                    pushedDataUpper = pushedData.ToUpper();
                }

                // Header values are cut out by plain text search rather than XML parsing.
                // Searching the upper-cased copy makes tag names case-insensitive, and because the
                // extracted value is upper-case as well, any casing of the expected destination
                // matches.
                headerTag = pushedDataUpper;
                tagPos1 = headerTag.IndexOf("<DESTINATIONNAME>");
                tagPos2 = headerTag.IndexOf("</DESTINATIONNAME>");
                if (tagPos1 != -1 && tagPos2 != -1)
                {
                    // 17 is the length of "<DESTINATIONNAME>", so the cut starts right after the
                    // opening tag. The closing tag is then searched again in the shortened text,
                    // because positions have shifted. For "<DESTINATIONNAME>X</DESTINATIONNAME>"
                    // the result is "X"; spaces around the value are kept and then fail the check
                    // below.
                    headerTag = headerTag.Substring(tagPos1 + 17);
                    tagPos2 = headerTag.IndexOf("</DESTINATIONNAME>");
                    headerTag = headerTag.Remove(tagPos2);
                }
                else
                {
                    throw new Exception("Invalid DestinationName header value.");
                }

                // Validate expected value
                if (headerTag != _DESTINATION)
                {
                    throw new Exception("Invalid DestinationName header value.");
                }


                packetType = pushedDataUpper;
                tagPos1 = packetType.IndexOf("<PACKETYPE>");
                tagPos2 = packetType.IndexOf("</PACKETYPE>");
                if (tagPos1 != -1 && tagPos2 != -1)
                {
                    // 11 is the length of "<PACKETYPE>". The same two-step cut used for the
                    // destination yields the text between the first opening tag and the next
                    // closing tag after it.
                    packetType = packetType.Substring(tagPos1 + 11);
                    tagPos2 = packetType.IndexOf("</PACKETYPE>");
                    packetType = packetType.Remove(tagPos2);
                }
                else
                {
                    throw new Exception("Invalid Packetype header value.");
                }

                // Validate expected value
                if (packetType != "INC01" && packetType != "INC02")
                {
                    throw new Exception("Invalid Packetype header value.");
                }


                using (ObjectSerializer serializer = new ObjectSerializer())
                {
                    // packetType has already been limited to INC01 or INC02, so the default branch
                    // is never taken.
                    switch (packetType)
                    {
                        case "INC01":
                            // Deserializes the original-case text into the INC01 DOC type and
                            // takes Items[1] as the call data row. A document with fewer than two
                            // items throws IndexOutOfRangeException, and a different type at that
                            // index throws InvalidCastException; both send the file to the errors
                            // folder.
                            DOC doc01 = serializer.DeserializeXMLToObject<DOC>(pushedData, out uuid);
                            object[] items01 = doc01.Items;
                            DOCROW callDataRow = (DOCROW)items01[1];
                            ImportINC01PackageData(callDataRow);
                            break;
                        case "INC02":
                            // INC02 uses its own DOC and DOCROW types from the INC02 namespace,
                            // and its unit status row is also taken from Items[1].
                            QuaveVik.Zalvero.Import.VisiCAD.Plugin.Packages.INC02.DOC doc02 = serializer.DeserializeXMLToObject<QuaveVik.Zalvero.Import.VisiCAD.Plugin.Packages.INC02.DOC>(pushedData, out uuid);
                            object[] items02 = doc02.Items;
                            QuaveVik.Zalvero.Import.VisiCAD.Plugin.Packages.INC02.DOCROW unitStatusDataRow = (QuaveVik.Zalvero.Import.VisiCAD.Plugin.Packages.INC02.DOCROW)items02[1];
                            ImportINC02PackageData(unitStatusDataRow);
                            break;
                        default:
                            break;
                    }
                }

                string msg1 = "Successfully imported file: " + currentFileName;
                // The file is moved to the completed folder before the success notice is sent. The
                // move uses the bare name under _workFolder, which is where ProcessFile placed the
                // file.
                MoveFile(currentFileName, _workFolder, _completedFolder);
                SendNotification(NotificationEventType.Information, msg1, NotificationCaseType.NoAction, string.Empty, string.Empty);

            }
            catch (Exception ex)
            {
                // Any failure, whether in reading, header checks, deserialization or a save, sends
                // the work copy to the errors folder. The notice joins the short message with the
                // full exception text.
                string msg = "Error while importing file: " + currentFileName + ":  " + ex.Message;
                MoveFile(currentFileName, _workFolder, _errorsFolder);
                SendNotification(NotificationEventType.Error, msg + ex.ToString(), NotificationCaseType.NoAction, string.Empty, string.Empty);
            }
        }

        // Data is imported from a CAD XML INC01 package
        private void ImportINC01PackageData(DOCROW dataRow)
        {
            // Saves records in a fixed order. Dispatch comes first, because its CallNum and
            // CallTakerID are passed to the caller and narrative builders; then Callprty, Callnarr
            // and finally the case link. Each save is separate, so an exception after the Dispatch
            // save leaves that record stored while the file goes to the errors folder.
            Dispatch dispatchRecord = null;
            Callprty callprtyRecord = null;
            Callnarr callnarrRecord = null;
            string fileName = string.Empty;


            try
            {
                dispatchRecord = DispatchGetFromXML(dataRow);
                if (dispatchRecord != null)
                {
                    // Save the Dispatch record
                    fileName = _dbHelper.QuasaLin.DataFilePath("DISPATCH");
                    using (DispatchDALC dispatchDALC = new DispatchDALC(fileName, " ", true, BtrFileMode.Normal, -1, " "))
                    {
                        // InsertOrUpdate reports failure by returning false. That is turned into
                        // an exception, so the whole file lands in the errors folder.
                        if (!dispatchDALC.InsertOrUpdate(dispatchRecord, 0))
                        {
                            throw new Exception("Failed to save the Dispatch record for '" + dispatchRecord.CallNum + "'");
                        }
                    }

                    callprtyRecord = CallPartyGetFromXML(dataRow, dispatchRecord.CallNum, dispatchRecord.CallTakerID);

                    if (callprtyRecord != null)
                    {
                        // Save the Callprty record
                        fileName = _dbHelper.QuasaLin.DataFilePath("CALLPRTY");


                        // Caller and narrative records are opened with _quasaLin.LoggedInID, so
                        // Initialize must have supplied QuasaLin before an INC01 file is imported.
                        using (CallprtyDALC callprtyDALC = new CallprtyDALC(fileName, _quasaLin.LoggedInID, false, BtrFileMode.Normal, -1, " "))
                        {
                            if (!callprtyDALC.InsertOrUpdate(callprtyRecord, 0))
                            {
                                throw new Exception("Failed to save the Callprty record for '" + callprtyRecord.CallNum + "'");
                            }
                        }
                    }
                    else
                    {
                        // A null Callprty with an empty _errorMessage is passed over without
                        // error; if a message is set, it is thrown.
                        if (!string.IsNullOrEmpty(_errorMessage))
                        {
                            throw new Exception(_errorMessage);
                        }
                    }

                    callnarrRecord = CallNarrGetFromXML(dataRow, dispatchRecord.CallNum, dispatchRecord.CallTakerID);

                    if (callnarrRecord != null)
                    {
                        // Save the Callnarr record
                        fileName = _dbHelper.QuasaLin.DataFilePath("CALLNARR");


                        using (CallnarrDALC callnarrDALC = new CallnarrDALC(fileName, _quasaLin.LoggedInID, false, BtrFileMode.Normal, -1, " "))
                        {
                            if (!callnarrDALC.InsertOrUpdate(callnarrRecord, 0))
                            {
                                throw new Exception("Failed to save the Callnarr record for '" + callnarrRecord.CallNum + "'");
                            }
                        }
                    }
                    else
                    {
                        // CallNarrGetFromXML returns null both when there are no comments and when
                        // it fails. Only non-empty comments make a null count as a failure, so a
                        // row without a narrative is not an error.
                        if (!string.IsNullOrEmpty(dataRow.comments.Trim()) && !string.IsNullOrEmpty(_errorMessage))
                        {
                            throw new Exception(_errorMessage);
                        }
                    }

                    // caseNumbers is trimmed and passed as one value; a blank value creates no
                    // case.
                    if (!string.IsNullOrEmpty(dataRow.caseNumbers.Trim()))
                    {
                        // Create the Case record and link it to the call number
                        _dbHelper.CreateCaseFromCallInformation(CaseType.Incident, dispatchRecord, dataRow.caseNumbers.Trim());
                    }
                }
                else
                {
                    // The Dispatch builder returned null; its stored message becomes the failure
                    // for the whole file.
                    if (!string.IsNullOrEmpty(_errorMessage))
                    {
                        throw new Exception(_errorMessage);
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                if (callnarrRecord != null)
                {
                    callnarrRecord = null;
                }
                if (callprtyRecord != null)
                {
                    callprtyRecord = null;
                }
                if (dispatchRecord != null)
                {
                    dispatchRecord = null;
                }
            }
        }

        // Data is imported from a CAD XML INC02 package
        private void ImportINC02PackageData(QuaveVik.Zalvero.Import.VisiCAD.Plugin.Packages.INC02.DOCROW dataRow)
        {
            Poudisp poudispRecord = null;
            string fileName = string.Empty;

            try
            {
                poudispRecord = PouDispGetFromXML(dataRow);

                if (poudispRecord != null)
                {
                    // Save the Poudisp record
                    fileName = _dbHelper.QuasaLin.DataFilePath("POUDISP");
                    using (PoudispDALC poudispDALC = new PoudispDALC(fileName, " ", true, BtrFileMode.Normal, -1, " "))
                    {
                        // Same rule as the INC01 saves: a false result becomes an exception, and
                        // the file goes to the errors folder.
                        if (!poudispDALC.InsertOrUpdate(poudispRecord, 0))
                        {
                            throw new Exception("Failed to save the Poudisp record for '" + poudispRecord.CallNum + "'");
                        }
                    }
                }
                else
                {
                    // A null Poudisp always aborts the import and carries the builder's message.
                    throw new Exception(_errorMessage);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                if (poudispRecord != null)
                {
                    poudispRecord = null;
                }
            }
        }

        /// <summary>
        /// Builds a Dispatch record from an INC01 row, filling in the call number, date and time,
        /// agency flags, translated codes, address and geo fields. Any exception inside stores its
        /// message in _errorMessage and returns null instead of throwing; the caller then turns
        /// that into an exception.
        /// </summary>
        private Dispatch DispatchGetFromXML(DOCROW callDataRow)
        {
            Dispatch dispatchRecord = new Dispatch();
            try
            {
                // Incident numbers of up to 15 characters are used as the call number directly. A
                // 16-character incident number is looked up in the translation table instead. If
                // it has no translation yet, a new internal number is allocated and stored against
                // it, so later packages for the same incident reuse that number.
                if (callDataRow.master_incident_number.Trim().Length <= 15)
                {
                    dispatchRecord.CallNum = callDataRow.master_incident_number.Trim();
                }
                else
                {
                    // The call number is more than 15 Alphanumeric characters - the max length we allow 
                    // Therefore we need to store it in the API Translations manager
                    string externalCallNumber = string.Empty;
                    externalCallNumber = _dbHelper.GetInternalCode(_TRANCODE_API, EnumExtensions.GetAttribute<TranslationType>(PerformEnumerationAttributeField.Description, TranslationType.CallNumber), callDataRow.master_incident_number.Trim());
                    // The lookup returns the internal number already paired with this incident; an
                    // empty result means the incident has not been seen before.
                    if (string.IsNullOrEmpty(externalCallNumber))
                    {
                        // Create new call number if the translation does not exist
                        // First get the next internal call number
                        externalCallNumber = _dbHelper.GetNewCallNumber();

                        if (!_dbHelper.CreateAPITranslation(_TRANCODE_API, EnumExtensions.GetAttribute<TranslationType>(PerformEnumerationAttributeField.Description, TranslationType.CallNumber), externalCallNumber, callDataRow.master_incident_number.Trim()))
                        {
                            // A failed translation insert aborts the record with the helper's own
                            // error message.
                            throw new Exception(_dbHelper.ErrorMessage);
                        }
                    }
                    dispatchRecord.CallNum = externalCallNumber;
                }

                // Catches both a blank incident number and an empty number returned by the
                // next-number allocation.
                if (string.IsNullOrEmpty(dispatchRecord.CallNum.Trim()))
                {
                    throw new Exception("Could not retrieve the next call number.  Check Next Number assignments.");
                }

                // Date and time both come from response_date; a value that does not parse leaves
                // both fields empty rather than failing.
                dispatchRecord.CallDate = GetZalveroDate(callDataRow.response_date);
                dispatchRecord.CallTime = GetZalveroTime(callDataRow.response_date);

                // Matching is exact and case-sensitive. Any other agency_type leaves the three
                // flags at their Dispatch defaults and also skips the zone lookup below.
                switch (callDataRow.agency_type.Trim())
                {
                    case "Police":
                        dispatchRecord.PoliceYN = "Y";
                        dispatchRecord.FireYN = "N";
                        dispatchRecord.EMSYN = "N";
                        break;
                    case "Fire":
                        dispatchRecord.PoliceYN = "N";
                        dispatchRecord.FireYN = "Y";
                        dispatchRecord.EMSYN = "N";
                        break;
                    case "EMS":
                        dispatchRecord.PoliceYN = "N";
                        dispatchRecord.FireYN = "N";
                        dispatchRecord.EMSYN = "Y";
                        break;
                    default:
                        break;
                }

                // GetTranslationValue falls back to the code as received when no translation
                // exists, so untranslated codes are stored unchanged.
                dispatchRecord.ReasonCode = GetTranslationValue(EnumExtensions.GetAttribute<TranslationType>(PerformEnumerationAttributeField.Description, TranslationType.CallReason), callDataRow.incident_type.Trim());
                dispatchRecord.ReasonText = callDataRow.problem.Trim();
                dispatchRecord.Priority = GetTranslationValue(EnumExtensions.GetAttribute<TranslationType>(PerformEnumerationAttributeField.Description, TranslationType.CallPriority), callDataRow.priority_number.Trim());

                // The jurisdiction lookup needs both city and state; the postal code is passed
                // even when it is blank.
                if (!string.IsNullOrEmpty(callDataRow.city.Trim()) && !string.IsNullOrEmpty(callDataRow.state.Trim()))
                {
                    dispatchRecord.Jurisdiction = _dbHelper.GetJurisdictionFromCityStateZip(callDataRow.city.Trim(), callDataRow.state.Trim(), callDataRow.postal_code.Trim());
                }

                // GetLocationFromAddress splits the address line into number, directions, name and
                // suffix, and those parts are copied onto the call.
                if (!string.IsNullOrEmpty(callDataRow.address.Trim()))
                {
                    Location locationRecord = GetLocationFromAddress(callDataRow.address.Trim());
                    dispatchRecord.StreetNum = locationRecord.StreetNum;
                    dispatchRecord.StreetPreDir = locationRecord.StreetPreDir;
                    dispatchRecord.StreetName = locationRecord.StreetName;
                    dispatchRecord.StreetSuf = locationRecord.StreetSuf;
                    dispatchRecord.StreetPostDir = locationRecord.StreetPostDir;
                    locationRecord = null;
                }

                // Zone lookups need a jurisdiction, a street name and a suffix. Police calls fill
                // both Zone and SRA from the "P" layer, while Fire and EMS fill only Zone, from
                // "F" or "E".
                if (!string.IsNullOrEmpty(dispatchRecord.Jurisdiction.Trim()) && !string.IsNullOrEmpty(dispatchRecord.StreetName.Trim()) && !string.IsNullOrEmpty(dispatchRecord.StreetSuf.Trim()))
                {
                    switch (callDataRow.agency_type.Trim())
                    {
                        case "Police":
                            dispatchRecord.Zone = _dbHelper.GetGEOField(dispatchRecord.Jurisdiction, dispatchRecord.StreetPreDir, dispatchRecord.StreetName, dispatchRecord.StreetSuf, dispatchRecord.StreetPostDir, "P", "ZoneorDistrict");
                            dispatchRecord.SRA = _dbHelper.GetGEOField(dispatchRecord.Jurisdiction, dispatchRecord.StreetPreDir, dispatchRecord.StreetName, dispatchRecord.StreetSuf, dispatchRecord.StreetPostDir, "P", "SRA");
                            break;
                        case "Fire":
                            dispatchRecord.Zone = _dbHelper.GetGEOField(dispatchRecord.Jurisdiction, dispatchRecord.StreetPreDir, dispatchRecord.StreetName, dispatchRecord.StreetSuf, dispatchRecord.StreetPostDir, "F", "ZoneorDistrict");
                            break;
                        case "EMS":
                            dispatchRecord.Zone = _dbHelper.GetGEOField(dispatchRecord.Jurisdiction, dispatchRecord.StreetPreDir, dispatchRecord.StreetName, dispatchRecord.StreetSuf, dispatchRecord.StreetPostDir, "E", "ZoneorDistrict");
                            break;
                        default:
                            break;
                    }
                }

                dispatchRecord.StreetApt = callDataRow.apartment.Trim();

                // Coordinates are zero-padded on the left to 10 characters and given a sign:
                // latitude "42.123456" becomes "+042.123456", and longitude "71.123456" becomes
                // "-071.123456". If either value is missing, neither is set.
                if (!string.IsNullOrEmpty(callDataRow.latitude.Trim()) && !string.IsNullOrEmpty(callDataRow.longitude.Trim()))
                {
                    char zero = '0';
                    dispatchRecord.Latitude = "+" + callDataRow.latitude.Trim().PadLeft(10, zero);
                    dispatchRecord.Longitude = "-" + callDataRow.longitude.Trim().PadLeft(10, zero);
                }

                if (!string.IsNullOrEmpty(callDataRow.cross_street.Trim()))
                {
                    // Cross streets containing NOT FOUND, in any case, are skipped, so that text
                    // is never parsed as a street.
                    if (!callDataRow.cross_street.Trim().ToUpper().Contains("NOT FOUND"))
                    {
                        Location locationRecord = GetLocationFromAddress(callDataRow.cross_street.Trim());
                        dispatchRecord.IStreetNum = locationRecord.StreetNum;
                        dispatchRecord.IStreetPreDir = locationRecord.StreetPreDir;
                        dispatchRecord.iStreetName = locationRecord.StreetName;
                        dispatchRecord.iStreetSuf = locationRecord.StreetSuf;
                        dispatchRecord.IStreetPostDir = locationRecord.StreetPostDir;
                        locationRecord = null;
                    }
                }

                dispatchRecord.Source = GetTranslationValue(EnumExtensions.GetAttribute<TranslationType>(PerformEnumerationAttributeField.Description, TranslationType.CallSource), callDataRow.methodofcallrcvd.Trim());
                // Call taker and closer are translated through the UserID table. CallTakerID is
                // also reused as the creator of the caller and narrative records.
                dispatchRecord.CallTakerID = GetTranslationValue(EnumExtensions.GetAttribute<TranslationType>(PerformEnumerationAttributeField.Description, TranslationType.UserID), callDataRow.calltaking_performed_by.Trim());
                dispatchRecord.ClosedByID = GetTranslationValue(EnumExtensions.GetAttribute<TranslationType>(PerformEnumerationAttributeField.Description, TranslationType.UserID), callDataRow.callclosing_performed_by.Trim());

                // A call counts as complete only when the row names a closing user.
                if (string.IsNullOrEmpty(callDataRow.callclosing_performed_by.Trim()))
                {
                    dispatchRecord.CompleteYN = "N";
                }
                else
                {
                    dispatchRecord.CompleteYN = "Y";
                }

                // Only "0" and "1" set the EMD flag; any other value leaves it unset.
                switch (callDataRow.emd_used.Trim())
                {
                    case "0":
                        dispatchRecord.EMDPerformedYN = "N";
                        break;
                    case "1":
                        dispatchRecord.EMDPerformedYN = "Y";
                        break;
                    default:
                        break;
                }

                dispatchRecord.ActionCode = GetTranslationValue(EnumExtensions.GetAttribute<TranslationType>(PerformEnumerationAttributeField.Description, TranslationType.Disposition), callDataRow.call_disposition.Trim());
                // Copied as text, without translation.
                dispatchRecord.DuplicateCalls = callDataRow.num_aniali_calls.Trim();
                dispatchRecord.SiteNum = GetTranslationValue(EnumExtensions.GetAttribute<TranslationType>(PerformEnumerationAttributeField.Description, TranslationType.Site), callDataRow.premiseid.Trim());
                dispatchRecord.Officer1 = GetTranslationValue(EnumExtensions.GetAttribute<TranslationType>(PerformEnumerationAttributeField.Description, TranslationType.UserID), callDataRow.primaryOfficer.Trim());
            }
            catch (Exception ex)
            {
                // Any failure in this builder, including a failed translation or lookup, is
                // reduced to its message here, and the partly filled record is dropped.
                _errorMessage = ex.Message;
                dispatchRecord = null;
            }

            return dispatchRecord;
        }

        /// <summary>
        /// Builds the caller record for an INC01 row under the given internal call number, with
        /// creation stamps taken from response_date. CreatedSec takes characters 4 and 5 of the
        /// HHmmss time, so "142305" gives "05". A date that does not parse leaves the time empty;
        /// Substring then throws, and the catch returns null with the message saved.
        /// </summary>
        private Callprty CallPartyGetFromXML(DOCROW callDataRow, string zalveroCallNumber, string createdByID)
        {
            Callprty callprtyRecord = new Callprty();

            try
            {
                callprtyRecord.CallNum = zalveroCallNumber;

                callprtyRecord.CreatedDate = GetZalveroDate(callDataRow.response_date);
                callprtyRecord.CreatedTime = GetZalveroTime(callDataRow.response_date);
                callprtyRecord.CreatedSec = GetZalveroTime(callDataRow.response_date).Substring(4, 2);
                callprtyRecord.CreatedID = createdByID;

                if (!string.IsNullOrEmpty(callDataRow.caller_name.Trim()))
                {
                    // GetPersonFromPersonName splits the caller name into first, middle and last
                    // parts by counting space-separated tokens.
                    Person person = GetPersonFromPersonName(callDataRow.caller_name.Trim());
                    callprtyRecord.LastName = person.LastName;
                    callprtyRecord.FirstName = person.FirstName;
                    callprtyRecord.MiddleName = person.MiddleName;
                    person = null;
                }

                if (!string.IsNullOrEmpty(callDataRow.caller_address.Trim()))
                {
                    Location locationRecord = GetLocationFromAddress(callDataRow.caller_address.Trim());
                    callprtyRecord.StreetNum = locationRecord.StreetNum;
                    callprtyRecord.StreetPreDir = locationRecord.StreetPreDir;
                    callprtyRecord.StreetName = locationRecord.StreetName;
                    callprtyRecord.StreetSuf = locationRecord.StreetSuf;
                    callprtyRecord.StreetPostDir = locationRecord.StreetPostDir;
                    locationRecord = null;
                }

                // Apartment, city, state, ZIP and phone are copied after trimming; blank values
                // are stored as empty strings.
                callprtyRecord.StreetApt = callDataRow.caller_apartment.Trim();

                if (!string.IsNullOrEmpty(callDataRow.caller_city.Trim()) && !string.IsNullOrEmpty(callDataRow.caller_state.Trim()))
                {
                    callprtyRecord.Jur = _dbHelper.GetJurisdictionFromCityStateZip(callDataRow.caller_city, callDataRow.caller_state, callDataRow.caller_postal_code);
                }

                callprtyRecord.CITY = callDataRow.caller_city.Trim();
                callprtyRecord.State = callDataRow.caller_state.Trim();
                callprtyRecord.ZIP = callDataRow.caller_postal_code.Trim();

                callprtyRecord.HomePhone = callDataRow.call_back_phone.Trim();
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                callprtyRecord = null;
            }

            return callprtyRecord;
        }

        /// <summary>
        /// Returns null when comments are blank, which ImportINC01PackageData treats as nothing to
        /// save, and also returns null on failure after setting _errorMessage. The full comment
        /// text goes into VarPortion, with the same creation stamps as the caller record.
        /// </summary>
        private Callnarr CallNarrGetFromXML(DOCROW callDataRow, string zalveroCallNumber, string createdByID)
        {
            Callnarr callnarrRecord = new Callnarr();

            try
            {
                if (!string.IsNullOrEmpty(callDataRow.comments.Trim()))
                {
                    callnarrRecord.CallNum = zalveroCallNumber;

                    callnarrRecord.CreatedDate = GetZalveroDate(callDataRow.response_date);
                    callnarrRecord.CreatedTime = GetZalveroTime(callDataRow.response_date);
                    callnarrRecord.CreatedSec = GetZalveroTime(callDataRow.response_date).Substring(4, 2);
                    callnarrRecord.CreatedID = createdByID;

                    callnarrRecord.VarPortion = callDataRow.comments.Trim();
                }
                else
                {
                    callnarrRecord = null;
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                callnarrRecord = null;
            }

            return callnarrRecord;
        }

        /// <summary>
        /// Builds a unit-dispatch record from an INC02 row. Unlike DispatchGetFromXML, it never
        /// creates a call-number translation: an incident number longer than 15 characters must
        /// already have one, created when its INC01 package was imported, or the record fails.
        /// </summary>
        private Poudisp PouDispGetFromXML(QuaveVik.Zalvero.Import.VisiCAD.Plugin.Packages.INC02.DOCROW callDataRow)
        {
            Poudisp poudispRecord = new Poudisp();

            try
            {
                if (callDataRow.incident_ID.Trim().Length <= 15)
                {
                    poudispRecord.CallNum = callDataRow.incident_ID.Trim();
                }
                else
                {
                    string zalveroCallNumber = string.Empty;

                    // The call number is more than 15 Alphanumeric characters - the max length we allow 
                    // Therefore we need to get it from the API Translations manager
                    zalveroCallNumber = _dbHelper.GetInternalCode(_TRANCODE_API, EnumExtensions.GetAttribute<TranslationType>(PerformEnumerationAttributeField.Description, TranslationType.CallNumber), callDataRow.incident_ID.Trim());
                    if (string.IsNullOrEmpty(zalveroCallNumber))
                    {
                        throw new Exception("API Translation not found for VisiCAD callnumber " + callDataRow.incident_ID.Trim());
                    }
                    poudispRecord.CallNum = zalveroCallNumber;
                }

                // The unit is translated before the sequence lookup, because GetPouDispSeq matches
                // existing rows by the translated unit.
                poudispRecord.Unit = GetTranslationValue(EnumExtensions.GetAttribute<TranslationType>(PerformEnumerationAttributeField.Description, TranslationType.Unit), callDataRow.radio_name.Trim());

                poudispRecord.Seq = GetPouDispSeq(poudispRecord.CallNum, poudispRecord.Unit);

                // Each time is split into HHmm and ss, so "142305" gives "1423" and "05". Every
                // one of these timestamps must parse, because an empty time makes Substring throw,
                // and the whole record then becomes null.
                poudispRecord.DateDispatched = GetZalveroDate(callDataRow.time_assigned);
                poudispRecord.Dispatched = GetZalveroTime(callDataRow.time_assigned).Substring(0, 4);
                poudispRecord.DispatchedSec = GetZalveroTime(callDataRow.time_assigned).Substring(4, 2);

                poudispRecord.Enroute = GetZalveroTime(callDataRow.time_enroute).Substring(0, 4);
                poudispRecord.EnrouteSec = GetZalveroTime(callDataRow.time_enroute).Substring(4, 2);

                poudispRecord.Arrived = GetZalveroTime(callDataRow.time_arrivedatscene).Substring(0, 4);
                poudispRecord.ArrivedSec = GetZalveroTime(callDataRow.time_arrivedatscene).Substring(4, 2);

                poudispRecord.ArrivedAtHospital = GetZalveroTime(callDataRow.time_arrive_destination).Substring(0, 4);
                poudispRecord.ArrivedAtHospitalSec = GetZalveroTime(callDataRow.time_arrive_destination).Substring(4, 2);

                poudispRecord.BackInService = GetZalveroTime(callDataRow.time_call_cleared).Substring(0, 4);
                poudispRecord.BackInServiceSec = GetZalveroTime(callDataRow.time_call_cleared).Substring(4, 2);

                poudispRecord.Officer1 = GetTranslationValue(EnumExtensions.GetAttribute<TranslationType>(PerformEnumerationAttributeField.Description, TranslationType.UserID), callDataRow.emp_id.Trim());
            }
            catch (Exception exc)
            {
                _errorMessage = exc.Message;
                poudispRecord = null;
            }

            return poudispRecord;
        }

        /// <summary>
        /// Picks the Seq for this unit on this call. An existing row for the same unit gives back
        /// its Seq, so the save updates that row; otherwise the result is one more than the Seq of
        /// the last row listed; no rows gives "1". With rows Seq "1" for unit A and "2" for unit B,
        /// unit B gets "2" and a new unit C gets "3".
        /// </summary>
        private string GetPouDispSeq(string callNumber, string unit)
        {
            string seqReturn = string.Empty;
            string maxSeq = string.Empty;

            string fileName = _dbHelper.QuasaLin.DataFilePath("POUDISP");
            using (PoudispDALC poudispDALC = new PoudispDALC(fileName, " ", true, BtrFileMode.Normal, -1, " "))
            {
                Poudisp poudispRecord = new Poudisp();
                poudispRecord.CallNum = callNumber;
                List<Poudisp> returnList = poudispDALC.GetList(poudispRecord, 0);

                if (returnList.Count > 0)
                {
                    foreach (Poudisp poudispItem in returnList)
                    {
                        maxSeq = poudispItem.Seq;
                        if (poudispItem.Unit == unit)
                        {
                            seqReturn = poudispItem.Seq;
                            break;
                        }
                    }
                    if (string.IsNullOrEmpty(seqReturn))
                    {
                        // A non-numeric Seq makes int.Parse throw here, which PouDispGetFromXML
                        // turns into a null record.
                        seqReturn = ((int.Parse(maxSeq)) + 1).ToString();
                    }
                }
                else
                {
                    seqReturn = "1";
                }

                if (returnList != null)
                {
                    returnList = null;
                }
                if (poudispRecord != null)
                {
                    poudispRecord = null;
                }
            }
            return seqReturn;
        }

        /// <summary>
        /// Splits a free-text address into StreetNum, StreetPreDir, StreetName, StreetSuf and
        /// StreetPostDir by peeling tokens off each end. "123 n. main st" gives number "123",
        /// pre-direction "N", suffix "ST" and name "MAIN". On an exception it stores the message
        /// and returns null.
        /// </summary>
        private Location GetLocationFromAddress(string addressLine)
        {
            int position = int.MinValue;
            Location locationRecord = new Location();

            try
            {
                // Upper-casing first lets the direction checks below compare against upper-case
                // words only.
                addressLine = addressLine.Trim().ToUpper();
                if (!string.IsNullOrEmpty(addressLine))
                {
                    // Dots become spaces, and runs of spaces collapse to one, so "123 N.  MAIN ST"
                    // becomes "123 N MAIN ST" and each token is separated by exactly one space.
                    addressLine = addressLine.Replace(".", " ");
                    while (addressLine.Contains("  "))
                    {
                        addressLine = addressLine.Replace("  ", " ");
                    }

                    position = addressLine.IndexOf(" ");
                    // position greater than 0 needs a space after a non-empty first token, and
                    // that token must pass StringHelper.IsNumeric to become the street number. A
                    // one-word line keeps all its text for the name.
                    if (position > 0 && StringHelper.IsNumeric(addressLine.Substring(0, position)))
                    {
                        locationRecord.StreetNum = addressLine.Substring(0, position);
                        addressLine = addressLine.Substring(position + 1);
                    }

                    position = addressLine.IndexOf(" ");
                    if (position > 0)
                    {
                        // Only the next token is checked for a leading direction. Full words such
                        // as NORTHWEST are stored in their short form, NW.
                        switch (addressLine.Substring(0, position))
                        {
                            case "N":
                            case "NORTH":
                                locationRecord.StreetPreDir = "N";
                                addressLine = addressLine.Substring(position + 1);
                                break;
                            case "S":
                            case "SOUTH":
                                locationRecord.StreetPreDir = "S";
                                addressLine = addressLine.Substring(position + 1);
                                break;
                            case "E":
                            case "EAST":
                                locationRecord.StreetPreDir = "E";
                                addressLine = addressLine.Substring(position + 1);
                                break;
                            case "W":
                            case "WEST":
                                locationRecord.StreetPreDir = "W";
                                addressLine = addressLine.Substring(position + 1);
                                break;
                            case "NW":
                            case "NORTHWEST":
                                locationRecord.StreetPreDir = "NW";
                                addressLine = addressLine.Substring(position + 1);
                                break;
                            case "NE":
                            case "NORTHEAST":
                                locationRecord.StreetPreDir = "NE";
                                addressLine = addressLine.Substring(position + 1);
                                break;
                            case "SW":
                            case "SOUTHWEST":
                                locationRecord.StreetPreDir = "SW";
                                addressLine = addressLine.Substring(position + 1);
                                break;
                            case "SE":
                            case "SOUTHEAST":
                                locationRecord.StreetPreDir = "SE";
                                addressLine = addressLine.Substring(position + 1);
                                break;
                            default:
                                break;
                        }
                    }

                    position = addressLine.LastIndexOf(" ");
                    if (position > 0)
                    {
                        // The last token is checked for a trailing direction: "MAIN ST NW" stores
                        // PostDir "NW" and leaves "MAIN ST" for the suffix step.
                        switch (addressLine.Substring(position + 1))
                        {
                            case "N":
                            case "NORTH":
                                locationRecord.StreetPostDir = "N";
                                addressLine = addressLine.Substring(0, position);
                                break;
                            case "S":
                            case "SOUTH":
                                locationRecord.StreetPostDir = "S";
                                addressLine = addressLine.Substring(0, position);
                                break;
                            case "E":
                            case "EAST":
                                locationRecord.StreetPostDir = "E";
                                addressLine = addressLine.Substring(0, position);
                                break;
                            case "W":
                            case "WEST":
                                locationRecord.StreetPostDir = "W";
                                addressLine = addressLine.Substring(0, position);
                                break;
                            case "NW":
                            case "NORTHWEST":
                                locationRecord.StreetPostDir = "NW";
                                addressLine = addressLine.Substring(0, position);
                                break;
                            case "NE":
                            case "NORTHEAST":
                                locationRecord.StreetPostDir = "NE";
                                addressLine = addressLine.Substring(0, position);
                                break;
                            case "SW":
                            case "SOUTHWEST":
                                locationRecord.StreetPostDir = "SW";
                                addressLine = addressLine.Substring(0, position);
                                break;
                            case "SE":
                            case "SOUTHEAST":
                                locationRecord.StreetPostDir = "SE";
                                addressLine = addressLine.Substring(0, position);
                                break;
                            default:
                                break;
                        }
                    }

                    // Whatever token is now last becomes the suffix, and the rest becomes the
                    // name; a single remaining word has no suffix. "100 BROADWAY E" ends with
                    // PostDir "E", name "BROADWAY" and an empty suffix, which also makes
                    // DispatchGetFromXML skip its zone lookup.
                    position = addressLine.LastIndexOf(" ");
                    if (position > 0)
                    {
                        locationRecord.StreetSuf = addressLine.Substring(position + 1);
                        addressLine = addressLine.Substring(0, position);
                    }

                    locationRecord.StreetName = addressLine;
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                locationRecord = null;
            }

            return locationRecord;
        }

        /// <summary>
        /// Splits a caller name on single spaces after collapsing runs of spaces. One token is the
        /// last name; two are first and last; three are first, middle and last. With four or five
        /// tokens, everything after the middle name is joined into the last name, so "A B C D"
        /// gives last name "C D". Six or more tokens leave all three parts unset.
        /// </summary>
        private Person GetPersonFromPersonName(string personName)
        {
            Person person = new Person();

            try
            {
                personName = personName.Trim();
                if (!string.IsNullOrEmpty(personName))
                {
                    while (personName.Contains("  "))
                    {
                        personName = personName.Replace("  ", " ");
                    }

                    string[] splitAddress = null;
                    splitAddress = personName.Split(' ');

                    switch (splitAddress.Length)
                    {
                        case 0:
                            break;
                        case 1:
                            person.LastName = splitAddress[0];
                            break;
                        case 2:
                            person.FirstName = splitAddress[0];
                            person.LastName = splitAddress[1];
                            break;
                        case 3:
                            person.FirstName = splitAddress[0];
                            person.MiddleName = splitAddress[1];
                            person.LastName = splitAddress[2];
                            break;
                        case 4:
                            person.FirstName = splitAddress[0];
                            person.MiddleName = splitAddress[1];
                            person.LastName = splitAddress[2] + " " + splitAddress[3];
                            break;
                        case 5:
                            person.FirstName = splitAddress[0];
                            person.MiddleName = splitAddress[1];
                            person.LastName = splitAddress[2] + " " + splitAddress[3] + " " + splitAddress[4];
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                _errorMessage = ex.Message;
                person = null;
            }

            return person;
        }

        /// <summary>
        /// Parses the text with DateTime.Parse under the current culture's rules and formats it as
        /// yyyyMMdd. Text that does not parse gives an empty string instead of an exception;
        /// callers store that as-is, or fail later when they take substrings of it.
        /// </summary>
        private string GetZalveroDate(string externalDateTime)
        {
            externalDateTime = externalDateTime.Trim();
            try
            {
                DateTime dateValid = DateTime.Parse(externalDateTime);
                return dateValid.ToString("yyyyMMdd");
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Same rules as GetZalveroDate but gives 24-hour HHmmss: "2:23:05 PM" gives "142305".
        /// </summary>
        private string GetZalveroTime(string externalDateTime)
        {
            externalDateTime = externalDateTime.Trim();
            try
            {
                DateTime dateValid = DateTime.Parse(externalDateTime);
                return dateValid.ToString("HHmmss");
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Looks up the internal code in the given translation table under the "VC" API code. An
        /// empty result means there is no mapping, and the incoming code is returned unchanged, so
        /// an unmapped unit "E12" is stored as "E12".
        /// </summary>
        private string GetTranslationValue(string table, string code)
        {
            string internalCode = _dbHelper.GetInternalCode(_TRANCODE_API, table, code);
            if (string.IsNullOrEmpty(internalCode))
            {
                return code;
            }
            else
            {
                return internalCode;
            }
        }
        #endregion
    }
}
