/*
 * Converts a 323-character fixed-width text record to and from ten string properties, the widest
 * being a 255-character Comments field. Reading tRecBuffer pads every property to its width and
 * concatenates them by field index. Assigning it moves a shared one-based cursor through the text,
 * slicing each width and passing the slice to the matching setter. Setters cut longer values to
 * their width and otherwise pad them, or trim them when AutoTrimFields is set. The index-based
 * tField* methods describe the layout, and tClone and the AutoTrimFields setter both feed a record
 * string back through the tRecBuffer setter.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// One record of ten width-limited fields, where index order in every switch defines the
    /// layout. Adding or resizing a field means updating _fieldCount, _fixedRecordLength, the
    /// property and all six index switches together.
    /// </summary>
    [Serializable()]
    public class SweetCCOString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Sum of the widths: 3 + 1 + 15 + 1 + 1 + 14 + 11 + 255 + 11 + 11 = 323. It is used only
        /// as the lower bound in GetRecord.
        /// </summary>
        private Int16 _fixedRecordLength = 323;
        /// <summary>
        /// Bounds the loops in tRecBuffer and tClearRec. Indexes 0 to 9 must all have cases in the
        /// switches, or those fields are read as empty and never set.
        /// </summary>
        private int _fieldCount = 10;
        private string _recordType = string.Empty;
        private string _inHouseUse = string.Empty;
        private string _callNumber = string.Empty;
        private string _leg = string.Empty;
        private string _patientRank = string.Empty;
        private string _enteredDateTime = string.Empty;
        private string _userID = string.Empty;
        private string _comments = string.Empty;
        private string _narrativeID = string.Empty;
        private string _future = string.Empty;

        #region INTERNAL VARIABLES

        private bool _disposed;
        /// <summary>
        /// When false (the default), short values are padded to width. When true, they are trimmed,
        /// and stored values may be shorter than their slice.
        /// </summary>
        private bool _autoTrimFields = false;
        private string _recordToSplit;
        /// <summary>
        /// Next one-based read position in _recordToSplit. It is reset to 1 by PrepGetField, and -1
        /// marks the end or a failed read, after which GetField yields only empty strings.
        /// </summary>
        private Int16 _nextStartField;
        /// <summary>
        /// Built up by AddToRecord and read by GetRecord. Because it lives on the instance, two
        /// builds on one object must not interleave.
        /// </summary>
        private string _recordToBuild;
        #endregion

        #region PROPERTIES

        /// <summary>
        /// Setting the flag rebuilds the buffer and parses it back, so every stored value is
        /// re-padded or re-trimmed. Example: UserID "JS" held as "JS" plus 9 spaces becomes "JS"
        /// once trimming is switched on.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                //Need to reformat all of the fields now
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        public Int16 tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        public string tRecBuffer
        {
            // Every value is at most its width, so PadRight makes each slice exact and the ten
            // slices total 323 characters.
            get
            {
                string record = string.Empty;

                PrepAddToRecord();
                // None of the ten names is VarPortion, so only the first branch runs.
                for (Int16 i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1); //Add fields that are fixed length
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(this.tGetFieldValue(i), -1); //Add the rest of the field
                    }
                }

                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Example: a 60-character string fills the first seven fields from 46 characters.
                // Comments then asks for Substring(46, 255), which throws, so Comments,
                // NarrativeID and Future come back empty even though 14 characters were present.
                // With exactly 46 characters, the cursor passes the end after UserID and the same
                // three fields are empty without an exception.
                PrepGetField(value);
                for (Int16 i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        this.tSetFieldValue(i, GetField(this.tFieldLength(i))); //Get fields that are fixed length
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.tSetFieldValue(i, GetField(-1)); //Get the rest of the field
                    }
                }
            }
        }

        public string RecordType
        {
            get { return _recordType; }
            set  {
                // A value over 3 characters keeps its first 3 untrimmed, even with AutoTrimFields
                // on. Anything shorter is padded or trimmed by GetAutoTrimmedField. A null value
                // throws at .Length.
                if (value.Length > 3)
                    _recordType = value.Substring(0, 3);
                else
                    _recordType = GetAutoTrimmedField(value, 3);
            }
        }

        public string InHouseUse
        {
            get
            {
                return _inHouseUse;
            }
            set
            {
                if (value.Length > 1)
                    _inHouseUse = value.Substring(0, 1);
                else
                    _inHouseUse =  GetAutoTrimmedField(value, 1);
            }
        }

        public string CallNumber
        {
            get { return _callNumber; }
            set 
            {
                if (value.Length > 15)
                    _callNumber = value.Substring(0, 15);
                else
                    _callNumber =  GetAutoTrimmedField(value, 15);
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

        public string EnteredDateTime
        {
            get { return _enteredDateTime; }
            set
            {
                // The width of 14 must match tFieldLength(5); a longer value is cut to its first
                // 14 characters.
                if (value.Length > 14)
                    _enteredDateTime = value.Substring(0, 14);
                else
                    _enteredDateTime = GetAutoTrimmedField(value, 14);
            }
        }

        public string UserID
        {
            get { return _userID; }
            set
            {
                if (value.Length > 11)
                    _userID = value.Substring(0, 11);
                else
                    _userID = GetAutoTrimmedField(value, 11);
            }
        }

        public string Comments
        {
            get { return _comments; }
            set
            {
                // The 255-character cap and slice make this the field most often cut short. A
                // value of 300 characters keeps only its first 255.
                if (value.Length > 255)
                    _comments = value.Substring(0, 255);
                else
                    _comments = GetAutoTrimmedField(value, 255);
            }
        }

        public string NarrativeID
        {
            get { return _narrativeID; }
            set
            {
                if (value.Length > 11)
                    _narrativeID = value.Substring(0, 11);
                else
                    _narrativeID = GetAutoTrimmedField(value, 11);
            }
        }

        public string Future
        {
            get { return _future; }
            set
            {
                // Width 11, matching tFieldLength(9). This is the final slice, from offset 312 to
                // 323.
                if (value.Length > 11)
                    _future = value.Substring(0, 11);
                else
                    _future = GetAutoTrimmedField(value, 11);
            }
        }
        #endregion

        #region CONSTRUCTORS

        public SweetCCOString()
        {
        }
        #endregion

        #region DISPOSE

        /// <summary>
        /// Allows for deterministic release of resources
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            //Tell GC not to call the destructor
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Marks the object as disposed
        /// </summary>
        /// <param name="disposing">True when called from Dispose</param>
        private void Dispose(bool disposing)
        {
            //Test if we have already been disposed. If so, exit
            if (!this._disposed)
            {
                //Indicates that Dispose has been called
                this._disposed = true;
            }
        }
        #endregion

        #region FUNCTIONS/SUBS

        public string tFieldName(Int16 fieldNumber)
        {
            // Index-to-name map where an out-of-range index gives an empty string. tRecBuffer
            // checks these names against "VarPortion".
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
                    return "EnteredDateTime";

                case 6:
                    return "UserID";

                case 7:
                    return "Comments";

                case 8:
                    return "NarrativeID";

                case 9:
                    return "Future";

                default:
                    return string.Empty;
            }
        }

        public Int16 tFieldByName(string fieldName)
        {
            // Case-sensitive exact match, returning -1 for any name not listed.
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

                case "EnteredDateTime":

                    return 5;

                case "UserID":

                    return 6;

                case "Comments":

                    return 7;

                case "NarrativeID":

                    return 8;

                case "Future":

                    return 9;

                default:
                    return -1;
            }
        }

        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            // Zero-based offsets, each equal to the previous offset plus its width, for example 46
            // + 255 = 301 for NarrativeID. Parsing works from widths, so these must be kept
            // consistent by hand.
            switch (fieldNumber)
            {
                case 0:
                    return 0;

                case 1:
                    return 3;

                case 2:
                    return 4;

                case 3:
                    return 19;

                case 4:
                    return 20;

                case 5:
                    return 21;

                case 6:
                    return 35;

                case 7:
                    return 46;

                case 8:
                    return 301;

                case 9:
                    return 312;

                default:
                    return 0;
            }
        }

        public Int16 tFieldLength(Int16 fieldNumber)
        {
            // Widths shared by building, parsing and the setters. An index outside 0 to 9 gives 0,
            // which GetField reads as "rest of record".
            switch (fieldNumber)
            {
                case 0:
                    return 3;

                case 1:
                    return 1;

                case 2:
                    return 15;

                case 3:
                    return 1;

                case 4:
                    return 1;

                case 5:
                    return 14;

                case 6:
                    return 11;

                case 7:
                    return 255;

                case 8:
                    return 11;

                case 9:
                    return 11;

                default:
                    return 0;
            }
        }

        public string tGetFieldValue(Int16 fieldNumber)
        {
            // Returns the stored value as is, possibly shorter than its width when trimming is on.
            // An unknown index gives an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return this.RecordType;

                case 1:
                    return this.InHouseUse;

                case 2:
                    return this.CallNumber;

                case 3:
                    return this.Leg;

                case 4:
                    return this.PatientRank;

                case 5:
                    return this.EnteredDateTime;

                case 6:
                    return this.UserID;

                case 7:
                    return this.Comments;

                case 8:
                    return this.NarrativeID;

                case 9:
                    return this.Future;

                default:
                    return string.Empty;
            }
        }

        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            // Dispatches to the property setters, so truncation and padding apply. An unknown
            // index does nothing, and null throws in the setter.
            switch (fieldNumber)
            {
                case 0:
                    this.RecordType = fieldValue;
                    break;

                case 1:
                    this.InHouseUse = fieldValue;
                    break;

                case 2:
                    this.CallNumber = fieldValue;
                    break;

                case 3:
                    this.Leg = fieldValue;
                    break;

                case 4:
                    this.PatientRank = fieldValue;
                    break;

                case 5:
                    this.EnteredDateTime = fieldValue;
                    break;

                case 6:
                    this.UserID = fieldValue;
                    break;

                case 7:
                    this.Comments = fieldValue;
                    break;

                case 8:
                    this.NarrativeID = fieldValue;
                    break;

                case 9:
                    this.Future = fieldValue;
                    break;

            }
        }

        public void tClearRec()
        {
            // Leaves each field as spaces of its width, or empty when AutoTrimFields is on.
            for (Int16 i = 0; i <= this.tFieldCount - 1; i++)
                this.tSetFieldValue(i, string.Empty);
        }

        /// <summary>
        /// Copies by reading the source's built buffer through reflection and parsing it here. Only
        /// the simple type names are compared, and a same-named type from another namespace makes
        /// GetValue throw, which the catch turns into a cleared record. A null source or a name
        /// mismatch also clears it, because an empty buffer makes the first read fail and every
        /// field is set from an empty string.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)  //Make sure the objects are the same type
                    {
                        this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));  //Set the record buffer to the same as the existing row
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
                this.tRecBuffer = string.Empty;
            }
        }

        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            if (_autoTrimFields)
            {
                // Removes whitespace at both ends, so a value with leading spaces loses them too.
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// The field is padded only for a positive length. tRecBuffer passes -1 and pads the values
        /// itself.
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
            _nextStartField = 1;
        }

        /// <summary>
        /// Reads the next fieldLength characters at the cursor and advances it. A slice that would
        /// run past the end throws, and the catch returns an empty string with the cursor set to
        /// -1. A nonpositive length takes everything left.
        /// </summary>
        private string GetField(Int16 fieldLength)
        {
            string field = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }

            return field;
        }

        private string GetRecord(Int16 smallestLength)
        {
            string record = string.Empty;

            // A short record is padded up to smallestLength. A record already at or over that
            // length, or a nonpositive smallestLength, is returned unchanged.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    record = _recordToBuild;
                }
            }
            else
            {
                record = _recordToBuild;
            }

            return record;
        }
        #endregion
    }
}
