/*
 * Windows Forms tray application for configuring and running a state interface; it checks for
 * another copy of its own executable before it creates its form. The constructor picks one of two
 * setups. If the startup path file exists, full setup creates a shared event board, Utils, an
 * interface status poller and the child views, then runs InitializeApplication. Otherwise empty
 * setup creates only a presenter, so the user can enter settings and save them. The IHostView
 * setters copy the combo values into fields, and those fields decide which switch and state views
 * are built and started. _suppressEvents keeps setup writes from counting as edits, and _isRunning
 * locks the configuration while the interface runs.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Runtime.InteropServices;
using Microsoft.Win32;

using QuaveVik.Zalvero.State.Generic.Business;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.CommonUtils.HOST;
using QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.HOST.INTERFACES;
using QuaveVik.Zalvero.State.Generic.Host.MVP.PRESENTERS.HOST;
using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.HOST;
using QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.HOST;
using QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO;
using QuaveVik.Zalvero.Mps.Interfaces.Host.Helpers;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Mvp.Views;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Mvp.Views;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Mvp.Views;
using QuaveVik.Zalvero.State.Generic.TraceListener.MVP.VIEWS;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Events;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Util.Log;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using Login = QuaveVik.Zalvero.Messaging.Common.Utils.COMMON.Forms;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.HOST
{
    public partial class HostView : Form, IHostView, IEventBoardSubscriber
    {
        #region IMember Variables
        /// <summary>
        /// Static. It is created only in SetupHostPresenterFull and handed to Utils, the
        /// presenter's service and every child view. In empty setup it stays null, which is why
        /// each trace post in this class is guarded by a null check.
        /// </summary>
        private static EventBoard _eventBoard = null;
        /// <summary>
        /// Set from TraceOnEventArgs posted on the event board; the shown code only stores it.
        /// </summary>
        private bool _traceOn;
        /// <summary>
        /// True after any user edit to the MPS path, the auto start box or a format combo. One flag
        /// serves both save buttons, and a successful save through either button clears it.
        /// </summary>
        private bool _isDirty;
        /// <summary>
        /// While true, every change handler returns before marking the form dirty. Values written
        /// during setup, such as DataSource binding and presenter initialization, therefore do not
        /// enable the save buttons.
        /// </summary>
        private bool _suppressEvents;
        private TraceSettingsView _traceSettingsView;
        /// <summary>
        /// Built in its full form by SetupHostPresenter or in its empty form by
        /// SetupHostPresenterEmpty; it stays null only if construction threw.
        /// </summary>
        private HostPresenter _presenter;
        private static SoftwareUpdater _softwareUpdater = null;
        private SwitchConnectionView _switchConnectionView;
        private NcicHitView _ncicHitView;
        private StateHitView _stateHitView;
        private AdminMessageView _adminMessageView;
        private SupportedAgenciesView _supportedAgenciesView;
        private PrinterSetupView _printerSetupView;
        private BlankCorrelationIDView _blankCorrelationIDView;
        /// <summary>
        /// Static because the static OnSoftwareUpdateAvailable handler reads it. Full setup fills
        /// it from QuasaLin.Disk(INTERVAL).
        /// </summary>
        private static string _watcherPath = string.Empty;
        /// <summary>
        /// Search pattern handed to CheckForZalveroDown at startup; a matching file in the watcher
        /// folder stops the process.
        /// </summary>
        private const string _zalveroFlagFile = "Zalvero*.flg";
        /// <summary>
        /// Set when the window is restored from the tray menu and cleared by OnResize on minimize;
        /// while it is false, a tray double-click shows the window.
        /// </summary>
        private bool _genericStateHostIsShown;
        /// <summary>
        /// Result of the last connect or disconnect attempt on the switch connection view; true
        /// means connected.
        /// </summary>
        private bool _clientConnected;
        private COLLECTV2View _collectV2ConfigView;
        private GALROTIXView _galrotixConfigView;
        private DMPP2020View _dmp2020ConfigView;
        private StartupPathHelper _startupPathHelper;
        private QuasaLin _quasaLin;
        /// <summary>
        /// Started by StartPollingTimer after a successful Login with the 15 minute interval set in
        /// SetupPoller; its Elapsed handler stops it again.
        /// </summary>
        private System.Timers.Timer _poller;
        /// <summary>
        /// Used only as the argument to QuasaLin.Disk for the watcher and log folder.
        /// </summary>
        private const int INTERVAL = 15;
        /// <summary>
        /// True while the switch connection is started. It locks the configuration tabs and group
        /// boxes, and it decides whether the constructor posts a Stopped status.
        /// </summary>
        private bool _isRunning;
        /// <summary>
        /// Reports interface status values (starting, idle, stopped, shutdown). It exists only
        /// after full setup, so each use is null-checked.
        /// </summary>
        private InterfacePoller _interfacePoller;
        #endregion

        /// <summary>
        /// Win32 call used only to bring an already running copy's main window to the front.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern IntPtr SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// The Windows Forms UI thread has to be a single-threaded apartment, and dialogs such as
        /// FolderBrowserDialog depend on it.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // Single-copy guard: a second launch activates the first copy's window and ends
            // without creating a form.
            if (AppIsAlreadyRunning())
            {
                // No message loop is running yet, so returning from Main is what ends this
                // process.
                Application.Exit();

                return;
            }

            // Both calls have to run before the first control is created, which is why they come
            // before new HostView().
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new HostView());
        }

        /// <summary>
        /// Looks at every process with the same name and treats one as a duplicate only if it has a
        /// different id and the same executable path, compared without case. The first match has
        /// its main window brought forward.
        /// </summary>
        private static bool AppIsAlreadyRunning()
        {
            var currentProcess = System.Diagnostics.Process.GetCurrentProcess();

            // Trace: two launches of the same exe from the same folder match. A different exe with
            // the same process name in another folder does not.
            foreach (var process in System.Diagnostics.Process.GetProcessesByName(currentProcess.ProcessName))
            {
                // Reading MainModule of another process can throw Win32Exception (for example
                // access denied) or InvalidOperationException once that process has exited. Such
                // processes are skipped and the loop goes on to the next one.
                try
                {
                    if ((process.Id != currentProcess.Id) &&
                        (process.MainModule.FileName.ToLower().Equals(currentProcess.MainModule.FileName.ToLower())))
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

            // No other readable process runs this same executable.
            return false;
        }

        /// <summary>
        /// Static handler for the updater. An available update ends the process with exit code -1
        /// unless imcsqldb.flg exists in the watcher folder.
        /// </summary>
        protected static void OnSoftwareUpdateAvailable(SoftwareUpdater.SoftwareUpdateAvailableEventArgs e)
        {
            if (e.IsSoftwareUpdate && !System.IO.File.Exists(_watcherPath + "\\imcsqldb.flg"))
            {
                Environment.Exit(-1);
            }
        }

        /// <summary>
        /// Attaches the Close and Restore menu to the tray icon, sets its tooltip text and keeps it
        /// visible.
        /// </summary>
        private void UseNotify()
        {
            notifyIcon.ContextMenuStrip = contextMenuStrip;
            // In .NET Framework, NotifyIcon text is limited to 63 characters; "ZALVERO State
            // Interface" is 19.
            notifyIcon.Text = string.Format("{0} State Interface", "ZALVERO");
            notifyIcon.Visible = true;
        }

        /// <summary>
        /// The tray icon is disposed before the message loop is told to end, so the icon is removed
        /// from the notification area first.
        /// </summary>
        protected void OnCloseClick(object sender, EventArgs e)
        {
            notifyIcon.Dispose();
            Application.Exit();
        }

        /// <summary>
        /// Acts only on a minimized window. It marks the window as shown, so later tray
        /// double-clicks are ignored until the next minimize clears the flag.
        /// </summary>
        protected void OnRestoreClick(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                _genericStateHostIsShown = true;
                Show();
                WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// Shows the window only while _genericStateHostIsShown is false. It does not set the flag
        /// itself, so repeated double-clicks keep showing and normalizing the window.
        /// </summary>
        protected void OnNotifyDoubleClick(object sender, EventArgs e)
        {
            if (!_genericStateHostIsShown)
            {
                Show();
                WindowState = FormWindowState.Normal;
            }
        }

        #region Event Overrides
        /// <summary>
        /// The tray handlers are attached here rather than in the designer. After the tray icon is
        /// set up, Hide is called.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            closeMenuItem.Click += OnCloseClick;
            restoreMenuItem.Click += OnRestoreClick;
            notifyIcon.DoubleClick += OnNotifyDoubleClick;

            UseNotify();
            Hide();
        }

        /// <summary>
        /// Minimizing hides the window entirely and clears the shown flag, which lets a tray
        /// double-click bring it back.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            if (FormWindowState.Minimized == WindowState)
            {
                _genericStateHostIsShown = false;
                Hide();
            }
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
        }

        /// <summary>
        /// The tray icon is disposed after the form has closed; OnCloseClick also disposes it
        /// before exiting.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            notifyIcon.Dispose();
        }
        #endregion Event Overrides

        /// <summary>
        /// Cached copies of the combo values, assigned only by the IHostView setters. _clientType
        /// and _stateProtocol decide what SetupSwitchViews, SetupStateViews, DoStartup and
        /// DoShutdown build or drive.
        /// </summary>
        private string _clientType = string.Empty;
        private string _clientFormat = string.Empty;
        private string _clientVersion = string.Empty;
        private string _stateProtocol = string.Empty;
        private string _stateVersion = string.Empty;
        private string _state = string.Empty;
        /// <summary>
        /// Filled from the executing assembly in full setup; _productVersion becomes the poller's
        /// InterfaceVersion.
        /// </summary>
        private string _executableName = string.Empty;
        private string _productName = string.Empty;
        private string _productVersion = string.Empty;

        /// <summary>
        /// Order: designer controls, branded title texts, then full or empty setup depending on
        /// whether the startup path file exists.
        /// </summary>
        public HostView()
        {
            InitializeComponent();

            tabPagePerformSwitch.Text = string.Format("{0} Switch", "ZALVERO");
            Text = string.Format("{0} State Interface", "ZALVERO");

            _startupPathHelper = new StartupPathHelper();

            if( _startupPathHelper != null )
            {
                // Full setup builds the event board, Utils, poller and child views. Empty setup
                // lets the user enter configuration and save it, with start and reports disabled.
                if (_startupPathHelper.StartUpPathFileExists())
                {
                    SetupHostPresenterFull();
                }
                else
                {
                    SetupHostPresenterEmpty();
                }

                // Without this, a full setup that does not auto start would leave the poller
                // reporting the Starting status set in SetupHostPresenterFull.
                if (_interfacePoller != null && !_isRunning)
                {
                    // Runs after either setup; it posts Stopped unless auto start left the
                    // interface running.
                    _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Stopped);
                }
            }
        }

   
        #region IEventBoardSubscriber Implementation
        /// <summary>
        /// Single callback for events posted on the board this form subscribed to in full setup. It
        /// dispatches on the runtime type of the args, and any other event type is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e) // This is the subscriber-side callback function
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
            else if (e is SendSwitchShutdownMessageEventArgs)
            {
                OnZalveroSwitchShutdownMessage(sender, (SendSwitchShutdownMessageEventArgs)e);
            }
            else if (e is SecureLoginEventArgs)
            {
                OnSecureLogin(sender, (SecureLoginEventArgs)e);
            }
        }
        #endregion

        #region IEventBoard Implementation
        /// <summary>
        /// Only stores the flag for this form.
        /// </summary>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// A login request opens the modal login dialog; the bool that Login returns is not used
        /// here.
        /// </summary>
        protected void OnSecureLogin(object sender, SecureLoginEventArgs e)
        {
            if (e.LoginRequired)
            {
                Login();
            }
        }

        /// <summary>
        /// A shutdown request ends the process at once with exit code -1. Environment.Exit does not
        /// run the form's closing or closed overrides.
        /// </summary>
        protected void OnZalveroSwitchShutdownMessage(object sender, SendSwitchShutdownMessageEventArgs e)
        {
            if (e.Shutdown)
            {
                Environment.Exit(-1);
            }
        }
        #endregion

        #region Private Setup Methods
        /// <summary>
        /// Runs the setup steps in a fixed order and stops at the first one that returns false,
        /// skipping the rest. It is called only from SetupHostPresenterFull while _suppressEvents
        /// is true.
        /// </summary>
        private bool InitializeApplication()
        {
            if (!SetupTraceSettingsView())
            {
                return false;

            }

            // The combo lists are filled before the presenter is created and initialized.
            if (!LoadComboBoxes())
            {
                return false;
            }

            if (!SetupHostPresenter())
            {
                return false;

            }

            // The switch and state views come after the presenter because they switch on
            // _clientType and _stateProtocol, which only the ClientType and StateProtocol setters
            // assign.
            if (!SetupSwitchViews())
            {
                return false;

            }

            if (!SetupStateViews())
            {
                return false;

            }

            // DoAutoStart runs last because starting uses the switch connection view built above.
            if (!SetupPoller())
            {
                return false;

            }

            if (!DoAutoStart())
            {
                return false;
            }


            // _isDirty is still false here because every setup write was suppressed, so both save
            // buttons start disabled.
            EnableDisableSaveGroupBoxMPSPathButton(_isDirty);
            EnableDisableSaveGroupBoxFormatButton(_isDirty);

            return true;
        }

        /// <summary>
        /// Builds the tracing tab's settings control over the shared event board and QuasaLin. Any
        /// exception is traced when the board exists and reported as false.
        /// </summary>
        private bool SetupTraceSettingsView()
        {
            bool isSuccessful = true;

            try
            {
                _traceSettingsView = new TraceSettingsView(_eventBoard, _utils.QuasaLin);
                _traceSettingsView.BackColor = Color.White;
                _traceSettingsView.Dock = DockStyle.Fill;
                _traceSettingsView.Location = new Point(3, 3);
                _traceSettingsView.Name = "TraceSettingsView";
                _traceSettingsView.TabIndex = 0;

                tabPageTracing.Controls.Add(_traceSettingsView);

            }
            catch (Exception ex)
            {
                if ((_eventBoard != null))
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostView", "SetupTraceSettingsView - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                }
                isSuccessful = false;
            }

            return isSuccessful;
        }

        /// <summary>
        /// Fills the six format combos. Each is cleared first, which also drops the designer's
        /// preset items for protocol and state version before the enum values or fixed lists are
        /// put in.
        /// </summary>
        private bool LoadComboBoxes()
        {
            bool isSuccessful = true;

            try
            {
                comboBoxClientType.Items.Clear();
                comboBoxState.Items.Clear();
                comboBoxClientFormat.Items.Clear();
                comboBoxClientVersion.Items.Clear();
                comboBoxStateProtocol.Items.Clear();
                comboBoxStateVersion.Items.Clear();

                // Client Type Settings
                comboBoxClientType.DataSource = Enum.GetValues(typeof(Enums.ClientType));

                //State Settings
                comboBoxState.DataSource = Enum.GetValues(typeof(Enums.StateType));

                // Client Format Settings
                comboBoxClientFormat.DataSource = Enum.GetValues(typeof(Enums.ClientFormatType));

                // Client Version Settings
                string[] clientVersions;
                // The client and state version lists each get one fixed entry, so 1.0 is the only
                // version the user can pick.
                clientVersions = new[] { "1.0"};
                comboBoxClientVersion.Items.AddRange(clientVersions);

                // State Protocol Settings
                comboBoxStateProtocol.DataSource = Enum.GetValues(typeof(Enums.StateProtocolType));

                // State Version Settings
                string[] stateVersions;
                stateVersions = new[] { "1.0"};
                comboBoxStateVersion.Items.AddRange(stateVersions);

            }
            catch (Exception ex)
            {
                if ((_eventBoard != null))
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostView", "LoadComboBoxes - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                }
                isSuccessful = false;
            }

            return isSuccessful;
        }


        /// <summary>
        /// Full presenter: this view, a new model, a HostService over the shared Utils and event
        /// board, then Initialize. Used only from InitializeApplication.
        /// </summary>
        private bool SetupHostPresenter()
        {
            bool isSuccessful = true;

            try
            {
                _presenter = new HostPresenter(this,
                                               new HostModel(),
                                               new HostService(_utils, _eventBoard),
                                               _utils, _eventBoard);
                _presenter.Initialize();

            }
            catch (Exception ex)
            {
                if ((_eventBoard != null))
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostView", "SetupHostPresenter - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                }
                isSuccessful = false;
            }

            return isSuccessful;
        }

        /// <summary>
        /// Used when no startup path file exists. No event board or Utils is created, so
        /// _eventBoard and _quasaLin stay null. Start/stop and reports are disabled because
        /// both depend on them. _suppressEvents keeps values set during Initialize from marking the
        /// form dirty.
        /// </summary>
        private bool SetupHostPresenterEmpty()
        {
            bool isSuccessful = true;

            try
            {
                _suppressEvents = true;
                _presenter = new HostPresenter(this,
                                               new HostModel());
                _presenter.Initialize();
                // Reached only if Initialize returns normally; if it throws, _suppressEvents stays
                // true and the change handlers keep returning early.
                _suppressEvents = false;

                groupBoxStartStop.Enabled = false;
                groupBoxReports.Enabled = false;

            }
            catch (Exception ex)
            {
                if ((_eventBoard != null))
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostView", "SetupHostPresenterEmpty - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                }
                isSuccessful = false;
            }

            return isSuccessful;
        }

        /// <summary>
        /// Startup path file present: builds the shared services, reports the interface as
        /// starting, exits if a down flag is found, then runs InitializeApplication with change
        /// events suppressed.
        /// </summary>
        private bool SetupHostPresenterFull()
        {
            bool isSuccessful = true;

            try
            {
                // The board must exist before Utils, which receives it, and before any child view.
                _eventBoard = new EventBoard();
                var mpsPath = _startupPathHelper.MpsPath;
                _utils = new Utils(_eventBoard, mpsPath);
                _quasaLin = _utils.QuasaLin;

                // AssemblyInfo is disposable; the three values are copied out before it is
                // disposed.
                using (AssemblyInfo assy = new AssemblyInfo(System.Reflection.Assembly.GetExecutingAssembly()))
                {
                    _executableName = assy.ExecutableName;
                    _productName = assy.Product;
                    _productVersion = assy.FileVersion;
                }

                // The poller starts reporting Starting right away. DoStartup later moves it to
                // Idle when connected or to Stopped when not.
                _interfacePoller = new InterfacePoller(_quasaLin);
                _interfacePoller.InterfaceType = enInterfaceType.enitStatePlug;
                _interfacePoller.InterfaceVersion = _productVersion;
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enISStarting);
                _interfacePoller.StartTimer();

                // The folder returned by Disk(INTERVAL) is used both for the down-flag search and
                // by OnSoftwareUpdateAvailable.
                _watcherPath = _utils.QuasaLin.Disk(INTERVAL);

                // Both the updater and its handler are static, and the handler reads the static
                // _watcherPath.
                _softwareUpdater = new SoftwareUpdater();
                _softwareUpdater.SoftwareUpdateAvailable += OnSoftwareUpdateAvailable;

                // A file matching Zalvero*.flg in the watcher folder ends the process with exit code
                // -1 after logging. Environment.Exit does not return, and no form closing events
                // run.
                if (_softwareUpdater.CheckForZalveroDown(_watcherPath + "\\", _zalveroFlagFile, true))
                {
                    // The down message is written to ZalveroSys.log in the folder from
                    // Disk(INTERVAL), and the writer is disposed before the process exits.
                    using (
                        var log = new TraceWriter("QuaveVik.Zalvero.StateGenericHost",
                                                  ClientVersion, _quasaLin.CurrentSystem.ToString(),
                                                  _quasaLin.Disk(INTERVAL),
                                                  "ZalveroSys.log"))
                    {
                        log.WriteToLogFile(System.Diagnostics.TraceEventType.Information,
                                           "Encountered ZALVERO Down flag (Zalvero*.flg) - STOPPING");
                    }

                    Environment.Exit(-1);
                    return false;
                }

                // Suppression covers the subscription and the whole initialize chain, so
                // DataSource binding and presenter values do not count as user edits.
                _suppressEvents = true;
                // Subscribing before InitializeApplication lets events posted during setup reach
                // EventBoard_EventPosted.
                _eventBoard.AddSubscriber(this);
                if (!InitializeApplication())
                {
                    // A failed step only shows this message; the groups below are still enabled
                    // and the method still returns true.
                    MessageBox.Show(@"An error occured while trying to load the interface",
                                    "QuaveVik State Interface",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
                _suppressEvents = false;

                groupBoxStartStop.Enabled = true;
                groupBoxReports.Enabled = true;

            }
            catch (Exception ex)
            {
                // The exception is traced only if the board was created before the failure.
                if ((_eventBoard != null))
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostView", "SetupHostPresenterFull - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                }
                isSuccessful = false;
            }

            return isSuccessful;
        }

        /// <summary>
        /// Builds the six switch tabs only when the cached client type is exactly "PERFORM"; the
        /// match is case-sensitive. Any other value leaves the tabs empty and still returns true.
        /// </summary>
        private bool SetupSwitchViews()
        {
            bool isSuccessful = true;

            try
            {
                switch (_clientType)
                {
                    case "PERFORM":
                        // The connection view has to be created first, because five of the views
                        // below are constructed with the settings value read from its switch
                        // manager.
                        _switchConnectionView = new SwitchConnectionView(_utils, _eventBoard);
                        _switchConnectionView.BackColor = Color.White;
                        _switchConnectionView.Dock = DockStyle.Fill;
                        _switchConnectionView.Location = new Point(3, 3);
                        _switchConnectionView.Name = "SwitchConnectionView";
                        _switchConnectionView.TabIndex = 0;
                        tabPageMsgSwitchConnection.Controls.Add(_switchConnectionView);

                        _ncicHitView = new NcicHitView(_utils, _eventBoard, _switchConnectionView._zalveroSwitchManager._zalveroInterfaceSettingsStruct);
                        _ncicHitView.BackColor = Color.White;
                        _ncicHitView.Dock = DockStyle.Fill;
                        _ncicHitView.Location = new Point(3, 3);
                        _ncicHitView.Name = "NcicHitView";
                        _ncicHitView.TabIndex = 0;
                        tabPageMsgSwitchNcicHit.Controls.Add(_ncicHitView);

                        _stateHitView = new StateHitView(_utils, _eventBoard, _switchConnectionView._zalveroSwitchManager._zalveroInterfaceSettingsStruct);
                        _stateHitView.BackColor = Color.White;
                        _stateHitView.Dock = DockStyle.Fill;
                        _stateHitView.Location = new Point(3, 3);
                        _stateHitView.Name = "StateHitView";
                        _stateHitView.TabIndex = 0;
                        tabPageMsgSwitchStateHit.Controls.Add(_stateHitView);

                        _adminMessageView = new AdminMessageView(_utils, _eventBoard, _switchConnectionView._zalveroSwitchManager._zalveroInterfaceSettingsStruct);
                        _adminMessageView.BackColor = Color.White;
                        _adminMessageView.Dock = DockStyle.Fill;
                        _adminMessageView.Location = new Point(3, 3);
                        _adminMessageView.Name = "AdminMessageView";
                        _adminMessageView.TabIndex = 0;
                        tabPageMsgSwitchAdminMessage.Controls.Add(_adminMessageView);

                        _supportedAgenciesView = new SupportedAgenciesView(_utils, _eventBoard, _switchConnectionView._zalveroSwitchManager._zalveroInterfaceSettingsStruct);
                        _supportedAgenciesView.BackColor = Color.White;
                        _supportedAgenciesView.Dock = DockStyle.Fill;
                        _supportedAgenciesView.Location = new Point(3, 3);
                        _supportedAgenciesView.Name = "SupportedAgenciesView";
                        _supportedAgenciesView.TabIndex = 0;
                        tabPageMsgSwitchSupAgencies.Controls.Add(_supportedAgenciesView);

                        _printerSetupView = new PrinterSetupView(_utils, _eventBoard, _switchConnectionView._zalveroSwitchManager._zalveroInterfaceSettingsStruct);
                        _printerSetupView.BackColor = Color.White;
                        _printerSetupView.Dock = DockStyle.Fill;
                        _printerSetupView.Location = new Point(3, 3);
                        _printerSetupView.Name = "PrinterSetupView";
                        _printerSetupView.TabIndex = 0;
                        tabPageMsgSwitchPrinters.Controls.Add(_printerSetupView);

                        // The correlation ID view is the one switch view built without that
                        // settings value; it takes only Utils and the event board.
                        _blankCorrelationIDView = new BlankCorrelationIDView(_utils, _eventBoard);
                        _blankCorrelationIDView.BackColor = Color.White;
                        _blankCorrelationIDView.Dock = DockStyle.Fill;
                        _blankCorrelationIDView.Location = new Point(3, 3);
                        _blankCorrelationIDView.Name = "BlankCorrelationIDView";
                        _blankCorrelationIDView.TabIndex = 0;
                        tabPageMsgSwitchCorID.Controls.Add(_blankCorrelationIDView);

                        break;
                }

            }
            catch (Exception ex)
            {
                if ((_eventBoard != null))
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostView", "SetupSwitchViews - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                }
                isSuccessful = false;
            }

            return isSuccessful;
        }

        /// <summary>
        /// The cached protocol is upper-cased, so "collectv2" and "COLLECTV2" pick the same view.
        /// An unknown protocol adds nothing and still returns true.
        /// </summary>
        private bool SetupStateViews()
        {
            bool isSuccessful = true;

            try
            {
                switch (_stateProtocol.ToUpper())
                {
                    case "COLLECTV2":
                        _collectV2ConfigView = new COLLECTV2View(_utils, _eventBoard);
                        _collectV2ConfigView.BackColor = Color.White;
                        _collectV2ConfigView.Dock = DockStyle.Fill;
                        _collectV2ConfigView.Location = new Point(3, 3);
                        _collectV2ConfigView.Name = "COLLECTV2ConfigView";
                        _collectV2ConfigView.TabIndex = 0;
                        tabPageStateSwitch.Controls.Add(_collectV2ConfigView);
                        break;
                    case "GALROTIX":
                        // GALROTIX is built only if the registry check passes; otherwise the user
                        // is told and the tab stays empty, which still counts as success.
                        if (Get45or451FromRegistry())
                        {
                            _galrotixConfigView = new GALROTIXView(_utils, _eventBoard);
                            _galrotixConfigView.BackColor = Color.White;
                            _galrotixConfigView.Dock = DockStyle.Fill;
                            _galrotixConfigView.Location = new Point(3, 3);
                            _galrotixConfigView.Name = "GALROTIXConfigView";
                            _galrotixConfigView.TabIndex = 0;
                            tabPageStateSwitch.Controls.Add(_galrotixConfigView);
                        }
                        else
                        {
                            MessageBox.Show("This state protocol requires .NET Framework version 4.5 or higher");
                        }
                        break;
                    case "DMPP2020":
                        _dmp2020ConfigView = new DMPP2020View(_utils, _eventBoard);
                        _dmp2020ConfigView.BackColor = Color.White;
                        _dmp2020ConfigView.Dock = DockStyle.Fill;
                        _dmp2020ConfigView.Location = new Point(3, 3);
                        _dmp2020ConfigView.Name = "DMPP2020ConfigView";
                        _dmp2020ConfigView.TabIndex = 0;
                        tabPageStateSwitch.Controls.Add(_dmp2020ConfigView);
                        break;
                }
            }
            catch (Exception ex)
            {
                if ((_eventBoard != null))
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostView", "SetupStateViews - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                }
                isSuccessful = false;
            }

            return isSuccessful;
        }

        /// <summary>
        /// Creates the timer and attaches its handler but does not start it; StartPollingTimer does
        /// that after a successful Login.
        /// </summary>
        private bool SetupPoller()
        {
            bool isSuccessful = true;

            try
            {
                _poller = new System.Timers.Timer(900000.0); // 900000 = 15 minutes
                _poller.Elapsed += OnPollerTimerElapsed;
            }
            catch (Exception ex)
            {
                if ((_eventBoard != null))
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostView", "SetupPoller - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                }
                isSuccessful = false;
            }

            return isSuccessful;
        }

        /// <summary>
        /// Starts the interface only when AutoStart reads "Y" and both CheckFieldsConfig and
        /// CheckProtocols pass. Each failed check is traced and shown to the user, but only an
        /// exception makes this return false.
        /// </summary>
        private bool DoAutoStart()
        {
            bool isSuccessful = true;

            try
            {
                // Trace: box checked gives "Y" and the checks run; box unchecked gives "N",
                // nothing starts and true is returned.
                if (AutoStart == "Y")
                {
                    if (CheckFieldsConfig())
                    {
                        if (CheckProtocols())
                        {
                            DoStartup();
                        }
                        else
                        {
                            if ((_eventBoard != null))
                            {
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostView", "DoAutoStart", "The State Interface - Client Type and/or State Protocol are required fields", System.Diagnostics.TraceLevel.Info));
                            }
                            MessageBox.Show("The State Interface - Client Type and/or State Protocol are required fields", string.Format("{0} State Interface", "ZALVERO"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        if ((_eventBoard != null))
                        {
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostView", "DoAutoStart", "The State Interface application has not been configured\n" +
                                                                                                           "so AutoStart cannot be run",
                                                                                                           System.Diagnostics.TraceLevel.Info));
                        }
                        MessageBox.Show("The State Interface application has not been configured\n" +
                                        "so AutoStart cannot be run",
                                        string.Format("{0} State Interface", "ZALVERO"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                if ((_eventBoard != null))
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostView", "DoAutoStart - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                }
                isSuccessful = false;
            }

            return isSuccessful;
        }

        /// <summary>
        /// Reads the Release value under NDP\v4\Full from the 32-bit registry view of HKLM and
        /// passes it to CheckFor45DotVersion.
        /// </summary>
        private bool Get45or451FromRegistry()
        {
            bool is45 = false;

            using (RegistryKey key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full\\"))
            {
                // A missing Release value comes back as null, which Convert.ToInt32 turns into 0,
                // so the check fails. If the key itself is missing, OpenSubKey returns null and
                // the GetValue call throws; SetupStateViews catches that and returns false.
                var releaseKey = Convert.ToInt32(key.GetValue("Release"));
                is45 = CheckFor45DotVersion(releaseKey);
            };

            return is45;
        }

        // Checking the version using >= will enable forward compatibility,
        // however you should always compile your code on newer versions of
        // the framework to ensure your app works the same.
        private bool CheckFor45DotVersion(int releaseKey)
        {
            // The thresholds are tested from highest down and each one returns true, so the result
            // equals releaseKey >= 378389. Trace: 378675 fails the first two tests and passes the
            // third; 378000 fails all four and returns false.
            if (releaseKey >= 393273)
            {
                // .NET 4.6 RC1
                // OR .NET 4.6 RC
                return true;
            }
            if (releaseKey >= 379893)
            {
                // .NET 4.5.2
                return true;
            }
            if (releaseKey >= 378675)
            {
                // .NET 4.5.1
                return true;
            }
            if (releaseKey >= 378389)
            {
                // .NET 4.5
                return true;
            }
            // This code should never execute.  A non-null release key should mean
            // that 4.5 or later is installed.  
            return false;
        }

        #endregion

        #region IHostView Implementation

        /// <summary>
        /// Each getter reads the live control text. Each setter trims the value, writes it through
        /// ExecuteSecure, then copies the control text into the matching field.
        /// </summary>
        public string State
        {
            get { return comboBoxState.Text; }

            set
            {
                // A null value throws from Trim inside the action.
                ExecuteSecure(() => { comboBoxState.Text = value.Trim(); });
                _state = comboBoxState.Text;
            }
        }

        /// <summary>
        /// Maps the check box to "Y" when checked and to "N" when not; no other value is returned.
        /// </summary>
        public string AutoStart
        {
            get
            {
                const bool isRunning = true;
                var strAutoStart = string.Empty;

                bool isChecked = checkBoxHostAutoStart.Checked;

                if (isChecked)
                {
                    if (isChecked == isRunning)
                    {
                        strAutoStart = "Y";
                    }
                }
                else
                {
                    strAutoStart = "N";
                }
                return strAutoStart;
            }

            set
            {
                var autoStart = false;

                // Matching is exact: "Y" checks the box, "N" unchecks it, and anything else, such
                // as "y" or "yes", also leaves it unchecked.
                switch (value.Trim())
                {
                    case "Y":
                        autoStart = true;
                        break;
                    case "N":
                        autoStart = false;
                        break;
                }
                ExecuteSecure(() => checkBoxHostAutoStart.Checked = autoStart);
            }
        }

        /// <summary>
        /// Status text shown beside the start and stop buttons; unlike the combo values it is not
        /// cached in a field.
        /// </summary>
        public string InterfaceStatus
        {
            get { return textBoxStatus.Text; }

            set
            {
                ExecuteSecure(() => { textBoxStatus.Text = value.Trim(); });
            }
        }


        public string ClientType
        {
            get { return comboBoxClientType.Text; }

            set
            {
                ExecuteSecure(() => { comboBoxClientType.Text = value.Trim(); });
                _clientType = comboBoxClientType.Text;
            }
        }

        public string ClientFormat
        {
            get { return comboBoxClientFormat.Text; }

            set
            {
                ExecuteSecure(() => { comboBoxClientFormat.Text = value.Trim(); });
                _clientFormat = comboBoxClientFormat.Text;
            }
        }

        public string ClientVersion
        {
            get { return comboBoxClientVersion.Text; }

            set
            {
                ExecuteSecure(() => { comboBoxClientVersion.Text = value.Trim(); });
                _clientVersion = comboBoxClientVersion.Text;
            }
        }

        public string StateProtocol
        {
            get { return comboBoxStateProtocol.Text; }

            set
            {
                ExecuteSecure(() => { comboBoxStateProtocol.Text = value.Trim(); });
                _stateProtocol = comboBoxStateProtocol.Text;
            }
        }

        public string StateVersion
        {
            get { return comboBoxStateVersion.Text; }

            set
            {
                ExecuteSecure(() => { comboBoxStateVersion.Text = value.Trim(); });
                _stateVersion = comboBoxStateVersion.Text;
            }
        }

        /// <summary>
        /// Not cached either; CheckFieldsConfig and both save handlers read the text box directly.
        /// </summary>
        public string MpsPath
        {
            get { return textBoxMPSPath.Text; }

            set
            {
                ExecuteSecure(() => { textBoxMPSPath.Text = value.Trim(); });
            }
        }

        /// <summary>
        /// Exposes the single dirty flag through IHostView.
        /// </summary>
        public bool IsDirty { get { return _isDirty; } }
        #endregion IHostView Implementation

        #region Method Overloads
        /// <summary>
        /// On a non-UI thread the action is queued with BeginInvoke and runs later on the UI
        /// thread, without waiting; on the UI thread it runs immediately.
        /// </summary>
        private void ExecuteSecure(Action a)
        {
            if (InvokeRequired)
            {
                BeginInvoke(a);
                return;
            }
            a.Invoke();
        }

        /// <summary>
        /// Only PERFORM has a start path. Any other client type does nothing, leaving status,
        /// _isRunning and the groups as they were.
        /// </summary>
        private void DoStartup()
        {
            switch (_clientType)
            {
                case "PERFORM":
                    if (_switchConnectionView != null)
                    {
                        // The connection view is given this form as its MainWindowHandle if it has
                        // none yet.
                        if (_switchConnectionView.MainWindowHandle == null)
                        {
                            _switchConnectionView.MainWindowHandle = this;
                        }

                        // Connected: status Started, _isRunning set, configuration groups locked,
                        // poller Idle. Not connected: status Stopped, groups unlocked, poller
                        // Stopped.
                        _clientConnected = _switchConnectionView.DoStartup();

                        if ((_clientConnected))
                        {
                            _presenter.OnInterfaceStatusChanged("Started");
                            _isRunning = true;
                            EnableDisableGroupBoxes(false);

                            if (_interfacePoller != null)
                            {
                                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enISIdle);
                            }
                        }
                        else
                        {
                            _presenter.OnInterfaceStatusChanged("Stopped");
                            _isRunning = false;
                            EnableDisableGroupBoxes(true);

                            if (_interfacePoller != null)
                            {
                                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Stopped);
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Mirror of DoStartup for stopping. The connection view's DoShutdown returns true when the
        /// disconnect worked, so its result is negated into _clientConnected.
        /// </summary>
        private void DoShutdown()
        {
            switch (_clientType)
            {
                case "PERFORM":
                    if (_switchConnectionView != null)
                    {
                        if (_switchConnectionView.MainWindowHandle == null)
                        {
                            _switchConnectionView.MainWindowHandle = this;
                        }

                        _clientConnected = !_switchConnectionView.DoShutdown();

                        // A failed shutdown keeps the interface marked as running, with status
                        // Started and the groups locked. The poller is not touched here; the stop
                        // button posts Stopped afterwards in either case.
                        if (!(_clientConnected))
                        {
                            _presenter.OnInterfaceStatusChanged("Stopped");
                            _isRunning = false;
                            EnableDisableGroupBoxes(true);
                        }
                        else
                        {
                            _presenter.OnInterfaceStatusChanged("Started");
                            _isRunning = true;
                            EnableDisableGroupBoxes(false);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// All seven values must be non-null and non-empty. Whitespace counts as present, so a path
        /// of a single space passes this check.
        /// </summary>
        private bool CheckFieldsConfig()
        {
            if (string.IsNullOrEmpty(MpsPath) ||
                string.IsNullOrEmpty(ClientType) ||
                string.IsNullOrEmpty(State) ||
                string.IsNullOrEmpty(ClientFormat) ||
                string.IsNullOrEmpty(ClientVersion) ||
                string.IsNullOrEmpty(StateProtocol) ||
                string.IsNullOrEmpty(StateVersion))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Both the client type and the state protocol must differ from "NA"; the comparison is
        /// exact and case-sensitive.
        /// </summary>
        private bool CheckProtocols()
        {
            if (ClientType != "NA" &&
                StateProtocol != "NA")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Shows the modal login dialog, where a null id means no user was returned. With an id,
        /// the rights string for "B" is loaded. If its ServerSettings field reads "1", the poll
        /// timer is started and true is returned. Every other path returns false, and exceptions
        /// are traced.
        /// </summary>
        public bool Login()
        {
            try
            {
                if (_presenter != null)
                {
                    if (_utils.QuasaLin != null)
                    {
                        Login.Login objLogin = new Login.Login(_utils.QuasaLin.StartingPath);
                        string mtnID;
                        objLogin.ShowDialog(out mtnID);
                        objLogin.Dispose();


                        if (mtnID != null)
                        {
                            var dbHelper = new DBHelper(_utils.QuasaLin);
                            SecMobileString secString = new SecMobileString();
                            string strrights = dbHelper.GetSecurityRights(mtnID, "B");
                            secString.tRecBuffer = strrights;
                            // Any other ServerSettings value falls through to the false below
                            // without starting the timer.
                            if (secString.ServerSettings == "1")
                            {
                                StartPollingTimer();
                                return true;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    return false;
                }
                return false;
            }
            catch (Exception ex)
            {
                if ((_eventBoard != null))
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostView", "Login - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                }
                return false;
            }
        }

        /// <summary>
        /// Each successful login starts the timer; OnPollerTimerElapsed stops it again after one
        /// interval.
        /// </summary>
        private void StartPollingTimer()
        {
            _poller.Start();
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, not the UI thread. Stopping
        /// here means each start gives a single elapse.
        /// </summary>
        private void OnPollerTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            _poller.Stop();
        }
        #endregion

        #region Control Events
        /// <summary>
        /// Only an OK result copies the chosen folder into the text box. That write raises
        /// TextChanged, which marks the form dirty.
        /// </summary>
        private void buttonMpsPathBrowse_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialogMpsPath.ShowDialog() == DialogResult.OK)
            {
                textBoxMPSPath.Text = folderBrowserDialogMpsPath.SelectedPath;
            }
        }


        /// <summary>
        /// TextChanged fires for each keystroke and for program writes alike; only writes made
        /// while _suppressEvents is set are ignored.
        /// </summary>
        private void textBoxMPSPath_TextChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }
            _isDirty = true;
            EnableDisableSaveGroupBoxMPSPathButton(_isDirty);
        }

        /// <summary>
        /// This and the format-combo handlers below share one pattern: ignore suppressed writes,
        /// otherwise mark the form dirty and enable the format save button.
        /// </summary>
        private void checkBoxHostAutoStart_CheckedChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }
            _isDirty = true;
            EnableDisableSaveGroupBoxFormatButton(_isDirty);
        }

        private void comboBoxClientType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }
            _isDirty = true;
            EnableDisableSaveGroupBoxFormatButton(_isDirty);
        }

        /// <summary>
        /// A non-blank state first pre-fills the defaults. Those writes fire the other combo
        /// handlers, which mark the form dirty as well.
        /// </summary>
        private void comboBoxState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }

            if (!string.IsNullOrEmpty(comboBoxState.Text.Trim()))
            {
                PreFillDefaultSetup(comboBoxState.Text.Trim());
            }
            _isDirty = true;
            EnableDisableSaveGroupBoxFormatButton(_isDirty);
        }

        private void comboBoxClientFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }
            _isDirty = true;
            EnableDisableSaveGroupBoxFormatButton(_isDirty);
        }

        private void comboBoxClientVersion_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }
            _isDirty = true;
            EnableDisableSaveGroupBoxFormatButton(_isDirty);
        }

        private void comboBoxStateProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }
            _isDirty = true;
            EnableDisableSaveGroupBoxFormatButton(_isDirty);
        }

        private void comboBoxStateVersion_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
            {
                return;
            }
            _isDirty = true;
            EnableDisableSaveGroupBoxFormatButton(_isDirty);
        }

        /// <summary>
        /// Same checks and messages as DoAutoStart, without looking at the auto start box; the
        /// traces are posted under the DoAutoStart label.
        /// </summary>
        private void buttonHostStartInterface_Click(object sender, EventArgs e)
        {
            if (CheckFieldsConfig())
            {
                if (CheckProtocols())
                {
                    DoStartup();
                }
                else
                {
                    if ((_eventBoard != null))
                    {
                        _eventBoard.PostEvent(this,
                                              new TraceWriteEventArgs("HostView", "DoAutoStart",
                                                                      "The State Interface - Client Type and/or State Protocol are required fields",
                                                                      System.Diagnostics.TraceLevel.Info));
                    }
                    MessageBox.Show("The State Interface - Client Type and/or State Protocol are required fields",
                                    string.Format("{0} State Interface", "ZALVERO"), MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                }
            }
            else
            {
                if ((_eventBoard != null))
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostView", "DoAutoStart", "The State Interface application has not been configured\n" + 
                                                                                                    "so AutoStart cannot be run",
                                                                                                    System.Diagnostics.TraceLevel.Info));
                }
                MessageBox.Show("The State Interface application has not been configured\n" + 
                                "so AutoStart cannot be run",
                                string.Format("{0} State Interface", "ZALVERO"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }
            

        }

        /// <summary>
        /// Runs DoShutdown, then reports Stopped to the poller whatever the shutdown result was.
        /// </summary>
        private void buttonHostStopInterface_Click(object sender, EventArgs e)
        {          
            DoShutdown();

            if (_interfacePoller != null)
            {
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Stopped);
            }
        }

        /// <summary>
        /// Launch failures, including those from a null _quasaLin, are caught and traced when the
        /// event board exists.
        /// </summary>
        private void buttonRequestReports_Click(object sender, EventArgs e)
        {
            try
            {
                // Starts iMsgStat.exe from the folder returned by Disk(2) and does not wait for
                // it. In empty setup _quasaLin is null, and the reports group is disabled
                // there.
                System.Diagnostics.Process p = new System.Diagnostics.Process() { StartInfo = { FileName = _quasaLin.Disk(2) + "\\iMsgStat.exe", Arguments = "/RequestReports" }, EnableRaisingEvents = false };

                p.Start();
            }
            catch (Exception ex)
            {
                if ((_eventBoard != null))
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostView", "RequestReports - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                }
            }
        }

        /// <summary>
        /// Same launch as the request report button, with /ResponseReports as the argument.
        /// </summary>
        private void buttonResponseReports_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process p = new System.Diagnostics.Process() { StartInfo = { FileName = _quasaLin.Disk(2) + "\\iMsgStat.exe", Arguments = "/ResponseReports" }, EnableRaisingEvents = false };

                p.Start();
            }
            catch (Exception ex)
            {
                if ((_eventBoard != null))
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostView", "ResponseReports - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                }
            }
        }

        /// <summary>
        /// After a successful save with a non-blank path, the executable is started again and this
        /// instance exits. With a blank path it only clears the dirty state, and a failed save
        /// changes nothing.
        /// </summary>
        private void buttonSaveGroupBoxMPSPath_Click(object sender, EventArgs e)
        {
            if (_presenter != null)
            {
                if (_presenter.Save())
                {
                    _isDirty = false;
                    EnableDisableSaveGroupBoxMPSPathButton(_isDirty);

                    // If a MpsPath exists, restart the application
                    if (!string.IsNullOrEmpty(textBoxMPSPath.Text.Trim()))
                    {
                        System.Diagnostics.Process.Start(Application.ExecutablePath);
                        Application.Exit();
                    }


                }
            }
        }

        /// <summary>
        /// Same save-and-restart sequence as the MPS path button. It clears the shared dirty flag
        /// but disables only the format save button.
        /// </summary>
        private void buttonSaveGroupBpxFormat_Click(object sender, EventArgs e)
        {
            if (_presenter.Save())
            {
                _isDirty = false;
                EnableDisableSaveGroupBoxFormatButton(_isDirty);

                // If a MpsPath exists, restart the application
                if (!string.IsNullOrEmpty(textBoxMPSPath.Text.Trim()))
                {
                    System.Diagnostics.Process.Start(Application.ExecutablePath);
                    Application.Exit();
                }
            }
        }

        private void EnableDisableSaveGroupBoxMPSPathButton(bool isDirty)
        {
            buttonSaveGroupBoxMPSPath.Enabled = isDirty;
        }

        private void EnableDisableSaveGroupBoxFormatButton(bool isDirty)
        {
            buttonSaveGroupBpxFormat.Enabled = isDirty;
        }

        /// <summary>
        /// DoStartup and DoShutdown pass false while connected and true otherwise, so the path and
        /// format groups can only be edited while the interface is stopped.
        /// </summary>
        private void EnableDisableGroupBoxes(bool enable)
        {
            groupBoxMpsPath.Enabled = enable;
            groupBoxFormat.Enabled = enable;
        }

        /// <summary>
        /// Only CT, NY and MT have defaults; other states leave the fields as they are. NY picks
        /// GALROTIX, which needs the 4.5 framework check to pass on the next load.
        /// </summary>
        private void PreFillDefaultSetup(string state)
        {
            // Upper-casing lets "ct" match "CT". Setting Text on these combos fires their change
            // handlers.
            switch (state.ToUpper())
            {
                case "CT":
                    comboBoxClientFormat.Text = "STDMSGFMT";
                    comboBoxClientVersion.Text = "1.0";
                    comboBoxStateProtocol.Text = "COLLECTV2";
                    comboBoxStateVersion.Text = "1.0";
                    break;
                case "NY":
                    comboBoxClientFormat.Text = "STDMSGFMT";
                    comboBoxClientVersion.Text = "1.0";
                    comboBoxStateProtocol.Text = "GALROTIX";
                    comboBoxStateVersion.Text = "1.0";
                    break;
                case "MT":
                    comboBoxClientFormat.Text = "STDMSGFMT";
                    comboBoxClientVersion.Text = "1.0";
                    comboBoxStateProtocol.Text = "DMPP2020";
                    comboBoxStateVersion.Text = "1.0";
                    break;
            }
        }
        #endregion
      
        /// <summary>
        /// While the interface runs, switching top-level tabs shows a message and the selection is
        /// cancelled. The stop button clears _isRunning on a successful shutdown.
        /// </summary>
        private void tabControlMain_Selecting(object sender, TabControlCancelEventArgs e)
        {

            if (_isRunning)
            {
                MessageBox.Show("You must stop the interface before making any changes to the configuration", string.Format("{0} State Interface", "ZALVERO"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The same guard for the tabs inside the switch page.
        /// </summary>
        private void tabControlPerformSwitch_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (_isRunning)
            {
                MessageBox.Show("You must stop the interface before making any changes to the configuration", string.Format("{0} State Interface", "ZALVERO"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                e.Cancel = true;
            }
        }

        private void HostView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_interfacePoller != null)
            {
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enISShutdown);
            }
        }

        private void tabControlPerformConfig_Click(object sender, EventArgs e)
        {
            if (tabControlPerformConfig.SelectedTab == tabPageMsgSwitchStateHit)
            {
                if (_stateHitView != null && _stateHitView.DefaultsUsed)
                {
                    if (MessageBox.Show("You have not saved these hit definitions\nDo you wish to save them now?", "Defaults Not Saved", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        if (_suppressEvents)
                        {
                            return;
                        }
                        _stateHitView.SaveHitList();
                    }
                }
            }
            else if (tabControlPerformConfig.SelectedTab == tabPageMsgSwitchNcicHit)
            {
                if (_ncicHitView != null && _ncicHitView.DefaultsUsed)
                {
                    if (MessageBox.Show("You have not saved these hit definitions\nDo you wish to save them now?", "Defaults Not Saved", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        if (_suppressEvents)
                        {
                            return;
                        }
                        _ncicHitView.SaveHitList();
                    }
                }
            }
        }


        private void tabControlPerformSwitch_Enter(object sender, EventArgs e)
        {
            if (tabControlPerformConfig.SelectedTab == tabPageMsgSwitchNcicHit)
            {
                if (_ncicHitView != null && _ncicHitView.DefaultsUsed)
                {
                    if (MessageBox.Show("You have not saved these hit definitions\nDo you wish to save them now?", "Defaults Not Saved", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        if (_suppressEvents)
                        {
                            return;
                        }
                        _ncicHitView.SaveHitList();
                    }
                }
            }
            

        }



    }

}
