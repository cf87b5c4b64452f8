/*
 * Holds the eighteen fields of a fixed-width, 170-character text record and converts between the
 * record string and those fields. Each property setter fits its value to a fixed width: it pads
 * with spaces, or trims when AutoTrimFields is on, and cuts longer values down to the width.
 * Reading tRecBuffer joins all fields in index order, each padded to its width. Assigning
 * tRecBuffer slices the string with a 1-based cursor and routes each slice back through the
 * setters, so parsed data is clamped the same way. The index-based members share one numbering
 * from 0 to 17, and the record loops, tClearRec and tClone depend on it.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class FlNcicQhString : IDisposable, IZalveroCommonObject
    {
        #region Private Variables
        bool _disposed = false;

        //Private Variables to hold property values:
        bool _autoTrimFields = false;

        /// <summary>
        /// The sum of the widths in tFieldLength: 4+9+10+9+20+20+30+10+1+1+8+15+9+1+20+1+1+1 = 170.
        /// A record built from setter-clamped fields is therefore exactly this long.
        /// </summary>
        private readonly short _fixedRecordLength = 170;
        /// <summary>
        /// The field loops run from 0 to 17, so a new field needs a case in every index switch
        /// below and a matching raise here.
        /// </summary>
        private readonly int _fieldCount = 18;

        private string _msgKey = String.Empty;
        private string _senderOri = String.Empty;
        private string _stateIdNumber = String.Empty;
        private string _fBINumber = String.Empty;
        private string _firstName = String.Empty;
        private string _middleName = String.Empty;
        private string _lastName = String.Empty;
        private string _suffixName = String.Empty;
        private string _race = String.Empty;
        private string _sex = String.Empty;
        private string _dOB = String.Empty;
        private string _miscNumber = String.Empty;
        private string _sSN = String.Empty;
        private string _purpose = String.Empty;
        private string _originCaseNumber = String.Empty;
        private string _imageIndicator = String.Empty;
        private string _relatedSearchHit = String.Empty;
        private string _expandedNameSearch = String.Empty;

        /// <summary>
        /// String being split by GetField; PrepGetField sets it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based read position within _recordToSplit; -1 marks it used up or failed, and every
        /// later GetField call then yields "".
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Record being built by AddToRecord; PrepAddToRecord clears it.
        /// </summary>
        private string _recordToBuild;
        #endregion

        #region Public Properties
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // The round trip through tRecBuffer sends every field through its setter again:
            // turning trimming on shortens a stored 30-character LastName of "ABC" plus 27 spaces
            // to "ABC", and turning it off pads it back.
            set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
        }

        public string MsgKey
        {
            get { return _msgKey; }
            set
            {
                // A null value throws on Length. Values within the width are padded or trimmed,
                // while a longer one just keeps its first 4 characters, untrimmed.
                if (value.Length <= 4) _msgKey = GetAutoTrimmedField(value, 4);
                else _msgKey = value.Substring(0, 4); //4
            }
        }
        public string SenderOri
        {
            get { return _senderOri; }
            set
            {
                if (value.Length <= 9) _senderOri = GetAutoTrimmedField(value, 9);
                else _senderOri = value.Substring(0, 9); //9
            }
        }
        public string StateIdNumber
        {
            get { return _stateIdNumber; }
            set
            {
                if (value.Length <= 10) _stateIdNumber = GetAutoTrimmedField(value, 10);
                else _stateIdNumber = value.Substring(0, 10); //10
            }
        }
        public string FBINumber
        {
            get { return _fBINumber; }
            set
            {
                if (value.Length <= 9) _fBINumber = GetAutoTrimmedField(value, 9);
                else _fBINumber = value.Substring(0, 9); //9
            }
        }
        public string FirstName
        {
            get { return _firstName; }
            set
            {
                // A 25-character value keeps its first 20 characters. A 5-character value becomes
                // 20 characters with trimming off.
                if (value.Length <= 20) _firstName = GetAutoTrimmedField(value, 20);
                else _firstName = value.Substring(0, 20); //20
            }
        }
        public string MiddleName
        {
            get { return _middleName; }
            set
            {
                if (value.Length <= 20) _middleName = GetAutoTrimmedField(value, 20);
                else _middleName = value.Substring(0, 20); //20
            }
        }
        public string LastName
        {
            get { return _lastName; }
            set
            {
                // At 30 characters this is the widest field, filling offsets 72 to 101 of the
                // record.
                if (value.Length <= 30) _lastName = GetAutoTrimmedField(value, 30);
                else _lastName = value.Substring(0, 30); //30
            }
        }
        public string SuffixName
        {
            get { return _suffixName; }
            set
            {
                if (value.Length <= 10) _suffixName = GetAutoTrimmedField(value, 10);
                else _suffixName = value.Substring(0, 10); //10
            }
        }
        public string Race
        {
            get { return _race; }
            set
            {
                if (value.Length <= 1) _race = GetAutoTrimmedField(value, 1);
                else _race = value.Substring(0, 1); //1
            }
        }
        public string Sex
        {
            get { return _sex; }
            set
            {
                if (value.Length <= 1) _sex = GetAutoTrimmedField(value, 1);
                else _sex = value.Substring(0, 1); //1
            }
        }
        public string DOB
        {
            get { return _dOB; }
            set
            {
                // Only the width of 8 is enforced; the content is not checked.
                if (value.Length <= 8) _dOB = GetAutoTrimmedField(value, 8);
                else _dOB = value.Substring(0, 8); //8
            }
        }
        public string MiscNumber
        {
            get { return _miscNumber; }
            set
            {
                if (value.Length <= 15) _miscNumber = GetAutoTrimmedField(value, 15);
                else _miscNumber = value.Substring(0, 15); //15
            }
        }
        public string SSN //No Naming Convention Catch, originally defined as "SSN"
        {
            get { return _sSN; }
            set
            {
                // A value longer than 9 keeps its first 9 characters, and one of up to 9 is padded
                // or trimmed.
                if (value.Length <= 9) _sSN = GetAutoTrimmedField(value, 9);
                else _sSN = value.Substring(0, 9); //9
            }
        }
        public string Purpose
        {
            get { return _purpose; }
            set
            {
                if (value.Length <= 1) _purpose = GetAutoTrimmedField(value, 1);
                else _purpose = value.Substring(0, 1); //1
            }
        }
        public string OriginCaseNumber
        {
            get { return _originCaseNumber; }
            set
            {
                if (value.Length <= 20) _originCaseNumber = GetAutoTrimmedField(value, 20);
                else _originCaseNumber = value.Substring(0, 20); //20
            }
        }
        public string ImageIndicator
        {
            get { return _imageIndicator; }
            set
            {
                if (value.Length <= 1) _imageIndicator = GetAutoTrimmedField(value, 1);
                else _imageIndicator = value.Substring(0, 1); //1
            }
        }
        public string RelatedSearchHit
        {
            get { return _relatedSearchHit; }
            set
            {
                if (value.Length <= 1) _relatedSearchHit = GetAutoTrimmedField(value, 1);
                else _relatedSearchHit = value.Substring(0, 1); //1
            }
        }
        public string ExpandedNameSearch
        {
            get { return _expandedNameSearch; }
            set
            {
                // Like the other one-character fields, a longer value keeps only its first
                // character, so "YES" is stored as "Y".
                if (value.Length <= 1) _expandedNameSearch = GetAutoTrimmedField(value, 1);
                else _expandedNameSearch = value.Substring(0, 1); //1
            }
        }
        #endregion

        public FlNcicQhString()
        {
        }

        #region Destructors
        /// <summary>
        /// Only sets the _disposed flag, once; nothing else is released.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }
        #endregion

        #region IZalveroCommonObject Implementation
        public int tFieldCount => _fieldCount;

        public short tFixedRecLen => _fixedRecordLength;
        /// <summary>
        /// Any index outside 0 to 17 returns an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "MsgKey";
                case 1: return "SenderOri";
                case 2: return "StateIdNumber";
                case 3: return "FBINumber";
                case 4: return "FirstName";
                case 5: return "MiddleName";
                case 6: return "LastName";
                case 7: return "SuffixName";
                case 8: return "Race";
                case 9: return "Sex";
                case 10: return "DOB";
                case 11: return "MiscNumber";
                case 12: return "SSN";
                case 13: return "Purpose";
                case 14: return "OriginCaseNumber";
                case 15: return "ImageIndicator";
                case 16: return "RelatedSearchHit";
                case 17: return "ExpandedNameSearch";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// The match is exact and case-sensitive ("SSN" and "DOB" in capitals), and an unknown name
        /// gives -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "MsgKey": return 0;
                case "SenderOri": return 1;
                case "StateIdNumber": return 2;
                case "FBINumber": return 3;
                case "FirstName": return 4;
                case "MiddleName": return 5;
                case "LastName": return 6;
                case "SuffixName": return 7;
                case "Race": return 8;
                case "Sex": return 9;
                case "DOB": return 10;
                case "MiscNumber": return 11;
                case "SSN": return 12;
                case "Purpose": return 13;
                case "OriginCaseNumber": return 14;
                case "ImageIndicator": return 15;
                case "RelatedSearchHit": return 16;
                case "ExpandedNameSearch": return 17;
                default: return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each the previous offset plus the previous width: Race at 102+10 =
        /// 112, Sex at 113, DOB at 114. An out-of-range index returns 0, like MsgKey.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 4;
                case 2: return 13;
                case 3: return 23;
                case 4: return 32;
                case 5: return 52;
                case 6: return 72;
                case 7: return 102;
                case 8: return 112;
                case 9: return 113;
                case 10: return 114;
                case 11: return 122;
                case 12: return 137;
                case 13: return 146;
                case 14: return 147;
                case 15: return 167;
                case 16: return 168;
                case 17: return 169;
                default: return 0;
            }
        }

        /// <summary>
        /// An out-of-range index returns a width of 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 4;
                case 1: return 9;
                case 2: return 10;
                case 3: return 9;
                case 4: return 20;
                case 5: return 20;
                case 6: return 30;
                case 7: return 10;
                case 8: return 1;
                case 9: return 1;
                case 10: return 8;
                case 11: return 15;
                case 12: return 9;
                case 13: return 1;
                case 14: return 20;
                case 15: return 1;
                case 16: return 1;
                case 17: return 1;
                default: return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return MsgKey;
                case 1: return SenderOri;
                case 2: return StateIdNumber;
                case 3: return FBINumber;
                case 4: return FirstName;
                case 5: return MiddleName;
                case 6: return LastName;
                case 7: return SuffixName;
                case 8: return Race;
                case 9: return Sex;
                case 10: return DOB;
                case 11: return MiscNumber;
                case 12: return SSN;
                case 13: return Purpose;
                case 14: return OriginCaseNumber;
                case 15: return ImageIndicator;
                case 16: return RelatedSearchHit;
                case 17: return ExpandedNameSearch;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Indices outside 0 to 17 are ignored silently. The rest go through the setters, so width
        /// limits and trimming apply.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: MsgKey = fieldValue; break; //4
                case 1: SenderOri = fieldValue; break; //9
                case 2: StateIdNumber = fieldValue; break; //10
                case 3: FBINumber = fieldValue; break; //9
                case 4: FirstName = fieldValue; break; //20
                case 5: MiddleName = fieldValue; break; //20
                case 6: LastName = fieldValue; break; //30
                case 7: SuffixName = fieldValue; break; //10
                case 8: Race = fieldValue; break; //1
                case 9: Sex = fieldValue; break; //1
                case 10: DOB = fieldValue; break; //8
                case 11: MiscNumber = fieldValue; break; //15
                case 12: SSN = fieldValue; break; //9
                case 13: Purpose = fieldValue; break; //1
                case 14: OriginCaseNumber = fieldValue; break; //20
                case 15: ImageIndicator = fieldValue; break; //1
                case 16: RelatedSearchHit = fieldValue; break; //1
                case 17: ExpandedNameSearch = fieldValue; break; //1
            }
        }

        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                for (short i = 0; i <= (tFieldCount - 1); i++)
                {
                    // No field name here is "VarPortion", so every field is padded to its width in
                    // this branch and then appended unchanged (length -1).
                    if (tFieldName(i) != "VarPortion")
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    else if (tFieldName(i) == "VarPortion")
                        AddToRecord(tGetFieldValue(i), -1);
                }
                // GetRecord only pads a record shorter than 170 characters and leaves a longer one
                // as it is.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // The cursor restarts at position 1, so parsing always begins at the start of
                // value.
                PrepGetField(value);
                for (short i = 0; i <= (tFieldCount - 1); i++)
                {
                    // A 122-character value fills every field through DOB (offsets 114-121); the
                    // cursor then moves past the end, and MiscNumber through ExpandedNameSearch
                    // receive "".
                    if (tFieldName(i) != "VarPortion")
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    else if (tFieldName(i) == "VarPortion")
                        tSetFieldValue(i, GetField(-1));
                }
            }
        }

        /// <summary>
        /// Every field gets "", stored as blanks of its width, or as "" when AutoTrimFields is on.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= (tFieldCount - 1); i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies a source record of the same type name by reading its tRecBuffer via reflection
        /// and assigning it here. A null source, another type name, or any exception clears this
        /// record instead, because assigning "" makes every field read fail.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Types with the same name in different namespaces pass this check.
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
            catch
            {
                tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// With trimming on, both ends are stripped, and a shorter result is only padded again when
        /// the record is rebuilt.
        /// </summary>
        string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }

        void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A non-positive fieldLength appends the piece unchanged, which is how tRecBuffer calls it
        /// after padding.
        /// </summary>
        void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            else
                _recordToBuild = _recordToBuild + field;
        }

        void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // Positions are 1-based, so GetField subtracts 1 before calling Substring.
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor by that amount; a length
        /// of zero or less returns the rest of the string and stops the cursor. Reading MsgKey from
        /// position 1 returns characters 0-3 and leaves the cursor at 5.
        /// </summary>
        string GetField(short fieldLength)
        {
            var returnField = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // After ExpandedNameSearch in a 170-character record the cursor is 171,
                        // which is past the end, so it becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        returnField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A slice past the end or a null record lands here; the cursor is disabled so all
                // later fields are empty too.
                _nextStartField = -1;
                return string.Empty;
            }
            return returnField;
        }

        /// <summary>
        /// A shorter record is padded to smallestLength. A record that is already long enough, or a
        /// non-positive smallestLength, passes through unchanged.
        /// </summary>
        string GetRecord(short smallestLength)
        {
            string retVal;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    retVal = _recordToBuild;
            }
            else
            {
                retVal = _recordToBuild;
            }

            return retVal;
        }
        #endregion
    }
}
