#region Using directives

using System;

#endregion

namespace QuaveVik.Zalvero.Common.Objects
{
    ///<summary>Parameters for SS005: CreateSmartSpeakQuestion or SS005F</summary>
    [Serializable()]
    public class SSQUESTN : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// The thirteen fixed fields add up to exactly this length: 32+32+1+1+1+8+4+7+8+4+7+2+93 =
        /// 200. VarPortion starts right after them, at index 200.
        /// </summary>
        private short _fixedRecordLength = 200;
        /// <summary>
        /// This must equal the number of cases in the field switches below, because tRecBuffer
        /// walks indexes 0 to tFieldCount - 1.
        /// </summary>
        private int _fieldCount = 14;
        private string _questionID = string.Empty;
        private string _codeID = string.Empty;
        private string _activeYN = string.Empty;
        private string _multiAnswerYN = string.Empty;
        private string _requiredYN = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _rankOrder = string.Empty;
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
                // field, that field and all later ones come back empty, and are then padded unless
                // AutoTrimFields is on. With 70 chars, QuestionID, CodeID and the three one-char
                // flags are read, but CreatedDate needs chars 67-74, so it and every later field
                // are empty. With exactly 200 chars VarPortion is empty; a null or empty string
                // clears every field.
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
                    return "QuestionID";
                case 1:
                    return "CodeID";
                case 2:
                    return "ActiveYN";
                case 3:
                    return "MultiAnswerYN";
                case 4:
                    return "RequiredYN";
                case 5:
                    return "CreatedDate";
                case 6:
                    return "CreatedTime";
                case 7:
                    return "CreatedID";
                case 8:
                    return "ModifiedDate";
                case 9:
                    return "ModifiedTime";
                case 10:
                    return "ModifiedID";
                case 11:
                    return "RankOrder";
                case 12:
                    return "Filler";
                case 13:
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
                case "QuestionID":
                    return 0;
                case "CodeID":
                    return 1;
                case "ActiveYN":
                    return 2;
                case "MultiAnswerYN":
                    return 3;
                case "RequiredYN":
                    return 4;
                case "CreatedDate":
                    return 5;
                case "CreatedTime":
                    return 6;
                case "CreatedID":
                    return 7;
                case "ModifiedDate":
                    return 8;
                case "ModifiedTime":
                    return 9;
                case "ModifiedID":
                    return 10;
                case "RankOrder":
                    return 11;
                case "Filler":
                    return 12;
                case "VarPortion":
                    return 13;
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
            // Each start equals the sum of the lengths before it, e.g. CreatedDate starts at
            // 32+32+1+1+1 = 67 and Filler at 105 + 2 = 107.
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
                    return 66;
                case 5:
                    return 67;
                case 6:
                    return 75;
                case 7:
                    return 79;
                case 8:
                    return 86;
                case 9:
                    return 94;
                case 10:
                    return 98;
                case 11:
                    return 105;
                case 12:
                    return 107;
                case 13:
                    return 200;
                default:
                    // An unknown field number reports 0, the same start as QuestionID.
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
                    return 1;
                case 4:
                    return 1;
                case 5:
                    return 8;
                case 6:
                    return 4;
                case 7:
                    return 7;
                case 8:
                    return 8;
                case 9:
                    return 4;
                case 10:
                    return 7;
                case 11:
                    return 2;
                case 12:
                    return 93;
                case 13:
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
                    return _questionID;
                case 1:
                    return _codeID;
                case 2:
                    return _activeYN;
                case 3:
                    return _multiAnswerYN;
                case 4:
                    return _requiredYN;
                case 5:
                    return _createdDate;
                case 6:
                    return _createdTime;
                case 7:
                    return _createdID;
                case 8:
                    return _modifiedDate;
                case 9:
                    return _modifiedTime;
                case 10:
                    return _modifiedID;
                case 11:
                    return _rankOrder;
                case 12:
                    return _filler;
                case 13:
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
                    QuestionID = fieldValue;
                    break;
                case 1:
                    CodeID = fieldValue;
                    break;
                case 2:
                    ActiveYN = fieldValue;
                    break;
                case 3:
                    MultiAnswerYN = fieldValue;
                    break;
                case 4:
                    RequiredYN = fieldValue;
                    break;
                case 5:
                    CreatedDate = fieldValue;
                    break;
                case 6:
                    CreatedTime = fieldValue;
                    break;
                case 7:
                    CreatedID = fieldValue;
                    break;
                case 8:
                    ModifiedDate = fieldValue;
                    break;
                case 9:
                    ModifiedTime = fieldValue;
                    break;
                case 10:
                    ModifiedID = fieldValue;
                    break;
                case 11:
                    RankOrder = fieldValue;
                    break;
                case 12:
                    Filler = fieldValue;
                    break;
                case 13:
                    VarPortion = fieldValue;
                    break;
            }
        }


        /// <summary>Clears all fields of this instance to "null" values: empty strings or zeros.</summary>
        public void tClearRec()
        {
            // Each field is set through its setter. With AutoTrimFields off, a cleared fixed field
            // therefore holds spaces of its full width, e.g. QuestionID becomes 32 spaces and
            // RankOrder 2 spaces, while VarPortion becomes empty.
            for (short i = 0; i <= tFieldCount; ++i)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>Copies the contents of the source object to this instance's properties.</summary>
        /// <param name="sourceRecObj">
        ///     An instance of SSQUESTN.  When another object type is passed this instance's fields are
        ///     all set to the "null" value - an empty string or zeros.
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

        public string QuestionID
        {
            get { return _questionID; }
            set
            {
                // value must not be null. A value longer than 32 is cut without trimming, even
                // with AutoTrimFields on. A shorter one is trimmed or padded to 32.
                if (value.Length > 32)
                    _questionID = value.Substring(0, 32);
                else
                    _questionID = GetAutoTrimmedField(value, 32);
            }
        }

        public string CodeID
        {
            get { return _codeID; }
            set
            {
                // Same rule as QuestionID: cut to 32, otherwise trimmed or padded to 32.
                if (value.Length > 32)
                    _codeID = value.Substring(0, 32);
                else
                    _codeID = GetAutoTrimmedField(value, 32);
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

        public string MultiAnswerYN
        {
            get { return _multiAnswerYN; }
            set
            {
                // Same one-char rule as ActiveYN.
                if (value.Length > 1)
                    _multiAnswerYN = value.Substring(0, 1);
                else
                    _multiAnswerYN = GetAutoTrimmedField(value, 1);
            }
        }

        public string RequiredYN
        {
            get { return _requiredYN; }
            set
            {
                // Same one-char rule as ActiveYN.
                if (value.Length > 1)
                    _requiredYN = value.Substring(0, 1);
                else
                    _requiredYN = GetAutoTrimmedField(value, 1);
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

        public string RankOrder
        {
            get { return _rankOrder; }
            set
            {
                // RankOrder is kept as 2 chars of text. With AutoTrimFields off, "7" is stored as
                // "7 ", and "123" is cut to "12".
                if (value.Length > 2)
                    _rankOrder = value.Substring(0, 2);
                else
                    _rankOrder = GetAutoTrimmedField(value, 2);
            }
        }

        public string Filler
        {
            get { return _filler; }
            set
            {
                // Filler here is 93 wide, against 97 in the answer record, because MultiAnswerYN,
                // RequiredYN and RankOrder take the other 1 + 1 + 2 = 4 chars.
                if (value.Length > 93)
                    _filler = value.Substring(0, 93);
                else
                    _filler = GetAutoTrimmedField(value, 93);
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
                        // Reaching past the last char stops parsing, so a record of exactly 200
                        // chars leaves VarPortion empty, while 205 chars give it the last 5.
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
        /// Trim removes leading as well as trailing white space, so with AutoTrimFields on " 7" is
        /// stored as "7".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();
            return fieldValue.PadRight(fieldLength);
        }
    }
}
