/*
 * Maps a 31-character fixed-width record onto 9 string properties and back again: Troop, Barracks,
 * ForYear and ForMonth, then a 7-wide ID, a 1-wide SortType, a 3-wide Duty and a 6+2 TimeH/TimeM
 * pair. The tRecBuffer getter pads each field to its width, joins them in index order and lets
 * GetRecord pad the result to 31. The setter cuts slices with a 1-based cursor and passes each one
 * through the property setter. AutoTrimFields chooses trimmed or padded storage and re-parses the
 * existing values when it changes.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// The build and split buffers live on the instance, so a tRecBuffer get or set uses this
    /// object's own state throughout.
    /// </summary>
    [Serializable()]
    public class Mpsd05 : IDisposable, IZalveroCommonObject
    {
        #region Private Variables

        /// <summary>
        /// Widths 3+3+4+2+7+1+3+6+2 add up to 31. This must change together with tFieldLength,
        /// tFieldStartPosition and the setter caps.
        /// </summary>
        private short _fixedRecordLength = 31;
        private int _fieldCount = 9;
        private string _troop = string.Empty;
        private string _barracks = string.Empty;
        private string _forYear = string.Empty;
        private string _forMonth = string.Empty;
        private string _iD = string.Empty;
        private string _sortType = string.Empty;
        private string _duty = string.Empty;
        private string _timeH = string.Empty;
        private string _timeM = string.Empty;

        private bool _disposed = false;

        /// <summary>
        /// Off by default, so assigned values are right-padded to their widths.
        /// </summary>
        private bool _autoTrimFields;

        #endregion //Private Variables

        #region Private methods

        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion //Private methods

        #region Public Properties

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // Assigns the flag first, then round-trips the record so that every stored value is
            // re-trimmed or re-padded under the new mode.
            set { _autoTrimFields = value; this.tRecBuffer = this.tRecBuffer; }
        }

        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Parsing a 20-character record moves the cursor 1, 4, 7, 11, 13, 20, 21. Because 21 &gt;
        /// 20, it becomes -1 after SortType, and Duty, TimeH and TimeM are set from empty strings.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string entireRecord = string.Empty;
                this.PrepAddToRecord();
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }

                // Normally exactly 31 characters, since each property holds at most its width.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // The text is not checked here; GetField absorbs null or short input by returning
                // empty slices.
                this.PrepGetField(value);
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // The slice goes through the property setter, so with AutoTrimFields on,
                        // an ID slice "12     " is stored as "12".
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }
            }
        }

        public string Troop
        {
            get { return _troop; }
            set
            {
                if (value.Length > 3) { _troop = value.Substring(0, 3); return; }
                _troop = this.GetAutoTrimmedField(value, 3);
            }
        }

        public string Barracks
        {
            get { return _barracks; }
            set
            {
                if (value.Length > 3) { _barracks = value.Substring(0, 3); return; }
                _barracks = this.GetAutoTrimmedField(value, 3);
            }
        }

        public string ForYear
        {
            get { return _forYear; }
            set
            {
                if (value.Length > 4) { _forYear = value.Substring(0, 4); return; }
                _forYear = this.GetAutoTrimmedField(value, 4);
            }
        }

        public string ForMonth
        {
            get { return _forMonth; }
            set
            {
                if (value.Length > 2) { _forMonth = value.Substring(0, 2); return; }
                _forMonth = this.GetAutoTrimmedField(value, 2);
            }
        }

        public string ID
        {
            get { return _iD; }
            set
            {
                // A value over 7 characters is cut and returned before the trim or pad step; a
                // null value throws at the Length check.
                if (value.Length > 7) { _iD = value.Substring(0, 7); return; }
                _iD = this.GetAutoTrimmedField(value, 7);
            }
        }

        public string SortType
        {
            get { return _sortType; }
            set
            {
                // One-character field: "XY" is stored as "X", and "" becomes " " unless
                // AutoTrimFields is on.
                if (value.Length > 1) { _sortType = value.Substring(0, 1); return; }
                _sortType = this.GetAutoTrimmedField(value, 1);
            }
        }

        public string Duty
        {
            get { return _duty; }
            set
            {
                if (value.Length > 3) { _duty = value.Substring(0, 3); return; }
                _duty = this.GetAutoTrimmedField(value, 3);
            }
        }

        public string TimeH
        {
            get { return _timeH; }
            set
            {
                if (value.Length > 6) { _timeH = value.Substring(0, 6); return; }
                _timeH = this.GetAutoTrimmedField(value, 6);
            }
        }

        public string TimeM
        {
            get { return _timeM; }
            set
            {
                if (value.Length > 2) { _timeM = value.Substring(0, 2); return; }
                _timeM = this.GetAutoTrimmedField(value, 2);
            }
        }

        #endregion //Public Properties

        #region Construction and destruction

        public Mpsd05() { }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion //Construction and destruction

        #region Public Methods

        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "Troop";
                case 1: return "Barracks";
                case 2: return "ForYear";
                case 3: return "ForMonth";
                case 4: return "ID";
                case 5: return "SortType";
                case 6: return "Duty";
                case 7: return "TimeH";
                case 8: return "TimeM";

                default: return string.Empty;
            }

        }

        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "Troop": return 0;
                case "Barracks": return 1;
                case "ForYear": return 2;
                case "ForMonth": return 3;
                case "ID": return 4;
                case "SortType": return 5;
                case "Duty": return 6;
                case "TimeH": return 7;
                case "TimeM": return 8;

                default: return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets that step by each previous width; for example, Duty starts at 20 = 19
        /// + 1. Out-of-range indexes give 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 3;
                case 2: return 6;
                case 3: return 10;
                case 4: return 12;
                case 5: return 19;
                case 6: return 20;
                case 7: return 23;
                case 8: return 29;

                default: return 0;
            }
        }

        /// <summary>
        /// Drives both output padding and input slicing; an unknown index gives 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 3;
                case 1: return 3;
                case 2: return 4;
                case 3: return 2;
                case 4: return 7;
                case 5: return 1;
                case 6: return 3;
                case 7: return 6;
                case 8: return 2;

                default: return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return this.Troop;
                case 1: return this.Barracks;
                case 2: return this.ForYear;
                case 3: return this.ForMonth;
                case 4: return this.ID;
                case 5: return this.SortType;
                case 6: return this.Duty;
                case 7: return this.TimeH;
                case 8: return this.TimeM;

                default: return string.Empty;
            }
        }

        /// <summary>
        /// Uses the property setters, so the caps and the trim or pad rule apply. An index outside
        /// 0 to 8 does nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: this.Troop = fieldValue; break;
                case 1: this.Barracks = fieldValue; break;
                case 2: this.ForYear = fieldValue; break;
                case 3: this.ForMonth = fieldValue; break;
                case 4: this.ID = fieldValue; break;
                case 5: this.SortType = fieldValue; break;
                case 6: this.Duty = fieldValue; break;
                case 7: this.TimeH = fieldValue; break;
                case 8: this.TimeM = fieldValue; break;

            }
        }

        /// <summary>
        /// Without trimming, this leaves space-filled fields (SortType becomes " "); with trimming,
        /// every field is empty.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= this.tFieldCount - 1; i++)
            {
                this.tSetFieldValue(i, string.Empty);
            }

        }

        /// <summary>
        /// Copies through the record text. A null source, a type whose short name differs or any
        /// exception ends with an empty buffer being parsed.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Cannot throw again, since parsing empty text is absorbed by GetField.
                this.tRecBuffer = string.Empty;
            }
        }

        #endregion //Public Methods

        #region Private Methods

        /// <summary>
        /// Applies only to values within the width. Trimming strips both ends, while padding adds
        /// trailing spaces only.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }

            return fieldValue.PadRight(fieldLength);
        }

        #region RecordUtility Compatible Functions and Procedures

        #region Begin SpecialMethod methods

        /// <summary>
        /// Valid only between PrepAddToRecord and GetRecord within one getter call.
        /// </summary>
        private string _recordToBuild;

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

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

        #endregion//End SpecialMethod methods

        #region Begin MethodBlock methods

        private string _recordToSplit;
        /// <summary>
        /// 1-based read position; -1 stops all further reads until PrepGetField runs.
        /// </summary>
        private short _nextStartField = 0;

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// A positive length takes that many characters from the cursor; zero or a negative length
        /// takes the remainder.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnField = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // TimeM starts at cursor 30 in a full record, and 30 + 2 = 32 > 31 marks
                        // the record as exhausted.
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
                // A short or null record makes Substring throw, so this field and every later one
                // read as empty.
                _nextStartField = -1;
                return string.Empty;
            }

            return returnField;
        }

        #endregion//End MethodBlock methods

        #region Begin SpecialMethod methods

        /// <summary>
        /// Pads to smallestLength only when the record is shorter and the length is positive;
        /// otherwise the record is returned as built.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string retVal = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    retVal = _recordToBuild;
                }
            }
            else
            {
                retVal = _recordToBuild;
            }
            return retVal;
        }

        #endregion//End SpecialMethod methods

        #endregion //RecordUtility Compatible Functions and Procedures

        #endregion //Private Methods
    }
}
