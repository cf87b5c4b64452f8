/*
 * Maps a fixed-width text record of 43 fields and 409 characters onto one string property per
 * field, and converts in both directions. Reading tRecBuffer walks the fields in index order, pads
 * each stored value to its width from tFieldLength and joins them. Assigning tRecBuffer walks the
 * same order, cuts consecutive slices of those widths and hands each to the matching property
 * setter through tSetFieldValue. Every setter truncates to the field width and then either trims
 * or right-pads the value, depending on AutoTrimFields. The index tables for name, number, start,
 * length, get and set must all agree on field order, because the record layout comes only from
 * that order and the widths.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Marked serializable, so a serialized instance carries the auto-trim flag, every field value
    /// and the scratch conversion state. The record text itself is not stored; tRecBuffer rebuilds
    /// it from the fields on demand.
    /// </summary>
    [Serializable]
    public class Rmtables : IDisposable, IZalveroCommonObject
    {
        #region Member Variables

        /// <summary>
        /// Only Dispose(bool) reads this flag. Field access and record conversion do not check it,
        /// so they keep working after Dispose.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// When true, setters store values with surrounding whitespace trimmed. When false, they
        /// store values right-padded to the field width. Defaults to false.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Total record width. It equals the last field's start offset (405) plus its width (4),
        /// and the tRecBuffer getter uses it as the minimum length of a built record.
        /// </summary>
        private short _fixedRecordLength = 409;
        /// <summary>
        /// Loop bound for every per-field walk, covering indices 0 through 42. Each switch table
        /// below must cover exactly this range.
        /// </summary>
        private int _fieldCount = 43;

        /// <summary>
        /// Backing stores for the 43 fields, in record order. They start as unpadded empty strings,
        /// so a fresh instance reports empty values until a setter runs. The tRecBuffer getter
        /// still pads them to full width.
        /// </summary>
        private string _table = string.Empty;
        private string _keyCode = string.Empty;
        private string _desc = string.Empty;
        private string _aorI = string.Empty;
        private string _streetNum = string.Empty;
        private string _streetName = string.Empty;
        private string _streetSuf = string.Empty;
        private string _streetApt = string.Empty;
        private string _jur = string.Empty;
        private string _cITY = string.Empty;
        private string _state = string.Empty;
        private string _zIP = string.Empty;
        private string _a1 = string.Empty;
        private string _b1 = string.Empty;
        private string _fees = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _modifiedInSystem = string.Empty;
        private string _cost = string.Empty;
        private string _phoneNumber = string.Empty;
        private string _a2 = string.Empty;
        private string _b2 = string.Empty;
        private string _c2 = string.Empty;
        private string _startTime = string.Empty;
        private string _endTime = string.Empty;
        private string _county = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _createdInSystem = string.Empty;
        private string _a3 = string.Empty;
        private string _streetPreDir = string.Empty;
        private string _streetPostDir = string.Empty;
        private string _oRI = string.Empty;
        private string _b3 = string.Empty;
        private string _mailStreetNum = string.Empty;
        private string _mailStreetName = string.Empty;
        private string _mailStreetApt = string.Empty;
        private string _mailCity = string.Empty;
        private string _mailState = string.Empty;
        private string _mailZip = string.Empty;
        private string _filler = string.Empty;

        /// <summary>
        /// Text being split during a tRecBuffer assignment, set by PrepGetField and read by
        /// GetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position where the next GetField slice starts. It becomes -1 once the record is
        /// used up or a slice fails, and after that GetField returns empty for every remaining
        /// field.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulates the record text while tRecBuffer is read. PrepAddToRecord resets it before
        /// each build.
        /// </summary>
        private string _recordToBuild;
        #endregion

        #region Constructors and Dispose

        /// <summary>
        /// Starts with every field empty and auto-trim off. Load data through the properties or by
        /// assigning tRecBuffer.
        /// </summary>
        public Rmtables() { }

        /// <summary>
        /// Frees nothing; it only sets the disposed flag through Dispose(bool).
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Standard disposable-pattern step. The class declares no finalizer of its own.
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Repeated calls do nothing; only the first one changes state.
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion

        #region Properties

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // Must be assigned before the round-trip below, because the setters read this flag
                // while re-storing each field.
                _autoTrimFields = value;
                // Self-assignment round-trips the record. The getter rebuilds the full padded text
                // and the setter splits it back, so every field passes through its setter again
                // under the new flag. For example, Table holding "AB   " becomes "AB" when the
                // flag is switched on, and "AB   " again when it is switched off. Leading
                // whitespace removed by trimming is not restored.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Always 43, and used as the loop bound by tRecBuffer and tClearRec.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Always 409, passed to GetRecord as the minimum length of the built text.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// The whole record as one fixed-width string. Writing replaces every field, including
        /// those the given text is too short to reach; those become empty, or blank-padded when
        /// auto-trim is off.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Empties the build buffer; without this the new text would be appended to the
                // previous build.
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // Each value is padded here to its slot width, so a value stored trimmed still
                    // fills its whole slot, and AddToRecord receives -1 and appends it unchanged.
                    // Setters never store a value wider than its slot, so field i always lands at
                    // tFieldStartPosition(i).
                    if (tFieldName(i) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // With all 43 slots filled the text is exactly 409 characters, so GetRecord
                // returns it as built.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the cursor to position 1, so each assignment starts at the first
                // character regardless of any earlier split.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Slices run left to right, and field i starts where field i-1 ended;
                        // tFieldStartPosition is not consulted. A short input fills fields only
                        // until the first slice that would run past its end, and that field and
                        // all later ones get empty strings. For example, with 12 characters, Table
                        // takes the first 5, while KeyCode (offsets 5–14) and everything after
                        // become empty. Text beyond 409 characters is ignored, and a null input
                        // leaves every field empty.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Field 0, offsets 0–4. Longer input is cut to 5 characters as given, without trimming
        /// even when auto-trim is on, so " ABCDEF" is stored as " ABCD". Shorter input goes through
        /// GetAutoTrimmedField. A null value throws on the Length check, as in every setter below.
        /// </summary>
        public string Table
        {
            get { return _table; }
            set
            {
                if (value.Length > 5)
                    _table = value.Substring(0, 5);
                else
                    _table = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Field 1, offsets 5–14, width 10, with the same truncate-then-trim-or-pad rule.
        /// </summary>
        public string KeyCode
        {
            get { return _keyCode; }
            set
            {
                if (value.Length > 10)
                    _keyCode = value.Substring(0, 10);
                else
                    _keyCode = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Field 2, offsets 15–114. At 100 characters it is the widest slot in the record.
        /// </summary>
        public string Desc
        {
            get { return _desc; }
            set
            {
                if (value.Length > 100)
                    _desc = value.Substring(0, 100);
                else
                    _desc = GetAutoTrimmedField(value, 100);
            }
        }

        /// <summary>
        /// Field 3, a single character at offset 115. Longer input keeps only its first character,
        /// and empty input with auto-trim off is stored as one space.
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
        /// Field 4, offsets 116–121, width 6.
        /// </summary>
        public string StreetNum
        {
            get { return _streetNum; }
            set
            {
                if (value.Length > 6)
                    _streetNum = value.Substring(0, 6);
                else
                    _streetNum = GetAutoTrimmedField(value, 6);
            }
        }

        /// <summary>
        /// Field 5, offsets 122–146, width 25.
        /// </summary>
        public string StreetName
        {
            get { return _streetName; }
            set
            {
                if (value.Length > 25)
                    _streetName = value.Substring(0, 25);
                else
                    _streetName = GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Field 6, offsets 147–150, width 4.
        /// </summary>
        public string StreetSuf
        {
            get { return _streetSuf; }
            set
            {
                if (value.Length > 4)
                    _streetSuf = value.Substring(0, 4);
                else
                    _streetSuf = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Field 7, offsets 151–155, width 5.
        /// </summary>
        public string StreetApt
        {
            get { return _streetApt; }
            set
            {
                if (value.Length > 5)
                    _streetApt = value.Substring(0, 5);
                else
                    _streetApt = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Field 8, offsets 156–158, width 3.
        /// </summary>
        public string Jur
        {
            get { return _jur; }
            set
            {
                if (value.Length > 3)
                    _jur = value.Substring(0, 3);
                else
                    _jur = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Field 9, offsets 159–183, width 25. The exact spelling "CITY" is its name in the lookup
        /// tables.
        /// </summary>
        public string CITY
        {
            get { return _cITY; }
            set
            {
                if (value.Length > 25)
                    _cITY = value.Substring(0, 25);
                else
                    _cITY = GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Field 10, offsets 184–185, width 2.
        /// </summary>
        public string State
        {
            get { return _state; }
            set
            {
                if (value.Length > 2)
                    _state = value.Substring(0, 2);
                else
                    _state = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 11, offsets 186–195, width 10.
        /// </summary>
        public string ZIP
        {
            get { return _zIP; }
            set
            {
                if (value.Length > 10)
                    _zIP = value.Substring(0, 10);
                else
                    _zIP = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Field 12, one character at offset 196.
        /// </summary>
        public string A1
        {
            get { return _a1; }
            set
            {
                if (value.Length > 1)
                    _a1 = value.Substring(0, 1);
                else
                    _a1 = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 13, one character at offset 197.
        /// </summary>
        public string B1
        {
            get { return _b1; }
            set
            {
                if (value.Length > 1)
                    _b1 = value.Substring(0, 1);
                else
                    _b1 = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Field 14, offsets 198–204, width 7. Stored as text, not parsed as a number.
        /// </summary>
        public string Fees
        {
            get { return _fees; }
            set
            {
                if (value.Length > 7)
                    _fees = value.Substring(0, 7);
                else
                    _fees = GetAutoTrimmedField(value, 7);
            }
        }

        /// <summary>
        /// Field 15, offsets 205–212, width 8. Stored as text with no date validation.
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
        /// Field 16, offsets 213–216, width 4.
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
        /// Field 17, offsets 217–223, width 7.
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
        /// Field 18, offsets 224–226, width 3.
        /// </summary>
        public string ModifiedInSystem
        {
            get { return _modifiedInSystem; }
            set
            {
                if (value.Length > 3)
                    _modifiedInSystem = value.Substring(0, 3);
                else
                    _modifiedInSystem = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Field 19, offsets 227–233, width 7. Stored as text, like Fees.
        /// </summary>
        public string Cost
        {
            get { return _cost; }
            set
            {
                if (value.Length > 7)
                    _cost = value.Substring(0, 7);
                else
                    _cost = GetAutoTrimmedField(value, 7);
            }
        }

        /// <summary>
        /// Field 20, offsets 234–247, width 14.
        /// </summary>
        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set
            {
                if (value.Length > 14)
                    _phoneNumber = value.Substring(0, 14);
                else
                    _phoneNumber = GetAutoTrimmedField(value, 14);
            }
        }

        /// <summary>
        /// Field 21, offsets 248–249, width 2.
        /// </summary>
        public string A2
        {
            get { return _a2; }
            set
            {
                if (value.Length > 2)
                    _a2 = value.Substring(0, 2);
                else
                    _a2 = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 22, offsets 250–251, width 2.
        /// </summary>
        public string B2
        {
            get { return _b2; }
            set
            {
                if (value.Length > 2)
                    _b2 = value.Substring(0, 2);
                else
                    _b2 = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 23, offsets 252–253, width 2.
        /// </summary>
        public string C2
        {
            get { return _c2; }
            set
            {
                if (value.Length > 2)
                    _c2 = value.Substring(0, 2);
                else
                    _c2 = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 24, offsets 254–257, width 4.
        /// </summary>
        public string StartTime
        {
            get { return _startTime; }
            set
            {
                if (value.Length > 4)
                    _startTime = value.Substring(0, 4);
                else
                    _startTime = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Field 25, offsets 258–261, width 4.
        /// </summary>
        public string EndTime
        {
            get { return _endTime; }
            set
            {
                if (value.Length > 4)
                    _endTime = value.Substring(0, 4);
                else
                    _endTime = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// Field 26, offsets 262–286, width 25.
        /// </summary>
        public string County
        {
            get { return _county; }
            set
            {
                if (value.Length > 25)
                    _county = value.Substring(0, 25);
                else
                    _county = GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Field 27, offsets 287–294, width 8.
        /// </summary>
        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8)
                    _createdDate = value.Substring(0, 8);
                else
                    _createdDate = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// Field 28, offsets 295–298, width 4.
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
        /// Field 29, offsets 299–305, width 7.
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
        /// Field 30, offsets 306–308, width 3.
        /// </summary>
        public string CreatedInSystem
        {
            get { return _createdInSystem; }
            set
            {
                if (value.Length > 3)
                    _createdInSystem = value.Substring(0, 3);
                else
                    _createdInSystem = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Field 31, offsets 309–311, width 3.
        /// </summary>
        public string A3
        {
            get { return _a3; }
            set
            {
                if (value.Length > 3)
                    _a3 = value.Substring(0, 3);
                else
                    _a3 = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Field 32, offsets 312–313, width 2.
        /// </summary>
        public string StreetPreDir
        {
            get { return _streetPreDir; }
            set
            {
                if (value.Length > 2)
                    _streetPreDir = value.Substring(0, 2);
                else
                    _streetPreDir = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 33, offsets 314–315, width 2.
        /// </summary>
        public string StreetPostDir
        {
            get { return _streetPostDir; }
            set
            {
                if (value.Length > 2)
                    _streetPostDir = value.Substring(0, 2);
                else
                    _streetPostDir = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 34, offsets 316–324, width 9.
        /// </summary>
        public string ORI
        {
            get { return _oRI; }
            set
            {
                if (value.Length > 9)
                    _oRI = value.Substring(0, 9);
                else
                    _oRI = GetAutoTrimmedField(value, 9);
            }
        }

        /// <summary>
        /// Field 35, offsets 325–327, width 3.
        /// </summary>
        public string B3
        {
            get { return _b3; }
            set
            {
                if (value.Length > 3)
                    _b3 = value.Substring(0, 3);
                else
                    _b3 = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Field 36, offsets 328–333, width 6, the same width as StreetNum.
        /// </summary>
        public string MailStreetNum
        {
            get { return _mailStreetNum; }
            set
            {
                if (value.Length > 6)
                    _mailStreetNum = value.Substring(0, 6);
                else
                    _mailStreetNum = GetAutoTrimmedField(value, 6);
            }
        }

        /// <summary>
        /// Field 37, offsets 334–362. It is 29 wide, unlike the 25-wide StreetName, so values
        /// copied between the two are cut at different lengths.
        /// </summary>
        public string MailStreetName
        {
            get { return _mailStreetName; }
            set
            {
                if (value.Length > 29)
                    _mailStreetName = value.Substring(0, 29);
                else
                    _mailStreetName = GetAutoTrimmedField(value, 29);
            }
        }

        /// <summary>
        /// Field 38, offsets 363–367, width 5.
        /// </summary>
        public string MailStreetApt
        {
            get { return _mailStreetApt; }
            set
            {
                if (value.Length > 5)
                    _mailStreetApt = value.Substring(0, 5);
                else
                    _mailStreetApt = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// Field 39, offsets 368–392, width 25.
        /// </summary>
        public string MailCity
        {
            get { return _mailCity; }
            set
            {
                if (value.Length > 25)
                    _mailCity = value.Substring(0, 25);
                else
                    _mailCity = GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        /// Field 40, offsets 393–394, width 2.
        /// </summary>
        public string MailState
        {
            get { return _mailState; }
            set
            {
                if (value.Length > 2)
                    _mailState = value.Substring(0, 2);
                else
                    _mailState = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Field 41, offsets 395–404, width 10.
        /// </summary>
        public string MailZip
        {
            get { return _mailZip; }
            set
            {
                if (value.Length > 10)
                    _mailZip = value.Substring(0, 10);
                else
                    _mailZip = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Field 42, offsets 405–408, the last slot. Its end defines the 409-character record
        /// length.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 4)
                    _filler = value.Substring(0, 4);
                else
                    _filler = GetAutoTrimmedField(value, 4);
            }
        }
        #endregion

        #region Members

        /// <summary>
        /// Maps a field index to its property name in record order, the inverse of tFieldByName.
        /// Indices outside 0–42 give an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "Table";
                case 1:
                    return "KeyCode";
                case 2:
                    return "Desc";
                case 3:
                    return "AorI";
                case 4:
                    return "StreetNum";
                case 5:
                    return "StreetName";
                case 6:
                    return "StreetSuf";
                case 7:
                    return "StreetApt";
                case 8:
                    return "Jur";
                case 9:
                    return "CITY";
                case 10:
                    return "State";
                case 11:
                    return "ZIP";
                case 12:
                    return "A1";
                case 13:
                    return "B1";
                case 14:
                    return "Fees";
                case 15:
                    return "ModifiedDate";
                case 16:
                    return "ModifiedTime";
                case 17:
                    return "ModifiedID";
                case 18:
                    return "ModifiedInSystem";
                case 19:
                    return "Cost";
                case 20:
                    return "PhoneNumber";
                case 21:
                    return "A2";
                case 22:
                    return "B2";
                case 23:
                    return "C2";
                case 24:
                    return "StartTime";
                case 25:
                    return "EndTime";
                case 26:
                    return "County";
                case 27:
                    return "CreatedDate";
                case 28:
                    return "CreatedTime";
                case 29:
                    return "CreatedID";
                case 30:
                    return "CreatedInSystem";
                case 31:
                    return "A3";
                case 32:
                    return "StreetPreDir";
                case 33:
                    return "StreetPostDir";
                case 34:
                    return "ORI";
                case 35:
                    return "B3";
                case 36:
                    return "MailStreetNum";
                case 37:
                    return "MailStreetName";
                case 38:
                    return "MailStreetApt";
                case 39:
                    return "MailCity";
                case 40:
                    return "MailState";
                case 41:
                    return "MailZip";
                case 42:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Case-sensitive reverse of tFieldName. "city" or "Zip" return -1, because only the exact
        /// spellings "CITY" and "ZIP" match.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "Table":
                    return 0;
                case "KeyCode":
                    return 1;
                case "Desc":
                    return 2;
                case "AorI":
                    return 3;
                case "StreetNum":
                    return 4;
                case "StreetName":
                    return 5;
                case "StreetSuf":
                    return 6;
                case "StreetApt":
                    return 7;
                case "Jur":
                    return 8;
                case "CITY":
                    return 9;
                case "State":
                    return 10;
                case "ZIP":
                    return 11;
                case "A1":
                    return 12;
                case "B1":
                    return 13;
                case "Fees":
                    return 14;
                case "ModifiedDate":
                    return 15;
                case "ModifiedTime":
                    return 16;
                case "ModifiedID":
                    return 17;
                case "ModifiedInSystem":
                    return 18;
                case "Cost":
                    return 19;
                case "PhoneNumber":
                    return 20;
                case "A2":
                    return 21;
                case "B2":
                    return 22;
                case "C2":
                    return 23;
                case "StartTime":
                    return 24;
                case "EndTime":
                    return 25;
                case "County":
                    return 26;
                case "CreatedDate":
                    return 27;
                case "CreatedTime":
                    return 28;
                case "CreatedID":
                    return 29;
                case "CreatedInSystem":
                    return 30;
                case "A3":
                    return 31;
                case "StreetPreDir":
                    return 32;
                case "StreetPostDir":
                    return 33;
                case "ORI":
                    return 34;
                case "B3":
                    return 35;
                case "MailStreetNum":
                    return 36;
                case "MailStreetName":
                    return 37;
                case "MailStreetApt":
                    return 38;
                case "MailCity":
                    return 39;
                case "MailState":
                    return 40;
                case "MailZip":
                    return 41;
                case "Filler":
                    return 42;
                default:
                    // -1 marks an unknown name; passed on to the other index lookups, it falls
                    // into their default branches.
                    return -1;
            }
        }


        /// <summary>
        /// 0-based offset of each field, each equal to the previous offset plus the previous width;
        /// for example, Desc at 15 is KeyCode's 5 plus 10. The conversions never read this table,
        /// so it must be kept in step with tFieldLength by hand.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 5;
                case 2:
                    return 15;
                case 3:
                    return 115;
                case 4:
                    return 116;
                case 5:
                    return 122;
                case 6:
                    return 147;
                case 7:
                    return 151;
                case 8:
                    return 156;
                case 9:
                    return 159;
                case 10:
                    return 184;
                case 11:
                    return 186;
                case 12:
                    return 196;
                case 13:
                    return 197;
                case 14:
                    return 198;
                case 15:
                    return 205;
                case 16:
                    return 213;
                case 17:
                    return 217;
                case 18:
                    return 224;
                case 19:
                    return 227;
                case 20:
                    return 234;
                case 21:
                    return 248;
                case 22:
                    return 250;
                case 23:
                    return 252;
                case 24:
                    return 254;
                case 25:
                    return 258;
                case 26:
                    return 262;
                case 27:
                    return 287;
                case 28:
                    return 295;
                case 29:
                    return 299;
                case 30:
                    return 306;
                case 31:
                    return 309;
                case 32:
                    return 312;
                case 33:
                    return 314;
                case 34:
                    return 316;
                case 35:
                    return 325;
                case 36:
                    return 328;
                case 37:
                    return 334;
                case 38:
                    return 363;
                case 39:
                    return 368;
                case 40:
                    return 393;
                case 41:
                    return 395;
                case 42:
                    return 405;
                default:
                    // Unknown indices return 0, the same as field 0, so this value alone cannot
                    // reveal a bad index; check against tFieldCount first.
                    return 0;
            }
        }

        /// <summary>
        /// Slot width of each field, matching the truncation limit in that field's setter; the
        /// widths sum to 409. Both tRecBuffer directions read this table, so changing one width
        /// shifts every later field.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 5;
                case 1:
                    return 10;
                case 2:
                    return 100;
                case 3:
                    return 1;
                case 4:
                    return 6;
                case 5:
                    return 25;
                case 6:
                    return 4;
                case 7:
                    return 5;
                case 8:
                    return 3;
                case 9:
                    return 25;
                case 10:
                    return 2;
                case 11:
                    return 10;
                case 12:
                    return 1;
                case 13:
                    return 1;
                case 14:
                    return 7;
                case 15:
                    return 8;
                case 16:
                    return 4;
                case 17:
                    return 7;
                case 18:
                    return 3;
                case 19:
                    return 7;
                case 20:
                    return 14;
                case 21:
                    return 2;
                case 22:
                    return 2;
                case 23:
                    return 2;
                case 24:
                    return 4;
                case 25:
                    return 4;
                case 26:
                    return 25;
                case 27:
                    return 8;
                case 28:
                    return 4;
                case 29:
                    return 7;
                case 30:
                    return 3;
                case 31:
                    return 3;
                case 32:
                    return 2;
                case 33:
                    return 2;
                case 34:
                    return 9;
                case 35:
                    return 3;
                case 36:
                    return 6;
                case 37:
                    return 29;
                case 38:
                    return 5;
                case 39:
                    return 25;
                case 40:
                    return 2;
                case 41:
                    return 10;
                case 42:
                    return 4;
                default:
                    // 0 for unknown indices; the tRecBuffer loops stop at 42 and never reach it.
                    return 0;
            }
        }

        /// <summary>
        /// Reads through the public property, so it returns the value as stored: trimmed or padded
        /// according to the auto-trim flag when it was set. Unknown indices give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return Table;
                case 1:
                    return KeyCode;
                case 2:
                    return Desc;
                case 3:
                    return AorI;
                case 4:
                    return StreetNum;
                case 5:
                    return StreetName;
                case 6:
                    return StreetSuf;
                case 7:
                    return StreetApt;
                case 8:
                    return Jur;
                case 9:
                    return CITY;
                case 10:
                    return State;
                case 11:
                    return ZIP;
                case 12:
                    return A1;
                case 13:
                    return B1;
                case 14:
                    return Fees;
                case 15:
                    return ModifiedDate;
                case 16:
                    return ModifiedTime;
                case 17:
                    return ModifiedID;
                case 18:
                    return ModifiedInSystem;
                case 19:
                    return Cost;
                case 20:
                    return PhoneNumber;
                case 21:
                    return A2;
                case 22:
                    return B2;
                case 23:
                    return C2;
                case 24:
                    return StartTime;
                case 25:
                    return EndTime;
                case 26:
                    return County;
                case 27:
                    return CreatedDate;
                case 28:
                    return CreatedTime;
                case 29:
                    return CreatedID;
                case 30:
                    return CreatedInSystem;
                case 31:
                    return A3;
                case 32:
                    return StreetPreDir;
                case 33:
                    return StreetPostDir;
                case 34:
                    return ORI;
                case 35:
                    return B3;
                case 36:
                    return MailStreetNum;
                case 37:
                    return MailStreetName;
                case 38:
                    return MailStreetApt;
                case 39:
                    return MailCity;
                case 40:
                    return MailState;
                case 41:
                    return MailZip;
                case 42:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Writes through the property setters, so indexed writes get the same truncation and
        /// trim-or-pad rules as named ones. Indices outside 0–42 match no case and are ignored
        /// without error.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    Table = fieldValue;
                    break;
                case 1:
                    KeyCode = fieldValue;
                    break;
                case 2:
                    Desc = fieldValue;
                    break;
                case 3:
                    AorI = fieldValue;
                    break;
                case 4:
                    StreetNum = fieldValue;
                    break;
                case 5:
                    StreetName = fieldValue;
                    break;
                case 6:
                    StreetSuf = fieldValue;
                    break;
                case 7:
                    StreetApt = fieldValue;
                    break;
                case 8:
                    Jur = fieldValue;
                    break;
                case 9:
                    CITY = fieldValue;
                    break;
                case 10:
                    State = fieldValue;
                    break;
                case 11:
                    ZIP = fieldValue;
                    break;
                case 12:
                    A1 = fieldValue;
                    break;
                case 13:
                    B1 = fieldValue;
                    break;
                case 14:
                    Fees = fieldValue;
                    break;
                case 15:
                    ModifiedDate = fieldValue;
                    break;
                case 16:
                    ModifiedTime = fieldValue;
                    break;
                case 17:
                    ModifiedID = fieldValue;
                    break;
                case 18:
                    ModifiedInSystem = fieldValue;
                    break;
                case 19:
                    Cost = fieldValue;
                    break;
                case 20:
                    PhoneNumber = fieldValue;
                    break;
                case 21:
                    A2 = fieldValue;
                    break;
                case 22:
                    B2 = fieldValue;
                    break;
                case 23:
                    C2 = fieldValue;
                    break;
                case 24:
                    StartTime = fieldValue;
                    break;
                case 25:
                    EndTime = fieldValue;
                    break;
                case 26:
                    County = fieldValue;
                    break;
                case 27:
                    CreatedDate = fieldValue;
                    break;
                case 28:
                    CreatedTime = fieldValue;
                    break;
                case 29:
                    CreatedID = fieldValue;
                    break;
                case 30:
                    CreatedInSystem = fieldValue;
                    break;
                case 31:
                    A3 = fieldValue;
                    break;
                case 32:
                    StreetPreDir = fieldValue;
                    break;
                case 33:
                    StreetPostDir = fieldValue;
                    break;
                case 34:
                    ORI = fieldValue;
                    break;
                case 35:
                    B3 = fieldValue;
                    break;
                case 36:
                    MailStreetNum = fieldValue;
                    break;
                case 37:
                    MailStreetName = fieldValue;
                    break;
                case 38:
                    MailStreetApt = fieldValue;
                    break;
                case 39:
                    MailCity = fieldValue;
                    break;
                case 40:
                    MailState = fieldValue;
                    break;
                case 41:
                    MailZip = fieldValue;
                    break;
                case 42:
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Sets every field to empty through its setter. With auto-trim off, each field becomes a
        /// run of spaces of its width; with it on, each becomes an empty string.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by round-tripping its text: the source's tRecBuffer is read and
        /// assigned here. The values are therefore re-stored under this instance's auto-trim flag,
        /// not the source's.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, not namespace or assembly.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // The PropertyInfo comes from this instance's type. For a source of
                        // another type that only shares the name, GetValue throws and the catch
                        // below clears this record.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                        return;
                    }
                }

                // A null source or one with a different type name clears this record. Splitting an
                // empty string fails on the first slice, so every field is set empty.
                tRecBuffer = string.Empty;
            }
            catch
            {
                // Any failure while reading the source also leaves this record cleared, not partly
                // copied.
                tRecBuffer = string.Empty;
            }
        }


        /// <summary>
        /// Only reached for values already within the width. Trim removes whitespace at both ends,
        /// so " AB " becomes "AB". Without auto-trim, "AB" at width 5 becomes "AB   ", and a
        /// full-width value passes through unchanged.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();
            return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Must run before the first AddToRecord of each build.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Appends one field to the build buffer. A positive length pads the field to that width
        /// first; zero or negative appends it as given, which is how the tRecBuffer getter calls it
        /// after padding the value itself.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }


        /// <summary>
        /// Starts a split by storing the text and setting the cursor to 1, the 1-based start
        /// GetField expects.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Cuts the next slice and advances the cursor. A positive length takes exactly that many
        /// characters; zero or less takes everything that remains and ends the split. Once the
        /// cursor is -1, every call returns an empty string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string fieldValue = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws if fewer than fieldLength characters remain or the text
                        // is null. The catch turns that into an empty result and ends the split,
                        // so a field that is only partly present is dropped rather than shortened.
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // A cursor past the end means the text is used up, and -1 stops later
                        // calls. For a 409-character record, the cursor reaches 410 after Filler.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes the remainder from the cursor to the end, however long it is.
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return fieldValue;
        }

        /// <summary>
        /// Returns the build buffer right-padded to smallestLength when it is shorter; a longer
        /// buffer is returned whole, never truncated. With a limit of 409 and a 400-character
        /// buffer, 9 spaces are added.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string recordValue = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // PadRight produces exactly smallestLength characters here, so the Substring
                    // keeps all of the padded text.
                    recordValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    recordValue = _recordToBuild;
                }
            }
            else
                recordValue = _recordToBuild;
            return recordValue;
        }

        #endregion
    }
}
