/*
 * Holds one fixed-width 345-character text record as eleven string fields and converts between the
 * two forms. Each property setter caps input at its field width and then either right-pads it with
 * spaces or trims it, depending on AutoTrimFields. Reading tRecBuffer joins the fields in index
 * order, each padded to the width from tFieldLength. Writing it slices the incoming string left to
 * right with the same widths, through a cursor shared by PrepGetField and GetField, and feeds each
 * slice back through tSetFieldValue. The index-based t* methods map field numbers 0 to 10 to
 * names, offsets, widths and values, so generic code can walk the record.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    [System.Serializable]
    public class OffensEx : System.IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Dispose only flips this flag; nothing else is released.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// Defaults to false, so setters pad short values with spaces until AutoTrimFields is
        /// turned on.
        /// </summary>
        private bool _autoTrimFields;

        //Record fields.
        private short _fixedRecordLength = 345;
        /// <summary>
        /// Must equal the number of cases in every t* switch (indexes 0 to 10), because tClearRec
        /// and both halves of tRecBuffer loop this many times. The fixed length of 345 above is the
        /// sum of all widths, 20+3+2+32+32+32+8+4+7+1+204, so a fully built record needs no extra
        /// padding.
        /// </summary>
        private int _fieldCount = 11;
        private string _caseNum = string.Empty;  //Field: 20 - indx 0 - TString - Not computed.
        private string _seq = string.Empty;  //Field: 3 - indx 20 - TString - Not computed.
        private string _caseType = string.Empty;  //Field: 2 - indx 23 - TString - Not computed.
        private string _offenseGUID = string.Empty;  //Field: 32 - indx 25 - TString - Not computed.
        private string _smartCode = string.Empty;  //Field: 32 - indx 57 - TString - Not computed.
        private string _sIN = string.Empty;  //Field: 32 - indx 89 - TString - Not computed.
        private string _finalPrintDate = string.Empty;  //Field: 8 - indx 121 - TString - Not computed.
        private string _finalPrintTime = string.Empty;  //Field: 4 - indx 129 - TString - Not computed.
        private string _finalPrintID = string.Empty;  //Field: 7 - indx 133 - TString - Not computed.
        private string _servedInHand = string.Empty;  //Field: 1 - indx 140 - TString - Not computed.
        private string _filler = string.Empty;  //Field: 204 - indx 141 - TString - Not computed.

        public OffensEx() { }

        /// <summary>
        /// Calls the private overload and tells the garbage collector not to finalize; calls after
        /// the first change nothing.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // The flag must be set before the round trip. Reading tRecBuffer pads every field
                // to full width, and writing it back re-runs each setter under the new mode.
                // Turning trimming on strips stored padding, and turning it off restores it: a SIN
                // stored as "A1" becomes "A1" plus 30 spaces.
                _autoTrimFields = value;
                //Force reassignment to get proper lengths.
                tRecBuffer = tRecBuffer;
            }
        }

        #region Field properties

        public string CaseNum
        {
            get
            {
                return _caseNum;
            }
            set
            {
                // A null value throws here because Length is read first. Input longer than 20 is
                // cut to its first 20 characters without trimming, even when AutoTrimFields is on.
                // Shorter input goes through GetAutoTrimmedField, so "123" becomes "123" plus 17
                // spaces, or "123" when trimming.
                if (value.Length > 20)
                {
                    _caseNum = value.Substring(0, 20);
                }
                else
                {
                    _caseNum = GetAutoTrimmedField(value, 20);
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
                // Same rule with width 3: "12345" is stored as "123", and "7" as "7" plus two
                // spaces unless trimming is on.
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

        public string CaseType
        {
            get
            {
                return _caseType;
            }
            set
            {
                if (value.Length > 2)
                {
                    _caseType = value.Substring(0, 2);
                }
                else
                {
                    _caseType = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string OffenseGUID
        {
            get
            {
                return _offenseGUID;
            }
            set
            {
                if (value.Length > 32)
                {
                    _offenseGUID = value.Substring(0, 32);
                }
                else
                {
                    _offenseGUID = GetAutoTrimmedField(value, 32);
                }
            }
        }

        public string SmartCode
        {
            get
            {
                return _smartCode;
            }
            set
            {
                if (value.Length > 32)
                {
                    _smartCode = value.Substring(0, 32);
                }
                else
                {
                    _smartCode = GetAutoTrimmedField(value, 32);
                }
            }
        }

        public string SIN
        {
            get
            {
                return _sIN;
            }
            set
            {
                if (value.Length > 32)
                {
                    _sIN = value.Substring(0, 32);
                }
                else
                {
                    _sIN = GetAutoTrimmedField(value, 32);
                }
            }
        }

        public string FinalPrintDate
        {
            get
            {
                return _finalPrintDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _finalPrintDate = value.Substring(0, 8);
                }
                else
                {
                    _finalPrintDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string FinalPrintTime
        {
            get
            {
                return _finalPrintTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _finalPrintTime = value.Substring(0, 4);
                }
                else
                {
                    _finalPrintTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string FinalPrintID
        {
            get
            {
                return _finalPrintID;
            }
            set
            {
                if (value.Length > 7)
                {
                    _finalPrintID = value.Substring(0, 7);
                }
                else
                {
                    _finalPrintID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string ServedInHand
        {
            get
            {
                return _servedInHand;
            }
            set
            {
                // With width 1, a value of two or more characters keeps only its first character,
                // and an empty value becomes one space unless trimming is on.
                if (value.Length > 1)
                {
                    _servedInHand = value.Substring(0, 1);
                }
                else
                {
                    _servedInHand = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // This is the last field: its offset of 141 plus its width of 204 reaches the
                // fixed length of 345.
                if (value.Length > 204)
                {
                    _filler = value.Substring(0, 204);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 204);
                }
            }
        }

        #endregion Field properties

        #region Cross-table access support

        /// <summary>
        /// The order of these cases sets the record layout, because tRecBuffer walks indexes
        /// upward. Any index outside 0 to 10 yields an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: { return "CaseNum"; }
                case 1: { return "Seq"; }
                case 2: { return "CaseType"; }
                case 3: { return "OffenseGUID"; }
                case 4: { return "SmartCode"; }
                case 5: { return "SIN"; }
                case 6: { return "FinalPrintDate"; }
                case 7: { return "FinalPrintTime"; }
                case 8: { return "FinalPrintID"; }
                case 9: { return "ServedInHand"; }
                case 10: { return "Filler"; }
                default: { return string.Empty; }
            }
        }

        /// <summary>
        /// Inverse of tFieldName. Matching is case-sensitive, and an unknown name returns -1;
        /// passed on to the other index methods, -1 falls to their defaults.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "CaseNum": { return 0; }
                case "Seq": { return 1; }
                case "CaseType": { return 2; }
                case "OffenseGUID": { return 3; }
                case "SmartCode": { return 4; }
                case "SIN": { return 5; }
                case "FinalPrintDate": { return 6; }
                case "FinalPrintTime": { return 7; }
                case "FinalPrintID": { return 8; }
                case "ServedInHand": { return 9; }
                case "Filler": { return 10; }
                default: { return -1; }
            }
        }

        /// <summary>
        /// Zero-based offsets, each the previous offset plus the previous width, for example 25 +
        /// 32 = 57 for SmartCode. tRecBuffer slices by widths alone, so a width change must be
        /// copied into this table by hand. Unknown indexes return 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: { return 0; }
                case 1: { return 20; }
                case 2: { return 23; }
                case 3: { return 25; }
                case 4: { return 57; }
                case 5: { return 89; }
                case 6: { return 121; }
                case 7: { return 129; }
                case 8: { return 133; }
                case 9: { return 140; }
                case 10: { return 141; }
                default: { return 0; }
            }
        }

        /// <summary>
        /// These widths both pad values on output and slice them on input; an unknown index returns
        /// 0, which tRecBuffer would treat as an empty field.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: { return 20; }
                case 1: { return 3; }
                case 2: { return 2; }
                case 3: { return 32; }
                case 4: { return 32; }
                case 5: { return 32; }
                case 6: { return 8; }
                case 7: { return 4; }
                case 8: { return 7; }
                case 9: { return 1; }
                case 10: { return 204; }
                default: { return 0; }
            }
        }

        /// <summary>
        /// Returns the stored value, which is full width unless trimming was on when it was set.
        /// Unknown indexes give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: { return CaseNum; }
                case 1: { return Seq; }
                case 2: { return CaseType; }
                case 3: { return OffenseGUID; }
                case 4: { return SmartCode; }
                case 5: { return SIN; }
                case 6: { return FinalPrintDate; }
                case 7: { return FinalPrintTime; }
                case 8: { return FinalPrintID; }
                case 9: { return ServedInHand; }
                case 10: { return Filler; }
                default: { return string.Empty; }
            }
        }

        /// <summary>
        /// Assigns through the property setters so truncation and padding still apply; an unknown
        /// index is ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: { CaseNum = fieldValue; break; }
                case 1: { Seq = fieldValue; break; }
                case 2: { CaseType = fieldValue; break; }
                case 3: { OffenseGUID = fieldValue; break; }
                case 4: { SmartCode = fieldValue; break; }
                case 5: { SIN = fieldValue; break; }
                case 6: { FinalPrintDate = fieldValue; break; }
                case 7: { FinalPrintTime = fieldValue; break; }
                case 8: { FinalPrintID = fieldValue; break; }
                case 9: { ServedInHand = fieldValue; break; }
                case 10: { Filler = fieldValue; break; }
                default: { break; }
            }
        }
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }
        /// <summary>
        /// Each field gets an empty string through its setter, so with trimming off every field
        /// becomes spaces of its width and tRecBuffer then reads as 345 spaces.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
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
                // Resets the build buffer so each read produces a fresh string.
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // The value is padded to its width here even when trimming stored it
                        // short, which keeps every later field at its fixed offset. AddToRecord
                        // receives -1 so it appends the piece without padding it again.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

                // Pads a shorter result out to 345; since the widths already sum to 345, this
                // normally returns the joined string unchanged.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Points the cursor at the first character of the new value before slicing.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount- 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // GetField advances a shared cursor, so fields must be read in index
                        // order. If the input ends mid-field, that field and all later ones get an
                        // empty string. A 30-character value fills CaseNum, Seq and CaseType (25
                        // characters); OffenseGUID then needs characters 25 to 56, the slice
                        // fails, and it and the rest become empty. A null value empties every
                        // field.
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
        /// Copies by reading the source's tRecBuffer through reflection and writing it here. The
        /// check compares simple type names only, so a same-named type from another namespace
        /// passes it; GetValue then rejects the mismatched target and the catch clears this record.
        /// A null source, another type or any exception leaves every field empty.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
            catch { tRecBuffer = string.Empty; }
        }
        #endregion Cross-table access support

        #region Record manipulation

        /// <summary>
        /// With trimming on, whitespace goes from both ends and the result may be shorter than the
        /// field; with it off, the value is right-padded. Setters call this only for values no
        /// longer than the width, so the padded result is exactly fieldLength long.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }

            return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Input string currently being sliced by GetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based cursor into _recordToSplit; -1 means the input is used up or a slice failed,
        /// after which GetField returns empty strings.
        /// </summary>
        private short _nextStartField;

        //For building record strings, or for splitting them.
        private string _recordToBuild;

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads the piece first; tRecBuffer passes -1 because it pads beforehand.
        /// Nothing is ever truncated here.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                //Use specified field length.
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
            // The cursor is one-based, so 1 means the first character.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string returnString = string.Empty;
            try
            {
                // Once the cursor is -1, no slicing happens and the empty default is returned.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        //Use specified field length
                        returnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Reading past the last character ends the split: after Filler on a
                        // 345-character record the cursor is 346, so it becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A zero or negative length takes everything from the cursor to the end
                        // and ends the split.
                        returnString = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Any exception, such as a slice running past the end of a short record or a null
                // record, stops further slicing and yields an empty field.
                _nextStartField = -1;
                return string.Empty;
            }
            return returnString;
        }

        /// <summary>
        /// Pads a short build out to smallestLength but never shortens a longer one; with a zero or
        /// negative minimum the build is returned as it is.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string recordToReturn = string.Empty;
            //Pad out if needed.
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
        #endregion Record manipulation
    }
}
