namespace QuaveVik.Zalvero.InformIQ.Historical.CustomControls
{
    partial class usrConfiguration
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.TabControl TabConfiguration;
        internal System.Windows.Forms.TabPage TabConfig;
        internal System.Windows.Forms.GroupBox SubmissionRulesGroupBox;
        internal System.Windows.Forms.CheckBox ApprovalCheckBox;
        internal System.Windows.Forms.GroupBox SchedulingGroupBox;
        internal System.Windows.Forms.TextBox PollingIntervalTextBox;
        internal System.Windows.Forms.TextBox EndTimeTextBox;
        internal System.Windows.Forms.TextBox StartTimeTextBox;
        internal System.Windows.Forms.Label PollingIntervalLabel;
        internal System.Windows.Forms.Label EndTimeLabel;
        internal System.Windows.Forms.Label StartTimeLabel;
        internal System.Windows.Forms.GroupBox MiscellaneousGroupBox;
        internal System.Windows.Forms.CheckBox LogCheckBox;
        internal System.Windows.Forms.CheckBox ActivityCheckBox;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ErrorProvider errorProvider;
        internal System.Windows.Forms.CheckBox ExcludeJuvenilesCheckBox;
        internal System.Windows.Forms.CheckBox ExcludeSexCrimesCheckBox;
        internal System.Windows.Forms.CheckBox ExcludeDrugsCheckBox;
        internal System.Windows.Forms.GroupBox WarrantGroupBox;
        private System.Windows.Forms.ComboBox WarrantTimeSpanComboBox;
        private System.Windows.Forms.CheckBox WarrantCheckBox;
        internal System.Windows.Forms.TextBox WarrantFromDateTextBox;
        internal System.Windows.Forms.Label WarrantTimeSpanLabel;
        internal System.Windows.Forms.Label WarrantFromDateLabel;
        internal System.Windows.Forms.GroupBox ArrestGroupBox;
        private System.Windows.Forms.ComboBox ArrestTimeSpanComboBox;
        private System.Windows.Forms.CheckBox ArrestCheckBox;
        internal System.Windows.Forms.TextBox ArrestFromDateTextBox;
        internal System.Windows.Forms.Label ArrestTimeSpanLabel;
        internal System.Windows.Forms.Label ArrestFromDateLabel;
        internal System.Windows.Forms.GroupBox IncidentGroupBox;
        private System.Windows.Forms.ComboBox IncidentTimeSpanComboBox;
        private System.Windows.Forms.CheckBox IncidentCheckBox;
        internal System.Windows.Forms.TextBox IncidentFromDateTextBox;
        internal System.Windows.Forms.Label IncidentTimeSpanLabel;
        internal System.Windows.Forms.Label IncidentFromDateLabel;
        internal System.Windows.Forms.TextBox EndDateTextBox;
        internal System.Windows.Forms.Label EndDateLabel;
        internal System.Windows.Forms.GroupBox DispatchGroupBox;
        private System.Windows.Forms.ComboBox DispatchTimeSpanComboBox;
        private System.Windows.Forms.CheckBox DispatchCheckBox;
        internal System.Windows.Forms.TextBox DispatchFromDateTextBox;
        internal System.Windows.Forms.Label DispatchTimeSpanLabel;
        internal System.Windows.Forms.Label DispatchFromDateLabel;
        internal System.Windows.Forms.GroupBox CitationGroupBox;
        private System.Windows.Forms.ComboBox CitationTimeSpanComboBox;
        private System.Windows.Forms.CheckBox CitationCheckBox;
        internal System.Windows.Forms.TextBox CitationFromDateTextBox;
        internal System.Windows.Forms.Label CitationTimeSpanLabel;
        internal System.Windows.Forms.Label CitationFromDateLabel;
        internal System.Windows.Forms.CheckBox AttachmentsCheckBox;
        internal System.Windows.Forms.CheckBox ImagesCheckBox;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TabConfiguration = new System.Windows.Forms.TabControl();
            this.TabConfig = new System.Windows.Forms.TabPage();
            this.CitationGroupBox = new System.Windows.Forms.GroupBox();
            this.CitationTimeSpanComboBox = new System.Windows.Forms.ComboBox();
            this.CitationCheckBox = new System.Windows.Forms.CheckBox();
            this.CitationFromDateTextBox = new System.Windows.Forms.TextBox();
            this.CitationTimeSpanLabel = new System.Windows.Forms.Label();
            this.CitationFromDateLabel = new System.Windows.Forms.Label();
            this.DispatchGroupBox = new System.Windows.Forms.GroupBox();
            this.DispatchTimeSpanComboBox = new System.Windows.Forms.ComboBox();
            this.DispatchCheckBox = new System.Windows.Forms.CheckBox();
            this.DispatchFromDateTextBox = new System.Windows.Forms.TextBox();
            this.DispatchTimeSpanLabel = new System.Windows.Forms.Label();
            this.DispatchFromDateLabel = new System.Windows.Forms.Label();
            this.WarrantGroupBox = new System.Windows.Forms.GroupBox();
            this.WarrantTimeSpanComboBox = new System.Windows.Forms.ComboBox();
            this.WarrantCheckBox = new System.Windows.Forms.CheckBox();
            this.WarrantFromDateTextBox = new System.Windows.Forms.TextBox();
            this.WarrantTimeSpanLabel = new System.Windows.Forms.Label();
            this.WarrantFromDateLabel = new System.Windows.Forms.Label();
            this.ArrestGroupBox = new System.Windows.Forms.GroupBox();
            this.ArrestTimeSpanComboBox = new System.Windows.Forms.ComboBox();
            this.ArrestCheckBox = new System.Windows.Forms.CheckBox();
            this.ArrestFromDateTextBox = new System.Windows.Forms.TextBox();
            this.ArrestTimeSpanLabel = new System.Windows.Forms.Label();
            this.ArrestFromDateLabel = new System.Windows.Forms.Label();
            this.IncidentGroupBox = new System.Windows.Forms.GroupBox();
            this.IncidentTimeSpanComboBox = new System.Windows.Forms.ComboBox();
            this.IncidentCheckBox = new System.Windows.Forms.CheckBox();
            this.IncidentFromDateTextBox = new System.Windows.Forms.TextBox();
            this.IncidentTimeSpanLabel = new System.Windows.Forms.Label();
            this.IncidentFromDateLabel = new System.Windows.Forms.Label();
            this.SubmissionRulesGroupBox = new System.Windows.Forms.GroupBox();
            this.ExcludeDrugsCheckBox = new System.Windows.Forms.CheckBox();
            this.ExcludeJuvenilesCheckBox = new System.Windows.Forms.CheckBox();
            this.ExcludeSexCrimesCheckBox = new System.Windows.Forms.CheckBox();
            this.ApprovalCheckBox = new System.Windows.Forms.CheckBox();
            this.SchedulingGroupBox = new System.Windows.Forms.GroupBox();
            this.PollingIntervalTextBox = new System.Windows.Forms.TextBox();
            this.EndTimeTextBox = new System.Windows.Forms.TextBox();
            this.StartTimeTextBox = new System.Windows.Forms.TextBox();
            this.PollingIntervalLabel = new System.Windows.Forms.Label();
            this.EndTimeLabel = new System.Windows.Forms.Label();
            this.StartTimeLabel = new System.Windows.Forms.Label();
            this.MiscellaneousGroupBox = new System.Windows.Forms.GroupBox();
            this.AttachmentsCheckBox = new System.Windows.Forms.CheckBox();
            this.EndDateTextBox = new System.Windows.Forms.TextBox();
            this.EndDateLabel = new System.Windows.Forms.Label();
            this.LogCheckBox = new System.Windows.Forms.CheckBox();
            this.ActivityCheckBox = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.ImagesCheckBox = new System.Windows.Forms.CheckBox();
            this.TabConfiguration.SuspendLayout();
            this.TabConfig.SuspendLayout();
            this.CitationGroupBox.SuspendLayout();
            this.DispatchGroupBox.SuspendLayout();
            this.WarrantGroupBox.SuspendLayout();
            this.ArrestGroupBox.SuspendLayout();
            this.IncidentGroupBox.SuspendLayout();
            this.SubmissionRulesGroupBox.SuspendLayout();
            this.SchedulingGroupBox.SuspendLayout();
            this.MiscellaneousGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // TabConfiguration
            // 
            this.TabConfiguration.Controls.Add(this.TabConfig);
            this.TabConfiguration.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TabConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabConfiguration.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TabConfiguration.Location = new System.Drawing.Point(0, 0);
            this.TabConfiguration.Margin = new System.Windows.Forms.Padding(0);
            this.TabConfiguration.Name = "TabConfiguration";
            this.TabConfiguration.SelectedIndex = 0;
            this.TabConfiguration.Size = new System.Drawing.Size(598, 449);
            this.TabConfiguration.TabIndex = 0;
            // 
            // TabConfig
            // 
            this.TabConfig.BackColor = System.Drawing.Color.White;
            this.TabConfig.Controls.Add(this.CitationGroupBox);
            this.TabConfig.Controls.Add(this.DispatchGroupBox);
            this.TabConfig.Controls.Add(this.WarrantGroupBox);
            this.TabConfig.Controls.Add(this.ArrestGroupBox);
            this.TabConfig.Controls.Add(this.IncidentGroupBox);
            this.TabConfig.Controls.Add(this.SubmissionRulesGroupBox);
            this.TabConfig.Controls.Add(this.SchedulingGroupBox);
            this.TabConfig.Controls.Add(this.MiscellaneousGroupBox);
            this.TabConfig.Cursor = System.Windows.Forms.Cursors.Default;
            this.TabConfig.Location = new System.Drawing.Point(4, 24);
            this.TabConfig.Name = "TabConfig";
            this.TabConfig.Padding = new System.Windows.Forms.Padding(3);
            this.TabConfig.Size = new System.Drawing.Size(590, 421);
            this.TabConfig.TabIndex = 1;
            this.TabConfig.Text = "System Configuration";
            this.TabConfig.UseVisualStyleBackColor = true;
            // 
            // CitationGroupBox
            // 
            this.CitationGroupBox.Controls.Add(this.CitationTimeSpanComboBox);
            this.CitationGroupBox.Controls.Add(this.CitationCheckBox);
            this.CitationGroupBox.Controls.Add(this.CitationFromDateTextBox);
            this.CitationGroupBox.Controls.Add(this.CitationTimeSpanLabel);
            this.CitationGroupBox.Controls.Add(this.CitationFromDateLabel);
            this.CitationGroupBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CitationGroupBox.Location = new System.Drawing.Point(6, 333);
            this.CitationGroupBox.Name = "CitationGroupBox";
            this.CitationGroupBox.Size = new System.Drawing.Size(285, 82);
            this.CitationGroupBox.TabIndex = 10;
            this.CitationGroupBox.TabStop = false;
            this.CitationGroupBox.Text = "Citation";
            // 
            // CitationTimeSpanComboBox
            // 
            this.CitationTimeSpanComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CitationTimeSpanComboBox.FormattingEnabled = true;
            this.CitationTimeSpanComboBox.Items.AddRange(new object[] {
            "DAY",
            "WEEK",
            "MONTH",
            "YEAR"});
            this.CitationTimeSpanComboBox.Location = new System.Drawing.Point(158, 47);
            this.CitationTimeSpanComboBox.Name = "CitationTimeSpanComboBox";
            this.CitationTimeSpanComboBox.Size = new System.Drawing.Size(88, 23);
            this.CitationTimeSpanComboBox.TabIndex = 4;
            this.CitationTimeSpanComboBox.Tag = "Select the timespan for sending historical citations.";
            this.CitationTimeSpanComboBox.SelectedIndexChanged += new System.EventHandler(this.CitationTimeSpanComboBox_SelectedIndexChanged);
            this.CitationTimeSpanComboBox.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // CitationCheckBox
            // 
            this.CitationCheckBox.AutoSize = true;
            this.CitationCheckBox.Checked = true;
            this.CitationCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CitationCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CitationCheckBox.Location = new System.Drawing.Point(12, 23);
            this.CitationCheckBox.Name = "CitationCheckBox";
            this.CitationCheckBox.Size = new System.Drawing.Size(57, 19);
            this.CitationCheckBox.TabIndex = 0;
            this.CitationCheckBox.Tag = "Check this box to enable historical submission of citations.";
            this.CitationCheckBox.Text = "Active";
            this.CitationCheckBox.UseVisualStyleBackColor = true;
            this.CitationCheckBox.Click += new System.EventHandler(this.CitationCheckBox_Click);
            this.CitationCheckBox.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // CitationFromDateTextBox
            // 
            this.CitationFromDateTextBox.Location = new System.Drawing.Point(159, 21);
            this.CitationFromDateTextBox.MaxLength = 10;
            this.CitationFromDateTextBox.Name = "CitationFromDateTextBox";
            this.CitationFromDateTextBox.Size = new System.Drawing.Size(88, 21);
            this.CitationFromDateTextBox.TabIndex = 2;
            this.CitationFromDateTextBox.Tag = "Enter the date to start sending historical cases.";
            this.CitationFromDateTextBox.MouseHover += new System.EventHandler(this.SetTooltip);
            this.CitationFromDateTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.CitationFromDateTextBox_Validating);
            // 
            // CitationTimeSpanLabel
            // 
            this.CitationTimeSpanLabel.AutoSize = true;
            this.CitationTimeSpanLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CitationTimeSpanLabel.Location = new System.Drawing.Point(85, 50);
            this.CitationTimeSpanLabel.Name = "CitationTimeSpanLabel";
            this.CitationTimeSpanLabel.Size = new System.Drawing.Size(70, 15);
            this.CitationTimeSpanLabel.TabIndex = 3;
            this.CitationTimeSpanLabel.Text = "Time Span:";
            // 
            // CitationFromDateLabel
            // 
            this.CitationFromDateLabel.AutoSize = true;
            this.CitationFromDateLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CitationFromDateLabel.Location = new System.Drawing.Point(85, 24);
            this.CitationFromDateLabel.Name = "CitationFromDateLabel";
            this.CitationFromDateLabel.Size = new System.Drawing.Size(68, 15);
            this.CitationFromDateLabel.TabIndex = 1;
            this.CitationFromDateLabel.Text = "From Date:";
            // 
            // DispatchGroupBox
            // 
            this.DispatchGroupBox.Controls.Add(this.DispatchTimeSpanComboBox);
            this.DispatchGroupBox.Controls.Add(this.DispatchCheckBox);
            this.DispatchGroupBox.Controls.Add(this.DispatchFromDateTextBox);
            this.DispatchGroupBox.Controls.Add(this.DispatchTimeSpanLabel);
            this.DispatchGroupBox.Controls.Add(this.DispatchFromDateLabel);
            this.DispatchGroupBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DispatchGroupBox.Location = new System.Drawing.Point(299, 245);
            this.DispatchGroupBox.Name = "DispatchGroupBox";
            this.DispatchGroupBox.Size = new System.Drawing.Size(285, 82);
            this.DispatchGroupBox.TabIndex = 9;
            this.DispatchGroupBox.TabStop = false;
            this.DispatchGroupBox.Text = "Dispatch";
            // 
            // DispatchTimeSpanComboBox
            // 
            this.DispatchTimeSpanComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DispatchTimeSpanComboBox.FormattingEnabled = true;
            this.DispatchTimeSpanComboBox.Items.AddRange(new object[] {
            "DAY",
            "WEEK",
            "MONTH",
            "YEAR"});
            this.DispatchTimeSpanComboBox.Location = new System.Drawing.Point(158, 47);
            this.DispatchTimeSpanComboBox.Name = "DispatchTimeSpanComboBox";
            this.DispatchTimeSpanComboBox.Size = new System.Drawing.Size(88, 23);
            this.DispatchTimeSpanComboBox.TabIndex = 4;
            this.DispatchTimeSpanComboBox.Tag = "Select the timespan for sending historical dispatch calls.";
            this.DispatchTimeSpanComboBox.SelectedIndexChanged += new System.EventHandler(this.DispatchTimeSpanComboBox_SelectedIndexChanged);
            this.DispatchTimeSpanComboBox.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // DispatchCheckBox
            // 
            this.DispatchCheckBox.AutoSize = true;
            this.DispatchCheckBox.Checked = true;
            this.DispatchCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.DispatchCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DispatchCheckBox.Location = new System.Drawing.Point(12, 23);
            this.DispatchCheckBox.Name = "DispatchCheckBox";
            this.DispatchCheckBox.Size = new System.Drawing.Size(57, 19);
            this.DispatchCheckBox.TabIndex = 0;
            this.DispatchCheckBox.Tag = "Check this box to enable historical submission of dispatch calls.";
            this.DispatchCheckBox.Text = "Active";
            this.DispatchCheckBox.UseVisualStyleBackColor = true;
            this.DispatchCheckBox.Click += new System.EventHandler(this.DispatchCheckBox_Click);
            this.DispatchCheckBox.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // DispatchFromDateTextBox
            // 
            this.DispatchFromDateTextBox.Location = new System.Drawing.Point(159, 21);
            this.DispatchFromDateTextBox.MaxLength = 10;
            this.DispatchFromDateTextBox.Name = "DispatchFromDateTextBox";
            this.DispatchFromDateTextBox.Size = new System.Drawing.Size(88, 21);
            this.DispatchFromDateTextBox.TabIndex = 2;
            this.DispatchFromDateTextBox.Tag = "Enter the date to start sending historical dispatch calls.";
            this.DispatchFromDateTextBox.MouseHover += new System.EventHandler(this.SetTooltip);
            this.DispatchFromDateTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.DispatchFromDateTextBox_Validating);
            // 
            // DispatchTimeSpanLabel
            // 
            this.DispatchTimeSpanLabel.AutoSize = true;
            this.DispatchTimeSpanLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DispatchTimeSpanLabel.Location = new System.Drawing.Point(85, 50);
            this.DispatchTimeSpanLabel.Name = "DispatchTimeSpanLabel";
            this.DispatchTimeSpanLabel.Size = new System.Drawing.Size(70, 15);
            this.DispatchTimeSpanLabel.TabIndex = 3;
            this.DispatchTimeSpanLabel.Text = "Time Span:";
            // 
            // DispatchFromDateLabel
            // 
            this.DispatchFromDateLabel.AutoSize = true;
            this.DispatchFromDateLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DispatchFromDateLabel.Location = new System.Drawing.Point(85, 24);
            this.DispatchFromDateLabel.Name = "DispatchFromDateLabel";
            this.DispatchFromDateLabel.Size = new System.Drawing.Size(68, 15);
            this.DispatchFromDateLabel.TabIndex = 1;
            this.DispatchFromDateLabel.Text = "From Date:";
            // 
            // WarrantGroupBox
            // 
            this.WarrantGroupBox.Controls.Add(this.WarrantTimeSpanComboBox);
            this.WarrantGroupBox.Controls.Add(this.WarrantCheckBox);
            this.WarrantGroupBox.Controls.Add(this.WarrantFromDateTextBox);
            this.WarrantGroupBox.Controls.Add(this.WarrantTimeSpanLabel);
            this.WarrantGroupBox.Controls.Add(this.WarrantFromDateLabel);
            this.WarrantGroupBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WarrantGroupBox.Location = new System.Drawing.Point(6, 245);
            this.WarrantGroupBox.Name = "WarrantGroupBox";
            this.WarrantGroupBox.Size = new System.Drawing.Size(285, 82);
            this.WarrantGroupBox.TabIndex = 5;
            this.WarrantGroupBox.TabStop = false;
            this.WarrantGroupBox.Text = "Warrant";
            // 
            // WarrantTimeSpanComboBox
            // 
            this.WarrantTimeSpanComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WarrantTimeSpanComboBox.FormattingEnabled = true;
            this.WarrantTimeSpanComboBox.Items.AddRange(new object[] {
            "DAY",
            "WEEK",
            "MONTH",
            "YEAR"});
            this.WarrantTimeSpanComboBox.Location = new System.Drawing.Point(158, 47);
            this.WarrantTimeSpanComboBox.Name = "WarrantTimeSpanComboBox";
            this.WarrantTimeSpanComboBox.Size = new System.Drawing.Size(88, 23);
            this.WarrantTimeSpanComboBox.TabIndex = 4;
            this.WarrantTimeSpanComboBox.Tag = "Select the timespan for sending historical warrants.";
            this.WarrantTimeSpanComboBox.SelectedIndexChanged += new System.EventHandler(this.WarrantTimeSpanComboBox_SelectedIndexChanged);
            this.WarrantTimeSpanComboBox.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // WarrantCheckBox
            // 
            this.WarrantCheckBox.AutoSize = true;
            this.WarrantCheckBox.Checked = true;
            this.WarrantCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.WarrantCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WarrantCheckBox.Location = new System.Drawing.Point(12, 23);
            this.WarrantCheckBox.Name = "WarrantCheckBox";
            this.WarrantCheckBox.Size = new System.Drawing.Size(57, 19);
            this.WarrantCheckBox.TabIndex = 0;
            this.WarrantCheckBox.Tag = "Check this box to enable historical submission of warrants.";
            this.WarrantCheckBox.Text = "Active";
            this.WarrantCheckBox.UseVisualStyleBackColor = true;
            this.WarrantCheckBox.Click += new System.EventHandler(this.WarrantCheckBox_Click);
            this.WarrantCheckBox.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // WarrantFromDateTextBox
            // 
            this.WarrantFromDateTextBox.Location = new System.Drawing.Point(159, 21);
            this.WarrantFromDateTextBox.MaxLength = 10;
            this.WarrantFromDateTextBox.Name = "WarrantFromDateTextBox";
            this.WarrantFromDateTextBox.Size = new System.Drawing.Size(88, 21);
            this.WarrantFromDateTextBox.TabIndex = 2;
            this.WarrantFromDateTextBox.Tag = "Enter the date to start sending historical cases.";
            this.WarrantFromDateTextBox.MouseHover += new System.EventHandler(this.SetTooltip);
            this.WarrantFromDateTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.WarrantFromDateTextBox_Validating);
            // 
            // WarrantTimeSpanLabel
            // 
            this.WarrantTimeSpanLabel.AutoSize = true;
            this.WarrantTimeSpanLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WarrantTimeSpanLabel.Location = new System.Drawing.Point(85, 50);
            this.WarrantTimeSpanLabel.Name = "WarrantTimeSpanLabel";
            this.WarrantTimeSpanLabel.Size = new System.Drawing.Size(70, 15);
            this.WarrantTimeSpanLabel.TabIndex = 3;
            this.WarrantTimeSpanLabel.Text = "Time Span:";
            // 
            // WarrantFromDateLabel
            // 
            this.WarrantFromDateLabel.AutoSize = true;
            this.WarrantFromDateLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WarrantFromDateLabel.Location = new System.Drawing.Point(85, 24);
            this.WarrantFromDateLabel.Name = "WarrantFromDateLabel";
            this.WarrantFromDateLabel.Size = new System.Drawing.Size(68, 15);
            this.WarrantFromDateLabel.TabIndex = 1;
            this.WarrantFromDateLabel.Text = "From Date:";
            // 
            // ArrestGroupBox
            // 
            this.ArrestGroupBox.Controls.Add(this.ArrestTimeSpanComboBox);
            this.ArrestGroupBox.Controls.Add(this.ArrestCheckBox);
            this.ArrestGroupBox.Controls.Add(this.ArrestFromDateTextBox);
            this.ArrestGroupBox.Controls.Add(this.ArrestTimeSpanLabel);
            this.ArrestGroupBox.Controls.Add(this.ArrestFromDateLabel);
            this.ArrestGroupBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ArrestGroupBox.Location = new System.Drawing.Point(299, 158);
            this.ArrestGroupBox.Name = "ArrestGroupBox";
            this.ArrestGroupBox.Size = new System.Drawing.Size(285, 80);
            this.ArrestGroupBox.TabIndex = 4;
            this.ArrestGroupBox.TabStop = false;
            this.ArrestGroupBox.Text = "Arrest";
            // 
            // ArrestTimeSpanComboBox
            // 
            this.ArrestTimeSpanComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ArrestTimeSpanComboBox.FormattingEnabled = true;
            this.ArrestTimeSpanComboBox.Items.AddRange(new object[] {
            "DAY",
            "WEEK",
            "MONTH",
            "YEAR"});
            this.ArrestTimeSpanComboBox.Location = new System.Drawing.Point(158, 47);
            this.ArrestTimeSpanComboBox.Name = "ArrestTimeSpanComboBox";
            this.ArrestTimeSpanComboBox.Size = new System.Drawing.Size(88, 23);
            this.ArrestTimeSpanComboBox.TabIndex = 4;
            this.ArrestTimeSpanComboBox.Tag = "Select the timespan for sending historical arrests.";
            this.ArrestTimeSpanComboBox.SelectedIndexChanged += new System.EventHandler(this.ArrestTimeSpanComboBox_SelectedIndexChanged);
            this.ArrestTimeSpanComboBox.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // ArrestCheckBox
            // 
            this.ArrestCheckBox.AutoSize = true;
            this.ArrestCheckBox.Checked = true;
            this.ArrestCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ArrestCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ArrestCheckBox.Location = new System.Drawing.Point(12, 23);
            this.ArrestCheckBox.Name = "ArrestCheckBox";
            this.ArrestCheckBox.Size = new System.Drawing.Size(57, 19);
            this.ArrestCheckBox.TabIndex = 0;
            this.ArrestCheckBox.Tag = "Check this box to enable historical submission of arrests.";
            this.ArrestCheckBox.Text = "Active";
            this.ArrestCheckBox.UseVisualStyleBackColor = true;
            this.ArrestCheckBox.Click += new System.EventHandler(this.ArrestCheckBox_Click);
            this.ArrestCheckBox.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // ArrestFromDateTextBox
            // 
            this.ArrestFromDateTextBox.Location = new System.Drawing.Point(158, 20);
            this.ArrestFromDateTextBox.MaxLength = 10;
            this.ArrestFromDateTextBox.Name = "ArrestFromDateTextBox";
            this.ArrestFromDateTextBox.Size = new System.Drawing.Size(88, 21);
            this.ArrestFromDateTextBox.TabIndex = 2;
            this.ArrestFromDateTextBox.Tag = "Enter the date to start sending historical cases.";
            this.ArrestFromDateTextBox.MouseHover += new System.EventHandler(this.SetTooltip);
            this.ArrestFromDateTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.ArrestFromDateTextBox_Validating);
            // 
            // ArrestTimeSpanLabel
            // 
            this.ArrestTimeSpanLabel.AutoSize = true;
            this.ArrestTimeSpanLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ArrestTimeSpanLabel.Location = new System.Drawing.Point(82, 53);
            this.ArrestTimeSpanLabel.Name = "ArrestTimeSpanLabel";
            this.ArrestTimeSpanLabel.Size = new System.Drawing.Size(70, 15);
            this.ArrestTimeSpanLabel.TabIndex = 3;
            this.ArrestTimeSpanLabel.Text = "Time Span:";
            // 
            // ArrestFromDateLabel
            // 
            this.ArrestFromDateLabel.AutoSize = true;
            this.ArrestFromDateLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ArrestFromDateLabel.Location = new System.Drawing.Point(82, 24);
            this.ArrestFromDateLabel.Name = "ArrestFromDateLabel";
            this.ArrestFromDateLabel.Size = new System.Drawing.Size(68, 15);
            this.ArrestFromDateLabel.TabIndex = 1;
            this.ArrestFromDateLabel.Text = "From Date:";
            // 
            // IncidentGroupBox
            // 
            this.IncidentGroupBox.Controls.Add(this.IncidentTimeSpanComboBox);
            this.IncidentGroupBox.Controls.Add(this.IncidentCheckBox);
            this.IncidentGroupBox.Controls.Add(this.IncidentFromDateTextBox);
            this.IncidentGroupBox.Controls.Add(this.IncidentTimeSpanLabel);
            this.IncidentGroupBox.Controls.Add(this.IncidentFromDateLabel);
            this.IncidentGroupBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IncidentGroupBox.Location = new System.Drawing.Point(6, 158);
            this.IncidentGroupBox.Name = "IncidentGroupBox";
            this.IncidentGroupBox.Size = new System.Drawing.Size(285, 81);
            this.IncidentGroupBox.TabIndex = 3;
            this.IncidentGroupBox.TabStop = false;
            this.IncidentGroupBox.Text = "Incident";
            // 
            // IncidentTimeSpanComboBox
            // 
            this.IncidentTimeSpanComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.IncidentTimeSpanComboBox.FormattingEnabled = true;
            this.IncidentTimeSpanComboBox.Items.AddRange(new object[] {
            "DAY",
            "WEEK",
            "MONTH",
            "YEAR"});
            this.IncidentTimeSpanComboBox.Location = new System.Drawing.Point(159, 48);
            this.IncidentTimeSpanComboBox.Name = "IncidentTimeSpanComboBox";
            this.IncidentTimeSpanComboBox.Size = new System.Drawing.Size(88, 23);
            this.IncidentTimeSpanComboBox.TabIndex = 4;
            this.IncidentTimeSpanComboBox.Tag = "Select the timespan for sending historical incidents.";
            this.IncidentTimeSpanComboBox.SelectedIndexChanged += new System.EventHandler(this.IncidentTimeSpanComboBox_SelectedIndexChanged);
            this.IncidentTimeSpanComboBox.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // IncidentCheckBox
            // 
            this.IncidentCheckBox.AutoSize = true;
            this.IncidentCheckBox.Checked = true;
            this.IncidentCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.IncidentCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IncidentCheckBox.Location = new System.Drawing.Point(12, 23);
            this.IncidentCheckBox.Name = "IncidentCheckBox";
            this.IncidentCheckBox.Size = new System.Drawing.Size(57, 19);
            this.IncidentCheckBox.TabIndex = 0;
            this.IncidentCheckBox.Tag = "Check this box to enable historical submission of incidents.";
            this.IncidentCheckBox.Text = "Active";
            this.IncidentCheckBox.UseVisualStyleBackColor = true;
            this.IncidentCheckBox.Click += new System.EventHandler(this.IncidentCheckBox_Click);
            this.IncidentCheckBox.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // IncidentFromDateTextBox
            // 
            this.IncidentFromDateTextBox.Location = new System.Drawing.Point(159, 21);
            this.IncidentFromDateTextBox.MaxLength = 10;
            this.IncidentFromDateTextBox.Name = "IncidentFromDateTextBox";
            this.IncidentFromDateTextBox.Size = new System.Drawing.Size(88, 21);
            this.IncidentFromDateTextBox.TabIndex = 2;
            this.IncidentFromDateTextBox.Tag = "Enter the date to start sending historical cases.";
            this.IncidentFromDateTextBox.MouseHover += new System.EventHandler(this.SetTooltip);
            this.IncidentFromDateTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.IncidentFromDateTextBox_Validating);
            // 
            // IncidentTimeSpanLabel
            // 
            this.IncidentTimeSpanLabel.AutoSize = true;
            this.IncidentTimeSpanLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IncidentTimeSpanLabel.Location = new System.Drawing.Point(85, 51);
            this.IncidentTimeSpanLabel.Name = "IncidentTimeSpanLabel";
            this.IncidentTimeSpanLabel.Size = new System.Drawing.Size(70, 15);
            this.IncidentTimeSpanLabel.TabIndex = 3;
            this.IncidentTimeSpanLabel.Text = "Time Span:";
            // 
            // IncidentFromDateLabel
            // 
            this.IncidentFromDateLabel.AutoSize = true;
            this.IncidentFromDateLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IncidentFromDateLabel.Location = new System.Drawing.Point(85, 24);
            this.IncidentFromDateLabel.Name = "IncidentFromDateLabel";
            this.IncidentFromDateLabel.Size = new System.Drawing.Size(68, 15);
            this.IncidentFromDateLabel.TabIndex = 1;
            this.IncidentFromDateLabel.Text = "From Date:";
            // 
            // SubmissionRulesGroupBox
            // 
            this.SubmissionRulesGroupBox.Controls.Add(this.ExcludeDrugsCheckBox);
            this.SubmissionRulesGroupBox.Controls.Add(this.ExcludeJuvenilesCheckBox);
            this.SubmissionRulesGroupBox.Controls.Add(this.ExcludeSexCrimesCheckBox);
            this.SubmissionRulesGroupBox.Controls.Add(this.ApprovalCheckBox);
            this.SubmissionRulesGroupBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SubmissionRulesGroupBox.Location = new System.Drawing.Point(208, 6);
            this.SubmissionRulesGroupBox.Name = "SubmissionRulesGroupBox";
            this.SubmissionRulesGroupBox.Size = new System.Drawing.Size(173, 146);
            this.SubmissionRulesGroupBox.TabIndex = 1;
            this.SubmissionRulesGroupBox.TabStop = false;
            this.SubmissionRulesGroupBox.Text = "Submission Rules";
            // 
            // ExcludeDrugsCheckBox
            // 
            this.ExcludeDrugsCheckBox.AutoSize = true;
            this.ExcludeDrugsCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExcludeDrugsCheckBox.Location = new System.Drawing.Point(10, 96);
            this.ExcludeDrugsCheckBox.Name = "ExcludeDrugsCheckBox";
            this.ExcludeDrugsCheckBox.Size = new System.Drawing.Size(106, 19);
            this.ExcludeDrugsCheckBox.TabIndex = 3;
            this.ExcludeDrugsCheckBox.Tag = "Check this box to prevent cases involving drugs from being flagged for submission." +
                "";
            this.ExcludeDrugsCheckBox.Text = "Exclude Drugs";
            this.ExcludeDrugsCheckBox.UseVisualStyleBackColor = true;
            this.ExcludeDrugsCheckBox.Click += new System.EventHandler(this.ExcludeDrugsCheckBox_Click);
            this.ExcludeDrugsCheckBox.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // ExcludeJuvenilesCheckBox
            // 
            this.ExcludeJuvenilesCheckBox.AutoSize = true;
            this.ExcludeJuvenilesCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExcludeJuvenilesCheckBox.Location = new System.Drawing.Point(10, 71);
            this.ExcludeJuvenilesCheckBox.Name = "ExcludeJuvenilesCheckBox";
            this.ExcludeJuvenilesCheckBox.Size = new System.Drawing.Size(124, 19);
            this.ExcludeJuvenilesCheckBox.TabIndex = 2;
            this.ExcludeJuvenilesCheckBox.Tag = "Check this box to prevent cases involving juveniles from being flagged for submis" +
                "sion.";
            this.ExcludeJuvenilesCheckBox.Text = "Exclude Juveniles";
            this.ExcludeJuvenilesCheckBox.UseVisualStyleBackColor = true;
            this.ExcludeJuvenilesCheckBox.Click += new System.EventHandler(this.ExcludeJuvenilesCheckBox_Click);
            this.ExcludeJuvenilesCheckBox.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // ExcludeSexCrimesCheckBox
            // 
            this.ExcludeSexCrimesCheckBox.AutoSize = true;
            this.ExcludeSexCrimesCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExcludeSexCrimesCheckBox.Location = new System.Drawing.Point(10, 46);
            this.ExcludeSexCrimesCheckBox.Name = "ExcludeSexCrimesCheckBox";
            this.ExcludeSexCrimesCheckBox.Size = new System.Drawing.Size(136, 19);
            this.ExcludeSexCrimesCheckBox.TabIndex = 1;
            this.ExcludeSexCrimesCheckBox.Tag = "Check this box to prevent cases involving sex crimes from being flagged for submi" +
                "ssion.";
            this.ExcludeSexCrimesCheckBox.Text = "Exclude Sex Crimes";
            this.ExcludeSexCrimesCheckBox.UseVisualStyleBackColor = true;
            this.ExcludeSexCrimesCheckBox.Click += new System.EventHandler(this.ExcludeSexCrimesCheckBox_Click);
            this.ExcludeSexCrimesCheckBox.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // ApprovalCheckBox
            // 
            this.ApprovalCheckBox.AutoSize = true;
            this.ApprovalCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ApprovalCheckBox.Location = new System.Drawing.Point(10, 20);
            this.ApprovalCheckBox.Name = "ApprovalCheckBox";
            this.ApprovalCheckBox.Size = new System.Drawing.Size(139, 19);
            this.ApprovalCheckBox.TabIndex = 0;
            this.ApprovalCheckBox.Tag = "Check this box to only flag cases for submission if they have been approved by a " +
                "supervisor.";
            this.ApprovalCheckBox.Text = "Supervisory Approval";
            this.ApprovalCheckBox.UseVisualStyleBackColor = true;
            this.ApprovalCheckBox.Click += new System.EventHandler(this.ApprovalCheckBox_Click);
            this.ApprovalCheckBox.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // SchedulingGroupBox
            // 
            this.SchedulingGroupBox.Controls.Add(this.PollingIntervalTextBox);
            this.SchedulingGroupBox.Controls.Add(this.EndTimeTextBox);
            this.SchedulingGroupBox.Controls.Add(this.StartTimeTextBox);
            this.SchedulingGroupBox.Controls.Add(this.PollingIntervalLabel);
            this.SchedulingGroupBox.Controls.Add(this.EndTimeLabel);
            this.SchedulingGroupBox.Controls.Add(this.StartTimeLabel);
            this.SchedulingGroupBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SchedulingGroupBox.Location = new System.Drawing.Point(6, 6);
            this.SchedulingGroupBox.Name = "SchedulingGroupBox";
            this.SchedulingGroupBox.Size = new System.Drawing.Size(196, 146);
            this.SchedulingGroupBox.TabIndex = 0;
            this.SchedulingGroupBox.TabStop = false;
            this.SchedulingGroupBox.Text = "Scheduling";
            // 
            // PollingIntervalTextBox
            // 
            this.PollingIntervalTextBox.Location = new System.Drawing.Point(105, 74);
            this.PollingIntervalTextBox.MaxLength = 2;
            this.PollingIntervalTextBox.Name = "PollingIntervalTextBox";
            this.PollingIntervalTextBox.Size = new System.Drawing.Size(70, 21);
            this.PollingIntervalTextBox.TabIndex = 5;
            this.PollingIntervalTextBox.Tag = "Enter the amount of time (in minutes) between polling the database for cases to f" +
                "lag for submission.";
            this.PollingIntervalTextBox.MouseHover += new System.EventHandler(this.SetTooltip);
            this.PollingIntervalTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.PollingIntervalTextBox_Validating);
            // 
            // EndTimeTextBox
            // 
            this.EndTimeTextBox.Location = new System.Drawing.Point(105, 47);
            this.EndTimeTextBox.MaxLength = 8;
            this.EndTimeTextBox.Name = "EndTimeTextBox";
            this.EndTimeTextBox.Size = new System.Drawing.Size(70, 21);
            this.EndTimeTextBox.TabIndex = 3;
            this.EndTimeTextBox.Tag = "Enter the time that processing should end.";
            this.EndTimeTextBox.MouseHover += new System.EventHandler(this.SetTooltip);
            this.EndTimeTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.EndTimeTextBox_Validating);
            // 
            // StartTimeTextBox
            // 
            this.StartTimeTextBox.Location = new System.Drawing.Point(105, 20);
            this.StartTimeTextBox.MaxLength = 8;
            this.StartTimeTextBox.Name = "StartTimeTextBox";
            this.StartTimeTextBox.Size = new System.Drawing.Size(70, 21);
            this.StartTimeTextBox.TabIndex = 1;
            this.StartTimeTextBox.Tag = "Enter the time that processing should start.";
            this.StartTimeTextBox.MouseHover += new System.EventHandler(this.SetTooltip);
            this.StartTimeTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.StartTimeTextBox_Validating);
            // 
            // PollingIntervalLabel
            // 
            this.PollingIntervalLabel.AutoSize = true;
            this.PollingIntervalLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PollingIntervalLabel.Location = new System.Drawing.Point(9, 77);
            this.PollingIntervalLabel.Name = "PollingIntervalLabel";
            this.PollingIntervalLabel.Size = new System.Drawing.Size(90, 15);
            this.PollingIntervalLabel.TabIndex = 4;
            this.PollingIntervalLabel.Text = "Polling Interval:";
            // 
            // EndTimeLabel
            // 
            this.EndTimeLabel.AutoSize = true;
            this.EndTimeLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EndTimeLabel.Location = new System.Drawing.Point(9, 50);
            this.EndTimeLabel.Name = "EndTimeLabel";
            this.EndTimeLabel.Size = new System.Drawing.Size(63, 15);
            this.EndTimeLabel.TabIndex = 2;
            this.EndTimeLabel.Text = "End Time:";
            // 
            // StartTimeLabel
            // 
            this.StartTimeLabel.AutoSize = true;
            this.StartTimeLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StartTimeLabel.Location = new System.Drawing.Point(9, 23);
            this.StartTimeLabel.Name = "StartTimeLabel";
            this.StartTimeLabel.Size = new System.Drawing.Size(66, 15);
            this.StartTimeLabel.TabIndex = 0;
            this.StartTimeLabel.Text = "Start Time:";
            // 
            // MiscellaneousGroupBox
            // 
            this.MiscellaneousGroupBox.Controls.Add(this.ImagesCheckBox);
            this.MiscellaneousGroupBox.Controls.Add(this.AttachmentsCheckBox);
            this.MiscellaneousGroupBox.Controls.Add(this.EndDateTextBox);
            this.MiscellaneousGroupBox.Controls.Add(this.EndDateLabel);
            this.MiscellaneousGroupBox.Controls.Add(this.LogCheckBox);
            this.MiscellaneousGroupBox.Controls.Add(this.ActivityCheckBox);
            this.MiscellaneousGroupBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MiscellaneousGroupBox.Location = new System.Drawing.Point(388, 6);
            this.MiscellaneousGroupBox.Name = "MiscellaneousGroupBox";
            this.MiscellaneousGroupBox.Size = new System.Drawing.Size(196, 146);
            this.MiscellaneousGroupBox.TabIndex = 2;
            this.MiscellaneousGroupBox.TabStop = false;
            this.MiscellaneousGroupBox.Text = "Miscellaneous";
            // 
            // AttachmentsCheckBox
            // 
            this.AttachmentsCheckBox.AutoSize = true;
            this.AttachmentsCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AttachmentsCheckBox.Location = new System.Drawing.Point(9, 96);
            this.AttachmentsCheckBox.Name = "AttachmentsCheckBox";
            this.AttachmentsCheckBox.Size = new System.Drawing.Size(130, 19);
            this.AttachmentsCheckBox.TabIndex = 4;
            this.AttachmentsCheckBox.Tag = "Check this box to include all case attachments in each IQ submission.";
            this.AttachmentsCheckBox.Text = "Export Attachments";
            this.AttachmentsCheckBox.UseVisualStyleBackColor = true;
            this.AttachmentsCheckBox.Click += new System.EventHandler(this.AttachmentsCheckBox_Click);
            this.AttachmentsCheckBox.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // EndDateTextBox
            // 
            this.EndDateTextBox.Location = new System.Drawing.Point(86, 71);
            this.EndDateTextBox.MaxLength = 10;
            this.EndDateTextBox.Name = "EndDateTextBox";
            this.EndDateTextBox.Size = new System.Drawing.Size(88, 21);
            this.EndDateTextBox.TabIndex = 3;
            this.EndDateTextBox.Tag = "Enter the date historical submission will end.";
            this.EndDateTextBox.MouseHover += new System.EventHandler(this.SetTooltip);
            this.EndDateTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.EndDateTextBox_Validating);
            // 
            // EndDateLabel
            // 
            this.EndDateLabel.AutoSize = true;
            this.EndDateLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EndDateLabel.Location = new System.Drawing.Point(6, 72);
            this.EndDateLabel.Name = "EndDateLabel";
            this.EndDateLabel.Size = new System.Drawing.Size(61, 15);
            this.EndDateLabel.TabIndex = 2;
            this.EndDateLabel.Text = "End Date:";
            // 
            // LogCheckBox
            // 
            this.LogCheckBox.AutoSize = true;
            this.LogCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LogCheckBox.Location = new System.Drawing.Point(9, 46);
            this.LogCheckBox.Name = "LogCheckBox";
            this.LogCheckBox.Size = new System.Drawing.Size(113, 19);
            this.LogCheckBox.TabIndex = 1;
            this.LogCheckBox.Tag = "Check this box to save all activity messages to the log file";
            this.LogCheckBox.Text = "Save to Log File";
            this.LogCheckBox.UseVisualStyleBackColor = true;
            this.LogCheckBox.Click += new System.EventHandler(this.LogCheckBox_Click);
            this.LogCheckBox.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // ActivityCheckBox
            // 
            this.ActivityCheckBox.AutoSize = true;
            this.ActivityCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ActivityCheckBox.Location = new System.Drawing.Point(9, 20);
            this.ActivityCheckBox.Name = "ActivityCheckBox";
            this.ActivityCheckBox.Size = new System.Drawing.Size(165, 19);
            this.ActivityCheckBox.TabIndex = 0;
            this.ActivityCheckBox.Tag = "Check this box to display all activity messages";
            this.ActivityCheckBox.Text = "Display Activity Messages";
            this.ActivityCheckBox.UseVisualStyleBackColor = true;
            this.ActivityCheckBox.Click += new System.EventHandler(this.ActivityCheckBox_Click);
            this.ActivityCheckBox.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // ImagesCheckBox
            // 
            this.ImagesCheckBox.AutoSize = true;
            this.ImagesCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ImagesCheckBox.Location = new System.Drawing.Point(9, 121);
            this.ImagesCheckBox.Name = "ImagesCheckBox";
            this.ImagesCheckBox.Size = new System.Drawing.Size(105, 19);
            this.ImagesCheckBox.TabIndex = 5;
            this.ImagesCheckBox.Tag = "Check this box to include all case images in each IQ submission.";
            this.ImagesCheckBox.Text = "Export Images";
            this.ImagesCheckBox.UseVisualStyleBackColor = true;
            this.ImagesCheckBox.Click += new System.EventHandler(this.ImagesCheckBox_Click);
            // 
            // usrConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TabConfiguration);
            this.Name = "usrConfiguration";
            this.Size = new System.Drawing.Size(598, 449);
            this.TabConfiguration.ResumeLayout(false);
            this.TabConfig.ResumeLayout(false);
            this.CitationGroupBox.ResumeLayout(false);
            this.CitationGroupBox.PerformLayout();
            this.DispatchGroupBox.ResumeLayout(false);
            this.DispatchGroupBox.PerformLayout();
            this.WarrantGroupBox.ResumeLayout(false);
            this.WarrantGroupBox.PerformLayout();
            this.ArrestGroupBox.ResumeLayout(false);
            this.ArrestGroupBox.PerformLayout();
            this.IncidentGroupBox.ResumeLayout(false);
            this.IncidentGroupBox.PerformLayout();
            this.SubmissionRulesGroupBox.ResumeLayout(false);
            this.SubmissionRulesGroupBox.PerformLayout();
            this.SchedulingGroupBox.ResumeLayout(false);
            this.SchedulingGroupBox.PerformLayout();
            this.MiscellaneousGroupBox.ResumeLayout(false);
            this.MiscellaneousGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
