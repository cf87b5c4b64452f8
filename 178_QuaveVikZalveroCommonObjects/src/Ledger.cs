using System;
using System.Linq;


namespace QuaveVik.Zalvero.Common.Objects
{
    #region Using Directives

    using System;

    #endregion


    /// <summary>
    /// The "Ledger" object for ZALVERO Objects.
    /// </summary>
    /// <remarks>
    /// Inherits From <see cref="IZalveroCommonObject"/>.
    /// </remarks>
    [Serializable()]
    public class Ledger : IDisposable, IZalveroCommonObject
    {

        #region Local Variables

        /// <summary>
        /// Each Ledger holds one 157-character fixed-width record as 16 text fields. The layout
        /// lives in the parallel switches below (name, ordinal, start position, length, get, set)
        /// together with _fieldCount and _fixedRecordLength. Adding, removing or resizing a field
        /// means changing all of them together, because tRecBuffer walks ordinals 0 to _fieldCount
        /// - 1 and cuts the input by tFieldLength in that order.
        /// </summary>
        private bool _disposed;

        #endregion


        #region Constructor / Destructor

        /// <summary>
        /// Construct a new instance of the Ledger object.
        /// </summary>
        public Ledger()
        {
        }

        /// <summary>
        /// Implementation of IDisposable Interface, forces object shut-down.
        /// </summary>
        /// <seealso cref="IZalveroCommonObject"/>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Private implementation of IDisposable Interface
        /// </summary>
        /// <param name="disposing"> A Boolean value indicating whether or not to dispose of object.</param>
        private void Dispose(bool disposing)
        {
            // The flag makes a second Dispose call do nothing further.
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion


        #region Local Variables

        //
        // AutoTrimFields property defines how get/set RecordLength property will behave
        //
        private bool _autoTrimFields = false;

        //
        // Internal string used to decide where RecordLength field splitting will take place
        //
        private string _recordToSplit;

        //
        // Internal integer used to track 1st character of field in decomposed RecordLength,
        // and to use to test for EOF
        //
        private short _nextStartField;

        //
        // Internal string used to track building the output RecordLength
        //
        private string _recordToBuild;

        //
        // Internal maximum fixed portion length.  Fixed at compile time.
        //
        private short _fixedRecordLength = 157;

        //
        // Determines the number of fields in the record.  Fixed at compile time.
        //
        private int _fieldCount = 16;

        //
        // LEDGER_CODE  AS STRING * 20   <<==== ZALVERO Template ledgers.asc
        //
        private string _ledgerCode = string.Empty;

        //
        // LEDGER_DESC  AS STRING * 30   <<==== ZALVERO Template ledgers.asc
        //
        private string _ledgerDesc = string.Empty;

        //
        // LEDGER_CURR_ACTUALS_RSET  AS STRING * 11   <<==== ZALVERO Template ledgers.asc
        //
        private string _ledgerCurrActuals_RSet = string.Empty;

        //
        // LEDGER_CURR_BUDGET_RSET  AS STRING * 11   <<==== ZALVERO Template ledgers.asc
        //
        private string _ledgerCurrBudget_RSet = string.Empty;

        //
        // LEDGER_PREV_ACTUALS_RSET  AS STRING * 11   <<==== ZALVERO Template ledgers.asc
        //
        private string _ledgerPrevActuals_RSet = string.Empty;

        //
        // LEDGER_PREV_BUDGET_RSET  AS STRING * 11   <<==== ZALVERO Template ledgers.asc
        //
        private string _ledgerPrevBudget_RSet = string.Empty;

        //
        // LEDGER_NEXT_BUDGET_RSET  AS STRING * 11   <<==== ZALVERO Template ledgers.asc
        //
        private string _ledgerNextBudget_RSet = string.Empty;

        //
        // LEDGER_TYPE  AS STRING * 1   <<==== ZALVERO Template ledgers.asc
        //
        private string _ledgerType = string.Empty;

        //
        // AorI  AS STRING * 1   <<==== ZALVERO Template ledgers.asc
        //
        private string _aorI = string.Empty;

        //
        // CreatedDate  AS STRING * 8   <<==== ZALVERO Template ledgers.asc
        //
        private string _createdDate = string.Empty;

        //
        // CreatedTime  AS STRING * 4   <<==== ZALVERO Template ledgers.asc
        //
        private string _createdTime = string.Empty;

        //
        // CreatedID  AS STRING * 7   <<==== ZALVERO Template ledgers.asc
        //
        private string _createdID = string.Empty;

        //
        // ModifiedDate  AS STRING * 8   <<==== ZALVERO Template ledgers.asc
        //
        private string _modifiedDate = string.Empty;

        //
        // ModifiedTime  AS STRING * 4   <<==== ZALVERO Template ledgers.asc
        //
        private string _modifiedTime = string.Empty;

        //
        // ModifiedID  AS STRING * 7   <<==== ZALVERO Template ledgers.asc
        //
        private string _modifiedID = string.Empty;

        //
        // Filler  AS STRING * 12   <<==== ZALVERO Template ledgers.asc
        //
        private string _filler = string.Empty;

        #endregion


        #region Object Members

        /// <summary>
        /// Set this property to true to make the Record Length property put in fields
        /// that are trimmed. The default value of this property is false which
        /// returns each field as a string exactly as the padded length of the field.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The flag must change before the round trip below, because the field setters read
                // it when the values are written back.
                _autoTrimFields = value;
                // Reading tRecBuffer pads every field to its width, and writing it back runs each
                // field through its setter again. Stored values therefore switch at once between
                // padded and trimmed form. Example: with trimming turned on, a LedgerCode of "AB"
                // plus 18 spaces becomes "AB"; turned off again, it is padded back to 20. Trim
                // also drops leading spaces, and padding never restores them.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Returns the number of fields in this entity
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Returns the length of the fixed portion of the record.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Gets or sets the entire record as one string.  On output every field is padded
        /// to its defined length; on input the string is split into the fields by length.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                // No name returned by tFieldName equals "VarPortion", so every field here is
                // padded to its fixed width. AddToRecord gets -1 because the padding is already
                // done.
                for (short n = 0; n <= tFieldCount - 1; n++)
                {
                    if (tFieldName(n) != "VarPortion")
                        AddToRecord(tGetFieldValue(n).PadRight(tFieldLength(n)), -1);
                    else
                        AddToRecord(tGetFieldValue(n), -1);
                }
                // Setters cap each field at its width, so the build is 157 characters: 20 + 30 + 5
                // × 11 + 1 + 1 + 8 + 4 + 7 + 8 + 4 + 7 + 12. This holds even with AutoTrimFields
                // on, since the PadRight above restores each width. GetRecord only pads a shorter
                // build and never cuts a longer one.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the read cursor to the first character. Without it, fields would be cut
                // from wherever the previous parse stopped.
                PrepGetField(value);
                for (short n = 0; n <= tFieldCount - 1; n++)
                {
                    // Fields are read strictly in ordinal order, each starting where the previous
                    // one ended. A short input leaves the later fields empty. With 100 characters,
                    // fields 0 to 5 fill offsets 0 to 93, but field 6 needs offsets 94 to 104, so
                    // it and every field after it are set from an empty string. Characters past
                    // 157 are ignored. A null record also clears every field, because the failing
                    // Substring is caught in GetField.
                    if (tFieldName(n) != "VarPortion")
                        tSetFieldValue(n, GetField(tFieldLength(n)));
                    else
                        tSetFieldValue(n, GetField(-1));
                }
            }
        }

