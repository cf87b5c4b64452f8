namespace QuaveVik.Zalvero.Export.Service
{
    using System;
    using System.IO;
    using System.ServiceProcess;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Windows.Forms;
    using QuaveVik.Zalvero.Common;
    using QuaveVik.Zalvero.Common.DataAccess;
    using QuaveVik.Zalvero.ImportExport.Objects;
    using QuaveVik.Zalvero.SendMail;
    using System.Xml.Linq;
    using System.Xml.XPath;
    using System.Text;
    using System.Diagnostics;

    public class Configuration : System.Windows.Forms.Form
    {
        #region Fields (15) 

        private ImportExportSettings _importExportSettings;
        private DBHelper _dbHelper;

        private const string cExportDeliveryNode = "ExportDelivery";
        private const string cExportDeliveryTypeAttribute = "Type";
        private const string cPluginSettingsNode = "ExportServicePluginSettings";
        private const string cEmailDefaultsNode = "EmailDefaults";
        private const string cFtpSettingsNode = "FtpSettings";
        private const string cFileSettingsNode = "FileSettings";
        private const string cWebSvcsSettingsNode = "WebServiceSettings";
        private const string cSftpSettingsNode = "SftpSettings";

        private string _configPath = string.Empty;
        private string _productName = string.Empty;
        private string _executablePath = string.Empty;
        private string _executableName = string.Empty;
        private string _originalRMSPath = string.Empty;

        #endregion Fields 

        #region Properties (1) 

        private string ConfigFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, _configPath); }
        }

        #endregion Properties 

        #region Constructors (1) 

        public Configuration()
        {
            InitializeComponent();

            PasswordLabel.Text = String.Format("{0} Password:", "ZALVERO");
            UsernameTextBox.Tag = String.Format("Enter a valid username that this service will log into {0} as.", "ZALVERO");
            UsernameLabel.Text = String.Format("{0} Username:", "ZALVERO");

            using (AssemblyInfo ai = new AssemblyInfo(Assembly.GetExecutingAssembly()))
            {
                _productName = ai.Product;
                _executablePath = ai.ExecutablePath;
                _executableName = ai.ExecutableName;
            }
      
        }

        #endregion Constructors 

        #region Methods (19) 

        // Private Methods (19) 

        private IExport GetPlugin(string fullPath)
        {
            IExport plugin  = null;
            if (!File.Exists(fullPath))
            {
                return plugin;
            }

            Assembly assembly = Assembly.LoadFile(fullPath);
          
            foreach (Type type in assembly.GetTypes())
            {
                Type iface = type.GetInterface("QuaveVik.Zalvero.ImportExport.Objects.IExport");

                if (null != iface)  // if it's not null, we found the Interface we're looking for!!!  Ok to Create instance of type.
                {
                    plugin = assembly.CreateInstance(type.FullName) as IExport;
                    break;
                }
            }
            
            return plugin;
        }

        private bool SetupIsEnabled()
        {
            bool enabled = false;
            if (RMSFolderTextBox.Text.Trim() != string.Empty && PluginDataGridView.RowCount > 0 )
            {
                enabled = true;
            }

            return enabled;
        }

        private void ExeFolderBrowserButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    RMSFolderTextBox.Text = folderBrowserDialog.SelectedPath;
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.ToString(), _productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            bool added = false;
            
            try
            {
                PluginList plugins = new PluginList();
                plugins.ShowDialog();

                if (plugins.SelectedPlugins.Count > 0)
                {
                    string selectedPluginPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Properties.Settings.Default.PluginsDirectory);
                    foreach (string p in plugins.SelectedPlugins)
                    {
                        added = false;

                        // This does not allow the same plugin twice to be added...
                        for (int i = 0; i <= PluginDataGridView.RowCount - 1; i++)
                        {
                            if (PluginDataGridView.Rows[i].Cells[1].Value.ToString() == p) // PluginName or AssemblyName
                            {
                                added = true;
                                break;
                            }
                        }
                        if (added == false)
                        {
                        Assembly pluginAssembly = Assembly.LoadFile(Path.Combine(selectedPluginPath, p));
                        AssemblyInfo ai = new AssemblyInfo(pluginAssembly);

                        foreach (Type type in pluginAssembly.GetTypes())
                        {
                            if (type.Name == "Main") // Main is not part of the Interface.  Only way to get the pluginId.
                            {
                                    string pluginId = string.Empty;
                                    IExport ie = (pluginAssembly.CreateInstance(type.FullName) as IExport);
                                    IPlugin plugin = ie;
                                    pluginId = plugin.PluginId;
                                    int count = PluginDataGridView.Rows.Add();
                                    PluginDataGridView.Rows[count].Cells[0].Value = pluginId;
                                    PluginDataGridView.Rows[count].Cells[1].Value = p;
                                    pluginAssembly = null;
                                }
                            }
                        }
                    }
                }

                if (plugins != null)
                {
                    plugins = null;
                }

                SetupButton.Enabled = SetupIsEnabled();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.ToString(), _productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            try
            {
                PluginDataGridView.Rows.Remove(PluginDataGridView.CurrentRow);
                SetupButton.Enabled = SetupIsEnabled();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.ToString(), _productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OK_Click(object sender, EventArgs e)
        {
            bool proceed = true;
            string errorMessage = string.Empty;
            QuasaLin zalveroEnv = null;
            
            try
            {
                ExportServiceSettings settings = new ExportServiceSettings();

                // Validate Export Directory
                if (Path.IsPathRooted(RMSFolderTextBox.Text) == false)
                {
                    proceed = false;
                    errorMessage = "Invalid RMS Folder specified.  Path must be fully qualified.";
                }
                else
                {
                    settings.ExeFolder = RMSFolderTextBox.Text;
                }

                if (proceed)
                {
                    // Validate credentials
                    zalveroEnv = new QuasaLin(RMSFolderTextBox.Text, true);

                    try
                    {
                        using (LoginHelper loginHelperObj = new LoginHelper(zalveroEnv, UsernameTextBox.Text))
                        {
                            if (!loginHelperObj.ZalveroLogin(UsernameTextBox.Text, PasswordTextBox.Text))
                            {
                                throw new Exception( loginHelperObj.LastErrorMessage );
                            }

                            loginHelperObj.ZalveroLogoff();
                        }
                    }
                    catch (FileNotFoundException ex)
                    {
                        MessageBox.Show(String.Format("{0}{1}Filename:  {2}", ex.Message, Environment.NewLine, ex.FileName), _productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, _productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    settings.Username = UsernameTextBox.Text;
                    settings.Password = PasswordTextBox.Text;
                    settings.WriteToLogFile = WriteToLogFileCheckBox.Checked;
                    settings.PollingInterval = Double.Parse(PollingIntervalTextBox.Text);

                    // Loop through all the plugins in the datagridview.  Get name and assembly and store in settings.
                    for (int i = 0; i <= PluginDataGridView.RowCount - 1; i++)
                    {
                        ExportPluginSettings pluginSettings = new ExportPluginSettings();
                        pluginSettings.DisplayName = PluginDataGridView.Rows[i].Cells[0].Value.ToString();
                        pluginSettings.AssemblyName = PluginDataGridView.Rows[i].Cells[1].Value.ToString();
                        if (PluginDataGridView.Rows[i].Cells[2].Value != null)
                        {
                            pluginSettings.Enabled = (Boolean)(PluginDataGridView.Rows[i].Cells[2].Value);
                        }

                        settings.PluginSettingsList.Add(pluginSettings);
                        pluginSettings = null;
                    }

                    // Check if the system path to import was modified, because option to activate/deactivate will not be enabled
                    if((_originalRMSPath != RMSFolderTextBox.Text) && zalveroEnv.MultiAgencyIsActivated())
                    {
                        MessageBox.Show("We have detected you are running in a Multi-Agency system.  Please ensure all agency settings have been configured correctly in Multi-Agency Setup.", _productName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

                if (proceed)
                {
                    // Save ImportExportSettings
                    ImportExportSettings.SaveExportSettings(settings, ConfigFile);
                    settings = null;

                    //Only restart services if we are running from a Service
                    if (!Debugger.IsAttached)
                    {
                        using (ServiceController windowsService = new ServiceController())
                        {
                            windowsService.MachineName = ".";
                            windowsService.ServiceName = _executableName;

                            //If service is running, ask user if they want to restart, else ask if they want to start
                            switch (windowsService.Status)
                            {
                                case ServiceControllerStatus.Stopped:
                                    if (MessageBox.Show("The service is now configured.  Would you like to start the " + _productName + "?", _productName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        windowsService.Start();
                                    }
                                    break;
                                case ServiceControllerStatus.Running:
                                    if (MessageBox.Show("The service is now configured.  Would you like to restart the " + _productName + "?", _productName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        int startTime = Environment.TickCount;
                                        TimeSpan serviceTimeout = TimeSpan.FromMilliseconds(10000);
                                        windowsService.Stop();
                                        windowsService.WaitForStatus(ServiceControllerStatus.Stopped, serviceTimeout);

                                        int endTime = Environment.TickCount;
                                        serviceTimeout = TimeSpan.FromMilliseconds(10000 - ( endTime - startTime ));
                                        windowsService.Start();
                                    }
                                    break;
                            }
                        }
                    }
        
                    // Close out nicely
                    this.Close();
                }
                else
                {
                    throw new Exception(errorMessage);
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.ToString(), _productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                zalveroEnv = null;
            }
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Configuration_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = _productName + " - Configuration";
                int count = 0;                

                _configPath = Path.Combine(Properties.Settings.Default.ConfigDirectory, Properties.Settings.Default.ConfigFileName);

                _importExportSettings = ImportExportSettings.CreateInstance(ConfigFile);

                // Path to other services folder
                RMSFolderTextBox.Text = _importExportSettings.ExeFolder;
                UsernameTextBox.Text = _importExportSettings.Username;
                PasswordTextBox.Text = _importExportSettings.Password;
                WriteToLogFileCheckBox.Checked = _importExportSettings.WriteToLogFile;
                PollingIntervalTextBox.Text = _importExportSettings.PollingInterval.ToString();                

                // Configure the grid
                DataGridViewTextBoxColumn displayName = new DataGridViewTextBoxColumn();
                displayName.Name = "Name";
                displayName.ReadOnly = true;
                PluginDataGridView.Columns.Add(displayName);

                DataGridViewTextBoxColumn assemblyName = new DataGridViewTextBoxColumn();
                assemblyName.Name = "Assembly Name";
                assemblyName.ReadOnly = true;
                PluginDataGridView.Columns.Add(assemblyName);

                DataGridViewCheckBoxColumn enabled = new DataGridViewCheckBoxColumn();
                enabled.Name = ("Enabled");
                PluginDataGridView.Columns.Add(enabled);
                
                PluginDataGridView.AutoSize = false;
                PluginDataGridView.AllowUserToAddRows = false;

                PluginDataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // Load the configured grid plus the plugin configeration settings
                if (File.Exists(ConfigFile) == false)
                {
                    using (FileHelper fileHelper = new FileHelper())
                    {
                        fileHelper.EnsureFolderExists(Path.Combine(_executablePath, Properties.Settings.Default.ConfigDirectory));
                        StringBuilder settingsContents = new StringBuilder();
                        settingsContents.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                        settingsContents.AppendLine("<Settings />");
                        fileHelper.OverwriteFile(ConfigFile, settingsContents.ToString());
                    }
                }

                XPathDocument doc = new XPathDocument(ConfigFile);
                XPathNavigator nav = doc.CreateNavigator();
                XPathExpression pathToSettings = nav.Compile("/Settings/Plugins/Plugin");
                XPathNodeIterator nodeIterator = nav.Select(pathToSettings);
                XPathNavigator currentNode = null;

                while (nodeIterator.MoveNext())
                {
                    count += 1;
                    PluginDataGridView.RowCount = count; // set rowcount to however many plugins are in file
                    currentNode = nodeIterator.Current;
                    PluginDataGridView.Rows[count - 1].Cells[0].Value = currentNode.GetAttribute("Name", "");
                    PluginDataGridView.Rows[count - 1].Cells[1].Value = currentNode.GetAttribute("AssemblyName", "");
                    PluginDataGridView.Rows[count - 1].Cells[2].Value = Convert.ToBoolean(currentNode.GetAttribute("Enabled", ""));
                }

                SetupButton.Enabled = SetupIsEnabled();

                _originalRMSPath = RMSFolderTextBox.Text;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.ToString(), _productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        ///     Wire this to the OnMouseHover event for all controls to set the ToolTip text.
        /// </summary>
        private void OnMouseHover(object sender, EventArgs e) 
        {
            System.Windows.Forms.Control current = (System.Windows.Forms.Control)sender;
            if (!String.IsNullOrWhiteSpace(current.Tag.ToString()))
            {
                toolTip.SetToolTip(current, current.Tag.ToString());
            }
        }

        private void OnLeave(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(System.Windows.Forms.TextBox))
            {
                TextBox sendingTextBox = (TextBox)sender;
                sendingTextBox.Text = sendingTextBox.Text.Trim();
            }
        }
        
        /// <summary>
        ///     Validates control when leaving.
        /// </summary>
        private void OnValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (sender.GetType() == typeof(System.Windows.Forms.TextBox))
            {
                TextBox sendingTextBox = (TextBox)sender;

                switch (sendingTextBox.Name)
                {
                    case "UsernameTextBox":
                        sendingTextBox.Text = sendingTextBox.Text.ToUpper();
                        break;
                    
                    case "RMSFolderTextBox":
                        SetupButton.Enabled = SetupIsEnabled();
                        break;

                    case "PollingIntervalTextBox":
                        if (StringHelper.IsPositiveNumeric(sendingTextBox.Text) == false || sendingTextBox.Text == "0")
                        {
                            e.Cancel = true;
                            errorProvider.SetError(sendingTextBox, "Enter a valid Polling Interval (greater than zero) in minutes");
                        }
                        else
                        {
                            errorProvider.SetError(sendingTextBox, "");
                        }
                        break;
                }              
            }
        }

        private bool SavePluginDeliverySettings(ExportDeliveryMethod method, IExport plugin)
        {
            StringBuilder settingsContents = new StringBuilder();
            string settingsString = string.Empty;

            settingsContents.AppendLine(@"<?xml version=""1.0"" encoding=""utf-8""?>");

            switch (method.Type)
            {
                case ExportDeliveryType.Email:
                    settingsString = ((EmailSettings)method.Settings).writeXML();
                    break;

                case ExportDeliveryType.File:
                    settingsString = ((FileSettings)method.Settings).writeXML();
                    break;

                case ExportDeliveryType.Ftp:
                    settingsString = ((FtpSettings)method.Settings).writeXML();
                    break;

                case ExportDeliveryType.WebService:
                    settingsString = ((WebServiceSettings)method.Settings).writeXML();
                    break;

                case ExportDeliveryType.Sftp:
                    settingsString = ((SftpSettings)method.Settings).writeXML();
                    break;
            };

            settingsContents.AppendLine("<" + cExportDeliveryNode + " Type=\"" + method.Type + "\">");
            settingsContents.AppendLine(settingsString);
            settingsContents.AppendLine("</" + cExportDeliveryNode + ">");

            _dbHelper.SaveSetting("EXPDELIVRY", settingsContents.ToString(), plugin.ZalveroSystem, "#AGENCY", "#CURRENT AGENCY#", true, plugin.PluginId);

            return true;
        }

        private ExportDeliveryMethod GetPluginDeliveryMethod(IExport plugin)
        {
            ExportDeliveryMethod method = new ExportDeliveryMethod();
            string deliveryMethodSettings = string.Empty;

            if (plugin.PluginId == "MORPHO")
            {
                if (plugin.DeliveryMethodsAvailable != null && plugin.DeliveryMethodsAvailable.Count > 0)
                {
                    string deliveryMethod = _dbHelper.GetSetting(plugin.PluginId, plugin.ZalveroSystem, "#AGENCY", "#CURRENT AGENCY#");

                    if (!String.IsNullOrWhiteSpace(deliveryMethod))
                    {
                        deliveryMethodSettings = deliveryMethod;
                    }
                    else
                    {
                        deliveryMethodSettings = new ExportServiceDynamicPluginSettings(plugin.Settings, plugin.EditableSettings).GetDefaultSettings();
                    }
                }

                if (!String.IsNullOrWhiteSpace(deliveryMethodSettings))
                {
                    StringBuilder settingsContents = new StringBuilder();
                    settingsContents.AppendLine(@"<?xml version=""1.0"" encoding=""utf-8""?>");
                    settingsContents.AppendLine("<" + cExportDeliveryNode + " Type=\"" + plugin.DeliveryMethodsAvailable[0].Type + "\">");

                    settingsContents.Append(deliveryMethodSettings);

                    settingsContents.AppendLine("</" + cExportDeliveryNode + ">");
                        
                    deliveryMethodSettings = settingsContents.ToString();

                    XAttribute deliveryType = XDocument.Parse(deliveryMethodSettings.Trim())
                                                .Element(cExportDeliveryNode)
                                                .Attribute(cExportDeliveryTypeAttribute);

                    method.Type = (ExportDeliveryType)Enum.Parse(typeof(ExportDeliveryType), deliveryType.Value);
                    method.Settings = new ExportServiceDynamicPluginSettings();
                }
                else
                {
                    method.Settings = new ExportServiceDynamicPluginSettings();
                }
            }
            else
            {
                deliveryMethodSettings = _dbHelper.GetSetting("EXPDELIVRY", plugin.ZalveroSystem, "#AGENCY", "#CURRENT AGENCY#", plugin.PluginId);
                if (!String.IsNullOrWhiteSpace(deliveryMethodSettings))
                {
                    XElement rootElement = XDocument.Parse(deliveryMethodSettings.Trim()).Element(cExportDeliveryNode);
                    XAttribute deliveryType = rootElement.Attribute(cExportDeliveryTypeAttribute);

                    method.Type = (ExportDeliveryType)Enum.Parse(typeof(ExportDeliveryType), deliveryType.Value);

                    switch (method.Type)
                    {
                        case ExportDeliveryType.Email:
                            method.Settings = new EmailSettings(rootElement.Element(cEmailDefaultsNode).ToString());
                            break;
                        case ExportDeliveryType.File:
                            method.Settings = new FileSettings(rootElement.Element(cFileSettingsNode).ToString());
                            break;
                        case ExportDeliveryType.Ftp:
                            method.Settings = new FtpSettings(rootElement.Element(cFtpSettingsNode).ToString());
                            break;
                        case ExportDeliveryType.WebService:
                            method.Settings = new WebServiceSettings(rootElement.Element(cWebSvcsSettingsNode).ToString());
                            break;
                        case ExportDeliveryType.Sftp:
                            method.Settings = new SftpSettings(rootElement.Element(cSftpSettingsNode).ToString());
                            break;
                    }
                }
            }

            return method;
        }

        private void SetupButton_Click(object sender, EventArgs e)
        {
            try
            {
                ExportServiceSettings settings = new ExportServiceSettings();

                // Validate Export Directory
                if (RMSFolderTextBox.Text == String.Empty)
                {
                    throw new Exception("Please enter a fully qualified path to the RMS executable folder.");
                }
                else if (Path.IsPathRooted(RMSFolderTextBox.Text) == false)
                {
                    throw new Exception("Invalid RMS Folder specified.  Path must be fully qualified.");
                }
                else
                {
                    settings.ExeFolder = RMSFolderTextBox.Text;      
                }

                using (FileHelper fileHelper = new FileHelper())
                {
                    if (Directory.Exists(fileHelper.GetUNCPath(settings.ExeFolder)) == false)
                    {
                        throw new Exception("Invalid RMS Folder specified. RMS folder '" + fileHelper.GetUNCPath(settings.ExeFolder) + "' does not exist.");
                    }

                    QuasaLin zalveroEnv = new QuasaLin(settings.ExeFolder, true);
                    _dbHelper = new DBHelper(zalveroEnv, UsernameTextBox.Text);

                    if (PluginDataGridView.RowCount > 0)
                    {                        
                        string currentFile = PluginDataGridView.CurrentRow.Cells[1].Value.ToString();
                        string pluginPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileHelper.FixPath(Properties.Settings.Default.PluginsDirectory));
                        IExport plugin = GetPlugin(Path.Combine(pluginPath, currentFile));

                        if (string.IsNullOrWhiteSpace(plugin.ZalveroSystem))
                        {
                            plugin.ZalveroSystem = zalveroEnv.CurrentSystem.ToString().ToUpper();
                        }

                        switch (plugin.PluginId)
                        {
                            case "NHJ1CMPEXP":
                            case "NHJ1POEXP":
                            case "GENRMS":
                            case "SYVONIA":
                                {
                                    ExportDeliveryMethod method = GetPluginDeliveryMethod(plugin);
                                    PluginConfiguration config = null;
                                    switch (method.Type)
                                    {
                                        case ExportDeliveryType.Email:
                                            config = new PluginConfiguration(plugin, _dbHelper, (EmailSettings)method.Settings, plugin.DeliveryMethodsAvailable);
                                            break;
                                        case ExportDeliveryType.File:
                                            config = new PluginConfiguration(plugin, _dbHelper, (FileSettings)method.Settings, plugin.DeliveryMethodsAvailable);
                                            break;
                                        case ExportDeliveryType.Ftp:
                                            config = new PluginConfiguration(plugin, _dbHelper, (FtpSettings)method.Settings, plugin.DeliveryMethodsAvailable);
                                            break;
                                        case ExportDeliveryType.WebService:
                                            config = new PluginConfiguration(plugin, _dbHelper, (WebServiceSettings)method.Settings, plugin.DeliveryMethodsAvailable);
                                            break;
                                        case ExportDeliveryType.Sftp:
                                            config = new PluginConfiguration(plugin, _dbHelper, (SftpSettings)method.Settings, plugin.DeliveryMethodsAvailable);
                                            break;
                                    }

                                    config.ShowDialog();

                                    if (config.SaveForm)
                                    {
                                        method.Settings = config.Settings;
                                        method.Type = config.DeliveryType;
                                        config = null;
                                        SavePluginDeliverySettings(method, plugin);
                                    }

                                    method = null;
                                }
                                break;

                            case "PELVALIO":
                                
                                {
                                    ExportDeliveryMethod method = GetPluginDeliveryMethod(plugin);
                                    PluginConfiguration config = null;
                                    switch (method.Type)
                                    {
                                        case ExportDeliveryType.Email:
                                            config = new PluginConfiguration(plugin, _dbHelper, (EmailSettings)method.Settings, plugin.DeliveryMethodsAvailable);
                                            break;
                                        case ExportDeliveryType.File:
                                            config = new PluginConfiguration(plugin, _dbHelper, (FileSettings)method.Settings, plugin.DeliveryMethodsAvailable);
                                            break;
                                        case ExportDeliveryType.Ftp:
                                            config = new PluginConfiguration(plugin, _dbHelper, (FtpSettings)method.Settings, plugin.DeliveryMethodsAvailable);
                                            break;
                                        case ExportDeliveryType.WebService:
                                            config = new PluginConfiguration(plugin, _dbHelper, (WebServiceSettings)method.Settings, plugin.DeliveryMethodsAvailable);
                                            break;
                                        case ExportDeliveryType.Sftp:
                                            config = new PluginConfiguration(plugin, _dbHelper, (SftpSettings)method.Settings, plugin.DeliveryMethodsAvailable);
                                            break;
                                    }

                                    config.ShowDialog();

                                    if (config.SaveForm)
                                    {
                                        method.Settings = config.Settings;
                                        method.Type = config.DeliveryType;
                                        config = null;
                                        SavePluginDeliverySettings(method, plugin);
                                    }

                                    method = null;
                                }
                                break;

                            case "NHJ1CITEXP":
                                
                                string currentAgency = _dbHelper.GetSetting(plugin.PluginId, plugin.ZalveroSystem, "#AGENCY", "#CURRENT AGENCY#");

                                ExportServicePluginSettings pluginSettings = new ExportServicePluginSettings(plugin);
                                pluginSettings = new ExportServicePluginSettings(plugin, currentAgency);

                                pluginSettings.SettingsDictionary = plugin.Settings;

                                // Delete old settings that pertain to ExportDeliveryType.File DestinationPathUsername and DestinationPathPassword  
                                pluginSettings.DynamicSettings.EditableSettings.Remove("DestinationPathUsername");
                                pluginSettings.DynamicSettings.EditableSettings.Remove("DestinationPathUserPassword");

                                //To capture settings from legacy services setup if any, first time save only: Upgrade scenario
                                if (pluginSettings.SettingsDictionary == null || String.IsNullOrWhiteSpace(pluginSettings.DynamicSettings.PluginSettingsCollection["DestinationPath"].Value))
                                {
                                    string deliveryMethod = _dbHelper.GetSetting("EXPDELIVRY", plugin.ZalveroSystem, "#AGENCY", "#CURRENT AGENCY#", plugin.PluginId);

                                    if (!String.IsNullOrWhiteSpace(deliveryMethod))
                                    {
                                        FileSettings defaultSettings = new FileSettings(
                                                                                XDocument.Parse(deliveryMethod.Trim())
                                                                                .Element(cExportDeliveryNode)
                                                                                .Element(cFileSettingsNode)
                                                                                .ToString());
                                        
                                        pluginSettings.DynamicSettings.PluginSettingsCollection["DestinationPath"].Value = defaultSettings.ServerFolder;
                                        pluginSettings.SetDictionarySetting("DestinationPath", defaultSettings.ServerFolder);
                                        
                                        _dbHelper.SaveSetting(plugin.PluginId, pluginSettings.GetSettingsXml(), plugin.ZalveroSystem, "#AGENCY", String.Empty);
                                    }
                                }

                                using (DynamicPluginConfiguration dynamicConfig = new DynamicPluginConfiguration(plugin, _dbHelper))
                                {
                                    dynamicConfig.ShowDialog();
                                }
                                break;

                            default:
                                using (DynamicPluginConfiguration dynamicConfig = new DynamicPluginConfiguration(plugin, _dbHelper))
                                {
                                    dynamicConfig.ShowDialog();
                                }
                                break;
                        }

                        plugin = null;
                    }
                    else
                    {
                        throw new Exception("Please select at least one Plugin before clicking Setup.");
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.ToString(), _productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion Methods 
        #region Windows Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Fields

        internal System.Windows.Forms.Button Cancel;
        internal System.Windows.Forms.Button OK;
        internal System.Windows.Forms.TextBox RMSFolderTextBox;
        internal System.Windows.Forms.Label RMSFolderLabel;
        internal System.Windows.Forms.TextBox PasswordTextBox;
        internal System.Windows.Forms.Label PasswordLabel;
        internal System.Windows.Forms.TextBox UsernameTextBox;
        internal System.Windows.Forms.Label UsernameLabel;
        private System.Windows.Forms.CheckBox WriteToLogFileCheckBox;
        internal System.Windows.Forms.Label WriteToLogFileLabel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        internal System.Windows.Forms.Button ExeFolderBrowserButton;
        internal System.Windows.Forms.Label PluginsLabel;
        private System.Windows.Forms.DataGridView PluginDataGridView;
        internal System.Windows.Forms.Button DeleteButton;
        internal System.Windows.Forms.Button AddButton;
        private System.Windows.Forms.ToolTip toolTip;
        internal System.Windows.Forms.Button SetupButton;
        internal System.Windows.Forms.TextBox PollingIntervalTextBox;
        internal System.Windows.Forms.Label PollingIntervalLabel;
        internal System.Windows.Forms.Label MinutesLabel;
        private System.Windows.Forms.ErrorProvider errorProvider;

        #endregion

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.PollingIntervalTextBox = new System.Windows.Forms.TextBox();
            this.PollingIntervalLabel = new System.Windows.Forms.Label();
            this.MinutesLabel = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.PluginDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(852, 382);
            this.Cancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(141, 35);
            this.Cancel.TabIndex = 17;
            this.Cancel.Tag = "Click to cancel your changes.";
            this.Cancel.Text = "Cancel";
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            this.Cancel.MouseHover += new System.EventHandler(this.OnMouseHover);
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(852, 337);
            this.OK.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(141, 35);
            this.OK.TabIndex = 16;
            this.OK.Tag = "Click to save your changes.";
            this.OK.Text = "OK";
            this.OK.Click += new System.EventHandler(this.OK_Click);
            this.OK.MouseHover += new System.EventHandler(this.OnMouseHover);
            // 
            // RMSFolderTextBox
            // 
            this.RMSFolderTextBox.Location = new System.Drawing.Point(154, 17);
            this.RMSFolderTextBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.RMSFolderTextBox.Name = "RMSFolderTextBox";
            this.RMSFolderTextBox.Size = new System.Drawing.Size(788, 26);
            this.RMSFolderTextBox.TabIndex = 1;
            this.RMSFolderTextBox.Tag = "Enter the path to the RMS folder.";
            this.RMSFolderTextBox.Leave += new System.EventHandler(this.OnLeave);
            this.RMSFolderTextBox.MouseHover += new System.EventHandler(this.OnMouseHover);
            this.RMSFolderTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidating);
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
            this.PasswordTextBox.Location = new System.Drawing.Point(675, 55);
            this.PasswordTextBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.PasswordTextBox.Name = "PasswordTextBox";
            this.PasswordTextBox.PasswordChar = '*';
            this.PasswordTextBox.Size = new System.Drawing.Size(316, 26);
            this.PasswordTextBox.TabIndex = 6;
            this.PasswordTextBox.Tag = "Enter the valid password for the corresponding username.";
            this.PasswordTextBox.Leave += new System.EventHandler(this.OnLeave);
            this.PasswordTextBox.MouseHover += new System.EventHandler(this.OnMouseHover);
            // 
            // PasswordLabel
            // 
            this.PasswordLabel.Location = new System.Drawing.Point(534, 52);
            this.PasswordLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.PasswordLabel.Name = "PasswordLabel";
            this.PasswordLabel.Size = new System.Drawing.Size(144, 35);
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
            this.UsernameTextBox.Leave += new System.EventHandler(this.OnLeave);
            this.UsernameTextBox.MouseHover += new System.EventHandler(this.OnMouseHover);
            this.UsernameTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidating);
            // 
            // UsernameLabel
            // 
            this.UsernameLabel.Location = new System.Drawing.Point(9, 52);
            this.UsernameLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.UsernameLabel.Name = "UsernameLabel";
            this.UsernameLabel.Size = new System.Drawing.Size(147, 35);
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
            this.WriteToLogFileCheckBox.MouseHover += new System.EventHandler(this.OnMouseHover);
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
            this.ExeFolderBrowserButton.MouseHover += new System.EventHandler(this.OnMouseHover);
            // 
            // PluginsLabel
            // 
            this.PluginsLabel.Location = new System.Drawing.Point(9, 128);
            this.PluginsLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.PluginsLabel.Name = "PluginsLabel";
            this.PluginsLabel.Size = new System.Drawing.Size(136, 35);
            this.PluginsLabel.TabIndex = 11;
            this.PluginsLabel.Text = "Plugins:";
            this.PluginsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PluginDataGridView
            // 
            this.PluginDataGridView.AllowUserToAddRows = false;
            this.PluginDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.PluginDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.PluginDataGridView.Location = new System.Drawing.Point(154, 131);
            this.PluginDataGridView.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.PluginDataGridView.Name = "PluginDataGridView";
            this.PluginDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.PluginDataGridView.Size = new System.Drawing.Size(838, 191);
            this.PluginDataGridView.TabIndex = 12;
            // 
            // DeleteButton
            // 
            this.DeleteButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.DeleteButton.Image = ((System.Drawing.Image)(resources.GetObject("DeleteButton.Image")));
            this.DeleteButton.Location = new System.Drawing.Point(1002, 168);
            this.DeleteButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new System.Drawing.Size(38, 32);
            this.DeleteButton.TabIndex = 14;
            this.DeleteButton.Tag = "Click to remove the selected plugin.";
            this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            this.DeleteButton.MouseHover += new System.EventHandler(this.OnMouseHover);
            // 
            // AddButton
            // 
            this.AddButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.AddButton.Image = ((System.Drawing.Image)(resources.GetObject("AddButton.Image")));
            this.AddButton.Location = new System.Drawing.Point(1002, 128);
            this.AddButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new System.Drawing.Size(38, 35);
            this.AddButton.TabIndex = 13;
            this.AddButton.Tag = "Click to add a plugin to this service.";
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            this.AddButton.MouseHover += new System.EventHandler(this.OnMouseHover);
            // 
            // SetupButton
            // 
            this.SetupButton.Location = new System.Drawing.Point(154, 337);
            this.SetupButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.SetupButton.Name = "SetupButton";
            this.SetupButton.Size = new System.Drawing.Size(141, 35);
            this.SetupButton.TabIndex = 15;
            this.SetupButton.Tag = "Click to set up the selected plugin";
            this.SetupButton.Text = "Setup";
            this.SetupButton.Click += new System.EventHandler(this.SetupButton_Click);
            this.SetupButton.MouseHover += new System.EventHandler(this.OnMouseHover);
            // 
            // PollingIntervalTextBox
            // 
            this.PollingIntervalTextBox.Location = new System.Drawing.Point(675, 91);
            this.PollingIntervalTextBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.PollingIntervalTextBox.Name = "PollingIntervalTextBox";
            this.PollingIntervalTextBox.Size = new System.Drawing.Size(106, 26);
            this.PollingIntervalTextBox.TabIndex = 10;
            this.PollingIntervalTextBox.Tag = "Enter the amount of time (in minutes) to wait between database polls.";
            this.PollingIntervalTextBox.Leave += new System.EventHandler(this.OnLeave);
            this.PollingIntervalTextBox.MouseHover += new System.EventHandler(this.OnMouseHover);
            this.PollingIntervalTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.OnValidating);
            // 
            // PollingIntervalLabel
            // 
            this.PollingIntervalLabel.Location = new System.Drawing.Point(514, 86);
            this.PollingIntervalLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.PollingIntervalLabel.Name = "PollingIntervalLabel";
            this.PollingIntervalLabel.Size = new System.Drawing.Size(136, 35);
            this.PollingIntervalLabel.TabIndex = 9;
            this.PollingIntervalLabel.Text = "Polling Interval:";
            this.PollingIntervalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MinutesLabel
            // 
            this.MinutesLabel.Location = new System.Drawing.Point(810, 88);
            this.MinutesLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.MinutesLabel.Name = "MinutesLabel";
            this.MinutesLabel.Size = new System.Drawing.Size(118, 35);
            this.MinutesLabel.TabIndex = 18;
            this.MinutesLabel.Text = "(minutes)";
            this.MinutesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // Configuration
            // 
            this.AcceptButton = this.OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(1053, 432);
            this.Controls.Add(this.MinutesLabel);
            this.Controls.Add(this.PollingIntervalTextBox);
            this.Controls.Add(this.PollingIntervalLabel);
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
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
