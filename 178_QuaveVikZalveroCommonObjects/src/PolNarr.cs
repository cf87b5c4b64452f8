/*
 * Maps a five-field record to and from one string. PolicyNum, ID, Seq and Variable have fixed
 * widths of 20, 7, 3 and 994, which add up to the 1024-character fixed length, and VarPortion
 * holds whatever follows. Reading tRecBuffer pads each fixed field to its width and then appends
 * VarPortion. Writing tRecBuffer walks a 1-based cursor through the string and passes each slice
 * to the property setters, which truncate, trim or pad it. The build and split helpers keep their
 * progress in shared instance fields, so one instance should not build or split two records at
 * once.
 */
using System;
using System.Reflection;
namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Marked serializable, so serialization carries the private fields, including the scratch
    /// state of the build and split helpers.
    /// </summary>
    [Serializable()]
    public class PolNarr : IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
    {
#region "Member Variables"
        /// <summary>
        /// Width of the fixed part, 20 + 7 + 3 + 994 = 1024, which is the sum of the four fixed
        /// field lengths.
        /// </summary>
        private short _fixedRecordLength = 1024;
        private string _policyNum = string.Empty;
        private string _iD = string.Empty;
        private string _seq = string.Empty;
        private string _variable = string.Empty;
        private string _varPortion = string.Empty;
        /// <summary>
        /// Number of fields the index-based methods cover, indexes 0 to 4.
        /// </summary>
        private System.Int32 _fieldCount = 5;
        /// <summary>
        /// When true, setters store short values trimmed; when false, they pad them with spaces to
        /// the field width. Defaults to false.
        /// </summary>
        private bool _autoTrimFields;
#endregion
#region "IDisposable Member Variables"
        private bool _disposed = false;
#endregion

        public PolNarr()
        {
        }
#region IDisposable Support

        /// summary: "Clean up any resources being used."
        private void Dispose(bool disposing)
        {
            // Only records that disposal happened; no other state is released.
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
#endregion
        /// <summary>
        /// Maps an index to a property name; any index outside 0–4 yields an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "PolicyNum";
                case 1:
                    return "ID";
                case 2:
                    return "Seq";
                case 3:
                    return "Variable";
                case 4:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Inverse of tFieldName; the match is exact and case-sensitive, and an unknown name yields
        /// -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "PolicyNum":
                    return 0;
                case "ID":
                    return 1;
                case "Seq":
                    return 2;
                case "Variable":
                    return 3;
                case "VarPortion":
                    return 4;
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Zero-based offsets, each equal to the sum of the widths before it; for example, Seq
        /// starts at 20 + 7 = 27. tRecBuffer packs fields using tFieldLength alone, so these
        /// offsets must track those widths.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 27;
                case 3:
                    return 30;
                case 4:
                    return 1024;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Widths used when packing and splitting the fixed fields. The VarPortion value 15360 is
        /// applied neither by tRecBuffer nor by the VarPortion setter. Other indexes give 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 7;
                case 2:
                    return 3;
                case 3:
                    return 994;
                case 4:
                    return 15360;
                default:
                    return 0;
            }
        }
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.PolicyNum;
                case 1:
                    return this.ID;
                case 2:
                    return this.Seq;
                case 3:
                    return this.Variable;
                case 4:
                    return this.VarPortion;
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Goes through the property setters so truncation and the trim-or-pad rule apply; an
        /// unknown index is ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.PolicyNum = fieldValue;
                    break;
                case 1:
                    this.ID = fieldValue;
                    break;
                case 2:
                    this.Seq = fieldValue;
                    break;
                case 3:
                    this.Variable = fieldValue;
                    break;
                case 4:
                    this.VarPortion = fieldValue;
                    break;
                default:

                    break;
            }
        }
        /// <summary>
        /// With AutoTrimFields off, the four fixed fields end up as spaces of their full widths,
        /// and VarPortion ends up as an empty string.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }
        /// <summary>
        /// Copies another record by passing its tRecBuffer string through this instance's parser.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if ((sourceRecObj != null))
                {
                    // Compares only the short type name, so a same-named type from another
                    // namespace passes; reading the property from such an object throws and lands
                    // in the catch.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = ((string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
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
                // On any failure, parsing an empty string leaves every field empty or padded
                // blank.
                this.tRecBuffer = string.Empty;
            }
        }
