using System;
using System.Windows.Forms;

namespace JalraNia
{
    /// <summary>
    /// Sign-in dialog of the Configuration and Web Services windows: the operator's ID and password checked
    /// through 182's LoginHelper (ID, security record, password) on the installation of My.Settings.RMSPath.
    /// UserID holds the officer ID after a successful sign-in and stays empty otherwise.
    /// </summary>
    public class LoginForm : Form
    {
        private readonly TextBox UsernameTextBox = new TextBox { Left = 100, Top = 12, Width = 160 };
        private readonly TextBox PasswordTextBox = new TextBox { Left = 100, Top = 40, Width = 160, UseSystemPasswordChar = true };
        private readonly Button OK = new Button { Text = "OK", Left = 100, Top = 72 };
        private readonly Button Cancel = new Button { Text = "Cancel", Left = 185, Top = 72, DialogResult = DialogResult.Cancel };
        private string m_userID = "";

        public string UserID
        {
            get { return m_userID; }
        }

        public LoginForm()
        {
            Text = "Login to ZALVERO Software";
            ClientSize = new System.Drawing.Size(280, 110);
            Controls.AddRange(new Control[] { new Label { Text = "User ID", Left = 12, Top = 15 }, UsernameTextBox,
                new Label { Text = "Password", Left = 12, Top = 43 }, PasswordTextBox, OK, Cancel });
            AcceptButton = OK;
            CancelButton = Cancel;
            OK.Click += OK_Click;
        }

        private void OK_Click(object sender, EventArgs e)
        {
            string rmsPath = My.MySettings.Default.RMSPath;
            using (var login = new QuaveVik.Zalvero.Common.DataAccess.LoginHelper(new QuaveVik.Zalvero.Common.QuasaLin(rmsPath.EndsWith("\\") ? rmsPath : rmsPath + "\\"), string.Empty))
            {
                if (login.ValidateID(UsernameTextBox.Text.Trim()) && login.CheckSecurityRecForID() && login.ValidatePassword(PasswordTextBox.Text, false))
                {
                    m_userID = login.OfficerID;
                    Close();
                }
                else
                {
                    MessageBox.Show(login.LastErrorMessage, "Authentication Failed");
                    PasswordTextBox.Focus();
                }
            }
        }
    }
}
