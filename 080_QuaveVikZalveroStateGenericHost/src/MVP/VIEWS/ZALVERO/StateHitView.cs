/*
 * A WinForms user control for editing a list of hit codes and their descriptions. It also shows
 * five Y/N match-option flags, an activation flag and a message server ID, all through string
 * properties. The constructor subscribes to the event board, builds a StateHitPresenter with a new
 * model and service, and calls Initialize for the configured server ID. Two lists are kept:
 * listViewIdentifier is what the user sees, checks and edits, and lvStateHits is the list received
 * through LvStateHits and rebuilt on save. Each footer handler flips edit mode, then runs
 * presenter Delete/Save and calls Initialize again. _suppressEvents stays true until setup
 * succeeds, and the guarded handlers ignore input while it is true.
 */
namespace QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO {
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using MODELS.ZALVERO;
    using PRESENTERS.ZALVERO;
    using INTERFACES;
    using QuaveVik.Zalvero.State.Generic.Business.ZALVERO.Helpers;
    using TraceListener.EventArgs;
    using WeakEvents;
    using WeakEvents.Interfaces;
    using SERVICES.ZALVERO;

    /// <summary>
	/// </summary>
    public partial class StateHitView : UserControl, IStateHitView, IEventBoardSubscriber
    {
        /// <summary>
        /// </summary>
        public StateHitPresenter _presenter;

        /// <summary>
		/// </summary>
		private EventBoard _eventBoard;
        /// <summary>
		/// </summary>
		 private bool _traceOn;


        /// <summary>
        /// </summary>
        /// <param name="utils"></param>
        /// <param name="eventBoard"></param>
        /// <param name="zalveroInterfaceSettingsStruct"></param>
        public StateHitView(
            CommonUtils.COMMON.Utils utils, EventBoard eventBoard, ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct) {
            InitializeComponent();

            // Set before setup starts. If InitializeView fails, the constructor returns early with
            // this still true, so the selection, Add, Save, Delete and Cancel handlers do nothing
            // for the life of the control.
            _suppressEvents = true;
            _eventBoard = eventBoard;
            // Registration happens before the presenter is built, so trace-on posts reach
            // EventBoard_EventPosted from this point on.
            _eventBoard.AddSubscriber(this);

            _utils = utils;
            _zalveroInterfaceSettingsStruct = zalveroInterfaceSettingsStruct;
            // _utils and the settings struct must be assigned first, because InitializeView reads
            // Depart.State and SetupStateHitPresenter reads MsgIntWKSServerID.
            if (!InitializeView()) {
                return;
            }

            _suppressEvents = false;
            // Starts in browse mode: Add is enabled, and Save, Delete, Cancel and both text boxes
            // are disabled. This matches _isEnabled, which is still false.
            ToggleButtons(false);
        }


        /// <summary>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void EventBoard_EventPosted(object sender, EventArgs e) {
            // Only TraceOnEventArgs is handled; any other event args posted on the board are
            // ignored.
            if (e is TraceOnEventArgs) {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        /// <summary>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnTraceOn(object sender, TraceOnEventArgs e) {
            // Keeps the most recent trace flag sent over the board.
            _traceOn = e.TraceOn;
        }

        private bool InitializeView() {
            if (!SetupStateHitPresenter()) {
                return false;
            }

            // The reset button is shown only when the trimmed state equals "CT". The comparison is
            // case-sensitive, so "CT " matches but "ct" does not.
            if (_utils.QuasaLin.Depart.State.Trim() == "CT") {
                buttonResetHitList.Enabled = true;
                buttonResetHitList.Visible = true;

            }
            else {
                buttonResetHitList.Enabled = false;
                buttonResetHitList.Visible = false;

            }

            return true;
        }


        /// <summary>
        /// Any exception from constructing the presenter or from its first Initialize is caught. It
        /// is posted as an Error-level trace when a board exists, and false is returned so the
        /// constructor leaves events suppressed.
        /// </summary>
        private bool SetupStateHitPresenter() {
            var noError = true;

            try {
                _presenter = new StateHitPresenter(this, new StateHitModel(), new StateHitService(_utils, _eventBoard), _utils, _eventBoard);
                _presenter.Initialize(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID);
            }
            catch (Exception exc) {
                if (_eventBoard != null) {
                    _eventBoard.PostEvent(this,
                       new TraceWriteEventArgs("StateHitView", "SetupStateHitPresenter - Exception",
                                                exc.ToString(),
                                                System.Diagnostics.TraceLevel.Error));
                }
                noError = false;
            }
            return noError;
        }


