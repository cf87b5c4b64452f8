namespace QuaveVik.Zalvero.Common.Objects
{
    using System;
    using System.Reflection;

    /// <summary>
    /// This file was auto generated against
    /// History of Billing Events Extended
    /// The record file used to create the interface is "SWEETEVH".
    /// It has 16 fields and is Restricted Length.
    /// </summary>
    [Serializable]
    public class SweetEVHString : IDisposable, IZalveroCommonObject
    {
        #region fields
        private bool _disposed;
        private bool _autoTrimFields;

        /// <summary>
        /// The sixteen field lengths 3+1+15+1+1+14+7+7+11+11+11+11+1+7+11+11 add up to 123, so
        /// tRecBuffer always returns exactly 123 characters. Widening any field means changing this
        /// total and every start position after it.
        /// </summary>
        private short _fixedRecordLength = 123;
        /// <summary>
        /// Must equal the number of cases in tFieldName, tFieldLength, tGetFieldValue and
        /// tSetFieldValue. The loops run over indexes 0 through 15.
        /// </summary>
        private int _fieldCount = 16;

        private string _recordType = String.Empty;
        private string _inHouseUse = String.Empty;
        private string _callNumber = String.Empty;
        private string _leg = String.Empty;
        private string _patientRank = String.Empty;
        private string _eventDateTime = String.Empty;
        private string _batchNumber = String.Empty;
        private string _batchItem = String.Empty;
        private string _scheduleID = String.Empty;
        private string _eventID = String.Empty;
        private string _formId = String.Empty;
        private string _creatingUserID = String.Empty;
        private string _rebillIndicatorYN = String.Empty;
        private string _ballance = String.Empty;
        private string _currentPayorID = String.Empty;
        private string _future = String.Empty;
        #endregion fields

        #region split support fields
        private string _recordToSplit;
        /// <summary>
        /// This is a one-based position of the next unread character. A value of -1 means the
        /// record is exhausted, and later fields read as empty.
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
                // The flag must be set before the buffer is rewritten because every field setter
                // consults it during the reparse. With trimming off, BatchNumber "123" is held as
                // "123" plus four spaces. Switching trimming on gives "123", and switching it off
                // again pads back to seven. A leading space removed by trimming is not restored.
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
                // The build starts from an empty string, so each read produces a fresh record.
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // Every value is right-padded to its width here, so the 123-character layout
                    // holds whether the stored values are trimmed or not.
                    if (tFieldName(i) != "VarPortion") //~==Kludge
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    else if (tFieldName(i) == "VarPortion") //~==Kludge
                        AddToRecord(tGetFieldValue(i), -1);
                }
                // The padding to 123 applies only to a shorter build. Since each of the sixteen
                // fields is already padded to its width, the result is 123 characters as built.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Splitting consumes tFieldLength characters per field in index order. Start
                // positions are not consulted, so field order alone fixes where each value is read
                // from.
                PrepGetField(value);
                // Characters past 123 are ignored. A 35-character record fills RecordType through
                // EventDateTime and leaves the ten later fields empty. A 50-character record also
                // fills BatchNumber and BatchItem. ScheduleID would then need characters 49
                // through 59, so it comes back empty along with every field after it.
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
        ///Value should be " SEV" */
        /// for the History of Billing Events Extended interface.
        /// </summary>
        public string RecordType
        {
            get { return _recordType; }
            set
            {
                // A value longer than three characters is cut to its first three and is not
                // trimmed, even with AutoTrimFields on. Other values are trimmed or right-padded
                // to 3. A null value throws NullReferenceException.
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
                // This follows the same rule as RecordType with a width of 15.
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
        ///** YYYYMMDDHHMMSS
        /// </summary>
        public string EventDateTime
        {
            get { return _eventDateTime; }
            set
            {
                // Fourteen characters fit the YYYYMMDDHHMMSS layout. The value is stored as text
                // with no date check, so any string is accepted and cut to 14.
                if (value.Length > 14)
                    _eventDateTime = value.Substring(0, 14);
                else
                    _eventDateTime = GetAutoTrimmedField(value, 14);
            }
        }
        /// <summary>
        ///System Generated Batch Number
        /// </summary>
        public string BatchNumber
        {
            get { return _batchNumber; }
            set
            {
                // The width is 7, and the value is stored as text with no numeric check.
                if (value.Length > 7)
                    _batchNumber = value.Substring(0, 7);
                else
                    _batchNumber = GetAutoTrimmedField(value, 7);
            }
        }
        /// <summary>
        ///Item number within a Batch
        /// </summary>
        public string BatchItem
        {
            get { return _batchItem; }
            set
            {
                // The width is 7, the same as BatchNumber, and the two fields sit side by side at
                // characters 35 and 42.
                if (value.Length > 7)
                    _batchItem = value.Substring(0, 7);
                else
                    _batchItem = GetAutoTrimmedField(value, 7);
            }
        }
        /// <summary>
        ///Future support.this could be a crew ScheduleID.
        /// </summary>
        public string ScheduleID
        {
            get { return _scheduleID; }
            set
            {
                // The width is 11. Longer values keep their first 11 characters.
                if (value.Length > 11)
                    _scheduleID = value.Substring(0, 11);
                else
                    _scheduleID = GetAutoTrimmedField(value, 11);
            }
        }
        /// <summary>
        ///TC_History_Event Code */
        /// Billing Event ID
        /// Changed from the numeric code value to the Sweet
        /// String code value.
        /// </summary>
        public string EventID
        {
            get { return _eventID; }
            set
            {
                // The event code is held as text. A code longer than 11 characters keeps its first
                // 11.
                if (value.Length > 11)
                    _eventID = value.Substring(0, 11);
                else
                    _eventID = GetAutoTrimmedField(value, 11);
            }
        }
        /// <summary>
        ///Future Support
        /// </summary>
        public string FormId
        {
            get { return _formId; }
            set
            {
                // The width is 11, and the value is stored as given.
                if (value.Length > 11)
                    _formId = value.Substring(0, 11);
                else
                    _formId = GetAutoTrimmedField(value, 11);
            }
        }
        /// <summary>
        ///Future Support
        ///** Typically 'BILLING'
        ///* User that entered event
        /// </summary>
        public string CreatingUserID
        {
            get { return _creatingUserID; }
            set
            {
                // The width is 11. A user ID such as "BILLING" is padded with four spaces when
                // trimming is off.
                if (value.Length > 11)
                    _creatingUserID = value.Substring(0, 11);
                else
                    _creatingUserID = GetAutoTrimmedField(value, 11);
            }
        }
        /// <summary>
        ///Future Support
        ///** "Y" or "N"
        /// </summary>
        public string RebillIndicatorYN
        {
            get { return _rebillIndicatorYN; }
            set
            {
                // Any single character is kept, and nothing limits it to Y or N. A value such as
                // "YES" keeps only "Y".
                if (value.Length > 1)
                    _rebillIndicatorYN = value.Substring(0, 1);
                else
                    _rebillIndicatorYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        ///Reference HTH_Running_Balance Future Support May
        ///**Also Anystring like "INSURANCE or INSURED"
        ///*Credit Or Debit Amount.
        /// </summary>
        public string Ballance
        {
            get { return _ballance; }
            set
            {
                // Amounts are stored as text with no numeric check, so a sign or decimal point
                // uses part of the seven characters. For example, "-1234.5" fills all seven,
                // "-12345.67" is cut to "-12345.", and "INSURANCE" becomes "INSURAN".
                if (value.Length > 7)
                    _ballance = value.Substring(0, 7);
                else
                    _ballance = GetAutoTrimmedField(value, 7);
            }
        }
        /// <summary>
        ///Any String
        /// </summary>
        public string CurrentPayorID
        {
            get { return _currentPayorID; }
            set
            {
                // The width is 11, and any text is accepted.
                if (value.Length > 11)
                    _currentPayorID = value.Substring(0, 11);
                else
                    _currentPayorID = GetAutoTrimmedField(value, 11);
            }
        }
        /// <summary>
        ///Asit/Medic/BLS/ALS/BCP/NCP/PL1/PL2/Transport/*Anything
        /// Adjusted Credit or Debit Amount "XXXXXXX"
        /// </summary>
        public string Future
        {
            get { return _future; }
            set
            {
                // This is the last field. It starts at 112 and fills the record out to 123.
                if (value.Length > 11)
                    _future = value.Substring(0, 11);
                else
                    _future = GetAutoTrimmedField(value, 11);
            }
        }

        #endregion Fields

        #endregion Properties

        #region Constructor/Destructor

        /// <summary>
        /// Basic blank constructor
        /// </summary>
        public SweetEVHString()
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
            // This only records that disposal ran. Repeated calls change nothing.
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
            // An index outside 0 to 15 gives an empty string, which tFieldByName maps to -1.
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
                    return "EventDateTime";
                case 6:
                    return "BatchNumber";
                case 7:
                    return "BatchItem";
                case 8:
                    return "ScheduleID";
                case 9:
                    return "EventID";
                case 10:
                    return "FormId";
                case 11:
                    return "CreatingUserID";
                case 12:
                    return "RebillIndicatorYN";
                case 13:
                    return "Ballance";
                case 14:
                    return "CurrentPayorID";
                case 15:
                    return "Future";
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
            // The comparison is case-sensitive, so "FormID" does not match "FormId". Unknown names
            // and null give -1.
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
                case "EventDateTime":
                    return 5;
                case "BatchNumber":
                    return 6;
                case "BatchItem":
                    return 7;
                case "ScheduleID":
                    return 8;
                case "EventID":
                    return 9;
                case "FormId":
                    return 10;
                case "CreatingUserID":
                    return 11;
                case "RebillIndicatorYN":
                    return 12;
                case "Ballance":
                    return 13;
                case "CurrentPayorID":
                    return 14;
                case "Future":
                    return 15;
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
            // Each start equals the previous start plus the previous width. For example,
            // EventDateTime starts at 21 and ends at 35, where BatchNumber starts, and Future
            // starts at 112 and ends at 112 + 11 = 123. An out-of-range index gives 0.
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
                /// Field: "EventDateTime"
                case 5:
                    {
                        return 21;
                    }
                /// Field: "BatchNumber"
                case 6:
                    {
                        return 35;
                    }
                /// Field: "BatchItem"
                case 7:
                    {
                        return 42;
                    }
                /// Field: "ScheduleID"
                case 8:
                    {
                        return 49;
                    }
                /// Field: "EventID"
                case 9:
                    {
                        return 60;
                    }
                /// Field: "FormId"
                case 10:
                    {
                        return 71;
                    }
                /// Field: "CreatingUserID"
                case 11:
                    {
                        return 82;
                    }
                /// Field: "RebillIndicatorYN"
                case 12:
                    {
                        return 93;
                    }
                /// Field: "Ballance"
                case 13:
                    {
                        return 94;
                    }
                /// Field: "CurrentPayorID"
                case 14:
                    {
                        return 101;
                    }
                /// Field: "Future"
                case 15:
                    {
                        return 112;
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
            // All sixteen fields have fixed widths. An index outside 0 to 15 returns 0.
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
                /// Field: "EventDateTime"
                case 5:
                    {
                        return 14;
                    }
                /// Field: "BatchNumber"
                case 6:
                    {
                        return 7;
                    }
                /// Field: "BatchItem"
                case 7:
                    {
                        return 7;
                    }
                /// Field: "ScheduleID"
                case 8:
                    {
                        return 11;
                    }
                /// Field: "EventID"
                case 9:
                    {
                        return 11;
                    }
                /// Field: "FormId"
                case 10:
                    {
                        return 11;
                    }
                /// Field: "CreatingUserID"
                case 11:
                    {
                        return 11;
                    }
                /// Field: "RebillIndicatorYN"
                case 12:
                    {
                        return 1;
                    }
                /// Field: "Ballance"
                case 13:
                    {
                        return 7;
                    }
                /// Field: "CurrentPayorID"
                case 14:
                    {
                        return 11;
                    }
                /// Field: "Future"
                case 15:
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
            // An out-of-range index returns an empty string.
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
                    return EventDateTime;
                case 6:
                    return BatchNumber;
                case 7:
                    return BatchItem;
                case 8:
                    return ScheduleID;
                case 9:
                    return EventID;
                case 10:
                    return FormId;
                case 11:
                    return CreatingUserID;
                case 12:
                    return RebillIndicatorYN;
                case 13:
                    return Ballance;
                case 14:
                    return CurrentPayorID;
                case 15:
                    return Future;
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
            // An out-of-range index is ignored without error.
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
                    EventDateTime = fieldValue;
                    break;
                case 6:
                    BatchNumber = fieldValue;
                    break;
                case 7:
                    BatchItem = fieldValue;
                    break;
                case 8:
                    ScheduleID = fieldValue;
                    break;
                case 9:
                    EventID = fieldValue;
                    break;
                case 10:
                    FormId = fieldValue;
                    break;
                case 11:
                    CreatingUserID = fieldValue;
                    break;
                case 12:
                    RebillIndicatorYN = fieldValue;
                    break;
                case 13:
                    Ballance = fieldValue;
                    break;
                case 14:
                    CurrentPayorID = fieldValue;
                    break;
                case 15:
                    Future = fieldValue;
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
            // Every field goes through its setter, so with trimming off each becomes spaces of its
            // own width. Either way, tRecBuffer then returns 123 spaces.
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
            // The copy travels through the source's 123-character buffer, so the values are parsed
            // again under this instance's AutoTrimFields setting.
            try
            {
                // Only the simple type name is compared, and a subclass of this type does not
                // pass. A null or other source clears this record.
                if (sourceRecObj != null && sourceRecObj.GetType().Name == this.GetType().Name)
                    this.tRecBuffer =
                        (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                else
                    this.tRecBuffer = string.Empty;
            }
            catch
            {
                // Any exception ends in a cleared record. This includes a same-named type from
                // another namespace, which the reflected tRecBuffer property cannot be read from.
                this.tRecBuffer = String.Empty;
            }
        }

        #region private helper funcitons

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim strips both ends. Padding only adds spaces on the right, so a leading space is
            // kept while trimming is off.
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
            // Every caller passes -1 after padding the value itself, so the value is appended
            // unchanged.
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
            // The cursor is one-based, and GetField subtracts one for Substring.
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
                        // returns empty rather than a partial value. For a 40-character record,
                        // BatchNumber gets characters 35 through 39, while BatchItem needs
                        // characters 42 through 48 and comes back empty.
                        tempValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // A cursor of exactly 124 after Future marks the normal end of a full
                        // record. After -1, later calls return empty without reading the string.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        // A length of zero or less takes the rest of the record and stops the
                        // walk.
                        tempValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Any failure, including a null record, stops the walk, so every following field
                // is empty as well.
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
                // A minimum of zero or less leaves the build unchanged. A record longer than the
                // minimum is returned whole.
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
