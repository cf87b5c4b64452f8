/*
 * Holds one fixed-width text record of 23 string fields laid end to end in 274 characters, and
 * converts between that flat record and one property per field. The tRecBuffer getter walks the
 * fields by number, pads each one to its width and joins them. Its setter slices an incoming
 * string into consecutive widths and pushes each slice through the matching property setter. Every
 * property setter enforces its field's width, cutting longer values and otherwise trimming or
 * padding them according to AutoTrimFields, while the index-based members map field numbers to
 * names, widths, offsets and values so tClearRec, tClone and tRecBuffer can treat fields
 * generically.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Binary serialization captures all private instance fields, including the parse and build
    /// scratch state declared below.
    /// </summary>
    [Serializable()]
    public class CLQInfo : IDisposable, IZalveroCommonObject
    {
        #region [ PRIVATE DECLARATIONS ]

        /// <summary>
        /// Total record width. It equals the sum of the 23 widths in tFieldLength (32 + 15 + ... +
        /// 44 = 274), and also the start of field 22 (230) plus its width (44). tRecBuffer pads its
        /// output to at least this length.
        /// </summary>
        private short _fixedRecordLength = 274;
        /// <summary>
        /// Number of fields walked by tRecBuffer and tClearRec; field numbers 0 through 22 are the
        /// only ones the switch tables below recognise.
        /// </summary>
        private int _fieldCount = 23;

        /// <summary>
        /// Fields start as empty strings rather than padded ones because these initializers bypass
        /// the property setters; tRecBuffer still pads them to full width when building.
        /// </summary>
        private string _cLQSessionID = String.Empty;
        private string _callNumber = String.Empty;
        private string _callParty = String.Empty;
        private string _phoneNumber = String.Empty;
        private string _latitude = String.Empty;
        private string _longitude = String.Empty;
        private string _accuracy = String.Empty;
        private string _altitude = String.Empty;
        private string _altitudeAccuracy = String.Empty;
        private string _heading = String.Empty;
        private string _speed = String.Empty;
        private string _receivedDate = String.Empty;
        private string _receivedTime = String.Empty;
        private string _receivedSecond = String.Empty;
        private string _createdDate = String.Empty;
        private string _createdTime = String.Empty;
        private string _createdID = String.Empty;
        private string _modifiedDate = String.Empty;
        private string _modifiedTime = String.Empty;
        private string _modifiedID = String.Empty;
        private string _troop = String.Empty;
        private string _barracks = String.Empty;
        private string _filler = String.Empty;


        /// <summary>
        /// Input string being sliced by GetField; set by PrepGetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position where the next GetField slice begins; -1 means the input is used up
        /// or a slice failed, after which GetField returns empty strings.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Output accumulated by AddToRecord and read by GetRecord, reset by PrepAddToRecord. The
        /// three scratch fields belong to the instance, so one build or parse must finish before
        /// another starts on the same object.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// False by default, so property setters pad values to their field width until this is
        /// switched on.
        /// </summary>
        private bool _autoTrimFields;
        #endregion

        #region [ CONSTRUCTORS ]
        public CLQInfo()
        {
        }
        #endregion

        #region [ CLEANUP CODE ]
        /// <summary>
        /// Set once by Dispose(bool); later Dispose calls find it true and do nothing more.
        /// </summary>
        private bool _disposed;   // To detect redundant calls
        /// <summary>
        /// No resources are held, so disposing only records that it happened.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }
        #endregion

        #region [ TYPE CODE ]
        /// <summary>
        /// Maps a field number to its property name; numbers outside 0 to 22, including negatives,
        /// give an empty string. Together with tFieldByName it forms a two-way lookup whose numbers
        /// also index tFieldLength, tFieldStartPosition, tGetFieldValue and tSetFieldValue.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {

                case 0:
                    return "CLQSessionID";
                case 1:
                    return "CallNumber";
                case 2:
                    return "CallParty";
                case 3:
                    return "PhoneNumber";
                case 4:
                    return "Latitude";
                case 5:
                    return "Longitude";
                case 6:
                    return "Accuracy";
                case 7:
                    return "Altitude";
                case 8:
                    return "AltitudeAccuracy";
                case 9:
                    return "Heading";
                case 10:
                    return "Speed";
                case 11:
                    return "ReceivedDate";
                case 12:
                    return "ReceivedTime";
                case 13:
                    return "ReceivedSecond";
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
                    return "ModifiedID";
                case 20:
                    return "Troop";
                case 21:
                    return "Barracks";
                case 22:
                    return "Filler";
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName. The string switch compares ordinally, so case must match exactly;
        /// an unknown or null name yields -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {

                case "CLQSessionID":
                    return 0;
                case "CallNumber":
                    return 1;
                case "CallParty":
                    return 2;
                case "PhoneNumber":
                    return 3;
                case "Latitude":
                    return 4;
                case "Longitude":
                    return 5;
                case "Accuracy":
                    return 6;
                case "Altitude":
                    return 7;
                case "AltitudeAccuracy":
                    return 8;
                case "Heading":
                    return 9;
                case "Speed":
                    return 10;
                case "ReceivedDate":
                    return 11;
                case "ReceivedTime":
                    return 12;
                case "ReceivedSecond":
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
                case "ModifiedID":
                    return 19;
                case "Troop":
                    return 20;
                case "Barracks":
                    return 21;
                case "Filler":
                    return 22;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offset of a field inside the 274-character record, each being the previous
        /// offset plus the previous width: for field 3, 0 + 32 + 15 + 21 = 68. Unknown numbers
        /// return 0, the same as field 0, so validate the number first or pair it with
        /// tFieldLength, which returns 0 for them. Parsing and building in this class consume
        /// widths in sequence rather than reading these offsets.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {

                case 0:
                    return 0;
                case 1:
                    return 32;
                case 2:
                    return 47;
                case 3:
                    return 68;
                case 4:
                    return 82;
                case 5:
                    return 102;
                case 6:
                    return 122;
                case 7:
                    return 132;
                case 8:
                    return 142;
                case 9:
                    return 152;
                case 10:
                    return 162;
                case 11:
                    return 172;
                case 12:
                    return 180;
                case 13:
                    return 184;
                case 14:
                    return 186;
                case 15:
                    return 194;
                case 16:
                    return 198;
                case 17:
                    return 205;
                case 18:
                    return 213;
                case 19:
                    return 217;
                case 20:
                    return 224;
                case 21:
                    return 227;
                case 22:
                    return 230;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Width in characters of each field. The property setters repeat these limits and the
        /// offsets above are their running sums, so a change here must be matched in both places.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {

                case 0:
                    return 32;
                case 1:
                    return 15;
                case 2:
                    return 21;
                case 3:
                    return 14;
                case 4:
                    return 20;
                case 5:
                    return 20;
                case 6:
                    return 10;
                case 7:
                    return 10;
                case 8:
                    return 10;
                case 9:
                    return 10;
                case 10:
                    return 10;
                case 11:
                    return 8;
                case 12:
                    return 4;
                case 13:
                    return 2;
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
                    return 7;
                case 20:
                    return 3;
                case 21:
                    return 3;
                case 22:
                    return 44;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored property value, which is trimmed or padded depending on
        /// AutoTrimFields when it was set; unknown numbers give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return CLQSessionID;
                case 1:
                    return CallNumber;
                case 2:
                    return CallParty;
                case 3:
                    return PhoneNumber;
                case 4:
                    return Latitude;
                case 5:
                    return Longitude;
                case 6:
                    return Accuracy;
                case 7:
                    return Altitude;
                case 8:
                    return AltitudeAccuracy;
                case 9:
                    return Heading;
                case 10:
                    return Speed;
                case 11:
                    return ReceivedDate;
                case 12:
                    return ReceivedTime;
                case 13:
                    return ReceivedSecond;
                case 14:
                    return CreatedDate;
                case 15:
                    return CreatedTime;
                case 16:
                    return CreatedID;
                case 17:
                    return ModifiedDate;
                case 18:
                    return ModifiedTime;
                case 19:
                    return ModifiedID;
                case 20:
                    return Troop;
                case 21:
                    return Barracks;
                case 22:
                    return Filler;
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Routes a value through its property setter, so the width cut and the trim or pad rules
        /// apply. fieldValue must not be null, since the setters read its Length; unknown numbers
        /// are silently ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    CLQSessionID = fieldValue;
                    break;
                case 1:
                    CallNumber = fieldValue;
                    break;
                case 2:
                    CallParty = fieldValue;
                    break;
                case 3:
                    PhoneNumber = fieldValue;
                    break;
                case 4:
                    Latitude = fieldValue;
                    break;
                case 5:
                    Longitude = fieldValue;
                    break;
                case 6:
                    Accuracy = fieldValue;
                    break;
                case 7:
                    Altitude = fieldValue;
                    break;
                case 8:
                    AltitudeAccuracy = fieldValue;
                    break;
                case 9:
                    Heading = fieldValue;
                    break;
                case 10:
                    Speed = fieldValue;
                    break;
                case 11:
                    ReceivedDate = fieldValue;
                    break;
                case 12:
                    ReceivedTime = fieldValue;
                    break;
                case 13:
                    ReceivedSecond = fieldValue;
                    break;
                case 14:
                    CreatedDate = fieldValue;
                    break;
                case 15:
                    CreatedTime = fieldValue;
                    break;
                case 16:
                    CreatedID = fieldValue;
                    break;
                case 17:
                    ModifiedDate = fieldValue;
                    break;
                case 18:
                    ModifiedTime = fieldValue;
                    break;
                case 19:
                    ModifiedID = fieldValue;
                    break;
                case 20:
                    Troop = fieldValue;
                    break;
                case 21:
                    Barracks = fieldValue;
                    break;
                case 22:
                    Filler = fieldValue;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Empties every field through tSetFieldValue; with AutoTrimFields off each field becomes
        /// spaces of its full width, with it on each becomes an empty string.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= this.tFieldCount - 1; ++i)
            {
                this.tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer and parsing that text into this object,
        /// so the copy follows this object's AutoTrimFields setting rather than the source's, and
        /// the flag itself is not copied.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Types are matched by simple name only, not namespace. When the names differ
                    // or the source is null, an empty buffer is parsed, which clears every field.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The property is looked up on this object's type and read from the
                        // source; if reflection throws, the catch below clears the record instead.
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
                // Any failure during the copy leaves this record cleared rather than half-filled.
                this.tRecBuffer = string.Empty;
            }
        }
        #endregion


        /// <summary>
        /// Shapes a value that already fits its field: trimmed on both ends when AutoTrimFields is
        /// on, otherwise padded with spaces to exactly fieldLength. Callers pass only values no
        /// longer than fieldLength; PadRight would leave a longer one unchanged.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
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
        /// <summary>
        /// Must run before a series of AddToRecord calls, otherwise they append to the previous
        /// build.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }
        /// <summary>
        /// A positive fieldLength pads the piece to that width; zero or negative appends it
        /// unchanged, which tRecBuffer uses after padding each value itself.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + (field.PadRight(fieldLength));
            }
            else
            {
                _recordToBuild = _recordToBuild + (field);
            }

        }
        /// <summary>
        /// Starts a parse; position 1 is the first character because GetField subtracts one before
        /// slicing.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        /// <summary>
        /// Returns the next fieldLength characters and advances, or with a non-positive length
        /// returns everything left. With a 274-character record, GetField(32) slices characters 0
        /// to 31 and moves to 33; the final GetField(44) slices from 230, moves to 275, which
        /// exceeds 274, so the position becomes -1.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string currentField = String.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // If fewer than fieldLength characters remain, or the input is null,
                        // Substring throws and the catch returns empty. With a 100-character
                        // input, fields 0 to 3 fill positions 0 to 81, but field 4 needs 82 to
                        // 101, so it and every later field come back empty rather than partial.
                        currentField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Ending exactly on the last character also exhausts the input, since the
                        // next position is then one past the length.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        currentField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Marking the input exhausted makes every remaining field in the same parse return
                // empty.
                _nextStartField = -1;
                return String.Empty;
            }
            return currentField;
        }
        /// <summary>
        /// Returns the built record padded with spaces up to smallestLength; a record already that
        /// long or longer comes back unchanged, so extra width is never cut off here.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string processRecord = String.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    processRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    processRecord = _recordToBuild;
                }
            }
            else
            {
                processRecord = _recordToBuild;
            }
            return processRecord;
        }



        /// <summary>
        /// Changing the flag reshapes all stored values at once: the assignment below builds the
        /// record with every field padded, then parses it back through the setters under the new
        /// setting. Switching it on turns 'ABC' followed by 29 spaces in CLQSessionID into 'ABC';
        /// switching it off pads it back to 32 characters.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return this._autoTrimFields;
            }
            set
            {
                this._autoTrimFields = value;
                // The flag must already hold the new value here so the re-parse applies the new
                // rule.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        #region Record Fields

        public int tFieldCount
        {
            get { return this._fieldCount; }
        }

        public short tFixedRecLen
        {
            get { return this._fixedRecordLength; }
        }

        /// <summary>
        /// Reading gives the 274-character image of all fields; writing replaces all 23 fields from
        /// one string. The two are inverses apart from the trimming AutoTrimFields applies.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string processRecord = string.Empty;


                this.PrepAddToRecord();
                for (short i = 0; i <= this.tFieldCount - 1; ++i)
                {
                    // Every name tFieldName returns takes this branch, so each value is padded to
                    // its full width and the fields land at the offsets listed by
                    // tFieldStartPosition.
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Stored values are never longer than their width, so after padding each
                        // piece is exactly its width and the joined record is 274 characters.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }
                // Pads to 274 if the joined widths fall short; with the current width table the
                // record already has exactly that length.
                return this.GetRecord(this.tFixedRecLen);
            }

            // Short, long or null input does not throw here: GetField catches slicing failures,
            // fields it cannot read become empty, and characters past position 274 are ignored.
            set
            {
                this.PrepGetField(value);
                for (short i = 0; i <= this.tFieldCount - 1; ++i)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each slice goes through the property setter, so with AutoTrimFields on,
                        // surrounding spaces are removed from every parsed field.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Every field property follows this pattern. A value longer than the width is cut to its
        /// first characters without trimming, even with AutoTrimFields on; a shorter one is trimmed
        /// or padded by GetAutoTrimmedField. A null value throws at value.Length.
        /// </summary>
        public string CLQSessionID
        {
            get
            {
                return this._cLQSessionID;
            }
            set
            {
                if (value.Length > 32)
                {
                    this._cLQSessionID = value.Substring(0, 32);
                }
                else
                {
                    this._cLQSessionID = this.GetAutoTrimmedField(value, 32);
                }
            }
        }

        /// <summary>
        /// Width 15: with AutoTrimFields off, '  12345' is stored as that text plus 8 spaces; with
        /// it on, as '12345'. A 16-character value keeps its first 15 characters.
        /// </summary>
        public string CallNumber
        {
            get
            {
                return this._callNumber;
            }
            set
            {
                if (value.Length > 15)
                {
                    this._callNumber = value.Substring(0, 15);
                }
                else
                {
                    this._callNumber = this.GetAutoTrimmedField(value, 15);
                }
            }
        }

        public string CallParty
        {
            get
            {
                return this._callParty;
            }
            set
            {
                if (value.Length > 21)
                {
                    this._callParty = value.Substring(0, 21);
                }
                else
                {
                    this._callParty = this.GetAutoTrimmedField(value, 21);
                }
            }
        }

        public string PhoneNumber
        {
            get
            {
                return this._phoneNumber;
            }
            set
            {
                if (value.Length > 14)
                {
                    this._phoneNumber = value.Substring(0, 14);
                }
                else
                {
                    this._phoneNumber = this.GetAutoTrimmedField(value, 14);
                }
            }
        }

        public string Latitude
        {
            get
            {
                return this._latitude;
            }
            set
            {
                if (value.Length > 20)
                {
                    this._latitude = value.Substring(0, 20);
                }
                else
                {
                    this._latitude = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string Longitude
        {
            get
            {
                return this._longitude;
            }
            set
            {
                if (value.Length > 20)
                {
                    this._longitude = value.Substring(0, 20);
                }
                else
                {
                    this._longitude = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string Accuracy
        {
            get
            {
                return this._accuracy;
            }
            set
            {
                if (value.Length > 10)
                {
                    this._accuracy = value.Substring(0, 10);
                }
                else
                {
                    this._accuracy = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string Altitude
        {
            get
            {
                return this._altitude;
            }
            set
            {
                if (value.Length > 10)
                {
                    this._altitude = value.Substring(0, 10);
                }
                else
                {
                    this._altitude = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string AltitudeAccuracy
        {
            get
            {
                return this._altitudeAccuracy;
            }
            set
            {
                if (value.Length > 10)
                {
                    this._altitudeAccuracy = value.Substring(0, 10);
                }
                else
                {
                    this._altitudeAccuracy = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string Heading
        {
            get
            {
                return this._heading;
            }
            set
            {
                if (value.Length > 10)
                {
                    this._heading = value.Substring(0, 10);
                }
                else
                {
                    this._heading = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string Speed
        {
            get
            {
                return this._speed;
            }
            set
            {
                if (value.Length > 10)
                {
                    this._speed = value.Substring(0, 10);
                }
                else
                {
                    this._speed = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string ReceivedDate
        {
            get
            {
                return this._receivedDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    this._receivedDate = value.Substring(0, 8);
                }
                else
                {
                    this._receivedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string ReceivedTime
        {
            get
            {
                return this._receivedTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._receivedTime = value.Substring(0, 4);
                }
                else
                {
                    this._receivedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Width 2, the narrowest field: with AutoTrimFields off, '7' is stored as '7 ', and '123'
        /// is cut to '12'.
        /// </summary>
        public string ReceivedSecond
        {
            get
            {
                return this._receivedSecond;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._receivedSecond = value.Substring(0, 2);
                }
                else
                {
                    this._receivedSecond = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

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
                    this._createdDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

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
                    this._createdTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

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
                    this._createdID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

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
                    this._modifiedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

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
                    this._modifiedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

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
                    this._modifiedID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Width 3, starting at offset 224.
        /// </summary>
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
                    this._troop = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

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
                    this._barracks = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Last field, width 44, running from offset 230 to the record's end at 274. When parsing,
        /// it is filled only if all 44 of its characters are present in the input.
        /// </summary>
        public string Filler
        {
            get
            {
                return this._filler;
            }
            set
            {
                if (value.Length > 44)
                {
                    this._filler = value.Substring(0, 44);
                }
                else
                {
                    this._filler = this.GetAutoTrimmedField(value, 44);
                }
            }
        }

        #endregion
    }
}
