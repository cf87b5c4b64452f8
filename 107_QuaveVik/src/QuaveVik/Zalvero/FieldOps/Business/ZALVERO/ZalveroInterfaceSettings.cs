using System;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.State.Generic.DataAccess.COMMON;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.FieldOps.Business.ZALVERO
{
    // The default Switch Plug settings the ZalveroInterfaceSettings class retrieves from the Register database, defaults or file transfer locations.
    public class ZalveroInterfaceSettings : IEventBoardSubscriber
    {
        #region "Variable Declarations"

        private EventBoard _eventBoard;
        private bool _traceOn;                                          // Trace on event is either on or off.
        /// <summary>
        /// This is used by almost every method. Several of them do nothing when it is null.
        /// </summary>
        private QuasaLin _quasaLin;                         // The QuasaLin (Location of all the needed data). Passed to class from ZalveroConnector.cs
        private MsgwksDALC _msgwksDALC;                                 // The DALC for the Msgwks.dat file. This file contains details on streaming interfaces. If found, application will use streaming mode), if not the application runs in file mode.
        private Msgwks _msgwks;                                         // The Msgwks.dat object.
        private MsgwksV2DALC _msgwksV2DALC;                             // The DALC for the MsgwksV2.dat file. This file contains details on streaming interfaces. If found, application will use streaming mode), if not the application runs in file mode.
        private MsgwksV2 _msgwksV2;                                     // The MsgwksV2.dat object.
        private SettingsDALC _settingsDALC;                             // The DALC for the Settings file.
        private Settings _settings;                                     // The object for the settings file.
        private SettingsMsgSvrDefaultString _settingsMsgSvrDefaultString;   // Gets the Message Switch defaults from the Settings file.
        private SettingsMsgAdvancedMsgString _settingsMsgAdvancedMsgString; // Gets the Message Switch advanced message settings from the Settings file.
        private SettingsMsgAdvancedServerString _settingsMsgAdvancedServerString; // Gets the Message Switch advanced server settings from the Settings file.
        private SettingsMsgAdvancedClientString _settingsMsgAdvancedClientString; // Gets the Message Switch advanced client settings from the Settings file.
        private SettingsMsgIntModulesString _settingsMsgIntModulesString; // Gets the int module defaults from the Settings file.
        private ZalveroSettings _zalveroSettings;

        /// <summary>
        /// Sequential layout keeps the fields in declared order for marshaling to the Win32 call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct SECURITY_ATTRIBUTES
        {
            public int nLength;
            public int lpSecurityDescriptor;
            public int bInheritHandle;
        }

        /// <summary>
        /// The A entry points take the name as an ANSI string, and handles are passed as int.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "OpenSemaphoreA", SetLastError = true)]
        private static extern int OpenSemaphoreA(int dwDesiredAccess, int bInheritHandle, string lpName);
        [DllImport("kernel32.dll", EntryPoint = "CreateSemaphoreA", SetLastError = true)]
        private static extern int CreateSemaphoreA(ref SECURITY_ATTRIBUTES lpSemaphoreAttributes, int lInitialCount, int lMaximumCount, string lpName);
        [DllImport("kernel32.dll", EntryPoint = "CloseHandle", SetLastError = true)]
        private static extern int CloseHandle(int hObject);

        /// <summary>
        /// This is the name of the file whose first line holds the workstation ID. It is read from
        /// the folder given by Disk(2).
        /// </summary>
        public const string _wksFileName = "MOBILEIP.ZALVERO";   // The name of the mobileIP.zalvero file.  This file can be found in the ZalveroTransFer/Cad/Win folder.

        // Settings that will be passed back to the ZalveroConnector.cs file.
        #region "ZalveroInterface Settings Variable Declarations"
        private string _ModuleIPAddress;    // The IP address for the switch plug.
        private string _OtherSvrIPAddress;
        private string _RoutingAgency;      // The Routing Agency. This is normally the ORI, but can be set to a different value.
        private string _MsgIntWksID;        // The workstation ID. The workstation ID is "Read-Only" on some workstations meaning that the Workstation Setup must be installed before running the computer update.
        private string _MsgIntStateORI;     // The state ORI of the Unit with which the interface will communicate.
        private string _MsgIntWKSServerID;  // The Switch ID is the host ID for the workstation and defaults to switch 1.
        private bool _MsgIntUseIPV6Address;
        private string _MsgStartDelim;      // The start of message delimiter for Switch Plug messages.
        private string _MsgEndDelim;        // The end of message delimiter for Switch Plug messages.
        private string _FieldSeperator;     // The character to separate fields in a message (normally upright bar "|")
        private bool _UseMessageEncryption; // Are messages encrypted.
        private bool _UseMessageCompression;// Are messages compressed.
        private int _MinInterval;           // The amount of time in seconds between retrying client connections.
        private int _MaxInterval;           // The amount of time in seconds to keep a message before deleting.
        private int _TimerInterval;         // The Polling Interval for reading the AC plug folders.
        private int _SecondsToCheck;        // The number of seconds between wsock checks
        private int _WsckTimeOut;           // The number of seconds to wait before wsock times out, because the destination does not exists.
        private int _InitConnectionWait;    // The number of seconds to wait for the client to connect. If it does not connect within the time limit, then it will generate a timeout error message.
        private int _SendTimeOut;           // The number of seconds to wait for a message to send.
        private int _WinSockTimeOut;        // The number of seconds for wsock to wait to expire.
        private int _UseHeartBeat;          // The number of seconds between heart beats while two Switch Plug applications are communication.
        /// <summary>
        /// This is the number of instance slots CreateSemaphore may try. GetWorkstationID always
        /// sets it to at least 1.
        /// </summary>
        private int _MsgMaxStateInterfaces; // The Maximum number of State Interfaces connections.
        private int _ModulePort;            // The Switch Plug port number.
        private int _OtherSvrPort;
        /// <summary>
        /// This is the number of the claimed slot. It is 1 when the semaphore check is skipped.
        /// </summary>
        private int _ModuleID;              // The module ID of the Switch plug.
        /// <summary>
        /// This holds the open handle of the claimed instance slot. 0 means no slot is held.
        /// </summary>
        private int _ModuleSemaphore;       // The Module Semaphore value of the Switch Plug.
        private System.Threading.Semaphore _moduleSemaphoreHandle; // The claimed slot's semaphore; holding it keeps the slot claimed.
        #endregion

        #endregion

        #region Constructor

        // The implementation of the Class constructor.
        public ZalveroInterfaceSettings(QuasaLin quasaLin, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            // The subscription is made before any settings are read, so a trace-on event posted
            // during loading is already received.
            _eventBoard.AddSubscriber(this);
            _quasaLin = quasaLin;

            // ZalveroSettings reads from the starting path. IsPasswordCaseSensitive depends on
            // it.
            _zalveroSettings = new ZalveroSettings(_eventBoard, _quasaLin.StartingPath);

            // The result is not checked, and SetupEnvironment always returns true here.
            InitializeClass();
        }

        #endregion

        #region EventBoard Members

        #region "Tracing support"
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            // Only trace-on events are handled. Every other event posted on the board is ignored.
            if (e is QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceOnEventArgs)
            {
                OnTraceOn(sender, (QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceOnEventArgs)e);
            }
        }
        protected void OnTraceOn(object sender, QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        #endregion

        #endregion

        #region Initialization Support

        // This method is used for initializing the class object internal variables.
        private bool InitializeClass()
        {
            if (!SetupEnvironment())
            { return false; }

            return true;
        }

        // Loads the Switch Plug related Environment settings so that they are read only once when the class is exercised.
        private bool SetupEnvironment()
        {
            bool returnVal = true;

            return returnVal;
        }

        #endregion
    
        #region Retrieving the ZALVERO Interface Settings

        // This method is called to retrieve all the default settings for the Message Switch (Switch Plug).
        public ZalveroInterfaceSettingsStruct GetInterfaceSettings(WorkStationType workStationType, bool skipSemaphoreCheck=false)
        {
            ZalveroInterfaceSettingsStruct zalveroInterfaceSettings = new ZalveroInterfaceSettingsStruct();

            bool isValid = false;
            try
            {
                // This routine gets the Workstation ID based on the workstation name of the machine. This should be the exact same ID as the Worksation
                // set up in the Workstation Admin (MAIWKS00.exe).
                isValid = GetWorkstationID(workStationType);
                if (isValid)
                {
                    // Then we load the Switch Plug setting based on the Host ID (Switch ID), previously obtained from the Workstation ID from the
                    // above method. It returns a valid boolean that if it fails to load the settings, it then needs to exit.
                    isValid = LoadInterfaceSettings(_MsgIntWKSServerID, skipSemaphoreCheck);
                }

                // Now populate the ZalveroInterfaceSettings struct with the values of the Switch Plug so that
                // the connection plug can use them in its initialization.
                if (isValid)
                {
                    zalveroInterfaceSettings.InitConnectionWait = _InitConnectionWait;
                    zalveroInterfaceSettings.ModuleIPAddress = _ModuleIPAddress;
                    // The log-on setting is read fresh on every call and is not cached in a field.
                    zalveroInterfaceSettings.PasswordIsCaseSensitive = IsPasswordCaseSensitive();
                    zalveroInterfaceSettings.MaxInterval = _MaxInterval;
                    zalveroInterfaceSettings.MinInterval = _MinInterval;
                    zalveroInterfaceSettings.ModuleID = _ModuleID;
                    zalveroInterfaceSettings.ModuleSemaphore = _ModuleSemaphore;
                    zalveroInterfaceSettings.MsgEndDelim = _MsgEndDelim;
                    zalveroInterfaceSettings.MsgIntStateORI = _MsgIntStateORI;
                    zalveroInterfaceSettings.MsgIntWksID = _MsgIntWksID;
                    zalveroInterfaceSettings.MsgIntWKSServerID = _MsgIntWKSServerID;
                    zalveroInterfaceSettings.MsgMaxStateInterfaces = _MsgMaxStateInterfaces;
                    zalveroInterfaceSettings.MsgStartDelim = _MsgStartDelim;
                    zalveroInterfaceSettings.ModulePort = _ModulePort;
                    zalveroInterfaceSettings.RoutingAgency = _RoutingAgency;
                    zalveroInterfaceSettings.SecondsToCheck = _SecondsToCheck;
                    zalveroInterfaceSettings.SendTimeOut = _SendTimeOut;
                    zalveroInterfaceSettings.TimerInterval = _TimerInterval;
                    zalveroInterfaceSettings.UseHeartBeat = _UseHeartBeat;
                    zalveroInterfaceSettings.UseMessageCompression = _UseMessageCompression;
                    zalveroInterfaceSettings.UseMessageEncryption = _UseMessageEncryption;
                    zalveroInterfaceSettings.WinSockTimeOut = _WinSockTimeOut;
                    zalveroInterfaceSettings.WsckTimeOut = _WsckTimeOut;
                    zalveroInterfaceSettings.OtherSvrIPAddress = _OtherSvrIPAddress;
                    zalveroInterfaceSettings.OtherSvrPort = _OtherSvrPort;
                    zalveroInterfaceSettings.IsValid = true;
                }
                else
                {
                    // "NONE FOUND" in MsgEndDelim marks a failed load for the caller. The other
                    // fields stay at their defaults. After an exception the struct comes back with
                    // no marker at all.
                    zalveroInterfaceSettings.MsgEndDelim = "NONE FOUND";
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "GetInterfaceSettings - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return zalveroInterfaceSettings;
        }

        // Get the WorkstationID for which workstation this is running on. The machine name is used 95% of the time.
        // It really is case sensitive. So whatever is in the Workstation setup is what will work.
        private bool GetWorkstationID(WorkStationType workStationType)
        {
            bool bResult = false;
            bool workStationOk = false;
            string defaultMobileWksID = string.Empty;

            try
            {
                // Get the default Workstation ID for the .ZALVERO file which is used for MDC's.
                defaultMobileWksID = GetDefaultMobileWksID();
                // When no workstation ID can be found, or there is no environment, the method
                // returns false without showing the configuration dialog.
                if (!string.IsNullOrEmpty(defaultMobileWksID) && _quasaLin != null)
                {
                    // MSGWKSV2 is tried first. The older MSGWKS file is read when the V2 file is
                    // missing, when its lookup fails, or when the V2 record does not pass the
                    // checks for this workstation type.
                    if (File.Exists(_quasaLin.DataFilePath("MSGWKSV2")))
                    {
                        // First try and find workstation in the MSGWKSV2.DAT
                        _msgwksV2DALC = new MsgwksV2DALC(_quasaLin.DataFilePath("MSGWKSV2"), " ");
                        _msgwksV2 = new MsgwksV2();

                        if (_msgwksV2DALC != null)
                        {
                            // The record is cleared and then given this machine's ID and
                            // connection type before Get, so the lookup is made with this
                            // workstation's values.
                            _msgwksV2.tClearRec();
                            _msgwksV2.WorkstationID = defaultMobileWksID;
                            _msgwksV2.WKSConnectType = GetConnectionType();

                            if (_msgwksV2DALC.Get(ref _msgwksV2, 0))
                            {
                                // Now we are going to check to see which interface we are running on to make sure.
                                if (workStationType == WorkStationType.LRC)
                                {
                                    if (_msgwksV2.StartLanUnitYN == "Y" && _msgwksV2.WKSConnectType == "L")
                                    {
                                        workStationOk = true;
                                    }
                                }
                                else if (workStationType == WorkStationType.MDC || workStationType == WorkStationType.Switch)
                                {
                                    if (_msgwksV2.RunServerYN == "Y" && _msgwksV2.WKSConnectType == "L")
                                    {
                                        workStationOk = true;
                                    }
                                }
                                else if (workStationType == WorkStationType.WDC)
                                {
                                    if (_msgwksV2.WKSConnectType == "M")
                                    {
                                        workStationOk = true;
                                    }
                                }
                                else if (workStationType == WorkStationType.FieldOpsInterface)
                                {
                                    // Blank counts become "0" so that Convert.ToInt32 does not
                                    // throw on them. A non-numeric count still throws, and the
                                    // catch below then returns false.
                                    _msgwksV2.NumFMSINT = CheckForNullOrEmpty(_msgwksV2.NumFMSINT.Trim());
                                    _msgwksV2.NumINVInt = CheckForNullOrEmpty(_msgwksV2.NumINVInt.Trim());
                                    _msgwksV2.NumMPSINT = CheckForNullOrEmpty(_msgwksV2.NumMPSINT.Trim());
                                    _msgwksV2.NumRMSINT = CheckForNullOrEmpty(_msgwksV2.NumRMSINT.Trim());
                                    _msgwksV2.NumStateIntMod = CheckForNullOrEmpty(_msgwksV2.NumStateIntMod.Trim());
                                    _msgwksV2.NumEMSInt = CheckForNullOrEmpty(_msgwksV2.NumEMSInt.Trim());
                                    _msgwksV2.NumXAINT = CheckForNullOrEmpty(_msgwksV2.NumXAINT.Trim());
                                    _msgwksV2.NumFieldOpsInt = CheckForNullOrEmpty(_msgwksV2.NumFieldOpsInt.Trim());

                                    // With NumFMSINT "2", NumRMSINT "1" and the others "0", the
                                    // total is 3, so the workstation is accepted. A total of 0
                                    // rejects it.
                                    int zalveroStateIntMods = (Convert.ToInt32(_msgwksV2.NumFMSINT)
                                        + Convert.ToInt32(_msgwksV2.NumINVInt)
                                        + Convert.ToInt32(_msgwksV2.NumMPSINT)
                                        + Convert.ToInt32(_msgwksV2.NumRMSINT)
                                        + Convert.ToInt32(_msgwksV2.NumStateIntMod)
                                        + Convert.ToInt32(_msgwksV2.NumEMSInt)
                                        + Convert.ToInt32(_msgwksV2.NumXAINT)
                                        + Convert.ToInt32(_msgwksV2.NumFieldOpsInt));

                                    if (zalveroStateIntMods > 0)
                                    {
                                        workStationOk = true;
                                    }
                                }
                            }
                        }
                        if (workStationOk)
                        {
                            // Mobile Workstation
                            _MsgIntWksID = _msgwksV2.WorkstationID;
                            _MsgIntStateORI = _msgwksV2.AssignedORI;
                            _MsgIntWKSServerID = _msgwksV2.MsgSvrIDRef;
                            // Either IPv6 flag turns this on. Only the V2 record sets it, so a
                            // workstation accepted from MSGWKS keeps the field's current value.
                            _MsgIntUseIPV6Address = (_msgwksV2.UseIPv6AddressYN == "Y" || _msgwksV2.UseDeviceIPv6YN == "Y");
                            // A module count of 0 or less still allows one slot. "0" gives 1, and
                            // "4" gives 4 slots to search in CreateSemaphore.
                            _msgwksV2.NumStateIntMod = CheckForNullOrEmpty(_msgwksV2.NumStateIntMod.Trim());
                            if (Convert.ToInt32(_msgwksV2.NumStateIntMod) > 0)
                            {
                                _MsgMaxStateInterfaces = Convert.ToInt32(_msgwksV2.NumStateIntMod);
                            }
                            else
                            {
                                _MsgMaxStateInterfaces = 1;
                            }
                            bResult = true;
                        }
                    }

                    // This also runs when the V2 file exists but rejected this workstation, so the
                    // older file gets a second chance before the error dialog.
                    if (!workStationOk)
                    {
                        _msgwksDALC = new MsgwksDALC(_quasaLin.DataFilePath("MSGWKS"), " ");
                        _msgwks = new Msgwks();

                        if (_msgwksDALC != null)
                        {
                            _msgwks.tClearRec();
                            _msgwks.WorkstationID = defaultMobileWksID;
                            _msgwks.WKSConnectType = GetConnectionType();

                            if (_msgwksDALC.Get(ref _msgwks, 0))
                            {
                                // Now we are going to check to see which interface we are running on to make sure.
                                if (workStationType == WorkStationType.LRC)
                                {
                                    if (_msgwks.StartLanUnitYN == "Y" && _msgwks.WKSConnectType == "L")
                                    {
                                        workStationOk = true;
                                    }
                                }
                                else if (workStationType == WorkStationType.MDC || workStationType == WorkStationType.Switch)
                                {
                                    if (_msgwks.RunServerYN == "Y" && _msgwks.WKSConnectType == "L")
                                    {
                                        workStationOk = true;
                                    }
                                }
                                else if (workStationType == WorkStationType.WDC)
                                {
                                    if (_msgwks.WKSConnectType == "M")
                                    {
                                        workStationOk = true;
                                    }
                                }
                                else if (workStationType == WorkStationType.FieldOpsInterface)
                                {
                                    _msgwks.NumFMSINT = CheckForNullOrEmpty(_msgwks.NumFMSINT.Trim());
                                    _msgwks.NumINVInt = CheckForNullOrEmpty(_msgwks.NumINVInt.Trim());
                                    _msgwks.NumMPSINT = CheckForNullOrEmpty(_msgwks.NumMPSINT.Trim());
                                    _msgwks.NumRMSINT = CheckForNullOrEmpty(_msgwks.NumRMSINT.Trim());
                                    _msgwks.NumStateIntMod = CheckForNullOrEmpty(_msgwks.NumStateIntMod.Trim());
                                    _msgwks.NumEMSInt = CheckForNullOrEmpty(_msgwks.NumEMSInt.Trim());
                                    _msgwks.NumXAINT = CheckForNullOrEmpty(_msgwks.NumXAINT.Trim());

                                    // The older record has no NumFieldOpsInt, so the total here is
                                    // taken over seven counts.
                                    int zalveroStateIntMods = (Convert.ToInt32(_msgwks.NumFMSINT)
                                        + Convert.ToInt32(_msgwks.NumINVInt)
                                        + Convert.ToInt32(_msgwks.NumMPSINT)
                                        + Convert.ToInt32(_msgwks.NumRMSINT)
                                        + Convert.ToInt32(_msgwks.NumStateIntMod)
                                        + Convert.ToInt32(_msgwks.NumEMSInt)
                                        + Convert.ToInt32(_msgwks.NumXAINT));

                                    if (zalveroStateIntMods > 0)
                                    {
                                        workStationOk = true;
                                    }
                                }
                            }
                        }

                        if (workStationOk)
                        {
                            // Mobile Workstation
                            _MsgIntWksID = _msgwks.WorkstationID;
                            _MsgIntStateORI = _msgwks.AssignedORI;
                            _MsgIntWKSServerID = _msgwks.MsgSvrIDRef;
                            _msgwks.NumStateIntMod = CheckForNullOrEmpty(_msgwks.NumStateIntMod.Trim());
                            if (Convert.ToInt32(_msgwks.NumStateIntMod) > 0)
                            {
                                _MsgMaxStateInterfaces = Convert.ToInt32(_msgwks.NumStateIntMod);
                            }
                            else
                            {
                                _MsgMaxStateInterfaces = 1;
                            }
                            bResult = true;
                        }
                        else
                        {
                            // The dialog and exit happen only after both files have been tried.
                            // Exit code 0 ends the process even though setup failed.
                            MessageBox.Show("This workstation is not set up to run a switch plug. Please configure the workstation setting for this workstation before running this application.", "Configuration Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Environment.Exit(0);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "GetWorkstationID - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                bResult = false;
            }
            finally
            {
                // The record objects are dropped after each call. Everything needed later has
                // already been copied into the _MsgInt... fields.
                if (_msgwks != null)
                    _msgwks = null;

                if (_msgwksDALC != null)
                    _msgwksDALC = null;

                if (_msgwksV2 != null)
                    _msgwksV2 = null;

                if (_msgwksV2DALC != null)
                    _msgwksV2DALC = null;
            }

            return bResult;
        }

        private string CheckForNullOrEmpty(string value)
        {
            string tmpStringValue = string.Empty;
            // Only null or "" become "0". Callers trim first, so an all-blank field also ends up
            // as "0".
            if (string.IsNullOrEmpty(value))
            {
                tmpStringValue = "0";
            }
            else
            {
                tmpStringValue = value;
            }

            return tmpStringValue;
        }

        private bool IsPasswordCaseSensitive()
        {
            bool returnValue = false;

            LogOnSettingsString _logOnSettingsString = new LogOnSettingsString();

            try
            {
                _logOnSettingsString.tRecBuffer = _zalveroSettings.GetSetting("LOGONSETNG", "", "", "", "", true);
                // A missing LOGONSETNG record means passwords are treated as case-insensitive.
                if (!string.IsNullOrEmpty(_logOnSettingsString.tRecBuffer))
                {
                    // Any "Y" anywhere in the field counts as case-sensitive.
                    returnValue = _logOnSettingsString.PasswordCaseSensitiveYN.Contains("Y");
                }

            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "IsPasswordCaseSensitive - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            finally
            {
                if (_logOnSettingsString != null)
                    _logOnSettingsString = null;
            }

            return returnValue;
        }

        // Returns the workstation ID when not running in API.
        private string GetDefaultMobileWksID()
        {
            string defaultMobileWksID = string.Empty;
            try
            {
                // The ID file is looked for in the folder from Disk(2). Only its first line is
                // read.
                if (File.Exists(_quasaLin.Disk(2).Trim() + _wksFileName))
                {
                    StreamReader objReader;
                    objReader = new StreamReader(_quasaLin.Disk(2).Trim() + _wksFileName);
                    defaultMobileWksID = objReader.ReadLine();
                    objReader.Close();
                    objReader.Dispose();
                }
                // A missing file, an empty file or a blank first line all fall back to the machine
                // name.
                if (string.IsNullOrEmpty(defaultMobileWksID))
                {
                    defaultMobileWksID = System.Windows.Forms.SystemInformation.ComputerName;
                }
                // IDs are cut to 15 characters. "FIELDUNIT-WORKSTATION01" becomes
                // "FIELDUNIT-WORKS". The same cut applies to an ID read from the file.
                if (defaultMobileWksID.Length > 15)
                {
                    defaultMobileWksID = defaultMobileWksID.Substring(0, 15);
                }
                return defaultMobileWksID;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "GetDefaultMobileWksID - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return defaultMobileWksID;
        }

        // Returns the connection type: "M" (mobile) when LapPak is installed, otherwise "L" (LAN).
        private string GetConnectionType()
        {
            // Callers check for a null environment before this runs. An empty type would match no
            // "L" or "M" rule.
            if (_quasaLin != null)
            {
                if (_quasaLin.LapPakInstalled)
                {
                    return "M";
                }
                else
                {
                    return "L";
                }
            }
            return string.Empty;
        }

        // Loads all the interface settings and returns a boolean for isValid checking.
        private bool LoadInterfaceSettings(string msgServerID, bool skipSemaphoreCheck)
        {
            string validationResults = string.Empty;
            bool bResult = false;
            try
            {
                if (_quasaLin != null)
                {
                    GetAdvancedMessageSettings(msgServerID);
                    GetAdvancedServerSettings(msgServerID);
                    GetAdvancedClientSettings(msgServerID);
                    // The slot search depends on _MsgMaxStateInterfaces and _MsgIntWKSServerID, so
                    // GetWorkstationID must have run first. When the check is skipped, no slot is
                    // claimed and the module ID is fixed at 1.
                    if (!skipSemaphoreCheck)
                    {
                        // The result of the claim does not stop loading. Only
                        // GetMessageServerDefaults decides bResult.
                        if (CreateSemaphore())
                        {

                        }
                    }
                    else
                    {
                        _ModuleID = 1;
                    }
                    // The three advanced-settings reads above only log their errors, so this call
                    // alone decides whether the settings count as valid.
                    bResult = GetMessageServerDefaults(msgServerID);

                    // Set routing agency options based on currently running system

                    _RoutingAgency = GetRoutingAgency();
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "LoadInterfaceSettings - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return bResult;
        }

        // Get Message Server Defaults: The message server defaults are for the location where the Switch
        // plug was installed. It loads the information from the settings folder.
        private bool GetMessageServerDefaults(string msgServerID)
        {
            bool bResult = false;

            string messageServerDefaults = string.Empty;

            _settingsMsgSvrDefaultString = new SettingsMsgSvrDefaultString();
            _settingsDALC = new SettingsDALC(_quasaLin.DataFilePath("SETTINGS"), " ");
            _settings = new Settings();
            try
            {
                if (_settingsDALC != null)
                {
                    _settings.tClearRec();                                                                      // Clears the Settings record.
                    _settings.SettingID = "MsgSvrDef";                                                          // Sets the Setting ID.
                    _settings.System = "MSG";                                                                    // Sets the System type.
                    _settings.UserID = "#AGENCY";                                                               // Sets the User Name.
                    _settings.AgencyCode = "";                                                                  // Sets the Agency Code for this system.
                    _settings.SeqOrCode = msgServerID;                                                          // This is either a sequential number or a code.
                    if (_settingsDALC.Get(ref _settings, 0))                                                    // Gets the record.
                    {
                        messageServerDefaults = _settings.VarPortion;                                           // If found, sets the resut.
                    }
                }

                // A record with content must allow other server connections. A missing or blank
                // record instead falls back to this host's address and the default ports and still
                // counts as valid.
                if (messageServerDefaults.Trim().Length > 0)                                                    // If there is defaults in the record
                {
                    _settingsMsgSvrDefaultString.tRecBuffer = messageServerDefaults;                            // Load the record into the struct.
                    _ModuleIPAddress = _settingsMsgSvrDefaultString.ModuleIPAddress.Trim();                     // Set the IP address.

                    int tmpInt = 0;

                    // A port that does not parse, including a blank one, falls back to 7852. A
                    // parsed value is used as it is, with no range check.
                    if (!int.TryParse(_settingsMsgSvrDefaultString.ModulePort.Trim(), out tmpInt))
                    {
                        _ModulePort = 7852;                                                                     // Set the default
                    }
                    else
                    {
                        _ModulePort = tmpInt;
                    }

                    // Only an exact "Y" passes. Lower-case or blank shows the setup dialog,
                    // returns false, and makes GetInterfaceSettings report "NONE FOUND".
                    if (_settingsMsgSvrDefaultString.OtherMsgServersConnectYN == "Y")
                    {
                        _OtherSvrIPAddress = _settingsMsgSvrDefaultString.ServerIPAddress.Trim();

                        // A blank or non-numeric other-server port falls back to 7854.
                        if (!int.TryParse(_settingsMsgSvrDefaultString.ServerPortNumber.Trim(), out tmpInt))
                        {
                            _OtherSvrPort = 7854;                                                                     // Set the default
                        }
                        else
                        {
                            _OtherSvrPort = tmpInt;
                        }
                        bResult = true;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Allowing other server connections must be enabled on the Message Switch for switch ID " + msgServerID + " before this interface can be configured.", "Field Ops Interface Setup Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // The first address the host resolves to is used, and it can be IPv4 or IPv6
                    // depending on the order the resolver returns. An empty address list throws,
                    // and the catch returns false.
                    _ModuleIPAddress = Dns.GetHostEntry(Dns.GetHostName()).AddressList[0].ToString();  // Set the local IP address.
                    _ModulePort = 7852;  // Set the default port.
                    _OtherSvrIPAddress = Dns.GetHostEntry(Dns.GetHostName()).AddressList[0].ToString();
                    _OtherSvrPort = 7854;
                    bResult = true;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "GetMessageServerDefaults - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            finally
            {
                if (_settingsMsgSvrDefaultString != null)
                    _settingsMsgSvrDefaultString = null;

                if (_settingsDALC != null)
                    _settingsDALC = null;

                if (_settings != null)
                    _settings = null;
            }

            return bResult;
        }

        // These settings are used for the Message transfer. Uses like the data delimiters.
        private void GetAdvancedMessageSettings(string msgServerID)
        {
            string advancedMessageSettings = string.Empty;

            _settingsMsgAdvancedMsgString = new SettingsMsgAdvancedMsgString();
            _settingsDALC = new SettingsDALC(_quasaLin.DataFilePath("SETTINGS"), " ");
            _settings = new Settings();

            try
            {
                if (_settingsDALC != null)                                                                          // Gets the Settings DALC.
                {
                    _settings.tClearRec();                                                                         // Clears the settings record.
                    _settings.SettingID = "MsgADVMsg";                                                             // Sets the setting ID.
                    _settings.System = "MSG";                                                                       // Sets the System type.
                    _settings.UserID = "#AGENCY";                                                                  // Sets the User Name.
                    _settings.AgencyCode = "";                                                                     // Sets the Agency Code.
                    _settings.SeqOrCode = msgServerID;                                                      // This is either a sequential number or a code.
                    if (_settingsDALC.Get(ref _settings, 0))
                    {
                        advancedMessageSettings = _settings.VarPortion;                                             // If found, the the result.
                    }
                }

                if (advancedMessageSettings.Trim().Length > 0)                                                      // If settings are returned.
                {
                    _settingsMsgAdvancedMsgString.tRecBuffer = advancedMessageSettings;                             // Set the record into the storage.
                }
                else
                {
                    // Defaults are applied to the in-memory record only. Nothing here writes them
                    // back to the Settings file.
                    _settingsMsgAdvancedMsgString.tRecBuffer = "";                                                 // Clear the storage.
                    SetAdvancedMessageSettingDefaults(_settingsMsgAdvancedMsgString);                               // If no defaults were returned, set them and store them.
                }

                _MsgStartDelim = _settingsMsgAdvancedMsgString.StartDelimiter.Trim();                               // Start message delimiter.
                _MsgEndDelim = _settingsMsgAdvancedMsgString.EndDelimiter.Trim();                                   // End message delimiter.
                _FieldSeperator = _settingsMsgAdvancedMsgString.FieldDelimiter.Trim();                              // Field seperator. 
                // Only an exact "Y" after trimming turns encryption or compression on. These flags
                // are only ever set to true here.
                if (_settingsMsgAdvancedMsgString.UseEncryptionYN.Trim() == "Y")                                    // Get the encrypted settings.
                {
                    _UseMessageEncryption = true;                                                                   // Message encryption
                }
                if (_settingsMsgAdvancedMsgString.UseCompressionYN.Trim() == "Y")                                   // Get the compressed settings.
                {
                    _UseMessageCompression = true;                                                                  // Message compression
                }
                
                // Set the Image Settings.
                if (_settingsMsgAdvancedMsgString.ImageUseGrayScaleYN.Trim().Length == 0)
                    _settingsMsgAdvancedMsgString.ImageUseGrayScaleYN = "Y";

                if (_settingsMsgAdvancedMsgString.ImageSaveQuality.Trim().Length == 0)
                    _settingsMsgAdvancedMsgString.ImageSaveQuality = "40";

                if (_settingsMsgAdvancedMsgString.ImageSizeToGrayScale.Trim().Length == 0)
                    _settingsMsgAdvancedMsgString.ImageSizeToGrayScale = "25000";
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "GetAdvancedMessageSettings - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            finally
            {
                if (_settingsMsgAdvancedMsgString != null)
                    _settingsMsgSvrDefaultString = null;

                if (_settingsDALC != null)
                    _settingsDALC = null;

                if (_settings != null)
                    _settings = null;
            }
        }

        // Advanced server settings used by the server for intervals and connection times. Like time it should wait before declaring a time out.
        private void GetAdvancedServerSettings(string msgServerID)
        {
            string advancedServerSettings = string.Empty;

            _settingsMsgAdvancedServerString = new SettingsMsgAdvancedServerString();
            _settingsDALC = new SettingsDALC(_quasaLin.DataFilePath("SETTINGS"), " ");
            _settings = new Settings();

            try
            {
                if (_settingsDALC != null)                                                                          // Gets the Settings DALC.
                {
                    _settings.tClearRec();                                                                          // Clears the settings record.
                    _settings.SettingID = "MsgADVSvr";                                                              // Sets the setting ID.
                    _settings.System = "MSG";                                                                        // Sets the System type.
                    _settings.UserID = "#AGENCY";                                                                   // Sets the User Name.
                    _settings.AgencyCode = "";                                                                      // Sets the Agency Code.
                    _settings.SeqOrCode = msgServerID;                                                       // This is either a sequential number or a code.
                    if (_settingsDALC.Get(ref _settings, 0))
                    {
                        advancedServerSettings = _settings.VarPortion;                                              // If found, set the result
                    }
                }

                if (advancedServerSettings.Trim().Length > 0)                                                       // If there are results.
                {
                    _settingsMsgAdvancedServerString.tRecBuffer = advancedServerSettings;                           // Set the record into the storage.
                }
                else
                {
                    // Defaults are applied in memory only. Nothing here writes them back to the
                    // Settings file.
                    _settingsMsgAdvancedServerString.tRecBuffer = "";                                               // Clear the storage.
                    SetDefaultsMSGAdvServer(_settingsMsgAdvancedServerString);                                      // If no defaults were returned, set them and store them.
                }

                // Set the minumum, the maximum intervals and the polling interval the message switch server will wait while trying to connect to the servers client.
                _MinInterval = Convert.ToInt32(_settingsMsgAdvancedServerString.RetryClientInterval);
                // Convert.ToInt32 throws on a blank or non-numeric field. Since the catch follows,
                // the fields after the bad one keep their earlier values. With the defaults, the
                // values are retry 5, expire 600, polling 50, check 100 and timeout 2.
                _MaxInterval = Convert.ToInt32(_settingsMsgAdvancedServerString.IntervalToExpireMsg);
                _TimerInterval = Convert.ToInt32(_settingsMsgAdvancedServerString.PollingInterval);
                _SecondsToCheck = Convert.ToInt32(_settingsMsgAdvancedServerString.CheckWinsockIntervals);
                _WsckTimeOut = Convert.ToInt32(_settingsMsgAdvancedServerString.WinSockTimeOut);
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "GetAdvancedServerSettings - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            finally
            {
                if (_settingsMsgAdvancedServerString != null)
                    _settingsMsgAdvancedServerString = null;

                if (_settingsDALC != null)
                    _settingsDALC = null;

                if (_settings != null)
                    _settings = null;
            }
        }

        // Advanced Client settings to setup the time it will do things. Like waiting to connect to server. Sending timeout periods, sync syttings and heartbeat.
        private void GetAdvancedClientSettings(string msgServerID)
        {
            string advancedClientSettings = string.Empty;

            _settingsMsgAdvancedClientString = new SettingsMsgAdvancedClientString();
            _settingsDALC = new SettingsDALC(_quasaLin.DataFilePath("SETTINGS"), " ");
            _settings = new Settings();

            try
            {
                if (_settingsDALC != null)                                                                          // Gets the Settings DALC.
                {
                    _settings.tClearRec();                                                                          // Clears the settings record.
                    _settings.SettingID = "MsgADVCli";                                                              // Sets the setting ID.
                    _settings.System = "MSG";                                                                        // Sets the System type.
                    _settings.UserID = "#AGENCY";                                                                   // Sets the User Name.
                    _settings.AgencyCode = "";                                                                      // Sets the Agency Code.
                    _settings.SeqOrCode = msgServerID;                                                       // This is either a sequential number or a code.
                    if (_settingsDALC.Get(ref _settings, 0))
                    {
                        advancedClientSettings = _settings.VarPortion;                                              // If found, set the result
                    }
                }

                if (advancedClientSettings.Trim().Length > 0)
                {
                    _settingsMsgAdvancedClientString.tRecBuffer = advancedClientSettings;                           // Set the record into the storage.
                }
                else
                {
                    // Defaults are applied in memory only. Nothing here writes them back to the
                    // Settings file.
                    _settingsMsgAdvancedClientString.tRecBuffer = "";                                               // Clear the storage.
                    SetDefaultsMSGAdvClient(_settingsMsgAdvancedClientString); ;                                    // if no defaults were returned, set them and store them.
                }

                // Set the wait time and the time out periods and the heart beat interval this client will use.
                _InitConnectionWait = Convert.ToInt32(_settingsMsgAdvancedClientString.InitConnectionTimeOut);
                _SendTimeOut = Convert.ToInt32(_settingsMsgAdvancedClientString.SendMsgTimeOut);
                _WinSockTimeOut = Convert.ToInt32(_settingsMsgAdvancedClientString.WinsockTimeOut);
                _UseHeartBeat = Convert.ToInt32(_settingsMsgAdvancedClientString.HeartBeatInterval);
                // These fill blanks left in a stored record with the same values
                // SetDefaultsMSGAdvClient would give.
                if (_settingsMsgAdvancedClientString.NumMissedHeartBeat.Trim().Length == 0)
                {
                    _settingsMsgAdvancedClientString.NumMissedHeartBeat = "1";
                }
                if (_settingsMsgAdvancedClientString.SyncEMSTablesYN.Trim().Length == 0)
                {
                    _settingsMsgAdvancedClientString.SyncEMSTablesYN = "Y";
                }
                if (_settingsMsgAdvancedClientString.SyncXATablesYN.Trim().Length == 0)
                {
                    _settingsMsgAdvancedClientString.SyncXATablesYN = "Y";
                }
                if (_settingsMsgAdvancedClientString.SyncSitesFromMPSYN.Trim().Length == 0)
                {
                    _settingsMsgAdvancedClientString.SyncSitesFromMPSYN = "N";
                }
                if (_settingsMsgAdvancedClientString.SyncSitesFromRMSYN.Trim().Length == 0)
                {
                    _settingsMsgAdvancedClientString.SyncSitesFromRMSYN = "N";
                }
                if (_settingsMsgAdvancedClientString.SyncPoliciesRMSYN.Trim().Length == 0)
                {
                    _settingsMsgAdvancedClientString.SyncPoliciesRMSYN = "N";
                }
                if (_settingsMsgAdvancedClientString.SyncPoliciesFMSYN.Trim().Length == 0)
                {
                    _settingsMsgAdvancedClientString.SyncPoliciesFMSYN = "N";
                }
                if (_settingsMsgAdvancedClientString.SyncPoliciesEMSYN.Trim().Length == 0)
                {
                    _settingsMsgAdvancedClientString.SyncPoliciesEMSYN = "N";
                }
                if (_settingsMsgAdvancedClientString.SyncMailGroupYN.Trim().Length == 0)
                {
                    _settingsMsgAdvancedClientString.SyncMailGroupYN = "N";
                }
                if (_settingsMsgAdvancedClientString.CaseExpireInterval.Trim().Length == 0)
                {
                    _settingsMsgAdvancedClientString.CaseExpireInterval = "10";
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "GetAdvancedClientSettings - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            finally
            {
                if (_settingsMsgAdvancedClientString != null)
                    _settingsMsgAdvancedClientString = null;

                if (_settingsDALC != null)
                    _settingsDALC = null;

                if (_settings != null)
                    _settings = null;
            }
        }

        // Trys to create the Semaphore. Semphore with level 99. This is the number we wish to be able to have it enforced.
        // If it is different than the number we are wanting to use. We close the handle and recreate it with the numbers we are wanting to use.
        private bool CreateSemaphore()
        {
            bool bResult = false;

            try
            {
                string semaphoreName = string.Empty;
                int semaphoreHandle = 0;
                int lDesiredAccess = 2031619; //0X1F0003
                SECURITY_ATTRIBUTES secAttr = new SECURITY_ATTRIBUTES();
                secAttr.nLength = 0;
                secAttr.lpSecurityDescriptor = 0;
                secAttr.bInheritHandle = 0;

                ZalveroRegStringHelper zalveroRegString = new ZalveroRegStringHelper(_quasaLin.Depart.ZALVERORegString);

                // Slots run from 1 to _MsgMaxStateInterfaces, which GetWorkstationID sets to at
                // least 1. If every slot is taken, the method returns false and leaves _ModuleID
                // and _ModuleSemaphore as they were.
                for (int lCounter = 1; lCounter <= _MsgMaxStateInterfaces; lCounter++)
                {
                    // This string is used when registering the Message Switch plug with the server.
                    semaphoreName = "FOI" + string.Format("{0:00}", lCounter) + _MsgIntWKSServerID + zalveroRegString.ZALVERORegNum;

                    // A semaphore that opens means another running instance already holds this slot
                    // name. None means no instance does, so this slot is free and gets claimed.
                    // (The managed Semaphore makes the same kernel32 calls on Windows; under Mono named semaphores are seen within the process only.)
                    System.Threading.Semaphore semaphore;
                    if (!System.Threading.Semaphore.TryOpenExisting(semaphoreName, out semaphore))
                    {
                        // Create the semaphore.
                        semaphore = new System.Threading.Semaphore(99, 99, semaphoreName);

                        // If this instance already held a slot from an earlier call, that handle
                        // is closed, so each instance holds only one slot at a time.
                        if (_moduleSemaphoreHandle != null)
                        {
                            _moduleSemaphoreHandle.Dispose();                  // Close the previous Semaphore.
                        }
                        // The open handle is what keeps the slot claimed, because a named
                        // semaphore exists only while some process holds a handle to it. When this
                        // process exits, the slot becomes free for the next instance.
                        _moduleSemaphoreHandle = semaphore;
                        GC.SuppressFinalize(semaphore.SafeWaitHandle);      // Like a Win32 handle, it stays open until closed here or the process exits.
                        _ModuleSemaphore = (int)semaphore.SafeWaitHandle.DangerousGetHandle().ToInt64();                 // Set the new Semaphore.
                        // The first free slot number becomes the module ID. With slots 1 and 2
                        // taken and 3 free, _ModuleID is 3.
                        _ModuleID = lCounter;
                        bResult = true;
                        break;
                    }
                    else
                    {
                        // The handle to a taken slot is closed at once so that this process does
                        // not keep another instance's semaphore open, and the loop moves on to the
                        // next slot number.
                        semaphore.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "CreateSemaphore - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                bResult = false;
            }

            return bResult;
        }

        // Interal Module Settings are not used, because it is already registered. This was consolidated in the MHS Server 6.0 release.
        // This is a valid setting by CRUD were plugs register with CRUD.
        private void GetMessageIntModSettings(string msgServerID)
        {
            string messageIntModSettings = string.Empty;

            _settingsMsgIntModulesString = new SettingsMsgIntModulesString();
            _settingsDALC = new SettingsDALC(_quasaLin.DataFilePath("SETTINGS"), "ZALVERO");
            _settings = new Settings();

            try
            {
                if (_settingsDALC != null)                                                                          // Gets the Settings DALC.
                {
                    _settings.tClearRec();                                                                          // Clears the settings record.
                    _settings.SettingID = "MsgADVCli";                                                              // Sets the setting ID.
                    _settings.System = "MSG";                                                                        // Sets the System type.
                    _settings.UserID = "#AGENCY";                                                                   // Sets the User Name.
                    _settings.AgencyCode = "";                                                                      // Sets the Agency Code.
                    _settings.SeqOrCode = msgServerID;                                                       // This is either a sequential number or a code.
                    if (_settingsDALC.Get(ref _settings, 0))
                    {
                        messageIntModSettings = _settings.VarPortion;                                              // If found, set the result
                    }
                }

                if (messageIntModSettings.Trim().Length > 0)
                {
                    _settingsMsgIntModulesString.tRecBuffer = messageIntModSettings;                           // Set the record into the storage.
                }
                else
                {
                    _settingsMsgIntModulesString.tRecBuffer = "";                                               // Clear the storage.
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "GetMessageIntModSettings - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            finally
            {
                if (_settingsMsgIntModulesString != null)
                    _settingsMsgIntModulesString = null;

                if (_settingsDALC != null)
                    _settingsDALC = null;

                if (_settings != null)
                    _settings = null;
            }
        }

        // This method handles setting the routing agency to use in the Routing the message switch will use to do message transfers.
        // Setting the routing to an LEXAID agency that may have the same ORI is the bases of this method.
        private string GetRoutingAgency()
        {
            string agency = string.Empty;
            bool polIsInstalled = false;
            bool fireIsInstalled = false;

            try
            {
                StringBuilder sb = new StringBuilder();

                string currentSystem = _quasaLin.CurrentSystem.ToString().ToUpper();
                polIsInstalled = new QuaveVik.Zalvero.Common.SystemInformation(ZalveroSystem.Rms, _quasaLin).Installed;
                fireIsInstalled = new QuaveVik.Zalvero.Common.SystemInformation(ZalveroSystem.FMS, _quasaLin).Installed;

                bool EMSIsInstalled = new QuaveVik.Zalvero.Common.SystemInformation(ZalveroSystem.EMS, _quasaLin).Installed;

                //XA is setup as FMS+PFD
                if (_quasaLin.Depart.DispatchFireYN == "O" || (currentSystem == "FMS" && !polIsInstalled))    // PFD. Only FMS Installed.
                {
                    // The parts are joined with no trim and no separator, so padding in a field
                    // stays in the result. State "AB", FDID "12" and RespJur "345" give "AB12345".
                    sb.Append(_quasaLin.FDepart.State);
                    sb.Append(_quasaLin.FDepart.FDID);                            // FDID : 34        => Texas
                    sb.Append(_quasaLin.FDepart.RespJur);                         // Resp Jur : 1653  => Houston, Texas
                    // State and City are used only when all three fire codes are blank. They are
                    // appended after any spaces those codes already added.
                    if (string.IsNullOrEmpty(sb.ToString().Trim()))
                    {
                        sb.Append(_quasaLin.FDepart.State);
                        sb.Append(_quasaLin.FDepart.City);
                    }
                }
                else if (_quasaLin.Depart.CentralFireDBYN == "Y" && currentSystem == "FMS")    // Central FMS Database.
                {
                    sb.Append(_quasaLin.FDepart.State);
                    sb.Append(_quasaLin.FDepart.FDID);                            // FDID : 34        => Texas
                    sb.Append(_quasaLin.FDepart.RespJur);                         // Resp Jur : 1653  => Houston, Texas
                    if (string.IsNullOrEmpty(sb.ToString().Trim()))
                    {
                        sb.Append(_quasaLin.FDepart.State);
                        sb.Append(_quasaLin.FDepart.City);
                    }
                }
                else if (_quasaLin.Depart.CentralEmsDbYN == "Y" && currentSystem == "EMS")    // Central EMS Database.
                {
                    sb.Append(_quasaLin.EDepart.AgencyState);                     // State prefix : TX
                    sb.Append(_quasaLin.EDepart.AgencyCode);                      // Agency Code  : 34    => Texas
                    sb.Append(_quasaLin.EDepart.DefaultJur);                      // Default Jur  : 1653  => Houston, Texas
                    // The agency name is used only when state, agency code and default
                    // jurisdiction are all blank.
                    if (string.IsNullOrEmpty(sb.ToString().Trim()))
                    {
                        sb.Append(_quasaLin.EDepart.AgencyState);                                 // State prefix : TX
                        sb.Append(_quasaLin.EDepart.AgencyName);                     // Agency name
                    }
                }
                else if (!polIsInstalled && currentSystem == "EMS" && fireIsInstalled != false)                     // EMPD. No POL installed.
                {
                    sb.Append(_quasaLin.FDepart.State);
                    sb.Append(_quasaLin.FDepart.FDID);                            // FDID : 34        => Texas
                    sb.Append(_quasaLin.FDepart.RespJur);                         // Resp Jur : 1653  => Houston, Texas
                    if (string.IsNullOrEmpty(sb.ToString().Trim()))
                    {
                        sb.Append(_quasaLin.FDepart.State);
                        sb.Append(_quasaLin.FDepart.City);
                    }
                }
                else if (!polIsInstalled && currentSystem == "EMS" && fireIsInstalled == false)           // EMPD. No POL and Fire installed.
                {
                    sb.Append(_quasaLin.EDepart.AgencyState);                     // State prefix : TX
                    sb.Append(_quasaLin.EDepart.AgencyCode);                      // Agency Code  : 34    => Texas
                    sb.Append(_quasaLin.EDepart.DefaultJur);                      // Default Jur  : 1653  => Houston, Texas
                    if (string.IsNullOrEmpty(sb.ToString().Trim()))
                    {
                        sb.Append(_quasaLin.EDepart.AgencyState);                                 // State prefix : TX
                        sb.Append(_quasaLin.EDepart.AgencyName);                     // Agency name
                    }
                }
                else
                {
                    // Every other combination, including police running, joins ORI, covering
                    // jurisdiction, troop and barracks as they are stored.
                    sb.Append(_quasaLin.Depart.ORI);                              // Could be State + Jur, State + Troop or State + Barracks.
                    sb.Append(_quasaLin.Depart.CoveringJur);                      // Normal State+code
                    sb.Append(_quasaLin.Depart.Troop);                            // Normal
                    sb.Append(_quasaLin.Depart.Barracks);                         // Normal
                }
                agency = sb.ToString();
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "GetRoutingAgency - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                // Any failure while reading the department records gives an empty routing agency
                // rather than a partly built one.
                agency = string.Empty;
            }
            return agency;
        }

        // This method sets the advanced message settings default if there are no values returned from the message switch server.
        private void SetAdvancedMessageSettingDefaults(SettingsMsgAdvancedMsgString settingsMsgAdvancedMsgString)
        {
            try
            {
                if (settingsMsgAdvancedMsgString != null)
                {
                    // The delimiters are built from control characters 2 and 3 so that they cannot
                    // appear in normal message text.
                    settingsMsgAdvancedMsgString.StartDelimiter = ((char)2).ToString() + "ZALVERO";
                    settingsMsgAdvancedMsgString.EndDelimiter = "CMI" + ((char)3).ToString();
                    settingsMsgAdvancedMsgString.FieldDelimiter = "|";
                    settingsMsgAdvancedMsgString.ImageSizeToGrayScale = "25000";
                    settingsMsgAdvancedMsgString.UseCompressionYN = "Y";
                    settingsMsgAdvancedMsgString.UseEncryptionYN = "Y";
                    settingsMsgAdvancedMsgString.EncryptionType = "2";
                    settingsMsgAdvancedMsgString.MaxMessageSize = "100000";
                    settingsMsgAdvancedMsgString.ImageUseGrayScaleYN = "Y";
                    settingsMsgAdvancedMsgString.ImageSaveQuality = "40";
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "SetAdvancedMessageSettingDefaults - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        // This method set the Advanced Message Switch Server settings defaults if there are no values returned from the message switch server.
        private void SetDefaultsMSGAdvServer(SettingsMsgAdvancedServerString settingsMsgAdvancedServerString)
        {
            try
            {
                if (settingsMsgAdvancedServerString != null)
                {
                    // Default Settings for Advanced Settings window.
                    settingsMsgAdvancedServerString.CheckWinsockIntervals = "100";
                    settingsMsgAdvancedServerString.IntervalToExpireMsg = "600";
                    settingsMsgAdvancedServerString.PollingInterval = "50";
                    settingsMsgAdvancedServerString.RetryClientInterval = "5";
                    settingsMsgAdvancedServerString.WinSockTimeOut = "2";

                    // The hub port range is limited only for a cross-agency site whose state is
                    // "MA". Every other site has the limit off and the range blank.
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
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "SetDefaultsMSGAdvServer - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        // This method set the Advanced Message Switch Client settings defaults if there are no values returned from the message switch server.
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
                    // A heartbeat interval of "0" gives _UseHeartBeat 0 when the client defaults
                    // are used.
                    settingsMsgAdvancedClientString.HeartBeatInterval = "0";
                    settingsMsgAdvancedClientString.NumMissedHeartBeat = "1";

                    // The mobile port range is limited for every "MA" site, whatever XAgencyYN
                    // says. LAN ports are never limited by these defaults.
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
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ZalveroInterfaceSettings", "SetDefaultsMSGAdvClient - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }
        #endregion
    }
}
