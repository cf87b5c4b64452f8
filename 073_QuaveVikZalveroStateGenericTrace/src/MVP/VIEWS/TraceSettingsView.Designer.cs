using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.State.Generic.TraceListener.MVP.VIEWS
{
    partial class TraceSettingsView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private bool _isDisposed = false;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
                _isDisposed = true;
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.groupBoxSaveCancel = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelSaveCancel = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.groupBoxTraceFileLocation = new System.Windows.Forms.GroupBox();
            this.checkBoxTracing = new System.Windows.Forms.CheckBox();
            this.buttonBrowseTraceFileLocation = new System.Windows.Forms.Button();
            this.textBoxTraceFileLocation = new System.Windows.Forms.TextBox();
            this.groupBoxTraceLevel = new System.Windows.Forms.GroupBox();
            this.labelTraceLevel = new System.Windows.Forms.Label();
            this.comboBoxTraceLevel = new System.Windows.Forms.ComboBox();
            this.groupBoxTraceFileSize = new System.Windows.Forms.GroupBox();
            this.labelTraceFileRollover = new System.Windows.Forms.Label();
            this.labelTraceFileSize = new System.Windows.Forms.Label();
            this.comboBoxTraceFileRollover = new System.Windows.Forms.ComboBox();
            this.comboBoxTraceFileSize = new System.Windows.Forms.ComboBox();
            this.groupBoxTraceDetails = new System.Windows.Forms.GroupBox();
            this.listViewRealTimeDisplay = new System.Windows.Forms.ListView();
            this.columnHeaderMessage = new System.Windows.Forms.ColumnHeader();
            this.groupBoxFooter = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelFooter = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonFooterClearList = new System.Windows.Forms.Button();
            this.checkBoxEnableLiveTrace = new System.Windows.Forms.CheckBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.groupBoxSaveCancel.SuspendLayout();
            this.flowLayoutPanelSaveCancel.SuspendLayout();
            this.groupBoxTraceFileLocation.SuspendLayout();
            this.groupBoxTraceLevel.SuspendLayout();
            this.groupBoxTraceFileSize.SuspendLayout();
            this.groupBoxTraceDetails.SuspendLayout();
            this.groupBoxFooter.SuspendLayout();
            this.flowLayoutPanelFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerMain.IsSplitterFixed = true;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.groupBoxSaveCancel);
            this.splitContainerMain.Panel1.Controls.Add(this.groupBoxTraceFileLocation);
            this.splitContainerMain.Panel1.Controls.Add(this.groupBoxTraceLevel);
            this.splitContainerMain.Panel1.Controls.Add(this.groupBoxTraceFileSize);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.groupBoxTraceDetails);
            this.splitContainerMain.Panel2.Controls.Add(this.groupBoxFooter);
            this.splitContainerMain.Size = new System.Drawing.Size(730, 493);
            this.splitContainerMain.SplitterDistance = 215;
            this.splitContainerMain.SplitterWidth = 1;
            this.splitContainerMain.TabIndex = 0;
            // 
            // groupBoxSaveCancel
            // 
            this.groupBoxSaveCancel.Controls.Add(this.flowLayoutPanelSaveCancel);
            this.groupBoxSaveCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBoxSaveCancel.Location = new System.Drawing.Point(0, 160);
            this.groupBoxSaveCancel.Name = "groupBoxSaveCancel";
            this.groupBoxSaveCancel.Size = new System.Drawing.Size(730, 55);
            this.groupBoxSaveCancel.TabIndex = 12;
            this.groupBoxSaveCancel.TabStop = false;
            // 
            // flowLayoutPanelSaveCancel
            // 
            this.flowLayoutPanelSaveCancel.BackColor = System.Drawing.Color.LightBlue;
            this.flowLayoutPanelSaveCancel.BorderStyle = BorderStyle.FixedSingle;
            this.flowLayoutPanelSaveCancel.Controls.Add(this.buttonCancel);
            this.flowLayoutPanelSaveCancel.Controls.Add(this.buttonSave);
            this.flowLayoutPanelSaveCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelSaveCancel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanelSaveCancel.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanelSaveCancel.Name = "flowLayoutPanelSaveCancel";
            this.flowLayoutPanelSaveCancel.Padding = new System.Windows.Forms.Padding(0, 2, 2, 0);
            this.flowLayoutPanelSaveCancel.Size = new System.Drawing.Size(724, 36);
            this.flowLayoutPanelSaveCancel.TabIndex = 13;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(648, 5);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(69, 25);
            this.buttonCancel.TabIndex = 15;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(573, 5);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(69, 25);
            this.buttonSave.TabIndex = 14;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // groupBoxTraceFileLocation
            // 
            this.groupBoxTraceFileLocation.Controls.Add(this.checkBoxTracing);
            this.groupBoxTraceFileLocation.Controls.Add(this.buttonBrowseTraceFileLocation);
            this.groupBoxTraceFileLocation.Controls.Add(this.textBoxTraceFileLocation);
            this.groupBoxTraceFileLocation.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxTraceFileLocation.Location = new System.Drawing.Point(0, 0);
            this.groupBoxTraceFileLocation.Name = "groupBoxTraceFileLocation";
            this.groupBoxTraceFileLocation.Size = new System.Drawing.Size(730, 43);
            this.groupBoxTraceFileLocation.TabIndex = 0;
            this.groupBoxTraceFileLocation.TabStop = false;
            this.groupBoxTraceFileLocation.Text = "Trace File Location";
            // 
            // checkBoxTracing
            // 
            this.checkBoxTracing.AutoSize = true;
            this.checkBoxTracing.Location = new System.Drawing.Point(32, 21);
            this.checkBoxTracing.Name = "checkBoxTracing";
            this.checkBoxTracing.Size = new System.Drawing.Size(98, 17);
            this.checkBoxTracing.TabIndex = 1;
            this.checkBoxTracing.Text = "Enable Tracing";
            this.checkBoxTracing.UseVisualStyleBackColor = true;
            this.checkBoxTracing.CheckedChanged += new System.EventHandler(this.checkBoxTracing_CheckedChanged);
            // 
            // buttonBrowseTraceFileLocation
            // 
            this.buttonBrowseTraceFileLocation.Location = new System.Drawing.Point(577, 11);
            this.buttonBrowseTraceFileLocation.Name = "buttonBrowseTraceFileLocation";
            this.buttonBrowseTraceFileLocation.Size = new System.Drawing.Size(52, 25);
            this.buttonBrowseTraceFileLocation.TabIndex = 3;
            this.buttonBrowseTraceFileLocation.Text = "...";
            this.buttonBrowseTraceFileLocation.UseVisualStyleBackColor = true;
            this.buttonBrowseTraceFileLocation.Click += new System.EventHandler(this.buttonBrowseTraceFileLocation_Click);
            // 
            // textBoxTraceFileLocation
            // 
            this.textBoxTraceFileLocation.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxTraceFileLocation.Location = new System.Drawing.Point(132, 14);
            this.textBoxTraceFileLocation.Name = "textBoxTraceFileLocation";
            this.textBoxTraceFileLocation.Size = new System.Drawing.Size(439, 20);
            this.textBoxTraceFileLocation.TabIndex = 2;
            this.textBoxTraceFileLocation.TextChanged += new System.EventHandler(this.textBoxTraceFileLocation_TextChanged);
            // 
            // groupBoxTraceLevel
            // 
            this.groupBoxTraceLevel.Controls.Add(this.labelTraceLevel);
            this.groupBoxTraceLevel.Controls.Add(this.comboBoxTraceLevel);
            this.groupBoxTraceLevel.Location = new System.Drawing.Point(0, 115);
            this.groupBoxTraceLevel.Name = "groupBoxTraceLevel";
            this.groupBoxTraceLevel.Size = new System.Drawing.Size(730, 45);
            this.groupBoxTraceLevel.TabIndex = 9;
            this.groupBoxTraceLevel.TabStop = false;
            this.groupBoxTraceLevel.Text = "Trace Level";
            // 
            // labelTraceLevel
            // 
            this.labelTraceLevel.AutoSize = true;
            this.labelTraceLevel.Location = new System.Drawing.Point(250, 19);
            this.labelTraceLevel.Name = "labelTraceLevel";
            this.labelTraceLevel.Size = new System.Drawing.Size(64, 13);
            this.labelTraceLevel.TabIndex = 10;
            this.labelTraceLevel.Text = "Trace Level";
            // 
            // comboBoxTraceLevel
            // 
            this.comboBoxTraceLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxTraceLevel.FormattingEnabled = true;
            this.comboBoxTraceLevel.Location = new System.Drawing.Point(316, 14);
            this.comboBoxTraceLevel.Name = "comboBoxTraceLevel";
            this.comboBoxTraceLevel.Size = new System.Drawing.Size(111, 21);
            this.comboBoxTraceLevel.TabIndex = 11;
            this.comboBoxTraceLevel.SelectedIndexChanged += new System.EventHandler(this.comboBoxTraceLevel_SelectedIndexChanged);
            // 
            // groupBoxTraceFileSize
            // 
            this.groupBoxTraceFileSize.Controls.Add(this.labelTraceFileRollover);
            this.groupBoxTraceFileSize.Controls.Add(this.labelTraceFileSize);
            this.groupBoxTraceFileSize.Controls.Add(this.comboBoxTraceFileRollover);
            this.groupBoxTraceFileSize.Controls.Add(this.comboBoxTraceFileSize);
            this.groupBoxTraceFileSize.Location = new System.Drawing.Point(0, 43);
            this.groupBoxTraceFileSize.Name = "groupBoxTraceFileSize";
            this.groupBoxTraceFileSize.Size = new System.Drawing.Size(730, 72);
            this.groupBoxTraceFileSize.TabIndex = 4;
            this.groupBoxTraceFileSize.TabStop = false;
            this.groupBoxTraceFileSize.Text = "Trace File Size and Rollover";
            // 
            // labelTraceFileRollover
            // 
            this.labelTraceFileRollover.AutoSize = true;
            this.labelTraceFileRollover.Location = new System.Drawing.Point(206, 46);
            this.labelTraceFileRollover.Name = "labelTraceFileRollover";
            this.labelTraceFileRollover.Size = new System.Drawing.Size(122, 13);
            this.labelTraceFileRollover.TabIndex = 7;
            this.labelTraceFileRollover.Text = "Number of Rollover Files";
            // 
            // labelTraceFileSize
            // 
            this.labelTraceFileSize.AutoSize = true;
            this.labelTraceFileSize.Location = new System.Drawing.Point(251, 19);
            this.labelTraceFileSize.Name = "labelTraceFileSize";
            this.labelTraceFileSize.Size = new System.Drawing.Size(77, 13);
            this.labelTraceFileSize.TabIndex = 5;
            this.labelTraceFileSize.Text = "Trace File Size";
            // 
            // comboBoxTraceFileRollover
            // 
            this.comboBoxTraceFileRollover.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxTraceFileRollover.FormattingEnabled = true;
            this.comboBoxTraceFileRollover.Items.AddRange(new object[] {
            "5",
            "10",
            "15",
            "20",
            "25",
            "30"});
            this.comboBoxTraceFileRollover.Location = new System.Drawing.Point(330, 41);
            this.comboBoxTraceFileRollover.Name = "comboBoxTraceFileRollover";
            this.comboBoxTraceFileRollover.Size = new System.Drawing.Size(111, 21);
            this.comboBoxTraceFileRollover.TabIndex = 8;
            this.comboBoxTraceFileRollover.SelectedIndexChanged += new System.EventHandler(this.comboBoxTraceFileRollover_SelectedIndexChanged);
            // 
            // comboBoxTraceFileSize
            // 
            this.comboBoxTraceFileSize.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxTraceFileSize.FormattingEnabled = true;
            this.comboBoxTraceFileSize.Items.AddRange(new object[] {
            "200000",
            "320000",
            "640000"});
            this.comboBoxTraceFileSize.Location = new System.Drawing.Point(330, 14);
            this.comboBoxTraceFileSize.Name = "comboBoxTraceFileSize";
            this.comboBoxTraceFileSize.Size = new System.Drawing.Size(111, 21);
            this.comboBoxTraceFileSize.TabIndex = 6;
            this.comboBoxTraceFileSize.SelectedIndexChanged += new System.EventHandler(this.comboBoxTraceFileSize_SelectedIndexChanged);
            // 
            // groupBoxTraceDetails
            // 
            this.groupBoxTraceDetails.Controls.Add(this.listViewRealTimeDisplay);
            this.groupBoxTraceDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxTraceDetails.Location = new System.Drawing.Point(0, 0);
            this.groupBoxTraceDetails.Name = "groupBoxTraceDetails";
            this.groupBoxTraceDetails.Size = new System.Drawing.Size(730, 222);
            this.groupBoxTraceDetails.TabIndex = 16;
            this.groupBoxTraceDetails.TabStop = false;
            this.groupBoxTraceDetails.Text = "Live Trace";
            // 
            // listViewRealTimeDisplay
            // 
            this.listViewRealTimeDisplay.BorderStyle = BorderStyle.FixedSingle;
            this.listViewRealTimeDisplay.Columns.AddRange(new ColumnHeader[] {
            this.columnHeaderMessage});
            this.listViewRealTimeDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewRealTimeDisplay.FullRowSelect = true;
            this.listViewRealTimeDisplay.GridLines = true;
            this.listViewRealTimeDisplay.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.listViewRealTimeDisplay.HideSelection = false;
            this.listViewRealTimeDisplay.LabelWrap = false;
            this.listViewRealTimeDisplay.Location = new System.Drawing.Point(3, 16);
            this.listViewRealTimeDisplay.MultiSelect = false;
            this.listViewRealTimeDisplay.Name = "listViewRealTimeDisplay";
            this.listViewRealTimeDisplay.Size = new System.Drawing.Size(724, 203);
            this.listViewRealTimeDisplay.TabIndex = 17;
            this.listViewRealTimeDisplay.UseCompatibleStateImageBehavior = false;
            this.listViewRealTimeDisplay.View = View.Details;
            // 
            // columnHeaderMessage
            // 
            this.columnHeaderMessage.Text = "Message";
            this.columnHeaderMessage.Width = 675;
            // 
            // groupBoxFooter
            // 
            this.groupBoxFooter.Controls.Add(this.flowLayoutPanelFooter);
            this.groupBoxFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBoxFooter.Location = new System.Drawing.Point(0, 222);
            this.groupBoxFooter.Name = "groupBoxFooter";
            this.groupBoxFooter.Size = new System.Drawing.Size(730, 55);
            this.groupBoxFooter.TabIndex = 18;
            this.groupBoxFooter.TabStop = false;
            // 
            // flowLayoutPanelFooter
            // 
            this.flowLayoutPanelFooter.BackColor = System.Drawing.Color.LightBlue;
            this.flowLayoutPanelFooter.BorderStyle = BorderStyle.FixedSingle;
            this.flowLayoutPanelFooter.Controls.Add(this.buttonFooterClearList);
            this.flowLayoutPanelFooter.Controls.Add(this.checkBoxEnableLiveTrace);
            this.flowLayoutPanelFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelFooter.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanelFooter.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanelFooter.Name = "flowLayoutPanelFooter";
            this.flowLayoutPanelFooter.Padding = new System.Windows.Forms.Padding(0, 2, 2, 0);
            this.flowLayoutPanelFooter.Size = new System.Drawing.Size(724, 36);
            this.flowLayoutPanelFooter.TabIndex = 19;
            // 
            // buttonFooterClearList
            // 
            this.buttonFooterClearList.Location = new System.Drawing.Point(648, 5);
            this.buttonFooterClearList.Name = "buttonFooterClearList";
            this.buttonFooterClearList.Size = new System.Drawing.Size(69, 25);
            this.buttonFooterClearList.TabIndex = 21;
            this.buttonFooterClearList.Text = "Clear List";
            this.buttonFooterClearList.UseVisualStyleBackColor = true;
            this.buttonFooterClearList.Click += new System.EventHandler(this.buttonFooterClearList_Click);
            // 
            // checkBoxEnableLiveTrace
            // 
            this.checkBoxEnableLiveTrace.AutoSize = true;
            this.checkBoxEnableLiveTrace.Location = new System.Drawing.Point(529, 5);
            this.checkBoxEnableLiveTrace.Name = "checkBoxEnableLiveTrace";
            this.checkBoxEnableLiveTrace.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.checkBoxEnableLiveTrace.Size = new System.Drawing.Size(113, 22);
            this.checkBoxEnableLiveTrace.TabIndex = 20;
            this.checkBoxEnableLiveTrace.Text = "Enable Live Trace";
            this.checkBoxEnableLiveTrace.UseVisualStyleBackColor = true;
            this.checkBoxEnableLiveTrace.CheckedChanged += new System.EventHandler(this.checkBoxEnableLiveTrace_CheckedChanged);
            // 
            // TraceSettingsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContainerMain);
            this.Name = "TraceSettingsView";
            this.Size = new System.Drawing.Size(730, 493);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.groupBoxSaveCancel.ResumeLayout(false);
            this.flowLayoutPanelSaveCancel.ResumeLayout(false);
            this.groupBoxTraceFileLocation.ResumeLayout(false);
            this.groupBoxTraceFileLocation.PerformLayout();
            this.groupBoxTraceLevel.ResumeLayout(false);
            this.groupBoxTraceLevel.PerformLayout();
            this.groupBoxTraceFileSize.ResumeLayout(false);
            this.groupBoxTraceFileSize.PerformLayout();
            this.groupBoxTraceDetails.ResumeLayout(false);
            this.groupBoxFooter.ResumeLayout(false);
            this.flowLayoutPanelFooter.ResumeLayout(false);
            this.flowLayoutPanelFooter.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private SplitContainer splitContainerMain;
        private GroupBox groupBoxTraceFileLocation;
        private Button buttonBrowseTraceFileLocation;
        private TextBox textBoxTraceFileLocation;
        private GroupBox groupBoxTraceFileSize;
        private ComboBox comboBoxTraceFileSize;
        private ComboBox comboBoxTraceFileRollover;
        private Label labelTraceFileRollover;
        private Label labelTraceFileSize;
        private GroupBox groupBoxTraceLevel;
        private Label labelTraceLevel;
        private ComboBox comboBoxTraceLevel;
        private FolderBrowserDialog folderBrowserDialog1;
        private ListView listViewRealTimeDisplay;
        private ColumnHeader columnHeaderMessage;
        private CheckBox checkBoxTracing;
        private GroupBox groupBoxTraceDetails;
        private GroupBox groupBoxFooter;
        private FlowLayoutPanel flowLayoutPanelFooter;
        private Button buttonFooterClearList;
        private CheckBox checkBoxEnableLiveTrace;
        private GroupBox groupBoxSaveCancel;
        private FlowLayoutPanel flowLayoutPanelSaveCancel;
        private Button buttonCancel;
        private Button buttonSave;
    }
}
