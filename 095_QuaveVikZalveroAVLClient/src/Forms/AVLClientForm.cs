/*
 * Runs the main window of a vehicle location client: it reads GPS positions through a parser
 * manager, shows them, and sends them over a client socket to an AVL server at intervals chosen by
 * speed. Its managers and the form itself share one EventBoard, and EventBoard_EventPosted sends
 * each posted event to a handler by its argument type. The constructor checks for a down or update
 * flag file and watches that folder for new flags. Once the form is shown, SetUpManagers must run
 * before StartClient, which loads settings, starts GPS parsing, the client socket, a local server
 * and a one-second reconnect timer; StopClient undoes this.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Net;
using QuaveVik.Zalvero.AVL.Tools;
using QuaveVik.Zalvero.AVL.Client.Managers;
using QuaveVik.Zalvero.AVL.Client.BoardEvents;
using QuaveVik.Zalvero.AVL.Tools.DBHelper;
using QuaveVik.Zalvero.AVL.Client;

using QuaveVik.Zalvero.EventTools.EventBoard;
using QuaveVik.Zalvero.AVL.Tools.Utility;
using System.Management;
using System.Diagnostics;


using QuaveVik.Zalvero.AVL.Tools.BtrieveAccess;
using QuaveVik.Zalvero.AVL.Client.ClientEventArgs;
using System.Net.Sockets;
using System.Threading;
using QuaveVik.Zalvero.AVL.Tools.DTO.Settings;
using QuaveVik.Zalvero.AVL.Tools.DTO;
using QuaveVik.Zalvero.Common.DataAccess;


namespace QuaveVik.Zalvero.AVL.Client.Forms
{
    public partial class AVLClientForm : Form, IEventBoardSubscriber
    {
        #region Data Members
        //delegate for serial port reading
        public delegate void SendAVLDataCallBack();

        /// <summary>
        /// Created in SetUpManagers when the form is first shown, so these stay null until then;
        /// StopClient nulls only the GIS parser manager, and StartGISParsingInterface rebuilds it
        /// on the next start.
        /// </summary>
        private ClientSocketManager _clientSocketManager;
        private GISParserManager _gisParserManager;
        private MapManager _mapManager;
        private ServerSocketManager _serverSocketManager;


        /// <summary>
        /// Filled by StartClient from the workstation's settings; an empty value stops startup with
        /// a message box.
        /// </summary>
        private string AVLServerID; 


        /// <summary>
        /// Set by isMobileIPv6Connection during StartClient and read by StartClientWinsock, which
        /// picks the IPv6 or IPv4 server address from it.
        /// </summary>
        private bool _mobileIsIpv6;
        /// <summary>
        /// Flag file names looked up in the folder given by _quasaLin.Disk(15); the down and update
        /// flags make the client exit, and the wildcard is the watcher's filter, so the shut flag
        /// matches it but has no case in shutdownWatcher_OnCreated.
        /// </summary>
        private const string _zalveroDownFile = "ZalveroDown.flg";
        private const string _zalveroUpdateFile = "ZalveroUpdat.flg";
        private const string _zalveroShutFile = "ZalveroShut.flg";
        private const string _zalveroFlagFile = "Zalvero*.flg";
        /// <summary>
        /// Once true, AVLClientForm_FormClosing stops cancelling a user close, so every exit path
        /// sets it before closing.
        /// </summary>
        private bool _performExit = false;
        private FileSystemWatcher _shutdownWatcher;

        private QuasaLin _quasaLin = null;

        /// <summary>
        /// Set when a new position arrives and cleared after a send that passed the interval check;
        /// SendAVLData only writes the local log while it is true.
        /// </summary>
        bool bPositionUpdated = false;

        private string _unitID = string.Empty;
        private string _unitStatus = string.Empty;
        private string _callNumber = string.Empty;

        /// <summary>
        /// True only after StartClient finishes its whole run; Timer_Tick attempts reconnects only
        /// while it is true, and StopClient clears it.
        /// </summary>
        bool bClientRunning = false;

        /// <summary>
        /// A WinForms timer, so its Tick handler runs on the UI thread.
        /// </summary>
        System.Windows.Forms.Timer m_Timer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Starts with default values and is replaced by the deserialized interval settings in
        /// StartClient; if none are found the defaults stay in use.
        /// </summary>
        AVLIntervalSettings clientIntervalSettings = new AVLIntervalSettings();
        AVLSettings AVLSettingsAccess = new AVLSettings();
        AVLWksSet AVLWksSetAccess = new AVLWksSet();

        // helper objects
        EventBoard _eventBoard = null;

        // time variables
        DateTime lastSendAVLTime;

        #endregion Data Members

        #region Constructor

        /// <summary>
        /// Builds the form, hides menu items the mobile security settings deny, joins the event
        /// board, and either exits at once when a down or update flag already exists or starts
        /// watching for one.
        /// </summary>
        public AVLClientForm()
        {
            InitializeComponent();
            // Overrides the designer title with the same text.
            this.Text = string.Format("{0} AVL Client", "ZALVERO");

            if (Program._secMobile.AVLLoggingTracing == false)
            {
                this.troubleshootLogMenuItem.Visible = false;
            }


            if (Program._secMobile.ConfigureMobileMap == false)
            {
                this.configureMapToolStripMenuItem.Visible = false;
            }

            if (Program._secMobile.SetUpAVL == false)
            {
                this.configConnectionSettingsMenuItem.Visible = false;
            }

            if (Program._secMobile.ShutDownAVL == false)
            {
                // Without the shut-down permission neither Exit nor Stop is offered, and
                // AVLClientForm_FormClosing also blocks a user close.
                this.fileExitMenuItem.Visible = false;
                this.fileStopMenuItem.Visible = false;
            }

            // create event board
            _eventBoard = new EventBoard();
            // add self as a subscriber
            _eventBoard.AddSubscriber(this);

            // The running path comes from an environment variable; Disk(15) is the folder for flag
            // files and Disk(2) is used as the workstation identity elsewhere.
            _quasaLin = new QuasaLin(System.Environment.GetEnvironmentVariable("ZalveroExeRunningPath"));
            // A flag already present means the client must not start; the constructor returns
            // without creating the watcher, and CloseAndExit swallows errors from StopClient since
            // no managers exist yet.
            if (checkForZalveroDown(_quasaLin.Disk(15).Trim(), _zalveroDownFile))
            {
                _performExit = true;
                CloseAndExit();
                return;
            }

            // Watches for created files only, so a flag that is renamed into the folder or already
            // present after startup is not seen here.
            FileSystemWatcher shutdownWatcher = new FileSystemWatcher();
            shutdownWatcher.Path = _quasaLin.Disk(15).Trim() ;
            shutdownWatcher.Created += new FileSystemEventHandler(shutdownWatcher_OnCreated);
            shutdownWatcher.EnableRaisingEvents = true;
            shutdownWatcher.Filter = _zalveroFlagFile;
            _shutdownWatcher = shutdownWatcher;

        }
        #endregion Constructor

        #region IEventBoardSubscriber Methods
        /// <summary>Delegate method for handling </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // Dispatches by the runtime type of the event arguments; the first matching test wins
            // and event types not listed here are ignored.
            if (e is UnitLocationUpdateEventArgs)
            {
                onUnitLocationUpdated(sender, (UnitLocationUpdateEventArgs)e);
            }
            else if (e is ShutDownAVLClientEventArgs)
            {
                onShutDownAVLClient(sender, (ShutDownAVLClientEventArgs)e);
            }
            else if (e is UnitPositionRequestEventArgs)
            {
                onUnitLocationRequest(sender, (UnitPositionRequestEventArgs)e);
            }
            else if (e is MapPositionUpdateEventArgs)
            {
                onMapPositionUpdated(sender, (MapPositionUpdateEventArgs)e);
            }
            else if (e is NewCallDisplayEventArgs)
            {
                onNewCallDisplay(sender, (NewCallDisplayEventArgs)e);
            }
            else if (e is CallStatusUpdateEventArgs)
            {
                onCallStatusUpdate(sender, (CallStatusUpdateEventArgs)e);
            }
            else if (e is UnitStatusUpdateEventArgs)
            {
                onUnitStatusUpdate(sender, (UnitStatusUpdateEventArgs)e);
            }
            else if (e is MapToForeGroundEventArgs)
            {
                onMapToForeGround(sender, (MapToForeGroundEventArgs)e);
            }
        }



        /// <summary>
        /// Keeps the latest call number so SendAVLData can attach it to positions that arrive
        /// without one; a null or empty number leaves the stored one as it was.
        /// </summary>
        private void onNewCallDisplay(object sender, NewCallDisplayEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.CallNumber))
            {
                _callNumber = e.CallNumber.Trim();
            }
        }
        private void onCallStatusUpdate(object sender, CallStatusUpdateEventArgs e)
        {
            // Only an exact, upper-case "DELETE" status clears the stored call number, and only
            // when the event carries a number; that number is not compared with the stored one.
            if (e.Status == "DELETE")
            {
                if (!string.IsNullOrEmpty(e.CallNumber))
                {
                    _callNumber = string.Empty;
                }
            }
        }

        /// <summary>
        /// Shows the new position through the thread-marshalling setters, marks it as updated,
        /// fills in a blank unit ID from settings and passes it on to SendAVLData on the calling
        /// thread.
        /// </summary>
        private void onUnitLocationUpdated(object sender, UnitLocationUpdateEventArgs e)
        {
            SetSpeedText(e.AVLPosition.speed.ToString());
            SetDirectionText(e.AVLPosition.heading.ToString());
            SetLatitudeText(e.AVLPosition.decimalLatitude.ToString());
            SetLongitudeText(e.AVLPosition.decimalLongitude.ToString());
            bPositionUpdated = true;
            // Only an exact empty string is replaced here; SendAVLData also covers a null unit ID.
            if (e.AVLPosition.unitID == "")
            {
                e.AVLPosition.unitID = _unitID;
            }
            SendAVLData(e.AVLPosition);
                        
        }

        /// <summary>
        /// Stored status is attached by SendAVLData to outgoing positions that carry no status of
        /// their own.
        /// </summary>
        private void onUnitStatusUpdate(object sender, UnitStatusUpdateEventArgs e)
        {
            _unitStatus = e.Status;
        }

        /// <summary>
        /// A map position update minimizes this window; called off the UI thread, it re-posts
        /// itself through BeginInvoke and returns so the window state is changed only on the UI
        /// thread.
        /// </summary>
        private void onMapPositionUpdated(object sender, MapPositionUpdateEventArgs e)
        {
            if (this.InvokeRequired == true)
            {
                this.BeginInvoke((SetMapPositionCallBack)onMapPositionUpdated, new object[] { sender, e });
                return;
            }

            if (this.WindowState != FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Minimized;
            }
        }

        public delegate void MapToForeGroundCallBack(object sender, MapToForeGroundEventArgs e);

        /// <summary>
        /// Reopens or brings forward the mobile map for this unit on the UI thread; nothing happens
        /// before SetUpManagers has created the map manager.
        /// </summary>
        private void onMapToForeGround(object sender, MapToForeGroundEventArgs e)
        {
            if (this.InvokeRequired == true)
            {
                this.BeginInvoke((MapToForeGroundCallBack)onMapToForeGround, new object[] { sender, e });
                return;
            }

            if (_mapManager != null)
            {
                _mapManager.OpenMobileMap(this._unitID, this.Icon);
            }
        }

        /// <summary>
        /// Sets the exit flag first so a FormClosing handler that runs will not cancel, then ends
        /// the process with exit code -1 without running StopClient.
        /// </summary>
        private void onShutDownAVLClient(object sender, ShutDownAVLClientEventArgs e)
        {
            _performExit = true;
            System.Environment.Exit(-1);
        }

        /// <summary>
        /// Answers a position request with the latitude and longitude text now shown; the other
        /// five reply fields are sent as empty strings, and the requester's window handle is passed
        /// back so it can match the reply.
        /// </summary>
        private void onUnitLocationRequest(object sender, UnitPositionRequestEventArgs e)
        {
            _eventBoard.PostEvent(this, new UnitPositionReplyEventArgs(e.WinHandle, txtLatitude.Text, txtLongitude.Text, "", "", "", "", ""));
        }

        /// <summary>
        /// Routes text from the GIS parser manager to a label chosen by name; status text gets a
        /// "GIS: " prefix so the shared lblDesc shows its source, and unknown label names are
        /// ignored.
        /// </summary>
        private void OnGISParserManagerUpdateDescription(object sender, GISParserManagerUpdateTextEventArgs e)
        {

            switch (e.labelName)
            {
                case "lblDesc":
                    SetLabelText(this.lblDesc, "GIS: " + e.labelText);
                    break;
                case "lblSerialStatus":
                    SetLabelText(this.lblSerialStatus, e.labelText);
                    break;
                case "lblNumSatellitesInView":
                    SetLabelText(this.lblNumSatellitesInView, e.labelText);
                    break;
            }
        }

        // OnGISManagerUpdateTextAndColor
        private void OnGISManagerUpdateTextAndColor(object sender, GISParserManagerUpdateTextAndColorEventArgs e)
        {

            // Only lblSatelliteFix takes text with a color; other names are ignored.
            switch (e.labelName)
            {
                case "lblSatelliteFix":
                    SetLabelTextandColor(this.lblSatelliteFix, e.labelText, e.labelTextColor);
                    break;
            }
        }

        /// <summary>
        /// Same routing as the GIS handler, with a "Client: " prefix on the shared status label.
        /// </summary>
        private void OnClientManagerUpdateDescription(object sender, ClientSocketManagerUpdateTextEventArgs e)
        {
            switch (e.labelName)
            {
                case "lblDesc":
                    SetLabelText(this.lblDesc, "Client: " + e.labelText);
                    break;
                case "lblConnectStatus":
                    SetLabelText(this.lblConnectStatus, e.labelText);
                    break;
            }
        }

        /// <summary>
        /// Same routing for the local server manager, with a "Server: " prefix; it writes the same
        /// connect-status label as the client manager, so the last update shown wins.
        /// </summary>
        private void OnServerManagerUpdateDescription(object sender, ServerSocketManagerUpdateTextEventArgs e)
        {
            switch (e.labelName)
            {
                case "lblDesc":
                    SetLabelText(this.lblDesc, "Server: " + e.labelText);
                    break;
                case "lblConnectStatus":
                    SetLabelText(this.lblConnectStatus, e.labelText);
                    break;
            }
        }
        #endregion IEventBoardSubscriber Methods

        #region Timer to Send Data

        /// <summary>
        /// Sets the interval in milliseconds, attaches Timer_Tick and starts the timer; StartClient
        /// calls it with 1000, so a reconnect check runs about once a second.
        /// </summary>
        private void StartTimer(int timerInterval)
        {
            m_Timer.Interval = timerInterval;
            m_Timer.Tick += new System.EventHandler(this.Timer_Tick);
            m_Timer.Start();
        }

        /// <summary>
        /// Each tick asks the client socket manager to reconnect if the client is running but not
        /// connected; sending positions is driven by location events, not by this timer.
        /// </summary>
        private void Timer_Tick(Object sender, EventArgs e)
        {
            // shut down timer until this routine is finished
            m_Timer.Enabled = false;
            // Disabling the timer above keeps a new tick from starting while a reconnect is in
            // progress; finally turns it back on even if reconnecting throws.
            try
            {
                if (bClientRunning == true)
                {
                    if (_clientSocketManager.bClientConnected == false)
                    {
                        _clientSocketManager.TryToReconnect();
                        
                    }
                }
            }
            catch (Exception gpsEx)
            {
                
                // The error is logged and not rethrown, so the timer keeps running and the next
                // tick tries again.
                ErrorLog.LogError(" AVL Client timer error " + gpsEx.TargetSite.DeclaringType.Name, gpsEx.TargetSite.Name, gpsEx.GetType().ToString(), gpsEx.ToString());

                if (gpsEx.InnerException != null)
                {
                    ErrorLog.LogError(" AVL Client timer error", "Inner", "additional", " inner " + gpsEx.InnerException.ToString() + " stack " + gpsEx.StackTrace);
                }
            }
            finally
            {
                // start the timer back up
                m_Timer.Enabled = true;
            }
        }

        /// <summary>
        /// Writes the position to the local log when that option is on, then sends it to the AVL
        /// server only when connected and when CheckIfOKToSend says enough time has passed;
        /// positions that fail either test are dropped, not queued.
        /// </summary>
        private void SendAVLData(AVLData localAVL)
        {
            if (Program.bLogAVLData == true)
            {
                // onUnitLocationUpdated sets this flag just before calling here, so on that path
                // every position is logged locally, even ones the interval check later drops.
                if (bPositionUpdated == true)
                {
                    logAVLDataLocally(localAVL);
                }
            }

            // Before the server connection is up no data is sent, and lastSendAVLTime is left
            // unchanged.
            if (this._clientSocketManager.bClientConnected == true)
            {
                if (CheckIfOKToSend(localAVL.speed) == true)
                {
                    // Empty fields are filled from state kept by the event handlers: unit ID from
                    // settings, status from onUnitStatusUpdate, call number from onNewCallDisplay,
                    // and the socket's local IP.
                    if (string.IsNullOrEmpty(localAVL.unitID))
                    {
                        localAVL.unitID = _unitID;
                    }

                    if (string.IsNullOrEmpty(localAVL.unitStatus))
                    {
                        localAVL.unitStatus = _unitStatus;
                    }
                    if (string.IsNullOrEmpty(localAVL.clientIP))
                    {
                        localAVL.clientIP = _clientSocketManager.LocalIP;
                    }
                    if (string.IsNullOrEmpty(localAVL.callNumber))
                    {
                        localAVL.callNumber = _callNumber;
                    }
                    if (string.IsNullOrEmpty(localAVL.currentDateTime))
                    {
                        // Month/day/year with a 24-hour clock in local time.
                        localAVL.currentDateTime = System.DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss");
                    }
                    string stringToSend = localAVL.buildData();
                    // An empty built string is not sent and does not move lastSendAVLTime, so the
                    // next position may be sent at once.
                    if (stringToSend.Length > 0)
                    {
                        this._clientSocketManager.SendData(stringToSend);
                        lastSendAVLTime = System.DateTime.Now;
                    }
                    // Cleared after every attempt that passed the interval check, even when
                    // nothing was sent.
                    bPositionUpdated = false;
                }
            }
        }

        /// <summary>
        /// Picks a minimum number of seconds between sends and reports whether more than that has
        /// passed since lastSendAVLTime. With speed-based intervals, a speed of 20 falls in the
        /// under-30 band; if that setting is 10 and the last send was 12 seconds ago, 12 &gt; 10
        /// gives true.
        /// </summary>
        private bool CheckIfOKToSend(double speed)
        {
            int intervalToUse = 0;
            // Only an exact "Y" turns on speed bands; the bands are checked from lowest up, so
            // each speed falls in the first band whose upper limit it is under, and 75 or more
            // uses the over-75 value.
            if (clientIntervalSettings.UseSpeedBasedInterval == "Y")
            {
                
                // Below 0.5 the unit counts as stopped.
                if (speed < .5)
                {
                    // Settings are strings parsed here on every call; a non-numeric value throws
                    // FormatException into the caller.
                    intervalToUse = Int32.Parse(clientIntervalSettings.TimerIntervalStopped);
                }
                else if (speed < 15)
                {
                    intervalToUse = Int32.Parse(clientIntervalSettings.TimerIntervalLess15);
                }
                else if (speed < 30)
                {
                    intervalToUse = Int32.Parse(clientIntervalSettings.TimerIntervalLess30);
                }
                else if (speed < 45)
                {
                    intervalToUse = Int32.Parse(clientIntervalSettings.TimerIntervalLess45);
                }
                else if (speed < 60)
                {
                    intervalToUse = Int32.Parse(clientIntervalSettings.TimerIntervalLess60);
                }
                else if (speed < 75)
                {
                    intervalToUse = Int32.Parse(clientIntervalSettings.TimerIntervalLess75);
                }
                else
                {
                    intervalToUse = Int32.Parse(clientIntervalSettings.TimerIntervalOver75);
                }
             }
            else if (clientIntervalSettings.UseDistanceBasedInterval != "Y")
            {
                intervalToUse = Int32.Parse(clientIntervalSettings.TimerIntervalStopped);
            }

            // lastSendAVLTime starts as DateTime.MinValue, so the first position after startup
            // always passes.
            TimeSpan timeCheck = System.DateTime.Now.Subtract(lastSendAVLTime);
            if (timeCheck.TotalSeconds > intervalToUse)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Appends one built line per call to AVLData.Log in the program's startup folder; the file
        /// is created if absent and opened and closed on every write.
        /// </summary>
        private void logAVLDataLocally(AVLData localAVLData)
        {
            using (StreamWriter writetext = new StreamWriter(Application.StartupPath + "\\AVLData.Log" , true))
            {
                writetext.WriteLine(localAVLData.buildData());
            }
        }

        #endregion timer

        #region Services
        /// <summary>
        /// Creates the GIS parser, client socket, server socket and map managers, attaching each
        /// one's text handler before giving it the shared event board.
        /// </summary>
        private void SetUpManagers()
        {


            _gisParserManager = new GISParserManager();
            _gisParserManager.GISParserManagerUpdateDescription += new GISParserManagerUpdateTextEventHandler(OnGISParserManagerUpdateDescription);
            _gisParserManager.GISParserManagerUpdateTextAndColor += new GISParserManagerUpdateTextAndColorEventHandler(OnGISManagerUpdateTextAndColor);
            _gisParserManager.SetUpEventBoard(_eventBoard);


            _clientSocketManager = new ClientSocketManager();
            _clientSocketManager.ClientManagerUpdateDescription += new ClientSocketManagerUpdateTextEventHandler(OnClientManagerUpdateDescription);
            _clientSocketManager.SetUpEventBoard(_eventBoard);

            _serverSocketManager = new ServerSocketManager();
            _serverSocketManager.ServerManagerUpdateDescription += new ServerSocketManagerUpdateTextEventHandler(OnServerManagerUpdateDescription);
            _serverSocketManager.SetUpEventBoard(_eventBoard);


            _mapManager = new MapManager();
            _mapManager.SetUpEventBoard(_eventBoard);
        }

        /// <summary>
        /// Stops the timer first so no reconnect runs mid-shutdown, clears bClientRunning, then
        /// shuts the managers down; the GIS parser manager is unhooked and dropped, while the
        /// socket and map managers are kept for a later StartClient.
        /// </summary>
        private void StopClient()
        {
            SetLabelText(this.lblDesc, "Stopping");
            m_Timer.Stop();

            bClientRunning = false;

            if (this._clientSocketManager != null)
            {
                this._clientSocketManager.StopClient();
                this._clientSocketManager.ShutDownClientSocketManager();
            }

            _serverSocketManager.StopServer();
            _serverSocketManager.ShutDownServerSocketManager();

            if (this._gisParserManager != null)
            {
                this._gisParserManager.StopReceivingData();
                this._gisParserManager.ShutDownGISParserManager();
                this._gisParserManager.GISParserManagerUpdateDescription -= new GISParserManagerUpdateTextEventHandler(OnGISParserManagerUpdateDescription);
                this._gisParserManager.GISParserManagerUpdateTextAndColor -= new GISParserManagerUpdateTextAndColorEventHandler(OnGISManagerUpdateTextAndColor);
                // Nulling it makes StartGISParsingInterface build a new parser manager with fresh
                // handlers on the next start.
                this._gisParserManager = null;
            }

            _mapManager.CloseMobileMap();
        }

        /// <summary>
        /// Loads this workstation's AVL server ID, then its interval and local settings, and starts
        /// GPS parsing, the client connection, the local server and the reconnect timer in that
        /// order. A missing server ID or local settings stops here with a message box; missing
        /// interval settings only show a message and keep the defaults.
        /// </summary>
        private void StartClient()
        {
            AVLServerID = AVLWksSetAccess.LoadSetting(WorkStation.getID(_quasaLin.Disk(2).Trim()), AVLSettingConstants.AVLCurrentClientServerID, "");
            if (AVLServerID != "")
            {
                //get client settings for interval
                if (AVLServerID != "")
                {
                    string strData = AVLSettingsAccess.LoadSetting(AVLSettingConstants.AVLClientInterval, AVLServerID);
                    if (strData == "")
                    {
                        MessageBox.Show("Unable to find settings for AVL Server ID: " + AVLServerID + " for intervals to send AVL data");
                    }
                    else
                    {
                        XMLHelper xmlHelper = new XMLHelper();
                        clientIntervalSettings = (AVLIntervalSettings)xmlHelper.Deserialize(strData, typeof(AVLIntervalSettings));
                        xmlHelper = null;
                    }
                }

                string UserSettingsData = AVLWksSetAccess.LoadSetting(WorkStation.getID(_quasaLin.Disk(2).Trim()), AVLServerID, AVLSettingConstants.AVLClientLocalSettings);

                if (UserSettingsData == "")
                {
                    MessageBox.Show("Unable to find settings for AVL Server ID: " + AVLServerID);
                }
                else
                {

                    XMLHelper localClientXmlHelper = new XMLHelper();
                    AVLLocalClientSettings clientLocalSettings = (AVLLocalClientSettings)localClientXmlHelper.Deserialize(UserSettingsData, typeof(AVLLocalClientSettings));

                    // A blank unit ID in the local settings falls back to the unit named in the
                    // workstation's MSGWKS record.
                    _unitID = clientLocalSettings.UnitID;

                    if (String.IsNullOrWhiteSpace(_unitID))
                    {
                        _unitID = getMobileUnitID();
                    }

                    // The maximum HDOP from the interval settings is passed on to the parser, so
                    // those settings must be loaded before this call.
                    StartGISParsingInterface(AVLServerID, clientLocalSettings, clientIntervalSettings.MaximumHDOP);

                    // Lets the window repaint and show status text between the slow startup steps,
                    // which run on the UI thread.
                    Application.DoEvents();

                    // Must run before StartClientWinsock, which chooses the address family from
                    // this flag.
                    _mobileIsIpv6 = isMobileIPv6Connection();

                    StartClientWinsock(AVLServerID);

                    Application.DoEvents();

                    StartServer(AVLServerID);

                    Application.DoEvents();

                    StartTimer(1000);

                    // Each early return below skips the line that sets bClientRunning, so the
                    // timer will not attempt reconnects until StartClient runs again.
                    if (Program._secMobile.ViewMobileMap == true)
                    {
                        //lets make sure unit is in the clientsettings file before trying to open the map.
                        // it is possible the mobile map is already open and this just tries to bring it to the front.
                        if (this.Icon == null)
                        {
                            ErrorLog.LogError("ThisMapicon", "Open Mobile Map", "Null", "MapIcon is null");
                            return;
                        }
                        if (clientLocalSettings.UnitID == null)
                        {
                            ErrorLog.LogError("Unit ID", "Open Mobile Map", "Null", "Unit ID is null");
                            return;
                        }
                        if (_mapManager == null)
                        {
                            ErrorLog.LogError("MapManager", "Open Mobile Map", "Null", "MapManager is null");
                            return;
                        }

                        // Uses the unit ID from the local settings, not the fallback value in
                        // _unitID.
                        _mapManager.OpenMobileMap(clientLocalSettings.UnitID, this.Icon);
                    }


                    bClientRunning = true; //need to start this after we have loaded client form, we have to wait for the connection to fail.

                }
            }
            else
            {
                MessageBox.Show("No AVL Server ID found. Please set this workstation up for AVL.");
            }
        }

        /// <summary>
        /// Looks up the mobile-client record for this workstation in MSGWKS and returns its trimmed
        /// unit ID, or an empty string when no record is found; the data access object is disposed
        /// on return.
        /// </summary>
        private string getMobileUnitID()
        {
            string unitID = string.Empty;
            using (MsgwksDALC msgWks = new MsgwksDALC(_quasaLin.DataFilePath("MSGWKS")))
            {
                QuaveVik.Zalvero.Common.Objects.Msgwks msgwksObject = new QuaveVik.Zalvero.Common.Objects.Msgwks();
                msgwksObject.WKSConnectType = QuaveVik.Zalvero.Common.Constants.WorkstationConnectType.MOBILE_CLIENT;
                msgwksObject.WorkstationID = WorkStation.getMobileWorkstationID(_quasaLin.Disk(2));
                if (msgWks.Get(ref msgwksObject, 0))
                {
                    unitID = msgwksObject.UnitIDRef.Trim();
                }
            }

            return unitID;
        }

        /// <summary>
        /// Reads the same workstation record from MSGWKSV2 and returns true if either IPv6 option
        /// is "Y"; a missing record gives false, so the IPv4 path is used.
        /// </summary>
        private bool isMobileIPv6Connection()
        {
            bool returnValue = false;
            using (MsgwksV2DALC msgWksV2 = new MsgwksV2DALC(_quasaLin.DataFilePath("MSGWKSV2")))
            {
                QuaveVik.Zalvero.Common.Objects.MsgwksV2 msgwksObject = new QuaveVik.Zalvero.Common.Objects.MsgwksV2();
                msgwksObject.WKSConnectType = QuaveVik.Zalvero.Common.Constants.WorkstationConnectType.MOBILE_CLIENT;
                msgwksObject.WorkstationID = WorkStation.getMobileWorkstationID(_quasaLin.Disk(2));
                if (msgWksV2.Get(ref msgwksObject, 0))
                {
                    if ((msgwksObject.UseDeviceIPv6YN == "Y") || (msgwksObject.UseIPv6AddressYN == "Y"))
                    {
                        returnValue = true;
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Starts the client socket manager, then connects with the IPv4 or IPv6 server address
        /// stored for the server ID; an empty setting leaves the manager started but not connected,
        /// and the port string is parsed to an integer.
        /// </summary>
        private void StartClientWinsock(string AVLServerID)
        {
            this._clientSocketManager.StartUpClientSocketManager();
            if (!_mobileIsIpv6)
            {
                string strData = AVLSettingsAccess.LoadSetting(AVLServerID, AVLSettingConstants.AVLSvrClientConnectionIPAddress);
                if (strData != "")
                {
                    XMLHelper localxmlHelper = new XMLHelper();
                    AVLIPConfig clientGISIPConfig = (AVLIPConfig)localxmlHelper.Deserialize(strData, typeof(AVLIPConfig));
                    this._clientSocketManager.StartClient(clientGISIPConfig.IPAddress, Int32.Parse(clientGISIPConfig.IPPort), AddressFamily.InterNetwork);
                }
            }
            else
            {
                string strData = AVLSettingsAccess.LoadSetting(AVLServerID, AVLSettingConstants.AVLSvrClientConnectionIPv6Address);
                if (strData != "")
                {
                    XMLHelper localxmlHelper = new XMLHelper();
                    AVLIPConfig clientGISIPConfig = (AVLIPConfig)localxmlHelper.Deserialize(strData, typeof(AVLIPConfig));
                    this._clientSocketManager.StartClient(clientGISIPConfig.IPAddress, Int32.Parse(clientGISIPConfig.IPPort), AddressFamily.InterNetworkV6);
                }
            }
        }

        private void StartServer(string AVLServerID)
        {
            _serverSocketManager.StartUpServerSocketManager();

            AVLIPConfig SVRConfig;

            //lets try to get map settings first
            string strData = AVLWksSetAccess.LoadSetting(WorkStation.getID(_quasaLin.Disk(2).Trim()), AVLServerID, AVLSettingConstants.AVLClientMapIPSetting);
            if (string.IsNullOrEmpty(strData))
            {
                //no clientserver map setting found so get this one
                strData = AVLSettingsAccess.LoadSetting(AVLServerID, AVLSettingConstants.AVLClientMapIPSetting);
            }

            if (strData != "")
            {
                XMLHelper localxmlHelper = new XMLHelper();
                SVRConfig = (AVLIPConfig)localxmlHelper.Deserialize(strData, typeof(AVLIPConfig));
            }
            else
            {
                SVRConfig = new AVLIPConfig();
                SVRConfig.IPAddress = "127.0.0.1";
                SVRConfig.IPPort = "8085";
            }
            _serverSocketManager.StartServer("GIS Client Server", SVRConfig.IPAddress, SVRConfig.IPPort);
        }
        #endregion services

        #region Delegates to show messages from different threads
        /// <summary>
        /// Delegates used by the setters below to re-post themselves onto the UI thread.
        /// </summary>
        public delegate void SetTextCallbackLat(string text);
        public delegate void SetTextCallbackLon(string text);
        public delegate void SetTextCallbackSpeed(string text);
        public delegate void SetTextCallbackDirection(string text);
        public delegate void SetLabelCallback(Control lblControl, string text);
        public delegate void SetLabelTextandColorCallback(Control lblControl, string text, string backColor);
        public delegate void SetMapPositionCallBack(object sender, MapPositionUpdateEventArgs e);

        /// <summary>
        /// Each setter checks whether it runs off the UI thread; if so it queues itself through
        /// BeginInvoke and returns at once without waiting, otherwise it writes the control
        /// directly.
        /// </summary>
        private void SetLatitudeText(string text)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.InvokeRequired == true)
            {
                this.BeginInvoke(new SetTextCallbackLat(SetLatitudeText), new object[] { text });
            }
            else
            {
                this.txtLatitude.Text = text;
            }
        }

        private void SetLongitudeText(string text)
        {
            // Checking the text box instead of the form gives the same answer, since both belong
            // to the form's UI thread.
            if (txtLongitude.InvokeRequired == true)
            {
                this.BeginInvoke(new SetTextCallbackLon(SetLongitudeText), new object[] { text });
            }
            else
            {
                txtLongitude.Text = text;
            }
        }

        private void SetSpeedText(string text)
        {
            if (txtSpeed.InvokeRequired == true)
            {
                this.BeginInvoke(new SetTextCallbackSpeed(SetSpeedText), new object[] { text });
            }
            else
            {
                txtSpeed.Text = text;
            }
        }
        private void SetDirectionText(string text)
        {
            if (txtDirection.InvokeRequired == true)
            {
                this.BeginInvoke(new SetTextCallbackDirection(SetDirectionText), new object[] { text });
            }
            else
            {
                txtDirection.Text = text;
            }
        }

        private void SetLabelText(Control lblControl, string text)
        {
            if (this.InvokeRequired == true)
            {
                this.BeginInvoke(new SetLabelCallback(SetLabelText), new object[] { lblControl, text });
            }
            else
            {
                lblControl.Text = text;
            }
        }

        /// <summary>
        /// Sets the label's text and background: any case of "GREEN" gives light green, and every
        /// other value, including an empty one, gives red.
        /// </summary>
        private void SetLabelTextandColor(Control lblControl, string text, string backColor)
        {
            if (this.InvokeRequired == true)
            {
                this.BeginInvoke(new SetLabelTextandColorCallback(SetLabelTextandColor), new object[] { lblControl, text, backColor });
            }
            else
            {
                if (backColor.ToUpper() == "GREEN")
                {
                    lblControl.BackColor = Color.LightGreen;
                }
                else
                {
                    lblControl.BackColor = Color.Red;
                }

                lblControl.Text = text;
            }
        }

        #endregion

        #region Serial Port Reading
        /// <summary>
        /// Makes sure a GIS parser manager exists, starts it, and then begins reading from the port
        /// type named in this workstation's port settings.
        /// </summary>
        private void StartGISParsingInterface(string AVLServerID, AVLLocalClientSettings clientLocalSettings, string maxHDOP)
        {
            // After StopClient nulls the manager, a new one is built and hooked to the same
            // handlers and event board as in SetUpManagers.
            if (this._gisParserManager == null)
            {
                _gisParserManager = new GISParserManager();
                _gisParserManager.GISParserManagerUpdateDescription += new GISParserManagerUpdateTextEventHandler(OnGISParserManagerUpdateDescription);
                _gisParserManager.GISParserManagerUpdateTextAndColor += new GISParserManagerUpdateTextAndColorEventHandler(OnGISManagerUpdateTextAndColor);
                _gisParserManager.SetUpEventBoard(_eventBoard);
            }
            this._gisParserManager.StartUpGISParserManager();

            // An empty setting leaves the manager started but reading from no port.
            string strData = AVLWksSetAccess.LoadSetting(WorkStation.getID(_quasaLin.Disk(2).Trim()), AVLServerID, AVLSettingConstants.AVLClientComPortSettings);
            if (strData != "")
            {
                XMLHelper localxmlHelper = new XMLHelper();

                // first determine if this is a com port or usb port or ip port
                if (strData.IndexOf("AVLComPortConfig") != -1)
                {
                    AVLComPortConfig clientPort = (AVLComPortConfig)localxmlHelper.Deserialize(strData, typeof(AVLComPortConfig));
                    localxmlHelper = null;
                    this._gisParserManager.StartReceivingData(clientPort, clientLocalSettings, maxHDOP);
                    
                    clientPort = null;
                }
                else if (strData.IndexOf("AVLUSBConfig") != -1)
                {
                    AVLUSBConfig clientPort = (AVLUSBConfig)localxmlHelper.Deserialize(strData, typeof(AVLUSBConfig));
                    localxmlHelper = null;
                    this._gisParserManager.StartReceivingDataUSB(clientPort, clientLocalSettings, maxHDOP);
                    
                    clientPort = null;
                }
                else if (strData.IndexOf("AVLIPConfig") != -1)
                {
                    AVLIPConfig clientPort = (AVLIPConfig)localxmlHelper.Deserialize(strData, typeof(AVLIPConfig));
                    localxmlHelper = null;
                    this._gisParserManager.StartReceivingDataIP(clientPort, clientLocalSettings, maxHDOP);
                    
                    clientPort = null;
                }
            }
        }

        #endregion

        #region UI Events

        /// <summary>
        /// Calling Start again while the client is running repeats all of StartClient.
        /// </summary>
        private void fileStartMenuItem_Click(object sender, EventArgs e)
        {
             StartClient();
        }

        private void fileStopMenuItem_Click(object sender, EventArgs e)
        {
            StopClient();
        }

        private void fileExitMenuItem_Click(object sender, EventArgs e)
        {
            CloseAndExit();
        }
        /// <summary>
        /// Stops the client and ends the application; errors from StopClient are swallowed so exit
        /// still happens, for example when called from the constructor before any manager exists.
        /// </summary>
        private void CloseAndExit()
        {
            try
            {
                this.StopClient();
            }
            catch { }
            // With a message loop running on this thread the application exits normally; otherwise
            // the process is ended with exit code -1.
            if (Application.MessageLoop)
            {
                // WinForms app
                Application.Exit();
            }
            else
            {
                // Console app
                System.Environment.Exit(-1);
            }
        }

        private void configConnectionSettingsMenuItem_Click(object sender, EventArgs e)
        {

            // Opens the settings window without blocking, passing the workstation disk path used
            // to look up its settings.
            AVLConfig config = new AVLConfig(_quasaLin.Disk(2).Trim());
            config.Show();

        }
       
        /// <summary>
        /// Handles the item shown as "Test Form": opens a GPS test window linked to the event board
        /// and the current parser manager, which is null after StopClient.
        /// </summary>
        private void configureMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TestGPS testGPS = new TestGPS();
            testGPS.SetUpEventBoard(_eventBoard);
            testGPS.SetUPGPSRef(_gisParserManager);
            testGPS.Show();
        }

        private void configureMapToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void updateLocalMapsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UnzipLocalMaps unzipLocalMap = new UnzipLocalMaps();
            unzipLocalMap.Show();
        }

        /// <summary>
        /// Clicking the shared status label clears it.
        /// </summary>
        private void lblDesc_Click(object sender, EventArgs e)
        {
            SetLabelText(lblDesc, "");
        }

        /// <summary>
        /// Toggles error logging; the menu check mark, the program flag and the ErrorLog flag are
        /// always set together.
        /// </summary>
        private void troubleshootLogMenuItem_Click(object sender, EventArgs e)
        {

            if (this.troubleshootLogMenuItem.Checked == true)
            {
                Program.bLogErrors = false;
                ErrorLog.bLogErrors = false;
                this.troubleshootLogMenuItem.Checked = false;
            }
            else
            {
                Program.bLogErrors  = true;
                ErrorLog.bLogErrors = true;
                this.troubleshootLogMenuItem.Checked = true;
            }
            
        }

        private void testFormToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DemoGPS demoGPS = new DemoGPS();
            demoGPS.SetUPGPSRef(_gisParserManager);
            demoGPS.Show();
        }

        /// <summary>
        /// Toggles the flag SendAVLData checks before writing AVLData.Log.
        /// </summary>
        private void logAVLDataLocallyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.logAVLDataLocallyToolStripMenuItem.Checked == true)
            {
                Program.bLogAVLData = false;
                this.logAVLDataLocallyToolStripMenuItem.Checked = false;
            }
            else
            {
                Program.bLogAVLData = true;
                this.logAVLDataLocallyToolStripMenuItem.Checked = true;
            }
        }

        /// <summary>
        /// Toggles the program-wide GPS logging flag; this form only sets it.
        /// </summary>
        private void logGPSDataLocallyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.logGPSDataLocallyToolStripMenuItem.Checked == true)
            {
                Program.bLogGPSData = false;
                this.logGPSDataLocallyToolStripMenuItem.Checked = false;
            }
            else
            {
                Program.bLogGPSData = true;
                this.logGPSDataLocallyToolStripMenuItem.Checked = true;
            }
        }

        /// <summary>
        /// Toggles whether ErrorLog shows errors as well as logging them.
        /// </summary>
        private void showAllErrorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.showAllErrorsToolStripMenuItem.Checked == true)
            {
                ErrorLog.bShowErrors = false;
                this.showAllErrorsToolStripMenuItem.Checked = false;
            }
            else
            {
                ErrorLog.bShowErrors = true;
                this.showAllErrorsToolStripMenuItem.Checked = true;
            }
        }

        #endregion UI Events

        #region Method to close def on ZALVERO Down file
        
        /// <summary>
        /// Returns true if the down or update flag exists in the given folder; the path is joined
        /// directly to the file name, so it must end with a path separator. The shut flag does not
        /// count here.
        /// </summary>
        private bool checkForZalveroDown (string watcherPath, string filterFile)
        {
            if (File.Exists(watcherPath + _zalveroDownFile) == true)
            {
                return true;
            }
            else if (File.Exists(watcherPath + _zalveroUpdateFile) == true)
            {
                return true;
            }

            return false;
        }

        // FILE SYSTEM WATCHER EVENT HANDLERS
        private void shutdownWatcher_OnCreated(System.Object eSender, FileSystemEventArgs eChange)
        {
            // at this point system will be shut down, so exit
            string flagFile = eChange.Name.Trim();

            // Only the down and update flags cause an exit; other files matching the filter are
            // ignored. Both cases set the exit flag first so FormClosing does not cancel.
            switch (flagFile)
            {
                case _zalveroDownFile:
                    _performExit = true;
                    CloseAndExit();
                    break;
                case _zalveroUpdateFile:
                    _performExit = true;
                    CloseAndExit();
                    break;
            }
            
        }
        #endregion

        #region Closing form

        /// <summary>
        /// Cancels a close only when the user closes the window, no exit was requested and the user
        /// may not shut the client down; shutdown, task manager, owner, MDI and Application.Exit
        /// closes always go through.
        /// </summary>
        private void AVLClientForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this._performExit == false && Program._secMobile.ShutDownAVL == false)
            {
                switch (e.CloseReason)
                {
                    case CloseReason.UserClosing:
                        e.Cancel = true;
                        break;
                    case CloseReason.WindowsShutDown:
                    case CloseReason.MdiFormClosing:
                    case CloseReason.TaskManagerClosing:
                    case CloseReason.FormOwnerClosing:
                    case CloseReason.ApplicationExitCall:
                        break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Reopens or brings forward the mobile map for the current unit; nothing happens before
        /// the map manager exists.
        /// </summary>
        private void reloadMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_mapManager != null)
            {
                _mapManager.OpenMobileMap(this._unitID, this.Icon);
            }
        }

        private void lblConnectStatus_Click(object sender, EventArgs e)
        {

        }

        private void AVLClientForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Managers are created and the client started only once the form is shown, so the window
        /// is already visible while StartClient loads settings and connects.
        /// </summary>
        private void AVLClientForm_Shown(object sender, EventArgs e)
        {
            SetUpManagers();
            Application.DoEvents();

            StartClient();
        }

        /// <summary>
        /// Same as the map reload handler: opens the mobile map for the current unit ID with the
        /// form's icon, once the map manager exists.
        /// </summary>
        private void showMobileMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_mapManager != null)
            {
                _mapManager.OpenMobileMap(this._unitID, this.Icon);
            }
        }


    }
}
