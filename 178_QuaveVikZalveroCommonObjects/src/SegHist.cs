/*
 * Holds a record of 17 string fields and converts it to and from a 235-character fixed-width
 * buffer through tRecBuffer. Each property setter caps or pads its value to a fixed width. The
 * tField tables give each field number, 0 to 16, its name, width, offset and accessor, so the
 * buffer getter and setter can loop over the fields in order. Reading tRecBuffer concatenates the
 * padded fields into _recordToBuild. Writing it slices _recordToSplit with a 1-based cursor that
 * GetField advances, and hands each slice to the matching setter.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class SegHist : IDisposable, IZalveroCommonObject
    {
        #region Members

        private bool _disposed = false;
        /// <summary>
        /// When true, setters store values trimmed instead of right-padded. The buffer getter pads
        /// them back, so positions in the buffer stay the same.
        /// </summary>
        private bool _autoTrimFields = false;

        private string _recordToSplit;
        /// <summary>
        /// 1-based read position in _recordToSplit. It becomes -1 once the end is passed or a slice
        /// fails, after which every remaining field reads as empty.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Rebuilt from empty on every read of tRecBuffer.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Equals the sum of the 17 widths in tFieldLength: 4+11+2+7+8+4+8+4+7+60+20+8+4+7+8+4+69 =
        /// 235. If a width changes and this does not, GetRecord either pads the buffer or returns
        /// it longer than this value.
        /// </summary>
        private short _fixedRecordLength = 235;
        /// <summary>
        /// Must match the number of cases in tFieldName, tFieldLength, tGetFieldValue and
        /// tSetFieldValue, because the buffer loops run from 0 to _fieldCount - 1.
        /// </summary>
        private int _fieldCount = 17;

        /// <summary>
        /// All fields start empty, so a fresh record's buffer is 235 spaces.
        /// </summary>
        private string _segNum = string.Empty;
        private string _sSN = string.Empty;
        private string _segCode = string.Empty;
        private string _modifiedID = string.Empty;
        private string _startDate = string.Empty;
        private string _startTime = string.Empty;
        private string _stopDate = string.Empty;
        private string _stopTime = string.Empty;
        private string _stopedByID = string.Empty;
        private string _comments = string.Empty;
        private string _jailNum = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _filler = string.Empty;

        #endregion
        #region Properties

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // Reading the buffer and assigning it back sends every field through its setter again,
            // so all values are trimmed or padded under the new mode at once.
            set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
        }

        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        public string tRecBuffer
        {
            get
            {
                this.PrepAddToRecord();

                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // No field here is named VarPortion, so every field takes this branch and is
                    // padded to its width from tFieldLength.
                    if (this.tFieldName(i) != "VarPortion")
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    else if (this.tFieldName(i) == "VarPortion")
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                }

                // Every field is already padded, and setters cap values at their width, so the
                // built string is exactly 235 characters and GetRecord has nothing to pad.
                return this.GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the cursor to 1, so slicing starts at the first character even after an
                // earlier failed read.
                this.PrepGetField(value);

                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    // With a 100-character buffer, fields 0 to 8 fill positions 1 to 55. Comments
                    // needs positions 56 to 115, so Substring throws, and Comments and every later
                    // field become empty, which their setters pad to spaces.
                    if (tFieldName(i) != "VarPortion")
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    else if (tFieldName(i) == "VarPortion")
                        this.tSetFieldValue(i, this.GetField(-1));
                }
            }
        }

        public string SegNum
        {
            get { return _segNum; }
            set
            {
                int _fieldLength = 4;
                // A value over 4 characters is cut to its first 4 without trimming. Up to 4 goes
                // through GetAutoTrimmedField: "12" becomes "12  ", or stays "12" with
                // AutoTrimFields on. A null value throws at value.Length.
                if (value.Length > _fieldLength)
                    _segNum = value.Substring(0, _fieldLength);
                else
                    _segNum = GetAutoTrimmedField(value, (short)_fieldLength);
            }
        }

        public string SSN
        {
            get { return _sSN; }
            set
            {
                // Same rule at 11 characters: a 12-character value loses its last character, and a
                // 9-character one gains two trailing spaces unless auto-trim is on.
                int _fieldLength = 11;
                if (value.Length > _fieldLength)
                    _sSN = value.Substring(0, _fieldLength);
                else
                    _sSN = GetAutoTrimmedField(value, (short)_fieldLength);
            }
        }

        public string SegCode
        {
            get { return _segCode; }
            set
            {
                int _fieldLength = 2;
                if (value.Length > _fieldLength)
                    _segCode = value.Substring(0, _fieldLength);
                else
                    _segCode = GetAutoTrimmedField(value, (short)_fieldLength);
            }
        }

        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                // This 7 and the other setter widths must match tFieldLength. The buffer setter
                // slices by tFieldLength, while the setter cuts by its own constant.
                int _fieldLength = 7;
                if (value.Length > _fieldLength)
                    _modifiedID = value.Substring(0, _fieldLength);
                else
                    _modifiedID = GetAutoTrimmedField(value, (short)_fieldLength);
            }
        }

        public string StartDate
        {
            get { return _startDate; }
            set
            {
                int _fieldLength = 8;
                if (value.Length > _fieldLength)
                    _startDate = value.Substring(0, _fieldLength);
                else
                    _startDate = GetAutoTrimmedField(value, (short)_fieldLength);
            }
        }

        public string StartTime
        {
            get { return _startTime; }
            set
            {
                int _fieldLength = 4;
                if (value.Length > _fieldLength)
                    _startTime = value.Substring(0, _fieldLength);
                else
                    _startTime = GetAutoTrimmedField(value, (short)_fieldLength);
            }
        }

        public string StopDate
        {
            get { return _stopDate; }
            set
            {
                int _fieldLength = 8;
                if (value.Length > _fieldLength)
                    _stopDate = value.Substring(0, _fieldLength);
                else
                    _stopDate = GetAutoTrimmedField(value, (short)_fieldLength);
            }
        }

        public string StopTime
        {
            get { return _stopTime; }
            set
            {
                int _fieldLength = 4;
                if (value.Length > _fieldLength)
                    _stopTime = value.Substring(0, _fieldLength);
                else
                    _stopTime = GetAutoTrimmedField(value, (short)_fieldLength);
            }
        }

        public string StopedByID
        {
            get { return _stopedByID; }
            set
            {
                int _fieldLength = 7;
                if (value.Length > _fieldLength)
                    _stopedByID = value.Substring(0, _fieldLength);
                else
                    _stopedByID = GetAutoTrimmedField(value, (short)_fieldLength);
            }
        }

        public string Comments
        {
            get { return _comments; }
            set
            {
                // Widest field, at 60 characters. Text beyond 60 is dropped, and a cut value keeps
                // any trailing spaces even with AutoTrimFields on.
                int _fieldLength = 60;
                if (value.Length > _fieldLength)
                    _comments = value.Substring(0, _fieldLength);
                else
                    _comments = GetAutoTrimmedField(value, (short)_fieldLength);
            }
        }

        public string JailNum
        {
            get { return _jailNum; }
            set
            {
                // 20 characters, occupying buffer offsets 115 to 134.
                int _fieldLength = 20;
                if (value.Length > _fieldLength)
                    _jailNum = value.Substring(0, _fieldLength);
                else
                    _jailNum = GetAutoTrimmedField(value, (short)_fieldLength);
            }
        }

        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                int _fieldLength = 8;
                if (value.Length > _fieldLength)
                    _createdDate = value.Substring(0, _fieldLength);
                else
                    _createdDate = GetAutoTrimmedField(value, (short)_fieldLength);
            }
        }

        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                int _fieldLength = 4;
                if (value.Length > _fieldLength)
                    _createdTime = value.Substring(0, _fieldLength);
                else
                    _createdTime = GetAutoTrimmedField(value, (short)_fieldLength);
            }
        }

        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                int _fieldLength = 7;
                if (value.Length > _fieldLength)
                    _createdID = value.Substring(0, _fieldLength);
                else
                    _createdID = GetAutoTrimmedField(value, (short)_fieldLength);
            }
        }

        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                int _fieldLength = 8;
                if (value.Length > _fieldLength)
                    _modifiedDate = value.Substring(0, _fieldLength);
                else
                    _modifiedDate = GetAutoTrimmedField(value, (short)_fieldLength);
            }
        }

        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                int _fieldLength = 4;
                if (value.Length > _fieldLength)
                    _modifiedTime = value.Substring(0, _fieldLength);
                else
                    _modifiedTime = GetAutoTrimmedField(value, (short)_fieldLength);
            }
        }

        public string Filler
        {
            get { return _filler; }
            set
            {
                // The last 69 characters, taking the record out to 235. It is stored like any
                // other field, so text placed here survives a round trip through tRecBuffer.
                int _fieldLength = 69;
                if (value.Length > _fieldLength)
                    _filler = value.Substring(0, _fieldLength);
                else
                    _filler = GetAutoTrimmedField(value, (short)_fieldLength);
            }
        }

        #endregion
        #region Constructors

        public SegHist() : base()
        {
        }

        #endregion
        #region Methods

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Only sets _disposed, which stays set on repeated calls. The record holds nothing but
        /// strings and flags.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        /// <summary>
        /// Field numbers follow buffer order, 0 to 16. Any other number gives an empty name, which
        /// the buffer loops never request.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "SegNum";
                case 1: return "SSN";
                case 2: return "SegCode";
                case 3: return "ModifiedID";
                case 4: return "StartDate";
                case 5: return "StartTime";
                case 6: return "StopDate";
                case 7: return "StopTime";
                case 8: return "StopedByID";
                case 9: return "Comments";
                case 10: return "JailNum";
                case 11: return "CreatedDate";
                case 12: return "CreatedTime";
                case 13: return "CreatedID";
                case 14: return "ModifiedDate";
                case 15: return "ModifiedTime";
                case 16: return "Filler";
                default: return String.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName. The string switch matches names case-sensitively, and an unknown
        /// name gives -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "SegNum": return 0;
                case "SSN": return 1;
                case "SegCode": return 2;
                case "ModifiedID": return 3;
                case "StartDate": return 4;
                case "StartTime": return 5;
                case "StopDate": return 6;
                case "StopTime": return 7;
                case "StopedByID": return 8;
                case "Comments": return 9;
                case "JailNum": return 10;
                case "CreatedDate": return 11;
                case "CreatedTime": return 12;
                case "CreatedID": return 13;
                case "ModifiedDate": return 14;
                case "ModifiedTime": return 15;
                case "Filler": return 16;
                default: return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets equal to the running sum of earlier widths; for example, SegCode
        /// starts at 4 + 11 = 15. tRecBuffer does not read these and relies on field order, so they
        /// must be kept in step with tFieldLength by hand.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 4;
                case 2: return 15;
                case 3: return 17;
                case 4: return 24;
                case 5: return 32;
                case 6: return 36;
                case 7: return 44;
                case 8: return 48;
                case 9: return 55;
                case 10: return 115;
                case 11: return 135;
                case 12: return 143;
                case 13: return 147;
                case 14: return 154;
                case 15: return 162;
                case 16: return 166;
                default: return 0;
            }
        }

        /// <summary>
        /// The buffer setter slices exactly these widths in order, so a wrong width shifts every
        /// later field.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 4;
                case 1: return 11;
                case 2: return 2;
                case 3: return 7;
                case 4: return 8;
                case 5: return 4;
                case 6: return 8;
                case 7: return 4;
                case 8: return 7;
                case 9: return 60;
                case 10: return 20;
                case 11: return 8;
                case 12: return 4;
                case 13: return 7;
                case 14: return 8;
                case 15: return 4;
                case 16: return 69;
                default: return 0;
            }
        }

        /// <summary>
        /// Returns the stored value, which is padded unless AutoTrimFields was on when it was set.
        /// Unknown numbers give empty.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return this.SegNum;
                case 1: return this.SSN;
                case 2: return this.SegCode;
                case 3: return this.ModifiedID;
                case 4: return this.StartDate;
                case 5: return this.StartTime;
                case 6: return this.StopDate;
                case 7: return this.StopTime;
                case 8: return this.StopedByID;
                case 9: return this.Comments;
                case 10: return this.JailNum;
                case 11: return this.CreatedDate;
                case 12: return this.CreatedTime;
                case 13: return this.CreatedID;
                case 14: return this.ModifiedDate;
                case 15: return this.ModifiedTime;
                case 16: return this.Filler;
                default: return String.Empty;
            }
        }

        /// <summary>
        /// Goes through the property setters, so truncation and padding apply. Unknown numbers are
        /// ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: this.SegNum = fieldValue; break;
                case 1: this.SSN = fieldValue; break;
                case 2: this.SegCode = fieldValue; break;
                case 3: this.ModifiedID = fieldValue; break;
                case 4: this.StartDate = fieldValue; break;
                case 5: this.StartTime = fieldValue; break;
                case 6: this.StopDate = fieldValue; break;
                case 7: this.StopTime = fieldValue; break;
                case 8: this.StopedByID = fieldValue; break;
                case 9: this.Comments = fieldValue; break;
                case 10: this.JailNum = fieldValue; break;
                case 11: this.CreatedDate = fieldValue; break;
                case 12: this.CreatedTime = fieldValue; break;
                case 13: this.CreatedID = fieldValue; break;
                case 14: this.ModifiedDate = fieldValue; break;
                case 15: this.ModifiedTime = fieldValue; break;
                case 16: this.Filler = fieldValue; break;
            }
        }

        public void tClearRec()
        {
            // Each field is set through its setter, so it becomes spaces of its width unless
            // AutoTrimFields is on.
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                this.tSetFieldValue(i, String.Empty);
            }
        }

        public void tClone(object sourceRecObj)
        {
            try
            {
                // A null source, a type with another name, or an exception from the reflection
                // read all end in tRecBuffer = "". There the first GetField fails, and every field
                // is set empty.
                if (sourceRecObj != null)
                {
                    // Only Name is compared, not the namespace. The property is looked up on this
                    // type and read from the source object.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    else
                        this.tRecBuffer = string.Empty;
                }
                else
                    this.tRecBuffer = string.Empty;
            }
            catch { this.tRecBuffer = string.Empty; }
        }

        /// <summary>
        /// Trim removes spaces at both ends, so leading blanks are lost when auto-trim is on. With
        /// it off, the value is right-padded to fieldLength.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // The buffer getter always passes -1, so fields arrive already padded and are appended
            // unchanged.
            if (fieldLength > 0)
                this._recordToBuild += field.PadRight(fieldLength);
            else
                this._recordToBuild += field;
        }

        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }

        /// <summary>
        /// A positive fieldLength takes that many characters at the cursor and advances it. Zero or
        /// less takes the rest of the record. After Filler on a 235-character buffer, the cursor is
        /// 236, which is past the end, so it becomes -1.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnString = string.Empty;
            try
            {
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        returnString = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        if (this._nextStartField > this._recordToSplit.Length)
                            this._nextStartField = -1;
                    }
                    else
                    {
                        returnString = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A failed slice, including one on a null record, sets the cursor to -1, so later
                // fields also come back empty instead of reading from a shifted position.
                this._nextStartField = -1;
                return String.Empty;
            }
            return returnString;
        }

        /// <summary>
        /// Only pads, never cuts: a 230-character record becomes 235, while a longer one is
        /// returned whole. A smallestLength of 0 or less returns the record as is.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnString = String.Empty;
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    returnString = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    returnString = this._recordToBuild;
            }
            else
                returnString = this._recordToBuild;
            return returnString;
        }

        #endregion
    }
}
