/*
 * Holds one record of fifteen fixed-width string fields, 246 characters in total, followed by an
 * unbounded VarPortion, and converts between those fields and a single text string. Each
 * fixed-width property setter cuts its value to the field's width, then pads it with spaces or,
 * when AutoTrimFields is on, trims it; VarPortion is stored exactly as given. Reading tRecBuffer
 * lays out the fixed fields in index order, each padded to tFieldLength, and appends VarPortion
 * unpadded. Writing it slices the fixed widths off the front and hands whatever remains to
 * VarPortion. All index-based members share one numbering from 0 to 15, and both tRecBuffer loops
 * depend on it.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class MapData : IDisposable, IZalveroCommonObject
    {
        private bool _disposed = false;
        /// <summary>
        /// When true, fixed-width setters trim instead of padding. VarPortion is never trimmed or
        /// padded in either mode.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// Input string being parsed by GetField, set by PrepGetField when tRecBuffer is written.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based read position for GetField. A value of -1 marks that the input ran out or a
        /// slice failed, after which every field read gives an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Output being assembled by AddToRecord during a tRecBuffer read; PrepAddToRecord empties
        /// it first.
        /// </summary>
        private string _recordToBuild;

        //fields
        private short _fixedRecordLength = 246;
        /// <summary>
        /// Counts VarPortion as the sixteenth field. The 246 above covers only the fifteen fixed
        /// fields, which is why tRecBuffer can return text longer than tFixedRecLen.
        /// </summary>
        private int _fieldCount = 16;

        /// <summary>
        /// Fixed-width backing fields start empty and, once set through their properties, hold at
        /// most their width in characters.
        /// </summary>
        private String _autoId = string.Empty;
        private String _createdDate = string.Empty;
        private String _createdTime = string.Empty;
        private String _system = string.Empty;
        private String _dataType = string.Empty;
        private String _iD = string.Empty;
        private String _dataFromDate = string.Empty;
        private String _dataToDate = string.Empty;
        private String _dataTitle = string.Empty;
        private String _fileName = string.Empty;
        private String _dataValueFieldType = string.Empty;
        private String _modifiedDate = string.Empty;
        private String _modifiedTime = string.Empty;
        private String _modifiedID = string.Empty;
        private String _filler = string.Empty;
        /// <summary>
        /// VarPortion has no width limit, no padding and no trimming.
        /// </summary>
        private String _varPortion = string.Empty;

        public bool AutoTrimFields
        {
            get 
            {
                return _autoTrimFields;
            }
            set 
            {
                // Setting the flag first matters: the round trip below runs every fixed field back
                // through its setter, and those setters read the flag to choose between trimming
                // and padding. VarPortion survives unchanged, because the getter appends it whole
                // and the setter hands the remainder straight back to it.
                _autoTrimFields = value;

                //update existing fields per the new setting value
                tRecBuffer = tRecBuffer;
            }
        }

        public MapData()
        {
        }

        /// <summary>
        /// Releases no resources; disposal only records that it happened.
        /// </summary>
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

        /// <summary>
        /// Index 15 returns "VarPortion", the name both tRecBuffer loops test to switch to
        /// variable-length handling. A field under any other name is treated as fixed width there.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "AutoId";
                case 1:
                    return "CreatedDate";
                case 2:
                    return "CreatedTime";
                case 3:
                    return "System";
                case 4:
                    return "DataType";
                case 5:
                    return "ID";
                case 6:
                    return "DataFromDate";
                case 7:
                    return "DataToDate";
                case 8:
                    return "DataTitle";
                case 9:
                    return "FileName";
                case 10:
                    return "DataValueFieldType";
                case 11:
                    return "ModifiedDate";
                case 12:
                    return "ModifiedTime";
                case 13:
                    return "ModifiedID";
                case 14:
                    return "Filler";
                case 15:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }
        
        /// <summary>
        /// Exact, case-sensitive lookup by property name. Unknown or null names return -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "AutoId":
                    return 0;
                case "CreatedDate":
                    return 1;
                case "CreatedTime":
                    return 2;
                case "System":
                    return 3;
                case "DataType":
                    return 4;
                case "ID":
                    return 5;
                case "DataFromDate":
                    return 6;
                case "DataToDate":
                    return 7;
                case "DataTitle":
                    return 8;
                case "FileName":
                    return 9;
                case "DataValueFieldType":
                    return 10;
                case "ModifiedDate":
                    return 11;
                case "ModifiedTime":
                    return 12;
                case "ModifiedID":
                    return 13;
                case "Filler":
                    return 14;
                case "VarPortion":
                    return 15;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// 0-based offset of each field within tRecBuffer. Each offset is the previous offset plus
        /// the previous length: DataTitle at 47 = 39 + 8, and VarPortion at 246, right after the
        /// 100-character Filler that begins at 146. Out-of-range indices give 0, the same as field
        /// 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                
                case 1:
                    return 4;
                
                case 2:
                    return 12;
                
                case 3:
                    return 16;
                
                case 4:
                    return 19;
                
                case 5:
                    return 24;
                
                case 6:
                    return 31;
                
                case 7:
                    return 39;
                
                case 8:
                    return 47;
                
                case 9:
                    return 97;
                
                case 10:
                    return 112;
                
                case 11:
                    return 127;
                
                case 12:
                    return 135;
                
                case 13:
                    return 139;
                
                case 14:
                    return 146;
                
                case 15:
                    return 246;
                
                default:
                    return 0;
            }
        }
        
        /// <summary>
        /// tRecBuffer never uses VarPortion's entry of 16138, because it checks the field name
        /// first and reads or writes that field without a width. All other entries set the slice
        /// and padding sizes and must match the property setters' limits. Unknown indices give 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 4;
                
                case 1:
                    return 8;
                
                case 2:
                    return 4;
                
                case 3:
                    return 3;
                
                case 4:
                    return 5;
                
                case 5:
                    return 7;
                
                case 6:
                    return 8;
                
                case 7:
                    return 8;
                
                case 8:
                    return 50;
                
                case 9:
                    return 15;
                
                case 10:
                    return 15;
                
                case 11:
                    return 8;
                
                case 12:
                    return 4;
                
                case 13:
                    return 7;
                
                case 14:
                    return 100;
                
                case 15:
                    return 16138;
                
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored value, padded or trimmed as AutoTrimFields left it. VarPortion is
        /// returned exactly as set, and unknown indices give an empty string.
        /// </summary>
        public String tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return AutoId;
                case 1:
                    return CreatedDate;
                case 2:
                    return CreatedTime;
                case 3:
                    return System;
                case 4:
                    return DataType;
                case 5:
                    return ID;
                case 6:
                    return DataFromDate;
                case 7:
                    return DataToDate;
                case 8:
                    return DataTitle;
                case 9:
                    return FileName;
                case 10:
                    return DataValueFieldType;
                case 11:
                    return ModifiedDate;
                case 12:
                    return ModifiedTime;
                case 13:
                    return ModifiedID;
                case 14:
                    return Filler;
                case 15:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Delegates to the property setter, so fixed fields are cut and padded or trimmed while
        /// VarPortion takes the value as is. Indices outside 0 to 15 change nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    AutoId = fieldValue;
                    break;
                case 1:
                    CreatedDate = fieldValue;
                    break;
                case 2:
                    CreatedTime = fieldValue;
                    break;
                case 3:
                    System = fieldValue;
                    break;
                case 4:
                    DataType = fieldValue;
                    break;
                case 5:
                    ID = fieldValue;
                    break;
                case 6:
                    DataFromDate = fieldValue;
                    break;
                case 7:
                    DataToDate = fieldValue;
                    break;
                case 8:
                    DataTitle = fieldValue;
                    break;
                case 9:
                    FileName = fieldValue;
                    break;
                case 10:
                    DataValueFieldType = fieldValue;
                    break;
                case 11:
                    ModifiedDate = fieldValue;
                    break;
                case 12:
                    ModifiedTime = fieldValue;
                    break;
                case 13:
                    ModifiedID = fieldValue;
                    break;
                case 14:
                    Filler = fieldValue;
                    break;
                case 15:
                    VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Sets every field to an empty string through tSetFieldValue. Fixed fields then hold
        /// spaces of their full width (DataTitle becomes 50 spaces) unless AutoTrimFields is on,
        /// and VarPortion becomes empty.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= this.tFieldCount ; i++)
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
        /// Copies another record by writing its tRecBuffer text into this one, so the copy includes
        /// VarPortion and is stored under this instance's AutoTrimFields setting.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            //used to clone other items of the same type (sourceRecObj)
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared. A null source, a different name, or
                    // any exception while reading the source's buffer leaves this record blank
                    // through an empty buffer.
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

        /// <summary>
        /// Length of the fixed part only. GetRecord pads up to it but never cuts down to it, so
        /// VarPortion text is kept.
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
                // Clears the builder so this read does not append to the text left by the previous
                // one.
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // Fixed fields are padded to their width here and appended as is, since -1
                    // skips AddToRecord's own padding. VarPortion, found by name, is appended raw,
                    // so its length is whatever it holds.
                    if (tFieldName(i) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // The fixed part is always 246 characters, so GetRecord returns the text
                // unchanged; with VarPortion "abc" the result is 249 characters.
                return GetRecord(tFixedRecLen);

            }
            set 
            {
                // Resets parsing to position 1 of the new value.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount-1; i++)
                {
                    // Fixed fields are sliced in order from position 1, and VarPortion, the last
                    // index, takes everything after character 246. If the input is exactly 246
                    // characters, the position becomes 247 after Filler, exceeds the length and
                    // turns -1, so VarPortion gets an empty string. With 249 characters,
                    // VarPortion gets the last 3. A fixed slice that runs past the end empties
                    // that field and all later ones.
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
        /// AutoId
        /// </summary>
        public String AutoId
        {
            get 
            {
                return _autoId;
            }
            set 
            {
                // Values longer than 4 characters are cut without passing through
                // GetAutoTrimmedField, so they are not trimmed even with AutoTrimFields on.
                // Shorter values are padded to 4 or trimmed. A null value throws when Length is
                // read.
                if (value.Length > 4)
                {
                    _autoId = value.Substring(0, 4);
                }
                else
                {
                    _autoId = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// CreatedDate
        /// </summary>
        public String CreatedDate
        {
            get 
            {
                return _createdDate;
            }
            set 
            {
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// CreatedTime
        /// </summary>
        public String CreatedTime
        {
            get 
            {
                return _createdTime;
            }
            set 
            {
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// System
        /// </summary>
        public String System
        {
            get 
            {
                return _system;
            }
            set 
            {
                // Three-character field matching tFieldLength(3); the same cut, pad or trim rule
                // applies.
                if (value.Length > 3)
                {
                    _system = value.Substring(0, 3);
                }
                else
                {
                    _system = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// DataType
        /// </summary>
        public String DataType
        {
            get 
            {
                return _dataType;
            }
            set 
            {
                if (value.Length > 5)
                {
                    _dataType = value.Substring(0, 5);
                }
                else
                {
                    _dataType = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// ID
        /// </summary>
        public String ID
        {
            get 
            {
                return _iD;
            }
            set 
            {
                // Seven characters wide; ModifiedID uses the same width and rule.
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

        /// <summary>
        /// DataFromDate
        /// </summary>
        public String DataFromDate
        {
            get 
            {
                return _dataFromDate;
            }
            set 
            {
                // Date text is limited to 8 characters; its format is not checked.
                if (value.Length > 8)
                {
                    _dataFromDate = value.Substring(0, 8);
                }
                else
                {
                    _dataFromDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// DataToDate
        /// </summary>
        public String DataToDate
        {
            get 
            {
                return _dataToDate;
            }
            set 
            {
                if (value.Length > 8)
                {
                    _dataToDate = value.Substring(0, 8);
                }
                else
                {
                    _dataToDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// DataTitle
        /// </summary>
        public String DataTitle
        {
            get 
            {
                return _dataTitle;
            }
            set 
            {
                // The widest named field at 50 characters, spanning offsets 47 to 96 in the
                // buffer.
                if (value.Length > 50)
                {
                    _dataTitle = value.Substring(0, 50);
                }
                else
                {
                    _dataTitle = GetAutoTrimmedField(value, 50);
                }
            }
        }

        /// <summary>
        /// FileName
        /// </summary>
        public String FileName
        {
            get 
            {
                return _fileName;
            }
            set 
            {
                // Limited to 15 characters; a longer name keeps only its first 15.
                if (value.Length > 15)
                {
                    _fileName = value.Substring(0, 15);
                }
                else
                {
                    _fileName = GetAutoTrimmedField(value, 15);
                }
            }
        }

        /// <summary>
        /// DataValueFieldType
        /// </summary>
        public String DataValueFieldType
        {
            get 
            {
                return _dataValueFieldType;
            }
            set 
            {
                if (value.Length > 15)
                {
                    _dataValueFieldType = value.Substring(0, 15);
                }
                else
                {
                    _dataValueFieldType = GetAutoTrimmedField(value, 15);
                }
            }
        }

        /// <summary>
        /// ModifiedDate
        /// </summary>
        public String ModifiedDate
        {
            get 
            {
                return _modifiedDate;
            }
            set 
            {
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// ModifiedTime
        /// </summary>
        public String ModifiedTime
        {
            get 
            {
                return _modifiedTime;
            }
            set 
            {
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// ModifiedID
        /// </summary>
        public String ModifiedID
        {
            get 
            {
                return _modifiedID;
            }
            set 
            {
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Filler
        /// </summary>
        public String Filler
        {
            get 
            {
                return _filler;
            }
            set 
            {
                // Although named Filler, this is an ordinary 100-character field that is stored,
                // padded and round-tripped like the others.
                if (value.Length > 100)
                {
                    _filler = value.Substring(0, 100);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 100);
                }
            }
        }

        /// <summary>
        /// VarPortion
        /// </summary>
        public String VarPortion
        {
            get 
            {
                return _varPortion;
            }
            set 
            {
                // Stored as given with no length check. A null kept here does not break a
                // tRecBuffer read, because string concatenation treats null as empty.
                _varPortion = value;
            }
        }


        #region helper routines     

        /// <summary>
        /// Trim strips leading as well as trailing whitespace. PadRight only lengthens, so the
        /// setters cut over-long values before calling this.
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

        /// <summary>
        /// Pads field to fieldLength when that is positive; otherwise it is appended unchanged,
        /// which is how every tRecBuffer call uses it.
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
        /// GetField positions are 1-based, so parsing starts at 1.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// For a fixed slice, returns fieldLength characters from the 1-based position and advances
        /// the position. For a non-positive length, returns the rest of the string and ends the
        /// parse, which is how VarPortion is read. Example: after the fifteen fixed fields the
        /// position is 247. A slice running past the end, or a null input, is caught, ends the
        /// parse and yields an empty string.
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

                        // A position past the end means nothing is left for VarPortion, which then
                        // reads as empty.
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
        /// Pads a built record shorter than smallestLength to that length. Anything at or over it,
        /// including every record that carries VarPortion text, is returned whole.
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
