using System;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;

namespace QuaveVik.Zalvero.Messaging.Common.Utils.COMMON.Forms
{
    /// <summary>
    /// Sign-in dialog of the messaging hosts against the LOGON records of the installation at the
    /// starting path. ShowDialog gives back the officer ID of a successful sign-in, else null.
    /// </summary>
    public class Login : Form
    {
        private readonly QuasaLin _quasaLin;
        private readonly TextBox txtUserName = new TextBox { Name = "txtUserName", Left = 100, Top = 12, Width = 170 };
        private readonly TextBox txtPassword = new TextBox { Name = "txtPassword", Left = 100, Top = 42, Width = 170, PasswordChar = '*' };
        private readonly Button btnOK = new Button { Name = "btnOK", Text = "OK", Left = 114, Top = 75 };
        private readonly Button btnCancel = new Button { Name = "btnCancel", Text = "Cancel", Left = 195, Top = 75, DialogResult = DialogResult.Cancel };
        private string _officerID;

        public Login(string startingPath)
        {
            _quasaLin = new QuasaLin(startingPath);
            Text = "Login";
            ClientSize = new System.Drawing.Size(284, 112);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Controls.AddRange(new Control[] { new Label { Text = "User Name", Left = 12, Top = 15 }, txtUserName, new Label { Text = "Password", Left = 12, Top = 45 }, txtPassword, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            btnOK.Click += btnOK_Click;
        }

        public DialogResult ShowDialog(out string officerID)
        {
            _officerID = null;
            DialogResult result = ShowDialog();
            officerID = _officerID;
            return result;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            using (LoginHelper login = new LoginHelper(_quasaLin, txtUserName.Text))
            {
                if (login.ZalveroLogin(txtUserName.Text, txtPassword.Text))
                {
                    _officerID = login.OfficerID;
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
