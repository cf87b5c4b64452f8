/*
 * Maps one fixed-width text record of 169 characters, followed by an open-ended variable part,
 * onto thirteen string properties and back again. Reading tRecBuffer walks the field indexes in
 * order through tFieldName, tGetFieldValue and tFieldLength, pads each fixed field to its width
 * and joins them in the shared _recordToBuild buffer. Assigning tRecBuffer walks the same order,
 * cuts the string apart with the _recordToSplit and _nextStartField cursor, and passes each slice
 * to a property setter through tSetFieldValue. Those setters cap each fixed field at its width and
 * then trim or right-pad it according to AutoTrimFields, so every fixed field is stored by the
 * same rule.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Helpful for manipulating "own record" fields, making the bigger records very granular.
    /// </summary>
    /// <remarks>Generated from record: T*TIMEMILE</remarks>
   [Serializable()]
    public class TimeMile : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        /// <summary>
        /// Selects trimming or right-padding in GetAutoTrimmedField; it is false by default, so
        /// values are normally kept padded to their full width.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// Parsing cursor shared by PrepGetField and GetField: _recordToSplit is the string being
        /// cut up, and _nextStartField is the one-based position of the next slice, or -1 once the
        /// string is used up or a cut has failed.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Accumulator for the record being built; PrepAddToRecord must empty it before the
        /// AddToRecord calls, and GetRecord reads the finished text.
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
       	    // Assigning the buffer to itself builds the record from the current values and parses
       	    // it straight back, so each fixed field passes through its setter again under the new
       	    // flag. Turning the flag on changes an ID stored as "AB     " to "AB"; turning it off
       	    // pads it back to seven characters.
       	    set
            {
                this._autoTrimFields = value;
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        #region Properties

        /// <summary>
        /// The record loops run from 0 to tFieldCount - 1, the indexes the switch accessors answer
        /// to.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return this._fieldCount;
            }
        }

        /// <summary>
        /// Equals the sum of the first twelve field widths (7+2+8+7+7+8+4+7+7+8+4+100 = 169) and
        /// the start offset of VarPortion.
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
            // Each fixed field is padded here as well as in its setter because, with
            // AutoTrimFields on, the stored value may be shorter than its width; without this pad
            // a trimmed ID of "AB" would move TimeCode from offset 7 to offset 2. VarPortion is
            // appended unpadded, so the result is 169 characters plus its length.
            get
            {
                PrepAddToRecord();
                for (short n = 0; n <= tFieldCount - 1; n++)
                {
                    if (tFieldName(n) != "VarPortion")
                    {
                        // Passing -1 makes AddToRecord append the text unchanged, since the
                        // padding is already applied on this line.
                        AddToRecord(tGetFieldValue(n).PadRight(tFieldLength(n)), -1);
                    }
                    else
                    {
                        AddToRecord(tGetFieldValue(n), -1);
                    }
                }
                // GetRecord only pads a short record up to 169 and never cuts, so the variable
                // part stays on the end.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Slices in the same order the getter builds. A string of exactly 169 characters
                // fills every fixed field and leaves VarPortion empty, and anything past 169 goes
                // to VarPortion. If the string ends inside a fixed field, that field and every
                // later one are set from string.Empty: a 100-character string fills the first
                // eleven fields, while Filler, which needs offsets 69 to 168, and VarPortion get
                // nothing. A null string leaves every field set from string.Empty.
                PrepGetField(value);
                for (short n = 0; n <= tFieldCount - 1; n++)
                {
                    if (tFieldName(n) != "VarPortion")
                    {
                        tSetFieldValue(n, GetField(tFieldLength(n)));
                    }
                    else
                    {
                        // -1 asks GetField for everything left after the cursor, so the 16215 from
                        // tFieldLength plays no part here.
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
                // Over-long values are cut to their first seven characters and stored as cut,
                // without passing through GetAutoTrimmedField, so leading spaces survive even with
                // AutoTrimFields on: "  ABCDEFG" becomes "  ABCDE". A null value throws
                // NullReferenceException at value.Length. The other fixed-field setters follow the
                // same pattern with their own widths.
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

        public string TotalDate
        {
            get
            {
                return this._totalDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    this._totalDate = value.Substring(0, 8);
                    return;
                }
                this._totalDate = GetAutoTrimmedField(value, 8);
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

        public string CreatedID
        {
            get
            {
                return this._createdID;
            }
            set
            {
                if (value.Length > 7)
                {
                    this._createdID = value.Substring(0, 7);
                    return;
                }
                this._createdID = GetAutoTrimmedField(value, 7);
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
                {
                    this._createdDate = value.Substring(0, 8);
                    return;
                }
                this._createdDate = GetAutoTrimmedField(value, 8);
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
                {
                    this._createdTime = value.Substring(0, 4);
                    return;
                }
                this._createdTime = GetAutoTrimmedField(value, 4);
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
                if (value.Length > 100)
                {
                    this._filler = value.Substring(0, 100);
                    return;
                }
                this._filler = GetAutoTrimmedField(value, 100);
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
                // Stored exactly as given, with no width cap, padding or trimming, since parsing
                // hands it everything after offset 169.
                this._varPortion = value;
            }
        }

        #endregion
        #region Constants

        private short _fixedRecordLength = 169;

        #endregion
        #region Fields

        /// <summary>
        /// Must match the number of cases in the index switches (0 to 12); a larger count would
        /// make the record loops ask tFieldLength about an index it does not know, which returns 0.
        /// </summary>
        private int _fieldCount = 13;
        /// <summary>
        /// Fields start empty rather than padded, so a new object's tRecBuffer is 169 spaces only
        /// because the getter pads each field.
        /// </summary>
        private string _iD = string.Empty;
        private string _timeCode = string.Empty;
        private string _totalDate = string.Empty;
        private string _totalTime = string.Empty;
        private string _resetValue = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _createdID = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _filler = string.Empty;
        private string _varPortion = string.Empty;

        #endregion
        #region Private Methods

        public TimeMile()
        {
        }

        public void Dispose()
        {
            // Dispose(bool) checks the flag first, so repeat calls change nothing further.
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
            // Returns an empty string for numbers outside 0 to 12. tRecBuffer compares this result
            // with "VarPortion" to choose the variable-length path, so that name must stay tied to
            // index 12.
            switch (fieldNumber)
            {
                case 0:  return "ID";
                case 1:  return "TimeCode";
                case 2:  return "TotalDate";
                case 3:  return "TotalTime";
                case 4:  return "ResetValue";
                case 5:  return "ModifiedDate";
                case 6:  return "ModifiedTime";
                case 7:  return "ModifiedID";
                case 8:  return "CreatedID";
                case 9:  return "CreatedDate";
                case 10:  return "CreatedTime";
                case 11:  return "Filler";
                case 12:  return "VarPortion";
                default:  return string.Empty;
            }
        }

        public short tFieldByName(string fieldName)
        {
            // Exact, case-sensitive match on the property name; unknown names give -1.
            switch (fieldName)
            {
                case "ID":  return 0;
                case "TimeCode":  return 1;
                case "TotalDate":  return 2;
                case "TotalTime":  return 3;
                case "ResetValue":  return 4;
                case "ModifiedDate":  return 5;
                case "ModifiedTime":  return 6;
                case "ModifiedID":  return 7;
                case "CreatedID":  return 8;
                case "CreatedDate":  return 9;
                case "CreatedTime":  return 10;
                case "Filler":  return 11;
                case "VarPortion":  return 12;
                default: return -1;
            }
        }

        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offsets, each equal to the previous start plus the previous width
            // (TimeCode at 0 + 7 = 7). Unknown numbers return 0, the same value as ID. The
            // building and parsing code relies on field order and width, not on these offsets.
            switch (fieldNumber)
            {
                case 0:  return 0;
                case 1:  return 7;
                case 2:  return 9;
                case 3:  return 17;
                case 4:  return 24;
                case 5:  return 31;
                case 6:  return 39;
                case 7:  return 43;
                case 8:  return 50;
                case 9:  return 57;
                case 10:  return 65;
                case 11:  return 69;
                case 12:  return 169;
                default:  return 0;
            }
        }

        public short tFieldLength(short fieldNumber)
        {
            // These widths drive both padding when building and slicing when parsing, so changing
            // one changes the record layout. Unknown numbers return 0. VarPortion's entry is not
            // used by tRecBuffer; 169 plus 16215 comes to 16384.
            switch (fieldNumber)
            {
                case 0:  return 7;
                case 1:  return 2;
                case 2:  return 8;
                case 3:  return 7;
                case 4:  return 7;
                case 5:  return 8;
                case 6:  return 4;
                case 7:  return 7;
                case 8:  return 7;
                case 9:  return 8;
                case 10:  return 4;
                case 11:  return 100;
                case 12:  return 16215;
                default:  return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:  return this.ID;
                case 1:  return this.TimeCode;
                case 2:  return this.TotalDate;
                case 3:  return this.TotalTime;
                case 4:  return this.ResetValue;
                case 5:  return this.ModifiedDate;
                case 6:  return this.ModifiedTime;
                case 7:  return this.ModifiedID;
                case 8:  return this.CreatedID;
                case 9:  return this.CreatedDate;
                case 10:  return this.CreatedTime;
                case 11:  return this.Filler;
                case 12:  return this.VarPortion;
                default:  return string.Empty;
            }
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Goes through the property setters, so each value is capped and trimmed or padded to
            // its width; numbers outside 0 to 12 are ignored.
            switch (fieldNumber)
            {
                case 0:  this.ID = fieldValue; break;
                case 1:  this.TimeCode = fieldValue; break;
                case 2:  this.TotalDate = fieldValue; break;
                case 3:  this.TotalTime = fieldValue; break;
                case 4:  this.ResetValue = fieldValue; break;
                case 5:  this.ModifiedDate = fieldValue; break;
                case 6:  this.ModifiedTime = fieldValue; break;
                case 7:  this.ModifiedID = fieldValue; break;
                case 8:  this.CreatedID = fieldValue; break;
                case 9:  this.CreatedDate = fieldValue; break;
                case 10:  this.CreatedTime = fieldValue; break;
                case 11:  this.Filler = fieldValue; break;
                case 12:  this.VarPortion = fieldValue; break;
            }
        }

        public void tClearRec()
        {
            // With AutoTrimFields off, each fixed field becomes spaces of its width and VarPortion
            // becomes empty. The loop also passes tFieldCount itself, which tSetFieldValue
            // ignores.
            for (short n = 0; n <= tFieldCount; n++)
            {
                tSetFieldValue(n, string.Empty);
            }
        }

        public void tClone(object sourceRecObj)
        {
            // Copies by reading the source's whole record string and parsing it here, so the copy
            // follows this object's AutoTrimFields setting rather than the source's. The check
            // compares only short type names; a null source, a different name or any exception
            // while reading the property clears this record instead.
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
            // Receives only values no longer than fieldLength, because the setters cut longer ones
            // first. Trim removes spaces at both ends, so with the flag on, " A" in TimeCode
            // becomes "A"; with it off, "A" becomes "A " (two characters).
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
            // Pads only for a positive length; tRecBuffer always passes -1 and pads beforehand.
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
            // Starts at 1 because GetField holds one-based positions and subtracts 1 before
            // calling Substring.
            this._nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string returnVal = string.Empty;
            try
            {
                // Once the cursor is -1, this and every later call return string.Empty without
                // touching the string.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        returnVal = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField = (short)(this._nextStartField + fieldLength);
                        // For a 169-character record, the Filler call reads offsets 69 to 168 and
                        // moves the cursor to 170, which is past the end, so the VarPortion call
                        // returns empty.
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
                // Reached when too few characters remain for the slice or the string is null; the
                // -1 makes every later field empty as well.
                this._nextStartField = -1;
                return string.Empty;
            }
            return returnVal;
        }

        private string GetRecord(short smallestLength)
        {
            string returnVal = string.Empty;

            // Pads a record shorter than smallestLength with spaces and returns longer ones
            // unchanged, so the variable part after offset 169 is never cut.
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
