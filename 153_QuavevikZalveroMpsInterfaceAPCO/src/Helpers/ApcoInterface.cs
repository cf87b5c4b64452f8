using System;
using System.Configuration;
using System.Reflection;

namespace Quavevik.Zalvero.Mps.Interface.APCO.Helpers
{
    /// <summary>
    /// Config Handler, for the Apco Interface Section of the Config. File (App.Config)
    /// </summary>
    public class ApcoInterface : ConfigurationSection
    {
        /// <summary>
        /// Cached section shared by all callers of Open.
        /// </summary>
        private static ApcoInterface instance;
        private static string spath;

        /// <summary>
        /// Private Constructor
        /// </summary>
        private ApcoInterface()
        {
        }
        /// <summary> 
        /// Reads the ApcoInterface configuration section.
        /// </summary>
        /// <remarks>  
        /// Once instanciated the section is cached and there is no need to instanciate it everytime. 
        /// </remarks>
        /// <returns>An object containing connection information for the ApcoInterface configuration section.</returns>
        public static ApcoInterface Open()
        {
            // Reads the configuration of the process's entry executable.
            return Open(Assembly.GetEntryAssembly().Location);
        }

        /// <summary> 
        /// Reads the ApcoInterface configuration section.
        /// </summary>
        /// <remarks>  
        /// Once instanciated the section is cached and there is no need to instanciate it everytime. 
        /// </remarks>
        /// <exception cref="ConfigurationErrorsException">The config file is missing, corrupt or lacks of a ApcoInterface configuration section.</exception>
        /// <param name="path">The full path to the executable that you want to get access to it's ApcoInterface configuration section.</param>
        /// <returns>An object containing connection information for the ApcoInterface configuration section.</returns>
        public static ApcoInterface Open(
            string path)
        {
            // Only the first call opens a file. A different path passed on a later call is ignored
            // and the cached section is returned.
            if (instance == null)
            {
                // OpenExeConfiguration takes the executable path and appends ".config" itself, so
                // a config file path is cut back by those seven characters. For example,
                // App.exe.config becomes App.exe.
                if (path.EndsWith(".config", StringComparison.InvariantCultureIgnoreCase))
                {
                    path = path.Remove(path.Length - 7);
                }
                spath = path;
                Configuration config = ConfigurationManager.OpenExeConfiguration(path);
                // On first use with no section in the file, a section with default values is added
                // and written back, so the config file changes on disk.
                if (config.Sections["ApcoInterface"] == null)
                {
                    instance = new ApcoInterface();
                    config.Sections.Add(
                        "ApcoInterface",
                        instance);
                    config.Save(ConfigurationSaveMode.Modified);
                }
                else
                {
                    instance =
                        (ApcoInterface) config.Sections[
                            "ApcoInterface"];
                }
            }
            return instance;
        }

        /// <summary> 
        /// Saves any unsaved ApcoInterface configuration section properties.
        /// </summary>
        /// <remarks>  
        /// You should use this method whenever you modify the ApcoInterface configuration section and don't want to lose your changes when you close your application.
        /// </remarks>
        public void Save()
        {
            // Opens the file again and copies this object's two elements into the section read
            // from it.
            Configuration config =
                ConfigurationManager.OpenExeConfiguration(spath);
            ApcoInterface apcoInterface =
                (ApcoInterface) config.Sections["ApcoInterface"];
            apcoInterface.ApcoInterfaceDebug = ApcoInterfaceDebug;
            apcoInterface.ApcoCaseStyleSheet = ApcoCaseStyleSheet;
            // Full mode writes every property, defaults included, not only the changed ones.
            config.Save(ConfigurationSaveMode.Full);
        }

        //Create ConfigurationProperties for the sections and get/set Properties that set the tags so it is available at the top level
        [ConfigurationProperty("ApcoInterfaceDebug")]
        public ApcoInterfaceDebug ApcoInterfaceDebug
        {
            get => (ApcoInterfaceDebug) this["ApcoInterfaceDebug"];
            set => this["ApcoInterfaceDebug"] = value;
        }
        
        [ConfigurationProperty("ApcoCaseStyleSheet")]
        public ApcoCaseStyleSheet ApcoCaseStyleSheet
        {
            get => (ApcoCaseStyleSheet) this["ApcoCaseStyleSheet"];
            set => this["ApcoCaseStyleSheet"] = value;
        }
    }

    /// <summary>
    /// Apco Interface Debug Configuration Class, used to set the Apco Trace 
    /// (Debug) Configuration Values. Members are all set to a default. 
    /// </summary>
    public class ApcoInterfaceDebug : ConfigurationElement
    {
        public ApcoInterfaceDebug()
        {
        }

        /// <summary>
        /// Boolean, to enable Debug Output to a File Tag
        /// </summary>
        [ConfigurationProperty("EnableDebugFileLogging", DefaultValue = "False", IsRequired = true)]
        public bool EnableDebugFileLogging
        {
            // The string defaults on these properties are converted to the property type by the
            // configuration system.
            get => (bool) base["EnableDebugFileLogging"];
            set => base["EnableDebugFileLogging"] = value;
        }

        /// <summary>
        /// Boolean, to enable Debug Output to a List Box Tag
        /// </summary>
        [ConfigurationProperty("EnableDebugListLogging", DefaultValue = "False", IsRequired = true)]
        public bool EnableDebugListLogging
        {
            get => (bool) base["EnableDebugListLogging"];
            set => base["EnableDebugListLogging"] = value;
        }

        /// <summary>
        /// Boolean, to add a Version Number and Timestamp for all Debug Outputs
        /// </summary>
        [ConfigurationProperty("EnableDebugGroup", DefaultValue = "False", IsRequired = true)]
        public bool EnableDebugGroup
        {
            get => (bool) base["EnableDebugGroup"];
            set => base["EnableDebugGroup"] = value;
        }

        /// <summary>
        /// Sets the Level of Apco Interface Debugging, with this formatting:
        ///
        /// Levels of Debugging ("System.Diagnostics.TraceLevel.***")
        ///     Off...........0 (Nothing is posted to the Debugger)
        ///     Error.........1
        ///     Warning.......2
        ///     Info..........3 (Typical number to set it at for optimum debugging)
        ///     Verbose.......4
        /// </summary>
        [ConfigurationProperty("TraceLevel", DefaultValue = "3", IsRequired = true)]
        public short TraceLevel
        {
            // Read as a short. The values 0 to 4 map to the TraceLevel values listed above, and
            // nothing here rejects other numbers.
            get => (short) base["TraceLevel"];
            set => base["TraceLevel"] = value;
        }
    }

    /// <summary>
    /// Names the stylesheet file, which is looked up in the Xslt folder under the application base
    /// directory.
    /// </summary>
    public class ApcoCaseStyleSheet : ConfigurationElement
    {
        public ApcoCaseStyleSheet()
        {
        }

        /// <summary>
        /// The transform style sheet that will be applied to the xml converted object
        /// </summary>
        [ConfigurationProperty("FileName", DefaultValue = "PageTemplate.xslt", IsRequired = true)]
        public string FileName
        {
            get => (string) base["FileName"];
            set => base["FileName"] = value;
        }
        
        /// <summary>
        /// Nothing in this section uses this value itself. Its default is the name of the
        /// transcript response type.
        /// </summary>
        [ConfigurationProperty("MatchNode", DefaultValue = "CaseTranscriptResponse", IsRequired = true)]
        public string MatchNode
        {
            get => (string) base["MatchNode"];
            set => base["MatchNode"] = value;
        }
    }
}
