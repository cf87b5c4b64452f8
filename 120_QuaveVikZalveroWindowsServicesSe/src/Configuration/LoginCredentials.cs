/*
 * Collects a domain or machine name, a user name and a password, checks them with
 * SecurityHelper.ValidateNetworkCredentials, and keeps encrypted copies for the caller. The first
 * label reads "Domain:" or "Machine:" depending on whether the machine is joined to a domain, and
 * that box is prefilled from USERDOMAIN. Ok is enabled only while all three trimmed boxes are
 * non-empty. Invalid credentials clear the stored values, show a warning and leave the form open
 * for another try. A valid entry stores the encrypted values and hides the form, while Cancel
 * clears the values and hides it.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

using QuaveVik.Zalvero.Common;

namespace QuaveVik.Zalvero.WindowsServices.ServiceManager.Agent.Configuration
{
    internal class LoginCredentials : Form
    {
        private IContainer components;
        private Button OkButton;
        private Button CloseButton;
        private TextBox DomainTextBox;
        private Label DomainLabel;
        private TextBox PasswordTextBox;
        private TextBox UsernameTextBox;
        private Label UsernameLabel;
        private Label PasswordLabel;

        /// <summary>
        /// Returns the encrypted form, not the typed text, and stays empty unless the last Ok
        /// succeeded.
        /// </summary>
        public string DomainName
        {
            get { return (_domainName); }
        }

        public string Username
        {
            get { return (_username); }
        }

        public string Password
        {
            get { return (_password); }
        }
        
        private string _domainName = string.Empty;
        private string _username = string.Empty;
        private string _password = string.Empty;
        private string _productName = string.Empty;

        public LoginCredentials()
        {
            InitializeComponent();

            using (AssemblyInfo assembly = new AssemblyInfo(Assembly.GetExecutingAssembly()))
            {
                _productName = assembly.Product;
            }

            using (SecurityHelper securityHelper = new SecurityHelper())
            {
                if (securityHelper.IsMachineConnectedToDomain())
                {
                    DomainLabel.Text = "Domain:";
                }
                else
                {
                    DomainLabel.Text = "Machine:";
                }
            }

            // If USERDOMAIN is unset, the variable reads as null and the box starts empty.
            DomainTextBox.Text = Environment.GetEnvironmentVariable("USERDOMAIN");
        }

        /// <summary>
        /// All three boxes share this handler, and it checks every box on each change, not just the
        /// sender.
        /// </summary>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(DomainTextBox.Text.Trim()) && !string.IsNullOrEmpty(UsernameTextBox.Text.Trim()) && !string.IsNullOrEmpty(PasswordTextBox.Text.Trim()))
            {
                OkButton.Enabled = true;
            }
            else
            {
                OkButton.Enabled = false;
            }
        }

        /// <summary>
        /// All three boxes share this handler, so the password is trimmed too when its box loses
        /// focus.
        /// </summary>
        private void TextBox_Leave(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox) sender;
            textBox.Text = textBox.Text.Trim();
        }
 
        private void OkButton_Click(object sender, EventArgs e)
        {
            bool isValid = false;
            // Validation runs synchronously on the UI thread, so the wait cursor is shown while it
            // runs.
            Cursor = Cursors.WaitCursor;
            using (SecurityHelper securityHelper = new SecurityHelper())
            {
                isValid = securityHelper.ValidateNetworkCredentials(DomainTextBox.Text, UsernameTextBox.Text, PasswordTextBox.Text);
            }
            Cursor = Cursors.Default;

            // Returning early keeps the form open so the user can correct the entries and press Ok
            // again.
            if (!isValid)
            {
                ClearValues();
                MessageBox.Show("Invalid login credentials.", _productName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Each field is encrypted separately, and only after validation succeeds.
            using (SecurityHelper securityHelper = new SecurityHelper())
            {
                _domainName = securityHelper.Encrypt(DomainTextBox.Text);
                _username = securityHelper.Encrypt(UsernameTextBox.Text);
                _password = securityHelper.Encrypt(PasswordTextBox.Text);
            }

            // Ok sets no DialogResult, so a caller can tell success from the properties being
            // non-empty.
            Hide();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            ClearValues();
            Hide();
        }

        private void ClearValues()
        {
            _domainName = string.Empty;
            _username = string.Empty;
            _password = string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the domain box is limited to 15 characters and the user name to 20,
        /// while the password is masked with '*' and has no limit set. Enter maps to Ok and Escape
        /// maps to Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            OkButton = new System.Windows.Forms.Button();
            CloseButton = new System.Windows.Forms.Button();
            DomainTextBox = new System.Windows.Forms.TextBox();
            DomainLabel = new System.Windows.Forms.Label();
            PasswordTextBox = new System.Windows.Forms.TextBox();
            UsernameTextBox = new System.Windows.Forms.TextBox();
            UsernameLabel = new System.Windows.Forms.Label();
            PasswordLabel = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // OkButton
            // 
            OkButton.Enabled = false;
            OkButton.Location = new System.Drawing.Point(79, 105);
            OkButton.Name = "OkButton";
            OkButton.Size = new System.Drawing.Size(75, 23);
            OkButton.TabIndex = 6;
            OkButton.Text = "Ok";
            OkButton.UseVisualStyleBackColor = true;
            OkButton.Click += new System.EventHandler(OkButton_Click);
            // 
            // CloseButton
            // 
            CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            CloseButton.Location = new System.Drawing.Point(160, 105);
            CloseButton.Name = "CloseButton";
            CloseButton.Size = new System.Drawing.Size(75, 23);
            CloseButton.TabIndex = 7;
            CloseButton.Text = "Cancel";
            CloseButton.UseVisualStyleBackColor = true;
            CloseButton.Click += new System.EventHandler(CloseButton_Click);
            // 
            // DomainTextBox
            // 
            DomainTextBox.Location = new System.Drawing.Point(83, 12);
            DomainTextBox.MaxLength = 15;
            DomainTextBox.Name = "DomainTextBox";
            DomainTextBox.Size = new System.Drawing.Size(152, 20);
            DomainTextBox.TabIndex = 1;
            DomainTextBox.Tag = "Domain";
            DomainTextBox.TextChanged += new System.EventHandler(TextBox_TextChanged);
            DomainTextBox.Leave += new System.EventHandler(TextBox_Leave);
            // 
            // DomainLabel
            // 
            DomainLabel.AutoSize = true;
            DomainLabel.Location = new System.Drawing.Point(19, 15);
            DomainLabel.Name = "DomainLabel";
            DomainLabel.Size = new System.Drawing.Size(46, 13);
            DomainLabel.TabIndex = 0;
            DomainLabel.Text = "Domain:";
            // 
            // PasswordTextBox
            // 
            PasswordTextBox.Location = new System.Drawing.Point(83, 64);
            PasswordTextBox.Name = "PasswordTextBox";
            PasswordTextBox.PasswordChar = '*';
            PasswordTextBox.Size = new System.Drawing.Size(152, 20);
            PasswordTextBox.TabIndex = 5;
            PasswordTextBox.Tag = "Password";
            PasswordTextBox.TextChanged += new System.EventHandler(TextBox_TextChanged);
            PasswordTextBox.Leave += new System.EventHandler(TextBox_Leave);
            // 
            // UsernameTextBox
            // 
            UsernameTextBox.Location = new System.Drawing.Point(83, 38);
            UsernameTextBox.MaxLength = 20;
            UsernameTextBox.Name = "UsernameTextBox";
            UsernameTextBox.Size = new System.Drawing.Size(152, 20);
            UsernameTextBox.TabIndex = 3;
            UsernameTextBox.Tag = "Username";
            UsernameTextBox.TextChanged += new System.EventHandler(TextBox_TextChanged);
            UsernameTextBox.Leave += new System.EventHandler(TextBox_Leave);
            // 
            // UsernameLabel
            // 
            UsernameLabel.AutoSize = true;
            UsernameLabel.Location = new System.Drawing.Point(19, 41);
            UsernameLabel.Name = "UsernameLabel";
            UsernameLabel.Size = new System.Drawing.Size(58, 13);
            UsernameLabel.TabIndex = 2;
            UsernameLabel.Text = "Username:";
            // 
            // PasswordLabel
            // 
            PasswordLabel.AutoSize = true;
            PasswordLabel.Location = new System.Drawing.Point(19, 67);
            PasswordLabel.Name = "PasswordLabel";
            PasswordLabel.Size = new System.Drawing.Size(56, 13);
            PasswordLabel.TabIndex = 4;
            PasswordLabel.Text = "Password:";
            // 
            // LoginCredentials
            // 
            this.AcceptButton = OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = CloseButton;
            this.ClientSize = new System.Drawing.Size(270, 145);
            this.Controls.Add(DomainTextBox);
            this.Controls.Add(DomainLabel);
            this.Controls.Add(PasswordTextBox);
            this.Controls.Add(UsernameTextBox);
            this.Controls.Add(UsernameLabel);
            this.Controls.Add(PasswordLabel);
            this.Controls.Add(OkButton);
            this.Controls.Add(CloseButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginCredentials";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Enter the Service Login Credentials";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
