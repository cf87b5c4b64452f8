using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DorriTor
{
	public class frmAbout : Form
	{
		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		[AccessedThroughProperty("lblZALVERO")]
		private Label _lblZALVERO;
		[AccessedThroughProperty("PictureBox1")]
		private PictureBox _PictureBox1;
		[AccessedThroughProperty("lblDisclaimer")]
		private Label _lblDisclaimer;
		[AccessedThroughProperty("lblVersion")]
		private Label _lblVersion;
		[AccessedThroughProperty("Label1")]
		private Label _Label1;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.
		//Do not modify it using the code editor.
		internal virtual Label lblZALVERO
		{
			get
			{
				return _lblZALVERO;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblZALVERO = value;
			}
		}
		internal virtual PictureBox PictureBox1
		{
			get
			{
				return _PictureBox1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox1 = value;
			}
		}
		internal virtual Label lblDisclaimer
		{
			get
			{
				return _lblDisclaimer;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblDisclaimer = value;
			}
		}
		internal virtual Label lblVersion
		{
			get
			{
				return _lblVersion;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblVersion = value;
			}
		}
		internal virtual Label Label1
		{
			get
			{
				return _Label1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label1 = value;
			}
		}

		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAbout));
			this.lblZALVERO = new System.Windows.Forms.Label();
			this.PictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblDisclaimer = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.Label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			//lblZALVERO
			//
			this.lblZALVERO.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblZALVERO.Location = new System.Drawing.Point(16, 8);
			this.lblZALVERO.Name = "lblZALVERO";
			this.lblZALVERO.Size = new System.Drawing.Size(352, 32);
			this.lblZALVERO.TabIndex = 0;
			this.lblZALVERO.Text = "Example Software Ltd";
			//
			//PictureBox1
			//
			this.PictureBox1.Image = (System.Drawing.Image) resources.GetObject("PictureBox1.Image");
			this.PictureBox1.Location = new System.Drawing.Point(13, 43);
			this.PictureBox1.Name = "PictureBox1";
			this.PictureBox1.Size = new System.Drawing.Size(115, 101);
			this.PictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
			this.PictureBox1.TabIndex = 1;
			this.PictureBox1.TabStop = false;
			//
			//lblDisclaimer
			//
			this.lblDisclaimer.Location = new System.Drawing.Point(16, 200);
			this.lblDisclaimer.Name = "lblDisclaimer";
			this.lblDisclaimer.Size = new System.Drawing.Size(296, 64);
			this.lblDisclaimer.TabIndex = 2;
			this.lblDisclaimer.Text = "Warning: This computer program is protected by copyright law and international tr" + "eaties. Unauthorized reproduction or distribution of this program, or any portio" + "n of it, may result in severe civil and criminal penalties, and will be prosecute" + "d to the maximum extent possible under law.";
			//
			//lblVersion
			//
			this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblVersion.ForeColor = Color.Blue;
			this.lblVersion.Location = new System.Drawing.Point(176, 40);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(304, 24);
			this.lblVersion.TabIndex = 3;
			this.lblVersion.Text = "Version 4.6   Build 00.00";
			this.lblVersion.TextAlign = ContentAlignment.MiddleLeft;
			//
			//Label1
			//
			this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.Label1.ForeColor = Color.Black;
			this.Label1.Location = new System.Drawing.Point(173, 82);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(304, 32);
			this.Label1.TabIndex = 4;
			this.Label1.TextAlign = ContentAlignment.MiddleLeft;
			//
			//frmAbout
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(504, 273);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblDisclaimer);
			this.Controls.Add(this.PictureBox1);
			this.Controls.Add(this.lblZALVERO);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon) resources.GetObject("$this.Icon"));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAbout";
			this.Text = "About";
			this.ResumeLayout(false);

		}
		public frmAbout()
		{
			this.Load += this.frmAbout_Load;

			//This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		private void frmAbout_Load(object sender, EventArgs e)
		{
			string h = "";
			string l = "";
			this.Text = "About " + Application.ProductName;
			string[] parts = Application.ProductVersion.Split('.');
			if (parts.Length > 2)
			{
				h = "   Build " + parts[2];
				if (parts.Length > 3)
				{
					l = "." + parts[3];
				}

				this.lblVersion.Text = "Version " + parts[0] + "." + parts[1] + h + l;
			}
			else
			{
				this.lblVersion.Text = "Version " + Application.ProductVersion;
			}
		}
	}
}
