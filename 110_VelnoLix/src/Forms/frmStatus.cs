/*
 * Runs the status window for the ZALVERO link, which lives in the system tray. It starts the
 * TCP_ZALVERO_Connection, shows counters, session rows and recent messages, and copies the
 * TroubleShoot menu checks into LogFileHelper's static logging flags. Other code reports activity
 * through the public properties, the add* counters, sessionUpdate and addMessage. Plain values
 * reach their text boxes through SetText, which moves the call onto the UI thread, while session
 * and message rows are only queued in holder tables guarded by a lock. timerUpTime then advances
 * the uptime and moves both queues into the tables the grids are bound to. Closing the window
 * hides it to the tray unless _performExit is set; the Exit menu and the flag-file watcher set it
 * before ending the process.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VelnoLix.Events;
using VelnoLix.Classes;
using System.Data;
using System.IO;
using System.Text;

namespace VelnoLix.Forms
{
    public partial class frmStatus : Form
    {

        #region private variables/objects

        /// <summary>
        /// The link this form drives. Start, Stop and the retry timer all go through it, and the
        /// third constructor assigns it only after the flag-file check passes.
        /// </summary>
        private TCP_ZALVERO_Connection m_ZALVERO_Connection;

        /// <summary>
        /// Uptime since the last successful start. It is reset to zero on each start and stop and
        /// advanced only by timerUpTime_Tick.
        /// </summary>
        private TimeSpan tsUpTime;
        /// <summary>
        /// Step sizes for the uptime count. The tick adds 4 seconds when the timer interval is 4000
        /// ms and 1 second otherwise, so these must match the interval in use.
        /// </summary>
        private TimeSpan ts4Seconds = new TimeSpan(0, 0, 4);
        private TimeSpan ts1Second = new TimeSpan(0, 0, 1);

        // Datasets used
        private DataSet dsSessionStatus;
        /// <summary>
        /// Both DataSets are bound to grids and written only by the uptime tick on the UI thread.
        /// dsSessionStatus holds one table, so its name and Tables[0] refer to the same table.
        /// </summary>
        private DataSet dsMessageList;

        // Datatables used as a message holder from ZALVERO to UI
        private DataTable dtSessionHolder;
        /// <summary>
        /// Queues filled by sessionUpdate and addMessage under a lock on the table itself. The tick
        /// copies them out by column name, so their columns must keep the same names as the grid
        /// tables.
        /// </summary>
        private DataTable dtMessageHolder;

        // Maximum Number of Messages
        private int m_maxMessages = 10;                                                                         // Defaults to 10

        // Bool to indicate if we performed the exit
        private bool _performExit = false;

        // Last window state for collapsing to systray
        private FormWindowState _lastState;

        // Flag-file watcher, held so it is not collected while the form runs
        private FileSystemWatcher _shutdownWatcher;

        #endregion

        #region public interface

        /// <summary>
        /// Flag file names looked for in the common data path. They are appended straight onto that
        /// path, and _zalveroFlagFile is the watcher filter that matches all of them.
        /// </summary>
        const string _zalveroDownFile = "ZalveroDown.flg";
        const string _zalveroUpdateFile = "ZalveroUpdat.flg";
        const string _zalveroShutFile = "ZalveroShut.flg";
        const string _zalveroFlagFile = "Zalvero*.flg";

        /// <summary>
        /// Each public property below stores its backing field, then pushes the new text to its
        /// read-only box by name through SetText, so setters may be called from worker threads.
        /// Getters just return the field.
        /// </summary>
        public string ZALVERO_Interface_Status
        {
            get { return m_ZALVERO_Interface_Status; }
            set
            {
                m_ZALVERO_Interface_Status = value;
                SetText(m_ZALVERO_Interface_Status, this.tbZALVEROInterfaceStatus.Name);
            }
        }
        public string State_Server_Status
        {
            get { return m_State_Server_Status; }
            set
            {
                m_State_Server_Status = value;
                SetText(m_State_Server_Status, this.tbStateServerStatus.Name);
            }
        }
        public int Unique_CorrelationIDs
        {
            get { return m_unique_CorrelationIDs; }
            set
            {
                m_unique_CorrelationIDs = value;
                SetText(m_unique_CorrelationIDs.ToString(), this.tbUniqueCorrelationIDs.Name);
            }
        }
        public int RequestReceived
        {
            get {return m_requestReceived;}
            set
            {
                m_requestReceived = value;
                SetText(m_requestReceived.ToString(), this.tbRequestsReceived.Name);
            }
        }
        public int RequestsPending
        {
            get { return m_requestsPending; }
            set
            {
                m_requestsPending = value;
                SetText(m_requestsPending.ToString(), this.tbRequestsPending.Name);
            }
        }
        public int DroppedRequests
        {
            get { return m_droppedRequests; }
            set
            {
                m_droppedRequests = value;
                SetText(m_droppedRequests.ToString(), this.tbDroppedRequests.Name);
            }
        }
        public int RequestsProcessed
        {
            get { return m_requestsProcessed; }
            set
            {
                m_requestsProcessed = value;
                SetText(m_requestsProcessed.ToString(), this.tbRequestsProcessed.Name);
            }
        }

        /// <summary>
        /// The address and port are only displayed; nothing in this form reads them back to
        /// connect.
        /// </summary>
        public string ZALVERO_IP_Address
        {
            get { return m_ZALVERO_IP_Address; }
            set
            {
                m_ZALVERO_IP_Address = value;
                SetText(m_ZALVERO_IP_Address, this.tbIMCIPAddress.Name);
            }
        }
        public int ZALVERO_Port
        {
            get { return m_ZALVERO_Port; }
            set
            {
                m_ZALVERO_Port = value;
                SetText(m_ZALVERO_Port.ToString(), this.tbZALVEROPort.Name);
            }
        }
        public int ZALVERO_MessagesReceived
        {
            get { return m_ZALVERO_MessagesReceived; }
            set
            {
                m_ZALVERO_MessagesReceived = value;
                SetText(m_ZALVERO_MessagesReceived.ToString(), this.tbZALVEROMessagesReceived.Name);
            }
        }
        public int ZALVERO_MessagesSent
        {
            get { return m_ZALVERO_MessagesSent; }
            set
            {
                m_ZALVERO_MessagesSent = value;
                SetText(m_ZALVERO_MessagesSent.ToString(), this.tbZALVEROMessagesSent.Name);
            }
        }

        public string State_IP_Address
        {
            get { return m_State_IP_Address; }
            set
            {
                m_State_IP_Address = value;
                SetText(m_State_IP_Address, this.tbStateIPAddress.Name);
            }
        }
        public int State_Port
        {
            get { return m_State_Port; }
            set
            {
                m_State_Port = value;
                SetText(m_State_Port.ToString(), this.tbStatePort.Name);
            }
        }
        public int State_MessagesReceived
        {
            get { return m_State_MessagesReceived; }
            set
            {
                m_State_MessagesReceived = value;
                SetText(m_State_MessagesReceived.ToString(), this.tbStateMessagesReceived.Name);
            }
        }
        public int State_MessagesSent
        {
            get { return m_State_MessagesSent; }
            set
            {
                m_State_MessagesSent = value;
                SetText(m_State_MessagesSent.ToString(), this.tbStateMessagesSent.Name);
            }
        }

        #endregion

        #region private forms variables
        // Status Screen Common Variables
        private int m_unique_CorrelationIDs = 0;
        private int m_requestReceived = 0;
        private int m_requestsPending = 0;
        private int m_droppedRequests = 0;
        private int m_requestsProcessed = 0;

        // ZALVERO / State Server Common Variables
        private string m_ZALVERO_Interface_Status = "Not Connected";
        /// <summary>
        /// Both status strings start as "Not Connected" and change only through the two status
        /// properties.
        /// </summary>
        private string m_State_Server_Status = "Not Connected";

        // ZALVERO Interface
        private string m_ZALVERO_IP_Address = "none";
        /// <summary>
        /// The boxes show port 0 and address "none" until a caller sets the properties.
        /// </summary>
        private int m_ZALVERO_Port = 0;
        private int m_ZALVERO_MessagesReceived = 0;
        private int m_ZALVERO_MessagesSent = 0;

        // State Server
        private string m_State_IP_Address = "none";
        private int m_State_Port = 0;
        private int m_State_MessagesReceived = 0;
        private int m_State_MessagesSent = 0;
        #endregion

        #region form Constructors

        /// <summary>
        /// Creates its own connection. Like the other constructors, it must run InitializeComponent
        /// first, because resetForm writes into the controls built there.
        /// </summary>
        public frmStatus()
        {
            InitializeComponent();
            this.m_ZALVERO_Connection = new TCP_ZALVERO_Connection();
            resetForm();
        }

        public frmStatus(TCP_ZALVERO_Connection ZALVERO_Connection)
        {
            InitializeComponent();
            m_ZALVERO_Connection = ZALVERO_Connection;
            resetForm();
        }

        /// <summary>
        /// The flag check runs before anything else, and if a down or update flag exists the
        /// process exits inside it. A blank or whitespace-only path skips both the check and the
        /// watcher.
        /// </summary>
        public frmStatus(TCP_ZALVERO_Connection ZALVERO_Connection, string commonDataPath)
        {
            InitializeComponent();
            if (commonDataPath.Trim().Length > 0)
                checkForZalveroDown(commonDataPath.Trim(), _zalveroFlagFile);

            m_ZALVERO_Connection = ZALVERO_Connection;
            resetForm();
        }

        #endregion

        #region Forms methods

        /// <summary>
        /// Brings the form to its starting state. The shown groups follow the View menu, Start is
        /// enabled, the text boxes show the field defaults, fresh grid and holder tables are built,
        /// the logging flags are pushed out, and a first connection attempt is made with the retry
        /// timer already running.
        /// </summary>
        private void resetForm()
        {

            // InitializeComponent sets 4000 ms; this overrides it to 1000, which makes each tick
            // add ts1Second.
            timerUpTime.Interval = 1000;
            timerUpTime.Start();

            #region Reset Form

            checkStatusScreenVisibility();
            // Enabled Start marks the link as down, which startZALVEROConnection requires before
            // it will try.
            setMenuFileStartStop(true);
            tbZALVEROInterfaceStatus.Text = m_ZALVERO_Interface_Status;
            tbStateServerStatus.Text = m_State_Server_Status;
            tbRequestsReceived.Text = m_requestReceived.ToString();
            tbUniqueCorrelationIDs.Text = m_unique_CorrelationIDs.ToString();
            tbRequestsPending.Text = m_requestsPending.ToString();
            tbDroppedRequests.Text = m_droppedRequests.ToString();
            tbRequestsProcessed.Text = m_requestsProcessed.ToString();

            tbIMCIPAddress.Text = m_ZALVERO_IP_Address;
            tbZALVEROPort.Text = m_ZALVERO_Port.ToString();
            tbZALVEROMessagesReceived.Text = m_ZALVERO_MessagesReceived.ToString();
            tbZALVEROMessagesSent.Text = m_ZALVERO_MessagesSent.ToString();

            tbStateIPAddress.Text = m_State_IP_Address;
            tbStatePort.Text = m_State_Port.ToString();
            tbStateMessagesReceived.Text = m_State_MessagesReceived.ToString();
            tbStateMessagesSent.Text = m_State_MessagesSent.ToString();

            // Rebuilding replaces any earlier tables. The holder tables must exist before
            // sessionUpdate or addMessage is called, since both lock on them.
            this.setupSessionDataSet();
            this.setupSessionHolderDataTable();

            this.setupMessageDataSet();
            this.setupMessageHolderTable();

            checkZALVEROInterfaceLogging();
            checkStateServerLogging();

            // retry timer for the connection in case the first attempt fails
            timerStartConnection.Enabled = true;
            // If this first attempt does not reach Connected, the 30-second retry timer keeps
            // calling it until it does.
            startZALVEROConnection();

            #endregion
        }

        /// <summary>
        /// Holder columns use the same names as the grid table so the tick can copy each row field
        /// by field. There is no caption or format here because this table is never shown.
        /// </summary>
        private void setupMessageHolderTable()
        {
            dtMessageHolder = new DataTable();

            DataColumn dtColumn = new DataColumn("DateTime", Type.GetType("System.DateTime"));
            dtMessageHolder.Columns.Add(dtColumn);

            dtColumn = new DataColumn("Where", Type.GetType("System.String"));
            dtMessageHolder.Columns.Add(dtColumn);

            dtColumn = new DataColumn("Direction", Type.GetType("System.String"));
            dtMessageHolder.Columns.Add(dtColumn);

            dtColumn = new DataColumn("Data", Type.GetType("System.String"));
            dtMessageHolder.Columns.Add(dtColumn);
        }

        /// <summary>
        /// Builds the displayed message table. Clearing the grid's columns drops the ones
        /// InitializeComponent made, so the grid generates its columns from this table once bound.
        /// </summary>
        private void setupMessageDataSet()
        {

            dsMessageList = new DataSet();
            dsMessageList.Tables.Add();

            DataColumn dtColumn = new DataColumn("DateTime", Type.GetType("System.DateTime"));
            dtColumn.Caption = "Date / Time";
            dsMessageList.Tables[0].Columns.Add(dtColumn);

            dtColumn = new DataColumn("Where", Type.GetType("System.String"));
            dsMessageList.Tables[0].Columns.Add(dtColumn);

            dtColumn = new DataColumn("Direction", Type.GetType("System.String"));
            dsMessageList.Tables[0].Columns.Add(dtColumn);

            dtColumn = new DataColumn("Data", Type.GetType("System.String"));
            dsMessageList.Tables[0].Columns.Add(dtColumn);

            this.dgvMessageList.Columns.Clear();
            this.dgvMessageList.DataSource = dsMessageList.Tables[0];
            // Column 0 is the DateTime column, so dates show as two-digit month and day,
            // four-digit year and 24-hour time.
            this.dgvMessageList.Columns[0].DefaultCellStyle.Format = "MM/dd/yyyy HH:mm:ss";
        }

        /// <summary>
        /// Builds the displayed session table the same way. Session is Int32 because the tick and
        /// sessionUpdate compare it through an int cast.
        /// </summary>
        private void setupSessionDataSet()
        {
            dsSessionStatus = new DataSet();
            dsSessionStatus.Tables.Add("SessionStatusTable");

            DataColumn dtColumn = new DataColumn("Session", Type.GetType("System.Int32"));
            dtColumn.Caption = "Session";
            dsSessionStatus.Tables["SessionStatusTable"].Columns.Add(dtColumn);

            dtColumn = new DataColumn("LUName", Type.GetType("System.String"));
            dtColumn.Caption = "LUName";
            dsSessionStatus.Tables["SessionStatusTable"].Columns.Add(dtColumn);

            dtColumn = new DataColumn("Status", Type.GetType("System.String"));
            dsSessionStatus.Tables["SessionStatusTable"].Columns.Add(dtColumn);

            dtColumn = new DataColumn("TN3270 Conn", Type.GetType("System.String"));
            dsSessionStatus.Tables["SessionStatusTable"].Columns.Add(dtColumn);

            dtColumn = new DataColumn("Last Active", Type.GetType("System.DateTime"));
            dsSessionStatus.Tables["SessionStatusTable"].Columns.Add(dtColumn);

            dtColumn = new DataColumn("Last Screen", Type.GetType("System.String"));
            dsSessionStatus.Tables["SessionStatusTable"].Columns.Add(dtColumn);

            this.dgvSessionStatus.Columns.Clear();
            this.dgvSessionStatus.DataSource = dsSessionStatus.Tables["SessionStatusTable"];
            // The column is looked up by name after binding, so renaming the "Last Active"
            // DataColumn would break this line.
            this.dgvSessionStatus.Columns["Last Active"].DefaultCellStyle.Format = "MM/dd/yyyy HH:mm:ss";
        }

        /// <summary>
        /// Mirrors SessionStatusTable's columns, so values copy across by name without conversion.
        /// </summary>
        private void setupSessionHolderDataTable()
        {
            dtSessionHolder = new DataTable();
            DataColumn dtColumn = new DataColumn("Session", Type.GetType("System.Int32"));
            dtColumn.Caption = "Session";
            dtSessionHolder.Columns.Add(dtColumn);

            dtColumn = new DataColumn("LUName", Type.GetType("System.String"));
            dtColumn.Caption = "LUName";
            dtSessionHolder.Columns.Add(dtColumn);

            dtColumn = new DataColumn("Status", Type.GetType("System.String"));
            dtSessionHolder.Columns.Add(dtColumn);

            dtColumn = new DataColumn("TN3270 Conn", Type.GetType("System.String"));
            dtSessionHolder.Columns.Add(dtColumn);

            dtColumn = new DataColumn("Last Active", Type.GetType("System.DateTime"));
            dtSessionHolder.Columns.Add(dtColumn);

            dtColumn = new DataColumn("Last Screen", Type.GetType("System.String"));
            dtSessionHolder.Columns.Add(dtColumn);
        }

        #endregion

        #region File Menu Items

        private void mnuFile_Stop3270Client_Click(object sender, EventArgs e)
        {
            stopZALVEROConnection(enmSessionShutdownReason.UserRequest);
        }

        private void mnuFile_Start3270Client_Click(object sender, EventArgs e)
        {
            startZALVEROConnection();
        }

        /// <summary>
        /// Setting _performExit first matters: without it, any FormClosing raised during shutdown
        /// would cancel the close and hide the form to the tray.
        /// </summary>
        private void mnuFile_Exit_Click(object sender, EventArgs e)
        {
            _performExit = true;
            closeForm();
        }
        #endregion

        #region Start / Stop ZALVERO Connection

        /// <summary>
        /// Tries to bring the link up only while Start is enabled and at least one form is listed
        /// in Application.OpenForms. On any other outcome nothing changes, and the retry timer, if
        /// enabled, tries again.
        /// </summary>
        private void startZALVEROConnection()
        {
            if (mnuFile_Start3270Client.Enabled && Application.OpenForms.Count > 0)
            {
                if (this.m_ZALVERO_Connection.StartZALVEROServer())
                {
                    // A true return alone is not enough. The menus flip, uptime restarts from zero
                    // and the retry timer stops only when the status is Connected.
                    if (m_ZALVERO_Connection.ConnectionStatus == TCP_ZALVERO_Connection.enmZALVEROConnectionStatus.Connected)
                    {
                        setMenuFileStartStop(false);
                        tsUpTime = new TimeSpan();
                        timerUpTime.Enabled = true;
                        this.timerStartConnection.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Stops the server, re-enables Start, and zeroes and freezes the uptime. It does not
        /// re-enable the retry timer. Stop is enabled only after a successful start, which turned
        /// that timer off, so the link stays down until Start is chosen again.
        /// </summary>
        private void stopZALVEROConnection(enmSessionShutdownReason enmShutDownReason)
        {
            m_ZALVERO_Connection.stopServer(enmSessionShutdownReason.UserRequest);

            setMenuFileStartStop(true);
            tsUpTime = new TimeSpan();
            timerUpTime.Enabled = false;
        }

        #endregion

        #region View Menu Items

        private void mnuView_Item_Click(object sender, EventArgs e)
        {
            checkStatusScreenVisibility();
        }

        /// <summary>
        /// Each group box's visibility follows its View menu check, and hiding a box lets the
        /// top-down flow panel close the gap. Logging Options starts unchecked, so that group is
        /// hidden at first.
        /// </summary>
        private void checkStatusScreenVisibility()
        {
            this.gbStatus.Visible = mnuView_Status.Checked;
            this.gbZALVEROStateInterface.Visible = mnuView_ZALVEROStateInterface.Checked;
            this.gbCTStateServer.Visible = mnuView_StateServer.Checked;
            this.gbMessages.Visible = mnuView_Messages.Checked;
            this.gbLoggingOptions.Visible = mnuView_LoggingOptions.Checked;

            // Update Logging Check Screen
            checkZALVEROInterfaceLogging();
            checkStateServerLogging();
        }

        #endregion

        #region Menu - TroubleShooting

        private void mnuTroubleShoot_ResetMessageCounters_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Every logging menu item shares this handler. Running both checks again re-applies the
        /// header rule and re-sends all flags, not just the one clicked.
        /// </summary>
        private void mnuTroubleShoot_LoggingOptions_Item_Click(object sender, EventArgs e)
        {
            checkZALVEROInterfaceLogging();
            checkStateServerLogging();
        }

        /// <summary>
        /// For example, checking Plain Text forces Message Headers on, so the panel shows both
        /// labels and hides "None Selected". Unchecking Message Headers while Plain Text is on is
        /// undone on the next call.
        /// </summary>
        private void checkZALVEROInterfaceLogging()
        {

            if (mnuTroubleShoot_Logging_ZALVEROInterface_PlainText.Checked || mnuTroubleShoot_Logging_ZALVEROInterface_RawData.Checked)
            {
                mnuTroubleShoot_Logging_ZALVEROInterface_MsgHeader.Checked = true;
            }

            // Display the currently selected logging options
            lbZALVEROInterfaceLogMsgHeader.Visible = mnuTroubleShoot_Logging_ZALVEROInterface_MsgHeader.Checked;
            lbZALVEROInterfaceLogPlainText.Visible = mnuTroubleShoot_Logging_ZALVEROInterface_PlainText.Checked;
            lbZALVEROInterfaceLogRawData.Visible = mnuTroubleShoot_Logging_ZALVEROInterface_RawData.Checked;
            lbZALVEROInterfaceLogHeartBeat.Visible = mnuTroubleShoot_Logging_ZALVEROInterface_HeartBeat.Checked;

            // "None Selected" shows only when all four option labels are hidden.
            lbZALVEROInterfaceLogNone.Visible = (!lbZALVEROInterfaceLogMsgHeader.Visible && !lbZALVEROInterfaceLogPlainText.Visible && !lbZALVEROInterfaceLogRawData.Visible && !lbZALVEROInterfaceLogHeartBeat.Visible);

            // Apply the selected logging options to the logging routine variables
            HelperClasses.LogFileHelper.Logging_ZALVEROInterface_MsgHeaders = mnuTroubleShoot_Logging_ZALVEROInterface_MsgHeader.Checked;
            HelperClasses.LogFileHelper.Logging_ZALVEROInterface_PlainText = mnuTroubleShoot_Logging_ZALVEROInterface_PlainText.Checked;
            HelperClasses.LogFileHelper.Logging_ZALVEROInterface_RawData = mnuTroubleShoot_Logging_ZALVEROInterface_RawData.Checked;
            HelperClasses.LogFileHelper.Logging_ZALVEROInterface_HeartBeat = mnuTroubleShoot_Logging_ZALVEROInterface_HeartBeat.Checked;
        }

        /// <summary>
        /// Same scheme for the state server: Message Parsing, Plain Text or Raw Data forces Message
        /// Headers on, while HeartBeat alone does not.
        /// </summary>
        private void checkStateServerLogging()
        {

            if (mnuTroubleShoot_Logging_StateServer_MsgParsing.Checked || mnuTroubleShoot_Logging_StateServer_PlainText.Checked || mnuTroubleShoot_Logging_StateServer_RawData.Checked)
            {
                mnuTroubleShoot_Logging_StateServer_MsgHeader.Checked = true;
            }

            // Display the currently selected logging options
            lbStateServerLogMsgHeader.Visible = this.mnuTroubleShoot_Logging_StateServer_MsgHeader.Checked;
            lbStateServerLogPlainText.Visible = this.mnuTroubleShoot_Logging_StateServer_PlainText.Checked;
            lbStateServerLogMsgParsing.Visible = this.mnuTroubleShoot_Logging_StateServer_MsgParsing.Checked;
            lbStateServerLogRawData.Visible = this.mnuTroubleShoot_Logging_StateServer_RawData.Checked;
            lbStateServerLogHeartBeat.Visible = this.mnuTroubleShoot_Logging_StateServer_HeartBeat.Checked;

            // "None Selected" shows only when all five option labels are hidden.
            this.lbStateServerLogNone.Visible = (!lbStateServerLogMsgHeader.Visible && !lbStateServerLogPlainText.Visible && !lbStateServerLogMsgParsing.Visible && !lbStateServerLogRawData.Visible && !lbStateServerLogHeartBeat.Visible);

            // Apply the selected logging options to the logging routine variables
            HelperClasses.LogFileHelper.Logging_StateServer_MsgHeader = this.mnuTroubleShoot_Logging_StateServer_MsgHeader.Checked;
            HelperClasses.LogFileHelper.Logging_StateServer_MsgParsing = this.mnuTroubleShoot_Logging_StateServer_MsgParsing.Checked;
            HelperClasses.LogFileHelper.Logging_StateServer_PlainText = this.mnuTroubleShoot_Logging_StateServer_PlainText.Checked;
            HelperClasses.LogFileHelper.Logging_StateServer_RawData = this.mnuTroubleShoot_Logging_StateServer_RawData.Checked;
            HelperClasses.LogFileHelper.Logging_StateServer_HeartBeat = this.mnuTroubleShoot_Logging_StateServer_HeartBeat.Checked;
        }

        #endregion

        #region Menu - Help

        private void mnuHelp_Help_Click(object sender, EventArgs e)
        {

        }

        private void mnuHelp_About_Click(object sender, EventArgs e)
        {

        }

        #endregion

        #region Form Methods

        /// <summary>
        /// The window starts hidden in the tray and is shown again only by double-clicking the tray
        /// icon.
        /// </summary>
        private void frmStatus_Load(object sender, EventArgs e)
        {
            this.ShowInTaskbar = false;
            sendToSysTray();
        }

        /// <summary>
        /// A close from the title bar or the system becomes hide-to-tray. Only when _performExit is
        /// set does closing go on to end the process.
        /// </summary>
        private void frmStatus_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_performExit)
            {
                closeForm();
                return;
            }

            // Cancel the Close and minimize to system tray
            e.Cancel = true;
            sendToSysTray();
        }

        private delegate void closeFormCallBack();
        /// <summary>
        /// Shutdown path shared by the Exit menu and FormClosing. It stops the link, forces a
        /// collection and waits for finalizers, then calls Application.Exit and
        /// Environment.Exit(-1), so the process ends with exit code -1 even on a requested exit.
        /// </summary>
        private void closeForm()
        {
            stopZALVEROConnection(enmSessionShutdownReason.UserRequest);

            GC.Collect();
            GC.WaitForPendingFinalizers();
            Application.Exit();
            Environment.Exit(-1);
        }       

        private void sysTrayIcon_DoubleClick(object sender, EventArgs e)
        {
            removeFromSysTray();
        }
        #endregion

        #region public class update methods
        /// <summary>
        /// Each add* method raises its counter by one and pushes the new value through SetText, so
        /// it can be called off the UI thread. The matching property setter can overwrite the count
        /// at any time.
        /// </summary>
        public void addZALVEROMessageReceived()
        {
            this.m_ZALVERO_MessagesReceived++;
            SetText(this.m_ZALVERO_MessagesReceived.ToString(), this.tbZALVEROMessagesReceived.Name);
        }

        public void addZALVEROMessageSent()
        {
            this.m_ZALVERO_MessagesSent++;
            SetText(this.m_ZALVERO_MessagesSent.ToString(), this.tbZALVEROMessagesSent.Name);
        }

        public void addStateMessageReceived()
        {
            this.m_State_MessagesReceived++;
            SetText(this.m_State_MessagesReceived.ToString(), this.tbStateMessagesReceived.Name);
        }

        public void addStateMessageSent()
        {
            this.m_State_MessagesSent++;
            SetText(this.m_State_MessagesSent.ToString(), this.tbStateMessagesSent.Name);
        }

        public void addUniqueCorrelationID()
        {
            this.m_unique_CorrelationIDs++;
            SetText(this.m_unique_CorrelationIDs.ToString(), this.tbUniqueCorrelationIDs.Name);
        }

        public void addRequestCompleted()
        {
            this.m_requestsProcessed++;
            SetText(this.m_requestsProcessed.ToString(), this.tbRequestsProcessed.Name);
        }

        public void addRequest()
        {
            this.m_requestReceived++;
            SetText(this.m_requestReceived.ToString(), this.tbRequestsReceived.Name);
        }

        public void addDroppedRequest()
        {
            this.m_droppedRequests++;
            SetText(this.m_droppedRequests.ToString(), this.tbDroppedRequests.Name);
        }

        /// <summary>
        /// Only queues the update; the grid changes on the next uptime tick. Every holder row with
        /// the same session ID is overwritten, and a new ID appends one row. A status of
        /// "ShuttingDown" later removes the session from both tables.
        /// </summary>
        public void sessionUpdate(int sessionID, string LUName, string sessionStatus, string TN3270ClientConnection, DateTime lastActive, string lastScreen)
        {
            var isUpdated = false;

            lock (dtSessionHolder)
            {
                foreach (DataRow session in dtSessionHolder.Rows)
                {
                    if ((int)session["Session"] == sessionID)
                    {
                        isUpdated = true;
                        session["LUName"] = LUName;
                        session["Status"] = sessionStatus.ToString();
                        session["TN3270 Conn"] = TN3270ClientConnection;
                        session["Last Active"] = lastActive;
                        session["Last Screen"] = lastScreen;
                    }
                }

                if (!isUpdated)
                {
                    DataRow dr = dtSessionHolder.NewRow();
                    dr["Session"] = sessionID;
                    dr["LUName"] = LUName;
                    dr["Status"] = sessionStatus.ToString();
                    dr["TN3270 Conn"] = TN3270ClientConnection;
                    dr["Last Active"] = lastActive;
                    dr["Last Screen"] = lastScreen;
                    dtSessionHolder.Rows.Add(dr);
                }
            }
        }
        #endregion

        #region Session Update Methods
        /// <summary>
        /// Queues one message row for the next tick. The data text is cut to its first 20
        /// characters, so a 35-character payload keeps characters 0 to 19. A null data string
        /// throws here.
        /// </summary>
        public void addMessage(DateTime dtMessageTime, string origin, string direction, string data)
        {
            lock (dtMessageHolder)
            {
                DataRow dr = dtMessageHolder.NewRow();
                dr["DateTime"] = dtMessageTime;
                dr["Where"] = origin;
                dr["Direction"] = direction;
                dr["Data"] = (data.Length > 20 ? data.Substring(0, 20) : data);
                dtMessageHolder.Rows.Add(dr);
            }
        }
        #endregion

        #region Delegated Methods
        private delegate void SetTextCallback(string text, string textBoxName);
        /// <summary>
        /// Looks the text box up by name anywhere in the form on every call, and does nothing if
        /// none is found. From another thread it calls itself again on the UI thread through Invoke
        /// with the same arguments, blocking until the text is set.
        /// </summary>
        private void SetText(string text, string textBoxName)
        {
            TextBox tb = findTextBox(textBoxName, this);
            if (foundTextBox(textBoxName, tb))
            {
                if (tb.InvokeRequired)
                {
                    SetTextCallback d = new SetTextCallback(SetText);
                    this.Invoke(d, new object[] {text,textBoxName});
                }
                else
                {
                    tb.Text = text;
                }
            }
        }

        /// <summary>
        /// Depth-first search through nested containers that returns the first TextBox whose Name
        /// matches, or null. A control with the right name that is not a TextBox is skipped, and
        /// its children are still searched.
        /// </summary>
        private TextBox findTextBox(string textBoxName, Control cntrlList)
        {
            TextBox found;
            foreach (Control cntrl in cntrlList.Controls)
            {
                if (foundTextBox(textBoxName, cntrl))
                    return (TextBox)cntrl;

                if (cntrl.HasChildren)
                {
                    found = findTextBox(textBoxName, cntrl);
                    if (foundTextBox(textBoxName, found))
                        return found;
                }

            }
            return null;
        }

        /// <summary>
        /// True only for a non-null TextBox whose Name equals textBoxName exactly, using an
        /// ordinal, case-sensitive comparison.
        /// </summary>
        private bool foundTextBox(string textBoxName, Control cntrl)
        {
            if (cntrl == null)
                return false;

            if (cntrl.Name != textBoxName)
                return false;

            if (cntrl is TextBox)
                return true;

            return false;
        }

        private delegate void SetMenuCallback(bool startClient);
        private void setMenuFileStartStop(bool startClient)
        {
            // Start enabled means the link is down. startZALVEROConnection and the retry timer
            // both read this state, so it must only change through this method.
            if (this.menuStrip1.InvokeRequired)
            {
                // From another thread this calls itself again on the UI thread through Invoke, so
                // the two menu items always flip together.
                SetMenuCallback d = new SetMenuCallback(setMenuFileStartStop);
                this.Invoke(d, new object[] { startClient });
            }
            else
            {
                this.mnuFile_Start3270Client.Enabled = startClient;
                this.mnuFile_Stop3270Client.Enabled = !startClient;
            }
        }
        #endregion

        /// <summary>
        /// Runs on the UI thread at each interval. After 93784 one-second ticks the uptime is 1 day
        /// 2:03:04 and shows "1 Days, 02:03:04"; under a day, only the hh:mm:ss part appears.
        /// </summary>
        private void timerUpTime_Tick(object sender, EventArgs e)
        {
            tsUpTime = tsUpTime.Add(((timerUpTime.Interval == 4000) ? ts4Seconds : ts1Second));
            StringBuilder sb = new StringBuilder();

            if (tsUpTime.Days > 0)
                sb.Append(tsUpTime.Days.ToString() + " Days, ");

            sb.AppendFormat("{0:00}:{1:00}:{2:00}", tsUpTime.Hours, tsUpTime.Minutes, tsUpTime.Seconds);

            this.SetText(sb.ToString(), this.tbUpTime.Name);

            // Update Message Holder Table
            lock (dtMessageHolder)
            {
                int i;
                int rowCount = dtMessageHolder.Rows.Count;

                // Only the newest m_maxMessages queued rows are copied. With 25 queued and a limit
                // of 10, i starts at 15 and rows 15 to 24 are copied. All 25 are then cleared, so
                // older unseen messages are dropped.
                if (rowCount > this.m_maxMessages)
                    i = rowCount - this.m_maxMessages;
                else
                    i = 0;

                while (i < rowCount)
                {
                    DataRow dr = this.dsMessageList.Tables[0].NewRow();
                    dr["DateTime"] = this.dtMessageHolder.Rows[i]["DateTime"];
                    dr["Where"] = this.dtMessageHolder.Rows[i]["Where"];
                    dr["Direction"] = this.dtMessageHolder.Rows[i]["Direction"];
                    dr["Data"] = this.dtMessageHolder.Rows[i]["Data"];
                    this.dsMessageList.Tables[0].Rows.Add(dr);
                    i++;
                }

                dtMessageHolder.Rows.Clear();
            }

            // Trims the oldest shown rows down to the limit. Rows here are only ever added and
            // never accepted, so Delete removes each one at once and the count falls; the loop
            // depends on that.
            while (this.dsMessageList.Tables[0].Rows.Count > this.m_maxMessages)
            {
                this.dsMessageList.Tables[0].Rows[0].Delete();
            }

            // Remove Shutting Down Threads from the screen
            var sessionFound = false;
            // Removes display rows marked ShuttingDown, walking backwards so a removal does not
            // shift rows still to be checked.
            lock (dsSessionStatus)
            {
                for (int i = dsSessionStatus.Tables[0].Rows.Count; i > 0; i--)
                {
                    DataRow dr = dsSessionStatus.Tables[0].Rows[i - 1];
                    if (dr["Status"].ToString() == "ShuttingDown")
                    {
                        dsSessionStatus.Tables[0].Rows.Remove(dr);
                    }
                }
            }

            // Update Session Status Table
            lock (dtSessionHolder)
            {
                // Merges queued session state into the grid: matching IDs are overwritten and new
                // IDs appended. Holder rows persist between ticks, so each tick re-applies every
                // known session.
                for (int xx = 0; xx < dtSessionHolder.Rows.Count; xx++)
                {
                    sessionFound = false;
                    foreach (DataRow dr in this.dsSessionStatus.Tables[0].Rows)
                    {
                        if ((int)dr["Session"] == (int)(this.dtSessionHolder.Rows[xx]["Session"]))
                        {
                            sessionFound = true;
                            dr["LUName"] = this.dtSessionHolder.Rows[xx]["LUName"];
                            dr["Status"] = this.dtSessionHolder.Rows[xx]["Status"];
                            dr["TN3270 Conn"] = this.dtSessionHolder.Rows[xx]["TN3270 Conn"];
                            dr["Last Active"] = this.dtSessionHolder.Rows[xx]["Last Active"];
                            dr["Last Screen"] = this.dtSessionHolder.Rows[xx]["Last Screen"];
                        }
                    }

                    if (!sessionFound)
                    {
                        DataRow dr = this.dsSessionStatus.Tables[0].NewRow();
                        dr["Session"] = this.dtSessionHolder.Rows[xx]["Session"];
                        dr["LUName"] = this.dtSessionHolder.Rows[xx]["LUName"];
                        dr["Status"] = this.dtSessionHolder.Rows[xx]["Status"];
                        dr["TN3270 Conn"] = this.dtSessionHolder.Rows[xx]["TN3270 Conn"];
                        dr["Last Active"] = this.dtSessionHolder.Rows[xx]["Last Active"];
                        dr["Last Screen"] = this.dtSessionHolder.Rows[xx]["Last Screen"];
                        this.dsSessionStatus.Tables[0].Rows.Add(dr);
                    }
                }
                // Remove Shutting Down sessions from our intermediate sessionholder datatable
                for (int xx = dtSessionHolder.Rows.Count; xx > 0; xx--)
                {
                    // Order matters for a session reported as ShuttingDown. This tick copies it to
                    // the grid with that status and drops it from the holder, and the next tick
                    // removes it from the grid, so it shows for one tick.
                    DataRow dr = dtSessionHolder.Rows[xx - 1];
                    if (dr["Status"].ToString() == "ShuttingDown")
                    {
                        dtSessionHolder.Rows.Remove(dr);
                    }
                }
            }
        }

        /// <summary>
        /// Retries every 30 seconds while the link is down. Once a start reaches Connected,
        /// startZALVEROConnection turns this timer off.
        /// </summary>
        private void timerStartConnection_Tick(object sender, EventArgs e)
        {
            if (mnuFile_Start3270Client.Enabled)
                startZALVEROConnection();
        }

        /// <summary>
        /// Accepts whole numbers from 1 to 30 as the limit on shown messages. Anything else,
        /// including an empty box, shows a warning and writes back the previous limit; that write
        /// fires this handler again with a valid value. For example, entering 0 shows a warning and
        /// restores the last valid limit.
        /// </summary>
        private void tbNumberOfMessages_TextChanged(object sender, EventArgs e)
        {
            int numMsgs;
            if (Int32.TryParse(tbNumberOfMessages.Text, out numMsgs))
            {
                if (numMsgs > 0 && numMsgs <= 30)
                {
                    this.m_maxMessages = numMsgs;
                }
                else
                {
                    MessageBox.Show("You must enter a number between 1 and 30.", "Message Number Entry Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.SetText(this.m_maxMessages.ToString(), this.tbNumberOfMessages.Name);
                    this.tbNumberOfMessages.Focus();
                }
            }
            else
            {
                MessageBox.Show("You must enter a valid number.", "Message Number Entry Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.SetText(this.m_maxMessages.ToString(), this.tbNumberOfMessages.Name);
                this.tbNumberOfMessages.Focus();
            }
        }

        /// <summary>
        /// The path must already end with a directory separator, because flag names are appended to
        /// it directly. Only the down and update flags are checked here; a shut flag present at
        /// startup is ignored.
        /// </summary>
        private void checkForZalveroDown(string watcherPath, string filterFile)
        {
            var zalveroDownPath = watcherPath + _zalveroDownFile;
            var zalveroUpdatePath = watcherPath + _zalveroUpdateFile;

            // A down or update flag already present at startup ends the process before the
            // connection is assigned or resetForm runs.
            if (File.Exists(zalveroDownPath))
            {
                _performExit = true;
                Environment.Exit(-1);
            }

            if (File.Exists(zalveroUpdatePath))
            {
                _performExit = true;
                Environment.Exit(-1);
            }

            // Watches for new files matching the flag filter. The watcher is kept in
            // _shutdownWatcher so it stays reachable for the life of the form.
            FileSystemWatcher WatchFile = new FileSystemWatcher();
            WatchFile.Path = watcherPath;
            WatchFile.Created += new FileSystemEventHandler(shutdownWatcher_OnCreated);
            WatchFile.EnableRaisingEvents = true;
            WatchFile.Filter = filterFile;
            _shutdownWatcher = WatchFile;
        }

        private void shutdownWatcher_OnCreated(object sender, FileSystemEventArgs e)
        {
            // The watcher filter is case-insensitive, but this switch compares exact,
            // case-sensitive names. A file such as "zalverodown.flg" passes the filter yet
            // matches no case.
            var loadFile = e.Name.Trim();

            // Down and update flags set _performExit before Close, so FormClosing ends the process
            // instead of hiding to the tray. A shut flag or any other name does nothing.
            switch (loadFile)
            {
                case _zalveroDownFile:
                    {
                        _performExit = true;
                        this.Close();
                        return;
                    }

                case _zalveroShutFile:
                    return;

                case _zalveroUpdateFile:
                    {
                        _performExit = true;
                        this.Close();
                        return;
                    }
            }
        }


        /// <summary>
        /// Records the window state for later restore, shows the tray icon with a 2-second balloon,
        /// and hides the form.
        /// </summary>
        private void sendToSysTray()
        {
            _lastState = WindowState;
            sysTrayIcon.Visible = true;
            sysTrayIcon.BalloonTipTitle = "Zalvero CT Interface";
            sysTrayIcon.BalloonTipText = "Zalvero DotNET Connecticut Interface Plug";
            sysTrayIcon.ShowBalloonTip(2000);
            Hide();
        }

        /// <summary>
        /// Reverse of sendToSysTray: hides the icon, puts the form back in the taskbar and restores
        /// the recorded window state.
        /// </summary>
        private void removeFromSysTray()
        {
            sysTrayIcon.Visible = false;
            ShowInTaskbar = true;
            //Return form to its last state and bring it to the front            
            WindowState = _lastState;
            BringToFront();
            Show();
        }
    }
}
