using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects {
    /// <summary>
    ///     Object derived from the TorraNex interface format fixed width file
    /// </summary>
    [System.Serializable]
    public class TorraNexString : System.IDisposable, IZalveroCommonObject {
        /// <summary>
        /// A new object holds empty strings in every field, so reading tRecBuffer before any value
        /// is set returns 64 spaces, because the getter pads each field to its width.
        /// </summary>
        public TorraNexString() { }

        /// <summary>
        ///     Implements IDisposable.
        /// </summary>
        public void Dispose() {
            // Dispose(true) only sets _disposed, and this object holds only strings, a short, an
            // int and bools, so calling Dispose more than once changes nothing after the first
            // call.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        // General try to keep calls proper, but serialized objects can have an issue with calling
        // dispose more than once once in a while.  This is an attempt to fix that.  It means the object
        // could potentially maintain references to disposed objects, but since this object is almost purly data
        // this shouldn't be much of an issue.
        private bool _disposed;

        /// <summary>
        /// The disposing argument is never read. The first call sets the flag, and later calls do
        /// nothing.
        /// </summary>
        private void Dispose(bool disposing) {
            if (!_disposed) {
                _disposed = true;
            }
        }

        /// <summary>
        ///     Flag used to determine if any fields in this message should been automatically
        ///     trimmed of leading and trailing whitespace.  If true, when a fixed width message buffer is
        ///     generated from this object, the string length of the fields may not conform to the
        ///     desire message layout.
        /// </summary>
        /// <value>true if fields should be auto trimmed of whitespace</value>
        public bool AutoTrimFields {
            get { return _autoTrimFields; }
            set {
                _autoTrimFields = value;
                // This assignment rebuilds every field so the new trim setting applies to values
                // already stored. The getter writes each field padded to its width, and the setter
                // parses them back through each property. With trimming on, "AB" followed by six
                // spaces is stored as "AB". With it off, "AB" is stored padded back to eight
                // characters.
                tRecBuffer = tRecBuffer;
            }
        }

        private bool _autoTrimFields;

        /// <summary>
        ///     Returns the number of fields defined in this structure
        /// </summary>
        /// <returns>integer count of the number of fields</returns>
        public int tFieldCount {
            get { return _fieldCount; }
        }

        /// <summary>
        /// This equals the sum of the 18 field widths (8+8+2+1+1+3+1+1+1+1+8+5+1+8+5+8+1+1 = 64).
        /// It also equals the start of field 17 plus its width (63 + 1). Changing a width means
        /// changing this value and every later start position.
        /// </summary>
        private short _fixedRecordLength = 64;
        /// <summary>
        /// This must equal the number of cases in each switch below, because the record loops and
        /// tClearRec walk field numbers 0 through tFieldCount - 1.
        /// </summary>
        private int _fieldCount = 18;

        /// <summary>
        ///     Returns the fixed length portion of the message, not including any variable length field at the end
        /// </summary>
        /// <returns>The fixed length</returns>
        public short tFixedRecLen {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        ///     Gets/sets the record buffer using a fixed width record
        /// </summary>
        /// <value>fixed width string</value>
        public string tRecBuffer {
            get {
                // The build state lives on the instance and is reset here, so each read starts
                // from an empty record.
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++) {
                    if (tFieldName(i) != "VarPortion") {
                        {
                            // Each setter caps a value at its width, so padding here makes every
                            // piece exactly its width. This keeps the fixed portion at 64
                            // characters even when AutoTrimFields has stored shorter values.
                            // AddToRecord gets -1 because the padding is already done.
                            AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                        }
                    } else if (tFieldName(i) == "VarPortion") {
                        {
                            // A field named "VarPortion" would be appended as it is, with no
                            // padding, after the fixed fields.
                            AddToRecord(tGetFieldValue(i), -1);
                        }
                    }
                }
                // If the built record is shorter than tFixedRecLen, it is padded with spaces to
                // exactly that length. If it is longer, it is returned unchanged.
                return GetRecord(tFixedRecLen);
            }
            set {
                // Fields are read left to right from a 1-based cursor. The record must be at least
                // 64 characters for every field to be filled. A field that runs past the end is
                // read as empty, not partly read. For example, with a 10-character record,
                // StartTime gets the first 8 characters, EndTime is empty (the trailing 2
                // characters are lost), and so is every later field. A null or empty record leaves
                // all fields empty, as tClearRec does. Characters after position 64 are ignored.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++) {
                    if (tFieldName(i) != "VarPortion") {
                        {
                            // Each value goes through the property setter, so the current
                            // AutoTrimFields setting decides whether the parsed piece is trimmed
                            // or kept padded.
                            tSetFieldValue(i, GetField(tFieldLength(i)));
                        }
                    } else if (tFieldName(i) == "VarPortion") {
                        {
                            // A "VarPortion" field would take everything from the cursor to the
                            // end of the record.
                            tSetFieldValue(i, GetField(-1));
                        }
                    }
                }
            }
        }

        private string _startTime = string.Empty;

        /// <summary>
        /// A null value throws here, because value.Length is read first. A value longer than the
        /// width is cut to the width without trimming, even when AutoTrimFields is true. For
        /// example, " 12345678" becomes " 1234567" with its leading space kept.
        /// </summary>
        public string StartTime {
            get { return _startTime; }
            set {
                if (value.Length > 8) {
                    _startTime = value.Substring(0, 8);
                } else {
                    _startTime = GetAutoTrimmedField(value, 8);
                }
            }
        }

        private string _endTime = string.Empty;

        public string EndTime {
            get { return _endTime; }
            set {
                if (value.Length > 8) {
                    _endTime = value.Substring(0, 8);
                } else {
                    _endTime = GetAutoTrimmedField(value, 8);
                }
            }
        }

        private string _pollingInterval = string.Empty;

        /// <summary>
        /// With trimming off, a one-character value such as "5" is stored as "5 " so it fills the
        /// two-character slot.
        /// </summary>
        public string PollingInterval {
            get { return _pollingInterval; }
            set {
                if (value.Length > 2) {
                    _pollingInterval = value.Substring(0, 2);
                } else {
                    _pollingInterval = GetAutoTrimmedField(value, 2);
                }
            }
        }

        private string _submissionByTimePeriodYN = string.Empty;

        /// <summary>
        /// Only the first character is kept, so "Yes" is stored as "Y". An empty value becomes one
        /// space, or stays empty when trimming is on.
        /// </summary>
        public string SubmissionByTimePeriodYN {
            get { return _submissionByTimePeriodYN; }
            set {
                if (value.Length > 1) {
                    _submissionByTimePeriodYN = value.Substring(0, 1);
                } else {
                    _submissionByTimePeriodYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _submissionByApprovalYN = string.Empty;

        public string SubmissionByApprovalYN {
            get { return _submissionByApprovalYN; }
            set {
                if (value.Length > 1) {
                    _submissionByApprovalYN = value.Substring(0, 1);
                } else {
                    _submissionByApprovalYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _durationDays = string.Empty;

        /// <summary>
        /// "1234" is stored as "123", because the slot holds three characters.
        /// </summary>
        public string DurationDays {
            get { return _durationDays; }
            set {
                if (value.Length > 3) {
                    _durationDays = value.Substring(0, 3);
                } else {
                    _durationDays = GetAutoTrimmedField(value, 3);
                }
            }
        }

        private string _deleteTempFilesYN = string.Empty;

        public string DeleteTempFilesYN {
            get { return _deleteTempFilesYN; }
            set {
                if (value.Length > 1) {
                    _deleteTempFilesYN = value.Substring(0, 1);
                } else {
                    _deleteTempFilesYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _displayActivityMessagesYN = string.Empty;

        public string DisplayActivityMessagesYN {
            get { return _displayActivityMessagesYN; }
            set {
                if (value.Length > 1) {
                    _displayActivityMessagesYN = value.Substring(0, 1);
                } else {
                    _displayActivityMessagesYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _saveToLogFileYN = string.Empty;

		public string SaveToLogFileYN
        {
			get { return _saveToLogFileYN; }
			set {
				if (value.Length > 1) {
					_saveToLogFileYN = value.Substring(0, 1);
				} else {
					_saveToLogFileYN = GetAutoTrimmedField(value, 1);
				}
			}
        }

        private string _historicalIncidentActivatedYN = string.Empty;

		public string HistoricalIncidentActivatedYN
        {
			get { return _historicalIncidentActivatedYN; }
			set {
				if (value.Length > 1) {
					_historicalIncidentActivatedYN = value.Substring(0, 1);
				} else {
					_historicalIncidentActivatedYN = GetAutoTrimmedField(value, 1);
				}
			}
        }

        private string _incidentFromDate = string.Empty;

        public string IncidentFromDate {
            get { return _incidentFromDate; }
            set {
                if (value.Length > 8) {
                    _incidentFromDate = value.Substring(0, 8);
                } else {
                    _incidentFromDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        private string _incidentTimeSpan = string.Empty;

        public string IncidentTimeSpan {
            get { return _incidentTimeSpan; }
            set {
                if (value.Length > 5) {
                    _incidentTimeSpan = value.Substring(0, 5);
                } else {
                    _incidentTimeSpan = GetAutoTrimmedField(value, 5);
                }
            }
        }

        private string _historicalArrestActivatedYN = string.Empty;

		public string HistoricalArrestActivatedYN
        {
			get { return _historicalArrestActivatedYN; }
			set {
				if (value.Length > 1) {
					_historicalArrestActivatedYN = value.Substring(0, 1);
				} else {
					_historicalArrestActivatedYN = GetAutoTrimmedField(value, 1);
				}
			}
        }

        private string _arrestFromDate = string.Empty;

        public string ArrestFromDate {
            get { return _arrestFromDate; }
            set {
                if (value.Length > 8) {
                    _arrestFromDate = value.Substring(0, 8);
                } else {
                    _arrestFromDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        private string _arrestTimeSpan = string.Empty;

        public string ArrestTimeSpan {
            get { return _arrestTimeSpan; }
            set {
                if (value.Length > 5) {
                    _arrestTimeSpan = value.Substring(0, 5);
                } else {
                    _arrestTimeSpan = GetAutoTrimmedField(value, 5);
                }
            }
        }

        private string _historicalStartDate = string.Empty;

        public string HistoricalStartDate {
            get { return _historicalStartDate; }
            set {
                if (value.Length > 8) {
                    _historicalStartDate = value.Substring(0, 8);
                } else {
                    _historicalStartDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        private string _excludeSexCrimesYN = string.Empty;

        public string ExcludeSexCrimesYN {
            get { return _excludeSexCrimesYN; }
            set {
                if (value.Length > 1) {
                    _excludeSexCrimesYN = value.Substring(0, 1);
                } else {
                    _excludeSexCrimesYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _excludeJuvenilesYN = string.Empty;

        public string ExcludeJuvenilesYN {
            get { return _excludeJuvenilesYN; }
            set {
                if (value.Length > 1) {
                    _excludeJuvenilesYN = value.Substring(0, 1);
                } else {
                    _excludeJuvenilesYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        ///     Returns the name of the field as used in this library
        ///     corresonding to the number passed in as a parameter.  Field numbers
        ///     start at zero and go through tFieldCount minus one.
        /// </summary>
        /// <param name="fieldNumber">The field number to be used</param>
        /// <returns>name of the field</returns>
        public string tFieldName(short fieldNumber) {
            // Any number outside 0 through 17 returns an empty string.
            string retFieldName = string.Empty;

            // The case order here sets the order of fields in the record. It must match
            // tFieldByName, tFieldStartPosition, tFieldLength, tGetFieldValue and tSetFieldValue.
            switch (fieldNumber) {
                case 0:
                    retFieldName = "StartTime";
                    break;
                case 1:
                    retFieldName = "EndTime";
                    break;
                case 2:
                    retFieldName = "PollingInterval";
                    break;
                case 3:
                    retFieldName = "SubmissionByTimePeriodYN";
                    break;
                case 4:
                    retFieldName = "SubmissionByApprovalYN";
                    break;
                case 5:
                    retFieldName = "DurationDays";
                    break;
                case 6:
                    retFieldName = "DeleteTempFilesYN";
                    break;
                case 7:
                    retFieldName = "DisplayActivityMessagesYN";
                    break;
                case 8:
                    retFieldName = "SaveToLogFileYN";
                    break;
                case 9:
                    retFieldName = "HistoricalIncidentActivatedYN";
                    break;
                case 10:
                    retFieldName = "IncidentFromDate";
                    break;
                case 11:
                    retFieldName = "IncidentTimeSpan";
                    break;
                case 12:
                    retFieldName = "HistoricalArrestActivatedYN";
                    break;
                case 13:
                    retFieldName = "ArrestFromDate";
                    break;
                case 14:
                    retFieldName = "ArrestTimeSpan";
                    break;
                case 15:
                    retFieldName = "HistoricalStartDate";
                    break;
                case 16:
                    retFieldName = "ExcludeSexCrimesYN";
                    break;
                case 17:
                    retFieldName = "ExcludeJuvenilesYN";
                    break;
            }

            return retFieldName;
        }


        /// <summary>
        ///     Returns the field number based on the name passed in.  The field number
        ///     returned will be within the range of tFieldCount - 1, or
        ///     -1 if the fieldName cannot be found.
        /// </summary>
        /// <param name="fieldName">The field name to look for.</param>
        /// <returns>short field number</returns>
        public short tFieldByName(string fieldName) {
            short foundFieldNum = -1;

            // The match is case-sensitive. A name with different casing returns -1, and so does a
            // null name, because switching on a null string matches no case.
            switch (fieldName) {
                case "StartTime":
                    foundFieldNum = 0;
                    break;
                case "EndTime":
                    foundFieldNum = 1;
                    break;
                case "PollingInterval":
                    foundFieldNum = 2;
                    break;
                case "SubmissionByTimePeriodYN":
                    foundFieldNum = 3;
                    break;
                case "SubmissionByApprovalYN":
                    foundFieldNum = 4;
                    break;
                case "DurationDays":
                    foundFieldNum = 5;
                    break;
                case "DeleteTempFilesYN":
                    foundFieldNum = 6;
                    break;
                case "DisplayActivityMessagesYN":
                    foundFieldNum = 7;
                    break;
                case "SaveToLogFileYN":
                    foundFieldNum = 8;
                    break;
                case "HistoricalIncidentActivatedYN":
                    foundFieldNum = 9;
                    break;
                case "IncidentFromDate":
                    foundFieldNum = 10;
                    break;
                case "IncidentTimeSpan":
                    foundFieldNum = 11;
                    break;
                case "HistoricalArrestActivatedYN":
                    foundFieldNum = 12;
                    break;
                case "ArrestFromDate":
                    foundFieldNum = 13;
                    break;
                case "ArrestTimeSpan":
                    foundFieldNum = 14;
                    break;
                case "HistoricalStartDate":
                    foundFieldNum = 15;
                    break;
                case "ExcludeSexCrimesYN":
                    foundFieldNum = 16;
                    break;
                case "ExcludeJuvenilesYN":
                    foundFieldNum = 17;
                    break;
            }

            return foundFieldNum;
        }


        /// <summary>
        ///     Returns the starting postion within the fixed
        ///     length record for the field associated with fieldNumber.  A value of 0 indicates
        ///     that the starting position is undetermined.
        /// </summary>
        /// <param name="fieldNumber">field number to be tested</param>
        /// <returns>the starting position</returns>
        public short tFieldStartPosition(short fieldNumber) {
            // Start positions are zero-based offsets. Any number outside 0 through 17 also returns
            // 0, which is the same value as field 0.
            short retstartPos = 0;
            switch (fieldNumber) {
                case 0:
                    retstartPos = 0;
                    break;
                case 1:
                    // Each start is the previous start plus the previous width, for example 8 = 0
                    // + 8 and 16 = 8 + 8.
                    retstartPos = 8;
                    break;
                case 2:
                    retstartPos = 16;
                    break;
                case 3:
                    retstartPos = 18;
                    break;
                case 4:
                    retstartPos = 19;
                    break;
                case 5:
                    retstartPos = 20;
                    break;
                case 6:
                    retstartPos = 23;
                    break;
                case 7:
                    retstartPos = 24;
                    break;
                case 8:
                    retstartPos = 25;
                    break;
                case 9:
                    retstartPos = 26;
                    break;
                case 10:
                    retstartPos = 27;
                    break;
                case 11:
                    retstartPos = 35;
                    break;
                case 12:
                    retstartPos = 40;
                    break;
                case 13:
                    retstartPos = 41;
                    break;
                case 14:
                    retstartPos = 49;
                    break;
                case 15:
                    retstartPos = 54;
                    break;
                case 16:
                    retstartPos = 62;
                    break;
                case 17:
                    // 63 plus this field's width of 1 gives the 64-character fixed record length.
                    retstartPos = 63;
                    break;
            }

            return retstartPos;
        }

        /// <summary>
        ///     Returns the length of the field assocatied with fieldNumber.
        ///     A field of 0 indicates a variable length portion of the message.
        /// </summary>
        /// <param name="fieldNumber">field number</param>
        /// <returns>field length</returns>
        public short tFieldLength(short fieldNumber) {
            // Any number outside 0 through 17 returns 0. The tRecBuffer getter would add nothing
            // for that field, and GetField(0) would read the rest of the record.
            short foundLength = 0;
            switch (fieldNumber) {
                case 0:
                    foundLength = 8;
                    break;
                case 1:
                    foundLength = 8;
                    break;
                case 2:
                    foundLength = 2;
                    break;
                case 3:
                    foundLength = 1;
                    break;
                case 4:
                    foundLength = 1;
                    break;
                case 5:
                    foundLength = 3;
                    break;
                case 6:
                    foundLength = 1;
                    break;
                case 7:
                    foundLength = 1;
                    break;
                case 8:
                    foundLength = 1;
                    break;
                case 9:
                    foundLength = 1;
                    break;
                case 10:
                    foundLength = 8;
                    break;
                case 11:
                    foundLength = 5;
                    break;
                case 12:
                    foundLength = 1;
                    break;
                case 13:
                    foundLength = 8;
                    break;
                case 14:
                    foundLength = 5;
                    break;
                case 15:
                    foundLength = 8;
                    break;
                case 16:
                    foundLength = 1;
                    break;
                case 17:
                    foundLength = 1;
                    break;
            }

            return foundLength;
        }


        /// <summary>
        ///     Returns the value in the field placed in the fixed length record
        ///     as associated with fieldNumber.  This is the field value, NOT the
        ///     field length.
        /// </summary>
        /// <param name="fieldNumber">Field number to look for</param>
        /// <returns>the value in the field</returns>
        public string tGetFieldValue(short fieldNumber) {
            // Any number outside 0 through 17 returns an empty string.
            string foundString = string.Empty;
            switch (fieldNumber) {
                case 0:
                    foundString = StartTime;
                    break;
                case 1:
                    foundString = EndTime;
                    break;
                case 2:
                    foundString = PollingInterval;
                    break;
                case 3:
                    foundString = SubmissionByTimePeriodYN;
                    break;
                case 4:
                    foundString = SubmissionByApprovalYN;
                    break;
                case 5:
                    foundString = DurationDays;
                    break;
                case 6:
                    foundString = DeleteTempFilesYN;
                    break;
                case 7:
                    foundString = DisplayActivityMessagesYN;
                    break;
                case 8:
                    foundString = SaveToLogFileYN;
                    break;
                case 9:
                    foundString = HistoricalIncidentActivatedYN;
                    break;
                case 10:
                    foundString = IncidentFromDate;
                    break;
                case 11:
                    foundString = IncidentTimeSpan;
                    break;
                case 12:
                    foundString = HistoricalArrestActivatedYN;
                    break;
                case 13:
                    foundString = ArrestFromDate;
                    break;
                case 14:
                    foundString = ArrestTimeSpan;
                    break;
                case 15:
                    foundString = HistoricalStartDate;
                    break;
                case 16:
                    foundString = ExcludeSexCrimesYN;
                    break;
                case 17:
                    foundString = ExcludeJuvenilesYN;
                    break;
            }

            return foundString;
        }


        /// <summary>
        ///     Modifies the contents value of the field specified by fieldNumber
        /// </summary>
        /// <param name="fieldNumber">field number of the field to be modified</param>
        /// <param name="fieldValue">the new value in the field</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue) {
            // Any number outside 0 through 17 is ignored. Values pass through the property
            // setters, so truncation, padding and trimming apply, and a null value throws.
            switch (fieldNumber) {
                case 0:
                    StartTime = fieldValue;
                    break;
                case 1:
                    EndTime = fieldValue;
                    break;
                case 2:
                    PollingInterval = fieldValue;
                    break;
                case 3:
                    SubmissionByTimePeriodYN = fieldValue;
                    break;
                case 4:
                    SubmissionByApprovalYN = fieldValue;
                    break;
                case 5:
                    DurationDays = fieldValue;
                    break;
                case 6:
                    DeleteTempFilesYN = fieldValue;
                    break;
                case 7:
                    DisplayActivityMessagesYN = fieldValue;
                    break;
                case 8:
                    SaveToLogFileYN = fieldValue;
                    break;
                case 9:
                    HistoricalIncidentActivatedYN = fieldValue;
                    break;
                case 10:
                    IncidentFromDate = fieldValue;
                    break;
                case 11:
                    IncidentTimeSpan = fieldValue;
                    break;
                case 12:
                    HistoricalArrestActivatedYN = fieldValue;
                    break;
                case 13:
                    ArrestFromDate = fieldValue;
                    break;
                case 14:
                    ArrestTimeSpan = fieldValue;
                    break;
                case 15:
                    HistoricalStartDate = fieldValue;
                    break;
                case 16:
                    ExcludeSexCrimesYN = fieldValue;
                    break;
                case 17:
                    ExcludeJuvenilesYN = fieldValue;
                    break;
            }
        }


        /// <summary>
        ///     Initializes all fields in the message buffer to blanks
        /// </summary>
        public void tClearRec() {
            // With trimming off, each field becomes spaces of its width. With trimming on, each
            // field is an empty string. The built record is 64 spaces either way.
            for (short i = 0; i <= tFieldCount - 1; i++) {
                tSetFieldValue(i, string.Empty);
            }
        }


        /// <summary>
        ///     Implements the IZalveroCommonObject method
        /// </summary>
        /// <param name="sourceRecObj">object containing values to clone (copied from)</param>
        /// <remarks>the buffer is cleared if the object passed in is null or its object type does not match</remarks>
        public void tClone(object sourceRecObj) {
            // The copy goes through the serialized record, not field by field. The source is
            // therefore limited to the fixed layout, and the result follows this object's
            // AutoTrimFields setting, not the source's.
            try {
                if (sourceRecObj != null) {
                    // Only the simple type name is compared, so a same-named type from another
                    // namespace passes this check. Reading this type's property from that object
                    // then throws, and the catch clears the record.
                    if (sourceRecObj.GetType().Name == GetType().Name) {
                        tRecBuffer =
                          (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    } else {
                        tRecBuffer = string.Empty;
                    }
                } else {
                    tRecBuffer = string.Empty;
                }
            } catch {
                // Any failure, including a source that throws while building its record, leaves
                // every field empty instead of partly copied.
                tRecBuffer = string.Empty;
            }
        }


        /// <summary>
        /// With trimming on, "  AB  " is stored as "AB". With it off, "AB" with width 8 is stored
        /// as "AB" followed by six spaces. Values longer than the width never reach this method.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
            if (_autoTrimFields) {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }


        /// <summary>
        /// The cursor is 1-based. -1 means the record is used up, and every later GetField call
        /// returns an empty string.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;

        private void PrepAddToRecord() {
            _recordToBuild = string.Empty;
        }


        private string _recordToBuild;


        private void AddToRecord(string field, short fieldLength) {
            if (fieldLength > 0) {
                // A positive length pads the field. Zero or a negative length appends it as it is.
                _recordToBuild += field.PadRight(fieldLength);
            } else {
                _recordToBuild += field;
            }
        }


        private void PrepGetField(string entireRecord) {
            _recordToSplit = entireRecord;
            // The cursor starts at 1, matching the "- 1" adjustment GetField applies when calling
            // Substring.
            _nextStartField = 1;
        }


        private string GetField(short fieldLength) {
            string field = string.Empty;

            try {
                if (_nextStartField > 0) {
                    if (fieldLength > 0) {
                        // A field that would run past the end makes Substring throw, and the catch
                        // turns it into an empty field.
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // For a 64-character record, the cursor reaches 65 after the last field
                        // and is marked used up. After field 16 it is 64, which is not past the
                        // end, so field 17 still reads.
                        if (_nextStartField > _recordToSplit.Length) {
                            _nextStartField = -1;
                        }
                    } else {
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            } catch {
                // An error from a short or null record stops all further reads, so later fields
                // come back empty, not shifted.
                _nextStartField = -1;
                return string.Empty;
            }
            return field;
        }


        private string GetRecord(short smallestLength) {
            string retRecord = string.Empty;

            if (_recordToBuild.Length >= smallestLength) {
                retRecord = _recordToBuild;
            } else {
                if (smallestLength > 0) {
                    // Pads to exactly smallestLength. The Substring cannot shorten anything here,
                    // because the record was already shorter than that length.
                    retRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                } else {
                    retRecord = _recordToBuild;
                }
            }
            return retRecord;
        }
    }
}


namespace QuaveVik.Zalvero.Common.Objects {
    /// <summary>
    ///     Object derived from the NJDMV interface format fixed width file
    /// </summary>
    [System.Serializable]
    public class NjDmvImageString : System.IDisposable, IZalveroCommonObject {
        /// <summary>
        /// A new object holds empty fields, so its record reads as 44 spaces.
        /// </summary>
        public NjDmvImageString() { }

        /// <summary>
        ///     Implements IDisposable.
        /// </summary>
        public void Dispose() {
            // As in the other class, only the _disposed flag is set, and repeated calls change
            // nothing after the first.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        // General try to keep calls proper, but serialized objects can have an issue with calling
        // dispose more than once once in a while.  This is an attempt to fix that.  It means the object
        // could potentially maintain references to disposed objects, but since this object is almost purly data
        // this shouldn't be much of an issue.
        private bool _disposed;

        private void Dispose(bool disposing) {
            if (!_disposed) {
                _disposed = true;
            }
        }

        /// <summary>
        ///     Flag used to determine if any fields in this message should been automatically
        ///     trimmed of leading and trailing whitespace.  If true, when a fixed width message buffer is
        ///     generated from this object, the string length of the fields may not conform to the
        ///     desire message layout.
        /// </summary>
        /// <value>true if fields should be auto trimmed of whitespace</value>
        public bool AutoTrimFields {
            get { return _autoTrimFields; }
            set {
                _autoTrimFields = value;
                // Rebuilds the four fields through the record so the new trim setting applies to
                // the values already stored.
                tRecBuffer = tRecBuffer;
            }
        }

        private bool _autoTrimFields;

        /// <summary>
        ///     Returns the number of fields defined in this structure
        /// </summary>
        /// <returns>integer count of the number of fields</returns>
        public int tFieldCount {
            get { return _fieldCount; }
        }

        /// <summary>
        /// 44 = 1 + 5 + 30 + 8, the sum of the four field widths. It also equals DOB's start of 36
        /// plus its width of 8.
        /// </summary>
        private short _fixedRecordLength = 44;
        /// <summary>
        /// This must match the four cases in each switch below.
        /// </summary>
        private int _fieldCount = 4;

        /// <summary>
        ///     Returns the fixed length portion of the message, not including any variable length field at the end
        /// </summary>
        /// <returns>The fixed length</returns>
        public short tFixedRecLen {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        ///     Gets/sets the record buffer using a fixed width record
        /// </summary>
        /// <value>fixed width string</value>
        public string tRecBuffer {
            get {
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++) {
                    if (tFieldName(i) != "VarPortion") {
                        {
                            // Padding to each width keeps the record at 44 characters even when
                            // trimmed values are stored.
                            AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                        }
                    } else if (tFieldName(i) == "VarPortion") {
                        {
                            AddToRecord(tGetFieldValue(i), -1);
                        }
                    }
                }
                // A shorter record is padded with spaces to 44 characters. A longer one is
                // returned as it is.
                return GetRecord(tFixedRecLen);
            }
            set {
                // A record shorter than 44 characters leaves the field that runs past the end
                // empty, along with every field after it. For example, a 20-character record fills
                // IMT_ImageType and ImageLen but leaves NAM and DOB empty.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++) {
                    if (tFieldName(i) != "VarPortion") {
                        {
                            tSetFieldValue(i, GetField(tFieldLength(i)));
                        }
                    } else if (tFieldName(i) == "VarPortion") {
                        {
                            tSetFieldValue(i, GetField(-1));
                        }
                    }
                }
            }
        }

        // Image Type
        private string _iMT_ImageType = string.Empty;

		public string IMT_ImageType
        {
			get { return _iMT_ImageType; }
			set {
				if (value.Length > 1) {
					_iMT_ImageType = value.Substring(0, 1);
				} else {
					_iMT_ImageType = GetAutoTrimmedField(value, 1);
				}
			}
        }

        // Length of photo file in bytes
        private string _imageLen = string.Empty;

        public string ImageLen {
            get { return _imageLen; }
            set {
                // A value longer than five characters is cut, not trimmed, so "123456" becomes
                // "12345".
                if (value.Length > 5) {
                    _imageLen = value.Substring(0, 5);
                } else {
                    _imageLen = GetAutoTrimmedField(value, 5);
                }
            }
        }

        // processing/search name provided by DMV
        private string _nAM = string.Empty;

        public string NAM {
            get { return _nAM; }
            set {
                // Names longer than 30 characters are cut to 30. With trimming off, a shorter name
                // is padded to 30 with spaces.
                if (value.Length > 30) {
                    _nAM = value.Substring(0, 30);
                } else {
                    _nAM = GetAutoTrimmedField(value, 30);
                }
            }
        }

        // date of birth format YYYYMMDD
        private string _dOB = string.Empty;

        public string DOB {
            get { return _dOB; }
            set {
                if (value.Length > 8) {
                    _dOB = value.Substring(0, 8);
                } else {
                    _dOB = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        ///     Returns the name of the field as used in this library
        ///     corresonding to the number passed in as a parameter.  Field numbers
        ///     start at zero and go through tFieldCount minus one.
        /// </summary>
        /// <param name="fieldNumber">The field number to be used</param>
        /// <returns>name of the field</returns>
        public string tFieldName(short fieldNumber) {
            string retFieldName = string.Empty;

            switch (fieldNumber) {
                case 0:
                    retFieldName = "IMT_ImageType";
                    break;
                case 1:
                    retFieldName = "ImageLen";
                    break;
                case 2:
                    retFieldName = "NAM";
                    break;
                case 3:
                    retFieldName = "DOB";
                    break;
            }

            return retFieldName;
        }


        /// <summary>
        ///     Returns the field number based on the name passed in.  The field number
        ///     returned will be within the range of tFieldCount - 1, or
        ///     -1 if the fieldName cannot be found.
        /// </summary>
        /// <param name="fieldName">The field name to look for.</param>
        /// <returns>short field number</returns>
        public short tFieldByName(string fieldName) {
            short foundFieldNum = -1;

            // The match is case-sensitive. A null or unknown name returns -1.
            switch (fieldName) {
                case "IMT_ImageType":
                    foundFieldNum = 0;
                    break;
                case "ImageLen":
                    foundFieldNum = 1;
                    break;
                case "NAM":
                    foundFieldNum = 2;
                    break;
                case "DOB":
                    foundFieldNum = 3;
                    break;
            }

            return foundFieldNum;
        }


        /// <summary>
        ///     Returns the starting postion within the fixed
        ///     length record for the field associated with fieldNumber.  A value of 0 indicates
        ///     that the starting position is undetermined.
        /// </summary>
        /// <param name="fieldNumber">field number to be tested</param>
        /// <returns>the starting position</returns>
        public short tFieldStartPosition(short fieldNumber) {
            short retstartPos = 0;
            // These are zero-based offsets, and any unknown number also returns 0.
            switch (fieldNumber) {
                case 0:
                    retstartPos = 0;
                    break;
                case 1:
                    retstartPos = 1;
                    break;
                case 2:
                    // 6 = 1 + 5, the end of ImageLen. 36 = 6 + 30 follows for DOB.
                    retstartPos = 6;
                    break;
                case 3:
                    retstartPos = 36;
                    break;
            }

            return retstartPos;
        }


        /// <summary>
        ///     Returns the length of the field assocatied with fieldNumber.
        ///     A field of 0 indicates a variable length portion of the message.
        /// </summary>
        /// <param name="fieldNumber">field number</param>
        /// <returns>field length</returns>
        public short tFieldLength(short fieldNumber) {
            short foundLength = 0;
            // Any unknown number returns 0, which would mean reading to the end of the record.
            switch (fieldNumber) {
                case 0:
                    foundLength = 1;
                    break;
                case 1:
                    foundLength = 5;
                    break;
                case 2:
                    foundLength = 30;
                    break;
                case 3:
                    foundLength = 8;
                    break;
            }

            return foundLength;
        }


        /// <summary>
        ///     Returns the value in the field placed in the fixed length record
        ///     as associated with fieldNumber.  This is the field value, NOT the
        ///     field length.
        /// </summary>
        /// <param name="fieldNumber">Field number to look for</param>
        /// <returns>the value in the field</returns>
        public string tGetFieldValue(short fieldNumber) {
            string foundString = string.Empty;
            switch (fieldNumber) {
                case 0:
                    foundString = IMT_ImageType;
                    break;
                case 1:
                    foundString = ImageLen;
                    break;
                case 2:
                    foundString = NAM;
                    break;
                case 3:
                    foundString = DOB;
                    break;
            }

            return foundString;
        }


        /// <summary>
        ///     Modifies the contents value of the field specified by fieldNumber
        /// </summary>
        /// <param name="fieldNumber">field number of the field to be modified</param>
        /// <param name="fieldValue">the new value in the field</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue) {
            // Unknown numbers are ignored, and a null value throws in the property setter.
            switch (fieldNumber) {
                case 0:
                    IMT_ImageType = fieldValue;
                    break;
                case 1:
                    ImageLen = fieldValue;
                    break;
                case 2:
                    NAM = fieldValue;
                    break;
                case 3:
                    DOB = fieldValue;
                    break;
            }
        }


        /// <summary>
        ///     Initializes all fields in the message buffer to blanks
        /// </summary>
        public void tClearRec() {
            // Fields become spaces of their width when trimming is off, or empty strings when it
            // is on. The record is 44 spaces either way.
            for (short i = 0; i <= tFieldCount - 1; i++) {
                tSetFieldValue(i, string.Empty);
            }
        }


        /// <summary>
        ///     Implements the IZalveroCommonObject method
        /// </summary>
        /// <param name="sourceRecObj">object containing values to clone (copied from)</param>
        /// <remarks>the buffer is cleared if the object passed in is null or its object type does not match</remarks>
        public void tClone(object sourceRecObj) {
            try {
                if (sourceRecObj != null) {
                    // Only the simple type name is compared. A same-named type from elsewhere
                    // fails when its property is read, and the record is cleared.
                    if (sourceRecObj.GetType().Name == GetType().Name) {
                        tRecBuffer =
                          (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    } else {
                        tRecBuffer = string.Empty;
                    }
                } else {
                    tRecBuffer = string.Empty;
                }
            } catch {
                // Any failure leaves all four fields empty.
                tRecBuffer = string.Empty;
            }
        }


        private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
            // With trimming off, "SMITH" in the 30-character NAM slot is stored followed by 25
            // spaces.
            if (_autoTrimFields) {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }


        private string _recordToSplit;
        /// <summary>
        /// The cursor is 1-based, and -1 marks the record as used up.
        /// </summary>
        private short _nextStartField;

        private void PrepAddToRecord() {
            _recordToBuild = string.Empty;
        }


        private string _recordToBuild;


        private void AddToRecord(string field, short fieldLength) {
            if (fieldLength > 0) {
                _recordToBuild += field.PadRight(fieldLength);
            } else {
                _recordToBuild += field;
            }
        }


        private void PrepGetField(string entireRecord) {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }


        /// <summary>
        /// A field that would run past the end throws inside Substring and is returned as empty.
        /// Every field after it is also empty.
        /// </summary>
        private string GetField(short fieldLength) {
            string field = string.Empty;

            try {
                if (_nextStartField > 0) {
                    if (fieldLength > 0) {
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // For a 44-character record, the cursor becomes 45 after DOB and is marked
                        // used up.
                        if (_nextStartField > _recordToSplit.Length) {
                            _nextStartField = -1;
                        }
                    } else {
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            } catch {
                _nextStartField = -1;
                return string.Empty;
            }
            return field;
        }


        private string GetRecord(short smallestLength) {
            string retRecord = string.Empty;

            if (_recordToBuild.Length >= smallestLength) {
                retRecord = _recordToBuild;
            } else {
                if (smallestLength > 0) {
                    retRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                } else {
                    retRecord = _recordToBuild;
                }
            }
            return retRecord;
        }
    }
}
