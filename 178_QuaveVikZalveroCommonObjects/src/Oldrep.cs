/*
 * Holds one 48-character fixed-width record as six string fields and converts between the record
 * string and the fields. The E1 to E6 setters cap each value at its width and then pad or trim it
 * according to AutoTrimFields. Getting tRecBuffer pads each field and appends it to
 * _recordToBuild; setting it slices the string with the 1-based cursor kept by PrepGetField and
 * GetField. The numbered accessors map field numbers 0 to 5 to names, offsets, widths and values,
 * so generic code can drive the record by number.
 */
using System;
using QuaveVik.Zalvero.Common.Objects;


namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class Oldrep : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Equals the sum of the six widths in tFieldLength (10+4+4+4+10+16 = 48); GetRecord pads
        /// the joined record up to this length.
        /// </summary>
        private short _fixedRecordLength = 48;
        /// <summary>
        /// Bounds every field loop (0 to 5) and must match the switch cases below.
        /// </summary>
        private int _fieldCount = 6;
        private string _e1 = string.Empty;
        private string _e2 = string.Empty;
        private string _e3 = string.Empty;
        private string _e4 = string.Empty;
        private string _e5 = string.Empty;
        private string _e6 = string.Empty;
        private bool _disposed;
        private bool _autoTrimFields;
        /// <summary>
        /// The string being split, together with the 1-based cursor after it. The cursor is set to
        /// 1 by PrepGetField and to -1 once GetField runs out of characters or fails.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Accumulator for tRecBuffer's getter; it is reset by PrepAddToRecord before each build.
        /// </summary>
        private string _recordToBuild;

        public Oldrep()
        {
        }

        #region Implement IDisposable
        
        public void Dispose()
        {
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

        #region Implement IZalveroCommonObject
        
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set {
                _autoTrimFields = value;
                // Re-parses the current record so every stored field takes on the new trim or pad
                // form right away.
                tRecBuffer = tRecBuffer; //refetch the current record after changing the auto trim
            }
        }

        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "E1";
                case 1:
                    return "E2";
                case 2:
                    return "E3";
                case 3:
                    return "E4";
                case 4:
                    return "E5";
                case 5:
                    return "E6";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Exact, case-sensitive lookup; names outside E1 to E6 return -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "E1":
                    return 0;
                case "E2":
                    return 1;
                case "E3":
                    return 2;
                case "E4":
                    return 3;
                case "E5":
                    return 4;
                case "E6":
                    return 5;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Offsets are cumulative widths, such as E5 at 10+4+4+4 = 22 and E6 at 22+10 = 32, ending
        /// at 48. Unknown numbers return 0.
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
                    return 14;
                case 3:
                    return 18;
                case 4:
                    return 22;
                case 5:
                    return 32;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// The same widths the setters enforce and the parser slices by; unknown numbers give 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 10;
                case 1:
                    return 4;
                case 2:
                    return 4;
                case 3:
                    return 4;
                case 4:
                    return 10;
                case 5:
                    return 16;
                default:
                    return 0;
            }
        }

        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.E1;
                case 1:
                    return this.E2;
                case 2:
                    return this.E3;
                case 3:
                    return this.E4;
                case 4:
                    return this.E5;
                case 5:
                    return this.E6;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Goes through the setters so the width and trim rules hold; a number outside 0 to 5
        /// changes nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.E1 = fieldValue;
                    break;
                case 1:
                    this.E2 = fieldValue;
                    break;
                case 2:
                    this.E3 = fieldValue;
                    break;
                case 3:
                    this.E4 = fieldValue;
                    break;
                case 4:
                    this.E5 = fieldValue;
                    break;
                case 5:
                    this.E6 = fieldValue;
                    break;
            }
        }

        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Clearing through the setters leaves padded spaces when auto-trim is off and empty
        /// strings when it is on.
        /// </summary>
        public void tClearRec()
        {
            for (short intFieldCounter = 0; intFieldCounter <= (tFieldCount - 1); intFieldCounter++)
            {
                this.tSetFieldValue(intFieldCounter, string.Empty);
            }
        }

        public string tRecBuffer
        {
            get
            {
                this.PrepAddToRecord();
                for (short fieldCounter = 0; fieldCounter <= (tFieldCount - 1); fieldCounter++)
                {
                    if (tFieldName(fieldCounter) != "VarPortion")
                    {
                        // Already padded to the field width, so AddToRecord appends it as is.
                        // Because no stored value exceeds its width, the result is 48 characters
                        // long.
                        this.AddToRecord(this.tGetFieldValue(fieldCounter).PadRight(tFieldLength(fieldCounter)), -1);
                    }
                    else if (tFieldName(fieldCounter) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(fieldCounter), -1);
                    }
                }
                return this.GetRecord(this.tFixedRecLen);
            }
            set 
            {
                this.PrepGetField(value);
                for (short fieldCounter = 0; fieldCounter <= (tFieldCount - 1); fieldCounter++)
                {
                    if (tFieldName(fieldCounter) != "VarPortion")
                    {
                        // Fields are cut in order from the cursor. Example: a 20-character string
                        // gives E1 characters 1 to 10, E2 11 to 14 and E3 15 to 18. E4 needs 4 but
                        // only 2 remain, so E4, E5 and E6 come back empty.
                        this.tSetFieldValue(fieldCounter, this.GetField(this.tFieldLength(fieldCounter)));
                    }
                    else if (tFieldName(fieldCounter) == "VarPortion")
                    {
                        this.tSetFieldValue(fieldCounter, this.GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Copies the record by reading the source's tRecBuffer through reflection, after matching
        /// only the short type name. A null or differently named source, or a failed read, clears
        /// this record by parsing an empty string.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                        this.tRecBuffer =string.Empty;
                }
                else
                    this.tRecBuffer = string.Empty;
            }
            catch
            {
                this.tRecBuffer = string.Empty;
            }
        }

        #endregion

        #region Property E1
        public string E1
        {
            get { return _e1; }
            set 
            {
                // Longer values are cut to the width without trimming; shorter ones are trimmed or
                // padded to 10 by GetAutoTrimmedField.
                if (value.Length > 10)
                    _e1 = value.Substring(0, 10);
                else
                    _e1 = this.GetAutoTrimmedField(value, 10);
            }
        }
        #endregion
        #region Property E2
        public string E2
        {
            get { return _e2; }
            set 
            {
                if (value.Length > 4)
                    _e2 = value.Substring(0, 4);
                else
                    _e2 = this.GetAutoTrimmedField(value, 4);
            }
        }
        #endregion
        #region Property E3
        public string E3
        {
            get { return _e3; }
            set 
            {
                if (value.Length > 4)
                    _e3 = value.Substring(0, 4);
                else
                    _e3 = this.GetAutoTrimmedField(value, 4);
            }
        }
        #endregion
        #region Property E4
        public string E4
        {
            get { return _e4; }
            set 
            {
                if (value.Length > 4)
                    _e4 = value.Substring(0, 4);
                else
                    _e4 = this.GetAutoTrimmedField(value, 4);
            }
        }
        #endregion
        #region Property E5
        public string E5
        {
            get { return _e5; }
            set 
            {
                if (value.Length > 10)
                    _e5 = value.Substring(0, 10);
                else
                    _e5 = this.GetAutoTrimmedField(value, 10);
            }
        }
        #endregion
        #region Property E6
        public string E6
        {
            get { return _e6; }
            set 
            {
                // E6 is the widest field at 16 characters and occupies offsets 32 to 47, the end
                // of the record.
                if (value.Length > 16)
                    _e6 = value.Substring(0, 16);
                else
                    _e6 = this.GetAutoTrimmedField(value, 16);
            }
        }

        #endregion

        #region private helper functions

        /// <summary>
        /// Trimming can leave a value shorter than its width; without trimming, it is padded with
        /// spaces to the width.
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
        /// Pads the piece only when fieldLength is positive; tRecBuffer passes -1 because it pads
        /// beforehand.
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
        /// Slices from the 1-based cursor. A positive length takes that many characters and
        /// advances the cursor; otherwise the remainder is taken and the cursor closes.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string result = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // An 18-character string leaves the cursor at 19 after E3, so it is closed
                        // here and E4 to E6 read as empty without an exception.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Reading past the end closes the cursor, so this field and all later ones come
                // back empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return result;
        }

        /// <summary>
        /// Right-pads with spaces to smallestLength when the built record is shorter, and otherwise
        /// returns it as built.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string result = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    result = _recordToBuild;
                }
            }
            else
            {
                result = _recordToBuild;
            }
            return result;
        }

        #endregion
    }

}
