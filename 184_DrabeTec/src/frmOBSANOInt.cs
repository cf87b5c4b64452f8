/*
 * Runs a tray-resident Windows Forms bridge between a TCP client that connects to a listening
 * "state plug" socket and a second local TCP server whose address comes from settings. Load reads
 * command-line switches and a settings record, then builds both sockets and registers with an
 * interface-status poller. Both sockets read the IP and port fields that the settings step fills,
 * so settings must be read first. Five System.Timers timers and four queues are shared state. The
 * queue and heartbeat timers start when listening is set up or a client connects, and stop
 * whenever listening is rebuilt. Received data goes to the V2 or V3 request preparer by CJIS
 * version; a payload containing SHUTDOWN closes the form, and any other close request hides it in
 * the tray.
 */
#region

using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Timers;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Business.Common.InterfaceStatus;

#endregion

namespace DrabeTec
{
    public partial class frmOBSANOInt : Form
    {
        object lockOBSANOUsrCtx = new Object();
        object lockGetUUIDSeq = new Object();
        object lockMessageIdentifierSeq = new Object();
        object lockQueryElapsedTimes = new Object();

        System.DateTime LastWSAccessStartTime = System.DateTime.Now;
        System.DateTime LastWSAccessEndTime = System.DateTime.Now;
        string LastCorrelationNumber = string.Empty;
        string LastQueryNum = string.Empty;
        private string returnWebServiceURLPath = string.Empty;
        private string returnWebServiceIPAddress = string.Empty;
        private int PollInterval = 2;
        private int returnWebServicePort;
        /// <summary>
        /// Second socket server, built by CreateWebServiceConnection from the LocalWSIP and
        /// LocalWSPort settings; stopWebService_Connection disposes it and sets it back to null.
        /// </summary>
        private ZalveroSocket.TCP_ZALVERO_Connection m_WebService_Connection;
        /// <summary>
        /// Listener the state-plug client connects to; SetUpWinsockToListen creates it, and
        /// CloseWinsock detaches its handlers, disposes it and nulls it, so it is null from a close
        /// until the next set-up.
        /// </summary>
        private ZalveroSocket.TCP_StatePlugListener m_StatePlug_Connection;
        /// <summary>
        /// Kept from the constructor and parsed once in Load, before any setting is read.
        /// </summary>
        private string[] comandArgs;
        string AgencyCode;
        string AgencyORI;
        string WebServiceAddress;
        /// <summary>
        /// IPAddress and IPPort are the listen address for the state-plug socket; both come from
        /// the settings record, and IPPort is 0 when RemotePort is not an integer.
        /// </summary>
        string IPAddress;
        int IPPort;
        bool bLogAll;
        bool bLogXML;
        bool bLogWinsock;
        bool bLogTime;
        bool bValidateXML;
        bool bLogNCICTime;
        bool bLogNATime;
        bool bLogWantedTime;
        bool bLogDMVTime;
        bool bLogCPUUsageTime;
        bool bLogRequestXML;
        bool bLogStateXML;
        /// <summary>
        /// When true, the state-plug error handler does not restart the heartbeat timer.
        /// </summary>
        bool bShuttingDown;
        bool bCJISAvailable;
        private QuaveVik.Zalvero.Business.Common.InterfaceStatus.InterfacePoller _interfacePoller;
        private QuaveVik.Zalvero.Common.QuasaLin _quasaLin;
        /// <summary>
        /// The wildcard pattern "Zalvero*.flg" matches all three flag file names above; Load passes
        /// it to checkForZalveroDown.
        /// </summary>
        private const String _zalveroDownFile = "ZalveroDown.flg";
        private const String _zalveroUpdateFile = "ZalveroUpdat.flg";
        private const String _zalveroShutFile = "ZalveroShut.flg";
        private const String _zalveroFlagFile = "Zalvero*.flg";


        /// <summary>
        /// ASCII ETX (3) and STX (2); both sockets use these same characters as their message end
        /// and start delimiters. The heartbeat string is a single NUL character.
        /// </summary>
        private String mZalveroTrailer = Convert.ToChar(3).ToString();
        private String mZalveroStart = Convert.ToChar(2).ToString();
        private String mImcheartBeat = Convert.ToChar(0).ToString();

        /// <summary>
        /// Set true only when a client connection is accepted; CloseWinsock and
        /// SetUpWinsockToListen set it back to false.
        /// </summary>
        private bool bZALVEROStateIntConnected = false;
        bool bMultiLineDisplay = true;

        Queue QueryQueue;
        Queue RequestQueue;
        Queue ResponseQueue;
        Queue ResultsQueue;

        private System.Timers.Timer ResponseTimer;
        private System.Timers.Timer WebSendTimer;
        private System.Timers.Timer ReplyTimer;
        private System.Timers.Timer HeartBeatTimer;
        private System.Timers.Timer ElapsedTimeTimer;

        /// <summary>
        /// All three queue timers (Response, Reply and WebSend) use 500 ms; the heartbeat uses 30
        /// 000 ms, and both SetUpWinsockToListen and the connection handler set this interval again
        /// before starting it.
        /// </summary>
        private int queueTimerInterval = 500;
        private int heartBeatInterval = 30000;

