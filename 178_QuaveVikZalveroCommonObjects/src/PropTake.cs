using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>Implements DataStorage object for internal method tracking database PropTake</summary>
    /// <remarks>The DataStorage object is used to track field, position, and length information within an
    /// internal String buffer. Positional identifiers relate to the field order tracked within the native
    /// ZALVERO DAC object and native code throughout the ZALVERO application. This object is used internally by the RDK
    /// and provides basic access to field information external to the business layer so that tools, such as
    /// analysis tools, can do runtime manipulation of the var and fixed portions of the record database buffer.</remarks>
    [global::System.Serializable()]
    public class PropTake : IDisposable, IZalveroCommonObject
    {
        #region IDisposable Support
        /// <summary>
        /// Nothing is released on disposal. The flag only records the first call, so repeat calls
        /// have no effect.
        /// </summary>
        private bool _disposed;

        /// <summary> Marks the object as disposed.</summary>
        /// <param name="disposing"> true if explicitly called otherwise false</param>
        void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>Dispose method called by the user</summary>
        public void Dispose()
        {
            // Do not change this code.  Put cleanup code in the Dispose(Boolean disposing) procedure.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Generated Code: Record Fields and Return Values
        //==================================================

        #region Constants
        //===============

        #endregion // Constants

        #region Data Members
        //==================
        /// <summary>
        /// Defines the total length for a record's fixed length portion
        /// </summary>
        private short _fixedRecordLength = 257; // fixed length portion of the record
        /// <summary>
        /// Defines the number of fields available including the var length field
        /// </summary>
        private int _fieldCount = 15; // number of fields in record including any var length field

        /// <summary>
        /// When set, values shorter than their field are stored trimmed. When clear, they are
        /// stored padded to full width.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Each width appears in four places that must agree: the property setter, tFieldLength,
        /// tFieldStartPosition and the 257 in _fixedRecordLength. The 15 widths add up to exactly
        /// 257.
        /// </summary>
        private string _casenum = string.Empty, _seq = string.Empty, _desc = string.Empty, _comments = string.Empty, _stored = string.Empty, _lockerNum = string.Empty, _disposition = string.Empty, _onPremisis = string.Empty, _modifiedID = string.Empty, _createdDate = string.Empty, _createdTime = string.Empty, _createdID = string.Empty, _modifiedDate = string.Empty, _modifiedTime = string.Empty, _filler = string.Empty;
        #endregion // Data Members

        #region Class Properties
        //======================

        #region AutoTrimFields
        //============================

        /// <summary> Determines if internal methods will trim fields or not</summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // The round trip reads every field at full width and writes it back through its
                // setter under the new flag, so the flag must be assigned first. Leading spaces
                // removed by Trim do not come back when the flag is cleared.
                tRecBuffer = tRecBuffer;  // Note: This will trim if auto trim has been set
            }
        }
        #endregion

        #region tFieldCount
        //================================

        /// <summary>Get the number of fields in the "database"</summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }
        #endregion

        #region tFixedRecLen
        //================================

        /// <summary> Get the fixed record length</summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }
        #endregion

        #region tRecBuffer
        //================================

        /// <summary> Set or get the record contents (full buffer including all fixed
        /// and all var length fields)</summary>
        public string tRecBuffer
        {
            get
            {
                // The build always starts empty, because AddToRecord only appends.
                PrepAddToRecord();
                for (short fieldCount = 0, loopTo = (short)(tFieldCount - 1); fieldCount <= loopTo; fieldCount++)
                {
                    if (tFieldName(fieldCount) != "VarPortion")
                    {
                        // Padding happens here, and -1 appends the padded value unchanged. Each
                        // field therefore fills its width even when stored trimmed, giving 257
                        // characters for the 15 fields.
                        AddToRecord(tGetFieldValue(fieldCount).PadRight(tFieldLength(fieldCount)), -1);
                    }
                    else if (tFieldName(fieldCount) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(fieldCount), -1);
                    }
                }
                // A shorter build is padded to 257. A longer one is returned uncut.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Fields are read in ordinal order from the first character, each where the
                // previous one ended, so the ordinal order must follow the start positions.
                PrepGetField(value);
                for (short fieldCount = 0, loopTo = (short)(tFieldCount - 1); fieldCount <= loopTo; fieldCount++)
                {
                    if (tFieldName(fieldCount) != "VarPortion")
                    {
                        // A field that runs past the end of the value, and every field after it,
                        // is read empty and stored blank. For example, with a 100-character value,
                        // Desc (23 to 82) is read, but Comments (starting at 83, width 60) and
                        // everything after are blank. Characters beyond 257 are ignored. A null
                        // value blanks every field.
                        tSetFieldValue(fieldCount, GetField(tFieldLength(fieldCount)));
                    }
                    else if (tFieldName(fieldCount) == "VarPortion")
                    {
                        tSetFieldValue(fieldCount, GetField(-1));
                    }
                }
            }
        }
        #endregion

        #region Native Layout Properties
        //================================

        /// <summary>Property: Casenum, Type: String</summary>
        public string Casenum
        {
            get { return _casenum; }
            // Values longer than 20 are cut and kept as cut, even when trimming. Shorter values
            // are trimmed or padded to 20, and null throws. The setters below follow the same rule
            // with their own widths.
            set { _casenum = value.Length > 20 ? value.Substring(0, 20) : GetAutoTrimmedField(value, 20); }
        }

        /// <summary>Property: Seq, Type: String</summary>
        public string Seq
        {
            get { return _seq; }
            set { _seq = value.Length > 3 ? value.Substring(0, 3) : GetAutoTrimmedField(value, 3); }
        }

        /// <summary>Property: Desc, Type: String</summary>
        public string Desc
        {
            get { return _desc; }
            set { _desc = value.Length > 60 ? value.Substring(0, 60) : GetAutoTrimmedField(value, 60); }
        }

        /// <summary>Property: Comments, Type: String</summary>
        public string Comments
        {
            get { return _comments; }
            set { _comments = value.Length > 60 ? value.Substring(0, 60) : GetAutoTrimmedField(value, 60); }
        }

        /// <summary>Property: Stored, Type: String</summary>
        public string Stored
        {
            get { return _stored; }
            set { _stored = value.Length > 3 ? value.Substring(0, 3) : GetAutoTrimmedField(value, 3); }
        }

        /// <summary>Property: LockerNum, Type: String</summary>
        public string LockerNum
        {
            get { return _lockerNum; }
            set { _lockerNum = value.Length > 10 ? value.Substring(0, 10) : GetAutoTrimmedField(value, 10); }
        }

        /// <summary>Property: Disposition, Type: String</summary>
        public string Disposition
        {
            get { return _disposition; }
            set { _disposition = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        /// <summary>Property: OnPremisis, Type: String</summary>
        public string OnPremisis
        {
            get { return _onPremisis; }
            set { _onPremisis = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        /// <summary>Property: ModifiedID, Type: String</summary>
        public string ModifiedID
        {
            get { return _modifiedID; }
            set { _modifiedID = value.Length > 7 ? value.Substring(0, 7) : GetAutoTrimmedField(value, 7); }
        }

        /// <summary>Property: CreatedDate, Type: String</summary>
        public string CreatedDate
        {
            get { return _createdDate; }
            set { _createdDate = value.Length > 8 ? value.Substring(0, 8) : GetAutoTrimmedField(value, 8); }
        }

        /// <summary>Property: CreatedTime, Type: String</summary>
        public string CreatedTime
        {
            get { return _createdTime; }
            set { _createdTime = value.Length > 4 ? value.Substring(0, 4) : GetAutoTrimmedField(value, 4); }
        }

        /// <summary>Property: CreatedID, Type: String</summary>
        public string CreatedID
        {
            get { return _createdID; }
            set { _createdID = value.Length > 7 ? value.Substring(0, 7) : GetAutoTrimmedField(value, 7); }
        }

        /// <summary>Property: ModifiedDate, Type: String</summary>
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set { _modifiedDate = value.Length > 8 ? value.Substring(0, 8) : GetAutoTrimmedField(value, 8); }
        }

        /// <summary>Property: ModifiedTime, Type: String</summary>
        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set { _modifiedTime = value.Length > 4 ? value.Substring(0, 4) : GetAutoTrimmedField(value, 4); }
        }

        /// <summary>Property: Filler, Type: String</summary>
        public string Filler
        {
            get { return _filler; }
            set { _filler = value.Length > 61 ? value.Substring(0, 61) : GetAutoTrimmedField(value, 61); }
        }

        #endregion // Native Layout Properties

        #endregion // Class Properties

        #region Class Methods
        //======================

        //==========================================
        #region tFieldName

        /// <summary>Get the field name by specifying the field number order</summary>
        /// <param name="fieldNumber">Field ordinal starting with 0</param>
        public string tFieldName(short fieldNumber)
        {
            string currentProperty = string.Empty;

            // Ordinals outside 0 to 14 give an empty name. Names must match tFieldByName and the
            // properties.
            switch (fieldNumber)
            {
                case 0: currentProperty = "Casenum"; break;
                case 1: currentProperty = "Seq"; break;
                case 2: currentProperty = "Desc"; break;
                case 3: currentProperty = "Comments"; break;
                case 4: currentProperty = "Stored"; break;
                case 5: currentProperty = "LockerNum"; break;
                case 6: currentProperty = "Disposition"; break;
                case 7: currentProperty = "OnPremisis"; break;
                case 8: currentProperty = "ModifiedID"; break;
                case 9: currentProperty = "CreatedDate"; break;
                case 10: currentProperty = "CreatedTime"; break;
                case 11: currentProperty = "CreatedID"; break;
                case 12: currentProperty = "ModifiedDate"; break;
                case 13: currentProperty = "ModifiedTime"; break;
                case 14: currentProperty = "Filler"; break;

                default:
                    return string.Empty; // Field not found
            }
            return currentProperty;
        }
        #endregion

        //==========================================
        #region tFieldByName

        /// <summary>Get the field ordinal by specifying the field name</summary>
        /// <param name="fieldName">Name of the field</param>
        /// <returns>Field ordinal or -1 if not found</returns>
        public short tFieldByName(string fieldName)
        {
            // The match is exact and case-sensitive. Null or unknown names give -1.
            switch (fieldName)
            {
                case "Casenum": return 0;
                case "Seq": return 1;
                case "Desc": return 2;
                case "Comments": return 3;
                case "Stored": return 4;
                case "LockerNum": return 5;
                case "Disposition": return 6;
                case "OnPremisis": return 7;
                case "ModifiedID": return 8;
                case "CreatedDate": return 9;
                case "CreatedTime": return 10;
                case "CreatedID": return 11;
                case "ModifiedDate": return 12;
                case "ModifiedTime": return 13;
                case "Filler": return 14;
                default: return -1;
            }
        }
        #endregion

        //==========================================
        #region tFieldStartPosition

        /// <summary>Get the field's BYTE based starting position (not array index)</summary>
        /// <param name="fieldNumber">Field ordinal (starting with 0)</param>
        /// <returns>BYTE position starting with 0, or 0 if the field isn't found</returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                // Each start is the previous start plus its width. For example, Desc starts at 23
                // = 20 (Casenum) + 3 (Seq), and Filler at 196 ends at 257.
                case 0: return 0;
                case 1: return 20;
                case 2: return 23;
                case 3: return 83;
                case 4: return 143;
                case 5: return 146;
                case 6: return 156;
                case 7: return 157;
                case 8: return 158;
                case 9: return 165;
                case 10: return 173;
                case 11: return 177;
                case 12: return 184;
                case 13: return 192;
                case 14: return 196;
            }
            // An unknown ordinal also gives 0, the same as Casenum, so check it against
            // tFieldCount first.
            return 0; // Field not found
        }
        #endregion

        //==========================================
        #region tFieldLength

        /// <summary>Get the field length selected by specifying the fieldNumber</summary>
        /// <param name="fieldNumber">Field ordinal (starting with 0)</param>
        /// <returns>Field length</returns>
        public short tFieldLength(short fieldNumber)
        {
            // These widths must equal the caps in the property setters, because building and
            // parsing the buffer both rely on them.
            switch (fieldNumber)
            {
                case 0: return 20;
                case 1: return 3;
                case 2: return 60;
                case 3: return 60;
                case 4: return 3;
                case 5: return 10;
                case 6: return 1;
                case 7: return 1;
                case 8: return 7;
                case 9: return 8;
                case 10: return 4;
                case 11: return 7;
                case 12: return 8;
                case 13: return 4;
                case 14: return 61;
            }
            return 0; // Field not found
        }
        #endregion

        //==========================================
        #region tGetFieldValue

        /// <summary> Get a field's value from the internal buffer based on field number</summary>
        /// <param name="fieldNumber">Field ordinal starting with 0</param>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return Casenum;
                case 1: return Seq;
                case 2: return Desc;
                case 3: return Comments;
                case 4: return Stored;
                case 5: return LockerNum;
                case 6: return Disposition;
                case 7: return OnPremisis;
                case 8: return ModifiedID;
                case 9: return CreatedDate;
                case 10: return CreatedTime;
                case 11: return CreatedID;
                case 12: return ModifiedDate;
                case 13: return ModifiedTime;
                case 14: return Filler;
                default:
                    return string.Empty; // Field not found
            }
        }
        #endregion

        //==========================================
        #region tSetFieldValue

        /// <summary>Set a field's value within the internal buffer based on field number</summary>
        /// <param name="fieldNumber">Field ordinal starting with 0</param>
        /// <param name="fieldValue">Value to store</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Unknown ordinals are ignored. The setters cut, trim or pad the value, and null
            // throws.
            switch (fieldNumber)
            {
                case 0: Casenum = fieldValue; break;
                case 1: Seq = fieldValue; break;
                case 2: Desc = fieldValue; break;
                case 3: Comments = fieldValue; break;
                case 4: Stored = fieldValue; break;
                case 5: LockerNum = fieldValue; break;
                case 6: Disposition = fieldValue; break;
                case 7: OnPremisis = fieldValue; break;
                case 8: ModifiedID = fieldValue; break;
                case 9: CreatedDate = fieldValue; break;
                case 10: CreatedTime = fieldValue; break;
                case 11: CreatedID = fieldValue; break;
                case 12: ModifiedDate = fieldValue; break;
                case 13: ModifiedTime = fieldValue; break;
                case 14: Filler = fieldValue; break;
            }
        }
        #endregion

        //==========================================
        #region tClearRec

        /// <summary> Clears all field values</summary>
        public void tClearRec()
        {
            // Clearing goes through the setters, giving full-width spaces when not trimming and
            // empty strings when trimming.
            for (short fieldNumber = 0, loopTo = (short)(tFieldCount - 1); fieldNumber <= loopTo; fieldNumber++)
                tSetFieldValue(fieldNumber, string.Empty);
        }
        #endregion

        //==========================================
        #region tClone
        /// <summary> Copy from one object to this object, clears target if null</summary>
        /// <param name="sourceRecObj">Object to copy from</param>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared. A same-named type from another
                    // namespace makes GetValue throw, and the catch blanks the record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // The copy passes through the source's full-width buffer, so this object's
                        // AutoTrimFields decides how the values are stored.
                        tRecBuffer = (string)(GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else
                    {
                        // for safety, blank if different type
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // for safety, blank if null
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Any failure during the copy leaves this record blank.
                tRecBuffer = string.Empty;
            }
        }
        #endregion

        //==========================================
        #region GetAutoTrimmedField

        /// <summary> Conditionally trim a field based on the user setable flag</summary>
        /// <param name="fieldValue">Value to trim or pad</param>
        /// <param name="fieldLength">Length to pad to</param>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim strips both ends. Callers pass values no longer than fieldLength, so padding
            // gives exactly that width.
            return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }
        #endregion
        //==========================================

        #endregion  // Class Methods

        #endregion

        //==========================================
        #region Internal Serial Methods

        private short _nextStartField;
        private string _recordToSplit;

        /// <summary> Prepare class to accept a record to split</summary>
        /// <param name="entireRecord">Record to split</param>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The position is 1-based, matching the minus 1 in GetField. -1 means the end has been
            // reached.
            _nextStartField = 1;
        }

        /// <summary>Return a field from the previously passed record</summary>
        private string GetField(short fieldLength)
        {
            string fieldString = string.Empty;

            try
            {
                // After the end has been reached, all later fields read empty.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        fieldString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // For example, in a 257-character record Filler starts at position 197.
                        // Adding 61 gives 258, past the end.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            // Hit the end of the string buffer
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Hit a var portion, so just get the rest
                        fieldString = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Reading past the end or a null record lands here. The partial field is dropped,
                // and every later field reads empty.
                _nextStartField = -1;
                return string.Empty; // probably tried to read past existing record length
            }
            return fieldString;
        }

        private string _recordToBuild;

        /// <summary> Reset the object to receive a new record contents</summary>
        private void PrepAddToRecord()
        {
            // Must run before each build, since AddToRecord only appends.
            _recordToBuild = string.Empty;
        }

        /// <summary> Add a new property value (non-length specified returns only current property)</summary>
        /// <param name="field">Field value to append</param>
        /// <param name="fieldLength">Length to pad to, or 0 or less to append as is</param>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {  // Probably adding a var length field
                _recordToBuild = _recordToBuild + field;
            }
        }

        /// <summary> Retrieves the current record including the var length field</summary>
        private string GetRecord(short smallestLength)
        {
            string record = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    record = _recordToBuild;
                }
            }
            else
            {
                record = _recordToBuild;
            }
            return record;
        }
        #endregion
    }
}
