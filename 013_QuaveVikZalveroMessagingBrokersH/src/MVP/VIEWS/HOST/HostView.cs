/*
 * Runs a single-instance Windows Forms tray application holding the hub-to-hub broker's start/stop
 * controls and settings screens. Main refuses to start a second copy of the same executable, and
 * the constructor picks a full or an empty setup depending on whether the start-up path file
 * exists. The full setup builds a shared EventBoard and utilities object, reports interface status
 * through an InterfacePoller, then adds trace, connection and settings views to nested tab pages
 * in a fixed order. The form posts trace and login events on the board and reacts to trace, login,
 * log-on and switch shutdown events posted there. Switching tabs is gated by a login that a
 * 15-minute timer expires.
 */
namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.HOST
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Timers;
    using System.Windows.Forms;
    using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
    using QuaveVik.Zalvero.Common;
    using QuaveVik.Zalvero.Common.DataAccess;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.EventArgs;
    using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.Helpers;
    using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs;
    using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.PRESENTERS.HOST;
    using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.HOST;
    using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.HOST.INTERFACES;
    using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.HOST.INTERFACES;
    using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO;
    using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
    using QuaveVik.Zalvero.Messaging.Common.TraceLog.MVP.VIEWS;
    using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
    using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;
    using COMMONUTILS = QuaveVik.Zalvero.Messaging.Common.Utils.COMMON.Utils;
    using HOSTUTIL = QuaveVik.Zalvero.Messaging.Common.Utils.HOST;

    /// <summary>
    /// Main window and tray icon for the broker; it is the view handed to HostPresenter and also a
    /// subscriber registered on the shared EventBoard, so posted events reach it through
    /// EventBoard_EventPosted, which filters them by argument type.
    /// </summary>
    public class HostView : Form, IHostView, IEventBoardSubscriber
    {
        #region static members
        #region Entry Point

        /// <summary>
        /// Win32 call used to bring an already running copy's main window to the front just before
        /// this copy exits.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern IntPtr SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Exits with code -1 when another copy of the same executable is running; otherwise
        /// enables visual styles and runs the message loop on a new HostView, whose constructor
        /// does the start-up work.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            if (AppIsAlreadyRunning())
            {
                Environment.Exit(-1);
            }
            else
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new HostView());
            }

            return;
        }

        /// <summary>
        /// Treats another process as a running copy only when it has the same process name and its
        /// main module path matches this one ignoring case, so a same-named program launched from a
        /// different folder does not block start-up. Reading MainModule can throw for processes
        /// that cannot be inspected or that have already exited; those are skipped instead of
        /// failing the whole check.
        /// </summary>
        private static bool AppIsAlreadyRunning()
        {
            Process thisProcess = Process.GetCurrentProcess();
            Process[] processes = Process.GetProcessesByName(thisProcess.ProcessName);
            foreach (var process in processes)
            {
                try
                {
                    // Example: two processes started from the same executable file have equal
                    // lowercased paths and different Ids, so the other one's window is brought
                    // forward and true is returned at once.
                    if ((process.Id != thisProcess.Id) && (process.MainModule.FileName.ToLower().Equals(thisProcess.MainModule.FileName.ToLower())))
                    {
                        SetForegroundWindow(process.MainWindowHandle);
                        return true;
                    }
                }
                catch (System.ComponentModel.Win32Exception)
                {
                }
                catch (InvalidOperationException)
                {
                }
            }

            return false;
        }
        #endregion
        #endregion
        #region Private Members
        // Flag file to control soft zalvero down
        private const string _zalveroFlagFile = "Zalvero*.flg";

        // Event board (for handling our own events)
        private static EventBoard _eventBoard = null;

        // Utilities object (for a bunch of common methods)
        private static COMMONUTILS _utils = null;

        // Software updater instance
        private static HOSTUTIL.SoftwareUpdater _softwareUpdater = null;
        /// <summary>
        /// Folder searched for the flag file at start-up, read from QuasaLin.Disk(INTERVAL) in
        /// SetupHostPresenterFull; static like the board and utilities, so it is shared by every
        /// HostView in the process.
        /// </summary>
        private static string _watcherPath = string.Empty;

        private string _personnelID = string.Empty;      // Currently logged-in logged id
        private bool _traceOn = false;                   // Used to make sure we're autologging
        /// <summary>
        /// Set by every settings-change handler before saving and cleared only when the presenter's
        /// Save returns true, so IsDirty keeps reporting a change whose save failed.
        /// </summary>
        private bool _isDirty = false;                   // Used to determine if we need to save settings
        /// <summary>
        /// While true, the check box, combo box and MPS path handlers return early, so values
        /// placed into the controls during presenter initialization are not taken as user edits and
        /// are not saved.
        /// </summary>
        private bool _suppressEvents = false;            // Supresses form events for things like initial load
        private bool _isLoggedIn = false;                // Used to determine if the user is logged in
        /// <summary>
        /// Set when the window is restored from the tray menu and cleared when the form is
        /// minimized; a tray double-click shows the window only while it is false.
        /// </summary>
        private bool _genericStateHostIsShown = false;
        /// <summary>
        /// Result of the last start or stop attempt; DoStartup and DoShutdown both set it and map
        /// it to the status shown and reported.
        /// </summary>
        private bool _clientConnected = false;           // Used to determine if we're currently connected to a client
        private TraceSettingsView _traceSettingsView = null;
        private HostPresenter _presenter = null;
        private OtherServersConnectionView _otherServersConnectionView = null;
        private SwitchConnectionView _switchConnectionView = null;
        private SupportedAgenciesView _supportedAgenciesView = null;
        private XAgencyCodeView _agencyCodeView = null;
        private XARegionsView _xAregionsView = null;
        private XAgencyHubIDView _xAgencyHubIDView = null;
        private XAgencyRegionSetupView _xAgencyRegionSetupView = null;
        private MessagingWorkstationSettingsView _messagingWorkstationSettingsView = null;
        private AdvServerSettingsView _advancedServerSettingsView = null;
        private MsgServerConnectionSettingsView _msgServerConnectionSettingsView = null;
        private StartupPathHelper _startupPathHelper = null;
        /// <summary>
        /// Login expiry timer, created on the first successful login and restarted on each later
        /// one.
        /// </summary>
        private System.Timers.Timer _poller = null;
        /// <summary>
        /// Starts true, so the first tab change before any login opens the login dialog.
        /// </summary>
        private bool _elapsed = true; // If the poll timer ran out, we need to log on again.
        /// <summary>
        /// Passed to QuasaLin.Disk when the watcher path is read; the login timer uses its own
        /// 15-minute literal instead.
        /// </summary>
        private const int INTERVAL = 15;
        /// <summary>
        /// Reports this broker's status (Stopped, Running, Error, Shutdown); it stays null in the
        /// empty setup, so each status update outside SetupHostPresenterFull checks it for null
        /// first.
        /// </summary>
        private InterfacePoller _interfacePoller = null;
        #endregion

        /// <summary>
        /// Handler attached to the SoftwareUpdater built in SetupHostPresenterFull; when the args
        /// mark a software update the whole process ends at once with exit code -1.
        /// </summary>
        protected static void OnSoftwareUpdateAvailable(HOSTUTIL.SoftwareUpdater.SoftwareUpdateAvailableEventArgs e)
        {
            if (e.IsSoftwareUpdate)
            {
                Environment.Exit(-1);
            }
        }

        #region Notify Stuff
        /// <summary>
        /// Attaches the Close/Restore menu to the tray icon and makes it visible; OnLoad calls it
        /// just before hiding the form, so the icon is how the user gets the window back.
        /// </summary>
        private void UseNotify()
        {
            this.notifyIcon.ContextMenuStrip = this.contextMenuStrip;
            this.notifyIcon.Text = string.Format(@"{0} Hub to Hub Broker", @"ZALVERO");
            this.notifyIcon.Visible = true;
        }
        #endregion

        #region Overridable Protected Operations
        /// <summary>
        /// Reports Shutdown status when a poller exists, disposes the icon so it leaves the tray,
        /// then ends the process with code -1; Environment.Exit does not go through the form's
        /// closing events, so the status is set here directly.
        /// </summary>
        protected void OnCloseClick(object sender, System.EventArgs e)
        {
            if (_interfacePoller != null)
            {
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Shutdown);
            }

            this.notifyIcon.Dispose();
            Environment.Exit(-1);
        }

        /// <summary>
        /// Acts only when the window is minimized, the state in which OnResize hid it; it marks the
        /// window as shown before returning it to Normal.
        /// </summary>
        protected void OnRestoreClick(object sender, System.EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                _genericStateHostIsShown = true;
                this.Show();
                this.WindowState = FormWindowState.Normal;
            }
        }

        protected void OnNotifyDoubleClick(object sender, System.EventArgs e)
        {
            if (!_genericStateHostIsShown)
            {
                this.Show();
                this.WindowState = FormWindowState.Normal;
            }
        }
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="HostView"/> class.
        /// Constructor which uses default error log file
        /// </summary>
        public HostView()
        {
            
            // Designer controls must exist before either setup path runs, because both enable or
            // disable controls and the full path adds views to tab pages.
            this.InitializeComponent();
            this.tabPagePerformSwitch.Text = string.Format(@"{0} Switch", @"ZALVERO");
            this.Text = string.Format(@"{0} Hub to Hub Broker", @"ZALVERO");
            _startupPathHelper = new StartupPathHelper();
            if (_startupPathHelper != null)
            {
                // The start-up path file decides the mode: with it, the full setup builds the
                // board, utilities, poller and views; without it, only a bare presenter is created
                // and the start/stop, reports, auto-start and tracing controls are disabled.
                if (_startupPathHelper.StartUpPathFileExists())
                {
                    SetupHostPresenterFull();
                }
                else
                {
                    SetupHostPresenterEmpty();
                }
            }
        }
        #region Event Board Subscriber Implementation
        /// <summary>
        /// The broadcast event handler.
        /// </summary>
        /// <param name="sender">The object that posted the broadcast event.</param>
        /// <param name="e">Event Args</param>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            // Dispatch is by the runtime type of the args, tested in this order; args of any other
            // type are ignored by this view.
            if (e is TraceOnEventArgs)
            {
                this.OnTraceOn(sender, (TraceOnEventArgs)e);
            }
            else if (e is ZalveroSwitchShutdownMessageEventArgs)
            {
                this.OnZalveroSwitchShutdownMessage(sender, (ZalveroSwitchShutdownMessageEventArgs)e);
            }
            else if (e is Hub2HubLoginEventArgs)
            {
                this.OnLoginEvent(sender, (Hub2HubLoginEventArgs)e);
            }

            // To perform a login from the secure server screen
            else if (e is Hub2HubShowLogOnEventArgs)
            {
                this.OnShowLogOnForm(sender, (Hub2HubShowLogOnEventArgs)e);
            }
        }

        /// <summary>
        /// Event triggered when someone posts the TraceOn event to the board
        /// </summary>
        /// <param name="sender">Who sent the event</param>
        /// <param name="e">Trace args (has the trace and whether the switch is on or off)</param>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Event triggered when an interface has logged into the system.
        /// </summary>
        /// <param name="sender">Who raised the logged on event</param>
        /// <param name="e">Hub2Hub login event arguments</param>
        protected void OnLoginEvent(object sender, Hub2HubLoginEventArgs e)
        {
            // Stores who is logged in; the logout posted when the login timer elapses carries an
            // empty ID and false.
            _personnelID = e.PersonnelID;
            _isLoggedIn = e.IsLoggedIn;
        }

        /// <summary>
        /// To perform a login from the secure server screen
        /// </summary>
        /// <param name="sender">Sender of Event</param>
        /// <param name="e">Hub2Hub - HubShow Login Event Args</param>
        protected void OnShowLogOnForm(object sender, Hub2HubShowLogOnEventArgs e)
        {
            // The logged-on flag is stored first; the dialog opens only for requests from another
            // sender that report not logged on.
            _isLoggedIn = e.IsLoggedOn;
            if ((!e.IsLoggedOn) && (sender != this))
            {
                this.Login();
            }
        }

        /// <summary>
        /// Event triggered when broker has gotten REAL word from ZalveroSwitch.
        /// </summary>
        /// <param name="sender">Who raised the interface shutdown event</param>
        /// <param name="e">ZalveroSwitch - Shutdown Message Event Args</param>
        protected void OnZalveroSwitchShutdownMessage(object sender, ZalveroSwitchShutdownMessageEventArgs e)
        {
            // Only a message with Shutdown set ends the process; Shutdown status is reported first
            // when a poller exists, then the process exits with code -1.
            if (e.Shutdown)
            {
                if (_interfacePoller != null)
                {
                    _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Shutdown);
                }

                Environment.Exit(-1);
            }
        }
        #endregion

        #region Load Form
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            // Hook up our events
            this.closeMenuItem.Click += this.OnCloseClick;
            this.restoreMenuItem.Click += this.OnRestoreClick;
            this.notifyIcon.DoubleClick += this.OnNotifyDoubleClick;
            this.UseNotify();
            // Hidden right after load, so the broker starts in the tray; Restore or a tray
            // double-click brings the window back.
            this.Hide(); // Hide!!
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);

            // Minimizing hides the form from the taskbar and clears the shown flag, so a later
            // tray double-click will show it again.
            if (FormWindowState.Minimized == this.WindowState)
            {
                _genericStateHostIsShown = false;
                this.Hide(); // Hide!
            }
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            // Status becomes Shutdown only when no handler cancelled the close; base.OnClosing
            // runs first so those handlers have already set e.Cancel.
            if (!e.Cancel && _interfacePoller != null)
            {
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Shutdown);
            }
        }

        protected override void OnClosed(System.EventArgs e)
        {
            base.OnClosed(e);
            // Removes the tray icon when the form closes through the normal path rather than
            // through Environment.Exit.
            this.notifyIcon.Dispose();
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// Runs the full start-up steps in a fixed order and stops at the first that returns false:
        /// trace view, combo boxes, presenter, child views, auto-start. Auto-start must come last
        /// because DoStartup works on the connection views that SetupViews builds, and every step
        /// relies on _utils and _eventBoard set by the caller. Each step traces its own exception
        /// to the board and returns false.
        /// </summary>
        private bool InitializeApplication()
        {
            if (!this.SetupTraceSettingsView())
            {
                return false;
            }

            if (!this.LoadComboBoxes())
            {
                return false;
            }

            if (!this.SetupHostPresenter())
            {
                return false;
            }

            if (!this.SetupViews())
            {
                return false;
            }

            if (!this.DoAutoStart())
            {
                return false;
            }

            return true;
        }

        // If the evnet  poll timer expires, we need to login again.
        public bool Login()
        {
            // Returns true only when the dialog hands back an ID and that ID's security rights
            // have ServerSettings equal to "1"; a null ID, other rights, a missing presenter or
            // QuasaLin, or any exception gives false.
            bool b = false;

            try
            {
                // Prompt user for login
                if (_presenter != null)
                {
                    if (_presenter.Utils.QuasaLin != null)
                    {
                        Zalvero.Messaging.Common.Utils.COMMON.Forms.Login login = new Zalvero.Messaging.Common.Utils.COMMON.Forms.Login(_presenter.Utils.QuasaLin.StartingPath);

                        string p;
                        // ShowDialog(out p) hands back the entered ID; a null p skips the rights
                        // check and leaves the result false.
                        login.ShowDialog(out p);
                        login.Close();

                        if (p != null)
                        {
                            // getting the Login security rights here and checking for the login flag
                            DBHelper helper = new DBHelper(_presenter.Utils.QuasaLin);
                            SecMobileString security = new SecMobileString();
                            // The rights string is loaded into SecMobileString's record buffer so
                            // its ServerSettings field can be read; only the value "1" grants
                            // access.
                            string secrights = helper.GetSecurityRights(p, @"B");
                            security.tRecBuffer = secrights;
                            if (security.ServerSettings == @"1")
                            {
                                // On success the login is announced on the board and the expiry
                                // timer is restarted, which clears _elapsed so tab changes stop
                                // prompting for the next 15 minutes.
                                _eventBoard.PostEvent(this, new Hub2HubLoginEventArgs(p, true));
                                StartPollingTimer();// Start poll timer
                                b = true;
                            }
                            else
                            {
                                b = false;
                            }
                        }

                        login.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are traced only when a board exists; in the empty setup _eventBoard is
                // null, so the exception is not recorded and false is returned.
                if (_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostView", "Login form - Exception", ex.ToString(), TraceLevel.Error));
                }

                b = false;
            }

            return b;
        }

        private bool StartPollingTimer()
        {
            // Clears the expiry flag, then creates the timer once and reuses it; stopping an
            // existing timer before Start restarts the full interval from this login.
            _elapsed = false;
            if (_poller == null)
            {
                _poller = new System.Timers.Timer();
                // 15 * 60 * 1000 = 900,000 ms, so the login expires 15 minutes after the latest
                // successful login.
                _poller.Interval = 15 * 60 * 1000;
                _poller.Elapsed += this.OnPollerTimerElapsed;
            }
            else
            {
                _poller.Stop();
            }

            _poller.Start();
            return (_poller != null ? true : false);
        }

        private void OnPollerTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // Runs on a thread-pool thread, since the timer has no SynchronizingObject. It stops
            // the timer so it fires once per login, marks the login expired and posts a logout
            // with an empty ID; the next tab change then asks for a login again.
            if (_poller != null)
            {
                _poller.Stop();
                _elapsed = true;
                _eventBoard.PostEvent(this, new Hub2HubLoginEventArgs(string.Empty, false));
            }
            else
            {
                _elapsed = true;
            }
        }

        private bool SetupTraceSettingsView()
        {
            bool ready = true;
            try
            {
                // Uses _utils, so it only succeeds after SetupHostPresenterFull has built the
                // utilities; the view fills the Tracing tab.
                _traceSettingsView = new TraceSettingsView(_eventBoard, "HUB2HUB", _utils.QuasaLin);
                _traceSettingsView.BackColor = Color.White;
                _traceSettingsView.Dock = DockStyle.Fill;
                _traceSettingsView.Location = new Point(3, 3);
                _traceSettingsView.Name = "TraceSettingsView";
                _traceSettingsView.TabIndex = 0;
                this.tabPageTracing.Controls.Add(_traceSettingsView);
            }
            catch (Exception e)
            {
                if (_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostView", "SetupLogFile - Exception", e.ToString(), TraceLevel.Error));
                }

                ready = false;
            }

            return ready;
        }

        private bool LoadComboBoxes()
        {
            return true;
        }

        private bool SetupHostPresenter()
        {
            bool ready = true;
            try
            {
                if (_presenter != null)
                {
                    _presenter = null;
                }

                // The full presenter gets a HostService built on the same utilities and board as
                // the view, and Initialize is called right after construction.
                _presenter = new HostPresenter(this, new MODELS.HOST.HostModel(), new HostService(_utils, _eventBoard), _utils, _eventBoard);
                _presenter.Initialize();
            }
            catch (Exception e)
            {
                if (_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostView", "SetupHostPresenter - Exception", e.ToString(), TraceLevel.Error));
                }

                ready = false;
            }

            return ready;
        }

        private bool SetupHostPresenterEmpty()
        {
            bool ready = true;
            try
            {
                // Events are suppressed around Initialize so values it places in the controls do
                // not trigger saves. This mode has no board, utilities or poller, so the
                // start/stop and reports groups and both check boxes are disabled.
                _suppressEvents = true;
                _presenter = new HostPresenter(this, new MODELS.HOST.HostModel());
                _presenter.Initialize();
                _suppressEvents = false;

                this.groupBoxStartStop.Enabled = false;
                this.groupBoxReports.Enabled = false;
                this.checkBoxHostAutoStart.Enabled = false;
                this.checkBoxHostTracing.Enabled = false;
            }
            catch (Exception e)
            {
                if (_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostView", "SetupHostPresenterEmpty - Exception", e.ToString(), TraceLevel.Error));
                }

                ready = false;
            }

            return ready;
        }

        private bool SetupHostPresenterFull()
        {
            bool ready = true;
            try
            {
                // The board is created before the utilities because COMMONUTILS takes it in its
                // constructor; the starting path comes from the start-up path file.
                _eventBoard = new EventBoard();
                string startingPath = _startupPathHelper.MpsPath;// Get MPS path from the file

                _utils = new COMMONUTILS(_eventBoard, startingPath);

                // Without a QuasaLin the full setup cannot go on, so it falls back to the empty
                // presenter with disabled controls; no poller, updater or views are created.
                if (_utils.QuasaLin == null)
                {
                    ready = this.SetupHostPresenterEmpty();
                    return ready;
                }

                // The watcher folder is read here and searched for the flag file below, with a
                // backslash appended before the file pattern is applied.
                _watcherPath = _utils.QuasaLin.Disk(INTERVAL);

                // The handler attached here is static and ends the process when an update is
                // reported.
                _softwareUpdater = new HOSTUTIL.SoftwareUpdater();
                _softwareUpdater.SoftwareUpdateAvailable += OnSoftwareUpdateAvailable;
                
                // A file matching Zalvero*.flg in the watcher folder ends start-up here, before
                // the interface poller is created, so no status is reported for this run.
                if (_softwareUpdater.CheckForZalveroDown(_watcherPath + @"\", _zalveroFlagFile))
                {
                    Environment.Exit(-1);
                }
                else
                {
                    // Suppression stays on for the rest of start-up, including
                    // InitializeApplication, and is lifted just before the controls are enabled.
                    _suppressEvents = true;

                    // Create the ZALVERO interface status
                    _interfacePoller = new InterfacePoller(_utils.QuasaLin);
                    _interfacePoller.InterfaceType = enInterfaceType.Hub2Hub;

                    // Get our version from the project assembly data
                    using (AssemblyInfo assemblyInfo = new AssemblyInfo(Assembly.GetExecutingAssembly()))
                    {
                        // The version comes from the executing assembly's file version; the
                        // AssemblyInfo wrapper is disposed as soon as it has been read.
                        _interfacePoller.InterfaceVersion = assemblyInfo.FileVersion;
                    }

                    // The HOST will take care of changing the status
                    _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Stopped);
                    // Status starts as Stopped and the poller's own timer is started; later
                    // changes come through SetInterfaceStatusOutsideTimer from DoStartup,
                    // DoShutdown and the shutdown paths.
                    _interfacePoller.StartTimer();

                    // watch for events
                    _eventBoard.AddSubscriber(this);

                    // Initialize for the application
                    if (!this.InitializeApplication())
                    {
                        // A failed step only shows this message; start-up continues, and the
                        // start/stop and reports groups are still enabled below.
                        MessageBox.Show(@"An error occured while trying to load the interface", string.Format(@"{0} Hub to Hub Broker", @"ZALVERO"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    _suppressEvents = false;

                    this.groupBoxStartStop.Enabled = true;
                    this.groupBoxReports.Enabled = true;
                }
            }
            catch (Exception e)
            {
                if (_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostView", "SetupHostPresenterFull - Exception", e.ToString(), TraceLevel.Error));
                }

                ready = false;
            }

            return ready;
        }

        private bool SetupViews()
        {
            bool ready = true;
            try
            {
                // The other-servers view is built first because the settings struct of its
                // cross-agency manager is passed to most views below, while SupportedAgenciesView
                // takes the struct of the switch view's manager. Building any of those views
                // before their source view would dereference a null field and end in the catch,
                // leaving later views unbuilt.
                _otherServersConnectionView = new OtherServersConnectionView(_utils, _eventBoard);
                _otherServersConnectionView.BackColor = Color.White;
                _otherServersConnectionView.Dock = DockStyle.Fill;
                _otherServersConnectionView.Location = new Point(3, 3);
                _otherServersConnectionView.Name = @"OtherServersConnectionView";
                _otherServersConnectionView.TabIndex = 0;
                this.tabPageOtherServersConnection.Controls.Add(_otherServersConnectionView);

                _switchConnectionView = new SwitchConnectionView(_utils, _eventBoard);
                _switchConnectionView.BackColor = Color.White;
                _switchConnectionView.Dock = DockStyle.Fill;
                _switchConnectionView.Location = new Point(3, 3);
                _switchConnectionView.Name = @"SwitchConnectionView";
                _switchConnectionView.TabIndex = 0;
                this.tabPageMsgSwitchConnection.Controls.Add(_switchConnectionView);

                _msgServerConnectionSettingsView = new MsgServerConnectionSettingsView(_utils,
                    _eventBoard, _otherServersConnectionView._crossAgencyConnectionManager._zalveroInterfaceSettingsStruct);
                _msgServerConnectionSettingsView.BackColor = Color.White;
                _msgServerConnectionSettingsView.Dock = DockStyle.Fill;
                _msgServerConnectionSettingsView.Location = new Point(3, 3);
                _msgServerConnectionSettingsView.Name = @"MsgServerConnectionSettingsView";
                _msgServerConnectionSettingsView.TabIndex = 0;
                this.tabPageMsgServerConnectionSettings.Controls.Add(_msgServerConnectionSettingsView);

                _supportedAgenciesView = new SupportedAgenciesView(_utils, _eventBoard, _switchConnectionView._zalveroSwitchManager._zalveroInterfaceSettingsStruct);
                _supportedAgenciesView.BackColor = Color.White;
                _supportedAgenciesView.Dock = DockStyle.Fill;
                _supportedAgenciesView.Location = new Point(3, 3);
                _supportedAgenciesView.Name = @"SupportedAgenciesView";
                _supportedAgenciesView.TabIndex = 0;
                this.tabPageMsgSwitchSupAgencies.Controls.Add(_supportedAgenciesView);

                _agencyCodeView = new XAgencyCodeView(_utils,
                    _eventBoard, _otherServersConnectionView._crossAgencyConnectionManager._zalveroInterfaceSettingsStruct);
                _agencyCodeView.BackColor = Color.White;
                _agencyCodeView.Dock = DockStyle.Fill;
                _agencyCodeView.Location = new Point(3, 3);
                _agencyCodeView.Name = @"AgencyCodeView";
                _agencyCodeView.TabIndex = 0;

                _xAregionsView = new XARegionsView(_utils, _eventBoard, _otherServersConnectionView._crossAgencyConnectionManager._zalveroInterfaceSettingsStruct);
                _xAregionsView.BackColor = Color.White;
                _xAregionsView.Dock = DockStyle.Fill;
                _xAregionsView.Location = new Point(3, 3);
                _xAregionsView.Name = @"XARegionsView";
                _xAregionsView.TabIndex = 0;
                this.tabPageRegionCode.Controls.Add(_xAregionsView);

                _xAgencyHubIDView = new XAgencyHubIDView(_utils, _eventBoard, _otherServersConnectionView._crossAgencyConnectionManager._zalveroInterfaceSettingsStruct);
                _xAgencyHubIDView.BackColor = Color.White;
                _xAgencyHubIDView.Dock = DockStyle.Fill;
                _xAgencyHubIDView.Location = new Point(3, 3);
                _xAgencyHubIDView.Name = @"XAgencyHubIDView";
                _xAgencyHubIDView.TabIndex = 0;
                this.tabPageHubID.Controls.Add(_xAgencyHubIDView);

                _xAgencyRegionSetupView = new XAgencyRegionSetupView(_utils, 
                    _eventBoard, _otherServersConnectionView._crossAgencyConnectionManager._zalveroInterfaceSettingsStruct);
                _xAgencyRegionSetupView.BackColor = Color.White;
                _xAgencyRegionSetupView.Dock = DockStyle.Fill;
                _xAgencyRegionSetupView.Location = new Point(3, 3);
                _xAgencyRegionSetupView.Name = @"XAgencyRegionSetupView";
                _xAgencyRegionSetupView.TabIndex = 0;
                this.tabPageAgencyRegionSetup.Controls.Add(_xAgencyRegionSetupView);

                _messagingWorkstationSettingsView = new MessagingWorkstationSettingsView(
                    _utils, _eventBoard, _otherServersConnectionView._crossAgencyConnectionManager._zalveroInterfaceSettingsStruct);
                _messagingWorkstationSettingsView.BackColor = Color.White;
                _messagingWorkstationSettingsView.Dock = DockStyle.Fill;
                _messagingWorkstationSettingsView.Location = new Point(3, 3);
                _messagingWorkstationSettingsView.Name = @"MessagingWorkstationSettingsView";
                _messagingWorkstationSettingsView.TabIndex = 0;
                this.tabPageMsgWorkstationSettings.Controls.Add(_messagingWorkstationSettingsView);

                _advancedServerSettingsView = new AdvServerSettingsView(
                    _utils, _eventBoard, _otherServersConnectionView._crossAgencyConnectionManager._zalveroInterfaceSettingsStruct);
                _advancedServerSettingsView.BackColor = Color.White;
                _advancedServerSettingsView.Dock = DockStyle.Fill;
                _advancedServerSettingsView.Location = new Point(3, 3);
                _advancedServerSettingsView.Name = @"AdvancedServerSettingsView";
                _advancedServerSettingsView.TabIndex = 0;
                this.tabPageAdvancedServerSettings.Controls.Add(_advancedServerSettingsView);
            }
            catch (Exception e)
            {
                if (_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostView", "SetupViews - Exception", e.ToString(), TraceLevel.Error));
                }

                ready = false;
            }
            return ready;
        }
        #endregion

        #region IHostView Members
        /// <summary>
        /// Maps the tracing check box to "Y" or "N". The setter is case-sensitive and treats any
        /// other value as unchecked: "Y" checks it, while "N", "y", "" or null clear it. Setting it
        /// raises CheckedChanged, which saves unless events are suppressed.
        /// </summary>
        public string Tracing
        {
            get
            {
                string t = string.Empty;
                if (this.checkBoxHostTracing.Checked)
                {
                    t = @"Y";
                }
                else
                {
                    t = @"N";
                }

                return t;
            }

            set
            {
                bool checkState = false;
                switch (value)
                {
                    case @"Y":
                        checkState = true;
                        break;

                    case @"N":
                        checkState = false;
                        break;

                    default:
                        break;
                }

                this.checkBoxHostTracing.Checked = checkState;
            }
        }

        /// <summary>
        /// Same "Y"/"N" mapping as Tracing; DoAutoStart reads this value, so the check box must
        /// hold its loaded state before InitializeApplication reaches its last step.
        /// </summary>
        public string AutoStart
        {
            get
            {
                string t = string.Empty;
                if (this.checkBoxHostAutoStart.Checked)
                {
                    t = @"Y";
                }
                else
                {
                    t = @"N";
                }

                return t;
            }

            set
            {
                bool checkState = false;
                switch (value)
                {
                    case @"Y":
                        checkState = true;
                        break;

                    case @"N":
                        checkState = false;
                        break;

                    default:
                        break;
                }

                this.checkBoxHostAutoStart.Checked = checkState;
            }
        }

        /// <summary>
        /// Starts the interface only when AutoStart reads "Y"; an exception from DoStartup is
        /// traced and makes InitializeApplication report failure.
        /// </summary>
        private bool DoAutoStart()
        {
            bool ready = true;
            try
            {
                if (this.AutoStart == @"Y")
                {
                    this.DoStartup();
                }
            }
            catch (Exception e)
            {
                if (_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostView", "DoAutoStart - Exception", e.ToString(), TraceLevel.Error));
                }

                ready = false;
            }

            return ready;
        }

        public string InterfaceStatus
        {
            get { return this.textBoxStatus.Text; }
            set { this.textBoxStatus.Text = value; }
        }

        /// <summary>
        /// The setter trims leading and trailing spaces and needs a non-null value. Assigning
        /// raises TextChanged, which forwards the path to the presenter unless events are
        /// suppressed.
        /// </summary>
        public string MpsPath
        {
            get
            {
                return this.textBoxMPSPath.Text;
            }

            set
            {
                this.textBoxMPSPath.Text = value.Trim();
            }
        }

        public string PersonnelID
        {
            get
            {
                return _personnelID;
            }

            set
            {
                _personnelID = value;
            }
        }

        public bool IsLoggedIn
        {
            get
            {
                return _isLoggedIn;
            }

            set
            {
                _isLoggedIn = value;
            }
        }

        /// <summary>
        /// Read-only for the presenter; only the change handlers below set and clear it.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                return _isDirty;
            }
        }

        #region Start and Stop
        /// <summary>
        /// Calls DoStartup on both connection views joined by the non-short-circuit &amp;, so the
        /// switch view is started even when the other-servers view fails. Both true: the presenter
        /// shows "Started" and the poller reports Running; either false: "Stopped" and Error.
        /// </summary>
        private void DoStartup()
        {
            if (_otherServersConnectionView != null)
            {
                _clientConnected = _otherServersConnectionView.DoStartup() & _switchConnectionView.DoStartup();
                if (_clientConnected)
                {
                    _presenter.OnInterfaceStatusChanged(@"Started");
                }
                else
                {
                    _presenter.OnInterfaceStatusChanged(@"Stopped");
                }
            }

            // Check the interface status
            if (_interfacePoller != null)
            {
                if (_clientConnected)
                {
                    _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Running);
                }
                else
                {
                    _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Error);
                }
            }
        }

        private void DoShutdown()
        {
            if (_switchConnectionView != null)
            {
                // Both views are shut down, since & does not short-circuit, and the client counts
                // as still connected unless both report success. Example: other-servers true,
                // switch false gives true & false = false, negated to connected, so the presenter
                // shows "Connected".
                _clientConnected = !(_otherServersConnectionView.DoShutdown() & _switchConnectionView.DoShutdown());
                if (!_clientConnected)
                {
                    _presenter.OnInterfaceStatusChanged(@"Disconnected");
                }
                else
                {
                    _presenter.OnInterfaceStatusChanged(@"Connected");
                }
            }

            // Check the interface status
            if (_interfacePoller != null)
            {
                // After a stop, a connection that is still up is reported as Running and a
                // disconnected one as Stopped.
                if (_clientConnected)
                {
                    _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Running);
                }
                else
                {
                    _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Stopped);
                }
            }
        }
        #endregion

        #endregion

        #region Control Events
        /// <summary>
        /// Each settings control follows the same pattern: return while suppressed, mark dirty,
        /// save through the presenter and clear the flag only when the save succeeds.
        /// </summary>
        private void checkBoxHostTracing_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }

            _isDirty = true;
            if (_presenter.Save())
            {
                _isDirty = false;
            }
        }

        /// <summary>
        /// Same save pattern as the tracing box; the check box state is what DoAutoStart reads
        /// through AutoStart.
        /// </summary>
        private void checkBoxHostAutoStart_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }

            _isDirty = true;
            if (_presenter.Save())
            {
                _isDirty = false;
            }
        }

        private void comboBoxClientType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }

            _isDirty = true;
            if (_presenter.Save())
            {
                _isDirty = false;
            }
        }

        private void comboBoxClientFormat_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }

            _isDirty = true;
            if (_presenter.Save())
            {
                _isDirty = false;
            }
        }

        private void comboBoxClientVersion_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }

            _isDirty = true;
            if (_presenter.Save())
            {
                _isDirty = false;
            }
        }

        private void comboBoxStateProtocol_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }

            _isDirty = true;
            if (_presenter.Save())
            {
                _isDirty = false;
            }
        }

        private void comboBoxStateVersion_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }

            _isDirty = true;
            if (_presenter.Save())
            {
                _isDirty = false;
            }
        }

        /// <summary>
        /// Runs the same start logic that auto-start uses, updating the shown status and the
        /// poller's reported status.
        /// </summary>
        private void buttonHostStartInterface_Click(object sender, System.EventArgs e)
        {
            this.DoStartup();
        }

        /// <summary>
        /// Runs the stop logic; the reported status follows whether either connection is still up.
        /// </summary>
        private void buttonHostStopInterface_Click(object sender, System.EventArgs e)
        {
            this.DoShutdown();
        }

        private void buttonRequestReports_Click(object sender, System.EventArgs e)
        {
        }

        private void buttonStateResponseReports_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Forwarded to the presenter on each text change, including those made by the browse
        /// button and the MpsPath setter.
        /// </summary>
        private void textBoxMPSPath_TextChanged(object sender, System.EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }

            _presenter.OnMpsPathChanged(this.textBoxMPSPath.Text);
        }

        private void buttonMpsPathBrowse_Click(object sender, System.EventArgs e)
        {
            // Only an OK result replaces the path; assigning Text raises TextChanged, so the
            // presenter receives the new folder.
            if (this.folderBrowserDialogMpsPath.ShowDialog() == DialogResult.OK)
            {
                this.textBoxMPSPath.Text = this.folderBrowserDialogMpsPath.SelectedPath;
            }
        }

        /// <summary>
        /// Every TabControl in the form is gated the same way: while the login has expired or never
        /// happened, a tab change opens the login dialog, and a failed login cancels the change so
        /// the current tab stays selected.
        /// </summary>
        private void tabControlMain_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (sender is TabControl && _elapsed)
            {
                if (!this.Login())
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Same login gate for the tabs nested under the switch page.
        /// </summary>
        private void tabControlPerformSwitch_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (sender is TabControl && _elapsed)
            {
                if (!this.Login())
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Same login gate for the Utilities settings tabs.
        /// </summary>
        private void tabControlPerformConfig_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (sender is TabControl && _elapsed)
            {
                if (!this.Login())
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Same login gate for the Cross Agency setup tabs.
        /// </summary>
        private void tabControlCrossAgency_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (sender is TabControl && _elapsed)
            {
                if (!this.Login())
                {
                    e.Cancel = true;
                }
            }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Container that owns the tray icon and context menu, so Dispose releases them with the
        /// form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private NotifyIcon notifyIcon;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem closeMenuItem;
        private ToolStripMenuItem restoreMenuItem;
        private GroupBox groupBoxBottom;
        private TabControl tabControlMain;
        private TabPage tabPageTracing;
        private TextBox textBoxStatus;
        private GroupBox groupBoxStartStop;
        private Button buttonHostStartInterface;
        private Button buttonHostStopInterface;
        private Label labelHostInterfaceStatus;
        private SplitContainer splitContainerMain;
        private GroupBox groupBoxTop;
        private GroupBox groupBoxReports;
        private Button buttonStateResponseReports;
        private Button buttonRequestReports;
        private GroupBox groupBoxMpsPath;
        private TextBox textBoxMPSPath;
        private Label labelMPSPath;
        private CheckBox checkBoxHostAutoStart;
        private CheckBox checkBoxHostTracing;
        private TabPage tabPagePerformSwitch;
        private TabControl tabControlPerformSwitch;
        private TabPage tabPagePerformConfig;
        private TabControl tabControlPerformConfig;
        private TabPage tabPageMsgSwitchPrinters;
        private TabPage tabPageMsgSwitchSupAgencies;
        private TabPage tabPageMsgSwitchAdminMessage;
        private TabPage tabPageMsgSwitchStateHit;
        private TabPage tabPageMsgSwitchNcicHit;
        private TabPage tabPageMsgSwitchConnection;
        private Button buttonMpsPathBrowse;
        private FolderBrowserDialog folderBrowserDialogMpsPath;
        private TabPage tabPageCrossAgencySetUp;
        private TabControl tabControlCrossAgency;
        private TabPage tabPageHubID;
        private TabPage tabPageOtherServersConnection;
        private TabPage tabPageRegionCode;
        private TabPage tabPageAgencyRegionSetup;
        private TabPage tabPageMsgWorkstationSettings;
        private TabPage tabPageAdvancedServerSettings;
        private TabPage tabPageMsgServerConnectionSettings;

        /// <summary>
        /// Releases the designer components, including the tray icon and context menu, then the
        /// form itself; the login timer reference is dropped afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);

            if (_poller != null)
            {
                _poller = null;
            }
        }

        /// <summary>
        /// Builds the layout: a left panel held at 220 pixels with the MPS path box, tracing and
        /// auto-start check boxes, a hidden reports group and the start/stop group, and a right
        /// panel holding the main tab control. That control holds the switch page and Tracing; the
        /// switch page nests the connection, Utilities and Cross Agency tabs, the last two nesting
        /// their own tab controls. Each TabControl's Selecting event is wired to a login gate, and
        /// the tracing check box is created hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HostView));
            this.notifyIcon = new NotifyIcon(this.components);
            this.contextMenuStrip = new ContextMenuStrip(this.components);
            this.closeMenuItem = new ToolStripMenuItem();
            this.restoreMenuItem = new ToolStripMenuItem();
            this.groupBoxBottom = new GroupBox();
            this.tabControlMain = new TabControl();
            this.tabPagePerformSwitch = new TabPage();
            this.tabControlPerformSwitch = new TabControl();
            this.tabPageOtherServersConnection = new TabPage();
            this.tabPageMsgSwitchConnection = new TabPage();
            this.tabPagePerformConfig = new TabPage();
            this.tabControlPerformConfig = new TabControl();
            this.tabPageMsgServerConnectionSettings = new TabPage();
            this.tabPageMsgSwitchSupAgencies = new TabPage();
            this.tabPageMsgWorkstationSettings = new TabPage();
            this.tabPageAdvancedServerSettings = new TabPage();
            this.tabPageCrossAgencySetUp = new TabPage();
            this.tabControlCrossAgency = new TabControl();
            this.tabPageHubID = new TabPage();
            this.tabPageRegionCode = new TabPage();
            this.tabPageAgencyRegionSetup = new TabPage();
            this.tabPageTracing = new TabPage();
            this.textBoxStatus = new TextBox();
            this.groupBoxStartStop = new GroupBox();
            this.buttonHostStartInterface = new Button();
            this.buttonHostStopInterface = new Button();
            this.labelHostInterfaceStatus = new Label();
            this.splitContainerMain = new SplitContainer();
            this.groupBoxTop = new GroupBox();
            this.groupBoxReports = new GroupBox();
            this.buttonStateResponseReports = new Button();
            this.buttonRequestReports = new Button();
            this.groupBoxMpsPath = new GroupBox();
            this.buttonMpsPathBrowse = new Button();
            this.textBoxMPSPath = new TextBox();
            this.labelMPSPath = new Label();
            this.checkBoxHostAutoStart = new CheckBox();
            this.checkBoxHostTracing = new CheckBox();
            this.tabPageMsgSwitchPrinters = new TabPage();
            this.tabPageMsgSwitchAdminMessage = new TabPage();
            this.tabPageMsgSwitchStateHit = new TabPage();
            this.tabPageMsgSwitchNcicHit = new TabPage();
            this.folderBrowserDialogMpsPath = new FolderBrowserDialog();
            this.contextMenuStrip.SuspendLayout();
            this.groupBoxBottom.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabPagePerformSwitch.SuspendLayout();
            this.tabControlPerformSwitch.SuspendLayout();
            this.tabPagePerformConfig.SuspendLayout();
            this.tabControlPerformConfig.SuspendLayout();
            this.tabPageCrossAgencySetUp.SuspendLayout();
            this.tabControlCrossAgency.SuspendLayout();
            this.groupBoxStartStop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.splitContainerMain).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.groupBoxTop.SuspendLayout();
            this.groupBoxReports.SuspendLayout();
            this.groupBoxMpsPath.SuspendLayout();
            this.SuspendLayout();

            // notifyIcon
            this.notifyIcon.Icon = (Icon)resources.GetObject("notifyIcon.Icon");
            this.notifyIcon.Visible = true;

            // contextMenuStrip
            this.contextMenuStrip.Items.AddRange(new ToolStripItem[] { this.closeMenuItem, this.restoreMenuItem });
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new Size(114, 48);

            // closeMenuItem
            this.closeMenuItem.Name = "closeMenuItem";
            this.closeMenuItem.Size = new Size(113, 22);
            this.closeMenuItem.Text = "Close";

            // restoreMenuItem
            this.restoreMenuItem.Name = "restoreMenuItem";
            this.restoreMenuItem.Size = new Size(113, 22);
            this.restoreMenuItem.Text = "Restore";

            // groupBoxBottom
            this.groupBoxBottom.BackColor = Color.White;
            this.groupBoxBottom.Controls.Add(this.tabControlMain);
            this.groupBoxBottom.Dock = DockStyle.Fill;
            this.groupBoxBottom.Location = new Point(0, 0);
            this.groupBoxBottom.Name = "groupBoxBottom";
            this.groupBoxBottom.Size = new Size(750, 544);
            this.groupBoxBottom.TabIndex = 0;
            this.groupBoxBottom.TabStop = false;

            // tabControlMain
            this.tabControlMain.Controls.Add(this.tabPagePerformSwitch);
            this.tabControlMain.Controls.Add(this.tabPageTracing);
            this.tabControlMain.Dock = DockStyle.Fill;
            this.tabControlMain.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tabControlMain.Location = new Point(3, 16);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new Size(744, 525);
            this.tabControlMain.TabIndex = 19;
            this.tabControlMain.Selecting += this.tabControlMain_Selecting;

            // tabPagePerformSwitch
            this.tabPagePerformSwitch.Controls.Add(this.tabControlPerformSwitch);
            this.tabPagePerformSwitch.Location = new Point(4, 22);
            this.tabPagePerformSwitch.Name = "tabPagePerformSwitch";
            this.tabPagePerformSwitch.Padding = new Padding(3);
            this.tabPagePerformSwitch.Size = new Size(736, 499);
            this.tabPagePerformSwitch.TabIndex = 0;
            this.tabPagePerformSwitch.Text = "Perform Switch";
            this.tabPagePerformSwitch.UseVisualStyleBackColor = true;

            // tabControlPerformSwitch
            this.tabControlPerformSwitch.Controls.Add(this.tabPageOtherServersConnection);
            this.tabControlPerformSwitch.Controls.Add(this.tabPageMsgSwitchConnection);
            this.tabControlPerformSwitch.Controls.Add(this.tabPagePerformConfig);
            this.tabControlPerformSwitch.Controls.Add(this.tabPageCrossAgencySetUp);
            this.tabControlPerformSwitch.Dock = DockStyle.Fill;
            this.tabControlPerformSwitch.Location = new Point(3, 3);
            this.tabControlPerformSwitch.Name = "tabControlPerformSwitch";
            this.tabControlPerformSwitch.SelectedIndex = 0;
            this.tabControlPerformSwitch.Size = new Size(730, 493);
            this.tabControlPerformSwitch.TabIndex = 0;
            this.tabControlPerformSwitch.Selecting += this.tabControlPerformSwitch_Selecting;

            // tabPageOtherServersConnection
            this.tabPageOtherServersConnection.Location = new Point(4, 22);
            this.tabPageOtherServersConnection.Name = "tabPageOtherServersConnection";
            this.tabPageOtherServersConnection.Padding = new Padding(3);
            this.tabPageOtherServersConnection.Size = new Size(722, 467);
            this.tabPageOtherServersConnection.TabIndex = 3;
            this.tabPageOtherServersConnection.Text = "Other Servers Connection";
            this.tabPageOtherServersConnection.UseVisualStyleBackColor = true;

            // tabPageMsgSwitchConnection
            this.tabPageMsgSwitchConnection.Location = new Point(4, 22);
            this.tabPageMsgSwitchConnection.Name = "tabPageMsgSwitchConnection";
            this.tabPageMsgSwitchConnection.Padding = new Padding(3);
            this.tabPageMsgSwitchConnection.Size = new Size(722, 467);
            this.tabPageMsgSwitchConnection.TabIndex = 0;
            this.tabPageMsgSwitchConnection.Text = "Msg Switch Connection";
            this.tabPageMsgSwitchConnection.UseVisualStyleBackColor = true;

            // tabPagePerformConfig
            this.tabPagePerformConfig.Controls.Add(this.tabControlPerformConfig);
            this.tabPagePerformConfig.Location = new Point(4, 22);
            this.tabPagePerformConfig.Name = "tabPagePerformConfig";
            this.tabPagePerformConfig.Padding = new Padding(3);
            this.tabPagePerformConfig.Size = new Size(722, 467);
            this.tabPagePerformConfig.TabIndex = 1;
            this.tabPagePerformConfig.Text = "Utilities";
            this.tabPagePerformConfig.UseVisualStyleBackColor = true;

            // tabControlPerformConfig
            this.tabControlPerformConfig.Controls.Add(this.tabPageMsgServerConnectionSettings);
            this.tabControlPerformConfig.Controls.Add(this.tabPageMsgSwitchSupAgencies);
            this.tabControlPerformConfig.Controls.Add(this.tabPageMsgWorkstationSettings);
            this.tabControlPerformConfig.Controls.Add(this.tabPageAdvancedServerSettings);
            this.tabControlPerformConfig.Dock = DockStyle.Fill;
            this.tabControlPerformConfig.Location = new Point(3, 3);
            this.tabControlPerformConfig.Name = "tabControlPerformConfig";
            this.tabControlPerformConfig.SelectedIndex = 0;
            this.tabControlPerformConfig.Size = new Size(716, 461);
            this.tabControlPerformConfig.TabIndex = 0;
            this.tabControlPerformConfig.Selecting += this.tabControlPerformConfig_Selecting;

            // tabPageMsgServerConnectionSettings
            this.tabPageMsgServerConnectionSettings.Location = new Point(4, 22);
            this.tabPageMsgServerConnectionSettings.Name = "tabPageMsgServerConnectionSettings";
            this.tabPageMsgServerConnectionSettings.Size = new Size(708, 435);
            this.tabPageMsgServerConnectionSettings.TabIndex = 11;
            this.tabPageMsgServerConnectionSettings.Text = "Message Server Connection Settings";
            this.tabPageMsgServerConnectionSettings.UseVisualStyleBackColor = true;

            // tabPageMsgSwitchSupAgencies
            this.tabPageMsgSwitchSupAgencies.Location = new Point(4, 22);
            this.tabPageMsgSwitchSupAgencies.Name = "tabPageMsgSwitchSupAgencies";
            this.tabPageMsgSwitchSupAgencies.Padding = new Padding(3);
            this.tabPageMsgSwitchSupAgencies.Size = new Size(708, 435);
            this.tabPageMsgSwitchSupAgencies.TabIndex = 6;
            this.tabPageMsgSwitchSupAgencies.Text = "Supported Agencies";
            this.tabPageMsgSwitchSupAgencies.UseVisualStyleBackColor = true;

            // tabPageMsgWorkstationSettings
            this.tabPageMsgWorkstationSettings.Location = new Point(4, 22);
            this.tabPageMsgWorkstationSettings.Name = "tabPageMsgWorkstationSettings";
            this.tabPageMsgWorkstationSettings.Size = new Size(708, 435);
            this.tabPageMsgWorkstationSettings.TabIndex = 9;
            this.tabPageMsgWorkstationSettings.Text = "Messaging Workstation Settings";
            this.tabPageMsgWorkstationSettings.UseVisualStyleBackColor = true;

            // tabPageAdvancedServerSettings
            this.tabPageAdvancedServerSettings.Location = new Point(4, 22);
            this.tabPageAdvancedServerSettings.Name = "tabPageAdvancedServerSettings";
            this.tabPageAdvancedServerSettings.Size = new Size(708, 435);
            this.tabPageAdvancedServerSettings.TabIndex = 10;
            this.tabPageAdvancedServerSettings.Text = "Advanced Server Settings";
            this.tabPageAdvancedServerSettings.UseVisualStyleBackColor = true;

            // tabPageCrossAgencySetUp
            this.tabPageCrossAgencySetUp.Controls.Add(this.tabControlCrossAgency);
            this.tabPageCrossAgencySetUp.Location = new Point(4, 22);
            this.tabPageCrossAgencySetUp.Name = "tabPageCrossAgencySetUp";
            this.tabPageCrossAgencySetUp.Padding = new Padding(3);
            this.tabPageCrossAgencySetUp.Size = new Size(722, 467);
            this.tabPageCrossAgencySetUp.TabIndex = 2;
            this.tabPageCrossAgencySetUp.Text = "Cross Agency Setup";
            this.tabPageCrossAgencySetUp.UseVisualStyleBackColor = true;

            // tabControlCrossAgency
            this.tabControlCrossAgency.Controls.Add(this.tabPageHubID);
            this.tabControlCrossAgency.Controls.Add(this.tabPageRegionCode);
            this.tabControlCrossAgency.Controls.Add(this.tabPageAgencyRegionSetup);
            this.tabControlCrossAgency.Dock = DockStyle.Fill;
            this.tabControlCrossAgency.Location = new Point(3, 3);
            this.tabControlCrossAgency.Name = "tabControlCrossAgency";
            this.tabControlCrossAgency.SelectedIndex = 0;
            this.tabControlCrossAgency.Size = new Size(716, 461);
            this.tabControlCrossAgency.TabIndex = 0;
            this.tabControlCrossAgency.Selecting += this.tabControlCrossAgency_Selecting;

            // tabPageHubID
            this.tabPageHubID.Location = new Point(4, 22);
            this.tabPageHubID.Name = "tabPageHubID";
            this.tabPageHubID.Padding = new Padding(3);
            this.tabPageHubID.Size = new Size(708, 435);
            this.tabPageHubID.TabIndex = 0;
            this.tabPageHubID.Text = "Hub ID";
            this.tabPageHubID.UseVisualStyleBackColor = true;

            // tabPageRegionCode
            this.tabPageRegionCode.Location = new Point(4, 22);
            this.tabPageRegionCode.Name = "tabPageRegionCode";
            this.tabPageRegionCode.Size = new Size(708, 435);
            this.tabPageRegionCode.TabIndex = 2;
            this.tabPageRegionCode.Text = "Region Code";
            this.tabPageRegionCode.UseVisualStyleBackColor = true;

            // tabPageAgencyRegionSetup
            this.tabPageAgencyRegionSetup.Location = new Point(4, 22);
            this.tabPageAgencyRegionSetup.Name = "tabPageAgencyRegionSetup";
            this.tabPageAgencyRegionSetup.Size = new Size(708, 435);
            this.tabPageAgencyRegionSetup.TabIndex = 3;
            this.tabPageAgencyRegionSetup.Text = "Agency Region Setup";
            this.tabPageAgencyRegionSetup.UseVisualStyleBackColor = true;

            // tabPageTracing
            this.tabPageTracing.Location = new Point(4, 22);
            this.tabPageTracing.Name = "tabPageTracing";
            this.tabPageTracing.Padding = new Padding(3);
            this.tabPageTracing.Size = new Size(736, 499);
            this.tabPageTracing.TabIndex = 3;
            this.tabPageTracing.Text = "Tracing";
            this.tabPageTracing.UseVisualStyleBackColor = true;

            // textBoxStatus
            this.textBoxStatus.BorderStyle = BorderStyle.None;
            this.textBoxStatus.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.textBoxStatus.Location = new Point(20, 110);
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.ReadOnly = true;
            this.textBoxStatus.Size = new Size(114, 13);
            this.textBoxStatus.TabIndex = 12;

            // groupBoxStartStop
            this.groupBoxStartStop.Controls.Add(this.textBoxStatus);
            this.groupBoxStartStop.Controls.Add(this.buttonHostStartInterface);
            this.groupBoxStartStop.Controls.Add(this.buttonHostStopInterface);
            this.groupBoxStartStop.Controls.Add(this.labelHostInterfaceStatus);
            this.groupBoxStartStop.Location = new Point(10, 401);
            this.groupBoxStartStop.Name = "groupBoxStartStop";
            this.groupBoxStartStop.Size = new Size(201, 139);
            this.groupBoxStartStop.TabIndex = 9;
            this.groupBoxStartStop.TabStop = false;

            // buttonHostStartInterface
            this.buttonHostStartInterface.Location = new Point(11, 19);
            this.buttonHostStartInterface.Name = "buttonHostStartInterface";
            this.buttonHostStartInterface.Size = new Size(86, 25);
            this.buttonHostStartInterface.TabIndex = 10;
            this.buttonHostStartInterface.Text = "Start Interface";
            this.buttonHostStartInterface.UseVisualStyleBackColor = true;
            this.buttonHostStartInterface.Click += this.buttonHostStartInterface_Click;

            // buttonHostStopInterface
            this.buttonHostStopInterface.Location = new Point(11, 50);
            this.buttonHostStopInterface.Name = "buttonHostStopInterface";
            this.buttonHostStopInterface.Size = new Size(86, 25);
            this.buttonHostStopInterface.TabIndex = 11;
            this.buttonHostStopInterface.Text = "Stop Interface";
            this.buttonHostStopInterface.UseVisualStyleBackColor = true;
            this.buttonHostStopInterface.Click += this.buttonHostStopInterface_Click;

            // labelHostInterfaceStatus
            this.labelHostInterfaceStatus.AutoSize = true;
            this.labelHostInterfaceStatus.Location = new Point(8, 90);
            this.labelHostInterfaceStatus.Name = "labelHostInterfaceStatus";
            this.labelHostInterfaceStatus.Size = new Size(97, 13);
            this.labelHostInterfaceStatus.TabIndex = 18;
            this.labelHostInterfaceStatus.Text = "Interface Status -->";

            // splitContainerMain
            this.splitContainerMain.Dock = DockStyle.Fill;
            this.splitContainerMain.FixedPanel = FixedPanel.Panel1;
            this.splitContainerMain.IsSplitterFixed = true;
            this.splitContainerMain.Location = new Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Panel1.Controls.Add(this.groupBoxTop);
            this.splitContainerMain.Panel2.Controls.Add(this.groupBoxBottom);
            this.splitContainerMain.Size = new Size(971, 544);
            this.splitContainerMain.SplitterDistance = 220;
            this.splitContainerMain.SplitterWidth = 1;
            this.splitContainerMain.TabIndex = 2;

            // groupBoxTop
            this.groupBoxTop.BackColor = Color.White;
            this.groupBoxTop.Controls.Add(this.groupBoxReports);
            this.groupBoxTop.Controls.Add(this.groupBoxMpsPath);
            this.groupBoxTop.Controls.Add(this.groupBoxStartStop);
            this.groupBoxTop.Dock = DockStyle.Fill;
            this.groupBoxTop.Location = new Point(0, 0);
            this.groupBoxTop.Name = "groupBoxTop";
            this.groupBoxTop.Size = new Size(220, 544);
            this.groupBoxTop.TabIndex = 0;
            this.groupBoxTop.TabStop = false;

            // groupBoxReports
            this.groupBoxReports.Controls.Add(this.buttonStateResponseReports);
            this.groupBoxReports.Controls.Add(this.buttonRequestReports);
            this.groupBoxReports.Location = new Point(10, 141);
            this.groupBoxReports.Name = "groupBoxReports";
            this.groupBoxReports.Size = new Size(201, 106);
            this.groupBoxReports.TabIndex = 10;
            this.groupBoxReports.TabStop = false;
            this.groupBoxReports.Text = "Reports";
            this.groupBoxReports.Visible = false;

            // buttonStateResponseReports
            this.buttonStateResponseReports.Location = new Point(11, 68);
            this.buttonStateResponseReports.Name = "buttonStateResponseReports";
            this.buttonStateResponseReports.Size = new Size(137, 25);
            this.buttonStateResponseReports.TabIndex = 12;
            this.buttonStateResponseReports.Text = "State Response Reports";
            this.buttonStateResponseReports.UseVisualStyleBackColor = true;
            this.buttonStateResponseReports.Click += this.buttonStateResponseReports_Click;

            // buttonRequestReports
            this.buttonRequestReports.Location = new Point(11, 35);
            this.buttonRequestReports.Name = "buttonRequestReports";
            this.buttonRequestReports.Size = new Size(137, 25);
            this.buttonRequestReports.TabIndex = 11;
            this.buttonRequestReports.Text = "State Request Reports";
            this.buttonRequestReports.UseVisualStyleBackColor = true;
            this.buttonRequestReports.Click += this.buttonRequestReports_Click;

            // groupBoxMpsPath
            this.groupBoxMpsPath.Controls.Add(this.buttonMpsPathBrowse);
            this.groupBoxMpsPath.Controls.Add(this.textBoxMPSPath);
            this.groupBoxMpsPath.Controls.Add(this.labelMPSPath);
            this.groupBoxMpsPath.Controls.Add(this.checkBoxHostAutoStart);
            this.groupBoxMpsPath.Controls.Add(this.checkBoxHostTracing);
            this.groupBoxMpsPath.Location = new Point(10, 10);
            this.groupBoxMpsPath.Name = "groupBoxMpsPath";
            this.groupBoxMpsPath.Size = new Size(201, 125);
            this.groupBoxMpsPath.TabIndex = 0;
            this.groupBoxMpsPath.TabStop = false;

            // buttonMpsPathBrowse
            this.buttonMpsPathBrowse.Location = new Point(105, 11);
            this.buttonMpsPathBrowse.Name = "buttonMpsPathBrowse";
            this.buttonMpsPathBrowse.Size = new Size(48, 22);
            this.buttonMpsPathBrowse.TabIndex = 15;
            this.buttonMpsPathBrowse.Text = "...";
            this.buttonMpsPathBrowse.UseVisualStyleBackColor = true;
            this.buttonMpsPathBrowse.Click += this.buttonMpsPathBrowse_Click;

            // textBoxMPSPath
            this.textBoxMPSPath.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxMPSPath.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.textBoxMPSPath.Location = new Point(6, 39);
            this.textBoxMPSPath.Name = "textBoxMPSPath";
            this.textBoxMPSPath.Size = new Size(189, 20);
            this.textBoxMPSPath.TabIndex = 1;
            this.textBoxMPSPath.TextChanged += this.textBoxMPSPath_TextChanged;

            // labelMPSPath
            this.labelMPSPath.AutoSize = true;
            this.labelMPSPath.Location = new Point(11, 16);
            this.labelMPSPath.Name = "labelMPSPath";
            this.labelMPSPath.RightToLeft = RightToLeft.Yes;
            this.labelMPSPath.Size = new Size(55, 13);
            this.labelMPSPath.TabIndex = 13;
            this.labelMPSPath.Text = "MPS Path";

            // checkBoxHostAutoStart
            this.checkBoxHostAutoStart.AutoSize = true;
            this.checkBoxHostAutoStart.Location = new Point(28, 100);
            this.checkBoxHostAutoStart.Name = "checkBoxHostAutoStart";
            this.checkBoxHostAutoStart.Size = new Size(73, 17);
            this.checkBoxHostAutoStart.TabIndex = 3;
            this.checkBoxHostAutoStart.Text = "Auto Start";
            this.checkBoxHostAutoStart.UseVisualStyleBackColor = true;
            this.checkBoxHostAutoStart.CheckedChanged += this.checkBoxHostAutoStart_CheckedChanged;

            // checkBoxHostTracing
            this.checkBoxHostTracing.AutoSize = true;
            this.checkBoxHostTracing.Location = new Point(28, 77);
            this.checkBoxHostTracing.Name = "checkBoxHostTracing";
            this.checkBoxHostTracing.Size = new Size(62, 17);
            this.checkBoxHostTracing.TabIndex = 2;
            this.checkBoxHostTracing.Text = "Tracing";
            this.checkBoxHostTracing.UseVisualStyleBackColor = true;
            this.checkBoxHostTracing.Visible = false;
            this.checkBoxHostTracing.CheckedChanged += this.checkBoxHostTracing_CheckedChanged;

            // tabPageMsgSwitchPrinters
            this.tabPageMsgSwitchPrinters.Location = new Point(4, 22);
            this.tabPageMsgSwitchPrinters.Name = "tabPageMsgSwitchPrinters";
            this.tabPageMsgSwitchPrinters.Padding = new Padding(3);
            this.tabPageMsgSwitchPrinters.Size = new Size(708, 435);
            this.tabPageMsgSwitchPrinters.TabIndex = 3;
            this.tabPageMsgSwitchPrinters.Text = "Printers";
            this.tabPageMsgSwitchPrinters.UseVisualStyleBackColor = true;

            // tabPageMsgSwitchAdminMessage
            this.tabPageMsgSwitchAdminMessage.Location = new Point(4, 22);
            this.tabPageMsgSwitchAdminMessage.Name = "tabPageMsgSwitchAdminMessage";
            this.tabPageMsgSwitchAdminMessage.Padding = new Padding(3);
            this.tabPageMsgSwitchAdminMessage.Size = new Size(708, 435);
            this.tabPageMsgSwitchAdminMessage.TabIndex = 4;
            this.tabPageMsgSwitchAdminMessage.Text = "Admin Message";
            this.tabPageMsgSwitchAdminMessage.UseVisualStyleBackColor = true;

            // tabPageMsgSwitchStateHit
            this.tabPageMsgSwitchStateHit.Location = new Point(4, 22);
            this.tabPageMsgSwitchStateHit.Name = "tabPageMsgSwitchStateHit";
            this.tabPageMsgSwitchStateHit.Padding = new Padding(3);
            this.tabPageMsgSwitchStateHit.Size = new Size(708, 435);
            this.tabPageMsgSwitchStateHit.TabIndex = 1;
            this.tabPageMsgSwitchStateHit.Text = "State Hit";
            this.tabPageMsgSwitchStateHit.UseVisualStyleBackColor = true;

            // tabPageMsgSwitchNcicHit
            this.tabPageMsgSwitchNcicHit.Location = new Point(4, 22);
            this.tabPageMsgSwitchNcicHit.Name = "tabPageMsgSwitchNcicHit";
            this.tabPageMsgSwitchNcicHit.Padding = new Padding(3);
            this.tabPageMsgSwitchNcicHit.Size = new Size(708, 435);
            this.tabPageMsgSwitchNcicHit.TabIndex = 0;
            this.tabPageMsgSwitchNcicHit.Text = "NCIC Hit";
            this.tabPageMsgSwitchNcicHit.UseVisualStyleBackColor = true;

            // HostView
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(971, 544);
            this.Controls.Add(this.splitContainerMain);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.Name = "HostView";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.Text = "Perform Hub to Hub Broker";
            this.contextMenuStrip.ResumeLayout(false);
            this.groupBoxBottom.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPagePerformSwitch.ResumeLayout(false);
            this.tabControlPerformSwitch.ResumeLayout(false);
            this.tabPagePerformConfig.ResumeLayout(false);
            this.tabControlPerformConfig.ResumeLayout(false);
            this.tabPageCrossAgencySetUp.ResumeLayout(false);
            this.tabControlCrossAgency.ResumeLayout(false);
            this.groupBoxStartStop.ResumeLayout(false);
            this.groupBoxStartStop.PerformLayout();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.splitContainerMain).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.groupBoxTop.ResumeLayout(false);
            this.groupBoxReports.ResumeLayout(false);
            this.groupBoxMpsPath.ResumeLayout(false);
            this.groupBoxMpsPath.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
