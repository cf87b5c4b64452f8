/*
 * Three fixed-width record classes, Comrate, CondHist and Contact, each convert between one line
 * of text and a set of string properties. Each fixed-width property setter cuts its input to the
 * column width and then either trims it or pads it to that width, depending on AutoTrimFields. The
 * tRecBuffer getter walks the fields by number through tFieldName, tGetFieldValue and
 * tFieldLength, pads each value to its width and joins them. The tRecBuffer setter walks the same
 * numbers, slicing the text with a one-based cursor and passing each slice back through
 * tSetFieldValue. CondHist adds a VarPortion field that holds whatever text follows the fixed
 * columns, and the per-number switch tables in each class must stay in step with one another and
 * with the property list.
 */
using System;
using System.Reflection;

using QuaveVik.Zalvero.Common.Enumerations;
 
namespace QuaveVik.Zalvero.Common.Objects
{
    #region "- Comrate -"

    /// <summary>
    /// Summary: Object - Rate Codes. 
    /// Version: 1.1
    /// </summary>
    ///  <remarks>
    ///    Description: 
    ///    Object that contains the values necessary to create the Rate Codes
    ///    </remarks>
    /// <vbp_tag>CMR-1.0</vbp_tag>
    [Serializable()]
    public class Comrate : IDisposable
        , IZalveroCommonObject
    {
        /// <summary>
        /// Set once by Dispose(bool) and never cleared, so a second Dispose call changes nothing.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// False by default, so a new object stores each assigned value padded to its column width
        /// rather than trimmed.
        /// </summary>
        private bool _autoTrimFields = false;
        public bool AutoTrimFields
        {
            get
            {
                return this._autoTrimFields;
            }
            set
            {
                // The flag must be stored before the round trip below, because the property
                // setters read it while re-parsing.
                this._autoTrimFields = value;
                // Reading tRecBuffer pads every field to its width and joins them; assigning the
                // result back runs every value through its setter again under the new mode.
                // Turning trimming on strips the stored values, and turning it off pads them back
                // to full width.
                this.tRecBuffer = this.tRecBuffer;
            }
        }
        /// <summary>
        /// Equals the sum of the eight field lengths: 7+2+6+100+7+8+4+31 = 165, which is also where
        /// the Filler field ends (134+31).
        /// </summary>
        private short _fixedRecordLength = 165;
        /// <summary>
        /// Field numbers run from 0 to 7, and the loops below stop at tFieldCount - 1.
        /// </summary>
        private int _fieldCount = 8;
        public int tFieldCount
        {
            get
            {
                return this._fieldCount;
            }
        }
        public short tFixedRecLen
        {
            get
            {
                return this._fixedRecordLength;
            }
        }
        /// <summary>
        /// Holds the text being parsed by the tRecBuffer setter between GetField calls.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based read position into _recordToSplit. A value of -1 marks the text as exhausted
        /// or failed, and every later GetField call then returns an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulates the output of the tRecBuffer getter. PrepAddToRecord resets it at the start
        /// of each read, so earlier reads leave nothing behind.
        /// </summary>
        private string _recordToBuild;
        public string tRecBuffer
        {
            get
            {
                // The build buffer is cleared first so this read starts from an empty string.
                this.PrepAddToRecord();
                for (short i = 0; i <= (short)(this.tFieldCount - 1); i++)
                {
                    if ((this.tFieldName(i) != "VarPortion"))
                    {
                        // The value is padded here and passed with length -1, so AddToRecord
                        // appends it unchanged. A stored value is never longer than its width, so
                        // each field takes exactly its column count: an ID of "AB" becomes "AB"
                        // plus five spaces.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if ((this.tFieldName(i) == "VarPortion"))
                    {
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }
                // The joined fields already add up to 165 characters, so GetRecord only pads when
                // that total comes up short; it never shortens the text.
                return this.GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the parse cursor to position 1 over the new text; the loop below depends
                // on this reset.
                this.PrepGetField(value);
                for (short i = 0; i <= (short)(this.tFieldCount - 1); i++)
                {
                    if ((this.tFieldName(i) != "VarPortion"))
                    {
                        // Each call consumes tFieldLength characters and advances the cursor, so
                        // the fields must be read in number order. Every slice then passes through
                        // the property setter, which trims or pads it under the current
                        // AutoTrimFields setting.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if ((this.tFieldName(i) == "VarPortion"))
                    {
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }
            }
        }
        #region "- Comrate Properties -"
        private string _iD = string.Empty;
        public string ID
        {
            get
            {
                return this._iD;
            }
            set
            {
                // Values over 7 characters are cut to the first 7 and kept as cut, without
                // trimming, even when AutoTrimFields is on. Because the setter reads value.Length,
                // a null value throws here.
                if (value.Length > 7)
                {
                    this._iD = value.Substring(0, 7);
                }
                else
                {
                    // At 7 characters or fewer: "  AB" becomes "AB" with trimming on, or "  AB"
                    // plus three spaces with it off.
                    this._iD = GetAutoTrimmedField(value, 7);
                }
            }
        }

        private string _serviceCategory = string.Empty;
        public string ServiceCategory
        {
            get
            {
                return this._serviceCategory;
            }
            set
            {
                // Two-character column: "ABC" is stored as "AB", while "A" becomes "A " when
                // padding or "A" when trimming.
                if (value.Length > 2)
                {
                    this._serviceCategory = value.Substring(0, 2);
                }
                else
                {
                    this._serviceCategory = GetAutoTrimmedField(value, 2);
                }
            }
        }

        private string _rate = string.Empty;
        public string Rate
        {
            get
            {
                return this._rate;
            }
            set
            {
                if (value.Length > 6)
                {
                    this._rate = value.Substring(0, 6);
                }
                else
                {
                    this._rate = GetAutoTrimmedField(value, 6);
                }
            }
        }

        private string _comments = string.Empty;
        public string Comments
        {
            get
            {
                return this._comments;
            }
            set
            {
                // The widest column in this record. Text over 100 characters is cut, and shorter
                // text is trimmed or padded to 100 spaces wide.
                if (value.Length > 100)
                {
                    this._comments = value.Substring(0, 100);
                }
                else
                {
                    this._comments = GetAutoTrimmedField(value, 100);
                }
            }
        }

        private string _modifiedID = string.Empty;
        public string ModifiedID
        {
            get
            {
                return this._modifiedID;
            }
            set
            {
                if (value.Length > 7)
                {
                    this._modifiedID = value.Substring(0, 7);
                }
                else
                {
                    this._modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        private string _modifiedDate = string.Empty;
        public string ModifiedDate
        {
            get
            {
                return this._modifiedDate;
            }
            set
            {
                // Cut to 8 characters. No format is checked; the text is kept as given apart from
                // trimming or padding.
                if (value.Length > 8)
                {
                    this._modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    this._modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        private string _modifiedTime = string.Empty;
        public string ModifiedTime
        {
            get
            {
                return this._modifiedTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    this._modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        private string _filler = string.Empty;
        public string Filler
        {
            get
            {
                return this._filler;
            }
            set
            {
                // Last fixed column, columns 134 to 164. It is set from the record like any other
                // field, so whatever text sits there is kept.
                if (value.Length > 31)
                {
                    this._filler = value.Substring(0, 31);
                }
                else
                {
                    this._filler = GetAutoTrimmedField(value, 31);
                }
            }
        }

        #endregion
        // properties

        #region "- Comrate Methods -"

        public Comrate()
        {
        }

        #region "IDisposable Support"
        /// <summary>
        /// This Code added by Visual Basic to correctly implement the disposable 
        /// pattern.
        /// </summary>
        public void Dispose()
        {
            // Runs the flag-setting logic before the finalizer is suppressed.
            Dispose(true);
            // Tells the runtime not to run a finalizer for this instance.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// IDisposable
        /// </summary>
        private void Dispose(bool disposing)
        {
            // The flag guards the body, so the body takes effect only on the first call.
            if ((!this._disposed))
            {
                this._disposed = true;
            }
        }

        #endregion

        /// <summary>
        /// Retrieves a Field's Name using its Field 
        /// Position (Field Number).
        /// </summary>
        /// <remarks>
        /// Object Property Methods
        /// </remarks>
        public string tFieldName(short fieldNumber)
        {
            // Maps field numbers 0 to 7 to their property names. Any other number gives an empty
            // string, and the tRecBuffer loops treat that as a fixed-width field.
            switch (fieldNumber)
            {
                case 0:
                    return "ID";
                case 1:
                    return "ServiceCategory";
                case 2:
                    return "Rate";
                case 3:
                    return "Comments";
                case 4:
                    return "ModifiedID";
                case 5:
                    return "ModifiedDate";
                case 6:
                    return "ModifiedTime";
                case 7:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        public short tFieldByName(string fieldName)
        {
            // The inverse of tFieldName. The C# string switch matches exact, case-sensitive text,
            // so "id" or a null name returns -1.
            switch (fieldName)
            {
                case "ID":
                    return 0;
                case "ServiceCategory":
                    return 1;
                case "Rate":
                    return 2;
                case "Comments":
                    return 3;
                case "ModifiedID":
                    return 4;
                case "ModifiedDate":
                    return 5;
                case "ModifiedTime":
                    return 6;
                case "Filler":
                    return 7;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Retrieves the Start Position (Column) of a Field within the 
        /// Fixed Portion of the Record. Field Numbers are Zero Based.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based columns, each being the previous start plus the previous length: ID 0,
            // plus 7 gives 7, plus 2 gives 9, plus 6 gives 15, and so on up to 134. Out-of-range
            // numbers return 0, the same value as field 0. The parser does not read this table; it
            // relies on the order of tFieldLength.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 7;
                case 2:
                    return 9;
                case 3:
                    return 15;
                case 4:
                    return 115;
                case 5:
                    return 122;
                case 6:
                    return 130;
                case 7:
                    return 134;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the (Defined) Length of the Field
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            // Widths used both for padding on output and for slicing on input. Changing one here
            // shifts every later field and must be matched in the setter's limit, in
            // tFieldStartPosition and in _fixedRecordLength. Unknown numbers return 0.
            switch (fieldNumber)
            {
                case 0:
                    return 7;
                case 1:
                    return 2;
                case 2:
                    return 6;
                case 3:
                    return 100;
                case 4:
                    return 7;
                case 5:
                    return 8;
                case 6:
                    return 4;
                case 7:
                    return 31;
                default:
                    return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            // Reads through the public getters, so the values come back in whatever trimmed or
            // padded form the setters stored.
            switch (fieldNumber)
            {
                case 0:
                    return this.ID;
                case 1:
                    return this.ServiceCategory;
                case 2:
                    return this.Rate;
                case 3:
                    return this.Comments;
                case 4:
                    return this.ModifiedID;
                case 5:
                    return this.ModifiedDate;
                case 6:
                    return this.ModifiedTime;
                case 7:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Sets the Field Value of the specified field.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // A number outside 0 to 7 matches no case and is ignored without any error.
            switch (fieldNumber)
            {
                case 0:
                    this.ID = fieldValue;
                    break;
                case 1:
                    this.ServiceCategory = fieldValue;
                    break;
                case 2:
                    this.Rate = fieldValue;
                    break;
                case 3:
                    this.Comments = fieldValue;
                    break;
                case 4:
                    this.ModifiedID = fieldValue;
                    break;
                case 5:
                    this.ModifiedDate = fieldValue;
                    break;
                case 6:
                    this.ModifiedTime = fieldValue;
                    break;
                case 7:
                    this.Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Clears all fields of the record.
        /// </summary>
        public void tClearRec()
        {
            // Walks each field number in order.
            for (short i = 0; i <= (short)(this.tFieldCount - 1); i++)
            {
                // Assigning an empty string goes through the setter, so each field becomes all
                // spaces of its width, or an empty string when trimming is on.
                this.tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Clones the source object into this object.
        /// </summary>
        /// <param name="sourceRecObj"></param>
        /// <remarks>
        /// Clones one object/record into another. 
        /// AutoTrimFields is setting is retained.
        /// </remarks>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // A null source takes the else branch, which clears this record through the buffer
                // setter.
                if ((!(sourceRecObj == null)))
                {
                    // Only the simple type name is compared, not the full type. A mismatch clears
                    // this record rather than copying anything.
                    if ((sourceRecObj.GetType().Name == this.GetType().Name))
                    {
                        // The source's record text is read by reflection and parsed into this
                        // object. Only the text is copied, so this object keeps its own
                        // AutoTrimFields value and applies it to the incoming fields.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Parsing an empty string makes every slice fail. Each field is then set
                        // to an empty value and padded or trimmed under this object's mode.
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    this.tRecBuffer = string.Empty;
                }
            }
            catch (Exception)
            {
                // Any exception while reading the source also ends with this record cleared.
                this.tRecBuffer = string.Empty;
            }
        }

        #region "- Private Methods -"

        /// <summary>
        /// Returns the field value, trimmed or column aligned.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // The shared rule behind every fixed-width setter; it is called only for values that
            // are not longer than the width.
            if ((this._autoTrimFields))
            {
                // Trims both ends, so a value of all spaces becomes an empty string.
                return fieldValue.Trim();
            }
            else
            {
                // Pads to exactly fieldLength, since callers pass only values that already fit.
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Prepares to the build the record (overwrites).
        /// </summary>
        private void PrepAddToRecord()
        {
            // Clears the output built by the previous tRecBuffer read.
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// Adds a field to the record.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the field to that width before appending. The tRecBuffer
            // getter always passes -1 and pads beforehand.
            if ((fieldLength > 0))
            {
                this._recordToBuild += (field.PadRight(fieldLength));
            }
            else
            {
                this._recordToBuild += (field);
            }
        }

        /// <summary>
        /// Saves the entire record to memory for later field parsing.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            // Keeps the whole text so that each following GetField call can slice from it.
            this._recordToSplit = entireRecord;
            // Starts at 1, not 0. The cursor is one-based and GetField subtracts 1 before each
            // Substring call.
            this._nextStartField = 1;
        }

        /// <summary>
        /// Retrieves a field of defined length.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string getField = string.Empty;
            try
            {
                // Once the cursor is -1, every later field is returned empty without touching the
                // text.
                if (((this._nextStartField > 0)))
                {
                    if ((fieldLength > 0))
                    {
                        // For a 165-character record, ID reads Substring(0, 7) and the cursor
                        // moves to 8. After Filler reads Substring(134, 31), the cursor reaches
                        // 166, which is past the length.
                        getField = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
                        this._nextStartField += fieldLength;
                        // Passing the end marks the text as exhausted, so any field that follows
                        // receives an empty string.
                        if ((this._nextStartField > this._recordToSplit.Length))
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A zero or negative length takes everything from the cursor to the end of
                        // the text.
                        getField = this._recordToSplit.Substring((this._nextStartField - 1));
                        this._nextStartField = -1;
                    }
                }
            }
            catch (Exception)
            {
                // A Substring past the end throws. With a 10-character record, ID and
                // ServiceCategory are read but Rate fails; it and every later field come back
                // empty and are then padded by their setters. A null record fails in the same way
                // on the first field.
                this._nextStartField = -1;
                return string.Empty;
            }
            return getField;
        }

        /// <summary>
        /// Returns the built record, padded to the smallest length specified.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string getRecord = string.Empty;
            // Text that already meets the minimum is returned as is and is never cut down.
            if ((this._recordToBuild.Length < smallestLength))
            {
                if ((smallestLength > 0))
                {
                    // PadRight already gives exactly smallestLength characters, so the Substring
                    // leaves the text unchanged.
                    getRecord = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    getRecord = this._recordToBuild;
                }
            }
            else
            {
                // A built record of 165 characters or more comes back exactly as assembled.
                getRecord = this._recordToBuild;
            }
            return getRecord;
        }

        #endregion

        #endregion
        // object methods
    }

    #endregion

    #region "- CondHist -"

    /// <summary>
    /// Summary: Object - Inmate Condition History Records. 
    /// Version: 1.1
    /// </summary>
    ///  <remarks>
    ///    Description: 
    ///    Object that contains the values necessary to give an Inmate a condition.
    ///    </remarks>
    /// <vbp_tag>CND-1.0</vbp_tag>
    [Serializable()]
    public class CondHist : IDisposable
        , IZalveroCommonObject
    {
        /// <summary>
        /// CondHist follows the same pattern as Comrate; only its field table and widths differ.
        /// </summary>
        private bool _disposed;
        private bool _autoTrimFields = false;
        public bool AutoTrimFields
        {
            get
            {
                return this._autoTrimFields;
            }
            set
            {
                this._autoTrimFields = value;
                // As in Comrate, this reads the record under the old mode and re-parses it under
                // the new one. VarPortion passes through unchanged because its setter neither
                // trims nor pads.
                this.tRecBuffer = this.tRecBuffer;
            }
        }
        /// <summary>
        /// Sum of the twenty fixed widths (4+11+7+8+8+3+3+60+60+1+1+4+2+20+8+4+7+8+4+43 = 266),
        /// which is also VarPortion's start column.
        /// </summary>
        private short _fixedRecordLength = 266;
        /// <summary>
        /// Twenty fixed fields, numbered 0 to 19, plus VarPortion as field 20.
        /// </summary>
        private int _fieldCount = 21;
        public int tFieldCount
        {
            get
            {
                return this._fieldCount;
            }
        }
        public short tFixedRecLen
        {
            get
            {
                return this._fixedRecordLength;
            }
        }
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;
        /// <summary>
        /// Builds and parses the record in the same way as Comrate, with one difference: the field
        /// named VarPortion is neither padded nor sliced to a width.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                this.PrepAddToRecord();
                for (short i = 0; i <= (short)(this.tFieldCount - 1); i++)
                {
                    if ((this.tFieldName(i) != "VarPortion"))
                    {
                        // Fields 0 to 19 are padded to their widths, so VarPortion always starts
                        // at column 266 of the output.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if ((this.tFieldName(i) == "VarPortion"))
                    {
                        // VarPortion is appended raw, so the record length is 266 plus the length
                        // of VarPortion's text.
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }
                // Padding applies only when the fixed part is short. VarPortion text past 266
                // characters is always kept.
                return this.GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the cursor so that parsing starts from the first character of the new
                // text.
                this.PrepGetField(value);
                for (short i = 0; i <= (short)(this.tFieldCount - 1); i++)
                {
                    if ((this.tFieldName(i) != "VarPortion"))
                    {
                        // Fields 0 to 19 each consume their fixed width. With a record of exactly
                        // 266 characters, Filler ends with the cursor at 267, which is past the
                        // length, so the cursor becomes -1.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if ((this.tFieldName(i) == "VarPortion"))
                    {
                        // Passing -1 takes the rest of the text after the fixed columns. A
                        // 300-character record gives VarPortion the last 34 characters; a
                        // 266-character record leaves it empty because the cursor is already -1.
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }
            }
        }
        #region "- CondHist Properties -"

        private string _conNum = string.Empty;
        public string ConNum
        {
            get
            {
                return this._conNum;
            }
            set
            {
                // Four-character column: "12345" is stored as "1234", and "12" becomes "12  " when
                // padding.
                if (value.Length > 4)
                {
                    this._conNum = value.Substring(0, 4);
                }
                else
                {
                    this._conNum = GetAutoTrimmedField(value, 4);
                }
            }
        }

        private string _sSN = string.Empty;
        public string SSN
        {
            get
            {
                return this._sSN;
            }
            set
            {
                // Eleven-character column, cut or padded by the same rule as every other fixed
                // field.
                if (value.Length > 11)
                {
                    this._sSN = value.Substring(0, 11);
                }
                else
                {
                    this._sSN = GetAutoTrimmedField(value, 11);
                }
            }
        }

        private string _modifiedID = string.Empty;
        public string ModifiedID
        {
            get
            {
                return this._modifiedID;
            }
            set
            {
                if (value.Length > 7)
                {
                    this._modifiedID = value.Substring(0, 7);
                }
                else
                {
                    this._modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        private string _startDate = string.Empty;
        public string StartDate
        {
            get
            {
                return this._startDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    this._startDate = value.Substring(0, 8);
                }
                else
                {
                    this._startDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        private string _stopDate = string.Empty;
        public string StopDate
        {
            get
            {
                return this._stopDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    this._stopDate = value.Substring(0, 8);
                }
                else
                {
                    this._stopDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        private string _troop = string.Empty;
        public string Troop
        {
            get
            {
                return this._troop;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._troop = value.Substring(0, 3);
                }
                else
                {
                    this._troop = GetAutoTrimmedField(value, 3);
                }
            }
        }

        private string _barracks = string.Empty;
        public string Barracks
        {
            get
            {
                return this._barracks;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._barracks = value.Substring(0, 3);
                }
                else
                {
                    this._barracks = GetAutoTrimmedField(value, 3);
                }
            }
        }

        private string _condition = string.Empty;
        public string Condition
        {
            get
            {
                return this._condition;
            }
            set
            {
                // Condition and Comments are each 60 characters wide, filling columns 44 to 103
                // and 104 to 163.
                if (value.Length > 60)
                {
                    this._condition = value.Substring(0, 60);
                }
                else
                {
                    this._condition = GetAutoTrimmedField(value, 60);
                }
            }
        }

        private string _comments = string.Empty;
        public string Comments
        {
            get
            {
                return this._comments;
            }
            set
            {
                if (value.Length > 60)
                {
                    this._comments = value.Substring(0, 60);
                }
                else
                {
                    this._comments = GetAutoTrimmedField(value, 60);
                }
            }
        }

        private string _contagiousY = string.Empty;
        public string ContagiousY
        {
            get
            {
                return this._contagiousY;
            }
            set
            {
                // One-character column. Any longer text keeps only its first character, and an
                // empty value becomes a single space when trimming is off.
                if (value.Length > 1)
                {
                    this._contagiousY = value.Substring(0, 1);
                }
                else
                {
                    this._contagiousY = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _active = string.Empty;
        public string Active
        {
            get
            {
                return this._active;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._active = value.Substring(0, 1);
                }
                else
                {
                    this._active = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _startTime = string.Empty;
        public string StartTime
        {
            get
            {
                return this._startTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._startTime = value.Substring(0, 4);
                }
                else
                {
                    this._startTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        private string _condCode = string.Empty;
        public string CondCode
        {
            get
            {
                return this._condCode;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._condCode = value.Substring(0, 2);
                }
                else
                {
                    this._condCode = GetAutoTrimmedField(value, 2);
                }
            }
        }

        private string _jailNum = string.Empty;
        public string JailNum
        {
            get
            {
                return this._jailNum;
            }
            set
            {
                // Twenty-character column starting at column 172.
                if (value.Length > 20)
                {
                    this._jailNum = value.Substring(0, 20);
                }
                else
                {
                    this._jailNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        private string _createdDate = string.Empty;
        public string CreatedDate
        {
            get
            {
                return this._createdDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    this._createdDate = value.Substring(0, 8);
                }
                else
                {
                    this._createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        private string _createdTime = string.Empty;
        public string CreatedTime
        {
            get
            {
                return this._createdTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._createdTime = value.Substring(0, 4);
                }
                else
                {
                    this._createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        private string _createdID = string.Empty;
        public string CreatedID
        {
            get
            {
                return this._createdID;
            }
            set
            {
                if (value.Length > 7)
                {
                    this._createdID = value.Substring(0, 7);
                }
                else
                {
                    this._createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        private string _modifiedDate = string.Empty;
        public string ModifiedDate
        {
            get
            {
                return this._modifiedDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    this._modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    this._modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        private string _modifiedTime = string.Empty;
        public string ModifiedTime
        {
            get
            {
                return this._modifiedTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    this._modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        private string _filler = string.Empty;
        public string Filler
        {
            get
            {
                return this._filler;
            }
            set
            {
                // Forty-three characters, ending at column 265 just before VarPortion.
                if (value.Length > 43)
                {
                    this._filler = value.Substring(0, 43);
                }
                else
                {
                    this._filler = GetAutoTrimmedField(value, 43);
                }
            }
        }

        /// <summary>
        /// Has no width limit and never goes through GetAutoTrimmedField.
        /// </summary>
        private string _varPortion = string.Empty;
        public string VarPortion
        {
            get
            {
                return this._varPortion;
            }
            set
            {
                // Stored exactly as given, including null; the setter does no trimming, padding or
                // length check.
                this._varPortion = value;
            }
        }
        #endregion
        // properties

        #region "- CondHist Methods -"

        public CondHist()
        {
        }

        #region "IDisposable Support"
        /// <summary>
        /// This Code added by Visual Basic to correctly implement the disposable 
        /// pattern.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Suppresses finalization after the flag is set, the same as in the other two classes.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// IDisposable
        /// </summary>
        private void Dispose(bool disposing)
        {
            // Only the first call changes the flag.
            if ((!this._disposed))
            {
                this._disposed = true;
            }
        }
        #endregion

        /// <summary>
        /// Retrieves a Field's Name using its Field 
        /// Position (Field Number).
        /// </summary>
        /// <remarks>
        /// Object Property Methods
        /// </remarks>
        public string tFieldName(short fieldNumber)
        {
            // Numbers 0 to 20. The name "VarPortion" returned for 20 is what switches the
            // tRecBuffer loops to free-length handling.
            switch (fieldNumber)
            {
                case 0:
                    return "ConNum";
                case 1:
                    return "SSN";
                case 2:
                    return "ModifiedID";
                case 3:
                    return "StartDate";
                case 4:
                    return "StopDate";
                case 5:
                    return "Troop";
                case 6:
                    return "Barracks";
                case 7:
                    return "Condition";
                case 8:
                    return "Comments";
                case 9:
                    return "ContagiousY";
                case 10:
                    return "Active";
                case 11:
                    return "StartTime";
                case 12:
                    return "CondCode";
                case 13:
                    return "JailNum";
                case 14:
                    return "CreatedDate";
                case 15:
                    return "CreatedTime";
                case 16:
                    return "CreatedID";
                case 17:
                    return "ModifiedDate";
                case 18:
                    return "ModifiedTime";
                case 19:
                    return "Filler";
                case 20:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Case-sensitive lookup. Unknown names and null both return -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "ConNum":
                    return 0;
                case "SSN":
                    return 1;
                case "ModifiedID":
                    return 2;
                case "StartDate":
                    return 3;
                case "StopDate":
                    return 4;
                case "Troop":
                    return 5;
                case "Barracks":
                    return 6;
                case "Condition":
                    return 7;
                case "Comments":
                    return 8;
                case "ContagiousY":
                    return 9;
                case "Active":
                    return 10;
                case "StartTime":
                    return 11;
                case "CondCode":
                    return 12;
                case "JailNum":
                    return 13;
                case "CreatedDate":
                    return 14;
                case "CreatedTime":
                    return 15;
                case "CreatedID":
                    return 16;
                case "ModifiedDate":
                    return 17;
                case "ModifiedTime":
                    return 18;
                case "Filler":
                    return 19;
                case "VarPortion":
                    return 20;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Retrieves the Start Position (Column) of a Field within the 
        /// Fixed Portion of the Record. Field Numbers are Zero Based.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Running totals of the widths below. Field 20 starts at 266, right after Filler's 223
            // plus 43.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 4;
                case 2:
                    return 15;
                case 3:
                    return 22;
                case 4:
                    return 30;
                case 5:
                    return 38;
                case 6:
                    return 41;
                case 7:
                    return 44;
                case 8:
                    return 104;
                case 9:
                    return 164;
                case 10:
                    return 165;
                case 11:
                    return 166;
                case 12:
                    return 170;
                case 13:
                    return 172;
                case 14:
                    return 192;
                case 15:
                    return 200;
                case 16:
                    return 204;
                case 17:
                    return 211;
                case 18:
                    return 219;
                case 19:
                    return 223;
                case 20:
                    // Equals _fixedRecordLength, the point where the fixed columns end.
                    return 266;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the (Defined) Length of the Field
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            // These widths drive the fixed-column slicing. For field 20 the tRecBuffer paths pass
            // -1 instead of the length below, so its value does not limit VarPortion.
            switch (fieldNumber)
            {
                case 0:
                    return 4;
                case 1:
                    return 11;
                case 2:
                    return 7;
                case 3:
                    return 8;
                case 4:
                    return 8;
                case 5:
                    return 3;
                case 6:
                    return 3;
                case 7:
                    return 60;
                case 8:
                    return 60;
                case 9:
                    return 1;
                case 10:
                    return 1;
                case 11:
                    return 4;
                case 12:
                    return 2;
                case 13:
                    return 20;
                case 14:
                    return 8;
                case 15:
                    return 4;
                case 16:
                    return 7;
                case 17:
                    return 8;
                case 18:
                    return 4;
                case 19:
                    return 43;
                case 20:
                    return 16118;
                default:
                    return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            // Index 20 returns VarPortion as stored, with no padding.
            switch (fieldNumber)
            {
                case 0:
                    return this.ConNum;
                case 1:
                    return this.SSN;
                case 2:
                    return this.ModifiedID;
                case 3:
                    return this.StartDate;
                case 4:
                    return this.StopDate;
                case 5:
                    return this.Troop;
                case 6:
                    return this.Barracks;
                case 7:
                    return this.Condition;
                case 8:
                    return this.Comments;
                case 9:
                    return this.ContagiousY;
                case 10:
                    return this.Active;
                case 11:
                    return this.StartTime;
                case 12:
                    return this.CondCode;
                case 13:
                    return this.JailNum;
                case 14:
                    return this.CreatedDate;
                case 15:
                    return this.CreatedTime;
                case 16:
                    return this.CreatedID;
                case 17:
                    return this.ModifiedDate;
                case 18:
                    return this.ModifiedTime;
                case 19:
                    return this.Filler;
                case 20:
                    return this.VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Sets the Field Value of the specified field.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Numbers outside 0 to 20 are ignored.
            switch (fieldNumber)
            {
                case 0:
                    this.ConNum = fieldValue;
                    break;
                case 1:
                    this.SSN = fieldValue;
                    break;
                case 2:
                    this.ModifiedID = fieldValue;
                    break;
                case 3:
                    this.StartDate = fieldValue;
                    break;
                case 4:
                    this.StopDate = fieldValue;
                    break;
                case 5:
                    this.Troop = fieldValue;
                    break;
                case 6:
                    this.Barracks = fieldValue;
                    break;
                case 7:
                    this.Condition = fieldValue;
                    break;
                case 8:
                    this.Comments = fieldValue;
                    break;
                case 9:
                    this.ContagiousY = fieldValue;
                    break;
                case 10:
                    this.Active = fieldValue;
                    break;
                case 11:
                    this.StartTime = fieldValue;
                    break;
                case 12:
                    this.CondCode = fieldValue;
                    break;
                case 13:
                    this.JailNum = fieldValue;
                    break;
                case 14:
                    this.CreatedDate = fieldValue;
                    break;
                case 15:
                    this.CreatedTime = fieldValue;
                    break;
                case 16:
                    this.CreatedID = fieldValue;
                    break;
                case 17:
                    this.ModifiedDate = fieldValue;
                    break;
                case 18:
                    this.ModifiedTime = fieldValue;
                    break;
                case 19:
                    this.Filler = fieldValue;
                    break;
                case 20:
                    this.VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Clears all fields of the record.
        /// </summary>
        public void tClearRec()
        {
            // The loop runs from 0 up to and including tFieldCount.
            for (short i = 0; i <= (short)this.tFieldCount; i++)
            {
                // Fixed fields become spaces of their width, or empty when trimming; VarPortion
                // becomes an empty string.
                this.tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Clones the source object into this object.
        /// </summary>
        /// <param name="sourceRecObj"></param>
        /// <remarks>
        /// Clones one object/record into another. 
        /// AutoTrimFields is setting is retained.
        /// </remarks>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if ((!(sourceRecObj == null)))
                {
                    // Compares simple type names; any other class is cleared instead of copied.
                    if ((sourceRecObj.GetType().Name == this.GetType().Name))
                    {
                        // Copies the full text, VarPortion included, and parses it under this
                        // object's own trim mode.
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
            catch (Exception)
            {
                // Any failure while copying leaves this record cleared.
                this.tRecBuffer = string.Empty;
            }
        }

        #region "- Private Methods -"

        /// <summary>
        /// Returns the field value, trimmed or column aligned.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Used only by the fixed-width setters; VarPortion bypasses it.
            if ((this._autoTrimFields))
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Prepares to the build the record (overwrites).
        /// </summary>
        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// Adds a field to the record.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            // Length -1 from the tRecBuffer getter appends without further padding.
            if ((fieldLength > 0))
            {
                this._recordToBuild += (field.PadRight(fieldLength));
            }
            else
            {
                this._recordToBuild += (field);
            }
        }

        /// <summary>
        /// Saves the entire record to memory for later field parsing.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            // Every tRecBuffer assignment replaces the stored text and resets the cursor.
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }

        /// <summary>
        /// Retrieves a field of defined length.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string getField = string.Empty;
            try
            {
                if ((this._nextStartField > 0))
                {
                    if ((fieldLength > 0))
                    {
                        getField = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
                        // The cast brings the sum back to short, the type of the cursor field.
                        this._nextStartField = (short)(this._nextStartField + fieldLength);
                        if ((this._nextStartField > this._recordToSplit.Length))
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Reaches this line only for VarPortion, after all twenty fixed fields. A
                        // 267-character record leaves the cursor at 267 after Filler, so this
                        // returns the single last character.
                        getField = this._recordToSplit.Substring((this._nextStartField - 1));
                        this._nextStartField = -1;
                    }
                }
            }
            catch (Exception)
            {
                // Fields after a failed slice come back empty; VarPortion is also empty after any
                // earlier failure.
                this._nextStartField = -1;
                return string.Empty;
            }
            return getField;
        }

        /// <summary>
        /// Returns the built record, padded to the smallest length specified.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string getRecord = string.Empty;
            // A record with text in VarPortion is always longer than 266 and is returned whole.
            if ((this._recordToBuild.Length < smallestLength))
            {
                if ((smallestLength > 0))
                {
                    // Only a record shorter than 266 is padded, and to exactly 266.
                    getRecord = this._recordToBuild.PadRight(smallestLength).Substring(0, (smallestLength));
                }
                else
                {
                    getRecord = this._recordToBuild;
                }
            }
            else
            {
                getRecord = this._recordToBuild;
            }
            return getRecord;
        }

        #endregion

        #endregion
        // object methods
    }

    #endregion

    #region "- Contact -"

    /// <summary>
    /// Summary: Object - Contact Records. 
    /// Version: 1.1
    /// </summary>
    ///  <remarks>
    ///    Description: 
    ///    Object that contains the values necessary to create a contact to a rolodex.
    ///    </remarks>
    /// <vbp_tag>CON-1.0</vbp_tag>
    [Serializable()]
    public class Contact : IDisposable
        , IZalveroCommonObject
    {
        /// <summary>
        /// Contact repeats the same record pattern with three fixed fields and no VarPortion.
        /// </summary>
        private bool _disposed;
        private bool _autoTrimFields = false;
        public bool AutoTrimFields
        {
            get
            {
                return this._autoTrimFields;
            }
            set
            {
                this._autoTrimFields = value;
                // Re-parses the current 15-character record, applying the new trim mode to each of
                // the three values.
                this.tRecBuffer = this.tRecBuffer;
            }
        }
        /// <summary>
        /// 4 + 7 + 4 = 15, matching the last start position 11 plus length 4.
        /// </summary>
        private short _fixedRecordLength = 15;
        /// <summary>
        /// Fields 0 to 2: ContactID, RolodexID, ContactNum.
        /// </summary>
        private int _fieldCount = 3;
        public int tFieldCount
        {
            get
            {
                return this._fieldCount;
            }
        }
        public short tFixedRecLen
        {
            get
            {
                return this._fixedRecordLength;
            }
        }
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;
        public string tRecBuffer
        {
            get
            {
                // Starts the output from an empty buffer.
                this.PrepAddToRecord();
                for (short i = 0; i <= (short)(this.tFieldCount - 1); i++)
                {
                    if ((this.tFieldName(i) != "VarPortion"))
                    {
                        // Each value is padded to 4, 7 and 4 characters in turn, giving exactly 15
                        // characters.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if ((this.tFieldName(i) == "VarPortion"))
                    {
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }
                // A full 15 characters is returned unchanged.
                return this.GetRecord(tFixedRecLen);
            }
            set
            {
                // Sets the one-based cursor to the start of the assigned text.
                this.PrepGetField(value);
                for (short i = 0; i <= (short)(this.tFieldCount - 1); i++)
                {
                    if ((this.tFieldName(i) != "VarPortion"))
                    {
                        // For "ABCD1234567WXYZ": ContactID is "ABCD" with the cursor moving to 5,
                        // RolodexID is "1234567" with the cursor at 12, and ContactNum is "WXYZ"
                        // with the cursor at 16. Since 16 is past the length, the cursor becomes
                        // -1.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if ((this.tFieldName(i) == "VarPortion"))
                    {
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }
            }
        }
        #region "- Contact Properties -"

        private string _contactID = string.Empty;
        public string ContactID
        {
            get
            {
                return this._contactID;
            }
            set
            {
                // Text over 4 characters keeps its first 4, untrimmed; shorter text is trimmed or
                // padded.
                if (value.Length > 4)
                {
                    this._contactID = value.Substring(0, 4);
                }
                else
                {
                    this._contactID = GetAutoTrimmedField(value, 4);
                }
            }
        }

        private string _rolodexID = string.Empty;
        public string RolodexID
        {
            get
            {
                return this._rolodexID;
            }
            set
            {
                // Seven-character column, columns 4 to 10.
                if (value.Length > 7)
                {
                    this._rolodexID = value.Substring(0, 7);
                }
                else
                {
                    this._rolodexID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        private string _contactNum = string.Empty;
        public string ContactNum
        {
            get
            {
                return this._contactNum;
            }
            set
            {
                // Same four-character rule as ContactID, occupying columns 11 to 14.
                if (value.Length > 4)
                {
                    this._contactNum = value.Substring(0, 4);
                }
                else
                {
                    this._contactNum = GetAutoTrimmedField(value, 4);
                }
            }
        }
        #endregion
        // properties

        #region "- Contact Methods -"

        public Contact()
        {
        }

        #region "IDisposable Support"
        /// <summary>
        /// This Code added by Visual Basic to correctly implement the disposable 
        /// pattern.
        /// </summary>
        public void Dispose()
        {
            // Marks the object disposed and suppresses finalization.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// IDisposable
        /// </summary>
        private void Dispose(bool disposing)
        {
            // Repeat calls leave the flag as it is.
            if ((!this._disposed))
            {
                this._disposed = true;
            }
        }
        #endregion

        /// <summary>
        /// Retrieves a Field's Name using its Field 
        /// Position (Field Number).
        /// </summary>
        /// <remarks>
        /// Object Property Methods
        /// </remarks>
        public string tFieldName(short fieldNumber)
        {
            // Numbers 0 to 2. Any other number gives an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return "ContactID";
                case 1:
                    return "RolodexID";
                case 2:
                    return "ContactNum";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Exact-match lookup; anything else, including null, returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "ContactID":
                    return 0;
                case "RolodexID":
                    return 1;
                case "ContactNum":
                    return 2;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Retrieves the Start Position (Column) of a Field within the 
        /// Fixed Portion of the Record. Field Numbers are Zero Based.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based starts 0, 4 and 11. Unknown numbers return 0, the same as field 0.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 4;
                case 2:
                    return 11;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the (Defined) Length of the Field
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            // Widths 4, 7 and 4; unknown numbers return 0.
            switch (fieldNumber)
            {
                case 0:
                    return 4;
                case 1:
                    return 7;
                case 2:
                    return 4;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored value in its trimmed or padded form.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.ContactID;
                case 1:
                    return this.RolodexID;
                case 2:
                    return this.ContactNum;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Sets the Field Value of the specified field.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Numbers other than 0 to 2 leave the object unchanged.
            switch (fieldNumber)
            {
                case 0:
                    this.ContactID = fieldValue;
                    break;
                case 1:
                    this.RolodexID = fieldValue;
                    break;
                case 2:
                    this.ContactNum = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Clears all fields of the record.
        /// </summary>
        public void tClearRec()
        {
            // Iterates field numbers 0 to 2.
            for (short i = 0; i <= (short)(this.tFieldCount - 1); i++)
            {
                // Resets each field through its setter, giving blanks of full width unless
                // trimming is on.
                this.tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Clones the source object into this object.
        /// </summary>
        /// <param name="sourceRecObj"></param>
        /// <remarks>
        /// Clones one object/record into another. 
        /// AutoTrimFields is setting is retained.
        /// </remarks>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if ((!(sourceRecObj == null)))
                {
                    // Only an object whose simple type name is Contact is copied; anything else
                    // clears this record.
                    if ((sourceRecObj.GetType().Name == this.GetType().Name))
                    {
                        // Reads the source's 15-character text by reflection and parses it here,
                        // so this object's AutoTrimFields still applies.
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
            catch (Exception)
            {
                // A failure during reflection or parsing clears all three fields.
                this.tRecBuffer = string.Empty;
            }
        }

        #region "- Private Methods -"

        /// <summary>
        /// Returns the field value, trimmed or column aligned.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Chooses between a trimmed and a fixed-width copy of a value that already fits its
            // width.
            if ((this._autoTrimFields))
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Prepares to the build the record (overwrites).
        /// </summary>
        private void PrepAddToRecord()
        {
            // Clears output left from the previous build.
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// Adds a field to the record.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads; the -1 passed by the getter appends as is.
            if ((fieldLength > 0))
            {
                this._recordToBuild += (field.PadRight(fieldLength));
            }
            else
            {
                this._recordToBuild += (field);
            }
        }

        /// <summary>
        /// Saves the entire record to memory for later field parsing.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            // Stores the text for the three GetField calls that follow.
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }

        /// <summary>
        /// Retrieves a field of defined length.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string getField = string.Empty;
            try
            {
                if ((this._nextStartField > 0))
                {
                    if ((fieldLength > 0))
                    {
                        // Substring throws when the text is too short. A 9-character record reads
                        // ContactID, then fails on RolodexID, leaving it and ContactNum empty.
                        getField = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
                        this._nextStartField += fieldLength;
                        if ((this._nextStartField > this._recordToSplit.Length))
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes the rest of the text when the length is not positive.
                        getField = this._recordToSplit.Substring((this._nextStartField - 1));
                        this._nextStartField = -1;
                    }
                }
            }
            catch (Exception)
            {
                // Marks the text exhausted so that any remaining field reads as empty.
                this._nextStartField = -1;
                return string.Empty;
            }
            return getField;
        }

        /// <summary>
        /// Returns the built record, padded to the smallest length specified.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string getRecord = string.Empty;
            // Only a record shorter than 15 characters needs padding.
            if ((this._recordToBuild.Length < smallestLength))
            {
                if ((smallestLength > 0))
                {
                    // Pads the built text to exactly 15 characters; the Substring does not change
                    // it.
                    getRecord = this._recordToBuild.PadRight(smallestLength).Substring(0, (smallestLength));
                }
                else
                {
                    getRecord = this._recordToBuild;
                }
            }
            else
            {
                getRecord = this._recordToBuild;
            }
            return getRecord;
        }

        #endregion

        #endregion
        // object methods
    }

    #endregion
}