        private int responseTimerQueCalls = 0;

        DrabeTec.OBSANOService1.OBSANOService OBSANOServiceV2;
        DrabeTec.CJISService.CJISService CJISServiceV3;

        /// <summary>
        /// Chooses which request preparer handles received data: "2" or "3", with "1" ignored. A
        /// record with an empty version becomes "2"; if the settings record is never read, this
        /// stays empty and received data matches no case.
        /// </summary>
        private string CJISVersion = string.Empty;

        int StatsQueries;
        int StatsResults;
        int StatsErrors;
        Int64 RequestsPending;
        /// <summary>
        /// Each category's minimum starts at 999, while its maximum and current values start at 0.
        /// </summary>
        int NAMinTime = 999;
        int NAMaxTime;
        int NACurrentTime;
        int NCICMinTime = 999;
        int NCICMaxTime;
        int NCICCurrentTime;
        int WantedMinTime = 999;
        int WantedMaxTime;
        int WantedCurrentTime;
        int DMVMinTime = 999;
        int DMVMaxTime;
        int DMVCurrentTime;

        clsZALVERO_PerformanceCounter PerfMon;
        ValXML oValXML;

        /// <summary>
        /// Maps a string key to a start time; lockQueryElapsedTimes is the lock object declared for
        /// it.
        /// </summary>
        Dictionary<string, System.DateTime> QueryElapsedTimes = new Dictionary<string, System.DateTime>();

        private bool _isDisposed;

        internal System.Windows.Forms.TextBox TextBox1;
        internal System.Windows.Forms.TextBox txtIPAddress;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.TextBox txtIPPort;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label lblRequestQueue;
        internal System.Windows.Forms.Label lblRequest;
        internal System.Windows.Forms.Label lblQueryQueue;
        internal System.Windows.Forms.Label lblQuery;
        internal System.Windows.Forms.Label lblResultsQueue;
        internal System.Windows.Forms.Panel Panel1;
        internal System.Windows.Forms.Label lblStatsErrors;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.Label lblStatsResults;
        internal System.Windows.Forms.Label lblStatsQueries;
        internal System.Windows.Forms.Label Label8;
        internal System.Windows.Forms.Label lblRequestsPending;
        internal System.Windows.Forms.Label Label10;
        internal System.Windows.Forms.Label lblResults;
        internal System.Windows.Forms.Label lblResponseQueue;
        internal System.Windows.Forms.Label lblResponse;
        internal System.Windows.Forms.Label lblWarning;
        internal System.Windows.Forms.Label lblStateIntStatus;
        internal System.Windows.Forms.Label lbStateInt;
        internal System.Windows.Forms.MenuStrip MainMenu1;
        internal System.Windows.Forms.ToolStripMenuItem mnuFile;
        internal System.Windows.Forms.ToolStripMenuItem mnuOptions;
        internal System.Windows.Forms.ToolStripMenuItem mnuTroubleshoot;
        internal System.Windows.Forms.ToolStripMenuItem mnuFileDisconnect;
        internal System.Windows.Forms.ToolStripMenuItem mnuFileCloseConnections;
        internal System.Windows.Forms.ToolStripMenuItem mnuOptionsValXML;
        internal System.Windows.Forms.ToolStripMenuItem mnuTShootRefreshQueues;
        internal System.Windows.Forms.ToolStripMenuItem mnuTShootRestartQueues;
        internal System.Windows.Forms.ToolStripMenuItem mnuHelp;
        internal System.Windows.Forms.ToolStripMenuItem mnuHelpAbout;
        internal System.Windows.Forms.ToolStripMenuItem mnuTShootMultiLineDisplay;
        internal System.Windows.Forms.Label lblNAMinTime;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.Label lblNAMaxTime;
        internal System.Windows.Forms.Label Label12;
        internal System.Windows.Forms.Label lblNACurrentTime;
        internal System.Windows.Forms.Label Label14;
        internal System.Windows.Forms.Label lblCPUThreadIdle;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.Label lblCPUThreadTotal;
        internal System.Windows.Forms.Label Label11;
        internal System.Windows.Forms.Label lblCPUUsage;
        internal System.Windows.Forms.Label Label15;
        internal System.Windows.Forms.Label lblNCICMin;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.Label lblNCICMax;
        internal System.Windows.Forms.Label Label16;
        internal System.Windows.Forms.Label lblNCICCurrent;
        internal System.Windows.Forms.Label Label18;
        internal System.Windows.Forms.Label lblWantedMin;
        internal System.Windows.Forms.Label Label20;
        internal System.Windows.Forms.Label lblWantedMax;
        internal System.Windows.Forms.Label Label22;
        internal System.Windows.Forms.Label lblWantedCurrent;
        internal System.Windows.Forms.Label Label24;
        internal System.Windows.Forms.Label lblDMVMin;
        internal System.Windows.Forms.Label Label26;
        internal System.Windows.Forms.Label lblDMVMax;
        internal System.Windows.Forms.Label Label28;
        internal System.Windows.Forms.Label lblDMVCurrent;
        internal System.Windows.Forms.Label Label30;
        internal System.Windows.Forms.ToolStripMenuItem mnuTShootTrace;
        internal System.Windows.Forms.ToolStripMenuItem mnuTShootTraceXML;
        internal System.Windows.Forms.ToolStripMenuItem mnuTShootTraceWinsockConnection;
        internal System.Windows.Forms.ToolStripMenuItem mnuTShootTraceAll;
        internal System.Windows.Forms.ToolStripMenuItem mnuTShootTraceTime;
        internal System.Windows.Forms.ToolStripMenuItem mnuTShootTimes;
        internal System.Windows.Forms.ToolStripMenuItem mnuTShootTimesResetAll;
        internal System.Windows.Forms.ToolStripMenuItem mnuTShootTimesResetNA;
        internal System.Windows.Forms.ToolStripMenuItem mnuTShootTimesResetNCIC;
        internal System.Windows.Forms.ToolStripMenuItem mnuTShootTimesResetWanted;
        internal System.Windows.Forms.ToolStripMenuItem mnuTShootTimesResetDMV;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.ToolStripMenuItem mnuView;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewQueueCounts;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewNAResponseTimes;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewNCICResponseTimes;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewWantedResponseTimes;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewDMVResponseTimes;
        internal System.Windows.Forms.ToolStripMenuItem mnuViewCPUUsage;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.TextBox txtPollInterval;
        internal System.Windows.Forms.Label Label13;
        internal System.Windows.Forms.Label Label17;
        internal System.Windows.Forms.Label Label19;
        internal System.Windows.Forms.Label Label21;
        internal System.Windows.Forms.ToolStripMenuItem mnuTShootTraceTimesAllTimes;
        internal System.Windows.Forms.ToolStripMenuItem mnuTshootTraceTimesNCICTimes;
        internal System.Windows.Forms.ToolStripMenuItem mnuTShootTraceTimesNothingAvailableTimes;
        internal System.Windows.Forms.ToolStripMenuItem mnuTShootTraceTimesWantedTimes;
        internal System.Windows.Forms.ToolStripMenuItem mnuTShootTraceTimesDMVTimes;
        internal System.Windows.Forms.ToolStripMenuItem mnuTShootTraceTimesCPUUtilization;
        private System.Windows.Forms.Button btnResponse;
        private System.Windows.Forms.NotifyIcon sysTrayIcon;
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button btnRestartAllQueues;
        private System.Windows.Forms.Button btnResetZALVEROConnectStatus;
        private System.Windows.Forms.Button btnShowTimerQueueStatus;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripMenuItem mnuTShootSaveXML;
        private System.Windows.Forms.ToolStripMenuItem mnuTShootSaveXMLIMC;
        private System.Windows.Forms.ToolStripMenuItem mnuTShootSaveXMLState;

