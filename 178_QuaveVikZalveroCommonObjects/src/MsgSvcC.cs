/*
 * Converts a 13-field record between fixed-width text fields and one 679-character string. The
 * fields cover a contact ID, sequence number, service ID, user credentials, audit stamps and an
 * active flag. Four parallel switch tables give each field's number, name, offset and width. The
 * tRecBuffer getter writes the fields in number order, and its setter reads them back with a
 * one-based cursor through tSetFieldValue. Each property setter truncates or pads to its width,
 * and AutoTrimFields decides whether short values are stored trimmed. tClearRec and tClone both
 * rely on those same setters, so cleared or copied fields follow the same rules.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Serializable: the field values, the trim flag, the parse cursor and the build buffer are all
    /// plain strings, integers and booleans.
    /// </summary>
    [Serializable]
    public class MsgSvcC : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set by Dispose(Boolean) and never reset.
        /// </summary>
        private Boolean _disposed = false;

        /// <summary>
        /// When true, the setters store short values trimmed at both ends instead of padded to
        /// width.
        /// </summary>
        private Boolean _autoTrimFields = false;
        /// <summary>
        /// Set by PrepGetField and read only by GetField while the tRecBuffer setter runs.
        /// </summary>
        private String _recordToSplit;                                      // Receives Whole Record
        /// <summary>
        /// Starts at 1 for a new parse and moves forward by each field width. It becomes -1 when
        /// the input runs out or a read fails.
        /// </summary>
        private Int16 _nextStartField = 0;                                  // tracks field # of file
        /// <summary>
        /// Filled during the tRecBuffer getter and emptied by PrepAddToRecord at the start of each
        /// build.
        /// </summary>
        private String _recordToBuild;                                      // Temporary string builder

        /// <summary>
        /// The sum of the 13 widths: 10+3+10+50+50+10+8+4+10+8+4+1+511 = 679.
        /// </summary>
        private Int16 _fixedRecordLength = 679;
        /// <summary>
        /// Bounds the tRecBuffer loops and tClearRec to fields 0 through 12.
        /// </summary>
        private Int32 _fieldCount = 13;

        #region private fields
        /// <summary>
        /// These start empty. The getter pads each field, so a new instance serializes to 679
        /// spaces.
        /// </summary>
        private String _contactID = String.Empty;
        private String _sequenceNumber = String.Empty;
        private String _serviceID = String.Empty;
        private String _userID = String.Empty;
        private String _userPassword = String.Empty;
        private String _createdID = String.Empty;
        private String _createdDate = String.Empty;
        private String _createdTime = String.Empty;
        private String _modifiedID = String.Empty;
        private String _modifiedDate = String.Empty;
        private String _modifiedTime = String.Empty;
        private String _activeYN = String.Empty;
        private String _filler = String.Empty;
        #endregion

        #region public fields

        public Boolean AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Round-trips every field under the new mode. Turning trimming on turns ContactID
                // "C1" plus 8 spaces into "C1", and turning it off pads "C1" back to 10
                // characters. The flag has to be assigned first.
                tRecBuffer = tRecBuffer;
            }
        }

        //----- Record properties
        public Int32 tFieldCount { get { return _fieldCount; } }
        public Int16 tFixedRecLen { get { return _fixedRecordLength; } }

        /// <summary>
        /// The getter and setter both visit fields 0 to 12 in order, and that order fixes each
        /// field's position in the string.
        /// </summary>
        public String tRecBuffer
        {
            get
            {
                // Empties the shared build buffer so that each read starts from nothing.
                PrepAddToRecord();
                for (Int16 x = 0; x <= tFieldCount - 1;x++)
                {
                    if (tFieldName(x) != "VarPortion")
                    {
                        // Pads each value to its width before appending. This restores full width
                        // when the stored values are trimmed, so UserID still starts at offset 23.
                        AddToRecord(tGetFieldValue(x).PadRight(tFieldLength(x)),-1);
                    }
                    else if (tFieldName(x) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(x),-1);
                    }
                }
                // The padded fields already total 679 characters, so GetRecord returns the text as
                // it is.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the cursor to the first character of the incoming string.
                PrepGetField(value);
                for (Int16 x = 0; x <= tFieldCount - 1;x++)
                {
                    if (tFieldName(x) != "VarPortion")
                    {
                        // If the input is too short, the first field that does not fit and all
                        // later ones are blank. Worked example: a 50-character input fills
                        // ContactID, SequenceNumber and ServiceID (23 characters). UserID would
                        // need characters 23 to 72, so that read fails and fields 3 to 12 end up
                        // as padding.
                        tSetFieldValue(x,GetField(tFieldLength(x)));
                    }
                    else if (tFieldName(x) == "VarPortion")
                    {
                        tSetFieldValue(x,GetField(-1));
                    }
                }
            }
        }

        //----- Field definitions
        public String ContactID
        {
            get
            {
                return _contactID;
            }
            set
            {
                // A value longer than 10 keeps its first 10 characters untrimmed, even with
                // AutoTrimFields on. A shorter value is padded and then trimmed or kept padded. A
                // null value throws at value.Length.
                if (value.Length > 10)
                {
                    _contactID = value.Substring(0, 10);
                }
                else
                {
                    _contactID = GetAutoTrimmedField(value.PadRight(10), 10);
                }
            }
        }

        public String SequenceNumber
        {
            get
            {
                return _sequenceNumber;
            }
            set
            {
                // Width 3, stored as text: "7" becomes "7" plus 2 spaces, left-aligned and not
                // zero-filled. "1234" is cut to "123".
                if (value.Length > 3)
                {
                    _sequenceNumber = value.Substring(0, 3);
                }
                else
                {
                    _sequenceNumber = GetAutoTrimmedField(value.PadRight(3), 3);
                }
            }
        }

        public String ServiceID
        {
            get
            {
                return _serviceID;
            }
            set
            {
                // Width 10, handled by the same rule as ContactID.
                if (value.Length > 10)
                {
                    _serviceID = value.Substring(0, 10);
                }
                else
                {
                    _serviceID = GetAutoTrimmedField(value.PadRight(10), 10);
                }
            }
        }

        public String UserID
        {
            get
            {
                return _userID;
            }
            set
            {
                // Width 50. UserID fills offsets 23 to 72 of the record.
                if (value.Length > 50)
                {
                    _userID = value.Substring(0, 50);
                }
                else
                {
                    _userID = GetAutoTrimmedField(value.PadRight(50), 50);
                }
            }
        }

        public String UserPassword
        {
            get
            {
                return _userPassword;
            }
            set
            {
                // Stored as plain text in the record buffer under the same width-50 rule as
                // UserID.
                if (value.Length > 50)
                {
                    _userPassword = value.Substring(0, 50);
                }
                else
                {
                    _userPassword = GetAutoTrimmedField(value.PadRight(50), 50);
                }
            }
        }

        public String CreatedID
        {
            get
            {
                return _createdID;
            }
            set
            {
                // Width 10. CreatedID starts at offset 123.
                if (value.Length > 10)
                {
                    _createdID = value.Substring(0, 10);
                }
                else
                {
                    _createdID = GetAutoTrimmedField(value.PadRight(10), 10);
                }
            }
        }

        public String CreatedDate
        {
            get
            {
                return _createdDate;
            }
            set
            {
                // Width 8. The content is not parsed or checked as a date.
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value.PadRight(8), 8);
                }
            }
        }

        public String CreatedTime
        {
            get
            {
                return _createdTime;
            }
            set
            {
                // Width 4. The content is not parsed or checked as a time.
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    _createdTime = GetAutoTrimmedField(value.PadRight(4), 4);
                }
            }
        }

        public String ModifiedID
        {
            get
            {
                return _modifiedID;
            }
            set
            {
                // Width 10, with the same rules as CreatedID.
                if (value.Length > 10)
                {
                    _modifiedID = value.Substring(0, 10);
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value.PadRight(10), 10);
                }
            }
        }

        public String ModifiedDate
        {
            get
            {
                return _modifiedDate;
            }
            set
            {
                // Width 8. The setter does not check the value.
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value.PadRight(8), 8);
                }
            }
        }

        public String ModifiedTime
        {
            get
            {
                return _modifiedTime;
            }
            set
            {
                // Width 4. The setter does not check the value.
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value.PadRight(4), 4);
                }
            }
        }

        public String ActiveYN
        {
            get
            {
                return _activeYN;
            }
            set
            {
                // One-character flag at offset 167. An empty value becomes a single space, or an
                // empty string when trimming is on.
                if (value.Length > 1)
                {
                    _activeYN = value.Substring(0, 1);
                }
                else
                {
                    _activeYN = GetAutoTrimmedField(value.PadRight(1), 1);
                }
            }
        }

        public String Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // Width 511. Starting at offset 168, this field brings the record to 679
                // characters.
                if (value.Length > 511)
                {
                    _filler = value.Substring(0, 511);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value.PadRight(511), 511);
                }
            }
        }
        #endregion

        /// <summary>
        /// Fields stay as empty strings until a setter, tClearRec or the tRecBuffer setter fills
        /// them.
        /// </summary>
        public MsgSvcC()
        {

        }

        #region tFields and tRecord and tRecordset Methods
        /// <summary>
        /// Marks the instance disposed and tells the garbage collector it need not finalize this
        /// object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);

        }

        private void Dispose(Boolean disposing)
        {
            // Later Dispose calls find the flag already set and do nothing.
            if (!this._disposed)
            {
                this._disposed = true;
            }

        }   

        //----- Returns field parameters by field number
        public String tFieldName(Int16 fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return "ContactID";
                case 1:
                    return "SequenceNumber";
                case 2:
                    return "ServiceID";
                case 3:
                    return "UserID";
                case 4:
                    return "UserPassword";
                case 5:
                    return "CreatedID";
                case 6:
                    return "CreatedDate";
                case 7:
                    return "CreatedTime";
                case 8:
                    return "ModifiedID";
                case 9:
                    return "ModifiedDate";
                case 10:
                    return "ModifiedTime";
                case 11:
                    return "ActiveYN";
                case 12:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        //----- Returns field number by field name
        public Int16 tFieldByName(String fieldName)
        {
            switch (fieldName) {
                case "ContactID":
                    return 0;
                case "SequenceNumber":
                    return 1;
                case "ServiceID":
                    return 2;
                case "UserID":
                    return 3;
                case "UserPassword":
                    return 4;
                case "CreatedID":
                    return 5;
                case "CreatedDate":
                    return 6;
                case "CreatedTime":
                    return 7;
                case "ModifiedID":
                    return 8;
                case "ModifiedDate":
                    return 9;
                case "ModifiedTime":
                    return 10;
                case "ActiveYN":
                    return 11;
                case "Filler":
                    return 12;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each the previous start plus the previous width, e.g. UserPassword
        /// at 73 = UserID 23 + 50. Out-of-range numbers return 0. The tRecBuffer code does not read
        /// this table.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 10;
                case 2:
                    return 13;
                case 3:
                    return 23;
                case 4:
                    return 73;
                case 5:
                    return 123;
                case 6:
                    return 133;
                case 7:
                    return 141;
                case 8:
                    return 145;
                case 9:
                    return 155;
                case 10:
                    return 163;
                case 11:
                    return 167;
                case 12:
                    return 168;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// These widths drive both slicing and padding. Changing one also means updating the
        /// matching property setter, tFieldStartPosition and _fixedRecordLength.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return 10;
                case 1:
                    return 3;
                case 2:
                    return 10;
                case 3:
                    return 50;
                case 4:
                    return 50;
                case 5:
                    return 10;
                case 6:
                    return 8;
                case 7:
                    return 4;
                case 8:
                    return 10;
                case 9:
                    return 8;
                case 10:
                    return 4;
                case 11:
                    return 1;
                case 12:
                    return 511;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Out-of-range numbers return an empty string rather than throwing.
        /// </summary>
        public String tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber) {
                case 0:
                    return ContactID;
                case 1:
                    return SequenceNumber;
                case 2:
                    return ServiceID;
                case 3:
                    return UserID;
                case 4:
                    return UserPassword;
                case 5:
                    return CreatedID;
                case 6:
                    return CreatedDate;
                case 7:
                    return CreatedTime;
                case 8:
                    return ModifiedID;
                case 9:
                    return ModifiedDate;
                case 10:
                    return ModifiedTime;
                case 11:
                    return ActiveYN;
                case 12:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Every value passes through its property setter, so width and trim rules apply.
        /// Out-of-range numbers are ignored.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, String fieldValue)
        {
            switch (fieldNumber) {
                case 0:
                    ContactID = fieldValue;
                    break;
                case 1:
                    SequenceNumber = fieldValue;
                    break;
                case 2:
                    ServiceID = fieldValue;
                    break;
                case 3:
                    UserID = fieldValue;
                    break;
                case 4:
                    UserPassword = fieldValue;
                    break;
                case 5:
                    CreatedID = fieldValue;
                    break;
                case 6:
                    CreatedDate = fieldValue;
                    break;
                case 7:
                    CreatedTime = fieldValue;
                    break;
                case 8:
                    ModifiedID = fieldValue;
                    break;
                case 9:
                    ModifiedDate = fieldValue;
                    break;
                case 10:
                    ModifiedTime = fieldValue;
                    break;
                case 11:
                    ActiveYN = fieldValue;
                    break;
                case 12:
                    Filler = fieldValue;
                    break;
            }
        }

        //----- Clears the record
        public void tClearRec()
        {
            
            // Each field becomes spaces of its width, or an empty string when AutoTrimFields is
            // on.
            for (Int16 x = 0; x <= tFieldCount - 1; x++) {
                tSetFieldValue(x, string.Empty);
            }
        }

        //----- copies or clears all fields in the record
        public void tClone(Object sourceRecObj)
        {
            // Compares simple type names only. A null source, a mismatched type or any exception
            // clears this record by assigning an empty buffer.
            try {
                if (sourceRecObj != null) {
                    if (sourceRecObj.GetType().Name == this.GetType().Name) {
                        // Reads the source's serialized string and parses it here, so this
                        // instance's trim setting decides how the copied values are stored.
                        tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    } else {
                        tRecBuffer = String.Empty;
                    }
                } else {
                    tRecBuffer = String.Empty;
                }
            } catch {
                tRecBuffer = String.Empty;
            }        
        }

        #endregion

        #region tRecord functions
        /// <summary>
        /// Trim strips both ends, so leading spaces are lost. Without trimming, PadRight leaves the
        /// already-padded value unchanged.
        /// </summary>
        private String GetAutoTrimmedField(String fieldValue, Int16 fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }

        //----- resets the build field
        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }

        //----- adds to the record field by field
        private void AddToRecord(String field, Int16 fieldLength)
        {
            // tRecBuffer always passes -1, so this pads only when a caller passes a positive
            // width.
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);

            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }
        }

        //----- Prepare to get fields from a record
        private void PrepGetField(String entireRecord)
        {
            // Any record still being parsed is replaced.
            _recordToSplit = entireRecord;
            // One-based, and GetField subtracts 1 when it slices.
            _nextStartField = 1;
        }

        //----- Return a field from a record
        private String GetField(Int16 fieldLength)
        {
            var functionReturnValue = String.Empty;
            try {
                // A cursor of 0 or -1 returns an empty field without touching the record.
                if (_nextStartField > 0) {
                    if (fieldLength > 0) {
                        // Throws when fewer than fieldLength characters remain. The catch turns
                        // that into an empty field and ends the parse.
                        functionReturnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // After all 679 characters are read the cursor is 680, so later calls
                        // return empty.
                        if (_nextStartField > _recordToSplit.Length) {
                            // if this was the last field of record, deactivate record splitter
                            _nextStartField = -1;
                        }
                    } else {
                        // if fieldLength = -1 then its last field, so return rest of record and deactivate the record splitter
                        functionReturnValue = _recordToSplit.Substring(_nextStartField - 1);
                        // A width of 0 or less takes the rest of the string and ends the parse.
                        _nextStartField = -1;
                    }
                }
            } catch {
                // deactivate the record splitter after a problem
                _nextStartField = -1;
                // The cursor is now -1, so any remaining fields in this parse also return empty.
                return string.Empty;
             
            }
            return functionReturnValue;
        }

        //----- return the resulting record
        private String GetRecord(Int16 smallestLength)
        {
            var functionReturnValue = String.Empty;
            // Pads a short build to smallestLength and returns a longer one unchanged. PadRight
            // followed by Substring leaves exactly smallestLength characters.
            if (_recordToBuild.Length < smallestLength) {
                if (smallestLength > 0) {
                    functionReturnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                } else {
                    functionReturnValue = _recordToBuild;
                }
            } else {
                functionReturnValue = _recordToBuild;
            }
            return functionReturnValue;
        }

        #endregion
    }
}
