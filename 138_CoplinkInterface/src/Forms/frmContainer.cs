/*
 * Runs a records-system data-share interface from one window. The constructor and
 * frmContainer_Load prepare settings, logging, a compiled XSLT and an ZalveroXmlConversion
 * instance. StartService then launches a BackgroundWorker that runs ProcessSubmission. ExportCase
 * writes a case's export to a file and hands it to m_xmlConversion. Its events either queue the
 * result for a zip (Migration) or upload it through usrSecureFTPUpload1, whose progress events log
 * each stage and pass statuses to UpdateSubmissionStatus. Shared flags (m_pollingEnabled,
 * m_startedOn, m_caseNumber) tie the run, the waits, the historical back-fill windows and the
 * close check together, and LogMessages marshals every write to the UI thread.
 */
using System;
using System.Collections;
using System.IO;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;
using Coplink_Interface.Enums;
using Coplink_Interface.Utility;
using DranoRo;
using ZalveroRecordObjectsCmn;
using ZalveroRecordObjectsRms;
using EllaVio;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.Common;
using Coplink_Interface.CustomControls;
using Coplink_Interface.Properties;

namespace Coplink_Interface.Forms
{
    public partial class frmContainer : Form
    {
        /// <summary>
        /// Main window of the interface, and also the driver for its processing. The constructor
        /// hooks the internal events and the upload control's events. It then attaches to the
        /// records system only when RECORDS.EXE is found in the configured RMS folder. If it is not
        /// found, _interfacePoller, _quasaLin and _LookupManager stay null, and every later
        /// status report checks _interfacePoller for null first.
        /// </summary>
        public frmContainer()
        {
            // Field initializers run before this body, so m_zalveroSettings has already been
            // constructed here. Without a department record the process ends before any window,
            // timer or poller exists.
            if (m_zalveroSettings.Depart == null)
                Environment.Exit(0);

            // Controls must exist before the handlers below are attached to usrSecureFTPUpload1,
            // so InitializeComponent has to come first.
            InitializeComponent();

            // Each internal event gets exactly one handler here. SetProcessingAnimationDisplay and
            // the worker's completion handler use EnableDisableAnimation and ExportManagerDone
            // directly, so without these lines those calls would fail on a null delegate.
            this.EnableDisableAnimation += OnEnableDisableAnimation;
            this.ExportManagerDone += OnExportManagerDone;
            this.ForceStopService += OnForceStopService;

            // A single-case request from the upload control starts the service. The two progress
            // events log each upload stage and pass its status on to UpdateSubmissionStatus.
            usrSecureFTPUpload1.UploadSingleCase += OnSecureFTPUploadSingleCase;
            usrSecureFTPUpload1.SecureFTPXMLUploadProgress += OnSecureFTPXMLUploadProgress;
            usrSecureFTPUpload1.SecureFTPZipUploadProgress += OnSecureFTPZipUploadProgress;

            // RMSPath gets a trailing backslash because the executable check below builds its path
            // by plain concatenation, e.g. C:\RMS becomes C:\RMS\ and the probe is C:\RMS\ plus
            // the file name.
            var zalveroDataDirectory = Settings.Default.RMSPath;
            if (!zalveroDataDirectory.EndsWith(@"\"))
                zalveroDataDirectory += @"\";

            if (!string.IsNullOrEmpty(zalveroDataDirectory) && File.Exists(zalveroDataDirectory + "RECORDS.EXE"))
            {
                // One QuasaLin instance is shared by the poller and LookupDataManager.
                // GetDepartOri later depends on _LookupManager, so central-database ORI lookups
                // only work when this block ran.
                _quasaLin = new QuaveVik.Zalvero.Common.QuasaLin(zalveroDataDirectory);
                _interfacePoller = new InterfacePoller(_quasaLin);
                _interfacePoller.InterfaceType = enInterfaceType.Coplink;
                _LookupManager = new LookupDataManager(_quasaLin);

                // The running assembly's file version is reported as the interface version, and
                // the using block disposes the AssemblyInfo helper once the value has been read.
                using (AssemblyInfo exeInfo = new AssemblyInfo(Assembly.GetExecutingAssembly()))
                {
                    _interfacePoller.InterfaceVersion = exeInfo.FileVersion;
                }

                // Initializing is set before the poller's timer starts. DoStart, DoStop and
                // DisposeLocalClasses later change it to Running, Crashed or Finalizing.
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Initializing);
                _interfacePoller.StartTimer();
            }

        }

        /// <summary>
        /// The finalizer runs when the garbage collector finalizes the form, not when the window
        /// closes. DisposeLocalClasses has already reported Finalizing at close, so this status may
        /// be sent a second time.
        /// </summary>
        ~frmContainer()
        {

            if (_interfacePoller != null)
            {
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Finalizing);
            }

            if (_LookupManager != null)
            {
                _LookupManager = null;
            }

            // The conversion events are detached before Dispose so that no CompleteForFTP or
            // XmlConversionError callback reaches this form afterwards.
            if (m_xmlConversion != null)
            {
                m_xmlConversion.CompleteForFTP -= OnXmlConversionCompleteForFTP;
                m_xmlConversion.XmlConversionError -= OnXmlConversionError;
                m_xmlConversion.Dispose();
            }
        }

        [DllImport("User32.dll", EntryPoint = "GetAsyncKeyState")]
        private static extern short GetAsyncKeyState(Keys vKey);

        /// <summary>
        /// frmContainer_Load replaces this placeholder in the XSLT rules text with the stylesheet's
        /// own folder, ending in a backslash, before the stylesheet is compiled.
        /// </summary>
        private const string m_xsltFolderToken = "[XSLT_FOLDER]";

        /// <summary>
        /// Passed to ExportRMSCaseForDataShare through Convert.ToInt16, so it must stay a string
        /// that parses as a short. Here it becomes 11.
        /// </summary>
        private string m_submissionType = "11";
        /// <summary>
        /// m_logFilePath and m_logFileName address ZalveroSys.log in the folder read from the Disk
        /// array. m_localLogFilePath is the settings LogPath used for the daily local and error
        /// logs. All three are filled in InitializeLocalVariables.
        /// </summary>
        private string m_logFilePath = String.Empty;
        private string m_logFileName = String.Empty;
        private string m_localLogFilePath = String.Empty;
        /// <summary>
        /// Holds the logged-in user for the Configuration and SecureFTP windows. Empty means nobody
        /// is logged in; a refused right and loginTimer_Tick both clear it.
        /// </summary>
        private string m_userName = String.Empty;
        /// <summary>
        /// Case number of the current run: empty for a normal run, set for a single-case run.
        /// OnExportManagerDone stops the service only when it is set, and DoStop clears it.
        /// </summary>
        private string m_caseNumber = String.Empty;
        /// <summary>
        /// Field initializers run before the constructor body, so the Depart check there can read
        /// this object. It is the store that configuration loading and saving, start-up and the
        /// historical windows all read and save.
        /// </summary>
        private ZalveroSettings m_zalveroSettings = new ZalveroSettings();
        /// <summary>
        /// When it is non-empty and the delivery method is Migration, converted files are recorded
        /// in m_zipFileContents instead of being uploaded one at a time.
        /// </summary>
        private string m_zipFileName = String.Empty;
        private string m_xsltFolder = String.Empty;

        /// <summary>
        /// m_pollingEnabled is read by Wait and by each FlagHistorical method, so clearing it in
        /// DoStop ends a wait early and skips further historical windows. In the code here,
        /// m_startedOn is read only by the close check.
        /// </summary>
        private bool m_pollingEnabled;
        private bool m_startedOn;
        private ZalveroTraceWriter m_localTraceWriter;
        private BackgroundWorker m_exportManagerBackgroundThread;
        /// <summary>
        /// Each entry has the form caseNumber|fileNameWithoutExtension.
        /// OnXmlConversionCompleteForFTP builds the entries and OnSecureFTPZipUploadProgress splits
        /// them at the first pipe.
        /// </summary>
        private ArrayList m_zipFileContents;
        /// <summary>
        /// Set by FlagHistoricalCasesForSubmission from the HistoricalEndDate text parsed as an
        /// integer.
        /// </summary>
        private int m_historicalEndDateValue;
        /// <summary>
        /// Compiled once in frmContainer_Load and handed to m_xmlConversion through its
        /// CompiledXslt property.
        /// </summary>
        private XslCompiledTransform m_compiledXslt;
        private ZalveroXmlConversion m_xmlConversion;

        /// <summary>
        /// All three stay null when the constructor's executable check fails. _interfacePoller is
        /// null-checked before each status report. GetDepartOri uses _LookupManager whenever
        /// Depart.CentralPoliceDBYN is Y, so that path needs the check to have passed.
        /// </summary>
        LookupDataManager _LookupManager = null;
        InterfacePoller _interfacePoller;
        QuaveVik.Zalvero.Common.QuasaLin _quasaLin;

        event ForceStopServiceEventHandler ForceStopService;
        /// <summary>
        /// Handler for ForceStopService. The case number is not used on the stop path, because
        /// StartStop calls DoStop without it. StopService also does nothing unless the Stop label
        /// is enabled.
        /// </summary>
        protected void OnForceStopService()
        {
            //Stop any processing.
            this.StopService(string.Empty);
        }

        delegate void ForceStopServiceEventHandler();

        #region "Events"

        event ExportManagerDoneEventHandler ExportManagerDone;
        /// <summary>
        /// Raised from the worker's RunWorkerCompleted. A single-case run (m_caseNumber set) ends
        /// by stopping the service, which restores the labels and the upload tab. A normal run
        /// leaves the service marked as started until the user stops it.
        /// </summary>
        protected void OnExportManagerDone()
        {
            if (!string.IsNullOrEmpty(m_caseNumber))
            {
                StopService(m_caseNumber);
            }
        }

        delegate void ExportManagerDoneEventHandler();

        #region "Animation"

        event EnableDisableAnimationEventHandler EnableDisableAnimation;
        /// <summary>
        /// Target of the EnableDisableAnimation event. Visible and Enabled always move together,
        /// and Refresh repaints the picture box immediately rather than waiting for the next paint
        /// message.
        /// </summary>
        private void OnEnableDisableAnimation(PictureBox pictureBox, bool enable)
        {
            pictureBox.Enabled = enable;
            pictureBox.Visible = enable;
            pictureBox.Refresh();
        }

        /// <summary>
        /// Can be called from the worker thread: Invoke runs the event's handler on the UI thread
        /// and blocks until it returns. This depends on the constructor having hooked
        /// OnEnableDisableAnimation to the event.
        /// </summary>
        private void SetProcessingAnimationDisplay(bool showAnimation)
        {
            object[] arguments = { PictureBox1, showAnimation };
            this.Invoke(new EnableDisableAnimationEventHandler(EnableDisableAnimation), arguments);
        }

        delegate void EnableDisableAnimationEventHandler(PictureBox pictureBox, bool enable);

        #endregion //Animation

        #endregion

        #region "Controls"

        /// <summary>
        /// In the code here it is reached only through Invoke from ClearMessages, so the list is
        /// always changed on the UI thread.
        /// </summary>
        private void ClearList(ListView listView)
        {
            listView.Items.Clear();
        }

        /// <summary>
        /// Clears the activity list from any thread by marshalling ClearList onto the UI thread.
        /// Invoke does not return until the clear has finished.
        /// </summary>
        private void ClearMessages()
        {
            object[] arguments = { usrActivityMessages1.lvwActivityMessages };
            this.Invoke(new ClearListEventHandler(ClearList), arguments);
        }

        private void ClearTextBox(TextBox textBox)
        {
            textBox.Text = string.Empty;
        }

        /// <summary>
        /// The single-case text box on the upload control is cleared the same way, through Invoke,
        /// so a worker thread can call this too.
        /// </summary>
        private void ClearSingleCaseTextBox()
        {
            object[] arguments = { usrSecureFTPUpload1.CaseNumberTextBox };
            this.Invoke(new ClearTextBoxEventHandler(ClearTextBox), arguments);
        }

        private delegate void ClearListEventHandler(ListView listView);
        private delegate void ClearTextBoxEventHandler(TextBox textBox);

