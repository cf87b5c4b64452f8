/*
 * Holds four 20-character text fields (full-extent top, left, bottom and right) and converts them
 * to and from one 80-character fixed-width string. Setters cut each value to 20 characters, then
 * pad it with spaces or, with AutoTrimFields on, trim it. Reading tRecBuffer joins the four padded
 * fields in index order. Writing it slices consecutive 20-character pieces back through the
 * setters and leaves fields empty once the input runs out.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class MapExtentDataString : IDisposable, IZalveroCommonObject
    {
        private bool _disposed = false;
        /// <summary>
        /// When true, setters store trimmed text; tRecBuffer still pads each field back to 20 on
        /// output.
        /// </summary>
        private bool _autoTrimFields = false;
        private string _recordToSplit;
        /// <summary>
        /// 1-based read position used by GetField, or -1 once the input is exhausted or a slice
        /// fails.
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild;

        //fields
        private short _fixedRecordLength = 80;
        /// <summary>
        /// Index range 0 to 3 used by tClearRec and both tRecBuffer loops. Times the uniform width
        /// of 20, it gives the 80-character fixed length.
        /// </summary>
        private int _fieldCount = 4;

        private String _fullExtentTop = string.Empty;
        private String _fullExtentLeft = string.Empty;
        private String _fullExtentBottom = string.Empty;
        private String _fullExtentRight = string.Empty;

        public bool AutoTrimFields
        {
            get 
            {
                return _autoTrimFields;
            }
            set 
            {
                // Must be set before the round trip below, which re-runs all four setters so
                // existing values switch to the new trimming mode.
                _autoTrimFields = value;

                //update existing fields per the new setting value
                tRecBuffer = tRecBuffer;
            }
        }

        public MapExtentDataString()
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        } 
        private void Dispose(Boolean disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "FullExtentTop";
                case 1:
                    return "FullExtentLeft";
                case 2:
                    return "FullExtentBottom";
                case 3:
                    return "FullExtentRight";
                default:
                    return string.Empty;
            }
        }
        
        /// <summary>
        /// Case-sensitive lookup; unknown or null names return -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "FullExtentTop":
                    return 0;
                case "FullExtentLeft":
                    return 1;
                case "FullExtentBottom":
                    return 2;
                case "FullExtentRight":
                    return 3;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Every field is 20 wide, so index n starts at 20 × n, e.g. FullExtentRight at 60.
        /// Out-of-range indices give 0.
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
                    return 40;
                
                case 3:
                    return 60;
                
                default:
                    return 0;
            }
        }
        
        /// <summary>
        /// A uniform width of 20 is used for both padding and slicing. Unknown indices give 0,
        /// which the buffer code never asks for.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                
                case 1:
                    return 20;
                
                case 2:
                    return 20;
                
                case 3:
                    return 20;
                
                default:
                    return 0;
            }
        }

        public String tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return FullExtentTop;
                case 1:
                    return FullExtentLeft;
                case 2:
                    return FullExtentBottom;
                case 3:
                    return FullExtentRight;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Goes through the property setter, so the 20-character limit and padding or trimming
        /// apply. Other indices are ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    FullExtentTop = fieldValue;
                    break;
                case 1:
                    FullExtentLeft = fieldValue;
                    break;
                case 2:
                    FullExtentBottom = fieldValue;
                    break;
                case 3:
                    FullExtentRight = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Each field becomes 20 spaces, or an empty string when AutoTrimFields is on.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= this.tFieldCount -1; i++)
            {
                this.tSetFieldValue(i, string.Empty);
            }
        }

        public int tFieldCount
        {
            get 
            {
                return this._fieldCount;
            }
        }
        
        /// <summary>
        /// Copies the source's buffer text; a null or differently named source, or any failure,
        /// blanks all four fields instead.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            //used to clone other items of the same type (sourceRecObj)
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
                // Empties the builder so each read starts fresh.
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // No field here is named VarPortion, so all four are padded to 20 and
                    // appended, giving exactly 80 characters.
                    if (tFieldName(i) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                return GetRecord(tFixedRecLen);

            }
            set 
            {
                // Starts parsing the new value at position 1.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount-1; i++)
                {
                    // Example: a 50-character input fills Top (characters 1 to 20) and Left (21 to
                    // 40). Bottom's slice at 41 needs 20 characters but only 10 remain, so it
                    // fails; Bottom and Right are then set empty, and stored as 20 spaces unless
                    // trimming is on.
                    if (tFieldName(i) != "VarPortion")
                    {
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Full Extent Top
        /// </summary>
        public String FullExtentTop
        {
            get 
            {
                return _fullExtentTop;
            }
            set 
            {
                // Values over 20 characters are cut to 20 and are not trimmed even with
                // AutoTrimFields on. Shorter ones are padded or trimmed. A null value throws when
                // Length is read.
                if (value.Length > 20)
                {
                    _fullExtentTop = value.Substring(0, 20);
                }
                else
                {
                    _fullExtentTop = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// FullExtentLeft
        /// </summary>
        public String FullExtentLeft
        {
            get 
            {
                return _fullExtentLeft;
            }
            set 
            {
                if (value.Length > 20)
                {
                    _fullExtentLeft = value.Substring(0, 20);
                }
                else
                {
                    _fullExtentLeft = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// FullExtentBottom
        /// </summary>
        public String FullExtentBottom
        {
            get 
            {
                return _fullExtentBottom;
            }
            set 
            {
                if (value.Length > 20)
                {
                    _fullExtentBottom = value.Substring(0, 20);
                }
                else
                {
                    _fullExtentBottom = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// FullExtentRight
        /// </summary>
        public String FullExtentRight
        {
            get 
            {
                return _fullExtentRight;
            }
            set 
            {
                if (value.Length > 20)
                {
                    _fullExtentRight = value.Substring(0, 20);
                }
                else
                {
                    _fullExtentRight = GetAutoTrimmedField(value, 20);
                }
            }
        }


        #region helper routines     

        /// <summary>
        /// Trim removes whitespace from both ends, while PadRight only appends spaces up to
        /// fieldLength.
        /// </summary>
        private String GetAutoTrimmedField(string fieldValue, short fieldLength)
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
        /// Slices fieldLength characters at the 1-based position and advances it, or returns the
        /// rest when the length is not positive. Any slicing exception ends the parse with -1 and
        /// returns an empty string.
        /// </summary>
        private String GetField(short fieldLength)
        {
            string field = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);

                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        //variable length - grab the rest of the passed
                        //string
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return field;
        }

        /// <summary>
        /// Pads a short record on the right to smallestLength. A record already at least that long
        /// is returned whole.
        /// </summary>
        private String GetRecord(short smallestLength)
        {
            string record = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    record = _recordToBuild;
                }
            }
            else
            {
                record = _recordToBuild;
            }
            return record;
        }
        #endregion  

    }
}
