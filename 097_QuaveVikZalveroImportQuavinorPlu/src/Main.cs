/*
 * Imports arrest reports into case records from two sources: XML files placed in an import folder,
 * and a SOAP web service polled on a timer. Each import is tracked as a submission row keyed by
 * the file name without its extension. Initialize loads and validates the agency settings, creates
 * the SubmissionManager and starts the retry timer; Run then returns leftover work-folder files to
 * the import folder, imports every waiting *.xml file and starts the web service timer. Each file
 * import moves the file into the work folder, deserializes it, hands it to CaseProcessing and then
 * moves it to the completed, retry or errors folder. Both timers fire on thread-pool threads, so
 * file moves and imports are serialized through the shared _objLock, and the settings dictionary
 * is refreshed from the cached configuration on every web service poll.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Timers;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Xslt;
using System.ServiceModel;

namespace QuaveVik.Zalvero.Import.Quavinor.Plugin
{
    /// <summary>
    /// DatabaseHelper must be assigned before Initialize, since initialization reads the agency
    /// settings through _dbHelper. The folder properties and the SendNotification handler should
    /// also be in place by then, because the retry timer started during Initialize uses them about
    /// five seconds later.
    /// </summary>
    public class Main : IImport, IPlugin
    {
        #region Constants...

        // for retry scheme
        private const int _RetryDayIncrement = 0;
        /// <summary>
        /// With these increments, the next retry time computed when a case is locked lies one hour
        /// after the failure.
        /// </summary>
        private const int _RetryHourIncrement = 1;
        private const int _RetryMinuteIncrement = 0;
        private const int _RetrySecondIncrement = 0;

        // Retry polling interval in minutes. Every 1 minute do queues submision for retry.
        private const double _RetryPollingInterval = 1;

        // Plugin ID, Plugin Description
        private const string _ImportPluginId = "THNKSTRM";
        /// <summary>
        /// PluginId is also the key under which the agency settings are read and saved through
        /// DBHelper.
        /// </summary>
        private const string _PluginDescription = "Import of Quavinor messages";

        // Import file filter
        private const string _ImportFileSearchPattern = "*.xml";

        #endregion

        #region Private members...

        private string _systemId = string.Empty;
        private string _errorMessage = string.Empty;
        /// <summary>
        /// Read by GetConfigurationSettings, CheckConfigurationSettings, GetArrestReports and
        /// ProcessArrestReportPayload, so it has to be set before Initialize.
        /// </summary>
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
        /// <summary>
        /// Holds the current values of the five settings the constructor defines; GetSetting reads
        /// them, and SetSetting only updates keys already present here.
        /// </summary>
        private SortedDictionary<string, ImportExportSetting> _settings;
        private List<string> _editableSettings;
        /// <summary>
        /// Shared by ProcessFile and MoveFile. C# locks are re-entrant on the same thread, so
        /// ProcessFile can call MoveFile and ImportFile while holding it, while the other timer's
        /// thread waits until the whole import finishes.
        /// </summary>
        private object _objLock = new object();
        private QuasaLin _quasaLin = null;
        private InterfacePoller _interfacePoller = null;
        private System.Timers.Timer _retryPoller = null;
        private System.Timers.Timer _webServicePoller = null;
        /// <summary>
        /// Each flag is true only until the first tick of its timer, which uses it to replace the 5
        /// second start delay with the regular interval.
        /// </summary>
        private bool _initialWebServicePollStarted = false;
        private bool _initialRetryPollStarted = false;
        private DataDirectionType _dataDirection = DataDirectionType.Import;
        private SubmissionManager _submissionManager = null;
        /// <summary>
        /// Built once from the stored agency settings on the first GetConfigurationSettings call
        /// and kept afterwards, so later calls copy cached values instead of rereading the
        /// database. GetArrestReports writes LastPollDateTime into it and saves it.
        /// </summary>
        private ImportWebServiceSettings _configurationSettings = null;
        /// <summary>
        /// new DateTime() equals DateTime.MinValue. It marks a LastPollDateTime that was never set
        /// and is also the start date sent on the first web service request.
        /// </summary>
        private DateTime _initialRetrievalDateTime = new DateTime();

        #endregion

        #region Public members...

        /// <summary>
        /// Defines the five settings with empty defaults. LastPollDateTime is kept out of the
        /// editable list; the poller writes that value itself.
        /// </summary>
        public Main()
        {
            _systemId = "RMS";
            SortedDictionary<string, ImportExportSetting> settings = new SortedDictionary<string, ImportExportSetting>();
            settings.Add("WebServiceUrl", new ImportExportSetting(string.Empty, typeof(string)));
            settings.Add("AgencyId", new ImportExportSetting(string.Empty, typeof(string)));
            settings.Add("Password", new ImportExportSetting(string.Empty, typeof(string)));
            // A PollingInterval of 0 fails CheckConfigurationSettings, so the stored configuration
            // has to supply a positive value.
            settings.Add("PollingInterval", new ImportExportSetting("0", typeof(Int16)));
            settings.Add("LastPollDateTime", new ImportExportSetting(string.Empty, typeof(DateTime)));
            
            _editableSettings = new List<string>();
            _editableSettings.Add("WebServiceUrl");
            _editableSettings.Add("AgencyId");
            _editableSettings.Add("Password");
            _editableSettings.Add("PollingInterval");

            _importDeliveryMethodList = new List<ImportDeliveryMethod>();
            ImportDeliveryMethod idm = new ImportDeliveryMethod();
            idm.Type = ImportDeliveryType.WebServiceImport;
            idm.Settings = new ImportWebServiceSettings(settings, _editableSettings);
            _importDeliveryMethodList.Add(idm);
            idm = null;

            // _settings gets its own SortedDictionary, so adding or removing keys here leaves the
            // delivery method's dictionary unchanged.
            _settings = new SortedDictionary<string, ImportExportSetting>(settings);
        }

        // Plugin Id
        public string PluginId
        {
            get { return _ImportPluginId; }
        }

        // Plugin Description
        public string Description
        {
            get { return _PluginDescription; }
        }

        public DataDirectionType DataDirection
        {
            get { return _dataDirection; }
        }
        
        // ZALVERO System
        public string ZalveroSystem
        {
            // Defaults to "RMS" from the constructor and is passed, together with PluginId, to
            // every DBHelper settings call.
            get { return _systemId; }
            set { _systemId = value; }
        }

        // ErrorMessage
        public string ErrorMessage
        {
            get { return _errorMessage; }
        }

        // DBHelper
        public DBHelper DatabaseHelper
        {
            get { return _dbHelper; }
            set 
            { 
                _dbHelper = value;
            }
        }

        public void Initialize(QuasaLin quasaLin)
        {
            Initialize(quasaLin, false);
        }

        /// <summary>
        /// _quasaLin is stored first because both the interface poller and CustomInitialization use
        /// it. Exceptions from the configuration check propagate to the caller, and in that case
        /// the SubmissionManager and the retry timer are never created.
        /// </summary>
        public void Initialize(QuasaLin quasaLin, bool startInterfacePoller)
        {
            _quasaLin = quasaLin;

            if (startInterfacePoller)
            {
                // The optional poller reports this interface's status, tagged with the executing
                // assembly's file version.
                _interfacePoller = new InterfacePoller(_quasaLin);
                _interfacePoller.InterfaceType = enInterfaceType.enitQuaviNor;
                Assembly currentAssembly = Assembly.GetExecutingAssembly();
                using (AssemblyInfo currentAssemblyInfo = new AssemblyInfo(currentAssembly))
                {
                    _interfacePoller.InterfaceVersion = currentAssemblyInfo.FileVersion;
                }
            }

            CustomInitialization();
        }

        // DebugMode
        public bool DebugMode
        {
            set { _debugMode = value; }
        }

        //DebugFolder
        public string DebugFolder
        {
            get { return _debugFolder; }
            set
            {
                _debugFolder = value;
                // Guarantees a trailing backslash so the folder can be joined to a file name by
                // plain concatenation: "C:\Debug" becomes "C:\Debug\", while "C:\Debug\" stays as
                // it is.
                if (!_debugFolder.EndsWith(@"\")) { _debugFolder += @"\"; }
            }
        }

        // UseVB6Logging
        public bool UseVB6Logging
        {
            get { return _useVB6Logging; }
            set { _useVB6Logging = value; }
        }

        // SendNotification event handler
        public event SendNotificationEventHandler SendNotification;

        // ImportResults event handler
        public event ImportResultEventHandler ImportResults;

        // Import Folder
        public string ImportFolder
        {
            set { _importFolder = value; }
        }

        //WorkFolder
        public string WorkFolder
        {
            get { return _workFolder; }
            set { _workFolder = value; }
        }

        //RetryFolder
        public string RetryFolder
        {
            get { return _retryFolder; }
            set { _retryFolder = value; }
        }

        //CompletedFolder
        public string CompletedFolder
        {
            get { return _completedFolder; }
            set { _completedFolder = value; }
        }

        //ErrorsFolder
        public string ErrorsFolder
        {
            get { return _errorsFolder; }
            set { _errorsFolder = value; }
        }

        // Import username
        public string Username
        {
            set { _username = value; }
        }

        // Specifies import delivery method
        public ImportDeliveryMethod ImportDeliveryMethod
        {
            get { return _importDeliveryMethod; }
            set { _importDeliveryMethod = value; }
        }

        // Specifies import delivery methods available
        public List<ImportDeliveryMethod> ImportDeliveryMethodsAvailable
        {
            get { return _importDeliveryMethodList; }
        }

        // Settings for import delivery method
        public SortedDictionary<string, ImportExportSetting> Settings
        {
            get { return _settings; }
        }

        // EditableSettings
        public List<string> EditableSettings
        {
            get { return _editableSettings; }
            set { _editableSettings = value; }
        }

        // Gets a strongly typed setting
        public T GetSetting<T>(string name)
        {
            // An empty or null name returns null cast to T without touching the dictionary.
            object retVal = null;
            if (string.IsNullOrEmpty(name)) { return (T)retVal; }

            ImportExportSetting ies = new ImportExportSetting();
            _settings.TryGetValue(name, out ies);
            // StringHelper.GetValueByType converts the stored string using the type recorded with
            // the setting. The (T) cast then unboxes, so T must match that runtime type exactly;
            // callers here request Int16 for PollingInterval and DateTime for LastPollDateTime,
            // matching the constructor's types.
            retVal = StringHelper.GetValueByType(ies.Value, ies.Type);
            return (T)retVal;
        }

        public void SetSetting(string name, object input)
        {
            // Values are stored as strings, and a null conversion becomes an empty string. Names
            // not already in _settings are ignored, so SetSetting never adds new keys.
            string val = ConvertHelper.Convert2String(input);
            if (val == null) { val = string.Empty; } // Make sure we don't try to make a setting out of a null value (if the config key isn't being used)
            if (_settings.ContainsKey(name))
            {
                ImportExportSetting ies;
                _settings.TryGetValue(name, out ies);
                ies.Value = val;
                // Removing and re-adding stores the modified ies back under the same key.
                _settings.Remove(name);
                _settings.Add(name, ies);
            }
        }

        // Run method
        public void Run()
        {
            // The interface status is set to RUNNING and its timer started before any file is
            // processed.
            if (_interfacePoller != null)
            {
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.RUNNING);
                _interfacePoller.StartTimer();
            }

            // Leftover work-folder files go back to the import folder first, so
            // ProcessExistingFiles picks them up with the rest. Web service polling starts only
            // after that backlog has been imported on this thread. An exception here skips the
            // remaining steps, including starting the web service timer.
            try
            {
                // Reset any files in the working folder before processing existing files
                ResetWorkingFiles(_workFolder, _importFolder);

                // Process existing files...
                ProcessExistingFiles(_importFolder);

                // Start online polling...
                StartWebServicePollingTimer();
            }
            catch (Exception ex)
            {
                _errorMessage = ex.ToString();
                SendNotification.Invoke(NotificationEventType.Error, _errorMessage, NotificationCaseType.None, string.Empty, string.Empty);
            }
        }

        #endregion

        #region Private methods...
        
        /// <summary>
        /// Moves every file in the work folder into the watched folder, whatever its extension, and
        /// does nothing unless both folders exist. Afterwards only the *.xml files are picked up by
        /// ProcessExistingFiles.
        /// </summary>
        private void ResetWorkingFiles(string workFolder, string folderToWatch)
        {
            if (Directory.Exists(workFolder) && Directory.Exists(folderToWatch))
            {
                foreach (string filename in Directory.GetFiles(workFolder))
                {
                    MoveFile(Path.GetFileName(filename), workFolder, folderToWatch);
                }
            }
        }

        /// <summary>
        /// Imports each *.xml file in the folder one after another on the calling thread; a missing
        /// folder is skipped without notice.
        /// </summary>
        private void ProcessExistingFiles(string folderToWatch)
        {
            if (Directory.Exists(folderToWatch))
            {
                foreach (string filename in Directory.GetFiles(folderToWatch, _ImportFileSearchPattern))
                {
                    ProcessFile(filename);
                }
            }
        }

        /// <summary>
        /// The submission id is the file name without its extension. A file written by
        /// ProcessArrestReportPayload is named after a new GUID, so that GUID becomes the id.
        /// </summary>
        private void ProcessFile(string filename)
        {
            // Note that this function is being re-entered from the retry polling timer in OnRetryTimer_Elapsed().
            // If the file is not in the import folder it is being retried.
            // We need to verify it is safely in the import folder before doing anything with it in
            // here due to the threading
            // of the timer and initial scans.  If it cannot be moved out of the retry folder then
            // do not attempt to do anything with it.

            // Also note that local variables need to remain local to avoid potential
            // threading problems. The lock statement has been added to avoid stepping on
            // files that are active in the poller threads.
            lock (_objLock)
            {
                try
                {
                    string newFile = string.Empty;
                    string submissionId = string.Empty;

                    // strip path information from original filename and build equivalent path
                    // within the work folder
                    using (FileHelper fileHelper = new FileHelper())
                    {
                        newFile = fileHelper.GetFileNameFromPath(filename);
                        submissionId = Path.GetFileNameWithoutExtension(filename);
                    }
                    // Only the bare file name is kept, so a file coming from the import folder
                    // lands directly in _workFolder under the same name.
                    string fullNewFile = Path.Combine(_workFolder, newFile);

                    int loop = 0;
                    bool moved = false;
                    // Up to 120 attempts, each recognized failure followed by a 500 ms pause, give
                    // a file roughly a minute to be released by whatever still holds it. Any other
                    // exception type still increments loop in the finally block and then leaves
                    // through the outer catch.
                    while (loop < 120)
                    {
                        try
                        {
                            // File.Move fails when the destination exists, so a stale file with
                            // the same name in the work folder is deleted first and replaced.
                            if (File.Exists(fullNewFile)) { File.Delete(fullNewFile); }
                            File.Move(filename, fullNewFile);
                            // update filename reference to correspond with destination path
                            filename = fullNewFile;
                            // filename now holds the work-folder path, which is where ImportFile
                            // must read the file.
                            moved = true;
                            break;
                        }
                        catch (FileNotFoundException)
                        {
                            System.Threading.Thread.Sleep(500);
                        }
                        catch (System.IO.IOException)
                        {
                            System.Threading.Thread.Sleep(500);
                        }
                        catch (System.UnauthorizedAccessException)
                        {
                            System.Threading.Thread.Sleep(500);
                        }
                        finally
                        {
                            loop++;
                        }
                    }

                    if (moved)
                    {
                        ImportFile(filename);
                    }
                    else
                    {
                        // After all 120 attempts fail, the submission is failed, the file is sent
                        // toward the errors folder and an error notification is raised.
                        string errorMessage = "Failed importing file " + newFile + ": Could not move file to Working folder.";
                        _submissionManager.FailSubmission(submissionId, errorMessage, SubmissionError.ExportPluginError);
                        MoveFile(filename, _workFolder, _errorsFolder);
                        SendNotification.Invoke(NotificationEventType.Error, errorMessage, NotificationCaseType.None, string.Empty, string.Empty);
                    }
                }
                catch (Exception ex)
                {
                    SendNotification.Invoke(NotificationEventType.Error, ex.ToString(), NotificationCaseType.None, string.Empty, string.Empty);
                }         
            }
        }

        // Move files between the work, retry, completed, and errors folders
        private bool MoveFile(string filename, string sourceFolder, string destinationFolder)
        {
            // Takes the same lock as ProcessFile. Both paths are built by joining the bare file
            // name to each folder, so callers pass a name rather than a full path. Like
            // ProcessFile, it makes up to 120 attempts with 500 ms pauses and overwrites any file
            // with that name in the destination.
            lock (_objLock)
            {
                try
                {
                    string fullSourcePath = Path.Combine(sourceFolder, filename);
                    string fullDestinationPath = Path.Combine(destinationFolder, filename);
                    int loop = 0;
                    bool moved = false;
                    while (loop < 120)
                    {
                        try
                        {
                            if (File.Exists(fullDestinationPath)) File.Delete(fullDestinationPath);
                            File.Move(fullSourcePath, fullDestinationPath);
                            moved = true;
                            break;
                        }
                        catch (FileNotFoundException)
                        {
                            System.Threading.Thread.Sleep(500);
                        }
                        catch (System.IO.IOException)
                        {
                            System.Threading.Thread.Sleep(500);
                        }
                        catch (System.UnauthorizedAccessException)
                        {
                            System.Threading.Thread.Sleep(500);
                        }
                        finally
                        {
                            loop++;
                        }
                    }

                    // Returns true on a successful move. Returns false after all attempts fail or
                    // on an unexpected exception, and each of those failures also raises an error
                    // notification.
                    if (moved)
                    { 
						return true;
					}
					else
					{
						string errorMessage = "Failed moving file " + filename + ": Could not move file from " + sourceFolder + " to " + destinationFolder;
						SendNotification.Invoke(NotificationEventType.Error, errorMessage, NotificationCaseType.None, string.Empty, string.Empty);
						return false;
					}
                }
                catch (Exception ex)
                {
					SendNotification.Invoke(NotificationEventType.Error, ex.ToString(), NotificationCaseType.None, string.Empty, string.Empty);
					return false;
                }
            }
        }

        /// <summary>
        /// Settings are loaded before they are checked, and the check throws on any problem before
        /// the submission manager exists. The retry timer starts here, during Initialize, so
        /// retries can run before Run is called.
        /// </summary>
        private void CustomInitialization()
        {
            GetConfigurationSettings();
            CheckConfigurationSettings();

            //Initialize submission manager
            List<SubmissionType> submissionTypeList = new List<SubmissionType>();
            submissionTypeList.Add(SubmissionType.QuaviNor);
            _submissionManager = new SubmissionManager(_quasaLin, submissionTypeList);
            StartRetryPollingTimer();
        }

        /// <summary>
        /// Deserializes the work-folder file and dispatches on its detected type. GetXmlType only
        /// yields ARRESTREPORT or NONE. NONE becomes an exception carrying the deserializer's
        /// error, and the catch turns it into a failed submission and a move to the errors folder.
        /// </summary>
        private void ImportFile(string fullFileName)
        {
            object import = null;
            string error = string.Empty;
            QuavinorXmlType xmlType = GetXmlType(fullFileName, ref import, out error);

            using (FileHelper fileHelper = new FileHelper())
            {
                try
                {
                    switch (xmlType)
                    {
                        case QuavinorXmlType.ARRESTREPORT:
                            ArrestReport arrestReport = import as ArrestReport;
                            ImportQuaviNorFile(fullFileName, arrestReport);
                            break;

                        case QuavinorXmlType.NONE:
                            throw new Exception("Could not deserialize file: " + fileHelper.GetFileNameFromPath(fullFileName) + "; " + error);
                    }
                }
                catch (Exception ex)
                {

                    // The id is derived exactly as ProcessFile derives it, so the failure is
                    // recorded on the same submission row.
                    _submissionManager.FailSubmission(Path.GetFileNameWithoutExtension(fullFileName), ex.Message, SubmissionError.ExportPluginError);
                    MoveFile(Path.GetFileName(fullFileName), _workFolder, _errorsFolder);
                    SendNotification.Invoke(NotificationEventType.Error, ex.ToString(), NotificationCaseType.None, string.Empty, string.Empty);
                    
                }
            }
        }

		/// <summary>
		/// For one case, deletes every submission record in Error status except the current
		/// submission's, through a SubmitDALC opened on the SUBMIT data file. An empty case number
		/// does nothing.
		/// </summary>
		private void RemoveOldFailedSubmissionRecords(string caseNumber, string submissionId)
		{
			if (string.IsNullOrEmpty(caseNumber)) return;
			// for any case submission where the submission has failed we want to remove it and set it's file aside
			// CYBETO records
			foreach (Submit submit in _submissionManager.GetCaseSubmissionRecords(caseNumber, CaseType.Incident))
			{
				// TransactionStatus holds the numeric enum value as text, so
				// SubmissionStatus.Error is formatted the same way for the comparison.
				if (submit.TransactionStatus == ((int)SubmissionStatus.Error).ToString() && submit.SubmissionId != submissionId)
				{
					// record it in history and remove it from the submission tables
					using (SubmitDALC fm = new SubmitDALC(_quasaLin.DataFilePath("SUBMIT"), _quasaLin.LoggedInID, true, BtrFileMode.NORMAL, -1, " "))
					{
						fm.Delete(submit, 0);
					}
				}
			}
		}

        /// <summary>
        /// Imports one deserialized arrest report: creates a Pending submission under the file's
        /// id, runs CaseProcessing, then succeeds, retries or fails the submission and moves the
        /// file to the matching folder. A null report does nothing and leaves the file in the work
        /// folder.
        /// </summary>
        private void ImportQuaviNorFile(string fullFileName, ArrestReport arrestReport)
        {
            string submissionId = string.Empty;
            string file = string.Empty;
            using (FileHelper fileHelper = new FileHelper())
            {
                file = fileHelper.GetFileNameFromPath(fullFileName);
                submissionId = Path.GetFileNameWithoutExtension(fullFileName);
            }
            string caseNumber = string.Empty;
            string sequenceNumber = string.Empty;
			string nextRetryTimeString = string.Empty;
            string nextRetryDateString = string.Empty;
            string retryCount = string.Empty;
            int tripId = -1;

            try
            {
                if (arrestReport != null)
                {
                    caseNumber = arrestReport.ARR_CASE_NUM;
					// The submission is created before processing so that each catch block below
					// has a row to mark for retry or failure.
					_submissionManager.CreateSubmission(submissionId, SubmissionStatus.Pending, SubmissionType.QuaviNor, TransactionType.Insert, caseNumber, CaseType.Incident);

                    // CaseProcessing gets its own DBHelper built from _quasaLin, and its
                    // notifications are forwarded through OnSubClassSendNotification while it
                    // runs.
                    using (CaseProcessing processing = new CaseProcessing(new DBHelper(_quasaLin)))
                    {
                        // Subscribe to the subclass import results event
                        processing.SendNotification += new SendNotificationEventHandler(OnSubClassSendNotification);

                        //Import the data and return the tripId
                        processing.ProcessArrestReport(arrestReport, ref tripId);

                        // Unsubscribe from the subclass import results event
                        processing.SendNotification -= new SendNotificationEventHandler(OnSubClassSendNotification);
                    }

                    // Only a tripId of 2 counts as success. Any other value, including the initial
                    // -1 if processing never sets it, is changed to 3 and thrown; the general
                    // catch below then fails the submission and moves the file to errors.
                    if (tripId == 2) // Existing
                    {
                        string message = "Successfully imported ArrestReport file " + file + " for " + caseNumber + ".";
                        _submissionManager.SucceedSubmission(submissionId);
                        MoveFile(file, _workFolder, _completedFolder);
                        SendNotification.Invoke(NotificationEventType.Success, message, NotificationCaseType.None, caseNumber, sequenceNumber);
                    }
					else
					{
						tripId = 3; // New that didn't import or failed to import somewhere
						throw new Exception("Failed to process ArrestReport file " + file + " for " + caseNumber + ".");
					}
                }
            }
            catch (RecordLockedException ex)
            {
				// On a RecordLockedException, if SetRetrySubmission accepts another attempt and
				// returns a count, the file waits in the retry folder for OnRetryTimer_Elapsed.
				// Otherwise older failed records for the case are removed, this submission is
				// failed and the file goes to the errors folder.
				DateTime nextRetryTime = DateTimeHelper.GetFutureDateTime(DateTime.Now, _RetryDayIncrement, _RetryHourIncrement, _RetryMinuteIncrement, _RetrySecondIncrement);
                if (_submissionManager.SetRetrySubmission(submissionId, nextRetryTimeString, nextRetryDateString, ref retryCount) && retryCount != null)
                {
                    string message = caseNumber + " is locked.  Next retry (attempt # " + retryCount + ") on " + nextRetryDateString + " at " + nextRetryTimeString;
                    MoveFile(file, _workFolder, _retryFolder);
                    SendNotification.Invoke(NotificationEventType.Warning, message, NotificationCaseType.None, caseNumber, sequenceNumber);
                }
                else
                {
                    string message = "Error while importing file: " + fullFileName + " Failed to proceed with retry attempt. " + ex.ToString() + " by user : " + ex.LockedByID;
					RemoveOldFailedSubmissionRecords(caseNumber, submissionId);
                    _submissionManager.FailSubmission(submissionId, message, SubmissionError.ExportPluginError);
                    MoveFile(file, _workFolder, _errorsFolder);
                    SendNotification.Invoke(NotificationEventType.Error, message, NotificationCaseType.None, caseNumber, sequenceNumber);
                }
            }
            catch (Exception ex)
            {
                // When the report supplied a case number, it is attached to the submission before
                // the submission is failed, so the failure can be found by case.
                string message = "Error while importing Quavinor file: " + fullFileName + ":  " + ex.ToString();
                if (caseNumber != string.Empty)
                {
                    _submissionManager.UpdateSubmissionCaseNumber(submissionId, caseNumber);
                }
                _submissionManager.FailSubmission(submissionId, ex.ToString(), SubmissionError.ExportPluginError);
                MoveFile(file, _workFolder, _errorsFolder);
                SendNotification.Invoke(NotificationEventType.Error, message, NotificationCaseType.None, caseNumber, sequenceNumber);
            }
        }
        
        /// <summary>
        /// Reads the current agency setting; when it is empty nothing changes, and
        /// CheckConfigurationSettings then reports the interface as unconfigured. Otherwise the
        /// cached _configurationSettings values are copied into _settings. This also runs on every
        /// web service tick, which is how the LastPollDateTime written by GetArrestReports reaches
        /// GetSetting.
        /// </summary>
        private void GetConfigurationSettings()
        {
            string currentAgency = _dbHelper.GetSetting(this.PluginId, this.ZalveroSystem, "#AGENCY", "#CURRENT AGENCY#");
            if (!string.IsNullOrEmpty(currentAgency))
            {
                if (_configurationSettings == null)
                {
                    _configurationSettings = new ImportWebServiceSettings(currentAgency);
                }

                SetSetting("WebServiceUrl", _configurationSettings.WebServiceSettingsCollection["WebServiceUrl"].Value);
                SetSetting("PollingInterval", _configurationSettings.WebServiceSettingsCollection["PollingInterval"].Value);
                SetSetting("AgencyId", _configurationSettings.WebServiceSettingsCollection["AgencyId"].Value);
                SetSetting("Password", _configurationSettings.WebServiceSettingsCollection["Password"].Value);

                // A missing or empty LastPollDateTime is filled with the MinValue sentinel, so
                // GetSetting<DateTime> always finds a value to convert.
                if (!_configurationSettings.WebServiceSettingsCollection.ContainsKey("LastPollDateTime"))
                {
                    _configurationSettings.WebServiceSettingsCollection.Add("LastPollDateTime", new ImportExportSetting(_initialRetrievalDateTime.ToString(), typeof(DateTime)));
                    // WriteXml writes only the elements of the settings read; built from the collection, it writes the added one too.
                    _configurationSettings = new ImportWebServiceSettings(_configurationSettings.WebServiceSettingsCollection, _editableSettings);
                }
                else
                {
                    if (string.IsNullOrEmpty(_configurationSettings.WebServiceSettingsCollection["LastPollDateTime"].Value))
                    {
                        _configurationSettings.WebServiceSettingsCollection["LastPollDateTime"].Value = _initialRetrievalDateTime.ToString();
                    }
                }

                SetSetting("LastPollDateTime", _configurationSettings.WebServiceSettingsCollection["LastPollDateTime"].Value);
            }
        }

        /// <summary>
        /// Collects every failing check into one message, with no separator between them, and
        /// throws it. For example, a missing password and an interval of 0 give "Password is
        /// missing or invalid.Polling Interval is missing or invalid.". An empty agency setting
        /// produces the not-configured message instead.
        /// </summary>
        private void CheckConfigurationSettings()
        {
            string errorMessage = string.Empty;
            //Check the status of the interface settings
            string currentAgency = _dbHelper.GetSetting(this.PluginId, this.ZalveroSystem, "#AGENCY", "#CURRENT AGENCY#");
            if (!string.IsNullOrEmpty(currentAgency))
            {
                string agencyId = GetSetting<string>("AgencyId");
                string password = GetSetting<string>("Password");
                string webServiceUrl = GetSetting<string>("WebServiceUrl");
                Int16 pollingInterval = GetSetting<Int16>("PollingInterval");

                //Check settings
                StringBuilder strBuilder = new StringBuilder();
                if (string.IsNullOrEmpty(agencyId)) { strBuilder.Append("Agency Id is missing or invalid."); }
                if (string.IsNullOrEmpty(password)) { strBuilder.Append("Password is missing or invalid."); }
                if (string.IsNullOrEmpty(webServiceUrl)) { strBuilder.Append("Web Service Url is missing or invalid."); }
                if (pollingInterval <= 0) { strBuilder.Append("Polling Interval is missing or invalid."); }
                errorMessage = strBuilder.ToString();
            }
            else
            {
                errorMessage = "THNKSTRM has not been configured yet.";
            }

            //Throw an exception if there is an configuration setting error
            if (!string.IsNullOrEmpty(errorMessage)) { throw new Exception(errorMessage); }
        }

        /// <summary>
        /// The first tick comes after 5 seconds, and the flag tells that tick to switch to the
        /// configured polling interval.
        /// </summary>
        private void StartWebServicePollingTimer()
        {
            _initialWebServicePollStarted = true;
            _webServicePoller = new System.Timers.Timer(5000);
            _webServicePoller.Elapsed += new ElapsedEventHandler(OnWebServiceTimer_Elapsed);
            _webServicePoller.Start();
        }

        private void OnWebServiceTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Since we only want the settings to be read once, initialize this only once.
            GetConfigurationSettings();

            // The timer is stopped during the work and restarted at the end, so ticks never
            // overlap and each interval is measured from the end of the previous poll.
            _webServicePoller.Stop();
            if (_initialWebServicePollStarted)
            {
                _initialWebServicePollStarted = false;
                // Minutes become milliseconds: a PollingInterval of 5 gives 300000 ms, and even
                // the Int16 maximum of 32767 gives 1965960000, which still fits in an int.
                _webServicePoller.Interval = GetSetting<Int16>("PollingInterval") * 60000;
            }

            // Comparing against the sentinel first keeps AddDays(-7) from being applied to
            // DateTime.MinValue, where it would throw. A stored last poll at noon on day 10 gives
            // a start of noon on day 3. Errors from the call are recorded in _errorMessage and
            // reported, and the timer is still restarted below.
            try
            {
                // The request window starts seven days before the last poll, so summaries from
                // earlier polls are listed again. AlreadySuccessfullyImported keeps cases that
                // already succeeded from being downloaded twice. The first poll, with no last poll
                // stored, starts at _initialRetrievalDateTime.
                GetArrestReports(GetSetting<string>("AgencyId"), GetSetting<string>("Password"), GetSetting<DateTime>("LastPollDateTime") == _initialRetrievalDateTime ? _initialRetrievalDateTime : GetSetting<DateTime>("LastPollDateTime").AddDays(-7));
            }
            catch (Exception ex)
            {
                _errorMessage = ex.ToString();
                SendNotification.Invoke(NotificationEventType.Error, ex.ToString(), NotificationCaseType.None, string.Empty, string.Empty);
            }
            
            _webServicePoller.Start();
        }

        /// <summary>
        /// Same pattern as the web service timer: a 5 second first tick, then every
        /// _RetryPollingInterval minutes, so 1 × 60000 = 60000 ms.
        /// </summary>
        private void StartRetryPollingTimer()
        {
            _initialRetryPollStarted = true;
            _retryPoller = new System.Timers.Timer(5000);
            _retryPoller.Elapsed += new ElapsedEventHandler(OnRetryTimer_Elapsed);
            _retryPoller.Start();
        }

        private void OnRetryTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopping first and starting again in the finally block keeps ticks from overlapping
            // and restarts the timer even when an exception escapes.
            _retryPoller.Stop();
            try
            {
            if (_initialRetryPollStarted)
            {
                _initialRetryPollStarted = false;
                _retryPoller.Interval = _RetryPollingInterval * 60000;
            }

            // Each retry submission is handled in its own try, so one bad entry does not stop the
            // rest.
            List<Submit> retrySubmissions = _submissionManager.GetRetrySubmissions();
            if (retrySubmissions != null)
            {
                if (retrySubmissions.Count > 0)
                {
                    foreach (Submit submission in retrySubmissions)
                    {
                        try
                        {
                            if (!string.IsNullOrEmpty(submission.SubmissionId))
                            {
                                // A retry submission's file is expected as "<SubmissionId>.xml" in
                                // the retry folder. It is moved back into the import folder and
                                // passed to ProcessFile, which moves it on into the work folder
                                // and imports it again.
                                string file = submission.SubmissionId + ".xml";
                                if (File.Exists(Path.Combine(_retryFolder, file)))
                                {
                                    MoveFile(file, _retryFolder, _importFolder);
                                    ProcessFile(Path.Combine(_importFolder, file));
                                }
                                else
                                {
                                    // With no file to retry, the submission is failed and an error
                                    // notification is raised.
                                    string errorMessage = "Failed importing file " + file + ":  Could not find file in the Retry folder.";
                                    _submissionManager.FailSubmission(submission.SubmissionId, errorMessage, SubmissionError.ExportPluginError);
                                    SendNotification.Invoke(NotificationEventType.Error, errorMessage, NotificationCaseType.None, string.Empty, string.Empty);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            _errorMessage = ex.ToString();
                            SendNotification.Invoke(NotificationEventType.Error, ex.ToString(), NotificationCaseType.None, string.Empty, string.Empty);
                        }
                    }
                }
            }

            }
            finally
            {
                _retryPoller.Start();
            }
        }

        /// <summary>
        /// Builds the basic HTTP binding used for each web service client; only the security mode
        /// varies, following the URL scheme.
        /// </summary>
        private BasicHttpBinding ConfigureWebServiceBinding(BasicHttpSecurityMode securityMode)
        {
            BasicHttpBinding newBinding = new BasicHttpBinding();
            newBinding.Name = "TSSoapBinding";
            newBinding.CloseTimeout = TimeSpan.Parse("00:01:00");
            newBinding.OpenTimeout = TimeSpan.Parse("00:10:00");
            newBinding.ReceiveTimeout = TimeSpan.Parse("00:10:00");
            newBinding.SendTimeout = TimeSpan.Parse("00:10:00");
            newBinding.AllowCookies = false;
            newBinding.BypassProxyOnLocal = false;
            newBinding.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
            // In buffered transfer mode WCF requires MaxBufferSize to equal
            // MaxReceivedMessageSize, so both are 18524288 bytes.
            newBinding.MaxBufferSize = 18524288;
            newBinding.MaxBufferPoolSize = 824288;
            newBinding.MaxReceivedMessageSize = 18524288;
            newBinding.MessageEncoding = WSMessageEncoding.Text;
            newBinding.TextEncoding = System.Text.Encoding.UTF8;
            newBinding.TransferMode = TransferMode.Buffered;
            newBinding.UseDefaultWebProxy = true;
            // Reader quotas still limit the parts of each message: nesting to 32 levels, strings
            // to 8192 characters and arrays to 32384 elements.
            newBinding.ReaderQuotas.MaxDepth = 32;
            newBinding.ReaderQuotas.MaxStringContentLength = 8192;
            newBinding.ReaderQuotas.MaxArrayLength = 32384;
            newBinding.ReaderQuotas.MaxBytesPerRead = 4096;
            newBinding.ReaderQuotas.MaxNameTableCharCount = 16384;
            // Transport security is chosen for https URLs and no security otherwise; in both cases
            // no client credential is sent at the transport level.
            newBinding.Security.Mode = securityMode;
            newBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
            newBinding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
            newBinding.Security.Transport.Realm = "";
            newBinding.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.Certificate;
            newBinding.Security.Message.AlgorithmSuite = System.ServiceModel.Security.SecurityAlgorithmSuite.Default;
            return newBinding;
        }

        /// <summary>
        /// Fetches the report summaries since startingDate, then records and saves the poll time.
        /// It then downloads and imports each report whose case has not yet been imported
        /// successfully. A new client is built on every poll from the current WebServiceUrl.
        /// </summary>
        private void GetArrestReports(string agencyId, string passphrase, DateTime startingDate)
        {
            string serviceURL = GetSetting<string>("WebServiceUrl");
            BasicHttpSecurityMode securityMode = BasicHttpSecurityMode.None;
            if (serviceURL.ToLower().Substring(0,5) == "https") { securityMode = BasicHttpSecurityMode.Transport; }

            ArrestReports summaries = new ArrestReports();
          
            EndpointAddress clientEndpointAddress = new EndpointAddress(serviceURL);
            BasicHttpBinding generatedBinding = ConfigureWebServiceBinding(securityMode);
            SelriliaArrestClient client = new SelriliaArrestClient(generatedBinding, clientEndpointAddress);
            summaries = client.getArrestReportsForExport(agencyId, passphrase, startingDate);
            // The new poll time is stored and saved right after the summary list arrives, before
            // any report is downloaded. The seven-day overlap on the next poll is what lists
            // reports that fail below again.
            _configurationSettings.WebServiceSettingsCollection["LastPollDateTime"].Value = DateTime.Now.ToString();
            _dbHelper.SaveSetting(this.PluginId, _configurationSettings.WriteXml(), this.ZalveroSystem, "#AGENCY", "#CURRENT AGENCY#", true);

            // Each summary is processed in its own try, so an error in one report is reported with
            // its case number and the loop continues.
            if (summaries.arrestReportSummaries.Length != 0)
            {
                foreach (ArrestReportSummary ars in summaries.arrestReportSummaries)
                {
                    string caseNumber = string.Empty;
                    try
                    {
                        caseNumber = ars.policeCaseNumber;

                        // Cases that already have a successful submission are skipped before their
                        // report is downloaded.
                        if (!AlreadySuccessfullyImported(caseNumber))
                        {
                            // Get the arrest report by Id and process the data
                            FilePayload filePayload = client.getArrestReport(agencyId, passphrase, ars.reportId, "XML");
                            // The payload bytes are decoded as UTF-8, and an empty result is
                            // skipped.
                            string xmlData = Encoding.UTF8.GetString(filePayload.data);
                            if (!string.IsNullOrEmpty(xmlData))
                            {
                                ProcessArrestReportPayload(xmlData, ars);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        SendNotification.Invoke(NotificationEventType.Error, ex.ToString(), NotificationCaseType.None, caseNumber, string.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when any submission record for the case, looked up as an Incident, has
        /// Success status; no records gives false.
        /// </summary>
        private bool AlreadySuccessfullyImported(string caseNumber)
        {
            bool retVal = false;
            foreach (Submit submit in _submissionManager.GetCaseSubmissionRecords(caseNumber, CaseType.Incident))
            {
                if (submit.TransactionStatus == ((int)SubmissionStatus.Success).ToString())
                {
                    retVal = true;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Deserializes a downloaded report and settles its case number. It then writes the report
        /// to the import folder under a new GUID file name and imports it at once through
        /// ProcessFile, on the web service timer thread. Exceptions propagate to the per-summary
        /// catch in GetArrestReports.
        /// </summary>
        private void ProcessArrestReportPayload(string xmlData, ArrestReportSummary ars)
        {
            ArrestReport arrestReport = null;
            string error = string.Empty;
            string caseNumber = string.Empty;
            bool updateXmlData = false;
            
            try
            {
                // Import arrest report feed
                using (ObjectSerializer objSerializer = new ObjectSerializer())
                {
                    arrestReport = objSerializer.DeserializeXMLToObject<ArrestReport>(xmlData, out error);
                }

                if (arrestReport != null && string.IsNullOrEmpty(error))
                {
                    // A report without a case number is rejected when the department's
                    // AllowCaseNumGenYNM is "C". Otherwise a new Incident number is generated, and
                    // a bare Arrest record carrying that number is inserted.
                    if (string.IsNullOrEmpty(arrestReport.ARR_CASE_NUM) && _quasaLin.Depart.AllowCaseNumGenYNM == "C")
                    {
                        throw new Exception("Arrest report with ReportId " + ars.reportId + " has been ignored due to no case number.");
                    }
                    else
                    {
                        string guid;
                        if (string.IsNullOrEmpty(arrestReport.ARR_CASE_NUM))
                        {
                            caseNumber = _dbHelper.GetNewCaseNumber(CaseType.Incident, string.Empty);
                            using (ArrestDALC ad = new ArrestDALC(_quasaLin.DataFilePath("ARREST"), _quasaLin.LoggedInID, true, BtrFileMode.NORMAL, -1, " "))
                            {
                                Arrest arrest = new Arrest();
                                arrest.ArrestNum = caseNumber;
                                ad.InsertOrUpdate(arrest, 0);
                            }
                            updateXmlData = true;
                        }
                        else
                        {
                            caseNumber = arrestReport.ARR_CASE_NUM;
                            // An unknown number without hyphens is upper-cased and, if it ends in
                            // "AR", rebuilt with hyphens: "24000123ar" becomes "24000123AR", then
                            // "24000123", then "24-000123-AR". For numbers not ending in "AR", the
                            // upper-casing stays in caseNumber only and is not written back to the
                            // report.
                            if (!_dbHelper.CaseExists(CaseType.Incident, caseNumber) && !caseNumber.Contains("-"))
                            {
                                caseNumber = caseNumber.ToUpper();
                                if (caseNumber.EndsWith("AR"))
                                {
                                    caseNumber = caseNumber.Substring(0, caseNumber.Length - 2);
                                    caseNumber = caseNumber.Substring(0, 2) + "-" + caseNumber.Substring(2) + "-AR";
                                    updateXmlData = true;
                                }
                            }
                        }

                        // The report is serialized again so that the queued file carries the
                        // corrected or generated number, because ImportQuaviNorFile takes the
                        // case number from ARR_CASE_NUM in the file.
                        if (updateXmlData)
                        {
                            arrestReport.ARR_CASE_NUM = caseNumber;
                            using (ObjectSerializer objSerializer = new ObjectSerializer())
                            {
                                xmlData = objSerializer.SerializeObjectToXML<ArrestReport>(arrestReport);
                            }
                        }

                        // This GUID file name becomes the submission id once ProcessFile takes the
                        // file.
                        guid = StringHelper.GetGUID(true);
                        using (FileHelper fileHelper = new FileHelper())
                        {
                            fileHelper.OverwriteFile(Path.Combine(_importFolder, guid + ".xml"), xmlData);
                        }
                        ProcessFile(Path.Combine(_importFolder, guid + ".xml"));
                    }
                }
                else
                {
                    // A deserialization error is reported with a notification, and the report is
                    // not imported.
                    if (!string.IsNullOrEmpty(error))
                    {
                        SendNotification.Invoke(NotificationEventType.Error, error, NotificationCaseType.None, caseNumber, string.Empty);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the file and tries each known type in the order Enum.GetValues returns them, which
        /// is by numeric value. The loop ends at the first value that sets exitLoop: a successful
        /// ArrestReport deserialization, a deserializer error, or reaching NONE. The result stays
        /// NONE unless an ArrestReport was produced, and error keeps the last deserializer message.
        /// </summary>
        private QuavinorXmlType GetXmlType(string fullFileName, ref object import, out string error)
        {
            string xmlData = string.Empty;
            QuavinorXmlType xmlType = QuavinorXmlType.NONE;
            error = string.Empty;
            using (FileHelper fileHelper = new FileHelper())
            {
                xmlData = fileHelper.ReadFile(fullFileName);
            }
            if (string.IsNullOrEmpty(xmlData))
            {
                // An empty file returns NONE with this error, which ImportFile places in the
                // exception it throws.
                error = "Input xml data string is null or empty";
                return xmlType;
            }

            using (ObjectSerializer objSerializer = new ObjectSerializer())
            {

                foreach (QuavinorXmlType value in Enum.GetValues(typeof(QuavinorXmlType)))
                {
                    bool exitLoop = false;
                    switch (value)
                    {
                        case QuavinorXmlType.ARRESTREPORT:
                            ArrestReport arrestReport = objSerializer.DeserializeXMLToObject<ArrestReport>(xmlData, out error);
                            if (arrestReport != null)
                            {
                                xmlType = QuavinorXmlType.ARRESTREPORT;
                                import = arrestReport;
                                exitLoop = true;
                            }
                            else if (!string.IsNullOrEmpty(error))
                            {
                                exitLoop = true;
                            }
                            break;
                        case QuavinorXmlType.NONE:
                            exitLoop = true;
                            break;
                        default:
                            exitLoop = false;
                            break;
                    }
                    if (exitLoop)
                    {
                        break;
                    }
                }
            }
            return xmlType;
        }

        /// <summary>
        /// Passes CaseProcessing notifications unchanged through this plugin's own SendNotification
        /// event.
        /// </summary>
        private void OnSubClassSendNotification(NotificationEventType eventType, string message, NotificationCaseType notificationCaseTypeValue, string caseNumber, string sequenceNumber)
        {
            //raise our event
			SendNotification.Invoke(eventType, message, notificationCaseTypeValue, caseNumber, sequenceNumber);
        }

        #endregion

    }
}