        /// <summary>
        /// Builds only the queues and timers; sockets, settings and the poller are left for Load.
        /// Each timer gets its Elapsed handler and is left stopped, so nothing fires until a socket
        /// set-up or a connection starts it.
        /// </summary>
        public frmOBSANOInt(string[] args)
        {
            InitializeComponent();
            mnuFileDisconnect.Text = String.Format("&Disconnect from {0} State Interface", "ZALVERO");
            comandArgs = args;

            QueryQueue = new Queue();
            RequestQueue = new Queue();
            ResponseQueue = new Queue();
            ResultsQueue = new Queue();

            // System.Timers.Timer raises Elapsed on thread-pool threads here, because no
            // SynchronizingObject is set, so these handlers do not run on the UI thread.
            ResponseTimer = new System.Timers.Timer(queueTimerInterval);
            ResponseTimer.Elapsed += new ElapsedEventHandler(OnResponseTimerEvent);
            ResponseTimer.Stop();

            ReplyTimer = new System.Timers.Timer(queueTimerInterval);
            ReplyTimer.Elapsed += new ElapsedEventHandler(OnReplyTimerEvent);
            ReplyTimer.Stop();

            WebSendTimer = new System.Timers.Timer(queueTimerInterval);
            WebSendTimer.Elapsed += new ElapsedEventHandler(OnWebSendTimerEvent);
            WebSendTimer.Stop();

            HeartBeatTimer = new System.Timers.Timer(heartBeatInterval);
            HeartBeatTimer.Elapsed += new ElapsedEventHandler(OnHeartBeatTimerEvent);
            HeartBeatTimer.Stop();

            // 1 200 000 ms is 20 minutes between ElapsedTimeTimer ticks.
            double elapsedTimeInterval = 1200000;
            ElapsedTimeTimer = new System.Timers.Timer(elapsedTimeInterval);
            ElapsedTimeTimer.Elapsed += new ElapsedEventHandler(ElapsedTimeTimer_Elapsed);
            ElapsedTimeTimer.Stop();
        }

