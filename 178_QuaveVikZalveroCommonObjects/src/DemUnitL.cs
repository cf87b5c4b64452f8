/*
 * Models one 552-character fixed-width record of ten text fields and converts it to and from its
 * flat string form. Each field property cuts over-long input to its width and otherwise pads the
 * value with spaces or trims it, depending on AutoTrimFields. The field tables tFieldName,
 * tFieldLength, tFieldStartPosition, tGetFieldValue and tSetFieldValue share one field number from
 * 0 to 9. tRecBuffer walks those numbers in order: reading it joins the padded values, and writing
 * it slices a string back through the property setters. tClone, tClearRec and the AutoTrimFields
 * setter all reuse that path, and the build and split steps keep their progress in instance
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
    public class DemUnitL : IDisposable, IZalveroCommonObject
    {
        #region Field definitions

        /// <summary>
        /// Set by the first Dispose call; no other member reads it.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Chooses padded storage, the default false, or trimmed storage for values shorter than
        /// their field. Changing it through AutoTrimFields also restates the values already held.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// The string being split by the tRecBuffer setter, stored by PrepGetField and sliced by
        /// GetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position in _recordToSplit where the next field begins. A value of -1 means
        /// the record is used up or a slice failed, after which GetField hands out empty strings.
        /// Its highest value, 553, fits in Int16.
        /// </summary>
        private Int16 _nextStartField;

        /// <summary>
        /// Record text under construction during a tRecBuffer read; PrepAddToRecord empties it
        /// before each read.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Sum of the ten field widths: 7+5+2+8+4+7+8+4+7+500 = 552. It must change with
        /// tFieldLength; a value above that sum makes GetRecord pad the built text out to it.
        /// </summary>
        private Int16 _fixedRecordLength = 552;
        /// <summary>
        /// Count of field numbers, 0 through 9, visited by every loop over the fields. Each number
        /// needs a case in every field table, or it yields an empty name and a zero width.
        /// </summary>
        private Int32 _fieldCount = 10;

        /// <summary>
        /// Backing stores for the fields, written only through their property setters, so none can
        /// exceed its width. They start as empty strings, not padded ones.
        /// </summary>
        private string _unitID = string.Empty;
        private string _certificationLevel = string.Empty;
        private string _totalPersonnel = string.Empty;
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
        /// Toggles padded or trimmed storage for short values and immediately rewrites each stored
        /// value in the new form.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set 
            { 
                _autoTrimFields = value;
                // Reading tRecBuffer packs the values into the 552-character record, and assigning
                // that back re-parses it through each property setter under the new mode. With
                // trimming turned on, a CertificationLevel held as "A1" plus three spaces becomes
                // "A1"; turning trimming off pads it back to five characters.
                this.tRecBuffer = this.tRecBuffer; // Yes, this is on purpose...
            }
        }

        /// <summary>
        /// Upper bound for every loop over the field numbers.
        /// </summary>
        public int tFieldCount { get { return _fieldCount; } }

        public Int16 tFixedRecLen { get { return _fixedRecordLength; } }

        /// <summary>
        /// Flat record form of the object. The getter joins the current values in field-number
        /// order, and the setter cuts a given string in that same order and passes each piece to
        /// tSetFieldValue. Parsed values are therefore truncated, padded or trimmed exactly like
        /// values set directly.
        /// </summary>
        public String tRecBuffer
        {
            get
            {
                // Empties the buffer first so that text from a previous read does not leak into
                // this record.
                PrepAddToRecord();
                for (Int16 i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Pads each value to its width before appending it. A trimmed
                        // TotalPersonnel of "5" still fills two characters, so the later fields
                        // keep their tFieldStartPosition offsets.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // The text built above is already 552 characters, since each value is padded to
                // its width and none is longer; GetRecord pads only a shorter result.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Stores the input and resets the cursor to position 1. Without this, GetField
                // would continue from where the previous split ended.
                PrepGetField(value);
                for (Int16 i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Fields are cut off one after another by width: UnitID gets characters 0
                        // to 6, CertificationLevel 7 to 11, TotalPersonnel 12 to 13, and Filler 52
                        // to 551. An input too short for a field leaves that field and all later
                        // ones empty. Anything past 552 characters is dropped.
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
        /// Field 0, width 7. As with every field setter here, value.Length is read first, so value
        /// must not be null.
        /// </summary>
        public String UnitID
        {
            get { return _unitID; }
            set 
            {
                // Input longer than seven characters is cut to its first seven with no trimming,
                // so a leading space stays and costs a character.
                if (value.Length > 7)
                {
                    _unitID = value.Substring(0, 7);
                }
                else
                {
                    // Values of up to seven characters are padded to seven, or trimmed when
                    // trimming is on. Under trimming, even a full seven-character value loses its
                    // surrounding spaces.
                    _unitID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Field 1, width 5; "ABCDEFG" is stored as "ABCDE".
        /// </summary>
        public String CertificationLevel
        {
            get { return _certificationLevel; }
            set 
            {
                if (value.Length > 5)
                {
                    _certificationLevel = value.Substring(0, 5);
                }
                else
                {
                    _certificationLevel = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Field 2, width 2, the narrowest field.
        /// </summary>
        public String TotalPersonnel
        {
            get { return _totalPersonnel; }
            set 
            {
                // Longer input keeps only its first two characters: "123" is stored as "12". The
                // value is plain text, so no numeric check or rounding happens.
                if (value.Length > 2)
                {
                    _totalPersonnel = value.Substring(0, 2);
                }
                else
                {
                    // "7" is stored as "7 " with trimming off, or as "7" with trimming on.
                    _totalPersonnel = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Field 3, width 8, kept as text with no check on its content.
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
        /// Field 6, width 8, kept as text.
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
        /// Field 9, width 500, the final slice of the record beginning at offset 52. With trimming
        /// off, an empty value becomes 500 spaces.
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
        /// The constructor for the DemUnitL object - used to create a record for
        /// the DATA_MEM network database
        /// </summary>
        public DemUnitL()
        {
        }

        /// <summary>
        /// Marks the object disposed through Dispose(bool). No member checks that flag, so the
        /// object remains fully usable afterwards.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the first call sets the flag; repeat calls find it set and do nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Maps a field number to its property name, and any number outside 0 to 9 yields an empty
        /// string. The tRecBuffer loops compare these names to decide how each field is packed and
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
                case 1: //fldCertificationLevel
                    {
                        return "CertificationLevel";
                    }
                case 2: //fldTotalPersonnel
                    {
                        return "TotalPersonnel";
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
        /// Returns the field number for an exact, case-sensitive property name. Any other string,
        /// including null, gives -1.
        /// </summary>
        public Int16 tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "UnitID":  //fldUnitID:
                    {
                        return 0;
                    }
                case "CertificationLevel":  //fldCertificationLevel:
                    {
                        return 1;
                    }
                case "TotalPersonnel":  //fldTotalPersonnel:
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
        /// Zero-based offset of each field, equal to the sum of the widths before it.
        /// CertificationLevel starts at 7, TotalPersonnel at 7+5 = 12, and Filler at 52, so Filler
        /// ends at 552. Unknown numbers return 0, the same as field 0. tRecBuffer does not read
        /// this table, so it has to be kept consistent with tFieldLength manually.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: //fldUnitID
                    {
                        return 0;
                    }
                case 1: //fldCertificationLevel
                    {
                        return 7;
                    }
                case 2: //fldTotalPersonnel
                    {
                        return 12;
                    }
                case 3: //fldCreatedDate
                    {
                        return 14;
                    }
                case 4: //fldCreatedTime
                    {
                        return 22;
                    }
                case 5: //fldCreatedID
                    {
                        return 26;
                    }
                case 6: //fldModifiedDate
                    {
                        return 33;
                    }
                case 7: //fldModifiedTime
                    {
                        return 41;
                    }
                case 8: //fldModifiedID
                    {
                        return 45;
                    }
                case 9: //fldFiller
                    {
                        return 52;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// Width of each field in characters. tRecBuffer uses it to pad values when building and to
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
                case 1: //fldCertificationLevel
                    {
                        return 5;
                    }
                case 2: //fldTotalPersonnel
                    {
                        return 2;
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
        /// Reads a field by number through its property getter; out-of-range numbers give an empty
        /// string.
        /// </summary>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: //fldUnitID
                    {
                        return this.UnitID;
                    }
                case 1: //fldCertificationLevel
                    {
                        return this.CertificationLevel;
                    }
                case 2: //fldTotalPersonnel
                    {
                        return this.TotalPersonnel;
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
        /// trimming apply. Out-of-range numbers are silently skipped.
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
                case 1: //fldCertificationLevel
                    {
                        this.CertificationLevel = fieldValue;
                        break;
                    }
                case 2: //fldTotalPersonnel
                    {
                        this.TotalPersonnel = fieldValue;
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
        /// Assigns an empty string to every field. Depending on AutoTrimFields, each one ends up
        /// empty or full of spaces, for example two spaces in TotalPersonnel.
        /// </summary>
        public void tClearRec()
        {
            for (Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    tSetFieldValue(i, string.Empty);
                }  // for
        }
        /// <summary>
        /// Copies another record by packing the source into its flat string and parsing that string
        /// here. The copy uses this object's AutoTrimFields setting, not the source's. A null
        /// source, a mismatched type, or any exception leaves every field empty instead.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type names are compared, so a same-named type from another
                    // namespace passes this check.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Gets the source's flat string through this type's tRecBuffer property.
                        // For a same-named type from elsewhere, the reflection call throws, and
                        // the catch below clears the record.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // An empty string clears every field: the first slice fails at once, and
                        // GetField returns empty strings from then on.
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // A null source is cleared in the same way.
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Any exception here results in the same cleared record.
                this.tRecBuffer = string.Empty;
            }
        }  // tClone

        #endregion

        #region Private methods

        /// <summary>
        /// Stores a value no longer than fieldLength, either trimmed of surrounding whitespace when
        /// trimming is on, or padded with spaces on the right to exactly fieldLength. A trimmed
        /// value may be shorter than its field; the tRecBuffer getter pads it again when building.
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
        /// Begins a build; it must run before the first AddToRecord of every tRecBuffer read.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }

        /// <summary>
        /// Appends text to the record being built. A positive fieldLength pads the text to that
        /// width first, while the -1 that tRecBuffer passes appends it unchanged.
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
        /// Begins a split of entireRecord, with the cursor on its first character, position 1.
        /// </summary>
        private void PrepGetField(String entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters from the cursor and advances it, or returns the
        /// whole remainder when fieldLength is zero or negative. After the cursor becomes -1, every
        /// call returns an empty string.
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
                        // The cursor counts from 1, hence the subtraction: with the cursor at 13,
                        // TotalPersonnel reads characters 12 and 13. Substring throws if too few
                        // characters remain, and the catch turns that into an empty result.
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Passing the last character ends the split. After Filler in a
                        // 552-character record the cursor reaches 553, so it becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes the whole remainder and ends the split.
                        result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A failed slice ends the split, so this field and all later ones come back empty.
                // Examples are a null record, or a 550-character record that cannot supply the
                // full 500 Filler characters.
                _nextStartField = -1;
                return String.Empty;
            }
            return result;
        }

        /// <summary>
        /// Returns the built record, padded with spaces to smallestLength when it is shorter.
        /// Anything at or above that length is returned unchanged and is never cut.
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
