namespace QuaveVik.Zalvero.Common.Objects
{
    using System;
    using System.Reflection;

    /// <summary>
    /// This file was auto generated against
    /// Crew History Status for long window
    /// The record file used to create the interface is "SWEETCRW".
    /// It has 7 fields and is Restricted Length.
    /// </summary>
    [Serializable]
    public class SweetCRWString : IDisposable, IZalveroCommonObject
    {
        #region fields

        private bool _disposed;
        private bool _autoTrimFields;

        /// <summary>
        /// The seven field lengths 3+1+15+1+1+3+11 add up to exactly 35, so the record built by
        /// tRecBuffer is always 35 characters. Changing a field width means changing this total and
        /// every later start position as well.
        /// </summary>
        private short _fixedRecordLength = 35;
        /// <summary>
        /// Must equal the number of cases in tFieldName, tFieldLength and the get and set switches.
        /// The loops in tRecBuffer and tClearRec run over indexes 0 through tFieldCount - 1.
        /// </summary>
        private int _fieldCount = 7;

        private string _recordType = String.Empty;
        private string _inHouseUse = String.Empty;
        private string _callNumber = String.Empty;
        private string _leg = String.Empty;
        private string _patientRank = String.Empty;
        private string _sequence = String.Empty;
        private string _crewID = String.Empty;
        #endregion fields

        #region split support fields
        private string _recordToSplit;
        /// <summary>
        /// This is a one-based cursor into _recordToSplit. A value of -1 means the record has run
        /// out, and every later field reads as empty.
        /// </summary>
        private short _nextStartField;
        #endregion

        #region build support fields
        private string _recordToBuild;
        #endregion

