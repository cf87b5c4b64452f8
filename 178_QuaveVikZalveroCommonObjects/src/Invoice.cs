/*
 * Maps an invoice onto a fixed-width text record. The record holds 21 fixed fields in its first
 * 274 characters, followed by a variable-length tail. Parallel switch tables give each field its
 * name, index, start offset and width, and the index-based accessors use them to read and write
 * the properties generically. Reading tRecBuffer pads each fixed field to its width and joins them
 * with the tail; assigning it walks a cursor through the string and cuts the fields in index
 * order. Property setters truncate over-long values and pad or trim shorter ones according to
 * AutoTrimFields, so a stored fixed value never exceeds its field width.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects
{
    
    
    /// <summary>
    /// Holds one invoice record. The name, start, length, get and set tables all use the same index
    /// order as the record layout, so adding or moving a field means changing every table and the
    /// matching property together.
    /// </summary>
    [System.Serializable()]
    public class Invoice : System.IDisposable, IZalveroCommonObject
    {
        
        /// <summary>
        /// Total width of the fixed part. The widths of fields 0 to 20 sum to 274, which is also
        /// the start offset given for VarPortion; GetRecord pads a built record up to this length.
        /// </summary>
        private short _fixedRecordLength = 274;
        
        /// <summary>
        /// Number of indexed fields, 0 to 21, including VarPortion; tRecBuffer loops over exactly
        /// this many indexes.
        /// </summary>
        private int _fieldCount = 22;
        
        /// <summary>
        /// Set by Dispose and read only inside Dispose(bool), so repeated disposal does nothing
        /// further.
        /// </summary>
        private bool _disposed = false;
        
        /// <summary>
        /// When true, setters trim values that fit their width instead of padding them with spaces;
        /// over-long values are truncated either way.
        /// </summary>
        private bool _autoTrimFields = false;
        
        /// <summary>
        /// Record string being parsed by GetField; set by PrepGetField.
        /// </summary>
        private string _recordToSplit;
        
        /// <summary>
        /// 1-based position of the next character GetField will read. -1 means the record is
        /// exhausted, and every later GetField call returns empty.
        /// </summary>
        private short _nextStartField;
        
        /// <summary>
        /// Accumulator for the record being assembled by AddToRecord; reset by PrepAddToRecord.
        /// </summary>
        private string _recordToBuild;
        
        /// <summary>
        /// Backing fields start empty rather than padded, but the tRecBuffer getter pads each one
        /// to its width, so a new instance still yields a 274-character record.
        /// </summary>
        private string _invoiceNumber = string.Empty;
        
        private string _dateBilled = string.Empty;
        
        private string _amountBilled = string.Empty;
        
        private string _lastDateMaintained = string.Empty;
        
        private string _customer = string.Empty;
        
        private string _adminFee = string.Empty;
        
        private string _status = string.Empty;
        
        private string _amountPaid_RSet = string.Empty;
        
        private string _comments = string.Empty;
        
        private string _detailAccount = string.Empty;
        
        private string _adminAccount = string.Empty;
        
        private string _otherAccount = string.Empty;
        
        private string _otherFee = string.Empty;
        
        private string _createdDate = string.Empty;
        
        private string _createdTime = string.Empty;
        
        private string _createdID = string.Empty;
        
        private string _modifiedDate = string.Empty;
        
        private string _modifiedTime = string.Empty;
        
        private string _modifiedID = string.Empty;
        
        private string _equipmentFee = string.Empty;
        
        private string _filler = string.Empty;
        
        /// <summary>
        /// The tail has no width limit: it is never truncated, padded or trimmed.
        /// </summary>
        private string _varPortion = string.Empty;
        
        public Invoice()
        {
        }
        
        /// <summary>
        /// Only sets the disposed flag; no field is released or cleared.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        
        private void Dispose(bool disposing)
        {
            if (!(this._disposed))
            {
                this._disposed = true;
            }
        }
        
        public bool AutoTrimFields
        {
            get
            {
                return this._autoTrimFields;
            }
            set
            {
                this._autoTrimFields = value;
                // Round-trips the record through its own getter and setter so every fixed field is
                // stored again under the new trim mode; this only works because the flag is set
                // first. Example: Customer stored as "AB" plus five spaces becomes "AB" when
                // trimming is switched on, and switching it off pads it back to seven characters.
                this.tRecBuffer = this.tRecBuffer;
            }
        }
        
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
        /// Maps an index to its field name; indexes outside 0 to 21 give an empty string.
        /// tFieldByName is its inverse, and the two must change together.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "InvoiceNumber";
                case 1:
                    return "DateBilled";
                case 2:
                    return "AmountBilled";
                case 3:
                    return "LastDateMaintained";
                case 4:
                    return "Customer";
                case 5:
                    return "AdminFee";
                case 6:
                    return "Status";
                case 7:
                    return "AmountPaid_RSet";
                case 8:
                    return "Comments";
                case 9:
                    return "DetailAccount";
                case 10:
                    return "AdminAccount";
                case 11:
                    return "OtherAccount";
                case 12:
                    return "OtherFee";
                case 13:
                    return "CreatedDate";
                case 14:
                    return "CreatedTime";
                case 15:
                    return "CreatedID";
                case 16:
                    return "ModifiedDate";
                case 17:
                    return "ModifiedTime";
                case 18:
                    return "ModifiedID";
                case 19:
                    return "EquipmentFee";
                case 20:
                    return "Filler";
                case 21:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }
        
        /// <summary>
        /// Exact, case-sensitive match on the name; any unknown name returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "InvoiceNumber":
                    return 0;
                case "DateBilled":
                    return 1;
                case "AmountBilled":
                    return 2;
                case "LastDateMaintained":
                    return 3;
                case "Customer":
                    return 4;
                case "AdminFee":
                    return 5;
                case "Status":
                    return 6;
                case "AmountPaid_RSet":
                    return 7;
                case "Comments":
                    return 8;
                case "DetailAccount":
                    return 9;
                case "AdminAccount":
                    return 10;
                case "OtherAccount":
                    return 11;
                case "OtherFee":
                    return 12;
                case "CreatedDate":
                    return 13;
                case "CreatedTime":
                    return 14;
                case "CreatedID":
                    return 15;
                case "ModifiedDate":
                    return 16;
                case "ModifiedTime":
                    return 17;
                case "ModifiedID":
                    return 18;
                case "EquipmentFee":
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
        /// 0-based character offset of each field in the record. Each offset equals the previous
        /// offset plus the previous width, for example Customer at 44 = LastDateMaintained at 36 +
        /// 8. Unknown indexes return 0, the same as field 0, so check the index before relying on
        /// the result.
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
                    return 28;
                case 3:
                    return 36;
                case 4:
                    return 44;
                case 5:
                    return 51;
                case 6:
                    return 59;
                case 7:
                    return 60;
                case 8:
                    return 68;
                case 9:
                    return 118;
                case 10:
                    return 138;
                case 11:
                    return 158;
                case 12:
                    return 178;
                case 13:
                    return 186;
                case 14:
                    return 194;
                case 15:
                    return 198;
                case 16:
                    return 205;
                case 17:
                    return 213;
                case 18:
                    return 217;
                case 19:
                    return 224;
                case 20:
                    return 232;
                case 21:
                    return 274;
                default:
                    return 0;
            }
        }
        
        /// <summary>
        /// Width of each field in characters; these values must match the truncation limits in the
        /// property setters. VarPortion's 16110 brings a full record to 274 + 16110 = 16384
        /// characters, but its setter stores any length and tRecBuffer appends it unpadded. Unknown
        /// indexes return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 8;
                case 2:
                    return 8;
                case 3:
                    return 8;
                case 4:
                    return 7;
                case 5:
                    return 8;
                case 6:
                    return 1;
                case 7:
                    return 8;
                case 8:
                    return 50;
                case 9:
                    return 20;
                case 10:
                    return 20;
                case 11:
                    return 20;
                case 12:
                    return 8;
                case 13:
                    return 8;
                case 14:
                    return 4;
                case 15:
                    return 7;
                case 16:
                    return 8;
                case 17:
                    return 4;
                case 18:
                    return 7;
                case 19:
                    return 8;
                case 20:
                    return 42;
                case 21:
                    return 16110;
                default:
                    return 0;
            }
        }
        
        /// <summary>
        /// Index-based getter used by tRecBuffer. It returns the stored value, which is shorter
        /// than the width when AutoTrimFields trimmed it. Unknown indexes give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.InvoiceNumber;
                case 1:
                    return this.DateBilled;
                case 2:
                    return this.AmountBilled;
                case 3:
                    return this.LastDateMaintained;
                case 4:
                    return this.Customer;
                case 5:
                    return this.AdminFee;
                case 6:
                    return this.Status;
                case 7:
                    return this.AmountPaid_RSet;
                case 8:
                    return this.Comments;
                case 9:
                    return this.DetailAccount;
                case 10:
                    return this.AdminAccount;
                case 11:
                    return this.OtherAccount;
                case 12:
                    return this.OtherFee;
                case 13:
                    return this.CreatedDate;
                case 14:
                    return this.CreatedTime;
                case 15:
                    return this.CreatedID;
                case 16:
                    return this.ModifiedDate;
                case 17:
                    return this.ModifiedTime;
                case 18:
                    return this.ModifiedID;
                case 19:
                    return this.EquipmentFee;
                case 20:
                    return this.Filler;
                case 21:
                    return this.VarPortion;
                default:
                    return string.Empty;
            }
        }
        
        /// <summary>
        /// Routes through the property setters, so the truncation and trim/pad rules apply, and
        /// unknown indexes are ignored. A null value throws at the setter's Length check for every
        /// fixed field; VarPortion stores it as is.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.InvoiceNumber = fieldValue;
                    break;
                case 1:
                    this.DateBilled = fieldValue;
                    break;
                case 2:
                    this.AmountBilled = fieldValue;
                    break;
                case 3:
                    this.LastDateMaintained = fieldValue;
                    break;
                case 4:
                    this.Customer = fieldValue;
                    break;
                case 5:
                    this.AdminFee = fieldValue;
                    break;
                case 6:
                    this.Status = fieldValue;
                    break;
                case 7:
                    this.AmountPaid_RSet = fieldValue;
                    break;
                case 8:
                    this.Comments = fieldValue;
                    break;
                case 9:
                    this.DetailAccount = fieldValue;
                    break;
                case 10:
                    this.AdminAccount = fieldValue;
                    break;
                case 11:
                    this.OtherAccount = fieldValue;
                    break;
                case 12:
                    this.OtherFee = fieldValue;
                    break;
                case 13:
                    this.CreatedDate = fieldValue;
                    break;
                case 14:
                    this.CreatedTime = fieldValue;
                    break;
                case 15:
                    this.CreatedID = fieldValue;
                    break;
                case 16:
                    this.ModifiedDate = fieldValue;
                    break;
                case 17:
                    this.ModifiedTime = fieldValue;
                    break;
                case 18:
                    this.ModifiedID = fieldValue;
                    break;
                case 19:
                    this.EquipmentFee = fieldValue;
                    break;
                case 20:
                    this.Filler = fieldValue;
                    break;
                case 21:
                    this.VarPortion = fieldValue;
                    break;
            }
        }
        
        /// <summary>
        /// Builds the record by appending each fixed field, right-padded to its width, in index
        /// order, then VarPortion unpadded. Setters cap each fixed value at its width, so the fixed
        /// part comes out at exactly 274 characters and the result is 274 plus the tail's length.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                this.PrepAddToRecord();
                for (short i = 0; i <= this.tFieldCount - 1; i = ((short)((i + 1))))
                {
                    if ((this.tFieldName(i) != "VarPortion"))
                    {
                        // PadRight restores the full width of trimmed values; the -1 tells
                        // AddToRecord not to pad a second time.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else
                    {
                        if ((this.tFieldName(i) == "VarPortion"))
                        {
                            // The tail is appended as it is, with no width applied.
                            this.AddToRecord(this.tGetFieldValue(i), -1);
                        }
                    }
                }
                // Pads the record to at least 274 characters; a longer record is returned
                // untouched.
                return this.GetRecord(this.tFixedRecLen);
            }
            // Parses a record by cutting the fixed fields in index order at their widths; whatever
            // follows position 274 becomes VarPortion. Each piece goes through its property
            // setter, so padding or trimming follows AutoTrimFields at the moment of assignment.
            set
            {
                this.PrepGetField(value);
                for (short i = 0; i <= this.tFieldCount - 1; i = ((short)((i + 1))))
                {
                    if ((this.tFieldName(i) != "VarPortion"))
                    {
                        // If the record runs short, GetField returns empty for this field and
                        // every later one, and the setter stores spaces of full width, or an empty
                        // string when trimming. Example: a 25-character record fills InvoiceNumber
                        // from characters 0 to 19, and DateBilled onward become blank because only
                        // 5 characters remain where 8 are needed.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else
                    {
                        if ((this.tFieldName(i) == "VarPortion"))
                        {
                            // -1 takes everything from the cursor to the end. For a record of
                            // exactly 274 characters the cursor is already -1 after Filler, so
                            // VarPortion becomes empty.
                            this.tSetFieldValue(i, this.GetField(-1));
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Sets the fields to empty through the setters, so fixed fields become spaces of their
        /// width unless AutoTrimFields is on, and VarPortion becomes empty.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= this.tFieldCount; i = ((short)((i + 1))))
            {
                this.tSetFieldValue(i, string.Empty);
            }
        }
        
        /// <summary>
        /// Copies another instance's fields by reading its tRecBuffer through reflection and
        /// parsing it into this one. The source type is matched only on its simple Name. A null
        /// source, a different name, or any exception while reading clears this record as if an
        /// empty string had been parsed.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if ((sourceRecObj != null))
                {
                    if ((sourceRecObj.GetType().Name == this.GetType().Name))
                    {
                        // The source's getter always pads its fields, so this instance's own
                        // AutoTrimFields decides how the copied values are stored.
                        this.tRecBuffer = ((string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
                    }
                    else
                    {
                        // Parsing an empty record makes the first GetField fail, so every fixed
                        // field is set from an empty string: spaces of its width, or empty when
                        // trimming.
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
        /// Applies the trim mode to a value already known to fit its width: trimmed on both sides
        /// when AutoTrimFields is on, otherwise right-padded to fieldLength. Example with width 7:
        /// " AB" becomes "AB" when trimming, or " AB" plus four spaces when padding.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (this._autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }
        
        /// <summary>
        /// Must run before a sequence of AddToRecord calls; the tRecBuffer getter calls it on every
        /// read, so successive reads never pile onto the same record.
        /// </summary>
        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }
        
        /// <summary>
        /// A positive fieldLength pads the piece to that width, but PadRight never shortens it;
        /// zero or a negative value appends the piece unchanged, which is how tRecBuffer calls it.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if ((fieldLength > 0))
            {
                this._recordToBuild = (this._recordToBuild 
                            + field.PadRight(fieldLength));
            }
            else
            {
                this._recordToBuild = (this._recordToBuild + field);
            }
        }
        
        /// <summary>
        /// Resets the parse cursor to position 1 (1-based), so the GetField calls that follow must
        /// come in field order.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }
        
        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor; a non-positive length
        /// returns the rest of the record. Once the cursor is -1 it returns empty. Example: with
        /// the cursor at 45 and length 7, it reads indexes 44 to 50 (Customer) and moves the cursor
        /// to 52.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string _Field = string.Empty;
            try
            {
                if ((this._nextStartField > 0))
                {
                    if ((fieldLength > 0))
                    {
                        _Field = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
                        this._nextStartField = ((short)((this._nextStartField + fieldLength)));
                        // Passing the last character marks the record exhausted. For example, the
                        // cursor reaches 275 after Filler on a 274-character record, and 275 > 274
                        // ends parsing.
                        if ((this._nextStartField > this._recordToSplit.Length))
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        _Field = this._recordToSplit.Substring((this._nextStartField - 1));
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws when too few characters remain or the record is null. The field
                // then comes back empty, and parsing stops for every later field.
                this._nextStartField = -1;
                return string.Empty;
            }
            return _Field;
        }
        
        /// <summary>
        /// Pads the built record to at least smallestLength. A record already that long or longer,
        /// or a non-positive smallestLength, is returned as built.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string _recordToReturn = string.Empty;
            if ((this._recordToBuild.Length < smallestLength))
            {
                // Rec buffer needs to be padded to meet the smallest expected length
                if ((smallestLength > 0))
                {
                    _recordToReturn = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    _recordToReturn = this._recordToBuild;
                }
            }
            else
            {
                _recordToReturn = this._recordToBuild;
            }
            return _recordToReturn;
        }
        
        #region Properties
        /// <summary>
        /// Every fixed-field setter follows one rule. A value longer than the width keeps only its
        /// first characters and is not trimmed, even when AutoTrimFields is on. A shorter or equal
        /// value goes through GetAutoTrimmedField. A null value throws at value.Length. Example for
        /// width 20: a 23-character value keeps its first 20.
        /// </summary>
        public string InvoiceNumber
        {
            get
            {
                return this._invoiceNumber;
            }
            set
            {
                if ((value.Length > 20))
                {
                    this._invoiceNumber = value.Substring(0, 20);
                }
                else
                {
                    this._invoiceNumber = this.GetAutoTrimmedField(value, 20);
                }
            }
        }
        
        public string DateBilled
        {
            get
            {
                return this._dateBilled;
            }
            set
            {
                if ((value.Length > 8))
                {
                    this._dateBilled = value.Substring(0, 8);
                }
                else
                {
                    this._dateBilled = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        
        public string AmountBilled
        {
            get
            {
                return this._amountBilled;
            }
            set
            {
                if ((value.Length > 8))
                {
                    this._amountBilled = value.Substring(0, 8);
                }
                else
                {
                    this._amountBilled = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        
        public string LastDateMaintained
        {
            get
            {
                return this._lastDateMaintained;
            }
            set
            {
                if ((value.Length > 8))
                {
                    this._lastDateMaintained = value.Substring(0, 8);
                }
                else
                {
                    this._lastDateMaintained = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        
        public string Customer
        {
            get
            {
                return this._customer;
            }
            set
            {
                if ((value.Length > 7))
                {
                    this._customer = value.Substring(0, 7);
                }
                else
                {
                    this._customer = this.GetAutoTrimmedField(value, 7);
                }
            }
        }
        
        public string AdminFee
        {
            get
            {
                return this._adminFee;
            }
            set
            {
                if ((value.Length > 8))
                {
                    this._adminFee = value.Substring(0, 8);
                }
                else
                {
                    this._adminFee = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        
        /// <summary>
        /// Single-character field: an empty value becomes one space unless trimming is on.
        /// </summary>
        public string Status
        {
            get
            {
                return this._status;
            }
            set
            {
                if ((value.Length > 1))
                {
                    this._status = value.Substring(0, 1);
                }
                else
                {
                    this._status = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        public string AmountPaid_RSet
        {
            get
            {
                return this._amountPaid_RSet;
            }
            set
            {
                if ((value.Length > 8))
                {
                    this._amountPaid_RSet = value.Substring(0, 8);
                }
                else
                {
                    this._amountPaid_RSet = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        
        public string Comments
        {
            get
            {
                return this._comments;
            }
            set
            {
                if ((value.Length > 50))
                {
                    this._comments = value.Substring(0, 50);
                }
                else
                {
                    this._comments = this.GetAutoTrimmedField(value, 50);
                }
            }
        }
        
        public string DetailAccount
        {
            get
            {
                return this._detailAccount;
            }
            set
            {
                if ((value.Length > 20))
                {
                    this._detailAccount = value.Substring(0, 20);
                }
                else
                {
                    this._detailAccount = this.GetAutoTrimmedField(value, 20);
                }
            }
        }
        
        public string AdminAccount
        {
            get
            {
                return this._adminAccount;
            }
            set
            {
                if ((value.Length > 20))
                {
                    this._adminAccount = value.Substring(0, 20);
                }
                else
                {
                    this._adminAccount = this.GetAutoTrimmedField(value, 20);
                }
            }
        }
        
        public string OtherAccount
        {
            get
            {
                return this._otherAccount;
            }
            set
            {
                if ((value.Length > 20))
                {
                    this._otherAccount = value.Substring(0, 20);
                }
                else
                {
                    this._otherAccount = this.GetAutoTrimmedField(value, 20);
                }
            }
        }
        
        public string OtherFee
        {
            get
            {
                return this._otherFee;
            }
            set
            {
                if ((value.Length > 8))
                {
                    this._otherFee = value.Substring(0, 8);
                }
                else
                {
                    this._otherFee = this.GetAutoTrimmedField(value, 8);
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
                if ((value.Length > 8))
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
                if ((value.Length > 4))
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
                if ((value.Length > 7))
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
                if ((value.Length > 8))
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
                if ((value.Length > 4))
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
                if ((value.Length > 7))
                {
                    this._modifiedID = value.Substring(0, 7);
                }
                else
                {
                    this._modifiedID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }
        
        public string EquipmentFee
        {
            get
            {
                return this._equipmentFee;
            }
            set
            {
                if ((value.Length > 8))
                {
                    this._equipmentFee = value.Substring(0, 8);
                }
                else
                {
                    this._equipmentFee = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        
        /// <summary>
        /// Filler fills offsets 232 to 273 and is cut and rebuilt like any other field, so its
        /// content survives a round trip.
        /// </summary>
        public string Filler
        {
            get
            {
                return this._filler;
            }
            set
            {
                if ((value.Length > 42))
                {
                    this._filler = value.Substring(0, 42);
                }
                else
                {
                    this._filler = this.GetAutoTrimmedField(value, 42);
                }
            }
        }
        
        /// <summary>
        /// Unlike the fixed fields, VarPortion is stored exactly as given, with no truncation,
        /// padding or trimming, and null is accepted.
        /// </summary>
        public string VarPortion
        {
            get
            {
                return this._varPortion;
            }
            set
            {
                this._varPortion = value;
            }
        }
        #endregion
    }
}
