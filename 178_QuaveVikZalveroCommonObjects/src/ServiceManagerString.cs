using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public partial class ServiceManagerString
    {
        #region Structure Support

        /// <summary>
        /// With the default false, every field stays padded to its full width, so tRecBuffer places
        /// each one at its fixed offset.
        /// </summary>
        private bool _autoTrimFields;
        private string _recordToSplit;
        /// <summary>
        /// One-based read position. -1 means the record is used up, and the remaining fields read
        /// as empty.
        /// </summary>
        private Int16 _nextStartField;
        private string _recordToBuild;

        /// <summary>
        /// The record length for this structure.
        /// </summary>
        /// <returns></returns>
        private Int16 _fixedRecordLength = 1295;

        /// <summary>
        /// The number of fields in this record
        /// </summary>
        /// <returns></returns>
        private Int32 _fieldCount = 6;

        #endregion

        #region Member Variables

        /// <summary>
        /// The widths 50, 50, 100 and three of 365 add up to 1295, which equals _fixedRecordLength.
        /// The field offsets are 0, 50, 100, 200, 565 and 930.
        /// </summary>
        private string _domainName = string.Empty;
        private string _username = string.Empty;
        private string _password = string.Empty;

        private string _domainName64 = string.Empty;
        private string _username64 = string.Empty;
        private string _password64 = string.Empty;

        #endregion

        #region Default Constructor

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ServiceManagerString()
        { }

        #endregion

        #region Properties

        public string DomainName
        {
            get { return _domainName; }
            set
            {
                // A null value throws NullReferenceException. A value longer than 50 is cut to 50
                // characters and is not trimmed. A shorter value is trimmed or padded to 50. The
                // other setters follow this rule with their own widths.
                if (value.Length > 50)
                {
                    _domainName = value.Substring(0, 50);
                }
                else { _domainName = GetAutoTrimmedField(value, 50); }
            }
        }

        public string Username
        {
            get { return _username; }
            set
            {
                if (value.Length > 50)
                {
                    _username = value.Substring(0, 50);
                }
                else { _username = GetAutoTrimmedField(value, 50); }
            }
        }

        public string Password
        {
            get { return _password; }
            set
            {
                if (value.Length > 100)
                {
                    _password = value.Substring(0, 100);
                }
                else { _password = GetAutoTrimmedField(value, 100); }
            }
        }

        public string DomainName64
        {
            get { return _domainName64; }
            set
            {
                if (value.Length > 365)
                {
                    _domainName64 = value.Substring(0, 365);
                }
                else { _domainName64 = GetAutoTrimmedField(value, 365); }
            }
        }

        public string Username64
        {
            get { return _username64; }
            set
            {
                if (value.Length > 365)
                {
                    _username64 = value.Substring(0, 365);
                }
                else { _username64 = GetAutoTrimmedField(value, 365); }
            }
        }

        public string Password64
        {
            get { return _password64; }
            set
            {
                if (value.Length > 365)
                {
                    _password64 = value.Substring(0, 365);
                }
                else { _password64 = GetAutoTrimmedField(value, 365); }
            }
        }

        #endregion

        #region Private Functions
        /// <summary>
        /// Returns a trimmed version of the field if the setting is enabled.
        /// </summary>
        /// <param name="fieldValue"></param>
        /// <param name="fieldLength"></param>
        /// <returns></returns>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            // Without auto-trim, a shorter value is padded on the right with spaces up to
            // fieldLength.
            if (_autoTrimFields)
            { return fieldValue.Trim(); }
            else { return fieldValue.PadRight(fieldLength); }
        }



        /// <summary>
        /// Used to setup for the new record being created.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }



        /// <summary>
        /// Used to add a record element to the new record.
        /// </summary>
        /// <param name="field"></param>
        /// <param name="fieldLength"></param>
        private void AddToRecord(string field, Int16 fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }
        }



        /// <summary>
        /// Used to setup for the receiving of record elements.
        /// </summary>
        /// <param name="entireRecord"></param>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }



        /// <summary>
        /// Used to receive record elements.
        /// </summary>
        /// <param name="fieldLength"></param>
        /// <returns></returns>
        private string GetField(Int16 fieldLength)
        {
            string recordElement = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // If a record is shorter than 1295 characters, Substring throws on the
                        // first field that does not fit, and the catch blanks that field and all
                        // after it. For example, a 120-character record keeps DomainName and
                        // Username but loses Password and the three 64 fields.
                        recordElement = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;

                        // After the last field of a full 1295-character record the position
                        // becomes 1296, which marks the record as used up.
                        if (_nextStartField > _recordToSplit.Length)
                        { _nextStartField = -1; }
                    }
                    else
                    {
                        recordElement = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }

            return recordElement;
        }



        /// <summary>
        /// Returns the string in the format of the structure to the calling interface.
        /// Ensure the string is at least as long as the provided smallest record size.
        /// If the supplied length is 0, the complete string is returned.
        /// </summary>
        /// <param name="smallestLength"></param>
        /// <returns></returns>
        private string GetRecord(Int16 smallestLength)
        {
            string recordElement = string.Empty;

            // The record is padded up to 1295 characters but never truncated.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    recordElement = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    recordElement = _recordToBuild;
                }
            }
            else
            {
                recordElement = _recordToBuild;
            }

            return recordElement;
        }

        #endregion
    }
}