        /// <summary>
        /// Load works in a fixed order. It parses the arguments, creates QuasaLin and checks the
        /// flag files, then reads the settings record into the address, port and version fields.
        /// Only after that does it build the two sockets, which read those fields, and finally it
        /// registers with the poller and hides the form in the tray.
        /// </summary>
        private void frmOBSANOInt_Load(object sender, EventArgs e)
        {
            string LocDate = string.Empty;
            string LocTime = string.Empty;
            string LocAgency = string.Empty;
            string sMPSPath = string.Empty;
            // Mono raises Load again when ShowInTaskbar below recreates the window; the form is set up once.
            if (_quasaLin != null) { return; }
            // With the exit flag false, FormClosing cancels any close and hides the form to the
            // tray instead.
            _performExit = false;

            foreach (string comArgs in comandArgs)
            {
                // Matching uses Contains, so "/logW", "/logXML" and "/logT" each also contain
                // "/log". For example, "/logXML" sets both bLogAll and bLogXML.
                if (comArgs.Contains("/log")) { bLogAll = true; }
                if (comArgs.Contains("/logW")) { bLogWinsock = true; }
                if (comArgs.Contains("/logXML")) { bLogXML = true; }
                if (comArgs.Contains("/logT")) { bLogTime = true; }

                if (comArgs.Contains("/Agency"))
                {
                    string[] Words = comArgs.Split(':');

                    // Only the piece after the first colon is kept: "/Agency:ABC" gives "ABC".
                    // With no colon the agency stays empty, and the settings lookup then uses an
                    // empty agency code.
                    if (Words.Length > 1)
                    {
                        LocAgency = Words[1];
                    }
                }
                if (comArgs.Contains("/MPSPath"))
                {
                    string[] Words = comArgs.Split(':');

                    if (Words.Length > 0)
                    {
                        // The pieces after the switch are joined again with colons so a drive
                        // colon survives. For example, /MPSPath:"C:\MPS" splits into /MPSPath, "C
                        // and \MPS". These rebuild to "C:\MPS":, and the trims then give C:\MPS. A
                        // bare /MPSPath leaves the path empty.
                        for (int i = 1; i < Words.Length; i++)
                        {
                            sMPSPath = sMPSPath + Words[i] + ":";
                        }
                        sMPSPath = sMPSPath.TrimEnd(':').TrimStart('"').TrimEnd('"');
                    }
                }
            }

            mnuFileDisconnect.Text = "&Disconnect from ZALVERO State Interface";

            try
            {
                _quasaLin = new QuasaLin(sMPSPath);
                // Passes the trimmed Disk(15) value and the flag wildcard. A throw here, or in the
                // QuasaLin constructor, is only logged, and Load carries on.
                checkForZalveroDown((_quasaLin.Disk(15)).Trim(), _zalveroFlagFile);
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.frmOBSANOInt_Load",
                              String.Format("Error Creating QuasaLin for mpsPath:{0} \r\n {1} \r\n", sMPSPath, ex.Message));
            }

            // The record key is the agency from the command line plus these three fixed values;
            // GetEqual looks up this exact key.
            string userID = "#AGENCY", ifSys = "ALL", settingID = "MASQCON";
            QuaveVik.Zalvero.Common.Objects.Settings SettingsData = null;
            QuaveVik.Zalvero.Common.DataAccess.SettingsDALC SettingsDataDALC = null;

