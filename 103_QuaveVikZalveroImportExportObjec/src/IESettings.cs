/*
 * Serializable configuration for an import/export service. IEPlugin describes one plugin: a
 * display name, an assembly name and path, a drop folder, and enabled and import flags. IESettings
 * holds the service's executable folder, credentials, a log-file switch and the list of plugins.
 * Both classes are plain property bags with no validation, and the Serializable attribute marks
 * them for runtime serialization.
 */
using System;
using System.Collections.Generic;

namespace QuaveVik.Zalvero.ImportExport.Objects
{
    /// <summary>
    /// Each instance stands for one plugin entry in IESettings.Plugins.
    /// </summary>
    [Serializable]
    public class IEPlugin
    {
        //member variages
        private bool _enabled = false;
        /// <summary>
        /// Both flags default to false, so a new plugin is disabled and not marked as an import
        /// until they are set.
        /// </summary>
        private bool _isImport = false;

        /// <summary>
        /// The string members start empty rather than null, so comparing a new instance's values
        /// with string.Empty works.
        /// </summary>
        private string _displayName = string.Empty;
        private string _assemblyName = string.Empty;
        private string _assemblyPath = string.Empty;
        private string _dropFolder = string.Empty;

        public IEPlugin()
        {
            // do nothing
        }
        #region Properties
        /// <summary>
        /// DisplayName
        /// </summary>
        public string DisplayName
        {
            get
            {
                return _displayName;
            }
            set
            {
                _displayName = value;
            }
        }

        /// <summary>
        /// AssemblyName
        /// </summary>
        public string AssemblyName
        {
            get
            {
                return _assemblyName;
            }
            set
            {
                _assemblyName = value;
            }
        }

        /// <summary>
        /// AssemblyPath
        /// </summary>
        public string AssemblyPath
        {
            get
            {
                return _assemblyPath;
            }
            set
            {
                _assemblyPath = value;
            }
        }

        /// <summary>
        /// Enabled
        /// </summary>
        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                _enabled = value;
            }
        }

        /// <summary>
        /// IsImport
        /// </summary>
        public bool IsImport
        {
            get
            {
                return _isImport;
            }
            set
            {
                _isImport = value;
            }
        }
        /// <summary>
        /// DropFolder
        /// </summary>
        public string DropFolder
        {
            get
            {
                return _dropFolder;
            }
            set
            {
                _dropFolder = value;
            }
        }
        #endregion
    }

    [Serializable]
    public class IESettings
    {
        //member variages
        private bool _writeToLogFile = false;

        /// <summary>
        /// Created at declaration, so a new instance starts with an empty plugin list; the Plugins
        /// setter can still replace it with null.
        /// </summary>
        private List<IEPlugin> _pluginList = new List<IEPlugin>();
        private string _exeFolder = string.Empty;
        private string _username = string.Empty;
        private string _password = string.Empty;

        public IESettings()
        {
            //do nothing
        }

        /// <summary>
        /// The finalizer only clears the list reference. Neither class holds streams, handles or
        /// other resources to release.
        /// </summary>
        ~IESettings()
        {
            if (_pluginList != null)
            {
                _pluginList = null;
            }
        }

        /// <summary>
        /// ExeFolder
        /// </summary>
        public string ExeFolder
        {
            get
            {
                return _exeFolder;
            }
            set
            {
                _exeFolder = value;
            }
        }

        /// <summary>
        /// Username
        /// </summary>
        public string Username
        {
            get
            {
                return _username;
            }
            set
            {
                _username = value;
            }
        }

        /// <summary>
        /// Password
        /// </summary>
        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                _password = value;
            }
        }

        /// <summary>
        /// Defaults to false, and nothing in these two classes reads it.
        /// </summary>
        public bool WriteToLogFile
        {
            get
            {
                return _writeToLogFile;
            }
            set
            {
                _writeToLogFile = value;
            }
        }

        /// <summary>
        /// Plugins
        /// </summary>
        public List<IEPlugin> Plugins
        {
            get
            {
                return _pluginList;
            }
            // Stores the caller's list reference, so later changes made through either reference
            // are visible through both.
            set
            {
                _pluginList = value;
            }
        }
    }
}
