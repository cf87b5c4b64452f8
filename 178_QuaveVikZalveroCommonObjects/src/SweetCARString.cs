/*
 * Maps a 35-character fixed-width text record onto seven string properties and back. Reading
 * tRecBuffer pads each property to its width and joins them in field-index order. Writing
 * tRecBuffer walks the string from the left with a shared cursor, cuts each width in turn and
 * hands the piece to that property's setter. The setters cut over-long values to their width and
 * otherwise pad them, or trim them when AutoTrimFields is on, so a stored value never exceeds its
 * width. The index-based tField* methods expose the layout, and both tClone and AutoTrimFields
 * work by pushing a record string back through the tRecBuffer setter.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Holds one record as seven width-limited fields. The names in tFieldName, the widths in
    /// tFieldLength, the starts in tFieldStartPosition and the property switches must all agree,
    /// because building and parsing both walk indexes 0 to tFieldCount - 1.
    /// </summary>
    [Serializable()]
    public class SweetCARString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Total width is 3 + 1 + 15 + 1 + 1 + 3 + 11 = 35. GetRecord pads a shorter built record
        /// up to this length but never cuts a longer one.
        /// </summary>
        private Int16 _fixedRecordLength = 35;
        /// <summary>
        /// Loop bound for every per-field loop. It must match the number of cases in the index
        /// switches, because an index past the last case reads as empty and writes to it are
        /// dropped.
        /// </summary>
        private int _fieldCount = 7;
        private string _recordType = string.Empty;
        private string _inHouseUse = string.Empty;
        private string _callNumber = string.Empty;
        private string _leg = string.Empty;
        private string _patientRank = string.Empty;
        private string _sequence = string.Empty;
        private string _reasonID = string.Empty;

        #region INTERNAL VARIABLES

        private bool _disposed;
        /// <summary>
        /// Chooses between padding (false, the default) and trimming in GetAutoTrimmedField, for
        /// values no longer than their width.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// Record being parsed; PrepGetField sets it and GetField reads it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based cursor into _recordToSplit for the next GetField. A value of -1 means the
        /// record is used up or a read failed, and every later GetField then returns an empty
        /// string.
        /// </summary>
        private Int16 _nextStartField;
        /// <summary>
        /// Accumulator that AddToRecord fills between PrepAddToRecord and GetRecord. It is instance
        /// state, so one build must finish before another starts on the same object.
        /// </summary>
        private string _recordToBuild;
        #endregion

        #region PROPERTIES

        /// <summary>
        /// Changing the flag re-runs every value through its setter by reading and re-assigning the
        /// buffer. Example: CallNumber "AB" is stored padded to 15 characters; switching trimming
        /// on reads that 15-character slice back and trims it to "AB", and switching it off pads it
        /// to 15 again.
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

        /// <summary>
        /// Minimum length passed to GetRecord when the buffer is built.
        /// </summary>
        public Int16 tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        public string tRecBuffer
        {
            // The setters keep each value within its width, so padding gives every slice exactly
            // its width and the joined result is 35 characters.
            get
            {
                string record = string.Empty;

                PrepAddToRecord();
                // No field in this layout is named VarPortion, so every field takes the
                // fixed-width branch.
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
            // Example: a 20-character string fills RecordType, InHouseUse and CallNumber (19
            // characters), and Leg gets the 20th. The cursor then passes the end, so PatientRank,
            // Sequence and ReasonID are set from empty strings. Characters past position 35 are
            // ignored. A null string makes the first read fail, and every field is set from an
            // empty string.
            set
            {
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
            // Values longer than 3 are cut to their first 3 characters without trimming, even with
            // AutoTrimFields on: "  ABC" becomes "  A". Shorter values go through
            // GetAutoTrimmedField. A null value throws at the length check.
            set  {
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
                // Same cut-or-pad rule with width 1, matching tFieldLength(1).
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
                // Width 15 must match tFieldLength(2).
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

        public string Sequence
        {
            get { return _sequence; }
            set
            {
                if (value.Length > 3)
                    _sequence = value.Substring(0, 3);
                else
                    _sequence = GetAutoTrimmedField(value, 3);
            }
        }

        public string ReasonID
        {
            get { return _reasonID; }
            set
            {
                // Width 11 must match tFieldLength(6). This is the last slice, ending at position
                // 35.
                if (value.Length > 11)
                    _reasonID = value.Substring(0, 11);
                else
                    _reasonID = GetAutoTrimmedField(value, 11);
            }
        }
        #endregion

        #region CONSTRUCTORS

        public SweetCARString()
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

        /// <summary>
        /// Returns an empty string for an index outside 0 to 6. tRecBuffer compares these names
        /// with "VarPortion".
        /// </summary>
        public string tFieldName(Int16 fieldNumber)
        {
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
                    return "Sequence";

                case 6:
                    return "ReasonID";

                default:
                    return string.Empty;
            }
        }

        public Int16 tFieldByName(string fieldName)
        {
            // Matching is exact and case-sensitive. An unknown name gives -1.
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

                case "Sequence":

                    return 5;

                case "ReasonID":

                    return 6;

                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets. Parsing does not read them and walks the widths instead, so each
        /// start must equal the previous start plus its width, for example 4 + 15 = 19 for Leg. An
        /// unknown index gives 0.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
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
                    return 24;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// These widths drive padding, parsing and the setters' limits, and they sum to
        /// _fixedRecordLength. An unknown index gives 0, which GetField would treat as "rest of
        /// record".
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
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
                    return 3;

                case 6:
                    return 11;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored value, which is shorter than its width when trimming is on.
        /// </summary>
        public string tGetFieldValue(Int16 fieldNumber)
        {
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
                    return this.Sequence;

                case 6:
                    return this.ReasonID;

                default:
                    return string.Empty;
            }
        }

        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            // Goes through the property setters so the cut-or-pad rule applies. An unknown index
            // is ignored, and a null value throws inside the setter.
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
                    this.Sequence = fieldValue;
                    break;

                case 6:
                    this.ReasonID = fieldValue;
                    break;

            }
        }

        public void tClearRec()
        {
            // Each field becomes spaces of its width, or an empty string when trimming is on.
            for (Int16 i = 0; i <= this.tFieldCount - 1; i++)
                this.tSetFieldValue(i, string.Empty);
        }

        /// <summary>
        /// Copies by building the source's buffer and parsing it into this object. Types are
        /// matched by simple name only. A same-named type from another namespace makes the
        /// reflection GetValue throw, and the catch clears the record. A null source, a mismatch or
        /// any failure all clear the record through an empty buffer, which leaves every field
        /// empty.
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
                // Trim strips both leading and trailing whitespace, so the result can be shorter
                // than fieldLength.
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
        /// A positive length pads the piece. tRecBuffer passes -1 because it has already padded
        /// each value.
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
            // One-based, so the first read starts at index 0.
            _nextStartField = 1;
        }

        /// <summary>
        /// Example: on a 35-character record, ReasonID reads Substring(24, 11) and the cursor
        /// becomes 36, which is past the end, so it is set to -1. If fewer characters remain than
        /// the width, Substring throws, and the catch returns an empty string and stops the cursor,
        /// so a partly present field is lost entirely. A nonpositive length returns the rest of the
        /// record.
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

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // PadRight already yields exactly smallestLength characters, and the Substring
                    // keeps that length. A longer record and a nonpositive length fall through
                    // unchanged.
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
