/*
 * Holds five fixed-width text fields for a window's top, left, height, width and state, and
 * converts them to and from one 25-character record string. Reading tRecBuffer pads each field to
 * its width and joins them in field-number order. Assigning tRecBuffer walks the string with a
 * cursor and hands each slice to the matching property setter. The numbered accessors (name,
 * number, start, length, get, set) drive both directions, so they must agree with each other and
 * with the record length. Building and splitting keep their progress in instance fields, so each
 * pass has to begin with its prep call.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;

    [Serializable]
    public class ConUserDockerString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Only Dispose(bool) sets this; nothing else changes on disposal.
        /// </summary>
        private bool _disposed;
        private bool _autoTrimFields;
        /// <summary>
        /// Record being split by the tRecBuffer setter. _nextStartField is a 1-based cursor into
        /// it, and -1 marks that no further slices can be read.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Accumulates the output while the tRecBuffer getter runs; PrepAddToRecord resets it to
        /// empty.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Changing the mode re-parses the current record, so stored values pick up the new rule at
        /// once.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set 
            {
                _autoTrimFields = value;
                // Self-assignment round-trips the record. The getter pads every field, then the
                // setter splits the string and re-stores each slice. With trimming on, "12    "
                // becomes "12"; with it off, "12" becomes "12    ".
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Fields are written at the widths from tFieldLength. The output is therefore 25
        /// characters whenever every stored value fits its width, which the property setters
        /// ensure.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string tmpRecord = string.Empty;

                PrepAddToRecord();

                for (short @field = 0; @field <= (tFieldCount - 1); @field++)
                {
                    if (this.tFieldName(@field) != "VarPortion")
                    {
                        // Padding happens here, which is why AddToRecord receives -1 and appends
                        // the piece as-is.
                        this.AddToRecord(this.tGetFieldValue(@field).PadRight(this.tFieldLength(@field)), -1);
                    }
                    else if (this.tFieldName(@field) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(@field), -1);
                    }
                }

                // Pads a short record up to 25 characters; a longer one comes back unchanged.
                return this.GetRecord(this.tFixedRecLen);
            }

            set
            {
                // Restarts the cursor at the first character. Without this, the loop would read
                // from wherever the previous split stopped.
                PrepGetField(value);

                for (short @field = 0; @field <= (tFieldCount - 1); @field++)
                {
                    if (this.tFieldName(@field) != "VarPortion")
                    {
                        // A short input leaves the trailing fields empty. From "000010000020" (12
                        // chars), WinTop and WinLeft get six digits each and the cursor moves to
                        // 13, which is past the end, so it becomes -1. WinHeight, WinWidth and
                        // WinState then receive "", which their setters pad or trim.
                        this.tSetFieldValue(@field, this.GetField(this.tFieldLength(@field)));
                    }
                    else if (this.tFieldName(@field) == "VarPortion")
                    {
                        this.tSetFieldValue(@field, this.GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Equals the sum of the field widths, 6+6+6+6+1.
        /// </summary>
        private short _fixedRecordLength = 25;
        private int _fieldCount = 5;

        private string _winTop = string.Empty;
        private string _winLeft = string.Empty;
        private string _winHeight = string.Empty;
        private string _winWidth = string.Empty;
        private string _winState = string.Empty;

        /// <summary>
        /// Values longer than 6 characters are cut to their first 6 without trimming, even when
        /// AutoTrimFields is on, so " 1234567" stores " 12345". Shorter values go through
        /// GetAutoTrimmedField. A null value throws at the Length check.
        /// </summary>
        public string WinTop
        {
            get { return _winTop; }
            set
            {
                if (value.Length > 6)
                {
                    _winTop = value.Substring(0, 6);
                }
                else
                {
                    _winTop = GetAutoTrimmedField(value, 6);
                }
            }
        }
        
        public string WinLeft
        {
            get { return _winLeft; }
            set
            {
                if (value.Length > 6)
                {
                    _winLeft = value.Substring(0, 6);
                }
                else
                {
                    _winLeft = GetAutoTrimmedField(value, 6);
                }
            }
        }
        
        public string WinHeight
        {
            get { return _winHeight; }
            set
            {
                if (value.Length > 6)
                {
                    _winHeight = value.Substring(0, 6);
                }
                else
                {
                    _winHeight = GetAutoTrimmedField(value, 6);
                }
            }
        }
        
        public string WinWidth
        {
            get { return _winWidth; }
            set
            {
                if (value.Length > 6)
                {
                    _winWidth = value.Substring(0, 6);
                }
                else
                {
                    _winWidth = GetAutoTrimmedField(value, 6);
                }
            }
        }
        
        /// <summary>
        /// Same rule as the other setters with a width of 1: "MX" stores "M", and "" becomes " "
        /// unless trimming is on.
        /// </summary>
        public string WinState
        {
            get { return _winState; }
            set
            {
                if (value.Length > 1)
                {
                    _winState = value.Substring(0, 1);
                }
                else
                {
                    _winState = GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        public ConUserDockerString()
        {
        }

        /// <summary>
        /// Sets the disposed flag and suppresses finalization; no other state is touched.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Maps a 0-based field number to its property name; numbers outside 0–4 give "".
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "WinTop";
                case 1:
                    return "WinLeft";
                case 2:
                    return "WinHeight";
                case 3:
                    return "WinWidth";
                case 4:
                    return "WinState";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName. The match is exact and case-sensitive, and an unknown name gives
        /// -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "WinTop":
                    return 0;
                case "WinLeft":
                    return 1;
                case "WinHeight":
                    return 2;
                case "WinWidth":
                    return 3;
                case "WinState":
                    return 4;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offset of each field, equal to the running sum of the earlier widths. An
        /// unknown number gives 0, the same as field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 6;
                case 2:
                    return 12;
                case 3:
                    return 18;
                case 4:
                    return 24;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// These widths are used both to pad on output and to slice on input; an unknown number
        /// gives 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 6;
                case 1:
                    return 6;
                case 2:
                    return 6;
                case 3:
                    return 6;
                case 4:
                    return 1;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the value as stored, which may be shorter than its width when trimming is on.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.WinTop;
                case 1:
                    return this.WinLeft;
                case 2:
                    return this.WinHeight;
                case 3:
                    return this.WinWidth;
                case 4:
                    return this.WinState;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Routes through the property setters so truncation and trimming apply; numbers outside
        /// 0–4 are ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.WinTop = fieldValue;
                    break;
                case 1:
                    this.WinLeft = fieldValue;
                    break;
                case 2:
                    this.WinHeight = fieldValue;
                    break;
                case 3:
                    this.WinWidth = fieldValue;
                    break;
                case 4:
                    this.WinState = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Sets every field to "". Stored values become blanks of each field's width with trimming
        /// off, or "" with it on. Either way, tRecBuffer then yields 25 spaces.
        /// </summary>
        public void tClearRec()
        {
            for (short field = 0; (field <= (this.tFieldCount - 1)); field++)
            {
                this.tSetFieldValue(field, string.Empty);
            }
        }

        /// <summary>
        /// Copies another instance by way of its record string. A null source, a type with a
        /// different name, or any exception clears this record instead.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, not the namespace or assembly.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Reads the source's tRecBuffer through reflection, using this type's
                        // property, then parses the result into this instance.
                        this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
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

        /// <summary>
        /// With trimming on, removes leading and trailing white space. Otherwise pads on the right
        /// to the field width, e.g. "7" becomes "7     " for width 6.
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

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads the piece first; zero or a negative length appends it unchanged.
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

        /// <summary>
        /// Must run before the first GetField of a pass. The cursor is 1-based, so 1 means the
        /// first character.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice and advances the cursor. A positive length takes exactly that
        /// many characters; otherwise it takes the rest of the string. A cursor of -1 gives "". If
        /// a slice runs past the end or the record is null, the exception is swallowed, "" is
        /// returned and the cursor is set to -1. For example, a 10-character record gives WinTop
        /// its six characters, but Substring(6, 6) overruns, so WinLeft gets "".
        /// </summary>
        private string GetField(short fieldLength)
        {
            string fieldValue = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        fieldValue = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Once the cursor passes the last character, further calls return ""
                        // without touching the string. For a 25-character record this happens
                        // after WinState, at 25 + 1 = 26.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
                else
                {
                    //invalid _nextStartField
                }
            }
            catch
            {
                //indexOutOfRange
                _nextStartField = -1;
                return string.Empty;
            }

            return fieldValue;
        }

        /// <summary>
        /// Enforces a minimum length. A record shorter than smallestLength is padded with spaces to
        /// exactly that length. A longer or equal record, or any record when smallestLength is not
        /// positive, is returned as built.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string recordToReturn = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    recordToReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    recordToReturn = _recordToBuild;
                }
            }
            else
            {
                recordToReturn = _recordToBuild;
            }

            return recordToReturn;
        }
    }
}
