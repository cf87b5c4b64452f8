/*
 * Gathers the settings the messaging interface needs into one ZalveroInterfaceSettingsStruct,
 * reading them from the MSGWKSV2/MSGWKS workstation files, the SETTINGS file, the license manager
 * and the department records. GetInterfaceSettings drives the sequence. First GetWorkstationID
 * matches this machine's workstation record to the requested role and sets the message-server ID
 * and interface count. Then LoadInterfaceSettings uses that ID as the key for the MsgADVMsg,
 * MsgADVSvr, MsgADVCli and MsgSvrDef records and claims a numbered named semaphore slot, and
 * license flags and hub IDs are added last. Every step writes into shared private fields that the
 * struct is copied from, so the steps must run in that order. Failures are posted to the event
 * board as trace events instead of being thrown, so callers may get a partly filled struct.
 */
#region Using Directives

using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.DataAccess;

using QuaveVik.Zalvero.Messaging.Common.TraceLog;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;

using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers;

using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;

#endregion

namespace QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO
{
    /// <summary>
    /// Subscribes to the event board in its constructor, so trace-on events can reach it for its
    /// whole life. Most state lives in private fields that the lookup methods fill and
    /// GetInterfaceSettings copies out. The boolean flags are only ever set to true and never
    /// reset, so calling GetInterfaceSettings again on the same instance keeps any hub or license
    /// flag set by an earlier call.
    /// </summary>
    public class ZalveroInterfaceSettings : IEventBoardSubscriber
    {
        #region Local Variables

        /// <summary>
        /// Target of every error and warning trace this class posts, and the source of the
        /// TraceOnEventArgs handled in EventBoard_EventPosted.
        /// </summary>
        private EventBoard _eventBoard;
        /// <summary>
        /// Changed only by OnTraceOn. When true, GetAdvancedServerSettings also posts the server ID
        /// and the raw server settings buffer it used.
        /// </summary>
        private bool _traceOn;

        private Utils _utils;

        /// <summary>
        /// Copied from _utils.QuasaLin in SetupEnvironment. GetWorkstationID and
        /// LoadInterfaceSettings check it for null before use, but GetHubIDs, the settings readers
        /// and the default setters dereference it directly and rely on their callers or their catch
        /// blocks.
        /// </summary>
        private QuasaLin _quasaLin;
        /// <summary>
        /// These four exist only while GetWorkstationID runs. It creates them for the lookup, and
        /// its finally block closes, disposes and nulls them, so a later call always starts with
        /// fresh objects.
        /// </summary>
        private MsgwksV2DALC _msgwksV2DALC;
        private MsgwksV2 _msgwksV2;
        private MsgwksDALC _msgwksDALC;
        private Msgwks _msgwks;

        /// <summary>
        /// Shared scratch objects for SETTINGS lookups. Each reader replaces them on entry and
        /// nulls them in its finally block, so two readers must never run at the same time on one
        /// instance.
        /// </summary>
        private SettingsDALC _settingsDALC;
        private Settings _settings;
        private SettingsMsgSvrDefaultString _settingsMsgSvrDefaultString;
        private SettingsMsgAdvancedMsgString _settingsMsgAdvancedMsgString;
        private SettingsMsgAdvancedServerString _settingsMsgAdvancedServerString;
        private SettingsMsgAdvancedClientString _settingsMsgAdvancedClientString;
        private SettingsMsgIntModulesString _settingsMsgIntModulesString;

        /// <summary>
        /// Appended directly to the trimmed Disk(2) path in GetDefaultMobileWksID with no separator
        /// added, so that path must already end with one.
        /// </summary>
        public const string _wksFileName = "MOBILEIP.ZALVERO";

        #region From Ini File

        /// <summary>
        /// The fields from here down are filled by GetWorkstationID, the settings readers,
        /// CreateSemaphore and GetLicenseInfo, then copied one by one into the struct in
        /// GetInterfaceSettings. A field whose source step failed keeps its previous value, which
        /// is the type default on the first call.
        /// </summary>
        private string _ModuleIPAddress;
        private string _OtherSvrIPAddress;
        private string _RoutingAgency;
        private string _MsgIntWksID;
        private string _MsgIntStateORI;
        private string _MsgIntWKSServerID;
        private string _MsgStartDelim;
        private string _MsgEndDelim;
        private string _FieldSeperator;
        private bool _UseMessageEncryption;
        private bool _UseMessageCompression;

        /// <summary>
        /// The interval and time-out values come from the MsgADVSvr record (min, max, timer,
        /// seconds to check, Wsck) and the MsgADVCli record (connection wait, send, WinSock, heart
        /// beat). A blank or missing record falls back to the defaults written by
        /// SetDefaultsMSGAdvServer and SetDefaultsMSGAdvClient.
        /// </summary>
        private int _MinInterval;
        private int _MaxInterval;
        private int _TimerInterval;
        private int _SecondsToCheck;
        private int _WsckTimeOut;
        private int _InitConnectionWait;
        private int _SendTimeOut;
        private int _WinSockTimeOut;
        private int _UseHeartBeat;
        /// <summary>
        /// At least 1 once a workstation record is matched. It is the upper bound of the slot
        /// numbers CreateSemaphore tries, so while it is 0 no semaphore is claimed.
        /// </summary>
        private int _MsgMaxStateInterfaces;
        private int _ModulePort;
        private int _OtherSvrPort;
        /// <summary>
        /// The 1-based number of the semaphore slot CreateSemaphore claimed. It stays 0 when no
        /// slot was free or none was tried.
        /// </summary>
        private int _ModuleID;

        private int _MsgIntSemNumber;
        /// <summary>
        /// Raw handle value of the claimed semaphore, taken from _moduleSemaphoreHandle. It is
        /// IntPtr.Zero until a slot is claimed and means something only while that managed handle
        /// stays open.
        /// </summary>
        private IntPtr _ModuleSemaphore;
        private System.Threading.Semaphore _moduleSemaphoreHandle; // The claimed slot's semaphore; holding it keeps the slot claimed.

        /// <summary>
        /// Taken from the record's MsgSvrHubID. For a Hub2Hub workstation with a blank value,
        /// GetInterfaceSettings substitutes _MsgIntWKSServerID. A non-empty value is the key
        /// GetHubIDs uses for its two SETTINGS reads.
        /// </summary>
        private string _HubMsgServerID;
        /// <summary>
        /// License flags are set by GetLicenseInfo. Workstation flags are set by GetWorkstationID
        /// when the requested role is Hub or Hub2Hub and the record allows it.
        /// </summary>
        private bool _LicenseHub2HubSetup;
        private bool _LicenseConnect2Superhub;
        private bool _WorkstationIsHub;
        private bool _WorkstationIsHub2Hub;
        private bool _LicenseXA;
        /// <summary>
        /// Hub IDs read from the VarPortion of two SETTINGS records keyed by the hub server ID.
        /// They stay unchanged when a record is not found.
        /// </summary>
        private string _HubIDForXA;
        private string _HubIDForSuperHub;
        /// <summary>
        /// Set only when the MsgSvrDef record has OtherMsgServersConnectYN equal to "Y". The port
        /// falls back to 7854 when the stored text is not a whole number.
        /// </summary>
        private string _ServerListenIPAddress;
        private int _ServerListenPort;
        /// <summary>
        /// Bytes allowed per message. It is 100000 when the stored value is blank, and is also the
        /// default written by SetAdvancedMessageSettingDefaults.
        /// </summary>
        private int _MaxMessageSize;

        #endregion

        #endregion

        #region API Definitions

        /// <summary>
        /// Sequential layout keeps the fields in declaration order, so the struct matches the Win32
        /// SECURITY_ATTRIBUTES layout when marshalled to kernel32.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SECURITY_ATTRIBUTES
        {
            public int nLength;
            public IntPtr lpSecurityDescriptor;
            public int bInheritHandle;
        }

