/*
 * Converts between a 42-character fixed-width text record and thirteen string properties, each
 * with its own width and a fixed ordinal from 0 to 12. Reading tRecBuffer pads every property to
 * its width and joins them in ordinal order. Writing tRecBuffer walks the string left to right
 * with a one-based cursor and passes each slice to the matching property setter. The ordinal
 * switches for names, widths, getters and setters must stay aligned, because every loop walks them
 * by index. Setters cut overlong input to the width, then either pad or trim shorter input
 * depending on AutoTrimFields.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Serialization covers every instance field, including the record-building scratch fields near
    /// the end of the class, so a serialized copy also carries whatever those fields last held.
    /// </summary>
    [Serializable]
    public class Mpsd06 : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Equals the sum of the thirteen widths in tFieldLength (3+3+4+2+4+2+1+3+1+6+1+6+6 = 42).
        /// The tRecBuffer getter pads its output to at least this length.
        /// </summary>
        private const short _fixedRecordLength = 42;
        /// <summary>
        /// Must match the number of ordinal cases (0 to 12), because tClearRec and both tRecBuffer
        /// loops run from 0 to tFieldCount - 1.
        /// </summary>
        private const Int32 _fieldCount = 13;
        private bool _disposed = false;
        /// <summary>
        /// When false, setters right-pad short values to the field width; when true, they trim them
        /// instead. Overlong values are cut to the width in both modes.
        /// </summary>
        private bool _autoTrimFields = false;

        /// <summary>
        /// Backing values start as empty strings, not padded ones, so a new instance reads as empty
        /// until a setter or a tRecBuffer assignment runs. The tRecBuffer getter still pads them to
        /// width.
        /// </summary>
        private string _troop = string.Empty;
        private string _barracks = string.Empty;
        private string _forYear = string.Empty;
        private string _forMonth = string.Empty;
        private string _reason = string.Empty;
        private string _hourOfDay = string.Empty;
        private string _forDayOfWeek = string.Empty;
        private string _jur = string.Empty;
        private string _service = string.Empty;
        private string _zone = string.Empty;
        private string _source = string.Empty;
        private string _occurences = string.Empty;
        private string _dupOccurences = string.Empty;

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Self-assignment round-trips the record: the getter writes out the current values
                // padded to width, and the setter splits that string again, so every field passes
                // back through its setter under the new mode. Example: Troop holds "AB " and
                // trimming is switched on, so Troop becomes "AB".
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Mpsd06(): Constructor
        /// </summary>
        public Mpsd06()
        {
        }

        public void Dispose()
        {
            // Dispose(true) only marks the instance as disposed; nothing is released.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose(): Flag this class for disposal
        /// </summary>
        private void Dispose(bool disposing)
        {
            // Once the flag is set, later calls change nothing.
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// tFieldName(): Returns the name of the field
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            // Ordinals are zero-based and fix the order of fields in tRecBuffer. Any number
            // outside 0 to 12 returns an empty name.
            switch (fieldNumber)
            {
                case 0:
                    return "Troop";
                case 1:
                    return "Barracks";
                case 2:
                    return "ForYear";
                case 3:
                    return "ForMonth";
                case 4:
                    return "Reason";
                case 5:
                    return "HourOfDay";
                case 6:
                    return "ForDayOfWeek";
                case 7:
                    return "Jur";
                case 8:
                    return "Service";
                case 9:
                    return "Zone";
                case 10:
                    return "Source";
                case 11:
                    return "Occurences";
                case 12:
                    return "DupOccurences";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// tFieldByName(): Returns the ordinal position of a field
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            // Reverses tFieldName. Matching is exact and case-sensitive, so "troop" or a name with
            // extra spaces returns -1.
            switch (fieldName)
            {
                case "Troop":
                    return 0;
                case "Barracks":
                    return 1;
                case "ForYear":
                    return 2;
                case "ForMonth":
                    return 3;
                case "Reason":
                    return 4;
                case "HourOfDay":
                    return 5;
                case "ForDayOfWeek":
                    return 6;
                case "Jur":
                    return 7;
                case "Service":
                    return 8;
                case "Zone":
                    return 9;
                case "Source":
                    return 10;
                case "Occurences":
                    return 11;
                case "DupOccurences":
                    return 12;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// tFieldStartPosition(): Returns the start position of a field
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offsets into the record; each is the previous start plus the previous
            // width. Example: Zone starts at 23 because Service starts at 22 with width 1.
            // tRecBuffer never reads this table and moves only by tFieldLength, so both tables
            // must be changed together. An unknown number returns 0, the same as field 0.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 3;
                case 2:
                    return 6;
                case 3:
                    return 10;
                case 4:
                    return 12;
                case 5:
                    return 16;
                case 6:
                    return 18;
                case 7:
                    return 19;
                case 8:
                    return 22;
                case 9:
                    return 23;
                case 10:
                    return 29;
                case 11:
                    return 30;
                case 12:
                    return 36;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// tFieldLength(): Returns the length of a field
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            // These widths drive both directions of tRecBuffer: the getter pads each value to its
            // width, and the setter slices that many characters. An unknown number returns 0.
            switch (fieldNumber)
            {
                case 0:
                    return 3;
                case 1:
                    return 3;
                case 2:
                    return 4;
                case 3:
                    return 2;
                case 4:
                    return 4;
                case 5:
                    return 2;
                case 6:
                    return 1;
                case 7:
                    return 3;
                case 8:
                    return 1;
                case 9:
                    return 6;
                case 10:
                    return 1;
                case 11:
                    return 6;
                case 12:
                    return 6;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// tGetFieldValue(): Returns the value of the field without using an object dereference character ('.')
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            // Reads through the public properties, so the result has already been cut and padded
            // or trimmed by the setters. Out-of-range numbers return an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return Troop;
                case 1:
                    return Barracks;
                case 2:
                    return ForYear;
                case 3:
                    return ForMonth;
                case 4:
                    return Reason;
                case 5:
                    return HourOfDay;
                case 6:
                    return ForDayOfWeek;
                case 7:
                    return Jur;
                case 8:
                    return Service;
                case 9:
                    return Zone;
                case 10:
                    return Source;
                case 11:
                    return Occurences;
                case 12:
                    return DupOccurences;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// tSetFieldValue(): Sets the value of the field without using an object dereference character ('.') 
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Writes through the properties, so each field's cut and pad-or-trim rules apply. A
            // null value throws in the setter's Length check, and numbers outside 0 to 12 do
            // nothing.
            switch (fieldNumber)
            {
                case 0:
                    this.Troop = fieldValue;
                    break;
                case 1:
                    this.Barracks = fieldValue;
                    break;
                case 2:
                    this.ForYear = fieldValue;
                    break;
                case 3:
                    this.ForMonth = fieldValue;
                    break;
                case 4:
                    this.Reason = fieldValue;
                    break;
                case 5:
                    this.HourOfDay = fieldValue;
                    break;
                case 6:
                    this.ForDayOfWeek = fieldValue;
                    break;
                case 7:
                    this.Jur = fieldValue;
                    break;
                case 8:
                    this.Service = fieldValue;
                    break;
                case 9:
                    this.Zone = fieldValue;
                    break;
                case 10:
                    this.Source = fieldValue;
                    break;
                case 11:
                    this.Occurences = fieldValue;
                    break;
                case 12:
                    this.DupOccurences = fieldValue;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// tClearRec(): Blanks the individual fields in the class
        /// </summary>
        public void tClearRec()
        {
            // Each field is emptied through its setter. With AutoTrimFields off, a field ends up
            // as spaces of its width (Troop becomes three spaces); with it on, the field ends up
            // as an empty string.
            for (short i = 0; i <= tFieldCount - 1; ++i)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// tClone(): Copies all fields from another Mpsd06 class into this one
        /// </summary>
        public void tClone(Object sourceRecObj)
        {
            // Any failure, including a reflection error, blanks this instance through an empty
            // buffer instead of throwing.
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, so a same-named class from another
                    // namespace passes this check. This class's property getter is then invoked on
                    // that object, and any exception is handled by the catch.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Copies by producing the source's record string and parsing it here, so
                        // the values pass through this instance's setters and its own
                        // AutoTrimFields mode.
                        this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else
                    {
                        // An empty buffer makes the first slice in GetField fail, so every field
                        // is set to empty.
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
                this.tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// tFixedRecLen(): Returns the fixed record length
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// tRecBuffer(): The class's record buffer. Use this to Get or Set the entire data record at once.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Clears the shared build string; without this, each read would append to the
                // previous result.
                PrepAddToRecord();

                for (short i = 0; i <= tFieldCount - 1; ++i)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Padding here restores full width even when AutoTrimFields has stored a
                        // trimmed value, which keeps every field at its fixed offset.
                        AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }

                // Setters never store more than a field's width, so the joined string comes to
                // exactly 42 characters. GetRecord pads only if it is shorter.
                return GetRecord(tFixedRecLen);
            }

            set
            {
                // Sets the cursor to position 1 of the new string; the loop then takes slices in
                // ordinal order.
                PrepGetField(value);

                for (short i = 0; i <= tFieldCount - 1; ++i)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Example: a 20-character string fills Troop through ForDayOfWeek, which
                        // ends at character 19. Jur needs characters 20 to 22, so its slice fails,
                        // and Jur and every later field are set to empty.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// tFieldCount: Returns the number of fields in the record layout
        /// </summary>
        public Int32 tFieldCount
        {
            get { return _fieldCount; }
        }
        public string Troop
        {
            get { return _troop; }
            set
            {
                // Overlong input is cut and stored without trimming or padding. So, with
                // AutoTrimFields on, "AB CD" becomes "AB " and keeps its trailing space.
                if (value.Length > 3)
                {
                    this._troop = value.Substring(0, 3);
                    return;
                }
                this._troop = GetAutoTrimmedField(value, 3);
            }
        }

        public string Barracks
        {
            get { return _barracks; }
            set
            {
                if (value.Length > 3)
                {
                    this._barracks = value.Substring(0, 3);
                    return;
                }
                this._barracks = GetAutoTrimmedField(value, 3);
            }
        }

        public string ForYear
        {
            get { return _forYear; }
            set
            {
                if (value.Length > 4)
                {
                    this._forYear = value.Substring(0, 4);
                    return;
                }
                this._forYear = GetAutoTrimmedField(value, 4);
            }
        }

        public string ForMonth
        {
            get { return _forMonth; }
            set
            {
                if (value.Length > 2)
                {
                    this._forMonth = value.Substring(0, 2);
                    return;
                }
                this._forMonth = GetAutoTrimmedField(value, 2);
            }
        }

        public string Reason
        {
            get { return _reason; }
            set
            {
                if (value.Length > 4)
                {
                    this._reason = value.Substring(0, 4);
                    return;
                }
                this._reason = GetAutoTrimmedField(value, 4);
            }
        }

        public string HourOfDay
        {
            get { return _hourOfDay; }
            set
            {
                if (value.Length > 2)
                {
                    this._hourOfDay = value.Substring(0, 2);
                    return;
                }
                this._hourOfDay = GetAutoTrimmedField(value, 2);
            }
        }

        public string ForDayOfWeek
        {
            get { return _forDayOfWeek; }
            set
            {
                if (value.Length > 1)
                {
                    this._forDayOfWeek = value.Substring(0, 1);
                    return;
                }
                this._forDayOfWeek = GetAutoTrimmedField(value, 1);
            }
        }

        public string Jur
        {
            get { return _jur; }
            set
            {
                if (value.Length > 3)
                {
                    this._jur = value.Substring(0, 3);
                    return;
                }
                this._jur = GetAutoTrimmedField(value, 3);
            }
        }

        public string Service
        {
            get { return _service; }
            set
            {
                if (value.Length > 1)
                {
                    this._service = value.Substring(0, 1);
                    return;
                }
                this._service = GetAutoTrimmedField(value, 1);
            }
        }

        public string Zone
        {
            get { return _zone; }
            set
            {
                // Uses the same rule as Troop, with width 6, which must match tFieldLength(9).
                if (value.Length > 6)
                {
                    this._zone = value.Substring(0, 6);
                    return;
                }
                this._zone = GetAutoTrimmedField(value, 6);
            }
        }

        public string Source
        {
            get { return _source; }
            set
            {
                if (value.Length > 1)
                {
                    this._source = value.Substring(0, 1);
                    return;
                }
                this._source = GetAutoTrimmedField(value, 1);
            }
        }

        public string Occurences
        {
            get { return _occurences; }
            set
            {
                if (value.Length > 6)
                {
                    this._occurences = value.Substring(0, 6);
                    return;
                }
                this._occurences = GetAutoTrimmedField(value, 6);
            }
        }

        public string DupOccurences
        {
            get { return _dupOccurences; }
            set
            {
                // This is the last field, ending at character 42; its width 6 must match
                // tFieldLength(12) and the record length.
                if (value.Length > 6)
                {
                    this._dupOccurences = value.Substring(0, 6);
                    return;
                }
                this._dupOccurences = GetAutoTrimmedField(value, 6);
            }
        }

        #region Simple Record Building and Field Handling Methods

        /// <summary>
        /// Parsing state for the tRecBuffer setter: the string being split, and the one-based
        /// position of the next slice. The position becomes -1 once the end is reached or a slice
        /// fails.
        /// </summary>
        string _recordToSplit;
        short _nextStartField;

        /// <summary>
        /// Runs only for values at or below the width. Trim removes whitespace at both ends, while
        /// PadRight only adds trailing spaces. Example: " A" with width 3 becomes "A" when
        /// trimming, or " A " when padding.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Accumulator for the tRecBuffer getter; PrepAddToRecord must reset it before fields are
        /// appended.
        /// </summary>
        string _recordToBuild;

        private void PrepAddToRecord()
        {
            //Blank out the record to build
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the piece here. tRecBuffer passes -1 and pads beforehand, so
            // the piece is appended unchanged.
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }

        private void PrepGetField(string entireRecord)
        {
            //Record to split gets the entire record buffer
            _recordToSplit = entireRecord;

            //Start at the first position
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice and moves the cursor on. Once the cursor is -1, every later call
        /// returns empty, so fields past the end of a short record come back blank.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnData = string.Empty;
            try
            {
                if (_nextStartField > 0)
                    if (fieldLength > 0)
                    {
                        //Fixed length field
                        returnData = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        // The cursor moves one past the slice. Example: in a 42-character record
                        // DupOccurences starts at 37, so the cursor becomes 43, which exceeds the
                        // length and is set to -1.
                        _nextStartField += fieldLength;

                        //Check to see if we just read the last field in the Base portion of the record
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        //Variable length field.  This should be defined for the var length portion of the record.
                        returnData = _recordToSplit.Substring(_nextStartField - 1);
                        // A non-positive length takes the rest of the string and ends parsing.
                        _nextStartField = -1;
                    }
            }
            catch
            {
                // Substring throws when the slice runs past the end or the string is null. Closing
                // the cursor stops later fields from reading at a shifted position.
                _nextStartField = -1;
                return string.Empty;
            }
            return returnData;
        }

        /// <summary>
        /// Pads a short build to smallestLength but never cuts a longer one. Example: an empty
        /// build with 42 gives 42 spaces.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnData = string.Empty;

            if (_recordToBuild.Length < smallestLength)
                if (smallestLength > 0)
                    //Give 'em a blank record
                    returnData = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    returnData = _recordToBuild;
            else
                returnData = _recordToBuild;

            return returnData;
        }

        #endregion Simple Record Building and Field Handling Methods
    }
}
