/*
 * Shows a logon dialog that checks an ID and password against the records under m_rmsPath and, on
 * success, exposes the officer ID through UserID. The constructor reads that path from settings.
 * Load uses the path to pick a logo folder from the disk data entries. The ID box's Validating
 * handler and the OK handler each create their own LoginHelper over the same path. OK runs the ID,
 * security-record and password checks in that order, and UserID stays null unless all three pass.
 */
using Coplink_Interface.Forms;

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Coplink_Interface.Enums;
using Coplink_Interface.Utility;
using Coplink_Interface.Structures;

namespace Coplink_Interface.Forms
{
    public class Login : Form
    {
        #region Class Level Declarations

        /// <summary>
        /// Read once from settings in the constructor; every helper object this form builds is
        /// given this same path.
        /// </summary>
        private string m_rmsPath;
        /// <summary>
        /// Set only after all three checks in OK_Click pass, so it stays null when the dialog is
        /// cancelled or closed after a failure.
        /// </summary>
        private string m_userID;

        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Label LastNameLabel;
        internal System.Windows.Forms.Label FirstNameLabel;
        internal System.Windows.Forms.Button Cancel;
        internal System.Windows.Forms.Button OK;
        internal System.Windows.Forms.TextBox PasswordTextBox;
        internal System.Windows.Forms.TextBox UsernameTextBox;
        internal System.Windows.Forms.Label PasswordLabel;
        internal System.Windows.Forms.Label UsernameLabel;
        internal System.Windows.Forms.PictureBox LogoPictureBox;

        #endregion

        #region Public Properties

        public string UserID
        {
            get { return m_userID; }
        }

        #endregion

        #region Constructors

        public Login()
        {
            InitializeComponent();

            // Runs after InitializeComponent, so it replaces the title that the designer code
            // assigns.
            this.Text = string.Format("Login to {0} Software", "ZALVERO");
            m_rmsPath = Coplink_Interface.Properties.Settings.Default.RMSPath;
        }

        #endregion

        #region Form Control Events

        private void Login_Load(object sender, EventArgs e)
        {
            int index;

            using (ZalveroDiskDat dskDat = new ZalveroDiskDat(m_rmsPath))
            {

                Array vDiskDat = dskDat.Disk;
                QuasaLin zalveroEnv = new QuasaLin(m_rmsPath);

                // Picks which disk data entry supplies the logo folder: entry 2 by default, or
                // entry 5 for the two systems listed with it when that entry is non-empty.
                switch (zalveroEnv.CurrentSystem)
                {
                    case ZalveroSystems.Rms:
                    case ZalveroSystems.Qst:
                    case ZalveroSystems.Fms:
                    case ZalveroSystems.Ams:
                        index = 2;
                        break;

                    case ZalveroSystems.Mps:
                    case ZalveroSystems.Inv:
                        // Example: on an Mps system whose entry 5 holds a folder path, that folder
                        // is searched for the logo; if entry 5 is empty, the search falls back to
                        // entry 2 like the other systems.
                        if (!string.IsNullOrEmpty(vDiskDat.GetValue(5).ToString()))
                        {
                            // IF MPS then try to use install version
                            index = 5;
                        }
                        else
                        {
                            index = 2;
                        }
                        break;

                    default:
                        index = 2;
                        break;
                }

                // The entry is used as a path prefix, so it must end with a separator.
                // dpimage2.bmp wins over zalvero2.bmp; with neither file present, the picture box
                // stays empty.
                if (System.IO.File.Exists(vDiskDat.GetValue(index).ToString() + "dpimage2.bmp"))
                {
                    LogoPictureBox.Image = Image.FromFile(vDiskDat.GetValue(index).ToString() + "dpimage2.bmp");
                }
                else if (System.IO.File.Exists(vDiskDat.GetValue(index).ToString() + "zalvero2.bmp"))
                {
                    LogoPictureBox.Image = Image.FromFile(vDiskDat.GetValue(index).ToString() + "zalvero2.bmp");
                }
            }
        }

        private void OK_Click(object sender, EventArgs e)
        {
            // Disabling OK marks an attempt in progress. Each failure that lets the user retry
            // turns OK back on, so a button still disabled after the checks means the form should
            // close.
            if (OK.Enabled)
            {
                OK.Enabled = false;
                using (QuaveVik.Zalvero.Common.DataAccess.LoginHelper login = new QuaveVik.Zalvero.Common.DataAccess.LoginHelper(new QuaveVik.Zalvero.Common.QuasaLin(m_rmsPath), string.Empty))
                {
                    // The checks run in order: the ID, then the security record for that ID, then
                    // the password. OfficerID is read only after all three succeed.
                    if (login.ValidateID(UsernameTextBox.Text))
                    {
                        if (login.CheckSecurityRecForID())
                        {
                            if (login.ValidatePassword(PasswordTextBox.Text, false))
                            {
                                m_userID = login.OfficerID;
                                Close();
                            }
                            else
                            {
                                MessageBox.Show(login.LastErrorMessage, Application.ProductName);
                                OK.Enabled = true;
                                // Selecting the rejected password lets the next keystrokes replace
                                // it.
                                PasswordTextBox.SelectAll();
                                PasswordTextBox.Focus();
                            }
                        }
                        else
                        {
                            MessageBox.Show(login.LastErrorMessage, Application.ProductName);
                            OK.Enabled = true;
                            UsernameTextBox.Focus();
                        }
                    }
                    else
                    {
                        // An unknown ID can be retried only when security can activate; otherwise
                        // OK stays disabled and the form closes below.
                        if (login.CanSecurityActivate)
                        {
                            MessageBox.Show(login.LastErrorMessage, Application.ProductName); 
                            OK.Enabled = true; 
                            UsernameTextBox.Focus();
                        }
                        else
                        {
                            MessageBox.Show("Security cannot activate:  no personnel have been entered.", Application.ProductName);
                        }
                    }
                }
                // Reached with OK disabled only on success, where Close was already called, and in
                // the no-personnel case.
                if (!OK.Enabled) Close();
            }
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void UsernameTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            // OK starts disabled in the designer code, so typing a non-empty ID is what first
            // enables it.
            OK.Enabled = !(string.IsNullOrEmpty(UsernameTextBox.Text));
        }

