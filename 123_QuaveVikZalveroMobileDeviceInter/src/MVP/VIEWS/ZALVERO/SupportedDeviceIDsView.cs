/*
 * Provides a WinForms user control that lists device IDs as rows of ID, description and an Active
 * Y/N flag, and lets the user add, edit and delete them within a license count. The constructor
 * subscribes to the EventBoard and builds a SupportedDeviceIDsPresenter with a new model and
 * service, handing the view itself to the presenter. The view exposes its data as plain string
 * properties plus LvSupportedDeviceIDs. Button handlers copy the entry boxes or the selected row
 * into the backing fields, call the presenter's Save or Delete and, on success, call
 * Initialize("") again. The _suppressEvents, _editMode, _isEnabled and _isDirty flags carry state
 * from one click to the next.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using quavevikenums = QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.PRESENTERS.ZALVERO;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.SERVICES.ZALVERO;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.VIEWS.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.VIEWS.ZALVERO
{
    using EventArgs = System.EventArgs;


    /// <summary>
    /// Also an IEventBoardSubscriber, so it receives every event posted on the shared board, though
    /// it acts only on trace on/off events.
    /// </summary>
    public class SupportedDeviceIDsView : UserControl, ISupportedDeviceIDsView, IEventBoardSubscriber
    {
        private SupportedDeviceIDsPresenter _presenter;
        private EventBoard _eventBoard;
        private Utils _utils;
        private bool _traceOn;
        /// <summary>
        /// Set to true at the start of a save or delete and cleared only when the presenter reports
        /// success, so a failed save or delete leaves it true.
        /// </summary>
        private bool _isDirty;                        // flag to indicate if the data in the view has been changed
        /// <summary>
        /// True while the constructor runs and still true if presenter setup fails; Save, Delete
        /// and Edit return at once while it is set, but Add does not check it.
        /// </summary>
        private bool _suppressEvents;
        /// <summary>
        /// True between an Edit click and the next Save, so Save updates the selected row rather
        /// than appending a new one.
        /// </summary>
        private bool _editMode;
        /// <summary>
        /// Holds whatever list was last assigned through LvSupportedDeviceIDs; the control on
        /// screen is listViewIdentifier, which receives clones of these rows.
        /// </summary>
        private ListView lvSupportedDeviceIDs;
        private ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;

        private string deviceID;
        private string deviceIDDesc;
        private string activeYN;
        private string serialNum;
        private string systemCode;
        private string licenseType;
        private string createdDate;
        private string createdTime;
        private string createdID;
        private string modifiedDate;
        private string modifiedTime;
        private string modifiedID;
        /// <summary>
        /// Parsed from the LicenseCount setter; -1 means no limit, and until that setter runs it
        /// stays 0, so a single active row already counts as exceeded.
        /// </summary>
        private int licenseCount;
        private string agencyCode;
        private int listViewIndex;
        /// <summary>
        /// Mirrors groupBoxBottomLeft.Enabled so Add and Edit can act as toggles that open or close
        /// the entry panel.
        /// </summary>
        private bool _isEnabled;

        public SupportedDeviceIDsView(Utils utils, EventBoard eventBoard)
        {
            InitializeComponent();
            // The flag is cleared only after InitializeView succeeds; on failure the constructor
            // returns early with it still set.
            _suppressEvents = true;
            _eventBoard = eventBoard;
            // Subscribing before the presenter is built lets the board deliver trace events to
            // this view as soon as setup starts.
            _eventBoard.AddSubscriber(this);
            _utils = utils;

            if (!InitializeView())
                return;
            _suppressEvents = false;
        }

        #region Common Event Handlers

        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // Any other kind of event on the board is ignored.
            if (e is TraceOnEventArgs)
                OnTraceOn(sender, (TraceOnEventArgs) e);
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        #endregion


        #region Initialize view

        private bool InitializeView()
        {
            if (!SetupSupportedDeviceIDsPresenter())
                return false;

            // The entry panel stays disabled until the user clicks Add or Edit.
            groupBoxBottomLeft.Enabled = false;
            return true;
        }

        private bool SetupSupportedDeviceIDsPresenter()
        {
            bool result = true;
            try
            {
                _presenter = new SupportedDeviceIDsPresenter(this, new SupportedDeviceIDsModel(), new SupportedDeviceIDsService(_utils, _eventBoard), _utils, _eventBoard);
                // A failure in construction or in Initialize lands in the catch below, which posts
                // an Error-level trace and makes the constructor stop with events suppressed.
                _presenter.Initialize(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID);
            }
            catch (Exception ex)
            {
                if (_eventBoard != null)
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("SupportedDeviceIDsView", "SetupSupportedDeviceIDsPresenter - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                result = false;
            }

            return result;
        }

        #endregion

        #region Public properties

        public ListView LvSupportedDeviceIDs
        {
            get
            {
                return this.lvSupportedDeviceIDs;
            }
            // The setter clears the on-screen list and refills it with a clone of each row, so
            // later changes to the assigned list do not show up until the property is set again.
            set
            {
                this.lvSupportedDeviceIDs = value;
                this.listViewIdentifier.Items.Clear();
                foreach (var item in this.lvSupportedDeviceIDs.Items)
                {
                    ListViewItem listViewItem = (ListViewItem)((ListViewItem)item).Clone();
                    listViewIdentifier.Items.Add(listViewItem);
                }
            }
        }

        public string DeviceID
        {
            get
            {
                return this.deviceID;
            }
            set
            {
                this.deviceID = value;
            }
        }

        public string DeviceIDDesc
        {
            get
            {
                return this.deviceIDDesc;
            }
            set
            {
                this.deviceIDDesc = value;
            }
        }

        public string ActiveYN
        {
            get
            {
                return this.activeYN;
            }
            set
            {
                this.activeYN = value;
            }
        }

        public string SerialNum
        {
            get
            {
                return this.serialNum;
            }
            set
            {
                this.serialNum = value;
            }
        }

        public string SystemCode
        {
            get
            {
                return this.systemCode;
            }
            set
            {
                this.systemCode = value;
            }
        }

        public string LicenseType
        {
            get
            {
                return this.licenseType;
            }
            set
            {
                this.licenseType = value;
            }
        }

        public string CreatedDate
        {
            get
            {
                return this.createdDate;
            }
            set
            {
                this.createdDate = value;
            }
        }

        public string CreatedTime
        {
            get
            {
                return this.createdTime;
            }
            set
            {
                this.createdTime = value;
            }
        }

        public string CreatedID
        {
            get
            {
                return this.createdID;
            }
            set
            {
                this.createdID = value;
            }
        }

        public string ModifiedDate
        {
            get
            {
                return this.modifiedDate;
            }
            set
            {
                this.modifiedDate = value;
            }
        }

        public string ModifiedTime
        {
            get
            {
                return this.modifiedTime;
            }
            set
            {
                this.modifiedTime = value;
            }
        }

        public string ModifiedID
        {
            get
            {
                return this.modifiedID;
            }
            set
            {
                this.modifiedID = value;
            }
        }

        public string MessageServerID
        {
            get
            {
                return labelDisplayServerID.Text;
            }
            set
            {
                // A null value throws at Trim before the label changes.
                labelDisplayServerID.Text = value.Trim();
            }
        }

        public string LicenseCount
        {
            get
            {
                return labelDisplayLicenseCount.Text;
            }
            set
            {
                // The label is updated before parsing, so a non-numeric value such as "abc" still
                // reaches the label and then Convert.ToInt32 throws a FormatException, leaving
                // licenseCount unchanged; "  5 " shows as "5" and sets the limit to 5.
                labelDisplayLicenseCount.Text = value.Trim();
                licenseCount = Convert.ToInt32(value.Trim());
            }
        }

        public string AgencyCode
        {
            get
            {
                return this.agencyCode;
            }
            set
            {
                this.agencyCode = value;
            }
        }

        public int ListViewIndex
        {
            get
            {
                return this.listViewIndex;
            }
            set
            {
                this.listViewIndex = value;
            }
        }

        public bool IsDirty
        {
            get { return _isDirty; }
        }

        #endregion

        #region Button Click Events Handlers

        /// <summary>
        /// Copies the entry boxes into the backing fields, empties the boxes, then either updates
        /// the selected row (edit mode) or appends a new one, then saves through the presenter and
        /// closes the entry panel.
        /// </summary>
        private void buttonSaveIdentifier_Click(object sender, EventArgs e)
        {
            int index = -1;

            if (_suppressEvents)
                return;
            _isDirty = true;

            deviceID = textBoxHitIdentifier.Text;
            deviceIDDesc = textBoxDescription.Text;
            if (cbActiveYN.Checked == true)
            {
                activeYN = "Y";
            }
            else
            {
                activeYN = "N";
            }

            // The boxes and checkbox are emptied before the branch below, so even the early
            // license-limit return leaves them blank.
            textBoxDescription.Text = string.Empty;
            textBoxHitIdentifier.Text = string.Empty;
            cbActiveYN.Checked = false;

            if (_editMode == true)
            {
                if (listViewIdentifier.SelectedItems.Count > 0)
                {
                    // Only activating a row is checked against the license; saving a row as "N"
                    // never hits the limit. If this returns early, edit mode and the open entry
                    // panel stay as they were.
                    if (activeYN == "Y")
                        if (LicenseCountExceeded())
                        {
                            return;
                        }
                    index = listViewIdentifier.SelectedItems[0].Index;
                    // Columns 0, 1 and 2 hold ID, description and Active, matching the column
                    // order set in InitializeComponent.
                    listViewIdentifier.Items[index].Text = this.deviceID;
                    listViewIdentifier.Items[index].SubItems[1].Text = this.deviceIDDesc;
                    listViewIdentifier.Items[index].SubItems[2].Text = this.activeYN;
                }
                _editMode = false;
            }
            else
            {
                // The new row goes into the list behind LvSupportedDeviceIDs, not directly into
                // listViewIdentifier.
                ListViewItem newListValue = new ListViewItem(new[] { this.deviceID, this.deviceIDDesc, this.activeYN });
                this.LvSupportedDeviceIDs.Items.Add(newListValue);
            }

            if (_presenter.Save())
            {
                _isDirty = false;
                // On success the presenter is re-initialized with an empty server ID; on failure
                // the view stays dirty, but the panel below is still closed.
                _presenter.Initialize("");
            }

            groupBoxBottomLeft.Enabled = false;
            _isEnabled = false;
        }

        /// <summary>
        /// Refuses to open the panel when active rows already exceed the license; otherwise a first
        /// click opens the entry panel and a second closes it.
        /// </summary>
        private void buttonAddIdentifier_Click(object sender, EventArgs e)
        {
            if (LicenseCountExceeded())
                return;

            if (!_isEnabled)
            {
                groupBoxBottomLeft.Enabled = true;
                _isEnabled = true;
                return;
            }
            
            groupBoxBottomLeft.Enabled = false;
            _isEnabled = false;
        }

        private void buttonDeleteIdentifier_Click(object sender, EventArgs e)
        {
            if (_suppressEvents)
                return;
            if (listViewIdentifier.SelectedItems.Count == 0)
                return;
            _isDirty = true;

            // deviceID and deviceIDDesc are taken from the selected row before the delete goes
            // ahead.
            if (listViewIdentifier.SelectedItems.Count > 0)
            {
                ListViewItem listViewItem = listViewIdentifier.SelectedItems[0];
                this.deviceID = listViewItem.Text;
                this.deviceIDDesc = listViewItem.SubItems[1].Text;
            }

            // On failure the view keeps _isDirty set and the row stays listed; on success the
            // presenter is re-initialized with an empty server ID.
            if (_presenter.Delete())
            {
                this._isDirty = false;
                _presenter.Initialize("");
            }
        }

        /// <summary>
        /// Toggles the entry panel and, when a row is selected, loads its ID, description and
        /// Active flag into the boxes for Save to write back.
        /// </summary>
        private void buttonEditIdentifier_Click(object sender, EventArgs e)
        {
            if (_suppressEvents)
                return;
            // Edit mode is cleared when the entry area is being closed, so a later save adds a
            // row instead of updating the selected one.
            this._editMode = true;
            if (!_isEnabled)
            {
                groupBoxBottomLeft.Enabled = true;
                _isEnabled = true;
            }
            else
            {
                groupBoxBottomLeft.Enabled = false;
                _isEnabled = false;
                // Even when this click closes the panel, a selected row is still copied into the
                // boxes below.
                this._editMode = false;
            }

            if (listViewIdentifier.SelectedItems.Count > 0)
            {
                ListViewItem listViewItem = listViewIdentifier.SelectedItems[0];
                this.deviceID = listViewItem.Text;
                this.deviceIDDesc = listViewItem.SubItems[1].Text;
                this.activeYN = listViewItem.SubItems[2].Text;
                textBoxHitIdentifier.Text = this.deviceID;
                textBoxDescription.Text = this.deviceIDDesc;
                // Only "Y" checks the box; other values clear it.
                if (activeYN == "Y")
                {
                    cbActiveYN.Checked = true;
                }
                else
                {
                    cbActiveYN.Checked = false;
                }
            }
            else
            {
                // MultiSelect is off, so the only invalid case is no selection at all; the panel
                // and edit mode are reset so Save cannot act on stale values.
                MessageBox.Show("One item in the list must be selected to edit.");
                groupBoxBottomLeft.Enabled = false;
                _isEnabled = false;
                this._editMode = false;
            }
        }

        #endregion

        #region Misc Methods

        /// <summary>
        /// Counts rows whose Active column is "Y", stopping once the count passes the limit, and
        /// shows a message and returns true only when the count is strictly above licenseCount.
        /// With a limit of 2, three active rows give true while two give false, so the check allows
        /// an Add while at the limit but blocks it once over; a limit of -1 never blocks.
        /// </summary>
        private bool LicenseCountExceeded()
        {
            bool isExceeded = true;
            int activeCount = 0;
            foreach (ListViewItem identifierValue in listViewIdentifier.Items)
            {
                // Only the exact text "Y" counts; "y" or any other value is treated as inactive.
                if (identifierValue.SubItems[2].Text == "Y")
                {
                    activeCount++;
                    // The early break saves scanning the rest of the list once the answer is
                    // known; the same test is repeated after the loop because the loop also ends
                    // normally.
                    if ((activeCount > licenseCount) && licenseCount != -1)
                        break;
                }
            }

            if ((activeCount > licenseCount) && licenseCount != -1)
            {
                MessageBox.Show("License Count has been exceeded. No new Mobile Device IDs can be added at this time. ", "License Count Error");
            }
            else
                isExceeded = false;

            return isExceeded;
        }

        #endregion

        #region Windows Generated Code

        /// <summary>
        /// Standard designer dispose: releases the components container when disposing, then lets
        /// UserControl dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components = null;
        private GroupBox groupBoxTop;
        private Label labelDisplayServerID;
        private Label labelMessageServerID;
        private Button buttonAddIdentifier;
        private GroupBox groupBoxMidRight;
        private ColumnHeader columnHeaderDescription;
        private ColumnHeader columnHeaderDeviceID;
        private ListView listViewIdentifier;
        private SplitContainer splitContainerbottom;
        private GroupBox groupBoxBottomLeft;
        private Label labelDescription;
        private Label labelHitIdentifier;
        private TextBox textBoxDescription;
        private TextBox textBoxHitIdentifier;
        private GroupBox groupBoxBottomRight;
        private Button buttonSaveIdentifier;
        private GroupBox groupBoxMidLeft;
        private Label labelHitIdentifierInstruct;
        private SplitContainer splitContainerMiddle;
        private SplitContainer splitContainerTop;
        private SplitContainer splitContainerSubMain;
        private SplitContainer splitContainerMain;
        private ColumnHeader columnHeaderActive;
        private CheckBox cbActiveYN;
        private Label labelDisplayLicenseCount;
        private Label labelLicenseCount;
        private Button buttonDeleteIdentifier;
        private Button buttonEditIdentifier;

        /// <summary>
        /// Builds three stacked horizontal split areas: the top shows the server ID and license
        /// count, the middle holds the list view with Add, Edit and Delete beside it, and the
        /// bottom holds the ID and description boxes, the Active checkbox and Save. Layout is
        /// suspended while the tree is built and resumed at the end, so sizes are computed once.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxTop = new GroupBox();
            this.labelDisplayServerID = new Label();
            this.labelMessageServerID = new Label();
            this.buttonAddIdentifier = new Button();
            this.groupBoxMidRight = new GroupBox();
            this.columnHeaderDescription = new ColumnHeader();
            this.columnHeaderDeviceID = new ColumnHeader();
            this.listViewIdentifier = new ListView();
            this.columnHeaderActive = new ColumnHeader();
            this.splitContainerbottom = new SplitContainer();
            this.groupBoxBottomLeft = new GroupBox();
            this.labelDescription = new Label();
            this.labelHitIdentifier = new Label();
            this.textBoxDescription = new TextBox();
            this.textBoxHitIdentifier = new TextBox();
            this.groupBoxBottomRight = new GroupBox();
            this.buttonSaveIdentifier = new Button();
            this.groupBoxMidLeft = new GroupBox();
            this.labelHitIdentifierInstruct = new Label();
            this.splitContainerMiddle = new SplitContainer();
            this.splitContainerTop = new SplitContainer();
            this.splitContainerSubMain = new SplitContainer();
            this.splitContainerMain = new SplitContainer();
            this.labelLicenseCount = new Label();
            this.labelDisplayLicenseCount = new Label();
            this.cbActiveYN = new CheckBox();
            this.buttonEditIdentifier = new Button();
            this.buttonDeleteIdentifier = new Button();
            this.groupBoxTop.SuspendLayout();
            this.groupBoxMidRight.SuspendLayout();
            this.splitContainerbottom.Panel1.SuspendLayout();
            this.splitContainerbottom.Panel2.SuspendLayout();
            this.splitContainerbottom.SuspendLayout();
            this.groupBoxBottomLeft.SuspendLayout();
            this.groupBoxBottomRight.SuspendLayout();
            this.groupBoxMidLeft.SuspendLayout();
            this.splitContainerMiddle.Panel1.SuspendLayout();
            this.splitContainerMiddle.Panel2.SuspendLayout();
            this.splitContainerMiddle.SuspendLayout();
            this.splitContainerTop.Panel1.SuspendLayout();
            this.splitContainerTop.Panel2.SuspendLayout();
            this.splitContainerTop.SuspendLayout();
            this.splitContainerSubMain.Panel1.SuspendLayout();
            this.splitContainerSubMain.Panel2.SuspendLayout();
            this.splitContainerSubMain.SuspendLayout();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxTop
            // 
            this.groupBoxTop.Controls.Add(this.labelDisplayServerID);
            this.groupBoxTop.Controls.Add(this.labelMessageServerID);
            this.groupBoxTop.Dock = DockStyle.Fill;
            this.groupBoxTop.Location = new Point(0, 0);
            this.groupBoxTop.Name = "groupBoxTop";
            this.groupBoxTop.Size = new Size(702, 41);
            this.groupBoxTop.TabIndex = 0;
            this.groupBoxTop.TabStop = false;
            // 
            // labelDisplayServerID
            // 
            this.labelDisplayServerID.AutoSize = true;
            this.labelDisplayServerID.Location = new Point(171, 17);
            this.labelDisplayServerID.Name = "labelDisplayServerID";
            this.labelDisplayServerID.Size = new Size(0, 13);
            this.labelDisplayServerID.TabIndex = 7;
            // 
            // labelMessageServerID
            // 
            this.labelMessageServerID.AutoSize = true;
            this.labelMessageServerID.Location = new Point(66, 17);
            this.labelMessageServerID.Name = "labelMessageServerID";
            this.labelMessageServerID.Size = new Size(0, 13);
            this.labelMessageServerID.TabIndex = 6;
            // 
            // buttonAddIdentifier
            // 
            this.buttonAddIdentifier.Location = new Point(18, 19);
            this.buttonAddIdentifier.Name = "buttonAddIdentifier";
            this.buttonAddIdentifier.Size = new Size(61, 25);
            this.buttonAddIdentifier.TabIndex = 0;
            this.buttonAddIdentifier.Text = "Add";
            this.buttonAddIdentifier.UseVisualStyleBackColor = true;
            this.buttonAddIdentifier.Click += this.buttonAddIdentifier_Click;
            // 
            // groupBoxMidRight
            // 
            this.groupBoxMidRight.Controls.Add(this.buttonDeleteIdentifier);
            this.groupBoxMidRight.Controls.Add(this.buttonEditIdentifier);
            this.groupBoxMidRight.Controls.Add(this.buttonAddIdentifier);
            this.groupBoxMidRight.Dock = DockStyle.Bottom;
            this.groupBoxMidRight.Location = new Point(0, 19);
            this.groupBoxMidRight.Name = "groupBoxMidRight";
            this.groupBoxMidRight.Size = new Size(97, 228);
            this.groupBoxMidRight.TabIndex = 0;
            this.groupBoxMidRight.TabStop = false;
            // 
            // columnHeaderDescription
            // 
            this.columnHeaderDescription.Text = "Description";
            this.columnHeaderDescription.Width = 308;
            // 
            // columnHeaderDeviceID
            // 
            this.columnHeaderDeviceID.Text = "Device ID";
            this.columnHeaderDeviceID.Width = 200;
            // 
            // listViewIdentifier
            // 
            this.listViewIdentifier.Columns.AddRange(new[] { this.columnHeaderDeviceID, this.columnHeaderDescription, this.columnHeaderActive});
            this.listViewIdentifier.Dock = DockStyle.Fill;
            this.listViewIdentifier.FullRowSelect = true;
            this.listViewIdentifier.GridLines = true;
            this.listViewIdentifier.HideSelection = false;
            this.listViewIdentifier.Location = new Point(3, 16);
            this.listViewIdentifier.MultiSelect = false;
            this.listViewIdentifier.Name = "listViewIdentifier";
            this.listViewIdentifier.Size = new Size(595, 209);
            this.listViewIdentifier.TabIndex = 0;
            this.listViewIdentifier.UseCompatibleStateImageBehavior = false;
            this.listViewIdentifier.View = View.Details;
            // 
            // columnHeaderActive
            // 
            this.columnHeaderActive.Text = "Active";
            // 
            // splitContainerbottom
            // 
            this.splitContainerbottom.Dock = DockStyle.Fill;
            this.splitContainerbottom.Location = new Point(0, 0);
            this.splitContainerbottom.Name = "splitContainerbottom";
            // 
            // splitContainerbottom.Panel1
            // 
            this.splitContainerbottom.Panel1.Controls.Add(this.groupBoxBottomLeft);
            // 
            // splitContainerbottom.Panel2
            // 
            this.splitContainerbottom.Panel2.Controls.Add(this.groupBoxBottomRight);
            this.splitContainerbottom.Size = new Size(702, 74);
            this.splitContainerbottom.SplitterDistance = 601;
            this.splitContainerbottom.TabIndex = 0;
            // 
            // groupBoxBottomLeft
            // 
            this.groupBoxBottomLeft.Controls.Add(this.cbActiveYN);
            this.groupBoxBottomLeft.Controls.Add(this.labelDescription);
            this.groupBoxBottomLeft.Controls.Add(this.labelHitIdentifier);
            this.groupBoxBottomLeft.Controls.Add(this.textBoxDescription);
            this.groupBoxBottomLeft.Controls.Add(this.textBoxHitIdentifier);
            this.groupBoxBottomLeft.Dock = DockStyle.Fill;
            this.groupBoxBottomLeft.Location = new Point(0, 0);
            this.groupBoxBottomLeft.Name = "groupBoxBottomLeft";
            this.groupBoxBottomLeft.Size = new Size(601, 74);
            this.groupBoxBottomLeft.TabIndex = 0;
            this.groupBoxBottomLeft.TabStop = false;
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new Point(23, 47);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new Size(60, 13);
            this.labelDescription.TabIndex = 3;
            this.labelDescription.Text = "Description";
            // 
            // labelHitIdentifier
            // 
            this.labelHitIdentifier.AutoSize = true;
            this.labelHitIdentifier.Location = new Point(24, 20);
            this.labelHitIdentifier.Name = "labelHitIdentifier";
            this.labelHitIdentifier.Size = new Size(55, 13);
            this.labelHitIdentifier.TabIndex = 2;
            this.labelHitIdentifier.Text = "Device ID";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxDescription.Location = new Point(85, 45);
            this.textBoxDescription.MaxLength = 100;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new Size(489, 20);
            this.textBoxDescription.TabIndex = 1;
            // 
            // textBoxHitIdentifier
            // 
            this.textBoxHitIdentifier.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxHitIdentifier.Location = new Point(85, 16);
            this.textBoxHitIdentifier.MaxLength = 100;
            this.textBoxHitIdentifier.Name = "textBoxHitIdentifier";
            this.textBoxHitIdentifier.Size = new Size(395, 20);
            this.textBoxHitIdentifier.TabIndex = 0;
            // 
            // groupBoxBottomRight
            // 
            this.groupBoxBottomRight.Controls.Add(this.buttonSaveIdentifier);
            this.groupBoxBottomRight.Dock = DockStyle.Fill;
            this.groupBoxBottomRight.Location = new Point(0, 0);
            this.groupBoxBottomRight.Name = "groupBoxBottomRight";
            this.groupBoxBottomRight.Size = new Size(97, 74);
            this.groupBoxBottomRight.TabIndex = 0;
            this.groupBoxBottomRight.TabStop = false;
            // 
            // buttonSaveIdentifier
            // 
            this.buttonSaveIdentifier.Location = new Point(18, 35);
            this.buttonSaveIdentifier.Name = "buttonSaveIdentifier";
            this.buttonSaveIdentifier.Size = new Size(61, 25);
            this.buttonSaveIdentifier.TabIndex = 1;
            this.buttonSaveIdentifier.Text = "Save";
            this.buttonSaveIdentifier.UseVisualStyleBackColor = true;
            this.buttonSaveIdentifier.Click += this.buttonSaveIdentifier_Click;
            // 
            // groupBoxMidLeft
            // 
            this.groupBoxMidLeft.Controls.Add(this.listViewIdentifier);
            this.groupBoxMidLeft.Dock = DockStyle.Bottom;
            this.groupBoxMidLeft.Location = new Point(0, 19);
            this.groupBoxMidLeft.Name = "groupBoxMidLeft";
            this.groupBoxMidLeft.Size = new Size(601, 228);
            this.groupBoxMidLeft.TabIndex = 0;
            this.groupBoxMidLeft.TabStop = false;
            // 
            // labelHitIdentifierInstruct
            // 
            this.labelHitIdentifierInstruct.BackColor = Color.LightBlue;
            this.labelHitIdentifierInstruct.Dock = DockStyle.Top;
            this.labelHitIdentifierInstruct.Location = new Point(0, 0);
            this.labelHitIdentifierInstruct.Name = "labelHitIdentifierInstruct";
            this.labelHitIdentifierInstruct.Size = new Size(702, 15);
            this.labelHitIdentifierInstruct.TabIndex = 1;
            this.labelHitIdentifierInstruct.Text = "Configure Devices";
            this.labelHitIdentifierInstruct.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // splitContainerMiddle
            // 
            this.splitContainerMiddle.BackColor = Color.White;
            this.splitContainerMiddle.Dock = DockStyle.Fill;
            this.splitContainerMiddle.Location = new Point(0, 0);
            this.splitContainerMiddle.Name = "splitContainerMiddle";
            // 
            // splitContainerMiddle.Panel1
            // 
            this.splitContainerMiddle.Panel1.Controls.Add(this.groupBoxMidLeft);
            // 
            // splitContainerMiddle.Panel2
            // 
            this.splitContainerMiddle.Panel2.Controls.Add(this.groupBoxMidRight);
            this.splitContainerMiddle.Size = new Size(702, 247);
            this.splitContainerMiddle.SplitterDistance = 601;
            this.splitContainerMiddle.TabIndex = 0;
            // 
            // splitContainerTop
            // 
            this.splitContainerTop.BackColor = Color.White;
            this.splitContainerTop.Dock = DockStyle.Fill;
            this.splitContainerTop.Location = new Point(0, 0);
            this.splitContainerTop.Name = "splitContainerTop";
            this.splitContainerTop.Orientation = Orientation.Horizontal;
            // 
            // splitContainerTop.Panel1
            // 
            this.splitContainerTop.Panel1.Controls.Add(this.groupBoxTop);
            // 
            // splitContainerTop.Panel2
            // 
            this.splitContainerTop.Panel2.Controls.Add(this.labelDisplayLicenseCount);
            this.splitContainerTop.Panel2.Controls.Add(this.labelLicenseCount);
            this.splitContainerTop.Size = new Size(702, 100);
            this.splitContainerTop.SplitterDistance = 41;
            this.splitContainerTop.TabIndex = 0;
            // 
            // splitContainerSubMain
            // 
            this.splitContainerSubMain.BackColor = Color.White;
            this.splitContainerSubMain.Dock = DockStyle.Fill;
            this.splitContainerSubMain.Location = new Point(0, 0);
            this.splitContainerSubMain.Name = "splitContainerSubMain";
            this.splitContainerSubMain.Orientation = Orientation.Horizontal;
            // 
            // splitContainerSubMain.Panel1
            // 
            this.splitContainerSubMain.Panel1.Controls.Add(this.splitContainerTop);
            // 
            // splitContainerSubMain.Panel2
            // 
            this.splitContainerSubMain.Panel2.Controls.Add(this.labelHitIdentifierInstruct);
            this.splitContainerSubMain.Panel2.Controls.Add(this.splitContainerMiddle);
            this.splitContainerSubMain.Size = new Size(702, 351);
            this.splitContainerSubMain.SplitterDistance = 100;
            this.splitContainerSubMain.TabIndex = 0;
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = DockStyle.Fill;
            this.splitContainerMain.Location = new Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = Orientation.Horizontal;
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.splitContainerSubMain);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.splitContainerbottom);
            this.splitContainerMain.Size = new Size(702, 429);
            this.splitContainerMain.SplitterDistance = 351;
            this.splitContainerMain.TabIndex = 1;
            // 
            // labelLicenseCount
            // 
            this.labelLicenseCount.AutoSize = true;
            this.labelLicenseCount.Location = new Point(438, 20);
            this.labelLicenseCount.Name = "labelLicenseCount";
            this.labelLicenseCount.Size = new Size(78, 13);
            this.labelLicenseCount.TabIndex = 0;
            this.labelLicenseCount.Text = "License Count:";
            // 
            // labelDisplayLicenseCount
            // 
            this.labelDisplayLicenseCount.AutoSize = true;
            this.labelDisplayLicenseCount.Location = new Point(528, 19);
            this.labelDisplayLicenseCount.Name = "labelDisplayLicenseCount";
            this.labelDisplayLicenseCount.Size = new Size(0, 13);
            this.labelDisplayLicenseCount.TabIndex = 1;
            // 
            // cbActiveYN
            // 
            this.cbActiveYN.AutoSize = true;
            this.cbActiveYN.Location = new Point(500, 18);
            this.cbActiveYN.Name = "cbActiveYN";
            this.cbActiveYN.Size = new Size(62, 17);
            this.cbActiveYN.TabIndex = 4;
            this.cbActiveYN.Text = "Active?";
            this.cbActiveYN.UseVisualStyleBackColor = true;
            // 
            // buttonEditIdentifier
            // 
            this.buttonEditIdentifier.Location = new Point(18, 64);
            this.buttonEditIdentifier.Name = "buttonEditIdentifier";
            this.buttonEditIdentifier.Size = new Size(61, 25);
            this.buttonEditIdentifier.TabIndex = 1;
            this.buttonEditIdentifier.Text = "Edit";
            this.buttonEditIdentifier.UseVisualStyleBackColor = true;
            this.buttonEditIdentifier.Click += this.buttonEditIdentifier_Click;
            // 
            // buttonDeleteIdentifier
            // 
            this.buttonDeleteIdentifier.Location = new Point(18, 110);
            this.buttonDeleteIdentifier.Name = "buttonDeleteIdentifier";
            this.buttonDeleteIdentifier.Size = new Size(61, 25);
            this.buttonDeleteIdentifier.TabIndex = 2;
            this.buttonDeleteIdentifier.Text = "Delete";
            this.buttonDeleteIdentifier.UseVisualStyleBackColor = true;
            this.buttonDeleteIdentifier.Click += this.buttonDeleteIdentifier_Click;
            // 
            // SupportedDeviceIDsView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.splitContainerMain);
            this.Name = "SupportedDeviceIDsView";
            this.Size = new Size(702, 429);
            this.groupBoxTop.ResumeLayout(false);
            this.groupBoxTop.PerformLayout();
            this.groupBoxMidRight.ResumeLayout(false);
            this.splitContainerbottom.Panel1.ResumeLayout(false);
            this.splitContainerbottom.Panel2.ResumeLayout(false);
            this.splitContainerbottom.ResumeLayout(false);
            this.groupBoxBottomLeft.ResumeLayout(false);
            this.groupBoxBottomLeft.PerformLayout();
            this.groupBoxBottomRight.ResumeLayout(false);
            this.groupBoxMidLeft.ResumeLayout(false);
            this.splitContainerMiddle.Panel1.ResumeLayout(false);
            this.splitContainerMiddle.Panel2.ResumeLayout(false);
            this.splitContainerMiddle.ResumeLayout(false);
            this.splitContainerTop.Panel1.ResumeLayout(false);
            this.splitContainerTop.Panel2.ResumeLayout(false);
            this.splitContainerTop.Panel2.PerformLayout();
            this.splitContainerTop.ResumeLayout(false);
            this.splitContainerSubMain.Panel1.ResumeLayout(false);
            this.splitContainerSubMain.Panel2.ResumeLayout(false);
            this.splitContainerSubMain.ResumeLayout(false);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
