using System;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;

namespace QuaveVik.Zalvero.InformIQ.Historical.Forms
{
    /// <summary>
    /// Sign-in dialog against the LOGON records of the installation. UserID holds the officer ID only after a
    /// successful sign-in; it stays empty otherwise.
    /// </summary>
    public class Login : Form
    {
        private QuasaLin _quasaLin;
        private TextBox txtUserName = new TextBox { Name = "txtUserName", Left = 100, Top = 12, Width = 170 };
        private TextBox txtPassword = new TextBox { Name = "txtPassword", Left = 100, Top = 42, Width = 170, PasswordChar = '*' };
        private Button btnOK = new Button { Name = "btnOK", Text = "OK", Left = 114, Top = 75 };
        private Button btnCancel = new Button { Name = "btnCancel", Text = "Cancel", Left = 195, Top = 75, DialogResult = DialogResult.Cancel };

        public Login(QuasaLin quasaLin)
        {
            _quasaLin = quasaLin;
            UserID = string.Empty;
            Text = "Login";
            ClientSize = new System.Drawing.Size(284, 112);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Controls.AddRange(new Control[] { new Label { Text = "User Name", Left = 12, Top = 15 }, txtUserName, new Label { Text = "Password", Left = 12, Top = 45 }, txtPassword, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            btnOK.Click += btnOK_Click;
        }

        public string UserID { get; private set; }

        private void btnOK_Click(object sender, EventArgs e)
        {
            using (LoginHelper login = new LoginHelper(_quasaLin, txtUserName.Text))
            {
                if (login.ZalveroLogin(txtUserName.Text, txtPassword.Text))
                {
                    UserID = login.OfficerID;
                    login.ZalveroLogoff();
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show(login.LastErrorMessage, "Login", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
    }
}
