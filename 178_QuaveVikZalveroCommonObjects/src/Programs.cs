/*
 * Maps one text record onto string properties and back: 19 fixed-width fields fill the first 1021
 * characters, and VarPortion holds everything after them with no set length. Reading tRecBuffer
 * appends each fixed field padded to its width and then appends VarPortion as it is. Writing
 * tRecBuffer cuts the string at the same widths with a 1-based cursor and gives the remainder to
 * VarPortion. Setters cap the fixed fields at their widths and then trim or pad them according to
 * AutoTrimFields, while VarPortion is stored exactly as given. The name, number, offset and width
 * tables must agree with each other and with the setters for the round trip to line up.
 */
#region

using System;

#endregion

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class Programs : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Width of the fixed part only. The widths of fields 0 to 18 add up to 1021, and
        /// VarPortion begins at this offset, so a record with text in VarPortion is longer than
        /// this.
        /// </summary>
        private short _fixedRecordLength = 1021;
        /// <summary>
        /// Counts VarPortion as field 19, so the loops run from 0 through 19.
        /// </summary>
        private int _fieldCount = 20;
        private string _progCode = string.Empty;
        private string _title = string.Empty;
        private string _times = string.Empty;
        private string _place = string.Empty;
        private string _startDate = string.Empty;
        private string _stopDate = string.Empty;
        private string _perpetualYN = string.Empty;
        private string _active = string.Empty;
        private string _maxEnrollment = string.Empty;
        private string _comments = string.Empty;
        private string _modifiedID = string.Empty;
        private string _troop = string.Empty;
        private string _barracks = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _filler = string.Empty;
        /// <summary>
        /// Unlike every other field, this one is never capped, trimmed or padded.
        /// </summary>
        private string _varPortion = string.Empty;
        private bool _disposed;
        private bool _autoTrimFields;
        /// <summary>
        /// Cursor state shared by PrepGetField and GetField. It is 1-based, and -1 means the end
        /// was passed or a read failed.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Build buffer for the tRecBuffer getter, emptied by PrepAddToRecord at the start of each
        /// read.
        /// </summary>
        private string _recordToBuild;

        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // The self-assignment that follows re-parses the serialized record, so each fixed
                // field is renormalized under the new mode. For example, a Title of "Art" becomes
                // "Art" followed by 57 spaces when the flag turns off. VarPortion passes through
                // unchanged.
                _autoTrimFields = value;

                // Little hack to make this all the correct lengths
                tRecBuffer = tRecBuffer;
            }
        }

        public int tFieldCount => _fieldCount;

        public short tFixedRecLen => _fixedRecordLength;

        public string tRecBuffer
        {
            get
            {
                var recordBuildResult = string.Empty;

                // Without this reset, each read of tRecBuffer would append to the previous build.
                PrepAddToRecord();

                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    // Only field 19 takes the else branch, and because it is appended last, the
                    // fixed fields keep their offsets whatever VarPortion's length. A null
                    // VarPortion adds nothing, since string concatenation treats null as empty.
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

                // With an empty VarPortion the build is exactly 1021 characters. With text in it,
                // GetRecord returns the longer string unchanged; for example, 40 characters of
                // VarPortion give 1061.
                recordBuildResult = GetRecord(tFixedRecLen);

                return recordBuildResult;
            }
            set
            {
                // Must precede the loop, because it sets the string to cut and places the cursor
                // at 1.
                PrepGetField(value);

                // After Filler the cursor stands at 1022. A string of exactly 1021 characters then
                // moves it to -1, and VarPortion comes back empty. A longer string leaves the
                // cursor at 1022, and VarPortion receives every character from offset 1021 onward.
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
        /// Field 0, offsets 0 to 9. A null value throws at value.Length, as in every fixed-width
        /// setter here.
        /// </summary>
        public string ProgCode
        {
            get
            {
                return _progCode;
            }
            set
            {
                // Longer values keep their first 10 characters without trimming, even with
                // AutoTrimFields on.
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
        /// Field 1, offsets 10 to 69. A 75-character title keeps its first 60.
        /// </summary>
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                if (value.Length > 60)
                {
                    _title = value.Substring(0, 60);
                }
                else
                {
                    _title = GetAutoTrimmedField(value, 60);
                }
            }
        }

        /// <summary>
        /// Field 2, offsets 70 to 129.
        /// </summary>
        public string Times
        {
            get
            {
                return _times;
            }
            set
            {
                if (value.Length > 60)
                {
                    _times = value.Substring(0, 60);
                }
                else
                {
                    _times = GetAutoTrimmedField(value, 60);
                }
            }
        }

        /// <summary>
        /// Field 3, offsets 130 to 189, the last of the three 60-character fields.
        /// </summary>
        public string Place
        {
            get
            {
                return _place;
            }
            set
            {
                if (value.Length > 60)
                {
                    _place = value.Substring(0, 60);
                }
                else
                {
                    _place = GetAutoTrimmedField(value, 60);
                }
            }
        }

        /// <summary>
        /// Field 4, offsets 190 to 197.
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
        /// Field 5, offsets 198 to 205.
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
        /// Field 6, the single character at offset 206.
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
        /// Field 7, the character at offset 207. An empty value becomes one space unless
        /// AutoTrimFields is on.
        /// </summary>
        public string Active
        {
            get
            {
                return _active;
            }
            set
            {
                if (value.Length > 1)
                {
                    _active = value.Substring(0, 1);
                }
                else
                {
                    _active = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Field 8, offsets 208 to 210, held as text, so "1000" is cut to "100".
        /// </summary>
        public string MaxEnrollment
        {
            get
            {
                return _maxEnrollment;
            }
            set
            {
                if (value.Length > 3)
                {
                    _maxEnrollment = value.Substring(0, 3);
                }
                else
                {
                    _maxEnrollment = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 9, offsets 211 to 960. Text past 750 characters is dropped when set.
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
        /// Field 10, offsets 961 to 967.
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
        /// Field 11, offsets 968 to 970.
        /// </summary>
        public string Troop
        {
            get
            {
                return _troop;
            }
            set
            {
                if (value.Length > 3)
                {
                    _troop = value.Substring(0, 3);
                }
                else
                {
                    _troop = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 12, offsets 971 to 973.
        /// </summary>
        public string Barracks
        {
            get
            {
                return _barracks;
            }
            set
            {
                if (value.Length > 3)
                {
                    _barracks = value.Substring(0, 3);
                }
                else
                {
                    _barracks = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Field 13, offsets 974 to 981.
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
        /// Field 14, offsets 982 to 985.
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
        /// Field 15, offsets 986 to 992.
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
        /// Field 16, offsets 993 to 1000.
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
        /// Field 17, offsets 1001 to 1004.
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
        /// Field 18, offsets 1005 to 1020, the last fixed field, ending exactly at the fixed record
        /// length.
        /// </summary>
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                if (value.Length > 16)
                {
                    _filler = value.Substring(0, 16);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 16);
                }
            }
        }

        /// <summary>
        /// Field 19, starting at offset 1021. It stores the value as given, null included, and its
        /// length is limited only by what the parser hands it.
        /// </summary>
        public string VarPortion
        {
            get
            {
                return _varPortion;
            }
            set
            {
                _varPortion = value;
            }
        }
        #region Construction

        public Programs()
        {
            // Do nothing
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Nothing is released, because the fields are only strings, flags and numbers. The call
        /// marks the object as disposed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region IRecord Members

        /// <summary>
        /// The first call sets _disposed, and repeat calls find it set and do nothing.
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
        /// Field 19 returns "VarPortion", the name both tRecBuffer loops test for. If only this
        /// name changed, reads would pad VarPortion to 15363 characters, and writes would empty it
        /// for any record shorter than 16384 characters.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "ProgCode";
                case 1:
                    return "Title";
                case 2:
                    return "Times";
                case 3:
                    return "Place";
                case 4:
                    return "StartDate";
                case 5:
                    return "StopDate";
                case 6:
                    return "PerpetualYN";
                case 7:
                    return "Active";
                case 8:
                    return "MaxEnrollment";
                case 9:
                    return "Comments";
                case 10:
                    return "ModifiedID";
                case 11:
                    return "Troop";
                case 12:
                    return "Barracks";
                case 13:
                    return "CreatedDate";
                case 14:
                    return "CreatedTime";
                case 15:
                    return "CreatedID";
                case 16:
                    return "ModifiedDate";
                case 17:
                    return "ModifiedTime";
                case 18:
                    return "Filler";
                case 19:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Inverse of tFieldName. Matching is case-sensitive, and unknown names return -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "ProgCode":
                    return 0;
                case "Title":
                    return 1;
                case "Times":
                    return 2;
                case "Place":
                    return 3;
                case "StartDate":
                    return 4;
                case "StopDate":
                    return 5;
                case "PerpetualYN":
                    return 6;
                case "Active":
                    return 7;
                case "MaxEnrollment":
                    return 8;
                case "Comments":
                    return 9;
                case "ModifiedID":
                    return 10;
                case "Troop":
                    return 11;
                case "Barracks":
                    return 12;
                case "CreatedDate":
                    return 13;
                case "CreatedTime":
                    return 14;
                case "CreatedID":
                    return 15;
                case "ModifiedDate":
                    return 16;
                case "ModifiedTime":
                    return 17;
                case "Filler":
                    return 18;
                case "VarPortion":
                    return 19;
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Each offset is the previous offset plus the previous width; for example, Comments at 211
        /// plus 750 puts ModifiedID at 961. VarPortion's offset equals _fixedRecordLength, and
        /// unknown numbers return 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 10;
                case 2:
                    return 70;
                case 3:
                    return 130;
                case 4:
                    return 190;
                case 5:
                    return 198;
                case 6:
                    return 206;
                case 7:
                    return 207;
                case 8:
                    return 208;
                case 9:
                    return 211;
                case 10:
                    return 961;
                case 11:
                    return 968;
                case 12:
                    return 971;
                case 13:
                    return 974;
                case 14:
                    return 982;
                case 15:
                    return 986;
                case 16:
                    return 993;
                case 17:
                    return 1001;
                case 18:
                    return 1005;
                case 19:
                    return 1021;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Widths for both directions of tRecBuffer, with 0 for unknown numbers. The 15363 reported
        /// for VarPortion is never applied by tRecBuffer, which skips padding and cutting for that
        /// field.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 10;
                case 1:
                    return 60;
                case 2:
                    return 60;
                case 3:
                    return 60;
                case 4:
                    return 8;
                case 5:
                    return 8;
                case 6:
                    return 1;
                case 7:
                    return 1;
                case 8:
                    return 3;
                case 9:
                    return 750;
                case 10:
                    return 7;
                case 11:
                    return 3;
                case 12:
                    return 3;
                case 13:
                    return 8;
                case 14:
                    return 4;
                case 15:
                    return 7;
                case 16:
                    return 8;
                case 17:
                    return 4;
                case 18:
                    return 16;
                case 19:
                    return 15363;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Returns stored values, which are trimmed when AutoTrimFields is on. VarPortion may come
        /// back null if it was set that way.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.ProgCode;
                case 1:
                    return this.Title;
                case 2:
                    return this.Times;
                case 3:
                    return this.Place;
                case 4:
                    return this.StartDate;
                case 5:
                    return this.StopDate;
                case 6:
                    return this.PerpetualYN;
                case 7:
                    return this.Active;
                case 8:
                    return this.MaxEnrollment;
                case 9:
                    return this.Comments;
                case 10:
                    return this.ModifiedID;
                case 11:
                    return this.Troop;
                case 12:
                    return this.Barracks;
                case 13:
                    return this.CreatedDate;
                case 14:
                    return this.CreatedTime;
                case 15:
                    return this.CreatedID;
                case 16:
                    return this.ModifiedDate;
                case 17:
                    return this.ModifiedTime;
                case 18:
                    return this.Filler;
                case 19:
                    return this.VarPortion;
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Goes through the property setters, so fixed fields get capped and then trimmed or
        /// padded, while VarPortion is stored raw. Numbers outside 0 to 19 are ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.ProgCode = fieldValue;
                    break;
                case 1:
                    this.Title = fieldValue;
                    break;
                case 2:
                    this.Times = fieldValue;
                    break;
                case 3:
                    this.Place = fieldValue;
                    break;
                case 4:
                    this.StartDate = fieldValue;
                    break;
                case 5:
                    this.StopDate = fieldValue;
                    break;
                case 6:
                    this.PerpetualYN = fieldValue;
                    break;
                case 7:
                    this.Active = fieldValue;
                    break;
                case 8:
                    this.MaxEnrollment = fieldValue;
                    break;
                case 9:
                    this.Comments = fieldValue;
                    break;
                case 10:
                    this.ModifiedID = fieldValue;
                    break;
                case 11:
                    this.Troop = fieldValue;
                    break;
                case 12:
                    this.Barracks = fieldValue;
                    break;
                case 13:
                    this.CreatedDate = fieldValue;
                    break;
                case 14:
                    this.CreatedTime = fieldValue;
                    break;
                case 15:
                    this.CreatedID = fieldValue;
                    break;
                case 16:
                    this.ModifiedDate = fieldValue;
                    break;
                case 17:
                    this.ModifiedTime = fieldValue;
                    break;
                case 18:
                    this.Filler = fieldValue;
                    break;
                case 19:
                    this.VarPortion = fieldValue;
                    break;
            }
        }
        /// <summary>
        /// The loop runs from 0 through 20, and tSetFieldValue matches 20 to no case, so that call
        /// does nothing. Fixed fields end up padded or empty according to AutoTrimFields, and
        /// VarPortion becomes "".
        /// </summary>
        public void tClearRec()
        {
            for (short fieldNumber = 0; fieldNumber <= this.tFieldCount; fieldNumber++)
            {
                tSetFieldValue(fieldNumber, string.Empty);
            }
        }
        /// <summary>
        /// Copies a same-named type's fields by reading its tRecBuffer through reflection,
        /// VarPortion included. A null source, a type name mismatch or any exception during the
        /// read produces an empty buffer instead.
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

            // This runs on every path, so when copying fails, parsing the empty buffer clears
            // every field.
            tRecBuffer = recordBuildResult;
        }
        #endregion

        #region String Utility Methods
        /// <summary>
        /// With trimming on, "  Art " becomes "Art". With it off, values are padded to fieldLength
        /// but not shortened, because the setters cut longer input first.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return AutoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Must run before the first AddToRecord call of a build.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Pads only when fieldLength is positive. tRecBuffer passes -1, so pieces are appended as
        /// already prepared.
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
        /// Sets the cursor to 1, the first character. GetField converts it to a zero-based index.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns fieldLength characters from the cursor and advances past them, or returns the
        /// remainder and ends the cursor when the length is zero or less. For example, with the
        /// cursor at 191 and a length of 8, it returns StartDate from zero-based 190 and moves the
        /// cursor to 199. A short or null string makes Substring throw, which sets the cursor to -1
        /// and returns empty, and all later calls return empty until PrepGetField runs again.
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

                        // For a 1021-character record, the cursor reaches 1022 after Filler and
                        // ends here, so VarPortion reads empty.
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
        /// Pads a build shorter than smallestLength up to it. Longer builds, such as those carrying
        /// VarPortion text, come back unchanged, so nothing is cut.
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
