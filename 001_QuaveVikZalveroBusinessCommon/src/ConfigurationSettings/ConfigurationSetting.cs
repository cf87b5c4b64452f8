namespace QuaveVik.Zalvero.Business.Common.ConfigurationSettings
{
    #region Using Directives

    using System;

    #endregion

    /// <summary>
    ///     A configuration value stored as text together with its type.
    /// </summary>
    public class ConfigurationSetting : IDisposable
    {
        #region ========== MEMBER VARIABLES ==========

        private bool _disposed;
        private string _value = string.Empty;
        /// <summary>
        /// A setting created with no arguments reads as an empty string of type string.
        /// </summary>
        private Type _type = typeof(string);

        #endregion

        public ConfigurationSetting()
        {
        }

        public ConfigurationSetting(string inputValue, Type inputType)
        {
            // Neither argument is checked, so a null value or type is stored as given.
            _value = inputValue;
            _type = inputType;
        }

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public Type Type
        {
            get { return _type; }
            set { _type = value; }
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
                // Holds nothing to release. Dispose only sets the flag, and the setting stays
                // usable afterwards.
                _disposed = true;
            }
        }

        #endregion
    }
}
