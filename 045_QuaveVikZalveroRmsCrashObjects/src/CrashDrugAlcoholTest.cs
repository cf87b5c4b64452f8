/*
 * Carries alcohol and drug test codes for one person, all kept as strings, and a ValuesEntered
 * flag that any setter raises when it receives non-blank text. The flag only latches on: setting a
 * field back to blank leaves it true, and only the ValuesEntered setter can clear it. Values are
 * stored exactly as given, untrimmed, and trimming is used only for the blank test. A null value
 * is stored first and then makes the setter throw from Trim.
 */
#region

using System;

#endregion

namespace QuaveVik.Zalvero.Rms.Crash.Objects
{
    /// <summary>
    /// Does not derive from CrashObject, so it has no audit fields or state-specific items of its
    /// own; CrashPersonDriver holds one and reads its flag.
    /// </summary>
    [Serializable]
    public class CrashDrugAlcoholTest
    {
        #region Data Members

        /// <summary>
        /// False on construction; read by CrashPersonDriver.ValuesEntered to decide whether the
        /// driver record has content.
        /// </summary>
        private bool _valuesEntered;
        private string _AlcoholTestStatusCode = string.Empty;
        private string _AlcoholTestTypeCode = string.Empty;
        private string _AlcoholTestResultCode = string.Empty;
        private string _AlcoholTestResultQuantity = string.Empty;
        private string _DrugTestStatusCode = string.Empty;
        private string _DrugTestTypeCode = string.Empty;
        private string _DrugTestResultCode = string.Empty;

        #endregion

        #region Constructors

        public CrashDrugAlcoholTest()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Setting false resets the flag even if fields still hold values; reading it does not
        /// re-check the fields.
        /// </summary>
        public bool ValuesEntered
        {
            get
            {
                return _valuesEntered;
            }
            set
            {
                _valuesEntered = value;
            }
        }

        public string AlcoholTestStatusCode
        {
            get
            {
                return _AlcoholTestStatusCode;
            }
            set
            {
                _AlcoholTestStatusCode = value;
                // Whitespace-only input such as "   " trims to empty and leaves the flag
                // unchanged, while " A " sets it.
                if (value.Trim() != String.Empty)
                {
                    _valuesEntered = true;
                }
            }
        }

        public string AlcoholTestTypeCode
        {
            get
            {
                return _AlcoholTestTypeCode;
            }
            set
            {
                _AlcoholTestTypeCode = value;
                if (value.Trim() != String.Empty)
                {
                    _valuesEntered = true;
                }
            }
        }

        public string AlcoholTestResultCode
        {
            get
            {
                return _AlcoholTestResultCode;
            }
            set
            {
                _AlcoholTestResultCode = value;
                if (value.Trim() != String.Empty)
                {
                    _valuesEntered = true;
                }
            }
        }

        public string AlcoholTestResultQuantity
        {
            get
            {
                return _AlcoholTestResultQuantity;
            }
            set
            {
                // The quantity is a string, so no numeric range or format is checked here; any
                // non-blank text counts as an entry.
                _AlcoholTestResultQuantity = value;
                if (value.Trim() != String.Empty)
                {
                    _valuesEntered = true;
                }
            }
        }

        public string DrugTestStatusCode
        {
            get
            {
                return _DrugTestStatusCode;
            }
            set
            {
                _DrugTestStatusCode = value;
                if (value.Trim() != String.Empty)
                {
                    _valuesEntered = true;
                }
            }
        }

        public string DrugTestTypeCode
        {
            get
            {
                return _DrugTestTypeCode;
            }
            set
            {
                _DrugTestTypeCode = value;
                if (value.Trim() != String.Empty)
                {
                    _valuesEntered = true;
                }
            }
        }

        public string DrugTestResultCode
        {
            get
            {
                return _DrugTestResultCode;
            }
            set
            {
                _DrugTestResultCode = value;
                if (value.Trim() != String.Empty)
                {
                    _valuesEntered = true;
                }
            }
        }
        
        #endregion
    }
}
