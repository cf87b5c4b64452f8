/*
 * Exposes the configuration file's application-scoped values as typed, read-only properties
 * through one shared instance. Each getter looks up its key in the settings base. When the file
 * has no entry for that key, the base falls back to the text in DefaultSettingValue.
 * ZalveroSettings reads RmsPath and MpsPath from here to decide which system it attaches to.
 */
namespace QuaveVik.Zalvero.InformIQ.Historical.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Built once, when the type is first used. Synchronized returns a thread-safe wrapper, so
        /// Default can be read from any thread.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EnableLocalLogging {
            get {
                return ((bool)(this["EnableLocalLogging"]));
            }
        }
        
        /// <summary>
        /// Kept as a string rather than a number, so any caller that needs a line count must parse
        /// it itself.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5000")]
        public string MaxActivityLines {
            get {
                return ((string)(this["MaxActivityLines"]));
            }
        }

        /// <summary>
        /// The default is a relative path. File.Exists in ZalveroSettings resolves it against the
        /// process's current directory, not the executable's folder.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("..\\..\\..\\RMS\\")]
        public string RmsPath {
            get {
                return ((string)(this["RmsPath"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Logs")]
        public string LogPath {
            get {
                return ((string)(this["LogPath"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("..\\..\\..\\MPS\\")]
        public string MpsPath {
            get {
                return ((string)(this["MpsPath"]));
            }
        }
    }
}
