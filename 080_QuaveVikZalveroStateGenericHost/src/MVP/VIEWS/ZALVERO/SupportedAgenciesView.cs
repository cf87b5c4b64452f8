/*
 * Shows an editable list of agencies, with check boxes, for one message server and module, and
 * keeps a working copy apart from the ListView supplied through Agencies. The constructor builds
 * the controls, subscribes to the event board and creates a presenter, passing this view and the
 * server and module IDs from the settings. Assigning Agencies copies its items into
 * listViewDetails, where the user edits them. Save copies the working list back, asks the
 * presenter to save and reinitializes it on success; Cancel reinitializes it without copying.
 * _suppressEvents keeps the handlers idle while the list is rebuilt by code.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Host.MVP.PRESENTERS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Host.MVP.SERVICES.ZALVERO;
using QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using ZalveroInterfaceSettingsStruct = QuaveVik.Zalvero.State.Generic.Business.ZALVERO.Helpers.ZalveroInterfaceSettingsStruct;
using Utils = QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON.Utils;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO
{
    public partial class SupportedAgenciesView : UserControl, ISupportedAgenciesView, IEventBoardSubscriber
    {
        private SupportedAgenciesPresenter _presenter;
        private EventBoard _eventBoard;
        private ListView agencies = null;
        private bool _traceOn;
        private string moduleID = null;
        private bool _isDirty;
        /// <summary>
        /// Set while the control or its list is filled by code, so that the ItemCheck and button
        /// handlers ignore those changes.
        /// </summary>
        private bool _suppressEvents;
        private ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;
        private ListViewItem _selectedItem;
        /// <summary>
        /// Mirrors the last value passed to ToggleButtons by the handlers; Save and Cancel flip it.
        /// </summary>
        private bool _isEnabled;

        private System.ComponentModel.IContainer components = null;
        private Label labelHeaderTag;
        private Label labelHeaderText;
        private ListView listViewDetails;
        private ColumnHeader columnHeaderAgencies;
        private ColumnHeader columnHeaderAgencyCode;
        private ColumnHeader columnHeaderPorF;
        private GroupBox groupBoxFooter;
        private FlowLayoutPanel flowLayoutPanelFooter;
        private Button buttonFooterCancel;
        private Button buttonFooterSave;
        private GroupBox groupBoxHeader;
        private FlowLayoutPanel flowLayoutPanelHeader;
        private GroupBox groupBoxList;
        private Button buttonFooterDelete;

        public SupportedAgenciesView(Utils utils, EventBoard eventBoard, ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct)
        {
            InitializeComponent();
            // Held true until the presenter is ready; if setup fails the constructor returns
            // early, the flag stays set and every handler stays inert.
            _suppressEvents = true;
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _utils = utils;
            _zalveroInterfaceSettingsStruct = zalveroInterfaceSettingsStruct;
            if (!InitializeView()) return;
            _suppressEvents = false;
            ToggleButtons(false);
        }

        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs) OnTraceOn(sender, (TraceOnEventArgs)e);
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        private bool InitializeView()
        {
            // Kept separate so further setup steps can be chained, each returning false to stop
            // the constructor.
            if (!SetupSupportedAgenciesPresenter()) return false;
            return true;
        }

        private bool SetupSupportedAgenciesPresenter()
        {
            var success = true;
            try
            {
                _presenter = new SupportedAgenciesPresenter(this,
                    new SupportedAgenciesModel(),
                    new SupportedAgenciesService(_utils, _eventBoard),
                    _utils,
                    _eventBoard);
                _presenter.Initialize(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID, Convert.ToString(_zalveroInterfaceSettingsStruct.ModuleID));
            }
            catch (System.Exception exception)
            {
                // Setup failures go out as Error-level trace events instead of propagating, so the
                // control still constructs.
                if (_eventBoard != null)
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs(
                        "SupportedAgenciesView",
                        "SetupSupportedAgenciesPresenter - Exception",
                        exception.ToString(),
                        System.Diagnostics.TraceLevel.Error));
                success = false;
            }
            return success;
        }

        public ListView Agencies
        {
            get { return agencies; }
            set
            {
                _suppressEvents = true; 
                agencies = value;

                // Each item is cloned because a ListViewItem can belong to only one ListView, and
                // cloning keeps edits away from the master list until SaveRecord.
                ExecuteSecure(() => { listViewDetails.Items.Clear(); });
                foreach (ListViewItem item in agencies.Items)
                {
                    var tmpItem = (ListViewItem)item.Clone();
                    ExecuteSecure(() => { listViewDetails.Items.Add(tmpItem); });
                }
                _suppressEvents = false;
            }
        }

        public string MessageServerID
        {
            // The header reads "ID - module"; the ID alone is the setting key.
            get { return labelHeaderText.Text.Split(new[] { " - " }, System.StringSplitOptions.None)[0]; }
            set
            {
                if (value != null)
                    ExecuteSecure(() => { labelHeaderText.Text = value.Trim() + " - " + moduleID; });
            }
        }

        public string ModuleID
        {
            get { return moduleID; }
            set
            {
                if (value != null)
                    ExecuteSecure(() => { moduleID = value.Trim(); });
            }
        }

        private string useSystem = null;

        public string UseSystem
        {
            get { return useSystem; }
            set
            {
                if (value != null)
                    ExecuteSecure(() => { useSystem = value.Trim(); });
            }
        }

        public bool IsDirty => _isDirty;

        private void ExecuteSecure(Action a)
        {
            // Off the UI thread the action is queued with BeginInvoke and runs later, so a setter
            // called there returns before the field or label changes.
            if (InvokeRequired)
            {
                BeginInvoke(a);
                return;
            }
            a();
        }

        private void ToggleButtons(bool enabled)
        {
            buttonFooterSave.Enabled = enabled;
            // Delete is hidden in the designer, so enabling it has no visible effect.
            buttonFooterDelete.Enabled = enabled;
            buttonFooterCancel.Enabled = enabled;
        }

        private void SaveRecord()
        {
            // The master list is emptied and rebuilt from clones; Agencies must have been
            // assigned, or this throws.
            Agencies.Items.Clear();
            // Re-Write back to master list.
            foreach (var item in listViewDetails.Items)
            {
                var itemClone = (ListViewItem)((ListViewItem)item).Clone();
                Agencies.Items.Add(itemClone);
            }
        }

        private void listViewDetails_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (_suppressEvents) return;
        }

        private void ListViewDetails_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (_suppressEvents) return;
            // ItemCheck fires before the check state changes; requiring focus enables the buttons
            // only for user clicks, not for checks set by code.
            if (listViewDetails.ContainsFocus)
            {
                _isEnabled = true;
                ToggleButtons(_isEnabled);
            }
        }

        private void buttonFooterSave_Click(object sender, System.EventArgs e)
        {
            if (_suppressEvents) return;
            _isDirty = true;
            // The two branches cover both states, so each click inverts the button state; after a
            // save that follows a user check, the buttons are disabled again.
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
            // On failure _isDirty stays true and no reload happens, leaving the user's edits in
            // the list.
            if (_presenter.Save())
            {
                _isDirty = false;
                // Reinitializing the presenter with the same settings reloads the saved state into
                // the view.
                _presenter.Initialize(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID,
                    Convert.ToString(_zalveroInterfaceSettingsStruct.ModuleID));
            }
        }

        private void buttonFooterCancel_Click(object sender, System.EventArgs e)
        {
            if (_suppressEvents) return;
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
            // Discards edits by reinitializing from the stored settings; the master list is not
            // touched because SaveRecord is not called.
            _presenter.Initialize(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID,
                Convert.ToString(_zalveroInterfaceSettingsStruct.ModuleID));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docked controls are laid out from the end of Controls backward, so the footer and header
        /// take their edges first and the list, added first, fills what remains. The footer flows
        /// right to left, placing Cancel rightmost, then the hidden Delete, then Save.
        /// </summary>
        private void InitializeComponent()
        {
            labelHeaderTag = new Label();
            labelHeaderText = new Label();
            listViewDetails = new ListView();
            columnHeaderAgencies = new ColumnHeader();
            columnHeaderAgencyCode = new ColumnHeader();
            columnHeaderPorF = new ColumnHeader();
            groupBoxFooter = new GroupBox();
            flowLayoutPanelFooter = new FlowLayoutPanel();
            buttonFooterCancel = new Button();
            buttonFooterDelete = new Button();
            buttonFooterSave = new Button();
            groupBoxHeader = new GroupBox();
            flowLayoutPanelHeader = new FlowLayoutPanel();
            groupBoxList = new GroupBox();
            groupBoxFooter.SuspendLayout();
            flowLayoutPanelFooter.SuspendLayout();
            groupBoxHeader.SuspendLayout();
            flowLayoutPanelHeader.SuspendLayout();
            groupBoxList.SuspendLayout();
            SuspendLayout();

            labelHeaderTag.AutoSize = true;
            labelHeaderTag.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelHeaderTag.Location = new Point(13, 0);
            labelHeaderTag.Name = "labelHeaderTag";
            labelHeaderTag.Size = new Size(123, 13);
            labelHeaderTag.TabIndex = 2;
            labelHeaderTag.Text = "Message Server ID :";
            labelHeaderTag.TextAlign = ContentAlignment.MiddleLeft;

            labelHeaderText.AutoSize = true;
            labelHeaderText.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelHeaderText.Location = new Point(142, 0);
            labelHeaderText.Name = "labelHeaderText";
            labelHeaderText.Size = new Size(104, 13);
            labelHeaderText.TabIndex = 3;
            labelHeaderText.Text = "LabelHeaderText";
            labelHeaderText.TextAlign = ContentAlignment.MiddleLeft;

            listViewDetails.BorderStyle = BorderStyle.FixedSingle;
            listViewDetails.CheckBoxes = true;
            listViewDetails.Columns.AddRange(new[] { columnHeaderAgencies, columnHeaderAgencyCode, columnHeaderPorF });
            listViewDetails.Dock = DockStyle.Fill;
            listViewDetails.FullRowSelect = true;
            listViewDetails.GridLines = true;
            listViewDetails.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            listViewDetails.LabelWrap = false;
            listViewDetails.Location = new Point(3, 16);
            listViewDetails.Name = "listViewDetails";
            listViewDetails.Size = new Size(696, 315);
            listViewDetails.TabIndex = 5;
            listViewDetails.UseCompatibleStateImageBehavior = false;
            listViewDetails.View = View.Details;
            listViewDetails.SelectedIndexChanged += listViewDetails_SelectedIndexChanged;
            listViewDetails.ItemCheck += ListViewDetails_ItemCheck;

            columnHeaderAgencies.Text = "Agencies";
            columnHeaderAgencies.Width = 270;
            columnHeaderAgencyCode.Text = "Agency Code";
            columnHeaderAgencyCode.Width = 270;
            columnHeaderPorF.Text = "P, E or F";
            columnHeaderPorF.Width = 70;

            groupBoxFooter.Controls.Add(flowLayoutPanelFooter);
            groupBoxFooter.Dock = DockStyle.Bottom;
            groupBoxFooter.Location = new Point(0, 374);
            groupBoxFooter.Name = "groupBoxFooter";
            groupBoxFooter.Size = new Size(702, 55);
            groupBoxFooter.TabIndex = 6;
            groupBoxFooter.TabStop = false;

            flowLayoutPanelFooter.BackColor = Color.LightBlue;
            flowLayoutPanelFooter.BorderStyle = BorderStyle.FixedSingle;
            flowLayoutPanelFooter.Controls.Add(buttonFooterCancel);
            flowLayoutPanelFooter.Controls.Add(buttonFooterDelete);
            flowLayoutPanelFooter.Controls.Add(buttonFooterSave);
            flowLayoutPanelFooter.Dock = DockStyle.Fill;
            flowLayoutPanelFooter.FlowDirection = FlowDirection.RightToLeft;
            flowLayoutPanelFooter.Location = new Point(3, 16);
            flowLayoutPanelFooter.Name = "flowLayoutPanelFooter";
            flowLayoutPanelFooter.Padding = new Padding(0, 2, 2, 0);
            flowLayoutPanelFooter.Size = new Size(696, 36);
            flowLayoutPanelFooter.TabIndex = 7;

            buttonFooterCancel.Location = new Point(620, 5);
            buttonFooterCancel.Name = "buttonFooterCancel";
            buttonFooterCancel.Size = new Size(69, 25);
            buttonFooterCancel.TabIndex = 11;
            buttonFooterCancel.Text = "Cancel";
            buttonFooterCancel.UseVisualStyleBackColor = true;
            buttonFooterCancel.Click += buttonFooterCancel_Click;

            buttonFooterDelete.Location = new Point(545, 5);
            buttonFooterDelete.Name = "buttonFooterDelete";
            buttonFooterDelete.Size = new Size(69, 25);
            buttonFooterDelete.TabIndex = 10;
            buttonFooterDelete.Text = "Delete";
            buttonFooterDelete.UseVisualStyleBackColor = true;
            buttonFooterDelete.Visible = false;

            buttonFooterSave.Location = new Point(470, 5);
            buttonFooterSave.Name = "buttonFooterSave";
            buttonFooterSave.Size = new Size(69, 25);
            buttonFooterSave.TabIndex = 9;
            buttonFooterSave.Text = "Save";
            buttonFooterSave.UseVisualStyleBackColor = true;
            buttonFooterSave.Click += buttonFooterSave_Click;

            groupBoxHeader.Controls.Add(flowLayoutPanelHeader);
            groupBoxHeader.Dock = DockStyle.Top;
            groupBoxHeader.Location = new Point(0, 0);
            groupBoxHeader.Name = "groupBoxHeader";
            groupBoxHeader.Size = new Size(702, 40);
            groupBoxHeader.TabIndex = 0;
            groupBoxHeader.TabStop = false;

            flowLayoutPanelHeader.Controls.Add(labelHeaderTag);
            flowLayoutPanelHeader.Controls.Add(labelHeaderText);
            flowLayoutPanelHeader.Dock = DockStyle.Fill;
            flowLayoutPanelHeader.Location = new Point(3, 16);
            flowLayoutPanelHeader.Name = "flowLayoutPanelHeader";
            flowLayoutPanelHeader.Padding = new Padding(10, 0, 0, 0);
            flowLayoutPanelHeader.Size = new Size(696, 21);
            flowLayoutPanelHeader.TabIndex = 1;

            groupBoxList.Controls.Add(listViewDetails);
            groupBoxList.Dock = DockStyle.Fill;
            groupBoxList.Location = new Point(0, 40);
            groupBoxList.Name = "groupBoxList";
            groupBoxList.Size = new Size(702, 334);
            groupBoxList.TabIndex = 4;
            groupBoxList.TabStop = false;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Snow;
            Controls.Add(groupBoxList);
            Controls.Add(groupBoxHeader);
            Controls.Add(groupBoxFooter);
            Name = "SupportedAgenciesView";
            Size = new Size(702, 429);
            groupBoxFooter.ResumeLayout(false);
            flowLayoutPanelFooter.ResumeLayout(false);
            groupBoxHeader.ResumeLayout(false);
            flowLayoutPanelHeader.ResumeLayout(false);
            flowLayoutPanelHeader.PerformLayout();
            groupBoxList.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