            try
            {
                SettingsData = new QuaveVik.Zalvero.Common.Objects.Settings();
                // If _quasaLin is null because its creation failed, this call throws. The catch
                // below logs it, and the address, port and version fields keep their defaults.
                SettingsDataDALC = new QuaveVik.Zalvero.Common.DataAccess.SettingsDALC(_quasaLin.DataFilePath("SETTINGS"), string.Empty, true, QuaveVik.Zalvero.Common.Enumerations.BtrFileMode.AccessNormal);
                if (SettingsDataDALC != null)
                {
                    SettingsData.tClearRec();
                    SettingsData.AgencyCode = LocAgency;
                    SettingsData.UserID = userID;
                    SettingsData.System = ifSys;
                    SettingsData.SettingID = settingID;


                    // Any status other than NoError skips the whole block, so IPAddress, the ports
                    // and CJISVersion are left unset.
                    if (SettingsDataDALC.GetEqual(ref SettingsData) == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.NoError)
                    {
                        QuaveVik.Zalvero.Common.Objects.SettingsMaQryString CurrSettingsData = new QuaveVik.Zalvero.Common.Objects.SettingsMaQryString();
                        CurrSettingsData.AutoTrimFields = true;
                        // The raw variable part of the record becomes the buffer of the
                        // query-string view, which exposes the fields read below.
                        CurrSettingsData.tRecBuffer = SettingsData.VarPortion;

                        // Two '^'-separated pieces: "X^Y" gives X as the service address and Y as
                        // the local path. With no '^', the path stays empty, and the local path
                        // setting is still compared and overwritten with that empty value.
                        string[] StringArray = CurrSettingsData.VarPortion.Split(new[] { '^' });
                        string returnWebServiceURL = StringArray[0];
                        if (StringArray.Length > 1)
                        {
                            returnWebServiceURLPath = StringArray[1];
                        }
                        CJISVersion = CurrSettingsData.Version;
                        if (string.IsNullOrEmpty(CJISVersion)) { CJISVersion = "2"; }

                        bool LocSettingsChanged = false;

                        // Application settings are updated only when a value differs after
                        // trimming, and LocSettingsChanged records whether a Save is needed.
                        if (returnWebServiceURLPath.Trim() != DrabeTec.Properties.Settings.Default.DrabeTec_LocalOBSANOWebService_OBSANOService.Trim())
                        {
                            DrabeTec.Properties.Settings.Default.DrabeTec_LocalOBSANOWebService_OBSANOService = returnWebServiceURLPath.Trim();
                            LocSettingsChanged = true;
                        }

                        // Only the address setting for the active version is synced: "2" writes
                        // the OBSANOService1 setting and "3" writes the CJISService setting. "1"
                        // and unknown versions change nothing.
                        switch (CJISVersion)
                        {
                            case "2":
                                if (returnWebServiceURL.Trim() != DrabeTec.Properties.Settings.Default.DrabeTec_OBSANOService1_OBSANOService.Trim())
                                {
                                    DrabeTec.Properties.Settings.Default.DrabeTec_OBSANOService1_OBSANOService = returnWebServiceURL.Trim();
                                    LocSettingsChanged = true;
                                }
                                break;
                            case "3":
                                if (returnWebServiceURL.Trim() != DrabeTec.Properties.Settings.Default.DrabeTec_CJISService_CJISService.Trim())
                                {
                                    DrabeTec.Properties.Settings.Default.DrabeTec_CJISService_CJISService = returnWebServiceURL.Trim();
                                    LocSettingsChanged = true;
                                }
                                break;
                            case "1":
                                break;
                            default:
                                break;
                        }

                        // Saved at most once, after all comparisons, and only if something
                        // changed.
                        if (LocSettingsChanged)
                        {
                            DrabeTec.Properties.Settings.Default.Save();
                        }

                        IPAddress = CurrSettingsData.RemoteIp;
                        if (!(int.TryParse(CurrSettingsData.RemotePort, out IPPort)))
                        {
                            IPPort = 0;
                        }
                        returnWebServiceIPAddress = CurrSettingsData.LocalWSIP;
                        // A LocalWSPort that is not an integer gives 0. CreateWebServiceConnection
                        // then uses the parameterless constructor and sets no delimiters.
                        if (!(int.TryParse(CurrSettingsData.LocalWSPort, out returnWebServicePort)))
                        {
                            returnWebServicePort = 0;
                        }

                        if (CurrSettingsData != null)
                        {
                            CurrSettingsData.Dispose();
                            CurrSettingsData = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.frmOBSANOInt_Load",
                    String.Format("Error Reading OBSANO Interface Settings - {0} \r\n", ex.Message));
            }
            finally
            {
                // Runs whether the read succeeded or failed: the file is closed only if open, then
                // both objects are disposed and cleared.
                if (SettingsDataDALC != null)
                {
                    if ((SettingsDataDALC.FileIsOpen)) { SettingsDataDALC.CloseFile(); }
                    SettingsDataDALC.Dispose();
                    SettingsDataDALC = null;
                }
                if (SettingsData != null)
                {
                    SettingsData.Dispose();
                    SettingsData = null;
                }
            }
            PerfMon = new clsZALVERO_PerformanceCounter();

            // Both sockets are built only after the settings block, because they read IPAddress,
            // IPPort and the local web-service address and port that it fills.
            SetUpWinsockToListen("From Load");
            CreateWebServiceConnection();

            // Registers as a state-plug interface, reports the assembly file version, marks the
            // status Active and starts the poller's own timer.
            _interfacePoller = new InterfacePoller(_quasaLin);
            _interfacePoller.InterfaceType = enInterfaceType.enitStatePlug;
            using (var assemblyInfo = new AssemblyInfo(System.Reflection.Assembly.GetExecutingAssembly()))
            {
                _interfacePoller.InterfaceVersion = assemblyInfo.FileVersion;
            }
            _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enISActive);
            _interfacePoller.StartTimer();
            this.ShowInTaskbar = false;
            sendToSysTray();
        }
        private void CreateWebServiceConnection()
        {
            // A positive port gives a server bound to the settings address and port, framed with
            // STX/ETX. Port 0 falls back to the parameterless constructor with no delimiters set.
            if (returnWebServicePort > 0)
            {
                m_WebService_Connection = (new ZalveroSocket.TCP_ZALVERO_Connection(returnWebServiceIPAddress, returnWebServicePort));
                m_WebService_Connection.MsgEndDelim = Convert.ToChar(3).ToString();
                m_WebService_Connection.MsgStartDelim = Convert.ToChar(2).ToString();
            }
            else
            {
                m_WebService_Connection = (new ZalveroSocket.TCP_ZALVERO_Connection());
            }

            // All five handlers are attached before StartZALVEROServer, so events raised once the
            // server runs reach them.
            m_WebService_Connection.ZALVEROSocketClosed += new ZalveroSocket.ZALVEROSocketClosedEventHandler(this.onWebService_ZALVEROSocketClosed);
            m_WebService_Connection.ZALVEROSocketConnectionRequested += new ZalveroSocket.ZALVEROSocketConnectionRequestedEventHandler(this.onWebService_ZALVEROSocketConnectionRequested);
            m_WebService_Connection.ZALVEROSocketDataReceived += new ZalveroSocket.ZALVEROSocketDataReceivedEventHandler(this.onWebService_ZALVEROSocketDataReceived);
            m_WebService_Connection.ZALVEROSocketError += new ZalveroSocket.ZALVEROSocketErrorEventHandler(this.onWebService_ZALVEROSocketError);
            m_WebService_Connection.ZALVEROSocketSendCompleted += new ZalveroSocket.ZALVEROSocketSendCompletedEventHandler(this.onWebService_ZALVEROSocketSendCompleted);

            m_WebService_Connection.StartZALVEROServer();
        }

