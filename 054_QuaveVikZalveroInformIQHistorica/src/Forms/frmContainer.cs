/*
 * Runs a Windows Forms window that scans historical case records in date windows and writes
 * pending submission records for them, and separately queues attachments and images of cases
 * already submitted. The constructor picks a data source from the configured paths and checks the
 * license before any UI is built. Load restores the saved settings and may start the service on
 * its own. Each Start label launches its own BackgroundWorker, whose loop watches a shared flag
 * (_pollingEnabled, _attachmentsOn or _imagesOn) that the UI thread clears to stop it; logging and
 * UI changes from those threads go through Invoke. Per-type progress lives in the static
 * _zalveroSettings and is saved after each window, so a later run resumes where the last one
 * stopped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.InformIQ.Historical.CustomControls;
using QuaveVik.Zalvero.InformIQ.Historical.Properties;
using QuaveVik.Zalvero.InformIQ.Historical.Utility;
using LicenseManager = QuaveVik.Zalvero.Business.Common.LicenseManager;
using Settings = QuaveVik.Zalvero.InformIQ.Historical.Properties.Settings;
using TransactionStatus = QuaveVik.Zalvero.Common.Enumerations.Submissions.SubmissionStatus;

namespace QuaveVik.Zalvero.InformIQ.Historical.Forms
{
    public partial class frmContainer : Form
    {
        #region Stop

        /// <summary>
        /// Thrown only by StartService when the historical end date text is not an integer. Its
        /// constructor shows the user a message box while the exception is being built, before the
        /// throw. StartService then catches it and logs it, so the service stays stopped.
        /// </summary>
        [Serializable]
        public class InvalidHistoricalEnddate : ApplicationException
        {
            public InvalidHistoricalEnddate(string message) : base(message)
            {
                MessageBox.Show(
                    "The historical end date is missing or invalid.\n\nPlease enter a valid historical end date.");
            }
        }

        #endregion

        #region Delegates

        /// <summary>
        /// Delegate types used to wrap methods for Control.Invoke, which runs them on the thread
        /// that owns the form. The workers reach the trace writer, the list clearing and the
        /// animation through these wrappers, and several of the private events below are declared
        /// with them.
        /// </summary>
        private delegate void AttachmentManagerDoneEventHandler();

        private delegate void ClearListEventHandler(ListView listView);

        private delegate void ClearTextBoxEventHandler(TextBox textBox);

        private delegate void EnableDisableAnimationEventHandler(PictureBox pictureBox, bool enable);

        private delegate void ForceStopServiceEventHandler();

        private delegate void HistoricalManagerDoneEventHandler();

        private delegate void ImageManagerDoneEventHandler();

        private delegate void WriteToListEventHandler(ListView listView, TraceEventType messageType, string messageText);

        /// <summary>
        /// The parameter order has to match ZalveroTraceWriter.WriteToLogFile for the wrapper to
        /// bind: message type, message text, folder path, then file name.
        /// </summary>
        private delegate void WriteToLogFileEventHandler(TraceEventType messageType, string messageText,
                                                         string logFilePath, string m_logFileName);

        #endregion Delegates

        #region Events

        /// <summary>
        /// Raised from the historical worker through Invoke once no historical case type is still
        /// active, so StopService runs on the UI thread. The constructor binds it to
        /// OnForceStopService.
        /// </summary>
        private event ForceStopServiceEventHandler ForceStopService;

        /// <summary>
        /// StopService does nothing when StopServiceLabel is already disabled, so a forced stop
        /// that follows a manual stop is harmless.
        /// </summary>
        protected void OnForceStopService()
        {
            StopService();
        }

        /// <summary>
        /// Raised from RunWorkerCompleted when ProcessHistoricalData returns on its own, for
        /// example after its loop breaks because PollingInterval is 0. This returns the labels to
        /// the stopped state without a click.
        /// </summary>
        private event HistoricalManagerDoneEventHandler HistoricalManagerDone;

        protected void OnHistoricalManagerDone()
        {
            StopService();
        }

        /// <summary>
        /// The attachment pass normally ends by itself after one run, so this event is the usual
        /// way the attachment labels go back to idle.
        /// </summary>
        private event AttachmentManagerDoneEventHandler AttachmentManagerDone;

        protected void OnAttachmentManagerDone()
        {
            StopAttachments();
        }

        /// <summary>
        /// Same role for the image pass: the worker ends after one run and this event resets the
        /// image labels.
        /// </summary>
        private event ImageManagerDoneEventHandler ImageManagerDone;

        protected void OnImageManagerDone()
        {
            StopImages();
        }

        /// <summary>
        /// Bound to OnEnableDisableAnimation. The workers raise it through Invoke with PictureBox1,
        /// passing true while a pass runs and false afterwards.
        /// </summary>
        private event EnableDisableAnimationEventHandler EnableDisableAnimation;

        private void OnEnableDisableAnimation(PictureBox pictureBox, bool enable)
        {
            // Enabled and Visible are set together. Refresh repaints at once, so the change shows
            // even while the UI thread is busy with a pass it is waiting on.
            pictureBox.Enabled = enable;
            pictureBox.Visible = enable;
            pictureBox.Refresh();
        }

        private void ClearList(ListView listView)
        {
            listView.Items.Clear();
        }

        /// <summary>
        /// Called from worker threads when the activity list grows past the line limit. Invoke
        /// sends the clear to the UI thread and blocks the worker until the list is empty.
        /// </summary>
        private void ClearMessages()
        {
            Invoke(new ClearListEventHandler(ClearList), new object[] {usrActivityMessages2.lvwActivityMessages});
        }

        private void ClearTextBox(TextBox textBox)
        {
            textBox.Text = string.Empty;
        }

        /// <summary>
        /// Runs on the BackgroundWorker's pool thread. ProcessHistoricalData keeps looping until
        /// _pollingEnabled is cleared or the polling interval is 0.
        /// </summary>
        private void OnHistoricalManagerBackgroundThread_DoWork(object sender, DoWorkEventArgs e)
        {
            ProcessHistoricalData();
        }

        /// <summary>
        /// Because the worker is started from the UI thread, RunWorkerCompleted is raised back on
        /// that thread, so the handler may touch labels directly. DoStop detaches this handler
        /// first, so a user stop does not lead to a second StopService call.
        /// </summary>
        private void OnHistoricalManagerBackgroundThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HistoricalManagerDone();
        }

        private void OnAttachmentManagerBackgroundThread_DoWork(object sender, DoWorkEventArgs e)
        {
            ProcessAttachmentData();
        }

        private void OnAttachmentManagerBackgroundThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            AttachmentManagerDone();
        }

        /// <summary>
        /// Subscribed in the constructor after InitializeComponent has already attached
        /// SaveConfigSettings to the same event. Handlers run in subscription order, so
        /// _zalveroSettings already holds the new export flags when this method reads them.
        /// </summary>
        private void UsrConfiguration2_ConfigurationSettingsChanged(object sender, EventArgs e)
        {
            FlagAttachmentsGroupBox.Enabled = _zalveroSettings.ExportAttachments;
            FlagImagesGroupBox.Enabled = _zalveroSettings.ExportImages;
        }

        private void OnImageManagerBackgroundThread_DoWork(object sender, DoWorkEventArgs e)
        {
            ProcessImageData();
        }

        private void OnImageManagerBackgroundThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ImageManagerDone();
        }

        #endregion Events

        #region Local Variables

        /// <summary>
        /// Win32 call used in frmContainer_Load. When the key is held down its high bit is set,
        /// which makes the returned short negative.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern short GetAsyncKeyState(Keys vKey);

        /// <summary>
        /// Static, so every instance of the form shares one settings object. The UI thread and the
        /// workers both read it, and FlagHistoricalCasesForSubmission writes progress back into it
        /// and saves it.
        /// </summary>
        private static ZalveroSettings _zalveroSettings = new ZalveroSettings();
        /// <summary>
        /// Submission type written into new SUBMIT records and used as a key part and a filter in
        /// SubmissionExists and GetCurrentIQSubmissions. All three uses must keep the same value,
        /// or existing records stop being found.
        /// </summary>
        private readonly string _submissionType = "24";

        /// <summary>
        /// Set by DoStart and by Load before the optional auto-start, and cleared by DoStop. The
        /// worker loop, FlagHistoricalCasesForSubmission, the record scans and Wait all test it, so
        /// a stop takes effect between records or within about a millisecond of waiting.
        /// </summary>
        private bool _pollingEnabled;
        private BackgroundWorker _historicalManagerBackgroundThread;
        /// <summary>
        /// True from DoStart until DoStop. frmContainer_FormClosing refuses to close the form while
        /// it is set.
        /// </summary>
        private bool _startedOn;
        private ZalveroTraceWriter _localTraceWriter;
        /// <summary>
        /// Parsed in StartService from the end date text in the configuration control. SetEndDate
        /// uses it to clamp every scan window.
        /// </summary>
        private int _historicalEndDateValue;
        /// <summary>
        /// Set in the constructor from the first data path that exists. Every data file path, the
        /// department values and the shared log disk come from it. The constructor exits the
        /// process rather than go on with it null.
        /// </summary>
        private QuasaLin _quasaLin;
        private string _logFilePath = string.Empty;
        private string _logFileName = string.Empty;
        private string _localLogFilePath = string.Empty;
        private string _userName = string.Empty;
        /// <summary>
        /// Loop flag for the attachment worker. It is set true before RunWorkerAsync and cleared by
        /// the worker at the end of its pass, or by DoStopAttachments to break the case loop early.
        /// </summary>
        private bool _attachmentsOn;
        private BackgroundWorker _attachmentManagerBackgroundThread;
        /// <summary>
        /// Loop flag for the image worker, handled the same way as _attachmentsOn.
        /// </summary>
        private bool _imagesOn;
        private BackgroundWorker _imageManagerBackgroundThread;

        #endregion Local Variables

        #region Constructor

        public frmContainer()
        {
            // RmsPath is tried first and wins when both folders exist. MpsPath is used only when
            // the RmsPath folder is missing.
            if (Directory.Exists(Settings.Default.RmsPath))
            {
                _quasaLin = new QuasaLin(Settings.Default.RmsPath);
            }

            if (_quasaLin == null && Directory.Exists(Settings.Default.MpsPath))
            {
                _quasaLin = new QuasaLin(Settings.Default.MpsPath);
            }

            // Environment.Exit ends the process here, so no window appears and InitializeComponent
            // never runs.
            if (_quasaLin == null)
            {
                MessageBox.Show("The RMS and MPS paths are not configured correctly.", Application.ProductName,
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Environment.Exit(0);
            }

            // The license check needs _quasaLin, so it must follow the path checks; on
            // failure the process exits.
            if (!HasValidLicense())
            {
                MessageBox.Show("This agency is not licensed for this application", Application.ProductName,
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // The license check needs _quasaLin, which is why it comes after the path checks.
                Environment.Exit(0);
            }

            // Must run before the wiring below, because usrConfiguration2 and the labels do not
            // exist until InitializeComponent creates them.
            InitializeComponent();

            EnableDisableAnimation += OnEnableDisableAnimation;
            HistoricalManagerDone += OnHistoricalManagerDone;
            AttachmentManagerDone += OnAttachmentManagerDone;
            ImageManagerDone += OnImageManagerDone;
            ForceStopService += OnForceStopService;

            usrConfiguration2.ConfigurationSettingsChanged += UsrConfiguration2_ConfigurationSettingsChanged;

            // Without RmsInstalled, the arrest, warrant, incident and citation options are
            // switched off and their group boxes locked, so they cannot be activated in
            // configuration.
            if (!_quasaLin.RmsInstalled)
            {
                usrConfiguration2.HistoricalArrestActivated = false;
                usrConfiguration2.ArrestGroupBox.Enabled = false;

                usrConfiguration2.HistoricalWarrantActivated = false;
                usrConfiguration2.WarrantGroupBox.Enabled = false;

                usrConfiguration2.HistoricalIncidentActivated = false;
                usrConfiguration2.IncidentGroupBox.Enabled = false;

                usrConfiguration2.HistoricalCitationActivated = false;
                usrConfiguration2.CitationGroupBox.Enabled = false;
            }

            // Without MpsInstalled, only the dispatch option is switched off and locked.
            if (!_quasaLin.MpsInstalled)
            {
                usrConfiguration2.HistoricalDispatchActivated = false;
                usrConfiguration2.DispatchGroupBox.Enabled = false;
            }
        }

        /// <summary>
        /// Builds a LicenseManager from _quasaLin. The system code comes from the attribute on the
        /// current system value, and the serial number from the department's registration string.
        /// It returns true only when ProcessLicense accepts the InformIQ_Historical license type;
        /// any other answer returns false.
        /// </summary>
        private bool HasValidLicense()
        {
            //Check for license.
            bool boolResult = false;

            using (LicenseManager lm = new LicenseManager(_quasaLin))
            {
                lm.SystemCode = EnumExtensions.GetAttribute<ZalveroSystem>(PerformEnumerationAttributeField.Code, _quasaLin.CurrentSystem);
                // The registration object is disposed as soon as its number is read. Only the
                // serial number is carried into the license manager.
                using (ZALVERORegistration zalveroReg = new ZALVERORegistration(_quasaLin.Depart.ZALVERORegString))
                {
                    lm.SerialNumber = zalveroReg.RegistrationNumber;
                }

                if (lm.ProcessLicense(LicenseType.InformIQ_Historical))
                {
                    boolResult = true;
                }
            }

            return boolResult;
        }

        #endregion

        #region Local Method

        /// <summary>
        /// Creates the local log folder if it is missing. Failures are logged rather than thrown,
        /// so a start goes on even when the folder cannot be made.
        /// </summary>
        private void CreateSystemFolders()
        {
            try
            {
                if (!Directory.Exists(Settings.Default.LogPath))
                {
                    Directory.CreateDirectory(Settings.Default.LogPath);
                }
            }
            catch (Exception ex)
            {
                LogMessages(TraceEventType.Error, ex.ToString());
            }
        }

        /// <summary>
        /// Inclusive at both ends, and CompareTo compares full date and time. The callers pass
        /// times converted from strings such as "12:00 AM" and "11:59 PM", which both land on
        /// today's date, so the test acts as a time-of-day window. A window whose start is later
        /// than its end contains no moment at all.
        /// </summary>
        private static bool IsDateBetween(DateTime startDate, DateTime endDate, DateTime checkDate)
        {
            return (checkDate.CompareTo(startDate) >= 0) && (checkDate.CompareTo(endDate) <= 0);
        }

        /// <summary>
        /// Waits by polling the clock rather than sleeping once, so clearing _pollingEnabled ends
        /// the wait early. Each pass sleeps 1 ms and pumps messages with Application.DoEvents, and
        /// every tenth pass sleeps one extra millisecond. Load calls it with 5000 so the shown form
        /// stays responsive for five seconds. The historical worker passes its polling interval in
        /// milliseconds.
        /// </summary>
        private void Wait(double milliSeconds)
        {
            DateTime currentTime;

            currentTime = DateTime.Now.AddMilliseconds(milliSeconds);

            // The logged time is the moment the wait is due to end, not the moment it started.
            LogMessages(TraceEventType.Verbose, "Next poll cycle will begin " + currentTime);

            long loopCount = 0;
            while (DateTime.Now < currentTime)
            {
                loopCount++;
                if (_pollingEnabled == false)
                {
                    break;
                }

                Thread.Sleep(1);
                Application.DoEvents();
                if (loopCount%10 == 0)
                {
                    loopCount = 0;
                    Thread.Sleep(1);
                }
            }
        }

        /// <summary>
        /// Turns the configured span name into a fixed number of days. "MONTH" is always 30 days
        /// and "YEAR" 365, whatever the month length or leap year. Any other text, null included,
        /// falls to the default of one day.
        /// </summary>
        private static TimeSpan GetTimeSpan(string caseTimeSpan)
        {
            switch (caseTimeSpan)
            {
                case("DAY"):
                    return TimeSpan.FromDays(1);
                case("WEEK"):
                    return TimeSpan.FromDays(7);
                case("MONTH"):
                    return TimeSpan.FromDays(30);
                case("YEAR"):
                    return TimeSpan.FromDays(365);
                default:
                    return TimeSpan.FromDays(1);
            }
        }

        private void SetProcessingAnimationDisplay(bool showAnimation)
        {
            Invoke(new EnableDisableAnimationEventHandler(EnableDisableAnimation), new object[] {PictureBox1, showAnimation});
        }

        #endregion Local Methods

        #region Logging

        /// <summary>
        /// Overload for messages that belong to no submission, so this path never writes an error
        /// row to SUBMITER.
        /// </summary>
        private void LogMessages(TraceEventType traceType, string message)
        {
            LogMessages(traceType, message, string.Empty);
        }

        /// <summary>
        /// Sends one message to as many as five places. Warnings and worse always go to a daily
        /// error log in the local log folder. Errors that carry a submission ID also go to
        /// LogErrorToDB. The activity list and the shared log file receive the message when their
        /// switches are on, and a daily local log when EnableLocalLogging is set. Each write goes
        /// through Invoke, so any thread may call this. Every failure is swallowed so logging never
        /// stops processing, including Invoke before the window handle exists.
        /// </summary>
        private void LogMessages(TraceEventType traceType, string message, string submissionID)
        {
            try
            {
                // is this a system performance or error message?
                if ((traceType == TraceEventType.Critical) || (traceType == TraceEventType.Error) || (traceType == TraceEventType.Warning))
                {
                    // The file name holds the day's yyyyMMdd digits, so each calendar day writes
                    // to a new error file.
                    string theErrorLogFileName = "Inform IQ_ErrorLog_" + (DateTime.Now.ToString("yyyyMMdd")) + ".txt";
                    Invoke(new WriteToLogFileEventHandler(_localTraceWriter.WriteToLogFile),
                           new object[] {traceType, message, _localLogFilePath, theErrorLogFileName});

                    if ((traceType == TraceEventType.Error) && !string.IsNullOrEmpty(submissionID))
                    {
                        //write to submiter
                        LogErrorToDB(submissionID, 0, message);
                    }
                }

                // Both switches are read from the configuration control's current values, not from
                // _zalveroSettings.
                if (usrConfiguration2.ActivityMessagesOnOff)
                {
                    Invoke(new WriteToListEventHandler(_localTraceWriter.WriteToList),
                           new object[] {usrActivityMessages2.lvwActivityMessages, traceType, message});
                }

                if (usrConfiguration2.LogToFileOnOff)
                {
                    Invoke(new WriteToLogFileEventHandler(_localTraceWriter.WriteToLogFile),
                           new object[] {traceType, message, _logFilePath, _logFileName});
                }

                if (QuaveVik.Zalvero.InformIQ.Historical.Properties.Settings.Default.EnableLocalLogging)
                {
                    string localLogFileName = "Inform IQ_Log_" + (DateTime.Now.ToString("yyyyMMdd")) + ".txt";
                    Invoke(new WriteToLogFileEventHandler(_localTraceWriter.WriteToLogFile),
                           new object[] {traceType, message, _localLogFilePath, localLogFileName});
                }
            }
            catch
            {
                // Intentially ignored.
            }
        }

        /// <summary>
        /// Keeps one error row per submission ID in the SUBMITER file. It looks the ID up on key 0.
        /// When the row exists, it overwrites the error type, the message and the modified stamp,
        /// and fills the created fields only where they are blank. Otherwise it inserts a new row
        /// with both stamps set to now. errorType is stored as decimal text, which is "0" for every
        /// call from LogMessages. All failures are ignored.
        /// </summary>
        private void LogErrorToDB(string submissionID, int errorType, string errorMessage)
        {
            // Stamps are stored as yyyyMMdd and HHmm text, the same formats the submission records
            // in this file use.
            string currentdate = System.DateTime.Now.ToString("yyyyMMdd");
            string currenttime = System.DateTime.Now.ToString("HHmm");
            short index0 = 0;
            string errortypeS = errorType.ToString();
            try
            {
                using (SubmitErDALC objSubmitER = new SubmitErDALC(_quasaLin.DataFilePath(FilesEnum.SUBMITER), " ", true, BtrFileMode.Normal, -1, " "))
                {
                    SubmitEr objRec = new SubmitEr();
                    objRec.tClearRec();
                    objRec.SubmissionId = submissionID;
                    if (objSubmitER.GetEqual(ref objRec, index0) == BtrStatus.Success)
                    {//record already exists let's update
                        objRec.SubmissionId = submissionID;
                        objRec.ErrorType = errortypeS;
                        //also update modify stuff and errormessage
                        if (string.IsNullOrEmpty(objRec.CreatedDate.Trim()))
                        {
                            objRec.CreatedDate = currentdate;
                        }
                        if (string.IsNullOrEmpty(objRec.CreatedTime.Trim()))
                        {
                            objRec.CreatedTime = currenttime;
                        }
                        if (string.IsNullOrEmpty(objRec.CreatedID.Trim()))
                        {
                            objRec.CreatedID = _userName;
                        }
                        objRec.ModifiedDate = currentdate;
                        objRec.ModifiedTime = currenttime;
                        objRec.ModifiedID = _userName;
                        // VarPortion receives the full message text, which LogMessages callers
                        // often build from an exception's ToString.
                        objRec.VarPortion = errorMessage;
                        objSubmitER.Update(ref objRec);
                    }
                    else
                    {//record doesn't exist let's make a new one
                        objRec.SubmissionId = submissionID;
                        objRec.ErrorType = errortypeS;
                        objRec.CreatedDate = currentdate;
                        objRec.CreatedTime = currenttime;
                        objRec.CreatedID = _userName;
                        objRec.ModifiedDate = currentdate;
                        objRec.ModifiedTime = currenttime;
                        objRec.ModifiedID = _userName;
                        objRec.VarPortion = errorMessage;
                        objSubmitER.Insert(ref objRec);
                    }
                }
            }
            catch
            {
                // Intentially ignored.
            }
        }

        #endregion Logging
        #region Handle Settings

        /// <summary>
        /// Copies _zalveroSettings into the configuration control. It runs on Load and every time
        /// the configuration view opens, so the control shows the saved values. For each case type,
        /// an empty from date defaults to the department's IBRbegin value and an empty span to
        /// "DAY", so a type that was never set up starts at that value and moves one day per
        /// window.
        /// </summary>
        private void LoadConfigSettings()
        {
            usrConfiguration2.StartTime = _zalveroSettings.StartTime;
            usrConfiguration2.EndTime = _zalveroSettings.EndTime;
            usrConfiguration2.PollingInterval = _zalveroSettings.PollingInterval;
            usrConfiguration2.RequireApproval = _zalveroSettings.RequireApproval;
            usrConfiguration2.ExcludeDrugs = _zalveroSettings.ExcludeDrugs;
            usrConfiguration2.ExcludeJuveniles = _zalveroSettings.ExcludeJuveniles;
            usrConfiguration2.ExcludeSexCrimes = _zalveroSettings.ExcludeSexCrimes;

            usrConfiguration2.ActivityMessagesOnOff = _zalveroSettings.DisplayActivityMessages;
            usrConfiguration2.LogToFileOnOff = _zalveroSettings.SaveToLogFile;

            // The end date is handed over as text; StartService later parses it as an integer.
            usrConfiguration2.HistoricalEndDate = _zalveroSettings.HistoricalEndDate;
            usrConfiguration2.ExportAttachments  = _zalveroSettings.ExportAttachments;
            usrConfiguration2.ExportImages  = _zalveroSettings.ExportImages;

            usrConfiguration2.HistoricalDispatchActivated = _zalveroSettings.HistoricalDispatchActivated;
            if (string.IsNullOrEmpty(_zalveroSettings.DispatchFromDate))
            {
                usrConfiguration2.HistoricalDispatchFromDate = _quasaLin.Depart.IBRbegin;
            }
            else
            {
                usrConfiguration2.HistoricalDispatchFromDate = _zalveroSettings.DispatchFromDate;
            }
            if (string.IsNullOrEmpty(_zalveroSettings.DispatchTimeSpan))
            {
                usrConfiguration2.HistoricalDispatchTimeSpan = "DAY";
            }
            else
            {
                usrConfiguration2.HistoricalDispatchTimeSpan = _zalveroSettings.DispatchTimeSpan;
            }

            usrConfiguration2.HistoricalIncidentActivated = _zalveroSettings.HistoricalIncidentActivated;
            if (string.IsNullOrEmpty(_zalveroSettings.IncidentFromDate))
            {
                usrConfiguration2.HistoricalIncidentFromDate = _quasaLin.Depart.IBRbegin;
            }
            else
            {
                usrConfiguration2.HistoricalIncidentFromDate = _zalveroSettings.IncidentFromDate;
            }
            if (string.IsNullOrEmpty(_zalveroSettings.IncidentTimeSpan))
            {
                usrConfiguration2.HistoricalIncidentTimeSpan = "DAY";
            }
            else
            {
                usrConfiguration2.HistoricalIncidentTimeSpan = _zalveroSettings.IncidentTimeSpan;
            }
            
            usrConfiguration2.HistoricalArrestActivated = _zalveroSettings.HistoricalArrestActivated;
            if (string.IsNullOrEmpty(_zalveroSettings.ArrestFromDate))
            {
                usrConfiguration2.HistoricalArrestFromDate = _quasaLin.Depart.IBRbegin;
            }
            else
            {
                usrConfiguration2.HistoricalArrestFromDate = _zalveroSettings.ArrestFromDate;
            }
            if (string.IsNullOrEmpty(_zalveroSettings.ArrestTimeSpan))
            {
                usrConfiguration2.HistoricalArrestTimeSpan = "DAY";
            }
            else
            {
                usrConfiguration2.HistoricalArrestTimeSpan = _zalveroSettings.ArrestTimeSpan;
            }
    
            usrConfiguration2.HistoricalWarrantActivated = _zalveroSettings.HistoricalWarrantActivated;
            if (string.IsNullOrEmpty(_zalveroSettings.WarrantFromDate))
            {
                usrConfiguration2.HistoricalWarrantFromDate = _quasaLin.Depart.IBRbegin;
            }
            else
            {
                usrConfiguration2.HistoricalWarrantFromDate = _zalveroSettings.WarrantFromDate;
            }
            if (string.IsNullOrEmpty(_zalveroSettings.WarrantTimeSpan))
            {
                usrConfiguration2.HistoricalWarrantTimeSpan = "DAY";
            }
            else
            {
                usrConfiguration2.HistoricalWarrantTimeSpan = _zalveroSettings.WarrantTimeSpan;
            }
            
            usrConfiguration2.HistoricalCitationActivated = _zalveroSettings.HistoricalCitationActivated;
            if (string.IsNullOrEmpty(_zalveroSettings.CitationFromDate))
            {
                usrConfiguration2.HistoricalCitationFromDate = _quasaLin.Depart.IBRbegin;
            }
            else
            {
                usrConfiguration2.HistoricalCitationFromDate = _zalveroSettings.CitationFromDate;
            }
            if (string.IsNullOrEmpty(_zalveroSettings.CitationTimeSpan))
            {
                usrConfiguration2.HistoricalCitationTimeSpan = "DAY";
            }
            else
            {
                usrConfiguration2.HistoricalCitationTimeSpan = _zalveroSettings.CitationTimeSpan;
            }
        }

        /// <summary>
        /// Handler for the control's ConfigurationSettingsChanged event, attached in
        /// InitializeComponent. It copies every field back into _zalveroSettings and saves, field
        /// for field the reverse of LoadConfigSettings. A new setting must be added to both methods
        /// to survive a restart. Errors are logged, not shown.
        /// </summary>
        private void SaveConfigSettings(object sender, EventArgs e)
        {
            try
            {
                _zalveroSettings.StartTime = usrConfiguration2.StartTime;
                _zalveroSettings.EndTime = usrConfiguration2.EndTime;
                _zalveroSettings.PollingInterval = usrConfiguration2.PollingInterval;
                _zalveroSettings.RequireApproval = usrConfiguration2.RequireApproval;
                _zalveroSettings.ExcludeDrugs = usrConfiguration2.ExcludeDrugs;
                _zalveroSettings.ExcludeJuveniles = usrConfiguration2.ExcludeJuveniles;
                _zalveroSettings.ExcludeSexCrimes = usrConfiguration2.ExcludeSexCrimes;

                _zalveroSettings.DisplayActivityMessages = usrConfiguration2.ActivityMessagesOnOff;
                _zalveroSettings.SaveToLogFile = usrConfiguration2.LogToFileOnOff;

                // HistoricalEndDate stays text here. StartService and
                // FlagHistoricalCasesForSubmission both convert it to an integer, so it has to
                // hold yyyyMMdd digits.
                _zalveroSettings.HistoricalEndDate = usrConfiguration2.HistoricalEndDate;
                _zalveroSettings.ExportAttachments  = usrConfiguration2.ExportAttachments;
                _zalveroSettings.ExportImages  = usrConfiguration2.ExportImages;

                _zalveroSettings.HistoricalDispatchActivated = usrConfiguration2.HistoricalDispatchActivated;
                // Saving also overwrites the from dates that the worker advances. Edits can only
                // arrive while the worker is stopped, because StartService disables
                // usrConfiguration2.
                _zalveroSettings.DispatchFromDate = usrConfiguration2.HistoricalDispatchFromDate;
                _zalveroSettings.DispatchTimeSpan = usrConfiguration2.HistoricalDispatchTimeSpan;

                _zalveroSettings.HistoricalIncidentActivated = usrConfiguration2.HistoricalIncidentActivated;
                _zalveroSettings.IncidentFromDate = usrConfiguration2.HistoricalIncidentFromDate;
                _zalveroSettings.IncidentTimeSpan = usrConfiguration2.HistoricalIncidentTimeSpan;

                _zalveroSettings.HistoricalArrestActivated = usrConfiguration2.HistoricalArrestActivated;
                _zalveroSettings.ArrestFromDate = usrConfiguration2.HistoricalArrestFromDate;
                _zalveroSettings.ArrestTimeSpan = usrConfiguration2.HistoricalArrestTimeSpan;

                _zalveroSettings.HistoricalWarrantActivated = usrConfiguration2.HistoricalWarrantActivated;
                _zalveroSettings.WarrantFromDate = usrConfiguration2.HistoricalWarrantFromDate;
                _zalveroSettings.WarrantTimeSpan = usrConfiguration2.HistoricalWarrantTimeSpan;

                _zalveroSettings.HistoricalCitationActivated = usrConfiguration2.HistoricalCitationActivated;
                _zalveroSettings.CitationFromDate = usrConfiguration2.HistoricalCitationFromDate;
                _zalveroSettings.CitationTimeSpan = usrConfiguration2.HistoricalCitationTimeSpan;

                _zalveroSettings.Save();
            }
            catch (Exception ex)
            {
                LogMessages(TraceEventType.Error, ex.ToString());
            }
        }

        #endregion

        #region Configuration
        // ** Process Filters **
        // A drug is involved in a case when there is an record in the DRUG file with
        // a matching case number and sequence number of 1. If the ExcludeDrugs preference
        // is set to on then cases involving drugs will not be processed.

        // *** Processing Exclusions ****
        //RMS attribute that must be set to "Y" to exclude a case : ExcludeFromDataShare

        // *** Private cases ***
        // Private cases will not be processed.
        // For RMS cases Private cases have their PrivateYN field set to "Y".

        // *** Unapproved cases ***
        // If the RequireApproval preference is set to on then unapproved cases will not be processed.
        // A case is unapproved when its approving ID is empty.

        // ** Juvenile Cases **
        // If the ExcludeJuveniles preference is set to on then cases that have the JuvenilesYN field
        // set to "Y" will not be processed.

        // ** Sex Crimes **
        // If the ExcludeSexCrimes preference is set to on then cases that have the SexCrimesYN field
        // set to "Y" will not be processed.

        private bool IsDispatchRecordExcluded(Dispatch dto)
        {
            // Check if we are to exclude the specified call
            bool boolResult = false;
            // A call is kept only when CompleteYN is "Y" or "F"; any other value, empty included,
            // excludes it. None of the preference filters described above apply to dispatch. An
            // exception while reading the record counts as not excluded.
            try
            {
                if (dto.CompleteYN == "Y")
                {
                    return boolResult;
                }

                if (dto.CompleteYN == "F")
                {
                    return boolResult;
                }

                boolResult = true;
            }
            catch
            {
                // There has been an error reading the file trying anyway....
                boolResult = false;
            }
            return boolResult;
        }
        
        /// <summary>
        /// Checks the filters in order and returns at the first match. The data-share exclusion and
        /// the private flag always exclude. A missing approving ID, drugs, juveniles and sex crimes
        /// exclude only when their preference is on. Any exception, for example from the DRUG
        /// lookup, makes the incident count as not excluded, so it is submitted.
        /// </summary>
        private bool IsIncidentRecordExcluded(Incident dto)
        {
            // Check if we are to exclude the specified case
            try
            {
                if (dto.ExcludeFromDataShare == "Y")
                {
                    //excludeFromDataShare is set to Y
                    return true;
                }

                if (dto.PrivateYN == "Y")
                {
                    //private cases will not be processed.
                    return true;
                }

                if ((dto.ApprovingID == "") && _zalveroSettings.RequireApproval)
                {
                    return true;
                }

                // CaseInvolvesDrugs is called before the preference is tested, so the DRUG file is
                // read for every incident that reaches this check, even with ExcludeDrugs off.
                if (CaseInvolvesDrugs(dto.IncidentNum) && _zalveroSettings.ExcludeDrugs)
                {
                    return true;
                }

                if ((dto.JuvenilesYN == "Y") && _zalveroSettings.ExcludeJuveniles)
                {
                    return true;
                }

                if ((dto.SexCrimesYN == "Y") && _zalveroSettings.ExcludeSexCrimes)
                {
                    return true;
                }
            }
            catch
            {
                // There has been an error reading the file trying anyway....
                return false;
            }
            return false;
        }

        /// <summary>
        /// Uses the same filters as incidents, with two differences. Approval is read from
        /// ApprovalID, and the juvenile exclusion also fires on JuvenileOffenderYN. The drug lookup
        /// uses IncidentNum rather than ArrestNum.
        /// </summary>
        private bool IsArrestRecordExcluded(Arrest dto)
        {
            // Check if we are to exclude the specified case
            try
            {
                if (dto.ExcludeFromDataShare == "Y")
                {
                    //excludeFromDataShare is set to Y
                    return true;
                }

                if (dto.PrivateYN == "Y")
                {
                    //private cases will not be processed.
                    return true;
                }

                if ((dto.ApprovalID == "") && _zalveroSettings.RequireApproval)
                {
                    return true;
                }

                if (CaseInvolvesDrugs(dto.IncidentNum) && _zalveroSettings.ExcludeDrugs)
                {
                    return true;
                }

                if (((dto.JuvenilesYN == "Y") || (dto.JuvenileOffenderYN == "Y")) && _zalveroSettings.ExcludeJuveniles)
                {
                    return true;
                }

                if ((dto.SexCrimesYN == "Y") && _zalveroSettings.ExcludeSexCrimes)
                {
                    return true;
                }
            }
            catch
            {
                // There has been an error reading the file trying anyway....
                return false;
            }
            return false;
        }
        
        /// <summary>
        /// A warrant is excluded when it has no requesting ID or is private. With ExcludeDrugs on,
        /// it is also excluded when a DRUG record exists under the warrant number. The approval,
        /// juvenile and sex-crime preferences are not checked here.
        /// </summary>
        private bool IsWarrantRecordExcluded(Warrant dto)
        {
            // Check if we are to exclude the specified case
            try
            {
                if (string.IsNullOrEmpty(dto.RequestingID))
                {
                    return true;
                }

                if (dto.PrivateYN == "Y")
                {
                    //private cases will not be processed.
                    return true;
                }

                if (CaseInvolvesDrugs(dto.WarrantNum) && _zalveroSettings.ExcludeDrugs)
                {
                    return true;
                }
            }
            catch
            {
                // There has been an error reading the file trying anyway....
                return false;
            }
            return false;
        }

        /// <summary>
        /// A citation is excluded when its officer ID or action is empty or its action is "V". With
        /// ExcludeDrugs on, it is also excluded when a DRUG record exists under the citation
        /// number. No private flag is checked.
        /// </summary>
        private bool IsCitationRecordExcluded(Cithead dto)
        {
            // Check if we are to exclude the specified case
            try
            {
                if (string.IsNullOrEmpty(dto.OfficerID))
                {
                    return true;
                }

                if (string.IsNullOrEmpty(dto.CitationAction))
                {
                    return true;
                }

                if (dto.CitationAction == "V")
                {
                    return true;
                }

                if (CaseInvolvesDrugs(dto.CitationNum) && _zalveroSettings.ExcludeDrugs)
                {
                    return true;
                }
            }
            catch
            {
                // There has been an error reading the file trying anyway....
                return false;
            }
            return false;
        }
        #endregion

        #region Case Characteristics

        /// <summary>
        /// Check if this Case Number has any associated Drugs.
        /// </summary>
        /// <param name="caseNumber"></param>
        /// <returns>bool</returns>
        private bool CaseInvolvesDrugs(string caseNumber)
        {
            // Opens the DRUG file on each call and looks on key 0 for the row with this case
            // number and sequence "1". Only that first sequence is probed, so a case counts as
            // involving drugs exactly when that row exists. Errors go up to the exclusion check,
            // whose catch treats the record as not excluded.
            bool drugFound = false;
 
            using (DrugDALC objlDrugDALC = new DrugDALC(_quasaLin.DataFilePath(FilesEnum.DRUG), " ", true, BtrFileMode.Normal, -1, " "))
            {
                Drug objDrug = new Drug();
                objDrug.Casenum = caseNumber;
                objDrug.Seq = "1";
                if (objlDrugDALC.Get(ref objDrug, 0))
                {
                    drugFound = true;
                }
                objDrug.Dispose();
            }

            return drugFound;
        }

        #endregion

        #region Label Handling
        /// <summary>
        /// Shows the trimmed Tag text as the control's tooltip on hover. Every label wired to this
        /// handler in InitializeComponent sets a Tag, which the ToString call relies on. A tag of
        /// only spaces sets no tooltip.
        /// </summary>
        private void SetTooltip(object sender, EventArgs e)
        {
            Control c = (Control) sender;
            if (!string.IsNullOrEmpty(c.Tag.ToString().Trim()))
            {
                ToolTip.SetToolTip(c, c.Tag.ToString().Trim());
            }
        }

        private void MouseEnterLabel(object sender, EventArgs e)
        {
            SetLabelColor(sender, Color.WhiteSmoke);
        }

        private void MouseLeaveLabel(object sender, EventArgs e)
        {
            SetLabelColor(sender, Color.Blue);
        }

        /// <summary>
        /// Hover colouring. The start and stop labels change colour only while enabled, so a
        /// disabled action keeps its disabled look; the navigation labels always change. Labels are
        /// matched by their Name text, so renaming one in the designer drops it from the effect,
        /// and names not listed are left alone.
        /// </summary>
        private void SetLabelColor(object sender, Color colorValue)
        {
            Label theLabel = (Label) sender;
            switch (theLabel.Name)
            {
                case "StartServiceLabel":
                case "StopServiceLabel":
                case "StartAttachmentsLabel":
                case "StopAttachmentsLabel":
                case "StartImagesLabel":
                case "StopImagesLabel":
                    if (theLabel.Enabled)
                    {
                        theLabel.ForeColor = colorValue;
                    }
                    break;
                case "lblActivityMessages":
                case "lblConfiguration":
                case "lblSecureFTP":
                case "lblHelp":
                    theLabel.ForeColor = colorValue;
                    break;
            }
        }

        #endregion
        #region Events

        private void StartServiceLabel_Click(object sender, EventArgs e)
        {
            StartService();
        }

        private void StopServiceLabel_Click(object sender, EventArgs e)
        {
            StopService();
        }

        /// <summary>
        /// The three right-hand views share one area. Each navigation handler leaves exactly one of
        /// them visible: the activity list, the configuration control or the description panel.
        /// </summary>
        private void lblActivityMessages_Click(object sender, EventArgs e)
        {
            usrActivityMessages2.Visible = true;
            usrConfiguration2.Visible = false;
            pnlDescription.Visible = false;
        }

        /// <summary>
        /// Configuration needs a logged-in user. If none is cached, a Login dialog runs and its
        /// UserID is kept. Security is then initialized for that user, and StateDataShareSettings
        /// decides whether the view opens. A user without that right is cleared and warned.
        /// Whenever no user remains at the end, the description panel is shown instead.
        /// </summary>
        private void lblConfiguration_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(_userName))
            {
                using (var login = new Login(_quasaLin))
                {
                    login.ShowDialog();
                    _userName = login.UserID;
                }
            }

            if (!String.IsNullOrEmpty(_userName))
            {
                // Each successful access enables loginTimer. Its Interval in InitializeComponent
                // is 900000 ms, 15 minutes, and its first tick forgets the user, so the login is
                // asked for again after that.
                loginTimer.Enabled = true;
                _zalveroSettings.InitializeSecurity(_userName, "S");
                // Check user security
                if (!String.IsNullOrEmpty(_userName) && _zalveroSettings.StateDataShareSettings)
                {
                    usrActivityMessages2.Visible = false;
                    // Settings are loaded before the control is shown, so it opens with the saved
                    // values.
                    LoadConfigSettings();
                    usrConfiguration2.Visible = true;
                    pnlDescription.Visible = false;
                }
                else
                {
                    _userName = "";
                    MessageBox.Show("You do not have security to configure the State Data Share Settings.",
                                    "Authentication Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                MessageBox.Show("You must login to access the Configuration window.", "Authentication Failed",
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            // Set description panel visibility
            if (String.IsNullOrEmpty(_userName))
            {
                usrActivityMessages2.Visible = false;
                usrConfiguration2.Visible = false;
                pnlDescription.Visible = true;
            }
        }

        private void lblHelp_Click(object sender, EventArgs e)
        {
            usrActivityMessages2.Visible = false;
            usrConfiguration2.Visible = false;
            pnlDescription.Visible = true;
        }

        /// <summary>
        /// The end date is parsed first, so an invalid one blocks the start. The
        /// StartServiceLabel.Enabled test makes a call while already running do nothing. While
        /// running, the configuration control and both flag group boxes are disabled, so settings
        /// cannot change under the historical worker and the other workers cannot be started.
        /// </summary>
        private void StartService()
        {
            try
            {
                // Trim is applied before TryParse, so surrounding spaces are allowed. Empty or
                // non-numeric text takes the InvalidHistoricalEnddate path.
                if (!Int32.TryParse(usrConfiguration2.HistoricalEndDate.Trim(), out _historicalEndDateValue))
                {
                    throw new InvalidHistoricalEnddate("Invalid Historical End Date");
                }
                if (StartServiceLabel.Enabled)
                {
                    usrConfiguration2.Enabled = false;
                    StartServiceLabel.Enabled = false;
                    StopServiceLabel.Enabled = true;
                    StopServiceLabel.ForeColor = Color.Blue;
                    FlagAttachmentsGroupBox.Enabled = false;
                    FlagImagesGroupBox.Enabled = false;
                    StartStop(true);
                }
            }
            catch (InvalidHistoricalEnddate iex)
            {
                LogMessages(TraceEventType.Error, "Error in frmContainer:StartService() - " + iex);
            }
            catch (Exception ex)
            {
                LogMessages(TraceEventType.Error, "Error in frmContainer:StartService() - " + ex);
            }
        }

        /// <summary>
        /// Reverse of StartService, guarded by StopServiceLabel.Enabled. The label,
        /// ForceStopService and HistoricalManagerDone can all call it, and only the first call
        /// acts. The flag group boxes come back only for the export types turned on in settings.
        /// </summary>
        private void StopService()
        {
            if (StopServiceLabel.Enabled)
            {
                usrConfiguration2.Enabled = true;
                StartServiceLabel.Enabled = true;
                StartServiceLabel.ForeColor = Color.Blue;
                StopServiceLabel.Enabled = false;
                FlagAttachmentsGroupBox.Enabled = _zalveroSettings.ExportAttachments;
                FlagImagesGroupBox.Enabled = _zalveroSettings.ExportImages;
                StartStop(false);
            }
        }

        private void StartStop(bool managerStarted)
        {
            if (managerStarted)
            {
                DoStart();
            }
            else
            {
                DoStop();
            }
        }

        /// <summary>
        /// The flags are set before RunWorkerAsync so the worker's loop condition is already true
        /// when it begins. A fresh BackgroundWorker is created for every start. Errors are logged,
        /// and the labels stay in the started state.
        /// </summary>
        private void DoStart()
        {
            try
            {
                _startedOn = true;
                _pollingEnabled = true;
                CreateSystemFolders();

                // background manager thread
                _historicalManagerBackgroundThread = new BackgroundWorker();
                _historicalManagerBackgroundThread.DoWork += OnHistoricalManagerBackgroundThread_DoWork;
                _historicalManagerBackgroundThread.RunWorkerCompleted += OnHistoricalManagerBackgroundThread_RunWorkerCompleted;
                _historicalManagerBackgroundThread.WorkerSupportsCancellation = true;
                _historicalManagerBackgroundThread.WorkerReportsProgress = true;
                _historicalManagerBackgroundThread.RunWorkerAsync();

                LogMessages(TraceEventType.Information, "Service Enabled");
            }
            catch (Exception ex)
            {
                LogMessages(TraceEventType.Error, ex.ToString());
            }
        }

        /// <summary>
        /// Clearing _pollingEnabled is what stops the worker: its loop, the record scans and Wait
        /// all test it. Dispose does not end the running DoWork. The handlers are detached first so
        /// the completion of this run does not call StopService again. The worker exists here
        /// because StopServiceLabel only becomes enabled through StartService and DoStart.
        /// </summary>
        private void DoStop()
        {
            _startedOn = false;
            _pollingEnabled = false;
            LogMessages(TraceEventType.Information, "Service Disabled");

            _historicalManagerBackgroundThread.DoWork -= OnHistoricalManagerBackgroundThread_DoWork;
            _historicalManagerBackgroundThread.RunWorkerCompleted -= OnHistoricalManagerBackgroundThread_RunWorkerCompleted;
            _historicalManagerBackgroundThread.Dispose();
        }

        #endregion Events
        #region Form Events

        private void frmContainer_FormClosed(object sender, FormClosedEventArgs e)
        {
            DisposeLocalClasses();
        }

        /// <summary>
        /// Closing is refused while the historical service runs. A minimized window is restored
        /// first so the message can be seen. Otherwise the user must confirm. Only _startedOn is
        /// tested, not the attachment or image flags.
        /// </summary>
        private void frmContainer_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_startedOn)
            {
                MessageBox.Show("You must shut down the service before exiting.", Application.ProductName,
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (WindowState == FormWindowState.Minimized)
                {
                    Show();
                    WindowState = FormWindowState.Normal;
                }
                e.Cancel = true;
            }
            else
            {
                if (
                    MessageBox.Show("Closing this application will disable the " + Application.ProductName +
                                    " service, do you want to continue?", Application.ProductName,
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Drops the trace writer reference once the form has closed.
        /// </summary>
        private void DisposeLocalClasses()
        {
            if (_localTraceWriter != null)
            {
                _localTraceWriter = null;
            }
        }

        /// <summary>
        /// Load order: the trace writer is created before anything logs, then the panels and
        /// controls are sized, the log paths set, the settings loaded into the control, and the
        /// folders created. FormLoading stays true while the control is filled and is cleared just
        /// before the possible auto-start. Any exception is logged, shown to the user, and the form
        /// closes.
        /// </summary>
        private void frmContainer_Load(object sender, EventArgs e)
        {
            Text = Application.ProductName;
            usrConfiguration2.FormLoading = true;
            try
            {
                using (new SelsaNia.SelsaNia())
                {
                    InitializeLocalClasses();
                    InitializePanels();
                    InitializeUserControls();
                    InitializeLocalVariables();

                    LoadConfigSettings();
                    CreateSystemFolders();

                    _startedOn = false;

                    usrActivityMessages2.Visible = false;
                    usrConfiguration2.Visible = false;
                    pnlDescription.Visible = true;

                    PictureBox1.Enabled = false;
                    PictureBox1.Visible = false;
                    FlagAttachmentsGroupBox.Enabled = _zalveroSettings.ExportAttachments;
                    FlagImagesGroupBox.Enabled = _zalveroSettings.ExportImages;

                    // The form is made visible before the optional wait, so the window is already
                    // on screen during the five-second delay.
                    Visible = true;
                    usrConfiguration2.FormLoading = false;

                    // Auto-start happens only for a configured installation when Shift is not
                    // held; holding Shift at launch makes GetAsyncKeyState negative and skips it.
                    // _pollingEnabled is set first because Wait returns at once while it is false.
                    if (_zalveroSettings.IsConfigured && (GetAsyncKeyState(Keys.ShiftKey) >= 0))
                    {
                        _pollingEnabled = true;
                        LogMessages(TraceEventType.Verbose, "Waiting 5 seconds to begin ...");
                        Wait(5000);
                        StartService();
                    }
                }
            }
            catch (Exception ex)
            {
                LogMessages(TraceEventType.Error, ex.ToString());
                MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Close();
            }
        }

        private void InitializeLocalClasses()
        {
            _localTraceWriter = new ZalveroTraceWriter();
        }

        /// <summary>
        /// Overrides the designer sizes at run time: the options panel becomes 210 wide and the
        /// description panel 601. PictureBox1 is stretched to the options panel's width.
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
        /// Both controls get the same size and docking, 598 by 449. The navigation handlers keep
        /// only one of them, or the description panel, visible at a time.
        /// </summary>
        private void InitializeUserControls()
        {
            usrActivityMessages2.Dock = DockStyle.Left;
            usrActivityMessages2.Height = 449;
            usrActivityMessages2.Width = 598;

            usrConfiguration2.Dock = DockStyle.Left;
            usrConfiguration2.Height = 449;
            usrConfiguration2.Width = 598;
        }

        /// <summary>
        /// A trailing backslash is added so the folder can be joined with a file name when logs are
        /// written. The shared log goes to a fixed file name on the disk that _quasaLin returns.
        /// </summary>
        private void InitializeLocalVariables()
        {
            _localLogFilePath = Settings.Default.LogPath;

            if (!_localLogFilePath.EndsWith("\\"))
            {
                _localLogFilePath += "\\";
            }

            _logFileName = "ZalveroSys.log";
            _logFilePath = _quasaLin.Disk(15);
        }

        /// <summary>
        /// Fires 15 minutes after configuration access. It forgets the user, returns to the
        /// description view and disables itself, so the next configuration click asks for a login
        /// again.
        /// </summary>
        private void loginTimer_Tick(object sender, EventArgs e)
        {
            _userName = "";
            usrActivityMessages2.Visible = false;
            usrConfiguration2.Visible = false;
            pnlDescription.Visible = true;
            
            loginTimer.Enabled = false;
        }

        #endregion Form Events

        #region Historical Submissions

        /// <summary>
        /// Worker loop for the historical service. Each pass first trims the activity list. Inside
        /// the StartTime to EndTime window it runs one FlagHistoricalCasesForSubmission round and
        /// checks whether any case type is still active; outside the window it only waits. After
        /// each pass it waits PollingInterval minutes, or leaves the loop when the interval is 0 or
        /// polling has stopped. An error in one pass is logged and the loop goes on.
        /// </summary>
        private void ProcessHistoricalData()
        {
            int maxLines = 5000;
            int loopCounter = 0;

            try
            {
                // When MaxActivityLines is not a number, TryParse sets maxLines to 0 and replaces
                // the 5000 default. The list is then cleared whenever it holds any item.
                Int32.TryParse(Settings.Default.MaxActivityLines, out maxLines);
                while (_pollingEnabled)
                {
                    try
                    {
                        if (usrActivityMessages2.lvwActivityMessages.Items.Count > maxLines)
                        {
                            ClearMessages();
                        }

                        // StartTime and EndTime are read from the configuration control on every
                        // pass.
                        if (IsDateBetween(Convert.ToDateTime(usrConfiguration2.StartTime),
                                          Convert.ToDateTime(usrConfiguration2.EndTime), DateTime.Now))
                        {
                            Invoke(new EnableDisableAnimationEventHandler(EnableDisableAnimation),
                                   new object[] {PictureBox1, true});

                            if (_pollingEnabled)
                            {
                                FlagHistoricalCasesForSubmission();
                            }

                            // The window is checked again because the flagging round can run past
                            // EndTime.
                            if (_pollingEnabled && IsDateBetween(Convert.ToDateTime(usrConfiguration2.StartTime), Convert.ToDateTime(usrConfiguration2.EndTime), DateTime.Now))
                            {
                                // Completion needs several passes with every type inactive.
                                // loopCounter goes 0, 1, 2, 3 with one logged attempt each, and on
                                // the fifth such pass (counter 4) the worker sleeps three seconds,
                                // logs completion and stops the service through ForceStopService.
                                // The counter is never reset, so these passes need not come in a
                                // row. The loop only comes back for more passes when
                                // PollingInterval is above 0.
                                if (!IsAnyHistoricalCaseTypeActivated())
                                {
                                    if (loopCounter > 3)
                                    {
                                        Thread.Sleep(3000);
                                        LogMessages(TraceEventType.Information, "Historical Submission complete.");
                                        // ForceStopService runs StopService on the UI thread.
                                        // DoStop clears _pollingEnabled, so this loop ends at its
                                        // next check.
                                        Invoke(new ForceStopServiceEventHandler(ForceStopService));
                                    }
                                    else
                                    {
                                        LogMessages(TraceEventType.Information, "Historical Submission complete check triggered. Attempt number " + loopCounter + ".");
                                        loopCounter++;
                                    }
                                }
                            }
                        }
                        Invoke(new EnableDisableAnimationEventHandler(EnableDisableAnimation),
                               new object[] {PictureBox1, false});
                        if (_pollingEnabled && (usrConfiguration2.PollingInterval > 0))
                        {
                            LogMessages(TraceEventType.Verbose,
                                        "Waiting " + usrConfiguration2.PollingInterval + " minutes ...");
                            // Converts minutes to milliseconds: an interval of 15 waits 15 * 60 *
                            // 1000 = 900000 ms.
                            Wait(Convert.ToDouble(usrConfiguration2.PollingInterval)*60*1000);
                        }
                        else
                        {
                            // With a zero interval the worker makes a single pass and exits.
                            // RunWorkerCompleted then stops the service through
                            // HistoricalManagerDone.
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        LogMessages(TraceEventType.Error, "Error in frmContainer:ProcessHistoricalData():" + ex);
                    }
                    finally
                    {
                        // The finally block runs after every pass, including the one that breaks
                        // out of the loop.
                        Thread.Sleep(1);
                        Application.DoEvents();
                    }
                }
            }
            catch (Exception ex)
            {
                LogMessages(TraceEventType.Error, "Error in frmContainer:ProcessHistoricalData() - " + ex);
            }
            finally
            {
                Thread.Sleep(1);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// True while any of the five case types still has its Historical...Activated flag set.
        /// FlagHistoricalCasesForSubmission clears each flag once that type's from date reaches the
        /// historical end date.
        /// </summary>
        private bool IsAnyHistoricalCaseTypeActivated()
        {
            if (_zalveroSettings.HistoricalIncidentActivated)
            {
                return true;
            }

            if (_zalveroSettings.HistoricalDispatchActivated)
            {
                return true;
            }

            if (_zalveroSettings.HistoricalArrestActivated)
            {
                return true;
            }

            if (_zalveroSettings.HistoricalWarrantActivated)
            {
                return true;
            }

            if (_zalveroSettings.HistoricalCitationActivated)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// One round over the five case types in a fixed order: dispatch, incident, arrest,
        /// warrant, citation. Each type is handled only while polling, activated and with a from
        /// date. Its window runs from the stored from date for the configured span, clamped to the
        /// end date. When the scan succeeds, the from date moves to the window's end, the type is
        /// deactivated once it reaches HistoricalEndDate, and the settings are saved. A failed scan
        /// leaves the from date alone, so the same window is tried again next round.
        /// </summary>
        private void FlagHistoricalCasesForSubmission()
        {
            if (_pollingEnabled && _zalveroSettings.HistoricalDispatchActivated && !string.IsNullOrEmpty(_zalveroSettings.DispatchFromDate))
            {
                TimeSpan dispatchTimeSpan = GetTimeSpan(_zalveroSettings.DispatchTimeSpan);
                DateTime dispatchFrom = Convert.ToDateTime(usrConfiguration2.SetYMD(_zalveroSettings.DispatchFromDate));
                DateTime dispatchThru = dispatchFrom.Add(dispatchTimeSpan);
                // Example: a from date with "WEEK" gives a thru date seven days later. Its
                // yyyyMMdd integer is passed to SetEndDate, which replaces the thru date with the
                // end date when the end date is earlier.
                int dispatchThruValue = Convert.ToInt32(dispatchThru.ToString("yyyyMMdd"));
                SetEndDate(dispatchThruValue, ref dispatchThru);
                if (CreatePendingDispatchSubmissions(dispatchFrom, dispatchThru))
                {
                    // The next window starts at this thru date, so the boundary day is scanned
                    // again in the next round. SubmissionMpsExists and SubmissionExists stop that
                    // rescan from creating second pending records.
                    _zalveroSettings.DispatchFromDate = dispatchThru.ToString("yyyyMMdd");
                    // Both values are compared as yyyyMMdd integers. That orders them like dates
                    // because the year digits come first, then month, then day.
                    if (Convert.ToInt32(_zalveroSettings.DispatchFromDate) >= Convert.ToInt32(_zalveroSettings.HistoricalEndDate))
                    {
                        _zalveroSettings.HistoricalDispatchActivated = false;
                    }
                    _zalveroSettings.Save();
                }
            }

            // Same steps as the dispatch block, using the incident fields. Every block re-tests
            // _pollingEnabled, so a stop between types skips the rest of the round.
            if (_pollingEnabled && _zalveroSettings.HistoricalIncidentActivated && !string.IsNullOrEmpty(_zalveroSettings.IncidentFromDate))
            {
                TimeSpan incidentTimeSpan = GetTimeSpan(_zalveroSettings.IncidentTimeSpan);
                DateTime incidentFrom = Convert.ToDateTime(usrConfiguration2.SetYMD(_zalveroSettings.IncidentFromDate));
                DateTime incidentThru = incidentFrom.Add(incidentTimeSpan);
                int incidentThruValue = Convert.ToInt32(incidentThru.ToString("yyyyMMdd"));
                SetEndDate(incidentThruValue, ref incidentThru);
                if (CreatePendingIncidentSubmissions(incidentFrom, incidentThru))
                {
                    _zalveroSettings.IncidentFromDate = incidentThru.ToString("yyyyMMdd");
                    if (Convert.ToInt32(_zalveroSettings.IncidentFromDate) >= Convert.ToInt32(_zalveroSettings.HistoricalEndDate))
                    {
                        _zalveroSettings.HistoricalIncidentActivated = false;
                    }
                    _zalveroSettings.Save();
                }
            }

            if (_pollingEnabled && _zalveroSettings.HistoricalArrestActivated && !string.IsNullOrEmpty(_zalveroSettings.ArrestFromDate))
            {
                TimeSpan arrestTimeSpan = GetTimeSpan(_zalveroSettings.ArrestTimeSpan);
                DateTime arrestFrom = Convert.ToDateTime(usrConfiguration2.SetYMD(_zalveroSettings.ArrestFromDate));
                DateTime arrestThru = arrestFrom.Add(arrestTimeSpan);
                int arrestThruValue = Convert.ToInt32(arrestThru.ToString("yyyyMMdd"));
                SetEndDate(arrestThruValue, ref arrestThru);
                if (CreatePendingArrestSubmissions(arrestFrom, arrestThru))
                {
                    _zalveroSettings.ArrestFromDate = arrestThru.ToString("yyyyMMdd");
                    if (Convert.ToInt32(_zalveroSettings.ArrestFromDate) >= Convert.ToInt32(_zalveroSettings.HistoricalEndDate))
                    {
                        _zalveroSettings.HistoricalArrestActivated = false;
                    }
                    _zalveroSettings.Save();
                }
            }

            if (_pollingEnabled && _zalveroSettings.HistoricalWarrantActivated && !string.IsNullOrEmpty(_zalveroSettings.WarrantFromDate))
            {
                TimeSpan warrantTimeSpan = GetTimeSpan(_zalveroSettings.WarrantTimeSpan);
                DateTime warrantFrom = Convert.ToDateTime(usrConfiguration2.SetYMD(_zalveroSettings.WarrantFromDate));
                DateTime warrantThru = warrantFrom.Add(warrantTimeSpan);
                int warrantThruValue = Convert.ToInt32(warrantThru.ToString("yyyyMMdd"));
                SetEndDate(warrantThruValue, ref warrantThru);
                if (CreatePendingWarrantSubmissions(warrantFrom, warrantThru))
                {
                    _zalveroSettings.WarrantFromDate = warrantThru.ToString("yyyyMMdd");
                    if (Convert.ToInt32(_zalveroSettings.WarrantFromDate) >= Convert.ToInt32(_zalveroSettings.HistoricalEndDate))
                    {
                        _zalveroSettings.HistoricalWarrantActivated = false;
                    }
                    _zalveroSettings.Save();
                }
            }

            if (_pollingEnabled && _zalveroSettings.HistoricalCitationActivated && !string.IsNullOrEmpty(_zalveroSettings.CitationFromDate))
            {
                TimeSpan citationTimeSpan = GetTimeSpan(_zalveroSettings.CitationTimeSpan);
                DateTime citationFrom = Convert.ToDateTime(usrConfiguration2.SetYMD(_zalveroSettings.CitationFromDate));
                DateTime citationThru = citationFrom.Add(citationTimeSpan);
                int citationThruValue = Convert.ToInt32(citationThru.ToString("yyyyMMdd"));
                SetEndDate(citationThruValue, ref citationThru);
                if (CreatePendingCitationSubmissions(citationFrom, citationThru))
                {
                    _zalveroSettings.CitationFromDate = citationThru.ToString("yyyyMMdd");
                    if (Convert.ToInt32(_zalveroSettings.CitationFromDate) >= Convert.ToInt32(_zalveroSettings.HistoricalEndDate))
                    {
                        _zalveroSettings.HistoricalCitationActivated = false;
                    }
                    _zalveroSettings.Save();
                }
            }
        }

        /// <summary>
        /// Scans DISPATCH in key order, starting on key 3 at the first record whose CallDate is on
        /// or after fromDate. It stops at a date past thruDate, the end of the file or a stop. Each
        /// kept call gets a pending MPS submission unless one already exists. It returns false when
        /// any kept call could not be written, when from is after thru, or on an exception.
        /// </summary>
        private bool CreatePendingDispatchSubmissions(DateTime fromDate, DateTime thruDate)
        {
            bool boolResult = false;
            bool pendingSubmissionCreated = false;
            int countPendingSubmissionCreated = 0;
            short dateIndex = 3;

            try
            {
                LogMessages(TraceEventType.Information, "Historical Dispatch Activated");
                string dateThruString = thruDate.ToString("yyyyMMdd");
                string dateFromString = fromDate.ToString("yyyyMMdd");
                int dateThru = Convert.ToInt32(dateThruString);

                // Compares yyyyMMdd integers. When the from date is after the thru date nothing is
                // scanned and an error is logged, and the false result keeps the stored from date
                // unchanged.
                if (Convert.ToInt32(dateFromString) <= dateThru)
                {
                    using (DispatchDALC objDispatchFile = new DispatchDALC(_quasaLin.DataFilePath(FilesEnum.DISPATCH), " ", true, BtrFileMode.Normal, -1, " "))
                    {
                        LogMessages(TraceEventType.Information, "Checking for Dispatch to flag for submission from " + fromDate.ToShortDateString() + " - " + thruDate.ToShortDateString());

                        boolResult = true;
                        Dispatch objDispatch = new Dispatch();
                        objDispatch.AutoTrimFields = true;
                        objDispatch.CallDate = dateFromString;
                        objDispatchFile.GetGreaterOrEqual(ref objDispatch, dateIndex);
                        // LastStatus reflects the latest positioning call, so the loop ends when
                        // GetGreaterOrEqual or GetNext reaches the end of the file or fails.
                        while ((objDispatchFile.LastStatus == BtrStatus.Success) && _pollingEnabled)
                        {
                            int intDate;
                            // A record with an empty date counts as 0, so it never ends the scan
                            // and is checked like any other.
                            if (string.IsNullOrEmpty(objDispatch.CallDate))
                            {
                                intDate = 0;
                            }
                            else
                            {
                                intDate = Convert.ToInt32(objDispatch.CallDate);
                            }
                            if (intDate > dateThru)
                            {
                                break;
                            }
                            if (!IsDispatchRecordExcluded(objDispatch))
                            {
                                // Set true first so a call that already has a submission counts as
                                // handled. Only a failed insert makes it false, and that turns
                                // boolResult false for the whole window.
                                pendingSubmissionCreated = true;
                                if (!SubmissionMpsExists(objDispatch.CallNum))
                                {
                                    pendingSubmissionCreated = CreatePendingMpsSubmission(objDispatch.CallNum);
                                    if (pendingSubmissionCreated)
                                    {
                                        countPendingSubmissionCreated++;
                                    }
                                }
                                if (!pendingSubmissionCreated)
                                {
                                    boolResult = pendingSubmissionCreated;
                                }
                            }
                            // GetNext must use the same key number as the first positioning call,
                            // or the walk would leave date order.
                            objDispatchFile.GetNext(ref objDispatch, dateIndex);
                        }
                        LogMessages(TraceEventType.Information, "Created " + countPendingSubmissionCreated + " pending submission records for Calls from " + fromDate.ToShortDateString() + " - " + thruDate.ToShortDateString());
                    }
                }

                else
                {
                    LogMessages(TraceEventType.Error, "Start date cannot be greater than the end date.");
                }
            }
            catch (Exception ex)
            {
                boolResult = false;
                LogMessages(TraceEventType.Error, ex.ToString());
            }
            return boolResult;
        }

        /// <summary>
        /// Incident version of the dispatch scan. It reads IncidentDate on key 5 and writes Insert
        /// submissions to SUBMIT through SubmissionExists and CreatePendingSubmission. For each
        /// newly created submission it also queues attachment and image rows when ExportAttachments
        /// or ExportImages is on. Cases that already had a submission get none here.
        /// </summary>
        private bool CreatePendingIncidentSubmissions(DateTime fromDate, DateTime thruDate)
        {
            bool boolResult = false;
            bool pendingSubmissionCreated = false;
            int countPendingSubmissionCreated = 0;
            short dateIndex = 5;

            try
            {
                LogMessages(TraceEventType.Information, "Historical Incident Activated");
                string dateThruString = thruDate.ToString("yyyyMMdd");
                string dateFromString = fromDate.ToString("yyyyMMdd");
                int dateThru = Convert.ToInt32(dateThruString);

                if (Convert.ToInt32(dateFromString) <= dateThru)
                {
                    using (IncidentDALC objIncidentFile = new IncidentDALC(_quasaLin.DataFilePath(FilesEnum.INCIDENT), " ", true, BtrFileMode.Normal, -1, " "))
                    {
                        LogMessages(TraceEventType.Information, "Checking for Incidents to flag for submission from " + fromDate.ToShortDateString() + " - " + thruDate.ToShortDateString());

                        boolResult = true;
                        Incident objIncident = new Incident();
                        objIncident.AutoTrimFields = true;
                        objIncident.IncidentDate = dateFromString;
                        objIncidentFile.GetGreaterOrEqual(ref objIncident, dateIndex);
                        while ((objIncidentFile.LastStatus == BtrStatus.Success) && _pollingEnabled)
                        {
                            int intDate;
                            if (string.IsNullOrEmpty(objIncident.IncidentDate))
                            {
                                intDate = 0;
                            }
                            else
                            {
                                intDate = Convert.ToInt32(objIncident.IncidentDate);
                            }
                            if (intDate > dateThru)
                            {
                                break;
                            }
                            if (!IsIncidentRecordExcluded(objIncident))
                            {
                                pendingSubmissionCreated = true;
                                if (!SubmissionExists(objIncident.IncidentNum, CaseType.Incident))
                                {
                                    pendingSubmissionCreated = CreatePendingSubmission(objIncident.IncidentNum, CaseType.Incident, QuaveVik.Zalvero.Common.Enumerations.Submissions.TransactionType.Insert);
                                    if (pendingSubmissionCreated)
                                    {
                                        countPendingSubmissionCreated++;
                                        if (_zalveroSettings.ExportAttachments)
                                        {
                                            // The attachment and image results do not affect
                                            // boolResult, so a failed attachment row does not hold
                                            // back the from date.
                                            CreateAttachmentSubmitIQRecords(objIncident.IncidentNum, CaseType.Incident);
                                        }
                                        if (_zalveroSettings.ExportImages)
                                        {
                                            CreateImageSubmitIQRecords(objIncident.IncidentNum, CaseType.Incident);
                                        }
                                    }
                                }
                                if (!pendingSubmissionCreated)
                                {
                                    boolResult = pendingSubmissionCreated;
                                }
                            }
                            objIncidentFile.GetNext(ref objIncident, dateIndex);
                        }
                        LogMessages(TraceEventType.Information, "Created " + countPendingSubmissionCreated + " pending submission records for Incidents from " + fromDate.ToShortDateString() + " - " + thruDate.ToShortDateString());
                    }
                }

                else
                {
                    LogMessages(TraceEventType.Error, "Start date cannot be greater than the end date.");
                }
            }
            catch (Exception ex)
            {
                boolResult = false;
                LogMessages(TraceEventType.Error, ex.ToString());
            }
            return boolResult;
        }

        /// <summary>
        /// Arrest scan with the same shape as incidents, reading ArrestDate on key 5 and ArrestNum.
        /// The date text is trimmed before conversion.
        /// </summary>
        private bool CreatePendingArrestSubmissions(DateTime fromDate, DateTime thruDate)
        {
            bool boolResult = false;
            bool pendingSubmissionCreated = false;
            int countPendingSubmissionCreated = 0;
            short dateIndex = 5;

            try
            {
                LogMessages(TraceEventType.Information, "Historical Arrest Activated");
                string dateThruString = thruDate.ToString("yyyyMMdd");
                string dateFromString = fromDate.ToString("yyyyMMdd");
                int dateThru = Convert.ToInt32(dateThruString);

                if (Convert.ToInt32(dateFromString) <= dateThru)
                {
                    using (ArrestDALC objArrestFile = new ArrestDALC(_quasaLin.DataFilePath(FilesEnum.ARREST), " ", true, BtrFileMode.Normal, -1, " "))
                    {
                        LogMessages(TraceEventType.Information, "Checking for Arrests to flag for submission from " + fromDate.ToShortDateString() + " - " + thruDate.ToShortDateString());

                        boolResult = true;
                        Arrest objArrest = new Arrest();
                        objArrest.AutoTrimFields = true;
                        objArrest.ArrestDate = dateFromString;
                        objArrestFile.GetGreaterOrEqual(ref objArrest, dateIndex);
                        while ((objArrestFile.LastStatus == BtrStatus.Success) && _pollingEnabled)
                        {
                            int intDate;
                            if (string.IsNullOrEmpty(objArrest.ArrestDate))
                            {
                                intDate = 0;
                            }
                            else
                            {
                                intDate = Convert.ToInt32(objArrest.ArrestDate.Trim());
                            }
                            if (intDate > dateThru)
                            {
                                break;
                            }
                            if (!IsArrestRecordExcluded(objArrest))
                            {
                                pendingSubmissionCreated = true;
                                if (!SubmissionExists(objArrest.ArrestNum, CaseType.Arrest))
                                {
                                    pendingSubmissionCreated = CreatePendingSubmission(objArrest.ArrestNum, CaseType.Arrest, QuaveVik.Zalvero.Common.Enumerations.Submissions.TransactionType.Insert);
                                    if (pendingSubmissionCreated)
                                    {
                                        countPendingSubmissionCreated++;
                                        if (_zalveroSettings.ExportAttachments)
                                        {
                                            CreateAttachmentSubmitIQRecords(objArrest.ArrestNum, CaseType.Arrest);
                                        }
                                        if (_zalveroSettings.ExportImages)
                                        {
                                            CreateImageSubmitIQRecords(objArrest.ArrestNum, CaseType.Arrest);
                                        }
                                    }
                                }
                                if (!pendingSubmissionCreated)
                                {
                                    boolResult = pendingSubmissionCreated;
                                }
                            }
                            objArrestFile.GetNext(ref objArrest, dateIndex);
                        }
                        LogMessages(TraceEventType.Information, "Created " + countPendingSubmissionCreated + " pending submission records for Arrests from " + fromDate.ToShortDateString() + " - " + thruDate.ToShortDateString());
                    }
                }

                else
                {
                    LogMessages(TraceEventType.Error, "Start date cannot be greater than the end date.");
                }
            }
            catch (Exception ex)
            {
                boolResult = false;
                LogMessages(TraceEventType.Error, ex.ToString());
            }
            return boolResult;
        }

        /// <summary>
        /// Warrant scan with the same shape as incidents, reading ApplicationDate on key 2 and
        /// WarrantNum.
        /// </summary>
        private bool CreatePendingWarrantSubmissions(DateTime fromDate, DateTime thruDate)
        {
            bool boolResult = false;
            bool pendingSubmissionCreated = false;
            int countPendingSubmissionCreated = 0;
            short dateIndex = 2;

            try
            {
                LogMessages(TraceEventType.Information, "Historical Warrant Activated");
                string dateThruString = thruDate.ToString("yyyyMMdd");
                string dateFromString = fromDate.ToString("yyyyMMdd");
                int dateThru = Convert.ToInt32(dateThruString);

                if (Convert.ToInt32(dateFromString) <= dateThru)
                {
                    using (WarrantDALC objWarrantFile = new WarrantDALC(_quasaLin.DataFilePath(FilesEnum.WARRANT), " ", true, BtrFileMode.Normal, -1, " "))
                    {
                        LogMessages(TraceEventType.Information, "Checking for Warrants to flag for submission from " + fromDate.ToShortDateString() + " - " + thruDate.ToShortDateString());

                        boolResult = true;
                        Warrant objWarrant = new Warrant();
                        objWarrant.AutoTrimFields = true;
                        objWarrant.ApplicationDate = dateFromString;
                        objWarrantFile.GetGreaterOrEqual(ref objWarrant, dateIndex);
                        while ((objWarrantFile.LastStatus == BtrStatus.Success) && _pollingEnabled)
                        {
                            int intDate;
                            if (string.IsNullOrEmpty(objWarrant.ApplicationDate))
                            {
                                intDate = 0;
                            }
                            else
                            {
                                intDate = Convert.ToInt32(objWarrant.ApplicationDate);
                            }
                            if (intDate > dateThru)
                            {
                                break;
                            }
                            if (!IsWarrantRecordExcluded(objWarrant))
                            {
                                pendingSubmissionCreated = true;
                                if (!SubmissionExists(objWarrant.WarrantNum, CaseType.Warrant))
                                {
                                    pendingSubmissionCreated = CreatePendingSubmission(objWarrant.WarrantNum, CaseType.Warrant, QuaveVik.Zalvero.Common.Enumerations.Submissions.TransactionType.Insert);
                                    if (pendingSubmissionCreated)
                                    {
                                        countPendingSubmissionCreated++;
                                        if (_zalveroSettings.ExportAttachments)
                                        {
                                            CreateAttachmentSubmitIQRecords(objWarrant.WarrantNum, CaseType.Warrant);
                                        }
                                        if (_zalveroSettings.ExportImages)
                                        {
                                            CreateImageSubmitIQRecords(objWarrant.WarrantNum, CaseType.Warrant);
                                        }
                                    }
                                }
                                if (!pendingSubmissionCreated)
                                {
                                    boolResult = pendingSubmissionCreated;
                                }
                            }
                            objWarrantFile.GetNext(ref objWarrant, dateIndex);
                        }
                        LogMessages(TraceEventType.Information, "Created " + countPendingSubmissionCreated + " pending submission records for Warrants from " + fromDate.ToShortDateString() + " - " + thruDate.ToShortDateString());
                    }
                }

                else
                {
                    LogMessages(TraceEventType.Error, "Start date cannot be greater than the end date.");
                }
            }
            catch (Exception ex)
            {
                boolResult = false;
                LogMessages(TraceEventType.Error, ex.ToString());
            }
            return boolResult;
        }

        /// <summary>
        /// Citation scan with the same shape as incidents, reading CitationDate on key 3 of CITHEAD
        /// and CitationNum.
        /// </summary>
        private bool CreatePendingCitationSubmissions(DateTime fromDate, DateTime thruDate)
        {
            bool boolResult = false;
            bool pendingSubmissionCreated = false;
            int countPendingSubmissionCreated = 0;
            short dateIndex = 3;

            try
            {
                LogMessages(TraceEventType.Information, "Historical Citations Activated");
                string dateThruString = thruDate.ToString("yyyyMMdd");
                string dateFromString = fromDate.ToString("yyyyMMdd");
                int dateThru = Convert.ToInt32(dateThruString);

                if (Convert.ToInt32(dateFromString) <= dateThru)
                {
                    using (CitheadDALC objCitheadFile = new CitheadDALC(_quasaLin.DataFilePath(FilesEnum.CITHEAD), " ", true, BtrFileMode.Normal, -1, " "))
                    {
                        LogMessages(TraceEventType.Information, "Checking for Citations to flag for submission from " + fromDate.ToShortDateString() + " - " + thruDate.ToShortDateString());

                        boolResult = true;
                        Cithead objCithead = new Cithead();
                        objCithead.AutoTrimFields = true;
                        objCithead.CitationDate = dateFromString;
                        objCitheadFile.GetGreaterOrEqual(ref objCithead, dateIndex);
                        while ((objCitheadFile.LastStatus == BtrStatus.Success) && _pollingEnabled)
                        {
                            int intDate;
                            if (string.IsNullOrEmpty(objCithead.CitationDate))
                            {
                                intDate = 0;
                            }
                            else
                            {
                                intDate = Convert.ToInt32(objCithead.CitationDate);
                            }
                            if (intDate > dateThru)
                            {
                                break;
                            }
                            if (!IsCitationRecordExcluded(objCithead))
                            {
                                pendingSubmissionCreated = true;
                                if (!SubmissionExists(objCithead.CitationNum, CaseType.Citation))
                                {
                                    pendingSubmissionCreated = CreatePendingSubmission(objCithead.CitationNum, CaseType.Citation, QuaveVik.Zalvero.Common.Enumerations.Submissions.TransactionType.Insert);
                                    if (pendingSubmissionCreated)
                                    {
                                        countPendingSubmissionCreated++;
                                        if (_zalveroSettings.ExportAttachments)
                                        {
                                            CreateAttachmentSubmitIQRecords(objCithead.CitationNum, CaseType.Citation);
                                        }
                                        if (_zalveroSettings.ExportImages)
                                        {
                                            CreateImageSubmitIQRecords(objCithead.CitationNum, CaseType.Citation);
                                        }
                                    }
                                }
                                if (!pendingSubmissionCreated)
                                {
                                    boolResult = pendingSubmissionCreated;
                                }
                            }
                            objCitheadFile.GetNext(ref objCithead, dateIndex);
                        }
                        LogMessages(TraceEventType.Information, "Created " + countPendingSubmissionCreated + " pending submission records for Citations from " + fromDate.ToShortDateString() + " - " + thruDate.ToShortDateString());
                    }
                }

                else
                {
                    LogMessages(TraceEventType.Error, "Start date cannot be greater than the end date.");
                }
            }
            catch (Exception ex)
            {
                boolResult = false;
                LogMessages(TraceEventType.Error, ex.ToString());
            }
            return boolResult;
        }
        #endregion

        #region SQL

        /// <summary>
        /// Looks on key 4 for an existing MPS insert submission for the call. The key is built from
        /// the case number, case type "1", submission type "3", an empty subtype and the Insert
        /// transaction. A GetEqual success is confirmed by comparing the trimmed fields of the
        /// returned record with the requested values.
        /// </summary>
        private bool SubmissionMpsExists(string callNumber)
        {
            bool isSubmissionExists = false;
            short index = 4; // the index
            string transactionTypeS = ((Int32)(TransactionType.Insert)).ToString();
            string caseTypeS = "1";
            string submissionTypeS = "3";
            string submissionSubType = string.Empty;
            using (SubmtMPSDALC objDALC = new SubmtMPSDALC(_quasaLin.DataFilePath(FilesEnum.SUBMTMPS), " ", true, BtrFileMode.Normal, -1, " "))
            {
                SubmtMPS objRec = new SubmtMPS();
                objRec.Casenumber = callNumber;
                objRec.CaseType = caseTypeS;
                objRec.SubmissionType = submissionTypeS;
                objRec.SubmissionSubType = submissionSubType;
                objRec.TransactionType = transactionTypeS;
                if (objDALC.GetEqual(ref objRec, index) == BtrStatus.Success)
                {
                    if ((objRec.SubmissionType.Trim() == submissionTypeS) &&
                        (objRec.SubmissionSubType.Trim() == submissionSubType) &&
                        (objRec.TransactionType.Trim() == transactionTypeS) &&
                        (objRec.Casenumber.Trim() == callNumber.Trim()) &&
                        (objRec.CaseType.Trim() == caseTypeS))
                    {
                        isSubmissionExists = true;
                    }
                }
            }
            return isSubmissionExists;
        }

        /// <summary>
        /// The same check against the SUBMIT file, on key 4: _submissionType, the Insert
        /// transaction, the case number and the numeric case type as text. Only Insert submissions
        /// count, so an earlier Update for the same case does not block a new pending insert.
        /// </summary>
        private bool SubmissionExists(string caseNumber, CaseType caseTypeValue)
        {
            bool isSubmissionExists = false;
            short index = 4; // the index
            string transactionTypeS = ((Int32)(TransactionType.Insert)).ToString();
            string caseTypeS = ((Int32)(caseTypeValue)).ToString();

            using (SubmitDALC objDALC = new SubmitDALC(_quasaLin.DataFilePath(FilesEnum.SUBMIT), " ", true, BtrFileMode.Normal, -1, " "))
            {
                Submit objRec = new Submit();
                objRec.SubmissionType = _submissionType;
                objRec.TransactionType = transactionTypeS;
                objRec.Casenumber = caseNumber;
                objRec.CaseType = caseTypeS;
                if (objDALC.GetEqual(ref objRec, index) == BtrStatus.Success)
                {
                    if ((objRec.SubmissionType.Trim() == _submissionType) &&
                        (objRec.TransactionType.Trim() == transactionTypeS) &&
                        (objRec.Casenumber.Trim() == caseNumber.Trim()) &&
                        (objRec.CaseType.Trim() == caseTypeS))
                    {
                        isSubmissionExists = true;
                    }
                }
            }
            return isSubmissionExists;
        }

        /// <summary>
        /// Inserts one pending MPS submission. The ID is a new GUID, the stamps are now, and the
        /// record carries the department's troop and barracks, a fixed created-by ID and _userName
        /// as modifier, which is empty when nobody has logged in. The GUID is first looked up on
        /// key 0 and the insert happens only when it is absent. It returns false only when the
        /// insert itself fails.
        /// </summary>
        private bool CreatePendingMpsSubmission(string callNumber)
        {
            bool boolResult = true;
            DateTime now = DateTime.Now;
            string rightNow = now.ToString("yyyyMMdd");
            string currentTime = now.ToString("HHmm");
            string mySubmissionId = StringHelper.GetGUID(true);
            string transactionTypeS = ((Int32) (TransactionType.Insert)).ToString();
            string transactionStatusS = ((Int32) (TransactionStatus.Pending)).ToString();
            string caseTypeS = "1";
            string createdId = "ZALVERO";
            string submissionTypeS = "3";
            string submissionSubType = string.Empty;
            string myTroop = _quasaLin.Depart.Troop;
            string myBarracks = _quasaLin.Depart.Barracks;
            using (SubmtMPSDALC objDALC = new SubmtMPSDALC(_quasaLin.DataFilePath(FilesEnum.SUBMTMPS), " ", true, BtrFileMode.Normal, -1, " "))
            {
                SubmtMPS objRec = new SubmtMPS();
                objRec.SubmissionId = mySubmissionId;
                if (objDALC.GetEqual(ref objRec, 0) != BtrStatus.Success)
                {
                    objRec.SubmissionId = mySubmissionId;
                    objRec.SubmissionType = submissionTypeS;
                    objRec.SubmissionSubType = submissionSubType;
                    objRec.TransactionType = transactionTypeS;
                    objRec.TransactionStatus = transactionStatusS;
                    objRec.Casenumber = callNumber;
                    objRec.CaseType = caseTypeS;
                    objRec.CreatedDate = rightNow;
                    objRec.CreatedTime = currentTime;
                    objRec.CreatedID = createdId;
                    objRec.ModifiedDate = rightNow;
                    objRec.ModifiedTime = currentTime;
                    objRec.ModifiedID = _userName;
                    objRec.Troop = myTroop;
                    objRec.Barracks = myBarracks;
                    objRec.ClosedState = "Y";
                    // A failed insert is logged as a warning, so it reaches the daily error log
                    // but is not written to SUBMITER.
                    if (objDALC.Insert(ref objRec) != BtrStatus.Success)
                    {
                        LogMessages(TraceEventType.Warning, "Failed to save pending submission record.");
                        boolResult = false;
                    }
                }
            }
            return boolResult;
        }

        /// <summary>
        /// SUBMIT counterpart of CreatePendingMpsSubmission. It trims the case number and stores
        /// the given transaction type with Pending status: Insert for the scans, Update for the
        /// attachment and image passes. Success and failure are both logged per case.
        /// </summary>
        private bool CreatePendingSubmission(string caseNumber, CaseType caseTypeValue, TransactionType transactionTypeValue)
        {
            bool boolResult = true;

            caseNumber = caseNumber.Trim();
            DateTime now = DateTime.Now;
            string rightNow = now.ToString("yyyyMMdd");
            string rightNow2 = now.ToString("HHmm");
            string mySubmissionId = StringHelper.GetGUID(true);
            string transactionValue = ((Int32)(transactionTypeValue)).ToString();
            string transactionStatus = ((Int32)(TransactionStatus.Pending)).ToString();
            string typeS = ((Int32)(caseTypeValue)).ToString();
            string createdId = "ZALVERO";
            string myTroop = _quasaLin.Depart.Troop;
            string myBarracks = _quasaLin.Depart.Barracks;

            using (SubmitDALC objDALC = new SubmitDALC(_quasaLin.DataFilePath(FilesEnum.SUBMIT), " ", true, BtrFileMode.Normal, -1, " "))
            {
                Submit objRec = new Submit();
                objRec.SubmissionId = mySubmissionId;
                if (objDALC.GetEqual(ref objRec, 0) != BtrStatus.Success)
                {
                    objRec.SubmissionId = mySubmissionId;
                    objRec.SubmissionType = _submissionType;
                    objRec.TransactionType = transactionValue;
                    objRec.TransactionStatus = transactionStatus;
                    objRec.Casenumber = caseNumber;
                    objRec.CaseType = typeS;
                    objRec.CreatedDate = rightNow;
                    objRec.CreatedTime = rightNow2;
                    objRec.CreatedID = createdId;
                    objRec.ModifiedDate = rightNow;
                    objRec.ModifiedTime = rightNow2;
                    objRec.ModifiedID = _userName;
                    objRec.Troop = myTroop;
                    objRec.Barracks = myBarracks;
                    if (objDALC.Insert(ref objRec) != BtrStatus.Success)
                    {
                        LogMessages(TraceEventType.Warning,
                                    string.Format("{0} {1} - Failed to create pending SUBMIT record",
                                    caseTypeValue.ToString(), caseNumber));
                        boolResult = false;
                    }
                    else
                    {
                        LogMessages(TraceEventType.Information,
                                    string.Format("{0} {1} - Created pending SUBMIT record with SubmissionId {2}",
                                    caseTypeValue.ToString(), caseNumber, mySubmissionId));
                    }
                }
            }

            return boolResult;
        }

        /// <summary>
        /// Clamps the end of a window. When the parsed end date is earlier than endDateValue,
        /// endDate becomes that end date. Example: an end date two days before the computed thru
        /// moves thru back two days, while an equal or later end date leaves it as it is. It uses
        /// the value parsed in StartService, not the saved setting.
        /// </summary>
        private void SetEndDate(int endDateValue, ref DateTime endDate)
        {
            if (_historicalEndDateValue < endDateValue)
            {
                endDate = Convert.ToDateTime(usrConfiguration2.SetYMD(_historicalEndDateValue.ToString()));
            }
        }

        /// <summary>
        /// Lists SUBMIT records with this program's submission type and transaction status "2" on
        /// key 1. Per case number it keeps the newest insert and the newest delete, and then drops
        /// every case that has any such delete. Example: a case with two inserts yields only the
        /// later one, and a case with an insert and a delete yields nothing. It returns null when
        /// GetList returns null.
        /// </summary>
        private List<Submit> GetCurrentIQSubmissions()
        {
            short typeAndStatusIndex = 1;
            string IQStatus = "2";
            string insertTransaction = ((Int32)QuaveVik.Zalvero.Common.Enumerations.Submissions.TransactionType.Insert).ToString();
            string deleteTransaction = ((Int32)QuaveVik.Zalvero.Common.Enumerations.Submissions.TransactionType.Delete).ToString();

            List<Submit> submissions = null;

            using (SubmitDALC objDALC = new SubmitDALC(_quasaLin.DataFilePath(FilesEnum.SUBMIT), " ", true, BtrFileMode.Normal, -1, " "))
            {
                using (var submit = new Submit
                {
                    SubmissionType = _submissionType,
                    TransactionStatus = IQStatus
                })
                {
                    submissions = objDALC.GetList(submit, typeAndStatusIndex);
                }

                if (submissions != null)
                {
                    var iqInserts = submissions
                        .Where(s => s.TransactionType == insertTransaction)
                        .GroupBy(insert => insert.Casenumber)
                        .Select(inserts => inserts.OrderByDescending(s => string.Format("{0}{1}{2}", s.SubmissionDate, s.SubmissionTime, s.SubmissionSec)).First())
                        .ToList();

                    var iqDeletes = submissions
                        .Where(s => s.TransactionType == deleteTransaction)
                        .GroupBy(delete => delete.Casenumber)
                        .Select(deletes => deletes.OrderByDescending(s => string.Format("{0}{1}{2}", s.SubmissionDate, s.SubmissionTime, s.SubmissionSec)).First())
                        .ToList();

                    // Deletes remove a case whatever their time, even a delete older than the
                    // case's latest insert.
                    iqInserts.RemoveAll(i => iqDeletes.Any(d => d.Casenumber == i.Casenumber));

                    return iqInserts.ToList();
                }
            }
            return null;
        }

        /// <summary>
        /// Adds one SUBMITIQ row of item type "A" for each non-sensitive attachment linked to the
        /// case in ATTLINKS. It skips attachments whose ATTACHMT record is missing and rows that
        /// already exist. New rows start with SentYN and DeletedYN set to "N". It returns true when
        /// at least one row was created, which callers use to decide whether the case needs an
        /// Update submission.
        /// </summary>
        private bool CreateAttachmentSubmitIQRecords(string caseNumber, CaseType caseTypeValue)
        {
            bool boolResult = false;
            caseNumber = caseNumber.Trim();
            string caseTypeS = ((Int32) (caseTypeValue)).ToString();

            // Find all of the attachments for this case
            List<AttLinks> attachments = null;
            using (AttLinksDALC objAttLinksDALC = new AttLinksDALC(_quasaLin.DataFilePath(FilesEnum.ATTLINKS), " ",
                                                                   true, BtrFileMode.Normal, -1, " "))
            {
                var attLinks = new AttLinks()
                {
                    CaseType = caseTypeS,
                    CaseNumber = caseNumber
                };
                // The ATTLINKS file is closed before the SUBMITIQ and ATTACHMT files are opened.
                attachments = objAttLinksDALC.GetList(attLinks, 0);
            }

            if (attachments.Count > 0)
            {
                using (SubmitIQDALC objSubmitIQDALC = new SubmitIQDALC(
                    _quasaLin.DataFilePath(FilesEnum.SUBMITIQ), " ", true, BtrFileMode.Normal, -1, " "))
                {
                    var submitIQ = new SubmitIQ();
                    using (AttachmtDALC objAttachmtDALC = new AttachmtDALC(_quasaLin.DataFilePath(FilesEnum.ATTACHMT), " ", true, BtrFileMode.Normal, -1, " "))
                    {
                        foreach (var attachment in attachments)
                        {
                            Attachmt att = new Attachmt()
                            {
                                AttachmentGUID = attachment.AttachmentGUID
                            };
                            if (objAttachmtDALC.Get(ref att, 0))
                            {
                                if (!StringHelper.GetBooleanValue(att.SensitiveYN))
                                {
                                    submitIQ.Casenumber = caseNumber;
                                    submitIQ.CaseType = caseTypeS;
                                    submitIQ.ItemType = "A";
                                    submitIQ.ItemID = attachment.AttachmentGUID;
                                    // Exists probes key 0 with case, type, item type and item ID.
                                    // Only on a miss is the record cleared and refilled for the
                                    // insert.
                                    if (!objSubmitIQDALC.Exists(ref submitIQ, 0))
                                    {
                                        submitIQ.tClearRec();
                                        submitIQ.Casenumber = caseNumber;
                                        submitIQ.CaseType = caseTypeS;
                                        submitIQ.ItemType = "A";
                                        submitIQ.ItemID = attachment.AttachmentGUID;
                                        submitIQ.SentYN = "N";
                                        submitIQ.DeletedYN = "N";
                                        if (!objSubmitIQDALC.InsertOrUpdate(submitIQ, 0))
                                        {
                                            LogMessages(TraceEventType.Error,
                                                        string.Format(
                                                            "{0} {1} - Unable to create SUBMITIQ record for attachment {2}.", 
                                                            caseTypeValue.ToString(),
                                                            caseNumber,
                                                            attachment.AttachmentGUID));
                                        }
                                        else
                                        {
                                            boolResult = true;
                                            LogMessages(TraceEventType.Information,
                                                        string.Format(
                                                            "{0} {1} - Created SUBMITIQ record with ItemID {2}",
                                                            caseTypeValue.ToString(),
                                                            caseNumber,
                                                            attachment.AttachmentGUID));
                                        }
                                    }
                                }
                            }
                        }
                    } 
                }
            }

            return boolResult;
        }

        #endregion SQL

        #region Attachments Submission

        private void StartAttachmentsLabel_Click(object sender, EventArgs e)
        {
            StartAttachments();
        }

        private void StopAttachmentsLabel_Click(object sender, EventArgs e)
        {
            StopAttachments();
        }

        /// <summary>
        /// Same guard and locking as StartService. While the attachment pass runs, the
        /// configuration, the image group and the service group are disabled, so only one of the
        /// three workers can be started from the UI at a time.
        /// </summary>
        private void StartAttachments()
        {
            try
            {
                if (StartAttachmentsLabel.Enabled)
                {
                    usrConfiguration2.Enabled = false;
                    StartAttachmentsLabel.Enabled = false;
                    StopAttachmentsLabel.Enabled = true;
                    StopAttachmentsLabel.ForeColor = Color.Blue;
                    FlagImagesGroupBox.Enabled = false;
                    ServiceControlGroupBox.Enabled = false;
                    StartStopAttachments(true);
                }
            }
            catch (Exception ex)
            {
                LogMessages(TraceEventType.Error, "Error in frmContainer:StartAttachments() - " + ex);
            }
        }

        /// <summary>
        /// Called by the Stop label and by AttachmentManagerDone when the worker finishes. The
        /// StopAttachmentsLabel.Enabled guard makes whichever call comes second do nothing.
        /// </summary>
        private void StopAttachments()
        {
            if (StopAttachmentsLabel.Enabled)
            {
                usrConfiguration2.Enabled = true;
                StartAttachmentsLabel.Enabled = true;
                StartAttachmentsLabel.ForeColor = Color.Blue;
                StopAttachmentsLabel.Enabled = false;
                FlagImagesGroupBox.Enabled = _zalveroSettings.ExportImages;
                ServiceControlGroupBox.Enabled = true;
                StartStopAttachments(false);
            }
        }

        private void StartStopAttachments(bool attachmentsStarted)
        {
            if (attachmentsStarted)
            {
                DoStartAttachments();
            }
            else
            {
                DoStopAttachments();
            }
        }

        /// <summary>
        /// Same steps as DoStart, for the attachment worker and its flag.
        /// </summary>
        private void DoStartAttachments()
        {
            try
            {
                _attachmentsOn = true;
                CreateSystemFolders();

                // background manager thread
                _attachmentManagerBackgroundThread = new BackgroundWorker();
                _attachmentManagerBackgroundThread.DoWork += OnAttachmentManagerBackgroundThread_DoWork;
                _attachmentManagerBackgroundThread.RunWorkerCompleted += OnAttachmentManagerBackgroundThread_RunWorkerCompleted;
                _attachmentManagerBackgroundThread.WorkerSupportsCancellation = true;
                _attachmentManagerBackgroundThread.WorkerReportsProgress = true;
                _attachmentManagerBackgroundThread.RunWorkerAsync();
                LogMessages(TraceEventType.Information, "Attachments Started");
            }
            catch (Exception ex)
            {
                LogMessages(TraceEventType.Error, ex.ToString());
            }
        }

        /// <summary>
        /// Clearing _attachmentsOn makes the worker break at its next case. The handlers are
        /// detached so the completion of this run does not call StopAttachments again.
        /// </summary>
        private void DoStopAttachments()
        {
            _attachmentsOn = false;
            LogMessages(TraceEventType.Information, "Attachments Stopped");

            _attachmentManagerBackgroundThread.DoWork -= OnAttachmentManagerBackgroundThread_DoWork;
            _attachmentManagerBackgroundThread.RunWorkerCompleted -= OnAttachmentManagerBackgroundThread_RunWorkerCompleted;
            _attachmentManagerBackgroundThread.Dispose();
        }

        /// <summary>
        /// One pass over the cases from GetCurrentIQSubmissions. Each case gets SUBMITIQ rows for
        /// its new attachments, and when any were made, a pending Update submission so the case is
        /// sent again. The flag is cleared at the end of a pass, so the while loop normally runs
        /// once. If the pass throws before that point, the error is logged and the pass starts
        /// over.
        /// </summary>
        private void ProcessAttachmentData()
        {
            int maxLines = 5000;
            bool dataProcessed = false;
            try
            {
                Int32.TryParse(Settings.Default.MaxActivityLines, out maxLines);
                while (_attachmentsOn)
                {
                    try
                    {
                        if (usrActivityMessages2.lvwActivityMessages.Items.Count > maxLines)
                        {
                            ClearMessages();
                        }

                        Invoke(new EnableDisableAnimationEventHandler(EnableDisableAnimation), new object[] {PictureBox1, true});
                        
                        var iqCases = GetCurrentIQSubmissions();
                        if (iqCases != null)
                        {
                            foreach (Submit iqCase in iqCases)
                            {
                                if (_attachmentsOn == false)
                                {
                                    break;
                                }
                                // The case type text is converted two ways.
                                // Enum.GetValues(...).GetValue(n) takes the n-th entry of the
                                // sorted value array, while Enum.Parse of the numeric text takes
                                // the member whose value is n.
                                if (CreateAttachmentSubmitIQRecords(iqCase.Casenumber, (CaseType) Enum.GetValues(typeof (CaseType)).GetValue(Int32.Parse(iqCase.CaseType))))
                                {
                                    dataProcessed = true;
                                    CreatePendingSubmission(iqCase.Casenumber, (CaseType) Enum.Parse(typeof (CaseType), iqCase.CaseType), TransactionType.Update);
                                }
                            }
                            // dataProcessed stays false only when no case needed new rows, which
                            // includes an empty list.
                            if (!dataProcessed)
                            {
                                LogMessages(TraceEventType.Information, "No SUBMITIQ records were needed to be created for existing attachments.");
                            }
                        }
                        // Cleared whether or not any cases were found, so the pass ends after one
                        // run; a user stop may already have cleared it.
                        _attachmentsOn = false;

                        Invoke(new EnableDisableAnimationEventHandler(EnableDisableAnimation), new object[] {PictureBox1, false});

                    }
                    catch (Exception ex)
                    {
                        LogMessages(TraceEventType.Error, "Error in frmContainer:ProcessAttachmentData():" + ex);
                    }
                    finally
                    {
                        Thread.Sleep(1);
                        Application.DoEvents();
                    }
                }
            }
            catch (Exception ex)
            {
                LogMessages(TraceEventType.Error, "Error in frmContainer:ProcessAttachmentData() - " + ex);
            }
            finally
            {
                Thread.Sleep(1);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Image counterpart of CreateAttachmentSubmitIQRecords. It lists IMAGES by number on key
        /// 1, skips sensitive or private images, and adds item type "I" rows keyed by ImageID that
        /// do not yet exist. Unlike attachments, the listing does not filter on case type. It
        /// returns true when any row was created.
        /// </summary>
        private bool CreateImageSubmitIQRecords(string caseNumber, CaseType caseTypeValue)
        {
            bool boolResult = false;
            caseNumber = caseNumber.Trim();
            string caseTypeS = ((Int32)(caseTypeValue)).ToString();

            // Find all of the images for this case
            List<Images> images = null;
            using (ImagesDALC objImagesDALC = new ImagesDALC(_quasaLin.DataFilePath(FilesEnum.IMAGES), " ",
                                                                   true, BtrFileMode.Normal, -1, " "))
            {
                var cImages = new Images()
                {
                    AutoTrimFields = true,
                    Number = caseNumber
                };
                images = objImagesDALC.GetList(cImages, 1);
            }

            if (images.Count > 0)
            {
                using (SubmitIQDALC objSubmitIQDALC = new SubmitIQDALC(
                    _quasaLin.DataFilePath(FilesEnum.SUBMITIQ), " ", true, BtrFileMode.Normal, -1, " "))
                {
                    var submitIQ = new SubmitIQ();
                    foreach (var image in images)
                    {
                        if (!StringHelper.GetBooleanValue(image.SensitiveYN) && !StringHelper.GetBooleanValue(image.PrivateYN))
                        {
                            // The shared record is cleared before each probe, so no field from the
                            // previous image carries into the lookup.
                            submitIQ.tClearRec();
                            submitIQ.Casenumber = caseNumber;
                            submitIQ.CaseType = caseTypeS;
                            submitIQ.ItemType = "I";
                            submitIQ.ItemID = image.ImageID;
                            if (!objSubmitIQDALC.Exists(ref submitIQ, 0))
                            {
                                submitIQ.tClearRec();
                                submitIQ.Casenumber = caseNumber;
                                submitIQ.CaseType = caseTypeS;
                                submitIQ.ItemType = "I";
                                submitIQ.ItemID = image.ImageID;
                                submitIQ.SentYN = "N";
                                submitIQ.DeletedYN = "N";

                                if (!objSubmitIQDALC.InsertOrUpdate(submitIQ, 0))
                                {
                                    LogMessages(TraceEventType.Error,
                                                string.Format(
                                                    "{0} {1} - Unable to create SUBMITIQ record for image {2}.",
                                                    caseTypeValue.ToString(),
                                                    caseNumber,
                                                    image.ImageID));
                                }
                                else
                                {
                                    boolResult = true;
                                    LogMessages(TraceEventType.Information,
                                                string.Format(
                                                    "{0} {1} - Created SUBMITIQ record with ItemID {2}",
                                                    caseTypeValue.ToString(),
                                                    caseNumber,
                                                    image.ImageID));
                                }
                            }
                        }
                    }
                }
            }

            return boolResult;
        }

        #endregion 

        #region Images Submission

        /// <summary>
        /// InitializeComponent attaches StartImagesLabel.Click to this handler under this exact
        /// name.
        /// </summary>
        private void StartImageasLabel_Click(object sender, EventArgs e)
        {
            StartImages();
        }

        private void StopImagesLabel_Click(object sender, EventArgs e)
        {
            StopImages();
        }

        /// <summary>
        /// Same guard and locking as StartAttachments, except that the attachment group is disabled
        /// instead of the image group.
        /// </summary>
        private void StartImages()
        {
            try
            {
                if (StartImagesLabel.Enabled)
                {
                    usrConfiguration2.Enabled = false;
                    StartImagesLabel.Enabled = false;
                    StopImagesLabel.Enabled = true;
                    StopImagesLabel.ForeColor = Color.Blue;
                    FlagAttachmentsGroupBox.Enabled = false;
                    ServiceControlGroupBox.Enabled = false;
                    StartStopImages(true);
                }
            }
            catch (Exception ex)
            {
                LogMessages(TraceEventType.Error, "Error in frmContainer:StartImages() - " + ex);
            }
        }

        /// <summary>
        /// Called by the Stop label and by ImageManagerDone. The StopImagesLabel.Enabled guard
        /// makes the second call do nothing.
        /// </summary>
        private void StopImages()
        {
            if (StopImagesLabel.Enabled)
            {
                usrConfiguration2.Enabled = true;
                StartImagesLabel.Enabled = true;
                StartImagesLabel.ForeColor = Color.Blue;
                StopImagesLabel.Enabled = false;
                FlagAttachmentsGroupBox.Enabled = _zalveroSettings.ExportAttachments;
                ServiceControlGroupBox.Enabled = true;
                StartStopImages(false);
            }
        }

        private void StartStopImages(bool imagesStarted)
        {
            if (imagesStarted)
            {
                DoStartImages();
            }
            else
            {
                DoStopImages();
            }
        }

        private void DoStartImages()
        {
            try
            {
                _imagesOn = true;
                CreateSystemFolders();

                // background manager thread
                _imageManagerBackgroundThread = new BackgroundWorker();
                _imageManagerBackgroundThread.DoWork += OnImageManagerBackgroundThread_DoWork;
                _imageManagerBackgroundThread.RunWorkerCompleted += OnImageManagerBackgroundThread_RunWorkerCompleted;
                _imageManagerBackgroundThread.WorkerSupportsCancellation = true;
                _imageManagerBackgroundThread.WorkerReportsProgress = true;
                _imageManagerBackgroundThread.RunWorkerAsync();
                LogMessages(TraceEventType.Information, "Images Started");
            }
            catch (Exception ex)
            {
                LogMessages(TraceEventType.Error, ex.ToString());
            }
        }

        /// <summary>
        /// Clearing _imagesOn breaks the worker's case loop. The handlers are detached so this
        /// run's completion does not call StopImages again.
        /// </summary>
        private void DoStopImages()
        {
            _imagesOn = false;
            LogMessages(TraceEventType.Information, "Images Stopped");

            _imageManagerBackgroundThread.DoWork -= OnImageManagerBackgroundThread_DoWork;
            _imageManagerBackgroundThread.RunWorkerCompleted -= OnImageManagerBackgroundThread_RunWorkerCompleted;
            _imageManagerBackgroundThread.Dispose();
        }

        /// <summary>
        /// Image pass with the same single-run shape as ProcessAttachmentData. It creates image
        /// rows and, for each case that gained any, a pending Update submission.
        /// </summary>
        private void ProcessImageData()
        {
            int maxLines = 5000;
            bool dataProcessed = false;
            try
            {
                Int32.TryParse(Settings.Default.MaxActivityLines, out maxLines);
                while (_imagesOn)
                {
                    try
                    {
                        if (usrActivityMessages2.lvwActivityMessages.Items.Count > maxLines)
                        {
                            ClearMessages();
                        }

                        Invoke(new EnableDisableAnimationEventHandler(EnableDisableAnimation), new object[] { PictureBox1, true });

                        var iqCases = GetCurrentIQSubmissions();
                        if (iqCases != null)
                        {
                            foreach (Submit iqCase in iqCases)
                            {
                                if (_imagesOn == false)
                                {
                                    break;
                                }
                                if (CreateImageSubmitIQRecords(iqCase.Casenumber, (CaseType)Enum.GetValues(typeof(CaseType)).GetValue(Int32.Parse(iqCase.CaseType))))
                                {
                                    dataProcessed = true;
                                    CreatePendingSubmission(iqCase.Casenumber, (CaseType)Enum.Parse(typeof(CaseType), iqCase.CaseType), TransactionType.Update);
                                }
                            }
                            if (!dataProcessed)
                            {
                                LogMessages(TraceEventType.Information, "No SUBMITIQ records were needed to be created for existing images.");
                            }
                        }
                        // Cleared after every completed pass, so an exception is the only way the
                        // loop runs again.
                        _imagesOn = false;

                        Invoke(new EnableDisableAnimationEventHandler(EnableDisableAnimation), new object[] { PictureBox1, false });

                    }
                    catch (Exception ex)
                    {
                        LogMessages(TraceEventType.Error, "Error in frmContainer:ProcessImageData():" + ex);
                    }
                    finally
                    {
                        Thread.Sleep(1);
                        Application.DoEvents();
                    }
                }
            }
            catch (Exception ex)
            {
                LogMessages(TraceEventType.Error, "Error in frmContainer:ProcessImageData() - " + ex);
            }
            finally
            {
                Thread.Sleep(1);
                Application.DoEvents();
            }
        }
        #endregion 
    }
}
