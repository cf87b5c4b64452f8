/*
 * Wraps one record held as a single string and pads it with spaces to tFixedRecLen whenever it is
 * read or written through tRecBuffer. VarPortion reads and writes the same string without any
 * padding. A separate key value is returned at 255 characters, and tSetKeyVal sizes that key to
 * the record length and copies it into the record buffer.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class AnyFile : IDisposable
    {
        #region Global Declarations
        private bool _disposed = false;
        private bool _isVariableLength = false;
        private string _variablePortion = string.Empty;

        private string _ownerName = "ZALVERO46BTR";
        private string _fileName = string.Empty;
        /// <summary>
        /// At the default of -1, no string is shorter than the length, so tRecBuffer passes values
        /// through unpadded. tSetKeyVal needs this set to zero or more first, because a negative
        /// count makes new string(' ', n) throw.
        /// </summary>
        private short _fixedRecordLength = -1;
        private string _keyValue = string.Empty;
        #endregion 'Global Declarations

        #region Public Properties
        public string VarPortion
        {
            get
            {
                return _variablePortion;
            }
            set
            {
                _variablePortion = value;
            }
        }

        public string tOwnerName
        {
            get
            {
                return _ownerName;
            }
            set
            {
                _ownerName = value;
            }
        }

        public string tFileName
        {
            get
            {
                return _fileName;
            }
            set
            {
                _fileName = value;
            }
        }

        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
            set
            {
                _fixedRecordLength = value;
            }
        }

        public bool tIsVarLen
        {
            get
            {
                return _isVariableLength;
            }
            set
            {
                _isVariableLength = value;
            }
        }

        public string tRecBuffer
        {
            // For example, with tFixedRecLen 10 a stored "ABC" is returned as "ABC" plus 7 spaces.
            // A stored value of 10 or more characters is returned whole and never cut.
            get
            {
                // pad the variable portion to the fixed length
                if (_variablePortion.Length < tFixedRecLen)
                    return (_variablePortion + new string(' ', tFixedRecLen)).Substring(0, tFixedRecLen);
                else
                    return _variablePortion;
            }
            // Applies the same rule on write, so VarPortion also holds the padded string
            // afterwards. A null value throws when its Length is read.
            set
            {
                // pad the variable portion to the fixed length
                if (value.Length < tFixedRecLen)
                    _variablePortion = (value + new string(' ', tFixedRecLen)).Substring(0, tFixedRecLen);
                else
                    _variablePortion = value;
            }
        }
        #endregion
        #region Class Contstructor/Destructor
        public AnyFile()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Leaves tFixedRecLen spaces, or an empty string while the length is 0 or less.
        /// </summary>
        public void tClearRec()
        {
            tRecBuffer = string.Empty;
        }

        /// <summary>
        /// Copies the source's padded record string. A null source, a different type name, or any
        /// exception clears this record instead.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                        this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    else
                        this.tRecBuffer = string.Empty;	// If cloning isn't supported then we need to make sure this is cleared
                }
                else
                    this.tRecBuffer = string.Empty;	// If cloning isn't supported then we need to make sure this is cleared
            }
            catch
            {
                this.tRecBuffer = string.Empty;	// If cloning isn't supported then we need to make sure this is cleared
            }
        }

        /// <summary>
        /// Returns the key cut or padded to exactly 255 characters, and a null or empty key gives
        /// 255 spaces.
        /// </summary>
        public string tGetKeyVal(short keyNumber)
        {
            // still padding and trimming here
            if (!string.IsNullOrEmpty(_keyValue))
                return (_keyValue + new string(' ', 255)).Substring(0, 255);
            else
                return new string(' ', 255);
        }

        public void tSetKeyVal(string keyValue)
        {
            // still padding and trimming here
            this._keyValue = (keyValue + new string(' ', this.tFixedRecLen)).Substring(0, this.tFixedRecLen);
            this.tRecBuffer = this._keyValue;
        }
        #endregion
    }
}