        /// <summary>
        /// Cancels the close and hides the form to the tray unless _performExit is true; here only
        /// a received SHUTDOWN sets it.
        /// </summary>
        private void frmOBSANOInt_FormClosing(Object sender, FormClosingEventArgs e)
        {

            if (_interfacePoller != null)
            {
                // The poller is set to Shutdown on every close request, including one that is then
                // cancelled and only hides the form.
                _interfacePoller.SetInterfaceStatusOutsideTimer(enInterfaceStatus.enISShutdown);
            }
            
            if (!_performExit)
            {
                e.Cancel = true;
                sendToSysTray();
            }
            else
            {
                this.closeForm();
            }

        }

        bool _performExit;
        FormWindowState _lastState;

        /// <summary>
        /// Double-clicking the tray icon brings the form back out of the tray.
        /// </summary>
        private void sysTrayIcon_DoubleClick(object sender, EventArgs e)
        {
            removeFromSysTray();
        }
        /// <summary>
        /// Detaches the handlers, stops the server only if it is Connected, and always disposes and
        /// clears the field in finally. A server that is only listening is disposed without a
        /// stopServer call.
        /// </summary>
        private void stopWebService_Connection(enmSessionShutdownReason enmShutDownReason)
        {
            try
            {
                if (m_WebService_Connection != null)
                {
                    // Handlers are removed before stopping, so any event raised while the server
                    // shuts down does not reach this form.
                    m_WebService_Connection.ZALVEROSocketClosed -= new ZalveroSocket.ZALVEROSocketClosedEventHandler(this.onWebService_ZALVEROSocketClosed);
                    m_WebService_Connection.ZALVEROSocketConnectionRequested -= new ZalveroSocket.ZALVEROSocketConnectionRequestedEventHandler(this.onWebService_ZALVEROSocketConnectionRequested);
                    m_WebService_Connection.ZALVEROSocketDataReceived -= new ZalveroSocket.ZALVEROSocketDataReceivedEventHandler(this.onWebService_ZALVEROSocketDataReceived);
                    m_WebService_Connection.ZALVEROSocketError -= new ZalveroSocket.ZALVEROSocketErrorEventHandler(this.onWebService_ZALVEROSocketError);
                    m_WebService_Connection.ZALVEROSocketSendCompleted -= new ZalveroSocket.ZALVEROSocketSendCompletedEventHandler(this.onWebService_ZALVEROSocketSendCompleted);

                    if (m_WebService_Connection.SocketState == ZalveroSocket.ZALVEROSocketState.Connected)
                    {
                        m_WebService_Connection.stopServer(enmSessionShutdownReason.UserRequest);
                    }
                }
            }
            catch (System.Exception ex)
            {
                string LocMsg = string.Format("Winsock Error - {0}", ex.Message);
                AddToErrorLog("frmOBSANOInt.stopWebService_Connection", LocMsg);
                AddToWSockLog("frmOBSANOInt.stopWebService_Connection", LocMsg);
            }
            finally
            {
                if (m_WebService_Connection != null)
                {
                    m_WebService_Connection.Dispose();
                    m_WebService_Connection = null;
                }
            }
        }

