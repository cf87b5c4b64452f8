namespace InterfaceMonitor.Forms
{
    using System;
    using System.Windows.Forms;
    using QuaveVik.Zalvero.Common;
    using QuaveVik.Zalvero.Common.DataAccess;

    /// <summary>
    /// Login prompt: checks the user name and password against the LOGON records of the installation.
    /// Closes with OK on a good login, Abort on a bad one and Cancel when the user cancels.
    /// </summary>
    public partial class frmLogin : Form
    {
        private QuasaLin _quasaLin;
        private string _loggedInId;

        public frmLogin(QuasaLin quasaLin, string loggedInId)
        {
            InitializeComponent();
            _quasaLin = quasaLin;
            _loggedInId = loggedInId;
        }

        /// <summary>
        /// The user name as entered.
        /// </summary>
        public string UserName
        {
            get { return txtUserName.Text.Trim(); }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            using (LoginHelper login = new LoginHelper(_quasaLin, _loggedInId))
            {
                if (login.ZalveroLogin(txtUserName.Text, txtPassword.Text))
                {
                    login.ZalveroLogoff();
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.Abort;
                }
            }
        }
    }
}
