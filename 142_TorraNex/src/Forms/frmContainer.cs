/*
 * A Windows Forms main window that exports records cases from the RMS, converts them to XML and
 * uploads them through the web service upload control. The Start and Stop labels switch a
 * BackgroundWorker on and off. The worker runs ProcessSubmission for the case number held in
 * m_caseNumber, and when it finishes a single-case run stops itself. The configuration and upload
 * panels need a login, which a timer clears again. Settings live in m_zalveroSettings and are
 * copied into and out of the configuration control. The conversion and upload events feed back
 * into LogMessages and the submission status, and LogMessages marshals every write to the UI
 * thread with Invoke.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;
using ZalveroRecordObjectsCmn;
using ZalveroRecordObjectsRms;
using Coplink_Interface.Enums;
using TorraNex.Properties;
using TorraNex.Utility;
using Login = Coplink_Interface.Forms.Login;
using Coplink_Interface.Utility;
using ZalveroSettings = TorraNex.Utility.ZalveroSettings;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.Common;

namespace TorraNex.Forms
{
    #region Class Level Attributes/Variables, Constructor, Delegates, Enums

    public partial class frmContainer : Form
    {
        [DllImport("User32.dll")] private static extern short GetAsyncKeyState(Keys vKey);
        /// <summary>
        /// Raised with a picture box and a flag; the handler both enables and shows, or disables
        /// and hides, the box.
        /// </summary>
        private delegate void EnableDisableAnimationEventHandler(PictureBox pictureBox, bool enable);
        private event EnableDisableAnimationEventHandler EnableDisableAnimation;
        /// <summary>
        /// These delegate types exist so that list and log writes can be passed to Control.Invoke
        /// and run on the UI thread, whichever thread asks for them.
        /// </summary>
        private delegate void ClearListEventHandler(ListView listView);
        private delegate void WriteToListEventHandler(ListView listView, TraceEventType messageType, string messageText);
        private delegate void WriteToLogFileEventHandler(TraceEventType messageType, string messageText, string logFilePath, string m_logFileName);
        /// <summary>
        /// Raised from RunWorkerCompleted once the background submission run ends.
        /// </summary>
        private delegate void ExportManagerDoneEventHandler();
        private event ExportManagerDoneEventHandler ExportManagerDone;
        /// <summary>
        /// Cleared by DoStop; Wait checks this flag on every pass so a pending wait ends early when
        /// the service is stopped.
        /// </summary>
        private bool m_pollingEnabled;
        /// <summary>
        /// True from DoStart until DoStop; while set, FormClosing refuses to let the window close.
        /// </summary>
        private bool m_startedOn;
        /// <summary>
        /// Converted with Convert.ToInt16 and passed as the submission type argument of every RMS
        /// export.
        /// </summary>
        private string m_submissionType = "13";
        private ZalveroTraceWriter m_localTraceWriter;
        private BackgroundWorker m_exportManagerBackgroundThread;
        private string m_logFilePath = string.Empty;
        private string m_logFileName = string.Empty;
        private string m_localLogFilePath = string.Empty;
        private string m_userName = string.Empty;
        /// <summary>
        /// The case the background worker processes; set in DoStart before the worker starts, and
        /// when it is non-empty the run stops the service on completion.
        /// </summary>
        private string m_caseNumber = string.Empty;
        private ZalveroSettings m_zalveroSettings = new ZalveroSettings();
        private XslCompiledTransform m_compiledXslt;
        /// <summary>
        /// Placeholder in the XSLT text that Load replaces with the XSLT folder path before
        /// compiling.
        /// </summary>
        private const string m_xsltFolderToken = "[XSLT_FOLDER]";
        private string m_xsltFolder = string.Empty;
        private ZalveroXmlConversion m_xmlConversion;
        private string m_webServiceAddress = string.Empty;
        private QuaveVik.Zalvero.Business.Common.InterfaceStatus.InterfacePoller _interfacePoller;
        private QuaveVik.Zalvero.Common.QuasaLin _quasaLin;

        /// <summary>
        /// Quits the process at once if no department settings could be read, before any control is
        /// created.
        /// </summary>
        public frmContainer()
        {
            if ((m_zalveroSettings.Depart == null))
            {
                Environment.Exit(0);
            }
            InitializeComponent();

            // A trailing backslash is added because "RECORDS.EXE" is appended to the path
            // directly.
            string rmsPath = Settings.Default.RMSPath;
            if ((!rmsPath.EndsWith("\\")))
            {
                rmsPath = (rmsPath + "\\");
            }

            // The interface poller is built only when RECORDS.EXE is found; otherwise
            // _interfacePoller stays null, which the finalizer checks for.
            if ((((!(string.IsNullOrEmpty(rmsPath)) 
                        && File.Exists((rmsPath + "RECORDS.EXE"))))))
            {
                _quasaLin = new QuaveVik.Zalvero.Common.QuasaLin(rmsPath);
                _interfacePoller = new QuaveVik.Zalvero.Business.Common.InterfaceStatus.InterfacePoller(_quasaLin);
                _interfacePoller.InterfaceType = QuaveVik.Zalvero.Business.Common.InterfaceStatus.enInterfaceType.enitValdeRa;

                using (QuaveVik.Zalvero.Common.AssemblyInfo _assemblyInfo = new QuaveVik.Zalvero.Common.AssemblyInfo(System.Reflection.Assembly.GetExecutingAssembly()))
                {
                    // The poller reports this executable's file version.
                    _interfacePoller.InterfaceVersion = _assemblyInfo.FileVersion;
                }

                // The status is set to active right away, and then the poller's own timer takes
                // over.
                _interfacePoller.SetInterfaceStatusOutsideTimer(QuaveVik.Zalvero.Business.Common.InterfaceStatus.enInterfaceStatus.enISActive);
                _interfacePoller.StartTimer();
            }

            // The upload control's events are wired here, after InitializeComponent has created
            // the control.
            EnableDisableAnimation += new EnableDisableAnimationEventHandler(OnEnableDisableAnimation);
            ExportManagerDone += new ExportManagerDoneEventHandler(OnExportManagerDone);
            usrWebServiceUpload1.UploadSingleCase += new CustomControls.usrWebServiceUpload.UploadSingleCaseEventHandler(this.OnWebServiceUploadSingleCase);
            usrWebServiceUpload1.WebServiceXMLUploadProgress += new CustomControls.usrWebServiceUpload.WebServiceXMLUploadProgressEventHandler(this.OnWebServiceXMLUploadProgress);
        }

        /// <summary>
        /// Runs on the finalizer thread when the form is collected. It reports the interface as
        /// inactive and unhooks the conversion events before disposing the converter.
        /// </summary>
        ~frmContainer()
        {
            if (null != _interfacePoller)
            {
                _interfacePoller.SetInterfaceStatusOutsideTimer(QuaveVik.Zalvero.Business.Common.InterfaceStatus.enInterfaceStatus.enISInActive);
            }

            if ((m_xmlConversion != null))
            {
                m_xmlConversion.CompleteForWebService -= new ZalveroXmlConversion.CompleteForWebServiceEventHandler(OnXmlConversionCompleteForWebService);
                m_xmlConversion.XmlConversionError -= new ZalveroXmlConversion.XmlConversionErrorEventHandler(OnXmlConversionError);
                m_xmlConversion.Dispose();
            }
        }
        #endregion

        #region Local Methods
        /// <summary>
        /// Called on the UI thread when the worker completes. A run started for one case number
        /// stops the service, while a run started with an empty case number keeps running until
        /// stopped by hand.
        /// </summary>
        protected void OnExportManagerDone()
        {
            if (!string.IsNullOrEmpty(m_caseNumber))
            {
                StopService(m_caseNumber);
            }
        }

        private void OnEnableDisableAnimation(PictureBox pictureBox, bool enable)
        {
            pictureBox.Enabled = enable;
            pictureBox.Visible = enable;
            pictureBox.Refresh();
        }

        /// <summary>
        /// Creates the log, export, generic source and destination folders if they are absent. The
        /// last three paths come from the configuration control, so they are the paths currently on
        /// screen, not necessarily the saved ones. A failure is logged, and any folders after the
        /// failing one are not attempted.
        /// </summary>
        private void CreateSystemFolders()
        {
            try
            {
                if ((!Directory.Exists(Settings.Default.LogPath)))
                {
                    Directory.CreateDirectory(Settings.Default.LogPath);
                }

                if ((!Directory.Exists(usrConfiguration1.ExportPath)))
                {
                    Directory.CreateDirectory(usrConfiguration1.ExportPath);
                }

                if ((!Directory.Exists(usrConfiguration1.ZALVEROGenericSourcePath)))
                {
                    Directory.CreateDirectory(usrConfiguration1.ZALVEROGenericSourcePath);
                }

                if ((!Directory.Exists(usrConfiguration1.DestinationPath)))
                {
                    Directory.CreateDirectory(usrConfiguration1.DestinationPath);
                }
            }
            catch (Exception ex)
            {
                this.LogMessages(TraceEventType.Error, ex.ToString());
            }
        }

        private void ClearList(ListView listView)
        {
            listView.Items.Clear();
        }

        /// <summary>
        /// Goes through Invoke so the activity list can be cleared from a worker thread.
        /// </summary>
        private void ClearMessages()
        {
            object[] myArray = { usrActivityMessages1.lvwActivityMessages };
            this.Invoke(new ClearListEventHandler(this.ClearList), myArray);
        }

        /// <summary>
        /// Inclusive at both ends: a date equal to startDate or endDate counts as between.
        /// </summary>
        private static bool IsDateBetween(DateTime startDate, DateTime endDate, DateTime checkDate)
        {
            return (checkDate.CompareTo(startDate) >= 0 && checkDate.CompareTo(endDate) <= 0);
        }

        /// <summary>
        /// Busy-waits until the deadline while pumping window messages, so the UI stays responsive
        /// during the five-second start delay in Load. For 5000 ms the loop runs roughly five
        /// thousand one-millisecond sleeps, and it breaks out as soon as m_pollingEnabled goes
        /// false.
        /// </summary>
        private void Wait(double milliSeconds)
        {
            DateTime endTime = DateTime.Now.AddMilliseconds(milliSeconds);
            this.LogMessages(TraceEventType.Verbose, ("Next poll cycle will begin " + endTime.ToString()));

            long loopCount = 0;
            while ((DateTime.Now < endTime))
            {
                loopCount = (loopCount + 1);

                if ((!m_pollingEnabled))
                {
                    break;
                }
                Thread.Sleep(1);
                Application.DoEvents();

                // Every tenth pass resets the counter and sleeps one more millisecond.
                if (loopCount % 10 == 0)
                {
                    loopCount = 0;
                    Thread.Sleep(1);
                }
            }
        }

        /// <summary>
        /// FileMode.Create overwrites any existing file. The method returns true once the write
        /// completes; any IO exception passes up to the caller instead of returning false.
        /// </summary>
        private static bool CreateFile(string fullFileName, string fileData)
        {
            bool success = false;
            using (StreamWriter writer = new StreamWriter(new FileStream(fullFileName, FileMode.Create)))
            {
                writer.Write(fileData);
                success = true;
            }

            return success;
        }

        /// <summary>
        /// A date with no time gives midnight, because "0000" is read as hour 00, minute 00.
        /// </summary>
        private static DateTime GetTimestamp(string zalveroDate)
        {
            return GetTimestamp(zalveroDate, "0000");
        }

        /// <summary>
        /// zalveroDate is yyyyMMdd and zalveroTime is HHmm or HHmmss; "0930" gives 09:30:00 and "093015"
        /// gives 09:30:15. A blank time means midnight, and a blank date returns DateTime.MinValue
        /// instead of throwing. Neither argument may be null, since both are trimmed.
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

            int yyyy = int.Parse(zalveroDate.Substring(0, 4));
            int mm = int.Parse(zalveroDate.Substring(4, 2));
            int dd = int.Parse(zalveroDate.Substring(6, 2));
            int hh = int.Parse(zalveroTime.Substring(0, 2));
            int mi = int.Parse(zalveroTime.Substring(2, 2));
            int ss = 0;
            if (zalveroTime.Length >= 6)
            {
                ss = int.Parse(zalveroTime.Substring(4, 2));
            }

            return new DateTime(yyyy, mm, dd, hh, mi, ss);
        }

        /// <summary>
        /// Converts a period name into a length. MONTH is a fixed 30 days and YEAR a fixed 365
        /// days, and any other value, including null, falls back to one day.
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
        /// Gives 32 hex characters, since the four dashes of the standard Guid format are removed.
        /// </summary>
        private static string GetGuidWithoutDashes()
        {
            return Guid.NewGuid().ToString().Replace("-", "");
        }

        /// <summary>
        /// Inclusive at both ends, like IsDateBetween.
        /// </summary>
        private static bool IsNumberBetween(int startValue, int endValue, int checkValue)
        {
            return (checkValue.CompareTo(startValue) >= 0 && checkValue.CompareTo(endValue) <= 0);
        }

        private void LogMessages(TraceEventType traceType, string message)
        {
            LogMessages(traceType, message, string.Empty);
        }

        /// <summary>
        /// Sends one message to up to four places, each gated separately. Critical, Error and
        /// Warning messages always go to a daily error log under the local log path, named with the
        /// yyyyMMdd date. Errors that carry a submission ID also go to LogErrorToDB. The activity
        /// list and ZalveroSys.log follow the two configuration switches, and a daily local log
        /// follows the EnableLocalLogging setting. Each write runs through Invoke, so a worker
        /// thread blocks until the UI thread has done it.
        /// </summary>
        private void LogMessages(TraceEventType traceType, string message, string submissionID)
        {
            try
            {
                if (traceType == System.Diagnostics.TraceEventType.Critical | traceType == System.Diagnostics.TraceEventType.Error | traceType == System.Diagnostics.TraceEventType.Warning)
                {
                    string errorLogFileName = ("ValdeRa_ErrorLog_" + DateTime.Now.ToString("yyyyMMdd") + ".txt");
                    object[] errorLogParams = { traceType, message, m_localLogFilePath, errorLogFileName };
                    this.Invoke(new WriteToLogFileEventHandler(m_localTraceWriter.WriteToLogFile), errorLogParams);

                    if (traceType == System.Diagnostics.TraceEventType.Error && !string.IsNullOrEmpty(submissionID))
                    {
                        LogErrorToDB(submissionID, 0, message);
                    }
                }

                if (usrConfiguration1.ActivityMessagesOnOff)
                {
                    object[] listParams = { usrActivityMessages1.lvwActivityMessages, traceType, message };
                    this.Invoke(new WriteToListEventHandler(m_localTraceWriter.WriteToList), listParams);
                }

                if (usrConfiguration1.LogToFileOnOff)
                {
                    object[] fileParams = { traceType, message, m_logFilePath, m_logFileName };
                    this.Invoke(new WriteToLogFileEventHandler(m_localTraceWriter.WriteToLogFile), fileParams);
                }

                if (Settings.Default.EnableLocalLogging)
                {
                    string localLogFileName = "ValdeRa_Log_" + DateTime.Now.ToString("yyyyMMdd") + ".txt";

                    object[] localLogParams = { traceType, message, m_localLogFilePath, localLogFileName };
                    this.Invoke(new WriteToLogFileEventHandler(m_localTraceWriter.WriteToLogFile), localLogParams);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Raised by the converter once a case's XML is ready. The file is handed straight to the
        /// upload control under the same case number.
        /// </summary>
        private void OnXmlConversionCompleteForWebService(string caseNumber, string fileName)
        {
            Thread.Sleep(1);
            Application.DoEvents();

            usrWebServiceUpload1.UploadXMLFile(caseNumber, fileName);
        }

        /// <summary>
        /// A conversion failure marks the submission Failed. Because the message is logged as an
        /// Error with the submission ID, it is also written through LogErrorToDB.
        /// </summary>
        private void OnXmlConversionError(string caseNumber, string submissionId, string errorMessage)
        {
            Thread.Sleep(1);
            Application.DoEvents();
            errorMessage = ("Error in conversion of case " + caseNumber + ".  " + errorMessage);

            UpdateSubmissionStatus(submissionId, SubmissionStatus.Failed);
            LogMessages(TraceEventType.Error, errorMessage, submissionId);
        }

        /// <summary>
        /// Runs before each conversion, so the upload control picks up the current
        /// delete-temp-files setting.
        /// </summary>
        private void SetXMLConversionProperties()
        {
            usrWebServiceUpload1.DeleteFiles = m_zalveroSettings.DeleteTempFiles;
        }

        /// <summary>
        /// Runs on the worker thread. It reads m_caseNumber as it stands when the worker starts; an
        /// empty value is passed through unchanged.
        /// </summary>
        private void exportManagerBackgroundThread_DoWork(object sender, DoWorkEventArgs e)
        {
            ProcessSubmission(m_caseNumber);
        }

        private void exportManagerBackgroundThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ExportManagerDone();
        }

        /// <summary>
        /// Fills the configuration control from the saved settings. An empty incident or arrest
        /// From date defaults to the department's IBRbegin value, an empty time span defaults to
        /// DAY, and an empty historical start date shows today's short date as the end date.
        /// </summary>
        private void LoadConfigSettings()
        {
            usrConfiguration1.StartTime = m_zalveroSettings.StartTime;
            usrConfiguration1.EndTime = m_zalveroSettings.EndTime;
            usrConfiguration1.PollingInterval = m_zalveroSettings.PollingInterval;
            usrConfiguration1.SubmissionByTimePeriod = m_zalveroSettings.SubmissionByTimePeriod;
            usrConfiguration1.DurationDays = m_zalveroSettings.DurationDays;
            usrConfiguration1.SubmissionByApproval = m_zalveroSettings.SubmissionByApproval;
            usrConfiguration1.ExcludeSexCrimes = m_zalveroSettings.ExcludeSexCrimes;
            usrConfiguration1.ExcludeJuveniles = m_zalveroSettings.ExcludeJuveniles;
            usrConfiguration1.ActivityMessagesOnOff = m_zalveroSettings.DisplayActivityMessages;
            usrConfiguration1.LogToFileOnOff = m_zalveroSettings.SaveToLogFile;
            usrConfiguration1.DeleteFilesOnOff = m_zalveroSettings.DeleteTempFiles;
            usrConfiguration1.ExportPath = Settings.Default.ExportPath;
            usrConfiguration1.ZALVEROGenericSourcePath = Settings.Default.ZALVEROGenericSource;
            usrConfiguration1.DestinationPath = Settings.Default.DestinationPath;

            usrConfiguration1.WebServiceAddress = Settings.Default.TorraNex_ValdeRaWebService_Listener.ToString();

            usrConfiguration1.HistoricalIncidentActivated = m_zalveroSettings.HistoricalIncidentActivated;
            if (string.IsNullOrEmpty(m_zalveroSettings.IncidentFromDate))
            {
                usrConfiguration1.HistoricalIncidentFromDate = m_zalveroSettings.Depart.IBRbegin;
            }
            else
            {
                usrConfiguration1.HistoricalIncidentFromDate = m_zalveroSettings.IncidentFromDate;
            }

            if (string.IsNullOrEmpty(m_zalveroSettings.IncidentTimeSpan))
                usrConfiguration1.HistoricalIncidentTimeSpan = "DAY";
            else
            {
                usrConfiguration1.HistoricalIncidentTimeSpan = m_zalveroSettings.IncidentTimeSpan;
            }


            usrConfiguration1.HistoricalArrestActivated = m_zalveroSettings.HistoricalArrestActivated;
            if (string.IsNullOrEmpty(m_zalveroSettings.ArrestFromDate))
            {
                usrConfiguration1.HistoricalArrestFromDate = m_zalveroSettings.Depart.IBRbegin;
            }
            else
            {
                usrConfiguration1.HistoricalArrestFromDate = m_zalveroSettings.ArrestFromDate;
            }

            if (string.IsNullOrEmpty(m_zalveroSettings.ArrestTimeSpan))
                usrConfiguration1.HistoricalArrestTimeSpan = "DAY";
            else
            {
                usrConfiguration1.HistoricalArrestTimeSpan = m_zalveroSettings.ArrestTimeSpan;
            }


            if (string.IsNullOrEmpty(m_zalveroSettings.HistoricalStartDate))
                usrConfiguration1.HistoricalEndDate = DateTime.Today.ToShortDateString();
            else
            {
                usrConfiguration1.HistoricalEndDate = m_zalveroSettings.HistoricalStartDate;
            }


        }

        /// <summary>
        /// Wired by the designer to the configuration control's ConfigurationSettingsChanged event.
        /// It creates the on-screen folders first, then copies the control's values back and saves
        /// them. An empty From date or end date leaves the stored value unchanged, but the time
        /// spans are always copied. The export, source and destination paths and the web service
        /// address are not written into m_zalveroSettings here.
        /// </summary>
        private void SaveConfigSettings(object sender, EventArgs e)
        {
            CreateSystemFolders();
            m_zalveroSettings.StartTime = usrConfiguration1.StartTime;
            m_zalveroSettings.EndTime = usrConfiguration1.EndTime;
            m_zalveroSettings.PollingInterval = usrConfiguration1.PollingInterval;
            m_zalveroSettings.SubmissionByTimePeriod = usrConfiguration1.SubmissionByTimePeriod;
            m_zalveroSettings.DurationDays = usrConfiguration1.DurationDays;
            m_zalveroSettings.SubmissionByApproval = usrConfiguration1.SubmissionByApproval;
            m_zalveroSettings.ExcludeSexCrimes = usrConfiguration1.ExcludeSexCrimes;
            m_zalveroSettings.ExcludeJuveniles = usrConfiguration1.ExcludeJuveniles;
            m_zalveroSettings.DisplayActivityMessages = usrConfiguration1.ActivityMessagesOnOff;
            m_zalveroSettings.SaveToLogFile = usrConfiguration1.LogToFileOnOff;
            m_zalveroSettings.DeleteTempFiles = usrConfiguration1.DeleteFilesOnOff;
            m_webServiceAddress = usrConfiguration1.WebServiceAddress;

            m_zalveroSettings.HistoricalIncidentActivated = usrConfiguration1.HistoricalIncidentActivated;
            if ((!string.IsNullOrEmpty(usrConfiguration1.HistoricalIncidentFromDate)))
            {
                m_zalveroSettings.IncidentFromDate = usrConfiguration1.HistoricalIncidentFromDate;
            }
            m_zalveroSettings.IncidentTimeSpan = usrConfiguration1.HistoricalIncidentTimeSpan;

            m_zalveroSettings.HistoricalArrestActivated = usrConfiguration1.HistoricalArrestActivated;
            if ((!string.IsNullOrEmpty(usrConfiguration1.HistoricalArrestFromDate)))
            {
                m_zalveroSettings.ArrestFromDate = usrConfiguration1.HistoricalArrestFromDate;
            }
            m_zalveroSettings.ArrestTimeSpan = usrConfiguration1.HistoricalArrestTimeSpan;

            if ((!string.IsNullOrEmpty(usrConfiguration1.HistoricalEndDate)))
            {
                m_zalveroSettings.HistoricalStartDate = usrConfiguration1.HistoricalEndDate;
            }

            m_zalveroSettings.Save();
        }

        /// <summary>
        /// Transaction types "0" and "1" follow the two submission switches. With both switches on,
        /// a case goes if its period has elapsed or it is approved, and the approval check is
        /// skipped once the period check passes. With one switch on, only that test counts, and
        /// with neither on, every case goes. Type "2" is always submitted, and any other type never
        /// is.
        /// </summary>
        private bool CheckSubmissionRules(string caseNumber, string caseType, string transactionType)
        {
            bool submit = false;
            if (transactionType == "0" | transactionType == "1")
            {
                if (usrConfiguration1.SubmissionByTimePeriod && usrConfiguration1.SubmissionByApproval)
                {
                    submit = (HasTimePeriodElapsed(caseNumber, caseType) 
                                || IsCaseApproved(caseNumber, caseType));
                }
                else if (usrConfiguration1.SubmissionByTimePeriod && !usrConfiguration1.SubmissionByApproval)
                {
                    submit = HasTimePeriodElapsed(caseNumber, caseType);
                }
                else if (!usrConfiguration1.SubmissionByTimePeriod && usrConfiguration1.SubmissionByApproval)
                {
                    submit = IsCaseApproved(caseNumber, caseType);
                }
                else if (!usrConfiguration1.SubmissionByTimePeriod && !usrConfiguration1.SubmissionByApproval)
                {
                    submit = true;
                }
            }
            else if (transactionType == "2")
            {
                submit = true;
            }
            else
            {
                submit = false;
            }

            return submit;
        }

        /// <summary>
        /// int.Parse throws on a non-numeric case type; a numeric type that is neither Incident nor
        /// Arrest counts as not approved.
        /// </summary>
        private static bool IsCaseApproved(string caseNumber, string caseType)
        {
            switch (int.Parse(caseType))
            {
                case (int)CaseType.Incident:
                    return IsIncidentApproved(caseNumber);
                case (int)CaseType.Arrest:
                    return IsArrestApproved(caseNumber);
                default:
                    return false;
            }
        }

        /// <summary>
        /// Same dispatch as IsCaseApproved: unknown numeric types give false, and non-numeric types
        /// throw.
        /// </summary>
        private bool HasTimePeriodElapsed(string caseNumber, string caseType)
        {
            switch (int.Parse(caseType))
            {
                case (int)CaseType.Incident:
                    return HasIncidentTimePeriodElapsed(caseNumber);
                case (int)CaseType.Arrest:
                    return HasArrestTimePeriodElapsed(caseNumber);
                default:
                    return false;
            }
        }

        /// <summary>
        /// On missing department fields, the submission is marked Failed and an Error with the
        /// submission ID is logged. For example, a blank ORI gives "Case number X could not be
        /// processed due to the following missing/invalid fields:  DEPART.ORI" once the trailing ";
        /// " is trimmed.
        /// </summary>
        private bool CheckRequiredFields(string caseNumber, string submissionID)
        {
            bool success = true;
            string missingFields = "";
            string caseMissingFields = "";

            missingFields += CheckDepartFields();
            if ((!string.IsNullOrEmpty(missingFields)))
            {
                if (missingFields.EndsWith("; "))
                {
                    missingFields = missingFields.Substring(0, (missingFields.Length - 2));
                }

                caseMissingFields = ("Case number " + caseNumber + " could not be processed due to the following missing/invalid fields:  " + missingFields);
                UpdateSubmissionStatus(submissionID, SubmissionStatus.Failed);
                LogMessages(TraceEventType.Error, caseMissingFields, submissionID);

                success = false;
            }

            return success;
        }

        /// <summary>
        /// Returns "" when all is present, or the missing names each followed by "; ". Today it
        /// checks only ORI, so the only non-empty result is "DEPART.ORI; ". ORI must not be null,
        /// because it is trimmed.
        /// </summary>
        private string CheckDepartFields()
        {
            string missingFields = "";
            string delimiter = "; ";

            if (string.IsNullOrEmpty(m_zalveroSettings.Depart.ORI.Trim()))
            {
                if (missingFields.Length > 0)
                {
                    missingFields = (missingFields + delimiter);
                }

                missingFields = (missingFields + "DEPART.ORI");
            }

            // The delimiter is always appended after the last name, and CheckRequiredFields strips
            // it again.
            if (missingFields.Length > 0)
            {
                missingFields = (missingFields + delimiter);
            }

            return missingFields;
        }

        /// <summary>
        /// Shows the control's Tag text as its tooltip. Tag must be non-null; every label wired to
        /// this handler in the designer has one.
        /// </summary>
        private void SetTooltip(object sender, EventArgs e)
        {
            Control c = ((Control)sender);
            if ((!string.IsNullOrEmpty(c.Tag.ToString().Trim())))
            {
                ToolTip.SetToolTip(c, c.Tag.ToString().Trim());
            }
        }

        /// <summary>
        /// Highlights a menu label while the pointer is over it. The Start and Stop labels change
        /// only when enabled, so a disabled one does not take the hover colour.
        /// </summary>
        private void MouseEnterLabel(object sender, EventArgs e)
        {
            Label l = ((Label)sender);
            switch (l.Name)
            {
                case "StartServiceLabel":
                    if (l.Enabled)
                    {
                        l.ForeColor = Color.WhiteSmoke;
                    }

                    break;
                case "StopServiceLabel":
                    if (l.Enabled)
                    {
                        l.ForeColor = Color.WhiteSmoke;
                    }

                    break;
                case "lblActivityMessages":
                    l.ForeColor = Color.WhiteSmoke;
                    break;
                case "lblConfiguration":
                    l.ForeColor = Color.WhiteSmoke;
                    break;
                case "lblWebService":
                    l.ForeColor = Color.WhiteSmoke;
                    break;
                case "lblHelp":
                    l.ForeColor = Color.WhiteSmoke;
                    break;
            }
        }

        /// <summary>
        /// Restores the normal link colour, with the same rule for disabled Start and Stop labels
        /// as MouseEnterLabel.
        /// </summary>
        private void MouseLeaveLabel(object sender, EventArgs e)
        {
            Label l = ((Label)sender);
            switch (l.Name)
            {
                case "StartServiceLabel":
                    if (l.Enabled)
                    {
                        l.ForeColor = Color.Blue;
                    }

                    break;
                case "StopServiceLabel":
                    if (l.Enabled)
                    {
                        l.ForeColor = Color.Blue;
                    }

                    break;
                case "lblActivityMessages":
                    l.ForeColor = Color.Blue;
                    break;
                case "lblConfiguration":
                    l.ForeColor = Color.Blue;
                    break;
                case "lblWebService":
                    l.ForeColor = Color.Blue;
                    break;
                case "lblHelp":
                    l.ForeColor = Color.Blue;
                    break;
            }
        }

        /// <summary>
        /// A manual start processes the case number typed in the upload panel; an empty box starts
        /// a run with no case number.
        /// </summary>
        private void StartServiceLabel_Click(object sender, EventArgs e)
        {
            StartService(usrWebServiceUpload1.CaseNumberTextBox.Text);
        }

        private void StopServiceLabel_Click(object sender, EventArgs e)
        {
            StopService(usrWebServiceUpload1.CaseNumberTextBox.Text);
        }

        private void lblActivityMessages_Click(object sender, EventArgs e)
        {
            usrActivityMessages1.Visible = true;
            usrConfiguration1.Visible = false;
            usrWebServiceUpload1.Visible = false;
            pnlDescription.Visible = false;
        }

        /// <summary>
        /// Prompts for a login only when nobody is logged in. A login starts the timer that later
        /// clears it, and then the user's "S" security is checked. A user without
        /// StateDataShareSettings is logged out again. Whenever no user remains at the end, the
        /// description panel is shown instead.
        /// </summary>
        private void lblConfiguration_Click(object sender, EventArgs e)
        {
            if ((string.IsNullOrEmpty(m_userName)))
            {
                Login loginForm = new Login();
                loginForm.ShowDialog();
                m_userName = loginForm.UserID;
                loginForm.Close();
                loginForm = null;
            }

            if ((!string.IsNullOrEmpty(m_userName)))
            {
                loginTimer.Enabled = true;
                m_zalveroSettings.InitializeSecurity(m_userName, "S");

                // Reloading here makes the panel show the saved settings each time it opens,
                // discarding unsaved edits.
                if ((!string.IsNullOrEmpty(m_userName) && m_zalveroSettings.StateDataShareSettings))
                {
                    usrActivityMessages1.Visible = false;
                    LoadConfigSettings();
                    usrConfiguration1.Visible = true;
                    usrWebServiceUpload1.Visible = false;
                    pnlDescription.Visible = false;
                }
                else
                {
                    m_userName = "";
                    MessageBox.Show("You do not have security to configure the State Data Share Settings.", "Authentication Failed",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("You must login to access the Configuration window.", "Authentication Failed",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if ((string.IsNullOrEmpty(m_userName)))
            {
                usrActivityMessages1.Visible = false;
                usrConfiguration1.Visible = false;
                usrWebServiceUpload1.Visible = false;
                pnlDescription.Visible = true;
            }
        }

        /// <summary>
        /// Follows the same login and security steps as lblConfiguration_Click, but opens the
        /// upload panel and does not reload any settings.
        /// </summary>
        private void lblWebService_Click(object sender, EventArgs e)
        {
            if ((string.IsNullOrEmpty(m_userName)))
            {
                Login loginForm = new Login();
                loginForm.ShowDialog();
                m_userName = (loginForm.UserID);
                loginForm.Close();
                loginForm = null;
            }

            if ((!string.IsNullOrEmpty(m_userName)))
            {
                loginTimer.Enabled = true;
                m_zalveroSettings.InitializeSecurity(m_userName, "S");

                if ((!string.IsNullOrEmpty(m_userName) && m_zalveroSettings.StateDataShareSettings))
                {
                    usrActivityMessages1.Visible = false;
                    usrConfiguration1.Visible = false;
                    usrWebServiceUpload1.Visible = true;
                    pnlDescription.Visible = false;
                }
                else
                {
                    m_userName = "";
                    MessageBox.Show("You do not have security to Initiate a DataShare Submission.", "Authentication Failed", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("You must login to access the SecureFTP window.", "Authentication Failed",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if ((string.IsNullOrEmpty(m_userName)))
            {
                usrActivityMessages1.Visible = false;
                usrConfiguration1.Visible = false;
                usrWebServiceUpload1.Visible = false;
                pnlDescription.Visible = true;
            }
        }

        private void lblHelp_Click(object sender, EventArgs e)
        {
            usrActivityMessages1.Visible = false;
            usrConfiguration1.Visible = false;
            usrWebServiceUpload1.Visible = false;
            pnlDescription.Visible = true;
        }

        /// <summary>
        /// Acts only while the Start label is enabled, so repeated clicks or events cannot start a
        /// second worker. The configuration panel is locked while running.
        /// </summary>
        private void StartService(string caseNumber)
        {
            if (StartServiceLabel.Enabled)
            {
                usrConfiguration1.Enabled = false;
                StartServiceLabel.Enabled = false;
                StopServiceLabel.Enabled = true;
                StopServiceLabel.ForeColor = System.Drawing.Color.Blue;
                StartStop(true, caseNumber);
            }
        }

        /// <summary>
        /// Acts only while the Stop label is enabled, so the completion handler and a manual stop
        /// cannot both run DoStop.
        /// </summary>
        private void StopService(string caseNumber)
        {
            if (StopServiceLabel.Enabled)
            {
                usrConfiguration1.Enabled = true;
                StartServiceLabel.Enabled = true;
                StartServiceLabel.ForeColor = System.Drawing.Color.Blue;
                StopServiceLabel.Enabled = false;
                StartStop(false, caseNumber);
            }
        }

        private void StartStop(bool managerStarted, string caseNumber)
        {
            if (managerStarted)
            {
                DoStart(caseNumber);
            }
            else
            {
                DoStop();
            }
        }

        /// <summary>
        /// A new BackgroundWorker is created on each start. m_caseNumber is set before
        /// RunWorkerAsync because the worker reads it, and the upload tab stays disabled until
        /// DoStop.
        /// </summary>
        private void DoStart(string caseNumber)
        {
            try
            {
                m_startedOn = true;
                m_pollingEnabled = true;
                LogMessages(TraceEventType.Information, "Service Enabled");
                usrWebServiceUpload1.tabWebServiceUpload.Enabled = false;
                CreateSystemFolders();

                m_caseNumber = caseNumber;

                m_exportManagerBackgroundThread = new BackgroundWorker();
                m_exportManagerBackgroundThread.DoWork += new DoWorkEventHandler(exportManagerBackgroundThread_DoWork);
                m_exportManagerBackgroundThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(exportManagerBackgroundThread_RunWorkerCompleted);
                m_exportManagerBackgroundThread.WorkerSupportsCancellation = true;
                m_exportManagerBackgroundThread.WorkerReportsProgress = true;
                m_exportManagerBackgroundThread.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                this.LogMessages(TraceEventType.Error, ex.Message);
            }
        }

        /// <summary>
        /// Clearing m_pollingEnabled ends any pending Wait early; the worker itself is not
        /// cancelled here.
        /// </summary>
        private void DoStop()
        {
            m_startedOn = false;
            m_pollingEnabled = false;
            LogMessages(TraceEventType.Information, "Service Disabled");
            usrWebServiceUpload1.tabWebServiceUpload.Enabled = true;
        }

        private void frmContainer_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.DisposeLocalClasses();
        }

        /// <summary>
        /// Closing is refused while the service runs. A minimized window is restored first, so the
        /// user can see it, and the close is then cancelled. When the service is stopped, the user
        /// must still confirm.
        /// </summary>
        private void frmContainer_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_startedOn)
            {
                MessageBox.Show("You must shut down the service before exiting.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                if (this.WindowState == FormWindowState.Minimized)
                {
                    this.Show();
                    this.WindowState = FormWindowState.Normal;
                }
                e.Cancel = true;
            }
            else
            {
                DialogResult result = MessageBox.Show(("Closing this application will disable the " + Application.ProductName + " service, do you want to continue?"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Drops the form's references to the trace writer and converter. Any LogMessages call
        /// after this fails inside its own catch.
        /// </summary>
        private void DisposeLocalClasses()
        {
            if ((m_localTraceWriter != null))
            {
                m_localTraceWriter = null;
            }

            if ((m_xmlConversion != null))
            {
                m_xmlConversion = null;
            }
        }

        /// <summary>
        /// Order matters here. The trace writer must exist before anything logs, and the controls
        /// are sized and filled before they are shown. FormLoading is held true while the
        /// configuration control is filled. Any exception is logged, shown and closes the form.
        /// </summary>
        private void frmContainer_Load(object sender, EventArgs e)
        {
            string xsltData = string.Empty;
            usrConfiguration1.FormLoading = true;

            try
            {
                // An instance is created and then discarded.
                new SelsaNia.SelsaNia();

                InitializeLocalClasses();
                InitializePanels();
                InitializeUserControls();
                InitializeLocalVariables();
                LoadConfigSettings();

                m_startedOn = false;
                usrActivityMessages1.Visible = false;
                usrConfiguration1.Visible = false;
                usrWebServiceUpload1.Visible = false;
                pnlDescription.Visible = true;
                PictureBox1.Enabled = false;
                PictureBox1.Visible = false;
                Visible = true;
                usrConfiguration1.FormLoading = false;

                // When no folder is set, it is taken from the directory of the XSLT rules file,
                // and a trailing backslash is added so it can be joined to file names in the
                // stylesheet.
                if ((string.IsNullOrEmpty(m_xsltFolder)))
                {
                    m_xsltFolder = Path.GetDirectoryName(Path.GetFullPath(Settings.Default.XSLTRulesSource));
                }

                if ((!m_xsltFolder.EndsWith("\\")))
                {
                    m_xsltFolder = (m_xsltFolder + "\\");
                }

                // The file is opened with FileShare.ReadWrite so it can be read even while another
                // process has it open for writing.
                using (StreamReader reader =
                    new StreamReader(new FileStream(Settings.Default.XSLTRulesSource, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    xsltData = reader.ReadToEnd();
                }

                xsltData = xsltData.Replace(m_xsltFolderToken, m_xsltFolder);

                m_compiledXslt = new XslCompiledTransform();

                // XsltSettings(false, true) disables the XSLT document() function and enables
                // embedded script. XmlUrlResolver resolves include and import paths, including
                // those made absolute by the token replacement.
                m_compiledXslt.Load(new XmlTextReader(new StringReader(xsltData)), new XsltSettings(false, true), new XmlUrlResolver());

                m_xmlConversion = new ZalveroXmlConversion();
                m_xmlConversion.CompleteForWebService += new ZalveroXmlConversion.CompleteForWebServiceEventHandler(OnXmlConversionCompleteForWebService);
                m_xmlConversion.XmlConversionError += new ZalveroXmlConversion.XmlConversionErrorEventHandler(OnXmlConversionError);
                m_xmlConversion.XMLRulesFile = Settings.Default.XMLRulesSource;
                m_xmlConversion.CompiledXslt = m_compiledXslt;
                m_xmlConversion.ZALVEROGenericFilePath = Settings.Default.ZALVEROGenericSource;
                m_xmlConversion.CustomerXMLFilePath = Settings.Default.DestinationPath;
                m_xmlConversion.DeleteFiles = m_zalveroSettings.DeleteTempFiles;
                // Substring(0, 7) requires an ORI of at least seven characters; a shorter one
                // throws, and the catch below closes the form.
                m_xmlConversion.AgencyORI = m_zalveroSettings.Depart.ORI.Substring(0, 7);

                // Holding Shift during load skips the automatic start. Otherwise a configured install
                // waits five seconds and starts polling with an empty case number.
                if ((m_zalveroSettings.IsConfigured && (Control.ModifierKeys & Keys.Shift) == 0))
                {
                    m_pollingEnabled = true;
                    LogMessages(TraceEventType.Verbose, "Waiting 5 seconds to begin ...");
                    this.Wait(5000);
                    StartService("");
                }
            }
            catch (Exception ex)
            {
                this.LogMessages(TraceEventType.Error, ex.ToString());
                MessageBox.Show(ex.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        /// <summary>
        /// Must run first in Load, because LogMessages writes through this trace writer.
        /// </summary>
        private void InitializeLocalClasses()
        {
            m_localTraceWriter = new ZalveroTraceWriter();
        }

        /// <summary>
        /// These sizes override the ones set in the designer.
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
        /// All three panels dock to the left at the same size, so only the one made visible takes
        /// up the area beside the menu. The upload control gets the full ORI, not the
        /// seven-character code used for conversion.
        /// </summary>
        private void InitializeUserControls()
        {
            usrActivityMessages1.Dock = DockStyle.Left;
            usrActivityMessages1.Height = 449;
            usrActivityMessages1.Width = 598;

            usrConfiguration1.Dock = DockStyle.Left;
            usrConfiguration1.Height = 449;
            usrConfiguration1.Width = 598;

            usrWebServiceUpload1.Dock = DockStyle.Left;
            usrWebServiceUpload1.Height = 449;
            usrWebServiceUpload1.Width = 598;
            usrWebServiceUpload1.ORI = m_zalveroSettings.Depart.ORI;
        }

        /// <summary>
        /// Error and local logs go to the LogPath setting. ZalveroSys.log goes to the path held at
        /// index 15 of the RMS disk data.
        /// </summary>
        private void InitializeLocalVariables()
        {
            m_localLogFilePath = Settings.Default.LogPath;
            m_logFileName = "ZalveroSys.log";

            string rmsPath = Settings.Default.RMSPath;
            if ((!rmsPath.EndsWith("\\")))
            {
                rmsPath = (rmsPath + "\\");
            }

            // The disk data is read once and disposed; only the value at index 15 is kept, as a
            // string.
            using (ZalveroDiskDat zalveroDisk = new ZalveroDiskDat(rmsPath))
            {
                Array rmsDisk = zalveroDisk.Disk;
                m_logFilePath = Convert.ToString(rmsDisk.GetValue(15));
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Fires one interval after a login was enabled; the designer sets it to 900000 ms, which
        /// is fifteen minutes. It logs the user out, clears the upload inputs and returns to the
        /// description panel. It then disables itself, so the next protected click asks for a login
        /// again.
        /// </summary>
        private void loginTimer_Tick(object sender, EventArgs e)
        {
            m_userName = "";
            usrWebServiceUpload1.CaseNumberTextBox.Text = string.Empty;
            usrWebServiceUpload1.AddCheckBox.Checked = false;
            usrWebServiceUpload1.UpdateCheckBox.Checked = false;
            usrWebServiceUpload1.DeleteCheckBox.Checked = false;
            usrActivityMessages1.Visible = false;
            usrConfiguration1.Visible = false;
            usrWebServiceUpload1.Visible = false;
            pnlDescription.Visible = true;
            loginTimer.Enabled = false;
        }
        #endregion

        #region Custom Export Code

        /// <summary>
        /// Writes the RMS export to ExportPath as submissionID + ".ZALVERO" and marks the submission as
        /// processing. It then starts conversion, and the logged target name is the same base name
        /// with ".xml". ExportPath is joined to the file name directly, so it must end with a
        /// separator.
        /// </summary>
        private void ExportCase(string caseNumber, string submissionID, string agencyCode)
        {
            // The export component is created once per case and released at the end of the method.
            EllaVio.RmsImportExportCase zalveroExport = new EllaVio.RmsImportExportCaseClass();
            string exportOutput = "";

            short exportDirtyFlag = 0;
            string errorMessage = "";
            string zalveroExportFileName = "";

            string rmsPath = Settings.Default.RMSPath;
            if ((!rmsPath.EndsWith("\\")))
            {
                rmsPath = (rmsPath + "\\");
            }

            LogMessages(TraceEventType.Start, ("Processing case " + caseNumber));
            Thread.Sleep(1);
            Application.DoEvents();

            try
            {
                ZalveroDiskDat zalveroDisk = new ZalveroDiskDat(rmsPath);
                Array m_rmsDisk = zalveroDisk.Disk;

                zalveroExportFileName = (submissionID + ".ZALVERO");
                LogMessages(TraceEventType.Information, ("Exporting case " + caseNumber));

                // With no agency code supplied, one is derived from the case number; it may still
                // be empty afterwards.
                if (string.IsNullOrEmpty(agencyCode))
                {
                    agencyCode = GetAgencyCodeFromCaseNumber(caseNumber);
                }

                // The app settings are initialized with the RMS disk data before the export call.
                zalveroExport.InitilizeAppSettings(ref m_rmsDisk, "RMS", false, false, false, "", true);

                string exportFilter = "";
                // On success exportOutput holds the case data to be written. On failure
                // errorMessage holds the reason, and it is thrown below so that the shared catch
                // logs it.
                if ((zalveroExport.ExportRMSCaseForDataShare(caseNumber, ref exportOutput, ref exportDirtyFlag, ref errorMessage, ref agencyCode, false, Convert.ToInt16(m_submissionType), ref exportFilter) == true))
                {
                    Thread.Sleep(1);
                    Application.DoEvents();

                    // ExportPath is joined directly to the file name, so it has to end with a
                    // separator.
                    if ((CreateFile((usrConfiguration1.ExportPath + zalveroExportFileName), exportOutput)))
                    {
                        LogMessages(TraceEventType.Information, ("Case number " + caseNumber + " has been successfully exported to " + usrConfiguration1.ExportPath + zalveroExportFileName));
                        UpdateSubmissionStatus(submissionID, SubmissionStatus.Processing);
                        Thread.Sleep(1);
                        Application.DoEvents();
                        LogMessages(TraceEventType.Information, ("Converting file " + usrConfiguration1.ExportPath + zalveroExportFileName + " to " + usrConfiguration1.DestinationPath + Path.GetFileNameWithoutExtension(zalveroExportFileName) + ".xml"));

                        SetXMLConversionProperties();
                        // The converter reports its outcome through its events,
                        // OnXmlConversionCompleteForWebService or OnXmlConversionError, and not
                        // through a return value.
                        m_xmlConversion.DoConversion(caseNumber,
                            (usrConfiguration1.ExportPath + zalveroExportFileName), agencyCode);
                    }
                    else
                    {
                        throw new Exception(("Could not export case " + caseNumber + " to " + usrConfiguration1.ExportPath + zalveroExportFileName));
                    }
                }
                else
                {
                    throw new Exception(errorMessage);
                }

                if (m_rmsDisk != null) m_rmsDisk = null;
                if (zalveroDisk != null) zalveroDisk = null;
            }
            catch (Exception ex)
            {
                // Every failure is logged as an Error with the submission ID, so LogErrorToDB
                // records it. Only access-denied messages also set the status to Failed here.
                this.LogMessages(TraceEventType.Error, ("Error in frmContainer.ExportCase() - " + ex.Message), submissionID);
                if (ex.Message.StartsWith("You do not have access"))
                {
                    UpdateSubmissionStatus(submissionID, SubmissionStatus.Failed);
                }
            }

            Thread.Sleep(1);
            Application.DoEvents();

            if (zalveroExport != null) zalveroExport = null;
        }

        /// <summary>
        /// Applies only when CentralPoliceDBYN is "Y" and the third character is not a dash. The
        /// code is the text from index 2 up to the first dash, provided that dash is past index 3.
        /// For example, "AB12-345" gives "12", while "AB-123" and "ABC-1" give "". The case number
        /// must be at least three characters long, or Substring throws.
        /// </summary>
        private string GetAgencyCodeFromCaseNumber(string caseNumber)
        {
            int pos;
            string code = string.Empty;

            if (m_zalveroSettings.Depart.CentralPoliceDBYN == "Y" && caseNumber.Substring(2, 1) != "-")
            {
                pos = caseNumber.IndexOf("-");
                if (pos > 3)
                {
                    code = caseNumber.Substring(2, (pos - 2));
                }
            }

            return code;
        }
        #endregion

        /// <summary>
        /// Each call queues one window of historical cases per type and then moves the From date
        /// forward. For example, a From date on the 1st with WEEK covers the 1st to the 8th and
        /// saves the 8th as the new From date. Once the new From date, read as an eight-digit
        /// yyyyMMdd number, reaches HistoricalStartDate, that type is switched off. The settings
        /// are saved only when queuing succeeds, so a failed window is retried from the same date.
        /// </summary>
        private void FlagHistoricalCasesForSubmission()
        {
            DateTime startDate;
            DateTime endDate;

            if (m_pollingEnabled && m_zalveroSettings.HistoricalIncidentActivated && !string.IsNullOrEmpty(m_zalveroSettings.IncidentFromDate))
            {
                TimeSpan incidentTimeSpan = GetTimeSpan(m_zalveroSettings.IncidentTimeSpan);
                startDate = Convert.ToDateTime((usrConfiguration1.SetYMD(m_zalveroSettings.IncidentFromDate)));
                endDate = startDate.Add(incidentTimeSpan);

                if (CreatePendingIncidentSubmissions(startDate, endDate))
                {
                    LogMessages(TraceEventType.Information, ("Created pending submission records for Incidents from " + startDate.ToShortDateString() + " - " + endDate.ToShortDateString()));
                    m_zalveroSettings.IncidentFromDate = endDate.ToString("yyyyMMdd");
                    // Comparing the values as integers works only while both strings are yyyyMMdd
                    // digits; any other form makes Convert.ToInt32 throw.
                    if (Convert.ToInt32(m_zalveroSettings.IncidentFromDate) >= Convert.ToInt32(m_zalveroSettings.HistoricalStartDate))
                        m_zalveroSettings.HistoricalIncidentActivated = false;
                    m_zalveroSettings.Save();
                }
            }

            if (m_pollingEnabled && m_zalveroSettings.HistoricalArrestActivated && !string.IsNullOrEmpty(m_zalveroSettings.ArrestFromDate))
            {
                TimeSpan arrestTimeSpan = GetTimeSpan(m_zalveroSettings.ArrestTimeSpan);
                startDate = Convert.ToDateTime((usrConfiguration1.SetYMD(m_zalveroSettings.ArrestFromDate)));
                endDate = startDate.Add(arrestTimeSpan);

                if (CreatePendingArrestSubmissions(startDate, endDate))
                {
                    LogMessages(TraceEventType.Information, ("Created pending submission records for Arrests from " + startDate.ToShortDateString() + " - " + endDate.ToShortDateString()));
                    m_zalveroSettings.ArrestFromDate = endDate.ToString("yyyyMMdd");
                    if (Convert.ToInt32(m_zalveroSettings.ArrestFromDate) >= Convert.ToInt32(m_zalveroSettings.HistoricalStartDate))
                        m_zalveroSettings.HistoricalArrestActivated = false;
                    m_zalveroSettings.Save();
                }
            }
        }

        #region Web Service Upload Events

        /// <summary>
        /// Raised by the upload control for one case. Because the case number is non-empty, the
        /// service stops itself when the worker completes.
        /// </summary>
        private void OnWebServiceUploadSingleCase(string caseNumber)
        {
            usrWebServiceUpload1.tabWebServiceUpload.Enabled = false;
            StartService(caseNumber);
        }

        /// <summary>
        /// Each status is turned into a log entry. A failure is logged as an Error with the
        /// submission ID, so it also reaches LogErrorToDB. The submission status is updated for
        /// every value, including any not listed in the switch.
        /// </summary>
        private void OnWebServiceXMLUploadProgress(string caseNumber, string submissionID, SubmissionStatus transactionStatus, string messageText)
        {
            switch (transactionStatus)
            {
                case SubmissionStatus.Processing:
                    LogMessages(TraceEventType.Information, ("Uploading file " + submissionID + ".xml for case number " + caseNumber + " to THEWEBSERVICE."));
                    break;
                case SubmissionStatus.Submitted:
                    LogMessages(TraceEventType.Information, ("Case number " + caseNumber + " (Submission ID " + submissionID + ") has been submitted."));
                    break;
                case SubmissionStatus.Success:
                    LogMessages(TraceEventType.Transfer, ("Upload process succeeded for case number " + caseNumber));
                    LogMessages(TraceEventType.Stop, ("Processing complete for case number " + caseNumber));
                    break;
                case SubmissionStatus.Failed:
                    LogMessages(TraceEventType.Error, ("Upload process failed for case number " + caseNumber +
                                                       " (Submission ID " + submissionID + ").  Error Message = " + messageText), submissionID);
                    LogMessages(TraceEventType.Stop, ("Processing complete for case number " + caseNumber));
                    break;
            }

            UpdateSubmissionStatus(submissionID, transactionStatus);
        }

        #endregion
    }
}
