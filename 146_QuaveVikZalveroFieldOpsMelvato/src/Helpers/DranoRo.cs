/*
 * Builds, at construction, the agency and configuration state that DranoRo later pushes to the
 * Melvato system. Either constructor sets up a CadXBus connection and a QuasaLin, then calls
 * InitializeClass. InitializeClass reads the workstation interface settings and builds the agency
 * list. It then runs further setup steps in a fixed order, and the first one that returns false
 * makes the constructor throw. Agency entries pair each agency with its FieldOps setting, console
 * theme and department record. Trace events from the shared EventBoard come in through
 * EventBoard_EventPosted and update the trace flag or go to the log. CreateStatusItem builds
 * StatusV1 items for transmission.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using ZalvaLia;

using Serilog;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.DataAccess.COMMON;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.Mps.MDBPoller;
using QuaveVik.Zalvero.DataObjects;

using Melvato.Connector.DTO.Models;

namespace QuaveVik.Zalvero.FieldOps.Melvato.Helpers
{
    /// <summary>
    /// class to access the Zalvero Databases and push them to the Melvato system
    /// </summary>
    public partial class DranoRo : QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces.IEventBoardSubscriber, IDisposable
    {
        //Dependency Objects
        private EventBoard _eventBoard;
        /// <summary>
        /// Set from the last TraceOnEventArgs received through the event board; nothing else in
        /// this code changes it.
        /// </summary>
        private bool _traceOn;
        private MDBServer _mdbServer;
        private QuasaLin _quasaLin;
        private ILogger _logger;
        private bool _disposed;
        private ZalveroSettings _zalveroSettings;
        private LookupDataManager _lookupDataManager;

        /// <summary>
        /// Keyed by "&lt;Default&gt;" plus either each qualifying FieldOpsID (central installs) or
        /// the police, fire and EMS agency IDs from the connector config (single-agency installs);
        /// rebuilt from scratch every time LoadZalveroAgencyList runs.
        /// </summary>
        private ConcurrentDictionary<string, ZalveroAgencyData> _zalveroAgencyList;
        private ConcurrentDictionary<string, string> _currentAgencyList;
        private ConcurrentDictionary<string, StatusV1> _zalveroStatusList;
        private ConcurrentDictionary<string, PriorityV1> _zalveroPriorityList;
        private ConcurrentDictionary<string, FilterConfigurationV1> _zalveroFiltersList;
        private ConcurrentDictionary<string, EmergencyResourceTypeV1> _zalveroERTypeList;
        private ConcurrentDictionary<string, GlobalConfigurationV1> _zalveroGlobalConfigList;
        private ConcurrentDictionary<string, CommandV1> _commandsList;
        private ConcurrentDictionary<string, TransitionV1> _transitionsList;
        private ConcurrentDictionary<string, string> _statusToDefaultCommandMapping;
        private ConcurrentDictionary<string, ResponderDTO> _zalveroResponderList;
        private ConcurrentDictionary<string, CallDTO> _zalveroCallList;
        private ConcurrentDictionary<string, ResponderDTO> _zalveroResponderRemoveList;
        private ConcurrentDictionary<string, CallDTO> _zalveroCallRemoveList;
        /// <summary>
        /// Created empty in InitializeClass along with the responder, call and modified-user
        /// dictionaries; none of them is filled in this code.
        /// </summary>
        private ConcurrentDictionary<string, string> _zalveroResponderExcludeList;
        private ConcurrentDictionary<string, string> _modifiedPoliceUserList;
        private ConcurrentDictionary<string, string> _modifiedFireUserList;
        /// <summary>
        /// Set to true only on the non-central branch of LoadZalveroAgencyList, where at most one
        /// police, one fire and one EMS entry are added.
        /// </summary>
        private bool _singleAgencyInstall;

        /// <summary>
        /// Setting IDs passed as the first argument to ZalveroSettings.GetSetting: the per-agency
        /// FieldOps record and the single connector record.
        /// </summary>
        private const string _settingFOAgencyID = "FOConfig";
        private const string _settingFOConnectionID = "FOConnect";
        private const string _settingIDforRenewCert = "FORenewCer";
        #region TraceListener EventsHandlers
        /// <summary>
        /// Receives every event posted to the board this instance subscribed to; only trace-on and
        /// trace-write events are handled and all other event types fall through with no effect.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                this.OnTraceOn(sender, ((TraceOnEventArgs)e));
            }
            else
            {
                if (e is TraceWriteEventArgs)
                {
                    this.OnTraceWrite(sender, ((TraceWriteEventArgs)e));
                }
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            this._traceOn = e.TraceOn;
        }

        protected void OnTraceWrite(object sender, QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs e)
        {
            // Trace writes reach the log only when _postEvents is false, which happens when
            // InitializeClass had to create its own EventBoard (the test-harness constructor);
            // with a board passed in from outside, trace writes are dropped here.
            if (!_postEvents)
                AddToLog("From " + e.ClassName + "-" + e.MethodName, e.TraceMessage, e.TraceLevel);
        }
        #endregion

        private ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;
        /// <summary>
        /// Starts true and is cleared only in InitializeClass when no EventBoard was supplied, so
        /// it tells the two constructors apart for the rest of the object's life.
        /// </summary>
        private bool _postEvents = true;
        private DateTimeOffset _lastStatusUpdate = DateTimeOffset.Parse("01/01/1995");
        private DateTimeOffset _lastPriorityUpdate = DateTimeOffset.Parse("01/01/1995");
        private DateTimeOffset _lastFilterUpdate = DateTimeOffset.Parse("01/01/1995");
        private DateTimeOffset _lastERTypeUpdate = DateTimeOffset.Parse("01/01/1995");
        private DateTimeOffset _lastGlobalConfigUpdate = DateTimeOffset.Parse("01/01/1995");
        private DateTimeOffset? _expirationDate;
        private DateTimeOffset? _startDate;
        private DateTimeOffset _lastTransitionUpdate = DateTimeOffset.Parse("01/01/1995");
        private DateTimeOffset _lastCommandUpdate = DateTimeOffset.Parse("01/01/1995");
        private DateTimeOffset _startCodeUpdate = DateTimeOffset.Parse("01/01/1995");
        private bool _initializeResponderList = true;
        private bool _initializeCallList = true;
        private bool _initializeUserList = true;
        private bool _initializeJurList = true;
        private bool _initializeZoneList = true;
        private bool _initializeDistrictList = true;
        private int _resendInterval = 60;
        private bool _isRenewCertConfigured;
        private int _renewalInterval;
        /// <summary>
        /// Key used both for the default entry in _zalveroAgencyList and as the agency argument
        /// when looking up the default FieldOps setting.
        /// </summary>
        private string _defaultAgencyID = "<Default>";
        /// <summary>
        /// Agency keys used to look up the FieldOps setting records for single-agency installs; the
        /// list entries themselves are keyed by the agency IDs from the connector config, not by
        /// these values.
        /// </summary>
        private string _defaultPoliceID = "FOIDPolice";
        private string _defaultFireID = "FOIDFire";
        private string _defaultEMSID = "FOIDEMS";
        /// <summary>
        /// Filled from the connector config record by GetFieldOpsConnectorConfig; if that record is
        /// missing or fails to load, both keep their previous values, which start empty.
        /// </summary>
        private string _certFileName = string.Empty;
        private string _certPhrase = string.Empty;


        ZalvaLia.CadXBus _cadXBus = null;
        /// <summary>
        /// constructor when connected to the ZALVERO system
        /// </summary>
        /// <param name="eventBoard"></param>
        /// <param name="quasaLin"></param>
        public DranoRo(EventBoard eventBoard, QuasaLin quasaLin)
        {
            // create a cadxbus connection so the ZalveroLookupDataManager can pull any needed information from the local db
            if (_cadXBus == null)
            {
                // _cadXBus is always null when a new instance reaches this point, so each
                // construction sets up its own CadXBus connection.
                _cadXBus = CadXBusWrapper.SetupCadXBus();
            }

            this._eventBoard = eventBoard;
            // Subscribing before InitializeClass means trace events posted during initialization
            // already reach EventBoard_EventPosted; the board is stored first so InitializeClass
            // does not create a second one.
            this._eventBoard.AddSubscriber(this);
            this._quasaLin = quasaLin;

            // Every failure inside InitializeClass is reduced to false, so callers only see this
            // generic exception; the detail is in the log entries written along the way.
            if (!InitializeClass())
                throw new Exception("Unable to initialize DranoRo");
        }
        /// <summary>
        /// constructor when running the test harness (no connect to ZALVERO system)
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="startupPath"></param>
        public DranoRo(ILogger logger, string startupPath)
        {
            // create a cadxbus connection so the ZalveroLookupDataManager can pull any needed information from the local db
            if (_cadXBus == null)
            {
                _cadXBus = CadXBusWrapper.SetupCadXBus();
            }

            this._logger = logger;
            // No EventBoard is passed on this path, so InitializeClass creates one and turns
            // _postEvents off, which routes trace writes to the log.
            _quasaLin = new QuasaLin(startupPath);

            if (!InitializeClass())
                throw new Exception("Unable to initialize DranoRo");
            // The global Serilog logger is replaced only after initialization succeeds; if
            // InitializeClass fails, the exception leaves the global logger unchanged.
            Serilog.Log.Logger = logger;
        }
        /// <summary>
        /// initializes local variables
        /// NB:   if the local db's are not available this code will curl
        /// </summary>
        /// <returns></returns>
        private bool InitializeClass()
        {
            // A null board means the test-harness constructor is running: a private board is
            // created and subscribed to, and _postEvents is cleared so OnTraceWrite logs locally.
            if (_eventBoard == null)
            {
                _eventBoard = new EventBoard();
                _eventBoard.AddSubscriber(this);
                _postEvents = false;
            }

            // Built from the same QuasaLin that every later step reads its paths and install flags
            // from.
            _lookupDataManager = new LookupDataManager(_quasaLin);
            // ZalveroSettings needs the event board, so it has to be created after the board check
            // above.
            _zalveroSettings = new ZalveroSettings(_eventBoard, _quasaLin.Disk(2));

            // initializtion useful lists
            this._zalveroResponderList = new ConcurrentDictionary<string, ResponderDTO>();
            // The agency dictionaries are not created here; LoadZalveroAgencyList recreates them
            // itself.
            this._zalveroResponderRemoveList = new ConcurrentDictionary<string, ResponderDTO>();
            this._zalveroResponderExcludeList = new ConcurrentDictionary<string, string>();
            this._zalveroCallList = new ConcurrentDictionary<string, CallDTO>();
            this._zalveroCallRemoveList = new ConcurrentDictionary<string, CallDTO>();
            this._modifiedFireUserList = new ConcurrentDictionary<string, string>();
            this._modifiedPoliceUserList = new ConcurrentDictionary<string, string>();



            // Get all our initialization data
            ZalveroInterfaceSettings iim = null;
            try
            {
                iim = new ZalveroInterfaceSettings(_quasaLin, _eventBoard);

                if (iim != null)
                {
                    // Settings are requested for the MDC workstation type; the struct returned
                    // here supplies the ModuleID and MsgIntWKSServerID that the FieldOps setting
                    // lookups use later.
                    _zalveroInterfaceSettingsStruct = iim.GetInterfaceSettings(WorkStationType.MDC, true);

                    // The returned struct carries "NONE FOUND" in MsgEndDelim when no interface
                    // record exists for this workstation; that case stops initialization and the
                    // constructor throws.
                    if (_zalveroInterfaceSettingsStruct.MsgEndDelim == "NONE FOUND")
                    {
                        this.AddToLog("DranoRo.InitializeClass", "Unable to find the Interface setting for this workstation", System.Diagnostics.TraceLevel.Error);
                        return false;
                    }
                }
                else
                {
                    this.AddToLog("DranoRo.InitializeClass", "Unable to create the zalveroInterface Setting object", System.Diagnostics.TraceLevel.Error);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception while loading the interface settings is logged in full and turned
                // into a false result rather than propagated.
                this.AddToLog("DranoRo.InitializeClass", ex.ToString(), System.Diagnostics.TraceLevel.Error);
                return false;
            }

            // The steps run in this order and the first one that returns false stops
            // initialization, so the later lists are never built. LoadZalveroAgencyList needs
            // _zalveroInterfaceSettingsStruct from the block above, because every settings lookup uses
            // its ModuleID and MsgIntWKSServerID.
            if (!LoadZalveroAgencyList())
                return false;
            if (!InitializeLists())
                return false;

            if (!CreateCommands())
                return false;
            if (!CreateGlobalConfigList())
                return false;

            if (!SetupMDPPoller())
                return false;

            return true;
        }
        /// <summary>
        /// retrieve the config record needed to allow connection to melvato system
        /// </summary>
        /// <param name="zalveroAgencyID"></param>
        /// <returns></returns>
        private FieldOpsConfigString GetFieldOpsConfigForAgency(string zalveroAgencyID)
        {
            FieldOpsConfigString tmpConfig = null;
            try
            {
                // The lookup key combines the "FOConfig" setting ID, the "MPS" area, the module ID
                // from the interface settings, the requested agency and the message-interface
                // server ID.
                string settingString = _zalveroSettings.GetSetting(
                    _settingFOAgencyID,
                    "MPS",
                    this._zalveroInterfaceSettingsStruct.ModuleID.ToString(),
                    zalveroAgencyID,
                    this._zalveroInterfaceSettingsStruct.MsgIntWKSServerID,
                    true);

                // A null or empty setting string yields a null result with only an Info-level log,
                // so every caller must null-check before reading ConsoleTheme or other fields.
                if (!string.IsNullOrEmpty(settingString))
                {
                    tmpConfig = new FieldOpsConfigString();
                    // The raw setting string is loaded into the record wrapper through tRecBuffer,
                    // and the wrapper's fields are read from that buffer.
                    tmpConfig.tRecBuffer = settingString;
                    tmpConfig.AutoTrimFields = true;
                }
                else
                {
                    this.AddToLog("DranoRo.GetFieldOpsConfigForAgency", "Unable to find FieldOps Setting Record for Agency - " + zalveroAgencyID, System.Diagnostics.TraceLevel.Info);

                }

            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so a failed lookup and a missing record
                // both return null to the caller.
                AddToLog("GetFieldOpsConfigForAgency", ex.ToString(), System.Diagnostics.TraceLevel.Error);


            }
            return tmpConfig;
        }
        
        /// <summary>
        /// retrieve the connector config record needed to allow connection to melvato system
        /// </summary>
        /// <returns></returns>
        private FieldOpsConnConfigString GetFieldOpsConnectorConfig()
        {
            FieldOpsConnConfigString tmpConfig = null;
            try
            {
                // The agency argument is empty, so there is one connector record per module and
                // server, not one per agency.
                string settingString = _zalveroSettings.GetSetting(
                    _settingFOConnectionID,
                    "MPS",
                    this._zalveroInterfaceSettingsStruct.ModuleID.ToString(),
                    "",
                    this._zalveroInterfaceSettingsStruct.MsgIntWKSServerID,
                    true);

                if (!string.IsNullOrEmpty(settingString))
                {
                    tmpConfig = new FieldOpsConnConfigString();
                    tmpConfig.tRecBuffer = settingString;
                    tmpConfig.AutoTrimFields = true;
                    // Side effect: the certificate name and password are copied into fields here,
                    // so they are set only after this method has found a record.
                    _certFileName = tmpConfig.CertName;
                    _certPhrase = tmpConfig.CertPassword;
                }
                else
                {
                    // Unlike the per-agency lookup, a missing connector record is logged as an
                    // Error; LoadZalveroAgencyList reads agency IDs from this record on
                    // single-agency installs.
                    this.AddToLog("DranoRo.GetFieldOpsConnectorConfig", "Unable to find FieldOps Connector Config Setting Record", System.Diagnostics.TraceLevel.Error);

                }

            }
            catch (Exception ex)
            {
                AddToLog("GetFieldOpsConnConfig", ex.ToString(), System.Diagnostics.TraceLevel.Error);


            }
            return tmpConfig;
        }
        
        /// <summary>
        /// retrieve the theme record for the consoles
        /// </summary>
        /// <param name="consoleThemeID"></param>
        /// <returns></returns>
        private ConThemeCtrlString GetConsoleTheme(string consoleThemeID)
        {
            ConThemeCtrlString consoleTheme = null;
            try
            {
                // Themes are stored under the "#AGENCY" module with an empty agency, and the theme
                // ID is passed in the position that the FieldOps lookups use for the server ID.
                string settingString = _zalveroSettings.GetSetting(
                    "ConTheme",
                    "MPS",
                    "#AGENCY",
                    "",
                    consoleThemeID,
                    true);

                if (!string.IsNullOrEmpty(settingString))
                {
                    consoleTheme = new ConThemeCtrlString();
                    consoleTheme.tRecBuffer = settingString;
                    consoleTheme.AutoTrimFields = true;
                }
                else
                {
                    // A missing theme returns null with an Error-level log; callers store the null
                    // as ConThemeCtrl without checking it.
                    this.AddToLog("DranoRo.GetConsoleTheme", "Unable to find Console Theme Setting Record for theme - " + consoleThemeID, System.Diagnostics.TraceLevel.Error);

                }

            }
            catch (Exception ex)
            {
                AddToLog("GetConsoleTheme", ex.ToString(), System.Diagnostics.TraceLevel.Error);


            }
            return consoleTheme;
        }
        
        /// <summary>
        /// create a list of agencies that are initialized and assigned to this workstation
        /// </summary>
        /// <returns></returns>
        private bool LoadZalveroAgencyList()
        {
            // Stays false only when an exception escapes the try block; missing settings records,
            // skipped agencies and duplicate keys are logged but still return true.
            bool returnVal = false;
            Agency zalveroAgency = null;
            AgencyDALC agencyDalc = null;

            _zalveroAgencyList = new ConcurrentDictionary<string, ZalveroAgencyData>();
            _currentAgencyList = new ConcurrentDictionary<string, string>();

            try
            {
                // retrieve the default agency data - this will assist in setting up the integration
                ZalveroAgencyData zalveroAgencyDataDefault = new ZalveroAgencyData();
                // The default entry is built even when its FieldOps record is missing; its theme
                // is looked up only when that record exists.
                zalveroAgencyDataDefault.FieldOpsConfig = GetFieldOpsConfigForAgency(_defaultAgencyID);
                if (zalveroAgencyDataDefault.FieldOpsConfig == null)
                {
                    AddToLog("LoadZalveroAgencyList", "zalveroAgencyDataDefault is null", System.Diagnostics.TraceLevel.Info);
                }
                if (zalveroAgencyDataDefault.FieldOpsConfig != null)
                    zalveroAgencyDataDefault.ConThemeCtrl = GetConsoleTheme(zalveroAgencyDataDefault.FieldOpsConfig.ConsoleTheme.Trim());
                // The connector config is fetched unconditionally; on single-agency installs its
                // agency IDs decide which entries are added below.
                zalveroAgencyDataDefault.FieldOpsConnectorConfig = GetFieldOpsConnectorConfig();

                // add the default agency to the agency list
                ZalveroAgencyData zalveroAgencyData = new ZalveroAgencyData();
                // The stored default entry is the same object as zalveroAgencyDataDefault, which
                // is still read below for its connector config.
                zalveroAgencyData = zalveroAgencyDataDefault;
                if (!_zalveroAgencyList.TryAdd(_defaultAgencyID, zalveroAgencyData))
                {
                    AddToLog("LoadZalveroAgencyList", "Unable to successfully add key -" + _defaultAgencyID, System.Diagnostics.TraceLevel.Error);
                }
                zalveroAgencyData = null;

                // now add all the additional agency data 
                // are we on the data center/peer to peer/multi-agency install
                if (_quasaLin.CentralDispDB || _quasaLin.CentralPoliceDB || _quasaLin.CentralFireDB)
                {
                    zalveroAgency = new Agency();
                    zalveroAgency.AutoTrimFields = true;
                    // The AGENCY file is opened read-only; the handle is closed and disposed in
                    // the finally block on both success and failure.
                    agencyDalc = new AgencyDALC(this._quasaLin.DataFilePath("AGENCY"), string.Empty, true, BtrFileMode.ReadOnly, -1, " ");
                    if (agencyDalc != null)
                    {
                        // StepFirst and StepNext fill the same zalveroAgency object on every pass,
                        // and the loop ends on the first status other than Success, which includes
                        // the end of the file.
                        agencyDalc.StepFirst(ref zalveroAgency);
                        while (agencyDalc.LastStatus == BtrStatus.Success)
                        {
                            // An agency is taken only if AorI is "A", it has a FieldOpsID and its
                            // AgencyCode is not "*"; the FieldOpsID becomes the list key, while
                            // the settings lookup uses the AgencyCode.
                            if (zalveroAgency.AorI == "A" && !string.IsNullOrEmpty(zalveroAgency.FieldOpsID) && zalveroAgency.AgencyCode != "*")
                            {
                                if (zalveroAgency.PorF == "P")
                                {
                                    // The path is concatenated directly, so DepartFilePath must
                                    // already end with a directory separator; if the file does not
                                    // exist the agency is skipped without a log entry.
                                    string departFilename = zalveroAgency.DepartFilePath + @"DEPART.ZUR";
                                    if (File.Exists(departFilename))
                                    {
                                        // The comparison ignores case, so for example "c:\data\"
                                        // and "C:\DATA\" both count as the local department
                                        // directory, and the Depart record already loaded by
                                        // QuasaLin is copied rather than re-read from disk.
                                        if (zalveroAgency.DepartFilePath.ToUpper() == this._quasaLin.Disk(10).ToUpper())
                                        {
                                            ZalveroAgencyData zalveroAgencyDataLB = new ZalveroAgencyData();
                                            zalveroAgencyDataLB.FieldOpsConfig = GetFieldOpsConfigForAgency(zalveroAgency.AgencyCode);
                                            if (zalveroAgencyDataLB.FieldOpsConfig != null)
                                            {
                                                zalveroAgencyDataLB.ConThemeCtrl = GetConsoleTheme(zalveroAgencyDataLB.FieldOpsConfig.ConsoleTheme.Trim());
                                            }
                                            zalveroAgencyDataLB.ZalveroAgency = new Agency();
                                            // The record is copied through its buffer because
                                            // zalveroAgency is the cursor object that StepNext
                                            // overwrites on every pass and the finally block
                                            // disposes, so the stored entry must not share it.
                                            zalveroAgencyDataLB.ZalveroAgency.tRecBuffer = zalveroAgency.tRecBuffer;
                                            zalveroAgencyDataLB.Depart = new DepartString();
                                            // Copying the buffer gives the entry its own
                                            // DepartString, so later changes to QuasaLin's Depart
                                            // record do not reach the list entry.
                                            zalveroAgencyDataLB.Depart.tRecBuffer = _quasaLin.Depart.tRecBuffer;
                                            zalveroAgencyDataLB.PForE = zalveroAgency.PorF;
                                            // When two agencies share a FieldOpsID, TryAdd fails
                                            // for the second one; the first entry is kept and the
                                            // collision is logged.
                                            if (!_zalveroAgencyList.TryAdd(zalveroAgency.FieldOpsID, zalveroAgencyDataLB))
                                            {
                                                AddToLog("LoadZalveroAgencyList", "Unable to successfully add key -" + zalveroAgency.FieldOpsID, System.Diagnostics.TraceLevel.Error);
                                            }
                                            zalveroAgencyDataLB = null;

                                        }
                                        else
                                        {
                                            // For a department directory that is not the local
                                            // one, the record is read from that agency's
                                            // DEPART.ZUR; if the read throws, the error is logged
                                            // and the agency is still added with an empty record.
                                            DepartString depart = new DepartString();
                                            using (QuaveVik.Zalvero.Common.FileHelper iFileHelper = new QuaveVik.Zalvero.Common.FileHelper())
                                            {
                                                try
                                                {
                                                    depart.tRecBuffer = iFileHelper.ReadFile(departFilename);
                                                }
                                                catch (Exception ex)
                                                {
                                                    AddToLog("GetValidAgencyList-For Police", ex.ToString(), System.Diagnostics.TraceLevel.Error);
                                                }
                                            }
                                            ZalveroAgencyData zalveroAgencyDataLB = new ZalveroAgencyData();
                                            zalveroAgencyDataLB.FieldOpsConfig = GetFieldOpsConfigForAgency(zalveroAgency.AgencyCode);
                                            if (zalveroAgencyDataLB.FieldOpsConfig != null)
                                            {
                                                zalveroAgencyDataLB.ConThemeCtrl = GetConsoleTheme(zalveroAgencyDataLB.FieldOpsConfig.ConsoleTheme.Trim());
                                            }
                                            zalveroAgencyDataLB.ZalveroAgency = new Agency();
                                            zalveroAgencyDataLB.ZalveroAgency.tRecBuffer = zalveroAgency.tRecBuffer;
                                            zalveroAgencyDataLB.Depart = new DepartString();
                                            zalveroAgencyDataLB.Depart.tRecBuffer = depart.tRecBuffer;
                                            zalveroAgencyDataLB.PForE = zalveroAgency.PorF;
                                            if (!_zalveroAgencyList.TryAdd(zalveroAgency.FieldOpsID, zalveroAgencyDataLB))
                                            {
                                                AddToLog("LoadZalveroAgencyList", "Unable to successfully add key -" + zalveroAgency.FieldOpsID, System.Diagnostics.TraceLevel.Error);
                                            }
                                            zalveroAgencyDataLB = null;
                                        }
                                    }
                                }
                                else if (zalveroAgency.PorF == "F")
                                {
                                    // The fire branch follows the police branch step for step,
                                    // using FDEPART.ZUR and the FDepart record in place of
                                    // DEPART.ZUR and Depart.
                                    string departFilename = zalveroAgency.DepartFilePath + @"FDEPART.ZUR";
                                    if (File.Exists(departFilename))
                                    {
                                        if (zalveroAgency.DepartFilePath.ToUpper() == this._quasaLin.Disk(10).ToUpper())
                                        {
                                            ZalveroAgencyData zalveroAgencyDataLB = new ZalveroAgencyData();
                                            zalveroAgencyDataLB.FieldOpsConfig = GetFieldOpsConfigForAgency(zalveroAgency.AgencyCode);
                                            if (zalveroAgencyDataLB.FieldOpsConfig != null)
                                            {
                                                zalveroAgencyDataLB.ConThemeCtrl = GetConsoleTheme(zalveroAgencyDataLB.FieldOpsConfig.ConsoleTheme.Trim());
                                            }
                                            zalveroAgencyDataLB.ZalveroAgency = new Agency();
                                            zalveroAgencyDataLB.ZalveroAgency.tRecBuffer = zalveroAgency.tRecBuffer;
                                            zalveroAgencyDataLB.FDepart = new FDepartString();
                                            // The local fire department record is copied through
                                            // its buffer, as in the police branch.
                                            zalveroAgencyDataLB.FDepart.tRecBuffer = _quasaLin.FDepart.tRecBuffer;
                                            zalveroAgencyDataLB.PForE = zalveroAgency.PorF;
                                            if (!_zalveroAgencyList.TryAdd(zalveroAgency.FieldOpsID, zalveroAgencyDataLB))
                                            {
                                                AddToLog("LoadZalveroAgencyList", "Unable to successfully add key -" + zalveroAgency.FieldOpsID, System.Diagnostics.TraceLevel.Error);
                                            }
                                            zalveroAgencyDataLB = null;

                                        }
                                        else
                                        {
                                            // A remote fire department record is read from its own
                                            // file; a read failure leaves an empty FDepartString
                                            // but the agency is still added.
                                            FDepartString fdepart = new FDepartString();
                                            using (QuaveVik.Zalvero.Common.FileHelper iFileHelper = new QuaveVik.Zalvero.Common.FileHelper())
                                            {
                                                try
                                                {
                                                    fdepart.tRecBuffer = iFileHelper.ReadFile(departFilename);
                                                }
                                                catch (Exception ex)
                                                {
                                                    AddToLog("GetValidAgencyList-For Fire", ex.ToString(), System.Diagnostics.TraceLevel.Error);
                                                }
                                            }
                                            ZalveroAgencyData zalveroAgencyDataLB = new ZalveroAgencyData();
                                            zalveroAgencyDataLB.FieldOpsConfig = GetFieldOpsConfigForAgency(zalveroAgency.AgencyCode);
                                            if (zalveroAgencyDataLB.FieldOpsConfig != null)
                                            {
                                                zalveroAgencyDataLB.ConThemeCtrl = GetConsoleTheme(zalveroAgencyDataLB.FieldOpsConfig.ConsoleTheme.Trim());
                                            }
                                            zalveroAgencyDataLB.ZalveroAgency = new Agency();
                                            zalveroAgencyDataLB.ZalveroAgency.tRecBuffer = zalveroAgency.tRecBuffer;
                                            zalveroAgencyDataLB.FDepart = new FDepartString();
                                            zalveroAgencyDataLB.FDepart.tRecBuffer = fdepart.tRecBuffer;
                                            zalveroAgencyDataLB.PForE = zalveroAgency.PorF;
                                            if (!_zalveroAgencyList.TryAdd(zalveroAgency.FieldOpsID, zalveroAgencyDataLB))
                                            {
                                                AddToLog("LoadZalveroAgencyList", "Unable to successfully add key -" + zalveroAgency.FieldOpsID, System.Diagnostics.TraceLevel.Error);
                                            }
                                            zalveroAgencyDataLB = null;
                                        }
                                    }
                                }
                                else if (zalveroAgency.PorF == "E")
                                {
                                    // The EMS branch uses EDEPART.ZUR and the EDepart record; any
                                    // PorF value other than "P", "F" or "E" adds no entry.
                                    string departFilename = zalveroAgency.DepartFilePath + @"EDEPART.ZUR";
                                    if (File.Exists(departFilename))
                                    {
                                        if (zalveroAgency.DepartFilePath.ToUpper() == this._quasaLin.Disk(10).ToUpper())
                                        {
                                            ZalveroAgencyData zalveroAgencyDataLB = new ZalveroAgencyData();
                                            zalveroAgencyDataLB.FieldOpsConfig = GetFieldOpsConfigForAgency(zalveroAgency.AgencyCode);
                                            if (zalveroAgencyDataLB.FieldOpsConfig != null)
                                            {
                                                zalveroAgencyDataLB.ConThemeCtrl = GetConsoleTheme(zalveroAgencyDataLB.FieldOpsConfig.ConsoleTheme.Trim());
                                            }
                                            zalveroAgencyDataLB.ZalveroAgency = new Agency();
                                            zalveroAgencyDataLB.ZalveroAgency.tRecBuffer = zalveroAgency.tRecBuffer;
                                            // Unlike the police and fire branches, the EMS entry
                                            // is given QuasaLin's EDepart object itself, not a
                                            // copy of its buffer, so both refer to the same
                                            // instance.
                                            zalveroAgencyDataLB.EDepart = this._quasaLin.EDepart;
                                            zalveroAgencyDataLB.PForE = zalveroAgency.PorF;
                                            if (!_zalveroAgencyList.TryAdd(zalveroAgency.FieldOpsID, zalveroAgencyDataLB))
                                            {
                                                AddToLog("LoadZalveroAgencyList", "Unable to successfully add key -" + zalveroAgency.FieldOpsID, System.Diagnostics.TraceLevel.Error);
                                            }
                                            zalveroAgencyDataLB = null;

                                        }
                                        else
                                        {
                                            // A remote EMS department record is read from its file
                                            // and stored directly; a failed read leaves it empty
                                            // and the agency is still added.
                                            EDepartString edepart = new EDepartString();
                                            using (QuaveVik.Zalvero.Common.FileHelper iFileHelper = new QuaveVik.Zalvero.Common.FileHelper())
                                            {
                                                try
                                                {
                                                    edepart.tRecBuffer = iFileHelper.ReadFile(departFilename);
                                                }
                                                catch (Exception ex)
                                                {
                                                    AddToLog("GetValidAgencyList-For EMS", ex.ToString(), System.Diagnostics.TraceLevel.Error);
                                                }
                                            }
                                            ZalveroAgencyData zalveroAgencyDataLB = new ZalveroAgencyData();
                                            zalveroAgencyDataLB.FieldOpsConfig = GetFieldOpsConfigForAgency(zalveroAgency.AgencyCode);

                                            if (zalveroAgencyDataLB.FieldOpsConfig != null)
                                            {
                                                zalveroAgencyDataLB.ConThemeCtrl = GetConsoleTheme(zalveroAgencyDataLB.FieldOpsConfig.ConsoleTheme.Trim());
                                            }
                                            zalveroAgencyDataLB.ZalveroAgency = new Agency();
                                            zalveroAgencyDataLB.ZalveroAgency.tRecBuffer = zalveroAgency.tRecBuffer;
                                            zalveroAgencyDataLB.EDepart = edepart;
                                            zalveroAgencyDataLB.PForE = zalveroAgency.PorF;
                                            if (!_zalveroAgencyList.TryAdd(zalveroAgency.FieldOpsID, zalveroAgencyDataLB))
                                            {
                                                AddToLog("LoadZalveroAgencyList", "Unable to successfully add key -" + zalveroAgency.FieldOpsID, System.Diagnostics.TraceLevel.Error);
                                            }
                                            zalveroAgencyDataLB = null;
                                        }
                                    }
                                }
                            }
                            // The cursor advances whether or not the current record qualified, so
                            // filtered records are skipped rather than ending the loop.
                            agencyDalc.StepNext(ref zalveroAgency);
                        }
                    }
                }
                else
                {
                    // Single-agency path: up to three entries are added, keyed by the police, fire
                    // and EMS agency IDs in the connector config, with settings looked up under
                    // the fixed FOID keys.
                    string tmpAgencyID = string.Empty;
                    bool dispatchAgency = false;
                    ZalveroAgencyData tmpZalveroAgencyData;
                    _singleAgencyInstall = true;

                    // With MPS installed the police entry is marked as a dispatch agency; with
                    // only RMS installed the same police agency ID is used but it is not marked as
                    // one.
                    if (_quasaLin.MpsInstalled)
                    {
                        dispatchAgency = true;
                        // If the connector config was not found, FieldOpsConnectorConfig is null
                        // and this property access throws NullReferenceException; the outer catch
                        // logs it and the method returns false, so the constructor throws.
                        tmpAgencyID = zalveroAgencyDataDefault.FieldOpsConnectorConfig.PoliceAgencyID;

                    }
                    else if (_quasaLin.RmsInstalled)
                    {
                        tmpAgencyID = zalveroAgencyDataDefault.FieldOpsConnectorConfig.PoliceAgencyID;

                    }
                    if (!string.IsNullOrEmpty(tmpAgencyID))
                    {
                        tmpZalveroAgencyData = new ZalveroAgencyData();
                        tmpZalveroAgencyData.FieldOpsConfig = GetFieldOpsConfigForAgency(_defaultPoliceID);
                        if (tmpZalveroAgencyData.FieldOpsConfig != null)
                        {
                            tmpZalveroAgencyData.ConThemeCtrl = GetConsoleTheme(tmpZalveroAgencyData.FieldOpsConfig.ConsoleTheme.Trim());
                        }
                        // The police entry shares QuasaLin's Depart object rather than copying its
                        // buffer, and it has no ZalveroAgency record, unlike the entries built
                        // from the AGENCY file.
                        tmpZalveroAgencyData.Depart = this._quasaLin.Depart;
                        tmpZalveroAgencyData.PForE = "P";
                        tmpZalveroAgencyData.DispatchAgency = dispatchAgency;

                        if (!_zalveroAgencyList.TryAdd(tmpAgencyID, tmpZalveroAgencyData))
                        {
                            AddToLog("LoadZalveroAgencyList", "Unable to successfully add key -" + tmpAgencyID, System.Diagnostics.TraceLevel.Error);
                        }
                        tmpZalveroAgencyData = null;
                    }
                    // A fire entry needs both FMS installed and a non-empty FireAgencyID; if that
                    // ID equals the police agency ID, TryAdd fails and the police entry is kept.
                    if (_quasaLin.FmsInstalled && !string.IsNullOrEmpty(zalveroAgencyDataDefault.FieldOpsConnectorConfig.FireAgencyID))
                    {
                        tmpZalveroAgencyData = new ZalveroAgencyData();
                        tmpZalveroAgencyData.FDepart = this._quasaLin.FDepart;
                        tmpZalveroAgencyData.PForE = "F";
                        tmpAgencyID = zalveroAgencyDataDefault.FieldOpsConnectorConfig.FireAgencyID;
                        tmpZalveroAgencyData.FieldOpsConfig = GetFieldOpsConfigForAgency(_defaultFireID);
                        if (tmpZalveroAgencyData.FieldOpsConfig != null)
                        {
                            tmpZalveroAgencyData.ConThemeCtrl = GetConsoleTheme(tmpZalveroAgencyData.FieldOpsConfig.ConsoleTheme.Trim());
                        }

                        // The fire entry is a dispatch agency exactly when QuasaLin's FireSys flag
                        // is set.
                        if (this._quasaLin.FireSys)
                        {
                            tmpZalveroAgencyData.DispatchAgency = true;
                        }
                        else
                        {
                            tmpZalveroAgencyData.DispatchAgency = false;
                        }

                        if (!_zalveroAgencyList.TryAdd(tmpAgencyID, tmpZalveroAgencyData))
                        {
                            AddToLog("LoadZalveroAgencyList", "Unable to successfully add key -" + tmpAgencyID, System.Diagnostics.TraceLevel.Error);
                        }
                        tmpZalveroAgencyData = null;
                    }
                    // An EMS entry needs both EMS installed and a non-empty EMSAgencyID, and it is
                    // never marked as a dispatch agency.
                    if (_quasaLin.EmsInstalled && !string.IsNullOrEmpty(zalveroAgencyDataDefault.FieldOpsConnectorConfig.EMSAgencyID))
                    {
                        tmpZalveroAgencyData = new ZalveroAgencyData();
                        tmpZalveroAgencyData.EDepart = this._quasaLin.EDepart;
                        tmpZalveroAgencyData.PForE = "E";
                        tmpAgencyID = zalveroAgencyDataDefault.FieldOpsConnectorConfig.EMSAgencyID;
                        tmpZalveroAgencyData.FieldOpsConfig = GetFieldOpsConfigForAgency(_defaultEMSID);
                        if (tmpZalveroAgencyData.FieldOpsConfig != null)
                        {
                            tmpZalveroAgencyData.ConThemeCtrl = GetConsoleTheme(tmpZalveroAgencyData.FieldOpsConfig.ConsoleTheme.Trim());
                        }
                        tmpZalveroAgencyData.DispatchAgency = false;
                        if (!_zalveroAgencyList.TryAdd(tmpAgencyID, tmpZalveroAgencyData))
                        {
                            AddToLog("LoadZalveroAgencyList", "Unable to successfully add key -" + tmpAgencyID, System.Diagnostics.TraceLevel.Error);
                        }
                        tmpZalveroAgencyData = null;
                    }
                }
                returnVal = true;

            }
            catch (Exception ex)
            {
                AddToLog("LoadZalveroAgencyList", ex.ToString(), System.Diagnostics.TraceLevel.Error);
            }
            finally
            {
                // agencyDalc and zalveroAgency are only non-null on the central path; closing and
                // disposing them here releases the AGENCY file even when the loop throws.
                if (agencyDalc != null)
                {
                    if (agencyDalc.FileIsOpen)
                    {
                        agencyDalc.CloseFile();
                    }
                    agencyDalc.Dispose();
                    agencyDalc = null;
                }
                if (zalveroAgency != null)
                {
                    zalveroAgency.Dispose();
                    zalveroAgency = null;
                }

            }
            // The count always includes the "<Default>" entry; for example, a central install with
            // two qualifying agencies logs a count of 3. The count is logged whether or not the
            // method succeeded.
            AddToLog("LoadZalveroAgencyList", "Agency List Count - " + _zalveroAgencyList.Count.ToString(), System.Diagnostics.TraceLevel.Info);
            return returnVal;
        }

        /// <summary>
        /// create a status item for transmission to the Melvato system
        /// </summary>
        /// <param name="codeID"></param>
        /// <param name="description"></param>
        /// <param name="color"></param>
        /// <param name="sortOrder"></param>
        /// <param name="documentType"></param>
        /// <param name="externalAgencyID"></param>
        /// <param name="isActive"></param>
        /// <returns></returns>
        private StatusV1 CreateStatusItem(string codeID, string description, string color, int sortOrder, DocumentTypeV1 documentType, string externalAgencyID, bool isActive = true)
        {
            // Only builds the item; this method does not add it to _zalveroStatusList or send it
            // anywhere.
            StatusV1 thisItem = new StatusV1();
            thisItem.ExternalId = codeID;
            thisItem.Description = description;
            thisItem.Color = color;
            thisItem.SortOrder = sortOrder;
            thisItem.Type = documentType;
            thisItem.IsActive = isActive;
            // CreatedOn and UpdatedAt come from two separate reads of DateTimeOffset.Now, so they
            // can differ by a few ticks.
            thisItem.CreatedOn = DateTimeOffset.Now;
            thisItem.UpdatedAt = DateTimeOffset.Now;
            thisItem.OwnerAgencyExternalId = externalAgencyID;
            // Customer agency and customer IDs are left as the empty Guid, and ownership is given
            // only by the external agency ID passed in.
            thisItem.CustomerAgencyId = default(Guid);
            thisItem.CustomerId = default(Guid);

            return thisItem;

        }
    }
}
