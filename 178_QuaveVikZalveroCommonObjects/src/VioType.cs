/*
 * Maps a fixed-width text record of 554 characters to and from 19 string fields held in private
 * members. Each field has a hard-coded index, name, start position and width in the lookup
 * switches. The tRecBuffer getter walks the indices in order, padding each value to its width and
 * concatenating it. The setter walks the same order, slicing the record with a 1-based cursor and
 * passing each slice through the matching property setter. Building and splitting keep their
 * progress in instance fields, so one build or split must finish before another starts on the same
 * object.
 */
using System;
using System.Reflection;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// As a Serializable class, its binary form includes every private member, the build and split
    /// working strings among them.
    /// </summary>
    [Serializable()]
    public class VioType : IDisposable, IZalveroCommonObject
    {
        #region Private Members
        private bool _disposed;

        /// <summary>
        /// Equals the sum of the 19 field widths (5+1+1+1+1+1+1+2+1+1+8+4+7+8+4+7+1+1+499 = 554)
        /// and is the length the tRecBuffer getter pads to, so it must change whenever tFieldLength
        /// does.
        /// </summary>
        private short _fixedRecordLength = 554;
        /// <summary>
        /// Must match the switch cases 0 to 18, since every loop runs indices 0 through _fieldCount
        /// - 1.
        /// </summary>
        private int _fieldCount = 19;
        /// <summary>
        /// Fields start as empty strings rather than padded ones; they stay empty until a setter or
        /// tClearRec runs, though the tRecBuffer getter still pads them on output.
        /// </summary>
        private string _violationType = string.Empty;
        private string _inspectionsYN = string.Empty;
        private string _permitsYN = string.Empty;
        private string _complaintsYN = string.Empty;
        private string _localRefNumNAR = string.Empty;
        private string _stateRefNumNAR = string.Empty;
        private string _otherRefNumNAR = string.Empty;
        private string _defaultPriority = string.Empty;
        private string _narrativesYN = string.Empty;
        private string _nfirsNumNAR = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _phoneEmailYN = string.Empty;
        private string _priorityNAR = string.Empty;
        private string _filler = string.Empty;

        // Members used for record conversion
        private bool _autoTrimFields = false;
        /// <summary>
        /// Record being parsed by GetField, set by PrepGetField.
        /// </summary>
        private string _recordToSplit = null;
        /// <summary>
        /// 1-based position of the next character for GetField, or -1 once the record is used up or
        /// a read failed; from then on GetField returns empty strings until PrepGetField resets it.
        /// </summary>
        private Int16 _nextStartField = 0;
        /// <summary>
        /// Collects the output record between PrepAddToRecord and GetRecord.
        /// </summary>
        private string _recordToBuild = null;
        #endregion

        #region Public Properties
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // Assigning tRecBuffer to itself builds the record and parses it back, so every stored
            // value passes through its setter again under the new mode: turning trimming on
            // changes "AB   " to "AB", and turning it off pads "AB" back to "AB   ".
            set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
        }

        public Int32 tFieldCount { get { return _fieldCount; } }
        public Int16 tFixedRecLen { get { return _fixedRecordLength; } }

        public string tRecBuffer
        {
            get
            {
                // Clears the build buffer; without this the new record would be appended after the
                // previous one.
                PrepAddToRecord();
                for (Int16 i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // PadRight only lengthens, so each piece is exactly the field's width only
                        // because the setters already cut values to that width; a trimmed "AB" in
                        // ViolationType becomes "AB   ". AddToRecord gets -1, so it adds no
                        // further padding.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // A field named VarPortion is appended as it is, with no width applied.
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // With every field at full width the result is already 554 characters; GetRecord
                // pads only a shorter result.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // The cursor starts at 1, and fields must be read in index order, because each
                // GetField advances it by the width just read.
                PrepGetField(value);
                for (Int16 i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Slicing by width from the cursor lines up with tFieldStartPosition only
                        // because fields are read in order. A record too short for a field gives
                        // that field and all later ones an empty string: with a 12-character
                        // record, fields 0 to 6 are read, field 7 needs 2 characters where 1
                        // remains, and fields 7 to 18 get empty strings.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // A VarPortion field takes the rest of the record from the cursor.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        public string ViolationType
        {
            get { return _violationType; }
            set
            {
                // Callers must pass a non-null string, since Length is read first. A longer value
                // is cut to 5 characters and kept as cut even with AutoTrimFields on, so "ABCDEFG"
                // becomes "ABCDE".
                if (value.Length > 5)
                {
                    _violationType = value.Substring(0, 5);
                }
                else
                {
                    // With trimming off, "AB" is stored as "AB   "; with it on, " AB " is stored
                    // as "AB".
                    _violationType = GetAutoTrimmedField(value, 5);
                }
            }
        }

        public string InspectionsYN
        {
            get { return _inspectionsYN; }
            set
            {
                // Same rule for all the one-character fields: "YES" is stored as "Y", and an empty
                // string becomes a single space unless trimming is on.
                if (value.Length > 1)
                {
                    _inspectionsYN = value.Substring(0, 1);
                }
                else
                {
                    _inspectionsYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string PermitsYN
        {
            get { return _permitsYN; }
            set
            {
                if (value.Length > 1)
                {
                    _permitsYN = value.Substring(0, 1);
                }
                else
                {
                    _permitsYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string ComplaintsYN
        {
            get { return _complaintsYN; }
            set
            {
                if (value.Length > 1)
                {
                    _complaintsYN = value.Substring(0, 1);
                }
                else
                {
                    _complaintsYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string LocalRefNumNAR
        {
            get { return _localRefNumNAR; }
            set
            {
                if (value.Length > 1)
                {
                    _localRefNumNAR = value.Substring(0, 1);
                }
                else
                {
                    _localRefNumNAR = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string StateRefNumNAR
        {
            get { return _stateRefNumNAR; }
            set
            {
                if (value.Length > 1)
                {
                    _stateRefNumNAR = value.Substring(0, 1);
                }
                else
                {
                    _stateRefNumNAR = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string OtherRefNumNAR
        {
            get { return _otherRefNumNAR; }
            set
            {
                if (value.Length > 1)
                {
                    _otherRefNumNAR = value.Substring(0, 1);
                }
                else
                {
                    _otherRefNumNAR = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string DefaultPriority
        {
            get { return _defaultPriority; }
            set
            {
                // DefaultPriority is the only two-character field, so "7" is stored as "7 " when
                // trimming is off.
                if (value.Length > 2)
                {
                    _defaultPriority = value.Substring(0, 2);
                }
                else
                {
                    _defaultPriority = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string NarrativesYN
        {
            get { return _narrativesYN; }
            set
            {
                if (value.Length > 1)
                {
                    _narrativesYN = value.Substring(0, 1);
                }
                else
                {
                    _narrativesYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string NfirsNumNAR
        {
            get { return _nfirsNumNAR; }
            set
            {
                if (value.Length > 1)
                {
                    _nfirsNumNAR = value.Substring(0, 1);
                }
                else
                {
                    _nfirsNumNAR = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                // The cut keeps the leading characters, so a longer value keeps only its first 8.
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
            get { return _createdTime; }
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
            get { return _createdID; }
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
            get { return _modifiedDate; }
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
            get { return _modifiedTime; }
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
            get { return _modifiedID; }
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

        public string PhoneEmailYN
        {
            get { return _phoneEmailYN; }
            set
            {
                if (value.Length > 1)
                {
                    _phoneEmailYN = value.Substring(0, 1);
                }
                else
                {
                    _phoneEmailYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string PriorityNAR
        {
            get { return _priorityNAR; }
            set
            {
                if (value.Length > 1)
                {
                    _priorityNAR = value.Substring(0, 1);
                }
                else
                {
                    _priorityNAR = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string Filler
        {
            get { return _filler; }
            set
            {
                // Filler covers 0-based positions 55 to 553, the remainder of the 554-character
                // record.
                if (value.Length > 499)
                {
                    _filler = value.Substring(0, 499);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 499);
                }
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Leaves every field as an empty string and AutoTrimFields off.
        /// </summary>
        public VioType()
        {
        }
        #endregion

        #region IDisposable Members
        public void Dispose()
        {
            // No resources are released; the call only records that disposal happened.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // The flag makes repeated calls do nothing further.
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion

        #region IIMC Common Object Members
        /// <summary>
        /// Index to name; an index outside 0 to 18 gives an empty string.
        /// </summary>
        public string tFieldName(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "ViolationType";
                case 1: return "InspectionsYN";
                case 2: return "PermitsYN";
                case 3: return "ComplaintsYN";
                case 4: return "LocalRefNumNAR";
                case 5: return "StateRefNumNAR";
                case 6: return "OtherRefNumNAR";
                case 7: return "DefaultPriority";
                case 8: return "NarrativesYN";
                case 9: return "NfirsNumNAR";
                case 10: return "CreatedDate";
                case 11: return "CreatedTime";
                case 12: return "CreatedID";
                case 13: return "ModifiedDate";
                case 14: return "ModifiedTime";
                case 15: return "ModifiedID";
                case 16: return "PhoneEmailYN";
                case 17: return "PriorityNAR";
                case 18: return "Filler";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName, using an exact, case-sensitive match; any other name, null
        /// included, gives -1.
        /// </summary>
        public Int16 tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "ViolationType": return 0;
                case "InspectionsYN": return 1;
                case "PermitsYN": return 2;
                case "ComplaintsYN": return 3;
                case "LocalRefNumNAR": return 4;
                case "StateRefNumNAR": return 5;
                case "OtherRefNumNAR": return 6;
                case "DefaultPriority": return 7;
                case "NarrativesYN": return 8;
                case "NfirsNumNAR": return 9;
                case "CreatedDate": return 10;
                case "CreatedTime": return 11;
                case "CreatedID": return 12;
                case "ModifiedDate": return 13;
                case "ModifiedTime": return 14;
                case "ModifiedID": return 15;
                case "PhoneEmailYN": return 16;
                case "PriorityNAR": return 17;
                case "Filler": return 18;
                default: return -1;
            }
        }

        /// <summary>
        /// 0-based offsets, each being the previous start plus the previous width: ViolationType at
        /// 0 with width 5 puts InspectionsYN at 5, and DefaultPriority at 11 with width 2 puts
        /// NarrativesYN at 13. The default of 0 for an unknown index is also a real start, so 0
        /// alone does not show that the index was valid.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 5;
                case 2: return 6;
                case 3: return 7;
                case 4: return 8;
                case 5: return 9;
                case 6: return 10;
                case 7: return 11;
                case 8: return 13;
                case 9: return 14;
                case 10: return 15;
                case 11: return 23;
                case 12: return 27;
                case 13: return 34;
                case 14: return 42;
                case 15: return 46;
                case 16: return 53;
                case 17: return 54;
                case 18: return 55;
                default: return 0;
            }
        }

        /// <summary>
        /// These widths pad on output and slice on input; they must stay in step with each setter's
        /// cut length and with _fixedRecordLength. An unknown index gives 0.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 5;
                case 1: return 1;
                case 2: return 1;
                case 3: return 1;
                case 4: return 1;
                case 5: return 1;
                case 6: return 1;
                case 7: return 2;
                case 8: return 1;
                case 9: return 1;
                case 10: return 8;
                case 11: return 4;
                case 12: return 7;
                case 13: return 8;
                case 14: return 4;
                case 15: return 7;
                case 16: return 1;
                case 17: return 1;
                case 18: return 499;
                default: return 0;
            }
        }

        /// <summary>
        /// Returns the stored value, which is full width unless trimming was on when it was set or
        /// the field was never assigned.
        /// </summary>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return ViolationType;
                case 1: return InspectionsYN;
                case 2: return PermitsYN;
                case 3: return ComplaintsYN;
                case 4: return LocalRefNumNAR;
                case 5: return StateRefNumNAR;
                case 6: return OtherRefNumNAR;
                case 7: return DefaultPriority;
                case 8: return NarrativesYN;
                case 9: return NfirsNumNAR;
                case 10: return CreatedDate;
                case 11: return CreatedTime;
                case 12: return CreatedID;
                case 13: return ModifiedDate;
                case 14: return ModifiedTime;
                case 15: return ModifiedID;
                case 16: return PhoneEmailYN;
                case 17: return PriorityNAR;
                case 18: return Filler;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Goes through the property setters so each value is cut, padded or trimmed by the same
        /// rules; an unknown index is ignored.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: ViolationType = fieldValue; break;
                case 1: InspectionsYN = fieldValue; break;
                case 2: PermitsYN = fieldValue; break;
                case 3: ComplaintsYN = fieldValue; break;
                case 4: LocalRefNumNAR = fieldValue; break;
                case 5: StateRefNumNAR = fieldValue; break;
                case 6: OtherRefNumNAR = fieldValue; break;
                case 7: DefaultPriority = fieldValue; break;
                case 8: NarrativesYN = fieldValue; break;
                case 9: NfirsNumNAR = fieldValue; break;
                case 10: CreatedDate = fieldValue; break;
                case 11: CreatedTime = fieldValue; break;
                case 12: CreatedID = fieldValue; break;
                case 13: ModifiedDate = fieldValue; break;
                case 14: ModifiedTime = fieldValue; break;
                case 15: ModifiedID = fieldValue; break;
                case 16: PhoneEmailYN = fieldValue; break;
                case 17: PriorityNAR = fieldValue; break;
                case 18: Filler = fieldValue; break;
            }
        }

        /// <summary>
        /// Each field becomes spaces of its width, or an empty string when AutoTrimFields is on.
        /// </summary>
        public void tClearRec()
        {
            for (Int16 i = 0; i <= this.tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record's fields by reading its tRecBuffer and parsing that string into
        /// this object; any other input clears this record.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, so a class with the same name in
                    // another namespace gets through here; the property is then looked up on this
                    // type, so GetValue on that object throws and the catch clears the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Parsing an empty record makes the first GetField fail, so every field is
                        // set from an empty string, giving the same result as tClearRec.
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

        /// <summary>
        /// Applies only to values no longer than the field. Trim removes leading as well as
        /// trailing whitespace, so a trimmed value may be shorter than its width and is padded
        /// again when the record is built.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }
        #endregion

        #region Record Concatenation-And-Divining Methods
        private void PrepAddToRecord()
        {
            // Must run before the first AddToRecord, since AddToRecord appends to whatever
            // _recordToBuild holds.
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, Int16 fieldLength)
        {
            // A positive width pads the field to that width, so "A" with width 3 becomes "A  ";
            // zero or a negative width appends it unchanged, which is how tRecBuffer calls it with
            // -1.
            if (fieldLength > 0)
            {
                //  Fixed Length Field...
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                //  Variable Length Field...
                _recordToBuild = _recordToBuild + field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // Positions are 1-based, hence the -1 in each Substring call.
            _nextStartField = 1;
        }

        private string GetField(Int16 fieldLength)
        {
            string returnValue = string.Empty;
            try
            {
                // A cursor of -1 means earlier fields used up or overran the record, so later
                // fields come back empty without touching the string.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        //  Take a fixed-length field...
                        returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        // For example, from 1 past ViolationType's 5 characters to 6, which is
                        // InspectionsYN's 0-based start of 5 plus one.
                        _nextStartField = (Int16)(_nextStartField + fieldLength);
                        // Reading the last character leaves the cursor one past the end, which
                        // marks the record as used up: a 554-character record finishes with the
                        // cursor at 555 and it then becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        //  Take the rest of the record...
                        returnValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Any failure, such as a field running past the end or a null record, ends parsing
                // and returns an empty string for this field; the part of an overrunning field
                // that was present is dropped.
                _nextStartField = -1;
                return string.Empty;
            }
            return returnValue;
        }

        private string GetRecord(Int16 smallestLength)
        {
            string returnValue = string.Empty;
            // A shorter record is padded with spaces to smallestLength, and the Substring keeps
            // exactly that many characters.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnValue = _recordToBuild;
                }
            }
            else
            {
                // A record at least as long as smallestLength is returned unchanged and is never
                // cut.
                returnValue = _recordToBuild;
            }
            return returnValue;
        }
        #endregion
    }
}
