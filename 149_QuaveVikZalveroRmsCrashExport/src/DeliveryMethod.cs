/*
 * Edits the export delivery settings for one of four methods, SMTP email, file folder, web service
 * or FTP/SFTP, in a tabbed dialog. Each constructor stores the settings object it is given, checks
 * that method's box, selects its tab and copies the object into the controls, then syncs the
 * delivery type to the selected tab. Both tab changes and the "Use" check boxes set _deliveryType.
 * Save reads back only the settings for that type and closes with SaveForm true unless a
 * validation step raised _validationError. Callers then read Settings, which returns the object
 * for the current delivery type.
 */
using System;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.SendMail;

namespace QuaveVik.Zalvero.Rms.Crash.Export
{
    public partial class DeliveryMethod : Form
    {
        /// <summary>
        /// One slot per delivery method. A slot stays null until a constructor, the Settings setter
        /// or a "Use" check box fills it, and every Read/Write step skips a null slot.
        /// </summary>
        private FileSettings _fileSettings;
        private EmailSettings _emailSettings;
        private WebServiceSettings _webSettings;
        private FtpSettings _ftpSettings;
        /// <summary>
        /// Decides which slot Save reads and Settings returns. SetDeliveryMethod rewrites it on
        /// every tab change, and each "Use" box handler rewrites it too, so whichever ran last
        /// wins.
        /// </summary>
        private ExportDeliveryType _deliveryType;
        /// <summary>
        /// Set true by any failed number parse or URL check in the Read*FormData methods. Save
        /// clears it before reading, through ReadFormData's out parameter.
        /// </summary>
        private bool _validationError = false;
        /// <summary>
        /// Becomes true only after Save reads the form with no validation error. Cancel and the
        /// window's close box leave it false, so callers use SaveForm to tell a saved dialog from a
        /// dismissed one.
        /// </summary>
        private bool _saveForm = false;

        public bool SaveForm { get { return _saveForm; } }
        public ExportDeliveryType DeliveryType
        {
            get { return _deliveryType; }
            set { _deliveryType = value; }
        }

        /// <summary>
        /// The getter returns the slot for the current delivery type, which may be null. The setter
        /// stores the value by its runtime type and does not change the delivery type.
        /// </summary>
        public object Settings
        {
            get { return GetSettingsObject(); }
            set { SetSettingsObject(value); }
        }

        /// <summary>
        /// The type tests are independent, so null or an object of any other type leaves every slot
        /// unchanged.
        /// </summary>
        private void SetSettingsObject(object value)
        {
            if (value is EmailSettings)
            {
                _emailSettings = (EmailSettings)value;
            }

            if (value is FileSettings)
            {
                _fileSettings = (FileSettings)value;
            }

            if (value is WebServiceSettings)
            {
                _webSettings = (WebServiceSettings)value;
            }

            if (value is FtpSettings)
            {
                _ftpSettings = (FtpSettings)value;
            }
        }

        /// <summary>
        /// Example: after the user moves to the File tab, _deliveryType is File and the file slot
        /// is returned, even if the dialog was opened with email settings. A type not listed yields
        /// null.
        /// </summary>
        private object GetSettingsObject()
        {
            object result = null;

