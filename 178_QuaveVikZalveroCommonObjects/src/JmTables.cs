/*
 * Holds one record of 50 text fields laid out in a fixed 330-character string, and converts
 * between that string and the separate field values. Each field has a property whose setter cuts
 * input longer than the field width and otherwise trims or right-pads it, depending on
 * AutoTrimFields. Index-based lookup methods map field numbers 0 to 49 to names, start offsets,
 * widths and the matching properties. tRecBuffer walks those indices in order to join the fields
 * into the record string or split a string back into fields, using private build and split helpers
 * that keep their progress in instance fields. tClearRec and tClone reset or copy a record through
 * these same property and buffer paths.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// An instance holds the values of one record only, stored as strings already cut, trimmed or
    /// padded by the setters; the 330-character form is rebuilt from them each time tRecBuffer is
    /// read.
    /// </summary>
    [Serializable]
    public class JmTables : IDisposable, IZalveroCommonObject
    {
        #region Local Variables ****************************************************************************************
        /// <summary>
        /// Total record width: the last field starts at 327 and is 3 wide, so the record ends at
        /// 330. GetRecord pads the built string to at least this many characters.
        /// </summary>
        private short _fixedRecordLength = 330;
        /// <summary>
        /// Number of fields walked by tRecBuffer and tClearRec. The index switches cover exactly 0
        /// to 49, so a larger count would add fields with an empty name, zero width and no stored
        /// value.
        /// </summary>
        private int _fieldCount = 50;
        /// <summary>
        /// Set by Dispose and read only there, to make repeated calls do nothing.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// False by default: setters then store short values right-padded to the field width. When
        /// true, setters store short values trimmed of leading and trailing white space. Overlong
        /// values are cut in both modes.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Backing stores for the 50 fields, in record order. They start empty rather than padded,
        /// so a new instance reports empty values until a setter or tRecBuffer fills them, while
        /// tRecBuffer output is still padded to 330 characters.
        /// </summary>
        private string _table = string.Empty;
        private string _keyCode = string.Empty;
        private string _desc = string.Empty;
        private string _aorI = string.Empty;
        private string _riskLevel = string.Empty;
        private string _checkInterval = string.Empty;
        private string _cellType = string.Empty;
        private string _floor = string.Empty;
        private string _wing = string.Empty;
        private string _block = string.Empty;
        private string _securityLevel = string.Empty;
        private string _numOccupants = string.Empty;
        private string _comments = string.Empty;
        private string _lockStart = string.Empty;
        private string _lockEnd = string.Empty;
        private string _isALocker = string.Empty;
        private string _chargeType = string.Empty;
        private string _medUseJailYN = string.Empty;
        private string _consumableYN = string.Empty;
        private string _medUseArrestYN = string.Empty;
        private string _explainPositiveYN = string.Empty;
        private string _explainNegativeYN = string.Empty;
        private string _resultedFromInjuryYN = string.Empty;
        private string _defStart = string.Empty;
        private string _defDest = string.Empty;
        private string _infractionLevel = string.Empty;
        private string _pod = string.Empty;
        private string _amount = string.Empty;
        private string _inCustodyYN = string.Empty;
        private string _attendCat = string.Empty;
        private string _effectTime = string.Empty;
        private string _setTimeYN = string.Empty;
        private string _timeCode = string.Empty;
        private string _timeValue = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _complex = string.Empty;
        private string _canBeMedYN = string.Empty;
        private string _canBeMinYN = string.Empty;
        private string _canBeMaxYN = string.Empty;
        private string _canBeSpecialYN = string.Empty;
        private string _prtYesNoYN = string.Empty;
        private string _prtInOutYN = string.Empty;
        private string _prtRecRetYN = string.Empty;
        private string _prtBagFootYN = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        /// <summary>
        /// Last field, covering offsets 327 to 329.
        /// </summary>
        private string _filler = string.Empty;
        #endregion

        #region Interface using statements below here ******************************************************************
        /// <summary>
        /// The instance owns only strings, so nothing is released; Dispose just marks it disposed
        /// and can be called any number of times.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing argument is ignored. The only work is setting _disposed, and the guard
        /// stops repeated calls from doing anything more.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion


        #region Interface Data Members using statements below here *****************************************************
        /// <summary>
        /// Changing the mode re-applies it to values already stored, not just to later assignments.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Round-trips the record. The getter joins the current values, each padded to full
                // width, and the setter splits them back through every property setter, which now
                // use the new mode. Assigning _autoTrimFields first is what makes the re-parse use
                // it. Example: KeyCode holding "AB" with trimming switched off becomes "AB" plus
                // eight spaces; switching trimming on again returns it to "AB".
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Upper bound, exclusive, for every field loop in the class; indices are passed as short.
        /// </summary>
        public int tFieldCount => _fieldCount;

        /// <summary>
        /// Minimum length that the tRecBuffer getter passes to GetRecord.
        /// </summary>
        public short tFixedRecLen => _fixedRecordLength;

        /// <summary>
        /// The record as one string. Reading joins all fields, and writing splits a string into
        /// them. Both directions walk indices 0 to tFieldCount - 1 in order and take widths from
        /// tFieldLength, so the order of the index tables, the widths and this loop must stay in
        /// step.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Clears the shared _recordToBuild so nothing from an earlier read is carried
                // over, since AddToRecord only appends.
                PrepAddToRecord();
                for (short i = 0; i < tFieldCount; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Pads each value to its width. Setters already cap values at that width,
                        // so each piece is exactly tFieldLength characters and lands at the offset
                        // tFieldStartPosition gives: Table takes 0 to 1, then KeyCode starts at 2.
                        // The -1 tells AddToRecord not to pad a second time.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // A field named VarPortion is appended as stored, with no padding, so its
                        // length in the record is whatever its value holds.
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // Pads to at least 330 characters. With all 50 fields at full width the joined
                // string is already 330 long (the widths sum to 330), so it is returned unchanged.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Stores the incoming string and resets the read cursor to 1, so each parse starts
                // at the first character even if an earlier parse stopped partway. A null string
                // gives empty values, because GetField's catch turns the failed read into an empty
                // result.
                PrepGetField(value);
                for (short i = 0; i < tFieldCount; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Takes the next tFieldLength characters and hands them to the property
                        // setter, which keeps the padding or trims it according to AutoTrimFields.
                        // If the string runs short, GetField returns empty for the field that
                        // cannot be read and for every later field, so a short record leaves those
                        // fields empty, or spaces when trimming is off, instead of raising.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // A VarPortion field takes everything from the cursor to the end of the
                        // string.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Two characters at offsets 0 to 1. Longer input keeps its first two characters and is not
        /// trimmed, even with AutoTrimFields on: " AB" stores " A". Input of two characters or
        /// fewer goes through GetAutoTrimmedField. A null value throws at value.Length, and so does
        /// a null value in every setter below.
        /// </summary>
        public string Table
        {
            get => _table;
            set
            {
                if (value.Length > 2)
                {
                    _table = value.Substring(0, 2);
                }
                else
                {
                    _table = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Ten characters at offsets 2 to 11. Example: "K1" is stored as "K1" plus eight spaces
        /// when trimming is off, and as "K1" when it is on.
        /// </summary>
        public string KeyCode
        {
            get => _keyCode;
            set
            {
                if (value.Length > 10)
                {
                    _keyCode = value.Substring(0, 10);
                }
                else
                {
                    _keyCode = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// The widest field, 100 characters at offsets 12 to 111. A 120-character input keeps its
        /// first 100 characters, and the rest is dropped without an error.
        /// </summary>
        public string Desc
        {
            get => _desc;
            set
            {
                if (value.Length > 100)
                {
                    _desc = value.Substring(0, 100);
                }
                else
                {
                    _desc = GetAutoTrimmedField(value, 100);
                }
            }
        }

        /// <summary>
        /// One character at offset 112. Longer input keeps only its first character, so "AB" stores
        /// "A".
        /// </summary>
        public string AorI
        {
            get => _aorI;
            set
            {
                if (value.Length > 1)
                {
                    _aorI = value.Substring(0, 1);
                }
                else
                {
                    _aorI = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// One character at offset 113. An empty value becomes a single space when trimming is off.
        /// </summary>
        public string RiskLevel
        {
            get => _riskLevel;
            set
            {
                if (value.Length > 1)
                {
                    _riskLevel = value.Substring(0, 1);
                }
                else
                {
                    _riskLevel = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Three characters at offsets 114 to 116. The value is held as text with no numeric check,
        /// so "1200" is cut to "120" rather than rejected.
        /// </summary>
        public string CheckInterval
        {
            get => _checkInterval;
            set
            {
                if (value.Length > 3)
                {
                    _checkInterval = value.Substring(0, 3);
                }
                else
                {
                    _checkInterval = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// One character at offset 117.
        /// </summary>
        public string CellType
        {
            get => _cellType;
            set
            {
                if (value.Length > 1)
                {
                    _cellType = value.Substring(0, 1);
                }
                else
                {
                    _cellType = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Ten characters at offsets 118 to 127.
        /// </summary>
        public string Floor
        {
            get => _floor;
            set
            {
                if (value.Length > 10)
                {
                    _floor = value.Substring(0, 10);
                }
                else
                {
                    _floor = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Ten characters at offsets 128 to 137.
        /// </summary>
        public string Wing
        {
            get => _wing;
            set
            {
                if (value.Length > 10)
                {
                    _wing = value.Substring(0, 10);
                }
                else
                {
                    _wing = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Ten characters at offsets 138 to 147; the next field starts at 148.
        /// </summary>
        public string Block
        {
            get => _block;
            set
            {
                if (value.Length > 10)
                {
                    _block = value.Substring(0, 10);
                }
                else
                {
                    _block = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// One character at offset 148.
        /// </summary>
        public string SecurityLevel
        {
            get => _securityLevel;
            set
            {
                if (value.Length > 1)
                {
                    _securityLevel = value.Substring(0, 1);
                }
                else
                {
                    _securityLevel = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Three characters at offsets 149 to 151, held as text. With trimming off, "7" is stored
        /// as "7" followed by two spaces.
        /// </summary>
        public string NumOccupants
        {
            get => _numOccupants;
            set
            {
                if (value.Length > 3)
                {
                    _numOccupants = value.Substring(0, 3);
                }
                else
                {
                    _numOccupants = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Sixty characters at offsets 152 to 211. With trimming on, a 60-character input ending in
        /// spaces is trimmed, while a 61-character input is only cut to 60, so any spaces inside
        /// those first 60 characters stay.
        /// </summary>
        public string Comments
        {
            get => _comments;
            set
            {
                if (value.Length > 60)
                {
                    _comments = value.Substring(0, 60);
                }
                else
                {
                    _comments = GetAutoTrimmedField(value, 60);
                }
            }
        }

        /// <summary>
        /// Ten characters at offsets 212 to 221.
        /// </summary>
        public string LockStart
        {
            get => _lockStart;
            set
            {
                if (value.Length > 10)
                {
                    _lockStart = value.Substring(0, 10);
                }
                else
                {
                    _lockStart = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Ten characters at offsets 222 to 231.
        /// </summary>
        public string LockEnd
        {
            get => _lockEnd;
            set
            {
                if (value.Length > 10)
                {
                    _lockEnd = value.Substring(0, 10);
                }
                else
                {
                    _lockEnd = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// One character at offset 232.
        /// </summary>
        public string IsALocker
        {
            get => _isALocker;
            set
            {
                if (value.Length > 1)
                {
                    _isALocker = value.Substring(0, 1);
                }
                else
                {
                    _isALocker = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// One character at offset 233.
        /// </summary>
        public string ChargeType
        {
            get => _chargeType;
            set
            {
                if (value.Length > 1)
                {
                    _chargeType = value.Substring(0, 1);
                }
                else
                {
                    _chargeType = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// First of six one-character fields at consecutive offsets 234 to 239, ending with
        /// ResultedFromInjuryYN. Each keeps only the first character of longer input.
        /// </summary>
        public string MedUseJailYN
        {
            get => _medUseJailYN;
            set
            {
                if (value.Length > 1)
                {
                    _medUseJailYN = value.Substring(0, 1);
                }
                else
                {
                    _medUseJailYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string ConsumableYN
        {
            get => _consumableYN;
            set
            {
                if (value.Length > 1)
                {
                    _consumableYN = value.Substring(0, 1);
                }
                else
                {
                    _consumableYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string MedUseArrestYN
        {
            get => _medUseArrestYN;
            set
            {
                if (value.Length > 1)
                {
                    _medUseArrestYN = value.Substring(0, 1);
                }
                else
                {
                    _medUseArrestYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string ExplainPositiveYN
        {
            get => _explainPositiveYN;
            set
            {
                if (value.Length > 1)
                {
                    _explainPositiveYN = value.Substring(0, 1);
                }
                else
                {
                    _explainPositiveYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string ExplainNegativeYN
        {
            get => _explainNegativeYN;
            set
            {
                if (value.Length > 1)
                {
                    _explainNegativeYN = value.Substring(0, 1);
                }
                else
                {
                    _explainNegativeYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string ResultedFromInjuryYN
        {
            get => _resultedFromInjuryYN;
            set
            {
                if (value.Length > 1)
                {
                    _resultedFromInjuryYN = value.Substring(0, 1);
                }
                else
                {
                    _resultedFromInjuryYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Two characters at offsets 240 to 241.
        /// </summary>
        public string DefStart
        {
            get => _defStart;
            set
            {
                if (value.Length > 2)
                {
                    _defStart = value.Substring(0, 2);
                }
                else
                {
                    _defStart = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Two characters at offsets 242 to 243.
        /// </summary>
        public string DefDest
        {
            get => _defDest;
            set
            {
                if (value.Length > 2)
                {
                    _defDest = value.Substring(0, 2);
                }
                else
                {
                    _defDest = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// One character at offset 244.
        /// </summary>
        public string InfractionLevel
        {
            get => _infractionLevel;
            set
            {
                if (value.Length > 1)
                {
                    _infractionLevel = value.Substring(0, 1);
                }
                else
                {
                    _infractionLevel = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Ten characters at offsets 245 to 254.
        /// </summary>
        public string Pod
        {
            get => _pod;
            set
            {
                if (value.Length > 10)
                {
                    _pod = value.Substring(0, 10);
                }
                else
                {
                    _pod = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Ten characters at offsets 255 to 264, held as text with no numeric parsing, so an
        /// 11-digit input silently loses its last digit.
        /// </summary>
        public string Amount
        {
            get => _amount;
            set
            {
                if (value.Length > 10)
                {
                    _amount = value.Substring(0, 10);
                }
                else
                {
                    _amount = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// One character at offset 265.
        /// </summary>
        public string InCustodyYN
        {
            get => _inCustodyYN;
            set
            {
                if (value.Length > 1)
                {
                    _inCustodyYN = value.Substring(0, 1);
                }
                else
                {
                    _inCustodyYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Two characters at offsets 266 to 267.
        /// </summary>
        public string AttendCat
        {
            get => _attendCat;
            set
            {
                if (value.Length > 2)
                {
                    _attendCat = value.Substring(0, 2);
                }
                else
                {
                    _attendCat = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// One character at offset 268. Only the first character of any input is kept.
        /// </summary>
        public string EffectTime
        {
            get => _effectTime;
            set
            {
                if (value.Length > 1)
                {
                    _effectTime = value.Substring(0, 1);
                }
                else
                {
                    _effectTime = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// One character at offset 269.
        /// </summary>
        public string SetTimeYN
        {
            get => _setTimeYN;
            set
            {
                if (value.Length > 1)
                {
                    _setTimeYN = value.Substring(0, 1);
                }
                else
                {
                    _setTimeYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Two characters at offsets 270 to 271.
        /// </summary>
        public string TimeCode
        {
            get => _timeCode;
            set
            {
                if (value.Length > 2)
                {
                    _timeCode = value.Substring(0, 2);
                }
                else
                {
                    _timeCode = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Seven characters at offsets 272 to 278.
        /// </summary>
        public string TimeValue
        {
            get => _timeValue;
            set
            {
                if (value.Length > 7)
                {
                    _timeValue = value.Substring(0, 7);
                }
                else
                {
                    _timeValue = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Eight characters at offsets 279 to 286. No format is checked; the value is cut or padded
        /// like any other text.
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

        /// <summary>
        /// Four characters at offsets 287 to 290.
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

        /// <summary>
        /// Seven characters at offsets 291 to 297.
        /// </summary>
        public string ModifiedID
        {
            get => _modifiedID;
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

        /// <summary>
        /// Two characters at offsets 298 to 299.
        /// </summary>
        public string Complex
        {
            get => _complex;
            set
            {
                if (value.Length > 2)
                {
                    _complex = value.Substring(0, 2);
                }
                else
                {
                    _complex = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// First of four one-character fields at offsets 300 to 303, ending with CanBeSpecialYN.
        /// </summary>
        public string CanBeMedYN
        {
            get => _canBeMedYN;
            set
            {
                if (value.Length > 1)
                {
                    _canBeMedYN = value.Substring(0, 1);
                }
                else
                {
                    _canBeMedYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string CanBeMinYN
        {
            get => _canBeMinYN;
            set
            {
                if (value.Length > 1)
                {
                    _canBeMinYN = value.Substring(0, 1);
                }
                else
                {
                    _canBeMinYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string CanBeMaxYN
        {
            get => _canBeMaxYN;
            set
            {
                if (value.Length > 1)
                {
                    _canBeMaxYN = value.Substring(0, 1);
                }
                else
                {
                    _canBeMaxYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string CanBeSpecialYN
        {
            get => _canBeSpecialYN;
            set
            {
                if (value.Length > 1)
                {
                    _canBeSpecialYN = value.Substring(0, 1);
                }
                else
                {
                    _canBeSpecialYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// First of four one-character fields at offsets 304 to 307, ending with PrtBagFootYN.
        /// </summary>
        public string PrtYesNoYN
        {
            get => _prtYesNoYN;
            set
            {
                if (value.Length > 1)
                {
                    _prtYesNoYN = value.Substring(0, 1);
                }
                else
                {
                    _prtYesNoYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string PrtInOutYN
        {
            get => _prtInOutYN;
            set
            {
                if (value.Length > 1)
                {
                    _prtInOutYN = value.Substring(0, 1);
                }
                else
                {
                    _prtInOutYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string PrtRecRetYN
        {
            get => _prtRecRetYN;
            set
            {
                if (value.Length > 1)
                {
                    _prtRecRetYN = value.Substring(0, 1);
                }
                else
                {
                    _prtRecRetYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string PrtBagFootYN
        {
            get => _prtBagFootYN;
            set
            {
                if (value.Length > 1)
                {
                    _prtBagFootYN = value.Substring(0, 1);
                }
                else
                {
                    _prtBagFootYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Eight characters at offsets 308 to 315.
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

        /// <summary>
        /// Four characters at offsets 316 to 319.
        /// </summary>
        public string CreatedTime
        {
            get => _createdTime;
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

        /// <summary>
        /// Seven characters at offsets 320 to 326.
        /// </summary>
        public string CreatedID
        {
            get => _createdID;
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
        /// Three characters at offsets 327 to 329, the end of the record.
        /// </summary>
        public string Filler
        {
            get => _filler;
            set
            {
                if (value.Length > 3)
                {
                    _filler = value.Substring(0, 3);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 3);
                }
            }
        }

        #endregion

        #region Interface Methods using statements below here **********************************************************
        /// <summary>
        /// Maps an index to the property name that tFieldByName accepts and that tRecBuffer checks
        /// against VarPortion. Any index outside 0 to 49, including a negative one, gives an empty
        /// string.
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
                    return "RiskLevel";
                case 5:
                    return "CheckInterval";
                case 6:
                    return "CellType";
                case 7:
                    return "Floor";
                case 8:
                    return "Wing";
                case 9:
                    return "Block";
                case 10:
                    return "SecurityLevel";
                case 11:
                    return "NumOccupants";
                case 12:
                    return "Comments";
                case 13:
                    return "LockStart";
                case 14:
                    return "LockEnd";
                case 15:
                    return "IsALocker";
                case 16:
                    return "ChargeType";
                case 17:
                    return "MedUseJailYN";
                case 18:
                    return "ConsumableYN";
                case 19:
                    return "MedUseArrestYN";
                case 20:
                    return "ExplainPositiveYN";
                case 21:
                    return "ExplainNegativeYN";
                case 22:
                    return "ResultedFromInjuryYN";
                case 23:
                    return "DefStart";
                case 24:
                    return "DefDest";
                case 25:
                    return "InfractionLevel";
                case 26:
                    return "Pod";
                case 27:
                    return "Amount";
                case 28:
                    return "InCustodyYN";
                case 29:
                    return "AttendCat";
                case 30:
                    return "EffectTime";
                case 31:
                    return "SetTimeYN";
                case 32:
                    return "TimeCode";
                case 33:
                    return "TimeValue";
                case 34:
                    return "ModifiedDate";
                case 35:
                    return "ModifiedTime";
                case 36:
                    return "ModifiedID";
                case 37:
                    return "Complex";
                case 38:
                    return "CanBeMedYN";
                case 39:
                    return "CanBeMinYN";
                case 40:
                    return "CanBeMaxYN";
                case 41:
                    return "CanBeSpecialYN";
                case 42:
                    return "PrtYesNoYN";
                case 43:
                    return "PrtInOutYN";
                case 44:
                    return "PrtRecRetYN";
                case 45:
                    return "PrtBagFootYN";
                case 46:
                    return "CreatedDate";
                case 47:
                    return "CreatedTime";
                case 48:
                    return "CreatedID";
                case 49:
                    return "Filler";
                default:
                    break;
            }
            return string.Empty;
        }

        /// <summary>
        /// Inverse of tFieldName: returns the index for an exact, case-sensitive property name. A
        /// name that matches nothing returns -1, and so does null, since a switch on a null string
        /// matches no case.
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
                case "RiskLevel":
                    return 4;
                case "CheckInterval":
                    return 5;
                case "CellType":
                    return 6;
                case "Floor":
                    return 7;
                case "Wing":
                    return 8;
                case "Block":
                    return 9;
                case "SecurityLevel":
                    return 10;
                case "NumOccupants":
                    return 11;
                case "Comments":
                    return 12;
                case "LockStart":
                    return 13;
                case "LockEnd":
                    return 14;
                case "IsALocker":
                    return 15;
                case "ChargeType":
                    return 16;
                case "MedUseJailYN":
                    return 17;
                case "ConsumableYN":
                    return 18;
                case "MedUseArrestYN":
                    return 19;
                case "ExplainPositiveYN":
                    return 20;
                case "ExplainNegativeYN":
                    return 21;
                case "ResultedFromInjuryYN":
                    return 22;
                case "DefStart":
                    return 23;
                case "DefDest":
                    return 24;
                case "InfractionLevel":
                    return 25;
                case "Pod":
                    return 26;
                case "Amount":
                    return 27;
                case "InCustodyYN":
                    return 28;
                case "AttendCat":
                    return 29;
                case "EffectTime":
                    return 30;
                case "SetTimeYN":
                    return 31;
                case "TimeCode":
                    return 32;
                case "TimeValue":
                    return 33;
                case "ModifiedDate":
                    return 34;
                case "ModifiedTime":
                    return 35;
                case "ModifiedID":
                    return 36;
                case "Complex":
                    return 37;
                case "CanBeMedYN":
                    return 38;
                case "CanBeMinYN":
                    return 39;
                case "CanBeMaxYN":
                    return 40;
                case "CanBeSpecialYN":
                    return 41;
                case "PrtYesNoYN":
                    return 42;
                case "PrtInOutYN":
                    return 43;
                case "PrtRecRetYN":
                    return 44;
                case "PrtBagFootYN":
                    return 45;
                case "CreatedDate":
                    return 46;
                case "CreatedTime":
                    return 47;
                case "CreatedID":
                    return 48;
                case "Filler":
                    return 49;
            }
            return -1;
        }

        /// <summary>
        /// Zero-based offset of each field in the 330-character record. Each entry is the previous
        /// start plus the previous width, for example Desc at 12 plus 100 gives AorI at 112. An
        /// out-of-range index returns 0, the same value as Table.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 2;
                case 2:
                    return 12;
                case 3:
                    return 112;
                case 4:
                    return 113;
                case 5:
                    return 114;
                case 6:
                    return 117;
                case 7:
                    return 118;
                case 8:
                    return 128;
                case 9:
                    return 138;
                case 10:
                    return 148;
                case 11:
                    return 149;
                case 12:
                    return 152;
                case 13:
                    return 212;
                case 14:
                    return 222;
                case 15:
                    return 232;
                case 16:
                    return 233;
                case 17:
                    return 234;
                case 18:
                    return 235;
                case 19:
                    return 236;
                case 20:
                    return 237;
                case 21:
                    return 238;
                case 22:
                    return 239;
                case 23:
                    return 240;
                case 24:
                    return 242;
                case 25:
                    return 244;
                case 26:
                    return 245;
                case 27:
                    return 255;
                case 28:
                    return 265;
                case 29:
                    return 266;
                case 30:
                    return 268;
                case 31:
                    return 269;
                case 32:
                    return 270;
                case 33:
                    return 272;
                case 34:
                    return 279;
                case 35:
                    return 287;
                case 36:
                    return 291;
                case 37:
                    return 298;
                case 38:
                    return 300;
                case 39:
                    return 301;
                case 40:
                    return 302;
                case 41:
                    return 303;
                case 42:
                    return 304;
                case 43:
                    return 305;
                case 44:
                    return 306;
                case 45:
                    return 307;
                case 46:
                    return 308;
                case 47:
                    return 316;
                case 48:
                    return 320;
                case 49:
                    return 327;
            }
            return 0;
        }

        /// <summary>
        /// Width of each field, equal to the limit its property setter cuts to; the 50 widths add
        /// up to 330. tRecBuffer uses these widths both to pad when joining and to split when
        /// parsing. An unknown index returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 2;
                case 1:
                    return 10;
                case 2:
                    return 100;
                case 3:
                    return 1;
                case 4:
                    return 1;
                case 5:
                    return 3;
                case 6:
                    return 1;
                case 7:
                    return 10;
                case 8:
                    return 10;
                case 9:
                    return 10;
                case 10:
                    return 1;
                case 11:
                    return 3;
                case 12:
                    return 60;
                case 13:
                    return 10;
                case 14:
                    return 10;
                case 15:
                    return 1;
                case 16:
                    return 1;
                case 17:
                    return 1;
                case 18:
                    return 1;
                case 19:
                    return 1;
                case 20:
                    return 1;
                case 21:
                    return 1;
                case 22:
                    return 1;
                case 23:
                    return 2;
                case 24:
                    return 2;
                case 25:
                    return 1;
                case 26:
                    return 10;
                case 27:
                    return 10;
                case 28:
                    return 1;
                case 29:
                    return 2;
                case 30:
                    return 1;
                case 31:
                    return 1;
                case 32:
                    return 2;
                case 33:
                    return 7;
                case 34:
                    return 8;
                case 35:
                    return 4;
                case 36:
                    return 7;
                case 37:
                    return 2;
                case 38:
                    return 1;
                case 39:
                    return 1;
                case 40:
                    return 1;
                case 41:
                    return 1;
                case 42:
                    return 1;
                case 43:
                    return 1;
                case 44:
                    return 1;
                case 45:
                    return 1;
                case 46:
                    return 8;
                case 47:
                    return 4;
                case 48:
                    return 7;
                case 49:
                    return 3;
            }
            return 0;
        }

        /// <summary>
        /// Reads through the property getters, so a value comes back as it was stored: trimmed or
        /// padded, depending on the AutoTrimFields setting when it was assigned. An unknown index
        /// gives an empty string.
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
                    return RiskLevel;
                case 5:
                    return CheckInterval;
                case 6:
                    return CellType;
                case 7:
                    return Floor;
                case 8:
                    return Wing;
                case 9:
                    return Block;
                case 10:
                    return SecurityLevel;
                case 11:
                    return NumOccupants;
                case 12:
                    return Comments;
                case 13:
                    return LockStart;
                case 14:
                    return LockEnd;
                case 15:
                    return IsALocker;
                case 16:
                    return ChargeType;
                case 17:
                    return MedUseJailYN;
                case 18:
                    return ConsumableYN;
                case 19:
                    return MedUseArrestYN;
                case 20:
                    return ExplainPositiveYN;
                case 21:
                    return ExplainNegativeYN;
                case 22:
                    return ResultedFromInjuryYN;
                case 23:
                    return DefStart;
                case 24:
                    return DefDest;
                case 25:
                    return InfractionLevel;
                case 26:
                    return Pod;
                case 27:
                    return Amount;
                case 28:
                    return InCustodyYN;
                case 29:
                    return AttendCat;
                case 30:
                    return EffectTime;
                case 31:
                    return SetTimeYN;
                case 32:
                    return TimeCode;
                case 33:
                    return TimeValue;
                case 34:
                    return ModifiedDate;
                case 35:
                    return ModifiedTime;
                case 36:
                    return ModifiedID;
                case 37:
                    return Complex;
                case 38:
                    return CanBeMedYN;
                case 39:
                    return CanBeMinYN;
                case 40:
                    return CanBeMaxYN;
                case 41:
                    return CanBeSpecialYN;
                case 42:
                    return PrtYesNoYN;
                case 43:
                    return PrtInOutYN;
                case 44:
                    return PrtRecRetYN;
                case 45:
                    return PrtBagFootYN;
                case 46:
                    return CreatedDate;
                case 47:
                    return CreatedTime;
                case 48:
                    return CreatedID;
                case 49:
                    return Filler;
                default:
                    break;
            }
            return string.Empty;
        }

        /// <summary>
        /// Writes through the property setters, so cutting, trimming and padding work exactly as
        /// with direct assignment. An index outside 0 to 49 is ignored without error.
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
                    RiskLevel = fieldValue;
                    break;
                case 5:
                    CheckInterval = fieldValue;
                    break;
                case 6:
                    CellType = fieldValue;
                    break;
                case 7:
                    Floor = fieldValue;
                    break;
                case 8:
                    Wing = fieldValue;
                    break;
                case 9:
                    Block = fieldValue;
                    break;
                case 10:
                    SecurityLevel = fieldValue;
                    break;
                case 11:
                    NumOccupants = fieldValue;
                    break;
                case 12:
                    Comments = fieldValue;
                    break;
                case 13:
                    LockStart = fieldValue;
                    break;
                case 14:
                    LockEnd = fieldValue;
                    break;
                case 15:
                    IsALocker = fieldValue;
                    break;
                case 16:
                    ChargeType = fieldValue;
                    break;
                case 17:
                    MedUseJailYN = fieldValue;
                    break;
                case 18:
                    ConsumableYN = fieldValue;
                    break;
                case 19:
                    MedUseArrestYN = fieldValue;
                    break;
                case 20:
                    ExplainPositiveYN = fieldValue;
                    break;
                case 21:
                    ExplainNegativeYN = fieldValue;
                    break;
                case 22:
                    ResultedFromInjuryYN = fieldValue;
                    break;
                case 23:
                    DefStart = fieldValue;
                    break;
                case 24:
                    DefDest = fieldValue;
                    break;
                case 25:
                    InfractionLevel = fieldValue;
                    break;
                case 26:
                    Pod = fieldValue;
                    break;
                case 27:
                    Amount = fieldValue;
                    break;
                case 28:
                    InCustodyYN = fieldValue;
                    break;
                case 29:
                    AttendCat = fieldValue;
                    break;
                case 30:
                    EffectTime = fieldValue;
                    break;
                case 31:
                    SetTimeYN = fieldValue;
                    break;
                case 32:
                    TimeCode = fieldValue;
                    break;
                case 33:
                    TimeValue = fieldValue;
                    break;
                case 34:
                    ModifiedDate = fieldValue;
                    break;
                case 35:
                    ModifiedTime = fieldValue;
                    break;
                case 36:
                    ModifiedID = fieldValue;
                    break;
                case 37:
                    this.Complex = fieldValue;
                    break;
                case 38:
                    CanBeMedYN = fieldValue;
                    break;
                case 39:
                    CanBeMinYN = fieldValue;
                    break;
                case 40:
                    CanBeMaxYN = fieldValue;
                    break;
                case 41:
                    CanBeSpecialYN = fieldValue;
                    break;
                case 42:
                    PrtYesNoYN = fieldValue;
                    break;
                case 43:
                    PrtInOutYN = fieldValue;
                    break;
                case 44:
                    PrtRecRetYN = fieldValue;
                    break;
                case 45:
                    PrtBagFootYN = fieldValue;
                    break;
                case 46:
                    CreatedDate = fieldValue;
                    break;
                case 47:
                    CreatedTime = fieldValue;
                    break;
                case 48:
                    CreatedID = fieldValue;
                    break;
                case 49:
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Assigns an empty string to each field. With trimming off every field becomes spaces at
        /// its full width, for example 100 spaces for Desc; with trimming on every field becomes
        /// empty. Either way, tRecBuffer then reads back as 330 spaces.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i < tFieldCount; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record through its tRecBuffer string, so the copy is re-parsed under this
        /// instance's AutoTrimFields, not the source's. A null source clears this record.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared. The source's tRecBuffer is then read
                    // by reflection, which runs its getter and therefore serializes the source's
                    // current values.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A source of another type clears this record instead of throwing. Parsing
                        // an empty string fails on the first field, so every field is set from an
                        // empty value.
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
                // Any exception during the copy, such as a reflection error, ends in the same
                // cleared state.
                tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region Supporting Methods ******************************************************************************
        /// <summary>
        /// Used only for values no longer than fieldLength, because the setters cut longer ones
        /// first. With trimming on it strips leading and trailing white space, so " A1 " becomes
        /// "A1". With trimming off it right-pads, so "A1" at width 3 becomes "A1 ", and a value
        /// already at full width is returned unchanged.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }
        #endregion

        #region Internal Methods ********************************************************************************
        /// <summary>
        /// Split state: the string being parsed and a 1-based cursor into it, where -1 means
        /// nothing more can be read.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Holds the output while the tRecBuffer getter joins fields. These fields belong to the
        /// instance and are reset at the start of each pass, so a pass relies on no other pass
        /// running on the same instance at the same time.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Must run before the first AddToRecord of a pass, because AddToRecord only appends.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Appends one field. A positive length pads it to that width first; zero or a negative
        /// length appends it as given, which is how tRecBuffer adds its already-padded values with
        /// -1. Padding never shortens, so a field longer than its length would widen the record.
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

        /// <summary>
        /// The cursor starts at 1 because GetField treats positions as 1-based and subtracts one
        /// before each Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and moves the cursor past them. A length of zero
        /// or less returns everything from the cursor onward and ends the parse. Once the cursor is
        /// -1, each call returns an empty string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string result = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Example: on a 330-character record the cursor starts at 1, so Table
                        // reads Substring(0, 2) and the cursor moves to 3; KeyCode then reads
                        // Substring(2, 10) and the cursor moves to 13.
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // After Filler the cursor reaches 331, past the 330 characters, and
                        // becomes -1, so any further read returns empty instead of being
                        // attempted.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Reading the remainder also ends the parse, so later calls return empty.
                        result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A read past the end, or a null record, throws inside Substring. The catch ends
                // the parse and returns empty. Example: with a 100-character record, Table and
                // KeyCode are read, Desc gets an empty value because only 88 characters remain
                // after offset 12, and every later field is empty too.
                _nextStartField = -1;
                return string.Empty;
            }
            return result;
        }

        /// <summary>
        /// Pads a record shorter than smallestLength with spaces up to that length; one of equal or
        /// greater length is returned as built. A zero or negative minimum returns the string
        /// unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string result = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // PadRight brings the string to exactly smallestLength characters, so the
                    // Substring keeps all of it. Example: a 300-character build becomes 330
                    // characters, ending in 30 spaces.
                    result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    result = _recordToBuild;
                }
            }
            else
            {
                result = _recordToBuild;
            }
            return result;
        }
        #endregion
    }
}
