using System;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;

namespace QuaveVik.Zalvero.Cad2Cad.Server.Login
{
    /// <summary>
    /// The ZALVERO logon prompt that guards editing the settings: asks for logon ID and password and
    /// checks them through the installation's logon records (182's LoginHelper), as the CAD exchange
    /// host's prompt does.
    /// </summary>
    public class Login : IDisposable
    {
        private readonly string _installationPath;

        public Login(string installationPath)
        {
            _installationPath = installationPath;
        }

        /// <summary>
        /// Shows the prompt; userSecurity is the logged-on personnel ID, or null when the logon was
        /// cancelled or refused.
        /// </summary>
        public void ShowDialog(out string userSecurity)
        {
            userSecurity = null;
            using (Form form = new Form { Text = "ZALVERO Logon", Width = 280, Height = 150, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen })
            {
                TextBox id = new TextBox { Left = 10, Top = 10, Width = 240 };
                TextBox password = new TextBox { Left = 10, Top = 40, Width = 240, UseSystemPasswordChar = true };
                Button ok = new Button { Text = "OK", Left = 175, Top = 70, DialogResult = DialogResult.OK };
                form.Controls.AddRange(new Control[] { id, password, ok });
                form.AcceptButton = ok;
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                using (LoginHelper helper = new LoginHelper(new QuasaLin(_installationPath), id.Text.Trim()))
                {
                    if (helper.ZalveroLogin(id.Text.Trim(), password.Text))
                    {
                        userSecurity = helper.OfficerID;
                    }
                    else
                    {
                        MessageBox.Show(helper.LastErrorMessage, form.Text);
                    }
                }
            }
        }

        public void Dispose()
        {
        }
    }
}