            switch (_deliveryType)
            {
                case ExportDeliveryType.Email:
                    result = _emailSettings;
                    break;
                case ExportDeliveryType.File:
                    result = _fileSettings;
                    break;
                case ExportDeliveryType.WebService:
                    result = _webSettings;
                    break;
                case ExportDeliveryType.FTP:
                    result = _ftpSettings;
                    break;
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// Each constructor stores the settings before checking the method's box. The box's handler
        /// therefore finds the slot filled, keeps the passed object, and only enables fields and
        /// sets the delivery type.
        /// </summary>
        public DeliveryMethod(EmailSettings settings)
        {
            InitializeComponent();

            _emailSettings = settings;
            _deliveryType = ExportDeliveryType.Email;
            chkUseSmtp.Checked = true;
            smtpTabEnable(true);
            tabSettings.SelectedTab = tabSMTP;
            btnTest.Visible = true;

            // SetDeliveryMethod runs last so _deliveryType and the Test button follow the selected
            // tab. For the SMTP tab, already at index 0, selecting it raises no change event, so
            // this call is what syncs it.
            WriteFormData();
            SetDeliveryMethod();
        }

        public DeliveryMethod(FileSettings settings)
        {
            InitializeComponent();
            _deliveryType = ExportDeliveryType.File;
            _fileSettings = settings;
            chkUseFile.Checked = true;
            fileTabEnable(true);
            tabSettings.SelectedTab = tabFile;

            WriteFormData();
            SetDeliveryMethod();
        }

        public DeliveryMethod(WebServiceSettings settings)
        {
            InitializeComponent();
            _deliveryType = ExportDeliveryType.WebService;
            _webSettings = settings;
            chkUseWeb.Checked = true;
            webTabEnable(true);
            tabSettings.SelectedTab = tabWeb;
            
            WriteFormData();
            SetDeliveryMethod();
        }

        public DeliveryMethod(FtpSettings settings)
        {
            InitializeComponent();
            _deliveryType = ExportDeliveryType.FTP;
            _ftpSettings = settings;
            // Checking chkUseFTP first switches the tab to plain FTP fields. WriteFormData below
            // then sets the FTP/SFTP pair from IsSecure, which brings up the SFTP fields when the
            // stored settings are secure.
            chkUseFTP.Checked = true;
            ftpTabEnable(true);
            tabSettings.SelectedTab = tabFTP;

            WriteFormData();
            SetDeliveryMethod();
        }

        /// <summary>
        /// Reads only the slot for the current delivery type. Passing the field itself as the out
        /// argument lets ReadFormData clear flags left by an earlier attempt, while the Read
        /// methods set that same field. On error the dialog stays open with the messages already
        /// shown.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            ReadFormData(DeliveryType, out _validationError); 
            
            if (!_validationError)
            {
                _saveForm = true;
                Close();
            }
        }

        /// <summary>
        /// Copies the controls into every non-null slot, not just the current type. It does not
        /// reset _validationError first, and Test uses it.
        /// </summary>
        private void ReadFormData()
        {
            if (_emailSettings != null)
            {
                ReadSmtpFormData();
            }

            if (_fileSettings != null)
            {
                ReadFileFormData();
            }

            if (_webSettings != null)
            {
                ReadWebFormData();
            }

            if (_ftpSettings != null)
            {
                ReadFtpFormData();
            }
        }

