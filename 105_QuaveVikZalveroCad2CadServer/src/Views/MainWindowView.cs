/*
 * Runs the program and shows the main configuration window of the server, acting as the view for a
 * MainWindowPresenter that receives this window in the constructor. The constructor builds the
 * presenter over a new Cad2CadConfig and reads the assembly details. It then locates the MPS
 * folder, and when that folder exists it derives a flag-file path, checks the flag files and
 * starts an InterfacePoller that reports the interface status. Next it wires the filter and
 * select-all context menus, loads the configuration model through the presenter if a config file
 * is found, and checks the license. OnLoad then decides from the loaded model whether this machine
 * may auto start, and OnActivated attempts that start at most once; the public properties map the
 * edit controls and stored default pairs for code that holds the view.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.Windows.Forms;
using System.Xml.XPath;
using QuaveVik.Zalvero.Cad2Cad.Server.Managers;
using QuaveVik.Zalvero.Cad2Cad.Server.Models.Cad2Cad;
using QuaveVik.Zalvero.Cad2Cad.Server.Models.Mps;
using QuaveVik.Zalvero.Cad2Cad.Server.Presenters;
using QuaveVik.Zalvero.Cad2Cad.Server.Services.Cad2Cad;
using QuaveVik.Zalvero.Cad2Cad.Server.Views.Interfaces;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;
using QuaveVik.Zalvero.Business.Mps;
using QuaveVik.Zalvero.Common;

namespace QuaveVik.Zalvero.Cad2Cad.Server.Views
{
    public partial class MainWindowView : Form, IMainWindowView
    {
        /// <summary>
        /// Created in the constructor under the name "TraceLogSource" with SourceLevels.All, so
        /// what is actually written depends on the listeners configured for that source name; the
        /// unhandled-exception handler and the constructor's config error both log through it.
        /// </summary>
        private readonly TraceSource _traceLogSource;

        #region File name part strings

        /// <summary>
        /// Names of single flag files; the wildcard in _zalveroFlagFile matches each of them.
        /// </summary>
        private const string _zalveroDownFile = "imcdown.flg";
        private const string _zalveroUpdateFile = "imcupdat.flg";
        private const string _zalveroShutFile = "imcshut.flg";
        private const string _zalveroSQLStopFile = "imcsqldb.flg";
        /// <summary>
        /// Wildcard pattern of "imc", anything, then ".flg", which matches all four names above;
        /// the constructor passes it with _watcherPath to CheckForZalveroDown.
        /// </summary>
        private const string _zalveroFlagFile = "imc*.flg";

        #endregion

        #region Flag file watcher

        /// <summary>
        /// Static, so it is shared by every instance of the window; the constructor assigns it from
        /// the QuasaLin disk path only when the MPS folder exists.
        /// </summary>
        private static string _watcherPath;
        private FileSystemWatcher _shutdownWatcher;

        #endregion

        #region Environment constant string literal variables

        /// <summary>
        /// Public constants, so code outside this class can refer to the same environment variable
        /// names.
        /// </summary>
        public const string EnvVarExeRunningPath = "ZalveroExeRunningPath";
        public const string EnvVarExeDataPath = "ZalveroDataPath";
        public const string EnvVarAgencyPath = "ZalveroAgencyPath";
        private const string _systemPathFile = "SYSPATH.ZUR"; //use this file to find the .exe and data path

        #endregion

        #region Global variables

        /// <summary>
        /// Filled in the constructor from AssemblyInfo for the executing assembly; _productVersion
        /// holds the file version and is handed to the interface poller as the interface version.
        /// </summary>
        private string _appPath = string.Empty;
        private string _executableName = string.Empty;
        private string _productName = string.Empty;
        private string _productVersion = string.Empty;

        /// <summary>
        /// Built from mpsFolder only when that directory exists. It supplies the watcher path and
        /// is handed to the InterfacePoller, so the constructor creates neither object when the
        /// folder is missing.
        /// </summary>
        private QuasaLin _quasaLin;
        /// <summary>
        /// Created only when the MPS folder exists, with its interface type and version set before
        /// its timer starts; OnLoad and OnActivated change its status only after a null check for
        /// that reason.
        /// </summary>
        private InterfacePoller _interfacePoller;

        /// <summary>
        /// Concurrent dictionaries keyed by string, so they can be read and updated from more than
        /// one thread without extra locking.
        /// </summary>
        private ConcurrentDictionary<string, string> _activeCallList;
        private ConcurrentDictionary<string, string> _activeResponderList;

        private TransformManager _transformManager;
        
        private CadPacketManagerInbound _cadPacketManagerInbound;
        private CadPacketManagerOutbound _cadPacketManagerOutbound;

        private InboundServiceManager _inboundServiceManager;
        private MdbServiceManager _mdbServiceManager;
        private OutboundServiceManager _outboundServiceManager;
        private TcpClientManager _tcpClientManager;

        /// <summary>
        /// String keys mapped to DateTime values; like the lists above, these are concurrent
        /// dictionaries that allow access from several threads.
        /// </summary>
        private ConcurrentDictionary<string, DateTime> _inboundFromCad2CadCalls;
        private ConcurrentDictionary<string, DateTime> _inboundFromCad2CadResponders;
        
        private string _agencyCode = string.Empty;

        /// <summary>
        /// Created by field initializers, which run before the constructor body, so the constructor
        /// can subscribe their ItemClicked handlers without creating them first.
        /// </summary>
        private ContextMenuStrip _filtersMenu = new ContextMenuStrip();
        private ContextMenuStrip _jurisdictionSelectAllMenu = new ContextMenuStrip();
        private ContextMenuStrip _reasonSelectAllMenu = new ContextMenuStrip();
        private ContextMenuStrip _unitSelectAllMenu = new ContextMenuStrip();

        /// <summary>
        /// Assign-filter counterparts of the menus above, each wired to its own click handler in
        /// the constructor.
        /// </summary>
        private ContextMenuStrip _assignFiltersMenu = new ContextMenuStrip();
        private ContextMenuStrip _assignIDSelectAllMenu = new ContextMenuStrip();
        private ContextMenuStrip _assignCodeSelectAllMenu = new ContextMenuStrip();
        private ContextMenuStrip _assignDutySelectAllMenu = new ContextMenuStrip();

        /// <summary>
        /// Stays null if the constructor finds no config file; otherwise it holds the model the
        /// presenter loaded, and OnLoad and OnActivated look up this machine's entry in its Items
        /// by machine name.
        /// </summary>
        private Cad2CadConfig _cad2CadConfig;

        /// <summary>
        /// OnLoad sets this to the first API item of this machine's entry when auto start is
        /// possible, before EnableStart is called.
        /// </summary>
        private Api _currentlySelectedApiItemToEdit;
        private ListViewItem _currentlySelectedFilterItemToEdit;
        private int _editSessionFilterCount;

        /// <summary>
        /// Set in OnLoad from this machine's EnableAutoStart value and cleared in OnActivated after
        /// the first activation. Activated fires every time the window regains focus, so this flag
        /// limits the start attempt to once.
        /// </summary>
        private bool _isAutoStarting;

        /// <summary>
        /// Created in the constructor with this window as its view; the constructor asks it for the
        /// loaded model and hands it the MPS folder path.
        /// </summary>
        private MainWindowPresenter _presenter;
        private TransactionManager _transactionManager;
        private SubmissionMPSManager _submissionMPSManager;
        private AssignTransactionManager _assignTransactionManager;
        private ListViewItem _currentlySelectedAssignFilterItemToEdit;
        private int _editSessionAssignFilterCount;

        /// <summary>
        /// License count and MPS folder of license
        /// </summary>
        private int _licenseCount;
        /// <summary>
        /// Backing field for MpsFolder. The constructor reads it right after GetMpsFolder and
        /// builds QuasaLin and the poller only when Directory.Exists accepts it, which is false for
        /// a null, empty or missing path.
        /// </summary>
        private string mpsFolder;

        #endregion

        #region Default Key Pairs

        /// <summary>
        /// Each default pair below backs a public property whose setter also pushes the pair into
        /// the matching combo box; until a setter runs, the pair is the KeyValuePair default with a
        /// null key and a null value.
        /// </summary>
        KeyValuePair<string, string> _jurisdictionDefault;
        KeyValuePair<string, string> _dispatchZoneDefault;
        KeyValuePair<string, string> _specialReportingAreaDefault;
        KeyValuePair<string, string> _callReasonDefault;
        KeyValuePair<string, string> _callActionDefault;
        KeyValuePair<string, string> _unitDefault;
        KeyValuePair<string, string> _postDefault;
        KeyValuePair<string, string> _stateDefault;

        KeyValuePair<string, string> _policeShiftDesignatorDefault;
        KeyValuePair<string, string> _lawPersonnelDefault;
        KeyValuePair<string, string> _plateTypeDefault;
        KeyValuePair<string, string> _vehicleMakeDefault;
        KeyValuePair<string, string> _vehicleStyleDefault;
        KeyValuePair<string, string> _colorDefault;
        KeyValuePair<string, string> _towReasonDefault;
        KeyValuePair<string, string> _towedByDefault;
        KeyValuePair<string, string> _towedToDefault;

        KeyValuePair<string, string> _fireShiftDesignatorDefault;
        KeyValuePair<string, string> _fireStationDefault;
        KeyValuePair<string, string> _fireDistrictDefault;
        KeyValuePair<string, string> _firePersonnelDefault;
        KeyValuePair<string, string> _eMSServiceAreaDefault;

        // Assign filter comboboxes
        KeyValuePair<string, string> _divisionDefault;
        /// <summary>
        /// The remaining assign-filter defaults, each paired with its combo box in the same way.
        /// </summary>
        KeyValuePair<string, string> _subDivisionDefault;
        KeyValuePair<string, string> _dutyCodeDefault;
        KeyValuePair<string, string> _assignCodeDefault;

        /// <summary>
        /// Backs SiteDefault, which is shown in a text box rather than a combo box, so it is a
        /// plain string.
        /// </summary>
        private string _siteDefault;

        #endregion

        #region Controls

        /// <summary>
        /// The constructor calls InitializeComponent before any of these controls is touched, and
        /// before the presenter receives this window.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupBox groupBoxCadExSetup;
        private GroupBox groupBoxServer;
        private Button buttonStopServer;
        private Button buttonStartServer;
        private FolderBrowserDialog folderBrowserDialog;
        private TabControl tabControlConfigurations;
        private TabPage tabPageAPITranslationDefaults;
        private TabPage tabPageEndPoint;
        private TabPage tabPageFilters;
        private ComboBox comboBoxStateDefault;
        private ComboBox comboBoxFirePersonnelDefault;
        private ComboBox comboBoxLawPersonnelDefault;
        private ComboBox comboBoxFireShiftDesignatorDefault;
        private ComboBox comboBoxPoliceShiftDesignatorDefault;
        private ComboBox comboBoxFireDistrictDefault;
        private ComboBox comboBoxFireStationDefault;
        private ComboBox comboBoxPostDefault;
        private ComboBox comboBoxEMSServiceAreaDefault;
        private ComboBox comboBoxColorDefault;
        private ComboBox comboBoxVehicleStyleDefault;
        private ComboBox comboBoxVehicleMakeDefault;
        private ComboBox comboBoxPlateTypeDefault;
        private ComboBox comboBoxTowedToDefault;
        private ComboBox comboBoxTowedByDefault;
        private ComboBox comboBoxTowReasonDefault;
        private ComboBox comboBoxSpecialReportingAreaDefault;
        private ComboBox comboBoxJurisdictionDefault;
        private ComboBox comboBoxDispatchZoneDefault;
        private ComboBox comboBoxCallReasonDefault;
        private ComboBox comboBoxUnitDefault;
        private ComboBox comboBoxCallActionDefault;
        private Label labelColorDefault;
        private Label labelVehicleStyleDefault;
        private Label labelVehicleMakeDefault;
        private Label labelEMSServiceAreaDefault;
        private Label labelPlateTypeDefault;
        private Label labelStateDefault;
        private Label labelFirePersonnelDefault;
        private Label labelLawPersonnelDefault;
        private Label labelFireShiftDesignatorDefault;
        private Label labelPoliceShiftDesignator;
        private Label labelFireDistrictDefault;
        private Label labelFireStationDefault;
        private Label labelPostDefault;
        private Label labelTowedToDefault;
        private Label labelTowedByDefault;
        private Label labelTowReasonDefault;
        private Label labelSpecialReportingAreaDefault;
        private Label labelJurisdictionDefault;
        private Label labelDispatchZoneDefault;
        private TextBox textBoxSiteDefault;
        private Label labelSiteDefault;
        private Label labelCallReasonDefault;
        private Label labelUnitDefault;
        private Label labelCallActionDefault;
        private Label labelMachine;
        private Label labelMachineName;
        private Label labelFilterUnit;
        private Label labelFilterCallReason;
        private Label labelFilterJurisdiction;
        private Label labelFilterList;
        private ListView listViewFilters;
        private ColumnHeader columnHeaderName;
        private ColumnHeader columnHeaderJurisdiction;
        private ColumnHeader columnHeaderCallReason;
        private ColumnHeader columnHeaderUnit;
        private Label labelClientPort;
        private Label labelClientIP;
        private Label labelClientEndpointName;
        private TextBox textBoxClientPort;
        private TextBox textBoxClientIP;
        private GroupBox groupBoxAPICode;
        private TextBox textBoxFilterName;
        private Label labelFilterName;
        private Button buttonCancelApiCodes;
        private Button buttonDeleteApiCodes;
        private Button buttonSaveApiCodes;
        private Button buttonEditApiCodes;
        private TextBox textBoxClientEndpointName;
        private ListView listViewApiCodes;
        private ColumnHeader columnHeaderIsValid;
        private ColumnHeader columnHeaderApi;
        private GroupBox groupBoxFilterList;
        private GroupBox groupBoxFilterEdit;
        private ColumnHeader columnHeaderFilterActive;
        private CheckBox checkBoxFilterActive;
        private ContextMenuStrip contextMenuStripFilters;
        private ToolStripMenuItem toolStripMenuItemAddFilter;
        private ToolStripMenuItem toolStripMenuItemDeleteFilter;
        private Label labelServerPort;
        private TextBox textBoxServerPort;
        private Label labelServerEndpoint;
        private Label labelClientEndpoint;
        private TextBox textBoxServerEndpointName;
        private Label labelServerIP;
        private Label labelSeverEndpointName;
        private TextBox textBoxServerIP;
        private Label labelFilterOR;
        private Label labelFilterAND;
        private Button buttonAddFilterItem;
        private Button buttonTestResync;
        private Button buttonInbound;
        private Button buttonTestAssign;
        private CheckedListBox checkedListBoxFilterJurisdiction;
        private CheckedListBox checkedListBoxFilterUnit;
        private CheckedListBox checkedListBoxFilterReason;
        private ContextMenuStrip contextMenuStripSelectAll;
        private TabPage tabPageSystemSettings;
        private GroupBox groupBoxDebug;
        private CheckBox checkBoxEnableAutoStart;
        private CheckBox checkBoxIsChatDebug;
        private CheckBox checkBoxIsInboundDebug;
        private CheckBox checkBoxIsOutboundDebug;
        private CheckBox checkBoxIsMdbDebug;
        private TextBox textBoxLogonID;
        private Label labelLogonID;
        private ComboBox comboBoxDivisionDefault;
        private Label labelDivisionDefault;
        private ComboBox comboBoxAssignCodeDefault;
        private Label labelAssignCodeDefault;
        private ComboBox comboBoxDutyCodeDefault;
        private Label labelDutyCodeDefault;
        private ComboBox comboBoxSubDivisionDefault;
        private Label labelSubDivisionDefault;
        private TabPage tabPageAssignFilters;
        private Button buttonAddAssignFilter;
        private GroupBox groupBox1;
        private Label labelAssignFilters;
        private ListView listViewAssignFilters;
        private ColumnHeader columnHeaderAssignActive;
        private ColumnHeader columnHeaderAssignName;
        private ColumnHeader columnHeaderAssignID;
        private ColumnHeader columnHeaderAssignCode;
        private ColumnHeader columnHeaderAssignDuty;
        private GroupBox groupBox2;
        private CheckedListBox checkedListBoxDutyCode;
        private CheckedListBox checkedListBoxAssignCode;
        private CheckedListBox checkedListBoxIDAssignFilter;
        private Label labelORAssignFilter;
        private Label labelANDAssignFilter;
        private CheckBox checkBoxActiveAssignFilter;
        private Label labelNameAssignFilter;
        private TextBox textBoxNameAssignFilter;
        private Label labelDutyCodeAssignFilter;
        private Label labelIDAssignFilter;
        private Label labelAssignCodeAssignFilter;
        private Label label1;
        private Label lblStatus;

        #endregion

        #region Properties

        /// <summary>
        /// Read-only view of mpsFolder, the same value the constructor checks with Directory.Exists
        /// and passes to the presenter's SetExePath.
        /// </summary>
        public string MpsFolder
        {
            get
            {
                return mpsFolder;
            }
        }

        /// <summary>
        /// Logon ID textbox used when starting interface
        /// </summary>
        public string LoginID
        {
            // Reads the text box live, so the value is whatever is typed at the moment of the
            // call; no separate field stores it.
            get
            {
                return textBoxLogonID.Text;
            }
            set
            {
                textBoxLogonID.Text = value;
            }
        }

        /// <summary>
        /// This flag and the other debug flags below map straight to a check box, so a get returns
        /// the current tick state and a set changes the visible box.
        /// </summary>
        public bool IsDebugInbound
        {
            get
            {
                return checkBoxIsInboundDebug.Checked;
            }
            set
            {
                checkBoxIsInboundDebug.Checked = value;
            }
        }

        public bool IsDebugOutbound
        {
            get
            {
                return checkBoxIsOutboundDebug.Checked;
            }
            set
            {
                checkBoxIsOutboundDebug.Checked = value;
            }
        }

        public bool IsDebugMdb
        {
            get
            {
                return checkBoxIsMdbDebug.Checked;
            }
            set
            {
                checkBoxIsMdbDebug.Checked = value;
            }
        }

        public bool IsDebugInternalChat
        {
            get
            {
                return checkBoxIsChatDebug.Checked;
            }
            set
            {
                checkBoxIsChatDebug.Checked = value;
            }
        }

        /// <summary>
        /// OnLoad also sets this check box directly from the machine's EnableAutoStart value when
        /// auto start is possible.
        /// </summary>
        public bool IsEnableAutoStart
        {
            get
            {
                return checkBoxEnableAutoStart.Checked;
            }
            set
            {
                checkBoxEnableAutoStart.Checked = value;
            }
        }

        #region Comboboxes

        /// <summary>
        /// The getter returns the stored pair, not the combo box's live selection, so picking
        /// another item in the box does not change what this returns unless something sets the
        /// property again; every combo default below follows this pattern.
        /// </summary>
        public KeyValuePair<string, string> JurisdictionDefault
        {
            get
            {
                return _jurisdictionDefault;
            }
            set
            {
                _jurisdictionDefault = value;
                SetDefaultValue(comboBoxJurisdictionDefault, _jurisdictionDefault);
            }
        }
        public KeyValuePair<string, string> DispatchZoneDefault
        {
            get
            {
                return _dispatchZoneDefault;
            }
            set
            {
                _dispatchZoneDefault = value;
                SetDefaultValue(comboBoxDispatchZoneDefault, _dispatchZoneDefault);
            }
        }
        public KeyValuePair<string, string> SpecialReportingAreaDefault
        {
            get
            {
                return _specialReportingAreaDefault;
            }
            set
            {
                _specialReportingAreaDefault = value;
                SetDefaultValue(comboBoxSpecialReportingAreaDefault, _specialReportingAreaDefault);
            }
        }
        public KeyValuePair<string, string> CallReasonDefault
        {
            get
            {
                return _callReasonDefault;
            }
            set
            {
                _callReasonDefault = value;
                SetDefaultValue(comboBoxCallReasonDefault, _callReasonDefault);
            }
        }
        public KeyValuePair<string, string> CallActionDefault
        {
            get
            {
                return _callActionDefault;
            }
            set
            {
                _callActionDefault = value;
                SetDefaultValue(comboBoxCallActionDefault, _callActionDefault);
            }
        }
        public KeyValuePair<string, string> UnitDefault
        {
            get
            {
                return _unitDefault;
            }
            set
            {
                _unitDefault = value;
                SetDefaultValue(comboBoxUnitDefault, _unitDefault);
            }
        }
        public KeyValuePair<string, string> PostDefault
        {
            get
            {
                return _postDefault;
            }
            set
            {
                _postDefault = value;
                SetDefaultValue(comboBoxPostDefault, _postDefault);
            }
        }
        public KeyValuePair<string, string> StateDefault
        {
            get
            {
                return _stateDefault;
            }
            set
            {
                _stateDefault = value;
                SetDefaultValue(comboBoxStateDefault, _stateDefault);
            }
        }

        public KeyValuePair<string, string> PoliceShiftDesignatorDefault
        {
            get
            {
                return _policeShiftDesignatorDefault;
            }
            set
            {
                _policeShiftDesignatorDefault = value;
                SetDefaultValue(comboBoxPoliceShiftDesignatorDefault, _policeShiftDesignatorDefault);
            }
        }
        public KeyValuePair<string, string> LawPersonnelDefault
        {
            get
            {
                return _lawPersonnelDefault;
            }
            set
            {
                _lawPersonnelDefault = value;
                SetDefaultValue(comboBoxLawPersonnelDefault, _lawPersonnelDefault);
            }
        }
        public KeyValuePair<string, string> PlateTypeDefault
        {
            get
            {
                return _plateTypeDefault;
            }
            set
            {
                _plateTypeDefault = value;
                SetDefaultValue(comboBoxPlateTypeDefault, _plateTypeDefault);
            }
        }
        public KeyValuePair<string, string> VehicleMakeDefault
        {
            get
            {
                return _vehicleMakeDefault;
            }
            set
            {
                _vehicleMakeDefault = value;
                SetDefaultValue(comboBoxVehicleMakeDefault, _vehicleMakeDefault);
            }
        }
        public KeyValuePair<string, string> VehicleStyleDefault
        {
            get
            {
                return _vehicleStyleDefault;
            }
            set
            {
                _vehicleStyleDefault = value;
                // Passes value rather than the field, which is the same pair because the field was
                // assigned on the line before.
                SetDefaultValue(comboBoxVehicleStyleDefault, value);
            }
        }
        public KeyValuePair<string, string> ColorDefault
        {
            get
            {
                return _colorDefault;
            }
            set
            {
                _colorDefault = value;
                SetDefaultValue(comboBoxColorDefault, _colorDefault);
            }
        }
        public KeyValuePair<string, string> TowReasonDefault
        {
            get
            {
                return _towReasonDefault;
            }
            set
            {
                _towReasonDefault = value;
                SetDefaultValue(comboBoxTowReasonDefault, _towReasonDefault);
            }
        }
        public KeyValuePair<string, string> TowedByDefault
        {
            get
            {
                return _towedByDefault;
            }
            set
            {
                _towedByDefault = value;
                SetDefaultValue(comboBoxTowedByDefault, _towedByDefault);
            }
        }
        public KeyValuePair<string, string> TowedToDefault
        {
            get
            {
                return _towedToDefault;
            }
            set
            {
                _towedToDefault = value;
                SetDefaultValue(comboBoxTowedToDefault, _towedToDefault);
            }
        }

        public KeyValuePair<string, string> FireShiftDesignatorDefault
        {
            get
            {
                return _fireShiftDesignatorDefault;
            }
            set
            {
                _fireShiftDesignatorDefault = value;
                SetDefaultValue(comboBoxFireShiftDesignatorDefault, _fireShiftDesignatorDefault);
            }
        }
        public KeyValuePair<string, string> FireStationDefault
        {
            get
            {
                return _fireStationDefault;
            }
            set
            {
                _fireStationDefault = value;
                SetDefaultValue(comboBoxFireStationDefault, _fireStationDefault);
            }
        }
        public KeyValuePair<string, string> FireDistrictDefault
        {
            get
            {
                return _fireDistrictDefault;
            }
            set
            {
                _fireDistrictDefault = value;
                SetDefaultValue(comboBoxFireDistrictDefault, _fireDistrictDefault);
            }
        }
        public KeyValuePair<string, string> FirePersonnelDefault
        {
            get
            {
                return _firePersonnelDefault;
            }
            set
            {
                _firePersonnelDefault = value;
                SetDefaultValue(comboBoxFirePersonnelDefault, _firePersonnelDefault);
            }
        }
        public KeyValuePair<string, string> EMSServiceAreaDefault
        {
            get
            {
                return _eMSServiceAreaDefault;
            }
            set
            {
                _eMSServiceAreaDefault = value;
                SetDefaultValue(comboBoxEMSServiceAreaDefault, _eMSServiceAreaDefault);
            }
        }

        public KeyValuePair<string, string> DivisionDefault
        {
            get
            {
                return _divisionDefault;
            }
            set
            {
                _divisionDefault = value;
                SetDefaultValue(comboBoxDivisionDefault, _divisionDefault);
            }
        }

        public KeyValuePair<string, string> SubDivisionDefault
        {
            get
            {
                return _subDivisionDefault;
            }
            set
            {
                _subDivisionDefault = value;
                SetDefaultValue(comboBoxSubDivisionDefault, _subDivisionDefault);
            }
        }

        public KeyValuePair<string, string> DutyCodeDefault
        {
            get
            {
                return _dutyCodeDefault;
            }
            set
            {
                _dutyCodeDefault = value;
                SetDefaultValue(comboBoxDutyCodeDefault, _dutyCodeDefault);
            }
        }

        public KeyValuePair<string, string> AssignCodeDefault
        {
            get
            {
                return _assignCodeDefault;
            }
            set
            {
                _assignCodeDefault = value;
                SetDefaultValue(comboBoxAssignCodeDefault, _assignCodeDefault);
            }
        }

        #endregion

        public string SiteDefault
        {
            get
            {
                return _siteDefault;
            }
            set
            {
                _siteDefault = value;
                // Unlike the combo defaults, the text box is set directly; a null value shows as
                // an empty text box, since a Windows Forms control turns a null Text into an empty
                // string.
                textBoxSiteDefault.Text = _siteDefault;
            }
        }

        #endregion

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread, for example for
        /// dialogs such as the FolderBrowserDialog this window declares.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // Both application settings must be applied before the first window is created,
            // because SetCompatibleTextRenderingDefault throws once a window exists;
            // Application.Run then blocks until this window closes.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainWindowView());
        }

        /// <summary>
        /// Subscribed in the constructor to AppDomain.UnhandledException. It only logs the message
        /// and whether the runtime is terminating, and it cannot keep the process alive.
        /// </summary>
        protected void UnhandledExceptionHandler(Object sender, UnhandledExceptionEventArgs args)
        {
            Exception e = (Exception)args.ExceptionObject;
            // Writes one Error event whose text has the form "Unhandled exception caught:<message>
            // Runtime terminating:<True or False>".
            _traceLogSource.TraceEvent(TraceEventType.Error, (int)QuaveVik.Zalvero.Cad2Cad.Server.Resources.Enums.TraceEventIDs.Error, "{0}:{1}  {2}:{3}",
                "Unhandled exception caught", e.Message, "Runtime terminating", args.IsTerminating);
        }

        #region Constructors

        public MainWindowView()
        {
            // Registered first, so an exception thrown during the rest of construction is still
            // reported to the handler.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(UnhandledExceptionHandler);

            // Created before InitializeComponent and the presenter so that any later step of
            // construction can log.
            _traceLogSource = new TraceSource("TraceLogSource", SourceLevels.All);
            InitializeComponent();
            
            // The presenter gets this window as its view, together with a new Cad2CadConfig and a
            // model service; the loaded model is requested from it further down, after the config
            // file check.
            _presenter = new MainWindowPresenter(this, new Cad2CadConfig(), new ModelServices.MainWindowModelService());

            // Starting edit state: only Edit is enabled, while Delete, Save, Cancel, the API group
            // and the tab control are disabled.
            EnableDisableEditControls(true, "Edit");
            EnableDisableEditControls(false, "Delete");
            EnableDisableEditControls(false, "Save");
            EnableDisableEditControls(false, "Cancel");
            EnableDisableEditControls(false, "ApiGroup");
            EnableDisableEditControls(false, "TabControl");

            // AssemblyInfo is disposable, so it is read inside a using block and released once the
            // four values are copied out.
            using (AssemblyInfo ainfo = new AssemblyInfo(System.Reflection.Assembly.GetExecutingAssembly()))
            {
                _executableName = ainfo.ExecutableName;
                _productName = ainfo.Product;
                _productVersion = ainfo.FileVersion;
                _appPath = ainfo.ExecutablePath;
            }

            // Whatever GetMpsFolder leaves in mpsFolder decides the next branch: a missing folder
            // skips the flag-file check and the interface poller entirely.
            GetMpsFolder();
            if (Directory.Exists(mpsFolder))
            {
                // QuasaLin is constructed over the same folder that just passed the existence
                // check.
                _quasaLin = new QuasaLin(mpsFolder);
                // The path QuasaLin reports for the zalveroDAT entry becomes the shared watcher
                // path used for the flag-file check.
                _watcherPath = _quasaLin.Disk((int)enumFlagFilePaths.zalveroDAT);

                // Called before the poller is created, so the flag files in that folder are
                // examined before this interface is reported as active.
                CheckForZalveroDown(_watcherPath, _zalveroFlagFile);

                _interfacePoller = new InterfacePoller(_quasaLin);
                _interfacePoller.InterfaceType = enInterfaceType.enitCad2Cad;
                _interfacePoller.InterfaceVersion = _productVersion;
                // The status is set to active at once, outside the timer, and the poller's type
                // and version are assigned before StartTimer is called.
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enISActive);
                _interfacePoller.StartTimer();
            }
            // Runs whether or not the folder exists, so the presenter may receive a null or
            // missing path.
            _presenter.SetExePath(mpsFolder);

            // Each context menu gets its own click handler; the four calls after the blank line do
            // the same for the assign-filter menus.
            _filtersMenu.ItemClicked +=new ToolStripItemClickedEventHandler(_filtersMenu_ItemClicked);
            _jurisdictionSelectAllMenu.ItemClicked += new ToolStripItemClickedEventHandler(_jurisdictionSelectAllMenu_ItemClicked);
            _reasonSelectAllMenu.ItemClicked += new ToolStripItemClickedEventHandler(_reasonSelectAllMenu_ItemClicked);
            _unitSelectAllMenu.ItemClicked += new ToolStripItemClickedEventHandler(_unitSelectAllMenu_ItemClicked);

            _assignFiltersMenu.ItemClicked += new ToolStripItemClickedEventHandler(_assignFiltersMenu_ItemClicked);
            _assignIDSelectAllMenu.ItemClicked += new ToolStripItemClickedEventHandler(_assignIDSelectAllMenu_ItemClicked);
            _assignCodeSelectAllMenu.ItemClicked += new ToolStripItemClickedEventHandler(_assignCodeSelectAllMenu_ItemClicked);
            _assignDutySelectAllMenu.ItemClicked += new ToolStripItemClickedEventHandler(_assignDutySelectAllMenu_ItemClicked);

            // Without a config file the model is never loaded and _cad2CadConfig stays null; an
            // error naming ConfigSettings.xml is traced and construction continues.
            if (CheckForConfigFile())
            {
                _cad2CadConfig = _presenter.LoadModel();
            }
            else
            {
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)QuaveVik.Zalvero.Cad2Cad.Server.Resources.Enums.TraceEventIDs.Error, "{0}:{1}  {2}:{3}  {4}:{5}",
                    "ClassName", "MainWindowView", "MethodName", "constructor", "Error", " couldn't load ConfigSettings.xml");
            }
            // The license check runs on both branches, after the attempt to load the model.
            CheckValidLicense();
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Runs after the constructor and before the window is first shown. It fills the API list,
        /// then either prepares auto start from this machine's config entry or disables both server
        /// buttons and, when a poller exists, reports an error status.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            //display cad2cad server machine name
            labelMachine.Text = System.Environment.MachineName;
            LoadAPIListBox();

            // check if config file said auto start
            if (CanAutoStart())
            {
                // Matches the entry whose Name equals this computer's name exactly, the same
                // machine name shown in labelMachine.
                Machine thisMachine = _cad2CadConfig.Items.Find(m => m.Name == Environment.MachineName);

                // The stored value is converted to bool, so both the auto-start flag and its check
                // box follow the config; the actual start waits for OnActivated.
                _isAutoStarting = Convert.ToBoolean(thisMachine.EnableAutoStart);
                checkBoxEnableAutoStart.Checked = _isAutoStarting;
                _currentlySelectedApiItemToEdit = thisMachine.Items[0];
                // EnableStart runs only on the auto-start path; the other path disables both
                // server buttons instead.
                EnableStart();
            }
            else
            {
                // With auto start not possible neither button can be used, and the poller, when
                // the constructor created one, is set to an error status.
                buttonStartServer.Enabled = false;
                buttonStopServer.Enabled = false;
                if (_interfacePoller != null)
                {
                    _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enISError);
                }
            }
        }

        /// <summary>
        /// Activated fires every time the window gains focus, so the work here is guarded by
        /// _isAutoStarting.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            // OnLoad sets this flag only when CanAutoStart is true; otherwise it keeps its default
            // false and this block is skipped.
            if (_isAutoStarting)
            {
                // Re-reads this machine's EnableAutoStart from the model, so the start also
                // requires the config value to be true at the moment of activation.
                if (Convert.ToBoolean(_cad2CadConfig.Items.Find(m => m.Name == Environment.MachineName).EnableAutoStart))
                {
                    // Only a successful StartServer calls ToggleStartStop and sets the poller to
                    // Disconnected; a false result leaves both unchanged.
                    if (StartServer())
                    {
                        ToggleStartStop(true);

                        if (_interfacePoller != null)
                        {
                            _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.Disconnected);
                        }
                    }
                }
                // Cleared whether or not the start succeeded, so a failed auto start is not
                // retried on later activations.
                _isAutoStarting = false;
            }
        }

        #endregion
    }
}