        #region Properties

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The flag is set before the buffer is rewritten because each field setter reads
                // it while the fields are parsed again. Leading spaces do not come back:
                // RecordType " AB" becomes "AB" when trimming is switched on and "AB " when it is
                // switched off again.
                _autoTrimFields = value;
                tRecBuffer = tRecBuffer; // Redo field values to trim them if turning on auto trim, or restore their length if turnning off auto trim
            }
        }

        /// <summary>
        /// Number of fields in this record
        /// </summary>
        public int tFieldCount
        { get { return _fieldCount; } }

        ///<summary>
        /// Smallest number of characters allowed for the record when
        /// this record structure has a fixed length.
        ///</summary>
        public short tFixedRecLen
        { get { return _fixedRecordLength; } }

        public string tRecBuffer
        {
            get
            {
                string tempRecordBuffer = String.Empty;
                // The build starts from an empty string, so nothing from an earlier read of the
                // buffer carries over.
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // Each value is padded to its own field width whatever AutoTrimFields says, so
                    // the columns line up even when the stored values are trimmed.
                    if (tFieldName(i) != "VarPortion") //~==Kludge
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    else if (tFieldName(i) == "VarPortion") //~==Kludge
                        AddToRecord(tGetFieldValue(i), -1);
                }
                // This pads only when the build is shorter than 35. Every field is already padded
                // to its width, so the result is 35 characters as built.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Splitting walks the fields in index order and uses only tFieldLength.
                // tFieldStartPosition is not read here, so the order of the switch cases defines
                // the layout.
                PrepGetField(value);
                // Characters past 35 are ignored. A 20-character record fills RecordType through
                // Leg and leaves PatientRank, Sequence and CrewID empty. A null record empties
                // every field.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion") //~==Kludge
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    else if (tFieldName(i) == "VarPortion") //~==Kludge
                        tSetFieldValue(i, GetField(-1));
                }
            }
        }

        #region Fields

        /// <summary>
        ///Value should be " SCW" */
        /// for the Crew History Status for long interface.
        /// </summary>
        public string RecordType
        {
            get { return _recordType; }
            set
            {
                // A longer value is cut to its first three characters and is not trimmed, even
                // with AutoTrimFields on. Shorter or equal values are trimmed or right-padded to
                // 3. A null value throws NullReferenceException.
                if (value.Length > 3)
                    _recordType = value.Substring(0, 3);
                else
                    _recordType = GetAutoTrimmedField(value, 3);
            }
        }
        /// <summary>
        ///Start of extensions used in house only space
        /// </summary>
        public string InHouseUse
        {
            get { return _inHouseUse; }
            set
            {
                if (value.Length > 1)
                    _inHouseUse = value.Substring(0, 1);
                else
                    _inHouseUse = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        ///System generated call number
        ///** "QueueID" was part of the SWEETBAQ record wich was
        ///changed into the SWEETBAT to add more space for the
        ///ismart to use.It is no
        ///longer being used.
        ///**Call Number Like "2002203491"
        /// </summary>
        public string CallNumber
        {
            get { return _callNumber; }
            set
            {
                // This follows the RecordType rule with a width of 15. With trimming off,
                // "2002203491" is stored as those ten digits plus five spaces.
                if (value.Length > 15)
                    _callNumber = value.Substring(0, 15);
                else
                    _callNumber = GetAutoTrimmedField(value, 15);
            }
        }
        /// <summary>
        ///The number range is from 0 through 9 */
        /// It is used to identify when a call has had a leg
        /// added to it.
        /// </summary>
        public string Leg
        {
            get { return _leg; }
            set
            {
                // Any single character is stored as given. A longer value keeps only its first
                // character.
                if (value.Length > 1)
                    _leg = value.Substring(0, 1);
                else
                    _leg = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        ///The number range is from 0 to 9
        /// and no 2 legs can have the same patient rank.
        /// </summary>
        public string PatientRank
        {
            get { return _patientRank; }
            set
            {
                if (value.Length > 1)
                    _patientRank = value.Substring(0, 1);
                else
                    _patientRank = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        ///*  Used for the Crew History Status and starts at 001
        /// and is incremantal up to 999.Note if the arrives and
        /// end times are the same then it is some kind of garbage
        /// record.
        /// **Latest 2 Digits Of Year, and then 8 Digits of random
        /// numbers
        /// </summary>
        public string Sequence
        {
            get { return _sequence; }
            set
            {
                // Only three characters fit, so a ten-character value keeps its first three.
                if (value.Length > 3)
                    _sequence = value.Substring(0, 3);
                else
                    _sequence = GetAutoTrimmedField(value, 3);
            }
        }
        /// <summary>
        ///Phone Number, Personal ID or Bundy Number */
        /// This is an equipment number like MR 123 , C 123 E 123,
        /// Engine 123. or Ambulance 123 etc.
        /// </summary>
        public string CrewID
        {
            get { return _crewID; }
            set
            {
                // This follows the RecordType rule with a width of 11, the last field, which ends
                // at character 35.
                if (value.Length > 11)
                    _crewID = value.Substring(0, 11);
                else
                    _crewID = GetAutoTrimmedField(value, 11);
            }
        }

        #endregion Fields

        #endregion Properties

        #region Constructor/Destructor

        /// <summary>
        /// Basic blank constructor
        /// </summary>
        public SweetCRWString()
        {
        }

        /// <summary>
        /// Default Desctructor;
        /// Any Items that need an orderly destruct place here
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // This only records that disposal ran. A second call changes nothing.
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion Constructor/Destructor

        #region Methods

        #region build

        #endregion build

        #region field

        /// <summary>
        /// returns the name of the field as a string type
        /// for the given field number.  Note that the first field is field 0
        /// so like the rest of .NET, field indexes are ZERO BASED.  It might be easiest to think
        /// of this method returning an array of names of size tFieldCount().
        /// </summary>
        /// <param name="fieldNumber">field number ZERO BASED</param>
        /// <returns>string equal to the named field</returns>
        public string tFieldName(short fieldNumber)
        {
            // An unknown index gives an empty string, which tFieldByName maps to -1.
            switch (fieldNumber)
            {
                case 0:
                    return "RecordType";
                case 1:
                    return "InHouseUse";
                case 2:
                    return "CallNumber";
                case 3:
                    return "Leg";
                case 4:
                    return "PatientRank";
                case 5:
                    return "Sequence";
                case 6:
                    return "CrewID";
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Returns the index ZERO BASED of the field name passed in as
        /// a string
        /// </summary>
        /// <param name="fieldName">field name</param>
        /// <returns>zero based index integer type short</returns>
        public short tFieldByName(string fieldName)
        {
            // Names match case-sensitively. An unknown name, or null, gives -1.
            switch (fieldName)
            {
                case "RecordType":
                    return 0;
                case "InHouseUse":
                    return 1;
                case "CallNumber":
                    return 2;
                case "Leg":
                    return 3;
                case "PatientRank":
                    return 4;
                case "Sequence":
                    return 5;
                case "CrewID":
                    return 6;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Returns starting character position ZERO BASED for this field.
        /// It is the starting character location of this field within the entire record.
        /// </summary>
        /// <param name="fieldNumber">Field Number</param>
        /// <returns>zero based integer index character position</returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Each start is the previous start plus the previous length. For example, CallNumber
            // starts at 3 + 1 = 4, and CrewID starts at 24 and ends at 24 + 11 = 35. An
            // out-of-range index gives 0, the same as RecordType.
            switch (fieldNumber)
            {
                /// Field: "RecordType"
                case 0:
                    {
                        return 0;
                    }
                /// Field: "InHouseUse"
                case 1:
                    {
                        return 3;
                    }
                /// Field: "CallNumber"
                case 2:
                    {
                        return 4;
                    }
                /// Field: "Leg"
                case 3:
                    {
                        return 19;
                    }
                /// Field: "PatientRank"
                case 4:
                    {
                        return 20;
                    }
                /// Field: "Sequence"
                case 5:
                    {
                        return 21;
                    }
                /// Field: "CrewID"
                case 6:
                    {
                        return 24;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// For restricted length fields this returns length, -1 otherwise.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            // Every field here has a fixed width. An index outside 0 to 6 returns 0.
            switch (fieldNumber)
            {
                /// Field: "RecordType"
                case 0:
                    {
                        return 3;
                    }
                /// Field: "InHouseUse"
                case 1:
                    {
                        return 1;
                    }
                /// Field: "CallNumber"
                case 2:
                    {
                        return 15;
                    }
                /// Field: "Leg"
                case 3:
                    {
                        return 1;
                    }
                /// Field: "PatientRank"
                case 4:
                    {
                        return 1;
                    }
                /// Field: "Sequence"
                case 5:
                    {
                        return 3;
                    }
                /// Field: "CrewID"
                case 6:
                    {
                        return 11;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// return any field from the record as a string.  The caller is responsible for knowing how to
        /// format/interpret the field after it is returned.
        /// Field Index starts at 0.
        /// </summary>
        /// <param name="fieldNumber">field Number, ZERO BASED</param>
        /// <returns>field value as string</returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // An out-of-range index returns an empty string rather than throwing.
            switch (fieldNumber)
            {
                case 0:
                    return RecordType;
                case 1:
                    return InHouseUse;
                case 2:
                    return CallNumber;
                case 3:
                    return Leg;
                case 4:
                    return PatientRank;
                case 5:
                    return Sequence;
                case 6:
                    return CrewID;
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// set any field from the record as a string.  The caller is responsible for knowing how to
        /// format/interpret the field when setting.
        /// Field Index starts at 0.
        /// </summary>
        /// <param name="fieldNumber">field Number, ZERO BASED</param>
        /// <param name="fieldValue">field value as string</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // An out-of-range index is ignored, and nothing is changed.
            switch (fieldNumber)
            {
                case 0:
                    RecordType = fieldValue;
                    break;
                case 1:
                    InHouseUse = fieldValue;
                    break;
                case 2:
                    CallNumber = fieldValue;
                    break;
                case 3:
                    Leg = fieldValue;
                    break;
                case 4:
                    PatientRank = fieldValue;
                    break;
                case 5:
                    Sequence = fieldValue;
                    break;
                case 6:
                    CrewID = fieldValue;
                    break;
            }
        }

        #endregion fields

        /// <summary>
        /// Clears the record and resets all the fields 
        /// to the "Empty" values.  
        /// </summary>
        public void tClearRec()
        {
            // With AutoTrimFields off, each field becomes spaces of its own width. With it on,
            // each field becomes empty. tRecBuffer gives 35 spaces either way.
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, String.Empty);
            }
        }

        /// <summary>
        /// Fill in the current record based on the source record.
        /// The object passed here is a "Sweet" type Zalvero record.
        /// The SweetPlus version should also be filled in at this point.
        /// This object provides a few safety latches to prevent the caller
        /// from trying to fill in this record from an unknown type or
        /// making a mistake in the field lengths or within the actual field values.
        /// </summary>
        /// <param name="sourceRecObj">Source object could be any group of possible
        /// types for this structure 
        /// </param>
        public void tClone(object sourceRecObj)
        {
            // The copy builds the source's 35-character buffer and parses it here, so the copied
            // values follow this instance's AutoTrimFields setting, not the source's.
            try
            {
                // Only the simple type name is compared, so a derived type is rejected. A null or
                // mismatched source leaves this record cleared.
                if (sourceRecObj != null && sourceRecObj.GetType().Name == this.GetType().Name)
                    this.tRecBuffer =
                        (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                else
                    this.tRecBuffer = string.Empty;
            }
            catch
            {
                // Any exception leaves a cleared record. This includes a source with the same type
                // name from another namespace, whose tRecBuffer cannot be read through this type's
                // property.
                this.tRecBuffer = String.Empty;
            }
        }

        #region private helper funcitons

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim removes leading and trailing whitespace. Padding only adds spaces on the right,
            // so leading spaces survive while trimming is off.
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }

        #region subfield build methods
        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // Callers pass -1 after padding the value themselves, so the field is appended as
            // given.
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }
        #endregion subfield build methods

        #region subfield split methods
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is one-based. GetField subtracts one before calling Substring.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string tempValue = String.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // This throws when fewer than fieldLength characters remain, and the catch
                        // then returns empty instead of a partial field. For a 10-character
                        // record, CallNumber comes back empty and its six available characters are
                        // dropped.
                        tempValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // A cursor of exactly 36 after CrewID is the normal end of a full record.
                        // Once it is -1, later calls return empty without reading the string.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        // A length of zero or less takes the rest of the record and ends the walk.
                        tempValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Any failure, including a null record, ends the walk, so every later field is
                // empty too.
                _nextStartField = -1;
                return String.Empty;
            }

            return tempValue;
        }
        #endregion subfield split methods

        #region function get record
        private string GetRecord(short smallestLength)
        {
            string tempValue = String.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                // A minimum of zero or less leaves the record as built. A record longer than the
                // minimum is never cut.
                if (smallestLength > 0)
                    tempValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    tempValue = _recordToBuild;
            }
            else
                tempValue = _recordToBuild;

            return tempValue;
        }
        #endregion function get record

        #endregion private helper funcitons
        #endregion Methods
    }
}
