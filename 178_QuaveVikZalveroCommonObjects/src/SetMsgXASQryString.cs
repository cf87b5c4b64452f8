/*
 * Converts between a fixed-width text record and its 28 string fields. Reading tRecBuffer pads
 * each of the 27 fixed fields to its width (26 of one character and one of four) to form a
 * 30-character fixed part, then appends the variable part unpadded. Writing tRecBuffer walks the
 * string with a 1-based cursor and passes each slice to that field's property setter. Both
 * directions loop over field numbers 0 to 27 and use the numbered lookup methods as their shared
 * table. Setters cap each value at its width and then trim or pad it according to AutoTrimFields,
 * and changing that flag re-parses the current record so stored values are normalized again.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class SetMsgXASQryString : IDisposable, IZalveroCommonObject
    {
        #region PRIVATE DATA MEMBERS
        /// <summary>
        /// Becomes true on the first Dispose call and stays true, so later calls skip the body of
        /// Dispose(bool).
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Chooses how setters treat a value no longer than its width: true trims it, false
        /// right-pads it to the width. It defaults to false, so a new instance pads.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// The string being parsed during a tRecBuffer write; GetField takes its slices from here.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position in _recordToSplit where the next GetField read starts. It is set to
        /// -1 once the input is used up or a read fails, and from then on every remaining field
        /// reads as empty.
        /// </summary>
        private Int16 _nextStartField;
        /// <summary>
        /// Width of the fixed part: the field widths for numbers 0 to 26 in tFieldLength add up to
        /// 26 × 1 + 4 = 30.
        /// </summary>
        private short _fixedRecordLength = 30;
        /// <summary>
        /// Fields are numbered 0 to 27, with VarPortion last.
        /// </summary>
        private int _fieldCount = 28;
        /// <summary>
        /// Collects the record during a tRecBuffer read; PrepAddToRecord empties it and GetRecord
        /// returns it.
        /// </summary>
        private string _recordToBuild;
        #endregion

        #region PUBLIC PROPERTIES
        public bool AutoTrimFields
        {
            get { return this._autoTrimFields; }
            set
            {
                this._autoTrimFields = value;
                // The getter rebuilds the record from current values and the setter feeds every
                // slice back through its property under the new mode. For example, a one-character
                // field holding "" becomes " " when the flag is turned off, and " " becomes ""
                // when it is turned on.
                this.tRecBuffer = this.tRecBuffer; // force auto-trim
            }
        }
        /// <summary>
        /// Always 28, which is why the tRecBuffer loops run to tFieldCount - 1.
        /// </summary>
        public int tFieldCount { get { return this._fieldCount; } }

        /// <summary>
        /// GetRecord pads any shorter build up to this many characters.
        /// </summary>
        public Int16 tFixedRecLen { get { return this._fixedRecordLength; } }

        public string tRecBuffer
        {
            get
            {
                string _returnValue = string.Empty;
                // Empties the shared build buffer; without this step each read would append to the
                // text of the previous read.
                this.PrepAddToRecord();
                // Fields are visited in number order, so the column order follows the field
                // numbers and VarPortion always comes last.
                for (Int16 fieldNumber = 0; fieldNumber <= (this.tFieldCount - 1); fieldNumber++)
                {
                    if (this.tFieldName(fieldNumber) != "VarPortion")
                    {
                        // Padding to the width keeps the columns in place even when auto-trim has
                        // stored "". Example: only sxaIncludeJuvYN = "Y", sxaNumMatches = "25" and
                        // VarPortion = "ABC" set gives "Y" + 9 spaces + "25  " + 16 spaces +
                        // "ABC", 33 characters.
                        this.AddToRecord(this.tGetFieldValue(fieldNumber).PadRight(this.tFieldLength(fieldNumber)), -1);
                    }
                    else if (this.tFieldName(fieldNumber) == "VarPortion")
                    {
                        // The variable part is appended as it is and is not padded to the 16354
                        // that tFieldLength reports for it.
                        this.AddToRecord(this.tGetFieldValue(fieldNumber), -1);
                    }
                }
                // Guarantees at least 30 characters; a longer build, with its variable part, is
                // returned whole.
                _returnValue = this.GetRecord(this.tFixedRecLen);
                return _returnValue;
            }
            set
            {
                // Stores the input and resets the cursor to 1 before any field is read.
                this.PrepGetField(value);
                // Same order and widths as the getter, so a record written by the getter parses
                // back into the same fields.
                for (Int16 fieldNumber = 0; fieldNumber <= (this.tFieldCount - 1); fieldNumber++)
                {
                    if (this.tFieldName(fieldNumber) != "VarPortion")
                    {
                        // Takes width characters and hands them to the property setter, which
                        // applies the width cap and the trim or pad. Example: with the
                        // 12-character input "YYYYYYYYYY12", fields 0 to 9 get "Y", but field 10
                        // needs 4 characters with only 2 left, so it and every later field get "".
                        this.tSetFieldValue(fieldNumber, this.GetField(this.tFieldLength(fieldNumber)));
                    }
                    else if (this.tFieldName(fieldNumber) == "VarPortion")
                    {
                        // A length of -1 takes everything from position 31 to the end. A record of
                        // exactly 30 characters has already moved the cursor to -1, so VarPortion
                        // gets "".
                        this.tSetFieldValue(fieldNumber, this.GetField(-1));
                    }
                }
            }
        }
        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// Backing fields start as string.Empty without passing through the setters, so a new
        /// instance reads every field as "" and tRecBuffer returns 30 spaces.
        /// </summary>
        public SetMsgXASQryString()
        {
        }

        #endregion

        #region DISPOSAL
        /// <summary>
        /// Calls Dispose(bool) and then asks the runtime to skip finalization for this instance.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only sets the flag, the first time it is called; the disposing argument doesn't change
        /// what happens.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }
        #endregion

        #region COBOL UTILITIES
        /// <summary>
        /// Maps field numbers 0 to 27 to the names of the properties that tGetFieldValue and
        /// tSetFieldValue reach under the same numbers. The tRecBuffer loops compare the result
        /// with "VarPortion" to pick the variable-part handling. Any other number returns "".
        /// </summary>
        public string tFieldName(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "sxaIncludeJuvYN";
                case 1:
                    return "sxaIncludeCautionYN";
                case 2:
                    return "sxaIncludeSuicidalYN";
                case 3:
                    return "sxaIncludeSexOffYN";
                case 4:
                    return "sxaIncludeGunYN";
                case 5:
                    return "sxaIncludeArrestYN";
                case 6:
                    return "sxaIncludeWarrantYN";
                case 7:
                    return "sxaIncludeROYN";
                case 8:
                    return "sxaIncludeGangYN";
                case 9:
                    return "sxaAllowDetailQueryYN";
                case 10:
                    return "sxaNumMatches";
                case 11:
                    return "sxaExPTicketInvYN";
                case 12:
                    return "sxaExRegInvYN";
                case 13:
                    return "sxaExFIInvYN";
                case 14:
                    return "sxaExPlaintiffInvYN";
                case 15:
                    return "sxaExComplainantInvYN";
                case 16:
                    return "sxaExDiscoverCrimeYN";
                case 17:
                    return "sxaExInvolvedPInvYN";
                case 18:
                    return "sxaExDecalInvYN";
                case 19:
                    return "sxaExParentInvYN";
                case 20:
                    return "sxaExRepPartyInvYN";
                case 21:
                    return "sxaExVictimInvYN";
                case 22:
                    return "sxaExWitnessInvYN";
                case 23:
                    return "sxaExPPermitInvYN";
                case 24:
                    return "sxaExFIDInvYN";
                case 25:
                    return "sxaExCitWarningInvYN";
                case 26:
                    return "sxaExCitVerbalInvYN";
                case 27:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName. The string switch matches by exact, case-sensitive comparison, so
        /// "varportion" or an unknown name returns -1.
        /// </summary>
        public Int16 tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "sxaIncludeJuvYN":
                    return 0;
                case "sxaIncludeCautionYN":
                    return 1;
                case "sxaIncludeSuicidalYN":
                    return 2;
                case "sxaIncludeSexOffYN":
                    return 3;
                case "sxaIncludeGunYN":
                    return 4;
                case "sxaIncludeArrestYN":
                    return 5;
                case "sxaIncludeWarrantYN":
                    return 6;
                case "sxaIncludeROYN":
                    return 7;
                case "sxaIncludeGangYN":
                    return 8;
                case "sxaAllowDetailQueryYN":
                    return 9;
                case "sxaNumMatches":
                    return 10;
                case "sxaExPTicketInvYN":
                    return 11;
                case "sxaExRegInvYN":
                    return 12;
                case "sxaExFIInvYN":
                    return 13;
                case "sxaExPlaintiffInvYN":
                    return 14;
                case "sxaExComplainantInvYN":
                    return 15;
                case "sxaExDiscoverCrimeYN":
                    return 16;
                case "sxaExInvolvedPInvYN":
                    return 17;
                case "sxaExDecalInvYN":
                    return 18;
                case "sxaExParentInvYN":
                    return 19;
                case "sxaExRepPartyInvYN":
                    return 20;
                case "sxaExVictimInvYN":
                    return 21;
                case "sxaExWitnessInvYN":
                    return 22;
                case "sxaExPPermitInvYN":
                    return 23;
                case "sxaExFIDInvYN":
                    return 24;
                case "sxaExCitWarningInvYN":
                    return 25;
                case "sxaExCitVerbalInvYN":
                    return 26;
                case "VarPortion":
                    return 27;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each equal to the previous start plus the previous width; for
        /// example, field 11 starts at 14 = 10 + 4, and VarPortion starts at 30, right after the
        /// fixed part. An unknown number returns 0, the same value as field 0. The tRecBuffer
        /// passes work out positions by adding widths in order and don't read this table, so a
        /// width change must be copied here by hand.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 1;
                case 2:
                    return 2;
                case 3:
                    return 3;
                case 4:
                    return 4;
                case 5:
                    return 5;
                case 6:
                    return 6;
                case 7:
                    return 7;
                case 8:
                    return 8;
                case 9:
                    return 9;
                case 10:
                    return 10;
                case 11:
                    return 14;
                case 12:
                    return 15;
                case 13:
                    return 16;
                case 14:
                    return 17;
                case 15:
                    return 18;
                case 16:
                    return 19;
                case 17:
                    return 20;
                case 18:
                    return 21;
                case 19:
                    return 22;
                case 20:
                    return 23;
                case 21:
                    return 24;
                case 22:
                    return 25;
                case 23:
                    return 26;
                case 24:
                    return 27;
                case 25:
                    return 28;
                case 26:
                    return 29;
                case 27:
                    return 30;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Widths used both to pad on read and to slice on write. For field 27, 16354 is reported,
        /// but tRecBuffer neither pads to it nor slices by it. An unknown number returns 0.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 1;
                case 1:
                    return 1;
                case 2:
                    return 1;
                case 3:
                    return 1;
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
                    return 4;
                case 11:
                    return 1;
                case 12:
                    return 1;
                case 13:
                    return 1;
                case 14:
                    return 1;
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
                    return 1;
                case 24:
                    return 1;
                case 25:
                    return 1;
                case 26:
                    return 1;
                case 27:
                    return 16354;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored value, already capped and trimmed or padded by its setter; an unknown
        /// number returns "".
        /// </summary>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.sxaIncludeJuvYN;
                case 1:
                    return this.sxaIncludeCautionYN;
                case 2:
                    return this.sxaIncludeSuicidalYN;
                case 3:
                    return this.sxaIncludeSexOffYN;
                case 4:
                    return this.sxaIncludeGunYN;
                case 5:
                    return this.sxaIncludeArrestYN;
                case 6:
                    return this.sxaIncludeWarrantYN;
                case 7:
                    return this.sxaIncludeROYN;
                case 8:
                    return this.sxaIncludeGangYN;
                case 9:
                    return this.sxaAllowDetailQueryYN;
                case 10:
                    return this.sxaNumMatches;
                case 11:
                    return this.sxaExPTicketInvYN;
                case 12:
                    return this.sxaExRegInvYN;
                case 13:
                    return this.sxaExFIInvYN;
                case 14:
                    return this.sxaExPlaintiffInvYN;
                case 15:
                    return this.sxaExComplainantInvYN;
                case 16:
                    return this.sxaExDiscoverCrimeYN;
                case 17:
                    return this.sxaExInvolvedPInvYN;
                case 18:
                    return this.sxaExDecalInvYN;
                case 19:
                    return this.sxaExParentInvYN;
                case 20:
                    return this.sxaExRepPartyInvYN;
                case 21:
                    return this.sxaExVictimInvYN;
                case 22:
                    return this.sxaExWitnessInvYN;
                case 23:
                    return this.sxaExPPermitInvYN;
                case 24:
                    return this.sxaExFIDInvYN;
                case 25:
                    return this.sxaExCitWarningInvYN;
                case 26:
                    return this.sxaExCitVerbalInvYN;
                case 27:
                    return this.VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Writes through the property setters, so the width caps and auto-trim apply here too. A
        /// number outside 0 to 27 matches no case and changes nothing. A null value for a fixed
        /// field throws at value.Length in its setter.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.sxaIncludeJuvYN = fieldValue;
                    break;
                case 1:
                    this.sxaIncludeCautionYN = fieldValue;
                    break;
                case 2:
                    this.sxaIncludeSuicidalYN = fieldValue;
                    break;
                case 3:
                    this.sxaIncludeSexOffYN = fieldValue;
                    break;
                case 4:
                    this.sxaIncludeGunYN = fieldValue;
                    break;
                case 5:
                    this.sxaIncludeArrestYN = fieldValue;
                    break;
                case 6:
                    this.sxaIncludeWarrantYN = fieldValue;
                    break;
                case 7:
                    this.sxaIncludeROYN = fieldValue;
                    break;
                case 8:
                    this.sxaIncludeGangYN = fieldValue;
                    break;
                case 9:
                    this.sxaAllowDetailQueryYN = fieldValue;
                    break;
                case 10:
                    this.sxaNumMatches = fieldValue;
                    break;
                case 11:
                    this.sxaExPTicketInvYN = fieldValue;
                    break;
                case 12:
                    this.sxaExRegInvYN = fieldValue;
                    break;
                case 13:
                    this.sxaExFIInvYN = fieldValue;
                    break;
                case 14:
                    this.sxaExPlaintiffInvYN = fieldValue;
                    break;
                case 15:
                    this.sxaExComplainantInvYN = fieldValue;
                    break;
                case 16:
                    this.sxaExDiscoverCrimeYN = fieldValue;
                    break;
                case 17:
                    this.sxaExInvolvedPInvYN = fieldValue;
                    break;
                case 18:
                    this.sxaExDecalInvYN = fieldValue;
                    break;
                case 19:
                    this.sxaExParentInvYN = fieldValue;
                    break;
                case 20:
                    this.sxaExRepPartyInvYN = fieldValue;
                    break;
                case 21:
                    this.sxaExVictimInvYN = fieldValue;
                    break;
                case 22:
                    this.sxaExWitnessInvYN = fieldValue;
                    break;
                case 23:
                    this.sxaExPPermitInvYN = fieldValue;
                    break;
                case 24:
                    this.sxaExFIDInvYN = fieldValue;
                    break;
                case 25:
                    this.sxaExCitWarningInvYN = fieldValue;
                    break;
                case 26:
                    this.sxaExCitVerbalInvYN = fieldValue;
                    break;
                case 27:
                    this.VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Runs to tFieldCount inclusive; 28 matches no case in tSetFieldValue, so that last pass
        /// does nothing. Because the empty string goes through the setters, with auto-trim off each
        /// fixed field ends up as spaces of its width, while VarPortion becomes "".
        /// </summary>
        public void tClearRec()
        {
            for (Int16 fieldNumber = 0; fieldNumber <= this.tFieldCount; fieldNumber++)
            {
                this.tSetFieldValue(fieldNumber, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer and parsing it into this instance. Every
        /// other outcome clears this instance instead.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // A null source clears all fields rather than throwing.
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared, so the namespace plays no part in this
                    // check.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Uses this type's PropertyInfo against the source object; if the source
                        // is a different type with the same name, GetValue throws and the catch
                        // clears this record.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Parsing "" fails on the very first slice, so every field, VarPortion
                        // included, is set to "" through its setter.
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
                // Any exception during the copy leaves this instance cleared rather than
                // half-copied or throwing.
                this.tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region FIELD ACCEPT/RETURN UTILITIES
        /// <summary>
        /// Used only for values no longer than their width. Example with width 4: "7" becomes "7"
        /// when trimming and "7   " when padding.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            if (this._autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Must run before the first AddToRecord of a pass; the tRecBuffer getter calls it first.
        /// </summary>
        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }
        /// <summary>
        /// With -1, which is what tRecBuffer passes after padding the fixed fields itself, the text
        /// is appended unchanged. A positive width pads but never truncates.
        /// </summary>
        private void AddToRecord(string field, Int16 fieldLength)
        {
            if (fieldLength > 0)
                this._recordToBuild += field.PadRight(fieldLength);
            else
                this._recordToBuild += field;
        }

        /// <summary>
        /// Must run before the first GetField; the cursor is one-based, so the first read starts at
        /// index 0.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }
        /// <summary>
        /// Returns fieldLength characters from the cursor, or all the remaining text when
        /// fieldLength is 0 or less, and moves the cursor on. Once the cursor is -1 it returns ""
        /// without reading.
        /// </summary>
        private string GetField(Int16 fieldLength)
        {
            string _returnValue = string.Empty;
            try
            {
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain or the input is
                        // null; the catch then ends the parse for all later fields.
                        _returnValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        // Example with a 30-character record: field 26 reads position 30, the
                        // cursor becomes 31, which is greater than 30, so it is set to -1.
                        if (this._nextStartField > this._recordToSplit.Length)
                            this._nextStartField = -1;
                    }
                    else
                    {
                        // Reads to the end and closes the cursor, so a further call returns "".
                        _returnValue = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Records that the input is exhausted, so the remaining fields read as "" instead
                // of each throwing.
                this._nextStartField = -1;
                return string.Empty;
            }
            return _returnValue;
        }

        /// <summary>
        /// Returns the build padded to at least smallestLength characters; a build that is already
        /// long enough comes back unchanged.
        /// </summary>
        private string GetRecord(Int16 smallestLength)
        {
            string _returnValue = string.Empty;
            if (this._recordToBuild.Length < smallestLength)
            {
                // After PadRight the string is exactly smallestLength characters long, so the
                // Substring keeps it whole.
                if (smallestLength > 0)
                    _returnValue = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    _returnValue = this._recordToBuild;
            }
            else
            {
                // A build longer than the minimum is not cut, which keeps the variable part
                // intact.
                _returnValue = this._recordToBuild;
            }

            return _returnValue;
        }
        #endregion

        /// <summary>
        /// Backing stores start as "" and are normally written only through the setters, so after
        /// any assignment each fixed field is at most its width in length.
        /// </summary>
        private string _sxaIncludeJuvYN = string.Empty;
        private string _sxaIncludeCautionYN = string.Empty;
        private string _sxaIncludeSuicidalYN = string.Empty;
        private string _sxaIncludeSexOffYN = string.Empty;
        private string _sxaIncludeGunYN = string.Empty;
        private string _sxaIncludeArrestYN = string.Empty;
        private string _sxaIncludeWarrantYN = string.Empty;
        private string _sxaIncludeROYN = string.Empty;
        private string _sxaIncludeGangYN = string.Empty;
        private string _sxaAllowDetailQueryYN = string.Empty;
        private string _sxaNumMatches = string.Empty;
        private string _sxaExPTicketInvYN = string.Empty;
        private string _sxaExRegInvYN = string.Empty;
        private string _sxaExFIInvYN = string.Empty;
        private string _sxaExPlaintiffInvYN = string.Empty;
        private string _sxaExComplainantInvYN = string.Empty;
        private string _sxaExDiscoverCrimeYN = string.Empty;
        private string _sxaExInvolvedPInvYN = string.Empty;
        private string _sxaExDecalInvYN = string.Empty;
        private string _sxaExParentInvYN = string.Empty;
        private string _sxaExRepPartyInvYN = string.Empty;
        private string _sxaExVictimInvYN = string.Empty;
        private string _sxaExWitnessInvYN = string.Empty;
        private string _sxaExPPermitInvYN = string.Empty;
        private string _sxaExFIDInvYN = string.Empty;
        private string _sxaExCitWarningInvYN = string.Empty;
        private string _sxaExCitVerbalInvYN = string.Empty;
        private string _varPortion = string.Empty;

        /// <summary>
        /// Pattern of every one-character field: a longer value is cut to its first character with
        /// no trimming, so " Y" becomes " " even with auto-trim on; a value of length 0 or 1 goes
        /// to GetAutoTrimmedField.
        /// </summary>
        public string sxaIncludeJuvYN
        {
            get { return this._sxaIncludeJuvYN; }
            set
            {
                if (value.Length > 1)
                    this._sxaIncludeJuvYN = value.Substring(0, 1);
                else
                    this._sxaIncludeJuvYN = this.GetAutoTrimmedField(value, 1);
            }
        }
        public string sxaIncludeCautionYN
        {
            get { return this._sxaIncludeCautionYN; }
            set
            {
                if (value.Length > 1)
                    this._sxaIncludeCautionYN = value.Substring(0, 1);
                else
                    this._sxaIncludeCautionYN = this.GetAutoTrimmedField(value, 1);
            }
        }
        public string sxaIncludeSuicidalYN
        {
            get { return this._sxaIncludeSuicidalYN; }
            set
            {
                if (value.Length > 1)
                    this._sxaIncludeSuicidalYN = value.Substring(0, 1);
                else
                    this._sxaIncludeSuicidalYN = this.GetAutoTrimmedField(value, 1);
            }
        }
        public string sxaIncludeSexOffYN
        {
            get { return this._sxaIncludeSexOffYN; }
            set
            {
                if (value.Length > 1)
                    this._sxaIncludeSexOffYN = value.Substring(0, 1);
                else
                    this._sxaIncludeSexOffYN = this.GetAutoTrimmedField(value, 1);
            }
        }
        public string sxaIncludeGunYN
        {
            get { return this._sxaIncludeGunYN; }
            set
            {
                if (value.Length > 1)
                    this._sxaIncludeGunYN = value.Substring(0, 1);
                else
                    this._sxaIncludeGunYN = this.GetAutoTrimmedField(value, 1);
            }
        }
        public string sxaIncludeArrestYN
        {
            get { return this._sxaIncludeArrestYN; }
            set
            {
                if (value.Length > 1)
                    this._sxaIncludeArrestYN = value.Substring(0, 1);
                else
                    this._sxaIncludeArrestYN = this.GetAutoTrimmedField(value, 1);
            }
        }
        public string sxaIncludeWarrantYN
        {
            get { return this._sxaIncludeWarrantYN; }
            set
            {
                if (value.Length > 1)
                    this._sxaIncludeWarrantYN = value.Substring(0, 1);
                else
                    this._sxaIncludeWarrantYN = this.GetAutoTrimmedField(value, 1);
            }
        }
        public string sxaIncludeROYN
        {
            get { return this._sxaIncludeROYN; }
            set
            {
                if (value.Length > 1)
                    this._sxaIncludeROYN = value.Substring(0, 1);
                else
                    this._sxaIncludeROYN = this.GetAutoTrimmedField(value, 1);
            }
        }
        public string sxaIncludeGangYN
        {
            get { return this._sxaIncludeGangYN; }
            set
            {
                if (value.Length > 1)
                    this._sxaIncludeGangYN = value.Substring(0, 1);
                else
                    this._sxaIncludeGangYN = this.GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Field 9 at position 9, the last one-character field before the four-character field.
        /// </summary>
        public string sxaAllowDetailQueryYN
        {
            get { return this._sxaAllowDetailQueryYN; }
            set
            {
                if (value.Length > 1)
                    this._sxaAllowDetailQueryYN = value.Substring(0, 1);
                else
                    this._sxaAllowDetailQueryYN = this.GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Four characters wide at positions 10 to 13. "12345" is cut to "1234"; "25" is stored as
        /// "25" when trimming or "25  " when padding.
        /// </summary>
        public string sxaNumMatches
        {
            get { return this._sxaNumMatches; }
            set
            {
                if (value.Length > 4)
                    this._sxaNumMatches = value.Substring(0, 4);
                else
                    this._sxaNumMatches = this.GetAutoTrimmedField(value, 4);
            }
        }
        /// <summary>
        /// Starts the run of one-character fields 11 to 26 at positions 14 to 29.
        /// </summary>
        public string sxaExPTicketInvYN
        {
            get { return this._sxaExPTicketInvYN; }
            set
            {
                if (value.Length > 1)
                    this._sxaExPTicketInvYN = value.Substring(0, 1);
                else
                    this._sxaExPTicketInvYN = this.GetAutoTrimmedField(value, 1);
            }
        }
        public string sxaExRegInvYN
        {
            get { return this._sxaExRegInvYN; }
            set
            {
                if (value.Length > 1)
                    this._sxaExRegInvYN = value.Substring(0, 1);
                else
                    this._sxaExRegInvYN = this.GetAutoTrimmedField(value, 1);
            }
        }
        public string sxaExFIInvYN
        {
            get { return this._sxaExFIInvYN; }
            set
            {
                if (value.Length > 1)
                    this._sxaExFIInvYN = value.Substring(0, 1);
                else
                    this._sxaExFIInvYN = this.GetAutoTrimmedField(value, 1);
            }
        }
        public string sxaExPlaintiffInvYN
        {
            get { return this._sxaExPlaintiffInvYN; }
            set
            {
                if (value.Length > 1)
                    this._sxaExPlaintiffInvYN = value.Substring(0, 1);
                else
                    this._sxaExPlaintiffInvYN = this.GetAutoTrimmedField(value, 1);
            }
        }
        public string sxaExComplainantInvYN
        {
            get { return this._sxaExComplainantInvYN; }
            set
            {
                if (value.Length > 1)
                    this._sxaExComplainantInvYN = value.Substring(0, 1);
                else
                    this._sxaExComplainantInvYN = this.GetAutoTrimmedField(value, 1);
            }
        }
        public string sxaExDiscoverCrimeYN
        {
            get { return this._sxaExDiscoverCrimeYN; }
            set
            {
                if (value.Length > 1)
                    this._sxaExDiscoverCrimeYN = value.Substring(0, 1);
                else
                    this._sxaExDiscoverCrimeYN = this.GetAutoTrimmedField(value, 1);
            }
        }
        public string sxaExInvolvedPInvYN
        {
            get { return this._sxaExInvolvedPInvYN; }
            set
            {
                if (value.Length > 1)
                    this._sxaExInvolvedPInvYN = value.Substring(0, 1);
                else
                    this._sxaExInvolvedPInvYN = this.GetAutoTrimmedField(value, 1);
            }
        }
        public string sxaExDecalInvYN
        {
            get { return this._sxaExDecalInvYN; }
            set
            {
                if (value.Length > 1)
                    this._sxaExDecalInvYN = value.Substring(0, 1);
                else
                    this._sxaExDecalInvYN = this.GetAutoTrimmedField(value, 1);
            }
        }
        public string sxaExParentInvYN
        {
            get { return this._sxaExParentInvYN; }
            set
            {
                if (value.Length > 1)
                    this._sxaExParentInvYN = value.Substring(0, 1);
                else
                    this._sxaExParentInvYN = this.GetAutoTrimmedField(value, 1);
            }
        }
        public string sxaExRepPartyInvYN
        {
            get { return this._sxaExRepPartyInvYN; }
            set
            {
                if (value.Length > 1)
                    this._sxaExRepPartyInvYN = value.Substring(0, 1);
                else
                    this._sxaExRepPartyInvYN = this.GetAutoTrimmedField(value, 1);
            }
        }
        public string sxaExVictimInvYN
        {
            get { return this._sxaExVictimInvYN; }
            set
            {
                if (value.Length > 1)
                    this._sxaExVictimInvYN = value.Substring(0, 1);
                else
                    this._sxaExVictimInvYN = this.GetAutoTrimmedField(value, 1);
            }
        }
        public string sxaExWitnessInvYN
        {
            get { return this._sxaExWitnessInvYN; }
            set
            {
                if (value.Length > 1)
                    this._sxaExWitnessInvYN = value.Substring(0, 1);
                else
                    this._sxaExWitnessInvYN = this.GetAutoTrimmedField(value, 1);
            }
        }
        public string sxaExPPermitInvYN
        {
            get { return this._sxaExPPermitInvYN; }
            set
            {
                if (value.Length > 1)
                    this._sxaExPPermitInvYN = value.Substring(0, 1);
                else
                    this._sxaExPPermitInvYN = this.GetAutoTrimmedField(value, 1);
            }
        }
        public string sxaExFIDInvYN
        {
            get { return this._sxaExFIDInvYN; }
            set
            {
                if (value.Length > 1)
                    this._sxaExFIDInvYN = value.Substring(0, 1);
                else
                    this._sxaExFIDInvYN = this.GetAutoTrimmedField(value, 1);
            }
        }
        public string sxaExCitWarningInvYN
        {
            get { return this._sxaExCitWarningInvYN; }
            set
            {
                if (value.Length > 1)
                    this._sxaExCitWarningInvYN = value.Substring(0, 1);
                else
                    this._sxaExCitWarningInvYN = this.GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Field 26 at position 29, the last column of the 30-character fixed part.
        /// </summary>
        public string sxaExCitVerbalInvYN
        {
            get { return this._sxaExCitVerbalInvYN; }
            set
            {
                if (value.Length > 1)
                    this._sxaExCitVerbalInvYN = value.Substring(0, 1);
                else
                    this._sxaExCitVerbalInvYN = this.GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Has no width cap and no trimming: the value is kept as given, written after column 30,
        /// and filled on parse with the rest of the record.
        /// </summary>
        public string VarPortion
        {
            set { this._varPortion = value; }
            get { return this._varPortion; }
        }
    }
}
