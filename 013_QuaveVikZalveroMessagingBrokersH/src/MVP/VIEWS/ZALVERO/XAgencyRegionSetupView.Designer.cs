namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO
{
    partial class XAgencyRegionSetupView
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XAgencyRegionSetupView));
            this.splitContainerRegions = new System.Windows.Forms.SplitContainer();
            this.splitContainerTop = new System.Windows.Forms.SplitContainer();
            this.groupBoxRegionListSetup = new System.Windows.Forms.GroupBox();
            this.checkBoxHubServerOnly = new System.Windows.Forms.CheckBox();
            this.checkBoxActiveOnly = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.listViewRegions = new System.Windows.Forms.ListView();
            this.columnHeaderRegionID = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderRegionDescription = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderAgenciesRegionsIncluded = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.flowLayoutPanelMain = new System.Windows.Forms.FlowLayoutPanel();
            this.panelAddDeleteButtons = new System.Windows.Forms.Panel();
            this.buttonDeleteFromRegion = new System.Windows.Forms.Button();
            this.buttonAddToRegion = new System.Windows.Forms.Button();
            this.groupBoxAddDeleteagencies = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelInner = new System.Windows.Forms.FlowLayoutPanel();
            this.labelAgencyID = new System.Windows.Forms.Label();
            this.multiColumnComboBoxAgency = new QuaveVik.Zalvero.Messaging.Common.Utils.COMMON.Controls.MultiCombo.MultiColumnComboBox();
            this.labelRegionID = new System.Windows.Forms.Label();
            this.multiColumnComboBoxRegion = new QuaveVik.Zalvero.Messaging.Common.Utils.COMMON.Controls.MultiCombo.MultiColumnComboBox();
            this.panelButtonSave = new System.Windows.Forms.Panel();
            this.buttonSave = new System.Windows.Forms.Button();
            this.checkBoxAddDeleteRegion = new System.Windows.Forms.CheckBox();
            this.checkBoxAddDeleteAgency = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerRegions)).BeginInit();
            this.splitContainerRegions.Panel1.SuspendLayout();
            this.splitContainerRegions.Panel2.SuspendLayout();
            this.splitContainerRegions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTop)).BeginInit();
            this.splitContainerTop.Panel1.SuspendLayout();
            this.splitContainerTop.Panel2.SuspendLayout();
            this.splitContainerTop.SuspendLayout();
            this.groupBoxRegionListSetup.SuspendLayout();
            this.flowLayoutPanelMain.SuspendLayout();
            this.panelAddDeleteButtons.SuspendLayout();
            this.groupBoxAddDeleteagencies.SuspendLayout();
            this.flowLayoutPanelInner.SuspendLayout();
            this.panelButtonSave.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerRegions
            // 
            this.splitContainerRegions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerRegions.Location = new System.Drawing.Point(0, 0);
            this.splitContainerRegions.Name = "splitContainerRegions";
            this.splitContainerRegions.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerRegions.Panel1
            // 
            this.splitContainerRegions.Panel1.Controls.Add(this.splitContainerTop);
            // 
            // splitContainerRegions.Panel2
            // 
            this.splitContainerRegions.Panel2.Controls.Add(this.flowLayoutPanelMain);
            this.splitContainerRegions.Size = new System.Drawing.Size(724, 487);
            this.splitContainerRegions.SplitterDistance = 318;
            this.splitContainerRegions.TabIndex = 0;
            // 
            // splitContainerTop
            // 
            this.splitContainerTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerTop.Location = new System.Drawing.Point(0, 0);
            this.splitContainerTop.Name = "splitContainerTop";
            this.splitContainerTop.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerTop.Panel1
            // 
            this.splitContainerTop.Panel1.Controls.Add(this.groupBoxRegionListSetup);
            // 
            // splitContainerTop.Panel2
            // 
            this.splitContainerTop.Panel2.Controls.Add(this.listViewRegions);
            this.splitContainerTop.Size = new System.Drawing.Size(724, 318);
            this.splitContainerTop.SplitterDistance = 70;
            this.splitContainerTop.TabIndex = 0;
            // 
            // groupBoxRegionListSetup
            // 
            this.groupBoxRegionListSetup.Controls.Add(this.checkBoxHubServerOnly);
            this.groupBoxRegionListSetup.Controls.Add(this.checkBoxActiveOnly);
            this.groupBoxRegionListSetup.Controls.Add(this.label1);
            this.groupBoxRegionListSetup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxRegionListSetup.Location = new System.Drawing.Point(0, 0);
            this.groupBoxRegionListSetup.Name = "groupBoxRegionListSetup";
            this.groupBoxRegionListSetup.Size = new System.Drawing.Size(724, 70);
            this.groupBoxRegionListSetup.TabIndex = 0;
            this.groupBoxRegionListSetup.TabStop = false;
            this.groupBoxRegionListSetup.Text = "Regions List";
            // 
            // checkBoxHubServerOnly
            // 
            this.checkBoxHubServerOnly.AutoSize = true;
            this.checkBoxHubServerOnly.Location = new System.Drawing.Point(354, 41);
            this.checkBoxHubServerOnly.Name = "checkBoxHubServerOnly";
            this.checkBoxHubServerOnly.Size = new System.Drawing.Size(210, 17);
            this.checkBoxHubServerOnly.TabIndex = 2;
            this.checkBoxHubServerOnly.Text = "Show Regions for this Hub Server Only";
            this.checkBoxHubServerOnly.UseVisualStyleBackColor = true;
            this.checkBoxHubServerOnly.CheckedChanged += new System.EventHandler(this.checkBoxHubServerOnly_CheckedChanged);
            // 
            // checkBoxActiveOnly
            // 
            this.checkBoxActiveOnly.AutoSize = true;
            this.checkBoxActiveOnly.Location = new System.Drawing.Point(139, 41);
            this.checkBoxActiveOnly.Name = "checkBoxActiveOnly";
            this.checkBoxActiveOnly.Size = new System.Drawing.Size(152, 17);
            this.checkBoxActiveOnly.TabIndex = 1;
            this.checkBoxActiveOnly.Text = "Show Active Regions Only";
            this.checkBoxActiveOnly.UseVisualStyleBackColor = true;
            this.checkBoxActiveOnly.CheckedChanged += new System.EventHandler(this.checkBoxActiveOnly_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(136, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(397, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Warning: Changing Settings May Cause Cross Agency Messaging to Stop Working";
            // 
            // listViewRegions
            // 
            this.listViewRegions.BackColor = System.Drawing.Color.White;
            this.listViewRegions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewRegions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderRegionID,
            this.columnHeaderRegionDescription,
            this.columnHeaderAgenciesRegionsIncluded});
            this.listViewRegions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewRegions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewRegions.ForeColor = System.Drawing.Color.Black;
            this.listViewRegions.FullRowSelect = true;
            this.listViewRegions.GridLines = true;
            this.listViewRegions.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewRegions.HideSelection = false;
            this.listViewRegions.HoverSelection = true;
            this.listViewRegions.LabelWrap = false;
            this.listViewRegions.Location = new System.Drawing.Point(0, 0);
            this.listViewRegions.MultiSelect = false;
            this.listViewRegions.Name = "listViewRegions";
            this.listViewRegions.Size = new System.Drawing.Size(724, 244);
            this.listViewRegions.TabIndex = 1;
            this.listViewRegions.UseCompatibleStateImageBehavior = false;
            this.listViewRegions.View = System.Windows.Forms.View.Details;
            this.listViewRegions.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listViewRegions_ItemSelectionChanged);
            // 
            // columnHeaderRegionID
            // 
            this.columnHeaderRegionID.Text = "Region ID";
            this.columnHeaderRegionID.Width = 120;
            // 
            // columnHeaderRegionDescription
            // 
            this.columnHeaderRegionDescription.Text = "Region Description";
            this.columnHeaderRegionDescription.Width = 154;
            // 
            // columnHeaderAgenciesRegionsIncluded
            // 
            this.columnHeaderAgenciesRegionsIncluded.Text = "Agencies/Regions Included";
            this.columnHeaderAgenciesRegionsIncluded.Width = 448;
            // 
            // flowLayoutPanelMain
            // 
            this.flowLayoutPanelMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanelMain.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanelMain.Controls.Add(this.panelAddDeleteButtons);
            this.flowLayoutPanelMain.Controls.Add(this.groupBoxAddDeleteagencies);
            this.flowLayoutPanelMain.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanelMain.Name = "flowLayoutPanelMain";
            this.flowLayoutPanelMain.Size = new System.Drawing.Size(718, 162);
            this.flowLayoutPanelMain.TabIndex = 0;
            // 
            // panelAddDeleteButtons
            // 
            this.panelAddDeleteButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelAddDeleteButtons.BackColor = System.Drawing.Color.White;
            this.panelAddDeleteButtons.Controls.Add(this.buttonDeleteFromRegion);
            this.panelAddDeleteButtons.Controls.Add(this.buttonAddToRegion);
            this.panelAddDeleteButtons.Location = new System.Drawing.Point(3, 3);
            this.panelAddDeleteButtons.Name = "panelAddDeleteButtons";
            this.panelAddDeleteButtons.Size = new System.Drawing.Size(715, 35);
            this.panelAddDeleteButtons.TabIndex = 2;
            // 
            // buttonDeleteFromRegion
            // 
            this.buttonDeleteFromRegion.AutoSize = true;
            this.buttonDeleteFromRegion.BackColor = System.Drawing.Color.White;
            this.buttonDeleteFromRegion.Location = new System.Drawing.Point(447, 6);
            this.buttonDeleteFromRegion.Name = "buttonDeleteFromRegion";
            this.buttonDeleteFromRegion.Size = new System.Drawing.Size(111, 23);
            this.buttonDeleteFromRegion.TabIndex = 1;
            this.buttonDeleteFromRegion.Text = "Delete From Region";
            this.buttonDeleteFromRegion.UseVisualStyleBackColor = false;
            this.buttonDeleteFromRegion.Click += new System.EventHandler(this.buttonDeleteFromRegion_Click);
            // 
            // buttonAddToRegion
            // 
            this.buttonAddToRegion.AutoSize = true;
            this.buttonAddToRegion.BackColor = System.Drawing.Color.White;
            this.buttonAddToRegion.Location = new System.Drawing.Point(133, 6);
            this.buttonAddToRegion.Name = "buttonAddToRegion";
            this.buttonAddToRegion.Size = new System.Drawing.Size(85, 23);
            this.buttonAddToRegion.TabIndex = 0;
            this.buttonAddToRegion.Text = "Add to Region";
            this.buttonAddToRegion.UseVisualStyleBackColor = false;
            this.buttonAddToRegion.Click += new System.EventHandler(this.buttonAddToRegion_Click);
            // 
            // groupBoxAddDeleteagencies
            // 
            this.groupBoxAddDeleteagencies.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.groupBoxAddDeleteagencies.AutoSize = true;
            this.groupBoxAddDeleteagencies.BackColor = System.Drawing.Color.White;
            this.groupBoxAddDeleteagencies.Controls.Add(this.flowLayoutPanelInner);
            this.groupBoxAddDeleteagencies.Controls.Add(this.checkBoxAddDeleteRegion);
            this.groupBoxAddDeleteagencies.Controls.Add(this.checkBoxAddDeleteAgency);
            this.groupBoxAddDeleteagencies.Location = new System.Drawing.Point(3, 44);
            this.groupBoxAddDeleteagencies.Name = "groupBoxAddDeleteagencies";
            this.groupBoxAddDeleteagencies.Size = new System.Drawing.Size(698, 130);
            this.groupBoxAddDeleteagencies.TabIndex = 3;
            this.groupBoxAddDeleteagencies.TabStop = false;
            this.groupBoxAddDeleteagencies.Text = "Add/Delete to ALL AGENCIES IN REGION";
            // 
            // flowLayoutPanelInner
            // 
            this.flowLayoutPanelInner.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.flowLayoutPanelInner.Controls.Add(this.labelAgencyID);
            this.flowLayoutPanelInner.Controls.Add(this.multiColumnComboBoxAgency);
            this.flowLayoutPanelInner.Controls.Add(this.labelRegionID);
            this.flowLayoutPanelInner.Controls.Add(this.multiColumnComboBoxRegion);
            this.flowLayoutPanelInner.Controls.Add(this.panelButtonSave);
            this.flowLayoutPanelInner.Location = new System.Drawing.Point(0, 37);
            this.flowLayoutPanelInner.Name = "flowLayoutPanelInner";
            this.flowLayoutPanelInner.Size = new System.Drawing.Size(692, 74);
            this.flowLayoutPanelInner.TabIndex = 2;
            // 
            // labelAgencyID
            // 
            this.labelAgencyID.AutoSize = true;
            this.labelAgencyID.Location = new System.Drawing.Point(3, 3);
            this.labelAgencyID.Margin = new System.Windows.Forms.Padding(3);
            this.labelAgencyID.Name = "labelAgencyID";
            this.labelAgencyID.Size = new System.Drawing.Size(57, 13);
            this.labelAgencyID.TabIndex = 0;
            this.labelAgencyID.Text = "Agency ID";
            this.labelAgencyID.Visible = false;
            // 
            // multiColumnComboBoxAgency
            // 
            this.multiColumnComboBoxAgency.ColumnHeaders = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnComboBoxAgency.ColumnHeaders")));
            this.multiColumnComboBoxAgency.ColumnWidths = ((System.Collections.Generic.List<int>)(resources.GetObject("multiColumnComboBoxAgency.ColumnWidths")));
            this.multiColumnComboBoxAgency.DisplayContinue = true;
            this.multiColumnComboBoxAgency.DisplaySelectAll = true;
            this.multiColumnComboBoxAgency.FormattingEnabled = true;
            this.multiColumnComboBoxAgency.ListTitle = "";
            this.multiColumnComboBoxAgency.LoadedRecordItems = ((System.Collections.Generic.List<string[]>)(resources.GetObject("multiColumnComboBoxAgency.LoadedRecordItems")));
            this.multiColumnComboBoxAgency.Location = new System.Drawing.Point(66, 3);
            this.multiColumnComboBoxAgency.MuliSelect = true;
            this.multiColumnComboBoxAgency.Name = "multiColumnComboBoxAgency";
            this.multiColumnComboBoxAgency.SelectedRecordItems = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnComboBoxAgency.SelectedRecordItems")));
            this.multiColumnComboBoxAgency.Size = new System.Drawing.Size(400, 21);
            this.multiColumnComboBoxAgency.TabIndex = 1;
            this.multiColumnComboBoxAgency.Visible = false;
            this.multiColumnComboBoxAgency.PopupListClosed += new System.EventHandler(this.multiColumnComboBoxAgency_PopupListClosed);
            this.multiColumnComboBoxAgency.Enter += new System.EventHandler(this.multiColumnComboBoxAgency_Enter);
            this.multiColumnComboBoxAgency.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.multiColumnComboBoxAgency_KeyPress);
            // 
            // labelRegionID
            // 
            this.labelRegionID.AutoSize = true;
            this.labelRegionID.Location = new System.Drawing.Point(472, 3);
            this.labelRegionID.Margin = new System.Windows.Forms.Padding(3);
            this.labelRegionID.Name = "labelRegionID";
            this.labelRegionID.Size = new System.Drawing.Size(58, 13);
            this.labelRegionID.TabIndex = 2;
            this.labelRegionID.Text = "Region ID ";
            this.labelRegionID.Visible = false;
            // 
            // multiColumnComboBoxRegion
            // 
            this.multiColumnComboBoxRegion.ColumnHeaders = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnComboBoxRegion.ColumnHeaders")));
            this.multiColumnComboBoxRegion.ColumnWidths = ((System.Collections.Generic.List<int>)(resources.GetObject("multiColumnComboBoxRegion.ColumnWidths")));
            this.multiColumnComboBoxRegion.DisplayContinue = true;
            this.multiColumnComboBoxRegion.DisplaySelectAll = true;
            this.multiColumnComboBoxRegion.FormattingEnabled = true;
            this.multiColumnComboBoxRegion.ListTitle = "";
            this.multiColumnComboBoxRegion.LoadedRecordItems = ((System.Collections.Generic.List<string[]>)(resources.GetObject("multiColumnComboBoxRegion.LoadedRecordItems")));
            this.multiColumnComboBoxRegion.Location = new System.Drawing.Point(3, 30);
            this.multiColumnComboBoxRegion.MuliSelect = true;
            this.multiColumnComboBoxRegion.Name = "multiColumnComboBoxRegion";
            this.multiColumnComboBoxRegion.SelectedRecordItems = ((System.Collections.Generic.List<string>)(resources.GetObject("multiColumnComboBoxRegion.SelectedRecordItems")));
            this.multiColumnComboBoxRegion.Size = new System.Drawing.Size(400, 21);
            this.multiColumnComboBoxRegion.TabIndex = 3;
            this.multiColumnComboBoxRegion.Visible = false;
            this.multiColumnComboBoxRegion.PopupListClosed += new System.EventHandler(this.multiColumnComboBoxRegion_PopupListClosed);
            this.multiColumnComboBoxRegion.Enter += new System.EventHandler(this.multiColumnComboBoxRegion_Enter);
            this.multiColumnComboBoxRegion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.multiColumnComboBoxRegion_KeyPress);
            // 
            // panelButtonSave
            // 
            this.panelButtonSave.Controls.Add(this.buttonSave);
            this.panelButtonSave.Location = new System.Drawing.Point(409, 30);
            this.panelButtonSave.Name = "panelButtonSave";
            this.panelButtonSave.Size = new System.Drawing.Size(167, 30);
            this.panelButtonSave.TabIndex = 4;
            this.panelButtonSave.Visible = false;
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.Location = new System.Drawing.Point(103, 3);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(61, 25);
            this.buttonSave.TabIndex = 0;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // checkBoxAddDeleteRegion
            // 
            this.checkBoxAddDeleteRegion.AutoSize = true;
            this.checkBoxAddDeleteRegion.Location = new System.Drawing.Point(133, 19);
            this.checkBoxAddDeleteRegion.Name = "checkBoxAddDeleteRegion";
            this.checkBoxAddDeleteRegion.Size = new System.Drawing.Size(167, 17);
            this.checkBoxAddDeleteRegion.TabIndex = 1;
            this.checkBoxAddDeleteRegion.Text = "Add/Delete Region to Region";
            this.checkBoxAddDeleteRegion.UseVisualStyleBackColor = true;
            this.checkBoxAddDeleteRegion.CheckedChanged += new System.EventHandler(this.checkBoxAddDeleteRegion_CheckedChanged);
            // 
            // checkBoxAddDeleteAgency
            // 
            this.checkBoxAddDeleteAgency.AutoSize = true;
            this.checkBoxAddDeleteAgency.Location = new System.Drawing.Point(446, 19);
            this.checkBoxAddDeleteAgency.Name = "checkBoxAddDeleteAgency";
            this.checkBoxAddDeleteAgency.Size = new System.Drawing.Size(169, 17);
            this.checkBoxAddDeleteAgency.TabIndex = 0;
            this.checkBoxAddDeleteAgency.Text = "Add/Delete Agency to Region";
            this.checkBoxAddDeleteAgency.UseVisualStyleBackColor = true;
            this.checkBoxAddDeleteAgency.Visible = false;
            this.checkBoxAddDeleteAgency.CheckedChanged += new System.EventHandler(this.checkBoxAddDeleteAgency_CheckedChanged);
            // 
            // XAgencyRegionSetupView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContainerRegions);
            this.Name = "XAgencyRegionSetupView";
            this.Size = new System.Drawing.Size(724, 487);
            this.splitContainerRegions.Panel1.ResumeLayout(false);
            this.splitContainerRegions.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerRegions)).EndInit();
            this.splitContainerRegions.ResumeLayout(false);
            this.splitContainerTop.Panel1.ResumeLayout(false);
            this.splitContainerTop.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTop)).EndInit();
            this.splitContainerTop.ResumeLayout(false);
            this.groupBoxRegionListSetup.ResumeLayout(false);
            this.groupBoxRegionListSetup.PerformLayout();
            this.flowLayoutPanelMain.ResumeLayout(false);
            this.flowLayoutPanelMain.PerformLayout();
            this.panelAddDeleteButtons.ResumeLayout(false);
            this.panelAddDeleteButtons.PerformLayout();
            this.groupBoxAddDeleteagencies.ResumeLayout(false);
            this.groupBoxAddDeleteagencies.PerformLayout();
            this.flowLayoutPanelInner.ResumeLayout(false);
            this.flowLayoutPanelInner.PerformLayout();
            this.panelButtonSave.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainerRegions;
        private System.Windows.Forms.SplitContainer splitContainerTop;
        private System.Windows.Forms.ListView listViewRegions;
        private System.Windows.Forms.ColumnHeader columnHeaderRegionID;
        private System.Windows.Forms.ColumnHeader columnHeaderRegionDescription;
        private System.Windows.Forms.ColumnHeader columnHeaderAgenciesRegionsIncluded;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelMain;
        private System.Windows.Forms.GroupBox groupBoxRegionListSetup;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxHubServerOnly;
        private System.Windows.Forms.CheckBox checkBoxActiveOnly;
        private System.Windows.Forms.Panel panelAddDeleteButtons;
        private System.Windows.Forms.Button buttonDeleteFromRegion;
        private System.Windows.Forms.Button buttonAddToRegion;
        private System.Windows.Forms.GroupBox groupBoxAddDeleteagencies;
        private System.Windows.Forms.CheckBox checkBoxAddDeleteRegion;
        private System.Windows.Forms.CheckBox checkBoxAddDeleteAgency;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelInner;
        private System.Windows.Forms.Label labelAgencyID;
        private Common.Utils.COMMON.Controls.MultiCombo.MultiColumnComboBox multiColumnComboBoxAgency;
        private System.Windows.Forms.Label labelRegionID;
        private Common.Utils.COMMON.Controls.MultiCombo.MultiColumnComboBox multiColumnComboBoxRegion;
        private System.Windows.Forms.Panel panelButtonSave;
        private System.Windows.Forms.Button buttonSave;
    }
}
