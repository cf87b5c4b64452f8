/*
 * Exposes a COM-visible protocol object that wraps a FoxTalkMessageManager connection and turns
 * its socket and message callbacks into COM events. InitSession must run first: it splits the disk
 * string into a directory array, sets process environment variables, copies the session flags,
 * opens a log file behind a global trace listener, and loads the settings profile and device ID.
 * Connect then discards any earlier manager, builds a new one from FOXTALKCON settings
 * (encryption, major and minor version) and starts the connection. Socket callbacks update
 * IsConnected and raise the connected or shutdown events, and received messages of type M or N go
 * to ProcessMessageTypeM or ProcessMessageTypeN. Other public members queue queries or read and
 * update FOXTALKCON settings, and Dispose detaches the listener and closes the log stream.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Resources;
using System.Diagnostics;
using QuaveVik.Zalvero.State.Interfaces.Common.Helpers;
using QuaveVik.Zalvero.State.Interfaces.API.Enums;
using QuaveVik.Zalvero.State.Interfaces.API.Interfaces;
using QuaveVik.Zalvero.State.Interfaces.MVP.Views;
using QuaveVik.Zalvero.TraceListener;
using QuaveVik.Zalvero.ConfigProfilerExt;
using QuaveVik.Zalvero.ConfigProfilerExt.Helpers;
using QuaveVik.Zalvero.ConfigProfilerExt.Enums;
using QuaveVik.Zalvero.FoxTalkManager;
using QuaveVik.Zalvero.FoxTalkManager.Events;
using QuaveVik.Zalvero.FoxTalkManager.Enums;
using QuaveVik.Zalvero.AsyncTcpClient.Common.EventArgs;
using ZalveroRMsg;

namespace QuaveVik.Zalvero.State.Interfaces.API.Entry
{
    [GuidAttribute("D0AB2515-4433-483C-822E-359A56B1A420")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComSourceInterfaces(typeof(IProtocolFoxTalkEvents))]
    [ComVisibleAttribute(true)]
    public partial class ProtocolFoxTalk : IProtocol, IProtocolFoxTalk, IDisposable
    {
        #region Class Globals

        /// <summary>
        /// Names of the process environment variables that SetupEnvironmentVariables fills with the
        /// exe, data and agency directories taken from the disk array.
        /// </summary>
        public const string EnvVarExeRunningPath = "ZalveroExeRunningPath";
        public const string EnvVarExeDataPath = "ZalveroDataPath";
        public const string EnvVarAgencyPath = "ZalveroAgencyPath";

        /// <summary>
        /// Added to the process-wide Trace listeners by SetupLogFile. WriteTrace drops every
        /// message while this is null, so traces written before the log file exists or after
        /// Dispose go nowhere.
        /// </summary>
        private TextWriterTraceListenerWithTime _tracelistener = null;
        /// <summary>
        /// Log file stream under the trace listener; Dispose flushes, closes and clears it.
        /// </summary>
        private FileStreamWithBackup _fs = null;
        /// <summary>
        /// Settings profile created by InitSession and null until it succeeds; IsConfigured, SetUp,
        /// ReturnYearsQueryStored, DelayOffset and ReturnCorrelationID all read it, so InitSession
        /// has to come first.
        /// </summary>
        private SettingsConfig _settingsConfig;
        /// <summary>
        /// Replaced by each Connect, set to null by CleanUp when the socket reports disconnected,
        /// and null-checked by Disconnect and StatusCheck before use.
        /// </summary>
        private FoxTalkMessageManager _foxTalkMessageManager;
        /// <summary>
        /// Chooses which screen MainWindowView opens; Configure and StartTester set it just before
        /// building the window.
        /// </summary>
        private ScreenType _screenType;

        /// <summary>
        /// Session values that SetupLocalVariables copies from InitSession's arguments.
        /// </summary>
        private string _system;
        private bool _mpsInstalled;
        private string _ownerName;
        private bool _fireSys;
        private bool _statePolice;
        private bool _securityOn;
        /// <summary>
        /// Static, so every instance shares one count; DelayOffset increments it on each call and
        /// resets it to zero once the delay has elapsed.
        /// </summary>
        private static int _delayCounter = 0;

        /// <summary>
        /// Directory array parsed by InitSession; indexes 15, 1, 2 and 10 supply the common data,
        /// exe data, exe and agency directories, and the whole array goes to the settings profile,
        /// the manager and the windows.
        /// </summary>
        private string[] _disk;
        private string _cmnDataDirectory;
        private string _exeDataDirectory;
        private string _exeDirectory;
        private string _agencyDirectory;
        /// <summary>
        /// Read from the FOXTALKCON DeviceID setting in InitSession and passed to the manager and
        /// the windows.
        /// </summary>
        private string _deviceID;
        /// <summary>
        /// State code from InitSession; "AR" switches on logon/logoff detection in
        /// PutRequestOnQueue, and "AR" or "ID" change the NoStateHit text.
        /// </summary>
        private string _stateRunning;
        /// <summary>
        /// Set by SetUp from the MajorVersion and MinorVersion settings (defaults 1 and 0) and
        /// passed to DoConnect.
        /// </summary>
        private uint _foxTalkMajorVersion;
        private uint _foxTalkMinorVersion;

        /// <summary>
        /// Backing fields for the public properties below.
        /// </summary>
        [ComVisible(true)]
        private bool traceOn;
        [ComVisible(true)]
        private bool isConfigured;
        [ComVisible(true)]
        private bool isConnected;
        /// <summary>
        /// Recomputed on every NoStateHit read, so a value stored through its setter is replaced on
        /// the next get.
        /// </summary>
        [ComVisible(true)]
        private string noStateHit;
        [ComVisible(true)]
        private bool stateDebugMode;

        #endregion

        #region Class Events

        /// <summary>
        /// Each raise in this class first checks the event for null, because an event with no
        /// subscribers is null; FoxTalkStateConnected and FoxTalkStateShutdown come from
        /// OnSocketConnected and FoxTalkError from ReturnCorrelationID.
        /// </summary>
        public event FoxTalkStateConnectedEventHandler FoxTalkStateConnected;
        public event FoxTalkStateShutdownEventHandler FoxTalkStateShutdown;
        public event FoxTalkMsgArrivalEventHandler FoxTalkMsgArrival;
        public event FoxTalkErrorEventHandler FoxTalkError;
        public event FoxTalkStateAdminMsgEventHandler FoxTalkStateAdminMsg;
        public event FoxTalkStatusCheckEventHandler FoxTalkStatusCheck;
        public event FoxTalkNcicAdminMsgEventHandler FoxTalkNcicAdminMsg;
        public event FoxTalkNcicDelayedHitEventHandler FoxTalkNcicDelayedHit;
        public event FoxTalkNletsAdminMsgEventHandler FoxTalkNletsAdminMsg;
        public event FoxTalkSendMsgStatusEventHandler FoxTalkSendMsgStatus;

        #endregion

        #region Helper Class

        /// <summary>
        /// Parses InitSession's disk string into the directory array.
        /// </summary>
        private StartUpHelper _StartUpHelper = new StartUpHelper();

        #endregion

        #region Class Properties

        /// <summary>
        /// Setting true writes a trace of the change; setting false writes nothing, because the
        /// check runs after the new value is stored.
        /// </summary>
        public bool TraceOn
        {
            get
            {
                return traceOn;
            }
            set
            {
                traceOn = value;

                if (traceOn == true)
                    WriteTrace("ProtocolFoxTalk", "TraceOn", string.Format("{0}-{1}", "Request from interface to set trace on", traceOn.ToString()), "Information");
            }
        }

        #endregion

        /// <summary>
        /// Opens the configuration window modally and blocks the caller until it closes; while
        /// IsConnected is true it shows a message box and returns instead. Any exception is logged,
        /// not rethrown.
        /// </summary>
        [ComVisible(true)]
        public void Configure()
        {
            try
            {
                if (IsConnected == true)
                {
                    MessageBox.Show("You must stop the interface before loading the configuration window", "FoxTalk Interface", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (traceOn == true)
                    WriteTrace("ProtocolFoxTalk", "Configure", string.Format("{0}", "Request from interface to activate configure"), "Information");

                //main window 
                //CPI, FOXTALKCONFIGURE
                _screenType = ScreenType.CPIFoxTalkConfigure;

                MainWindowView window = new MainWindowView(_tracelistener, traceOn, _settingsConfig, ConfigFileType.GlobalProfile, _disk, _deviceID, _screenType, "");
                window.ShowDialog();
            }
            catch (Exception e)
            {
                WriteTrace("ProtocolFoxTalk", "Configure", string.Format("{0}-{1}", "Exception", e.ToString()), "Error");
            }
        }

        /// <summary>
        /// Must be called before anything else. It returns true only when the three required
        /// directories are non-empty and the environment, local-variable and log-file steps all
        /// succeed; otherwise it returns false and never throws. Its own information trace runs
        /// before SetupLogFile creates the listener, so on a first call that entry is dropped.
        /// </summary>
        [ComVisible(true)]
        public bool InitSession(string disk, string system, bool mpsInstalled, string ownerName, bool fireSys, bool statePolice, bool securityOn, string stateRunning, string departAgency)  //NOTE NOTE,, Use init session to get needed variables, ORI, RUNPATH, DATAPATH, System Variables, anything call this first.
        {
            bool success = false;

            try
            {
                // The array needs at least 16 entries for index 15; a shorter one throws
                // IndexOutOfRangeException, which the catch below turns into a false result.
                _disk = _StartUpHelper.GetDiskArray(disk);
                _cmnDataDirectory = _disk[15];
                _exeDataDirectory = _disk[1];
                _exeDirectory = _disk[2];
                _agencyDirectory = _disk[10];
                // Only these three directories are checked; the agency directory at index 10 may
                // be empty.
                if (!string.IsNullOrEmpty(_cmnDataDirectory) && !string.IsNullOrEmpty(_exeDataDirectory) && !string.IsNullOrEmpty(_exeDirectory))
                {
                    if (traceOn == true)
                        WriteTrace("ProtocolFoxTalk", "InitSession", string.Format("{0}", "Request from interface to initialize"), "Information");

                    IsConnected = false;

                    // The && short-circuits, so if the environment step fails the local variables
                    // and the log file are not set up and success stays false.
                    if (SetupEnvironmentVariables() == true && SetupLocalVariables(system, mpsInstalled, ownerName, fireSys, statePolice, securityOn) == true && SetupLogFile() == true)
                    {
                        //setup the settings profile
                        //from disk path DISKPATH (LDSYNOPSISPATH), #AGENCY (DEPARTAGENCY) (MASTER), #AGENCY (DEPARTAGENCY) (ALL)
                        //NEED THE FOXTALKPROFILE for storing some settings
                        _settingsConfig = new SettingsConfig(_disk, "#AGENCY", "#AGENCY", "ALL", _cmnDataDirectory);
                        _deviceID = _settingsConfig.GetSetting("FOXTALKCON", "DeviceID", SettingClassType.Global);
                        _stateRunning = stateRunning;
                        success = true;
                    }
                }
                else
                {
                    // Thrown inside the try, so the caller gets false and a logged error rather
                    // than an exception.
                    throw new Exception("Error reading DISK.DAT");
                }
            }
            catch (Exception e)
            {
                WriteTrace("ProtocolFoxTalk", "InitSession", string.Format("{0}-{1}", "Exception", e.ToString()), "Error");
                WriteTrace("ProtocolFoxTalk", "InitSession", string.Format("{0}-{1}", "Initialized", "false"), "Error");
            }

            return success;
        }

        /// <summary>
        /// Starts a fresh connection. It returns DoConnect's result, and IsConnected becomes true
        /// only later, when OnSocketConnected receives a connected callback; any exception, such as
        /// a missing settings profile, gives false.
        /// </summary>
        [ComVisible(true)]
        public bool Connect()
        {
            bool success = false;
            try
            {
                if (traceOn == true)
                    WriteTrace("ProtocolFoxTalk", "Connect", string.Format("{0}", "Request from interface to connect to state"), "Information");

                if (_foxTalkMessageManager != null)
                {
                    // Handlers are detached before DoDisconnect so that socket events from the old
                    // manager no longer reach this object.
                    _foxTalkMessageManager.SocketConnected -= OnSocketConnected;
                    _foxTalkMessageManager.ReceiveMessageInfo -= OnReceiveMessageInfo;
                    _foxTalkMessageManager.DoDisconnect();
                    IsConnected = false;
                }

                // SetUp has to run before DoConnect because it creates the new manager and sets
                // the version fields passed to it.
                CleanUp();
                SetUp();

                success = _foxTalkMessageManager.DoConnect(_foxTalkMajorVersion, _foxTalkMinorVersion);
            }
            catch (Exception e)
            {
                WriteTrace("ProtocolFoxTalk", "Connect", string.Format("{0}-{1}", "Exception", e.ToString()), "Error");
            }

            return success;
        }

        /// <summary>
        /// Builds a new manager, attaches both handlers, then applies the FOXTALKCON settings. A
        /// non-numeric version setting makes Convert.ToUInt32 throw; the exception reaches Connect,
        /// which logs it and returns false, and the new manager stays assigned.
        /// </summary>
        private void SetUp()
        {
            _foxTalkMessageManager = new FoxTalkMessageManager(_tracelistener, traceOn, _settingsConfig, ConfigFileType.GlobalProfile, _disk, _deviceID);

            _foxTalkMessageManager.SocketConnected += new QuaveVik.Zalvero.AsyncTcpClient.Common.EventArgs.SocketConnectedEventHandler(OnSocketConnected);
            _foxTalkMessageManager.ReceiveMessageInfo += new ReceiveMessageInfoEventHandler(OnReceiveMessageInfo);

            // UseEncryption is compared case-insensitively: "y" or "Y" gives true, "n" or "N"
            // gives false, empty gives false, and any other text leaves the manager's
            // UseEncryption untouched.
            if (String.IsNullOrEmpty(_settingsConfig.GetSetting("FOXTALKCON", "UseEncryption", SettingClassType.Global)) == false)
            {
                switch(_settingsConfig.GetSetting("FOXTALKCON", "UseEncryption", SettingClassType.Global).ToUpper())
                {
                    case "Y":
                        _foxTalkMessageManager.UseEncryption = true;
                        break;
                    case "N":
                        _foxTalkMessageManager.UseEncryption = false;
                        break;
                }
            }
            else
            {
                _foxTalkMessageManager.UseEncryption = false;
            }

            // Missing versions default to 1.0; for example, MajorVersion "2" with an empty
            // MinorVersion sends 2 and 0 to DoConnect.
            if (String.IsNullOrEmpty(_settingsConfig.GetSetting("FOXTALKCON", "MajorVersion", SettingClassType.Global)) == false)
                _foxTalkMajorVersion = Convert.ToUInt32(_settingsConfig.GetSetting("FOXTALKCON", "MajorVersion", SettingClassType.Global));
            else
                _foxTalkMajorVersion = 1;

            if (String.IsNullOrEmpty(_settingsConfig.GetSetting("FOXTALKCON", "MinorVersion", SettingClassType.Global)) == false)
                _foxTalkMinorVersion = Convert.ToUInt32(_settingsConfig.GetSetting("FOXTALKCON", "MinorVersion", SettingClassType.Global));
            else
                _foxTalkMinorVersion = 0;
        }

        /// <summary>
        /// Only drops the reference. It neither disconnects nor detaches handlers; Connect does
        /// both before calling it.
        /// </summary>
        private void CleanUp()
        {
            if (_foxTalkMessageManager != null)
                _foxTalkMessageManager = null;
        }

        /// <summary>
        /// Returns true when a manager exists and DoDisconnect does not throw. It does not change
        /// IsConnected itself. After OnSocketConnected has cleared the manager, a call takes the
        /// throw path and returns false.
        /// </summary>
        [ComVisible(true)]
        public bool Disconnect()
        {
            bool success = false;

            try
            {
                if (_foxTalkMessageManager != null)
                {
                    _foxTalkMessageManager.DoDisconnect();

                    success = true;

                    if (traceOn == true)
                        WriteTrace("ProtocolFoxTalk", "Disconnect", string.Format("{0}", "Request from interface to disconnect from state"), "Information");
                }
                else
                {
                    throw new Exception("Socket is not connected");
                }
            }
            catch (Exception e)
            {
                WriteTrace("ProtocolFoxTalk", "Disconnect", string.Format("{0}-{1}", "Exception", e.ToString()), "Error");
            }

            return success;
        }

        /// <summary>
        /// The getter recomputes the result on every read: it is true only when both
        /// RemoteIPAddress and RemotePort are non-empty. It has no try block, so reading it before
        /// InitSession has created the settings profile throws. A value assigned through the setter
        /// lasts only until the next get.
        /// </summary>
        public bool IsConfigured
        {
            get
            {

                if (String.IsNullOrEmpty(_settingsConfig.GetSetting("FOXTALKCON", "RemoteIPAddress", SettingClassType.Global)) == false &&
                    String.IsNullOrEmpty(_settingsConfig.GetSetting("FOXTALKCON", "RemotePort", SettingClassType.Global)) == false)
                {
                    isConfigured = true;
                }
                else
                {
                    isConfigured = false;
                }

                if (traceOn == true)
                    WriteTrace("ProtocolFoxTalk", "IsConfigured", string.Format("{0}-{1}", "Request from interface to check configured", isConfigured.ToString()), "Information");

                return isConfigured;
            }
            set
            {
                isConfigured = value;
            }
        }

        /// <summary>
        /// Every read is traced when tracing is on, including the reads inside Configure and
        /// StartTester.
        /// </summary>
        public bool IsConnected
        {
            get
            {

                if (traceOn == true)
                    WriteTrace("ProtocolFoxTalk", "IsConnected", string.Format("{0}-{1}", "Request from interface to check connected", isConnected.ToString()), "Information");

                return isConnected;
            }
            set
            {
                isConnected = value;
            }
        }

        /// <summary>
        /// Accepts the flag to satisfy the interface but only traces it.
        /// </summary>
        [ComVisible(true)]
        public void ZalveroInterfaceConnected(bool interfaceConnected)
        {
            if (traceOn == true)
                WriteTrace("ProtocolFoxTalk", "ZalveroInterfaceConnected", string.Format("{0}-{1}", "Request from interface to pass interface connected", interfaceConnected.ToString()), "Information");

            if (traceOn == true)
                WriteTrace("ProtocolFoxTalk", "ZalveroInterfaceConnected", string.Format("{0}", "NA in this interface"), "Information");
        }

        /// <summary>
        /// "AR" or "ID" in any case gives "No records found"; any other state code, or an empty
        /// one, gives "No records".
        /// </summary>
        public string NoStateHit
        {
            get
            {
                if (String.IsNullOrEmpty(_stateRunning) == false)
                {
                    switch (_stateRunning.ToUpper())
                    {
                        case "AR": noStateHit = "No records found";
                            break;
                        case "ID": noStateHit = "No records found";
                            break;
                        default: noStateHit = "No records";
                            break;
                    }
                }
                else
                {
                    noStateHit = "No records";
                }

                 if (traceOn == true)
                    WriteTrace("ProtocolFoxTalk", "NoStateHit", string.Format("{0}-{1}", "Request from interface to check hit constant", noStateHit), "Information");

                return noStateHit;
            }
            set
            {
                noStateHit = value;
            }
        }

        /// <summary>
        /// Opens the tester window modally and blocks until it closes. It is refused with a message
        /// box while IsConnected is true, and exceptions are logged rather than rethrown.
        /// </summary>
        [ComVisible(true)]
        public void StartTester()
        {
            try
            {
                if (IsConnected == true)
                {
                    MessageBox.Show("You must stop the interface before loading the debug window", "FoxTalk Interface", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (traceOn == true)
                    WriteTrace("ProtocolFoxTalk", "StartTester", string.Format("{0}", "Request from interface to activate tester"), "Information");

                //main window 
                //CPI, FOXTALK
                _screenType = ScreenType.CPIFoxTalkTester;

                MainWindowView window = new MainWindowView(_tracelistener, traceOn, _settingsConfig, ConfigFileType.GlobalProfile, _disk, _deviceID, _screenType);
                window.ShowDialog();
            }
            catch (Exception e)
            {
                WriteTrace("ProtocolFoxTalk", "StartTester", string.Format("{0}-{1}", "Exception", e.ToString()), "Error");
            }
        }

        /// <summary>
        /// Stores the flag and traces the change when tracing is on.
        /// </summary>
        public bool StateDebugMode
        {
            get
            {
                return stateDebugMode;
            }
            set
            {
                stateDebugMode = value;

                if (traceOn == true)
                    WriteTrace("ProtocolFoxTalk", "StateDebugMode", string.Format("{0}-{1}", "Request from interface to set activate state debug mode", stateDebugMode.ToString()), "Information");
            }
        }

        /// <summary>
        /// Does nothing when no manager exists, for example before Connect or after a disconnect
        /// callback has cleared it.
        /// </summary>
        [ComVisible(true)]
        public void StatusCheck()
        {
            if (traceOn == true)
                WriteTrace("ProtocolFoxTalk", "StatusCheck", string.Format("{0}", "Request from interface to send status check"), "Information");

            if (_foxTalkMessageManager != null)
                _foxTalkMessageManager.DoStatusCheck();
        }

        /// <summary>
        /// Returns DoQuery's result. errorMessage is set to an empty string and never changed
        /// afterwards, so a failure shows only as false plus a logged exception. A null manager,
        /// null _stateRunning or null message text throws, and the catch turns that into false.
        /// </summary>
        [ComVisible(true)]
        public bool PutRequestOnQueue(MessageFoxTalk message, out string errorMessage)
        {
            bool success = false;
            errorMessage = "";

            try
            {
                if (traceOn == true)
                    WriteTrace("ProtocolFoxTalk", "PutRequestOnQueue", string.Format("{0}", "Request from interface to put query on queue"), "Information");

                if (traceOn == true)
                    WriteTrace("ProtocolFoxTalk", "PutRequestOnQueue", string.Format("{0} : {1}-{2}, {3}-{4}, {5}-{6} : {7}-{8}, {9}-{10}, {11}-{12}", "MessageReceivedFromSwitch", "ClientORI", message.ClientOri, "ClientMnemonic", message.ClientMnemonic, "CorrelationID", message.CorrelationID, "MessageType", message.MessageType, "MessageKey", message.MessageKey, "Message", message.Message), "Information");

                // Every query is sent as free form unless the AR rule below changes it.
                OFMLType oftmType = OFMLType.FREEFORM;

                #region Arkansas Logon/Logoff Specific
                // For state "AR" only the text before the first '.' is checked, trimmed and in any
                // case. For example, " logon.ABC" gives "LOGON" and is sent as ARLOGON; any other
                // first segment stays FREEFORM.
                if (_stateRunning.ToUpper() == "AR")
                {
                    // Split always returns at least one element, even for empty text.
                    string[] values = message.Message.Split('.');
                    if (values.Length >= 1)
                    {
                        if (values[0].Trim().ToUpper() == "LOGON")
                        {
                            oftmType = OFMLType.ARLOGON;

                            if (traceOn == true)
                                WriteTrace("ProtocolFoxTalk", "PutRequestOnQueue", string.Format("{0}", "Placing an Arkansas LOGON message on the queue"), "Information");
                        }
                        else if (values[0].Trim().ToUpper() == "LOGOFF")
                        {
                            oftmType = OFMLType.ARLOGOFF;

                            if (traceOn == true)
                                WriteTrace("ProtocolFoxTalk", "PutRequestOnQueue", string.Format("{0}", "Placing an Arkansas LOGOFF message on the queue"), "Information");
                        }
                    }
                }
                #endregion

                success = _foxTalkMessageManager.DoQuery(message.MessageType, message.MessageKey, message.CorrelationID, message.ClientOri, message.ClientMnemonic, message.Message, oftmType);
            }
            catch (Exception e)
            {
                WriteTrace("ProtocolFoxTalk", "PutRequestOnQueue", string.Format("{0}-{1}", "Exception", e.ToString()), "Error");
            }

            return success;
        }

        /// <summary>
        /// Returns the YearsQueryStored setting as an int, defaulting to 1. "5" gives 5, an empty
        /// setting gives 1, and non-numeric text such as "abc" throws before assignment, so the
        /// initial 1 is returned.
        /// </summary>
        [ComVisible(true)]
        public int ReturnYearsQueryStored()
        {
            int setting = 1;

            try
            {
                string tempSetting = _settingsConfig.GetSetting("FOXTALKCON", "YearsQueryStored", SettingClassType.Global);
                if (String.IsNullOrEmpty(tempSetting) == false)
                {
                    setting = Convert.ToInt32(tempSetting);
                }
                else
                {
                    //set to one year
                    setting = 1;
                }

                if (traceOn == true)
                    WriteTrace("ProtocolFoxTalk", "ReturnYearsQueryStored", string.Format("{0}-{1}", "Request from interface to return years query stored", setting.ToString()), "Information");
            }
            catch (Exception e)
            {
                WriteTrace("ProtocolFoxTalk", "ReturnYearsQueryStored", string.Format("{0}-{1}", "Exception", e.ToString()), "Error");
            }

            return setting;
        }

        /// <summary>
        /// Meant to be called once per timer tick of offsetInterval milliseconds; it returns true
        /// when the ticks counted add up to at least ReconnectInterval seconds (default 30, and 0
        /// also becomes 30). Example: offsetInterval 5000 gives 5 s, so with a 30 s interval the
        /// 6th call returns true (6*5 = 30) and resets the counter.
        /// </summary>
        [ComVisible(true)]
        public bool DelayOffset(int offsetInterval)
        {
            bool delayOffset = false;
            int offsetTime = 0;
            int delayTime = 0;

            if (traceOn == true)
                WriteTrace("ProtocolFoxTalk", "DelayOffset", string.Format("{0}-{1}", "Request from interface to pass offset interval", offsetInterval.ToString()), "Information");

            try
            {
                // Zero becomes 1000 ms. The division that follows truncates, so 2500 ms counts as
                // 2 s.
                if (offsetInterval == 0)
                    offsetInterval = 1000;

                offsetTime = offsetInterval / 1000;  //convert to seconds

                // A non-numeric ReconnectInterval throws before the counter is incremented, and
                // the catch leaves the result false.
                if (String.IsNullOrEmpty(_settingsConfig.GetSetting("FOXTALKCON", "ReconnectInterval", SettingClassType.Global)) == false)
                {
                    delayTime = Convert.ToInt32(_settingsConfig.GetSetting("FOXTALKCON", "ReconnectInterval", SettingClassType.Global));

                    if (delayTime == 0)
                        delayTime = 30;

                    _delayCounter++;

                    if (traceOn == true)
                        WriteTrace("ProtocolFoxTalk", "DelayOffset", string.Format("{0}-{1} : {2}-{3}", "DelayCounter", _delayCounter.ToString(), "DelayTime", delayTime), "Information");

                    if ((_delayCounter * offsetTime) >= delayTime)
                    {
                        delayOffset = true;
                        _delayCounter = 0;
                    }
                    else
                    {
                        delayOffset = false;
                    }
                }
                else
                {
                    delayTime = 30;

                    _delayCounter++;

                    if (traceOn == true)
                        WriteTrace("ProtocolFoxTalk", "DelayOffset", string.Format("{0}-{1} : {2}-{3}", "DelayCounter", _delayCounter.ToString(), "DelayTime", delayTime), "Information");

                    if ((_delayCounter * offsetTime) >= delayTime)
                    {
                        delayOffset = true;
                        _delayCounter = 0;
                    }
                    else
                    {
                        delayOffset = false;
                    }
                }            
            }
            catch (Exception e)
            {
                WriteTrace("ProtocolFoxTalk", "DelayOffset", string.Format("{0}-{1}", "Exception", e.ToString()), "Error");
            }

            return delayOffset;
        }

        /// <summary>
        /// Returns the stored NextCorrelationID text unchanged and saves the number plus one. For
        /// example, stored "41" returns "41" and saves "42". When the stored text is not numeric,
        /// Convert throws after correlationID already holds that raw text, so the raw text is
        /// returned and nothing is saved.
        /// </summary>
        [ComVisible(true)]
        public string ReturnCorrelationID()
        {
            string correlationID = string.Empty;

            try
            {
                correlationID = _settingsConfig.GetSetting("FOXTALKCON", "NextCorrelationID", SettingClassType.Global);
                int tempCorrelationNumber = Convert.ToInt32(correlationID);
                if ((tempCorrelationNumber + 1) > Int32.MaxValue)
                {
                    if ((tempCorrelationNumber + 1) > Int32.MaxValue)
                    {
                        correlationID = "1";

                        if (this.FoxTalkError != null)
                        {
                            FoxTalkErrorEventArgs ftea = new FoxTalkErrorEventArgs();
                            ftea.Source = "ProtocolFoxTalk.ReturnCorrelationID";
                            ftea.ErrorCode = 1050;
                            ftea.ErrorMessage = "Next Correlation Id is reset.  Call Quavevik!";

                            this.FoxTalkError(ftea);
                        }
                    }
                    else
                    {
                        if (this.FoxTalkError != null)
                        {
                            FoxTalkErrorEventArgs ftea = new FoxTalkErrorEventArgs();
                            ftea.Source = "ProtocolFoxTalk.ReturnCorrelationID";
                            ftea.ErrorCode = 1050;
                            ftea.ErrorMessage = "Next Correlation Id will need to be reset.  Call Quavevik!";

                            this.FoxTalkError(ftea);
                        }
                    }
                }

                if (traceOn == true)
                    WriteTrace("ProtocolFoxTalk", "ReturnCorrelationID", string.Format("{0}-{1}", "Request from interface to return next correlation ID", correlationID), "Information");

                int updateCorrelationID = tempCorrelationNumber + 1;
                _settingsConfig.SaveSetting("FOXTALKCON", "NextCorrelationID", Convert.ToString(updateCorrelationID), SettingClassType.Global);
            }
            catch (Exception e)
            {
                WriteTrace("ProtocolFoxTalk", "ReturnCorrelationID", string.Format("{0}-{1}", "Exception", e.ToString()), "Error");
            }

            return correlationID;
        }

        /// <summary>
        /// Returns an empty string and traces it when tracing is on.
        /// </summary>
        [ComVisible(true)]
        public string ReturnShutdownMessage()
        {
            string shutdownMessage = string.Empty;

            try
            {
                shutdownMessage = "";  //HANDLED IN STATEMESSENGER

                if (traceOn == true)
                    WriteTrace("ProtocolFoxTalk", "ReturnShutdownMessage", string.Format("{0}-{1}", "Request from interface to return shutdown message", shutdownMessage), "Information");
            }
            catch (Exception e)
            {
                WriteTrace("ProtocolFoxTalk", "ReturnShutdownMessage", string.Format("{0}-{1}", "Exception", e.ToString()), "Error");
            }

            return shutdownMessage;
        }

        /// <summary>
        /// On a connected callback it sets IsConnected and raises FoxTalkStateConnected. Otherwise
        /// it clears IsConnected, drops the manager through CleanUp and raises
        /// FoxTalkStateShutdown. From then on StatusCheck does nothing and Disconnect returns false
        /// until the next Connect.
        /// </summary>
        protected void OnSocketConnected(object sender, SocketConnectedEventArgs e)
        {
            if (traceOn == true)
                WriteTrace("ProtocolFoxTalk", "OnSocketConnected", string.Format("{0}-{1} : {2}-{3}", "RemoteAddress", e.RemoteAddress, "Connected", e.IsConnected.ToString()), "Information");

            if (e.IsConnected == true)
            {
                IsConnected = true;

                //generate event for connected
                if (this.FoxTalkStateConnected != null)
                    this.FoxTalkStateConnected();
            }
            else
            {
                IsConnected = false;

                CleanUp();

                //generate event for shutdown
                if (this.FoxTalkStateShutdown != null)
                    this.FoxTalkStateShutdown();
            }
        }

        /// <summary>
        /// Dispatches by FoxTalk message type in any case: "M" goes to ProcessMessageTypeM, "N"
        /// goes to ProcessMessageTypeN, and any other type is only traced.
        /// </summary>
        protected void OnReceiveMessageInfo(object sender, ReceiveMessageInfoEventArgs e)
        {
            string clientMessage = string.Empty;
            string foxTalkExchange = string.Empty;
            string foxTalkMessageType = string.Empty;

            clientMessage = e.ClientMessage;
            foxTalkExchange = e.FoxTalkExchangeID;
            foxTalkMessageType = e.FoxTalkMessageType;

            if (traceOn == true)
                WriteTrace("ProtocolFoxTalk", "OnReceiveMessageInfo", string.Format("{0}-{1} : {2}-{3} : {4}-{5}", "ExchangeID", foxTalkExchange, "MessageType", foxTalkMessageType, "ClientMessage", clientMessage), "Information");

            switch (foxTalkMessageType.ToUpper())
            {
                case "M":
                {
                    ProcessMessageTypeM(foxTalkExchange, clientMessage);
                    break;
                }

                case "N":
                {
                    ProcessMessageTypeN(foxTalkExchange, clientMessage);
                    break;
                }

            }
        }

        /// <summary>
        /// Sets process-level variables only, which are visible to this process and to children it
        /// starts later. Any exception makes it return false.
        /// </summary>
        private bool SetupEnvironmentVariables()
        {
            bool success = true;
            
            try
            {
                Environment.SetEnvironmentVariable(EnvVarExeRunningPath, _exeDirectory);
                Environment.SetEnvironmentVariable(EnvVarExeDataPath, _exeDataDirectory);
                Environment.SetEnvironmentVariable(EnvVarAgencyPath, _agencyDirectory);
            }
            catch
            {
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Copies the session values into fields; these are plain assignments, so it returns true.
        /// </summary>
        private bool SetupLocalVariables(string system, bool mpsInstalled, string ownerName, bool fireSys, bool statePolice, bool securityOn)
        {
            bool success = true;

            try
            {
                _system = system;
                _mpsInstalled = mpsInstalled;
                _ownerName = ownerName;
                _fireSys = fireSys;
                _statePolice = statePolice;
                _securityOn = securityOn;
            }
            catch
            {
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Opens FoxTalk.log, appending to an existing file and otherwise creating one. It then
        /// adds a listener on it to the process-wide Trace.Listeners, so any Trace output in the
        /// process also lands in this file. AutoFlush writes each entry through at once.
        /// </summary>
        private bool SetupLogFile()
        {
            bool success = true;

            try
            {
                // The path is plain concatenation, so _exeDirectory must end with a separator;
                // "C:\App\" gives "C:\App\FoxTalk.log".
                if (System.IO.File.Exists(_exeDirectory + "FoxTalk.log"))
                {
                    _fs = new FileStreamWithBackup(_exeDirectory + "FoxTalk.log", 320000L, 10, FileMode.Append);
                }
                else
                {
                    _fs = new FileStreamWithBackup(_exeDirectory + "FoxTalk.log", 320000L, 10, FileMode.Create);
                }
                _fs.CanSplitData = false;

                _tracelistener = new TextWriterTraceListenerWithTime(_fs);
                Trace.AutoFlush = true;
                Trace.Listeners.Add(_tracelistener);
            }
            catch (Exception e)
            {
                // If the failure happened before the listener was created, WriteTrace drops this
                // entry.
                WriteTrace("ProtocolFoxTalk", "SetupLogFile", string.Format("{0}-{1}", "Exception", e.ToString()), "Error");

                success = false;
            }

            return success;
        }

        /// <summary>
        /// Writes only when the listener exists, regardless of TraceOn. Callers check traceOn for
        /// information entries, but error entries are written whenever the log is open. Example
        /// output: "ClassName-ProtocolFoxTalk : MethodName-Connect : TraceMessage-..." tagged with
        /// the category.
        /// </summary>
        private void WriteTrace(string className, string methodName, string traceMessage, string category)
        {
            if (_tracelistener != null)
                Trace.WriteLine(string.Format("{0}-{1} : {2}-{3} : {4}-{5}", "ClassName", className, "MethodName", methodName, "TraceMessage", traceMessage), category);
        }

        #region IDisposible

        /// <summary>
        /// This removes the log listener and flushes and closes the log stream. It does not disconnect.
        /// </summary>
        public void Dispose()
        {
            // The listener is removed before the stream is closed, so no trace reaches a closed
            // stream. Both fields are nulled, so a second call does nothing.
            if (_tracelistener != null)
            {
                Trace.Listeners.Remove(_tracelistener);
                _tracelistener = null;
            }

            if (_fs != null)
            {
                _fs.Flush();
                _fs.Close();
                _fs = null;
            }
        }

        #endregion
    }
}
