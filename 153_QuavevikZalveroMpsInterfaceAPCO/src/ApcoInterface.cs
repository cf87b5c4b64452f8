/*
 * Runs a single-instance Windows Forms tray application that hosts a CAD TCP client and an APCO
 * web manager, and connects its parts through a shared event board. Main refuses to start a second
 * copy of the same executable, fills the static command-line properties and the shared QuasaLin
 * object, and then builds the form. The constructor reads the saved debug settings and creates the
 * managers and converters in dependency order. Unless the debug group is on, it then configures
 * and starts them from the workstation and web settings. The parts talk by posting event objects
 * on the board, and this form reacts only to trace on/off events. Debug buttons replay text files
 * from the application folder through the converters, and each logging control saves its change to
 * the settings at once.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using QuaveVik.Zalvero.Common;

namespace Quavevik.Zalvero.Mps.Interface.APCO
{
    public partial class ApcoInterface : Form, Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.IEventBoardSubscriber
    {
        #region Private Properties

        /// <summary>
        /// Static because Main creates it from the MPS path before the form exists. Every manager
        /// and converter built in the constructor receives this one instance, so it must be set
        /// before Application.Run constructs the form.
        /// </summary>
        private static QuaveVik.Zalvero.Common.QuasaLin _quasaLin = null;

        /// <summary>
        /// These are built by the Setup methods in the constructor. A manager whose setup throws
        /// stays null, and so does every one after it in the constructor's chain. That is why each
        /// button handler checks its manager for null first.
        /// </summary>
        private Quavevik.Zalvero.Mps.Interface.APCO.Managers.LogManager _logManager;
        private Quavevik.Zalvero.Mps.Interface.APCO.Managers.SettingsManager _settingsManager;
        private Quavevik.Zalvero.Mps.Interface.APCO.Managers.TcpManager _tcpManager;
        private Quavevik.Zalvero.Mps.Interface.APCO.Managers.WebManager _webManager;
        /// <summary>
        /// Kept so that SetupTranscriptConverter can pass it to the converter. It must therefore be
        /// created before the transcript converter.
        /// </summary>
        private Quavevik.Zalvero.Mps.Interface.APCO.Managers.XmlManager _xmlManager;
        private Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventBoard _eventBoard;
        private QuaveVik.Zalvero.Common.Objects.WksSetAPCOString _wksSetAPCOString;
        private QuaveVik.Zalvero.Common.Objects.SettingsAPCOString _settingsAPCOString;
        /// <summary>
        /// The transcript converter is used only by the two parse buttons. The case converter is
        /// passed to the TCP manager and used by the update button.
        /// </summary>
        private Quavevik.Zalvero.Mps.Interface.APCO.Helpers.TranscriptConverter _transcriptConverter;
        private Quavevik.Zalvero.Mps.Interface.APCO.Helpers.CaseConverter _caseConverter;

        /// <summary>
        /// Set by a static initializer, so Main can attach the unhandled-exception handler before
        /// it does anything else.
        /// </summary>
        private static System.AppDomain _currentDomain = System.AppDomain.CurrentDomain;

        /// <summary>
        /// Set to true only when the tray Restore item brings the form back, and cleared by
        /// OnResize on minimize. OnNotifyDoubleClick shows the form only while this is false.
        /// </summary>
        private bool _apcoInterfaceIsShown = false;

        /// <summary>
        /// An index into comboTraceLevel's items: 0 Verbose, 1 Info, 2 Warning, 3 Error. The
        /// default 3 is replaced in the constructor by the saved setting.
        /// </summary>
        private short _traceLevel = 3;
        /// <summary>
        /// The file-tracing switch, which gates every informational "Clicked"/"Complete" post.
        /// After the constructor it changes only through OnTraceOn.
        /// </summary>
        private bool _traceOn = false;
        private bool _traceListOn = false;
        /// <summary>
        /// When true, the TCP and web group boxes are shown and nothing is started automatically.
        /// The buttons then start the client and initialize the web manager by hand.
        /// </summary>
        private bool _debugGroupOn = false;

        private bool _isStarting = false;
        #endregion

        #region Public Properties
        /// <summary>
        /// Static because Main sets them before it constructs the form, and the constructor reads
        /// them. The port goes straight to the TCP manager instead of coming from the workstation
        /// settings.
        /// </summary>
        public static string MpsPathFromCommandLine { get; set; }
        public static string WorkstationNameFromCommandLine { get; set; }
        public static string InterfacePortFromCommandLine { get; set; }


        #endregion

        #region External DLL Calls

        /// <summary>
        /// Used only by AppIsAlreadyRunning, to bring the running copy's main window to the front.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern IntPtr SetForegroundWindow(IntPtr hWnd);

        #endregion

        #region Unhandled Exception Handler

        /// <summary>
        /// Shows the full exception text, stack trace included, in a message box. It does not
        /// recover, so the runtime still ends the process as it does for any unhandled exception.
        /// </summary>
        private static void UnhandledApplicationErrorHandler(object sender, UnhandledExceptionEventArgs args)
        {
            // The exception object comes in typed as object, so it is cast to Exception for its
            // ToString output.
            System.Exception ex = (Exception)args.ExceptionObject;
            System.Windows.Forms.MessageBox.Show("unhandled application error caught : " + ex.ToString());
        }

        #endregion

        #region Startup

        /// <summary>
        /// Windows Forms, its message boxes and the tray icon need a single-threaded apartment on
        /// the main thread.
        /// </summary>
        [STAThread]
        static void Main(String[] args)
        {
            // Hook up the unhandled exception handler before processing anything else
            _currentDomain.UnhandledException += new UnhandledExceptionEventHandler(UnhandledApplicationErrorHandler);

            // determine if application is already running
            if (AppIsAlreadyRunning())
            {
                // No form has been created yet, so returning here ends the program. The other copy
                // was already brought forward by AppIsAlreadyRunning.
                Application.Exit();
                return;
            };


            // If any argument is given, they are read in fixed order: MPS path, workstation
            // name, then interface port; a missing name or port takes the same default as below.
            // They are stored in the static properties before the form is built, because the
            // constructor reads them.
            if (args.Length != 0)
            {
                ApcoInterface.MpsPathFromCommandLine = args[0].ToString();
                // Example: with the single argument for the MPS path, the workstation name becomes
                // Environment.MachineName and the port becomes "9050".
                ApcoInterface.WorkstationNameFromCommandLine = args.Length > 1 ? args[1].ToString() : Environment.MachineName;
                ApcoInterface.InterfacePortFromCommandLine = args.Length > 2 ? args[2].ToString() : "9050";
                // Created before the form because the constructor's Setup methods pass _quasaLin
                // to every manager. Application.Run then blocks until the application exits.
                _quasaLin = new QuasaLin(ApcoInterface.MpsPathFromCommandLine);
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new ApcoInterface());
            }
            else
            {
                // With no arguments, a fixed MPS path, the local machine name and port 9050 are
                // used. The name and port are the same fallbacks as in the branch above.
                ApcoInterface.MpsPathFromCommandLine = "C:\\TestSystems\\Dev\\Mps";
                ApcoInterface.WorkstationNameFromCommandLine = Environment.MachineName;
                ApcoInterface.InterfacePortFromCommandLine = "9050";
                _quasaLin = new QuasaLin(ApcoInterface.MpsPathFromCommandLine);
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new ApcoInterface());
            }
        }

        /// <summary>
        /// Looks for another process that has both the same process name and the same executable
        /// path. The paths are compared without regard to case, by lower-casing both. A copy
        /// started from a different folder has a different path and does not count.
        /// </summary>
        private static bool AppIsAlreadyRunning()
        {
            Process currentProcess = Process.GetCurrentProcess();
            string ProcessInstanceName = currentProcess.ProcessName;

            // The result includes this process itself, which the Id check below excludes.
            Process[] processes = Process.GetProcessesByName(ProcessInstanceName);
            foreach (Process process in processes)
            {
                try
                {
                    // Reading MainModule of another process can throw Win32Exception when access
                    // is denied and InvalidOperationException when the process has already exited.
                    // Both are swallowed, so that process is skipped and the search goes on.
                    if ((process.Id != currentProcess.Id) && (process.MainModule.FileName.ToLower().Equals(currentProcess.MainModule.FileName.ToLower())))
                    {
                        // Brings the first matching copy's main window forward and stops at once.
                        // Any further matches are not looked at.
                        ApcoInterface.SetForegroundWindow(process.MainWindowHandle);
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
            // No other copy of this executable was found, so startup continues.
            return false;
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// The designer gives the context menu items no click handlers, so they are attached here
        /// along with the tray double-click.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.closeMenuItem.Click += OnCloseClick;
            this.restoreMenuItem.Click += OnRestoreClick;
            this.notifyIcon.DoubleClick += OnNotifyDoubleClick;

            // Sets only the balloon tip's icon and text. Nothing in this form calls
            // ShowBalloonTip.
            this.notifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon.BalloonTipText = "I noticed that you double-clicked me! What can I do for you?";

            // Attaches the context menu to the tray icon, so right-clicking the icon offers Close
            // and Restore.
            this.UseNotify();

            // Asks the form to hide, leaving only the tray icon. The designer also starts the
            // window minimized, and OnResize hides it again on every later minimize.
            this.Hide();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Minimizing never leaves a taskbar window: the form is hidden and the shown flag is
            // cleared, so the tray double-click can bring it back.
            if (System.Windows.Forms.FormWindowState.Minimized == this.WindowState)
            {
                _apcoInterfaceIsShown = false;
                this.Hide();
            }
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
        }

        protected override void OnClosed(System.EventArgs e)
        {
            base.OnClosed(e);
            // Disposing the tray icon removes it from the notification area when the form closes,
            // so it does not linger there.
            this.notifyIcon.Dispose();
        }

        /// <summary>
        /// Shows the form from the tray while the shown flag is false. This handler never sets the
        /// flag, so every double-click repeats Show and the return to the Normal state.
        /// </summary>
        protected void OnNotifyDoubleClick(object sender,
                                           EventArgs e)
        {
            if (_apcoInterfaceIsShown == false)
            {
                // Show must come before the state change, because the form was hidden on minimize.
                this.Show();
                this.WindowState = FormWindowState.Normal;
            }

        }
        #endregion

        #region Prviate Methods

        /// <summary>
        /// The text and visibility repeat what the designer set. The new part is the context menu,
        /// which the designer never attaches to the icon.
        /// </summary>
        private void UseNotify()
        {
            this.notifyIcon.ContextMenuStrip = this.contextMenuStrip;
            this.notifyIcon.Text = "APCO Interface";
            this.notifyIcon.Visible = true;
        }

        /// <summary>
        /// Disposes the tray icon first so it does not remain. Application.Exit then closes the
        /// open forms, so OnClosed runs as well.
        /// </summary>
        protected void OnCloseClick(object sender, EventArgs e)
        {
            this.notifyIcon.Dispose();
            Application.Exit();
        }

        /// <summary>
        /// Acts only while the form is minimized. Restoring sets the shown flag, so a later tray
        /// double-click does nothing until the form is minimized again.
        /// </summary>
        protected void OnRestoreClick(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                _apcoInterfaceIsShown = true;
                this.Show();
                this.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// The order of steps matters. Settings are read first so that the log controls and
        /// managers get the saved switches. The event board must exist before SetupLogManager,
        /// because setting the combo index and check boxes there raises their change handlers, and
        /// those post on the board.
        /// </summary>
        public ApcoInterface()
        {
            InitializeComponent();
            _isStarting = true;
            // Helpers.ApcoInterface is the saved-settings object, not this form. Its debug section
            // drives tracing, list logging, the trace level and the debug group.
            Quavevik.Zalvero.Mps.Interface.APCO.Helpers.ApcoInterface settings = Quavevik.Zalvero.Mps.Interface.APCO.Helpers.ApcoInterface.Open();

            _traceOn = settings.ApcoInterfaceDebug.EnableDebugFileLogging;
            _traceListOn = settings.ApcoInterfaceDebug.EnableDebugListLogging;
            _debugGroupOn = settings.ApcoInterfaceDebug.EnableDebugGroup;
            _traceLevel = settings.ApcoInterfaceDebug.TraceLevel;

            _eventBoard = new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventBoard();
            _eventBoard.AddSubscriber(this);

            // Its result is not part of the chain below. If it throws, _logManager stays null, and
            // the handlers that use the log manager check for that.
            SetupLogManager();
            // The Setup methods run left to right, and && stops at the first one that returns
            // false. The later fields then stay null and all of the settings work below is
            // skipped. The order follows the dependencies: the XML manager goes into the
            // transcript converter, and the case converter goes into the TCP manager.
            if (SetupSettingsManager() && SetupXmlManager() && SetupTranscriptConverter() && SetupCaseConverter() && SetupTcpManager() && SetupWebManager())
            {
                _wksSetAPCOString = new QuaveVik.Zalvero.Common.Objects.WksSetAPCOString();
                // The workstation record is stored in tRecBuffer, and the TCP values read below
                // come from this object. Each value is trimmed before use.
                _wksSetAPCOString.tRecBuffer = _settingsManager.GetWorkStationSettings("MPS", "APCOWKS", "", "", "");
                if (_debugGroupOn == false)
                {
                    // Normal mode: the TCP client is configured and started at once, but only if
                    // the manager reports that it can start.
                    if ((_tcpManager != null) && (_tcpManager.CanStartClient == true))
                    {
                        // The address, heartbeat and retry values come from the workstation
                        // record. The port comes from the command line.
                        _tcpManager.InterfaceIPAddress = _wksSetAPCOString.InterfaceIPAddress.Trim();
                        _tcpManager.InterfacePort = ApcoInterface.InterfacePortFromCommandLine;
                        _tcpManager.HeartbeatInterval = _wksSetAPCOString.HeartBeatInterval.Trim();
                        _tcpManager.MissedHeartBeats = _wksSetAPCOString.MissedHeartBeats.Trim();
                        _tcpManager.NumberRetries = _wksSetAPCOString.NumberRetries.Trim();
                        _tcpManager.RetryInterval = _wksSetAPCOString.RetryInterval.Trim();

                        // Properties are set first, then InitializeTcpManager runs, then
                        // StartClient. The Start Tcp Manager button repeats the last two steps in
                        // the same order.
                        _tcpManager.InitializeTcpManager();
                        _tcpManager.StartClient();
                    }
                }
                else if ((_debugGroupOn == true) && (_tcpManager != null) && (_tcpManager.CanStartClient == true))
                {
                    // Debug mode copies the same settings but starts nothing. The Start Tcp
                    // Manager button initializes and starts the client later.
                    _tcpManager.InterfaceIPAddress = _wksSetAPCOString.InterfaceIPAddress.Trim();
                    _tcpManager.InterfacePort = ApcoInterface.InterfacePortFromCommandLine;
                    _tcpManager.HeartbeatInterval = _wksSetAPCOString.HeartBeatInterval.Trim();
                    _tcpManager.MissedHeartBeats = _wksSetAPCOString.MissedHeartBeats.Trim();
                    _tcpManager.NumberRetries = _wksSetAPCOString.NumberRetries.Trim();
                    _tcpManager.RetryInterval = _wksSetAPCOString.RetryInterval.Trim();
                }

                // Posted only when file tracing is on, after the TCP step whichever branch ran.
                if (_traceOn == true)
                {
                    _eventBoard.PostEvent(this,
                        new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                            "get workstation settings",
                            "Complete",
                            System.Diagnostics.TraceLevel.Info));
                }

                _settingsAPCOString = new QuaveVik.Zalvero.Common.Objects.SettingsAPCOString();
                // The web record is loaded into a second settings object in the same way, and its
                // trimmed values configure the web manager.
                _settingsAPCOString.tRecBuffer = _settingsManager.GetWebSettings("APCOWEB", "MPS", "#AGENCY", "#CURRENT AGENCY#", "", false);
                if (_debugGroupOn == false)
                {
                    // Normal mode initializes the web manager right after its properties are set.
                    // In debug mode the Initialize Web Manager button does this instead.
                    if (_webManager != null)
                    {
                        _webManager.PollingInterval = _settingsAPCOString.PollingInterval.Trim();
                        _webManager.UserName = _settingsAPCOString.UserName.Trim();
                        _webManager.PassWord = _settingsAPCOString.Password.Trim();
                        _webManager.BaseURL = _settingsAPCOString.BaseURL.Trim();

                        // Runs only after all four properties are assigned, the same state that
                        // btnInitWeb_Click relies on.
                        _webManager.InitializeWebManager();
                    }
                }
                else if ((_debugGroupOn == true) && (_webManager != null))
                {
                    _webManager.PollingInterval = _settingsAPCOString.PollingInterval.Trim();
                    _webManager.UserName = _settingsAPCOString.UserName.Trim();
                    _webManager.PassWord = _settingsAPCOString.Password.Trim();
                    _webManager.BaseURL = _settingsAPCOString.BaseURL.Trim();
                }
                if (_traceOn == true)
                {
                    _eventBoard.PostEvent(this,
                        new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                            "get web settings",
                            "Complete",
                            System.Diagnostics.TraceLevel.Info));
                    // Records the three command-line values in effect, which may be the defaults
                    // Main filled in.
                    _eventBoard.PostEvent(this,
                        new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                            "Command line args",
                            "MpsPathFromCommandLine : " + ApcoInterface.MpsPathFromCommandLine + " <> WorkstationNameFromCommandLine : " + ApcoInterface.WorkstationNameFromCommandLine + " <> InterfacePortFromCommandLinec : " + ApcoInterface.InterfacePortFromCommandLine,
                            System.Diagnostics.TraceLevel.Info));
                }
            }
            // turn off or on the tcp and web group.
            if (_debugGroupOn == true)
            {
                // The test group boxes appear only in debug mode. With debug off they are hidden
                // and both TCP buttons are disabled, so nothing can be started or replayed by
                // hand.
                grpBoxTcpClient.Visible = true;
                grpBoxWebService.Visible = true;
                btnStartTcpClient.Enabled = true;
                btnStartTcpClient.Enabled = true;
            }
            else
            {
                grpBoxTcpClient.Visible = false;
                grpBoxWebService.Visible = false;
                btnStartTcpClient.Enabled = false;
                btnStopTcpClient.Enabled = false;
            }

            _isStarting = false;
        }

        /// <summary>
        /// The event board's callback for this subscriber. It handles only TraceOnEventArgs, and
        /// every other event type posted on the board is ignored here.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceOnEventArgs)
            {
                this.OnTraceOn(sender, (Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceOnEventArgs)e);
            }

        }

        /// <summary>
        /// Apart from the constructor, this is the only place _traceOn changes. The file-logging
        /// check box posts TraceOnEventArgs instead of writing the field itself.
        /// </summary>
        protected void OnTraceOn(object sender, Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        /// <summary>
        /// Puts the saved values into the logging controls, then builds the log manager around the
        /// list view. Returns false and posts the exception if anything throws.
        /// </summary>
        private bool SetupLogManager()
        {
            bool blnSetupLogManager = false;

            try
            {
                // This runs before the log manager exists. Moving the index from its initial -1
                // and checking a box raise the change handlers, which then only save the same
                // values back and post events. A saved level above 3 or below -1 throws here, so
                // _logManager is not created.
                this.comboTraceLevel.SelectedIndex = _traceLevel;
                this.chkBoxEnableFileLogging.Checked = _traceOn;
                this.chkBoxEnableListLogging.Checked = _traceListOn;

                _logManager = new Quavevik.Zalvero.Mps.Interface.APCO.Managers.LogManager(_eventBoard,
                                                                                     _quasaLin,
                                                                                     _traceOn,
                                                                                     _traceListOn,
                                                                                     this.lstViewLogging,
                                                                                     _traceLevel);
                blnSetupLogManager = true;

                if (_traceOn == true)
                {
                    _eventBoard.PostEvent(this,
                        new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                            "SetupLogManager",
                            "Complete",
                            System.Diagnostics.TraceLevel.Info));
                }
            }
            catch (System.Exception eEx)
            {
                blnSetupLogManager = false;
                _eventBoard.PostEvent(this,
                    new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                        "SetupLogManager - Exception",
                        eEx.ToString(),
                        System.Diagnostics.TraceLevel.Error));
            }
            return blnSetupLogManager;
        }
        /// <summary>
        /// Every Setup method follows the same pattern: build the object, mark success, post an
        /// informational trace only when _traceOn is set, and on any exception post the error text
        /// at Error level and return false so the constructor's chain stops.
        /// </summary>
        private bool SetupSettingsManager()
        {
            bool blnSetupSettingsManager = false;

            try
            {
                // Receives the command-line workstation name, which Main sets to this machine's
                // name when it is not given.
                _settingsManager = new Quavevik.Zalvero.Mps.Interface.APCO.Managers.SettingsManager(_eventBoard,
                                                                                                _quasaLin,
                                                                                                ApcoInterface.WorkstationNameFromCommandLine,
                                                                                                _traceOn);
                blnSetupSettingsManager = true;

                if (_traceOn == true)
                {
                    _eventBoard.PostEvent(this,
                        new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                            "SetupSettingsManager",
                            "Complete",
                            System.Diagnostics.TraceLevel.Info));
                }
            }
            catch (System.Exception eEx)
            {
                blnSetupSettingsManager = false;
                _eventBoard.PostEvent(this,
                    new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                        "SetupSettingsManager - Exception",
                        eEx.ToString(),
                        System.Diagnostics.TraceLevel.Error));
            }
            return blnSetupSettingsManager;
        }
        private bool SetupXmlManager()
        {
            bool blnSetupXmlManager = false;

            try
            {
                _xmlManager = new Quavevik.Zalvero.Mps.Interface.APCO.Managers.XmlManager(_eventBoard,
                                                                                     _quasaLin,
                                                                                     _traceOn,
                                                                                     true,
                                                                                     true);

                // InitializeXmlManager runs inside the try, so a failure there also fails this
                // step and stops the chain before the converters are built.
                _xmlManager.InitializeXmlManager();
                blnSetupXmlManager = true;

                if (_traceOn == true)
                {
                    _eventBoard.PostEvent(this,
                        new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                            "SetupXmlManager",
                            "Complete",
                            System.Diagnostics.TraceLevel.Info));
                }

            }
            catch (System.Exception eEx)
            {
                blnSetupXmlManager = false;
                _eventBoard.PostEvent(this,
                    new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                        "SetupXmlManager - Exception",
                        eEx.ToString(),
                        System.Diagnostics.TraceLevel.Error));
            }
            return blnSetupXmlManager;
        }
        private bool SetupTranscriptConverter()
        {
            bool blnSetupTranscriptConverter = false;

            try
            {
                // Needs _xmlManager, which the constructor's && chain creates first and only
                // reaches this call if that step succeeded.
                _transcriptConverter = new Quavevik.Zalvero.Mps.Interface.APCO.Helpers.TranscriptConverter(_eventBoard,
                                                                                                    _quasaLin,
                                                                                                    _traceOn,
                                                                                                    _xmlManager);
                blnSetupTranscriptConverter = true;

                if (_traceOn == true)
                {
                    _eventBoard.PostEvent(this,
                        new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                            "SetupTranscriptConverter",
                            "Complete",
                            System.Diagnostics.TraceLevel.Info));
                }
            }
            catch (System.Exception eEx)
            {
                blnSetupTranscriptConverter = false;
                _eventBoard.PostEvent(this,
                    new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                        "SetupSettingsManager - Exception",
                        eEx.ToString(),
                        System.Diagnostics.TraceLevel.Error));
            }
            return blnSetupTranscriptConverter;
        }
        private bool SetupCaseConverter()
        {
            bool blnSetupCaseConverter = false;

            try
            {
                // Built before SetupTcpManager, which receives this converter as its last
                // argument.
                _caseConverter = new Quavevik.Zalvero.Mps.Interface.APCO.Helpers.CaseConverter(_eventBoard,
                                                                                          _quasaLin,
                                                                                          _traceOn);

                blnSetupCaseConverter = true;

                if (_traceOn == true)
                {
                    _eventBoard.PostEvent(this,
                        new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                            "SetupCaseConverter",
                            "Complete",
                            System.Diagnostics.TraceLevel.Info));
                }
            }
            catch (System.Exception eEx)
            {
                blnSetupCaseConverter = false;
                _eventBoard.PostEvent(this,
                    new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                        "SetupCaseConverter - Exception",
                        eEx.ToString(),
                        System.Diagnostics.TraceLevel.Error));
            }
            return blnSetupCaseConverter;
        }
        private bool SetupTcpManager()
        {
            bool blnSetupTcpManager = false;

            try
            {
                // Only constructed here. The address, intervals and starting are set later by the
                // constructor or by the Start button.
                _tcpManager = new Quavevik.Zalvero.Mps.Interface.APCO.Managers.TcpManager(_eventBoard,
                                                                                    _quasaLin,
                                                                                    _traceOn,
                                                                                    _caseConverter);
                blnSetupTcpManager = true;

                if (_traceOn == true)
                {
                    _eventBoard.PostEvent(this,
                        new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                            "SetupTcpManager",
                            "Complete",
                            System.Diagnostics.TraceLevel.Info));
                }
            }
            catch (System.Exception eEx)
            {
                blnSetupTcpManager = false;
                _eventBoard.PostEvent(this,
                    new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                        "SetupTcpManager - Exception",
                        eEx.ToString(),
                        System.Diagnostics.TraceLevel.Error));
            }
            return blnSetupTcpManager;
        }
        private bool SetupWebManager()
        {
            bool blnSetupWebManager = false;

            try
            {
                // Only constructed here. Polling, credentials, base URL and initialization come
                // later from the constructor or the Initialize button.
                _webManager = new Quavevik.Zalvero.Mps.Interface.APCO.Managers.WebManager(_eventBoard,
                                                                                   _quasaLin,
                                                                                   _traceOn);
                blnSetupWebManager = true;

                if (_traceOn == true)
                {
                    _eventBoard.PostEvent(this,
                        new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                            "SetupWebanager",
                            "Complete",
                            System.Diagnostics.TraceLevel.Info));
                }
            }
            catch (System.Exception eEx)
            {
                blnSetupWebManager = false;
                _eventBoard.PostEvent(this,
                    new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                        "SetupWebManager - Exception",
                        eEx.ToString(),
                        System.Diagnostics.TraceLevel.Error));
            }
            return blnSetupWebManager;
        }
        /// <summary>
        /// Re-initializes and starts the client using the properties the constructor already set,
        /// if the manager allows starting. Any exception is posted as an Error trace whether or not
        /// tracing is on.
        /// </summary>
        private void btnStartTcpClient_Click(Object sender,
                                             EventArgs e)
        {
            if (_traceOn == true)
            {
                _eventBoard.PostEvent(this,
                    new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                    "btnStartTcpClient_Click",
                    "Clicked",
                    System.Diagnostics.TraceLevel.Info));
            }
            try
            {
                if ((_tcpManager != null) && (_tcpManager.CanStartClient == true))
                {
                    // The same two calls the constructor makes in normal mode. The button only
                    // makes them in debug mode, where the constructor skipped them.
                    _tcpManager.InitializeTcpManager();
                    _tcpManager.StartClient();
                }
            }
            catch (System.Exception eEx)
            {
                _eventBoard.PostEvent(this,
                    new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                        "btnStartTcpClient_Click",
                        eEx.ToString(),
                        System.Diagnostics.TraceLevel.Error));

            }
        }
        private void btnStopTcpClient_Click(Object sender,
                                            EventArgs e)
        {
            if (_traceOn == true)
            {
                _eventBoard.PostEvent(this,
                    new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                    "btnStopTcpClient_Click",
                    "Clicked",
                    System.Diagnostics.TraceLevel.Info));
            }

            try
            {
                if (_tcpManager != null)
                {
                    // Stopping is done by disposing the TCP manager.
                    _tcpManager.Dispose();
                }

            }
            catch (System.Exception eEx)
            {
                _eventBoard.PostEvent(this,
                    new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                        "btnStopTcpClient_Click",
                        eEx.ToString(),
                        System.Diagnostics.TraceLevel.Error));

            }
        }
        /// <summary>
        /// Initializes the web manager with the values the constructor assigned. It is needed when
        /// the debug group kept startup from doing this.
        /// </summary>
        private void btnInitWeb_Click(Object sender,
                                      EventArgs e)
        {
            if (_traceOn == true)
            {
                _eventBoard.PostEvent(this,
                    new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                    "btnInitWeb_Click",
                    "Clicked",
                    System.Diagnostics.TraceLevel.Info));
            }
            try
            {
                if (_webManager != null)
                {
                    _webManager.InitializeWebManager();
                }
            }
            catch (Exception eEx)
            {
                _eventBoard.PostEvent(this,
                    new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                        "btnInitWeb_Click",
                        eEx.ToString(),
                        System.Diagnostics.TraceLevel.Error));
            }
        }
        /// <summary>
        /// Replays a case-create message from CaseCreate.txt in the application's base directory.
        /// The file's full text is posted on the event board as TcpClientDataReceivedEventArgs with
        /// an empty first argument. The case converter is only checked for null here, not called.
        /// </summary>
        private void btnPostRequest_Click(System.Object sender,
                                          System.EventArgs e)
        {
            string strBuffer = "";

            if (_traceOn == true)
            {
                _eventBoard.PostEvent(this,
                    new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                    "btnPostRequest_Click",
                    "Clicked",
                    System.Diagnostics.TraceLevel.Info));
            }
            try
            {
                if (_caseConverter != null)
                {
                    // The file path is the base directory joined directly with the file name.
                    // BaseDirectory normally ends with a separator, which this joining relies on.
                    if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + "CaseCreate.txt") == true)
                    {
                        strBuffer = System.IO.File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "CaseCreate.txt");
                        // An empty file posts nothing and shows no message, while a missing file
                        // shows a message box.
                        if (string.IsNullOrEmpty(strBuffer) == false)
                        {
                            _eventBoard.PostEvent(this,
                                new Quavevik.Zalvero.Mps.Interface.APCO.ClientSocket.EventArgs.TcpClientDataReceivedEventArgs(string.Empty, strBuffer));
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("CaseCreate.txt file not found", "ZALVERO APCO Interface", System.Windows.Forms.MessageBoxButtons.OK);
                    }
                }
            }
            catch (System.Exception eEx)
            {
                _eventBoard.PostEvent(this,
                    new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                        "btnPostRequest_Click",
                        eEx.ToString(),
                        System.Diagnostics.TraceLevel.Error));
            }
        }
        /// <summary>
        /// Reads CaseUpdate.txt, runs it through the create conversion, and then builds an update
        /// request from the result. If the URL from the conversion is null or empty, nothing is
        /// posted. The error text and transaction id in the result are not used here.
        /// </summary>
        private void btnAPCOUpdateCase_Click(System.Object sender,
                                             System.EventArgs e)
        {
            string strBuffer = "";

            if (_traceOn == true)
            {
                _eventBoard.PostEvent(this,
                    new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                    "btnAPCOUpdateCase_Click",
                    "Clicked",
                    System.Diagnostics.TraceLevel.Info));
            }
            try
            {
                if (_caseConverter != null)
                {
                    if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + "CaseUpdate.txt") == true)
                    {
                        strBuffer = System.IO.File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "CaseUpdate.txt");

                        if (string.IsNullOrEmpty(strBuffer) == false)
                        {
                            (string strErrorData, string strTransactionId, string strUrl, Quavevik.Zalvero.Mps.Interface.APCO.Models.CaseCreateRequest apcoCaseCreateRequest) stupCaseForCreate = _caseConverter.ConvertCaseForCreate(strBuffer);

                            if (!(string.IsNullOrEmpty(stupCaseForCreate.strUrl)))
                            {
                                // The update request carries only the converted cadFields. Every
                                // other part of the create request is dropped.
                                Quavevik.Zalvero.Mps.Interface.APCO.Models.CaseUpdateRequest apcoCaseUpdateRequest = new Quavevik.Zalvero.Mps.Interface.APCO.Models.CaseUpdateRequest();
                                apcoCaseUpdateRequest.cadFields = stupCaseForCreate.apcoCaseCreateRequest.cadFields;
                                _eventBoard.PostEvent(this,
                                    new Quavevik.Zalvero.Mps.Interface.APCO.InterfaceEventArgs.ApcoCreateUpdateEventArgs(stupCaseForCreate.strUrl, apcoCaseUpdateRequest));
                            }

                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("CaseUpdate.txt file not found", "ZALVERO APCO Interface", System.Windows.Forms.MessageBoxButtons.OK);
                    }
                }

            }
            catch (System.Exception eEx)
            {
                _eventBoard.PostEvent(this,
                    new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                        "btnAPCOUpdateCase_Click",
                        eEx.ToString(),
                        System.Diagnostics.TraceLevel.Error));
            }
        }
        /// <summary>
        /// Reads TranscriptReturn.txt as JSON into a CaseTranscriptResponse with Json.NET and
        /// passes it to the transcript converter. The service type is fixed to EMD.
        /// </summary>
        private void btnParseTranscript_Click(Object sender,
                                              EventArgs e)
        {
            Quavevik.Zalvero.Mps.Interface.APCO.Models.CaseTranscriptResponse apcoCaseTranscriptResponse = null;

            if (_traceOn == true)
            {
                _eventBoard.PostEvent(this,
                    new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                    "btnParseTranscript_Click",
                    "Clicked",
                    System.Diagnostics.TraceLevel.Info));
            }
            try
            {
                if (_transcriptConverter != null)
                {
                    if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + "TranscriptReturn.txt") == true)
                    {
                        string strJson = System.IO.File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "TranscriptReturn.txt");
                        if (string.IsNullOrEmpty(strJson) == false)
                        {
                            // Malformed JSON throws here and ends up in the catch below as an
                            // Error trace.
                            apcoCaseTranscriptResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<Quavevik.Zalvero.Mps.Interface.APCO.Models.CaseTranscriptResponse>(strJson);
                            _transcriptConverter.ConvertAndSaveTranscript(apcoCaseTranscriptResponse, Quavevik.Zalvero.Mps.Interface.APCO.Enums.ServiceType.EMD);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("TranscriptReturn.txt file not found", "ZALVERO APCO Interface", System.Windows.Forms.MessageBoxButtons.OK);
                    }
                }

            }
            catch (System.Exception eEx)
            {
                _eventBoard.PostEvent(this,
                    new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                        "btnParseTranscript_Click",
                        eEx.ToString(),
                        System.Diagnostics.TraceLevel.Error));
            }
        }
        /// <summary>
        /// Needs both TranscriptReturn.txt and UpdateCadReturn.txt, and shows one message naming
        /// both if either is missing. Only the length of the transcript text is passed on, not its
        /// content.
        /// </summary>
        private void btnParseUpdate_Click(Object sender,
                                          EventArgs e)
        {
            string strBuffer = "";

            if (_traceOn == true)
            {
                _eventBoard.PostEvent(this,
                    new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                    "btnParseUpdate_Click",
                    "Clicked",
                    System.Diagnostics.TraceLevel.Info));
            }
            try
            {
                if (_transcriptConverter != null)
                {
                    if ((System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + "TranscriptReturn.txt") == true) && (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + "UpdateCadReturn.txt") == true))
                    {
                        strBuffer = System.IO.File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "UpdateCadReturn.txt");
                        string strTranscriptReturnData = System.IO.File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "TranscriptReturn.txt");
                        if ((string.IsNullOrEmpty(strBuffer) == false) && (string.IsNullOrEmpty(strTranscriptReturnData) == false))
                        {
                            // Example: a TranscriptReturn.txt of 2048 characters passes 2048 as
                            // the second argument, along with the full UpdateCadReturn.txt text.
                            _transcriptConverter.ConvertAndUpdateToCad(strBuffer, strTranscriptReturnData.Length, Quavevik.Zalvero.Mps.Interface.APCO.Enums.ServiceType.EMD);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("TranscriptReturn.txt or UpdateCadReturn.txt file not found", "ZALVERO APCO Interface", System.Windows.Forms.MessageBoxButtons.OK);
                    }

                }
            }
            catch (System.Exception eEx)
            {
                _eventBoard.PostEvent(this,
                    new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                        "btnParseUpdate_Click",
                        eEx.ToString(),
                        System.Diagnostics.TraceLevel.Error));
            }
        }
        /// <summary>
        /// Clears the list-view entries through the log manager, and does nothing when the log
        /// manager failed to build.
        /// </summary>
        private void btnClearTransaction_Click(Object sender,
                                               EventArgs e)
        {
            if (_traceOn == true)
            {
                _eventBoard.PostEvent(this,
                    new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                    "btnClearTransaction_Click",
                    "Clicked",
                    System.Diagnostics.TraceLevel.Info));
            }
            try
            {
                if (_logManager != null)
                {
                    _logManager.RemoveListViewTransaction();
                }
            }
            catch (System.Exception eEx)
            {
                _eventBoard.PostEvent(this,
                    new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                        "btnClearTransaction_Click",
                        eEx.ToString(),
                        System.Diagnostics.TraceLevel.Error));
            }
        }
        /// <summary>
        /// Saves the selected index as the trace level at once and passes it to the log manager.
        /// Example: picking Warning stores 2. It also runs during construction, when
        /// SetupLogManager sets the index; _logManager is still null then, so only the save
        /// happens.
        /// </summary>
        private void comboTraceLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_traceOn == true)
            {
                _eventBoard.PostEvent(this,
                    new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                    "comboTraceLevel_SelectedIndexChanged",
                    "Changed",
                    System.Diagnostics.TraceLevel.Info));
            }
            try
            {
                // Each change reopens the settings, sets one field and saves, so the value
                // survives a restart without a separate save step.
                Quavevik.Zalvero.Mps.Interface.APCO.Helpers.ApcoInterface settings = Quavevik.Zalvero.Mps.Interface.APCO.Helpers.ApcoInterface.Open();
                settings.ApcoInterfaceDebug.TraceLevel = (short)this.comboTraceLevel.SelectedIndex;

                settings.Save();

                if (_logManager != null)
                {
                    _logManager.UpdateTraceLevel((short)this.comboTraceLevel.SelectedIndex);
                }

            }
            catch (System.Exception eEx)
            {
                _eventBoard.PostEvent(this,
                    new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                        "comboTraceLevel_SelectedIndexChanged",
                        eEx.ToString(),
                        System.Diagnostics.TraceLevel.Error));
            }
        }
        /// <summary>
        /// Saves the new file-logging state and posts TraceOnEventArgs carrying it, which is how
        /// OnTraceOn updates _traceOn. The "Changed" trace above is gated by the old state, before
        /// the change takes effect.
        /// </summary>
        private void chkBoxEnableFileLogging_CheckedChanged(object sender, EventArgs e)
        {
            if (_traceOn == true)
            {
                _eventBoard.PostEvent(this,
                    new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                    "chkBoxEnableFileLogging_CheckedChanged",
                    "Changed",
                    System.Diagnostics.TraceLevel.Info));
            }
            try
            {
                Quavevik.Zalvero.Mps.Interface.APCO.Helpers.ApcoInterface settings = Quavevik.Zalvero.Mps.Interface.APCO.Helpers.ApcoInterface.Open();
                settings.ApcoInterfaceDebug.EnableDebugFileLogging = this.chkBoxEnableFileLogging.Checked;
                settings.Save();

                // Exactly one of these two branches posts, carrying the new Checked value.
                if (this.chkBoxEnableFileLogging.Checked == true)
                {
                    _eventBoard.PostEvent(this,
                            new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceOnEventArgs(true));
                }
                else if (this.chkBoxEnableFileLogging.Checked == false)
                {
                    _eventBoard.PostEvent(this,
                        new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceOnEventArgs(false));
                }

            }
            catch (System.Exception eEx)
            {
                _eventBoard.PostEvent(this,
                    new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                        "chkBoxEnableFileLogging_CheckedChanged",
                        eEx.ToString(),
                        System.Diagnostics.TraceLevel.Error));
            }

        }
        /// <summary>
        /// Saves the list-logging state and tells the log manager to turn list output on or off.
        /// </summary>
        private void chkBoxEnableListLogging_CheckedChanged(object sender, EventArgs e)
        {
            if (_traceOn == true)
            {
                _eventBoard.PostEvent(this,
                    new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                    "chkBoxEnableListLogging_CheckedChanged",
                    "Changed",
                    System.Diagnostics.TraceLevel.Info));
            }
            try
            {
                Quavevik.Zalvero.Mps.Interface.APCO.Helpers.ApcoInterface settings = Quavevik.Zalvero.Mps.Interface.APCO.Helpers.ApcoInterface.Open();
                settings.ApcoInterfaceDebug.EnableDebugListLogging = this.chkBoxEnableListLogging.Checked;
                settings.Save();

                if (_logManager != null)
                {
                    // During construction _logManager is still null, so only the save above
                    // happens then.
                    _logManager.EnableDisableDebugList(this.chkBoxEnableListLogging.Checked);
                }

            }
            catch (System.Exception eEx)
            {
                _eventBoard.PostEvent(this,
                    new Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs.TraceWriteEventArgs("ApcoInterface",
                        "chkBoxEnableListLogging_CheckedChanged",
                        eEx.ToString(),
                        System.Diagnostics.TraceLevel.Error));
            }
        }
        #endregion

    }
}
