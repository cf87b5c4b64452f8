/*
 * Runs the tray-resident Windows Forms host for one interface definition, passed in by Main. The
 * constructor builds one of two setups. If the startup-path file exists, the full setup creates
 * the shared EventBoard, Utils, software updater, child views, presenter and InterfacePoller.
 * Otherwise a bare presenter is built and the start/stop and report groups are disabled. Events
 * posted on the board reach EventBoard_EventPosted, which updates the title, buttons and status
 * text, marshalling onto the UI thread when needed. Start, stop, close and shutdown messages all
 * report status through the poller before any exit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Threading;
using System.Reflection;

using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.CommonUtils.HOST;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.MVP.VIEWS;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Events;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;

using QuaveVik.Zalvero.Mps.Interfaces.Host.Helpers;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Models.Host;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Views;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Views.Host.Interfaces;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Presenters.Host;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Services.Host.Interfaces;
using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Services.Host;

using QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Views.ZALVERO;
using QuaveVik.Zalvero.Mps.Interfaces.Business.Interface.Definition;

using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.Common.ZalveroLogin;
using QuaveVik.Zalvero.Common.ZalveroLogin.Login;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.EventArgs;

using QuaveVik.Zalvero.Common;




namespace QuaveVik.Zalvero.Mps.Interfaces.Host.MVP.Views.Host
{
    /// <summary>
    /// The Main View class for the Cad Exchange Host Interface
    /// </summary>
    public class HostView : Form, IHostView, IEventBoardSubscriber
    {
        #region Member variables

        /// <summary>
        /// Static so every HostView shares one board; it is created only in SetupHostPresenterFull,
        /// so in the empty setup it stays null and every trace post below is guarded.
        /// </summary>
        private static EventBoard _eventBoard = null;
        /// <summary>
        /// Stays null in the empty setup, which LogonSucceeded uses to refuse access to the config
        /// tab.
        /// </summary>
        private Utils _utils = null;
        private static SoftwareUpdater _softwareUpdater = null;

        /// <summary>
        /// Folder checked for the shutdown flag files, taken from _utils.QuasaLin.Disk(15) during
        /// the full setup.
        /// </summary>
        private static String _watcherPath = string.Empty;
        private const string _zalveroFlagFile = "Zalvero*.flg"; // flags that ZALVERO is shutting down

        /// <summary>
        /// Updated only by TraceOn events posted on the board.
        /// </summary>
        private bool _traceOn = false;
        private bool _isDirty = false;
        private static string errorCaption = string.Empty;
        /// <summary>
        /// Raised while setup code fills controls, so the change handlers below skip saving and
        /// skip path notifications for values that came from the model rather than the user.
        /// </summary>
        private bool _suppressEvents = false;
        /// <summary>
        /// Granted by a logon with server-settings rights; it is cleared before each new logon
        /// prompt, so a failed re-logon revokes it.
        /// </summary>
        private bool _canSave = false;
        /// <summary>
        /// True after the tray Restore item shows the form and false after it is minimized; while
        /// true, double-clicking the tray icon does nothing.
        /// </summary>
        private bool _genericStateHostIsShown = false;
        /// <summary>
        /// Holds the last start or stop result from SwitchConnectionView, as seen by DoStartup and
        /// DoShutdown.
        /// </summary>
        private bool _clientConnected = false;

        /// <summary>
        /// Starts at DateTime.MinValue, so the first LogonSucceeded call is always past the
        /// 30-minute window and prompts.
        /// </summary>
        private DateTime _lastLogon;

        TraceSettingsView _traceSettingsView;
        HostPresenter _presenter = null;

        SwitchConnectionView _switchConnectionView = null;
        TellusConnectorConfigView _tellusConnectorConfigView = null;
        SupportedAgenciesView _supportedAgenciesView = null;

        /// <summary>
        /// Filled by SetupStateDefinedClasses from every assembly loaded in the current AppDomain.
        /// </summary>
        private List<System.Reflection.Assembly> _stateAssemblyList;
        private List<Type> _availableStateProtocols;

        StartupPathHelper _startupPathHelper;
        private InterfacePoller _interfacePoller;

        private QuaveVik.Zalvero.Mps.Interfaces.Business.Interface.Definition.IInterfaceDefinition _interfaceDefinition;

        #endregion

        #region Static Method

        /// <summary>
        /// Shows exceptions that reach the Windows Forms message loop, titled with the static
        /// caption set by the constructor.
        /// </summary>
        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {

            MessageBox.Show("Error-" + e.Exception.Message, errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

        }

        /// <summary>
        /// Last-chance handler for exceptions on any thread; ExceptionObject is cast to Exception
        /// for its message.
        /// </summary>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {

            MessageBox.Show("Error-" + ((Exception)e.ExceptionObject).Message, errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

        }

        #endregion

        /// <summary>
        /// Both handlers are attached before Application.Run, so exceptions thrown while the form
        /// is being constructed are also reported.
        /// </summary>
        [STAThread]
        static void Main()
        {

            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            Application.Run(new HostView(new TellusInterfaceDefinition()));

        }

        /// <summary>
        /// Raised by the updater created in SetupHostPresenterFull; the process ends only when the
        /// args mark a real software update.
        /// </summary>
        protected static void OnSoftwareUpdateAvailable(SoftwareUpdater.SoftwareUpdateAvailableEventArgs e)
        {
            if (e.IsSoftwareUpdate)
            {
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Runs from OnLoad; the tray icon carries the Close and Restore menu and names the
        /// interface in its tooltip.
        /// </summary>
        private void UseNotify()
        {
            notifyIcon.ContextMenuStrip = contextMenuStrip;
            notifyIcon.Text = "ZALVERO " + _interfaceDefinition.InterfaceName;
            notifyIcon.Visible = true;
        }

        /// <summary>
        /// The tray icon is disposed before exiting so that it is removed from the notification
        /// area.
        /// </summary>
        protected void OnCloseClick(object sender, EventArgs e)
        {

            notifyIcon.Dispose();
            Environment.Exit(0);

        }

        /// <summary>
        /// Only acts when the form is minimized, and it marks the form as shown so that a tray
        /// double-click is then ignored.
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

        protected void OnNotifyDoubleClick(object sender, EventArgs e)
        {
            if (!_genericStateHostIsShown)
            {
                Show();
                WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// The menu and tray handlers are attached here rather than in the designer code, and the
        /// form is hidden at once so the host starts in the tray.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            closeMenuItem.Click += new EventHandler(OnCloseClick);
            restoreMenuItem.Click += new EventHandler(OnRestoreClick);
            notifyIcon.DoubleClick += new EventHandler(OnNotifyDoubleClick);

            UseNotify();
            this.Hide();
        }

        /// <summary>
        /// Minimizing hides the form from the taskbar and clears the shown flag, so the tray icon
        /// can restore it again.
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


        /// <summary>
        /// Both closing and closed report Stopped to the poller; the poller exists only after a
        /// successful full setup.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (_interfacePoller != null)
            {
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Stopped);
            }
            base.OnClosing(e);
        }

        protected override void OnClosed(EventArgs e)
        {

            if (_interfacePoller != null)
            {
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Stopped);
            }

            base.OnClosed(e);
            // Disposed after base.OnClosed so that the tray icon disappears with the form.
            notifyIcon.Dispose();
        }

        #region Constructor

        /// <summary>
        /// The caption is copied to the static field first, so the global exception handlers can
        /// title their boxes from then on.
        /// </summary>
        public HostView(QuaveVik.Zalvero.Mps.Interfaces.Business.Interface.Definition.IInterfaceDefinition interfaceDefinition)
        {
            bool success = false;
            InitializeComponent();
            _interfaceDefinition = interfaceDefinition;
            

            errorCaption = interfaceDefinition.InterfaceErrorCaption;

            tabControlPerformSwitch.SelectedIndexChanged += new EventHandler(OnTabControlPerformSwitch_SelectedIndexChanged);
            
            tabPagePerformSwitch.Text = string.Format("{0} Switch", "ZALVERO");

            Text = string.Format("{0} " +  _interfaceDefinition.InterfaceName, "ZALVERO");
            
            _startupPathHelper = new StartupPathHelper();

            // With the startup-path file, full setup wires the board, utils, poller and views;
            // without it, only a presenter over an empty model is built and the start and report
            // groups stay disabled.
            if ((_startupPathHelper.StartUpPathFileExists()))
            {
                success = SetupHostPresenterFull();
            }
            else
            {
                success = SetupHostPresenterEmpty();
            }


            // AutoStart reads the checkbox, so auto-start depends on the presenter having set that
            // checkbox during setup; a failed setup never starts.
            if (success)
            {
                if (this.AutoStart == "Y")
                {
                    DoStartup();
                }
            }

        }

        #endregion

        #region Events

        /// <summary>
        /// Leaving for the Utilities tab requires a current logon with rights; on failure the
        /// selection is pushed back to the connection tab.
        /// </summary>
        private void OnTabControlPerformSwitch_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControlPerformSwitch.SelectedTab.Name.ToString() == "tabPagePerformConfig")
            {
                if (!LogonSucceeded())
                {
                    tabControlPerformSwitch.SelectedTab = tabPageMsgSwitchConnection;
                }
            }

        }


        /// <summary>
        /// Prompts for a logon when the last one is more than 30 minutes old or no rights are held;
        /// otherwise it returns the cached rights. For example, a rights-holding logon followed by
        /// a tab change 20 minutes later returns true with no prompt, while one 31 minutes later
        /// prompts again.
        /// </summary>
        private bool LogonSucceeded()
        {
            String personnelID = null;
            Boolean succeed = false;

            if (_utils == null)
            {
                return false;
            }

            if (((DateTime.Now - _lastLogon).TotalMinutes > 30) || !_canSave)
            {
                _canSave = false;

                using (Login login = new Login(_utils.QuasaLin.Disk(2), false))
                {
                    if (login.DisplayLogon())
                    {
                        personnelID = login.PersonnelID;
                        UserSecurityRights sec = new UserSecurityRights(this._utils.QuasaLin);
                        if (sec.LoadSecurity(login.PersonnelID, false, ""))
                        {
                            if (sec.SecMobile != null)
                            {
                                // Only "Y" or "1" grants the right to save; rights are recorded
                                // only on this branch, which also restarts the 30-minute window.
                                if (sec.SecMobile.ServerSettings == "Y" || sec.SecMobile.ServerSettings == "1")
                                {
                                    succeed = true;
                                    _canSave = true;
                                    _lastLogon = DateTime.Now;
                                }
                                else
                                {
                                    MessageBox.Show("You do not have sufficient rights to save Settings.", "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                        }
                        // A logon that succeeded can still carry a warning text, which is shown
                        // after the rights check.
                        if (login.ErrorMessage != string.Empty)
                        {
                            MessageBox.Show("Logon Warning- " + login.ErrorMessage, "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Unsuccessful Logon - " + login.ErrorMessage, "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            else
            {
                succeed = _canSave;
            }

            return succeed;
        }

        /// <summary>
        /// Single subscriber entry for every board event; the else-if chain dispatches on the
        /// runtime type of the args, so only the first matching branch runs and unlisted types are
        /// ignored.
        /// </summary>
        public void EventBoard_EventPosted(Object sender, EventArgs e)
        {

            // trace
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }


            // action
            else if (e is ZalveroSwitchShutdownMessageEventArgs)
            {
                OnZalveroSwitchShutdownMessage(sender, (ZalveroSwitchShutdownMessageEventArgs)e);
            }

            // event
            else if (e is HostInterfaceStartedEventArgs)
            {
                OnHostInterfaceStarted(sender, (HostInterfaceStartedEventArgs)e);
            }

            else if (e is HostInterfaceStoppedEventArgs)
            {
                OnHostInterfaceStopped(sender, (HostInterfaceStoppedEventArgs)e);
            }

            else if (e is HostStatusEventArgs)
            {
                OnHostStatus(sender, (HostStatusEventArgs)e);
            }

        }


        /// <summary>
        /// Board events may arrive on worker threads, so each control update checks InvokeRequired
        /// and marshals onto the control's thread. DoStartup disables both buttons, and here only
        /// Stop is re-enabled, so Start stays disabled while the interface runs.
        /// </summary>
        protected void OnHostInterfaceStarted(Object sender, HostInterfaceStartedEventArgs e)
        {
            if (e.HostStarted)
            {
                if (!buttonHostStopInterface.Enabled)
                {
                    if (buttonHostStopInterface.InvokeRequired)
                    {
                        buttonHostStopInterface.Invoke((MethodInvoker)(() => buttonHostStopInterface.Enabled = true));
                    }
                    else
                    {
                        buttonHostStopInterface.Enabled = true;
                    }
                }
                if (InvokeRequired)
                {
                    Invoke((MethodInvoker)(() => Text = string.Format("{0} {1} >>> Started", "ZALVERO", _interfaceDefinition.InterfaceName)));
                }
                else
                {
                    Text = string.Format("{0} {1} >>> Started", "ZALVERO", _interfaceDefinition.InterfaceName);
                }

                if (label1.InvokeRequired)
                {
                    // The presenter call runs on the thread owning label1, the label behind the
                    // InterfaceStatus property.
                    label1.Invoke((MethodInvoker)(() => _presenter.OnInterfaceStatusChanged("Started")));
                }
                else
                {
                    _presenter.OnInterfaceStatusChanged("Started");
                }

            }

        }


        /// <summary>
        /// Mirrors OnHostInterfaceStarted: only Start is re-enabled, the title gets the Stopped
        /// suffix and the presenter is told the status.
        /// </summary>
        protected void OnHostInterfaceStopped(Object sender, HostInterfaceStoppedEventArgs e)
        {
            if (e.HostStopped)
            {

                if (!buttonHostStartInterface.Enabled)
                {
                    if (buttonHostStartInterface.InvokeRequired)
                    {
                        buttonHostStartInterface.Invoke((MethodInvoker)(() => buttonHostStartInterface.Enabled = true));
                    }
                    else
                    {
                        buttonHostStartInterface.Enabled = true;
                    }
                }

                if (InvokeRequired)
                {
                    Invoke((MethodInvoker)(() => Text = string.Format("{0} {1} >>> Stopped", "ZALVERO", _interfaceDefinition.InterfaceName)));
                }
                else
                {
                    Text = string.Format("{0} {1} >>> Stopped", "ZALVERO", _interfaceDefinition.InterfaceName);
                }

                if (label1.InvokeRequired)
                {
                    label1.Invoke((MethodInvoker)(() => _presenter.OnInterfaceStatusChanged("Stopped")));
                }
                else
                {
                    _presenter.OnInterfaceStatusChanged("Stopped");
                }
            }
        }

        /// <summary>
        /// Empty or null messages leave the title alone; otherwise the message is appended straight
        /// after the "&gt;&gt;&gt;" marker with no space.
        /// </summary>
        protected void OnHostStatus(Object sender, HostStatusEventArgs e)
        {
            if (!String.IsNullOrEmpty(e.HostStatusMessage))
            {
                if (InvokeRequired)
                {
                    Invoke((MethodInvoker)(() => Text = string.Format("{0} {1} >>>", "ZALVERO", _interfaceDefinition.InterfaceName) + e.HostStatusMessage));
                }
                else
                {
                    Text = string.Format("{0} {1} >>>", "ZALVERO", _interfaceDefinition.InterfaceName) + e.HostStatusMessage;
                }
            }
        }



        protected void OnTraceOn(Object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Stopped is reported before the process ends so that the poller records the shutdown.
        /// </summary>
        protected void OnZalveroSwitchShutdownMessage(Object sender, ZalveroSwitchShutdownMessageEventArgs e)
        {
            if (e.Shutdown)
            {
                if (_interfacePoller != null)
                {
                    _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Stopped);
                }


                Environment.Exit(0);
            }
        }


        #endregion

        #region MVP Methods

        /// <summary>
        /// The steps run in order and stop at the first failure; SetupViews must come last because
        /// its child views use _utils, _eventBoard and the settings built by the switch connection
        /// view.
        /// </summary>
        private bool InitializeApplication()
        {
            if (!SetupTraceSettingsView()) return false;
            if (!SetupHostPresenter()) return false;
            if (!SetupViews()) return false;

            return true;

        }

        /// <summary>
        /// The trace view is handed the board, the interface's trace-setting constant and the
        /// QuasaLin object; any exception is traced when possible and shown, and false is returned.
        /// </summary>
        private bool SetupTraceSettingsView()
        {
            bool success = true;

            try
            {

                _traceSettingsView = new TraceSettingsView(_eventBoard, _interfaceDefinition.TraceSettingConstant, _utils.QuasaLin);

                _traceSettingsView.BackColor = System.Drawing.Color.White;
                _traceSettingsView.Dock = System.Windows.Forms.DockStyle.Fill;
                _traceSettingsView.Location = new System.Drawing.Point(3, 3);
                _traceSettingsView.Name = "TraceSettingsView";
                _traceSettingsView.TabIndex = 0;

                tabPageTracing.Controls.Add(_traceSettingsView);

            }
            catch (Exception exp)
            {
                if (_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostView", "SetupTraceSettingsView - Exception", exp.ToString(), System.Diagnostics.TraceLevel.Error));
                }

                success = false;
                MessageBox.Show("An error occured while trying to SetUpTraceSettingsView-" + exp.ToString(), _interfaceDefinition.InterfaceErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return success;

        }


        private bool LoadComboBoxes()
        {

            return true;

        }

        /// <summary>
        /// Scans every assembly loaded in the current AppDomain for subclasses of baseType and
        /// stores the list.
        /// </summary>
        public void SetupStateDefinedClasses(Type baseType)
        {
            _stateAssemblyList = AppDomain.CurrentDomain.GetAssemblies().ToList<System.Reflection.Assembly>();
            _stateAssemblyList.ForEach((Assembly a)
                =>
            {
                _availableStateProtocols =
                    (from type in a.GetTypes()
                     where type.IsSubclassOf(baseType)
                     select type).ToList<Type>();
            });

            // If the assembly whose manifest module is named
            // QuaveVik.Zalvero.State.Generic.StatesLibrary.dll is loaded, its subclasses of
            // baseType replace whatever the first pass left.
            foreach (Assembly asm in _stateAssemblyList)
            {
                if (asm.ManifestModule.Name == "QuaveVik.Zalvero.State.Generic.StatesLibrary.dll")
                {
                    _availableStateProtocols =
                        (from type in asm.GetTypes()
                        where type.IsSubclassOf(baseType)
                        select type).ToList<Type>();
                }
            }
        }

        /// <summary>
        /// Builds the full presenter over a new model and a HostService sharing the same utils and
        /// board, then initializes it.
        /// </summary>
        private bool SetupHostPresenter()
        {
            bool success = true;

            try
            {
                if (_presenter != null)
                {
                    _presenter = null;
                }
                _presenter = new HostPresenter(this, new HostModel(), new HostService(_utils, _eventBoard), _utils, _eventBoard, _interfaceDefinition);  
                _presenter.Initialize();
            }

            catch (Exception exp)
            {
                if (_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostView", "SetupHostPresenter - Exception", exp.ToString(), System.Diagnostics.TraceLevel.Error));
                }
                success = false;
                MessageBox.Show("An error occured while trying to SetUpHostPresenter-" + exp.ToString(), _interfaceDefinition.InterfaceErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return success;

        }

        /// <summary>
        /// Fallback when no startup-path file exists: the two-argument presenter gets no utils or
        /// board, and events stay suppressed while it fills controls. Failures are only traced, and
        /// the board is always null on this path, so they are silent.
        /// </summary>
        private bool SetupHostPresenterEmpty()
        {
            bool success = true;

            try
            {
                _suppressEvents = true;
                _presenter = new HostPresenter(this, new HostModel());
                _presenter.Initialize();
                _suppressEvents = false;

                groupBoxStartStop.Enabled = false;
                groupBoxReports.Enabled = false;
            }

            catch (Exception exp)
            {
                if (_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostView", "SetupHostPresenterEmpty - Exception", exp.ToString(), System.Diagnostics.TraceLevel.Error));
                }
                success = false;
            }

            return success;

        }

        /// <summary>
        /// Order matters: the board must exist before Utils, which takes it, and Utils supplies the
        /// watcher path used by the shutdown-flag check.
        /// </summary>
        private bool SetupHostPresenterFull()
        {
            bool success = true;

            try
            {

                _eventBoard = new EventBoard();
                string mpsPath = _startupPathHelper.MpsPath;
                _utils = new Utils(_eventBoard, mpsPath);

                _watcherPath = _utils.QuasaLin.Disk(15);


                _softwareUpdater = new SoftwareUpdater();
                _softwareUpdater.SoftwareUpdateAvailable += new SoftwareUpdater.SoftwareUpdateEventHandler(OnSoftwareUpdateAvailable);

                // If ZALVERO is flagged as going down, the process ends before any views or the
                // poller are created.
                if (_softwareUpdater.CheckForZalveroDown(_watcherPath + "\\", _zalveroFlagFile, false))
                {
                    Environment.Exit(0);
                }


                // A path containing a colon is taken as a drive-letter path; on OS major version
                // 10 or higher only a warning is shown and setup continues.
                if (System.Environment.OSVersion.Version.Major >= 10 && _watcherPath.Contains(":"))
                {
                    MessageBox.Show("For Windows 10 and above, this interface will only work with UNC pathed disk.dat files");
                }


                _suppressEvents = true;
                // The view subscribes before InitializeApplication, so board events posted during
                // setup are dispatched, while _suppressEvents keeps control changes from saving.
                _eventBoard.AddSubscriber(this);

                if (!InitializeApplication())
                {
                    MessageBox.Show("An error occured while trying to load the interface", _interfaceDefinition.InterfaceErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                _suppressEvents = false;

                // The groups are enabled even when InitializeApplication reported a failure; only
                // an exception skips this.
                groupBoxStartStop.Enabled = true;
                groupBoxReports.Enabled = true;

                _interfacePoller = new InterfacePoller(_utils.QuasaLin);

                // Maps the definition's type string onto the poller's enum; any other string,
                // including a different case, becomes UNKNOWN.
                switch (_interfaceDefinition.InterfaceType)
                {
                    case "TELLUS":
                        _interfacePoller.InterfaceType = enInterfaceType.TELLUS;
                        break;
                    case "FIELDOPS":
                        _interfacePoller.InterfaceType = enInterfaceType.FIELDOPS;
                        break;
                    case "MOBILEDEVICE":
                        _interfacePoller.InterfaceType = enInterfaceType.MOBILEDEVICE;
                        break;
                    default:
                        _interfacePoller.InterfaceType = enInterfaceType.UNKNOWN;
                        break;
                }
                using (QuaveVik.Zalvero.Common.AssemblyInfo info = new QuaveVik.Zalvero.Common.AssemblyInfo(Assembly.GetExecutingAssembly()))
                {
                    _interfacePoller.InterfaceVersion = info.FileVersion;
                }
                // The Starting status is set before the timer begins, so the first timed poll
                // already has a status to report.
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Starting);
                _interfacePoller.StartTimer();
            }

            catch (Exception exp)
            {
                if (_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostView", "SetupHostPresenterFull - Exception", exp.ToString(), System.Diagnostics.TraceLevel.Error));
                }
                success = false;
            }

            return success;

        }

        /// <summary>
        /// The switch connection view is created first because the Tellus config and
        /// supported-agencies views are built on its
        /// _zalveroSwitchManager._zalveroInterfaceSettingsStruct.
        /// </summary>
        private bool SetupViews()
        {
            bool success = true;

            try
            {
                _switchConnectionView = new SwitchConnectionView(this._utils, _eventBoard, _interfaceDefinition);
                _switchConnectionView.BackColor = System.Drawing.Color.White;
                _switchConnectionView.Dock = System.Windows.Forms.DockStyle.Fill;
                _switchConnectionView.Location = new System.Drawing.Point(3, 3);
                _switchConnectionView.Name = "SwitchConnectionView";
                _switchConnectionView.TabIndex = 0;
                tabPageMsgSwitchConnection.Controls.Add(_switchConnectionView);

                if (_interfaceDefinition.InterfaceType == "TELLUS")
                {
                    _tellusConnectorConfigView = new TellusConnectorConfigView(this._utils, _eventBoard, _switchConnectionView._zalveroSwitchManager._zalveroInterfaceSettingsStruct, _interfaceDefinition);
                    _tellusConnectorConfigView.BackColor = System.Drawing.Color.White;
                    _tellusConnectorConfigView.Dock = System.Windows.Forms.DockStyle.Fill;
                    _tellusConnectorConfigView.Location = new System.Drawing.Point(3, 3);
                    _tellusConnectorConfigView.Name = "TellusConnectorConfigView";
                    _tellusConnectorConfigView.TabIndex = 0;
                    tabPageMsgSwitchInterfaceConnectorConfig.Text = "Tellus Connection SetUp";
                    tabPageMsgSwitchInterfaceConnectorConfig.Controls.Add(_tellusConnectorConfigView);
                    // Tellus interfaces have no agency config page, and the Melvato test page below
                    // is kept only for FIELDOPS.
                    tabControlPerformConfig.TabPages.Remove(tabPageMsgSwitchInterfaceAgency);
                }


                // The supported-agencies view is built for every interface type, unlike the Tellus
                // config view.
                _supportedAgenciesView = new SupportedAgenciesView(this._utils, _eventBoard, _switchConnectionView._zalveroSwitchManager._zalveroInterfaceSettingsStruct);
                _supportedAgenciesView.BackColor = System.Drawing.Color.White;
                _supportedAgenciesView.Dock = System.Windows.Forms.DockStyle.Fill;
                _supportedAgenciesView.Location = new System.Drawing.Point(3, 3);
                _supportedAgenciesView.Name = "SupportedAgenciesView";
                _supportedAgenciesView.TabIndex = 0;
                tabPageMsgSwitchSupAgencies.Controls.Add(_supportedAgenciesView);

                if (_interfaceDefinition.InterfaceType != "FIELDOPS")
                {
                    tabControlPerformConfig.TabPages.Remove(tabPageMsgSwitchMelvatoTest);
                }
            }

            catch (Exception exp)
            {
                if (_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostView", "SetupViews - Exception", exp.ToString(), System.Diagnostics.TraceLevel.Error));
                }
                success = false;
                MessageBox.Show("An error occured while trying to SetUp Views" + exp.ToString(), _interfaceDefinition.InterfaceErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return success;

        }

        /// <summary>
        /// Maps the tracing checkbox to "Y" or "N"; on set, any value other than "Y", including
        /// null, leaves it unchecked.
        /// </summary>
        public string Tracing
        {
            get
            {
                string tracing = string.Empty;

                if (this.checkBoxHostTracing.Checked == true)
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
                bool isChecked = false;

                // A null string matches no case, so isChecked keeps its false default.
                switch (value)
                {

                    case "Y":
                        isChecked = true;
                        break;
                    case "N":
                        isChecked = false;
                        break;
                }

                this.checkBoxHostTracing.Checked = isChecked;
            }
        }

        /// <summary>
        /// Same "Y"/"N" mapping as Tracing; the constructor reads this getter to decide whether to
        /// start automatically.
        /// </summary>
        public string AutoStart
        {
            get
            {
                string autoStart = string.Empty;

                if (this.checkBoxHostAutoStart.Checked == true)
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
                bool isChecked = false;

                switch (value)
                {

                    case "Y":
                        isChecked = true;
                        break;
                    case "N":
                        isChecked = false;
                        break;
                }

                this.checkBoxHostAutoStart.Checked = isChecked;
            }
        }

        /// <summary>
        /// Status text shown beside the start and stop buttons.
        /// </summary>
        public string InterfaceStatus
        {
            get
            {
                return label1.Text;
            }
            set
            {
                label1.Text = value;
            }

        }

        /// <summary>
        /// The setter trims the value, so a null value throws; setting Text also fires
        /// textBoxMPSPath_TextChanged.
        /// </summary>
        public string MpsPath
        {
            get
            {
                return textBoxMPSPath.Text;
            }
            set
            {
                textBoxMPSPath.Text = value.Trim();
            }
        }

        /// <summary>
        /// True only between a user change and a successful presenter Save, so it stays true after
        /// a failed save.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                return _isDirty;
            }
        }

        /// <summary>
        /// Both buttons are disabled before connecting; they are re-enabled only by a later
        /// HostInterfaceStarted or HostInterfaceStopped event. Without a switch connection view, as
        /// in the empty setup, only the status text changes.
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
                // A true result is recorded as Connected on the poller and a false result as
                // Error.
                _clientConnected = _switchConnectionView.DoStartup();

                if (_clientConnected)
                {
                    if (_interfacePoller != null)
                    {
                        _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Connected);
                    }
                }
                else
                {
                    if (_interfacePoller != null)
                    {
                        _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Error); 
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors DoStartup; buttons again wait for a board event before being re-enabled.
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
                // The shutdown result is inverted: true from DoShutdown leaves _clientConnected
                // false and reports Stopped, while false reports Connected.
                _clientConnected = _switchConnectionView.DoShutdown();
                _clientConnected = !(_clientConnected);

                if (!_clientConnected)
                {
                    if (_interfacePoller != null)
                    {
                        _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Stopped);
                    }
                }
                else
                {
                    if (_interfacePoller != null)
                    {
                        _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Connected);
                    }
                }
            }
        }

        #endregion

        #region Control Events

        /// <summary>
        /// Each user change marks the view dirty and saves at once through the presenter; changes
        /// made during setup are skipped by _suppressEvents.
        /// </summary>
        private void checkBoxHostTracing_CheckedChanged(object sender, EventArgs e)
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
        /// Same save-on-change pattern as the tracing checkbox.
        /// </summary>
        private void checkBoxHostAutoStart_CheckedChanged(object sender, EventArgs e)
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
        /// Same save-on-change pattern; the client and state combo handlers below repeat it.
        /// </summary>
        private void comboBoxClientType_SelectedIndexChanged(object sender, EventArgs e)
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

        private void comboBoxClientFormat_SelectedIndexChanged(object sender, EventArgs e)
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

        private void comboBoxClientVersion_SelectedIndexChanged(object sender, EventArgs e)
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

        private void comboBoxStateProtocol_SelectedIndexChanged(object sender, EventArgs e)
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

        private void comboBoxStateVersion_SelectedIndexChanged(object sender, EventArgs e)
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
        /// Start and Stop buttons route through the same methods used by auto-start.
        /// </summary>
        private void buttonHostStartInterface_Click(object sender, EventArgs e)
        {
            DoStartup();
        }

        private void buttonHostStopInterface_Click(object sender, EventArgs e)
        {
            DoShutdown();
        }
        #endregion

        private void buttonRequestReports_Click(object sender, EventArgs e)
        {

        }

        private void buttonStateResponseReports_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Unless events are suppressed, every text change, typed or set by the browse dialog, is
        /// passed to the presenter.
        /// </summary>
        private void textBoxMPSPath_TextChanged(object sender, EventArgs e)
        {

            if (_suppressEvents)
            {
                return;
            }

            _presenter.OnMpsPathChanged(this.textBoxMPSPath.Text);
            
        }

        /// <summary>
        /// Assigning Text raises TextChanged, so a chosen folder reaches the presenter through
        /// textBoxMPSPath_TextChanged.
        /// </summary>
        private void buttonMpsPathBrowse_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialogMpsPath.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                textBoxMPSPath.Text = folderBrowserDialogMpsPath.SelectedPath;
            }
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The components container owns the tray icon and context menu, so disposing it releases
        /// them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The left panel is fixed at 220 pixels with the path, report and
        /// start/stop groups, and the right panel holds the tab controls; the reports group starts
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HostView));
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.closeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxBottom = new System.Windows.Forms.GroupBox();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPagePerformSwitch = new System.Windows.Forms.TabPage();
            this.tabControlPerformSwitch = new System.Windows.Forms.TabControl();
            this.tabPageMsgSwitchConnection = new System.Windows.Forms.TabPage();
            this.tabPagePerformConfig = new System.Windows.Forms.TabPage();
            this.tabControlPerformConfig = new System.Windows.Forms.TabControl();
            this.tabPageMsgSwitchInterfaceConnectorConfig = new System.Windows.Forms.TabPage();
            this.tabPageMsgSwitchInterfaceAgency = new System.Windows.Forms.TabPage();
            this.tabPageMsgSwitchSupAgencies = new System.Windows.Forms.TabPage();
            this.tabPageMsgSwitchMelvatoTest = new System.Windows.Forms.TabPage();
            this.tabPageTracing = new System.Windows.Forms.TabPage();
            this.groupBoxStartStop = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonHostStartInterface = new System.Windows.Forms.Button();
            this.buttonHostStopInterface = new System.Windows.Forms.Button();
            this.labelHostInterfaceStatus = new System.Windows.Forms.Label();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.groupBoxTop = new System.Windows.Forms.GroupBox();
            this.groupBoxReports = new System.Windows.Forms.GroupBox();
            this.buttonStateResponseReports = new System.Windows.Forms.Button();
            this.buttonRequestReports = new System.Windows.Forms.Button();
            this.groupBoxMpsPath = new System.Windows.Forms.GroupBox();
            this.buttonMpsPathBrowse = new System.Windows.Forms.Button();
            this.textBoxMPSPath = new System.Windows.Forms.TextBox();
            this.labelMPSPath = new System.Windows.Forms.Label();
            this.checkBoxHostAutoStart = new System.Windows.Forms.CheckBox();
            this.checkBoxHostTracing = new System.Windows.Forms.CheckBox();
            this.tabPageMsgSwitchPrinters = new System.Windows.Forms.TabPage();
            this.tabPageMsgSwitchAdminMessage = new System.Windows.Forms.TabPage();
            this.tabPageMsgSwitchStateHit = new System.Windows.Forms.TabPage();
            this.tabPageMsgSwitchNcicHit = new System.Windows.Forms.TabPage();
            this.folderBrowserDialogMpsPath = new System.Windows.Forms.FolderBrowserDialog();
            this.contextMenuStrip.SuspendLayout();
            this.groupBoxBottom.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabPagePerformSwitch.SuspendLayout();
            this.tabControlPerformSwitch.SuspendLayout();
            this.tabPagePerformConfig.SuspendLayout();
            this.tabControlPerformConfig.SuspendLayout();
            this.groupBoxStartStop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.groupBoxTop.SuspendLayout();
            this.groupBoxReports.SuspendLayout();
            this.groupBoxMpsPath.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon
            // 
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Visible = true;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.closeMenuItem,
            this.restoreMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(114, 48);
            // 
            // closeMenuItem
            // 
            this.closeMenuItem.Name = "closeMenuItem";
            this.closeMenuItem.Size = new System.Drawing.Size(113, 22);
            this.closeMenuItem.Text = "Close";
            // 
            // restoreMenuItem
            // 
            this.restoreMenuItem.Name = "restoreMenuItem";
            this.restoreMenuItem.Size = new System.Drawing.Size(113, 22);
            this.restoreMenuItem.Text = "Restore";
            // 
            // groupBoxBottom
            // 
            this.groupBoxBottom.BackColor = System.Drawing.Color.White;
            this.groupBoxBottom.Controls.Add(this.tabControlMain);
            this.groupBoxBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxBottom.Location = new System.Drawing.Point(0, 0);
            this.groupBoxBottom.Name = "groupBoxBottom";
            this.groupBoxBottom.Size = new System.Drawing.Size(750, 544);
            this.groupBoxBottom.TabIndex = 0;
            this.groupBoxBottom.TabStop = false;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPagePerformSwitch);
            this.tabControlMain.Controls.Add(this.tabPageTracing);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.tabControlMain.Location = new System.Drawing.Point(3, 16);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(744, 525);
            this.tabControlMain.TabIndex = 19;
            // 
            // tabPagePerformSwitch
            // 
            this.tabPagePerformSwitch.Controls.Add(this.tabControlPerformSwitch);
            this.tabPagePerformSwitch.Location = new System.Drawing.Point(4, 22);
            this.tabPagePerformSwitch.Name = "tabPagePerformSwitch";
            this.tabPagePerformSwitch.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePerformSwitch.Size = new System.Drawing.Size(736, 499);
            this.tabPagePerformSwitch.TabIndex = 0;
            this.tabPagePerformSwitch.Text = "ZALVERO Switch";
            this.tabPagePerformSwitch.UseVisualStyleBackColor = true;
            // 
            // tabControlPerformSwitch
            // 
            this.tabControlPerformSwitch.Controls.Add(this.tabPageMsgSwitchConnection);
            this.tabControlPerformSwitch.Controls.Add(this.tabPagePerformConfig);
            this.tabControlPerformSwitch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPerformSwitch.Location = new System.Drawing.Point(3, 3);
            this.tabControlPerformSwitch.Name = "tabControlPerformSwitch";
            this.tabControlPerformSwitch.SelectedIndex = 0;
            this.tabControlPerformSwitch.Size = new System.Drawing.Size(730, 493);
            this.tabControlPerformSwitch.TabIndex = 0;
            // 
            // tabPageMsgSwitchConnection
            // 
            this.tabPageMsgSwitchConnection.Location = new System.Drawing.Point(4, 22);
            this.tabPageMsgSwitchConnection.Name = "tabPageMsgSwitchConnection";
            this.tabPageMsgSwitchConnection.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMsgSwitchConnection.Size = new System.Drawing.Size(722, 467);
            this.tabPageMsgSwitchConnection.TabIndex = 0;
            this.tabPageMsgSwitchConnection.Text = "Msg Switch Connection";
            this.tabPageMsgSwitchConnection.UseVisualStyleBackColor = true;
            // 
            // tabPagePerformConfig
            // 
            this.tabPagePerformConfig.Controls.Add(this.tabControlPerformConfig);
            this.tabPagePerformConfig.Location = new System.Drawing.Point(4, 22);
            this.tabPagePerformConfig.Name = "tabPagePerformConfig";
            this.tabPagePerformConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePerformConfig.Size = new System.Drawing.Size(722, 467);
            this.tabPagePerformConfig.TabIndex = 1;
            this.tabPagePerformConfig.Text = "Utilities";
            this.tabPagePerformConfig.UseVisualStyleBackColor = true;
            // 
            // tabControlPerformConfig
            // 
            this.tabControlPerformConfig.Controls.Add(this.tabPageMsgSwitchInterfaceConnectorConfig);
            this.tabControlPerformConfig.Controls.Add(this.tabPageMsgSwitchInterfaceAgency);
            this.tabControlPerformConfig.Controls.Add(this.tabPageMsgSwitchSupAgencies);
            this.tabControlPerformConfig.Controls.Add(this.tabPageMsgSwitchMelvatoTest);
            this.tabControlPerformConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPerformConfig.Location = new System.Drawing.Point(3, 3);
            this.tabControlPerformConfig.Name = "tabControlPerformConfig";
            this.tabControlPerformConfig.SelectedIndex = 0;
            this.tabControlPerformConfig.Size = new System.Drawing.Size(716, 461);
            this.tabControlPerformConfig.TabIndex = 0;
            // 
            // tabPageMsgSwitchInterfaceConnectorConfig
            // 
            this.tabPageMsgSwitchInterfaceConnectorConfig.Location = new System.Drawing.Point(4, 22);
            this.tabPageMsgSwitchInterfaceConnectorConfig.Name = "tabPageMsgSwitchFieldOpsConnectorConfig";
            this.tabPageMsgSwitchInterfaceConnectorConfig.Size = new System.Drawing.Size(708, 435);
            this.tabPageMsgSwitchInterfaceConnectorConfig.TabIndex = 10;
            this.tabPageMsgSwitchInterfaceConnectorConfig.Text = "Tellus Connector Config";
            this.tabPageMsgSwitchInterfaceConnectorConfig.UseVisualStyleBackColor = true;
            // 
            // tabPageMsgSwitchInterfaceAgency
            // 
            this.tabPageMsgSwitchInterfaceAgency.Location = new System.Drawing.Point(4, 22);
            this.tabPageMsgSwitchInterfaceAgency.Name = "tabPageMsgSwitchSupDeviceIDs";
            this.tabPageMsgSwitchInterfaceAgency.Size = new System.Drawing.Size(708, 435);
            this.tabPageMsgSwitchInterfaceAgency.TabIndex = 8;
            this.tabPageMsgSwitchInterfaceAgency.Text = "Field Ops Agency Config";
            this.tabPageMsgSwitchInterfaceAgency.UseVisualStyleBackColor = true;
            // 
            // tabPageMsgSwitchSupAgencies
            // 
            this.tabPageMsgSwitchSupAgencies.Location = new System.Drawing.Point(4, 22);
            this.tabPageMsgSwitchSupAgencies.Name = "tabPageMsgSwitchSupAgencies";
            this.tabPageMsgSwitchSupAgencies.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMsgSwitchSupAgencies.Size = new System.Drawing.Size(708, 435);
            this.tabPageMsgSwitchSupAgencies.TabIndex = 6;
            this.tabPageMsgSwitchSupAgencies.Text = "Supported Agencies";
            this.tabPageMsgSwitchSupAgencies.UseVisualStyleBackColor = true;
            // 
            // tabPageMsgSwitchMelvatoTest
            // 
            this.tabPageMsgSwitchMelvatoTest.Location = new System.Drawing.Point(4, 22);
            this.tabPageMsgSwitchMelvatoTest.Name = "tabPageMsgSwitchMelvatoTest";
            this.tabPageMsgSwitchMelvatoTest.Size = new System.Drawing.Size(708, 435);
            this.tabPageMsgSwitchMelvatoTest.TabIndex = 9;
            this.tabPageMsgSwitchMelvatoTest.Text = "Melvato Test";
            this.tabPageMsgSwitchMelvatoTest.UseVisualStyleBackColor = true;
            // 
            // tabPageTracing
            // 
            this.tabPageTracing.Location = new System.Drawing.Point(4, 22);
            this.tabPageTracing.Name = "tabPageTracing";
            this.tabPageTracing.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTracing.Size = new System.Drawing.Size(736, 499);
            this.tabPageTracing.TabIndex = 3;
            this.tabPageTracing.Text = "Tracing";
            this.tabPageTracing.UseVisualStyleBackColor = true;
            // 
            // groupBoxStartStop
            // 
            this.groupBoxStartStop.Controls.Add(this.label1);
            this.groupBoxStartStop.Controls.Add(this.buttonHostStartInterface);
            this.groupBoxStartStop.Controls.Add(this.buttonHostStopInterface);
            this.groupBoxStartStop.Controls.Add(this.labelHostInterfaceStatus);
            this.groupBoxStartStop.Location = new System.Drawing.Point(10, 461);
            this.groupBoxStartStop.Name = "groupBoxStartStop";
            this.groupBoxStartStop.Size = new System.Drawing.Size(201, 79);
            this.groupBoxStartStop.TabIndex = 9;
            this.groupBoxStartStop.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.Location = new System.Drawing.Point(108, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // buttonHostStartInterface
            // 
            this.buttonHostStartInterface.Location = new System.Drawing.Point(11, 19);
            this.buttonHostStartInterface.Name = "buttonHostStartInterface";
            this.buttonHostStartInterface.Size = new System.Drawing.Size(86, 25);
            this.buttonHostStartInterface.TabIndex = 10;
            this.buttonHostStartInterface.Text = "Start Interface";
            this.buttonHostStartInterface.UseVisualStyleBackColor = true;
            this.buttonHostStartInterface.Click += new System.EventHandler(this.buttonHostStartInterface_Click);
            // 
            // buttonHostStopInterface
            // 
            this.buttonHostStopInterface.Location = new System.Drawing.Point(103, 19);
            this.buttonHostStopInterface.Name = "buttonHostStopInterface";
            this.buttonHostStopInterface.Size = new System.Drawing.Size(86, 25);
            this.buttonHostStopInterface.TabIndex = 11;
            this.buttonHostStopInterface.Text = "Stop Interface";
            this.buttonHostStopInterface.UseVisualStyleBackColor = true;
            this.buttonHostStopInterface.Click += new System.EventHandler(this.buttonHostStopInterface_Click);
            // 
            // labelHostInterfaceStatus
            // 
            this.labelHostInterfaceStatus.AutoSize = true;
            this.labelHostInterfaceStatus.Location = new System.Drawing.Point(5, 54);
            this.labelHostInterfaceStatus.Name = "labelHostInterfaceStatus";
            this.labelHostInterfaceStatus.Size = new System.Drawing.Size(103, 13);
            this.labelHostInterfaceStatus.TabIndex = 18;
            this.labelHostInterfaceStatus.Text = "Interface Status >>>";
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerMain.IsSplitterFixed = true;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.groupBoxTop);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.groupBoxBottom);
            this.splitContainerMain.Size = new System.Drawing.Size(971, 544);
            this.splitContainerMain.SplitterDistance = 220;
            this.splitContainerMain.SplitterWidth = 1;
            this.splitContainerMain.TabIndex = 2;
            // 
            // groupBoxTop
            // 
            this.groupBoxTop.BackColor = System.Drawing.Color.White;
            this.groupBoxTop.Controls.Add(this.groupBoxReports);
            this.groupBoxTop.Controls.Add(this.groupBoxMpsPath);
            this.groupBoxTop.Controls.Add(this.groupBoxStartStop);
            this.groupBoxTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxTop.Location = new System.Drawing.Point(0, 0);
            this.groupBoxTop.Name = "groupBoxTop";
            this.groupBoxTop.Size = new System.Drawing.Size(220, 544);
            this.groupBoxTop.TabIndex = 0;
            this.groupBoxTop.TabStop = false;
            // 
            // groupBoxReports
            // 
            this.groupBoxReports.Controls.Add(this.buttonStateResponseReports);
            this.groupBoxReports.Controls.Add(this.buttonRequestReports);
            this.groupBoxReports.Location = new System.Drawing.Point(10, 115);
            this.groupBoxReports.Name = "groupBoxReports";
            this.groupBoxReports.Size = new System.Drawing.Size(201, 148);
            this.groupBoxReports.TabIndex = 10;
            this.groupBoxReports.TabStop = false;
            this.groupBoxReports.Text = "Reports";
            this.groupBoxReports.Visible = false;
            // 
            // buttonStateResponseReports
            // 
            this.buttonStateResponseReports.Location = new System.Drawing.Point(11, 68);
            this.buttonStateResponseReports.Name = "buttonStateResponseReports";
            this.buttonStateResponseReports.Size = new System.Drawing.Size(137, 25);
            this.buttonStateResponseReports.TabIndex = 12;
            this.buttonStateResponseReports.Text = "State Response Reports";
            this.buttonStateResponseReports.UseVisualStyleBackColor = true;
            this.buttonStateResponseReports.Click += new System.EventHandler(this.buttonStateResponseReports_Click);
            // 
            // buttonRequestReports
            // 
            this.buttonRequestReports.Location = new System.Drawing.Point(11, 35);
            this.buttonRequestReports.Name = "buttonRequestReports";
            this.buttonRequestReports.Size = new System.Drawing.Size(137, 25);
            this.buttonRequestReports.TabIndex = 11;
            this.buttonRequestReports.Text = "State Request Reports";
            this.buttonRequestReports.UseVisualStyleBackColor = true;
            this.buttonRequestReports.Click += new System.EventHandler(this.buttonRequestReports_Click);
            // 
            // groupBoxMpsPath
            // 
            this.groupBoxMpsPath.Controls.Add(this.buttonMpsPathBrowse);
            this.groupBoxMpsPath.Controls.Add(this.textBoxMPSPath);
            this.groupBoxMpsPath.Controls.Add(this.labelMPSPath);
            this.groupBoxMpsPath.Controls.Add(this.checkBoxHostAutoStart);
            this.groupBoxMpsPath.Controls.Add(this.checkBoxHostTracing);
            this.groupBoxMpsPath.Location = new System.Drawing.Point(10, 10);
            this.groupBoxMpsPath.Name = "groupBoxMpsPath";
            this.groupBoxMpsPath.Size = new System.Drawing.Size(201, 99);
            this.groupBoxMpsPath.TabIndex = 0;
            this.groupBoxMpsPath.TabStop = false;
            // 
            // buttonMpsPathBrowse
            // 
            this.buttonMpsPathBrowse.Location = new System.Drawing.Point(105, 11);
            this.buttonMpsPathBrowse.Name = "buttonMpsPathBrowse";
            this.buttonMpsPathBrowse.Size = new System.Drawing.Size(48, 22);
            this.buttonMpsPathBrowse.TabIndex = 15;
            this.buttonMpsPathBrowse.Text = "...";
            this.buttonMpsPathBrowse.UseVisualStyleBackColor = true;
            this.buttonMpsPathBrowse.Click += new System.EventHandler(this.buttonMpsPathBrowse_Click);
            // 
            // textBoxMPSPath
            // 
            this.textBoxMPSPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMPSPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.textBoxMPSPath.Location = new System.Drawing.Point(6, 39);
            this.textBoxMPSPath.Name = "textBoxMPSPath";
            this.textBoxMPSPath.Size = new System.Drawing.Size(189, 20);
            this.textBoxMPSPath.TabIndex = 1;
            this.textBoxMPSPath.TextChanged += new System.EventHandler(this.textBoxMPSPath_TextChanged);
            // 
            // labelMPSPath
            // 
            this.labelMPSPath.AutoSize = true;
            this.labelMPSPath.Location = new System.Drawing.Point(44, 16);
            this.labelMPSPath.Name = "labelMPSPath";
            this.labelMPSPath.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelMPSPath.Size = new System.Drawing.Size(55, 13);
            this.labelMPSPath.TabIndex = 13;
            this.labelMPSPath.Text = "MPS Path";
            // 
            // checkBoxHostAutoStart
            // 
            this.checkBoxHostAutoStart.AutoSize = true;
            this.checkBoxHostAutoStart.Location = new System.Drawing.Point(106, 77);
            this.checkBoxHostAutoStart.Name = "checkBoxHostAutoStart";
            this.checkBoxHostAutoStart.Size = new System.Drawing.Size(73, 17);
            this.checkBoxHostAutoStart.TabIndex = 3;
            this.checkBoxHostAutoStart.Text = "Auto Start";
            this.checkBoxHostAutoStart.UseVisualStyleBackColor = true;
            this.checkBoxHostAutoStart.CheckedChanged += new System.EventHandler(this.checkBoxHostAutoStart_CheckedChanged);
            // 
            // checkBoxHostTracing
            // 
            this.checkBoxHostTracing.AutoSize = true;
            this.checkBoxHostTracing.Location = new System.Drawing.Point(28, 77);
            this.checkBoxHostTracing.Name = "checkBoxHostTracing";
            this.checkBoxHostTracing.Size = new System.Drawing.Size(62, 17);
            this.checkBoxHostTracing.TabIndex = 2;
            this.checkBoxHostTracing.Text = "Tracing";
            this.checkBoxHostTracing.UseVisualStyleBackColor = true;
            this.checkBoxHostTracing.CheckedChanged += new System.EventHandler(this.checkBoxHostTracing_CheckedChanged);
            // 
            // tabPageMsgSwitchPrinters
            // 
            this.tabPageMsgSwitchPrinters.Location = new System.Drawing.Point(4, 22);
            this.tabPageMsgSwitchPrinters.Name = "tabPageMsgSwitchPrinters";
            this.tabPageMsgSwitchPrinters.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMsgSwitchPrinters.Size = new System.Drawing.Size(708, 435);
            this.tabPageMsgSwitchPrinters.TabIndex = 3;
            this.tabPageMsgSwitchPrinters.Text = "Printers";
            this.tabPageMsgSwitchPrinters.UseVisualStyleBackColor = true;
            // 
            // tabPageMsgSwitchAdminMessage
            // 
            this.tabPageMsgSwitchAdminMessage.Location = new System.Drawing.Point(4, 22);
            this.tabPageMsgSwitchAdminMessage.Name = "tabPageMsgSwitchAdminMessage";
            this.tabPageMsgSwitchAdminMessage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMsgSwitchAdminMessage.Size = new System.Drawing.Size(708, 435);
            this.tabPageMsgSwitchAdminMessage.TabIndex = 4;
            this.tabPageMsgSwitchAdminMessage.Text = "Admin Message";
            this.tabPageMsgSwitchAdminMessage.UseVisualStyleBackColor = true;
            // 
            // tabPageMsgSwitchStateHit
            // 
            this.tabPageMsgSwitchStateHit.Location = new System.Drawing.Point(4, 22);
            this.tabPageMsgSwitchStateHit.Name = "tabPageMsgSwitchStateHit";
            this.tabPageMsgSwitchStateHit.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMsgSwitchStateHit.Size = new System.Drawing.Size(708, 435);
            this.tabPageMsgSwitchStateHit.TabIndex = 1;
            this.tabPageMsgSwitchStateHit.Text = "State Hit";
            this.tabPageMsgSwitchStateHit.UseVisualStyleBackColor = true;
            // 
            // tabPageMsgSwitchNcicHit
            // 
            this.tabPageMsgSwitchNcicHit.Location = new System.Drawing.Point(4, 22);
            this.tabPageMsgSwitchNcicHit.Name = "tabPageMsgSwitchNcicHit";
            this.tabPageMsgSwitchNcicHit.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMsgSwitchNcicHit.Size = new System.Drawing.Size(708, 435);
            this.tabPageMsgSwitchNcicHit.TabIndex = 0;
            this.tabPageMsgSwitchNcicHit.Text = "NCIC Hit";
            this.tabPageMsgSwitchNcicHit.UseVisualStyleBackColor = true;
            // 
            // HostView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(971, 544);
            this.Controls.Add(this.splitContainerMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "HostView";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.contextMenuStrip.ResumeLayout(false);
            this.groupBoxBottom.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPagePerformSwitch.ResumeLayout(false);
            this.tabControlPerformSwitch.ResumeLayout(false);
            this.tabPagePerformConfig.ResumeLayout(false);
            this.tabControlPerformConfig.ResumeLayout(false);
            this.groupBoxStartStop.ResumeLayout(false);
            this.groupBoxStartStop.PerformLayout();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.groupBoxTop.ResumeLayout(false);
            this.groupBoxReports.ResumeLayout(false);
            this.groupBoxMpsPath.ResumeLayout(false);
            this.groupBoxMpsPath.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The tray icon is the only way back to the form after it hides on load or on minimize.
        /// </summary>
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem closeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restoreMenuItem;
        private System.Windows.Forms.GroupBox groupBoxBottom;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageTracing;
        private System.Windows.Forms.GroupBox groupBoxStartStop;
        private System.Windows.Forms.Button buttonHostStartInterface;
        private System.Windows.Forms.Button buttonHostStopInterface;
        private System.Windows.Forms.Label labelHostInterfaceStatus;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.GroupBox groupBoxTop;
        private System.Windows.Forms.GroupBox groupBoxReports;
        private System.Windows.Forms.Button buttonStateResponseReports;
        private System.Windows.Forms.Button buttonRequestReports;
        private System.Windows.Forms.GroupBox groupBoxMpsPath;
        private System.Windows.Forms.TextBox textBoxMPSPath;
        private System.Windows.Forms.Label labelMPSPath;
        private System.Windows.Forms.CheckBox checkBoxHostAutoStart;
        private System.Windows.Forms.CheckBox checkBoxHostTracing;
        private System.Windows.Forms.TabPage tabPagePerformSwitch;
        private System.Windows.Forms.TabControl tabControlPerformSwitch;
        private System.Windows.Forms.TabPage tabPagePerformConfig;
        private System.Windows.Forms.TabControl tabControlPerformConfig;
        private System.Windows.Forms.TabPage tabPageMsgSwitchPrinters;
        private System.Windows.Forms.TabPage tabPageMsgSwitchSupAgencies;
        private System.Windows.Forms.TabPage tabPageMsgSwitchAdminMessage;
        private System.Windows.Forms.TabPage tabPageMsgSwitchStateHit;
        private System.Windows.Forms.TabPage tabPageMsgSwitchNcicHit;
        private System.Windows.Forms.TabPage tabPageMsgSwitchConnection;
        private System.Windows.Forms.TabPage tabPageMsgSwitchInterfaceAgency;
        private System.Windows.Forms.Button buttonMpsPathBrowse;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogMpsPath;
        private System.Windows.Forms.TabPage tabPageMsgSwitchMelvatoTest;
        private System.Windows.Forms.TabPage tabPageMsgSwitchInterfaceConnectorConfig;
        /// <summary>
        /// Its text is read and written by the InterfaceStatus property.
        /// </summary>
        private System.Windows.Forms.Label label1;

        #endregion
    }




}
