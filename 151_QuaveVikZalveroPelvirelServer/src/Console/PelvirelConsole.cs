/*
 * Hosts a Windows Forms window that loads socket, serial and Pelvirel settings from three XML
 * sections into editable two-column list views. It copies those values into a ConfigurationManager
 * and writes each later edit back to both. The constructor builds a DisplayManager, a QueueManager
 * over a command queue and a response queue, and the ConfigurationManager, then hands all three to
 * a CommunicationManager. The start and purge buttons post that manager's open, close and purge
 * calls back onto the UI thread. Display updates from manager events go through helpers that check
 * InvokeRequired and marshal with BeginInvoke. Each activity line gets a timestamp and is logged,
 * shown in color, both or neither, depending on two checkboxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using QuaveVik.Zalvero.PelvirelServer.Data;
using QuaveVik.Zalvero.PelvirelServer.Enums;
using QuaveVik.Zalvero.PelvirelServer.Helpers;
using QuaveVik.Zalvero.PelvirelServer.Managers;

namespace QuaveVik.Zalvero.PelvirelServer.Console
{
    /// <summary>
    /// Main window: it edits the socket, serial and Pelvirel settings stored in XML, starts and stops
    /// the server and the serial link, and shows activity, client and queue state that the managers
    /// report.
    /// </summary>
    public class PelvirelConsole : Form
    {
        /// <summary>
        /// Created in Initialize and handed to the QueueManager, which reports their item counts
        /// back to the form through events.
        /// </summary>
        private CommandQueue _commandQueue;
        private ResponseQueue _responseQueue;

        /// <summary>
        /// Initialize creates the display, queue and configuration managers; the constructor builds
        /// the CommunicationManager afterwards from those three.
        /// </summary>
        private DisplayManager _displayManager;
        private QueueManager _queueManager;
        private ConfigurationManager _configurationManager;
        private CommunicationManager _communicationManager;

        /// <summary>
        /// Window title; OnTextChanged sets Text back to this value, so the handlers retitle the
        /// form by changing this field and then calling OnTextChanged.
        /// </summary>
        private string _consoleTitle = string.Empty;        
        private List<Clients> _connectedClientsList = new List<Clients>();

        /// <summary>
        /// Editor control for the cell being edited; cleared at each click and shared by all three
        /// list views.
        /// </summary>
        private Control _editorControl;
        /// <summary>
        /// Toggle state for the two start buttons; each click flips its flag and chooses between
        /// the start path and the stop path.
        /// </summary>
        private bool _socketStarted;
        private bool _commPortStarted;

        private System.ComponentModel.IContainer components;
        private GroupBox socketEditorGroupBox;
        private ExtendedListView socketEditorListView;
        private ColumnHeader socketSetting;
        private ColumnHeader socketValue;
        private GroupBox commPortEditorGroupBox;
        private ExtendedListView commPortEditorListView;
        private ColumnHeader commPortSeting;
        private ColumnHeader commPortValue;
        private GroupBox activityGroupBox;
        private RichTextBox activityDisplay;
        private GroupBox socketButtonsGroupBox;
        private GroupBox pelvirelSettingsGroupBox;
        private Button cmdSocketStart;
        private Button cmdCommPortStart;
        private ExtendedListView pelvirelEditorListView;
        private ColumnHeader pelvirelSetting;
        private ColumnHeader pelvirelValue;
        private Button cmdPurgeReceiveBuffer;
        private TextBox commandCountTextBox;
        private TextBox responseCountTextBox;
        private Label respCountLabel;
        private Button cmdPurgeCommandQueue;
        private Button cmdPurgeResponseQueue;
        private TextBox totalClientConnectionsTextBox;
        private Label activeConnectionsLabel;
        private DataGridView dataGridView;
        private GroupBox startStopGroupbox;
        private GroupBox setupGroupbox;
        private Label cmdCountLabel;
        private CheckBox saveTraceCheckbox;
        private CheckBox displayActivityCheckbox;
        private DataGridViewTextBoxColumn colLocalPoint;
        private DataGridViewTextBoxColumn colRemotePoint;
        private Label label5;
        private Label label2;
        /// <summary>
        /// Index 0 holds the green circle image and index 1 the red one; label2 and label5 switch
        /// between them as the server and serial link start and stop.
        /// </summary>
        private ImageList imageList;

        /// <summary>
        /// Signatures match the Display and Set helpers, so those helpers can be queued with
        /// BeginInvoke onto the thread that owns the control.
        /// </summary>
        private delegate void DisplayGridViewDelegate(DataGridView gv, List<Clients> c);
        private delegate void DisplayRichTextBoxDataDelegate(RichTextBox rtb, string str);
        private delegate void DisplayTextBoxDataDelegate(TextBox tb, string str);
        private delegate void SetForeColorDelegate(RichTextBox rtb, ActivityType activityType);


        #region Constructor
        /// <summary>
        /// InitializeComponent must run first because Initialize hooks events on the list views it
        /// creates. Initialize must run before the CommunicationManager is built because it creates
        /// the three managers passed to it.
        /// </summary>
        public PelvirelConsole()
        {
            InitializeComponent();
            Initialize();

            _communicationManager = new CommunicationManager(_displayManager, _queueManager, _configurationManager);
            // Client-list changes refresh the connection count box and the endpoint grid.
            _communicationManager.ConnectedClients += new ConnectedClientListEventHandler(communicationManager_ConnectedClients);
        }
        #endregion


        /// <summary>
        /// Hooks editing and hover events on the three settings list views, then builds the queues
        /// and managers and subscribes the form to their activity and count events.
        /// </summary>
        private void Initialize()
        {
            socketEditorListView.DoubleClickActivation = true;
            socketEditorListView.SubItemEndEditing += new SubItemEndEditingEventHandler(socketEditorListView_SubItemEndEditing);
            socketEditorListView.SubItemClicked += new SubItemEventHandler(socketEditorListView_SubItemClicked);
            socketEditorListView.MouseMove += new MouseEventHandler(socketEditorListView_MouseMove);
            socketEditorListView.SubItemBeginEditing += new SubItemEventHandler(socketEditorListView_SubItemBeginEditing);
            
            commPortEditorListView.DoubleClickActivation = true;
            commPortEditorListView.SubItemEndEditing += new SubItemEndEditingEventHandler(commPortEditorListView_SubItemEndEditing);
            commPortEditorListView.SubItemClicked += new SubItemEventHandler(commPortEditorListView_SubItemClicked);
            commPortEditorListView.MouseMove += new MouseEventHandler(commPortEditorListView_MouseMove);
            commPortEditorListView.SubItemBeginEditing += new SubItemEventHandler(commPortEditorListView_SubItemBeginEditing);
            
            pelvirelEditorListView.DoubleClickActivation = true;
            pelvirelEditorListView.SubItemEndEditing += new SubItemEndEditingEventHandler(pelvirelEditorListView_SubItemEndEditing);
            pelvirelEditorListView.SubItemClicked += new SubItemEventHandler(pelvirelEditorListView_SubItemClicked);
            pelvirelEditorListView.MouseMove += new MouseEventHandler(pelvirelEditorListView_MouseMove);
            pelvirelEditorListView.SubItemBeginEditing += new SubItemEventHandler(pelvirelEditorListView_SubItemBeginEditing);
                        
            // The queues must exist before the QueueManager that wraps them is constructed.
            _commandQueue = new CommandQueue();
            _responseQueue = new ResponseQueue();
            _displayManager = new DisplayManager();
            // The three activity events share the same timestamp, log and display routine.
            _displayManager.DisplayCommPortActivity += new CommPortActivityEventHandler(displayManager_DisplayCommPortActivity);
            _displayManager.DisplaySocketActivity += new SocketActivityEventHandler(displayManager_DisplaySocketActivity);
            _displayManager.ProcessActivity += new ProcessActivityEventHandler(displayManager_ProcessActivity);
            _queueManager = new QueueManager(_commandQueue, _responseQueue);
            _queueManager.CommandCount += new CommandCountChangedEventHandler(queueManager_CommandCount);
            _queueManager.ResponseCount += new ResponseCountChangedEventHandler(queueManager_ResponseCount);
            _configurationManager = new ConfigurationManager();
        }

        /// <summary>
        /// Runs once the controls have their final sizes, so the column widths can be taken from
        /// the real control widths and the XML values added as the second subitem of each row.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Splits each view into two halves, with the second one pixel narrower; a 235-pixel
            // list view gives columns of 117 and 116.
            socketEditorListView.Columns[0].Width = socketEditorListView.Width / 2;
            socketEditorListView.Columns[1].Width = (socketEditorListView.Width / 2) - 1;

            commPortEditorListView.Columns[0].Width = commPortEditorListView.Width / 2;
            commPortEditorListView.Columns[1].Width = (commPortEditorListView.Width / 2) - 1;

            pelvirelEditorListView.Columns[0].Width = pelvirelEditorListView.Width / 2;
            pelvirelEditorListView.Columns[1].Width = (pelvirelEditorListView.Width / 2) - 1;

            // The grid is 233 pixels wide, giving columns of 116 and 115.
            dataGridView.Columns[0].Width = dataGridView.Width / 2;
            dataGridView.Columns[1].Width = (dataGridView.Width / 2) - 1;
               
           
            // Each XML section fills its matching list view by row index.
            System.Xml.Linq.XElement value = XMLParser.GetValue("Socket");
            AddItemsToServerListView(value);

            value = XMLParser.GetValue("Serial");
            AddItemsToCommPortListView(value);

            value = XMLParser.GetValue("Pelvirel");
            AddItemsToPelvirelListView(value);
            
                       
            // Copies the same XML values into the ConfigurationManager, so it holds what the
            // editors show before any start button is pressed.
            UpdateConfigurationManagerSettings();


            // The serial receive-buffer purge stays disabled until a link is started.
            EnableButtons(cmdPurgeReceiveBuffer, false);
            
            // Counters start at zero; the managers' count and client events overwrite them later.
            commandCountTextBox.Text = "0";
            responseCountTextBox.Text = "0";
            totalClientConnectionsTextBox.Text = "0";
        }

        /// <summary>
        /// Any change to Text is replaced with _consoleTitle, so the window always shows that
        /// field.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.Text = _consoleTitle;
        }

        
        #region Stopped and Socket Methods

        /// <summary>
        /// Rows 0 to 3 must be ServerName, ListenIP, ListenPort and RunSocketAsync, in the order
        /// InitializeComponent creates them. Each Add puts the value in column 1. A missing child
        /// element makes Element return null, and reading its Value then throws
        /// NullReferenceException.
        /// </summary>
        private void AddItemsToServerListView(System.Xml.Linq.XElement element)
        {                                                
            _consoleTitle = _configurationManager.ServerName;
            OnTextChanged(new EventArgs());

            socketEditorListView.Items[0].SubItems.Add(element.Element("ServerName").Value);
            socketEditorListView.Items[1].SubItems.Add(element.Element("ListenIP").Value);
            socketEditorListView.Items[2].SubItems.Add(element.Element("ListenPort").Value);
            socketEditorListView.Items[3].SubItems.Add(element.Element("RunSocketAsync").Value);            
        }

        /// <summary>
        /// Sixteen rows, indexes 0 to 15, map to the serial elements in the order
        /// InitializeComponent adds them. Reordering either side puts values against the wrong
        /// setting names.
        /// </summary>
        private void AddItemsToCommPortListView(System.Xml.Linq.XElement element)
        {                                    
            commPortEditorListView.Items[0].SubItems.Add(element.Element("BaudRate").Value);
            commPortEditorListView.Items[1].SubItems.Add(element.Element("DataBits").Value);
            commPortEditorListView.Items[2].SubItems.Add(element.Element("DiscardNull").Value);
            commPortEditorListView.Items[3].SubItems.Add(element.Element("DtrEnable").Value);
            commPortEditorListView.Items[4].SubItems.Add(element.Element("Handshake").Value);
            commPortEditorListView.Items[5].SubItems.Add(element.Element("Parity").Value);
            commPortEditorListView.Items[6].SubItems.Add(element.Element("ParityReplace").Value);
            commPortEditorListView.Items[7].SubItems.Add(element.Element("PortName").Value);
            commPortEditorListView.Items[8].SubItems.Add(element.Element("ReadBufferSize").Value);
            commPortEditorListView.Items[9].SubItems.Add(element.Element("ReadTimeout").Value);
            commPortEditorListView.Items[10].SubItems.Add(element.Element("ReceivedBytesThreshold").Value);
            commPortEditorListView.Items[11].SubItems.Add(element.Element("RtsEnable").Value);
            commPortEditorListView.Items[12].SubItems.Add(element.Element("StopBits").Value);
            commPortEditorListView.Items[13].SubItems.Add(element.Element("WriteBufferSize").Value);
            commPortEditorListView.Items[14].SubItems.Add(element.Element("WriteTimeout").Value);
            commPortEditorListView.Items[15].SubItems.Add(element.Element("RunCommPortAsync").Value);
        }

        /// <summary>
        /// Five Pelvirel rows, following the same index-to-element rule as the other two views.
        /// </summary>
        private void AddItemsToPelvirelListView(System.Xml.Linq.XElement element)
        {
            pelvirelEditorListView.Items[0].SubItems.Add(element.Element("StartupSequence").Value);
            pelvirelEditorListView.Items[1].SubItems.Add(element.Element("LLRetryInterval").Value);
            pelvirelEditorListView.Items[2].SubItems.Add(element.Element("NumberOfLLRetries").Value);
            pelvirelEditorListView.Items[3].SubItems.Add(element.Element("HLRetryInterval").Value);
            pelvirelEditorListView.Items[4].SubItems.Add(element.Element("NumberOfHLRetries").Value);
        }


        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread. Visual styles and the
        /// text rendering default are set before the first form is created.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new PelvirelConsole());
        }


        /// <summary>
        /// Off the UI thread, queues SetColor with BeginInvoke and returns at once; on it, applies
        /// the color directly. The activity handlers call this before DisplayRichTextBoxData on the
        /// same thread, so the two queued calls run in that order and the color is set before the
        /// text arrives.
        /// </summary>
        private void SetForeColor(RichTextBox rtb, ActivityType activityType)
        {
            if (rtb.InvokeRequired)
            {
                SetForeColorDelegate d = new SetForeColorDelegate(SetColor);
                object[] param = { rtb, activityType };
                rtb.BeginInvoke(d, param);
                return;
            }

            SetColor(rtb, activityType);
        }
        
        /// <summary>
        /// Clears any selection and puts the caret at the end, so the chosen SelectionColor applies
        /// to the next appended text instead of recoloring earlier lines.
        /// </summary>
        private void SetColor(RichTextBox rtb, ActivityType activityType)
        {
            if (rtb != null)
            {
                rtb.SelectedText = string.Empty;
                rtb.SelectionStart = rtb.Text.Length;

                // Incoming is lime, Outgoing light sky blue, Error salmon, Warning yellow and
                // PacketBuild plum; Information and any other value are white.
                switch (activityType)
                {
                    case ActivityType.Incoming:
                        rtb.SelectionColor = Color.Lime;
                        break;
                    case ActivityType.Outgoing:
                        rtb.SelectionColor = Color.LightSkyBlue;
                        break;
                    case ActivityType.Error:
                        rtb.SelectionColor = Color.Salmon;
                        break;
                    case ActivityType.Information:
                        rtb.SelectionColor = Color.White;
                        break;
                    case ActivityType.Warning:
                        rtb.SelectionColor = Color.Yellow;
                        break;
                    case ActivityType.PacketBuild:
                        rtb.SelectionColor = Color.Plum;
                        break;
                    default:
                        rtb.SelectionColor = Color.White;
                        break;
                }
            }
        }


        /// <summary>
        /// Uses the same marshaling pattern as SetForeColor: the update is queued when called off
        /// the UI thread and applied directly otherwise.
        /// </summary>
        private void DisplayTextBoxData(TextBox tb, string str)
        {
            if (tb.InvokeRequired)
            {
                DisplayTextBoxDataDelegate d = new DisplayTextBoxDataDelegate(DisplayTextBox);
                object[] param = { tb, str };
                tb.BeginInvoke(d, param);
                return;
            }

            DisplayTextBox(tb, str);
        }

        /// <summary>
        /// Replaces the whole text, so a counter box shows only the latest value reported.
        /// </summary>
        private void DisplayTextBox(TextBox tb, string str)
        {
            if (tb != null)
                tb.Text = str;
        }

        /// <summary>
        /// Lines queued from one thread run in call order, so activity appears in the order its
        /// events fired there.
        /// </summary>
        private void DisplayRichTextBoxData(RichTextBox rtb, string str)
        {
            if (rtb.InvokeRequired)
            {
                DisplayRichTextBoxDataDelegate d = new DisplayRichTextBoxDataDelegate(DisplayRichTextBox);
                object[] param = { rtb, str };
                rtb.BeginInvoke(d, param);
                return;   
            }

            DisplayRichTextBox(rtb, str);
        }

        /// <summary>
        /// Each line ends with a carriage return. Selecting the empty range at the end and
        /// scrolling to the caret keeps the newest line in view.
        /// </summary>
        private void DisplayRichTextBox(RichTextBox rtb, string str)
        {
            if (rtb != null)
            {
                rtb.AppendText(str + "\r");
                rtb.Select(rtb.Text.Length, 0);
                rtb.ScrollToCaret();
            }
        }


        /// <summary>
        /// Marshals a full grid refresh to the UI thread the same way.
        /// </summary>
        private void DisplayGridViewData(DataGridView gv, List<Clients> c)
        {
            if (gv.InvokeRequired)
            {
                DisplayGridViewDelegate d = new DisplayGridViewDelegate(DisplayGridView);
                object[] param = { gv, c };
                gv.BeginInvoke(d, param);
                return;
            }

            DisplayGridView(gv, c);
        }

        /// <summary>
        /// Clears every row and rebuilds one row per client from its local and remote endpoint
        /// strings, so the grid shows only the last list received; an empty list leaves it empty.
        /// </summary>
        private void DisplayGridView(DataGridView gv, List<Clients> c)
        {
            if (gv != null)
            {
                dataGridView.Rows.Clear();

                c.ForEach(s => dataGridView.Rows.Add(new string[] { s.LocalEndPoint, s.RemoteEndPoint }));
            }
        }
            

        #endregion


        #region Manager Events

        /// <summary>
        /// The prefix holds the date, a literal " T " and the time to hundredths of a second, so a
        /// seconds field reads like 07.42. The same string goes to both the log and the display, so
        /// their entries match.
        /// </summary>
        protected void displayManager_DisplayCommPortActivity(object sender, CommPortActivityEventArgs e)
        {
            string msg = string.Format("[ {0} ] - ", DateTime.Now.ToString("yyyy'-'MM'-'dd' T 'HH':'mm':'ss.ff"));

            // Logging and display are independent: either, both or neither happen, depending on
            // the two checkboxes.
            if (saveTraceCheckbox.Checked)
                LogFileWriter.writeToLogFile(msg + e.ActivityMessage);
           
            if (displayActivityCheckbox.Checked)
            {
                // The color is set before the text, so the new line is drawn in the color for its
                // activity type.
                SetForeColor(activityDisplay, e.ActivityType);
                DisplayRichTextBoxData(activityDisplay, msg + e.ActivityMessage);
            }
        }

        /// <summary>
        /// Same routine as the serial handler, applied to socket activity.
        /// </summary>
        protected void displayManager_DisplaySocketActivity(object sender, SocketActivityEventArgs e)
        {
            string msg = string.Format("[ {0} ] - ", DateTime.Now.ToString("yyyy'-'MM'-'dd' T 'HH':'mm':'ss.ff"));
            
            if (saveTraceCheckbox.Checked)
                LogFileWriter.writeToLogFile(msg + e.ActivityMessage);
            
            if (displayActivityCheckbox.Checked)
            {
                SetForeColor(activityDisplay, e.ActivityType);
                DisplayRichTextBoxData(activityDisplay, msg + e.ActivityMessage);
            }
        }

        /// <summary>
        /// Same routine again, applied to process activity.
        /// </summary>
        protected void displayManager_ProcessActivity(object sender, ProcessActivityEventArgs e)
        {
            string msg = string.Format("[ {0} ] - ", DateTime.Now.ToString("yyyy'-'MM'-'dd' T 'HH':'mm':'ss.ff"));
            
            if (saveTraceCheckbox.Checked)
                LogFileWriter.writeToLogFile(msg + e.ActivityMessage);
                     
            if (displayActivityCheckbox.Checked)
            {
                SetForeColor(activityDisplay, e.ActivityType);                
                DisplayRichTextBoxData(activityDisplay, msg + e.ActivityMessage);
            }
        }


        /// <summary>
        /// Count events go through the marshaling helper, so they can be raised from a thread other
        /// than the UI thread.
        /// </summary>
        protected void queueManager_CommandCount(object sender, CommandCountChangedEventArgs e)
        {
            DisplayTextBoxData(commandCountTextBox, e.CommandItemsCount.ToString());
        }

        protected void queueManager_ResponseCount(object sender, ResponseCountChangedEventArgs e)
        {
            DisplayTextBoxData(responseCountTextBox, e.ResponseItemsCount.ToString());       
        }


        /// <summary>
        /// A null list is ignored and the previous count and grid stay as they were; otherwise both
        /// are replaced from the same list, so they agree.
        /// </summary>
        protected void communicationManager_ConnectedClients(object sender, ConnectedClientListEventArgs e)
        {
            if (e.ConnectedClientsList != null)
            {
                _connectedClientsList.Clear();

                DisplayTextBoxData(totalClientConnectionsTextBox, e.ConnectedClientsList.Count().ToString());
                DisplayGridViewData(dataGridView, e.ConnectedClientsList);
            }
        }

        #endregion


        #region ETableView Handlers

        /// <summary>
        /// Hover handling for all three editors is delegated to ExtendedListViewEditor.
        /// </summary>
        protected void socketEditorListView_MouseMove(object sender, MouseEventArgs e)
        {
            ExtendedListViewEditor.MouseMove(sender, e);
        }

        /// <summary>
        /// Matches on the row's column-0 text, stores the edited value in the ConfigurationManager
        /// and writes it to the Socket section of the XML, so it applies now and on the next load.
        /// A name not in the switch changes nothing, but the buttons are still re-enabled.
        /// </summary>
        protected void socketEditorListView_SubItemEndEditing(object sender, SubItemEndEditingEventArgs e)
        {
            switch (e.Item.Text)
            {
                // A new server name also retitles the window through _consoleTitle.
                case "ServerName":
                    _configurationManager.ServerName = e.DisplayText;
                    XMLParser.SetValue("Socket", "ServerName", e.DisplayText);
                    _consoleTitle = _configurationManager.ServerName;
                    OnTextChanged(new EventArgs());
                    break;
                case "ListenIP":
                    _configurationManager.ListenIP = e.DisplayText;
                    XMLParser.SetValue("Socket", "ListenIP", e.DisplayText);
                    break;
                case "ListenPort":
                    _configurationManager.ListenPort = e.DisplayText;
                    XMLParser.SetValue("Socket", "ListenPort", e.DisplayText);
                    break;
                case "RunSocketAsync":
                    _configurationManager.RunSocketAsync = e.DisplayText;
                    XMLParser.SetValue("Socket", "RunSocketAsync", e.DisplayText);
                    break;               
            }

            // Reverses the disable done in SubItemBeginEditing. Passing null targets both start
            // buttons and both queue purge buttons, but not the receive-buffer purge.
            EnableButtons(null, true);
        }
        
        /// <summary>
        /// Drops the reference to any previous editor before a new one is chosen.
        /// </summary>
        protected void socketEditorListView_SubItemClicked(object sender, SubItemEventArgs e)
        {
            if (_editorControl != null)
                _editorControl = null;

            // Column 0 holds the setting name and cannot be edited.
            if (e.SubItem == 0)
                return;

            // The editor is chosen by setting name, attached to this list view if it has no parent
            // yet, and then opened over the clicked cell.
            _editorControl = ExtendedListViewEditor.GetEditor(((ExtendedListView)sender), e.Item.Text);
            if (_editorControl.Parent == null)
                _editorControl.Parent = ((ExtendedListView)sender);

            ((ExtendedListView)sender).StartEditing(_editorControl, e.Item, e.SubItem);
        }        

        /// <summary>
        /// Disables the start and queue purge buttons, so no link can be started or queue purged
        /// while a value is still being typed.
        /// </summary>
        protected void socketEditorListView_SubItemBeginEditing(object sender, SubItemEventArgs e)
        {
            EnableButtons(null, false);
        }


        protected void commPortEditorListView_MouseMove(object sender, MouseEventArgs e)
        {
            ExtendedListViewEditor.MouseMove(sender, e);
        }

        /// <summary>
        /// Same pattern as the socket editor, writing to the Serial section; each of the sixteen
        /// row names has a case.
        /// </summary>
        protected void commPortEditorListView_SubItemEndEditing(object sender, SubItemEndEditingEventArgs e)
        {
            switch (e.Item.Text)
            {
                case "BaudRate":
                    _configurationManager.BaudRate = e.DisplayText;
                    XMLParser.SetValue("Serial", "BaudRate", e.DisplayText);
                    break;
                case "DataBits":
                    _configurationManager.DataBits = e.DisplayText;
                    XMLParser.SetValue("Serial", "DataBits", e.DisplayText);
                    break;
                case "DiscardNull":
                    _configurationManager.DiscardNull = e.DisplayText;
                    XMLParser.SetValue("Serial", "DiscardNull", e.DisplayText);
                    break;
                case "DtrEnable":
                    _configurationManager.DtrEnable = e.DisplayText;
                    XMLParser.SetValue("Serial", "DtrEnable", e.DisplayText);
                    break;
                case "Handshake":
                    _configurationManager.Handshake = e.DisplayText;
                    XMLParser.SetValue("Serial", "Handshake", e.DisplayText);
                    break;
                case "Parity":
                    _configurationManager.Parity = e.DisplayText;
                    XMLParser.SetValue("Serial", "Parity", e.DisplayText);
                    break;
                case "ParityReplace":
                    _configurationManager.ParityReplace = e.DisplayText;
                    XMLParser.SetValue("Serial", "ParityReplace", e.DisplayText);
                    break;
                case "PortName":
                    _configurationManager.PortName = e.DisplayText;
                    XMLParser.SetValue("Serial", "PortName", e.DisplayText);
                    break;
                case "ReadBufferSize":
                    _configurationManager.ReadBufferSize = e.DisplayText;
                    XMLParser.SetValue("Serial", "ReadBufferSize", e.DisplayText);
                    break;
                case "ReadTimeout":
                    _configurationManager.ReadTimeout = e.DisplayText;
                    XMLParser.SetValue("Serial", "ReadTimeout", e.DisplayText);
                    break;
                case "ReceivedBytesThreshold":
                    _configurationManager.ReceivedBytesThreshold = e.DisplayText;
                    XMLParser.SetValue("Serial", "ReceivedBytesThreshold", e.DisplayText);
                    break;
                case "RtsEnable":
                    _configurationManager.RtsEnable = e.DisplayText;
                    XMLParser.SetValue("Serial", "RtsEnable", e.DisplayText);
                    break;
                case "StopBits":
                    _configurationManager.StopBits = e.DisplayText;
                    XMLParser.SetValue("Serial", "StopBits", e.DisplayText);
                    break;
                case "WriteBufferSize":
                    _configurationManager.WriteBufferSize = e.DisplayText;
                    XMLParser.SetValue("Serial", "WriteBufferSize", e.DisplayText);
                    break;
                case "WriteTimeout":
                    _configurationManager.WriteTimeout = e.DisplayText;
                    XMLParser.SetValue("Serial", "WriteTimeout", e.DisplayText);
                    break; 
                case "RunCommPortAsync":
                    _configurationManager.RunCommPortAsync = e.DisplayText;
                    XMLParser.SetValue("Serial", "RunCommPortAsync", e.DisplayText);
                    break;              
            }

            EnableButtons(null, true);
        }

        /// <summary>
        /// Click handling is identical to the socket view's.
        /// </summary>
        protected void commPortEditorListView_SubItemClicked(object sender, SubItemEventArgs e)
        {
            if (_editorControl != null)
                _editorControl = null;

            if (e.SubItem == 0)
                return;

            _editorControl = ExtendedListViewEditor.GetEditor(((ExtendedListView)sender), e.Item.Text);
            if (_editorControl.Parent == null)
                _editorControl.Parent = ((ExtendedListView)sender);

            ((ExtendedListView)sender).StartEditing(_editorControl, e.Item, e.SubItem);
        }

        protected void commPortEditorListView_SubItemBeginEditing(object sender, SubItemEventArgs e)
        {
            EnableButtons(null, false);
        }


        protected void pelvirelEditorListView_MouseMove(object sender, MouseEventArgs e)
        {
            ExtendedListViewEditor.MouseMove(sender, e);
        }

        /// <summary>
        /// Same pattern for the five Pelvirel settings, writing to the Pelvirel section.
        /// </summary>
        protected void pelvirelEditorListView_SubItemEndEditing(object sender, SubItemEndEditingEventArgs e)
        {
            switch (e.Item.Text)
            {
                case "StartupSequence":
                    _configurationManager.StartupSequence = e.DisplayText;
                    XMLParser.SetValue("Pelvirel", "StartupSequence", e.DisplayText);
                    break;
                case "LLRetryInterval":
                    _configurationManager.LLRetryInterval = e.DisplayText;
                    XMLParser.SetValue("Pelvirel", "LLRetryInterval", e.DisplayText);
                    break;
                case "NumberOfLLRetries":
                    _configurationManager.NumberOfLLRetries = e.DisplayText;
                    XMLParser.SetValue("Pelvirel", "NumberOfLLRetries", e.DisplayText);
                    break;
                case "HLRetryInterval":
                    _configurationManager.HLRetryInterval = e.DisplayText;
                    XMLParser.SetValue("Pelvirel", "HLRetryInterval", e.DisplayText);
                    break;
                case "NumberOfHLRetries":
                    _configurationManager.NumberOfHLRetries = e.DisplayText;
                    XMLParser.SetValue("Pelvirel", "NumberOfHLRetries", e.DisplayText);
                    break;
            }

            EnableButtons(null, true);
        }

        /// <summary>
        /// Click handling is identical to the socket view's.
        /// </summary>
        protected void pelvirelEditorListView_SubItemClicked(object sender, SubItemEventArgs e)
        {
            if (_editorControl != null)
                _editorControl = null;

            if (e.SubItem == 0)
                return;

            _editorControl = ExtendedListViewEditor.GetEditor(((ExtendedListView)sender), e.Item.Text);
            if (_editorControl.Parent == null)
                _editorControl.Parent = ((ExtendedListView)sender);

            ((ExtendedListView)sender).StartEditing(_editorControl, e.Item, e.SubItem);
        }

        protected void pelvirelEditorListView_SubItemBeginEditing(object sender, SubItemEventArgs e)
        {
            EnableButtons(null, false);
        }

        #endregion


        #region Console Button Handlers
                                
        /// <summary>
        /// Toggles the serial link. Starting sets the flag, relabels the button, shows image 0,
        /// locks all three editors and enables the serial purge; stopping reverses each of those
        /// steps.
        /// </summary>
        private void cmdCommPortStart_Click(object sender, EventArgs e)
        {
            if (!_commPortStarted)
            {
                _commPortStarted = true;
                cmdCommPortStart.Text = "Stop Serial";
                label5.ImageIndex = 0;
                // The editors stay locked while the link runs, so no setting can be edited during
                // that time.
                EnableListViews(null, false);
                EnableButtons(cmdPurgeReceiveBuffer, true);

                // BeginInvoke posts the open to the UI thread's message queue, so it runs after
                // this handler returns and after the button text, image and enabled states are
                // applied.
                cmdCommPortStart.BeginInvoke(new EventHandler(delegate
                {
                    _communicationManager.OpenCommPort();
                }));
            }
            else
            {
                // The stop path shows image 1 and unlocks the editors before the close call is
                // posted.
                _commPortStarted = false;
                cmdCommPortStart.Text = "Start Serial";
                label5.ImageIndex = 1;
                EnableListViews(null, true);
                EnableButtons(cmdPurgeReceiveBuffer, false);
                
                cmdCommPortStart.BeginInvoke(new EventHandler(delegate
                {
                    _communicationManager.CloseCommPort();
                }));
            }
        }

        /// <summary>
        /// Same toggle for the socket server, using label2 for its status image and OpenServer or
        /// CloseServer for the link.
        /// </summary>
        private void cmdSocketStart_Click(object sender, EventArgs e)
        {
            if (!_socketStarted)
            {
                _socketStarted = true;
                cmdSocketStart.Text = "Stop Server";
                label2.ImageIndex = 0;
                EnableListViews(null, false);
                EnableButtons(cmdPurgeReceiveBuffer, true);

                cmdSocketStart.BeginInvoke(new EventHandler(delegate
                {
                    _communicationManager.OpenServer();
                }));
            }
            else
            {
                _socketStarted = false;
                cmdSocketStart.Text = "Start Server";
                label2.ImageIndex = 1;
                EnableListViews(null, true);
                EnableButtons(cmdPurgeReceiveBuffer, false);

                cmdSocketStart.BeginInvoke(new EventHandler(delegate
                {
                    _communicationManager.CloseServer();
                }));
            }
        }

        /// <summary>
        /// Logs and shows the purge as Information, with the time to ten-thousandths of a second (a
        /// seconds field like 07.4213), then posts the purge itself.
        /// </summary>
        private void cmdPurgeReceiveBuffer_Click(object sender, EventArgs e)
        {
            string msg = string.Format("[ {0} ] - ", DateTime.Now.ToString("yyyy'-'MM'-'dd' T 'HH':'mm':'ss.ffff"));
            
            if (saveTraceCheckbox.Checked)
                LogFileWriter.writeToLogFile(msg + "comm port receive buffer purged");

            if (displayActivityCheckbox.Checked)
            {
                SetForeColor(activityDisplay, ActivityType.Information);
                DisplayRichTextBoxData(activityDisplay, msg + "comm port receive buffer purged");
            }
                        
            // Posting the purge means it runs after the message has been logged or queued for
            // display.
            cmdPurgeReceiveBuffer.BeginInvoke(new EventHandler(delegate
            {
                _communicationManager.PurgeReceiveBuffer();
            }));
        }

        /// <summary>
        /// Same steps as the receive-buffer purge, applied to the response queue.
        /// </summary>
        private void cmdPurgeResponseQueue_Click(object sender, EventArgs e)
        {
            string msg = string.Format("[ {0} ] - ", DateTime.Now.ToString("yyyy'-'MM'-'dd' T 'HH':'mm':'ss.ffff"));

            if (saveTraceCheckbox.Checked)
                LogFileWriter.writeToLogFile(msg + "response queue purged");

            if (displayActivityCheckbox.Checked)
            {
                SetForeColor(activityDisplay, ActivityType.Information);
                DisplayRichTextBoxData(activityDisplay, msg + "response queue purged");
            }
                        
            cmdPurgeResponseQueue.BeginInvoke(new EventHandler(delegate
            {
                _communicationManager.PurgeResponseQueue();
            }));
        }

        /// <summary>
        /// Same steps as the receive-buffer purge, applied to the command queue.
        /// </summary>
        private void cmdPurgeCommandQueue_Click(object sender, EventArgs e)
        {
            string msg = string.Format("[ {0} ] - ", DateTime.Now.ToString("yyyy'-'MM'-'dd' T 'HH':'mm':'ss.ffff"));

            if (saveTraceCheckbox.Checked)
                LogFileWriter.writeToLogFile(msg + "command queue purged");

            if (displayActivityCheckbox.Checked)
            {
                SetForeColor(activityDisplay, ActivityType.Information);
                DisplayRichTextBoxData(activityDisplay, msg + "command queue purged");
            }
                                    
            cmdPurgeCommandQueue.BeginInvoke(new EventHandler(delegate
            {
                _communicationManager.PurgeCommandQueue();
            }));
        }



        #endregion


        /// <summary>
        /// A null list view applies the state to all three editors; otherwise only the one given
        /// changes.
        /// </summary>
        private void EnableListViews(ExtendedListView listview, bool enable)
        {
            if (listview == null)
            {
                socketEditorListView.Enabled = enable;
                commPortEditorListView.Enabled = enable;
                pelvirelEditorListView.Enabled = enable;                
            }
            else
            {
                listview.Enabled = enable; 
            }
        }

        /// <summary>
        /// A null button applies the state to the socket start, serial start and both queue purge
        /// buttons. The receive-buffer purge changes only when passed explicitly.
        /// </summary>
        private void EnableButtons(Button button, bool enable)
        {
            if (button == null)
            {
                cmdSocketStart.Enabled = enable;
                cmdCommPortStart.Enabled = enable;
                cmdPurgeCommandQueue.Enabled = enable;
                cmdPurgeResponseQueue.Enabled = enable;
            }
            else
            {
                button.Enabled = enable;
            }
        }


        /// <summary>
        /// Loads all three XML sections into the ConfigurationManager by element name, independent
        /// of row order. Unknown names are skipped, and a repeated name leaves its last value.
        /// </summary>
        private void UpdateConfigurationManagerSettings()
        {
            var socketXML = XMLParser.GetValue("Socket");
            // The foreach casts each child node to XElement, so a comment or text node directly
            // inside a section throws InvalidCastException.
            foreach (System.Xml.Linq.XElement node in socketXML.Nodes())
            {                
                switch(node.Name.ToString())
                {
                    case "ServerName":
                        _configurationManager.ServerName = node.Value;
                        break;

                    case "ListenIP":
                        _configurationManager.ListenIP = node.Value;
                        break;

                    case "ListenPort":
                        _configurationManager.ListenPort = node.Value;
                        break;

                    case "RunSocketAsync":
                        _configurationManager.RunSocketAsync = node.Value;
                        break;                                      
                }
            }

            // The serial section is handled the same way, with one case per serial setting.
            var serialXML = XMLParser.GetValue("Serial");            
            foreach (System.Xml.Linq.XElement node in serialXML.Nodes())
            {
                switch(node.Name.ToString())
                {
                    case "BaudRate":
                        _configurationManager.BaudRate = node.Value;
                        break;

                    case "DataBits":
                        _configurationManager.DataBits = node.Value;
                        break;
                    
                    case "DiscardNull":
                        _configurationManager.DiscardNull = node.Value;
                        break;

                    case "DtrEnable":
                        _configurationManager.DtrEnable = node.Value;
                        break;

                    case "Handshake":
                        _configurationManager.Handshake = node.Value;
                        break;

                    case "Parity":
                        _configurationManager.Parity = node.Value;
                        break;

                    case "ParityReplace":
                        _configurationManager.ParityReplace = node.Value;
                        break;

                    case "PortName":
                        _configurationManager.PortName = node.Value;
                        break;

                    case "ReadBufferSize":
                        _configurationManager.ReadBufferSize = node.Value;
                        break;

                    case "ReadTimeout":
                        _configurationManager.ReadTimeout = node.Value;     
                        break;

                    case "ReceivedBytesThreshold":
                        _configurationManager.ReceivedBytesThreshold = node.Value;
                        break;

                    case "RtsEnable":
                        _configurationManager.RtsEnable = node.Value;
                        break;

                    case "StopBits":
                        _configurationManager.StopBits = node.Value;
                        break;

                    case "WriteBufferSize":
                        _configurationManager.WriteBufferSize = node.Value;
                        break;

                    case "WriteTimeout":
                        _configurationManager.WriteTimeout = node.Value;
                        break;

                    case "RunCommPortAsync":
                        _configurationManager.RunCommPortAsync = node.Value;
                        break;
                }
            }

            // The Pelvirel section is handled the same way, with five cases.
            var pelvirelXML = XMLParser.GetValue("Pelvirel");
            foreach (System.Xml.Linq.XElement node in pelvirelXML.Nodes())
            {
                switch (node.Name.ToString())
                {
                    case "StartupSequence":
                        _configurationManager.StartupSequence = node.Value;
                        break;
                    
                    case "LLRetryInterval":
                        _configurationManager.LLRetryInterval = node.Value;
                        break;

                    case "NumberOfLLRetries":
                        _configurationManager.NumberOfLLRetries = node.Value;
                        break;

                    case "HLRetryInterval":
                        _configurationManager.HLRetryInterval = node.Value;
                        break;

                    case "NumberOfHLRetries":
                        _configurationManager.NumberOfHLRetries = node.Value;
                        break;
                }
            }
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
              
        /// <summary>
        /// Builds the layout. The row texts added to the three list views are the keys the
        /// end-editing switches match and set the order the AddItems methods index into, so
        /// renaming or reordering a row must be mirrored in both places.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PelvirelConsole));
            socketEditorGroupBox = new System.Windows.Forms.GroupBox();
            socketEditorListView = new ExtendedListView();
            socketSetting = new System.Windows.Forms.ColumnHeader();
            socketValue = new System.Windows.Forms.ColumnHeader();
            commPortEditorGroupBox = new System.Windows.Forms.GroupBox();
            commPortEditorListView = new ExtendedListView();
            commPortSeting = new System.Windows.Forms.ColumnHeader();
            commPortValue = new System.Windows.Forms.ColumnHeader();
            activityGroupBox = new System.Windows.Forms.GroupBox();
            activityDisplay = new System.Windows.Forms.RichTextBox();
            socketButtonsGroupBox = new System.Windows.Forms.GroupBox();
            totalClientConnectionsTextBox = new System.Windows.Forms.TextBox();
            activeConnectionsLabel = new System.Windows.Forms.Label();
            dataGridView = new System.Windows.Forms.DataGridView();
            colLocalPoint = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colRemotePoint = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cmdSocketStart = new System.Windows.Forms.Button();
            cmdPurgeReceiveBuffer = new System.Windows.Forms.Button();
            cmdCommPortStart = new System.Windows.Forms.Button();
            pelvirelSettingsGroupBox = new System.Windows.Forms.GroupBox();
            pelvirelEditorListView = new ExtendedListView();
            pelvirelSetting = new System.Windows.Forms.ColumnHeader();
            pelvirelValue = new System.Windows.Forms.ColumnHeader();
            cmdPurgeResponseQueue = new System.Windows.Forms.Button();
            cmdPurgeCommandQueue = new System.Windows.Forms.Button();
            respCountLabel = new System.Windows.Forms.Label();
            responseCountTextBox = new System.Windows.Forms.TextBox();
            commandCountTextBox = new System.Windows.Forms.TextBox();
            startStopGroupbox = new System.Windows.Forms.GroupBox();
            label5 = new System.Windows.Forms.Label();
            imageList = new System.Windows.Forms.ImageList(components);
            label2 = new System.Windows.Forms.Label();
            setupGroupbox = new System.Windows.Forms.GroupBox();
            cmdCountLabel = new System.Windows.Forms.Label();
            saveTraceCheckbox = new System.Windows.Forms.CheckBox();
            displayActivityCheckbox = new System.Windows.Forms.CheckBox();
            socketEditorGroupBox.SuspendLayout();
            commPortEditorGroupBox.SuspendLayout();
            activityGroupBox.SuspendLayout();
            socketButtonsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dataGridView)).BeginInit();
            pelvirelSettingsGroupBox.SuspendLayout();
            startStopGroupbox.SuspendLayout();
            setupGroupbox.SuspendLayout();
            SuspendLayout();
            // 
            // socketEditorGroupBox
            // 
            socketEditorGroupBox.Controls.Add(socketEditorListView);
            socketEditorGroupBox.Location = new System.Drawing.Point(6, 6);
            socketEditorGroupBox.Name = "socketEditorGroupBox";
            socketEditorGroupBox.Size = new System.Drawing.Size(241, 98);
            socketEditorGroupBox.TabIndex = 0;
            socketEditorGroupBox.TabStop = false;
            socketEditorGroupBox.Text = "Socket Configuration";
            // 
            // socketEditorListView
            // 
            socketEditorListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            socketEditorListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { socketSetting, socketValue });
            socketEditorListView.Dock = System.Windows.Forms.DockStyle.Fill;
            socketEditorListView.DoubleClickActivation = true;
            socketEditorListView.FullRowSelect = true;
            socketEditorListView.GridLines = true;
            socketEditorListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            socketEditorListView.Items.AddRange(new System.Windows.Forms.ListViewItem[] { new System.Windows.Forms.ListViewItem("ServerName"), new System.Windows.Forms.ListViewItem("ListenIP"), new System.Windows.Forms.ListViewItem("ListenPort"), new System.Windows.Forms.ListViewItem("RunSocketAsync") });
            socketEditorListView.LabelWrap = false;
            socketEditorListView.Location = new System.Drawing.Point(3, 16);
            socketEditorListView.MultiSelect = false;
            socketEditorListView.Name = "socketEditorListView";
            socketEditorListView.Size = new System.Drawing.Size(235, 79);
            socketEditorListView.TabIndex = 0;
            socketEditorListView.TabStop = false;
            socketEditorListView.UseCompatibleStateImageBehavior = false;
            socketEditorListView.View = System.Windows.Forms.View.Details;
            // 
            // socketSetting
            // 
            socketSetting.Text = "Setting";
            // 
            // socketValue
            // 
            socketValue.Text = "Value";
            // 
            // commPortEditorGroupBox
            // 
            commPortEditorGroupBox.Controls.Add(commPortEditorListView);
            commPortEditorGroupBox.Location = new System.Drawing.Point(6, 110);
            commPortEditorGroupBox.Name = "commPortEditorGroupBox";
            commPortEditorGroupBox.Size = new System.Drawing.Size(241, 266);
            commPortEditorGroupBox.TabIndex = 1;
            commPortEditorGroupBox.TabStop = false;
            commPortEditorGroupBox.Text = "Serial Configuration";
            // 
            // commPortEditorListView
            // 
            commPortEditorListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            commPortEditorListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { commPortSeting, commPortValue });
            commPortEditorListView.Dock = System.Windows.Forms.DockStyle.Fill;
            commPortEditorListView.DoubleClickActivation = true;
            commPortEditorListView.FullRowSelect = true;
            commPortEditorListView.GridLines = true;
            commPortEditorListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            commPortEditorListView.Items.AddRange(new System.Windows.Forms.ListViewItem[] { new System.Windows.Forms.ListViewItem("BaudRate"), new System.Windows.Forms.ListViewItem("DataBits"), new System.Windows.Forms.ListViewItem("DiscardNull"), new System.Windows.Forms.ListViewItem("DtrEnable"), new System.Windows.Forms.ListViewItem("Handshake"), new System.Windows.Forms.ListViewItem("Parity"), new System.Windows.Forms.ListViewItem("ParityReplace"), new System.Windows.Forms.ListViewItem("PortName"), new System.Windows.Forms.ListViewItem("ReadBufferSize") { ToolTipText = "ReadTimeout" }, new System.Windows.Forms.ListViewItem("ReadTimeout"), new System.Windows.Forms.ListViewItem("ReceivedBytesThreshold"), new System.Windows.Forms.ListViewItem("RtsEnable"), new System.Windows.Forms.ListViewItem("StopBits"), new System.Windows.Forms.ListViewItem("WriteBufferSize"), new System.Windows.Forms.ListViewItem("WriteTimeout"), new System.Windows.Forms.ListViewItem("RunCommPortAsync") });
            commPortEditorListView.LabelWrap = false;
            commPortEditorListView.Location = new System.Drawing.Point(3, 16);
            commPortEditorListView.MultiSelect = false;
            commPortEditorListView.Name = "commPortEditorListView";
            commPortEditorListView.Size = new System.Drawing.Size(235, 247);
            commPortEditorListView.TabIndex = 0;
            commPortEditorListView.TabStop = false;
            commPortEditorListView.UseCompatibleStateImageBehavior = false;
            commPortEditorListView.View = System.Windows.Forms.View.Details;
            // 
            // commPortSeting
            // 
            commPortSeting.Text = "Setting";
            // 
            // commPortValue
            // 
            commPortValue.Text = "Value";
            // 
            // activityGroupBox
            // 
            activityGroupBox.Controls.Add(activityDisplay);
            activityGroupBox.Location = new System.Drawing.Point(253, 6);
            activityGroupBox.Name = "activityGroupBox";
            activityGroupBox.Size = new System.Drawing.Size(626, 317);
            activityGroupBox.TabIndex = 2;
            activityGroupBox.TabStop = false;
            activityGroupBox.Text = "Activity";
            // 
            // activityDisplay
            // 
            activityDisplay.BackColor = System.Drawing.Color.Gray;
            activityDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            activityDisplay.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            activityDisplay.ForeColor = System.Drawing.Color.White;
            activityDisplay.Location = new System.Drawing.Point(3, 16);
            activityDisplay.Name = "activityDisplay";
            activityDisplay.ReadOnly = true;
            activityDisplay.Size = new System.Drawing.Size(620, 298);
            activityDisplay.TabIndex = 0;
            activityDisplay.TabStop = false;
            activityDisplay.Text = "";
            activityDisplay.WordWrap = false;
            // 
            // socketButtonsGroupBox
            // 
            socketButtonsGroupBox.Controls.Add(totalClientConnectionsTextBox);
            socketButtonsGroupBox.Controls.Add(activeConnectionsLabel);
            socketButtonsGroupBox.Controls.Add(dataGridView);
            socketButtonsGroupBox.Location = new System.Drawing.Point(256, 329);
            socketButtonsGroupBox.Name = "socketButtonsGroupBox";
            socketButtonsGroupBox.Size = new System.Drawing.Size(241, 166);
            socketButtonsGroupBox.TabIndex = 3;
            socketButtonsGroupBox.TabStop = false;
            socketButtonsGroupBox.Text = "Server Connections";
            // 
            // totalClientConnectionsTextBox
            // 
            totalClientConnectionsTextBox.BackColor = System.Drawing.Color.Gray;
            totalClientConnectionsTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            totalClientConnectionsTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            totalClientConnectionsTextBox.ForeColor = System.Drawing.Color.White;
            totalClientConnectionsTextBox.Location = new System.Drawing.Point(153, 15);
            totalClientConnectionsTextBox.Name = "totalClientConnectionsTextBox";
            totalClientConnectionsTextBox.ReadOnly = true;
            totalClientConnectionsTextBox.Size = new System.Drawing.Size(37, 21);
            totalClientConnectionsTextBox.TabIndex = 15;
            totalClientConnectionsTextBox.TabStop = false;
            totalClientConnectionsTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            totalClientConnectionsTextBox.WordWrap = false;
            // 
            // activeConnectionsLabel
            // 
            activeConnectionsLabel.Location = new System.Drawing.Point(40, 19);
            activeConnectionsLabel.Name = "activeConnectionsLabel";
            activeConnectionsLabel.Size = new System.Drawing.Size(107, 13);
            activeConnectionsLabel.TabIndex = 14;
            activeConnectionsLabel.Text = "Active Connections :";
            activeConnectionsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dataGridView
            // 
            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToDeleteRows = false;
            dataGridView.AllowUserToResizeColumns = false;
            dataGridView.AllowUserToResizeRows = false;
            dataGridView.BackgroundColor = System.Drawing.Color.White;
            dataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colLocalPoint, colRemotePoint });
            dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            dataGridView.GridColor = System.Drawing.Color.Black;
            dataGridView.Location = new System.Drawing.Point(4, 43);
            dataGridView.MultiSelect = false;
            dataGridView.Name = "dataGridView";
            dataGridView.ReadOnly = true;
            dataGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridView.RowHeadersVisible = false;
            dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dataGridView.Size = new System.Drawing.Size(233, 120);
            dataGridView.TabIndex = 13;
            dataGridView.TabStop = false;
            // 
            // colLocalPoint
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            colLocalPoint.DefaultCellStyle = dataGridViewCellStyle2;
            colLocalPoint.HeaderText = "Local EndPoint";
            colLocalPoint.Name = "colLocalPoint";
            colLocalPoint.ReadOnly = true;
            colLocalPoint.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colRemotePoint
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            colRemotePoint.DefaultCellStyle = dataGridViewCellStyle3;
            colRemotePoint.HeaderText = "Remote EndPoint";
            colRemotePoint.Name = "colRemotePoint";
            colRemotePoint.ReadOnly = true;
            colRemotePoint.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cmdSocketStart
            // 
            cmdSocketStart.FlatAppearance.BorderColor = System.Drawing.Color.DodgerBlue;
            cmdSocketStart.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightGray;
            cmdSocketStart.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Khaki;
            cmdSocketStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cmdSocketStart.Location = new System.Drawing.Point(12, 21);
            cmdSocketStart.Name = "cmdSocketStart";
            cmdSocketStart.Size = new System.Drawing.Size(75, 26);
            cmdSocketStart.TabIndex = 0;
            cmdSocketStart.Text = "Start Server";
            cmdSocketStart.UseVisualStyleBackColor = true;
            cmdSocketStart.Click += new System.EventHandler(cmdSocketStart_Click);
            // 
            // cmdPurgeReceiveBuffer
            // 
            cmdPurgeReceiveBuffer.FlatAppearance.BorderColor = System.Drawing.Color.DodgerBlue;
            cmdPurgeReceiveBuffer.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightGray;
            cmdPurgeReceiveBuffer.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Khaki;
            cmdPurgeReceiveBuffer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cmdPurgeReceiveBuffer.Location = new System.Drawing.Point(12, 102);
            cmdPurgeReceiveBuffer.Name = "cmdPurgeReceiveBuffer";
            cmdPurgeReceiveBuffer.Size = new System.Drawing.Size(75, 26);
            cmdPurgeReceiveBuffer.TabIndex = 2;
            cmdPurgeReceiveBuffer.Text = "Purge Serial";
            cmdPurgeReceiveBuffer.UseVisualStyleBackColor = true;
            cmdPurgeReceiveBuffer.Click += new System.EventHandler(cmdPurgeReceiveBuffer_Click);
            // 
            // cmdCommPortStart
            // 
            cmdCommPortStart.FlatAppearance.BorderColor = System.Drawing.Color.DodgerBlue;
            cmdCommPortStart.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightGray;
            cmdCommPortStart.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Khaki;
            cmdCommPortStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cmdCommPortStart.Location = new System.Drawing.Point(12, 50);
            cmdCommPortStart.Name = "cmdCommPortStart";
            cmdCommPortStart.Size = new System.Drawing.Size(75, 26);
            cmdCommPortStart.TabIndex = 1;
            cmdCommPortStart.Text = "Start Serial";
            cmdCommPortStart.UseVisualStyleBackColor = true;
            cmdCommPortStart.Click += new System.EventHandler(cmdCommPortStart_Click);
            // 
            // pelvirelSettingsGroupBox
            // 
            pelvirelSettingsGroupBox.Controls.Add(pelvirelEditorListView);
            pelvirelSettingsGroupBox.Location = new System.Drawing.Point(6, 382);
            pelvirelSettingsGroupBox.Name = "pelvirelSettingsGroupBox";
            pelvirelSettingsGroupBox.Size = new System.Drawing.Size(241, 113);
            pelvirelSettingsGroupBox.TabIndex = 5;
            pelvirelSettingsGroupBox.TabStop = false;
            pelvirelSettingsGroupBox.Text = "Pelvirel Configuration";
            // 
            // pelvirelEditorListView
            // 
            pelvirelEditorListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pelvirelEditorListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { pelvirelSetting, pelvirelValue });
            pelvirelEditorListView.Dock = System.Windows.Forms.DockStyle.Fill;
            pelvirelEditorListView.DoubleClickActivation = true;
            pelvirelEditorListView.FullRowSelect = true;
            pelvirelEditorListView.GridLines = true;
            pelvirelEditorListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            pelvirelEditorListView.Items.AddRange(new System.Windows.Forms.ListViewItem[] { new System.Windows.Forms.ListViewItem("StartupSequence"), new System.Windows.Forms.ListViewItem("LLRetryInterval"), new System.Windows.Forms.ListViewItem("NumberOfLLRetries"), new System.Windows.Forms.ListViewItem("HLRetryInterval"), new System.Windows.Forms.ListViewItem("NumberOfHLRetries") });
            pelvirelEditorListView.LabelWrap = false;
            pelvirelEditorListView.Location = new System.Drawing.Point(3, 16);
            pelvirelEditorListView.MultiSelect = false;
            pelvirelEditorListView.Name = "pelvirelEditorListView";
            pelvirelEditorListView.Size = new System.Drawing.Size(235, 94);
            pelvirelEditorListView.TabIndex = 4;
            pelvirelEditorListView.TabStop = false;
            pelvirelEditorListView.UseCompatibleStateImageBehavior = false;
            pelvirelEditorListView.View = System.Windows.Forms.View.Details;
            // 
            // pelvirelSetting
            // 
            pelvirelSetting.Text = "Setting";
            // 
            // pelvirelValue
            // 
            pelvirelValue.Text = "Value";
            // 
            // cmdPurgeResponseQueue
            // 
            cmdPurgeResponseQueue.FlatAppearance.BorderColor = System.Drawing.Color.DodgerBlue;
            cmdPurgeResponseQueue.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightGray;
            cmdPurgeResponseQueue.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Khaki;
            cmdPurgeResponseQueue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cmdPurgeResponseQueue.Location = new System.Drawing.Point(51, 133);
            cmdPurgeResponseQueue.Name = "cmdPurgeResponseQueue";
            cmdPurgeResponseQueue.Size = new System.Drawing.Size(83, 26);
            cmdPurgeResponseQueue.TabIndex = 6;
            cmdPurgeResponseQueue.Text = "Purge Queue";
            cmdPurgeResponseQueue.UseVisualStyleBackColor = true;
            cmdPurgeResponseQueue.Click += new System.EventHandler(cmdPurgeResponseQueue_Click);
            // 
            // cmdPurgeCommandQueue
            // 
            cmdPurgeCommandQueue.FlatAppearance.BorderColor = System.Drawing.Color.DodgerBlue;
            cmdPurgeCommandQueue.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightGray;
            cmdPurgeCommandQueue.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Khaki;
            cmdPurgeCommandQueue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cmdPurgeCommandQueue.Location = new System.Drawing.Point(51, 80);
            cmdPurgeCommandQueue.Name = "cmdPurgeCommandQueue";
            cmdPurgeCommandQueue.Size = new System.Drawing.Size(83, 26);
            cmdPurgeCommandQueue.TabIndex = 5;
            cmdPurgeCommandQueue.Text = "Purge Queue";
            cmdPurgeCommandQueue.UseVisualStyleBackColor = true;
            cmdPurgeCommandQueue.Click += new System.EventHandler(cmdPurgeCommandQueue_Click);
            // 
            // respCountLabel
            // 
            respCountLabel.Location = new System.Drawing.Point(28, 114);
            respCountLabel.Name = "respCountLabel";
            respCountLabel.Size = new System.Drawing.Size(113, 13);
            respCountLabel.TabIndex = 18;
            respCountLabel.Text = "Resp Queue Count :";
            respCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // responseCountTextBox
            // 
            responseCountTextBox.BackColor = System.Drawing.Color.Gray;
            responseCountTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            responseCountTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            responseCountTextBox.ForeColor = System.Drawing.Color.White;
            responseCountTextBox.Location = new System.Drawing.Point(147, 111);
            responseCountTextBox.Name = "responseCountTextBox";
            responseCountTextBox.ReadOnly = true;
            responseCountTextBox.Size = new System.Drawing.Size(36, 21);
            responseCountTextBox.TabIndex = 19;
            responseCountTextBox.TabStop = false;
            responseCountTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            responseCountTextBox.WordWrap = false;
            // 
            // commandCountTextBox
            // 
            commandCountTextBox.BackColor = System.Drawing.Color.Gray;
            commandCountTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            commandCountTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            commandCountTextBox.ForeColor = System.Drawing.Color.White;
            commandCountTextBox.Location = new System.Drawing.Point(147, 58);
            commandCountTextBox.Name = "commandCountTextBox";
            commandCountTextBox.ReadOnly = true;
            commandCountTextBox.Size = new System.Drawing.Size(36, 21);
            commandCountTextBox.TabIndex = 21;
            commandCountTextBox.TabStop = false;
            commandCountTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            commandCountTextBox.WordWrap = false;
            // 
            // startStopGroupbox
            // 
            startStopGroupbox.Controls.Add(label5);
            startStopGroupbox.Controls.Add(cmdPurgeReceiveBuffer);
            startStopGroupbox.Controls.Add(label2);
            startStopGroupbox.Controls.Add(cmdCommPortStart);
            startStopGroupbox.Controls.Add(cmdSocketStart);
            startStopGroupbox.Location = new System.Drawing.Point(757, 360);
            startStopGroupbox.Name = "startStopGroupbox";
            startStopGroupbox.Size = new System.Drawing.Size(122, 133);
            startStopGroupbox.TabIndex = 6;
            startStopGroupbox.TabStop = false;
            startStopGroupbox.Text = "Start/Stop";
            // 
            // label5
            // 
            label5.ImageIndex = 1;
            label5.ImageList = imageList;
            label5.Location = new System.Drawing.Point(87, 51);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(30, 22);
            label5.TabIndex = 23;
            // 
            // imageList
            // 
            imageList.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList.ImageStream");
            imageList.TransparentColor = System.Drawing.Color.Transparent;
            imageList.Images.SetKeyName(0, "1281902845_circle_green.png");
            imageList.Images.SetKeyName(1, "1281902735_circle_red.png");
            // 
            // label2
            // 
            label2.ImageIndex = 1;
            label2.ImageList = imageList;
            label2.Location = new System.Drawing.Point(87, 22);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(30, 22);
            label2.TabIndex = 22;
            // 
            // setupGroupbox
            // 
            setupGroupbox.Controls.Add(cmdCountLabel);
            setupGroupbox.Controls.Add(cmdPurgeResponseQueue);
            setupGroupbox.Controls.Add(saveTraceCheckbox);
            setupGroupbox.Controls.Add(respCountLabel);
            setupGroupbox.Controls.Add(displayActivityCheckbox);
            setupGroupbox.Controls.Add(cmdPurgeCommandQueue);
            setupGroupbox.Controls.Add(commandCountTextBox);
            setupGroupbox.Controls.Add(responseCountTextBox);
            setupGroupbox.Location = new System.Drawing.Point(508, 329);
            setupGroupbox.Name = "setupGroupbox";
            setupGroupbox.Size = new System.Drawing.Size(237, 166);
            setupGroupbox.TabIndex = 7;
            setupGroupbox.TabStop = false;
            setupGroupbox.Text = "Setup";
            // 
            // cmdCountLabel
            // 
            cmdCountLabel.Location = new System.Drawing.Point(30, 58);
            cmdCountLabel.Name = "cmdCountLabel";
            cmdCountLabel.Size = new System.Drawing.Size(111, 18);
            cmdCountLabel.TabIndex = 20;
            cmdCountLabel.Text = "Cmd Queue Count :";
            cmdCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // saveTraceCheckbox
            // 
            saveTraceCheckbox.AutoSize = true;
            saveTraceCheckbox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            saveTraceCheckbox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            saveTraceCheckbox.Location = new System.Drawing.Point(66, 33);
            saveTraceCheckbox.Name = "saveTraceCheckbox";
            saveTraceCheckbox.Size = new System.Drawing.Size(121, 17);
            saveTraceCheckbox.TabIndex = 4;
            saveTraceCheckbox.Text = "Save Trace Enabled";
            saveTraceCheckbox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            saveTraceCheckbox.UseVisualStyleBackColor = true;
            // 
            // displayActivityCheckbox
            // 
            displayActivityCheckbox.AutoSize = true;
            displayActivityCheckbox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            displayActivityCheckbox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            displayActivityCheckbox.Location = new System.Drawing.Point(51, 15);
            displayActivityCheckbox.Name = "displayActivityCheckbox";
            displayActivityCheckbox.Size = new System.Drawing.Size(136, 17);
            displayActivityCheckbox.TabIndex = 3;
            displayActivityCheckbox.Text = "Display Activity Enabled";
            displayActivityCheckbox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            displayActivityCheckbox.UseVisualStyleBackColor = true;
            // 
            // PelvirelConsole
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(886, 501);
            Controls.Add(setupGroupbox);
            Controls.Add(startStopGroupbox);
            Controls.Add(socketButtonsGroupBox);
            Controls.Add(pelvirelSettingsGroupBox);
            Controls.Add(activityGroupBox);
            Controls.Add(commPortEditorGroupBox);
            Controls.Add(socketEditorGroupBox);
            DoubleBuffered = true;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "PelvirelConsole";
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            socketEditorGroupBox.ResumeLayout(false);
            commPortEditorGroupBox.ResumeLayout(false);
            activityGroupBox.ResumeLayout(false);
            socketButtonsGroupBox.ResumeLayout(false);
            socketButtonsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(dataGridView)).EndInit();
            pelvirelSettingsGroupBox.ResumeLayout(false);
            startStopGroupbox.ResumeLayout(false);
            setupGroupbox.ResumeLayout(false);
            setupGroupbox.PerformLayout();
            ResumeLayout(false);

        }
                
        #endregion
    }
}