        private void UsernameTextBox_Validating(object sender, CancelEventArgs e)
        {
            // Names shown for a previously entered ID are cleared before the new lookup.
            FirstNameLabel.Text = "";
            LastNameLabel.Text = "";
            
            // The trimmed value is written back so that OK_Click validates the same text; the
            // box's upper-case setting has already applied to it.
            UsernameTextBox.Text = UsernameTextBox.Text.Trim();
            if (!string.IsNullOrEmpty(UsernameTextBox.Text))
            {
                using (QuaveVik.Zalvero.Common.DataAccess.LoginHelper login = new QuaveVik.Zalvero.Common.DataAccess.LoginHelper(new QuaveVik.Zalvero.Common.QuasaLin(m_rmsPath), string.Empty))
                {
                    if (!login.ValidateID(UsernameTextBox.Text))
                    {
                        // Leaving the field by clicking Cancel skips the error message, so the
                        // dialog can close without a valid ID.
                        if (this.ActiveControl.Name == "Cancel") return;

                        if (login.CanSecurityActivate)
                        {
                            MessageBox.Show(login.LastErrorMessage, Application.ProductName);
                            OK.Enabled = true;
                            UsernameTextBox.Focus();
                        }
                        else
                        {
                            MessageBox.Show("Security cannot activate:  no personnel have been entered.", Application.ProductName);
                            // With no personnel there is no one to log in as, so the dialog closes
                            // and the name labels below are not filled.
                            Close();
                            return;
                        }
                    }

                    FirstNameLabel.Text = login.FirstName;
                    LastNameLabel.Text = login.LastName;
                }
            }
        }


        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The ID box forces upper case, AcceptButton maps Enter to OK,
        /// CancelButton maps Escape to Cancel, and OK starts disabled.
        /// </summary>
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
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // LastNameLabel
            // 
            this.LastNameLabel.AutoSize = true;
            this.LastNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.LastNameLabel.Location = new System.Drawing.Point(21, 93);
            this.LastNameLabel.Name = "LastNameLabel";
            this.LastNameLabel.Size = new System.Drawing.Size(0, 16);
            this.LastNameLabel.TabIndex = 16;
            // 
            // FirstNameLabel
            // 
            this.FirstNameLabel.AutoSize = true;
            this.FirstNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.FirstNameLabel.Location = new System.Drawing.Point(21, 56);
            this.FirstNameLabel.Name = "FirstNameLabel";
            this.FirstNameLabel.Size = new System.Drawing.Size(0, 16);
            this.FirstNameLabel.TabIndex = 15;
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(126, 174);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(94, 23);
            this.Cancel.TabIndex = 14;
            this.Cancel.Text = "Cancel";
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // OK
            // 
            this.OK.Enabled = false;
            this.OK.Location = new System.Drawing.Point(23, 174);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(94, 23);
            this.OK.TabIndex = 13;
            this.OK.Text = "OK";
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // PasswordTextBox
            // 
            this.PasswordTextBox.Location = new System.Drawing.Point(83, 135);
            this.PasswordTextBox.Name = "PasswordTextBox";
            this.PasswordTextBox.PasswordChar = '*';
            this.PasswordTextBox.Size = new System.Drawing.Size(160, 20);
            this.PasswordTextBox.TabIndex = 12;
            // 
            // UsernameTextBox
            // 
            this.UsernameTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.UsernameTextBox.Location = new System.Drawing.Point(83, 22);
            this.UsernameTextBox.Name = "UsernameTextBox";
            this.UsernameTextBox.Size = new System.Drawing.Size(160, 20);
            this.UsernameTextBox.TabIndex = 10;
            this.UsernameTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.UsernameTextBox_KeyUp);
            this.UsernameTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.UsernameTextBox_Validating);
            // 
            // PasswordLabel
            // 
            this.PasswordLabel.Location = new System.Drawing.Point(21, 133);
            this.PasswordLabel.Name = "PasswordLabel";
            this.PasswordLabel.Size = new System.Drawing.Size(56, 23);
            this.PasswordLabel.TabIndex = 11;
            this.PasswordLabel.Text = "Password:";
            this.PasswordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UsernameLabel
            // 
            this.UsernameLabel.Location = new System.Drawing.Point(21, 20);
            this.UsernameLabel.Name = "UsernameLabel";
            this.UsernameLabel.Size = new System.Drawing.Size(56, 23);
            this.UsernameLabel.TabIndex = 8;
            this.UsernameLabel.Text = "Logon ID:";
            this.UsernameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LogoPictureBox
            // 
            this.LogoPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LogoPictureBox.InitialImage = null;
            this.LogoPictureBox.Location = new System.Drawing.Point(281, 19);
            this.LogoPictureBox.Name = "LogoPictureBox";
            this.LogoPictureBox.Size = new System.Drawing.Size(151, 166);
            this.LogoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LogoPictureBox.TabIndex = 9;
            this.LogoPictureBox.TabStop = false;
            // 
            // Login
            // 
            this.AcceptButton = this.OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(452, 216);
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
            this.Load += new System.EventHandler(this.Login_Load);
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
