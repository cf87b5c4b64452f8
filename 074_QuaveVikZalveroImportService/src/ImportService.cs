using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using System.Xml.XPath;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Import.Service.Properties;

namespace QuaveVik.Zalvero.Import.Service
{
    /// <summary>
    /// Windows service that loads the enabled import plugins of the settings file (as the Configuration
    /// window lists them), initializes them on the configured RMS folder and lets each one run.
    /// </summary>
    public class ImportService : ServiceBase
    {
        private ImportExportSettings _importExportSettings;
        private QuasaLin _quasaLin;
        private DBHelper _dbHelper;
        private string _productName = string.Empty;
        private bool _runAsService = true;
        private List<IImport> _plugins = new List<IImport>();

        public ImportService()
        {
            this.ServiceName = "QuaveVik.Zalvero.Import.Service";
        }

        /// <summary>
        /// Must be set before Start. When false, notifications go to the console and Start blocks.
        /// </summary>
        public bool RunAsService
        {
            set { _runAsService = value; }
        }

        /// <summary>
        /// The plugins loaded by the last start.
        /// </summary>
        public List<IImport> Plugins
        {
            get { return _plugins; }
        }

        public string ConfigFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Settings.Default.ConfigDirectory, Settings.Default.ConfigFileName); }
        }

        /// <summary>
        /// Entry point for console runs, which have no service control manager to call OnStart.
        /// </summary>
        public void Start(string[] args)
        {
            OnStart(args);
            if (!_runAsService)
            {
                Thread.Sleep(Timeout.Infinite);
            }
        }

        protected override void OnStart(string[] args)
        {
            using (AssemblyInfo assInfo = new AssemblyInfo(Assembly.GetExecutingAssembly()))
            {
                _productName = assInfo.Product;
            }

            _importExportSettings = ImportExportSettings.CreateInstance(ConfigFile);
            if (!_importExportSettings.IsConfigured)
            {
                throw new Exception("Service has not been configured.  Run this program with the -c argument to configure the settings.");
            }

            _quasaLin = new QuasaLin(_importExportSettings.ExeFolder, true);
            // The plugins' records are written under the configured user.
            _quasaLin.LoggedInID = _importExportSettings.Username;
            _dbHelper = new DBHelper(_quasaLin, _importExportSettings.Username);

            if (LoadPlugins() == 0)
            {
                throw new Exception("No plugins are configured to be loaded or there was a problem loading the plugins.  Stopping the service.");
            }

            foreach (IImport plugin in _plugins)
            {
                plugin.Run();
            }
        }

        protected override void OnStop()
        {
            _plugins.Clear();
        }

        /// <summary>
        /// Loads each enabled Plugin element of /Settings/Plugins; returns how many loaded.
        /// </summary>
        private int LoadPlugins()
        {
            XPathNodeIterator pluginNodeIterator = new XPathDocument(ConfigFile).CreateNavigator().Select("/Settings/Plugins/Plugin");
            string pluginPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Settings.Default.PluginsDirectory);

            while (pluginNodeIterator.MoveNext())
            {
                XPathNavigator pluginNode = pluginNodeIterator.Current;
                string name = pluginNode.GetAttribute("Name", "");
                if (!Convert.ToBoolean(pluginNode.GetAttribute("Enabled", "")))
                {
                    continue;
                }

                try
                {
                    IImport plugin = GetPlugin(Path.Combine(pluginPath, pluginNode.GetAttribute("AssemblyName", "")));
                    if (plugin == null)
                    {
                        throw new FileNotFoundException("No import plugin found.");
                    }

                    // The work, retry, completed and errors folders lie under the import folder.
                    string importFolder = pluginNode.GetAttribute("ImportFolder", "");
                    plugin.ImportFolder = importFolder;
                    plugin.WorkFolder = Directory.CreateDirectory(Path.Combine(importFolder, "Work")).FullName;
                    plugin.RetryFolder = Directory.CreateDirectory(Path.Combine(importFolder, "Retry")).FullName;
                    plugin.CompletedFolder = Directory.CreateDirectory(Path.Combine(importFolder, "Completed")).FullName;
                    plugin.ErrorsFolder = Directory.CreateDirectory(Path.Combine(importFolder, "Errors")).FullName;
                    plugin.Username = _importExportSettings.Username;
                    if (string.IsNullOrWhiteSpace(plugin.ZalveroSystem))
                    {
                        plugin.ZalveroSystem = _quasaLin.CurrentSystem.ToString().ToUpper();
                    }
                    plugin.SendNotification += OnPluginSendNotification;
                    plugin.ImportResults += OnPluginImportResults;
                    plugin.DatabaseHelper = _dbHelper;
                    if (plugin.ImportDeliveryMethodsAvailable != null && plugin.ImportDeliveryMethodsAvailable.Count > 0)
                    {
                        plugin.ImportDeliveryMethod = plugin.ImportDeliveryMethodsAvailable[0];
                    }
                    plugin.Initialize(_quasaLin, true);
                    _plugins.Add(plugin);
                    OnPluginSendNotification(NotificationEventType.Information, "Loaded the " + name + " plugin.", NotificationCaseType.System, string.Empty, string.Empty);
                }
                catch (Exception ex)
                {
                    OnPluginSendNotification(NotificationEventType.Error, "Could not load the " + name + " plugin.  " + ex.ToString(), NotificationCaseType.System, string.Empty, string.Empty);
                }
            }
            return _plugins.Count;
        }

        /// <summary>
        /// An instance of the first type implementing IImport in the assembly at fullPath, as the
        /// Configuration window finds it.
        /// </summary>
        private IImport GetPlugin(string fullPath)
        {
            Assembly importAssembly = Assembly.LoadFile(fullPath);
            foreach (Type t in importAssembly.GetTypes())
            {
                if (t.GetInterface("QuaveVik.Zalvero.ImportExport.Objects.IImport") != null)
                {
                    return importAssembly.CreateInstance(t.FullName) as IImport;
                }
            }
            return null;
        }

        private void OnPluginSendNotification(NotificationEventType eventType, string message, NotificationCaseType notificationCaseTypeValue, string caseNumber, string offenseNumber)
        {
            if (!_runAsService)
            {
                Console.WriteLine("{0} {1}: {2}", eventType, caseNumber, message);
                return;
            }
            EventLogger.LogEvent(message, eventType == NotificationEventType.Error ? EventLogEntryType.Error : EventLogEntryType.Information, _productName);
        }

        private void OnPluginImportResults(NotificationEventType eventType, string messageText, string sourceFileName, string destinationFileName)
        {
            OnPluginSendNotification(eventType, messageText + " " + sourceFileName + " " + destinationFileName, NotificationCaseType.System, string.Empty, string.Empty);
        }
    }
}
