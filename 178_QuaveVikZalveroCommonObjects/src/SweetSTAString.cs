/*
 * Reads and writes a 73-character fixed-width text record as eight string properties. Getting
 * tRecBuffer joins the properties in field-number order, each padded to its width. Setting it
 * slices the given text by those widths in the same order and assigns each slice through the
 * property setter, where the width cap and the AutoTrimFields rule are applied. Field numbers,
 * names, offsets and widths come from parallel switch methods that must stay consistent with each
 * other and with _fieldCount and _fixedRecordLength.
 */
using System;
using System.Linq;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Holds a single record. Building and parsing progress live in instance fields, so calls on
    /// one instance must not overlap.
    /// </summary>
    [Serializable]
    public class SweetSTAString : IDisposable, IZalveroCommonObject
    {
        #region variables and properties
        /// <summary>
        /// Set by Dispose the first time it runs.
        /// </summary>
        private bool _disposed = false;

        /// <summary>
        /// 3+1+15+1+1+30+11+11 = 73, the sum of the widths, which is also Future1's offset 62 plus
        /// 11.
        /// </summary>
        private Int16 _fixedRecordLength = 73;
        /// <summary>
        /// Count of field numbers 0 to 7 visited by the tRecBuffer and tClearRec loops; it must
        /// match the cases in each switch method.
        /// </summary>
        private int _fieldCount = 8;

        /// <summary>
        /// Each holds a setter's result: no longer than the field width, and padded to it unless
        /// AutoTrimFields was on at the time.
        /// </summary>
        private string _recordType = String.Empty;
        private string _inHouseUse = String.Empty;
        private string _callNumber = String.Empty;
        private string _leg = String.Empty;
        private string _patientRank = String.Empty;
        private string _statName = String.Empty;
        private string _statAnswerID = String.Empty;
        private string _future1 = String.Empty;

        /// <summary>
        /// False initially, so values are kept padded to full width.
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
                // Self-assignment runs the getter, which renders all fields padded, and then the
                // setter, which re-slices and re-stores all fields, so existing values adopt the
                // new trim mode immediately. Setting the flag before this line is what makes the
                // re-stored values follow it.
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
            get
            {
                // Assembles the record from the current property values on every read. Each value
                // is padded before AddToRecord, so it is passed length 0 and appended as is.
                // Because no stored value exceeds its width, the result is exactly 73 characters;
                // for example, a trimmed StatName of "ABC" contributes "ABC" and 27 spaces.
                PrepAddToRecord();
                for (short tField = 0; tField <= tFieldCount - 1; tField++)
                {
                    if (tFieldName(tField) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(tField).PadRight(tFieldLength(tField)), 0);      //# Fixed Width Fields
                    }
                    else if (tFieldName(tField) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(tField), -1);      //# Variable Width Fields
                    }
                }
                // Only pads a build shorter than 73; longer text would be returned whole.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Reads the input sequentially by width, so the loop order, not
                // tFieldStartPosition, decides which characters land in which field. Slices are
                // stored through the setters, which apply the current trim rule. With input
                // shorter than 73 characters, the field crossing the end and all later ones
                // receive empty strings; a null input empties every field.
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
                // All property setters work alike: more than the width is cut to the width with no
                // trimming, and otherwise GetAutoTrimmedField pads or trims. Assigning null throws
                // NullReferenceException here.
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
        public string CallNumber
        {
            get { return _callNumber; }
            set
            {
                // 15 characters at zero-based offsets 4 to 18.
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
        public string StatName
        {
            get { return _statName; }
            set
            {
                // 30 characters at offsets 21 to 50. With trimming off, "ABC" is stored as "ABC"
                // plus 27 spaces.
                if (value.Length > 30)
                    _statName = value.Substring(0, 30);
                else
                    _statName = GetAutoTrimmedField(value, 30);
            }
        }
        public string StatAnswerID
        {
            get { return _statAnswerID; }
            set
            {
                // 11 characters at offsets 51 to 61.
                if (value.Length > 11)
                    _statAnswerID = value.Substring(0, 11);
                else
                    _statAnswerID = GetAutoTrimmedField(value, 11);
            }
        }
        public string Future1
        {
            get { return _future1; }
            set
            {
                // 11 characters at offsets 62 to 72, the end of the record.
                if (value.Length > 11)
                    _future1 = value.Substring(0, 11);
                else
                    _future1 = GetAutoTrimmedField(value, 11);
            }
        }

        #endregion

        #region Constructors and Destructors
        /// <summary>
        /// Initializes a new instance of the <see cref="SweetSTAString"/> class.
        /// </summary>
        public SweetSTAString()
        {
        }
        /// <summary>
        /// Performs application defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Sets the disposed flag and suppresses finalization; there is nothing else to
            // release.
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
        public string tFieldName(Int16 fieldNumber)
        {
            // Returns the property name for field numbers 0 to 7 and an empty string otherwise;
            // the tRecBuffer loops check it against VarPortion.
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
                    tResult = "StatName";
                    break;
                case 6:
                    tResult = "StatAnswerID";
                    break;
                case 7:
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
            // Field number for an exact, case-sensitive property name; any other name, or null,
            // returns -1.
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
                case "StatName":
                    tResult = 5;
                    break;
                case "StatAnswerID":
                    tResult = 6;
                    break;
                case "Future1":
                    tResult = 7;
                    break;
            }
            return tResult;
        }

        /// <summary>
        /// Gets the start position for the specified field.
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <returns></returns>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            // Zero-based offset of each field, equal to the sum of the widths before it; for
            // example, StatAnswerID starts at 3+1+15+1+1+30 = 51. Numbers outside 0 to 7 return 0.
            // Changing a width means shifting the later offsets and the record length too.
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
                    result = 51;
                    break;
                case 7:
                    result = 62;
                    break;
            }
            return result;
        }
        /// <summary>
        /// Gets the field length for the specified field.
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <returns></returns>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            // Widths used to pad when building and to slice when parsing; each must agree with the
            // limit in its property setter. Unknown numbers return 0.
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
                    result = 30;
                    break;
                case 6:
                    result = 11;
                    break;
                case 7:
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
        public string tGetFieldValue(Int16 fieldNumber)
        {
            // Values are read through the properties as stored, padded or trimmed; an unknown
            // number returns an empty string.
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
                    result = StatName;
                    break;
                case 6:
                    result = StatAnswerID;
                    break;
                case 7:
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
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            // Goes through the property setters so the width cap and trim rule apply; unknown
            // numbers are ignored.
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
                    StatName = fieldValue;
                    break;
                case 6:
                    StatAnswerID = fieldValue;
                    break;
                case 7:
                    Future1 = fieldValue;
                    break;
            }
        }
        /// <summary>
        /// Clears all writable record fields in the structure.
        /// </summary>
        public void tClearRec()
        {
            // When trimming is off, an empty string per field leaves each as spaces at its width,
            // so tRecBuffer then returns 73 spaces.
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
            // The copy is made through text, so the result follows this instance's AutoTrimFields
            // rather than the source's.
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares Name only, so namespaces are ignored. A null source, a non-matching
                    // name, or any exception from the reflective property read ends with an empty
                    // buffer and all fields cleared.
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
        /// Values reaching here fit the width. Trimming removes whitespace from both ends;
        /// otherwise PadRight adds spaces up to fieldLength, so ("X", 11) gives "X" plus ten
        /// spaces.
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
        /// Build buffer: emptied by PrepAddToRecord, appended to by AddToRecord and read by
        /// GetRecord, in that order.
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
            // Positive lengths pad the piece to that width; 0 and negative lengths append it as
            // given.
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }
        #endregion

        #region Buffer Parsing Methods
        /// <summary>
        /// The text the tRecBuffer setter is splitting.
        /// </summary>
        private string _recordToSplit = String.Empty;
        /// <summary>
        /// One-based position for the next slice. A value of -1 means parsing is finished or
        /// failed, and later GetField calls return empty.
        /// </summary>
        private Int16 _nextStartField = 1;

        /// <summary>
        /// Preps the get field.
        /// </summary>
        /// <param name="entireRecord">The entire record.</param>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // Restarting at 1 keeps a new parse from continuing at the previous parse's stopping
            // point.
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
                        // For StatName the cursor is 1+3+1+15+1+1 = 22, so Substring(21, 30) reads
                        // zero-based characters 21 to 50.
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // On a 73-character record, Future1 moves the cursor from 63 to 74, past
                        // the end, so it becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        // A non-positive width takes the remainder of the input.
                        result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
                return result;
            }
            catch
            {
                // An overrun slice or a null input lands here. The current field is returned empty
                // instead of partial, and parsing yields empty for the rest.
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
            // A shorter build is padded to exactly smallestLength; anything else, including a
            // non-positive smallestLength, is returned as built.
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
