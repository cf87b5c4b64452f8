/*
 * Holds one fixed-width text record of ten fields, 192 characters in all, and converts between
 * that record and per-field string properties. Each property setter caps its value at the field's
 * width, then trims it or right-pads it according to AutoTrimFields. Reading tRecBuffer walks
 * fields 0 to 9 by index, pads each value to its width and appends it to a shared build buffer.
 * Writing tRecBuffer walks the same order with a cursor over the input and hands each slice to the
 * matching setter. The build buffer, split buffer and cursor are instance state, so each pass
 * starts with its Prep call.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;

    [Serializable]
    public class CrtDateA : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        /// <summary>
        /// When false (the default), setters right-pad shorter values with spaces to the field
        /// width; when true, they store them trimmed.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// This is the minimum length of the string tRecBuffer returns, and it equals the sum of
        /// the widths: 36+10+1+8+4+7+8+4+7+107 = 192.
        /// </summary>
        private short _fixedRecordLength = 192;
        private int _fieldCount = 10;
        private string _recordToSplit;
        /// <summary>
        /// One-based read position in _recordToSplit. It is 0 before any parse, 1 when a parse
        /// starts, and -1 once the input is used up or a slice failed; at 0 or -1, GetField returns
        /// empty strings.
        /// </summary>
        private short _nextStartField = 0;
        private string _recordToBuild;
        private string _courtDateID = string.Empty;
        private string _agencyCode = string.Empty;
        private string _porF = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;

        #region IDisposable Interface
        /// <summary>
        /// Only flips _disposed and suppresses finalization; nothing is released, and the object
        /// keeps working afterwards.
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
        public CrtDateA()
        {
        }
        #endregion Constructors

        /// <summary>
        /// Changing the mode rewrites every stored value at once, rather than only affecting later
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
                // The getter hands out each field at full width and the setter parses it back
                // through the property setters. With trimming on, an AgencyCode of "AB" plus eight
                // spaces becomes "AB"; with trimming off, "AB" becomes ten characters again.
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
        /// Serializes the fields to one fixed-width string on read and splits a string into the
        /// fields on write. Both directions index tFieldName, tFieldLength and the get/set tables
        /// from 0 to tFieldCount - 1, so those tables must stay in step.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Empties the build buffer; without this, text from the previous read would
                // precede this record.
                this.PrepAddToRecord();
                for (short @field = 0; @field <= (this.tFieldCount - 1); @field++)
                {
                    if (this.tFieldName(@field) != "VarPortion")
                    {
                        // The value is padded here, so AddToRecord gets -1 and appends it
                        // unchanged. Setters already cap each value at its width, so each field
                        // contributes exactly that many characters.
                        this.AddToRecord(this.tGetFieldValue(@field).PadRight(this.tFieldLength(@field)), -1);
                        continue;
                    }
                    if (this.tFieldName(@field) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(@field), -1);
                    }
                }
                // Pads the result to 192 characters if it came out shorter; a longer string is
                // returned untouched.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Resets the cursor to position 1, so field 0 is read from characters 1–36
                // (one-based), field 1 from 37–46, and so on.
                this.PrepGetField(value);
                for (short @field = 0; @field <= (this.tFieldCount - 1); @field++)
                {
                    if (this.tFieldName(@field) != "VarPortion")
                    {
                        // Each slice goes through the property setter. For a 50-character input,
                        // fields 0–2 fill, but field 3 needs characters 48–55 and fails. That
                        // field and every later one get an empty string, and a null input empties
                        // all of them the same way.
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

        #region CourtDateA Specific Fields
        public string CourtDateID
        {
            get
            {
                return this._courtDateID;
            }
            set
            {
                // Values over 36 characters are cut to 36 and stored as cut, with no trimming even
                // when AutoTrimFields is on; shorter or exact values go through
                // GetAutoTrimmedField. Each setter below repeats this pattern with its own width,
                // and passing null throws on .Length.
                if (value.Length > 36)
                    this._courtDateID = value.Substring(0, 36);
                else
                    this._courtDateID = this.GetAutoTrimmedField(value, 36);
            }
        }

        public string AgencyCode
        {
            get
            {
                return this._agencyCode;
            }
            set
            {
                if (value.Length > 10)
                    this._agencyCode = value.Substring(0, 10);
                else
                    this._agencyCode = this.GetAutoTrimmedField(value, 10);
            }
        }

        public string PorF
        {
            get
            {
                return this._porF;
            }
            set
            {
                if (value.Length > 1)
                    this._porF = value.Substring(0, 1);
                else
                    this._porF = this.GetAutoTrimmedField(value, 1);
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
                if (value.Length > 107)
                    this._filler = value.Substring(0, 107);
                else
                    this._filler = this.GetAutoTrimmedField(value, 107);
            }
        }
        #endregion CourtDateA Specific Fields

        #region General Methods
        /// <summary>
        /// Maps an index from 0 to 9 to its field name; any other index gives an empty string. The
        /// tRecBuffer loops compare these names with "VarPortion" to choose how a field is handled.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "CourtDateID";

                case 1:
                    return "AgencyCode";

                case 2:
                    return "PorF";

                case 3:
                    return "CreatedDate";

                case 4:
                    return "CreatedTime";

                case 5:
                    return "CreatedID";

                case 6:
                    return "ModifiedDate";

                case 7:
                    return "ModifiedTime";

                case 8:
                    return "ModifiedID";

                case 9:
                    return "Filler";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reverse lookup of tFieldName using exact, case-sensitive matching; an unknown name gives
        /// -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "CourtDateID":
                    return 0;

                case "AgencyCode":
                    return 1;

                case "PorF":
                    return 2;

                case "CreatedDate":
                    return 3;

                case "CreatedTime":
                    return 4;

                case "CreatedID":
                    return 5;

                case "ModifiedDate":
                    return 6;

                case "ModifiedTime":
                    return 7;

                case "ModifiedID":
                    return 8;

                case "Filler":
                    return 9;

                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offset of each field: each entry is the previous offset plus the previous
        /// width, e.g. PorF at 36 + 10 = 46. Parsing advances the cursor by tFieldLength and never
        /// reads this table. Unknown indexes give 0.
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
                    return 47;

                case 4:
                    return 55;

                case 5:
                    return 59;

                case 6:
                    return 66;

                case 7:
                    return 74;

                case 8:
                    return 78;

                case 9:
                    return 85;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Field widths, matching the caps in the property setters; unknown indexes give 0.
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
                    return 1;

                case 3:
                    return 8;

                case 4:
                    return 4;

                case 5:
                    return 7;

                case 6:
                    return 8;

                case 7:
                    return 4;

                case 8:
                    return 7;

                case 9:
                    return 107;

                default:
                    return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.CourtDateID;

                case 1:
                    return this.AgencyCode;

                case 2:
                    return this.PorF;

                case 3:
                    return this.CreatedDate;

                case 4:
                    return this.CreatedTime;

                case 5:
                    return this.CreatedID;

                case 6:
                    return this.ModifiedDate;

                case 7:
                    return this.ModifiedTime;

                case 8:
                    return this.ModifiedID;

                case 9:
                    return this.Filler;

                default:
                    return string.Empty;
            }
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.CourtDateID = fieldValue;
                    break;

                case 1:
                    this.AgencyCode = fieldValue;
                    break;

                case 2:
                    this.PorF = fieldValue;
                    break;

                case 3:
                    this.CreatedDate = fieldValue;
                    break;

                case 4:
                    this.CreatedTime = fieldValue;
                    break;

                case 5:
                    this.CreatedID = fieldValue;
                    break;

                case 6:
                    this.ModifiedDate = fieldValue;
                    break;

                case 7:
                    this.ModifiedTime = fieldValue;
                    break;

                case 8:
                    this.ModifiedID = fieldValue;
                    break;

                case 9:
                    this.Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Sets every field to an empty string. With AutoTrimFields off, each setter stores spaces
        /// of the field's width; with it on, each stores an empty string.
        /// </summary>
        public void tClearRec()
        {
            for (short field = 0; field <= (this.tFieldCount - 1); field++)
            {
                this.tSetFieldValue(field, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer and parsing that text into this
        /// instance. AutoTrimFields is not copied, so values are stored under this instance's mode.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, and the value is read through this
                    // type's PropertyInfo. A same-named type of a different class therefore makes
                    // GetValue throw, which lands in the catch.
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
                // A null source, a mismatched type or any failure all end the same way: an empty
                // record that leaves every field empty or blank-padded.
                this.tRecBuffer = string.Empty;
            }
        }
        #endregion General Methods

        #region Private Methods
        /// <summary>
        /// Called only with values no longer than fieldLength, so padding reaches exactly the
        /// width. For example, "12" at width 4 becomes "12" plus two spaces with trimming off, and
        /// stays "12" with it on.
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
        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
            else
                this._recordToBuild = this._recordToBuild + field;
        }

        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice and moves the cursor past it. A positive length takes that many
        /// characters; zero or negative takes the rest and ends the parse.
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
                        // Ends the parse once the cursor passes the end. For a 192-character
                        // input, the Filler field moves the cursor from 86 to 193.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        Output = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws when a slice runs past the end or the input is null. The field
                // then gets an empty string, and the cursor stops all later reads.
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
