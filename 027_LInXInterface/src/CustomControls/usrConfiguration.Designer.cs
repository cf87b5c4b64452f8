namespace LInX_Interface.CustomControls
{
    partial class usrConfiguration
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TabConfiguration = new System.Windows.Forms.TabControl();
            this.TabConfig = new System.Windows.Forms.TabPage();
            this.DeliveryMethodGroupBox = new System.Windows.Forms.GroupBox();
            this.RefreshSynchronizationRadioButton = new System.Windows.Forms.RadioButton();
            this.HistoricalDataDumpRadioButton = new System.Windows.Forms.RadioButton();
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
            this.ZipcheckBox = new System.Windows.Forms.CheckBox();
            this.LogCheckBox = new System.Windows.Forms.CheckBox();
            this.ActivityCheckBox = new System.Windows.Forms.CheckBox();
            this.DeleteCheckBox = new System.Windows.Forms.CheckBox();
            this.tabHistorical = new System.Windows.Forms.TabPage();
            this.AccidentGroupBox = new System.Windows.Forms.GroupBox();
            this.AccidentTimeSpanComboBox = new System.Windows.Forms.ComboBox();
            this.AccidentCheckBox = new System.Windows.Forms.CheckBox();
            this.AccidentFromDateTextBox = new System.Windows.Forms.TextBox();
            this.AccidentTimeSpanLabel = new System.Windows.Forms.Label();
            this.AccidentFromDateLabel = new System.Windows.Forms.Label();
            this.FieldInterviewGroupBox = new System.Windows.Forms.GroupBox();
            this.FieldInterviewTimeSpanComboBox = new System.Windows.Forms.ComboBox();
            this.FieldInterviewCheckBox = new System.Windows.Forms.CheckBox();
            this.FieldInterviewFromDateTextBox = new System.Windows.Forms.TextBox();
            this.FieldInterviewTimeSpanLabel = new System.Windows.Forms.Label();
            this.FieldInterviewFromDateLabel = new System.Windows.Forms.Label();
            this.MiscGroupBox = new System.Windows.Forms.GroupBox();
            this.EndDateTextBox = new System.Windows.Forms.TextBox();
            this.EndDateLabel = new System.Windows.Forms.Label();
            this.CitationGroupBox = new System.Windows.Forms.GroupBox();
            this.CitationTimeSpanComboBox = new System.Windows.Forms.ComboBox();
            this.CitationCheckBox = new System.Windows.Forms.CheckBox();
            this.CitationFromDateTextBox = new System.Windows.Forms.TextBox();
            this.CitatonTimeSpanLabel = new System.Windows.Forms.Label();
            this.CitationFromDateLabel = new System.Windows.Forms.Label();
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
            this.tabSecureFtp = new System.Windows.Forms.TabPage();
            this.SecureFTPGroupBox = new System.Windows.Forms.GroupBox();
            this.publicKeyTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.Rfc4716RadioButton = new System.Windows.Forms.RadioButton();
            this.OpenSshRadioButton = new System.Windows.Forms.RadioButton();
            this.PrivateKeyBrowseButton = new System.Windows.Forms.Button();
            this.PublicKeyBrowseButton = new System.Windows.Forms.Button();
            this.PassPhraseConfirmTextbox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.PublicKeyTextbox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.PassPhraseTextbox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.PrivateKeyTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.CreateKeyPairButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cboAuthentication = new System.Windows.Forms.ComboBox();
            this.TestConnectionButton = new System.Windows.Forms.Button();
            this.PasswordTextBox = new System.Windows.Forms.TextBox();
            this.PasswordLabel = new System.Windows.Forms.Label();
            this.UsernameTextBox = new System.Windows.Forms.TextBox();
            this.UsernameLabel = new System.Windows.Forms.Label();
            this.PortNumberTextBox = new System.Windows.Forms.TextBox();
            this.PortNumberLabel = new System.Windows.Forms.Label();
            this.HostNameTextBox = new System.Windows.Forms.TextBox();
            this.HostNameLabel = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.keyFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.TabConfiguration.SuspendLayout();
            this.TabConfig.SuspendLayout();
            this.DeliveryMethodGroupBox.SuspendLayout();
            this.SubmissionRulesGroupBox.SuspendLayout();
            this.SchedulingGroupBox.SuspendLayout();
            this.MiscellaneousGroupBox.SuspendLayout();
            this.tabHistorical.SuspendLayout();
            this.AccidentGroupBox.SuspendLayout();
            this.FieldInterviewGroupBox.SuspendLayout();
            this.MiscGroupBox.SuspendLayout();
            this.CitationGroupBox.SuspendLayout();
            this.WarrantGroupBox.SuspendLayout();
            this.ArrestGroupBox.SuspendLayout();
            this.IncidentGroupBox.SuspendLayout();
            this.tabSecureFtp.SuspendLayout();
            this.SecureFTPGroupBox.SuspendLayout();
            this.publicKeyTypeGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // TabConfiguration
            // 
            this.TabConfiguration.Controls.Add(this.TabConfig);
            this.TabConfiguration.Controls.Add(this.tabHistorical);
            this.TabConfiguration.Controls.Add(this.tabSecureFtp);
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
            this.TabConfig.Controls.Add(this.DeliveryMethodGroupBox);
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
            // DeliveryMethodGroupBox
            // 
            this.DeliveryMethodGroupBox.Controls.Add(this.RefreshSynchronizationRadioButton);
            this.DeliveryMethodGroupBox.Controls.Add(this.HistoricalDataDumpRadioButton);
            this.DeliveryMethodGroupBox.Location = new System.Drawing.Point(6, 330);
            this.DeliveryMethodGroupBox.Name = "DeliveryMethodGroupBox";
            this.DeliveryMethodGroupBox.Size = new System.Drawing.Size(578, 85);
            this.DeliveryMethodGroupBox.TabIndex = 4;
            this.DeliveryMethodGroupBox.TabStop = false;
            this.DeliveryMethodGroupBox.Text = "Delivery Method";
            // 
            // RefreshSynchronizationRadioButton
            // 
            this.RefreshSynchronizationRadioButton.AutoSize = true;
            this.RefreshSynchronizationRadioButton.Location = new System.Drawing.Point(185, 20);
            this.RefreshSynchronizationRadioButton.Name = "RefreshSynchronizationRadioButton";
            this.RefreshSynchronizationRadioButton.Size = new System.Drawing.Size(158, 19);
            this.RefreshSynchronizationRadioButton.TabIndex = 1;
            this.RefreshSynchronizationRadioButton.TabStop = true;
            this.RefreshSynchronizationRadioButton.Tag = "Click to set the file delivery method to Refresh/Synchronization mode";
            this.RefreshSynchronizationRadioButton.Text = "Refresh/Synchronization";
            this.RefreshSynchronizationRadioButton.UseVisualStyleBackColor = true;
            this.RefreshSynchronizationRadioButton.CheckedChanged += new System.EventHandler(this.RefreshSynchronizationRadioButton_CheckedChanged);
            this.RefreshSynchronizationRadioButton.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // HistoricalDataDumpRadioButton
            // 
            this.HistoricalDataDumpRadioButton.AutoSize = true;
            this.HistoricalDataDumpRadioButton.Location = new System.Drawing.Point(11, 20);
            this.HistoricalDataDumpRadioButton.Name = "HistoricalDataDumpRadioButton";
            this.HistoricalDataDumpRadioButton.Size = new System.Drawing.Size(143, 19);
            this.HistoricalDataDumpRadioButton.TabIndex = 0;
            this.HistoricalDataDumpRadioButton.TabStop = true;
            this.HistoricalDataDumpRadioButton.Tag = "Click to set the file delivery method to Historical Data Dump mode";
            this.HistoricalDataDumpRadioButton.Text = "Historical Data Dump";
            this.HistoricalDataDumpRadioButton.UseVisualStyleBackColor = true;
            this.HistoricalDataDumpRadioButton.CheckedChanged += new System.EventHandler(this.HistoricalDataDumpRadioButton_CheckedChanged);
            this.HistoricalDataDumpRadioButton.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // SubmissionRulesGroupBox
            // 
            this.SubmissionRulesGroupBox.Controls.Add(this.ExcludeJuvenilesCheckBox);
            this.SubmissionRulesGroupBox.Controls.Add(this.ExcludeSexCrimesCheckBox);
            this.SubmissionRulesGroupBox.Controls.Add(this.ApprovalCheckBox);
            this.SubmissionRulesGroupBox.Controls.Add(this.DurationTextBox);
            this.SubmissionRulesGroupBox.Controls.Add(this.DurationLabel);
            this.SubmissionRulesGroupBox.Controls.Add(this.TimePeriodCheckBox);
            this.SubmissionRulesGroupBox.Location = new System.Drawing.Point(6, 137);
            this.SubmissionRulesGroupBox.Name = "SubmissionRulesGroupBox";
            this.SubmissionRulesGroupBox.Size = new System.Drawing.Size(233, 187);
            this.SubmissionRulesGroupBox.TabIndex = 2;
            this.SubmissionRulesGroupBox.TabStop = false;
            this.SubmissionRulesGroupBox.Text = "Submission Rules";
            // 
            // ExcludeJuvenilesCheckBox
            // 
            this.ExcludeJuvenilesCheckBox.AutoSize = true;
            this.ExcludeJuvenilesCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExcludeJuvenilesCheckBox.Location = new System.Drawing.Point(11, 120);
            this.ExcludeJuvenilesCheckBox.Name = "ExcludeJuvenilesCheckBox";
            this.ExcludeJuvenilesCheckBox.Size = new System.Drawing.Size(124, 19);
            this.ExcludeJuvenilesCheckBox.TabIndex = 4;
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
            this.ExcludeSexCrimesCheckBox.Location = new System.Drawing.Point(11, 97);
            this.ExcludeSexCrimesCheckBox.Name = "ExcludeSexCrimesCheckBox";
            this.ExcludeSexCrimesCheckBox.Size = new System.Drawing.Size(136, 19);
            this.ExcludeSexCrimesCheckBox.TabIndex = 3;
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
            this.ApprovalCheckBox.TabIndex = 2;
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
            this.DurationTextBox.TabIndex = 1;
            this.DurationTextBox.Tag = "Enter the number of days from initial creation after which a case is ready to be submitted (0 to 30 days)";
            this.DurationTextBox.MouseHover += new System.EventHandler(this.SetTooltip);
            this.DurationTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.DurationTextBox_Validating);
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
            this.SchedulingGroupBox.Size = new System.Drawing.Size(578, 125);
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
            this.PollingIntervalTextBox.TabIndex = 2;
            this.PollingIntervalTextBox.Tag = "Enter the amount of time (in minutes) between polling the database for pending cases";
            this.PollingIntervalTextBox.MouseHover += new System.EventHandler(this.SetTooltip);
            this.PollingIntervalTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.PollingIntervalTextBox_Validating);
            // 
            // EndTimeTextBox
            // 
            this.EndTimeTextBox.Location = new System.Drawing.Point(142, 47);
            this.EndTimeTextBox.MaxLength = 8;
            this.EndTimeTextBox.Name = "EndTimeTextBox";
            this.EndTimeTextBox.Size = new System.Drawing.Size(70, 21);
            this.EndTimeTextBox.TabIndex = 1;
            this.EndTimeTextBox.Tag = "Enter the time that processing should end";
            this.EndTimeTextBox.MouseHover += new System.EventHandler(this.SetTooltip);
            this.EndTimeTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.EndTimeTextBox_Validating);
            // 
            // StartTimeTextBox
            // 
            this.StartTimeTextBox.Location = new System.Drawing.Point(142, 20);
            this.StartTimeTextBox.MaxLength = 8;
            this.StartTimeTextBox.Name = "StartTimeTextBox";
            this.StartTimeTextBox.Size = new System.Drawing.Size(70, 21);
            this.StartTimeTextBox.TabIndex = 0;
            this.StartTimeTextBox.Tag = "Enter the time that processing should start";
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
            this.MiscellaneousGroupBox.Controls.Add(this.ZipcheckBox);
            this.MiscellaneousGroupBox.Controls.Add(this.LogCheckBox);
            this.MiscellaneousGroupBox.Controls.Add(this.ActivityCheckBox);
            this.MiscellaneousGroupBox.Controls.Add(this.DeleteCheckBox);
            this.MiscellaneousGroupBox.Location = new System.Drawing.Point(245, 137);
            this.MiscellaneousGroupBox.Name = "MiscellaneousGroupBox";
            this.MiscellaneousGroupBox.Size = new System.Drawing.Size(339, 187);
            this.MiscellaneousGroupBox.TabIndex = 3;
            this.MiscellaneousGroupBox.TabStop = false;
            this.MiscellaneousGroupBox.Text = "Miscellaneous";
            // 
            // ZipcheckBox
            // 
            this.ZipcheckBox.AutoSize = true;
            this.ZipcheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ZipcheckBox.Location = new System.Drawing.Point(9, 98);
            this.ZipcheckBox.Name = "ZipcheckBox";
            this.ZipcheckBox.Size = new System.Drawing.Size(128, 19);
            this.ZipcheckBox.TabIndex = 3;
            this.ZipcheckBox.Tag = "Check this box to zip the xml files when in refresh mode.";
            this.ZipcheckBox.Text = "Zip Individual Files";
            this.ZipcheckBox.UseVisualStyleBackColor = true;
            this.ZipcheckBox.Click += new System.EventHandler(this.ZipcheckBox_Click);
            this.ZipcheckBox.MouseHover += new System.EventHandler(this.SetTooltip);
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
            // DeleteCheckBox
            // 
            this.DeleteCheckBox.AutoSize = true;
            this.DeleteCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeleteCheckBox.Location = new System.Drawing.Point(9, 72);
            this.DeleteCheckBox.Name = "DeleteCheckBox";
            this.DeleteCheckBox.Size = new System.Drawing.Size(134, 19);
            this.DeleteCheckBox.TabIndex = 2;
            this.DeleteCheckBox.Tag = "Check this box to delete each submission's source files after submission";
            this.DeleteCheckBox.Text = "Delete Source Files";
            this.DeleteCheckBox.UseVisualStyleBackColor = true;
            this.DeleteCheckBox.Click += new System.EventHandler(this.DeleteCheckBox_Click);
            this.DeleteCheckBox.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // tabHistorical
            // 
            this.tabHistorical.BackColor = System.Drawing.Color.White;
            this.tabHistorical.Controls.Add(this.AccidentGroupBox);
            this.tabHistorical.Controls.Add(this.FieldInterviewGroupBox);
            this.tabHistorical.Controls.Add(this.MiscGroupBox);
            this.tabHistorical.Controls.Add(this.CitationGroupBox);
            this.tabHistorical.Controls.Add(this.WarrantGroupBox);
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
            // AccidentGroupBox
            // 
            this.AccidentGroupBox.Controls.Add(this.AccidentTimeSpanComboBox);
            this.AccidentGroupBox.Controls.Add(this.AccidentCheckBox);
            this.AccidentGroupBox.Controls.Add(this.AccidentFromDateTextBox);
            this.AccidentGroupBox.Controls.Add(this.AccidentTimeSpanLabel);
            this.AccidentGroupBox.Controls.Add(this.AccidentFromDateLabel);
            this.AccidentGroupBox.Location = new System.Drawing.Point(297, 181);
            this.AccidentGroupBox.Name = "AccidentGroupBox";
            this.AccidentGroupBox.Size = new System.Drawing.Size(285, 82);
            this.AccidentGroupBox.TabIndex = 7;
            this.AccidentGroupBox.TabStop = false;
            this.AccidentGroupBox.Text = "Accident";
            // 
            // AccidentTimeSpanComboBox
            // 
            this.AccidentTimeSpanComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AccidentTimeSpanComboBox.FormattingEnabled = true;
            this.AccidentTimeSpanComboBox.Items.AddRange(new object[] {
            "DAY",
            "WEEK",
            "MONTH",
            "YEAR"});
            this.AccidentTimeSpanComboBox.Location = new System.Drawing.Point(158, 47);
            this.AccidentTimeSpanComboBox.Name = "AccidentTimeSpanComboBox";
            this.AccidentTimeSpanComboBox.Size = new System.Drawing.Size(121, 23);
            this.AccidentTimeSpanComboBox.TabIndex = 4;
            this.AccidentTimeSpanComboBox.Tag = "Select the timespan for sending historical accidents.";
            this.AccidentTimeSpanComboBox.SelectedIndexChanged += new System.EventHandler(this.AccidentTimeSpanComboBox_SelectedIndexChanged);
            this.AccidentTimeSpanComboBox.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // AccidentCheckBox
            // 
            this.AccidentCheckBox.AutoSize = true;
            this.AccidentCheckBox.Checked = true;
            this.AccidentCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.AccidentCheckBox.Location = new System.Drawing.Point(12, 23);
            this.AccidentCheckBox.Name = "AccidentCheckBox";
            this.AccidentCheckBox.Size = new System.Drawing.Size(57, 19);
            this.AccidentCheckBox.TabIndex = 0;
            this.AccidentCheckBox.Tag = "Check this box to enable historical submission of accidents.";
            this.AccidentCheckBox.Text = "Active";
            this.AccidentCheckBox.UseVisualStyleBackColor = true;
            this.AccidentCheckBox.Click += new System.EventHandler(this.AccidentCheckBox_Click);
            this.AccidentCheckBox.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // AccidentFromDateTextBox
            // 
            this.AccidentFromDateTextBox.Location = new System.Drawing.Point(159, 21);
            this.AccidentFromDateTextBox.MaxLength = 10;
            this.AccidentFromDateTextBox.Name = "AccidentFromDateTextBox";
            this.AccidentFromDateTextBox.Size = new System.Drawing.Size(88, 21);
            this.AccidentFromDateTextBox.TabIndex = 2;
            this.AccidentFromDateTextBox.Tag = "Enter the date to start sending historical cases.";
            this.AccidentFromDateTextBox.MouseHover += new System.EventHandler(this.SetTooltip);
            this.AccidentFromDateTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.AccidentFromDateTextBox_Validating);
            // 
            // AccidentTimeSpanLabel
            // 
            this.AccidentTimeSpanLabel.AutoSize = true;
            this.AccidentTimeSpanLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AccidentTimeSpanLabel.Location = new System.Drawing.Point(85, 50);
            this.AccidentTimeSpanLabel.Name = "AccidentTimeSpanLabel";
            this.AccidentTimeSpanLabel.Size = new System.Drawing.Size(70, 15);
            this.AccidentTimeSpanLabel.TabIndex = 3;
            this.AccidentTimeSpanLabel.Text = "Time Span:";
            // 
            // AccidentFromDateLabel
            // 
            this.AccidentFromDateLabel.AutoSize = true;
            this.AccidentFromDateLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AccidentFromDateLabel.Location = new System.Drawing.Point(85, 24);
            this.AccidentFromDateLabel.Name = "AccidentFromDateLabel";
            this.AccidentFromDateLabel.Size = new System.Drawing.Size(68, 15);
            this.AccidentFromDateLabel.TabIndex = 1;
            this.AccidentFromDateLabel.Text = "From Date:";
            // 
            // FieldInterviewGroupBox
            // 
            this.FieldInterviewGroupBox.Controls.Add(this.FieldInterviewTimeSpanComboBox);
            this.FieldInterviewGroupBox.Controls.Add(this.FieldInterviewCheckBox);
            this.FieldInterviewGroupBox.Controls.Add(this.FieldInterviewFromDateTextBox);
            this.FieldInterviewGroupBox.Controls.Add(this.FieldInterviewTimeSpanLabel);
            this.FieldInterviewGroupBox.Controls.Add(this.FieldInterviewFromDateLabel);
            this.FieldInterviewGroupBox.Location = new System.Drawing.Point(6, 181);
            this.FieldInterviewGroupBox.Name = "FieldInterviewGroupBox";
            this.FieldInterviewGroupBox.Size = new System.Drawing.Size(285, 82);
            this.FieldInterviewGroupBox.TabIndex = 5;
            this.FieldInterviewGroupBox.TabStop = false;
            this.FieldInterviewGroupBox.Text = "Field Interview";
            // 
            // FieldInterviewTimeSpanComboBox
            // 
            this.FieldInterviewTimeSpanComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FieldInterviewTimeSpanComboBox.FormattingEnabled = true;
            this.FieldInterviewTimeSpanComboBox.Items.AddRange(new object[] {
            "DAY",
            "WEEK",
            "MONTH",
            "YEAR"});
            this.FieldInterviewTimeSpanComboBox.Location = new System.Drawing.Point(158, 47);
            this.FieldInterviewTimeSpanComboBox.Name = "FieldInterviewTimeSpanComboBox";
            this.FieldInterviewTimeSpanComboBox.Size = new System.Drawing.Size(121, 23);
            this.FieldInterviewTimeSpanComboBox.TabIndex = 4;
            this.FieldInterviewTimeSpanComboBox.Tag = "Select the timespan for sending historical field interviews.";
            this.FieldInterviewTimeSpanComboBox.SelectedIndexChanged += new System.EventHandler(this.FieldInterviewTimeSpanComboBox_SelectedIndexChanged);
            this.FieldInterviewTimeSpanComboBox.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // FieldInterviewCheckBox
            // 
            this.FieldInterviewCheckBox.AutoSize = true;
            this.FieldInterviewCheckBox.Checked = true;
            this.FieldInterviewCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.FieldInterviewCheckBox.Location = new System.Drawing.Point(12, 23);
            this.FieldInterviewCheckBox.Name = "FieldInterviewCheckBox";
            this.FieldInterviewCheckBox.Size = new System.Drawing.Size(57, 19);
            this.FieldInterviewCheckBox.TabIndex = 0;
            this.FieldInterviewCheckBox.Tag = "Check this box to enable historical submission of field interviews.";
            this.FieldInterviewCheckBox.Text = "Active";
            this.FieldInterviewCheckBox.UseVisualStyleBackColor = true;
            this.FieldInterviewCheckBox.Click += new System.EventHandler(this.FieldInterviewCheckBox_Click);
            this.FieldInterviewCheckBox.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // FieldInterviewFromDateTextBox
            // 
            this.FieldInterviewFromDateTextBox.Location = new System.Drawing.Point(159, 21);
            this.FieldInterviewFromDateTextBox.MaxLength = 10;
            this.FieldInterviewFromDateTextBox.Name = "FieldInterviewFromDateTextBox";
            this.FieldInterviewFromDateTextBox.Size = new System.Drawing.Size(88, 21);
            this.FieldInterviewFromDateTextBox.TabIndex = 2;
            this.FieldInterviewFromDateTextBox.Tag = "Enter the date to start sending historical cases.";
            this.FieldInterviewFromDateTextBox.MouseHover += new System.EventHandler(this.SetTooltip);
            this.FieldInterviewFromDateTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.FieldInterviewFromDateTextBox_Validating);
            // 
            // FieldInterviewTimeSpanLabel
            // 
            this.FieldInterviewTimeSpanLabel.AutoSize = true;
            this.FieldInterviewTimeSpanLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FieldInterviewTimeSpanLabel.Location = new System.Drawing.Point(85, 50);
            this.FieldInterviewTimeSpanLabel.Name = "FieldInterviewTimeSpanLabel";
            this.FieldInterviewTimeSpanLabel.Size = new System.Drawing.Size(70, 15);
            this.FieldInterviewTimeSpanLabel.TabIndex = 3;
            this.FieldInterviewTimeSpanLabel.Text = "Time Span:";
            // 
            // FieldInterviewFromDateLabel
            // 
            this.FieldInterviewFromDateLabel.AutoSize = true;
            this.FieldInterviewFromDateLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FieldInterviewFromDateLabel.Location = new System.Drawing.Point(85, 24);
            this.FieldInterviewFromDateLabel.Name = "FieldInterviewFromDateLabel";
            this.FieldInterviewFromDateLabel.Size = new System.Drawing.Size(68, 15);
            this.FieldInterviewFromDateLabel.TabIndex = 1;
            this.FieldInterviewFromDateLabel.Text = "From Date:";
            // 
            // MiscGroupBox
            // 
            this.MiscGroupBox.Controls.Add(this.EndDateTextBox);
            this.MiscGroupBox.Controls.Add(this.EndDateLabel);
            this.MiscGroupBox.Location = new System.Drawing.Point(6, 269);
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
            this.EndDateTextBox.MouseHover += new System.EventHandler(this.SetTooltip);
            this.EndDateTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.EndDateTextBox_Validating);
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
            // CitationGroupBox
            // 
            this.CitationGroupBox.Controls.Add(this.CitationTimeSpanComboBox);
            this.CitationGroupBox.Controls.Add(this.CitationCheckBox);
            this.CitationGroupBox.Controls.Add(this.CitationFromDateTextBox);
            this.CitationGroupBox.Controls.Add(this.CitatonTimeSpanLabel);
            this.CitationGroupBox.Controls.Add(this.CitationFromDateLabel);
            this.CitationGroupBox.Location = new System.Drawing.Point(297, 93);
            this.CitationGroupBox.Name = "CitationGroupBox";
            this.CitationGroupBox.Size = new System.Drawing.Size(285, 82);
            this.CitationGroupBox.TabIndex = 4;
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
            this.CitationTimeSpanComboBox.Size = new System.Drawing.Size(121, 23);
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
            this.CitationFromDateTextBox.Location = new System.Drawing.Point(158, 21);
            this.CitationFromDateTextBox.MaxLength = 10;
            this.CitationFromDateTextBox.Name = "CitationFromDateTextBox";
            this.CitationFromDateTextBox.Size = new System.Drawing.Size(88, 21);
            this.CitationFromDateTextBox.TabIndex = 2;
            this.CitationFromDateTextBox.Tag = "Enter the date to start sending historical cases.";
            this.CitationFromDateTextBox.MouseHover += new System.EventHandler(this.SetTooltip);
            this.CitationFromDateTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.CitationFromDateTextBox_Validating);
            // 
            // CitatonTimeSpanLabel
            // 
            this.CitatonTimeSpanLabel.AutoSize = true;
            this.CitatonTimeSpanLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CitatonTimeSpanLabel.Location = new System.Drawing.Point(82, 50);
            this.CitatonTimeSpanLabel.Name = "CitatonTimeSpanLabel";
            this.CitatonTimeSpanLabel.Size = new System.Drawing.Size(70, 15);
            this.CitatonTimeSpanLabel.TabIndex = 3;
            this.CitatonTimeSpanLabel.Text = "Time Span:";
            // 
            // CitationFromDateLabel
            // 
            this.CitationFromDateLabel.AutoSize = true;
            this.CitationFromDateLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CitationFromDateLabel.Location = new System.Drawing.Point(82, 24);
            this.CitationFromDateLabel.Name = "CitationFromDateLabel";
            this.CitationFromDateLabel.Size = new System.Drawing.Size(68, 15);
            this.CitationFromDateLabel.TabIndex = 1;
            this.CitationFromDateLabel.Text = "From Date:";
            // 
            // WarrantGroupBox
            // 
            this.WarrantGroupBox.Controls.Add(this.WarrantTimeSpanComboBox);
            this.WarrantGroupBox.Controls.Add(this.WarrantCheckBox);
            this.WarrantGroupBox.Controls.Add(this.WarrantFromDateTextBox);
            this.WarrantGroupBox.Controls.Add(this.WarrantTimeSpanLabel);
            this.WarrantGroupBox.Controls.Add(this.WarrantFromDateLabel);
            this.WarrantGroupBox.Location = new System.Drawing.Point(6, 93);
            this.WarrantGroupBox.Name = "WarrantGroupBox";
            this.WarrantGroupBox.Size = new System.Drawing.Size(285, 82);
            this.WarrantGroupBox.TabIndex = 3;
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
            this.WarrantTimeSpanComboBox.Size = new System.Drawing.Size(121, 23);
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
            this.ArrestGroupBox.Location = new System.Drawing.Point(297, 7);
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
            // tabSecureFtp
            // 
            this.tabSecureFtp.Controls.Add(this.SecureFTPGroupBox);
            this.tabSecureFtp.Location = new System.Drawing.Point(4, 24);
            this.tabSecureFtp.Name = "tabSecureFtp";
            this.tabSecureFtp.Size = new System.Drawing.Size(590, 421);
            this.tabSecureFtp.TabIndex = 3;
            this.tabSecureFtp.Text = "Secure FTP";
            this.tabSecureFtp.UseVisualStyleBackColor = true;
            // 
            // SecureFTPGroupBox
            // 
            this.SecureFTPGroupBox.Controls.Add(this.publicKeyTypeGroupBox);
            this.SecureFTPGroupBox.Controls.Add(this.PrivateKeyBrowseButton);
            this.SecureFTPGroupBox.Controls.Add(this.PublicKeyBrowseButton);
            this.SecureFTPGroupBox.Controls.Add(this.PassPhraseConfirmTextbox);
            this.SecureFTPGroupBox.Controls.Add(this.label5);
            this.SecureFTPGroupBox.Controls.Add(this.PublicKeyTextbox);
            this.SecureFTPGroupBox.Controls.Add(this.label4);
            this.SecureFTPGroupBox.Controls.Add(this.PassPhraseTextbox);
            this.SecureFTPGroupBox.Controls.Add(this.label3);
            this.SecureFTPGroupBox.Controls.Add(this.PrivateKeyTextBox);
            this.SecureFTPGroupBox.Controls.Add(this.label2);
            this.SecureFTPGroupBox.Controls.Add(this.CreateKeyPairButton);
            this.SecureFTPGroupBox.Controls.Add(this.label1);
            this.SecureFTPGroupBox.Controls.Add(this.cboAuthentication);
            this.SecureFTPGroupBox.Controls.Add(this.TestConnectionButton);
            this.SecureFTPGroupBox.Controls.Add(this.PasswordTextBox);
            this.SecureFTPGroupBox.Controls.Add(this.PasswordLabel);
            this.SecureFTPGroupBox.Controls.Add(this.UsernameTextBox);
            this.SecureFTPGroupBox.Controls.Add(this.UsernameLabel);
            this.SecureFTPGroupBox.Controls.Add(this.PortNumberTextBox);
            this.SecureFTPGroupBox.Controls.Add(this.PortNumberLabel);
            this.SecureFTPGroupBox.Controls.Add(this.HostNameTextBox);
            this.SecureFTPGroupBox.Controls.Add(this.HostNameLabel);
            this.SecureFTPGroupBox.Location = new System.Drawing.Point(12, 13);
            this.SecureFTPGroupBox.Name = "SecureFTPGroupBox";
            this.SecureFTPGroupBox.Size = new System.Drawing.Size(550, 316);
            this.SecureFTPGroupBox.TabIndex = 2;
            this.SecureFTPGroupBox.TabStop = false;
            this.SecureFTPGroupBox.Text = "SecureFTP";
            // 
            // publicKeyTypeGroupBox
            // 
            this.publicKeyTypeGroupBox.Controls.Add(this.Rfc4716RadioButton);
            this.publicKeyTypeGroupBox.Controls.Add(this.OpenSshRadioButton);
            this.publicKeyTypeGroupBox.Location = new System.Drawing.Point(417, 111);
            this.publicKeyTypeGroupBox.Name = "publicKeyTypeGroupBox";
            this.publicKeyTypeGroupBox.Size = new System.Drawing.Size(116, 68);
            this.publicKeyTypeGroupBox.TabIndex = 21;
            this.publicKeyTypeGroupBox.TabStop = false;
            this.publicKeyTypeGroupBox.Text = "Public Key Type";
            // 
            // Rfc4716RadioButton
            // 
            this.Rfc4716RadioButton.AutoSize = true;
            this.Rfc4716RadioButton.Location = new System.Drawing.Point(11, 40);
            this.Rfc4716RadioButton.Name = "Rfc4716RadioButton";
            this.Rfc4716RadioButton.Size = new System.Drawing.Size(74, 19);
            this.Rfc4716RadioButton.TabIndex = 1;
            this.Rfc4716RadioButton.Tag = "Click to set the public key to Rfc 4716 standard format";
            this.Rfc4716RadioButton.Text = "Rfc 4716";
            this.Rfc4716RadioButton.UseVisualStyleBackColor = true;
            // 
            // OpenSshRadioButton
            // 
            this.OpenSshRadioButton.AutoSize = true;
            this.OpenSshRadioButton.Checked = true;
            this.OpenSshRadioButton.Location = new System.Drawing.Point(11, 20);
            this.OpenSshRadioButton.Name = "OpenSshRadioButton";
            this.OpenSshRadioButton.Size = new System.Drawing.Size(83, 19);
            this.OpenSshRadioButton.TabIndex = 0;
            this.OpenSshRadioButton.TabStop = true;
            this.OpenSshRadioButton.Tag = "Click to set the public key type to Open SSH format";
            this.OpenSshRadioButton.Text = "Open SSH";
            this.OpenSshRadioButton.UseVisualStyleBackColor = true;
            this.OpenSshRadioButton.CheckedChanged += new System.EventHandler(this.OpenSshRadioButton_CheckedChanged);
            // 
            // PrivateKeyBrowseButton
            // 
            this.PrivateKeyBrowseButton.Location = new System.Drawing.Point(378, 156);
            this.PrivateKeyBrowseButton.Name = "PrivateKeyBrowseButton";
            this.PrivateKeyBrowseButton.Size = new System.Drawing.Size(25, 23);
            this.PrivateKeyBrowseButton.TabIndex = 8;
            this.PrivateKeyBrowseButton.Tag = "Click to browse for the private key file.";
            this.PrivateKeyBrowseButton.Text = "...";
            this.PrivateKeyBrowseButton.Click += new System.EventHandler(this.PrivateKeyBrowseButton_Click);
            // 
            // PublicKeyBrowseButton
            // 
            this.PublicKeyBrowseButton.Location = new System.Drawing.Point(378, 129);
            this.PublicKeyBrowseButton.Name = "PublicKeyBrowseButton";
            this.PublicKeyBrowseButton.Size = new System.Drawing.Size(25, 23);
            this.PublicKeyBrowseButton.TabIndex = 6;
            this.PublicKeyBrowseButton.Tag = "Click to browse for the public key file.";
            this.PublicKeyBrowseButton.Text = "...";
            this.PublicKeyBrowseButton.Click += new System.EventHandler(this.PublicKeyBrowseButton_Click);
            // 
            // PassPhraseConfirmTextbox
            // 
            this.PassPhraseConfirmTextbox.Enabled = false;
            this.PassPhraseConfirmTextbox.Location = new System.Drawing.Point(105, 211);
            this.PassPhraseConfirmTextbox.MaxLength = 25;
            this.PassPhraseConfirmTextbox.Name = "PassPhraseConfirmTextbox";
            this.PassPhraseConfirmTextbox.PasswordChar = '*';
            this.PassPhraseConfirmTextbox.Size = new System.Drawing.Size(149, 21);
            this.PassPhraseConfirmTextbox.TabIndex = 10;
            this.PassPhraseConfirmTextbox.Tag = "Re-enter the private key pass phrase";
            this.PassPhraseConfirmTextbox.Validating += new System.ComponentModel.CancelEventHandler(this.PassPhraseConfirmTextbox_Validating);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(9, 214);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 15);
            this.label5.TabIndex = 18;
            this.label5.Text = "Pass Phrase:";
            // 
            // PublicKeyTextbox
            // 
            this.PublicKeyTextbox.Enabled = false;
            this.PublicKeyTextbox.Location = new System.Drawing.Point(105, 130);
            this.PublicKeyTextbox.MaxLength = 50;
            this.PublicKeyTextbox.Name = "PublicKeyTextbox";
            this.PublicKeyTextbox.Size = new System.Drawing.Size(267, 21);
            this.PublicKeyTextbox.TabIndex = 5;
            this.PublicKeyTextbox.Tag = "Enter or select the public key file";
            this.PublicKeyTextbox.Validating += new System.ComponentModel.CancelEventHandler(this.PublicKeyTextbox_Validating);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(9, 133);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 15);
            this.label4.TabIndex = 15;
            this.label4.Text = "Public Key:";
            // 
            // PassPhraseTextbox
            // 
            this.PassPhraseTextbox.Enabled = false;
            this.PassPhraseTextbox.Location = new System.Drawing.Point(105, 184);
            this.PassPhraseTextbox.MaxLength = 25;
            this.PassPhraseTextbox.Name = "PassPhraseTextbox";
            this.PassPhraseTextbox.PasswordChar = '*';
            this.PassPhraseTextbox.Size = new System.Drawing.Size(149, 21);
            this.PassPhraseTextbox.TabIndex = 9;
            this.PassPhraseTextbox.Tag = "Enter the private key pass phrase";
            this.PassPhraseTextbox.Validating += new System.ComponentModel.CancelEventHandler(this.PassPhraseTextbox_Validating);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(9, 187);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 15);
            this.label3.TabIndex = 14;
            this.label3.Text = "Pass Phrase:";
            // 
            // PrivateKeyTextBox
            // 
            this.PrivateKeyTextBox.Enabled = false;
            this.PrivateKeyTextBox.Location = new System.Drawing.Point(105, 157);
            this.PrivateKeyTextBox.MaxLength = 50;
            this.PrivateKeyTextBox.Name = "PrivateKeyTextBox";
            this.PrivateKeyTextBox.Size = new System.Drawing.Size(267, 21);
            this.PrivateKeyTextBox.TabIndex = 7;
            this.PrivateKeyTextBox.Tag = "Enter or select the private key file";
            this.PrivateKeyTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.PrivateKeyTextBox_Validating);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(9, 160);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 15);
            this.label2.TabIndex = 11;
            this.label2.Text = "Private Key:";
            // 
            // CreateKeyPairButton
            // 
            this.CreateKeyPairButton.Enabled = false;
            this.CreateKeyPairButton.Location = new System.Drawing.Point(417, 187);
            this.CreateKeyPairButton.Name = "CreateKeyPairButton";
            this.CreateKeyPairButton.Size = new System.Drawing.Size(117, 25);
            this.CreateKeyPairButton.TabIndex = 11;
            this.CreateKeyPairButton.Tag = "Press to create a private and public key";
            this.CreateKeyPairButton.Text = "Create Key Pair";
            this.CreateKeyPairButton.UseVisualStyleBackColor = true;
            this.CreateKeyPairButton.Click += new System.EventHandler(this.CreateKeyPairButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 104);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 15);
            this.label1.TabIndex = 9;
            this.label1.Text = "Authentication:";
            // 
            // cboAuthentication
            // 
            this.cboAuthentication.FormattingEnabled = true;
            this.cboAuthentication.Items.AddRange(new object[] {
            "Password",
            "Public Key",
            "Public Key/Password"});
            this.cboAuthentication.Location = new System.Drawing.Point(105, 101);
            this.cboAuthentication.Name = "cboAuthentication";
            this.cboAuthentication.Size = new System.Drawing.Size(121, 23);
            this.cboAuthentication.TabIndex = 4;
            this.cboAuthentication.SelectedIndexChanged += new System.EventHandler(this.cboAuthentication_SelectedIndexChanged);
            this.cboAuthentication.Validating += new System.ComponentModel.CancelEventHandler(this.cboAuthentication_Validating);
            // 
            // TestConnectionButton
            // 
            this.TestConnectionButton.Location = new System.Drawing.Point(105, 278);
            this.TestConnectionButton.Name = "TestConnectionButton";
            this.TestConnectionButton.Size = new System.Drawing.Size(117, 25);
            this.TestConnectionButton.TabIndex = 12;
            this.TestConnectionButton.Tag = "Press to test the connection to the SFTP server";
            this.TestConnectionButton.Text = "Test Connection";
            this.TestConnectionButton.UseVisualStyleBackColor = true;
            this.TestConnectionButton.Click += new System.EventHandler(this.TestConnectionButton_Click);
            // 
            // PasswordTextBox
            // 
            this.PasswordTextBox.Location = new System.Drawing.Point(105, 74);
            this.PasswordTextBox.MaxLength = 25;
            this.PasswordTextBox.Name = "PasswordTextBox";
            this.PasswordTextBox.PasswordChar = '*';
            this.PasswordTextBox.Size = new System.Drawing.Size(149, 21);
            this.PasswordTextBox.TabIndex = 3;
            this.PasswordTextBox.Tag = "Enter your assigned SecureFTP password";
            this.PasswordTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.PasswordTextBox_Validating);
            // 
            // PasswordLabel
            // 
            this.PasswordLabel.AutoSize = true;
            this.PasswordLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PasswordLabel.Location = new System.Drawing.Point(9, 77);
            this.PasswordLabel.Name = "PasswordLabel";
            this.PasswordLabel.Size = new System.Drawing.Size(66, 15);
            this.PasswordLabel.TabIndex = 6;
            this.PasswordLabel.Text = "Password:";
            // 
            // UsernameTextBox
            // 
            this.UsernameTextBox.Location = new System.Drawing.Point(105, 47);
            this.UsernameTextBox.MaxLength = 25;
            this.UsernameTextBox.Name = "UsernameTextBox";
            this.UsernameTextBox.Size = new System.Drawing.Size(149, 21);
            this.UsernameTextBox.TabIndex = 2;
            this.UsernameTextBox.Tag = "Enter your assigned SecureFTP username";
            this.UsernameTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.UsernameTextBox_Validating);
            // 
            // UsernameLabel
            // 
            this.UsernameLabel.AutoSize = true;
            this.UsernameLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UsernameLabel.Location = new System.Drawing.Point(9, 50);
            this.UsernameLabel.Name = "UsernameLabel";
            this.UsernameLabel.Size = new System.Drawing.Size(69, 15);
            this.UsernameLabel.TabIndex = 4;
            this.UsernameLabel.Text = "Username:";
            // 
            // PortNumberTextBox
            // 
            this.PortNumberTextBox.Location = new System.Drawing.Point(477, 20);
            this.PortNumberTextBox.MaxLength = 5;
            this.PortNumberTextBox.Name = "PortNumberTextBox";
            this.PortNumberTextBox.Size = new System.Drawing.Size(56, 21);
            this.PortNumberTextBox.TabIndex = 1;
            this.PortNumberTextBox.Tag = "Enter the port number being used by the SecureFTP site";
            this.PortNumberTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.PortNumberTextBox_Validating);
            // 
            // PortNumberLabel
            // 
            this.PortNumberLabel.AutoSize = true;
            this.PortNumberLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PortNumberLabel.Location = new System.Drawing.Point(391, 23);
            this.PortNumberLabel.Name = "PortNumberLabel";
            this.PortNumberLabel.Size = new System.Drawing.Size(80, 15);
            this.PortNumberLabel.TabIndex = 2;
            this.PortNumberLabel.Text = "Port Number:";
            // 
            // HostNameTextBox
            // 
            this.HostNameTextBox.Location = new System.Drawing.Point(105, 20);
            this.HostNameTextBox.MaxLength = 50;
            this.HostNameTextBox.Name = "HostNameTextBox";
            this.HostNameTextBox.Size = new System.Drawing.Size(267, 21);
            this.HostNameTextBox.TabIndex = 0;
            this.HostNameTextBox.Tag = "Enter the hostname or ip address of the SecureFTP site where the cases are being submitted";
            this.HostNameTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.HostNameTextBox_Validating);
            // 
            // HostNameLabel
            // 
            this.HostNameLabel.AutoSize = true;
            this.HostNameLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HostNameLabel.Location = new System.Drawing.Point(9, 23);
            this.HostNameLabel.Name = "HostNameLabel";
            this.HostNameLabel.Size = new System.Drawing.Size(73, 15);
            this.HostNameLabel.TabIndex = 0;
            this.HostNameLabel.Text = "Host Name:";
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
            this.DeliveryMethodGroupBox.ResumeLayout(false);
            this.DeliveryMethodGroupBox.PerformLayout();
            this.SubmissionRulesGroupBox.ResumeLayout(false);
            this.SubmissionRulesGroupBox.PerformLayout();
            this.SchedulingGroupBox.ResumeLayout(false);
            this.SchedulingGroupBox.PerformLayout();
            this.MiscellaneousGroupBox.ResumeLayout(false);
            this.MiscellaneousGroupBox.PerformLayout();
            this.tabHistorical.ResumeLayout(false);
            this.AccidentGroupBox.ResumeLayout(false);
            this.AccidentGroupBox.PerformLayout();
            this.FieldInterviewGroupBox.ResumeLayout(false);
            this.FieldInterviewGroupBox.PerformLayout();
            this.MiscGroupBox.ResumeLayout(false);
            this.MiscGroupBox.PerformLayout();
            this.CitationGroupBox.ResumeLayout(false);
            this.CitationGroupBox.PerformLayout();
            this.WarrantGroupBox.ResumeLayout(false);
            this.WarrantGroupBox.PerformLayout();
            this.ArrestGroupBox.ResumeLayout(false);
            this.ArrestGroupBox.PerformLayout();
            this.IncidentGroupBox.ResumeLayout(false);
            this.IncidentGroupBox.PerformLayout();
            this.tabSecureFtp.ResumeLayout(false);
            this.SecureFTPGroupBox.ResumeLayout(false);
            this.SecureFTPGroupBox.PerformLayout();
            this.publicKeyTypeGroupBox.ResumeLayout(false);
            this.publicKeyTypeGroupBox.PerformLayout();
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
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ErrorProvider errorProvider;
        internal System.Windows.Forms.TabPage tabHistorical;
        internal System.Windows.Forms.GroupBox IncidentGroupBox;
        internal System.Windows.Forms.TextBox IncidentFromDateTextBox;
        internal System.Windows.Forms.Label IncidentTimeSpanLabel;
        internal System.Windows.Forms.Label IncidentFromDateLabel;
        private System.Windows.Forms.CheckBox IncidentCheckBox;
        internal System.Windows.Forms.GroupBox CitationGroupBox;
        private System.Windows.Forms.CheckBox CitationCheckBox;
        internal System.Windows.Forms.TextBox CitationFromDateTextBox;
        internal System.Windows.Forms.Label CitatonTimeSpanLabel;
        internal System.Windows.Forms.Label CitationFromDateLabel;
        internal System.Windows.Forms.GroupBox WarrantGroupBox;
        private System.Windows.Forms.CheckBox WarrantCheckBox;
        internal System.Windows.Forms.TextBox WarrantFromDateTextBox;
        internal System.Windows.Forms.Label WarrantTimeSpanLabel;
        internal System.Windows.Forms.Label WarrantFromDateLabel;
        internal System.Windows.Forms.GroupBox ArrestGroupBox;
        private System.Windows.Forms.CheckBox ArrestCheckBox;
        internal System.Windows.Forms.TextBox ArrestFromDateTextBox;
        internal System.Windows.Forms.Label ArrestTimeSpanLabel;
        internal System.Windows.Forms.Label ArrestFromDateLabel;
        internal System.Windows.Forms.GroupBox MiscGroupBox;
        internal System.Windows.Forms.TextBox EndDateTextBox;
        internal System.Windows.Forms.Label EndDateLabel;
        internal System.Windows.Forms.GroupBox DeliveryMethodGroupBox;
        private System.Windows.Forms.RadioButton RefreshSynchronizationRadioButton;
        private System.Windows.Forms.RadioButton HistoricalDataDumpRadioButton;
        private System.Windows.Forms.ComboBox IncidentTimeSpanComboBox;
        private System.Windows.Forms.ComboBox CitationTimeSpanComboBox;
        private System.Windows.Forms.ComboBox WarrantTimeSpanComboBox;
        private System.Windows.Forms.ComboBox ArrestTimeSpanComboBox;
        internal System.Windows.Forms.GroupBox AccidentGroupBox;
        private System.Windows.Forms.CheckBox AccidentCheckBox;
        internal System.Windows.Forms.TextBox AccidentFromDateTextBox;
        internal System.Windows.Forms.Label AccidentTimeSpanLabel;
        internal System.Windows.Forms.Label AccidentFromDateLabel;
        internal System.Windows.Forms.GroupBox FieldInterviewGroupBox;
        private System.Windows.Forms.ComboBox FieldInterviewTimeSpanComboBox;
        private System.Windows.Forms.CheckBox FieldInterviewCheckBox;
        internal System.Windows.Forms.TextBox FieldInterviewFromDateTextBox;
        internal System.Windows.Forms.Label FieldInterviewTimeSpanLabel;
        internal System.Windows.Forms.Label FieldInterviewFromDateLabel;
        private System.Windows.Forms.ComboBox AccidentTimeSpanComboBox;
        internal System.Windows.Forms.CheckBox ExcludeJuvenilesCheckBox;
        internal System.Windows.Forms.CheckBox ExcludeSexCrimesCheckBox;
        internal System.Windows.Forms.CheckBox ZipcheckBox;
        private System.Windows.Forms.TabPage tabSecureFtp;
        internal System.Windows.Forms.GroupBox SecureFTPGroupBox;
        internal System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboAuthentication;
        internal System.Windows.Forms.Button TestConnectionButton;
        internal System.Windows.Forms.TextBox PasswordTextBox;
        internal System.Windows.Forms.Label PasswordLabel;
        internal System.Windows.Forms.TextBox UsernameTextBox;
        internal System.Windows.Forms.Label UsernameLabel;
        internal System.Windows.Forms.TextBox PortNumberTextBox;
        internal System.Windows.Forms.Label PortNumberLabel;
        internal System.Windows.Forms.TextBox HostNameTextBox;
        internal System.Windows.Forms.Label HostNameLabel;
        internal System.Windows.Forms.TextBox PassPhraseConfirmTextbox;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.TextBox PublicKeyTextbox;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.TextBox PassPhraseTextbox;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.TextBox PrivateKeyTextBox;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Button CreateKeyPairButton;
        internal System.Windows.Forms.Button PrivateKeyBrowseButton;
        internal System.Windows.Forms.Button PublicKeyBrowseButton;
        private System.Windows.Forms.OpenFileDialog keyFileDialog;
        internal System.Windows.Forms.GroupBox publicKeyTypeGroupBox;
        private System.Windows.Forms.RadioButton Rfc4716RadioButton;
        private System.Windows.Forms.RadioButton OpenSshRadioButton;
    }
}
