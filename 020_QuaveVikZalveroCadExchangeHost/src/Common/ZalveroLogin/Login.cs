using System;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common.DataAccess;

namespace QuaveVik.Zalvero.Common.ZalveroLogin.Login
{
    /// <summary>
    /// The ZALVERO logon prompt that guards saving the settings: asks for logon ID and password and
    /// checks them through the installation's logon records (182's LoginHelper).
    /// </summary>
    public class Login : IDisposable
    {
        private readonly string _installationPath;
        private readonly bool _checkFireID;

        public Login(string installationPath, bool checkFireID)
        {
            _installationPath = installationPath;
            _checkFireID = checkFireID;
            PersonnelID = string.Empty;
            ErrorMessage = string.Empty;
        }

        public string PersonnelID { get; private set; }

        public string ErrorMessage { get; private set; }

        /// <summary>
        /// Shows the prompt; true once the ID and password were accepted.
        /// </summary>
        public bool DisplayLogon()
        {
            using (Form form = new Form { Text = "ZALVERO Logon", Width = 280, Height = 150, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen })
            {
                TextBox id = new TextBox { Left = 10, Top = 10, Width = 240 };
                TextBox password = new TextBox { Left = 10, Top = 40, Width = 240, UseSystemPasswordChar = true };
                Button ok = new Button { Text = "OK", Left = 175, Top = 70, DialogResult = DialogResult.OK };
                form.Controls.AddRange(new Control[] { id, password, ok });
                form.AcceptButton = ok;
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                return Logon(id.Text.Trim(), password.Text);
            }
        }

        private bool Logon(string loginID, string password)
        {
            using (LoginHelper helper = new LoginHelper(new QuasaLin(_installationPath), loginID))
            {
                bool result = helper.ZalveroLogin(loginID, password, _checkFireID);
                ErrorMessage = helper.LastErrorMessage ?? string.Empty;
                if (result)
                {
                    PersonnelID = helper.OfficerID;
                }
                return result;
            }
        }

        public void Dispose()
        {
        }
    }
}
