/*
 * Windows Forms main window and entry point of the interface host. Main allows one copy of the
 * program per executable path, then runs this form. The constructor picks a full setup or an empty
 * setup, depending on whether the startup path file exists. The full setup builds the event board
 * and the utilities, runs the update-flag and certificate checks, adds the trace view, the
 * presenter and the tab views, and then starts the status poller. The Start and Stop buttons drive
 * the switch connection view and the poller, while messages from the event board re-enable the
 * buttons and update the title on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.ZalveroLogin.Login;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.EventArgs;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.Host;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Presenters.Host;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Services.Host;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.Host.Interfaces;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.ZALVERO;
using QuaveVik.Zalvero.FieldOps.Melvato.Helpers;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.CommonUtils.HOST;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.TraceListener.MVP.VIEWS;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.Host
{
    public partial class HostView : System.Windows.Forms.Form, IHostView, IEventBoardSubscriber
    {
        #region >>>>>>>>>>>>>>>>>>>>PRIVATE FIELDS
        private TraceSettingsView _traceSettingsView;
        private HostPresenter _presenter;
        private SwitchConnectionView _switchConnectionView;
        private FieldOpsConnectorConfigView _fieldOpsConnectorConfigView;
        private FieldOpsAgencyConfigView _fieldOpsAgencyConfigView;
        private SupportedAgenciesView _supportedAgenciesView;
        private TestMelvatoView _testMelvatoView;
        /// <summary>
        /// Set only from TraceOnEventArgs posted on the event board.
        /// </summary>
        private bool _traceOn = false;
        /// <summary>
        /// True between a settings change and a successful presenter Save; read through IsDirty.
        /// </summary>
        private bool _isDirty = false;
        /// <summary>
        /// While true, the control change handlers return at once, so values loaded into the
        /// controls during setup do not trigger Save or path updates.
        /// </summary>
        private bool _suppressEvents = false;
        /// <summary>
        /// Set true only by a logon whose security record allows server settings; together with
        /// _lastLogon it lets LogonSucceeded skip the prompt for 30 minutes.
        /// </summary>
        private bool _canSave = false;
        /// <summary>
        /// Starts at DateTime.MinValue, so the first check in LogonSucceeded always sees far more
        /// than 30 minutes.
        /// </summary>
        private DateTime _lastLogon;
        /// <summary>
        /// Wildcard file pattern searched under _watcherPath; if a match is found,
        /// SetupHostPresenterFull exits the process.
        /// </summary>
        private const string _zalveroFlagFile = "Zalvero*.flg";
        /// <summary>
        /// True only after the tray Restore item shows the window; minimizing clears it, and the
        /// tray double-click shows the window only while it is false.
        /// </summary>
        private bool _genericStateHostIsShown = false;
        private bool _clientConnected = false;
        private List<Assembly> _stateAssemblyList;
        private List<Type> _availableStateProtocols;
        /// <summary>
        /// Static and created only by SetupHostPresenterFull; it stays null in the empty setup, so
        /// every trace post checks it first.
        /// </summary>
        private static EventBoard _eventBoard = null;
        /// <summary>
        /// Stays null in the empty setup, which makes LogonSucceeded refuse access to the utilities
        /// tab.
        /// </summary>
        private static Utils _utils = null;
        private static SoftwareUpdater _softwareUpdater = null;
        /// <summary>
        /// Filled from _utils.QuasaLin.Disk(15); used for the flag-file check and for the
        /// drive-letter warning.
        /// </summary>
        private static string _watcherPath = string.Empty;
        private StartupPathHelper _startupPathHelper;
        /// <summary>
        /// Null in the empty setup, so every status update checks it first.
        /// </summary>
        private InterfacePoller _interfacePoller;
        #endregion

        #region >>>>>>>>>>>>>>>>>>>>>>PUBLIC FIELDS & PROPERTIES
        public string Tracing
        {
            // Maps the checkbox to "Y" or "N"; there is no third value.
            get
            {
                string tracing = string.Empty;
                if(checkBoxHostTracing.Checked)
                {
                    tracing = "Y";
                }
                else
                {
                    tracing = "N";
                }

                return tracing;
            }
            set
            {
                bool tracing = false;
                // Only "Y" checks the box; "N" and any other value, such as "", uncheck it.
                switch (value)
                {
                    case "Y":
                        {
                            tracing = true;
                            break;
                        }
                    case "N":
                        {
                            tracing = false;
                            break;
                        }
                }

                // Unless _suppressEvents is set, this raises CheckedChanged, which calls the
                // presenter's Save.
                checkBoxHostTracing.Checked = tracing;
            }
        }
        public string AutoStart
        {
            // Maps the checkbox to "Y" or "N"; the constructor starts the interface only when this
            // reads "Y".
            get
            {
                string autoStart = string.Empty;
                if (checkBoxHostAutoStart.Checked)
                {
                    autoStart = "Y";
                }
                else
                {
                    autoStart = "N";
                }

                return autoStart;
            }
            set
            {
                bool autoStart = false;
                // Only "Y" checks the box; any other value unchecks it.
                switch (value)
                {
                    case "Y":
                        {
                            autoStart = true;
                            break;
                        }
                    case "N":
                        {
                            autoStart = false;
                            break;
                        }
                }

                checkBoxHostAutoStart.Checked = autoStart;
            }
        }
        public string InterfaceStatus
        {
            set
            {
                // label1 is the status text to the right of the "Interface Status >>>" caption.
                label1.Text = value;
            }
            get
            {
                return label1.Text;
            }
        }
        public string MpsPath
        {
            set
            {
                // The value is trimmed before display, so " C:\x " is stored as "C:\x". A null
                // value makes Trim throw.
                textBoxMPSPath.Text = value.Trim();
            }
            get
            {
                return textBoxMPSPath.Text;
            }
        }
        public bool IsDirty
        {
            get { return _isDirty; }
        }
        #endregion

        #region >>>>>>>>>>>>>>>>>>>>>>>>>>CONTROL EVENT PROCEDURES

        /// <summary>
        /// Disables both buttons first; the Stop button comes back only through
        /// OnFieldOpsInterfaceStarted, and the Start button through OnFieldOpsInterfaceStopped. If
        /// the switch connection view was never built, as in the empty setup, only the status text
        /// changes.
        /// </summary>
        private void DoStartup()
        {
            if (buttonHostStartInterface.Enabled)
            {
                buttonHostStartInterface.Enabled = false;
            }

            if (buttonHostStopInterface.Enabled)
            {
                buttonHostStopInterface.Enabled = false;
            }

            _presenter.OnInterfaceStatusChanged("Starting.....");

            if (_switchConnectionView != null)
            {
                // The boolean from the switch view is treated as "connected", and the poller
                // reports active or down to match.
                _clientConnected = _switchConnectionView.DoStartup();

                if (_clientConnected)
                {
                    if (_interfacePoller != null)
                    _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enISActive);
                }
                else
                {
                    if (_interfacePoller != null)
                    _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enDown);
                }
            }
        }

        /// <summary>
        /// Same button handling as DoStartup; a later HostInterfaceStopped event re-enables the
        /// Start button.
        /// </summary>
        private void DoShutdown()
        {
            if (buttonHostStartInterface.Enabled)
            {
                buttonHostStartInterface.Enabled = false;
            }

            if (buttonHostStopInterface.Enabled)
            {
                buttonHostStopInterface.Enabled = false;
            }

            _presenter.OnInterfaceStatusChanged("Stopping....");

            if (_switchConnectionView != null)
            {
                // Here true from the switch view means the shutdown worked, so it is inverted:
                // true becomes _clientConnected = false and the poller reports down.
                _clientConnected = !_switchConnectionView.DoShutdown();

                if (!_clientConnected)
                {
                    if (_interfacePoller != null)
                    _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enDown);
                }
                else
                {
                    if (_interfacePoller != null)
                    _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enISActive);
                }
            }
        }

        /// <summary>
        /// Marks the settings dirty and saves at once; the flag is cleared only when Save reports
        /// success, so IsDirty stays true after a failed save.
        /// </summary>
        private void checkBoxHostTracing_CheckedChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) return;

            _isDirty = true;
            if (this._presenter.Save())
            {
                _isDirty = false;
            }
        }

        private void checkBoxHostAutoStart_CheckedChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) return;

            _isDirty = true;
            if (this._presenter.Save())
            {
                _isDirty = false;
            }
        }

        /// <summary>
        /// Same suppress-check and save pattern as the tracing checkbox.
        /// </summary>
        private void comboBoxClientType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) return;

            _isDirty = true;
            if (this._presenter.Save())
            {
                _isDirty = false;
            }
        }

        private void comboBoxClientFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) return;

            _isDirty = true;
            if (this._presenter.Save())
            {
                _isDirty = false;
            }
        }

        private void comboBoxClientVersion_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) return;

            _isDirty = true;
            if (this._presenter.Save())
            {
                _isDirty = false;
            }
        }

        private void comboBoxStateProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) return;

            _isDirty = true;
            if (this._presenter.Save())
            {
                _isDirty = false;
            }
        }

        private void comboBoxStateVersion_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) return;

            _isDirty = true;
            if (this._presenter.Save())
            {
                _isDirty = false;
            }
        }

        private void buttonHostStartInterface_Click(object sender, EventArgs e)
        {
            DoStartup();
        }

        private void buttonHostStopInterface_Click(object sender, EventArgs e)
        {
            DoShutdown();
        }

        private void buttonRequestReports_Click(object sender, EventArgs e)
        {
        }

        private void buttonStateResponseReports_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fires on every keystroke and on programmatic changes, so the presenter receives each
        /// partial path unless events are suppressed.
        /// </summary>
        private void textBoxMPSPath_TextChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) return;

            _presenter.OnMpsPathChanged(textBoxMPSPath.Text);
        }

        /// <summary>
        /// Writing the chosen folder into the text box raises TextChanged, which forwards it to the
        /// presenter; Cancel leaves the path unchanged.
        /// </summary>
        private void buttonMpsPathBrowse_Click(object sender, EventArgs e)
        {
            if(folderBrowserDialogMpsPath.ShowDialog() == DialogResult.OK)
            {
                textBoxMPSPath.Text = folderBrowserDialogMpsPath.SelectedPath;
            }
        }
        #endregion


        #region >>>>>>>>>>>>>>>>>>>>>>>>>>MAIN BODY
        /// <summary>
        /// Used by AppIsAlreadyRunning to bring the window of an already running copy to the front.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern IntPtr SetForegroundWindow(IntPtr hWnd);

        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
        }

        [STAThread]
		private static void Main()
		{
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            // Both exception handlers are attached before the instance check; a second copy exits
            // with code 0 before any form is built.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException); if (AppIsAlreadyRunning())
            {
                Environment.Exit(0);
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new HostView());
        }

        /// <summary>
        /// A copy counts as already running only if it has a different process ID and the same
        /// executable path, compared in lower case; the same program run from another folder is not
        /// treated as a duplicate.
        /// </summary>
        private static bool AppIsAlreadyRunning()
        {
            Process currentProcess;
            Process[] runningProcesses;

            currentProcess = Process.GetCurrentProcess();
            runningProcesses = Process.GetProcessesByName(currentProcess.ProcessName);

            foreach (Process prc in runningProcesses)
            {
                if ((prc.Id != currentProcess.Id) && (prc.MainModule.FileName.ToLower().Equals(currentProcess.MainModule.FileName.ToLower())))
                {
                    SetForegroundWindow(prc.MainWindowHandle);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Subscribed in SetupHostPresenterFull; when the updater reports an update, the process
        /// ends with code 0 without closing the form.
        /// </summary>
        protected static void OnSoftwareUpdateAvailable(SoftwareUpdater.SoftwareUpdateAvailableEventArgs e)
        {
            if(e.IsSoftwareUpdate)
            {
                Environment.Exit(0);
            }
        }

        #region >>>>>>>>>>>>>>>>>>>>>>>>>>CONSTRUCTOR & OVERRIDES

        /// <summary>
        /// Attaches the Close and Restore menu to the tray icon and shows it with the window title
        /// as its tooltip.
        /// </summary>
        private void UseNotify()
        {
            notifyIcon.ContextMenuStrip = this.contextMenuStrip;
            notifyIcon.Text = "ZALVERO Field Ops Interface";
            notifyIcon.Visible = true;
        }

        /// <summary>
        /// The tray icon is disposed before exit so it does not stay in the notification area.
        /// </summary>
        protected void OnCloseClick(object sender, EventArgs e)
        {
            notifyIcon.Dispose();
            Environment.Exit(0);
        }

        /// <summary>
        /// Acts only when the window is minimized; it also records that Restore showed the window.
        /// </summary>
        protected void OnRestoreClick(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                _genericStateHostIsShown = true;
                this.Show();
                this.WindowState = FormWindowState.Normal;
            }
        }

        protected void OnNotifyDoubleClick(object sender, EventArgs e)
        {
            if(!_genericStateHostIsShown)
            {
                this.Show();
                this.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// The tray handlers are wired here rather than in the designer; after that, the form asks
        /// to be hidden, leaving the tray icon as the way back.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            //set notify icon events here
            base.OnLoad(e);
            closeMenuItem.Click += new System.EventHandler(OnCloseClick);
            restoreMenuItem.Click += new System.EventHandler(OnRestoreClick);
            notifyIcon.DoubleClick += new System.EventHandler(OnNotifyDoubleClick);

            UseNotify();
            this.Hide();
        }
        
        /// <summary>
        /// Minimizing hides the window entirely and clears the shown flag, so that a tray
        /// double-click can show it again.
        /// </summary>
        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            if (FormWindowState.Minimized == WindowState)
            {
                _genericStateHostIsShown = false;
                Hide();
            }
        }

        /// <summary>
        /// Reports a shutdown status before closing; OnClosed reports the same status again.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (_interfacePoller != null)
            _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enISShutdown);

            base.OnClosing(e);
        }

        protected override void OnClosed(System.EventArgs e)
        {
            try
            {
                // Errors while disposing the wrapper are swallowed, so the status update and the
                // icon disposal below still run.
                CadXBusWrapper.Dispose();
            }
            catch
            {
            }

            if (_interfacePoller != null)
            _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enISShutdown);

            base.OnClosed(e);
            notifyIcon.Dispose();
        }

        /// <summary>
        /// Builds the form and chooses the setup path. The settings count as existing only if the
        /// chosen setup returned true, and the interface starts on its own only then and only when
        /// AutoStart reads "Y".
        /// </summary>
        public HostView()
        {
            bool interfaceSettingsExist = false;
            InitializeComponent();

            // The designer wires this same handler to the inner utilities tab control; here it is
            // also wired to the outer switch tab control.
            tabControlPerformSwitch.SelectedIndexChanged += new EventHandler(this.OnTabControlPerformSwitch_SelectedIndexChanged);

            tabPagePerformSwitch.Text = string.Format("{0} Switch", "ZALVERO");
            this.Text = string.Format("{0} Field Ops Interface", "ZALVERO");

            _startupPathHelper = new StartupPathHelper();
            // Without the startup path file, the empty setup runs, and it disables the start/stop
            // and reports group boxes.
            if (_startupPathHelper.StartUpPathFileExists())
            {
                interfaceSettingsExist = SetupHostPresenterFull();
            }
            else
            {
                interfaceSettingsExist = SetupHostPresenterEmpty();
            }

            if (interfaceSettingsExist && AutoStart == "Y")
            {
                DoStartup();
            }
        }
        #endregion

        #endregion

        #region >>>>>>>>>>>>>>>>>>>>>>>>>>TAB STOP EVENT PROCEDURES
        /// <summary>
        /// Runs for either tab control. When the inner utilities tabs change page, the outer
        /// control is still on the utilities page, so the logon check runs again; within the
        /// 30-minute window it answers without a prompt.
        /// </summary>
        private void OnTabControlPerformSwitch_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControlPerformSwitch.SelectedTab.Name.ToString() == "tabPagePerformConfig")
            {
                //Ask the user to logon.
                if ( ! LogonSucceeded()  )
                {
                    //redirect the user back to the connection tab since they could not logon.
                    tabControlPerformSwitch.SelectedTab = tabPageMsgSwitchConnection;
                }
            }
        }

        /// <summary>
        /// Returns false at once in the empty setup, because no utilities exist. Otherwise it
        /// reuses a previous success: a logon 20 minutes ago with _canSave true returns true
        /// without a prompt, while after 31 minutes, or after a refused logon, the dialog shows
        /// again.
        /// </summary>
        private bool LogonSucceeded() {
            bool loginSucceed = false;

            if (_utils == null)
            {
                return false;
            }

            TimeSpan t = DateTime.Now - _lastLogon;
            if ((t.TotalMinutes > 30) || (!_canSave))
            {
                // Access is withdrawn before the prompt, so a cancelled or refused logon leaves
                // the utilities locked.
                _canSave = false;

                string agencyID = string.Empty;
                Login login = new Login(_utils.QuasaLin.Disk(2), false);
                if (login.DisplayLogon())
                {
                    agencyID = login.PersonnelID;

                    UserSecurityRights usr = new UserSecurityRights(_utils.QuasaLin);
                    if (usr.LoadSecurity(login.PersonnelID, false, ""))
                    {
                        if (usr.SecMobile != null)
                        {
                            // Access needs the mobile server-settings right to be "Y" or "1"; a
                            // missing SecMobile record or any other value leaves loginSucceed
                            // false.
                            if ((usr.SecMobile.ServerSettings == "Y") || (usr.SecMobile.ServerSettings == "1"))
                            {
                                loginSucceed = true;
                                _canSave = true;
                                _lastLogon = DateTime.Now;
                            } else
                            {
                                MessageBox.Show("You do not have sufficient rights to save Settings.", "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }

                    // A non-empty error message from the logon is shown even after a successful
                    // logon.
                    if (login.ErrorMessage != string.Empty)
                    {
                        MessageBox.Show("Logon Warning- " + login.ErrorMessage, "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show("Unsuccessful Logon - " + login.ErrorMessage, "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // The logon object is disposed on every branch that prompted.
                login.Dispose();
            }
            else
            {
                loginSucceed = _canSave;
            }

            return loginSucceed;
        }
        #endregion

        #region >>>>>>>>>>>>>>>>>>>>>>>>>>EVENT BOARD EVENT PROCEDURES
        /// <summary>
        /// Dispatches by event type in a fixed order; the first match wins, and types not listed
        /// are ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if(e is TraceOnEventArgs)
            {
                OnTraceOn(sender, e as TraceOnEventArgs);
            }
            else if(e is ZalveroSwitchShutdownMessageEventArgs)
            {
                OnZalveroSwitchShutdownMessage(sender, e as ZalveroSwitchShutdownMessageEventArgs);
            }
            else if (e is QuaveVik.Zalvero.State.Generic.WeakEvents.Events.HostInterfaceStartedEventArgs)
            {
                OnFieldOpsInterfaceStarted(sender, e as QuaveVik.Zalvero.State.Generic.WeakEvents.Events.HostInterfaceStartedEventArgs);
            }
            else if (e is QuaveVik.Zalvero.State.Generic.WeakEvents.Events.HostInterfaceStoppedEventArgs)
            {
                OnFieldOpsInterfaceStopped(sender, e as QuaveVik.Zalvero.State.Generic.WeakEvents.Events.HostInterfaceStoppedEventArgs);
            }
            else if (e is QuaveVik.Zalvero.State.Generic.WeakEvents.Events.HostStatusEventArgs)
            {
                OnFieldOpsStatus(sender, e as QuaveVik.Zalvero.State.Generic.WeakEvents.Events.HostStatusEventArgs);
            }
        }

        /// <summary>
        /// Board events may arrive off the UI thread, so each control update is marshalled with
        /// Invoke when required. Only the Stop button is re-enabled; Start stays disabled from
        /// DoStartup.
        /// </summary>
        protected void OnFieldOpsInterfaceStarted(object sender, QuaveVik.Zalvero.State.Generic.WeakEvents.Events.HostInterfaceStartedEventArgs e)
        {
            if (e.HostStarted)
            {
                if (!this.buttonHostStopInterface.Enabled)
                {
                    if (buttonHostStopInterface.InvokeRequired)
                    {
                        buttonHostStopInterface.Invoke(new MethodInvoker(delegate ()
                        {
                            buttonHostStopInterface.Enabled = true;
                        }));
                    }
                    else
                    {
                        buttonHostStopInterface.Enabled = true;
                    }
                }

                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        this.Text = "ZALVERO Field Ops Interface >>> Started";
                    }));
                }
                else
                {
                    this.Text = "ZALVERO Field Ops Interface >>> Started";
                }

                // label1 is only used to test the thread; the presenter call inside sets the
                // status text.
                if (label1.InvokeRequired)
                {
                    label1.Invoke(new MethodInvoker(delegate ()
                    {
                        _presenter.OnInterfaceStatusChanged("Started");
                    }));
                }
                else
                {
                    _presenter.OnInterfaceStatusChanged("Started");
                }
            }
        }

        /// <summary>
        /// Mirror of the started handler: it re-enables only the Start button, marks the title as
        /// stopped and sets the status to "Stopped", marshalled to the UI thread when needed.
        /// </summary>
        protected void OnFieldOpsInterfaceStopped(object sender, QuaveVik.Zalvero.State.Generic.WeakEvents.Events.HostInterfaceStoppedEventArgs e)
        {
            if (e.HostStopped)
            {
                if (!buttonHostStartInterface.Enabled)
                {
                    if (buttonHostStartInterface.InvokeRequired)
                    {
                        buttonHostStartInterface.Invoke(new MethodInvoker(delegate ()
                        {
                            buttonHostStartInterface.Enabled = true;
                        }));
                    }
                    else
                    {
                        buttonHostStartInterface.Enabled = true;
                    }
                }

                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        this.Text = "ZALVERO Field Ops Interface >>> Stopped";
                    }));
                }
                else
                {
                    this.Text = "ZALVERO Field Ops Interface >>> Stopped";
                }

                if (label1.InvokeRequired)
                {
                    label1.Invoke(new MethodInvoker(delegate ()
                    {
                        _presenter.OnInterfaceStatusChanged("Stopped");
                    }));
                }
                else
                {
                    _presenter.OnInterfaceStatusChanged("Stopped");
                }
            }
        }

        protected void OnFieldOpsStatus(object sender, QuaveVik.Zalvero.State.Generic.WeakEvents.Events.HostStatusEventArgs e)
        {
            // An empty or null message leaves the title unchanged.
            if (!string.IsNullOrEmpty(e.HostStatusMessage))
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        this.Text = "ZALVERO Field Ops Interface >>> " + e.HostStatusMessage;
                    }));
                }
                else
                {
                    this.Text = "ZALVERO Field Ops Interface >>> " + e.HostStatusMessage;
                }
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// The process ends here directly, without the form's closing overrides running, so the
        /// shutdown status is reported to the poller first.
        /// </summary>
        protected void OnZalveroSwitchShutdownMessage(object sender, ZalveroSwitchShutdownMessageEventArgs e)
        {
            if (e.Shutdown)
            {
                if (_interfacePoller != null)
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enISShutdown);

                Environment.Exit(0);
            }
        }
        #endregion

        #region >>>>>>>>>>>>>>>>>>>>>>>>>>PRIVATE METHODS

        /// <summary>
        /// Builds the trace view, the presenter and the tab views in that order, and stops at the
        /// first step that fails.
        /// </summary>
        private bool InitializeApplication()
        {
            if (!SetupTraceSettingsView())
            {
                return false;
            }

            if (!SetupHostPresenter())
            {
                return false;
            }

            if (!SetupViews())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Needs _utils to be set, so it is reached only from the full setup; on failure it traces
        /// the exception, shows it and returns false.
        /// </summary>
        private bool SetupTraceSettingsView()
        {
            bool settingsViewOK = true;

            try
            {
                _traceSettingsView = new TraceSettingsView(_eventBoard,
                                                  "MobDInt", _utils.QuasaLin);

                this._traceSettingsView.BackColor = System.Drawing.Color.White;
                this._traceSettingsView.Dock = System.Windows.Forms.DockStyle.Fill;
                this._traceSettingsView.Location = new System.Drawing.Point(3, 3);
                this._traceSettingsView.Name = "TraceSettingsView";
                this._traceSettingsView.TabIndex = 0;
                this.tabPageTracing.Controls.Add(this._traceSettingsView);
            }
            catch (System.Exception exc)
            {
                if(_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostView","SetupTraceSettingsView - Exception", exc.ToString(), TraceLevel.Error));
                }

                settingsViewOK = false;
                System.Windows.Forms.MessageBox.Show("An error occured while trying to SetUpTraceSettingsView-" + exc.ToString(), "ZALVERO Field Ops Interface", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }

            return settingsViewOK;
        }


        private bool LoadComboBoxes()
        {
            return true;
        }

        /// <summary>
        /// Fills _availableStateProtocols with types that derive from baseType, taking them from
        /// the assembly whose manifest module has the given file name when that assembly is loaded.
        /// </summary>
        public void SetupStateDefinedClasses(Type baseType)
        {
            _stateAssemblyList = AppDomain.CurrentDomain.GetAssemblies().ToList();
            _stateAssemblyList.ForEach(a => _availableStateProtocols = a.GetTypes()
                                                             .Where(type => type.IsSubclassOf(baseType))
                                                             .ToList());
            foreach (Assembly assembly in _stateAssemblyList)
            {
                if (assembly.ManifestModule.Name == "QuaveVik.Zalvero.State.Generic.StatesLibrary.dll")
                {
                    _availableStateProtocols = assembly.GetTypes()
                                                             .Where(type => type.IsSubclassOf(baseType))
                                                             .ToList();
                }
            }
        }

        private bool SetupHostPresenter()
        {
            bool presenterOK = true;

            try
            {
                if (_presenter != null)
                {
                    _presenter = null;
                }

                // The full presenter receives the utilities and the event board;
                // SetupHostPresenterEmpty uses the two-argument form without them.
                _presenter = new HostPresenter(this, new HostModel(), new HostService(_utils, _eventBoard), _utils, _eventBoard);
                _presenter.Initialize();
            }
            catch (System.Exception exc)
            {
                if(_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostView","SetupHostPresenter - Exception", exc.ToString(), TraceLevel.Error));
                }

                presenterOK = false;
                System.Windows.Forms.MessageBox.Show("An error occured while trying to SetUpHostPresenter-" + exc.ToString(), "ZALVERO Field Ops Interface", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }

            return presenterOK;
        }

        /// <summary>
        /// Used when no startup path file exists. It builds a presenter without utilities or an
        /// event board, suppressing change events while it initializes, and disables start/stop and
        /// reports. Because _eventBoard is null here, a failure is returned as false with no trace
        /// and no message.
        /// </summary>
        private bool SetupHostPresenterEmpty()
        {
            bool presenterOK = true;

            try
            {
                _suppressEvents = true;
                _presenter = new HostPresenter(this, new HostModel());
                _presenter.Initialize();
                _suppressEvents = false;

                this.groupBoxStartStop.Enabled = false;
                this.groupBoxReports.Enabled = false;
            }
            catch (System.Exception exc)
            {
                if(_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostView","SetupHostPresenterEmpty - Exception", exc.ToString(), TraceLevel.Error));
                }

                presenterOK = false;
            }

            return presenterOK;
        }

        /// <summary>
        /// Order matters: the event board and utilities must exist before the flag check, the views
        /// and the poller, because each of them uses _utils or _eventBoard.
        /// </summary>
        private bool SetupHostPresenterFull()
        {
            bool presenterOK = true;

            try
            {
                _eventBoard = new EventBoard();

                string mpsPath = _startupPathHelper.MpsPath;
                _utils = new Utils(_eventBoard, mpsPath);
                _watcherPath = _utils.QuasaLin.Disk(15);
                // The update handler is attached before the flag check, so an update reported from
                // then on exits the process.
                _softwareUpdater = new SoftwareUpdater();
                _softwareUpdater.SoftwareUpdateAvailable += new SoftwareUpdater.SoftwareUpdateEventHandler(OnSoftwareUpdateAvailable);
                // If an Zalvero*.flg file is found under the watcher path, the process exits here,
                // before any view is built.
                if (_softwareUpdater.CheckForZalveroDown(_watcherPath + "\\", _zalveroFlagFile, false))
                {
                    Environment.Exit(0);
                    return false;
                }

                // On Windows 10 or later, a watcher path that contains a drive colon, such as
                // "X:\data", only triggers a warning; loading goes on.
                if ((Environment.OSVersion.Version.Major >= 10) && _watcherPath.Contains(":"))
                {
                    System.Windows.Forms.MessageBox.Show("For Windows 10 and above, this interface will only work with UNC pathed disk.dat files");
                }

                (bool bDTOCertExists, string sDTOCertMessage) = new CertificateHelper().CertificatesExistInStore();

                // A missing certificate or any non-empty message from the check shows a warning,
                // but loading still continues.
                if (!bDTOCertExists || sDTOCertMessage != string.Empty)
                {
                    System.Windows.Forms.MessageBox.Show("Certificates need to be installed before this interface can function. " + sDTOCertMessage);
                }

                // Events stay suppressed while the presenter loads saved values into the
                // checkboxes and text box, so loading does not start a Save.
                _suppressEvents = true;
                _eventBoard.AddSubscriber(this);
                if (!InitializeApplication())
                {
                    System.Windows.Forms.MessageBox.Show("An error occured while trying to load the interface", "ZALVERO Field Ops Interface", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }

                // Start/stop and reports are enabled even if InitializeApplication failed; the
                // method still returns true in that case.
                _suppressEvents = false;
                this.groupBoxStartStop.Enabled = true;
                this.groupBoxReports.Enabled = true;

                // The poller is created after the views, so DoStartup in the constructor can
                // report through it. It is marked active and its timer started straight away.
                _interfacePoller = new InterfacePoller(_utils.QuasaLin);
                _interfacePoller.InterfaceType = enInterfaceType.enitFieldOpsInterface;
                using (AssemblyInfo info = new AssemblyInfo(System.Reflection.Assembly.GetExecutingAssembly()))
                {
                    _interfacePoller.InterfaceVersion = info.FileVersion;
                }
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enISActive);
                _interfacePoller.StartTimer();
            }
            catch (System.Exception exc)
            {
                if(_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostView","SetupHostPresenterFull - Exception", exc.ToString(), TraceLevel.Error));
                }

                presenterOK = false;
            }

            return presenterOK;
        }

        /// <summary>
        /// setup user controls and add them to their tabs
        /// </summary>
        /// <returns></returns>
        private bool SetupViews()
        {
            //instantiate the user controls
            //add them to the appropriate tabs

            bool viewsOK = true;

            try
            {
                // The switch connection view must be built first, because every later view shares
                // its _zalveroInterfaceSettingsStruct.
                _switchConnectionView = new SwitchConnectionView(_utils,_eventBoard);

                this._switchConnectionView.BackColor = System.Drawing.Color.White;
                this._switchConnectionView.Dock = System.Windows.Forms.DockStyle.Fill;
                this._switchConnectionView.Location = new System.Drawing.Point(3, 3);
                this._switchConnectionView.Name = "SwitchConnectionView";
                this._switchConnectionView.TabIndex = 0;
                this.tabPageMsgSwitchConnection.Controls.Add(this._switchConnectionView);

                // Each later view receives the same settings struct held by the switch connection
                // view's manager.
                _fieldOpsConnectorConfigView = new FieldOpsConnectorConfigView(_utils, _eventBoard, _switchConnectionView._zalveroSwitchManager._zalveroInterfaceSettingsStruct) { BackColor = System.Drawing.Color.White, Dock = DockStyle.Fill, Location = new System.Drawing.Point(3, 3), Name = "FieldOpsConnectorConfigView", TabIndex = 0 };
                this.tabPageMsgSwitchFieldOpsConnectorConfig.Controls.Add(this._fieldOpsConnectorConfigView);

                _fieldOpsAgencyConfigView = new FieldOpsAgencyConfigView(_utils, _eventBoard, _switchConnectionView._zalveroSwitchManager._zalveroInterfaceSettingsStruct) { BackColor = System.Drawing.Color.White, Dock = DockStyle.Fill, Location = new System.Drawing.Point(3, 3), Name = "FieldOpsConfigView", TabIndex = 0 };
                this.tabPageMsgSwitchSupDeviceIDs.Controls.Add(this._fieldOpsAgencyConfigView);

                _supportedAgenciesView = new SupportedAgenciesView(_utils, _eventBoard, _switchConnectionView._zalveroSwitchManager._zalveroInterfaceSettingsStruct) { BackColor = System.Drawing.Color.White, Dock = DockStyle.Fill, Location = new System.Drawing.Point(3, 3), Name = "SupportedAgenciesView", TabIndex = 0 };
                this.tabPageMsgSwitchSupAgencies.Controls.Add(this._supportedAgenciesView);

                //Test Melvato
                _testMelvatoView = new TestMelvatoView(_utils, _eventBoard, _switchConnectionView._zalveroSwitchManager._zalveroInterfaceSettingsStruct) { BackColor = System.Drawing.Color.White, Dock = DockStyle.Fill, Location = new System.Drawing.Point(3, 3), Name = "TestMelvatoView", TabIndex = 0 };
                this.tabPageMsgSwitchMelvatoTest.Controls.Add(this._testMelvatoView);
            }
            catch (System.Exception exc)
            {
                if(_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostView","SetupViews - Exception", exc.ToString(), TraceLevel.Error));
                }

                viewsOK = false;
                System.Windows.Forms.MessageBox.Show("An error occured while trying to SetUp Views" + exc.ToString(), "ZALVERO Field Ops Interface", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }

            return viewsOK;
        }

        #endregion
    }
}
