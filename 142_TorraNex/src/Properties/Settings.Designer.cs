namespace TorraNex.Properties {
    
    
    /// <summary>
    /// The program's settings (Settings.settings), application-scoped: the .exe.config may set each;
    /// the paths are relative to the working folder. The Listener addresses are those of the ValdeRa web
    /// references.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("..\\..\\..\\RMS\\")]
        public string RMSPath {
            get {
                return ((string)(this["RMSPath"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Logs\\")]
        public string LogPath {
            get {
                return ((string)(this["LogPath"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ZALVERO Export\\")]
        public string ExportPath {
            get {
                return ((string)(this["ExportPath"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ZALVERO XML\\")]
        public string ZALVEROGenericSource {
            get {
                return ((string)(this["ZALVEROGenericSource"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Result XML\\")]
        public string DestinationPath {
            get {
                return ((string)(this["DestinationPath"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("XML Rules\\XMLParseRules.xml")]
        public string XMLRulesSource {
            get {
                return ((string)(this["XMLRulesSource"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("XSLT Rules\\GJXDM.xslt")]
        public string XSLTRulesSource {
            get {
                return ((string)(this["XSLTRulesSource"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool EnableLocalLogging {
            get {
                return ((bool)(this["EnableLocalLogging"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8894/Listener.asmx")]
        public string TorraNex_ValdeRaWebService_Listener {
            get {
                return ((string)(this["TorraNex_ValdeRaWebService_Listener"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8894/Listener.asmx")]
        public string TorraNex_ValdeRaWebServiceEncrypted_Listener {
            get {
                return ((string)(this["TorraNex_ValdeRaWebServiceEncrypted_Listener"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8894/Listener.asmx")]
        public string TorraNex_ValdeRaWebServiceUnencrypted_Listener {
            get {
                return ((string)(this["TorraNex_ValdeRaWebServiceUnencrypted_Listener"]));
            }
        }
    }
}
