/*
 * Stores a ten-character theme code followed by five window geometry and state fields, and
 * converts them to or from a single 35-character fixed-width string. The tRecBuffer getter joins
 * the fields, each padded to its width, in field-number order. Its setter cuts an incoming string
 * at those widths and passes each piece to the matching property. Both loops are driven by the
 * numbered accessors, whose numbers, names, widths and offsets must stay in step with each other
 * and with the 35-character length. Progress through a record lives in instance fields between
 * calls, so the prep methods reset it first.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;

    [Serializable]
    public class ConUserString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Only Dispose(bool) sets this flag.
        /// </summary>
        private bool _disposed;
        private bool _autoTrimFields;
        /// <summary>
        /// String being parsed, read from _nextStartField. That cursor is a 1-based position and
        /// becomes -1 when nothing further can be read.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Output under construction while the tRecBuffer getter runs.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Re-applies the trim-or-pad rule to all stored fields as soon as the mode changes.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set 
            {
                _autoTrimFields = value;
                // Reading the record pads every field to full width. Writing it back sends each
                // slice through its setter, which then trims or keeps the padding; for example,
                // ThemeCode "BLUE" becomes "BLUE      " when trimming is turned off.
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
        /// Joining the fields in number order places ThemeCode at offset 0 and each later field
        /// after it, ending with WinState at offset 34.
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
                        // Each value is padded before it reaches AddToRecord, which is why the
                        // length passed there is -1.
                        this.AddToRecord(this.tGetFieldValue(@field).PadRight(this.tFieldLength(@field)), -1);
                    }
                    else if (this.tFieldName(@field) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(@field), -1);
                    }
                }

                // Guarantees at least 35 characters; GetRecord leaves a longer string as it is.
                return this.GetRecord(this.tFixedRecLen);
            }

            set
            {
                // Points the cursor at the first character of the new value before the slicing
                // loop begins.
                PrepGetField(value);

                for (short @field = 0; @field <= (tFieldCount - 1); @field++)
                {
                    if (this.tFieldName(@field) != "VarPortion")
                    {
                        // Slices are taken in field order at widths 10, 6, 6, 6, 6 and 1. A value
                        // of only 10 characters fills ThemeCode, after which the cursor reaches
                        // 11, which is past the end, so it becomes -1 and the five window fields
                        // receive "".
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
        /// Sum of the widths 10+6+6+6+6+1.
        /// </summary>
        private short _fixedRecordLength = 35;
        /// <summary>
        /// Must match the field numbers 0–5 handled by the numbered accessors below.
        /// </summary>
        private int _fieldCount = 6;

        private string _themeCode = string.Empty;
        private string _winTop = string.Empty;
        private string _winLeft = string.Empty;
        private string _winHeight = string.Empty;
        private string _winWidth = string.Empty;
        private string _winState = string.Empty;

        /// <summary>
        /// Input over 10 characters keeps its first 10 unchanged, spaces included, whatever
        /// AutoTrimFields says. Input of 10 or fewer characters is trimmed or padded to 10 by
        /// GetAutoTrimmedField. A null value throws at value.Length.
        /// </summary>
        public string ThemeCode
        {
            get { return _themeCode; }
            set
            {
                if (value.Length > 10)
                {
                    _themeCode = value.Substring(0, 10);
                }
                else
                {
                    _themeCode = GetAutoTrimmedField(value, 10);
                }
            }
        }
        
        /// <summary>
        /// Width 6: "1200" is stored as "1200  " with trimming off and as "1200" with it on, while
        /// "1234567" becomes "123456".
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
        /// Single-character field; longer input keeps only its first character.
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
        
        public ConUserString()
        {
        }

        /// <summary>
        /// Marks the instance disposed and tells the garbage collector not to finalize it.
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
        /// Field 0 is ThemeCode and fields 1–5 are the window fields; any other number gives "".
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "ThemeCode";
                case 1:
                    return "WinTop";
                case 2:
                    return "WinLeft";
                case 3:
                    return "WinHeight";
                case 4:
                    return "WinWidth";
                case 5:
                    return "WinState";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Exact, case-sensitive match; an unknown name gives -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "ThemeCode":
                    return 0;
                case "WinTop":
                    return 1;
                case "WinLeft":
                    return 2;
                case "WinHeight":
                    return 3;
                case "WinWidth":
                    return 4;
                case "WinState":
                    return 5;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Offsets are cumulative widths: 0, 10, 16, 22, 28, 34. An unknown number returns 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 10;
                case 2:
                    return 16;
                case 3:
                    return 22;
                case 4:
                    return 28;
                case 5:
                    return 34;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Sets both the padding in the getter and the slice sizes in the setter; an unknown number
        /// gives 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 10;
                case 1:
                    return 6;
                case 2:
                    return 6;
                case 3:
                    return 6;
                case 4:
                    return 6;
                case 5:
                    return 1;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Values come back as stored, padded to full width only when trimming is off.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.ThemeCode;
                case 1:
                    return this.WinTop;
                case 2:
                    return this.WinLeft;
                case 3:
                    return this.WinHeight;
                case 4:
                    return this.WinWidth;
                case 5:
                    return this.WinState;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Out-of-range numbers fall through without changing anything.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.ThemeCode = fieldValue;
                    break;
                case 1:
                    this.WinTop = fieldValue;
                    break;
                case 2:
                    this.WinLeft = fieldValue;
                    break;
                case 3:
                    this.WinHeight = fieldValue;
                    break;
                case 4:
                    this.WinWidth = fieldValue;
                    break;
                case 5:
                    this.WinState = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Sends "" through every setter, so afterwards the record reads back as 35 blanks whatever
        /// AutoTrimFields is.
        /// </summary>
        public void tClearRec()
        {
            for (short field = 0; (field <= (this.tFieldCount - 1)); field++)
            {
                this.tSetFieldValue(field, string.Empty);
            }
        }

        /// <summary>
        /// Takes a copy by reading the source's record string and parsing it here. If the source is
        /// null, its simple type name differs from this type's, or any step of the copy fails, an
        /// empty string is assigned instead, which clears every field.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // GetProperty comes from this type, so the source must expose a compatible
                        // tRecBuffer; otherwise the call throws into the catch.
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
        /// Trimming removes white space at both ends. Otherwise the value is right-padded to the
        /// width, as with "DARK" becoming "DARK      " for width 10.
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
        /// A positive length right-pads the piece; any other length appends it unchanged.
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
        /// Resets the split state. Until this sets the cursor to 1, GetField returns "" without
        /// reading.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Takes fieldLength characters at the cursor, or the remainder when fieldLength is not
        /// positive, and moves the cursor forward. A cursor of 0 or -1 yields "". An overrun or
        /// null record is caught, returning "" and setting the cursor to -1. For a 12-character
        /// input, ThemeCode gets 10 characters, but WinTop gets "" because Substring(10, 6) needs
        /// 16 characters.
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
                        // The cursor is 1-based while Substring is 0-based, hence the -1.
                        fieldValue = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Stops reading once the cursor is past the end; a full 35-character
                        // record reaches 36 after WinState.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1);
                        // Taking the remainder consumes the string, so later calls return "".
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
        /// A shorter build is padded to smallestLength, and the Substring after PadRight cannot
        /// shorten it. Builds of equal or greater length pass through unchanged.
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
