using System;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Knowledge Base Item KeyWord Record
    /// Key1: 1. KeyWordsListID+Count
    /// Key2: 2. KeyWordID
    /// Key3: 3. KeyWordCode
    /// Key4: 4. AssociatedToID
    /// Order: KeyWordID,KeyWordCode,Count,AssociatedToID
    /// Pre-Existing1: KeyWordCode<01>KeyWordsListID<01>Count
    /// Pre-Existing2: KeyWordID
    /// Pre-Existing3: KeyWordCode
    /// Pre-Existing4: AssociatedToID+KeyWordCode+KeyWordsListID
    /// </summary>
    [Serializable]
    public class KeyWord : IDisposable, IZalveroCommonObject
    {
        #region Constructors and Inherited Methods

        /// <summary>
        /// Constructor.
        /// </summary>
        public KeyWord()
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
            // Number order is record order: KeyWordID, KeyWordCode, Count, AssociatedToID. It must
            // agree across every switch in this class, because tRecBuffer reads and writes fields
            // by number. Other numbers give an empty name.
            switch (fieldNumber)
            {
                case 0: { return "KeyWordID"; }
                case 1: { return "KeyWordCode"; }
                case 2: { return "Count"; }
                case 3: { return "AssociatedToID"; }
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
                case "KeyWordID": { return 0; }
                case "KeyWordCode": { return 1; }
                case "Count": { return 2; }
                case "AssociatedToID": { return 3; }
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
            // Positions are 0-based running sums: 4 for KeyWordCode, 4 + 40 = 44 for Count, and 48
            // for AssociatedToID. An unknown number also returns 0, the same as KeyWordID.
            switch (fieldNumber)
            {
                case 0: { return 0; }
                case 1: { return 4; }
                case 2: { return 44; }
                case 3: { return 48; }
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
            // The lengths 4 + 40 + 4 + 4 add up to the 52 of _fixedRecordLength. Changing one
            // means changing the later start positions, the setter and the record length as well.
            switch (fieldNumber)
            {
                case 0: { return 4; }
                case 1: { return 40; }
                case 2: { return 4; }
                case 3: { return 4; }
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
                case 0: { return KeyWordID; }
                case 1: { return KeyWordCode; }
                case 2: { return Count; }
                case 3: { return AssociatedToID; }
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
                case 0: { KeyWordID = fieldValue; break; }
                case 1: { KeyWordCode = fieldValue; break; }
                case 2: { Count = fieldValue; break; }
                case 3: { AssociatedToID = fieldValue; break; }
            }
        }

        /// <summary>
        /// Reset the object's fields to blank.
        /// </summary>
        public void tClearRec()
        {
            // With AutoTrimFields off, KeyWordCode becomes 40 spaces and the other fields 4 spaces
            // each. With it on, all four are empty.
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
            // The copy goes through the source's 52-character buffer, so values take this object's
            // trim setting. A null source, a different simple type name, or any failure clears
            // this record instead of keeping its old values.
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
        /// With trimming on, "HELP" in KeyWordCode stays 4 characters and the buffer pads it to 40
        /// later. With trimming off, it is padded to 40 now.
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

        private string GetField(short fieldLength)
        {
            string tmpString = String.Empty;

            try
            {
                // A record that ends inside a field makes Substring throw, and that field and all
                // later ones come back empty. For example, a 30-character record fills KeyWordID,
                // while KeyWordCode (4 + 40 > 30), Count and AssociatedToID are empty.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        tmpString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);  // base-0 so take one
                        _nextStartField += fieldLength;
                        // After AssociatedToID, the cursor is 53 on a 52-character record and the
                        // read ends. A 44-character record ends after KeyWordCode, leaving Count
                        // and AssociatedToID empty without an exception.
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

            // This only pads short records with spaces and never cuts long ones. Because the
            // setters cap every field at its width, the built record is always exactly 52
            // characters.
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
        private const short _fixedRecordLength = 52;
        private const int _fieldCount = 4;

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
                // Characters past the 52nd are ignored. A null or empty record clears every field.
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
            // The flag is set first so that the buffer round-trip re-stores all four values under
            // the new setting, either trimming them or padding them back to width.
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
        private string _keyWordID = String.Empty;  // 4
        private string _keyWordCode = String.Empty;  // 40
        private string _count = String.Empty;  // 4
        private string _associatedToID = String.Empty;  // 4

        /* -------------------------- Data Properties --------------------------- */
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
        public string KeyWordCode
        {
            get
            {
                return _keyWordCode;
            }
            set
            {
                // A code longer than 40 keeps its first 40 characters untrimmed, so a 45-character
                // code loses its last 5. A null value throws at value.Length.
                if (value.Length > 40) { _keyWordCode = value.Substring(0, 40); } else { _keyWordCode = GetAutoTrimmedField(value, 40); }
            }
        }
        public string Count
        {
            get
            {
                return _count;
            }
            set
            {
                if (value.Length > 4) { _count = value.Substring(0, 4); } else { _count = GetAutoTrimmedField(value, 4); }
            }
        }
        public string AssociatedToID
        {
            get
            {
                return _associatedToID;
            }
            set
            {
                if (value.Length > 4) { _associatedToID = value.Substring(0, 4); } else { _associatedToID = GetAutoTrimmedField(value, 4); }
            }
        }
        #endregion
    }
}
