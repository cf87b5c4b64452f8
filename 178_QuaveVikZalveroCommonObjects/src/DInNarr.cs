using System;
using System.Linq;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Fixed-width case narrative note record. It holds five padded fields of 1022 characters in
    /// total, followed by an open-ended VarPortion tail.
    /// </summary>
    [Serializable()]
    public class DInNarr : IDisposable, IZalveroCommonObject
    {
        #region private member variables

        private bool _disposed;

        private bool _autoTrimFields;

        private string _recordToSplit, _recordToBuild;
        private short _nextStartField;

        private const short _fixedRecordLength = 1022;
        private const int _fieldCount = 6;

        // By-Value variables
        private string _casenum = string.Empty;
        private string _noteType = string.Empty;
        private string _personNum = string.Empty;
        private string _seq = string.Empty;
        private string _variable = string.Empty;
        private string _varPortion = string.Empty;

        #endregion


        #region public member variables/properties

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Packing and re-splitting the current fields reapplies them under the new mode:
                // with auto-trim on, stored values lose their padding, and with it off, they are
                // padded back to full width.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Gets or sets the entire record as a single string.
        /// </summary>
        public string tRecBuffer
        {
            // Each fixed field is padded to its width, so these fields always take exactly 1022
            // characters (20+1+4+3+994). VarPortion follows unpadded, so the result is longer than
            // 1022 whenever VarPortion is not empty.
            get
            {
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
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
                // Fields are read in order from one cursor. If the input is null or ends inside a
                // fixed field, that field and every later one are set to empty. In padded mode the
                // setters then turn those empties into blanks.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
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

        public string Casenum
        {
            get { return _casenum; }
            set
            {
                // Values longer than 20 are cut and stored as cut, without trimming. Shorter
                // values are trimmed or padded according to AutoTrimFields. A null value throws on
                // Length.
                if (value.Length > 20)
                {
                    _casenum = value.Substring(0, 20);
                    return;
                }
                _casenum = GetAutoTrimmedField(value, 20);
            }
        }

        public string NoteType
        {
            get { return _noteType; }
            set
            {
                if (value.Length > 1)
                {
                    _noteType = value.Substring(0, 1);
                    return;
                }
                _noteType = GetAutoTrimmedField(value, 1);
            }
        }

        public string PersonNum
        {
            get { return _personNum; }
            set
            {
                if (value.Length > 4)
                {
                    _personNum = value.Substring(0, 4);
                    return;
                }
                _personNum = GetAutoTrimmedField(value, 4);
            }
        }

        public string Seq
        {
            get { return _seq; }
            set
            {
                if (value.Length > 3)
                {
                    _seq = value.Substring(0, 3);
                    return;
                }
                _seq = GetAutoTrimmedField(value, 3);
            }
        }

        public string Variable
        {
            get { return _variable; }
            set
            {
                if (value.Length > 994)
                {
                    _variable = value.Substring(0, 994);
                    return;
                }
                _variable = GetAutoTrimmedField(value, 994);
            }
        }

        /// <summary>
        /// VarPortion has no width limit and is never trimmed or padded.
        /// </summary>
        public string VarPortion
        {
            get { return _varPortion; }
            set { _varPortion = value; }
        }

        #endregion


        #region constructors/destructors

        public DInNarr()
        {
            // Do nothing for now.
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the flag is set, because the object holds no resources to release.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion


        #region public methods

        /// <summary>
        /// Returns the number of fields in the record.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Returns the fixed length of this particular record type.
        /// Note: The "Variable" Record section is NOT taken in to 
        /// consideration for this count.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Returns the name of the field based on the field number given.
        /// </summary>
        /// <param name="fieldNumber">The field's number to get the name for.</param>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "Casenum";
                case 1: return "NoteType";
                case 2: return "PersonNum";
                case 3: return "Seq";
                case 4: return "Variable";
                case 5: return "VarPortion";

                default: return string.Empty;
            }
        }

        /// <summary>
        /// Returns the Field's number based on the name given.
        /// </summary>
        /// <param name="fieldName">The field's name to get the number for.</param>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "Casenum": return 0;
                case "NoteType": return 1;
                case "PersonNum": return 2;
                case "Seq": return 3;
                case "Variable": return 4;
                case "VarPortion": return 5;

                default: return -1;
            }
        }

        /// <summary>
        /// Returns the position in the record where each field
        /// begins based on the field number given.
        /// </summary>
        /// <param name="fieldNumber">The field's number to get the starting position for.</param>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Each start is the previous start plus the previous length: 0, 20, 21, 25, 28.
            // VarPortion starts at 1022, the fixed record length.
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 20;
                case 2: return 21;
                case 3: return 25;
                case 4: return 28;
                case 5: return 1022;

                default: return 0;
            }
        }

        /// <summary>
        /// Returns the length of each field based on the field number given.
        /// </summary>
        /// <param name="fieldNumber">The field's number to get the length for.</param>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 20;
                case 1: return 1;
                case 2: return 4;
                case 3: return 3;
                case 4: return 994;
                // Packing and splitting do not use this length, because VarPortion is appended and
                // read as an open-ended tail.
                case 5: return 15362;

                default: return 0;
            }
        }

        /// <summary>
        /// Returns the value of a field based on the field number given.
        /// </summary>
        /// <param name="fieldNumber">The field number to get the value for.</param>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return Casenum;
                case 1: return NoteType;
                case 2: return PersonNum;
                case 3: return Seq;
                case 4: return Variable;
                case 5: return VarPortion;

                default: return string.Empty;
            }
        }

        /// <summary>
        /// Sets the value of a field based on the field number given.
        /// </summary>
        /// <param name="fieldNumber">The field number to set the value of.</param>
        /// <param name="fieldValue">The value for the field.</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: Casenum = fieldValue; break;
                case 1: NoteType = fieldValue; break;
                case 2: PersonNum = fieldValue; break;
                case 3: Seq = fieldValue; break;
                case 4: Variable = fieldValue; break;
                case 5: VarPortion = fieldValue; break;
            }
        }

        /// <summary>
        /// "Clears" the current record by setting each field to empty, or blank.
        /// </summary>
        public void tClearRec()
        {
            // Setting each field to empty leaves it blank-padded to full width unless
            // AutoTrimFields is on.
            for (short i = 0; i <= tFieldCount; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Clones the current object's fields with the source object's field values.
        /// </summary>
        /// <param name="sourceRecObj">The source object to copy from.</param>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the type names are compared, and the buffer is read by reflection
                    // through this type's property. A null source, a different name, or any
                    // failure while reading clears this record instead of throwing.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                tRecBuffer = string.Empty;
            }
        }

        #endregion

        

        /// <summary>
        /// With auto-trim on, the value is stored trimmed. Otherwise it is padded to the field
        /// width, so "A1" in Seq becomes "A1 ".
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
        /// A length of zero or less appends the field as given. The buffer getter always passes -1
        /// and pads the fields itself.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// _nextStartField is 1-based, and -1 marks the end of the record. Once any read runs past
        /// the end, every later call returns empty.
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
                        _nextStartField += fieldLength;
                        // Reading exactly to the last character also ends the record, so a
                        // 1022-character input gives an empty VarPortion.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A length of zero or less takes everything that is left, which is how
                        // VarPortion gets its open-ended tail.
                        result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return result;
        }

        /// <summary>
        /// Pads a shorter record out to smallestLength. A record at or over that length is returned
        /// whole and never truncated.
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

    }
}
