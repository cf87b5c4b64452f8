namespace DrabeTec.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0." +
        "0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://203.0.113.10:6060/public/OBSANOService")]
        public string DrabeTec_OBSANOService1_OBSANOService {
            get {
                return ((string)(this["DrabeTec_OBSANOService1_OBSANOService"]));
            }
            set {
                this["DrabeTec_OBSANOService1_OBSANOService"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/public/OBSANOService/OBSANOService.asmx")]
        public string DrabeTec_LocalOBSANOWebService_OBSANOService {
            get {
                return ((string)(this["DrabeTec_LocalOBSANOWebService_OBSANOService"]));
            }
            set {
                this["DrabeTec_LocalOBSANOWebService_OBSANOService"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://203.0.113.11:6060/CJISService")]
        public string DrabeTec_CJISService_CJISService {
            get {
                return ((string)(this["DrabeTec_CJISService_CJISService"]));
            }
            set {
                this["DrabeTec_CJISService_CJISService"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://203.0.113.12:6060/CJISService/CJISService.asmx")]
        public string DrabeTec_LocalCJISWebService_CJISService {
            get {
                return ((string)(this["DrabeTec_LocalCJISWebService_CJISService"]));
            }
            set {
                this["DrabeTec_LocalCJISWebService_CJISService"] = value;
            }
        }
    }
}
