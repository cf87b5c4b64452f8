namespace QuaveVik.Zalvero.Fox.Host.Views
{
    #region Using Directives

    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.IO;
    using System.Reflection;
    using System.Diagnostics;
    using System.Linq;
    using System.Threading;
    using System.Xml.Linq;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    
    using ConfigProfilerExt.Enums;

    using ConfigProfilerExt;
    using QuaveVik.Zalvero.AsyncTcpClient.Common.EventArgs;
    using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
    using QuaveVik.Zalvero.Common;
    using QuaveVik.Zalvero.Common.DataAccess;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Enumerations.Submissions;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Fox.Host.Presenters;
    using QuaveVik.Zalvero.Fox.Host.Common;
    using QuaveVik.Zalvero.FoxTalkManager;
    using QuaveVik.Zalvero.ImportExport.Objects;
    using QuaveVik.Zalvero.TraceListener;
    using QuaveVik.Zalvero.FoxTalkManager.Events;
    using QuaveVik.Zalvero.FoxTalkManager.Enums;
    using QuaveVik.Zalvero.Fox.Host.Views.Interfaces;
    using QuaveVik.Zalvero.Fox.Host.Models;
    using QuaveVik.Zalvero.Fox.Host.Services;

    #endregion

    /// <summary>
    /// FOX Host MainWindow View
    /// </summary>
    public partial class MainWindowView : Form, IMainWindowView, IDisposable
    {
        #region Fields
        /// <summary>
        /// Set once the first Dispose(bool) call finishes, so any later call skips all cleanup.
        /// </summary>
        private bool _isDisposed;        

        private const string _inputFileFilter = "*.flg";
        
        /// <summary>
        /// Countdown started when the socket drops; its Elapsed handler retries DoStartup once the
        /// target time has run out and the socket is still down.
        /// </summary>
        private StopWatch _retryElapsedTimeoutTimer;

        /// <summary>
        /// Static and created at type load so Main can configure it before any window exists; it
        /// watches the shared data folder for stop flags for the life of the process and is
        /// disposed by the form's Dispose.
        /// </summary>
        private static FileSystemWatcher _shutdownWatcher = new System.IO.FileSystemWatcher();
        /// <summary>
        /// Created by SetupExportFileWatcher on the first start and kept afterwards, so later
        /// starts reuse the same watcher.
        /// </summary>
        private FileSystemWatcher _inputFileWatcher;

        /// <summary>
        /// One-shot thread-pool timer armed 15 seconds after each successful connect to send XML
        /// files already waiting in the watcher folder; it is replaced on every connect.
        /// </summary>
        private static System.Threading.Timer _fileWatchTimer;
        /// <summary>
        /// Path of the file currently being sent, or empty when no send is running;
        /// SendWatchedInputFile returns at once while it is non-empty, so only one file goes
        /// through at a time across the watcher and timer threads.
        /// </summary>
        private static string _sendingFile = "";

        /// <summary>
        /// Null until SetupLogFile succeeds; WriteTrace writes nothing while it is null.
        /// </summary>
        private TextWriterTraceListenerWithTime _tracelistener;
        private FileStreamWithBackup _fs;
        /// <summary>
        /// Copied from the config only after SetupLogFile succeeds, so it is still false when the
        /// presenter is built and stays false on the path without a log file.
        /// </summary>
        private bool _traceOn;

        #region FoxHost.bat/HostedInterface.bat support

        /// <summary>
        /// The down, update and SQL-stop flags end the process, both when already present at
        /// startup and when they appear later; the shut flag is matched by the watcher but causes
        /// no action.
        /// </summary>
        private const string _zalveroDownFile = "ZalveroDown.flg";
        private const string _zalveroUpdateFile = "ZalveroUpdat.flg";
        private const string _zalveroShutFile = "ZalveroShut.flg";
        private const string _zalveroSQLStopFile = "ZalveroSqlDb.flg";

        /// <summary>
        /// Wildcard filter for the shutdown watcher, so any flag file with this prefix raises
        /// events and CheckWatchedFile then sorts them by exact name.
        /// </summary>
        private const string _zalveroFlagFile = "Zalvero*.flg";
        /// <summary>
        /// Set in Main from GetCmnDataFolderPath before the window is created.
        /// </summary>
        static string _watcherPath;

        #endregion FoxHost.bat/HostedInterface.bat support

        /// <summary>
        /// False while the form is hidden after a minimize; OnRestoreClick sets it true, and
        /// OnNotifyDoubleClick only shows the form while it is false.
        /// </summary>
        private bool _foxIsShown;     
        /// <summary>
        /// Mirrors the last state passed to StartStopOptions, true while the interface is started.
        /// </summary>
        private bool _interfaceState;

        /// <summary>
        /// Child views are built by SetupControls after the message manager exists and are disposed
        /// together with this form.
        /// </summary>
        InputConfigView _inputConfigView;
        OutputConfigView _outputConfigView;

        InputDiagView _inputDiagView;
        OutputDiagView _outputDiagView;

        MainWindowPresenter _presenter;
        /// <summary>
        /// True while the constructor loads values, so the change handlers do not save during
        /// setup.
        /// </summary>
        bool _suppressEvents;
        /// <summary>
        /// Set by the change handlers before saving and cleared when the presenter's Save returns
        /// true; exposed read-only through IsDirty.
        /// </summary>
        bool _isDirty;

        FoxTalkMessageManager _foxTalkMessageManager;
        
        /// <summary>
        /// Version pair read from the config in DoStartup and passed to DoConnect.
        /// </summary>
        uint _majorVersion;
        uint _minorVersion;
        /// <summary>
        /// The same instance is handed to ConfigSettings, to the presenter's service and to the
        /// message manager.
        /// </summary>
        XmlConfig _xmlConfig = new XmlConfig();
        ConfigSettings _config;

        /// <summary>
        /// Both stay null when no RMS data path is configured, which is why every status report
        /// first checks _interfacePoller for null.
        /// </summary>
        InterfacePoller _interfacePoller;
        QuasaLin _quasaLin;

        string _exeDirectory = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Win32 call used by AppIsAlreadyRunning to bring the window of the copy already running
        /// to the front.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern IntPtr SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Lets socket callbacks arriving on other threads marshal window title updates through
        /// Invoke.
        /// </summary>
        private delegate void DisplayInitializeDelegate(string initializeMessage);

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public MainWindowView()
        {
            // build control tree.
            InitializeComponent();

            // Filled from the config or derived from the data path below, then passed to QuasaLin.
            string rmsExePath = string.Empty;

            // Replaces the designer's Tag for the data-path button; SetTooltip reads this text
            // when the mouse hovers over it.
            this.cmdRmsDataPath.Tag = string.Format("Click to select the location of the {0} RMS data folder.", "ZALVERO");
            // Every later setting check and every path used in this class is read from _config.
            _config = new ConfigSettings(_xmlConfig);
            _retryElapsedTimeoutTimer = new StopWatch();
            // The handler is attached once here; EnableRetryElapsedTimeoutTimer later only resets,
            // retargets, starts and stops the stopwatch.
            _retryElapsedTimeoutTimer.Elapsed += new StopWatchElapsedEventHandler(OnRetryElapsedTimeoutTimedEvent);

            // The poller and QuasaLin are created only when a data path is set; otherwise both
            // stay null for the life of the form.
            if (!string.IsNullOrEmpty(_config.RmsDataPath.Trim()))
            {
                if (!string.IsNullOrEmpty(_config.RmsExePath.Trim()))
                {
                    rmsExePath = _config.RmsExePath.Trim();
                    _quasaLin = new QuasaLin(rmsExePath.Trim());
                }
                else
                {
                    // With no exe path configured, the parent of the data folder is used and
                    // written back to both the settings object and the XML file, e.g. data path
                    // "C:\App\Data" gives "C:\App".
                    rmsExePath = Path.GetDirectoryName(_config.RmsDataPath.Trim());
                    _quasaLin = new QuasaLin(rmsExePath.Trim());
                    _config.RmsExePath = rmsExePath;
                    _xmlConfig.SetXmlSetting(@"RmsExePath", rmsExePath);
                }

                _interfacePoller = new InterfacePoller(_quasaLin);
                _interfacePoller.InterfaceType = enInterfaceType.enitFoxHost;

                using (AssemblyInfo info = new AssemblyInfo(Assembly.GetExecutingAssembly()))
                {
                    this._interfacePoller.InterfaceVersion = info.FileVersion;
                }
                // Status is reported as starting before the poller's own timer runs; DoStartup and
                // DoShutDown later switch it to running and shutdown.
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enISStarting);
                _interfacePoller.StartTimer();
            }

            // _tracelistener is still null and _traceOn false at this point, as SetupLogFile runs
            // later; the presenter receives the real values through Initialize below.
            _presenter = new MainWindowPresenter(this,
                                                 new MainWindowModel(),
                                                 new MainWindowService(_xmlConfig,_tracelistener,_traceOn));
            // First evaluation of the configuration; timer1 repeats it every 200 ms from then on.
            this.groupBoxInterface.Enabled = this.IsConfigured();

            try
            {
                _suppressEvents = true;
                _isDirty = false;

                // The message manager and child views are built after logging is set up, since
                // both take the trace listener.
                if (this.SetupLogFile())
                {
                    // Tracing follows the config setting only when the log file could be set up.
                    _traceOn = _config.TraceEnabled;
                    _presenter.Initialize(_tracelistener,_traceOn);

                    // instantiate transaction manager
                    _foxTalkMessageManager = new FoxTalkMessageManager(_tracelistener, _traceOn, _xmlConfig, ConfigFileType.Xml, "");

                    // wire-up event handlers
                    _foxTalkMessageManager.SocketConnected += new QuaveVik.Zalvero.AsyncTcpClient.Common.EventArgs.SocketConnectedEventHandler(OnSocketConnected);
                    _foxTalkMessageManager.SocketError += new QuaveVik.Zalvero.AsyncTcpClient.Common.EventArgs.SocketErrorEventHandler(OnSocketError);
                    _foxTalkMessageManager.SocketSent += new QuaveVik.Zalvero.AsyncTcpClient.Common.EventArgs.SocketSentEventHandler(OnSocketSent);
                    _foxTalkMessageManager.ReceiveMessageInfo += new QuaveVik.Zalvero.FoxTalkManager.Events.ReceiveMessageInfoEventHandler(OnReceiveMessageInfo);
                    _foxTalkMessageManager.SentMessageInfo += new QuaveVik.Zalvero.FoxTalkManager.Events.SentMessageInfoEventHandler(OnSentMessageInfo);

                    // The diagnostic views take _foxTalkMessageManager, so this must follow its
                    // creation.
                    this.SetupControls();
                    
                    // Auto start needs both the checkbox and a passing IsConfigured;
                    // StartStopOptions locks the buttons and config views before DoStartup
                    // connects.
                    if (this.AutoStart && this.IsConfigured())
                    {
                        StartStopOptions(this.IsConfigured());

                        // initiate interface functionality
                        this.DoStartup();
                    }
                }
                else
                {
                    // Without a log file the presenter and message manager get a null listener
                    // with tracing off, and only the connect, error and receive events are wired.
                    _presenter.Initialize(_tracelistener,_traceOn);

                    // instantiate transaction manager
                    _foxTalkMessageManager = new FoxTalkMessageManager(_tracelistener, _traceOn, _xmlConfig, ConfigFileType.Xml, "");

                    // wire-up event handlers
                    _foxTalkMessageManager.SocketConnected += new QuaveVik.Zalvero.AsyncTcpClient.Common.EventArgs.SocketConnectedEventHandler(OnSocketConnected);
                    _foxTalkMessageManager.SocketError += new QuaveVik.Zalvero.AsyncTcpClient.Common.EventArgs.SocketErrorEventHandler(OnSocketError);
                    _foxTalkMessageManager.ReceiveMessageInfo += new QuaveVik.Zalvero.FoxTalkManager.Events.ReceiveMessageInfoEventHandler(OnReceiveMessageInfo);
                    this.SetupControls();
                    // Caught by the empty catch below, so construction finishes with the form in
                    // the tray and the interface not started; AutoStart is not acted on in this
                    // path.
                    throw new Exception("Error starting interface");
                }
            }
            catch
            {

            }
            finally
            {
                // Reached on every path, so the change handlers work once the constructor returns.
                _suppressEvents = false;
            }
        }

        #endregion

        #region Dispose Methods

        /// <summary>
        /// This is the main entry point for the objects dispose
        /// method.  <b>WARNING</b> This is not an override method!
        /// </summary>
        public void Dispose()
        {
            // Cleanup any unmanaged resources you might have.
            // Call the dispose method, passing true.
            this.Dispose(true);
        }        

        /// <summary>
        /// Dispose(System.Boolean)
        /// </summary>
        /// <param name="disposing">(boolean)True if disposing</param>
        protected override void Dispose(bool disposing)
        {
            // The guard lets cleanup run once; both the public Dispose() and the framework's
            // disposal reach this method.
            if (!this._isDisposed)
            {
                //  Release any managed resources.
                if (disposing)
                {
                    // Dispose the control tree
                    if (components != null)
                    {
                        // Disposes the designer's container, which owns the tray icon, timer1,
                        // both tooltips and the context menu.
                        components.Dispose();
                    }

                    // The log stream is closed here, ahead of the trace listener that writes to it
                    // further down.
                    if (_fs != null)
                    {
                        _fs.Dispose();
                    }

                    if (_presenter != null)
                    {
                        _presenter.Dispose();
                    }

                    if (_retryElapsedTimeoutTimer != null)
                    {
                        _retryElapsedTimeoutTimer.Dispose();
                    }

                    if (_inputFileWatcher != null)
                    {
                        _inputFileWatcher.Dispose();
                    }

                    // These two are static, so disposing them here ends shutdown-flag watching and
                    // the startup scan for the whole process.
                    if (_shutdownWatcher != null)
                    {
                        _shutdownWatcher.Dispose();
                    }

                    if (_fileWatchTimer != null)
                    {
                        _fileWatchTimer.Dispose();
                    }

                    if (_tracelistener != null)
                    {
                        _tracelistener.Dispose();
                    }
                    
                    if (_inputConfigView != null)
                    {
                        _inputConfigView.Dispose();
                    }

                    if (_outputConfigView != null)
                    {
                        _outputConfigView.Dispose();
                    }

                    if (_inputDiagView!=null)
                    {
                        _inputDiagView.Dispose();
                    }

                    if (_outputDiagView != null)
                    {
                        _outputDiagView.Dispose();
                    }

                    if (_foxTalkMessageManager != null)
                    {
                        _foxTalkMessageManager.Dispose();
                    }

                    if(_xmlConfig != null)
                    {
                        _xmlConfig = null;
                    }

                    if (_config != null)
                    {
                        _config = null;
                    }
                }
                // Base disposal runs after the owned objects are released, and only on the first
                // call.
                base.Dispose(disposing);

                // Ensure the Dispose method is only called once.

                this._isDisposed = true;
            }
        }

        #endregion

        #region Retry Timer

        /// <summary>
        /// Starts or stops the reconnect countdown. Starting reads RetryInterval from the config,
        /// falls back to 30 seconds when it does not parse, shows the value on the output config
        /// page, then resets, retargets and starts the stopwatch.
        /// </summary>
        void EnableRetryElapsedTimeoutTimer(bool timerEnable)
        {
            if (timerEnable)
            {
                int retryInterval;
                // The value is round-tripped through ToString so any setting type can be parsed,
                // e.g. a setting of 45 gives a 45 second countdown.
                if (!int.TryParse(_config.RetryInterval.ToString(), out retryInterval))
                {
                    retryInterval = 30;
                }

                //setting value to present in the config option page
                _outputConfigView.RetryInterval = retryInterval.ToString();

                if (_retryElapsedTimeoutTimer != null)
                {
                    _retryElapsedTimeoutTimer.Reset();
                    _retryElapsedTimeoutTimer.SetTargetTimeInSeconds(retryInterval);
                    _retryElapsedTimeoutTimer.Start();
                }
            }
            else
            {
                // Stop path, taken when the socket connects, so no retry fires while connected.
                _retryElapsedTimeoutTimer.Reset();
                _retryElapsedTimeoutTimer.Stop();
            }
        }

        /// <summary>
        /// Runs on each Elapsed raise of the stopwatch; DoStartup is called only when the countdown
        /// has run out and IsConnected is still false, so a connect that lands first cancels the
        /// retry.
        /// </summary>
        void OnRetryElapsedTimeoutTimedEvent(object source, QuaveVik.Zalvero.Fox.Host.Common.StopWatchElapsedEventArgs e)
        {
            if (_retryElapsedTimeoutTimer.RemainingTime.TotalSeconds <= 0 && !IsConnected)
            {
                this.DoStartup();
            }
        }

        #endregion     

        #region UI Event Handlers

        #region Main Body

        #region Main
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Any exception escaping startup or the message loop is written to a file beside the
            // executable, shown in a message box and rethrown.
            try
            {
                // A second copy never runs a message loop; AppIsAlreadyRunning has already brought
                // the first copy's window forward.
                if (AppIsAlreadyRunning())
                {
                    Application.Exit();
                }
                else
                {
                    // The flag folder is computed from the current working directory, not from the
                    // executable's location.
                    _watcherPath = GetCmnDataFolderPath();

                    // The trailing backslash lets CheckForZalveroDown build flag paths by plain
                    // concatenation.
                    CheckForZalveroDown(_watcherPath + '\\', _zalveroFlagFile);
                  
                    // Both calls must come before the first window is created, which the
                    // MainWindowView constructor does on the next line.
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new MainWindowView());
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace goes to the file; the exception message goes to the dialog.
                File.WriteAllText(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "FoxHostedInterface-Error.txt"), "Unhandled error!>  \n\n" + ex.StackTrace);
                MessageBox.Show("Unhandled error!>  " + ex.Message + "\n\n(see FoxHostedInterface-Error.txt for details)");
                throw ex;
            }
        }

        /// <summary>
        /// AppIsAlreadyRunning
        /// </summary>
        /// <returns>(boolean)</returns>
        static bool AppIsAlreadyRunning()
        {
            // A match needs the same process name, a different id and the same executable path
            // compared without case, so a program of the same name in another folder does not
            // count.
            Process current = Process.GetCurrentProcess();
            Process[] processes = Process.GetProcessesByName(current.ProcessName);

            // Loop through the running processes in with the same name
            foreach (Process process in processes)
            {
                if (process.Id != current.Id)
                {
                    // Reading MainModule of another process can throw when access is denied or the
                    // process has already exited; such processes are skipped.
                    try
                    {
                        // Make sure that the process is running from the exe file.
                        if (process.MainModule.FileName.ToLower().Equals(current.MainModule.FileName.ToLower()))
                        {
                            // Return the other process instance.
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
            }

            // No other instance was found, return false.
            return false;
        }
        #endregion

        #region Shutdown Detection code
        /// <summary>
        /// GetProgramDataFolder
        /// </summary>
        /// <returns>(string)</returns>
        static string GetCmnDataFolderPath()
        {
            // Goes two directory levels up from the current directory and appends CmnData, e.g.
            // "C:\A\B\C" gives "C:\A\CmnData", so the result depends on the directory the process
            // was started from.
            return System.IO.Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(System.Environment.CurrentDirectory)), "CmnData");
        }

        /// <summary>
        /// CheckForZalveroDown
        /// </summary>
        /// <param name="watcherPath">(string)</param>
        /// <param name="filterFile">(string)</param>
        static void CheckForZalveroDown(string watcherPath,string filterFile)
        {
            #region Check Presence of ZalveroDown or ZalveroUpdate files and Exit Host

            // Each stop flag already present ends the process with exit code 0 before any UI
            // exists; the shut flag is not checked here.
            if (File.Exists(watcherPath + _zalveroDownFile))
            {
                Environment.Exit(0);
                return;
            }

            if (File.Exists(watcherPath + _zalveroUpdateFile))
            {
                Environment.Exit(0);
                return;
            }

            if (File.Exists(watcherPath + _zalveroSQLStopFile))
            {
                Environment.Exit(0);
                return;
            }
            
            #endregion Check Presence of ZalveroDown or ZalveroUpdate files and Exit Host

            // Failures setting up the watcher, such as a missing CmnData folder, are swallowed,
            // and the host then runs without live flag detection.
            try
            {
                // Watches CmnData for Zalvero*.flg. Events arrive on thread-pool threads, not the
                // UI thread.
                _shutdownWatcher.Path = watcherPath;
                _shutdownWatcher.Filter = filterFile;
                // Events are enabled before the handlers are attached, so a flag written in that
                // gap raises no handled event.
                _shutdownWatcher.EnableRaisingEvents = true;

                // Add event handlers.
                _shutdownWatcher.Changed += new FileSystemEventHandler(FileWatcherOnChanged);
                _shutdownWatcher.Created += new FileSystemEventHandler(FileWatcherOnCreated);
                _shutdownWatcher.Renamed += new RenamedEventHandler(FileWatcherOnRenamed);
            }
            catch
            {
                //no op
            }
        }

        /// <summary>
        /// FileWatcherOnChanged
        /// </summary>
        /// <param name="sender">(object)</param>
        /// <param name="e">(FileSystemEventArgs)</param>
        static void FileWatcherOnChanged(object sender, FileSystemEventArgs e)
        {
            // Changed, Created and Renamed all route through CheckWatchedFile by file name; for a
            // rename the new name is the one checked.
            CheckWatchedFile(e.Name);
        }

        /// <summary>
        /// FileWatcherOnCreated
        /// </summary>
        /// <param name="sender">(object)</param>
        /// <param name="e">(FileSystemEventArgs)</param>
        static void FileWatcherOnCreated(object sender, FileSystemEventArgs e)
        {
            CheckWatchedFile(e.Name);
        }

        /// <summary>
        /// FileWatcherOnRenamed
        /// </summary>
        /// <param name="sender">(object)</param>
        /// <param name="e">(RenamedEventArgs)</param>
        static void FileWatcherOnRenamed(object sender, RenamedEventArgs e)
        {
            CheckWatchedFile(e.Name);
        }

        /// <summary>
        /// CheckWatchedFile
        /// </summary>
        /// <param name="watchedFileName">(string)</param>
        static void CheckWatchedFile(string watchedFileName)
        {
            // Exact, case-sensitive match after trimming, e.g. "zalverodown.flg" falls to default.
            // The exits run on a watcher thread and ask the message loop to end rather than ending
            // the process directly.
            switch(watchedFileName.Trim())
            {
                case "ZalveroDown.flg":
                case "ZalveroUpdat.flg":
                    Application.Exit();
                    break;

                case "ZalveroShut.flg":
                    break;

                case "ZalveroSqlDb.flg":
                    Application.Exit();
                    break;

                default:
                    break;
            }
        }
        #endregion Shutdown Detection code

        #region NotifyIcon related Code
        /// <summary>
        /// UseNotify
        /// </summary>
        private void UseNotify()
        {
            // Attaches the Close and Restore menu to the tray icon and sets its hover text; called
            // from OnLoad right before the form is hidden.
            notifyIcon.ContextMenuStrip = contextMenuStrip;
            notifyIcon.Text = "FOXTALK Interface";
            notifyIcon.Visible = true;
        }

        /// <summary>
        /// OnCloseClick
        /// </summary>
        /// <param name="sender">(object)</param>
        /// <param name="e">(EventArgs)</param>
        protected void OnCloseClick(object sender, EventArgs e)
        {
            // The tray icon is removed before the exit request so it does not remain in the
            // notification area.
            notifyIcon.Dispose();

            Application.Exit();
        }

        /// <summary>
        /// OnRestoreClick
        /// </summary>
        /// <param name="sender">(object)</param>
        /// <param name="e">(EventArgs)</param>
        protected void OnRestoreClick(object sender, EventArgs e)
        {
            // Only a minimized window is restored; marking it shown makes a double-click do
            // nothing until the next minimize.
            if (this.WindowState == FormWindowState.Minimized)
            {
                _foxIsShown = true;
                this.Show();
                this.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// OnNotifyDoubleClick
        /// </summary>
        /// <param name="sender">(object)</param>
        /// <param name="e">(EventArgs)</param>
        protected void OnNotifyDoubleClick(object sender, EventArgs e)
        {
            // Shows the form while it is flagged hidden; this handler does not change the flag.
            if (!_foxIsShown)
            {
                this.Show();
                this.WindowState = FormWindowState.Normal;
            }
        }
        #endregion

        /// <summary>
        /// OnLoad
        /// </summary>
        /// <param name="e">(EventArgs)</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Tray handlers are wired here instead of in the designer code; OnLoad runs once, so
            // each is attached once.
            closeMenuItem.Click += new EventHandler(OnCloseClick);
            restoreMenuItem.Click += new EventHandler(OnRestoreClick);
            notifyIcon.DoubleClick += new EventHandler(OnNotifyDoubleClick);

            this.UseNotify();
            // The form starts hidden with only the tray icon visible. WindowState is still Normal
            // afterwards, so Restore does nothing and only the double-click shows the form until
            // it has been minimized once.
            this.Hide();
        }

        /// <summary>
        /// OnResize
        /// </summary>
        /// <param name="e">(EventArgs)</param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Minimizing hides the form from the taskbar and marks it hidden for the double-click
            // handler.
            if (FormWindowState.Minimized == this.WindowState)
            {
                _foxIsShown = false;
                this.Hide();
            }
        }

        

        /// <summary>
        /// OnClosing
        /// </summary>
        /// <param name="e">(CancelEventArgs)</param>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Every close request, including the one raised by the tray's Close item, disconnects
            // and reports shutdown through DoShutDown.
            DoShutDown();
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            notifyIcon.Dispose();
        }

        #endregion

        /// <summary>
        /// IsConfigured
        /// </summary>
        /// <returns>(boolean)</returns>
        bool IsConfigured()
        {
            // Checks settings in a fixed order and stops at the first failure, showing its message
            // as a tooltip on the Start button and returning false; when all pass the tooltip is
            // hidden. timer1 calls this every 200 ms, so the result tracks settings edited on the
            // config pages.
            int intResult = 0;
            System.Net.IPAddress address;
            bool retVal = true;
            string strValue = string.Empty;
                                                
            strValue = _config.RemoteIPAddress;
            if (!System.Net.IPAddress.TryParse(strValue, out address) || strValue.Count(c => c == '.') != 3)
            {
                retVal = false;                
                this.ShowStartInterfaceToolTip(true, "RemoteIPAddress Configuration Setting is not valid");                
                return retVal;
            }
            
            // These numeric checks round-trip the value through ToString, so they fail only when
            // its text does not fit Int32, e.g. anything above 2147483647.
            strValue = _config.RemotePort.ToString();
            if (!Int32.TryParse(strValue, out intResult))
            {
                retVal = false;                
                this.ShowStartInterfaceToolTip(true, "RemotePort Configuration Setting is not valid");                
                return retVal;
            }

            strValue = _config.NextExchangeID.ToString();
            if (!Int32.TryParse(strValue, out intResult))
            {
                retVal = false;                
                this.ShowStartInterfaceToolTip(true, "NextExchangeID Configuration Setting is not valid");                
                return retVal;
            }

            strValue = _config.MinorVersion.ToString();
            if (!Int32.TryParse(strValue, out intResult))
            {
                retVal = false;                
                this.ShowStartInterfaceToolTip(true, "MinorVersion Configuration Setting is not valid");                
                return retVal;
            }

            strValue = _config.MajorVersion.ToString();
            if (!Int32.TryParse(strValue, out intResult))
            {
                retVal = false;                
                this.ShowStartInterfaceToolTip(true, "MajorVersion Configuration Setting is not valid");                
                return retVal;
            }

            strValue = _config.RmsDataPath;
            if (!Directory.Exists(strValue))
            {
                retVal = false;                
                this.ShowStartInterfaceToolTip(true, "RmsDataPath Configuration Setting is not valid");                
                return retVal;
            }
            // The data folder must also hold Submit.ZUR, the same file OnReceiveMessageInfo opens
            // to write submission rows.
            strValue = System.IO.Path.Combine(strValue,"Submit.ZUR");
            if (!File.Exists(strValue))
            {
                retVal = false;
                this.ShowStartInterfaceToolTip(true, "Specified RmsDataPath does not contain required files");
                return retVal;
            }

            strValue = _config.WatcherFolder;
            if (!Directory.Exists(strValue))
            {
                retVal = false;                
                this.ShowStartInterfaceToolTip(true, "WatcherFolder Configuration Setting is not valid");                
                return retVal;
            }

            strValue = _config.FileDropFolder;
            if (!Directory.Exists(strValue))
            {
                retVal = false;                
                this.ShowStartInterfaceToolTip(true, "FileDropFolder Configuration Setting is not valid");                
                return retVal;
            }

            strValue = _config.TraceLogFolder;
            if (!Directory.Exists(strValue))
            {
                retVal = false;                
                this.ShowStartInterfaceToolTip(true, "TraceLogFolder Configuration Setting is not valid");                
                return retVal;
            }
            else
            {
                // Reached only when every earlier check has passed.
                this.ShowStartInterfaceToolTip(false, "");
            }

            return retVal;
        }

        /// <summary>
        /// SetupLogFile
        /// </summary>
        /// <returns>(boolean)</returns>
        bool SetupLogFile()
        {
            // Returns true when a trace folder is set and the stream and listener were created; an
            // empty folder setting returns false without any error.
            bool retVal = false; ;
            string dirPath = _config.TraceLogFolder;
            
            try
            {
                if (!string.IsNullOrEmpty(dirPath))
                {
                    retVal = true;
                    // An existing FoxTalk.log is appended to; otherwise a new one is created.
                    if (File.Exists(dirPath + @"\FoxTalk.log"))
                    {
                        _fs = new FileStreamWithBackup(dirPath + @"\FoxTalk.log", 100000000, 10, FileMode.Append);
                    }
                    else
                    {
                        _fs = new FileStreamWithBackup(dirPath + @"\FoxTalk.log", 100000000, 10, FileMode.Create);
                    }
                    _fs.CanSplitData = false;
                    _tracelistener = new TextWriterTraceListenerWithTime(_fs);
                    // AutoFlush is process-wide, so each Trace line reaches the file at once; the
                    // listener joins the global collection, so every Trace call in the process
                    // writes here.
                    Trace.AutoFlush = true;
                    // Loading trace listener to the Trace Listeners Collection
                    Trace.Listeners.Add(_tracelistener);
                }
            }
            catch (Exception ex)
            {
                // If the failure happens before the listener is assigned, WriteTrace has nowhere
                // to write and this message is dropped.
                WriteTrace("MainWindowView", "SetupLogFile", "Unable to setup FoxTalk.log.  Exception is " + ex.ToString(), "Exception");
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// SetupControls
        /// </summary>
        void SetupControls()
        {
            // Builds the four child views and docks each into its tab page. Config views share the
            // ConfigSettings object and diagnostic views take the message manager, so this must
            // run after _foxTalkMessageManager is set; all four receive the trace listener as it
            // stands now.
            _inputConfigView = new InputConfigView(_tracelistener, _traceOn, _config);
            _inputConfigView.Dock = DockStyle.Fill;
            _inputConfigView.Location = new Point(3, 3);
            _inputConfigView.Name = "inputConfigView";
            tabPageInputConfig.Controls.Add(_inputConfigView);

            _outputConfigView = new OutputConfigView(_tracelistener, _traceOn,_config);            
            _outputConfigView.Dock = DockStyle.Fill;
            _outputConfigView.Location = new Point(3, 3);
            _outputConfigView.Name = "outputConfigView";
            tabPageOutputConfig.Controls.Add(_outputConfigView);

            _inputDiagView = new InputDiagView(_foxTalkMessageManager, _tracelistener, _traceOn);
            _inputDiagView.Dock = DockStyle.Fill;
            _inputDiagView.Location = new Point(3, 3);
            _inputDiagView.Name = "inputDiagView";
            tabPageInputDiag.Controls.Add(_inputDiagView);

            _outputDiagView = new OutputDiagView(_foxTalkMessageManager, _tracelistener, _traceOn);
            _outputDiagView.Dock = DockStyle.Fill;
            _outputDiagView.Location = new Point(3, 3);
            _outputDiagView.Name = "outputDiagView";
            tabPageOutputDiag.Controls.Add(_outputDiagView);
        }

        void SetupExportFileWatcher()
        {
            // Created on the first start only. Stopping the interface does not disable it; files
            // arriving while disconnected reach SendWatchedInputFile, which traces and returns
            // without sending.
            if (_inputFileWatcher == null)
            {
                // watch this folder for in bound export xml files.
                _inputFileWatcher = new FileSystemWatcher();
                _inputFileWatcher.Path = _config.WatcherFolder;
                _inputFileWatcher.EnableRaisingEvents = true;
                // Only Created events are handled, so a file copied over an existing name in the
                // folder raises no send; such files are picked up by the scan after the next
                // connect.
                _inputFileWatcher.Filter = "*.xml";

                // wire up event handler
                _inputFileWatcher.Created += new FileSystemEventHandler(OnInputFileWatcherCreated);
            }
        }

        /// <summary>
        /// StartStopOptions
        /// </summary>
        /// <param name="state">(bool)</param>
        void StartStopOptions(bool state)
        {
            // True means started: only Stop stays enabled, while AutoStart, both path boxes and
            // both config views are locked. Requires SetupControls to have run, since it touches
            // both config views.
            this.buttonStopInterface.Enabled = state;
            this.buttonStartInterface.Enabled = !state;
            this.checkBoxAutoStart.Enabled = !state;
            this.txtRmsDataPath.Enabled = !state;
            this.txtRmsExePath.Enabled = !state;
            this._inputConfigView.Enabled = !state;
            this._outputConfigView.Enabled = !state;

            _interfaceState = state;
        }
        #endregion      

        #region Public Properties

        public bool IsDirty
        {
            get
            {
                return _isDirty;
            }
        }
        /// <summary>
        /// The value lives in the checkbox itself; the constructor reads it after the presenter's
        /// Initialize.
        /// </summary>
        public bool AutoStart
        {
            get
            {
                return this.checkBoxAutoStart.Checked;
            }
            set
            {
                this.checkBoxAutoStart.Checked = value;
            }
        }

        /// <summary>
        /// Both path properties read and write the text boxes directly, so they show what is on
        /// screen rather than what was saved.
        /// </summary>
        public string RmsDataPath
        {
            get
            {
                return this.txtRmsDataPath.Text;
            }
            set
            {
                this.txtRmsDataPath.Text = value;
            }
        }

        public string RmsExePath
        {
            get
            {
                return this.txtRmsExePath.Text;
            }
            set
            {
                this.txtRmsExePath.Text = value;
            }
        }

        private bool isConnected = false;
        public bool IsConnected
        {
            get
            {
                return isConnected;
            }
            set
            {
                isConnected = value;
            }
        }
        #endregion

        #region Control Handlers

        #region Interface

        #region Checkbox Handler
        /// <summary>
        /// Skips changes made while the constructor loads, marks the form dirty, notifies the
        /// presenter and saves at once; dirty is cleared only when the save succeeds. The two text
        /// box handlers below follow the same pattern.
        /// </summary>
        private void checkBoxAutoStart_CheckedChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) { return; }
            this._isDirty = true;
            this._presenter.OnAutoStartChanged();

            if(this._presenter.Save())
            {
                this._isDirty = false;
            }
        }
        #endregion
          
        #region Textbox Handler
        private void txtRmsDataPath_TextChanged(object sender, EventArgs e)
        {
            if(_suppressEvents)
            { return; }
            this._isDirty = true;
            this._presenter.OnRmsDataPathChanged();

            if (this._presenter.Save())
            {
                this._isDirty = false;
            }
        }

        private void txtRmsExePath_TextChanged(object sender, EventArgs e)
        {
            if (_suppressEvents)
            { return; }
            this._isDirty = true;
            this._presenter.OnRmsExePathChanged();

            if (this._presenter.Save())
            {
                this._isDirty = false;
            }
        }
        #endregion

        #region Start Handler

        /// <summary>
        /// IsConfigured is not checked here; the button is reachable only while timer1 keeps the
        /// interface group enabled.
        /// </summary>
        private void buttonStartInterface_Click(object sender, EventArgs e)
        {
            this.DoStartup();
        }

        /// <summary>
        /// Locks the controls, makes sure the input watcher exists, then connects with the
        /// configured encryption flag and version pair. The outcome arrives later through
        /// OnSocketConnected; exceptions are swallowed, leaving the controls in the started state.
        /// </summary>
        private void DoStartup()
        {
            try
            {
                StartStopOptions(true);

                SetupExportFileWatcher();

                _foxTalkMessageManager.UseEncryption = _config.UseEncryption;

                _majorVersion = (uint)_config.MajorVersion;
                _minorVersion = (uint)_config.MinorVersion;
                _foxTalkMessageManager.DoConnect(_majorVersion, _minorVersion);

                if (this._interfacePoller != null)
                {
                    // Reported as running as soon as the connect is requested, before
                    // OnSocketConnected confirms it.
                    this._interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Running);
                }
            }

            catch
            {

            }
        }
        #endregion

        #region Stop Handler
        private void buttonStopInterface_Click(object sender, EventArgs e)
        {
            this.DoShutDown();
            
        }

        /// <summary>
        /// Unlocks the controls, disconnects and reports shutdown; any exception is swallowed.
        /// </summary>
        private void DoShutDown()
        {
            try
            {
                StartStopOptions(false);
                _foxTalkMessageManager.DoDisconnect();

                if (this._interfacePoller != null)
                {
                    this._interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enISShutdown);
                }
            }
            catch
            {

            }

        }
        #endregion

        #endregion Interface          


        #region Others
        /// <summary>
        /// Sets the window title; it must run on the UI thread, hence the Invoke calls in
        /// OnSocketConnected.
        /// </summary>
        private void SetDisplayInitialize(string initializeMessage)
        {
            this.Text = initializeMessage;
        }

        #region Socket Event Handlers
        /// <summary>
        /// Connected: stops the retry countdown, shows the started title and arms a one-shot scan
        /// of the watcher folder. Not connected: starts the retry countdown, which calls DoStartup
        /// again after RetryInterval seconds, and shows the initializing title. Invoke failures,
        /// for example during form teardown, are ignored.
        /// </summary>
        protected void OnSocketConnected(object sender, SocketConnectedEventArgs e)
        {
            if (e.IsConnected)
            {
                this.IsConnected = true;
                this.EnableRetryElapsedTimeoutTimer(false);

                if (this.InvokeRequired)
                {
                    try
                    {
                        object[] param = { "FOXTALK Interface : Started... " };
                        this.Invoke(new DisplayInitializeDelegate(SetDisplayInitialize), param);
                    }
                    catch
                    { }
                }
                else
                {
                    SetDisplayInitialize("FOXTALK Interface : Started... ");
                }

                WriteTrace("MainwindowView", "OnSocketConnected", "Socket is connected.  Checking for files already in the folder in 15 seconds...", "Info");
                // A pending scan from an earlier connect is disposed first, so each connect leaves
                // exactly one timer.
                if (_fileWatchTimer != null)
                {
                    _fileWatchTimer.Dispose();
                    _fileWatchTimer = null;
                }
                // Due in 15000 ms with an infinite period, so it fires once.
                _fileWatchTimer = new System.Threading.Timer(new TimerCallback(FileWatchTimerTick), null, 15000, System.Threading.Timeout.Infinite);
            }
            else
            {
                this.IsConnected = false;
                this.EnableRetryElapsedTimeoutTimer(true);

                if (this.InvokeRequired)
                {
                    try
                    {
                        object[] param = { "FOXTALK : Initializing... " };
                        this.Invoke(new DisplayInitializeDelegate(SetDisplayInitialize), param);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    SetDisplayInitialize("FOXTALK : Initializing... ");
                }
            }
        }

        protected void OnSocketError(object sender, SocketErrorEventArgs e)
        {
        }

        protected void OnSocketSent(object sender, SocketSentEventArgs e)
        {

        }

        protected void OnSentMessageInfo(object sender, SentMessageInfoEventArgs e)
        { 

        }

        /// <summary>
        /// Handles inbound messages whose type is M in any case. Keys outside submitTypeFromMKE end
        /// processing; otherwise the payload is split by ProcessJ1XmlHelper and each part gets a
        /// fresh submission id, a row in Submit.ZUR, a file in FileDropFolder and a copy in its
        /// received subfolder. A failure in one step is traced and the remaining steps and parts
        /// still run.
        /// </summary>
        protected void OnReceiveMessageInfo(object sender, ReceiveMessageInfoEventArgs e)
        {
            string strFoxTalkMessage = string.Empty;
            string strExchangeID = string.Empty;
            string strMessageKey = string.Empty;
            string strPayLoad = string.Empty;
            string payLoadType = string.Empty;
            // Read once, so all parts of one message go to the same data folder.
            string strRmsDataPath = _config.RmsDataPath;

            //mapping for message keys to the needed transaction types
            Dictionary<string, int> submitTypeFromMKE = new Dictionary<string, int>()
                {
                    {"J1DISPO", (int)SubmissionType.PELDEVEXDisposition},
                    {"J1CAAFF", (int)SubmissionType.JONECAAFF},
                    {"J1UCT", (int)SubmissionType.JONEUCTExport},
                    {"J1NIBRS", (int)SubmissionType.JONENIBRSUCTMap}
                };

            //narrow down for the allowable transaction types
            Dictionary<string, int> payloadCanTrigger = new Dictionary<string, int> {
                {"J1UCT", (int)SubmissionType.JONEUCTExport  },
                {"J1NIBRS", (int)SubmissionType.JONENIBRSUCTMap } 
            };

            strFoxTalkMessage = e.ClientMessage;
           
            strExchangeID = e.FoxTalkExchangeID;            

            if (e.FoxTalkMessageType.ToUpper() == "M")
            {
                int transType = 0;

                // The declaration is prepended because the client message is parsed as a whole
                // document; on a parse failure getMessageKey returns an empty string, which
                // matches no key in the map.
                strMessageKey = getMessageKey("<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + strFoxTalkMessage);

                if (!submitTypeFromMKE.Keys.Contains(strMessageKey))
                {
                    //stop if we don't see the message key
                    return;
                }

                strPayLoad = getPayload(strFoxTalkMessage);

                //Clean up input with Html content

                if (strPayLoad.Trim().StartsWith("&lt;"))
                {
                    // A payload that arrives as escaped text is unescaped here. "&amp;" is handled
                    // last, so "&amp;lt;" ends as "&lt;", not "<". Every "j1:" in the text is
                    // removed as well, including inside element content.
                    strPayLoad = strPayLoad.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;", "&").Replace("j1:", "");
                }

                // The map value is the numeric SubmissionType, stored later as text in each row.
                transType = submitTypeFromMKE[strMessageKey];

                //Spliting Multiple messages
                List<string> payloadSplit = new List<string>();

                try
                {
                    // A failure here drops the whole message after tracing, and nothing is
                    // written.
                    payloadSplit = new ProcessJ1XmlHelper().ProcessJ1Xml(strPayLoad);
                }
                catch (Exception ex)
                {
                    string innerMsg = string.Empty;

                    if (ex.InnerException != null)
                    {
                        innerMsg = ex.InnerException.ToString();
                    }
                    
                    this.WriteTrace("MainWindowView", "OnReceiveMessageInfo", "Error processing xml." + System.Environment.NewLine +
                        System.Environment.NewLine +
                        "With Exception :" + ex.ToString() + "; Inner Exception :" + innerMsg + System.Environment.NewLine +
                        System.Environment.NewLine +
                        "Contact Quavevik technical support", "Exception");
                    return;
                }
                
                
                
                foreach (string splitMsg in payloadSplit)
                {
                    // Each part takes its own timestamp, e.g. 14:07:09 gives time "1407" and
                    // seconds "09".
                    DateTime currentDateTime = DateTime.Now;
                    string strDate = currentDateTime.ToString("yyyMMdd");
                    string strTime = currentDateTime.ToString("HHmm");
                    string strSec = currentDateTime.ToString("ss");
                    // A new GUID, uppercased with hyphens removed, gives a 32-character hex id
                    // used both as the row key and as the file name.
                    string submissionID = Guid.NewGuid().ToString().ToUpper().Replace("-", "");
                    // update submit table
                    try
                    {                        
                        // insert into the submit table.
                        using (SubmitDALC dalSubmit = new SubmitDALC(Path.Combine(strRmsDataPath, "Submit.ZUR"), "FOXHOST", true, BtrFileMode.CreateOrOpen))
                        {
                            Submit submit = new Submit();

                            try
                            {
                                submit.SubmissionId = submissionID;
                                // Get is called with the new id before the fields are filled; the
                                // row is then written by InsertOrUpdate.
                                dalSubmit.Get(ref submit);

                                submit.SubmissionId = submissionID;
                                // UpdateSubmissionStatus later changes only rows whose status
                                // string equals the Pending value. The status written
                                // here decides whether a later send can close this row.
                                submit.TransactionStatus = "0";
                                submit.SubmissionType = transType.ToString();
                                submit.TransactionType = "4";  //Administrative - No CAD
                                submit.SubmissionDate = strDate;
                                submit.SubmissionTime = strTime;
                                submit.SubmissionSec = strSec;

                                submit.CreatedDate = strDate;
                                submit.CreatedTime = strTime;
                                submit.ModifiedDate = strDate;
                                submit.ModifiedTime = strTime;

                                dalSubmit.InsertOrUpdate(submit);

                            }
                            catch (Exception ex)
                            {
                                // Rethrown to the outer catch, which traces it; the file writes
                                // for this part still run.
                                throw ex;
                            }
                            finally
                            {
                                if (submit != null)
                                {
                                    submit.Dispose();
                                    submit = null;
                                }
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        string innerMsg = string.Empty;

                        if (exc.InnerException != null)
                        {
                            innerMsg = exc.InnerException.ToString();
                        }

                        this.WriteTrace("MainWindowView", "OnReceiveMessageInfo", "Error writing to submission table." + System.Environment.NewLine +
                            System.Environment.NewLine +
                            "With Exception :" + exc.ToString() + "; Inner Exception :" + innerMsg + System.Environment.NewLine +
                            System.Environment.NewLine +
                            "Contact Quavevik technical support", "Exception");
                    }
                    //save as file
                    string fullPath = System.IO.Path.Combine(_config.FileDropFolder, submissionID + ".xml");
                    
                    // The drop folder file is written even when the row insert failed.
                    try
                    {
                        using (StreamWriter outfile = new StreamWriter(fullPath))
                        {
                            outfile.Write(splitMsg);
                        }
                    }
                    catch (Exception ex)
                    {
                        WriteTrace("MainWindowView", "OnReceiveMessageInfo", "Unable to save incoming data to folder.  Exception is " + ex.Message, "Exception");
                    }

                    // The received subfolder is not created here; if it is missing the write fails
                    // and is only traced.
                    fullPath = System.IO.Path.Combine(System.IO.Path.Combine(_config.FileDropFolder, "received"), submissionID + ".xml");

                    try
                    {
                        using (StreamWriter outfile = new StreamWriter(fullPath))
                        {
                            outfile.Write(splitMsg);
                        }
                    }
                    catch (Exception ex)
                    {
                        WriteTrace("MainWindowView", "OnReceiveMessageInfo", "Unable to save a copy of the incoming xml file to the 'received' folder.  Exception is " + ex.Message, "Exception");
                    }
                }
            }
        }
        #endregion Socket Event Handlers

        /// <summary>
        /// OnInputFileWatcherCreated
        /// </summary>
        /// <param name="sender">(object)</param>
        /// <param name="e">(FileSystemEventArgs)</param>
        void OnInputFileWatcherCreated(object sender, FileSystemEventArgs e)
        {
            // Runs on a watcher thread for each new .xml file; the path is built by concatenating
            // the watcher folder and the file name.
            WriteTrace("MainwindowView", "OnInputFileWatcherCreated", "Processing file '\\" + e.Name + "'...", "Info");
            SendWatchedInputFile(_config.WatcherFolder + "\\" + e.Name);
        }

        /// <summary>
        /// Runs once on a thread-pool thread after a connect and sends every top-level .xml file in
        /// the watcher folder in turn; the work and sent subfolders are not searched. Change
        /// disables the timer before the work starts.
        /// </summary>
        public void FileWatchTimerTick(object state)
        {
            try
            {
                _fileWatchTimer.Change(Timeout.Infinite, Timeout.Infinite);
                var files = Directory.GetFiles(_config.WatcherFolder, "*.xml", SearchOption.TopDirectoryOnly);
                WriteTrace("MainwindowView", "FileWatchTimerTick", "There are " + files.Count().ToString() + " xml files in the folder to process.", "Info");

                foreach (var file in files)
                {
                    WriteTrace("MainwindowView", "FileWatchTimerTick", "Processing file '" + file + "'...", "Info");
                    SendWatchedInputFile(file);
                }
            }
            catch (Exception ex)
            {
                WriteTrace("MainwindowView", "FileWatchTimerTick", "Error reading folder: " + _config.WatcherFolder + "\n  Error Details: " + ex.Message, "ERROR");
            }
        }

        /// <summary>
        /// Moves one file into a work subfolder, reads it with retries, sends it through DoQuery
        /// with the next exchange id, traces its SIN and payload type, updates matching submission
        /// rows, copies it to a sent subfolder and deletes the work copy.
        /// </summary>
        void SendWatchedInputFile(string path)
        {
            XDocument xd = null;
            bool ownsSendingFile = false;
            try
            {
                // Refreshes the connection status first; with no connection the file stays in the
                // watcher folder.
                _foxTalkMessageManager.DoStatusCheck();
                if (!IsConnected)
                {
                    WriteTrace("MainwindowView", "SendWatchedInputFile", "Unable to process file '" + path + "' due to no connection.", "ERROR");
                    return;
                }

                // Another send in progress makes this call return, leaving this file where it is.
                if (_sendingFile != "")
                    return; //something else is doing it now

                _sendingFile = path;
                // Marks that this call set the guard, so the finally block clears only a guard it
                // set itself.
                ownsSendingFile = true;
                if (!File.Exists(path))
                    return; //ignore directories

                if ((new FileInfo(path).Attributes & FileAttributes.Directory) != 0)
                {
                    return; //ignore directories
                }

                // e.g. "C:\Watch\a.xml" gives the work folder "C:\Watch\work" and the work path
                // "C:\Watch\work\a.xml".
                string folderpath = Path.GetDirectoryName(path) + "\\work";
                string workpath = folderpath + "\\" + Path.GetFileName(path);
                string outandoutxmlstring = string.Empty;
                xd = new XDocument();
                int loopcount = 0;
                bool filecopied = false;
                bool fileopened = false;
                // Up to 120 tries 100 ms apart, about 12 seconds, for a file still being written
                // or locked. The move happens once; later tries only reread and reparse the work
                // copy.
                while (loopcount < 120)
                {
                    try
                    {
                        if (!filecopied)
                        {
                            if (!Directory.Exists(folderpath))
                            { Directory.CreateDirectory(folderpath); }
                            // An older file of the same name in work is renamed aside with a
                            // random suffix so the move does not collide.
                            if (File.Exists(workpath)) File.Move(workpath, workpath + "." + Path.GetRandomFileName());
                            File.Move(path, workpath);
                            filecopied = true;
                        }
                        using (StreamReader sr = new StreamReader(workpath))
                        {
                            outandoutxmlstring = sr.ReadToEnd();
                        }

                        // Non-breaking spaces (U+00A0) become plain spaces before parsing.
                        outandoutxmlstring = outandoutxmlstring.Replace(Char.ConvertFromUtf32(160), " ");
                        xd = XDocument.Parse(outandoutxmlstring);

                        fileopened = true;
                        break;
                    }
                    catch
                    {
                        System.Threading.Thread.Sleep(100); //wait a moment then try again
                        loopcount++;
                    }
                }
                // If every move attempt failed, the text is empty and nothing is sent; if the file
                // was read but never parsed, the text is set and the send below still goes ahead
                // with it.
                if (!fileopened)
                {
                    WriteTrace("MainwindowView", "SendWatchedInputFile", "Unable to open watched file", "ERROR");
                }

                if ((xd.Root != null))
                {
                    // Removes the j1 namespace declaration from the parsed copy only; the string
                    // sent is the raw text, and xd is used only for trace output.
                    xd.Root.Attributes(XNamespace.Xmlns + "j1").Remove();
                }

                if (!String.IsNullOrEmpty(outandoutxmlstring))
                {
                    string src = _config.ClientORI;
                    string dst = _config.DST;
                    // The current id is sent and the next one stored, e.g. 41 is sent and 42 saved
                    // for the following file.
                    string txn = _config.NextExchangeID.ToString();

                    int nextexchangeid = Convert.ToInt32(txn) + 1;
                    _config.NextExchangeID = nextexchangeid;

                    _foxTalkMessageManager.DoStatusCheck();

                    // If the status check finds the link down, DoConnect is called without version
                    // arguments and the query is sent right after, without waiting for
                    // OnSocketConnected.
                    if (!IsConnected)
                    {
                        _foxTalkMessageManager.DoConnect();
                    }
                    _foxTalkMessageManager.DoQuery(dst, "RMSCOMP", txn, src, dst, outandoutxmlstring, OFMLType.PELDEVEX);
                    // Takes the text after the first "SIN>" and strips "</", e.g. "<SIN>123</SIN>"
                    // gives "123". The appended "SIN>" guarantees a second element, so a file
                    // without the tag yields an empty SIN.
                    string sin = (outandoutxmlstring + "SIN>").Split(new string[] { "SIN>" }, StringSplitOptions.None)[1].Replace("</", "");
                    WriteTrace("MainWindowView", "SendWatchedInputFile", "*** SIN = " + sin, "Information");
                    // Takes the text between the first "J1Body" and the next tag's closing
                    // bracket, e.g. "<J1Body><J1Audit>" gives "J1Audit". Text without "J1Body"
                    // makes the index throw, the outer catch traces it, and the work copy is left
                    // in place.
                    string outputtype = (outandoutxmlstring + "<bodyType").Split(new string[] { "J1Body" }, StringSplitOptions.None)[1].Split(new string[] { ">" }, StringSplitOptions.None)[1].Replace("<", "");
                    WriteTrace("MainWindowView", "SendWatchedInputFile", "*** Payload Type = " + outputtype, "Information");

                    
                    // Audit payloads carry no submission, so only the log and the diagnostic view
                    // are updated.
                    if (outputtype == "J1Audit")
                    {
                        string outputTypeMessage = System.DateTime.Now.ToString("HHmm") + " Payload Type: " + outputtype + " (No submission status to update.)";
                        WriteTrace("MainWindowView", "SendWatchedInputFile", outputTypeMessage, "Information");

                        if (_outputDiagView!=null)
                        {
                            _outputDiagView.AppendSendToRichEditControl(outputTypeMessage + "\n");
                        }
                    }
                    else if (outputtype == "J1Complaint ComplaintType=\"MV\"")
                    {
                        // Same split technique as the SIN. Citation numbers longer than seven
                        // characters get dashes after their second and fifth characters, e.g.
                        // "12345678" becomes "12-345-678".
                        string citationnumber = (outandoutxmlstring + "CitationNumber>").Split(new string[] { "CitationNumber>" }, StringSplitOptions.None)[1].Replace("</", "");
                        if (citationnumber.Length > 7)
                        {
                            citationnumber = citationnumber.Insert(2, "-");
                            citationnumber = citationnumber.Insert(6, "-");
                        }

                        string outputTypeMessage = System.DateTime.Now.ToString("HHmm") + " Payload Type: " + outputtype + " (Updating submission status for CitationNumber='" + citationnumber + "')";
                        // With an empty SIN the parsed document is appended to the message to show
                        // what was sent.
                        if (String.IsNullOrWhiteSpace(sin))
                        {
                            if (xd != null)
                                outputTypeMessage += "\r\n" + xd.ToString();
                        }
                        WriteTrace("MainWindowView", "SendWatchedInputFile", outputTypeMessage, "Information");

                        if (_outputDiagView != null)
                        {
                            _outputDiagView.AppendSendToRichEditControl(outputTypeMessage + "\n");
                        }

                        // Rows are looked up by citation number for this complaint type and by SIN
                        // for every other non-audit type.
                        UpdateSubmissionStatus(citationnumber, CaseType.Citation, true, "");
                    }
                    else
                    {
                        string outputTypeMessage = System.DateTime.Now.ToString("HHmm") + " Payload Type: " + outputtype + " (Updating submission status for SIN='" + sin + "')";
                        if (String.IsNullOrWhiteSpace(sin))
                        {
                            if (xd != null)
                                outputTypeMessage += "\r\n" + xd.ToString();
                        }
                        WriteTrace("MainWindowView", "SendWatchedInputFile", outputTypeMessage, "Information");
                        if (_outputDiagView != null)
                        {
                            _outputDiagView.AppendSendToRichEditControl(outputTypeMessage + "\n");
                        }

                        //Update submission status:
                        UpdateSubmissionStatus(sin, CaseType.Incident, true, "");
                    }

                    try
                    {
                        // The archive goes to a sent subfolder of the watcher folder, created when
                        // missing; an existing file of the same name is first renamed aside with a
                        // random suffix.
                        string strNotSentFolder = _config.WatcherFolder + "\\sent";
                        if (!string.IsNullOrEmpty(strNotSentFolder))
                        {
                            string strSendFile = strNotSentFolder + "\\" + Path.GetFileName(workpath);

                            if (!Directory.Exists(strNotSentFolder))
                            {
                                Directory.CreateDirectory(strNotSentFolder);
                            }

                            if (File.Exists(strSendFile))
                                File.Move(strSendFile, strSendFile + "." + Path.GetRandomFileName());

                            File.Copy(workpath, strSendFile);
                        }
                        xd = null;
                    }
                    catch (Exception ex)
                    {
                        WriteTrace("MainWindowView", "SendWatchedInputFile", "Unable to save a copy of the outgoing xml file to the 'sent' folder.  Exception is " + ex.Message, "Exception");
                    }
                    finally
                    {
                        // The work copy is deleted whether or not the archive copy succeeded.
                        File.Delete(workpath);
                    }
                }
            }
            catch (Exception ex)
            {
                WriteTrace("MainwindowView", "SendWatchedInputFile", "Error sending file: " + _sendingFile + "\n  Error Details: " + ex.Message, "ERROR");
            }
            finally
            {
                if (ownsSendingFile)
                    _sendingFile = "";
                if (xd != null)
                    xd = null;
            }
        }

        /// <summary>
        /// Marks every Pending submission row for the case as succeeded, or as failed with the
        /// given message; rows in any other status are left alone. Errors are traced and also
        /// echoed to the output diagnostic view.
        /// </summary>
        void UpdateSubmissionStatus(string caseNumberOrSIN, CaseType caseType, bool success, string errorMessage)
        {
            try
            {
                //need the folder for the ZALVERO RMS Application
                string zalveroAppPath = _config.RmsExePath;

                //if it is blank, just find the parent folder of the data (it should be there)
                if (String.IsNullOrWhiteSpace(zalveroAppPath))
                {
                    // e.g. data path "C:\App\Data" gives "C:\App", the same fallback the
                    // constructor uses.
                    DirectoryInfo parent = new DirectoryInfo(_config.RmsDataPath);
                    zalveroAppPath = parent.Parent.ToString();
                }
                // A separate QuasaLin is built for each call from the app path, and the submission
                // manager is disposed after the loop.
                using (SubmissionManager sm = new SubmissionManager(new QuasaLin(zalveroAppPath, true)))
                {
                    // Finds Submit rows for a citation number when caseType is Citation, and for a
                    // SIN when it is Incident.
                    var recs = sm.GetCaseSubmissionRecords(caseNumberOrSIN, caseType);

                    foreach (Submit rec in recs)
                    {
                        //Only update if not already completed successfully or errored out
                        if (rec.TransactionStatus == ((int)SubmissionStatus.Pending).ToString())
                        {
                            if (success)
                            {
                                sm.SucceedSubmission(rec.SubmissionId);
                            }
                            else
                            {
                                sm.FailSubmission(rec.SubmissionId, errorMessage, SubmissionError.General);
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                string traceMessage = System.DateTime.Now.ToString("HHmm") + " Unable update the submission status.  "
                + "(for " + caseType.ToString() + "='" + caseNumberOrSIN + "' RmsDataPath='" + this.RmsDataPath + "' RmsExePath='" + this.RmsExePath + "')"
                + "  Exception is " + ex.Message;

                WriteTrace("MainWindowView", "UpdateSubmissonStatus", traceMessage, "Exception");
                if (_outputDiagView != null)
                {
                    _outputDiagView.AppendSendToRichEditControl(traceMessage + "\n");
                }
            }
            finally
            {
            }
        }

        /// <summary>
        /// WriteTrace
        /// </summary>
        /// <param name="className">(string)</param>
        /// <param name="methodName">(string)</param>
        /// <param name="traceMessage">(string)</param>
        /// <param name="category">(string)</param>
        private void WriteTrace(string className, string methodName, string traceMessage, string category)
        {
            // Goes through the global Trace, so every registered listener gets the line, formatted
            // "class : method:message" with the category; nothing is written until SetupLogFile
            // has made a listener.
            if (_tracelistener != null)
            {
                Trace.WriteLine(string.Format("{0} : {1}:{2}", className, methodName, traceMessage), category);
            }
        }

        /// <summary>
        /// GetMessageKey - get the message key from the fresh exchange created by
        /// the FOX.
        /// </summary>
        /// <param name="message">ExchangeMessage created by FOX.</param>
        /// <returns>Returns the message key inside of the message.</returns>
        public string getMessageKey(string message)
        {
            // Returns the value of the first MKE element anywhere in the document, or an empty
            // string after tracing when parsing fails or no such element exists.
            string key = string.Empty;
            XDocument doc = null;
            try
            {
                doc = XDocument.Parse(message);
                key = (from message2 in doc.Descendants("MKE") select message2).ToList()[0].Value;
            }
            catch (Exception ex)
            {
                WriteTrace("MainWindowView", "getMessageKey", "Unable to parse M message and/or get proper key value.  Exception is " + ex.ToString(), "Exception");
            }
            finally
            {
                if (doc != null)
                    doc = null;
            }
            return key;
        }

        /// <summary>
        /// GetPayload - get the payload from the fresh exchanged message created by
        /// the FOX.
        /// </summary>
        /// <param name="message">ExchangeMessage created by FOX.</param>
        /// <returns>Returns the payload inside of the message.</returns>
        public string getPayload(string message)
        {
            // Uses the first TRN element's first child; when there is none, the first child of the
            // first RSP element is parsed as its own document and the first TXT element's first
            // child is used instead. Any failure returns an empty string after tracing.
            string payload = string.Empty;
            XDocument doc = null;
            XDocument doc2 = null;
            try
            {
                doc = XDocument.Parse(message);
                var payloadNode = from message3 in doc.Descendants("TRN") select message3;

                //in case, we somehow got a RSP message which can hold a TRN message
                if (payloadNode.ToList().Count == 0)
                {
                    doc2 = XDocument.Parse((from message3 in doc.Descendants("RSP") select message3).ToList()[0].FirstNode.ToString());
                    payloadNode = from message3 in doc2.Descendants("TXT") select message3;
                }

                // FirstNode.ToString() on a text node returns its content with markup escaped.
                // That is why a payload carried as text comes back starting with "&lt;" and is
                // unescaped by the caller.
                payload = payloadNode.ToList()[0].FirstNode.ToString();
            }
            catch (Exception ex)
            {
                WriteTrace("MainWindowView", "getPayload", "Unable to parse M message and/or get proper payload value.  Exception is " + ex.ToString(), "Exception");
            }
            finally
            {
                if (doc != null)
                    doc = null;
                if (doc2 != null)
                    doc2 = null;
            }
            return payload;
        }

        #endregion Others

        #region File Path Selection

        #region Folder Dialog

        private void cmdRmsDataPath_Click(object sender, EventArgs e)
        {
            // The dialog opens at the parent of the configured path, e.g. "C:\App\Data" opens at
            // "C:\App".
            this.folderBrowserDialog1.SelectedPath = Path.GetDirectoryName(_config.RmsDataPath.Trim());
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.txtRmsDataPath.Text = this.folderBrowserDialog1.SelectedPath;
                this._isDirty = true;
            }
            // The presenter is notified and Save is attempted even when the dialog is cancelled.
            this._presenter.OnRmsDataPathChanged();

            if (this._presenter.Save())
            {
                this._isDirty = false;
            }
        }

        private void cmdRmsExePath_Click(object sender, EventArgs e)
        {
            // Same flow as the data-path button, for the executable folder.
            this.folderBrowserDialog1.SelectedPath = Path.GetDirectoryName(_config.RmsExePath.Trim());
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.txtRmsExePath.Text = this.folderBrowserDialog1.SelectedPath;
                this._isDirty = true;
            }
            this._presenter.OnRmsDataPathChanged();
            if (this._presenter.Save())
            {
                this._isDirty = false;
            }
        }
        #endregion

        #endregion

        #region Control Visited Events

        /// <summary>
        /// Sort of a heartbeat...
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            
            // Runs every 200 ms; each failing check also shows the Start button tooltip again
            // through IsConfigured.
            this.groupBoxInterface.Enabled = this.IsConfigured();
        }

        #region Close Detection 
        private void MainWindowView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Reports shutdown, then saves the input config and main window settings.
            if (this._interfacePoller != null)
            {
                this._interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enISShutdown);
            }

            MainWindowView mwv = sender as MainWindowView;
            if (mwv != null)
            {
                // Relies on SetupControls having created _inputConfigView.
                mwv._inputConfigView.Presenter.SaveOnExit();
                mwv._presenter.SaveOnExit();
            }
        }

        private void tabPageConfiguration_Leave(object sender, EventArgs e)
        {
            // Walks up the control tree from the page through the tab control, splitter panel and
            // split container to reach the form, then saves the input config and main settings
            // whenever the Configuration tab is left.
            TabPage tp = sender as TabPage;
            if (tp != null)
            {
                TabControl tc = tp.Parent as TabControl;
                if (tc != null)
                {
                    SplitterPanel sp = tc.Parent as SplitterPanel;
                    if (tc != null)
                    {
                        SplitContainer sc = sp.Parent as SplitContainer;
                        if (sc != null)
                        {
                            MainWindowView mwv = sc.Parent as MainWindowView;
                            mwv._inputConfigView.Presenter.SaveOnExit();
                            mwv._presenter.SaveOnExit();
                        }
                    }
                }
            }
        }

        private void tabPageTrace_Leave(object sender, EventArgs e)
        {
            // Same walk and the same two saves as the Configuration page handler.
            TabPage tp = sender as TabPage;
            if (tp != null)
            {
                TabControl tc = tp.Parent as TabControl;
                if (tc != null)
                {
                    SplitterPanel sp = tc.Parent as SplitterPanel;
                    if (tc != null)
                    {
                        SplitContainer sc = sp.Parent as SplitContainer;
                        if (sc != null)
                        {
                            MainWindowView mwv = sc.Parent as MainWindowView;
                            mwv._inputConfigView.Presenter.SaveOnExit();
                            mwv._presenter.SaveOnExit();
                        }
                    }
                }
            }
        }

        private void tabPageInputConfig_Leave(object sender, EventArgs e)
        {
            // From an inner config page the walk crosses two tab controls: page, configuration tab
            // control, Configuration page, main tab control, splitter panel, split container,
            // form. After saving, IsConfigured refreshes the Start button tooltip; its result is
            // not used here.
            TabPage tp = sender as TabPage;
            if (tp != null)
            {
                TabControl tc = tp.Parent as TabControl;
                if (tc != null)
                {
                    TabPage tppc = tc.Parent as TabPage;
                    if (tppc != null)
                    {
                        TabControl tcc = tppc.Parent as TabControl;
                        if (tcc != null)
                        {
                            SplitterPanel sp = tcc.Parent as SplitterPanel;
                            if (tc != null)
                            {
                                SplitContainer sc = sp.Parent as SplitContainer;
                                if (sc != null)
                                {
                                    MainWindowView mwv = sc.Parent as MainWindowView;
                                    mwv._inputConfigView.Presenter.SaveOnExit();
                                    mwv._presenter.SaveOnExit();
                                    this.IsConfigured();
                                }
                            }
                        }
                    }
                }
            }
        }

        private void tabPageOutputConfig_Leave(object sender, EventArgs e)
        {
            // Same walk, saves and tooltip refresh as the Input page handler, for the Output page.
            TabPage tp = sender as TabPage;
            if (tp != null)
            {
                TabControl tc = tp.Parent as TabControl;
                if (tc != null)
                {
                    TabPage tppc = tc.Parent as TabPage;
                    if (tppc != null)
                    {
                        TabControl tcc = tppc.Parent as TabControl;
                        if (tcc != null)
                        {
                            SplitterPanel sp = tcc.Parent as SplitterPanel;
                            if (tc != null)
                            {
                                SplitContainer sc = sp.Parent as SplitContainer;
                                if (sc != null)
                                {
                                    MainWindowView mwv = sc.Parent as MainWindowView;
                                    mwv._inputConfigView.Presenter.SaveOnExit();
                                    mwv._presenter.SaveOnExit();
                                    this.IsConfigured();
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion Close Detection

        #endregion
        #region Tooltip events
        /// <summary>
        /// Uses its own tooltip, separate from the hover tooltip, anchored to the Start button.
        /// </summary>
        private void ShowStartInterfaceToolTip(bool showToolTip, string text)
        {
            if (showToolTip)
            {
                this.toolTipStartInterface1.Show(text, this.buttonStartInterface);
            }
            else
            {
                this.toolTipStartInterface1.Hide(this.buttonStartInterface);
            }
        }

        /// <summary>
        /// All hover handlers share SetTooltip.
        /// </summary>
        private void buttonStartInterface_MouseHover(object sender, EventArgs e)
        {
            SetTooltip(sender);            
        }

        /// <summary>
        /// Hover text comes from each control's Tag, set in the designer and, for the data-path
        /// button, in the constructor; the Tag must not be null.
        /// </summary>
        private void SetTooltip(object sender)
        {
            Control ctrl = (Control)sender;
            if (!String.IsNullOrEmpty(ctrl.Tag.ToString()))
            {
                this.tooltip.SetToolTip(ctrl,ctrl.Tag.ToString());
            }
        }

        private void buttonStopInterface_MouseHover(object sender, EventArgs e)
        {
            SetTooltip(sender);
        }

        private void checkBoxAutoStart_MouseHover(object sender, EventArgs e)
        {
            SetTooltip(sender);
        }

        private void cmdRmsDataPath_MouseHover(object sender, EventArgs e)
        {
            SetTooltip(sender);
        }
        private void cmdRmsExePath_MouseHover(object sender, EventArgs e)
        {
            SetTooltip(sender);
        }
        #endregion
        #endregion
    }
}
