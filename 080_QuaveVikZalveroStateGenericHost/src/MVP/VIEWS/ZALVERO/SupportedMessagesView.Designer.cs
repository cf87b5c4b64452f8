using System.Windows.Forms;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO
{
    public partial class SupportedMessagesView : UserControl, INTERFACES.ISupportedMessagesView, IEventBoardSubscriber
    {
        #region Private Fields
        private PRESENTERS.ZALVERO.SupportedMessagesPresenter _presenter;
        private EventBoard _eventBoard;
        private bool _traceOn;
        private bool _isDirty;
        private bool _suppressEvents;
        private Business.ZALVERO.Helpers.ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;
        private ListViewItem _selectedItem;
        private bool _isEnabled;
        private ListView agencies;
        private string moduleID;
        private string useSystem;
        #endregion

        #region Construction
        public SupportedMessagesView(Utils utils, EventBoard eventBoard, Business.ZALVERO.Helpers.ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct)
        {
            InitializeComponent();
            _suppressEvents = true;
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _utils = utils;
            _zalveroInterfaceSettingsStruct = zalveroInterfaceSettingsStruct;

            if (!InitializeView())
                return;

            _suppressEvents = false;
            ToggleButtons(false);
        }

        #endregion

        #region IEventBoardSubscriber Override Methods

        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is Generic.TraceListener.EventArgs.TraceOnEventArgs)
            {
                OnTraceOn(sender, (Generic.TraceListener.EventArgs.TraceOnEventArgs)e);
            }
        }

        protected void OnTraceOn(object sender, Generic.TraceListener.EventArgs.TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        #endregion

        #region Initialization Methods

        private bool InitializeView()
        {
            if (!(SetupSupportedMessagesPresenter()))
                return false;

            return true;
        }

        private bool SetupSupportedMessagesPresenter()
        {
            var result = true;
            try
            {
                _presenter = new PRESENTERS.ZALVERO.SupportedMessagesPresenter(this,
                                                                           new MODELS.ZALVERO.SupportedMessagesModel(),
                                                                           new SERVICES.ZALVERO.SupportedMessagesService(_utils, _eventBoard),
                                                                           _utils,
                                                                           _eventBoard);
                _presenter.Initialize(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID, _zalveroInterfaceSettingsStruct.ModuleID);

            }
            catch (System.Exception exception)
            {
                if (_eventBoard != null)
                    _eventBoard.PostEvent(this, new Generic.TraceListener.EventArgs.TraceWriteEventArgs("SupportedMessagesView", "SetupSupportedMessagesPresenter - Exception", exception.ToString(), System.Diagnostics.TraceLevel.Error));
                result = false;
            }
            return result;
        }

        #endregion

        #region INTERFACES.IInterfaceView Implementation

        public ListView Agencies
        {
            get
            {
                return agencies;
            }
            set
            {
                agencies = value;

                ExecuteSecure(new System.Action(() => listViewMessages.Items.Clear()));

                foreach (ListViewItem listViewItem in agencies.Items)
                {
                    var tmpItem = listViewItem.Clone();
                    ExecuteSecure(new System.Action(() => listViewMessages.Items.Add((ListViewItem)tmpItem)));
                }
            }
        }

        public string MessageServerID
        {
            // The header reads "ID - module"; the ID alone is the setting key.
            get { return labelHeaderText.Text.Split(new[] { " - " }, System.StringSplitOptions.None)[0]; }
            set
            {
                if(value != null)
                    ExecuteSecure(new System.Action(() => labelHeaderText.Text = value.Trim() + " - " + moduleID));
            }
        }

        public string ModuleID
        {
            get { return moduleID; }
            set
            {
                if(value != null)
                    ExecuteSecure(new System.Action(() => moduleID = value.Trim()));
            }
        }

        public string UseSystem
        {
            get { return useSystem; }
            set
            {
                if(value != null)
                    ExecuteSecure(new System.Action(() => useSystem = value.Trim()));
            }
        }

        public bool IsDirty
        {
            get
            {
                return _isDirty;
            }
        }

        #endregion

        #region INTERFACES.IListView Implementation

        private void ExecuteSecure(System.Action a)
        {
            if (InvokeRequired)
            {
                BeginInvoke(a);
                return;
            }

            a();
        }

        #endregion

        #region Private Methods

        private void ToggleButtons(bool enabled)
        {
            buttonFooterSave.Enabled = enabled;
            buttonFooterDelete.Enabled = enabled;
            buttonFooterCancel.Enabled = enabled;
        }

        private void ClearTextBoxes()
        {
        }

        private void SaveRecord()
        {
            Agencies.Items.Clear();
            foreach (var lvItem in listViewMessages.Items)
            {
                var itemClone = ((ListViewItem)lvItem).Clone();
                Agencies.Items.Add((ListViewItem)itemClone);
            }
        }

        private void DeleteRecord()
        {
            Agencies.Items.Clear();
            listViewMessages.Items.Clear();
        }

        #endregion

        #region Control Events

        private void listViewMessages_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (_suppressEvents)
                return;

            var items = listViewMessages.SelectedItems;
            if (items != null)
            {
                foreach (ListViewItem item in items)
                {
                    _selectedItem = item;
                    if (!_isEnabled)
                    {
                        _isEnabled = true;
                        ToggleButtons(_isEnabled);
                    }
                }
            }
        }

        private void buttonFooterSave_Click(object sender, System.EventArgs e)
        {
            if (_suppressEvents)
                return;

            _isDirty = true;
            if (!_isEnabled)
            {
                _isEnabled = true;
                ToggleButtons(_isEnabled);
            }
            else if (_isEnabled)
            {
                _isEnabled = false;
                ToggleButtons(_isEnabled);
            }
            SaveRecord();
            if (_presenter.Save(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID, _zalveroInterfaceSettingsStruct.ModuleID))
            {
                _isDirty = false;
                _presenter.Initialize(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID, _zalveroInterfaceSettingsStruct.ModuleID);
            }
        }
        private void buttonFooterDelete_Click(object sender, System.EventArgs e)
        {
            if (_suppressEvents)
                return;

            _isDirty = true;
            if (!_isEnabled)
            {
                _isEnabled = true;
                ToggleButtons(_isEnabled);
            }
            else if (_isEnabled)
            {
                _isEnabled = false;
                ToggleButtons(_isEnabled);
            }
            DeleteRecord();
            if (_presenter.Delete(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID, _zalveroInterfaceSettingsStruct.ModuleID))
            {
                _isDirty = false;
            }        
        }

        private void buttonFooterCancel_Click(object sender, System.EventArgs e)
        {
            if (_suppressEvents)
                return;

            if (!_isEnabled)
            {
                _isEnabled = true;
                ToggleButtons(_isEnabled);
            }
            else if (_isEnabled)
            {
                _isEnabled = false;
                ToggleButtons(_isEnabled);
            }
            _presenter.Initialize(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID, _zalveroInterfaceSettingsStruct.ModuleID);
        }
        #endregion

        #region Component Designer generated code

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

        private void InitializeComponent()
        {
            this.listViewMessages = new System.Windows.Forms.ListView();
            this.columnHeaderMessage = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMsgIndex = new System.Windows.Forms.ColumnHeader();
            this.groupBoxHeader = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelHeader = new System.Windows.Forms.FlowLayoutPanel();
            this.labelHeaderTag = new System.Windows.Forms.Label();
            this.labelHeaderText = new System.Windows.Forms.Label();
            this.groupBoxFooter = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelFooter = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonFooterCancel = new System.Windows.Forms.Button();
            this.buttonFooterDelete = new System.Windows.Forms.Button();
            this.buttonFooterSave = new System.Windows.Forms.Button();
            this.groupBoxList = new System.Windows.Forms.GroupBox();
            this.groupBoxHeader.SuspendLayout();
            this.flowLayoutPanelHeader.SuspendLayout();
            this.groupBoxFooter.SuspendLayout();
            this.flowLayoutPanelFooter.SuspendLayout();
            this.groupBoxList.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewMessages
            // 
            this.listViewMessages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewMessages.CheckBoxes = true;
            this.listViewMessages.Columns.AddRange(new ColumnHeader[] {
            this.columnHeaderMessage,
            this.columnHeaderMsgIndex});
            this.listViewMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewMessages.FullRowSelect = true;
            this.listViewMessages.GridLines = true;
            this.listViewMessages.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewMessages.LabelWrap = false;
            this.listViewMessages.Location = new System.Drawing.Point(3, 16);
            this.listViewMessages.Name = "listViewMessages";
            this.listViewMessages.Size = new System.Drawing.Size(696, 315);
            this.listViewMessages.TabIndex = 5;
            this.listViewMessages.UseCompatibleStateImageBehavior = false;
            this.listViewMessages.View = System.Windows.Forms.View.Details;
            this.listViewMessages.SelectedIndexChanged += new System.EventHandler(this.listViewMessages_SelectedIndexChanged);
            // 
            // columnHeaderMessage
            // 
            this.columnHeaderMessage.Text = "Message";
            this.columnHeaderMessage.Width = 540;
            // 
            // columnHeaderMsgIndex
            // 
            this.columnHeaderMsgIndex.Text = "Msg Index";
            this.columnHeaderMsgIndex.Width = 90;
            // 
            // groupBoxHeader
            // 
            this.groupBoxHeader.Controls.Add(this.flowLayoutPanelHeader);
            this.groupBoxHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxHeader.Location = new System.Drawing.Point(0, 0);
            this.groupBoxHeader.Name = "groupBoxHeader";
            this.groupBoxHeader.Size = new System.Drawing.Size(702, 40);
            this.groupBoxHeader.TabIndex = 0;
            this.groupBoxHeader.TabStop = false;
            // 
            // flowLayoutPanelHeader
            // 
            this.flowLayoutPanelHeader.Controls.Add(this.labelHeaderTag);
            this.flowLayoutPanelHeader.Controls.Add(this.labelHeaderText);
            this.flowLayoutPanelHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelHeader.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanelHeader.Name = "flowLayoutPanelHeader";
            this.flowLayoutPanelHeader.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.flowLayoutPanelHeader.Size = new System.Drawing.Size(696, 21);
            this.flowLayoutPanelHeader.TabIndex = 1;
            // 
            // labelHeaderTag
            // 
            this.labelHeaderTag.AutoSize = true;
            this.labelHeaderTag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHeaderTag.Location = new System.Drawing.Point(13, 0);
            this.labelHeaderTag.Name = "labelHeaderTag";
            this.labelHeaderTag.Size = new System.Drawing.Size(123, 13);
            this.labelHeaderTag.TabIndex = 2;
            this.labelHeaderTag.Text = "Message Server ID :";
            this.labelHeaderTag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelHeaderText
            // 
            this.labelHeaderText.AutoSize = true;
            this.labelHeaderText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHeaderText.Location = new System.Drawing.Point(142, 0);
            this.labelHeaderText.Name = "labelHeaderText";
            this.labelHeaderText.Size = new System.Drawing.Size(104, 13);
            this.labelHeaderText.TabIndex = 3;
            this.labelHeaderText.Text = "LabelHeaderText";
            this.labelHeaderText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxFooter
            // 
            this.groupBoxFooter.Controls.Add(this.flowLayoutPanelFooter);
            this.groupBoxFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBoxFooter.Location = new System.Drawing.Point(0, 374);
            this.groupBoxFooter.Name = "groupBoxFooter";
            this.groupBoxFooter.Size = new System.Drawing.Size(702, 55);
            this.groupBoxFooter.TabIndex = 6;
            this.groupBoxFooter.TabStop = false;
            // 
            // flowLayoutPanelFooter
            // 
            this.flowLayoutPanelFooter.BackColor = System.Drawing.Color.LightBlue;
            this.flowLayoutPanelFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanelFooter.Controls.Add(this.buttonFooterCancel);
            this.flowLayoutPanelFooter.Controls.Add(this.buttonFooterDelete);
            this.flowLayoutPanelFooter.Controls.Add(this.buttonFooterSave);
            this.flowLayoutPanelFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelFooter.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanelFooter.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanelFooter.Name = "flowLayoutPanelFooter";
            this.flowLayoutPanelFooter.Padding = new System.Windows.Forms.Padding(0, 2, 2, 0);
            this.flowLayoutPanelFooter.Size = new System.Drawing.Size(696, 36);
            this.flowLayoutPanelFooter.TabIndex = 7;
            // 
            // buttonFooterCancel
            // 
            this.buttonFooterCancel.Location = new System.Drawing.Point(620, 5);
            this.buttonFooterCancel.Name = "buttonFooterCancel";
            this.buttonFooterCancel.Size = new System.Drawing.Size(69, 25);
            this.buttonFooterCancel.TabIndex = 11;
            this.buttonFooterCancel.Text = "Cancel";
            this.buttonFooterCancel.UseVisualStyleBackColor = true;
            this.buttonFooterCancel.Click += new System.EventHandler(this.buttonFooterCancel_Click);
            // 
            // buttonFooterDelete
            // 
            this.buttonFooterDelete.Location = new System.Drawing.Point(545, 5);
            this.buttonFooterDelete.Name = "buttonFooterDelete";
            this.buttonFooterDelete.Size = new System.Drawing.Size(69, 25);
            this.buttonFooterDelete.TabIndex = 10;
            this.buttonFooterDelete.Text = "Delete";
            this.buttonFooterDelete.UseVisualStyleBackColor = true;
            this.buttonFooterDelete.Click += new System.EventHandler(this.buttonFooterDelete_Click);
            // 
            // buttonFooterSave
            // 
            this.buttonFooterSave.Location = new System.Drawing.Point(470, 5);
            this.buttonFooterSave.Name = "buttonFooterSave";
            this.buttonFooterSave.Size = new System.Drawing.Size(69, 25);
            this.buttonFooterSave.TabIndex = 9;
            this.buttonFooterSave.Text = "Save";
            this.buttonFooterSave.UseVisualStyleBackColor = true;
            this.buttonFooterSave.Click += new System.EventHandler(this.buttonFooterSave_Click);
            // 
            // groupBoxList
            // 
            this.groupBoxList.Controls.Add(this.listViewMessages);
            this.groupBoxList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxList.Location = new System.Drawing.Point(0, 40);
            this.groupBoxList.Name = "groupBoxList";
            this.groupBoxList.Size = new System.Drawing.Size(702, 334);
            this.groupBoxList.TabIndex = 4;
            this.groupBoxList.TabStop = false;
            // 
            // SupportedMessagesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBoxList);
            this.Controls.Add(this.groupBoxHeader);
            this.Controls.Add(this.groupBoxFooter);
            this.Name = "SupportedMessagesView";
            this.Size = new System.Drawing.Size(702, 429);
            this.groupBoxHeader.ResumeLayout(false);
            this.flowLayoutPanelHeader.ResumeLayout(false);
            this.flowLayoutPanelHeader.PerformLayout();
            this.groupBoxFooter.ResumeLayout(false);
            this.flowLayoutPanelFooter.ResumeLayout(false);
            this.groupBoxList.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components = null;
        private ListView listViewMessages;
        private ColumnHeader columnHeaderMessage;
        private ColumnHeader columnHeaderMsgIndex;
        private GroupBox groupBoxHeader;
        private FlowLayoutPanel flowLayoutPanelHeader;
        private Label labelHeaderTag;
        private Label labelHeaderText;
        private GroupBox groupBoxFooter;
        private FlowLayoutPanel flowLayoutPanelFooter;
        private Button buttonFooterCancel;
        private Button buttonFooterSave;
        private GroupBox groupBoxList;
        private Button buttonFooterDelete;
        #endregion
    }
}