        /// <summary>
        /// </summary>
        public ListView LvStateHits {
            get {
                return lvStateHits;
            }
            // A null value is ignored. Otherwise the backing list is replaced and clones of its
            // items are copied into listViewIdentifier. Edits to the displayed rows therefore do
            // not touch lvStateHits until SaveRecord copies them back. Off the UI thread, the
            // Clear and each Add are queued in order, but the loop itself reads lvStateHits on the
            // calling thread.
            set {
                if (value != null) {
                    lvStateHits = value;
                    ExecuteSecure(() => listViewIdentifier.Items.Clear());
                    foreach (ListViewItem lvItem in lvStateHits.Items) {
                       // Declared inside the loop, so each queued lambda captures its own clone
                       // rather than the last one.
                       var  tmpItem = lvItem.Clone();
                        ExecuteSecure(() => listViewIdentifier.Items.Add((ListViewItem)tmpItem));
                    }
                }
            }
        }

        /// <summary>
        /// </summary>
        public string EnableStateHit {
            // Maps the check box to "Y"/"N". In the setter only exactly "Y" checks the box, so "y"
            // or "Y " uncheck it, and null leaves it unchanged. The next four flag properties
            // follow the same rule.
            get {
                return checkBoxActivateHit.Checked ? "Y" : "N";
            }
            set {
                if (value != null) {
                    ExecuteSecure(() => checkBoxActivateHit.Checked = value == "Y" ? true : false);
                }
            }
        }

        /// <summary>
        /// </summary>
        public string FullName {
            get {
                return checkBoxFullName.Checked ? "Y" : "N";
            }
            set {
                if (value != null) {
                    ExecuteSecure(() => checkBoxFullName.Checked = value == "Y" ? true : false);
                }
            }
        }

        /// <summary>
        /// </summary>
        public string Sex {
            get {
                return checkBoxSex.Checked ? "Y" : "N";
            }
            set {
                if (value != null) {
                    ExecuteSecure(() => checkBoxSex.Checked = value == "Y" ? true : false);
                }
            }
        }

        /// <summary>
        /// </summary>
        public string Race {
            get {
                return checkBoxRace.Checked ? "Y" : "N";
            }
            set {
                if (value != null) {
                    ExecuteSecure(() => checkBoxRace.Checked = value == "Y" ? true : false);
                }
            }
        }

        /// <summary>
        /// </summary>
        public string FullDOB {
            get {
                return checkBoxFullDOB.Checked ? "Y" : "N";
            }
            set {
                if (value != null) {
                    ExecuteSecure(() => checkBoxFullDOB.Checked = value == "Y" ? true : false);
                }
            }
        }

        /// <summary>
        /// </summary>
        public string DobMmYyyy {
            get {
                return checkBoxDOBMMYYYY.Checked ? "Y" : "N";
            }
            set {
                if (value != null) {
                    ExecuteSecure(() => checkBoxDOBMMYYYY.Checked = value == "Y" ? true : false);
                }
            }
        }


        /// <summary>
        /// </summary>
        public string MessageServerID {
            // The getter returns the label text as displayed, and the setter trims before showing
            // it. A value set from a worker thread may not be visible to the getter until the
            // queued update runs.
            get {
               return labelHeaderText.Text;
            }
            set {
                if (value != null) {
                    ExecuteSecure(() => labelHeaderText.Text = value.Trim());
                }
            }
        }

        private ListView lvStateHits;
        private bool _suppressEvents;
        /// <summary>
        /// Position of the first selected displayed row, used by Delete to pick the matching
        /// lvStateHits item; reset to 0 after a successful delete.
        /// </summary>
        private int _lvwIndex;
        private ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;

        /// <summary>
        /// </summary>
        public bool DefaultsUsed {
            get {
                return _defaultsUsed;
            }
            set {
                _defaultsUsed = value;
            }
        }

        /// <summary>
        /// </summary>
        public bool IsDirty {
            get {
                return _isDirty;
            }
        }

