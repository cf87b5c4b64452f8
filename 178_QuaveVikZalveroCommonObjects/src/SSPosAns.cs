#region Using directives

using System;

#endregion

namespace QuaveVik.Zalvero.Common.Objects
{
    ///<summary>Parameters for SS007: CreateSmartSpeakPositiveAnswer or SS007F</summary>
    [Serializable()]
    public class SSPosAns : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// The ten fixed fields add up to exactly this length: 32+32+1+8+4+7+8+4+7+97 = 200.
        /// VarPortion starts right after them, at index 200.
        /// </summary>
        private short _fixedRecordLength = 200;
        /// <summary>
        /// This must equal the number of cases in the field switches below, because tRecBuffer
        /// walks indexes 0 to tFieldCount - 1.
        /// </summary>
        private int _fieldCount = 11;
        private string _answerID = string.Empty;
        private string _questionID = string.Empty;
        private string _activeYN = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;
        private string _varPortion = string.Empty;

        private bool _autoTrimFields;
        private bool _disposed;
        /// <summary>
        /// Build and parse state is kept on the instance, so one instance must not be read and
        /// written from several threads at once.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based read cursor for GetField. A value of -1 means parsing has stopped, and every
        /// later field reads as empty.
        /// </summary>
        private short _nextStartField = 0;
        private string _recordToBuild;

        ///<summary>Indicates if white space should be trimmed from individual fields when reading / writing record buffers.  This is useful to conserve memory in higher volume applications.</summary>
        public bool AutoTrimFields
        {
            set
            {
                // The flag must be set before the round trip through tRecBuffer, so that every
                // stored field is re-stored under the new rule. Turning it on trims stored values;
                // turning it off pads them back to full width.
                _autoTrimFields = value;
                tRecBuffer = tRecBuffer;
            }
            get { return _autoTrimFields; }
        }

