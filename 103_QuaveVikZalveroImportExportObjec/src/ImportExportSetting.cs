using System;

namespace QuaveVik.Zalvero.ImportExport.Objects
{
    /// <summary>
    /// Holds one setting value as text together with the type it is meant to be read as; the
    /// defaults are an empty string and String.
    /// </summary>
    public class ImportExportSetting : IDisposable
    {
        #region Fields

        private bool _disposed;

        private string _value = string.Empty;
        private Type _type = typeof(String);

        #endregion

        #region Constructors

        public ImportExportSetting()
        { }

        public ImportExportSetting(string inputValue, Type inputType)
        {
            _value = inputValue;
            _type = inputType;
        }
        #endregion

        #region Properties

        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }

        public Type Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Releases all resources used by the <see cref="ImportExportSetting" />.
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
            // No resources are held. Disposing only records the state, and later calls change
            // nothing.
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion
    }
}
