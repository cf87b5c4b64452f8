/*
 * Holds a workstation's messaging setup as a bindable model. Every public property wraps a private
 * field, and its setter stores the value and then raises PropertyChanged with the property name,
 * so a bound view refreshes after each assignment. Choice lists are SortedDictionary instances
 * keyed by string, each paired with a string "Selected" property that holds the current choice on
 * its own. The rest are bool start and connection flags and free-text module strings. Each string
 * field starts as string.Empty and each dictionary as a new empty instance, so readers see empty
 * values rather than null until a setter assigns null.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO
{
    public class MessagingWorkstationSettingsModel
    :
        INTERFACES.IMessagingWorkstationSettingsModel,
        INotifyPropertyChanged
    {
        #region INotifyPropertyChanged Data Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Checks for subscribers before invoking, so raising with no handler attached does nothing
        /// instead of throwing a NullReferenceException. The string argument must match the
        /// property name, because bindings match it by text.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this,
                                     new PropertyChangedEventArgs(propertyName));
        }

        #endregion


        /// <summary>
        /// Free text; this class enforces no list of allowed values.
        /// </summary>
        public string LanOrMobile
        {
            get { return _lanOrMobile; }
            set
            {
                _lanOrMobile = value;
                this.OnPropertyChanged("LanOrMobile");
            }
        }
        string _lanOrMobile = string.Empty;


        public string InvPath
        {
            get { return _invPath; }
            set
            {
                _invPath = value;
                this.OnPropertyChanged("InvPath");
            }
        }
        string _invPath = string.Empty;


        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                this.OnPropertyChanged("Description");
            }
        }
        string _description = string.Empty;


        /// <summary>
        /// As with every setter here, no equality check is made, so reassigning the same value
        /// still raises PropertyChanged.
        /// </summary>
        public bool SetupOtherWorkstations
        {
            get { return _setupOtherWorkstations; }
            set
            {
                _setupOtherWorkstations = value;
                this.OnPropertyChanged("SetupOtherWorkstations");
            }
        }
        bool _setupOtherWorkstations;


        /// <summary>
        /// Kept apart from Workstation; nothing in this class checks that it names a key of that
        /// dictionary.
        /// </summary>
        public string WorkstationSelected
        {
            get { return _workstationSelected; }
            set
            {
                _workstationSelected = value;
                this.OnPropertyChanged("WorkstationSelected");
            }
        }
        string _workstationSelected = string.Empty;


        /// <summary>
        /// Replacing the dictionary raises a change. Adding, removing or editing entries in the
        /// existing instance raises nothing, so a bound view only refreshes on reassignment. Keys
        /// enumerate in the order of the default string comparer, and adding a key that is already
        /// present throws ArgumentException.
        /// </summary>
        public SortedDictionary<string, Common.DataAccess.COMMON.WorkstationIDContainer> Workstation
        {
            get { return _workstation; }
            set
            {
                _workstation = value;
                this.OnPropertyChanged("Workstation");
            }
        }
        SortedDictionary<string, Common.DataAccess.COMMON.WorkstationIDContainer> _workstation = new SortedDictionary<string, Common.DataAccess.COMMON.WorkstationIDContainer>();


        /// <summary>
        /// UseDynamicIP, UseDialUp and UseLanIP are independent fields. This class does not make
        /// them mutually exclusive, so any combination can be true at once.
        /// </summary>
        public bool UseDynamicIP
        {
            get { return _useDynamicIP; }
            set
            {
                _useDynamicIP = value;
                this.OnPropertyChanged("UseDynamicIP");
            }
        }
        bool _useDynamicIP;


        public bool UseDialUp
        {
            get { return _useDialUp; }
            set
            {
                _useDialUp = value;
                this.OnPropertyChanged("UseDialUp");
            }
        }
        bool _useDialUp;


        public bool UseLanIP
        {
            get { return _useLanIP; }
            set
            {
                _useLanIP = value;
                this.OnPropertyChanged("UseLanIP");
            }
        }
        bool _useLanIP;


        /// <summary>
        /// Stores the selection for NetworkIP without checking it against that dictionary's keys.
        /// </summary>
        public string NetworkIPSelected
        {
            get { return _networkIPSelected; }
            set
            {
                _networkIPSelected = value;
                this.OnPropertyChanged("NetworkIPSelected");
            }
        }
        string _networkIPSelected = string.Empty;


        /// <summary>
        /// Starts as an empty dictionary, so enumerating it before anything is loaded yields
        /// nothing rather than throwing. Assigning null through the setter removes that guarantee.
        /// </summary>
        public SortedDictionary<string, Common.DataAccess.COMMON.IPAddressContainer> NetworkIP
        {
            get { return _networkIP; }
            set
            {
                _networkIP = value;
                this.OnPropertyChanged("NetworkIP");
            }
        }
        SortedDictionary<string, Common.DataAccess.COMMON.IPAddressContainer> _networkIP = new SortedDictionary<string, Common.DataAccess.COMMON.IPAddressContainer>();


        public string DeviceIPSelected
        {
            get { return _deviceIPSelected; }
            set
            {
                _deviceIPSelected = value;
                this.OnPropertyChanged("DeviceIPSelected");
            }
        }
        string _deviceIPSelected = string.Empty;


        /// <summary>
        /// Separate from NetworkIP even though both map to the same container type; a change to one
        /// never touches the other.
        /// </summary>
        public SortedDictionary<string, Common.DataAccess.COMMON.IPAddressContainer> DeviceIP
        {
            get { return _deviceIP; }
            set
            {
                _deviceIP = value;
                this.OnPropertyChanged("DeviceIP");
            }
        }
        SortedDictionary<string, Common.DataAccess.COMMON.IPAddressContainer> _deviceIP = new SortedDictionary<string, Common.DataAccess.COMMON.IPAddressContainer>();


        public string MsgServerIDSelected
        {
            get { return _msgServerIDSelected; }
            set
            {
                _msgServerIDSelected = value;
                this.OnPropertyChanged("MsgServerIDSelected");
            }
        }
        string _msgServerIDSelected = string.Empty;


        /// <summary>
        /// Values here are plain strings, unlike Workstation, NetworkIP and DeviceIP, which hold
        /// container objects.
        /// </summary>
        public SortedDictionary<string, string> MsgServerID
        {
            get { return _msgServerID; }
            set
            {
                _msgServerID = value;
                this.OnPropertyChanged("MsgServerID");
            }
        }
        SortedDictionary<string, string> _msgServerID = new SortedDictionary<string, string>();


        /// <summary>
        /// Stored alone; this class does not clear or fill HubMsgServerID or HubMsgServerIDSelected
        /// when this flag changes.
        /// </summary>
        public bool SeparateHubMsgServer
        {
            get { return _separateHubMsgServer; }
            set
            {
                _separateHubMsgServer = value;
                this.OnPropertyChanged("SeparateHubMsgServer");
            }
        }
        bool _separateHubMsgServer;


        public string HubMsgServerIDSelected
        {
            get { return _hubMsgServerIDSelected; }
            set
            {
                _hubMsgServerIDSelected = value;
                this.OnPropertyChanged("HubMsgServerIDSelected");
            }
        }
        string _hubMsgServerIDSelected = string.Empty;


        /// <summary>
        /// Independent of MsgServerID; because each is its own dictionary, the same key may appear
        /// in both without conflict.
        /// </summary>
        public SortedDictionary<string, string> HubMsgServerID
        {
            get { return _hubMsgServerID; }
            set
            {
                _hubMsgServerID = value;
                this.OnPropertyChanged("HubMsgServerID");
            }
        }
        SortedDictionary<string, string> _hubMsgServerID = new SortedDictionary<string, string>();


        public string MachineIDSelected
        {
            get { return _machineIDSelected; }
            set
            {
                _machineIDSelected = value;
                this.OnPropertyChanged("MachineIDSelected");
            }
        }
        string _machineIDSelected = string.Empty;


        /// <summary>
        /// Follows the same pattern as the other lists: reassigning raises a change for MachineID,
        /// while in-place edits raise nothing.
        /// </summary>
        public SortedDictionary<string, string> MachineID
        {
            get { return _machineID; }
            set
            {
                _machineID = value;
                this.OnPropertyChanged("MachineID");
            }
        }
        SortedDictionary<string, string> _machineID = new SortedDictionary<string, string>();


        public string UnitIDSelected
        {
            get { return _unitIDSelected; }
            set
            {
                _unitIDSelected = value;
                this.OnPropertyChanged("UnitIDSelected");
            }
        }
        string _unitIDSelected = string.Empty;


        /// <summary>
        /// Same pairing as MachineID: UnitIDSelected holds the chosen value and this dictionary
        /// holds the choices, with no link between them enforced here.
        /// </summary>
        public SortedDictionary<string, string> UnitID
        {
            get { return _unitID; }
            set
            {
                _unitID = value;
                this.OnPropertyChanged("UnitID");
            }
        }
        SortedDictionary<string, string> _unitID = new SortedDictionary<string, string>();


        public string DeviceORISelected
        {
            get { return _deviceORISelected; }
            set
            {
                _deviceORISelected = value;
                this.OnPropertyChanged("DeviceORISelected");
            }
        }
        string _deviceORISelected = string.Empty;


        /// <summary>
        /// Follows the same pattern, with its selection kept in DeviceORISelected.
        /// </summary>
        public SortedDictionary<string, string> DeviceORI
        {
            get { return _deviceORI; }
            set
            {
                _deviceORI = value;
                this.OnPropertyChanged("DeviceORI");
            }
        }
        SortedDictionary<string, string> _deviceORI = new SortedDictionary<string, string>();


        /// <summary>
        /// Each start flag is its own field with its own notification. Setting one does not change
        /// any other, so several can be true together.
        /// </summary>
        public bool StartMsgServer
        {
            get { return _startMsgServer; }
            set
            {
                _startMsgServer = value;
                this.OnPropertyChanged("StartMsgServer");
            }
        }
        bool _startMsgServer;


        public bool StartZALVEROLanUnit
        {
            get { return _startZALVEROLanUnit; }
            set
            {
                _startZALVEROLanUnit = value;
                this.OnPropertyChanged("StartZALVEROLanUnit");
            }
        }
        bool _startZALVEROLanUnit;


        public bool StartZALVEROMobile
        {
            get { return _startZALVEROMobile; }
            set
            {
                _startZALVEROMobile = value;
                this.OnPropertyChanged("StartZALVEROMobile");
            }
        }
        bool _startZALVEROMobile;


        /// <summary>
        /// Stored independently of StartSuperHub; nothing in this class prevents both from being
        /// true.
        /// </summary>
        public bool StartHub
        {
            get { return _startHub; }
            set
            {
                _startHub = value;
                this.OnPropertyChanged("StartHub");
            }
        }
        bool _startHub;


        public bool StartSuperHub
        {
            get { return _startSuperHub; }
            set
            {
                _startSuperHub = value;
                this.OnPropertyChanged("StartSuperHub");
            }
        }
        bool _startSuperHub;


        /// <summary>
        /// The module strings hold free text and start empty; this class does not split, parse or
        /// validate them.
        /// </summary>
        public string RmsMods
        {
            get { return _rmsMods; }
            set
            {
                _rmsMods = value;
                this.OnPropertyChanged("RmsMods");
            }
        }
        string _rmsMods = string.Empty;


        public string InvMods
        {
            get { return _invMods; }
            set
            {
                _invMods = value;
                this.OnPropertyChanged("InvMods");
            }
        }
        string _invMods = string.Empty;


        public string StateMods
        {
            get { return _stateMods; }
            set
            {
                _stateMods = value;
                this.OnPropertyChanged("StateMods");
            }
        }
        string _stateMods = string.Empty;


        public string XaMods
        {
            get { return _xaMods; }
            set
            {
                _xaMods = value;
                this.OnPropertyChanged("XaMods");
            }
        }
        string _xaMods = string.Empty;


        public string MpsMods
        {
            get { return _mpsMods; }
            set
            {
                _mpsMods = value;
                this.OnPropertyChanged("MpsMods");
            }
        }
        string _mpsMods = string.Empty;


        public string FmsMods
        {
            get { return _fmsMods; }
            set
            {
                _fmsMods = value;
                this.OnPropertyChanged("FmsMods");
            }
        }
        string _fmsMods = string.Empty;


        public string EmsMods
        {
            get { return _emsMods; }
            set
            {
                _emsMods = value;
                this.OnPropertyChanged("EmsMods");
            }
        }
        string _emsMods = string.Empty;


        public string MailMods
        {
            get { return _mailMods; }
            set
            {
                _mailMods = value;
                this.OnPropertyChanged("MailMods");
            }
        }
        string _mailMods = string.Empty;


        /// <summary>
        /// The last of the module strings, with the same empty default and the same
        /// notify-on-every-assignment behaviour as the others.
        /// </summary>
        public string MbDevMods
        {
            get { return _mbDevMods; }
            set
            {
                _mbDevMods = value;
                this.OnPropertyChanged("MbDevMods");
            }
        }
        string _mbDevMods = string.Empty;
    }
}
