/*
 * Converts between a record and twenty-two string properties; the record is a 133-character
 * fixed-width part followed by a tail of any length. Reading tRecBuffer pads fields 0 to 20 to
 * their widths and appends VarPortion unchanged. Writing tRecBuffer slices the fixed fields in
 * ordinal order with a one-based cursor and gives whatever is left to VarPortion. The ordinal
 * switches for names, widths, getters and setters must stay aligned, because every loop walks them
 * by index. Fixed-field setters cut long input and pad or trim short input according to
 * AutoTrimFields, while VarPortion is stored as given.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Serialization includes the record-building scratch fields near the end of the class as well
    /// as the field values.
    /// </summary>
    [Serializable]
    public class Mpsd07 : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Sum of the widths of fields 0 to 20 (3+10+15+8+4+8+8+8+8+1+3+3+4+7+7+1+8+8+4+7+8 = 133).
        /// This is also the zero-based offset where VarPortion begins.
        /// </summary>
        private const short _fixedRecordLength = 133;
        /// <summary>
        /// Counts the twenty-one fixed fields plus VarPortion at ordinal 21; both tRecBuffer loops
        /// run from 0 to tFieldCount - 1.
        /// </summary>
        private const Int32 _fieldCount = 22;
        private bool _disposed = false;
        /// <summary>
        /// When false, fixed-field setters right-pad short values to width; when true, they trim
        /// them. Long values are cut in both modes, and VarPortion is never affected.
        /// </summary>
        private bool _autoTrimFields = false;

        /// <summary>
        /// Backing values start empty rather than padded. The tRecBuffer getter still writes each
        /// fixed field at full width.
        /// </summary>
        private string _siteJur = string.Empty;
        private string _sitenum = string.Empty;
        private string _callNum = string.Empty;
        private string _callDate = string.Empty;
        private string _callTime = string.Empty;
        private string _dateBilled = string.Empty;
        private string _amountBilled = string.Empty;
        private string _datePaid = string.Empty;
        private string _amountPaid = string.Empty;
        private string _disposition = string.Empty;
        private string _troop = string.Empty;
        private string _barracks = string.Empty;
        private string _reason = string.Empty;
        private string _paidID = string.Empty;
        private string _voidID = string.Empty;
        private string _reviewedYN = string.Empty;
        private string _voidDate = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;
        /// <summary>
        /// Holds the part of the record after character 133. It has no width limit, unlike the
        /// fixed fields.
        /// </summary>
        private string _varPortion = string.Empty;

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Rewrites the record so every fixed field passes through its setter under the new
                // mode. VarPortion comes back as the remainder from GetField(-1), so the tail
                // survives the round trip unchanged.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Mpsd07(): Constructor
        /// </summary>
        public Mpsd07()
        {
        }

        public void Dispose()
        {
            // Dispose(true) only marks the instance; nothing is released.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose(): Flag this class for disposal
        /// </summary>
        private void Dispose(bool disposing)
        {
            // Once the flag is set, further calls change nothing.
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// tFieldName(): Returns the name of the field
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            // The name "VarPortion" at ordinal 21 is what tRecBuffer checks to treat that field as
            // an unpadded remainder instead of a fixed slice. Unknown ordinals return an empty
            // name.
            switch (fieldNumber)
            {
                case 0:
                    return "SiteJur";
                case 1:
                    return "Sitenum";
                case 2:
                    return "CallNum";
                case 3:
                    return "CallDate";
                case 4:
                    return "CallTime";
                case 5:
                    return "DateBilled";
                case 6:
                    return "AmountBilled";
                case 7:
                    return "DatePaid";
                case 8:
                    return "AmountPaid";
                case 9:
                    return "Disposition";
                case 10:
                    return "Troop";
                case 11:
                    return "Barracks";
                case 12:
                    return "Reason";
                case 13:
                    return "PaidID";
                case 14:
                    return "VoidID";
                case 15:
                    return "ReviewedYN";
                case 16:
                    return "VoidDate";
                case 17:
                    return "ModifiedDate";
                case 18:
                    return "ModifiedTime";
                case 19:
                    return "ModifiedID";
                case 20:
                    return "Filler";
                case 21:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// tFieldByName(): Returns the ordinal position of a field
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            // Exact, case-sensitive match; an unknown name returns -1.
            switch (fieldName)
            {
                case "SiteJur":
                    return 0;
                case "Sitenum":
                    return 1;
                case "CallNum":
                    return 2;
                case "CallDate":
                    return 3;
                case "CallTime":
                    return 4;
                case "DateBilled":
                    return 5;
                case "AmountBilled":
                    return 6;
                case "DatePaid":
                    return 7;
                case "AmountPaid":
                    return 8;
                case "Disposition":
                    return 9;
                case "Troop":
                    return 10;
                case "Barracks":
                    return 11;
                case "Reason":
                    return 12;
                case "PaidID":
                    return 13;
                case "VoidID":
                    return 14;
                case "ReviewedYN":
                    return 15;
                case "VoidDate":
                    return 16;
                case "ModifiedDate":
                    return 17;
                case "ModifiedTime":
                    return 18;
                case "ModifiedID":
                    return 19;
                case "Filler":
                    return 20;
                case "VarPortion":
                    return 21;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// tFieldStartPosition(): Returns the start position of a field
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offsets; VarPortion starts at 133, right after Filler (125 + 8).
            // tRecBuffer computes positions by adding up tFieldLength and does not read this
            // table, so a change to one table needs the same change in the other. An unknown
            // number returns 0.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 3;
                case 2:
                    return 13;
                case 3:
                    return 28;
                case 4:
                    return 36;
                case 5:
                    return 40;
                case 6:
                    return 48;
                case 7:
                    return 56;
                case 8:
                    return 64;
                case 9:
                    return 72;
                case 10:
                    return 73;
                case 11:
                    return 76;
                case 12:
                    return 79;
                case 13:
                    return 83;
                case 14:
                    return 90;
                case 15:
                    return 97;
                case 16:
                    return 98;
                case 17:
                    return 106;
                case 18:
                    return 114;
                case 19:
                    return 118;
                case 20:
                    return 125;
                case 21:
                    return 133;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// tFieldLength(): Returns the length of a field
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            // Widths of fields 0 to 20 drive the padding and slicing in tRecBuffer. The value for
            // VarPortion is never used there, because the tail is neither padded nor sliced by
            // width.
            switch (fieldNumber)
            {
                case 0:
                    return 3;
                case 1:
                    return 10;
                case 2:
                    return 15;
                case 3:
                    return 8;
                case 4:
                    return 4;
                case 5:
                    return 8;
                case 6:
                    return 8;
                case 7:
                    return 8;
                case 8:
                    return 8;
                case 9:
                    return 1;
                case 10:
                    return 3;
                case 11:
                    return 3;
                case 12:
                    return 4;
                case 13:
                    return 7;
                case 14:
                    return 7;
                case 15:
                    return 1;
                case 16:
                    return 8;
                case 17:
                    return 8;
                case 18:
                    return 4;
                case 19:
                    return 7;
                case 20:
                    return 8;
                case 21:
                    return 16251;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// tGetFieldValue(): Returns the value of the field without using an object dereference character ('.')
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            // Reads through the properties, so fixed fields come back already cut and padded or
            // trimmed. Out-of-range numbers return an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return SiteJur;
                case 1:
                    return Sitenum;
                case 2:
                    return CallNum;
                case 3:
                    return CallDate;
                case 4:
                    return CallTime;
                case 5:
                    return DateBilled;
                case 6:
                    return AmountBilled;
                case 7:
                    return DatePaid;
                case 8:
                    return AmountPaid;
                case 9:
                    return Disposition;
                case 10:
                    return Troop;
                case 11:
                    return Barracks;
                case 12:
                    return Reason;
                case 13:
                    return PaidID;
                case 14:
                    return VoidID;
                case 15:
                    return ReviewedYN;
                case 16:
                    return VoidDate;
                case 17:
                    return ModifiedDate;
                case 18:
                    return ModifiedTime;
                case 19:
                    return ModifiedID;
                case 20:
                    return Filler;
                case 21:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// tSetFieldValue(): Sets the value of the field without using an object dereference character ('.') 
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Writes through the properties. Fixed fields throw on null in their Length check,
            // while VarPortion accepts any value as is. Unknown numbers do nothing.
            switch (fieldNumber)
            {
                case 0:
                    this.SiteJur = fieldValue;
                    break;
                case 1:
                    this.Sitenum = fieldValue;
                    break;
                case 2:
                    this.CallNum = fieldValue;
                    break;
                case 3:
                    this.CallDate = fieldValue;
                    break;
                case 4:
                    this.CallTime = fieldValue;
                    break;
                case 5:
                    this.DateBilled = fieldValue;
                    break;
                case 6:
                    this.AmountBilled = fieldValue;
                    break;
                case 7:
                    this.DatePaid = fieldValue;
                    break;
                case 8:
                    this.AmountPaid = fieldValue;
                    break;
                case 9:
                    this.Disposition = fieldValue;
                    break;
                case 10:
                    this.Troop = fieldValue;
                    break;
                case 11:
                    this.Barracks = fieldValue;
                    break;
                case 12:
                    this.Reason = fieldValue;
                    break;
                case 13:
                    this.PaidID = fieldValue;
                    break;
                case 14:
                    this.VoidID = fieldValue;
                    break;
                case 15:
                    this.ReviewedYN = fieldValue;
                    break;
                case 16:
                    this.VoidDate = fieldValue;
                    break;
                case 17:
                    this.ModifiedDate = fieldValue;
                    break;
                case 18:
                    this.ModifiedTime = fieldValue;
                    break;
                case 19:
                    this.ModifiedID = fieldValue;
                    break;
                case 20:
                    this.Filler = fieldValue;
                    break;
                case 21:
                    this.VarPortion = fieldValue;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// tClearRec(): Blanks the individual fields in the class
        /// </summary>
        public void tClearRec()
        {
            // The loop runs i from 0 through 22. Ordinals 0 to 21 are emptied through their
            // setters, and 22 reaches the default case, which does nothing. Fixed fields end up as
            // spaces of their width unless AutoTrimFields is on; VarPortion ends up empty.
            for (short i = 0; i <= tFieldCount ; ++i)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// tClone(): Copies all fields from another Mpsd07 class into this one
        /// </summary>
        public void tClone(Object sourceRecObj)
        {
            // Every failure blanks this instance through an empty buffer instead of throwing.
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared. A same-named type from another
                    // namespace gets through here, and any exception from the reflection call
                    // below lands in the catch.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Copies by building the source's full record string, tail included, and
                        // parsing it here. The values therefore pass through this instance's
                        // setters and its own AutoTrimFields mode.
                        this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else
                    {
                        // An empty buffer makes the first slice fail, so every field, VarPortion
                        // included, is set to empty.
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

        /// <summary>
        /// tFixedRecLen(): Returns the fixed record length
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// tRecBuffer(): The class's record buffer. Use this to Get or Set the entire data record at once.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Clears the shared build string so that one read does not append to the result of
                // the last.
                PrepAddToRecord();

                for (short i = 0; i <= tFieldCount - 1; ++i)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Padding restores full width even for trimmed values, keeping every fixed
                        // field at its offset.
                        AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        // The tail is appended as stored, so the result is 133 characters plus the
                        // length of VarPortion.
                        AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }

                // Pads only a build shorter than 133 and never cuts one, so a long VarPortion is
                // returned whole.
                return GetRecord(tFixedRecLen);
            }

            set
            {
                // Sets the cursor to position 1; slices are then taken strictly in ordinal order.
                PrepGetField(value);

                for (short i = 0; i <= tFieldCount - 1; ++i)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Example: a 140-character string fills fields 0 to 20 from characters 1
                        // to 133 and leaves the cursor at 134, so VarPortion gets the last 7
                        // characters. With a 100-character string, VoidDate needs characters 99 to
                        // 106; its slice fails, and VoidDate and every later field, tail included,
                        // come back empty.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        // Takes the remainder from the cursor onward. If the cursor is already -1,
                        // the tail is set to empty.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// tFieldCount: Returns the number of fields in the record layout
        /// </summary>
        public Int32 tFieldCount
        {
            get { return _fieldCount; }
        }
        public string SiteJur
        {
            get { return _siteJur; }
            set
            {
                // Overlong input is cut and stored as is, without trimming or padding. Example:
                // "ABCD" becomes "ABC".
                if (value.Length > 3)
                {
                    this._siteJur = value.Substring(0, 3);
                    return;
                }
                this._siteJur = GetAutoTrimmedField(value, 3);
            }
        }

        public string Sitenum
        {
            get { return _sitenum; }
            set
            {
                if (value.Length > 10)
                {
                    this._sitenum = value.Substring(0, 10);
                    return;
                }
                this._sitenum = GetAutoTrimmedField(value, 10);
            }
        }

        public string CallNum
        {
            get { return _callNum; }
            set
            {
                // The width 15 here must match tFieldLength(2); if they differ, every later field
                // in the buffer shifts.
                if (value.Length > 15)
                {
                    this._callNum = value.Substring(0, 15);
                    return;
                }
                this._callNum = GetAutoTrimmedField(value, 15);
            }
        }

        public string CallDate
        {
            get { return _callDate; }
            set
            {
                if (value.Length > 8)
                {
                    this._callDate = value.Substring(0, 8);
                    return;
                }
                this._callDate = GetAutoTrimmedField(value, 8);
            }
        }

        public string CallTime
        {
            get { return _callTime; }
            set
            {
                if (value.Length > 4)
                {
                    this._callTime = value.Substring(0, 4);
                    return;
                }
                this._callTime = GetAutoTrimmedField(value, 4);
            }
        }

        public string DateBilled
        {
            get { return _dateBilled; }
            set
            {
                if (value.Length > 8)
                {
                    this._dateBilled = value.Substring(0, 8);
                    return;
                }
                this._dateBilled = GetAutoTrimmedField(value, 8);
            }
        }

        public string AmountBilled
        {
            get { return _amountBilled; }
            set
            {
                // Uses the same cut, then pad-or-trim rule as the other fixed fields. The value
                // stays a string; nothing here parses it as a number.
                if (value.Length > 8)
                {
                    this._amountBilled = value.Substring(0, 8);
                    return;
                }
                this._amountBilled = GetAutoTrimmedField(value, 8);
            }
        }

        public string DatePaid
        {
            get { return _datePaid; }
            set
            {
                if (value.Length > 8)
                {
                    this._datePaid = value.Substring(0, 8);
                    return;
                }
                this._datePaid = GetAutoTrimmedField(value, 8);
            }
        }

        public string AmountPaid
        {
            get { return _amountPaid; }
            set
            {
                if (value.Length > 8)
                {
                    this._amountPaid = value.Substring(0, 8);
                    return;
                }
                this._amountPaid = GetAutoTrimmedField(value, 8);
            }
        }

        public string Disposition
        {
            get { return _disposition; }
            set
            {
                if (value.Length > 1)
                {
                    this._disposition = value.Substring(0, 1);
                    return;
                }
                this._disposition = GetAutoTrimmedField(value, 1);
            }
        }

        public string Troop
        {
            get { return _troop; }
            set
            {
                if (value.Length > 3)
                {
                    this._troop = value.Substring(0, 3);
                    return;
                }
                this._troop = GetAutoTrimmedField(value, 3);
            }
        }

        public string Barracks
        {
            get { return _barracks; }
            set
            {
                if (value.Length > 3)
                {
                    this._barracks = value.Substring(0, 3);
                    return;
                }
                this._barracks = GetAutoTrimmedField(value, 3);
            }
        }

        public string Reason
        {
            get { return _reason; }
            set
            {
                if (value.Length > 4)
                {
                    this._reason = value.Substring(0, 4);
                    return;
                }
                this._reason = GetAutoTrimmedField(value, 4);
            }
        }

        public string PaidID
        {
            get { return _paidID; }
            set
            {
                if (value.Length > 7)
                {
                    this._paidID = value.Substring(0, 7);
                    return;
                }
                this._paidID = GetAutoTrimmedField(value, 7);
            }
        }

        public string VoidID
        {
            get { return _voidID; }
            set
            {
                if (value.Length > 7)
                {
                    this._voidID = value.Substring(0, 7);
                    return;
                }
                this._voidID = GetAutoTrimmedField(value, 7);
            }
        }

        public string ReviewedYN
        {
            get { return _reviewedYN; }
            set
            {
                if (value.Length > 1)
                {
                    this._reviewedYN = value.Substring(0, 1);
                    return;
                }
                this._reviewedYN = GetAutoTrimmedField(value, 1);
            }
        }

        public string VoidDate
        {
            get { return _voidDate; }
            set
            {
                if (value.Length > 8)
                {
                    this._voidDate = value.Substring(0, 8);
                    return;
                }
                this._voidDate = GetAutoTrimmedField(value, 8);
            }
        }

        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8)
                {
                    this._modifiedDate = value.Substring(0, 8);
                    return;
                }
                this._modifiedDate = GetAutoTrimmedField(value, 8);
            }
        }

        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4)
                {
                    this._modifiedTime = value.Substring(0, 4);
                    return;
                }
                this._modifiedTime = GetAutoTrimmedField(value, 4);
            }
        }

        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7)
                {
                    this._modifiedID = value.Substring(0, 7);
                    return;
                }
                this._modifiedID = GetAutoTrimmedField(value, 7);
            }
        }

        public string Filler
        {
            get { return _filler; }
            set
            {
                // Filler is the last fixed field, ending at character 133; the tail starts
                // directly after it.
                if (value.Length > 8)
                {
                    this._filler = value.Substring(0, 8);
                    return;
                }
                this._filler = GetAutoTrimmedField(value, 8);
            }
        }

        public string VarPortion
        {
            get { return _varPortion; }
            set
            {
                // Stored exactly as given, with no cutting, padding or trimming, so AutoTrimFields
                // never changes the tail.
                this._varPortion = value;
            }
        }

        #region Simple Record Building and Field Handling Methods

        /// <summary>
        /// Parsing state for the tRecBuffer setter: the string being split, and the one-based start
        /// of the next slice. The start becomes -1 after the end is reached or a slice fails.
        /// </summary>
        string _recordToSplit;
        short _nextStartField;

        /// <summary>
        /// Runs only for values at or below the width. Trim removes whitespace at both ends, while
        /// PadRight adds trailing spaces up to the width.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Accumulator for the tRecBuffer getter, reset by PrepAddToRecord before each build.
        /// </summary>
        string _recordToBuild;

        private void PrepAddToRecord()
        {
            //Blank out the record to build
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // tRecBuffer passes -1 and pads beforehand, so the piece is appended unchanged; a
            // positive length would pad it here.
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }

        private void PrepGetField(string entireRecord)
        {
            //Record to split gets the entire record buffer
            _recordToSplit = entireRecord;

            //Start at the first position
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice and moves the cursor on. After the cursor is set to -1, all later
        /// calls return empty.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnData = string.Empty;
            try
            {
                if (_nextStartField > 0)
                    if (fieldLength > 0)
                    {
                        //Fixed length field
                        returnData = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        // Example: with a 133-character record, Filler starts at 126, so the
                        // cursor becomes 134, which exceeds the length and is set to -1;
                        // VarPortion then gets an empty string.
                        _nextStartField += fieldLength;

                        //Check to see if we just read the last field in the Base portion of the record
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        //Variable length field.  This should be defined for the var length portion of the record.
                        returnData = _recordToSplit.Substring(_nextStartField - 1);
                        // The remainder goes to the current field, and parsing ends.
                        _nextStartField = -1;
                    }
            }
            catch
            {
                // Substring throws when a slice runs past the end or the string is null. Closing
                // the cursor keeps later fields from reading at a shifted position.
                _nextStartField = -1;
                return string.Empty;
            }
            return returnData;
        }

        /// <summary>
        /// Pads a short build to smallestLength and returns a longer build whole. Example: an empty
        /// build with 133 gives 133 spaces.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnData = string.Empty;

            if (_recordToBuild.Length < smallestLength)
                if (smallestLength > 0)
                    //Give 'em a blank record
                    returnData = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    returnData = _recordToBuild;
            else
                returnData = _recordToBuild;

            return returnData;
        }

        #endregion Simple Record Building and Field Handling Methods
    }
}
