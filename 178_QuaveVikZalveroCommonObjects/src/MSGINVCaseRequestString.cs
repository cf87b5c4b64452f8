/*
 * Converts between a 33-character fixed-width text record and three fields: a 24-character case
 * number, a 7-character id and a 2-character view mode. Reading tRecBuffer pads each field to its
 * width and joins them in index order; writing it cuts the incoming string back into the fields.
 * The by-number members tFieldName, tFieldLength, tGetFieldValue and tSetFieldValue line up by
 * index so the loops can work by number. Building and parsing keep their state in instance fields
 * that the Prep helpers reset.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Field setters cut or pad every value to its width, and the widths 24, 7 and 2 add up to the
    /// 33 in _fixedRecordLength.
    /// </summary>
    [System.Serializable]
    public class MSGINVCaseRequestString : System.IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Equal to the combined width of the three fields, so a built record is always exactly
        /// this long.
        /// </summary>
        private short _fixedRecordLength = 33;
        private int _fieldCount = 3;
        private bool _disposed = false;

        /// <summary>
        /// Off by default, so fitting values are padded rather than trimmed when stored.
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
                // Rebuilds the record and parses it again, so each stored value passes through its
                // setter under the new flag. Example: icrViewMode stored as "A " becomes "A" when
                // trimming is switched on.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        private string _icrCaseNumber = string.Empty;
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
                // Clears any record left from an earlier read before appending.
                this.PrepAddToRecord();
                for (var fieldNumber = (short)0; fieldNumber <= this.tFieldCount - 1; fieldNumber++)
                {
                    // No field in this layout is named "VarPortion", so every field takes this
                    // padded branch.
                    if (this.tFieldName(fieldNumber) != "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(fieldNumber).PadRight(this.tFieldLength(fieldNumber)), -1);
                    }
                    else if (this.tFieldName(fieldNumber) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(fieldNumber), -1);
                    }
                }
                // The three padded fields already total 33 characters, so the record comes back as
                // built.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // The cursor starts at position 1 of the given string.
                this.PrepGetField(value);
                for (var fieldNumber = (short)0; fieldNumber <= this.tFieldCount - 1; fieldNumber++)
                {
                    if (this.tFieldName(fieldNumber) != "VarPortion")
                    {
                        // Example with a 30-character value: icrCaseNumber gets characters 0 to
                        // 23. The 7-character slice at offset 24 would end past 30 and fails, so
                        // icrID and icrViewMode come back empty and their setters pad them. Any
                        // characters after 33 are never read.
                        this.tSetFieldValue(fieldNumber, this.GetField(this.tFieldLength(fieldNumber)));
                    }
                    else if (this.tFieldName(fieldNumber) == "VarPortion")
                    {
                        this.tSetFieldValue(fieldNumber, this.GetField(-1));
                    }
                }
            }
        }
        public string icrCaseNumber
        {
            get { return this._icrCaseNumber; }
            set
            {
                // Values longer than 24 are cut without trimming, whatever AutoTrimFields says. A
                // null value throws on Length.
                if (value.Length > 24)
                {
                    this._icrCaseNumber = value.Substring(0, 24);
                }
                else
                {
                    // Values that fit are trimmed when AutoTrimFields is on and otherwise
                    // right-padded to 24.
                    this._icrCaseNumber = this.GetAutoTrimmedField(value, 24);
                }
            }
        }

        private string _icrID = string.Empty;
        public string icrID
        {
            get { return this._icrID; }
            set
            {
                if (value.Length > 7)
                {
                    this._icrID = value.Substring(0, 7);
                }
                else
                {
                    this._icrID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        private string _icrViewMode = string.Empty;
        public string icrViewMode
        {
            get { return this._icrViewMode; }
            set
            {
                // Same cut-or-fit rule with width 2.
                if (value.Length > 2)
                {
                    this._icrViewMode = value.Substring(0, 2);
                }
                else
                {
                    this._icrViewMode = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        public MSGINVCaseRequestString()
        {
        }

        public void Dispose()
        {
            // Tell the GC that the Finalize process no longer needs to be run for this object.
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // The disposing argument is unused; repeat calls find the flag already set and do
            // nothing.
            if (!this._disposed)
            {
                // If the disposing parameter were true, Dispose would free resources held by any managed objects which implement IDisposable.
                this._disposed = true;
            }
        }

        /// <summary>
        /// Index-to-name map used by tRecBuffer's name test. Indices outside 0 to 2 return an empty
        /// string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "icrCaseNumber";
                case 1:
                    return "icrID";
                case 2:
                    return "icrViewMode";
            }
            return string.Empty;
        }

        /// <summary>
        /// Reverse lookup; any other name, including one in a different letter case, returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "icrCaseNumber":
                    return 0;
                case "icrID":
                    return 1;
                case "icrViewMode":
                    return 2;
            }
            return -1;
        }

        /// <summary>
        /// Zero-based offsets, each the sum of the earlier widths: 0, then 24, then 24 + 7 = 31.
        /// Unknown indices return 0.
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
            }
            return 0;
        }

        /// <summary>
        /// Widths that drive both padding and slicing in tRecBuffer. Unknown indices return 0.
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
                    return this.icrCaseNumber;
                case 1:
                    return this.icrID;
                case 2:
                    return this.icrViewMode;
            }
            return string.Empty;
        }

        /// <summary>
        /// Goes through the property setters so width rules apply; unknown indices are ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.icrCaseNumber = fieldValue;
                    break;
                case 1:
                    this.icrID = fieldValue;
                    break;
                case 2:
                    this.icrViewMode = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// With AutoTrimFields off, each of the three fields becomes spaces of its width; with it
        /// on, each becomes empty.
        /// </summary>
        public void tClearRec()
        {
            for (var fieldNumber = (short)0; fieldNumber <= this.tFieldCount - 1; fieldNumber++)
            {
                this.tSetFieldValue(fieldNumber, string.Empty);
            }
        }

        /// <summary>
        /// Copies a record of the same type name by reading its tRecBuffer through reflection and
        /// parsing that here. A null source, a different name, or any exception leaves this record
        /// cleared.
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
                // An empty buffer fails at the first slice, so all three fields reset.
                this.tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Trimming removes whitespace at both ends; padding adds spaces on the right.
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
        /// The getter always passes -1 here after padding the field itself.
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
        /// _nextStartField is 1-based; -1 means the end of the record was reached or a slice
        /// failed.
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
                // After the cursor is set to -1, later calls return an empty string.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        field = this._recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        this._nextStartField = (short)(this._nextStartField + fieldLength);
                        // For a 33-character value the cursor reaches 34 after the last field and
                        // is marked -1.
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
                // A slice past the end throws; the cursor stops so later fields stay empty.
                this._nextStartField = -1;
                return string.Empty;
            }
            return field;
        }

        private string _recordToBuild;
        /// <summary>
        /// Pads a shorter record to smallestLength; longer ones, or a non-positive smallestLength,
        /// pass through unchanged.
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
