/*
 * Holds one fixed-width 199-character record of eleven text fields and converts between that
 * record string and per-field properties. Each property setter cuts a value to its field width,
 * then either pads it to that width or trims it, depending on AutoTrimFields, so a stored value
 * never exceeds its width. Reading tRecBuffer walks the fields in number order through
 * tGetFieldValue and tFieldLength, padding each and concatenating them in _recordToBuild. Writing
 * it walks the same order, slicing the string with a 1-based cursor in GetField and feeding each
 * slice back through tSetFieldValue. The number-keyed switch methods are the layout table both
 * directions rely on, so their cases, _fieldCount and _fixedRecordLength must stay in step.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Declares the PatientV object
    /// </summary>
    [Serializable]
    public class PatientV : IDisposable, IZalveroCommonObject
    {
        #region PatientV - Internal Variables

        /// <summary>
        /// Set only by Dispose(bool); the class holds no resources, so this only records that
        /// Dispose ran.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// When false, setters pad values to full field width; when true, they strip leading and
        /// trailing whitespace instead. Change it through AutoTrimFields so that values already
        /// stored are re-shaped.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// Sum of the eleven field widths: 20+5+6+30+8+4+7+8+4+7+100 = 199. Reading tRecBuffer pads
        /// a shorter build to this length but does not cut a longer one.
        /// </summary>
        private short _fixedRecordLength = 199;
        /// <summary>
        /// Loop bound for tRecBuffer and tClearRec, which visit fields 0 to 10; each of those
        /// numbers needs a case in every switch method below.
        /// </summary>
        private int _fieldCount = 11;
        /// <summary>
        /// Backing stores for the field properties, kept at most their field width by the setters.
        /// </summary>
        private string _patientNum = String.Empty;
        private string _patientSeq = String.Empty;
        private string _field = String.Empty;
        private string _value = String.Empty;
        private string _createdDate = String.Empty;
        private string _createdTime = String.Empty;
        private string _createdId = String.Empty;
        private string _modifiedDate = String.Empty;
        private string _modifiedTime = String.Empty;
        private string _modifiedId = String.Empty;
        private string _filler = String.Empty;

        #endregion

        #region PatientV - Public Properties

        public Boolean AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // Serializing before the flag changes and parsing back afterwards runs every field
                // through its setter again, so existing values are re-padded or trimmed under the
                // new mode. Without this round trip, old values would keep their previous shape.
                string currentContent = tRecBuffer; // Save Rec
                
                _autoTrimFields = value;
                tRecBuffer = currentContent;        // Restore Rec with new Auto Trim status
            }
        }
        public int tFieldCount { get { return _fieldCount; } }
        public Int16 tFixedRecLen { get { return _fixedRecordLength; } }
        /// <summary>
        /// Reading builds the record string from the current fields, and writing parses a string
        /// into them. Both go in field-number order 0 to 10, the same order as the offsets in
        /// tFieldStartPosition.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string entireRecord = String.Empty;
                
                // Resets the shared builder so text from an earlier read is not carried over.
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Padding happens here, and AddToRecord receives -1 so it appends the text
                        // unchanged. Because stored values are at most their width, each piece is
                        // exactly that width; for example, PatientSeq "12" becomes "12" plus three
                        // spaces.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // Pads to 199 if the concatenation came out shorter; with every width honored it
                // is already exactly 199.
                entireRecord = GetRecord(tFixedRecLen);
                
                return entireRecord;
            }
            set
            {
                string entireRecord = value;

                // Places the cursor at position 1 of the incoming string. A null string makes the
                // first slice fail inside GetField, so every field is then set from an empty
                // slice.
                PrepGetField(entireRecord);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Takes the next tFieldLength characters and advances the cursor. If the
                        // record is too short for a whole field, that field and all later ones get
                        // an empty string. For example, a 22-character record fills PatientNum
                        // from characters 1 to 20; PatientSeq then needs 5 more, the slice fails,
                        // and fields 1 to 10 are cleared.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }
        /// <summary>
        /// Values longer than 20 characters are cut to the first 20 and stored without trimming or
        /// padding, even when AutoTrimFields is on. Assigning null throws at value.Length.
        /// </summary>
        public String PatientNum
        {
            get { return _patientNum; }
            set 
            {
                if (value.Length > 20)
                {
                    string value1 = value.Substring(0, 20);
                    _patientNum = value1;
                }
                else
                {
                    // A value of exactly 20 characters is not cut but is still trimmed when
                    // AutoTrimFields is on, so "AB" followed by 18 spaces is stored as "AB".
                    _patientNum = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Width 5, matching tFieldLength(1); "123456" is stored as "12345".
        /// </summary>
        public String PatientSeq
        {
            get { return _patientSeq; }
            set 
            {
                if (value.Length > 5)
                {
                    string value1 = value.Substring(0, 5);
                    _patientSeq = value1;
                }
                else
                {
                    _patientSeq = GetAutoTrimmedField(value, 5);
                }
            }
        }
        public String Field
        {
            get { return _field; }
            set 
            {
                if (value.Length > 6)
                {
                    string value1 = value.Substring(0, 6);
                    _field = value1;
                }
                else
                {
                    _field = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Width 30, the widest field before Filler; it occupies record offsets 31 to 60.
        /// </summary>
        public String Value
        {
            get { return _value; }
            set 
            {
                if (value.Length > 30)
                {
                    string value1 = value.Substring(0, 30);
                    _value = value1;
                }
                else
                {
                    _value = GetAutoTrimmedField(value, 30);
                }
            }
        }
        public String CreatedDate
        {
            get { return _createdDate; }
            set 
            {
                if (value.Length > 8)
                {
                    string value1 = value.Substring(0, 8);
                    _createdDate = value1;
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Width 4; with AutoTrimFields off, "9" is stored as "9" plus three spaces.
        /// </summary>
        public String CreatedTime
        {
            get { return _createdTime; }
            set 
            {
                if (value.Length > 4)
                {
                    string value1 = value.Substring(0, 4);
                    _createdTime = value1;
                }
                else
                {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public String CreatedID
        {
            get { return _createdId; }
            set 
            {
                if (value.Length > 7)
                {
                    string value1 = value.Substring(0, 7);
                    _createdId = value1;
                }
                else
                {
                    _createdId = GetAutoTrimmedField(value, 7);
                }
            }
        }
        public String ModifiedDate
        {
            get { return _modifiedDate; }
            set 
            {
                if (value.Length > 8)
                {
                    string value1 = value.Substring(0, 8);
                    _modifiedDate = value1;
                }
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public String ModifiedTime
        {
            get { return _modifiedTime; }
            set 
            {
                if (value.Length > 4)
                {
                    string value1 = value.Substring(0, 4);
                    _modifiedTime = value1;
                }
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public String ModifiedID
        {
            get { return _modifiedId; }
            set 
            {
                if (value.Length > 7)
                {
                    string value1 = value.Substring(0, 7);
                    _modifiedId = value1;
                }
                else
                {
                    _modifiedId = GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Width 100, the last field, occupying record offsets 99 to 198.
        /// </summary>
        public String Filler
        {
            get { return _filler; }
            set 
            {
                if (value.Length > 100)
                {
                    string value1 = value.Substring(0, 100);
                    _filler = value1;
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 100);
                }
            }
        }

        #endregion

        #region PatientV - Constructors

	    /// <summary>
	    /// Adds no setup beyond the field initializers, so a new object's fields are empty strings
	    /// rather than padded, while tRecBuffer still reads as 199 spaces.
	    /// </summary>
	    public PatientV()
	    {
	    }

        #endregion

        #region PatientV - Dispose

        /// <summary>
        /// Only sets _disposed; nothing else in the class reads that flag, so the object keeps
        /// working after disposal.
        /// </summary>
        public void Dispose()
        {
	        Dispose(true);
	        GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
	        if(!this._disposed)
	        {
	            this._disposed = true;
	        }
        }

        #endregion

        #region PatientV - Public Methods

        /// <summary>
        /// Gets the field name based on the number specified.
        /// </summary>
        /// <param name="smallint fieldNumber">The number of the field to be retrieved.</param>
        /// <returns>Returns the name of the field.</returns>
        public string tFieldName(Int16 fieldNumber)
        {
            // Names match the property names. Numbers outside 0 to 10 yield an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return "PatientNum";
                case 1:
                    return "PatientSeq";
                case 2:
                    return "Field";
                case 3:
                    return "Value";
                case 4:
                    return "CreatedDate";
                case 5:
                    return "CreatedTime";
                case 6:
                    return "CreatedID";
                case 7:
                    return "ModifiedDate";
                case 8:
                    return "ModifiedTime";
                case 9:
                    return "ModifiedID";
                case 10:
                    return "Filler";
                default:
                    return String.Empty;
            }
        }
        /// <summary>
        /// Gets the field number based on the name of the field specified.
        /// </summary>
        /// <param name="string fieldName">The name of the field to be retrieved.</param>
        /// <returns>Returns the number of the field.</returns>
        public Int16 tFieldByName(string fieldName)
        {
            // Inverse of tFieldName; matching is exact and case-sensitive. An unknown name returns
            // -1, which every number-keyed method here treats as no field.
            switch (fieldName)
            {
                case "PatientNum":
                    return 0;
                case "PatientSeq":
                    return 1;
                case "Field":
                    return 2;
                case "Value":
                    return 3;
                case "CreatedDate":
                    return 4;
                case "CreatedTime":
                    return 5;
                case "CreatedID":
                    return 6;
                case "ModifiedDate":
                    return 7;
                case "ModifiedTime":
                    return 8;
                case "ModifiedID":
                    return 9;
                case "Filler":
                    return 10;
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Gets the start position of the field in the record based on the number specified.
        /// </summary>
        /// <param name="smallint fieldNumber">The number of the field.</param>
        /// <returns>Returns the start position of the field in the record.</returns>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            // Zero-based offsets, each the running sum of earlier widths; for example, Value
            // starts at 20+5+6 = 31. Parsing does not read these, because GetField keeps its own
            // 1-based cursor, which is one more than the offset here (32 for Value).
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 25;
                case 3:
                    return 31;
                case 4:
                    return 61;
                case 5:
                    return 69;
                case 6:
                    return 73;
                case 7:
                    return 80;
                case 8:
                    return 88;
                case 9:
                    return 92;
                case 10:
                    return 99;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Gets the length of the field in the record based on the number specified.
        /// </summary>
        /// <param name="int fieldNumber">The number of the field.</param>
        /// <returns>Returns the length of the field in the record.</returns>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            // Both directions of tRecBuffer take widths from here, and an unknown number gives 0.
            // These match the limits in the property setters; if a setter allowed more than its
            // width here, the padded value would run past its slot and shift later fields.
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 5;
                case 2:
                    return 6;
                case 3:
                    return 30;
                case 4:
                    return 8;
                case 5:
                    return 4;
                case 6:
                    return 7;
                case 7:
                    return 8;
                case 8:
                    return 4;
                case 9:
                    return 7;
                case 10:
                    return 100;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Gets the field value based on the number specified.
        /// </summary>
        /// <param name="smallint fieldNumber">The number of the field to be retrieved.</param>
        /// <returns>Returns the value of the field as a string.</returns>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            // Returns stored values as they are, so under AutoTrimFields a value may be shorter
            // than its width. Unknown numbers give an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return PatientNum;
                case 1:
                    return PatientSeq;
                case 2:
                    return Field;
                case 3:
                    return Value;
                case 4:
                    return CreatedDate;
                case 5:
                    return CreatedTime;
                case 6:
                    return CreatedID;
                case 7:
                    return ModifiedDate;
                case 8:
                    return ModifiedTime;
                case 9:
                    return ModifiedID;
                case 10:
                    return Filler;
                default:
                    return String.Empty;
            }
        }
        /// <summary>
        /// Sets the field value based on the number specified.
        /// </summary>
        /// <param name="smallint fieldNumber">The number of the field to be set.</param>
        /// <param name="string fieldValue">The value to set.</param>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            // Routes through the property setters so truncation and padding or trimming apply; an
            // unknown number is ignored.
            switch (fieldNumber)
            {
                case 0:
                    PatientNum = fieldValue;
                    break;
                case 1:
                    PatientSeq = fieldValue;
                    break;
                case 2:
                    Field = fieldValue;
                    break;
                case 3:
                    Value = fieldValue;
                    break;
                case 4:
                    CreatedDate = fieldValue;
                    break;
                case 5:
                    CreatedTime = fieldValue;
                    break;
                case 6:
                    CreatedID = fieldValue;
                    break;
                case 7:
                    ModifiedDate = fieldValue;
                    break;
                case 8:
                    ModifiedTime = fieldValue;
                    break;
                case 9:
                    ModifiedID = fieldValue;
                    break;
                case 10:
                    Filler = fieldValue;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Clears the record.
        /// </summary>
        public void tClearRec()
        {
            // Each field receives an empty string, which the setters turn into full-width spaces
            // when AutoTrimFields is off and leave empty when it is on.
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, String.Empty);
            }
        }
        /// <summary>
        /// Clones the provided object.
        /// </summary>
        /// <param name="Object sourceRecObj">A PatientV object.</param>
        public void tClone(object sourceRecObj)
        {
            // Copies through the source's serialized record rather than field by field, so the
            // values are re-shaped by this object's own AutoTrimFields setting. Type names are
            // compared without namespace. A null source, a different type name, or any exception
            // during the copy leaves this record cleared through an empty tRecBuffer.
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The property is looked up on this object's type and read from the
                        // source. If the source is a same-named type from another namespace,
                        // GetValue throws and the catch clears the record.
                        this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else
                    {
                        // Parsing an empty string fails on the first slice, so every field is set
                        // to empty.
                        this.tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    this.tRecBuffer = String.Empty;
                }
            }
            catch
            {
                this.tRecBuffer = String.Empty;
            }
        }

        #endregion

        #region PatientV - Internal Methods

        /// <summary>
        /// Receives only values no longer than fieldLength. Trim strips both ends, so " 7 " given
        /// to PatientSeq is stored as "7"; PadRight never cuts.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        #endregion

        #region PatientV - Private Methods

        /// <summary>
        /// Parse state shared by PrepGetField and GetField, with _recordToBuild as build state
        /// shared by PrepAddToRecord, AddToRecord and GetRecord. Each Prep method resets its state
        /// and must run before the matching calls.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next character to read, or -1 once the record is exhausted or
        /// a slice has failed.
        /// </summary>
        private Int16 _nextStartField;
        private string _recordToBuild;
        
        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }
        /// <summary>
        /// A positive fieldLength pads the text (never cuts it) before appending; zero or a
        /// negative value appends it unchanged, which is how tRecBuffer calls it.
        /// </summary>
        private void AddToRecord(string field, Int16 fieldLength) 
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

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // Starting at 1 makes the cursor 1-based, hence the minus one in each Substring call.
            _nextStartField = 1;
        }
        /// <summary>
        /// Returns the next slice and advances the cursor. Once the cursor is -1, every later call
        /// returns an empty string without touching the record.
        /// </summary>
        private string GetField(Int16 fieldLength)
        {
            string currentField;
            
            try
            {
                currentField = String.Empty;
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // For example, PatientSeq is read at cursor 21 as Substring(20, 5), after
                        // which the cursor moves to 26.
                        currentField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short) (_nextStartField + fieldLength);
                        // Reading past the end, as after Filler in a 199-character record (cursor
                        // 200), stops further reads.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A non-positive length takes the rest of the string from the cursor.
                        currentField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }

                return currentField;
            }
            catch
            {
                // Any slice that runs past the end of the string lands here, so this field and all
                // later ones read as empty.
                _nextStartField = -1;
                return String.Empty;
            }
        }
        /// <summary>
        /// Pads a shorter build to smallestLength, and the Substring keeps exactly that length.
        /// Builds already at or over it, or a non-positive smallestLength, come back unchanged, so
        /// nothing is truncated.
        /// </summary>
        private string GetRecord(Int16 smallestLength)
        {
            string entireRecord = String.Empty;
            
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    entireRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    entireRecord = _recordToBuild;
                }
            }
            else
            {
                entireRecord = _recordToBuild;
            }
            
            return entireRecord;
        }

        #endregion
    }
}