        /// <summary>
        ///     Releases this instance.
        /// </summary>
        public void Dispose()
        {
            // Call the private method, indicating deterministic disposal
            // (ignoring the garbage collector).

            Dispose(true);

            // Suppress finalization, since there's nothing left to do when this object is disposed.

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Nothing is released here; the flag only turns repeated calls into no-ops.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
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

        /// <summary>ALWAYS returns the record as a string that has a length that is at least that of fixedRecordLength.  Setting this parses the string and populates this instance's properties.</summary>
        public string tRecBuffer
        {
            get
            {
                _recordToBuild = string.Empty;

                PrepAddToRecord();

                // Fixed fields are padded to their width before the call, so passing -1 makes
                // AddToRecord append them unchanged. Setters already cut values to width, so the
                // fixed part is always 200 chars and the result is 200 plus the length of
                // VarPortion.
                for (short i = 0; i <= tFieldCount - 1; ++i)
                {
                    if (tFieldName(i) != "VarPortion")
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    else if (tFieldName(i) == "VarPortion")
                        AddToRecord(tGetFieldValue(i), -1);
                }

                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Fields are read in index order from position 1. If the input ends inside a
                // field, that field and all later ones come back empty, and are then padded to
                // width unless AutoTrimFields is on. With 40 chars, AnswerID gets chars 0-31 and
                // the rest are empty. With exactly 200 chars, VarPortion is empty; with 205 it
                // gets the last 5. A null or empty string clears every field this way.
                PrepGetField(value);

                for (short i = 0; i <= tFieldCount - 1; ++i)
                {
                    if (tFieldName(i) != "VarPortion")
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    else if (tFieldName(i) == "VarPortion")
                        tSetFieldValue(i, GetField(-1));

                }
            }
        }


        /// <summary>
        ///     Returns the name of the field at the given field number.
        /// </summary>
        /// <param name="fieldNumber">Zero based index of the field.</param>
        /// <returns>Name of the requested field.</returns>
        /// <remarks>None.</remarks>
        public string tFieldName(short fieldNumber)
        {
            // The field order here must agree with tFieldByName, tFieldStartPosition,
            // tFieldLength, tGetFieldValue and tSetFieldValue. tRecBuffer recognises the variable
            // part only by the name "VarPortion".
            switch (fieldNumber)
            {
                case 0:
                    return "AnswerID";
                case 1:
                    return "QuestionID";
                case 2:
                    return "ActiveYN";
                case 3:
                    return "CreatedDate";
                case 4:
                    return "CreatedTime";
                case 5:
                    return "CreatedID";
                case 6:
                    return "ModifiedDate";
                case 7:
                    return "ModifiedTime";
                case 8:
                    return "ModifiedID";
                case 9:
                    return "Filler";
                case 10:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        ///     Gets the field number for the field of a given name.
        /// </summary>
        /// <param name="fieldName">Name of the field to get the field number for.</param>
        /// <returns>Numeric zero based index of the specified field.</returns>
        /// <remarks>None.</remarks>
        public short tFieldByName(string fieldName)
        {
            // Names match case-sensitively, and an unknown name gives -1.
            switch (fieldName)
            {
                case "AnswerID":
                    return 0;
                case "QuestionID":
                    return 1;
                case "ActiveYN":
                    return 2;
                case "CreatedDate":
                    return 3;
                case "CreatedTime":
                    return 4;
                case "CreatedID":
                    return 5;
                case "ModifiedDate":
                    return 6;
                case "ModifiedTime":
                    return 7;
                case "ModifiedID":
                    return 8;
                case "Filler":
                    return 9;
                case "VarPortion":
                    return 10;
                default:
                    return -1;
            }
        }


        /// <summary>
        ///     Returns the zero based index in the record at which the specified field number starts.
        /// </summary>
        /// <param name="fieldNumber">Numeric zero based index of the specified field number.</param>
        /// <returns>Index of the start of the specified field number.</returns>
        /// <remarks>None.</remarks>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Each start equals the sum of the lengths before it, e.g. ActiveYN starts at 32 + 32
            // = 64 and Filler at 96 + 7 = 103.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 32;
                case 2:
                    return 64;
                case 3:
                    return 65;
                case 4:
                    return 73;
                case 5:
                    return 77;
                case 6:
                    return 84;
                case 7:
                    return 92;
                case 8:
                    return 96;
                case 9:
                    return 103;
                case 10:
                    return 200;
                default:
                    // An unknown field number reports 0, the same start as AnswerID.
                    return 0;
            }
        }

        /// <summary>
        ///     Returns the length (number of bytes) of the field at the given field number.
        /// </summary>
        /// <param name="fieldNumber">Numeric zero based index of the specified field number.</param>
        /// <returns>Length of the specified field number.</returns>
        /// <remarks>None.</remarks>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 32;
                case 1:
                    return 32;
                case 2:
                    return 1;
                case 3:
                    return 8;
                case 4:
                    return 4;
                case 5:
                    return 7;
                case 6:
                    return 8;
                case 7:
                    return 4;
                case 8:
                    return 7;
                case 9:
                    return 97;
                case 10:
                    // In this case the "Length" property is really Min. Length.  In other words, the
                    // Var Portion must be a MINIMUM of n bytes.  It may, however, be in excess of this length.
                    return 16184;
                default:
                    return 0;
            }
        }

        /// <summary>
        ///     Returns the value of the field at the given field number.
        /// </summary>
        /// <param name="fieldNumber">Numeric zero based index of the specified field number.</param>
        /// <returns>Value of the specified field number.</returns>
        /// <remarks>None.</remarks>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return _answerID;
                case 1:
                    return _questionID;
                case 2:
                    return _activeYN;
                case 3:
                    return _createdDate;
                case 4:
                    return _createdTime;
                case 5:
                    return _createdID;
                case 6:
                    return _modifiedDate;
                case 7:
                    return _modifiedTime;
                case 8:
                    return _modifiedID;
                case 9:
                    return _filler;
                case 10:
                    return _varPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        ///     Sets the value of the field at the given field number.
        /// </summary>
        /// <param name="fieldNumber">Numeric zero based index of the specified field number.</param>
        /// <param name="fieldValue">String value to set the given field number to.</param>
        /// <remarks>None.</remarks>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Unknown field numbers are ignored. Every value goes through its property setter, so
            // it is cut, trimmed or padded exactly as a direct assignment would be.
            switch (fieldNumber)
            {
                case 0:
                    AnswerID = fieldValue;
                    break;
                case 1:
                    QuestionID = fieldValue;
                    break;
                case 2:
                    ActiveYN = fieldValue;
                    break;
                case 3:
                    CreatedDate = fieldValue;
                    break;
                case 4:
                    CreatedTime = fieldValue;
                    break;
                case 5:
                    CreatedID = fieldValue;
                    break;
                case 6:
                    ModifiedDate = fieldValue;
                    break;
                case 7:
                    ModifiedTime = fieldValue;
                    break;
                case 8:
                    ModifiedID = fieldValue;
                    break;
                case 9:
                    Filler = fieldValue;
                    break;
                case 10:
                    VarPortion = fieldValue;
                    break;
            }
        }


        /// <summary>Clears all fields of this instance to "null" values: empty strings or zeros.</summary>
        public void tClearRec()
        {
            // Each field is set through its setter. With AutoTrimFields off, a cleared fixed field
            // therefore holds spaces of its full width, e.g. AnswerID becomes 32 spaces, while
            // VarPortion becomes empty.
            for (short i = 0; i <= tFieldCount; ++i)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>Copies the contents of the source object to this instance's properties.</summary>
        /// <param name="sourceRecObj">
        ///     An instance of SSPosAns.  When another object type is passed this instance's fields are all
        ///     set to the "null" value - an empty string or zeros.
        /// </param>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // Types are matched by simple Name only. The copy goes through the source's text
                // record, so each value is re-trimmed or re-padded under this instance's
                // AutoTrimFields. Any exception while reading the source clears this instance
                // instead.
                if (sourceRecObj != null && sourceRecObj.GetType().Name == GetType().Name)
                    tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                else
                    tRecBuffer = string.Empty;
            }
            catch 
            {
                tRecBuffer = string.Empty;
            }
        }

        public string AnswerID
        {
            get { return _answerID; }
            set
            {
                // value must not be null. A value longer than 32 is cut without trimming, even
                // with AutoTrimFields on. A shorter one is trimmed or padded to 32, e.g. "A1"
                // becomes "A1" plus 30 spaces.
                if (value.Length > 32)
                    _answerID = value.Substring(0, 32);
                else
                    _answerID = GetAutoTrimmedField(value, 32);
            }
        }

        public string QuestionID
        {
            get { return _questionID; }
            set
            {
                // Same rule as AnswerID: cut to 32, otherwise trimmed or padded to 32.
                if (value.Length > 32)
                    _questionID = value.Substring(0, 32);
                else
                    _questionID = GetAutoTrimmedField(value, 32);
            }
        }

        public string ActiveYN
        {
            get { return _activeYN; }
            set
            {
                // Only the first char is kept, so "Yes" is stored as "Y".
                if (value.Length > 1)
                    _activeYN = value.Substring(0, 1);
                else
                    _activeYN = GetAutoTrimmedField(value, 1);
            }
        }

        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8)
                    _createdDate = value.Substring(0, 8);
                else
                    _createdDate = GetAutoTrimmedField(value, 8);
            }
        }

        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4)
                    _createdTime = value.Substring(0, 4);
                else
                    _createdTime = GetAutoTrimmedField(value, 4);
            }
        }

        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                if (value.Length > 7)
                    _createdID = value.Substring(0, 7);
                else
                    _createdID = GetAutoTrimmedField(value, 7);
            }
        }

        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8)
                    _modifiedDate = value.Substring(0, 8);
                else
                    _modifiedDate = GetAutoTrimmedField(value, 8);
            }
        }

        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4)
                    _modifiedTime = value.Substring(0, 4);
                else
                    _modifiedTime = GetAutoTrimmedField(value, 4);
            }
        }

        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7)
                    _modifiedID = value.Substring(0, 7);
                else
                    _modifiedID = GetAutoTrimmedField(value, 7);
            }
        }

        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 97)
                    _filler = value.Substring(0, 97);
                else
                    _filler = GetAutoTrimmedField(value, 97);
            }
        }

        public string VarPortion
        {
            get { return _varPortion; }
            set
            {
                // VarPortion has no width limit and is never trimmed or padded. It is stored
                // exactly as given.
                _varPortion = value;
            }
        }


        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A fieldLength of zero or less appends the text unchanged.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// A fieldLength above 0 reads that many chars at the cursor; otherwise the rest of the
        /// record is returned. Any failure, such as a null record or too few chars left, is
        /// swallowed, and this call and all later ones return empty.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string ret = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        ret = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        ret = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch 
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return ret;
        }


        /// <summary>
        /// A shorter build is padded up to smallestLength. A longer one is returned whole, so a
        /// VarPortion beyond char 200 is kept.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string ret = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    ret = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                    ret = _recordToBuild;
            }
            else
            {
                ret = _recordToBuild;
            }
            return ret;
        }

        /// <summary>
        /// Trim removes leading as well as trailing white space, so with AutoTrimFields on " 12 "
        /// is stored as "12".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();
            return fieldValue.PadRight(fieldLength);
        }
    }
}
