/*
 * Converts one 177-character fixed-width text record to and from fifteen string properties.
 * Reading tRecBuffer walks field numbers 0 to 14 in order, pads each property value to its width
 * and joins the pieces. Assigning tRecBuffer walks the same order, slices successive widths off
 * the input and stores each slice through its property setter. The switch-based lookups for name,
 * number, offset, width and value form the layout that both directions share, so their cases must
 * stay aligned with each other, with _fieldCount and with _fixedRecordLength. AutoTrimFields
 * decides whether setters keep values trimmed or padded to full width.
 */
using System;
using System.Linq;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Each instance holds one record, and the building and parsing helpers keep their progress in
    /// instance fields, so one instance must not build or parse two records at the same time.
    /// </summary>
    [Serializable]
    public class SweetPROString : IDisposable, IZalveroCommonObject
    {
        #region variables and properties
        /// <summary>
        /// Guards Dispose so that repeated calls only set it once.
        /// </summary>
        private bool _disposed = false;

        /// <summary>
        /// Full record width. It equals the sum of all fifteen widths in tFieldLength
        /// (3+1+15+1+1+11+14+11+11+11+4+1+2+80+11 = 177), and also Future1's offset 166 plus its
        /// width 11. GetRecord pads shorter output up to this length.
        /// </summary>
        private short _fixedRecordLength = 177;
        /// <summary>
        /// tRecBuffer and tClearRec walk field numbers 0 to _fieldCount - 1, so this must equal the
        /// number of cases in each switch method below.
        /// </summary>
        private int _fieldCount = 15;

        /// <summary>
        /// Backing values as last stored by a setter. Each is never longer than its field width,
        /// and is either padded to that width or trimmed, depending on AutoTrimFields at the time
        /// of storing.
        /// </summary>
        private string _recordType = String.Empty;
        private string _inHouseUse = String.Empty;
        private string _callNumber = String.Empty;
        private string _leg = String.Empty;
        private string _patientRank = String.Empty;
        private string _procedureID = String.Empty;
        private string _procedureDateTime = String.Empty;
        private string _crew1ID = String.Empty;
        private string _crew2ID = String.Empty;
        private string _crew3ID = String.Empty;
        private string _numberAttempts = String.Empty;
        private string _successfulYN = String.Empty;
        private string _quantity = String.Empty;
        private string _comments = String.Empty;
        private string _future1 = String.Empty;

        /// <summary>
        /// False by default, so newly stored values are right-padded to full width.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// Gets or sets a value indicating whether or not to trim all strings stored or retrieved from the record automatically.
        /// </summary>
        /// <value><c>true</c> if [auto trim fields]; otherwise, <c>false</c>.</value>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Re-parses the record from its own rendering, so every stored value is re-stored
                // under the new mode. The getter emits all fields padded, and the setter slices
                // them again through the property setters. Turning trimming on strips whitespace
                // from both ends of each value; turning it off pads each back to its width. The
                // flag must be assigned first so the re-parse sees it.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Gets the tFieldCount for the structure.
        /// </summary>
        /// <value>The t field count.</value>
        public Int32 tFieldCount { get { return _fieldCount; } }
        /// <summary>
        /// Gets the tFixedRecLen for the structure.
        /// </summary>
        /// <value>The t fixed rec len.</value>
        public Int16 tFixedRecLen { get { return _fixedRecordLength; } }

        /// <summary>
        /// Gets or sets the tRecBuffer for the structure.
        /// </summary>
        /// <value>The t rec buffer.</value>
        public string tRecBuffer
        {
            // Builds the text afresh on every read. Each value is padded to its width before
            // AddToRecord, which is then told length 0 and appends it as given. Because setters
            // never store more than a width, the result is exactly 177 characters whether values
            // are stored trimmed or not; for example, a trimmed CallNumber of "12345" contributes
            // "12345" plus ten spaces.
            get
            {
                PrepAddToRecord();
                for (short tField = 0; tField <= tFieldCount - 1; tField++)
                {
                    // Fields named VarPortion are appended unpadded; every other field is treated
                    // as fixed width.
                    if (tFieldName(tField) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(tField).PadRight(tFieldLength(tField)), 0);      //# Fixed Width Fields
                    }
                    else if (tFieldName(tField) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(tField), -1);      //# Variable Width Fields
                    }
                }
                // GetRecord pads a short build up to 177 characters but never cuts a longer one.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Parses left to right by width alone, not by tFieldStartPosition: each GetField
                // call takes the next slice, so this loop's field order defines the layout. Each
                // slice passes through its property setter and so follows the current
                // AutoTrimFields rule. If the input is shorter than 177, the field that would run
                // past its end and every later field get an empty string, which the setters then
                // pad unless trimming is on. A null input parses to all-empty fields the same way,
                // and characters beyond 177 are ignored.
                PrepGetField(value);
                for (short tField = 0; tField <= tFieldCount - 1; tField++)
                {
                    if (tFieldName(tField) != "VarPortion")
                    {
                        tSetFieldValue(tField, GetField(tFieldLength(tField)));     //# Fixed Width Fields
                    }
                    else if (tFieldName(tField) == "VarPortion")
                    {
                        tSetFieldValue(tField, GetField(-1));     //# Variable Width Fields
                    }
                }
            }
        }

        public string RecordType
        {
            get { return _recordType; }
            set
            {
                // Every property setter follows this pattern: a value longer than the width is cut
                // to its first characters without trimming, and anything else goes through
                // GetAutoTrimmedField. With trimming on, "  ABCD" becomes "  A" (leading spaces
                // kept because it was cut), while " AB " becomes "AB". A null value throws
                // NullReferenceException at the Length check.
                if (value.Length > 3)
                    _recordType = value.Substring(0, 3);
                else
                    _recordType = GetAutoTrimmedField(value, 3);
            }
        }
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
        /// 15 characters, at zero-based offsets 4 to 18 of the record.
        /// </summary>
        public string CallNumber
        {
            get { return _callNumber; }
            set
            {
                if (value.Length > 15)
                    _callNumber = value.Substring(0, 15);
                else
                    _callNumber = GetAutoTrimmedField(value, 15);
            }
        }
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
        /// 11 characters at offsets 21 to 31.
        /// </summary>
        public string ProcedureID
        {
            get { return _procedureID; }
            set
            {
                if (value.Length > 11)
                    _procedureID = value.Substring(0, 11);
                else
                    _procedureID = GetAutoTrimmedField(value, 11);
            }
        }
        /// <summary>
        /// 14 characters at offsets 32 to 45; the setter stores any text and does not parse a date.
        /// </summary>
        public string ProcedureDateTime
        {
            get { return _procedureDateTime; }
            set
            {
                if (value.Length > 14)
                    _procedureDateTime = value.Substring(0, 14);
                else
                    _procedureDateTime = GetAutoTrimmedField(value, 14);
            }
        }
        /// <summary>
        /// Crew1ID, Crew2ID and Crew3ID are 11 characters each, at offsets 46, 57 and 68.
        /// </summary>
        public string Crew1ID
        {
            get { return _crew1ID; }
            set
            {
                if (value.Length > 11)
                    _crew1ID = value.Substring(0, 11);
                else
                    _crew1ID = GetAutoTrimmedField(value, 11);
            }
        }
        public string Crew2ID
        {
            get { return _crew2ID; }
            set
            {
                if (value.Length > 11)
                    _crew2ID = value.Substring(0, 11);
                else
                    _crew2ID = GetAutoTrimmedField(value, 11);
            }
        }
        public string Crew3ID
        {
            get { return _crew3ID; }
            set
            {
                if (value.Length > 11)
                    _crew3ID = value.Substring(0, 11);
                else
                    _crew3ID = GetAutoTrimmedField(value, 11);
            }
        }
        /// <summary>
        /// 4 characters at offsets 79 to 82, kept as text with no numeric check.
        /// </summary>
        public string NumberAttempts
        {
            get { return _numberAttempts; }
            set
            {
                if (value.Length > 4)
                    _numberAttempts = value.Substring(0, 4);
                else
                    _numberAttempts = GetAutoTrimmedField(value, 4);
            }
        }
        public string SuccessfulYN
        {
            get { return _successfulYN; }
            set
            {
                if (value.Length > 1)
                    _successfulYN = value.Substring(0, 1);
                else
                    _successfulYN = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// 2 characters at offsets 84 and 85, stored as text rather than a parsed number.
        /// </summary>
        public string Quantity
        {
            get { return _quantity; }
            set
            {
                if (value.Length > 2)
                    _quantity = value.Substring(0, 2);
                else
                    _quantity = GetAutoTrimmedField(value, 2);
            }
        }
        /// <summary>
        /// 80 characters at offsets 86 to 165, the widest field; longer text is cut to its first 80
        /// characters.
        /// </summary>
        public string Comments
        {
            get { return _comments; }
            set
            {
                if (value.Length > 80)
                    _comments = value.Substring(0, 80);
                else
                    _comments = GetAutoTrimmedField(value, 80);
            }
        }
        /// <summary>
        /// 11 characters at offsets 166 to 176, the last field, ending exactly at the record width.
        /// </summary>
        public string Future1
        {
            get { return _future1; }
            set
            {
                if (value.Length > 11)
                    _future1 = value.Substring(0, 11);
                else
                    _future1 = GetAutoTrimmedField(value, 11);
            }
        }
        #endregion

        #region Constructors and Destructors
        /// <summary>
        /// Initializes a new instance of the <see cref="SweetPROString"/> class.
        /// </summary>
        public SweetPROString()
        {
        }
        /// <summary>
        /// Performs application defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Only marks the instance disposed and suppresses finalization; no resources are
            // released.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion

        /// <summary>
        /// Gets the field name.
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <returns></returns>
        public string tFieldName(short fieldNumber)
        {
            // Maps a field number to its property name; any number outside 0 to 14 returns an
            // empty string. tRecBuffer compares these names with VarPortion to pick fixed or
            // variable width.
            string tResult = string.Empty;
            switch (fieldNumber)
            {
                case 0:
                    tResult = "RecordType";
                    break;
                case 1:
                    tResult = "InHouseUse";
                    break;
                case 2:
                    tResult = "CallNumber";
                    break;
                case 3:
                    tResult = "Leg";
                    break;
                case 4:
                    tResult = "PatientRank";
                    break;
                case 5:
                    tResult = "ProcedureID";
                    break;
                case 6:
                    tResult = "ProcedureDateTime";
                    break;
                case 7:
                    tResult = "Crew1ID";
                    break;
                case 8:
                    tResult = "Crew2ID";
                    break;
                case 9:
                    tResult = "Crew3ID";
                    break;
                case 10:
                    tResult = "NumberAttempts";
                    break;
                case 11:
                    tResult = "SuccessfulYN";
                    break;
                case 12:
                    tResult = "Quantity";
                    break;
                case 13:
                    tResult = "Comments";
                    break;
                case 14:
                    tResult = "Future1";
                    break;
            }
            return tResult;
        }

        /// <summary>
        /// Gets the field number for the named field.
        /// </summary>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns></returns>
        public Int16 tFieldByName(string fieldName)
        {
            // Inverse of tFieldName, matching exact, case-sensitive names. Any other string,
            // including null, falls through and returns -1.
            Int16 tResult = -1;
            switch (fieldName)
            {
                case "RecordType":
                    tResult = 0;
                    break;
                case "InHouseUse":
                    tResult = 1;
                    break;
                case "CallNumber":
                    tResult = 2;
                    break;
                case "Leg":
                    tResult = 3;
                    break;
                case "PatientRank":
                    tResult = 4;
                    break;
                case "ProcedureID":
                    tResult = 5;
                    break;
                case "ProcedureDateTime":
                    tResult = 6;
                    break;
                case "Crew1ID":
                    tResult = 7;
                    break;
                case "Crew2ID":
                    tResult = 8;
                    break;
                case "Crew3ID":
                    tResult = 9;
                    break;
                case "NumberAttempts":
                    tResult = 10;
                    break;
                case "SuccessfulYN":
                    tResult = 11;
                    break;
                case "Quantity":
                    tResult = 12;
                    break;
                case "Comments":
                    tResult = 13;
                    break;
                case "Future1":
                    tResult = 14;
                    break;
            }
            return tResult;
        }

        /// <summary>
        /// Gets the start position for the specified field.
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <returns></returns>
        public Int16 tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offset of each field, equal to the sum of the widths before it; for
            // example, Crew1ID starts at 3+1+15+1+1+11+14 = 46. Out-of-range numbers return 0, the
            // same as RecordType. Changing a width in tFieldLength means shifting every later
            // offset here and _fixedRecordLength.
            Int16 result = 0;
            switch (fieldNumber)
            {
                case 0:
                    result = 0;
                    break;
                case 1:
                    result = 3;
                    break;
                case 2:
                    result = 4;
                    break;
                case 3:
                    result = 19;
                    break;
                case 4:
                    result = 20;
                    break;
                case 5:
                    result = 21;
                    break;
                case 6:
                    result = 32;
                    break;
                case 7:
                    result = 46;
                    break;
                case 8:
                    result = 57;
                    break;
                case 9:
                    result = 68;
                    break;
                case 10:
                    result = 79;
                    break;
                case 11:
                    result = 83;
                    break;
                case 12:
                    result = 84;
                    break;
                case 13:
                    result = 86;
                    break;
                case 14:
                    result = 166;
                    break;
            }
            return result;
        }
        /// <summary>
        /// Gets the field length for the specified field.
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <returns></returns>
        public Int16 tFieldLength(short fieldNumber)
        {
            // These widths drive both directions of tRecBuffer and must match the limits written
            // into each property setter, so a change has to be made in both places. Out-of-range
            // numbers return 0.
            Int16 result = 0;
            switch (fieldNumber)
            {
                case 0:
                    result = 3;
                    break;
                case 1:
                    result = 1;
                    break;
                case 2:
                    result = 15;
                    break;
                case 3:
                    result = 1;
                    break;
                case 4:
                    result = 1;
                    break;
                case 5:
                    result = 11;
                    break;
                case 6:
                    result = 14;
                    break;
                case 7:
                    result = 11;
                    break;
                case 8:
                    result = 11;
                    break;
                case 9:
                    result = 11;
                    break;
                case 10:
                    result = 4;
                    break;
                case 11:
                    result = 1;
                    break;
                case 12:
                    result = 2;
                    break;
                case 13:
                    result = 80;
                    break;
                case 14:
                    result = 11;
                    break;
            }
            return result;
        }
        /// <summary>
        /// Gets the field value for the specified field.
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <returns></returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // Reads through the properties, so values come back as stored: padded, or trimmed if
            // AutoTrimFields was on when they were stored. Unknown numbers give an empty string.
            string result = string.Empty;
            switch (fieldNumber)
            {
                case 0:
                    result = RecordType;
                    break;
                case 1:
                    result = InHouseUse;
                    break;
                case 2:
                    result = CallNumber;
                    break;
                case 3:
                    result = Leg;
                    break;
                case 4:
                    result = PatientRank;
                    break;
                case 5:
                    result = ProcedureID;
                    break;
                case 6:
                    result = ProcedureDateTime;
                    break;
                case 7:
                    result = Crew1ID;
                    break;
                case 8:
                    result = Crew2ID;
                    break;
                case 9:
                    result = Crew3ID;
                    break;
                case 10:
                    result = NumberAttempts;
                    break;
                case 11:
                    result = SuccessfulYN;
                    break;
                case 12:
                    result = Quantity;
                    break;
                case 13:
                    result = Comments;
                    break;
                case 14:
                    result = Future1;
                    break;
            }
            return result;
        }
        /// <summary>
        /// Sets the field value for the specified field.
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <param name="fieldValue">The field value.</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Writes through the property setters so truncation and trimming apply; an unknown
            // field number is ignored without error.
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
                    ProcedureID = fieldValue;
                    break;
                case 6:
                    ProcedureDateTime = fieldValue;
                    break;
                case 7:
                    Crew1ID = fieldValue;
                    break;
                case 8:
                    Crew2ID = fieldValue;
                    break;
                case 9:
                    Crew3ID = fieldValue;
                    break;
                case 10:
                    NumberAttempts = fieldValue;
                    break;
                case 11:
                    SuccessfulYN = fieldValue;
                    break;
                case 12:
                    Quantity = fieldValue;
                    break;
                case 13:
                    Comments = fieldValue;
                    break;
                case 14:
                    Future1 = fieldValue;
                    break;
            }
        }
        /// <summary>
        /// Clears all writable record fields in the structure.
        /// </summary>
        public void tClearRec()
        {
            // Stores an empty string in each field. With AutoTrimFields off, every field becomes
            // spaces at its width, so tRecBuffer then returns 177 spaces.
            for (short tField = 0; tField <= tFieldCount - 1; tField++)
            {
                tSetFieldValue(tField, string.Empty);
            }
        }
        /// <summary>
        /// Clones the specified source rec obj.
        /// </summary>
        /// <param name="sourceRecObj">The source rec obj.</param>
        public void tClone(object sourceRecObj)
        {
            // Copies by text: the source's tRecBuffer is read and re-parsed here, so values are
            // re-stored under this instance's AutoTrimFields, not the source's.
            try
            {
                if (sourceRecObj != null)
                {
                    // Matches simple type names only, ignoring namespace. A null source, a name
                    // mismatch, or any exception from the reflective read all end with an empty
                    // buffer, which clears every field.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null); ;
                    }
                    else tRecBuffer = String.Empty;
                }
                else tRecBuffer = String.Empty;
            }
            catch
            {
                tRecBuffer = String.Empty;
            }
        }

        #region Private Methods
        /// <summary>
        /// Only reached with values no longer than fieldLength. Trim removes whitespace at both
        /// ends; otherwise PadRight fills with spaces, so ("AB", 3) gives "AB " untrimmed or "AB"
        /// trimmed.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }

        #region Buffer building methods
        /// <summary>
        /// Working text for the tRecBuffer getter. PrepAddToRecord empties it, AddToRecord appends
        /// each field in order, and GetRecord reads the result, so the calls must run in that
        /// order.
        /// </summary>
        private string _recordToBuild = String.Empty;
        /// <summary>
        /// Preps the add to record.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = "";
        }
        /// <summary>
        /// Adds to record.
        /// </summary>
        /// <param name="field">The field.</param>
        /// <param name="fieldLength">Length of the field.</param>
        private void AddToRecord(string field, Int16 fieldLength)
        {
            // A positive length pads the piece to that width. Zero or a negative length appends it
            // unchanged, which is how the getter passes already-padded fixed fields (0) and
            // variable parts (-1).
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }
        #endregion

        #region Buffer Parsing Methods
        /// <summary>
        /// Input held by the tRecBuffer setter while its fields are sliced off.
        /// </summary>
        private string _recordToSplit = String.Empty;
        /// <summary>
        /// One-based position of the next character to read. A value of -1 means the input is used
        /// up or a slice failed, after which GetField returns only empty strings.
        /// </summary>
        private Int16 _nextStartField = 1;

        /// <summary>
        /// Preps the get field.
        /// </summary>
        /// <param name="entireRecord">The entire record.</param>
        private void PrepGetField(string entireRecord)
        {
            // Resets the cursor to the first character; without this, a second parse would resume
            // where the last one stopped.
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        /// <summary>
        /// Gets the field.
        /// </summary>
        /// <param name="fieldLength">Length of the field.</param>
        /// <returns></returns>
        private string GetField(Int16 fieldLength)
        {
            string result = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // For CallNumber, after RecordType (3) and InHouseUse (1) the cursor is
                        // 1+3+1 = 5, so Substring(4, 15) reads zero-based characters 4 to 18,
                        // matching tFieldStartPosition(2).
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Passing the last character marks the input used up; on a 177-character
                        // record, Future1 moves the cursor from 167 to 178, giving -1.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        // A non-positive width takes everything left from the cursor.
                        result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
                return result;
            }
            catch
            {
                // A slice that would run past the end, or a null input, lands here. That field
                // comes back empty rather than partial, and every later call returns empty too.
                _nextStartField = -1;
                return string.Empty;
            }
        }
        /// <summary>
        /// Gets the record.
        /// </summary>
        /// <param name="smallestLength">The smallest length.</param>
        /// <returns></returns>
        private string GetRecord(Int16 smallestLength)
        {
            string result = string.Empty;
            // A build shorter than smallestLength is padded to exactly that length. An equal or
            // longer build, or a non-positive smallestLength, is returned unchanged.
            if ((_recordToBuild.Length < smallestLength))
            {
                if (smallestLength > 0)
                    result = (_recordToBuild.PadRight(smallestLength)).Substring(0, smallestLength);
                else
                    result = _recordToBuild;
            }
            else
                result = _recordToBuild;
            return result;
        }
        #endregion
        #endregion
    }
}
