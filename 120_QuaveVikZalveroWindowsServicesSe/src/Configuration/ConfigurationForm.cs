/*
 * Runs as a tray-resident Windows Forms window. It installs, uninstalls, starts, stops and
 * configures local services packaged as MSI files, stores the login they run under, and shows a
 * dashboard built from the SERVICES data file. Load hides the form, loads the stored credentials
 * and configuration file, fills both list views, and then starts a refresh timer and a file
 * watcher whose flag files close the form. _formIsLoading is shared state: while it is set, tray
 * clicks and credential edits are ignored, and every list refresh sets it. An enabled Apply button
 * is the dirty flag that SaveConfiguration checks before it validates and encrypts the
 * credentials, saves them, rewrites the configuration file, updates each service's logon and
 * restarts the manager service.
 */
namespace QuaveVik.Zalvero.WindowsServices.ServiceManager.Agent.Configuration {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows.Forms;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Security;
    using System.Text;
    using QuaveVik.Zalvero.Common;
    using QuaveVik.Zalvero.Common.DataAccess;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Util.Log;
    using QuaveVik.Zalvero.WindowsServices.Objects;

    /// <summary>
    /// The window lives mostly in the notification area. The designer starts it minimized and out
    /// of the taskbar, Resize hides it whenever it is minimized, and DisplayForm brings it back.
    /// </summary>
    public class ConfigurationForm : Form {
        #region Fields (20)

        /// <summary>
        /// These four strings are written into the Local Services rows and compared in
        /// ClickServiceListViewItem. A status text that differs from them in any way matches no
        /// case and leaves the related buttons as they were.
        /// </summary>
        private const string _ServiceInstalled = "Installed";
        private const string _ServiceNotInstalled = "Not Installed";
        private const string _ServiceRunning = "Running";
        private const string _ServiceStopped = "Stopped";

        /// <summary>
        /// Set once in the constructor and never changed. When it is set, DisplayForm disables
        /// editing, CloseButton closes the form instead of minimizing it, and LoadOptions skips the
        /// list refresh.
        /// </summary>
        private bool _readOnly;
        /// <summary>
        /// Set by ShutdownAgent just before CloseForm, so that MainForm_FormClosing closes without
        /// asking the user to confirm.
        /// </summary>
        private bool _shutdownInProgress;
        /// <summary>
        /// True for the whole of MainForm_Load and for each RefreshServiceList run. While it is
        /// true, tray mouse clicks are ignored and TextBox_TextChanged neither marks the login as
        /// changed nor touches Ok or Apply.
        /// </summary>
        private bool _formIsLoading;
        /// <summary>
        /// Set by TextBox_TextChanged when all three credential boxes are filled.
        /// UpdateServiceLoginInfo pushes the new login to the services only while this is true, and
        /// then clears it.
        /// </summary>
        private bool _loginInfoUpdated;
        /// <summary>
        /// Tracks whether a balloon tip is showing, so that mouse movement over the tray icon does
        /// not re-show the balloon on every move.
        /// </summary>
        private bool _balloonTipVisible;

        /// <summary>
        /// Created in LoadOptions only when the service named by ServiceManagerName is installed,
        /// and left null otherwise. SaveOptions writes RmsPath into it and saves it to
        /// _configFilePath.
        /// </summary>
        private ConfigurationSettings _configurationSettings;

        private QuasaLin _quasaLin;
        private TraceWriter _traceWriter;
        /// <summary>
        /// Holds the watcher created in MainForm_Load so that it stays referenced for the life of
        /// the form.
        /// </summary>
        private FileSystemWatcher _fsw;

        private string _productName = string.Empty;
        private string _assemblyName = string.Empty;
        private string _configPath = string.Empty;
        private string _configFile = string.Empty;
        /// <summary>
        /// Both parts stay empty until LoadOptions finds the manager service. For example, a
        /// directory "C:\Svc" and a file name "agent.config" combine to "C:\Svc\agent.config".
        /// </summary>
        private string _configFilePath {
            get {
                return Path.Combine(_configPath, _configFile);
            }
        }
        /// <summary>
        /// Resolved once when the form is constructed. It is the machine key for SERVICES records
        /// and, split after its seventh character, the key for the stored settings.
        /// </summary>
        private string _hostName = Dns.GetHostName();

        #endregion Fields

        #region Designer Fields

        private IContainer components;
        private NotifyIcon NotifyIcon1;
        private ContextMenuStrip ContextMenuStrip1;
        private ToolStripMenuItem ShowMenuItem;
        private ToolStripMenuItem ExitMenuItem;
        private System.Windows.Forms.Timer ListViewRefreshTimer;
        private ToolTip toolTip;
        private FlowLayoutPanel flowLayoutPanel1;
        private GroupBox ServiceLoginCredentialsGroupBox;
        private TextBox DomainTextBox;
        private Label DomainLabel;
        private TextBox PasswordTextBox;
        private TextBox UsernameTextBox;
        private Label UsernameLabel;
        private Label PasswordLabel;
        private GroupBox OutOfDateServicesGroupBox;
        private TextBox OutOfDateServicesTextBox;
        private GroupBox LocalServicesGroupBox;
        private Button ConfigureButton;
        private ListView LocalServiceListView;
        private ColumnHeader ServiceNameColumn;
        private ColumnHeader InstallationStatusColumn;
        private ColumnHeader ServiceStatusColumn;
        private ColumnHeader MSIFileColumn;
        private ColumnHeader Version;
        private Button StartButton;
        private Button StopButton;
        private Button InstallButton;
        private Button UninstallButton;
        private GroupBox groupBox1;
        private ListView DashboardServiceListView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private Panel panel1;
        private Button OkButton;
        private Button ConfigureNotificationsButton;
        private Button ViewLogButton;
        private Button CloseButton;
        private Button ApplyButton;

        #endregion Designer Fields

        #region Constructors (2)

        /// <summary>
        /// Only stores state and sets up logging here. Nothing is read from the settings store or
        /// from disk until MainForm_Load runs.
        /// </summary>
        public ConfigurationForm(QuasaLin quasaLin, bool readOnlyMode, string rmsFolder) {
            InitializeComponent();

            _quasaLin = quasaLin;
            // AssemblyInfo is disposed at the end of the block, so everything the form needs from
            // it is copied out first: the product name for titles and message boxes, the title,
            // and the values passed to the TraceWriter.
            using (AssemblyInfo ai = new AssemblyInfo(System.Reflection.Assembly.GetExecutingAssembly())) {
                _productName = ai.Product;
                _assemblyName = ai.Title;
                // The log file is ZalveroSys.log under Disk(15). ViewLogButton_Click opens the
                // same path.
                _traceWriter = new TraceWriter(ai.ExecutableName, ai.FileVersion, EnumExtensions.GetAttribute<ZalveroSystem>(PerformEnumerationAttributeField.Value, _quasaLin.CurrentSystem), _quasaLin.Disk(15), "ZalveroSys.log");
            }

            // Set UI Configuration
            _readOnly = readOnlyMode;

            using (SecurityHelper sh = new SecurityHelper()) {
                if (sh.IsMachineConnectedToDomain()) {
                    DomainLabel.Text = "Domain:";
                }
                else {
                    DomainLabel.Text = "Machine:";
                }
            }
        }

        #endregion Constructors

        #region Destructors (1)

        /// <summary>
        /// Runs on the finalizer thread when the form is collected. It disposes the trace writer
        /// and the configuration settings if they are still set.
        /// </summary>
        ~ConfigurationForm() {
            if (_traceWriter != null) {
                _traceWriter.Dispose();
                _traceWriter = null;
            }

            if (_configurationSettings != null) {
                _configurationSettings.Dispose();
                _configurationSettings = null;
            }

            if (_quasaLin != null) {
                _quasaLin = null;
            }
        }

        #endregion Destructors

        #region Event-Handling (26)

        /// <summary>
        /// A right click opens the Show/Exit menu above and to the right of the pointer. Clicks are
        /// ignored while a load or refresh has _formIsLoading set.
        /// </summary>
        private void NotifyIcon_MouseClick(object sender, MouseEventArgs e) {
            if (!_formIsLoading) {
                if (e.Button == MouseButtons.Right) {
                    ContextMenuStrip1.DefaultDropDownDirection = ToolStripDropDownDirection.AboveRight;
                    ContextMenuStrip1.Show();
                }
            }
        }

        /// <summary>
        /// A double click restores the window through the same path as the Show menu item, except
        /// while _formIsLoading is set.
        /// </summary>
        private void NotifyIcon_MouseDoubleClick(object sender, MouseEventArgs e) {
            if (!_formIsLoading) {
                DisplayForm();
            }
        }

        /// <summary>
        /// Shows the balloon when the pointer moves over the tray icon. The text comes from
        /// RefreshServiceList, and an empty text means no balloon is shown.
        /// </summary>
        private void NotifyIcon1_MouseMove(object sender, MouseEventArgs e) {
            if (!_balloonTipVisible && !String.IsNullOrEmpty(NotifyIcon1.BalloonTipText)) {
                NotifyIcon1.ShowBalloonTip(1);
            }
        }

        /// <summary>
        /// The three balloon events keep _balloonTipVisible in step with what is on screen.
        /// </summary>
        private void NotifyIcon1_BalloonTipShown(object sender, EventArgs e) {
            _balloonTipVisible = true;
        }

        private void NotifyIcon1_BalloonTipClosed(object sender, EventArgs e) {
            _balloonTipVisible = false;
        }

