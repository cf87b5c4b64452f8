/*
 * Gives typed access to the application-scoped settings that both service classes read for
 * logging, drop folders and the TCP target. Default hands out one shared instance wrapped by
 * ApplicationSettingsBase.Synchronized. Each property returns the configured value for its key, or
 * the DefaultSettingValue when the configuration holds none. Application-scoped settings expose
 * only getters, so their values change only through configuration.
 */
namespace CJISService.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16" +
        ".6.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Created once in the static initializer and wrapped by Synchronized, so concurrent
        /// requests share one instance.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Must be a literal IP address, since sendResponseTCP passes it to IPAddress.Parse.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("203.0.113.66")]
        public string ZalveroCJISListeningIPAddress {
            get {
                return ((string)(this["ZalveroCJISListeningIPAddress"]));
            }
        }
        
        /// <summary>
        /// Port for the outgoing TCP connection, paired with the address above in an IPEndPoint.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("7895")]
        public int ZalveroCJISListeningPort {
            get {
                return ((int)(this["ZalveroCJISListeningPort"]));
            }
        }
        
        /// <summary>
        /// Error logging is on by default, while incoming and outgoing message logging are off.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool logErrorMessages {
            get {
                return ((bool)(this["logErrorMessages"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool logIncomingMessages {
            get {
                return ((bool)(this["logIncomingMessages"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool logOutgoingMessages {
            get {
                return ((bool)(this["logOutgoingMessages"]));
            }
        }
        
        /// <summary>
        /// The default ends with a separator, and the service adds one when a configured value
        /// lacks it. An empty value stops EACC files being written, though those messages are still
        /// acknowledged with status 0.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\EACCFiles\\")]
        public string EACCDropFilePath {
            get {
                return ((string)(this["EACCDropFilePath"]));
            }
        }
        
        /// <summary>
        /// If this cannot be read, the service falls back to a relative file in the current
        /// directory.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\CJISLogs\\IMCCJISInterface_Error.log")]
        public string errorFilePath {
            get {
                return ((string)(this["errorFilePath"]));
            }
        }
        
        /// <summary>
        /// While this resolves to empty, the service reloads all settings on every call.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\CJISLogs\\IMCCJISInterface_IncomingMessage.log")]
        public string incomingLogFilePath {
            get {
                return ((string)(this["incomingLogFilePath"]));
            }
        }
        
        /// <summary>
        /// Read by both classes, but only sendResponseTCP's byte-formatting log writes to it.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\CJISLogs\\IMCCJISInterface_OutgoingMessage.log")]
        public string outgoingLogFilePath {
            get {
                return ((string)(this["outgoingLogFilePath"]));
            }
        }
        
        /// <summary>
        /// Same rules as EACCDropFilePath, for CCS files renamed to .CCS.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\CCSFiles\\")]
        public string CCSDropFilePath {
            get {
                return ((string)(this["CCSDropFilePath"]));
            }
        }
    }
}
