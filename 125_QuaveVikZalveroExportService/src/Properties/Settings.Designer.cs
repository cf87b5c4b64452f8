using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace QuaveVik.Zalvero.Export.Service.Properties
{
    [CompilerGenerated]
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings:
        ApplicationSettingsBase
    {

        #region Static

        private static Settings defaultInstance = ((Settings)(ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return Settings.defaultInstance;
            }
        }

        #endregion Static

        #region Properties

        /// <summary>
        /// The directory, relative to the service or application executable, where the configuration
        /// file is loaded/saved from.
        /// </summary>
        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("Config\\\\")]
        public string ConfigDirectory
        {
            get
            {
                return (string)this["ConfigDirectory"];
            }
        }

        /// <summary>
        /// The name of the configuration file. Should be in the ConfigDirectory.
        /// </summary>
        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("settings.xml")]
        public string ConfigFileName
        {
            get
            {
                return (string)this["ConfigFileName"];
            }
        }

        /// <summary>
        /// The name of the log file.
        /// </summary>
        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("ZalveroSys.log")]
        public string LogFileName
        {
            get
            {
                return (string)this["LogFileName"];
            }
        }

        /// <summary>
        /// The directory, relative to the service or application executable, that
        /// holds the Plugins.
        /// </summary>
        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("Plugins\\\\")]
        public string PluginsDirectory
        {
            get
            {
                return (string)this["PluginsDirectory"];
            }
        }

        /// <summary>
        /// Whether or not to log debug messages.
        /// </summary>
        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("False")]
        public bool DebugMode
        {
            get
            {
                return (bool)this["DebugMode"];
            }
        }

        #endregion Properties
    }
}