#region AUTOTRIM
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // Reads the buffer and writes it back so every field passes through its setter
                // under the new mode; for example, PolicyNum "AB" stored trimmed becomes "AB" plus
                // 18 spaces when trimming is turned off.
                tRecBuffer = tRecBuffer;
            }
        }
        /// <summary>
        /// Only reached for values no longer than the width; trimming strips spaces at both ends,
        /// and padding adds spaces on the right.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }
#endregion
#region FIXEDLENGTH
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
        public string tRecBuffer
        {
            get
            {
                // Resets the build buffer so output from an earlier read does not carry over.
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Padding happens here because AddToRecord receives -1 and appends the
                        // text as given; the setters keep each value within its width.
                        AddToRecord((tGetFieldValue(i)).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // VarPortion is appended unpadded at its own length, so it always starts
                        // at offset 1024.
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // The fixed fields already fill 1024 characters, so the result is 1024 plus the
                // length of VarPortion.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // If the incoming string is shorter than the fixed part, this read fails,
                        // and that field and every later one receive empty strings.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // Takes everything after offset 1023; for example, a 1030-character string
                        // gives VarPortion its last 6 characters, and a 1024-character string
                        // gives it an empty one.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
                return;
            }
        }
#endregion
#region FIELDDEFINITIONS
        public string PolicyNum
        {
            get
            {
                return _policyNum;
            }
            set
            {
                // Over-long input is cut to 20 characters and kept untrimmed, even when
                // AutoTrimFields is on.
                if (value.Length > 20)
                {
                    _policyNum = value.Substring(0, 20);
                }
                else
                {
                    _policyNum = GetAutoTrimmedField(value, 20);
                }
            }
        }
        public string ID
        {
            get
            {
                return _iD;
            }
            set
            {
                if (value.Length > 7)
                {
                    _iD = value.Substring(0, 7);
                }
                else
                {
                    _iD = GetAutoTrimmedField(value, 7);
                }
            }
        }
        public string Seq
        {
            get
            {
                return _seq;
            }
            set
            {
                if (value.Length > 3)
                {
                    _seq = value.Substring(0, 3);
                }
                else
                {
                    _seq = GetAutoTrimmedField(value, 3);
                }
            }
        }
        public string Variable
        {
            get
            {
                return _variable;
            }
            set
            {
                // Same rule at width 994: longer values are truncated, and shorter ones go through
                // the trim-or-pad choice.
                if (value.Length > 994)
                {
                    _variable = value.Substring(0, 994);
                }
                else
                {
                    _variable = GetAutoTrimmedField(value, 994);
                }
            }
        }
        public string VarPortion
        {
            get
            {
                return _varPortion;
            }
            set
            {
                // Stored verbatim with no width limit.
                _varPortion = value;
            }
        }
#endregion
#region RECORDSPLIT
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next unread character; -1 marks the string as used up or
        /// failed.
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild;
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
        /// <summary>
        /// A positive width pads the field to it; zero or a negative width appends the text as is.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }
        }
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        /// <summary>
        /// Once the cursor is -1, every call returns an empty string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string strFound = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Turns the 1-based cursor into a 0-based index; for example, cursor 21
                        // with width 7 reads characters 20–26 and moves the cursor to 28.
                        strFound = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Stepping past the end marks the string as exhausted, so a later
                        // read-rest call yields empty instead of throwing.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        strFound = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A slice running past the end lands here; disabling the cursor makes later fields
                // read empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return strFound;
        }
        /// <summary>
        /// Pads a short build to smallestLength; a build that is long enough, or a non-positive
        /// length, is returned unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string strBuffer = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    strBuffer = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    strBuffer = _recordToBuild;
                }
            }
            else
            {
                strBuffer = _recordToBuild;
            }
            return strBuffer;
        }
#endregion
    } // end of PolNarr class

} // end of namespace
