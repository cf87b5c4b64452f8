namespace QuaveVik.Zalvero.Rms.Crash.Export
{
	partial class Configuration
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        internal System.Windows.Forms.Button Cancel;
        internal System.Windows.Forms.Button OK;
        internal System.Windows.Forms.TextBox RMSFolderTextBox;
        internal System.Windows.Forms.Label RMSFolderLabel;
        internal System.Windows.Forms.TextBox PasswordTextBox;
        internal System.Windows.Forms.Label PasswordLabel;
        internal System.Windows.Forms.TextBox UsernameTextBox;
        internal System.Windows.Forms.Label UsernameLabel;
        private System.Windows.Forms.CheckBox WriteToLogFileCheckBox;
		internal System.Windows.Forms.Label WriteToLogFileLabel;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		internal System.Windows.Forms.Button ExeFolderBrowserButton;
		internal System.Windows.Forms.Label PluginsLabel;
		private System.Windows.Forms.DataGridView PluginDataGridView;
		internal System.Windows.Forms.Button DeleteButton;
		internal System.Windows.Forms.Button AddButton;
		private System.Windows.Forms.ToolTip toolTip;
		internal System.Windows.Forms.Button btnSetup;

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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Configuration));
			this.Cancel = new System.Windows.Forms.Button();
			this.OK = new System.Windows.Forms.Button();
			this.RMSFolderTextBox = new System.Windows.Forms.TextBox();
			this.RMSFolderLabel = new System.Windows.Forms.Label();
			this.PasswordTextBox = new System.Windows.Forms.TextBox();
			this.PasswordLabel = new System.Windows.Forms.Label();
			this.UsernameTextBox = new System.Windows.Forms.TextBox();
			this.UsernameLabel = new System.Windows.Forms.Label();
			this.WriteToLogFileCheckBox = new System.Windows.Forms.CheckBox();
			this.WriteToLogFileLabel = new System.Windows.Forms.Label();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.ExeFolderBrowserButton = new System.Windows.Forms.Button();
			this.PluginsLabel = new System.Windows.Forms.Label();
			this.PluginDataGridView = new System.Windows.Forms.DataGridView();
			this.DeleteButton = new System.Windows.Forms.Button();
			this.AddButton = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.btnSetup = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.PluginDataGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// Cancel
			// 
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Location = new System.Drawing.Point(568, 245);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(94, 23);
			this.Cancel.TabIndex = 15;
			this.Cancel.Tag = "Click to cancel your changes.";
			this.Cancel.Text = "Cancel";
			this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
			this.Cancel.MouseHover += new System.EventHandler(this.SetTooltip);
			// 
			// OK
			// 
			this.OK.Location = new System.Drawing.Point(568, 216);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(94, 23);
			this.OK.TabIndex = 14;
			this.OK.Tag = "Click to save your changes.";
			this.OK.Text = "OK";
			this.OK.Click += new System.EventHandler(this.OK_Click);
			this.OK.MouseHover += new System.EventHandler(this.SetTooltip);
			// 
			// RMSFolderTextBox
			// 
			this.RMSFolderTextBox.Location = new System.Drawing.Point(103, 11);
			this.RMSFolderTextBox.Name = "RMSFolderTextBox";
			this.RMSFolderTextBox.Size = new System.Drawing.Size(527, 20);
			this.RMSFolderTextBox.TabIndex = 1;
			this.RMSFolderTextBox.Tag = "Enter the path to the RMS folder.";
			this.RMSFolderTextBox.Leave += new System.EventHandler(this.TrimTextBox);
			this.RMSFolderTextBox.MouseHover += new System.EventHandler(this.SetTooltip);
			this.RMSFolderTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.RMSFolderTextBox_Validating);
			// 
			// RMSFolderLabel
			// 
			this.RMSFolderLabel.Location = new System.Drawing.Point(6, 8);
			this.RMSFolderLabel.Name = "RMSFolderLabel";
			this.RMSFolderLabel.Size = new System.Drawing.Size(91, 23);
			this.RMSFolderLabel.TabIndex = 0;
			this.RMSFolderLabel.Text = "RMS Folder:";
			this.RMSFolderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// PasswordTextBox
			// 
			this.PasswordTextBox.Location = new System.Drawing.Point(450, 36);
			this.PasswordTextBox.Name = "PasswordTextBox";
			this.PasswordTextBox.PasswordChar = '*';
			this.PasswordTextBox.Size = new System.Drawing.Size(212, 20);
			this.PasswordTextBox.TabIndex = 6;
			this.PasswordTextBox.Tag = "Enter the valid password for the corresponding username.";
			this.PasswordTextBox.Leave += new System.EventHandler(this.TrimTextBox);
			this.PasswordTextBox.MouseHover += new System.EventHandler(this.SetTooltip);
			// 
			// PasswordLabel
			// 
			this.PasswordLabel.Location = new System.Drawing.Point(356, 34);
			this.PasswordLabel.Name = "PasswordLabel";
			this.PasswordLabel.Size = new System.Drawing.Size(96, 23);
			this.PasswordLabel.TabIndex = 5;
			this.PasswordLabel.Text = "Perform Password:";
			this.PasswordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// UsernameTextBox
			// 
			this.UsernameTextBox.Location = new System.Drawing.Point(103, 37);
			this.UsernameTextBox.Name = "UsernameTextBox";
			this.UsernameTextBox.Size = new System.Drawing.Size(222, 20);
			this.UsernameTextBox.TabIndex = 4;
			this.UsernameTextBox.Tag = "Enter a valid username that this service will log into Perform as.";
			this.UsernameTextBox.Leave += new System.EventHandler(this.TrimTextBox);
			this.UsernameTextBox.MouseHover += new System.EventHandler(this.SetTooltip);
			this.UsernameTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.UsernameTextBox_Validating);
			// 
			// UsernameLabel
			// 
			this.UsernameLabel.Location = new System.Drawing.Point(6, 34);
			this.UsernameLabel.Name = "UsernameLabel";
			this.UsernameLabel.Size = new System.Drawing.Size(98, 23);
			this.UsernameLabel.TabIndex = 3;
			this.UsernameLabel.Text = "Perform Username:";
			this.UsernameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// WriteToLogFileCheckBox
			// 
			this.WriteToLogFileCheckBox.AutoSize = true;
			this.WriteToLogFileCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.WriteToLogFileCheckBox.Location = new System.Drawing.Point(103, 62);
			this.WriteToLogFileCheckBox.Name = "WriteToLogFileCheckBox";
			this.WriteToLogFileCheckBox.Size = new System.Drawing.Size(15, 14);
			this.WriteToLogFileCheckBox.TabIndex = 8;
			this.WriteToLogFileCheckBox.Tag = "Check this box to have all messages written to the ZalveroSys.log file.";
			this.WriteToLogFileCheckBox.UseVisualStyleBackColor = true;
			this.WriteToLogFileCheckBox.MouseHover += new System.EventHandler(this.SetTooltip);
			// 
			// WriteToLogFileLabel
			// 
			this.WriteToLogFileLabel.Location = new System.Drawing.Point(6, 57);
			this.WriteToLogFileLabel.Name = "WriteToLogFileLabel";
			this.WriteToLogFileLabel.Size = new System.Drawing.Size(91, 23);
			this.WriteToLogFileLabel.TabIndex = 7;
			this.WriteToLogFileLabel.Text = "Write to Log File:";
			this.WriteToLogFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ExeFolderBrowserButton
			// 
			this.ExeFolderBrowserButton.Location = new System.Drawing.Point(636, 8);
			this.ExeFolderBrowserButton.Name = "ExeFolderBrowserButton";
			this.ExeFolderBrowserButton.Size = new System.Drawing.Size(25, 23);
			this.ExeFolderBrowserButton.TabIndex = 2;
			this.ExeFolderBrowserButton.Tag = "Click to browse for the RMS folder.";
			this.ExeFolderBrowserButton.Text = "...";
			this.ExeFolderBrowserButton.Click += new System.EventHandler(this.ExeFolderBrowserButton_Click);
			this.ExeFolderBrowserButton.MouseHover += new System.EventHandler(this.SetTooltip);
			// 
			// PluginsLabel
			// 
			this.PluginsLabel.Location = new System.Drawing.Point(6, 80);
			this.PluginsLabel.Name = "PluginsLabel";
			this.PluginsLabel.Size = new System.Drawing.Size(91, 23);
			this.PluginsLabel.TabIndex = 9;
			this.PluginsLabel.Text = "Plugins:";
			this.PluginsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// PluginDataGridView
			// 
			this.PluginDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.PluginDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.PluginDataGridView.Location = new System.Drawing.Point(103, 82);
			this.PluginDataGridView.Name = "PluginDataGridView";
			this.PluginDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.PluginDataGridView.Size = new System.Drawing.Size(559, 124);
			this.PluginDataGridView.TabIndex = 10;
			// 
			// DeleteButton
			// 
			this.DeleteButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.DeleteButton.Image = ((System.Drawing.Image)(resources.GetObject("DeleteButton.Image")));
			this.DeleteButton.Location = new System.Drawing.Point(668, 106);
			this.DeleteButton.Name = "DeleteButton";
			this.DeleteButton.Size = new System.Drawing.Size(25, 21);
			this.DeleteButton.TabIndex = 12;
			this.DeleteButton.Tag = "Click to remove the selected plugin.";
			this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
			this.DeleteButton.MouseHover += new System.EventHandler(this.SetTooltip);
			// 
			// AddButton
			// 
			this.AddButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.AddButton.Image = ((System.Drawing.Image)(resources.GetObject("AddButton.Image")));
			this.AddButton.Location = new System.Drawing.Point(668, 80);
			this.AddButton.Name = "AddButton";
			this.AddButton.Size = new System.Drawing.Size(25, 23);
			this.AddButton.TabIndex = 11;
			this.AddButton.Tag = "Click to add a plugin to this service.";
			this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
			this.AddButton.MouseHover += new System.EventHandler(this.SetTooltip);
			// 
			// btnSetup
			// 
			this.btnSetup.Location = new System.Drawing.Point(103, 216);
			this.btnSetup.Name = "btnSetup";
			this.btnSetup.Size = new System.Drawing.Size(94, 23);
			this.btnSetup.TabIndex = 13;
			this.btnSetup.Tag = "Click to set up the selected plugin";
			this.btnSetup.Text = "Setup";
			this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
			// 
			// Configuration
			// 
			this.AcceptButton = this.OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.Cancel;
			this.ClientSize = new System.Drawing.Size(702, 278);
			this.Controls.Add(this.btnSetup);
			this.Controls.Add(this.DeleteButton);
			this.Controls.Add(this.AddButton);
			this.Controls.Add(this.PluginDataGridView);
			this.Controls.Add(this.PluginsLabel);
			this.Controls.Add(this.ExeFolderBrowserButton);
			this.Controls.Add(this.WriteToLogFileLabel);
			this.Controls.Add(this.WriteToLogFileCheckBox);
			this.Controls.Add(this.PasswordTextBox);
			this.Controls.Add(this.PasswordLabel);
			this.Controls.Add(this.UsernameTextBox);
			this.Controls.Add(this.UsernameLabel);
			this.Controls.Add(this.RMSFolderTextBox);
			this.Controls.Add(this.RMSFolderLabel);
			this.Controls.Add(this.Cancel);
			this.Controls.Add(this.OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "Configuration";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "xxx - Configuration";
			this.Load += new System.EventHandler(this.Configuration_Load);
			((System.ComponentModel.ISupportInitialize)(this.PluginDataGridView)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
    }
}
