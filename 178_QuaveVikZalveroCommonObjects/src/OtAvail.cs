/*
 * Holds one availability record of 19 fixed-width text fields and converts it to and from a
 * 193-character string. Parallel switch tables give each field index its name, zero-based start
 * offset and width, and the typed properties cut or pad each value to its width. Reading
 * tRecBuffer joins the fields in index order through the _recordToBuild helpers. Writing it walks
 * the string left to right with the _recordToSplit cursor and sends each slice back through the
 * property setters. AutoTrimFields decides whether stored values keep their trailing padding or
 * are trimmed.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    #region Using Statements
    using Enumerations;
    using System;
    #endregion Using Statements

    [Serializable()]
    public class OtAvail : IDisposable, IZalveroCommonObject
    {
        #region Private Properties
        /// <summary>
        /// Total width of the fixed record: 7+8+(10×4)+8+4+7+8+4+7+100 = 193, which equals Filler's
        /// start 93 plus its width 100; it must change whenever a field width changes.
        /// </summary>
        private short _fixedRecordLength = 193;
        /// <summary>
        /// Number of fields; the loops in tClearRec and tRecBuffer walk indexes 0 to 18, so this
        /// must match the cases in every switch table.
        /// </summary>
        private int _fieldCount = 19;
        /// <summary>
        /// Backing fields hold the value as the setter left it: exactly the field width when
        /// auto-trim is off, or trimmed text when it is on.
        /// </summary>
        private string _iD = string.Empty;
        private string _availDate = string.Empty;
        private string _fromTime1 = string.Empty;
        private string _toTime1 = string.Empty;
        private string _fromTime2 = string.Empty;
        private string _toTime2 = string.Empty;
        private string _fromTime3 = string.Empty;
        private string _toTime3 = string.Empty;
        private string _fromTime4 = string.Empty;
        private string _toTime4 = string.Empty;
        private string _fromTime5 = string.Empty;
        private string _toTime5 = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _filler = string.Empty;
        #endregion

        #region Public Constructors
        public OtAvail()
        {
        }

        #endregion Public Constructors


        #region IDisposable members

        /// <summary>
        /// Only marks the object disposed; no fields are released and the flag is not checked by
        /// any other member.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private bool _disposed;
        /// <summary>
        /// The disposing argument is ignored, and a second call leaves the flag unchanged.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        #endregion

        #region IZalveroCommonObject Members

        /// <summary>
        /// When true, setters store values trimmed instead of padded to their field width;
        /// tRecBuffer pads them again on output either way.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // The getter builds the padded record and the setter parses it back, so every
                // field passes through its setter again under the new flag. Turning trimming on
                // strips the stored padding, and turning it off pads each value back to full
                // width.
                tRecBuffer = tRecBuffer; // This will refresh the settings.
            }
        }
        private bool _autoTrimFields;

        /// <summary>
        /// Maps a field index to its name; any index outside 0 to 18 returns an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "ID";
                case 1:
                    return "AvailDate";
                case 2:
                    return "FromTime1";
                case 3:
                    return "ToTime1";
                case 4:
                    return "FromTime2";
                case 5:
                    return "ToTime2";
                case 6:
                    return "FromTime3";
                case 7:
                    return "ToTime3";
                case 8:
                    return "FromTime4";
                case 9:
                    return "ToTime4";
                case 10:
                    return "FromTime5";
                case 11:
                    return "ToTime5";
                case 12:
                    return "ModifiedDate";
                case 13:
                    return "ModifiedTime";
                case 14:
                    return "ModifiedID";
                case 15:
                    return "CreatedDate";
                case 16:
                    return "CreatedTime";
                case 17:
                    return "CreatedID";
                case 18:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reverse lookup of tFieldName. It is case-sensitive, and any name not in the table
        /// returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "ID":
                    return 0;
                case "AvailDate":
                    return 1;
                case "FromTime1":
                    return 2;
                case "ToTime1":
                    return 3;
                case "FromTime2":
                    return 4;
                case "ToTime2":
                    return 5;
                case "FromTime3":
                    return 6;
                case "ToTime3":
                    return 7;
                case "FromTime4":
                    return 8;
                case "ToTime4":
                    return 9;
                case "FromTime5":
                    return 10;
                case "ToTime5":
                    return 11;
                case "ModifiedDate":
                    return 12;
                case "ModifiedTime":
                    return 13;
                case "ModifiedID":
                    return 14;
                case "CreatedDate":
                    return 15;
                case "CreatedTime":
                    return 16;
                case "CreatedID":
                    return 17;
                case "Filler":
                    return 18;

                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offset of each field in the record; each entry equals the previous start plus
        /// the previous width, e.g. FromTime1 starts at 0+7+8 = 15. Out-of-range indexes return 0,
        /// which is also ID's real start. The record conversion does not read this table; it finds
        /// positions by adding up tFieldLength.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 7;
                case 2:
                    return 15;
                case 3:
                    return 19;
                case 4:
                    return 23;
                case 5:
                    return 27;
                case 6:
                    return 31;
                case 7:
                    return 35;
                case 8:
                    return 39;
                case 9:
                    return 43;
                case 10:
                    return 47;
                case 11:
                    return 51;
                case 12:
                    return 55;
                case 13:
                    return 63;
                case 14:
                    return 67;
                case 15:
                    return 74;
                case 16:
                    return 82;
                case 17:
                    return 86;
                case 18:
                    return 93;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Width of each field in characters; unknown indexes return 0. tRecBuffer pads and slices
        /// with these widths, so they must agree with the property setters' limits.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 7;
                case 1:
                    return 8;
                case 2:
                    return 4;
                case 3:
                    return 4;
                case 4:
                    return 4;
                case 5:
                    return 4;
                case 6:
                    return 4;
                case 7:
                    return 4;
                case 8:
                    return 4;
                case 9:
                    return 4;
                case 10:
                    return 4;
                case 11:
                    return 4;
                case 12:
                    return 8;
                case 13:
                    return 4;
                case 14:
                    return 7;
                case 15:
                    return 8;
                case 16:
                    return 4;
                case 17:
                    return 7;
                case 18:
                    return 100;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the property for the index as stored, possibly padded or trimmed; unknown
        /// indexes give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return ID;
                case 1:
                    return AvailDate;
                case 2:
                    return FromTime1;
                case 3:
                    return ToTime1;
                case 4:
                    return FromTime2;
                case 5:
                    return ToTime2;
                case 6:
                    return FromTime3;
                case 7:
                    return ToTime3;
                case 8:
                    return FromTime4;
                case 9:
                    return ToTime4;
                case 10:
                    return FromTime5;
                case 11:
                    return ToTime5;
                case 12:
                    return ModifiedDate;
                case 13:
                    return ModifiedTime;
                case 14:
                    return ModifiedID;
                case 15:
                    return CreatedDate;
                case 16:
                    return CreatedTime;
                case 17:
                    return CreatedID;
                case 18:
                    return Filler;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Routes through the property setters, so truncation and trim or pad rules apply. Unknown
        /// indexes are silently ignored, and a null value throws from the setter's Length check.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    ID = fieldValue;
                    break;
                case 1:
                    AvailDate = fieldValue;
                    break;
                case 2:
                    FromTime1 = fieldValue;
                    break;
                case 3:
                    ToTime1 = fieldValue;
                    break;
                case 4:
                    FromTime2 = fieldValue;
                    break;
                case 5:
                    ToTime2 = fieldValue;
                    break;
                case 6:
                    FromTime3 = fieldValue;
                    break;
                case 7:
                    ToTime3 = fieldValue;
                    break;
                case 8:
                    FromTime4 = fieldValue;
                    break;
                case 9:
                    ToTime4 = fieldValue;
                    break;
                case 10:
                    FromTime5 = fieldValue;
                    break;
                case 11:
                    ToTime5 = fieldValue;
                    break;
                case 12:
                    ModifiedDate = fieldValue;
                    break;
                case 13:
                    ModifiedTime = fieldValue;
                    break;
                case 14:
                    ModifiedID = fieldValue;
                    break;
                case 15:
                    CreatedDate = fieldValue;
                    break;
                case 16:
                    CreatedTime = fieldValue;
                    break;
                case 17:
                    CreatedID = fieldValue;
                    break;
                case 18:
                    Filler = fieldValue;
                    break;

                default:
                    return;
            }
        }

        /// <summary>
        /// Clearing sets every field to empty text, which the setters turn into all spaces at full
        /// width when auto-trim is off, or into empty strings when it is on.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount - 1; ++i)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by round-tripping its tRecBuffer string, so all 19 fields are
        /// copied in one parse. A null source, a different type name or any exception leaves this
        /// record cleared by parsing an empty string.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared, not the namespace.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The property is looked up on this type and read from the source. If a
                        // type from another namespace shares the name, GetValue throws and the
                        // catch below clears the record.
                        this.tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
                // Any failure during the read or the parse leaves a cleared record rather than a
                // partly copied one.
                this.tRecBuffer = string.Empty;
            }
        }

        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// Serializes to and parses from the fixed-width layout; both directions share the
        /// _recordToBuild and _recordToSplit state, so concurrent use of one instance would mix
        /// results.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                this.PrepAddToRecord();

                // Fields are appended strictly in index order, which is what places each at the
                // offset listed in tFieldStartPosition.
                for (short i = 0; i <= this.tFieldCount - 1; ++i)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Each value is padded to its width here, so trimmed values still take
                        // their full slot. A value already at or over width is not shortened here,
                        // but the setters keep stored values within width.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }

                // Pads a short build out to 193 characters; a longer build would be returned
                // unshortened.
                return this.GetRecord(this.tFixedRecLen);
            }

            // Parsing reads each field's width from the cursor position. In a shorter string, the
            // field that runs past the end and every field after it become empty. For example, a
            // 150-character string fills fields 0 to 17 and leaves Filler empty.
            set
            {
                // Resets the cursor to the first character; this must come before the GetField
                // calls or they would continue from the previous parse.
                this.PrepGetField(value);
                for (short i = 0; i <= this.tFieldCount - 1; ++i)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Each slice is set through the property setter, so the current
                        // AutoTrimFields setting is applied to parsed data.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }

            }
        }
        #endregion IZalveroCommonObject Members

        #region Public Properties
        /// <summary>
        /// Each property setter follows this pattern: input longer than the width is cut to the
        /// first N characters, and shorter input is trimmed or padded by GetAutoTrimmedField. A
        /// null value throws at the Length check.
        /// </summary>
        public string ID
        {
            get { return _iD; }
            set
            {
                // The cut path does not trim, so with auto-trim on, an over-long value keeps any
                // spaces within its first 7 characters.
                if (value.Length > 7)
                {
                    _iD = value.Substring(0, 7);
                }
                else
                {
                    // E.g. "AB" becomes "AB" followed by five spaces with auto-trim off, or stays
                    // "AB" with it on.
                    _iD = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string AvailDate
        {
            get { return _availDate; }
            set
            {
                if (value.Length > 8)
                {
                    _availDate = value.Substring(0, 8);
                }
                else
                {
                    _availDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string FromTime1
        {
            get { return _fromTime1; }
            set
            {
                if (value.Length > 4)
                {
                    _fromTime1 = value.Substring(0, 4);
                }
                else
                {
                    _fromTime1 = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string ToTime1
        {
            get { return _toTime1; }
            set
            {
                if (value.Length > 4)
                {
                    _toTime1 = value.Substring(0, 4);
                }
                else
                {
                    _toTime1 = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string FromTime2
        {
            get { return _fromTime2; }
            set
            {
                if (value.Length > 4)
                {
                    _fromTime2 = value.Substring(0, 4);
                }
                else
                {
                    _fromTime2 = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string ToTime2
        {
            get { return _toTime2; }
            set
            {
                if (value.Length > 4)
                {
                    _toTime2 = value.Substring(0, 4);
                }
                else
                {
                    _toTime2 = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string FromTime3
        {
            get { return _fromTime3; }
            set
            {
                if (value.Length > 4)
                {
                    _fromTime3 = value.Substring(0, 4);
                }
                else
                {
                    _fromTime3 = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string ToTime3
        {
            get { return _toTime3; }
            set
            {
                if (value.Length > 4)
                {
                    _toTime3 = value.Substring(0, 4);
                }
                else
                {
                    _toTime3 = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string FromTime4
        {
            get { return _fromTime4; }
            set
            {
                if (value.Length > 4)
                {
                    _fromTime4 = value.Substring(0, 4);
                }
                else
                {
                    _fromTime4 = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string ToTime4
        {
            get { return _toTime4; }
            set
            {
                if (value.Length > 4)
                {
                    _toTime4 = value.Substring(0, 4);
                }
                else
                {
                    _toTime4 = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string FromTime5
        {
            get { return _fromTime5; }
            set
            {
                if (value.Length > 4)
                {
                    _fromTime5 = value.Substring(0, 4);
                }
                else
                {
                    _fromTime5 = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string ToTime5
        {
            get { return _toTime5; }
            set
            {
                if (value.Length > 4)
                {
                    _toTime5 = value.Substring(0, 4);
                }
                else
                {
                    _toTime5 = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string ModifiedDate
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
                    _modifiedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string ModifiedTime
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
                    _modifiedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string ModifiedID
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
                    _modifiedID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string CreatedDate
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
                    _createdDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string CreatedTime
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
                    _createdTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string CreatedID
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
                    _createdID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// At 100 characters Filler fills out the record from offset 93 to the 193 total.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 100)
                {
                    _filler = value.Substring(0, 100);
                }
                else
                {
                    _filler = this.GetAutoTrimmedField(value, 100);
                }
            }
        }
        #endregion Public Properties

        #region Private Methods

        /// <summary>
        /// Trims both ends when auto-trim is on; otherwise right-pads to the field width. Callers
        /// only pass values no longer than the width, so padding never shortens anything.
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

        #endregion Private Methods

        #region String Methods
        /// <summary>
        /// Source string for the current parse and the one-based position of the next unread
        /// character; -1 means the cursor is exhausted and every later GetField returns empty.
        /// </summary>
        private string _recordToSplit; // used for parsing the record
        private short _nextStartField;
        
        /// <summary>
        /// Accumulates the record text between PrepAddToRecord and GetRecord.
        /// </summary>
        private string _recordToBuild; // used for building the record

        #region Add To Record
        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads the piece to that width; zero or negative appends it unchanged,
        /// which is how tRecBuffer calls it after padding itself.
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
        #endregion

        #region Extract From Record


        /// <summary>
        /// Stores the string without copying or checking it; a null record makes the first GetField
        /// throw inside its try, so all fields parse as empty.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1; // first position, not index location.
        }

        /// <summary>
        /// Returns the next slice of the given width and advances the cursor; a width of zero or
        /// less takes everything left. Once the cursor is -1, it returns an empty string without
        /// reading.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string _returnField = string.Empty;
            try
            {
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // The cursor is one-based, so one is subtracted to get the zero-based
                        // Substring index.
                        _returnField = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        // The cursor is marked exhausted once it moves past the end. For example,
                        // after ID and AvailDate in a 15-character string it reaches 16 > 15 and
                        // becomes -1, so later fields read as empty.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes the rest of the string and closes the cursor, so nothing can be
                        // read after a rest-of-record field.
                        _returnField = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A slice that runs past the end makes Substring throw, so that field and all
                // following ones come back empty instead of partial.
                this._nextStartField = -1;
                return string.Empty;
            }
            return _returnField;
        }

        /// <summary>
        /// Returns the built record padded to at least the given length; it never truncates a
        /// longer build.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string _returnRecord = string.Empty;

            // After PadRight to exactly smallestLength, the Substring has nothing to cut and
            // returns the padded text whole.
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    _returnRecord = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    _returnRecord = this._recordToBuild;
                }
            }
            else
            {
                // A build equal to or longer than the minimum is returned unchanged.
                _returnRecord = this._recordToBuild;
            }

            return _returnRecord;
        }
        #endregion
        #endregion String Methods
    }
}
