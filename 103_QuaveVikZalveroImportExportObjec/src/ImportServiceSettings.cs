using System;
using System.Collections.Generic;

namespace QuaveVik.Zalvero.ImportExport.Objects
{
    /// <summary>
    /// Serialized together with its plugin list, whose ImportPluginSettings elements are
    /// serializable as well.
    /// </summary>
    [Serializable]
    public class ImportServiceSettings : IDisposable
    {
        //member variages
        private bool _disposed;
        private bool _writeToLogFile = false;

        private List<ImportPluginSettings> _pluginSettingsList;
        private string _exeFolder = string.Empty;
        private string _username = string.Empty;
        private string _password = string.Empty;

        public ImportServiceSettings()
        {
            // The list starts empty and stays non-null until Dispose runs or the setter is given
            // null.
            _pluginSettingsList = new List<ImportPluginSettings>();
        }

        #region Properties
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

        public List<ImportPluginSettings> PluginSettingsList
        {
            get
            {
                return _pluginSettingsList;
            }
            set
            {
                _pluginSettingsList = value;
            }
        }


        #endregion

        #region Methods

        /// <summary>
        /// Releases all resources used by the <see cref="ImportServiceSettings" />.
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
            if (!_disposed)
            {
                if (disposing)
                {
                    // After Dispose, PluginSettingsList returns null. The plugin objects in it are
                    // not disposed here.
                    if (_pluginSettingsList != null)
                    {
                        _pluginSettingsList = null;
                    }
                }
            }
            // Set on every call, so a second Dispose does nothing further.
            _disposed = true;
        }

        #endregion
    }
}
