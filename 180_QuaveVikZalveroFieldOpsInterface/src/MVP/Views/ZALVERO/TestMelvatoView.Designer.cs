namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.ZALVERO
{
    partial class TestMelvatoView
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
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelDisplayComment = new System.Windows.Forms.Label();
            this.labelComment = new System.Windows.Forms.Label();
            this.listViewMessages = new System.Windows.Forms.ListView();
            this.columnHeaderMsgIndex = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSupported = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMessage = new System.Windows.Forms.ColumnHeader();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.btnUnits = new System.Windows.Forms.Button();
            this.txtModifiedDateCall = new System.Windows.Forms.TextBox();
            this.txtModifiedTimeCall = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnCallNumber = new System.Windows.Forms.Button();
            this.btnGetModifiedUsers = new System.Windows.Forms.Button();
            this.txtModifiedDate = new System.Windows.Forms.TextBox();
            this.txtModifiedTime = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnAuthenticate = new System.Windows.Forms.Button();
            this.txtLogonID = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnStartTest = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.btnStartTest);
            this.groupBox1.Controls.Add(this.labelDisplayComment);
            this.groupBox1.Controls.Add(this.labelComment);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(721, 50);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // labelDisplayComment
            // 
            this.labelDisplayComment.AutoSize = true;
            this.labelDisplayComment.Location = new System.Drawing.Point(169, 21);
            this.labelDisplayComment.Name = "labelDisplayComment";
            this.labelDisplayComment.Size = new System.Drawing.Size(223, 13);
            this.labelDisplayComment.TabIndex = 7;
            this.labelDisplayComment.Text = "For Testing/Debugging Melvato Interface Only";
            // 
            // labelComment
            // 
            this.labelComment.AutoSize = true;
            this.labelComment.Location = new System.Drawing.Point(111, 21);
            this.labelComment.Name = "labelComment";
            this.labelComment.Size = new System.Drawing.Size(56, 13);
            this.labelComment.TabIndex = 6;
            this.labelComment.Text = "Comments";
            this.labelComment.Visible = false;
            // 
            // listViewMessages
            // 
            this.listViewMessages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderMsgIndex,
            this.columnHeaderSupported,
            this.columnHeaderMessage});
            this.listViewMessages.FullRowSelect = true;
            this.listViewMessages.GridLines = true;
            this.listViewMessages.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewMessages.LabelWrap = false;
            this.listViewMessages.Location = new System.Drawing.Point(0, 159);
            this.listViewMessages.MultiSelect = false;
            this.listViewMessages.Name = "listViewMessages";
            this.listViewMessages.Size = new System.Drawing.Size(721, 257);
            this.listViewMessages.TabIndex = 1;
            this.listViewMessages.UseCompatibleStateImageBehavior = false;
            this.listViewMessages.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderMsgIndex
            // 
            this.columnHeaderMsgIndex.Text = "MsgType";
            this.columnHeaderMsgIndex.Width = 80;
            // 
            // columnHeaderSupported
            // 
            this.columnHeaderSupported.Text = "KeyValue";
            this.columnHeaderSupported.Width = 120;
            // 
            // columnHeaderMessage
            // 
            this.columnHeaderMessage.Text = "Message";
            this.columnHeaderMessage.Width = 500;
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
            this.splitContainerMain.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.btnUnits);
            this.splitContainerMain.Panel2.Controls.Add(this.txtModifiedDateCall);
            this.splitContainerMain.Panel2.Controls.Add(this.txtModifiedTimeCall);
            this.splitContainerMain.Panel2.Controls.Add(this.label5);
            this.splitContainerMain.Panel2.Controls.Add(this.label6);
            this.splitContainerMain.Panel2.Controls.Add(this.btnCallNumber);
            this.splitContainerMain.Panel2.Controls.Add(this.btnGetModifiedUsers);
            this.splitContainerMain.Panel2.Controls.Add(this.txtModifiedDate);
            this.splitContainerMain.Panel2.Controls.Add(this.txtModifiedTime);
            this.splitContainerMain.Panel2.Controls.Add(this.label3);
            this.splitContainerMain.Panel2.Controls.Add(this.label4);
            this.splitContainerMain.Panel2.Controls.Add(this.btnAuthenticate);
            this.splitContainerMain.Panel2.Controls.Add(this.txtLogonID);
            this.splitContainerMain.Panel2.Controls.Add(this.txtPassword);
            this.splitContainerMain.Panel2.Controls.Add(this.label2);
            this.splitContainerMain.Panel2.Controls.Add(this.label1);
            this.splitContainerMain.Panel2.Controls.Add(this.btnClear);
            this.splitContainerMain.Panel2.Controls.Add(this.listViewMessages);
            this.splitContainerMain.Size = new System.Drawing.Size(721, 467);
            this.splitContainerMain.SplitterWidth = 1;
            this.splitContainerMain.TabIndex = 4;
            // 
            // btnUnits
            // 
            this.btnUnits.Location = new System.Drawing.Point(475, 114);
            this.btnUnits.Name = "btnUnits";
            this.btnUnits.Size = new System.Drawing.Size(119, 21);
            this.btnUnits.TabIndex = 17;
            this.btnUnits.Text = "Units";
            this.btnUnits.UseVisualStyleBackColor = true;
            this.btnUnits.Click += new System.EventHandler(this.btnUnits_Click);
            // 
            // txtModifiedDateCall
            // 
            this.txtModifiedDateCall.Location = new System.Drawing.Point(92, 77);
            this.txtModifiedDateCall.Name = "txtModifiedDateCall";
            this.txtModifiedDateCall.Size = new System.Drawing.Size(100, 20);
            this.txtModifiedDateCall.TabIndex = 13;
            this.toolTip1.SetToolTip(this.txtModifiedDateCall, "yyyymmdd format");
            this.txtModifiedDateCall.Visible = false;
            // 
            // txtModifiedTimeCall
            // 
            this.txtModifiedTimeCall.Location = new System.Drawing.Point(279, 77);
            this.txtModifiedTimeCall.Name = "txtModifiedTimeCall";
            this.txtModifiedTimeCall.Size = new System.Drawing.Size(100, 20);
            this.txtModifiedTimeCall.TabIndex = 14;
            this.toolTip1.SetToolTip(this.txtModifiedTimeCall, "hhmm format");
            this.txtModifiedTimeCall.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(231, 80);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(33, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "Time:";
            this.label5.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 80);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "Modified Date::";
            this.label6.Visible = false;
            // 
            // btnCallNumber
            // 
            this.btnCallNumber.Location = new System.Drawing.Point(475, 77);
            this.btnCallNumber.Name = "btnCallNumber";
            this.btnCallNumber.Size = new System.Drawing.Size(119, 21);
            this.btnCallNumber.TabIndex = 12;
            this.btnCallNumber.Text = "Calls";
            this.btnCallNumber.UseVisualStyleBackColor = true;
            this.btnCallNumber.Click += new System.EventHandler(this.btnCallNumber_Click);
            // 
            // btnGetModifiedUsers
            // 
            this.btnGetModifiedUsers.Location = new System.Drawing.Point(479, 40);
            this.btnGetModifiedUsers.Name = "btnGetModifiedUsers";
            this.btnGetModifiedUsers.Size = new System.Drawing.Size(141, 21);
            this.btnGetModifiedUsers.TabIndex = 5;
            this.btnGetModifiedUsers.Text = "Get Users with Field Ops";
            this.toolTip1.SetToolTip(this.btnGetModifiedUsers, "Get a list of users whose security rights for Field Ops have been modified since the modified date/time entered");
            this.btnGetModifiedUsers.UseVisualStyleBackColor = true;
            this.btnGetModifiedUsers.Click += new System.EventHandler(this.btnGetModifiedUsers_Click);
            // 
            // txtModifiedDate
            // 
            this.txtModifiedDate.Location = new System.Drawing.Point(92, 42);
            this.txtModifiedDate.Name = "txtModifiedDate";
            this.txtModifiedDate.Size = new System.Drawing.Size(100, 20);
            this.txtModifiedDate.TabIndex = 3;
            this.toolTip1.SetToolTip(this.txtModifiedDate, "yyyymmdd format");
            // 
            // txtModifiedTime
            // 
            this.txtModifiedTime.Location = new System.Drawing.Point(279, 42);
            this.txtModifiedTime.Name = "txtModifiedTime";
            this.txtModifiedTime.Size = new System.Drawing.Size(100, 20);
            this.txtModifiedTime.TabIndex = 4;
            this.toolTip1.SetToolTip(this.txtModifiedTime, "hhmm format");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(231, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Time:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Modified Date::";
            // 
            // btnAuthenticate
            // 
            this.btnAuthenticate.Location = new System.Drawing.Point(475, 9);
            this.btnAuthenticate.Name = "btnAuthenticate";
            this.btnAuthenticate.Size = new System.Drawing.Size(119, 21);
            this.btnAuthenticate.TabIndex = 2;
            this.btnAuthenticate.Text = "Authenticate";
            this.btnAuthenticate.UseVisualStyleBackColor = true;
            this.btnAuthenticate.Click += new System.EventHandler(this.btnAuthenticate_Click);
            // 
            // txtLogonID
            // 
            this.txtLogonID.Location = new System.Drawing.Point(88, 11);
            this.txtLogonID.Name = "txtLogonID";
            this.txtLogonID.Size = new System.Drawing.Size(100, 20);
            this.txtLogonID.TabIndex = 0;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(275, 11);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(100, 20);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(213, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Password:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Logon ID:";
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(606, 114);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(72, 27);
            this.btnClear.TabIndex = 6;
            this.btnClear.Text = "Clear LV";
            this.toolTip1.SetToolTip(this.btnClear, "Clear all items from the listview");
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnStartTest
            // 
            this.btnStartTest.Location = new System.Drawing.Point(410, 13);
            this.btnStartTest.Name = "btnStartTest";
            this.btnStartTest.Size = new System.Drawing.Size(119, 21);
            this.btnStartTest.TabIndex = 18;
            this.btnStartTest.Text = "Start Tester";
            this.toolTip1.SetToolTip(this.btnStartTest, "Click to start the Test Melvato Delegate.\r\nIt should not be run while the Interface is running.");
            this.btnStartTest.UseVisualStyleBackColor = true;
            this.btnStartTest.Click += new System.EventHandler(this.btnStartTest_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(559, 13);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(119, 21);
            this.button1.TabIndex = 19;
            this.button1.Text = "Stop Tester";
            this.toolTip1.SetToolTip(this.button1, "Click to stop the Test Melvato Delegate.\r\nIt should not be run while the Interface is running.");
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // TestMelvatoView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContainerMain);
            this.Name = "TestMelvatoView";
            this.Size = new System.Drawing.Size(721, 467);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelDisplayComment;
        private System.Windows.Forms.Label labelComment;
        private System.Windows.Forms.ListView listViewMessages;
        private System.Windows.Forms.ColumnHeader columnHeaderSupported;
        private System.Windows.Forms.ColumnHeader columnHeaderMessage;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.ColumnHeader columnHeaderMsgIndex;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnGetModifiedUsers;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox txtModifiedDate;
        private System.Windows.Forms.TextBox txtModifiedTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnAuthenticate;
        private System.Windows.Forms.TextBox txtLogonID;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCallNumber;
        private System.Windows.Forms.TextBox txtModifiedDateCall;
        private System.Windows.Forms.TextBox txtModifiedTimeCall;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnUnits;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnStartTest;
    }
}
