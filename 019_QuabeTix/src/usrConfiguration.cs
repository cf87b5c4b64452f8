/*
 * Builds the configuration panel's controls and wires them to the handlers in the settings code.
 * InitializeComponent creates four tab pages, for auto upload, logging, user settings and web
 * services, inside a tab control that fills the panel, and places each control on them. Layout is
 * suspended on every container while they are filled and resumed at the end. Each control sits in
 * a private field behind an internal property; for controls whose events matter, the property
 * setter detaches this class's handler from the old control and attaches it to the new one, so the
 * assignments in InitializeComponent are what hook up the click, key-up and hover handlers.
 * Dispose releases the optional component container before the base control cleans up.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Web;
using System.Windows;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;


namespace QuabeTix
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    partial class usrConfiguration : System.Windows.Forms.UserControl
    {

        //UserControl overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // Only a call with disposing true and a container present releases the container; a
            // call with disposing false skips managed cleanup.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs on both paths, so the base control always releases its own resources, including
            // its child controls.
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            TabConfiguration = new System.Windows.Forms.TabControl();
            TabAutoUpload = new System.Windows.Forms.TabPage();
            BrowseDestPathButton = new System.Windows.Forms.Button();
            BrowseSourcePathButton = new System.Windows.Forms.Button();
            AutoUploadGroupBox = new System.Windows.Forms.GroupBox();
            StopUploadLabel = new System.Windows.Forms.Label();
            StartUploadLabel = new System.Windows.Forms.Label();
            DeleteCheckBox = new System.Windows.Forms.CheckBox();
            DestinationPathTextBox = new System.Windows.Forms.TextBox();
            DestinationPathLabel = new System.Windows.Forms.Label();
            SourcePathTextBox = new System.Windows.Forms.TextBox();
            SourcePathLabel = new System.Windows.Forms.Label();
            AutoUploadCheckBox = new System.Windows.Forms.CheckBox();
            TabLogging = new System.Windows.Forms.TabPage();
            LogCheckBox = new System.Windows.Forms.CheckBox();
            ActivityCheckBox = new System.Windows.Forms.CheckBox();
            TabSecurity = new System.Windows.Forms.TabPage();
            FTPGroupBox = new System.Windows.Forms.GroupBox();
            FTPBrowseButton = new System.Windows.Forms.Button();
            FTPDestLabel = new System.Windows.Forms.Label();
            FTPDestTextBox = new System.Windows.Forms.TextBox();
            GZipGroupBox = new System.Windows.Forms.GroupBox();
            Label1 = new System.Windows.Forms.Label();
            GZipMaxSizeTextBox = new System.Windows.Forms.TextBox();
            EnableGZipCheckBox = new System.Windows.Forms.CheckBox();
            EnableFTPCheckBox = new System.Windows.Forms.CheckBox();
            PasswordLabel = new System.Windows.Forms.Label();
            AgencyTextBox = new System.Windows.Forms.TextBox();
            AgencyLabel = new System.Windows.Forms.Label();
            PasswordTextBox = new System.Windows.Forms.TextBox();
            UsernameTextBox = new System.Windows.Forms.TextBox();
            UsernameLabel = new System.Windows.Forms.Label();
            tabWebServices = new System.Windows.Forms.TabPage();
            DetailURLTextBox = new System.Windows.Forms.TextBox();
            SearchURLTextBox = new System.Windows.Forms.TextBox();
            AdminURLTextBox = new System.Windows.Forms.TextBox();
            UploadURLTextBox = new System.Windows.Forms.TextBox();
            DetailURLLabel = new System.Windows.Forms.Label();
            SearchURLLabel = new System.Windows.Forms.Label();
            AdminURLLabel = new System.Windows.Forms.Label();
            UploadURLLabel = new System.Windows.Forms.Label();
            FolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            TabConfiguration.SuspendLayout();
            TabAutoUpload.SuspendLayout();
            AutoUploadGroupBox.SuspendLayout();
            TabLogging.SuspendLayout();
            TabSecurity.SuspendLayout();
            FTPGroupBox.SuspendLayout();
            GZipGroupBox.SuspendLayout();
            tabWebServices.SuspendLayout();
            SuspendLayout();
            // 
            // TabConfiguration
            // 
            TabConfiguration.Controls.Add(TabAutoUpload);
            TabConfiguration.Controls.Add(TabLogging);
            TabConfiguration.Controls.Add(TabSecurity);
            TabConfiguration.Controls.Add(tabWebServices);
            TabConfiguration.Cursor = Cursors.Hand;
            TabConfiguration.Dock = DockStyle.Fill;
            TabConfiguration.Font = new Font("Arial", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            TabConfiguration.Location = new Point(0, 0);
            TabConfiguration.Margin = new Padding(0);
            TabConfiguration.Name = "TabConfiguration";
            TabConfiguration.SelectedIndex = 0;
            TabConfiguration.Size = new Size(571, 450);
            TabConfiguration.TabIndex = 0;
            // 
            // TabAutoUpload
            // 
            TabAutoUpload.BackColor = Color.White;
            TabAutoUpload.Controls.Add(BrowseDestPathButton);
            TabAutoUpload.Controls.Add(BrowseSourcePathButton);
            TabAutoUpload.Controls.Add(AutoUploadGroupBox);
            TabAutoUpload.Controls.Add(DeleteCheckBox);
            TabAutoUpload.Controls.Add(DestinationPathTextBox);
            TabAutoUpload.Controls.Add(DestinationPathLabel);
            TabAutoUpload.Controls.Add(SourcePathTextBox);
            TabAutoUpload.Controls.Add(SourcePathLabel);
            TabAutoUpload.Controls.Add(AutoUploadCheckBox);
            TabAutoUpload.Cursor = Cursors.Default;
            TabAutoUpload.Location = new Point(4, 24);
            TabAutoUpload.Name = "TabAutoUpload";
            TabAutoUpload.Padding = new Padding(3);
            TabAutoUpload.Size = new Size(563, 422);
            TabAutoUpload.TabIndex = 0;
            TabAutoUpload.Text = "Auto Upload";
            // 
            // BrowseDestPathButton
            // 
            BrowseDestPathButton.AutoSize = true;
            BrowseDestPathButton.BackColor = Color.Transparent;
            BrowseDestPathButton.FlatStyle = FlatStyle.System;
            BrowseDestPathButton.Font = new Font("Arial", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            BrowseDestPathButton.Location = new Point(470, 113);
            BrowseDestPathButton.Name = "BrowseDestPathButton";
            BrowseDestPathButton.Size = new Size(72, 25);
            BrowseDestPathButton.TabIndex = 12;
            BrowseDestPathButton.Text = "Browse...";
            BrowseDestPathButton.UseVisualStyleBackColor = false;
            // 
            // BrowseSourcePathButton
            // 
            BrowseSourcePathButton.AutoSize = true;
            BrowseSourcePathButton.BackColor = Color.Transparent;
            BrowseSourcePathButton.FlatStyle = FlatStyle.System;
            BrowseSourcePathButton.Font = new Font("Arial", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            BrowseSourcePathButton.Location = new Point(470, 74);
            BrowseSourcePathButton.Name = "BrowseSourcePathButton";
            BrowseSourcePathButton.Size = new Size(72, 27);
            BrowseSourcePathButton.TabIndex = 11;
            BrowseSourcePathButton.Text = "Browse...";
            BrowseSourcePathButton.UseVisualStyleBackColor = false;
            // 
            // AutoUploadGroupBox
            // 
            AutoUploadGroupBox.Controls.Add(StopUploadLabel);
            AutoUploadGroupBox.Controls.Add(StartUploadLabel);
            AutoUploadGroupBox.Location = new Point(228, 18);
            AutoUploadGroupBox.Name = "AutoUploadGroupBox";
            AutoUploadGroupBox.Size = new Size(176, 41);
            AutoUploadGroupBox.TabIndex = 10;
            AutoUploadGroupBox.TabStop = false;
            // 
            // StopUploadLabel
            // 
            StopUploadLabel.Cursor = Cursors.Hand;
            StopUploadLabel.Font = new Font("Arial", 9.0f, FontStyle.Underline, GraphicsUnit.Point, Conversions.ToByte(0));
            StopUploadLabel.ForeColor = Color.Blue;
            StopUploadLabel.Location = new Point(95, 17);
            StopUploadLabel.Name = "StopUploadLabel";
            StopUploadLabel.Size = new Size(75, 18);
            StopUploadLabel.TabIndex = 7;
            StopUploadLabel.Text = "Stop Service";
            // 
            // StartUploadLabel
            // 
            StartUploadLabel.Cursor = Cursors.Hand;
            StartUploadLabel.Font = new Font("Arial", 9.0f, FontStyle.Underline, GraphicsUnit.Point, Conversions.ToByte(0));
            StartUploadLabel.ForeColor = Color.Blue;
            StartUploadLabel.Location = new Point(6, 17);
            StartUploadLabel.Name = "StartUploadLabel";
            StartUploadLabel.Size = new Size(83, 18);
            StartUploadLabel.TabIndex = 6;
            StartUploadLabel.Text = "Start Service";
            // 
            // DeleteCheckBox
            // 
            DeleteCheckBox.AutoSize = true;
            DeleteCheckBox.Font = new Font("Arial", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            DeleteCheckBox.Location = new Point(35, 160);
            DeleteCheckBox.Name = "DeleteCheckBox";
            DeleteCheckBox.Size = new Size(134, 19);
            DeleteCheckBox.TabIndex = 9;
            DeleteCheckBox.Text = "Delete Source Files";
            DeleteCheckBox.UseVisualStyleBackColor = true;
            // 
            // DestinationPathTextBox
            // 
            DestinationPathTextBox.Location = new Point(151, 114);
            DestinationPathTextBox.Name = "DestinationPathTextBox";
            DestinationPathTextBox.Size = new Size(313, 21);
            DestinationPathTextBox.TabIndex = 8;
            // 
            // DestinationPathLabel
            // 
            DestinationPathLabel.AutoSize = true;
            DestinationPathLabel.Font = new Font("Arial", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            DestinationPathLabel.Location = new Point(35, 120);
            DestinationPathLabel.Name = "DestinationPathLabel";
            DestinationPathLabel.Size = new Size(104, 15);
            DestinationPathLabel.TabIndex = 7;
            DestinationPathLabel.Text = "Destination Path :";
            // 
            // SourcePathTextBox
            // 
            SourcePathTextBox.Location = new Point(151, 74);
            SourcePathTextBox.Name = "SourcePathTextBox";
            SourcePathTextBox.Size = new Size(313, 21);
            SourcePathTextBox.TabIndex = 6;
            // 
            // SourcePathLabel
            // 
            SourcePathLabel.AutoSize = true;
            SourcePathLabel.Font = new Font("Arial", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            SourcePathLabel.Location = new Point(35, 80);
            SourcePathLabel.Name = "SourcePathLabel";
            SourcePathLabel.Size = new Size(80, 15);
            SourcePathLabel.TabIndex = 5;
            SourcePathLabel.Text = "Source Path :";
            // 
            // AutoUploadCheckBox
            // 
            AutoUploadCheckBox.AutoSize = true;
            AutoUploadCheckBox.Font = new Font("Arial", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            AutoUploadCheckBox.Location = new Point(35, 40);
            AutoUploadCheckBox.Name = "AutoUploadCheckBox";
            AutoUploadCheckBox.Size = new Size(194, 19);
            AutoUploadCheckBox.TabIndex = 4;
            AutoUploadCheckBox.Text = "Use Auto Upload ........................";
            AutoUploadCheckBox.UseVisualStyleBackColor = true;
            // 
            // TabLogging
            // 
            TabLogging.BackColor = Color.White;
            TabLogging.Controls.Add(LogCheckBox);
            TabLogging.Controls.Add(ActivityCheckBox);
            TabLogging.Cursor = Cursors.Default;
            TabLogging.Location = new Point(4, 24);
            TabLogging.Name = "TabLogging";
            TabLogging.Padding = new Padding(3);
            TabLogging.Size = new Size(563, 422);
            TabLogging.TabIndex = 1;
            TabLogging.Text = "System Logging";
            // 
            // LogCheckBox
            // 
            LogCheckBox.AutoSize = true;
            LogCheckBox.Font = new Font("Arial", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            LogCheckBox.Location = new Point(35, 80);
            LogCheckBox.Name = "LogCheckBox";
            LogCheckBox.Size = new Size(113, 19);
            LogCheckBox.TabIndex = 4;
            LogCheckBox.Text = "Save to Log File";
            LogCheckBox.UseVisualStyleBackColor = true;
            // 
            // ActivityCheckBox
            // 
            ActivityCheckBox.AutoSize = true;
            ActivityCheckBox.Font = new Font("Arial", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            ActivityCheckBox.Location = new Point(35, 40);
            ActivityCheckBox.Name = "ActivityCheckBox";
            ActivityCheckBox.Size = new Size(166, 19);
            ActivityCheckBox.TabIndex = 3;
            ActivityCheckBox.Text = "Display Activity Messages";
            ActivityCheckBox.UseVisualStyleBackColor = true;
            // 
            // TabSecurity
            // 
            TabSecurity.BackColor = Color.White;
            TabSecurity.Controls.Add(FTPGroupBox);
            TabSecurity.Controls.Add(GZipGroupBox);
            TabSecurity.Controls.Add(EnableGZipCheckBox);
            TabSecurity.Controls.Add(EnableFTPCheckBox);
            TabSecurity.Controls.Add(PasswordLabel);
            TabSecurity.Controls.Add(AgencyTextBox);
            TabSecurity.Controls.Add(AgencyLabel);
            TabSecurity.Controls.Add(PasswordTextBox);
            TabSecurity.Controls.Add(UsernameTextBox);
            TabSecurity.Controls.Add(UsernameLabel);
            TabSecurity.Cursor = Cursors.Default;
            TabSecurity.Location = new Point(4, 24);
            TabSecurity.Name = "TabSecurity";
            TabSecurity.Padding = new Padding(3);
            TabSecurity.Size = new Size(563, 422);
            TabSecurity.TabIndex = 2;
            TabSecurity.Text = "User Settings";
            // 
            // FTPGroupBox
            // 
            FTPGroupBox.Controls.Add(FTPBrowseButton);
            FTPGroupBox.Controls.Add(FTPDestLabel);
            FTPGroupBox.Controls.Add(FTPDestTextBox);
            FTPGroupBox.Location = new Point(151, 150);
            FTPGroupBox.Name = "FTPGroupBox";
            FTPGroupBox.Size = new Size(398, 80);
            FTPGroupBox.TabIndex = 20;
            FTPGroupBox.TabStop = false;
            // 
            // FTPBrowseButton
            // 
            FTPBrowseButton.AutoSize = true;
            FTPBrowseButton.Font = new Font("Arial", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            FTPBrowseButton.Location = new Point(324, 47);
            FTPBrowseButton.Name = "FTPBrowseButton";
            FTPBrowseButton.Size = new Size(68, 25);
            FTPBrowseButton.TabIndex = 12;
            FTPBrowseButton.Text = "Browse...";
            FTPBrowseButton.UseVisualStyleBackColor = true;
            // 
            // FTPDestLabel
            // 
            FTPDestLabel.AutoSize = true;
            FTPDestLabel.Location = new Point(7, 20);
            FTPDestLabel.Name = "FTPDestLabel";
            FTPDestLabel.Size = new Size(150, 15);
            FTPDestLabel.TabIndex = 1;
            FTPDestLabel.Text = "FTP Destination Address :";
            // 
            // FTPDestTextBox
            // 
            FTPDestTextBox.Location = new Point(159, 20);
            FTPDestTextBox.Name = "FTPDestTextBox";
            FTPDestTextBox.Size = new Size(233, 21);
            FTPDestTextBox.TabIndex = 0;
            // 
            // GZipGroupBox
            // 
            GZipGroupBox.Controls.Add(Label1);
            GZipGroupBox.Controls.Add(GZipMaxSizeTextBox);
            GZipGroupBox.Location = new Point(151, 230);
            GZipGroupBox.Name = "GZipGroupBox";
            GZipGroupBox.Size = new Size(398, 55);
            GZipGroupBox.TabIndex = 19;
            GZipGroupBox.TabStop = false;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new Point(7, 20);
            Label1.Name = "Label1";
            Label1.Size = new Size(144, 15);
            Label1.TabIndex = 2;
            Label1.Text = "GZip Maximum File Size :";
            // 
            // GZipMaxSizeTextBox
            // 
            GZipMaxSizeTextBox.Location = new Point(159, 20);
            GZipMaxSizeTextBox.Name = "GZipMaxSizeTextBox";
            GZipMaxSizeTextBox.Size = new Size(233, 21);
            GZipMaxSizeTextBox.TabIndex = 1;
            // 
            // EnableGZipCheckBox
            // 
            EnableGZipCheckBox.AutoSize = true;
            EnableGZipCheckBox.Font = new Font("Arial", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            EnableGZipCheckBox.Location = new Point(35, 250);
            EnableGZipCheckBox.Name = "EnableGZipCheckBox";
            EnableGZipCheckBox.Size = new Size(116, 19);
            EnableGZipCheckBox.TabIndex = 18;
            EnableGZipCheckBox.Text = "EnableGZIP .......";
            EnableGZipCheckBox.UseVisualStyleBackColor = true;
            // 
            // EnableFTPCheckBox
            // 
            EnableFTPCheckBox.AutoSize = true;
            EnableFTPCheckBox.Font = new Font("Arial", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            EnableFTPCheckBox.Location = new Point(35, 170);
            EnableFTPCheckBox.Name = "EnableFTPCheckBox";
            EnableFTPCheckBox.Size = new Size(117, 19);
            EnableFTPCheckBox.TabIndex = 17;
            EnableFTPCheckBox.Text = "Enable FTP ........";
            EnableFTPCheckBox.UseVisualStyleBackColor = true;
            // 
            // PasswordLabel
            // 
            PasswordLabel.AutoSize = true;
            PasswordLabel.Font = new Font("Arial", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            PasswordLabel.Location = new Point(35, 80);
            PasswordLabel.Name = "PasswordLabel";
            PasswordLabel.Size = new Size(69, 15);
            PasswordLabel.TabIndex = 16;
            PasswordLabel.Text = "Password :";
            // 
            // AgencyTextBox
            // 
            AgencyTextBox.Location = new Point(151, 114);
            AgencyTextBox.Name = "AgencyTextBox";
            AgencyTextBox.Size = new Size(392, 21);
            AgencyTextBox.TabIndex = 14;
            // 
            // AgencyLabel
            // 
            AgencyLabel.AutoSize = true;
            AgencyLabel.Font = new Font("Arial", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            AgencyLabel.Location = new Point(35, 120);
            AgencyLabel.Name = "AgencyLabel";
            AgencyLabel.Size = new Size(76, 15);
            AgencyLabel.TabIndex = 13;
            AgencyLabel.Text = "Agency ORI :";
            // 
            // PasswordTextBox
            // 
            PasswordTextBox.Location = new Point(151, 74);
            PasswordTextBox.Name = "PasswordTextBox";
            PasswordTextBox.Size = new Size(392, 21);
            PasswordTextBox.TabIndex = 12;
            PasswordTextBox.UseSystemPasswordChar = true;
            // 
            // UsernameTextBox
            // 
            UsernameTextBox.Location = new Point(151, 34);
            UsernameTextBox.Name = "UsernameTextBox";
            UsernameTextBox.Size = new Size(392, 21);
            UsernameTextBox.TabIndex = 10;
            // 
            // UsernameLabel
            // 
            UsernameLabel.AutoSize = true;
            UsernameLabel.Font = new Font("Arial", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            UsernameLabel.Location = new Point(35, 40);
            UsernameLabel.Name = "UsernameLabel";
            UsernameLabel.Size = new Size(72, 15);
            UsernameLabel.TabIndex = 9;
            UsernameLabel.Text = "Username :";
            // 
            // tabWebServices
            // 
            tabWebServices.BackColor = Color.White;
            tabWebServices.Controls.Add(DetailURLTextBox);
            tabWebServices.Controls.Add(SearchURLTextBox);
            tabWebServices.Controls.Add(AdminURLTextBox);
            tabWebServices.Controls.Add(UploadURLTextBox);
            tabWebServices.Controls.Add(DetailURLLabel);
            tabWebServices.Controls.Add(SearchURLLabel);
            tabWebServices.Controls.Add(AdminURLLabel);
            tabWebServices.Controls.Add(UploadURLLabel);
            tabWebServices.Cursor = Cursors.Default;
            tabWebServices.Location = new Point(4, 24);
            tabWebServices.Name = "tabWebServices";
            tabWebServices.Padding = new Padding(3);
            tabWebServices.Size = new Size(563, 422);
            tabWebServices.TabIndex = 3;
            tabWebServices.Text = "Web Services";
            // 
            // DetailURLTextBox
            // 
            DetailURLTextBox.Location = new Point(181, 154);
            DetailURLTextBox.Name = "DetailURLTextBox";
            DetailURLTextBox.Size = new Size(334, 21);
            DetailURLTextBox.TabIndex = 24;
            // 
            // SearchURLTextBox
            // 
            SearchURLTextBox.Location = new Point(181, 114);
            SearchURLTextBox.Name = "SearchURLTextBox";
            SearchURLTextBox.Size = new Size(334, 21);
            SearchURLTextBox.TabIndex = 23;
            // 
            // AdminURLTextBox
            // 
            AdminURLTextBox.Location = new Point(181, 74);
            AdminURLTextBox.Name = "AdminURLTextBox";
            AdminURLTextBox.Size = new Size(334, 21);
            AdminURLTextBox.TabIndex = 22;
            // 
            // UploadURLTextBox
            // 
            UploadURLTextBox.Location = new Point(181, 34);
            UploadURLTextBox.Name = "UploadURLTextBox";
            UploadURLTextBox.Size = new Size(334, 21);
            UploadURLTextBox.TabIndex = 21;
            // 
            // DetailURLLabel
            // 
            DetailURLLabel.AutoSize = true;
            DetailURLLabel.Font = new Font("Arial", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            DetailURLLabel.Location = new Point(35, 160);
            DetailURLLabel.Name = "DetailURLLabel";
            DetailURLLabel.Size = new Size(116, 15);
            DetailURLLabel.TabIndex = 20;
            DetailURLLabel.Text = "Detail Service URL :";
            // 
            // SearchURLLabel
            // 
            SearchURLLabel.AutoSize = true;
            SearchURLLabel.Font = new Font("Arial", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            SearchURLLabel.Location = new Point(35, 120);
            SearchURLLabel.Name = "SearchURLLabel";
            SearchURLLabel.Size = new Size(123, 15);
            SearchURLLabel.TabIndex = 19;
            SearchURLLabel.Text = "Search Service URL :";
            // 
            // AdminURLLabel
            // 
            AdminURLLabel.AutoSize = true;
            AdminURLLabel.Font = new Font("Arial", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            AdminURLLabel.Location = new Point(35, 80);
            AdminURLLabel.Name = "AdminURLLabel";
            AdminURLLabel.Size = new Size(119, 15);
            AdminURLLabel.TabIndex = 18;
            AdminURLLabel.Text = "Admin Service URL :";
            // 
            // UploadURLLabel
            // 
            UploadURLLabel.AutoSize = true;
            UploadURLLabel.Font = new Font("Arial", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            UploadURLLabel.Location = new Point(35, 40);
            UploadURLLabel.Name = "UploadURLLabel";
            UploadURLLabel.Size = new Size(124, 15);
            UploadURLLabel.TabIndex = 17;
            UploadURLLabel.Text = "Upload Service URL :";
            // 
            // FolderBrowserDialog
            // 
            FolderBrowserDialog.Description = "Select a path";
            FolderBrowserDialog.ShowNewFolderButton = false;
            // 
            // usrConfiguration
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            BackColor = Color.White;
            Controls.Add(TabConfiguration);
            Margin = new Padding(0);
            Name = "usrConfiguration";
            Padding = new Padding(0, 0, 4, 0);
            Size = new Size(575, 450);
            TabConfiguration.ResumeLayout(false);
            TabAutoUpload.ResumeLayout(false);
            TabAutoUpload.PerformLayout();
            AutoUploadGroupBox.ResumeLayout(false);
            TabLogging.ResumeLayout(false);
            TabLogging.PerformLayout();
            TabSecurity.ResumeLayout(false);
            TabSecurity.PerformLayout();
            FTPGroupBox.ResumeLayout(false);
            FTPGroupBox.PerformLayout();
            GZipGroupBox.ResumeLayout(false);
            GZipGroupBox.PerformLayout();
            tabWebServices.ResumeLayout(false);
            tabWebServices.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Backing field for the tab control that holds all four pages; InitializeComponent assigns
        /// it through the property below.
        /// </summary>
        private TabControl _TabConfiguration;

        /// <summary>
        /// Pages are added in the order auto upload, logging, user settings, web services, which
        /// sets their tab order.
        /// </summary>
        internal virtual TabControl TabConfiguration
        {
            get
            {
                return _TabConfiguration;
            }

            // Synchronized locks this instance for the duration of the setter, so concurrent
            // assignments cannot interleave; reads are not locked.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TabConfiguration = value;
            }
        }

        /// <summary>
        /// Backing field for the auto-upload page, which stays enabled while uploading so the start
        /// and stop labels remain reachable.
        /// </summary>
        private TabPage _TabAutoUpload;

        internal virtual TabPage TabAutoUpload
        {
            get
            {
                return _TabAutoUpload;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TabAutoUpload = value;
            }
        }

        /// <summary>
        /// Backing field for the logging page; StartUploadLabel_Click disables it as a whole.
        /// </summary>
        private TabPage _TabLogging;

        /// <summary>
        /// Holds the activity and log-file checkboxes, which become unreachable while auto upload
        /// runs.
        /// </summary>
        internal virtual TabPage TabLogging
        {
            get
            {
                return _TabLogging;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TabLogging = value;
            }
        }

        /// <summary>
        /// Backing field for the checkbox that feeds m_UseAutoUpload through
        /// AutoUploadCheckBox_Click.
        /// </summary>
        private CheckBox _AutoUploadCheckBox;

        /// <summary>
        /// The start handler disables this checkbox directly, because it sits on a page that is not
        /// disabled.
        /// </summary>
        internal virtual CheckBox AutoUploadCheckBox
        {
            get
            {
                return _AutoUploadCheckBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The handler delegate is built once, so the same value is used both to unhook the
                // old control and to hook the new one.
                EventHandler value_Click = AutoUploadCheckBox_Click;
                // The old control is read before the field is overwritten, so it can still be
                // unhooked.
                CheckBox withEvents_Field = _AutoUploadCheckBox;
                if (withEvents_Field != null)
                {
                    // A new delegate for the same method and instance compares equal to the one
                    // added earlier, so this removal finds it. Reassigning the same checkbox
                    // therefore ends with exactly one subscription, not two.
                    withEvents_Field.Click -= value_Click;
                }

                _AutoUploadCheckBox = value;
                withEvents_Field = _AutoUploadCheckBox;
                if (withEvents_Field != null)
                {
                    // A null assignment only unhooks, so clearing the property leaves no handler
                    // attached anywhere.
                    withEvents_Field.Click += value_Click;
                }
            }
        }

        /// <summary>
        /// Backing field for the checkbox that feeds m_LogToFileOnOff through LogCheckBox_Click.
        /// </summary>
        private CheckBox _LogCheckBox;

        internal virtual CheckBox LogCheckBox
        {
            get
            {
                return _LogCheckBox;
            }

            // Same detach-then-attach swap as AutoUploadCheckBox, for the Click event.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = LogCheckBox_Click;
                CheckBox withEvents_Field = _LogCheckBox;
                if (withEvents_Field != null)
                {
                    withEvents_Field.Click -= value_Click;
                }

                _LogCheckBox = value;
                withEvents_Field = _LogCheckBox;
                if (withEvents_Field != null)
                {
                    withEvents_Field.Click += value_Click;
                }
            }
        }

        /// <summary>
        /// Backing field for the checkbox that feeds m_ActivityMessagesOnOff.
        /// </summary>
        private CheckBox _ActivityCheckBox;

        internal virtual CheckBox ActivityCheckBox
        {
            get
            {
                return _ActivityCheckBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = ActivityCheckBox_Click;
                CheckBox withEvents_Field = _ActivityCheckBox;
                if (withEvents_Field != null)
                {
                    withEvents_Field.Click -= value_Click;
                }

                _ActivityCheckBox = value;
                withEvents_Field = _ActivityCheckBox;
                if (withEvents_Field != null)
                {
                    withEvents_Field.Click += value_Click;
                }
            }
        }

        /// <summary>
        /// Backing field for the source path box; its KeyUp is the only path from typing to
        /// m_SourcePath.
        /// </summary>
        private TextBox _SourcePathTextBox;

        internal virtual TextBox SourcePathTextBox
        {
            get
            {
                return _SourcePathTextBox;
            }

            // Swaps SourcePathTextBox_KeyUp between the old and new box, so only the current box
            // updates the field.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                KeyEventHandler value_KeyUp = SourcePathTextBox_KeyUp;
                TextBox withEvents_Field = _SourcePathTextBox;
                if (withEvents_Field != null)
                {
                    withEvents_Field.KeyUp -= value_KeyUp;
                }

                _SourcePathTextBox = value;
                withEvents_Field = _SourcePathTextBox;
                if (withEvents_Field != null)
                {
                    withEvents_Field.KeyUp += value_KeyUp;
                }
            }
        }

        /// <summary>
        /// Caption for the source path box; it carries no handlers and is only greyed out by the
        /// start handler.
        /// </summary>
        private Label _SourcePathLabel;

        internal virtual Label SourcePathLabel
        {
            get
            {
                return _SourcePathLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _SourcePathLabel = value;
            }
        }

        /// <summary>
        /// Backing field for the destination path box, which is written both by typing and by the
        /// destination browse button.
        /// </summary>
        private TextBox _DestinationPathTextBox;

        internal virtual TextBox DestinationPathTextBox
        {
            get
            {
                return _DestinationPathTextBox;
            }

            // Moves DestinationPathTextBox_KeyUp to the new box, as for the source path.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                KeyEventHandler value_KeyUp = DestinationPathTextBox_KeyUp;
                TextBox withEvents_Field = _DestinationPathTextBox;
                if (withEvents_Field != null)
                {
                    withEvents_Field.KeyUp -= value_KeyUp;
                }

                _DestinationPathTextBox = value;
                withEvents_Field = _DestinationPathTextBox;
                if (withEvents_Field != null)
                {
                    withEvents_Field.KeyUp += value_KeyUp;
                }
            }
        }

        /// <summary>
        /// Caption for the destination path box, enabled and disabled together with it.
        /// </summary>
        private Label _DestinationPathLabel;

        internal virtual Label DestinationPathLabel
        {
            get
            {
                return _DestinationPathLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _DestinationPathLabel = value;
            }
        }

        /// <summary>
        /// Backing field for the page titled "User Settings", which holds the credentials and the
        /// FTP and GZip options.
        /// </summary>
        private TabPage _TabSecurity;

        /// <summary>
        /// Disabled as a whole while auto upload runs, which freezes every credential and transfer
        /// setting on it.
        /// </summary>
        internal virtual TabPage TabSecurity
        {
            get
            {
                return _TabSecurity;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TabSecurity = value;
            }
        }

        /// <summary>
        /// Backing field for the masked password box; its KeyUp copies the typed text into
        /// m_Password.
        /// </summary>
        private TextBox _PasswordTextBox;

        internal virtual TextBox PasswordTextBox
        {
            get
            {
                return _PasswordTextBox;
            }

            // Swaps PasswordTextBox_KeyUp between controls in the same way as the other text
            // boxes.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                KeyEventHandler value_KeyUp = PasswordTextBox_KeyUp;
                TextBox withEvents_Field = _PasswordTextBox;
                if (withEvents_Field != null)
                {
                    withEvents_Field.KeyUp -= value_KeyUp;
                }

                _PasswordTextBox = value;
                withEvents_Field = _PasswordTextBox;
                if (withEvents_Field != null)
                {
                    withEvents_Field.KeyUp += value_KeyUp;
                }
            }
        }

        /// <summary>
        /// Backing field for the username box feeding m_Username.
        /// </summary>
        private TextBox _UsernameTextBox;

        internal virtual TextBox UsernameTextBox
        {
            get
            {
                return _UsernameTextBox;
            }

            // Keeps UsernameTextBox_KeyUp attached only to the current box.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                KeyEventHandler value_KeyUp = UsernameTextBox_KeyUp;
                TextBox withEvents_Field = _UsernameTextBox;
                if (withEvents_Field != null)
                {
                    withEvents_Field.KeyUp -= value_KeyUp;
                }

                _UsernameTextBox = value;
                withEvents_Field = _UsernameTextBox;
                if (withEvents_Field != null)
                {
                    withEvents_Field.KeyUp += value_KeyUp;
                }
            }
        }

        /// <summary>
        /// Caption for the username box; it has no handlers.
        /// </summary>
        private Label _UsernameLabel;

        internal virtual Label UsernameLabel
        {
            get
            {
                return _UsernameLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _UsernameLabel = value;
            }
        }

        /// <summary>
        /// Backing field for the agency box feeding m_AgencyORI.
        /// </summary>
        private TextBox _AgencyTextBox;

        internal virtual TextBox AgencyTextBox
        {
            get
            {
                return _AgencyTextBox;
            }

            // Moves AgencyTextBox_KeyUp to the new box.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                KeyEventHandler value_KeyUp = AgencyTextBox_KeyUp;
                TextBox withEvents_Field = _AgencyTextBox;
                if (withEvents_Field != null)
                {
                    withEvents_Field.KeyUp -= value_KeyUp;
                }

                _AgencyTextBox = value;
                withEvents_Field = _AgencyTextBox;
                if (withEvents_Field != null)
                {
                    withEvents_Field.KeyUp += value_KeyUp;
                }
            }
        }

        /// <summary>
        /// Caption for the agency box; it has no handlers.
        /// </summary>
        private Label _AgencyLabel;

        internal virtual Label AgencyLabel
        {
            get
            {
                return _AgencyLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _AgencyLabel = value;
            }
        }

        /// <summary>
        /// Backing field for the checkbox that feeds m_DeleteFilesOnOff; the start handler disables
        /// it directly.
        /// </summary>
        private CheckBox _DeleteCheckBox;

        internal virtual CheckBox DeleteCheckBox
        {
            get
            {
                return _DeleteCheckBox;
            }

            // Swaps DeleteCheckBox_Click between controls.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = DeleteCheckBox_Click;
                CheckBox withEvents_Field = _DeleteCheckBox;
                if (withEvents_Field != null)
                {
                    withEvents_Field.Click -= value_Click;
                }

                _DeleteCheckBox = value;
                withEvents_Field = _DeleteCheckBox;
                if (withEvents_Field != null)
                {
                    withEvents_Field.Click += value_Click;
                }
            }
        }

        /// <summary>
        /// Caption for the password box; it has no handlers.
        /// </summary>
        private Label _PasswordLabel;

        internal virtual Label PasswordLabel
        {
            get
            {
                return _PasswordLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _PasswordLabel = value;
            }
        }

        /// <summary>
        /// Frame around the start and stop labels; it is never disabled, so they stay clickable
        /// while uploading.
        /// </summary>
        private GroupBox _AutoUploadGroupBox;

        internal virtual GroupBox AutoUploadGroupBox
        {
            get
            {
                return _AutoUploadGroupBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _AutoUploadGroupBox = value;
            }
        }

        /// <summary>
        /// Backing field for the start label, which is the only control here with three handlers.
        /// </summary>
        private Label _StartUploadLabel;

        internal virtual Label StartUploadLabel
        {
            get
            {
                return _StartUploadLabel;
            }

            // Click, MouseEnter and MouseLeave are all moved together, so a replacement label gets
            // both the start action and the hover colour change.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = StartUploadLabel_Click;
                EventHandler value_MouseEnter = StartUploadLabel_MouseEnter;
                EventHandler value_MouseLeave = StartUploadLabel_MouseLeave;
                Label withEvents_Field = _StartUploadLabel;
                if (withEvents_Field != null)
                {
                    withEvents_Field.Click -= value_Click;
                    withEvents_Field.MouseEnter -= value_MouseEnter;
                    withEvents_Field.MouseLeave -= value_MouseLeave;
                }

                _StartUploadLabel = value;
                withEvents_Field = _StartUploadLabel;
                if (withEvents_Field != null)
                {
                    withEvents_Field.Click += value_Click;
                    withEvents_Field.MouseEnter += value_MouseEnter;
                    withEvents_Field.MouseLeave += value_MouseLeave;
                }
            }
        }

        /// <summary>
        /// Backing field for the stop label, the counterpart of StartUploadLabel.
        /// </summary>
        private Label _StopUploadLabel;

        internal virtual Label StopUploadLabel
        {
            get
            {
                return _StopUploadLabel;
            }

            // Moves the stop click and hover handlers as a set, matching the start label.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = StopUploadLabel_Click;
                EventHandler value_MouseEnter = StopUploadLabel_MouseEnter;
                EventHandler value_MouseLeave = StopUploadLabel_MouseLeave;
                Label withEvents_Field = _StopUploadLabel;
                if (withEvents_Field != null)
                {
                    withEvents_Field.Click -= value_Click;
                    withEvents_Field.MouseEnter -= value_MouseEnter;
                    withEvents_Field.MouseLeave -= value_MouseLeave;
                }

                _StopUploadLabel = value;
                withEvents_Field = _StopUploadLabel;
                if (withEvents_Field != null)
                {
                    withEvents_Field.Click += value_Click;
                    withEvents_Field.MouseEnter += value_MouseEnter;
                    withEvents_Field.MouseLeave += value_MouseLeave;
                }
            }
        }

        /// <summary>
        /// Backing field for the button that fills the destination path from the folder dialog.
        /// </summary>
        private Button _BrowseDestPathButton;

        internal virtual Button BrowseDestPathButton
        {
            get
            {
                return _BrowseDestPathButton;
            }

            // Swaps BrowseDestPathButton_Click between controls.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = BrowseDestPathButton_Click;
                Button withEvents_Field = _BrowseDestPathButton;
                if (withEvents_Field != null)
                {
                    withEvents_Field.Click -= value_Click;
                }

                _BrowseDestPathButton = value;
                withEvents_Field = _BrowseDestPathButton;
                if (withEvents_Field != null)
                {
                    withEvents_Field.Click += value_Click;
                }
            }
        }

        /// <summary>
        /// Backing field for the button that fills the source path from the folder dialog.
        /// </summary>
        private Button _BrowseSourcePathButton;

        internal virtual Button BrowseSourcePathButton
        {
            get
            {
                return _BrowseSourcePathButton;
            }

            // Swaps BrowseSourcePathButton_Click between controls.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = BrowseSourcePathButton_Click;
                Button withEvents_Field = _BrowseSourcePathButton;
                if (withEvents_Field != null)
                {
                    withEvents_Field.Click -= value_Click;
                }

                _BrowseSourcePathButton = value;
                withEvents_Field = _BrowseSourcePathButton;
                if (withEvents_Field != null)
                {
                    withEvents_Field.Click += value_Click;
                }
            }
        }

        /// <summary>
        /// Single dialog shared by all three browse handlers; it is configured without a new-folder
        /// button.
        /// </summary>
        private FolderBrowserDialog _FolderBrowserDialog;

        /// <summary>
        /// Each browse handler overwrites Description before showing the dialog, so the text set in
        /// InitializeComponent is replaced on first use.
        /// </summary>
        internal virtual FolderBrowserDialog FolderBrowserDialog
        {
            get
            {
                return _FolderBrowserDialog;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _FolderBrowserDialog = value;
            }
        }

        /// <summary>
        /// Backing field for the page that holds the four service address boxes; the start handler
        /// disables it as a whole.
        /// </summary>
        private TabPage _tabWebServices;

        internal virtual TabPage tabWebServices
        {
            get
            {
                return _tabWebServices;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tabWebServices = value;
            }
        }

        /// <summary>
        /// Caption for the upload service address box; it has no handlers.
        /// </summary>
        private Label _UploadURLLabel;

        internal virtual Label UploadURLLabel
        {
            get
            {
                return _UploadURLLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _UploadURLLabel = value;
            }
        }

        /// <summary>
        /// Caption for the search service address box; it has no handlers.
        /// </summary>
        private Label _SearchURLLabel;

        internal virtual Label SearchURLLabel
        {
            get
            {
                return _SearchURLLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _SearchURLLabel = value;
            }
        }

        /// <summary>
        /// Caption for the admin service address box; it has no handlers.
        /// </summary>
        private Label _AdminURLLabel;

        internal virtual Label AdminURLLabel
        {
            get
            {
                return _AdminURLLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _AdminURLLabel = value;
            }
        }

        /// <summary>
        /// Caption for the detail service address box; it has no handlers.
        /// </summary>
        private Label _DetailURLLabel;

        internal virtual Label DetailURLLabel
        {
            get
            {
                return _DetailURLLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _DetailURLLabel = value;
            }
        }

        /// <summary>
        /// Backing field for the box feeding m_DetailServiceURL; its text is stored without any
        /// check of its format.
        /// </summary>
        private TextBox _DetailURLTextBox;

        internal virtual TextBox DetailURLTextBox
        {
            get
            {
                return _DetailURLTextBox;
            }

            // Moves DetailURLTextBox_KeyUp to the new box.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                KeyEventHandler value_KeyUp = DetailURLTextBox_KeyUp;
                TextBox withEvents_Field = _DetailURLTextBox;
                if (withEvents_Field != null)
                {
                    withEvents_Field.KeyUp -= value_KeyUp;
                }

                _DetailURLTextBox = value;
                withEvents_Field = _DetailURLTextBox;
                if (withEvents_Field != null)
                {
                    withEvents_Field.KeyUp += value_KeyUp;
                }
            }
        }

        /// <summary>
        /// Backing field for the box feeding m_SearchServiceURL.
        /// </summary>
        private TextBox _SearchURLTextBox;

        internal virtual TextBox SearchURLTextBox
        {
            get
            {
                return _SearchURLTextBox;
            }

            // Moves SearchURLTextBox_KeyUp to the new box.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                KeyEventHandler value_KeyUp = SearchURLTextBox_KeyUp;
                TextBox withEvents_Field = _SearchURLTextBox;
                if (withEvents_Field != null)
                {
                    withEvents_Field.KeyUp -= value_KeyUp;
                }

                _SearchURLTextBox = value;
                withEvents_Field = _SearchURLTextBox;
                if (withEvents_Field != null)
                {
                    withEvents_Field.KeyUp += value_KeyUp;
                }
            }
        }

        /// <summary>
        /// Backing field for the box feeding m_AdminServiceURL.
        /// </summary>
        private TextBox _AdminURLTextBox;

        internal virtual TextBox AdminURLTextBox
        {
            get
            {
                return _AdminURLTextBox;
            }

            // Moves AdminURLTextBox_KeyUp to the new box.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                KeyEventHandler value_KeyUp = AdminURLTextBox_KeyUp;
                TextBox withEvents_Field = _AdminURLTextBox;
                if (withEvents_Field != null)
                {
                    withEvents_Field.KeyUp -= value_KeyUp;
                }

                _AdminURLTextBox = value;
                withEvents_Field = _AdminURLTextBox;
                if (withEvents_Field != null)
                {
                    withEvents_Field.KeyUp += value_KeyUp;
                }
            }
        }

        /// <summary>
        /// Backing field for the box feeding m_UploadServiceURL.
        /// </summary>
        private TextBox _UploadURLTextBox;

        internal virtual TextBox UploadURLTextBox
        {
            get
            {
                return _UploadURLTextBox;
            }

            // Moves UploadURLTextBox_KeyUp to the new box.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                KeyEventHandler value_KeyUp = UploadURLTextBox_KeyUp;
                TextBox withEvents_Field = _UploadURLTextBox;
                if (withEvents_Field != null)
                {
                    withEvents_Field.KeyUp -= value_KeyUp;
                }

                _UploadURLTextBox = value;
                withEvents_Field = _UploadURLTextBox;
                if (withEvents_Field != null)
                {
                    withEvents_Field.KeyUp += value_KeyUp;
                }
            }
        }

        /// <summary>
        /// Backing field for the checkbox feeding m_EnableFTP; checking it does not enable or
        /// disable FTPGroupBox.
        /// </summary>
        private CheckBox _EnableFTPCheckBox;

        internal virtual CheckBox EnableFTPCheckBox
        {
            get
            {
                return _EnableFTPCheckBox;
            }

            // Swaps EnableFTPCheckBox_Click between controls.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = EnableFTPCheckBox_Click;
                CheckBox withEvents_Field = _EnableFTPCheckBox;
                if (withEvents_Field != null)
                {
                    withEvents_Field.Click -= value_Click;
                }

                _EnableFTPCheckBox = value;
                withEvents_Field = _EnableFTPCheckBox;
                if (withEvents_Field != null)
                {
                    withEvents_Field.Click += value_Click;
                }
            }
        }

        /// <summary>
        /// Frame around the FTP destination box, caption and browse button; it carries no handlers.
        /// </summary>
        private GroupBox _FTPGroupBox;

        internal virtual GroupBox FTPGroupBox
        {
            get
            {
                return _FTPGroupBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _FTPGroupBox = value;
            }
        }

        /// <summary>
        /// Frame around the GZip size caption and box; it carries no handlers.
        /// </summary>
        private GroupBox _GZipGroupBox;

        internal virtual GroupBox GZipGroupBox
        {
            get
            {
                return _GZipGroupBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GZipGroupBox = value;
            }
        }

        /// <summary>
        /// Backing field for the checkbox feeding m_EnableGZip.
        /// </summary>
        private CheckBox _EnableGZipCheckBox;

        internal virtual CheckBox EnableGZipCheckBox
        {
            get
            {
                return _EnableGZipCheckBox;
            }

            // Swaps EnableGZipCheckBox_Click between controls.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = EnableGZipCheckBox_Click;
                CheckBox withEvents_Field = _EnableGZipCheckBox;
                if (withEvents_Field != null)
                {
                    withEvents_Field.Click -= value_Click;
                }

                _EnableGZipCheckBox = value;
                withEvents_Field = _EnableGZipCheckBox;
                if (withEvents_Field != null)
                {
                    withEvents_Field.Click += value_Click;
                }
            }
        }

        /// <summary>
        /// Backing field for the FTP destination box, which is written both by typing and by
        /// FTPBrowseButton_Click.
        /// </summary>
        private TextBox _FTPDestTextBox;

        internal virtual TextBox FTPDestTextBox
        {
            get
            {
                return _FTPDestTextBox;
            }

            // Moves FTPDestTextBox_KeyUp to the new box.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                KeyEventHandler value_KeyUp = FTPDestTextBox_KeyUp;
                TextBox withEvents_Field = _FTPDestTextBox;
                if (withEvents_Field != null)
                {
                    withEvents_Field.KeyUp -= value_KeyUp;
                }

                _FTPDestTextBox = value;
                withEvents_Field = _FTPDestTextBox;
                if (withEvents_Field != null)
                {
                    withEvents_Field.KeyUp += value_KeyUp;
                }
            }
        }

        /// <summary>
        /// Backing field for the box whose text is converted into m_GZipMaximumFileSize on every
        /// key-up.
        /// </summary>
        private TextBox _GZipMaxSizeTextBox;

        internal virtual TextBox GZipMaxSizeTextBox
        {
            get
            {
                return _GZipMaxSizeTextBox;
            }

            // Moves GZipMaxSizeTextBox_KeyUp to the new box; that handler may rewrite the box's
            // own text to "0".
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                KeyEventHandler value_KeyUp = GZipMaxSizeTextBox_KeyUp;
                TextBox withEvents_Field = _GZipMaxSizeTextBox;
                if (withEvents_Field != null)
                {
                    withEvents_Field.KeyUp -= value_KeyUp;
                }

                _GZipMaxSizeTextBox = value;
                withEvents_Field = _GZipMaxSizeTextBox;
                if (withEvents_Field != null)
                {
                    withEvents_Field.KeyUp += value_KeyUp;
                }
            }
        }

        /// <summary>
        /// Caption inside FTPGroupBox; it has no handlers.
        /// </summary>
        private Label _FTPDestLabel;

        internal virtual Label FTPDestLabel
        {
            get
            {
                return _FTPDestLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _FTPDestLabel = value;
            }
        }

        /// <summary>
        /// Caption shown beside the GZip maximum size box; it has no handlers.
        /// </summary>
        private Label _Label1;

        internal virtual Label Label1
        {
            get
            {
                return _Label1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        /// <summary>
        /// Backing field for the button that fills the FTP destination from the shared folder
        /// dialog.
        /// </summary>
        private Button _FTPBrowseButton;

        internal virtual Button FTPBrowseButton
        {
            get
            {
                return _FTPBrowseButton;
            }

            // Swaps FTPBrowseButton_Click between controls; the button is disabled with the rest
            // of its page while uploading.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = FTPBrowseButton_Click;
                Button withEvents_Field = _FTPBrowseButton;
                if (withEvents_Field != null)
                {
                    withEvents_Field.Click -= value_Click;
                }

                _FTPBrowseButton = value;
                withEvents_Field = _FTPBrowseButton;
                if (withEvents_Field != null)
                {
                    withEvents_Field.Click += value_Click;
                }
            }
        }
    }
}
