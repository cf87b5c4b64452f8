using System;

namespace QuaveVik.Zalvero.ImportExport.Objects
{
    /// <summary>
    /// Binary serialization includes every field, the disposed flag as well, so a serialized copy
    /// keeps that state.
    /// </summary>
    [Serializable]
    public class ImportPluginSettings : IDisposable
    {
        //member variages
        private bool _disposed;
        private bool _enabled;

        private string _displayName = string.Empty;
        private string _assemblyName = string.Empty;
        private string _assemblyPath = string.Empty;
        /// <summary>
        /// All strings start empty rather than null, and Enabled starts false.
        /// </summary>
        private string _importFolder = string.Empty;

        public ImportPluginSettings()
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
        /// ImportFolder
        /// </summary>
        public string ImportFolder
        {
            get
            {
                return _importFolder;
            }
            set
            {
                _importFolder = value;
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

        #endregion
        #region Methods

        /// <summary>
        /// Releases all resources used by the <see cref="ImportPluginSettings" />.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the unmanaged resources used and optionally releases the managed resources
        /// </summary>
        /// <param name="disposing">A boolean indicating whether to release both unamanged and managed resources, <see langword="true" /> release both managed and unmanaged resouces; otherwise, <see langword="false" /> leases only unmanaged resources</param>
        private void Dispose(bool disposing)
        {
            // No resources are held. Disposing only sets the flag, and every property stays
            // readable and writable afterwards.
            if (!_disposed)
            { _disposed = true; }
        }
        #endregion
    }
}
