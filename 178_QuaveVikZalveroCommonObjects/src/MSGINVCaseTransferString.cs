/*
 * Converts between a fixed-width text record and six width-limited fields followed by a
 * free-length VarPortion. In this layout the case type comes after the edit flag, at offset 54.
 * Reading tRecBuffer pads each fixed field to its width in index order and appends VarPortion as
 * it is; writing tRecBuffer cuts the string at the same widths and gives the rest to VarPortion.
 * tFieldName, tFieldLength, tGetFieldValue and tSetFieldValue share one index scheme, so the loops
 * can address fields by number. The build and split helpers keep progress in instance fields that
 * their Prep calls reset.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Each fixed setter cuts or pads its value to width. The widths 24, 7, 2, 20, 1 and 2 sum to
    /// the 56 in _fixedRecordLength.
    /// </summary>
    [System.Serializable]
    public class MSGINVCaseTransferString : System.IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Combined width of the six fixed fields; a record with an empty VarPortion is exactly 56
        /// characters.
        /// </summary>
        private short _fixedRecordLength = 56;
        /// <summary>
        /// VarPortion counts as the seventh field, at index 6.
        /// </summary>
        private int _fieldCount = 7;
        private bool _disposed = false;

        /// <summary>
        /// Off by default, so fitting values are stored padded to full width.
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
                // Builds the record from the current values and parses it back, so each setter
                // re-applies the new flag. Example: ictCaseType stored as "X " becomes "X" when
                // trimming is switched on.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Even when empty, it is padded to 24 in the built record.
        /// </summary>
        private string _ictCaseNumber = string.Empty;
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
                // Clears the previous build so this read starts from an empty string.
                this.PrepAddToRecord();
                for (var fieldNumber = (short)0; fieldNumber <= this.tFieldCount - 1; fieldNumber++)
                {
                    if (this.tFieldName(fieldNumber) != "VarPortion")
                    {
                        // Values never exceed their width after their setters, so padding makes
                        // each fixed field exactly tFieldLength characters.
                        this.AddToRecord(this.tGetFieldValue(fieldNumber).PadRight(this.tFieldLength(fieldNumber)), -1);
                    }
                    else if (this.tFieldName(fieldNumber) == "VarPortion")
                    {
                        // Appended as is, without padding or a cap; the 16328 in tFieldLength is
                        // not used here.
                        this.AddToRecord(this.tGetFieldValue(fieldNumber), -1);
                    }
                }
                // The fixed part already fills 56 characters, so nothing is padded here.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Places the 1-based cursor at the first character.
                this.PrepGetField(value);
                for (var fieldNumber = (short)0; fieldNumber <= this.tFieldCount - 1; fieldNumber++)
                {
                    if (this.tFieldName(fieldNumber) != "VarPortion")
                    {
                        // Example with a 55-character value: slices end at 24, 31, 33, 53 and 54.
                        // The 2-character slice at offset 54 would end at 56, one past the end, so
                        // it fails and ictCaseType and VarPortion come back empty.
                        this.tSetFieldValue(fieldNumber, this.GetField(this.tFieldLength(fieldNumber)));
                    }
                    else if (this.tFieldName(fieldNumber) == "VarPortion")
                    {
                        // Takes whatever follows the 56 fixed characters. A value of exactly 56
                        // characters leaves VarPortion empty because the cursor is already -1.
                        this.tSetFieldValue(fieldNumber, this.GetField(-1));
                    }
                }
            }
        }
        public string ictCaseNumber
        {
            get { return this._ictCaseNumber; }
            set
            {
                // Longer values are cut to 24 characters without trimming, regardless of
                // AutoTrimFields. A null value throws on Length.
                if (value.Length > 24)
                {
                    this._ictCaseNumber = value.Substring(0, 24);
                }
                else
                {
                    // Values that fit are trimmed when AutoTrimFields is on, or else padded to 24.
                    this._ictCaseNumber = this.GetAutoTrimmedField(value, 24);
                }
            }
        }

        private string _ictId = string.Empty;
        public string ictId
        {
            get { return this._ictId; }
            set
            {
                if (value.Length > 7)
                {
                    this._ictId = value.Substring(0, 7);
                }
                else
                {
                    this._ictId = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        private string _ictViewMode = string.Empty;
        public string ictViewMode
        {
            get { return this._ictViewMode; }
            set
            {
                if (value.Length > 2)
                {
                    this._ictViewMode = value.Substring(0, 2);
                }
                else
                {
                    this._ictViewMode = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        private string _ictOrigCaseNumber = string.Empty;
        public string ictOrigCaseNumber
        {
            get
            {
                return this._ictOrigCaseNumber;
            }
            set
            {
                if (value.Length > 20)
                {
                    this._ictOrigCaseNumber = value.Substring(0, 20);
                }
                else
                {
                    this._ictOrigCaseNumber = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        private string _ictKeepEditFlag = string.Empty;
        public string ictKeepEditFlag
        {
            get { return this._ictKeepEditFlag; }
            set
            {
                if (value.Length > 1)
                {
                    this._ictKeepEditFlag = value.Substring(0, 1);
                }
                else
                {
                    this._ictKeepEditFlag = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _ictCaseType = string.Empty;
        public string ictCaseType
        {
            get { return this._ictCaseType; }
            set
            {
                // Width 2, cut or fitted like the other fixed fields.
                if (value.Length > 2)
                {
                    this._ictCaseType = value.Substring(0, 2);
                }
                else
                {
                    this._ictCaseType = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Has no width limit, unlike the fixed fields.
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
                // Stored exactly as given.
                this._varPortion = value;
            }
        }

        public MSGINVCaseTransferString()
        {
        }

        public void Dispose()
        {
            // Tell the GC that the Finalize process no longer needs to be run for this object.
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing argument is never read; the method only sets the flag once.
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
        /// Index-to-name map. The order here, not the order of the property declarations, fixes
        /// each field's position in the record. Unknown indices return an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "ictCaseNumber";
                case 1:
                    return "ictId";
                case 2:
                    return "ictViewMode";
                case 3:
                    return "ictOrigCaseNumber";
                case 4:
                    return "ictKeepEditFlag";
                case 5:
                    return "ictCaseType";
                case 6:
                    return "VarPortion";
            }
            return string.Empty;
        }

        /// <summary>
        /// Reverse of tFieldName; unknown names, including ones in a different letter case, return
        /// -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "ictCaseNumber":
                    return 0;
                case "ictId":
                    return 1;
                case "ictViewMode":
                    return 2;
                case "ictOrigCaseNumber":
                    return 3;
                case "ictKeepEditFlag":
                    return 4;
                case "ictCaseType":
                    return 5;
                case "VarPortion":
                    return 6;
            }
            return -1;
        }

        /// <summary>
        /// Zero-based running totals of the earlier widths; ictCaseType starts at 53 + 1 = 54 and
        /// VarPortion at 56. Unknown indices return 0.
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
                case 6:
                    return 56;
            }
            return 0;
        }

        /// <summary>
        /// Widths used to pad and cut the fixed fields. VarPortion's 16328 brings the whole layout
        /// to 16384 characters, but tRecBuffer does not apply it. Unknown indices return 0.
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
                    return 2;
                case 6:
                    return 16328;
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
                    return this.ictCaseNumber;
                case 1:
                    return this.ictId;
                case 2:
                    return this.ictViewMode;
                case 3:
                    return this.ictOrigCaseNumber;
                case 4:
                    return this.ictKeepEditFlag;
                case 5:
                    return this.ictCaseType;
                case 6:
                    return this.VarPortion;
            }
            return string.Empty;
        }

        /// <summary>
        /// Assigns through the property setters, so truncation and padding apply; unknown indices
        /// are ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.ictCaseNumber = fieldValue;
                    break;
                case 1:
                    this.ictId = fieldValue;
                    break;
                case 2:
                    this.ictViewMode = fieldValue;
                    break;
                case 3:
                    this.ictOrigCaseNumber = fieldValue;
                    break;
                case 4:
                    this.ictKeepEditFlag = fieldValue;
                    break;
                case 5:
                    this.ictCaseType = fieldValue;
                    break;
                case 6:
                    this.VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Empties each field through its setter, so with AutoTrimFields off the fixed fields
        /// become spaces of their width. The final index equals tFieldCount, matches no case, and
        /// has no effect.
        /// </summary>
        public void tClearRec()
        {
            for (var fieldNumber = (short)0; fieldNumber <= this.tFieldCount; fieldNumber++)
            {
                this.tSetFieldValue(fieldNumber, string.Empty);
            }
        }

        /// <summary>
        /// Copies a record of the same type name by reading its tRecBuffer through reflection and
        /// parsing it under this instance's trim setting. A null source, another name, or any
        /// exception clears this record instead.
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
                // Parsing an empty string fails on the first slice, so every field resets.
                this.tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Trim strips both ends; PadRight adds trailing spaces up to the width.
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
        /// A positive fieldLength pads the piece; the tRecBuffer getter always passes -1 and pads
        /// beforehand.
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
        /// The string under parse and a 1-based cursor into it; -1 marks the end or a failed slice.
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
                // After the cursor becomes -1, every remaining field reads as empty.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        field = this._recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        this._nextStartField = (short)(this._nextStartField + fieldLength);
                        // For a 56-character value the cursor reaches 57 after ictCaseType and is
                        // set to -1.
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
                // A slice past the end throws; stopping the cursor keeps later fields from reading
                // misplaced text.
                this._nextStartField = -1;
                return string.Empty;
            }
            return field;
        }

        private string _recordToBuild;
        /// <summary>
        /// A shorter record is padded to a positive smallestLength; anything else is returned as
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
