/*
 * Maps one fee record between a fixed-width text line and fifteen string fields. Each field has a
 * number, a name, a start position and a length, all taken from the eMiscFee values. The
 * tRecBuffer getter joins the fields in field-number order, each padded to its length. The setter
 * walks the text with a cursor and slices out each field by length in the same order. Every value
 * passes through its property setter, which cuts it to the field length and then pads or trims it
 * according to AutoTrimFields.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// MiscFee
    /// </summary>
    [Serializable]
    public class MiscFee : IDisposable, IZalveroCommonObject
    {

        /// <summary>
        /// Target length of a built record: GetRecord pads a shorter buffer with spaces up to 153
        /// characters, but a longer buffer is returned whole and is not cut.
        /// </summary>
        private short _fixedRecordLength = 153;
        /// <summary>
        /// Bounds the field-number loops in tClearRec and in both halves of tRecBuffer, which visit
        /// numbers 0 through 14.
        /// </summary>
        private int _fieldCount = 15;

        /// <summary>
        /// Set by the first Dispose call; nothing else reads it, so disposing does not stop later
        /// use of the object.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// False by default, so a new object pads values to their field length until AutoTrimFields
        /// is turned on.
        /// </summary>
        private bool _autoTrimFields;

        #region - MiscFee fields declarations -

        private string _civilNum = string.Empty;
        private string _seq = string.Empty;
        private string _feeCode = string.Empty;
        private string _quantity = string.Empty;
        private string _comments = string.Empty;
        private string _total = string.Empty;
        private string _fee = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _stateFee = string.Empty;
        private string _filler = string.Empty;

        #endregion

        #region - Record Utilities -
        /// <summary>
        /// Record text being split by GetField; set by PrepGetField at the start of each tRecBuffer
        /// assignment.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next character GetField will read; -1 means the record is used
        /// up or a read failed, and every later GetField then returns an empty string.
        /// </summary>
        private short _nextStartField;
        #endregion

        #region - Record Utilities -
        /// <summary>
        /// Accumulates the record text while the tRecBuffer getter runs; PrepAddToRecord resets it
        /// before each build.
        /// </summary>
        private string _recordToBuild;
        #endregion

        #region - MiscFee Functions -

        /// <summary>
        /// Holds no unmanaged resources; this only marks the object disposed and tells the garbage
        /// collector that no finalizer needs to run.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing flag is not consulted, and a second call does nothing because the flag is
        /// already set.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        /// <summary>
        /// Returns the field's name for a field number, or an empty string for a number with no
        /// field. The tRecBuffer getter and setter use this name to choose how each field is
        /// written and read.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case (short)eMiscFee.CivilNum:
                    return "CivilNum";
                case (short)eMiscFee.Seq:
                    return "Seq";
                case (short)eMiscFee.FeeCode:
                    return "FeeCode";
                case (short)eMiscFee.Quantity:
                    return "Quantity";
                case (short)eMiscFee.Comments:
                    return "Comments";
                case (short)eMiscFee.Total:
                    return "Total";
                case (short)eMiscFee.Fee:
                    return "Fee";
                case (short)eMiscFee.CreatedDate:
                    return "CreatedDate";
                case (short)eMiscFee.CreatedTime:
                    return "CreatedTime";
                case (short)eMiscFee.CreatedID:
                    return "CreatedID";
                case (short)eMiscFee.ModifiedDate:
                    return "ModifiedDate";
                case (short)eMiscFee.ModifiedTime:
                    return "ModifiedTime";
                case (short)eMiscFee.ModifiedID:
                    return "ModifiedID";
                case (short)eMiscFee.StateFee:
                    return "StateFee";
                case (short)eMiscFee.Filler:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName. The match is exact and case-sensitive, so "feecode" or " FeeCode"
        /// returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "CivilNum":
                    return (short)eMiscFee.CivilNum;
                case "Seq":
                    return (short)eMiscFee.Seq;
                case "FeeCode":
                    return (short)eMiscFee.FeeCode;
                case "Quantity":
                    return (short)eMiscFee.Quantity;
                case "Comments":
                    return (short)eMiscFee.Comments;
                case "Total":
                    return (short)eMiscFee.Total;
                case "Fee":
                    return (short)eMiscFee.Fee;
                case "CreatedDate":
                    return (short)eMiscFee.CreatedDate;
                case "CreatedTime":
                    return (short)eMiscFee.CreatedTime;
                case "CreatedID":
                    return (short)eMiscFee.CreatedID;
                case "ModifiedDate":
                    return (short)eMiscFee.ModifiedDate;
                case "ModifiedTime":
                    return (short)eMiscFee.ModifiedTime;
                case "ModifiedID":
                    return (short)eMiscFee.ModifiedID;
                case "StateFee":
                    return (short)eMiscFee.StateFee;
                case "Filler":
                    return (short)eMiscFee.Filler;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Returns the declared start column of a field, or 0 for an unknown number. tRecBuffer
        /// does not use these values: it places fields only by their order and lengths.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case (short)eMiscFee.CivilNum:
                    return (short)eMiscFee.CivilNumStart;
                case (short)eMiscFee.Seq:
                    return (short)eMiscFee.SeqStart;
                case (short)eMiscFee.FeeCode:
                    return (short)eMiscFee.FeeCodeStart;
                case (short)eMiscFee.Quantity:
                    return (short)eMiscFee.QuantityStart;
                case (short)eMiscFee.Comments:
                    return (short)eMiscFee.CommentsStart;
                case (short)eMiscFee.Total:
                    return (short)eMiscFee.TotalStart;
                case (short)eMiscFee.Fee:
                    return (short)eMiscFee.FeeStart;
                case (short)eMiscFee.CreatedDate:
                    return (short)eMiscFee.CreatedDateStart;
                case (short)eMiscFee.CreatedTime:
                    return (short)eMiscFee.CreatedTimeStart;
                case (short)eMiscFee.CreatedID:
                    return (short)eMiscFee.CreatedIDStart;
                case (short)eMiscFee.ModifiedDate:
                    return (short)eMiscFee.ModifiedDateStart;
                case (short)eMiscFee.ModifiedTime:
                    return (short)eMiscFee.ModifiedTimeStart;
                case (short)eMiscFee.ModifiedID:
                    return (short)eMiscFee.ModifiedIDStart;
                case (short)eMiscFee.StateFee:
                    return (short)eMiscFee.StateFeeStart;
                case (short)eMiscFee.Filler:
                    return (short)eMiscFee.FillerStart;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns a field's width, or 0 for an unknown number. These widths set where each field
        /// begins when a record is split. A change here moves every later field in both the built
        /// and the parsed record.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case (short)eMiscFee.CivilNum:
                    return (short)eMiscFee.CivilNumLength;
                case (short)eMiscFee.Seq:
                    return (short)eMiscFee.SeqLength;
                case (short)eMiscFee.FeeCode:
                    return (short)eMiscFee.FeeCodeLength;
                case (short)eMiscFee.Quantity:
                    return (short)eMiscFee.QuantityLength;
                case (short)eMiscFee.Comments:
                    return (short)eMiscFee.CommentsLength;
                case (short)eMiscFee.Total:
                    return (short)eMiscFee.TotalLength;
                case (short)eMiscFee.Fee:
                    return (short)eMiscFee.FeeLength;
                case (short)eMiscFee.CreatedDate:
                    return (short)eMiscFee.CreatedDateLength;
                case (short)eMiscFee.CreatedTime:
                    return (short)eMiscFee.CreatedTimeLength;
                case (short)eMiscFee.CreatedID:
                    return (short)eMiscFee.CreatedIDLength;
                case (short)eMiscFee.ModifiedDate:
                    return (short)eMiscFee.ModifiedDateLength;
                case (short)eMiscFee.ModifiedTime:
                    return (short)eMiscFee.ModifiedTimeLength;
                case (short)eMiscFee.ModifiedID:
                    return (short)eMiscFee.ModifiedIDLength;
                case (short)eMiscFee.StateFee:
                    return (short)eMiscFee.StateFeeLength;
                case (short)eMiscFee.Filler:
                    return (short)eMiscFee.FillerLength;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reads a field through its property. Unknown numbers give an empty string rather than an
        /// error.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case (short)eMiscFee.CivilNum:
                    return this.CivilNum;
                case (short)eMiscFee.Seq:
                    return this.Seq;
                case (short)eMiscFee.FeeCode:
                    return this.FeeCode;
                case (short)eMiscFee.Quantity:
                    return this.Quantity;
                case (short)eMiscFee.Comments:
                    return this.Comments;
                case (short)eMiscFee.Total:
                    return this.Total;
                case (short)eMiscFee.Fee:
                    return this.Fee;
                case (short)eMiscFee.CreatedDate:
                    return this.CreatedDate;
                case (short)eMiscFee.CreatedTime:
                    return this.CreatedTime;
                case (short)eMiscFee.CreatedID:
                    return this.CreatedID;
                case (short)eMiscFee.ModifiedDate:
                    return this.ModifiedDate;
                case (short)eMiscFee.ModifiedTime:
                    return this.ModifiedTime;
                case (short)eMiscFee.ModifiedID:
                    return this.ModifiedID;
                case (short)eMiscFee.StateFee:
                    return this.StateFee;
                case (short)eMiscFee.Filler:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Writes through the matching property, so the value is truncated, padded or trimmed by
        /// that property's rules. A number with no field falls through the switch and nothing
        /// changes.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case (short)eMiscFee.CivilNum:
                    this.CivilNum = fieldValue;
                    break;
                case (short)eMiscFee.Seq:
                    this.Seq = fieldValue;
                    break;
                case (short)eMiscFee.FeeCode:
                    this.FeeCode = fieldValue;
                    break;
                case (short)eMiscFee.Quantity:
                    this.Quantity = fieldValue;
                    break;
                case (short)eMiscFee.Comments:
                    this.Comments = fieldValue;
                    break;
                case (short)eMiscFee.Total:
                    this.Total = fieldValue;
                    break;
                case (short)eMiscFee.Fee:
                    this.Fee = fieldValue;
                    break;
                case (short)eMiscFee.CreatedDate:
                    this.CreatedDate = fieldValue;
                    break;
                case (short)eMiscFee.CreatedTime:
                    this.CreatedTime = fieldValue;
                    break;
                case (short)eMiscFee.CreatedID:
                    this.CreatedID = fieldValue;
                    break;
                case (short)eMiscFee.ModifiedDate:
                    this.ModifiedDate = fieldValue;
                    break;
                case (short)eMiscFee.ModifiedTime:
                    this.ModifiedTime = fieldValue;
                    break;
                case (short)eMiscFee.ModifiedID:
                    this.ModifiedID = fieldValue;
                    break;
                case (short)eMiscFee.StateFee:
                    this.StateFee = fieldValue;
                    break;
                case (short)eMiscFee.Filler:
                    this.Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Blanks every field through tSetFieldValue. Because the property setters still apply, a
        /// cleared field holds spaces of its full length when AutoTrimFields is off and an empty
        /// string when it is on.
        /// </summary>
        public void tClearRec()
        {
            for (short F = 0; F <= (this.tFieldCount - 1); F++)
            {
                this.tSetFieldValue(F, string.Empty);
            }
        }

        /// <summary>
        /// Copies all field values from another object of the same type by serializing the source
        /// to its record text and parsing that text here. Any mismatch or failure leaves this
        /// object blanked instead of throwing.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try {
                if (sourceRecObj != null) {
                    // Only the short type name is compared, so a type with the same name in
                    // another namespace passes this check. Its copy then depends on the reflected
                    // tRecBuffer call below.
                    if (sourceRecObj.GetType().Name == this.GetType().Name) {
                        // The tRecBuffer property is looked up on this object's type and invoked
                        // on the source. The text it returns is re-split here, so the fields are
                        // reproduced through this object's own AutoTrimFields setting.
                        this.tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else {
                        // Assigning an empty buffer blanks all fields: the first Substring on the
                        // empty text throws inside GetField, the cursor becomes -1 and every field
                        // receives an empty string.
                        this.tRecBuffer = String.Empty;
                    }
                }
                else {
                    this.tRecBuffer = String.Empty;
                }
            }
            catch {
                // Any exception from the reflection call, the cast or the parse lands here and
                // blanks the record in the same way.
                this.tRecBuffer = String.Empty;
            }
        }


        #endregion

        /// <summary>
        /// AutoTrimFields
        /// 
        /// .NET may misinterpret fields longer than the max string length as a double byte character. 
        /// 
        /// Not padding the string with white space when building the record buffer allows the .NET field values
        /// to match the Imagicast Classic Visual Basic values.
        /// </summary>
        public bool AutoTrimFields
        {
            get {
                return _autoTrimFields;
            }
            set {
                _autoTrimFields = value;
                // Round-trips the record so existing values adopt the new mode. The getter pads
                // every field to its width, and the setter re-splits the text so each value is
                // trimmed (mode on) or kept padded (mode off).
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Only reached for values no longer than the field. With a width of 5, "AB" is stored as
        /// "AB   " when auto-trim is off and as "AB" when it is on; " AB " with auto-trim on
        /// becomes "AB".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (this._autoTrimFields) {
                return fieldValue.Trim();
            }
            else {
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Must run before the AddToRecord calls of a build; otherwise the text of the previous
        /// build would be kept in front of the new one.
        /// </summary>
        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads the piece to that width. tRecBuffer passes -1 and pads the value
        /// itself, so the text is appended unchanged.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0) {
                this._recordToBuild += field.PadRight(fieldLength);
            }
            else {
                this._recordToBuild += field;
            }
        }

        /// <summary>
        /// Must run before the GetField calls of a parse; it resets the cursor to the first
        /// character.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }

        /// <summary>
        /// Reads the next slice and advances the cursor by its length. For a record of length 10
        /// with slices of 6 and 4, the first call returns characters 1 to 6 and moves the cursor to
        /// 7. The second returns characters 7 to 10; the cursor reaches 11, which is past the end,
        /// so it becomes -1.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnValue = string.Empty;

            try
            {
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // If fewer than fieldLength characters remain, Substring throws and the
                        // catch below returns an empty string. A partly present field therefore
                        // comes back empty, not shortened, and all fields after it are empty too.
                        returnValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A zero or negative length takes everything from the cursor to the end of
                        // the record and closes the cursor.
                        returnValue = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Closing the cursor here makes every remaining field of this parse come back
                // empty.
                this._nextStartField = -1;
                returnValue = string.Empty;
            }
            return returnValue;

        }

        /// <summary>
        /// Pads a short build to smallestLength. For a built text of 150 characters and
        /// smallestLength 153, three spaces are added; a 160-character build is returned as is. A
        /// zero or negative smallestLength never pads.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnValue = string.Empty;
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    returnValue = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnValue = this._recordToBuild;
                }
            }
            else
            {
                returnValue = this._recordToBuild;
            }
            return returnValue;
        }

        #region - MiscFee Properties -

        /// <summary>
        /// Number of fields walked by the record loops.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return this._fieldCount;
            }
        }

        /// <summary>
        /// Minimum length of the text the tRecBuffer getter returns.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return this._fixedRecordLength;
            }
        }

        /// <summary>
        /// Serializes all fields to one line of text on read and splits a line of text into all
        /// fields on write. Both directions visit the fields in the same order with the same
        /// widths, so a value read back matches the value written, subject to padding and trimming.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string returnValue = string.Empty;
                this.PrepAddToRecord();
                for (short F = 0; F <= (this.tFieldCount - 1); F++)
                {
                    switch (this.tFieldName(F))
                    {
                        default:
                            // The value is padded to the field width before it is added. This
                            // keeps each later field at its column when auto-trim has left stored
                            // values shorter than their widths.
                            this.AddToRecord(this.tGetFieldValue(F).PadRight(this.tFieldLength(F)), -1);
                            break;
                        case "VarPortion":
                            this.AddToRecord(this.tGetFieldValue(F), -1);
                            break;
                    }
                }
                // Shorter results are padded to the fixed record length; longer ones are not cut.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Assigning null is absorbed: Substring on null throws inside GetField, and the
                // catch blanks every field.
                this.PrepGetField(value);
                for (short F = 0; F <= (this.tFieldCount - 1); F++)
                {
                    switch (this.tFieldName(F))
                    {
                        default:
                            // Each field takes the next tFieldLength characters from the cursor,
                            // so the record must hold the fields in field-number order.
                            this.tSetFieldValue(F, this.GetField(this.tFieldLength(F)));
                            break;
                        case "VarPortion":
                            this.tSetFieldValue(F, this.GetField(-1));
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Every field property below follows the same setter rule. A value longer than the width
        /// is cut to the width and kept untrimmed even when auto-trim is on. A shorter or equal
        /// value is padded to the width, or trimmed when auto-trim is on. A null value throws on
        /// its Length check.
        /// </summary>
        public string CivilNum
        {
            get { return _civilNum; }
            set
            {
                if (value.Length > (short)eMiscFee.CivilNumLength) {
                    this._civilNum = value.Substring(0, (short)eMiscFee.CivilNumLength);
                }
                else {
                    this._civilNum = this.GetAutoTrimmedField(value, (short)eMiscFee.CivilNumLength);
                }
            }
        }

        public string Seq
        {
            get { return _seq; }
            set {
                if (value.Length > (short)eMiscFee.SeqLength) {
                    this._seq = value.Substring(0, (short)eMiscFee.SeqLength);
                }
                else {
                    this._seq = this.GetAutoTrimmedField(value, (short)eMiscFee.SeqLength);
                }
            }
        }

        public string FeeCode
        {
            get { return _feeCode; }
            set {
                if (value.Length > (short)eMiscFee.FeeCodeLength) {
                    this._feeCode = value.Substring(0, (short)eMiscFee.FeeCodeLength);
                }
                else {
                    this._feeCode = this.GetAutoTrimmedField(value, (short)eMiscFee.FeeCodeLength);
                }
            }
        }

        public string Quantity
        {
            get { return _quantity; }
            set {
                if (value.Length > (short)eMiscFee.QuantityLength) {
                    this._quantity = value.Substring(0, (short)eMiscFee.QuantityLength);
                }
                else {
                    this._quantity = this.GetAutoTrimmedField(value, (short)eMiscFee.QuantityLength);
                }
            }
        }

        public string Comments
        {
            get { return _comments; }
            set {
                if (value.Length > (short)eMiscFee.CommentsLength) {
                    this._comments = value.Substring(0, (short)eMiscFee.CommentsLength);
                }
                else {
                    this._comments = this.GetAutoTrimmedField(value, (short)eMiscFee.CommentsLength);
                }
            }
        }

        public string Total
        {
            get { return _total; }
            set {
                if (value.Length > (short)eMiscFee.TotalLength) {
                    this._total = value.Substring(0, (short)eMiscFee.TotalLength);
                }
                else {
                    this._total = this.GetAutoTrimmedField(value, (short)eMiscFee.TotalLength);
                }
            }
        }

        public string Fee
        {
            get { return _fee; }
            set {
                if (value.Length > (short)eMiscFee.FeeLength) {
                    this._fee = value.Substring(0, (short)eMiscFee.FeeLength);
                }
                else {
                    this._fee = this.GetAutoTrimmedField(value, (short)eMiscFee.FeeLength);
                }
            }
        }

        public string CreatedDate
        {
            get { return _createdDate; }
            set {
                if (value.Length > (short)eMiscFee.CreatedDateLength) {
                    this._createdDate = value.Substring(0, (short)eMiscFee.CreatedDateLength);
                }
                else {
                    this._createdDate = this.GetAutoTrimmedField(value, (short)eMiscFee.CreatedDateLength);
                }
            }
        }

        public string CreatedTime
        {
            get { return _createdTime; }
            set {
                if (value.Length > (short)eMiscFee.CreatedTimeLength) {
                    this._createdTime = value.Substring(0, (short)eMiscFee.CreatedTimeLength);
                }
                else {
                    this._createdTime = this.GetAutoTrimmedField(value, (short)eMiscFee.CreatedTimeLength);
                }
            }
        }

        public string CreatedID
        {
            get { return _createdID; }
            set {
                if (value.Length > (short)eMiscFee.CreatedIDLength) {
                    this._createdID = value.Substring(0, (short)eMiscFee.CreatedIDLength);
                }
                else {
                    this._createdID = this.GetAutoTrimmedField(value, (short)eMiscFee.CreatedIDLength);
                }
            }
        }

        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set {
                if (value.Length > (short)eMiscFee.ModifiedDateLength) {
                    this._modifiedDate = value.Substring(0, (short)eMiscFee.ModifiedDateLength);
                }
                else {
                    this._modifiedDate = this.GetAutoTrimmedField(value, (short)eMiscFee.ModifiedDateLength);
                }
            }
        }

        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set {
                if (value.Length > (short)eMiscFee.ModifiedTimeLength) {
                    this._modifiedTime = value.Substring(0, (short)eMiscFee.ModifiedTimeLength);
                }
                else {
                    this._modifiedTime = this.GetAutoTrimmedField(value, (short)eMiscFee.ModifiedTimeLength);
                }
            }
        }

        public string ModifiedID
        {
            get { return _modifiedID; }
            set {
                if (value.Length > (short)eMiscFee.ModifiedIDLength) {
                    this._modifiedID = value.Substring(0, (short)eMiscFee.ModifiedIDLength);
                }
                else {
                    this._modifiedID = this.GetAutoTrimmedField(value, (short)eMiscFee.ModifiedIDLength);
                }
            }
        }

        public string StateFee
        {
            get { return _stateFee; }
            set {
                if (value.Length > (short)eMiscFee.StateFeeLength) {
                    this._stateFee = value.Substring(0, (short)eMiscFee.StateFeeLength);
                }
                else {
                    this._stateFee = this.GetAutoTrimmedField(value, (short)eMiscFee.StateFeeLength);
                }
            }
        }

        /// <summary>
        /// Stored and serialized like any other field, so text placed here appears in its slot of
        /// tRecBuffer.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set {
                if (value.Length > (short)eMiscFee.FillerLength) {
                    this._filler = value.Substring(0, (short)eMiscFee.FillerLength);
                }
                else {
                    this._filler = this.GetAutoTrimmedField(value, (short)eMiscFee.FillerLength);
                }
            }
        }

        #endregion
    }
}
