using System.Windows.Forms;

namespace TorraNex.CustomControls
{
    partial class usrConfiguration
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.webServiceGroupBox = new System.Windows.Forms.GroupBox();
            this.webServiceAddressTextBox = new System.Windows.Forms.TextBox();
            this.webServiceAddressLabel = new System.Windows.Forms.Label();
            this.SubmissionRulesGroupBox = new System.Windows.Forms.GroupBox();
            this.ExcludeJuvenilesCheckBox = new System.Windows.Forms.CheckBox();
            this.ExcludeSexCrimesCheckBox = new System.Windows.Forms.CheckBox();
            this.ApprovalCheckBox = new System.Windows.Forms.CheckBox();
            this.DurationTextBox = new System.Windows.Forms.TextBox();
            this.DurationLabel = new System.Windows.Forms.Label();
            this.TimePeriodCheckBox = new System.Windows.Forms.CheckBox();
            this.SchedulingGroupBox = new System.Windows.Forms.GroupBox();
            this.PollingIntervalTextBox = new System.Windows.Forms.TextBox();
            this.EndTimeTextBox = new System.Windows.Forms.TextBox();
            this.StartTimeTextBox = new System.Windows.Forms.TextBox();
            this.PollingIntervalLabel = new System.Windows.Forms.Label();
            this.EndTimeLabel = new System.Windows.Forms.Label();
            this.StartTimeLabel = new System.Windows.Forms.Label();
            this.MiscellaneousGroupBox = new System.Windows.Forms.GroupBox();
            this.LogCheckBox = new System.Windows.Forms.CheckBox();
            this.ActivityCheckBox = new System.Windows.Forms.CheckBox();
            this.DeleteCheckBox = new System.Windows.Forms.CheckBox();
            this.tabHistorical = new System.Windows.Forms.TabPage();
            this.MiscGroupBox = new System.Windows.Forms.GroupBox();
            this.EndDateTextBox = new System.Windows.Forms.TextBox();
            this.EndDateLabel = new System.Windows.Forms.Label();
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
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.TabConfiguration.SuspendLayout();
            this.TabConfig.SuspendLayout();
            this.webServiceGroupBox.SuspendLayout();
            this.SubmissionRulesGroupBox.SuspendLayout();
            this.SchedulingGroupBox.SuspendLayout();
            this.MiscellaneousGroupBox.SuspendLayout();
            this.tabHistorical.SuspendLayout();
            this.MiscGroupBox.SuspendLayout();
            this.ArrestGroupBox.SuspendLayout();
            this.IncidentGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // TabConfiguration
            // 
            this.TabConfiguration.Controls.Add(this.TabConfig);
            this.TabConfiguration.Controls.Add(this.tabHistorical);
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
            this.TabConfig.Controls.Add(this.webServiceGroupBox);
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
            // webServiceGroupBox
            // 
            this.webServiceGroupBox.Controls.Add(this.webServiceAddressTextBox);
            this.webServiceGroupBox.Controls.Add(this.webServiceAddressLabel);
            this.webServiceGroupBox.Location = new System.Drawing.Point(245, 6);
            this.webServiceGroupBox.Name = "webServiceGroupBox";
            this.webServiceGroupBox.Size = new System.Drawing.Size(339, 162);
            this.webServiceGroupBox.TabIndex = 3;
            this.webServiceGroupBox.TabStop = false;
            this.webServiceGroupBox.Text = "Web Service";
            // 
            // webServiceAddressTextBox
            // 
            this.webServiceAddressTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.webServiceAddressTextBox.Location = new System.Drawing.Point(71, 20);
            this.webServiceAddressTextBox.MaxLength = 100;
            this.webServiceAddressTextBox.Name = "webServiceAddressTextBox";
            this.webServiceAddressTextBox.Size = new System.Drawing.Size(250, 21);
            this.webServiceAddressTextBox.TabIndex = 1;
            this.webServiceAddressTextBox.Tag = "Enter the web service address to upload to";
            this.webServiceAddressTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.webServiceAddressTextBox_Validating);
            // 
            // webServiceAddressLabel
            // 
            this.webServiceAddressLabel.AutoSize = true;
            this.webServiceAddressLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.webServiceAddressLabel.Location = new System.Drawing.Point(9, 23);
            this.webServiceAddressLabel.Name = "webServiceAddressLabel";
            this.webServiceAddressLabel.Size = new System.Drawing.Size(56, 15);
            this.webServiceAddressLabel.TabIndex = 0;
            this.webServiceAddressLabel.Text = "Address:";
            // 
            // SubmissionRulesGroupBox
            // 
            this.SubmissionRulesGroupBox.Controls.Add(this.ExcludeJuvenilesCheckBox);
            this.SubmissionRulesGroupBox.Controls.Add(this.ExcludeSexCrimesCheckBox);
            this.SubmissionRulesGroupBox.Controls.Add(this.ApprovalCheckBox);
            this.SubmissionRulesGroupBox.Controls.Add(this.DurationTextBox);
            this.SubmissionRulesGroupBox.Controls.Add(this.DurationLabel);
            this.SubmissionRulesGroupBox.Controls.Add(this.TimePeriodCheckBox);
            this.SubmissionRulesGroupBox.Location = new System.Drawing.Point(6, 174);
            this.SubmissionRulesGroupBox.Name = "SubmissionRulesGroupBox";
            this.SubmissionRulesGroupBox.Size = new System.Drawing.Size(233, 159);
            this.SubmissionRulesGroupBox.TabIndex = 1;
            this.SubmissionRulesGroupBox.TabStop = false;
            this.SubmissionRulesGroupBox.Text = "Submission Rules";
            // 
            // ExcludeJuvenilesCheckBox
            // 
            this.ExcludeJuvenilesCheckBox.AutoSize = true;
            this.ExcludeJuvenilesCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExcludeJuvenilesCheckBox.Location = new System.Drawing.Point(11, 128);
            this.ExcludeJuvenilesCheckBox.Name = "ExcludeJuvenilesCheckBox";
            this.ExcludeJuvenilesCheckBox.Size = new System.Drawing.Size(124, 19);
            this.ExcludeJuvenilesCheckBox.TabIndex = 5;
            this.ExcludeJuvenilesCheckBox.Tag = "Check this box to prevent cases involving juveniles from being submitted.";
            this.ExcludeJuvenilesCheckBox.Text = "Exclude Juveniles";
            this.ExcludeJuvenilesCheckBox.UseVisualStyleBackColor = true;
            this.ExcludeJuvenilesCheckBox.Click += new System.EventHandler(this.ExcludeJuvenilesCheckBox_Click);
            this.ExcludeJuvenilesCheckBox.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // ExcludeSexCrimesCheckBox
            // 
            this.ExcludeSexCrimesCheckBox.AutoSize = true;
            this.ExcludeSexCrimesCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExcludeSexCrimesCheckBox.Location = new System.Drawing.Point(11, 101);
            this.ExcludeSexCrimesCheckBox.Name = "ExcludeSexCrimesCheckBox";
            this.ExcludeSexCrimesCheckBox.Size = new System.Drawing.Size(136, 19);
            this.ExcludeSexCrimesCheckBox.TabIndex = 4;
            this.ExcludeSexCrimesCheckBox.Tag = "Check this box to prevent cases involving sex crimes from being submitted.";
            this.ExcludeSexCrimesCheckBox.Text = "Exclude Sex Crimes";
            this.ExcludeSexCrimesCheckBox.UseVisualStyleBackColor = true;
            this.ExcludeSexCrimesCheckBox.Click += new System.EventHandler(this.ExcludeSexCrimesCheckBox_Click);
            this.ExcludeSexCrimesCheckBox.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // ApprovalCheckBox
            // 
            this.ApprovalCheckBox.AutoSize = true;
            this.ApprovalCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ApprovalCheckBox.Location = new System.Drawing.Point(11, 74);
            this.ApprovalCheckBox.Name = "ApprovalCheckBox";
            this.ApprovalCheckBox.Size = new System.Drawing.Size(139, 19);
            this.ApprovalCheckBox.TabIndex = 3;
            this.ApprovalCheckBox.Tag = "Check this box to submit cases after they are approved by a supervisor";
            this.ApprovalCheckBox.Text = "Supervisory Approval";
            this.ApprovalCheckBox.UseVisualStyleBackColor = true;
            this.ApprovalCheckBox.Click += new System.EventHandler(this.ApprovalCheckBox_Click);
            this.ApprovalCheckBox.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // DurationTextBox
            // 
            this.DurationTextBox.Location = new System.Drawing.Point(142, 47);
            this.DurationTextBox.MaxLength = 2;
            this.DurationTextBox.Name = "DurationTextBox";
            this.DurationTextBox.Size = new System.Drawing.Size(70, 21);
            this.DurationTextBox.TabIndex = 2;
            this.DurationTextBox.Tag = "Enter the number of days from initial creation after which a case is ready to be " +
                "submitted (0 to 30 days)";
            this.DurationTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.DurationTextBox_Validating);
            this.DurationTextBox.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // DurationLabel
            // 
            this.DurationLabel.AutoSize = true;
            this.DurationLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DurationLabel.Location = new System.Drawing.Point(8, 50);
            this.DurationLabel.Name = "DurationLabel";
            this.DurationLabel.Size = new System.Drawing.Size(99, 15);
            this.DurationLabel.TabIndex = 1;
            this.DurationLabel.Text = "Number of Days:";
            // 
            // TimePeriodCheckBox
            // 
            this.TimePeriodCheckBox.AutoSize = true;
            this.TimePeriodCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TimePeriodCheckBox.Location = new System.Drawing.Point(11, 20);
            this.TimePeriodCheckBox.Name = "TimePeriodCheckBox";
            this.TimePeriodCheckBox.Size = new System.Drawing.Size(93, 19);
            this.TimePeriodCheckBox.TabIndex = 0;
            this.TimePeriodCheckBox.Tag = "Check this box to submit cases a set number of days after initial creation";
            this.TimePeriodCheckBox.Text = "Time Period";
            this.TimePeriodCheckBox.UseVisualStyleBackColor = true;
            this.TimePeriodCheckBox.Click += new System.EventHandler(this.TimePeriodCheckBox_Click);
            this.TimePeriodCheckBox.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // SchedulingGroupBox
            // 
            this.SchedulingGroupBox.Controls.Add(this.PollingIntervalTextBox);
            this.SchedulingGroupBox.Controls.Add(this.EndTimeTextBox);
            this.SchedulingGroupBox.Controls.Add(this.StartTimeTextBox);
            this.SchedulingGroupBox.Controls.Add(this.PollingIntervalLabel);
            this.SchedulingGroupBox.Controls.Add(this.EndTimeLabel);
            this.SchedulingGroupBox.Controls.Add(this.StartTimeLabel);
            this.SchedulingGroupBox.Location = new System.Drawing.Point(6, 6);
            this.SchedulingGroupBox.Name = "SchedulingGroupBox";
            this.SchedulingGroupBox.Size = new System.Drawing.Size(233, 162);
            this.SchedulingGroupBox.TabIndex = 0;
            this.SchedulingGroupBox.TabStop = false;
            this.SchedulingGroupBox.Text = "Scheduling";
            // 
            // PollingIntervalTextBox
            // 
            this.PollingIntervalTextBox.Location = new System.Drawing.Point(142, 74);
            this.PollingIntervalTextBox.MaxLength = 2;
            this.PollingIntervalTextBox.Name = "PollingIntervalTextBox";
            this.PollingIntervalTextBox.Size = new System.Drawing.Size(70, 21);
            this.PollingIntervalTextBox.TabIndex = 5;
            this.PollingIntervalTextBox.Tag = "Enter the amount of time (in minutes) between polling the database for pending ca" +
                "ses";
            this.PollingIntervalTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.PollingIntervalTextBox_Validating);
            this.PollingIntervalTextBox.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // EndTimeTextBox
            // 
            this.EndTimeTextBox.Location = new System.Drawing.Point(142, 47);
            this.EndTimeTextBox.MaxLength = 8;
            this.EndTimeTextBox.Name = "EndTimeTextBox";
            this.EndTimeTextBox.Size = new System.Drawing.Size(70, 21);
            this.EndTimeTextBox.TabIndex = 3;
            this.EndTimeTextBox.Tag = "Enter the time that processing should end";
            this.EndTimeTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.EndTimeTextBox_Validating);
            this.EndTimeTextBox.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // StartTimeTextBox
            // 
            this.StartTimeTextBox.Location = new System.Drawing.Point(142, 20);
            this.StartTimeTextBox.MaxLength = 8;
            this.StartTimeTextBox.Name = "StartTimeTextBox";
            this.StartTimeTextBox.Size = new System.Drawing.Size(70, 21);
            this.StartTimeTextBox.TabIndex = 1;
            this.StartTimeTextBox.Tag = "Enter the time that processing should start";
            this.StartTimeTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.StartTimeTextBox_Validating);
            this.StartTimeTextBox.MouseHover += new System.EventHandler(this.SetTooltip);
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
            this.MiscellaneousGroupBox.Controls.Add(this.LogCheckBox);
            this.MiscellaneousGroupBox.Controls.Add(this.ActivityCheckBox);
            this.MiscellaneousGroupBox.Controls.Add(this.DeleteCheckBox);
            this.MiscellaneousGroupBox.Location = new System.Drawing.Point(245, 174);
            this.MiscellaneousGroupBox.Name = "MiscellaneousGroupBox";
            this.MiscellaneousGroupBox.Size = new System.Drawing.Size(339, 159);
            this.MiscellaneousGroupBox.TabIndex = 2;
            this.MiscellaneousGroupBox.TabStop = false;
            this.MiscellaneousGroupBox.Text = "Miscellaneous";
            // 
            // LogCheckBox
            // 
            this.LogCheckBox.AutoSize = true;
            this.LogCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LogCheckBox.Location = new System.Drawing.Point(9, 47);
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
            // DeleteCheckBox
            // 
            this.DeleteCheckBox.AutoSize = true;
            this.DeleteCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeleteCheckBox.Location = new System.Drawing.Point(9, 74);
            this.DeleteCheckBox.Name = "DeleteCheckBox";
            this.DeleteCheckBox.Size = new System.Drawing.Size(134, 19);
            this.DeleteCheckBox.TabIndex = 2;
            this.DeleteCheckBox.Tag = "Check this box to delete each submission\'s source files after submission";
            this.DeleteCheckBox.Text = "Delete Source Files";
            this.DeleteCheckBox.UseVisualStyleBackColor = true;
            this.DeleteCheckBox.Click += new System.EventHandler(this.DeleteCheckBox_Click);
            this.DeleteCheckBox.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // tabHistorical
            // 
            this.tabHistorical.BackColor = System.Drawing.Color.White;
            this.tabHistorical.Controls.Add(this.MiscGroupBox);
            this.tabHistorical.Controls.Add(this.ArrestGroupBox);
            this.tabHistorical.Controls.Add(this.IncidentGroupBox);
            this.tabHistorical.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabHistorical.Location = new System.Drawing.Point(4, 24);
            this.tabHistorical.Name = "tabHistorical";
            this.tabHistorical.Size = new System.Drawing.Size(590, 421);
            this.tabHistorical.TabIndex = 2;
            this.tabHistorical.Text = "Historical Configuration";
            this.tabHistorical.UseVisualStyleBackColor = true;
            // 
            // MiscGroupBox
            // 
            this.MiscGroupBox.Controls.Add(this.EndDateTextBox);
            this.MiscGroupBox.Controls.Add(this.EndDateLabel);
            this.MiscGroupBox.Location = new System.Drawing.Point(6, 179);
            this.MiscGroupBox.Name = "MiscGroupBox";
            this.MiscGroupBox.Size = new System.Drawing.Size(285, 82);
            this.MiscGroupBox.TabIndex = 0;
            this.MiscGroupBox.TabStop = false;
            this.MiscGroupBox.Text = "Miscellaneous";
            // 
            // EndDateTextBox
            // 
            this.EndDateTextBox.Location = new System.Drawing.Point(95, 20);
            this.EndDateTextBox.MaxLength = 10;
            this.EndDateTextBox.Name = "EndDateTextBox";
            this.EndDateTextBox.Size = new System.Drawing.Size(88, 21);
            this.EndDateTextBox.TabIndex = 1;
            this.EndDateTextBox.Tag = "Enter the date historical submission will end.";
            this.EndDateTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.EndDateTextBox_Validating);
            this.EndDateTextBox.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // EndDateLabel
            // 
            this.EndDateLabel.AutoSize = true;
            this.EndDateLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EndDateLabel.Location = new System.Drawing.Point(9, 23);
            this.EndDateLabel.Name = "EndDateLabel";
            this.EndDateLabel.Size = new System.Drawing.Size(61, 15);
            this.EndDateLabel.TabIndex = 0;
            this.EndDateLabel.Text = "End Date:";
            // 
            // ArrestGroupBox
            // 
            this.ArrestGroupBox.Controls.Add(this.ArrestTimeSpanComboBox);
            this.ArrestGroupBox.Controls.Add(this.ArrestCheckBox);
            this.ArrestGroupBox.Controls.Add(this.ArrestFromDateTextBox);
            this.ArrestGroupBox.Controls.Add(this.ArrestTimeSpanLabel);
            this.ArrestGroupBox.Controls.Add(this.ArrestFromDateLabel);
            this.ArrestGroupBox.Location = new System.Drawing.Point(6, 93);
            this.ArrestGroupBox.Name = "ArrestGroupBox";
            this.ArrestGroupBox.Size = new System.Drawing.Size(285, 80);
            this.ArrestGroupBox.TabIndex = 2;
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
            this.ArrestTimeSpanComboBox.Size = new System.Drawing.Size(121, 23);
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
            this.ArrestFromDateTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.ArrestFromDateTextBox_Validating);
            this.ArrestFromDateTextBox.MouseHover += new System.EventHandler(this.SetTooltip);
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
            this.IncidentGroupBox.Location = new System.Drawing.Point(6, 6);
            this.IncidentGroupBox.Name = "IncidentGroupBox";
            this.IncidentGroupBox.Size = new System.Drawing.Size(285, 81);
            this.IncidentGroupBox.TabIndex = 1;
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
            this.IncidentTimeSpanComboBox.Size = new System.Drawing.Size(121, 23);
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
            this.IncidentFromDateTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.IncidentFromDateTextBox_Validating);
            this.IncidentFromDateTextBox.MouseHover += new System.EventHandler(this.SetTooltip);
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
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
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
            this.webServiceGroupBox.ResumeLayout(false);
            this.webServiceGroupBox.PerformLayout();
            this.SubmissionRulesGroupBox.ResumeLayout(false);
            this.SubmissionRulesGroupBox.PerformLayout();
            this.SchedulingGroupBox.ResumeLayout(false);
            this.SchedulingGroupBox.PerformLayout();
            this.MiscellaneousGroupBox.ResumeLayout(false);
            this.MiscellaneousGroupBox.PerformLayout();
            this.tabHistorical.ResumeLayout(false);
            this.MiscGroupBox.ResumeLayout(false);
            this.MiscGroupBox.PerformLayout();
            this.ArrestGroupBox.ResumeLayout(false);
            this.ArrestGroupBox.PerformLayout();
            this.IncidentGroupBox.ResumeLayout(false);
            this.IncidentGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.TabControl TabConfiguration;
        internal System.Windows.Forms.TabPage TabConfig;
        internal System.Windows.Forms.GroupBox SubmissionRulesGroupBox;
        internal System.Windows.Forms.CheckBox ApprovalCheckBox;
        internal System.Windows.Forms.TextBox DurationTextBox;
        internal System.Windows.Forms.Label DurationLabel;
        internal System.Windows.Forms.CheckBox TimePeriodCheckBox;
        internal System.Windows.Forms.GroupBox SchedulingGroupBox;
        internal System.Windows.Forms.TextBox PollingIntervalTextBox;
        internal System.Windows.Forms.TextBox EndTimeTextBox;
        internal System.Windows.Forms.TextBox StartTimeTextBox;
        internal System.Windows.Forms.Label PollingIntervalLabel;
        internal System.Windows.Forms.Label EndTimeLabel;
        internal System.Windows.Forms.Label StartTimeLabel;
        internal System.Windows.Forms.CheckBox DeleteCheckBox;
        internal System.Windows.Forms.GroupBox MiscellaneousGroupBox;
        internal System.Windows.Forms.CheckBox LogCheckBox;
        internal System.Windows.Forms.CheckBox ActivityCheckBox;
        private ToolTip toolTip;
        private ErrorProvider errorProvider;
        internal System.Windows.Forms.TabPage tabHistorical;
        internal System.Windows.Forms.GroupBox IncidentGroupBox;
        internal System.Windows.Forms.TextBox IncidentFromDateTextBox;
        internal System.Windows.Forms.Label IncidentTimeSpanLabel;
        internal System.Windows.Forms.Label IncidentFromDateLabel;
        private System.Windows.Forms.CheckBox IncidentCheckBox;
        internal System.Windows.Forms.GroupBox ArrestGroupBox;
        private System.Windows.Forms.CheckBox ArrestCheckBox;
        internal System.Windows.Forms.TextBox ArrestFromDateTextBox;
        internal System.Windows.Forms.Label ArrestTimeSpanLabel;
        internal System.Windows.Forms.Label ArrestFromDateLabel;
        internal System.Windows.Forms.GroupBox MiscGroupBox;
        internal System.Windows.Forms.TextBox EndDateTextBox;
        internal System.Windows.Forms.Label EndDateLabel;
        private ComboBox IncidentTimeSpanComboBox;
        private ComboBox ArrestTimeSpanComboBox;
        internal CheckBox ExcludeJuvenilesCheckBox;
        internal CheckBox ExcludeSexCrimesCheckBox;
        internal GroupBox webServiceGroupBox;
        internal TextBox webServiceAddressTextBox;
        internal Label webServiceAddressLabel;
    }
}