        /// <summary>
        /// Returns the name of a field corresponding to the given integer index.  If no filed
        /// exists at the given index -- an empty string is returned.
        /// </summary>
        /// <param name="fieldNumber">
        /// The ordinal number of the field whose name you want to retrieve.
        /// </param>
        /// <returns>
        /// The name of the field whose ordinal value is given as the parameter.  Returns an
        /// empty string if fieldNumber is out of the range of valid numbers.
        /// </returns>
        public string tFieldName(short fieldNumber)
        {
            // Ordinals here must match those in every other switch of this class. An unknown
            // number gives an empty name.
            switch (fieldNumber)
            {
                case 0: // LedgerCode
                    return "LedgerCode";
                case 1: // LedgerDesc
                    return "LedgerDesc";
                case 2: // LedgerCurrActuals_RSet
                    return "LedgerCurrActuals_RSet";
                case 3: // LedgerCurrBudget_RSet
                    return "LedgerCurrBudget_RSet";
                case 4: // LedgerPrevActuals_RSet
                    return "LedgerPrevActuals_RSet";
                case 5: // LedgerPrevBudget_RSet
                    return "LedgerPrevBudget_RSet";
                case 6: // LedgerNextBudget_RSet
                    return "LedgerNextBudget_RSet";
                case 7: // LedgerType
                    return "LedgerType";
                case 8: // AorI
                    return "AorI";
                case 9: // CreatedDate
                    return "CreatedDate";
                case 10: // CreatedTime
                    return "CreatedTime";
                case 11: // CreatedID
                    return "CreatedID";
                case 12: // ModifiedDate
                    return "ModifiedDate";
                case 13: // ModifiedTime
                    return "ModifiedTime";
                case 14: // ModifiedID
                    return "ModifiedID";
                case 15: // Filler
                    return "Filler";                                                            
                default:
                    return string.Empty;
            }
        }