        /// <summary>
        /// _error is the caller's variable, and from Save it is _validationError itself, so the
        /// reset below and the Read methods' writes act on one variable. A null slot for the chosen
        /// type reads nothing and reports no error, which lets Save close.
        /// </summary>
        private void ReadFormData(ExportDeliveryType deliveryType, out bool _error)
        {
            _error = false;

            switch (deliveryType)
            {
                case ExportDeliveryType.Email:
                    if (_emailSettings != null)
                    {
                        ReadSmtpFormData();
                    }
                    break;
                case ExportDeliveryType.File:
                    if (_fileSettings != null)
                    {
                        ReadFileFormData();
                    }
                    break;
                case ExportDeliveryType.WebService:
                    if (_webSettings != null)
                    {
                        ReadWebFormData();
                    }
                    break;
                case ExportDeliveryType.FTP:
                    if (_ftpSettings != null)
                    {
                        ReadFtpFormData();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Fills the controls of each tab whose slot is set. Tabs without settings keep their
        /// designer values, such as port 25 and timeout 30 on the SMTP tab.
        /// </summary>
        private void WriteFormData()
        {
            if (_emailSettings != null)
            {
                WriteSmtpFormData();
            }

            if (_fileSettings != null)
            {
                WriteFileFormData();
            }

            if (_webSettings != null)
            {
                WriteWebFormData();
            }

            if (_ftpSettings != null)
            {
                WriteFtpFormData();
            }
        }

        private void WriteFileFormData()
        {
            this.txtFileFolder.Text = _fileSettings.ServerFolder;
            this.txtFilePassword.Text = _fileSettings.Password;
            this.txtFileUser.Text = _fileSettings.User;
        }

        private void ReadFileFormData()
        {

            using (FileHelper helper = new FileHelper())
            {
                // The folder text is stored as returned by FileHelper.GetUNCPath. The using block
                // disposes the helper right after the call.
                _fileSettings.ServerFolder = helper.GetUNCPath(txtFileFolder.Text);
            }

            // File saves write the File enum value as the delivery method, while the SMTP and web
            // readers write 0.
            _fileSettings.DeliverMethod = (int)ExportDeliveryType.File;
            _fileSettings.Password = txtFilePassword.Text;
            _fileSettings.User = txtFileUser.Text;
        }

        private void WriteSmtpFormData()
        {
            this.txtToAddress.Text = _emailSettings.ToAddress;
            this.txtFromAddress.Text = _emailSettings.FromAddress;
            this.txtDisplayName.Text = _emailSettings.Display;
            this.txtServer.Text = _emailSettings.SmtpServer;
            this.txtPort.Text = _emailSettings.SmtpPort.ToString();
            this.txtConnectionTimeout.Text = _emailSettings.SmtpTimeout.ToString();
            // Writes only the number: Authenticate 2 shows "2", not the list entry.
            // ReadSmtpFormData parses the first character, so this text reads back as 2.
            this.cboAuthentication.Text = _emailSettings.Authenticate.ToString(); 
            this.txtPassword.Text = _emailSettings.SmtpPassword;
            this.txtUsername.Text = _emailSettings.SmtpUser;
            this.chkSSL.Checked = _emailSettings.UseSsl;
        }

        private void ReadSmtpFormData()
        {
            int result = 0;

            _emailSettings.ToAddress = txtToAddress.Text;
            _emailSettings.FromAddress = txtFromAddress.Text;
                         
            _emailSettings.SmtpServer = txtServer.Text;
            // On failure the previous port is kept, and the flag stops Save from closing.
            if (int.TryParse(txtPort.Text, out result))
            {
                _emailSettings.SmtpPort = result;
            }
            else
            {
                _validationError = true;
                MessageBox.Show("Port must be a valid number.");
            }

            // Same rule for the timeout: "30" stores 30, while "30s" keeps the old timeout and
            // raises the error flag.
            if (int.TryParse(txtConnectionTimeout.Text, out result))
            {
                _emailSettings.SmtpTimeout = result;
            }
            else
            {
                _validationError = true;
                MessageBox.Show("Connection Timeout must be a valid number.");
            }


            // The method number is the first character of the combo text: "2 - Use NTLM" gives 2,
            // and an empty box falls back to 1. Only that character is parsed, so typed text such
            // as "9x" stores 9.
            if (this.cboAuthentication.Text != String.Empty)
            {
                if (int.TryParse(cboAuthentication.Text.Substring(0, 1), out result))
                {
                    _emailSettings.Authenticate = result;
                }
                else
                {
                    _validationError = true;
                    MessageBox.Show("Please select a valid Authentication method.");
                }
            }
            else
            {
                _emailSettings.Authenticate = 1;
            }

            // Every SMTP read writes these fixed values: delivery method 0, SMTP selected and
            // Outlook off. The remaining fields come straight from the controls.
            _emailSettings.DeliverMethod = 0;
            _emailSettings.SelectSMTP = true;
            _emailSettings.SmtpPassword = txtPassword.Text;
            _emailSettings.SmtpUser = txtUsername.Text;
            _emailSettings.UseSsl = chkSSL.Checked;
            _emailSettings.Display = txtDisplayName.Text;
            _emailSettings.UseOutlook = false;
        }

        private void WriteWebFormData()
        {
            this.txtWebServiceUrl.Text = _webSettings.WebServiceURL;
            this.txtVerificationUrl.Text = _webSettings.VerificationURL;
            this.txtSecurityKey.Text = _webSettings.SecurityKey;
            this.txtVendorKey.Text = _webSettings.VendorKey;
        }

        private void WriteFtpFormData()
        {
            txtTransmitterID.Text = _ftpSettings.TransmitterID;
            txtTransmitterEmail.Text = _ftpSettings.TransmitterEmail;
            txtFTPServerIP.Text = _ftpSettings.ServerIP;
            txtEitherFTPUsername.Text = _ftpSettings.User;
            txtEitherFTPPassword.Text = _ftpSettings.Password;
            txtSFTPPortNumber.Text = _ftpSettings.PortNumber.ToString();
            txtSFTPHostName.Text = _ftpSettings.HostName;
            // Setting both boxes runs their handlers, which swap the visible server fields and
            // labels between the plain and secure sets.
            chkUseSecureFTP.Checked = _ftpSettings.IsSecure;
            chkUseFTP.Checked = !_ftpSettings.IsSecure;
        }

        private void ReadFtpFormData()
        {
            _ftpSettings.TransmitterEmail = txtTransmitterEmail.Text;
            // IsSecure follows the secure box alone; the plain FTP box is not read.
            _ftpSettings.IsSecure = chkUseSecureFTP.Checked;
            _ftpSettings.ServerIP = txtFTPServerIP.Text;
            _ftpSettings.User = txtEitherFTPUsername.Text;
            _ftpSettings.Password = txtEitherFTPPassword.Text;
            _ftpSettings.HostName = txtSFTPHostName.Text;
            // An empty or invalid box keeps the previous port; with secure FTP, where the box is
            // shown, it also stops Save from closing. The key filter restricts typed input to
            // digits.
            int port;
            if (int.TryParse(txtSFTPPortNumber.Text, out port))
            {
                _ftpSettings.PortNumber = port;
            }
            else if (chkUseSecureFTP.Checked)
            {
                _validationError = true;
                MessageBox.Show("Port Number must be a valid number.");
            }
            // The transmitter ID is stored as text. Its key filter and its MaxLength of 6 limit
            // typed input to at most six digits.
            _ftpSettings.TransmitterID = txtTransmitterID.Text;
        }

        private void ReadWebFormData()
        {
            string stringToCheck = this.txtWebServiceUrl.Text; 
            if (Uri.IsWellFormedUriString(stringToCheck, UriKind.Absolute))
            {
                _webSettings.WebServiceURL = stringToCheck;
            }
            else
            {
                _validationError = true; 
                MessageBox.Show("Web Service URL entered is not a valid web address.");
            }

            stringToCheck = this.txtVerificationUrl.Text;
            // The verification URL is optional: an empty box clears it, and anything else must
            // pass the same absolute check.
            if (!String.IsNullOrEmpty(stringToCheck))
            {
                if (Uri.IsWellFormedUriString(stringToCheck, UriKind.Absolute))
                {
                    _webSettings.VerificationURL = stringToCheck;
                }
                else
                {
                    _validationError = true;
                    MessageBox.Show("Verification URL entered is not a valid web address.");
                }
            }
            else
            {
                _webSettings.VerificationURL = string.Empty;
            }
            

            _webSettings.SecurityKey = this.txtSecurityKey.Text;
            _webSettings.VendorKey = this.txtVendorKey.Text;
            _webSettings.DeliverMethod = 0;
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            try
            {
                // Index 3 is the FTP tab, matching SetDeliveryMethod. This branch tests straight
                // from the text boxes and does not copy them into _ftpSettings.
                if (tabSettings.SelectedIndex == 3)
                {
                    if (chkUseSecureFTP.Checked)
                    {
                        string errorMessage = string.Empty;
                        Cursor.Current = Cursors.WaitCursor;
                        using (ChilkatTools tools = new ChilkatTools())
                        {
                            // Convert.ToInt16 throws on an empty box or a value above 32767, and
                            // the catch at the end then ends the handler with no message. A
                            // non-empty returned string is shown as the failure reason.
                            errorMessage = tools.UploadFileByNameSFTP(txtSFTPHostName.Text, Convert.ToInt16(txtSFTPPortNumber.Text), txtEitherFTPUsername.Text, txtEitherFTPPassword.Text, txtTestFile.Text);
                        }
                        Cursor.Current = Cursors.Default;
                        if (!string.IsNullOrEmpty(errorMessage))
                            MessageBox.Show("SFTP connection to " + _ftpSettings.HostName + " failed.  " + errorMessage, "Connection Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        else
                            MessageBox.Show("SFTP connection to " + _ftpSettings.HostName + " succeeded.", "Connection Succeeded", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // Only secure FTP has a connection test; with the plain FTP box checked,
                        // Test just shows this notice.
                        MessageBox.Show("Unsecure FTP not implemented.");
                    }
                }
                else
                {
                    // Reached from the SMTP tab, the only other tab where Test is shown. Every
                    // non-null slot is first copied from the controls so the test mail uses the
                    // values on screen. Validation messages may appear here, but they do not stop
                    // the send.
                    ReadFormData();
                    if (_emailSettings != null)
                    {
                        SendMail.SendMail mail = new SendMail.SendMail(_emailSettings);
                        if (mail.SendMessage("Test QuaveVik email setup", "This is a test of the QuaveVik email sending utility"))
                        {
                            MessageBox.Show("Message sent!");
                        }
                        else
                        {
                            // On failure the message includes mail.ErrorMessage to explain the
                            // reason.
                            MessageBox.Show("Message could not be sent: " + mail.ErrorMessage + ".  Please check your SMTP settings and try again.");
                        }
                        mail = null;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();  //Do not save any form data
        }

        private void tabSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetDeliveryMethod();
        }

        /// <summary>
        /// Maps the tab index to a delivery type and sets Test visibility. Tabs 0 (SMTP) and 3
        /// (FTP) show Test, while 1 (File) and 2 (WebService) hide it. These indexes must match the
        /// order InitializeComponent adds the tab pages.
        /// </summary>
        private void SetDeliveryMethod()
        {
            switch (tabSettings.SelectedIndex)
            {
                case 0:
                    btnTest.Visible = true;
                    _deliveryType = ExportDeliveryType.Email;
                    break;
                case 1:
                    btnTest.Visible = false;
                    _deliveryType = ExportDeliveryType.File;
                    break;
                case 2:
                    btnTest.Visible = false;
                    _deliveryType = ExportDeliveryType.WebService;
                    break;
                case 3:
                    btnTest.Visible = true;
                    _deliveryType = ExportDeliveryType.FTP;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Checking a method box enables its fields, makes it the delivery type and clears the
        /// other method boxes. It also creates empty settings if none were passed in, so Save has
        /// an object to fill. Unchecking only disables the fields.
        /// </summary>
        private void chkUseFile_CheckedChanged(object sender, EventArgs e)
        {

            if (chkUseFile.Checked)
            {
                fileTabEnable(true);
                _deliveryType = ExportDeliveryType.File;
                chkUseSmtp.Checked = false;
                chkUseWeb.Checked = false;
                chkUseFTP.Checked = false;
                if (_fileSettings == null)
                    _fileSettings = new FileSettings();
            }
            else
            {
                fileTabEnable(false);
            }
        }

        /// <summary>
        /// Same pattern as the file box, applied to the SMTP fields and the email slot.
        /// </summary>
        private void chkUseSmtp_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUseSmtp.Checked)
            {
                smtpTabEnable(true);
                _deliveryType = ExportDeliveryType.Email;
                chkUseFile.Checked = false;
                chkUseWeb.Checked = false;
                chkUseFTP.Checked = false;
                if (_emailSettings == null)
                    _emailSettings = new EmailSettings();
            }
            else
            {
                smtpTabEnable(false);
            }
        }

        private void smtpTabEnable(bool enabled)
        {
            this.txtToAddress.Enabled = enabled;
            this.txtFromAddress.Enabled = enabled;
            this.txtServer.Enabled = enabled;
            this.txtPassword.Enabled = enabled;
            this.txtUsername.Enabled = enabled;
            this.txtDisplayName.Enabled = enabled;
            this.txtServer.Enabled = enabled;
            this.txtPort.Enabled = enabled;
            this.txtConnectionTimeout.Enabled = enabled;
            this.cboAuthentication.Enabled = enabled;
            this.txtPassword.Enabled = enabled;
            this.txtUsername.Enabled = enabled;
            this.chkSSL.Enabled = enabled;
        }

        private void fileTabEnable(bool enabled)
        {
            this.txtFileFolder.Enabled = enabled;
            this.txtFilePassword.Enabled = enabled;
            this.txtFileUser.Enabled = enabled;
        }

        private void webTabEnable(bool enabled)
        {
            this.txtWebServiceUrl.Enabled = enabled;
            this.txtVerificationUrl.Enabled = enabled;
            this.txtSecurityKey.Enabled = enabled;
            this.txtVendorKey.Enabled = enabled;
        }

        /// <summary>
        /// The transmitter ID and email boxes are not in this list, so they stay editable whatever
        /// the boxes' states.
        /// </summary>
        private void ftpTabEnable(bool enabled)
        {
            txtFTPServerIP.Enabled = enabled;
            txtEitherFTPUsername.Enabled = enabled;
            txtEitherFTPPassword.Enabled = enabled;
            txtSFTPHostName.Enabled = enabled;
            txtSFTPPortNumber.Enabled = enabled;
        }

        /// <summary>
        /// Same pattern as the file box, applied to the web service fields and slot.
        /// </summary>
        private void chkUseWeb_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUseWeb.Checked)
            {
                webTabEnable(true);
                _deliveryType = ExportDeliveryType.WebService;
                chkUseFile.Checked = false;
                chkUseSmtp.Checked = false;
                chkUseFTP.Checked = false;
                if (_webSettings == null)
                    _webSettings = new WebServiceSettings();
            }
            else
            {
                webTabEnable(false);
            }
        }

        /// <summary>
        /// The plain and secure boxes work as a pair. Checking one calls SetFor*, which unchecks
        /// the other, and unchecking one checks the other, so one of the two stays checked. Plain
        /// FTP hides the test file controls.
        /// </summary>
        private void chkUseFTP_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUseFTP.Checked)
            {
                SetForFTP();
                ftpTabEnable(true);
                _deliveryType = ExportDeliveryType.FTP;
                chkUseFile.Checked = false;
                chkUseSmtp.Checked = false;
                chkUseWeb.Checked = false;
                if (_ftpSettings == null)
                    _ftpSettings = new FtpSettings();
                cmdSampleFile.Visible = false;
                txtTestFile.Visible = false;
            }
            else
            {
                chkUseSecureFTP.Checked = true;
            }
        }

        /// <summary>
        /// Secure mode brings up the SFTP host and port fields through SetForSFTP and shows the
        /// test file controls used by Test.
        /// </summary>
        private void chkUseSecureFTP_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUseSecureFTP.Checked)
            {
                SetForSFTP();
                ftpTabEnable(true);
                _deliveryType = ExportDeliveryType.FTP;
                chkUseFile.Checked = false;
                chkUseSmtp.Checked = false;
                chkUseWeb.Checked = false;
                if (_ftpSettings == null)
                    _ftpSettings = new FtpSettings();
                cmdSampleFile.Visible = true;
                txtTestFile.Visible = true;
            }
            else
            {
                chkUseFTP.Checked = true;
            }
        }

        /// <summary>
        /// Plain FTP shows the server IP box and hides host and port. Unchecking the secure box
        /// runs its handler, which sets chkUseFTP, already checked, so the chain stops there.
        /// </summary>
        private void SetForFTP()
        {
            lblFTPServerIP.Visible = txtFTPServerIP.Visible = true;
            lblSFTPHostName.Visible = txtSFTPHostName.Visible = false;
            lblSFTPPortNumber.Visible = txtSFTPPortNumber.Visible = false;
            lblEitherFTPUserName.Text = "FTP Username:";
            lblEitherFTPPassword.Text = "FTP Password:";
            chkUseSecureFTP.Checked = false;
        }

        private void SetForSFTP()
        {
            lblFTPServerIP.Visible = txtFTPServerIP.Visible = false;
            lblSFTPHostName.Visible = txtSFTPHostName.Visible = true;
            lblSFTPPortNumber.Visible = txtSFTPPortNumber.Visible = true;
            lblEitherFTPUserName.Text = "SFTP Username:";
            lblEitherFTPPassword.Text = "SFTP Password:";
            chkUseFTP.Checked = false;
        }

        /// <summary>
        /// Drops any typed character that is neither a digit nor a control key such as Backspace,
        /// so typing puts only digits into the port box.
        /// </summary>
        private void txtSecureFTPPortNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Copies the chosen path into the test file box, whose text the SFTP test passes to the
        /// upload. The box can also be typed into or left blank.
        /// </summary>
        private void cmdSampleFile_Click(object sender, EventArgs e)
        {
            ofd.ShowDialog();
            if (ofd.FileName != string.Empty)
            {
                txtTestFile.Text = ofd.FileName;
            }
        }

        /// <summary>
        /// Same digit filter as the SFTP port box, applied to the transmitter ID.
        /// </summary>
        private void txtTransmitterID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
    }
}
