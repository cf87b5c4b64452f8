using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary> A msgosh 2 hub initialise string. </summary>
    [Serializable]
    public class MSGOSHub2HubInitString : IDisposable, IZalveroCommonObject
    {
        #region Properties

        private bool _disposed;
        private bool _autoTrimFields;
        /// <summary>
        /// Header width is 4 + 8 + 4 + 8 + 4 + 8 = 36, which is also VarPortion's start. It must
        /// change together with tFieldStartPosition, tFieldLength and the setter caps.
        /// </summary>
        private readonly short _fixedRecordLength = 36;
        /// <summary>
        /// This count includes VarPortion as field 6. The pack and parse loops run 0 through 6 from
        /// it.
        /// </summary>
        private readonly int _fieldCount = 7;

        private string _oshXAREGIONModTime = string.Empty;
        private string _oshXAREGIONModDate = string.Empty;
        private string _oshXAREFIDModTime = string.Empty;
        private string _oshXAREFIDModDate = string.Empty;
        private string _oshXAIDModTime = string.Empty;
        private string _oshXAIDModDate = string.Empty;
        private string _varPortion = string.Empty;

        /// <summary>
        /// _nextStartField is a 1-based parse position, or -1 once the record is used up or a read
        /// has failed.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;

        /// <summary> Gets or sets automatically trim fields. </summary>
        /// <value> True to automatic trim fields. </value>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set 
            {
                // The flag must be set before the reparse below, because each field's setter trims
                // or pads by it. Trimming drops leading spaces too, and turning it off again does
                // not bring them back.
                _autoTrimFields = value;
                // Have to reset all fields so their lengths are set properly.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary> Gets the number of t fields. </summary>
        /// <value> The number of t fields. </value>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary> Gets the length of the t fixed record. </summary>
        /// <value> The length of the t fixed record. </value>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary> Gets or sets a buffer for record data. </summary>
        /// <value> The t record buffer. </value>
        public string tRecBuffer
        {
            get
            {
                // The six fields are padded to their widths and VarPortion is appended as stored.
                // The setters cap each field, so the header is always exactly 36 characters.
                PrepAddToRecord();
                for (short j = 0; j <= this.tFieldCount - 1; j++)
                {
                    // VarPortion field can contain SPACES and NULLS as part of the
                    // data so don't pad that to fixed length
                    if (this.tFieldName(j) != "VarPortion")
                        this.AddToRecord(this.tGetFieldValue(j).PadRight(this.tFieldLength(j)), -1);
                    else if (this.tFieldName(j) == "VarPortion")
                        this.AddToRecord(this.tGetFieldValue(j), -1);
                }
                // Pads only when shorter than 36. A header with a body is returned whole.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // A record shorter than 36 leaves the field that runs past its end, and all later
                // fields, empty before their setters pad them. Exactly 36 characters leaves
                // VarPortion empty, and 40 gives it the last 4.
                this.PrepGetField(value);
                for (short j = 0; j <= this.tFieldCount - 1; j++)
                {
                    // VarPortion field can contain SPACES and NULLS as part of the
                    // data so don't trim it
                    if (this.tFieldName(j) != "VarPortion")
                        this.tSetFieldValue(j, this.GetField(this.tFieldLength(j)));
                    else if (this.tFieldName(j) == "VarPortion")
                        this.tSetFieldValue(j, this.GetField(-1));
                }
            }
        }

        /// <summary> Gets or sets 'Pad the osh XAREGION Mod Time'. 4 bytes. </summary>
        /// <value> The osh XAREGION Mod time. </value>
        public string oshXAREGIONModTime
        {
            get { return _oshXAREGIONModTime; }
            set 
            {
                // A value longer than 4 is cut to 4 without trimming. A shorter value is trimmed
                // or padded by AutoTrimFields. Null throws. The other setters follow the same rule
                // with their own widths.
                if (value.Length > 4)
                    _oshXAREGIONModTime = value.Substring(0, 4);
                else
                    _oshXAREGIONModTime = this.GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary> Gets or sets 'Pad the osh XAREGION Mod Date'. 8 bytes. </summary>
        /// <value> The osh XAREGION Mod date. </value>
        public string oshXAREGIONModDate
        {
            get { return _oshXAREGIONModDate; }
            set 
            {
                if (value.Length > 8)
                    _oshXAREGIONModDate = value.Substring(0, 8);
                else
                    _oshXAREGIONModDate = this.GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary> Gets or sets 'Pad the osh XAREFID Mod Time'. 4 bytes. </summary>
        /// <value> The osh XAREFID Mod time. </value>
        public string oshXAREFIDModTime
        {
            get { return _oshXAREFIDModTime; }
            set 
            {
                if (value.Length > 4)
                    _oshXAREFIDModTime = value.Substring(0, 4);
                else
                    _oshXAREFIDModTime = this.GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary> Gets or sets 'Pad the osh XAREFID Mod Date'. 8 bytes. </summary>
        /// <value> The osh XAREFID Mod date. </value>
        public string oshXAREFIDModDate
        {
            get { return _oshXAREFIDModDate; }
            set 
            {
                if (value.Length > 8)
                    _oshXAREFIDModDate = value.Substring(0, 8);
                else
                    _oshXAREFIDModDate = this.GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary> Gets or sets 'Pad the osh XAID Mod Time'. 4 bytes. </summary>
        /// <value> The osh XAID Mod time. </value>
        public string oshXAIDModTime
        {
            get { return _oshXAIDModTime; }
            set 
            {
                if (value.Length > 4)
                    _oshXAIDModTime = value.Substring(0, 4);
                else
                    _oshXAIDModTime = this.GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary> Gets or sets 'Pad the osh XAIDMod Date'. 8 bytes. </summary>
        /// <value> The osh XAIDMod date. </value>
        public string oshXAIDModDate
        {
            get { return _oshXAIDModDate; }
            set 
            {
                if (value.Length > 8)
                    _oshXAIDModDate = value.Substring(0, 8);
                else
                    _oshXAIDModDate = this.GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary> Gets or sets the variable length message body (oshVarPortion). 16348 bytes. </summary>
        /// <value> The variable portion. </value>
        public string VarPortion
        {
            get { return _varPortion; }
            set
            {
                // Stored as given, with no cap or padding. Header plus full body is 36 + 16348 =
                // 16384.
                _varPortion = value;
            }
        }

        #endregion
        #region Constructor

        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        public MSGOSHub2HubInitString()
        {
        }

        #endregion
        #region Methods

        /// <summary>
        /// Releases the unmanaged resources used by this instance and optionally releases the managed resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary> Gets the name of the t field. </summary>
        /// <param name="fieldNumber"> Number of fields. </param>
        /// <returns> A string. </returns>
        public string tFieldName(short fieldNumber)
        {
            // Field numbers are the packing order, shared by every lookup table below. An
            // out-of-range number gives an empty name.
            switch (fieldNumber)
            {
                case 0:
                    return "oshXAREGIONModTime";
                case 1:
                    return "oshXAREGIONModDate";
                case 2:
                    return "oshXAREFIDModTime";
                case 3:
                    return "oshXAREFIDModDate";
                case 4:
                    return "oshXAIDModTime";
                case 5:
                    return "oshXAIDModDate";
                case 6:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        /// <summary> Gets the name of the t field by. </summary>
        /// <param name="fieldName"> Name of the field to look up. </param>
        /// <returns> A short as a number. </returns>
        public short tFieldByName(string fieldName)
        {
            // Matching is exact and case-sensitive. An unknown name gives -1.
            switch (fieldName)
            {
                case "oshXAREGIONModTime":
                    return 0;
                case "oshXAREGIONModDate":
                    return 1;
                case "oshXAREFIDModTime":
                    return 2;
                case "oshXAREFIDModDate":
                    return 3;
                case "oshXAIDModTime":
                    return 4;
                case "oshXAIDModDate":
                    return 5;
                case "VarPortion":
                    return 6;
                default:
                    return -1;
            }
        }

        /// <summary> Gets the t field start position. </summary>
        /// <param name="fieldNumber"> Number of fields. </param>
        /// <returns> A short as a number. </returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // These are 0-based offsets, each the previous start plus the previous width; for
            // example, oshXAREFIDModDate starts at 12 + 4 = 16. Packing and parsing go by field
            // order and do not read this table.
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
                    return 24;
                case 5:
                    return 28;
                case 6:
                    return 36;
                default:
                    return 0;
            }
        }

        /// <summary> Gets the length of the t field. </summary>
        /// <param name="fieldNumber"> Number of fields. </param>
        /// <returns> A short as a number. </returns>
        public short tFieldLength(short fieldNumber)
        {
            // These widths must match the setter caps. An out-of-range number gives 0.
            switch (fieldNumber)
            {
                case 0:
                    return 4;
                case 1:
                    return 8;
                case 2:
                    return 4;
                case 3:
                    return 8;
                case 4:
                    return 4;
                case 5:
                    return 8;
                case 6:
                    // Only reported here. The body is packed and parsed whole.
                    return 16348;
                default:
                    return 0;
            }
        }

        /// <summary> Gets the t field value. </summary>
        /// <param name="fieldNumber"> Number of fields. </param>
        /// <returns> A string. </returns>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return oshXAREGIONModTime;
                case 1:
                    return oshXAREGIONModDate;
                case 2:
                    return oshXAREFIDModTime;
                case 3:
                    return oshXAREFIDModDate;
                case 4:
                    return oshXAIDModTime;
                case 5:
                    return oshXAIDModDate;
                case 6:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary> Sets a fields value. </summary>
        /// <param name="fieldNumber"> Number of fields. </param>
        /// <param name="fieldValue">  The field value. </param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    oshXAREGIONModTime = fieldValue;
                    break;
                case 1:
                    oshXAREGIONModDate = fieldValue;
                    break;
                case 2:
                    oshXAREFIDModTime = fieldValue;
                    break;
                case 3:
                    oshXAREFIDModDate = fieldValue;
                    break;
                case 4:
                    oshXAIDModTime = fieldValue;
                    break;
                case 5:
                    oshXAIDModDate = fieldValue;
                    break;
                case 6:
                    VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary> Clears this record to empty/blank/zero. </summary>
        public void tClearRec()
        {
            // The setters pad each header field to spaces unless trimming is on. VarPortion
            // becomes empty.
            for (short i = 0; i <= this.tFieldCount; i++)
                this.tSetFieldValue(i, string.Empty);
        }

        /// <summary> Clones the given record object into this one. </summary>
        /// <param name="sourceRecObj"> Source object to copy. </param>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only type names are compared. Copying packs the source and parses the result
                    // here, so this instance's AutoTrimFields applies.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                        this.tRecBuffer =
                            (string) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    else
                        this.tRecBuffer = string.Empty;
                }
                else
                    this.tRecBuffer = string.Empty;
            }
            catch
            {
                // Any failure, like a null or non-matching source, blanks every field rather than
                // keeping the earlier values.
                this.tRecBuffer = string.Empty;
            }
        }

        /// <summary> Gets the automatic trimmed field. </summary>
        /// <param name="fieldValue">  The field value. </param>
        /// <param name="fieldLength"> Length of the field. </param>
        /// <returns> The auto trimmed field. </returns>
        string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // The dropped padding is restored when tRecBuffer packs the record.
            if (_autoTrimFields)
                return fieldValue.Trim();

            return fieldValue.PadRight(fieldLength);
        }

        /// <summary> Prepare add to record. </summary>
        void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary> Adds a to record to 'fieldLength'. </summary>
        /// <param name="field">       The field. </param>
        /// <param name="fieldLength"> Length of the field. </param>
        void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }

        /// <summary> Prepare to get the field. </summary>
        /// <param name="entireRecord"> The entire record. </param>
        void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary> Gets the field. </summary>
        /// <param name="fieldLength"> Length of the get field. </param>
        /// <returns> The field. </returns>
        string GetField(short fieldLength)
        {
            string returnString = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when too few characters remain. The catch then returns empty and
                        // stops the cursor, so no partial field is returned.
                        returnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        // After field 0 (4 wide) the cursor is 5. It becomes -1 only when nothing
                        // remains.
                        _nextStartField = (short) (_nextStartField + fieldLength);
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        returnString = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }

            return returnString;
        }

        /// <summary> Gets the record. </summary>
        /// <param name="smallestLength"> Minimum length of the smallest. </param>
        /// <returns> The record. </returns>
        string GetRecord(short smallestLength)
        {
            string returnString = string.Empty;

            // Pads only, never cuts: a longer record is returned as built.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    returnString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    returnString = _recordToBuild;
            }
            else
                returnString = _recordToBuild;

            return returnString;
        }

        #endregion
    }
}
