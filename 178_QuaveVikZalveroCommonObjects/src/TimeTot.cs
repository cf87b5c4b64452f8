/*
 * Holds one time-total record as twenty string properties and converts it to and from a single
 * text string whose first 117 characters are fixed-width fields and whose remainder is a variable
 * part. The tRecBuffer getter lays the fields out in index order using the tFieldName,
 * tFieldLength and tGetFieldValue switches, padding each fixed field as it goes. The setter reads
 * them back in the same order with a one-based cursor and hands each slice to the matching
 * property setter through tSetFieldValue. Those setters cap each fixed field at its width and then
 * trim or pad it according to AutoTrimFields. tClone goes through the record string, and tClearRec
 * goes through the same setters.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Contains time total information for all times. Use a time code to link up to other records like Time and Time Calculation Rules.
    /// </summary>
    /// <remarks>Generated from record: T*TIMETOT</remarks>
   [Serializable()]
    public class TimeTot : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Lets Dispose(bool) run its body only once; the field accessors do not consult it.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// When false, the default, fixed fields are kept right-padded to their width, so setting
        /// ResetAnnuallyYN to "" stores " ".
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// Cursor state for parsing: _recordToSplit is the string being sliced and _nextStartField
        /// is the one-based start of the next slice, or -1 after the end has been passed or a slice
        /// failed. Only PrepGetField and GetField change them.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Text gathered by AddToRecord between a PrepAddToRecord call and the GetRecord call that
        /// returns it.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Automatically trim field values as they are set. 
        /// </summary>
        /// <remarks>Setting this property dynamically changes all values in the object.</remarks>
        public bool AutoTrimFields
        {
            get
            {
                return this._autoTrimFields;
            }
       	    set
            {
                // Rebuilds the record from the current values and parses it back, so every fixed
                // field is stored again under the new setting. Turning the flag on changes an
                // InitialValue of "12     " to "12"; turning it off pads it back to seven
                // characters. VarPortion passes through unchanged because it is appended whole and
                // read back whole.
                this._autoTrimFields = value;
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        #region Properties

        /// <summary>
        /// Twenty fields, indexes 0 to 19, of which the first nineteen are fixed width.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return this._fieldCount;
            }
        }

        /// <summary>
        /// The sum of the nineteen fixed widths, 7+2+1+7+8+7+1+7+8+8+4+7+1+4+7+8+4+8+18 = 117, and
        /// also the start offset of VarPortion.
        /// </summary>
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
                // Fixed fields are padded again here because a value trimmed by AutoTrimFields can
                // be shorter than its width: an ID of "A1" is written as "A1" plus five spaces,
                // which keeps TimeCode at offset 7 and InitializedAutomaticallyYN at offset 9.
                // VarPortion goes on the end as is, so the length is 117 plus its length.
                PrepAddToRecord();
                for (short n = 0; n <= tFieldCount - 1; n++)
                {
                    if (tFieldName(n) != "VarPortion")
                    {
                        // -1 tells AddToRecord to append without padding, since the value is
                        // already padded to tFieldLength(n).
                        AddToRecord(tGetFieldValue(n).PadRight(tFieldLength(n)), -1);
                    }
                    else
                    {
                        AddToRecord(tGetFieldValue(n), -1);
                    }
                }
                // Pads to 117 only when the text is shorter; any variable part is kept in full.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Reads fields in the order the getter writes them. A 117-character string fills
                // the nineteen fixed fields and leaves VarPortion empty; characters beyond 117 all
                // go to VarPortion. For a 65-character string, the first eleven fields are filled,
                // while ModifiedID, which would need offsets 60 to 66, and every later field,
                // VarPortion included, are set from string.Empty. A null string sets every field
                // from string.Empty.
                PrepGetField(value);
                for (short n = 0; n <= tFieldCount - 1; n++)
                {
                    if (tFieldName(n) != "VarPortion")
                    {
                        tSetFieldValue(n, GetField(tFieldLength(n)));
                    }
                    else
                    {
                        // -1 takes everything from the cursor to the end; the 16267 in
                        // tFieldLength does not limit it.
                        tSetFieldValue(n, GetField(-1));
                    }
                }
            }
        }

        public string ID
        {
            get
            {
                return this._iD;
            }
            set
            {
                // Values longer than seven characters are cut and stored directly, skipping
                // GetAutoTrimmedField, so they are never trimmed even with AutoTrimFields on: "
                // 1234567" becomes " 123456". A null value throws NullReferenceException at
                // value.Length. Every other fixed-field setter repeats this pattern with its own
                // width.
                if (value.Length > 7)
                {
                    this._iD = value.Substring(0, 7);
                    return;
                }
                this._iD = GetAutoTrimmedField(value, 7);
            }
        }

        public string TimeCode
        {
            get
            {
                return this._timeCode;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._timeCode = value.Substring(0, 2);
                    return;
                }
                this._timeCode = GetAutoTrimmedField(value, 2);
            }
        }

        public string InitializedAutomaticallyYN
        {
            get
            {
                return this._initializedAutomaticallyYN;
            }
            set
            {
                // For the one-character flags, "Yes" is cut to "Y", and an empty value becomes " "
                // unless AutoTrimFields is on, in which case it stays "".
                if (value.Length > 1)
                {
                    this._initializedAutomaticallyYN = value.Substring(0, 1);
                    return;
                }
                this._initializedAutomaticallyYN = GetAutoTrimmedField(value, 1);
            }
        }

        public string InitialValue
        {
            get
            {
                return this._initialValue;
            }
            set
            {
                if (value.Length > 7)
                {
                    this._initialValue = value.Substring(0, 7);
                    return;
                }
                this._initialValue = GetAutoTrimmedField(value, 7);
            }
        }

        public string InitialDate
        {
            get
            {
                return this._initialDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    this._initialDate = value.Substring(0, 8);
                    return;
                }
                this._initialDate = GetAutoTrimmedField(value, 8);
            }
        }

        public string TotalTime
        {
            get
            {
                return this._totalTime;
            }
            set
            {
                if (value.Length > 7)
                {
                    this._totalTime = value.Substring(0, 7);
                    return;
                }
                this._totalTime = GetAutoTrimmedField(value, 7);
            }
        }

        public string ResetAnnuallyYN
        {
            get
            {
                return this._resetAnnuallyYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._resetAnnuallyYN = value.Substring(0, 1);
                    return;
                }
                this._resetAnnuallyYN = GetAutoTrimmedField(value, 1);
            }
        }

        public string ResetValue
        {
            get
            {
                return this._resetValue;
            }
            set
            {
                if (value.Length > 7)
                {
                    this._resetValue = value.Substring(0, 7);
                    return;
                }
                this._resetValue = GetAutoTrimmedField(value, 7);
            }
        }

        public string ResetDate
        {
            get
            {
                return this._resetDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    this._resetDate = value.Substring(0, 8);
                    return;
                }
                this._resetDate = GetAutoTrimmedField(value, 8);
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
                {
                    this._modifiedDate = value.Substring(0, 8);
                    return;
                }
                this._modifiedDate = GetAutoTrimmedField(value, 8);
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
                {
                    this._modifiedTime = value.Substring(0, 4);
                    return;
                }
                this._modifiedTime = GetAutoTrimmedField(value, 4);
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
                {
                    this._modifiedID = value.Substring(0, 7);
                    return;
                }
                this._modifiedID = GetAutoTrimmedField(value, 7);
            }
        }

        public string LastAdjustedBy
        {
            get
            {
                return this._lastAdjustedBy;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._lastAdjustedBy = value.Substring(0, 1);
                    return;
                }
                this._lastAdjustedBy = GetAutoTrimmedField(value, 1);
            }
        }

        public string LastAdjustedByCode
        {
            get
            {
                return this._lastAdjustedByCode;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._lastAdjustedByCode = value.Substring(0, 4);
                    return;
                }
                this._lastAdjustedByCode = GetAutoTrimmedField(value, 4);
            }
        }

        public string LastAdjustedByID
        {
            get
            {
                return this._lastAdjustedByID;
            }
            set
            {
                if (value.Length > 7)
                {
                    this._lastAdjustedByID = value.Substring(0, 7);
                    return;
                }
                this._lastAdjustedByID = GetAutoTrimmedField(value, 7);
            }
        }

        public string LastAdjustedByDate
        {
            get
            {
                return this._lastAdjustedByDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    this._lastAdjustedByDate = value.Substring(0, 8);
                    return;
                }
                this._lastAdjustedByDate = GetAutoTrimmedField(value, 8);
            }
        }

        public string LastAdjustedByTime
        {
            get
            {
                return this._lastAdjustedByTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._lastAdjustedByTime = value.Substring(0, 4);
                    return;
                }
                this._lastAdjustedByTime = GetAutoTrimmedField(value, 4);
            }
        }

        public string MaxValue
        {
            get
            {
                return this._maxValue;
            }
            set
            {
                // Eight characters wide, one more than TotalTime, InitialValue and ResetValue, so
                // "12345678" is kept whole here but becomes "1234567" in TotalTime.
                if (value.Length > 8)
                {
                    this._maxValue = value.Substring(0, 8);
                    return;
                }
                this._maxValue = GetAutoTrimmedField(value, 8);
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
                // Eighteen characters, the last fixed field; it ends at offset 116, just before
                // VarPortion.
                if (value.Length > 18)
                {
                    this._filler = value.Substring(0, 18);
                    return;
                }
                this._filler = GetAutoTrimmedField(value, 18);
            }
        }

        public string VarPortion
        {
            get
            {
                return this._varPortion;
            }
            set
            {
                // Kept exactly as assigned, with no cap, padding or trimming; parsing gives it
                // whatever follows offset 117.
                this._varPortion = value;
            }
        }

        #endregion
        #region Constants

        private short _fixedRecordLength = 117;

        #endregion
        #region Fields

        /// <summary>
        /// Must equal the number of index cases in the switches below; tRecBuffer loops up to this
        /// count minus one and would meet an index with width 0 if it were larger.
        /// </summary>
        private int _fieldCount = 20;
        /// <summary>
        /// Fields start as empty strings, not padded ones; a fresh object still yields 117 spaces
        /// from tRecBuffer because the getter pads each field.
        /// </summary>
        private string _iD = string.Empty;
        private string _timeCode = string.Empty;
        private string _initializedAutomaticallyYN = string.Empty;
        private string _initialValue = string.Empty;
        private string _initialDate = string.Empty;
        private string _totalTime = string.Empty;
        private string _resetAnnuallyYN = string.Empty;
        private string _resetValue = string.Empty;
        private string _resetDate = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _lastAdjustedBy = string.Empty;
        private string _lastAdjustedByCode = string.Empty;
        private string _lastAdjustedByID = string.Empty;
        private string _lastAdjustedByDate = string.Empty;
        private string _lastAdjustedByTime = string.Empty;
        private string _maxValue = string.Empty;
        private string _filler = string.Empty;
        private string _varPortion = string.Empty;

        #endregion
        #region Private Methods

        public TimeTot()
        {
        }

        public void Dispose()
        {
            // Repeat calls do nothing more, because Dispose(bool) skips its body once the flag is
            // set.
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
        #region IZalveroCommonObject Methods

        public string tFieldName(short fieldNumber)
        {
            // Any number outside 0 to 19 gives an empty string. tRecBuffer's getter and setter
            // both test this name against "VarPortion" to decide which field is variable length,
            // so renaming index 19 here would make them treat it as fixed.
            switch (fieldNumber)
            {
                case 0:  return "ID";
                case 1:  return "TimeCode";
                case 2:  return "InitializedAutomaticallyYN";
                case 3:  return "InitialValue";
                case 4:  return "InitialDate";
                case 5:  return "TotalTime";
                case 6:  return "ResetAnnuallyYN";
                case 7:  return "ResetValue";
                case 8:  return "ResetDate";
                case 9:  return "ModifiedDate";
                case 10:  return "ModifiedTime";
                case 11:  return "ModifiedID";
                case 12:  return "LastAdjustedBy";
                case 13:  return "LastAdjustedByCode";
                case 14:  return "LastAdjustedByID";
                case 15:  return "LastAdjustedByDate";
                case 16:  return "LastAdjustedByTime";
                case 17:  return "MaxValue";
                case 18:  return "Filler";
                case 19:  return "VarPortion";
                default:  return string.Empty;
            }
        }

        public short tFieldByName(string fieldName)
        {
            // Reverse of tFieldName; matching is exact and case-sensitive, and unknown names
            // return -1.
            switch (fieldName)
            {
                case "ID":  return 0;
                case "TimeCode":  return 1;
                case "InitializedAutomaticallyYN":  return 2;
                case "InitialValue":  return 3;
                case "InitialDate":  return 4;
                case "TotalTime":  return 5;
                case "ResetAnnuallyYN":  return 6;
                case "ResetValue":  return 7;
                case "ResetDate":  return 8;
                case "ModifiedDate":  return 9;
                case "ModifiedTime":  return 10;
                case "ModifiedID":  return 11;
                case "LastAdjustedBy":  return 12;
                case "LastAdjustedByCode":  return 13;
                case "LastAdjustedByID":  return 14;
                case "LastAdjustedByDate":  return 15;
                case "LastAdjustedByTime":  return 16;
                case "MaxValue":  return 17;
                case "Filler":  return 18;
                case "VarPortion":  return 19;
                default: return -1;
            }
        }

        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offsets, each the previous start plus the previous field's width, for
            // example ResetAnnuallyYN at 25 + 7 = 32 and ResetValue at 32 + 1 = 33. Unknown
            // numbers return 0, which cannot be told apart from ID's start. tRecBuffer does not
            // read these offsets; it depends on field order and tFieldLength.
            switch (fieldNumber)
            {
                case 0:  return 0;
                case 1:  return 7;
                case 2:  return 9;
                case 3:  return 10;
                case 4:  return 17;
                case 5:  return 25;
                case 6:  return 32;
                case 7:  return 33;
                case 8:  return 40;
                case 9:  return 48;
                case 10:  return 56;
                case 11:  return 60;
                case 12:  return 67;
                case 13:  return 68;
                case 14:  return 72;
                case 15:  return 79;
                case 16:  return 87;
                case 17:  return 91;
                case 18:  return 99;
                case 19:  return 117;
                default:  return 0;
            }
        }

        public short tFieldLength(short fieldNumber)
        {
            // Drives both padding on build and slice size on parse, so a change here alters the
            // layout in both directions. Unknown numbers give 0. Index 19's width is not used by
            // tRecBuffer, which takes the variable part whole; 117 plus 16267 equals 16384.
            switch (fieldNumber)
            {
                case 0:  return 7;
                case 1:  return 2;
                case 2:  return 1;
                case 3:  return 7;
                case 4:  return 8;
                case 5:  return 7;
                case 6:  return 1;
                case 7:  return 7;
                case 8:  return 8;
                case 9:  return 8;
                case 10:  return 4;
                case 11:  return 7;
                case 12:  return 1;
                case 13:  return 4;
                case 14:  return 7;
                case 15:  return 8;
                case 16:  return 4;
                case 17:  return 8;
                case 18:  return 18;
                case 19:  return 16267;
                default:  return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            // Numbers outside 0 to 19 return an empty string.
            switch (fieldNumber)
            {
                case 0:  return this.ID;
                case 1:  return this.TimeCode;
                case 2:  return this.InitializedAutomaticallyYN;
                case 3:  return this.InitialValue;
                case 4:  return this.InitialDate;
                case 5:  return this.TotalTime;
                case 6:  return this.ResetAnnuallyYN;
                case 7:  return this.ResetValue;
                case 8:  return this.ResetDate;
                case 9:  return this.ModifiedDate;
                case 10:  return this.ModifiedTime;
                case 11:  return this.ModifiedID;
                case 12:  return this.LastAdjustedBy;
                case 13:  return this.LastAdjustedByCode;
                case 14:  return this.LastAdjustedByID;
                case 15:  return this.LastAdjustedByDate;
                case 16:  return this.LastAdjustedByTime;
                case 17:  return this.MaxValue;
                case 18:  return this.Filler;
                case 19:  return this.VarPortion;
                default:  return string.Empty;
            }
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Assigns through the properties, so capping and trimming or padding apply; numbers
            // with no case are ignored.
            switch (fieldNumber)
            {
                case 0:  this.ID = fieldValue; break;
                case 1:  this.TimeCode = fieldValue; break;
                case 2:  this.InitializedAutomaticallyYN = fieldValue; break;
                case 3:  this.InitialValue = fieldValue; break;
                case 4:  this.InitialDate = fieldValue; break;
                case 5:  this.TotalTime = fieldValue; break;
                case 6:  this.ResetAnnuallyYN = fieldValue; break;
                case 7:  this.ResetValue = fieldValue; break;
                case 8:  this.ResetDate = fieldValue; break;
                case 9:  this.ModifiedDate = fieldValue; break;
                case 10:  this.ModifiedTime = fieldValue; break;
                case 11:  this.ModifiedID = fieldValue; break;
                case 12:  this.LastAdjustedBy = fieldValue; break;
                case 13:  this.LastAdjustedByCode = fieldValue; break;
                case 14:  this.LastAdjustedByID = fieldValue; break;
                case 15:  this.LastAdjustedByDate = fieldValue; break;
                case 16:  this.LastAdjustedByTime = fieldValue; break;
                case 17:  this.MaxValue = fieldValue; break;
                case 18:  this.Filler = fieldValue; break;
                case 19:  this.VarPortion = fieldValue; break;
            }
        }

        public void tClearRec()
        {
            // Clears through the setters, so with AutoTrimFields off every fixed field ends up as
            // spaces of its width, such as " " for each YN flag, while VarPortion ends up empty.
            // The loop reaches index 20 too, which has no case and changes nothing.
            for (short n = 0; n <= tFieldCount; n++)
            {
                tSetFieldValue(n, string.Empty);
            }
        }

        public void tClone(object sourceRecObj)
        {
            // The copy is made by reading the source's tRecBuffer and parsing it into this object,
            // so this object's AutoTrimFields setting decides whether the copied values are
            // trimmed or padded. Only the short type names are compared. A null source, a
            // different name or any exception while reading clears this record through an empty
            // string.
            try
            {
                if (sourceRecObj != null)
                {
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
                this.tRecBuffer = string.Empty;
            }
        }

        #endregion
        #region Private Methods 

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Values reaching here are at most fieldLength long, because the setters cut longer
            // ones first. With the flag on, Trim removes spaces at both ends, so " Y " becomes
            // "Y"; with it off, "Y" in a four-character field such as ModifiedTime becomes "Y"
            // plus three spaces.
            if (this._autoTrimFields)
            {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }
        
        #region "Record Building Methods"
        
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
        
        private void AddToRecord(string field, short fieldLength)
        {
            // tRecBuffer always passes -1 and pads beforehand, so only the else branch runs there.
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

        #endregion

        #region "Record Parsing Methods"

        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            // One-based, because GetField subtracts 1 before each Substring call.
            this._nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string returnVal = string.Empty;
            try
            {
                // A cursor of -1 makes this and every later call return string.Empty.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        returnVal = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField = (short)(this._nextStartField + fieldLength);
                        // With a 117-character string, the Filler call starts at cursor 100, reads
                        // offsets 99 to 116 and moves the cursor to 118, which is past the end, so
                        // it drops to -1 and the VarPortion call returns string.Empty without
                        // calling Substring.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else //variable portion, all remaining
                    {
                        returnVal = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Reached when the string is null or too short for the requested slice; the
                // partial field is discarded rather than returned short.
                this._nextStartField = -1;
                return string.Empty;
            }
            return returnVal;
        }

        private string GetRecord(short smallestLength)
        {
            string returnVal = string.Empty;

            // A shorter record is padded with spaces to smallestLength; a record of that length or
            // longer is returned untouched, so the variable part is never cut.
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    returnVal = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnVal = this._recordToBuild;
                }
            }
            else
            {
                returnVal = this._recordToBuild;
            }
            return returnVal;
        }

        #endregion

        #endregion
    }
}