        [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        private static extern IntPtr OpenSemaphoreA(uint dwDesiredAccess, [MarshalAs(UnmanagedType.Bool)]bool bInheritHandle, string lpName);

        [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        private static extern IntPtr CreateSemaphoreA(ref SECURITY_ATTRIBUTES lpSemaphoreAttributes, Int32 lInitialCount, Int32 lMaximumCount, string lpName);

        [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        private static extern bool CloseHandle(IntPtr hObject);

        #endregion

        #region Construction

        /// <summary>
        /// The event board must be stored before InitializeClass runs, because SetupEnvironment
        /// posts its errors through it. A null eventBoard throws at AddSubscriber. If setup fails,
        /// only a trace event records it: _quasaLin stays null, and the later lookups then skip
        /// their work or post errors.
        /// </summary>
        public ZalveroInterfaceSettings(Utils utils, EventBoard eventBoard)
        {
            this._eventBoard = eventBoard;
            this._eventBoard.AddSubscriber(this);
            this._utils = utils;

            this.InitializeClass();
        }

        #endregion

        #region Event Board

        /// <summary>
        /// Called for every event posted on the board. Only TraceOnEventArgs is acted on, and all
        /// other event types are ignored.
        /// </summary>
        public void EventBoard_EventPosted(Object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                this.OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        /// <summary>
        /// Stores the flag so the next settings load can decide whether to post the extra
        /// server-settings trace.
        /// </summary>
        protected void OnTraceOn(Object sender, TraceOnEventArgs e)
        {
            this._traceOn = e.TraceOn;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns false only when SetupEnvironment could not cache the QuasaLin object.
        /// </summary>
        private bool InitializeClass()
        {
            bool success = true;

            if (!SetupEnvironment())
            {
                return false;
            }

            return success;
        }

        /// <summary>
        /// Caches _utils.QuasaLin once so the other methods read it through _quasaLin. A null
        /// _utils or an exception from the property getter is caught, posted as an error and
        /// reported as false.
        /// </summary>
        private bool SetupEnvironment()
        {
            bool success = true;
            try
            {
                this._quasaLin = this._utils.QuasaLin;
            }
            catch (Exception ex)
            {
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "SetupEnvironment - Exception", ex.ToString(), TraceLevel.Error));
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Main entry point. It always returns a struct, even when a step throws: the catch only
        /// posts a trace, so every assignment after the failing line keeps the struct's default.
        /// The method can be called repeatedly, but the shared fields carry values over from
        /// earlier calls.
        /// </summary>
        public ZalveroInterfaceSettingsStruct GetInterfaceSettings(WorkStationType workStationType)
        {
            ZalveroInterfaceSettingsStruct zalveroInterfaceSettings = new ZalveroInterfaceSettingsStruct();

            try
            {
                // Must run first. It sets _MsgIntWKSServerID, which is the SETTINGS key for
                // LoadInterfaceSettings, and _MsgMaxStateInterfaces, which bounds the semaphore
                // slots CreateSemaphore tries. Its bool result is not checked here, so an
                // unmatched workstation leaves those fields as they were.
                this.GetWorkstationID(workStationType);
                this.LoadInterfaceSettings(this._MsgIntWKSServerID);

                zalveroInterfaceSettings.InitConnectionWait = this._InitConnectionWait;
                zalveroInterfaceSettings.ModuleIPAddress = this._ModuleIPAddress;
                zalveroInterfaceSettings.MaxInterval = this._MaxInterval;
                zalveroInterfaceSettings.MinInterval = this._MinInterval;
                zalveroInterfaceSettings.ModuleID = this._ModuleID;
                // The handle is narrowed to an int for the struct. When no slot was claimed,
                // _ModuleSemaphore is IntPtr.Zero and this gives 0.
                zalveroInterfaceSettings.ModuleSemaphore = this._ModuleSemaphore.ToInt32();
                zalveroInterfaceSettings.MsgEndDelim = this._MsgEndDelim;
                zalveroInterfaceSettings.MsgIntSemNumber = this._MsgIntSemNumber;
                zalveroInterfaceSettings.MsgIntStateORI = this._MsgIntStateORI;
                zalveroInterfaceSettings.MsgIntWksID = this._MsgIntWksID;
                zalveroInterfaceSettings.MsgIntWKSServerID = this._MsgIntWKSServerID;
                zalveroInterfaceSettings.MsgMaxStateInterfaces = this._MsgMaxStateInterfaces;
                zalveroInterfaceSettings.MsgStartDelim = this._MsgStartDelim;
                zalveroInterfaceSettings.ModulePort = this._ModulePort;
                zalveroInterfaceSettings.RoutingAgency = this._RoutingAgency;
                zalveroInterfaceSettings.SecondsToCheck = this._SecondsToCheck;
                zalveroInterfaceSettings.SendTimeOut = this._SendTimeOut;
                zalveroInterfaceSettings.TimerInterval = this._TimerInterval;
                zalveroInterfaceSettings.UseHeartBeat = this._UseHeartBeat;
                zalveroInterfaceSettings.UseMessageCompression = this._UseMessageCompression;
                zalveroInterfaceSettings.UseMessageEncryption = this._UseMessageEncryption;
                zalveroInterfaceSettings.WinSockTimeOut = this._WinSockTimeOut;
                zalveroInterfaceSettings.WsckTimeOut = this._WsckTimeOut;
                zalveroInterfaceSettings.OtherSvrIPAddress = this._OtherSvrIPAddress;
                zalveroInterfaceSettings.OtherSvrPort = this._OtherSvrPort;
                zalveroInterfaceSettings.HubMsgServerID = this._HubMsgServerID;
                zalveroInterfaceSettings.ServerListenIPAddress = this._ServerListenIPAddress;
                zalveroInterfaceSettings.ServerListenPort = this._ServerListenPort;
                zalveroInterfaceSettings.MaxMessageSize = this._MaxMessageSize;

                // License checks run after the interface fields are copied, so a license failure
                // cannot leave them unset. Its flags are copied just below.
                this.GetLicenseInfo();

                zalveroInterfaceSettings.LicensedForHub2Hub = this._LicenseHub2HubSetup;
                zalveroInterfaceSettings.LicensedToConnect2SuperHub = this._LicenseConnect2Superhub;
                zalveroInterfaceSettings.WorkStationIsHub = _WorkstationIsHub;
                zalveroInterfaceSettings.WorkStationIsHub2Hub = _WorkstationIsHub2Hub;
                // Reads MOBILEIP.ZALVERO or the computer name again instead of reusing the value
                // from GetWorkstationID. The result is the same unless the file changed in
                // between.
                zalveroInterfaceSettings.DefaultWorkstationID = GetDefaultMobileWksID();

                zalveroInterfaceSettings.LicensedForCrossAgency = this._LicenseXA;
                // A Hub2Hub workstation whose record has a blank hub server ID uses its own server
                // ID as the hub key. For example, with MsgSvrHubID blank and _MsgIntWKSServerID
                // "SW1", GetHubIDs is called with "SW1".
                if (string.IsNullOrEmpty(_HubMsgServerID) && _WorkstationIsHub2Hub)
                {
                    _HubMsgServerID = _MsgIntWKSServerID;
                }
                // With no hub server ID, GetHubIDs is skipped and the two hub IDs keep whatever
                // values they already had.
                if (!string.IsNullOrEmpty(_HubMsgServerID))
                {
                    this.GetHubIDs(_HubMsgServerID);
                }
                zalveroInterfaceSettings.HubIDForXAHubs = this._HubIDForXA;
                zalveroInterfaceSettings.HubIDForSuperHub = this._HubIDForSuperHub;
            }
            catch (Exception ex)
            {
                // Posting here and returning the partly filled struct means callers must judge the
                // result by its contents. No exception reaches them.
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "GetInterfaceSettings - Exception", ex.ToString(), TraceLevel.Error));
            }
            return zalveroInterfaceSettings;
        }

        /// <summary>
        /// Looks up this machine's workstation record, first in MSGWKSV2 and then, only if no
        /// record there fits the role, in MSGWKS. The key is the workstation name plus the connect
        /// type from GetConnectionType. Returns true only when a record matched, and in that case
        /// it also sets the workstation ID, the state ORI, the server IDs and the state interface
        /// count.
        /// </summary>
        private bool GetWorkstationID(WorkStationType workStationType)
        {
            bool success = false;
            bool found = false;

            String workStationName = String.Empty;

            try
            {
                // An empty name skips both lookups silently, so success stays false and no trace
                // is posted.
                workStationName = this.GetDefaultMobileWksID();

                //if machine name is empty, then exit method
                if (!String.IsNullOrEmpty(workStationName))
                {
                    // Without QuasaLin the data file paths cannot be resolved, so the else branch
                    // posts an error instead of trying either file.
                    if (null != this._quasaLin)
                    {
                        // The MSGWKSV2 path is resolved by QuasaLin. The DALC is created inside
                        // the try so that the finally block always closes and disposes it.
                        this._msgwksV2DALC = new MsgwksV2DALC(this._quasaLin.DataFilePath("MSGWKSV2"), " ");
                        this._msgwksV2 = new MsgwksV2();
                        this._msgwksV2.AutoTrimFields = true;

                        if (null != this._msgwksV2DALC)
                        {
                            // The record is cleared, then WorkstationID and WKSConnectType are
                            // filled in as the lookup key. Get receives the record by ref and
                            // returns whether it found a match.
                            this._msgwksV2.tClearRec();
                            this._msgwksV2.WorkstationID = workStationName;
                            // Connect type is "M" when LapPak is installed and "L" otherwise. The
                            // role checks below compare the record's WKSConnectType, so a LAN
                            // machine can never match the Mobile role and a mobile machine can
                            // never match the LAN-side roles.
                            this._msgwksV2.WKSConnectType = this.GetConnectionType();
                            if (this._msgwksV2DALC.Get(ref this._msgwksV2))
                            {
                                // Each LAN-side role (Lan, Switch, Hub, Hub2Hub) needs its own
                                // start flag set to "Y" and connect type "L". Mobile needs only
                                // connect type "M". Interface needs the sum of the interface
                                // counts to be above zero.
                                if (workStationType == WorkStationType.Lan)
                                {
                                    // Flag values are compared exactly, so "y" or "Y " would not
                                    // match. The record was read with AutoTrimFields enabled.
                                    if (this._msgwksV2.StartLanUnitYN == "Y" && this._msgwksV2.WKSConnectType == "L")
                                    {
                                        found = true;
                                    }
                                }
                                else if (workStationType == WorkStationType.Switch)
                                {
                                    if (this._msgwksV2.RunServerYN == "Y" && this._msgwksV2.WKSConnectType == "L")
                                    {
                                        found = true;
                                    }
                                }
                                else if (workStationType == WorkStationType.Hub)
                                {
                                    if (this._msgwksV2.StartHub == "Y" && this._msgwksV2.WKSConnectType == "L")
                                    {
                                        found = true;
                                        this._WorkstationIsHub = true;
                                    }
                                }
                                else if (workStationType == WorkStationType.Hub2Hub)
                                {
                                    if (this._msgwksV2.StartSuperHub == "Y" && this._msgwksV2.WKSConnectType == "L")
                                    {
                                        found = true;
                                        this._WorkstationIsHub2Hub = true;
                                    }
                                }
                                else if (workStationType == WorkStationType.Mobile)
                                {
                                    // Mobile ignores all role flags. A record found with connect
                                    // type "M" is enough.
                                    if (this._msgwksV2.WKSConnectType == "M")
                                    {
                                        found = true;
                                    }
                                }
                                else if (workStationType == WorkStationType.Interface)
                                {
                                    // Blank counts become "0" so Convert.ToInt32 does not throw on
                                    // empty text. A non-numeric count still throws, which lands in
                                    // the outer catch: the method returns false and the finally
                                    // block still closes the files.
                                    this._msgwksV2.NumFMSINT = this.CheckForNullOrEmpty(this._msgwksV2.NumFMSINT);
                                    this._msgwksV2.NumINVInt = this.CheckForNullOrEmpty(this._msgwksV2.NumINVInt);
                                    this._msgwksV2.NumMPSINT = this.CheckForNullOrEmpty(this._msgwksV2.NumMPSINT);
                                    this._msgwksV2.NumRMSINT = this.CheckForNullOrEmpty(this._msgwksV2.NumRMSINT);
                                    this._msgwksV2.NumStateIntMod = this.CheckForNullOrEmpty(this._msgwksV2.NumStateIntMod);
                                    this._msgwksV2.NumEMSInt = this.CheckForNullOrEmpty(this._msgwksV2.NumEMSInt);
                                    this._msgwksV2.NumXAINT = this.CheckForNullOrEmpty(this._msgwksV2.NumXAINT);
                                    this._msgwksV2.NumFieldOpsInt = this.CheckForNullOrEmpty(this._msgwksV2.NumFieldOpsInt);
                                    // Example: counts "", "2", " " and five "0" become 0 + 2 + 0 +
                                    // 0... = 2, which is greater than 0, so the workstation
                                    // qualifies as an interface host. All blanks give 0 and no
                                    // match.
                                    if (Convert.ToInt32(this._msgwksV2.NumFMSINT)
                                             + Convert.ToInt32(this._msgwksV2.NumINVInt)
                                             + Convert.ToInt32(this._msgwksV2.NumMPSINT)
                                             + Convert.ToInt32(this._msgwksV2.NumRMSINT)
                                             + Convert.ToInt32(this._msgwksV2.NumStateIntMod)
                                             + Convert.ToInt32(this._msgwksV2.NumEMSInt)
                                             + Convert.ToInt32(this._msgwksV2.NumXAINT)
                                             + Convert.ToInt32(this._msgwksV2.NumFieldOpsInt) > 0)
                                    {
                                        found = true;
                                    }
                                }
                            }
                        }

                        // A match copies the record's identity into the shared fields. Without a
                        // match, only the workstation ID is set (to the name used for the lookup),
                        // so the struct still reports which name was tried.
                        if (found)
                        {
                            this._MsgIntWksID = this._msgwksV2.WorkstationID;
                            this._MsgIntStateORI = this._msgwksV2.AssignedORI;
                            // Because && binds tighter than ||, a Hub workstation always takes
                            // MsgSvrHubID, even when it is blank. A Hub2Hub workstation takes it
                            // only when it is non-blank, and every other case takes MsgSvrIDRef.
                            // Trim is called on MsgSvrHubID, so that field must not be null here.
                            if (this._WorkstationIsHub || this._WorkstationIsHub2Hub && !String.IsNullOrEmpty(this._msgwksV2.MsgSvrHubID.Trim()))
                            {
                                this._MsgIntWKSServerID = this._msgwksV2.MsgSvrHubID;
                            }
                            else
                            {
                                this._MsgIntWKSServerID = this._msgwksV2.MsgSvrIDRef;
                            }
                            // Stored even when blank. GetInterfaceSettings later decides whether
                            // to substitute the server ID or skip the hub lookups.
                            this._HubMsgServerID = this._msgwksV2.MsgSvrHubID;
                            // The count is normalised again because the Interface branch may not
                            // have run. For example, "0" or blank gives 1 slot and "3" gives 3
                            // slots for CreateSemaphore to try.
                            this._msgwksV2.NumStateIntMod = this.CheckForNullOrEmpty(this._msgwksV2.NumStateIntMod);
                            if (Convert.ToInt32(this._msgwksV2.NumStateIntMod) > 0)
                            {
                                this._MsgMaxStateInterfaces = Convert.ToInt32(this._msgwksV2.NumStateIntMod);
                            }
                            else
                            {
                                this._MsgMaxStateInterfaces = 1;
                            }
                            success = true;
                        }
                        else
                        {
                            // The lookup name is kept as the workstation ID, so the struct is not
                            // left without one even when no record fits.
                            this._MsgIntWksID = workStationName;
                        }

                        //if the msgwks isn't found in msgwksv2, then look up in msgwks
                        if (!found)
                        {
                            // The fallback to the MSGWKS file uses the same key and the same role
                            // rules. One difference: its Interface sum adds seven counts and does
                            // not include NumFieldOpsInt.
                            this._msgwksDALC = new MsgwksDALC(this._quasaLin.DataFilePath("MSGWKS"), " ");
                            this._msgwks = new Msgwks();
                            this._msgwks.AutoTrimFields = true;

                            if (null != this._msgwksDALC)
                            {
                                this._msgwks.tClearRec();
                                this._msgwks.WorkstationID = workStationName;
                                this._msgwks.WKSConnectType = this.GetConnectionType();
                                if (this._msgwksDALC.Get(ref this._msgwks))
                                {
                                    if (workStationType == WorkStationType.Lan)
                                    {
                                        if (this._msgwks.StartLanUnitYN == "Y" && this._msgwks.WKSConnectType == "L")
                                        {
                                            found = true;
                                        }
                                    }
                                    else if (workStationType == WorkStationType.Switch)
                                    {
                                        if (this._msgwks.RunServerYN == "Y" && this._msgwks.WKSConnectType == "L")
                                        {
                                            found = true;
                                        }
                                    }
                                    else if (workStationType == WorkStationType.Hub)
                                    {
                                        if (this._msgwks.StartHub == "Y" && this._msgwks.WKSConnectType == "L")
                                        {
                                            found = true;
                                            this._WorkstationIsHub = true;
                                        }
                                    }
                                    else if (workStationType == WorkStationType.Hub2Hub)
                                    {
                                        if (this._msgwks.StartSuperHub == "Y" && this._msgwks.WKSConnectType == "L")
                                        {
                                            found = true;
                                            this._WorkstationIsHub2Hub = true;
                                        }
                                    }
                                    else if (workStationType == WorkStationType.Mobile)
                                    {
                                        if (this._msgwks.WKSConnectType == "M")
                                        {
                                            found = true;
                                        }
                                    }
                                    else if (workStationType == WorkStationType.Interface)
                                    {
                                        // Same normalisation as the MSGWKSV2 branch: blanks become
                                        // "0", and non-numeric text throws into the outer catch.
                                        this._msgwks.NumFMSINT = this.CheckForNullOrEmpty(this._msgwks.NumFMSINT);
                                        this._msgwks.NumINVInt = this.CheckForNullOrEmpty(this._msgwks.NumINVInt);
                                        this._msgwks.NumMPSINT = this.CheckForNullOrEmpty(this._msgwks.NumMPSINT);
                                        this._msgwks.NumRMSINT = this.CheckForNullOrEmpty(this._msgwks.NumRMSINT);
                                        this._msgwks.NumStateIntMod = this.CheckForNullOrEmpty(this._msgwks.NumStateIntMod);
                                        this._msgwks.NumEMSInt = this.CheckForNullOrEmpty(this._msgwks.NumEMSInt);
                                        this._msgwks.NumXAINT = this.CheckForNullOrEmpty(this._msgwks.NumXAINT);
                                        // Example: NumRMSINT "1" and all other counts blank give a
                                        // sum of 1, so found becomes true.
                                        if (Convert.ToInt32(this._msgwks.NumFMSINT)
                                                 + Convert.ToInt32(this._msgwks.NumINVInt)
                                                 + Convert.ToInt32(this._msgwks.NumMPSINT)
                                                 + Convert.ToInt32(this._msgwks.NumRMSINT)
                                                 + Convert.ToInt32(this._msgwks.NumStateIntMod)
                                                 + Convert.ToInt32(this._msgwks.NumEMSInt)
                                                 + Convert.ToInt32(this._msgwks.NumXAINT) > 0)
                                        {
                                            found = true;
                                        }
                                    }
                                }
                            }

                            // This mirrors the MSGWKSV2 branch, so success here sets exactly the
                            // same fields from the MSGWKS record.
                            if (found)
                            {
                                this._MsgIntWksID = this._msgwks.WorkstationID;
                                this._MsgIntStateORI = this._msgwks.AssignedORI;
                                // Same precedence as above: Hub always uses MsgSvrHubID, and
                                // Hub2Hub uses it only when it is non-blank.
                                if (this._WorkstationIsHub || this._WorkstationIsHub2Hub && !String.IsNullOrEmpty(this._msgwks.MsgSvrHubID.Trim()))
                                {
                                    this._MsgIntWKSServerID = this._msgwks.MsgSvrHubID;
                                }
                                else
                                {
                                    this._MsgIntWKSServerID = this._msgwks.MsgSvrIDRef;
                                }
                                this._HubMsgServerID = this._msgwks.MsgSvrHubID;
                                this._msgwks.NumStateIntMod = this.CheckForNullOrEmpty(this._msgwks.NumStateIntMod);
                                if (Convert.ToInt32(this._msgwks.NumStateIntMod) > 0)
                                {
                                    this._MsgMaxStateInterfaces = Convert.ToInt32(this._msgwks.NumStateIntMod);
                                }
                                else
                                {
                                    this._MsgMaxStateInterfaces = 1;
                                }
                                success = true;
                            }
                            else
                            {
                                // Neither file matched, so the method returns false with only the
                                // workstation ID updated.
                                this._MsgIntWksID = workStationName;
                            }
                        }
                    }
                    else
                    {
                        // Posted as an error because nothing in the record lookups can run without
                        // QuasaLin.
                        this._eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "quasaLin = null", "Unable to get information needed to run interface", TraceLevel.Error));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in either lookup, including a failed number conversion, makes the
                // method return false after the files are closed.
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "GetWorkstationID - Exception", ex.ToString(), TraceLevel.Error));
                success = false;
            }
            finally
            {
                // Runs on every path. An open file is closed before its DALC is disposed, and each
                // field is nulled so the null checks at the top of a later call see a fresh state.
                if (null != this._msgwksV2DALC)
                {
                    if (this._msgwksV2DALC.FileIsOpen)
                        this._msgwksV2DALC.CloseFile();
                    this._msgwksV2DALC.Dispose();
                    this._msgwksV2DALC = null;
                }
                if (null != this._msgwksV2)
                {
                    this._msgwksV2.Dispose();
                    this._msgwksV2 = null;
                }
                if (null != this._msgwksDALC)
                {
                    if (this._msgwksDALC.FileIsOpen)
                        this._msgwksDALC.CloseFile();
                    this._msgwksDALC.Dispose();
                    this._msgwksDALC = null;
                }
                if (null != this._msgwks)
                {
                    this._msgwks.Dispose();
                    this._msgwks = null;
                }

            }

            return success;
        }

        /// <summary>
        /// Returns "0" for an empty or all-whitespace value and the original untrimmed text
        /// otherwise. Leading and trailing spaces are kept because Convert.ToInt32 accepts them: "
        /// 5" stays " 5" and converts to 5.
        /// </summary>
        private String CheckForNullOrEmpty(String value)
        {
            String returnVal = String.Empty;
            // Trim is called before the emptiness test, so value must not be null. A null throws
            // into the caller's catch.
            if (String.IsNullOrEmpty(value.Trim()))
            {
                returnVal = "0";
            }
            else
            {
                returnVal = value;
            }
            return returnVal;
        }

        /// <summary>
        /// The workstation ID is the first line of MOBILEIP.ZALVERO on Disk(2) when that file
        /// exists and the line is non-empty. Otherwise it is the computer name.
        /// </summary>
        private String GetDefaultMobileWksID()
        {
            String sWorkstationName = String.Empty;

            try
            {
                // Disk(2) is trimmed before the file name is appended, so trailing spaces in that
                // path do not break the check.
                if (File.Exists(this._quasaLin.Disk(2).Trim() + ZalveroInterfaceSettings._wksFileName))
                {
                    StreamReader sr = new StreamReader(this._quasaLin.Disk(2).Trim() + ZalveroInterfaceSettings._wksFileName);
                    // Only the first line is used. An empty file makes ReadLine return null, which
                    // the next check treats the same as a missing file.
                    sWorkstationName = sr.ReadLine();
                    sr.Close();
                    sr.Dispose();
                }

                // The computer name is the fallback for both a missing file and an empty first
                // line.
                if (String.IsNullOrEmpty(sWorkstationName))
                {
                    sWorkstationName = System.Windows.Forms.SystemInformation.ComputerName;
                }

                // Names are limited to 15 characters. For example, a 20-character name keeps its
                // first 15 characters, and that shorter name is the lookup key in the workstation
                // files.
                if (sWorkstationName.Length > 15)
                {
                    sWorkstationName = sWorkstationName.Substring(0, 15);
                }

                return sWorkstationName;
            }
            catch (Exception ex)
            {
                // After an exception, the method returns whatever was read before the failure
                // (possibly empty) without the 15-character limit applied.
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "GetDefaultMobileWksID - Exception", ex.ToString(), TraceLevel.Error));
            }

