using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TorraNex.Forms
{
	public class Login : Form
	{
        #region Properties
        public string UserID
        {
            get
            {
                return m_userID;
            }
        }
        #endregion
        #region Constructors

        public Login()
		{
			InitializeComponent();

            this.Text = string.Format("Login to {0} Software", "ZALVERO");
            m_rmsPath = Properties.Settings.Default.RMSPath;

        }
		#endregion
		#region Methods
		
		private void Login_Load(object sender, System.EventArgs e)
		{
            int imageindex;
            using (Utility.ZalveroDiskDat diskutils = new Utility.ZalveroDiskDat(m_rmsPath))
            {
                System.Array zalveroDat = diskutils.Disk;

                Utility.QuasaLin zalveroEnv = new Utility.QuasaLin(m_rmsPath);
                switch (zalveroEnv.CurrentSystem)
                {
                    case Enums.ZalveroSystems.Rms:
                    case Enums.ZalveroSystems.Qst:
                    case Enums.ZalveroSystems.Fms:
                    case Enums.ZalveroSystems.Ams:
                        imageindex = 2;
                        break;
                    case Enums.ZalveroSystems.Mps:
                    case Enums.ZalveroSystems.Inv:
                        if (!string.IsNullOrEmpty(zalveroDat.GetValue(5).ToString()))
                        {
                            imageindex = 5;
                        }
                        else
                        {
                            imageindex = 2;
                        }
                        break;
                    default:
                        imageindex = 2;
                        break;
                }

                if (System.IO.File.Exists(zalveroDat.GetValue(imageindex).ToString() + "dpimage2.bmp"))
                {
                    this.LogoPictureBox.Image = Image.FromFile(zalveroDat.GetValue(imageindex).ToString() + "dpimage2.bmp");
                }
                else if (System.IO.File.Exists(zalveroDat.GetValue(imageindex).ToString() + "zalvero2.bmp"))
                {
                    this.LogoPictureBox.Image = Image.FromFile(zalveroDat.GetValue(imageindex).ToString() + "zalvero2.bmp");
                }
                if (zalveroEnv != null)
                {
                    zalveroEnv = null;
                }
            }
		}
		private void OK_Click(object sender, System.EventArgs e)
		{
			if (this.OK.Enabled)
			{
                OK.Enabled = false;

                using (Utility.ZalveroLoginTools loginTools = new Utility.ZalveroLoginTools(4, 1, 15))
                {
                    if (! loginTools.ValidateID(UsernameTextBox.Text))
                    {
                        if (loginTools.CanSecurityActivate)
                        {
                            System.Windows.Forms.MessageBox.Show(loginTools.LastErrorMessage, System.Windows.Forms.Application.ProductName);
                            this.OK.Enabled = true;
                            this.UsernameTextBox.Focus();
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Security cannot activate:  no personnel have been entered.", System.Windows.Forms.Application.ProductName);
                        }
                    }
                    else if (!loginTools.CheckSecurityRecForID())
                    {
                        System.Windows.Forms.MessageBox.Show(loginTools.LastErrorMessage, System.Windows.Forms.Application.ProductName);
                        this.OK.Enabled = true;
                        this.UsernameTextBox.Focus();
                    }
                    else
                    {
                        if (!loginTools.ValidatePassword(this.PasswordTextBox.Text, false))
                        {
                            System.Windows.Forms.MessageBox.Show(loginTools.LastErrorMessage, System.Windows.Forms.Application.ProductName);
                            this.OK.Enabled = true;
                            this.PasswordTextBox.SelectAll();
                            this.PasswordTextBox.Focus();
                        }
                        else
                        {
                            m_userID = loginTools.OfficerID;
                            Close();
                        }
                    }
                }

                if (!this.OK.Enabled)
                {
                    Close();
                }
			}
		}
		private void Cancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		private void UsernameTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			this.OK.Enabled = ! string.IsNullOrEmpty(this.UsernameTextBox.Text);
		}
        private void UsernameTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            FirstNameLabel.Text = "";
            LastNameLabel.Text = "";

            UsernameTextBox.Text = UsernameTextBox.Text.Trim();
            if (!(string.IsNullOrEmpty(UsernameTextBox.Text)))
            {
                using (Utility.ZalveroLoginTools loginTools = new Utility.ZalveroLoginTools(4, 1, 15))
                {
                    if (!loginTools.ValidateID(UsernameTextBox.Text))
                    {
                        if (this.ActiveControl.Name == "Cancel")
                        {
                            return;
                        }
                        else if (loginTools.CanSecurityActivate)
                        {
                            System.Windows.Forms.MessageBox.Show(loginTools.LastErrorMessage, System.Windows.Forms.Application.ProductName);
                            this.OK.Enabled = true;
                            this.UsernameTextBox.Focus();
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Security cannot activate:  no personnel have been entered.", System.Windows.Forms.Application.ProductName);
                            Close();
                            return;
                        }
                    }

                    FirstNameLabel.Text = loginTools.FirstName;
                    LastNameLabel.Text = loginTools.LastName;
                }
            }
        }
		#endregion
        #region Variables

        private string m_rmsPath;
        private string m_userID;
        #endregion
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerNonUserCode()]
		private void InitializeComponent()
		{
			this.LastNameLabel = new System.Windows.Forms.Label();
			this.FirstNameLabel = new System.Windows.Forms.Label();
			this.Cancel = new System.Windows.Forms.Button();
			this.OK = new System.Windows.Forms.Button();
			this.PasswordTextBox = new System.Windows.Forms.TextBox();
			this.UsernameTextBox = new System.Windows.Forms.TextBox();
			this.PasswordLabel = new System.Windows.Forms.Label();
			this.UsernameLabel = new System.Windows.Forms.Label();
			this.LogoPictureBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)this.LogoPictureBox).BeginInit();
			this.SuspendLayout();
			//
			//LastNameLabel
			//
			this.LastNameLabel.AutoSize = true;
			this.LastNameLabel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(0));
			this.LastNameLabel.Location = new Point(21, 93);
			this.LastNameLabel.Name = "LastNameLabel";
			this.LastNameLabel.Size = new Size(0, 16);
			this.LastNameLabel.TabIndex = 16;
			//
			//FirstNameLabel
			//
			this.FirstNameLabel.AutoSize = true;
			this.FirstNameLabel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(0));
			this.FirstNameLabel.Location = new Point(21, 56);
			this.FirstNameLabel.Name = "FirstNameLabel";
			this.FirstNameLabel.Size = new Size(0, 16);
			this.FirstNameLabel.TabIndex = 15;
			//
			//Cancel
			//
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Location = new Point(126, 174);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new Size(94, 23);
			this.Cancel.TabIndex = 14;
			this.Cancel.Text = "Cancel";
			this.Cancel.Click += new System.EventHandler(Cancel_Click);
			//
			//OK
			//
			this.OK.Enabled = false;
			this.OK.Location = new Point(23, 174);
			this.OK.Name = "OK";
			this.OK.Size = new Size(94, 23);
			this.OK.TabIndex = 13;
			this.OK.Text = "OK";
			this.OK.Click += new System.EventHandler(OK_Click);
			//
			//PasswordTextBox
			//
			this.PasswordTextBox.Location = new Point(83, 135);
			this.PasswordTextBox.Name = "PasswordTextBox";
			this.PasswordTextBox.PasswordChar = System.Convert.ToChar("*");
			this.PasswordTextBox.Size = new Size(160, 20);
			this.PasswordTextBox.TabIndex = 12;
			//
			//UsernameTextBox
			//
			this.UsernameTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.UsernameTextBox.Location = new Point(83, 22);
			this.UsernameTextBox.Name = "UsernameTextBox";
			this.UsernameTextBox.Size = new Size(160, 20);
			this.UsernameTextBox.TabIndex = 10;
			this.UsernameTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(UsernameTextBox_KeyUp);
			this.UsernameTextBox.Validating += new System.ComponentModel.CancelEventHandler(UsernameTextBox_Validating);
			//
			//PasswordLabel
			//
			this.PasswordLabel.Location = new Point(21, 133);
			this.PasswordLabel.Name = "PasswordLabel";
			this.PasswordLabel.Size = new Size(56, 23);
			this.PasswordLabel.TabIndex = 11;
			this.PasswordLabel.Text = "Password:";
			this.PasswordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//UsernameLabel
			//
			this.UsernameLabel.Location = new Point(21, 20);
			this.UsernameLabel.Name = "UsernameLabel";
			this.UsernameLabel.Size = new Size(56, 23);
			this.UsernameLabel.TabIndex = 8;
			this.UsernameLabel.Text = "Logon ID:";
			this.UsernameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            //
            //LogoPictureBox
            //
            this.LogoPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LogoPictureBox.InitialImage = null;
            this.LogoPictureBox.Location = new Point(281, 19);
            this.LogoPictureBox.Name = "LogoPictureBox";
            this.LogoPictureBox.Size = new Size(151, 166);
            this.LogoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LogoPictureBox.TabIndex = 9;
            this.LogoPictureBox.TabStop = false;
            //
            //Login
            //
            this.AcceptButton = OK;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = Cancel;
			this.ClientSize = new Size(452, 216);
			this.ControlBox = false;
			this.Controls.Add(this.LastNameLabel);
			this.Controls.Add(this.FirstNameLabel);
			this.Controls.Add(this.Cancel);
			this.Controls.Add(this.OK);
			this.Controls.Add(this.PasswordTextBox);
			this.Controls.Add(this.UsernameTextBox);
			this.Controls.Add(this.PasswordLabel);
			this.Controls.Add(this.UsernameLabel);
			this.Controls.Add(this.LogoPictureBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Login";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Login to Perform Software";
            this.Load += new System.EventHandler(Login_Load);
            ((System.ComponentModel.ISupportInitialize)this.LogoPictureBox).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
        internal Label LastNameLabel;
        internal Label FirstNameLabel;
        internal Button Cancel;
        internal Button OK;
        internal TextBox PasswordTextBox;
        internal TextBox UsernameTextBox;
        internal Label PasswordLabel;
        internal Label UsernameLabel;
        internal PictureBox LogoPictureBox;

		private IContainer components = null;

	}
}
