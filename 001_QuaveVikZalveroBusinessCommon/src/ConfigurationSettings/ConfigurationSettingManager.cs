namespace QuaveVik.Zalvero.Business.Common.ConfigurationSettings
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using QuaveVik.Zalvero.Common;

    #endregion

    /// <summary>
    ///     Reads and writes typed configuration settings by name.
    /// </summary>
    public class ConfigurationSettingManager : IDisposable
    {
        #region ========== MEMBER VARIABLES ==========

        private bool _disposed;
        private SortedDictionary<string, ConfigurationSetting> _configurationSettings;

        #endregion

        public SortedDictionary<string, ConfigurationSetting> ConfigurationSettings
        {
            get { return _configurationSettings; }
            set { _configurationSettings = value; }
        }

        public ConfigurationSettingManager(SortedDictionary<string, ConfigurationSetting> settingsDictionary)
        {
            // The dictionary is copied but the setting objects are shared with the caller. Keys
            // compare with the default string comparer, so names are case-sensitive. A null
            // argument throws.
            _configurationSettings = new SortedDictionary<string, ConfigurationSetting>(settingsDictionary);
        }
        #region ========== DISPOSE ==========

        /// <summary>
        ///     Dispose of the class instance.
        ///     Disposes managed and unmanaged objects if and only if the object
        ///     runs the dispose procedure and isn't already disposed.
        /// </summary>
        /// <remarks>
        ///     Dispose(bool disposing) executes in two distinct scenarios.
        ///     If disposing equals true, the method has been called directly
        ///     or indirectly by a user's code. Managed and unmanaged resources
        ///     can be disposed.
        ///     If disposing equals false, the method has been called by the
        ///     runtime from inside the finalizer and you should not reference
        ///     other objects. Only unmanaged resources can be disposed.
        /// </remarks>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected internal void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion

        /// <summary>
        ///     Returns the value of the named setting converted to the requested type.
        /// </summary>
        public T GetSetting<T>(string name)
        {
            T rtn = default(T);
            if (String.IsNullOrEmpty(name))
            {
                return rtn;
            }
            ConfigurationSetting tmp = new ConfigurationSetting();
            // The name must exist. A missing key sets tmp to null, and the next line throws
            // NullReferenceException.
            _configurationSettings.TryGetValue(name, out tmp);
            // T must match the runtime type GetValueByType returns for the stored Type, or the
            // cast throws InvalidCastException.
            rtn = (T)StringHelper.GetValueByType(tmp.Value, tmp.Type);
            // This disposes the shared stored instance. Since Dispose only sets a flag, the
            // setting stays readable.
            tmp.Dispose();
            return rtn;
        }

        /// <summary>
        ///     Sets the value of an existing named setting.
        /// </summary>
        public void SetSetting(string name, object input)
        {
            string value = ConvertHelper.Convert2String(input);
            // A null conversion result is stored as an empty string.
            if (value == null)
            {
                value = String.Empty;
            }
            // Unknown names are ignored. This method never adds a setting.
            if (_configurationSettings.ContainsKey(name))
            {
                ConfigurationSetting set;
                _configurationSettings.TryGetValue(name, out set);
                set.Value = value;
                // The value was already changed in place above. Removing and re-adding stores the
                // same instance under the same key.
                _configurationSettings.Remove(name);
                _configurationSettings.Add(name, set);
            }
        }
    }
}
