namespace QuaveVik.Zalvero.State.Interfaces.MVP.Views
{
    partial class ConfigureTTMBView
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
            this.groupBoxMain = new System.Windows.Forms.GroupBox();
            this.groupBoxMisc = new System.Windows.Forms.GroupBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.groupBoxInterfaceSetup = new System.Windows.Forms.GroupBox();
            this.textBoxCorrelationID = new System.Windows.Forms.TextBox();
            this.labelCorrelationID = new System.Windows.Forms.Label();
            this.textBoxDeviceID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxProtocolSetup = new System.Windows.Forms.GroupBox();
            this.checkedListBoxAgencyNames = new System.Windows.Forms.CheckedListBox();
            this.checkedListBoxAllowedResponses = new System.Windows.Forms.CheckedListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxTenantName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxMajorVersion = new System.Windows.Forms.TextBox();
            this.labelMajorVersion = new System.Windows.Forms.Label();
            this.groupBoxMain.SuspendLayout();
            this.groupBoxMisc.SuspendLayout();
            this.groupBoxInterfaceSetup.SuspendLayout();
            this.groupBoxProtocolSetup.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBoxMain
            //
            this.groupBoxMain.Controls.Add(this.groupBoxMisc);
            this.groupBoxMain.Controls.Add(this.groupBoxInterfaceSetup);
            this.groupBoxMain.Controls.Add(this.groupBoxProtocolSetup);
            this.groupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxMain.Location = new System.Drawing.Point(0, 0);
            this.groupBoxMain.Name = "groupBoxMain";
            this.groupBoxMain.Size = new System.Drawing.Size(640, 473);
            this.groupBoxMain.TabIndex = 0;
            this.groupBoxMain.TabStop = false;
            //
            // groupBoxMisc
            //
            this.groupBoxMisc.Controls.Add(this.buttonSave);
            this.groupBoxMisc.Location = new System.Drawing.Point(14, 383);
            this.groupBoxMisc.Name = "groupBoxMisc";
            this.groupBoxMisc.Size = new System.Drawing.Size(612, 77);
            this.groupBoxMisc.TabIndex = 45;
            this.groupBoxMisc.TabStop = false;
            //
            // buttonSave
            //
            this.buttonSave.Location = new System.Drawing.Point(509, 43);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(97, 28);
            this.buttonSave.TabIndex = 7;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            //
            // groupBoxInterfaceSetup
            //
            this.groupBoxInterfaceSetup.Controls.Add(this.textBoxCorrelationID);
            this.groupBoxInterfaceSetup.Controls.Add(this.labelCorrelationID);
            this.groupBoxInterfaceSetup.Controls.Add(this.textBoxDeviceID);
            this.groupBoxInterfaceSetup.Controls.Add(this.label1);
            this.groupBoxInterfaceSetup.Location = new System.Drawing.Point(14, 277);
            this.groupBoxInterfaceSetup.Name = "groupBoxInterfaceSetup";
            this.groupBoxInterfaceSetup.Size = new System.Drawing.Size(612, 100);
            this.groupBoxInterfaceSetup.TabIndex = 43;
            this.groupBoxInterfaceSetup.TabStop = false;
            this.groupBoxInterfaceSetup.Text = "Interface";
            //
            // textBoxCorrelationID
            //
            this.textBoxCorrelationID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxCorrelationID.Location = new System.Drawing.Point(484, 45);
            this.textBoxCorrelationID.Name = "textBoxCorrelationID";
            this.textBoxCorrelationID.Size = new System.Drawing.Size(96, 20);
            this.textBoxCorrelationID.TabIndex = 6;
            this.textBoxCorrelationID.TextChanged += new System.EventHandler(this.textBoxCorrelationID_TextChanged);
            //
            // labelCorrelationID
            //
            this.labelCorrelationID.AutoSize = true;
            this.labelCorrelationID.Location = new System.Drawing.Point(347, 49);
            this.labelCorrelationID.Name = "labelCorrelationID";
            this.labelCorrelationID.Size = new System.Drawing.Size(99, 13);
            this.labelCorrelationID.TabIndex = 40;
            this.labelCorrelationID.Text = "Next Correlation ID:";
            //
            // textBoxDeviceID
            //
            this.textBoxDeviceID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxDeviceID.Location = new System.Drawing.Point(91, 45);
            this.textBoxDeviceID.Name = "textBoxDeviceID";
            this.textBoxDeviceID.Size = new System.Drawing.Size(96, 20);
            this.textBoxDeviceID.TabIndex = 5;
            this.textBoxDeviceID.TextChanged += new System.EventHandler(this.textBoxDeviceID_TextChanged);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 39;
            this.label1.Text = "Agency ORI:";
            //
            // groupBoxProtocolSetup
            //
            this.groupBoxProtocolSetup.Controls.Add(this.checkedListBoxAgencyNames);
            this.groupBoxProtocolSetup.Controls.Add(this.checkedListBoxAllowedResponses);
            this.groupBoxProtocolSetup.Controls.Add(this.label4);
            this.groupBoxProtocolSetup.Controls.Add(this.label3);
            this.groupBoxProtocolSetup.Controls.Add(this.textBoxTenantName);
            this.groupBoxProtocolSetup.Controls.Add(this.label2);
            this.groupBoxProtocolSetup.Controls.Add(this.textBoxMajorVersion);
            this.groupBoxProtocolSetup.Controls.Add(this.labelMajorVersion);
            this.groupBoxProtocolSetup.Location = new System.Drawing.Point(14, 19);
            this.groupBoxProtocolSetup.Name = "groupBoxProtocolSetup";
            this.groupBoxProtocolSetup.Size = new System.Drawing.Size(612, 252);
            this.groupBoxProtocolSetup.TabIndex = 42;
            this.groupBoxProtocolSetup.TabStop = false;
            this.groupBoxProtocolSetup.Text = "QuaveVik Message Broker";
            //
            // checkedListBoxAgencyNames
            //
            this.checkedListBoxAgencyNames.FormattingEnabled = true;
            this.checkedListBoxAgencyNames.Location = new System.Drawing.Point(16, 108);
            this.checkedListBoxAgencyNames.Name = "checkedListBoxAgencyNames";
            this.checkedListBoxAgencyNames.Size = new System.Drawing.Size(185, 124);
            this.checkedListBoxAgencyNames.TabIndex = 3;
            this.checkedListBoxAgencyNames.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxAgencyNames_ItemCheck);
            //
            // checkedListBoxAllowedResponses
            //
            this.checkedListBoxAllowedResponses.FormattingEnabled = true;
            this.checkedListBoxAllowedResponses.Location = new System.Drawing.Point(350, 108);
            this.checkedListBoxAllowedResponses.Name = "checkedListBoxAllowedResponses";
            this.checkedListBoxAllowedResponses.Size = new System.Drawing.Size(185, 124);
            this.checkedListBoxAllowedResponses.TabIndex = 4;
            this.checkedListBoxAllowedResponses.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxAllowedResponses_ItemCheck);
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(347, 77);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(103, 13);
            this.label4.TabIndex = 44;
            this.label4.Text = "Allowed Responses:";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 13);
            this.label3.TabIndex = 43;
            this.label3.Text = "Agency Name:";
            //
            // textBoxTenantName
            //
            this.textBoxTenantName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxTenantName.Location = new System.Drawing.Point(91, 35);
            this.textBoxTenantName.Name = "textBoxTenantName";
            this.textBoxTenantName.Size = new System.Drawing.Size(156, 20);
            this.textBoxTenantName.TabIndex = 0;
            this.textBoxTenantName.TextChanged += new System.EventHandler(this.textBoxTenantName_TextChanged);
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 13);
            this.label2.TabIndex = 41;
            this.label2.Text = "Tenant Name:";
            //
            // textBoxMajorVersion
            //
            this.textBoxMajorVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMajorVersion.Location = new System.Drawing.Point(484, 35);
            this.textBoxMajorVersion.Name = "textBoxMajorVersion";
            this.textBoxMajorVersion.Size = new System.Drawing.Size(51, 20);
            this.textBoxMajorVersion.TabIndex = 1;
            this.textBoxMajorVersion.TextChanged += new System.EventHandler(this.textBoxMajorVersion_TextChanged);
            this.textBoxMajorVersion.Leave += new System.EventHandler(this.textBoxMajorVersion_Leave);
            //
            // labelMajorVersion
            //
            this.labelMajorVersion.AutoSize = true;
            this.labelMajorVersion.Location = new System.Drawing.Point(347, 39);
            this.labelMajorVersion.Name = "labelMajorVersion";
            this.labelMajorVersion.Size = new System.Drawing.Size(125, 13);
            this.labelMajorVersion.TabIndex = 35;
            this.labelMajorVersion.Text = "Message Broker Version:";
            //
            // ConfigureTTMBView
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBoxMain);
            this.Name = "ConfigureTTMBView";
            this.Size = new System.Drawing.Size(640, 473);
            this.groupBoxMain.ResumeLayout(false);
            this.groupBoxMisc.ResumeLayout(false);
            this.groupBoxInterfaceSetup.ResumeLayout(false);
            this.groupBoxInterfaceSetup.PerformLayout();
            this.groupBoxProtocolSetup.ResumeLayout(false);
            this.groupBoxProtocolSetup.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxMain;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Label labelCorrelationID;
        private System.Windows.Forms.TextBox textBoxCorrelationID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxDeviceID;
        private System.Windows.Forms.Label labelMajorVersion;
        private System.Windows.Forms.TextBox textBoxMajorVersion;
        private System.Windows.Forms.GroupBox groupBoxMisc;
        private System.Windows.Forms.GroupBox groupBoxInterfaceSetup;
        private System.Windows.Forms.GroupBox groupBoxProtocolSetup;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxTenantName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckedListBox checkedListBoxAgencyNames;
        private System.Windows.Forms.CheckedListBox checkedListBoxAllowedResponses;
        private System.Windows.Forms.Label label4;

    }
}
