/*
 * Maps a 103-character fixed-width text record to thirteen string fields and back. Each field has
 * a fixed width, and its setter cuts longer input to that width; shorter input is trimmed or
 * right-padded depending on AutoTrimFields. Reading tRecBuffer joins the fields in index order,
 * each padded to its width, while writing it moves a 1-based cursor through the text, cutting one
 * piece per width and passing each piece to tSetFieldValue. The index-based members are parallel
 * switch tables that must stay in step with each other and with the two length constants. The
 * split and join helpers share _recordToSplit, _nextStartField and _recordToBuild, so each pass
 * depends on its Prep method running first, and two passes must not interleave on one instance.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;

    [System.Serializable()]
    public class Suspect2 : IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
    {
        #region Declarations

        /// <summary>
        /// Equals the sum of the 13 widths in tFieldLength (20+3+2+2+10+25+8+4+7+8+4+7+3 = 103);
        /// GetRecord pads a built record up to this length.
        /// </summary>
        short _fixedRecordLength = 103;
        /// <summary>
        /// Matches cases 0 to 12 in the field switch tables; tRecBuffer and tClearRec loop over
        /// exactly this many indexes.
        /// </summary>
        int _fieldCount = 13;

        private bool _disposed = false;
        /// <summary>
        /// False by default, so values shorter than their width are stored right-padded with
        /// spaces; true stores them trimmed instead.
        /// </summary>
        private bool _autoTrimFields = false;

        string _recordToSplit;   // original record
        /// <summary>
        /// 1-based read position into _recordToSplit, advanced by GetField; -1 means the record is
        /// used up, and every later field comes back empty.
        /// </summary>
        short _nextStartField;
        /// <summary>
        /// Reset to empty by PrepAddToRecord and appended to in field order by AddToRecord.
        /// </summary>
        string _recordToBuild;   // built up with each field for the output record

        /// <summary>
        /// The column values start as empty strings rather than padded ones, so before any
        /// assignment tGetFieldValue returns an empty string; once set through its property, a
        /// value is never longer than its column width.
        /// </summary>
        private string _incidentNum = string.Empty;
        private string _suspectSeq = string.Empty;
        private string _sCar_MArk_TAttoo_MO = string.Empty;
        private string _seq = string.Empty;
        private string _code = string.Empty;
        private string _desc = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;

        #endregion

        #region Local properties

        /// <summary>
        /// Sets the behavior of fields that are set to a value.  
        /// If false, fields will be padded out to their allowable length.
        /// If true, fields will not be padded out to their allowable length.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // The getter rebuilds the full padded record from the current values, and the
                // setter parses it again, so every value passes its setter under the new mode.
                // Example: Code "AB" is held as "AB" plus 8 spaces; switching to true stores "AB",
                // and switching back to false pads it to 10 again.
                this.tRecBuffer = this.tRecBuffer;  // this is done so that the incoming values can be processed accordingly and you don't actually need to do anything in the GET region
            }
        }

        #endregion

        #region IZalveroCommonObject Members

        /// <summary>
        /// The total number of fields in this structure.  This number is set in the constructor and cannot be changed.
        /// </summary>
        public int tFieldCount
        {
            get { return this._fieldCount; }
        }

        /// <summary>
        /// The length of all the columns within the structure.
        /// </summary>
        public short tFixedRecLen
        {
            get { return this._fixedRecordLength; }
        }

        /// <summary>
        /// Sets or returns the current record in its original format
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Clears text left from an earlier read so the new record does not start with it.
                PrepAddToRecord();

                // Fields are appended in index order and are contiguous, so this order alone sets
                // each field's offset; tFieldStartPosition is not consulted.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // other than varportion and lookup fields do the pad
                    if (tFieldName(i) != "VarPortion")
                    {
                        // None of the 13 names is VarPortion, so every field takes this branch.
                        // Padding to the width keeps later fields at their offsets even when
                        // AutoTrimFields stored a shorter value, and -1 tells AddToRecord not to
                        // pad a second time.
                        AddToRecord(this.tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")   // For those fields that have varportion defined
                    {
                        AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }

                // With all 13 fields padded, the text is already 103 characters, so GetRecord
                // returns it as built.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Stores the text and puts the cursor at position 1. A null value makes each
                // GetField call end in its catch, so all fields are set to empty.
                PrepGetField(value);

                // Pieces are cut in order by width. For a 25-character input, IncidentNum takes
                // characters 1-20, SuspectSeq takes 21-23 and SCar_MArk_TAttoo_MO takes 24-25; the
                // cursor then passes the end and the remaining ten fields are set to empty.
                // Characters beyond 103 are ignored.
                for (short i = 0; i <= tFieldCount - 1; i++)  // Range: 0 to tFieldCount-1
                {
                    if (tFieldName(i) != "VarPortion")  // other than varportion
                    {
                        // Each piece goes through its property setter, so it is stored trimmed or
                        // padded according to AutoTrimFields rather than verbatim.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")   // For those fields that have varportion defined
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        #endregion

        #region Column properties

        /// <summary>
        /// ( IncidentNum  )
        /// </summary>
        public string IncidentNum
        {
            get { return this._incidentNum; }
            set
            {
                // Input longer than 20 is cut to its first 20 characters and kept without
                // trimming; otherwise GetAutoTrimmedField pads it to 20 or trims it. A null value
                // throws because .Length is read first. Every other column setter follows this
                // pattern with its own width.
                if (value.Length > 20)
                    this._incidentNum = value.Substring(0, 20);
                else
                    this._incidentNum = GetAutoTrimmedField(value, 20);
            }
        }
        /// <summary>
        /// ( SuspectSeq  )
        /// </summary>
        public string SuspectSeq
        {
            get { return this._suspectSeq; }
            set
            {
                if (value.Length > 3)
                    this._suspectSeq = value.Substring(0, 3);
                else
                    this._suspectSeq = GetAutoTrimmedField(value, 3);
            }
        }
        /// <summary>
        /// ( SCar_MArk_TAttoo_MO  )
        /// </summary>
        public string SCar_MArk_TAttoo_MO
        {
            get { return this._sCar_MArk_TAttoo_MO; }
            set
            {
                if (value.Length > 2)
                    this._sCar_MArk_TAttoo_MO = value.Substring(0, 2);
                else
                    this._sCar_MArk_TAttoo_MO = GetAutoTrimmedField(value, 2);
            }
        }
        /// <summary>
        /// ( Seq  )
        /// </summary>
        public string Seq
        {
            get { return this._seq; }
            set
            {
                if (value.Length > 2)
                    this._seq = value.Substring(0, 2);
                else
                    this._seq = GetAutoTrimmedField(value, 2);
            }
        }
        /// <summary>
        /// ( Code  )
        /// </summary>
        public string Code
        {
            get { return this._code; }
            set
            {
                if (value.Length > 10)
                    this._code = value.Substring(0, 10);
                else
                    this._code = GetAutoTrimmedField(value, 10);
            }
        }
        /// <summary>
        /// ( Desc  )
        /// </summary>
        public string Desc
        {
            get { return this._desc; }
            set
            {
                // Desc is the widest column, 25 characters at zero-based offset 37.
                if (value.Length > 25)
                    this._desc = value.Substring(0, 25);
                else
                    this._desc = GetAutoTrimmedField(value, 25);
            }
        }
        /// <summary>
        /// ( CreatedDate  )
        /// </summary>
        public string CreatedDate
        {
            get { return this._createdDate; }
            set
            {
                if (value.Length > 8)
                    this._createdDate = value.Substring(0, 8);
                else
                    this._createdDate = GetAutoTrimmedField(value, 8);
            }
        }
        /// <summary>
        /// ( CreatedTime  )
        /// </summary>
        public string CreatedTime
        {
            get { return this._createdTime; }
            set
            {
                if (value.Length > 4)
                    this._createdTime = value.Substring(0, 4);
                else
                    this._createdTime = GetAutoTrimmedField(value, 4);
            }
        }
        /// <summary>
        /// ( CreatedID  )
        /// </summary>
        public string CreatedID
        {
            get { return this._createdID; }
            set
            {
                if (value.Length > 7)
                    this._createdID = value.Substring(0, 7);
                else
                    this._createdID = GetAutoTrimmedField(value, 7);
            }
        }
        /// <summary>
        /// ( ModifiedDate  )
        /// </summary>
        public string ModifiedDate
        {
            get { return this._modifiedDate; }
            set
            {
                if (value.Length > 8)
                    this._modifiedDate = value.Substring(0, 8);
                else
                    this._modifiedDate = GetAutoTrimmedField(value, 8);
            }
        }
        /// <summary>
        /// ( ModifiedTime  )
        /// </summary>
        public string ModifiedTime
        {
            get { return this._modifiedTime; }
            set
            {
                if (value.Length > 4)
                    this._modifiedTime = value.Substring(0, 4);
                else
                    this._modifiedTime = GetAutoTrimmedField(value, 4);
            }
        }
        /// <summary>
        /// ( ModifiedID  )
        /// </summary>
        public string ModifiedID
        {
            get { return this._modifiedID; }
            set
            {
                if (value.Length > 7)
                    this._modifiedID = value.Substring(0, 7);
                else
                    this._modifiedID = GetAutoTrimmedField(value, 7);
            }
        }
        /// <summary>
        /// ( Filler  )
        /// </summary>
        public string Filler
        {
            get { return this._filler; }
            set
            {
                // Filler holds the last 3 characters, offsets 100-102, and is parsed and rebuilt
                // like any other column.
                if (value.Length > 3)
                    this._filler = value.Substring(0, 3);
                else
                    this._filler = GetAutoTrimmedField(value, 3);
            }
        }

        #endregion

        #region Constructor / Destructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public Suspect2()
        {
        }

        /// <summary>
        /// Only marks the instance as disposed through Dispose(bool); the class holds nothing but
        /// strings.
        /// </summary>
        public void Dispose()
        {
            // Call Dispose before GC collects the object, unless Dispose has already been called
            Dispose(true);
            // Since this class implements Dispose, the GC should not re-invoke the finalizer (calling Dispose again)
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Sets the flag on the first call; a repeated call finds it already true and does nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        #endregion

        #region IZalveroCommonObject members

        /// <summary>
        /// The index order here must match tFieldByName, tFieldLength, tGetFieldValue and
        /// tSetFieldValue, because callers take an index from one table and use it in another.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "IncidentNum";
                case 1:
                    return "SuspectSeq";
                case 2:
                    return "SCar_MArk_TAttoo_MO";
                case 3:
                    return "Seq";
                case 4:
                    return "Code";
                case 5:
                    return "Desc";
                case 6:
                    return "CreatedDate";
                case 7:
                    return "CreatedTime";
                case 8:
                    return "CreatedID";
                case 9:
                    return "ModifiedDate";
                case 10:
                    return "ModifiedTime";
                case 11:
                    return "ModifiedID";
                case 12:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName. The string switch matches exact, case-sensitive names, and any
        /// other string, null included, returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "IncidentNum":
                    return 0;
                case "SuspectSeq":
                    return 1;
                case "SCar_MArk_TAttoo_MO":
                    return 2;
                case "Seq":
                    return 3;
                case "Code":
                    return 4;
                case "Desc":
                    return 5;
                case "CreatedDate":
                    return 6;
                case "CreatedTime":
                    return 7;
                case "CreatedID":
                    return 8;
                case "ModifiedDate":
                    return 9;
                case "ModifiedTime":
                    return 10;
                case "ModifiedID":
                    return 11;
                case "Filler":
                    return 12;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each being the previous offset plus the previous width (Desc at 37 =
        /// 27 + 10 from Code). An unknown index also returns 0, the same value as IncidentNum, so
        /// this result alone cannot tell them apart.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 23;
                case 3:
                    return 25;
                case 4:
                    return 27;
                case 5:
                    return 37;
                case 6:
                    return 62;
                case 7:
                    return 70;
                case 8:
                    return 74;
                case 9:
                    return 81;
                case 10:
                    return 89;
                case 11:
                    return 93;
                case 12:
                    return 100;
            }
            return 0;
        }

        /// <summary>
        /// These widths drive both splitting and padding; an unknown index returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 3;
                case 2:
                    return 2;
                case 3:
                    return 2;
                case 4:
                    return 10;
                case 5:
                    return 25;
                case 6:
                    return 8;
                case 7:
                    return 4;
                case 8:
                    return 7;
                case 9:
                    return 8;
                case 10:
                    return 4;
                case 11:
                    return 7;
                case 12:
                    return 3;
            }
            return 0;
        }

        /// <summary>
        /// Returns the value as it was stored, padded or trimmed under the mode in effect when it
        /// was set; an unknown index gives an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.IncidentNum;
                case 1:
                    return this.SuspectSeq;
                case 2:
                    return this.SCar_MArk_TAttoo_MO;
                case 3:
                    return this.Seq;
                case 4:
                    return this.Code;
                case 5:
                    return this.Desc;
                case 6:
                    return this.CreatedDate;
                case 7:
                    return this.CreatedTime;
                case 8:
                    return this.CreatedID;
                case 9:
                    return this.ModifiedDate;
                case 10:
                    return this.ModifiedTime;
                case 11:
                    return this.ModifiedID;
                case 12:
                    return this.Filler;
            }
            return string.Empty;
        }

        /// <summary>
        /// Goes through the property setters, so width limits and AutoTrimFields apply. An unknown
        /// index changes nothing, and a null value throws inside the setter.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.IncidentNum = fieldValue;
                    break;
                case 1:
                    this.SuspectSeq = fieldValue;
                    break;
                case 2:
                    this.SCar_MArk_TAttoo_MO = fieldValue;
                    break;
                case 3:
                    this.Seq = fieldValue;
                    break;
                case 4:
                    this.Code = fieldValue;
                    break;
                case 5:
                    this.Desc = fieldValue;
                    break;
                case 6:
                    this.CreatedDate = fieldValue;
                    break;
                case 7:
                    this.CreatedTime = fieldValue;
                    break;
                case 8:
                    this.CreatedID = fieldValue;
                    break;
                case 9:
                    this.ModifiedDate = fieldValue;
                    break;
                case 10:
                    this.ModifiedTime = fieldValue;
                    break;
                case 11:
                    this.ModifiedID = fieldValue;
                    break;
                case 12:
                    this.Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Clears the values of the fields within the structure.
        /// </summary>
        public void tClearRec()
        {
            // Clearing also goes through the setters: with AutoTrimFields false each field becomes
            // spaces of its width, and with true an empty string.
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the short type name, so a class with the same name from
                    // another namespace passes this check; GetValue then throws on that object,
                    // and the catch clears this record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Copies the source's full record text, so this instance's own
                        // AutoTrimFields decides how the copied values are stored.
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else //object passed was not of type
                        tRecBuffer = string.Empty;
                }
                else //no source object passed
                    tRecBuffer = string.Empty;
            }
            catch //object passed was not of type...
            {
                // Any failure, such as a wrong type, a null source or a reflection error, leaves
                // this record cleared as if an empty buffer had been parsed.
                tRecBuffer = string.Empty;
            }
        }

        #endregion

        #region Local functions

        /// <summary>
        /// Pads out fields to their allowable length when not trimming fields on the right
        /// </summary>
        /// <param name="fieldValue"></param>
        /// <param name="fieldLength"></param>
        string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim removes leading as well as trailing whitespace, but PadRight only adds spaces
            // on the right. For width 10, " AB" becomes "AB" when trimming, or " AB" followed by 7
            // spaces when padding.
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }

        #endregion

        #region Split & Join

        /// <summary>
        /// Initializes a for iteration to build a new record
        /// </summary>
        void PrepAddToRecord()
        {
            // Must run before the AddToRecord calls; otherwise the new record would be appended to
            // the previous one.
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Builds a record from individual fields
        /// </summary>
        /// <param name="field"></param>
        /// <param name="fieldLength"></param>
        void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the piece first. tRecBuffer passes -1 because it has already
            // padded, so the piece is appended as given.
            if (fieldLength > 0)
            {
                this._recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild += field;
            }
        }

        /// <summary>
        /// Initializes a for iteration to split a single record
        /// </summary>
        /// <param name="entireRecord">The record to split</param>
        void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            // GetField reads from this 1-based cursor and subtracts one for Substring.
            this._nextStartField = 1;
        }

        /// <summary>
        /// Splits a record into its individual fields
        /// </summary>
        /// <param name="fieldLength"></param>
        string GetField(short fieldLength)
        {
            string output = string.Empty;

            try //attempt to strip incoming msg of its 1st x bytes
            {
                // Once the cursor is -1, every later call returns the empty output without
                // touching the record.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain. For example, a
                        // 24-character record leaves the cursor at 24 after SuspectSeq, and asking
                        // for 2 characters there fails. The catch then returns empty for this
                        // field and all later ones, so the one partial character is not kept.
                        output = this._recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;

                        // Passing the end marks the record as used up; a full 103-character record
                        // leaves the cursor at 104 after Filler, which ends the split here.
                        if (this._nextStartField > this._recordToSplit.Length)
                            this._nextStartField = -1;
                    }
                    else //-1 = use rest of the record
                    {
                        // A length of -1 (or 0) takes the rest of the record.
                        output = this._recordToSplit.Substring(_nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                this._nextStartField = -1;
                return string.Empty;
            }

            return output;
        }

        /// <summary>
        /// Returns the final record
        /// </summary>
        /// <param name="smallestLength">The length of the record.  If the final length is shorter than this value, the record will be space filled to achieve this final length.  -1 = Don't pad the record</param>
        string GetRecord(short smallestLength)
        {
            string output = string.Empty;

            // Only lengthens: a record at or beyond smallestLength comes back unchanged, and a
            // length of -1 can never exceed a string's length, so it falls through to the as-is
            // branch.
            if (_recordToBuild.Length < smallestLength)   //fill in the rest of the record with spaces
            {
                if (smallestLength > 0)
                {
                    // PadRight already produces exactly smallestLength characters, so the
                    // Substring keeps the whole padded string.
                    output = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    // leave record as-is
                    output = _recordToBuild;
                }
            }
            else  //the record is fully spaced out
            {
                output = _recordToBuild;
            }

            return output;
        }

        #endregion

    }
}
