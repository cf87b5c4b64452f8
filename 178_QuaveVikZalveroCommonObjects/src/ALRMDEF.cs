/*
 * Converts between one 600-character fixed-width text record and sixty string properties, one per
 * field. Reading tRecBuffer joins the property values in field-index order, each padded to its
 * width. Writing tRecBuffer slices the input left to right with a read cursor and passes each
 * slice, by index, through tSetFieldValue to the property setter, which cuts it to width and then
 * pads or trims it according to AutoTrimFields. Index-keyed lookups give each field's name,
 * zero-based offset, width and current value, and these must agree with each other and with the
 * setters' limits. tClone, tClearRec and a change of AutoTrimFields all work through those same
 * setters or through a whole-record round trip.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{    
    /// <summary>
    /// Each field is stored as its own string; the joined record exists only while tRecBuffer is
    /// being read, and a record string given to tRecBuffer is kept only as parsing input. Every
    /// value held here has already passed its setter, so no stored value is longer than its field
    /// width.
    /// </summary>
    [Serializable()]
    public class ALRMDEF : IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
    {            
        /// <summary>
        /// Set once by Dispose(bool). No other member reads it, so the properties and tRecBuffer
        /// still work after Dispose.
        /// </summary>
        private bool _disposed = false;

        /// <summary>
        /// False by default, so setters pad short values with spaces to the field width. When true,
        /// they strip leading and trailing whitespace instead. A value longer than its width is cut
        /// to the width in both modes and is not trimmed.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// Changing the mode also re-normalizes the values already stored, not only values assigned
        /// later.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // The self-assignment is a round trip. The getter builds the 600-character record
                // from the current values, each right-padded to its width, and the setter parses
                // that record back through every property setter under the new flag. Turning
                // trimming on changes a stored Jur of "AB " into "AB", and turning it off pads
                // "AB" back to "AB ". The flag must be assigned first, or the re-parse would apply
                // the old mode.
                tRecBuffer = tRecBuffer;
            }
        }

        //=====================================================================================//
        private short _fixedRecordLength = 600;
        /// <summary>
        /// Every index switch below covers indexes 0 to 59. This count, the 600 above and the width
        /// table must change together: fields 0 to 10 take 158 characters, twelve groups take 20
        /// each (240), and Filler takes 202, giving 158 + 240 + 202 = 600.
        /// </summary>
        private int _fieldCount = 60;

        //=====================================================================================//
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        /// <summary>
        /// Passed to GetRecord as the minimum length of a built record.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }


        //=====================================================================================//
        string _recordToSplit;
        /// <summary>
        /// Parse state for the tRecBuffer setter. _recordToSplit is the input, and _nextStartField
        /// is the 1-based position of the next unread character, or -1 once the input is used up or
        /// a slice has failed. PrepGetField must set both before the first GetField call of a
        /// parse.
        /// </summary>
        short _nextStartField;

        /// <summary>
        /// Reading builds the whole record from the current property values, and writing splits a
        /// string into all sixty properties. Both directions use instance fields as scratch space
        /// and reset them at the start of each call, so two calls on one instance must not overlap.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Empties the build buffer left by the previous read; without this the new record
                // would be appended to the old one.
                PrepAddToRecord();
                // Fields are appended in index order, and tFieldStartPosition is not consulted.
                // The published offsets are therefore correct only while each one equals the
                // running sum of the preceding tFieldLength values.
                for (short @field = 0; @field <= tFieldCount - 1; @field++)
                {
                    // I am using a conditional to handle the single case
                    if (tFieldName(@field) != "VarPortion")
                    {
                        // PadRight restores a value trimmed by AutoTrimFields to its full width,
                        // so Jur "AB" becomes "AB " and AlarmType still lands at offset 3.
                        // PadRight never truncates, but every setter already caps its value at the
                        // width, so each field contributes exactly tFieldLength characters.
                        AddToRecord(tGetFieldValue(@field).PadRight(tFieldLength(@field)), -1);
                    }
                    else if (tFieldName(@field) == "VarPortion")
                    {
                        // A field named VarPortion would be appended as stored, without padding.
                        // On the parse side, GetField(-1) gives such a field all the remaining
                        // text.
                        AddToRecord(tGetFieldValue(@field), -1);
                    }
                }
                // GetRecord only pads: a 590-character build would gain 10 spaces, and one of 600
                // or more is returned unchanged. Because of the width caps, the build here is 600
                // characters.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Moves the read cursor back to position 1, so each assignment parses from the
                // start even after an earlier parse ran out of input.
                PrepGetField(value);
                // The record is sliced left to right in index order, and each slice is exactly
                // tFieldLength wide. Input must therefore follow the width table to land in the
                // right properties. Characters beyond position 600 are never read.
                for (short @field = 0; @field <= tFieldCount - 1; @field++)
                {
                    if (tFieldName(@field) != "VarPortion")
                    {
                        // Short input does not throw. Once the record runs out, GetField yields ""
                        // and the setter turns that into a blank field. For a 10-character record,
                        // Jur, AlarmType, BalanceOrItemize and UseLetterheadYN take characters 0
                        // to 5. NumInch then asks for 5 characters at offset 6, the slice fails,
                        // and NumInch and every later field become empty. A null record empties
                        // every field in the same way.
                        tSetFieldValue(@field, GetField(tFieldLength(@field)));
                    }
                    else if (tFieldName(@field) == "VarPortion")
                    {
                        // I am using a conditional to handle the single case
                        tSetFieldValue(@field, GetField(-1));
                    }
                }
            }
        }

        #region Field Access Routines

        /// <summary>
        /// Output buffer for the tRecBuffer getter. PrepAddToRecord empties it and AddToRecord
        /// appends to it. It keeps the last built record until the next read.
        /// </summary>
        string _recordToBuild;

        // Field positions are defined so new fields may *
        // be added without affecting existing positions *

        private string _jur = string.Empty;
        /// <summary>
        /// Field 0, offset 0, width 3. Like every property below, its setter needs a non-null value
        /// because it reads value.Length first. A longer value is cut, so "ABCD" becomes "ABC", and
        /// spaces inside the kept part survive even with AutoTrimFields on: "  ABCD" becomes "  A".
        /// A value of 3 or fewer characters goes through GetAutoTrimmedField.
        /// </summary>
        public string Jur
        {
            get
            {
                return _jur;
            }
            set
            {
                if (value.Length > 3)
                {
                    _jur = value.Substring(0, 3);
                }
                else
                {
                    _jur = GetAutoTrimmedField(value, 3);
                }
            }

        }

        private string _alarmType = string.Empty;
        /// <summary>
        /// Field 1, one character at offset 3. "XY" is stored as "X", and "" becomes one space
        /// unless trimming is on.
        /// </summary>
        public string AlarmType
        {
            get
            {
                return _alarmType;
            }
            set
            {
                if (value.Length > 1)
                {
                    _alarmType = value.Substring(0, 1);
                }
                else
                {
                    _alarmType = GetAutoTrimmedField(value, 1);
                }
            }

        }

        private string _balanceOrItemize = string.Empty;
        /// <summary>
        /// Field 2, one character at offset 4, handled like AlarmType.
        /// </summary>
        public string BalanceOrItemize
        {
            get
            {
                return _balanceOrItemize;
            }
            set
            {
                if (value.Length > 1)
                {
                    _balanceOrItemize = value.Substring(0, 1);
                }
                else
                {
                    _balanceOrItemize = GetAutoTrimmedField(value, 1);
                }
            }

        }

        private string _useLetterheadYN = string.Empty;
        /// <summary>
        /// Field 3, one character at offset 5. The setter keeps any single character and does not
        /// check it against a set of allowed values.
        /// </summary>
        public string UseLetterheadYN
        {
            get
            {
                return _useLetterheadYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _useLetterheadYN = value.Substring(0, 1);
                }
                else
                {
                    _useLetterheadYN = GetAutoTrimmedField(value, 1);
                }
            }

        }

        private string _numInch = string.Empty;
        /// <summary>
        /// Field 4, offset 6, width 5, which makes it the first field that a 10-character record
        /// cannot fill. It is held as text and is not checked for digits.
        /// </summary>
        public string NumInch
        {
            get
            {
                return _numInch;
            }
            set
            {
                if (value.Length > 5)
                {
                    _numInch = value.Substring(0, 5);
                }
                else
                {
                    _numInch = GetAutoTrimmedField(value, 5);
                }
            }

        }

        private string _numFalseCalls = string.Empty;
        /// <summary>
        /// Field 5, offset 11, width 2. Digits beyond two are cut from the right, so "123" is
        /// stored as "12".
        /// </summary>
        public string NumFalseCalls
        {
            get
            {
                return _numFalseCalls;
            }
            set
            {
                if (value.Length > 2)
                {
                    _numFalseCalls = value.Substring(0, 2);
                }
                else
                {
                    _numFalseCalls = GetAutoTrimmedField(value, 2);
                }
            }

        }

        private string _lastPreBill = string.Empty;
        /// <summary>
        /// Field 6, offset 13, width 8. Stored as text, so any format of up to 8 characters is kept
        /// as given.
        /// </summary>
        public string LastPreBill
        {
            get
            {
                return _lastPreBill;
            }
            set
            {
                if (value.Length > 8)
                {
                    _lastPreBill = value.Substring(0, 8);
                }
                else
                {
                    _lastPreBill = GetAutoTrimmedField(value, 8);
                }
            }

        }

        private string _lastBilled = string.Empty;
        /// <summary>
        /// Field 7, offset 21, width 8, directly after LastPreBill (13 + 8 = 21).
        /// </summary>
        public string LastBilled
        {
            get
            {
                return _lastBilled;
            }
            set
            {
                if (value.Length > 8)
                {
                    _lastBilled = value.Substring(0, 8);
                }
                else
                {
                    _lastBilled = GetAutoTrimmedField(value, 8);
                }
            }

        }

        private string _billPeriod = string.Empty;
        /// <summary>
        /// Field 8, one character at offset 29.
        /// </summary>
        public string BillPeriod
        {
            get
            {
                return _billPeriod;
            }
            set
            {
                if (value.Length > 1)
                {
                    _billPeriod = value.Substring(0, 1);
                }
                else
                {
                    _billPeriod = GetAutoTrimmedField(value, 1);
                }
            }

        }

        private string _billStartDate = string.Empty;
        /// <summary>
        /// Field 9, offset 30, width 8. It ends at 37, just before PrinterSTR.
        /// </summary>
        public string BillStartDate
        {
            get
            {
                return _billStartDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _billStartDate = value.Substring(0, 8);
                }
                else
                {
                    _billStartDate = GetAutoTrimmedField(value, 8);
                }
            }

        }

        private string _printerSTR = string.Empty;
        /// <summary>
        /// Field 10, the widest named field: 120 characters at offset 38, ending at 157. A
        /// 121-character value loses its last character.
        /// </summary>
        public string PrinterSTR
        {
            get
            {
                return _printerSTR;
            }
            set
            {
                if (value.Length > 120)
                {
                    _printerSTR = value.Substring(0, 120);
                }
                else
                {
                    _printerSTR = GetAutoTrimmedField(value, 120);
                }
            }

        }

        private string _falseCallsFrom1 = string.Empty;
        /// <summary>
        /// Field 11 opens the first of twelve repeated four-field groups. Each group has a From of
        /// 3, a Thru of 3, a BillAt of 8 and a ChargeCode of 6 characters, 20 in all. Group n
        /// starts at 158 + 20 × (n − 1) and its first field index is 11 + 4 × (n − 1), so group 1
        /// starts at offset 158.
        /// </summary>
        public string FalseCallsFrom1
        {
            get
            {
                return _falseCallsFrom1;
            }
            set
            {
                if (value.Length > 3)
                {
                    _falseCallsFrom1 = value.Substring(0, 3);
                }
                else
                {
                    _falseCallsFrom1 = GetAutoTrimmedField(value, 3);
                }
            }

        }

        private string _falseCallsThru1 = string.Empty;
        /// <summary>
        /// Field 12, offset 161 (158 + 3), width 3.
        /// </summary>
        public string FalseCallsThru1
        {
            get
            {
                return _falseCallsThru1;
            }
            set
            {
                if (value.Length > 3)
                {
                    _falseCallsThru1 = value.Substring(0, 3);
                }
                else
                {
                    _falseCallsThru1 = GetAutoTrimmedField(value, 3);
                }
            }

        }

        private string _billAt1 = string.Empty;
        /// <summary>
        /// Field 13, offset 164, width 8.
        /// </summary>
        public string BillAt1
        {
            get
            {
                return _billAt1;
            }
            set
            {
                if (value.Length > 8)
                {
                    _billAt1 = value.Substring(0, 8);
                }
                else
                {
                    _billAt1 = GetAutoTrimmedField(value, 8);
                }
            }

        }

        private string _chargeCode1 = string.Empty;
        /// <summary>
        /// Field 14, offset 172, width 6, closing group 1 at 177.
        /// </summary>
        public string ChargeCode1
        {
            get
            {
                return _chargeCode1;
            }
            set
            {
                if (value.Length > 6)
                {
                    _chargeCode1 = value.Substring(0, 6);
                }
                else
                {
                    _chargeCode1 = GetAutoTrimmedField(value, 6);
                }
            }

        }

        private string _falseCallsFrom2 = string.Empty;
        /// <summary>
        /// Group 2, fields 15 to 18, starts at 158 + 20 = 178.
        /// </summary>
        public string FalseCallsFrom2
        {
            get
            {
                return _falseCallsFrom2;
            }
            set
            {
                if (value.Length > 3)
                {
                    _falseCallsFrom2 = value.Substring(0, 3);
                }
                else
                {
                    _falseCallsFrom2 = GetAutoTrimmedField(value, 3);
                }
            }

        }

        private string _falseCallsThru2 = string.Empty;
        public string FalseCallsThru2
        {
            get
            {
                return _falseCallsThru2;
            }
            set
            {
                if (value.Length > 3)
                {
                    _falseCallsThru2 = value.Substring(0, 3);
                }
                else
                {
                    _falseCallsThru2 = GetAutoTrimmedField(value, 3);
                }
            }

        }

        private string _billAt2 = string.Empty;
        public string BillAt2
        {
            get
            {
                return _billAt2;
            }
            set
            {
                if (value.Length > 8)
                {
                    _billAt2 = value.Substring(0, 8);
                }
                else
                {
                    _billAt2 = GetAutoTrimmedField(value, 8);
                }
            }

        }

        private string _chargeCode2 = string.Empty;
        public string ChargeCode2
        {
            get
            {
                return _chargeCode2;
            }
            set
            {
                if (value.Length > 6)
                {
                    _chargeCode2 = value.Substring(0, 6);
                }
                else
                {
                    _chargeCode2 = GetAutoTrimmedField(value, 6);
                }
            }

        }

        private string _falseCallsFrom3 = string.Empty;
        /// <summary>
        /// Group 3, fields 19 to 22, starts at 198.
        /// </summary>
        public string FalseCallsFrom3
        {
            get
            {
                return _falseCallsFrom3;
            }
            set
            {
                if (value.Length > 3)
                {
                    _falseCallsFrom3 = value.Substring(0, 3);
                }
                else
                {
                    _falseCallsFrom3 = GetAutoTrimmedField(value, 3);
                }
            }

        }

        private string _falseCallsThru3 = string.Empty;
        public string FalseCallsThru3
        {
            get
            {
                return _falseCallsThru3;
            }
            set
            {
                if (value.Length > 3)
                {
                    _falseCallsThru3 = value.Substring(0, 3);
                }
                else
                {
                    _falseCallsThru3 = GetAutoTrimmedField(value, 3);
                }
            }

        }

        private string _billAt3 = string.Empty;
        public string BillAt3
        {
            get
            {
                return _billAt3;
            }
            set
            {
                if (value.Length > 8)
                {
                    _billAt3 = value.Substring(0, 8);
                }
                else
                {
                    _billAt3 = GetAutoTrimmedField(value, 8);
                }
            }

        }

        private string _chargeCode3 = string.Empty;
        public string ChargeCode3
        {
            get
            {
                return _chargeCode3;
            }
            set
            {
                if (value.Length > 6)
                {
                    _chargeCode3 = value.Substring(0, 6);
                }
                else
                {
                    _chargeCode3 = GetAutoTrimmedField(value, 6);
                }
            }

        }

        private string _falseCallsFrom4 = string.Empty;
        /// <summary>
        /// Group 4, fields 23 to 26, starts at 218.
        /// </summary>
        public string FalseCallsFrom4
        {
            get
            {
                return _falseCallsFrom4;
            }
            set
            {
                if (value.Length > 3)
                {
                    _falseCallsFrom4 = value.Substring(0, 3);
                }
                else
                {
                    _falseCallsFrom4 = GetAutoTrimmedField(value, 3);
                }
            }

        }

        private string _falseCallsThru4 = string.Empty;
        public string FalseCallsThru4
        {
            get
            {
                return _falseCallsThru4;
            }
            set
            {
                if (value.Length > 3)
                {
                    _falseCallsThru4 = value.Substring(0, 3);
                }
                else
                {
                    _falseCallsThru4 = GetAutoTrimmedField(value, 3);
                }
            }

        }

        private string _billAt4 = string.Empty;
        public string BillAt4
        {
            get
            {
                return _billAt4;
            }
            set
            {
                if (value.Length > 8)
                {
                    _billAt4 = value.Substring(0, 8);
                }
                else
                {
                    _billAt4 = GetAutoTrimmedField(value, 8);
                }
            }

        }

        private string _chargeCode4 = string.Empty;
        public string ChargeCode4
        {
            get
            {
                return _chargeCode4;
            }
            set
            {
                if (value.Length > 6)
                {
                    _chargeCode4 = value.Substring(0, 6);
                }
                else
                {
                    _chargeCode4 = GetAutoTrimmedField(value, 6);
                }
            }

        }

        private string _falseCallsFrom5 = string.Empty;
        /// <summary>
        /// Group 5, fields 27 to 30, starts at 238.
        /// </summary>
        public string FalseCallsFrom5
        {
            get
            {
                return _falseCallsFrom5;
            }
            set
            {
                if (value.Length > 3)
                {
                    _falseCallsFrom5 = value.Substring(0, 3);
                }
                else
                {
                    _falseCallsFrom5 = GetAutoTrimmedField(value, 3);
                }
            }

        }

        private string _falseCallsThru5 = string.Empty;
        public string FalseCallsThru5
        {
            get
            {
                return _falseCallsThru5;
            }
            set
            {
                if (value.Length > 3)
                {
                    _falseCallsThru5 = value.Substring(0, 3);
                }
                else
                {
                    _falseCallsThru5 = GetAutoTrimmedField(value, 3);
                }
            }

        }

        private string _billAt5 = string.Empty;
        public string BillAt5
        {
            get
            {
                return _billAt5;
            }
            set
            {
                if (value.Length > 8)
                {
                    _billAt5 = value.Substring(0, 8);
                }
                else
                {
                    _billAt5 = GetAutoTrimmedField(value, 8);
                }
            }

        }

        private string _chargeCode5 = string.Empty;
        public string ChargeCode5
        {
            get
            {
                return _chargeCode5;
            }
            set
            {
                if (value.Length > 6)
                {
                    _chargeCode5 = value.Substring(0, 6);
                }
                else
                {
                    _chargeCode5 = GetAutoTrimmedField(value, 6);
                }
            }

        }

        private string _falseCallsFrom6 = string.Empty;
        /// <summary>
        /// Group 6, fields 31 to 34, starts at 258.
        /// </summary>
        public string FalseCallsFrom6
        {
            get
            {
                return _falseCallsFrom6;
            }
            set
            {
                if (value.Length > 3)
                {
                    _falseCallsFrom6 = value.Substring(0, 3);
                }
                else
                {
                    _falseCallsFrom6 = GetAutoTrimmedField(value, 3);
                }
            }

        }

        private string _falseCallsThru6 = string.Empty;
        public string FalseCallsThru6
        {
            get
            {
                return _falseCallsThru6;
            }
            set
            {
                if (value.Length > 3)
                {
                    _falseCallsThru6 = value.Substring(0, 3);
                }
                else
                {
                    _falseCallsThru6 = GetAutoTrimmedField(value, 3);
                }
            }

        }

        private string _billAt6 = string.Empty;
        public string BillAt6
        {
            get
            {
                return _billAt6;
            }
            set
            {
                if (value.Length > 8)
                {
                    _billAt6 = value.Substring(0, 8);
                }
                else
                {
                    _billAt6 = GetAutoTrimmedField(value, 8);
                }
            }

        }

        private string _chargeCode6 = string.Empty;
        public string ChargeCode6
        {
            get
            {
                return _chargeCode6;
            }
            set
            {
                if (value.Length > 6)
                {
                    _chargeCode6 = value.Substring(0, 6);
                }
                else
                {
                    _chargeCode6 = GetAutoTrimmedField(value, 6);
                }
            }

        }

        private string _falseCallsFrom7 = string.Empty;
        /// <summary>
        /// Group 7, fields 35 to 38, starts at 278.
        /// </summary>
        public string FalseCallsFrom7
        {
            get
            {
                return _falseCallsFrom7;
            }
            set
            {
                if (value.Length > 3)
                {
                    _falseCallsFrom7 = value.Substring(0, 3);
                }
                else
                {
                    _falseCallsFrom7 = GetAutoTrimmedField(value, 3);
                }
            }

        }

        private string _falseCallsThru7 = string.Empty;
        public string FalseCallsThru7
        {
            get
            {
                return _falseCallsThru7;
            }
            set
            {
                if (value.Length > 3)
                {
                    _falseCallsThru7 = value.Substring(0, 3);
                }
                else
                {
                    _falseCallsThru7 = GetAutoTrimmedField(value, 3);
                }
            }

        }

        private string _billAt7 = string.Empty;
        public string BillAt7
        {
            get
            {
                return _billAt7;
            }
            set
            {
                if (value.Length > 8)
                {
                    _billAt7 = value.Substring(0, 8);
                }
                else
                {
                    _billAt7 = GetAutoTrimmedField(value, 8);
                }
            }

        }

        private string _chargeCode7 = string.Empty;
        public string ChargeCode7
        {
            get
            {
                return _chargeCode7;
            }
            set
            {
                if (value.Length > 6)
                {
                    _chargeCode7 = value.Substring(0, 6);
                }
                else
                {
                    _chargeCode7 = GetAutoTrimmedField(value, 6);
                }
            }

        }

        private string _falseCallsFrom8 = string.Empty;
        /// <summary>
        /// Group 8, fields 39 to 42, starts at 298.
        /// </summary>
        public string FalseCallsFrom8
        {
            get
            {
                return _falseCallsFrom8;
            }
            set
            {
                if (value.Length > 3)
                {
                    _falseCallsFrom8 = value.Substring(0, 3);
                }
                else
                {
                    _falseCallsFrom8 = GetAutoTrimmedField(value, 3);
                }
            }

        }

        private string _falseCallsThru8 = string.Empty;
        public string FalseCallsThru8
        {
            get
            {
                return _falseCallsThru8;
            }
            set
            {
                if (value.Length > 3)
                {
                    _falseCallsThru8 = value.Substring(0, 3);
                }
                else
                {
                    _falseCallsThru8 = GetAutoTrimmedField(value, 3);
                }
            }

        }

        private string _billAt8 = string.Empty;
        public string BillAt8
        {
            get
            {
                return _billAt8;
            }
            set
            {
                if (value.Length > 8)
                {
                    _billAt8 = value.Substring(0, 8);
                }
                else
                {
                    _billAt8 = GetAutoTrimmedField(value, 8);
                }
            }

        }

        private string _chargeCode8 = string.Empty;
        public string ChargeCode8
        {
            get
            {
                return _chargeCode8;
            }
            set
            {
                if (value.Length > 6)
                {
                    _chargeCode8 = value.Substring(0, 6);
                }
                else
                {
                    _chargeCode8 = GetAutoTrimmedField(value, 6);
                }
            }

        }

        private string _falseCallsFrom9 = string.Empty;
        /// <summary>
        /// Group 9, fields 43 to 46, starts at 318.
        /// </summary>
        public string FalseCallsFrom9
        {
            get
            {
                return _falseCallsFrom9;
            }
            set
            {
                if (value.Length > 3)
                {
                    _falseCallsFrom9 = value.Substring(0, 3);
                }
                else
                {
                    _falseCallsFrom9 = GetAutoTrimmedField(value, 3);
                }
            }

        }

        private string _falseCallsThru9 = string.Empty;
        public string FalseCallsThru9
        {
            get
            {
                return _falseCallsThru9;
            }
            set
            {
                if (value.Length > 3)
                {
                    _falseCallsThru9 = value.Substring(0, 3);
                }
                else
                {
                    _falseCallsThru9 = GetAutoTrimmedField(value, 3);
                }
            }

        }

        private string _billAt9 = string.Empty;
        public string BillAt9
        {
            get
            {
                return _billAt9;
            }
            set
            {
                if (value.Length > 8)
                {
                    _billAt9 = value.Substring(0, 8);
                }
                else
                {
                    _billAt9 = GetAutoTrimmedField(value, 8);
                }
            }

        }

        private string _chargeCode9 = string.Empty;
        public string ChargeCode9
        {
            get
            {
                return _chargeCode9;
            }
            set
            {
                if (value.Length > 6)
                {
                    _chargeCode9 = value.Substring(0, 6);
                }
                else
                {
                    _chargeCode9 = GetAutoTrimmedField(value, 6);
                }
            }

        }

        private string _falseCallsFrom10 = string.Empty;
        /// <summary>
        /// Group 10, fields 47 to 50, starts at 338.
        /// </summary>
        public string FalseCallsFrom10
        {
            get
            {
                return _falseCallsFrom10;
            }
            set
            {
                if (value.Length > 3)
                {
                    _falseCallsFrom10 = value.Substring(0, 3);
                }
                else
                {
                    _falseCallsFrom10 = GetAutoTrimmedField(value, 3);
                }
            }

        }

        private string _falseCallsThru10 = string.Empty;
        public string FalseCallsThru10
        {
            get
            {
                return _falseCallsThru10;
            }
            set
            {
                if (value.Length > 3)
                {
                    _falseCallsThru10 = value.Substring(0, 3);
                }
                else
                {
                    _falseCallsThru10 = GetAutoTrimmedField(value, 3);
                }
            }

        }

        private string _billAt10 = string.Empty;
        public string BillAt10
        {
            get
            {
                return _billAt10;
            }
            set
            {
                if (value.Length > 8)
                {
                    _billAt10 = value.Substring(0, 8);
                }
                else
                {
                    _billAt10 = GetAutoTrimmedField(value, 8);
                }
            }

        }

        private string _chargeCode10 = string.Empty;
        public string ChargeCode10
        {
            get
            {
                return _chargeCode10;
            }
            set
            {
                if (value.Length > 6)
                {
                    _chargeCode10 = value.Substring(0, 6);
                }
                else
                {
                    _chargeCode10 = GetAutoTrimmedField(value, 6);
                }
            }

        }

        private string _falseCallsFrom11 = string.Empty;
        /// <summary>
        /// Group 11, fields 51 to 54, starts at 358.
        /// </summary>
        public string FalseCallsFrom11
        {
            get
            {
                return _falseCallsFrom11;
            }
            set
            {
                if (value.Length > 3)
                {
                    _falseCallsFrom11 = value.Substring(0, 3);
                }
                else
                {
                    _falseCallsFrom11 = GetAutoTrimmedField(value, 3);
                }
            }

        }

        private string _falseCallsThru11 = string.Empty;
        public string FalseCallsThru11
        {
            get
            {
                return _falseCallsThru11;
            }
            set
            {
                if (value.Length > 3)
                {
                    _falseCallsThru11 = value.Substring(0, 3);
                }
                else
                {
                    _falseCallsThru11 = GetAutoTrimmedField(value, 3);
                }
            }

        }

        private string _billAt11 = string.Empty;
        public string BillAt11
        {
            get
            {
                return _billAt11;
            }
            set
            {
                if (value.Length > 8)
                {
                    _billAt11 = value.Substring(0, 8);
                }
                else
                {
                    _billAt11 = GetAutoTrimmedField(value, 8);
                }
            }

        }

        private string _chargeCode11 = string.Empty;
        public string ChargeCode11
        {
            get
            {
                return _chargeCode11;
            }
            set
            {
                if (value.Length > 6)
                {
                    _chargeCode11 = value.Substring(0, 6);
                }
                else
                {
                    _chargeCode11 = GetAutoTrimmedField(value, 6);
                }
            }

        }

        private string _falseCallsFrom12 = string.Empty;
        /// <summary>
        /// Group 12, fields 55 to 58, starts at 378 and ends at 397.
        /// </summary>
        public string FalseCallsFrom12
        {
            get
            {
                return _falseCallsFrom12;
            }
            set
            {
                if (value.Length > 3)
                {
                    _falseCallsFrom12 = value.Substring(0, 3);
                }
                else
                {
                    _falseCallsFrom12 = GetAutoTrimmedField(value, 3);
                }
            }

        }

        private string _falseCallsThru12 = string.Empty;
        public string FalseCallsThru12
        {
            get
            {
                return _falseCallsThru12;
            }
            set
            {
                if (value.Length > 3)
                {
                    _falseCallsThru12 = value.Substring(0, 3);
                }
                else
                {
                    _falseCallsThru12 = GetAutoTrimmedField(value, 3);
                }
            }

        }

        private string _billAt12 = string.Empty;
        public string BillAt12
        {
            get
            {
                return _billAt12;
            }
            set
            {
                if (value.Length > 8)
                {
                    _billAt12 = value.Substring(0, 8);
                }
                else
                {
                    _billAt12 = GetAutoTrimmedField(value, 8);
                }
            }

        }

        private string _chargeCode12 = string.Empty;
        public string ChargeCode12
        {
            get
            {
                return _chargeCode12;
            }
            set
            {
                if (value.Length > 6)
                {
                    _chargeCode12 = value.Substring(0, 6);
                }
                else
                {
                    _chargeCode12 = GetAutoTrimmedField(value, 6);
                }
            }

        }

        private string _filler = string.Empty;
        /// <summary>
        /// Field 59, offset 398, width 202, ending the record at 398 + 202 = 600. Even when empty
        /// it adds 202 spaces to the built record, and it is the field lost when a record is
        /// between 398 and 599 characters long.
        /// </summary>
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                if (value.Length > 202)
                {
                    _filler = value.Substring(0, 202);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 202);
                }
            }

        }
        #endregion
        /// <summary>
        /// Each caller has already checked that the value is no longer than fieldLength. With
        /// trimming on, whitespace is removed at both ends, so " A" is stored as "A". With trimming
        /// off, spaces are added on the right only, so "A" for Jur becomes "A  " and a leading
        /// space is kept. Empty input gives "" or a run of fieldLength spaces.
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
        /// Starts a build. It is called only at the top of the tRecBuffer getter, before any
        /// AddToRecord.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = "";
        }

        /// <summary>
        /// A positive fieldLength pads the piece to that width without cutting it, while zero or a
        /// negative value appends the piece as given. The tRecBuffer getter pads each value itself
        /// and passes -1, which takes the append-as-is branch.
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

        /// <summary>
        /// The cursor is 1-based, so GetField subtracts 1 before each Substring call.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and moves the cursor past them. A fieldLength of
        /// zero or less returns everything that is left. Once the cursor is -1, every later call
        /// returns "" without touching the record, so the rest of the parse fills fields with
        /// blanks.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string singleField = "";
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws if fewer than fieldLength characters remain or the
                        // record is null. The catch below then returns "" instead of a partial
                        // slice. For a 590-character record, Filler asks for 202 characters at
                        // offset 398 when only 192 remain, so Filler comes back empty.
                        singleField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // When a slice ends on the last character, the cursor equals Length + 1
                        // and is set to -1. On a 600-character record this happens right after
                        // Filler (398 + 202 + 1 = 601).
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes all the text from the cursor to the end and then ends the parse,
                        // since nothing is left after it.
                        singleField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception here, such as NullReferenceException for a null record or
                // ArgumentOutOfRangeException for a short one, stops the parse. This field and all
                // later fields then read as empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return singleField;
        }

        /// <summary>
        /// Pads the built text up to smallestLength but never shortens it. The Substring after
        /// PadRight keeps every padded character, so 590 characters become 600. A smallestLength of
        /// zero or less returns the text as built.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string builtRec = "";
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    builtRec = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    builtRec = _recordToBuild;
                }
            }
            else
            {
                builtRec = _recordToBuild;
            }
            return builtRec;
        }


        /// <summary>
        /// Reverse of tFieldName: it maps a property name to its field index. Matching is
        /// case-sensitive, so "jur", a null name or any unknown name gives -1.
        /// </summary>
        public short tFieldByName(String fieldName)
        {
            switch (fieldName)
            {
                case "Jur":
                    return 0;
                case "AlarmType":
                    return 1;
                case "BalanceOrItemize":
                    return 2;
                case "UseLetterheadYN":
                    return 3;
                case "NumInch":
                    return 4;
                case "NumFalseCalls":
                    return 5;
                case "LastPreBill":
                    return 6;
                case "LastBilled":
                    return 7;
                case "BillPeriod":
                    return 8;
                case "BillStartDate":
                    return 9;
                case "PrinterSTR":
                    return 10;
                case "FalseCallsFrom1":
                    return 11;
                case "FalseCallsThru1":
                    return 12;
                case "BillAt1":
                    return 13;
                case "ChargeCode1":
                    return 14;
                case "FalseCallsFrom2":
                    return 15;
                case "FalseCallsThru2":
                    return 16;
                case "BillAt2":
                    return 17;
                case "ChargeCode2":
                    return 18;
                case "FalseCallsFrom3":
                    return 19;
                case "FalseCallsThru3":
                    return 20;
                case "BillAt3":
                    return 21;
                case "ChargeCode3":
                    return 22;
                case "FalseCallsFrom4":
                    return 23;
                case "FalseCallsThru4":
                    return 24;
                case "BillAt4":
                    return 25;
                case "ChargeCode4":
                    return 26;
                case "FalseCallsFrom5":
                    return 27;
                case "FalseCallsThru5":
                    return 28;
                case "BillAt5":
                    return 29;
                case "ChargeCode5":
                    return 30;
                case "FalseCallsFrom6":
                    return 31;
                case "FalseCallsThru6":
                    return 32;
                case "BillAt6":
                    return 33;
                case "ChargeCode6":
                    return 34;
                case "FalseCallsFrom7":
                    return 35;
                case "FalseCallsThru7":
                    return 36;
                case "BillAt7":
                    return 37;
                case "ChargeCode7":
                    return 38;
                case "FalseCallsFrom8":
                    return 39;
                case "FalseCallsThru8":
                    return 40;
                case "BillAt8":
                    return 41;
                case "ChargeCode8":
                    return 42;
                case "FalseCallsFrom9":
                    return 43;
                case "FalseCallsThru9":
                    return 44;
                case "BillAt9":
                    return 45;
                case "ChargeCode9":
                    return 46;
                case "FalseCallsFrom10":
                    return 47;
                case "FalseCallsThru10":
                    return 48;
                case "BillAt10":
                    return 49;
                case "ChargeCode10":
                    return 50;
                case "FalseCallsFrom11":
                    return 51;
                case "FalseCallsThru11":
                    return 52;
                case "BillAt11":
                    return 53;
                case "ChargeCode11":
                    return 54;
                case "FalseCallsFrom12":
                    return 55;
                case "FalseCallsThru12":
                    return 56;
                case "BillAt12":
                    return 57;
                case "ChargeCode12":
                    return 58;
                case "Filler":
                    return 59;
                default:
                    {
                        return -1;
                    }
            }
        }

        /// <summary>
        /// Indexes outside 0 to 59 give an empty string. Both tRecBuffer accessors call this for
        /// every field on every read and write to choose padded or unpadded handling.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "Jur";
                case 1:
                    return "AlarmType";
                case 2:
                    return "BalanceOrItemize";
                case 3:
                    return "UseLetterheadYN";
                case 4:
                    return "NumInch";
                case 5:
                    return "NumFalseCalls";
                case 6:
                    return "LastPreBill";
                case 7:
                    return "LastBilled";
                case 8:
                    return "BillPeriod";
                case 9:
                    return "BillStartDate";
                case 10:
                    return "PrinterSTR";
                case 11:
                    return "FalseCallsFrom1";
                case 12:
                    return "FalseCallsThru1";
                case 13:
                    return "BillAt1";
                case 14:
                    return "ChargeCode1";
                case 15:
                    return "FalseCallsFrom2";
                case 16:
                    return "FalseCallsThru2";
                case 17:
                    return "BillAt2";
                case 18:
                    return "ChargeCode2";
                case 19:
                    return "FalseCallsFrom3";
                case 20:
                    return "FalseCallsThru3";
                case 21:
                    return "BillAt3";
                case 22:
                    return "ChargeCode3";
                case 23:
                    return "FalseCallsFrom4";
                case 24:
                    return "FalseCallsThru4";
                case 25:
                    return "BillAt4";
                case 26:
                    return "ChargeCode4";
                case 27:
                    return "FalseCallsFrom5";
                case 28:
                    return "FalseCallsThru5";
                case 29:
                    return "BillAt5";
                case 30:
                    return "ChargeCode5";
                case 31:
                    return "FalseCallsFrom6";
                case 32:
                    return "FalseCallsThru6";
                case 33:
                    return "BillAt6";
                case 34:
                    return "ChargeCode6";
                case 35:
                    return "FalseCallsFrom7";
                case 36:
                    return "FalseCallsThru7";
                case 37:
                    return "BillAt7";
                case 38:
                    return "ChargeCode7";
                case 39:
                    return "FalseCallsFrom8";
                case 40:
                    return "FalseCallsThru8";
                case 41:
                    return "BillAt8";
                case 42:
                    return "ChargeCode8";
                case 43:
                    return "FalseCallsFrom9";
                case 44:
                    return "FalseCallsThru9";
                case 45:
                    return "BillAt9";
                case 46:
                    return "ChargeCode9";
                case 47:
                    return "FalseCallsFrom10";
                case 48:
                    return "FalseCallsThru10";
                case 49:
                    return "BillAt10";
                case 50:
                    return "ChargeCode10";
                case 51:
                    return "FalseCallsFrom11";
                case 52:
                    return "FalseCallsThru11";
                case 53:
                    return "BillAt11";
                case 54:
                    return "ChargeCode11";
                case 55:
                    return "FalseCallsFrom12";
                case 56:
                    return "FalseCallsThru12";
                case 57:
                    return "BillAt12";
                case 58:
                    return "ChargeCode12";
                case 59:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Zero-based character offsets into the record, each equal to the previous offset plus the
        /// previous field's width; NumInch, for example, is at 6 = 5 + 1. An index outside 0 to 59
        /// also returns 0, the same as field 0, so a 0 here does not by itself show that the index
        /// was valid.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;

                case 1:
                    return 3;

                case 2:
                    return 4;

                case 3:
                    return 5;

                case 4:
                    return 6;

                case 5:
                    return 11;

                case 6:
                    return 13;

                case 7:
                    return 21;

                case 8:
                    return 29;

                case 9:
                    return 30;

                case 10:
                    return 38;

                // PrinterSTR covers 38 to 157, so the first repeated group begins at 158.
                case 11:
                    return 158;

                case 12:
                    return 161;

                case 13:
                    return 164;

                case 14:
                    return 172;

                case 15:
                    return 178;

                case 16:
                    return 181;

                case 17:
                    return 184;

                case 18:
                    return 192;

                case 19:
                    return 198;

                case 20:
                    return 201;

                case 21:
                    return 204;

                case 22:
                    return 212;

                case 23:
                    return 218;

                case 24:
                    return 221;

                case 25:
                    return 224;

                case 26:
                    return 232;

                case 27:
                    return 238;

                case 28:
                    return 241;

                case 29:
                    return 244;

                case 30:
                    return 252;

                case 31:
                    return 258;

                case 32:
                    return 261;

                case 33:
                    return 264;

                case 34:
                    return 272;

                case 35:
                    return 278;

                case 36:
                    return 281;

                case 37:
                    return 284;

                case 38:
                    return 292;

                case 39:
                    return 298;

                case 40:
                    return 301;

                case 41:
                    return 304;

                case 42:
                    return 312;

                case 43:
                    return 318;

                case 44:
                    return 321;

                case 45:
                    return 324;

                case 46:
                    return 332;

                case 47:
                    return 338;

                case 48:
                    return 341;

                case 49:
                    return 344;

                case 50:
                    return 352;

                case 51:
                    return 358;

                case 52:
                    return 361;

                case 53:
                    return 364;

                case 54:
                    return 372;

                case 55:
                    return 378;

                case 56:
                    return 381;

                case 57:
                    return 384;

                case 58:
                    return 392;

                // Filler's 398 plus its 202 characters ends the record at 600, matching
                // tFixedRecLen.
                case 59:
                    return 398;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Both tRecBuffer accessors slice and pad by these widths, not by the setters' limits, so
        /// each width must equal the cut length in the matching setter. If a setter kept 4
        /// characters where this table says 3, PadRight would not cut the value, and every later
        /// field in the built record would shift right by one. Unknown indexes return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 3;

                case 1:
                    return 1;

                case 2:
                    return 1;

                case 3:
                    return 1;

                case 4:
                    return 5;

                case 5:
                    return 2;

                case 6:
                    return 8;

                case 7:
                    return 8;

                case 8:
                    return 1;

                case 9:
                    return 8;

                // The 120-character PrinterSTR is the largest width before Filler.
                case 10:
                    return 120;

                case 11:
                    return 3;

                case 12:
                    return 3;

                case 13:
                    return 8;

                case 14:
                    return 6;

                case 15:
                    return 3;

                case 16:
                    return 3;

                case 17:
                    return 8;

                case 18:
                    return 6;

                case 19:
                    return 3;

                case 20:
                    return 3;

                case 21:
                    return 8;

                case 22:
                    return 6;

                case 23:
                    return 3;

                case 24:
                    return 3;

                case 25:
                    return 8;

                case 26:
                    return 6;

                case 27:
                    return 3;

                case 28:
                    return 3;

                case 29:
                    return 8;

                case 30:
                    return 6;

                case 31:
                    return 3;

                case 32:
                    return 3;

                case 33:
                    return 8;

                case 34:
                    return 6;

                case 35:
                    return 3;

                case 36:
                    return 3;

                case 37:
                    return 8;

                case 38:
                    return 6;

                case 39:
                    return 3;

                case 40:
                    return 3;

                case 41:
                    return 8;

                case 42:
                    return 6;

                case 43:
                    return 3;

                case 44:
                    return 3;

                case 45:
                    return 8;

                case 46:
                    return 6;

                case 47:
                    return 3;

                case 48:
                    return 3;

                case 49:
                    return 8;

                case 50:
                    return 6;

                case 51:
                    return 3;

                case 52:
                    return 3;

                case 53:
                    return 8;

                case 54:
                    return 6;

                case 55:
                    return 3;

                case 56:
                    return 3;

                case 57:
                    return 8;

                case 58:
                    return 6;

                // 202 is the width that brings the total to 600; any width change elsewhere must
                // be balanced here or in tFixedRecLen.
                case 59:
                    return 202;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored string as its setter left it: padded to full width when
        /// AutoTrimFields is off and trimmed when it is on. An unknown index gives "".
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return Jur;

                case 1:
                    return AlarmType;

                case 2:
                    return BalanceOrItemize;

                case 3:
                    return UseLetterheadYN;

                case 4:
                    return NumInch;

                case 5:
                    return NumFalseCalls;

                case 6:
                    return LastPreBill;

                case 7:
                    return LastBilled;

                case 8:
                    return BillPeriod;

                case 9:
                    return BillStartDate;

                case 10:
                    return PrinterSTR;

                case 11:
                    return FalseCallsFrom1;

                case 12:
                    return FalseCallsThru1;

                case 13:
                    return BillAt1;

                case 14:
                    return ChargeCode1;

                case 15:
                    return FalseCallsFrom2;

                case 16:
                    return FalseCallsThru2;

                case 17:
                    return BillAt2;

                case 18:
                    return ChargeCode2;

                case 19:
                    return FalseCallsFrom3;

                case 20:
                    return FalseCallsThru3;

                case 21:
                    return BillAt3;

                case 22:
                    return ChargeCode3;

                case 23:
                    return FalseCallsFrom4;

                case 24:
                    return FalseCallsThru4;

                case 25:
                    return BillAt4;

                case 26:
                    return ChargeCode4;

                case 27:
                    return FalseCallsFrom5;

                case 28:
                    return FalseCallsThru5;

                case 29:
                    return BillAt5;

                case 30:
                    return ChargeCode5;

                case 31:
                    return FalseCallsFrom6;

                case 32:
                    return FalseCallsThru6;

                case 33:
                    return BillAt6;

                case 34:
                    return ChargeCode6;

                case 35:
                    return FalseCallsFrom7;

                case 36:
                    return FalseCallsThru7;

                case 37:
                    return BillAt7;

                case 38:
                    return ChargeCode7;

                case 39:
                    return FalseCallsFrom8;

                case 40:
                    return FalseCallsThru8;

                case 41:
                    return BillAt8;

                case 42:
                    return ChargeCode8;

                case 43:
                    return FalseCallsFrom9;

                case 44:
                    return FalseCallsThru9;

                case 45:
                    return BillAt9;

                case 46:
                    return ChargeCode9;

                case 47:
                    return FalseCallsFrom10;

                case 48:
                    return FalseCallsThru10;

                case 49:
                    return BillAt10;

                case 50:
                    return ChargeCode10;

                case 51:
                    return FalseCallsFrom11;

                case 52:
                    return FalseCallsThru11;

                case 53:
                    return BillAt11;

                case 54:
                    return ChargeCode11;

                case 55:
                    return FalseCallsFrom12;

                case 56:
                    return FalseCallsThru12;

                case 57:
                    return BillAt12;

                case 58:
                    return ChargeCode12;

                case 59:
                    return Filler;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Assignment goes through the public property, so cutting and trimming apply exactly as
        /// for a direct assignment. An index outside 0 to 59 is ignored without error, and a null
        /// value throws inside the property setter.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    Jur = fieldValue;
                    break;
                case 1:
                    AlarmType = fieldValue;
                    break;
                case 2:
                    BalanceOrItemize = fieldValue;
                    break;
                case 3:
                    UseLetterheadYN = fieldValue;
                    break;
                case 4:
                    NumInch = fieldValue;
                    break;
                case 5:
                    NumFalseCalls = fieldValue;
                    break;
                case 6:
                    LastPreBill = fieldValue;
                    break;
                case 7:
                    LastBilled = fieldValue;
                    break;
                case 8:
                    BillPeriod = fieldValue;
                    break;
                case 9:
                    BillStartDate = fieldValue;
                    break;
                case 10:
                    PrinterSTR = fieldValue;
                    break;
                case 11:
                    FalseCallsFrom1 = fieldValue;
                    break;
                case 12:
                    FalseCallsThru1 = fieldValue;
                    break;
                case 13:
                    BillAt1 = fieldValue;
                    break;
                case 14:
                    ChargeCode1 = fieldValue;
                    break;
                case 15:
                    FalseCallsFrom2 = fieldValue;
                    break;
                case 16:
                    FalseCallsThru2 = fieldValue;
                    break;
                case 17:
                    BillAt2 = fieldValue;
                    break;
                case 18:
                    ChargeCode2 = fieldValue;
                    break;
                case 19:
                    FalseCallsFrom3 = fieldValue;
                    break;
                case 20:
                    FalseCallsThru3 = fieldValue;
                    break;
                case 21:
                    BillAt3 = fieldValue;
                    break;
                case 22:
                    ChargeCode3 = fieldValue;
                    break;
                case 23:
                    FalseCallsFrom4 = fieldValue;
                    break;
                case 24:
                    FalseCallsThru4 = fieldValue;
                    break;
                case 25:
                    BillAt4 = fieldValue;
                    break;
                case 26:
                    ChargeCode4 = fieldValue;
                    break;
                case 27:
                    FalseCallsFrom5 = fieldValue;
                    break;
                case 28:
                    FalseCallsThru5 = fieldValue;
                    break;
                case 29:
                    BillAt5 = fieldValue;
                    break;
                case 30:
                    ChargeCode5 = fieldValue;
                    break;
                case 31:
                    FalseCallsFrom6 = fieldValue;
                    break;
                case 32:
                    FalseCallsThru6 = fieldValue;
                    break;
                case 33:
                    BillAt6 = fieldValue;
                    break;
                case 34:
                    ChargeCode6 = fieldValue;
                    break;
                case 35:
                    FalseCallsFrom7 = fieldValue;
                    break;
                case 36:
                    FalseCallsThru7 = fieldValue;
                    break;
                case 37:
                    BillAt7 = fieldValue;
                    break;
                case 38:
                    ChargeCode7 = fieldValue;
                    break;
                case 39:
                    FalseCallsFrom8 = fieldValue;
                    break;
                case 40:
                    FalseCallsThru8 = fieldValue;
                    break;
                case 41:
                    BillAt8 = fieldValue;
                    break;
                case 42:
                    ChargeCode8 = fieldValue;
                    break;
                case 43:
                    FalseCallsFrom9 = fieldValue;
                    break;
                case 44:
                    FalseCallsThru9 = fieldValue;
                    break;
                case 45:
                    BillAt9 = fieldValue;
                    break;
                case 46:
                    ChargeCode9 = fieldValue;
                    break;
                case 47:
                    FalseCallsFrom10 = fieldValue;
                    break;
                case 48:
                    FalseCallsThru10 = fieldValue;
                    break;
                case 49:
                    BillAt10 = fieldValue;
                    break;
                case 50:
                    ChargeCode10 = fieldValue;
                    break;
                case 51:
                    FalseCallsFrom11 = fieldValue;
                    break;
                case 52:
                    FalseCallsThru11 = fieldValue;
                    break;
                case 53:
                    BillAt11 = fieldValue;
                    break;
                case 54:
                    ChargeCode11 = fieldValue;
                    break;
                case 55:
                    FalseCallsFrom12 = fieldValue;
                    break;
                case 56:
                    FalseCallsThru12 = fieldValue;
                    break;
                case 57:
                    BillAt12 = fieldValue;
                    break;
                case 58:
                    ChargeCode12 = fieldValue;
                    break;
                case 59:
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Sets each field to "" through its setter, so fields become runs of spaces when
        /// AutoTrimFields is off and empty strings when it is on. Either way, tRecBuffer then reads
        /// as 600 spaces.
        /// </summary>
        public void tClearRec()
        {
            for (short field = 0; field <= tFieldCount - 1; field++)
            {
                tSetFieldValue(field, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by passing its tRecBuffer string into this object's tRecBuffer
        /// setter, so the values are re-normalized under this object's AutoTrimFields; the source's
        /// own flag is not copied. A null source, an object with a different type name, or an
        /// exception during the copy clears this record instead.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            string tSourceRecBuffer;
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared, not the namespace or assembly. A type
                    // with the same name from elsewhere passes this test, but GetValue below then
                    // throws because the property belongs to this class, and the catch clears the
                    // record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // The source's getter builds its own 600-character record, and assigning
                        // that record here parses it into this object's fields.
                        tSourceRecBuffer = ((string)(GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
                        tRecBuffer = tSourceRecBuffer;
                    }
                    else
                    {
                        // An empty buffer makes the first GetField fail, so every field is set
                        // empty, the same result as tClearRec.
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    tRecBuffer = string.Empty;
                }
            }
            catch (Exception)
            {
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Uses the usual Dispose(true) then GC.SuppressFinalize sequence. The object holds only
        /// strings and value fields, so Dispose(true) has nothing to release apart from setting
        /// _disposed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A second call finds _disposed already true and does nothing. The disposing argument is
        /// not read.
        /// </summary>
        void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }
    }
}
