using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Fixed 126-character record of fourteen fields with no VarPortion. The case order in the
    /// switches below is the order of the fields in the buffer.
    /// </summary>
    [Serializable()]
    public class Budget : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        /// <summary>
        /// Must equal the sum of all field lengths: 4+4+20+11+11+8+8+8+4+7+8+4+7+22 = 126.
        /// </summary>
        private short _fixedRecordLength = 126;
        /// <summary>
        /// Must match the number of cases in the field switches, since the buffer loops and
        /// tClearRec run from 0 to this count minus one.
        /// </summary>
        private int _fieldCount = 14;
        private bool _autoTrimFields;
        private string _fromYear = string.Empty;
        private string _toYear = string.Empty;
        private string _ledgerCode = string.Empty;
        private string _amountBudgeted = string.Empty;
        private string _actualSpending = string.Empty;
        private string _fromDate = string.Empty;
        private string _toDate = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdId = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedId = string.Empty;
        private string _filler = string.Empty;

        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;

        public Budget()
        {
        }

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

        /// <summary>
        ///     Turn Auto-Trimming of fields ON/OFF when assigned values are less than the defined field length
        /// </summary>
        public bool AutoTrimFields
        {
            get => _autoTrimFields;
            set
            {
                _autoTrimFields = value;
                // Assigning the buffer to itself sends every stored value through its setter again
                // under the new setting. Turning trimming on strips leading and trailing spaces
                // from current values. Turning it off pads them back to full field length.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        ///     This property returns the number of fields in the fixed length portion of the record structure.
        /// </summary>
        public int tFieldCount => _fieldCount;

        /// <summary>
        ///     This property returns the length of the fixed length portion of the structure.
        /// </summary>
        public short tFixedRecLen => _fixedRecordLength;

        /// <summary>
        ///     This property returns the record objects and their assigned values in a contiguous string format.
        ///     If this property is assigned a value, that value is assumed to be a contiguous formatted string,
        ///     and the values are assigned to their corresponding field names.
        /// </summary>
        public string tRecBuffer
        {
            // Every field is padded to full length here, and each setter caps its value at that
            // length. The result is therefore always exactly 126 characters, and the padding in
            // GetRecord never acts.
            get
            {
                // read the fields one at a time, then padright to insure all seperated
                // for contiguous records
                PrepAddToRecord();
                for (short a = 0; a <= tFieldCount - 1; a++)
                {
                    // No Budget field is named VarPortion, so this first branch handles every
                    // field.
                    if (tFieldName(a) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(a).PadRight(tFieldLength(a)), -1);
                    }
                    else if (tFieldName(a) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(a), -1);
                    }
                }

                // Method GetRecord will return the record, simply pass me the length of the smallest sized fields 
                return GetRecord(tFixedRecLen);
            }
            // Fields are cut in order from the start, and characters past 126 are ignored. A
            // shorter value stops at the first field that does not fit. With 100 characters,
            // ModifiedTime at positions 93 to 96 still reads, but ModifiedID needs 97 to 103, so
            // ModifiedID and Filler come back empty.
            set
            {
                //for contiguous records
                PrepGetField(value);
                for (short a = 0; a <= tFieldCount - 1; a++)
                {
                    if (tFieldName(a) != "VarPortion")
                    {
                        tSetFieldValue(a, GetField(tFieldLength(a)));
                    }
                    else if (tFieldName(a) == "VarPortion")
                    {
                        tSetFieldValue(a, GetField(-1));
                        // If the last field is an array, the length will be set to -1 by the client.  fieldLength = -1 returns the remainder of the string
                    }
                }
            }
        }

        /* ***********
         * Field FromYear
         *********** */

        /// <summary>
        ///     Gets/Sets the FromYear value <para />
        ///     ''' FromYear <para />
        /// </summary>
        public string FromYear
        {
            get => _fromYear;
            set
            {
                // The value must not be null, since Length is read first. A longer value is cut to
                // 4 characters without trimming, even with AutoTrimFields on.
                if (value.Length > 4)
                {
                    _fromYear = value.Substring(0, 4);
                }
                else
                {
                    _fromYear = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /* ***********
         * Field ToYear
         *********** */

        /// <summary>
        ///     Gets/Sets the ToYear value <para />
        ///     ''' ToYeat <para />
        /// </summary>
        public string ToYear
        {
            get => _toYear;
            set
            {
                // Same rules as FromYear with a limit of 4.
                if (value.Length > 4)
                {
                    _toYear = value.Substring(0, 4);
                }
                else
                {
                    _toYear = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /* ***********
         * Field LedgerCode
         *********** */

        /// <summary>
        ///     Gets/Sets the LedgerCode value <para />
        ///     ''' Ledger code <para />
        /// </summary>
        public string LedgerCode
        {
            get => _ledgerCode;
            set
            {
                // Same rules with a limit of 20; a longer code loses its trailing characters.
                if (value.Length > 20)
                {
                    _ledgerCode = value.Substring(0, 20);
                }
                else
                {
                    _ledgerCode = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /* ***********
         * Field AmountBudgeted
         *********** */

        /// <summary>
        ///     Gets/Sets the AmountBudgeted value <para />
        ///     ''' Amount of budget<para />
        /// </summary>
        public string AmountBudgeted
        {
            get => _amountBudgeted;
            set
            {
                // Amounts are held as text with no check of digits or sign. A 12-character value
                // keeps only its first 11 characters.
                if (value.Length > 11)
                {
                    _amountBudgeted = value.Substring(0, 11);
                }
                else
                {
                    _amountBudgeted = GetAutoTrimmedField(value, 11);
                }
            }
        }

        /* ***********
         * Field ActualSpending
         *********** */

        /// <summary>
        ///     Gets/Sets the ActualSpending value <para />
        ///     ''' Actual spending<para />
        /// </summary>
        public string ActualSpending
        {
            get => _actualSpending;
            set
            {
                // Same rules as AmountBudgeted with a limit of 11.
                if (value.Length > 11)
                {
                    _actualSpending = value.Substring(0, 11);
                }
                else
                {
                    _actualSpending = GetAutoTrimmedField(value, 11);
                }
            }
        }

        /* ***********
         * Field FromDate
         *********** */

        /// <summary>
        ///     Gets/Sets the FromDate value <para />
        ///     ''' FromDate<para />
        /// </summary>
        public string FromDate
        {
            get => _fromDate;
            set
            {
                // Dates are held as 8 characters of text with no format check. A longer value
                // keeps only its first 8 characters.
                if (value.Length > 8)
                {
                    _fromDate = value.Substring(0, 8);
                }
                else
                {
                    _fromDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /* ***********
         * Field ToDate
         *********** */

        /// <summary>
        ///     Gets/Sets the ToDate value <para />
        ///     ''' ToDate<para />
        /// </summary>
        public string ToDate
        {
            get => _toDate;
            set
            {
                if (value.Length > 8)
                {
                    _toDate = value.Substring(0, 8);
                }
                else
                {
                    _toDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /* ***********
         * Field CreatedDate
         *********** */

        /// <summary>
        ///     Gets/Sets the CreatedDate value <para />
        ///     ''' Dare created<para />
        /// </summary>
        public string CreatedDate
        {
            get => _createdDate;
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

        /* ***********
         * Field CreatedTime
         *********** */

        /// <summary>
        ///     Gets/Sets the CreatedTime value <para />
        ///     ''' Time created<para />
        /// </summary>
        public string CreatedTime
        {
            get => _createdTime;
            set
            {
                // Times are held as 4 characters of text with no format check.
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

        /* ***********
         * Field CreatedID
         *********** */

        /// <summary>
        ///     Gets/Sets the CreatedID value <para />
        ///     ''' ID who created it<para />
        /// </summary>
        public string CreatedID
        {
            get => _createdId;
            set
            {
                // IDs are held as 7 characters; a longer value keeps only its first 7.
                if (value.Length > 7)
                {
                    _createdId = value.Substring(0, 7);
                }
                else
                {
                    _createdId = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /* ***********
         * Field ModifiedDate
         *********** */

        /// <summary>
        ///     Gets/Sets the ModifiedDate value <para />
        ///     ''' Date modified<para />
        /// </summary>
        public string ModifiedDate
        {
            get => _modifiedDate;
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

        /* ***********
         * Field ModifiedTime
         *********** */

        /// <summary>
        ///     Gets/Sets the ModifiedTime value <para />
        ///     ''' Time modified<para />
        /// </summary>
        public string ModifiedTime
        {
            get => _modifiedTime;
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

        /* ***********
         * Field ModifiedID
         *********** */

        /// <summary>
        ///     Gets/Sets the ModifiedID value <para />
        ///     ''' ID of who modified it<para />
        /// </summary>
        public string ModifiedID
        {
            get => _modifiedId;
            set
            {
                if (value.Length > 7)
                {
                    _modifiedId = value.Substring(0, 7);
                }
                else
                {
                    _modifiedId = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /* ***********
         * Field Filler
         *********** */

        /// <summary>
        ///     Gets/Sets the Filler value <para />
        ///     '''  <para />
        /// </summary>
        public string Filler
        {
            get => _filler;
            set
            {
                // Filler is read and written like any other field, so whatever it holds goes back
                // into the buffer at offset 104.
                if (value.Length > 22)
                {
                    _filler = value.Substring(0, 22);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 22);
                }
            }
        }

        /// <summary>
        ///     This function returns the FieldName given the field number.  If the field number is invalid,
        ///     a null string is returned.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "FromYear";
                case 1:
                    return "ToYear";
                case 2:
                    return "LedgerCode";
                case 3:
                    return "AmountBudgeted";
                case 4:
                    return "ActualSpending";
                case 5:
                    return "FromDate";
                case 6:
                    return "ToDate";
                case 7:
                    return "CreatedDate";
                case 8:
                    return "CreatedTime";
                case 9:
                    return "CreatedID";
                case 10:
                    return "ModifiedDate";
                case 11:
                    return "ModifiedTime";
                case 12:
                    return "ModifiedID";
                case 13:
                    return "Filler";
                default:
                    // Numbers outside 0 to 13 give an empty name. tFieldLength then returns 0 and
                    // tSetFieldValue ignores them.
                    return string.Empty;
            }
        }

        /// <summary>
        ///     This function returns the field number of the Field given the FieldName.  If the FieldName is invalid,
        ///     -1 is returned as the field number.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "FromYear":
                    return 0;
                case "ToYear":
                    return 1;
                case "LedgerCode":
                    return 2;
                case "AmountBudgeted":
                    return 3;
                case "ActualSpending":
                    return 4;
                case "FromDate":
                    return 5;
                case "ToDate":
                    return 6;
                case "CreatedDate":
                    return 7;
                case "CreatedTime":
                    return 8;
                case "CreatedID":
                    return 9;
                case "ModifiedDate":
                    return 10;
                case "ModifiedTime":
                    return 11;
                case "ModifiedID":
                    return 12;
                case "Filler":
                    return 13;
                default:
                    // Names match case-sensitively; any other spelling gives -1.
                    return -1;
            }
        }

        /// <summary>
        ///     This function returns the starting position of the field given the field number as it exists in a contiguously
        ///     formatted string.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            // These are zero-based offsets, and the splitter does not read them. Each start is the
            // previous start plus its length: LedgerCode at 4 + 4 = 8, AmountBudgeted at 8 + 20 =
            // 28, Filler at 97 + 7 = 104, ending at 104 + 22 = 126.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 4;
                case 2:
                    return 8;
                case 3:
                    return 28;
                case 4:
                    return 39;
                case 5:
                    return 50;
                case 6:
                    return 58;
                case 7:
                    return 66;
                case 8:
                    return 74;
                case 9:
                    return 78;
                case 10:
                    return 85;
                case 11:
                    return 93;
                case 12:
                    return 97;
                case 13:
                    return 104;
                default:
                    return 0;
            }
        }

        /// <summary>
        ///     This function returns the length of a field given the field number
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            // Each length must match the limit in the matching property setter. Otherwise a field
            // is written at a different width than it is read, and every later field shifts.
            switch (fieldNumber)
            {
                case 0:
                    return 4;
                case 1:
                    return 4;
                case 2:
                    return 20;
                case 3:
                    return 11;
                case 4:
                    return 11;
                case 5:
                    return 8;
                case 6:
                    return 8;
                case 7:
                    return 8;
                case 8:
                    return 4;
                case 9:
                    return 7;
                case 10:
                    return 8;
                case 11:
                    return 4;
                case 12:
                    return 7;
                case 13:
                    return 22;
                default:
                    return 0;
            }
        }

        /// <summary>
        ///     This function returns the value of a field given its field number
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return FromYear;
                case 1:
                    return ToYear;
                case 2:
                    return LedgerCode;
                case 3:
                    return AmountBudgeted;
                case 4:
                    return ActualSpending;
                case 5:
                    return FromDate;
                case 6:
                    return ToDate;
                case 7:
                    return CreatedDate;
                case 8:
                    return CreatedTime;
                case 9:
                    return CreatedID;
                case 10:
                    return ModifiedDate;
                case 11:
                    return ModifiedTime;
                case 12:
                    return ModifiedID;
                case 13:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        ///     This function assigns a value to a field given the field number
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    FromYear = fieldValue;
                    break;
                case 1:
                    ToYear = fieldValue;
                    break;
                case 2:
                    LedgerCode = fieldValue;
                    break;
                case 3:
                    AmountBudgeted = fieldValue;
                    break;
                case 4:
                    ActualSpending = fieldValue;
                    break;
                case 5:
                    FromDate = fieldValue;
                    break;
                case 6:
                    ToDate = fieldValue;
                    break;
                case 7:
                    CreatedDate = fieldValue;
                    break;
                case 8:
                    CreatedTime = fieldValue;
                    break;
                case 9:
                    CreatedID = fieldValue;
                    break;
                case 10:
                    ModifiedDate = fieldValue;
                    break;
                case 11:
                    ModifiedTime = fieldValue;
                    break;
                case 12:
                    ModifiedID = fieldValue;
                    break;
                case 13:
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        ///     This function clears all the fields.
        /// </summary>
        public void tClearRec()
        {
            // With AutoTrimFields off, cleared fields hold spaces of full field length; with it
            // on, they hold an empty string.
            for (short a = 0; a <= tFieldCount - 1; a++)
            {
                tSetFieldValue(a, string.Empty);
            }
        }

        /// <summary>
        ///     This function allows an instance of the structure to be cloned from another structure by simply passing the other
        ///     structure to this subrutine
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // A null source, a different class name or any exception while reading leaves this
                // record blank rather than unchanged. Only the simple type name is compared, and
                // values pass through this instance's setters, so its own AutoTrimFields applies.
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                tRecBuffer = string.Empty;
            }
        }

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Will trim new field to length of field, if AutoTrim is ON
            if (_autoTrimFields)
            {
                // Trim also removes leading spaces, so " 2024" is stored as "2024" and any value
                // that had leading spaces moves left in the buffer.
                return fieldValue.Trim();
            }

            return fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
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
            // Position is one-based; -1 means no more fields can be read.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            var returnValue = string.Empty;
            try
            {
                // NextStartField will be set to -1 by this function when subsequent calls, may be made for additional substring
                // requests, when no substr is available
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when fewer than fieldLength characters remain. The
                        // catch then returns empty and sets -1, so the partial field and every
                        // later field come back empty. A null or empty buffer blanks all fourteen
                        // fields.
                        returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);

                        // Ending exactly at the last character also stops later reads without an
                        // exception.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        returnValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }

            return returnValue;
        }

        private string GetRecord(short smallestLength)
        {
            // if Length is smaller than smallest field provided then pad that length
            var returnValue = string.Empty;
            // Pads only up to smallestLength. A longer record is returned uncut.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnValue = _recordToBuild;
                }
            }
            else
            {
                returnValue = _recordToBuild;
            }

            return returnValue;
        }
    }
}
