/*
 * Dialog that loads, edits and saves one module's mail interface settings record. On load it takes
 * the module ID, server ID and settings store from its owner, which it casts to frmMSGInt, then
 * reads the stored "MAL"/"MSGISET" record for that server and module and fills the controls from a
 * parsed or default settings object. Save rebuilds the record from the controls and writes it back
 * under the same keys. The agencies button opens a separate agency form.
 */
using System;
using System.Windows.Forms;
namespace QuaveVik.Zalvero.Mail.IMsgMail.Forms
{
    public partial class frmModuleSettings : Form
    {
        #region Fields (4)

        /// <summary>
        /// Filled in on load from the owner and used as the server key for both GetSetting and
        /// SaveSetting.
        /// </summary>
        private string _serverID = string.Empty;
        /// <summary>
        /// Set only in the Load handler, so saving relies on Load having run first.
        /// </summary>
        private QuaveVik.Zalvero.Mail.IMsgMail.Utility.ZalveroSettings _zalveroSettings;
        private QuaveVik.Zalvero.Common.Data.IRepository _commonRepository;
        /// <summary>
        /// Module key for the stored record; raised to 1 on load if the owner gives zero or less.
        /// </summary>
        private int _moduleID;
        #endregion Fields


        #region Constructors (1)

        public frmModuleSettings(QuaveVik.Zalvero.Common.Data.IRepository CommonRepository)
        {
            InitializeComponent();
            _commonRepository = CommonRepository;
        }

        #endregion Constructors


        #region Methods (6)

        // Private Methods (6) 

        private void btnAgenciesSupported_Click(object sender, EventArgs e)
        {
            frmModuleAgency form = new frmModuleAgency(_commonRepository);
            // The agency form is owned by this dialog's owner, not by this dialog, so Owner must
            // already be set when the button is clicked.
            Owner.AddOwnedForm(form);
            form.Show();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing anything; the store keeps its previous record.
            MessageBox.Show("Mail Interface Settings have NOT been saved.", "Mail Interface Settings");
            this.Close();
        }

        private void btnMessagesSupported_Click(object sender, EventArgs e)
        {

        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            QuaveVik.Zalvero.Mail.IMsgMail.Utility.ZalveroSettingsMALIntModule set = new Utility.ZalveroSettingsMALIntModule();

            int temp = 0;
            // Text that is not a whole number, such as "abc" or an empty box, is saved as 0.
            if (Int32.TryParse(txtMaxMsgToSendToMobile.Text.Trim(), out temp))
            {
                set.MaxNumberMailMessagesToSendToMobile = temp;
            }
            else
            {
                set.MaxNumberMailMessagesToSendToMobile = 0;
            }

            // A blank box leaves DefaultMobileGUIIPAddress at the value the new settings object
            // was constructed with, rather than setting it to an empty string.
            if (txtMobileGUIIPAddress.Text.Trim().Length > 0)
            {
                set.DefaultMobileGUIIPAddress = txtMobileGUIIPAddress.Text.Trim();
            }

            temp = 0;
            if (Int32.TryParse(txtMobileGUIPort.Text.Trim(), out temp))
            {
                set.DefaultMobileGUIPort = temp;
            }
            else
            {
                set.DefaultMobileGUIPort = 0;
            }

            set.AllowMobileToChangeMailGUI = chkMobileGUIAllowOverride.Checked;

            temp = 0;
            // Unlike the other numbers, an unparsable interval falls back to 5, not 0; a parsed 0
            // or negative value is kept as typed.
            if (Int32.TryParse(txtMailPollingInterval.Text.Trim(), out temp))
            {
                set.MailPollingInterval = temp;
            }
            else
            {
                set.MailPollingInterval = 5;
            }

            // One record string holds every setting; it is written under the same server, "MAL",
            // "MSGISET" and module ID keys that Load reads back.
            string newRecord = set.getSettingsRecord();


            _zalveroSettings.SaveSetting(_serverID, newRecord, "MAL", "MSGISET", "", true, _moduleID.ToString());
            MessageBox.Show("Mail Interface Settings have been saved.", "Mail Interface Settings");
        }

        private void frmModuleSettings_Load(object sender, EventArgs e)
        {
            // Each cast assumes the owner is a frmMSGInt that was set before the form loaded.
            _moduleID = ((frmMSGInt)this.Owner).ModuleID;
            _serverID = ((frmMSGInt)this.Owner).ServerID.Trim();
            _zalveroSettings = ((frmMSGInt)this.Owner).zalveroSettings;

            // A module ID of 0 or less, for example -1, becomes 1, and that value is both shown
            // and used as the key for load and save.
            if (_moduleID <= 0)
            {
                _moduleID = 1;
            }

            txtServer.Text = _serverID;
            txtModuleID.Text = _moduleID.ToString();

            QuaveVik.Zalvero.Mail.IMsgMail.Utility.ZalveroSettingsMALIntModule settings;
            
            string tempSettings = _zalveroSettings.GetSetting(_serverID, "MAL", "MSGISET", "", _moduleID.ToString());
            // A stored record that is empty or only whitespace counts as no saved settings, so a
            // default object is used instead of parsing it.
            if (tempSettings.Trim().Length > 0)
            {
                settings = new Utility.ZalveroSettingsMALIntModule(tempSettings);
            }
            else
            {
                settings = new Utility.ZalveroSettingsMALIntModule();
            }

            this.populateForm(settings);
        }

        /// <summary>
        /// The IP address is trimmed on display, so a later Save stores it without surrounding
        /// spaces.
        /// </summary>
        private void populateForm(QuaveVik.Zalvero.Mail.IMsgMail.Utility.ZalveroSettingsMALIntModule mailSettings)
        {
            txtMaxMsgToSendToMobile.Text = mailSettings.MaxNumberMailMessagesToSendToMobile.ToString();

            txtMobileGUIIPAddress.Text = mailSettings.DefaultMobileGUIIPAddress.Trim();
            txtMobileGUIPort.Text = mailSettings.DefaultMobileGUIPort.ToString();

            chkMobileGUIAllowOverride.Checked = mailSettings.AllowMobileToChangeMailGUI;
            txtMailPollingInterval.Text = mailSettings.MailPollingInterval.ToString();
        }
        #endregion Methods

    }

}
