/*
 * Models one 563-character fixed-width record of eleven text fields and converts it to and from
 * its flat string form. Each field property cuts over-long input to its width and otherwise pads
 * the value with spaces or trims it, depending on AutoTrimFields. The field tables tFieldName,
 * tFieldLength, tFieldStartPosition, tGetFieldValue and tSetFieldValue share one field number from
 * 0 to 10. tRecBuffer walks those numbers in order: reading it joins the padded values, and
 * writing it slices a string back through the property setters. tClone, tClearRec and the
 * AutoTrimFields setter all reuse that path, and the build and split steps keep their progress in
 * instance fields, so one must finish before another starts on the same object.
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
    public class DemUnitU : IDisposable, IZalveroCommonObject
    {
        #region Field definitions

        /// <summary>
        /// Set by the first Dispose call and read by no other member.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// False, the default, pads short values with spaces to their field width; true trims
        /// surrounding whitespace instead. Setting it through AutoTrimFields also converts the
        /// values already stored.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Holds the string being parsed by the tRecBuffer setter; PrepGetField fills it and
        /// GetField slices it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based index into _recordToSplit of the next unread character. A value of -1 means
        /// the record is exhausted or a slice failed, so GetField returns empty strings from then
        /// on. Its peak value, 564, fits in Int16.
        /// </summary>
        private Int16 _nextStartField;

        /// <summary>
        /// Accumulator for the record text during a tRecBuffer read; PrepAddToRecord clears it
        /// before each read.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Sum of the eleven field widths: 7+4+5+9+8+4+7+8+4+7+500 = 563. It must be updated
        /// together with tFieldLength; if it is larger than that sum, GetRecord pads the built text
        /// to it.
        /// </summary>
        private Int16 _fixedRecordLength = 563;
        /// <summary>
        /// Number of field numbers, 0 through 10, that every loop over the fields visits. Every one
        /// of them needs a case in each field table, or it yields an empty name and a zero width.
        /// </summary>
        private Int32 _fieldCount = 11;

        /// <summary>
        /// Backing stores written only through their property setters, so none ever holds more
        /// characters than its field width. They start as empty strings rather than padded ones.
        /// </summary>
        private string _unitID = string.Empty;
        private string _year = string.Empty;
        private string _hours = string.Empty;
        private string _miles = string.Empty;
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
        /// Switches between padded and trimmed storage for short values and re-applies the chosen
        /// form to every field right away.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set 
            { 
                _autoTrimFields = value;
                // Reading tRecBuffer packs the current values into the 563-character record, and
                // writing it back splits them through each setter under the new mode. A Year held
                // as "98" plus two spaces becomes "98" once trimming is on, and returns to four
                // characters when trimming is switched off.
                this.tRecBuffer = this.tRecBuffer; // Yes, this is on purpose...
            }
        }

        /// <summary>
        /// Upper bound for every loop over the field numbers.
        /// </summary>
        public int tFieldCount { get { return _fieldCount; } }

        public Int16 tFixedRecLen { get { return _fixedRecordLength; } }

        /// <summary>
        /// Flat record form of the object. The getter concatenates the current values in
        /// field-number order. The setter slices a supplied string in the same order and hands each
        /// slice to tSetFieldValue, so parsed values pass through the same truncation, padding and
        /// trimming as direct assignments.
        /// </summary>
        public String tRecBuffer
        {
            get
            {
                // Resets the buffer so that text from an earlier read does not end up in this
                // record.
                PrepAddToRecord();
                for (Int16 i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each value is padded to its width before being appended. A trimmed Hours
                        // of "12" still fills five characters, so later fields start at their
                        // tFieldStartPosition offsets.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // The concatenated text is already 563 characters, since every value is padded to
                // its width and none is longer; GetRecord pads only when the text is shorter.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Keeps the input and moves the cursor to position 1. Skipping this would make
                // GetField resume from where the previous split left off.
                PrepGetField(value);
                for (Int16 i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Fields are sliced in sequence by width: UnitID gets characters 0 to 6,
                        // Year 7 to 10, Hours 11 to 15, Miles 16 to 24, and Filler 63 to 562. If
                        // the input runs out partway through a field, that field and every later
                        // one become empty. Characters after position 563 are ignored.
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
        /// Field 0, width 7. Every field setter here reads value.Length first, so value must not be
        /// null.
        /// </summary>
        public String UnitID
        {
            get { return _unitID; }
            set 
            {
                // Input longer than seven characters keeps only its first seven, untrimmed, so
                // leading spaces count against the width.
                if (value.Length > 7)
                {
                    _unitID = value.Substring(0, 7);
                }
                else
                {
                    // Values of seven characters or fewer are padded to seven, or trimmed under
                    // trimming mode. A full seven-character value with trailing spaces is also
                    // trimmed in that mode.
                    _unitID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Field 1, width 4, held as text: "19985" is stored as "1998", and no numeric check is
        /// made.
        /// </summary>
        public String Year
        {
            get { return _year; }
            set 
            {
                if (value.Length > 4)
                {
                    _year = value.Substring(0, 4);
                }
                else
                {
                    _year = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 2, width 5, held as text.
        /// </summary>
        public String Hours
        {
            get { return _hours; }
            set 
            {
                if (value.Length > 5)
                {
                    _hours = value.Substring(0, 5);
                }
                else
                {
                    _hours = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Field 3, width 9, the widest field apart from Filler.
        /// </summary>
        public String Miles
        {
            get { return _miles; }
            set 
            {
                // Longer input keeps only its first nine characters: "1234567890" is stored as
                // "123456789", with no rounding, because the value is plain text.
                if (value.Length > 9)
                {
                    _miles = value.Substring(0, 9);
                }
                else
                {
                    // "4500" is stored as "4500" plus five spaces with trimming off, or as "4500"
                    // with trimming on.
                    _miles = GetAutoTrimmedField(value, 9);
                }
            }
        }

        /// <summary>
        /// Field 4, width 8, kept as text with no check on its content.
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
        /// Field 5, width 4.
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
        /// Field 6, width 7.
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
        /// Field 7, width 8, kept as text.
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
        /// Field 8, width 4.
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
        /// Field 9, width 7.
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
        /// Field 10, width 500, the final slice of the record starting at offset 63. With trimming
        /// off, an empty value is stored as 500 spaces.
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
        /// The constructor for the DemUnitU object - used to create a record for
        /// the DATA_MEM network database
        /// </summary>
        public DemUnitU()
        {
        }

        /// <summary>
        /// Marks the object disposed through Dispose(bool). Nothing checks that flag, so every
        /// member keeps working afterwards.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The first call sets the flag; subsequent calls see it set and leave everything as it is.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Maps a field number to its property name; numbers outside 0 to 10 produce an empty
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
                case 1: //fldYear
                    {
                        return "Year";
                    }
                case 2: //fldHours
                    {
                        return "Hours";
                    }
                case 3: //fldMiles
                    {
                        return "Miles";
                    }
                case 4: //fldCreatedDate
                    {
                        return "CreatedDate";
                    }
                case 5: //fldCreatedTime
                    {
                        return "CreatedTime";
                    }
                case 6: //fldCreatedID
                    {
                        return "CreatedID";
                    }
                case 7: //fldModifiedDate
                    {
                        return "ModifiedDate";
                    }
                case 8: //fldModifiedTime
                    {
                        return "ModifiedTime";
                    }
                case 9: //fldModifiedID
                    {
                        return "ModifiedID";
                    }
                case 10: //fldFiller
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
        /// Reverse lookup of tFieldName. An exact, case-sensitive property name gives its number,
        /// and any other string, null included, gives -1.
        /// </summary>
        public Int16 tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "UnitID":  //fldUnitID:
                    {
                        return 0;
                    }
                case "Year":  //fldYear:
                    {
                        return 1;
                    }
                case "Hours":  //fldHours:
                    {
                        return 2;
                    }
                case "Miles":  //fldMiles:
                    {
                        return 3;
                    }
                case "CreatedDate":  //fldCreatedDate:
                    {
                        return 4;
                    }
                case "CreatedTime":  //fldCreatedTime:
                    {
                        return 5;
                    }
                case "CreatedID":  //fldCreatedID:
                    {
                        return 6;
                    }
                case "ModifiedDate":  //fldModifiedDate:
                    {
                        return 7;
                    }
                case "ModifiedTime":  //fldModifiedTime:
                    {
                        return 8;
                    }
                case "ModifiedID":  //fldModifiedID:
                    {
                        return 9;
                    }
                case "Filler":  //fldFiller:
                    {
                        return 10;
                    }
                default:
                    {
                        return -1;
                    }
            }
        }

        /// <summary>
        /// Zero-based offset of each field, equal to the total width of the fields before it. Year
        /// starts at 7, Hours at 7+4 = 11, Miles at 16, and Filler at 63, so Filler ends at 563.
        /// Unknown numbers return 0, the same as field 0. tRecBuffer never reads this table, so it
        /// must be kept in line with tFieldLength by hand.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: //fldUnitID
                    {
                        return 0;
                    }
                case 1: //fldYear
                    {
                        return 7;
                    }
                case 2: //fldHours
                    {
                        return 11;
                    }
                case 3: //fldMiles
                    {
                        return 16;
                    }
                case 4: //fldCreatedDate
                    {
                        return 25;
                    }
                case 5: //fldCreatedTime
                    {
                        return 33;
                    }
                case 6: //fldCreatedID
                    {
                        return 37;
                    }
                case 7: //fldModifiedDate
                    {
                        return 44;
                    }
                case 8: //fldModifiedTime
                    {
                        return 52;
                    }
                case 9: //fldModifiedID
                    {
                        return 56;
                    }
                case 10: //fldFiller
                    {
                        return 63;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// Character width of each field. tRecBuffer uses it to pad values when building and to
        /// slice them when splitting. Unknown numbers give 0.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: //fldUnitID
                    {
                        return 7;
                    }
                case 1: //fldYear
                    {
                        return 4;
                    }
                case 2: //fldHours
                    {
                        return 5;
                    }
                case 3: //fldMiles
                    {
                        return 9;
                    }
                case 4: //fldCreatedDate
                    {
                        return 8;
                    }
                case 5: //fldCreatedTime
                    {
                        return 4;
                    }
                case 6: //fldCreatedID
                    {
                        return 7;
                    }
                case 7: //fldModifiedDate
                    {
                        return 8;
                    }
                case 8: //fldModifiedTime
                    {
                        return 4;
                    }
                case 9: //fldModifiedID
                    {
                        return 7;
                    }
                case 10: //fldFiller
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
        /// Reads a field by number through its property getter; numbers outside 0 to 10 produce an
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
                case 1: //fldYear
                    {
                        return this.Year;
                    }
                case 2: //fldHours
                    {
                        return this.Hours;
                    }
                case 3: //fldMiles
                    {
                        return this.Miles;
                    }
                case 4: //fldCreatedDate
                    {
                        return this.CreatedDate;
                    }
                case 5: //fldCreatedTime
                    {
                        return this.CreatedTime;
                    }
                case 6: //fldCreatedID
                    {
                        return this.CreatedID;
                    }
                case 7: //fldModifiedDate
                    {
                        return this.ModifiedDate;
                    }
                case 8: //fldModifiedTime
                    {
                        return this.ModifiedTime;
                    }
                case 9: //fldModifiedID
                    {
                        return this.ModifiedID;
                    }
                case 10: //fldFiller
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
        /// trimming apply. Numbers outside 0 to 10 change nothing.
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
                case 1: //fldYear
                    {
                        this.Year = fieldValue;
                        break;
                    }
                case 2: //fldHours
                    {
                        this.Hours = fieldValue;
                        break;
                    }
                case 3: //fldMiles
                    {
                        this.Miles = fieldValue;
                        break;
                    }
                case 4: //fldCreatedDate
                    {
                        this.CreatedDate = fieldValue;
                        break;
                    }
                case 5: //fldCreatedTime
                    {
                        this.CreatedTime = fieldValue;
                        break;
                    }
                case 6: //fldCreatedID
                    {
                        this.CreatedID = fieldValue;
                        break;
                    }
                case 7: //fldModifiedDate
                    {
                        this.ModifiedDate = fieldValue;
                        break;
                    }
                case 8: //fldModifiedTime
                    {
                        this.ModifiedTime = fieldValue;
                        break;
                    }
                case 9: //fldModifiedID
                    {
                        this.ModifiedID = fieldValue;
                        break;
                    }
                case 10: //fldFiller
                    {
                        this.Filler = fieldValue;
                        break;
                    }
            }
        }

        /// <summary>
        /// Empties all eleven fields. Under trimming each is stored as an empty string; otherwise
        /// each is stored as spaces to full width, for example nine spaces in Miles.
        /// </summary>
        public void tClearRec()
        {
            for (Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    tSetFieldValue(i, string.Empty);
                }  // for
        }
        /// <summary>
        /// Copies another record by packing the source into its flat string and splitting that
        /// string into this object. The copy therefore takes this object's AutoTrimFields mode
        /// rather than the source's. A null source, a source of another type, or any failure clears
        /// every field instead.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // The check compares only short type names, so a type of the same name in
                    // another namespace gets through.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Reads the source's flat string through this type's tRecBuffer property.
                        // If the source is a same-named type from elsewhere, the reflection call
                        // throws, and the catch below clears the record.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Assigning an empty string clears every field: the first slice fails
                        // immediately, and GetField then yields empty strings for all the rest.
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // A null source is cleared the same way.
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Any exception in the check or in the reflection call ends with the same cleared
                // record.
                this.tRecBuffer = string.Empty;
            }
        }  // tClone

        #endregion

        #region Private methods

        /// <summary>
        /// Stores a value no longer than fieldLength, trimmed of surrounding whitespace when
        /// trimming is on, or padded with spaces on the right to exactly fieldLength otherwise. A
        /// trimmed value can be shorter than its field, and the tRecBuffer getter pads it again
        /// when building.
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
        /// Begins a build; it must run before the first AddToRecord of each tRecBuffer read.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }

        /// <summary>
        /// Adds text to the record under construction. A fieldLength above zero pads the text to
        /// that width first, while the -1 passed by tRecBuffer appends it as it is.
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
        /// Begins splitting entireRecord, with the cursor on its first character, position 1.
        /// </summary>
        private void PrepGetField(String entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Hands back the next fieldLength characters from the cursor and advances past them, or
        /// the entire remainder when fieldLength is zero or negative. While the cursor is -1, every
        /// call yields an empty string.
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
                        // The cursor is one-based, hence the subtraction: with the cursor at 17,
                        // Miles reads characters 16 to 24. If fewer than fieldLength characters
                        // remain, Substring throws, and the catch returns an empty string.
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Stepping past the last character finishes the split. After Filler in a
                        // 563-character record the cursor reaches 564, so it becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes everything that remains and ends the split.
                        result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A failed slice ends the split, so this field and every one after it come back
                // empty. Examples are a null record, or a 560-character record that cannot provide
                // all 500 Filler characters.
                _nextStartField = -1;
                return String.Empty;
            }
            return result;
        }

        /// <summary>
        /// Returns the built record, padded with spaces to smallestLength when it is shorter. A
        /// record of that length or longer is returned as it stands and is never cut.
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
