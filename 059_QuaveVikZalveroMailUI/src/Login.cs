using System;
using System.Windows.Forms;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Interfaces;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Security;
using QuaveVik.Zalvero.Mail.MailBLClient.UIState;

namespace QuaveVik.Zalvero.Mail.UI
{
    /// <summary>
    /// Asks for the user name and mail password and gets the user's credential from the security business. A
    /// refused password keeps the dialog open; a credential without the right to use mail is refused too
    /// (CheckPermissions). Credential holds the accepted credential, or null when the dialog is cancelled.
    /// </summary>
    public class Login : Form
    {
        private ISecurityBusiness _securityBusiness;
        private string _system;
        private string _exePath;
        private string _agency;
        private CredentialUIModel _credential;
        private TextBox txtUserName = new TextBox() { Name = "txtUserName", Left = 100, Top = 15, Width = 180 };
        private TextBox txtPassword = new TextBox() { Name = "txtPassword", Left = 100, Top = 45, Width = 180, UseSystemPasswordChar = true };
        private Label lblMessage = new Label() { Name = "lblMessage", Left = 10, Top = 75, Width = 280 };
        private Button btnOK = new Button() { Name = "btnOK", Text = "OK", Left = 120, Top = 100 };
        private Button btnCancel = new Button() { Name = "btnCancel", Text = "Cancel", Left = 205, Top = 100, DialogResult = DialogResult.Cancel };

        public Login(ISecurityBusiness securityBusiness, string system, string exePath, string agency)
        {
            _securityBusiness = securityBusiness;
            _system = system;
            _exePath = exePath;
            _agency = agency;
            this.Text = "Secure Mail Login";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new System.Drawing.Size(300, 135);
            this.Controls.AddRange(new Control[] { new Label() { Text = "User name", Left = 10, Top = 18 }, txtUserName,
                new Label() { Text = "Password", Left = 10, Top = 48 }, txtPassword, lblMessage, btnOK, btnCancel });
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            btnOK.Click += new EventHandler(btnOK_Click);
        }

        public CredentialUIModel Credential
        {
            get { return _credential; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            CredentialUIModel credential = null;
            try
            {
                credential = _securityBusiness.GetUserCredential(txtUserName.Text.Trim(), txtPassword.Text, _system, _exePath, _agency);
            }
            catch (Exception ex)
            {
                lblMessage.Text = ex.Message;
                return;
            }
            if (credential == null || credential.User == null || credential.User.UserName == string.Empty)
            {
                lblMessage.Text = "Invalid user name or password.";
                txtPassword.Text = string.Empty;
            }
            else if (!CheckPermissions(credential))
            {
                lblMessage.Text = "You do not have the security right necessary to use mail.";
            }
            else
            {
                _credential = credential;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// The application login permission: the credential's right to use mail.
        /// </summary>
        private bool CheckPermissions(CredentialUIModel credential)
        {
            return new UserPermissions(credential.Permissions).UseMail;
        }
    }
}
