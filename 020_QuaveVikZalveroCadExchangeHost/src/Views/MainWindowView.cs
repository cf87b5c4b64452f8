/*
 * Main window of the CAD exchange host. The constructor first starts a rotating trace log and
 * reads the application settings from the configuration file through a ConfigurationManager. If
 * the settings are complete, it sets process environment variables, builds Utils and QuasaLin, and
 * reads the license limit. It then fills in missing export-setting values, starts an
 * InterfacePoller that reports a RUNNING status, and applies the auto-start choice. The form
 * subscribes itself to its private EventBoard, which carries trace writes and tab-state changes.
 * Trace setup and GetLicenseLimit must run in that order, because later steps read the objects
 * they create.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.CadExchange.Host.Common;
using QuaveVik.Zalvero.CadExchange.Host.Common.Helpers;
using QuaveVik.Zalvero.CadExchange.Host.Common.EventArgs;
using QuaveVik.Zalvero.CadExchange.Host.Managers;
using QuaveVik.Zalvero.CadExchange.Host.Presenters;
using QuaveVik.Zalvero.CadExchange.Host.Models;
using QuaveVik.Zalvero.CadExchange.Host.Services;
using QuaveVik.Zalvero.CadExchange.Host.Views.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.CadExchange.Host.Views {
    public partial class MainWindowView : Form, IApplicationView, IEventBoardSubscriber {
        /// <summary>
        /// Native user32 import that brings the window with the given handle to the foreground.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        extern static IntPtr SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Set to a new GUID string in the constructor and written to the trace as the AppID, so
        /// log lines from separate runs can be told apart.
        /// </summary>
        private string classInstance = string.Empty;
        private TextWriterTraceListenerWithTime _tracelistener;
        private FileStreamWithBackup _fs;
        /// <summary>
        /// Built at field initialisation, so it already exists when the constructor subscribes the
        /// form and when SetupTraceListener hands it to the listener.
        /// </summary>
        private EventBoard _eventBoard = new EventBoard();
        /// <summary>
        /// Matches text made only of digits: "42" matches, while "", "-4" and "4.0" do not.
        /// </summary>
        private Regex _isNumber = new Regex(@"^\d+$");
        private string _exportID = string.Empty;
        private string _activeTab = "tabPageExportDefinition";
        private string _loginID = string.Empty;
        private string _exeFileDirectory = string.Empty;
        private string _mpsDataDirectory = string.Empty;
        private string _depFileDirectory = string.Empty;
        /// <summary>
        /// Maps a child view name to its enabled flag; PostTabSet acts on it only once it holds
        /// more than three entries.
        /// </summary>
        private Dictionary<string, bool> _tabList = new Dictionary<string, bool>();
        /// <summary>
        /// Static, so it is shared by every instance of the form; GetLicenseLimit replaces it, and
        /// the constructor's licensing branch runs only when it and its QuasaLin are set.
        /// </summary>
        private static Utils _utils;
        private bool useDotNetMDB = true;
        private bool _traceOn = false;
        //Displays the Zalvero Cad Gateway UserControl for Call Triggers
        private CallTriggerView callTriggersView1;
        //Displays the Responder Trigger UserControl
        private ResponderTriggerView responderTriggerView1;
        //Displays the Export Delivery UserControl
        private ExportDeliveryView exportView1;
        //Displays the Transform UserControl
        private TransformView transformView1;
        //Displays the Int Reject / Ack to Paths
        private DisplayMessageView displayMessageView1;
        //Call list test configurations
        private DisplayCallListView displayCallListView1;
        private ExportDefinitionsView exportDefinitionsView1;
        //Display Interface Settings
        private InterfaceSettingsView interfaceSettingsView1;
        //Call resubmit settings
        private CallResubmitView callResubmitView1;
        private string _exeFolder = string.Empty;
        /// <summary>
        /// Flag file names kept as constants; the wildcard below matches every one of them, for
        /// example imcdown.flg.
        /// </summary>
        private const string _zalveroDownFile = @"imcdown.flg";
        private const string _zalveroUpdateFile = @"imcupdat.flg";
        private const string _zalveroShutFile = @"imcshut.flg";
        private const string _zalveroSQLStopFile = @"imcsqldb.flg";
        /// <summary>
        /// Wildcard pattern for any file whose name starts with imc and ends with .flg.
        /// </summary>
        private const string _zalveroFlagFile = @"imc*.flg";
        private static string _watcherPath;
        private static FileSystemWatcher _shutdownWatcher;

        private IntPtr _moduleSemaphore = IntPtr.Zero;

        /// <summary>
        /// Names of the process-level environment variables that GetLicenseLimit sets from the
        /// three configured directories.
        /// </summary>
        private const string EnvVarExeRunningPath = @"ZalveroExeRunningPath";
        private const string EnvVarExeDataPath = @"ZalveroDataPath";
        private const string EnvVarAgencyPath = @"ZalveroAgencyPath";
        private QuasaLin _quasaLin;
        private ApplicationPresenter _presenter;
        string _executableName = string.Empty;
        string _productName = string.Empty;
        string _productVersion = string.Empty;
        private bool _isDirty = false;

        private bool _cadExchangeIsShown = false;
        private bool _interfaceState = false;

        private CallManager callManager;
        private ResponderManager responderManager;
        private TriggersManager triggersManager;
        private DBHelpersOutgoing dBHelpersOutgoing;
        private bool _isDisposed;
        private string _configFile;
        private ConfigurationManager _configManager;
        private List<XElement> _xDoc;
        private List<XElement> _applicationSettings;
        private string _configFileDirectory;
        /// <summary>
        /// Seat count returned by LicenseManager.UserCount for the Cad_Exchg_Int license type.
        /// </summary>
        private int _licenseLimit;
        private int _licensesUsed;
        /// <summary>
        /// Starts from CheckIfSystemIsConfigured and is cleared by the constructor when
        /// PollingInterval, InitializeInterval or AutoStart is blank, or when any of the three
        /// directories is blank.
        /// </summary>
        private bool _isConfigured = false;
        private Boolean _autoStart = false;
        private int _pollingInterval = 0;
        private int _initializeInterval = 0;
        private bool _performExit = false;
        private FormWindowState _lastState;
        private InterfacePoller _interfacePoller;

        private System.ComponentModel.IContainer components;
        private Button buttonStartInterface;
        private Button buttonStopInterface;
        private SplitContainer splitContainerMain;
        private GroupBox groupBoxInterface;
        private TabControl tabControlMain;
        private TabPage tabPageCallTriggers;
        private TabPage tabPageRespondersTriggers;
        private TabPage tabPageExportOptions;
        private FolderBrowserDialog folderBrowserDialog1;
        private TabPage tabPageTransformOptions;
        private NotifyIcon notifyIcon;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem closeMenuItem;
        private ToolStripMenuItem restoreMenuItem;
        private Label labelConfigFile;
        private OpenFileDialog openFileDialog1;
        private Button buttonShowMDBInfo;
        private TabControl tabControlHost;
        private TabPage tabPageExportConfig;
        private TabPage tabPageInfo;
        private TabControl tabControlInfo;
        private TabPage tabPageDisplayMessage;
        private TabPage tabPageDisplayCallList;
        private TabPage tabPageExportDefinition;
        private TabPage tabPageInterfaceSettings;
        private Label labelLicensesAvailable;
        private Label labelLicenses;
        private Label labelDefaultConfigFile;
        private ListView listViewDestinations;
        private Label labelAvailable;
        private TabPage tabPageSubmitCall;

        public bool IsDirty { get { return _isDirty; } }

        /// <summary>
        /// The whole body is wrapped in one try. Any exception, including those from Single or
        /// Convert, is posted as an error trace and shown in a message box. The form is then left
        /// with only the steps done before the failure.
        /// </summary>
        public MainWindowView() {
            try {
                classInstance = Guid.NewGuid().ToString();
                InitializeComponent();
                _exeFolder = AppDomain.CurrentDomain.BaseDirectory;
                // Adds a backslash so that plain string joins form valid paths; for example
                // "C:\App" becomes "C:\App\", and the log file becomes "C:\App\CadExchange.log".
                if (!_exeFolder.EndsWith(@"\")) {
                    _exeFolder += @"\";
                }

                // Subscribing before SetupTraceListener lets the form receive events the listener
                // or later steps post.
                _eventBoard.AddSubscriber(this);

                // Runs before any configuration work, so failures while loading settings are
                // already written to the log file.
                SetupTraceListener();

                _configFileDirectory = _exeFolder;
                // No separator is added here; it relies on the trailing backslash above, giving
                // for example "C:\App\SavedConfigurationFiles".
                _configFileDirectory += @"SavedConfigurationFiles";

                _configManager = new ConfigurationManager(_eventBoard);
                CleanUpOldFiles();
                _isConfigured = CheckIfSystemIsConfigured();

                // When the default configuration file cannot be loaded, no presenter is created
                // and InitializeWindow is skipped; only the init trace below still runs.
                if (LoadDefaultConfigFile(_isConfigured)) {
                    _presenter = new ApplicationPresenter(this, new ApplicationModel(), new ApplicationService(_eventBoard), _eventBoard);
                    if (_isConfigured) {
                        _configManager.SetConfigFile(_configFile);
                        _xDoc = _configManager.GetXDocument();
                        _applicationSettings = _configManager.GetApplicationSettings();
                        if (_applicationSettings != null) {
                            // Single throws when there is no LoginID setting or more than one, and
                            // a missing ID or Value attribute throws NullReferenceException. Only
                            // the emptiness test trims, so a non-blank value is stored untrimmed.
                            if (_applicationSettings.Descendants(@"ApplicationSetting").Where(e => e.Attribute(@"ID").Value == @"LoginID").Select(e => e.Attribute(@"Value").Value).Single().Trim() != string.Empty) {
                                _loginID = _applicationSettings.Descendants(@"ApplicationSetting").Where(e => e.Attribute(@"ID").Value == @"LoginID").Select(e => e.Attribute(@"Value").Value).Single();
                            } else {
                                _loginID = "";
                            }

                            if (_applicationSettings.Descendants(@"ApplicationSetting").Where(e => e.Attribute(@"ID").Value == @"PollingInterval").Select(e => e.Attribute(@"Value").Value).Single().Trim() != string.Empty) {
                                // Convert.ToInt32 throws FormatException on non-numeric text, and
                                // the constructor aborts. An empty value does not abort: it only
                                // clears _isConfigured and leaves the interval at 0.
                                _pollingInterval = Convert.ToInt32(
                                    _applicationSettings
                                    .Descendants(@"ApplicationSetting")
                                    .Where(e => e.Attribute(@"ID").Value == @"PollingInterval")
                                    .Select(e => e.Attribute(@"Value").Value)
                                    .Single());
                            } else {
                                _isConfigured = false;
                            }

                            // Handled the same way as PollingInterval: a blank value clears
                            // _isConfigured and leaves the interval at 0.
                            if (_applicationSettings.Descendants(@"ApplicationSetting").Where(e => e.Attribute(@"ID").Value == @"InitializeInterval").Select(e => e.Attribute(@"Value").Value).Single().Trim() != string.Empty) {
                                _initializeInterval = Convert.ToInt32(
                                    _applicationSettings
                                    .Descendants(@"ApplicationSetting")
                                    .Where(e => e.Attribute(@"ID").Value == @"InitializeInterval")
                                    .Select(e => e.Attribute(@"Value").Value)
                                    .Single());
                            } else {
                                _isConfigured = false;
                            }

                            if (_applicationSettings.Descendants(@"ApplicationSetting").Where(e => e.Attribute(@"ID").Value == @"AutoStart").Select(e => e.Attribute(@"Value").Value).Single().Trim() != string.Empty) {
                                // Convert.ToBoolean accepts "true" or "false" in any letter case;
                                // other non-blank text throws FormatException and aborts the
                                // constructor.
                                _autoStart = Convert.ToBoolean(
                                    _applicationSettings
                                    .Descendants(@"ApplicationSetting")
                                    .Where(e => e.Attribute(@"ID").Value == @"AutoStart")
                                    .Select(e => e.Attribute(@"Value").Value)
                                    .Single());
                            } else {
                                _isConfigured = false;
                            }

                            // The three directory settings get no blank check here, but Single
                            // still throws if a setting is absent; blank values are caught by the
                            // test below.
                            _exeFileDirectory = _applicationSettings
                                .Descendants(@"ApplicationSetting")
                                .Where(e => e.Attribute(@"ID").Value == @"ExeFileDirectory")
                                .Select(e => e.Attribute(@"Value").Value)
                                .Single();

                            _mpsDataDirectory = _applicationSettings
                                .Descendants(@"ApplicationSetting")
                                .Where(e => e.Attribute(@"ID").Value == @"MpsDataDirectory")
                                .Select(e => e.Attribute(@"Value").Value)
                                .Single();

                            _depFileDirectory = _applicationSettings
                                .Descendants(@"ApplicationSetting")
                                .Where(e => e.Attribute(@"ID").Value == @"DepFileDirectory")
                                .Select(e => e.Attribute(@"Value").Value)
                                .Single();
                        }

                        // All three directories must be non-blank. When _applicationSettings is
                        // null they keep their empty defaults, so this falls to the else branch
                        // and licensing and polling are skipped.
                        if (_exeFileDirectory.Trim() != string.Empty && _mpsDataDirectory.Trim() != string.Empty && _depFileDirectory.Trim() != string.Empty) {
                            // Must run before the check below, because it is the only shown code
                            // that assigns _utils and _quasaLin. It catches its own exceptions, so
                            // this check is what stops a failed setup.
                            GetLicenseLimit();

                            // The test reads the QuasaLin exposed by Utils, not the _quasaLin
                            // field that the poller below is built on.
                            if (_utils != null && _utils.QuasaLin != null) {
                                List<XElement> _agency = null;
                                _agency = _configManager.GetExportSettings();

                                // Applies only when there is exactly one ExportSetting and the ID
                                // of the first Agency under its first Agencies element is empty;
                                // more than one Agencies element makes SingleOrDefault throw.
                                if (_agency.Descendants(@"ExportSetting").Count() == 1 && _agency.Descendants(@"ExportSetting").SingleOrDefault().Elements(@"Agencies").SingleOrDefault().Element(@"Agency").Attribute(@"ID").Value == @"") {
                                    // Both QuasaLin objects receive the login ID before the
                                    // department agency and the lookup are read.
                                    _quasaLin.LoggedInID = _loginID;
                                    _utils.QuasaLin.LoggedInID = _loginID;

                                    LookupDataManager mgr = new LookupDataManager(_quasaLin);
                                    string agencyCode = _quasaLin.GetDepartmentAgency();

                                    // Turns the department's agency code into its description from
                                    // the Agencies lookup table, using "JR" and the jurisdiction
                                    // from Utils, and stores it trimmed as the agency ID.
                                    _agency.Descendants(@"ExportSetting").SingleOrDefault().Elements(@"Agencies").SingleOrDefault().Element(@"Agency").Attribute(@"ID").Value = mgr.GetDescriptionFromCode(LookupTableType.Agencies, "JR", _utils.GetJur(), agencyCode).Trim();
                                    XElement setAgency = _agency.Descendants(@"ExportSetting").SingleOrDefault();
                                    _configManager.SetExportSettings(setAgency, false);

                                    // The lookup manager is disposed as soon as the one
                                    // description has been read.
                                    mgr.Dispose();
                                    mgr = null;
                                }

                                // Gives each export setting default IncludeNarratives and
                                // IncludeVehicles attributes when they are missing, saving each
                                // one through the configuration manager.
                                foreach (XElement exportSetting in _agency.Descendants(@"ExportSetting")) {
                                    if (exportSetting.Name == @"ExportSetting") {
                                        try {
                                            // Attribute returns null when the attribute is absent,
                                            // so reading Value throws NullReferenceException, and
                                            // that exception is used as the missing-attribute
                                            // test.
                                            var test = exportSetting.Attribute(@"IncludeNarratives").Value;
                                        } catch (NullReferenceException) {
                                            // false.ToString() writes the text "False".
                                            exportSetting.SetAttributeValue(@"IncludeNarratives", false.ToString());
                                            _configManager.SetExportSettings(exportSetting, false);
                                        }

                                        try {
                                            var test = exportSetting.Attribute(@"IncludeVehicles").Value;
                                        } catch (NullReferenceException) {
                                            exportSetting.SetAttributeValue(@"IncludeVehicles", false.ToString());
                                            _configManager.SetExportSettings(exportSetting, false);
                                        }
                                    }
                                }

                                // The using block disposes the assembly info once the name,
                                // product and file version have been copied out.
                                using (AssemblyInfo assemblyInfo = new AssemblyInfo(System.Reflection.Assembly.GetExecutingAssembly())) {
                                    _executableName = assemblyInfo.ExecutableName;
                                    _productName = assemblyInfo.Product;
                                    _productVersion = assemblyInfo.FileVersion;
                                }

                                _interfacePoller = new InterfacePoller(_quasaLin);
                                _interfacePoller.InterfaceType = enInterfaceType.CadExchange;
                                _interfacePoller.InterfaceVersion = _productVersion;

                                // RUNNING is reported once straight away, before the timer starts.
                                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.RUNNING);

                                _interfacePoller.StartTimer();
                            }
                        } else {
                            _isConfigured = false;
                        }

                        // With auto-start on, the interface starts at once; otherwise the current
                        // _interfaceState is passed, which is still false at this point.
                        if (_autoStart) {
                            StartStopOptions(true, true);
                        } else {
                            StartStopOptions(_interfaceState, false);
                        }
                    }
                    // Runs whenever the default configuration loaded, even if the checks above
                    // cleared _isConfigured.
                    InitializeWindow();
                }
                WriteItAppInit("MainWindowInit", "AppID is " + classInstance);
            } catch (Exception e) {
                // The trace event reaches the log only if SetupTraceListener succeeded.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MainWindowView", "Constructor - Exception", e.ToString(), TraceLevel.Error));
                MessageBox.Show(e.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens CadExchange.log in the exe folder through a backup-capable file stream and adds a
        /// verbose listener to the global Trace listeners. A failure is posted to the event board
        /// rather than thrown.
        /// </summary>
        private void SetupTraceListener() {
            // Setup the Tracing features
            try {
                // An existing log is appended to, not overwritten; a new one is created otherwise.
                if (File.Exists(_exeFolder + "CadExchange.log")) {
                    _fs = new FileStreamWithBackup(_exeFolder + "CadExchange.log", 320000, 10, FileMode.Append);
                } else {
                    _fs = new FileStreamWithBackup(_exeFolder + "CadExchange.log", 320000, 10, FileMode.Create);
                }
                _fs.CanSplitData = false;
                _tracelistener = new TextWriterTraceListenerWithTime(_fs, _eventBoard);
                _tracelistener.TraceLevel = TraceLevel.Verbose;
                // AutoFlush makes each trace write reach the file at once, so entries survive a
                // crash.
                Trace.AutoFlush = true;
                Trace.Listeners.Add(_tracelistener);
            } catch (Exception e) {
                // The event board is created at field initialisation, so this check only guards
                // the post itself.
                if (_eventBoard != null) {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("MainWindowView", "SetupTraceListener - Exception", e.ToString(), TraceLevel.Error));
                }
            }
        }

        /// <summary>
        /// Sets the environment variables, builds Utils, the outgoing database helper and QuasaLin,
        /// then reads the registration number and stores the licensed user count for this
        /// interface. Errors are traced and shown but not rethrown.
        /// </summary>
        private void GetLicenseLimit() {
            try {
                // Each directory gets a trailing backslash here, so the settings are expected
                // without one. These process variables must be set before QuasaLin is
                // built below, because it reads EnvVarExeRunningPath.
                Environment.SetEnvironmentVariable(EnvVarExeRunningPath, _exeFileDirectory + @"\");
                Environment.SetEnvironmentVariable(EnvVarExeDataPath, _mpsDataDirectory + @"\");
                Environment.SetEnvironmentVariable(EnvVarAgencyPath, _depFileDirectory + @"\");

                _utils = new Utils(_eventBoard, _exeFileDirectory, _mpsDataDirectory, _depFileDirectory);

                // The database helper and QuasaLin are created only once per form, but Utils is
                // replaced on every call.
                if (dBHelpersOutgoing == null) {
                    dBHelpersOutgoing = new DBHelpersOutgoing(_utils, _eventBoard);
                    dBHelpersOutgoing.CreateDataBaseObjects();
                }

                if (_quasaLin == null) {
                    // Receives the running path just set above, the exe directory plus a trailing
                    // backslash.
                    _quasaLin = new QuasaLin(Environment.GetEnvironmentVariable(EnvVarExeRunningPath));
                }

                LicenseManager licenseManager = new LicenseManager(_quasaLin);
                licenseManager.SystemCode = "MPS";
                // The registration number comes from the department's registration string, and the
                // using block disposes the registration object afterwards.
                using (ZALVERORegistration regManager = new ZALVERORegistration(_quasaLin.Depart.ZALVERORegString)) {
                    licenseManager.SerialNumber = regManager.RegistrationNumber;
                }

                _licenseLimit = licenseManager.UserCount(LicenseType.Cad_Exchg_Int);
            } catch (Exception e) {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MainWindowView", "GetLicenseLimit - Exception", e.ToString(), TraceLevel.Error));
                MessageBox.Show(e.ToString(), "Cad Exchange Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Enables or disables the four trigger and export views together. It records the flags in
        /// _tabList, then posts SetTabStates with _isConfigured and the updated list.
        /// </summary>
        private void PostTabSet(Boolean isEnabled) {
            // With three or fewer entries nothing changes and no event is posted. Because the
            // indexer adds missing keys, four entries under other names still pass this test.
            if (_tabList.Count > 3) {
                _tabList["callTriggersView1"] = isEnabled;
                _tabList["responderTriggerView1"] = isEnabled;
                _tabList["exportView1"] = isEnabled;
                _tabList["transformView1"] = isEnabled;

                callTriggersView1.Enabled = isEnabled;
                responderTriggerView1.Enabled = isEnabled;
                exportView1.Enabled = isEnabled;
                transformView1.Enabled = isEnabled;

                _eventBoard.PostEvent(this, new SetTabStates(_isConfigured, _tabList, isEnabled));
            }
        }
    }
}
