/*
 * Converts between a fixed-width text record and five width-limited fields followed by a
 * free-length VarPortion. Reading tRecBuffer pads the fixed fields to their widths in index order
 * and appends VarPortion as it is; writing tRecBuffer cuts the incoming string at the same widths
 * and gives the remainder to VarPortion. tFieldName, tFieldLength, tGetFieldValue and
 * tSetFieldValue correspond index by index, which lets both loops run on field numbers. The build
 * and split helpers share instance fields, reset by PrepAddToRecord and PrepGetField at the start
 * of each pass.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// The fixed widths 24, 7, 2, 20 and 1 add up to the 54 in _fixedRecordLength, and every fixed
    /// setter holds its value to its width.
    /// </summary>
    [System.Serializable]
    public class MSGINVCaseSuccessString : System.IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Combined width of the five fixed fields; a record with an empty VarPortion is exactly
        /// this long.
        /// </summary>
        private short _fixedRecordLength = 54;
        /// <summary>
        /// Includes VarPortion as index 5.
        /// </summary>
        private int _fieldCount = 6;
        private bool _disposed = false;

        /// <summary>
        /// Defaults to padding rather than trimming values that fit.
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
                // Reads the record and writes it back, so each field setter re-applies the new
                // flag. Turning trimming on strips the padding from stored values; turning it off
                // pads them to full width again.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// An empty start value is still padded to 24 when the record is built.
        /// </summary>
        private string _icsCaseNumber = string.Empty;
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
                // Starts a fresh record so reads do not accumulate.
                this.PrepAddToRecord();
                for (var fieldNumber = (short)0; fieldNumber <= this.tFieldCount - 1; fieldNumber++)
                {
                    if (this.tFieldName(fieldNumber) != "VarPortion")
                    {
                        // Setters keep values at or below their width, so padding here makes each
                        // fixed field exactly tFieldLength long.
                        this.AddToRecord(this.tGetFieldValue(fieldNumber).PadRight(this.tFieldLength(fieldNumber)), -1);
                    }
                    else if (this.tFieldName(fieldNumber) == "VarPortion")
                    {
                        // VarPortion is added without padding or a length cap, so its 16330 in
                        // tFieldLength is not applied.
                        this.AddToRecord(this.tGetFieldValue(fieldNumber), -1);
                    }
                }
                // The fixed part alone is 54 characters, so the built string is returned
                // unchanged.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Resets the 1-based cursor to the start of the value.
                this.PrepGetField(value);
                for (var fieldNumber = (short)0; fieldNumber <= this.tFieldCount - 1; fieldNumber++)
                {
                    if (this.tFieldName(fieldNumber) != "VarPortion")
                    {
                        // Example with a 40-character value: slices end at 24, 31 and 33. The
                        // 20-character slice at offset 33 would end at 53, past 40, so it fails
                        // and icsOrigCaseNumber, icsKeepEditFlag and VarPortion come back empty.
                        this.tSetFieldValue(fieldNumber, this.GetField(this.tFieldLength(fieldNumber)));
                    }
                    else if (this.tFieldName(fieldNumber) == "VarPortion")
                    {
                        // Takes everything after the 54 fixed characters. A 58-character value
                        // gives VarPortion 4 characters; one of exactly 54 leaves it empty.
                        this.tSetFieldValue(fieldNumber, this.GetField(-1));
                    }
                }
            }
        }
        public string icsCaseNumber
        {
            get { return this._icsCaseNumber; }
            set
            {
                // Longer values keep only their first 24 characters and are not trimmed, even when
                // AutoTrimFields is on. A null value throws on Length.
                if (value.Length > 24)
                {
                    this._icsCaseNumber = value.Substring(0, 24);
                }
                else
                {
                    // Shorter values are trimmed or padded to 24 according to AutoTrimFields.
                    this._icsCaseNumber = this.GetAutoTrimmedField(value, 24);
                }
            }
        }

        private string _icsID = string.Empty;
        public string icsID
        {
            get { return this._icsID; }
            set
            {
                if (value.Length > 7)
                {
                    this._icsID = value.Substring(0, 7);
                }
                else
                {
                    this._icsID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        private string _icsCaseType = string.Empty;
        public string icsCaseType
        {
            get { return this._icsCaseType; }
            set
            {
                if (value.Length > 2)
                {
                    this._icsCaseType = value.Substring(0, 2);
                }
                else
                {
                    this._icsCaseType = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        private string _icsOrigCaseNumber = string.Empty;
        public string icsOrigCaseNumber
        {
            get
            {
                return this._icsOrigCaseNumber;
            }
            set
            {
                // Width 20, with the same cut-or-fit rule as the other fixed fields.
                if (value.Length > 20)
                {
                    this._icsOrigCaseNumber = value.Substring(0, 20);
                }
                else
                {
                    this._icsOrigCaseNumber = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        private string _icsKeepEditFlag = string.Empty;
        public string icsKeepEditFlag
        {
            get { return this._icsKeepEditFlag; }
            set
            {
                if (value.Length > 1)
                {
                    this._icsKeepEditFlag = value.Substring(0, 1);
                }
                else
                {
                    this._icsKeepEditFlag = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Has no width check, unlike the fixed fields.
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
                // Kept exactly as passed.
                this._varPortion = value;
            }
        }

        public MSGINVCaseSuccessString()
        {
        }

        public void Dispose()
        {
            // Tell the GC that the Finalize process no longer needs to be run for this object.
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only sets the flag, once; the disposing argument is not read.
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
        /// Index-to-name map. tRecBuffer checks for "VarPortion" here to skip padding. Unknown
        /// indices return an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "icsCaseNumber";
                case 1:
                    return "icsID";
                case 2:
                    return "icsCaseType";
                case 3:
                    return "icsOrigCaseNumber";
                case 4:
                    return "icsKeepEditFlag";
                case 5:
                    return "VarPortion";
            }
            return string.Empty;
        }

        /// <summary>
        /// Reverse of tFieldName. Any other name returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "icsCaseNumber":
                    return 0;
                case "icsID":
                    return 1;
                case "icsCaseType":
                    return 2;
                case "icsOrigCaseNumber":
                    return 3;
                case "icsKeepEditFlag":
                    return 4;
                case "VarPortion":
                    return 5;
            }
            return -1;
        }

        /// <summary>
        /// Zero-based offsets, each the running total of the earlier widths: 33 + 20 = 53 for the
        /// flag, and 54 for VarPortion. Unknown indices return 0.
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
                    return 53;
                case 5:
                    return 54;
            }
            return 0;
        }

        /// <summary>
        /// Fixed widths used for padding and slicing. VarPortion's 16330 brings the full layout to
        /// 16384 characters, but tRecBuffer ignores it. Unknown indices return 0.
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
                    return 20;
                case 4:
                    return 1;
                case 5:
                    return 16330;
            }
            return 0;
        }

        /// <summary>
        /// Unknown indices return an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.icsCaseNumber;
                case 1:
                    return this.icsID;
                case 2:
                    return this.icsCaseType;
                case 3:
                    return this.icsOrigCaseNumber;
                case 4:
                    return this.icsKeepEditFlag;
                case 5:
                    return this.VarPortion;
            }
            return string.Empty;
        }

        /// <summary>
        /// Passes through the property setters, so width rules apply; unknown indices have no
        /// effect.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.icsCaseNumber = fieldValue;
                    break;
                case 1:
                    this.icsID = fieldValue;
                    break;
                case 2:
                    this.icsCaseType = fieldValue;
                    break;
                case 3:
                    this.icsOrigCaseNumber = fieldValue;
                    break;
                case 4:
                    this.icsKeepEditFlag = fieldValue;
                    break;
                case 5:
                    this.VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Empties each field through its setter; with AutoTrimFields off, fixed fields become
        /// spaces of their width. The final index equals tFieldCount and matches no case, so it
        /// changes nothing.
        /// </summary>
        public void tClearRec()
        {
            for (var fieldNumber = (short)0; fieldNumber <= this.tFieldCount; fieldNumber++)
            {
                this.tSetFieldValue(fieldNumber, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its built tRecBuffer through reflection and parsing it
        /// into this instance under this instance's trim setting. A null source, a type with
        /// another name, or any exception clears this record instead.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared.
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
                // An empty buffer fails on the first slice, so every field is reset.
                this.tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Trim strips whitespace at both ends; PadRight adds trailing spaces.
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
        /// With a positive fieldLength the piece is padded first; tRecBuffer always passes -1.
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
        /// _recordToSplit is the string being parsed; _nextStartField is a 1-based position, or -1
        /// once parsing has ended.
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
                // A cursor of -1 makes every remaining call return an empty string.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        field = this._recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        this._nextStartField = (short)(this._nextStartField + fieldLength);
                        // Passing the last character marks the record as used up, so VarPortion
                        // gets nothing.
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
                // A slice that runs past the end throws; stopping here keeps later fields from
                // reading misplaced text.
                this._nextStartField = -1;
                return string.Empty;
            }
            return field;
        }

        private string _recordToBuild;
        /// <summary>
        /// Pads only records shorter than a positive smallestLength; all others are returned as
        /// built.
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
