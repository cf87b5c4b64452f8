/*
 * Stores a 175-character fixed-width record as twelve string fields and converts it to and from
 * one string. Setters cap each value at its width and then either right-pad it or trim it, as
 * AutoTrimFields decides. Reading tRecBuffer joins the fields in index order, each padded to its
 * tFieldLength width. Writing it slices the string left to right with those widths, using a cursor
 * set up by PrepGetField and advanced by GetField, and assigns each slice back through
 * tSetFieldValue. The index-based t* methods expose names, offsets, widths and values for fields 0
 * to 11, so generic code can process the record.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    [System.Serializable]
    public class Officer : System.IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set by the first Dispose call; disposal changes nothing else.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// False by default, so values shorter than their width are stored right-padded with
        /// spaces.
        /// </summary>
        private bool _autoTrimFields;

        //Record fields.
        private short _fixedRecordLength = 175;
        /// <summary>
        /// Must match the twelve cases (0 to 11) of each t* switch, because tClearRec and
        /// tRecBuffer loop this many times. The fixed length of 175 above equals the sum of the
        /// widths, 20+2+2+4+7+8+4+7+8+4+7+102, so a fully built record is already that long.
        /// </summary>
        private int _fieldCount = 12;
        private string _caseNum = string.Empty;  //Field: 20 - indx 0 - TString - Not computed.
        private string _caseType = string.Empty;  //Field: 2 - indx 20 - TString - Not computed.
        private string _officerType = string.Empty;  //Field: 2 - indx 22 - TString - Not computed.
        private string _officerTypeRankingNumber = string.Empty;  //Field: 4 - indx 24 - TString - Not computed.
        private string _officerID = string.Empty;  //Field: 7 - indx 28 - TString - Not computed.
        private string _createdDate = string.Empty;  //Field: 8 - indx 35 - TString - Not computed.
        private string _createdTime = string.Empty;  //Field: 4 - indx 43 - TString - Not computed.
        private string _createdID = string.Empty;  //Field: 7 - indx 47 - TString - Not computed.
        private string _modifiedDate = string.Empty;  //Field: 8 - indx 54 - TString - Not computed.
        private string _modifiedTime = string.Empty;  //Field: 4 - indx 62 - TString - Not computed.
        private string _modifiedID = string.Empty;  //Field: 7 - indx 66 - TString - Not computed.
        private string _filler = string.Empty;  //Field: 102 - indx 73 - TString - Not computed.

        public Officer() { }

        /// <summary>
        /// Runs the private overload and suppresses finalization; later calls have no further
        /// effect.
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
                // Set the flag first, then round-trip the record. The getter pads every field to
                // full width and the setter re-runs each property setter under the new mode, so
                // stored values are trimmed or re-padded to match. An OfficerID stored as "12"
                // with trimming on becomes "12" plus five spaces once trimming is turned off.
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
                // Reading Length first makes a null value throw. Values over 20 characters keep
                // their first 20 untouched, with no trimming even when AutoTrimFields is on.
                // Anything shorter goes to GetAutoTrimmedField: " 42" becomes " 42" plus 17
                // spaces, or "42" with trimming on.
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

        public string CaseType
        {
            get
            {
                return _caseType;
            }
            set
            {
                // Width 2: "ABC" is stored as "AB", and "A" as "A" plus a space unless trimming is
                // on.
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

        public string OfficerType
        {
            get
            {
                return _officerType;
            }
            set
            {
                if (value.Length > 2)
                {
                    _officerType = value.Substring(0, 2);
                }
                else
                {
                    _officerType = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string OfficerTypeRankingNumber
        {
            get
            {
                return _officerTypeRankingNumber;
            }
            set
            {
                // Width 4: "12345" is cut to "1234", and "7" becomes "7" plus three spaces when
                // trimming is off.
                if (value.Length > 4)
                {
                    _officerTypeRankingNumber = value.Substring(0, 4);
                }
                else
                {
                    _officerTypeRankingNumber = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string OfficerID
        {
            get
            {
                return _officerID;
            }
            set
            {
                if (value.Length > 7)
                {
                    _officerID = value.Substring(0, 7);
                }
                else
                {
                    _officerID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string CreatedDate
        {
            get
            {
                return _createdDate;
            }
            set
            {
                // Same rule with width 8; the setter checks only length, so any eight characters
                // are accepted.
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

        public string CreatedTime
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

        public string CreatedID
        {
            get
            {
                return _createdID;
            }
            set
            {
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                }
                else
                {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string ModifiedDate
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

        public string ModifiedTime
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

        public string ModifiedID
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

        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // Last field of the layout: offset 73 plus width 102 reaches the fixed length of
                // 175.
                if (value.Length > 102)
                {
                    _filler = value.Substring(0, 102);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 102);
                }
            }
        }

        #endregion Field properties

        #region Cross-table access support

        /// <summary>
        /// The case order here is the record layout order, since tRecBuffer walks indexes from 0
        /// upward. Indexes outside 0 to 11 return an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: { return "CaseNum"; }
                case 1: { return "CaseType"; }
                case 2: { return "OfficerType"; }
                case 3: { return "OfficerTypeRankingNumber"; }
                case 4: { return "OfficerID"; }
                case 5: { return "CreatedDate"; }
                case 6: { return "CreatedTime"; }
                case 7: { return "CreatedID"; }
                case 8: { return "ModifiedDate"; }
                case 9: { return "ModifiedTime"; }
                case 10: { return "ModifiedID"; }
                case 11: { return "Filler"; }
                default: { return string.Empty; }
            }
        }

        /// <summary>
        /// Reverse lookup of tFieldName. The match is case-sensitive; an unknown name gives -1,
        /// which the other index methods send to their default cases.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "CaseNum": { return 0; }
                case "CaseType": { return 1; }
                case "OfficerType": { return 2; }
                case "OfficerTypeRankingNumber": { return 3; }
                case "OfficerID": { return 4; }
                case "CreatedDate": { return 5; }
                case "CreatedTime": { return 6; }
                case "CreatedID": { return 7; }
                case "ModifiedDate": { return 8; }
                case "ModifiedTime": { return 9; }
                case "ModifiedID": { return 10; }
                case "Filler": { return 11; }
                default: { return -1; }
            }
        }

        /// <summary>
        /// Zero-based offsets, each equal to the previous offset plus the previous width, for
        /// example 47 + 7 = 54 for ModifiedDate. Slicing in tRecBuffer uses only widths, so this
        /// table must be kept in step by hand whenever a width changes. Unknown indexes return 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: { return 0; }
                case 1: { return 20; }
                case 2: { return 22; }
                case 3: { return 24; }
                case 4: { return 28; }
                case 5: { return 35; }
                case 6: { return 43; }
                case 7: { return 47; }
                case 8: { return 54; }
                case 9: { return 62; }
                case 10: { return 66; }
                case 11: { return 73; }
                default: { return 0; }
            }
        }

        /// <summary>
        /// Widths used both to pad output and to slice input; an unknown index gets 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: { return 20; }
                case 1: { return 2; }
                case 2: { return 2; }
                case 3: { return 4; }
                case 4: { return 7; }
                case 5: { return 8; }
                case 6: { return 4; }
                case 7: { return 7; }
                case 8: { return 8; }
                case 9: { return 4; }
                case 10: { return 7; }
                case 11: { return 102; }
                default: { return 0; }
            }
        }

        /// <summary>
        /// Returns the stored value, full width unless trimming was on when it was set; unknown
        /// indexes return an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: { return CaseNum; }
                case 1: { return CaseType; }
                case 2: { return OfficerType; }
                case 3: { return OfficerTypeRankingNumber; }
                case 4: { return OfficerID; }
                case 5: { return CreatedDate; }
                case 6: { return CreatedTime; }
                case 7: { return CreatedID; }
                case 8: { return ModifiedDate; }
                case 9: { return ModifiedTime; }
                case 10: { return ModifiedID; }
                case 11: { return Filler; }
                default: { return string.Empty; }
            }
        }

        /// <summary>
        /// Goes through the property setters so truncation and padding apply; an out-of-range index
        /// does nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: { CaseNum = fieldValue; break; }
                case 1: { CaseType = fieldValue; break; }
                case 2: { OfficerType = fieldValue; break; }
                case 3: { OfficerTypeRankingNumber = fieldValue; break; }
                case 4: { OfficerID = fieldValue; break; }
                case 5: { CreatedDate = fieldValue; break; }
                case 6: { CreatedTime = fieldValue; break; }
                case 7: { CreatedID = fieldValue; break; }
                case 8: { ModifiedDate = fieldValue; break; }
                case 9: { ModifiedTime = fieldValue; break; }
                case 10: { ModifiedID = fieldValue; break; }
                case 11: { Filler = fieldValue; break; }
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
        /// Sends an empty string through each setter, so with trimming off every field becomes
        /// spaces of its width and tRecBuffer reads as 175 spaces; with trimming on every field is
        /// empty.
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
                // Empties the build buffer so each read starts over.
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Padding each value to its width keeps later fields at their fixed
                        // offsets even when trimming stored it short. AddToRecord gets -1 so it
                        // only appends.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

                // Pads a shorter result out to 175; because the widths sum to 175, the joined
                // string normally comes back unchanged.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Stores the input and moves the cursor to its first character.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount- 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // GetField keeps its own cursor, so fields must be read in index order.
                        // When the input ends inside a field, that field and all after it become
                        // empty. A 30-character value fills CaseNum, CaseType, OfficerType and
                        // OfficerTypeRankingNumber (28 characters); OfficerID then needs
                        // characters 28 to 34, the slice fails, and OfficerID and everything after
                        // are emptied. A null value empties every field.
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
        /// Copies the source by reading its tRecBuffer through reflection and assigning it here.
        /// Only simple type names are compared, so a same-named type from another namespace gets
        /// through; GetValue then rejects that target and the catch clears this record. A null
        /// source, a different type or any exception leaves all fields empty.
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
        /// Trimming removes whitespace at both ends and may leave the value shorter than the field;
        /// otherwise the value is right-padded. Setters call this only for values that already fit,
        /// so the padded result has exactly fieldLength characters.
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
        /// The string GetField is currently slicing.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based read position; -1 means slicing has ended, either because the input ran out or
        /// because a slice failed.
        /// </summary>
        private short _nextStartField;

        //For building record strings, or for splitting them.
        private string _recordToBuild;

        /// <summary>
        /// Must run before the first AddToRecord of a build, or pieces from the previous build
        /// would remain.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length right-pads the piece; tRecBuffer passes -1 because it pads beforehand.
        /// Over-long pieces are appended whole.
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
            // Position 1 is the first character, because GetField subtracts one before slicing.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string returnString = string.Empty;
            try
            {
                // With the cursor at -1, nothing is sliced and the empty default comes back.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        //Use specified field length
                        returnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Passing the last character ends the split: after Filler on a
                        // 175-character record the cursor is 176, so it is set to -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A zero or negative length returns the rest of the input and ends the
                        // split.
                        returnString = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Any exception, such as a slice past the end of a short record or a null record,
                // stops all further slicing and yields an empty field.
                _nextStartField = -1;
                return string.Empty;
            }
            return returnString;
        }

        /// <summary>
        /// Pads a short build to smallestLength but never cuts a longer one; a zero or negative
        /// minimum returns the build as it is.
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
