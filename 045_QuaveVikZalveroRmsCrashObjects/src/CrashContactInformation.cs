/*
 * Holds one contact entry and normalizes it on assignment. Every setter trims the incoming string,
 * and all but InfoType also cut it to a fixed maximum length, so stored values never carry edge
 * whitespace or exceed their limits. Passing null to any setter throws NullReferenceException from
 * Trim.
 */
#region

using System;

#endregion

namespace QuaveVik.Zalvero.Rms.Crash.Objects
{
    #region Enums

    #endregion

    #region Classes

    [Serializable]
    public class CrashContactInformation : CrashObject
    {
        #region Data Members

        private string _infoType = string.Empty;
        private string _contactInfo = string.Empty;
        private string _phoneExt = string.Empty;
        private string _primaryIndicator = string.Empty;
        private string _contactInformationGUID = string.Empty;

        #endregion

        #region Constructors

        public CrashContactInformation()
        {
        }

        #endregion

        #region Methods

        public string InfoType
        {
            get
            {
                return _infoType;
            }
            set
            {
                // Trimmed only; no length limit applies, unlike the other four properties.
                _infoType = value.Trim();
            } 
        }

        public string ContactInfo
        {
            get
            {
                return _contactInfo;
            }
            set
            {
                // INFO WAS TRUNCATED BECAUSE IT WAS TOO LONG BYPASSING THE FIELD EDIT.  PLENTY OF TIMES THE 
                // ELECTRONIC CITATION SENT US MORE THAN 100 CHARACTERS AND BECAUSE THEY WERE NOT CHECKING TO SEE
                // IF IT WAS TOO LONG BEFOREHAND IT WOULD JUST TRUNCATE THE INFO THAT WAS SUPPLIED

                if (value.Trim().Length > 100)
                {
                    // Length is measured after trimming, so 98 characters plus padding spaces are
                    // kept whole, while 130 trimmed characters become the first 100.
                    _contactInfo = value.Trim().Substring(0, 100);
                }
                else
                {
                    _contactInfo = value.Trim();
                }
            } 
        }

        public string PhoneExt
        {
            get
            {
                return _phoneExt;
            }
            set
            {
                // Example: " 12345678 " trims to 8 characters and is stored as "123456".
                if (value.Trim().Length > 6)
                {
                    _phoneExt = value.Trim().Substring(0, 6);
                }
                else
                {
                    _phoneExt = value.Trim();
                }
            } 
        }
        
        public string PrimaryIndicator
        {
            get
            {
                return _primaryIndicator;
            }
            set
            {
                // Keeps only the first character of the trimmed text, so "Yes" is stored as "Y"
                // and blank input as an empty string.
                if (value.Trim().Length > 1)
                {
                    _primaryIndicator = value.Trim().Substring(0, 1);
                }
                else
                {
                    _primaryIndicator = value.Trim();
                }
            } 
        }

        public string ContactInformationGUID
        {
            get
            {
                return _contactInformationGUID;
            }
            set
            {
                // A 32-character hyphen-free GUID string passes unchanged; the 36-character
                // hyphenated form loses its last four characters.
                if (value.Trim().Length > 32)
                {
                    _contactInformationGUID = value.Trim().Substring(0, 32);
                }
                else
                {
                    _contactInformationGUID = value.Trim();
                }
            } 
        }

        #endregion
    }

    #endregion
}
