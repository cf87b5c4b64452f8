namespace QuaveVik.Zalvero.Fox.Host.Views {
    
    
    public partial class MainWindowView {
        
        private System.ComponentModel.IContainer components;
        
        private System.Windows.Forms.ToolStripMenuItem closeMenuItem;
        
        private System.Windows.Forms.ToolStripMenuItem restoreMenuItem;
        
        private System.Windows.Forms.TabPage tabPageInputConfig;
        
        private System.Windows.Forms.TabControl tabControlConfiguration;
        
        private System.Windows.Forms.TabPage tabPageOutputConfig;
        
        private System.Windows.Forms.TabPage tabPageConfiguration;
        
        private System.Windows.Forms.CheckBox checkBoxAutoStart;
        
        private System.Windows.Forms.TabPage tabPageDiagnostics;
        
        private System.Windows.Forms.TabControl tabControlDiagnostics;
        
        private System.Windows.Forms.TabPage tabPageInputDiag;
        
        private System.Windows.Forms.TabPage tabPageOutputDiag;
        
        private System.Windows.Forms.TabControl tabControlMain;
        
        private System.Windows.Forms.Button buttonStopInterface;
        
        private System.Windows.Forms.SplitContainer splitContainerMain;
        
        private System.Windows.Forms.Button cmdRmsDataPath;
        
        private System.Windows.Forms.TextBox txtRmsDataPath;
        
        private System.Windows.Forms.Label labelDataDirectory;
        
        private System.Windows.Forms.GroupBox groupBoxInterface;
        
        private System.Windows.Forms.Button buttonStartInterface;
        
        private System.Windows.Forms.NotifyIcon notifyIcon;
        
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        
        private System.Windows.Forms.Timer timer1;
        
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        
        private System.Windows.Forms.ToolTip toolTipStartInterface1;
        
        private System.Windows.Forms.ToolTip tooltip;
        
        private System.Windows.Forms.Label labelExeDirectory;
        
        private System.Windows.Forms.Button cmsRmsExePath;
        
        private System.Windows.Forms.TextBox txtRmsExePath;
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindowView));
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.closeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageInputConfig = new System.Windows.Forms.TabPage();
            this.tabControlConfiguration = new System.Windows.Forms.TabControl();
            this.tabPageOutputConfig = new System.Windows.Forms.TabPage();
            this.tabPageConfiguration = new System.Windows.Forms.TabPage();
            this.checkBoxAutoStart = new System.Windows.Forms.CheckBox();
            this.tabPageDiagnostics = new System.Windows.Forms.TabPage();
            this.tabControlDiagnostics = new System.Windows.Forms.TabControl();
            this.tabPageInputDiag = new System.Windows.Forms.TabPage();
            this.tabPageOutputDiag = new System.Windows.Forms.TabPage();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.buttonStopInterface = new System.Windows.Forms.Button();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.labelExeDirectory = new System.Windows.Forms.Label();
            this.cmsRmsExePath = new System.Windows.Forms.Button();
            this.txtRmsExePath = new System.Windows.Forms.TextBox();
            this.cmdRmsDataPath = new System.Windows.Forms.Button();
            this.txtRmsDataPath = new System.Windows.Forms.TextBox();
            this.labelDataDirectory = new System.Windows.Forms.Label();
            this.groupBoxInterface = new System.Windows.Forms.GroupBox();
            this.buttonStartInterface = new System.Windows.Forms.Button();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolTipStartInterface1 = new System.Windows.Forms.ToolTip(this.components);
            this.tooltip = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip.SuspendLayout();
            this.tabControlConfiguration.SuspendLayout();
            this.tabPageConfiguration.SuspendLayout();
            this.tabPageDiagnostics.SuspendLayout();
            this.tabControlDiagnostics.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.groupBoxInterface.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.closeMenuItem,
            this.restoreMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(129, 52);
            // 
            // closeMenuItem
            // 
            this.closeMenuItem.Name = "closeMenuItem";
            this.closeMenuItem.Size = new System.Drawing.Size(128, 24);
            this.closeMenuItem.Text = "Close";
            // 
            // restoreMenuItem
            // 
            this.restoreMenuItem.Name = "restoreMenuItem";
            this.restoreMenuItem.Size = new System.Drawing.Size(128, 24);
            this.restoreMenuItem.Text = "Restore";
            // 
            // tabPageInputConfig
            // 
            this.tabPageInputConfig.Location = new System.Drawing.Point(4, 25);
            this.tabPageInputConfig.Margin = new System.Windows.Forms.Padding(4);
            this.tabPageInputConfig.Name = "tabPageInputConfig";
            this.tabPageInputConfig.Padding = new System.Windows.Forms.Padding(4);
            this.tabPageInputConfig.Size = new System.Drawing.Size(766, 436);
            this.tabPageInputConfig.TabIndex = 0;
            this.tabPageInputConfig.Text = "Input";
            this.tabPageInputConfig.UseVisualStyleBackColor = true;
            this.tabPageInputConfig.Leave += new System.EventHandler(this.tabPageInputConfig_Leave);
            // 
            // tabControlConfiguration
            // 
            this.tabControlConfiguration.Controls.Add(this.tabPageInputConfig);
            this.tabControlConfiguration.Controls.Add(this.tabPageOutputConfig);
            this.tabControlConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlConfiguration.Location = new System.Drawing.Point(4, 4);
            this.tabControlConfiguration.Margin = new System.Windows.Forms.Padding(4);
            this.tabControlConfiguration.Name = "tabControlConfiguration";
            this.tabControlConfiguration.SelectedIndex = 0;
            this.tabControlConfiguration.Size = new System.Drawing.Size(774, 465);
            this.tabControlConfiguration.TabIndex = 0;
            // 
            // tabPageOutputConfig
            // 
            this.tabPageOutputConfig.Location = new System.Drawing.Point(4, 25);
            this.tabPageOutputConfig.Margin = new System.Windows.Forms.Padding(4);
            this.tabPageOutputConfig.Name = "tabPageOutputConfig";
            this.tabPageOutputConfig.Padding = new System.Windows.Forms.Padding(4);
            this.tabPageOutputConfig.Size = new System.Drawing.Size(766, 436);
            this.tabPageOutputConfig.TabIndex = 1;
            this.tabPageOutputConfig.Text = "Output";
            this.tabPageOutputConfig.UseVisualStyleBackColor = true;
            this.tabPageOutputConfig.Leave += new System.EventHandler(this.tabPageOutputConfig_Leave);
            // 
            // tabPageConfiguration
            // 
            this.tabPageConfiguration.Controls.Add(this.tabControlConfiguration);
            this.tabPageConfiguration.Location = new System.Drawing.Point(4, 25);
            this.tabPageConfiguration.Margin = new System.Windows.Forms.Padding(4);
            this.tabPageConfiguration.Name = "tabPageConfiguration";
            this.tabPageConfiguration.Padding = new System.Windows.Forms.Padding(4);
            this.tabPageConfiguration.Size = new System.Drawing.Size(782, 473);
            this.tabPageConfiguration.TabIndex = 0;
            this.tabPageConfiguration.Text = "Configuration";
            this.tabPageConfiguration.UseVisualStyleBackColor = true;
            this.tabPageConfiguration.Leave += new System.EventHandler(this.tabPageConfiguration_Leave);
            // 
            // checkBoxAutoStart
            // 
            this.checkBoxAutoStart.AutoSize = true;
            this.checkBoxAutoStart.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxAutoStart.Location = new System.Drawing.Point(33, 129);
            this.checkBoxAutoStart.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxAutoStart.Name = "checkBoxAutoStart";
            this.checkBoxAutoStart.Size = new System.Drawing.Size(93, 21);
            this.checkBoxAutoStart.TabIndex = 3;
            this.checkBoxAutoStart.Tag = "Check this box to have FoxHost automatically connect at startup.";
            this.checkBoxAutoStart.Text = "Auto Start";
            this.checkBoxAutoStart.UseVisualStyleBackColor = false;
            this.checkBoxAutoStart.MouseHover += new System.EventHandler(this.checkBoxAutoStart_MouseHover);
            // 
            // tabPageDiagnostics
            // 
            this.tabPageDiagnostics.Controls.Add(this.tabControlDiagnostics);
            this.tabPageDiagnostics.Location = new System.Drawing.Point(4, 25);
            this.tabPageDiagnostics.Margin = new System.Windows.Forms.Padding(4);
            this.tabPageDiagnostics.Name = "tabPageDiagnostics";
            this.tabPageDiagnostics.Padding = new System.Windows.Forms.Padding(4);
            this.tabPageDiagnostics.Size = new System.Drawing.Size(782, 473);
            this.tabPageDiagnostics.TabIndex = 1;
            this.tabPageDiagnostics.Text = "Diagnostics";
            this.tabPageDiagnostics.UseVisualStyleBackColor = true;
            // 
            // tabControlDiagnostics
            // 
            this.tabControlDiagnostics.Controls.Add(this.tabPageInputDiag);
            this.tabControlDiagnostics.Controls.Add(this.tabPageOutputDiag);
            this.tabControlDiagnostics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlDiagnostics.Location = new System.Drawing.Point(4, 4);
            this.tabControlDiagnostics.Margin = new System.Windows.Forms.Padding(4);
            this.tabControlDiagnostics.Name = "tabControlDiagnostics";
            this.tabControlDiagnostics.SelectedIndex = 0;
            this.tabControlDiagnostics.Size = new System.Drawing.Size(774, 465);
            this.tabControlDiagnostics.TabIndex = 0;
            // 
            // tabPageInputDiag
            // 
            this.tabPageInputDiag.Location = new System.Drawing.Point(4, 25);
            this.tabPageInputDiag.Margin = new System.Windows.Forms.Padding(4);
            this.tabPageInputDiag.Name = "tabPageInputDiag";
            this.tabPageInputDiag.Padding = new System.Windows.Forms.Padding(4);
            this.tabPageInputDiag.Size = new System.Drawing.Size(766, 436);
            this.tabPageInputDiag.TabIndex = 0;
            this.tabPageInputDiag.Text = "Received from FoxTalk";
            this.tabPageInputDiag.UseVisualStyleBackColor = true;
            // 
            // tabPageOutputDiag
            // 
            this.tabPageOutputDiag.Location = new System.Drawing.Point(4, 25);
            this.tabPageOutputDiag.Margin = new System.Windows.Forms.Padding(4);
            this.tabPageOutputDiag.Name = "tabPageOutputDiag";
            this.tabPageOutputDiag.Padding = new System.Windows.Forms.Padding(4);
            this.tabPageOutputDiag.Size = new System.Drawing.Size(766, 436);
            this.tabPageOutputDiag.TabIndex = 1;
            this.tabPageOutputDiag.Text = "Sent to FoxTalk";
            this.tabPageOutputDiag.UseVisualStyleBackColor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageConfiguration);
            this.tabControlMain.Controls.Add(this.tabPageDiagnostics);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Margin = new System.Windows.Forms.Padding(4);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(790, 502);
            this.tabControlMain.TabIndex = 7;
            // 
            // buttonStopInterface
            // 
            this.buttonStopInterface.Enabled = false;
            this.buttonStopInterface.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonStopInterface.Location = new System.Drawing.Point(11, 94);
            this.buttonStopInterface.Margin = new System.Windows.Forms.Padding(4);
            this.buttonStopInterface.Name = "buttonStopInterface";
            this.buttonStopInterface.Size = new System.Drawing.Size(137, 28);
            this.buttonStopInterface.TabIndex = 2;
            this.buttonStopInterface.Tag = "Close the connection to the FoxTalk/CPI server.";
            this.buttonStopInterface.Text = "Stop Interface";
            this.buttonStopInterface.UseVisualStyleBackColor = false;
            this.buttonStopInterface.Click += new System.EventHandler(this.buttonStopInterface_Click);
            this.buttonStopInterface.MouseHover += new System.EventHandler(this.buttonStopInterface_MouseHover);
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerMain.IsSplitterFixed = true;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.labelExeDirectory);
            this.splitContainerMain.Panel1.Controls.Add(this.cmsRmsExePath);
            this.splitContainerMain.Panel1.Controls.Add(this.txtRmsExePath);
            this.splitContainerMain.Panel1.Controls.Add(this.cmdRmsDataPath);
            this.splitContainerMain.Panel1.Controls.Add(this.txtRmsDataPath);
            this.splitContainerMain.Panel1.Controls.Add(this.labelDataDirectory);
            this.splitContainerMain.Panel1.Controls.Add(this.groupBoxInterface);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.tabControlMain);
            this.splitContainerMain.Size = new System.Drawing.Size(973, 502);
            this.splitContainerMain.SplitterDistance = 180;
            this.splitContainerMain.SplitterWidth = 3;
            this.splitContainerMain.TabIndex = 2;
            // 
            // labelExeDirectory
            // 
            this.labelExeDirectory.AutoSize = true;
            this.labelExeDirectory.Location = new System.Drawing.Point(11, 320);
            this.labelExeDirectory.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelExeDirectory.Name = "labelExeDirectory";
            this.labelExeDirectory.Size = new System.Drawing.Size(126, 17);
            this.labelExeDirectory.TabIndex = 34;
            this.labelExeDirectory.Text = "RMS Exe Directory";
            // 
            // cmsRmsExePath
            // 
            this.cmsRmsExePath.Location = new System.Drawing.Point(155, 317);
            this.cmsRmsExePath.Margin = new System.Windows.Forms.Padding(4);
            this.cmsRmsExePath.Name = "cmsRmsExePath";
            this.cmsRmsExePath.Size = new System.Drawing.Size(28, 23);
            this.cmsRmsExePath.TabIndex = 33;
            this.cmsRmsExePath.Tag = "Click to select the location of the ZALVERO RMS executable folder.";
            this.cmsRmsExePath.Text = "...";
            this.cmsRmsExePath.UseVisualStyleBackColor = true;
            this.cmsRmsExePath.Click += new System.EventHandler(this.cmdRmsExePath_Click);
            this.cmsRmsExePath.MouseHover += new System.EventHandler(this.cmdRmsExePath_MouseHover);
            // 
            // txtRmsExePath
            // 
            this.txtRmsExePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRmsExePath.Location = new System.Drawing.Point(11, 344);
            this.txtRmsExePath.Margin = new System.Windows.Forms.Padding(4);
            this.txtRmsExePath.Multiline = true;
            this.txtRmsExePath.Name = "txtRmsExePath";
            this.txtRmsExePath.Size = new System.Drawing.Size(209, 50);
            this.txtRmsExePath.TabIndex = 32;
            // 
            // cmdRmsDataPath
            // 
            this.cmdRmsDataPath.Location = new System.Drawing.Point(155, 210);
            this.cmdRmsDataPath.Margin = new System.Windows.Forms.Padding(4);
            this.cmdRmsDataPath.Name = "cmdRmsDataPath";
            this.cmdRmsDataPath.Size = new System.Drawing.Size(28, 23);
            this.cmdRmsDataPath.TabIndex = 3;
            this.cmdRmsDataPath.Tag = "Click to select the location of the ZALVERO RMS data folder.";
            this.cmdRmsDataPath.Text = "...";
            this.cmdRmsDataPath.UseVisualStyleBackColor = true;
            this.cmdRmsDataPath.Click += new System.EventHandler(this.cmdRmsDataPath_Click);
            this.cmdRmsDataPath.MouseHover += new System.EventHandler(this.cmdRmsDataPath_MouseHover);
            // 
            // txtRmsDataPath
            // 
            this.txtRmsDataPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRmsDataPath.Location = new System.Drawing.Point(11, 238);
            this.txtRmsDataPath.Margin = new System.Windows.Forms.Padding(4);
            this.txtRmsDataPath.Multiline = true;
            this.txtRmsDataPath.Name = "txtRmsDataPath";
            this.txtRmsDataPath.Size = new System.Drawing.Size(209, 50);
            this.txtRmsDataPath.TabIndex = 4;
            // 
            // labelDataDirectory
            // 
            this.labelDataDirectory.AutoSize = true;
            this.labelDataDirectory.Location = new System.Drawing.Point(11, 218);
            this.labelDataDirectory.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDataDirectory.Name = "labelDataDirectory";
            this.labelDataDirectory.Size = new System.Drawing.Size(133, 17);
            this.labelDataDirectory.TabIndex = 31;
            this.labelDataDirectory.Text = "RMS Data Directory";
            // 
            // groupBoxInterface
            // 
            this.groupBoxInterface.Controls.Add(this.checkBoxAutoStart);
            this.groupBoxInterface.Controls.Add(this.buttonStartInterface);
            this.groupBoxInterface.Controls.Add(this.buttonStopInterface);
            this.groupBoxInterface.ForeColor = System.Drawing.Color.Black;
            this.groupBoxInterface.Location = new System.Drawing.Point(11, 11);
            this.groupBoxInterface.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxInterface.Name = "groupBoxInterface";
            this.groupBoxInterface.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxInterface.Size = new System.Drawing.Size(220, 192);
            this.groupBoxInterface.TabIndex = 0;
            this.groupBoxInterface.TabStop = false;
            this.groupBoxInterface.Text = "Interface";
            // 
            // buttonStartInterface
            // 
            this.buttonStartInterface.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonStartInterface.Location = new System.Drawing.Point(11, 58);
            this.buttonStartInterface.Margin = new System.Windows.Forms.Padding(4);
            this.buttonStartInterface.Name = "buttonStartInterface";
            this.buttonStartInterface.Size = new System.Drawing.Size(137, 28);
            this.buttonStartInterface.TabIndex = 0;
            this.buttonStartInterface.Tag = "Initiate a connection to the FoxTalk/CPI server.";
            this.buttonStartInterface.Text = "Start Interface";
            this.buttonStartInterface.UseVisualStyleBackColor = false;
            this.buttonStartInterface.Click += new System.EventHandler(this.buttonStartInterface_Click);
            this.buttonStartInterface.MouseHover += new System.EventHandler(this.buttonStartInterface_MouseHover);
            // 
            // notifyIcon
            // 
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Visible = true;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tooltip
            // 
            this.tooltip.AutoPopDelay = 5000;
            this.tooltip.InitialDelay = 500;
            this.tooltip.ReshowDelay = 100;
            // 
            // MainWindowView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(973, 502);
            this.Controls.Add(this.splitContainerMain);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "MainWindowView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FOXHOST";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindowView_FormClosing);
            this.contextMenuStrip.ResumeLayout(false);
            this.tabControlConfiguration.ResumeLayout(false);
            this.tabPageConfiguration.ResumeLayout(false);
            this.tabPageDiagnostics.ResumeLayout(false);
            this.tabControlDiagnostics.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel1.PerformLayout();
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.groupBoxInterface.ResumeLayout(false);
            this.groupBoxInterface.PerformLayout();
            this.ResumeLayout(false);
            
        }
    }
}