        #endregion //Controls

        #region "Helpers"

        /// <summary>
        /// Creates the log, export, generic-source and destination folders when they are absent.
        /// Directory.CreateDirectory also creates missing parent folders. An empty path throws
        /// ArgumentException, which SaveConfigSettings logs and DoStart turns into a failed start.
        /// </summary>
        private void CreateSystemFolders()
        {
            if (!Directory.Exists(Settings.Default.LogPath))
            {
                Directory.CreateDirectory(Settings.Default.LogPath);
            }
            if (!Directory.Exists(usrConfiguration1.ExportPath))
            {
                Directory.CreateDirectory(usrConfiguration1.ExportPath);
            }
            if (!Directory.Exists(usrConfiguration1.ZALVEROGenericSourcePath))
            {
                Directory.CreateDirectory(usrConfiguration1.ZALVEROGenericSourcePath);
            }
            if (!Directory.Exists(usrConfiguration1.DestinationPath))
            {
                Directory.CreateDirectory(usrConfiguration1.DestinationPath);
            }
        }

        /// <summary>
        /// Inclusive on both ends: a checkDate equal to startDate or endDate returns true, and one
        /// tick past endDate returns false.
        /// </summary>
        private static bool IsDateBetween(DateTime startDate, DateTime endDate, DateTime checkDate)
        {
            return checkDate.CompareTo(startDate) >= 0 && !(checkDate.CompareTo(endDate) > 0);
        }

        /// <summary>
        /// Pauses for up to milliSeconds while pumping UI messages with Application.DoEvents, so
        /// the window keeps painting and answering clicks. It ends early as soon as
        /// m_pollingEnabled is false. That is why frmContainer_Load sets the flag before
        /// Wait(5000), and why DoStop cuts a pending wait short.
        /// </summary>
        private void Wait(double milliSeconds)
        {
            DateTime waitUntil = DateTime.Now.AddMilliseconds(milliSeconds);
            this.LogMessages(TraceEventType.Verbose, "Next poll cycle will begin " + waitUntil.ToString());

            // counter only adds an extra 1 ms sleep: each pass sleeps 1 ms and every tenth pass
            // sleeps 2 ms. Resetting it to 0 keeps it small.
            long counter = 0;
            while (DateTime.Now < waitUntil)
            {
                counter++;

                // stop waiting if polling has been turned off
                if (!m_pollingEnabled)
                {
                    break;
                }

                Thread.Sleep(1);
                Application.DoEvents();

                if (counter % 10 == 0)
                {
                    counter = 0;
                    Thread.Sleep(1);
                }
            }
        }

