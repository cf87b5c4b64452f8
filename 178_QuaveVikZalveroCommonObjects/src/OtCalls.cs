/*
 * Holds one record of 30 string fields that maps to a fixed-width text layout: 29 fixed fields
 * fill the first 170 characters, and a variable-length tail (VarPortion) follows with no set
 * length. Each fixed field's property setter cuts values longer than its width, and otherwise
 * either trims whitespace or right-pads to the width, depending on AutoTrimFields. tRecBuffer
 * converts in both directions. Its getter pads every fixed field to width and joins them in
 * field-number order with the tail, while its setter walks the input left to right, slicing each
 * field by its width and assigning it through the same property setters. The index-based members
 * (name, offset, width, get and set by number) let generic code work on the record by field
 * number, and tClone and tClearRec are built on tRecBuffer and tSetFieldValue.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Being serializable, every instance field goes into the serialized state, including the trim
    /// flag and the private build and parse scratch buffers.
    /// </summary>
    [Serializable()]
    public class OtCalls : IDisposable, IZalveroCommonObject
    {
        #region "Private Variables"
        /// <summary>
        /// 170 is where the fixed layout ends: Filler starts at offset 145 with width 25, and 145 +
        /// 25 = 170, which is also VarPortion's start offset. GetRecord pads a built record up to
        /// this length.
        /// </summary>
        private readonly short _fixedRecordLength = 170;
        /// <summary>
        /// Matches the 30 cases (0 through 29) in each field-number switch; the buffer loops run
        /// over indexes 0 through _fieldCount - 1.
        /// </summary>
        private readonly int _fieldCount = 30;

        /// <summary>
        /// Each fixed backing field holds a value already shaped by its setter, so it is never
        /// longer than its width. Because they all start empty, a new record builds to 170 spaces.
        /// </summary>
        private string _jobNum = string.Empty;
        private string _iD = string.Empty;
        private string _callDate = string.Empty;
        private string _callTime = string.Empty;
        private string _homeLeftMessageYN = string.Empty;
        private string _homeNoContactYN = string.Empty;
        private string _workLeftMessageYN = string.Empty;
        private string _workNoContactYN = string.Empty;
        private string _pagerLeftMessageYN = string.Empty;
        private string _pagerNoContactYN = string.Empty;
        private string _cellLeftMessageYN = string.Empty;
        private string _cellNoContactYN = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _status = string.Empty;
        private string _hours = string.Empty;
        private string _didNotComeInYN = string.Empty;
        private string _notifiedDate = string.Empty;
        private string _notifiedTime = string.Empty;
        private string _penaltyHours = string.Empty;
        private string _jobs = string.Empty;
        private string _forJobNum = string.Empty;
        private string _moneyEarned = string.Empty;
        private string _penaltyMoneyEarned = string.Empty;
        private string _filler = string.Empty;
        /// <summary>
        /// Unlike the fixed fields, this holds exactly what was assigned, with no width limit, trim
        /// or pad.
        /// </summary>
        private string _varPortion = string.Empty;

        /// <summary>
        /// Set by Dispose and read by nothing else in the class.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Defaults to false, so by default values shorter than their width are right-padded with
        /// spaces.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// The input being parsed by GetField, set by PrepGetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next character to read in _recordToSplit. A value of -1 means
        /// the input is used up or a read failed, after which every GetField returns an empty
        /// string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Collects the output of AddToRecord between PrepAddToRecord and GetRecord.
        /// </summary>
        private string _recordToBuild;
        #endregion

        #region "Public Properties"
		
        /// <summary>
        /// Changing the flag re-runs every stored value through its setter by way of a record round
        /// trip. Turning it on trims stored values, and turning it off pads them back to width.
        /// Example: CallTime "930 " becomes "930" when set to true, and "930" becomes "930 " when
        /// set back to false.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // The flag must be stored before the round trip, because the re-parse reads it in
                // GetAutoTrimmedField. The getter pads every field to width first, so the setter
                // slices at the same offsets it would for a record read from outside.
                _autoTrimFields = value;
                //need to trigger an update of each field value. The fixed length field may
                //have already been truncated
                tRecBuffer = tRecBuffer;
            }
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
        /// Text form of the whole record. Reading builds it from the current field values, and
        /// assigning splits it back into the fields.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string tempRecord = string.Empty;

                // Clears _recordToBuild so that repeated reads don't add onto earlier output.
                PrepAddToRecord();

                // Field-number order matches ascending tFieldStartPosition, so plain concatenation
                // reproduces the layout's offsets.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // VarPortion is recognized by its name rather than its index, so its
                    // tFieldLength value is never used here.
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Padding here restores the width when AutoTrimFields has stored a trimmed
                        // value, and passing -1 makes AddToRecord append the already padded text
                        // unchanged. Example: a trimmed Jobs value "7" is added as "7 ".
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // The tail is appended as is, so the result is 170 characters plus the
                        // length of VarPortion.
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

                // The fixed fields always add up to 170, so GetRecord never needs to pad here and
                // returns the whole string, tail included.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the read position to the first character; this must happen before any
                // GetField call.
                PrepGetField(value);

                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each slice passes through the property setter, so the stored value is
                        // trimmed or padded by the current AutoTrimFields setting. If the input is
                        // shorter than the fixed part, the field it ends inside and every later
                        // field become empty. Example: with a 95-character input, NotifiedDate
                        // (offset 92, width 8) fails to slice, so it and all following fields get
                        // "".
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // Takes everything from offset 170 on. For an input of exactly 170
                        // characters, the position was already set to -1 after Filler, so
                        // VarPortion becomes empty.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        public string JobNum
        {
            get { return _jobNum; }
            // Values longer than 20 are cut to their first 20 characters with no trimming,
            // whatever AutoTrimFields says; shorter ones go to GetAutoTrimmedField. A null value
            // throws on value.Length, as it does in every fixed-field setter.
            set
            {
                if (value.Length > 20)
                {
                    _jobNum = value.Substring(0, 20);
                }
                else
                {
                    _jobNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Width 7 at offset 20. Example with AutoTrimFields on: " 12" is stored as "12", while the
        /// 8-character " 1234567" is cut to " 123456" with its leading space kept.
        /// </summary>
        public string ID
        {
            get { return _iD; }
            set
            {
                if (value.Length > 7)
                {
                    _iD = value.Substring(0, 7);
                }
                else
                {
                    _iD = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// 8 characters at offset 27; the setter enforces only the width, not any date format.
        /// </summary>
        public string CallDate
        {
            get { return _callDate; }
            set
            {
                if (value.Length > 8)
                {
                    _callDate = value.Substring(0, 8);
                }
                else
                {
                    _callDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// 4 characters at offset 35, with no format check.
        /// </summary>
        public string CallTime
        {
            get { return _callTime; }
            set
            {
                if (value.Length > 4)
                {
                    _callTime = value.Substring(0, 4);
                }
                else
                {
                    _callTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// One character at offset 39, and any character is accepted. With AutoTrimFields on, a
        /// single space is stored as an empty string.
        /// </summary>
        public string HomeLeftMessageYN
        {
            get { return _homeLeftMessageYN; }
            set
            {
                if (value.Length > 1)
                {
                    _homeLeftMessageYN = value.Substring(0, 1);
                }
                else
                {
                    _homeLeftMessageYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string HomeNoContactYN
        {
            get { return _homeNoContactYN; }
            set
            {
                if (value.Length > 1)
                {
                    _homeNoContactYN = value.Substring(0, 1);
                }
                else
                {
                    _homeNoContactYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string WorkLeftMessageYN
        {
            get { return _workLeftMessageYN; }
            set
            {
                if (value.Length > 1)
                {
                    _workLeftMessageYN = value.Substring(0, 1);
                }
                else
                {
                    _workLeftMessageYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// The eight one-character flags fill offsets 39 through 46 in property order, each at one
        /// more than the one before it.
        /// </summary>
        public string WorkNoContactYN
        {
            get { return _workNoContactYN; }
            set
            {
                if (value.Length > 1)
                {
                    _workNoContactYN = value.Substring(0, 1);
                }
                else
                {
                    _workNoContactYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string PagerLeftMessageYN
        {
            get { return _pagerLeftMessageYN; }
            set
            {
                if (value.Length > 1)
                {
                    _pagerLeftMessageYN = value.Substring(0, 1);
                }
                else
                {
                    _pagerLeftMessageYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string PagerNoContactYN
        {
            get { return _pagerNoContactYN; }
            set
            {
                if (value.Length > 1)
                {
                    _pagerNoContactYN = value.Substring(0, 1);
                }
                else
                {
                    _pagerNoContactYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string CellLeftMessageYN
        {
            get { return _cellLeftMessageYN; }
            set
            {
                if (value.Length > 1)
                {
                    _cellLeftMessageYN = value.Substring(0, 1);
                }
                else
                {
                    _cellLeftMessageYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string CellNoContactYN
        {
            get { return _cellNoContactYN; }
            set
            {
                if (value.Length > 1)
                {
                    _cellNoContactYN = value.Substring(0, 1);
                }
                else
                {
                    _cellNoContactYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// The modified stamp fills offsets 47 through 65 as date, time and ID (widths 8, 4, 7),
        /// and the created stamp repeats the same widths at offsets 66 through 84.
        /// </summary>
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

        /// <summary>
        /// One character at offset 85.
        /// </summary>
        public string Status
        {
            get { return _status; }
            set
            {
                if (value.Length > 1)
                {
                    _status = value.Substring(0, 1);
                }
                else
                {
                    _status = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// 5 characters at offset 86, kept as text. Nothing here parses numbers, so "1.5" and "abc"
        /// are stored the same way.
        /// </summary>
        public string Hours
        {
            get { return _hours; }
            set
            {
                if (value.Length > 5)
                {
                    _hours = value.Substring(0, 5);
                }
                else
                {
                    _hours = GetAutoTrimmedField(value, 5);
                }
            }
        }

        public string DidNotComeInYN
        {
            get { return _didNotComeInYN; }
            set
            {
                if (value.Length > 1)
                {
                    _didNotComeInYN = value.Substring(0, 1);
                }
                else
                {
                    _didNotComeInYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string NotifiedDate
        {
            get { return _notifiedDate; }
            set
            {
                if (value.Length > 8)
                {
                    _notifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _notifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string NotifiedTime
        {
            get { return _notifiedTime; }
            set
            {
                if (value.Length > 4)
                {
                    _notifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _notifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// 5 characters at offset 104, stored as text like Hours.
        /// </summary>
        public string PenaltyHours
        {
            get { return _penaltyHours; }
            set
            {
                if (value.Length > 5)
                {
                    _penaltyHours = value.Substring(0, 5);
                }
                else
                {
                    _penaltyHours = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// 2 characters at offset 109, so "123" is stored as "12".
        /// </summary>
        public string Jobs
        {
            get { return _jobs; }
            set
            {
                if (value.Length > 2)
                {
                    _jobs = value.Substring(0, 2);
                }
                else
                {
                    _jobs = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Same width as JobNum (20), at offset 111.
        /// </summary>
        public string ForJobNum
        {
            get { return _forJobNum; }
            set
            {
                if (value.Length > 20)
                {
                    _forJobNum = value.Substring(0, 20);
                }
                else
                {
                    _forJobNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// 7 characters at offset 131, stored as text with no numeric check; PenaltyMoneyEarned
        /// follows at offset 138 with the same width.
        /// </summary>
        public string MoneyEarned
        {
            get { return _moneyEarned; }
            set
            {
                if (value.Length > 7)
                {
                    _moneyEarned = value.Substring(0, 7);
                }
                else
                {
                    _moneyEarned = GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string PenaltyMoneyEarned
        {
            get { return _penaltyMoneyEarned; }
            set
            {
                if (value.Length > 7)
                {
                    _penaltyMoneyEarned = value.Substring(0, 7);
                }
                else
                {
                    _penaltyMoneyEarned = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// The last fixed field: 25 characters at offset 145, ending at 170.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 25)
                {
                    _filler = value.Substring(0, 25);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 25);
                }
            }
        }

        /// <summary>
        /// No width handling. A null value is accepted here and adds nothing when the record is
        /// built, since appending null to a string appends nothing.
        /// </summary>
        public string VarPortion
        {
            get { return _varPortion; }
            set
            {
                _varPortion = value;
            }
        }
		
        #endregion

        #region "Constructor(s)/Destructor(s)"
		
        /// <summary>
        /// All fields start empty and AutoTrimFields starts off.
        /// </summary>
        public OtCalls() { }
		
        #endregion

        #region "Interface Implementations"
		
        #region IDisposable Implementation

        /// <summary>
        /// Only marks the instance as disposed; nothing is released, and no member checks the flag,
        /// so the object still works afterward.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing argument is not examined, and repeated calls leave the state unchanged.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (_disposed == false)
            {

                _disposed = true;
            }
        }

        #endregion

        #region IZalveroCommonObject implementation

        /// <summary>
        /// Unknown numbers give an empty string. The buffer loops rely on index 29 returning
        /// "VarPortion" to switch to tail handling.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "JobNum";
                case 1:
                    return "ID";
                case 2:
                    return "CallDate";
                case 3:
                    return "CallTime";
                case 4:
                    return "HomeLeftMessageYN";
                case 5:
                    return "HomeNoContactYN";
                case 6:
                    return "WorkLeftMessageYN";
                case 7:
                    return "WorkNoContactYN";
                case 8:
                    return "PagerLeftMessageYN";
                case 9:
                    return "PagerNoContactYN";
                case 10:
                    return "CellLeftMessageYN";
                case 11:
                    return "CellNoContactYN";
                case 12:
                    return "ModifiedDate";
                case 13:
                    return "ModifiedTime";
                case 14:
                    return "ModifiedID";
                case 15:
                    return "CreatedDate";
                case 16:
                    return "CreatedTime";
                case 17:
                    return "CreatedID";
                case 18:
                    return "Status";
                case 19:
                    return "Hours";
                case 20:
                    return "DidNotComeInYN";
                case 21:
                    return "NotifiedDate";
                case 22:
                    return "NotifiedTime";
                case 23:
                    return "PenaltyHours";
                case 24:
                    return "Jobs";
                case 25:
                    return "ForJobNum";
                case 26:
                    return "MoneyEarned";
                case 27:
                    return "PenaltyMoneyEarned";
                case 28:
                    return "Filler";
                case 29:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The inverse of tFieldName. A C# string switch compares ordinally, so matching is exact
        /// and case-sensitive, and unknown names give -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "JobNum":
                    return 0;
                case "ID":
                    return 1;
                case "CallDate":
                    return 2;
                case "CallTime":
                    return 3;
                case "HomeLeftMessageYN":
                    return 4;
                case "HomeNoContactYN":
                    return 5;
                case "WorkLeftMessageYN":
                    return 6;
                case "WorkNoContactYN":
                    return 7;
                case "PagerLeftMessageYN":
                    return 8;
                case "PagerNoContactYN":
                    return 9;
                case "CellLeftMessageYN":
                    return 10;
                case "CellNoContactYN":
                    return 11;
                case "ModifiedDate":
                    return 12;
                case "ModifiedTime":
                    return 13;
                case "ModifiedID":
                    return 14;
                case "CreatedDate":
                    return 15;
                case "CreatedTime":
                    return 16;
                case "CreatedID":
                    return 17;
                case "Status":
                    return 18;
                case "Hours":
                    return 19;
                case "DidNotComeInYN":
                    return 20;
                case "NotifiedDate":
                    return 21;
                case "NotifiedTime":
                    return 22;
                case "PenaltyHours":
                    return 23;
                case "Jobs":
                    return 24;
                case "ForJobNum":
                    return 25;
                case "MoneyEarned":
                    return 26;
                case "PenaltyMoneyEarned":
                    return 27;
                case "Filler":
                    return 28;
                case "VarPortion":
                    return 29;
                default:
                    return (-1);
            }
        }

        /// <summary>
        /// Zero-based offsets, each equal to the previous offset plus the previous width (ID at 20
        /// = JobNum's 0 + 20). Unknown numbers return 0, the same as field 0, so this result alone
        /// can't tell them apart.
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
                    return 27;
                case 3:
                    return 35;
                case 4:
                    return 39;
                case 5:
                    return 40;
                case 6:
                    return 41;
                case 7:
                    return 42;
                case 8:
                    return 43;
                case 9:
                    return 44;
                case 10:
                    return 45;
                case 11:
                    return 46;
                case 12:
                    return 47;
                case 13:
                    return 55;
                case 14:
                    return 59;
                case 15:
                    return 66;
                case 16:
                    return 74;
                case 17:
                    return 78;
                case 18:
                    return 85;
                case 19:
                    return 86;
                case 20:
                    return 91;
                case 21:
                    return 92;
                case 22:
                    return 100;
                case 23:
                    return 104;
                case 24:
                    return 109;
                case 25:
                    return 111;
                case 26:
                    return 131;
                case 27:
                    return 138;
                case 28:
                    return 145;
                case 29:
                    return 170;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// The fixed widths add up to 170. VarPortion's 16214 is reported to callers, but the
        /// tRecBuffer getter and setter ignore it and treat the tail by name with no limit. Unknown
        /// numbers return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 7;
                case 2:
                    return 8;
                case 3:
                    return 4;
                case 4:
                    return 1;
                case 5:
                    return 1;
                case 6:
                    return 1;
                case 7:
                    return 1;
                case 8:
                    return 1;
                case 9:
                    return 1;
                case 10:
                    return 1;
                case 11:
                    return 1;
                case 12:
                    return 8;
                case 13:
                    return 4;
                case 14:
                    return 7;
                case 15:
                    return 8;
                case 16:
                    return 4;
                case 17:
                    return 7;
                case 18:
                    return 1;
                case 19:
                    return 5;
                case 20:
                    return 1;
                case 21:
                    return 8;
                case 22:
                    return 4;
                case 23:
                    return 5;
                case 24:
                    return 2;
                case 25:
                    return 20;
                case 26:
                    return 7;
                case 27:
                    return 7;
                case 28:
                    return 25;
                case 29:
                    return 16214;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reads through the property getters, so the value comes back in its stored trimmed or
        /// padded form. Unknown numbers give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return JobNum;
                case 1:
                    return ID;
                case 2:
                    return CallDate;
                case 3:
                    return CallTime;
                case 4:
                    return HomeLeftMessageYN;
                case 5:
                    return HomeNoContactYN;
                case 6:
                    return WorkLeftMessageYN;
                case 7:
                    return WorkNoContactYN;
                case 8:
                    return PagerLeftMessageYN;
                case 9:
                    return PagerNoContactYN;
                case 10:
                    return CellLeftMessageYN;
                case 11:
                    return CellNoContactYN;
                case 12:
                    return ModifiedDate;
                case 13:
                    return ModifiedTime;
                case 14:
                    return ModifiedID;
                case 15:
                    return CreatedDate;
                case 16:
                    return CreatedTime;
                case 17:
                    return CreatedID;
                case 18:
                    return Status;
                case 19:
                    return Hours;
                case 20:
                    return DidNotComeInYN;
                case 21:
                    return NotifiedDate;
                case 22:
                    return NotifiedTime;
                case 23:
                    return PenaltyHours;
                case 24:
                    return Jobs;
                case 25:
                    return ForJobNum;
                case 26:
                    return MoneyEarned;
                case 27:
                    return PenaltyMoneyEarned;
                case 28:
                    return Filler;
                case 29:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Writes through the property setters, so width and trim rules apply the same way as
        /// direct assignment. Unknown numbers are ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    JobNum = fieldValue;
                    break;
                case 1:
                    ID = fieldValue;
                    break;
                case 2:
                    CallDate = fieldValue;
                    break;
                case 3:
                    CallTime = fieldValue;
                    break;
                case 4:
                    HomeLeftMessageYN = fieldValue;
                    break;
                case 5:
                    HomeNoContactYN = fieldValue;
                    break;
                case 6:
                    WorkLeftMessageYN = fieldValue;
                    break;
                case 7:
                    WorkNoContactYN = fieldValue;
                    break;
                case 8:
                    PagerLeftMessageYN = fieldValue;
                    break;
                case 9:
                    PagerNoContactYN = fieldValue;
                    break;
                case 10:
                    CellLeftMessageYN = fieldValue;
                    break;
                case 11:
                    CellNoContactYN = fieldValue;
                    break;
                case 12:
                    ModifiedDate = fieldValue;
                    break;
                case 13:
                    ModifiedTime = fieldValue;
                    break;
                case 14:
                    ModifiedID = fieldValue;
                    break;
                case 15:
                    CreatedDate = fieldValue;
                    break;
                case 16:
                    CreatedTime = fieldValue;
                    break;
                case 17:
                    CreatedID = fieldValue;
                    break;
                case 18:
                    Status = fieldValue;
                    break;
                case 19:
                    Hours = fieldValue;
                    break;
                case 20:
                    DidNotComeInYN = fieldValue;
                    break;
                case 21:
                    NotifiedDate = fieldValue;
                    break;
                case 22:
                    NotifiedTime = fieldValue;
                    break;
                case 23:
                    PenaltyHours = fieldValue;
                    break;
                case 24:
                    Jobs = fieldValue;
                    break;
                case 25:
                    ForJobNum = fieldValue;
                    break;
                case 26:
                    MoneyEarned = fieldValue;
                    break;
                case 27:
                    PenaltyMoneyEarned = fieldValue;
                    break;
                case 28:
                    Filler = fieldValue;
                    break;
                case 29:
                    VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Sets each field to empty through its setter. With AutoTrimFields off, the fixed fields
        /// become spaces of their width; with it on, they become empty strings; VarPortion becomes
        /// empty either way. The loop's last index, 30, matches no case and does nothing.
        /// </summary>
        public void tClearRec()
		{
		    for(short index = 0; index <= tFieldCount; index++)
			{
			    tSetFieldValue(index, string.Empty);
			}		    
		}
        
        /// <summary>
        /// Copies by record text rather than field by field, so the source and target only need to
        /// agree on the layout.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares the short type names only, without namespaces, so a different type
                    // with the same name also passes this check.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // The source's own getter builds the text, which this instance then
                        // parses, so trimming follows the target's AutoTrimFields, not the
                        // source's.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Parsing an empty string makes the first slice fail, so every field is
                        // set to empty through its setter, the same outcome as tClearRec.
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
                // Any failure, such as a same-named type with no readable string tRecBuffer
                // property, lands here and clears the record.
                tRecBuffer = string.Empty;
            }
        }
        #endregion
		
        #endregion

        #region "Private Methods"
        /// <summary>
        /// Only called with values at or under the width. Trim also removes leading whitespace, so
        /// "  A" becomes "A" when the flag is on, and "A" becomes "A  " at width 3 when it is off.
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
        /// Must run before the first AddToRecord of each build.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// The tRecBuffer getter always passes -1, so it relies on padding each field itself before
        /// calling.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                //include length parameter to make sure the field length is correct
                //causing difference is a 0 length field being passed in
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                //no length parameter given, so assume all the length needed
                _recordToBuild += field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            //receive the input string
            _recordToSplit = entireRecord;
            // The position is 1-based, so GetField subtracts 1 for Substring.
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice and moves the read position forward. Once the position is -1, it
        /// returns "" without reading.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string nextField = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when fewer than fieldLength characters remain, or when
                        // the record is null, and both cases go to the catch. Example: at position
                        // 21 with width 7, this takes zero-based characters 20 through 26, and the
                        // next position becomes 28.
                        nextField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;

                        // When a field ends exactly on the last character, the position passes the
                        // end and is marked used up, so later fields, including the tail, come
                        // back empty.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        //no positive fieldLength, so assume that the rest of the original string is this field's value
                        //e.g. variable length portions of records
                        nextField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A field that would be cut short is dropped entirely rather than returned
                // partial, and reading stops here.
                _nextStartField = -1;
                return string.Empty;
            }

            return nextField;
        }

        /// <summary>
        /// Pads to a minimum length but never truncates. Example: a 150-character build with
        /// smallestLength 170 gets 20 spaces added, while a 180-character build is returned
        /// unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string tempRecord = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // After padding, the length is exactly smallestLength, so the Substring keeps
                    // the whole string.
                    tempRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    tempRecord = _recordToBuild;
                }
            }
            else
            {
                tempRecord = _recordToBuild;
            }

            return tempRecord;
        }
        #endregion
    }
}
