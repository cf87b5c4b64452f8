using System;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Knowledge Base Item Key Word Record
    /// Key1: (has none)
    /// Order: KBItemID,KeyWordID
    /// Pre-Existing2: KBItemID,Code<01>KeyWordID
    /// </summary>
    [Serializable]
    public class KeyWdLst : IDisposable, IZalveroCommonObject
    {
        #region Constructors and Inherited Methods

        /// <summary>
        /// Constructor.
        /// </summary>
        public KeyWdLst()
        {
        }

        /// <summary>
        /// Required method for IDisposable inherited interface.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes of the object resources.
        /// </summary>
        /// <param name="disposing">A boolean value indicating whether or not the items are being disposed.</param>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion

        #region Inherited Methods

        /// <summary>
        /// Name of field.
        /// </summary>
        /// <param name="fieldNumber">Field number.</param>
        /// <returns>Returns the name of the requested field. Empty string if not found.</returns>
        public string tFieldName(short fieldNumber)
        {
            // Field 0 is KBItemID and field 1 is KeyWordID, and tRecBuffer writes them in that
            // order. Every switch in this class must keep the same numbering. Other numbers give
            // an empty name.
            switch (fieldNumber)
            {
                case 0: { return "KBItemID"; }
                case 1: { return "KeyWordID"; }
                default: { return String.Empty; }
            }
        }

        /// <summary>
        /// Field number of the name.
        /// </summary>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns>Number of the field name. Negative one(-1) if not found.</returns>
        public short tFieldByName(string fieldName)
        {
            // The match is exact and case-sensitive, and an unknown name gives -1.
            switch (fieldName)
            {
                case "KBItemID": { return 0; }
                case "KeyWordID": { return 1; }
                default: { return -1; }
            }
        }

        /// <summary>
        /// Starting position of field by number.
        /// </summary>
        /// <param name="fieldNumber">Field number.</param>
        /// <returns>Starting position of the requested field. Zero(0) if not found.</returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Positions are 0-based, so KeyWordID begins at 4, right after the 4-character
            // KBItemID. An unknown number also returns 0 and cannot be told apart from KBItemID.
            switch (fieldNumber)
            {
                case 0: { return 0; }
                case 1: { return 4; }
                default: { return 0; }
            }
        }

        /// <summary>
        /// Length of field.
        /// </summary>
        /// <param name="fieldNumber">Field number.</param>
        /// <returns>Length of the requested field. Zero(0) if not found.</returns>
        public short tFieldLength(short fieldNumber)
        {
            // The two 4-character lengths add up to the 8-character record length. Changing one
            // means changing the position of KeyWordID, the matching setter and _fixedRecordLength
            // too.
            switch (fieldNumber)
            {
                case 0: { return 4; }
                case 1: { return 4; }
                default: { return 0; }
            }
        }

        /// <summary>
        /// Get the value of a field by number.
        /// </summary>
        /// <param name="fieldNumber">Field number.</param>
        /// <returns>String containing the value of the requested field. Empty string if not found.</returns>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: { return KBItemID; }
                case 1: { return KeyWordID; }
                default: { return String.Empty; }
            }
        }

        /// <summary>
        /// Set a field's value by number.
        /// </summary>
        /// <param name="fieldNumber">Field number.</param>
        /// <param name="fieldValue">Field's value, as a string.</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // An unknown number is ignored. A null value throws NullReferenceException in the
            // property setter.
            switch (fieldNumber)
            {
                case 0: { KBItemID = fieldValue; break; }
                case 1: { KeyWordID = fieldValue; break; }
            }
        }

        /// <summary>
        /// Reset the object's fields to blank.
        /// </summary>
        public void tClearRec()
        {
            // With AutoTrimFields off, each field becomes four spaces; with it on, each field is
            // empty.
            for (short intCtr = 0; intCtr <= tFieldCount - 1; intCtr++)
            {
                tSetFieldValue(intCtr, String.Empty);
            }
        }

        /// <summary>
        /// Clone (deep-copy) of object.
        /// </summary>
        /// <param name="sourceRecObj">Object (or object merely cast as a reference-type object) being copied from.</param>
        public void tClone(Object sourceRecObj)
        {
            // The copy reads the source's 8-character buffer, so this object's trim setting
            // governs the copied values. A null source, a type with a different simple name, or a
            // failure while reading clears this record instead of keeping the old values.
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    tRecBuffer = String.Empty;
                }
            }
            catch
            {
                tRecBuffer = String.Empty;
            }
        }

        #endregion

        #region Non-Inherited Methods

        /// <summary>
        /// With trimming on, "7" stays "7" and the tRecBuffer getter pads it later. With trimming
        /// off, it is stored as "7   ".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return ((_autoTrimFields) ? fieldValue.Trim() : fieldValue.PadRight(fieldLength));
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;  // 1=first spot in strings
        }

        /// <summary>
        /// The cursor is 1-based. A record shorter than a field makes Substring throw, and that
        /// field and every one after it come back empty. For example, a 6-character record yields
        /// KBItemID from its first 4 characters and an empty KeyWordID.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string tmpString = String.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        tmpString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);  // base-0 so take one
                        _nextStartField += fieldLength;
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        tmpString = _recordToSplit.Substring(_nextStartField - 1);  // base-0 so take one
                        _nextStartField = -1; // no more calls should succeed, we're at the end of the line
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return String.Empty;
            }

            return tmpString;
        }

        private string GetRecord(short smallestLength)
        {
            string tmpString = String.Empty;

            // Records shorter than 8 are padded with spaces, and longer ones are returned uncut.
            // Because the setters cap both fields at 4, the built record is always exactly 8
            // characters, so KBItemID "12" and KeyWordID "7" give "12  7   ".
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    tmpString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    tmpString = _recordToBuild;
                }
            }
            else
            {
                tmpString = _recordToBuild;
            }

            return tmpString;
        }
        #endregion

        #region Auto-Generated Code (ZALVERO)

        /* ------------------------------ Constants ------------------------------ */
        private const short _fixedRecordLength = 8;
        private const int _fieldCount = 2;

        /* ------------------------------ Variables ----------------------------- */
        private bool _disposed = false;
        private bool _autoTrimFields = false;
        private string _recordToSplit = null;
        private short _nextStartField;
        private string _recordToBuild = null;

        /* ------------------------------ Methods ------------------------------ */
        /// <summary>
        /// Change all fields, flattened out, back and forth between a string and its fields where each field is padded or trimmed to its set length.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                for (short intCtr = 0; intCtr <= tFieldCount - 1; intCtr++)
                {
                    if (tFieldName(intCtr) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(intCtr).PadRight(tFieldLength(intCtr)), -1);
                    }
                    else if (tFieldName(intCtr) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(intCtr), -1);
                    }
                }
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // A null or too-short record clears the fields it cannot reach, and characters
                // past the eighth are ignored.
                PrepGetField(value);
                for (short intCtr = 0; intCtr <= tFieldCount - 1; intCtr++)
                {
                    if (tFieldName(intCtr) != "VarPortion")
                    {
                        tSetFieldValue(intCtr, GetField(tFieldLength(intCtr)));
                    }
                    else if (tFieldName(intCtr) == "VarPortion")
                    {
                        tSetFieldValue(intCtr, GetField(-1));
                    }
                }
            }
        }

        /* ---------------------------- Properties ------------------------------ */
        /// <summary>
        /// AutoTrimFields determines whether fields are trimmed (trailing and leading spaces removed) when constructing each record.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // The flag is set first so that rewriting the buffer re-stores both values under the
            // new setting.
            set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
        }

        /// <summary>
        /// Number of fields (columns).
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Fixed record length.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /* ---------------------------- Data Fields ----------------------------- */
        private string _kBItemID = String.Empty;  // 4
        private string _keyWordID = String.Empty;  // 4

        /* -------------------------- Data Properties --------------------------- */
        public string KBItemID
        {
            get
            {
                return _kBItemID;
            }
            set
            {
                // A longer value keeps its first 4 characters untrimmed, whatever AutoTrimFields
                // says. A null value throws at value.Length.
                if (value.Length > 4) { _kBItemID = value.Substring(0, 4); } else { _kBItemID = GetAutoTrimmedField(value, 4); }
            }
        }
        public string KeyWordID
        {
            get
            {
                return _keyWordID;
            }
            set
            {
                if (value.Length > 4) { _keyWordID = value.Substring(0, 4); } else { _keyWordID = GetAutoTrimmedField(value, 4); }
            }
        }
        #endregion
    }
}
