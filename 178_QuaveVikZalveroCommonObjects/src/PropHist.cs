using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>Implements DataStorage object for internal method tracking database PropHist</summary>
    /// <remarks>The DataStorage object is used to track field, position, and length information within an
    /// internal String buffer. Positional identifiers relate to the field order tracked within the native
    /// ZALVERO DAC object and native code throughout the ZALVERO application. This object is used internally by the RDK
    /// and provides basic access to field information external to the business layer so that tools, such as
    /// analysis tools, can do runtime manipulation of the var and fixed portions of the record database buffer.</remarks>
    [global::System.Serializable()]
    public class PropHist : IDisposable, IZalveroCommonObject
    {
        #region IDisposable Support
        /// <summary>
        /// Nothing is released on disposal. The flag only records the first call, so later calls
        /// change nothing.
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
        private short _fixedRecordLength = 263; // fixed length portion of the record
        /// <summary>
        /// Defines the number of fields available including the var length field
        /// </summary>
        private int _fieldCount = 24; // number of fields in record including any var length field
        /// <summary>
        /// When set, values shorter than their field are stored trimmed. When clear, they are
        /// stored right-padded to the full field width.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Each field's width appears in four places that must agree: its property setter,
        /// tFieldLength, tFieldStartPosition and the 263 in _fixedRecordLength. The 24 widths add
        /// up to exactly 263.
        /// </summary>
        private string _propNum = string.Empty, _canteenCode = string.Empty, _desc = string.Empty, _troop = string.Empty, _barracks = string.Empty, _issueDate = string.Empty, _issueTime = string.Empty, _modifiedID = string.Empty, _comments = string.Empty, _jailNum = string.Empty, _price = string.Empty, _chargedYN = string.Empty, _consumableYN = string.Empty, _needsToReturnY = string.Empty, _returnStatus = string.Empty, _commissaryRecSetYN = string.Empty, _comNum = string.Empty, _modifiedDate = string.Empty, _qTY = string.Empty, _createdDate = string.Empty, _createdTime = string.Empty, _createdID = string.Empty, _modifiedTime = string.Empty, _filler = string.Empty;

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
                // Reading the buffer pads every field to full width, and writing it back sends
                // each field through its setter under the new flag. Stored values are therefore
                // re-trimmed or re-padded at once, so the flag must be assigned before this line.
                // Trim also strips leading spaces, and turning the flag off again does not restore
                // them.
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
                // The build restarts from an empty string on every read, because AddToRecord only
                // appends.
                PrepAddToRecord();
                for (short fieldCount = 0, loopTo = (short)(tFieldCount - 1); fieldCount <= loopTo; fieldCount++)
                {
                    if (tFieldName(fieldCount) != "VarPortion")
                    {
                        // Each value is padded to its width here and then appended as is (-1).
                        // Every field therefore fills exactly its width even when stored trimmed,
                        // and the 24 fields make 263 characters.
                        AddToRecord(tGetFieldValue(fieldCount).PadRight(tFieldLength(fieldCount)), -1);
                    }
                    else if (tFieldName(fieldCount) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(fieldCount), -1);
                    }
                }
                // A build shorter than 263 is padded to 263. A longer one is returned whole and
                // never cut.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Parsing restarts at the first character. Fields are read strictly in ordinal
                // order, each where the previous one ended, so the ordinal order must match the
                // start positions.
                PrepGetField(value);
                for (short fieldCount = 0, loopTo = (short)(tFieldCount - 1); fieldCount <= loopTo; fieldCount++)
                {
                    if (tFieldName(fieldCount) != "VarPortion")
                    {
                        // A field that runs past the end of the value comes back empty, as does
                        // every field after it, and is then stored blank (spaces when not
                        // trimming). For example, with a 100-character value, ModifiedID (92 to
                        // 98) is read, but Comments (starting at 99, width 60) and all later
                        // fields are blank. Characters beyond 263 are never read. A null value
                        // blanks every field.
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

        /// <summary>Property: PropNum, Type: String</summary>
        public string PropNum
        {
            get { return _propNum; }
            // Values longer than 4 are cut to 4 and kept as cut, even with AutoTrimFields set.
            // Shorter values are trimmed or padded to 4. A null value throws. The setters below
            // follow the same rule with their own widths.
            set { _propNum = value.Length > 4 ? value.Substring(0, 4) : GetAutoTrimmedField(value, 4); }
        }

        /// <summary>Property: CanteenCode, Type: String</summary>
        public string CanteenCode
        {
            get { return _canteenCode; }
            set { _canteenCode = value.Length > 10 ? value.Substring(0, 10) : GetAutoTrimmedField(value, 10); }
        }

        /// <summary>Property: Desc, Type: String</summary>
        public string Desc
        {
            get { return _desc; }
            set { _desc = value.Length > 60 ? value.Substring(0, 60) : GetAutoTrimmedField(value, 60); }
        }

        /// <summary>Property: Troop, Type: String</summary>
        public string Troop
        {
            get { return _troop; }
            set { _troop = value.Length > 3 ? value.Substring(0, 3) : GetAutoTrimmedField(value, 3); }
        }

        /// <summary>Property: Barracks, Type: String</summary>
        public string Barracks
        {
            get { return _barracks; }
            set { _barracks = value.Length > 3 ? value.Substring(0, 3) : GetAutoTrimmedField(value, 3); }
        }

        /// <summary>Property: IssueDate, Type: String</summary>
        public string IssueDate
        {
            get { return _issueDate; }
            set { _issueDate = value.Length > 8 ? value.Substring(0, 8) : GetAutoTrimmedField(value, 8); }
        }

        /// <summary>Property: IssueTime, Type: String</summary>
        public string IssueTime
        {
            get { return _issueTime; }
            set { _issueTime = value.Length > 4 ? value.Substring(0, 4) : GetAutoTrimmedField(value, 4); }
        }

        /// <summary>Property: ModifiedID, Type: String</summary>
        public string ModifiedID
        {
            get { return _modifiedID; }
            set { _modifiedID = value.Length > 7 ? value.Substring(0, 7) : GetAutoTrimmedField(value, 7); }
        }

        /// <summary>Property: Comments, Type: String</summary>
        public string Comments
        {
            get { return _comments; }
            set { _comments = value.Length > 60 ? value.Substring(0, 60) : GetAutoTrimmedField(value, 60); }
        }

        /// <summary>Property: JailNum, Type: String</summary>
        public string JailNum
        {
            get { return _jailNum; }
            set { _jailNum = value.Length > 20 ? value.Substring(0, 20) : GetAutoTrimmedField(value, 20); }
        }

        /// <summary>Property: Price, Type: String</summary>
        public string Price
        {
            get { return _price; }
            set { _price = value.Length > 10 ? value.Substring(0, 10) : GetAutoTrimmedField(value, 10); }
        }

        /// <summary>Property: ChargedYN, Type: String</summary>
        public string ChargedYN
        {
            get { return _chargedYN; }
            set { _chargedYN = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        /// <summary>Property: ConsumableYN, Type: String</summary>
        public string ConsumableYN
        {
            get { return _consumableYN; }
            set { _consumableYN = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        /// <summary>Property: NeedsToReturnY, Type: String</summary>
        public string NeedsToReturnY
        {
            get { return _needsToReturnY; }
            set { _needsToReturnY = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        /// <summary>Property: ReturnStatus, Type: String</summary>
        public string ReturnStatus
        {
            get { return _returnStatus; }
            set { _returnStatus = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        /// <summary>Property: CommissaryRecSetYN, Type: String</summary>
        public string CommissaryRecSetYN
        {
            get { return _commissaryRecSetYN; }
            set { _commissaryRecSetYN = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        /// <summary>Property: ComNum, Type: String</summary>
        public string ComNum
        {
            get { return _comNum; }
            set { _comNum = value.Length > 4 ? value.Substring(0, 4) : GetAutoTrimmedField(value, 4); }
        }

        /// <summary>Property: ModifiedDate, Type: String</summary>
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set { _modifiedDate = value.Length > 8 ? value.Substring(0, 8) : GetAutoTrimmedField(value, 8); }
        }

        /// <summary>Property: QTY, Type: String</summary>
        public string QTY
        {
            get { return _qTY; }
            set { _qTY = value.Length > 4 ? value.Substring(0, 4) : GetAutoTrimmedField(value, 4); }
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
            set { _filler = value.Length > 30 ? value.Substring(0, 30) : GetAutoTrimmedField(value, 30); }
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

            // Ordinals outside 0 to 23 give an empty name. Names must match tFieldByName and the
            // property names exactly.
            switch (fieldNumber)
            {
                case 0: currentProperty = "PropNum"; break;
                case 1: currentProperty = "CanteenCode"; break;
                case 2: currentProperty = "Desc"; break;
                case 3: currentProperty = "Troop"; break;
                case 4: currentProperty = "Barracks"; break;
                case 5: currentProperty = "IssueDate"; break;
                case 6: currentProperty = "IssueTime"; break;
                case 7: currentProperty = "ModifiedID"; break;
                case 8: currentProperty = "Comments"; break;
                case 9: currentProperty = "JailNum"; break;
                case 10: currentProperty = "Price"; break;
                case 11: currentProperty = "ChargedYN"; break;
                case 12: currentProperty = "ConsumableYN"; break;
                case 13: currentProperty = "NeedsToReturnY"; break;
                case 14: currentProperty = "ReturnStatus"; break;
                case 15: currentProperty = "CommissaryRecSetYN"; break;
                case 16: currentProperty = "ComNum"; break;
                case 17: currentProperty = "ModifiedDate"; break;
                case 18: currentProperty = "QTY"; break;
                case 19: currentProperty = "CreatedDate"; break;
                case 20: currentProperty = "CreatedTime"; break;
                case 21: currentProperty = "CreatedID"; break;
                case 22: currentProperty = "ModifiedTime"; break;
                case 23: currentProperty = "Filler"; break;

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
            // Matching is exact and case-sensitive. Null or unknown names give -1.
            switch (fieldName)
            {
                case "PropNum": return 0;
                case "CanteenCode": return 1;
                case "Desc": return 2;
                case "Troop": return 3;
                case "Barracks": return 4;
                case "IssueDate": return 5;
                case "IssueTime": return 6;
                case "ModifiedID": return 7;
                case "Comments": return 8;
                case "JailNum": return 9;
                case "Price": return 10;
                case "ChargedYN": return 11;
                case "ConsumableYN": return 12;
                case "NeedsToReturnY": return 13;
                case "ReturnStatus": return 14;
                case "CommissaryRecSetYN": return 15;
                case "ComNum": return 16;
                case "ModifiedDate": return 17;
                case "QTY": return 18;
                case "CreatedDate": return 19;
                case "CreatedTime": return 20;
                case "CreatedID": return 21;
                case "ModifiedTime": return 22;
                case "Filler": return 23;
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
            // Each start is the previous start plus the previous width. For example, Desc starts
            // at 14 = 4 (PropNum) + 10 (CanteenCode), and Filler at 233 ends at 263.
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 4;
                case 2: return 14;
                case 3: return 74;
                case 4: return 77;
                case 5: return 80;
                case 6: return 88;
                case 7: return 92;
                case 8: return 99;
                case 9: return 159;
                case 10: return 179;
                case 11: return 189;
                case 12: return 190;
                case 13: return 191;
                case 14: return 192;
                case 15: return 193;
                case 16: return 194;
                case 17: return 198;
                case 18: return 206;
                case 19: return 210;
                case 20: return 218;
                case 21: return 222;
                case 22: return 229;
                case 23: return 233;
            }
            // An unknown ordinal also gives 0, the same as PropNum, so check the ordinal against
            // tFieldCount before relying on the result.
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
            // These widths must equal the caps in the matching property setters, because both
            // building and parsing the buffer rely on them.
            switch (fieldNumber)
            {
                case 0: return 4;
                case 1: return 10;
                case 2: return 60;
                case 3: return 3;
                case 4: return 3;
                case 5: return 8;
                case 6: return 4;
                case 7: return 7;
                case 8: return 60;
                case 9: return 20;
                case 10: return 10;
                case 11: return 1;
                case 12: return 1;
                case 13: return 1;
                case 14: return 1;
                case 15: return 1;
                case 16: return 4;
                case 17: return 8;
                case 18: return 4;
                case 19: return 8;
                case 20: return 4;
                case 21: return 7;
                case 22: return 4;
                case 23: return 30;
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
                case 0: return PropNum;
                case 1: return CanteenCode;
                case 2: return Desc;
                case 3: return Troop;
                case 4: return Barracks;
                case 5: return IssueDate;
                case 6: return IssueTime;
                case 7: return ModifiedID;
                case 8: return Comments;
                case 9: return JailNum;
                case 10: return Price;
                case 11: return ChargedYN;
                case 12: return ConsumableYN;
                case 13: return NeedsToReturnY;
                case 14: return ReturnStatus;
                case 15: return CommissaryRecSetYN;
                case 16: return ComNum;
                case 17: return ModifiedDate;
                case 18: return QTY;
                case 19: return CreatedDate;
                case 20: return CreatedTime;
                case 21: return CreatedID;
                case 22: return ModifiedTime;
                case 23: return Filler;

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
            // Unknown ordinals are ignored without error. Values pass through the property
            // setters, so they are cut, trimmed or padded there. A null value throws.
            switch (fieldNumber)
            {
                case 0: PropNum = fieldValue; break;
                case 1: CanteenCode = fieldValue; break;
                case 2: Desc = fieldValue; break;
                case 3: Troop = fieldValue; break;
                case 4: Barracks = fieldValue; break;
                case 5: IssueDate = fieldValue; break;
                case 6: IssueTime = fieldValue; break;
                case 7: ModifiedID = fieldValue; break;
                case 8: Comments = fieldValue; break;
                case 9: JailNum = fieldValue; break;
                case 10: Price = fieldValue; break;
                case 11: ChargedYN = fieldValue; break;
                case 12: ConsumableYN = fieldValue; break;
                case 13: NeedsToReturnY = fieldValue; break;
                case 14: ReturnStatus = fieldValue; break;
                case 15: CommissaryRecSetYN = fieldValue; break;
                case 16: ComNum = fieldValue; break;
                case 17: ModifiedDate = fieldValue; break;
                case 18: QTY = fieldValue; break;
                case 19: CreatedDate = fieldValue; break;
                case 20: CreatedTime = fieldValue; break;
                case 21: CreatedID = fieldValue; break;
                case 22: ModifiedTime = fieldValue; break;
                case 23: Filler = fieldValue; break;
            }
        }
        #endregion

        //==========================================
        #region tClearRec

        /// <summary> Clears all field values</summary>
        public void tClearRec()
        {
            // Each field is cleared through its setter. The result is all spaces at full width
            // when AutoTrimFields is clear, and empty strings when it is set.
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
                    // namespace passes this check, but GetValue then throws because the property
                    // belongs to this type, and the catch blanks the record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // The copy goes through the source's full-width buffer. This object's own
                        // AutoTrimFields setting therefore decides how the copied values are
                        // stored.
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
            // Trim removes both leading and trailing whitespace. Callers only pass values no
            // longer than fieldLength, so padding yields exactly that width.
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
            // The position is 1-based, and GetField subtracts 1 before each Substring. -1 means
            // the end has been reached.
            _nextStartField = 1;
        }

        /// <summary>Return a field from the previously passed record</summary>
        private string GetField(short fieldLength)
        {
            string fieldString = string.Empty;

            try
            {
                // Once the end has been reached, every later call returns empty.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        fieldString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // For example, in a 263-character record Filler starts at position 234.
                        // Adding 30 gives 264, past the end.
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
                // A Substring past the end or a null record lands here. The partial field is not
                // returned, and all later fields read empty.
                _nextStartField = -1;
                return string.Empty; // probably tried to read past existing record length
            }
            return fieldString;
        }

        private string _recordToBuild;

        /// <summary> Reset the object to receive a new record contents</summary>
        private void PrepAddToRecord()
        {
            // This must run before each build, since AddToRecord only appends.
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
