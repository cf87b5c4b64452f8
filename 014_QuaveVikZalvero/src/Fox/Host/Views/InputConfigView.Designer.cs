namespace QuaveVik.Zalvero.Fox.Host.Views
{
    partial class InputConfigView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Folder browser dialog.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBoxFile = new System.Windows.Forms.GroupBox();
            this.chkTraceEnabled = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonTrace = new System.Windows.Forms.Button();
            this.textBoxTrace = new System.Windows.Forms.TextBox();
            this.labelErrorFileDrop = new System.Windows.Forms.Label();
            this.buttonFileDrop = new System.Windows.Forms.Button();
            this.textBoxFileDrop = new System.Windows.Forms.TextBox();
            this.labelWatcherFOlder = new System.Windows.Forms.Label();
            this.buttonWatcher = new System.Windows.Forms.Button();
            this.textBoxWatcher = new System.Windows.Forms.TextBox();
            this.tooltip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxFile.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBoxFile
            //
            this.groupBoxFile.BackColor = System.Drawing.Color.White;
            this.groupBoxFile.Controls.Add(this.chkTraceEnabled);
            this.groupBoxFile.Controls.Add(this.label1);
            this.groupBoxFile.Controls.Add(this.buttonTrace);
            this.groupBoxFile.Controls.Add(this.textBoxTrace);
            this.groupBoxFile.Controls.Add(this.labelErrorFileDrop);
            this.groupBoxFile.Controls.Add(this.buttonFileDrop);
            this.groupBoxFile.Controls.Add(this.textBoxFileDrop);
            this.groupBoxFile.Controls.Add(this.labelWatcherFOlder);
            this.groupBoxFile.Controls.Add(this.buttonWatcher);
            this.groupBoxFile.Controls.Add(this.textBoxWatcher);
            this.groupBoxFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxFile.Location = new System.Drawing.Point(0, 0);
            this.groupBoxFile.Name = "groupBoxFile";
            this.groupBoxFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBoxFile.Size = new System.Drawing.Size(525, 313);
            this.groupBoxFile.TabIndex = 1;
            this.groupBoxFile.TabStop = false;
            this.groupBoxFile.Text = "File Watcher and Drop";
            //
            // chkTraceEnabled
            //
            this.chkTraceEnabled.AutoSize = true;
            this.chkTraceEnabled.BackColor = System.Drawing.Color.Transparent;
            this.chkTraceEnabled.Location = new System.Drawing.Point(58, 259);
            this.chkTraceEnabled.Name = "chkTraceEnabled";
            this.chkTraceEnabled.Size = new System.Drawing.Size(98, 17);
            this.chkTraceEnabled.TabIndex = 18;
            this.chkTraceEnabled.Tag = "Check this box to enable tracing (writing of diagnostic file).";
            this.chkTraceEnabled.Text = "Enable Tracing";
            this.chkTraceEnabled.UseVisualStyleBackColor = false;
            this.chkTraceEnabled.CheckedChanged += new System.EventHandler(this.chkTraceEnabled_CheckedChanged);
            this.chkTraceEnabled.MouseHover += new System.EventHandler(this.chkTraceEnabled_MouseHover);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(55, 217);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Trace Folder";
            //
            // buttonTrace
            // 
            this.buttonTrace.Location = new System.Drawing.Point(412, 233);
            this.buttonTrace.Name = "buttonTrace";
            this.buttonTrace.Size = new System.Drawing.Size(38, 20);
            this.buttonTrace.TabIndex = 13;
            this.buttonTrace.Tag = "Select the location of the diagnostic trace/error file.";
            this.buttonTrace.Text = "...";
            this.buttonTrace.UseVisualStyleBackColor = true;
            this.buttonTrace.Click += new System.EventHandler(this.buttonTrace_Click);
            this.buttonTrace.MouseHover += new System.EventHandler(this.buttonTrace_MouseHover);
            //
            // textBoxTrace
            // 
            this.textBoxTrace.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxTrace.Location = new System.Drawing.Point(58, 233);
            this.textBoxTrace.Name = "textBoxTrace";
            this.textBoxTrace.Size = new System.Drawing.Size(338, 20);
            this.textBoxTrace.TabIndex = 12;
            this.textBoxTrace.Tag = "The currently selected location of the diagnostic file.";
            this.textBoxTrace.TextChanged += new System.EventHandler(this.textBoxTrace_TextChanged);
            this.textBoxTrace.MouseHover += new System.EventHandler(this.textBoxTrace_MouseHover);
            //
            // labelErrorFileDrop
            //
            this.labelErrorFileDrop.AutoSize = true;
            this.labelErrorFileDrop.Location = new System.Drawing.Point(55, 138);
            this.labelErrorFileDrop.Name = "labelErrorFileDrop";
            this.labelErrorFileDrop.Size = new System.Drawing.Size(214, 13);
            this.labelErrorFileDrop.TabIndex = 11;
            this.labelErrorFileDrop.Text = "Incoming: Files coming from CPI -> FoxHost:";
            //
            // buttonFileDrop
            // 
            this.buttonFileDrop.Location = new System.Drawing.Point(412, 154);
            this.buttonFileDrop.Name = "buttonFileDrop";
            this.buttonFileDrop.Size = new System.Drawing.Size(38, 20);
            this.buttonFileDrop.TabIndex = 10;
            this.buttonFileDrop.Tag = "Select the location of the incoming files (UCT, disposition).";
            this.buttonFileDrop.Text = "...";
            this.buttonFileDrop.UseVisualStyleBackColor = true;
            this.buttonFileDrop.Click += new System.EventHandler(this.buttonFileDrop_Click);
            this.buttonFileDrop.MouseHover += new System.EventHandler(this.buttonFileDrop_MouseHover);
            //
            // textBoxFileDrop
            // 
            this.textBoxFileDrop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxFileDrop.Location = new System.Drawing.Point(58, 154);
            this.textBoxFileDrop.Name = "textBoxFileDrop";
            this.textBoxFileDrop.Size = new System.Drawing.Size(338, 20);
            this.textBoxFileDrop.TabIndex = 9;
            this.textBoxFileDrop.Tag = "The currently selected location of incoming files.";
            this.textBoxFileDrop.TextChanged += new System.EventHandler(this.textBoxFileDrop_TextChanged);
            this.textBoxFileDrop.MouseHover += new System.EventHandler(this.textBoxFileDrop_MouseHover);
            //
            // labelWatcherFOlder
            //
            this.labelWatcherFOlder.AutoSize = true;
            this.labelWatcherFOlder.Location = new System.Drawing.Point(55, 53);
            this.labelWatcherFOlder.Name = "labelWatcherFOlder";
            this.labelWatcherFOlder.Size = new System.Drawing.Size(229, 13);
            this.labelWatcherFOlder.TabIndex = 2;
            this.labelWatcherFOlder.Text = "Outgoing: Files being sent from FoxHost -> CPI:";
            //
            // buttonWatcher
            // 
            this.buttonWatcher.Location = new System.Drawing.Point(412, 67);
            this.buttonWatcher.Name = "buttonWatcher";
            this.buttonWatcher.Size = new System.Drawing.Size(38, 20);
            this.buttonWatcher.TabIndex = 1;
            this.buttonWatcher.Tag = "Select the location of the outoing files (complaints, citations, etc.)";
            this.buttonWatcher.Text = "...";
            this.buttonWatcher.UseVisualStyleBackColor = true;
            this.buttonWatcher.Click += new System.EventHandler(this.buttonWatcher_Click);
            this.buttonWatcher.MouseHover += new System.EventHandler(this.buttonWatcher_MouseHover);
            //
            // textBoxWatcher
            // 
            this.textBoxWatcher.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWatcher.Location = new System.Drawing.Point(58, 69);
            this.textBoxWatcher.Name = "textBoxWatcher";
            this.textBoxWatcher.Size = new System.Drawing.Size(338, 20);
            this.textBoxWatcher.TabIndex = 0;
            this.textBoxWatcher.Tag = "The currently selected location of outgoing files.";
            this.textBoxWatcher.Click += new System.EventHandler(this.textBoxWatcher_TextChanged);
            this.textBoxWatcher.TextChanged += new System.EventHandler(this.textBoxWatcher_TextChanged);
            this.textBoxWatcher.MouseHover += new System.EventHandler(this.buttonWatcher_MouseHover);
            //
            // InputConfigView
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.Controls.Add(this.groupBoxFile);
            this.Name = "InputConfigView";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(525, 313);
            this.groupBoxFile.ResumeLayout(false);
            this.groupBoxFile.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxFile;
        private System.Windows.Forms.Label labelWatcherFOlder;
        private System.Windows.Forms.Button buttonWatcher;
        private System.Windows.Forms.TextBox textBoxWatcher;
        private System.Windows.Forms.Label labelErrorFileDrop;
        private System.Windows.Forms.Button buttonFileDrop;
        private System.Windows.Forms.TextBox textBoxFileDrop;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonTrace;
        private System.Windows.Forms.TextBox textBoxTrace;
        private System.Windows.Forms.CheckBox chkTraceEnabled;
        private System.Windows.Forms.ToolTip tooltip;
    }
}
