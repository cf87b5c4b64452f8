/*
 * Holds one 160-character fixed-width record as eleven string fields and converts between the two
 * forms. Each field setter caps its value at the field's width and then either pads it to that
 * width or trims it, depending on AutoTrimFields. Reading tRecBuffer joins the padded fields in
 * order through the _recordToBuild accumulator. Writing it walks a 1-based cursor over the
 * incoming string through PrepGetField and GetField, handing each slice to the matching setter.
 * The numbered accessors share one 0-to-10 numbering, so callers can process the record
 * generically without knowing the property names.
 */
using System;
using QuaveVik.Zalvero.Common.Objects;


namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Marked serializable with no fields excluded, so the scratch fields _recordToSplit,
    /// _nextStartField and _recordToBuild are serialized along with the field values.
    /// </summary>
    [Serializable()]
    public class Oldlog : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Equals the sum of the eleven widths in tFieldLength (10+4+2+60+60+12+3+1+1+4+3 = 160);
        /// GetRecord pads the joined record up to this length.
        /// </summary>
        private short _fixedRecordLength = 160;
        /// <summary>
        /// Must match the number of cases in the numbered switches, since every loop over fields
        /// runs from 0 to this count minus one.
        /// </summary>
        private int _fieldCount = 11;
        /// <summary>
        /// Field values start empty and change only through the E1 to E11 setters, which keep each
        /// one at or below its width.
        /// </summary>
        private string _e1 = string.Empty;
        private string _e2 = string.Empty;
        private string _e3 = string.Empty;
        private string _e4 = string.Empty;
        private string _e5 = string.Empty;
        private string _e6 = string.Empty;
        private string _e7 = string.Empty;
        private string _e8 = string.Empty;
        private string _e9 = string.Empty;
        private string _e10 = string.Empty;
        private string _e11 = string.Empty;
        /// <summary>
        /// Dispose only sets this flag; the class holds nothing else to release.
        /// </summary>
        private bool _disposed;
        private bool _autoTrimFields;
        /// <summary>
        /// String currently being split by GetField; it is set by PrepGetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position in _recordToSplit where the next GetField slice starts. It becomes -1
        /// once the string is used up or a slice fails, and GetField then returns empty strings.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulator for the record being joined: PrepAddToRecord resets it, AddToRecord appends
        /// to it and GetRecord reads it.
        /// </summary>
        private string _recordToBuild;

        public Oldlog()
        {
        }

        #region Implement IDisposable
        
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

        #region Implement IZalveroCommonObject
        
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set {
                _autoTrimFields = value;
                // Round-trips the record so stored values are reformatted under the new setting.
                // For example, with trimming off, "AB" in E1 is held as "AB" plus eight spaces;
                // after switching it on, the reparsed slice is trimmed back to "AB".
                tRecBuffer = tRecBuffer; //refetch the current record after changing the auto trim
            }
        }

        /// <summary>
        /// Maps a 0-based field number to its property name; numbers outside 0 to 10 give an empty
        /// string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "E1";
                case 1:
                    return "E2";
                case 2:
                    return "E3";
                case 3:
                    return "E4";
                case 4:
                    return "E5";
                case 5:
                    return "E6";
                case 6:
                    return "E7";
                case 7:
                    return "E8";
                case 8:
                    return "E9";
                case 9:
                    return "E10";
                case 10:
                    return "E11";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName. The match is exact and case-sensitive, so any other name, such as
        /// "e1", returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "E1":
                    return 0;
                case "E2":
                    return 1;
                case "E3":
                    return 2;
                case "E4":
                    return 3;
                case "E5":
                    return 4;
                case "E6":
                    return 5;
                case "E7":
                    return 6;
                case "E8":
                    return 7;
                case "E9":
                    return 8;
                case "E10":
                    return 9;
                case "E11":
                    return 10;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Returns the 0-based offset of a field in the record, each being the previous start plus
        /// the previous width; for example, E4 starts at 0+10+4+2 = 16. Out-of-range numbers return
        /// 0, the same value as field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 10;
                case 2:
                    return 14;
                case 3:
                    return 16;
                case 4:
                    return 76;
                case 5:
                    return 136;
                case 6:
                    return 148;
                case 7:
                    return 151;
                case 8:
                    return 152;
                case 9:
                    return 153;
                case 10:
                    return 157;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Field widths in the record. The setters truncate and pad to these same numbers, and
        /// tRecBuffer slices by them. Out-of-range numbers give 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 10;
                case 1:
                    return 4;
                case 2:
                    return 2;
                case 3:
                    return 60;
                case 4:
                    return 60;
                case 5:
                    return 12;
                case 6:
                    return 3;
                case 7:
                    return 1;
                case 8:
                    return 1;
                case 9:
                    return 4;
                case 10:
                    return 3;
                default:
                    return 0;
            }
        }

        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Reads through the properties, so the result is the stored value, already capped at its
        /// width; unknown numbers give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.E1;
                case 1:
                    return this.E2;
                case 2:
                    return this.E3;
                case 3:
                    return this.E4;
                case 4:
                    return this.E5;
                case 5:
                    return this.E6;
                case 6:
                    return this.E7;
                case 7:
                    return this.E8;
                case 8:
                    return this.E9;
                case 9:
                    return this.E10;
                case 10:
                    return this.E11;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Routes through the property setters so the width and trim rules apply; numbers outside 0
        /// to 10 are ignored without error.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.E1 = fieldValue;
                    break;
                case 1:
                    this.E2 = fieldValue;
                    break;
                case 2:
                    this.E3 = fieldValue;
                    break;
                case 3:
                    this.E4 = fieldValue;
                    break;
                case 4:
                    this.E5 = fieldValue;
                    break;
                case 5:
                    this.E6 = fieldValue;
                    break;
                case 6:
                    this.E7 = fieldValue;
                    break;
                case 7:
                    this.E8 = fieldValue;
                    break;
                case 8:
                    this.E9 = fieldValue;
                    break;
                case 9:
                    this.E10 = fieldValue;
                    break;
                case 10:
                    this.E11 = fieldValue;
                    break;
            }
        }

        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Sets every field to empty through its setter. Each field ends up as spaces of its width
        /// when auto-trim is off, or as an empty string when it is on.
        /// </summary>
        public void tClearRec()
        {
            for (short intFieldCounter = 0; intFieldCounter <= (tFieldCount - 1); intFieldCounter++)
            {
                this.tSetFieldValue(intFieldCounter, string.Empty);
            }
        }

        /// <summary>
        /// Serializes and parses the whole record. Both directions rely on the fields being handled
        /// in number order, which matches their start positions.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                this.PrepAddToRecord();
                for (short fieldCounter = 0; fieldCounter <= (tFieldCount - 1); fieldCounter++)
                {
                    if (tFieldName(fieldCounter) != "VarPortion")
                    {
                        // Each value is padded to its width here, so AddToRecord gets -1 and
                        // appends it unchanged. Since the setters never store more than the width,
                        // the joined string comes to exactly 160 characters.
                        this.AddToRecord(this.tGetFieldValue(fieldCounter).PadRight(tFieldLength(fieldCounter)), -1);
                    }
                    else if (tFieldName(fieldCounter) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(fieldCounter), -1);
                    }
                }
                // Pads to tFixedRecLen only when the joined string is shorter; a longer one would
                // be returned whole.
                return this.GetRecord(this.tFixedRecLen);
            }
            set 
            {
                // Resets the cursor to the start of the new string before the fields are read in
                // order.
                this.PrepGetField(value);
                for (short fieldCounter = 0; fieldCounter <= (tFieldCount - 1); fieldCounter++)
                {
                    if (tFieldName(fieldCounter) != "VarPortion")
                    {
                        // Each GetField call consumes the next slice of this field's width.
                        // Example: with a 15-character string, E1 takes characters 1 to 10 and E2
                        // takes 11 to 14. E3 needs 2 more but only 1 remains, so the slice fails,
                        // E3 and every later field become empty, and the leftover character is
                        // dropped.
                        this.tSetFieldValue(fieldCounter, this.GetField(this.tFieldLength(fieldCounter)));
                    }
                    else if (tFieldName(fieldCounter) == "VarPortion")
                    {
                        this.tSetFieldValue(fieldCounter, this.GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Copies another record by round-tripping its tRecBuffer. Only the short type name is
        /// compared, and the property is looked up on this type but read from the source. If that
        /// read throws, or the source is null or named differently, the record is cleared by
        /// parsing an empty buffer, in which every slice fails.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                        this.tRecBuffer =string.Empty;
                }
                else
                    this.tRecBuffer = string.Empty;
            }
            catch
            {
                this.tRecBuffer = string.Empty;
            }
        }

        #endregion

        #region Property E1
        public string E1
        {
            get { return _e1; }
            set 
            {
                // Values longer than 10 are cut to 10 without trimming, even with auto-trim on.
                // Shorter ones go through GetAutoTrimmedField, so "  AB" becomes "AB" when
                // trimming and "  AB" plus six spaces otherwise.
                if (value.Length > 10)
                    _e1 = value.Substring(0, 10);
                else
                    _e1 = this.GetAutoTrimmedField(value, 10);
            }
        }
        #endregion
        #region Property E2
        public string E2
        {
            get { return _e2; }
            set 
            {
                if (value.Length > 4)
                    _e2 = value.Substring(0, 4);
                else
                    _e2 = this.GetAutoTrimmedField(value, 4);
            }
        }
        #endregion
        #region Property E3
        public string E3
        {
            get { return _e3; }
            set 
            {
                if (value.Length > 2)
                    _e3 = value.Substring(0, 2);
                else
                    _e3 = this.GetAutoTrimmedField(value, 2);
            }
        }
        #endregion
        #region Property E4
        public string E4
        {
            get { return _e4; }
            set 
            {
                // Same rule as E1 with a width of 60; E5 shares this width, and together they span
                // offsets 16 to 135.
                if (value.Length > 60)
                    _e4 = value.Substring(0, 60);
                else
                    _e4 = this.GetAutoTrimmedField(value, 60);
            }
        }
        #endregion
        #region Property E5
        public string E5
        {
            get { return _e5; }
            set 
            {
                if (value.Length > 60)
                    _e5 = value.Substring(0, 60);
                else
                    _e5 = this.GetAutoTrimmedField(value, 60);
            }
        }
        #endregion
        #region Property E6
        public string E6
        {
            get { return _e6; }
            set 
            {
                if (value.Length > 12)
                    _e6 = value.Substring(0, 12);
                else
                    _e6 = this.GetAutoTrimmedField(value, 12);
            }
        }
        #endregion
        #region Property E7
        public string E7
        {
            get { return _e7; }
            set 
            {
                if (value.Length > 3)
                    _e7 = value.Substring(0, 3);
                else
                    _e7 = this.GetAutoTrimmedField(value, 3);
            }
        }
        #endregion
        #region Property E8
        public string E8
        {
            get { return _e8; }
            set 
            {
                // With a width of 1, any value longer than one character keeps only its first
                // character.
                if (value.Length > 1)
                    _e8 = value.Substring(0, 1);
                else
                    _e8 = this.GetAutoTrimmedField(value, 1);
            }
        }
        #endregion
        #region Property E9
        public string E9
        {
            get { return _e9; }
            set 
            {
                if (value.Length > 1)
                    _e9 = value.Substring(0, 1);
                else
                    _e9 = this.GetAutoTrimmedField(value, 1);
            }
        }
        #endregion
        #region Property E10
        public string E10
        {
            get { return _e10; }
            set 
            {
                if (value.Length > 4)
                    _e10 = value.Substring(0, 4);
                else
                    _e10 = this.GetAutoTrimmedField(value, 4);
            }
        }
        #endregion
        #region Property E11
        public string E11
        {
            get { return _e11; }
            set 
            {
                if (value.Length > 3)
                    _e11 = value.Substring(0, 3);
                else
                    _e11 = this.GetAutoTrimmedField(value, 3);
            }
        }

        #endregion

        #region private helper functions

        /// <summary>
        /// Only reached for values no longer than the width. With auto-trim on, leading and
        /// trailing white space is removed and the result may be shorter than the width; otherwise
        /// the value is right-padded with spaces to the width.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (this._autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }


        /// <summary>
        /// Must run before the AddToRecord calls, or the new record would be appended to the
        /// previous one.
        /// </summary>
        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads the piece to that width; zero or a negative value appends it
        /// as given, which is how tRecBuffer calls it.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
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
        /// The cursor starts at 1 because GetField treats it as 1-based and subtracts one before
        /// slicing.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor. A length of zero or
        /// less takes the whole remainder and closes the cursor.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string result = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // When the string ends exactly at a field boundary, the cursor is closed
                        // so later fields return empty without an exception. For example, a
                        // 14-character string leaves the cursor at 15 after E1 and E2.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A slice that runs past the end of the string lands here. The cursor is closed so
                // every later field is empty too, and the partial slice is discarded.
                _nextStartField = -1;
                return string.Empty;
            }
            return result;
        }

        /// <summary>
        /// Pads a shorter record with spaces up to smallestLength; a record already at least that
        /// long comes back unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string result = string.Empty;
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
