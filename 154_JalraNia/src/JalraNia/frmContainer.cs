using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using JalraNia.My;
using TraCS_Data_Share;
using ZALVEROTraceWriter = TraCS_Data_Share.ZALVEROTraceWriter;

namespace JalraNia
{
    [DesignerGenerated()]
    public partial class frmContainer : System.Windows.Forms.Form
    {
        /// <summary>
        /// Win32 import that reads the asynchronous up/down state of the given virtual key as a
        /// short.
        /// </summary>
        [DllImport("user32", EntryPoint = "GetAsyncKeyState", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern short GetAsyncKeyState(Keys vKey);

        /// <summary>
        /// Folder for the text log, read from the RMS disk parameters in InitializeLocalVariables
        /// and passed to WriteToLogFile with every logged message.
        /// </summary>
        private string m_logFilePath;
        private string m_logFileName;
        /// <summary>
        /// Empty string means nobody is logged in. The login dialogs set it, and it is cleared by
        /// loginTimer_Tick and by a failed configuration security check.
        /// </summary>
        private string m_userName;
        /// <summary>
        /// Case handed to the background worker. Empty means a general run, after which
        /// ExportManagerDone leaves the service running.
        /// </summary>
        private string m_caseNumber;
        /// <summary>
        /// Set by DoStart and by Load when the settings are configured, and cleared by DoStop. Wait
        /// stops waiting as soon as it is false.
        /// </summary>
        private bool m_pollingEnabled;
        /// <summary>
        /// Created once in the constructor. It holds the persisted schedule and paths, the security
        /// flags filled by InitializeSecurity, and the department fields checked before submission.
        /// </summary>
        private ZALVERO_Settings m_zalveroSettings;
        /// <summary>
        /// True from DoStart until DoStop. While it is true, FormClosing refuses to close the
        /// window.
        /// </summary>
        private bool m_startedOn;
        /// <summary>
        /// Created in InitializeLocalClasses. Its WriteToList and WriteToLogFile methods are always
        /// called through Invoke on the UI thread.
        /// </summary>
        private ZALVEROTraceWriter.ZALVERO_TraceWriter m_localTraceWriter;
        /// <summary>
        /// Backing field only. Assign through m_localXMLConversion so the event handlers move with
        /// the instance.
        /// </summary>
        private ZALVEROConvertToXML.ZALVERO_XMLConversion _m_localXMLConversion;

        /// <summary>
        /// Both stay null unless Load finds Records.exe under the RMS path, which is why every use
        /// of the poller is null-checked.
        /// </summary>
        QuaveVik.Zalvero.Business.Common.InterfaceStatus.InterfacePoller _interfacePoller;
        QuaveVik.Zalvero.Common.QuasaLin _quasaLin;

        /// <summary>
        /// Handlers are wired and the settings object is created before InitializeComponent.
        /// Assigning null to the worker property here subscribes nothing, because the setter
        /// attaches handlers only to a non-null worker.
        /// </summary>
        public frmContainer()
        {
            Disposed += frmContainer_Disposed;
            FormClosing += frmContainer_FormClosing;
            Load += frmContainer_Load;
            ExportManagerDone += me_ExportManagerDone;
            m_logFilePath = string.Empty;
            m_logFileName = string.Empty;
            m_userName = "";
            m_caseNumber = "";
            m_zalveroSettings = new ZALVERO_Settings();
            ExportManagerBackgroundThread = null;
            // This call is required by the designer.
            InitializeComponent();
        }

        /// <summary>
        /// Wrapper whose setter moves the ApplicationError and CompleteForWebService subscriptions
        /// from the old converter to the new one.
        /// </summary>
        private ZALVEROConvertToXML.ZALVERO_XMLConversion m_localXMLConversion
        {
            get
            {
                return _m_localXMLConversion;
            }

            // Synchronized locks on the form instance, so two threads cannot swap the converter at
            // the same time.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Detaching first means a replaced or cleared converter can no longer raise
                // conversion or upload callbacks into this form.
                if (_m_localXMLConversion != null)
                {
                    // Unsubscribe from events
                    _m_localXMLConversion.ApplicationError -= localXMLConversion_ApplicationError;
                    _m_localXMLConversion.CompleteForWebService -= localXMLConversion_CompleteForWebService;
                }

                // Assigning null here, as DisposeLocalClasses does, leaves the form with no
                // subscriptions to any converter.
                _m_localXMLConversion = value;
                if (_m_localXMLConversion != null)
                {
                    // Subscribe to events
                    _m_localXMLConversion.ApplicationError += localXMLConversion_ApplicationError;
                    _m_localXMLConversion.CompleteForWebService += localXMLConversion_CompleteForWebService;
                }
            }
        }

        #region Threads

        /// <summary>
        /// Raised from RunWorkerCompleted and handled by me_ExportManagerDone, which the
        /// constructor subscribes.
        /// </summary>
        private event ExportManagerDoneEventHandler ExportManagerDone;
        private delegate void ExportManagerDoneEventHandler();

        private BackgroundWorker _ExportManagerBackgroundThread;

        /// <summary>
        /// Assigning a worker attaches DoWork and RunWorkerCompleted, and assigning null detaches
        /// them. DoStart and the completion handler depend on this.
        /// </summary>
        private BackgroundWorker ExportManagerBackgroundThread
        {
            get
            {
                return _ExportManagerBackgroundThread;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Fresh delegate instances still remove the earlier subscriptions, because
                // delegates compare equal when their target and method match.
                var workerBackgroundThreadDelegate = new DoWorkEventHandler(ExportManagerBackgroundThread_DoWork);
                var workerCompletedDelegate = new RunWorkerCompletedEventHandler(ExportManagerBackgroundThread_RunWorkerCompleted);
                if (_ExportManagerBackgroundThread != null)
                {
                    // Unsubscribe from events
                    _ExportManagerBackgroundThread.DoWork -= workerBackgroundThreadDelegate;
                    _ExportManagerBackgroundThread.RunWorkerCompleted -= workerCompletedDelegate;
                }

                // The new worker is stored before it is subscribed, so DoStart can configure and
                // run it right after the assignment.
                _ExportManagerBackgroundThread = value;
                if (_ExportManagerBackgroundThread != null)
                {
                    // Subscribe to events
                    _ExportManagerBackgroundThread.DoWork += workerBackgroundThreadDelegate;
                    _ExportManagerBackgroundThread.RunWorkerCompleted += workerCompletedDelegate;
                }
            }
        }

        #endregion


        #region Class Methods

        /// <summary>
        /// Exports one case from RMS to "&lt;submissionID&gt;.ZALVERO" in the export folder, then
        /// starts the XML conversion. The upload itself begins from the converter's
        /// CompleteForWebService event. Any failure is logged and recorded against the submission
        /// ID instead of being thrown to the caller.
        /// </summary>
        private void ExportCase(string caseNumber, string submissionID, string agencyCode)
        {


            var ZALVEROExport = new EllaVio.RmsImportExportCase();

            // exportData - the exported data from rms
            string exportData = "";
            // retCode - the return code from the export function
            short retCode = 0;
            // errMsg - the error message if any creaeted by the export funvtion
            string errMsg = "";
            var filename = "";
            // The path must end in a backslash because ZalveroDiskDat receives it as a folder. For
            // example, a value ending in "RMS" becomes "RMS\".
            var rmsPath = My.MySettings.Default.RMSPath;
            if (!rmsPath.EndsWith(@"\"))
            {
                rmsPath += @"\";
            }

            LogMessages(TraceEventType.Start, "Processing case " + caseNumber);
            // A one-millisecond sleep followed by DoEvents lets the form repaint and handle queued
            // input between the slow steps of an export.
            System.Threading.Thread.Sleep(1);
            Application.DoEvents();


            try
            {
                // call the data export function
                var dd = new ZalveroDiskDat(rmsPath);
                // The disk parameter array read from the RMS folder is passed by reference into
                // InitilizeAppSettings, which must run before the export call.
                Array CAD_Params = dd.Disk;
                // For example, submission ID "1234" gives the file "1234.ZALVERO".
                filename = submissionID + ".ZALVERO";
                LogMessages(TraceEventType.Information, "Exporting case " + caseNumber);

                // The agency code is derived from the case number only when the caller passes
                // none. The derived value can still be empty (see GetAgencyCodeFromCaseNumber).
                if (string.IsNullOrEmpty(agencyCode))
                {
                    agencyCode = GetAgencyCodeFromCaseNumber(caseNumber);
                }

                ZALVEROExport.InitilizeAppSettings(ref CAD_Params, "RMS", false, false, false, "", true);

                // The export fills exportData, retCode and errMsg by reference. A false result
                // turns errMsg into the exception that the catch below records.
                if (ZALVEROExport.ExportRMSCaseForDataShare(caseNumber, ref exportData, ref retCode, ref errMsg, ref agencyCode))
                {
                    System.Threading.Thread.Sleep(1);
                    Application.DoEvents();

                    // create the export file on the file system
                    if (CreateFile(usrConfiguration1.ExportPath + filename, exportData))
                    {
                        LogMessages(TraceEventType.Information, "Case number " + caseNumber + " has been successfully exported to " + usrConfiguration1.ExportPath + filename);
                        // The status moves to processStarted only after the export file exists on
                        // disk, so a failed write leaves the submission at its earlier status.
                        UpdateSubmissionStatus(submissionID, (int)ZENRETORWebService.DataShare.transactionStatus.processStarted);
                        System.Threading.Thread.Sleep(1);
                        Application.DoEvents();

                        // convert the case's CAD export to xml
                        SetXMLConversionProperties();
                        // When the conversion completes it raises CompleteForWebService, and that
                        // handler performs the upload. Nothing after this line waits for the
                        // upload.
                        m_localXMLConversion.DoConversion(caseNumber, usrConfiguration1.ExportPath + filename, agencyCode);
                    }
                    else
                    {
                        throw new Exception("Could not export case " + caseNumber + " to " + usrConfiguration1.ExportPath + filename);
                    }
                }
                else
                {
                    throw new Exception(errMsg);
                }
            }
            catch (Exception ex)
            {
                LogMessages(TraceEventType.Error, ex.Message);
                LogErrorToDB(submissionID, 0, ex.Message);
            }

            System.Threading.Thread.Sleep(1);
            Application.DoEvents();
            if (ZALVEROExport != null)
            {
                ZALVEROExport = null;
            }
        }

        /// <summary>
        /// Returns the characters between index 2 and the first hyphen, but only when
        /// CentralPoliceDBYN is "Y", the third character is not a hyphen, and the first hyphen lies
        /// past index 3. Every other case returns an empty string. For example, "AB1234-567OF" has
        /// its hyphen at 6, which gives "1234".
        /// </summary>
        private string GetAgencyCodeFromCaseNumber(string caseNumber)
        {
            string sOri;
            int iPosHyphen;
            string strORI = string.Empty;

            if ((m_zalveroSettings.Depart.CentralPoliceDBYN ?? "") == "Y" && caseNumber.Substring(2, 1) != "-")
            {
                iPosHyphen = caseNumber.IndexOf("-");
                // IndexOf returns -1 when there is no hyphen, so that case also fails this test
                // and leaves the empty result.
                if (iPosHyphen > 3)
                {
                    strORI = caseNumber.Substring(2, iPosHyphen - 2);
                }
            }

            sOri = strORI;
            return sOri;
        }

        /// <summary>
        /// Shared MouseHover handler for the six option labels. Tag is read by late binding, and
        /// the tooltip is set only when Tag is not an empty string. The designer stores the tooltip
        /// text in each label's Tag.
        /// </summary>
        private void SetTooltip(object sender, EventArgs e)
        {
            if (Operators.ConditionalCompareObjectNotEqual(NewLateBinding.LateGet(sender, null, "Tag", new object[] { }, null, null, null), "", false))
            {
                ToolTip.SetToolTip((Control)sender, Conversions.ToString(NewLateBinding.LateGet(sender, null, "Tag", new object[] { }, null, null, null)));
            }
        }

        /// <summary>
        /// The start and stop labels change colour only while enabled, so a disabled label keeps
        /// the appearance it had when it was disabled.
        /// </summary>
        private void StartServiceLabel_MouseEnter(object sender, EventArgs e)
        {
            if (StartServiceLabel.Enabled)
                StartServiceLabel.ForeColor = System.Drawing.Color.WhiteSmoke;
        }

        private void StartServiceLabel_MouseLeave(object sender, EventArgs e)
        {
            if (StartServiceLabel.Enabled)
                StartServiceLabel.ForeColor = System.Drawing.Color.Blue;
        }

        private void StopServiceLabel_MouseEnter(object sender, EventArgs e)
        {
            if (StopServiceLabel.Enabled)
                StopServiceLabel.ForeColor = System.Drawing.Color.WhiteSmoke;
        }

        private void StopServiceLabel_MouseLeave(object sender, EventArgs e)
        {
            if (StopServiceLabel.Enabled)
                StopServiceLabel.ForeColor = System.Drawing.Color.Blue;
        }

        /// <summary>
        /// The navigation labels recolour on every enter and leave, unconditionally.
        /// </summary>
        private void lblActivityMessages_MouseEnter(object sender, EventArgs e)
        {
            lblActivityMessages.ForeColor = System.Drawing.Color.WhiteSmoke;
        }

        private void lblActivityMessages_MouseLeave(object sender, EventArgs e)
        {
            lblActivityMessages.ForeColor = System.Drawing.Color.Blue;
        }

        private void lblConfiguration_MouseEnter(object sender, EventArgs e)
        {
            lblConfiguration.ForeColor = System.Drawing.Color.WhiteSmoke;
        }

        private void lblConfiguration_MouseLeave(object sender, EventArgs e)
        {
            lblConfiguration.ForeColor = System.Drawing.Color.Blue;
        }

        private void lblWebServices_MouseEnter(object sender, EventArgs e)
        {
            lblWebServices.ForeColor = System.Drawing.Color.WhiteSmoke;
        }

        private void lblWebServices_MouseLeave(object sender, EventArgs e)
        {
            lblWebServices.ForeColor = System.Drawing.Color.Blue;
        }

        private void lblHelp_MouseEnter(object sender, EventArgs e)
        {
            lblHelp.ForeColor = System.Drawing.Color.WhiteSmoke;
        }

        private void lblHelp_MouseLeave(object sender, EventArgs e)
        {
            lblHelp.ForeColor = System.Drawing.Color.Blue;
        }

        private void StartServiceLabel_Click(object sender, EventArgs e)
        {
            // Passes the case number currently typed in the web services control. An empty box
            // starts a general run that keeps running after the worker finishes.
            StartService(usrZENRETORWebServices1.CaseNumberTextBox.Text);
        }

        private void StopServiceLabel_Click(object sender, EventArgs e)
        {
            StopService(usrZENRETORWebServices1.CaseNumberTextBox.Text);
        }

        /// <summary>
        /// Each navigation handler shows exactly one of the three user controls or the description
        /// panel and hides the other three.
        /// </summary>
        private void lblActivityMessages_Click(object sender, EventArgs e)
        {
            usrActivityMessages1.Visible = true;
            usrConfiguration1.Visible = false;
            usrZENRETORWebServices1.Visible = false;
            pnlDescription.Visible = false;
        }

        private void lblConfiguration_Click(object sender, EventArgs e)
        {
            // The login dialog appears only when nobody is logged in. An empty UserID after the
            // dialog is treated as a cancelled login.
            if (m_userName == "")
            {
                var frmLogin = new LoginForm();
                frmLogin.ShowDialog();
                m_userName = frmLogin.UserID;
                frmLogin.Close();
                frmLogin = null;
            }

            if (m_userName != "")
            {
                // Each successful entry starts the login timer, which logs the user out 900000 ms
                // later (see loginTimer_Tick).
                loginTimer.Enabled = true;
                // InitializeSecurity loads the rights for this user, and StateDataShareSettings
                // decides access to the configuration panel.
                m_zalveroSettings.InitializeSecurity(m_userName, "S");
                if ((m_userName != "") && m_zalveroSettings.StateDataShareSettings)
                {
                    usrActivityMessages1.Visible = false;
                    usrConfiguration1.Visible = true;
                    usrZENRETORWebServices1.Visible = false;
                    pnlDescription.Visible = false;
                }
                else
                {
                    // On a refused check the login is cleared, so the next click prompts again.
                    m_userName = "";
                    MessageBox.Show("You do not have security to configure the State Data Share Settings.", "Authentication Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                MessageBox.Show("You must login to access the Configuration window.", "Authentication Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void lblWebServices_Click(object sender, EventArgs e)
        {
            if (m_userName == "")
            {
                // Same login flow as the configuration panel, but access here depends on
                // InitiateDataShareSubmission. On refusal the login is kept.
                var frmLogin = new LoginForm();
                frmLogin.ShowDialog();
                m_userName = frmLogin.UserID;
                frmLogin.Close();
                frmLogin = null;
            }

            if (m_userName != "")
            {
                loginTimer.Enabled = true;
                m_zalveroSettings.InitializeSecurity(m_userName, "S");
                if ((m_userName != "") && m_zalveroSettings.InitiateDataShareSubmission)
                {
                    usrActivityMessages1.Visible = false;
                    usrConfiguration1.Visible = false;
                    usrZENRETORWebServices1.Visible = true;
                    pnlDescription.Visible = false;
                }
                else
                {
                    MessageBox.Show("You do not have security to Initiate a DataShare Submission.", "Authentication Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                MessageBox.Show("You must login to access the Web Services window.", "Authentication Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void lblHelp_Click(object sender, EventArgs e)
        {
            usrActivityMessages1.Visible = false;
            usrConfiguration1.Visible = false;
            usrZENRETORWebServices1.Visible = false;
            pnlDescription.Visible = true;
        }

        /// <summary>
        /// The enabled state of the start label acts as the UI running flag. Calling this while the
        /// service is running does nothing, so repeated start requests are ignored.
        /// </summary>
        private void StartService(string caseNumber)
        {
            if (StartServiceLabel.Enabled)
            {
                // The configuration control is disabled for the whole run, so its paths and flags
                // cannot change while the worker reads them.
                usrConfiguration1.Enabled = false;
                StartServiceLabel.Enabled = false;
                StopServiceLabel.Enabled = true;
                StopServiceLabel.ForeColor = System.Drawing.Color.Blue;
                StartStop(true, caseNumber);
            }
        }

        /// <summary>
        /// Ignored unless the stop label is enabled, that is, unless a start has happened. It
        /// reverses every control state that StartService set.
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

        /// <summary>
        /// Dispatches on the flag: true leads to DoStart with the case number, and false leads to
        /// DoStop, which ignores the case number.
        /// </summary>
        private void StartStop(bool boolManagerStarted, string caseNumber)
        {
            switch (boolManagerStarted)
            {
                case true:
                    {
                        DoStart(caseNumber);
                        break;
                    }

                case false:
                    {
                        DoStop();
                        break;
                    }
            }
        }

        /// <summary>
        /// The flags are set first so Wait and FormClosing see a running service. m_caseNumber is
        /// stored before RunWorkerAsync because DoWork reads it on the worker thread.
        /// </summary>
        private void DoStart(string caseNumber)
        {
            try
            {
                m_startedOn = true;
                m_pollingEnabled = true;
                LogMessages(TraceEventType.Information, "Service Enabled");
                usrZENRETORWebServices1.tabWebService.Enabled = false;
                // Creates any missing export, generic source or destination folder from the
                // configuration control before work begins.
                CreateSystemFolders();
                m_caseNumber = caseNumber;

                // Going through the property subscribes DoWork and RunWorkerCompleted before
                // RunWorkerAsync raises them.
                ExportManagerBackgroundThread = new BackgroundWorker();
                ExportManagerBackgroundThread.WorkerSupportsCancellation = true;
                ExportManagerBackgroundThread.WorkerReportsProgress = true;
                ExportManagerBackgroundThread.RunWorkerAsync();

                // The interface status is reported Online only when Load created a poller.
                if (_interfacePoller != null)
                    _interfacePoller.SetInterfaceStatusOutsideTimer(QuaveVik.Zalvero.Business.Common.InterfaceStatus.enInterfaceStatus.Online);
            }
            catch (Exception ex)
            {
                // A failure anywhere above is only logged. The labels keep the running state that
                // StartService already set.
                LogMessages(TraceEventType.Error, ex.Message);
            }
        }

        /// <summary>
        /// Clears both service flags, which also ends any Wait in progress, re-enables the web
        /// service tab and reports Offline when a poller exists.
        /// </summary>
        private void DoStop()
        {
            m_startedOn = false;
            m_pollingEnabled = false;
            LogMessages(TraceEventType.Information, "Service Disabled");
            usrZENRETORWebServices1.tabWebService.Enabled = true;

            if (_interfacePoller != null)
                _interfacePoller.SetInterfaceStatusOutsideTimer(QuaveVik.Zalvero.Business.Common.InterfaceStatus.enInterfaceStatus.Offline);
        }

        private void frmContainer_Disposed(object sender, EventArgs e)
        {
            DisposeLocalClasses();
        }

        /// <summary>
        /// While the service runs, closing is cancelled and a minimized window is restored so the
        /// message is visible. Otherwise the user must confirm: Yes ends the whole application
        /// through ProjectData.EndApp, and No cancels the close.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
        private void frmContainer_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_startedOn)
            {
                MessageBox.Show("You must shut down the service before exiting", MyProject.Application.Info.AssemblyName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (WindowState == FormWindowState.Minimized)
                {
                    Show();
                    WindowState = FormWindowState.Normal;
                }

                e.Cancel = true;
            }
            else if (MessageBox.Show("Closing this application will disable the " + MyProject.Application.Info.AssemblyName + " service, do you want to continue?", MyProject.Application.Info.AssemblyName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                ProjectData.EndApp();
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void frmContainer_Load(object sender, EventArgs e)
        {
            var frmShutdown = new SelsaNia.SelsaNia();

            // InitializeLocalClasses must run first because LogMessages, and therefore any later
            // step that logs, uses the trace writer. LoadConfigSettings runs after the user
            // controls exist and are sized.
            InitializeLocalClasses();
            InitializePanels();
            InitializeUserControls();
            InitializeLocalVariables();
            LoadConfigSettings();
            m_startedOn = false;
            Text = MyProject.Application.Info.Title;
            usrActivityMessages1.Visible = false;
            usrConfiguration1.Visible = false;
            usrZENRETORWebServices1.Visible = false;

            pnlDescription.Visible = true;

            PictureBox1.Enabled = false;
            PictureBox1.Visible = false;
            Visible = true;

            var rmsPath = My.MySettings.Default.RMSPath;
            if (!rmsPath.EndsWith(@"\"))
            {
                rmsPath += @"\";
            }

            // The status poller is created only when Records.exe is present in the RMS folder.
            if (rmsPath != string.Empty && System.IO.File.Exists(rmsPath + "Records.exe"))
            {
                _quasaLin = new QuaveVik.Zalvero.Common.QuasaLin(rmsPath);
                _interfacePoller = new QuaveVik.Zalvero.Business.Common.InterfaceStatus.InterfacePoller(_quasaLin);
                _interfacePoller.InterfaceType = QuaveVik.Zalvero.Business.Common.InterfaceStatus.enInterfaceType.ZENRETOR;

                var assembly = System.Reflection.Assembly.GetExecutingAssembly();
                // The assembly info object is disposed by the using block as soon as its
                // FileVersion has been copied to the poller.
                using (var diskAssembly = new QuaveVik.Zalvero.Common.AssemblyInfo(assembly))
                {
                    _interfacePoller.InterfaceVersion = diskAssembly.FileVersion;
                }

                // The initial status is set before the poller's timer starts.
                _interfacePoller.SetInterfaceStatusOutsideTimer(QuaveVik.Zalvero.Business.Common.InterfaceStatus.enInterfaceStatus.EnableScanError);
                _interfacePoller.StartTimer();
            }

            // For a configured install, Load pumps messages for up to 5000 ms and then starts a
            // general run with an empty case number. That run keeps the service on after the
            // worker completes.
            if (m_zalveroSettings.IsConfigured)
            {
                m_pollingEnabled = true;
                Wait(5000);
                StartService("");
            }
            
        }

        private void InitializeLocalClasses()
        {
            m_localTraceWriter = new ZALVEROTraceWriter.ZALVERO_TraceWriter();
            m_localXMLConversion = new ZALVEROConvertToXML.ZALVERO_XMLConversion();
        }

        /// <summary>
        /// Reads the log folder from element 15 of the RMS disk parameter array and sets a fixed
        /// log file name. Any failure is rethrown, which aborts the rest of Load.
        /// </summary>
        private void InitializeLocalVariables()
        {
            var rmsPath = My.MySettings.Default.RMSPath;
            if (!rmsPath.EndsWith(@"\"))
            {
                rmsPath += @"\";
            }

            try
            {
                var dd = new ZalveroDiskDat(rmsPath);
                Array CAD_Params = dd.Disk;
                m_logFileName = "ZalveroSys.log";
                m_logFilePath = CAD_Params.GetValue(15).ToString();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reports the interface status as Unknown, then drops the helper references. Clearing the
        /// converter through its property also removes the form's handlers from it.
        /// </summary>
        private void DisposeLocalClasses()
        {

            if (_interfacePoller != null)
                _interfacePoller.SetInterfaceStatusOutsideTimer(QuaveVik.Zalvero.Business.Common.InterfaceStatus.enInterfaceStatus.Unknown);

            if (m_localTraceWriter != null)
            {
                m_localTraceWriter = null;
            }

            if (m_localXMLConversion != null)
            {
                m_localXMLConversion = null;
            }
        }

        /// <summary>
        /// Sets the panel sizes at load time, overriding the sizes recorded by the designer.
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
        /// The three user controls are docked left at the same size so each fills the area beside
        /// the options panel when it is shown.
        /// </summary>
        private void InitializeUserControls()
        {
            usrActivityMessages1.Dock = DockStyle.Left;
            usrActivityMessages1.Height = 449;
            usrActivityMessages1.Width = 598;
            usrConfiguration1.Dock = DockStyle.Left;
            usrConfiguration1.Height = 449;
            usrConfiguration1.Width = 598;
            usrZENRETORWebServices1.Dock = DockStyle.Left;
            usrZENRETORWebServices1.Height = 449;
            usrZENRETORWebServices1.Width = 598;
        }

        /// <summary>
        /// Fires once per login: it logs the user out, returns to the description panel and stops
        /// itself until the next successful login.
        /// </summary>
        private void loginTimer_Tick(object sender, EventArgs e)
        {
            m_userName = "";
            {
                usrActivityMessages1.Visible = false;
                usrConfiguration1.Visible = false;
                usrZENRETORWebServices1.Visible = false;
                pnlDescription.Visible = true;
            }
            loginTimer.Enabled = false;
        }

        /// <summary>
        /// Every change reported by the configuration control is saved immediately to both settings
        /// stores.
        /// </summary>
        private void usrConfiguration1_ConfigurationSettingsChanged()
        {
            SaveConfigSettings();
        }

        /// <summary>
        /// Runs on a thread-pool thread, so anything ProcessSubmission logs reaches the UI through
        /// LogMessages and Invoke.
        /// </summary>
        private void ExportManagerBackgroundThread_DoWork(System.Object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            ProcessSubmission(m_caseNumber);
        }

        /// <summary>
        /// The worker was started from the UI thread, so this handler runs on the UI thread.
        /// Clearing the property detaches the handlers before ExportManagerDone is raised.
        /// </summary>
        private void ExportManagerBackgroundThread_RunWorkerCompleted(System.Object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (ExportManagerBackgroundThread != null)
            {
                ExportManagerBackgroundThread = null;
            }

            // send the event for finish
            if (ExportManagerDone != null)
            {
                ExportManagerDone();
            }
        }

        /// <summary>
        /// Only a run started for a specific case stops the service automatically. A general run
        /// with an empty case number stays on.
        /// </summary>
        private void me_ExportManagerDone()
        {
            if (m_caseNumber != "")
            { 
                StopService(m_caseNumber);
            }
        }

        /// <summary>
        /// Values come from two stores, the ZALVERO settings object and the application settings.
        /// SetWebService then pushes the URL to the web services control.
        /// </summary>
        private void LoadConfigSettings()
        {
            usrConfiguration1.StartTime = m_zalveroSettings.StartTime;
            usrConfiguration1.EndTime = m_zalveroSettings.EndTime;
            usrConfiguration1.PollingInterval = m_zalveroSettings.PollingInterval;
            usrConfiguration1.DeleteFilesOnOff = m_zalveroSettings.DeleteFiles;
            usrConfiguration1.ExportPath = My.MySettings.Default.ExportPath;
            usrConfiguration1.ZALVEROGenericSourcePath = My.MySettings.Default.ZALVEROGenericSource;
            usrConfiguration1.DestinationPath = My.MySettings.Default.DestinationPath;
            usrConfiguration1.SubmissionByTimePeriod = m_zalveroSettings.SubmissionByTimePeriod;
            usrConfiguration1.DurationDays = m_zalveroSettings.DurationDays;
            usrConfiguration1.SubmissionByApproval = m_zalveroSettings.SubmissionByApproval;
            usrConfiguration1.RMSVendorID = m_zalveroSettings.RMSVendorID;
            usrConfiguration1.IPAddress = m_zalveroSettings.IPAddress;
            usrConfiguration1.WebServiceURL = My.MySettings.Default.WebServiceURL;
            usrConfiguration1.ActivityMessagesOnOff = m_zalveroSettings.DisplayActivityMessages;
            usrConfiguration1.LogToFileOnOff = m_zalveroSettings.SaveToLogFile;
            SetWebService();
        }
        
        /// <summary>
        /// Folders are created from the control's current paths before the values are copied. Each
        /// value goes either to the ZALVERO settings object or to the application settings, and
        /// both stores are saved.
        /// </summary>
        private void SaveConfigSettings()
        {
            CreateSystemFolders();
            m_zalveroSettings.StartTime = usrConfiguration1.StartTime;
            m_zalveroSettings.EndTime = usrConfiguration1.EndTime;
            m_zalveroSettings.PollingInterval = usrConfiguration1.PollingInterval;
            m_zalveroSettings.DeleteFiles = usrConfiguration1.DeleteFilesOnOff;
            My.MySettings.Default.ExportPath = usrConfiguration1.ExportPath;
            My.MySettings.Default.ZALVEROGenericSource = usrConfiguration1.ZALVEROGenericSourcePath;
            My.MySettings.Default.DestinationPath = usrConfiguration1.DestinationPath;
            m_zalveroSettings.SubmissionByTimePeriod = usrConfiguration1.SubmissionByTimePeriod;
            m_zalveroSettings.DurationDays = usrConfiguration1.DurationDays;
            m_zalveroSettings.SubmissionByApproval = usrConfiguration1.SubmissionByApproval;
            m_zalveroSettings.RMSVendorID = usrConfiguration1.RMSVendorID;
            m_zalveroSettings.IPAddress = usrConfiguration1.IPAddress;
            My.MySettings.Default.WebServiceURL = usrConfiguration1.WebServiceURL;
            m_zalveroSettings.DisplayActivityMessages = usrConfiguration1.ActivityMessagesOnOff;
            m_zalveroSettings.SaveToLogFile = usrConfiguration1.LogToFileOnOff;
            My.MySettings.Default.Save();
            m_zalveroSettings.Save();
            SetWebService();
        }

        /// <summary>
        /// Keeps the upload control's URL equal to the saved application setting. It is called
        /// after both load and save.
        /// </summary>
        private void SetWebService()
        {
            usrZENRETORWebServices1.ServiceURL = My.MySettings.Default.WebServiceURL;
        }

        /// <summary>
        /// Type "2" always passes. Types "0" and "1" follow the two configuration flags: with both
        /// set, either an elapsed time period or an approval passes; with one set, only that test
        /// counts; with neither set, the case passes. Null is compared as "", and any other type
        /// fails.
        /// </summary>
        private bool CheckSubmissionRules(string caseNumber, string transactionType)
        {
            bool result = false;
            switch (transactionType ?? "")
            {
                case "0":
                case "1":
                case "2":
                    {
                        if (transactionType == "2")
                        {
                            result = true;
                            break;
                        }
                        else if (usrConfiguration1.SubmissionByTimePeriod && usrConfiguration1.SubmissionByApproval)
                        {
                            // The non-short-circuit | runs both checks even when the first already
                            // returned true.
                            result = HasTimePeriodElapsed(caseNumber) | IsCaseApproved(caseNumber);
                        }
                        else if (usrConfiguration1.SubmissionByTimePeriod && !usrConfiguration1.SubmissionByApproval)
                        {
                            result = HasTimePeriodElapsed(caseNumber);
                        }
                        else if (!usrConfiguration1.SubmissionByTimePeriod && usrConfiguration1.SubmissionByApproval)
                        {
                            result = IsCaseApproved(caseNumber);
                        }
                        else if (!usrConfiguration1.SubmissionByTimePeriod && !usrConfiguration1.SubmissionByApproval)
                        {
                            result = true;
                        }

                        break;
                    }

                default:
                    {
                        result = false;
                        break;
                    }
            }

            return result;
        }

        /// <summary>
        /// The last two characters, upper-cased, choose the check. For example, "12-345of" gives
        /// "OF", which selects the incident approval check. Suffixes other than "OF" and "AR"
        /// return false.
        /// </summary>
        private bool IsCaseApproved(string caseNumber)
        {
            bool result = default;
            string suffix = caseNumber.Substring(caseNumber.Length - 2, 2).ToUpper();
            switch (suffix ?? "")
            {
                case "OF":
                    {
                        result = IsIncidentApproved(caseNumber);
                        break;
                    }

                case "AR":
                    {
                        result = IsArrestApproved(caseNumber);
                        break;
                    }
            }

            return result;
        }

        /// <summary>
        /// Uses the same suffix dispatch as IsCaseApproved. Unknown suffixes count as not elapsed.
        /// </summary>
        private bool HasTimePeriodElapsed(string caseNumber)
        {
            bool result = default;
            string suffix = caseNumber.Substring(caseNumber.Length - 2, 2).ToUpper();
            switch (suffix ?? "")
            {
                case "OF":
                    {
                        result = HasIncidentTimePeriodElapsed(caseNumber);
                        break;
                    }

                case "AR":
                    {
                        result = HasArrestTimePeriodElapsed(caseNumber);
                        break;
                    }
            }

            return result;
        }

        /// <summary>
        /// Builds a list of missing field names separated by "|". Department fields are always
        /// checked. Types "0" and "1" add incident or arrest fields by suffix and then offense
        /// fields. Type "2" checks department fields only, and any other type adds
        /// "SUBMIT.TRANSACTIONTYPE".
        /// </summary>
        private bool CheckRequiredFields(string caseNumber, string submissionID, string transactionType)
        {
            bool result = true;
            string sMissingFields = "";
            string sMessage = "";
            if (sMissingFields.Length > 0)
                sMissingFields += "|";
            sMissingFields += CheckDepartFields();
            switch (transactionType ?? "")
            {
                case "0":
                case "1":
                case "2":
                    {
                        if (transactionType != "2")
                        {
                            switch (caseNumber.Substring(caseNumber.Length - 2, 2).ToUpper() ?? "")
                            {
                                case "OF":
                                    {
                                        if (sMissingFields.Length > 0)
                                            sMissingFields += "|";
                                        sMissingFields += CheckIncidentFields(caseNumber);
                                        break;
                                    }

                                case "AR":
                                    {
                                        if (sMissingFields.Length > 0)
                                            sMissingFields += "|";
                                        sMissingFields += CheckArrestFields(caseNumber);
                                        break;
                                    }
                            }

                            if (sMissingFields.Length > 0)
                                sMissingFields += "|";
                            sMissingFields += CheckOffenseFields(caseNumber);
                        }

                        break;
                    }

                default:
                    {
                        sMissingFields += "SUBMIT.TRANSACTIONTYPE";
                        break;
                    }
            }

            // Any non-empty list fails the submission: the status is set to transactionFailed, the
            // message is stored against the submission ID, and the method returns false.
            if (sMissingFields != "")
            {
                sMessage = "Case number " + caseNumber + " could not be processed due to the following missing/invalid fields:  " + sMissingFields;
                UpdateSubmissionStatus(submissionID, (int)ZENRETORWebService.DataShare.transactionStatus.transactionFailed);
                LogErrorToDB(submissionID, 0, sMessage);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Each of the three department values is trimmed and checked for emptiness. For example, a
        /// blank name and a blank OBTN code give "DEPART.DEPTNAME|DEPART.OBTNCODE".
        /// </summary>
        private string CheckDepartFields()
        {
            string sDeptFields = "";
            if ((m_zalveroSettings.Depart.DeptName.Trim() ?? "") == "")
            {
                if (sDeptFields.Length > 0)
                    sDeptFields += "|";
                sDeptFields += "DEPART.DEPTNAME";
            }

            if ((m_zalveroSettings.Depart.ORI.Trim() ?? "") == "")
            {
                if (sDeptFields.Length > 0)
                    sDeptFields += "|";
                sDeptFields += "DEPART.ORI";
            }

            if ((m_zalveroSettings.Depart.OBTNcode.Trim() ?? "") == "")
            {
                if (sDeptFields.Length > 0)
                    sDeptFields += "|";
                sDeptFields += "DEPART.OBTNCODE";
            }

            return sDeptFields;
        }

        /// <summary>
        /// Creates each configured folder that does not exist. Any exception, for example from an
        /// invalid path, is caught and ignored, so the callers continue either way.
        /// </summary>
        private void CreateSystemFolders()
        {
            try
            {
                if (!System.IO.Directory.Exists(usrConfiguration1.ExportPath))
                {
                    System.IO.Directory.CreateDirectory(usrConfiguration1.ExportPath);
                }

                if (!System.IO.Directory.Exists(usrConfiguration1.ZALVEROGenericSourcePath))
                {
                    System.IO.Directory.CreateDirectory(usrConfiguration1.ZALVEROGenericSourcePath);
                }

                if (!System.IO.Directory.Exists(usrConfiguration1.DestinationPath))
                {
                    System.IO.Directory.CreateDirectory(usrConfiguration1.DestinationPath);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Inclusive at both ends: a date equal to startDate or to endDate counts as between.
        /// </summary>
        private bool IsDateBetween(DateTime startDate, DateTime endDate, DateTime inBetweenDate)
        {
            return (DateTime.Compare(inBetweenDate, startDate) >= 0 & DateTime.Compare(inBetweenDate, endDate) <= 0);
        }

        /// <summary>
        /// Busy-waits while pumping messages, so clicks are still handled during the wait. It
        /// returns at the deadline or as soon as m_pollingEnabled is false, so a Stop click ends
        /// the wait early. Every tenth pass adds one extra millisecond of sleep.
        /// </summary>
        private void Wait(double numMilliSeconds)
        {
            DateTime timeToQuit;
            long hitCount = 0L;
            timeToQuit = DateTime.Now.AddMilliseconds(numMilliSeconds);
            while (DateTime.Compare(DateTime.Now, timeToQuit) < 0)
            {
                hitCount += 1L;
                if (!m_pollingEnabled)
                    break;
                System.Threading.Thread.Sleep(1);
                System.Windows.Forms.Application.DoEvents();
                if (hitCount % 10L == 0L)
                {
                    hitCount = 0L;
                    System.Threading.Thread.Sleep(1);
                }
            }
        }

        /// <summary>
        /// FileMode.Create replaces any existing file. The writer and the stream are closed after
        /// the try whether or not the write succeeded, and closing the writer flushes the text. Any
        /// exception makes the method return false.
        /// </summary>
        private bool CreateFile(string fullFileName, string fileData)
        {
            bool result = false;
            FileStream aFile = null;
            StreamWriter sw = null;
            try
            {
                aFile = new FileStream(fullFileName, FileMode.Create);
                sw = new StreamWriter(aFile);
                sw.Write(fileData);
                result = true;
            }
            catch (Exception ex)
            {
                result = false;
            }
            if (sw != null)
            {
                sw.Close();
                sw = null;
            }
            if (aFile != null)
            {
                aFile.Close();
                aFile = null;
            }
            return result;
        }

        /// <summary>
        /// Expects an 8-character yyyyMMdd date and a time of HHmm or HHmmss. A 4-character time
        /// sets seconds to 0, so "0930" gives 9:30:00. Any other length returns DateTime.MinValue,
        /// while out-of-range digits make the conversion or constructor throw.
        /// </summary>
        private DateTime GetTimestamp(string zalveroDate, string zalveroTime)
        {
            if (zalveroDate.Length == 8)
            {
                switch (zalveroTime.Length)
                {
                    case 4:
                        {
                            return new DateTime(Convert.ToInt16(zalveroDate.Substring(0, 4)), Convert.ToInt16(zalveroDate.Substring(4, 2)), Convert.ToInt16(zalveroDate.Substring(6, 2)), Convert.ToInt16(zalveroTime.Substring(0, 2)), Convert.ToInt16(zalveroTime.Substring(2, 2)), 0);
                        }
                    case 6:
                        {
                            return new DateTime(Convert.ToInt16(zalveroDate.Substring(0, 4)), Convert.ToInt16(zalveroDate.Substring(4, 2)), Convert.ToInt16(zalveroDate.Substring(6, 2)), Convert.ToInt16(zalveroTime.Substring(0, 2)), Convert.ToInt16(zalveroTime.Substring(2, 2)), Convert.ToInt16(zalveroTime.Substring(4, 2)));
                        }

                    default:
                        {
                            return DateTime.MinValue;
                        }
                }
            }

            return DateTime.MinValue;
        }

        /// <summary>
        /// The request and response events are subscribed in InitializeComponent but take no action
        /// here.
        /// </summary>
        private void webServices_WebServiceRequest(string caseNumber, string submissionID, string requestText)
        {
        }

        private void webServices_WebServiceResponse(string caseNumber, string submissionID, string responseText)
        {
        }

        /// <summary>
        /// The failed, submitted and succeeded statuses each write their own log lines, and only
        /// failure is also stored as an error in the database. Every status, including any not
        /// listed, is then written to the submission record.
        /// </summary>
        private void webServices_WebServiceProgress(string caseNumber, string submissionID, int transactionStatus, string statusCode, string statusText, string confirmationNumber)
        {
            switch (transactionStatus)
            {
                case (int)ZENRETORWebService.DataShare.transactionStatus.transactionFailed:
                    {
                        LogMessages(TraceEventType.Error, "Upload process failed for case number " + caseNumber + " (Submission ID " + submissionID + ").  StatusCode = " + statusCode + ".  StatusText = " + statusText);
                        LogErrorToDB(submissionID, 0, statusText + " (StatusCode = " + statusCode + ")");
                        LogMessages(TraceEventType.Stop, "Processing complete for case number " + caseNumber);
                            break;
                    }

                case (int)ZENRETORWebService.DataShare.transactionStatus.transactionSubmitted:
                    {
                        LogMessages(TraceEventType.Information, "Case number " + caseNumber + " (Submission ID " + submissionID + ") has been submitted.");
                        break;
                    }

                case (int)ZENRETORWebService.DataShare.transactionStatus.transactionSucceeded:
                    {
                        LogMessages(TraceEventType.Information, "Upload process succeeded for case number " + caseNumber + "(Submission ID = " + submissionID + ", ZENRETORIncidentID = " + confirmationNumber + ")");
                        LogMessages(TraceEventType.Stop, "Processing complete for case number " + caseNumber);
                        break;
                    }

            }

            UpdateSubmissionStatus(submissionID, transactionStatus);
        }

        /// <summary>
        /// The control requests a run for one case. StartService ignores the request if the service
        /// is already running.
        /// </summary>
        private void webServices_UploadSingleCase(string caseNumber)
        {
            usrZENRETORWebServices1.tabWebService.Enabled = false;
            StartService(caseNumber);
        }

        private void usrZENRETORWebServices1_ApplicationError(string caseNumber, string className, string errorMessage)
        {
            LogMessages(TraceEventType.Error, "Case Number " + caseNumber + ", Error in " + className + " - " + errorMessage);
        }

        #endregion


        #region XML Conversion Events

        /// <summary>
        /// Copies the rule files and folder paths from the application settings, and DeleteFiles
        /// from the ZALVERO settings, to both the converter and the upload control so that both
        /// follow the same delete flag.
        /// </summary>
        private void SetXMLConversionProperties()
        {
            m_localXMLConversion.XMLRulesFile = My.MySettings.Default.XMLRulesSource;
            m_localXMLConversion.XSLTRulesFile = My.MySettings.Default.XSLTRulesSource;
            m_localXMLConversion.ZALVEROGenericFilePath = My.MySettings.Default.ZALVEROGenericSource;
            m_localXMLConversion.CustomerXMLFilePath = My.MySettings.Default.DestinationPath;
            m_localXMLConversion.DeleteFiles = m_zalveroSettings.DeleteFiles;
            usrZENRETORWebServices1.DeleteFiles = m_zalveroSettings.DeleteFiles;
        }

        /// <summary>
        /// Converter errors are only logged. They do not change the submission status.
        /// </summary>
        private void localXMLConversion_ApplicationError(string ClassName, string ErrorMessage)
        {
            System.Threading.Thread.Sleep(1);
            Application.DoEvents();
            LogMessages(TraceEventType.Error, "Error in " + ClassName + " - " + ErrorMessage);
        }

        /// <summary>
        /// Test mode only adds a log line. The same UploadFile call runs either way, and its
        /// progress comes back through webServices_WebServiceProgress.
        /// </summary>
        private void localXMLConversion_CompleteForWebService(string caseNumber, string filename, string filedata)
        {
            System.Threading.Thread.Sleep(1);
            Application.DoEvents();
            if (usrZENRETORWebServices1.TestModeCheckBox.Checked)
            {
                LogMessages(TraceEventType.Information, "Uploading " + filename + " to Test Process");
            }

            usrZENRETORWebServices1.UploadFile(caseNumber, filename, filedata);
        }

        #endregion


        #region Message Logging

        /// <summary>
        /// These delegate signatures match the target methods exactly, as Control.Invoke requires
        /// when it is given a parameter array.
        /// </summary>
        private delegate void ClearListDelegate(ListView ListView);

        private delegate void EnableDisableAnimationDelegate(PictureBox PictureBox, bool Enable);

        private delegate void WriteGeneralMessageDelegate(string MessageText, Control objControl);

        private delegate void WriteToListDelegate(ListView ListView, TraceEventType MessageType, string MessageText);

        private delegate void WriteToLogFileDelegate(TraceEventType MessageType, string MessageText, string logFilePath, string logFileName);


        /// <summary>
        /// Both outputs are marshalled to the UI thread with Invoke, so callers on the worker
        /// thread block until the write is done. Verbose messages never reach the list, but the log
        /// file receives every type. Any failure is ignored so logging never interrupts the caller.
        /// </summary>
        private void LogMessages(TraceEventType TraceType, string Message)
        {
            try
            {
                if (usrConfiguration1.ActivityMessagesOnOff && TraceType != TraceEventType.Verbose)
                {
                    object[] InvokeParam = new object[] { usrActivityMessages1.lvwActivityMessages, TraceType, Message };
                    Invoke(new WriteToListDelegate(m_localTraceWriter.WriteToList), InvokeParam);
                }

                if (usrConfiguration1.LogToFileOnOff)
                {
                    object[] InvokeParam = new object[] { TraceType, Message, m_logFilePath, m_logFileName };
                    Invoke(new WriteToLogFileDelegate(m_localTraceWriter.WriteToLogFile), InvokeParam);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Must run on the UI thread. ClearMessages reaches it through Invoke.
        /// </summary>
        private void ClearList(ListView listView)
        {
             try
             {
                 listView.Items.Clear();
             }
             catch (Exception ex)
             {
             }
        }

        private void ClearMessages()
        {
            object[] InvokeParam = new object[] { usrActivityMessages1.lvwActivityMessages };
            Invoke(new ClearListDelegate(ClearList), InvokeParam);
        }

        /// <summary>
        /// The type comparison is exact, so controls of any other type, including subclasses of
        /// TextBox, are left unchanged.
        /// </summary>
        private void WriteGeneralMessage(string MessageText, Control objControl)
        {
            if (objControl.GetType() == typeof(TextBox))
            {
                objControl.Text = MessageText;
            }
        }

        /// <summary>
        /// Only the message type "TEXT BOX", in any letter case, writes anything. Every other value
        /// is ignored.
        /// </summary>
        private void WriteMessage(string MessageType, Control objControl, string Message)
        {

            switch (MessageType.ToUpper() ?? "")
            {
                case "TEXT BOX":
                    {
                        object[] InvokeParam = new object[] { Message, objControl };
                        Invoke(new WriteGeneralMessageDelegate(WriteGeneralMessage), InvokeParam);
                        break;
                    }
            }
        }
        #endregion


        #region Animated Signal

        /// <summary>
        /// Refresh repaints the picture box at once instead of waiting for the next paint message.
        /// </summary>
        private void EnableDisableAnimation(PictureBox PictureBox, bool Enable)
        {
            PictureBox.Enabled = Enable;
            PictureBox.Visible = Enable;
            PictureBox.Refresh();
        }

        #endregion


        #region Designer

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlOptions;
        private System.Windows.Forms.Label lblHelp;
        private System.Windows.Forms.Label lblConfiguration;
        private System.Windows.Forms.Label lblActivityMessages;
        private System.Windows.Forms.Panel pnlDescription;
        private System.Windows.Forms.Label lblDescConfiguration;
        private System.Windows.Forms.Label lblDescActivityMessages;
        private System.Windows.Forms.Label lblHelpActivityMessages;
        private System.Windows.Forms.Label lblHelpConfiguration;
        /// <summary>
        /// The configuration control holds the live values that export, rules, logging and folder
        /// creation read, and it is the source for SaveConfigSettings.
        /// </summary>
        internal usrConfiguration usrConfiguration1;
        internal usrActivityMessages usrActivityMessages1;
        internal System.Windows.Forms.PictureBox PictureBox1;
        private System.Windows.Forms.Label lblWebServices;
        private System.Windows.Forms.Label lblHelpWebServices;
        private System.Windows.Forms.Label lblDescWebServices;
        internal usrZENRETORWebServices usrZENRETORWebServices1;
        internal System.Windows.Forms.RichTextBox RichTextBox;
        internal System.Windows.Forms.GroupBox ServiceControlGroupBox;
        internal System.Windows.Forms.Label StopServiceLabel;
        internal System.Windows.Forms.Label StartServiceLabel;
        internal System.Windows.Forms.ToolTip ToolTip;
        /// <summary>
        /// Automatic logout timer, enabled on each successful login and stopped by its own Tick.
        /// </summary>
        internal System.Windows.Forms.Timer loginTimer;

        /// <summary>
        /// Disposes the designer container, which owns the tooltip and the login timer, when called
        /// with disposing set.
        /// </summary>
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides creating the controls, this wires every UI and user-control event to the
        /// handlers above and sets the logout interval to 900000 ms (15 minutes). The user controls
        /// are placed small at the right edge here and are redocked and resized later by
        /// InitializeUserControls.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmContainer));
            this.pnlOptions = new System.Windows.Forms.Panel();
            this.ServiceControlGroupBox = new System.Windows.Forms.GroupBox();
            this.StopServiceLabel = new System.Windows.Forms.Label();
            this.StartServiceLabel = new System.Windows.Forms.Label();
            this.lblWebServices = new System.Windows.Forms.Label();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblHelp = new System.Windows.Forms.Label();
            this.lblConfiguration = new System.Windows.Forms.Label();
            this.lblActivityMessages = new System.Windows.Forms.Label();
            this.pnlDescription = new System.Windows.Forms.Panel();
            this.lblHelpWebServices = new System.Windows.Forms.Label();
            this.lblDescWebServices = new System.Windows.Forms.Label();
            this.lblHelpConfiguration = new System.Windows.Forms.Label();
            this.lblHelpActivityMessages = new System.Windows.Forms.Label();
            this.lblDescConfiguration = new System.Windows.Forms.Label();
            this.lblDescActivityMessages = new System.Windows.Forms.Label();
            this.RichTextBox = new System.Windows.Forms.RichTextBox();
            this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.loginTimer = new System.Windows.Forms.Timer(this.components);
            this.usrZENRETORWebServices1 = new usrZENRETORWebServices();
            this.usrActivityMessages1 = new usrActivityMessages();
            this.usrConfiguration1 = new usrConfiguration();
            // 
            // event wiring
            // 
            this.StopServiceLabel.MouseHover += SetTooltip;
            this.StopServiceLabel.MouseEnter += StopServiceLabel_MouseEnter;
            this.StopServiceLabel.MouseLeave += StopServiceLabel_MouseLeave;
            this.StopServiceLabel.Click += StopServiceLabel_Click;
            this.StartServiceLabel.MouseHover += SetTooltip;
            this.StartServiceLabel.MouseEnter += StartServiceLabel_MouseEnter;
            this.StartServiceLabel.MouseLeave += StartServiceLabel_MouseLeave;
            this.StartServiceLabel.Click += StartServiceLabel_Click;
            this.lblWebServices.MouseHover += SetTooltip;
            this.lblWebServices.MouseEnter += lblWebServices_MouseEnter;
            this.lblWebServices.MouseLeave += lblWebServices_MouseLeave;
            this.lblWebServices.Click += lblWebServices_Click;
            this.lblHelp.MouseHover += SetTooltip;
            this.lblHelp.MouseEnter += lblHelp_MouseEnter;
            this.lblHelp.MouseLeave += lblHelp_MouseLeave;
            this.lblHelp.Click += lblHelp_Click;
            this.lblConfiguration.MouseHover += SetTooltip;
            this.lblConfiguration.MouseEnter += lblConfiguration_MouseEnter;
            this.lblConfiguration.MouseLeave += lblConfiguration_MouseLeave;
            this.lblConfiguration.Click += lblConfiguration_Click;
            this.lblActivityMessages.MouseHover += SetTooltip;
            this.lblActivityMessages.MouseEnter += lblActivityMessages_MouseEnter;
            this.lblActivityMessages.MouseLeave += lblActivityMessages_MouseLeave;
            this.lblActivityMessages.Click += lblActivityMessages_Click;
            this.loginTimer.Tick += loginTimer_Tick;
            this.usrZENRETORWebServices1.WebServiceRequest += webServices_WebServiceRequest;
            this.usrZENRETORWebServices1.WebServiceResponse += webServices_WebServiceResponse;
            this.usrZENRETORWebServices1.WebServiceProgress += webServices_WebServiceProgress;
            this.usrZENRETORWebServices1.UploadSingleCase += webServices_UploadSingleCase;
            this.usrZENRETORWebServices1.ApplicationError += usrZENRETORWebServices1_ApplicationError;
            this.usrConfiguration1.ConfigurationSettingsChanged += usrConfiguration1_ConfigurationSettingsChanged;
            this.pnlOptions.SuspendLayout();
            this.ServiceControlGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.PictureBox1).BeginInit();
            this.pnlDescription.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlOptions
            // 
            this.pnlOptions.BackColor = System.Drawing.Color.FromArgb(171, 171, 252);
            this.pnlOptions.Controls.Add(this.ServiceControlGroupBox);
            this.pnlOptions.Controls.Add(this.lblWebServices);
            this.pnlOptions.Controls.Add(this.PictureBox1);
            this.pnlOptions.Controls.Add(this.lblHelp);
            this.pnlOptions.Controls.Add(this.lblConfiguration);
            this.pnlOptions.Controls.Add(this.lblActivityMessages);
            this.pnlOptions.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlOptions.Location = new System.Drawing.Point(0, 0);
            this.pnlOptions.Name = "pnlOptions";
            this.pnlOptions.Size = new System.Drawing.Size(222, 434);
            this.pnlOptions.TabIndex = 0;
            // 
            // ServiceControlGroupBox
            // 
            this.ServiceControlGroupBox.Controls.Add(this.StopServiceLabel);
            this.ServiceControlGroupBox.Controls.Add(this.StartServiceLabel);
            this.ServiceControlGroupBox.Location = new System.Drawing.Point(12, 12);
            this.ServiceControlGroupBox.Name = "ServiceControlGroupBox";
            this.ServiceControlGroupBox.Size = new System.Drawing.Size(182, 39);
            this.ServiceControlGroupBox.TabIndex = 6;
            this.ServiceControlGroupBox.TabStop = false;
            // 
            // StopServiceLabel
            // 
            this.StopServiceLabel.BackColor = System.Drawing.Color.Transparent;
            this.StopServiceLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.StopServiceLabel.Enabled = false;
            this.StopServiceLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.StopServiceLabel.ForeColor = System.Drawing.Color.Blue;
            this.StopServiceLabel.Location = new System.Drawing.Point(95, 17);
            this.StopServiceLabel.Name = "StopServiceLabel";
            this.StopServiceLabel.Size = new System.Drawing.Size(80, 18);
            this.StopServiceLabel.TabIndex = 1;
            this.StopServiceLabel.Tag = "Click here to stop processing";
            this.StopServiceLabel.Text = "Stop Service";
            // 
            // StartServiceLabel
            // 
            this.StartServiceLabel.BackColor = System.Drawing.Color.Transparent;
            this.StartServiceLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.StartServiceLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.StartServiceLabel.ForeColor = System.Drawing.Color.Blue;
            this.StartServiceLabel.Location = new System.Drawing.Point(6, 17);
            this.StartServiceLabel.Name = "StartServiceLabel";
            this.StartServiceLabel.Size = new System.Drawing.Size(83, 18);
            this.StartServiceLabel.TabIndex = 0;
            this.StartServiceLabel.Tag = "Click here to start processing";
            this.StartServiceLabel.Text = "Start Service";
            // 
            // lblWebServices
            // 
            this.lblWebServices.BackColor = System.Drawing.Color.Transparent;
            this.lblWebServices.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblWebServices.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.lblWebServices.ForeColor = System.Drawing.Color.Blue;
            this.lblWebServices.Location = new System.Drawing.Point(24, 127);
            this.lblWebServices.Name = "lblWebServices";
            this.lblWebServices.Size = new System.Drawing.Size(120, 18);
            this.lblWebServices.TabIndex = 5;
            this.lblWebServices.Tag = "Click here to display the Web Services window";
            this.lblWebServices.Text = "Web Services";
            // 
            // PictureBox1
            // 
            this.PictureBox1.Image = My.Resources.Resources.globeGIFanime;
            this.PictureBox1.Location = new System.Drawing.Point(3, 176);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(216, 49);
            this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureBox1.TabIndex = 4;
            this.PictureBox1.TabStop = false;
            // 
            // lblHelp
            // 
            this.lblHelp.BackColor = System.Drawing.Color.Transparent;
            this.lblHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblHelp.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.lblHelp.ForeColor = System.Drawing.Color.Blue;
            this.lblHelp.Location = new System.Drawing.Point(24, 155);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(120, 18);
            this.lblHelp.TabIndex = 2;
            this.lblHelp.Tag = "Click here for general help";
            this.lblHelp.Text = "Help";
            // 
            // lblConfiguration
            // 
            this.lblConfiguration.BackColor = System.Drawing.Color.Transparent;
            this.lblConfiguration.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConfiguration.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.lblConfiguration.ForeColor = System.Drawing.Color.Blue;
            this.lblConfiguration.Location = new System.Drawing.Point(24, 99);
            this.lblConfiguration.Name = "lblConfiguration";
            this.lblConfiguration.Size = new System.Drawing.Size(120, 18);
            this.lblConfiguration.TabIndex = 1;
            this.lblConfiguration.Tag = "Click here to display the Configuration window";
            this.lblConfiguration.Text = "Configuration";
            // 
            // lblActivityMessages
            // 
            this.lblActivityMessages.BackColor = System.Drawing.Color.Transparent;
            this.lblActivityMessages.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblActivityMessages.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            this.lblActivityMessages.ForeColor = System.Drawing.Color.Blue;
            this.lblActivityMessages.Location = new System.Drawing.Point(24, 71);
            this.lblActivityMessages.Name = "lblActivityMessages";
            this.lblActivityMessages.Size = new System.Drawing.Size(120, 18);
            this.lblActivityMessages.TabIndex = 0;
            this.lblActivityMessages.Tag = "Click here to display the Activity Messages window";
            this.lblActivityMessages.Text = "Activity Messages";
            // 
            // pnlDescription
            // 
            this.pnlDescription.Controls.Add(this.lblHelpWebServices);
            this.pnlDescription.Controls.Add(this.lblDescWebServices);
            this.pnlDescription.Controls.Add(this.lblHelpConfiguration);
            this.pnlDescription.Controls.Add(this.lblHelpActivityMessages);
            this.pnlDescription.Controls.Add(this.lblDescConfiguration);
            this.pnlDescription.Controls.Add(this.lblDescActivityMessages);
            this.pnlDescription.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlDescription.Location = new System.Drawing.Point(222, 0);
            this.pnlDescription.Name = "pnlDescription";
            this.pnlDescription.Padding = new System.Windows.Forms.Padding(3);
            this.pnlDescription.Size = new System.Drawing.Size(387, 434);
            this.pnlDescription.TabIndex = 1;
            // 
            // lblHelpWebServices
            // 
            this.lblHelpWebServices.Location = new System.Drawing.Point(21, 155);
            this.lblHelpWebServices.Name = "lblHelpWebServices";
            this.lblHelpWebServices.Size = new System.Drawing.Size(363, 29);
            this.lblHelpWebServices.TabIndex = 7;
            this.lblHelpWebServices.Text = "Displays the ZENRETOR Web Services window.";
            // 
            // lblDescWebServices
            // 
            this.lblDescWebServices.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDescWebServices.Location = new System.Drawing.Point(21, 135);
            this.lblDescWebServices.Name = "lblDescWebServices";
            this.lblDescWebServices.Size = new System.Drawing.Size(363, 18);
            this.lblDescWebServices.TabIndex = 6;
            this.lblDescWebServices.Text = "Web Services";
            // 
            // lblHelpConfiguration
            // 
            this.lblHelpConfiguration.Location = new System.Drawing.Point(21, 92);
            this.lblHelpConfiguration.Name = "lblHelpConfiguration";
            this.lblHelpConfiguration.Size = new System.Drawing.Size(363, 29);
            this.lblHelpConfiguration.TabIndex = 3;
            this.lblHelpConfiguration.Text = "Displays the Configuration window and allows a user to edit the application's configuration settings.";
            // 
            // lblHelpActivityMessages
            // 
            this.lblHelpActivityMessages.Location = new System.Drawing.Point(21, 43);
            this.lblHelpActivityMessages.Name = "lblHelpActivityMessages";
            this.lblHelpActivityMessages.Size = new System.Drawing.Size(363, 20);
            this.lblHelpActivityMessages.TabIndex = 2;
            this.lblHelpActivityMessages.Text = "Displays the Activity Messages window.";
            // 
            // lblDescConfiguration
            // 
            this.lblDescConfiguration.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDescConfiguration.Location = new System.Drawing.Point(21, 71);
            this.lblDescConfiguration.Name = "lblDescConfiguration";
            this.lblDescConfiguration.Size = new System.Drawing.Size(363, 18);
            this.lblDescConfiguration.TabIndex = 1;
            this.lblDescConfiguration.Text = "Configuration";
            // 
            // lblDescActivityMessages
            // 
            this.lblDescActivityMessages.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDescActivityMessages.Location = new System.Drawing.Point(21, 22);
            this.lblDescActivityMessages.Name = "lblDescActivityMessages";
            this.lblDescActivityMessages.Size = new System.Drawing.Size(363, 18);
            this.lblDescActivityMessages.TabIndex = 0;
            this.lblDescActivityMessages.Text = "Activity Messages";
            // 
            // RichTextBox
            // 
            this.RichTextBox.Location = new System.Drawing.Point(618, 406);
            this.RichTextBox.Name = "RichTextBox";
            this.RichTextBox.Size = new System.Drawing.Size(100, 16);
            this.RichTextBox.TabIndex = 5;
            this.RichTextBox.Text = "";
            this.RichTextBox.Visible = false;
            // 
            // loginTimer
            // 
            this.loginTimer.Interval = 900000;
            // 
            // usrZENRETORWebServices1
            // 
            this.usrZENRETORWebServices1.BackColor = System.Drawing.Color.White;
            this.usrZENRETORWebServices1.DeleteFiles = false;
            this.usrZENRETORWebServices1.Location = new System.Drawing.Point(617, 81);
            this.usrZENRETORWebServices1.Margin = new System.Windows.Forms.Padding(0);
            this.usrZENRETORWebServices1.Name = "usrZENRETORWebServices1";
            this.usrZENRETORWebServices1.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.usrZENRETORWebServices1.ServiceURL = "";
            this.usrZENRETORWebServices1.Size = new System.Drawing.Size(119, 64);
            this.usrZENRETORWebServices1.TabIndex = 4;
            this.usrZENRETORWebServices1.TestMode = false;
            // 
            // usrActivityMessages1
            // 
            this.usrActivityMessages1.BackColor = System.Drawing.Color.White;
            this.usrActivityMessages1.Location = new System.Drawing.Point(618, 47);
            this.usrActivityMessages1.Name = "usrActivityMessages1";
            this.usrActivityMessages1.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.usrActivityMessages1.Size = new System.Drawing.Size(118, 31);
            this.usrActivityMessages1.TabIndex = 3;
            // 
            // usrConfiguration1
            // 
            this.usrConfiguration1.ActivityMessagesOnOff = false;
            this.usrConfiguration1.BackColor = System.Drawing.Color.White;
            this.usrConfiguration1.DeleteFilesOnOff = false;
            this.usrConfiguration1.DestinationPath = "\\";
            this.usrConfiguration1.DurationDays = 0;
            this.usrConfiguration1.EndTime = "11:59 PM";
            this.usrConfiguration1.ExportPath = "\\";
            this.usrConfiguration1.ZALVEROGenericSourcePath = "\\";
            this.usrConfiguration1.IPAddress = "";
            this.usrConfiguration1.Location = new System.Drawing.Point(617, 12);
            this.usrConfiguration1.LogToFileOnOff = false;
            this.usrConfiguration1.Margin = new System.Windows.Forms.Padding(0);
            this.usrConfiguration1.Name = "usrConfiguration1";
            this.usrConfiguration1.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.usrConfiguration1.PollingInterval = 0;
            this.usrConfiguration1.RMSVendorID = "";
            this.usrConfiguration1.Size = new System.Drawing.Size(120, 33);
            this.usrConfiguration1.StartTime = "12:00 AM";
            this.usrConfiguration1.SubmissionByApproval = false;
            this.usrConfiguration1.SubmissionByTimePeriod = false;
            this.usrConfiguration1.TabIndex = 2;
            this.usrConfiguration1.WebServiceURL = "";
            // 
            // frmContainer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(805, 434);
            this.Controls.Add(this.RichTextBox);
            this.Controls.Add(this.usrZENRETORWebServices1);
            this.Controls.Add(this.usrActivityMessages1);
            this.Controls.Add(this.usrConfiguration1);
            this.Controls.Add(this.pnlDescription);
            this.Controls.Add(this.pnlOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmContainer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ZENRETOR Data Share";
            this.pnlOptions.ResumeLayout(false);
            this.ServiceControlGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.PictureBox1).EndInit();
            this.pnlDescription.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
