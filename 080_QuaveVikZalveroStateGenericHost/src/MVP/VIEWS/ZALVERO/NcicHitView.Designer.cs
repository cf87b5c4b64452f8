namespace QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO
{
    partial class NcicHitView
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxActivateHit = new System.Windows.Forms.CheckBox();
            this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderHitCode = new System.Windows.Forms.ColumnHeader();
            this.listViewIdentifier = new System.Windows.Forms.ListView();
            this.groupBoxBottomLeft = new System.Windows.Forms.GroupBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.labelHitIdentifier = new System.Windows.Forms.Label();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.textBoxHitIdentifier = new System.Windows.Forms.TextBox();
            this.groupBoxMidLeft = new System.Windows.Forms.GroupBox();
            this.labelHitIdentifierInstruct = new System.Windows.Forms.Label();
            this.groupBoxMidTop = new System.Windows.Forms.GroupBox();
            this.checkBoxDOBMMYYYY = new System.Windows.Forms.CheckBox();
            this.checkBoxFullDOB = new System.Windows.Forms.CheckBox();
            this.checkBoxRace = new System.Windows.Forms.CheckBox();
            this.checkBoxSex = new System.Windows.Forms.CheckBox();
            this.checkBoxFullName = new System.Windows.Forms.CheckBox();
            this.labelMatchOptionsInstruct = new System.Windows.Forms.Label();
            this.groupBoxHeader = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelHeader = new System.Windows.Forms.FlowLayoutPanel();
            this.labelHeaderTag = new System.Windows.Forms.Label();
            this.labelHeaderText = new System.Windows.Forms.Label();
            this.groupBoxFooter = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelFooter = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonFooterCancel = new System.Windows.Forms.Button();
            this.buttonFooterDelete = new System.Windows.Forms.Button();
            this.buttonFooterSave = new System.Windows.Forms.Button();
            this.buttonFooterAdd = new System.Windows.Forms.Button();
            this.buttonResetHitList = new System.Windows.Forms.Button();
            this.groupBoxBottomLeft.SuspendLayout();
            this.groupBoxMidLeft.SuspendLayout();
            this.groupBoxMidTop.SuspendLayout();
            this.groupBoxHeader.SuspendLayout();
            this.flowLayoutPanelHeader.SuspendLayout();
            this.groupBoxFooter.SuspendLayout();
            this.flowLayoutPanelFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxActivateHit
            // 
            this.checkBoxActivateHit.Checked = true;
            this.checkBoxActivateHit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxActivateHit.Location = new System.Drawing.Point(628, 55);
            this.checkBoxActivateHit.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxActivateHit.Name = "checkBoxActivateHit";
            this.checkBoxActivateHit.Size = new System.Drawing.Size(308, 21);
            this.checkBoxActivateHit.TabIndex = 4;
            this.checkBoxActivateHit.Text = "Activate NCIC Hit Notification to all Mobiles";
            this.checkBoxActivateHit.UseVisualStyleBackColor = true;
            // 
            // columnHeaderDescription
            // 
            this.columnHeaderDescription.Text = "Description";
            this.columnHeaderDescription.Width = 450;
            // 
            // columnHeaderHitCode
            // 
            this.columnHeaderHitCode.Text = "Hit Code";
            this.columnHeaderHitCode.Width = 220;
            // 
            // listViewIdentifier
            // 
            this.listViewIdentifier.CheckBoxes = true;
            this.listViewIdentifier.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderHitCode,
            this.columnHeaderDescription});
            this.listViewIdentifier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewIdentifier.FullRowSelect = true;
            this.listViewIdentifier.GridLines = true;
            this.listViewIdentifier.HideSelection = false;
            this.listViewIdentifier.Location = new System.Drawing.Point(4, 19);
            this.listViewIdentifier.Margin = new System.Windows.Forms.Padding(4);
            this.listViewIdentifier.Name = "listViewIdentifier";
            this.listViewIdentifier.Size = new System.Drawing.Size(928, 184);
            this.listViewIdentifier.TabIndex = 14;
            this.listViewIdentifier.UseCompatibleStateImageBehavior = false;
            this.listViewIdentifier.View = System.Windows.Forms.View.Details;
            this.listViewIdentifier.SelectedIndexChanged += new System.EventHandler(this.listViewIdentifier_SelectedIndexChanged);
            // 
            // groupBoxBottomLeft
            // 
            this.groupBoxBottomLeft.Controls.Add(this.labelDescription);
            this.groupBoxBottomLeft.Controls.Add(this.labelHitIdentifier);
            this.groupBoxBottomLeft.Controls.Add(this.textBoxDescription);
            this.groupBoxBottomLeft.Controls.Add(this.textBoxHitIdentifier);
            this.groupBoxBottomLeft.Location = new System.Drawing.Point(0, 375);
            this.groupBoxBottomLeft.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxBottomLeft.Name = "groupBoxBottomLeft";
            this.groupBoxBottomLeft.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxBottomLeft.Size = new System.Drawing.Size(936, 86);
            this.groupBoxBottomLeft.TabIndex = 15;
            this.groupBoxBottomLeft.TabStop = false;
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(88, 54);
            this.labelDescription.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(79, 17);
            this.labelDescription.TabIndex = 18;
            this.labelDescription.Text = "Description";
            // 
            // labelHitIdentifier
            // 
            this.labelHitIdentifier.AutoSize = true;
            this.labelHitIdentifier.Location = new System.Drawing.Point(84, 21);
            this.labelHitIdentifier.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelHitIdentifier.Name = "labelHitIdentifier";
            this.labelHitIdentifier.Size = new System.Drawing.Size(83, 17);
            this.labelHitIdentifier.TabIndex = 16;
            this.labelHitIdentifier.Text = "Hit Identifier";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxDescription.Location = new System.Drawing.Point(171, 49);
            this.textBoxDescription.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(651, 22);
            this.textBoxDescription.TabIndex = 19;
            // 
            // textBoxHitIdentifier
            // 
            this.textBoxHitIdentifier.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxHitIdentifier.Location = new System.Drawing.Point(171, 16);
            this.textBoxHitIdentifier.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxHitIdentifier.Name = "textBoxHitIdentifier";
            this.textBoxHitIdentifier.Size = new System.Drawing.Size(651, 22);
            this.textBoxHitIdentifier.TabIndex = 17;
            // 
            // groupBoxMidLeft
            // 
            this.groupBoxMidLeft.Controls.Add(this.listViewIdentifier);
            this.groupBoxMidLeft.Location = new System.Drawing.Point(0, 170);
            this.groupBoxMidLeft.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxMidLeft.Name = "groupBoxMidLeft";
            this.groupBoxMidLeft.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxMidLeft.Size = new System.Drawing.Size(936, 207);
            this.groupBoxMidLeft.TabIndex = 13;
            this.groupBoxMidLeft.TabStop = false;
            // 
            // labelHitIdentifierInstruct
            // 
            this.labelHitIdentifierInstruct.BackColor = System.Drawing.Color.LightBlue;
            this.labelHitIdentifierInstruct.Location = new System.Drawing.Point(0, 150);
            this.labelHitIdentifierInstruct.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelHitIdentifierInstruct.Name = "labelHitIdentifierInstruct";
            this.labelHitIdentifierInstruct.Size = new System.Drawing.Size(936, 16);
            this.labelHitIdentifierInstruct.TabIndex = 12;
            this.labelHitIdentifierInstruct.Text = "Hit Identifier";
            this.labelHitIdentifierInstruct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxMidTop
            // 
            this.groupBoxMidTop.Controls.Add(this.checkBoxDOBMMYYYY);
            this.groupBoxMidTop.Controls.Add(this.checkBoxFullDOB);
            this.groupBoxMidTop.Controls.Add(this.checkBoxRace);
            this.groupBoxMidTop.Controls.Add(this.checkBoxSex);
            this.groupBoxMidTop.Controls.Add(this.checkBoxFullName);
            this.groupBoxMidTop.Location = new System.Drawing.Point(0, 98);
            this.groupBoxMidTop.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxMidTop.Name = "groupBoxMidTop";
            this.groupBoxMidTop.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxMidTop.Size = new System.Drawing.Size(936, 46);
            this.groupBoxMidTop.TabIndex = 6;
            this.groupBoxMidTop.TabStop = false;
            // 
            // checkBoxDOBMMYYYY
            // 
            this.checkBoxDOBMMYYYY.Location = new System.Drawing.Point(739, 18);
            this.checkBoxDOBMMYYYY.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxDOBMMYYYY.Name = "checkBoxDOBMMYYYY";
            this.checkBoxDOBMMYYYY.Size = new System.Drawing.Size(133, 21);
            this.checkBoxDOBMMYYYY.TabIndex = 11;
            this.checkBoxDOBMMYYYY.Text = "DOB/mmyyyy";
            this.checkBoxDOBMMYYYY.UseVisualStyleBackColor = true;
            // 
            // checkBoxFullDOB
            // 
            this.checkBoxFullDOB.Location = new System.Drawing.Point(552, 18);
            this.checkBoxFullDOB.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxFullDOB.Name = "checkBoxFullDOB";
            this.checkBoxFullDOB.Size = new System.Drawing.Size(133, 21);
            this.checkBoxFullDOB.TabIndex = 10;
            this.checkBoxFullDOB.Text = "Full DOB";
            this.checkBoxFullDOB.UseVisualStyleBackColor = true;
            // 
            // checkBoxRace
            // 
            this.checkBoxRace.Location = new System.Drawing.Point(389, 18);
            this.checkBoxRace.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxRace.Name = "checkBoxRace";
            this.checkBoxRace.Size = new System.Drawing.Size(133, 21);
            this.checkBoxRace.TabIndex = 9;
            this.checkBoxRace.Text = "Race";
            this.checkBoxRace.UseVisualStyleBackColor = true;
            // 
            // checkBoxSex
            // 
            this.checkBoxSex.Location = new System.Drawing.Point(252, 18);
            this.checkBoxSex.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxSex.Name = "checkBoxSex";
            this.checkBoxSex.Size = new System.Drawing.Size(133, 21);
            this.checkBoxSex.TabIndex = 8;
            this.checkBoxSex.Text = "Sex";
            this.checkBoxSex.UseVisualStyleBackColor = true;
            // 
            // checkBoxFullName
            // 
            this.checkBoxFullName.Location = new System.Drawing.Point(75, 18);
            this.checkBoxFullName.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxFullName.Name = "checkBoxFullName";
            this.checkBoxFullName.Size = new System.Drawing.Size(133, 21);
            this.checkBoxFullName.TabIndex = 7;
            this.checkBoxFullName.Text = "FullName";
            this.checkBoxFullName.UseVisualStyleBackColor = true;
            // 
            // labelMatchOptionsInstruct
            // 
            this.labelMatchOptionsInstruct.BackColor = System.Drawing.Color.LightBlue;
            this.labelMatchOptionsInstruct.Location = new System.Drawing.Point(0, 79);
            this.labelMatchOptionsInstruct.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelMatchOptionsInstruct.Name = "labelMatchOptionsInstruct";
            this.labelMatchOptionsInstruct.Size = new System.Drawing.Size(936, 16);
            this.labelMatchOptionsInstruct.TabIndex = 5;
            this.labelMatchOptionsInstruct.Text = "Match Options";
            this.labelMatchOptionsInstruct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxHeader
            // 
            this.groupBoxHeader.Controls.Add(this.flowLayoutPanelHeader);
            this.groupBoxHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxHeader.Location = new System.Drawing.Point(0, 0);
            this.groupBoxHeader.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxHeader.Name = "groupBoxHeader";
            this.groupBoxHeader.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxHeader.Size = new System.Drawing.Size(936, 49);
            this.groupBoxHeader.TabIndex = 0;
            this.groupBoxHeader.TabStop = false;
            // 
            // flowLayoutPanelHeader
            // 
            this.flowLayoutPanelHeader.Controls.Add(this.labelHeaderTag);
            this.flowLayoutPanelHeader.Controls.Add(this.labelHeaderText);
            this.flowLayoutPanelHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelHeader.Location = new System.Drawing.Point(4, 19);
            this.flowLayoutPanelHeader.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanelHeader.Name = "flowLayoutPanelHeader";
            this.flowLayoutPanelHeader.Padding = new System.Windows.Forms.Padding(13, 0, 0, 0);
            this.flowLayoutPanelHeader.Size = new System.Drawing.Size(928, 26);
            this.flowLayoutPanelHeader.TabIndex = 1;
            // 
            // labelHeaderTag
            // 
            this.labelHeaderTag.AutoSize = true;
            this.labelHeaderTag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHeaderTag.Location = new System.Drawing.Point(17, 0);
            this.labelHeaderTag.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelHeaderTag.Name = "labelHeaderTag";
            this.labelHeaderTag.Size = new System.Drawing.Size(155, 17);
            this.labelHeaderTag.TabIndex = 2;
            this.labelHeaderTag.Text = "Message Server ID :";
            this.labelHeaderTag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelHeaderText
            // 
            this.labelHeaderText.AutoSize = true;
            this.labelHeaderText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHeaderText.Location = new System.Drawing.Point(180, 0);
            this.labelHeaderText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelHeaderText.Name = "labelHeaderText";
            this.labelHeaderText.Size = new System.Drawing.Size(132, 17);
            this.labelHeaderText.TabIndex = 3;
            this.labelHeaderText.Text = "LabelHeaderText";
            this.labelHeaderText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxFooter
            // 
            this.groupBoxFooter.Controls.Add(this.flowLayoutPanelFooter);
            this.groupBoxFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBoxFooter.Location = new System.Drawing.Point(0, 460);
            this.groupBoxFooter.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxFooter.Name = "groupBoxFooter";
            this.groupBoxFooter.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxFooter.Size = new System.Drawing.Size(936, 68);
            this.groupBoxFooter.TabIndex = 20;
            this.groupBoxFooter.TabStop = false;
            // 
            // flowLayoutPanelFooter
            // 
            this.flowLayoutPanelFooter.BackColor = System.Drawing.Color.LightBlue;
            this.flowLayoutPanelFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanelFooter.Controls.Add(this.buttonFooterCancel);
            this.flowLayoutPanelFooter.Controls.Add(this.buttonFooterDelete);
            this.flowLayoutPanelFooter.Controls.Add(this.buttonFooterSave);
            this.flowLayoutPanelFooter.Controls.Add(this.buttonFooterAdd);
            this.flowLayoutPanelFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelFooter.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanelFooter.Location = new System.Drawing.Point(4, 19);
            this.flowLayoutPanelFooter.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanelFooter.Name = "flowLayoutPanelFooter";
            this.flowLayoutPanelFooter.Padding = new System.Windows.Forms.Padding(0, 2, 3, 0);
            this.flowLayoutPanelFooter.Size = new System.Drawing.Size(928, 45);
            this.flowLayoutPanelFooter.TabIndex = 21;
            // 
            // buttonFooterCancel
            // 
            this.buttonFooterCancel.Location = new System.Drawing.Point(827, 6);
            this.buttonFooterCancel.Margin = new System.Windows.Forms.Padding(4);
            this.buttonFooterCancel.Name = "buttonFooterCancel";
            this.buttonFooterCancel.Size = new System.Drawing.Size(92, 31);
            this.buttonFooterCancel.TabIndex = 25;
            this.buttonFooterCancel.Text = "Cancel";
            this.buttonFooterCancel.UseVisualStyleBackColor = true;
            this.buttonFooterCancel.Click += new System.EventHandler(this.buttonFooterCancel_Click);
            // 
            // buttonFooterDelete
            // 
            this.buttonFooterDelete.Location = new System.Drawing.Point(727, 6);
            this.buttonFooterDelete.Margin = new System.Windows.Forms.Padding(4);
            this.buttonFooterDelete.Name = "buttonFooterDelete";
            this.buttonFooterDelete.Size = new System.Drawing.Size(92, 31);
            this.buttonFooterDelete.TabIndex = 24;
            this.buttonFooterDelete.Text = "Delete";
            this.buttonFooterDelete.UseVisualStyleBackColor = true;
            this.buttonFooterDelete.Click += new System.EventHandler(this.buttonFooterDelete_Click);
            // 
            // buttonFooterSave
            // 
            this.buttonFooterSave.Location = new System.Drawing.Point(627, 6);
            this.buttonFooterSave.Margin = new System.Windows.Forms.Padding(4);
            this.buttonFooterSave.Name = "buttonFooterSave";
            this.buttonFooterSave.Size = new System.Drawing.Size(92, 31);
            this.buttonFooterSave.TabIndex = 23;
            this.buttonFooterSave.Text = "Save";
            this.buttonFooterSave.UseVisualStyleBackColor = true;
            this.buttonFooterSave.Click += new System.EventHandler(this.buttonFooterSave_Click);
            // 
            // buttonFooterAdd
            // 
            this.buttonFooterAdd.Location = new System.Drawing.Point(527, 6);
            this.buttonFooterAdd.Margin = new System.Windows.Forms.Padding(4);
            this.buttonFooterAdd.Name = "buttonFooterAdd";
            this.buttonFooterAdd.Size = new System.Drawing.Size(92, 31);
            this.buttonFooterAdd.TabIndex = 22;
            this.buttonFooterAdd.Text = "Add";
            this.buttonFooterAdd.UseVisualStyleBackColor = true;
            this.buttonFooterAdd.Click += new System.EventHandler(this.buttonFooterAdd_Click);
            // 
            // buttonResetHitList
            // 
            this.buttonResetHitList.Location = new System.Drawing.Point(171, 50);
            this.buttonResetHitList.Name = "buttonResetHitList";
            this.buttonResetHitList.Size = new System.Drawing.Size(132, 26);
            this.buttonResetHitList.TabIndex = 4;
            this.buttonResetHitList.Text = "Reset to Defaults";
            this.buttonResetHitList.UseVisualStyleBackColor = true;
            this.buttonResetHitList.Click += new System.EventHandler(this.buttonResetHitList_Click);
            // 
            // NcicHitView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.buttonResetHitList);
            this.Controls.Add(this.labelHitIdentifierInstruct);
            this.Controls.Add(this.groupBoxFooter);
            this.Controls.Add(this.checkBoxActivateHit);
            this.Controls.Add(this.groupBoxHeader);
            this.Controls.Add(this.groupBoxMidLeft);
            this.Controls.Add(this.groupBoxMidTop);
            this.Controls.Add(this.groupBoxBottomLeft);
            this.Controls.Add(this.labelMatchOptionsInstruct);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "NcicHitView";
            this.Size = new System.Drawing.Size(936, 528);
            this.groupBoxBottomLeft.ResumeLayout(false);
            this.groupBoxBottomLeft.PerformLayout();
            this.groupBoxMidLeft.ResumeLayout(false);
            this.groupBoxMidTop.ResumeLayout(false);
            this.groupBoxHeader.ResumeLayout(false);
            this.flowLayoutPanelHeader.ResumeLayout(false);
            this.flowLayoutPanelHeader.PerformLayout();
            this.groupBoxFooter.ResumeLayout(false);
            this.flowLayoutPanelFooter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxActivateHit;
        private System.Windows.Forms.ColumnHeader columnHeaderDescription;
        private System.Windows.Forms.ColumnHeader columnHeaderHitCode;
        private System.Windows.Forms.ListView listViewIdentifier;
        private System.Windows.Forms.GroupBox groupBoxBottomLeft;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.Label labelHitIdentifier;
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.TextBox textBoxHitIdentifier;
        private System.Windows.Forms.GroupBox groupBoxMidLeft;
        private System.Windows.Forms.Label labelHitIdentifierInstruct;
        private System.Windows.Forms.GroupBox groupBoxMidTop;
        private System.Windows.Forms.CheckBox checkBoxDOBMMYYYY;
        private System.Windows.Forms.CheckBox checkBoxFullDOB;
        private System.Windows.Forms.CheckBox checkBoxRace;
        private System.Windows.Forms.CheckBox checkBoxSex;
        private System.Windows.Forms.CheckBox checkBoxFullName;
        private System.Windows.Forms.Label labelMatchOptionsInstruct;
        private System.Windows.Forms.GroupBox groupBoxHeader;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelHeader;
        private System.Windows.Forms.Label labelHeaderTag;
        private System.Windows.Forms.Label labelHeaderText;
        private System.Windows.Forms.GroupBox groupBoxFooter;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelFooter;
        private System.Windows.Forms.Button buttonFooterCancel;
        private System.Windows.Forms.Button buttonFooterDelete;
        private System.Windows.Forms.Button buttonFooterSave;
        private System.Windows.Forms.Button buttonFooterAdd;
        private System.Windows.Forms.Button buttonResetHitList;
    }
}
