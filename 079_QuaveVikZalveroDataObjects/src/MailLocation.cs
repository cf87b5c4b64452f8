/*
 * MailLocation adds two free-text address lines to Location, both starting empty and stored as
 * given, and takes every other value from the base class.
 */
using System;

namespace QuaveVik.Zalvero.DataObjects
{
    [Serializable]
    public class MailLocation : Location
    {
        #region Private Fields
        private string _addressLine1 = String.Empty;
        private string _addressLine2 = String.Empty;

        #endregion

        #region Constructors and Destructor
        public MailLocation()
        {
        }

        /// <summary>
        /// These Dispose members hide Location's instead of overriding them, so a caller holding a
        /// Location or IDisposable reference runs Location's version, and each class keeps its own
        /// separate flag.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        private bool _disposed;
        #endregion

        #region Properties
        public string AddressLine1
        {
            get { return _addressLine1; }
            set { _addressLine1 = value; }
        }

        public string AddressLine2
        {
            get { return _addressLine2; }
            set { _addressLine2 = value; }
        }

        #endregion
    }
}
