/*
 * Converts between one fixed-width text record and six width-limited string fields plus a trailing
 * VarPortion. Reading tRecBuffer pads each fixed field to its width in index order and then
 * appends VarPortion unchanged. Writing tRecBuffer moves a cursor through the incoming string,
 * cutting each fixed field by tFieldLength and giving whatever is left to VarPortion. The
 * by-number members tFieldName, tFieldLength, tGetFieldValue and tSetFieldValue agree index by
 * index, which lets both loops drive the record by number. The build and split helpers keep their
 * progress in instance fields, so each pass must begin with its Prep call.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Every write to a fixed field goes through a property setter that cuts or pads the value to
    /// the field width, so stored values fit the layout directly. The widths 24, 7, 2, 2, 20 and 1
    /// add up to the 56 in _fixedRecordLength.
    /// </summary>
    [System.Serializable]
    public class MSGINVCaseOverRideString : System.IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Smallest length of a built record. It equals the combined width of the six fixed fields,
        /// so a record with an empty VarPortion is exactly 56 characters.
        /// </summary>
        private short _fixedRecordLength = 56;
        /// <summary>
        /// Loop bound for the by-number accessors. VarPortion counts as the seventh field, at index
        /// 6.
        /// </summary>
        private int _fieldCount = 7;
        private bool _disposed = false;

        /// <summary>
        /// When true, field setters trim values that fit instead of padding them. It is off by
        /// default, so stored values normally keep their full width.
        /// </summary>
        private bool _autoTrimFields = false;
        public bool AutoTrimFields
        {
            get
            {
                return this._autoTrimFields;
            }
            set
            {
                this._autoTrimFields = value;
                // Sends the current values out through the record and back in, so every field
                // setter runs again under the new flag. Example: icoID stored as "AB" plus five
                // spaces becomes "AB" when trimming is switched on, and is padded back to seven
                // characters when it is switched off.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Starts empty; the tRecBuffer getter still pads it to 24, so a new object yields a
        /// full-width record.
        /// </summary>
        private string _icoCaseNumber = string.Empty;
        public int tFieldCount
        {
            get
            {
                return this._fieldCount;
            }
        }
        public short tFixedRecLen
        {
            get
            {
                return this._fixedRecordLength;
            }
        }

        public string tRecBuffer
        {
            get
            {
                // Empties _recordToBuild; without this, each read would append to the previous
                // read's record.
                this.PrepAddToRecord();
                // Fields are visited in index order, which is also their order in the record. For
                // each index, tFieldStartPosition equals the sum of the earlier tFieldLength
                // values.
                for (var fieldNumber = (short)0; fieldNumber <= this.tFieldCount - 1; fieldNumber++)
                {
                    if (this.tFieldName(fieldNumber) != "VarPortion")
                    {
                        // PadRight only widens. The setters already cap each value at its width,
                        // so this yields exactly tFieldLength characters, including values that
                        // were trimmed while AutoTrimFields was on.
                        this.AddToRecord(this.tGetFieldValue(fieldNumber).PadRight(this.tFieldLength(fieldNumber)), -1);
                    }
                    else if (this.tFieldName(fieldNumber) == "VarPortion")
                    {
                        // VarPortion is appended with no padding or cap, so its own length decides
                        // how far the record runs past 56. Its tFieldLength of 16328 is not
                        // applied here.
                        this.AddToRecord(this.tGetFieldValue(fieldNumber), -1);
                    }
                }
                // The fixed fields already fill 56 characters, so this returns the built string
                // unchanged.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Puts the 1-based cursor on the first character of the incoming string.
                this.PrepGetField(value);
                for (var fieldNumber = (short)0; fieldNumber <= this.tFieldCount - 1; fieldNumber++)
                {
                    if (this.tFieldName(fieldNumber) != "VarPortion")
                    {
                        // Each call returns the next slice and advances the cursor. Example with a
                        // 40-character value: slices end at 24, 31, 33 and 35. The 20-character
                        // slice at offset 35 runs past the end, so it and every later field come
                        // back empty and are padded by their setters.
                        this.tSetFieldValue(fieldNumber, this.GetField(this.tFieldLength(fieldNumber)));
                    }
                    else if (this.tFieldName(fieldNumber) == "VarPortion")
                    {
                        // Passing -1 takes everything after the 56 fixed characters. A
                        // 60-character value gives VarPortion its last 4 characters, while a value
                        // of exactly 56 characters leaves the cursor at -1 and VarPortion empty.
                        this.tSetFieldValue(fieldNumber, this.GetField(-1));
                    }
                }
            }
        }
        public string icoCaseNumber
        {
            get { return this._icoCaseNumber; }
            set
            {
                // Longer values are cut to their first 24 characters without trimming, even when
                // AutoTrimFields is on. A null value throws on the Length call.
                if (value.Length > 24)
                {
                    this._icoCaseNumber = value.Substring(0, 24);
                }
                else
                {
                    // Values of 24 characters or fewer are either trimmed or padded to 24,
                    // depending on AutoTrimFields.
                    this._icoCaseNumber = this.GetAutoTrimmedField(value, 24);
                }
            }
        }

        private string _icoID = string.Empty;
        public string icoID
        {
            get { return this._icoID; }
            set
            {
                // Same cut-or-fit rule as icoCaseNumber, with width 7.
                if (value.Length > 7)
                {
                    this._icoID = value.Substring(0, 7);
                }
                else
                {
                    this._icoID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        private string _icoCaseType = string.Empty;
        public string icoCaseType
        {
            get { return this._icoCaseType; }
            set
            {
                if (value.Length > 2)
                {
                    this._icoCaseType = value.Substring(0, 2);
                }
                else
                {
                    this._icoCaseType = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        private string _icoOverRideType = string.Empty;
        public string icoOverRideType
        {
            get
            {
                return this._icoOverRideType; }
            set
            {
                if (value.Length > 2)
                {
                    this._icoOverRideType = value.Substring(0, 2);
                }
                else
                {
                    this._icoOverRideType = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        private string _icoOrigCaseNumber = string.Empty;
        public string icoOrigCaseNumber
        {
            get { return this._icoOrigCaseNumber; }
            set
            {
                if (value.Length > 20)
                {
                    this._icoOrigCaseNumber = value.Substring(0, 20);
                }
                else
                {
                    this._icoOrigCaseNumber = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        private string _icoKeepEditFlag = string.Empty;
        public string icoKeepEditFlag
        {
            get { return this._icoKeepEditFlag; }
            set
            {
                if (value.Length > 1)
                {
                    this._icoKeepEditFlag = value.Substring(0, 1);
                }
                else
                {
                    this._icoKeepEditFlag = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Unlike the fixed fields, this one has no width limit in its setter.
        /// </summary>
        private string _varPortion = string.Empty;
        public string VarPortion
        {
            get
            {
                return this._varPortion;
            }
            set
            {
                // Stored exactly as given, with no trimming, padding or truncation.
                this._varPortion = value;
            }
        }

        public MSGINVCaseOverRideString()
        {
        }

        public void Dispose()
        {
            // Tell the GC that the Finalize process no longer needs to be run for this object.
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing argument is not read. The method only records that disposal has happened.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                // If the disposing parameter were true, Dispose would free resources held by any managed objects which implement IDisposable.
                this._disposed = true;
            }
        }

        /// <summary>
        /// Maps an index to a name. The names match the property names, and tRecBuffer tests for
        /// "VarPortion" to choose unpadded handling. Out-of-range indices return an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "icoCaseNumber";
                case 1:
                    return "icoID";
                case 2:
                    return "icoCaseType";
                case 3:
                    return "icoOverRideType";
                case 4:
                    return "icoOrigCaseNumber";
                case 5:
                    return "icoKeepEditFlag";
                case 6:
                    return "VarPortion";
            }
            return string.Empty;
        }

        /// <summary>
        /// Reverse of tFieldName. Any other name, including a different letter case, returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "icoCaseNumber":
                    return 0;
                case "icoID":
                    return 1;
                case "icoCaseType":
                    return 2;
                case "icoOverRideType":
                    return 3;
                case "icoOrigCaseNumber":
                    return 4;
                case "icoKeepEditFlag":
                    return 5;
                case "VarPortion":
                    return 6;
            }
            return -1;
        }

        /// <summary>
        /// Zero-based offsets within the record. Each offset is the previous offset plus the
        /// previous width, so VarPortion starts at 56. Unknown indices return 0, the same value as
        /// field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 24;
                case 2:
                    return 31;
                case 3:
                    return 33;
                case 4:
                    return 35;
                case 5:
                    return 55;
                case 6:
                    return 56;
            }
            return 0;
        }

        /// <summary>
        /// Widths that tRecBuffer uses to pad and cut. VarPortion's 16328 brings the whole layout
        /// to 16384 characters, but tRecBuffer does not use it. Unknown indices return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 24;
                case 1:
                    return 7;
                case 2:
                    return 2;
                case 3:
                    return 2;
                case 4:
                    return 20;
                case 5:
                    return 1;
                case 6:
                    return 16328;
            }
            return 0;
        }

        /// <summary>
        /// Unknown indices return an empty string instead of throwing.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.icoCaseNumber;
                case 1:
                    return this.icoID;
                case 2:
                    return this.icoCaseType;
                case 3:
                    return this.icoOverRideType;
                case 4:
                    return this.icoOrigCaseNumber;
                case 5:
                    return this.icoKeepEditFlag;
                case 6:
                    return this.VarPortion;
            }
            return string.Empty;
        }

        /// <summary>
        /// Assigns through the property setters, so truncation and padding apply. Unknown indices
        /// are ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.icoCaseNumber = fieldValue;
                    break;
                case 1:
                    this.icoID = fieldValue;
                    break;
                case 2:
                    this.icoCaseType = fieldValue;
                    break;
                case 3:
                    this.icoOverRideType = fieldValue;
                    break;
                case 4:
                    this.icoOrigCaseNumber = fieldValue;
                    break;
                case 5:
                    this.icoKeepEditFlag = fieldValue;
                    break;
                case 6:
                    this.VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Sets each field to empty through its setter. With AutoTrimFields off, every fixed field
        /// becomes spaces of its width and VarPortion becomes empty. The last loop index equals
        /// tFieldCount; it matches no case in tSetFieldValue and changes nothing.
        /// </summary>
        public void tClearRec()
        {
            for (var fieldNumber = (short)0; fieldNumber <= this.tFieldCount; fieldNumber++)
            {
                this.tSetFieldValue(fieldNumber, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its built tRecBuffer and parsing that into this one, so
        /// this instance's trim setting shapes the copy. A null source, a type with a different
        /// name, or any exception while reading clears this record instead.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the short type name, not the namespace or assembly.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Parsing an empty string makes the first slice fail, which resets every field.
                this.tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Trim removes leading and trailing whitespace; PadRight adds spaces only.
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

        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads the piece to that width. The tRecBuffer getter always passes
        /// -1 because it pads before calling.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild = this._recordToBuild + field;
            }
        }

        /// <summary>
        /// _recordToSplit holds the string being parsed. _nextStartField is the 1-based position of
        /// the next character, or -1 once the end is reached or a slice has failed.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            var field = string.Empty;
            try
            {
                // Once the cursor is -1, every later call returns an empty string.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        field = this._recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        this._nextStartField = (short)(this._nextStartField + fieldLength);
                        // Moving past the last character marks the record as used up, so
                        // VarPortion then receives nothing.
                        if (_nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        field = this._recordToSplit.Substring(_nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A slice that runs past the end throws. Stopping the cursor here keeps later
                // fields from reading text at the wrong offset.
                this._nextStartField = -1;
                return string.Empty;
            }
            return field;
        }

        private string _recordToBuild;
        /// <summary>
        /// Pads a short record up to smallestLength. A record at or above that length, or a
        /// smallestLength of zero or less, is returned as built.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            var record = string.Empty;
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    record = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    record = this._recordToBuild;
                }
            }
            else
            {
                record = this._recordToBuild;
            }
            return record;
        }
    }
}
