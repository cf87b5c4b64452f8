using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace QuaveVik.Zalvero.Import.Service.Properties
{
    [CompilerGenerated]
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings :
        ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return Settings.defaultInstance;
            }
        }

        /// <summary>
        /// The directory, relative to the service executable, where the configuration file is loaded/saved from.
        /// </summary>
        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("Config")]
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
        /// The directory, relative to the service executable, that holds the Plugins.
        /// </summary>
        [ApplicationScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("Plugins")]
        public string PluginsDirectory
        {
            get
            {
                return (string)this["PluginsDirectory"];
            }
        }
    }
}
