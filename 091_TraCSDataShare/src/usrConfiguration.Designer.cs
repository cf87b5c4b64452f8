using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace TraCS_Data_Share
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    
    public class usrConfiguration : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;

        public usrConfiguration()
        {
            InitializeComponent();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private string DialogToShow = "";
        
        public delegate void AutoUploadStartedEventHandler(bool Started);
        private AutoUploadStartedEventHandler AutoUploadStartedEvent;
        
        public event AutoUploadStartedEventHandler AutoUploadStarted
        {
            add
            {
                AutoUploadStartedEventHandler handler = AutoUploadStartedEvent;
                AutoUploadStartedEventHandler handler2;
                do
                {
                    handler2 = handler;
                    AutoUploadStartedEventHandler handler3 = (AutoUploadStartedEventHandler)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref AutoUploadStartedEvent, handler3, handler2);
                }
                while (handler != handler2);
            }
            
            remove
            {
                AutoUploadStartedEventHandler handler = AutoUploadStartedEvent;
                AutoUploadStartedEventHandler handler2;
                do
                {
                    handler2 = handler;
                    AutoUploadStartedEventHandler handler3 = (AutoUploadStartedEventHandler)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref AutoUploadStartedEvent, handler3, handler2);
                }
                while (handler != handler2);
            }
        }
        public delegate void ConfigurationSettingsChangedEventHandler();
        private ConfigurationSettingsChangedEventHandler ConfigurationSettingsChangedEvent;

        public event ConfigurationSettingsChangedEventHandler ConfigurationSettingsChanged
        {
            add
            {
                ConfigurationSettingsChangedEventHandler handler = ConfigurationSettingsChangedEvent;
                ConfigurationSettingsChangedEventHandler handler2;
                do
                {
                    handler2 = handler;
                    ConfigurationSettingsChangedEventHandler handler3 = (ConfigurationSettingsChangedEventHandler)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref ConfigurationSettingsChangedEvent, handler3, handler2);
                }
                while (handler != handler2);
            }

            remove
            {
                ConfigurationSettingsChangedEventHandler handler = ConfigurationSettingsChangedEvent;
                ConfigurationSettingsChangedEventHandler handler2;
                do
                {
                    handler2 = handler;
                    ConfigurationSettingsChangedEventHandler handler3 = (ConfigurationSettingsChangedEventHandler)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref ConfigurationSettingsChangedEvent, handler3, handler2);
                }
                while (handler != handler2);
            }
        }
        private bool m_UseAutoUpload = false;
        public bool UseAutoUpload
        {
            get { return m_UseAutoUpload; }
            set
            {
                m_UseAutoUpload = value;
                AutoUploadCheckBox.Checked = m_UseAutoUpload;
            }
        }
        
        private string m_SourcePath = "";
        public string SourcePath
        {
            get { return m_SourcePath; }
            set
            {
                m_SourcePath = value;
                SourcePathTextBox.Text = m_SourcePath;
            }
        }

        private string m_zalveroGenericSourcePath = "";
        public string ZALVEROGenericSourcePath
        {
            get { return m_zalveroGenericSourcePath; }
            set
            {
                m_zalveroGenericSourcePath = value;
            }
        }

        private string m_DestinationPath = "";
        public string DestinationPath
        {
            get { return m_DestinationPath; }
            set
            {
                m_DestinationPath = value;
                DestinationPathTextBox.Text = m_DestinationPath;
            }
        }
        
        private bool m_DeleteFilesOnOff = false;
        public bool DeleteFilesOnOff
        {
            get { return m_DeleteFilesOnOff; }
            set
            {
                m_DeleteFilesOnOff = value;
                DeleteCheckBox.Checked = m_DeleteFilesOnOff;
            }
        }
        
        private bool m_ActivityMessagesOnOff = false;
        public bool ActivityMessagesOnOff
        {
            get { return m_ActivityMessagesOnOff; }
            set
            {
                m_ActivityMessagesOnOff = value;
                ActivityCheckBox.Checked = m_ActivityMessagesOnOff;
            }
        }

        private bool m_LogToFileOnOff = false;
        public bool LogToFileOnOff
        {
            get { return m_LogToFileOnOff; }
            set
            {
                m_LogToFileOnOff = value;
                LogCheckBox.Checked = m_LogToFileOnOff;
            }
        }
        
        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.TabConfiguration = new System.Windows.Forms.TabControl();
            this.TabAutoUpload = new System.Windows.Forms.TabPage();
            this.BrowseDestPathButton = new System.Windows.Forms.Button();
            this.BrowseSourcePathButton = new System.Windows.Forms.Button();
            this.AutoUploadGroupBox = new System.Windows.Forms.GroupBox();
            this.StopUploadLabel = new System.Windows.Forms.Label();
            this.StartUploadLabel = new System.Windows.Forms.Label();
            this.DeleteCheckBox = new System.Windows.Forms.CheckBox();
            this.DestinationPathTextBox = new System.Windows.Forms.TextBox();
            this.DestinationPathLabel = new System.Windows.Forms.Label();
            this.SourcePathTextBox = new System.Windows.Forms.TextBox();
            this.SourcePathLabel = new System.Windows.Forms.Label();
            this.AutoUploadCheckBox = new System.Windows.Forms.CheckBox();
            this.TabLogging = new System.Windows.Forms.TabPage();
            this.LogCheckBox = new System.Windows.Forms.CheckBox();
            this.ActivityCheckBox = new System.Windows.Forms.CheckBox();
            this.FolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.TabConfiguration.SuspendLayout();
            this.TabAutoUpload.SuspendLayout();
            this.AutoUploadGroupBox.SuspendLayout();
            this.TabLogging.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabConfiguration
            // 
            this.TabConfiguration.Controls.Add(this.TabAutoUpload);
            this.TabConfiguration.Controls.Add(this.TabLogging);
            this.TabConfiguration.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TabConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabConfiguration.Font = new System.Drawing.Font("Arial", 9.0f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TabConfiguration.Location = new System.Drawing.Point(0, 0);
            this.TabConfiguration.Margin = new System.Windows.Forms.Padding(0);
            this.TabConfiguration.Name = "TabConfiguration";
            this.TabConfiguration.SelectedIndex = 0;
            this.TabConfiguration.Size = new System.Drawing.Size(575, 450);
            this.TabConfiguration.TabIndex = 0;
            // 
            // TabAutoUpload
            // 
            this.TabAutoUpload.BackColor = System.Drawing.Color.White;
            this.TabAutoUpload.Controls.Add(this.BrowseDestPathButton);
            this.TabAutoUpload.Controls.Add(this.BrowseSourcePathButton);
            this.TabAutoUpload.Controls.Add(this.AutoUploadGroupBox);
            this.TabAutoUpload.Controls.Add(this.DeleteCheckBox);
            this.TabAutoUpload.Controls.Add(this.DestinationPathTextBox);
            this.TabAutoUpload.Controls.Add(this.DestinationPathLabel);
            this.TabAutoUpload.Controls.Add(this.SourcePathTextBox);
            this.TabAutoUpload.Controls.Add(this.SourcePathLabel);
            this.TabAutoUpload.Controls.Add(this.AutoUploadCheckBox);
            this.TabAutoUpload.Cursor = System.Windows.Forms.Cursors.Default;
            this.TabAutoUpload.Location = new System.Drawing.Point(4, 24);
            this.TabAutoUpload.Name = "TabAutoUpload";
            this.TabAutoUpload.Padding = new System.Windows.Forms.Padding(3);
            this.TabAutoUpload.Size = new System.Drawing.Size(567, 422);
            this.TabAutoUpload.TabIndex = 0;
            this.TabAutoUpload.Text = "Auto Upload";
            // 
            // BrowseDestPathButton
            // 
            this.BrowseDestPathButton.AutoSize = true;
            this.BrowseDestPathButton.Font = new System.Drawing.Font("Arial", 9.0f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.BrowseDestPathButton.Location = new System.Drawing.Point(470, 115);
            this.BrowseDestPathButton.Name = "BrowseDestPathButton";
            this.BrowseDestPathButton.Size = new System.Drawing.Size(70, 25);
            this.BrowseDestPathButton.TabIndex = 7;
            this.BrowseDestPathButton.Text = "Browse...";
            this.BrowseDestPathButton.UseVisualStyleBackColor = true;
            // 
            // BrowseSourcePathButton
            // 
            this.BrowseSourcePathButton.AutoSize = true;
            this.BrowseSourcePathButton.Font = new System.Drawing.Font("Arial", 9.0f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.BrowseSourcePathButton.Location = new System.Drawing.Point(470, 74);
            this.BrowseSourcePathButton.Name = "BrowseSourcePathButton";
            this.BrowseSourcePathButton.Size = new System.Drawing.Size(68, 25);
            this.BrowseSourcePathButton.TabIndex = 4;
            this.BrowseSourcePathButton.Text = "Browse...";
            this.BrowseSourcePathButton.UseVisualStyleBackColor = true;
            // 
            // AutoUploadGroupBox
            // 
            this.AutoUploadGroupBox.Controls.Add(this.StopUploadLabel);
            this.AutoUploadGroupBox.Controls.Add(this.StartUploadLabel);
            this.AutoUploadGroupBox.Location = new System.Drawing.Point(228, 18);
            this.AutoUploadGroupBox.Name = "AutoUploadGroupBox";
            this.AutoUploadGroupBox.Size = new System.Drawing.Size(176, 41);
            this.AutoUploadGroupBox.TabIndex = 1;
            this.AutoUploadGroupBox.TabStop = false;
            // 
            // StopUploadLabel
            // 
            this.StopUploadLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.StopUploadLabel.Font = new System.Drawing.Font("Arial", 9.0f, System.Drawing.FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.StopUploadLabel.ForeColor = System.Drawing.Color.Blue;
            this.StopUploadLabel.Location = new System.Drawing.Point(95, 17);
            this.StopUploadLabel.Name = "StopUploadLabel";
            this.StopUploadLabel.Size = new System.Drawing.Size(80, 18);
            this.StopUploadLabel.TabIndex = 1;
            this.StopUploadLabel.Text = "Stop Service";
            // 
            // StartUploadLabel
            // 
            this.StartUploadLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.StartUploadLabel.Font = new System.Drawing.Font("Arial", 9.0f, System.Drawing.FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.StartUploadLabel.ForeColor = System.Drawing.Color.Blue;
            this.StartUploadLabel.Location = new System.Drawing.Point(6, 17);
            this.StartUploadLabel.Name = "StartUploadLabel";
            this.StartUploadLabel.Size = new System.Drawing.Size(83, 18);
            this.StartUploadLabel.TabIndex = 0;
            this.StartUploadLabel.Text = "Start Service";
            // 
            // DeleteCheckBox
            // 
            this.DeleteCheckBox.AutoSize = true;
            this.DeleteCheckBox.Font = new System.Drawing.Font("Arial", 9.0f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.DeleteCheckBox.Location = new System.Drawing.Point(35, 160);
            this.DeleteCheckBox.Name = "DeleteCheckBox";
            this.DeleteCheckBox.Size = new System.Drawing.Size(134, 19);
            this.DeleteCheckBox.TabIndex = 8;
            this.DeleteCheckBox.Text = "Delete Source Files";
            this.DeleteCheckBox.UseVisualStyleBackColor = true;
            // 
            // DestinationPathTextBox
            // 
            this.DestinationPathTextBox.Location = new System.Drawing.Point(151, 117);
            this.DestinationPathTextBox.Name = "DestinationPathTextBox";
            this.DestinationPathTextBox.Size = new System.Drawing.Size(313, 21);
            this.DestinationPathTextBox.TabIndex = 6;
            // 
            // DestinationPathLabel
            // 
            this.DestinationPathLabel.AutoSize = true;
            this.DestinationPathLabel.Font = new System.Drawing.Font("Arial", 9.0f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.DestinationPathLabel.Location = new System.Drawing.Point(35, 120);
            this.DestinationPathLabel.Name = "DestinationPathLabel";
            this.DestinationPathLabel.Size = new System.Drawing.Size(104, 15);
            this.DestinationPathLabel.TabIndex = 5;
            this.DestinationPathLabel.Text = "Destination Path :";
            // 
            // SourcePathTextBox
            // 
            this.SourcePathTextBox.Location = new System.Drawing.Point(151, 76);
            this.SourcePathTextBox.Name = "SourcePathTextBox";
            this.SourcePathTextBox.Size = new System.Drawing.Size(313, 21);
            this.SourcePathTextBox.TabIndex = 3;
            // 
            // SourcePathLabel
            // 
            this.SourcePathLabel.AutoSize = true;
            this.SourcePathLabel.Font = new System.Drawing.Font("Arial", 9.0f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.SourcePathLabel.Location = new System.Drawing.Point(35, 80);
            this.SourcePathLabel.Name = "SourcePathLabel";
            this.SourcePathLabel.Size = new System.Drawing.Size(80, 15);
            this.SourcePathLabel.TabIndex = 2;
            this.SourcePathLabel.Text = "Source Path :";
            // 
            // AutoUploadCheckBox
            // 
            this.AutoUploadCheckBox.AutoSize = true;
            this.AutoUploadCheckBox.Font = new System.Drawing.Font("Arial", 9.0f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.AutoUploadCheckBox.Location = new System.Drawing.Point(35, 40);
            this.AutoUploadCheckBox.Name = "AutoUploadCheckBox";
            this.AutoUploadCheckBox.Size = new System.Drawing.Size(194, 19);
            this.AutoUploadCheckBox.TabIndex = 0;
            this.AutoUploadCheckBox.Text = "Use Auto Upload ........................";
            this.AutoUploadCheckBox.UseVisualStyleBackColor = true;
            // 
            // TabLogging
            // 
            this.TabLogging.BackColor = System.Drawing.Color.White;
            this.TabLogging.Controls.Add(this.LogCheckBox);
            this.TabLogging.Controls.Add(this.ActivityCheckBox);
            this.TabLogging.Cursor = System.Windows.Forms.Cursors.Default;
            this.TabLogging.Location = new System.Drawing.Point(4, 24);
            this.TabLogging.Name = "TabLogging";
            this.TabLogging.Padding = new System.Windows.Forms.Padding(3);
            this.TabLogging.Size = new System.Drawing.Size(567, 422);
            this.TabLogging.TabIndex = 1;
            this.TabLogging.Text = "System Logging";
            // 
            // LogCheckBox
            // 
            this.LogCheckBox.AutoSize = true;
            this.LogCheckBox.Font = new System.Drawing.Font("Arial", 9.0f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.LogCheckBox.Location = new System.Drawing.Point(35, 80);
            this.LogCheckBox.Name = "LogCheckBox";
            this.LogCheckBox.Size = new System.Drawing.Size(113, 19);
            this.LogCheckBox.TabIndex = 1;
            this.LogCheckBox.Text = "Save to Log File";
            this.LogCheckBox.UseVisualStyleBackColor = true;
            // 
            // ActivityCheckBox
            // 
            this.ActivityCheckBox.AutoSize = true;
            this.ActivityCheckBox.Font = new System.Drawing.Font("Arial", 9.0f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ActivityCheckBox.Location = new System.Drawing.Point(35, 40);
            this.ActivityCheckBox.Name = "ActivityCheckBox";
            this.ActivityCheckBox.Size = new System.Drawing.Size(166, 19);
            this.ActivityCheckBox.TabIndex = 0;
            this.ActivityCheckBox.Text = "Display Activity Messages";
            this.ActivityCheckBox.UseVisualStyleBackColor = true;
            // 
            // FolderBrowserDialog
            // 
            this.FolderBrowserDialog.Description = "Select a path";
            this.FolderBrowserDialog.ShowNewFolderButton = false;
            // 
            // usrConfiguration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.TabConfiguration);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "usrConfiguration";
            this.Size = new System.Drawing.Size(575, 450);
            this.TabConfiguration.ResumeLayout(false);
            this.TabAutoUpload.ResumeLayout(false);
            this.TabAutoUpload.PerformLayout();
            this.AutoUploadGroupBox.ResumeLayout(false);
            this.TabLogging.ResumeLayout(false);
            this.TabLogging.PerformLayout();
            this.ResumeLayout(false);
        }
        private System.Windows.Forms.TabControl _TabConfiguration;

        internal virtual System.Windows.Forms.TabControl TabConfiguration
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _TabConfiguration;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TabConfiguration = value;
            }
        }
        private System.Windows.Forms.TabPage _TabAutoUpload;

        internal virtual System.Windows.Forms.TabPage TabAutoUpload
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _TabAutoUpload;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TabAutoUpload = value;
            }
        }

        private System.Windows.Forms.TabPage _TabLogging;

        internal virtual System.Windows.Forms.TabPage TabLogging
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _TabLogging;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TabLogging = value;
            }
        }
        private System.Windows.Forms.CheckBox _AutoUploadCheckBox;

        internal virtual System.Windows.Forms.CheckBox AutoUploadCheckBox
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _AutoUploadCheckBox;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = new EventHandler(AutoUploadCheckBox_Click);
                if (_AutoUploadCheckBox != null)
                {
                    _AutoUploadCheckBox.Click -= value2;
                }
                _AutoUploadCheckBox = value;
                if (_AutoUploadCheckBox != null)
                {
                    _AutoUploadCheckBox.Click += value2;
                }
            }
        }

        private System.Windows.Forms.CheckBox _LogCheckBox;

        internal virtual System.Windows.Forms.CheckBox LogCheckBox
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _LogCheckBox;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = new EventHandler(LogCheckBox_Click);
                if (_LogCheckBox != null)
                {
                    _LogCheckBox.Click -= value2;
                }
                _LogCheckBox = value;
                if (_LogCheckBox != null)
                {
                    _LogCheckBox.Click += value2;
                }
            }
        }
        private System.Windows.Forms.CheckBox _ActivityCheckBox;

        internal virtual System.Windows.Forms.CheckBox ActivityCheckBox
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _ActivityCheckBox;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = new EventHandler(ActivityCheckBox_Click);
                if (_ActivityCheckBox != null)
                {
                    _ActivityCheckBox.Click -= value2;
                }
                _ActivityCheckBox = value;
                if (_ActivityCheckBox != null)
                {
                    _ActivityCheckBox.Click += value2;
                }
            }
        }
        private System.Windows.Forms.TextBox _SourcePathTextBox;

        internal virtual System.Windows.Forms.TextBox SourcePathTextBox
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _SourcePathTextBox;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.ComponentModel.CancelEventHandler value2 = new System.ComponentModel.CancelEventHandler(SourcePathTextBox_Validating);
                if (_SourcePathTextBox != null)
                {
                    _SourcePathTextBox.Validating -= value2;
                }
                _SourcePathTextBox = value;
                if (_SourcePathTextBox != null)
                {
                    _SourcePathTextBox.Validating += value2;
                }
            }
        }
        private System.Windows.Forms.Label _SourcePathLabel;

        internal virtual System.Windows.Forms.Label SourcePathLabel
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _SourcePathLabel;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _SourcePathLabel = value;
            }
        }
        private System.Windows.Forms.TextBox _DestinationPathTextBox;

        internal virtual System.Windows.Forms.TextBox DestinationPathTextBox
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _DestinationPathTextBox;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.ComponentModel.CancelEventHandler value2 = new System.ComponentModel.CancelEventHandler(DestinationPathTextBox_Validating);
                if (_DestinationPathTextBox != null)
                {
                    _DestinationPathTextBox.Validating -= value2;
                }
                _DestinationPathTextBox = value;
                if (_DestinationPathTextBox != null)
                {
                    _DestinationPathTextBox.Validating += value2;
                }
            }
        }
        private System.Windows.Forms.Label _DestinationPathLabel;

        internal virtual System.Windows.Forms.Label DestinationPathLabel
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _DestinationPathLabel;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _DestinationPathLabel = value;
            }
        }
        private System.Windows.Forms.CheckBox _DeleteCheckBox;

        internal virtual System.Windows.Forms.CheckBox DeleteCheckBox
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _DeleteCheckBox;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = new EventHandler(DeleteCheckBox_Click);
                if (_DeleteCheckBox != null)
                {
                    _DeleteCheckBox.Click -= value2;
                }
                _DeleteCheckBox = value;
                if (_DeleteCheckBox != null)
                {
                    _DeleteCheckBox.Click += value2;
                }
            }
        }
        private System.Windows.Forms.GroupBox _AutoUploadGroupBox;

        internal virtual System.Windows.Forms.GroupBox AutoUploadGroupBox
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _AutoUploadGroupBox;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _AutoUploadGroupBox = value;
            }
        }
        private System.Windows.Forms.Label _StartUploadLabel;

        internal virtual System.Windows.Forms.Label StartUploadLabel
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _StartUploadLabel;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = new EventHandler(StartUploadLabel_Click);
                EventHandler value3 = new EventHandler(StartUploadLabel_MouseEnter);
                EventHandler value4 = new EventHandler(StartUploadLabel_MouseLeave);
                if (_StartUploadLabel != null)
                {
                    _StartUploadLabel.Click -= value2;
                    _StartUploadLabel.MouseEnter -= value3;
                    _StartUploadLabel.MouseLeave -= value4;
                }
                _StartUploadLabel = value;
                if (_StartUploadLabel != null)
                {
                    _StartUploadLabel.Click += value2;
                    _StartUploadLabel.MouseEnter += value3;
                    _StartUploadLabel.MouseLeave += value4;
                }
            }
        }
        
        private void StartUploadLabel_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (StartUploadLabel.Enabled == true)
            {
                StartUploadLabel.Enabled = false;
                StopUploadLabel.Enabled = true;
                AutoUploadCheckBox.Enabled = false;
                SourcePathTextBox.Enabled = false;
                DestinationPathTextBox.Enabled = false;
                DeleteCheckBox.Enabled = false;
                TabLogging.Enabled = false;
                BrowseSourcePathButton.Enabled = false;
                BrowseDestPathButton.Enabled = false;
                if (AutoUploadStartedEvent != null)
                {
                    AutoUploadStartedEvent(true);
                }
            }
        }
        private System.Windows.Forms.Label _StopUploadLabel;

        internal virtual System.Windows.Forms.Label StopUploadLabel
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _StopUploadLabel;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = new EventHandler(StopUploadLabel_Click);
                EventHandler value3 = new EventHandler(StopUploadLabel_MouseEnter);
                EventHandler value4 = new EventHandler(StopUploadLabel_MouseLeave);
                if (_StopUploadLabel != null)
                {
                    _StopUploadLabel.Click -= value2;
                    _StopUploadLabel.MouseEnter -= value3;
                    _StopUploadLabel.MouseLeave -= value4;
                }
                _StopUploadLabel = value;
                if (_StopUploadLabel != null)
                {
                    _StopUploadLabel.Click += value2;
                    _StopUploadLabel.MouseEnter += value3;
                    _StopUploadLabel.MouseLeave += value4;
                }
            }
        }
        
        private void StopUploadLabel_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (StopUploadLabel.Enabled == true)
            {
                StartUploadLabel.Enabled = true;
                StopUploadLabel.Enabled = false;
                AutoUploadCheckBox.Enabled = true;
                SourcePathTextBox.Enabled = true;
                DestinationPathTextBox.Enabled = true;
                DeleteCheckBox.Enabled = true;
                TabLogging.Enabled = true;
                BrowseSourcePathButton.Enabled = true;
                BrowseDestPathButton.Enabled = true;
                if (AutoUploadStartedEvent != null)
                {
                    AutoUploadStartedEvent(false);
                }
            }
        }
        
        private void StartUploadLabel_MouseEnter(System.Object eventSender, System.EventArgs eventArgs)
        {
            StartUploadLabel.ForeColor = Color.DarkViolet;
        }
        
        private void StartUploadLabel_MouseLeave(System.Object eventSender, System.EventArgs eventArgs)
        {
            StartUploadLabel.ForeColor = Color.Blue;
        }
        
        private void StopUploadLabel_MouseEnter(System.Object eventSender, System.EventArgs eventArgs)
        {
            StopUploadLabel.ForeColor = Color.DarkViolet;
        }
        
        private void StopUploadLabel_MouseLeave(System.Object eventSender, System.EventArgs eventArgs)
        {
            StopUploadLabel.ForeColor = Color.Blue;
        }
        
        private void ActivityCheckBox_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            m_ActivityMessagesOnOff = ActivityCheckBox.Checked;
            if (ConfigurationSettingsChangedEvent != null) ConfigurationSettingsChangedEvent();
        }
        
        private void LogCheckBox_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            m_LogToFileOnOff = LogCheckBox.Checked;
            if (ConfigurationSettingsChangedEvent != null) ConfigurationSettingsChangedEvent();
        }
        
        private void AutoUploadCheckBox_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            m_UseAutoUpload = AutoUploadCheckBox.Checked;
            if (ConfigurationSettingsChangedEvent != null) ConfigurationSettingsChangedEvent();
        }
        

        private void DeleteCheckBox_Click(object sender, System.EventArgs e)
        {
            m_DeleteFilesOnOff = DeleteCheckBox.Checked;
            if (ConfigurationSettingsChangedEvent != null) ConfigurationSettingsChangedEvent();
        }

        private void BrowseSourcePathButton_Click(Object eventSender, System.EventArgs eventArgs)
        {
            FolderBrowserDialog.Description = "Choose a source path";
            if (FolderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                SourcePathTextBox.Text = FolderBrowserDialog.SelectedPath;
                m_SourcePath = SourcePathTextBox.Text;
                if (ConfigurationSettingsChangedEvent != null) ConfigurationSettingsChangedEvent();
            }
        }

        private void BrowseDestPathButton_Click(Object eventSender, System.EventArgs eventArgs)
        {
            FolderBrowserDialog.Description = "Choose a destination path";
            if (FolderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                DestinationPathTextBox.Text = FolderBrowserDialog.SelectedPath;
                m_DestinationPath = DestinationPathTextBox.Text;
                if (ConfigurationSettingsChangedEvent != null) ConfigurationSettingsChangedEvent();
            }
        }

        private System.Windows.Forms.Button _BrowseDestPathButton;

        internal virtual System.Windows.Forms.Button BrowseDestPathButton
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _BrowseDestPathButton;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = new EventHandler(BrowseDestPathButton_Click);
                if (_BrowseDestPathButton != null)
                {
                    _BrowseDestPathButton.Click -= value2;
                }
                _BrowseDestPathButton = value;
                if (_BrowseDestPathButton != null)
                {
                    _BrowseDestPathButton.Click += value2;
                }
            }
        }
        private System.Windows.Forms.Button _BrowseSourcePathButton;

        internal virtual System.Windows.Forms.Button BrowseSourcePathButton
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _BrowseSourcePathButton;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = new EventHandler(BrowseSourcePathButton_Click);
                if (_BrowseSourcePathButton != null)
                {
                    _BrowseSourcePathButton.Click -= value2;
                }
                _BrowseSourcePathButton = value;
                if (_BrowseSourcePathButton != null)
                {
                    _BrowseSourcePathButton.Click += value2;
                }
            }
        }
        private System.Windows.Forms.FolderBrowserDialog _FolderBrowserDialog;

        internal virtual System.Windows.Forms.FolderBrowserDialog FolderBrowserDialog
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _FolderBrowserDialog;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _FolderBrowserDialog = value;
            }
        }
        
        private void SourcePathTextBox_Validating(System.Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
        {
            m_SourcePath = SourcePathTextBox.Text;
            if (ConfigurationSettingsChangedEvent != null) ConfigurationSettingsChangedEvent();
        }

        private void DestinationPathTextBox_Validating(System.Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
        {
            m_DestinationPath = DestinationPathTextBox.Text;
            if (ConfigurationSettingsChangedEvent != null) ConfigurationSettingsChangedEvent();
       }
    }
}
