/*
 * Converts between a 225-character fixed-width text record of sixteen expense fields and a set of
 * string properties. Setters cut each value to its width, then pad or trim it depending on
 * AutoTrimFields. Reading tRecBuffer concatenates the fields in field-number order; assigning it
 * slices the text back out with a 1-based cursor held in _recordToSplit and _nextStartField. The
 * numbered t-methods give each field's name, offset, width and value, and the packing loops walk
 * them from 0 to 15.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Serialization carries each stored field string as the setters left it, whether padded or
    /// trimmed.
    /// </summary>
    [Serializable]
    public class Expense : IDisposable, IZalveroCommonObject
    {
        #region Field Members
        // Propertied Variables - Private Copies
        private short _fixedRecordLength = 225;
        /// <summary>
        /// Bounds every field-number loop, and the switches handle 0 to 15. The 225 above equals
        /// the sum of those sixteen widths (8+3+20+7+9+8+60+15+15+8+4+7+8+4+7+42).
        /// </summary>
        private int _fieldCount = 16;
        /// <summary>
        /// Every value starts empty and the setters cap it at its width, so a fresh instance packs
        /// to 225 spaces.
        /// </summary>
        private string _expenseDate = String.Empty;
        private string _sequence = String.Empty;
        private string _ledgerNum = String.Empty;
        private string _accountID = String.Empty;
        private string _amountOfCost = String.Empty;
        private string _invoiceDate = String.Empty;
        private string _desc = String.Empty;
        private string _invoiceNum = String.Empty;
        private string _pONum = String.Empty;
        private string _createdDate = String.Empty;
        private string _createdTime = String.Empty;
        private string _createdID = String.Empty;
        private string _modifiedDate = String.Empty;
        private string _modifiedTime = String.Empty;
        private string _modifiedID = String.Empty;
        private string _filler = String.Empty;

        // Determines how fields in the _fixedRecordLength are handled
        // with regards to the fields being trimmed of white space
        // in the AutoTrimFields property.
        private bool _autoTrimFields;

        // Object is disposed?
        private bool _disposed;

        // Record origination
        private string _recordToSplit;
        /// <summary>
        /// Marks the 1-based start of the next slice in _recordToSplit; -1 means the record is
        /// exhausted or a slice failed, and later slices in the pass return empty.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Collects text from PrepAddToRecord until GetRecord returns it.
        /// </summary>
        private string _recordToBuild;
        #endregion

        #region Properties
        /// <summary>
        /// Determines how fields in the _fixedRecordLength are handled
        /// with regards to the fields being trimmed of white space.
        /// Set to true ONLY if the record is being used for database
        /// "inserts" as opposed to editing existing records as this
        /// could possibly be damaging or destructive to data
        /// integrity.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The new mode must be in place before the repack below. That repack reads every
                // value out and writes it back through its setter. With trimming on, an
                // AmountOfCost of '   125.00' becomes '125.00' and packs as '125.00   ', moving
                // the amount from right-aligned to left-aligned.
                _autoTrimFields = value;

                // Necessary to force re-packing the record with internal properties
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// The number of fields (properties) in this record instance
        /// (minus this property).
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// The smallest record length expected for the fixed-width
        /// portion of this instance (including all trailing white-space).
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Get/set the record buffer.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Fields are appended in switch-case order, so that order alone sets each field's
                // position in the output.
                PrepAddToRecord();

                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // No Expense field is called VarPortion, so each value is padded to its
                    // tFieldLength.
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Stored values are never wider than their field, so each padded piece has
                        // exactly the field's width. The -1 stops AddToRecord from padding a
                        // second time.
                        AddToRecord((tGetFieldValue(i)).PadRight(tFieldLength(i)), -1);
                    }
                    else
                        if (tFieldName(i) == "VarPortion")
                        {
                            AddToRecord(tGetFieldValue(i), -1);
                        }
                }

                // The sixteen pieces already total 225 characters; GetRecord pads only when the
                // build is shorter.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Starts the cursor at 1. Text after character 225 is never consumed.
                PrepGetField(value);

                // nextStartField will be set negative by getField at
                // the end of each complete pass
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Slices go through the setters, so the AutoTrimFields mode applies. A
                        // 47-character input fills the first five fields, the cursor reaches 48 >
                        // 47 and becomes -1, and the remaining eleven fields are empty. A
                        // 50-character input makes InvoiceDate's slice (offsets 47 to 54) throw;
                        // GetField catches it and returns empty for that field and every one
                        // after.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else
                        if (tFieldName(i) == "VarPortion")
                        {
                            tSetFieldValue(i, GetField(-1));
                        }
                }
            }
        }
        public string ExpenseDate
        {
            get { return _expenseDate; }
            set
            {
                // A value longer than 8 is truncated without trimming, whatever the mode. A
                // shorter one goes to GetAutoTrimmedField, and a null value throws at
                // value.Length. Every property below follows this pattern with its own width.
                if (value.Length > 8)
                {
                    _expenseDate = value.Substring(0, 8);
                }
                else
                {
                    _expenseDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string Sequence
        {
            get { return _sequence; }
            set
            {
                if (value.Length > 3)
                {
                    _sequence = value.Substring(0, 3);
                }
                else
                {
                    _sequence = GetAutoTrimmedField(value, 3);
                }
            }
        }
        public string LedgerNum
        {
            get { return _ledgerNum; }
            set
            {
                if (value.Length > 20)
                {
                    _ledgerNum = value.Substring(0, 20);
                }
                else
                {
                    _ledgerNum = GetAutoTrimmedField(value, 20);
                }
            }
        }
        public string AccountID
        {
            get { return _accountID; }
            set
            {
                if (value.Length > 7)
                {
                    _accountID = value.Substring(0, 7);
                }
                else
                {
                    _accountID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        public string AmountOfCost
        {
            get { return _amountOfCost; }
            set
            {
                if (value.Length > 9)
                {
                    _amountOfCost = value.Substring(0, 9);
                }
                else
                {
                    _amountOfCost = GetAutoTrimmedField(value, 9);
                }
            }
        }
        public string InvoiceDate
        {
            get { return _invoiceDate; }
            set
            {
                if (value.Length > 8)
                {
                    _invoiceDate = value.Substring(0, 8);
                }
                else
                {
                    _invoiceDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string Desc
        {
            get { return _desc; }
            set
            {
                // Desc is the widest field, 60 characters at offset 55; a 75-character description
                // keeps only its first 60.
                if (value.Length > 60)
                {
                    _desc = value.Substring(0, 60);
                }
                else
                {
                    _desc = GetAutoTrimmedField(value, 60);
                }
            }
        }
        public string InvoiceNum
        {
            get { return _invoiceNum; }
            set
            {
                if (value.Length > 15)
                {
                    _invoiceNum = value.Substring(0, 15);
                }
                else
                {
                    _invoiceNum = GetAutoTrimmedField(value, 15);
                }
            }
        }
        public string PONum
        {
            get { return _pONum; }
            set
            {
                if (value.Length > 15)
                {
                    _pONum = value.Substring(0, 15);
                }
                else
                {
                    _pONum = GetAutoTrimmedField(value, 15);
                }
            }
        }
        public string CreatedDate
        {
            get { return _createdDate; }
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
            get { return _createdTime; }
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
            get { return _createdID; }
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
            get { return _modifiedDate; }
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
            get { return _modifiedTime; }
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
            get { return _modifiedID; }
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
            get { return _filler; }
            set
            {
                // Filler's 42 characters at offset 183 end the record at 225.
                if (value.Length > 42)
                {
                    _filler = value.Substring(0, 42);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 42);
                }
            }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor for the object.
        /// </summary>
        public Expense()
        {
        }
        #endregion

        /// <summary>
        /// Sets only the disposed flag, since the instance holds nothing to release; repeat calls
        /// do nothing further.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #region Common Interface Methods
        /// <summary>
        /// Returns the property name for each number 0 to 15, or an empty string for any other
        /// number.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "ExpenseDate";
                case 1: return "Sequence";
                case 2: return "LedgerNum";
                case 3: return "AccountID";
                case 4: return "AmountOfCost";
                case 5: return "InvoiceDate";
                case 6: return "Desc";
                case 7: return "InvoiceNum";
                case 8: return "PONum";
                case 9: return "CreatedDate";
                case 10: return "CreatedTime";
                case 11: return "CreatedID";
                case 12: return "ModifiedDate";
                case 13: return "ModifiedTime";
                case 14: return "ModifiedID";
                case 15: return "Filler";
                default: return String.Empty;
            }
        }
        /// <summary>
        /// Case-sensitive reverse lookup of tFieldName. An unknown name yields -1, which the other
        /// switches treat as out of range.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "ExpenseDate": return 0;
                case "Sequence": return 1;
                case "LedgerNum": return 2;
                case "AccountID": return 3;
                case "AmountOfCost": return 4;
                case "InvoiceDate": return 5;
                case "Desc": return 6;
                case "InvoiceNum": return 7;
                case "PONum": return 8;
                case "CreatedDate": return 9;
                case "CreatedTime": return 10;
                case "CreatedID": return 11;
                case "ModifiedDate": return 12;
                case "ModifiedTime": return 13;
                case "ModifiedID": return 14;
                case "Filler": return 15;
                default: return -1;
            }
        }
        /// <summary>
        /// Each offset is the previous offset plus its width, for example Desc at 47+8=55 and
        /// InvoiceNum at 55+60=115. Slicing does not read these values, so they must be kept in
        /// step with the widths by hand. Out-of-range numbers return 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 8;
                case 2: return 11;
                case 3: return 31;
                case 4: return 38;
                case 5: return 47;
                case 6: return 55;
                case 7: return 115;
                case 8: return 130;
                case 9: return 145;
                case 10: return 153;
                case 11: return 157;
                case 12: return 164;
                case 13: return 172;
                case 14: return 176;
                case 15: return 183;
                default: return 0;
            }
        }
        /// <summary>
        /// These widths match the caps in the setters and drive tRecBuffer's padding and slicing.
        /// Changing one means changing its setter, the offsets after it, and the 225 total.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 8;
                case 1: return 3;
                case 2: return 20;
                case 3: return 7;
                case 4: return 9;
                case 5: return 8;
                case 6: return 60;
                case 7: return 15;
                case 8: return 15;
                case 9: return 8;
                case 10: return 4;
                case 11: return 7;
                case 12: return 8;
                case 13: return 4;
                case 14: return 7;
                case 15: return 42;
                default: return 0;
            }
        }
        /// <summary>
        /// Values come back through the getters, padded or trimmed as they were stored. An unknown
        /// number gives an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return this.ExpenseDate;
                case 1: return this.Sequence;
                case 2: return this.LedgerNum;
                case 3: return this.AccountID;
                case 4: return this.AmountOfCost;
                case 5: return this.InvoiceDate;
                case 6: return this.Desc;
                case 7: return this.InvoiceNum;
                case 8: return this.PONum;
                case 9: return this.CreatedDate;
                case 10: return this.CreatedTime;
                case 11: return this.CreatedID;
                case 12: return this.ModifiedDate;
                case 13: return this.ModifiedTime;
                case 14: return this.ModifiedID;
                case 15: return this.Filler;
                default: return String.Empty;
            }
        }
        /// <summary>
        /// Assigns through the setters, so truncation and trimming apply. A number outside 0 to 15
        /// is ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: this.ExpenseDate = fieldValue; break;
                case 1: this.Sequence = fieldValue; break;
                case 2: this.LedgerNum = fieldValue; break;
                case 3: this.AccountID = fieldValue; break;
                case 4: this.AmountOfCost = fieldValue; break;
                case 5: this.InvoiceDate = fieldValue; break;
                case 6: this.Desc = fieldValue; break;
                case 7: this.InvoiceNum = fieldValue; break;
                case 8: this.PONum = fieldValue; break;
                case 9: this.CreatedDate = fieldValue; break;
                case 10: this.CreatedTime = fieldValue; break;
                case 11: this.CreatedID = fieldValue; break;
                case 12: this.ModifiedDate = fieldValue; break;
                case 13: this.ModifiedTime = fieldValue; break;
                case 14: this.ModifiedID = fieldValue; break;
                case 15: this.Filler = fieldValue; break;
            }
        }
        /// <summary>
        /// Stores an empty value or a width of spaces in each field, depending on AutoTrimFields.
        /// The packed record is 225 spaces in both cases.
        /// </summary>
        public void tClearRec()
        {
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
                    // Matches on simple type name only, then copies every field by reading the
                    // source's tRecBuffer through reflection and unpacking it. A null source, a
                    // different name or a thrown exception assigns an empty buffer, whose first
                    // slice fails, so all fields end up empty.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    tRecBuffer = String.Empty;
                }
            }
            catch
            {
                tRecBuffer = String.Empty;
            }
        }
        #endregion

        #region Common Record Construction Methods
        /// <summary>
        /// Callers pass only values no wider than fieldLength. With trimming on, whitespace is
        /// stripped from both ends; with it off, the value is padded so that Sequence '7' becomes
        /// '7  '.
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
        /// Must run before AddToRecord, or the previous build's text would remain at the front.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
        /// <summary>
        /// Only a positive fieldLength pads here; the tRecBuffer getter pads beforehand and passes
        /// -1.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            // Reduce _possible_ multiple function calls to "PadRight()"
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // 1-based position instead of ZERO
            _nextStartField = 1;
        }
        /// <summary>
        /// Takes fieldLength characters at the cursor and advances it; a non-positive width takes
        /// the remainder. After Filler, a 225-character record has its cursor at 184+42=226 &gt;
        /// 225, so it is set to -1. Any Substring failure, including a null record, is caught, sets
        /// -1 and returns an empty string, so a partial trailing field is dropped.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string retVal = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        retVal = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);

                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        retVal = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }

            return retVal;
        }
        /// <summary>
        /// Pads a short build to smallestLength characters and returns a longer one unchanged. A
        /// length of zero or less returns the build as is.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string retVal = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    retVal = _recordToBuild;
                }
            }
            else
            {
                retVal = _recordToBuild;
            }

            return retVal;
        }
        #endregion
    }
}
