/*
 * Maps one fixed-width text record of 22 fields and 926 characters onto string properties and
 * back. Reading tRecBuffer walks field numbers 0 to 21 in order, pads each property value to the
 * width given by tFieldLength and joins the pieces. Writing tRecBuffer cuts the incoming string
 * into the same widths with a moving 1-based cursor and passes each piece through tSetFieldValue
 * into the property setters. The setters cap each value at its width and then either trim it or
 * pad it to full width, depending on AutoTrimFields. The tables tFieldName, tFieldByName,
 * tFieldStartPosition and tFieldLength must stay in step with each other and with the setter caps,
 * because the round trip relies on the widths adding up to 926.
 */
#region

using System;

#endregion

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class ProgHist : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Total width of the record. The tFieldLength widths for fields 0 to 21 add up to exactly
        /// this, so a build with every field at full width needs no padding from GetRecord.
        /// </summary>
        private short _fixedRecordLength = 926;
        /// <summary>
        /// Number of fields. The loops run field numbers 0 through 21, which matches the cases in
        /// every lookup switch.
        /// </summary>
        private int _fieldCount = 22;
        private string _enrollNum = string.Empty;
        private string _progCode = string.Empty;
        private string _startDate = string.Empty;
        private string _stopDate = string.Empty;
        private string _perpetualYN = string.Empty;
        private string _signedUpYN = string.Empty;
        private string _currentlyEnrolledY = string.Empty;
        private string _completedYN = string.Empty;
        private string _dropedOutYN = string.Empty;
        private string _releasedBeforeCompletionYN = string.Empty;
        private string _failedDueToAttendanceYN = string.Empty;
        private string _failedDueToPerformanceYN = string.Empty;
        private string _comments = string.Empty;
        private string _modifiedID = string.Empty;
        private string _sSN = string.Empty;
        private string _jailNum = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _filler = string.Empty;
        private bool _disposed;
        private bool _autoTrimFields;
        /// <summary>
        /// Parsing state shared by PrepGetField and GetField: the string being cut and the 1-based
        /// position of the next field, or -1 once the end is passed or a read fails.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Accumulator that PrepAddToRecord empties, AddToRecord extends and GetRecord finishes
        /// while the tRecBuffer getter builds a record.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// When true, setters store values with surrounding white space trimmed off. When false,
        /// they store them padded with spaces to the full field width.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // The flag must be set before the self-assignment that follows. The getter
                // serializes every field and the setter re-parses the result, running each value
                // through its setter again under the new mode. For example, an EnrollNum stored as
                // "12  " becomes "12" when the flag turns on, and "12" becomes "12  " when it
                // turns off.
                _autoTrimFields = value;

                // Little hack to make this all the correct lengths
                tRecBuffer = tRecBuffer;
            }
        }

        public int tFieldCount => _fieldCount;

        public short tFixedRecLen => _fixedRecordLength;

        /// <summary>
        /// Serialized form of the whole record. Reading it builds the string from the current
        /// properties, and writing it replaces every property from the string.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                var recordBuildResult = string.Empty;

                // Empties the accumulator so that each read starts a fresh record instead of
                // appending to the previous build.
                PrepAddToRecord();

                // Fields are appended in field-number order, and that order is what makes the
                // offsets in tFieldStartPosition hold.
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    // No field of this record is named VarPortion, so every field takes this
                    // branch. PadRight only adds spaces, and the property setters' caps keep each
                    // piece from going past its width. For example, a trimmed StartDate of ""
                    // becomes 8 spaces here.
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {
                        // Padding / Truncating Field value to the appropriate length as defined in the record descriptor
                        AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
                    }
                    else
                    {
                        // Do Not Pad nor Truncate, field value is variable sized string
                        AddToRecord(tGetFieldValue(fieldNumber), -1);
                    }
                }

                // With all 22 pieces at full width the build is 926 characters, and GetRecord
                // returns it unchanged.
                recordBuildResult = GetRecord(tFixedRecLen);

                return recordBuildResult;
            }
            set
            {
                // This must run before the loop. It stores the incoming string and puts the read
                // cursor on the first character.
                PrepGetField(value);

                // Fields are read in the same order they are written, and each GetField call moves
                // the cursor by that field's width. If the string ends before a field does, that
                // field and every later one come back empty, and the setters then pad or keep them
                // empty according to AutoTrimFields. A null string empties every field in the same
                // way.
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {
                        // Capturing the field to the appropriate length as defined in the record descriptor
                        tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
                    }
                    else if (tFieldName(fieldNumber) == "VarPortion")
                    {
                        // Do Not Truncate, field value is variable sized string
                        tSetFieldValue(fieldNumber, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Field 0, offsets 0 to 3. A null value throws at value.Length, here and in every other
        /// setter of this class.
        /// </summary>
        public string EnrollNum
        {
            get
            {
                return _enrollNum;
            }
            set
            {
                // The cut to the first 4 characters replaces trimming rather than preceding it. So
                // "ABCDE" stores "ABCD", and " ABCD" stores " ABC" even with AutoTrimFields on.
                if (value.Length > 4)
                {
                    _enrollNum = value.Substring(0, 4);
                }
                else
                {
                    // With AutoTrimFields off, "7" is stored as "7   "; with it on, "7" stays "7".
                    _enrollNum = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Field 1, offsets 4 to 13. A 12-character code keeps its first 10 characters.
        /// </summary>
        public string ProgCode
        {
            get
            {
                return _progCode;
            }
            set
            {
                if (value.Length > 10)
                {
                    _progCode = value.Substring(0, 10);
                }
                else
                {
                    _progCode = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Field 2, offsets 14 to 21, held as plain text with no date checking.
        /// </summary>
        public string StartDate
        {
            get
            {
                return _startDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _startDate = value.Substring(0, 8);
                }
                else
                {
                    _startDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Field 3, offsets 22 to 29, capped at 8 characters like StartDate.
        /// </summary>
        public string StopDate
        {
            get
            {
                return _stopDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _stopDate = value.Substring(0, 8);
                }
                else
                {
                    _stopDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Field 4, the single character at offset 30. A longer value keeps only its first
        /// character, and an empty value becomes one space unless AutoTrimFields is on.
        /// </summary>
        public string PerpetualYN
        {
            get
            {
                return _perpetualYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _perpetualYN = value.Substring(0, 1);
                }
                else
                {
                    _perpetualYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 5, the character at offset 31.
        /// </summary>
        public string SignedUpYN
        {
            get
            {
                return _signedUpYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _signedUpYN = value.Substring(0, 1);
                }
                else
                {
                    _signedUpYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 6, the character at offset 32.
        /// </summary>
        public string CurrentlyEnrolledY
        {
            get
            {
                return _currentlyEnrolledY;
            }
            set
            {
                if (value.Length > 1)
                {
                    _currentlyEnrolledY = value.Substring(0, 1);
                }
                else
                {
                    _currentlyEnrolledY = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 7, the character at offset 33.
        /// </summary>
        public string CompletedYN
        {
            get
            {
                return _completedYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _completedYN = value.Substring(0, 1);
                }
                else
                {
                    _completedYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 8, the character at offset 34.
        /// </summary>
        public string DropedOutYN
        {
            get
            {
                return _dropedOutYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _dropedOutYN = value.Substring(0, 1);
                }
                else
                {
                    _dropedOutYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 9, the character at offset 35.
        /// </summary>
        public string ReleasedBeforeCompletionYN
        {
            get
            {
                return _releasedBeforeCompletionYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _releasedBeforeCompletionYN = value.Substring(0, 1);
                }
                else
                {
                    _releasedBeforeCompletionYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 10, the character at offset 36.
        /// </summary>
        public string FailedDueToAttendanceYN
        {
            get
            {
                return _failedDueToAttendanceYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _failedDueToAttendanceYN = value.Substring(0, 1);
                }
                else
                {
                    _failedDueToAttendanceYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 11, the character at offset 37, the last of the eight one-character fields.
        /// </summary>
        public string FailedDueToPerformanceYN
        {
            get
            {
                return _failedDueToPerformanceYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _failedDueToPerformanceYN = value.Substring(0, 1);
                }
                else
                {
                    _failedDueToPerformanceYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 12, offsets 38 to 787, the widest field. Text past the 750th character is dropped
        /// when set and is not present in the record.
        /// </summary>
        public string Comments
        {
            get
            {
                return _comments;
            }
            set
            {
                if (value.Length > 750)
                {
                    _comments = value.Substring(0, 750);
                }
                else
                {
                    _comments = GetAutoTrimmedField(value, 750);
                }
            }
        }

        /// <summary>
        /// Field 13, offsets 788 to 794.
        /// </summary>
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

        /// <summary>
        /// Field 14, offsets 795 to 805, capped at 11 characters.
        /// </summary>
        public string SSN
        {
            get
            {
                return _sSN;
            }
            set
            {
                if (value.Length > 11)
                {
                    _sSN = value.Substring(0, 11);
                }
                else
                {
                    _sSN = GetAutoTrimmedField(value, 11);
                }
            }
        }

        /// <summary>
        /// Field 15, offsets 806 to 825, capped at 20 characters.
        /// </summary>
        public string JailNum
        {
            get
            {
                return _jailNum;
            }
            set
            {
                if (value.Length > 20)
                {
                    _jailNum = value.Substring(0, 20);
                }
                else
                {
                    _jailNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Field 16, offsets 826 to 833.
        /// </summary>
        public string CreatedDate
        {
            get
            {
                return _createdDate;
            }
            set
            {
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

        /// <summary>
        /// Field 17, offsets 834 to 837, capped at 4 characters.
        /// </summary>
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

        /// <summary>
        /// Field 18, offsets 838 to 844.
        /// </summary>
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

        /// <summary>
        /// Field 19, offsets 845 to 852.
        /// </summary>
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

        /// <summary>
        /// Field 20, offsets 853 to 856.
        /// </summary>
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

        /// <summary>
        /// Field 21, offsets 857 to 925, which close out the 926-character record. It is read and
        /// written like any other field, so whatever those 69 positions hold survives a round trip.
        /// </summary>
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                if (value.Length > 69)
                {
                    _filler = value.Substring(0, 69);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 69);
                }
            }
        }
        #region Construction

        public ProgHist()
        {
            // Do nothing
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// The class holds only strings, flags and a short, so disposing releases nothing and only
        /// marks the object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region IRecord Members

        /// <summary>
        /// Sets _disposed on the first call. Later calls find it set and do nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion

        #region IZalveroCommonObject Members
        /// <summary>
        /// Maps a field number to its property name, and any number outside 0 to 21 gives an empty
        /// string. The tRecBuffer loops compare these names with VarPortion to choose a branch.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "EnrollNum";
                case 1:
                    return "ProgCode";
                case 2:
                    return "StartDate";
                case 3:
                    return "StopDate";
                case 4:
                    return "PerpetualYN";
                case 5:
                    return "SignedUpYN";
                case 6:
                    return "CurrentlyEnrolledY";
                case 7:
                    return "CompletedYN";
                case 8:
                    return "DropedOutYN";
                case 9:
                    return "ReleasedBeforeCompletionYN";
                case 10:
                    return "FailedDueToAttendanceYN";
                case 11:
                    return "FailedDueToPerformanceYN";
                case 12:
                    return "Comments";
                case 13:
                    return "ModifiedID";
                case 14:
                    return "SSN";
                case 15:
                    return "JailNum";
                case 16:
                    return "CreatedDate";
                case 17:
                    return "CreatedTime";
                case 18:
                    return "CreatedID";
                case 19:
                    return "ModifiedDate";
                case 20:
                    return "ModifiedTime";
                case 21:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Inverse of tFieldName. The switch compares case-sensitively, so "enrollnum" returns -1
        /// like any unknown name.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "EnrollNum":
                    return 0;
                case "ProgCode":
                    return 1;
                case "StartDate":
                    return 2;
                case "StopDate":
                    return 3;
                case "PerpetualYN":
                    return 4;
                case "SignedUpYN":
                    return 5;
                case "CurrentlyEnrolledY":
                    return 6;
                case "CompletedYN":
                    return 7;
                case "DropedOutYN":
                    return 8;
                case "ReleasedBeforeCompletionYN":
                    return 9;
                case "FailedDueToAttendanceYN":
                    return 10;
                case "FailedDueToPerformanceYN":
                    return 11;
                case "Comments":
                    return 12;
                case "ModifiedID":
                    return 13;
                case "SSN":
                    return 14;
                case "JailNum":
                    return 15;
                case "CreatedDate":
                    return 16;
                case "CreatedTime":
                    return 17;
                case "CreatedID":
                    return 18;
                case "ModifiedDate":
                    return 19;
                case "ModifiedTime":
                    return 20;
                case "Filler":
                    return 21;
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Gives the zero-based offset of each field, where each offset is the previous offset plus
        /// the previous width; for example, Comments at 38 plus 750 puts ModifiedID at 788. Unknown
        /// numbers return 0, the same as field 0. GetField reaches the same positions by adding
        /// widths in field order.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 4;
                case 2:
                    return 14;
                case 3:
                    return 22;
                case 4:
                    return 30;
                case 5:
                    return 31;
                case 6:
                    return 32;
                case 7:
                    return 33;
                case 8:
                    return 34;
                case 9:
                    return 35;
                case 10:
                    return 36;
                case 11:
                    return 37;
                case 12:
                    return 38;
                case 13:
                    return 788;
                case 14:
                    return 795;
                case 15:
                    return 806;
                case 16:
                    return 826;
                case 17:
                    return 834;
                case 18:
                    return 838;
                case 19:
                    return 845;
                case 20:
                    return 853;
                case 21:
                    return 857;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Widths used in both directions of tRecBuffer, and unknown numbers return 0. Changing a
        /// width here without also changing the matching setter cap and the later offsets would
        /// shift every field after it.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 4;
                case 1:
                    return 10;
                case 2:
                    return 8;
                case 3:
                    return 8;
                case 4:
                    return 1;
                case 5:
                    return 1;
                case 6:
                    return 1;
                case 7:
                    return 1;
                case 8:
                    return 1;
                case 9:
                    return 1;
                case 10:
                    return 1;
                case 11:
                    return 1;
                case 12:
                    return 750;
                case 13:
                    return 7;
                case 14:
                    return 11;
                case 15:
                    return 20;
                case 16:
                    return 8;
                case 17:
                    return 4;
                case 18:
                    return 7;
                case 19:
                    return 8;
                case 20:
                    return 4;
                case 21:
                    return 69;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Returns the stored property value, which can be shorter than its width when
        /// AutoTrimFields is on. Unknown numbers return an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.EnrollNum;
                case 1:
                    return this.ProgCode;
                case 2:
                    return this.StartDate;
                case 3:
                    return this.StopDate;
                case 4:
                    return this.PerpetualYN;
                case 5:
                    return this.SignedUpYN;
                case 6:
                    return this.CurrentlyEnrolledY;
                case 7:
                    return this.CompletedYN;
                case 8:
                    return this.DropedOutYN;
                case 9:
                    return this.ReleasedBeforeCompletionYN;
                case 10:
                    return this.FailedDueToAttendanceYN;
                case 11:
                    return this.FailedDueToPerformanceYN;
                case 12:
                    return this.Comments;
                case 13:
                    return this.ModifiedID;
                case 14:
                    return this.SSN;
                case 15:
                    return this.JailNum;
                case 16:
                    return this.CreatedDate;
                case 17:
                    return this.CreatedTime;
                case 18:
                    return this.CreatedID;
                case 19:
                    return this.ModifiedDate;
                case 20:
                    return this.ModifiedTime;
                case 21:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Writes through the property setters, so every value that tRecBuffer or tClearRec stores
        /// is capped and then trimmed or padded. An unknown field number matches no case and is
        /// ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.EnrollNum = fieldValue;
                    break;
                case 1:
                    this.ProgCode = fieldValue;
                    break;
                case 2:
                    this.StartDate = fieldValue;
                    break;
                case 3:
                    this.StopDate = fieldValue;
                    break;
                case 4:
                    this.PerpetualYN = fieldValue;
                    break;
                case 5:
                    this.SignedUpYN = fieldValue;
                    break;
                case 6:
                    this.CurrentlyEnrolledY = fieldValue;
                    break;
                case 7:
                    this.CompletedYN = fieldValue;
                    break;
                case 8:
                    this.DropedOutYN = fieldValue;
                    break;
                case 9:
                    this.ReleasedBeforeCompletionYN = fieldValue;
                    break;
                case 10:
                    this.FailedDueToAttendanceYN = fieldValue;
                    break;
                case 11:
                    this.FailedDueToPerformanceYN = fieldValue;
                    break;
                case 12:
                    this.Comments = fieldValue;
                    break;
                case 13:
                    this.ModifiedID = fieldValue;
                    break;
                case 14:
                    this.SSN = fieldValue;
                    break;
                case 15:
                    this.JailNum = fieldValue;
                    break;
                case 16:
                    this.CreatedDate = fieldValue;
                    break;
                case 17:
                    this.CreatedTime = fieldValue;
                    break;
                case 18:
                    this.CreatedID = fieldValue;
                    break;
                case 19:
                    this.ModifiedDate = fieldValue;
                    break;
                case 20:
                    this.ModifiedTime = fieldValue;
                    break;
                case 21:
                    this.Filler = fieldValue;
                    break;
            }
        }
        /// <summary>
        /// Sets each of the 22 fields to empty. With AutoTrimFields off each field becomes spaces
        /// of its width, so tRecBuffer then yields 926 spaces.
        /// </summary>
        public void tClearRec()
        {
            for (short fieldNumber = 0; fieldNumber <= this.tFieldCount - 1; fieldNumber++)
            {
                tSetFieldValue(fieldNumber, string.Empty);
            }
        }
        /// <summary>
        /// Copies another record by reading its tRecBuffer through reflection and parsing the
        /// result into this one, so field values carry over but the source's AutoTrimFields does
        /// not. The type check compares simple type names only. A null source, a different name, or
        /// any exception during the read all lead to an empty buffer.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            string recordBuildResult = string.Empty;

            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        recordBuildResult = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        recordBuildResult = string.Empty;
                    }
                }
                else
                {
                    recordBuildResult = string.Empty;
                }
            }
            catch
            {
                recordBuildResult = string.Empty;
            }

            // This runs in every case, so a failed clone leaves this record cleared rather than
            // unchanged.
            tRecBuffer = recordBuildResult;
        }
        #endregion

        #region String Utility Methods
        /// <summary>
        /// With AutoTrimFields on, Trim removes leading and trailing white space, so " 12 " becomes
        /// "12". With it off, the value is padded to fieldLength and never shortened, which is why
        /// the setters cut longer values before calling this.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return AutoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Must be called before the first AddToRecord of each build.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads the piece before appending it. Zero or a negative length,
        /// which is what tRecBuffer passes, appends the piece unchanged.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }
        }

        /// <summary>
        /// The cursor is 1-based, and GetField subtracts one when it calls Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and moves the cursor past them; a length of zero
        /// or less takes the rest of the string. For example, with the cursor at 15 and a length of
        /// 8, it returns zero-based characters 14 to 21 and moves the cursor to 23. After the
        /// cursor passes the end, or a Substring call throws because the string is too short or
        /// null, the cursor is -1 and later calls return an empty string until PrepGetField runs
        /// again.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string fieldResult = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        fieldResult = _recordToSplit.Substring(_nextStartField - 1, fieldLength);

                        _nextStartField = (short)(_nextStartField + fieldLength); // Find next start field

                        // A record of exactly 926 characters ends here after Filler, because the
                        // cursor reaches 927, which is greater than the length.
                        if (_nextStartField > _recordToSplit.Length) // Reached EOL
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        fieldResult = _recordToSplit.Substring(_nextStartField - 1);

                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;

                return string.Empty;
            }

            return fieldResult;
        }

        /// <summary>
        /// Pads a short build to smallestLength. A build that is already that long or longer, or a
        /// smallestLength of zero or less, comes back unchanged, so this method never shortens a
        /// record.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string recordResult;

            if (_recordToBuild.Length < smallestLength)
            {
                recordResult = smallestLength > 0 ? _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength) : _recordToBuild;
            }
            else
            {
                recordResult = _recordToBuild;
            }

            return recordResult;
        }
        #endregion
    }
}
