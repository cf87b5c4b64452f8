/*
 * Maps a thirteen-field, 201-character fixed-width text record onto string properties and back.
 * Each property setter caps its value at the field's width, then trims or right-pads it according
 * to AutoTrimFields. Reading tRecBuffer pads every field by index, joins them in a shared build
 * buffer and tops the result up to 201 characters. Writing tRecBuffer walks the same index order
 * with a one-based cursor over the input, handing each slice to the matching setter. tClearRec and
 * tClone both go through these setters, so they also follow the trim mode.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;

    [Serializable]
    public class CrtDates : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set by the first Dispose call so later calls skip the body; no other member reads it.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// When false (the default), setters right-pad shorter values with spaces; when true, they
        /// store them trimmed.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// The widths sum to this value: 36+10+8+4+4+1+8+4+7+8+4+7+100 = 201. The joined fields
        /// therefore already reach this length, and GetRecord pads only when they fall short.
        /// </summary>
        private short _fixedRecordLength = 201;
        private int _fieldCount = 13;
        /// <summary>
        /// Holds the input while the tRecBuffer setter slices it; PrepGetField sets it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based read position in _recordToSplit. It is 0 before any parse and -1 once the
        /// input is used up or a slice failed; both values make GetField return an empty string.
        /// </summary>
        private short _nextStartField = 0;
        /// <summary>
        /// Holds the output of the tRecBuffer getter while fields are appended; PrepAddToRecord
        /// empties it.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Fields start as empty strings, not blank-padded, until a setter or a tRecBuffer
        /// assignment runs; the tRecBuffer getter still pads them to width.
        /// </summary>
        private string _courtDateID = string.Empty;
        private string _courtCode = string.Empty;
        private string _courtDate = string.Empty;
        private string _startTime = string.Empty;
        private string _endTime = string.Empty;
        private string _activeInactive = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;

        #region IDisposable Interface
        /// <summary>
        /// Marks the instance disposed and suppresses finalization; nothing is released, and later
        /// calls change nothing.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }
        #endregion IDisposable Interface

        #region Constructors
        public CrtDates()
        {
        }
        #endregion Constructors

        /// <summary>
        /// Setting this reapplies the rule to the stored values at once, not just to later
        /// assignments.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return this._autoTrimFields;
            }
            set
            {
                this._autoTrimFields = value;
                // The getter returns each field at full width and the setter parses it back
                // through the property setters. With trimming on, a StartTime of "930 " becomes
                // "930"; with it off, "930" becomes "930 ".
                this.tRecBuffer = this.tRecBuffer;
            }
        }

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

        /// <summary>
        /// Converts in both directions between the properties and one fixed-width string, driven by
        /// tFieldName, tFieldLength, tGetFieldValue and tSetFieldValue over indexes 0 to 12. A new
        /// field has to appear at the same index in each of these tables, and in _fieldCount.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Clears whatever an earlier read built, so records do not accumulate in the
                // buffer.
                this.PrepAddToRecord();
                for (short @field = 0; @field <= (this.tFieldCount - 1); @field++)
                {
                    if (this.tFieldName(@field) != "VarPortion")
                    {
                        // Setters cap each value at its width, so padding here makes every field
                        // exactly its width and the joined result exactly 201 characters.
                        this.AddToRecord(this.tGetFieldValue(@field).PadRight(this.tFieldLength(@field)), -1);
                        continue;
                    }
                    if (this.tFieldName(@field) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(@field), -1);
                    }
                }
                // Adds trailing spaces when the result is shorter than 201 characters; it never
                // truncates.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Resets the cursor to 1 before slicing, so an earlier exhausted parse does not
                // leave every field empty.
                this.PrepGetField(value);
                for (short @field = 0; @field <= (this.tFieldCount - 1); @field++)
                {
                    if (this.tFieldName(@field) != "VarPortion")
                    {
                        // The slice passes through the property setter. For a 60-character input,
                        // fields 0–3 fill characters 1–58, but EndTime needs 59–62 and fails. It
                        // and every later field get an empty string, and a null input empties all
                        // fields the same way.
                        this.tSetFieldValue(@field, this.GetField(this.tFieldLength(@field)));
                        continue;
                    }
                    if (this.tFieldName(@field) == "VarPortion")
                    {
                        this.tSetFieldValue(@field, this.GetField(-1));
                    }
                }
            }
        }

        #region CourtDates Specific Fields
        public string CourtDateID
        {
            get
            {
                return this._courtDateID;
            }
            set
            {
                // Over-long values are cut to 36 and stored without trimming or padding; others go
                // through GetAutoTrimmedField. Each setter below repeats this with its own width,
                // and passing null throws on .Length.
                if (value.Length > 36)
                    this._courtDateID = value.Substring(0, 36);
                else
                    this._courtDateID = this.GetAutoTrimmedField(value, 36);
            }
        }

        public string CourtCode
        {
            get
            {
                return this._courtCode;
            }
            set
            {
                if (value.Length > 10)
                    this._courtCode = value.Substring(0, 10);
                else
                    this._courtCode = this.GetAutoTrimmedField(value, 10);
            }
        }

        public string CourtDate
        {
            get
            {
                return this._courtDate;
            }
            set
            {
                if (value.Length > 8)
                    this._courtDate = value.Substring(0, 8);
                else
                    this._courtDate = this.GetAutoTrimmedField(value, 8);
            }
        }

        public string StartTime
        {
            get
            {
                return this._startTime;
            }
            set
            {
                if (value.Length > 4)
                    this._startTime = value.Substring(0, 4);
                else
                    this._startTime = this.GetAutoTrimmedField(value, 4);
            }
        }

        public string EndTime
        {
            get
            {
                return this._endTime;
            }
            set
            {
                if (value.Length > 4)
                    this._endTime = value.Substring(0, 4);
                else
                    this._endTime = this.GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// A one-character field: "AB" is stored as "A". An empty string is stored as a single
        /// space, unless AutoTrimFields is on.
        /// </summary>
        public string ActiveInactive
        {
            get
            {
                return this._activeInactive;
            }
            set
            {
                if (value.Length > 1)
                    this._activeInactive = value.Substring(0, 1);
                else
                    this._activeInactive = this.GetAutoTrimmedField(value, 1);
            }
        }

        public string CreatedDate
        {
            get
            {
                return this._createdDate;
            }
            set
            {
                if (value.Length > 8)
                    this._createdDate = value.Substring(0, 8);
                else
                    this._createdDate = this.GetAutoTrimmedField(value, 8);
            }
        }

        public string CreatedTime
        {
            get
            {
                return this._createdTime;
            }
            set
            {
                if (value.Length > 4)
                    this._createdTime = value.Substring(0, 4);
                else
                    this._createdTime = this.GetAutoTrimmedField(value, 4);
            }
        }

        public string CreatedID
        {
            get
            {
                return this._createdID;
            }
            set
            {
                if (value.Length > 7)
                    this._createdID = value.Substring(0, 7);
                else
                    this._createdID = this.GetAutoTrimmedField(value, 7);
            }
        }

        public string ModifiedDate
        {
            get
            {
                return this._modifiedDate;
            }
            set
            {
                if (value.Length > 8)
                    this._modifiedDate = value.Substring(0, 8);
                else
                    this._modifiedDate = this.GetAutoTrimmedField(value, 8);
            }
        }

        public string ModifiedTime
        {
            get
            {
                return this._modifiedTime;
            }
            set
            {
                if (value.Length > 4)
                    this._modifiedTime = value.Substring(0, 4);
                else
                    this._modifiedTime = this.GetAutoTrimmedField(value, 4);
            }
        }

        public string ModifiedID
        {
            get
            {
                return this._modifiedID;
            }
            set
            {
                if (value.Length > 7)
                    this._modifiedID = value.Substring(0, 7);
                else
                    this._modifiedID = this.GetAutoTrimmedField(value, 7);
            }
        }

        public string Filler
        {
            get
            {
                return this._filler;
            }
            set
            {
                // The last and widest field, running from offset 101 up to 201.
                if (value.Length > 100)
                    this._filler = value.Substring(0, 100);
                else
                    this._filler = this.GetAutoTrimmedField(value, 100);
            }
        }
        #endregion CourtDates Specific Fields

        #region General Methods
        /// <summary>
        /// Index-to-name table for indexes 0 to 12; other indexes give an empty string. tRecBuffer
        /// compares these names with "VarPortion" to choose how each field is sliced and joined.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "CourtDateID";

                case 1:
                    return "CourtCode";

                case 2:
                    return "CourtDate";

                case 3:
                    return "StartTime";

                case 4:
                    return "EndTime";

                case 5:
                    return "ActiveInactive";

                case 6:
                    return "CreatedDate";

                case 7:
                    return "CreatedTime";

                case 8:
                    return "CreatedID";

                case 9:
                    return "ModifiedDate";

                case 10:
                    return "ModifiedTime";

                case 11:
                    return "ModifiedID";

                case 12:
                    return "Filler";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reverse lookup of tFieldName using exact, case-sensitive matching. An unmatched name
        /// gives -1, which the other lookups treat as an unknown index.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "CourtDateID":
                    return 0;

                case "CourtCode":
                    return 1;

                case "CourtDate":
                    return 2;

                case "StartTime":
                    return 3;

                case "EndTime":
                    return 4;

                case "ActiveInactive":
                    return 5;

                case "CreatedDate":
                    return 6;

                case "CreatedTime":
                    return 7;

                case "CreatedID":
                    return 8;

                case "ModifiedDate":
                    return 9;

                case "ModifiedTime":
                    return 10;

                case "ModifiedID":
                    return 11;

                case "Filler":
                    return 12;

                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each the previous offset plus the previous width, e.g. CourtDate at
        /// 36 + 10 = 46 and StartTime at 46 + 8 = 54. Parsing advances by widths and does not read
        /// this table. Unknown indexes give 0, the same value as field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;

                case 1:
                    return 36;

                case 2:
                    return 46;

                case 3:
                    return 54;

                case 4:
                    return 58;

                case 5:
                    return 62;

                case 6:
                    return 63;

                case 7:
                    return 71;

                case 8:
                    return 75;

                case 9:
                    return 82;

                case 10:
                    return 90;

                case 11:
                    return 94;

                case 12:
                    return 101;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Widths that agree with the setter caps and with the offsets above; unknown indexes give
        /// 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 36;

                case 1:
                    return 10;

                case 2:
                    return 8;

                case 3:
                    return 4;

                case 4:
                    return 4;

                case 5:
                    return 1;

                case 6:
                    return 8;

                case 7:
                    return 4;

                case 8:
                    return 7;

                case 9:
                    return 8;

                case 10:
                    return 4;

                case 11:
                    return 7;

                case 12:
                    return 100;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Read access by index for the record builder; unknown indexes give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.CourtDateID;

                case 1:
                    return this.CourtCode;

                case 2:
                    return this.CourtDate;

                case 3:
                    return this.StartTime;

                case 4:
                    return this.EndTime;

                case 5:
                    return this.ActiveInactive;

                case 6:
                    return this.CreatedDate;

                case 7:
                    return this.CreatedTime;

                case 8:
                    return this.CreatedID;

                case 9:
                    return this.ModifiedDate;

                case 10:
                    return this.ModifiedTime;

                case 11:
                    return this.ModifiedID;

                case 12:
                    return this.Filler;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Write access by index through the property setters, so capping and the trim mode apply;
        /// unknown indexes do nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.CourtDateID = fieldValue;
                    break;

                case 1:
                    this.CourtCode = fieldValue;
                    break;

                case 2:
                    this.CourtDate = fieldValue;
                    break;

                case 3:
                    this.StartTime = fieldValue;
                    break;

                case 4:
                    this.EndTime = fieldValue;
                    break;

                case 5:
                    this.ActiveInactive = fieldValue;
                    break;

                case 6:
                    this.CreatedDate = fieldValue;
                    break;

                case 7:
                    this.CreatedTime = fieldValue;
                    break;

                case 8:
                    this.CreatedID = fieldValue;
                    break;

                case 9:
                    this.ModifiedDate = fieldValue;
                    break;

                case 10:
                    this.ModifiedTime = fieldValue;
                    break;

                case 11:
                    this.ModifiedID = fieldValue;
                    break;

                case 12:
                    this.Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Empties every field. With AutoTrimFields off, each field holds spaces of its width (100
        /// for Filler); with it on, each holds an empty string.
        /// </summary>
        public void tClearRec()
        {
            for (short field = 0; field <= (this.tFieldCount - 1); field++)
            {
                this.tSetFieldValue(field, string.Empty);
            }
        }

        /// <summary>
        /// Copies another instance's values by passing its full record text through this instance's
        /// tRecBuffer setter. This instance's AutoTrimFields decides how those values are stored.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only simple type names, then reads tRecBuffer through this type's
                    // PropertyInfo. For a same-named type that is a different class, GetValue
                    // throws and the catch clears the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    else
                        this.tRecBuffer = string.Empty;
                }
                else
                    this.tRecBuffer = string.Empty;
            }
            catch
            {
                // Like the null and mismatch branches, any failure parses an empty string, which
                // empties every field.
                this.tRecBuffer = string.Empty;
            }
        }
        #endregion General Methods

        #region Private Methods
        /// <summary>
        /// Called only with values no longer than fieldLength, so padding reaches exactly the
        /// width. With trimming off, "08" at width 4 becomes "08" plus two spaces; with it on, " 08
        /// " becomes "08".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (this._autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }
        #endregion Private Methods

        #region Private Record Methods
        /// <summary>
        /// Starts a new build; the getter calls this before appending any field.
        /// </summary>
        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads the field before appending; zero or negative appends it as
        /// given, which the getter relies on because it pads first.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
            else
                this._recordToBuild = this._recordToBuild + field;
        }

        /// <summary>
        /// Starts a parse by storing the input and moving the cursor to position 1; it must run
        /// before the first GetField.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice and moves the cursor past it. A positive length takes that many
        /// characters; zero or negative takes the rest. With the cursor at 0 or -1, it returns an
        /// empty string without reading.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string Output = string.Empty;
            try
            {
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        Output = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        // Ends the parse once the cursor passes the end. For a 201-character
                        // input, Filler moves the cursor from 102 to 202.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes everything from the cursor to the end, however long, and ends the
                        // parse.
                        Output = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws when the slice runs past the end or the input is null. The
                // field then gets an empty string, and the cursor stops all later reads.
                this._nextStartField = -1;
                return string.Empty;
            }
            return Output;
        }

        /// <summary>
        /// Right-pads a short record to smallestLength. A record that is already that long or
        /// longer, or a non-positive smallestLength, comes back as built.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string Output = string.Empty;
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    Output = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    Output = this._recordToBuild;
            }
            else
                Output = this._recordToBuild;
            return Output;
        }
        #endregion Private Record Methods
    }
}
