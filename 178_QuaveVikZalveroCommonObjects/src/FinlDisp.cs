/*
 * Converts between a 200-character fixed-width record and 17 string properties, in both
 * directions. Reading tRecBuffer pads each property to its width and joins them in field-number
 * order. Writing tRecBuffer walks the string with a 1-based cursor, cuts consecutive slices of the
 * same widths and passes each slice through the matching property setter. The number-keyed
 * switches for name, length, get and set drive both loops, so they must stay in step with each
 * other and with the field count. The auto-trim flag decides whether setters store values trimmed
 * or space-padded, and changing it re-parses the buffer so stored values follow the new mode.
 */
using System;
using System.Reflection;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Because of Serializable, every instance field is part of serialized state, including the
    /// parsing cursor and the scratch record strings.
    /// </summary>
    [Serializable]
    public class FinlDisp : IDisposable, IZalveroCommonObject
    {
        #region Fields

        /// <summary>
        /// Only Dispose sets this flag, and no other member reads it.
        /// </summary>
        private bool _disposed = false;

        /// <summary>
        /// Starts false, so setters store each value padded to its full field width until a caller
        /// turns trimming on.
        /// </summary>
        private bool _autoTrimFields = false;


        /// <summary>
        /// Equals the sum of the 17 widths in tFieldLength (1+1+3+8+4+8+4+5+8+8+8+4+7+8+4+7+112 =
        /// 200), so a normally built record fills it exactly and GetRecord has nothing to pad.
        /// </summary>
        private short _fixedRecordLength = 200;

        /// <summary>
        /// Must match the number of cases (0 to 16) in the field switches, because the build and
        /// parse loops run from 0 to tFieldCount - 1.
        /// </summary>
        private int _fieldCount = 17;


        /// <summary>
        /// Holds the string being parsed by the tRecBuffer setter while GetField cuts it into
        /// slices.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// A 1-based position of the next unread character; -1 means the record is used up, and
        /// every later GetField call returns an empty string.
        /// </summary>
        private short _nextStartField;

        /// <summary>
        /// Accumulates the record that the tRecBuffer getter builds; PrepAddToRecord resets it to
        /// empty before each build.
        /// </summary>
        private string _recordToBuild;


        /// <summary>
        /// The trailing numbers are the same widths that tFieldLength returns. The empty defaults
        /// let the getter pad every field even before any value is set.
        /// </summary>
        private string _finalType = string.Empty; //1
        private string _service = string.Empty; //1
        private string _jur = string.Empty; //3
        private string _dateFinalized = string.Empty; //8
        private string _timeFinalized = string.Empty; //4
        private string _dateArchived = string.Empty; //8
        private string _timeArchived = string.Empty; //4
        private string _lastVolume = string.Empty; //5
        private string _dateCitationsSealed = string.Empty; //8
        private string _dateParkingSealed = string.Empty; //8
        private string _createdDate = string.Empty; //8
        private string _createdTime = string.Empty; //4
        private string _createdID = string.Empty; //7
        private string _modifiedDate = string.Empty; //8
        private string _modifiedTime = string.Empty; //4
        private string _modifiedID = string.Empty; //7
        private string _filler = string.Empty; //112

        #endregion

        #region Proprerties

        /// <summary>
        /// Gets and sets properties used for master/slave trimmable processing
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The flag has to be stored before the round trip below, because the setters read
                // it while the buffer is parsed again.
                _autoTrimFields = value;

                //Call the tRecBuffer's setter with it's own value
                //The new AutoTrim value will be correctly applied during this process
                tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Main 'buffer' getter/setter.  Formats the record according to the formatting specifications.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string tRecBuffer = string.Empty;

                // _recordToBuild keeps its content between calls, so without this reset each read
                // would append a second copy of the fields.
                this.PrepAddToRecord();

                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    // None of the 17 names that tFieldName returns is "VarPortion", so in this
                    // class every field takes this first branch.
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Setters never store more characters than the width, so padding makes
                        // each field add exactly its width. The length passed to AddToRecord is 0,
                        // so it appends the padded text without changing it. For example, a
                        // trimmed Jur "AB" adds "AB ".
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), 0);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        // A length of -1 makes AddToRecord append the raw value with no padding,
                        // so a variable-length tail could follow the fixed fields.
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }

                // A build shorter than 200 characters is padded with spaces to 200. A build of 200
                // or more is returned unchanged.
                return this.GetRecord(this.tFixedRecLen);

            }
            set
            {
              
                // Stores the input and sets the cursor to 1 before any field is read.
                this.PrepGetField(value);

                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Each slice goes through the property setter, so it is trimmed or padded
                        // according to AutoTrimFields. After the input runs out, the remaining
                        // fields receive empty strings.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        // GetField(-1) takes everything from the cursor to the end of the record.
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Gets the number of fields in recBuffer
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Gets the length defined for the 'recBuffer' record
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }
        /// <summary>
        /// Received. Final Type  [r]
        /// </summary>
        public string FinalType
        {
            get { return _finalType; }
            set
            {
                // A value longer than one character is cut to its first character and is not
                // trimmed, even with AutoTrimFields on; for example " X" is stored as " ". A null
                // value fails at the Length check.
                if (value.Length > 1)
                {
                    _finalType = value.Substring(0, 1);
                }
                else
                {
                    // A value of one character or less goes through GetAutoTrimmedField, so "" is
                    // stored as " " when trimming is off and as "" when it is on.
                    _finalType = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Sent. blotter type; computer types although screening presently hard codes "M"  [s]
        /// </summary>
        public string Service
        {
            get { return _service; }
            set
            {
                if (value.Length > 1)
                {
                    _service = value.Substring(0, 1);
                }
                else
                {
                    _service = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Sent. jurisdiction code the logon agency is allowed to enter  [s]
        /// </summary>
        public string Jur
        {
            get { return _jur; }
            set
            {
                // Same pattern with a width of 3: "ABCD" is stored as "ABC", and "A" is stored as
                // "A  " with trimming off or "A" with it on.
                if (value.Length > 3)
                {
                    _jur = value.Substring(0, 3);
                }
                else
                {
                    _jur = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Calendar date of entry (YYYYMMDD)  [r]
        /// </summary>
        public string DateFinalized
        {
            get { return _dateFinalized; }
            set
            {
                // Dates and times are not checked for format. Any text of the right length is
                // accepted, and longer text is cut to the first 8 characters.
                if (value.Length > 8)
                {
                    _dateFinalized = value.Substring(0, 8);
                }
                else
                {
                    _dateFinalized = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Military time of entry (HHMM)  [r]
        /// </summary>
        public string TimeFinalized
        {
            get { return _timeFinalized; }
            set
            {
                if (value.Length > 4)
                {
                    _timeFinalized = value.Substring(0, 4);
                }
                else
                {
                    _timeFinalized = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Calendar date of archived (YYYYMMDD)  [r]
        /// </summary>
        public string DateArchived
        {
            get { return _dateArchived; }
            set
            {
                if (value.Length > 8)
                {
                    _dateArchived = value.Substring(0, 8);
                }
                else
                {
                    _dateArchived = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Military time of archived (HHMM)  [r]
        /// </summary>
        public string TimeArchived
        {
            get { return _timeArchived; }
            set
            {
                if (value.Length > 4)
                {
                    _timeArchived = value.Substring(0, 4);
                }
                else
                {
                    _timeArchived = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Received. Volume Number  [r]
        /// </summary>
        public string LastVolume
        {
            get { return _lastVolume; }
            set
            {
                if (value.Length > 5)
                {
                    _lastVolume = value.Substring(0, 5);
                }
                else
                {
                    _lastVolume = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Received. Date Citations Sealed (YYYYMMDD)  [r]
        /// </summary>
        public string DateCitationsSealed
        {
            get { return _dateCitationsSealed; }
            set
            {
                if (value.Length > 8)
                {
                    _dateCitationsSealed = value.Substring(0, 8);
                }
                else
                {
                    _dateCitationsSealed = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Received. Date Parking Sealed (YYYYMMDD)  [r]
        /// </summary>
        public string DateParkingSealed
        {
            get { return _dateParkingSealed; }
            set
            {
                if (value.Length > 8)
                {
                    _dateParkingSealed = value.Substring(0, 8);
                }
                else
                {
                    _dateParkingSealed = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Received. Creation date of this query  [r]
        /// </summary>
        public string CreatedDate
        {
            get { return _createdDate; }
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
        /// Received. Creation time of this query  [r]
        /// </summary>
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
        /// <summary>
        /// Received. Logon ID that initiated this query  [r]
        /// </summary>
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
        /// <summary>
        /// Received. Modification date of this query  [r]
        /// </summary>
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
        /// <summary>
        /// Received. Modification Time of this query  [r]
        /// </summary>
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
        /// <summary>
        /// Received. Logon ID that modified this query  [r]
        /// </summary>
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
        /// <summary>
        /// Received. filler  [r]
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                // The widest field at 112 characters, which fills the record from offset 88 to its
                // end at 200.
                if (value.Length > 112)
                {
                    _filler = value.Substring(0, 112);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 112);
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Creates an instance of the FinlDisp object.
        /// </summary>
        public FinlDisp()
        {

        }

        #region IDisposable

        /// <summary>
        /// Only marks the object as disposed. No member checks the flag, so properties and
        /// tRecBuffer keep working afterward.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // A second call finds the flag already set and does nothing.
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        #endregion
        #region IZalveroCommonObject Methods
        /// <summary>
        /// Gets the fieldname of the field identified by the fieldNumber, 0 based.
        /// </summary>
        /// <param name="fieldNumber">Field number, 0 based.</param>
        /// <returns></returns>
        public string tFieldName(short fieldNumber)
        {
            // Numbers outside 0 to 16 return an empty string instead of throwing.
            switch (fieldNumber)
            {
                case 0:
                    return "FinalType";
                case 1:
                    return "Service";
                case 2:
                    return "Jur";
                case 3:
                    return "DateFinalized";
                case 4:
                    return "TimeFinalized";
                case 5:
                    return "DateArchived";
                case 6:
                    return "TimeArchived";
                case 7:
                    return "LastVolume";
                case 8:
                    return "DateCitationsSealed";
                case 9:
                    return "DateParkingSealed";
                case 10:
                    return "CreatedDate";
                case 11:
                    return "CreatedTime";
                case 12:
                    return "CreatedID";
                case 13:
                    return "ModifiedDate";
                case 14:
                    return "ModifiedTime";
                case 15:
                    return "ModifiedID";
                case 16:
                    return "Filler";
                default:
                    return string.Empty;
            }

        }
        /// <summary>
        /// Gets the field number of the field identified my the fieldName, 0 based.
        /// </summary>
        /// <param name="fieldName">The name of the field to search by.</param>
        /// <returns></returns>
        public short tFieldByName(string fieldName)
        {
            // The inverse of tFieldName. Matching is case-sensitive, and an unknown name returns
            // -1.
            switch (fieldName)
            {
                case "FinalType":
                    return 0;
                case "Service":
                    return 1;
                case "Jur":
                    return 2;
                case "DateFinalized":
                    return 3;
                case "TimeFinalized":
                    return 4;
                case "DateArchived":
                    return 5;
                case "TimeArchived":
                    return 6;
                case "LastVolume":
                    return 7;
                case "DateCitationsSealed":
                    return 8;
                case "DateParkingSealed":
                    return 9;
                case "CreatedDate":
                    return 10;
                case "CreatedTime":
                    return 11;
                case "CreatedID":
                    return 12;
                case "ModifiedDate":
                    return 13;
                case "ModifiedTime":
                    return 14;
                case "ModifiedID":
                    return 15;
                case "Filler":
                    return 16;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Gets the start position of the field identified by the fieldNumber, 0 based.
        /// </summary>
        /// <param name="fieldNumber">Field number.</param>
        /// <returns></returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Each start is the 0-based running sum of the widths before it; for example,
            // DateFinalized starts at 5 = 1 + 1 + 3. The build and parse loops do not use these
            // starts, because they depend only on field order and widths.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 1;
                case 2:
                    return 2;
                case 3:
                    return 5;
                case 4:
                    return 13;
                case 5:
                    return 17;
                case 6:
                    return 25;
                case 7:
                    return 29;
                case 8:
                    return 34;
                case 9:
                    return 42;
                case 10:
                    return 50;
                case 11:
                    return 58;
                case 12:
                    return 62;
                case 13:
                    return 69;
                case 14:
                    return 77;
                case 15:
                    return 81;
                case 16:
                    return 88;
                default:
                    // An unknown number returns 0, which is the same as field 0's start, so
                    // callers cannot tell the two cases apart from the result alone.
                    return 0;
            }
        }
        /// <summary>
        /// Gets the field length of the field identified by the fieldNumber, 0 based.
        /// </summary>
        /// <param name="fieldNumber">Field number, 0 based.</param>
        /// <returns></returns>
        public short tFieldLength(short fieldNumber)
        {
            // These widths decide where the parser cuts the record, so changing one moves every
            // later field unless the matching start, the total length and the setter limit are
            // changed with it.
            switch (fieldNumber)
            {
                case 0:
                    return 1;
                case 1:
                    return 1;
                case 2:
                    return 3;
                case 3:
                    return 8;
                case 4:
                    return 4;
                case 5:
                    return 8;
                case 6:
                    return 4;
                case 7:
                    return 5;
                case 8:
                    return 8;
                case 9:
                    return 8;
                case 10:
                    return 8;
                case 11:
                    return 4;
                case 12:
                    return 7;
                case 13:
                    return 8;
                case 14:
                    return 4;
                case 15:
                    return 7;
                case 16:
                    return 112;
                default:
                    // An unknown number returns width 0. In the parse loop, GetField treats 0 like
                    // -1 and would take the rest of the record.
                    return 0;
            }
        }

        /// <summary>
        /// Gets the field value of the field identified by the fieldNumber, 0 based.
        /// </summary>
        /// <param name="fieldNumber">Field number.</param>
        /// <returns></returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored value, which is padded or trimmed according to the mode in force
            // when it was set. An unknown number returns an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return this.FinalType;
                case 1:
                    return this.Service;
                case 2:
                    return this.Jur;
                case 3:
                    return this.DateFinalized;
                case 4:
                    return this.TimeFinalized;
                case 5:
                    return this.DateArchived;
                case 6:
                    return this.TimeArchived;
                case 7:
                    return this.LastVolume;
                case 8:
                    return this.DateCitationsSealed;
                case 9:
                    return this.DateParkingSealed;
                case 10:
                    return this.CreatedDate;
                case 11:
                    return this.CreatedTime;
                case 12:
                    return this.CreatedID;
                case 13:
                    return this.ModifiedDate;
                case 14:
                    return this.ModifiedTime;
                case 15:
                    return this.ModifiedID;
                case 16:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Sets the field value of the field identified by the fieldNumber, 0 based.
        /// </summary>
        /// <param name="fieldNumber">Field number.</param>
        /// <param name="fieldValue">Field value.</param>
        /// <returns></returns>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Routes through the property setters so truncation and trimming apply. An unknown
            // number falls out of the switch and changes nothing.
            switch (fieldNumber)
            {
                case 0:
                    this.FinalType = fieldValue;
                    return;
                case 1:
                    this.Service = fieldValue;
                    return;
                case 2:
                    this.Jur = fieldValue;
                    return;
                case 3:
                    this.DateFinalized = fieldValue;
                    return;
                case 4:
                    this.TimeFinalized = fieldValue;
                    return;
                case 5:
                    this.DateArchived = fieldValue;
                    return;
                case 6:
                    this.TimeArchived = fieldValue;
                    return;
                case 7:
                    this.LastVolume = fieldValue;
                    return;
                case 8:
                    this.DateCitationsSealed = fieldValue;
                    return;
                case 9:
                    this.DateParkingSealed = fieldValue;
                    return;
                case 10:
                    this.CreatedDate = fieldValue;
                    return;
                case 11:
                    this.CreatedTime = fieldValue;
                    return;
                case 12:
                    this.CreatedID = fieldValue;
                    return;
                case 13:
                    this.ModifiedDate = fieldValue;
                    return;
                case 14:
                    this.ModifiedTime = fieldValue;
                    return;
                case 15:
                    this.ModifiedID = fieldValue;
                    return;
                case 16:
                    this.Filler = fieldValue;
                    return;
            }
        }

        /// <summary>
        /// Clears the entire record incluing fields and recBuffer.
        /// </summary>
        public void tClearRec()
        {
            // Setting every field to empty leaves each one as spaces of its width with trimming
            // off, or as "" with it on. Either way the getter then builds 200 spaces.
            for (short i = 0; i <= this.tFieldCount - 1; i++)
            {
                this.tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies the record from the source object
        /// </summary>
        /// <param name="sourceRecObj">Source record object.</param>
        /// <returns></returns>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // A null source clears this record instead of throwing.
                if (sourceRecObj != null)
                {
                    // Compares only the simple type names, then reads the source's tRecBuffer
                    // through this type's property, so the copy goes through the source's full
                    // build and this object's parse.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // An empty buffer makes the first slice fail in GetField, so every field
                        // is set to empty, the same as with tClearRec.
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
                // Any exception while reading from the source leaves this record cleared rather
                // than half copied.
                this.tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Trim removes leading and trailing whitespace. A value " 12" is therefore stored as "12"
        /// and comes back in the built record as "12 ", with its characters moved left.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (this._autoTrimFields == true)
            {
                return fieldValue.Trim();
            }
            else
            {
                // PadRight never shortens text. The setters only call this method with values no
                // longer than the width, so the result is exactly the field width.
                return fieldValue.PadRight(fieldLength);
            }
        }

        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                // A positive length pads the field; zero or a negative length appends it
                // unchanged.
                this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild = this._recordToBuild + field;
            }

        }

        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            // The cursor is 1-based, which is why GetField subtracts 1 before calling Substring.
            this._nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string field = string.Empty;

            try
            {
                // Once the cursor is -1, the field stays empty for every remaining call until
                // PrepGetField runs again.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // For example, with the cursor at 3, Jur (width 3) reads indexes 2 to 4
                        // and the cursor moves to 6.
                        field = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;

                        // With a 200-character record, the cursor reaches 201 after Filler and
                        // becomes -1. Any characters past the widths in a longer input are
                        // ignored.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes the rest of the record and ends parsing.
                        field = this._recordToSplit.Substring(_nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }

            }
            catch
            {
                // A slice that runs past the end throws, so that field gets an empty string rather
                // than a partial value, and all later fields are empty too. For example, with a
                // 10-character record, DateFinalized needs indexes 5 to 12 and comes back empty. A
                // null record also lands here on the first field.
                this._nextStartField = -1;
                return string.Empty;
            }

            return field;

        }

        private string GetRecord(short smallestLength)
        {
            string wholeRecord = string.Empty;

            // Only a build shorter than smallestLength is padded. A longer build is returned
            // whole, and so is any build when smallestLength is 0 or less.
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    wholeRecord = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    wholeRecord = this._recordToBuild;
                }
            }
            else
            {
                wholeRecord = this._recordToBuild;
            }

            return wholeRecord;

        }
        #endregion

        #endregion

    }
}
