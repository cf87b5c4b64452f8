/*
 * Carries certificate details with an event: file name, phrase, optional start and expiration
 * times, whether renewal is configured, and a renewal interval. The constructor copies all six
 * arguments as given, with no checks, so a null string replaces the empty default and either date
 * may be null. Every property has a public setter, so any handler holding the same instance can
 * change what later handlers read.
 */
using System;

namespace QuaveVik.Zalvero.FieldOps.Business.ZALVERO.EventArgs
{
    public class PostFOCertificateInfoEventArgs : System.EventArgs
    {
        #region Class Members

        
        private string _certFileName = string.Empty;

        private string _certPhrase = string.Empty;

        
        /// <summary>
        /// Nullable, so consumers must check HasValue before reading Value; the same applies to the
        /// expiration date.
        /// </summary>
        private Nullable<System.DateTimeOffset> _startDate;

        
        private Nullable<System.DateTimeOffset> _expirationDate;

        
        private bool _isRenewCertConfigured;

        
        /// <summary>
        /// Stored as given; the code sets no unit or range for it, and zero or negative values are
        /// accepted.
        /// </summary>
        private int _renewalInterval;

        #endregion

        #region Constructors

        public PostFOCertificateInfoEventArgs(string certificateFileName, string certificatePhrase, Nullable<System.DateTimeOffset> startDate, Nullable<System.DateTimeOffset> expirationDate, bool isRenewCertConfigured, int renewalInterval)
        {
            _certFileName = certificateFileName;
            _certPhrase = certificatePhrase;
            _startDate = startDate;
            _expirationDate = expirationDate;
            _isRenewCertConfigured = isRenewCertConfigured;
            _renewalInterval = renewalInterval;
        }

        #endregion

        #region Properties

        public string CertFileName
        {
            get { return _certFileName; }
            set { _certFileName = value; }
        }

        public string CertPhrase
        {
            get { return _certPhrase; }
            set { _certPhrase = value; }
        }

        public Nullable<System.DateTimeOffset> StartDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }

        public Nullable<System.DateTimeOffset> ExpirationDate
        {
            get { return _expirationDate; }
            set { _expirationDate = value; }
        }

        public bool IsRenewCertConfigured
        {
            get { return _isRenewCertConfigured; }
            set { _isRenewCertConfigured = value; }
        }

        public int RenewalInterval
        {
            get { return _renewalInterval; }
            set { _renewalInterval = value; }
        }

        #endregion
    }
}
