/*
 * A Windows Forms dialog edits the import service's settings: the RMS folder, the login
 * credentials, the log-file flag and a grid of import plugins. On load it reads an XML settings
 * file, creating an empty one if none exists, and fills the controls and the grid from it. Adding
 * a plugin loads its assembly by reflection and asks its IImport instance for an id. OK checks the
 * login and the folders, writes the settings file and offers to start or restart the matching
 * Windows service. Setup creates the DBHelper that the delivery-settings helpers use and opens a
 * per-plugin settings dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Import.Service.Properties;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Import.Service
{
    /// <summary>
    /// Every handler reads or writes PluginDataGridView by fixed cell index, so all of them depend
    /// on the column order built in Configuration_Load.
    /// </summary>
    public class Configuration : Form
    {
        /// <summary>
        /// Filled by ImportExportSettings.CreateInstance in Configuration_Load and used only to
        /// seed the text boxes and the check box; saving goes through ImportServiceSettings
        /// instead.
        /// </summary>
        private ImportExportSettings _importExportSettings;
        /// <summary>
        /// Assigned only in SetupButton_Click, so GetPluginDeliveryMethod and
        /// SavePluginDeliverySettings need Setup to have run first or they dereference a null
        /// helper.
        /// </summary>
        private DBHelper _dbHelper;
        /// <summary>
        /// Element and attribute names for the delivery-settings XML; GetPluginDeliveryMethod reads
        /// the same names that SavePluginDeliverySettings writes.
        /// </summary>
        private const string cImportDeliveryNode = "ImportDelivery";
        private const string cImportDeliveryTypeAttribute = "Type";
        private const string cImportFileSettingsNode = "ImportFileSettings";
        private const string cImportWebSvcsSettingsNode = "ImportWebServiceSettings";
        /// <summary>
        /// Holds a path relative to the application base directory; it stays empty until
        /// Configuration_Load sets it, so ConfigFile resolves to the base directory itself before
        /// then.
        /// </summary>
        private string _configPath = string.Empty;
        private string _productName = string.Empty;
        private string _executablePath = string.Empty;
        private string _executableName = string.Empty;
        /// <summary>
        /// Captures the RMS folder text at the end of a successful load so OK_Click can tell
        /// whether the user changed it.
        /// </summary>
        private string _originalRMSPath = string.Empty;

        private IContainer components;
        internal Button Cancel;
        internal Button OK;
        internal TextBox RMSFolderTextBox;
        internal Label RMSFolderLabel;
        internal TextBox PasswordTextBox;
        internal Label PasswordLabel;
        internal TextBox UsernameTextBox;
        internal Label UsernameLabel;
        private CheckBox WriteToLogFileCheckBox;
        internal Label WriteToLogFileLabel;
        private FolderBrowserDialog folderBrowserDialog;
        internal Button ExeFolderBrowserButton;
        internal Label PluginsLabel;
        private DataGridView PluginDataGridView;
        internal Button DeleteButton;
        internal Button AddButton;
        private ToolTip toolTip;
        internal Button SetupButton;
        
        #region Constructors
        /// <summary>
        /// The designer builds the controls first; the label and tooltip texts are then set from
        /// the product token, and the product name, executable path and executable name are read
        /// once from the executing assembly's attributes for later captions and service lookup.
        /// </summary>
        public Configuration()
        {
            InitializeComponent();

            PasswordLabel.Text = string.Format("{0} Password:", "ZALVERO");
            // SetTooltip shows this Tag as the hover text for the username box.
            UsernameTextBox.Tag = string.Format("Enter a valid username that this service will log into {0} as.", "ZALVERO");
            UsernameLabel.Text = string.Format("{0} Username:", "ZALVERO");
            // AssemblyInfo is disposable, so the three values are copied into fields before the
            // using block ends.
            using (AssemblyInfo assInfo = new AssemblyInfo(Assembly.GetExecutingAssembly()))
            {
                _productName = assInfo.Product;
                _executablePath = assInfo.ExecutablePath;
                _executableName = assInfo.ExecutableName;
            }
        }
        #endregion Constructors

        #region Private Members

        /// <summary>
        /// Resolves the settings file against the base directory; for example, base "C:\Svc\" with
        /// _configPath "Config\Import.xml" gives "C:\Svc\Config\Import.xml", and a rooted
        /// _configPath is returned unchanged by Path.Combine.
        /// </summary>
        private string ConfigFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, _configPath); }
        }

        #region Event Handlers

        //On load of the configuration form, read the settings file into memory.
        private void Configuration_Load(object sender, EventArgs e)
        {
            try
            {
                // The window title is replaced here because the designer sets only a placeholder
                // title.
                Text = _productName + " - Configuration";
                int rowCount = 0;

                // Must be set before the first use of ConfigFile below, otherwise every later read
                // and write targets the base directory.
                _configPath = Path.Combine(Settings.Default.ConfigDirectory, Settings.Default.ConfigFileName);
                _importExportSettings = ImportExportSettings.CreateInstance(ConfigFile);
                // These four values come from the settings object, while the plugin grid is filled
                // from the raw XML further down.
                RMSFolderTextBox.Text = _importExportSettings.ExeFolder;
                UsernameTextBox.Text = _importExportSettings.Username;
                PasswordTextBox.Text = _importExportSettings.Password;
                WriteToLogFileCheckBox.Checked = _importExportSettings.WriteToLogFile;


                // Cells are addressed by position throughout this form: 0 Name, 1 Assembly Name, 2
                // Import Folder, 3 Enabled. Adding or reordering columns shifts every index.
                // Set before the columns are added: Mono sizes the columns over every row, the new row too.
                PluginDataGridView.AllowUserToAddRows = false;
                // Name and Assembly Name are read-only because they come from the plugin assembly,
                // while Import Folder and Enabled are left for the user to edit.
                DataGridViewTextBoxColumn name = new DataGridViewTextBoxColumn();
                name.Name = "Name";
                name.ReadOnly = true;
                PluginDataGridView.Columns.Add(name);

                DataGridViewTextBoxColumn assemblyName = new DataGridViewTextBoxColumn();
                assemblyName.Name = "Assembly Name";
                assemblyName.ReadOnly = true;
                PluginDataGridView.Columns.Add(assemblyName);

                DataGridViewTextBoxColumn importFolder = new DataGridViewTextBoxColumn();
                importFolder.Name = "Import Folder";
                PluginDataGridView.Columns.Add(importFolder);

                DataGridViewCheckBoxColumn enabled = new DataGridViewCheckBoxColumn();
                enabled.Name = "Enabled";
                PluginDataGridView.Columns.Add(enabled);


                // Keeps the grid at its designer size instead of letting it grow to fit its
                // contents.
                PluginDataGridView.AutoSize = false;
                PluginDataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                
                // A missing file is replaced by a document with an empty Settings root, so the
                // XPath query below finds no plugins instead of failing to open the file.
                if (!File.Exists(ConfigFile))
                {
                    using (FileHelper fileHelper = new FileHelper())
                    {
                        // The folder is made under the executable path, which may differ from the
                        // base directory that ConfigFile uses.
                        fileHelper.EnsureFolderExists(Path.Combine(_executablePath, Settings.Default.ConfigDirectory));

                        StringBuilder new_config_file = new StringBuilder();

                        new_config_file.AppendLine(@"<?xml version=""1.0"" encoding=""utf-8""?>");
                        new_config_file.AppendLine(@"<Settings />");   

                        fileHelper.OverwriteFile(ConfigFile, new_config_file.ToString());
                    }
                }

                // The file is read as plain XPath rather than through ImportExportSettings so that
                // each Plugin element's attributes can be mapped straight to grid cells.
                XPathDocument document = new XPathDocument(ConfigFile);
                XPathNavigator navigator = document.CreateNavigator();
                XPathExpression pluginsXPath = navigator.Compile("/Settings/Plugins/Plugin");
                XPathNodeIterator pluginNodeIterator = navigator.Select(pluginsXPath);
                XPathNavigator pluginNode = null;
                
                // Each matched Plugin element adds one row; three elements give RowCount 1, 2, 3
                // and fill rows 0, 1 and 2.
                while (pluginNodeIterator.MoveNext())
                {
                    rowCount++;
                    
                    // The grid grows by one row per node, so rowCount - 1 is always the row just
                    // created.
                    PluginDataGridView.RowCount = rowCount;
                    pluginNode = pluginNodeIterator.Current;
                    PluginDataGridView.Rows[rowCount - 1].Cells[0].Value = pluginNode.GetAttribute("Name", "");
                    PluginDataGridView.Rows[rowCount - 1].Cells[1].Value = pluginNode.GetAttribute("AssemblyName", "");
                    PluginDataGridView.Rows[rowCount - 1].Cells[2].Value = pluginNode.GetAttribute("ImportFolder", "");
                    // GetAttribute returns an empty string when Enabled is missing, and
                    // Convert.ToBoolean then throws FormatException; the catch below shows it and
                    // skips the remaining load steps.
                    PluginDataGridView.Rows[rowCount - 1].Cells[3].Value = System.Convert.ToBoolean(pluginNode.GetAttribute("Enabled", ""));
                }

                // Setup stays disabled until there is both an RMS folder and at least one plugin
                // row.
                SetupButton.Enabled = SetupIsEnabled();

                _originalRMSPath = RMSFolderTextBox.Text;
            }
            catch (Exception ex)
            {
                // An error leaves the form open with whatever was filled before the failure, and
                // ex.ToString adds the stack trace to the message.
                MessageBox.Show(ex.ToString(), _productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Bring up the folder browse dialog box.
        private void ExeFolderBrowserButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Only an OK result changes the text box; cancelling the browser keeps the current
                // value.
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    RMSFolderTextBox.Text = folderBrowserDialog.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), _productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Add a plugin to the configuration file.
        private void AddButton_Click(object sender, EventArgs e)
        {
            bool pluginAlreadyInList = false;
            Type pluginType = null;

            try
            {
                // PluginList is shown modally, and the names it returns in SelectedPlugins are
                // treated as paths relative to the plugins directory.
                PluginList pluginList = new PluginList();
                pluginList.ShowDialog();

                if (pluginList.SelectedPlugins.Count > 0)
                {
                    // Built from the base directory and the plugins setting so that each selected
                    // name can be combined with it when loading.
                    string pluginPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Settings.Default.PluginsDirectory);

                    foreach (string path in pluginList.SelectedPlugins)
                    {
                        // Reset for each selected name so that a duplicate found earlier does not
                        // block later selections.
                        pluginAlreadyInList = false;
                        // The grid has no placeholder new row, so RowCount counts only real plugin
                        // rows and every Assembly Name cell has a value.
                        for (int i = 0; i <= PluginDataGridView.RowCount - 1; i++)
                        {
                            // Duplicates are found by exact, case-sensitive string match on the
                            // Assembly Name cell.
                            if (PluginDataGridView.Rows[i].Cells[1].Value.ToString() == path)
                            {
                                pluginAlreadyInList = true;
                                break;
                            }
                        }
                        if (!pluginAlreadyInList)
                        {
                            // Any load or reflection error, such as GetTypes failing, jumps to the
                            // outer catch and abandons the selections not yet handled.
                            Assembly currentAssembly = Assembly.LoadFile(Path.Combine(pluginPath, path));
                            AssemblyInfo tempAssemblyInfo = new AssemblyInfo(currentAssembly);

                            foreach (Type t in currentAssembly.GetTypes())
                            {
                                // The interface is matched by its full name, so a type counts as a
                                // plugin only if it implements that exact IImport.
                                pluginType = t.GetInterface("QuaveVik.Zalvero.ImportExport.Objects.IImport");
                                if (null != pluginType)
                                {
                                    // create a new instance of the plug-in class.
                                    string pluginDisplayName = string.Empty;
                                    // An instance is made only to read its PluginId for the Name
                                    // cell.
                                    pluginDisplayName = (currentAssembly.CreateInstance(t.FullName) as IImport).PluginId;

                                    int rowId = PluginDataGridView.Rows.Add();
                                    PluginDataGridView.Rows[rowId].Cells[0].Value = pluginDisplayName;
                                    PluginDataGridView.Rows[rowId].Cells[1].Value = path;
                                    // A plugin whose id equals this constant gets a preset import
                                    // folder; any other plugin leaves Import Folder empty for the
                                    // user to fill.
                                    if (pluginDisplayName == "MAEACCIMPT")
                                    {
                                        PluginDataGridView.Rows[rowId].Cells[2].Value = "C:\\ELVETRO"; 
                                    }
                                    currentAssembly = null;
                                    // Only the first implementing type in an assembly gets a row.
                                    break;
                                }
                            }
                            
                        }
                    }
                }

                if (null != pluginList)
                {
                    pluginList = null;
                }

                // Recomputed because rows may have been added.
                SetupButton.Enabled = SetupIsEnabled();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), _productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        //Delete from the list of available plugins.
        private void DeleteButton_Click(object sender, EventArgs e)
        {
            try
            {
                // CurrentRow is the row holding the focused cell; any exception from removing it
                // is shown in a message box.
                PluginDataGridView.Rows.Remove(PluginDataGridView.CurrentRow);
                // Recomputed so that Setup is disabled once the last row is gone.
                SetupButton.Enabled = SetupIsEnabled();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), _productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Save the changes to the configuration and hide the plugin configuration form.
        private void OK_Click(object sender, EventArgs e)
        {
            // True means every folder check so far has passed; a failed check sets it false and
            // stores the text that is raised at the end.
            bool invalidFolderSpecified = true;
            string errorMessage = string.Empty;
            QuasaLin ZalveroEnv = null;

            try
            {
                ImportServiceSettings serviceSettings = new ImportServiceSettings();

                // The text box is trimmed by TrimTextBox on Leave, so the value is usually already
                // free of surrounding spaces here.
                if (Path.IsPathRooted(RMSFolderTextBox.Text))
                {
                    serviceSettings.ExeFolder = RMSFolderTextBox.Text;
                }
                else
                {
                    invalidFolderSpecified = false;
                    errorMessage = "Invalid RMS Folder specified.  Path must be fully qualified.";
                }


                if (invalidFolderSpecified)
                {
                    // Created only for a rooted folder; it is used both for the login test and for
                    // the multi-agency check further down.
                    ZalveroEnv = new QuasaLin(RMSFolderTextBox.Text, true);

                    //make sure the user can log in.
                    try
                    {
                        // The credentials are checked by logging in and straight back off; nothing
                        // is saved unless this succeeds.
                        using (LoginHelper login = new LoginHelper(ZalveroEnv, UsernameTextBox.Text))
                        {
                            if (!login.ZalveroLogin(UsernameTextBox.Text, PasswordTextBox.Text))
                            {
                                // Raised so that the inner catch shows the login error and
                                // returns, which leaves the form open for correction.
                                throw new Exception(login.LastErrorMessage);
                            }
                            else
                            {
                                login.ZalveroLogoff();
                            }
                        }
                    }
                    catch (FileNotFoundException ex)
                    {
                        // A missing file is reported together with its file name so the user can
                        // see which file in the RMS folder was not found.
                        MessageBox.Show(string.Format("{0}{1}Filename:  {2}", ex.Message, Environment.NewLine, ex.FileName), _productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, _productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    //Save the usernames and passwords.
                    serviceSettings.Username = UsernameTextBox.Text;
                    serviceSettings.Password = PasswordTextBox.Text;
                    serviceSettings.WriteToLogFile = WriteToLogFileCheckBox.Checked;

                    //Save the plugin list.
                    for (int i = 0; i <= PluginDataGridView.RowCount - 1; i++)
                    {
                        ImportPluginSettings pluginSetting = new ImportPluginSettings();
                        pluginSetting.DisplayName = PluginDataGridView.Rows[i].Cells[0].Value.ToString();
                        pluginSetting.AssemblyName = PluginDataGridView.Rows[i].Cells[1].Value.ToString();
                        
                        // A plugin that has never been given a folder has a null cell here and
                        // keeps ImportFolder unset rather than failing validation.
                        if (PluginDataGridView.Rows[i].Cells[2].Value != null)
                        {
                            // The value is trimmed before the check, so "C:\Imports " passes and
                            // is stored as "C:\Imports", while "Imports" fails and names the
                            // plugin in the error.
                            if (Path.IsPathRooted(PluginDataGridView.Rows[i].Cells[2].Value.ToString().Trim()))
                            {
                                pluginSetting.ImportFolder = PluginDataGridView.Rows[i].Cells[2].Value.ToString().Trim();
                            }
                            else
                            {
                                invalidFolderSpecified = false;
                                errorMessage = "Invalid Import Folder specified for " + pluginSetting.DisplayName + " plugin.  Path must be fully qualified.";
                                // Stops at the first bad folder; the partly built settings are not
                                // saved because the flag is now false.
                                break;
                            }
                        }
                        // A check box that was never touched can still hold null, in which case
                        // Enabled keeps its default.
                        if (PluginDataGridView.Rows[i].Cells[3].Value != null)
                        {
                            pluginSetting.Enabled = (bool)PluginDataGridView.Rows[i].Cells[3].Value;
                        }

                        //Add the items to the service settings.
                        serviceSettings.PluginSettingsList.Add(pluginSetting);
                        pluginSetting = null;
                    }

                    // The notice is shown only when the folder differs from the one read at load
                    // time, and it does not stop the save.
                    if (((_originalRMSPath.ToString() != RMSFolderTextBox.Text.ToString())))
                    {
                        if (ZalveroEnv.MultiAgencyIsActivated())
                        {
                            MessageBox.Show("We have detected you are running in a Multi-Agency system.  Please ensure all agency settings have been configured correctly in Multi-Agency Setup.", _productName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }

                // Reached with the flag still true only when the RMS folder is rooted, the login
                // worked and every import folder is rooted.
                if (invalidFolderSpecified)
                {
                    // The settings file is written before any service control, so a later failure
                    // to start or stop the service still leaves the new settings on disk.
                    ImportExportSettings.SaveImportSettings(serviceSettings, ConfigFile);
                    serviceSettings = null;

                    // Under a debugger the service is not touched.
                    if (!Debugger.IsAttached)
                    {
                        using (ServiceController service = new ServiceController())
                        {
                            // The service is looked up on the local machine under the executable's
                            // name; if no such service exists, reading Status throws, the error is
                            // shown and the form stays open.
                            service.MachineName = ".";
                            service.ServiceName = _executableName;

                            // Only Stopped and Running prompt the user; pending states skip the
                            // prompt and the form closes.
                            switch (service.Status)
                            {
                                case ServiceControllerStatus.Stopped:
                                    if (MessageBox.Show("The service is now configured.  Would you like to start the " + _productName + "?", _productName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        service.Start();
                                    }
                                    break;
                                case ServiceControllerStatus.Running:
                                    if (MessageBox.Show("The service is now configured.  Would you like to restart the " + _productName + "?", _productName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        // Stop is followed by a wait of up to ten seconds; if the
                                        // service has not stopped by then WaitForStatus throws,
                                        // Start is never called and the error is shown.
                                        int startTick = Environment.TickCount;
                                        TimeSpan timeout = TimeSpan.FromMilliseconds(10000); //Timeout after 10 seconds
                                        service.Stop();
                                        service.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                                        int stopTick = Environment.TickCount;


                                        timeout = TimeSpan.FromMilliseconds(10000 - (stopTick - startTick));
                                        service.Start();
                                    }
                                    break;
                            }
                        }
                    }
                    // Closing happens only after a successful save.
                    Close(); //Close the Configuration Form
                }
                else
                {
                    // Sends the stored validation message to the catch below so it is shown the
                    // same way as other errors.
                    throw new Exception(errorMessage);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), _productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                ZalveroEnv = null;
            }
        }

        //Do not save the changes to the configuration file and hide the plugin configuration form to allow changes to
        //be re-entered.
        private void Cancel_Click(object sender, EventArgs e)
        {
            // Closes without writing anything, so edits made since load are lost.
            Close();
        }

        /// <summary>
        /// Requires a non-empty, rooted and existing RMS folder and works on the plugin in the
        /// grid's current row, creating _dbHelper on the way.
        /// </summary>
        private void SetupButton_Click(object sender, EventArgs e)
        {
            try
            {
                ImportServiceSettings serviceSettings = new ImportServiceSettings();

                if (RMSFolderTextBox.Text == string.Empty)
                {
                    throw new Exception("Please enter a fully qualified path to the RMS executable folder.");
                }
                else if (Path.IsPathRooted(RMSFolderTextBox.Text))
                {
                    serviceSettings.ExeFolder = RMSFolderTextBox.Text.Trim();
                }
                else
                {
                    throw new Exception("Invalid RMS Folder specified.  Path must be fully qualified.");
                }

                using (FileHelper fileHelper = new FileHelper())
                {
                    // Existence is checked on the UNC form of the folder, and the same form is
                    // shown in the error message.
                    if (!Directory.Exists(fileHelper.GetUNCPath(serviceSettings.ExeFolder)))
                    {
                        throw new Exception("Invalid RMS Folder specified. RMS folder '" + fileHelper.GetUNCPath(serviceSettings.ExeFolder) + "' does not exist.");
                    }

                    QuasaLin ZalveroEnv = new QuasaLin(serviceSettings.ExeFolder, true);
                    // Stored in a field because GetPluginDeliveryMethod and
                    // SavePluginDeliverySettings read it from there.
                    _dbHelper = new DBHelper(ZalveroEnv, UsernameTextBox.Text);
                    if (PluginDataGridView.RowCount > 0)
                    {
                        // Uses the row of the focused cell, so the plugin that is set up depends
                        // on where the user last clicked.
                        string pluginAssemblyName = PluginDataGridView.CurrentRow.Cells[1].Value.ToString();
                        string pluginPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileHelper.FixPath(Settings.Default.PluginsDirectory));
                        // GetPlugin returns null when the file is missing or has no IImport type,
                        // and the next call then fails with an error that the catch below shows.
                        IImport selectedPlugin = GetPlugin(pluginPath + pluginAssemblyName);
                        ImportDeliveryMethod selectedPluginDeliveryMethod = GetPluginDeliveryMethod(selectedPlugin);

                        switch (selectedPluginDeliveryMethod.Type)
                        {
                            case ImportDeliveryType.FileImport:
                                // File imports have no custom settings screen, so only a notice is
                                // shown.
                                MessageBox.Show("Custom settings not implemented for File imports.", _productName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                break;
                            case ImportDeliveryType.WebServiceImport:
                                ImportWebServiceSettings options = (ImportWebServiceSettings)selectedPluginDeliveryMethod.Settings;
                                // The dialog is given the stored or default web-service settings,
                                // the plugin's available delivery methods, the current type name,
                                // the shared DBHelper and the plugin itself.
                                PluginConfiguration pluginConfig = new PluginConfiguration(options, selectedPlugin.ImportDeliveryMethodsAvailable, selectedPluginDeliveryMethod.Type.ToString(), _dbHelper, selectedPlugin);
                                string returnValue;
                                pluginConfig.ShowDialog(out returnValue);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), _productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Sets the tooltip on the mouse over event.
        private void SetTooltip(object sender, EventArgs e)
        {
            // Every control wired to this handler in InitializeComponent has a non-null Tag, which
            // ToString below relies on.
            Control ctrl = (Control)sender;
            if (!string.IsNullOrWhiteSpace(ctrl.Tag.ToString()))
            {
                toolTip.SetToolTip(ctrl, ctrl.Tag.ToString());
            }
        }

        private bool SetupIsEnabled()
        {
            bool enabled = false;

            // The folder text is trimmed before the check, so a folder made only of spaces counts
            // as empty; the state is recomputed after load, add and delete only.
            if (RMSFolderTextBox.Text.Trim() != string.Empty && PluginDataGridView.RowCount > 0)
            {
                enabled = true;
            }

            return enabled;
        }

        //Trim text box entries (leading and trailing spaces)
        private void TrimTextBox(object sender, EventArgs e)
        {
            // Wired to Leave on the folder, username and password boxes, so the password is
            // trimmed as well.
            TextBox currentTextBox = (TextBox)sender;

            currentTextBox.Text = currentTextBox.Text.Trim();
        }

        private void UsernameTextBox_Validating(object sender, CancelEventArgs e)
        {
            TextBox currentTextBox = (TextBox)sender;

            // Leave runs before Validating, so the username is trimmed and then upper-cased; "
            // abc " becomes "ABC", which is the form that is saved.
            currentTextBox.Text = currentTextBox.Text.Trim().ToUpper();
        }
        #endregion Event Handlers

        #region Private Methods

        //Saves the service delivery type settings to the database.
        private bool SavePluginDeliverySettings(ImportDeliveryMethod method, IImport plugin)
        {
            // Builds a document with an XML declaration, an ImportDelivery element carrying the
            // delivery type as its Type attribute, and the type's own settings XML inside it, then
            // stores it through _dbHelper under the plugin's system and id.
            StringBuilder document = new StringBuilder();
            string settingsXML = string.Empty;
            document.AppendLine(@"<?xml version=""1.0"" encoding=""utf-8""?>");   


            // A type other than these two leaves settingsXML empty, so the ImportDelivery element
            // is written with no content.
            switch (method.Type)
            {
                case ImportDeliveryType.FileImport:
                    settingsXML = ((ImportFileSettings)method.Settings).writeXML();
                    break;
                case ImportDeliveryType.WebServiceImport:
                    settingsXML = ((ImportWebServiceSettings)method.Settings).WriteXml();
                    break;
            }

            document.AppendLine(@"<" + cImportDeliveryNode + " " + cImportDeliveryTypeAttribute + @"=""" + method.Type.ToString() + @""">");
            document.AppendLine(settingsXML);
            document.AppendLine(@"</" + cImportDeliveryNode + @">");

            _dbHelper.SaveSetting("EXPDELIVRY", document.ToString(), plugin.ZalveroSystem, "#AGENCY", "#CURRENT AGENCY#", true, plugin.PluginId);
            
            // Always true; any failure comes out as an exception instead.
            return true;
        }

        //Retrieves the import service delivery setting from the database.
        private ImportDeliveryMethod GetPluginDeliveryMethod(IImport plugin)
        {
            // The result starts from the plugin's defaults, is overridden by a stored setting, and
            // then is parsed back into a typed ImportDeliveryMethod.
            ImportDeliveryMethod deliveryMethod = new ImportDeliveryMethod();
            string defaultDeliveryMethodSettings = string.Empty;
            string defaultDeliveryMethodTypeAsString = string.Empty;

            if (plugin.ImportDeliveryMethodsAvailable != null && plugin.ImportDeliveryMethodsAvailable.Count > 0)
            {
                // Only the first available method sets the default; its type name is also used
                // later as the Type attribute of the wrapper.
                defaultDeliveryMethodTypeAsString = plugin.ImportDeliveryMethodsAvailable[0].Type.ToString();

                switch (defaultDeliveryMethodTypeAsString)
                {
                    case "WebServiceImport":
                        defaultDeliveryMethodSettings = ((ImportWebServiceSettings)plugin.ImportDeliveryMethodsAvailable[0].Settings).GetDefaultImportWebSettings();
                        break;
                    case "FileImport":
                        //No Settings at this time
                        break;
                }


            }

            //Check to see if the plugin settings exist at this agency
            string currentSettings = _dbHelper.GetSetting(plugin.PluginId, plugin.ZalveroSystem, "#AGENCY" , "#CURRENT AGENCY#");
            // A non-blank stored setting replaces the plugin default completely.
            if (!string.IsNullOrWhiteSpace(currentSettings))
            {
                defaultDeliveryMethodSettings = currentSettings;
            }
            
            if (!string.IsNullOrWhiteSpace(defaultDeliveryMethodSettings))
            {
                //Attempt to rebuild a valid XML snippet.
                StringBuilder configSnippet = new StringBuilder();
                configSnippet.AppendLine(@"<?xml version=""1.0"" encoding=""utf-8""?>");   
                // If the plugin offers no delivery methods this type string is empty, and
                // Enum.Parse below then throws on a non-blank setting.
                configSnippet.AppendLine(@"<" + cImportDeliveryNode + " " + cImportDeliveryTypeAttribute + @"=""" + defaultDeliveryMethodTypeAsString + @""">");
                // Appended without a newline, so the closing tag follows the settings text
                // directly.
                configSnippet.Append(defaultDeliveryMethodSettings);
                configSnippet.AppendLine(@"</" + cImportDeliveryNode + @">");
                defaultDeliveryMethodSettings = configSnippet.ToString();
                
                // For example, "WebServiceImport" with settings "<ImportWebServiceSettings/>"
                // parses to an ImportDelivery element whose Type is "WebServiceImport" and whose
                // one child is that settings element.
                XElement importDeliveryConfig = XDocument.Parse(defaultDeliveryMethodSettings.Trim()).Element(cImportDeliveryNode);
                XAttribute importDeliveryTypeAttribute = importDeliveryConfig.Attribute(cImportDeliveryTypeAttribute);

                deliveryMethod.Type = (ImportDeliveryType)Enum.Parse(typeof(ImportDeliveryType), importDeliveryTypeAttribute.Value);

                switch (deliveryMethod.Type)
                {
                    case ImportDeliveryType.FileImport:
                        deliveryMethod.Settings = new ImportFileSettings();
                        break;
                    case ImportDeliveryType.WebServiceImport:
                        // The web-service settings come from the parsed child element, and the
                        // editable settings come from the plugin's first available method.
                        deliveryMethod.Settings = new ImportWebServiceSettings(importDeliveryConfig.Element(cImportWebSvcsSettingsNode).ToString(), ((ImportWebServiceSettings)plugin.ImportDeliveryMethodsAvailable[0].Settings).EditableSettings);
                        break;
                }
            }
            else
            {
                // With no default and no stored setting, Type keeps its default value and Settings
                // is an empty ImportFileSettings.
                deliveryMethod.Settings = new ImportFileSettings();
            }
            return deliveryMethod;
        }

        //Gets the import plugin at the path specified.
        private IImport GetPlugin(string fullPath)
        {
            // Returns null when the file is missing or when no type in it implements IImport.
            IImport retVal = null;
            string errorMessage = string.Empty;
            if (File.Exists(fullPath))
            {
                // LoadFile loads the assembly from the given path; the first type that implements
                // IImport is instantiated and returned.
                Assembly importAssembly = Assembly.LoadFile(fullPath);
                foreach (Type t in importAssembly.GetTypes())
                {
                    Type pluginType = t.GetInterface("QuaveVik.Zalvero.ImportExport.Objects.IImport");
                    if (null != pluginType)
                    {
                        // create a new instance of the plug-in class.
                        retVal = importAssembly.CreateInstance(t.FullName) as IImport;
                        break;
                    }
                }
            }
            return retVal;
        }

        //Gets the import delivery methods available for the plugin at the path specified.
        private List<ImportDeliveryMethod> GetPluginDeliveryMethods(string fullPath)
        {
            // Throws if GetPlugin returns null, because the list is read from the returned plugin
            // without a check.
            return GetPlugin(fullPath).ImportDeliveryMethodsAvailable;
        }
        #endregion Private Methods

        #endregion Private Members

        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip created in InitializeComponent, so disposing it also
            // releases the tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates and lays out the controls and wires their events: Enter triggers OK through
        /// AcceptButton, Escape triggers Cancel through CancelButton, each tagged control shows its
        /// Tag on hover, Leave trims the text boxes, and Load runs Configuration_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Configuration));
            this.Cancel = new System.Windows.Forms.Button();
            this.OK = new System.Windows.Forms.Button();
            this.RMSFolderTextBox = new System.Windows.Forms.TextBox();
            this.RMSFolderLabel = new System.Windows.Forms.Label();
            this.PasswordTextBox = new System.Windows.Forms.TextBox();
            this.PasswordLabel = new System.Windows.Forms.Label();
            this.UsernameTextBox = new System.Windows.Forms.TextBox();
            this.UsernameLabel = new System.Windows.Forms.Label();
            this.WriteToLogFileCheckBox = new System.Windows.Forms.CheckBox();
            this.WriteToLogFileLabel = new System.Windows.Forms.Label();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.ExeFolderBrowserButton = new System.Windows.Forms.Button();
            this.PluginsLabel = new System.Windows.Forms.Label();
            this.PluginDataGridView = new System.Windows.Forms.DataGridView();
            this.DeleteButton = new System.Windows.Forms.Button();
            this.AddButton = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SetupButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PluginDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(852, 377);
            this.Cancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(141, 35);
            this.Cancel.TabIndex = 15;
            this.Cancel.Tag = "Click to cancel your changes.";
            this.Cancel.Text = "Cancel";
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            this.Cancel.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(852, 332);
            this.OK.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(141, 35);
            this.OK.TabIndex = 14;
            this.OK.Tag = "Click to save your changes.";
            this.OK.Text = "OK";
            this.OK.Click += new System.EventHandler(this.OK_Click);
            this.OK.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // RMSFolderTextBox
            // 
            this.RMSFolderTextBox.Location = new System.Drawing.Point(154, 17);
            this.RMSFolderTextBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.RMSFolderTextBox.Name = "RMSFolderTextBox";
            this.RMSFolderTextBox.Size = new System.Drawing.Size(788, 26);
            this.RMSFolderTextBox.TabIndex = 1;
            this.RMSFolderTextBox.Tag = "Enter the path to the RMS folder.";
            this.RMSFolderTextBox.Leave += new System.EventHandler(this.TrimTextBox);
            this.RMSFolderTextBox.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // RMSFolderLabel
            // 
            this.RMSFolderLabel.Location = new System.Drawing.Point(9, 12);
            this.RMSFolderLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.RMSFolderLabel.Name = "RMSFolderLabel";
            this.RMSFolderLabel.Size = new System.Drawing.Size(136, 35);
            this.RMSFolderLabel.TabIndex = 0;
            this.RMSFolderLabel.Text = "RMS Folder:";
            this.RMSFolderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PasswordTextBox
            // 
            this.PasswordTextBox.Location = new System.Drawing.Point(660, 55);
            this.PasswordTextBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.PasswordTextBox.Name = "PasswordTextBox";
            this.PasswordTextBox.PasswordChar = '*';
            this.PasswordTextBox.Size = new System.Drawing.Size(331, 26);
            this.PasswordTextBox.TabIndex = 6;
            this.PasswordTextBox.Tag = "Enter the valid password for the corresponding username.";
            this.PasswordTextBox.Leave += new System.EventHandler(this.TrimTextBox);
            this.PasswordTextBox.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // PasswordLabel
            // 
            this.PasswordLabel.Location = new System.Drawing.Point(508, 52);
            this.PasswordLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.PasswordLabel.Name = "PasswordLabel";
            this.PasswordLabel.Size = new System.Drawing.Size(142, 35);
            this.PasswordLabel.TabIndex = 5;
            this.PasswordLabel.Text = "ZALVERO Password:";
            this.PasswordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UsernameTextBox
            // 
            this.UsernameTextBox.Location = new System.Drawing.Point(154, 57);
            this.UsernameTextBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.UsernameTextBox.Name = "UsernameTextBox";
            this.UsernameTextBox.Size = new System.Drawing.Size(331, 26);
            this.UsernameTextBox.TabIndex = 4;
            this.UsernameTextBox.Tag = "Enter a valid username that this service will log into ZALVERO as.";
            this.UsernameTextBox.Leave += new System.EventHandler(this.TrimTextBox);
            this.UsernameTextBox.MouseHover += new System.EventHandler(this.SetTooltip);
            this.UsernameTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.UsernameTextBox_Validating);
            // 
            // UsernameLabel
            // 
            this.UsernameLabel.Location = new System.Drawing.Point(9, 52);
            this.UsernameLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.UsernameLabel.Name = "UsernameLabel";
            this.UsernameLabel.Size = new System.Drawing.Size(152, 35);
            this.UsernameLabel.TabIndex = 3;
            this.UsernameLabel.Text = "ZALVERO Username:";
            this.UsernameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // WriteToLogFileCheckBox
            // 
            this.WriteToLogFileCheckBox.AutoSize = true;
            this.WriteToLogFileCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.WriteToLogFileCheckBox.Location = new System.Drawing.Point(154, 95);
            this.WriteToLogFileCheckBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.WriteToLogFileCheckBox.Name = "WriteToLogFileCheckBox";
            this.WriteToLogFileCheckBox.Size = new System.Drawing.Size(22, 21);
            this.WriteToLogFileCheckBox.TabIndex = 8;
            this.WriteToLogFileCheckBox.Tag = "Check this box to have all messages written to the ZalveroSys.log file.";
            this.WriteToLogFileCheckBox.UseVisualStyleBackColor = true;
            this.WriteToLogFileCheckBox.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // WriteToLogFileLabel
            // 
            this.WriteToLogFileLabel.Location = new System.Drawing.Point(9, 88);
            this.WriteToLogFileLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.WriteToLogFileLabel.Name = "WriteToLogFileLabel";
            this.WriteToLogFileLabel.Size = new System.Drawing.Size(136, 35);
            this.WriteToLogFileLabel.TabIndex = 7;
            this.WriteToLogFileLabel.Text = "Write to Log File:";
            this.WriteToLogFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ExeFolderBrowserButton
            // 
            this.ExeFolderBrowserButton.Location = new System.Drawing.Point(954, 12);
            this.ExeFolderBrowserButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ExeFolderBrowserButton.Name = "ExeFolderBrowserButton";
            this.ExeFolderBrowserButton.Size = new System.Drawing.Size(38, 35);
            this.ExeFolderBrowserButton.TabIndex = 2;
            this.ExeFolderBrowserButton.Tag = "Click to browse for the RMS folder.";
            this.ExeFolderBrowserButton.Text = "...";
            this.ExeFolderBrowserButton.Click += new System.EventHandler(this.ExeFolderBrowserButton_Click);
            this.ExeFolderBrowserButton.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // PluginsLabel
            // 
            this.PluginsLabel.Location = new System.Drawing.Point(9, 123);
            this.PluginsLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.PluginsLabel.Name = "PluginsLabel";
            this.PluginsLabel.Size = new System.Drawing.Size(136, 35);
            this.PluginsLabel.TabIndex = 9;
            this.PluginsLabel.Text = "Plugins:";
            this.PluginsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PluginDataGridView
            // 
            this.PluginDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.PluginDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.PluginDataGridView.Location = new System.Drawing.Point(154, 126);
            this.PluginDataGridView.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.PluginDataGridView.Name = "PluginDataGridView";
            this.PluginDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.PluginDataGridView.Size = new System.Drawing.Size(838, 191);
            this.PluginDataGridView.TabIndex = 10;
            // 
            // DeleteButton
            // 
            this.DeleteButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.DeleteButton.Image = ((System.Drawing.Image)(resources.GetObject("DeleteButton.Image")));
            this.DeleteButton.Location = new System.Drawing.Point(1002, 163);
            this.DeleteButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new System.Drawing.Size(38, 32);
            this.DeleteButton.TabIndex = 12;
            this.DeleteButton.Tag = "Click to remove the selected plugin.";
            this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            this.DeleteButton.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // AddButton
            // 
            this.AddButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.AddButton.Image = ((System.Drawing.Image)(resources.GetObject("AddButton.Image")));
            this.AddButton.Location = new System.Drawing.Point(1002, 123);
            this.AddButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new System.Drawing.Size(38, 35);
            this.AddButton.TabIndex = 11;
            this.AddButton.Tag = "Click to add a plugin to this service.";
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            this.AddButton.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // SetupButton
            // 
            this.SetupButton.Location = new System.Drawing.Point(154, 332);
            this.SetupButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.SetupButton.Name = "SetupButton";
            this.SetupButton.Size = new System.Drawing.Size(141, 35);
            this.SetupButton.TabIndex = 13;
            this.SetupButton.Tag = "Click to set up the selected plugin";
            this.SetupButton.Text = "Setup";
            this.SetupButton.Click += new System.EventHandler(this.SetupButton_Click);
            this.SetupButton.MouseHover += new System.EventHandler(this.SetTooltip);
            // 
            // Configuration
            // 
            this.AcceptButton = this.OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(1053, 428);
            this.Controls.Add(this.SetupButton);
            this.Controls.Add(this.DeleteButton);
            this.Controls.Add(this.AddButton);
            this.Controls.Add(this.PluginDataGridView);
            this.Controls.Add(this.PluginsLabel);
            this.Controls.Add(this.ExeFolderBrowserButton);
            this.Controls.Add(this.WriteToLogFileLabel);
            this.Controls.Add(this.WriteToLogFileCheckBox);
            this.Controls.Add(this.PasswordTextBox);
            this.Controls.Add(this.PasswordLabel);
            this.Controls.Add(this.UsernameTextBox);
            this.Controls.Add(this.UsernameLabel);
            this.Controls.Add(this.RMSFolderTextBox);
            this.Controls.Add(this.RMSFolderLabel);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.Name = "Configuration";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "xxx - Configuration";
            this.Load += new System.EventHandler(this.Configuration_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PluginDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
