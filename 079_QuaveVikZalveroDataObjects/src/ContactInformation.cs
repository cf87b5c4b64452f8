using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.DataObjects
{
    /// <summary>
    /// The contactInformation class defines contact information related to an agency or subscriber
    /// </summary>
    [Serializable]
    public class ContactInformation : DataObject, IDisposable
    {
        #region Constructors
        /// <summary>
        /// Parameterless constructor for contactInformation object
        /// </summary>
        public ContactInformation()
        {
        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Private variables
        /// <summary>
        /// Holds the zero value of ContactInfoType until it is set.
        /// </summary>
        private ContactInfoType _infoType;
        private string _contactInfo = string.Empty;
        private string _phoneExt = string.Empty;
        private bool _primaryIndicator;
        private string _contactInformationGUID = string.Empty;
        private bool _disposed;
        #endregion
        #region Properties
        /// <summary>
        /// Gets or sets the infoType of contactInformation object
        /// </summary>
        public ContactInfoType InfoType
        {
            get { return _infoType; }
            set { _infoType = value; }
        }

        /// <summary>
        /// Gets or sets the contactInformation object's ContactInfo
        /// </summary>
        public string ContactInfo
        {
            get { return _contactInfo;}
            set
            {
                // Trims the value, then keeps at most 100 characters, so "  abc  " is stored as
                // "abc". Assigning null throws NullReferenceException on Trim, so assign empty
                // text instead.
                if (value.Trim().Length <= 100)
                    _contactInfo = value.Trim();
                else
                    _contactInfo = value.Trim().Substring(0, 100);
            }
        }

        /// <summary>
        /// Gets or sets the subscribers PhoneExt
        /// </summary>
        public string PhoneExt
        {
            get { return _phoneExt; }
            set
            {
                // Same rule with a cap of 6. " x1234567 " trims to 8 characters and is stored as
                // "x12345".
                if (value.Trim().Length <= 6)
                    _phoneExt = value.Trim();
                else
                    _phoneExt = value.Trim().Substring(0, 6);
            }
        }
	  
        /// <summary>
        /// Gets or sets the PrimaryIndicator
        /// </summary>
        public bool PrimaryIndicator
        {
            get { return _primaryIndicator; }
            set { _primaryIndicator = value; }
        }

        /// <summary>
        /// Gets or sets the fields ContactInformationGUID
        /// </summary>
        public string ContactInformationGUID
        {
            get { return _contactInformationGUID; }
            set
            {
                // The cap of 32 matches a GUID written without hyphens. A 36-character hyphenated
                // GUID keeps only its first 32 characters, and null throws on Trim.
                if (value.Trim().Length <= 32)
                    _contactInformationGUID = value.Trim();
                else
                    _contactInformationGUID = value.Trim().Substring(0, 32);
            }
        }
        #endregion
        #region IDisposable Members
        /// <summary>
        /// Nothing is held; the flag only records that disposal ran.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // Dispose of resources
                _disposed = true;
            }
        }
        #endregion
        
    }
}
