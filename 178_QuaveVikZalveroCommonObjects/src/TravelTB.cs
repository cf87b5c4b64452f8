/*
 * Holds one fixed-width text record of eleven string fields and converts it to and from a single
 * 181-character line. Each field index ties together four switch tables (name, start offset,
 * width, property), and tRecBuffer walks those indexes in order. Its getter pads every field to
 * its width and joins them, and its setter cuts an incoming line back into fields by width. Field
 * properties cap values at their width and then pad or trim them according to AutoTrimFields, and
 * changing that flag re-parses the whole record. tClone and tClearRec both work through these same
 * setters.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class TravelTB : IDisposable, IZalveroCommonObject
    {
        #region Private Fields

        /// <summary>
        /// Marks that Dispose has run; no other member checks it, so the record can still be read
        /// and written after disposal.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// The default is false, so setters pad short values with spaces to full width. When true,
        /// setters strip leading and trailing whitespace instead.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Must match the eleven cases, 0 to 10, in each of the switch tables, because every loop
        /// runs from 0 to this count minus one.
        /// </summary>
        private int _fieldCount = 11;
        /// <summary>
        /// Equals the sum of all field widths (3+10+10+10+8+4+7+8+4+7+110 = 181), so a built buffer
        /// comes out at exactly this length and GetRecord returns it unchanged.
        /// </summary>
        private short _fixedRecordLength = 181;

        /// <summary>
        /// Backing values start empty rather than space-filled; the buffer getter pads them, so a
        /// new record serializes to 181 spaces.
        /// </summary>
        private string _jur = string.Empty;
        private string _courtCode = string.Empty;
        private string _travelFee = string.Empty;
        private string _stateFee = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;

        #endregion

        #region Properties

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // Assigning the buffer to itself serializes every field and parses it back, so each
            // stored value passes through GetAutoTrimmedField again under the new setting. For
            // example, with trimming on, a Jur stored as "AB" becomes "AB " once the flag is
            // turned off, and turning it back on gives "AB" again.
            set { _autoTrimFields = value; this.tRecBuffer = this.tRecBuffer; }
        }

        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// The getter rebuilds the line from the current field values on every read, and the setter
        /// overwrites all eleven fields; no copy of the last buffer is kept.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string record = string.Empty;

                // Empties the shared build string so that text from an earlier read is not carried
                // into this one.
                PrepAddToRecord();

                for (int i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (this.tFieldName((short)i) != "VarPortion")
                    {
                        // The value is padded to its table width here, and AddToRecord is passed
                        // -1 so that it adds nothing more. This keeps each field at full width
                        // even when AutoTrimFields has stored it trimmed.
                        this.AddToRecord(this.tGetFieldValue((short)i).PadRight(this.tFieldLength((short)i)), -1);
                    }
                    else if (this.tFieldName((short)i) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue((short)i), -1);
                    }
                }

                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Resets the read cursor to the first character. GetField then consumes the line
                // left to right, so the loop must visit fields in index order for the slices to
                // line up with tFieldStartPosition.
                PrepGetField(value);

                for (int i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (this.tFieldName((short)i) != "VarPortion")
                    {
                        // Each slice goes through the property setter, so it is padded or trimmed
                        // like any other assignment. If the line is short, the field that would
                        // run past its end and every later field are set from an empty string. For
                        // example, a 20-character line fills Jur and CourtCode, the TravelFee
                        // slice at offset 13 then fails, and every field from TravelFee onward is
                        // emptied. A null line empties all fields.
                        this.tSetFieldValue((short)i, this.GetField(this.tFieldLength((short)i)));
                    }
                    else if (this.tFieldName((short)i) == "VarPortion")
                    {
                        this.tSetFieldValue((short)i, this.GetField(-1));
                    }
                }
            }
        }

        public string Jur
        {
            get
            {
                return _jur;
            }
            set
            {
                // A value longer than the 3-character width is cut with Substring and skips
                // GetAutoTrimmedField, so it is neither trimmed nor padded. Only values of 3
                // characters or fewer are trimmed or padded. A null value throws here, because
                // Length is read first. Every field property follows this pattern with its own
                // width.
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

        public string CourtCode
        {
            get
            {
                return _courtCode;
            }
            set
            {
                if (value.Length > 10)
                {
                    _courtCode = value.Substring(0, 10);
                }
                else
                {
                    _courtCode = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string TravelFee
        {
            get
            {
                return _travelFee;
            }
            set
            {
                if (value.Length > 10)
                {
                    _travelFee = value.Substring(0, 10);
                }
                else
                {
                    _travelFee = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string StateFee
        {
            get
            {
                return _stateFee;
            }
            set
            {
                if (value.Length > 10)
                {
                    _stateFee = value.Substring(0, 10);
                }
                else
                {
                    _stateFee = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string CreatedDate
        {
            get
            {
                return _createdDate;
            }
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

        public string CreatedTime
        {
            get
            {
                return _createdTime;
            }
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

        public string CreatedID
        {
            get
            {
                return _createdID;
            }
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

        public string ModifiedDate
        {
            get
            {
                return _modifiedDate;
            }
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

        public string ModifiedTime
        {
            get
            {
                return _modifiedTime;
            }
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

        public string ModifiedID
        {
            get
            {
                return _modifiedID;
            }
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

        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // Filler is the widest and last field, occupying offsets 71 through 180 of the
                // line.
                if (value.Length > 110)
                {
                    _filler = value.Substring(0, 110);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 110);
                }
            }
        }

        #endregion

        #region Constructors


        #endregion

        #region Destructor


        #endregion

        #region Public Methods

        /// <summary>
        /// Only sets the disposed flag through Dispose(bool); no field is released or cleared, so
        /// the values stay readable.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        } //end of procedure Dispose

        /// <summary>
        /// Maps an index to its property name; an index outside 0 to 10 gives an empty string. The
        /// buffer loops call this for every field on each read and write.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "Jur";
                case 1:
                    return "CourtCode";
                case 2:
                    return "TravelFee";
                case 3:
                    return "StateFee";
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
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reverse of tFieldName, matched case-sensitively. An unknown name returns -1, which the
        /// index-based methods answer with a width of 0, an empty value, or no change.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "Jur":
                    return 0;
                case "CourtCode":
                    return 1;
                case "TravelFee":
                    return 2;
                case "StateFee":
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
        /// Zero-based offsets, each equal to the previous offset plus the previous width (for
        /// example, CreatedTime at 41 = 33 + 8). The tRecBuffer setter advances by tFieldLength
        /// alone, so this table must be kept consistent with that one. An unknown index returns 0,
        /// the same as Jur.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 3;
                case 2:
                    return 13;
                case 3:
                    return 23;
                case 4:
                    return 33;
                case 5:
                    return 41;
                case 6:
                    return 45;
                case 7:
                    return 52;
                case 8:
                    return 60;
                case 9:
                    return 64;
                case 10:
                    return 71;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// These widths drive both padding on output and slicing on input; an unknown index gives
        /// 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 3;
                case 1:
                    return 10;
                case 2:
                    return 10;
                case 3:
                    return 10;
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
                    return 110;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored value, which may be shorter than its width when AutoTrimFields is on;
        /// an unknown index gives an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.Jur;
                case 1:
                    return this.CourtCode;
                case 2:
                    return this.TravelFee;
                case 3:
                    return this.StateFee;
                case 4:
                    return this.CreatedDate;
                case 5:
                    return this.CreatedTime;
                case 6:
                    return this.CreatedID;
                case 7:
                    return this.ModifiedDate;
                case 8:
                    return this.ModifiedTime;
                case 9:
                    return this.ModifiedID;
                case 10:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Routes through the public setters so that truncation and trimming apply; an index
        /// outside 0 to 10 is ignored without error.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.Jur = fieldValue;
                    break;
                case 1:
                    this.CourtCode = fieldValue;
                    break;
                case 2:
                    this.TravelFee = fieldValue;
                    break;
                case 3:
                    this.StateFee = fieldValue;
                    break;
                case 4:
                    this.CreatedDate = fieldValue;
                    break;
                case 5:
                    this.CreatedTime = fieldValue;
                    break;
                case 6:
                    this.CreatedID = fieldValue;
                    break;
                case 7:
                    this.ModifiedDate = fieldValue;
                    break;
                case 8:
                    this.ModifiedTime = fieldValue;
                    break;
                case 9:
                    this.ModifiedID = fieldValue;
                    break;
                case 10:
                    this.Filler = fieldValue;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Assigns an empty string to each field. The setters turn it into spaces of full width
        /// when trimming is off, or leave it empty when trimming is on.
        /// </summary>
        public void tClearRec()
        {
            for (int i = 0; i <= this.tFieldCount - 1; i++)
            {
                this.tSetFieldValue((short)i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its serialized line and parsing it into this object, so
        /// the values are re-padded or re-trimmed under this object's own AutoTrimFields setting.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, not the namespace or assembly.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Reads the source's tRecBuffer through this type's PropertyInfo. If the
                        // source is a different type that shares the name, GetValue throws and the
                        // catch below clears the record.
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
                // A null source, a name mismatch or any exception all end in parsing an empty
                // line, which empties every field just as tClearRec does.
                this.tRecBuffer = string.Empty;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Called only for values no longer than the width. Trim also removes leading spaces, so
        /// with trimming on a right-aligned value such as "  12" is stored as "12".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                // A value already at full width is left unchanged by PadRight.
                return fieldValue.PadRight(fieldLength);
            }
        }

        //used to store what we're building
        private string _recordToBuild;

        //initialize things
        private void PrepAddToRecord()
        {
            // _recordToBuild lives on the instance, so each serialization must start here before
            // any AddToRecord call.
            _recordToBuild = string.Empty;
        }

        //add the next field to what we're building
        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the piece to that width; a zero or negative length appends
            // the text as given.
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

        /// <summary>
        /// Parse cursor state: the line being split, and the 1-based position of the next field, or
        /// -1 once the line is used up or a slice has failed.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // Starts at 1 because GetField subtracts 1 to get the zero-based Substring index.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string fieldValue = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain; the catch turns
                        // this into an empty field.
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Moving past the last character marks the line as used up, so later calls
                        // return empty without calling Substring. For a 181-character line this
                        // happens right after Filler, when the cursor reaches 182.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A non-positive length takes the rest of the line as one field and ends
                        // parsing.
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // After a failed slice the cursor stays at -1, so no later field is read, even one
                // that would fit.
                _nextStartField = -1;
                return string.Empty;
            }

            return fieldValue;
        }

        /// <summary>
        /// Pads a short record with spaces up to smallestLength. A record already at or beyond that
        /// length, or a target of zero or less, is returned as built and never truncated.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string record = string.Empty;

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

        /// <summary>
        /// Sets the flag on the first call; a later call finds it already set and changes nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion
    } //end of class TravelTB
} //end of Namespace QuaveVik.Zalvero.Common.Objects