        /// <summary>
        /// Returns the index of the field corresponding to the given string name.  If no filed
        /// exists with the given index -- -1 is returned.
        /// </summary>
        /// <param name="fieldName">
        /// The name of the field whose ordinal value you want to retrieve.
        /// </param>
        /// <returns></returns>
        public short tFieldByName(string fieldName)
        {
            // The match is exact and case-sensitive. A null name falls to default and returns -1,
            // as C# string switches do.
            switch (fieldName)
            {
                case "LedgerCode":
                    return 0;
                case "LedgerDesc":
                    return 1;
                case "LedgerCurrActuals_RSet":
                    return 2;
                case "LedgerCurrBudget_RSet":
                    return 3;
                case "LedgerPrevActuals_RSet":
                    return 4;
                case "LedgerPrevBudget_RSet":
                    return 5;
                case "LedgerNextBudget_RSet":
                    return 6;
                case "LedgerType":
                    return 7;
                case "AorI":
                    return 8;
                case "CreatedDate":
                    return 9;
                case "CreatedTime":
                    return 10;
                case "CreatedID":
                    return 11;
                case "ModifiedDate":
                    return 12;
                case "ModifiedTime":
                    return 13;
                case "ModifiedID":
                    return 14;
                case "Filler":
                    return 15;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Returns the offset position of a field corresponding to the given integer index.  If
        /// no field exists at the given index -- zero is returned.
        /// </summary>
        /// <param name="fieldNumber">
        /// The ordinal number of the field whose position you want to retrieve.
        /// </param>
        /// <returns>
        /// The position of the field whose ordinal value is given as the parameter.
        /// Returns zero if fieldNumber is out of the range of valid numbers.
        /// </returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Offsets are zero-based, and each one is the sum of the lengths before it. For
            // example, LedgerCurrBudget_RSet starts at 61 = 20 + 30 + 11. An unknown number also
            // returns 0, the same as field 0, so check tFieldName before relying on a zero.
            switch (fieldNumber)
            {
                case 0: // LedgerCode
                    return 0;
                case 1: // LedgerDesc
                    return 20;
                case 2: // LedgerCurrActuals_RSet
                    return 50;
                case 3: // LedgerCurrBudget_RSet
                    return 61;
                case 4: // LedgerPrevActuals_RSet
                    return 72;
                case 5: // LedgerPrevBudget_RSet
                    return 83;
                case 6: // LedgerNextBudget_RSet
                    return 94;
                case 7: // LedgerType
                    return 105;
                case 8: // AorI
                    return 106;
                case 9: // CreatedDate
                    return 107;
                case 10: // CreatedTime
                    return 115;
                case 11: // CreatedID
                    return 119;
                case 12: // ModifiedDate
                    return 126;
                case 13: // ModifiedTime
                    return 134;
                case 14: // ModifiedID
                    return 138;
                case 15: // Filler
                    return 145;
                default:
                    return 0;
            }
        }


        /// <summary>
        /// Returns the length of a field corresponding to the given integer index.  If
        /// no field exists at the given index -- zero is returned.
        /// </summary>
        /// <param name="fieldNumber">
        /// The ordinal number of the field whose length you want to retrieve.
        /// </param>
        /// <returns>
        /// The length of the field whose ordinal value is given as the parameter.
        /// Returns zero if fieldNumber is out of the range of valid numbers.
        /// </returns>
        public short tFieldLength(short fieldNumber)
        {
            // These lengths must add up to _fixedRecordLength (157). tRecBuffer uses them both to
            // pad on output and to cut on input. A zero length passed to GetField takes the whole
            // remainder, which is why tRecBuffer loops only up to _fieldCount.
            switch (fieldNumber)
            {
                case 0: // LedgerCode
                    return 20;
                case 1: // LedgerDesc
                    return 30;
                case 2: // LedgerCurrActuals_RSet
                    return 11;
                case 3: // LedgerCurrBudget_RSet
                    return 11;
                case 4: // LedgerPrevActuals_RSet
                    return 11;
                case 5: // LedgerPrevBudget_RSet
                    return 11;
                case 6: // LedgerNextBudget_RSet
                    return 11;
                case 7: // LedgerType
                    return 1;
                case 8: // AorI
                    return 1;
                case 9: // CreatedDate
                    return 8;
                case 10: // CreatedTime
                    return 4;
                case 11: // CreatedID
                    return 7;
                case 12: // ModifiedDate
                    return 8;
                case 13: // ModifiedTime
                    return 4;
                case 14: // ModifiedID
                    return 7;
                case 15: // Filler
                    return 12;
                default:
                    return 0;
            }
        }


        /// <summary>
        /// Returns the value stored in a field corresponding to the given integer index.  If
        /// no field exists at the given index -- an empty string is returned.
        /// </summary>
        /// <param name="fieldNumber">
        /// The ordinal number of the field whose value you want to retrieve.
        /// </param>
        /// <returns>
        /// The value of the field whose ordinal value is given as the parameter.
        /// Returns an empty string if fieldNumber is out of the range of valid numbers.
        /// </returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the value as stored: padded to full width when AutoTrimFields is off,
            // trimmed when it is on.
            switch (fieldNumber)
            {
                case 0: // LedgerCode
                    return this.LedgerCode;
                case 1: // LedgerDesc
                    return this.LedgerDesc;
                case 2: // LedgerCurrActuals_RSet
                    return this.LedgerCurrActuals_RSet;
                case 3: // LedgerCurrBudget_RSet
                    return this.LedgerCurrBudget_RSet;
                case 4: // LedgerPrevActuals_RSet
                    return this.LedgerPrevActuals_RSet;
                case 5: // LedgerPrevBudget_RSet
                    return this.LedgerPrevBudget_RSet;
                case 6: // LedgerNextBudget_RSet
                    return this.LedgerNextBudget_RSet;
                case 7: // LedgerType
                    return this.LedgerType;
                case 8: // AorI
                    return this.AorI;
                case 9: // CreatedDate
                    return this.CreatedDate;
                case 10: // CreatedTime
                    return this.CreatedTime;
                case 11: // CreatedID
                    return this.CreatedID;
                case 12: // ModifiedDate
                    return this.ModifiedDate;
                case 13: // ModifiedTime
                    return this.ModifiedTime;
                case 14: // ModifiedID
                    return this.ModifiedID;
                case 15: // Filler
                    return this.Filler;                                        
                default:
                    return string.Empty;
            }
        }


