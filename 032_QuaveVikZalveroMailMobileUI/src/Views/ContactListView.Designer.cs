namespace QuaveVik.Zalvero.Mail.MobileUI.Views
{
	internal partial class ContactListView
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
			this.lstContacts = new System.Windows.Forms.ListBox();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.butTo = new System.Windows.Forms.Button();
			this.butCc = new System.Windows.Forms.Button();
			this.butBcc = new System.Windows.Forms.Button();
			this.flowLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lstContacts
			// 
			this.lstContacts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lstContacts.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lstContacts.FormattingEnabled = true;
			this.lstContacts.IntegralHeight = false;
			this.lstContacts.ItemHeight = 18;
			this.lstContacts.Location = new System.Drawing.Point(3, 3);
			this.lstContacts.Name = "lstContacts";
			this.lstContacts.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lstContacts.Size = new System.Drawing.Size(375, 282);
			this.lstContacts.Sorted = true;
			this.lstContacts.TabIndex = 11;
			this.lstContacts.DoubleClick += new System.EventHandler(this.lstContacts_DoubleClick);
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this.butTo);
			this.flowLayoutPanel1.Controls.Add(this.butCc);
			this.flowLayoutPanel1.Controls.Add(this.butBcc);
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 288);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(381, 55);
			this.flowLayoutPanel1.TabIndex = 12;
			// 
			// butTo
			// 
			this.butTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.butTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.butTo.Location = new System.Drawing.Point(330, 3);
			this.butTo.Name = "butTo";
			this.butTo.Size = new System.Drawing.Size(48, 48);
			this.butTo.TabIndex = 11;
			this.butTo.Text = "To";
			this.butTo.UseVisualStyleBackColor = true;
			this.butTo.Visible = false;
			this.butTo.Click += new System.EventHandler(this.butTo_Click);
			// 
			// butCc
			// 
			this.butCc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.butCc.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.butCc.Location = new System.Drawing.Point(276, 3);
			this.butCc.Name = "butCc";
			this.butCc.Size = new System.Drawing.Size(48, 48);
			this.butCc.TabIndex = 12;
			this.butCc.Text = "Cc";
			this.butCc.UseVisualStyleBackColor = true;
			this.butCc.Visible = false;
			this.butCc.Click += new System.EventHandler(this.butCc_Click);
			// 
			// butBcc
			// 
			this.butBcc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.butBcc.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.butBcc.Location = new System.Drawing.Point(222, 3);
			this.butBcc.Name = "butBcc";
			this.butBcc.Size = new System.Drawing.Size(48, 48);
			this.butBcc.TabIndex = 13;
			this.butBcc.Text = "Bcc";
			this.butBcc.UseVisualStyleBackColor = true;
			this.butBcc.Visible = false;
			this.butBcc.Click += new System.EventHandler(this.butBcc_Click);
			// 
			// ContactListView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.flowLayoutPanel1);
			this.Controls.Add(this.lstContacts);
			this.Name = "ContactListView";
			this.Size = new System.Drawing.Size(381, 343);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.ListBox lstContacts;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.Button butBcc;
		private System.Windows.Forms.Button butCc;
		private System.Windows.Forms.Button butTo;
	}
}