        /// <summary>
        /// Stop followed by Start restarts the countdown, so the next heartbeat comes a full 30 s
        /// after this call rather than at the old schedule.
        /// </summary>
        private void ResetHBTimer()
        {
            try
            {
                HeartBeatTimer.Stop();
                HeartBeatTimer.Start();
            }
            catch (Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.ResetHBTimer",
                    "Error - " + ex.Message);
            }
        }
        /// <summary>
        /// Tears down the state-plug listener in any state: it detaches the handlers, stops the
        /// server if connected or listening, clears the connected flag and updates the label. It
        /// always disposes and nulls the listener in finally, even when an earlier step throws. It
        /// does not start a new listener.
        /// </summary>
        private void CloseWinsock()
        {
            try
            {
                if (m_StatePlug_Connection != null)
                {
                    // Detaching first means any Closed or Error event raised by stopServer does
                    // not call back into CloseWinsock while it is still running.
                    m_StatePlug_Connection.ZALVEROSocketDataReceived -= new ZalveroSocket.ZALVEROSocketDataReceivedEventHandler(this.onStatePlug_Connection_ZALVEROSocketDataReceived);
                    m_StatePlug_Connection.ZALVEROSocketClosed -= new ZalveroSocket.ZALVEROSocketClosedEventHandler(this.onStatePlug_Connection_ZALVEROSocketClosed);
                    m_StatePlug_Connection.ZALVEROSocketConnectionRequested -= new ZalveroSocket.ZALVEROSocketConnectionRequestedEventHandler(this.onStatePlug_Connection_ZALVEROSocketConnectionRequested);
                    m_StatePlug_Connection.ZALVEROSocketError -= new ZalveroSocket.ZALVEROSocketErrorEventHandler(this.onStatePlug_Connection_ZALVEROSocketError);
                    m_StatePlug_Connection.ZALVEROSocketSendCompleted -= new ZalveroSocket.ZALVEROSocketSendCompletedEventHandler(this.onStatePlug_Connection_ZALVEROSocketSendCompleted);

                    // stopServer is called only in the Connected or Listening states; in any other
                    // state the listener is just disposed.
                    if (m_StatePlug_Connection.SocketState == ZalveroSocket.ZALVEROSocketState.Connected ||
                        m_StatePlug_Connection.SocketState == ZalveroSocket.ZALVEROSocketState.Listening)
                    {
                        m_StatePlug_Connection.stopServer(enmSessionShutdownReason.Other);
                    }
                }
                bZALVEROStateIntConnected = false;
                UpdateZALVEROConnectionLabel("Closed");
            }
            catch (System.Exception ex)
            {
                string LocMsg = string.Format("Winsock Error - {0}", ex.Message);
                AddToErrorLog("frmOBSANOInt.CloseWinsock", LocMsg);
                AddToWSockLog("frmOBSANOInt.CloseWinsock", LocMsg);
            }
            finally
            {
                if (m_StatePlug_Connection != null)
                {
                    m_StatePlug_Connection.Dispose();
                    m_StatePlug_Connection = null;
                }
            }
        }

