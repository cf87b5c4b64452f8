/*
 * Holds one record of 21 text fields in a fixed layout of 165 characters, and converts it to and
 * from a single string. Each field property cuts longer input to the field's width; other input is
 * padded with spaces, or trimmed when AutoTrimFields is on. Reading tRecBuffer walks the indices
 * through tFieldName, tGetFieldValue and tFieldLength and appends each padded value to a build
 * buffer. Writing it resets a one-based cursor, cuts the string into consecutive slices of those
 * widths and passes each slice to tSetFieldValue. The index switches, _fieldCount and
 * _fixedRecordLength must agree for the two directions to line up.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class SweetPAYString : IDisposable, IZalveroCommonObject
    {
    #region Private Members

        private bool _disposed;

        /// <summary>
        /// When true, field setters trim values instead of padding them to width; changing it
        /// through AutoTrimFields reformats every stored value.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Parse state for the tRecBuffer setter: the string being cut, and the one-based position
        /// of the next unread character, or -1 once the end is passed or a slice fails. Both live
        /// on the instance, so parses that overlap on one object would share the cursor.
        /// </summary>
        private string _recordToSplit;
        private Int16 _nextStartField;

        /// <summary>
        /// Build buffer for the tRecBuffer getter, reset by PrepAddToRecord, appended to by
        /// AddToRecord and returned through GetRecord.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// 165 is the sum of the 21 widths in tFieldLength (3 + 1 + 15 + ... + 3), so a built
        /// record fills it exactly; it must change together with any width.
        /// </summary>
        private Int16 _fixedRecordLength = 165;
        /// <summary>
        /// Number of indices walked by tRecBuffer and tClearRec; it must equal the number of cases,
        /// 0 to 20, in each index switch.
        /// </summary>
        private Int32 _fieldCount = 21;

        /// <summary>
        /// Values start as empty strings rather than padded ones, but the tRecBuffer getter pads
        /// each one to width, so a new record still serializes to 165 spaces.
        /// </summary>
        private string _recordType = String.Empty;
        private string _inHouseUse = String.Empty;
        private string _callNumber = String.Empty;
        private string _leg = String.Empty;
        private string _patientRank = String.Empty;
        private string _companyID = String.Empty;
        private string _creditID = String.Empty;
        private string _amount = String.Empty;
        private string _receivedDate = String.Empty;
        private string _receiptNumber = String.Empty;
        private string _payorID = String.Empty;
        private string _checkNumber = String.Empty;
        private string _checkDate = String.Empty;
        private string _depositDate = String.Empty;
        private string _accountPeriodID = String.Empty;
        private string _logDate = String.Empty;
        private string _userID = String.Empty;
        private string _printableYN = String.Empty;
        private string _future1 = String.Empty;
        private string _activeYN = String.Empty;
        private string _seriesNumber = String.Empty;

    #endregion


    #region Public Members

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set 
            { 
                _autoTrimFields = value;
                // The flag is set first because this line serializes the record and parses it
                // straight back, which sends every value through its setter under the new rule.
                // Turning trimming on changes a CallNumber stored as 'AB' plus 13 spaces into
                // 'AB'; turning it off pads it back to 15 characters.
                this.tRecBuffer = this.tRecBuffer;
            }
        }


        public Int32 tFieldCount
        {
            get { return _fieldCount; }
        }

        public Int16 tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        public string tRecBuffer
        {
            get
            {
                string workingRecord = String.Empty;

                // Starts an empty buffer; without it a second read would append to the previous
                // record.
                this.PrepAddToRecord();

                for (Int16 index = 0; index <= this.tFieldCount - 1; index++)
                {
                    if (this.tFieldName(index) != "VarPortion")
                    {
                        // Each value is padded to its width here, so a trimmed empty Leg still
                        // takes one character and later fields keep their offsets; the -1 width
                        // makes AddToRecord append the padded text unchanged.
                        this.AddToRecord(this.tGetFieldValue(index).PadRight(this.tFieldLength(index)), -1);
                    }
                    else if (this.tFieldName(index) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(index), -1);
                    }
                }

                // With every field padded to width, the buffer already holds 165 characters.
                // GetRecord only pads a shorter buffer and never cuts a longer one.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Resets the cursor to position 1 over the new string; the loop must take fields
                // in index order because each GetField continues where the previous one stopped.
                this.PrepGetField(value);

                for (Int16 index = 0; index <= this.tFieldCount - 1; index++)
                {
                    if (this.tFieldName(index) != "VarPortion")
                    {
                        // A 100-character input fills fields 0 to 10, up to position 88.
                        // CheckNumber would then need positions 89 to 103, so Substring throws,
                        // GetField returns empty and sets the cursor to -1, and fields 11 to 20
                        // are all set from empty strings. A null input fails on the first slice in
                        // the same way. Characters past 165 are ignored.
                        this.tSetFieldValue(index, this.GetField(this.tFieldLength(index)));
                    }
                    else if (this.tFieldName(index) == "VarPortion")
                    {
                        this.tSetFieldValue(index, this.GetField(-1));
                    }
                }
            }
        }

        //******************************************************************************


        public string RecordType
        {
            get { return _recordType; }
            set
            {
                // Longer input is cut to its first three characters as they are, with no trim even
                // when AutoTrimFields is on; only input of width or less goes through
                // GetAutoTrimmedField. So ' ABC' becomes ' AB', while ' AB' becomes 'AB' when
                // trimming. A null value throws on the Length check.
                if (value.Length > 3)
                {
                    _recordType = value.Substring(0, 3);
                }
                else
                {
                    _recordType = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string InHouseUse
        {
            get { return _inHouseUse; }
            set
            {
                // One-character fields keep only the first character of longer input; an empty
                // value becomes a single space unless trimming is on.
                if (value.Length > 1)
                {
                    _inHouseUse = value.Substring(0, 1);
                }
                else
                {
                    _inHouseUse = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string CallNumber
        {
            get { return _callNumber; }
            set
            {
                // With width 15, a 20-character call number keeps its first 15 characters, and a
                // 9-character one gets 6 trailing spaces unless trimming is on.
                if (value.Length > 15)
                {
                    _callNumber = value.Substring(0, 15);
                }
                else
                {
                    _callNumber = this.GetAutoTrimmedField(value, 15);
                }
            }
        }

        public string Leg
        {
            get { return _leg; }
            set
            {
                if (value.Length > 1)
                {
                    _leg = value.Substring(0, 1);
                }
                else
                {
                    _leg = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string PatientRank
        {
            get { return _patientRank; }
            set
            {
                if (value.Length > 1)
                {
                    _patientRank = value.Substring(0, 1);
                }
                else
                {
                    _patientRank = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string CompanyID
        {
            get { return _companyID; }
            set
            {
                if (value.Length > 11)
                {
                    _companyID = value.Substring(0, 11);
                }
                else
                {
                    _companyID = this.GetAutoTrimmedField(value, 11);
                }
            }
        }

        public string CreditID
        {
            get { return _creditID; }
            set
            {
                if (value.Length > 11)
                {
                    _creditID = value.Substring(0, 11);
                }
                else
                {
                    _creditID = this.GetAutoTrimmedField(value, 11);
                }
            }
        }

        public string Amount
        {
            get { return _amount; }
            set
            {
                // The amount is kept as text and not parsed. Width 11 covers digits, sign and
                // separator together, so '12345678.901' (12 characters) is stored as
                // '12345678.90'.
                if (value.Length > 11)
                {
                    _amount = value.Substring(0, 11);
                }
                else
                {
                    _amount = this.GetAutoTrimmedField(value, 11);
                }
            }
        }

        public string ReceivedDate
        {
            get { return _receivedDate; }
            set
            {
                // Only the length is enforced; no date format is checked, so any 8 characters are
                // kept.
                if (value.Length > 8)
                {
                    _receivedDate = value.Substring(0, 8);
                }
                else
                {
                    _receivedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string ReceiptNumber
        {
            get { return _receiptNumber; }
            set
            {
                if (value.Length > 15)
                {
                    _receiptNumber = value.Substring(0, 15);
                }
                else
                {
                    _receiptNumber = this.GetAutoTrimmedField(value, 15);
                }
            }
        }

        public string PayorID
        {
            get { return _payorID; }
            set
            {
                if (value.Length > 11)
                {
                    _payorID = value.Substring(0, 11);
                }
                else
                {
                    _payorID = this.GetAutoTrimmedField(value, 11);
                }
            }
        }

        public string CheckNumber
        {
            get { return _checkNumber; }
            set
            {
                if (value.Length > 15)
                {
                    _checkNumber = value.Substring(0, 15);
                }
                else
                {
                    _checkNumber = this.GetAutoTrimmedField(value, 15);
                }
            }
        }

        public string CheckDate
        {
            get { return _checkDate; }
            set
            {
                if (value.Length > 8)
                {
                    _checkDate = value.Substring(0, 8);
                }
                else
                {
                    _checkDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string DepositDate
        {
            get { return _depositDate; }
            set
            {
                if (value.Length > 8)
                {
                    _depositDate = value.Substring(0, 8);
                }
                else
                {
                    _depositDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string AccountPeriodID
        {
            get { return _accountPeriodID; }
            set
            {
                if (value.Length > 11)
                {
                    _accountPeriodID = value.Substring(0, 11);
                }
                else
                {
                    _accountPeriodID = this.GetAutoTrimmedField(value, 11);
                }
            }
        }

        public string LogDate
        {
            get { return _logDate; }
            set
            {
                if (value.Length > 8)
                {
                    _logDate = value.Substring(0, 8);
                }
                else
                {
                    _logDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string UserID
        {
            get { return _userID; }
            set
            {
                if (value.Length > 11)
                {
                    _userID = value.Substring(0, 11);
                }
                else
                {
                    _userID = this.GetAutoTrimmedField(value, 11);
                }
            }
        }

        public string PrintableYN
        {
            get { return _printableYN; }
            set
            {
                if (value.Length > 1)
                {
                    _printableYN = value.Substring(0, 1);
                }
                else
                {
                    _printableYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string Future1
        {
            get { return _future1; }
            set
            {
                if (value.Length > 11)
                {
                    _future1 = value.Substring(0, 11);
                }
                else
                {
                    _future1 = this.GetAutoTrimmedField(value, 11);
                }
            }
        }

        public string ActiveYN
        {
            get { return _activeYN; }
            set
            {
                if (value.Length > 1)
                {
                    _activeYN = value.Substring(0, 1);
                }
                else
                {
                    _activeYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string SeriesNumber
        {
            get { return _seriesNumber; }
            set
            {
                if (value.Length > 3)
                {
                    _seriesNumber = value.Substring(0, 3);
                }
                else
                {
                    _seriesNumber = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        //******************************************************************************


    #endregion


    #region Public Methods

        public SweetPAYString()
        {
        }


        public void Dispose()
        {
            // Runs the shared disposal step, then tells the garbage collector not to finalize this
            // object.
            this.Dispose(true);

            GC.SuppressFinalize(this);
        }


        private void Dispose(bool disposing)
        {
            // Only sets the flag; a second call finds it set and does nothing, whatever disposing
            // is.
            if (!_disposed)
            {
                _disposed = true;
            }
        }


        /// <summary>
        /// Maps an index from 0 to 20 to the name of the matching property; any other index gives
        /// an empty string. The tRecBuffer loops call it for every field they read or write.
        /// </summary>
        public string tFieldName(short fieldNumber)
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
                    return "CompanyID";

                case 6:
                    return "CreditID";

                case 7:
                    return "Amount";

                case 8:
                    return "ReceivedDate";

                case 9:
                    return "ReceiptNumber";

                case 10:
                    return "PayorID";

                case 11:
                    return "CheckNumber";

                case 12:
                    return "CheckDate";

                case 13:
                    return "DepositDate";

                case 14:
                    return "AccountPeriodID";

                case 15:
                    return "LogDate";

                case 16:
                    return "UserID";

                case 17:
                    return "PrintableYN";

                case 18:
                    return "Future1";

                case 19:
                    return "ActiveYN";

                case 20:
                    return "SeriesNumber";

				default:
					return String.Empty;

            }
        }


        /// <summary>
        /// Inverse of tFieldName. The string switch is exact and case-sensitive, so 'amount'
        /// returns -1 like any unknown name. If -1 is passed on, the index methods return an empty
        /// value, zero width and zero start, and tSetFieldValue ignores it.
        /// </summary>
        public Int16 tFieldByName(string fieldName)
        {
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

                case "CompanyID":
                    return 5;

                case "CreditID":
                    return 6;

                case "Amount":
                    return 7;

                case "ReceivedDate":
                    return 8;

                case "ReceiptNumber":
                    return 9;

                case "PayorID":
                    return 10;

                case "CheckNumber":
                    return 11;

                case "CheckDate":
                    return 12;

                case "DepositDate":
                    return 13;

                case "AccountPeriodID":
                    return 14;

                case "LogDate":
                    return 15;

                case "UserID":
                    return 16;

                case "PrintableYN":
                    return 17;

                case "Future1":
                    return 18;

                case "ActiveYN":
                    return 19;

                case "SeriesNumber":
                    return 20;

                default:
                    return -1;
            }
        }

        //******************************************************************************


        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            // Zero-based offset of each field, equal to the sum of the widths before it:
            // CallNumber starts at 3 + 1 = 4, and SeriesNumber at 162, ending at 165. The
            // tRecBuffer parse walks widths in order and does not read these offsets, so after any
            // width change this table has to be updated separately to stay consistent. An unknown
            // index gives 0, the same as field 0.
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
                    return 32;


                case 7:
                    return 43;


                case 8:
                    return 54;


                case 9:
                    return 62;


                case 10:
                    return 77;


                case 11:
                    return 88;


                case 12:
                    return 103;


                case 13:
                    return 111;


                case 14:
                    return 119;


                case 15:
                    return 130;


                case 16:
                    return 138;


                case 17:
                    return 149;


                case 18:
                    return 150;


                case 19:
                    return 161;


                case 20:
                    return 162;

				default:
					return 0;
            }
        }

        //******************************************************************************


        public Int16 tFieldLength(Int16 fieldNumber)
        {
            // Widths in characters. The property setters repeat the same widths as literals, so
            // both must change together; a setter allowing more than its slot would lengthen the
            // built record and shift every later field.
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
                    return 11;


                case 6:
                    return 11;


                case 7:
                    return 11;


                case 8:
                    return 8;


                case 9:
                    return 15;


                case 10:
                    return 11;


                case 11:
                    return 15;


                case 12:
                    return 8;


                case 13:
                    return 8;


                case 14:
                    return 11;


                case 15:
                    return 8;


                case 16:
                    return 11;


                case 17:
                    return 1;


                case 18:
                    return 11;


                case 19:
                    return 1;


                case 20:
                    return 3;

				// An unknown index gives width 0, which GetField treats as open-ended, reading the
				// rest of the string.
				default:
					return 0;
            }
        }

        //******************************************************************************


        public string tGetFieldValue(Int16 fieldNumber)
        {
            // Returns the value as stored: padded or trimmed according to AutoTrimFields at the
            // time it was set. An unknown index gives an empty string.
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
                    return this.CompanyID;


                case 6:
                    return this.CreditID;


                case 7:
                    return this.Amount;


                case 8:
                    return this.ReceivedDate;


                case 9:
                    return this.ReceiptNumber;


                case 10:
                    return this.PayorID;


                case 11:
                    return this.CheckNumber;


                case 12:
                    return this.CheckDate;


                case 13:
                    return this.DepositDate;


                case 14:
                    return this.AccountPeriodID;


                case 15:
                    return this.LogDate;


                case 16:
                    return this.UserID;


                case 17:
                    return this.PrintableYN;


                case 18:
                    return this.Future1;


                case 19:
                    return this.ActiveYN;


                case 20:
                    return this.SeriesNumber;

				default:
					return string.Empty;
            }
        }

        //******************************************************************************


        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Goes through the public setters, so cutting, padding and trimming all apply. An
            // index that matches no case drops the value.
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
                    this.CompanyID = fieldValue;
                    break;


                case 6:
                    this.CreditID = fieldValue;
                    break;


                case 7:
                    this.Amount = fieldValue;
                    break;


                case 8:
                    this.ReceivedDate = fieldValue;
                    break;


                case 9:
                    this.ReceiptNumber = fieldValue;
                    break;


                case 10:
                    this.PayorID = fieldValue;
                    break;


                case 11:
                    this.CheckNumber = fieldValue;
                    break;


                case 12:
                    this.CheckDate = fieldValue;
                    break;


                case 13:
                    this.DepositDate = fieldValue;
                    break;


                case 14:
                    this.AccountPeriodID = fieldValue;
                    break;


                case 15:
                    this.LogDate = fieldValue;
                    break;


                case 16:
                    this.UserID = fieldValue;
                    break;


                case 17:
                    this.PrintableYN = fieldValue;
                    break;


                case 18:
                    this.Future1 = fieldValue;
                    break;


                case 19:
                    this.ActiveYN = fieldValue;
                    break;


                case 20:
                    this.SeriesNumber = fieldValue;
                    break;
            }
        }

        //******************************************************************************


        public void tClearRec()
        {
            // Each field is set from an empty string, so it ends up as spaces of its width, or
            // empty when trimming is on.
            for (Int16 index = 0; index <= this.tFieldCount - 1; index++)
            {
                this.tSetFieldValue(index, String.Empty);
            }
        }

        //******************************************************************************


        public void tClone(object sourceRecObj)
        {
            // Copies by round trip: the source's tRecBuffer is read and parsed here, so values are
            // reformatted under this instance's AutoTrimFields setting rather than copied as
            // stored.
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only simple type names, not namespaces. A null or differently named
                    // source clears this record by parsing an empty string, whose first slice
                    // fails and leaves every field empty.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The PropertyInfo is taken from this type and invoked on the source; any
                        // exception from that call reaches the catch below.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        this.tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    this.tRecBuffer = String.Empty;
                }
            }
            catch (Exception ex)
            {
				// The message goes only to debug output, then the record is cleared by parsing an
				// empty string.
				System.Diagnostics.Debug.WriteLine(ex.Message);

                this.tRecBuffer = String.Empty;
            }
        }

    #endregion


    #region Private Methods

        /// <summary>
        /// Reached only for values no longer than the width. Trim removes leading as well as
        /// trailing whitespace, so ' 42' becomes '42'. Without trimming, the value is padded on the
        /// right to exactly fieldLength characters.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (this._autoTrimFields)
            {
                return (fieldValue.Trim());
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }


        /// <summary>
        /// Must run before the AddToRecord calls of each build.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }


        /// <summary>
        /// A positive fieldLength pads the piece before it is appended. Zero or negative appends it
        /// unchanged, which is how the tRecBuffer getter calls it, since it pads each value itself.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }


        private void PrepGetField(
            string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is one-based, so GetField subtracts 1 before each Substring.
            _nextStartField = 1;
        }


        private string GetField(
            short fieldLength)
        {
            string retValue = String.Empty;

            try
            {
                // A cursor of -1 means the end was passed or a slice failed; every later call then
                // returns an empty string without reading the input.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Leg is read with the cursor at 20, so Substring(19, 1) takes the
                        // character at zero-based offset 19 and the cursor moves on to 21.
                        retValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);

                        _nextStartField += fieldLength;

                        // Once the cursor passes the last character the parse is closed: after a
                        // full 165-character record it reaches 166 and becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Zero or negative width takes everything from the cursor to the end and
                        // closes the parse.
                        retValue = _recordToSplit.Substring(_nextStartField - 1);

                        _nextStartField = -1;
                    }
                }
            }
            catch (Exception ex)
            {
				// A slice that runs past the end of a short record, or a null input, lands here.
				// The failure is logged and the parse stops, so this field and every later one
				// read as empty.
				System.Diagnostics.Debug.WriteLine(ex.Message);

                _nextStartField = -1;

                return String.Empty;
            }

            return retValue;
        }


        private string GetRecord(
            short smallestLength)
        {
            string retValue = String.Empty;

            // Pads a short build out to smallestLength; the Substring after PadRight keeps exactly
            // that many characters. A build at or above the length, or a length of zero or less,
            // is returned unchanged, so a record is never shortened here.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    retValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    retValue = _recordToBuild;
                }
            }
            else
            {
                retValue = _recordToBuild;
            }

            return retValue;
        }

    #endregion
    }
}
