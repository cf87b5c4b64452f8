/*
 * A Windows Forms user control that shows message server details, interface and message status, a
 * processed-message count and a scrolling message log. It also owns the startup and shutdown of
 * the switch manager and both Melvato connection managers. The constructor subscribes to the event
 * board, builds the presenter, and then builds the managers from the switch manager's settings; if
 * any step fails, the constructor throws. The presenter, which is also handed to the switch
 * manager, updates the display through the view properties, whose setters hand the control update
 * to ExecuteSecure so they can be called from any thread. DoStartup starts the switch manager
 * before the Melvato side, and DoShutdown stops them in the reverse order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Presenters.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.ZALVERO.Interfaces;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.Messages.Models.ZALVERO;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Services.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.Managers.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.Managers.Melvato;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.ZALVERO
{
    /// <summary>
    /// Implements ISwitchConnectionView so the presenter can drive the display, and
    /// IEventBoardSubscriber so it receives posts from the shared event board.
    /// </summary>
    public class SwitchConnectionView : UserControl, ISwitchConnectionView, IEventBoardSubscriber
    {
        #region QuaveVik Members

        /// <summary>
        /// Created in SetupSwitchConnectionPresenter with this view as its target; the same
        /// instance is later handed to the switch manager.
        /// </summary>
        private SwitchConnectionPresenter _presenter = null;
        private EventBoard _eventBoard = null;
        private Utils _utils = null;
        private List<string> msgServerID = new List<string>();
        
        /// <summary>
        /// Updated only by OnTraceOn when a TraceOnEventArgs arrives on the event board.
        /// </summary>
        private bool _traceOn = false;
        private bool _isDirty = false;

        /// <summary>
        /// Both managers stay null when their construction fails; DoStartup and DoShutdown check
        /// for that.
        /// </summary>
        public ZalveroSwitchManager _zalveroSwitchManager = null;
        public MelvatoConnectionManager _melvatoConnectionManager = null;
        /// <summary>
        /// Built in the same try block as the switch manager and just after it, because it needs
        /// the switch manager's settings struct.
        /// </summary>
        private MelvatoClientConnectionManager _melvatoClientConnectionManager = null;
        /// <summary>
        /// Kept until DoStartup, which passes it to the client connection manager.
        /// </summary>
        private string _clientPort;

        #endregion QuaveVik Members

        #region Initialization

        /// <summary>clientPort: the local clients' socket on 127.0.0.1 (076/105 connect to 8995).</summary>
        public SwitchConnectionView(Utils utils, EventBoard eventBoard, string clientPort = "8995")
        {
            _clientPort = clientPort;
            InitializeComponent();

            _eventBoard = eventBoard;
            // Subscribing before InitializeView means trace-on posts made while the presenter and
            // managers are built already reach this view.
            _eventBoard.AddSubscriber(this);
            _utils = utils;


            // Each setup step has already traced or shown its own error; the exception stops the
            // caller from getting a view that has no presenter or managers.
            if (!InitializeView())
            {
                throw new Exception("Unable to initialize the SwitchConnectionView");
            }
        }

        /// <summary>
        /// Receives every event posted on the board; only TraceOnEventArgs is acted on, and all
        /// other kinds are ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Stops at the first step that returns false, so the later steps never run after a
        /// failure.
        /// </summary>
        private bool InitializeView()
        {
            // The presenter must exist first because SetupZalveroSwitchManager passes _presenter
            // to the switch manager.
            if (!SetupSwitchConnectionPresenter())
            {
                return false;
            }

            if (!SetupZalveroSwitchManager())
            {
                return false;
            }

            return true;
        }

        private bool SetupSwitchConnectionPresenter()
	    {
		    bool result = true;

		    try
		    {   
                // The service and presenter need _utils and _eventBoard, which the constructor
                // assigns before it calls InitializeView.
                _presenter = new SwitchConnectionPresenter(this,                                      //IMVPView view,
													        new SwitchConnectionModel(),              //IMVPModel model,
                                                            new SwitchConnectionService(_utils, _eventBoard),                               //ServicesBase service,
													        _utils,          //Utils utils,
													        _eventBoard);
						
											    			
			    // Initialize is inside the try, so an exception it throws also makes this method
			    // return false.
			    _presenter.Initialize();
            }
		    catch (Exception _ex)
		    {
                if (_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("SwitchConnectionView",
                                                                    "SetupSwitchConnectionPresenter - Exception",
                                                                    _ex.ToString(),
                                                                    System.Diagnostics.TraceLevel.Error));
                }

                result = false;
			    // The message box is modal on the constructing thread, so construction waits until
			    // the user closes it.
			    MessageBox.Show("An error occured while trying to SetUpSwitchConnectionPresenter-" + _ex.ToString(), "ZALVERO Field Ops Interface", MessageBoxButtons.OK, MessageBoxIcon.Error);
		    }

		    return result;
	    }



        private bool SetupZalveroSwitchManager()
        {
            bool result = true;

            try
            {
                // The presenter passed here must already exist, because the switch manager talks
                // back to the view through it.
                _zalveroSwitchManager = new ZalveroSwitchManager(_utils,                                     // Utils utils,
                                                        _presenter,                                     // ISwitchConnectionPresenter presenter
                                                        _eventBoard);
                                                                        
                _melvatoClientConnectionManager = new MelvatoClientConnectionManager(_utils, _eventBoard, _zalveroSwitchManager._zalveroInterfaceSettingsStruct);


            }
            catch (Exception _ex)
            {
                if (_eventBoard != null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("SwitchConnectionView",
                                                                    "SetupZalveroSwitchManager - Exception",
                                                                    _ex.ToString(),
                                                                    System.Diagnostics.TraceLevel.Error));
                }

                result = false;
                MessageBox.Show("An error occured while trying to SetUpZalveroSwitchManager-" + _ex.ToString(), 
                                "ZALVERO Field Ops Interface",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }

            // With result false, _melvatoConnectionManager stays null, and DoStartup and
            // DoShutdown skip it.
            if (result)
            {
                try
                {
                    
                    // The Melvato manager reads _zalveroInterfaceSettingsStruct from the switch
                    // manager, so it is built only when the switch manager was created. A failure
                    // here is only posted as a trace event, with no message box.
                    _melvatoConnectionManager = new MelvatoConnectionManager(_eventBoard,
                                                                            _utils.QuasaLin,
                                                                            _zalveroSwitchManager._zalveroInterfaceSettingsStruct);

                }
                catch (Exception _ex)
                {
                    if (_eventBoard != null)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("SwitchConnectionView",
                                                                        "SetUpZalveroSwitchManager - Exception",
                                                                        _ex.ToString(),
                                                                        System.Diagnostics.TraceLevel.Error));
                    }

                    // A false here makes the constructor throw, even though both switch-side
                    // managers were already built.
                    result = false;
                }
            }

            return result;
        }

        #endregion Initialization

        #region Threaded access

        /// <summary>
        /// Off the UI thread, BeginInvoke queues the action and returns at once, so a setter can
        /// return before the control changes and a getter called right after may still read the old
        /// text. On the UI thread the action runs immediately.
        /// </summary>
        private void ExecuteSecure(System.Action a)
        {
            if (InvokeRequired)
            {
                BeginInvoke(a);
            }
            else
            {
                a();
            }
        }

        #endregion Thread access

        #region QuaveVik properties

        /// <summary>
        /// Each get builds a new list copied from the combo items, so changing the returned list
        /// does not change the combo.
        /// </summary>
        public List<string> MsgServerID
        {
            get
            {
                List<string> result = new List<string>();
                foreach (string item in this.comboBoxMsgServerID.Items)
                {
                    result.Add(item);
                }

                return result;
            }
            set
            {
                // Items are appended, never cleared, and each one also becomes the Text. Setting
                // ["A","B"] on an empty combo gives items A and B with B shown; setting the same
                // list again adds A and B a second time.
                foreach (string item in value)
                {
                    // Since C# 5 each foreach iteration has its own item variable, so each queued
                    // lambda adds its own value even if it runs later.
                    ExecuteSecure(() => { this.comboBoxMsgServerID.Items.Add(item); this.comboBoxMsgServerID.Text = item; });
                }
            }

        }

        public string MsgServerIDSelected
        {
            get
            {
                return this.comboBoxMsgServerID.Text;
            }
            set
            {
                ExecuteSecure(() => this.comboBoxMsgServerID.Text = value);
            }
        }

        public string MsgServerIP
        {
            get
            {
                return this.textBoxMsgServerIPAddress.Text;
            }
            set
            {
                ExecuteSecure(() => this.textBoxMsgServerIPAddress.Text = value);
            }
        }

        public int MsgServerPort
        {
            get
            {
                // Parses the read-only box text; while the box is still empty, Convert.ToInt32
                // throws FormatException.
                return Convert.ToInt32(this.textBoxMsgServerPort.Text);
            }
            set
            {
                ExecuteSecure(() => this.textBoxMsgServerPort.Text = Convert.ToString(value));
            }
        }

        public string InterfaceStatus
        {
            get
            {
                return this.textBoxInterfaceStatus.Text;
            }
            set
            {
                ExecuteSecure(() => this.textBoxInterfaceStatus.Text = value);
            }
        }

        public string MessageStatus
        {
            get
            {
                return this.textBoxMsgStatus.Text;
            }
            set
            {
                ExecuteSecure(() => this.textBoxMsgStatus.Text = value);
            }
        }

        public int MessagesProcessed
        {
            get
            {
                // Parsed the same way as MsgServerPort, so an empty box throws FormatException
                // instead of returning 0.
                return Convert.ToInt32(this.textBoxMsgProcessed.Text);
            }
            set
            {
                ExecuteSecure(() => this.textBoxMsgProcessed.Text = Convert.ToString(value));
            }
        }

        /// <summary>
        /// Holds the last item passed to MessageToAdd; the rows themselves live in listViewInfo.
        /// </summary>
        private ListViewItem messageToAdd;

        public ListViewItem MessageToAdd
        {
            get
            {
                return messageToAdd;
            }
            set
            {
                // Each set appends one row to the log; no code in this class removes rows.
                ExecuteSecure(() => this.listViewInfo.Items.Add(value));
                // The field is set at once, even when the row is still queued for the UI thread.
                messageToAdd = value;
            }
        }

        #endregion QuaveVik properties

        #region QuaveVik methods

        public bool IsDirty
        {
            get
            {
                return _isDirty;
            }
        }

        

        //The following two methods are really just used to bootup/shutdown 
        //the ZalveroSwitchmanager (and melvato connection)
        public bool DoStartup()
        {
            bool result = true;
            if (_zalveroSwitchManager != null)
            {
                // If the switch manager fails to start, neither Melvato manager is started.
                result = _zalveroSwitchManager.DoStartup();

                // The Melvato interface starts only after the switch manager reports a successful
                // startup. The Melvato start result does not affect the return value.
                if (result)
                {
                    // The client connection manager starts before the Melvato interface and uses
                    // the port given to the constructor.
                    _melvatoClientConnectionManager.DoStartup(_clientPort);
                    if (_melvatoConnectionManager != null)
                    {
                        _melvatoConnectionManager.StartMelvatoInterface();
                    }
                }


            }
            else
                result = false;

            // False only when there is no switch manager or it reports a failed startup.
            return result;
        }

        public bool DoShutdown()
        {
            bool result = true;

            // Shutdown runs in the reverse order of startup: Melvato is stopped before the switch
            // manager.
            if (_melvatoConnectionManager != null)
            {
                _melvatoConnectionManager.StopMelvatoInterface();
            }
            // The null-conditional call skips the client shutdown when that manager was never
            // built.
            _melvatoClientConnectionManager?.DoShutdown();

            if (_zalveroSwitchManager != null)
            {
                // The return value reflects only the switch manager; with no switch manager it is
                // false even after Melvato was stopped.
                result = _zalveroSwitchManager.DoShutdown();
            }
            else
                result = false;

            // False when there is no switch manager or when its own shutdown reports failure.
            return result;
        }

        #endregion QuaveVik methods

        #region Windows Generated Code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here; nothing stops the managers, so
            // DoShutdown has to be called separately.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxTop = new System.Windows.Forms.GroupBox();
            this.textBoxMsgProcessed = new System.Windows.Forms.TextBox();
            this.labelMsgProcessed = new System.Windows.Forms.Label();
            this.textBoxMsgStatus = new System.Windows.Forms.TextBox();
            this.labelMsgStatus = new System.Windows.Forms.Label();
            this.textBoxInterfaceStatus = new System.Windows.Forms.TextBox();
            this.labelInterfaceStatus = new System.Windows.Forms.Label();
            this.textBoxMsgServerPort = new System.Windows.Forms.TextBox();
            this.labelMsgServerPort = new System.Windows.Forms.Label();
            this.textBoxMsgServerIPAddress = new System.Windows.Forms.TextBox();
            this.labelMsgServerIP = new System.Windows.Forms.Label();
            this.labelMsgServerID = new System.Windows.Forms.Label();
            this.comboBoxMsgServerID = new System.Windows.Forms.ComboBox();
            this.columnHeaderMsgType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDateTime = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMessageID = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMessage = new System.Windows.Forms.ColumnHeader();
            this.splitContainerBottom = new System.Windows.Forms.SplitContainer();
            this.listViewInfo = new System.Windows.Forms.ListView();
            this.buttonClearInfo = new System.Windows.Forms.Button();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.groupBoxTop.SuspendLayout();
            this.splitContainerBottom.Panel1.SuspendLayout();
            this.splitContainerBottom.Panel2.SuspendLayout();
            this.splitContainerBottom.SuspendLayout();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxTop
            // 
            this.groupBoxTop.Controls.Add(this.textBoxMsgProcessed);
            this.groupBoxTop.Controls.Add(this.labelMsgProcessed);
            this.groupBoxTop.Controls.Add(this.textBoxMsgStatus);
            this.groupBoxTop.Controls.Add(this.labelMsgStatus);
            this.groupBoxTop.Controls.Add(this.textBoxInterfaceStatus);
            this.groupBoxTop.Controls.Add(this.labelInterfaceStatus);
            this.groupBoxTop.Controls.Add(this.textBoxMsgServerPort);
            this.groupBoxTop.Controls.Add(this.labelMsgServerPort);
            this.groupBoxTop.Controls.Add(this.textBoxMsgServerIPAddress);
            this.groupBoxTop.Controls.Add(this.labelMsgServerIP);
            this.groupBoxTop.Controls.Add(this.labelMsgServerID);
            this.groupBoxTop.Controls.Add(this.comboBoxMsgServerID);
            this.groupBoxTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxTop.Location = new System.Drawing.Point(0, 0);
            this.groupBoxTop.Name = "groupBoxTop";
            this.groupBoxTop.Size = new System.Drawing.Size(721, 130);
            this.groupBoxTop.TabIndex = 0;
            this.groupBoxTop.TabStop = false;
            // 
            // textBoxMsgProcessed
            // 
            this.textBoxMsgProcessed.BackColor = System.Drawing.Color.White;
            this.textBoxMsgProcessed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMsgProcessed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textBoxMsgProcessed.ForeColor = System.Drawing.Color.Black;
            this.textBoxMsgProcessed.Location = new System.Drawing.Point(522, 92);
            this.textBoxMsgProcessed.Name = "textBoxMsgProcessed";
            this.textBoxMsgProcessed.ReadOnly = true;
            this.textBoxMsgProcessed.Size = new System.Drawing.Size(125, 20);
            this.textBoxMsgProcessed.TabIndex = 27;
            // 
            // labelMsgProcessed
            // 
            this.labelMsgProcessed.AutoSize = true;
            this.labelMsgProcessed.Location = new System.Drawing.Point(411, 96);
            this.labelMsgProcessed.Name = "labelMsgProcessed";
            this.labelMsgProcessed.Size = new System.Drawing.Size(108, 13);
            this.labelMsgProcessed.TabIndex = 28;
            this.labelMsgProcessed.Text = "Messages Processed";
            // 
            // textBoxMsgStatus
            // 
            this.textBoxMsgStatus.BackColor = System.Drawing.Color.White;
            this.textBoxMsgStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMsgStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textBoxMsgStatus.ForeColor = System.Drawing.Color.Black;
            this.textBoxMsgStatus.Location = new System.Drawing.Point(522, 57);
            this.textBoxMsgStatus.Name = "textBoxMsgStatus";
            this.textBoxMsgStatus.ReadOnly = true;
            this.textBoxMsgStatus.Size = new System.Drawing.Size(125, 20);
            this.textBoxMsgStatus.TabIndex = 25;
            // 
            // labelMsgStatus
            // 
            this.labelMsgStatus.AutoSize = true;
            this.labelMsgStatus.Location = new System.Drawing.Point(436, 61);
            this.labelMsgStatus.Name = "labelMsgStatus";
            this.labelMsgStatus.Size = new System.Drawing.Size(83, 13);
            this.labelMsgStatus.TabIndex = 26;
            this.labelMsgStatus.Text = "Message Status";
            // 
            // textBoxInterfaceStatus
            // 
            this.textBoxInterfaceStatus.BackColor = System.Drawing.Color.White;
            this.textBoxInterfaceStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxInterfaceStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textBoxInterfaceStatus.ForeColor = System.Drawing.Color.Black;
            this.textBoxInterfaceStatus.Location = new System.Drawing.Point(522, 24);
            this.textBoxInterfaceStatus.Name = "textBoxInterfaceStatus";
            this.textBoxInterfaceStatus.ReadOnly = true;
            this.textBoxInterfaceStatus.Size = new System.Drawing.Size(125, 20);
            this.textBoxInterfaceStatus.TabIndex = 21;
            // 
            // labelInterfaceStatus
            // 
            this.labelInterfaceStatus.AutoSize = true;
            this.labelInterfaceStatus.Location = new System.Drawing.Point(437, 28);
            this.labelInterfaceStatus.Name = "labelInterfaceStatus";
            this.labelInterfaceStatus.Size = new System.Drawing.Size(82, 13);
            this.labelInterfaceStatus.TabIndex = 22;
            this.labelInterfaceStatus.Text = "Interface Status";
            // 
            // textBoxMsgServerPort
            // 
            this.textBoxMsgServerPort.BackColor = System.Drawing.Color.White;
            this.textBoxMsgServerPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMsgServerPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textBoxMsgServerPort.ForeColor = System.Drawing.Color.Black;
            this.textBoxMsgServerPort.Location = new System.Drawing.Point(164, 90);
            this.textBoxMsgServerPort.Name = "textBoxMsgServerPort";
            this.textBoxMsgServerPort.ReadOnly = true;
            this.textBoxMsgServerPort.Size = new System.Drawing.Size(125, 20);
            this.textBoxMsgServerPort.TabIndex = 19;
            // 
            // labelMsgServerPort
            // 
            this.labelMsgServerPort.AutoSize = true;
            this.labelMsgServerPort.Location = new System.Drawing.Point(55, 94);
            this.labelMsgServerPort.Name = "labelMsgServerPort";
            this.labelMsgServerPort.Size = new System.Drawing.Size(106, 13);
            this.labelMsgServerPort.TabIndex = 20;
            this.labelMsgServerPort.Text = "Message Server Port";
            // 
            // textBoxMsgServerIPAddress
            // 
            this.textBoxMsgServerIPAddress.BackColor = System.Drawing.Color.White;
            this.textBoxMsgServerIPAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMsgServerIPAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textBoxMsgServerIPAddress.ForeColor = System.Drawing.Color.Black;
            this.textBoxMsgServerIPAddress.Location = new System.Drawing.Point(164, 57);
            this.textBoxMsgServerIPAddress.Name = "textBoxMsgServerIPAddress";
            this.textBoxMsgServerIPAddress.ReadOnly = true;
            this.textBoxMsgServerIPAddress.Size = new System.Drawing.Size(125, 20);
            this.textBoxMsgServerIPAddress.TabIndex = 17;
            // 
            // labelMsgServerIP
            // 
            this.labelMsgServerIP.AutoSize = true;
            this.labelMsgServerIP.Location = new System.Drawing.Point(64, 61);
            this.labelMsgServerIP.Name = "labelMsgServerIP";
            this.labelMsgServerIP.Size = new System.Drawing.Size(97, 13);
            this.labelMsgServerIP.TabIndex = 18;
            this.labelMsgServerIP.Text = "Message Server IP";
            // 
            // labelMsgServerID
            // 
            this.labelMsgServerID.AutoSize = true;
            this.labelMsgServerID.Location = new System.Drawing.Point(63, 29);
            this.labelMsgServerID.Name = "labelMsgServerID";
            this.labelMsgServerID.Size = new System.Drawing.Size(98, 13);
            this.labelMsgServerID.TabIndex = 16;
            this.labelMsgServerID.Text = "Message Server ID";
            // 
            // comboBoxMsgServerID
            // 
            this.comboBoxMsgServerID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMsgServerID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.comboBoxMsgServerID.FormattingEnabled = true;
            this.comboBoxMsgServerID.Location = new System.Drawing.Point(164, 24);
            this.comboBoxMsgServerID.Name = "comboBoxMsgServerID";
            this.comboBoxMsgServerID.Size = new System.Drawing.Size(125, 21);
            this.comboBoxMsgServerID.TabIndex = 15;
            // 
            // columnHeaderMsgType
            // 
            this.columnHeaderMsgType.Text = "Message Type";
            this.columnHeaderMsgType.Width = 120;
            // 
            // columnHeaderDateTime
            // 
            this.columnHeaderDateTime.Text = "Date Time";
            this.columnHeaderDateTime.Width = 120;
            // 
            // columnHeaderMessageID
            // 
            this.columnHeaderMessageID.Text = "MessageID";
            this.columnHeaderMessageID.Width = 80;
            // 
            // columnHeaderMessage
            // 
            this.columnHeaderMessage.Text = "Message";
            this.columnHeaderMessage.Width = 390;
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
            this.splitContainerBottom.Panel1.Controls.Add(this.listViewInfo);
            // 
            // splitContainerBottom.Panel2
            // 
            this.splitContainerBottom.Panel2.BackColor = System.Drawing.Color.LightBlue;
            this.splitContainerBottom.Panel2.Controls.Add(this.buttonClearInfo);
            this.splitContainerBottom.Size = new System.Drawing.Size(721, 333);
            this.splitContainerBottom.SplitterDistance = 298;
            this.splitContainerBottom.TabIndex = 0;
            // 
            // listViewInfo
            // 
            this.listViewInfo.BackColor = System.Drawing.Color.White;
            this.listViewInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderDateTime,
            this.columnHeaderMsgType,
            this.columnHeaderMessage,
            this.columnHeaderMessageID});
            this.listViewInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.listViewInfo.ForeColor = System.Drawing.Color.Black;
            this.listViewInfo.FullRowSelect = true;
            this.listViewInfo.GridLines = true;
            this.listViewInfo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewInfo.LabelWrap = false;
            this.listViewInfo.Location = new System.Drawing.Point(0, 0);
            this.listViewInfo.MultiSelect = false;
            this.listViewInfo.Name = "listViewInfo";
            this.listViewInfo.Size = new System.Drawing.Size(721, 298);
            this.listViewInfo.TabIndex = 0;
            this.listViewInfo.UseCompatibleStateImageBehavior = false;
            this.listViewInfo.View = System.Windows.Forms.View.Details;
            // 
            // buttonClearInfo
            // 
            this.buttonClearInfo.Location = new System.Drawing.Point(621, 3);
            this.buttonClearInfo.Name = "buttonClearInfo";
            this.buttonClearInfo.Size = new System.Drawing.Size(61, 25);
            this.buttonClearInfo.TabIndex = 0;
            this.buttonClearInfo.Text = "Clear";
            this.buttonClearInfo.UseVisualStyleBackColor = true;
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
            this.splitContainerMain.Panel1.Controls.Add(this.groupBoxTop);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.splitContainerBottom);
            this.splitContainerMain.Size = new System.Drawing.Size(721, 467);
            this.splitContainerMain.SplitterDistance = 130;
            this.splitContainerMain.TabIndex = 1;
            // 
            // SwitchConnectionView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContainerMain);
            this.Name = "SwitchConnectionView";
            this.Size = new System.Drawing.Size(721, 467);
            this.groupBoxTop.ResumeLayout(false);
            this.groupBoxTop.PerformLayout();
            this.splitContainerBottom.Panel1.ResumeLayout(false);
            this.splitContainerBottom.Panel2.ResumeLayout(false);
            this.splitContainerBottom.ResumeLayout(false);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Disposed by Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupBox groupBoxTop;
        private TextBox textBoxMsgProcessed;
        private Label labelMsgProcessed;
        private TextBox textBoxMsgStatus;
        private Label labelMsgStatus;
        private TextBox textBoxInterfaceStatus;
        private Label labelInterfaceStatus;
        /// <summary>
        /// Read-only, so the MsgServerPort setter is the only way this class changes its text.
        /// </summary>
        private TextBox textBoxMsgServerPort;
        private Label labelMsgServerPort;
        private TextBox textBoxMsgServerIPAddress;
        private Label labelMsgServerIP;
        private Label labelMsgServerID;
        /// <summary>
        /// A drop-down list, so its Text follows the selected item; MsgServerID and
        /// MsgServerIDSelected select an entry by assigning Text.
        /// </summary>
        private ComboBox comboBoxMsgServerID;
        private ColumnHeader columnHeaderMsgType;
        private ColumnHeader columnHeaderDateTime;
        private ColumnHeader columnHeaderMessageID;
        private ColumnHeader columnHeaderMessage;
        private SplitContainer splitContainerBottom;
        /// <summary>
        /// Columns are added in the order date time, message type, message, message ID, so
        /// sub-items of rows passed to MessageToAdd fill them in that order.
        /// </summary>
        private ListView listViewInfo;
        private Button buttonClearInfo;
        private SplitContainer splitContainerMain;
        #endregion

    }
}
