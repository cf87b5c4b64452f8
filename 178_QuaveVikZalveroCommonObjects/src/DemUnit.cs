/*
 * Models one 570-character fixed-width record of ten text fields and converts it to and from its
 * flat string form. Each field property cuts over-long input to its width and otherwise pads the
 * value with spaces or trims it, depending on AutoTrimFields. The field tables tFieldName,
 * tFieldLength, tFieldStartPosition, tGetFieldValue and tSetFieldValue share one field number from
 * 0 to 9. tRecBuffer walks those numbers in order: reading it joins the padded values, and writing
 * it slices a string back through the property setters. tClone, tClearRec and the AutoTrimFields
 * setter all go through that same path. Building and splitting keep their progress in instance
 * fields, so one must finish before another starts on the same object.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// This object represents a record that is defined in the DATA_MEM network database
    /// Each property is a field in the database record
    /// Each field has a restriction on its maximum length
    /// </summary>
    [Serializable]
    public class DemUnit : IDisposable, IZalveroCommonObject
    {
        #region Field definitions

        /// <summary>
        /// Set by the first Dispose call; no other member reads it.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Selects how short values are stored. False, the default, pads them with spaces to the
        /// field width; true trims surrounding whitespace instead. Changing it through
        /// AutoTrimFields also rewrites the values already held.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// The string being split by the tRecBuffer setter; PrepGetField stores it and GetField
        /// reads slices from it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based read cursor into _recordToSplit for the next field. A value of -1 marks the
        /// record as used up or unreadable, after which GetField returns empty strings. The largest
        /// value it reaches, 571, fits in Int16.
        /// </summary>
        private Int16 _nextStartField;

        /// <summary>
        /// Collects the record text while the tRecBuffer getter appends one field after another;
        /// PrepAddToRecord empties it first.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Sum of the ten field widths: 7+20+5+8+4+7+8+4+7+500 = 570. It has to change together
        /// with tFieldLength; if it is set above that sum, GetRecord pads the built text out to it.
        /// </summary>
        private Int16 _fixedRecordLength = 570;
        /// <summary>
        /// Number of field numbers, 0 through 9, that every loop over the fields visits. It must
        /// match the cases in the field tables, because a number with no case yields an empty name
        /// and a zero width.
        /// </summary>
        private Int32 _fieldCount = 10;

        /// <summary>
        /// Backing stores for the fields. They are written only through their property setters, so
        /// none ever holds more characters than its width; they start empty rather than padded.
        /// </summary>
        private string _unitID = string.Empty;
        private string _stateID = string.Empty;
        private string _unitType = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;

        #endregion

        #region Public properties

        /// <summary>
        /// Switches short values between padded and trimmed storage and restates every stored value
        /// in the new form at once.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set 
            { 
                _autoTrimFields = value;
                // Reading tRecBuffer packs the current values into the 570-character record, and
                // writing it back splits that record through each property setter, which now
                // applies the new mode. A UnitID held as "AB" plus five spaces becomes "AB" when
                // trimming is turned on, and "AB" is padded to seven characters when it is turned
                // off.
                this.tRecBuffer = this.tRecBuffer; // Yes, this is on purpose...
            }
        }

        /// <summary>
        /// Upper bound for every loop over the field numbers.
        /// </summary>
        public int tFieldCount { get { return _fieldCount; } }

        public Int16 tFixedRecLen { get { return _fixedRecordLength; } }

        /// <summary>
        /// Flat record form of the object. The getter builds it from the current values in
        /// field-number order. The setter splits a given string in the same order and assigns each
        /// slice through tSetFieldValue, so the truncation and trimming rules of the properties
        /// also apply to parsed values.
        /// </summary>
        public String tRecBuffer
        {
            get
            {
                // Starts from an empty buffer so that text from an earlier read is not carried
                // into this one.
                PrepAddToRecord();
                for (Int16 i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Pads each value to its width before appending it. A trimmed value such
                        // as "AB" still takes seven characters, so every later field lands at its
                        // tFieldStartPosition offset.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // The built text is already 570 characters, because each value is padded to its
                // width and none exceeds it; GetRecord pads only when the text is shorter.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Stores the input and puts the cursor on its first character. This must come
                // before the loop, since otherwise GetField would read from wherever the last
                // split stopped.
                PrepGetField(value);
                for (Int16 i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each field takes the next tFieldLength characters: UnitID gets
                        // characters 0 to 6, StateID gets 7 to 26, and Filler gets 70 to 569. When
                        // the input is too short for a field, that field and all later ones
                        // receive empty strings. Characters past 570 are ignored.
                        this.tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        this.tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Field 0, width 7. This setter, like the other field setters, reads value.Length first,
        /// so value must not be null.
        /// </summary>
        public String UnitID
        {
            get { return _unitID; }
            set 
            {
                // Longer input is cut to its first seven characters without trimming. "ABCDEFGHIJ"
                // is stored as "ABCDEFG", while " ABCDEFG" keeps its leading space and loses the
                // G.
                if (value.Length > 7)
                {
                    _unitID = value.Substring(0, 7);
                }
                else
                {
                    // Input of seven characters or fewer goes through GetAutoTrimmedField. "AB"
                    // becomes "AB" plus five spaces, or stays "AB" when trimming is on. A full
                    // seven-character value with trailing spaces is trimmed as well when trimming
                    // is on.
                    _unitID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Field 1, width 20, the widest field apart from Filler. It follows the same truncate, pad
        /// or trim rule as UnitID.
        /// </summary>
        public String StateID
        {
            get { return _stateID; }
            set 
            {
                if (value.Length > 20)
                {
                    _stateID = value.Substring(0, 20);
                }
                else
                {
                    _stateID = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Field 2, width 5; "ABCDEF" is stored as "ABCDE".
        /// </summary>
        public String UnitType
        {
            get { return _unitType; }
            set 
            {
                if (value.Length > 5)
                {
                    _unitType = value.Substring(0, 5);
                }
                else
                {
                    _unitType = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Field 3, width 8. It is stored as plain text, with no check on its content.
        /// </summary>
        public String CreatedDate
        {
            get { return _createdDate; }
            set 
            {
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Field 4, width 4.
        /// </summary>
        public String CreatedTime
        {
            get { return _createdTime; }
            set 
            {
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 5, width 7.
        /// </summary>
        public String CreatedID
        {
            get { return _createdID; }
            set 
            {
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                }
                else
                {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Field 6, width 8, again stored as plain text.
        /// </summary>
        public String ModifiedDate
        {
            get { return _modifiedDate; }
            set 
            {
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Field 7, width 4.
        /// </summary>
        public String ModifiedTime
        {
            get { return _modifiedTime; }
            set 
            {
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 8, width 7.
        /// </summary>
        public String ModifiedID
        {
            get { return _modifiedID; }
            set 
            {
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Field 9, width 500, the last slice of the record starting at offset 70. With trimming
        /// off, even an empty value is stored as 500 spaces.
        /// </summary>
        public String Filler
        {
            get { return _filler; }
            set 
            {
                if (value.Length > 500)
                {
                    _filler = value.Substring(0, 500);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 500);
                }
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// The constructor for the DemUnit object - used to create a record for
        /// the DATA_MEM network database
        /// </summary>
        public DemUnit()
        {
        }

        /// <summary>
        /// Marks the object disposed through Dispose(bool). No member checks that flag, so the
        /// field values stay readable and writable afterwards.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Sets the flag on the first call; later calls find it already set and change nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Maps a field number to its property name, and numbers outside 0 to 9 give an empty
        /// string. The tRecBuffer loops compare these names to choose how each field is packed and
        /// sliced.
        /// </summary>
        public string tFieldName(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: //fldUnitID
                    {
                        return "UnitID";
                    }
                case 1: //fldStateID
                    {
                        return "StateID";
                    }
                case 2: //fldUnitType
                    {
                        return "UnitType";
                    }
                case 3: //fldCreatedDate
                    {
                        return "CreatedDate";
                    }
                case 4: //fldCreatedTime
                    {
                        return "CreatedTime";
                    }
                case 5: //fldCreatedID
                    {
                        return "CreatedID";
                    }
                case 6: //fldModifiedDate
                    {
                        return "ModifiedDate";
                    }
                case 7: //fldModifiedTime
                    {
                        return "ModifiedTime";
                    }
                case 8: //fldModifiedID
                    {
                        return "ModifiedID";
                    }
                case 9: //fldFiller
                    {
                        return "Filler";
                    }
                default:
                    {
                        return String.Empty;
                    }
            }
        }

        /// <summary>
        /// Inverse of tFieldName. It returns the field number for an exact, case-sensitive property
        /// name, or -1 for any other string, including null.
        /// </summary>
        public Int16 tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "UnitID":  //fldUnitID:
                    {
                        return 0;
                    }
                case "StateID":  //fldStateID:
                    {
                        return 1;
                    }
                case "UnitType":  //fldUnitType:
                    {
                        return 2;
                    }
                case "CreatedDate":  //fldCreatedDate:
                    {
                        return 3;
                    }
                case "CreatedTime":  //fldCreatedTime:
                    {
                        return 4;
                    }
                case "CreatedID":  //fldCreatedID:
                    {
                        return 5;
                    }
                case "ModifiedDate":  //fldModifiedDate:
                    {
                        return 6;
                    }
                case "ModifiedTime":  //fldModifiedTime:
                    {
                        return 7;
                    }
                case "ModifiedID":  //fldModifiedID:
                    {
                        return 8;
                    }
                case "Filler":  //fldFiller:
                    {
                        return 9;
                    }
                default:
                    {
                        return -1;
                    }
            }
        }

        /// <summary>
        /// Zero-based offset of each field, equal to the sum of the widths before it. StateID
        /// starts at 7, after the seven-character UnitID, and Filler starts at 70 and ends at 570.
        /// Unknown numbers return 0, the same as field 0. tRecBuffer does not consult this table,
        /// so it must be kept in step with tFieldLength by hand.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: //fldUnitID
                    {
                        return 0;
                    }
                case 1: //fldStateID
                    {
                        return 7;
                    }
                case 2: //fldUnitType
                    {
                        return 27;
                    }
                case 3: //fldCreatedDate
                    {
                        return 32;
                    }
                case 4: //fldCreatedTime
                    {
                        return 40;
                    }
                case 5: //fldCreatedID
                    {
                        return 44;
                    }
                case 6: //fldModifiedDate
                    {
                        return 51;
                    }
                case 7: //fldModifiedTime
                    {
                        return 59;
                    }
                case 8: //fldModifiedID
                    {
                        return 63;
                    }
                case 9: //fldFiller
                    {
                        return 70;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// Width of each field in characters. tRecBuffer uses it both to pad values when building
        /// and to slice them when splitting. Unknown numbers return 0.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: //fldUnitID
                    {
                        return 7;
                    }
                case 1: //fldStateID
                    {
                        return 20;
                    }
                case 2: //fldUnitType
                    {
                        return 5;
                    }
                case 3: //fldCreatedDate
                    {
                        return 8;
                    }
                case 4: //fldCreatedTime
                    {
                        return 4;
                    }
                case 5: //fldCreatedID
                    {
                        return 7;
                    }
                case 6: //fldModifiedDate
                    {
                        return 8;
                    }
                case 7: //fldModifiedTime
                    {
                        return 4;
                    }
                case 8: //fldModifiedID
                    {
                        return 7;
                    }
                case 9: //fldFiller
                    {
                        return 500;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }
        /// <summary>
        /// Reads a field by number through its property getter; numbers outside 0 to 9 give an
        /// empty string.
        /// </summary>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: //fldUnitID
                    {
                        return this.UnitID;
                    }
                case 1: //fldStateID
                    {
                        return this.StateID;
                    }
                case 2: //fldUnitType
                    {
                        return this.UnitType;
                    }
                case 3: //fldCreatedDate
                    {
                        return this.CreatedDate;
                    }
                case 4: //fldCreatedTime
                    {
                        return this.CreatedTime;
                    }
                case 5: //fldCreatedID
                    {
                        return this.CreatedID;
                    }
                case 6: //fldModifiedDate
                    {
                        return this.ModifiedDate;
                    }
                case 7: //fldModifiedTime
                    {
                        return this.ModifiedTime;
                    }
                case 8: //fldModifiedID
                    {
                        return this.ModifiedID;
                    }
                case 9: //fldFiller
                    {
                        return this.Filler;
                    }
                default:
                    {
                        return String.Empty;
                    }
            }
        }  // tGetFieldValue

        /// <summary>
        /// Writes a field by number through its property setter, so truncation and padding or
        /// trimming apply. Numbers outside 0 to 9 are ignored.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: //fldUnitID
                    {
                        this.UnitID = fieldValue;
                        break;
                    }
                case 1: //fldStateID
                    {
                        this.StateID = fieldValue;
                        break;
                    }
                case 2: //fldUnitType
                    {
                        this.UnitType = fieldValue;
                        break;
                    }
                case 3: //fldCreatedDate
                    {
                        this.CreatedDate = fieldValue;
                        break;
                    }
                case 4: //fldCreatedTime
                    {
                        this.CreatedTime = fieldValue;
                        break;
                    }
                case 5: //fldCreatedID
                    {
                        this.CreatedID = fieldValue;
                        break;
                    }
                case 6: //fldModifiedDate
                    {
                        this.ModifiedDate = fieldValue;
                        break;
                    }
                case 7: //fldModifiedTime
                    {
                        this.ModifiedTime = fieldValue;
                        break;
                    }
                case 8: //fldModifiedID
                    {
                        this.ModifiedID = fieldValue;
                        break;
                    }
                case 9: //fldFiller
                    {
                        this.Filler = fieldValue;
                        break;
                    }
            }
        }

        /// <summary>
        /// Sets every field to an empty string. Under trimming that stores no characters; otherwise
        /// it stores spaces to full width, for example 20 spaces in StateID.
        /// </summary>
        public void tClearRec()
        {
            for (Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    tSetFieldValue(i, string.Empty);
                }  // for
        }
        /// <summary>
        /// Copies another record's values by packing the source into its flat string and splitting
        /// that string here. The copy therefore follows this object's AutoTrimFields mode, not the
        /// source's. A null source, a source of another type, or any failure leaves every field
        /// empty instead.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the short type names, so a type with the same name in another
                    // namespace passes this check.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Reads the source's tRecBuffer through this type's property. For a
                        // same-named type from elsewhere, the reflection call throws, and the
                        // catch below clears the record.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Assigning an empty string clears every field: the first slice already
                        // fails, and GetField then returns empty strings for the rest.
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // A null source clears the record in the same way.
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Any exception from the type check or from reflection ends in the same cleared
                // record.
                this.tRecBuffer = string.Empty;
            }
        }  // tClone

        #endregion

        #region Private methods

        /// <summary>
        /// Applies the storage rule for values no longer than fieldLength. It trims surrounding
        /// whitespace when trimming is on; otherwise it pads with spaces on the right to exactly
        /// fieldLength. Trimming can leave a value shorter than its field, which the tRecBuffer
        /// getter pads again.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Starts a build; it must run before the first AddToRecord of each tRecBuffer read.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }

        /// <summary>
        /// Appends a field to the record being built. A fieldLength above zero pads the text to
        /// that width first, while zero or a negative value, as tRecBuffer passes, appends the text
        /// unchanged.
        /// </summary>
        private void AddToRecord(String field, Int16 fieldLength)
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

        /// <summary>
        /// Starts a split of entireRecord, with the cursor on its first character, position 1.
        /// </summary>
        private void PrepGetField(String entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters at the cursor and moves the cursor past them, or
        /// returns everything left when fieldLength is zero or negative. Once the cursor is -1,
        /// every call returns an empty string.
        /// </summary>
        private String GetField(Int16 fieldLength)
        {
            String result = String.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // The cursor is one-based, hence the subtraction: with the cursor at 8, a
                        // 20-character field reads characters 7 to 26. Substring throws if fewer
                        // than fieldLength characters remain, and the catch turns that into an
                        // empty result.
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Moving past the last character marks the record used up. After Filler in
                        // a 570-character record the cursor reaches 571, so it becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes the rest of the string and ends the split.
                        result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A failed slice stops the split, so this field and every later one come back
                // empty. Examples are a null record, or a 560-character record that cannot supply
                // all 500 Filler characters.
                _nextStartField = -1;
                return String.Empty;
            }
            return result;
        }

        /// <summary>
        /// Returns the built record, padded with spaces to smallestLength when it is shorter. A
        /// record at or above that length is returned as it is and is never cut.
        /// </summary>
        private String GetRecord(Int16 smallestLength)
        {
            String result = String.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    result = _recordToBuild;
                }
            }
            else
            {
                result = _recordToBuild;
            }
            return result;
        }

        #endregion
    }
}