        /// <summary>
        /// The displayed row being edited. When null, SaveRecord appends a new item instead of
        /// updating one.
        /// </summary>
        private ListViewItem _selectedItem;
        private bool _isDirty;
        /// <summary>
        /// True while the view is in edit mode; every change goes together with a ToggleButtons
        /// call so the buttons match.
        /// </summary>
        private bool _isEnabled;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBoxMidLeft;
        private System.Windows.Forms.ListView listViewIdentifier;
        private System.Windows.Forms.ColumnHeader columnHeaderHitCode;
        private System.Windows.Forms.ColumnHeader columnHeaderDescription;
        private System.Windows.Forms.GroupBox groupBoxMidTop;
        private System.Windows.Forms.CheckBox checkBoxDOBMMYYYY;
        private System.Windows.Forms.CheckBox checkBoxFullDOB;
        private System.Windows.Forms.CheckBox checkBoxRace;
        private System.Windows.Forms.CheckBox checkBoxSex;
        private System.Windows.Forms.CheckBox checkBoxFullName;
        private System.Windows.Forms.Label labelMatchOptionsInstruct;
        private System.Windows.Forms.Label labelHitIdentifierInstruct;
        private System.Windows.Forms.CheckBox checkBoxActivateHit;
        private System.Windows.Forms.GroupBox groupBoxFooter;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelFooter;
        private System.Windows.Forms.Button buttonFooterCancel;
        private System.Windows.Forms.Button buttonFooterDelete;
        private System.Windows.Forms.Button buttonFooterSave;
        private System.Windows.Forms.Button buttonFooterAdd;
        private System.Windows.Forms.GroupBox groupBoxHeader;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelHeader;
        private System.Windows.Forms.Label labelHeaderTag;
        private System.Windows.Forms.Label labelHeaderText;
        private System.Windows.Forms.GroupBox groupBoxBottomLeft;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.Label labelHitIdentifier;
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.TextBox textBoxHitIdentifier;
        private System.Windows.Forms.Button buttonResetHitList;
        private bool _defaultsUsed = false;

          
        /// <summary>
        /// On a non-UI thread the action is queued with BeginInvoke and the method returns without
        /// waiting. On the UI thread it runs at once.
        /// </summary>
        void ExecuteSecure(Action a) {
            if (InvokeRequired) {
                BeginInvoke(a);
                return;
            }
            a();
        }

        /// <summary>
        /// Add is always the opposite of the other controls. With true (edit mode) Save, Delete,
        /// Cancel and the text boxes are on and Add is off; with false it is the reverse.
        /// </summary>
        void ToggleButtons(bool enabled) {
            buttonFooterAdd.Enabled = !enabled;
            buttonFooterSave.Enabled = enabled;
            buttonFooterDelete.Enabled = enabled;
            buttonFooterCancel.Enabled = enabled;
            textBoxHitIdentifier.Enabled = enabled;
            textBoxDescription.Enabled = enabled;
        }
        
        void ClearTextBoxes() {
            textBoxHitIdentifier.Text = String.Empty;
            textBoxDescription.Text = String.Empty;
        }
        
        /// <summary>
        /// With a selected row, the text boxes are written into that displayed row (SubItems[1] is
        /// the description column). LvStateHits is then rebuilt from clones of only the checked
        /// displayed rows. For example, with three rows, the second unchecked and the first edited,
        /// LvStateHits ends with two items, the first carrying the new text. With no selection, a
        /// new checked item is appended and existing items stay.
        /// </summary>
        void SaveRecord() {
            if (_selectedItem != null) {
                _selectedItem.Text = textBoxHitIdentifier.Text;
                _selectedItem.SubItems[1].Text = textBoxDescription.Text;
                LvStateHits.Items.Clear();

                foreach (ListViewItem item in listViewIdentifier.Items) {
                    if (item.Checked) {
                        var tmpItem = item.Clone();
                        LvStateHits.Items.Add(tmpItem as ListViewItem);
                    }
                }
            }
            else {
                var lvitem = new ListViewItem(new string[] { textBoxHitIdentifier.Text, textBoxDescription.Text });
                lvitem.Checked = true;
                LvStateHits.Items.Add(lvitem);
            }
        }
        
