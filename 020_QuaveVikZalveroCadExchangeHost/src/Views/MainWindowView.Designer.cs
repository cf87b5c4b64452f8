namespace QuaveVik.Zalvero.CadExchange.Host.Views
{
    partial class MainWindowView
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindowView));
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.closeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.groupBoxInterface = new System.Windows.Forms.GroupBox();
            this.labelAvailable = new System.Windows.Forms.Label();
            this.listViewDestinations = new System.Windows.Forms.ListView();
            this.labelDefaultConfigFile = new System.Windows.Forms.Label();
            this.labelLicensesAvailable = new System.Windows.Forms.Label();
            this.labelLicenses = new System.Windows.Forms.Label();
            this.buttonShowMDBInfo = new System.Windows.Forms.Button();
            this.labelConfigFile = new System.Windows.Forms.Label();
            this.buttonStartInterface = new System.Windows.Forms.Button();
            this.buttonStopInterface = new System.Windows.Forms.Button();
            this.tabControlHost = new System.Windows.Forms.TabControl();
            this.tabPageExportConfig = new System.Windows.Forms.TabPage();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageInterfaceSettings = new System.Windows.Forms.TabPage();
            this.tabPageExportDefinition = new System.Windows.Forms.TabPage();
            this.tabPageCallTriggers = new System.Windows.Forms.TabPage();
            this.tabPageRespondersTriggers = new System.Windows.Forms.TabPage();
            this.tabPageExportOptions = new System.Windows.Forms.TabPage();
            this.tabPageTransformOptions = new System.Windows.Forms.TabPage();
            this.tabPageInfo = new System.Windows.Forms.TabPage();
            this.tabControlInfo = new System.Windows.Forms.TabControl();
            this.tabPageDisplayMessage = new System.Windows.Forms.TabPage();
            this.tabPageDisplayCallList = new System.Windows.Forms.TabPage();
            this.tabPageSubmitCall = new System.Windows.Forms.TabPage();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.groupBoxInterface.SuspendLayout();
            this.tabControlHost.SuspendLayout();
            this.tabPageExportConfig.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabPageInfo.SuspendLayout();
            this.tabControlInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.ShowNewFolderButton = false;
            // 
            // notifyIcon
            // 
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Visible = true;
            this.notifyIcon.DoubleClick += new System.EventHandler(this.notifyIcon_DoubleClick);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.closeMenuItem,
            this.restoreMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(114, 48);
            // 
            // closeMenuItem
            // 
            this.closeMenuItem.Name = "closeMenuItem";
            this.closeMenuItem.Size = new System.Drawing.Size(113, 22);
            this.closeMenuItem.Text = "Close";
            // 
            // restoreMenuItem
            // 
            this.restoreMenuItem.Name = "restoreMenuItem";
            this.restoreMenuItem.Size = new System.Drawing.Size(113, 22);
            this.restoreMenuItem.Text = "Restore";
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainerMain.Panel1.Controls.Add(this.groupBoxInterface);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainerMain.Panel2.Controls.Add(this.tabControlHost);
            this.splitContainerMain.Size = new System.Drawing.Size(881, 322);
            this.splitContainerMain.SplitterDistance = 324;
            this.splitContainerMain.SplitterWidth = 1;
            this.splitContainerMain.TabIndex = 4;
            // 
            // groupBoxInterface
            // 
            this.groupBoxInterface.BackColor = System.Drawing.Color.White;
            this.groupBoxInterface.Controls.Add(this.labelAvailable);
            this.groupBoxInterface.Controls.Add(this.listViewDestinations);
            this.groupBoxInterface.Controls.Add(this.labelDefaultConfigFile);
            this.groupBoxInterface.Controls.Add(this.labelLicensesAvailable);
            this.groupBoxInterface.Controls.Add(this.labelLicenses);
            this.groupBoxInterface.Controls.Add(this.buttonShowMDBInfo);
            this.groupBoxInterface.Controls.Add(this.labelConfigFile);
            this.groupBoxInterface.Controls.Add(this.buttonStartInterface);
            this.groupBoxInterface.Controls.Add(this.buttonStopInterface);
            this.groupBoxInterface.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxInterface.Location = new System.Drawing.Point(0, 0);
            this.groupBoxInterface.Name = "groupBoxInterface";
            this.groupBoxInterface.Size = new System.Drawing.Size(324, 322);
            this.groupBoxInterface.TabIndex = 0;
            this.groupBoxInterface.TabStop = false;
            this.groupBoxInterface.Text = "Interface";
            // 
            // labelAvailable
            // 
            this.labelAvailable.AutoSize = true;
            this.labelAvailable.Location = new System.Drawing.Point(17, 55);
            this.labelAvailable.Name = "labelAvailable";
            this.labelAvailable.Size = new System.Drawing.Size(111, 13);
            this.labelAvailable.TabIndex = 55;
            this.labelAvailable.Text = "Destinations Available";
            // 
            // listViewDestinations
            // 
            this.listViewDestinations.FullRowSelect = true;
            this.listViewDestinations.GridLines = true;
            this.listViewDestinations.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewDestinations.Location = new System.Drawing.Point(17, 75);
            this.listViewDestinations.Name = "listViewDestinations";
            this.listViewDestinations.Size = new System.Drawing.Size(295, 120);
            this.listViewDestinations.TabIndex = 54;
            this.listViewDestinations.UseCompatibleStateImageBehavior = false;
            // 
            // labelDefaultConfigFile
            // 
            this.labelDefaultConfigFile.AutoSize = true;
            this.labelDefaultConfigFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDefaultConfigFile.Location = new System.Drawing.Point(126, 205);
            this.labelDefaultConfigFile.Name = "labelDefaultConfigFile";
            this.labelDefaultConfigFile.Size = new System.Drawing.Size(0, 13);
            this.labelDefaultConfigFile.TabIndex = 52;
            // 
            // labelLicensesAvailable
            // 
            this.labelLicensesAvailable.AutoSize = true;
            this.labelLicensesAvailable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLicensesAvailable.Location = new System.Drawing.Point(126, 25);
            this.labelLicensesAvailable.Name = "labelLicensesAvailable";
            this.labelLicensesAvailable.Size = new System.Drawing.Size(0, 13);
            this.labelLicensesAvailable.TabIndex = 51;
            // 
            // labelLicenses
            // 
            this.labelLicenses.AutoSize = true;
            this.labelLicenses.Location = new System.Drawing.Point(17, 25);
            this.labelLicenses.Name = "labelLicenses";
            this.labelLicenses.Size = new System.Drawing.Size(98, 13);
            this.labelLicenses.TabIndex = 50;
            this.labelLicenses.Text = "Licenses Available:";
            // 
            // buttonShowMDBInfo
            // 
            this.buttonShowMDBInfo.Enabled = false;
            this.buttonShowMDBInfo.Location = new System.Drawing.Point(192, 241);
            this.buttonShowMDBInfo.Name = "buttonShowMDBInfo";
            this.buttonShowMDBInfo.Size = new System.Drawing.Size(103, 23);
            this.buttonShowMDBInfo.TabIndex = 49;
            this.buttonShowMDBInfo.Text = "Show MDB Info";
            this.buttonShowMDBInfo.UseVisualStyleBackColor = true;
            this.buttonShowMDBInfo.Visible = false;
            this.buttonShowMDBInfo.Click += new System.EventHandler(this.buttonShowMDBInfo_Click);
            // 
            // labelConfigFile
            // 
            this.labelConfigFile.AutoSize = true;
            this.labelConfigFile.Location = new System.Drawing.Point(17, 205);
            this.labelConfigFile.Name = "labelConfigFile";
            this.labelConfigFile.Size = new System.Drawing.Size(88, 13);
            this.labelConfigFile.TabIndex = 44;
            this.labelConfigFile.Text = "Configuration File";
            // 
            // buttonStartInterface
            // 
            this.buttonStartInterface.Location = new System.Drawing.Point(45, 241);
            this.buttonStartInterface.Name = "buttonStartInterface";
            this.buttonStartInterface.Size = new System.Drawing.Size(103, 23);
            this.buttonStartInterface.TabIndex = 7;
            this.buttonStartInterface.Text = "Start Interface";
            this.buttonStartInterface.UseVisualStyleBackColor = true;
            this.buttonStartInterface.Click += new System.EventHandler(this.buttonStartInterface_Click);
            // 
            // buttonStopInterface
            // 
            this.buttonStopInterface.Location = new System.Drawing.Point(45, 280);
            this.buttonStopInterface.Name = "buttonStopInterface";
            this.buttonStopInterface.Size = new System.Drawing.Size(103, 23);
            this.buttonStopInterface.TabIndex = 8;
            this.buttonStopInterface.Text = "Stop Interface";
            this.buttonStopInterface.UseVisualStyleBackColor = true;
            this.buttonStopInterface.Click += new System.EventHandler(this.buttonStopInterface_Click);
            // 
            // tabControlHost
            // 
            this.tabControlHost.Controls.Add(this.tabPageExportConfig);
            this.tabControlHost.Controls.Add(this.tabPageInfo);
            this.tabControlHost.Controls.Add(this.tabPageSubmitCall);
            this.tabControlHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlHost.Location = new System.Drawing.Point(0, 0);
            this.tabControlHost.Name = "tabControlHost";
            this.tabControlHost.SelectedIndex = 0;
            this.tabControlHost.Size = new System.Drawing.Size(556, 322);
            this.tabControlHost.TabIndex = 15;
            // 
            // tabPageExportConfig
            // 
            this.tabPageExportConfig.Controls.Add(this.tabControlMain);
            this.tabPageExportConfig.Location = new System.Drawing.Point(4, 22);
            this.tabPageExportConfig.Name = "tabPageExportConfig";
            this.tabPageExportConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageExportConfig.Size = new System.Drawing.Size(548, 296);
            this.tabPageExportConfig.TabIndex = 0;
            this.tabPageExportConfig.Text = "Configuration";
            this.tabPageExportConfig.UseVisualStyleBackColor = true;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageInterfaceSettings);
            this.tabControlMain.Controls.Add(this.tabPageExportDefinition);
            this.tabControlMain.Controls.Add(this.tabPageCallTriggers);
            this.tabControlMain.Controls.Add(this.tabPageRespondersTriggers);
            this.tabControlMain.Controls.Add(this.tabPageExportOptions);
            this.tabControlMain.Controls.Add(this.tabPageTransformOptions);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(3, 3);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(542, 290);
            this.tabControlMain.TabIndex = 14;
            this.tabControlMain.SelectedIndexChanged += new System.EventHandler(this.tabControlMain_SelectedIndexChanged);
            // 
            // tabPageInterfaceSettings
            // 
            this.tabPageInterfaceSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageInterfaceSettings.Name = "tabPageInterfaceSettings";
            this.tabPageInterfaceSettings.Size = new System.Drawing.Size(534, 264);
            this.tabPageInterfaceSettings.TabIndex = 5;
            this.tabPageInterfaceSettings.Text = "Interface Settings";
            this.tabPageInterfaceSettings.UseVisualStyleBackColor = true;
            // 
            // tabPageExportDefinition
            // 
            this.tabPageExportDefinition.Location = new System.Drawing.Point(4, 22);
            this.tabPageExportDefinition.Name = "tabPageExportDefinition";
            this.tabPageExportDefinition.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageExportDefinition.Size = new System.Drawing.Size(534, 264);
            this.tabPageExportDefinition.TabIndex = 4;
            this.tabPageExportDefinition.Text = "Export Definitions";
            this.tabPageExportDefinition.UseVisualStyleBackColor = true;
            // 
            // tabPageCallTriggers
            // 
            this.tabPageCallTriggers.BackColor = System.Drawing.Color.White;
            this.tabPageCallTriggers.Location = new System.Drawing.Point(4, 22);
            this.tabPageCallTriggers.Name = "tabPageCallTriggers";
            this.tabPageCallTriggers.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCallTriggers.Size = new System.Drawing.Size(534, 264);
            this.tabPageCallTriggers.TabIndex = 0;
            this.tabPageCallTriggers.Text = "Call Triggers";
            // 
            // tabPageRespondersTriggers
            // 
            this.tabPageRespondersTriggers.Location = new System.Drawing.Point(4, 22);
            this.tabPageRespondersTriggers.Name = "tabPageRespondersTriggers";
            this.tabPageRespondersTriggers.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRespondersTriggers.Size = new System.Drawing.Size(534, 264);
            this.tabPageRespondersTriggers.TabIndex = 1;
            this.tabPageRespondersTriggers.Text = "Responder Triggers";
            this.tabPageRespondersTriggers.UseVisualStyleBackColor = true;
            // 
            // tabPageExportOptions
            // 
            this.tabPageExportOptions.Location = new System.Drawing.Point(4, 22);
            this.tabPageExportOptions.Name = "tabPageExportOptions";
            this.tabPageExportOptions.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageExportOptions.Size = new System.Drawing.Size(534, 264);
            this.tabPageExportOptions.TabIndex = 2;
            this.tabPageExportOptions.Text = "Export Delivery";
            this.tabPageExportOptions.UseVisualStyleBackColor = true;
            // 
            // tabPageTransformOptions
            // 
            this.tabPageTransformOptions.Location = new System.Drawing.Point(4, 22);
            this.tabPageTransformOptions.Name = "tabPageTransformOptions";
            this.tabPageTransformOptions.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTransformOptions.Size = new System.Drawing.Size(534, 264);
            this.tabPageTransformOptions.TabIndex = 3;
            this.tabPageTransformOptions.Text = "Transform Options";
            this.tabPageTransformOptions.UseVisualStyleBackColor = true;
            // 
            // tabPageInfo
            // 
            this.tabPageInfo.Controls.Add(this.tabControlInfo);
            this.tabPageInfo.Location = new System.Drawing.Point(4, 22);
            this.tabPageInfo.Name = "tabPageInfo";
            this.tabPageInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageInfo.Size = new System.Drawing.Size(548, 296);
            this.tabPageInfo.TabIndex = 1;
            this.tabPageInfo.Text = "Information";
            this.tabPageInfo.UseVisualStyleBackColor = true;
            // 
            // tabControlInfo
            // 
            this.tabControlInfo.Controls.Add(this.tabPageDisplayMessage);
            this.tabControlInfo.Controls.Add(this.tabPageDisplayCallList);
            this.tabControlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlInfo.Location = new System.Drawing.Point(3, 3);
            this.tabControlInfo.Name = "tabControlInfo";
            this.tabControlInfo.SelectedIndex = 0;
            this.tabControlInfo.Size = new System.Drawing.Size(542, 290);
            this.tabControlInfo.TabIndex = 0;
            // 
            // tabPageDisplayMessage
            // 
            this.tabPageDisplayMessage.Location = new System.Drawing.Point(4, 22);
            this.tabPageDisplayMessage.Name = "tabPageDisplayMessage";
            this.tabPageDisplayMessage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDisplayMessage.Size = new System.Drawing.Size(534, 264);
            this.tabPageDisplayMessage.TabIndex = 0;
            this.tabPageDisplayMessage.Text = "Display Message";
            this.tabPageDisplayMessage.UseVisualStyleBackColor = true;
            // 
            // tabPageDisplayCallList
            // 
            this.tabPageDisplayCallList.Location = new System.Drawing.Point(4, 22);
            this.tabPageDisplayCallList.Name = "tabPageDisplayCallList";
            this.tabPageDisplayCallList.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDisplayCallList.Size = new System.Drawing.Size(534, 264);
            this.tabPageDisplayCallList.TabIndex = 1;
            this.tabPageDisplayCallList.Text = "Display Call List";
            this.tabPageDisplayCallList.UseVisualStyleBackColor = true;
            // 
            // tabPageSubmitCall
            // 
            this.tabPageSubmitCall.Location = new System.Drawing.Point(4, 22);
            this.tabPageSubmitCall.Name = "tabPageSubmitCall";
            this.tabPageSubmitCall.Size = new System.Drawing.Size(548, 296);
            this.tabPageSubmitCall.TabIndex = 2;
            this.tabPageSubmitCall.Text = "Submit Call";
            this.tabPageSubmitCall.UseVisualStyleBackColor = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "xml";
            this.openFileDialog1.InitialDirectory = "\\SavedConfigurationFiles";
            this.openFileDialog1.RestoreDirectory = true;
            // 
            // MainWindowView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(881, 322);
            this.Controls.Add(this.splitContainerMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainWindowView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cad Exchange Interface";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindowView_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainWindowView_FormClosed);
            this.contextMenuStrip.ResumeLayout(false);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.groupBoxInterface.ResumeLayout(false);
            this.groupBoxInterface.PerformLayout();
            this.tabControlHost.ResumeLayout(false);
            this.tabPageExportConfig.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageInfo.ResumeLayout(false);
            this.tabControlInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion

    }
}