        /// <summary>
        /// Writes fileData with FileMode.Create, which replaces any existing file. Whenever the
        /// method returns the result is true, because any I/O failure throws out of it rather than
        /// giving false.
        /// </summary>
        private static bool CreateFile(string fullFileName, string fileData)
        {
            bool retVal = false;

            using (StreamWriter streamWriterObject = new StreamWriter(new FileStream(fullFileName, FileMode.Create)))
            {
                streamWriterObject.Write(fileData);
                retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// Date-only form: returns midnight of the given yyyyMMdd date.
        /// </summary>
        private static DateTime GetTimestamp(string zalveroDate)
        {
            return GetTimestamp(zalveroDate, "0000");
        }

        /// <summary>
        /// Reads fixed positions: the date as yyyyMMdd and the time as HHmm with optional ss. Time
        /// 1430 gives 14:30:00, and 143015 gives 14:30:15. A blank date returns DateTime.MinValue
        /// and a blank time counts as 0000. Text that is too short or not numeric throws from
        /// Substring or Int32.Parse, and null throws on Trim.
        /// </summary>
        private static DateTime GetTimestamp(string zalveroDate, string zalveroTime)
        {
            if (string.IsNullOrEmpty(zalveroTime.Trim()))
            {
                zalveroTime = "0000";
            }

            if (string.IsNullOrEmpty(zalveroDate.Trim()))
            {
                return new DateTime();
            }

            int year = Int32.Parse(zalveroDate.Substring(0, 4));
            int month = Int32.Parse(zalveroDate.Substring(4, 2));
            int day = Int32.Parse(zalveroDate.Substring(6, 2));
            int hour = Int32.Parse(zalveroTime.Substring(0, 2));
            int minute = Int32.Parse(zalveroTime.Substring(2, 2));
            int second = 0;
            if (zalveroTime.Length >= 6)
            {
                second = Int32.Parse(zalveroTime.Substring(4, 2));
            }

            return new DateTime(year, month, day, hour, minute, second);
        }

        /// <summary>
        /// Maps the stored span keyword to a window length. MONTH and YEAR are fixed at 30 and 365
        /// days, not calendar months or years. Any other value, including null or empty, falls to
        /// one day, which matches the DAY default shown by LoadConfigSettings.
        /// </summary>
        private static TimeSpan GetTimeSpan(string caseTimeSpan)
        {
            TimeSpan timeSpan;

            switch (caseTimeSpan)
            {
                case "DAY":
                    timeSpan = TimeSpan.FromDays(1);
                    break;
                case "WEEK":
                    timeSpan = TimeSpan.FromDays(7);
                    break;
                case "MONTH":
                    timeSpan = TimeSpan.FromDays(30);
                    break;
                case "YEAR":
                    timeSpan = TimeSpan.FromDays(365);
                    break;
                default:
                    timeSpan = TimeSpan.FromDays(1);
                    break;
            }

            return timeSpan;
        }

        /// <summary>
        /// Guid.ToString() gives 36 characters including four dashes; removing the dashes leaves 32
        /// hexadecimal digits.
        /// </summary>
        private static string GetGuidWithoutDashes()
        {
            return Guid.NewGuid().ToString().Replace("-", "");
        }

        /// <summary>
        /// Inclusive on both ends: for the range 1 to 5, both 1 and 5 return true and 6 returns
        /// false.
        /// </summary>
        private static bool IsNumberBetween(int startValue, int endValue, int checkValue)
        {
            return checkValue.CompareTo(startValue) >= 0 && !(checkValue.CompareTo(endValue) > 0);
        }

        #endregion //Helpers

        #region "Logging"

        /// <summary>
        /// This overload passes no submission ID, so an Error logged through it never reaches
        /// LogErrorToDB.
        /// </summary>
        private void LogMessages(TraceEventType traceType, string message)
        {
            this.LogMessages(traceType, message, string.Empty);
        }

        /// <summary>
        /// Sends one message to up to four sinks: the error file, the activity list, ZalveroSys.log
        /// and the daily local log. Every write goes through Invoke, so a worker thread can call
        /// this. The empty catch swallows every failure, including a null m_localTraceWriter before
        /// InitializeLocalClasses or after DisposeLocalClasses, so logging never throws to its
        /// caller.
        /// </summary>
        private void LogMessages(TraceEventType traceType, string message, string submissionID)
        {
            try
            {
                // Warning, Error and Critical always go to a daily error file in
                // m_localLogFilePath named with today's yyyyMMdd. This happens whatever the user's
                // logging switches say.
                if (traceType == TraceEventType.Critical || traceType == TraceEventType.Error || traceType == TraceEventType.Warning)
                {
                    string errorFileName = "Coplink_ErrorLog_" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
                    object[] arguments = { traceType, message, m_localLogFilePath, errorFileName };
                    Invoke(new WriteToLogFileEventHandler(m_localTraceWriter.WriteToLogFile), arguments);

                    // if this is an error, log the error to the SUBMISSIONS table
                    if (traceType == TraceEventType.Error && !string.IsNullOrEmpty(submissionID))
                    {
                        LogErrorToDB(submissionID, 0, message);
                    }
                }

                // Each sink below is independent, so one message can appear in the list,
                // ZalveroSys.log and the daily local log at once.
                if (usrConfiguration1.ActivityMessagesOnOff)
                {
                    object[] arguments = { usrActivityMessages1.lvwActivityMessages, traceType, message };
                    this.Invoke(new WriteToListEventHandler(m_localTraceWriter.WriteToList), arguments);
                }

                // Written only when the user's log-to-file option is on. The target folder is the
                // Disk array value read in InitializeLocalVariables.
                if (usrConfiguration1.LogToFileOnOff)
                {
                    object[] arguments = { traceType, message, m_logFilePath, m_logFileName };
                    this.Invoke(new WriteToLogFileEventHandler(m_localTraceWriter.WriteToLogFile), arguments);
                }

                // Controlled by the application setting, not by the configuration window, so this
                // log can stay on while both user switches are off.
                if (Settings.Default.EnableLocalLogging)
                {
                    string localLogFileName = "Coplink_Log_" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
                    object[] arguments = { traceType, message, m_localLogFilePath, localLogFileName };
                    this.Invoke(new WriteToLogFileEventHandler(m_localTraceWriter.WriteToLogFile), arguments);
                }
            }
            catch
            {
            }
        }

        private delegate void WriteToListEventHandler(ListView listView, TraceEventType messageType, string messageText);
        private delegate void WriteToLogFileEventHandler(TraceEventType messageType, string messageText, string logFilePath, string m_logFileName);

        #endregion //Logging

        #region "CompleteForFTP"

        /// <summary>
        /// Callback for a finished conversion. The recorded name drops the extension, and
        /// OnSecureFTPZipUploadProgress later treats that part as the submission ID. For example,
        /// case C-1 with file S9.xml becomes the entry C-1|S9, and its status updates go to S9.
        /// </summary>
        private void OnXmlConversionCompleteForFTP(string caseNumber, string fileName)
        {
            Thread.Sleep(1);
            Application.DoEvents();

            if (usrConfiguration1.DeliveryMethod == DeliveryMethodType.Migration && !string.IsNullOrEmpty(m_zipFileName))
            {
                // add to the arraylist to ensure the file gets added to the zip file
                m_zipFileContents.Add(caseNumber + "|" + Path.GetFileNameWithoutExtension(fileName));
            }
            else
            {
                usrSecureFTPUpload1.UploadXMLFile(caseNumber, fileName);
            }
        }

        #endregion //CompleteForFTP

        #region "XmlConversionError"

        /// <summary>
        /// Callback for a failed conversion. It puts the case number in front of the message, marks
        /// the submission Failed, then logs an Error carrying the submission ID, so LogErrorToDB
        /// also receives it.
        /// </summary>
        private void OnXmlConversionError(string caseNumber, string submissionId, string errorMessage)
        {
            Thread.Sleep(1);
            Application.DoEvents();

            errorMessage = "Error in conversion of case " + caseNumber + ".  " + errorMessage;
            UpdateSubmissionStatus(submissionId, SubmissionStatus.Failed);
            LogMessages(TraceEventType.Error, errorMessage, submissionId);
        }

        /// <summary>
        /// Called by ExportCase before each conversion to copy DeleteTempFiles to the upload
        /// control. m_xmlConversion.DeleteFiles, by contrast, is set only once, in
        /// frmContainer_Load.
        /// </summary>
        private void SetXMLConversionProperties()
        {
            usrSecureFTPUpload1.DeleteFiles = m_zalveroSettings.DeleteTempFiles;
        }

        #endregion //XmlConversionError

        #region "ExportManagerBackgroundThread"

        /// <summary>
        /// Runs on a thread-pool thread, so ProcessSubmission and anything it calls must reach
        /// controls through Invoke, as LogMessages, ClearMessages and SetProcessingAnimationDisplay
        /// do.
        /// </summary>
        private void exportManagerBackgroundThread_DoWork(object sender, DoWorkEventArgs e)
        {
            ProcessSubmission(m_caseNumber);
        }

        /// <summary>
        /// DoStart creates the worker on the UI thread, so BackgroundWorker raises this on the UI
        /// thread and OnExportManagerDone can change labels directly. DoStop detaches this handler,
        /// so a run the user stopped does not reach OnExportManagerDone.
        /// </summary>
        private void exportManagerBackgroundThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.ExportManagerDone();
        }

        #endregion //ExportManagerBackgroundThread

        #region "Configuration Settings"

        /// <summary>
        /// Copies m_zalveroSettings into the configuration control. It runs at load and each time
        /// the Configuration window is opened, so the control shows the saved values. Blank
        /// historical from-dates appear as the department's IBRbegin date and blank spans as DAY.
        /// SaveConfigSettings does the reverse copy.
        /// </summary>
        private void LoadConfigSettings()
        {
            //Set general settings
            usrConfiguration1.StartTime = m_zalveroSettings.StartTime;
            usrConfiguration1.EndTime = m_zalveroSettings.EndTime;
            usrConfiguration1.PollingInterval = m_zalveroSettings.PollingInterval;
            usrConfiguration1.SubmissionByTimePeriod = m_zalveroSettings.SubmissionByTimePeriod;
            usrConfiguration1.DurationDays = m_zalveroSettings.DurationDays;
            usrConfiguration1.SubmissionByApproval = m_zalveroSettings.SubmissionByApproval;
            usrConfiguration1.ActivityMessagesOnOff = m_zalveroSettings.DisplayActivityMessages;
            usrConfiguration1.LogToFileOnOff = m_zalveroSettings.SaveToLogFile;
            usrConfiguration1.DeleteFilesOnOff = m_zalveroSettings.DeleteTempFiles;

            // The folder paths come from the application settings rather than m_zalveroSettings,
            // and SaveConfigSettings does not write them back.
            usrConfiguration1.ExportPath = Settings.Default.ExportPath;
            usrConfiguration1.ZALVEROGenericSourcePath = Settings.Default.ZALVEROGenericSource;
            usrConfiguration1.DestinationPath = Settings.Default.DestinationPath;

            //Set FTP settings
            usrConfiguration1.HostName = m_zalveroSettings.HostName;
            usrConfiguration1.PortNumber = m_zalveroSettings.PortNumber;
            usrConfiguration1.Username = m_zalveroSettings.Username;
            usrConfiguration1.Password = m_zalveroSettings.Password;
            // SetupSecureFTP reads m_zalveroSettings, not the control, so it can run before the
            // rest of the control's fields are filled in.
            this.SetupSecureFTP();

            //Set delivery method
            usrConfiguration1.DeliveryMethod = m_zalveroSettings.DeliveryMethod;

            #region "Historical Case Options"

            usrConfiguration1.HistoricalIncidentActivated = m_zalveroSettings.HistoricalIncidentActivated;
            if (string.IsNullOrEmpty(m_zalveroSettings.IncidentFromDate))
            {
                usrConfiguration1.HistoricalIncidentFromDate = m_zalveroSettings.Depart.IBRbegin; //Display IBR Begin Date
            }
            else
            {
                usrConfiguration1.HistoricalIncidentFromDate = m_zalveroSettings.IncidentFromDate;
            }
            if (string.IsNullOrEmpty(m_zalveroSettings.IncidentTimeSpan))
            {
                usrConfiguration1.HistoricalIncidentTimeSpan = "DAY"; //Default to one day
            }
            else
            {
                usrConfiguration1.HistoricalIncidentTimeSpan = m_zalveroSettings.IncidentTimeSpan;
            }

            usrConfiguration1.HistoricalArrestActivated = m_zalveroSettings.HistoricalArrestActivated;
            if (string.IsNullOrEmpty(m_zalveroSettings.ArrestFromDate))
            {
                usrConfiguration1.HistoricalArrestFromDate = m_zalveroSettings.Depart.IBRbegin; //Display IBR Begin Date
            }
            else
            {
                usrConfiguration1.HistoricalArrestFromDate = m_zalveroSettings.ArrestFromDate;
            }
            if (string.IsNullOrEmpty(m_zalveroSettings.ArrestTimeSpan))
            {
                usrConfiguration1.HistoricalArrestTimeSpan = "DAY"; //Default to one day
            }
            else
            {
                usrConfiguration1.HistoricalArrestTimeSpan = m_zalveroSettings.ArrestTimeSpan;
            }

            usrConfiguration1.HistoricalWarrantActivated = m_zalveroSettings.HistoricalWarrantActivated;
            if (string.IsNullOrEmpty(m_zalveroSettings.WarrantFromDate))
            {
                usrConfiguration1.HistoricalWarrantFromDate = m_zalveroSettings.Depart.IBRbegin; //Display IBR Begin Date
            }
            else
            {
                usrConfiguration1.HistoricalWarrantFromDate = m_zalveroSettings.WarrantFromDate;
            }
            if (string.IsNullOrEmpty(m_zalveroSettings.WarrantTimeSpan))
            {
                usrConfiguration1.HistoricalWarrantTimeSpan = "DAY"; //Default to one day
            }
            else
            {
                usrConfiguration1.HistoricalWarrantTimeSpan = m_zalveroSettings.WarrantTimeSpan;
            }

            usrConfiguration1.HistoricalCitationActivated = m_zalveroSettings.HistoricalCitationActivated;
            if (string.IsNullOrEmpty(m_zalveroSettings.CitationFromDate))
            {
                usrConfiguration1.HistoricalCitationFromDate = m_zalveroSettings.Depart.IBRbegin; //Display IBR Begin Date
            }
            else
            {
                usrConfiguration1.HistoricalCitationFromDate = m_zalveroSettings.CitationFromDate;
            }

            if (string.IsNullOrEmpty(m_zalveroSettings.CitationTimeSpan))
            {
                usrConfiguration1.HistoricalCitationTimeSpan = "DAY"; //Default to one day
            }
            else
            {
                usrConfiguration1.HistoricalCitationTimeSpan = m_zalveroSettings.CitationTimeSpan;
            }

            usrConfiguration1.HistoricalFieldInterviewActivated = m_zalveroSettings.HistoricalFieldInterviewActivated;
            if (string.IsNullOrEmpty(m_zalveroSettings.FieldInterviewFromDate))
            {
                usrConfiguration1.HistoricalFieldInterviewFromDate = m_zalveroSettings.Depart.IBRbegin; //Display IBR Begin Date
            }
            else
            {
                usrConfiguration1.HistoricalFieldInterviewFromDate = m_zalveroSettings.FieldInterviewFromDate;
            }
            if (string.IsNullOrEmpty(m_zalveroSettings.FieldInterviewTimeSpan))
            {
                usrConfiguration1.HistoricalFieldInterviewTimeSpan = "DAY"; //Default to one day
            }
            else
            {
                usrConfiguration1.HistoricalFieldInterviewTimeSpan = m_zalveroSettings.FieldInterviewTimeSpan;
            }

            usrConfiguration1.HistoricalRestrainingOrderActivated = m_zalveroSettings.HistoricalRestraintActivated;
            if (string.IsNullOrEmpty(m_zalveroSettings.RestraintFromDate))
            {
                usrConfiguration1.HistoricalRestrainingOrderFromDate = m_zalveroSettings.Depart.IBRbegin; //Display IBR Begin Date
            }
            else
            {
                usrConfiguration1.HistoricalRestrainingOrderFromDate = m_zalveroSettings.RestraintFromDate;
            }
            if (string.IsNullOrEmpty(m_zalveroSettings.RestraintTimeSpan))
            {
                usrConfiguration1.HistoricalRestrainingOrderTimeSpan = "DAY"; //Default to one day
            }
            else
            {
                usrConfiguration1.HistoricalRestrainingOrderTimeSpan = m_zalveroSettings.RestraintTimeSpan;
            }

            usrConfiguration1.HistoricalAccidentActivated = m_zalveroSettings.HistoricalAccidentActivated;
            if (string.IsNullOrEmpty(m_zalveroSettings.AccidentFromDate))
            {
                usrConfiguration1.HistoricalAccidentFromDate = m_zalveroSettings.Depart.IBRbegin; //Display IBR Begin Date
            }
            else
            {
                usrConfiguration1.HistoricalAccidentFromDate = m_zalveroSettings.AccidentFromDate;
            }
            if (string.IsNullOrEmpty(m_zalveroSettings.AccidentTimeSpan))
            {
                usrConfiguration1.HistoricalAccidentTimeSpan = "DAY"; //Default to one day
            }
            else
            {
                usrConfiguration1.HistoricalAccidentTimeSpan = m_zalveroSettings.AccidentTimeSpan;
            }

            // The control's HistoricalEndDate is filled from the stored HistoricalStartDate, and
            // SaveConfigSettings stores it back the same way. FlagHistoricalCasesForSubmission
            // later parses the control value as an integer, so only an all-digit value passes
            // there.
            if (string.IsNullOrEmpty(m_zalveroSettings.HistoricalStartDate))
            {
                //Default to today.
                usrConfiguration1.HistoricalEndDate = DateTime.Today.ToShortDateString();
            }
            else
            {
                usrConfiguration1.HistoricalEndDate = m_zalveroSettings.HistoricalStartDate;
            }

            #endregion //Historical Case Options

        }

        /// <summary>
        /// Handles the control's ConfigurationSettingsChanged event. Folders are created first, so
        /// a bad path throws before any setting changes and nothing is saved; that exception is
        /// only logged. After Save, SetupSecureFTP pushes the new host and credentials to the
        /// upload control.
        /// </summary>
        private void SaveConfigSettings(object sender, EventArgs e)
        {
            try
            {
                CreateSystemFolders();

                //Set general settings
                m_zalveroSettings.StartTime = usrConfiguration1.StartTime;
                m_zalveroSettings.EndTime = usrConfiguration1.EndTime;
                m_zalveroSettings.PollingInterval = usrConfiguration1.PollingInterval;
                m_zalveroSettings.SubmissionByTimePeriod = usrConfiguration1.SubmissionByTimePeriod;
                m_zalveroSettings.DurationDays = usrConfiguration1.DurationDays;
                m_zalveroSettings.SubmissionByApproval = usrConfiguration1.SubmissionByApproval;
                m_zalveroSettings.DisplayActivityMessages = usrConfiguration1.ActivityMessagesOnOff;
                m_zalveroSettings.SaveToLogFile = usrConfiguration1.LogToFileOnOff;
                m_zalveroSettings.DeleteTempFiles = usrConfiguration1.DeleteFilesOnOff;

                //Set FTP settings
                m_zalveroSettings.HostName = usrConfiguration1.HostName;
                m_zalveroSettings.PortNumber = usrConfiguration1.PortNumber;
                m_zalveroSettings.Username = usrConfiguration1.Username;
                m_zalveroSettings.Password = usrConfiguration1.Password;

                //Set delivery method
                m_zalveroSettings.DeliveryMethod = usrConfiguration1.DeliveryMethod;

                #region "Historical Case Options"

                // From-dates are copied only when non-empty, so clearing one in the window keeps
                // the stored date. Spans are always copied, so a cleared span is stored empty,
                // shows as DAY on the next load and counts as one day in GetTimeSpan.
                m_zalveroSettings.HistoricalIncidentActivated = usrConfiguration1.HistoricalIncidentActivated;
                if (!string.IsNullOrEmpty(usrConfiguration1.HistoricalIncidentFromDate))
                {
                    m_zalveroSettings.IncidentFromDate = usrConfiguration1.HistoricalIncidentFromDate;
                }
                m_zalveroSettings.IncidentTimeSpan = usrConfiguration1.HistoricalIncidentTimeSpan;

                m_zalveroSettings.HistoricalArrestActivated = usrConfiguration1.HistoricalArrestActivated;
                if (!string.IsNullOrEmpty(usrConfiguration1.HistoricalArrestFromDate))
                {
                    m_zalveroSettings.ArrestFromDate = usrConfiguration1.HistoricalArrestFromDate;
                }
                m_zalveroSettings.ArrestTimeSpan = usrConfiguration1.HistoricalArrestTimeSpan;

                m_zalveroSettings.HistoricalWarrantActivated = usrConfiguration1.HistoricalWarrantActivated;
                if (!string.IsNullOrEmpty(usrConfiguration1.HistoricalWarrantFromDate))
                {
                    m_zalveroSettings.WarrantFromDate = usrConfiguration1.HistoricalWarrantFromDate;
                }
                m_zalveroSettings.WarrantTimeSpan = usrConfiguration1.HistoricalWarrantTimeSpan;

                m_zalveroSettings.HistoricalCitationActivated = usrConfiguration1.HistoricalCitationActivated;
                if (!string.IsNullOrEmpty(usrConfiguration1.HistoricalCitationFromDate))
                {
                    m_zalveroSettings.CitationFromDate = usrConfiguration1.HistoricalCitationFromDate;
                }
                m_zalveroSettings.CitationTimeSpan = usrConfiguration1.HistoricalCitationTimeSpan;

                m_zalveroSettings.HistoricalFieldInterviewActivated = usrConfiguration1.HistoricalFieldInterviewActivated;
                if (!string.IsNullOrEmpty(usrConfiguration1.HistoricalFieldInterviewFromDate))
                {
                    m_zalveroSettings.FieldInterviewFromDate = usrConfiguration1.HistoricalFieldInterviewFromDate;
                }
                m_zalveroSettings.FieldInterviewTimeSpan = usrConfiguration1.HistoricalFieldInterviewTimeSpan;

                m_zalveroSettings.HistoricalRestraintActivated = usrConfiguration1.HistoricalRestrainingOrderActivated;
                if (!string.IsNullOrEmpty(usrConfiguration1.HistoricalRestrainingOrderFromDate))
                {
                    m_zalveroSettings.RestraintFromDate = usrConfiguration1.HistoricalRestrainingOrderFromDate;
                }
                m_zalveroSettings.RestraintTimeSpan = usrConfiguration1.HistoricalRestrainingOrderTimeSpan;

                m_zalveroSettings.HistoricalAccidentActivated = usrConfiguration1.HistoricalAccidentActivated;
                if (!string.IsNullOrEmpty(usrConfiguration1.HistoricalAccidentFromDate))
                {
                    m_zalveroSettings.AccidentFromDate = usrConfiguration1.HistoricalAccidentFromDate;
                }
                m_zalveroSettings.AccidentTimeSpan = usrConfiguration1.HistoricalAccidentTimeSpan;

                // Stored as HistoricalStartDate. The FlagHistorical methods compare each advanced
                // from-date with this value to decide when a case type is finished.
                if (!string.IsNullOrEmpty(usrConfiguration1.HistoricalEndDate))
                {
                    m_zalveroSettings.HistoricalStartDate = usrConfiguration1.HistoricalEndDate;
                }
                #endregion //Historical Case Options

                m_zalveroSettings.Save();

                SetupSecureFTP();
            }
            catch (Exception ex)
            {
                this.LogMessages(TraceEventType.Error, ex.ToString());
            }
        }

        /// <summary>
        /// Pushes host, port and credentials from m_zalveroSettings to the upload control, plus the
        /// trimmed department ORI. ExportCase later replaces DepartmentORI per case with the result
        /// of GetDepartOri.
        /// </summary>
        private void SetupSecureFTP()
        {
            usrSecureFTPUpload1.HostName = m_zalveroSettings.HostName;
            usrSecureFTPUpload1.PortNumber = m_zalveroSettings.PortNumber;
            usrSecureFTPUpload1.UserName = m_zalveroSettings.Username;
            usrSecureFTPUpload1.Password = m_zalveroSettings.Password;
            usrSecureFTPUpload1.DepartmentORI = m_zalveroSettings.Depart.ORI.Trim();
        }

        #endregion //Configuration Settings

        #region "Submission Rules"

        /// <summary>
        /// Counts whole days only, because TimeSpan.Days truncates. With maxPendingDays 3, a
        /// submission 3 days 23 hours old returns false and one 4 days old returns true. A blank
        /// date parses to DateTime.MinValue and so looks very old.
        /// </summary>
        private static bool IsSubmissionOverMaxPendingDays(string submissionCreatedDate, string submissionCreatedTime, int maxPendingDays)
        {
            DateTime submissionDate = GetTimestamp(submissionCreatedDate, submissionCreatedTime);
            TimeSpan difference = DateTime.Now.Subtract(submissionDate);
            if (difference.Days > maxPendingDays)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Decides whether a case may be sent. Inserts and updates (0 and 1) must pass the user's
        /// timing rule, then the historical end-date check for Migration, then the exclusion check.
        /// Deletes (2) always pass, and any other transaction type returns false. With both timing
        /// options on, either condition is enough, e.g. an approved case whose period has not
        /// elapsed is still sent. With neither on, every case passes the timing rule.
        /// </summary>
        private bool CheckSubmissionRules(string caseNumber, string caseType, string transactionType)
        {
            bool caseOkToSubmit = false;

            switch (transactionType)
            {
                case "0":
                case "1":
                    // check user setting for time and approval rules
                    if (usrConfiguration1.SubmissionByTimePeriod && usrConfiguration1.SubmissionByApproval)
                    {
                        // The || short-circuits, so IsCaseApproved is not queried once the time
                        // period has already elapsed.
                        if ((HasTimePeriodElapsed(caseNumber, caseType)) || (IsCaseApproved(caseNumber, caseType)))
                        {
                            caseOkToSubmit = true;
                        }
                    }
                    else if (usrConfiguration1.SubmissionByTimePeriod && !usrConfiguration1.SubmissionByApproval)
                    {
                        caseOkToSubmit = (HasTimePeriodElapsed(caseNumber, caseType));
                    }
                    else if (!usrConfiguration1.SubmissionByTimePeriod && usrConfiguration1.SubmissionByApproval)
                    {
                        caseOkToSubmit = (IsCaseApproved(caseNumber, caseType));
                    }
                    else if (!usrConfiguration1.SubmissionByTimePeriod && !usrConfiguration1.SubmissionByApproval)
                    {
                        caseOkToSubmit = true;
                    }

                    if (caseOkToSubmit && usrConfiguration1.DeliveryMethod == Enums.DeliveryMethodType.Migration)
                    {
                        // if using migration delivery method, make sure case is prior to current historical end date
                        caseOkToSubmit = (this.IsCasePriorToHistoricalEndDate(caseNumber, caseType));
                    }

                    // Exclusion is checked last, so an excluded case is refused even when it is
                    // approved and inside the historical range.
                    if (caseOkToSubmit)
                    {
                        caseOkToSubmit = (!IsCaseExcluded(caseNumber, caseType));
                    }
                    break;
                case "2":
                    // always allow delete transactions
                    caseOkToSubmit = true;
                    break;
            }
            return caseOkToSubmit;
        }

        /// <summary>
        /// Only incidents and arrests are looked up for exclusion. Every other case type, including
        /// unknown values, is never excluded. caseType must be a numeric string, or Int32.Parse
        /// throws.
        /// </summary>
        private static bool IsCaseExcluded(string caseNumber, string caseType)
        {
            switch ((CaseType)Int32.Parse(caseType))
            {
                case Enums.CaseType.Incident:
                    return IsIncidentExcluded(caseNumber);
                case Enums.CaseType.Arrest:
                    return IsArrestExcluded(caseNumber);
                case Enums.CaseType.Warrant:
                    return false;
                case Enums.CaseType.Restraint:
                    return false;
                case Enums.CaseType.FieldInterview:
                    return false;
                case Enums.CaseType.Accident:
                    return false;
                case Enums.CaseType.Citation:
                    return false;
                default:
                    return false;
            }
        }

        /// <summary>
        /// A record is excluded when either flag trims to Y. If reading or trimming a field throws,
        /// for example because it is null, the catch returns false. The record then counts as not
        /// excluded even when the other flag is Y.
        /// </summary>
        private static bool IsIncidentRecordExcluded(recIncident recordObject)
        {
            try
            {
                if (recordObject.ExcludeFromDataShare.Trim() == "Y")
                {
                    return true;
                }

                if (recordObject.PrivateYN.Trim() == "Y")
                {
                    return true;
                }
            }
            catch
            {
                //Fields may not exist
                return false;
            }

            return false;
        }

        /// <summary>
        /// Applies the same two-flag rule and the same catch-as-not-excluded behaviour to arrest
        /// records.
        /// </summary>
        private static bool IsArrestRecordExcluded(recArrest recordObject)
        {
            try
            {

                if (recordObject.ExcludeFromDataShare.Trim() == "Y")
                {
                    return true;
                }

                if (recordObject.PrivateYN.Trim() == "Y")
                {
                    return true;
                }
            }
            catch
            {
                //Fields may not exist
                return false;
            }

            return false;
        }

        /// <summary>
        /// Only incidents, arrests and accidents are checked for approval. Warrants, restraining
        /// orders, field interviews and citations always count as approved, and an unknown type
        /// counts as not approved.
        /// </summary>
        private static bool IsCaseApproved(string caseNumber, string caseType)
        {
            switch ((CaseType)Int32.Parse(caseType))
            {
                case Enums.CaseType.Incident:
                    return IsIncidentApproved(caseNumber);
                case Enums.CaseType.Arrest:
                    return IsArrestApproved(caseNumber);
                case Enums.CaseType.Warrant:
                    return true;
                case Enums.CaseType.Restraint:
                    return true;
                case Enums.CaseType.FieldInterview:
                    return true;
                case Enums.CaseType.Accident:
                    return IsAccidentApproved(caseNumber);
                case Enums.CaseType.Citation:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// The CRASH table takes precedence: ACTRL is consulted only when no CRASH record exists. A
        /// case found in neither table is not approved.
        /// </summary>
        private static bool IsAccidentApproved(string caseNumber)
        {
            bool isApproved = false;

            // check the CRASH table
            if (CrashRecordExists(caseNumber))
            {
                isApproved = IsCrashApproved(caseNumber);
            }
            else if (ActrlRecordExists(caseNumber))
            {
                // check the ACTRL table
                isApproved = IsActrlApproved(caseNumber);
            }

            return isApproved;
        }

        /// <summary>
        /// Each of the seven known case types has its own check. An unknown type returns false, so
        /// under a time-only rule such a case is never sent.
        /// </summary>
        private bool HasTimePeriodElapsed(string caseNumber, string caseType)
        {
            switch ((CaseType)Int32.Parse(caseType))
            {
                case CaseType.Incident:
                    return (HasIncidentTimePeriodElapsed(caseNumber));
                case CaseType.Arrest:
                    return (HasArrestTimePeriodElapsed(caseNumber));
                case CaseType.Warrant:
                    return (HasWarrantTimePeriodElapsed(caseNumber));
                case CaseType.Citation:
                    return (HasCitationTimePeriodElapsed(caseNumber));
                case CaseType.FieldInterview:
                    return (HasFieldInterviewTimePeriodElapsed(caseNumber));
                case CaseType.Restraint:
                    return (HasRestrainingOrderTimePeriodElapsed(caseNumber));
                case CaseType.Accident:
                    return (HasAccidentTimePeriodElapsed(caseNumber));
                default:
                    return false;
            }
        }

        /// <summary>
        /// Uses the same CRASH-then-ACTRL order as IsAccidentApproved. A case found in neither
        /// table has not elapsed.
        /// </summary>
        private bool HasAccidentTimePeriodElapsed(string caseNumber)
        {
            bool timeElapsed = false;

            // check the CRASH table
            if (CrashRecordExists(caseNumber))
            {
                timeElapsed = HasCrashTimePeriodElapsed(caseNumber);
            }
            else if (ActrlRecordExists(caseNumber))
            {
                // check the ACTRL table
                timeElapsed = HasActrlTimePeriodElapsed(caseNumber);
            }

            return timeElapsed;
        }

        /// <summary>
        /// CheckSubmissionRules calls this only for the Migration delivery method. An unknown case
        /// type fails the check.
        /// </summary>
        private bool IsCasePriorToHistoricalEndDate(string caseNumber, string caseType)
        {
            switch ((CaseType)Int32.Parse(caseType))
            {
                case Enums.CaseType.Incident:
                    return IsIncidentPriorToHistoricalEndDate(caseNumber);
                case Enums.CaseType.Arrest:
                    return IsArrestPriorToHistoricalEndDate(caseNumber);
                case Enums.CaseType.Warrant:
                    return IsWarrantPriorToHistoricalEndDate(caseNumber);
                case Enums.CaseType.Citation:
                    return IsCitationPriorToHistoricalEndDate(caseNumber);
                case Enums.CaseType.FieldInterview:
                    return IsFieldInterviewPriorToHistoricalEndDate(caseNumber);
                case Enums.CaseType.Restraint:
                    return IsRestrainingOrderPriorToHistoricalEndDate(caseNumber);
                case Enums.CaseType.Accident:
                    return IsAccidentPriorToHistoricalEndDate(caseNumber);
                default:
                    return false;
            }
        }

        /// <summary>
        /// Uses the same CRASH-then-ACTRL order. A case found in neither table is not treated as
        /// prior to the end date.
        /// </summary>
        private bool IsAccidentPriorToHistoricalEndDate(string caseNumber)
        {
            bool isValid = false;

            // check the CRASH table
            if (CrashRecordExists(caseNumber))
            {
                isValid = IsCrashPriorToHistoricalEndDate(caseNumber);
            }
            else if (ActrlRecordExists(caseNumber))
            {
                // check the ACTRL table
                isValid = IsActrlPriorToHistoricalEndDate(caseNumber);
            }

            return isValid;
        }

        #region "Field Validations"

        /// <summary>
        /// The value is trimmed first, so " 1 " is valid; null input throws on Trim.
        /// </summary>
        private static bool IsTransactionTypeValid(string inputValue)
        {
            inputValue = inputValue.Trim();

            // This field can only be 0 (insert) or 1 (update) or 2 (delete)
            if (inputValue == "0" || inputValue == "1" || inputValue == "2")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Takes the missing-field list from CheckDepartFields. When the list is not empty, the
        /// submission is marked Failed and an Error carrying the submission ID is logged. For
        /// example, a blank ORI gives the reason "DEPART.ORI; ", trimmed to DEPART.ORI in the
        /// message.
        /// </summary>
        private bool CheckRequiredFields(string caseNumber, string submissionID)
        {
            bool retVal = true;
            string reason = "";
            string message = "";

            // check agency and source fields
            reason += CheckDepartFields();

            // if any fields are missing, log the message and error 
            if (!string.IsNullOrEmpty(reason))
            {
                // remove trailing ";"
                if (reason.EndsWith("; ")) reason = reason.Substring(0, reason.Length - 2);
                message = "Case number " + caseNumber + " could not be processed due to the following missing/invalid fields:  " + reason;
                UpdateSubmissionStatus(submissionID, SubmissionStatus.Failed);
                LogMessages(TraceEventType.Error, message, submissionID);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Returns the missing field names joined by "; ", with a trailing separator that
        /// CheckRequiredFields strips, or an empty string when nothing is missing. A null ORI
        /// throws on Trim rather than being reported.
        /// </summary>
        private string CheckDepartFields()
        {
            string value = "";
            string semicolon = "; ";

            // check values
            if (string.IsNullOrEmpty(m_zalveroSettings.Depart.ORI.Trim()))
            {
                if (value.Length > 0) value += semicolon;
                value += "DEPART.ORI";
            }

            if (value.Length > 0) value += semicolon;

            return value;
        }

        #endregion //Field Validations

        #endregion //Submission Rules

        #region "Mouse Events"

        /// <summary>
        /// MouseHover handler for the six navigation and service labels. The tooltip text is the
        /// label's Tag, which the designer sets on each of them. A blank Tag leaves any earlier
        /// tooltip in place.
        /// </summary>
        private void SetTooltip(object sender, EventArgs e)
        {
            Control control = (Control)sender;

            if (!String.IsNullOrEmpty(control.Tag.ToString().Trim()))
            {
                this.ToolTip.SetToolTip(control, control.Tag.ToString().Trim());
            }
        }

        private void MouseEnterLabel(object sender, EventArgs e)
        {
            this.SetLabelColor(sender, Color.WhiteSmoke);
        }

        private void MouseLeaveLabel(object sender, EventArgs e)
        {
            this.SetLabelColor(sender, Color.Blue);
        }

        /// <summary>
        /// Start and Stop change colour only while enabled, so a disabled service label keeps its
        /// disabled look on hover. The four navigation labels always change. Any other name is left
        /// alone.
        /// </summary>
        private void SetLabelColor(object sender, Color colorValue)
        {
            Label label = (Label)sender;

            switch (label.Name)
            {
                case "StartServiceLabel":
                case "StopServiceLabel":
                    if (label.Enabled) { label.ForeColor = colorValue; }
                    break;
                case "lblActivityMessages":
                case "lblConfiguration":
                case "lblSecureFTP":
                case "lblHelp":
                    label.ForeColor = colorValue;
                    break;
            }
        }

        #endregion //Mouse Events

        #region "Click Events"

        /// <summary>
        /// Passes the single-case box text on. Empty text starts a normal run; a case number starts
        /// a single-case run that stops itself when the worker completes.
        /// </summary>
        private void StartServiceLabel_Click(object sender, EventArgs e)
        {
            this.StartService(usrSecureFTPUpload1.CaseNumberTextBox.Text);
        }

        /// <summary>
        /// The text is ignored on the stop path; StartStop calls DoStop without it.
        /// </summary>
        private void StopServiceLabel_Click(object sender, EventArgs e)
        {
            this.StopService(usrSecureFTPUpload1.CaseNumberTextBox.Text);
        }

        /// <summary>
        /// The activity list needs no login, unlike Configuration and SecureFTP.
        /// </summary>
        private void lblActivityMessages_Click(object sender, EventArgs e)
        {
            usrActivityMessages1.Visible = true;
            usrConfiguration1.Visible = false;
            usrSecureFTPUpload1.Visible = false;
            pnlDescription.Visible = false;
        }

        /// <summary>
        /// Asks for a login only when none is held, then checks StateDataShareSettings after
        /// InitializeSecurity(m_userName, "S"). On success the settings are reloaded into the
        /// control before it is shown. On refusal or a cancelled login m_userName is empty, and the
        /// last block falls back to the description panel.
        /// </summary>
        private void lblConfiguration_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(m_userName))
            {
                using (Login login = new Login())
                {
                    login.ShowDialog();
                    m_userName = login.UserID;
                }
            }

            // valid username
            if (!string.IsNullOrEmpty(m_userName))
            {
                // restart login timer
                loginTimer.Enabled = true;

                // The designer sets loginTimer to 900000 ms, so about 15 minutes after it is
                // enabled loginTimer_Tick clears this login and hides the windows.
                m_zalveroSettings.InitializeSecurity(m_userName, "S");

                if (!String.IsNullOrEmpty(m_userName) && m_zalveroSettings.StateDataShareSettings)
                {
                    usrActivityMessages1.Visible = false;
                    this.LoadConfigSettings();
                    usrConfiguration1.Visible = true;
                    usrSecureFTPUpload1.Visible = false;
                    pnlDescription.Visible = false;
                }
                else
                {
                    m_userName = string.Empty;
                    MessageBox.Show("You do not have security to configure the State Data Share Settings.", "Authentication Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("You must login to access the Configuration window.", "Authentication Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Shared fallback for both failure branches above: with no user, every window is
            // hidden and only the description panel shows.
            if (String.IsNullOrEmpty(m_userName))
            {
                usrActivityMessages1.Visible = false;
                usrConfiguration1.Visible = false;
                usrSecureFTPUpload1.Visible = false;
                pnlDescription.Visible = true;
            }
        }

        /// <summary>
        /// Uses the same login and right check as lblConfiguration_Click, but shows the upload
        /// control and does not reload settings.
        /// </summary>
        private void lblSecureFTP_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(m_userName))
            {
                using (Login login = new Login())
                {
                    login.ShowDialog();
                    m_userName = login.UserID;
                }
            }

            // valid username
            if (!String.IsNullOrEmpty(m_userName))
            {
                // restart login timer
                loginTimer.Enabled = true;

                m_zalveroSettings.InitializeSecurity(m_userName, "S");

                if (!String.IsNullOrEmpty(m_userName) && m_zalveroSettings.StateDataShareSettings)
                {
                    usrActivityMessages1.Visible = false;
                    usrConfiguration1.Visible = false;
                    usrSecureFTPUpload1.Visible = true;
                    pnlDescription.Visible = false;
                }
                else
                {
                    m_userName = "";
                    MessageBox.Show("You do not have security to Initiate a DataShare Submission.", "Authentication Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("You must login to access the SecureFTP window.", "Authentication Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (String.IsNullOrEmpty(m_userName))
            {
                usrActivityMessages1.Visible = false;
                usrConfiguration1.Visible = false;
                usrSecureFTPUpload1.Visible = false;
                pnlDescription.Visible = true;
            }
        }

        /// <summary>
        /// Shows the description panel, which names what each navigation label opens.
        /// </summary>
        private void lblHelp_Click(object sender, EventArgs e)
        {
            usrActivityMessages1.Visible = false;
            usrConfiguration1.Visible = false;
            usrSecureFTPUpload1.Visible = false;
            pnlDescription.Visible = true;
        }

        #endregion //Click Events

        #region "Start/Stop Service"

        /// <summary>
        /// StartServiceLabel.Enabled doubles as the UI's running flag, so a call during an active
        /// run does nothing. The labels and the configuration control are switched before StartStop
        /// and switched back if the start fails, so configuration cannot be edited during a run.
        /// </summary>
        private void StartService(string caseNumber)
        {
            if (StartServiceLabel.Enabled)
            {
                usrConfiguration1.Enabled = false;
                StartServiceLabel.Enabled = false;
                StopServiceLabel.Enabled = true;

                if (!StartStop(true, caseNumber))
                {
                    usrConfiguration1.Enabled = true;
                    StartServiceLabel.Enabled = true;
                    StopServiceLabel.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Mirror of StartService, guarded by StopServiceLabel.Enabled. That label is enabled only
        /// after a successful start, which is what guarantees DoStop finds a worker to detach.
        /// </summary>
        private void StopService(string caseNumber)
        {
            if (StopServiceLabel.Enabled)
            {
                usrConfiguration1.Enabled = true;
                StartServiceLabel.Enabled = true;
                StopServiceLabel.Enabled = false;

                if (!StartStop(false, caseNumber))
                {
                    usrConfiguration1.Enabled = false;
                    StartServiceLabel.Enabled = false;
                    StopServiceLabel.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Routes to DoStart or DoStop; the case number is used only on the start path.
        /// </summary>
        private bool StartStop(bool managerStarted, string caseNumber)
        {
            bool retVal = false;

            if (managerStarted)
            {
                retVal = DoStart(caseNumber);
            }
            else
            {
                retVal = DoStop();
            }

            return retVal;
        }

        /// <summary>
        /// Starts a run: sets the shared flags, disables the upload tab, makes sure the folders
        /// exist and launches a new BackgroundWorker whose DoWork runs ProcessSubmission. Any
        /// exception undoes the flags, re-enables the tab and disposes the worker.
        /// </summary>
        private bool DoStart(string caseNumber)
        {
            bool bRetVal = false;

            try
            {
                m_startedOn = true;
                m_pollingEnabled = true;
                m_caseNumber = caseNumber;

                usrSecureFTPUpload1.tabSecureFTPUpload.Enabled = false;

                //Check system folders exist
                CreateSystemFolders();

                // A fresh worker is created for each run. DoStop detaches and disposes the
                // previous one, so handlers do not accumulate across runs.
                m_exportManagerBackgroundThread = new BackgroundWorker();
                m_exportManagerBackgroundThread.DoWork += new DoWorkEventHandler(exportManagerBackgroundThread_DoWork);
                m_exportManagerBackgroundThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(exportManagerBackgroundThread_RunWorkerCompleted);
                m_exportManagerBackgroundThread.WorkerSupportsCancellation = true;
                m_exportManagerBackgroundThread.WorkerReportsProgress = true;
                // RunWorkerAsync returns immediately; the work goes on in a pool thread after this
                // method has returned true.
                m_exportManagerBackgroundThread.RunWorkerAsync();

                this.LogMessages(TraceEventType.Information, "Service Enabled");

                bRetVal = true;
            }
            catch (Exception exception)
            {
                m_startedOn = false;
                m_pollingEnabled = false;
                m_caseNumber = string.Empty;
                usrSecureFTPUpload1.tabSecureFTPUpload.Enabled = true;
                if (m_exportManagerBackgroundThread != null)
                {
                    m_exportManagerBackgroundThread.DoWork -= new DoWorkEventHandler(exportManagerBackgroundThread_DoWork);
                    m_exportManagerBackgroundThread.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(exportManagerBackgroundThread_RunWorkerCompleted);
                    m_exportManagerBackgroundThread.Dispose();
                }

                this.LogMessages(TraceEventType.Error, exception.ToString());
                bRetVal = false;
            }
            // The status is reported whether or not the start succeeded, so a failed start shows
            // as Crashed.
            if (_interfacePoller != null)
            {
                if (bRetVal)
                {
                    _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Running);
                }
                else
                {
                    _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Crashed);
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Ends a run by clearing the flags, which lets Wait and the FlagHistorical methods stop
        /// early, then detaches and disposes the worker. If any step throws, the flags go back to
        /// running and the tab is disabled again, and StopService restores the labels.
        /// </summary>
        private bool DoStop()
        {
            bool bRetVal = false;

            try
            {
                m_startedOn = false;
                m_pollingEnabled = false;
                m_caseNumber = string.Empty;
                usrSecureFTPUpload1.tabSecureFTPUpload.Enabled = true;

                this.LogMessages(TraceEventType.Information, "Service Disabled");

                // clean up
                m_exportManagerBackgroundThread.DoWork -= new DoWorkEventHandler(exportManagerBackgroundThread_DoWork);
                m_exportManagerBackgroundThread.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(exportManagerBackgroundThread_RunWorkerCompleted);
                m_exportManagerBackgroundThread.Dispose();

                bRetVal = true;
            }
            catch (Exception exception)
            {
                m_startedOn = true;
                m_pollingEnabled = true;
                usrSecureFTPUpload1.tabSecureFTPUpload.Enabled = false;
                this.LogMessages(TraceEventType.Error, exception.ToString());
                bRetVal = false;
            }
            if (_interfacePoller != null)
            {
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Crashed);  //Stopped isn't an option.
            }
            return bRetVal;
        }

        #endregion //Start/Stop Service

        #region "Form Events"

        /// <summary>
        /// Runs only after frmContainer_FormClosing has let the close go ahead.
        /// </summary>
        private void frmContainer_FormClosed(object sender, FormClosedEventArgs e)
        {
            DisposeLocalClasses();
        }

        /// <summary>
        /// Closing is refused while a run is active, and a minimized window is restored first so
        /// the message is seen. Otherwise the user must confirm, unless
        /// usrConfiguration1.FormLoading is true, which lets an early failure in frmContainer_Load
        /// close the window without a question.
        /// </summary>
        private void frmContainer_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_startedOn)
            {
                MessageBox.Show("You must shut down the service before exiting.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                //Bring application to the front.
                if (this.WindowState == FormWindowState.Minimized)
                {
                    Show();
                    this.WindowState = FormWindowState.Normal;
                }

                e.Cancel = true;
            }
            else
            {
                if (!usrConfiguration1.FormLoading)
                {
                    if (MessageBox.Show("Closing this application will disable the " + Application.ProductName + " service, do you want to continue?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Reports Finalizing and drops the trace writer. After this, LogMessages fails inside its
        /// own catch and writes nothing.
        /// </summary>
        private void DisposeLocalClasses()
        {
            if (_interfacePoller != null)
            {
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Finalizing);
            }
            if (m_localTraceWriter != null)
            {
                m_localTraceWriter = null;
            }
        }

        /// <summary>
        /// The order of steps matters. The trace writer must exist before LogMessages, the log
        /// paths before any log write, and the configuration before the XSLT and conversion set-up
        /// read m_zalveroSettings. Any exception is logged, shown in a message box and closes the
        /// form.
        /// </summary>
        private void frmContainer_Load(object sender, EventArgs e)
        {
            string fileContents = string.Empty;

            usrConfiguration1.FormLoading = true; //prevents error on shutdown check.

            try
            {
                // Created first inside the try, so an exception from it closes the form through
                // the catch like any other start-up failure.
                var Foo = new SelsaNia.SelsaNia();
                InitializeLocalClasses();
                InitializePanels();
                InitializeUserControls();
                InitializeLocalVariables();
                LoadConfigSettings();

                m_startedOn = false;

                //Update the user interface.
                usrActivityMessages1.Visible = false;
                usrConfiguration1.Visible = false;
                usrSecureFTPUpload1.Visible = false;
                pnlDescription.Visible = true;
                PictureBox1.Enabled = false;
                PictureBox1.Visible = false;
                // The form is made visible inside Load so it is on screen before the XSLT set-up
                // and the optional five-second wait.
                this.Visible = true;

                // Cleared before the XSLT and conversion set-up, so a failure in those later steps
                // makes this.Close() in the catch ask for confirmation, and the user may keep the
                // window open.
                usrConfiguration1.FormLoading = false; //prevents error on shutdown check.

                // open file
                if (m_xsltFolder == string.Empty)
                {
                    // m_xsltFolder starts empty, so it becomes the folder of the XSLT rules file.
                    // The backslash added below means text following the token in the stylesheet
                    // joins onto a complete folder path.
                    m_xsltFolder = Path.GetDirectoryName(Path.GetFullPath(Settings.Default.XSLTRulesSource));
                }
                if (!m_xsltFolder.EndsWith("\\"))
                {
                    m_xsltFolder += "\\";
                }

                // read file
                using (StreamReader streamReaderObject = new StreamReader(new FileStream(Settings.Default.XSLTRulesSource, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    fileContents = streamReaderObject.ReadToEnd();
                }

                // add folder to file
                fileContents = fileContents.Replace(m_xsltFolderToken, m_xsltFolder);

                // configure xslt
                m_compiledXslt = new XslCompiledTransform();
                // XsltSettings(false, true) disables the document() function and enables embedded
                // script blocks. The XmlUrlResolver resolves the stylesheet's include and import
                // references.
                m_compiledXslt.Load(new XmlTextReader(new StringReader(fileContents)), new XsltSettings(false, true), new XmlUrlResolver());

                // configure xml conversion class
                m_xmlConversion = new ZalveroXmlConversion();
                m_xmlConversion.CompleteForFTP += new ZalveroXmlConversion.CompleteForFTPEventHandler(OnXmlConversionCompleteForFTP);
                m_xmlConversion.XmlConversionError += new ZalveroXmlConversion.XmlConversionErrorEventHandler(OnXmlConversionError);
                m_xmlConversion.XSDFile = Settings.Default.XSDSchemaSource;
                m_xmlConversion.XMLRulesFile = Settings.Default.XMLRulesSource;
                m_xmlConversion.CompiledXslt = m_compiledXslt;
                m_xmlConversion.ZALVEROGenericFilePath = Settings.Default.ZALVEROGenericSource;
                m_xmlConversion.CustomerXMLFilePath = Settings.Default.DestinationPath;
                m_xmlConversion.DeleteFiles = m_zalveroSettings.DeleteTempFiles;
                // Only the first seven characters of the ORI are used. An ORI shorter than seven
                // characters throws here, and the form closes through the catch.
                m_xmlConversion.AgencyORI = m_zalveroSettings.Depart.ORI.Substring(0, 7);

                // Holding Shift while the form loads suppresses the auto-start even when the
                // settings are complete.
                if (m_zalveroSettings.IsConfigured && (Control.ModifierKeys & Keys.Shift) == 0)
                {
                    //Auto-start the service.

                    //Mark as started.
                    m_pollingEnabled = true;

                    //"Wait" so that the UI interface has time to update.
                    this.LogMessages(TraceEventType.Verbose, "Waiting 5 seconds to begin ...");
                    // m_pollingEnabled was set just above because Wait ends at once when it is
                    // false. Without the flag there would be no pause before StartService.
                    Wait(5000);

                    //Start service.
                    StartService(string.Empty);
                }
            }
            catch (Exception ex)
            {
                this.LogMessages(TraceEventType.Error, ex.ToString());
                MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        private void InitializeLocalClasses()
        {
            m_localTraceWriter = new ZalveroTraceWriter();
        }

        /// <summary>
        /// Overrides the designer sizes at run time. Both panels dock left, so the description
        /// panel sits beside the 210-pixel options panel, and the picture box is stretched to the
        /// options panel's width.
        /// </summary>
        private void InitializePanels()
        {
            pnlOptions.Dock = DockStyle.Left;
            pnlOptions.Height = 450;
            pnlOptions.Width = 210;

            pnlDescription.Dock = DockStyle.Left;
            pnlDescription.Height = 450;
            pnlDescription.Width = 601;

            PictureBox1.Width = pnlOptions.Width;
        }

        /// <summary>
        /// All three content controls dock left at the same 598-pixel width. The click handlers
        /// show one of them, or the description panel, at a time.
        /// </summary>
        private void InitializeUserControls()
        {
            usrActivityMessages1.Dock = DockStyle.Left;
            usrActivityMessages1.Height = 449;
            usrActivityMessages1.Width = 598;

            usrConfiguration1.Dock = DockStyle.Left;
            usrConfiguration1.Height = 449;
            usrConfiguration1.Width = 598;

            usrSecureFTPUpload1.Dock = DockStyle.Left;
            usrSecureFTPUpload1.Height = 449;
            usrSecureFTPUpload1.Width = 598;
        }

        /// <summary>
        /// ZalveroSys.log is written to the folder held at element 15 of the Disk array. Local and
        /// error logs go to Settings.Default.LogPath.
        /// </summary>
        private void InitializeLocalVariables()
        {
            m_localLogFilePath = Settings.Default.LogPath;
            m_logFileName = "ZalveroSys.log";

            string zalveroDataDirectory = Settings.Default.RMSPath;
            if (!zalveroDataDirectory.EndsWith(@"\"))
                zalveroDataDirectory += @"\";

            // ZalveroDiskDat is disposed at the end of the block and only the extracted string is
            // kept. Convert.ToString turns a null element into an empty string, so an empty
            // element gives an empty path rather than an exception.
            using (ZalveroDiskDat diskdat = new ZalveroDiskDat(zalveroDataDirectory))
            {
                // Element 15 of the Disk array is read as the folder for ZalveroSys.log.
                Array Disk = diskdat.Disk;

                //Initialize the values.
                m_logFilePath = Convert.ToString(Disk.GetValue(15));

                if (Disk != null) { Disk = null; }
            }
        }

        /// <summary>
        /// Fires 900000 ms after the timer was enabled. It forgets the user, clears the single-case
        /// inputs, hides the windows and disables itself, so the next Configuration or SecureFTP
        /// click asks for a login again.
        /// </summary>
        private void loginTimer_Tick(object sender, EventArgs e)
        {
            m_userName = "";
            usrSecureFTPUpload1.CaseNumberTextBox.Text = string.Empty;
            usrSecureFTPUpload1.AddCheckBox.Checked = false;
            usrSecureFTPUpload1.UpdateCheckBox.Checked = false;
            usrSecureFTPUpload1.DeleteCheckBox.Checked = false;
            usrActivityMessages1.Visible = false;
            usrConfiguration1.Visible = false;
            usrSecureFTPUpload1.Visible = false;
            pnlDescription.Visible = true;
            loginTimer.Enabled = false;
        }

        #endregion //Form Events

        /// <summary>
        /// Writes the export to ExportPath plus submissionID + ".ZALVERO" by plain concatenation, so
        /// ExportPath must end with a separator. Conversion completion and errors come back through
        /// the m_xmlConversion events, not through this method.
        /// </summary>
        private void ExportCase(string caseNumber, string submissionID, string agencyCode)
        {
            RmsImportExportCase RMSImportExportCase = new RmsImportExportCaseClass();
            string p_ExportCaseString = "";
            short p_ExportMessageCode = 0;
            string p_ExportMessageText = "";
            string p_ExportFileName = "";

            string zalveroDataDirectory = Settings.Default.RMSPath;
            if (!zalveroDataDirectory.EndsWith(@"\"))
                zalveroDataDirectory += @"\";

            // The Start-type trace is written only for Refresh; the Information lines below are
            // written for every delivery method.
            if (usrConfiguration1.DeliveryMethod == Enums.DeliveryMethodType.Refresh)
            {
                // only log this for Refreshes
                this.LogMessages(TraceEventType.Start, "Processing case " + caseNumber);
            }
            Thread.Sleep(1);
            Application.DoEvents();
            try
            {
                using (ZalveroDiskDat diskdat = new ZalveroDiskDat(zalveroDataDirectory))
                {
                    Array Disk = diskdat.Disk;
                    // The export file is named after the submission ID, so an earlier export for
                    // the same ID is deleted and replaced.
                    p_ExportFileName = submissionID + ".ZALVERO";

                    // Delete the file if it exists already
                    if (File.Exists(usrConfiguration1.ExportPath + p_ExportFileName))
                    {
                        File.Delete(usrConfiguration1.ExportPath + p_ExportFileName);
                    }
                    this.LogMessages(TraceEventType.Information, "Exporting case " + caseNumber);
                    // An empty agency code is derived from the case number. That gives a value
                    // only for central databases and case numbers of the expected shape.
                    if (string.IsNullOrEmpty(agencyCode))
                    {
                        agencyCode = GetAgencyCodeFromCaseNumber(caseNumber);
                    }
                    RMSImportExportCase.InitilizeAppSettings(ref Disk, "RMS", false, false, false, "", true);
                    string p_ExportSubmissionID = "";
                    // On success the exported text comes back in p_ExportCaseString. On failure
                    // p_ExportMessageText holds the reason and is thrown below, so the catch logs
                    // it with the submission ID. m_submissionType is passed as the short 11.
                    if (RMSImportExportCase.ExportRMSCaseForDataShare(caseNumber,
                                                                      ref p_ExportCaseString,
                                                                      ref p_ExportMessageCode,
                                                                      ref p_ExportMessageText,
                                                                      ref agencyCode,
                                                                      false,
                                                                      Convert.ToInt16(m_submissionType),
                                                                      ref p_ExportSubmissionID))
                    {
                        Thread.Sleep(1);
                        Application.DoEvents();

                        // Create file from the export
                        CreateFile(usrConfiguration1.ExportPath + p_ExportFileName, p_ExportCaseString);

                        // Store the departments ORI
                        this.usrSecureFTPUpload1.DepartmentORI = GetDepartOri(agencyCode, "P");
                        // The per-agency ORI replaces the one set in frmContainer_Load, so the
                        // upload and the conversion both use the case's own agency. It must have
                        // at least seven characters.
                        m_xmlConversion.AgencyORI = usrSecureFTPUpload1.DepartmentORI.Substring(0, 7);

                        this.LogMessages(TraceEventType.Information, "Case number " + caseNumber + " has been successfully exported to " +
                                         usrConfiguration1.ExportPath + p_ExportFileName);

                        // The submission is marked Processing only after the export file exists.
                        // The later statuses come from the conversion and upload callbacks.
                        UpdateSubmissionStatus(submissionID, SubmissionStatus.Processing);
                        Thread.Sleep(1);
                        Application.DoEvents();

                        // Do conversion
                        this.LogMessages(TraceEventType.Information, "Converting file " +
                                        usrConfiguration1.ExportPath + p_ExportFileName +
                                        " to " +
                                        usrConfiguration1.DestinationPath +
                                        Path.GetFileNameWithoutExtension(p_ExportFileName) +
                                        ".xml");

                        // Runs before DoConversion so the upload control's delete flag matches the
                        // current setting.
                        SetXMLConversionProperties();
                        m_xmlConversion.DoConversion(caseNumber, usrConfiguration1.ExportPath + p_ExportFileName, agencyCode);

                        if (Disk != null)
                        {
                            Disk = null;
                        }
                    }
                    else
                    {
                        if (Disk != null)
                        {
                            Disk = null;
                        }
                        throw new Exception(p_ExportMessageText);
                    }
                }
            }
            catch (Exception exception)
            {
                // Every failure is logged with the submission ID. Only a message beginning with
                // "You do not have access" marks the submission Failed here; other export failures
                // leave the status as it was.
                this.LogMessages(TraceEventType.Error, exception.ToString(), submissionID);
                if (exception.Message.StartsWith("You do not have access"))
                {
                    UpdateSubmissionStatus(submissionID, SubmissionStatus.Failed);
                }
            }

            Thread.Sleep(1);
            Application.DoEvents();

            if (RMSImportExportCase != null)
            {
                RMSImportExportCase = null;
            }
        }

        /// <summary>
        /// Used only when Depart.CentralPoliceDBYN is Y. If the third character is not a dash and
        /// the first dash is past position 3, the text from position 2 up to that dash is taken.
        /// For example, 24ABC-001 gives ABC, 24-0001 gives empty and 24A-1 gives empty. A case
        /// number shorter than three characters throws in Substring.
        /// </summary>
        private string GetAgencyCodeFromCaseNumber(string caseNumber)
        {
            int dashPosition;
            string agencyCode = string.Empty;
            if (m_zalveroSettings.Depart.CentralPoliceDBYN == "Y")
            {
                if (caseNumber.Substring(2, 1) != "-")
                {
                    // search for dash as position can vary depending on agency code length
                    dashPosition = caseNumber.IndexOf("-");
                    if (dashPosition > 3)
                    {
                        agencyCode = caseNumber.Substring(2, dashPosition - 2);
                    }
                }
            }
            return agencyCode;
        }

        /// <summary>
        /// Starts from this department's ORI. With a central database it asks _LookupManager for
        /// the agency's ORI of kind pOrF and uses it when non-empty. That lookup needs
        /// _LookupManager, which exists only when the constructor's executable check passed.
        /// </summary>
        private string GetDepartOri(string agencyCode, string pOrF)
        {
            // default to this department
            string DepartOri = m_zalveroSettings.Depart.ORI;
            if (m_zalveroSettings.Depart.CentralPoliceDBYN == "Y")
            {
                // query real depart.ori for the dept.ori settings of this agency
                string orifromdatabase = _LookupManager.GetDepartAgencyOri(agencyCode, pOrF);
                if (!string.IsNullOrEmpty(orifromdatabase))
                {
                    DepartOri = orifromdatabase;
                }
            }
            return DepartOri;
        }

        /// <summary>
        /// Returns true as soon as any of the seven historical types is activated. It reads the
        /// saved settings, not the configuration window.
        /// </summary>
        private bool IsAnyHistoricalCaseActivated()
        {
            if (m_zalveroSettings.HistoricalIncidentActivated)
            {
                return true;
            }
            if (m_zalveroSettings.HistoricalArrestActivated)
            {
                return true;
            }
            if (m_zalveroSettings.HistoricalWarrantActivated)
            {
                return true;
            }
            if (m_zalveroSettings.HistoricalCitationActivated)
            {
                return true;
            }
            if (m_zalveroSettings.HistoricalFieldInterviewActivated)
            {
                return true;
            }
            if (m_zalveroSettings.HistoricalRestraintActivated)
            {
                return true;
            }
            if (m_zalveroSettings.HistoricalAccidentActivated)
            {
                return true;
            }
            return false;
        }

        /*
         * upload complete file if:
         * send complete file option set to true
         */

        private void UploadCompleteFile()
        {
            // bool.TryParse accepts only true or false, in any case. Any other text, including
            // empty, leaves sendCompleteFile false, and nothing is uploaded.
            try
            {
                bool sendCompleteFile = false;
                bool.TryParse(Settings.Default.SendCompletedFile, out sendCompleteFile);
                if (sendCompleteFile)
                {
                    // set complete file path
                    string completeFilePath = Settings.Default.DestinationPath + m_zalveroSettings.Depart.ORI.Trim() + "_HistoricalComplete.txt";

                    // create complete file
                    this.LogMessages(TraceEventType.Information, "Uploading " + completeFilePath + " file.");
                    // An existing marker file is reused. The file is deleted after the upload
                    // whatever the outcome, and a failed delete is ignored. UploadFileSFTP's
                    // result is read as success when empty and as error text otherwise.
                    if (!File.Exists(completeFilePath))
                    {
                        CreateFile(completeFilePath, m_zalveroSettings.Depart.ORI.Trim() + " Historical upload completed.");
                    }

                    // upload
                    string retVal = this.usrSecureFTPUpload1.UploadFileSFTP(completeFilePath);

                    // delete file
                    try
                    {
                        File.Delete(completeFilePath);
                    }
                    catch
                    {
                    }

                    // log upload status
                    if (!string.IsNullOrEmpty(retVal))
                    {
                        this.LogMessages(TraceEventType.Error, "Error uploading " + completeFilePath + ": " + retVal);
                    }
                    else
                    {
                        this.LogMessages(TraceEventType.Information, "File " + completeFilePath + " uploaded successfully.");
                    }
                }
            }
            catch (Exception ex)
            {
                this.LogMessages(TraceEventType.Error, ex.ToString());
            }
        }

        /// <summary>
        /// Processes one window per activated type in a fixed order, starting with incidents. Each
        /// type runs only while m_pollingEnabled stays true, so a stop between types leaves the
        /// rest for the next call. HistoricalEndDate must parse as an integer, or the whole pass
        /// throws before any type is processed.
        /// </summary>
        private void FlagHistoricalCasesForSubmission()
        {
            if (m_pollingEnabled)
            {
                if (!Int32.TryParse(usrConfiguration1.HistoricalEndDate.Trim(), out m_historicalEndDateValue))
                {
                    throw new Exception("Invalid Historical End Date");
                }

                FlagHistoricalIncidentsForSubmission();
                FlagHistoricalArrestsForSubmission();
                FlagHistoricalWarrantsForSubmission();
                FlagHistoricalCitationsForSubmission();
                FlagHistoricalFieldInterviewsForSubmission();
                FlagHistoricalOrdersForSubmission();
                FlagHistoricalAccidentsForSubmission();
            }
        }

        /// <summary>
        /// Builds a window from IncidentFromDate to IncidentFromDate plus the span and creates
        /// pending submissions for it. Only on success does it move IncidentFromDate to the window
        /// end in yyyyMMdd and save. With WEEK, a window starting on day D ends on D + 7, which
        /// becomes the next start. A false result changes nothing, so the same window is tried
        /// again on the next call.
        /// </summary>
        private void FlagHistoricalIncidentsForSubmission()
        {
            if (m_pollingEnabled && m_zalveroSettings.HistoricalIncidentActivated && !string.IsNullOrEmpty(m_zalveroSettings.IncidentFromDate))
            {
                TimeSpan caseTimeSpan = GetTimeSpan(m_zalveroSettings.IncidentTimeSpan);
                DateTime caseStart = Convert.ToDateTime(usrConfiguration1.SetYMD(m_zalveroSettings.IncidentFromDate));
                DateTime caseEnd = caseStart.Add(caseTimeSpan);
                if (CreatePendingIncidentSubmissions(caseStart, caseEnd))
                {
                    LogMessages(TraceEventType.Information, "Created pending submission records for Incidents from " + caseStart.ToShortDateString() + " - " + caseEnd.ToShortDateString());
                    m_zalveroSettings.IncidentFromDate = caseEnd.ToString("yyyyMMdd");
                    // yyyyMMdd values compare as integers in date order, because the year digits
                    // outrank the month and the month outranks the day. Once the advanced date
                    // reaches HistoricalStartDate the type is switched off. Both strings must be
                    // all digits or Convert.ToInt32 throws.
                    if (Convert.ToInt32(m_zalveroSettings.IncidentFromDate) >= Convert.ToInt32(m_zalveroSettings.HistoricalStartDate))
                    {
                        m_zalveroSettings.HistoricalIncidentActivated = false;
                    }
                    m_zalveroSettings.Save();
                }
            }
        }

        /// <summary>
        /// Same windowing as incidents, driven by the arrest from-date, span and activation flag.
        /// </summary>
        private void FlagHistoricalArrestsForSubmission()
        {
            if (m_pollingEnabled && m_zalveroSettings.HistoricalArrestActivated && !string.IsNullOrEmpty(m_zalveroSettings.ArrestFromDate))
            {
                TimeSpan caseTimeSpan = GetTimeSpan(m_zalveroSettings.ArrestTimeSpan);
                DateTime caseStart = Convert.ToDateTime(usrConfiguration1.SetYMD(m_zalveroSettings.ArrestFromDate));
                DateTime caseEnd = caseStart.Add(caseTimeSpan);
                if (CreatePendingArrestSubmissions(caseStart, caseEnd))
                {
                    LogMessages(TraceEventType.Information, "Created pending submission records for Arrests from " + caseStart.ToShortDateString() + " - " + caseEnd.ToShortDateString());
                    m_zalveroSettings.ArrestFromDate = caseEnd.ToString("yyyyMMdd");
                    if (Convert.ToInt32(m_zalveroSettings.ArrestFromDate) >= Convert.ToInt32(m_zalveroSettings.HistoricalStartDate))
                    {
                        m_zalveroSettings.HistoricalArrestActivated = false;
                    }
                    m_zalveroSettings.Save();
                }
            }
        }

        /// <summary>
        /// Same windowing, driven by the warrant from-date, span and activation flag.
        /// </summary>
        private void FlagHistoricalWarrantsForSubmission()
        {
            if (m_pollingEnabled && m_zalveroSettings.HistoricalWarrantActivated && !string.IsNullOrEmpty(m_zalveroSettings.WarrantFromDate))
            {
                TimeSpan caseTimeSpan = GetTimeSpan(m_zalveroSettings.WarrantTimeSpan);
                DateTime caseStart = Convert.ToDateTime(usrConfiguration1.SetYMD(m_zalveroSettings.WarrantFromDate));
                DateTime caseEnd = caseStart.Add(caseTimeSpan);
                if (CreatePendingWarrantSubmissions(caseStart, caseEnd))
                {
                    LogMessages(TraceEventType.Information, "Created pending submission records for Warrants from " + caseStart.ToShortDateString() + " - " + caseEnd.ToShortDateString());
                    m_zalveroSettings.WarrantFromDate = caseEnd.ToString("yyyyMMdd");
                    if (Convert.ToInt32(m_zalveroSettings.WarrantFromDate) >= Convert.ToInt32(m_zalveroSettings.HistoricalStartDate))
                    {
                        m_zalveroSettings.HistoricalWarrantActivated = false;
                    }
                    m_zalveroSettings.Save();
                }
            }
        }

        /// <summary>
        /// Same windowing, driven by the citation from-date, span and activation flag.
        /// </summary>
        private void FlagHistoricalCitationsForSubmission()
        {
            if (m_pollingEnabled && m_zalveroSettings.HistoricalCitationActivated && !string.IsNullOrEmpty(m_zalveroSettings.CitationFromDate))
            {
                TimeSpan caseTimeSpan = GetTimeSpan(m_zalveroSettings.CitationTimeSpan);
                DateTime caseStart = Convert.ToDateTime(usrConfiguration1.SetYMD(m_zalveroSettings.CitationFromDate));
                DateTime caseEnd = caseStart.Add(caseTimeSpan);
                if (CreatePendingCitationSubmissions(caseStart, caseEnd))
                {
                    LogMessages(TraceEventType.Information, "Created pending submission records for Citations from " + caseStart.ToShortDateString() + " - " + caseEnd.ToShortDateString());
                    m_zalveroSettings.CitationFromDate = caseEnd.ToString("yyyyMMdd");
                    if (Convert.ToInt32(m_zalveroSettings.CitationFromDate) >= Convert.ToInt32(m_zalveroSettings.HistoricalStartDate))
                    {
                        m_zalveroSettings.HistoricalCitationActivated = false;
                    }
                    m_zalveroSettings.Save();
                }
            }
        }

        /// <summary>
        /// Same windowing, driven by the field interview from-date, span and activation flag.
        /// </summary>
        private void FlagHistoricalFieldInterviewsForSubmission()
        {
            if (m_pollingEnabled && m_zalveroSettings.HistoricalFieldInterviewActivated && !string.IsNullOrEmpty(m_zalveroSettings.FieldInterviewFromDate))
            {
                TimeSpan caseTimeSpan = GetTimeSpan(m_zalveroSettings.FieldInterviewTimeSpan);
                DateTime caseStart = Convert.ToDateTime(usrConfiguration1.SetYMD(m_zalveroSettings.FieldInterviewFromDate));
                DateTime caseEnd = caseStart.Add(caseTimeSpan);
                if (CreatePendingFieldInterviewSubmissions(caseStart, caseEnd))
                {
                    LogMessages(TraceEventType.Information, "Created pending submission records for Field Interviews from " + caseStart.ToShortDateString() + " - " + caseEnd.ToShortDateString());
                    m_zalveroSettings.FieldInterviewFromDate = caseEnd.ToString("yyyyMMdd");
                    if (Convert.ToInt32(m_zalveroSettings.FieldInterviewFromDate) >= Convert.ToInt32(m_zalveroSettings.HistoricalStartDate))
                    {
                        m_zalveroSettings.HistoricalFieldInterviewActivated = false;
                    }
                    m_zalveroSettings.Save();
                }
            }
        }

        /// <summary>
        /// Same windowing for restraining orders, which are stored under the Restraint settings
        /// names.
        /// </summary>
        private void FlagHistoricalOrdersForSubmission()
        {
            if (m_pollingEnabled && m_zalveroSettings.HistoricalRestraintActivated && !string.IsNullOrEmpty(m_zalveroSettings.RestraintFromDate))
            {
                TimeSpan caseTimeSpan = GetTimeSpan(m_zalveroSettings.RestraintTimeSpan);
                DateTime caseStart = Convert.ToDateTime(usrConfiguration1.SetYMD(m_zalveroSettings.RestraintFromDate));
                DateTime caseEnd = caseStart.Add(caseTimeSpan);
                if (CreatePendingRestrainingOrderSubmissions(caseStart, caseEnd))
                {
                    LogMessages(TraceEventType.Information, "Created pending submission records for Restraining Orders from " + caseStart.ToShortDateString() + " - " + caseEnd.ToShortDateString());
                    m_zalveroSettings.RestraintFromDate = caseEnd.ToString("yyyyMMdd");
                    if (Convert.ToInt32(m_zalveroSettings.RestraintFromDate) >= Convert.ToInt32(m_zalveroSettings.HistoricalStartDate))
                    {
                        m_zalveroSettings.HistoricalRestraintActivated = false;
                    }
                    m_zalveroSettings.Save();
                }
            }
        }

        /// <summary>
        /// Same windowing, driven by the accident from-date, span and activation flag.
        /// </summary>
        private void FlagHistoricalAccidentsForSubmission()
        {
            if (m_pollingEnabled && m_zalveroSettings.HistoricalAccidentActivated && !string.IsNullOrEmpty(m_zalveroSettings.AccidentFromDate))
            {
                TimeSpan caseTimeSpan = GetTimeSpan(m_zalveroSettings.AccidentTimeSpan);
                DateTime caseStart = Convert.ToDateTime(usrConfiguration1.SetYMD(m_zalveroSettings.AccidentFromDate));
                DateTime caseEnd = caseStart.Add(caseTimeSpan);
                if (CreatePendingAccidentSubmissions(caseStart, caseEnd))
                {
                    LogMessages(TraceEventType.Information, "Created pending submission records for Accidents from " + caseStart.ToShortDateString() + " - " + caseEnd.ToShortDateString());
                    m_zalveroSettings.AccidentFromDate = caseEnd.ToString("yyyyMMdd");
                    if (Convert.ToInt32(m_zalveroSettings.AccidentFromDate) >= Convert.ToInt32(m_zalveroSettings.HistoricalStartDate))
                    {
                        m_zalveroSettings.HistoricalAccidentActivated = false;
                    }
                    m_zalveroSettings.Save();
                }
            }
        }

        /// <summary>
        /// Handler for the upload control's single-case request. The tab is disabled and
        /// StartService runs with the case number, so the run stops itself when the worker
        /// completes. StartService does nothing if a run is already active.
        /// </summary>
        private void OnSecureFTPUploadSingleCase(string caseNumber)
        {
            // disable upload tab while processing
            usrSecureFTPUpload1.tabSecureFTPUpload.Enabled = false;
            this.StartService(caseNumber);
        }

        /// <summary>
        /// Logs each upload stage, then writes the same status for submissionID. For Processing the
        /// value is read as a path under DestinationPath. Stripping that prefix from
        /// DestinationPath + S9.xml leaves S9.xml, and the log shows DestinationPath, the trimmed
        /// ORI, an underscore and S9.xml. A Failed stage is logged as an Error carrying the ID,
        /// which also reaches LogErrorToDB.
        /// </summary>
        private void OnSecureFTPXMLUploadProgress(string caseNumber, string submissionID, SubmissionStatus transactionStatus, string messageText)
        {
            switch (transactionStatus)
            {
                case Enums.SubmissionStatus.Processing:
                    string ftpUploadFilePath = submissionID.Replace(usrConfiguration1.DestinationPath, "");
                    this.LogMessages(TraceEventType.Information, "Uploading file " + usrConfiguration1.DestinationPath + m_zalveroSettings.Depart.ORI.Trim() + "_" + ftpUploadFilePath +
                        " for case number " + caseNumber + " to " + this.usrSecureFTPUpload1.HostName + ":" + this.usrSecureFTPUpload1.PortNumber.ToString() + ".");
                    break;
                case Enums.SubmissionStatus.Submitted:
                    this.LogMessages(TraceEventType.Information, "Case number " + caseNumber + " (Submission ID " + submissionID + ") has been submitted.");
                    break;
                case Enums.SubmissionStatus.Success:
                    this.LogMessages(TraceEventType.Transfer, "Upload process succeeded for case number " + caseNumber);
                    this.LogMessages(TraceEventType.Stop, "Processing complete for case number " + caseNumber);
                    break;
                case Enums.SubmissionStatus.Failed:
                    this.LogMessages(TraceEventType.Error, "Upload process failed for case number " + caseNumber + " (Submission ID " + submissionID + ").  Error Message = " + messageText, submissionID);
                    this.LogMessages(TraceEventType.Stop, "Processing complete for case number " + caseNumber);
                    break;
            }

            this.UpdateSubmissionStatus(submissionID, transactionStatus);
        }

        /// <summary>
        /// Zip counterpart of the handler above: it logs the stage once for the whole file, then
        /// applies the same status to every queued entry. The Success message counts entries, one
        /// per converted file that was queued.
        /// </summary>
        private void OnSecureFTPZipUploadProgress(ArrayList zipFileContents, string zipFileName, SubmissionStatus transactionStatus, string messageText)
        {
            switch (transactionStatus)
            {
                case Enums.SubmissionStatus.Processing:
                    this.LogMessages(TraceEventType.Information, "Uploading file " + zipFileName + " to " + this.usrSecureFTPUpload1.HostName + ":" + this.usrSecureFTPUpload1.PortNumber.ToString() + ".");
                    break;
                case Enums.SubmissionStatus.Submitted:
                    this.LogMessages(TraceEventType.Information, "File " + zipFileName + " has been submitted.");
                    break;
                case Enums.SubmissionStatus.Success:
                    this.LogMessages(TraceEventType.Transfer, "Upload process succeeded for file " + zipFileName + ".");
                    this.LogMessages(TraceEventType.Information, zipFileContents.Count.ToString() + " cases submitted to " + this.usrSecureFTPUpload1.HostName + ":" + this.usrSecureFTPUpload1.PortNumber.ToString() + ".");
                    break;
                case Enums.SubmissionStatus.Failed:
                    this.LogMessages(TraceEventType.Error, "Upload process failed for file " + zipFileName + ".  Error Message = " + messageText);
                    break;
            }

            // update submission status ... zipFileContents are stored with respect to caseNumber and SubmissionID, note pipe char
            string submissionId = string.Empty;
            foreach (string submission in zipFileContents)
            {
                // Each entry is split at its first pipe and the rest is used as the submission ID,
                // so C-1|S9 updates S9.
                int pipePos = submission.IndexOf("|");
                submissionId = submission.Substring(pipePos + 1);

                this.UpdateSubmissionStatus(submissionId, transactionStatus);
            }
        }

    }
}