        /// <summary>
        /// Rebuilds the state-plug listener from IPAddress and IPPort. An empty IPAddress selects
        /// the parameterless constructor with no delimiters. The caller's text goes into the
        /// winsock log line.
        /// </summary>
        private void SetUpWinsockToListen(string LocListenStarted)
        {
            try
            {
                // All queue and heartbeat timers are stopped and the connected flag cleared first,
                // so no timer work runs while the listener is being replaced.
                ResponseTimer.Stop();
                WebSendTimer.Stop();
                ReplyTimer.Stop();
                HeartBeatTimer.Stop();
                bZALVEROStateIntConnected = false;

                if (IPAddress != "")
                {
                    m_StatePlug_Connection = (new ZalveroSocket.TCP_StatePlugListener(IPAddress, IPPort));
                    m_StatePlug_Connection.MsgEndDelim = Convert.ToChar(3).ToString();
                    m_StatePlug_Connection.MsgStartDelim = Convert.ToChar(2).ToString();
                }
                else
                {
                    m_StatePlug_Connection = (new ZalveroSocket.TCP_StatePlugListener());
                }

                // The handlers are attached before StartZALVEROServer, as with the second server.
                m_StatePlug_Connection.ZALVEROSocketDataReceived += new ZalveroSocket.ZALVEROSocketDataReceivedEventHandler(this.onStatePlug_Connection_ZALVEROSocketDataReceived);
                m_StatePlug_Connection.ZALVEROSocketClosed += new ZalveroSocket.ZALVEROSocketClosedEventHandler(this.onStatePlug_Connection_ZALVEROSocketClosed);
                m_StatePlug_Connection.ZALVEROSocketConnectionRequested += new ZalveroSocket.ZALVEROSocketConnectionRequestedEventHandler(this.onStatePlug_Connection_ZALVEROSocketConnectionRequested);
                m_StatePlug_Connection.ZALVEROSocketError += new ZalveroSocket.ZALVEROSocketErrorEventHandler(this.onStatePlug_Connection_ZALVEROSocketError);
                m_StatePlug_Connection.ZALVEROSocketSendCompleted += new ZalveroSocket.ZALVEROSocketSendCompletedEventHandler(this.onStatePlug_Connection_ZALVEROSocketSendCompleted);
                
                m_StatePlug_Connection.StartZALVEROServer();
                txtIPAddress.Text = IPAddress;
                txtIPPort.Text = IPPort.ToString();
                AddToWSockLog("Winsock Connection", string.Format("{0} listening on IP {1} Port {2} at {3}", LocListenStarted, IPAddress, IPPort, System.DateTime.Now.ToString("HH:mm:ss")));

                UpdateZALVEROConnectionLabel("Listening");
            }
            catch (System.Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.SetUpWinsockToListen",
                    "Winsock Error - " + ex.Message);
                UpdateZALVEROConnectionLabel("Listening Error");
            }
            finally
            {
                // The finally restarts the Reply and heartbeat timers even when building the
                // listener failed. Response and WebSend stay stopped until a client connects.
                ReplyTimer.Start();
                HeartBeatTimer.Interval = heartBeatInterval;
                HeartBeatTimer.Start();
            }
        }
        private void onStatePlug_Connection_ZALVEROSocketSendCompleted(object sender, ZalveroSocket.ZALVEROSocketSendCompletedEventArgs e)
        {
            UpdateZALVEROConnectionLabel("Send Complete");
        }
        /// <summary>
        /// The listener is closed first, so the connected flag is already false when the error is
        /// logged. The heartbeat is then restarted unless the application is shutting down.
        /// </summary>
        private void onStatePlug_Connection_ZALVEROSocketError(object sender, ZalveroSocket.ZALVEROSocketErrorEventArgs e)
        {
            try
            {
                CloseWinsock();

                // If building this message throws, the catch below still logs the original error
                // text together with the new exception's message.
                string LocMsg = string.Format("Error Desc - {0}\r\n\r\nInner Exception - {1}\r\n",
                    e.ZALVEROClientExceptionMessage,
                    e.ZALVEROClientInnerException.ToString());

                AddToErrorLog("frmOBSANOInt.onStatePlug_Connection_ZALVEROSocketError", LocMsg);
                if (!bShuttingDown)
                {
                    HeartBeatTimer.Start();
                }
            }
            catch (System.Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.onStatePlug_Connection_ZALVEROSocketError",
                    string.Format("Main Error Desc - {0} - Secondary error - {1}",
                    e.ZALVEROClientExceptionMessage, ex.Message));
            }
        }
        /// <summary>
        /// Runs when a client is accepted. It enables the Disconnect menu through ExecuteSecure,
        /// logs or shows the peer address and port, marks the link connected, and starts all four
        /// timers: Response, WebSend, Reply and heartbeat.
        /// </summary>
        private void onStatePlug_Connection_ZALVEROSocketConnectionRequested(object sender, ZalveroSocket.ZALVEROSocketConnectionRequestedEventArgs e)
        {
            try
            {
                UpdateZALVEROConnectionLabel("Accepted Connection");
                ExecuteSecure(() => { mnuFileDisconnect.Enabled = true; });

                string LocMsg = string.Format("Connection to ZALVERO established From IP {0}  - From Port {1}  - at {2}",
                    e.ZALVEROClientConnectionRequestedIPAddress,
                    e.ZALVEROClientConnectionRequestedPort,
                    System.DateTime.Now.ToString("HH:mm:ss"));
                // The connection line goes to the winsock log only when winsock logging is on;
                // otherwise it is shown on the form.
                if (bLogWinsock)
                {
                    AddToWSockLog("frmOBSANOInt.onStatePlug_Connection_ZALVEROSocketConnectionRequested", LocMsg);
                }
                else
                {
                    ShowText(LocMsg);
                }
                bZALVEROStateIntConnected = true;
                ResponseTimer.Start();
                WebSendTimer.Start();
                ReplyTimer.Start();
                HeartBeatTimer.Interval = heartBeatInterval;
                HeartBeatTimer.Start();
            }
            catch (System.Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.onStatePlug_Connection_ZALVEROSocketConnectionRequested",
                    "Error - " + ex.Message);
            }
        }
        /// <summary>
        /// A closed connection tears the listener down completely through CloseWinsock; any
        /// exception from that is only logged.
        /// </summary>
        private void onStatePlug_Connection_ZALVEROSocketClosed(object sender, ZalveroSocket.ZALVEROSocketClosedEventArgs e)
        {
            try
            {
                CloseWinsock();
            }
            catch (System.Exception ex)
            {
                AddToErrorLog("frmOBSANOInt.CloseEvent",
                    "Error - " + ex.Message);
            }
        }
        private void onStatePlug_Connection_ZALVEROSocketDataReceived(object sender, ZalveroSocket.ZALVEROSocketDataReceivedEventArgs e)
        {
            // SHUTDOWN anywhere in the payload, not only as the whole message, sets the exit flag
            // and closes the form. The payload is still passed to the switch below afterwards.
            if (e.ZALVEROClientDataReceived.IndexOf("SHUTDOWN") > -1)
            {
                _performExit = true;
                this.closeForm();
            }

            try
            {
                // Routes the raw payload by the version read at Load: "2" goes to PrepareRequestV2
                // and "3" to PrepareRequestV3. "1", an empty version and any other value drop it
                // without logging. Exceptions from either preparer are caught and logged here.
                switch (CJISVersion)
                {
                    case "1":
                        break;
                    case "2":
                        PrepareRequestV2(e.ZALVEROClientDataReceived);
                        break;
                    case "3":
                        PrepareRequestV3(e.ZALVEROClientDataReceived);
                        break;
                }
            }
            catch (Exception Ex)
            {
                AddToErrorLog("frmOBSANOInt.onStatePlug_Connection_ZALVEROSocketDataReceived",
                   "Error - " + Ex.Message);
            }
        }
        private void onWebService_ZALVEROSocketSendCompleted(object sender, ZalveroSocket.ZALVEROSocketSendCompletedEventArgs e)
        {

        }
        private void onWebService_ZALVEROSocketError(object sender, ZalveroSocket.ZALVEROSocketErrorEventArgs e)
        {

        }
    }
}
