namespace QuaveVik.Zalvero.CadExchange.Host.Views
{
    partial class ExportDefinitionsView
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
            this.groupBoxExportDefinitions = new System.Windows.Forms.GroupBox();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.comboBoxConfigType = new System.Windows.Forms.ComboBox();
            this.labelConfigType = new System.Windows.Forms.Label();
            this.buttonNew = new System.Windows.Forms.Button();
            this.checkBoxIsActive = new System.Windows.Forms.CheckBox();
            this.checkedListBoxAgencies = new System.Windows.Forms.CheckedListBox();
            this.textBoxConfigID = new System.Windows.Forms.TextBox();
            this.comboBoxConfigID = new System.Windows.Forms.ComboBox();
            this.groupBoxIncludes = new System.Windows.Forms.GroupBox();
            this.checkBoxVehicles = new System.Windows.Forms.CheckBox();
            this.checkBoxNarratives = new System.Windows.Forms.CheckBox();
            this.checkBoxEMS = new System.Windows.Forms.CheckBox();
            this.checkBoxFire = new System.Windows.Forms.CheckBox();
            this.checkBoxPolice = new System.Windows.Forms.CheckBox();
            this.labelAgencies = new System.Windows.Forms.Label();
            this.labelConfigID = new System.Windows.Forms.Label();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxExportDefinitions.SuspendLayout();
            this.groupBoxIncludes.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxExportDefinitions
            // 
            this.groupBoxExportDefinitions.Controls.Add(this.buttonEdit);
            this.groupBoxExportDefinitions.Controls.Add(this.buttonRemove);
            this.groupBoxExportDefinitions.Controls.Add(this.comboBoxConfigType);
            this.groupBoxExportDefinitions.Controls.Add(this.labelConfigType);
            this.groupBoxExportDefinitions.Controls.Add(this.buttonNew);
            this.groupBoxExportDefinitions.Controls.Add(this.checkBoxIsActive);
            this.groupBoxExportDefinitions.Controls.Add(this.checkedListBoxAgencies);
            this.groupBoxExportDefinitions.Controls.Add(this.textBoxConfigID);
            this.groupBoxExportDefinitions.Controls.Add(this.comboBoxConfigID);
            this.groupBoxExportDefinitions.Controls.Add(this.groupBoxIncludes);
            this.groupBoxExportDefinitions.Controls.Add(this.labelAgencies);
            this.groupBoxExportDefinitions.Controls.Add(this.labelConfigID);
            this.groupBoxExportDefinitions.Controls.Add(this.buttonSave);
            this.groupBoxExportDefinitions.Controls.Add(this.buttonCancel);
            this.groupBoxExportDefinitions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxExportDefinitions.Location = new System.Drawing.Point(0, 0);
            this.groupBoxExportDefinitions.Name = "groupBoxExportDefinitions";
            this.groupBoxExportDefinitions.Size = new System.Drawing.Size(507, 262);
            this.groupBoxExportDefinitions.TabIndex = 0;
            this.groupBoxExportDefinitions.TabStop = false;
            this.groupBoxExportDefinitions.Text = "Set Export Definitions";
            // 
            // buttonEdit
            // 
            this.buttonEdit.Location = new System.Drawing.Point(107, 70);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(75, 23);
            this.buttonEdit.TabIndex = 3;
            this.buttonEdit.Text = "Edit";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Location = new System.Drawing.Point(188, 70);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(75, 23);
            this.buttonRemove.TabIndex = 4;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // comboBoxConfigType
            // 
            this.comboBoxConfigType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConfigType.FormattingEnabled = true;
            this.comboBoxConfigType.Location = new System.Drawing.Point(107, 102);
            this.comboBoxConfigType.Name = "comboBoxConfigType";
            this.comboBoxConfigType.Size = new System.Drawing.Size(155, 21);
            this.comboBoxConfigType.TabIndex = 5;
            this.comboBoxConfigType.SelectedIndexChanged += new System.EventHandler(this.comboBoxConfigType_SelectedIndexChanged);
            // 
            // labelConfigType
            // 
            this.labelConfigType.AutoSize = true;
            this.labelConfigType.Location = new System.Drawing.Point(18, 106);
            this.labelConfigType.Name = "labelConfigType";
            this.labelConfigType.Size = new System.Drawing.Size(31, 13);
            this.labelConfigType.TabIndex = 22;
            this.labelConfigType.Text = "Type";
            // 
            // buttonNew
            // 
            this.buttonNew.Location = new System.Drawing.Point(26, 70);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(75, 23);
            this.buttonNew.TabIndex = 2;
            this.buttonNew.Text = "New";
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // checkBoxIsActive
            // 
            this.checkBoxIsActive.AutoSize = true;
            this.checkBoxIsActive.Location = new System.Drawing.Point(107, 215);
            this.checkBoxIsActive.Name = "checkBoxIsActive";
            this.checkBoxIsActive.Size = new System.Drawing.Size(62, 17);
            this.checkBoxIsActive.TabIndex = 7;
            this.checkBoxIsActive.Text = "Active?";
            this.checkBoxIsActive.UseVisualStyleBackColor = true;
            this.checkBoxIsActive.CheckedChanged += new System.EventHandler(this.checkBoxIsActive_CheckedChanged);
            // 
            // checkedListBoxAgencies
            // 
            this.checkedListBoxAgencies.FormattingEnabled = true;
            this.checkedListBoxAgencies.Location = new System.Drawing.Point(107, 135);
            this.checkedListBoxAgencies.Name = "checkedListBoxAgencies";
            this.checkedListBoxAgencies.Size = new System.Drawing.Size(120, 49);
            this.checkedListBoxAgencies.TabIndex = 6;
            this.checkedListBoxAgencies.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxAgencies_ItemCheck);
            this.checkedListBoxAgencies.MouseLeave += new System.EventHandler(this.checkedListBoxAgencies_MouseLeave);
            // 
            // textBoxConfigID
            // 
            this.textBoxConfigID.Location = new System.Drawing.Point(107, 41);
            this.textBoxConfigID.Name = "textBoxConfigID";
            this.textBoxConfigID.Size = new System.Drawing.Size(155, 20);
            this.textBoxConfigID.TabIndex = 0;
            this.textBoxConfigID.Visible = false;
            this.textBoxConfigID.TextChanged += new System.EventHandler(this.textBoxConfigID_TextChanged);
            // 
            // comboBoxConfigID
            // 
            this.comboBoxConfigID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConfigID.FormattingEnabled = true;
            this.comboBoxConfigID.Location = new System.Drawing.Point(107, 41);
            this.comboBoxConfigID.Name = "comboBoxConfigID";
            this.comboBoxConfigID.Size = new System.Drawing.Size(155, 21);
            this.comboBoxConfigID.TabIndex = 1;
            this.comboBoxConfigID.SelectedIndexChanged += new System.EventHandler(this.comboBoxConfigID_SelectedIndexChanged);
            // 
            // groupBoxIncludes
            // 
            this.groupBoxIncludes.Controls.Add(this.checkBoxVehicles);
            this.groupBoxIncludes.Controls.Add(this.checkBoxNarratives);
            this.groupBoxIncludes.Controls.Add(this.checkBoxEMS);
            this.groupBoxIncludes.Controls.Add(this.checkBoxFire);
            this.groupBoxIncludes.Controls.Add(this.checkBoxPolice);
            this.groupBoxIncludes.Location = new System.Drawing.Point(285, 32);
            this.groupBoxIncludes.Name = "groupBoxIncludes";
            this.groupBoxIncludes.Size = new System.Drawing.Size(155, 179);
            this.groupBoxIncludes.TabIndex = 8;
            this.groupBoxIncludes.TabStop = false;
            this.groupBoxIncludes.Text = "Include";
            // 
            // checkBoxVehicles
            // 
            this.checkBoxVehicles.AutoSize = true;
            this.checkBoxVehicles.Location = new System.Drawing.Point(24, 156);
            this.checkBoxVehicles.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxVehicles.Name = "checkBoxVehicles";
            this.checkBoxVehicles.Size = new System.Drawing.Size(116, 17);
            this.checkBoxVehicles.TabIndex = 4;
            this.checkBoxVehicles.Text = "Vehicle Information";
            this.checkBoxVehicles.UseVisualStyleBackColor = true;
            this.checkBoxVehicles.CheckedChanged += new System.EventHandler(this.checkBoxVehicles_CheckedChanged);
            // 
            // checkBoxNarratives
            // 
            this.checkBoxNarratives.AutoSize = true;
            this.checkBoxNarratives.Location = new System.Drawing.Point(24, 124);
            this.checkBoxNarratives.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxNarratives.Name = "checkBoxNarratives";
            this.checkBoxNarratives.Size = new System.Drawing.Size(74, 17);
            this.checkBoxNarratives.TabIndex = 3;
            this.checkBoxNarratives.Text = "Narratives";
            this.checkBoxNarratives.UseVisualStyleBackColor = true;
            this.checkBoxNarratives.CheckedChanged += new System.EventHandler(this.checkBoxNarratives_CheckedChanged);
            // 
            // checkBoxEMS
            // 
            this.checkBoxEMS.AutoSize = true;
            this.checkBoxEMS.Location = new System.Drawing.Point(24, 92);
            this.checkBoxEMS.Name = "checkBoxEMS";
            this.checkBoxEMS.Size = new System.Drawing.Size(109, 17);
            this.checkBoxEMS.TabIndex = 2;
            this.checkBoxEMS.Text = "EMS Responders";
            this.checkBoxEMS.UseVisualStyleBackColor = true;
            this.checkBoxEMS.CheckedChanged += new System.EventHandler(this.checkBoxEMS_CheckedChanged);
            // 
            // checkBoxFire
            // 
            this.checkBoxFire.AutoSize = true;
            this.checkBoxFire.Location = new System.Drawing.Point(24, 60);
            this.checkBoxFire.Name = "checkBoxFire";
            this.checkBoxFire.Size = new System.Drawing.Size(110, 17);
            this.checkBoxFire.TabIndex = 1;
            this.checkBoxFire.Text = "FIRE Responders";
            this.checkBoxFire.UseVisualStyleBackColor = true;
            this.checkBoxFire.CheckedChanged += new System.EventHandler(this.checkBoxFire_CheckedChanged);
            // 
            // checkBoxPolice
            // 
            this.checkBoxPolice.AutoSize = true;
            this.checkBoxPolice.Location = new System.Drawing.Point(24, 28);
            this.checkBoxPolice.Name = "checkBoxPolice";
            this.checkBoxPolice.Size = new System.Drawing.Size(124, 17);
            this.checkBoxPolice.TabIndex = 0;
            this.checkBoxPolice.Text = "POLICE Responders";
            this.checkBoxPolice.UseVisualStyleBackColor = true;
            this.checkBoxPolice.CheckedChanged += new System.EventHandler(this.checkBoxPolice_CheckedChanged);
            // 
            // labelAgencies
            // 
            this.labelAgencies.AutoSize = true;
            this.labelAgencies.Location = new System.Drawing.Point(18, 135);
            this.labelAgencies.Name = "labelAgencies";
            this.labelAgencies.Size = new System.Drawing.Size(64, 13);
            this.labelAgencies.TabIndex = 15;
            this.labelAgencies.Text = "Jurisdictions";
            // 
            // labelConfigID
            // 
            this.labelConfigID.AutoSize = true;
            this.labelConfigID.Location = new System.Drawing.Point(18, 44);
            this.labelConfigID.Name = "labelConfigID";
            this.labelConfigID.Size = new System.Drawing.Size(83, 13);
            this.labelConfigID.TabIndex = 14;
            this.labelConfigID.Text = "Configuration ID";
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(262, 228);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(85, 24);
            this.buttonSave.TabIndex = 10;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(262, 228);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(85, 24);
            this.buttonCancel.TabIndex = 13;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Visible = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // ExportDefinitionsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxExportDefinitions);
            this.Name = "ExportDefinitionsView";
            this.Size = new System.Drawing.Size(507, 262);
            this.groupBoxExportDefinitions.ResumeLayout(false);
            this.groupBoxExportDefinitions.PerformLayout();
            this.groupBoxIncludes.ResumeLayout(false);
            this.groupBoxIncludes.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxExportDefinitions;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.GroupBox groupBoxIncludes;
        private System.Windows.Forms.Label labelAgencies;
        private System.Windows.Forms.Label labelConfigID;
        private System.Windows.Forms.ComboBox comboBoxConfigID;
        private System.Windows.Forms.CheckBox checkBoxIsActive;
        private System.Windows.Forms.CheckedListBox checkedListBoxAgencies;
        private System.Windows.Forms.TextBox textBoxConfigID;
        private System.Windows.Forms.CheckBox checkBoxPolice;
        private System.Windows.Forms.Button buttonNew;
        private System.Windows.Forms.CheckBox checkBoxEMS;
        private System.Windows.Forms.CheckBox checkBoxFire;
        private System.Windows.Forms.Label labelConfigType;
        private System.Windows.Forms.ComboBox comboBoxConfigType;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.CheckBox checkBoxNarratives;
        private System.Windows.Forms.CheckBox checkBoxVehicles;
        private System.Windows.Forms.Button buttonEdit;
    }
}