        /// <summary>
        /// Sets the value of a field corresponding to the given integer index. If
        /// no field exists at the given index -- no change is applied.
        /// </summary>
        /// <param name="fieldNumber">
        /// The ordinal number of the field whose value you want to set
        /// </param>
        /// <param name="fieldValue">
        /// The value to set on the field
        /// </param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Unknown numbers change nothing. Each value goes through the matching property
            // setter, so it is cut, padded or trimmed exactly like a direct assignment. A null
            // value throws at the setter's Length check.
            switch (fieldNumber)
            {
                case 0: // LedgerCode
                    this.LedgerCode = fieldValue;
                    break;
                case 1: // LedgerDesc
                    this.LedgerDesc = fieldValue;
                    break;
                case 2: // LedgerCurrActuals_RSet
                    this.LedgerCurrActuals_RSet = fieldValue;
                    break;
                case 3: // LedgerCurrBudget_RSet
                    this.LedgerCurrBudget_RSet = fieldValue;
                    break;
                case 4: // LedgerPrevActuals_RSet
                    this.LedgerPrevActuals_RSet = fieldValue;
                    break;
                case 5: // LedgerPrevBudget_RSet
                    this.LedgerPrevBudget_RSet = fieldValue;
                    break;
                case 6: // LedgerNextBudget_RSet
                    this.LedgerNextBudget_RSet = fieldValue;
                    break;
                case 7: // LedgerType
                    this.LedgerType = fieldValue;
                    break;
                case 8: // AorI
                    this.AorI = fieldValue;
                    break;
                case 9: // CreatedDate
                    this.CreatedDate = fieldValue;
                    break;
                case 10: // CreatedTime
                    this.CreatedTime = fieldValue;
                    break;
                case 11: // CreatedID
                    this.CreatedID = fieldValue;
                    break;
                case 12: // ModifiedDate
                    this.ModifiedDate = fieldValue;
                    break;
                case 13: // ModifiedTime
                    this.ModifiedTime = fieldValue;
                    break;
                case 14: // ModifiedID
                    this.ModifiedID = fieldValue;
                    break;
                case 15: // Filler
                    this.Filler = fieldValue;
                    break;                                                            
            }
        }


        /// <summary>
        /// Clears the value of every field in the record.
        /// </summary>
        public void tClearRec()
        {
            // With AutoTrimFields off, each field becomes spaces of its full width rather than an
            // empty string; with it on, each becomes empty. Either way, the record built
            // afterwards is 157 spaces.
            for (short n = 0; n <= tFieldCount - 1; n++)
                tSetFieldValue(n, string.Empty);
        }


        /// <summary>
        /// Copies the fields of this record from an Object of the same type.  Copies
        /// either via Clone methods on the Object passed or via testing and error-
        /// handling statements.
        /// </summary>
        /// <param name="sourceRecObj">
        /// An Object which should be of the same type as this object (as opposed to the
        /// "Base Object") whose fields will be copied into this one.
        /// </param>
        public void tClone(object sourceRecObj)
        {
            // Every failure path assigns an empty record, which has the same effect as tClearRec:
            // the first GetField call fails on the empty string, and every field is then set from
            // an empty value.
            try
            {
                if (sourceRecObj != null) // Object exists
                {
                    // Only the short type name is compared, not the namespace or assembly.
                    if (sourceRecObj.GetType().Name == this.GetType().Name) // Is same type of Object
                    {
                        // The property is looked up on this type and read from the source. Any
                        // exception while reading it lands in the catch below and blanks this
                        // record.
                        System.Reflection.PropertyInfo strRecBufferProp = this.GetType().GetProperty("tRecBuffer");

                        // The copy travels through the source's padded record string. This
                        // object's own AutoTrimFields therefore decides whether the copied fields
                        // end up trimmed.
                        this.tRecBuffer = strRecBufferProp.GetValue(sourceRecObj, null).ToString();
                    }
                    else // Not the same type
                        this.tRecBuffer = string.Empty;    // So just clear out all fields by setting the record to blank
                }
                else // No object
                    this.tRecBuffer = string.Empty;    // So just clear out all fields by setting the record to blank
            }
            catch
            {
                // Error encountered -- Just clear out all fields by setting the record to blank
                this.tRecBuffer = string.Empty;
            }
        }

        #endregion


        #region Field Properties

        /// <summary>
        /// LEDGER_CODE, 20 characters.
        /// </summary>
        public string LedgerCode
        {
            get { return _ledgerCode; }
            set
            {
                // A value longer than 20 is cut to its first 20 characters as is, without
                // trimming, even when AutoTrimFields is on. A shorter value is trimmed or padded
                // to 20. A null value throws NullReferenceException here.
                if (value.Length > 20)
                    _ledgerCode = value.Substring(0, 20);
                else
                    _ledgerCode = GetAutoTrimmedField(value, 20);
            }
        }

        /// <summary>
        /// LEDGER_DESC, 30 characters.
        /// </summary>
        public string LedgerDesc
        {
            get { return _ledgerDesc; }
            set
            {
                // Same cut-or-pad rule with a width of 30. Offsets 20 to 49 hold this field.
                if (value.Length > 30)
                    _ledgerDesc = value.Substring(0, 30);
                else
                    _ledgerDesc = GetAutoTrimmedField(value, 30);
            }
        }

        /// <summary>
        /// LEDGER_CURR_ACTUALS_RSET, 11 characters.
        /// </summary>
        public string LedgerCurrActuals_RSet
        {
            get { return _ledgerCurrActuals_RSet; }
            set
            {
                // The five _RSet fields share width 11 and this rule. They are held as text, with
                // no numeric check on the content.
                if (value.Length > 11)
                    _ledgerCurrActuals_RSet = value.Substring(0, 11);
                else
                    _ledgerCurrActuals_RSet = GetAutoTrimmedField(value, 11);
            }
        }

        /// <summary>
        /// LEDGER_CURR_BUDGET_RSET, 11 characters.
        /// </summary>
        public string LedgerCurrBudget_RSet
        {
            get { return _ledgerCurrBudget_RSet; }
            set
            {
                if (value.Length > 11)
                    _ledgerCurrBudget_RSet = value.Substring(0, 11);
                else
                    _ledgerCurrBudget_RSet = GetAutoTrimmedField(value, 11);
            }
        }

        /// <summary>
        /// LEDGER_PREV_ACTUALS_RSET, 11 characters.
        /// </summary>
        public string LedgerPrevActuals_RSet
        {
            get { return _ledgerPrevActuals_RSet; }
            set
            {
                if (value.Length > 11)
                    _ledgerPrevActuals_RSet = value.Substring(0, 11);
                else
                    _ledgerPrevActuals_RSet = GetAutoTrimmedField(value, 11);
            }
        }

        /// <summary>
        /// LEDGER_PREV_BUDGET_RSET, 11 characters.
        /// </summary>
        public string LedgerPrevBudget_RSet
        {
            get { return _ledgerPrevBudget_RSet; }
            set
            {
                if (value.Length > 11)
                    _ledgerPrevBudget_RSet = value.Substring(0, 11);
                else
                    _ledgerPrevBudget_RSet = GetAutoTrimmedField(value, 11);
            }
        }

        /// <summary>
        /// LEDGER_NEXT_BUDGET_RSET, 11 characters.
        /// </summary>
        public string LedgerNextBudget_RSet
        {
            get { return _ledgerNextBudget_RSet; }
            set
            {
                if (value.Length > 11)
                    _ledgerNextBudget_RSet = value.Substring(0, 11);
                else
                    _ledgerNextBudget_RSet = GetAutoTrimmedField(value, 11);
            }
        }

        /// <summary>
        /// LEDGER_TYPE, 1 character.
        /// </summary>
        public string LedgerType
        {
            get { return _ledgerType; }
            set
            {
                // With width 1, any longer value keeps only its first character.
                if (value.Length > 1)
                    _ledgerType = value.Substring(0, 1);
                else
                    _ledgerType = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// AorI, 1 character.
        /// </summary>
        public string AorI
        {
            get { return _aorI; }
            set
            {
                if (value.Length > 1)
                    _aorI = value.Substring(0, 1);
                else
                    _aorI = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// CreatedDate, 8 characters.
        /// </summary>
        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                // Both dates are 8 wide, both times 4 and both IDs 7. Each follows the same
                // cut-or-pad rule.
                if (value.Length > 8)
                    _createdDate = value.Substring(0, 8);
                else
                    _createdDate = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// CreatedTime, 4 characters.
        /// </summary>
        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4)
                    _createdTime = value.Substring(0, 4);
                else
                    _createdTime = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// CreatedID, 7 characters.
        /// </summary>
        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                if (value.Length > 7)
                    _createdID = value.Substring(0, 7);
                else
                    _createdID = GetAutoTrimmedField(value, 7);
            }
        }

        /// <summary>
        /// ModifiedDate, 8 characters.
        /// </summary>
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8)
                    _modifiedDate = value.Substring(0, 8);
                else
                    _modifiedDate = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// ModifiedTime, 4 characters.
        /// </summary>
        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4)
                    _modifiedTime = value.Substring(0, 4);
                else
                    _modifiedTime = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// ModifiedID, 7 characters.
        /// </summary>
        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7)
                    _modifiedID = value.Substring(0, 7);
                else
                    _modifiedID = GetAutoTrimmedField(value, 7);
            }
        }

        /// <summary>
        /// Filler, 12 characters.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                // Filler occupies the last 12 characters, offsets 145 to 156, and is carried
                // through a round trip like any other field.
                if (value.Length > 12)
                    _filler = value.Substring(0, 12);
                else
                    _filler = GetAutoTrimmedField(value, 12);
            }
        }

        #endregion


        #region Local Methods

        /// <summary>
        /// Evaluate the AutoTrimFields private member value and return the fieldValue with
        /// or without string trimming.
        /// </summary>
        /// <param name="fieldValue">
        /// String value of the field.
        /// </param>
        /// <param name="fieldLength">
        /// Length of the fieldValue as defined by the Ledger record.
        /// </param>
        /// <returns>
        /// The fieldValue, either trimmed or in its original length depending on the
        /// AutoTrimFields private member value.
        /// </returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim removes leading as well as trailing whitespace, so "  7" becomes "7" in trimmed
            // mode. PadRight only adds spaces on the right and never shortens, which is why each
            // setter cuts over-long values before calling this.
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }


        /// <summary>
        /// Before using AddToRecord to build a record outside of the recordLength property
        /// for splitting a given record into fields, make sure to call this function
        /// to prepare the private _recordToBuild string.
        /// </summary>
        private void PrepAddToRecord()
        {
            // Must run before the first AddToRecord of a build, since AddToRecord only appends.
            // Skipping it would prefix the previous record to the new one.
            _recordToBuild = string.Empty;
        }


        /// <summary>
        /// Used in the RecordLength property to build output of a properly formatted Record
        /// Length.  Used elsewhere if other formatted fields need to be stashed away.
        /// </summary>
        /// <param name="field">
        /// Field to stash away into _recordToBuild private member
        /// </param>
        /// <param name="fieldLength">
        /// Required field length data for padding purposes.
        /// </param>
        private void AddToRecord(string field, short fieldLength)
        {
            // A zero or negative length appends the text unchanged. tRecBuffer always passes -1
            // because it pads beforehand.
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }


        // Before using GetField to peel off a field for a given record,
        // make sure to call this function to prepare the text.
        /// <summary>
        /// Used in the RecordLength property when parsing an input record.  Private record data
        /// property, but it needs to be minimalized via encapsulation.
        /// </summary>
        /// <param name="entireRecord">
        /// Record to put into the _recordToSplit private member of which sub-fields are to be acquired.
        /// </param>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is one-based; GetField subtracts 1 for Substring.
            _nextStartField = 1;
        }


        /// <summary>
        /// Used in the RecordLength property when parsing an input record.  Private record data
        /// property, but it needs to be minimalized via encapsulation.
        /// </summary>
        /// <param name="fieldLength">
        /// Defines start and end to stash away a sub-field from the _recordToSplit private member.
        /// </param>
        private string GetField(short fieldLength)
        {
            string getFieldResult = string.Empty;

            try
            {
                // A cursor of -1 marks the end of the record. Every later call returns an empty
                // string without reading the input.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when fewer than fieldLength characters remain, so a
                        // partial trailing field is never returned. The catch below yields an
                        // empty string instead.
                        getFieldResult = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // For example, a 157-character record leaves the cursor at 158 after
                        // Filler. That is past the end, so it becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        // A length of zero or less takes everything left in the record and ends
                        // the parse.
                        getFieldResult = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Setup to prevent looping on error
                _nextStartField = -1;
                // Also reached for a null record. Because the cursor is now -1, every remaining
                // field comes back empty.
                return string.Empty;
            }

            return getFieldResult;
        }


        /// <summary>
        /// Used in the RecordLength property when parsing an output record.  Private record data
        /// property, but it needs to be minimalized via encapsulation.
        /// </summary>
        /// <param name="smallestLength">
        /// Make the _recordToBuild private member this size as a minimum.
        /// </param>
        private string GetRecord(short smallestLength)
        {
            string getRecordResult = string.Empty;

            // A shorter build is padded with spaces to smallestLength. A build that is already
            // that long or longer is returned whole, not cut.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    getRecordResult = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    getRecordResult = _recordToBuild;
            }
            else
                getRecordResult = _recordToBuild;

            return getRecordResult;
        }

        #endregion
    }
}
