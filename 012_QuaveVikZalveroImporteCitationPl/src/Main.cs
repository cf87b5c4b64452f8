/*
 * Imports eCitation XML files dropped into a watched folder into the agency's citation data files.
 * Initialize stores the shared QuasaLin context, checks the license and builds the
 * SubmissionManager. Run then starts a FileSystemWatcher on the import folder and handles any
 * files already there. Both paths go through ProcessFile, which, under one shared lock, moves each
 * file into the work folder and calls ImportFile. ImportFile opens a submission, deserializes the
 * file into a PerformRoot and passes it to ImportRootTypeObject, which validates the fields
 * against lookup tables and writes the header, extension, officer, narrative, detail and offense
 * records. Each outcome moves the file to the completed or errors folder, updates the submission
 * and raises SendNotification, so the folder properties must be set before Run.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;
using System.Collections.Generic;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Common;
using System.IO;
using QuaveVik.Zalvero.Common.DataAccess;
using System.Threading;
using System.Xml.Serialization;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using System.Reflection;
using QuaveVik.Zalvero.Xslt;
using QuaveVik.Zalvero.Import.NorbeTec.Plugin;
using OfficerType = QuaveVik.Zalvero.Import.NorbeTec.Plugin.OfficerType;
using CleryType = QuaveVik.Zalvero.Import.NorbeTec.Plugin.CleryType;
using CrimeClassificationType = QuaveVik.Zalvero.Import.NorbeTec.Plugin.CrimeClassificationType;
using QuaveVik.Zalvero.Import.NorbeTec.Plugin;


namespace QuaveVik.Zalvero.Import.eCitation.Plugin
{
    /// <summary>
    /// Plugin entry point driven by the host. The host sets folders, settings and helpers through
    /// the properties, then calls Initialize and then Run. Every import shares the instance fields
    /// _quasaLin, _submissionManager and _dbHelper. _objLock serializes file handling between the
    /// watcher's event thread and the thread that called Run.
    /// </summary>
    public class Main
        : IImport
    {
        //
        // Constructor
        //

        public Main()
        {
            // Field initializers run before this body, so the system id is "RMS" until
            // ZalveroSystem is set.
            this._systemId = "RMS";
        }

        //
        // Custom Initialization
        //

        private void CustomInitialization()
        {
            //Validate license to make sure plugin is valid to run on this PC

            using (Business.Common.LicenseManager lmgr = new Business.Common.LicenseManager(this._quasaLin))
            {
                // The license is checked for the eCitation import type. It uses the code attribute
                // of the current system and the serial number read from the department's
                // registration string.
                lmgr.SystemCode = this._quasaLin.CurrentSystem.GetAttribute<ZalveroSystem>(PerformEnumerationAttributeField.Code);

                // The registration object is disposed as soon as its registration number is copied
                // into the license manager; nothing else from it is used.
                using (Business.Common.ZALVERORegistration reg = new Business.Common.ZALVERORegistration(this._quasaLin.Depart.ZALVERORegString))
                {
                    lmgr.SerialNumber = reg.RegistrationNumber;
                }

                // ProcessLicense reports failure through its return value and ErrorMsg. That
                // message becomes the exception text, which propagates out of Initialize before
                // _submissionManager is created.
                if (!lmgr.ProcessLicense(LicenseType.enECitationImport))
                {
                    // No license - error
                    throw new Exception(lmgr.ErrorMsg);
                }
            }

            // Created only after the license check passes. ProcessFile and ImportFile use it for
            // every file, so Initialize has to complete before Run is called.
            this._submissionManager = new SubmissionManager(this._quasaLin);
        }

        //
        // IPlugin Implementation
        //

        public event SendNotificationEventHandler SendNotification; 
        
        /// <summary>
        /// Returns the compile-time constant _ImportPluginId declared with the other constants at
        /// the end of the class.
        /// </summary>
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
            get { return this._dataDirection; }
        }

        /// <summary>
        /// Holds the full text of the last exception caught in Run or OnFileCreated. Failures
        /// inside ProcessFile, MoveFile and ImportFile are only sent through SendNotification and
        /// do not change this value.
        /// </summary>
        public string ErrorMessage
        {
            get { return this._errorMessage; }
        }

        public string ZalveroSystem
        {
            get { return this._systemId; }
            set { this._systemId = value; }
        }

        /// <summary>
        /// Must be set before any file is imported. ImportRootTypeObject uses it for zone lookups
        /// from the geo tables, for generating operator SSNs and for creating case-management
        /// records.
        /// </summary>
        public DBHelper DatabaseHelper
        {
            get { return this._dbHelper;  }
            set { this._dbHelper = value; }
        }

        /// <summary>
        /// Convenience overload that initializes without creating the interface status poller.
        /// </summary>
        public void Initialize(QuasaLin quasaLin)
        {
            this.Initialize(quasaLin, false);
        }

        /// <summary>
        /// _quasaLin is assigned first because both the poller constructor and CustomInitialization
        /// read it.
        /// </summary>
        public void Initialize(QuasaLin quasaLin, bool startInterfacePoller)
        {
            this._quasaLin = quasaLin;

            if (startInterfacePoller)
            {
                // The poller is optional; _interfacePoller stays null unless this flag is true,
                // and Run checks for null before reporting status. Its reported version is the
                // file version of this executing assembly.
                this._interfacePoller = new Business.Common.InterfaceStatus.InterfacePoller(this._quasaLin);
                this._interfacePoller.InterfaceType = enInterfaceType.enitECitation;
                using (AssemblyInfo assemblyInfo = new AssemblyInfo(Assembly.GetExecutingAssembly()))
                {
                    this._interfacePoller.InterfaceVersion = assemblyInfo.FileVersion;
                }
            }

            this.CustomInitialization();
        }

        /// <summary>
        /// The constructor body overwrites this empty initializer, so after construction the value
        /// is "RMS" until ZalveroSystem is assigned.
        /// </summary>
        private String _systemId = string.Empty;

        public bool DebugMode
        {
            set { this._debugMode = value; }
        }

        public string DebugFolder
        {
            get { return this._debugFolder; }
            set 
            {
                this._debugFolder = value;
                // Normalizes the folder to end with a backslash so file names can be appended
                // directly; for example "C:\Debug" becomes "C:\Debug\", while "C:\Debug\" is left
                // unchanged.
                if (!this._debugFolder.EndsWith(@"\")) 
                {
                    this._debugFolder += @"\";
                }
            }
        }

        public bool UseVB6Logging
        {
            get { return _useVB6Logging; }
            set { _useVB6Logging = value; }
        }

        // 
        // IImport Implementation 
        // 
        public event ImportResultEventHandler ImportResults; 

        /// <summary>
        /// Folder that Run watches and scans for existing *.xml files. FileSystemWatcher's
        /// constructor rejects a directory that does not exist; Run catches that exception, stores
        /// it in ErrorMessage and reports it.
        /// </summary>
        public string ImportFolder
        {
            set { this._importFolder = value; }
        }

        /// <summary>
        /// Staging folder. ProcessFile moves each incoming file here before importing, and
        /// ImportFile then moves the file on from here to the completed or errors folder.
        /// </summary>
        public string WorkFolder
        {
            get { return this._workFolder; }
            set { this._workFolder = value; }
        }

        public string RetryFolder
        {
            get { return this._retryFolder; }
            set { this._retryFolder = value; }
        }

        /// <summary>
        /// Destination for files whose import finished and whose submission was marked succeeded.
        /// </summary>
        public string CompletedFolder
        {
            get { return this._completedFolder; }
            set { this._completedFolder = value; }
        }

        /// <summary>
        /// Destination for files that could not be moved into the work folder within the retry
        /// window, and for files whose import threw at any step.
        /// </summary>
        public string ErrorsFolder
        {
            get { return this._errorsFolder; }
            set { this._errorsFolder = value; }
        }

        public string Username
        {
            set { this._username = value; }
        }

        public ImportDeliveryMethod ImportDeliveryMethod
        {
            get { return this._importDeliveryMethod; }
            set { this._importDeliveryMethod = value; }
        }

        public List<ImportDeliveryMethod> ImportDeliveryMethodsAvailable
        {
            get { return this._importDeliveryMethodList; }
            set { this._importDeliveryMethodList = value; }
        }

        public SortedDictionary<string, ImportExportSetting> Settings
        {
            get { return this._settings; }
            set { this._settings = value; }
        }

        public List<string> EditableSettings
        {
            get { return this._editableSettings; }
            set { this._editableSettings = value; }
        }

        /// <summary>
        /// Looks the name up in _settings and converts the stored string with
        /// StringHelper.GetValueByType, using the setting's declared Type, then casts the result to
        /// T.
        /// </summary>
        public T GetSetting<T>(string name)
        {
            object returnValue = null;

            // A null or empty name returns at once without consulting the dictionary.
            if (string.IsNullOrEmpty(name))
            {
                return (T)returnValue;
            }

            ImportExportSetting setting = new ImportExportSetting();
            this._settings.TryGetValue(name, out setting);
            returnValue = StringHelper.GetValueByType(setting.Value, setting.Type);

            return (T)returnValue;
        }

        /// <summary>
        /// Only updates settings that already exist; an unknown name is ignored and no entry is
        /// added. The input is first converted to a string, and a null conversion result is stored
        /// as an empty string.
        /// </summary>
        public void SetSetting(string name, object input)
        {
            string strValue = ConvertHelper.Convert2String(input);
            if (strValue == null)
            {
                strValue = string.Empty;
            }

            if (this._settings.ContainsKey(name) == true)
            {
                ImportExportSetting setting;
                this._settings.TryGetValue(name, out setting);
                setting.Value = strValue;
                // The entry is removed and added again under the same key with the updated setting
                // object, so the dictionary still holds exactly one entry for the name.
                this._settings.Remove(name);

                this._settings.Add(name, setting);
            }
        }

        public void Run()
        {
            // Status reporting is skipped when Initialize ran without the poller. When the poller
            // exists, it reports Starting and starts its timer even if creating the watcher fails
            // below.
            if (this._interfacePoller != null)
            {
                this._interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enISStarting);

                this._interfacePoller.StartTimer();
            }

            // The watcher is enabled first, and existing files are then handled synchronously on
            // the calling thread, so Run returns only after that backlog is done. The watcher reacts only to
            // Created events for files matching *.xml. A file renamed into the folder raises
            // Renamed, which is not handled.
            try
            {
                //
                // Watch incoming eCitation folder for new incoming eCitation files
                //
                this._monitor = new FileSystemWatcher(this._importFolder)
                {
                    Filter = _ImportFileSearchPattern
                };

                //create event 
                this._monitor.Created += new FileSystemEventHandler(OnFileCreated);

                //start watching for events 
                this._monitor.EnableRaisingEvents = true;

                // Process any existing eCitation files
                //
                this.ProcessExistingFiles(this._importFolder);
            }
            catch (Exception e)
            {
                // Any failure while creating the watcher or scanning existing files, such as a
                // missing import folder, is kept in ErrorMessage and raised as an Error
                // notification instead of leaving Run.
                this._errorMessage = e.ToString();
                this.SendNotification(NotificationEventType.Error, this._errorMessage, NotificationCaseType.None, string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// Moves every file left in the work folder back into the watched folder under the same
        /// name, so it can be picked up and processed again. Nothing happens unless both folders
        /// exist, and each move uses MoveFile's retry loop.
        /// </summary>
        private void ResetWorkingFiles(string workFolder, string folderToWatch)
        {
            if (Directory.Exists(workFolder) && Directory.Exists(folderToWatch))
            {
                // All files are taken, not only those matching the *.xml pattern.
                string[] files = Directory.GetFiles(workFolder);
                foreach (string fileName in files)
                {
                    MoveFile(Path.GetFileName(fileName), workFolder, folderToWatch);
                }
            }
        }

        /// <summary>
        /// Processes files already in the import folder one at a time. If the watcher also reports
        /// a file during this scan, it is imported only once, because ProcessFile returns early
        /// when the path no longer exists.
        /// </summary>
        private void ProcessExistingFiles(string folderToWatch)
        {
            if (Directory.Exists(folderToWatch))
            {
                // With a three-letter extension pattern, Directory.GetFiles also matches longer
                // extensions that begin with .xml, so the scan can return files the watcher filter
                // would treat differently.
                string[] files = Directory.GetFiles(folderToWatch, _ImportFileSearchPattern);
                foreach (string filename in files)
                {
                    this.ProcessFile(filename);
                }
            }
        }

        /// <summary>
        /// Runs on a thread the watcher raises events on, not the thread that called Run. The lock
        /// inside ProcessFile keeps it from overlapping the startup scan or another event.
        /// </summary>
        private void OnFileCreated(object sender, FileSystemEventArgs e)
        {
            try
            {
                // Process eCitation file
                //
                WatcherChangeTypes wct = e.ChangeType;

                // The handler is attached only to the Created event, so for this watcher the check
                // is always true and every reported path is processed.
                if (wct == WatcherChangeTypes.Created)
                {
                    this.ProcessFile(e.FullPath);
                }
            }
            catch (Exception ex)
            {
                this._errorMessage = ex.ToString();
                this.SendNotification(NotificationEventType.Error, ex.ToString(), NotificationCaseType.None, string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// Shared by ProcessFile and MoveFile. C# locks are reentrant for the owning thread, so
        /// ProcessFile and ImportFile can call MoveFile while the lock is already held without
        /// blocking themselves.
        /// </summary>
        private object _objLock = new object();

        /// <summary>
        /// Moves one file into the work folder and imports it, all under _objLock, so only one file
        /// is handled at a time. If the move keeps failing, it gives up after about a minute, fails
        /// a submission keyed by the file name without its extension, moves the file to the errors
        /// folder and reports the error.
        /// </summary>
        private void ProcessFile(string filename)
        {
            lock (this._objLock)
            {
                try
                {
                    // A file already taken by an earlier call is skipped.
                    if (!File.Exists(filename))
                    {
                        // A path that no longer exists was already moved by an earlier call, for
                        // example when the startup scan and a watcher event both reported it.
                        return;
                    }

                    string _tmpFileName = string.Empty;
                    string _submissionId = string.Empty;

                    using (FileHelper fileHelper = (new FileHelper()))
                    {
                        _tmpFileName = fileHelper.GetFileNameFromPath(filename);
                        // Path.GetFileNameWithoutExtension drops both the folder and the
                        // extension, so "...\ABC123.xml" yields "ABC123". This id is used only
                        // when the move fails, because ImportFile creates its own submission.
                        _submissionId = Path.GetFileNameWithoutExtension(filename);
                    }

                    //
                    // Move active file to work folder
                    //
                    string _destFile = Path.Combine(this._workFolder, _tmpFileName);

                    // Up to 120 tries, with a 500 ms pause after each failed try. A file still
                    // being written or locked by its sender is therefore retried for roughly 60
                    // seconds before the move is abandoned.
                    int _attempts = 0;
                    bool _success = false;

                    while (_attempts < 120)
                    {
                        try
                        {
                            // Move active file
                            if (File.Exists(_destFile))
                            {
                                // A file of the same name left in the work folder is deleted
                                // first, because File.Move throws when the destination already
                                // exists.
                                File.Delete(_destFile);
                            }

                            // File.Move throws IOException while another process holds the file
                            // open. That exception and the other two types caught below are
                            // treated as temporary and retried. Any other exception leaves the
                            // loop and reaches the outer handler.
                            File.Move(filename, _destFile);

                            // change filename to new location in work folder
                            filename = _destFile;

                            _success = true;
                            break;
                        }
                        catch (FileNotFoundException)
                        {
                            Thread.Sleep(500);
                        }
                        catch (IOException)
                        {
                            Thread.Sleep(500);
                        }
                        catch (UnauthorizedAccessException)
                        {
                            Thread.Sleep(500);
                        }
                        finally
                        {
                            // This also runs on the successful try, but break has already been
                            // taken by then, so the count only limits failed tries.
                            _attempts++;
                        }
                    }

                    if (_success)
                    {
                        // filename now points into the work folder. ImportFile is responsible from
                        // here on for the submission, the final folder and the notification.
                        this.ImportFile(filename);
                    }
                    else
                    {
                        // filename still holds the import-folder path because no move succeeded,
                        // so the error move below takes the file from the import folder.
                        string _tErrorMsg = "Failed importing file " + _tmpFileName + ": Could not move file to Working folder.";

                        // Update submission - failed
                        this._submissionManager.FailSubmission(_submissionId, _tErrorMsg, QuaveVik.Zalvero.Common.Enumerations.Submissions.SubmissionError.General);

                        // Move original file to error folder
                        this.MoveFile(_tmpFileName, Path.GetDirectoryName(filename), this._errorsFolder);

                        this.SendNotification(NotificationEventType.Error, _tErrorMsg, NotificationCaseType.None, string.Empty, string.Empty);
                    }
                }
                catch (Exception e)
                {
                    // Unexpected errors, for example from FailSubmission or from an exception
                    // raised inside ImportFile's own handler, are only reported. The file is not
                    // moved and stays in whatever folder it had reached.
                    this.SendNotification(NotificationEventType.Error, e.ToString(), NotificationCaseType.None, string.Empty, string.Empty);
                }
            }
        }

        /// <summary>
        /// Moves a file between folders under the same name. It uses the same 120-try, 500 ms retry
        /// scheme as ProcessFile and replaces any file of that name in the destination. It returns
        /// true on success. When retries run out or another exception occurs, it raises an Error
        /// notification and returns false instead of throwing.
        /// </summary>
        private bool MoveFile(string filename, string sourceFolder, string destinationFolder)
        {
            lock (this._objLock)
            {
                try
                {
                    // Both paths are built from the same file name, so the file keeps its name as
                    // it passes from folder to folder.
                    string _srcFile = Path.Combine(sourceFolder, filename);
                    string _destFile = Path.Combine(destinationFolder, filename);

                    int _attempts = 0;
                    bool _success = false;

                    while (_attempts < 120)
                    {
                        try
                        {
                            // Move unsucessful file
                            if (File.Exists(_destFile))
                            {
                                File.Delete(_destFile);
                            }

                            File.Move(_srcFile, _destFile);

                            _success = true;
                            break;
                        }
                        catch (FileNotFoundException)
                        {
                            Thread.Sleep(500);
                        }
                        catch (IOException)
                        {
                            Thread.Sleep(500);
                        }
                        catch (UnauthorizedAccessException)
                        {
                            Thread.Sleep(500);
                        }
                        finally
                        {
                            _attempts++;
                        }
                    }

                    if (_success == false)
                    {
                        // The message names both folders, so it shows where the file remained
                        // after the failed move.
                        string _tErrorMsg = "Failed moving file " + filename + ": Could not move file from " + sourceFolder + " to " + destinationFolder;

                        this.SendNotification(NotificationEventType.Error, _tErrorMsg, NotificationCaseType.None, string.Empty, string.Empty);

                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                catch (Exception e)
                {
                    this.SendNotification(NotificationEventType.Error, e.ToString(), NotificationCaseType.None, string.Empty, string.Empty);
                    return false;
                }
            }
        }

        /// <summary>
        /// Creates a Submitted eCitation-import submission first, so every later failure, including
        /// a file that will not deserialize, is recorded against it. On success it marks the
        /// submission succeeded, moves the file from the work folder to the completed folder and
        /// sends an Information notification naming the citation. On any exception it fails the
        /// submission with the exception message, moves the file to the errors folder and reports
        /// the full exception.
        /// </summary>
        private void ImportFile(string fullFileName)
        {
            string tmpFileName = string.Empty;
            string tmpData = string.Empty;

            PerformRoot root = null;

            string submissionId = string.Empty;
            // ImportRootTypeObject fills this through ref as soon as the header is read, so the
            // success message can name the citation. It stays empty if the failure happens before
            // that point.
            string caseNumber = string.Empty;

            try
            {
                // Create Submission
                submissionId = this._submissionManager.CreateSubmission(
                                        QuaveVik.Zalvero.Common.Enumerations.Submissions.SubmissionStatus.Submitted,
                                        QuaveVik.Zalvero.Common.Enumerations.Submissions.SubmissionType.ECitationImport,
                                        QuaveVik.Zalvero.Common.Enumerations.Submissions.TransactionType.Insert,
                                        string.Empty,
                                        QuaveVik.Zalvero.Common.Enumerations.CaseType.Citation);

                string tDebugMessage = String.Empty;

                using (FileHelper fileHelper = (new FileHelper()))
                {
                    tmpFileName = fileHelper.GetFileNameFromPath(fullFileName);

                    // The whole file is read into memory as a string before deserialization.
                    tmpData = fileHelper.ReadFile(fullFileName);
                }

                using (ObjectSerializer os = new ObjectSerializer())
                {
                    root = os.DeserializeXMLToObject<PerformRoot>(tmpData, out tDebugMessage);
                }

                // A non-empty debug message from the serializer is treated as failure even when an
                // object was returned, so a file is imported only when deserialization produced an
                // object and reported nothing.
                if (root == null || string.IsNullOrEmpty(tDebugMessage) == false)
                {
                    throw new Exception("Could not deserialize file: " + tmpFileName + "; " + tDebugMessage);
                }

                //
                // Import Object PerformRoot
                //
                this.ImportRootTypeObject(root, submissionId, ref caseNumber);

                //
                // success!!!!
                //
                string _tResults = "Successfully imported PerformRoot file " + tmpFileName  + " for citation '"  + caseNumber + "'.";

                // Update submission - process completed
                this._submissionManager.SucceedSubmission(submissionId);

                // Move original file to complete folder
                this.MoveFile(tmpFileName, this._workFolder, this._completedFolder);

                this.SendNotification(NotificationEventType.Information, _tResults, NotificationCaseType.None, "", "");
            }
            catch (Exception ex)
            {                
                //
                //fail!!!!
                //
                
                // Update submission - errored
                this._submissionManager.FailSubmission(submissionId, ex.Message, QuaveVik.Zalvero.Common.Enumerations.Submissions.SubmissionError.General);

                // Move original file to error folder
                this.MoveFile(Path.GetFileName(fullFileName), this._workFolder, this._errorsFolder);

                this.SendNotification(NotificationEventType.Error, ex.ToString(), NotificationCaseType.None, string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// Validates a deserialized citation and writes it in a fixed order. Header checks come
        /// first, then the cithead and citheadExt fields are filled and checked, and then both
        /// header records are inserted. Only after that are extra officers, narrative chunks,
        /// offense details, an optional case-management record and master-name updates written.
        /// Every failure throws a plain Exception whose message ImportFile stores on the
        /// submission. A check that throws before the first insert leaves no citation records
        /// written.
        /// </summary>
        private void ImportRootTypeObject(PerformRoot root, string submissionId, ref string caseNumber)
        {
            string tmpData = string.Empty;
            string description = string.Empty;
            string ssn = string.Empty;
            BtrStatus status;

            //
            // Validate Data
            //

            root.Header.CaseIdentifier.CaseNumber = root.Header.CaseIdentifier.CaseNumber.ToUpper();

            // The case number was upper-cased in place just before this, so every lookup and
            // record below uses that form; for example "ab123" becomes "AB123".
            caseNumber = root.Header.CaseIdentifier.CaseNumber;

            if (string.IsNullOrEmpty(caseNumber))
            {
                throw new Exception("Case number is missing.");
            }

            //Update Submission with Case Number
            this._submissionManager.UpdateSubmissionCaseNumber(submissionId, caseNumber);

            // The case number is attached to the submission before the case-type and ORI checks,
            // so a rejection for either reason still shows which citation it concerned.
            if (root.Header.CaseIdentifier.CaseType != CaseIdentifierCasetype.citation)
            {
                throw new Exception("Invalid case type.");
            }

            // The message ORI must equal the current department's ORI exactly. String inequality
            // here is an ordinal, case-sensitive comparison.
            if (root.Header.OrganizationORIID.ID != this._quasaLin.Depart.ORI)
            {
                throw new Exception("ORI of input message does not match ORI of current agency.");
            }

            //
            // check for existing case
            // 
            using (Business.Common.CaseNumberManager cnMgr = new Business.Common.CaseNumberManager(this._quasaLin))
            {
                if (cnMgr.CaseExists(CaseType.Citation, "", "", "", ""))
                {
                    throw new Exception("Citation " + caseNumber + " already on file.");
                }
            }

            //
            // validate CitationType
            //
            if (root.Body.Citation.Offense == null || root.Body.Citation.Offense.Length == 0)
            {
                throw new Exception("Offense information is missing.");
            }

            // A missing Vehicle is accepted only when the citation is flagged as
            // non-motor-vehicle. The same flag later relaxes the required registration state,
            // plate number, vehicle year and primary color.
            if (root.Body.Citation.Vehicle == null && root.Body.Citation.NonMotorVehicleCitation == false)
            {
                throw new Exception("Vehicle information is missing.");
            }

            if (root.Body.Citation.Operator == null)
            {
                throw new Exception("Operator information is missing..");
            }

            using (Business.Common.LookupDataManager ldMgr = new Business.Common.LookupDataManager(this._quasaLin))
            {
                // Both header tables stay open for the rest of the method. The officer, narrative,
                // detail and case-management tables are opened inside, where they are needed.
                using (CitheadDALC citheadDALC = new CitheadDALC(this._quasaLin.DataFilePath("CITHEAD"), " ", true, BtrFileMode.Normal, -1, " "))
                {
                    using (CitHdExtDALC citHdExtDALC = new CitHdExtDALC(this._quasaLin.DataFilePath("CITHDEXT"), " ", true, BtrFileMode.Normal, -1, " "))
                    {
                        QuaveVik.Zalvero.Common.Objects.Cithead cithead = new QuaveVik.Zalvero.Common.Objects.Cithead();
                        cithead.AutoTrimFields = true;
                        cithead.CitationNum = caseNumber;

                        QuaveVik.Zalvero.Common.Objects.CitHdExt citheadExt = new QuaveVik.Zalvero.Common.Objects.CitHdExt();
                        citheadExt.AutoTrimFields = true;
                        citheadExt.CitationNum = caseNumber;

                        //
                        //  BaseStateChargeType
                        //

                        cithead.ECitationYN = StringHelper.SetBooleanValue(root.Body.Citation.ECitation);

                        cithead.Troop = root.Body.Citation.Troop;

                        cithead.Barracks = root.Body.Citation.Barracks;

                        // Dashes are removed, so a ten-character YYYY-MM-DD value becomes the
                        // eight-character YYYYMMDD form. No length check is applied here, unlike
                        // the operator dates further down.
                        tmpData = root.Body.Citation.ViolationDate.Replace("-", "");

                        if (string.IsNullOrEmpty(tmpData))
                        {
                            throw new Exception("Violation Date is missing.");
                        }

                        cithead.ViolationDate = tmpData;

                        tmpData = root.Body.Citation.IssuedDate.Replace("-", "");

                        if (string.IsNullOrEmpty(tmpData))
                        {
                            throw new Exception("Issued Date is missing.");
                        }

                        cithead.CitationDate = tmpData;

                        // Colons are removed, so hh:mm:ss becomes hhmmss and hh:mm becomes hhmm.
                        tmpData = root.Body.Citation.IssuedTime.Replace(":", "");

                        if (string.IsNullOrEmpty(tmpData))
                        {
                            throw new Exception("Issued Time is missing.");
                        }

                        cithead.CitationTime = tmpData;

                        IssuedToType issuedTo = root.Body.Citation.IssuedTo;

                        // The enum member's name is stored as the field value; a numeric value
                        // with no defined member turns into its number as text instead.
                        tmpData = issuedTo.ToString();

                        if (string.IsNullOrEmpty(tmpData))
                        {
                            throw new Exception("Issued To is missing.");
                        }

                        cithead.IssuedTo_Oper_oWner = tmpData;

                        IssueMethodType issueMethod = root.Body.Citation.IssueMethod;

                        tmpData = issueMethod.ToString();

                        if (string.IsNullOrEmpty(tmpData))
                        {
                            throw new Exception("Issue Method is missing.");
                        }

                        cithead.GivenInHandMailAgent = tmpData;

                        cithead.NonMVCitation = StringHelper.SetBooleanValue(root.Body.Citation.NonMotorVehicleCitation);

                        CitationStatusType citationStatus = root.Body.Citation.CitationStatus;

                        tmpData = citationStatus.ToString();

                        if (string.IsNullOrEmpty(tmpData))
                        {
                            throw new Exception("Citation Status is missing.");
                        }

                        cithead.CitationAction = tmpData;

                        // The call number is converted to text and stored without any lookup.
                        tmpData = root.Body.Citation.CallNum.ToString();

                        cithead.CallNum = tmpData;

                        //
                        //  OffenseType - ofStreet
                        //

                        for (int index = 0; index < root.Body.Citation.Offense.Length; ++index)
                        {
                            // Every offense is validated, but the location fields are assigned on
                            // each pass. When several offenses carry an address, the header
                            // therefore keeps the last one's location, street and zone values.
                            OffenseType offense = root.Body.Citation.Offense[index];

                            // A location is rejected unless it has either an organization name or
                            // an address street name.
                            if (offense.Location == null 
                                || (string.IsNullOrEmpty(offense.GetSubElementValue("Location.OrganizationName")) && string.IsNullOrEmpty(offense.GetSubElementValue("Location.Address.StreetName"))))
                            {
                                throw new Exception("Offense Location is missing or invalid.");
                            }

                            if (offense.Location.Address != null)
                            {
                                tmpData = offense.Location.Address.LocaleJudicialDistrictCodeText;

                                // Coded fields are optional here. An empty code is accepted and
                                // stored empty, while a non-empty code must exist in the
                                // Jurisdiction "JR" table. The same empty-or-on-file rule is
                                // repeated below for states, street types, zones and other codes
                                // against their own tables.
                                if (string.IsNullOrEmpty(tmpData) == false && ldMgr.CodeExists(LookupTableType.Jurisdiction, "JR", tmpData, string.Empty) == false) // JURIS
                                {
                                    throw new Exception("Jurisdiction code " + tmpData + " is not on file.");
                                }

                                cithead.Jur = tmpData;

                                cithead.City = offense.Location.Address.LocationCityName;

                                tmpData = offense.Location.Address.LocationStateCodeNcicLsta;

                                if (string.IsNullOrEmpty(tmpData) == false && ldMgr.CodeExists(LookupTableType.RMTables, "1050", tmpData, string.Empty) == false) // STATES
                                {
                                    throw new Exception("State code " + tmpData + " is not on file.");
                                }

                                cithead.State = tmpData;

                                cithead.Zip = offense.Location.Address.LocationPostalCodeID.ID;

                                cithead.Location = offense.Location.OrganizationName;

                                cithead.StreetNum = offense.Location.Address.StreetNumberText;

                                citheadExt.StreetPreDir = offense.Location.Address.StreetPredirectionalText;

                                cithead.StreetName = offense.Location.Address.StreetName;

                                tmpData = offense.Location.Address.StreetTypeText;

                                if (string.IsNullOrEmpty(tmpData) == false && ldMgr.CodeExists(LookupTableType.Jurisdiction, "SS", tmpData, string.Empty) == false) // SSUFFIX
                                {
                                    throw new Exception("Street Type code " + tmpData + " is not on file.");
                                }

                                cithead.StreetSuf = tmpData;

                                citheadExt.StreetPostDir = offense.Location.Address.StreetPostdirectionalText;

                                cithead.StreetApt = offense.Location.Address.LocationSecondaryUnitText;

                                cithead.AbandonedYN = StringHelper.SetBooleanValue(offense.Location.Address.LocationAbandoned);

                                CleryType clery = offense.Location.Address.Clery;

                                tmpData = clery.ToString();

                                // Any enum name other than the four listed letters is rejected
                                // instead of being stored.
                                if (string.IsNullOrEmpty(tmpData) == false)
                                {
                                    // O = On campus
                                    // R = Residential
                                    // N = Non-campus
                                    // P = Public

                                    if (tmpData == "O" || tmpData == "R" || tmpData == "N" || tmpData == "P")
                                    {
                                        cithead.Cleary = tmpData;
                                    }
                                    else
                                    {
                                        throw new Exception("Clery Type code " + tmpData + " is not on file.");
                                    }
                                }

                                // Intersection fields are filled only when an intersecting street
                                // is given; otherwise they keep the values the new record started
                                // with.
                                if (offense.Location.Address.IntersectStreet != null)
                                {
                                    cithead.IntersectStreetNum = offense.Location.Address.IntersectStreet.StreetNumberText;

                                    citheadExt.IntersectStreetPreDir = offense.Location.Address.IntersectStreet.StreetPredirectionalText;

                                    cithead.IntersectStreetName = offense.Location.Address.IntersectStreet.StreetName;

                                    tmpData = Convert.ToString(offense.Location.Address.IntersectStreet.StreetTypeText);

                                    if (string.IsNullOrEmpty(tmpData) == false && ldMgr.CodeExists(LookupTableType.Jurisdiction, "SS", tmpData, string.Empty) == false) // SSUFFIX
                                    {
                                        throw new Exception("Intersecting Street Type code " + tmpData + " is not on file.");
                                    }

                                    cithead.IntersectStreetSuf = tmpData;

                                    citheadExt.IntersectStreetPostDir = offense.Location.Address.IntersectStreet.StreetPostdirectionalText;

                                    cithead.IntersectStreetApt = offense.Location.Address.IntersectStreet.LocationSecondaryUnitText;
                                }

                                // The zone is taken from the message only when it is present and
                                // on file in the "ZO" table. Otherwise it is looked up from the
                                // geo tables by jurisdiction and street. If that returns blank, it
                                // is looked up by the intersection of the two streets. For
                                // example, a zone code not on file triggers the street lookup, and
                                // if the street has no zone, the intersection lookup decides.
                                string _localeZoneCode = offense.Location.Address.LocaleZoneCode;

                                bool lookupZone = false;

                                if (string.IsNullOrEmpty(_localeZoneCode))
                                {
                                    lookupZone = true;
                                }

                                // Validate Zone
                                if (string.IsNullOrEmpty(_localeZoneCode) == false && ldMgr.CodeExists(LookupTableType.Jurisdiction, "ZO", _localeZoneCode, string.Empty) == false) // ZONES
                                {
                                    lookupZone = true;
                                }

                                if (lookupZone)
                                {
                                    // The street lookup uses the jurisdiction and street fields
                                    // already assigned above, so it has to follow those
                                    // assignments.
                                    cithead.Zone = this._dbHelper.GetGEOField(cithead.Jur, citheadExt.StreetPreDir, cithead.StreetName, cithead.StreetSuf, citheadExt.StreetPostDir, "P", "ZoneorDistrict");
                                }
                                else
                                {
                                    cithead.Zone = _localeZoneCode;
                                }

                                if (string.IsNullOrEmpty(cithead.Zone.Trim()))
                                {
                                    cithead.Zone = this._dbHelper.GetGEOIntersectionField(cithead.Jur, citheadExt.StreetPreDir, cithead.StreetName, cithead.StreetSuf, citheadExt.StreetPostDir,
                                                                                            "P", "ZoneorDistrict", citheadExt.IntersectStreetPreDir, cithead.IntersectStreetName, cithead.IntersectStreetSuf, citheadExt.IntersectStreetPostDir);
                                }
                            }

                            // The offense code is optional, but a non-empty code must be on file
                            // in RMTables "1100".
                            tmpData = offense.OffenseCode;

                            if (string.IsNullOrEmpty(tmpData) == false && ldMgr.CodeExists(LookupTableType.RMTables, "1100", tmpData, string.Empty) == false)
                            {
                                throw new Exception("IBR code " + tmpData + " is not on file.");
                            }

                            InfractionType infractionType = offense.InfractionType;

                            tmpData = infractionType.ToString();

                            if (tmpData != "C" && tmpData != "I")
                            {
                                throw new Exception("Infraction Type code " + tmpData + " is invalid.");
                            }

                            CrimeClassificationType crimeClassification = offense.CrimeClassification;

                            tmpData = crimeClassification.ToString();

                            if (tmpData != "F" && tmpData != "M" && tmpData != "V" && tmpData != "O" && tmpData != "N")
                            {
                                throw new Exception("Offense Type code " + tmpData + " is invalid.");
                            }
                        }

                        int _assistingOfficerRankingCounter = 0;

                        // All officer IDs are checked against FFCODES in a separate pass before
                        // any officer field is assigned, so one unknown ID rejects the file. An
                        // empty ID is not looked up.
                        foreach (OfficerType officer in root.Body.Citation.Officer)
                        {
                            tmpData = officer.UserID;

                            if (string.IsNullOrEmpty(tmpData) == false && this.FFCodesIDExists(tmpData) == false)
                            {
                                throw new Exception("Officer ID " + tmpData + " is not on file.");
                            }
                        }

                        // Role pass: a later Reporting officer overwrites an earlier one, so the
                        // last one in the list becomes OfficerID. The first Assisting officer
                        // becomes AssistingID, and other roles are ignored. Assisting officers
                        // after the first are written as OFFICER records once the headers are
                        // saved.
                        foreach (OfficerType officer in root.Body.Citation.Officer)
                        {
                            switch (officer.OfficerRole)
                            {
                                // Reporting
                                case OfficerRoleType.Reporting:
                                    cithead.OfficerID = officer.UserID;
                                    break;
                                // Assisting
                                case OfficerRoleType.Assisting:
                                    _assistingOfficerRankingCounter++;

                                    if (_assistingOfficerRankingCounter == 1)
                                    {
                                        cithead.AssistingID = officer.UserID;
                                    }
                                    break;
                            }
                        }

                        // A reporting officer is required; a Reporting entry with an empty UserID
                        // also fails here.
                        if (string.IsNullOrEmpty(cithead.OfficerID))
                        {
                            throw new Exception("Reporting Officer ID is missing.");
                        }

                        //
                        //  VehicleType
                        //

                        if (root.Body.Citation.Vehicle != null)
                        {
                            tmpData = root.Body.Citation.Vehicle.GetSubElementValue("VehicleRegistrationPlateTypeCode");

                            if (string.IsNullOrEmpty(tmpData) == false && ldMgr.CodeExists(LookupTableType.RMTables, "4400", tmpData, string.Empty) == false) // NCIC PLT
                            {
                                throw new Exception("Plate Type code " + tmpData + " is not on file.");
                            }

                            cithead.PlateType = tmpData;

                            tmpData = root.Body.Citation.Vehicle.GetSubElementValue("IDJurisdictionCodeNcicLsta");

                            // Registration state is required unless the citation is
                            // non-motor-vehicle; when present, it must be in the states table,
                            // RMTables "1050".
                            if (string.IsNullOrEmpty(tmpData) && root.Body.Citation.NonMotorVehicleCitation == false)
                            {
                                throw new Exception("Registration State is missing.");
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(tmpData) == false && ldMgr.CodeExists(LookupTableType.RMTables, "1050", tmpData, string.Empty) == false) // STATES
                                {
                                    throw new Exception("Registration State code " + tmpData + " is not on file.");
                                }

                                cithead.RegState = tmpData;
                            }

                            tmpData = root.Body.Citation.Vehicle.GetSubElementValue("VehicleLicensePlateID.ID");

                            if (string.IsNullOrEmpty(tmpData) && root.Body.Citation.NonMotorVehicleCitation == false)
                            {
                                throw new Exception("Registration Number is missing.");
                            }

                            cithead.RegNum = tmpData;

                            // The expiration date has its dashes removed and is stored with no
                            // length check.
                            string _tmpString = root.Body.Citation.Vehicle.GetSubElementValue("IDExpirationDate").Replace("-", "");

                            cithead.RegExpDate = _tmpString;

                            tmpData = root.Body.Citation.Vehicle.GetSubElementValue("PropertyYearDate");

                            if (string.IsNullOrEmpty(tmpData) && root.Body.Citation.NonMotorVehicleCitation == false)
                            {
                                throw new Exception("Vehicle Year is missing.");
                            }

                            cithead.Year = tmpData;

                            description = root.Body.Citation.Vehicle.GetSubElementValue("PropertyMakeName");

                            if (string.IsNullOrEmpty(description) == false)
                            {
                                // Validate MAKE -- looked up by description, else by code
                                tmpData = ldMgr.GetCodeFromDescription(LookupTableType.RMTables, "1800", description, string.Empty);

                                if (string.IsNullOrEmpty(tmpData))
                                {
                                    // Not a valid CODE or DESCRIPTION
                                    if (ldMgr.CodeExists(LookupTableType.RMTables, "1800", description, string.Empty) == false)
                                    {
                                        throw new Exception("Vehicle make code is not on file for " + description + ".");
                                    }

                                    cithead.Make = description;
                                }
                                else
                                {
                                    cithead.Make = tmpData;
                                }
                            }

                            description = root.Body.Citation.Vehicle.GetSubElementValue("PropertyStyleText");

                            if (string.IsNullOrEmpty(description) == false)
                            {
                                // Validate STYLE -- looked up by description, else by code

                                tmpData = ldMgr.GetCodeFromDescription(LookupTableType.RMTables, "1350", description, string.Empty);

                                if (string.IsNullOrEmpty(tmpData))
                                {
                                    // Not a valid CODE or DESCRIPTION
                                    if (ldMgr.CodeExists(LookupTableType.RMTables, "1350", description, string.Empty) == false)
                                    {
                                        throw new Exception("Vehicle style code is not on file for " + description + ".");
                                    }

                                    cithead.Style = description;
                                }
                                else
                                {
                                    cithead.Style = tmpData;
                                }
                            }

                            cithead.Model = root.Body.Citation.Vehicle.GetSubElementValue("PropertyModelName");

                            cithead.VIN = root.Body.Citation.Vehicle.GetSubElementValue("VehicleID.ID");

                            tmpData = root.Body.Citation.Vehicle.GetSubElementValue("VehicleColorPrimaryCode");

                            // Primary color is required unless the citation is non-motor-vehicle.
                            // Secondary color is optional. Both are checked against RMTables "850"
                            // when present.
                            if (string.IsNullOrEmpty(tmpData) && root.Body.Citation.NonMotorVehicleCitation == false) // COLORS
                            {
                                throw new Exception("Vehicle primary color is missing.");
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(tmpData) == false && ldMgr.CodeExists(LookupTableType.RMTables, "850", tmpData, string.Empty) == false)
                                {
                                    throw new Exception("Vehicle primary color code " + tmpData + " is not on file.");
                                }
                                cithead.Color1 = tmpData;
                            }

                            tmpData = root.Body.Citation.Vehicle.GetSubElementValue("VehicleColorSecondaryCode");

                            if (string.IsNullOrEmpty(tmpData) == false && ldMgr.CodeExists(LookupTableType.RMTables, "850", tmpData, string.Empty) == false)
                            {
                                throw new Exception("Vehicle secondary color code " + tmpData + " is not on file.");
                            }

                            cithead.Color2 = tmpData;
                        }

                        //
                        //  OperatorType
                        //

                        OperatorType oper = root.Body.Citation.Operator;

                        // Operator fields are stricter than owner fields. First and last name,
                        // address, city, state, street name, DOB, race, sex and ethnicity are
                        // required, and any coded value not on file throws.
                        tmpData = oper.PersonGivenName;

                        if (string.IsNullOrEmpty(tmpData))
                        {
                            throw new Exception("Operator First Name is missing.");
                        }

                        cithead.OperatorFirstName = tmpData;

                        cithead.OperatorMiddleName = oper.PersonMiddleName;

                        tmpData = oper.PersonSurName;

                        if (string.IsNullOrEmpty(tmpData))
                        {
                            throw new Exception("Operator Last Name is missing.");
                        }

                        cithead.OperatorLastName = tmpData;

                        cithead.OperatorNameQual = oper.PersonSuffixName;

                        if (oper.Address == null)
                        {
                            throw new Exception("Operator Address is missing.");
                        }

                        tmpData = oper.Address.LocaleJudicialDistrictCodeText;

                        if (string.IsNullOrEmpty(tmpData) == false && ldMgr.CodeExists(LookupTableType.Jurisdiction, "JR", tmpData, string.Empty) == false) // JURIS
                        {
                            throw new Exception("Operator Jurisdiction code " + tmpData + " is not on file.");
                        }

                        cithead.OperatorJur = tmpData;

                        tmpData = oper.Address.LocationCityName;

                        if (string.IsNullOrEmpty(tmpData))
                        {
                            throw new Exception("Operator City is missing.");
                        }

                        cithead.OperatorCity = tmpData;

                        tmpData = oper.Address.LocationStateCodeNcicLsta; // STATES

                        if (string.IsNullOrEmpty(tmpData))
                        {
                            throw new Exception("Operator State is missing.");
                        }

                        if (string.IsNullOrEmpty(tmpData) == false && ldMgr.CodeExists(LookupTableType.RMTables, "1050", tmpData, string.Empty) == false)
                        {
                            throw new Exception("Operator State code " + tmpData + " is not on file.");
                        }

                        cithead.OperatorState = tmpData;

                        cithead.OperatorZip = oper.Address.LocationPostalCodeID.ID;

                        cithead.OperatorStreetNum = oper.Address.StreetNumberText;

                        citheadExt.OperatorStreetPreDir = oper.Address.StreetPredirectionalText;

                        tmpData = oper.Address.StreetName;

                        if (string.IsNullOrEmpty(tmpData))
                        {
                            throw new Exception("Operator Street Name is missing.");
                        }

                        cithead.OperatorStreetName = tmpData;

                        tmpData = oper.Address.StreetTypeText;

                        if (string.IsNullOrEmpty(tmpData) == false && ldMgr.CodeExists(LookupTableType.Jurisdiction, "SS", tmpData, string.Empty) == false) // SSUFFIX
                        {
                            throw new Exception("Operator Street Type code " + tmpData + " is not on file.");
                        }

                        cithead.OperatorStreetSuf = tmpData;

                        citheadExt.OperatorStreetPostDir = oper.Address.StreetPostdirectionalText;

                        cithead.OperatorStreetApt = oper.Address.LocationSecondaryUnitText;

                        tmpData = oper.GetSubElementValue("PersonSSNID.ID");

                        // A missing SSN, or one that StringHelper.IsValidSSN rejects, is replaced
                        // by a value from GetNewSSN. The operator SSN therefore comes either from
                        // the message or from the generator.
                        if (string.IsNullOrEmpty(tmpData))
                        {
                            tmpData = this._dbHelper.GetNewSSN();
                        }
                        else
                        {
                            if (StringHelper.IsValidSSN(tmpData, ref ssn) == false)
                            {
                                tmpData = this._dbHelper.GetNewSSN();
                            }
                        }

                        cithead.OperatorSSN = tmpData;

                        tmpData = oper.PersonBirthDate.Replace("-", "");

                        // After dashes are removed, the DOB must be exactly eight characters. A
                        // ten-character YYYY-MM-DD value passes, while an empty value or one in
                        // another layout, such as one with slashes, throws.
                        if (string.IsNullOrEmpty(tmpData) || tmpData.Length != 8)
                        {
                            throw new Exception("Operator DOB is blank or invalid.");
                        }

                        cithead.OperatorDOB = tmpData;


                        tmpData = oper.PersonRaceCode;

                        if (string.IsNullOrEmpty(tmpData))
                        {
                            throw new Exception("Operator Race is missing.");
                        }

                        // Race, sex and ethnicity are checked against NIBRS tables "9", "22" and
                        // "28", the same tables used for the owner below.
                        if (string.IsNullOrEmpty(tmpData) == false && ldMgr.CodeExists(LookupTableType.NIBRS, "9", tmpData, string.Empty) == false)
                        {
                            throw new Exception("Operator Race code " + tmpData + " is not on file.");
                        }

                        cithead.OperatorRace = tmpData;

                        tmpData = oper.PersonSexCode;

                        if (string.IsNullOrEmpty(tmpData))
                        {
                            throw new Exception("Operator Sex is missing.");
                        }

                        if (string.IsNullOrEmpty(tmpData) == false && ldMgr.CodeExists(LookupTableType.NIBRS, "22", tmpData, string.Empty) == false)
                        {
                            throw new Exception("Operator Sex code " + tmpData + " is not on file.");
                        }

                        cithead.OperatorSex = tmpData;

                        tmpData = oper.PersonEthnicityCode;

                        if (string.IsNullOrEmpty(tmpData))
                        {
                            throw new Exception("Operator Ethnicity is missing.");
                        }

                        if (string.IsNullOrEmpty(tmpData) == false && ldMgr.CodeExists(LookupTableType.NIBRS, "28", tmpData, string.Empty) == false)
                        {
                            throw new Exception("Operator Ethnicity code " + tmpData + " is not on file.");
                        }

                        cithead.OperatorEthnicity = tmpData;

                        // Height and weight are copied to the extension record without validation.
                        citheadExt.Height = oper.PersonHeightMeasure;

                        citheadExt.Weight = oper.PersonWeightMeasure;

                        tmpData = oper.PersonEyeColorCode;

                        // Eye and hair color are optional but, when present, must be in RMTables
                        // "450" and "400".
                        if (string.IsNullOrEmpty(tmpData) == false && ldMgr.CodeExists(LookupTableType.RMTables, "450", tmpData, string.Empty) == false) // EYES
                        {
                            throw new Exception("Operator Eye Color code " + tmpData + " is not on file.");
                        }

                        citheadExt.Eyes = tmpData;

                        tmpData = oper.PersonHairColorCode;

                        if (string.IsNullOrEmpty(tmpData) == false && ldMgr.CodeExists(LookupTableType.RMTables, "400", tmpData, string.Empty) == false) // HAIR
                        {
                            throw new Exception("Operator Hair Color code " + tmpData + " is not on file.");
                        }

                        citheadExt.Hair = tmpData;

                        tmpData = oper.GetSubElementValue("PersonDriversLicense.DriverAuthorizationID.DrivingJurisdictionAuthorityCode");

                        if (string.IsNullOrEmpty(tmpData) == false && ldMgr.CodeExists(LookupTableType.RMTables, "1050", tmpData, string.Empty) == false) // STATES
                        {
                            throw new Exception("Operator License State code " + tmpData + " is not on file.");
                        }

                        cithead.OperatorLicenseState = tmpData;

                        cithead.OperatorLicenseNum = oper.GetSubElementValue("PersonDriversLicense.DriverAuthorizationID.ID");

                        cithead.CDL = StringHelper.SetBooleanValue(oper.CDLLicense);

                        cithead.LicenseClass = oper.GetSubElementValue("PersonDriversLicense.DriverLicenseCommercialClassCode");

                        tmpData = oper.DriverAuthorizationExpirationDate.Replace("-", "");

                        // The license expiration and reinstatement dates are optional but, once
                        // their dashes are removed, must be exactly eight characters when present.
                        if (string.IsNullOrEmpty(tmpData) == false && tmpData.Length != 8)
                        {
                            throw new Exception("Operator License Expiration Date is invalid.");
                        }

                        cithead.OperatorLicenseExpDate = tmpData;

                        tmpData = oper.GetSubElementValue("DriverLicenseWithdrawal.DriverLicenseWithdrawalReinstatementDate").Replace("-", "");

                        if (string.IsNullOrEmpty(tmpData) == false && tmpData.Length != 8)
                        {
                            throw new Exception("Operator License Suspension Date is invalid.");
                        }

                        cithead.OperatorLicenseSuspendedToDate = tmpData;

                        //
                        //  OwnerType
                        //
                        OwnerType owner = root.Body.Citation.Owner;

                        // A person owner is marked "I" and an organization "B"; if neither is
                        // present, the owner fields stay empty. Unlike the operator, an invalid
                        // owner SSN, DOB, race, sex or ethnicity is silently left blank. Bad owner
                        // jurisdiction, state or street-type codes still throw.
                        if (owner.Person != null)
                        {
                            cithead.OwnerBorI = "I";

                            cithead.OwnerFirstName = owner.GetSubElementValue("Person.PersonGivenName");

                            cithead.OwnerMiddleName = owner.GetSubElementValue("Person.PersonMiddleName");

                            cithead.OwnerLastName = owner.GetSubElementValue("Person.PersonSurName");

                            cithead.OwnerNameQual = owner.GetSubElementValue("Person.PersonSuffixName");

                            if (owner.Person.Address != null)
                            {
                                tmpData = owner.GetSubElementValue("Person.Address.LocaleJudicialDistrictCodeText");

                                if (string.IsNullOrEmpty(tmpData) == false && ldMgr.CodeExists(LookupTableType.Jurisdiction, "JR", tmpData, string.Empty) == false) // JURIS
                                {
                                    throw new Exception("Owner Jurisdiction code " + tmpData + " is not on file.");
                                }

                                cithead.OwnerJur = tmpData;

                                cithead.OwnerCity = owner.GetSubElementValue("Person.Address.LocationCityName");

                                tmpData = owner.GetSubElementValue("Person.Address.LocationStateCodeNcicLsta");

                                if (string.IsNullOrEmpty(tmpData) == false && ldMgr.CodeExists(LookupTableType.RMTables, "1050", tmpData, string.Empty) == false) // STATES
                                {
                                    throw new Exception("Owner State code " + tmpData + " is not on file.");
                                }

                                cithead.OwnerState = tmpData;

                                cithead.OwnerZip = owner.GetSubElementValue("Person.Address.LocationPostalCodeID.ID");

                                cithead.OwnerStreetNum = owner.GetSubElementValue("Person.Address.StreetNumberText");

                                citheadExt.OwnerStreetPreDir = owner.GetSubElementValue("Person.Address.StreetPredirectionalText");

                                cithead.OwnerStreetName = owner.GetSubElementValue("Person.Address.StreetName");

                                tmpData = owner.GetSubElementValue("Person.Address.StreetTypeText");

                                if (string.IsNullOrEmpty(tmpData) == false && ldMgr.CodeExists(LookupTableType.Jurisdiction, "SS", tmpData, string.Empty) == false) // SSUFFIX
                                {
                                    throw new Exception("Owner Street Type code " + tmpData + " is not on file.");
                                }

                                cithead.OwnerStreetSuf = tmpData;

                                citheadExt.OwnerStreetPostDir = owner.GetSubElementValue("Person.Address.StreetPostdirectionalText");

                                cithead.OwnerStreetApt = owner.GetSubElementValue("Person.Address.LocationSecondaryUnitText");
                            }

                            tmpData = owner.GetSubElementValue("Person.PersonSSNID.ID");

                            string _formattedSSN = string.Empty;

                            // When IsValidSSN accepts the value, the raw message value is stored,
                            // not the formatted form returned in _formattedSSN.
                            if (StringHelper.IsValidSSN(tmpData, ref _formattedSSN))
                            {
                                citheadExt.OwnerSSN = tmpData;
                            }

                            tmpData = owner.Person.PersonBirthDate.Replace("-", "");

                            // The owner DOB is kept only when it is exactly eight characters after
                            // dashes are removed; any other value is dropped without error.
                            if (string.IsNullOrEmpty(tmpData) == false && tmpData.Length == 8)
                            {
                                citheadExt.OwnerDOB = tmpData;
                            }

                            tmpData = owner.Person.PersonRaceCode;

                            // An empty code or a code on file is stored; an unknown code is
                            // dropped without raising an error.
                            if (string.IsNullOrEmpty(tmpData) || ldMgr.CodeExists(LookupTableType.NIBRS, "9", tmpData, string.Empty)) // RACES
                            {
                                citheadExt.OwnerRace = tmpData;
                            }

                            tmpData = owner.Person.PersonSexCode;

                            if (string.IsNullOrEmpty(tmpData) || ldMgr.CodeExists(LookupTableType.NIBRS, "22", tmpData, string.Empty)) // SEXES
                            {
                                citheadExt.OwnerSex = tmpData;
                            }

                            tmpData = owner.Person.PersonEthnicityCode;

                            if (string.IsNullOrEmpty(tmpData) || ldMgr.CodeExists(LookupTableType.NIBRS, "28", tmpData, string.Empty)) // NATIONALITY
                            {
                                citheadExt.OwnerEthnicity = tmpData;
                            }
                        }
                        else if (owner.Organization != null)
                        {
                            cithead.OwnerBorI = "B";

                            tmpData = owner.GetSubElementValue("Organization.OrganizationName");

                            // The organization name is split across two fields at 20 characters. A
                            // 30-character name puts characters 1 to 20 in OwnerLastName and 21 to
                            // 30 in OwnerFirstName. A name of 20 characters or fewer goes entirely
                            // into OwnerLastName.
                            if (tmpData.Length <= 20)
                            {
                                cithead.OwnerLastName = tmpData;
                            }
                            else
                            {
                                cithead.OwnerLastName = tmpData.Substring(0, 20);
                                cithead.OwnerFirstName = tmpData.Substring(20);
                            }

                            if (owner.Organization.Address != null)
                            {
                                tmpData = owner.GetSubElementValue("Organization.Address.LocaleJudicialDistrictCodeText");

                                if (string.IsNullOrEmpty(tmpData) == false && ldMgr.CodeExists(LookupTableType.Jurisdiction, "JR", tmpData, string.Empty) == false) // JURIS
                                {
                                    throw new Exception("Owner Jurisdiction code " + tmpData + " is not on file.");
                                }

                                cithead.OwnerJur = tmpData;

                                cithead.OwnerCity = owner.GetSubElementValue("Organization.Address.LocationCityName");

                                tmpData = owner.GetSubElementValue("Organization.Address.LocationStateCodeNcicLsta");

                                if (string.IsNullOrEmpty(tmpData) == false && ldMgr.CodeExists(LookupTableType.RMTables, "1050", tmpData, string.Empty) == false) // STATES
                                {
                                    throw new Exception("Owner State code " + tmpData + " is not on file.");
                                }

                                cithead.OwnerState = tmpData;

                                cithead.OwnerZip = owner.GetSubElementValue("Organization.Address.LocationPostalCodeID.ID");

                                cithead.OwnerStreetNum = owner.GetSubElementValue("Organization.Address.StreetNumberText");

                                citheadExt.OwnerStreetPreDir = owner.GetSubElementValue("Organization.Address.StreetPredirectionalText");

                                cithead.OwnerStreetName = owner.GetSubElementValue("Organization.Address.StreetName");

                                tmpData = owner.GetSubElementValue("Organization.Address.StreetTypeText");

                                if (string.IsNullOrEmpty(tmpData) == false && ldMgr.CodeExists(LookupTableType.Jurisdiction, "SS", tmpData, string.Empty) == false) // SSUFFIX
                                {
                                    throw new Exception("Owner Street Type code " + tmpData + " is not on file.");
                                }

                                cithead.OwnerStreetSuf = tmpData;

                                citheadExt.OwnerStreetPostDir = owner.GetSubElementValue("Organization.Address.StreetPostdirectionalText");

                                cithead.OwnerStreetApt = owner.GetSubElementValue("Organization.Address.LocationSecondaryUnitText");
                            }
                        }

                        // The header is inserted before the extension. A DuplicateKey status gets
                        // its own message, so an already-stored citation can be told apart from
                        // other save failures.
                        status = citheadDALC.Insert(ref cithead);

                        if (status != BtrStatus.Success)
                        {
                            if (status == BtrStatus.DuplicateKey)
                            {
                                throw new Exception("Cithead record already exists for '" + caseNumber + "'");
                            }
                            else
                            {
                                throw new Exception("Failed to save the Cithead record for '" + caseNumber + "'");
                            }
                        }

                        // The extension record shares the citation number with the header and is
                        // inserted only after the header insert succeeded.
                        status = citHdExtDALC.Insert(ref citheadExt);

                        if (status != BtrStatus.Success)
                        {
                            if (status == BtrStatus.DuplicateKey)
                            {
                                throw new Exception("Cithdext record already exists for '" + caseNumber + "'");
                            }
                            else
                            {
                                throw new Exception("Failed to save the Cithdext record for '" + caseNumber + "'");
                            }
                        }

                        // Reset so this second pass numbers assisting officers the same way as the
                        // first. The first assisting officer is already on the header, so only the
                        // second and later get OFFICER records. With three assisting officers, the
                        // first goes to AssistingID and the others are saved with ranking numbers
                        // 2 and 3.
                        _assistingOfficerRankingCounter = 0;

                        //
                        // Officers
                        //
                        foreach (OfficerType officer in root.Body.Citation.Officer)
                        {
                            OfficerRoleType offRole = officer.OfficerRole;

                            switch (offRole)
                            {
                                case OfficerRoleType.Assisting:
                                    _assistingOfficerRankingCounter++;

                                    if (_assistingOfficerRankingCounter > 1)
                                    {
                                        // The OFFICER table is opened for each extra assisting
                                        // officer and closed again after that one insert.
                                        using (OfficerDALC officerDALC = new OfficerDALC(this._quasaLin.DataFilePath("OFFICER"), " ", true, BtrFileMode.Normal, -1, " "))
                                        {
                                            QuaveVik.Zalvero.Common.Objects.Officer oOfficer = new QuaveVik.Zalvero.Common.Objects.Officer();
                                            oOfficer.AutoTrimFields = true;
                                            oOfficer.CaseNum = caseNumber;
                                            oOfficer.CaseType = ((int)CaseType.Citation).ToString();
                                            oOfficer.OfficerType = ((int)QuaveVik.Zalvero.Common.Enumerations.OfficerType.Assisting).ToString();
                                            oOfficer.OfficerTypeRankingNumber = _assistingOfficerRankingCounter.ToString();
                                            oOfficer.OfficerID = officer.UserID;

                                            if (officerDALC.Insert(ref oOfficer) != BtrStatus.Success)
                                            {
                                                throw new Exception("Failed to save an Officer record for '" + caseNumber + "'");
                                            }
                                        }
                                    }
                                    break;
                            }
                        }

                        //
                        // Narrative
                        //
                        string narr = root.GetSubElementValue("Body.Citation.Narrative.NarrativeText").Trim();

                        // The narrative is trimmed and skipped if blank. Otherwise it is written
                        // as NARR records for this case, with sequence numbers starting at 1.
                        if (string.IsNullOrEmpty(narr) == false)
                        {
                            using (NarrDALC narrDALC = new NarrDALC(this._quasaLin.DataFilePath("NARR"), " ", true, BtrFileMode.Normal, -1, " "))
                            {
                                QuaveVik.Zalvero.Common.Objects.Narr narrTable = new QuaveVik.Zalvero.Common.Objects.Narr();

                                narrTable.CaseNum = caseNumber;

                                int seq = 1;

                                while (narr.Trim() != "")
                                {
                                    narrTable.Seq = seq.ToString();

                                    narrTable.Variable = narr;
                                    // Each record is given all of the remaining text, and the loop
                                    // then moves on by 995 characters. For a 2000-character
                                    // narrative, record 1 gets all 2000; the remainder from index
                                    // 995 has 1005 characters and goes to record 2; the next
                                    // remainder has 10 characters and goes to record 3.
                                    if (narr.Length <= 994)
                                    {
                                        narr = string.Empty;
                                    }
                                    else
                                    {
                                        narr = narr.Substring(995);
                                    }

                                    if (narrDALC.Insert(ref narrTable) != BtrStatus.Success)
                                    {
                                        throw new Exception("Failed to save a Narrative record for '" + caseNumber + "'");
                                    }

                                    seq++;
                                }
                            }
                        }

                        //
                        // Details
                        // 
                        using (CitDetDALC citDetDALC = new CitDetDALC(this._quasaLin.DataFilePath("CITDET"), " ", true, BtrFileMode.Normal, -1, " "))
                        {
                            using (OffensExDALC offensExDALC = new OffensExDALC(this._quasaLin.DataFilePath("OFFENSEX"), " ", true, BtrFileMode.Normal, -1, " "))
                            {
                                QuaveVik.Zalvero.Common.Objects.CitDet citDet = new QuaveVik.Zalvero.Common.Objects.CitDet();
                                citDet.AutoTrimFields = true;

                                QuaveVik.Zalvero.Common.Objects.OffensEx offensEx = new QuaveVik.Zalvero.Common.Objects.OffensEx();
                                offensEx.AutoTrimFields = true;

                                // Seq starts at 1 for the first offense and follows message order.
                                // Each CitDet and its OffensEx get the same sequence number and
                                // the same GUID, which ties the two records together.
                                int seq = 0;

                                foreach (OffenseType offense in root.Body.Citation.Offense)
                                {
                                    seq++;

                                    // The two record objects are reused across offenses, so
                                    // tClearRec resets them before each one is filled.
                                    citDet.tClearRec();

                                    citDet.CitationNum = caseNumber;

                                    citDet.Seq = seq.ToString();

                                    citDet.CourtCode = offense.CourtCode;

                                    citDet.Chapter = offense.StatuteChapter;

                                    citDet.Section = offense.StatuteSection;

                                    citDet.ChapSecSeq = offense.StatuteSequence;

                                    citDet.IBRcode = offense.OffenseCode;

                                    citDet.Desc = offense.StatuteDescriptionText;

                                    InfractionType infractionType = offense.InfractionType;

                                    citDet.CriminalCivil = infractionType.ToString();

                                    CrimeClassificationType crimeClsf = offense.CrimeClassification;

                                    citDet.FelonyMisdomenor = crimeClsf.ToString();

                                    citDet.Fine = offense.GetSubElementValue("FinancialObligation.FinancialObligationTotalAmount");

                                    // A fresh GUID is generated for each offense and copied to the
                                    // OffensEx record below.
                                    citDet.OffenseGUID = StringHelper.GetGUID();

                                    offensEx.tClearRec();

                                    offensEx.CaseNum = caseNumber;

                                    offensEx.Seq = seq.ToString();

                                    offensEx.CaseType = ((int)CaseType.Citation).ToString();

                                    offensEx.OffenseGUID = citDet.OffenseGUID;

                                    // CitDet is inserted before OffensEx for each offense; a
                                    // failed insert of either throws with the citation number in
                                    // the message.
                                    if (citDetDALC.Insert(ref citDet) != BtrStatus.Success)
                                    {
                                        throw new Exception("Failed to save a Citdet record for '" + caseNumber + "'");
                                    }

                                    if (offensExDALC.Insert(ref offensEx) != BtrStatus.Success)
                                    {
                                        throw new Exception("Failed to save an Offensex record for '" + caseNumber + "'");
                                    }
                                }
                            }
                        }

                        // AutoCreate Case Management Record
                        // 
                        if (this._quasaLin.Depart.UseCaseManagementYN == "Y" && this._quasaLin.Depart.CitationsInCaseMgmt == "Y")
                        {
                            // A case-management record is created only when the department both
                            // uses case management and includes citations in it, and only if
                            // CASSCHED has no record for this case number on key 3.
                            using (CasSchedDALC casSchedDALC = new CasSchedDALC(this._quasaLin.DataFilePath("CASSCHED"), " ", true, BtrFileMode.Normal, -1, " "))
                            {
                                QuaveVik.Zalvero.Common.Objects.CasSched casSched = new QuaveVik.Zalvero.Common.Objects.CasSched();
                                casSched.AutoTrimFields = true;
                                casSched.CaseNumber = caseNumber;

                                if (casSchedDALC.GetEqual(ref casSched, 3) == BtrStatus.RecordNotFound)
                                {
                                    this._dbHelper.AutoCreateCaseManagementRecord(cithead.CitationNum, cithead.OfficerID, cithead.CallNum, string.Empty,
                                                                                    "RMS",
                                                                                    string.Empty);
                                }
                            }
                        }

                        // Name-master and charge updates run last, after every citation record is
                        // saved. They use the fully filled cithead and the logged-in user's id.
                        using (Business.Common.MasterNamesUtils masterNames = new Business.Common.MasterNamesUtils(this._quasaLin))
                        {
                            masterNames.UpdateCitheadNMS(cithead, true, this._quasaLin.LoggedInID);

                            masterNames.UpdateCitationCharges(cithead, this._quasaLin.LoggedInID);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks whether an FFCODES record with this ID exists by searching on key 0. The table is
        /// opened and closed on each call, once per officer validated.
        /// </summary>
        private bool FFCodesIDExists(string userId)
        {
            bool ret = false;

            using (FFCodesDALC ffCodesDALC = new FFCodesDALC(this._quasaLin.DataFilePath("FFCODES"), " ", true, BtrFileMode.Normal, -1, " "))
            {
                QuaveVik.Zalvero.Common.Objects.FFCodes ffCodes = new QuaveVik.Zalvero.Common.Objects.FFCodes();
                ffCodes.ID = userId;

                ret = ffCodesDALC.Exists(ref ffCodes, 0);
            }

            return ret;
        }

        //
        // Private Fields
        //

        private DBHelper _dbHelper;
        /// <summary>
        /// Always ends with a backslash once assigned through DebugFolder.
        /// </summary>
        private string _debugFolder = string.Empty;
        private bool _debugMode;
        private bool _useVB6Logging;

        /// <summary>
        /// Folder paths used with Path.Combine; they are empty strings until the host assigns them.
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
        /// Written only by the catch blocks in Run and OnFileCreated.
        /// </summary>
        private String _errorMessage = string.Empty;

        private SortedDictionary<string, ImportExportSetting> _settings;

        private List<string> _editableSettings;

        /// <summary>
        /// Context set by Initialize. It supplies the license and registration data, department
        /// settings such as the ORI and the case-management flags, data file paths and the
        /// logged-in user.
        /// </summary>
        private QuasaLin _quasaLin;

        /// <summary>
        /// Stays null when Initialize is called without the poller, and Run checks for that before
        /// reporting status.
        /// </summary>
        private Business.Common.InterfaceStatus.InterfacePoller _interfacePoller = null;

        /// <summary>
        /// Kept in a field so the watcher stays referenced after Run returns and can keep raising
        /// Created events.
        /// </summary>
        private FileSystemWatcher _monitor;

        private const string _ImportPluginId = "ECITIMPORT";
        private const string _PluginDescription = "Import of eCitation messages";
        /// <summary>
        /// Used both as the watcher filter and as the pattern for the startup scan.
        /// </summary>
        private const string _ImportFileSearchPattern = "*.xml";
        private DataDirectionType _dataDirection;

        /// <summary>
        /// Created in CustomInitialization after the license check passes.
        /// </summary>
        private SubmissionManager _submissionManager;
    }
}