            return sWorkstationName;
        }

        /// <summary>
        /// Returns "M" or "L" depending on whether LapPak is installed, and an empty string when
        /// QuasaLin is missing. The empty string then becomes part of the workstation lookup key.
        /// </summary>
        private String GetConnectionType()
        {
            if (null != this._quasaLin)
            {
                // The installed state of LapPak alone decides between mobile and LAN. Nothing in
                // the workstation record affects this choice.
                if (this._quasaLin.LapPakInstalled)
                {
                    return "M";
                }
                else
                {
                    return "L";
                }
            }
            else
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Reads two SETTINGS records with the same key apart from SettingID: one for the hub ID
        /// used by cross-agency hubs and one for the superhub ID. The DALC and record are created
        /// before the try, so a failure there propagates to GetInterfaceSettings and is caught
        /// there.
        /// </summary>
        private void GetHubIDs(String HubMsgSvrID)
        {
            // _quasaLin is dereferenced without a null check. GetInterfaceSettings only reaches
            // this call when a hub server ID is set.
            this._settingsDALC = new SettingsDALC(this._quasaLin.DataFilePath("SETTINGS"), " ");
            this._settings = new Settings();

            try
            {
                ZalveroGlobalConstants oZalveroGlobalConstants = new ZalveroGlobalConstants();
                if (null != this._settingsDALC)
                {
                    this._settings.tClearRec();
                    // The SettingID comes from ZalveroGlobalConstants. System "MSG", UserID
                    // "#AGENCY" and an empty AgencyCode match the key the other SETTINGS readers
                    // in this class use.
                    this._settings.SettingID = oZalveroGlobalConstants.cSettingHubID;
                    this._settings.System = "MSG";
                    this._settings.UserID = "#AGENCY";
                    this._settings.AgencyCode = "";
                    this._settings.SeqOrCode = HubMsgSvrID;

                    if (this._settingsDALC.Get(ref this._settings))
                    {
                        // Assigned only when the record exists, so a missing record leaves the
                        // earlier value in place.
                        this._HubIDForXA = this._settings.VarPortion;
                    }

                    // The same record object is cleared and re-keyed, so no value from the first
                    // read leaks into the second lookup.
                    this._settings.tClearRec();
                    this._settings.SettingID = oZalveroGlobalConstants.cSettingHub2HubID;
                    this._settings.System = "MSG";
                    this._settings.UserID = "#AGENCY";
                    this._settings.AgencyCode = "";
                    this._settings.SeqOrCode = HubMsgSvrID;

                    this._eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "GetHubIDS", "SettingID-" + this._settings.SettingID + " HubID-" + this._HubIDForSuperHub + " MsgSvrID-" + HubMsgSvrID, TraceLevel.Error));
                    // As with the first read, _HubIDForSuperHub changes only when this record is
                    // found.
                    if (this._settingsDALC.Get(ref this._settings))
                    {
                        this._HubIDForSuperHub = this._settings.VarPortion;
                    }
                    this._eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "GetHubIDS", "SettingID-" + this._settings.SettingID + " HubID-" + this._HubIDForSuperHub + " MsgSvrID-" + HubMsgSvrID, TraceLevel.Error));
                }

                return;
            }
            catch (Exception ex)
            {
                // An error from either read is posted, and the finally block still releases both
                // references.
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "GetHubIDs - Exception", ex.ToString(), TraceLevel.Error));
                return;
            }
            finally
            {
                // The references are only nulled. There is no explicit close here, unlike the
                // workstation DALCs in GetWorkstationID.
                if (null != this._settingsDALC)
                {
                    this._settingsDALC = null;
                }
                if (null != this._settings)
                {
                    this._settings = null;
                }
            }
        }

        /// <summary>
        /// The order matters. The three advanced readers fill the delimiters, intervals and
        /// time-outs. CreateSemaphore then needs _MsgIntWKSServerID and _MsgMaxStateInterfaces from
        /// GetWorkstationID. Each reader creates its DALC before its own try, so an exception there
        /// skips every later step and lands in this method's catch.
        /// </summary>
        private void LoadInterfaceSettings(String msgServerID)
        {
            try
            {
                if (null != this._quasaLin)
                {

                    #region Message Interface
                    // All readers use msgServerID as the SeqOrCode key. When GetWorkstationID
                    // found no record, this is whatever server ID the field already held.
                    GetAdvancedMessageSettings(msgServerID);
                    GetAdvancedServerSettings(msgServerID);
                    GetAdvancedClientSettings(msgServerID);

                    // The claim result is not checked. When no slot is free, _ModuleID stays 0 and
                    // _ModuleSemaphore stays zero, and both are copied to the struct as they are.
                    this.CreateSemaphore();

                    // Runs after the semaphore claim, so a failure reading the server defaults
                    // does not stop a slot from being claimed.
                    GetMessageServerDefaults(msgServerID);

                    //	get the routing agency
                    this._RoutingAgency = this.GetRoutingAgency();
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Catches whatever a reader let through, including a failure to create a DALC, and
                // leaves the remaining settings at their previous values.
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "LoadInterfaceSettings - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Reads the MsgSvrDef record for this server ID. A non-blank record supplies the module
        /// address, the listen address and port, and the other-server address and port. A blank or
        /// missing record falls back to the first local host address and the fixed ports 7852 and
        /// 7854.
        /// </summary>
        private void GetMessageServerDefaults(String msgServerID)
        {
            String settingsBuffer = String.Empty;
            this._settingsMsgSvrDefaultString = new SettingsMsgSvrDefaultString();
            this._settingsDALC = new SettingsDALC(this._quasaLin.DataFilePath("SETTINGS"), " ");
            this._settings = new Settings();

            try
            {
                // The lookup key differs from the other readers only in its SettingID,
                // "MsgSvrDef".
                if (null != this._settingsDALC)
                {
                    this._settings.tClearRec();
                    this._settings.SettingID = "MsgSvrDef";
                    this._settings.System = "MSG";
                    this._settings.UserID = "#AGENCY";
                    this._settings.AgencyCode = "";
                    this._settings.SeqOrCode = msgServerID;

                    if (this._settingsDALC.Get(ref this._settings))
                    {
                        settingsBuffer = this._settings.VarPortion;
                    }
                }
                // An all-whitespace VarPortion counts as missing and takes the local-host fallback
                // below.
                if (settingsBuffer.Trim().Length > 0)
                {
                    this._settingsMsgSvrDefaultString.tRecBuffer = settingsBuffer;
                    // Assigning tRecBuffer parses the record text, and the named properties such
                    // as ModuleIPAddress are then read from it.
                    this._ModuleIPAddress = this._settingsMsgSvrDefaultString.ModuleIPAddress.Trim();

                    int parseResult;

                    if (!int.TryParse("7852",out parseResult))
                        this._ModulePort = 7852;
                    else
                        this._ModulePort = parseResult;

                    // The listen address and port are taken only when the record allows other
                    // message servers to connect. Otherwise a modal message box is shown, which
                    // blocks this call until the user closes it, and the listen fields keep their
                    // previous values.
                    if (this._settingsMsgSvrDefaultString.OtherMsgServersConnectYN == "Y")
                    {
                        this._ServerListenIPAddress = this._settingsMsgSvrDefaultString.ServerIPAddress.Trim();
                        if (!int.TryParse(this._settingsMsgSvrDefaultString.ServerPortNumber.Trim(), out parseResult))
                            this._ServerListenPort = 7854;
                        else
                            this._ServerListenPort = parseResult;
                    }
                    else
                    {
                        MessageBox.Show("Allowing other server connections must be enabled on the Message Switch for this switch ID before this interface can be configured.", "Hub To Hub Setup Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    //check to see if this server is going to connect to another message server
                    if (this._settingsMsgSvrDefaultString.ConnectToAnotherServerYN == "Y")
                    {
                        // A port that is not a whole number falls back to 7854. For example,
                        // "7856" gives 7856 and "" gives 7854. When ConnectToAnotherServerYN is
                        // not "Y", the other-server address and port stay unchanged.
                        this._OtherSvrIPAddress = this._settingsMsgSvrDefaultString.ConnectToIPAddress.Trim();
                        if (!int.TryParse(this._settingsMsgSvrDefaultString.ConnectToPortNumber.Trim(), out parseResult))
                            this._OtherSvrPort = 7854;
                        else
                            this._OtherSvrPort = parseResult;
                    }

                }
                else
                {
                    //if default message server settings aren't found for this ZALVERO database then use the Local Computer IP and Port Defaults
                    this._ModuleIPAddress = Dns.GetHostEntry(Dns.GetHostName()).AddressList[0].ToString();
                    // The address is the first entry of the host's address list, whatever family
                    // the resolver lists first. The listen address and port are not set in this
                    // branch.
                    this._ModulePort = 7852;
                    this._OtherSvrIPAddress = Dns.GetHostEntry(Dns.GetHostName()).AddressList[0].ToString();
                    this._OtherSvrPort = 7854;
                }

                return;
            }
            catch (Exception ex)
            {
                // A DNS failure or a bad buffer is posted here, and the module and other-server
                // fields keep their previous values.
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "GetMessageServerDefaults - Exception", ex.ToString(), TraceLevel.Error));
                return;
            }
            finally
            {
                // Only the references are dropped. The parsed values already live in the class
                // fields.
                if (null != this._settingsMsgSvrDefaultString)
                {
                    this._settingsMsgSvrDefaultString = null;
                }
                if (null != this._settingsDALC)
                {
                    this._settingsDALC = null;
                }
                if (null != this._settings)
                {
                    this._settings = null;
                }
            }
        }

        /// <summary>
        /// Reads the MsgADVMsg record for this server ID, falling back to
        /// SetAdvancedMessageSettingDefaults when the record is blank or missing. It then sets the
        /// three delimiters, the maximum message size and the encryption and compression flags.
        /// </summary>
        private void GetAdvancedMessageSettings(String msgServerID)
        {
            String settingsBuffer = String.Empty;
            this._settingsMsgAdvancedMsgString = new SettingsMsgAdvancedMsgString();
            this._settingsDALC = new SettingsDALC(this._quasaLin.DataFilePath("SETTINGS"), " ");
            this._settings = new Settings();

            try
            {
                if (null != this._settingsDALC)
                {
                    this._settings.tClearRec();
                    this._settings.SettingID = "MsgADVMsg";
                    this._settings.System = "MSG";
                    this._settings.UserID = "#AGENCY";
                    this._settings.AgencyCode = "";
                    this._settings.SeqOrCode = msgServerID;

                    if (this._settingsDALC.Get(ref this._settings))
                    {
                        settingsBuffer = this._settings.VarPortion;
                    }
                }
                // An all-whitespace VarPortion counts as missing, so the defaults are used.
                if (settingsBuffer.Trim().Length > 0)
                {
                    this._settingsMsgAdvancedMsgString.tRecBuffer = settingsBuffer;
                }
                else
                {
                    // The buffer is emptied first so that only the defaults written next are
                    // present.
                    this._settingsMsgAdvancedMsgString.tRecBuffer = "";
                    this.SetAdvancedMessageSettingDefaults(this._settingsMsgAdvancedMsgString);
                }

                // Trim removes only white space, so the default delimiters keep their leading 0x02
                // and trailing 0x03 control characters. For example, the default start delimiter
                // is the 0x02 character followed by "ZALVERO".
                this._MsgStartDelim = this._settingsMsgAdvancedMsgString.StartDelimiter.Trim();
                this._MsgEndDelim = this._settingsMsgAdvancedMsgString.EndDelimiter.Trim();
                this._FieldSeperator = this._settingsMsgAdvancedMsgString.FieldDelimiter.Trim();

                // A blank size means 100000. A non-numeric size throws, and the catch then skips
                // the encryption and compression flags below.
                if (!String.IsNullOrEmpty(this._settingsMsgAdvancedMsgString.MaxMessageSize.Trim()))
                {
                    this._MaxMessageSize = Convert.ToInt32(this._settingsMsgAdvancedMsgString.MaxMessageSize.Trim());
                }
                else
                {
                    this._MaxMessageSize = 100000;
                }

                // Only "Y" switches a flag on. The flags are never set back to false here, so an
                // earlier true survives a record that says "N".
                if (this._settingsMsgAdvancedMsgString.UseEncryptionYN.Trim() == "Y")
                {
                    this._UseMessageEncryption = true;
                }
                if (this._settingsMsgAdvancedMsgString.UseCompressionYN.Trim() == "Y")
                {
                    this._UseMessageCompression = true;
                }

                if (this._settingsMsgAdvancedMsgString.ImageUseGrayScaleYN.Trim().Length == 0)
                {
                    this._settingsMsgAdvancedMsgString.ImageUseGrayScaleYN = "Y";
                }

                if (this._settingsMsgAdvancedMsgString.ImageSaveQuality.Trim().Length == 0)
                {
                    this._settingsMsgAdvancedMsgString.ImageSaveQuality = "40";
                }

                if (this._settingsMsgAdvancedMsgString.ImageSizeToGrayScale.Trim().Length == 0)
                {
                    this._settingsMsgAdvancedMsgString.ImageSizeToGrayScale = "25000";
                }

                return;
            }
            catch (Exception ex)
            {
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "GetAdvancedMessageSettings - Exception", ex.ToString(), TraceLevel.Error));
                return;
            }
            finally
            {
                if (null != this._settingsMsgAdvancedMsgString)
                {
                    this._settingsMsgSvrDefaultString = null;
                }
                if (null != this._settingsDALC)
                {
                    this._settingsDALC = null;
                }
                if (null != this._settings)
                {
                    this._settings = null;
                }
            }
        }

        /// <summary>
        /// Reads the MsgADVSvr record for this server ID, falling back to SetDefaultsMSGAdvServer
        /// when it is blank or missing. It then converts five interval and time-out fields to
        /// integers, turning blank fields into 0 first.
        /// </summary>
        private void GetAdvancedServerSettings(String msgServerID)
        {
            String settingsBuffer = String.Empty;

            this._settingsMsgAdvancedServerString = new SettingsMsgAdvancedServerString();
            this._settingsDALC = new SettingsDALC(this._quasaLin.DataFilePath("SETTINGS"), " ");
            this._settings = new Settings();

            try
            {
                if (null != this._settingsDALC)
                {
                    this._settings.tClearRec();
                    this._settings.SettingID = "MsgADVSvr";
                    this._settings.System = "MSG";
                    this._settings.UserID = "#AGENCY";
                    this._settings.AgencyCode = "";
                    this._settings.SeqOrCode = msgServerID;

                    if (this._settingsDALC.Get(ref this._settings))
                    {
                        settingsBuffer = this._settings.VarPortion;
                    }
                }
                // An all-whitespace VarPortion counts as missing and takes the server defaults.
                if (settingsBuffer.Trim().Length > 0)
                {
                    this._settingsMsgAdvancedServerString.tRecBuffer = settingsBuffer;
                }
                else
                {
                    this._settingsMsgAdvancedServerString.tRecBuffer = "";
                    this.SetDefaultsMSGAdvServer(this._settingsMsgAdvancedServerString);
                }
                // The trace shows the exact server ID and buffer used, which helps when the stored
                // record and the defaults disagree.
                if (this._traceOn)
                {
                    this._eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "GetAdvancedServerSettings - MsgSvrID", msgServerID, TraceLevel.Error));
                    this._eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "GetAdvancedServerSettings - Buffer", this._settingsMsgAdvancedServerString.tRecBuffer, TraceLevel.Error));
                }

                // Blanks become "0" before conversion, so a stored record with an empty interval
                // gives 0 instead of throwing. Non-numeric text still throws into the catch below.
                this._settingsMsgAdvancedServerString.RetryClientInterval = CheckForNullOrEmpty(this._settingsMsgAdvancedServerString.RetryClientInterval);
                this._settingsMsgAdvancedServerString.IntervalToExpireMsg = CheckForNullOrEmpty(this._settingsMsgAdvancedServerString.IntervalToExpireMsg);
                this._settingsMsgAdvancedServerString.PollingInterval = CheckForNullOrEmpty(this._settingsMsgAdvancedServerString.PollingInterval);
                this._settingsMsgAdvancedServerString.CheckWinsockIntervals = CheckForNullOrEmpty(this._settingsMsgAdvancedServerString.CheckWinsockIntervals);
                this._settingsMsgAdvancedServerString.WinSockTimeOut = CheckForNullOrEmpty(this._settingsMsgAdvancedServerString.WinSockTimeOut);

                // Field mapping: RetryClientInterval gives _MinInterval, IntervalToExpireMsg gives
                // _MaxInterval, PollingInterval gives _TimerInterval, CheckWinsockIntervals gives
                // _SecondsToCheck and WinSockTimeOut gives _WsckTimeOut. With the defaults these
                // are 5, 600, 50, 100 and 2.
                this._MinInterval = Convert.ToInt32(this._settingsMsgAdvancedServerString.RetryClientInterval);
                this._MaxInterval = Convert.ToInt32(this._settingsMsgAdvancedServerString.IntervalToExpireMsg);
                this._TimerInterval = Convert.ToInt32(this._settingsMsgAdvancedServerString.PollingInterval);
                this._SecondsToCheck = Convert.ToInt32(this._settingsMsgAdvancedServerString.CheckWinsockIntervals);
                this._WsckTimeOut = Convert.ToInt32(this._settingsMsgAdvancedServerString.WinSockTimeOut);

                return;
            }
            catch (Exception ex)
            {
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "GetAdvancedServerSettings - Exception", ex.ToString(), TraceLevel.Error));
                return;
            }
            finally
            {
                if (null != this._settingsMsgAdvancedServerString)
                {
                    this._settingsMsgAdvancedServerString = null;
                }
                if (null != this._settingsDALC)
                {
                    this._settingsDALC = null;
                }
                if (null != this._settings)
                {
                    this._settings = null;
                }
            }
        }

        /// <summary>
        /// Reads the MsgADVCli record for this server ID, falling back to SetDefaultsMSGAdvClient
        /// when it is blank or missing. It then converts four time-out and heart-beat fields to
        /// integers and fills blank sync and interval fields on the parsed object.
        /// </summary>
        private void GetAdvancedClientSettings(String msgServerID)
        {
            String settingsBuffer = String.Empty;
            this._settingsMsgAdvancedClientString = new SettingsMsgAdvancedClientString();
            this._settingsDALC = new SettingsDALC(this._quasaLin.DataFilePath("SETTINGS"), " ");
            this._settings = new Settings();

            try
            {
                if (null != this._settingsDALC)
                {
                    this._settings.tClearRec();
                    this._settings.SettingID = "MsgADVCli";
                    this._settings.System = "MSG";
                    this._settings.UserID = "#AGENCY";
                    this._settings.AgencyCode = "";
                    this._settings.SeqOrCode = msgServerID;

                    if (this._settingsDALC.Get(ref this._settings))
                    {
                        settingsBuffer = this._settings.VarPortion;
                    }
                }
                // An all-whitespace VarPortion counts as missing and takes the client defaults.
                if (settingsBuffer.Trim().Length > 0)
                {
                    this._settingsMsgAdvancedClientString.tRecBuffer = settingsBuffer;
                }
                else
                {
                    this._settingsMsgAdvancedClientString.tRecBuffer = "";
                    this.SetDefaultsMSGAdvClient(this._settingsMsgAdvancedClientString);
                }
                // These four values are converted without blank-to-zero normalisation. A stored
                // record with an empty or non-numeric value throws here, and the catch skips the
                // remaining lines. With the defaults, the values are 1800, 1200, 2 and 0, so
                // _UseHeartBeat is 0.
                this._InitConnectionWait = Convert.ToInt32(this._settingsMsgAdvancedClientString.InitConnectionTimeOut);
                this._SendTimeOut = Convert.ToInt32(this._settingsMsgAdvancedClientString.SendMsgTimeOut);
                this._WinSockTimeOut = Convert.ToInt32(this._settingsMsgAdvancedClientString.WinsockTimeOut);
                this._UseHeartBeat = Convert.ToInt32(this._settingsMsgAdvancedClientString.HeartBeatInterval);

                if (this._settingsMsgAdvancedClientString.NumMissedHeartBeat.Trim().Length == 0)
                {
                    this._settingsMsgAdvancedClientString.NumMissedHeartBeat = "1";
                }

                if (this._settingsMsgAdvancedClientString.SyncEMSTablesYN.Trim().Length == 0)
                {
                    this._settingsMsgAdvancedClientString.SyncEMSTablesYN = "Y";
                }

                if (this._settingsMsgAdvancedClientString.SyncXATablesYN.Trim().Length == 0)
                {
                    this._settingsMsgAdvancedClientString.SyncXATablesYN = "Y";
                }

                if (this._settingsMsgAdvancedClientString.SyncSitesFromMPSYN.Trim().Length == 0)
                {
                    this._settingsMsgAdvancedClientString.SyncSitesFromMPSYN = "N";
                }

                if (this._settingsMsgAdvancedClientString.SyncSitesFromRMSYN.Trim().Length == 0)
                {
                    this._settingsMsgAdvancedClientString.SyncSitesFromRMSYN = "N";
                }

                if (this._settingsMsgAdvancedClientString.SyncPoliciesRMSYN.Trim().Length == 0)
                {
                    this._settingsMsgAdvancedClientString.SyncPoliciesRMSYN = "N";
                }

                if (this._settingsMsgAdvancedClientString.SyncPoliciesFMSYN.Trim().Length == 0)
                {
                    this._settingsMsgAdvancedClientString.SyncPoliciesFMSYN = "N";
                }
                if (this._settingsMsgAdvancedClientString.SyncPoliciesEMSYN.Trim().Length == 0)
                {
                    this._settingsMsgAdvancedClientString.SyncPoliciesEMSYN = "N";
                }

                if (this._settingsMsgAdvancedClientString.SyncMailGroupYN.Trim().Length == 0)
                {
                    this._settingsMsgAdvancedClientString.SyncMailGroupYN = "N";
                }

                if (this._settingsMsgAdvancedClientString.CaseExpireInterval.Trim().Length == 0)
                {
                    this._settingsMsgAdvancedClientString.CaseExpireInterval = "10";
                }

                return;
            }
            catch (Exception ex)
            {
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "GetAdvancedClientSettings - Exception", ex.ToString(), TraceLevel.Error));
                return;
            }
            finally
            {
                if (null != this._settingsMsgAdvancedClientString)
                {
                    this._settingsMsgAdvancedClientString = null;
                }
                if (null != this._settingsDALC)
                {
                    this._settingsDALC = null;
                }
                if (null != this._settings)
                {
                    this._settings = null;
                }
            }
        }

        /// <summary>
        /// Checks three licenses through LicenseManager: hub-to-hub setup, connecting to a
        /// superhub, and cross-agency. Each success sets its flag to true, and each failure posts a
        /// warning with the manager's ErrorMsg. An exception anywhere stops the remaining checks
        /// and leaves their flags unchanged.
        /// </summary>
        private void GetLicenseInfo()
        {
            String sSerialNumber = String.Empty;
            String sSystemCode = String.Empty;

            try
            {
                // Uses _utils.QuasaLin directly instead of the cached _quasaLin, so this still
                // runs when SetupEnvironment failed but the property can now be read.
                using (LicenseManager lm = new LicenseManager(this._utils.QuasaLin))
                {
                    // The system code is the Code attribute of the current system's enumeration
                    // value, read through EnumExtensions.
                    sSystemCode = EnumExtensions.GetAttribute<ZalveroSystem>(PerformEnumerationAttributeField.Code, this._utils.QuasaLin.CurrentSystem);
                    lm.SystemCode = sSystemCode;

                    // The serial number comes from the department's registration string. Both
                    // SystemCode and SerialNumber must be set before Licensed is called.
                    using (ZALVERORegistration ZalveroReg = new ZALVERORegistration(this._utils.QuasaLin.Depart.ZALVERORegString))
                    {
                        sSerialNumber = ZalveroReg.RegistrationNumber;
                        lm.SerialNumber = sSerialNumber;
                    }

                    // The two hub checks are independent. Either one, both or neither can be
                    // licensed.
                    if (!lm.Licensed(LicenseType.enHub2Hub))
                    {
                        this._eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "GetLicenseInfo - Hub To Hub SuperHub not licensed", lm.ErrorMsg, TraceLevel.Warning));
                    }
                    else
                    {
                        this._LicenseHub2HubSetup = true;
                    }

                    // A failure here only posts a warning, and the cross-agency check below still
                    // runs.
                    if (!lm.Licensed(LicenseType.enHub2HubConnection))
                    {
                        this._eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "GetLicenseInfo - Connect To SuperHub not licensed", lm.ErrorMsg, TraceLevel.Warning));
                    }
                    else
                    {
                        this._LicenseConnect2Superhub = true;
                    }

                    // Cross-agency is tried first under the current system code and then, only if
                    // RMS is installed, under "RMS". For example, an FMS system without the
                    // license but with a licensed RMS install still gets _LicenseXA set to true.
                    if (!lm.Licensed(LicenseType.enXagencyLic))
                    {
                        if (this._utils.QuasaLin.RmsInstalled)
                        {
                            // The changed system code stays on this manager, but no check follows
                            // the RMS retry, so the other licenses are unaffected.
                            lm.SystemCode = "RMS";
                            if (!lm.Licensed(LicenseType.enXagencyLic))
                            {
                                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "GetLicenseInfo - Cross Agency not licensed", lm.ErrorMsg, TraceLevel.Warning));
                            }
                            else
                            {
                                this._LicenseXA = true;
                            }
                        }
                        else
                        {
                            this._eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "GetLicenseInfo - Cross Agency not licensed", lm.ErrorMsg, TraceLevel.Warning));
                        }
                    }
                    else
                    {
                        this._LicenseXA = true;
                    }

                }
            }
            catch (System.Exception Excep)
            {
                // Posted as an error. The flags keep whatever values were set before the
                // exception.
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "GetLicenseInfo - ProcessLicenseAndUserCount", Excep.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Tries slot numbers 1 to _MsgMaxStateInterfaces and claims the first slot whose named
        /// semaphore does not exist yet. For example, with a maximum of 3 and slots 1 and 2 already
        /// held by other processes, slot 3 is created, _ModuleID becomes 3 and the method returns
        /// true. If every slot is taken, or the maximum is 0, it returns false and leaves _ModuleID
        /// and the handle unchanged.
        /// </summary>
        private bool CreateSemaphore()
        {
            bool created = false;

            try
            {
                IntPtr hSemaphore = (System.IntPtr)0;
                uint dwAccess = 0x001F0003;

                SECURITY_ATTRIBUTES sa = new SECURITY_ATTRIBUTES();
                sa.nLength = 0;
                sa.lpSecurityDescriptor = IntPtr.Zero;
                sa.bInheritHandle = 0;

                // The registration number from this helper is part of every semaphore name, so
                // slots are counted separately for each registration and server ID.
                ZalveroRegStringHelper zalveroRegString = new ZalveroRegStringHelper(this._quasaLin.Depart.ZALVERORegString);

                IntPtr zero = (IntPtr)0;

                // The loop stops at the first claimed slot, so a process holds at most one slot at
                // a time.
                for (int sem_num = 1; sem_num <= this._MsgMaxStateInterfaces; sem_num++)
                {
                    bool bInheritHandle = false;
                    // The slot number is padded to two digits. For example, slot 3 with server ID
                    // "SW1" and registration number "R1" gives "H2H03SW1R1". Slot numbers above 99
                    // produce three digits.
                    string strSemName = String.Format("H2H{0:00}{1}{2}", sem_num, this._MsgIntWKSServerID, zalveroRegString.ZALVERORegNum);

                    // (The managed Semaphore makes the same kernel32 calls on Windows; under Mono named semaphores are seen within the process only.)
                    System.Threading.Semaphore semaphore;

                    // An open that fails means no semaphore by that name exists yet, so the slot
                    // is free and is claimed by creating it. The new handle stays open in
                    // _ModuleSemaphore. That keeps the name alive and marks the slot as used while
                    // this object holds it.
                    if (!System.Threading.Semaphore.TryOpenExisting(strSemName, out semaphore))
                    {
                        // The initial and maximum counts are both 99. Only the existence of the
                        // name marks the slot as used, not its count.
                        semaphore = new System.Threading.Semaphore(99, 99, strSemName);

                        // Disposing an earlier handle releases the slot a previous call claimed,
                        // so a repeated call can move this instance to a different slot number.
                        if (this._moduleSemaphoreHandle != null)
                        {
                            this._moduleSemaphoreHandle.Dispose();
                        }

                        this._moduleSemaphoreHandle = semaphore;
                        GC.SuppressFinalize(semaphore.SafeWaitHandle); // Like a Win32 handle, it stays open until closed here or the process exits.
                        // This raw value stays valid only while _moduleSemaphoreHandle is open.
                        // Disposing that handle turns the copy in the struct into a stale number.
                        this._ModuleSemaphore = semaphore.SafeWaitHandle.DangerousGetHandle();
                        this._ModuleID = sem_num;
                        // _ModuleID records which slot number was claimed. The loop stops here, so
                        // later slots are left for other processes.
                        created = true;
                        break;
                    }
                    else
                    {
                        // An existing semaphore is opened only to test whether the name is taken.
                        // Disposing it at once stops this process from keeping another process's
                        // slot alive.
                        semaphore.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception during the scan counts as no slot claimed, even if a semaphore was
                // already created before the failure.
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "CreateSemaphore - Exception", ex.ToString(), TraceLevel.Error));
                created = false;
            }
            return created;
        }

        private void GetMessageIntModSettings(String msgServerID)
        {
            this._settingsMsgIntModulesString = new SettingsMsgIntModulesString();

            String settingsBuffer = String.Empty;
            this._settingsDALC = new SettingsDALC(this._quasaLin.DataFilePath("SETTINGS"), "ZALVERO");
            this._settings = new Settings();

            try
            {
                if (null != this._settingsDALC)
                {
                    this._settings.tClearRec();
                    this._settings.SettingID = "MsgADVCli";
                    this._settings.System = "MSG";
                    this._settings.UserID = "#AGENCY";
                    this._settings.AgencyCode = "";
                    this._settings.SeqOrCode = msgServerID;

                    if (this._settingsDALC.Get(ref this._settings))
                    {
                        settingsBuffer = this._settings.VarPortion;
                    }
                }
                if (settingsBuffer.Trim().Length > 0)
                {
                    this._settingsMsgIntModulesString.tRecBuffer = settingsBuffer;
                }
                else
                {
                    this._settingsMsgIntModulesString.tRecBuffer = "";
                }

                return;
            }
            catch (Exception ex)
            {
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "GetMessageIntModSettings - Exception", ex.ToString(), TraceLevel.Error));
                return;
            }
            finally
            {
                if (null != this._settingsMsgIntModulesString)
                {
                    this._settingsMsgIntModulesString = null;
                }
                if (null != this._settingsDALC)
                {
                    this._settingsDALC = null;
                }
                if (null != this._settings)
                {
                    this._settings = null;
                }
            }
        }

        /// <summary>
        /// Builds the routing agency by concatenating department fields with no separators. The
        /// first matching branch wins: fire dispatch "O" or FMS without RMS, central fire database,
        /// central EMS database, EMS with FMS but no RMS, EMS alone, and otherwise the law
        /// department fields. Returns an empty string after any exception.
        /// </summary>
        public String GetRoutingAgency()
        {
            String sReturn = String.Empty;
            bool RMSZalveroInstalled = false;
            bool FMSZalveroInstalled = false;
            bool HospZalveroInstalled = false;

            try
            {
                StringBuilder sRoutingAgency = new StringBuilder();
                // The current system name is upper-cased so the comparisons with "FMS" and "EMS"
                // do not depend on the case of the enum name.
                String sZALVEROSysName = this._quasaLin.CurrentSystem.ToString().ToUpper();

                // Each installed state is read through a new SystemInformation object for RMS, FMS
                // and EMS, all built on the same QuasaLin.
                RMSZalveroInstalled = new QuaveVik.Zalvero.Common.SystemInformation(ZalveroSystem.RMS, this._quasaLin).Installed;
                FMSZalveroInstalled = new QuaveVik.Zalvero.Common.SystemInformation(ZalveroSystem.FMS, this._quasaLin).Installed;
                HospZalveroInstalled = new QuaveVik.Zalvero.Common.SystemInformation(ZalveroSystem.Ems, this._quasaLin).Installed;

                // && binds tighter than ||, so this branch is taken when DispatchFireYN is "O" for
                // any system, or when the system is FMS and RMS is not installed.
                if (this._quasaLin.Depart.DispatchFireYN == "O" || sZALVEROSysName == "FMS" && !RMSZalveroInstalled)
                {
                    sRoutingAgency.Append(this._quasaLin.FDepart.State);
                    sRoutingAgency.Append(this._quasaLin.FDepart.FDID);
                    sRoutingAgency.Append(this._quasaLin.FDepart.RespJur);
                    // When State, FDID and RespJur together are empty or whitespace, State and
                    // City are appended to what is already in the builder.
                    if (String.IsNullOrEmpty(sRoutingAgency.ToString().Trim()))
                    {
                        sRoutingAgency.Append(this._quasaLin.FDepart.State);
                        sRoutingAgency.Append(this._quasaLin.FDepart.City);
                    }

                }
                else if (this._quasaLin.Depart.CentralFireDBYN == "Y" && sZALVEROSysName == "FMS")
                {
                    // Same fire fields as the first branch. It is reached only by an FMS system
                    // with a central fire database that did not match the first branch.
                    sRoutingAgency.Append(this._quasaLin.FDepart.State);
                    sRoutingAgency.Append(this._quasaLin.FDepart.FDID);
                    sRoutingAgency.Append(this._quasaLin.FDepart.RespJur);
                    if (String.IsNullOrEmpty(sRoutingAgency.ToString().Trim()))
                    {
                        sRoutingAgency.Append(this._quasaLin.FDepart.State);
                        sRoutingAgency.Append(this._quasaLin.FDepart.City);
                    }
                }
                else if (this._quasaLin.Depart.CentralEmsDbYN == "Y" && sZALVEROSysName == "EMS")
                {
                    // EMS with a central EMS database uses the EMS department's state, agency code
                    // and default jurisdiction, with AgencyName as the blank fallback.
                    sRoutingAgency.Append(this._quasaLin.EDepart.AgencyState);
                    sRoutingAgency.Append(this._quasaLin.EDepart.AgencyCode);
                    sRoutingAgency.Append(this._quasaLin.EDepart.DefaultJur);
                    if (String.IsNullOrEmpty(sRoutingAgency.ToString().Trim()))
                    {
                        sRoutingAgency.Append(this._quasaLin.EDepart.AgencyState);
                        sRoutingAgency.Append(this._quasaLin.EDepart.AgencyName);
                    }
                }
                else if (!RMSZalveroInstalled && sZALVEROSysName == "EMS" && FMSZalveroInstalled != false)
                {
                    // EMS without RMS but with FMS installed routes through the fire department
                    // fields.
                    sRoutingAgency.Append(this._quasaLin.FDepart.State);
                    sRoutingAgency.Append(this._quasaLin.FDepart.FDID);
                    sRoutingAgency.Append(this._quasaLin.FDepart.RespJur);
                    if (String.IsNullOrEmpty(sRoutingAgency.ToString().Trim()))
                    {
                        sRoutingAgency.Append(this._quasaLin.FDepart.State);
                        sRoutingAgency.Append(this._quasaLin.FDepart.City);
                    }
                }
                else if (!RMSZalveroInstalled && sZALVEROSysName == "EMS" && !FMSZalveroInstalled)
                {
                    // EMS with neither RMS nor FMS installed uses the EMS department fields, like
                    // the central EMS branch.
                    sRoutingAgency.Append(this._quasaLin.EDepart.AgencyState);
                    sRoutingAgency.Append(this._quasaLin.EDepart.AgencyCode);
                    sRoutingAgency.Append(this._quasaLin.EDepart.DefaultJur);
                    if (String.IsNullOrEmpty(sRoutingAgency.ToString().Trim()))
                    {
                        sRoutingAgency.Append(this._quasaLin.EDepart.AgencyState);
                        sRoutingAgency.Append(this._quasaLin.EDepart.AgencyName);
                    }
                }
                else
                {
                    // Every other case, including any EMS system with RMS installed and no central
                    // EMS database, uses ORI, CoveringJur, Troop and Barracks, in that order and
                    // with no blank fallback.
                    sRoutingAgency.Append(this._quasaLin.Depart.ORI);
                    sRoutingAgency.Append(this._quasaLin.Depart.CoveringJur);
                    sRoutingAgency.Append(this._quasaLin.Depart.Troop);
                    sRoutingAgency.Append(this._quasaLin.Depart.Barracks);
                }

                // The fields are joined as stored, so any padding inside them remains in the
                // result.
                sReturn = sRoutingAgency.ToString();
            }
            catch (Exception ex)
            {
                // An exception, for example from missing department data, gives an empty routing
                // agency instead of a partial one.
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "GetRoutingAgency - Exception", ex.ToString(), TraceLevel.Error));
                sReturn = String.Empty;
            }
            return sReturn;
        }

        /// <summary>
        /// Writes the message defaults onto the given buffer object and does nothing for a null
        /// argument. GetAdvancedMessageSettings calls it only after emptying the buffer, and then
        /// reads the delimiters, the size and the YN flags from the same object.
        /// </summary>
        private void SetAdvancedMessageSettingDefaults(SettingsMsgAdvancedMsgString settingsMsgAdvancedMsgString)
        {
            try
            {
                // A null argument is ignored silently, so the caller reads whatever the object
                // held before.
                if (settingsMsgAdvancedMsgString != null)
                {
                    settingsMsgAdvancedMsgString.StartDelimiter = (((Char)(0x02)).ToString() + "ZALVERO");			//	0x02 is default StartDelim
                    settingsMsgAdvancedMsgString.EndDelimiter = ("CMI" + ((Char)(0x03)).ToString());			//	0x03 is default EndDelim
                    settingsMsgAdvancedMsgString.FieldDelimiter = "|";											//	"|" is default FieldDelim
                    settingsMsgAdvancedMsgString.ImageSizeToGrayScale = "25000";								//	size in bytes at which one takes grayscale of an image
                    settingsMsgAdvancedMsgString.UseCompressionYN = "Y";
                    settingsMsgAdvancedMsgString.UseEncryptionYN = "Y";
                    settingsMsgAdvancedMsgString.EncryptionType = "2";
                    settingsMsgAdvancedMsgString.MaxMessageSize = "100000";										//	100,000 bytes maximum size of any message
                    settingsMsgAdvancedMsgString.ImageUseGrayScaleYN = "Y";
                    settingsMsgAdvancedMsgString.ImageSaveQuality = "40";
                }
            }
            catch (Exception ex)
            {
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "SetAdvancedMessageSettingDefaults - Exception", ex.ToString(), TraceLevel.Error));
                return;
            }
        }

        /// <summary>
        /// Writes the server defaults onto the given buffer. The hub port range 7860 to 7873 is
        /// limited only when the department has XAgencyYN "Y" and State "MA"; otherwise the limit
        /// is "N" and both port fields are blank. _quasaLin is dereferenced without a check, and a
        /// null throws into the catch.
        /// </summary>
        private void SetDefaultsMSGAdvServer(SettingsMsgAdvancedServerString settingsMsgAdvancedServerString)
        {
            try
            {
                if (settingsMsgAdvancedServerString != null)
                {
                    settingsMsgAdvancedServerString.CheckWinsockIntervals = "100";
                    settingsMsgAdvancedServerString.IntervalToExpireMsg = "600";
                    settingsMsgAdvancedServerString.PollingInterval = "50";
                    settingsMsgAdvancedServerString.RetryClientInterval = "5";
                    settingsMsgAdvancedServerString.WinSockTimeOut = "2";
                    // Both conditions must match exactly. XAgencyYN "Y" in any other state gives
                    // the unlimited range.
                    if (_quasaLin.Depart.XAgencyYN == "Y" && _quasaLin.Depart.State == "MA")
                    {
                        settingsMsgAdvancedServerString.LimitHubPortRangeYN = "Y";
                        settingsMsgAdvancedServerString.HubPortStartNum = "7860";
                        settingsMsgAdvancedServerString.HubPortEndNum = "7873";
                    }
                    else
                    {
                        settingsMsgAdvancedServerString.LimitHubPortRangeYN = "N";
                        settingsMsgAdvancedServerString.HubPortStartNum = "";
                        settingsMsgAdvancedServerString.HubPortEndNum = "";
                    }
                    settingsMsgAdvancedServerString.EchoHubHeartBeatYN = "N";
                    settingsMsgAdvancedServerString.HubEncryptionType = "";
                    settingsMsgAdvancedServerString.HubMissedHeartBeat = "";
                    settingsMsgAdvancedServerString.UseCompressionYN = "N";
                    settingsMsgAdvancedServerString.UseEncryptionYN = "N";
                    settingsMsgAdvancedServerString.HeartBeatInterval = "";
                }
            }
            catch (Exception ex)
            {
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "SetDefaultsMSGAdvServer - Exception", ex.ToString(), TraceLevel.Error));
                return;
            }
        }

        /// <summary>
        /// Public overload with the same body as the private one. The ref parameter is never
        /// reassigned, so the caller's variable keeps the same object, and only the object's fields
        /// change. Callers must pass it with ref to select this overload.
        /// </summary>
        public void SetDefaultsMSGAdvServer(ref SettingsMsgAdvancedServerString settingsMsgAdvancedServerString)
        {
            try
            {
                if (settingsMsgAdvancedServerString != null)
                {
                    settingsMsgAdvancedServerString.CheckWinsockIntervals = "100";
                    settingsMsgAdvancedServerString.IntervalToExpireMsg = "600";
                    settingsMsgAdvancedServerString.PollingInterval = "50";
                    settingsMsgAdvancedServerString.RetryClientInterval = "5";
                    settingsMsgAdvancedServerString.WinSockTimeOut = "2";
                    if (_quasaLin.Depart.XAgencyYN == "Y" && _quasaLin.Depart.State == "MA")
                    {
                        settingsMsgAdvancedServerString.LimitHubPortRangeYN = "Y";
                        settingsMsgAdvancedServerString.HubPortStartNum = "7860";
                        settingsMsgAdvancedServerString.HubPortEndNum = "7873";
                    }
                    else
                    {
                        settingsMsgAdvancedServerString.LimitHubPortRangeYN = "N";
                        settingsMsgAdvancedServerString.HubPortStartNum = "";
                        settingsMsgAdvancedServerString.HubPortEndNum = "";
                    }
                    settingsMsgAdvancedServerString.EchoHubHeartBeatYN = "N";
                    settingsMsgAdvancedServerString.HubEncryptionType = "";
                    settingsMsgAdvancedServerString.HubMissedHeartBeat = "";
                    settingsMsgAdvancedServerString.UseCompressionYN = "N";
                    settingsMsgAdvancedServerString.UseEncryptionYN = "N";
                    settingsMsgAdvancedServerString.HeartBeatInterval = "";
                }
            }
            catch (Exception ex)
            {
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "SetDefaultsMSGAdvServer - Exception", ex.ToString(), TraceLevel.Error));
                return;
            }
        }
        /// <summary>
        /// Writes the client defaults onto the given buffer: time-outs, sync flags, a heart beat of
        /// "0" and one missed heart beat. For State "MA", mobile ports are limited to 7850 to 7873.
        /// In other states both limits are "N" and MobileStartPort and MobileEndPort are not set.
        /// </summary>
        private void SetDefaultsMSGAdvClient(SettingsMsgAdvancedClientString settingsMsgAdvancedClientString)
        {
            try
            {
                if (settingsMsgAdvancedClientString != null)
                {
                    settingsMsgAdvancedClientString.InitConnectionTimeOut = "1800";
                    settingsMsgAdvancedClientString.SendMsgTimeOut = "1200";
                    settingsMsgAdvancedClientString.WinsockTimeOut = "2";
                    settingsMsgAdvancedClientString.BetweenFileInterval = "15";
                    settingsMsgAdvancedClientString.FilePollInterval = "5";
                    settingsMsgAdvancedClientString.ReconnectTimeOut = "5";
                    settingsMsgAdvancedClientString.SyncCMNTablesYN = "Y";
                    settingsMsgAdvancedClientString.SyncFMSTablesYN = "Y";
                    settingsMsgAdvancedClientString.SyncINVTablesYN = "Y";
                    settingsMsgAdvancedClientString.SyncMPSTablesYN = "Y";
                    settingsMsgAdvancedClientString.SyncRMSTablesYN = "Y";
                    settingsMsgAdvancedClientString.SyncEMSTablesYN = "Y";
                    settingsMsgAdvancedClientString.SyncXATablesYN = "Y";
                    settingsMsgAdvancedClientString.EchoHeartBeatYN = "N";
                    settingsMsgAdvancedClientString.HeartBeatInterval = "0";
                    settingsMsgAdvancedClientString.NumMissedHeartBeat = "1";
                    // Only the department state decides here. Unlike the server defaults,
                    // XAgencyYN is not checked.
                    if (_quasaLin.Depart.State == "MA")
                    {
                        settingsMsgAdvancedClientString.LimitMobilePortsYN = "Y";
                        settingsMsgAdvancedClientString.LimitLanPortsYN = "N";
                        settingsMsgAdvancedClientString.MobileStartPort = "7850";
                        settingsMsgAdvancedClientString.MobileEndPort = "7873";
                    }
                    else
                    {
                        settingsMsgAdvancedClientString.LimitMobilePortsYN = "N";
                        settingsMsgAdvancedClientString.LimitLanPortsYN = "N";
                    }
                    settingsMsgAdvancedClientString.SyncSitesFromMPSYN = "N";
                    settingsMsgAdvancedClientString.SyncSitesFromRMSYN = "N";
                    settingsMsgAdvancedClientString.SyncPoliciesRMSYN = "N";
                    settingsMsgAdvancedClientString.SyncPoliciesFMSYN = "N";
                    settingsMsgAdvancedClientString.SyncPoliciesEMSYN = "N";
                    settingsMsgAdvancedClientString.SyncMailGroupYN = "N";
                    settingsMsgAdvancedClientString.CaseExpireInterval = "10";
                }

            }
            catch (Exception ex)
            {
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "SetDefaultsMSGAdvClient - Exception", ex.ToString(), TraceLevel.Error));
                return;
            }
        }

        #endregion
    }
}
