namespace QuaveVik.Zalvero.AVL.Client.Forms
{
    partial class AVLClientForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AVLClientForm));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtLatitude = new System.Windows.Forms.TextBox();
            this.txtLongitude = new System.Windows.Forms.TextBox();
            this.txtSpeed = new System.Windows.Forms.TextBox();
            this.txtDirection = new System.Windows.Forms.TextBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileStartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileStopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileExitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showMobileMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configureMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configConnectionSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configureMapToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.updateLocalMapsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.troubleshootMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.troubleshootLogMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testFormToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configureMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logAVLDataLocallyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logGPSDataLocallyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showAllErrorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpmanualMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpaboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label5 = new System.Windows.Forms.Label();
            this.lblSerialStatus = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblConnectStatus = new System.Windows.Forms.Label();
            this.lblDesc = new System.Windows.Forms.Label();
            this.lblLocalStatus = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblSatelliteFix = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblNumSatellitesInView = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 65);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "Latitude";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(297, 65);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Longitude";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(48, 118);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 20);
            this.label3.TabIndex = 3;
            this.label3.Text = "Speed";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(308, 118);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 20);
            this.label4.TabIndex = 4;
            this.label4.Text = "Direction";
            // 
            // txtLatitude
            // 
            this.txtLatitude.Location = new System.Drawing.Point(117, 60);
            this.txtLatitude.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtLatitude.Name = "txtLatitude";
            this.txtLatitude.Size = new System.Drawing.Size(148, 26);
            this.txtLatitude.TabIndex = 5;
            // 
            // txtLongitude
            // 
            this.txtLongitude.Location = new System.Drawing.Point(387, 60);
            this.txtLongitude.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtLongitude.Name = "txtLongitude";
            this.txtLongitude.Size = new System.Drawing.Size(148, 26);
            this.txtLongitude.TabIndex = 6;
            // 
            // txtSpeed
            // 
            this.txtSpeed.Location = new System.Drawing.Point(117, 114);
            this.txtSpeed.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtSpeed.Name = "txtSpeed";
            this.txtSpeed.Size = new System.Drawing.Size(148, 26);
            this.txtSpeed.TabIndex = 7;
            // 
            // txtDirection
            // 
            this.txtDirection.Location = new System.Drawing.Point(387, 114);
            this.txtDirection.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtDirection.Name = "txtDirection";
            this.txtDirection.Size = new System.Drawing.Size(148, 26);
            this.txtDirection.TabIndex = 8;
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem,
            this.viewToolStripMenuItem,
            this.configureMenuItem,
            this.troubleshootMenuItem,
            this.helpMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(9, 3, 0, 3);
            this.menuStrip1.Size = new System.Drawing.Size(591, 35);
            this.menuStrip1.TabIndex = 19;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileStartMenuItem,
            this.fileStopMenuItem,
            this.fileExitMenuItem});
            this.fileMenuItem.Name = "fileMenuItem";
            this.fileMenuItem.Size = new System.Drawing.Size(50, 29);
            this.fileMenuItem.Text = "&File";
            // 
            // fileStartMenuItem
            // 
            this.fileStartMenuItem.Name = "fileStartMenuItem";
            this.fileStartMenuItem.Size = new System.Drawing.Size(134, 30);
            this.fileStartMenuItem.Text = "&Start";
            this.fileStartMenuItem.Click += new System.EventHandler(this.fileStartMenuItem_Click);
            // 
            // fileStopMenuItem
            // 
            this.fileStopMenuItem.Name = "fileStopMenuItem";
            this.fileStopMenuItem.Size = new System.Drawing.Size(134, 30);
            this.fileStopMenuItem.Text = "Sto&p";
            this.fileStopMenuItem.Click += new System.EventHandler(this.fileStopMenuItem_Click);
            // 
            // fileExitMenuItem
            // 
            this.fileExitMenuItem.Name = "fileExitMenuItem";
            this.fileExitMenuItem.Size = new System.Drawing.Size(134, 30);
            this.fileExitMenuItem.Text = "E&xit";
            this.fileExitMenuItem.Click += new System.EventHandler(this.fileExitMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showMobileMapToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(61, 29);
            this.viewToolStripMenuItem.Text = "&View";
            // 
            // showMobileMapToolStripMenuItem
            // 
            this.showMobileMapToolStripMenuItem.Name = "showMobileMapToolStripMenuItem";
            this.showMobileMapToolStripMenuItem.Size = new System.Drawing.Size(241, 30);
            this.showMobileMapToolStripMenuItem.Text = "Show &Mobile Map";
            this.showMobileMapToolStripMenuItem.Click += new System.EventHandler(this.showMobileMapToolStripMenuItem_Click);
            // 
            // configureMenuItem
            // 
            this.configureMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configConnectionSettingsMenuItem,
            this.configureMapToolStripMenuItem1,
            this.updateLocalMapsToolStripMenuItem});
            this.configureMenuItem.Name = "configureMenuItem";
            this.configureMenuItem.Size = new System.Drawing.Size(102, 29);
            this.configureMenuItem.Text = "&Configure";
            // 
            // configConnectionSettingsMenuItem
            // 
            this.configConnectionSettingsMenuItem.Name = "configConnectionSettingsMenuItem";
            this.configConnectionSettingsMenuItem.Size = new System.Drawing.Size(248, 30);
            this.configConnectionSettingsMenuItem.Text = "Settings";
            this.configConnectionSettingsMenuItem.Click += new System.EventHandler(this.configConnectionSettingsMenuItem_Click);
            // 
            // configureMapToolStripMenuItem1
            // 
            this.configureMapToolStripMenuItem1.Name = "configureMapToolStripMenuItem1";
            this.configureMapToolStripMenuItem1.Size = new System.Drawing.Size(248, 30);
            this.configureMapToolStripMenuItem1.Text = "Configure Map";
            this.configureMapToolStripMenuItem1.Click += new System.EventHandler(this.configureMapToolStripMenuItem1_Click);
            // 
            // updateLocalMapsToolStripMenuItem
            // 
            this.updateLocalMapsToolStripMenuItem.Name = "updateLocalMapsToolStripMenuItem";
            this.updateLocalMapsToolStripMenuItem.Size = new System.Drawing.Size(248, 30);
            this.updateLocalMapsToolStripMenuItem.Text = "Update Local Maps";
            this.updateLocalMapsToolStripMenuItem.Click += new System.EventHandler(this.updateLocalMapsToolStripMenuItem_Click);
            // 
            // troubleshootMenuItem
            // 
            this.troubleshootMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.troubleshootLogMenuItem,
            this.testFormToolStripMenuItem,
            this.configureMapToolStripMenuItem,
            this.logAVLDataLocallyToolStripMenuItem,
            this.logGPSDataLocallyToolStripMenuItem,
            this.showAllErrorsToolStripMenuItem});
            this.troubleshootMenuItem.Name = "troubleshootMenuItem";
            this.troubleshootMenuItem.Size = new System.Drawing.Size(130, 29);
            this.troubleshootMenuItem.Text = "&Troubleshoot";
            // 
            // troubleshootLogMenuItem
            // 
            this.troubleshootLogMenuItem.Name = "troubleshootLogMenuItem";
            this.troubleshootLogMenuItem.Size = new System.Drawing.Size(263, 30);
            this.troubleshootLogMenuItem.Text = "&Log";
            this.troubleshootLogMenuItem.Click += new System.EventHandler(this.troubleshootLogMenuItem_Click);
            // 
            // testFormToolStripMenuItem
            // 
            this.testFormToolStripMenuItem.Name = "testFormToolStripMenuItem";
            this.testFormToolStripMenuItem.Size = new System.Drawing.Size(263, 30);
            this.testFormToolStripMenuItem.Text = "Demo Form";
            this.testFormToolStripMenuItem.Click += new System.EventHandler(this.testFormToolStripMenuItem_Click);
            // 
            // configureMapToolStripMenuItem
            // 
            this.configureMapToolStripMenuItem.Name = "configureMapToolStripMenuItem";
            this.configureMapToolStripMenuItem.Size = new System.Drawing.Size(263, 30);
            this.configureMapToolStripMenuItem.Text = "Test Form";
            this.configureMapToolStripMenuItem.Click += new System.EventHandler(this.configureMapToolStripMenuItem_Click);
            // 
            // logAVLDataLocallyToolStripMenuItem
            // 
            this.logAVLDataLocallyToolStripMenuItem.Name = "logAVLDataLocallyToolStripMenuItem";
            this.logAVLDataLocallyToolStripMenuItem.Size = new System.Drawing.Size(263, 30);
            this.logAVLDataLocallyToolStripMenuItem.Text = "Log AVL Data Locally";
            this.logAVLDataLocallyToolStripMenuItem.Click += new System.EventHandler(this.logAVLDataLocallyToolStripMenuItem_Click);
            // 
            // logGPSDataLocallyToolStripMenuItem
            // 
            this.logGPSDataLocallyToolStripMenuItem.Name = "logGPSDataLocallyToolStripMenuItem";
            this.logGPSDataLocallyToolStripMenuItem.Size = new System.Drawing.Size(263, 30);
            this.logGPSDataLocallyToolStripMenuItem.Text = "Log GPS Data Locally";
            this.logGPSDataLocallyToolStripMenuItem.Click += new System.EventHandler(this.logGPSDataLocallyToolStripMenuItem_Click);
            // 
            // showAllErrorsToolStripMenuItem
            // 
            this.showAllErrorsToolStripMenuItem.Name = "showAllErrorsToolStripMenuItem";
            this.showAllErrorsToolStripMenuItem.Size = new System.Drawing.Size(263, 30);
            this.showAllErrorsToolStripMenuItem.Text = "Show All Errors";
            this.showAllErrorsToolStripMenuItem.Click += new System.EventHandler(this.showAllErrorsToolStripMenuItem_Click);
            // 
            // helpMenuItem
            // 
            this.helpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpmanualMenuItem,
            this.helpaboutMenuItem});
            this.helpMenuItem.Name = "helpMenuItem";
            this.helpMenuItem.Size = new System.Drawing.Size(61, 29);
            this.helpMenuItem.Text = "&Help";
            // 
            // helpmanualMenuItem
            // 
            this.helpmanualMenuItem.Name = "helpmanualMenuItem";
            this.helpmanualMenuItem.Size = new System.Drawing.Size(154, 30);
            this.helpmanualMenuItem.Text = "Manual";
            // 
            // helpaboutMenuItem
            // 
            this.helpaboutMenuItem.Name = "helpaboutMenuItem";
            this.helpaboutMenuItem.Size = new System.Drawing.Size(154, 30);
            this.helpaboutMenuItem.Text = "About";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(18, 177);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(97, 20);
            this.label5.TabIndex = 20;
            this.label5.Text = "Com Status:";
            // 
            // lblSerialStatus
            // 
            this.lblSerialStatus.Location = new System.Drawing.Point(122, 177);
            this.lblSerialStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSerialStatus.Name = "lblSerialStatus";
            this.lblSerialStatus.Size = new System.Drawing.Size(150, 20);
            this.lblSerialStatus.TabIndex = 21;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(18, 217);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(209, 20);
            this.label7.TabIndex = 22;
            this.label7.Text = "AVL Server Connect Status:";
            // 
            // lblConnectStatus
            // 
            this.lblConnectStatus.Location = new System.Drawing.Point(237, 217);
            this.lblConnectStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblConnectStatus.Name = "lblConnectStatus";
            this.lblConnectStatus.Size = new System.Drawing.Size(336, 20);
            this.lblConnectStatus.TabIndex = 23;
            this.lblConnectStatus.Click += new System.EventHandler(this.lblConnectStatus_Click);
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.lblDesc.Location = new System.Drawing.Point(62, 362);
            this.lblDesc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(56, 20);
            this.lblDesc.TabIndex = 24;
            this.lblDesc.Text = "Status";
            this.lblDesc.Click += new System.EventHandler(this.lblDesc_Click);
            // 
            // lblLocalStatus
            // 
            this.lblLocalStatus.Location = new System.Drawing.Point(112, 328);
            this.lblLocalStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLocalStatus.Name = "lblLocalStatus";
            this.lblLocalStatus.Size = new System.Drawing.Size(150, 20);
            this.lblLocalStatus.TabIndex = 26;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 328);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(102, 20);
            this.label8.TabIndex = 25;
            this.label8.Text = "Local Status:";
            // 
            // lblSatelliteFix
            // 
            this.lblSatelliteFix.Location = new System.Drawing.Point(156, 252);
            this.lblSatelliteFix.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSatelliteFix.Name = "lblSatelliteFix";
            this.lblSatelliteFix.Size = new System.Drawing.Size(150, 20);
            this.lblSatelliteFix.TabIndex = 28;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(52, 252);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(98, 20);
            this.label9.TabIndex = 27;
            this.label9.Text = "Satellite Fix::";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 289);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(132, 20);
            this.label6.TabIndex = 29;
            this.label6.Text = "Satellites in View:";
            // 
            // lblNumSatellitesInView
            // 
            this.lblNumSatellitesInView.Location = new System.Drawing.Point(156, 289);
            this.lblNumSatellitesInView.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNumSatellitesInView.Name = "lblNumSatellitesInView";
            this.lblNumSatellitesInView.Size = new System.Drawing.Size(93, 20);
            this.lblNumSatellitesInView.TabIndex = 30;
            // 
            // AVLClientForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(591, 412);
            this.Controls.Add(this.lblNumSatellitesInView);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblSatelliteFix);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lblLocalStatus);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.lblConnectStatus);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lblSerialStatus);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtDirection);
            this.Controls.Add(this.txtSpeed);
            this.Controls.Add(this.txtLongitude);
            this.Controls.Add(this.txtLatitude);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "AVLClientForm";
            this.Text = "ZALVERO AVL Client";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AVLClientForm_FormClosing);
            this.Load += new System.EventHandler(this.AVLClientForm_Load);
            this.Shown += new System.EventHandler(this.AVLClientForm_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtLatitude;
        private System.Windows.Forms.TextBox txtLongitude;
        private System.Windows.Forms.TextBox txtSpeed;
        private System.Windows.Forms.TextBox txtDirection;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileStartMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileStopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileExitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configureMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configConnectionSettingsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem troubleshootMenuItem;
        private System.Windows.Forms.ToolStripMenuItem troubleshootLogMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpmanualMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpaboutMenuItem;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblSerialStatus;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblConnectStatus;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Label lblLocalStatus;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ToolStripMenuItem testFormToolStripMenuItem;
        private System.Windows.Forms.Label lblSatelliteFix;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ToolStripMenuItem configureMapToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logAVLDataLocallyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configureMapToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem updateLocalMapsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logGPSDataLocallyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showAllErrorsToolStripMenuItem;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblNumSatellitesInView;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showMobileMapToolStripMenuItem;
    }
}
