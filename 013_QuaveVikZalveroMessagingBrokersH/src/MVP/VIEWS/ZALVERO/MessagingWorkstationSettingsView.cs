/*
 * A WinForms user control that shows and edits one messaging workstation's startup settings: which
 * roles it starts (mobile, LAN unit, message server, hub, hub to hub), its network and device
 * addresses, its server IDs and its per-module counts. The constructor builds the controls,
 * subscribes the control to the EventBoard and creates a presenter that gets this control as its
 * view. The public properties are the presenter's interface: setters push values into controls
 * through ExecuteSecure, and getters read the controls again on every call. The check box handlers
 * keep the roles consistent, so that Mobile excludes the other roles and Hub excludes Hub to Hub.
 * Saving runs only after an EventBoard login event has marked the user as logged in.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.PRESENTERS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON.Controls.MultiCombo;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;
using IMessagingWorkstationSettingsView = QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO.INTERFACES.IMessagingWorkstationSettingsView;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO
{
    /// <summary>
    /// Implements IEventBoardSubscriber so that AddSubscriber in the constructor routes posted
    /// events to EventBoard_EventPosted. The same instance is also passed to the presenter as its
    /// IMessagingWorkstationSettingsView.
    /// </summary>
    public class MessagingWorkstationSettingsView : UserControl, IMessagingWorkstationSettingsView, IEventBoardSubscriber
    {


        #region Private variables

        /// <summary>
        /// Null until SetupPresenter succeeds. Save and every DropDown handler call it without a
        /// null check, so they rely on construction having reached that step.
        /// </summary>
        private MessagingWorkstationSettingsPresenter _presenter;
        private EventBoard _eventBoard;
        private Utils _utils;
        private ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;

        /// <summary>
        /// Updated from TraceOnEventArgs in OnTraceOn.
        /// </summary>
        private bool _traceOn;

        /// <summary>
        /// Set to true just before the presenter saves and cleared only when the presenter reports
        /// success, so after a failed save IsDirty stays true.
        /// </summary>
        private bool _isDirty;
        /// <summary>
        /// While true, Save returns at once without calling the presenter. It is true during
        /// construction, stays true if InitializeView fails, and afterwards is set by each login
        /// event to the inverse of IsLoggedIn.
        /// </summary>
        private bool _suppressEvents;

        /// <summary>
        /// Read and written only through SetupOtherWorkstations. No check box is bound to it, so
        /// checkBoxSetupWksFromThis does not change it.
        /// </summary>
        private bool _setupOtherWorkstations;                                  // Is Wks set up from this one or another Wks.

        /// <summary>
        /// The key is a string, but the combo shows the entries ordered by WorkstationID, not by
        /// key.
        /// </summary>
        private SortedDictionary<string, WorkstationIDContainer> _workstation;
        /// <summary>
        /// These flags are only a cache: each getter overwrites its flag from the matching check
        /// box before returning it, so the control stays the source of truth.
        /// </summary>
        private bool _useDynamicIP;
        private bool _useDialUp;
        private bool _useLanIP;
        /// <summary>
        /// Each entry becomes a four-column combo row: IP address, subnet mask, name and type, each
        /// trimmed.
        /// </summary>
        private SortedDictionary<string, IPAddressContainer> _networkIP;
        private SortedDictionary<string, IPAddressContainer> _deviceIP;
        /// <summary>
        /// The key/value pairs become two-column Code/Description rows, listed in the dictionary's
        /// sorted key order.
        /// </summary>
        private SortedDictionary<string, string> _msgServerID;
        private bool _separateHubMsgServer;
        private SortedDictionary<string, string> _hubMsgServerID;
        private SortedDictionary<string, string> _machineID;
        private SortedDictionary<string, string> _unitID;
        private SortedDictionary<string, string> _deviceORI;
        private bool _startMsgServer;
        private bool _startZALVEROLanUnit;
        private bool _startZALVEROMobile;
        private bool _startHub2Hub;
        private bool _startSuperHub;
        private SortedDictionary<MsgWorkstationModuleTypes, int> _lanStartupSettings;
        /// <summary>
        /// Copied from _utils.QuasaLin.LapPakInstalled in the constructor, before InitializeView.
        /// When it is true, SetLaptopOptions hides two check boxes.
        /// </summary>
        private bool _isLaptop;

        /// <summary>
        /// The anchors make the whole text match. "0", "7" and "120" pass, while "07", "-1", " 5"
        /// and "1a" fail. Empty text never gets this far, because the handlers return first on
        /// blank input.
        /// </summary>
        private const string PATTERN_NUMBERS_NOLEADING_ZERO = @"^(0|[1-9][0-9]*)$";   // Allows no leading zero (e.g. '01234')

        /// <summary>
        /// Set only by OnLoginEvent. buttonSave_Click checks it to choose between saving and asking
        /// for a logon.
        /// </summary>
        private bool _isLoggedIn;
        /// <summary>
        /// Copied from the settings struct in the constructor. InitializeView uses it to decide
        /// whether checkBoxStartHub2Hub starts visible.
        /// </summary>
        private bool _isHub2HubLicensed;

        /// <summary>
        /// The *Selected fields hold the last value a setter received. Their getters replace it
        /// with the combo's first selected record item when one exists, and otherwise return the
        /// stored value, which may be null.
        /// </summary>
        private string _lanOrMobile = string.Empty;
        private string _description = string.Empty;
        private string _workstationSelected = string.Empty;
        private string _networkIPSelected = string.Empty;
        private string _deviceIPSelected = string.Empty;
        private string _msgServerIDSelected = string.Empty;
        private string _hubMsgServerIDSelected = string.Empty;
        private string _machineIDSelected = string.Empty;
        private string _unitIDSelected = string.Empty;
        private string _deviceORISelected = string.Empty;


        /// <summary>
        /// Backing fields for the module-count properties. Each getter refreshes its field from the
        /// trimmed text box text, so these fields never lead the controls.
        /// </summary>
        private string _rmsMods = string.Empty;
        private string _invMods = string.Empty;
        private string _stateMods = string.Empty;
        private string _xaMods = string.Empty;
        private string _mpsMods = string.Empty;
        private string _fmsMods = string.Empty;
        private string _emsMods = string.Empty;
        private string _mailMods = string.Empty;
        private string _mbDevMods = string.Empty;
        private string _invPath = string.Empty;

        /// <summary>
        /// Each field holds the combo's text as it was when the combo got focus. PopupListClosed
        /// puts this text back when the popup closes with nothing selected. RefreshView clears all
        /// of them after a successful save.
        /// </summary>
        private string _comboWksNetworkName = string.Empty;
        private string _comboUnitID = string.Empty;
        private string _comboDeviceORI = string.Empty;
        private string _comboNetworkIP = string.Empty;
        private string _comboMachineID = string.Empty;
        private string _comboMsgServerID = string.Empty;
        private string _comboDeviceIPAddress = string.Empty;
        private string _comboServerID = string.Empty;

        #endregion

        #region Designer variables

        /// <summary>
        /// Owns toolTip1, which InitializeComponent creates with this container. Dispose releases
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private SplitContainer splitContainerMain;
        private SplitContainer splitContainerBottom;
        private GroupBox groupBoxStart;
        private TextBox textBoxDescription;
        private MultiColumnComboBox multiColumnComboBoxWksNetworkName;
        private Label labelWorkstationNetworkName;
        private TextBox textBoxLocated;
        private Label labelLocatedOnLanMobile;
        private Label labelDescription;
        private CheckBox checkBoxStartHub2Hub;
        private CheckBox checkBoxStartHub;
        private CheckBox checkBoxStartMsgServer;
        private CheckBox checkBoxStartZALVEROLanUnit;
        private CheckBox checkBoxStartZALVEROMobile;
        private SplitContainer splitContainerMiddle;
        private Panel panelSettings1;
        private MultiColumnComboBox multiColumnComboBoxMsgServerID;
        private MultiColumnComboBox multiColumnComboBoxMachineID;
        private MultiColumnComboBox multiColumnComboBoxHubMessageServerID;
        private MultiColumnComboBox multiColumnComboBoxDeviceIPAddress;
        private Label labelHubMessageServerID;
        private Label labelDeviceIPAddress;
        private Label labelMsgServerID;
        private Label labelMachineID;
        private Label labelDeviceORI;
        private Label labelUnitID;
        private MultiColumnComboBox multiColumnComboBoxNetworkIPAddress;
        private MultiColumnComboBox multiColumnComboBoxDeviceORI;
        private MultiColumnComboBox multiColumnComboBoxUnitID;
        private Label labelNetworkIPAddress;
        private CheckBox checkBoxStartSeparateHubMessageServer;
        private CheckBox checkBoxDynamicIP;
        private CheckBox checkBoxLanIP;
        private FlowLayoutPanel flowLayoutPanelSettings2;
        private GroupBox groupBoxMobileStartUpSettings;
        private GroupBox groupBoxLanStartUpSettings;
        private TextBox textBoxXAMods;
        private TextBox textBoxStateMods;
        private TextBox textBoxINVMods;
        private Label labelXAMods;
        private Label labelStateMods;
        private Label labelINVMods;
        private TextBox textBoxRMSMods;
        private Label labelRMSMods;
        private TextBox textBoxMailMods;
        private TextBox textBoxEMSMods;
        private TextBox textBoxFMSMods;
        private Label labelMailMods;
        private Label labelEMSMods;
        private Label labelFMSMods;
        private TextBox textBoxMPSMods;
        private Label labelMPSMods;
        private CheckBox checkBoxStartEMS;
        private CheckBox checkBoxStartInvest;
        private CheckBox checkBoxStartRecords;
        private CheckBox checkBoxStartCivil;
        private CheckBox checkBoxStartFire;
        private CheckBox checkBoxStartAVL;
        private FlowLayoutPanel flowLayoutPanelSettings3;
        private Panel panelText2Speech;
        private Panel panelScanner;
        private CheckBox checkBoxSpeech2Text;
        private CheckBox checkBoxText2Speech;
        private GroupBox groupBoxText2Speech;
        private CheckBox checkBoxSate;
        private CheckBox checkBoxDispatchStatus;
        private CheckBox checkBoxOthersDispatchStatus;
        private CheckBox checkBoxMail;
        private CheckBox checkBoxCase;
        private CheckBox checkBoxMailNotification;
        private CheckBox checkBoxChat;
        private GroupBox groupBoxScanner;
        private Label labelComPort;
        private Label labelScannerType;
        private MultiColumnComboBox multiColumnComboBoxScannerType;
        private TextBox textBoxComPortSettings;
        private Label labelComPortSettings;
        private TextBox textBoxComPort;
        private Button buttonSave;
        private CheckBox checkBoxDialup;
        private CheckBox checkBoxSetupWksFromThis;
        private TextBox textBoxInvPath;
        private Label labelnvPath;
        private Label labelMobileDevMods;
        private TextBox textBoxMobileDevMods;
        private ToolTip toolTip1;

        #endregion

        #region Public properties

        /// <summary>
        /// The order matters: controls must exist before InitializeControls touches them, and
        /// _eventBoard, _utils, the settings struct and the laptop flag must all be set before
        /// InitializeView builds the presenter and applies the laptop options.
        /// </summary>
        public MessagingWorkstationSettingsView(Utils utils, EventBoard eventBoard, ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct)
        {
            // Creates every control and wires its handlers. InitializeControls then reorders and
            // disables some of them, which is why this call must come first.
            InitializeComponent();
            InitializeControls();

            // Makes Save a no-op until construction finishes. Any click before then does nothing.
            _suppressEvents = true;

            _eventBoard = eventBoard;
            // _eventBoard is also needed by SetupPresenter, both to build the service and to post
            // a trace event if building fails, so it is assigned before InitializeView runs.
            _eventBoard.AddSubscriber(this);

            // The presenter, the service and the laptop check all use _utils, so it must be set
            // before the next lines.
            _utils = utils;

            _zalveroInterfaceSettingsStruct = zalveroInterfaceSettingsStruct;
            // SetLaptopOptions, called from InitializeView, reads this value, so it is captured
            // here first.
            _isLaptop = _utils.QuasaLin.LapPakInstalled; // Different commands used for Lap Pak and Virtual ZALVERO
            _isHub2HubLicensed = zalveroInterfaceSettingsStruct.LicensedForHub2Hub;
                       
            // InitializeView fails only if the presenter cannot be created. The constructor then
            // returns with _suppressEvents still true, so Save stays inert until a login event
            // changes it.
            if (!InitializeView())
            { return; }

            // Enables Save. A later login event overrides this with the inverse of the login
            // state.
            _suppressEvents = false;
        }

        /// <summary>
        /// Runs the action on the thread that created the controls. From another thread,
        /// BeginInvoke queues it and returns without waiting, so a getter called right after a
        /// setter on that thread can still see the old control state. The lambdas read fields such
        /// as _workstationSelected when they run, not when they are queued.
        /// </summary>
        private void ExecuteSecure(Action a)
        {
            if (InvokeRequired)
            {
                BeginInvoke(a);
                return;
            }

            // else we are on the same thread we created these controls on...
            a();
        }

        /// <summary>
        /// True only between the start of Save and a successful presenter save. It remains true
        /// after a failed save.
        /// </summary>
        public bool IsDirty
        {
            get { return _isDirty; }
        }

        /// <summary>
        /// Stores the flag only; nothing in this view reads it.
        /// </summary>
        public bool SetupOtherWorkstations
        {
            get
            {
                return _setupOtherWorkstations;
            }
            set
            {
                _setupOtherWorkstations = value;
            }
        }

        /// <summary>
        /// The setter clears the combo's loaded rows and then adds one three-column row per entry,
        /// ordered by WorkstationID. Unlike the other list setters it has no null check, so the
        /// value must not be null. It does not clear the combo's Items, which PopupListClosed
        /// fills.
        /// </summary>
        public SortedDictionary<string, WorkstationIDContainer> Workstation
        {
            get { return _workstation; }
            set
            {
                _workstation = value;
                // Clearing first keeps the list from collecting stale rows across repeated
                // assignments.
                ExecuteSecure(() => multiColumnComboBoxWksNetworkName.LoadedRecordItems.Clear());

                // Each row is marshalled separately. Because line is declared inside the loop,
                // every queued lambda captures its own array, not the last one.
                foreach (var item in _workstation.Values.OrderBy(i => i.WorkstationID))
                {
                    // Every field is trimmed, so a null WorkstationID, Type or IPAddress would
                    // throw here.
                    var line = new string[3] { item.WorkstationID.Trim(), item.Type.Trim(), item.IPAddress.Trim() };
                    ExecuteSecure( () => multiColumnComboBoxWksNetworkName.LoadedRecordItems.Add(line) );
                }
            }
        }

        /// <summary>
        /// Returns the first column of the combo's first selected record, which for this combo is
        /// the workstation ID. If nothing is selected, it returns the last value assigned, or the
        /// initial empty string.
        /// </summary>
        public string WorkstationSelected
        {
            get
            {
                // SelectedRecordItems is checked for null and for emptiness before indexing, so an
                // empty selection falls back to the cached value instead of throwing.
                if (multiColumnComboBoxWksNetworkName.SelectedRecordItems != null &&
                    multiColumnComboBoxWksNetworkName.SelectedRecordItems.Count() > 0)
                {
                    _workstationSelected = multiColumnComboBoxWksNetworkName.SelectedRecordItems[0];
                }
                return _workstationSelected;
            }
            set
            {
                // The cache is updated even for null. A null assignment leaves the combo
                // untouched, but the getter then returns null while nothing is selected.
                _workstationSelected = value;

                if (_workstationSelected != null)
                {
                    // The text is cleared before SelectedText is set, so the combo ends up showing
                    // exactly the new value instead of the value spliced into text that was
                    // already there.
                    ExecuteSecure(() => multiColumnComboBoxWksNetworkName.Text = string.Empty);
                    ExecuteSecure(() => multiColumnComboBoxWksNetworkName.SelectedText = _workstationSelected);
                }
            }

        }

        /// <summary>
        /// The getter trims, so leading or trailing spaces the user typed are never passed on. The
        /// setter writes the value exactly as given and skips null.
        /// </summary>
        public string Description
        {
            get
            {
                _description = textBoxDescription.Text.Trim();
                return _description;
            }
            set
            {
                _description = value;
                if (_description != null)
                {
                    ExecuteSecure(() => textBoxDescription.Text = _description);
                }
            }
        }

        /// <summary>
        /// Holds the path shown only when the INV module count is a positive number; see
        /// textBoxINVMods_TextChanged. The getter returns the trimmed text even while the box is
        /// hidden.
        /// </summary>
        public string InvPath
        {
            get
            {
                _invPath = textBoxInvPath.Text.Trim();
                return _invPath;
            }
            set
            {
                _invPath = value;
                if (_invPath != null)
                {
                    ExecuteSecure(() => textBoxInvPath.Text = _invPath);
                }
            }
        }

        /// <summary>
        /// textBoxLocated takes one upper-case character, and its TextChanged handler accepts only
        /// "L" or "M". Setting any other non-empty value is therefore cleared at once and shows a
        /// tooltip.
        /// </summary>
        public string LanOrMobile
        {
            get
            {
                _lanOrMobile = textBoxLocated.Text.Trim();
                return _lanOrMobile;
            }
            set
            {
                _lanOrMobile = value;
                if (_lanOrMobile != null)
                {
                    ExecuteSecure(() => textBoxLocated.Text = _lanOrMobile);
                }
            }
        }

        /// <summary>
        /// Setting Checked fires checkBoxZALVEROMobile_CheckedChanged. Assigning true clears and
        /// hides the LAN, server and hub check boxes.
        /// </summary>
        public bool StartZALVEROMobile
        {
            get
            {
                _startZALVEROMobile = checkBoxStartZALVEROMobile.Checked;
                return _startZALVEROMobile;
            }
            set
            {
                _startZALVEROMobile = value;
                ExecuteSecure(() => checkBoxStartZALVEROMobile.Checked = _startZALVEROMobile);
            }
        }

        /// <summary>
        /// Setting Checked fires checkBoxZALVEROLanUnit_CheckedChanged, which shows or hides the
        /// unit, ORI and machine pickers and recomputes whether Mobile is enabled.
        /// </summary>
        public bool StartZALVEROLanUnit
        {
            get
            {
                _startZALVEROLanUnit = checkBoxStartZALVEROLanUnit.Checked;
                return _startZALVEROLanUnit;
            }
            set
            {
                _startZALVEROLanUnit = value;
                ExecuteSecure(() => checkBoxStartZALVEROLanUnit.Checked = _startZALVEROLanUnit);
            }
        }

        /// <summary>
        /// Bound to checkBoxStartMsgServer. Its handler shows the LAN startup group only while this
        /// box is checked.
        /// </summary>
        public bool StartMsgServer
        {
            get
            {
                _startMsgServer = checkBoxStartMsgServer.Checked;
                return _startMsgServer;
            }
            set
            {
                _startMsgServer = value;
                ExecuteSecure(() => checkBoxStartMsgServer.Checked = _startMsgServer);
            }
        }

        /// <summary>
        /// Reads and writes checkBoxStartHub, whose handler clears checkBoxStartHub2Hub when both
        /// would be checked.
        /// </summary>
        public bool StartHub
        {
            get
            {
                _startHub2Hub = checkBoxStartHub.Checked;
                return _startHub2Hub;
            }
            set
            {
                _startHub2Hub = value;
                ExecuteSecure(() => checkBoxStartHub.Checked = _startHub2Hub);
            }
        }

        /// <summary>
        /// Reads and writes checkBoxStartHub2Hub, the box captioned "Start Hub to Hub?". Its
        /// handler clears checkBoxStartHub when both would be checked.
        /// </summary>
        public bool StartSuperHub
        {
            get
            {
                _startSuperHub = checkBoxStartHub2Hub.Checked;
                return _startSuperHub;
            }
            set
            {
                _startSuperHub = value;
                ExecuteSecure(() => checkBoxStartHub2Hub.Checked = _startSuperHub);
            }
        }

        /// <summary>
        /// Setting Checked fires checkBoxDynamicIP_CheckedChanged. True hides the network and
        /// device IP pickers.
        /// </summary>
        public bool UseDynamicIP
        {
            get
            {
                _useDynamicIP = checkBoxDynamicIP.Checked;
                return _useDynamicIP; ;
            }
            set
            {
                _useDynamicIP = value;
                ExecuteSecure(() => checkBoxDynamicIP.Checked = _useDynamicIP);
            }
        }

        /// <summary>
        /// Only the check box's Checked state is tied to this property; its visibility is driven
        /// separately by the mobile and dynamic IP handlers.
        /// </summary>
        public bool UseDialUp
        {
            get
            {
                _useDialUp = checkBoxDialup.Checked;
                return _useDialUp;
            }
            set
            {
                _useDialUp = value;
                ExecuteSecure(() => checkBoxDialup.Checked = _useDialUp);
            }
        }

        /// <summary>
        /// checkBoxLanIP is disabled in InitializeControls, so the user cannot change it; only this
        /// setter can.
        /// </summary>
        public bool UseLanIP
        {
            get
            {
                _useLanIP = checkBoxLanIP.Checked;
                return _useLanIP; ;
            }
            set
            {
                _useLanIP = value;
                ExecuteSecure(() => checkBoxLanIP.Checked = _useLanIP);
            }
        }

        /// <summary>
        /// Setting this only stores the dictionary. The combo is filled from it only in
        /// CreateMachineIDList, which runs during InitializeView, and no DropDown handler reloads
        /// it.
        /// </summary>
        public SortedDictionary<string, string> MachineID
        {
            get { return _machineID; }
            set
            {
                _machineID = value;
            }
        }

        /// <summary>
        /// Same pattern as WorkstationSelected: the first selected record's first column if a
        /// record is selected, otherwise the last assigned value.
        /// </summary>
        public string MachineIDSelected
        {
            get
            {
                if (multiColumnComboBoxMachineID.SelectedRecordItems != null &&
                    multiColumnComboBoxMachineID.SelectedRecordItems.Count() > 0)
                {
                    _machineIDSelected = multiColumnComboBoxMachineID.SelectedRecordItems[0];
                }
                return _machineIDSelected;
            }

            set
            {
                _machineIDSelected = value;

                if (_machineIDSelected != null)
                {
                    ExecuteSecure(() => multiColumnComboBoxMachineID.Text = string.Empty);
                    ExecuteSecure(() => multiColumnComboBoxMachineID.SelectedText = _machineIDSelected);
                }
            }
        }

        /// <summary>
        /// Like MachineID, this only stores the dictionary. CreateUnitIDList copies it into the
        /// combo during InitializeView.
        /// </summary>
        public SortedDictionary<string, string> UnitID
        {
            get { return _unitID; }
            set
            {
                _unitID = value;
            }
        }

        /// <summary>
        /// Same pattern as WorkstationSelected, for the unit combo, which is visible only while LAN
        /// is checked.
        /// </summary>
        public string UnitIDSelected
        {
            get
            {
                if (multiColumnComboBoxUnitID.SelectedRecordItems != null &&
                    multiColumnComboBoxUnitID.SelectedRecordItems.Count() > 0)
                {
                    _unitIDSelected = multiColumnComboBoxUnitID.SelectedRecordItems[0];
                }
                return _unitIDSelected;
            }

            set
            {
                _unitIDSelected = value;

                if (_unitIDSelected != null)
                {
                    ExecuteSecure(() => multiColumnComboBoxUnitID.Text = string.Empty);
                    ExecuteSecure(() => multiColumnComboBoxUnitID.SelectedText = _unitIDSelected);
                }
            }
        }

        /// <summary>
        /// Only stored. CreateDeviceORIList, run during InitializeView, is the only place it
        /// reaches the combo.
        /// </summary>
        public SortedDictionary<string, string> DeviceORI
        {
            get { return _deviceORI; }
            set
            {
                _deviceORI = value;
            }
        }

        /// <summary>
        /// Same pattern as WorkstationSelected, for the Device ORI combo.
        /// </summary>
        public string DeviceORISelected
        {
            get
            {
                if (multiColumnComboBoxDeviceORI.SelectedRecordItems != null &&
                    multiColumnComboBoxDeviceORI.SelectedRecordItems.Count() > 0)
                {
                    _deviceORISelected = multiColumnComboBoxDeviceORI.SelectedRecordItems[0];
                }
                return _deviceORISelected;
            }

            set
            {
                _deviceORISelected = value;

                if (_deviceORISelected != null)
                {
                    ExecuteSecure(() => multiColumnComboBoxDeviceORI.Text = string.Empty);
                    ExecuteSecure(() => multiColumnComboBoxDeviceORI.SelectedText = _deviceORISelected);
                }
            }
        }

        /// <summary>
        /// Unlike MachineID, this setter refills the combo at once: it clears the loaded rows and
        /// adds a Code/Description row per entry in sorted key order. A null or empty dictionary
        /// leaves the list empty.
        /// </summary>
        public SortedDictionary<string, string> MsgServerID
        {
            get { return _msgServerID; }
            set
            {
                _msgServerID = value;
                ExecuteSecure(() => multiColumnComboBoxMsgServerID.LoadedRecordItems.Clear());
                // The property getter returns the field just assigned, so this checks the new
                // value.
                if (MsgServerID != null && MsgServerID.Count > 0)
                {
                    foreach (var item in MsgServerID)
                    {
                        var line = new string[2] { item.Key, item.Value };
                        ExecuteSecure( () => multiColumnComboBoxMsgServerID.LoadedRecordItems.Add(line));
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as WorkstationSelected. Typed text is upper-cased by
        /// multiColumnComboBoxMsgServerID_KeyPress, but values set here are shown as given.
        /// </summary>
        public string MsgServerIDSelected
        {
            get
            {
                if (multiColumnComboBoxMsgServerID.SelectedRecordItems != null &&
                    multiColumnComboBoxMsgServerID.SelectedRecordItems.Count() > 0)
                {
                    _msgServerIDSelected = multiColumnComboBoxMsgServerID.SelectedRecordItems[0];
                }
                return _msgServerIDSelected;
            }

            set
            {
                _msgServerIDSelected = value;

                if (_msgServerIDSelected != null)
                {
                    ExecuteSecure(() => multiColumnComboBoxMsgServerID.Text = string.Empty);
                    ExecuteSecure(() => multiColumnComboBoxMsgServerID.SelectedText = _msgServerIDSelected);
                }
            }
        }

        /// <summary>
        /// Refills the network IP combo with four-column rows, clearing it first. Null or empty
        /// input leaves it empty. The presenter's LoadNetworkIPList is triggered from the combo's
        /// DropDown event.
        /// </summary>
        public SortedDictionary<string, IPAddressContainer> NetworkIP
        {
            get { return _networkIP; }
            set
            {
                _networkIP = value;
                ExecuteSecure(() => multiColumnComboBoxNetworkIPAddress.LoadedRecordItems.Clear());
                if (_networkIP != null && _networkIP.Count > 0)
                {
                    foreach (var item in _networkIP)
                    {
                        // Each IPAddressContainer field is trimmed, so none of the four may be
                        // null.
                        var line = new string[4] { item.Value.IPAddress.Trim(), item.Value.IPSubnetMask.Trim(), item.Value.Name.Trim(), item.Value.Type.Trim() };
                        ExecuteSecure( () => multiColumnComboBoxNetworkIPAddress.LoadedRecordItems.Add(line));
                    }
                }

            }
        }

        /// <summary>
        /// Same pattern as WorkstationSelected. The first column is the IP address.
        /// </summary>
        public string NetworkIPSelected
        {
            get
            {
                if (multiColumnComboBoxNetworkIPAddress.SelectedRecordItems != null &&
                    multiColumnComboBoxNetworkIPAddress.SelectedRecordItems.Count() > 0)
                {
                    _networkIPSelected = multiColumnComboBoxNetworkIPAddress.SelectedRecordItems[0];
                }
                return _networkIPSelected;
            }

            set
            {
                _networkIPSelected = value;

                if (_networkIPSelected != null)
                {
                    ExecuteSecure(() => multiColumnComboBoxNetworkIPAddress.Text = string.Empty);
                    ExecuteSecure(() => multiColumnComboBoxNetworkIPAddress.SelectedText = _networkIPSelected);
                }
            }
        }

        /// <summary>
        /// Works like NetworkIP but fills the device IP combo.
        /// </summary>
        public SortedDictionary<string, IPAddressContainer> DeviceIP
        {
            get { return _deviceIP; }
            set
            {
                _deviceIP = value;
                ExecuteSecure(() => multiColumnComboBoxDeviceIPAddress.LoadedRecordItems.Clear());
                if (_deviceIP != null && _deviceIP.Count > 0)
                {
                    foreach (var item in _deviceIP)
                    {
                        var line = new string[4] { item.Value.IPAddress.Trim(), item.Value.IPSubnetMask.Trim(), item.Value.Name.Trim(), item.Value.Type.Trim() };
                        ExecuteSecure( () => multiColumnComboBoxDeviceIPAddress.LoadedRecordItems.Add(line));
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as WorkstationSelected for the device IP combo.
        /// </summary>
        public string DeviceIPSelected
        {
            get
            {
                if (multiColumnComboBoxDeviceIPAddress.SelectedRecordItems != null &&
                    multiColumnComboBoxDeviceIPAddress.SelectedRecordItems.Count() > 0)
                {
                    _deviceIPSelected = multiColumnComboBoxDeviceIPAddress.SelectedRecordItems[0];
                }
                return _deviceIPSelected;
            }

            set
            {
                _deviceIPSelected = value;

                if (_deviceIPSelected != null)
                {
                    ExecuteSecure(() => multiColumnComboBoxDeviceIPAddress.Text = string.Empty);
                    ExecuteSecure(() => multiColumnComboBoxDeviceIPAddress.SelectedText = _deviceIPSelected);
                }
            }
        }

        /// <summary>
        /// Setting Checked fires both the CheckedChanged and CheckStateChanged handlers. Each shows
        /// the hub message server combo only while the box is checked.
        /// </summary>
        public bool SeparateHubMsgServer
        {
            get
            {
                _separateHubMsgServer = checkBoxStartSeparateHubMessageServer.Checked;
                return _separateHubMsgServer;
            }
            set
            {
                _separateHubMsgServer = value;
                ExecuteSecure(() => checkBoxStartSeparateHubMessageServer.Checked = _separateHubMsgServer);
            }
        }

        /// <summary>
        /// Refills the hub message server combo with Code/Description rows in key order. Null or
        /// empty input leaves it empty.
        /// </summary>
        public SortedDictionary<string, string> HubMsgServerID
        {
            get { return _hubMsgServerID; }
            set
            {
                _hubMsgServerID = value;
                ExecuteSecure(() => multiColumnComboBoxHubMessageServerID.LoadedRecordItems.Clear());
                if (_hubMsgServerID != null && _hubMsgServerID.Count > 0)
                {
                    foreach (var item in _hubMsgServerID)
                    {
                        var line = new string[2] { item.Key, item.Value };
                        ExecuteSecure( () => multiColumnComboBoxHubMessageServerID.LoadedRecordItems.Add(line));
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as WorkstationSelected for the hub message server combo.
        /// </summary>
        public string HubMsgServerIDSelected
        {
            get
            {
                if (multiColumnComboBoxHubMessageServerID.SelectedRecordItems != null &&
                    multiColumnComboBoxHubMessageServerID.SelectedRecordItems.Count() > 0)
                {
                    _hubMsgServerIDSelected = multiColumnComboBoxHubMessageServerID.SelectedRecordItems[0];
                }
                return _hubMsgServerIDSelected;
            }

            set
            {
                _hubMsgServerIDSelected = value;

                if (_hubMsgServerIDSelected != null)
                {
                    ExecuteSecure(() => multiColumnComboBoxHubMessageServerID.Text = string.Empty);
                    ExecuteSecure(() => multiColumnComboBoxHubMessageServerID.SelectedText = _hubMsgServerIDSelected);
                }
            }
        }

        /// <summary>
        /// Writing Text fires textBoxRMSMods_TextChanged, so an assigned value must also pass the
        /// number pattern. For example, "05" is cleared to empty and a tooltip appears.
        /// </summary>
        public string RmsMods
        {
            get
            {
                _rmsMods = textBoxRMSMods.Text.Trim();
                return _rmsMods;
            }
            set
            {
                _rmsMods = value;
                if (_rmsMods != null)
                {
                    ExecuteSecure(() => textBoxRMSMods.Text = _rmsMods);
                }
            }
        }

        /// <summary>
        /// Validated on TextChanged by textBoxMatch, like RmsMods.
        /// </summary>
        public string FmsMods
        {
            get
            {
                _fmsMods = textBoxFMSMods.Text.Trim();
                return _fmsMods;
            }
            set
            {
                _fmsMods = value;
                if (_fmsMods != null)
                {
                    ExecuteSecure(() => textBoxFMSMods.Text = _fmsMods);
                }

            }
        }

        /// <summary>
        /// Validated on TextChanged by textBoxMatch, like RmsMods.
        /// </summary>
        public string EmsMods
        {
            get
            {
                _emsMods = textBoxEMSMods.Text.Trim();
                return _emsMods;
            }
            set
            {
                _emsMods = value;
                if (_emsMods != null)
                {
                    ExecuteSecure(() => textBoxEMSMods.Text = _emsMods);
                }
            }
        }

        /// <summary>
        /// Writing Text runs textBoxINVMods_TextChanged. A positive count such as "2" also shows
        /// the INV path label and box. An invalid value such as "02" is cleared and a message box
        /// appears.
        /// </summary>
        public string InvMods
        {
            get
            {
                _invMods = textBoxINVMods.Text.Trim();
                return _invMods;
            }
            set
            {
                _invMods = value;
                if (_invMods != null)
                {
                    ExecuteSecure(() => textBoxINVMods.Text = _invMods);
                }

            }
        }

        /// <summary>
        /// Validated on TextChanged by textBoxMatch, like RmsMods.
        /// </summary>
        public string StateMods
        {
            get
            {
                _stateMods = textBoxStateMods.Text.Trim();
                return _stateMods;
            }
            set
            {
                _stateMods = value;
                if (_stateMods != null)
                {
                    ExecuteSecure(() => textBoxStateMods.Text = _stateMods);
                }
            }
        }

        /// <summary>
        /// Validated on TextChanged by textBoxMatch, like RmsMods.
        /// </summary>
        public string XaMods
        {
            get
            {
                _xaMods = textBoxXAMods.Text.Trim();
                return _xaMods;
            }
            set
            {
                _xaMods = value;
                if (_xaMods != null)
                {
                    ExecuteSecure(() => textBoxXAMods.Text = _xaMods);
                }
            }
        }

        /// <summary>
        /// Validated on TextChanged by textBoxMatch, like RmsMods.
        /// </summary>
        public string MpsMods
        {
            get
            {
                _mpsMods = textBoxMPSMods.Text.Trim();
                return _mpsMods;
            }
            set
            {
                _mpsMods = value;
                if (_mpsMods != null)
                {
                    ExecuteSecure(() => textBoxMPSMods.Text = _mpsMods);
                }

            }
        }

        /// <summary>
        /// Validated on TextChanged by textBoxMatch, like RmsMods.
        /// </summary>
        public string MailMods
        {
            get
            {
                _mailMods = textBoxMailMods.Text.Trim();
                return _mailMods;
            }
            set
            {
                _mailMods = value;
                if (_mailMods != null)
                {
                    ExecuteSecure(() => textBoxMailMods.Text = _mailMods);
                }
            }
        }

        /// <summary>
        /// Backed by textBoxMobileDevMods, which is validated by textBoxMatch like the module
        /// counts.
        /// </summary>
        public string MbDevMods
        {
            get
            {
                _mbDevMods = textBoxMobileDevMods.Text.Trim();
                return _mbDevMods;
            }
            set
            {
                _mbDevMods = value;
                if (_mbDevMods != null)
                {
                    ExecuteSecure(() => textBoxMobileDevMods.Text = _mbDevMods);
                }
            }
        }

        #endregion //Public properties

        

        #region Private methods

        /// <summary>
        /// The presenter is created before the combos are configured, so each Create*List call
        /// rebuilds its combo from whatever dictionaries the presenter's Initialize has stored by
        /// then. Every SetupMultiCombo method returns true, so only SetupPresenter can make this
        /// return false, and the first false stops the sequence.
        /// </summary>
        private bool InitializeView()
        {
            // Licensing is applied once here. checkBoxStartHub2Hub starts hidden in
            // InitializeComponent.
            checkBoxStartHub2Hub.Visible = _isHub2HubLicensed;

            // Hides the laptop-only check boxes before the presenter starts working with the view.
            SetLaptopOptions();

            if (!SetupPresenter())
            { return false; }
            if(!SetupMultiCombo1())
            { return false; }
            if (!SetupMultiCombo2())
            { return false; }
            if (!SetupMultiCombo3())
            { return false; }
            if (!SetupMultiCombo4())
            { return false; }
            if (!SetupMultiCombo5())
            { return false; }
            if (!SetupMultiCombo6())
            { return false; }
            if (!SetupMultiCombo7())
            { return false; }
            if (!SetupMultiCombo8())
            { return false; }
            if (!SetupMultiCombo9())
            { return false; }

            return true;
        }

        /// <summary>
        /// Called after a successful save. It re-applies the laptop options and forgets the combo
        /// texts captured on Enter, so a popup closed with no selection afterwards shows empty text
        /// instead of a pre-save value. It always returns true.
        /// </summary>
        private bool RefreshView()
        {
            //Recheck laptop
            SetLaptopOptions();

            _comboWksNetworkName = string.Empty;
            _comboUnitID = string.Empty;
            _comboDeviceORI = string.Empty;
            _comboNetworkIP = string.Empty;
            _comboMachineID = string.Empty;
            _comboMsgServerID = string.Empty;
            _comboDeviceIPAddress = string.Empty;
            _comboServerID = string.Empty;
            return true;
        }

        /// <summary>
        /// Must run after InitializeComponent because it works with the created controls.
        /// </summary>
        private void InitializeControls()
        {
            //changing order of controls to suit resource entries
            flowLayoutPanelSettings2.Controls.SetChildIndex(groupBoxLanStartUpSettings, flowLayoutPanelSettings2.Controls.GetChildIndex(groupBoxMobileStartUpSettings) + 1 );
            // GetChildIndex plus one puts the first control directly after the second in its flow
            // panel. Here that places the LAN group after the mobile group and the scanner panel
            // after the text-to-speech panel.
            flowLayoutPanelSettings3.Controls.SetChildIndex(panelScanner, flowLayoutPanelSettings3.Controls.GetChildIndex(panelText2Speech) + 1);
            
            //intitial values set here
            groupBoxScanner.Enabled = false;
            // No handler in this class sets Enabled on these controls again; the handlers only
            // change Visible. These controls therefore stay disabled even when they are shown.
            panelText2Speech.Enabled = false;
            groupBoxMobileStartUpSettings.Enabled = false;
            checkBoxLanIP.Enabled = false;
            checkBoxDialup.Enabled = false;
        }

        /// <summary>
        /// Only hides the two check boxes and never shows them again. Calling it again from
        /// RefreshView therefore changes nothing on a non-laptop workstation.
        /// </summary>
        private void SetLaptopOptions()
        {
            if (_isLaptop)
            {
                checkBoxSetupWksFromThis.Visible = false;
                checkBoxStartSeparateHubMessageServer.Visible = false;
            }
        }

        /// <summary>
        /// Builds the presenter from this view, a new model and a service that shares _utils,
        /// _eventBoard and the settings struct, then calls Initialize. Any exception from either
        /// step is posted to the EventBoard as an Error trace and turns into false.
        /// </summary>
        bool SetupPresenter()
        {
            bool result = true;
            try
            {
                _presenter = new MessagingWorkstationSettingsPresenter(this, new MessagingWorkstationSettingsModel(), new MessagingWorkstationSettingsService(_utils, _eventBoard, _zalveroInterfaceSettingsStruct), _utils, _eventBoard);
                _presenter.Initialize();
            }
            catch (Exception exception)
            {
                // Guards the trace post. The constructor assigns _eventBoard before this runs.
                if (_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("MessagingWorkstationSettingsView", "SetupPresenter - Exception", exception.ToString(), System.Diagnostics.TraceLevel.Error));
                }
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Configures the workstation picker as a single-select list titled "Workstation Network
        /// Name" with three columns. The designer's MuliSelect and DisplaySelectAll values are
        /// overridden to false here.
        /// </summary>
        bool SetupMultiCombo1()
        {
            bool result = true;

            multiColumnComboBoxWksNetworkName.ListTitle = @"Workstation Network Name";
            // AddRange appends to the header and width lists loaded from resources in
            // InitializeComponent.
            multiColumnComboBoxWksNetworkName.ColumnHeaders.AddRange(new string[3] { "Workstation ID", "Type", "IP Address" });
            multiColumnComboBoxWksNetworkName.ColumnWidths.AddRange(new int[3] { 200, 100, 200 });

            multiColumnComboBoxWksNetworkName.DisplayContinue = true;
            multiColumnComboBoxWksNetworkName.DisplaySelectAll = false;
            multiColumnComboBoxWksNetworkName.MuliSelect = false;

            CreateWorkstationList();

            return result;
        }
        /// <summary>
        /// Clears both the typed Items, which PopupListClosed adds to, and the loaded rows, then
        /// rebuilds rows from Workstation ordered by WorkstationID. A null or empty dictionary
        /// leaves the combo empty.
        /// </summary>
        void CreateWorkstationList()
        {
            multiColumnComboBoxWksNetworkName.Items.Clear();
            multiColumnComboBoxWksNetworkName.LoadedRecordItems.Clear();
            if (Workstation != null && Workstation.Count > 0)
            {
                foreach (var item in Workstation.Values.OrderBy(i => i.WorkstationID))
                {
                    var line = new string[3] { item.WorkstationID.Trim(), item.Type.Trim(), item.IPAddress.Trim() };
                    multiColumnComboBoxWksNetworkName.LoadedRecordItems.Add(line);
                }
            }
        }

        /// <summary>
        /// Configures the Unit ID picker as single-select with Code/Description columns of 150 and
        /// 200 pixels, then fills it.
        /// </summary>
        bool SetupMultiCombo2()
        {
            bool result = true;

            multiColumnComboBoxUnitID.ListTitle = @"Units";
            multiColumnComboBoxUnitID.ColumnHeaders.AddRange(new string[2] { "Code", "Description" });
            multiColumnComboBoxUnitID.ColumnWidths.AddRange(new int[2] { 150, 200 });

            multiColumnComboBoxUnitID.DisplayContinue = true;
            multiColumnComboBoxUnitID.DisplaySelectAll = false;
            multiColumnComboBoxUnitID.MuliSelect = false;

            CreateUnitIDList();

            return result;
        }

        /// <summary>
        /// Fills the unit combo from the UnitID dictionary in sorted key order. This runs only
        /// during InitializeView.
        /// </summary>
        void CreateUnitIDList()
        {
            multiColumnComboBoxUnitID.Items.Clear();
            multiColumnComboBoxUnitID.LoadedRecordItems.Clear();
            if (UnitID != null && UnitID.Count > 0)
            {
                foreach (var item in UnitID)
                {
                    var line = new string[2] { item.Key, item.Value };
                    multiColumnComboBoxUnitID.LoadedRecordItems.Add(line);
                }
            }
        }

        /// <summary>
        /// Configures the Machine ID picker as single-select with Code/Description columns, then
        /// fills it.
        /// </summary>
        bool SetupMultiCombo3()
        {
            bool result = true;
            multiColumnComboBoxMachineID.ListTitle = @"Machine";
            multiColumnComboBoxMachineID.ColumnHeaders.AddRange(new string[2] { "Code", "Description" });
            multiColumnComboBoxMachineID.ColumnWidths.AddRange(new int[2] { 150, 200 });

            multiColumnComboBoxMachineID.DisplayContinue = true;
            multiColumnComboBoxMachineID.DisplaySelectAll = false;
            multiColumnComboBoxMachineID.MuliSelect = false;

            CreateMachineIDList();
            return result;
        }

        /// <summary>
        /// Fills the machine combo from MachineID, one Key/Value row per entry.
        /// </summary>
        void CreateMachineIDList()
        {
            multiColumnComboBoxMachineID.Items.Clear();
            multiColumnComboBoxMachineID.LoadedRecordItems.Clear();
            if (MachineID != null && MachineID.Count > 0)
            {
                foreach (var item in MachineID)
                {
                    var line = new string[2] { item.Key, item.Value };
                    multiColumnComboBoxMachineID.LoadedRecordItems.Add(line);
                }
            }
        }


        /// <summary>
        /// Configures the Device ORI picker as single-select with Code/Description columns, then
        /// fills it.
        /// </summary>
        bool SetupMultiCombo4()
        {
            bool result = true;

            multiColumnComboBoxDeviceORI.ListTitle = @"Device ORI";
            multiColumnComboBoxDeviceORI.ColumnHeaders.AddRange(new string[2] { "Code", "Description" });
            multiColumnComboBoxDeviceORI.ColumnWidths.AddRange(new int[2] { 150, 200 });

            multiColumnComboBoxDeviceORI.DisplayContinue = true;
            multiColumnComboBoxDeviceORI.DisplaySelectAll = false;
            multiColumnComboBoxDeviceORI.MuliSelect = false;

            CreateDeviceORIList();

            return result;
        }

        /// <summary>
        /// Fills the ORI combo from DeviceORI. As with UnitID and MachineID, no DropDown handler
        /// refreshes this list later.
        /// </summary>
        void CreateDeviceORIList()
        {
            multiColumnComboBoxDeviceORI.Items.Clear();
            multiColumnComboBoxDeviceORI.LoadedRecordItems.Clear();

            if (DeviceORI != null && DeviceORI.Count > 0)
            {
                foreach (var item in DeviceORI)
                {
                    var line = new string[2] {item.Key, item.Value} ;
                    multiColumnComboBoxDeviceORI.LoadedRecordItems.Add( line );
                }
            }
        }

        /// <summary>
        /// Configures the message server picker. Its list is also refreshed by the presenter
        /// whenever the combo drops down.
        /// </summary>
        bool SetupMultiCombo5()
        {
            bool result = true;

            multiColumnComboBoxMsgServerID.ListTitle = @"Connect to Messaging Server ID";
            multiColumnComboBoxMsgServerID.ColumnHeaders.AddRange(new string[2] {"Code", "Description"});
            multiColumnComboBoxMsgServerID.ColumnWidths.AddRange(new int[2] {150,200});
            multiColumnComboBoxMsgServerID.DisplayContinue = true;
            multiColumnComboBoxMsgServerID.DisplaySelectAll = false;
            multiColumnComboBoxMsgServerID.MuliSelect = false;

            CreateMsgServerIDList();

            return result;
        }

        /// <summary>
        /// Rebuilds the message server combo from MsgServerID, the same rows its setter adds.
        /// </summary>
        void CreateMsgServerIDList()
        {
            multiColumnComboBoxMsgServerID.Items.Clear();
            multiColumnComboBoxMsgServerID.LoadedRecordItems.Clear();
            if (MsgServerID != null && MsgServerID.Count > 0)
            {
                foreach (var item in MsgServerID)
                {
                    var line = new string[2] {item.Key, item.Value};
                    multiColumnComboBoxMsgServerID.LoadedRecordItems.Add( line );
                }
            }
        }

        /// <summary>
        /// Configures the device IP picker with four columns totalling 850 pixels
        /// (150+150+400+150).
        /// </summary>
        bool SetupMultiCombo6()
        {
            bool result = true;
            multiColumnComboBoxDeviceIPAddress.ListTitle = @"Device IP Address"; 
            multiColumnComboBoxDeviceIPAddress.ColumnHeaders.AddRange(new string[4] { "IP Address", "IP SubNet Mask", "Name", "Type"});
            multiColumnComboBoxDeviceIPAddress.ColumnWidths.AddRange(new int[4] { 150, 150, 400, 150 });
            multiColumnComboBoxDeviceIPAddress.DisplayContinue = true;
            multiColumnComboBoxDeviceIPAddress.DisplaySelectAll = false;
            multiColumnComboBoxDeviceIPAddress.MuliSelect = false;

            CreateDeviceIPList();

            return result;
        }

        /// <summary>
        /// Rebuilds the device IP combo from DeviceIP as trimmed four-column rows.
        /// </summary>
        void CreateDeviceIPList()
        {
            multiColumnComboBoxDeviceIPAddress.Items.Clear();
            multiColumnComboBoxDeviceIPAddress.LoadedRecordItems.Clear();
            if (DeviceIP != null && DeviceIP.Count > 0)
            {
                foreach (var item in DeviceIP)
                {
                    var line = new string[4] { item.Value.IPAddress.Trim(), item.Value.IPSubnetMask.Trim(), item.Value.Name.Trim(), item.Value.Type.Trim() };
                    multiColumnComboBoxDeviceIPAddress.LoadedRecordItems.Add(line);
                }
            }
        }

        /// <summary>
        /// Configures the network IP picker with the same four columns as the device IP picker.
        /// </summary>
        bool SetupMultiCombo7()
        {
            bool result = true;
            multiColumnComboBoxNetworkIPAddress.ListTitle = @"Network IP Address";
            multiColumnComboBoxNetworkIPAddress.ColumnHeaders.AddRange(new string[4] {"IP Address", "IP SubNet Mask", "Name", "Type"});
            multiColumnComboBoxNetworkIPAddress.ColumnWidths.AddRange(new int[4] { 150, 150, 400, 150 });
            multiColumnComboBoxNetworkIPAddress.DisplayContinue = true;
            multiColumnComboBoxNetworkIPAddress.DisplaySelectAll = false;
            multiColumnComboBoxNetworkIPAddress.MuliSelect = false;

            CreateNetworkIPList();

            return result;
        }

        /// <summary>
        /// Reads _networkIP directly, which holds the same value the NetworkIP getter returns.
        /// </summary>
        void CreateNetworkIPList()
        {
            multiColumnComboBoxNetworkIPAddress.Items.Clear();
            multiColumnComboBoxNetworkIPAddress.LoadedRecordItems.Clear();
            if (_networkIP != null && _networkIP.Count > 0)
            {
                foreach (var item in _networkIP)
                {
                    var line = new string[4] { item.Value.IPAddress.Trim(), item.Value.IPSubnetMask.Trim(), item.Value.Name.Trim(), item.Value.Type.Trim() };
                    multiColumnComboBoxNetworkIPAddress.LoadedRecordItems.Add(line);
                }
            }
        }

        /// <summary>
        /// Configures the hub message server picker as single-select with Code/Description columns.
        /// </summary>
        bool SetupMultiCombo8()
        {
            bool result = true;

            multiColumnComboBoxHubMessageServerID.ListTitle =  @"Hub Messaging Server ID";
            multiColumnComboBoxHubMessageServerID.ColumnHeaders.AddRange(new string[2] { "Code", "Description" });
            multiColumnComboBoxHubMessageServerID.ColumnWidths.AddRange(new int[2] { 150, 200 });
            multiColumnComboBoxHubMessageServerID.DisplayContinue = true;
            multiColumnComboBoxHubMessageServerID.DisplaySelectAll = false;
            multiColumnComboBoxHubMessageServerID.MuliSelect = false;

            CreateHubIDList();
            return result;
        }

        /// <summary>
        /// Rebuilds the hub message server combo from HubMsgServerID in sorted key order.
        /// </summary>
        void CreateHubIDList()
        {
            multiColumnComboBoxHubMessageServerID.Items.Clear();
            multiColumnComboBoxHubMessageServerID.LoadedRecordItems.Clear();
            if (HubMsgServerID != null && HubMsgServerID.Count > 0)
            {
                foreach (var item in HubMsgServerID)
                {
                    var line = new string[2] { item.Key, item.Value };
                    multiColumnComboBoxHubMessageServerID.LoadedRecordItems.Add(line);
                }
            }
        }

        /// <summary>
        /// Only sets up headers and single selection. No rows are loaded, and its PopupListClosed
        /// and Enter handlers do nothing.
        /// </summary>
        bool SetupMultiCombo9()
        {
            bool result = true;

            multiColumnComboBoxScannerType.ListTitle = @"Scanner Type";
            multiColumnComboBoxScannerType.ColumnHeaders.AddRange(new string[2] { "Type", "Description" });
            multiColumnComboBoxScannerType.ColumnWidths.AddRange(new int[2] { 100, 200 });
            multiColumnComboBoxScannerType.DisplayContinue = true;
            multiColumnComboBoxScannerType.DisplaySelectAll = false;
            multiColumnComboBoxScannerType.MuliSelect = false;
            
            return result;
        }

        /// <summary>
        /// When the user is not logged in, this posts a Hub2HubShowLogOnEventArgs instead of
        /// saving. A later Hub2HubLoginEventArgs sets _isLoggedIn, and the user then has to click
        /// Save again.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (_isLoggedIn) Save();
            else _eventBoard.PostEvent(this, new Hub2HubShowLogOnEventArgs(false));
        }

        /// <summary>
        /// IsDirty is true for the whole duration of the presenter's Save and is reset only when
        /// Save returns true. A failed save leaves it true and keeps the captured combo texts.
        /// </summary>
        private void Save()
        {
            // Even when logged in, this returns while construction is unfinished or if
            // InitializeView failed and no login event has arrived since.
            if (_suppressEvents) return;
            _isDirty = true;          
            if (_presenter.Save())
            {
                _isDirty = false;

                RefreshView();

            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Routes the two event types this view handles to their handlers by runtime type. Every
        /// other EventArgs type is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {

            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
            else if (e is Hub2HubLoginEventArgs)
            {
                OnLoginEvent(sender, (Hub2HubLoginEventArgs)e);
            }

        }

        /// <summary>
        /// Only records the trace flag.
        /// </summary>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Login clears _suppressEvents and logout sets it, so these two fields always agree after
        /// any login event. This also undoes the blocked state left by a failed InitializeView.
        /// </summary>
        protected void OnLoginEvent(object sender, Hub2HubLoginEventArgs e)
        {
            _isLoggedIn = e.IsLoggedIn;
            _suppressEvents = !e.IsLoggedIn;
        }

        /// <summary>
        /// Mobile is enabled only while LAN, message server, Hub and Hub to Hub are all unchecked.
        /// The unit, ORI and machine pickers follow the LAN box. Dynamic IP, text-to-speech and the
        /// scanner follow "LAN or Mobile".
        /// </summary>
        private void checkBoxZALVEROLanUnit_CheckedChanged(object sender, EventArgs e)
        {
            // Recomputed on every change. For example, checking LAN disables Mobile, and
            // unchecking it re-enables Mobile if no other role is checked.
            checkBoxStartZALVEROMobile.Enabled = CheckMobileEnabled();
            checkBoxDynamicIP.Visible = checkBoxStartZALVEROLanUnit.Checked || checkBoxStartZALVEROMobile.Checked;
            labelUnitID.Visible = checkBoxStartZALVEROLanUnit.Checked;
            multiColumnComboBoxUnitID.Visible = checkBoxStartZALVEROLanUnit.Checked;
            labelDeviceORI.Visible = checkBoxStartZALVEROLanUnit.Checked;
            multiColumnComboBoxDeviceORI.Visible = checkBoxStartZALVEROLanUnit.Checked;
            labelMachineID.Visible = checkBoxStartZALVEROLanUnit.Checked;
            multiColumnComboBoxMachineID.Visible = checkBoxStartZALVEROLanUnit.Checked;
            panelText2Speech.Visible = checkBoxStartZALVEROMobile.Checked || checkBoxStartZALVEROLanUnit.Checked;
            groupBoxScanner.Visible = checkBoxStartZALVEROMobile.Checked || checkBoxStartZALVEROLanUnit.Checked;
        }

        /// <summary>
        /// Mobile excludes the LAN, server and hub roles. A disabled check box can still be checked
        /// from code, for example through StartZALVEROMobile, so the other roles are cleared here as
        /// well.
        /// </summary>
        private void checkBoxZALVEROMobile_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxStartZALVEROMobile.Checked)
            {
                // Each assignment that actually changes a box fires that box's handler. Those
                // handlers recompute Mobile's Enabled state, which ends up true once all four
                // roles are clear.
                checkBoxStartZALVEROLanUnit.Checked = false;
                checkBoxStartMsgServer.Checked = false;
                checkBoxStartHub.Checked = false;
                checkBoxStartHub2Hub.Checked = false;
                checkBoxStartZALVEROLanUnit.Visible = false;
                checkBoxStartMsgServer.Visible = false;
                checkBoxStartHub.Visible = false;
                checkBoxStartHub2Hub.Visible = false;

            }
            else
            if(!checkBoxStartZALVEROMobile.Checked)
            {
                // Un-hides the four role boxes but leaves them unchecked, since checking Mobile
                // cleared them.
                checkBoxStartZALVEROLanUnit.Visible = true;
                checkBoxStartMsgServer.Visible = true;
                checkBoxStartHub.Visible = true;
                checkBoxStartHub2Hub.Visible = true;
            }
            // Dialup visibility is also set by checkBoxDynamicIP_CheckedChanged using "dynamic and
            // mobile", so whichever handler ran last decides. After this line, dialup is shown
            // with Mobile even when dynamic IP is off.
            checkBoxLanIP.Visible = checkBoxStartZALVEROMobile.Checked;
            checkBoxDialup.Visible = checkBoxStartZALVEROMobile.Checked;
            groupBoxMobileStartUpSettings.Visible = checkBoxStartZALVEROMobile.Checked;
            panelText2Speech.Visible = checkBoxStartZALVEROMobile.Checked || checkBoxStartZALVEROLanUnit.Checked;
            groupBoxScanner.Visible = checkBoxStartZALVEROMobile.Checked || checkBoxStartZALVEROLanUnit.Checked;
            // The mail, case and dispatch text-to-speech options appear only for Mobile. Chat and
            // state responses stay visible whenever the panel is shown.
            checkBoxMail.Visible = checkBoxStartZALVEROMobile.Checked;
            checkBoxMailNotification.Visible = checkBoxStartZALVEROMobile.Checked;
            checkBoxCase.Visible = checkBoxStartZALVEROMobile.Checked;
            checkBoxDispatchStatus.Visible = checkBoxStartZALVEROMobile.Checked;
            checkBoxOthersDispatchStatus.Visible = checkBoxStartZALVEROMobile.Checked;

        }

        /// <summary>
        /// The LAN startup group, which holds the module counts, is visible only while the message
        /// server role is checked.
        /// </summary>
        private void checkBoxMsgServer_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxStartZALVEROMobile.Enabled = CheckMobileEnabled();
            groupBoxLanStartUpSettings.Visible = checkBoxStartMsgServer.Checked;
        }

        /// <summary>
        /// With a dynamic IP, fixed network and device addresses do not apply, so their labels and
        /// pickers are hidden. Dialup is offered only when dynamic IP and Mobile are both checked.
        /// </summary>
        private void checkBoxDynamicIP_CheckedChanged(object sender, EventArgs e)
        {
            labelNetworkIPAddress.Visible = !checkBoxDynamicIP.Checked;
            multiColumnComboBoxNetworkIPAddress.Visible = !checkBoxDynamicIP.Checked;
            labelDeviceIPAddress.Visible = !checkBoxDynamicIP.Checked;
            multiColumnComboBoxDeviceIPAddress.Visible = !checkBoxDynamicIP.Checked;
            checkBoxDialup.Visible = checkBoxDynamicIP.Checked && checkBoxStartZALVEROMobile.Checked;
        }

        /// <summary>
        /// Makes the workstation picker editable only while the box is checked.
        /// </summary>
        private void checkBoxSetup_CheckedChanged(object sender, EventArgs e)
        {
            multiColumnComboBoxWksNetworkName.Enabled = checkBoxSetupWksFromThis.Checked;
        }

        /// <summary>
        /// This handler is wired to checkBoxSetupWksFromThis. The workstation combo starts disabled
        /// in InitializeComponent, so it stays disabled until the box is checked.
        /// </summary>
        private void checkBoxSetupWksFromThis_CheckedChanged(object sender, EventArgs e)
        {
            multiColumnComboBoxWksNetworkName.Enabled = checkBoxSetupWksFromThis.Checked;
        }

        /// <summary>
        /// Shows the hub message server picker only for a separate hub server. Its label's
        /// visibility is not changed.
        /// </summary>
        private void checkBoxStartSeparateHubMessageServer_CheckedChanged(object sender, EventArgs e)
        {
            multiColumnComboBoxHubMessageServerID.Visible = checkBoxStartSeparateHubMessageServer.Checked;
        }

        /// <summary>
        /// Also wired to CheckStateChanged, so a single toggle sets the same visibility twice.
        /// </summary>
        private void checkBoxStartSeparateHubMessageServer_CheckStateChanged(object sender, EventArgs e)
        {
            multiColumnComboBoxHubMessageServerID.Visible = checkBoxStartSeparateHubMessageServer.Checked;
        }


        /// <summary>
        /// Validates the RMS count with textBoxMatch.
        /// </summary>
        private void textBoxRMSMods_TextChanged(object sender, EventArgs e)
        {
            textBoxMatch(sender);
        }

        /// <summary>
        /// Validates like textBoxMatch but reports failure with a message box. It also shows the
        /// INV path fields only for a count above zero: "3" shows them, "0" hides them, and "03" is
        /// cleared.
        /// </summary>
        private void textBoxINVMods_TextChanged(object sender, EventArgs e)
        {
            var tBox = sender as TextBox;

            // Blank text is allowed and leaves the path fields as they were, because the method
            // returns before reaching the visibility code.
            if (tBox != null && string.IsNullOrWhiteSpace(tBox.Text))
            {
                return;
            }

            Regex pattern = new Regex(PATTERN_NUMBERS_NOLEADING_ZERO);

            if (!pattern.Match(tBox.Text).Success)
            {
                // Clearing the text fires this handler again. The re-entered call sees empty text
                // and returns, so path visibility keeps its previous state.
                tBox.Text = string.Empty;
                MessageBox.Show("Not a valid entry");
                return;
            }

            int numInv = -1;

            // The regex already ensures digits only, and MaxLength 2 keeps the value at 99 at
            // most, so TryParse succeeds and only "0" reaches the else branch.
            if (int.TryParse(tBox.Text.Trim(), out numInv) && numInv > 0)
            {
                labelnvPath.Visible = true;
                textBoxInvPath.Visible = true;
            }
            else
{
                labelnvPath.Visible = false;
                textBoxInvPath.Visible = false;
            }
        }

        /// <summary>
        /// Validates the State count with textBoxMatch.
        /// </summary>
        private void textBoxStateMods_TextChanged(object sender, EventArgs e)
        {
            textBoxMatch(sender);
        }

        /// <summary>
        /// Validates the XA count with textBoxMatch.
        /// </summary>
        private void textBoxXAMods_TextChanged(object sender, EventArgs e)
        {
            textBoxMatch(sender);
        }


        /// <summary>
        /// Validates the MPS count with textBoxMatch.
        /// </summary>
        private void textBoxMPSMods_TextChanged(object sender, EventArgs e)
        {
            textBoxMatch(sender);
        }

        /// <summary>
        /// Validates the FMS count with textBoxMatch.
        /// </summary>
        private void textBoxFMSMods_TextChanged(object sender, EventArgs e)
        {
            textBoxMatch(sender);
        }

        /// <summary>
        /// Validates the EMS count with textBoxMatch.
        /// </summary>
        private void textBoxEMSMods_TextChanged(object sender, EventArgs e)
        {
            textBoxMatch(sender);
        }

        /// <summary>
        /// Validates the MAIL count with textBoxMatch.
        /// </summary>
        private void textBoxMailMods_TextChanged(object sender, EventArgs e)
        {
            textBoxMatch(sender);
        }

        /// <summary>
        /// Validates the mobile device count with textBoxMatch.
        /// </summary>
        private void textBoxMobileDevMods_TextChanged(object sender, EventArgs e)
        {
            textBoxMatch(sender);
        }

        /// <summary>
        /// Shared validator for the count boxes. Blank or whitespace-only text is accepted. Any
        /// text that fails the pattern, for example "08" or " 4", is cleared, and a tooltip is
        /// shown 200 pixels to the right of the box for 2000 ms.
        /// </summary>
        private void textBoxMatch(object sender)
        {
            var tBox = sender as TextBox;

            if (tBox != null && string.IsNullOrWhiteSpace(tBox.Text))
            {
                return;
            }

            Regex pattern = new Regex(PATTERN_NUMBERS_NOLEADING_ZERO);

            if (!pattern.Match(tBox.Text).Success)
            {
                // This assignment re-fires TextChanged. The nested call sees empty text and
                // returns early, so the tooltip is shown only once.
                tBox.Text = string.Empty;
                toolTip1.ToolTipTitle = @"Not a valid entry";
                toolTip1.Show(@"Entry must be a number with no leading zeros", tBox, 200, 0, 2000);
            }
        }

        #region multicombo events

        /// <summary>
        /// Called when a combo's popup list closes. It shows the first selected record item in the
        /// text area, or, when nothing is selected, restores the text captured by the combo's Enter
        /// handler. Each close adds an entry to Items without checking for duplicates; the
        /// Create*List methods clear Items.
        /// </summary>
        private void PopupListClosed(object sender, string var)
        {
            var text = string.Empty;
            var multiCombo = sender as MultiColumnComboBox;
            if (multiCombo != null)
            {
                if (multiCombo.SelectedRecordItems.Count() > 0)
                {
                    // Clears the current selection text before the new value is put in, so the two
                    // do not combine.
                    multiCombo.SelectedText = string.Empty;
                    text = multiCombo.SelectedRecordItems[0];
                    multiCombo.Items.Add(text);
                    multiCombo.SelectedText = text;
                }
                else
                {
                    // var is the text the combo showed when it got focus, or empty after
                    // RefreshView.
                    text = var;
                    multiCombo.Items.Add(text);
                    multiCombo.SelectedText = text;
                }
            }
        }
        

        

        /// <summary>
        /// Each PopupListClosed handler passes its own captured Enter text to the shared method.
        /// </summary>
        private void multiColumnComboBoxWksNetworkName_PopupListClosed(object sender, EventArgs e)
        {
            PopupListClosed(sender, _comboWksNetworkName);
        }

        /// <summary>
        /// Unit ID variant, using _comboUnitID.
        /// </summary>
        private void multiColumnComboBoxUnitID_PopupListClosed(object sender, EventArgs e)
        {
            PopupListClosed(sender, _comboUnitID);
        }

        /// <summary>
        /// Device ORI variant, using _comboDeviceORI.
        /// </summary>
        private void multiColumnComboBoxDeviceORI_PopupListClosed(object sender, EventArgs e)
        {
            PopupListClosed(sender, _comboDeviceORI);
        }

        /// <summary>
        /// Network IP variant, using _comboNetworkIP.
        /// </summary>
        private void multiColumnComboBoxNetworkIPAddress_PopupListClosed(object sender, EventArgs e)
        {
            PopupListClosed(sender, _comboNetworkIP);
        }

        /// <summary>
        /// Machine ID variant, using _comboMachineID.
        /// </summary>
        private void multiColumnComboBoxMachineID_PopupListClosed(object sender, EventArgs e)
        {
            PopupListClosed(sender, _comboMachineID);
        }

        /// <summary>
        /// Message server variant, using _comboMsgServerID.
        /// </summary>
        private void multiColumnComboBoxMsgServerID_PopupListClosed(object sender, EventArgs e)
        {
            PopupListClosed(sender, _comboMsgServerID);
        }

        /// <summary>
        /// Device IP variant, using _comboDeviceIPAddress.
        /// </summary>
        private void multiColumnComboBoxDeviceIPAddress_PopupListClosed(object sender, EventArgs e)
        {
            PopupListClosed(sender, _comboDeviceIPAddress);
        }

        /// <summary>
        /// Hub message server variant, using _comboServerID.
        /// </summary>
        private void multiColumnComboBoxHubMessageServerID_PopupListClosed(object sender, EventArgs e)
        {
            PopupListClosed(sender, _comboServerID);
        }

        /// <summary>
        /// Wired in InitializeComponent but does nothing, so the scanner combo keeps whatever text
        /// the popup leaves.
        /// </summary>
        private void multiColumnComboBoxScannerType_PopupListClosed(object sender, EventArgs e)
        {
        }
        #endregion // multicombo events

        #region MultiCombo

        /// <summary>
        /// Captures the text shown on entry so PopupListClosed can restore it when the list is
        /// closed without a selection.
        /// </summary>
        private void multiColumnComboBoxWksNetworkName_Enter(object sender, EventArgs e)
        {
            var multiCombo = sender as MultiColumnComboBox;
            if (multiCombo != null)
            {
                _comboWksNetworkName = multiCombo.Text;
            }
        }

        /// <summary>
        /// Captures the unit combo's text on entry.
        /// </summary>
        private void multiColumnComboBoxUnitID_Enter(object sender, EventArgs e)
        {
            var multiCombo = sender as MultiColumnComboBox;
            if (multiCombo != null)
            {
                _comboUnitID = multiCombo.Text;
            }
        }

        /// <summary>
        /// Captures the ORI combo's text on entry.
        /// </summary>
        private void multiColumnComboBoxDeviceORI_Enter(object sender, EventArgs e)
        {
            var multiCombo = sender as MultiColumnComboBox;
            if (multiCombo != null)
            {
                _comboDeviceORI = multiCombo.Text;
            }
        }

        /// <summary>
        /// Captures the network IP combo's text on entry.
        /// </summary>
        private void multiColumnComboBoxNetworkIPAddress_Enter(object sender, EventArgs e)
        {
            var multiCombo = sender as MultiColumnComboBox;
            if (multiCombo != null)
            {
                _comboNetworkIP = multiCombo.Text;
            }
        }

        /// <summary>
        /// Captures the machine combo's text on entry.
        /// </summary>
        private void multiColumnComboBoxMachineID_Enter(object sender, EventArgs e)
        {
            var multiCombo = sender as MultiColumnComboBox;
            if (multiCombo != null)
            {
                _comboMachineID = multiCombo.Text;
            }
        }

        /// <summary>
        /// Captures the message server combo's text on entry.
        /// </summary>
        private void multiColumnComboBoxMsgServerID_Enter(object sender, EventArgs e)
        {
            var multiCombo = sender as MultiColumnComboBox;
            if (multiCombo != null)
            {
                _comboMsgServerID = multiCombo.Text;
            }
        }

        /// <summary>
        /// Captures the device IP combo's text on entry.
        /// </summary>
        private void multiColumnComboBoxDeviceIPAddress_Enter(object sender, EventArgs e)
        {
            var multiCombo = sender as MultiColumnComboBox;
            if (multiCombo != null)
            {
                _comboDeviceIPAddress = multiCombo.Text;
            }
        }

        /// <summary>
        /// Captures the hub message server combo's text on entry, stored in _comboServerID.
        /// </summary>
        private void multiColumnComboBoxHubMessageServerID_Enter(object sender, EventArgs e)
        {
            var multiCombo = sender as MultiColumnComboBox;
            if (multiCombo != null)
            {
                _comboServerID = multiCombo.Text;
            }
        }

        /// <summary>
        /// Wired to the scanner combo's Enter event; it captures nothing.
        /// </summary>
        private void multiColumnComboBoxScannerType_Enter(object sender, EventArgs e)
        {
            return;
        }

        /// <summary>
        /// Applies to keystrokes only. A space is replaced with the null character and every other
        /// key is upper-cased, so typing "ms1" produces "MS1". Values set through the properties or
        /// pasted in are not changed.
        /// </summary>
        private void multiColumnComboBoxMsgServerID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ') { e.KeyChar = '\0'; }
            else { e.KeyChar = Char.ToUpper(e.KeyChar); }
        }

        /// <summary>
        /// Same key handling as the message server combo, for the hub message server combo.
        /// </summary>
        private void multiColumnComboBoxHubMessageServerID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ') { e.KeyChar = '\0'; }
            else { e.KeyChar = Char.ToUpper(e.KeyChar); }
        }
        #endregion // MultiCombo


        /// <summary>
        /// CharacterCasing.Upper and MaxLength 1 on this box mean a typed "l" arrives as "L".
        /// Anything other than "L" or "M" is cleared and explained in a tooltip. Blank text is
        /// allowed.
        /// </summary>
        private void textBoxLocated_TextChanged(object sender, System.EventArgs e)
        {
            var tBox = sender as TextBox;

            if (tBox != null && string.IsNullOrWhiteSpace(tBox.Text))
                return;

            var txt = tBox.Text;
            if (!(string.Equals(txt, @"M") || string.Equals(txt, @"L")))
            {
                // Clearing re-fires this handler, which returns on the empty text.
                tBox.Text = string.Empty;
                toolTip1.ToolTipTitle = @"Not a valid entry";
                toolTip1.Show(@"Please enter 'L' for Lan or 'M' for Mobile.", tBox, 200, 0, 2000);
            }
        }

        #region Radio Button

        /// <summary>
        /// Keeps Hub and Hub to Hub exclusive. Trace: with Hub to Hub checked, checking Hub sets
        /// Hub to Hub to false. That box's handler then sees Hub checked and assigns Hub the value
        /// it already has, so the cascade stops with only Hub checked.
        /// </summary>
        private void checkBoxStartHub_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxStartZALVEROMobile.Enabled = CheckMobileEnabled();
            if (checkBoxStartHub2Hub.Checked)
                checkBoxStartHub2Hub.Checked = !checkBoxStartHub.Checked; 
            return;
        }

        /// <summary>
        /// The mirror of checkBoxStartHub_CheckedChanged. Checking Hub to Hub while Hub is on
        /// unchecks Hub, and Mobile's Enabled state is recomputed first.
        /// </summary>
        private void checkBoxStartHub2Hub_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxStartZALVEROMobile.Enabled = CheckMobileEnabled();
            if (checkBoxStartHub.Checked)
                checkBoxStartHub.Checked = !checkBoxStartHub2Hub.Checked;
            return;
        }
        
        #endregion // Radio Button


        /// <summary>
        /// True only when none of the four non-mobile roles is checked. The role handlers use it so
        /// that Mobile can be chosen only on its own.
        /// </summary>
        private bool CheckMobileEnabled()
        {
            return (!(checkBoxStartHub.Checked || checkBoxStartHub2Hub.Checked || checkBoxStartMsgServer.Checked || checkBoxStartZALVEROLanUnit.Checked));
            
        }

        #region multicombo dropdown

        /// <summary>
        /// Asks the presenter to reload the workstation list each time the drop-down opens. Only
        /// the workstation, message server, network IP, device IP and hub server combos have
        /// DropDown handlers.
        /// </summary>
        private void multiColumnComboBoxWksNetworkName_DropDown(object sender, EventArgs e)
        {
            _presenter.LoadWKSNetworkNameList();
        }

        /// <summary>
        /// Reloads the message server list through the presenter on every drop-down.
        /// </summary>
        private void multiColumnComboBoxMsgServerID_DropDown(object sender, EventArgs e)
        {
            _presenter.LoadMsgServerIDList();
        }

        /// <summary>
        /// Reloads the network IP list through the presenter on every drop-down.
        /// </summary>
        private void multiColumnComboBoxNetworkIPAddress_DropDown(object sender, EventArgs e)
        {
            _presenter.LoadNetworkIPList();
        }

        /// <summary>
        /// Reloads the device IP list through the presenter on every drop-down.
        /// </summary>
        private void multiColumnComboBoxDeviceIPAddress_DropDown(object sender, EventArgs e)
        {
            _presenter.LoadDeviceIPList();
        }

        /// <summary>
        /// Reloads the hub message server list through the presenter on every drop-down.
        /// </summary>
        private void multiColumnComboBoxHubMessageServerID_DropDown(object sender, EventArgs e)
        {
            _presenter.LoadHubServerIDList();
        }
        #endregion
        #endregion

        /// <summary>
        /// Disposes the components container, which holds toolTip1, when disposing is true.
        /// base.Dispose then releases the child controls as usual for WinForms.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent
        /// <summary>
        /// Builds the control tree: three nested horizontal split containers hold the start group,
        /// the address pickers, the mobile and LAN startup groups, and the text-to-speech and
        /// scanner panels. Many controls start hidden and are revealed by the check box handlers.
        /// The combos' header, width and record lists come from the resource file.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessagingWorkstationSettingsView));
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.groupBoxStart = new System.Windows.Forms.GroupBox();
            this.checkBoxSetupWksFromThis = new System.Windows.Forms.CheckBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.checkBoxStartHub2Hub = new System.Windows.Forms.CheckBox();
            this.checkBoxStartHub = new System.Windows.Forms.CheckBox();
            this.checkBoxStartMsgServer = new System.Windows.Forms.CheckBox();
            this.checkBoxStartZALVEROLanUnit = new System.Windows.Forms.CheckBox();
            this.checkBoxStartZALVEROMobile = new System.Windows.Forms.CheckBox();
            this.textBoxLocated = new System.Windows.Forms.TextBox();
            this.labelLocatedOnLanMobile = new System.Windows.Forms.Label();
            this.labelDescription = new System.Windows.Forms.Label();
            this.labelWorkstationNetworkName = new System.Windows.Forms.Label();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.multiColumnComboBoxWksNetworkName = new QuaveVik.Zalvero.Messaging.Common.Utils.COMMON.Controls.MultiCombo.MultiColumnComboBox();
            this.splitContainerBottom = new System.Windows.Forms.SplitContainer();
            this.splitContainerMiddle = new System.Windows.Forms.SplitContainer();
            this.panelSettings1 = new System.Windows.Forms.Panel();
            this.checkBoxDialup = new System.Windows.Forms.CheckBox();
            this.checkBoxLanIP = new System.Windows.Forms.CheckBox();
            this.checkBoxDynamicIP = new System.Windows.Forms.CheckBox();
            this.checkBoxStartSeparateHubMessageServer = new System.Windows.Forms.CheckBox();
            this.labelNetworkIPAddress = new System.Windows.Forms.Label();
            this.labelDeviceORI = new System.Windows.Forms.Label();
            this.labelUnitID = new System.Windows.Forms.Label();
            this.multiColumnComboBoxNetworkIPAddress = new QuaveVik.Zalvero.Messaging.Common.Utils.COMMON.Controls.MultiCombo.MultiColumnComboBox();
            this.multiColumnComboBoxDeviceORI = new QuaveVik.Zalvero.Messaging.Common.Utils.COMMON.Controls.MultiCombo.MultiColumnComboBox();
            this.multiColumnComboBoxUnitID = new QuaveVik.Zalvero.Messaging.Common.Utils.COMMON.Controls.MultiCombo.MultiColumnComboBox();
            this.labelHubMessageServerID = new System.Windows.Forms.Label();
            this.labelDeviceIPAddress = new System.Windows.Forms.Label();
            this.labelMsgServerID = new System.Windows.Forms.Label();
            this.labelMachineID = new System.Windows.Forms.Label();
            this.multiColumnComboBoxHubMessageServerID = new QuaveVik.Zalvero.Messaging.Common.Utils.COMMON.Controls.MultiCombo.MultiColumnComboBox();
            this.multiColumnComboBoxDeviceIPAddress = new QuaveVik.Zalvero.Messaging.Common.Utils.COMMON.Controls.MultiCombo.MultiColumnComboBox();
            this.multiColumnComboBoxMsgServerID = new QuaveVik.Zalvero.Messaging.Common.Utils.COMMON.Controls.MultiCombo.MultiColumnComboBox();
            this.multiColumnComboBoxMachineID = new QuaveVik.Zalvero.Messaging.Common.Utils.COMMON.Controls.MultiCombo.MultiColumnComboBox();
            this.flowLayoutPanelSettings2 = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxMobileStartUpSettings = new System.Windows.Forms.GroupBox();
            this.checkBoxStartEMS = new System.Windows.Forms.CheckBox();
            this.checkBoxStartInvest = new System.Windows.Forms.CheckBox();
            this.checkBoxStartRecords = new System.Windows.Forms.CheckBox();
            this.checkBoxStartCivil = new System.Windows.Forms.CheckBox();
            this.checkBoxStartFire = new System.Windows.Forms.CheckBox();
            this.checkBoxStartAVL = new System.Windows.Forms.CheckBox();
            this.groupBoxLanStartUpSettings = new System.Windows.Forms.GroupBox();
            this.labelMobileDevMods = new System.Windows.Forms.Label();
            this.textBoxMobileDevMods = new System.Windows.Forms.TextBox();
            this.labelnvPath = new System.Windows.Forms.Label();
            this.textBoxMailMods = new System.Windows.Forms.TextBox();
            this.textBoxEMSMods = new System.Windows.Forms.TextBox();
            this.textBoxInvPath = new System.Windows.Forms.TextBox();
            this.textBoxFMSMods = new System.Windows.Forms.TextBox();
            this.labelMailMods = new System.Windows.Forms.Label();
            this.labelEMSMods = new System.Windows.Forms.Label();
            this.labelFMSMods = new System.Windows.Forms.Label();
            this.textBoxMPSMods = new System.Windows.Forms.TextBox();
            this.labelMPSMods = new System.Windows.Forms.Label();
            this.textBoxXAMods = new System.Windows.Forms.TextBox();
            this.textBoxStateMods = new System.Windows.Forms.TextBox();
            this.textBoxINVMods = new System.Windows.Forms.TextBox();
            this.labelXAMods = new System.Windows.Forms.Label();
            this.labelStateMods = new System.Windows.Forms.Label();
            this.labelINVMods = new System.Windows.Forms.Label();
            this.textBoxRMSMods = new System.Windows.Forms.TextBox();
            this.labelRMSMods = new System.Windows.Forms.Label();
            this.flowLayoutPanelSettings3 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelText2Speech = new System.Windows.Forms.Panel();
            this.groupBoxText2Speech = new System.Windows.Forms.GroupBox();
            this.checkBoxSate = new System.Windows.Forms.CheckBox();
            this.checkBoxDispatchStatus = new System.Windows.Forms.CheckBox();
            this.checkBoxOthersDispatchStatus = new System.Windows.Forms.CheckBox();
            this.checkBoxMail = new System.Windows.Forms.CheckBox();
            this.checkBoxCase = new System.Windows.Forms.CheckBox();
            this.checkBoxMailNotification = new System.Windows.Forms.CheckBox();
            this.checkBoxChat = new System.Windows.Forms.CheckBox();
            this.checkBoxSpeech2Text = new System.Windows.Forms.CheckBox();
            this.checkBoxText2Speech = new System.Windows.Forms.CheckBox();
            this.panelScanner = new System.Windows.Forms.Panel();
            this.groupBoxScanner = new System.Windows.Forms.GroupBox();
            this.textBoxComPortSettings = new System.Windows.Forms.TextBox();
            this.labelComPortSettings = new System.Windows.Forms.Label();
            this.textBoxComPort = new System.Windows.Forms.TextBox();
            this.labelComPort = new System.Windows.Forms.Label();
            this.labelScannerType = new System.Windows.Forms.Label();
            this.multiColumnComboBoxScannerType = new QuaveVik.Zalvero.Messaging.Common.Utils.COMMON.Controls.MultiCombo.MultiColumnComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.groupBoxStart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerBottom)).BeginInit();
            this.splitContainerBottom.Panel1.SuspendLayout();
            this.splitContainerBottom.Panel2.SuspendLayout();
            this.splitContainerBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMiddle)).BeginInit();
            this.splitContainerMiddle.Panel1.SuspendLayout();
            this.splitContainerMiddle.Panel2.SuspendLayout();
            this.splitContainerMiddle.SuspendLayout();
            this.panelSettings1.SuspendLayout();
            this.flowLayoutPanelSettings2.SuspendLayout();
            this.groupBoxMobileStartUpSettings.SuspendLayout();
            this.groupBoxLanStartUpSettings.SuspendLayout();
            this.flowLayoutPanelSettings3.SuspendLayout();
            this.panelText2Speech.SuspendLayout();
            this.groupBoxText2Speech.SuspendLayout();
            this.panelScanner.SuspendLayout();
            this.groupBoxScanner.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.groupBoxStart);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.splitContainerBottom);
            this.splitContainerMain.Size = new System.Drawing.Size(702, 429);
            this.splitContainerMain.SplitterDistance = 90;
            this.splitContainerMain.TabIndex = 0;
            // 
            // groupBoxStart
            // 
            this.groupBoxStart.AutoSize = true;
            this.groupBoxStart.BackColor = System.Drawing.Color.White;
            this.groupBoxStart.Controls.Add(this.checkBoxSetupWksFromThis);
            this.groupBoxStart.Controls.Add(this.buttonSave);
            this.groupBoxStart.Controls.Add(this.checkBoxStartHub2Hub);
            this.groupBoxStart.Controls.Add(this.checkBoxStartHub);
            this.groupBoxStart.Controls.Add(this.checkBoxStartMsgServer);
            this.groupBoxStart.Controls.Add(this.checkBoxStartZALVEROLanUnit);
            this.groupBoxStart.Controls.Add(this.checkBoxStartZALVEROMobile);
            this.groupBoxStart.Controls.Add(this.textBoxLocated);
            this.groupBoxStart.Controls.Add(this.labelLocatedOnLanMobile);
            this.groupBoxStart.Controls.Add(this.labelDescription);
            this.groupBoxStart.Controls.Add(this.labelWorkstationNetworkName);
            this.groupBoxStart.Controls.Add(this.textBoxDescription);
            this.groupBoxStart.Controls.Add(this.multiColumnComboBoxWksNetworkName);
            this.groupBoxStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxStart.Location = new System.Drawing.Point(0, 0);
            this.groupBoxStart.Name = "groupBoxStart";
            this.groupBoxStart.Size = new System.Drawing.Size(702, 90);
            this.groupBoxStart.TabIndex = 0;
            this.groupBoxStart.TabStop = false;
            // 
            // checkBoxSetupWksFromThis
            // 
            this.checkBoxSetupWksFromThis.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBoxSetupWksFromThis.Location = new System.Drawing.Point(14, 19);
            this.checkBoxSetupWksFromThis.Name = "checkBoxSetupWksFromThis";
            this.checkBoxSetupWksFromThis.Size = new System.Drawing.Size(156, 30);
            this.checkBoxSetupWksFromThis.TabIndex = 1;
            this.checkBoxSetupWksFromThis.Text = "Set Up Other Workstations from this one ?";
            this.checkBoxSetupWksFromThis.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxSetupWksFromThis.UseVisualStyleBackColor = true;
            this.checkBoxSetupWksFromThis.CheckedChanged += new System.EventHandler(this.checkBoxSetupWksFromThis_CheckedChanged);
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.buttonSave.Location = new System.Drawing.Point(550, 16);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(61, 25);
            this.buttonSave.TabIndex = 100;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // checkBoxStartHub2Hub
            // 
            this.checkBoxStartHub2Hub.AutoSize = true;
            this.checkBoxStartHub2Hub.Location = new System.Drawing.Point(495, 70);
            this.checkBoxStartHub2Hub.Name = "checkBoxStartHub2Hub";
            this.checkBoxStartHub2Hub.Size = new System.Drawing.Size(112, 17);
            this.checkBoxStartHub2Hub.TabIndex = 9;
            this.checkBoxStartHub2Hub.Text = "Start Hub to Hub?";
            this.checkBoxStartHub2Hub.UseVisualStyleBackColor = true;
            this.checkBoxStartHub2Hub.Visible = false;
            this.checkBoxStartHub2Hub.CheckedChanged += new System.EventHandler(this.checkBoxStartHub2Hub_CheckedChanged);
            // 
            // checkBoxStartHub
            // 
            this.checkBoxStartHub.AutoSize = true;
            this.checkBoxStartHub.Location = new System.Drawing.Point(401, 70);
            this.checkBoxStartHub.Name = "checkBoxStartHub";
            this.checkBoxStartHub.Size = new System.Drawing.Size(77, 17);
            this.checkBoxStartHub.TabIndex = 8;
            this.checkBoxStartHub.Text = "Start Hub?";
            this.checkBoxStartHub.UseVisualStyleBackColor = true;
            this.checkBoxStartHub.CheckedChanged += new System.EventHandler(this.checkBoxStartHub_CheckedChanged);
            // 
            // checkBoxStartMsgServer
            // 
            this.checkBoxStartMsgServer.AutoSize = true;
            this.checkBoxStartMsgServer.Location = new System.Drawing.Point(231, 70);
            this.checkBoxStartMsgServer.Name = "checkBoxStartMsgServer";
            this.checkBoxStartMsgServer.Size = new System.Drawing.Size(134, 17);
            this.checkBoxStartMsgServer.TabIndex = 7;
            this.checkBoxStartMsgServer.Text = "Start Message Server?";
            this.checkBoxStartMsgServer.UseVisualStyleBackColor = true;
            this.checkBoxStartMsgServer.CheckedChanged += new System.EventHandler(this.checkBoxMsgServer_CheckedChanged);
            // 
            // checkBoxStartZALVEROLanUnit
            // 
            this.checkBoxStartZALVEROLanUnit.AutoSize = true;
            this.checkBoxStartZALVEROLanUnit.Location = new System.Drawing.Point(132, 70);
            this.checkBoxStartZALVEROLanUnit.Name = "checkBoxStartZALVEROLanUnit";
            this.checkBoxStartZALVEROLanUnit.Size = new System.Drawing.Size(75, 17);
            this.checkBoxStartZALVEROLanUnit.TabIndex = 6;
            this.checkBoxStartZALVEROLanUnit.Text = "Start Lan?";
            this.checkBoxStartZALVEROLanUnit.UseVisualStyleBackColor = true;
            this.checkBoxStartZALVEROLanUnit.CheckedChanged += new System.EventHandler(this.checkBoxZALVEROLanUnit_CheckedChanged);
            // 
            // checkBoxStartZALVEROMobile
            // 
            this.checkBoxStartZALVEROMobile.AutoSize = true;
            this.checkBoxStartZALVEROMobile.Location = new System.Drawing.Point(14, 70);
            this.checkBoxStartZALVEROMobile.Name = "checkBoxStartZALVEROMobile";
            this.checkBoxStartZALVEROMobile.Size = new System.Drawing.Size(88, 17);
            this.checkBoxStartZALVEROMobile.TabIndex = 5;
            this.checkBoxStartZALVEROMobile.Text = "Start Mobile?";
            this.checkBoxStartZALVEROMobile.UseVisualStyleBackColor = true;
            this.checkBoxStartZALVEROMobile.CheckedChanged += new System.EventHandler(this.checkBoxZALVEROMobile_CheckedChanged);
            // 
            // textBoxLocated
            // 
            this.textBoxLocated.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxLocated.Location = new System.Drawing.Point(652, 47);
            this.textBoxLocated.MaxLength = 1;
            this.textBoxLocated.Name = "textBoxLocated";
            this.textBoxLocated.Size = new System.Drawing.Size(39, 20);
            this.textBoxLocated.TabIndex = 4;
            this.textBoxLocated.TextChanged += new System.EventHandler(this.textBoxLocated_TextChanged);
            // 
            // labelLocatedOnLanMobile
            // 
            this.labelLocatedOnLanMobile.AutoSize = true;
            this.labelLocatedOnLanMobile.Location = new System.Drawing.Point(518, 50);
            this.labelLocatedOnLanMobile.Name = "labelLocatedOnLanMobile";
            this.labelLocatedOnLanMobile.Size = new System.Drawing.Size(128, 13);
            this.labelLocatedOnLanMobile.TabIndex = 7;
            this.labelLocatedOnLanMobile.Text = "Located on Lan or Mobile";
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(143, 50);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(60, 13);
            this.labelDescription.TabIndex = 6;
            this.labelDescription.Text = "Description";
            // 
            // labelWorkstationNetworkName
            // 
            this.labelWorkstationNetworkName.AutoSize = true;
            this.labelWorkstationNetworkName.Location = new System.Drawing.Point(168, 22);
            this.labelWorkstationNetworkName.Name = "labelWorkstationNetworkName";
            this.labelWorkstationNetworkName.Size = new System.Drawing.Size(103, 13);
            this.labelWorkstationNetworkName.TabIndex = 5;
            this.labelWorkstationNetworkName.Text = "Wks Network Name";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Location = new System.Drawing.Point(209, 47);
            this.textBoxDescription.MaxLength = 50;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(289, 20);
            this.textBoxDescription.TabIndex = 3;
            // 
            // multiColumnComboBoxWksNetworkName
            // 
            this.multiColumnComboBoxWksNetworkName.ColumnHeaders = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnComboBoxWksNetworkName.ColumnHeaders")));
            this.multiColumnComboBoxWksNetworkName.ColumnWidths = ((System.Collections.Generic.List<int>)(resources.GetObject("multiColumnComboBoxWksNetworkName.ColumnWidths")));
            this.multiColumnComboBoxWksNetworkName.DisplayContinue = true;
            this.multiColumnComboBoxWksNetworkName.DisplaySelectAll = true;
            this.multiColumnComboBoxWksNetworkName.Enabled = false;
            this.multiColumnComboBoxWksNetworkName.FormattingEnabled = true;
            this.multiColumnComboBoxWksNetworkName.ListTitle = "";
            this.multiColumnComboBoxWksNetworkName.LoadedRecordItems = ((System.Collections.Generic.List<string[]>)(resources.GetObject("multiColumnComboBoxWksNetworkName.LoadedRecordItems")));
            this.multiColumnComboBoxWksNetworkName.Location = new System.Drawing.Point(277, 19);
            this.multiColumnComboBoxWksNetworkName.MaxLength = 15;
            this.multiColumnComboBoxWksNetworkName.MuliSelect = true;
            this.multiColumnComboBoxWksNetworkName.Name = "multiColumnComboBoxWksNetworkName";
            this.multiColumnComboBoxWksNetworkName.SelectedRecordItems = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnComboBoxWksNetworkName.SelectedRecordItems")));
            this.multiColumnComboBoxWksNetworkName.Size = new System.Drawing.Size(221, 21);
            this.multiColumnComboBoxWksNetworkName.TabIndex = 2;
            this.multiColumnComboBoxWksNetworkName.PopupListClosed += new System.EventHandler(this.multiColumnComboBoxWksNetworkName_PopupListClosed);
            this.multiColumnComboBoxWksNetworkName.DropDown += new System.EventHandler(this.multiColumnComboBoxWksNetworkName_DropDown);
            this.multiColumnComboBoxWksNetworkName.Enter += new System.EventHandler(this.multiColumnComboBoxWksNetworkName_Enter);
            // 
            // splitContainerBottom
            // 
            this.splitContainerBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerBottom.Location = new System.Drawing.Point(0, 0);
            this.splitContainerBottom.Name = "splitContainerBottom";
            this.splitContainerBottom.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerBottom.Panel1
            // 
            this.splitContainerBottom.Panel1.Controls.Add(this.splitContainerMiddle);
            // 
            // splitContainerBottom.Panel2
            // 
            this.splitContainerBottom.Panel2.Controls.Add(this.flowLayoutPanelSettings3);
            this.splitContainerBottom.Size = new System.Drawing.Size(702, 335);
            this.splitContainerBottom.SplitterDistance = 220;
            this.splitContainerBottom.TabIndex = 0;
            // 
            // splitContainerMiddle
            // 
            this.splitContainerMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMiddle.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMiddle.Name = "splitContainerMiddle";
            this.splitContainerMiddle.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerMiddle.Panel1
            // 
            this.splitContainerMiddle.Panel1.Controls.Add(this.panelSettings1);
            // 
            // splitContainerMiddle.Panel2
            // 
            this.splitContainerMiddle.Panel2.Controls.Add(this.flowLayoutPanelSettings2);
            this.splitContainerMiddle.Size = new System.Drawing.Size(702, 220);
            this.splitContainerMiddle.SplitterDistance = 110;
            this.splitContainerMiddle.TabIndex = 0;
            // 
            // panelSettings1
            // 
            this.panelSettings1.Controls.Add(this.checkBoxDialup);
            this.panelSettings1.Controls.Add(this.checkBoxLanIP);
            this.panelSettings1.Controls.Add(this.checkBoxDynamicIP);
            this.panelSettings1.Controls.Add(this.checkBoxStartSeparateHubMessageServer);
            this.panelSettings1.Controls.Add(this.labelNetworkIPAddress);
            this.panelSettings1.Controls.Add(this.labelDeviceORI);
            this.panelSettings1.Controls.Add(this.labelUnitID);
            this.panelSettings1.Controls.Add(this.multiColumnComboBoxNetworkIPAddress);
            this.panelSettings1.Controls.Add(this.multiColumnComboBoxDeviceORI);
            this.panelSettings1.Controls.Add(this.multiColumnComboBoxUnitID);
            this.panelSettings1.Controls.Add(this.labelHubMessageServerID);
            this.panelSettings1.Controls.Add(this.labelDeviceIPAddress);
            this.panelSettings1.Controls.Add(this.labelMsgServerID);
            this.panelSettings1.Controls.Add(this.labelMachineID);
            this.panelSettings1.Controls.Add(this.multiColumnComboBoxHubMessageServerID);
            this.panelSettings1.Controls.Add(this.multiColumnComboBoxDeviceIPAddress);
            this.panelSettings1.Controls.Add(this.multiColumnComboBoxMsgServerID);
            this.panelSettings1.Controls.Add(this.multiColumnComboBoxMachineID);
            this.panelSettings1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSettings1.Location = new System.Drawing.Point(0, 0);
            this.panelSettings1.Name = "panelSettings1";
            this.panelSettings1.Size = new System.Drawing.Size(702, 110);
            this.panelSettings1.TabIndex = 0;
            // 
            // checkBoxDialup
            // 
            this.checkBoxDialup.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBoxDialup.Location = new System.Drawing.Point(5, 28);
            this.checkBoxDialup.Name = "checkBoxDialup";
            this.checkBoxDialup.Size = new System.Drawing.Size(80, 30);
            this.checkBoxDialup.TabIndex = 13;
            this.checkBoxDialup.Text = "Use Dialup";
            this.checkBoxDialup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxDialup.UseVisualStyleBackColor = true;
            this.checkBoxDialup.Visible = false;
            // 
            // checkBoxLanIP
            // 
            this.checkBoxLanIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBoxLanIP.Location = new System.Drawing.Point(5, 56);
            this.checkBoxLanIP.Name = "checkBoxLanIP";
            this.checkBoxLanIP.Size = new System.Drawing.Size(60, 35);
            this.checkBoxLanIP.TabIndex = 16;
            this.checkBoxLanIP.Text = "Use Lan IP";
            this.checkBoxLanIP.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.checkBoxLanIP.UseVisualStyleBackColor = true;
            this.checkBoxLanIP.Visible = false;
            // 
            // checkBoxDynamicIP
            // 
            this.checkBoxDynamicIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBoxDynamicIP.Location = new System.Drawing.Point(5, 2);
            this.checkBoxDynamicIP.Name = "checkBoxDynamicIP";
            this.checkBoxDynamicIP.Size = new System.Drawing.Size(102, 30);
            this.checkBoxDynamicIP.TabIndex = 10;
            this.checkBoxDynamicIP.Text = "Use Dynamic IP";
            this.checkBoxDynamicIP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxDynamicIP.UseVisualStyleBackColor = true;
            this.checkBoxDynamicIP.Visible = false;
            this.checkBoxDynamicIP.CheckedChanged += new System.EventHandler(this.checkBoxDynamicIP_CheckedChanged);
            // 
            // checkBoxStartSeparateHubMessageServer
            // 
            this.checkBoxStartSeparateHubMessageServer.AutoSize = true;
            this.checkBoxStartSeparateHubMessageServer.Location = new System.Drawing.Point(157, 88);
            this.checkBoxStartSeparateHubMessageServer.Name = "checkBoxStartSeparateHubMessageServer";
            this.checkBoxStartSeparateHubMessageServer.Size = new System.Drawing.Size(206, 17);
            this.checkBoxStartSeparateHubMessageServer.TabIndex = 19;
            this.checkBoxStartSeparateHubMessageServer.Text = "Start Separate Hub Message Server ?";
            this.checkBoxStartSeparateHubMessageServer.UseVisualStyleBackColor = true;
            this.checkBoxStartSeparateHubMessageServer.CheckedChanged += new System.EventHandler(this.checkBoxStartSeparateHubMessageServer_CheckedChanged);
            this.checkBoxStartSeparateHubMessageServer.CheckStateChanged += new System.EventHandler(this.checkBoxStartSeparateHubMessageServer_CheckStateChanged);
            // 
            // labelNetworkIPAddress
            // 
            this.labelNetworkIPAddress.Location = new System.Drawing.Point(89, 59);
            this.labelNetworkIPAddress.Name = "labelNetworkIPAddress";
            this.labelNetworkIPAddress.Size = new System.Drawing.Size(60, 40);
            this.labelNetworkIPAddress.TabIndex = 14;
            this.labelNetworkIPAddress.Text = " Network IP Address";
            // 
            // labelDeviceORI
            // 
            this.labelDeviceORI.AutoSize = true;
            this.labelDeviceORI.Location = new System.Drawing.Point(89, 35);
            this.labelDeviceORI.Name = "labelDeviceORI";
            this.labelDeviceORI.Size = new System.Drawing.Size(63, 13);
            this.labelDeviceORI.TabIndex = 13;
            this.labelDeviceORI.Text = "Device ORI";
            this.labelDeviceORI.Visible = false;
            // 
            // labelUnitID
            // 
            this.labelUnitID.AutoSize = true;
            this.labelUnitID.Location = new System.Drawing.Point(111, 8);
            this.labelUnitID.Name = "labelUnitID";
            this.labelUnitID.Size = new System.Drawing.Size(40, 13);
            this.labelUnitID.TabIndex = 12;
            this.labelUnitID.Text = "Unit ID";
            this.labelUnitID.Visible = false;
            // 
            // multiColumnComboBoxNetworkIPAddress
            // 
            this.multiColumnComboBoxNetworkIPAddress.ColumnHeaders = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnComboBoxNetworkIPAddress.ColumnHeaders")));
            this.multiColumnComboBoxNetworkIPAddress.ColumnWidths = ((System.Collections.Generic.List<int>)(resources.GetObject("multiColumnComboBoxNetworkIPAddress.ColumnWidths")));
            this.multiColumnComboBoxNetworkIPAddress.DisplayContinue = true;
            this.multiColumnComboBoxNetworkIPAddress.DisplaySelectAll = true;
            this.multiColumnComboBoxNetworkIPAddress.FormattingEnabled = true;
            this.multiColumnComboBoxNetworkIPAddress.ListTitle = "";
            this.multiColumnComboBoxNetworkIPAddress.LoadedRecordItems = ((System.Collections.Generic.List<string[]>)(resources.GetObject("multiColumnComboBoxNetworkIPAddress.LoadedRecordItems")));
            this.multiColumnComboBoxNetworkIPAddress.Location = new System.Drawing.Point(157, 59);
            this.multiColumnComboBoxNetworkIPAddress.MaxLength = 15;
            this.multiColumnComboBoxNetworkIPAddress.MuliSelect = true;
            this.multiColumnComboBoxNetworkIPAddress.Name = "multiColumnComboBoxNetworkIPAddress";
            this.multiColumnComboBoxNetworkIPAddress.SelectedRecordItems = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnComboBoxNetworkIPAddress.SelectedRecordItems")));
            this.multiColumnComboBoxNetworkIPAddress.Size = new System.Drawing.Size(200, 21);
            this.multiColumnComboBoxNetworkIPAddress.TabIndex = 17;
            this.multiColumnComboBoxNetworkIPAddress.PopupListClosed += new System.EventHandler(this.multiColumnComboBoxNetworkIPAddress_PopupListClosed);
            this.multiColumnComboBoxNetworkIPAddress.DropDown += new System.EventHandler(this.multiColumnComboBoxNetworkIPAddress_DropDown);
            this.multiColumnComboBoxNetworkIPAddress.Enter += new System.EventHandler(this.multiColumnComboBoxNetworkIPAddress_Enter);
            // 
            // multiColumnComboBoxDeviceORI
            // 
            this.multiColumnComboBoxDeviceORI.ColumnHeaders = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnComboBoxDeviceORI.ColumnHeaders")));
            this.multiColumnComboBoxDeviceORI.ColumnWidths = ((System.Collections.Generic.List<int>)(resources.GetObject("multiColumnComboBoxDeviceORI.ColumnWidths")));
            this.multiColumnComboBoxDeviceORI.DisplayContinue = true;
            this.multiColumnComboBoxDeviceORI.DisplaySelectAll = true;
            this.multiColumnComboBoxDeviceORI.FormattingEnabled = true;
            this.multiColumnComboBoxDeviceORI.ListTitle = "";
            this.multiColumnComboBoxDeviceORI.LoadedRecordItems = ((System.Collections.Generic.List<string[]>)(resources.GetObject("multiColumnComboBoxDeviceORI.LoadedRecordItems")));
            this.multiColumnComboBoxDeviceORI.Location = new System.Drawing.Point(157, 32);
            this.multiColumnComboBoxDeviceORI.MaxLength = 20;
            this.multiColumnComboBoxDeviceORI.MuliSelect = true;
            this.multiColumnComboBoxDeviceORI.Name = "multiColumnComboBoxDeviceORI";
            this.multiColumnComboBoxDeviceORI.SelectedRecordItems = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnComboBoxDeviceORI.SelectedRecordItems")));
            this.multiColumnComboBoxDeviceORI.Size = new System.Drawing.Size(200, 21);
            this.multiColumnComboBoxDeviceORI.TabIndex = 14;
            this.multiColumnComboBoxDeviceORI.Visible = false;
            this.multiColumnComboBoxDeviceORI.PopupListClosed += new System.EventHandler(this.multiColumnComboBoxDeviceORI_PopupListClosed);
            this.multiColumnComboBoxDeviceORI.Enter += new System.EventHandler(this.multiColumnComboBoxDeviceORI_Enter);
            // 
            // multiColumnComboBoxUnitID
            // 
            this.multiColumnComboBoxUnitID.ColumnHeaders = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnComboBoxUnitID.ColumnHeaders")));
            this.multiColumnComboBoxUnitID.ColumnWidths = ((System.Collections.Generic.List<int>)(resources.GetObject("multiColumnComboBoxUnitID.ColumnWidths")));
            this.multiColumnComboBoxUnitID.DisplayContinue = true;
            this.multiColumnComboBoxUnitID.DisplaySelectAll = true;
            this.multiColumnComboBoxUnitID.FormattingEnabled = true;
            this.multiColumnComboBoxUnitID.ListTitle = "";
            this.multiColumnComboBoxUnitID.LoadedRecordItems = ((System.Collections.Generic.List<string[]>)(resources.GetObject("multiColumnComboBoxUnitID.LoadedRecordItems")));
            this.multiColumnComboBoxUnitID.Location = new System.Drawing.Point(157, 5);
            this.multiColumnComboBoxUnitID.MaxLength = 7;
            this.multiColumnComboBoxUnitID.MuliSelect = true;
            this.multiColumnComboBoxUnitID.Name = "multiColumnComboBoxUnitID";
            this.multiColumnComboBoxUnitID.SelectedRecordItems = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnComboBoxUnitID.SelectedRecordItems")));
            this.multiColumnComboBoxUnitID.Size = new System.Drawing.Size(200, 21);
            this.multiColumnComboBoxUnitID.TabIndex = 11;
            this.multiColumnComboBoxUnitID.Visible = false;
            this.multiColumnComboBoxUnitID.PopupListClosed += new System.EventHandler(this.multiColumnComboBoxUnitID_PopupListClosed);
            this.multiColumnComboBoxUnitID.Enter += new System.EventHandler(this.multiColumnComboBoxUnitID_Enter);
            // 
            // labelHubMessageServerID
            // 
            this.labelHubMessageServerID.AutoSize = true;
            this.labelHubMessageServerID.Location = new System.Drawing.Point(372, 89);
            this.labelHubMessageServerID.Name = "labelHubMessageServerID";
            this.labelHubMessageServerID.Size = new System.Drawing.Size(121, 13);
            this.labelHubMessageServerID.TabIndex = 7;
            this.labelHubMessageServerID.Text = "Hub Message Server ID";
            // 
            // labelDeviceIPAddress
            // 
            this.labelDeviceIPAddress.AutoSize = true;
            this.labelDeviceIPAddress.Location = new System.Drawing.Point(398, 62);
            this.labelDeviceIPAddress.Name = "labelDeviceIPAddress";
            this.labelDeviceIPAddress.Size = new System.Drawing.Size(95, 13);
            this.labelDeviceIPAddress.TabIndex = 6;
            this.labelDeviceIPAddress.Text = "Device IP Address";
            // 
            // labelMsgServerID
            // 
            this.labelMsgServerID.AutoSize = true;
            this.labelMsgServerID.Location = new System.Drawing.Point(363, 35);
            this.labelMsgServerID.Name = "labelMsgServerID";
            this.labelMsgServerID.Size = new System.Drawing.Size(130, 13);
            this.labelMsgServerID.TabIndex = 5;
            this.labelMsgServerID.Text = "Connect to Msg Server ID";
            // 
            // labelMachineID
            // 
            this.labelMachineID.AutoSize = true;
            this.labelMachineID.Location = new System.Drawing.Point(431, 8);
            this.labelMachineID.Name = "labelMachineID";
            this.labelMachineID.Size = new System.Drawing.Size(62, 13);
            this.labelMachineID.TabIndex = 4;
            this.labelMachineID.Text = "Machine ID";
            this.labelMachineID.Visible = false;
            // 
            // multiColumnComboBoxHubMessageServerID
            // 
            this.multiColumnComboBoxHubMessageServerID.ColumnHeaders = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnComboBoxHubMessageServerID.ColumnHeaders")));
            this.multiColumnComboBoxHubMessageServerID.ColumnWidths = ((System.Collections.Generic.List<int>)(resources.GetObject("multiColumnComboBoxHubMessageServerID.ColumnWidths")));
            this.multiColumnComboBoxHubMessageServerID.DisplayContinue = true;
            this.multiColumnComboBoxHubMessageServerID.DisplaySelectAll = true;
            this.multiColumnComboBoxHubMessageServerID.FormattingEnabled = true;
            this.multiColumnComboBoxHubMessageServerID.ListTitle = "";
            this.multiColumnComboBoxHubMessageServerID.LoadedRecordItems = ((System.Collections.Generic.List<string[]>)(resources.GetObject("multiColumnComboBoxHubMessageServerID.LoadedRecordItems")));
            this.multiColumnComboBoxHubMessageServerID.Location = new System.Drawing.Point(499, 86);
            this.multiColumnComboBoxHubMessageServerID.MaxLength = 10;
            this.multiColumnComboBoxHubMessageServerID.MuliSelect = true;
            this.multiColumnComboBoxHubMessageServerID.Name = "multiColumnComboBoxHubMessageServerID";
            this.multiColumnComboBoxHubMessageServerID.SelectedRecordItems = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnComboBoxHubMessageServerID.SelectedRecordItems")));
            this.multiColumnComboBoxHubMessageServerID.Size = new System.Drawing.Size(200, 21);
            this.multiColumnComboBoxHubMessageServerID.TabIndex = 20;
            this.multiColumnComboBoxHubMessageServerID.PopupListClosed += new System.EventHandler(this.multiColumnComboBoxHubMessageServerID_PopupListClosed);
            this.multiColumnComboBoxHubMessageServerID.DropDown += new System.EventHandler(this.multiColumnComboBoxHubMessageServerID_DropDown);
            this.multiColumnComboBoxHubMessageServerID.Enter += new System.EventHandler(this.multiColumnComboBoxHubMessageServerID_Enter);
            this.multiColumnComboBoxHubMessageServerID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.multiColumnComboBoxHubMessageServerID_KeyPress);
            // 
            // multiColumnComboBoxDeviceIPAddress
            // 
            this.multiColumnComboBoxDeviceIPAddress.ColumnHeaders = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnComboBoxDeviceIPAddress.ColumnHeaders")));
            this.multiColumnComboBoxDeviceIPAddress.ColumnWidths = ((System.Collections.Generic.List<int>)(resources.GetObject("multiColumnComboBoxDeviceIPAddress.ColumnWidths")));
            this.multiColumnComboBoxDeviceIPAddress.DisplayContinue = true;
            this.multiColumnComboBoxDeviceIPAddress.DisplaySelectAll = true;
            this.multiColumnComboBoxDeviceIPAddress.FormattingEnabled = true;
            this.multiColumnComboBoxDeviceIPAddress.ListTitle = "";
            this.multiColumnComboBoxDeviceIPAddress.LoadedRecordItems = ((System.Collections.Generic.List<string[]>)(resources.GetObject("multiColumnComboBoxDeviceIPAddress.LoadedRecordItems")));
            this.multiColumnComboBoxDeviceIPAddress.Location = new System.Drawing.Point(499, 59);
            this.multiColumnComboBoxDeviceIPAddress.MaxLength = 15;
            this.multiColumnComboBoxDeviceIPAddress.MuliSelect = true;
            this.multiColumnComboBoxDeviceIPAddress.Name = "multiColumnComboBoxDeviceIPAddress";
            this.multiColumnComboBoxDeviceIPAddress.SelectedRecordItems = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnComboBoxDeviceIPAddress.SelectedRecordItems")));
            this.multiColumnComboBoxDeviceIPAddress.Size = new System.Drawing.Size(200, 21);
            this.multiColumnComboBoxDeviceIPAddress.TabIndex = 18;
            this.multiColumnComboBoxDeviceIPAddress.PopupListClosed += new System.EventHandler(this.multiColumnComboBoxDeviceIPAddress_PopupListClosed);
            this.multiColumnComboBoxDeviceIPAddress.DropDown += new System.EventHandler(this.multiColumnComboBoxDeviceIPAddress_DropDown);
            this.multiColumnComboBoxDeviceIPAddress.Enter += new System.EventHandler(this.multiColumnComboBoxDeviceIPAddress_Enter);
            // 
            // multiColumnComboBoxMsgServerID
            // 
            this.multiColumnComboBoxMsgServerID.ColumnHeaders = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnComboBoxMsgServerID.ColumnHeaders")));
            this.multiColumnComboBoxMsgServerID.ColumnWidths = ((System.Collections.Generic.List<int>)(resources.GetObject("multiColumnComboBoxMsgServerID.ColumnWidths")));
            this.multiColumnComboBoxMsgServerID.DisplayContinue = true;
            this.multiColumnComboBoxMsgServerID.DisplaySelectAll = true;
            this.multiColumnComboBoxMsgServerID.FormattingEnabled = true;
            this.multiColumnComboBoxMsgServerID.ListTitle = "";
            this.multiColumnComboBoxMsgServerID.LoadedRecordItems = ((System.Collections.Generic.List<string[]>)(resources.GetObject("multiColumnComboBoxMsgServerID.LoadedRecordItems")));
            this.multiColumnComboBoxMsgServerID.Location = new System.Drawing.Point(499, 32);
            this.multiColumnComboBoxMsgServerID.MaxLength = 10;
            this.multiColumnComboBoxMsgServerID.MuliSelect = true;
            this.multiColumnComboBoxMsgServerID.Name = "multiColumnComboBoxMsgServerID";
            this.multiColumnComboBoxMsgServerID.SelectedRecordItems = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnComboBoxMsgServerID.SelectedRecordItems")));
            this.multiColumnComboBoxMsgServerID.Size = new System.Drawing.Size(200, 21);
            this.multiColumnComboBoxMsgServerID.TabIndex = 15;
            this.multiColumnComboBoxMsgServerID.PopupListClosed += new System.EventHandler(this.multiColumnComboBoxMsgServerID_PopupListClosed);
            this.multiColumnComboBoxMsgServerID.DropDown += new System.EventHandler(this.multiColumnComboBoxMsgServerID_DropDown);
            this.multiColumnComboBoxMsgServerID.Enter += new System.EventHandler(this.multiColumnComboBoxMsgServerID_Enter);
            this.multiColumnComboBoxMsgServerID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.multiColumnComboBoxMsgServerID_KeyPress);
            // 
            // multiColumnComboBoxMachineID
            // 
            this.multiColumnComboBoxMachineID.ColumnHeaders = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnComboBoxMachineID.ColumnHeaders")));
            this.multiColumnComboBoxMachineID.ColumnWidths = ((System.Collections.Generic.List<int>)(resources.GetObject("multiColumnComboBoxMachineID.ColumnWidths")));
            this.multiColumnComboBoxMachineID.DisplayContinue = true;
            this.multiColumnComboBoxMachineID.DisplaySelectAll = true;
            this.multiColumnComboBoxMachineID.FormattingEnabled = true;
            this.multiColumnComboBoxMachineID.ListTitle = "";
            this.multiColumnComboBoxMachineID.LoadedRecordItems = ((System.Collections.Generic.List<string[]>)(resources.GetObject("multiColumnComboBoxMachineID.LoadedRecordItems")));
            this.multiColumnComboBoxMachineID.Location = new System.Drawing.Point(499, 5);
            this.multiColumnComboBoxMachineID.MaxLength = 4;
            this.multiColumnComboBoxMachineID.MuliSelect = true;
            this.multiColumnComboBoxMachineID.Name = "multiColumnComboBoxMachineID";
            this.multiColumnComboBoxMachineID.SelectedRecordItems = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnComboBoxMachineID.SelectedRecordItems")));
            this.multiColumnComboBoxMachineID.Size = new System.Drawing.Size(200, 21);
            this.multiColumnComboBoxMachineID.TabIndex = 12;
            this.multiColumnComboBoxMachineID.Visible = false;
            this.multiColumnComboBoxMachineID.PopupListClosed += new System.EventHandler(this.multiColumnComboBoxMachineID_PopupListClosed);
            this.multiColumnComboBoxMachineID.Enter += new System.EventHandler(this.multiColumnComboBoxMachineID_Enter);
            // 
            // flowLayoutPanelSettings2
            // 
            this.flowLayoutPanelSettings2.Controls.Add(this.groupBoxMobileStartUpSettings);
            this.flowLayoutPanelSettings2.Controls.Add(this.groupBoxLanStartUpSettings);
            this.flowLayoutPanelSettings2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelSettings2.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelSettings2.Name = "flowLayoutPanelSettings2";
            this.flowLayoutPanelSettings2.Size = new System.Drawing.Size(702, 106);
            this.flowLayoutPanelSettings2.TabIndex = 0;
            // 
            // groupBoxMobileStartUpSettings
            // 
            this.groupBoxMobileStartUpSettings.BackColor = System.Drawing.Color.White;
            this.groupBoxMobileStartUpSettings.Controls.Add(this.checkBoxStartEMS);
            this.groupBoxMobileStartUpSettings.Controls.Add(this.checkBoxStartInvest);
            this.groupBoxMobileStartUpSettings.Controls.Add(this.checkBoxStartRecords);
            this.groupBoxMobileStartUpSettings.Controls.Add(this.checkBoxStartCivil);
            this.groupBoxMobileStartUpSettings.Controls.Add(this.checkBoxStartFire);
            this.groupBoxMobileStartUpSettings.Controls.Add(this.checkBoxStartAVL);
            this.groupBoxMobileStartUpSettings.Location = new System.Drawing.Point(3, 3);
            this.groupBoxMobileStartUpSettings.Name = "groupBoxMobileStartUpSettings";
            this.groupBoxMobileStartUpSettings.Size = new System.Drawing.Size(200, 100);
            this.groupBoxMobileStartUpSettings.TabIndex = 0;
            this.groupBoxMobileStartUpSettings.TabStop = false;
            this.groupBoxMobileStartUpSettings.Text = "Mobile StartUp Settings";
            this.groupBoxMobileStartUpSettings.Visible = false;
            // 
            // checkBoxStartEMS
            // 
            this.checkBoxStartEMS.AutoSize = true;
            this.checkBoxStartEMS.Location = new System.Drawing.Point(103, 65);
            this.checkBoxStartEMS.Name = "checkBoxStartEMS";
            this.checkBoxStartEMS.Size = new System.Drawing.Size(80, 17);
            this.checkBoxStartEMS.TabIndex = 26;
            this.checkBoxStartEMS.Text = "Start EMS?";
            this.checkBoxStartEMS.UseVisualStyleBackColor = true;
            // 
            // checkBoxStartInvest
            // 
            this.checkBoxStartInvest.AutoSize = true;
            this.checkBoxStartInvest.Location = new System.Drawing.Point(103, 42);
            this.checkBoxStartInvest.Name = "checkBoxStartInvest";
            this.checkBoxStartInvest.Size = new System.Drawing.Size(86, 17);
            this.checkBoxStartInvest.TabIndex = 24;
            this.checkBoxStartInvest.Text = "Start Invest?";
            this.checkBoxStartInvest.UseVisualStyleBackColor = true;
            // 
            // checkBoxStartRecords
            // 
            this.checkBoxStartRecords.AutoSize = true;
            this.checkBoxStartRecords.Location = new System.Drawing.Point(103, 19);
            this.checkBoxStartRecords.Name = "checkBoxStartRecords";
            this.checkBoxStartRecords.Size = new System.Drawing.Size(97, 17);
            this.checkBoxStartRecords.TabIndex = 22;
            this.checkBoxStartRecords.Text = "Start Records?";
            this.checkBoxStartRecords.UseVisualStyleBackColor = true;
            // 
            // checkBoxStartCivil
            // 
            this.checkBoxStartCivil.AutoSize = true;
            this.checkBoxStartCivil.Location = new System.Drawing.Point(11, 65);
            this.checkBoxStartCivil.Name = "checkBoxStartCivil";
            this.checkBoxStartCivil.Size = new System.Drawing.Size(76, 17);
            this.checkBoxStartCivil.TabIndex = 25;
            this.checkBoxStartCivil.Text = "Start Civil?";
            this.checkBoxStartCivil.UseVisualStyleBackColor = true;
            // 
            // checkBoxStartFire
            // 
            this.checkBoxStartFire.AutoSize = true;
            this.checkBoxStartFire.Location = new System.Drawing.Point(11, 42);
            this.checkBoxStartFire.Name = "checkBoxStartFire";
            this.checkBoxStartFire.Size = new System.Drawing.Size(74, 17);
            this.checkBoxStartFire.TabIndex = 23;
            this.checkBoxStartFire.Text = "Start Fire?";
            this.checkBoxStartFire.UseVisualStyleBackColor = true;
            // 
            // checkBoxStartAVL
            // 
            this.checkBoxStartAVL.AutoSize = true;
            this.checkBoxStartAVL.Location = new System.Drawing.Point(11, 19);
            this.checkBoxStartAVL.Name = "checkBoxStartAVL";
            this.checkBoxStartAVL.Size = new System.Drawing.Size(77, 17);
            this.checkBoxStartAVL.TabIndex = 21;
            this.checkBoxStartAVL.Text = "Start AVL?";
            this.checkBoxStartAVL.UseVisualStyleBackColor = true;
            // 
            // groupBoxLanStartUpSettings
            // 
            this.groupBoxLanStartUpSettings.BackColor = System.Drawing.Color.White;
            this.groupBoxLanStartUpSettings.Controls.Add(this.labelMobileDevMods);
            this.groupBoxLanStartUpSettings.Controls.Add(this.textBoxMobileDevMods);
            this.groupBoxLanStartUpSettings.Controls.Add(this.labelnvPath);
            this.groupBoxLanStartUpSettings.Controls.Add(this.textBoxMailMods);
            this.groupBoxLanStartUpSettings.Controls.Add(this.textBoxEMSMods);
            this.groupBoxLanStartUpSettings.Controls.Add(this.textBoxInvPath);
            this.groupBoxLanStartUpSettings.Controls.Add(this.textBoxFMSMods);
            this.groupBoxLanStartUpSettings.Controls.Add(this.labelMailMods);
            this.groupBoxLanStartUpSettings.Controls.Add(this.labelEMSMods);
            this.groupBoxLanStartUpSettings.Controls.Add(this.labelFMSMods);
            this.groupBoxLanStartUpSettings.Controls.Add(this.textBoxMPSMods);
            this.groupBoxLanStartUpSettings.Controls.Add(this.labelMPSMods);
            this.groupBoxLanStartUpSettings.Controls.Add(this.textBoxXAMods);
            this.groupBoxLanStartUpSettings.Controls.Add(this.textBoxStateMods);
            this.groupBoxLanStartUpSettings.Controls.Add(this.textBoxINVMods);
            this.groupBoxLanStartUpSettings.Controls.Add(this.labelXAMods);
            this.groupBoxLanStartUpSettings.Controls.Add(this.labelStateMods);
            this.groupBoxLanStartUpSettings.Controls.Add(this.labelINVMods);
            this.groupBoxLanStartUpSettings.Controls.Add(this.textBoxRMSMods);
            this.groupBoxLanStartUpSettings.Controls.Add(this.labelRMSMods);
            this.groupBoxLanStartUpSettings.Location = new System.Drawing.Point(209, 3);
            this.groupBoxLanStartUpSettings.Name = "groupBoxLanStartUpSettings";
            this.groupBoxLanStartUpSettings.Size = new System.Drawing.Size(490, 100);
            this.groupBoxLanStartUpSettings.TabIndex = 1;
            this.groupBoxLanStartUpSettings.TabStop = false;
            this.groupBoxLanStartUpSettings.Text = "Lan StartUp Settings";
            // 
            // labelMobileDevMods
            // 
            this.labelMobileDevMods.AutoSize = true;
            this.labelMobileDevMods.Location = new System.Drawing.Point(325, 59);
            this.labelMobileDevMods.Name = "labelMobileDevMods";
            this.labelMobileDevMods.Size = new System.Drawing.Size(120, 13);
            this.labelMobileDevMods.TabIndex = 47;
            this.labelMobileDevMods.Text = "Number Mobile Devices";
            // 
            // textBoxMobileDevMods
            // 
            this.textBoxMobileDevMods.Location = new System.Drawing.Point(451, 56);
            this.textBoxMobileDevMods.MaxLength = 2;
            this.textBoxMobileDevMods.Name = "textBoxMobileDevMods";
            this.textBoxMobileDevMods.Size = new System.Drawing.Size(30, 20);
            this.textBoxMobileDevMods.TabIndex = 46;
            this.textBoxMobileDevMods.TextChanged += new System.EventHandler(this.textBoxMobileDevMods_TextChanged);
            // 
            // labelnvPath
            // 
            this.labelnvPath.AutoSize = true;
            this.labelnvPath.Location = new System.Drawing.Point(8, 81);
            this.labelnvPath.Name = "labelnvPath";
            this.labelnvPath.Size = new System.Drawing.Size(49, 13);
            this.labelnvPath.TabIndex = 45;
            this.labelnvPath.Text = "INV path";
            this.labelnvPath.Visible = false;
            // 
            // textBoxMailMods
            // 
            this.textBoxMailMods.Location = new System.Drawing.Point(451, 10);
            this.textBoxMailMods.MaxLength = 2;
            this.textBoxMailMods.Name = "textBoxMailMods";
            this.textBoxMailMods.Size = new System.Drawing.Size(30, 20);
            this.textBoxMailMods.TabIndex = 29;
            this.textBoxMailMods.TextChanged += new System.EventHandler(this.textBoxMailMods_TextChanged);
            // 
            // textBoxEMSMods
            // 
            this.textBoxEMSMods.Location = new System.Drawing.Point(286, 56);
            this.textBoxEMSMods.MaxLength = 2;
            this.textBoxEMSMods.Name = "textBoxEMSMods";
            this.textBoxEMSMods.Size = new System.Drawing.Size(30, 20);
            this.textBoxEMSMods.TabIndex = 34;
            this.textBoxEMSMods.TextChanged += new System.EventHandler(this.textBoxEMSMods_TextChanged);
            // 
            // textBoxInvPath
            // 
            this.textBoxInvPath.Location = new System.Drawing.Point(63, 78);
            this.textBoxInvPath.MaxLength = 250;
            this.textBoxInvPath.Name = "textBoxInvPath";
            this.textBoxInvPath.Size = new System.Drawing.Size(372, 20);
            this.textBoxInvPath.TabIndex = 44;
            this.textBoxInvPath.Visible = false;
            // 
            // textBoxFMSMods
            // 
            this.textBoxFMSMods.Location = new System.Drawing.Point(286, 33);
            this.textBoxFMSMods.MaxLength = 2;
            this.textBoxFMSMods.Name = "textBoxFMSMods";
            this.textBoxFMSMods.Size = new System.Drawing.Size(30, 20);
            this.textBoxFMSMods.TabIndex = 31;
            this.textBoxFMSMods.TextChanged += new System.EventHandler(this.textBoxFMSMods_TextChanged);
            // 
            // labelMailMods
            // 
            this.labelMailMods.AutoSize = true;
            this.labelMailMods.Location = new System.Drawing.Point(330, 17);
            this.labelMailMods.Name = "labelMailMods";
            this.labelMailMods.Size = new System.Drawing.Size(115, 13);
            this.labelMailMods.TabIndex = 23;
            this.labelMailMods.Text = "Number MAIL Modules";
            // 
            // labelEMSMods
            // 
            this.labelEMSMods.AutoSize = true;
            this.labelEMSMods.Location = new System.Drawing.Point(167, 60);
            this.labelEMSMods.Name = "labelEMSMods";
            this.labelEMSMods.Size = new System.Drawing.Size(113, 13);
            this.labelEMSMods.TabIndex = 22;
            this.labelEMSMods.Text = "Number EMS Modules";
            // 
            // labelFMSMods
            // 
            this.labelFMSMods.AutoSize = true;
            this.labelFMSMods.Location = new System.Drawing.Point(168, 38);
            this.labelFMSMods.Name = "labelFMSMods";
            this.labelFMSMods.Size = new System.Drawing.Size(112, 13);
            this.labelFMSMods.TabIndex = 21;
            this.labelFMSMods.Text = "Number FMS Modules";
            // 
            // textBoxMPSMods
            // 
            this.textBoxMPSMods.Location = new System.Drawing.Point(286, 10);
            this.textBoxMPSMods.MaxLength = 2;
            this.textBoxMPSMods.Name = "textBoxMPSMods";
            this.textBoxMPSMods.Size = new System.Drawing.Size(30, 20);
            this.textBoxMPSMods.TabIndex = 28;
            this.textBoxMPSMods.TextChanged += new System.EventHandler(this.textBoxMPSMods_TextChanged);
            // 
            // labelMPSMods
            // 
            this.labelMPSMods.AutoSize = true;
            this.labelMPSMods.Location = new System.Drawing.Point(167, 17);
            this.labelMPSMods.Name = "labelMPSMods";
            this.labelMPSMods.Size = new System.Drawing.Size(113, 13);
            this.labelMPSMods.TabIndex = 19;
            this.labelMPSMods.Text = "Number MPS Modules";
            // 
            // textBoxXAMods
            // 
            this.textBoxXAMods.Location = new System.Drawing.Point(451, 33);
            this.textBoxXAMods.MaxLength = 2;
            this.textBoxXAMods.Name = "textBoxXAMods";
            this.textBoxXAMods.Size = new System.Drawing.Size(30, 20);
            this.textBoxXAMods.TabIndex = 32;
            this.textBoxXAMods.TextChanged += new System.EventHandler(this.textBoxXAMods_TextChanged);
            // 
            // textBoxStateMods
            // 
            this.textBoxStateMods.Location = new System.Drawing.Point(131, 56);
            this.textBoxStateMods.MaxLength = 2;
            this.textBoxStateMods.Name = "textBoxStateMods";
            this.textBoxStateMods.Size = new System.Drawing.Size(30, 20);
            this.textBoxStateMods.TabIndex = 33;
            this.textBoxStateMods.TextChanged += new System.EventHandler(this.textBoxStateMods_TextChanged);
            // 
            // textBoxINVMods
            // 
            this.textBoxINVMods.Location = new System.Drawing.Point(131, 33);
            this.textBoxINVMods.MaxLength = 2;
            this.textBoxINVMods.Name = "textBoxINVMods";
            this.textBoxINVMods.Size = new System.Drawing.Size(30, 20);
            this.textBoxINVMods.TabIndex = 30;
            this.textBoxINVMods.TextChanged += new System.EventHandler(this.textBoxINVMods_TextChanged);
            // 
            // labelXAMods
            // 
            this.labelXAMods.AutoSize = true;
            this.labelXAMods.Location = new System.Drawing.Point(338, 38);
            this.labelXAMods.Name = "labelXAMods";
            this.labelXAMods.Size = new System.Drawing.Size(107, 13);
            this.labelXAMods.TabIndex = 15;
            this.labelXAMods.Text = "Number XA  Modules";
            // 
            // labelStateMods
            // 
            this.labelStateMods.AutoSize = true;
            this.labelStateMods.Location = new System.Drawing.Point(4, 60);
            this.labelStateMods.Name = "labelStateMods";
            this.labelStateMods.Size = new System.Drawing.Size(115, 13);
            this.labelStateMods.TabIndex = 13;
            this.labelStateMods.Text = "Number State Modules";
            // 
            // labelINVMods
            // 
            this.labelINVMods.AutoSize = true;
            this.labelINVMods.Location = new System.Drawing.Point(18, 38);
            this.labelINVMods.Name = "labelINVMods";
            this.labelINVMods.Size = new System.Drawing.Size(108, 13);
            this.labelINVMods.TabIndex = 11;
            this.labelINVMods.Text = "Number INV Modules";
            // 
            // textBoxRMSMods
            // 
            this.textBoxRMSMods.Location = new System.Drawing.Point(131, 10);
            this.textBoxRMSMods.MaxLength = 2;
            this.textBoxRMSMods.Name = "textBoxRMSMods";
            this.textBoxRMSMods.Size = new System.Drawing.Size(30, 20);
            this.textBoxRMSMods.TabIndex = 27;
            this.textBoxRMSMods.TextChanged += new System.EventHandler(this.textBoxRMSMods_TextChanged);
            // 
            // labelRMSMods
            // 
            this.labelRMSMods.AutoSize = true;
            this.labelRMSMods.Location = new System.Drawing.Point(13, 17);
            this.labelRMSMods.Name = "labelRMSMods";
            this.labelRMSMods.Size = new System.Drawing.Size(114, 13);
            this.labelRMSMods.TabIndex = 9;
            this.labelRMSMods.Text = "Number RMS Modules";
            // 
            // flowLayoutPanelSettings3
            // 
            this.flowLayoutPanelSettings3.Controls.Add(this.panelText2Speech);
            this.flowLayoutPanelSettings3.Controls.Add(this.panelScanner);
            this.flowLayoutPanelSettings3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelSettings3.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelSettings3.Name = "flowLayoutPanelSettings3";
            this.flowLayoutPanelSettings3.Size = new System.Drawing.Size(702, 111);
            this.flowLayoutPanelSettings3.TabIndex = 0;
            // 
            // panelText2Speech
            // 
            this.panelText2Speech.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.panelText2Speech.Controls.Add(this.groupBoxText2Speech);
            this.panelText2Speech.Controls.Add(this.checkBoxSpeech2Text);
            this.panelText2Speech.Controls.Add(this.checkBoxText2Speech);
            this.panelText2Speech.Location = new System.Drawing.Point(3, 3);
            this.panelText2Speech.Name = "panelText2Speech";
            this.panelText2Speech.Size = new System.Drawing.Size(696, 65);
            this.panelText2Speech.TabIndex = 1;
            this.panelText2Speech.Visible = false;
            // 
            // groupBoxText2Speech
            // 
            this.groupBoxText2Speech.BackColor = System.Drawing.Color.White;
            this.groupBoxText2Speech.Controls.Add(this.checkBoxSate);
            this.groupBoxText2Speech.Controls.Add(this.checkBoxDispatchStatus);
            this.groupBoxText2Speech.Controls.Add(this.checkBoxOthersDispatchStatus);
            this.groupBoxText2Speech.Controls.Add(this.checkBoxMail);
            this.groupBoxText2Speech.Controls.Add(this.checkBoxCase);
            this.groupBoxText2Speech.Controls.Add(this.checkBoxMailNotification);
            this.groupBoxText2Speech.Controls.Add(this.checkBoxChat);
            this.groupBoxText2Speech.Location = new System.Drawing.Point(164, 3);
            this.groupBoxText2Speech.Name = "groupBoxText2Speech";
            this.groupBoxText2Speech.Size = new System.Drawing.Size(530, 59);
            this.groupBoxText2Speech.TabIndex = 13;
            this.groupBoxText2Speech.TabStop = false;
            this.groupBoxText2Speech.Text = "Use Text to Speech for";
            // 
            // checkBoxSate
            // 
            this.checkBoxSate.AutoSize = true;
            this.checkBoxSate.Location = new System.Drawing.Point(62, 20);
            this.checkBoxSate.Name = "checkBoxSate";
            this.checkBoxSate.Size = new System.Drawing.Size(113, 17);
            this.checkBoxSate.TabIndex = 37;
            this.checkBoxSate.Text = "State Responses?";
            this.checkBoxSate.UseVisualStyleBackColor = true;
            // 
            // checkBoxDispatchStatus
            // 
            this.checkBoxDispatchStatus.AutoSize = true;
            this.checkBoxDispatchStatus.Location = new System.Drawing.Point(181, 36);
            this.checkBoxDispatchStatus.Name = "checkBoxDispatchStatus";
            this.checkBoxDispatchStatus.Size = new System.Drawing.Size(150, 17);
            this.checkBoxDispatchStatus.TabIndex = 41;
            this.checkBoxDispatchStatus.Text = "Dispatch Status Updates?";
            this.checkBoxDispatchStatus.UseVisualStyleBackColor = true;
            this.checkBoxDispatchStatus.Visible = false;
            // 
            // checkBoxOthersDispatchStatus
            // 
            this.checkBoxOthersDispatchStatus.AutoSize = true;
            this.checkBoxOthersDispatchStatus.Location = new System.Drawing.Point(332, 36);
            this.checkBoxOthersDispatchStatus.Name = "checkBoxOthersDispatchStatus";
            this.checkBoxOthersDispatchStatus.Size = new System.Drawing.Size(186, 17);
            this.checkBoxOthersDispatchStatus.TabIndex = 42;
            this.checkBoxOthersDispatchStatus.Text = "Other\'s Dispatch Status Updates?";
            this.checkBoxOthersDispatchStatus.UseVisualStyleBackColor = true;
            this.checkBoxOthersDispatchStatus.Visible = false;
            // 
            // checkBoxMail
            // 
            this.checkBoxMail.AutoSize = true;
            this.checkBoxMail.Location = new System.Drawing.Point(7, 36);
            this.checkBoxMail.Name = "checkBoxMail";
            this.checkBoxMail.Size = new System.Drawing.Size(51, 17);
            this.checkBoxMail.TabIndex = 39;
            this.checkBoxMail.Text = "Mail?";
            this.checkBoxMail.UseVisualStyleBackColor = true;
            this.checkBoxMail.Visible = false;
            // 
            // checkBoxCase
            // 
            this.checkBoxCase.AutoSize = true;
            this.checkBoxCase.Location = new System.Drawing.Point(181, 20);
            this.checkBoxCase.Name = "checkBoxCase";
            this.checkBoxCase.Size = new System.Drawing.Size(177, 17);
            this.checkBoxCase.TabIndex = 38;
            this.checkBoxCase.Text = "Case Management Notification?";
            this.checkBoxCase.UseVisualStyleBackColor = true;
            this.checkBoxCase.Visible = false;
            // 
            // checkBoxMailNotification
            // 
            this.checkBoxMailNotification.AutoSize = true;
            this.checkBoxMailNotification.Location = new System.Drawing.Point(62, 36);
            this.checkBoxMailNotification.Name = "checkBoxMailNotification";
            this.checkBoxMailNotification.Size = new System.Drawing.Size(107, 17);
            this.checkBoxMailNotification.TabIndex = 40;
            this.checkBoxMailNotification.Text = "Mail Notification?";
            this.checkBoxMailNotification.UseVisualStyleBackColor = true;
            this.checkBoxMailNotification.Visible = false;
            // 
            // checkBoxChat
            // 
            this.checkBoxChat.AutoSize = true;
            this.checkBoxChat.Location = new System.Drawing.Point(7, 20);
            this.checkBoxChat.Name = "checkBoxChat";
            this.checkBoxChat.Size = new System.Drawing.Size(54, 17);
            this.checkBoxChat.TabIndex = 36;
            this.checkBoxChat.Text = "Chat?";
            this.checkBoxChat.UseVisualStyleBackColor = true;
            // 
            // checkBoxSpeech2Text
            // 
            this.checkBoxSpeech2Text.AutoSize = true;
            this.checkBoxSpeech2Text.Location = new System.Drawing.Point(11, 40);
            this.checkBoxSpeech2Text.Name = "checkBoxSpeech2Text";
            this.checkBoxSpeech2Text.Size = new System.Drawing.Size(147, 17);
            this.checkBoxSpeech2Text.TabIndex = 43;
            this.checkBoxSpeech2Text.Text = "Activate Speech to Text?";
            this.checkBoxSpeech2Text.UseVisualStyleBackColor = true;
            // 
            // checkBoxText2Speech
            // 
            this.checkBoxText2Speech.AutoSize = true;
            this.checkBoxText2Speech.Location = new System.Drawing.Point(11, 9);
            this.checkBoxText2Speech.Name = "checkBoxText2Speech";
            this.checkBoxText2Speech.Size = new System.Drawing.Size(147, 17);
            this.checkBoxText2Speech.TabIndex = 35;
            this.checkBoxText2Speech.Text = "Activate Text to Speech?";
            this.checkBoxText2Speech.UseVisualStyleBackColor = true;
            // 
            // panelScanner
            // 
            this.panelScanner.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.panelScanner.Controls.Add(this.groupBoxScanner);
            this.panelScanner.Location = new System.Drawing.Point(3, 74);
            this.panelScanner.Name = "panelScanner";
            this.panelScanner.Size = new System.Drawing.Size(696, 37);
            this.panelScanner.TabIndex = 2;
            // 
            // groupBoxScanner
            // 
            this.groupBoxScanner.BackColor = System.Drawing.Color.White;
            this.groupBoxScanner.Controls.Add(this.textBoxComPortSettings);
            this.groupBoxScanner.Controls.Add(this.labelComPortSettings);
            this.groupBoxScanner.Controls.Add(this.textBoxComPort);
            this.groupBoxScanner.Controls.Add(this.labelComPort);
            this.groupBoxScanner.Controls.Add(this.labelScannerType);
            this.groupBoxScanner.Controls.Add(this.multiColumnComboBoxScannerType);
            this.groupBoxScanner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxScanner.Location = new System.Drawing.Point(0, 0);
            this.groupBoxScanner.Name = "groupBoxScanner";
            this.groupBoxScanner.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBoxScanner.Size = new System.Drawing.Size(696, 37);
            this.groupBoxScanner.TabIndex = 0;
            this.groupBoxScanner.TabStop = false;
            this.groupBoxScanner.Text = "2D Barcode reader - Driver\'s License Scanner";
            this.groupBoxScanner.Visible = false;
            // 
            // textBoxComPortSettings
            // 
            this.textBoxComPortSettings.Location = new System.Drawing.Point(500, 13);
            this.textBoxComPortSettings.MaxLength = 2;
            this.textBoxComPortSettings.Name = "textBoxComPortSettings";
            this.textBoxComPortSettings.Size = new System.Drawing.Size(152, 20);
            this.textBoxComPortSettings.TabIndex = 47;
            // 
            // labelComPortSettings
            // 
            this.labelComPortSettings.AutoSize = true;
            this.labelComPortSettings.Location = new System.Drawing.Point(401, 16);
            this.labelComPortSettings.Name = "labelComPortSettings";
            this.labelComPortSettings.Size = new System.Drawing.Size(94, 13);
            this.labelComPortSettings.TabIndex = 103;
            this.labelComPortSettings.Text = "COM Port Settings";
            // 
            // textBoxComPort
            // 
            this.textBoxComPort.Location = new System.Drawing.Point(330, 13);
            this.textBoxComPort.MaxLength = 6;
            this.textBoxComPort.Name = "textBoxComPort";
            this.textBoxComPort.Size = new System.Drawing.Size(47, 20);
            this.textBoxComPort.TabIndex = 46;
            // 
            // labelComPort
            // 
            this.labelComPort.AutoSize = true;
            this.labelComPort.Location = new System.Drawing.Point(272, 18);
            this.labelComPort.Name = "labelComPort";
            this.labelComPort.Size = new System.Drawing.Size(53, 13);
            this.labelComPort.TabIndex = 102;
            this.labelComPort.Text = "COM Port";
            // 
            // labelScannerType
            // 
            this.labelScannerType.AutoSize = true;
            this.labelScannerType.Location = new System.Drawing.Point(14, 17);
            this.labelScannerType.Name = "labelScannerType";
            this.labelScannerType.Size = new System.Drawing.Size(74, 13);
            this.labelScannerType.TabIndex = 101;
            this.labelScannerType.Text = "Scanner Type";
            // 
            // multiColumnComboBoxScannerType
            // 
            this.multiColumnComboBoxScannerType.ColumnHeaders = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnComboBoxScannerType.ColumnHeaders")));
            this.multiColumnComboBoxScannerType.ColumnWidths = ((System.Collections.Generic.List<int>)(resources.GetObject("multiColumnComboBoxScannerType.ColumnWidths")));
            this.multiColumnComboBoxScannerType.DisplayContinue = true;
            this.multiColumnComboBoxScannerType.DisplaySelectAll = true;
            this.multiColumnComboBoxScannerType.FormattingEnabled = true;
            this.multiColumnComboBoxScannerType.ListTitle = "";
            this.multiColumnComboBoxScannerType.LoadedRecordItems = ((System.Collections.Generic.List<string[]>)(resources.GetObject("multiColumnComboBoxScannerType.LoadedRecordItems")));
            this.multiColumnComboBoxScannerType.Location = new System.Drawing.Point(94, 13);
            this.multiColumnComboBoxScannerType.MuliSelect = true;
            this.multiColumnComboBoxScannerType.Name = "multiColumnComboBoxScannerType";
            this.multiColumnComboBoxScannerType.SelectedRecordItems = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnComboBoxScannerType.SelectedRecordItems")));
            this.multiColumnComboBoxScannerType.Size = new System.Drawing.Size(150, 21);
            this.multiColumnComboBoxScannerType.TabIndex = 45;
            this.multiColumnComboBoxScannerType.PopupListClosed += new System.EventHandler(this.multiColumnComboBoxScannerType_PopupListClosed);
            this.multiColumnComboBoxScannerType.Enter += new System.EventHandler(this.multiColumnComboBoxScannerType_Enter);
            // 
            // MessagingWorkstationSettingsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContainerMain);
            this.Name = "MessagingWorkstationSettingsView";
            this.Size = new System.Drawing.Size(702, 429);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel1.PerformLayout();
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.groupBoxStart.ResumeLayout(false);
            this.groupBoxStart.PerformLayout();
            this.splitContainerBottom.Panel1.ResumeLayout(false);
            this.splitContainerBottom.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerBottom)).EndInit();
            this.splitContainerBottom.ResumeLayout(false);
            this.splitContainerMiddle.Panel1.ResumeLayout(false);
            this.splitContainerMiddle.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMiddle)).EndInit();
            this.splitContainerMiddle.ResumeLayout(false);
            this.panelSettings1.ResumeLayout(false);
            this.panelSettings1.PerformLayout();
            this.flowLayoutPanelSettings2.ResumeLayout(false);
            this.groupBoxMobileStartUpSettings.ResumeLayout(false);
            this.groupBoxMobileStartUpSettings.PerformLayout();
            this.groupBoxLanStartUpSettings.ResumeLayout(false);
            this.groupBoxLanStartUpSettings.PerformLayout();
            this.flowLayoutPanelSettings3.ResumeLayout(false);
            this.panelText2Speech.ResumeLayout(false);
            this.panelText2Speech.PerformLayout();
            this.groupBoxText2Speech.ResumeLayout(false);
            this.groupBoxText2Speech.PerformLayout();
            this.panelScanner.ResumeLayout(false);
            this.groupBoxScanner.ResumeLayout(false);
            this.groupBoxScanner.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion //InitializeComponent
    }
}