        private void listViewIdentifier_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_suppressEvents) {
                return;
            }
            // Each selected item puts the view in edit mode and overwrites the text boxes. With
            // several rows selected, the last one wins.
            ListView.SelectedListViewItemCollection selections = listViewIdentifier.SelectedItems;
            if (selections != null) {
                foreach (ListViewItem item in selections) {
                    _selectedItem = item;
                    textBoxHitIdentifier.Text = item.Text;
                    textBoxDescription.Text = item.SubItems[1].Text;
                    // Both branches end in edit mode, so selecting any row always enables Save,
                    // Delete, Cancel and the text boxes.
                    if (!_isEnabled) {
                        _isEnabled = true;
                        ToggleButtons(_isEnabled);
                    }
                    else if (_isEnabled) {
                        _isEnabled = true;
                        ToggleButtons(_isEnabled);
                    }

                }
            }
        }

        /// <summary>
        /// Dropping the selection makes the next Save append a new row. Add then flips mode: from
        /// browse it enters edit, from edit it returns to browse. The text boxes are not cleared,
        /// so text from a previously selected row remains.
        /// </summary>
        private void buttonFooterAdd_Click(object sender, EventArgs e) {
            if (_suppressEvents) {
                return;
            }

            if (_selectedItem != null) {
                _selectedItem = null;
            }
            if (!_isEnabled) {
                _isEnabled = true;
                ToggleButtons(_isEnabled);
                return;
            }
            if (_isEnabled) {
                _isEnabled = false;
                ToggleButtons(_isEnabled);
                return;
            }
        }

        private void buttonFooterSave_Click(object sender, EventArgs e)
        {
            if (_suppressEvents) {
                return;
            }
            // The mode flip comes first and follows the same pattern as Add. The order after it is
            // presenter Delete, then SaveRecord, then presenter Save. Only when Save returns true
            // are the dirty flag and selection cleared and Initialize called again. The text boxes
            // are cleared whether or not Save succeeded.
            _isDirty = true;

            if (!_isEnabled) {
                _isEnabled = true;
                ToggleButtons(_isEnabled);
            }
            else {
                if (_isEnabled) {
                    _isEnabled = false;
                    ToggleButtons(_isEnabled);
                }
            }
            _presenter.Delete();
            SaveRecord();
            if (_presenter.Save()) {
                _isDirty = false;
                if (_selectedItem != null) {
                    _selectedItem = null;
                }
                _presenter.Initialize(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID);
            }
            ClearTextBoxes();
        }

        private void buttonFooterDelete_Click(object sender, EventArgs e)
        {
            if (_suppressEvents) {
                return;
            }
            // Clearing and the mode flip happen before the selection check, so the mode changes
            // even when nothing is selected and the method then returns.
            _isDirty = true;
            ClearTextBoxes();

            if (!_isEnabled) {
                _isEnabled = true;
                ToggleButtons(_isEnabled);
            }
            else {
                if (_isEnabled) {
                    _isEnabled = false;
                    ToggleButtons(_isEnabled);
                }
            }
            if (listViewIdentifier.SelectedItems.Count == 0) {
                return;
            }
            // The index of the first selected displayed row removes the item at the same position
            // in lvStateHits. For example, selecting the second row removes lvStateHits.Items[1].
            // lvStateHits must have an item at that index or the indexer throws.
            _lvwIndex = listViewIdentifier.SelectedItems[0].Index;
            if (_presenter.Delete()) {
                var itemToRemvove = lvStateHits.Items[_lvwIndex];
                lvStateHits.Items.Remove(itemToRemvove);
                // Runs only when both Delete and Save report success. Both lists are then cleared,
                // with the clears routed through ExecuteSecure, and Initialize is called for the
                // server ID.
                if (_presenter.Save()) {
                    if (_selectedItem != null) {
                        _selectedItem = null;
                    }
                    _isDirty = false;
                    ExecuteSecure(() => listViewIdentifier.Items.Clear());
                    ExecuteSecure(() => lvStateHits.Items.Clear());

                    if (_selectedItem != null) {
                        _selectedItem = null;
                    }
                    _presenter.Initialize(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID);
                    _lvwIndex = 0;
                }
            }
        }

        private void buttonFooterCancel_Click(object sender, EventArgs e)
        {
            if (_suppressEvents) {
                return;
            }
            // Cancel clears the text boxes, flips mode, drops the selection and calls Initialize
            // again. Row edits and check marks made since the last load are not written to
            // lvStateHits here.
            ClearTextBoxes();
            if (!_isEnabled) {
                _isEnabled = true;
                ToggleButtons(_isEnabled);
            }
            else if (_isEnabled) {
                _isEnabled = false;
                ToggleButtons(_isEnabled);
            }
            if (_selectedItem != null) {
                _selectedItem = null;
            }
            _presenter.Initialize(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID);


        }

        /// <summary>
        /// Deletes the stored hit list; the reload then shows the defaults.
        /// </summary>
        private void buttonResetHitList_Click(object sender, EventArgs e) {
            // The Delete result is not checked. _isDirty is true only while Delete runs and is
            // false afterwards whatever Delete returned.
            _isDirty = true;
            _presenter.Delete();
            _isDirty = false;
            _presenter.Initialize(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID);
        }

        /// <summary>
        /// Runs the same Delete-then-Save sequence as the Save button but without SaveRecord, so it
        /// stores LvStateHits as currently held. If Save fails, _isDirty stays true and no reload
        /// happens.
        /// </summary>
        public void SaveHitList() {
              _isDirty = true;
            _presenter.Delete();
            if (_presenter.Save()) {
                _presenter.Initialize(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID);
                _isDirty = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // The designer container is disposed only on the explicit disposing path, never from a
            // finalizer.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.groupBoxMidLeft = new System.Windows.Forms.GroupBox();
            this.listViewIdentifier = new System.Windows.Forms.ListView();
            this.columnHeaderHitCode = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
            this.groupBoxMidTop = new System.Windows.Forms.GroupBox();
            this.checkBoxDOBMMYYYY = new System.Windows.Forms.CheckBox();
            this.checkBoxFullDOB = new System.Windows.Forms.CheckBox();
            this.checkBoxRace = new System.Windows.Forms.CheckBox();
            this.checkBoxSex = new System.Windows.Forms.CheckBox();
            this.checkBoxFullName = new System.Windows.Forms.CheckBox();
            this.labelMatchOptionsInstruct = new System.Windows.Forms.Label();
            this.labelHitIdentifierInstruct = new System.Windows.Forms.Label();
            this.checkBoxActivateHit = new System.Windows.Forms.CheckBox();
            this.groupBoxFooter = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelFooter = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonFooterCancel = new System.Windows.Forms.Button();
            this.buttonFooterDelete = new System.Windows.Forms.Button();
            this.buttonFooterSave = new System.Windows.Forms.Button();
            this.buttonFooterAdd = new System.Windows.Forms.Button();
            this.groupBoxHeader = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelHeader = new System.Windows.Forms.FlowLayoutPanel();
            this.labelHeaderTag = new System.Windows.Forms.Label();
            this.labelHeaderText = new System.Windows.Forms.Label();
            this.groupBoxBottomLeft = new System.Windows.Forms.GroupBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.labelHitIdentifier = new System.Windows.Forms.Label();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.textBoxHitIdentifier = new System.Windows.Forms.TextBox();
            this.buttonResetHitList = new System.Windows.Forms.Button();
            this.groupBoxMidLeft.SuspendLayout();
            this.groupBoxMidTop.SuspendLayout();
            this.groupBoxFooter.SuspendLayout();
            this.flowLayoutPanelFooter.SuspendLayout();
            this.groupBoxHeader.SuspendLayout();
            this.flowLayoutPanelHeader.SuspendLayout();
            this.groupBoxBottomLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxMidLeft
            // 
            this.groupBoxMidLeft.Controls.Add(this.listViewIdentifier);
            this.groupBoxMidLeft.Location = new System.Drawing.Point(0, 170);
            this.groupBoxMidLeft.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxMidLeft.Name = "groupBoxMidLeft";
            this.groupBoxMidLeft.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxMidLeft.Size = new System.Drawing.Size(936, 207);
            this.groupBoxMidLeft.TabIndex = 13;
            this.groupBoxMidLeft.TabStop = false;
            // 
            // listViewIdentifier
            // 
            this.listViewIdentifier.CheckBoxes = true;
            this.listViewIdentifier.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderHitCode,
            this.columnHeaderDescription});
            this.listViewIdentifier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewIdentifier.FullRowSelect = true;
            this.listViewIdentifier.GridLines = true;
            this.listViewIdentifier.HideSelection = false;
            this.listViewIdentifier.Location = new System.Drawing.Point(4, 19);
            this.listViewIdentifier.Margin = new System.Windows.Forms.Padding(4);
            this.listViewIdentifier.Name = "listViewIdentifier";
            this.listViewIdentifier.Size = new System.Drawing.Size(928, 184);
            this.listViewIdentifier.TabIndex = 14;
            this.listViewIdentifier.UseCompatibleStateImageBehavior = false;
            this.listViewIdentifier.View = System.Windows.Forms.View.Details;
            this.listViewIdentifier.SelectedIndexChanged += new System.EventHandler(this.listViewIdentifier_SelectedIndexChanged);
            // 
            // columnHeaderHitCode
            // 
            this.columnHeaderHitCode.Text = "Hit Code";
            this.columnHeaderHitCode.Width = 220;
            // 
            // columnHeaderDescription
            // 
            this.columnHeaderDescription.Text = "Description";
            this.columnHeaderDescription.Width = 450;
            // 
            // groupBoxMidTop
            // 
            this.groupBoxMidTop.Controls.Add(this.checkBoxDOBMMYYYY);
            this.groupBoxMidTop.Controls.Add(this.checkBoxFullDOB);
            this.groupBoxMidTop.Controls.Add(this.checkBoxRace);
            this.groupBoxMidTop.Controls.Add(this.checkBoxSex);
            this.groupBoxMidTop.Controls.Add(this.checkBoxFullName);
            this.groupBoxMidTop.Location = new System.Drawing.Point(0, 98);
            this.groupBoxMidTop.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxMidTop.Name = "groupBoxMidTop";
            this.groupBoxMidTop.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxMidTop.Size = new System.Drawing.Size(936, 46);
            this.groupBoxMidTop.TabIndex = 6;
            this.groupBoxMidTop.TabStop = false;
            // 
            // checkBoxDOBMMYYYY
            // 
            this.checkBoxDOBMMYYYY.Location = new System.Drawing.Point(739, 18);
            this.checkBoxDOBMMYYYY.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxDOBMMYYYY.Name = "checkBoxDOBMMYYYY";
            this.checkBoxDOBMMYYYY.Size = new System.Drawing.Size(133, 21);
            this.checkBoxDOBMMYYYY.TabIndex = 11;
            this.checkBoxDOBMMYYYY.Text = "DOB/mmyyyy";
            this.checkBoxDOBMMYYYY.UseVisualStyleBackColor = true;
            // 
            // checkBoxFullDOB
            // 
            this.checkBoxFullDOB.Location = new System.Drawing.Point(552, 18);
            this.checkBoxFullDOB.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxFullDOB.Name = "checkBoxFullDOB";
            this.checkBoxFullDOB.Size = new System.Drawing.Size(133, 21);
            this.checkBoxFullDOB.TabIndex = 10;
            this.checkBoxFullDOB.Text = "Full DOB";
            this.checkBoxFullDOB.UseVisualStyleBackColor = true;
            // 
            // checkBoxRace
            // 
            this.checkBoxRace.Location = new System.Drawing.Point(389, 18);
            this.checkBoxRace.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxRace.Name = "checkBoxRace";
            this.checkBoxRace.Size = new System.Drawing.Size(133, 21);
            this.checkBoxRace.TabIndex = 9;
            this.checkBoxRace.Text = "Race";
            this.checkBoxRace.UseVisualStyleBackColor = true;
            // 
            // checkBoxSex
            // 
            this.checkBoxSex.Location = new System.Drawing.Point(252, 18);
            this.checkBoxSex.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxSex.Name = "checkBoxSex";
            this.checkBoxSex.Size = new System.Drawing.Size(133, 21);
            this.checkBoxSex.TabIndex = 8;
            this.checkBoxSex.Text = "Sex";
            this.checkBoxSex.UseVisualStyleBackColor = true;
            // 
            // checkBoxFullName
            // 
            this.checkBoxFullName.Location = new System.Drawing.Point(75, 18);
            this.checkBoxFullName.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxFullName.Name = "checkBoxFullName";
            this.checkBoxFullName.Size = new System.Drawing.Size(133, 21);
            this.checkBoxFullName.TabIndex = 7;
            this.checkBoxFullName.Text = "FullName";
            this.checkBoxFullName.UseVisualStyleBackColor = true;
            // 
            // labelMatchOptionsInstruct
            // 
            this.labelMatchOptionsInstruct.BackColor = System.Drawing.Color.LightBlue;
            this.labelMatchOptionsInstruct.Location = new System.Drawing.Point(0, 79);
            this.labelMatchOptionsInstruct.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelMatchOptionsInstruct.Name = "labelMatchOptionsInstruct";
            this.labelMatchOptionsInstruct.Size = new System.Drawing.Size(936, 16);
            this.labelMatchOptionsInstruct.TabIndex = 5;
            this.labelMatchOptionsInstruct.Text = "Match Options";
            this.labelMatchOptionsInstruct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelHitIdentifierInstruct
            // 
            this.labelHitIdentifierInstruct.BackColor = System.Drawing.Color.LightBlue;
            this.labelHitIdentifierInstruct.Location = new System.Drawing.Point(0, 150);
            this.labelHitIdentifierInstruct.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelHitIdentifierInstruct.Name = "labelHitIdentifierInstruct";
            this.labelHitIdentifierInstruct.Size = new System.Drawing.Size(936, 16);
            this.labelHitIdentifierInstruct.TabIndex = 12;
            this.labelHitIdentifierInstruct.Text = "Hit Identifier";
            this.labelHitIdentifierInstruct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxActivateHit
            // 
            this.checkBoxActivateHit.Checked = true;
            this.checkBoxActivateHit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxActivateHit.Location = new System.Drawing.Point(628, 55);
            this.checkBoxActivateHit.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxActivateHit.Name = "checkBoxActivateHit";
            this.checkBoxActivateHit.Size = new System.Drawing.Size(308, 21);
            this.checkBoxActivateHit.TabIndex = 4;
            this.checkBoxActivateHit.Text = "Activate State Hit Notification to all Mobiles";
            this.checkBoxActivateHit.UseVisualStyleBackColor = true;
            // 
            // groupBoxFooter
            // 
            this.groupBoxFooter.Controls.Add(this.flowLayoutPanelFooter);
            this.groupBoxFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBoxFooter.Location = new System.Drawing.Point(0, 460);
            this.groupBoxFooter.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxFooter.Name = "groupBoxFooter";
            this.groupBoxFooter.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxFooter.Size = new System.Drawing.Size(936, 68);
            this.groupBoxFooter.TabIndex = 20;
            this.groupBoxFooter.TabStop = false;
            // 
            // flowLayoutPanelFooter
            // 
            this.flowLayoutPanelFooter.BackColor = System.Drawing.Color.LightBlue;
            this.flowLayoutPanelFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanelFooter.Controls.Add(this.buttonFooterCancel);
            this.flowLayoutPanelFooter.Controls.Add(this.buttonFooterDelete);
            this.flowLayoutPanelFooter.Controls.Add(this.buttonFooterSave);
            this.flowLayoutPanelFooter.Controls.Add(this.buttonFooterAdd);
            this.flowLayoutPanelFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelFooter.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanelFooter.Location = new System.Drawing.Point(4, 19);
            this.flowLayoutPanelFooter.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanelFooter.Name = "flowLayoutPanelFooter";
            this.flowLayoutPanelFooter.Padding = new System.Windows.Forms.Padding(0, 2, 3, 0);
            this.flowLayoutPanelFooter.Size = new System.Drawing.Size(928, 45);
            this.flowLayoutPanelFooter.TabIndex = 21;
            // 
            // buttonFooterCancel
            // 
            this.buttonFooterCancel.Location = new System.Drawing.Point(827, 6);
            this.buttonFooterCancel.Margin = new System.Windows.Forms.Padding(4);
            this.buttonFooterCancel.Name = "buttonFooterCancel";
            this.buttonFooterCancel.Size = new System.Drawing.Size(92, 31);
            this.buttonFooterCancel.TabIndex = 25;
            this.buttonFooterCancel.Text = "Cancel";
            this.buttonFooterCancel.UseVisualStyleBackColor = true;
            this.buttonFooterCancel.Click += new System.EventHandler(this.buttonFooterCancel_Click);
            // 
            // buttonFooterDelete
            // 
            this.buttonFooterDelete.Location = new System.Drawing.Point(727, 6);
            this.buttonFooterDelete.Margin = new System.Windows.Forms.Padding(4);
            this.buttonFooterDelete.Name = "buttonFooterDelete";
            this.buttonFooterDelete.Size = new System.Drawing.Size(92, 31);
            this.buttonFooterDelete.TabIndex = 24;
            this.buttonFooterDelete.Text = "Delete";
            this.buttonFooterDelete.UseVisualStyleBackColor = true;
            this.buttonFooterDelete.Click += new System.EventHandler(this.buttonFooterDelete_Click);
            // 
            // buttonFooterSave
            // 
            this.buttonFooterSave.Location = new System.Drawing.Point(627, 6);
            this.buttonFooterSave.Margin = new System.Windows.Forms.Padding(4);
            this.buttonFooterSave.Name = "buttonFooterSave";
            this.buttonFooterSave.Size = new System.Drawing.Size(92, 31);
            this.buttonFooterSave.TabIndex = 23;
            this.buttonFooterSave.Text = "Save";
            this.buttonFooterSave.UseVisualStyleBackColor = true;
            this.buttonFooterSave.Click += new System.EventHandler(this.buttonFooterSave_Click);
            // 
            // buttonFooterAdd
            // 
            this.buttonFooterAdd.Location = new System.Drawing.Point(527, 6);
            this.buttonFooterAdd.Margin = new System.Windows.Forms.Padding(4);
            this.buttonFooterAdd.Name = "buttonFooterAdd";
            this.buttonFooterAdd.Size = new System.Drawing.Size(92, 31);
            this.buttonFooterAdd.TabIndex = 22;
            this.buttonFooterAdd.Text = "Add";
            this.buttonFooterAdd.UseVisualStyleBackColor = true;
            this.buttonFooterAdd.Click += new System.EventHandler(this.buttonFooterAdd_Click);
            // 
            // groupBoxHeader
            // 
            this.groupBoxHeader.Controls.Add(this.flowLayoutPanelHeader);
            this.groupBoxHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxHeader.Location = new System.Drawing.Point(0, 0);
            this.groupBoxHeader.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxHeader.Name = "groupBoxHeader";
            this.groupBoxHeader.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxHeader.Size = new System.Drawing.Size(936, 49);
            this.groupBoxHeader.TabIndex = 0;
            this.groupBoxHeader.TabStop = false;
            // 
            // flowLayoutPanelHeader
            // 
            this.flowLayoutPanelHeader.Controls.Add(this.labelHeaderTag);
            this.flowLayoutPanelHeader.Controls.Add(this.labelHeaderText);
            this.flowLayoutPanelHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelHeader.Location = new System.Drawing.Point(4, 19);
            this.flowLayoutPanelHeader.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanelHeader.Name = "flowLayoutPanelHeader";
            this.flowLayoutPanelHeader.Padding = new System.Windows.Forms.Padding(13, 0, 0, 0);
            this.flowLayoutPanelHeader.Size = new System.Drawing.Size(928, 26);
            this.flowLayoutPanelHeader.TabIndex = 1;
            // 
            // labelHeaderTag
            // 
            this.labelHeaderTag.AutoSize = true;
            this.labelHeaderTag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.labelHeaderTag.Location = new System.Drawing.Point(17, 0);
            this.labelHeaderTag.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelHeaderTag.Name = "labelHeaderTag";
            this.labelHeaderTag.Size = new System.Drawing.Size(155, 17);
            this.labelHeaderTag.TabIndex = 2;
            this.labelHeaderTag.Text = "Message Server ID :";
            this.labelHeaderTag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelHeaderText
            // 
            this.labelHeaderText.AutoSize = true;
            this.labelHeaderText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.labelHeaderText.Location = new System.Drawing.Point(180, 0);
            this.labelHeaderText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelHeaderText.Name = "labelHeaderText";
            this.labelHeaderText.Size = new System.Drawing.Size(132, 17);
            this.labelHeaderText.TabIndex = 3;
            this.labelHeaderText.Text = "LabelHeaderText";
            this.labelHeaderText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxBottomLeft
            // 
            this.groupBoxBottomLeft.Controls.Add(this.labelDescription);
            this.groupBoxBottomLeft.Controls.Add(this.labelHitIdentifier);
            this.groupBoxBottomLeft.Controls.Add(this.textBoxDescription);
            this.groupBoxBottomLeft.Controls.Add(this.textBoxHitIdentifier);
            this.groupBoxBottomLeft.Location = new System.Drawing.Point(0, 375);
            this.groupBoxBottomLeft.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxBottomLeft.Name = "groupBoxBottomLeft";
            this.groupBoxBottomLeft.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxBottomLeft.Size = new System.Drawing.Size(936, 86);
            this.groupBoxBottomLeft.TabIndex = 15;
            this.groupBoxBottomLeft.TabStop = false;
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(88, 54);
            this.labelDescription.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(79, 17);
            this.labelDescription.TabIndex = 18;
            this.labelDescription.Text = "Description";
            // 
            // labelHitIdentifier
            // 
            this.labelHitIdentifier.AutoSize = true;
            this.labelHitIdentifier.Location = new System.Drawing.Point(84, 21);
            this.labelHitIdentifier.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelHitIdentifier.Name = "labelHitIdentifier";
            this.labelHitIdentifier.Size = new System.Drawing.Size(83, 17);
            this.labelHitIdentifier.TabIndex = 16;
            this.labelHitIdentifier.Text = "Hit Identifier";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxDescription.Location = new System.Drawing.Point(171, 49);
            this.textBoxDescription.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(651, 22);
            this.textBoxDescription.TabIndex = 19;
            // 
            // textBoxHitIdentifier
            // 
            this.textBoxHitIdentifier.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxHitIdentifier.Location = new System.Drawing.Point(171, 16);
            this.textBoxHitIdentifier.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxHitIdentifier.Name = "textBoxHitIdentifier";
            this.textBoxHitIdentifier.Size = new System.Drawing.Size(651, 22);
            this.textBoxHitIdentifier.TabIndex = 17;
            // 
            // buttonResetHitList
            // 
            this.buttonResetHitList.Location = new System.Drawing.Point(171, 50);
            this.buttonResetHitList.Name = "buttonResetHitList";
            this.buttonResetHitList.Size = new System.Drawing.Size(132, 26);
            this.buttonResetHitList.TabIndex = 21;
            this.buttonResetHitList.Text = "Reset to Defaults";
            this.buttonResetHitList.UseVisualStyleBackColor = true;
            this.buttonResetHitList.Click += new System.EventHandler(this.buttonResetHitList_Click);
            // 
            // StateHitView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.buttonResetHitList);
            this.Controls.Add(this.groupBoxBottomLeft);
            this.Controls.Add(this.groupBoxFooter);
            this.Controls.Add(this.groupBoxHeader);
            this.Controls.Add(this.groupBoxMidTop);
            this.Controls.Add(this.groupBoxMidLeft);
            this.Controls.Add(this.checkBoxActivateHit);
            this.Controls.Add(this.labelMatchOptionsInstruct);
            this.Controls.Add(this.labelHitIdentifierInstruct);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "StateHitView";
            this.Size = new System.Drawing.Size(936, 528);
            this.groupBoxMidLeft.ResumeLayout(false);
            this.groupBoxMidTop.ResumeLayout(false);
            this.groupBoxFooter.ResumeLayout(false);
            this.flowLayoutPanelFooter.ResumeLayout(false);
            this.groupBoxHeader.ResumeLayout(false);
            this.flowLayoutPanelHeader.ResumeLayout(false);
            this.flowLayoutPanelHeader.PerformLayout();
            this.groupBoxBottomLeft.ResumeLayout(false);
            this.groupBoxBottomLeft.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