        private void NotifyIcon1_BalloonTipClicked(object sender, EventArgs e) {
            _balloonTipVisible = false;
        }

        private void ShowMenuItem_Click(object sender, EventArgs e) {
            DisplayForm();
        }

        private void ExitMenuItem_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Runs the selected service's executable with the "-c" argument. The executable path is
        /// looked up from the service by name, and an empty path is raised as an exception so that
        /// LogError logs it and shows its message.
        /// </summary>
        private void ConfigureButton_Click(object sender, EventArgs e) {
            try {
                Cursor = Cursors.WaitCursor;
                if (LocalServiceListView.SelectedItems.Count != 0) {
                    // FocusedItem is read rather than SelectedItems[0]. MultiSelect is off, and
                    // Click/KeyUp keep the focus on the selected row.
                    string serviceName = LocalServiceListView.FocusedItem.SubItems[0].Text;
                    string servicePath = string.Empty;
                    using (ServiceHelper sh = new ServiceHelper()) {
                        servicePath = sh.GetServicePath(serviceName);
                    }

                    if (!String.IsNullOrEmpty(servicePath)) {
                        Process.Start(servicePath, "-c");
                    }
                    else {
                        throw new Exception("Could not find the location of the " + serviceName + ".");
                    }
                }
                else {
                    DisplayMessage(TraceEventType.Information, "Please choose a service that you want to configure.");
                }
            }
            catch (Exception ex) {
                LogError(ex, true);
            }
            finally {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Disables the whole form while the start call runs. On success it swaps Start/Stop and
        /// rewrites column 2 of the focused row with the fresh status, and the finally block
        /// re-enables the form in every case.
        /// </summary>
        private void StartButton_Click(object sender, EventArgs e) {
            try {
                string serviceName = LocalServiceListView.FocusedItem.SubItems[0].Text;
                Cursor = Cursors.WaitCursor;
                Enabled = false;

                if (!String.IsNullOrEmpty(serviceName)) {
                    using (ServiceHelper sh = new ServiceHelper()) {
                        if (sh.StartService(serviceName)) {
                            StartButton.Enabled = false;
                            StopButton.Enabled = true;
                            // Only the focused row is updated. The other rows and the tray icon
                            // change at the next timer refresh.
                            LocalServiceListView.FocusedItem.SubItems[2].Text = sh.GetServiceStatus(_hostName, serviceName);
                        }
                    }
                }
                else {
                    DisplayMessage(TraceEventType.Information, "Please choose a service that you want to stop.");
                }
            }
            catch (Exception ex) {
                LogError(ex, true);
            }
            finally {
                Enabled = true;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Mirrors StartButton_Click: on a successful stop, Start is enabled, Stop is disabled and
        /// the row's status is re-read.
        /// </summary>
        private void StopButton_Click(object sender, EventArgs e) {
            try {
                string serviceName = LocalServiceListView.FocusedItem.SubItems[0].Text;
                Cursor = Cursors.WaitCursor;
                Enabled = false;

                if (!String.IsNullOrEmpty(serviceName)) {
                    using (ServiceHelper sh = new ServiceHelper()) {
                        if (sh.StopService(serviceName)) {
                            StartButton.Enabled = true;
                            StopButton.Enabled = false;
                            LocalServiceListView.FocusedItem.SubItems[2].Text = sh.GetServiceStatus(_hostName, serviceName);
                        }
                    }
                }
                else {
                    DisplayMessage(TraceEventType.Information, "Please choose a service that you want to stop.");
                }
            }
            catch (Exception ex) {
                LogError(ex, true);
            }
            finally {
                Enabled = true;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Needs both the service name in column 0 and the MSI path in hidden column 3. After the
        /// user confirms, it saves the credentials, installs under them, records the service in
        /// SERVICES, and always refreshes the list in the finally block.
        /// </summary>
        private void InstallButton_Click(object sender, EventArgs e) {
            try {
                string serviceName = LocalServiceListView.FocusedItem.SubItems[0].Text;
                string msiFilePath = LocalServiceListView.FocusedItem.SubItems[3].Text;

                if (!String.IsNullOrEmpty(serviceName) && !String.IsNullOrEmpty(msiFilePath)) {
                    if (MessageBox.Show("Are you sure you want to install the " + serviceName + "?", _productName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                        Cursor = Cursors.WaitCursor;
                        Enabled = false;

                        // SaveOptions validates the credentials and throws when they are invalid,
                        // so bad credentials stop the install before the MSI is run. DoEvents lets
                        // the form repaint after the dialog closes.
                        SaveOptions();
                        Application.DoEvents();

                        // For example, Domain "CORP" with Username "svc" gives "CORP\svc", and an
                        // empty Domain gives just "svc".
                        string username = string.Empty;
                        if (!String.IsNullOrEmpty(DomainTextBox.Text)) {
                            username += DomainTextBox.Text;
                            username += @"\";
                        }
                        username += UsernameTextBox.Text;

                        using (ServiceHelper sh = new ServiceHelper()) {
                            // Unlike the saved value, the password is trimmed for the install.
                            bool installed = sh.InstallService(msiFilePath, username, PasswordTextBox.Text.Trim());
                            if (installed) {
                                DisplayMessage(TraceEventType.Information, serviceName + " has been installed.  Please configure the service before attempting to start it.");

                                WindowsServiceType serviceType = WindowsServiceType.None;
                                int iServiceType;
                                // The service type is parsed from the MSI file name. If it is not
                                // an integer it stays None and no SERVICES record is written,
                                // so the refreshed list will show this service as Not Installed.
                                if (int.TryParse(sh.GetServiceTypeFromMSIFile(msiFilePath, Properties.Settings.Default.ServiceMSIFilePattern), out iServiceType)) {
                                    serviceType = (WindowsServiceType)iServiceType;
                                }

                                // The SERVICES record holds the host, service name, the MSI
                                // ProductVersion property, the MSI path and the numeric service
                                // type as text. RefreshServiceList needs this record before it
                                // shows the service as Installed.
                                if (serviceType != WindowsServiceType.None) {
                                    string productVersion = string.Empty;
                                    using (FileHelper fh = new FileHelper()) {
                                        productVersion = fh.GetMSIFileProperty(msiFilePath, "ProductVersion");
                                    }
                                    using (ServiceManagement sm = new ServiceManagement(_quasaLin.Disk(2), Properties.Settings.Default.RecordAuditUserId)) {
                                        sm.CreateServicesRecord(_hostName, serviceName, productVersion, msiFilePath, iServiceType.ToString());
                                    }
                                }
                            }
                            else {
                                LogMessage(TraceEventType.Error, serviceName + " could not be installed.", true);
                            }
                        }
                    }
                }
                else {
                    DisplayMessage(TraceEventType.Information, "Please choose a service that you want to install.");
                }
            }
            catch (Exception ex) {
                LogError(ex, true);
            }
            finally {
                Enabled = true;
                Cursor = Cursors.Default;
                RefreshServiceList(false);
            }
        }

        /// <summary>
        /// Looks up the installed service's product code and uninstalls by that code. The SERVICES
        /// record for this host and service is deleted only when it exists, and the list is
        /// refreshed whatever the outcome.
        /// </summary>
        private void UninstallButton_Click(object sender, EventArgs e) {
            try {
                string serviceName = LocalServiceListView.FocusedItem.SubItems[0].Text;
                string msiFilePath = LocalServiceListView.FocusedItem.SubItems[3].Text;

                if (!String.IsNullOrEmpty(serviceName) && !String.IsNullOrEmpty(msiFilePath)) {
                    if (MessageBox.Show("Are you sure you want to uninstall the " + serviceName + "?", _productName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                        Cursor = Cursors.WaitCursor;
                        Enabled = false;

                        // The credentials are saved and validated before uninstalling as well, so
                        // an invalid login stops the uninstall.
                        SaveOptions();
                        Application.DoEvents();

                        using (ServiceHelper sh = new ServiceHelper()) {
                            string productCode = sh.GetServiceProductCode(serviceName);
                            bool uninstalled = sh.UninstallService(productCode);
                            if (uninstalled) {
                                DisplayMessage(TraceEventType.Information, serviceName + " has been uninstalled.");

                                using (ServiceManagement sm = new ServiceManagement(_quasaLin.Disk(2), Properties.Settings.Default.RecordAuditUserId)) {
                                    if (sm.ServicesRecordExists(_hostName, serviceName)) {
                                        sm.DeleteServicesRecord(_hostName, serviceName);
                                    }
                                }
                            }
                            else {
                                LogMessage(TraceEventType.Error, serviceName + " could not be uninstalled.", true);
                            }
                        }
                    }
                }
                else {
                    DisplayMessage(TraceEventType.Information, "Please choose a service that you want to uninstall.");
                }
            }
            catch (Exception ex) {
                LogError(ex, true);
            }
            finally {
                Enabled = true;
                Cursor = Cursors.Default;
                RefreshServiceList(false);
            }
        }

        /// <summary>
        /// Saves if Apply shows pending changes, then minimizes the window, which hides it.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e) {
            SaveConfiguration(true);
        }

        /// <summary>
        /// Opens the notification dialog with a database helper it can use. When the dialog is not
        /// cancelled, its choices are copied into a NotificationConfigurationString whose buffer is
        /// saved under "NOTIFCONFG".
        /// </summary>
        private void ConfigureNotificationsButton_Click(object sender, EventArgs e) {
            NotificationConfigurationString BP = new NotificationConfigurationString();

            using (DBHelper DBH = new DBHelper(_quasaLin, Properties.Settings.Default.RecordAuditUserId)) {
                using (ConfigureNotifications frmCN = new ConfigureNotifications()) {

                    frmCN.DatabaseHelper = DBH;

                    if (frmCN.ShowDialog() != DialogResult.Cancel) {
                        BP.ArrestNotificationEmailGroup = frmCN.ArrestNotifyEmailGroup;
                        BP.ArrestNotificationErrorOnly = frmCN.ArrestNotifyErrorsOnly;
                        BP.ArrestNotificationRoleArresting = frmCN.ArrestNotifyRoleArresting;
                        BP.ArrestNotificationRoleAssisting = frmCN.ArrestNotifyRoleAssisting;
                        BP.ArrestNotificationRoleBooking = frmCN.ArrestNotifyRoleBooking;
                        BP.ArrestNotificationRoleComplaining = frmCN.ArrestNotifyRoleComplaining;
                        BP.ArrestNotificationRoleCourt = frmCN.ArrestNotifyRoleCourt;
                        BP.ArrestNotificationTypeCaseMgmt = frmCN.ArrestNotifyTypeCaseManagement;
                        BP.ArrestNotificationTypeEmail = frmCN.ArrestNotifyTypeEmail;

                        BP.CitationNotificationEmailGroup = frmCN.CitationNotifyEmailGroup;
                        BP.CitationNotificationErrorOnly = frmCN.CitationNotifyErrorsOnly;
                        BP.CitationNotificationRoleCourt = frmCN.CitationNotifyRoleCourt;
                        BP.CitationNotificationRoleIssuing = frmCN.CitationNotifyRoleIssuing;
                        BP.CitationNotificationTypeCaseMgmt = frmCN.CitationNotifyTypeCaseManagement;
                        BP.CitationNotificationTypeEmail = frmCN.CitationNotifyTypeEmail;

                        BP.SystemNotificationEmailGroup = frmCN.SystemNotifyEmailGroup;
                        BP.SystemNotificationErrorOnly = frmCN.SystemNotifyErrorsOnly;
                    }
                    else {
                        // Returning here leaves both using blocks, so nothing is saved and the
                        // helper and dialog are still disposed.
                        return;
                    }
                }
                // Runs after the dialog has been disposed. This works because every value was
                // copied into BP before the inner using block ended.
                DBH.SaveSetting("NOTIFCONFG", BP.tRecBuffer, "CMN", "#AGENCY", "#CURRENT AGENCY#", true);
            }
        }

        /// <summary>
        /// In edit mode, "Cancel" reloads the stored credentials over any edits, minimizes the
        /// window and clears the dirty state. In read-only mode the button reads "Close" and closes
        /// the form, which goes through the exit confirmation.
        /// </summary>
        private void CloseButton_Click(object sender, EventArgs e) {
            try {
                Cursor = Cursors.WaitCursor;

                if (!_readOnly) {
                    LoadOptions();
                    WindowState = FormWindowState.Minimized;
                    ApplyButton.Enabled = false;
                }
                else {
                    Close();
                }
            }
            catch (Exception ex) {
                LogError(ex, true);
            }
            finally {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same save as OkButton_Click, but the window stays open.
        /// </summary>
        private void ApplyButton_Click(object sender, EventArgs e) {
            SaveConfiguration(false);
        }

        /// <summary>
        /// Builds the same path the constructor gave the TraceWriter, so the button opens the file
        /// the form writes to.
        /// </summary>
        private void ViewLogButton_Click(object sender, EventArgs e) {
            string logFile = Path.GetFullPath(Path.Combine(_quasaLin.Disk(15), "ZalveroSys.log"));

            try {
                Cursor = Cursors.WaitCursor;
                if (File.Exists(logFile)) {
                    // Starting a file path goes through the shell, which opens the file in its
                    // associated viewer.
                    Process.Start(logFile);
                }
                else {
                    DisplayMessage(TraceEventType.Information, "Log file '" + logFile + "' does not exist.");
                }
            }
            catch (Exception ex) {
                LogError(ex, true);
            }
            finally {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Only the per-service buttons are disabled. Ok, Apply and the credential boxes keep their
        /// state.
        /// </summary>
        private void DisableButtons() {
            StartButton.Enabled = false;
            StopButton.Enabled = false;
            InstallButton.Enabled = false;
            UninstallButton.Enabled = false;
            ConfigureButton.Enabled = false;
        }

        /// <summary>
        /// ApplyButton.Enabled is the dirty flag: with nothing pending, the call only minimizes
        /// when asked and disables Apply. When SaveOptions throws, for example on invalid
        /// credentials, the error is shown and Apply stays enabled, because the line that disables
        /// it is skipped.
        /// </summary>
        private void SaveConfiguration(bool hideForm) {
            try {
                Cursor = Cursors.WaitCursor;

                if (ApplyButton.Enabled) {
                    SaveOptions();
                    LogMessage(TraceEventType.Information, "Configuration settings have been saved.", false);

                    // Runs after the settings are saved, so the services' logon only changes once
                    // the credentials have passed validation.
                    UpdateServiceLoginInfo();

                    using (ServiceHelper sh = new ServiceHelper()) {
                        string serviceManagerName = Properties.Settings.Default.ServiceManagerName;
                        // The manager service is started again only when the stop reports success.
                        // A failed stop leaves it as it was.
                        if (sh.StopService(serviceManagerName)) {
                            sh.StartService(serviceManagerName);
                        }
                    }
                }

                if (hideForm) {
                    WindowState = FormWindowState.Minimized;
                }

                ApplyButton.Enabled = false;
            }
            catch (Exception ex) {
                LogError(ex, true);
            }
            finally {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Fires at the RefreshInterval set in MainForm_Load and refreshes both list views.
        /// </summary>
        private void ListViewRefreshTimer_Tick(object sender, EventArgs e) {
            RefreshListviews();
        }

        /// <summary>
        /// Refreshes the Local Services list first, keeping the selected row, and then rebuilds the
        /// dashboard from every SERVICES record, whatever the machine.
        /// </summary>
        private void RefreshListviews() {
            try {
                // forceRefresh is true so that the local list, and with it the tray icon colour
                // and balloon text, keep updating while the window is hidden.
                RefreshServiceList(true, GetSelectedServiceListIndex());

                string servicesFile = _quasaLin.DataFilePath("SERVICES");

                // The dashboard is cleared before the file is read. If the read fails, it stays
                // empty and LogError shows the message.
                DashboardServiceListView.Items.Clear();
                using (ServicesDALC SDALC = new ServicesDALC(servicesFile, " ", true, BtrFileMode.ReadOnly)) {
                    Services BP = new Services();
                    BP.AutoTrimFields = true;

                    List<Services> servicesList = SDALC.GetList(BP, -1);
                    if (servicesList.Count > 0) {
                        using (ServiceHelper sh = new ServiceHelper()) {
                            foreach (Services BPL in servicesList) {
                                BPL.AutoTrimFields = true;
                                ListViewItem lvi = new ListViewItem(BPL.MachineName);
                                lvi.SubItems.Add(BPL.ServiceName);
                                // The dashboard status is worked out from each record's last
                                // access date and time compared with DateTime.Now, and not from
                                // the local service controller, so it covers services on other
                                // machines too.
                                lvi.SubItems.Add(sh.GetServiceStatus(BPL.LastAccessDate, BPL.LastAccessTime, DateTime.Now));
                                DashboardServiceListView.Items.Add(lvi);
                            }
                        }
                    }

                    if (servicesList != null) {
                        servicesList = null;
                    }

                    if (BP != null) {
                        BP.Dispose();
                        BP = null;
                    }
                }
            }
            catch (Exception ex) {
                LogError(ex, true);
            }
        }

        /// <summary>
        /// Restores a minimized window by showing it before setting Normal, because the Resize
        /// handler hid it. It then applies the read-only or editable state on each display.
        /// </summary>
        private void DisplayForm() {
            if (WindowState == FormWindowState.Minimized) {
                this.Show();
                WindowState = FormWindowState.Normal;
            }

            ShowInTaskbar = true;

            Activate();
            this.Focus();

            if (_readOnly) {
                ServiceLoginCredentialsGroupBox.Enabled = false;
                LocalServicesGroupBox.Enabled = false;
                OkButton.Enabled = false;
                ApplyButton.Enabled = false;
                CloseButton.Text = "Close";
            }
            else {
                ServiceLoginCredentialsGroupBox.Enabled = true;
                LocalServicesGroupBox.Enabled = true;
                // Now that WindowState is Normal, this refresh passes the check in
                // RefreshServiceList even though it is not forced.
                RefreshServiceList(false);
            }
        }

        /// <summary>
        /// FileSystemWatcher raises its events on a thread-pool thread, as no SynchronizingObject
        /// is set. CloseForm posts itself to the UI thread with BeginInvoke, which does not wait,
        /// and Close runs there.
        /// </summary>
        private delegate void CloseFormCallBack();

        private void CloseForm() {
            if (this.InvokeRequired) {
                CloseFormCallBack fsd = new CloseFormCallBack(CloseForm);
                this.BeginInvoke(fsd);
            }
            else {
                Close();
            }
        }

        /// <summary>
        /// Minimizing hides the window, so it shows only in the notification area until DisplayForm
        /// restores it.
        /// </summary>
        private void ConfigurationForm_Resize(object sender, EventArgs e) {
            if (WindowState == FormWindowState.Minimized) {
                this.Hide();
            }
        }

        /// <summary>
        /// Keeps _formIsLoading set for the whole load, so that the credential boxes filled by
        /// LoadOptions do not enable Ok or Apply.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e) {
            _formIsLoading = true;
            this.Hide();

            if (_readOnly) {
                this.Text = _productName;
                ShowMenuItem.Text = _productName;
                // An empty Tag makes SetTooltip skip the tooltip for CloseButton.
                CloseButton.Tag = string.Empty;
            }
            else {
                this.Text = _productName + " - Configuration";
                ShowMenuItem.Text = _productName + " - Configuration";
            }
            NotifyIcon1.BalloonTipTitle = _productName;
            NotifyIcon1.Icon = Properties.Resources.ServiceManager;

            // The steps run in order: load options, show, fill both lists, then start the timer
            // and the watcher. If any step throws, the later ones are skipped and the error is
            // shown, but _formIsLoading is still cleared below.
            try {
                LoadOptions();
                DisplayForm();
                RefreshListviews();

                ListViewRefreshTimer.Interval = Properties.Settings.Default.RefreshInterval;
                ListViewRefreshTimer.Enabled = true;

                // The watcher looks in the Disk(15) folder for ZALVERO*.FLG files. A flag created
                // there or renamed into that name triggers ShutdownAgent.
                FileSystemWatcher fsw = new FileSystemWatcher();
                fsw.Path = Path.GetFullPath(_quasaLin.Disk(15));
                fsw.Filter = "ZALVERO*.FLG";
                fsw.EnableRaisingEvents = true;
                fsw.Created += new FileSystemEventHandler(fsw_Created);
                fsw.Renamed += new RenamedEventHandler(fsw_Renamed);
                _fsw = fsw;
            }
            catch (Exception ex) {
                LogError(ex, true);
            }
            _formIsLoading = false;
        }

        /// <summary>
        /// Close() calls from the Exit item, the read-only Close button and CloseForm all count as
        /// UserClosing, so only _shutdownInProgress lets a flag-file shutdown close without asking.
        /// Answering No cancels the close.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
            if (e.CloseReason == CloseReason.UserClosing) {
                if (!_shutdownInProgress) {
                    if (MessageBox.Show("Are you sure you want to exit the " + _productName + "?  All installed services will still continue to run.", _productName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No) {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Ok and Apply are enabled only when Domain, Username and Password are all non-blank after
        /// trimming. Any blank box disables both, and _loginInfoUpdated stays as it was.
        /// </summary>
        private void TextBox_TextChanged(object sender, EventArgs e) {
            if (!_formIsLoading) {
                if (!String.IsNullOrEmpty(DomainTextBox.Text.Trim()) && !String.IsNullOrEmpty(UsernameTextBox.Text.Trim()) && !String.IsNullOrEmpty(PasswordTextBox.Text.Trim())) {
                    _loginInfoUpdated = true;
                    OkButton.Enabled = true;
                    ApplyButton.Enabled = true;
                }
                else {
                    OkButton.Enabled = false;
                    ApplyButton.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Trims the box in place. This changes Text, so TextBox_TextChanged runs again with the
        /// trimmed value.
        /// </summary>
        private void TextBox_Leave(object sender, EventArgs e) {
            TextBox tb = (TextBox)sender;
            tb.Text = tb.Text.Trim();
        }

        /// <summary>
        /// e.Name is the name relative to the watched folder. For a rename it is the new name.
        /// </summary>
        private void fsw_Created(object sender, FileSystemEventArgs e) {
            ShutdownAgent(e.Name);
        }

        private void fsw_Renamed(object sender, RenamedEventArgs e) {
            ShutdownAgent(e.Name);
        }

        /// <summary>
        /// Matches the trimmed, upper-cased file name against the Value attributes of the three
        /// flag types. For example, a name equal to the ZALVEROUpdt value is logged as "System is
        /// being updated." Any other name that passes the watcher filter logs nothing, but the
        /// finally block still closes the form.
        /// </summary>
        private void ShutdownAgent(string fileName) {
            FlagFileType flagFile = FlagFileType.Unknown;
            if (fileName.Trim().ToUpper() == EnumExtensions.GetAttribute<FlagFileType>(PerformEnumerationAttributeField.Value, FlagFileType.ZALVERODown)) {
                flagFile = FlagFileType.ZALVERODown;
            }
            else if (fileName.Trim().ToUpper() == EnumExtensions.GetAttribute<FlagFileType>(PerformEnumerationAttributeField.Value, FlagFileType.ZALVEROPend)) {
                flagFile = FlagFileType.ZALVEROPend;
            }
            else if (fileName.Trim().ToUpper() == EnumExtensions.GetAttribute<FlagFileType>(PerformEnumerationAttributeField.Value, FlagFileType.ZALVEROUpdt)) {
                flagFile = FlagFileType.ZALVEROUpdt;
            }

            try {
                string serviceShutdownReason = string.Empty;
                switch (flagFile) {
                    case FlagFileType.ZALVERODown:
                        serviceShutdownReason = "System is currently down.";
                        break;
                    case FlagFileType.ZALVEROPend:
                        serviceShutdownReason = "System shutdown is in progress.";
                        break;
                    case FlagFileType.ZALVEROUpdt:
                        serviceShutdownReason = "System is being updated.";
                        break;
                }

                if (!String.IsNullOrEmpty(serviceShutdownReason)) {
                    LogMessage(TraceEventType.Information, serviceShutdownReason + "  Stopping the " + _productName + ".", false);
                }
            }
            catch (Exception ex) {
                LogError(ex, false);
            }
            finally {
                // The flag is set before CloseForm, so by the time FormClosing runs no
                // confirmation is asked for.
                _shutdownInProgress = true;
                CloseForm();
            }
        }

        /// <summary>
        /// Only turns the buttons off when the selection becomes empty. The buttons are turned on
        /// by Click and KeyUp through ClickServiceListViewItem.
        /// </summary>
        private void ServiceListView_SelectedIndexChanged(object sender, EventArgs e) {
            if (((ListView)sender).SelectedItems.Count == 0) {
                DisableButtons();
            }
        }

        private void ServiceListView_Click(object sender, EventArgs e) {
            ClickServiceListViewItem();
        }

        /// <summary>
        /// Arrow keys move the selection. KeyUp runs after the move, so FocusedItem is already the
        /// new row.
        /// </summary>
        private void ServiceListView_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) {
                ClickServiceListViewItem();
            }
        }

        #endregion Event-Handling

        #region Misc (8)

        /// <summary>
        /// Sets the buttons from the focused row's text. For example, "Installed"/"Running" enables
        /// Uninstall, Configure and Stop and disables Install and Start. A Not Installed row has an
        /// empty status, so Start and Stop are not changed by it.
        /// </summary>
        private void ClickServiceListViewItem() {
            if (LocalServiceListView.SelectedItems.Count != 0) {
                ListViewItem lvi = LocalServiceListView.FocusedItem;
                if (!Object.ReferenceEquals(lvi, null)) {
                    switch (lvi.SubItems[1].Text) {
                        case _ServiceInstalled:
                            InstallButton.Enabled = false;
                            UninstallButton.Enabled = true;
                            ConfigureButton.Enabled = true;
                            break;
                        case _ServiceNotInstalled:
                            InstallButton.Enabled = true;
                            UninstallButton.Enabled = false;
                            ConfigureButton.Enabled = false;
                            break;
                        default:
                            break;
                    }
                    switch (lvi.SubItems[2].Text) {
                        case _ServiceRunning:
                            StartButton.Enabled = false;
                            StopButton.Enabled = true;
                            break;
                        case _ServiceStopped:
                            StartButton.Enabled = true;
                            StopButton.Enabled = false;
                            break;
                        default:
                            break;
                    }
                }
                else {
                    DisableButtons();
                }
            }
            else {
                DisableButtons();
            }
        }

        /// <summary>
        /// -1 means there is no row to reselect, so the refresh ends with every per-service button
        /// disabled.
        /// </summary>
        private void RefreshServiceList(bool forceRefresh) {
            RefreshServiceList(forceRefresh, -1);
        }

        /// <summary>
        /// Does nothing unless the window is Normal or forceRefresh is set. For each MSI file in
        /// the Disk(16) folder whose derived name has the configured prefix and suffix, it adds a
        /// row with the install state, status, MSI path and version. It also rebuilds the balloon
        /// text, the out-of-date message and the tray icon colour.
        /// </summary>
        private void RefreshServiceList(bool forceRefresh, int selectedItemIndex) {
            List<string> outOfDateServices = new List<string>();
            string currentAssemblyVersion = Application.ProductVersion;

            if ((WindowState == FormWindowState.Normal) || forceRefresh) {
                bool isAgentInstalled = false;
                bool isServiceDown = false;
                // Yellow marks a refresh in progress. It becomes red or green only when the MSI
                // folder exists, so a missing folder leaves the icon yellow.
                NotifyIcon1.Icon = Properties.Resources.ServiceManager_Yellow;
                NotifyIcon1.BalloonTipText = "";
                // The flag is set here and cleared in the finally block, so even a failed refresh
                // does not leave tray clicks and credential edits ignored.
                _formIsLoading = true;

                try {
                    using (ServiceHelper sh = new ServiceHelper()) {
                        string serviceManagerName = Properties.Settings.Default.ServiceManagerName;
                        // An installed manager service alone counts as installed for the "<No
                        // services installed>" check, and it puts the first line in the balloon.
                        if (sh.IsServiceInstalled(serviceManagerName)) {
                            isAgentInstalled = true;
                            string serviceStatus = sh.GetServiceStatus(_hostName, serviceManagerName);
                            NotifyIcon1.BalloonTipText = sh.GetServiceDisplayName(serviceManagerName) + " v" + sh.GetServiceVersion(serviceManagerName) + " - " + serviceStatus + "\n";
                        }
                    }

                    LocalServiceListView.Items.Clear();

                    // When the folder does not exist, the list stays empty and the out-of-date
                    // box, its text and the icon keep their earlier state.
                    string serviceMSIFolder = Path.GetFullPath(_quasaLin.Disk(16));
                    if (Directory.Exists(serviceMSIFolder)) {
                        string servicesFile = _quasaLin.DataFilePath("SERVICES");

                        // Only files directly in the folder are read. The same
                        // ServiceMSIFilePattern is later used to derive the service name and type
                        // from the file name.
                        string[] serviceMSIFiles = Directory.GetFiles(serviceMSIFolder, Properties.Settings.Default.ServiceMSIFilePattern, SearchOption.TopDirectoryOnly);
                        foreach (string serviceMSIFile in serviceMSIFiles) {
                            using (ServiceHelper sh = new ServiceHelper()) {
                                string serviceName = sh.GetServiceNameFromMSIFile(serviceMSIFile, Properties.Settings.Default.ServiceMSIFilePattern);
                                if (serviceName.StartsWith(Properties.Settings.Default.ServiceNamePrefix) && serviceName.EndsWith(Properties.Settings.Default.ServiceNameSuffix)) {
                                    string status = _ServiceNotInstalled;
                                    string serviceStatus = string.Empty;

                                    using (ServicesDALC SDALC = new ServicesDALC(servicesFile, " ", true, BtrFileMode.ReadOnly)) {
                                        Services BPServices = new Services();
                                        BPServices.AutoTrimFields = true;

                                        BPServices.MachineName = _hostName;
                                        BPServices.ServiceName = serviceName;
                                        // A service counts as Installed only when this host has a
                                        // SERVICES record for it and the Windows service also
                                        // exists. Either one alone gives Not Installed, with no
                                        // status.
                                        if (SDALC.Get(ref BPServices, 0) && sh.IsServiceInstalled(serviceName)) {
                                            isAgentInstalled = true;
                                            status = _ServiceInstalled;
                                            serviceStatus = sh.GetServiceStatus(BPServices.MachineName, BPServices.ServiceName);

                                            NotifyIcon1.BalloonTipText = NotifyIcon1.BalloonTipText + sh.GetServiceDisplayName(serviceName) + " v" + sh.GetServiceVersion(serviceName) + " - " + serviceStatus + "\n";
                                        }

                                        string version = sh.GetServiceVersion(serviceName);
                                        // The service's version is shown as "--" when it is empty
                                        // or the row is Not Installed, so only installed services
                                        // can be listed as out of date.
                                        if (String.IsNullOrEmpty(version) || (status == _ServiceNotInstalled)) {
                                            version = "--";
                                        }
                                        else if (ServiceHelper.CompareVersions(version, currentAssemblyVersion) < 0) {
                                            outOfDateServices.Add(String.Format("{0} <{1}>", sh.GetServiceDisplayName(serviceName), version));
                                        }

                                        // The subitem order must match the column order: name,
                                        // installation status, service status, MSI path and
                                        // version. The MSI path sits in a column of width 0, and
                                        // Install/Uninstall read it by index 3.
                                        ListViewItem lvi = new ListViewItem(serviceName);
                                        lvi.SubItems.Add(status);
                                        lvi.SubItems.Add(serviceStatus);
                                        lvi.SubItems.Add(serviceMSIFile);
                                        lvi.SubItems.Add(version);
                                        LocalServiceListView.Items.Add(lvi);

                                        if (lvi != null) {
                                            lvi = null;
                                        }

                                        if (BPServices != null) {
                                            BPServices = null;
                                        }

                                        // Any installed service whose status is not exactly
                                        // "Running" turns the icon red. Not Installed rows have an
                                        // empty status and do not count.
                                        if ((serviceStatus != _ServiceRunning) && !String.IsNullOrEmpty(serviceStatus)) {
                                            isServiceDown = true;
                                        }
                                    }
                                }
                            }
                        }

                        // With nothing installed, this replaces the whole balloon text and hides
                        // the out-of-date box.
                        if (!isAgentInstalled) {
                            NotifyIcon1.BalloonTipText = "<No services installed>";
                            OutOfDateServicesGroupBox.Visible = false;
                        }
                        else if (outOfDateServices.Count == 0) {
                            OutOfDateServicesGroupBox.Visible = false;
                        }
                        else {
                            OutOfDateServicesGroupBox.Visible = true;

                            StringBuilder outOfDateServicesMessage = new StringBuilder();
                            outOfDateServicesMessage.AppendFormat("{0}The current version of the Sevice Manager Agent is <{1}>.{2}{3}", Environment.NewLine, currentAssemblyVersion, Environment.NewLine, Environment.NewLine);

                            // Chooses singular or plural: one entry gives "service is", two or
                            // more give "services are".
                            string serviceText = (outOfDateServices.Count == 1) ? "service is" : "services are";
                            outOfDateServicesMessage.AppendFormat("The following locally installed {0} out of date:{1}{2}", serviceText, Environment.NewLine, Environment.NewLine);
                            foreach (String serviceName in outOfDateServices) {
                                outOfDateServicesMessage.AppendFormat("\t{0}{1}", serviceName, Environment.NewLine);
                            }
                            outOfDateServicesMessage.AppendFormat("{0}", Environment.NewLine);
                            outOfDateServicesMessage.AppendFormat("1) Select each outdated service and click on the Uninstall button{0}", Environment.NewLine);
                            outOfDateServicesMessage.AppendFormat("2) Select each outdated service again and click on the Install button{0}", Environment.NewLine);
                            outOfDateServicesMessage.AppendFormat("{0}", Environment.NewLine);

                            OutOfDateServicesTextBox.Text = outOfDateServicesMessage.ToString();
                        }

                        // The text box height is set to the measured height of its text, and the
                        // group box auto-sizes around it.
                        Size messageTextSize = TextRenderer.MeasureText(OutOfDateServicesTextBox.Text, OutOfDateServicesTextBox.Font);
                        OutOfDateServicesTextBox.Height = messageTextSize.Height;

                        if (isServiceDown) {
                            NotifyIcon1.Icon = Properties.Resources.ServiceManager_Red;
                        }
                        else {
                            NotifyIcon1.Icon = Properties.Resources.ServiceManager_Green;
                        }
                    }

                    // Reselect the service
                    if (selectedItemIndex != -1) {
                        LocalServiceListView.Items[selectedItemIndex].Selected = true;
                        LocalServiceListView.Items[selectedItemIndex].Focused = true;
                        ClickServiceListViewItem();
                    }
                    else {
                        DisableButtons();
                    }
                }
                catch {
                    throw;
                }
                finally {
                    // Runs on success or failure, and any exception then reaches the caller, which
                    // shows it through LogError.
                    _formIsLoading = false;
                }
            }
        }

        /// <summary>
        /// Returns the position of the selected row, or -1 when nothing is selected.
        /// </summary>
        private int GetSelectedServiceListIndex() {
            int index = -1;

            if ((LocalServiceListView.SelectedItems.Count > 0) && (!Object.ReferenceEquals(LocalServiceListView.SelectedItems[0], null))) {
                index = LocalServiceListView.SelectedItems[0].Index;
            }

            return index;
        }

        /// <summary>
        /// Reads the credentials record from the settings store and decrypts it into the text
        /// boxes. It then loads the manager service's configuration file when that service is
        /// installed, and refreshes the list unless read-only.
        /// </summary>
        private bool LoadOptions() {
            bool result = false;
            try {
                using (DBHelper DBH = new DBHelper(_quasaLin, Properties.Settings.Default.RecordAuditUserId)) {
                    using (ServiceManagerString BP = new ServiceManagerString()) {
                        BP.AutoTrimFields = true;

                        string tRecBuffer = string.Empty;
                        // Hosts longer than seven characters are split into two keys. For example,
                        // "WORKSTATION01" becomes "WORKSTA" and "TION01", while "PC01" is passed
                        // whole with no extra part. SaveOptions uses the same split, so the record
                        // can be read back.
                        if (_hostName.Length > 7) {
                            tRecBuffer = DBH.GetSetting("ServiceMgr", "CMN", _hostName.Substring(0, 7), "#CURRENT AGENCY#", _hostName.Substring(7));
                        }
                        else {
                            tRecBuffer = DBH.GetSetting("ServiceMgr", "CMN", _hostName, "#CURRENT AGENCY#");
                        }
                        BP.tRecBuffer = tRecBuffer;

                        using (SecurityHelper sh = new SecurityHelper()) {
                            // When a ...64 field is empty, the plain field is copied into it, so
                            // Decrypt is applied to whichever of the two holds a value.
                            if (string.IsNullOrEmpty(BP.DomainName64)) {
                                BP.DomainName64 = BP.DomainName;
                            }
                            if (string.IsNullOrEmpty(BP.Username64)) {
                                BP.Username64 = BP.Username;
                            }
                            if (string.IsNullOrEmpty(BP.Password64)) {
                                BP.Password64 = BP.Password;
                            }

                            DomainTextBox.Text = sh.Decrypt(BP.DomainName64);
                            UsernameTextBox.Text = sh.Decrypt(BP.Username64);
                            PasswordTextBox.Text = sh.Decrypt(BP.Password64);
                        }
                    }
                }

                using (ServiceHelper sh = new ServiceHelper()) {
                    if (sh.IsServiceInstalled(Properties.Settings.Default.ServiceManagerName)) {
                        // The configuration file is looked for in the folder of the manager
                        // service's executable, under the name in ServiceManagerConfigFilename.
                        _configPath = Path.GetDirectoryName(sh.GetServicePath(Properties.Settings.Default.ServiceManagerName));
                        _configFile = Properties.Settings.Default.ServiceManagerConfigFilename;
                        if (_configurationSettings == null) {
                            _configurationSettings = new ConfigurationSettings();
                        }
                        _configurationSettings.LoadConfiguration(_configFilePath);
                    }
                }

                if (!_readOnly) {
                    RefreshServiceList(true);
                }

                result = true;
            }
            catch {
                throw;
            }
            return result;
        }

        /// <summary>
        /// SaveOptions can be called from any thread. Off the UI thread it re-runs itself there
        /// with Invoke, which waits until the call is done.
        /// </summary>
        private delegate void SaveOptionsCallBack();

        private void SaveOptions() {
            if (this.InvokeRequired) {
                this.Invoke(new SaveOptionsCallBack(SaveOptions));
            }
            else {
                try {
                    using (SecurityHelper sh = new SecurityHelper()) {
                        // The credentials are validated against the network before anything is
                        // written, so invalid credentials leave both the stored record and the
                        // configuration file unchanged.
                        if (!sh.ValidateNetworkCredentials(DomainTextBox.Text, UsernameTextBox.Text, PasswordTextBox.Text)) {
                            throw new Exception("Invalid username and/or password.");
                        }

                        using (DBHelper DBH = new DBHelper(_quasaLin, Properties.Settings.Default.RecordAuditUserId)) {
                            using (ServiceManagerString BP = new ServiceManagerString()) {
                                // All three values are encrypted. The plain fields of the record
                                // are not set, and LoadOptions reads the ...64 fields first.
                                BP.DomainName64 = sh.Encrypt(DomainTextBox.Text);
                                BP.Username64 = sh.Encrypt(UsernameTextBox.Text);
                                BP.Password64 = sh.Encrypt(PasswordTextBox.Text);
                                if (_hostName.Length > 7) {
                                    DBH.SaveSetting("ServiceMgr", BP.tRecBuffer, "CMN", _hostName.Substring(0, 7), "#CURRENT AGENCY#", false, _hostName.Substring(7));
                                }
                                else {
                                    DBH.SaveSetting("ServiceMgr", BP.tRecBuffer, "CMN", _hostName, "#CURRENT AGENCY#", false, "");
                                }
                            }
                        }
                    }

                    using (FileHelper fh = new FileHelper()) {
                        // RmsPath is stored as the UNC form of the full Disk(2) path. The
                        // configuration file is then written to the path LoadOptions set.
                        _configurationSettings.RmsPath = fh.GetUNCPath(Path.GetFullPath(_quasaLin.Disk(2)));
                    }
                    _configurationSettings.SaveConfiguration(_configFilePath);
                }
                catch {
                    throw;
                }
            }
        }

        private void UpdateServiceLoginInfo() {
            if (_loginInfoUpdated) {
                string username = string.Empty;
                if (!String.IsNullOrEmpty(DomainTextBox.Text)) {
                    username += DomainTextBox.Text;
                    username += @"\";
                }
                username += UsernameTextBox.Text;

                string servicesFile = _quasaLin.DataFilePath("SERVICES");

                using (ServiceHelper sh = new ServiceHelper()) {
                    using (ServicesDALC SDALC = new ServicesDALC(servicesFile, " ", true, BtrFileMode.ReadOnly)) {
                        Services BP = new Services();
                        BP.AutoTrimFields = true;
                        BP.MachineName = _hostName;
                        // BP holds only MachineName, and GetList is called with 0, so the list is
                        // taken to be this host's records.
                        List<Services> servicesList = SDALC.GetList(BP, 0);
                        if (servicesList.Count > 0) {
                            string serviceName = string.Empty;

                            foreach (Services BPL in servicesList) {
                                BPL.AutoTrimFields = true;
                                serviceName = BPL.ServiceName;
                                try {
                                    sh.UpdateServiceLoginCredentials(serviceName, username, PasswordTextBox.Text);
                                }
                                catch (Exception ex) {
                                    LogError(ex, true);
                                }
                            }
                        }

                        if (servicesList != null) {
                            servicesList = null;
                        }

                        if (BP != null) {
                            BP = null;
                        }
                    }

                    try {
                        sh.UpdateServiceLoginCredentials(Properties.Settings.Default.ServiceManagerName, username, PasswordTextBox.Text);
                    }
                    catch (Exception ex) {
                        LogError(ex, true);
                    }
                }
                // Cleared even when some updates failed, so those services are not tried again
                // until the credentials are edited once more.
                _loginInfoUpdated = false;
            }
        }

        /// <summary>
        /// Uses the control's Tag, set in the designer, as its tooltip text. An empty Tag adds no
        /// tooltip.
        /// </summary>
        private void SetTooltip(object sender, EventArgs e) {
            Control control = (Control)sender;
            if (!String.IsNullOrEmpty(control.Tag.ToString())) {
                toolTip.SetToolTip(control, control.Tag.ToString());
            }
        }

        /// <summary>
        /// Writes to the log file and then, when asked, shows a message box. Each step swallows its
        /// own exceptions, so a logging failure never reaches the caller.
        /// </summary>
        private void LogMessage(TraceEventType eventType, string message, bool displayMessage) {
            try {
                _traceWriter.WriteToLogFile(eventType, message);
            }
            catch {
                // Ignore exceptions so that we don't interfere with the calling code
            }

            try {
                if (displayMessage) {
                    DisplayMessage(eventType, message);
                }
            }
            catch {
                // Ignore exceptions so that we don't interfere with the calling code
            }
        }

        /// <summary>
        /// The log file gets ex.ToString(), with the type and stack trace, while the user only sees
        /// ex.Message.
        /// </summary>
        private void LogError(Exception ex, bool displayMessage) {
            try {
                _traceWriter.WriteToLogFile(TraceEventType.Error, ex.ToString());
            }
            catch {
                // Ignore exceptions so that we don't interfere with the calling code
            }

            try {
                if (displayMessage) {
                    DisplayMessage(TraceEventType.Error, ex.Message);
                }
            }
            catch {
                // Ignore exceptions so that we don't interfere with the calling code
            }
        }

        /// <summary>
        /// Maps the trace level to a message box icon: Critical and Error show Error, Stop shows
        /// Stop, Warning shows Warning, and Information and the activity types show Information.
        /// Any other value shows no icon.
        /// </summary>
        private void DisplayMessage(TraceEventType traceType, string message) {
            MessageBoxIcon icon = MessageBoxIcon.None;
            switch (traceType) {
                case TraceEventType.Critical:
                case TraceEventType.Error:
                    icon = MessageBoxIcon.Error;
                    break;
                case TraceEventType.Stop:
                    icon = MessageBoxIcon.Stop;
                    break;
                case TraceEventType.Information:
                case TraceEventType.Verbose:
                case TraceEventType.Start:
                case TraceEventType.Suspend:
                case TraceEventType.Resume:
                case TraceEventType.Transfer:
                    icon = MessageBoxIcon.Information;
                    break;
                case TraceEventType.Warning:
                    icon = MessageBoxIcon.Warning;
                    break;
                default:
                    break;
            }
            MessageBox.Show(message, _productName, MessageBoxButtons.OK, icon);

        }

        #endregion Misc

        #region Designer

        /// <summary>
        /// Disposes the designer's components container, which owns the tray icon, menu, timer and
        /// tooltip.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires every event handler used above. The form starts minimized
        /// with ShowInTaskbar off, the MSI path column has width 0, and the per-service buttons and
        /// Apply start disabled.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConfigurationForm));
            NotifyIcon1 = new NotifyIcon(components);
            ContextMenuStrip1 = new ContextMenuStrip(components);
            ShowMenuItem = new ToolStripMenuItem();
            ExitMenuItem = new ToolStripMenuItem();
            ListViewRefreshTimer = new System.Windows.Forms.Timer(components);
            toolTip = new ToolTip(components);
            flowLayoutPanel1 = new FlowLayoutPanel();
            ServiceLoginCredentialsGroupBox = new GroupBox();
            DomainTextBox = new TextBox();
            DomainLabel = new Label();
            PasswordTextBox = new TextBox();
            UsernameTextBox = new TextBox();
            UsernameLabel = new Label();
            PasswordLabel = new Label();
            OutOfDateServicesGroupBox = new GroupBox();
            OutOfDateServicesTextBox = new TextBox();
            LocalServicesGroupBox = new GroupBox();
            ConfigureButton = new Button();
            LocalServiceListView = new ListView();
            ServiceNameColumn = new ColumnHeader();
            InstallationStatusColumn = new ColumnHeader();
            ServiceStatusColumn = new ColumnHeader();
            MSIFileColumn = new ColumnHeader();
            Version = new ColumnHeader();
            StartButton = new Button();
            StopButton = new Button();
            InstallButton = new Button();
            UninstallButton = new Button();
            groupBox1 = new GroupBox();
            DashboardServiceListView = new ListView();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            columnHeader3 = new ColumnHeader();
            panel1 = new Panel();
            OkButton = new Button();
            ConfigureNotificationsButton = new Button();
            ViewLogButton = new Button();
            CloseButton = new Button();
            ApplyButton = new Button();
            ContextMenuStrip1.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            ServiceLoginCredentialsGroupBox.SuspendLayout();
            OutOfDateServicesGroupBox.SuspendLayout();
            LocalServicesGroupBox.SuspendLayout();
            groupBox1.SuspendLayout();
            panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // NotifyIcon1
            // 
            NotifyIcon1.BalloonTipIcon = ToolTipIcon.Info;
            NotifyIcon1.ContextMenuStrip = ContextMenuStrip1;
            NotifyIcon1.Icon = (Icon)resources.GetObject("NotifyIcon1.Icon");
            NotifyIcon1.Visible = true;
            NotifyIcon1.BalloonTipClicked += new EventHandler(NotifyIcon1_BalloonTipClicked);
            NotifyIcon1.BalloonTipClosed += new EventHandler(NotifyIcon1_BalloonTipClosed);
            NotifyIcon1.BalloonTipShown += new EventHandler(NotifyIcon1_BalloonTipShown);
            NotifyIcon1.MouseClick += new MouseEventHandler(NotifyIcon_MouseClick);
            NotifyIcon1.MouseDoubleClick += new MouseEventHandler(NotifyIcon_MouseDoubleClick);
            NotifyIcon1.MouseMove += new MouseEventHandler(NotifyIcon1_MouseMove);
            // 
            // ContextMenuStrip1
            // 
            ContextMenuStrip1.Items.AddRange(new ToolStripItem[] { ShowMenuItem, ExitMenuItem });
            ContextMenuStrip1.Name = "ContextMenuStrip";
            ContextMenuStrip1.RenderMode = ToolStripRenderMode.System;
            ContextMenuStrip1.ShowImageMargin = false;
            ContextMenuStrip1.Size = new Size(80, 48);
            // 
            // ShowMenuItem
            // 
            ShowMenuItem.DoubleClickEnabled = true;
            ShowMenuItem.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            ShowMenuItem.Name = "ShowMenuItem";
            ShowMenuItem.Size = new Size(79, 22);
            ShowMenuItem.Text = "Show";
            ShowMenuItem.Click += new EventHandler(ShowMenuItem_Click);
            // 
            // ExitMenuItem
            // 
            ExitMenuItem.Name = "ExitMenuItem";
            ExitMenuItem.Size = new Size(79, 22);
            ExitMenuItem.Text = "Exit";
            ExitMenuItem.Click += new EventHandler(ExitMenuItem_Click);
            // 
            // ListViewRefreshTimer
            // 
            ListViewRefreshTimer.Tick += new EventHandler(ListViewRefreshTimer_Tick);
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.AutoSize = true;
            flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flowLayoutPanel1.Controls.Add(ServiceLoginCredentialsGroupBox);
            flowLayoutPanel1.Controls.Add(OutOfDateServicesGroupBox);
            flowLayoutPanel1.Controls.Add(LocalServicesGroupBox);
            flowLayoutPanel1.Controls.Add(groupBox1);
            flowLayoutPanel1.Controls.Add(panel1);
            flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            flowLayoutPanel1.Location = new Point(0, 0);
            flowLayoutPanel1.MaximumSize = new Size(500, 0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Padding = new Padding(6);
            flowLayoutPanel1.Size = new Size(500, 734);
            flowLayoutPanel1.TabIndex = 9;
            // 
            // ServiceLoginCredentialsGroupBox
            // 
            ServiceLoginCredentialsGroupBox.Anchor = AnchorStyles.None;
            ServiceLoginCredentialsGroupBox.Controls.Add(DomainTextBox);
            ServiceLoginCredentialsGroupBox.Controls.Add(DomainLabel);
            ServiceLoginCredentialsGroupBox.Controls.Add(PasswordTextBox);
            ServiceLoginCredentialsGroupBox.Controls.Add(UsernameTextBox);
            ServiceLoginCredentialsGroupBox.Controls.Add(UsernameLabel);
            ServiceLoginCredentialsGroupBox.Controls.Add(PasswordLabel);
            ServiceLoginCredentialsGroupBox.Location = new Point(12, 12);
            ServiceLoginCredentialsGroupBox.Margin = new Padding(6);
            ServiceLoginCredentialsGroupBox.Name = "ServiceLoginCredentialsGroupBox";
            ServiceLoginCredentialsGroupBox.Padding = new Padding(0);
            ServiceLoginCredentialsGroupBox.Size = new Size(478, 76);
            ServiceLoginCredentialsGroupBox.TabIndex = 1;
            ServiceLoginCredentialsGroupBox.TabStop = false;
            ServiceLoginCredentialsGroupBox.Text = "Service Login Credentials";
            // 
            // DomainTextBox
            // 
            DomainTextBox.Location = new Point(76, 21);
            DomainTextBox.MaxLength = 15;
            DomainTextBox.Name = "DomainTextBox";
            DomainTextBox.Size = new Size(159, 20);
            DomainTextBox.TabIndex = 1;
            DomainTextBox.Tag = "Domain";
            DomainTextBox.TextChanged += new EventHandler(TextBox_TextChanged);
            // 
            // DomainLabel
            // 
            DomainLabel.AutoSize = true;
            DomainLabel.Location = new Point(9, 21);
            DomainLabel.Name = "DomainLabel";
            DomainLabel.Size = new Size(46, 13);
            DomainLabel.TabIndex = 0;
            DomainLabel.Text = "Domain:";
            // 
            // PasswordTextBox
            // 
            PasswordTextBox.Location = new Point(305, 47);
            PasswordTextBox.Name = "PasswordTextBox";
            PasswordTextBox.PasswordChar = '*';
            PasswordTextBox.Size = new Size(166, 20);
            PasswordTextBox.TabIndex = 5;
            PasswordTextBox.Tag = "Password";
            PasswordTextBox.TextChanged += new EventHandler(TextBox_TextChanged);
            // 
            // UsernameTextBox
            // 
            UsernameTextBox.Location = new Point(76, 47);
            UsernameTextBox.MaxLength = 20;
            UsernameTextBox.Name = "UsernameTextBox";
            UsernameTextBox.Size = new Size(159, 20);
            UsernameTextBox.TabIndex = 3;
            UsernameTextBox.Tag = "Username";
            UsernameTextBox.TextChanged += new EventHandler(TextBox_TextChanged);
            // 
            // UsernameLabel
            // 
            UsernameLabel.AutoSize = true;
            UsernameLabel.Location = new Point(9, 47);
            UsernameLabel.Name = "UsernameLabel";
            UsernameLabel.Size = new Size(58, 13);
            UsernameLabel.TabIndex = 2;
            UsernameLabel.Text = "Username:";
            // 
            // PasswordLabel
            // 
            PasswordLabel.AutoSize = true;
            PasswordLabel.Location = new Point(238, 47);
            PasswordLabel.Name = "PasswordLabel";
            PasswordLabel.Size = new Size(56, 13);
            PasswordLabel.TabIndex = 4;
            PasswordLabel.Text = "Password:";
            // 
            // OutOfDateServicesGroupBox
            // 
            OutOfDateServicesGroupBox.Anchor = AnchorStyles.None;
            OutOfDateServicesGroupBox.AutoSize = true;
            OutOfDateServicesGroupBox.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            OutOfDateServicesGroupBox.Controls.Add(OutOfDateServicesTextBox);
            OutOfDateServicesGroupBox.Location = new Point(13, 97);
            OutOfDateServicesGroupBox.Name = "OutOfDateServicesGroupBox";
            OutOfDateServicesGroupBox.Padding = new Padding(0);
            OutOfDateServicesGroupBox.Size = new Size(475, 242);
            OutOfDateServicesGroupBox.TabIndex = 29;
            OutOfDateServicesGroupBox.TabStop = false;
            OutOfDateServicesGroupBox.Text = "Out Of Date Services";
            // 
            // OutOfDateServicesTextBox
            // 
            OutOfDateServicesTextBox.BackColor = Color.Red;
            OutOfDateServicesTextBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            OutOfDateServicesTextBox.ForeColor = Color.Black;
            OutOfDateServicesTextBox.Location = new Point(6, 19);
            OutOfDateServicesTextBox.Multiline = true;
            OutOfDateServicesTextBox.Name = "OutOfDateServicesTextBox";
            OutOfDateServicesTextBox.ReadOnly = true;
            OutOfDateServicesTextBox.Size = new Size(466, 207);
            OutOfDateServicesTextBox.TabIndex = 0;
            // 
            // LocalServicesGroupBox
            // 
            LocalServicesGroupBox.Anchor = AnchorStyles.None;
            LocalServicesGroupBox.Controls.Add(ConfigureButton);
            LocalServicesGroupBox.Controls.Add(LocalServiceListView);
            LocalServicesGroupBox.Controls.Add(StartButton);
            LocalServicesGroupBox.Controls.Add(StopButton);
            LocalServicesGroupBox.Controls.Add(InstallButton);
            LocalServicesGroupBox.Controls.Add(UninstallButton);
            LocalServicesGroupBox.Location = new Point(12, 345);
            LocalServicesGroupBox.Name = "LocalServicesGroupBox";
            LocalServicesGroupBox.Padding = new Padding(0);
            LocalServicesGroupBox.Size = new Size(478, 168);
            LocalServicesGroupBox.TabIndex = 30;
            LocalServicesGroupBox.TabStop = false;
            LocalServicesGroupBox.Text = "Local Services";
            // 
            // ConfigureButton
            // 
            ConfigureButton.Enabled = false;
            ConfigureButton.Location = new Point(396, 19);
            ConfigureButton.Name = "ConfigureButton";
            ConfigureButton.Size = new Size(75, 23);
            ConfigureButton.TabIndex = 1;
            ConfigureButton.Tag = "Press to open the configuration window for the selected service.";
            ConfigureButton.Text = "Configure";
            ConfigureButton.UseVisualStyleBackColor = true;
            ConfigureButton.Click += new EventHandler(ConfigureButton_Click);
            // 
            // LocalServiceListView
            // 
            LocalServiceListView.Columns.AddRange(new ColumnHeader[] { ServiceNameColumn, InstallationStatusColumn, ServiceStatusColumn, MSIFileColumn, Version });
            LocalServiceListView.FullRowSelect = true;
            LocalServiceListView.GridLines = true;
            LocalServiceListView.HideSelection = false;
            LocalServiceListView.Location = new Point(13, 19);
            LocalServiceListView.MultiSelect = false;
            LocalServiceListView.Name = "LocalServiceListView";
            LocalServiceListView.Size = new Size(377, 139);
            LocalServiceListView.Sorting = SortOrder.Ascending;
            LocalServiceListView.TabIndex = 0;
            LocalServiceListView.UseCompatibleStateImageBehavior = false;
            LocalServiceListView.View = View.Details;
            LocalServiceListView.Click += new EventHandler(ServiceListView_Click);
            LocalServiceListView.KeyUp += new KeyEventHandler(ServiceListView_KeyUp);
            LocalServiceListView.SelectedIndexChanged += new EventHandler(ServiceListView_SelectedIndexChanged);
            // 
            // ServiceNameColumn
            // 
            ServiceNameColumn.Text = "Service Name";
            ServiceNameColumn.Width = 150;
            // 
            // InstallationStatusColumn
            // 
            InstallationStatusColumn.Text = "Installation Status";
            InstallationStatusColumn.Width = 95;
            // 
            // ServiceStatusColumn
            // 
            ServiceStatusColumn.Text = "Service Status";
            ServiceStatusColumn.Width = 85;
            // 
            // MSIFileColumn
            // 
            MSIFileColumn.Text = "MSIFile";
            MSIFileColumn.Width = 0;
            // 
            // Version
            // 
            Version.Text = "Local Ver";
            Version.Width = 85;
            // 
            // StartButton
            // 
            StartButton.Enabled = false;
            StartButton.Location = new Point(395, 47);
            StartButton.Name = "StartButton";
            StartButton.Size = new Size(75, 23);
            StartButton.TabIndex = 2;
            StartButton.Tag = "Press to start the selected service.";
            StartButton.Text = "Start";
            StartButton.UseVisualStyleBackColor = true;
            StartButton.Click += new EventHandler(StartButton_Click);
            // 
            // StopButton
            // 
            StopButton.Enabled = false;
            StopButton.Location = new Point(395, 76);
            StopButton.Name = "StopButton";
            StopButton.Size = new Size(75, 23);
            StopButton.TabIndex = 3;
            StopButton.Tag = "Press to stop the selected service.";
            StopButton.Text = "Stop";
            StopButton.UseVisualStyleBackColor = true;
            StopButton.Click += new EventHandler(StopButton_Click);
            // 
            // InstallButton
            // 
            InstallButton.Enabled = false;
            InstallButton.Location = new Point(396, 106);
            InstallButton.Name = "InstallButton";
            InstallButton.Size = new Size(75, 23);
            InstallButton.TabIndex = 5;
            InstallButton.Tag = "Press to install the selected service.";
            InstallButton.Text = "Install";
            InstallButton.UseVisualStyleBackColor = true;
            InstallButton.Click += new EventHandler(InstallButton_Click);
            // 
            // UninstallButton
            // 
            UninstallButton.Enabled = false;
            UninstallButton.Location = new Point(396, 135);
            UninstallButton.Name = "UninstallButton";
            UninstallButton.Size = new Size(75, 23);
            UninstallButton.TabIndex = 6;
            UninstallButton.Tag = "Press to uninstall the selected service.";
            UninstallButton.Text = "Uninstall";
            UninstallButton.UseVisualStyleBackColor = true;
            UninstallButton.Click += new EventHandler(UninstallButton_Click);
            // 
            // groupBox1
            // 
            groupBox1.Anchor = AnchorStyles.None;
            groupBox1.Controls.Add(DashboardServiceListView);
            groupBox1.Location = new Point(12, 519);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new Padding(0);
            groupBox1.Size = new Size(478, 175);
            groupBox1.TabIndex = 31;
            groupBox1.TabStop = false;
            groupBox1.Text = "Service Dashboard";
            // 
            // DashboardServiceListView
            // 
            DashboardServiceListView.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2, columnHeader3 });
            DashboardServiceListView.FullRowSelect = true;
            DashboardServiceListView.GridLines = true;
            DashboardServiceListView.HideSelection = false;
            DashboardServiceListView.Location = new Point(15, 19);
            DashboardServiceListView.MultiSelect = false;
            DashboardServiceListView.Name = "DashboardServiceListView";
            DashboardServiceListView.Size = new Size(456, 139);
            DashboardServiceListView.Sorting = SortOrder.Ascending;
            DashboardServiceListView.TabIndex = 0;
            DashboardServiceListView.UseCompatibleStateImageBehavior = false;
            DashboardServiceListView.View = View.Details;
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "Machine Name";
            columnHeader1.Width = 150;
            // 
            // columnHeader2
            // 
            columnHeader2.Text = "Service Name";
            columnHeader2.Width = 150;
            // 
            // columnHeader3
            // 
            columnHeader3.Text = "Service Status";
            columnHeader3.Width = 130;
            // 
            // panel1
            // 
            panel1.Anchor = AnchorStyles.None;
            panel1.Controls.Add(OkButton);
            panel1.Controls.Add(ConfigureNotificationsButton);
            panel1.Controls.Add(ViewLogButton);
            panel1.Controls.Add(CloseButton);
            panel1.Controls.Add(ApplyButton);
            panel1.Location = new Point(12, 697);
            panel1.Margin = new Padding(0);
            panel1.Name = "panel1";
            panel1.Size = new Size(478, 31);
            panel1.TabIndex = 32;
            // 
            // OkButton
            // 
            OkButton.Location = new Point(241, 3);
            OkButton.Name = "OkButton";
            OkButton.Size = new Size(75, 23);
            OkButton.TabIndex = 15;
            OkButton.Tag = "Press to save your changes and close this form.";
            OkButton.Text = "Ok";
            OkButton.UseVisualStyleBackColor = true;
            OkButton.Click += new EventHandler(OkButton_Click);
            // 
            // ConfigureNotificationsButton
            // 
            ConfigureNotificationsButton.Location = new Point(84, 3);
            ConfigureNotificationsButton.Name = "ConfigureNotificationsButton";
            ConfigureNotificationsButton.Size = new Size(135, 23);
            ConfigureNotificationsButton.TabIndex = 14;
            ConfigureNotificationsButton.Text = "Configure Notifications";
            ConfigureNotificationsButton.UseVisualStyleBackColor = true;
            ConfigureNotificationsButton.Click += new EventHandler(ConfigureNotificationsButton_Click);
            // 
            // ViewLogButton
            // 
            ViewLogButton.Location = new Point(3, 3);
            ViewLogButton.Name = "ViewLogButton";
            ViewLogButton.Size = new Size(75, 23);
            ViewLogButton.TabIndex = 13;
            ViewLogButton.Tag = "Press to open the ZalveroSys.log file in its default viewer.";
            ViewLogButton.Text = "View Log";
            ViewLogButton.UseVisualStyleBackColor = true;
            ViewLogButton.Click += new EventHandler(ViewLogButton_Click);
            // 
            // CloseButton
            // 
            CloseButton.DialogResult = DialogResult.Cancel;
            CloseButton.Location = new Point(322, 3);
            CloseButton.Name = "CloseButton";
            CloseButton.Size = new Size(75, 23);
            CloseButton.TabIndex = 16;
            CloseButton.Tag = "Press to close this form without saving your changes.";
            CloseButton.Text = "Cancel";
            CloseButton.UseVisualStyleBackColor = true;
            CloseButton.Click += new EventHandler(CloseButton_Click);
            // 
            // ApplyButton
            // 
            ApplyButton.Enabled = false;
            ApplyButton.Location = new Point(403, 3);
            ApplyButton.Name = "ApplyButton";
            ApplyButton.Size = new Size(75, 23);
            ApplyButton.TabIndex = 17;
            ApplyButton.Tag = "Press to save your changes (but leave this form open.)";
            ApplyButton.Text = "Apply";
            ApplyButton.UseVisualStyleBackColor = true;
            ApplyButton.Click += new EventHandler(ApplyButton_Click);
            // 
            // ConfigurationForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new Size(507, 705);
            this.Controls.Add(flowLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "ConfigurationForm";
            this.Padding = new Padding(3);
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.WindowState = FormWindowState.Minimized;
            this.FormClosing += new FormClosingEventHandler(MainForm_FormClosing);
            this.Load += new EventHandler(MainForm_Load);
            this.Resize += new EventHandler(ConfigurationForm_Resize);
            ContextMenuStrip1.ResumeLayout(false);
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            ServiceLoginCredentialsGroupBox.ResumeLayout(false);
            ServiceLoginCredentialsGroupBox.PerformLayout();
            OutOfDateServicesGroupBox.ResumeLayout(false);
            OutOfDateServicesGroupBox.PerformLayout();
            LocalServicesGroupBox.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Designer
    }
}
