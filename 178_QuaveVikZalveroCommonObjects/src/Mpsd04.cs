/*
 * Maps a 75-character fixed-width text record onto 19 string properties and back again. Each
 * field's width is kept in three places that must agree: the property setter's cap, tFieldLength
 * and tFieldStartPosition. Reading tRecBuffer walks fields 0 to 18 through tGetFieldValue, pads
 * each value and joins them. Writing tRecBuffer resets a cursor with PrepGetField, cuts one slice
 * per GetField call and passes each slice through tSetFieldValue to the matching property setter.
 * AutoTrimFields decides whether stored values keep their padding or are trimmed, and changing it
 * re-parses the current record.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// The build and split buffers are instance fields, so each tRecBuffer get or set works on this
    /// object's own state from start to end.
    /// </summary>
    [Serializable()]
    public class Mpsd04 : IDisposable, IZalveroCommonObject
    {
        #region Private Variables

        /// <summary>
        /// Sum of the 19 widths in tFieldLength: 3+3+4+2+7 = 19, plus seven 6+2 pairs = 56, giving
        /// 75. GetRecord pads shorter records up to this length.
        /// </summary>
        private short _fixedRecordLength = 75;
        /// <summary>
        /// Upper bound for every per-field loop, so indexes 0 to 18 must all be handled by each
        /// switch table below.
        /// </summary>
        private int _fieldCount = 19;
        private string _troop = string.Empty;
        private string _barracks = string.Empty;
        private string _forYear = string.Empty;
        private string _forMonth = string.Empty;
        private string _unit = string.Empty;
        private string _inServiceH = string.Empty;
        private string _inServiceM = string.Empty;
        private string _outOfServiceH = string.Empty;
        private string _outOfServiceM = string.Empty;
        private string _onPatrolAndOnCallH = string.Empty;
        private string _onPatrolAndOnCallM = string.Empty;
        private string _onACallH = string.Empty;
        private string _onACallM = string.Empty;
        private string _otherH = string.Empty;
        private string _otherM = string.Empty;
        private string _specialH = string.Empty;
        private string _specialM = string.Empty;
        private string _adminH = string.Empty;
        private string _adminM = string.Empty;

        private bool _disposed = false;

        /// <summary>
        /// Off by default, so the setters pad values to full width unless a caller turns trimming
        /// on.
        /// </summary>
        private bool _autoTrimFields;

        #endregion //Private Variables

        #region Private methods

        /// <summary>
        /// Only flips the flag. The disposing argument is not read.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion //Private methods

        #region Public Properties

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // Reading and then writing tRecBuffer re-splits the current fields under the new mode.
            // Turning this on trims every stored value, and turning it off pads them back to
            // width. The flag is assigned first so that the re-parse sees it.
            set { _autoTrimFields = value; this.tRecBuffer = this.tRecBuffer; }
        }

        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Minimum length of the string that tRecBuffer returns. It is not a cap, because GetRecord
        /// leaves longer records as they are.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// The getter serializes and the setter parses, both field by field in index order, so the
        /// order of the switch tables defines the character layout.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string entireRecord = string.Empty;
                // Resets _recordToBuild. Without this, the fields would be appended to the
                // previous record.
                this.PrepAddToRecord();
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // The value is padded to its width here and passed with -1, so AddToRecord
                        // appends it unchanged. A trimmed "A" in Troop becomes "A  ".
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }

                // Pads the joined text to 75 when it is shorter. Each property holds at most its
                // width, so the result is normally exactly 75 characters.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Sets the 1-based cursor to the start of value. A null or short value is not
                // rejected here; GetField turns missing text into empty strings.
                this.PrepGetField(value);
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Each slice goes through the property setter, so trimming or padding
                        // applies as it would for a direct assignment. For the 5-character input
                        // "AB1XY", Troop gets "AB1". Barracks then fails its 3-character slice, so
                        // it and every later field are set from empty strings.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }
            }
        }

        public string Troop
        {
            get { return _troop; }
            set
            {
                // A value longer than 3 is cut to its first 3 characters and returned early, so it
                // is neither trimmed nor padded: with AutoTrimFields on, " AB " is stored as "
                // AB". A null value throws at the Length check.
                if (value.Length > 3) { _troop = value.Substring(0, 3); return; }
                // A value of length 3 or less is trimmed when AutoTrimFields is on and is
                // otherwise right-padded to 3, so "7" is stored as "7  ".
                _troop = this.GetAutoTrimmedField(value, 3);
            }
        }

        public string Barracks
        {
            get { return _barracks; }
            set
            {
                if (value.Length > 3) { _barracks = value.Substring(0, 3); return; }
                _barracks = this.GetAutoTrimmedField(value, 3);
            }
        }

        public string ForYear
        {
            get { return _forYear; }
            set
            {
                if (value.Length > 4) { _forYear = value.Substring(0, 4); return; }
                _forYear = this.GetAutoTrimmedField(value, 4);
            }
        }

        public string ForMonth
        {
            get { return _forMonth; }
            set
            {
                if (value.Length > 2) { _forMonth = value.Substring(0, 2); return; }
                _forMonth = this.GetAutoTrimmedField(value, 2);
            }
        }

        public string Unit
        {
            get { return _unit; }
            set
            {
                if (value.Length > 7) { _unit = value.Substring(0, 7); return; }
                _unit = this.GetAutoTrimmedField(value, 7);
            }
        }

        /// <summary>
        /// From here to AdminM, fields come in seven pairs: each name ending in H is 6 wide and its
        /// partner ending in M is 2 wide.
        /// </summary>
        public string InServiceH
        {
            get { return _inServiceH; }
            set
            {
                if (value.Length > 6) { _inServiceH = value.Substring(0, 6); return; }
                _inServiceH = this.GetAutoTrimmedField(value, 6);
            }
        }

        public string InServiceM
        {
            get { return _inServiceM; }
            set
            {
                if (value.Length > 2) { _inServiceM = value.Substring(0, 2); return; }
                _inServiceM = this.GetAutoTrimmedField(value, 2);
            }
        }

        public string OutOfServiceH
        {
            get { return _outOfServiceH; }
            set
            {
                if (value.Length > 6) { _outOfServiceH = value.Substring(0, 6); return; }
                _outOfServiceH = this.GetAutoTrimmedField(value, 6);
            }
        }

        public string OutOfServiceM
        {
            get { return _outOfServiceM; }
            set
            {
                if (value.Length > 2) { _outOfServiceM = value.Substring(0, 2); return; }
                _outOfServiceM = this.GetAutoTrimmedField(value, 2);
            }
        }

        public string OnPatrolAndOnCallH
        {
            get { return _onPatrolAndOnCallH; }
            set
            {
                if (value.Length > 6) { _onPatrolAndOnCallH = value.Substring(0, 6); return; }
                _onPatrolAndOnCallH = this.GetAutoTrimmedField(value, 6);
            }
        }

        public string OnPatrolAndOnCallM
        {
            get { return _onPatrolAndOnCallM; }
            set
            {
                if (value.Length > 2) { _onPatrolAndOnCallM = value.Substring(0, 2); return; }
                _onPatrolAndOnCallM = this.GetAutoTrimmedField(value, 2);
            }
        }

        public string OnACallH
        {
            get { return _onACallH; }
            set
            {
                if (value.Length > 6) { _onACallH = value.Substring(0, 6); return; }
                _onACallH = this.GetAutoTrimmedField(value, 6);
            }
        }

        public string OnACallM
        {
            get { return _onACallM; }
            set
            {
                if (value.Length > 2) { _onACallM = value.Substring(0, 2); return; }
                _onACallM = this.GetAutoTrimmedField(value, 2);
            }
        }

        public string OtherH
        {
            get { return _otherH; }
            set
            {
                if (value.Length > 6) { _otherH = value.Substring(0, 6); return; }
                _otherH = this.GetAutoTrimmedField(value, 6);
            }
        }

        public string OtherM
        {
            get { return _otherM; }
            set
            {
                if (value.Length > 2) { _otherM = value.Substring(0, 2); return; }
                _otherM = this.GetAutoTrimmedField(value, 2);
            }
        }

        public string SpecialH
        {
            get { return _specialH; }
            set
            {
                if (value.Length > 6) { _specialH = value.Substring(0, 6); return; }
                _specialH = this.GetAutoTrimmedField(value, 6);
            }
        }

        public string SpecialM
        {
            get { return _specialM; }
            set
            {
                if (value.Length > 2) { _specialM = value.Substring(0, 2); return; }
                _specialM = this.GetAutoTrimmedField(value, 2);
            }
        }

        public string AdminH
        {
            get { return _adminH; }
            set
            {
                if (value.Length > 6) { _adminH = value.Substring(0, 6); return; }
                _adminH = this.GetAutoTrimmedField(value, 6);
            }
        }

        public string AdminM
        {
            get { return _adminM; }
            set
            {
                if (value.Length > 2) { _adminM = value.Substring(0, 2); return; }
                _adminM = this.GetAutoTrimmedField(value, 2);
            }
        }

        #endregion //Public Properties

        #region Construction and destruction

        public Mpsd04() { }

        /// <summary>
        /// Only marks the object disposed. No other member checks the flag.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion //Construction and destruction

        #region Public Methods

        /// <summary>
        /// Maps an index to its property name. Any index outside 0 to 18 gives an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "Troop";
                case 1: return "Barracks";
                case 2: return "ForYear";
                case 3: return "ForMonth";
                case 4: return "Unit";
                case 5: return "InServiceH";
                case 6: return "InServiceM";
                case 7: return "OutOfServiceH";
                case 8: return "OutOfServiceM";
                case 9: return "OnPatrolAndOnCallH";
                case 10: return "OnPatrolAndOnCallM";
                case 11: return "OnACallH";
                case 12: return "OnACallM";
                case 13: return "OtherH";
                case 14: return "OtherM";
                case 15: return "SpecialH";
                case 16: return "SpecialM";
                case 17: return "AdminH";
                case 18: return "AdminM";

                default: return string.Empty;
            }

        }

        /// <summary>
        /// Inverse of tFieldName. The string switch is case-sensitive, and an unknown name gives
        /// -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "Troop": return 0;
                case "Barracks": return 1;
                case "ForYear": return 2;
                case "ForMonth": return 3;
                case "Unit": return 4;
                case "InServiceH": return 5;
                case "InServiceM": return 6;
                case "OutOfServiceH": return 7;
                case "OutOfServiceM": return 8;
                case "OnPatrolAndOnCallH": return 9;
                case "OnPatrolAndOnCallM": return 10;
                case "OnACallH": return 11;
                case "OnACallM": return 12;
                case "OtherH": return 13;
                case "OtherM": return 14;
                case "SpecialH": return 15;
                case "SpecialM": return 16;
                case "AdminH": return 17;
                case "AdminM": return 18;

                default: return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each the previous offset plus the previous width; for example, Unit
        /// starts at 12 = 10 + 2. Out-of-range indexes give 0, the same as field 0. GetField's
        /// cursor is 1-based, so offset n corresponds to cursor n + 1.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 3;
                case 2: return 6;
                case 3: return 10;
                case 4: return 12;
                case 5: return 19;
                case 6: return 25;
                case 7: return 27;
                case 8: return 33;
                case 9: return 35;
                case 10: return 41;
                case 11: return 43;
                case 12: return 49;
                case 13: return 51;
                case 14: return 57;
                case 15: return 59;
                case 16: return 65;
                case 17: return 67;
                case 18: return 73;

                default: return 0;
            }
        }

        /// <summary>
        /// Widths used both to pad on output and to slice on input; out-of-range indexes give 0.
        /// Changing a width also means changing the setter cap, every later start position and
        /// _fixedRecordLength.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 3;
                case 1: return 3;
                case 2: return 4;
                case 3: return 2;
                case 4: return 7;
                case 5: return 6;
                case 6: return 2;
                case 7: return 6;
                case 8: return 2;
                case 9: return 6;
                case 10: return 2;
                case 11: return 6;
                case 12: return 2;
                case 13: return 6;
                case 14: return 2;
                case 15: return 6;
                case 16: return 2;
                case 17: return 6;
                case 18: return 2;

                default: return 0;
            }
        }

        /// <summary>
        /// Returns the stored value, which can be shorter than its width if AutoTrimFields was on
        /// when it was set. Out-of-range indexes give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return this.Troop;
                case 1: return this.Barracks;
                case 2: return this.ForYear;
                case 3: return this.ForMonth;
                case 4: return this.Unit;
                case 5: return this.InServiceH;
                case 6: return this.InServiceM;
                case 7: return this.OutOfServiceH;
                case 8: return this.OutOfServiceM;
                case 9: return this.OnPatrolAndOnCallH;
                case 10: return this.OnPatrolAndOnCallM;
                case 11: return this.OnACallH;
                case 12: return this.OnACallM;
                case 13: return this.OtherH;
                case 14: return this.OtherM;
                case 15: return this.SpecialH;
                case 16: return this.SpecialM;
                case 17: return this.AdminH;
                case 18: return this.AdminM;

                default: return string.Empty;
            }
        }

        /// <summary>
        /// Routes each value through its property setter, so truncation and the trim or pad rule
        /// apply. An index outside 0 to 18 is ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: this.Troop = fieldValue; break;
                case 1: this.Barracks = fieldValue; break;
                case 2: this.ForYear = fieldValue; break;
                case 3: this.ForMonth = fieldValue; break;
                case 4: this.Unit = fieldValue; break;
                case 5: this.InServiceH = fieldValue; break;
                case 6: this.InServiceM = fieldValue; break;
                case 7: this.OutOfServiceH = fieldValue; break;
                case 8: this.OutOfServiceM = fieldValue; break;
                case 9: this.OnPatrolAndOnCallH = fieldValue; break;
                case 10: this.OnPatrolAndOnCallM = fieldValue; break;
                case 11: this.OnACallH = fieldValue; break;
                case 12: this.OnACallM = fieldValue; break;
                case 13: this.OtherH = fieldValue; break;
                case 14: this.OtherM = fieldValue; break;
                case 15: this.SpecialH = fieldValue; break;
                case 16: this.SpecialM = fieldValue; break;
                case 17: this.AdminH = fieldValue; break;
                case 18: this.AdminM = fieldValue; break;

            }
        }

        /// <summary>
        /// Sets every field from an empty string. With AutoTrimFields off, each field becomes
        /// spaces of its width (Troop becomes "   "); with it on, each field becomes empty.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= this.tFieldCount - 1; i++)
            {
                this.tSetFieldValue(i, string.Empty);
            }

        }

        /// <summary>
        /// Copies another record by serializing it and parsing the text. Any exception leaves this
        /// record cleared instead of propagating.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the short type name, not the namespace.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Reads tRecBuffer through this type's PropertyInfo. If the source is a
                        // different type with the same short name, GetValue throws and the catch
                        // below clears this record.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A source of another type parses an empty buffer, which sets every field
                        // from an empty string just as tClearRec does.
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
                // Parsing empty text does not throw, because GetField catches its own errors and
                // the setters accept "".
                this.tRecBuffer = string.Empty;
            }
        }

        #endregion //Public Methods

        #region Private Methods

        /// <summary>
        /// Used only for values no longer than the width. Trim removes spaces on both sides, while
        /// PadRight only adds trailing spaces and keeps any leading ones.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }

            return fieldValue.PadRight(fieldLength);
        }

        #region RecordUtility Compatible Functions and Procedures

        #region Begin SpecialMethod methods

        /// <summary>
        /// Accumulator for the tRecBuffer getter, valid only between PrepAddToRecord and GetRecord.
        /// </summary>
        private string _recordToBuild;

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads before appending, but PadRight never shortens, so a longer
        /// field is still appended whole. Zero or a negative length appends the field unchanged,
        /// which is how the getter calls it.
        /// </summary>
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

        #endregion//End SpecialMethod methods

        #region Begin MethodBlock methods

        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next unread character. A value of -1 means the record is
        /// exhausted or a read failed, and every later GetField returns empty until PrepGetField
        /// resets it.
        /// </summary>
        private short _nextStartField = 0;

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor. A non-positive length
        /// returns the rest of the record.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnField = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // The cursor is 1-based, hence the -1: the first call, with cursor 1 and
                        // length 3, reads characters 0 to 2 and moves the cursor to 4.
                        returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // A cursor past the end marks exhaustion. In a 75-character record the
                        // last field starts at cursor 74, and 74 + 2 = 76 > 75 sets -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        returnField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws when the record is null or too short for the requested slice.
                // The split then ends, yielding empty for this field and every later one.
                _nextStartField = -1;
                return string.Empty;
            }

            return returnField;
        }

        #endregion//End MethodBlock methods

        #region Begin SpecialMethod methods

        /// <summary>
        /// Pads the built record up to smallestLength when it is shorter, keeping exactly that many
        /// characters. A longer record, or a non-positive smallestLength, is returned unchanged.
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

        #endregion//End SpecialMethod methods

        #endregion //RecordUtility Compatible Functions and Procedures

        #endregion //Private Methods
    }
}
