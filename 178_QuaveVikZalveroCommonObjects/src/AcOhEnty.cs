/*
 * Maps one fixed-width text record of 187 characters onto 24 string properties and back, using
 * parallel index-based tables for field name, 0-based start offset and width. Reading tRecBuffer
 * pads each property to its width and joins them in index order. Writing tRecBuffer walks the same
 * widths with a 1-based cursor, cuts consecutive slices and routes each through tSetFieldValue
 * into the property setters. Those setters cut over-long input to the field width and otherwise
 * pad or trim it according to AutoTrimFields, so a stored value never exceeds its width. The parse
 * cursor and the build buffer are instance fields shared by the private helpers, not locals, so
 * one instance should not run two conversions at the same time.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Marked serializable, so a formatter that honours this attribute writes every field below,
    /// including the parse cursor and the build buffer, not only the field values.
    /// </summary>
    [Serializable()]
    public class AcOhEnty : System.IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Total record width. It equals the sum of the 24 widths in tFieldLength
        /// (20+3+1+5+5+...+1+129 = 187) and the end of the last field (start 58 + width 129).
        /// </summary>
        private short _fixedRecordLength = 187;
        /// <summary>
        /// Number of indexed fields, 0 to 23. The loops in tRecBuffer and tClearRec run over this
        /// many indexes, so it must match every switch table in the class.
        /// </summary>
        private int _fieldCount = 24;
        /// <summary>
        /// Each backing field starts as an empty string rather than null, so tRecBuffer can pad it
        /// before any setter has run.
        /// </summary>
        private string _caseNumber = string.Empty;
        private string _entityNumber = string.Empty;
        private string _injuredTakenBy = string.Empty;
        private string _transportedBy = string.Empty;
        private string _takenTo = string.Empty;
        private string _seatingPos = string.Empty;
        private string _safetyEquipment = string.Empty;
        private string _airBag = string.Empty;
        private string _airBagSwitch = string.Empty;
        private string _ejection = string.Empty;
        private string _trapped = string.Empty;
        private string _injuries = string.Empty;
        private string _nonMotoristLocation = string.Empty;
        private string _strikingVehicle = string.Empty;
        private string _firstHarmfulEvent = string.Empty;
        private string _condition = string.Empty;
        private string _alcoholDrugSuspected = string.Empty;
        private string _alcoholTestStatus = string.Empty;
        private string _alcoholTestType = string.Empty;
        private string _alcoholTestResult = string.Empty;
        private string _drugTestStatus = string.Empty;
        private string _drugTestType = string.Empty;
        private string _drugTest12Resllt = string.Empty;
        private string _filler = string.Empty;
        /// <summary>
        /// Set by Dispose; no other member reads it.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// False by default, so the setters pad short values with spaces to the field width until
        /// AutoTrimFields is turned on.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Record being parsed by GetField; set in PrepGetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next character GetField reads. It becomes -1 once the record is
        /// used up or a slice fails, and from then on every GetField call returns an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Record being assembled by AddToRecord; emptied by PrepAddToRecord.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// A new instance holds empty fields with trimming off, so its tRecBuffer is 187 spaces.
        /// </summary>
        public AcOhEnty()
        {
        }
        /// <summary>
        /// Disposal only sets the flag; the object keeps working afterwards, and repeated calls do
        /// nothing more.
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
        /// <summary>
        /// Turning trimming on or off also rewrites every value already stored.
        /// </summary>
        public bool AutoTrimFields
        {
            get => _autoTrimFields;
            set
            {
                _autoTrimFields = value;
                // Reading the buffer and writing it straight back re-runs every setter under the
                // new mode. For example, turning trimming on changes a stored CaseNumber of "AB"
                // plus 18 spaces into "AB", and turning it off pads it back to 20 characters. Trim
                // also strips leading spaces, so " 7" becomes "7" and is left-aligned when the
                // record is rebuilt.
                tRecBuffer = tRecBuffer;
            }
        }
        /// <summary>
        /// Maps an index 0..23 to its property name; any other index, including a negative one,
        /// gives an empty string. Must stay in step with tFieldByName, tGetFieldValue and
        /// tSetFieldValue.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "CaseNumber";
                case 1:
                    return "EntityNumber";
                case 2:
                    return "InjuredTakenBy";
                case 3:
                    return "TransportedBy";
                case 4:
                    return "TakenTo";
                case 5:
                    return "SeatingPos";
                case 6:
                    return "SafetyEquipment";
                case 7:
                    return "AirBag";
                case 8:
                    return "AirBagSwitch";
                case 9:
                    return "Ejection";
                case 10:
                    return "Trapped";
                case 11:
                    return "Injuries";
                case 12:
                    return "NonMotoristLocation";
                case 13:
                    return "StrikingVehicle";
                case 14:
                    return "FirstHarmfulEvent";
                case 15:
                    return "Condition";
                case 16:
                    return "AlcoholDrugSuspected";
                case 17:
                    return "AlcoholTestStatus";
                case 18:
                    return "AlcoholTestType";
                case 19:
                    return "AlcoholTestResult";
                case 20:
                    return "DrugTestStatus";
                case 21:
                    return "DrugTestType";
                case 22:
                    return "DrugTest12Resllt";
                case 23:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Returns _fieldCount, which is 24.
        /// </summary>
        public int tFieldCount => _fieldCount;
        /// <summary>
        /// Inverse of tFieldName. Matching is exact and case-sensitive, and an unknown name returns
        /// -1, which tGetFieldValue and tSetFieldValue treat as no field.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "CaseNumber":
                    return 0;
                case "EntityNumber":
                    return 1;
                case "InjuredTakenBy":
                    return 2;
                case "TransportedBy":
                    return 3;
                case "TakenTo":
                    return 4;
                case "SeatingPos":
                    return 5;
                case "SafetyEquipment":
                    return 6;
                case "AirBag":
                    return 7;
                case "AirBagSwitch":
                    return 8;
                case "Ejection":
                    return 9;
                case "Trapped":
                    return 10;
                case "Injuries":
                    return 11;
                case "NonMotoristLocation":
                    return 12;
                case "StrikingVehicle":
                    return 13;
                case "FirstHarmfulEvent":
                    return 14;
                case "Condition":
                    return 15;
                case "AlcoholDrugSuspected":
                    return 16;
                case "AlcoholTestStatus":
                    return 17;
                case "AlcoholTestType":
                    return 18;
                case "AlcoholTestResult":
                    return 19;
                case "DrugTestStatus":
                    return 20;
                case "DrugTestType":
                    return 21;
                case "DrugTest12Resllt":
                    return 22;
                case "Filler":
                    return 23;
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Returns _fixedRecordLength, which is 187.
        /// </summary>
        public short tFixedRecLen => _fixedRecordLength;
        /// <summary>
        /// Gives each field's 0-based offset in the record, equal to the running total of earlier
        /// widths: field 2 starts at 20 + 3 = 23. An unknown index also returns 0, the same as
        /// field 0, so callers must check the range first. The parser does not read these offsets;
        /// it positions slices by the widths alone, taken in index order.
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
                    return 23;
                case 3:
                    return 24;
                case 4:
                    return 29;
                case 5:
                    return 34;
                case 6:
                    return 36;
                case 7:
                    return 38;
                case 8:
                    return 39;
                case 9:
                    return 40;
                case 10:
                    return 41;
                case 11:
                    return 42;
                case 12:
                    return 43;
                case 13:
                    return 45;
                case 14:
                    return 46;
                case 15:
                    return 48;
                case 16:
                    return 49;
                case 17:
                    return 50;
                case 18:
                    return 51;
                case 19:
                    return 52;
                case 20:
                    return 55;
                case 21:
                    return 56;
                case 22:
                    return 57;
                case 23:
                    return 58;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Width in characters of each field, used both to pad when building and to slice when
        /// parsing; an unknown index returns 0. Changing a width means changing every later start
        /// position, the matching property setter and the record length.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 3;
                case 2:
                    return 1;
                case 3:
                    return 5;
                case 4:
                    return 5;
                case 5:
                    return 2;
                case 6:
                    return 2;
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
                    return 2;
                case 13:
                    return 1;
                case 14:
                    return 2;
                case 15:
                    return 1;
                case 16:
                    return 1;
                case 17:
                    return 1;
                case 18:
                    return 1;
                case 19:
                    return 3;
                case 20:
                    return 1;
                case 21:
                    return 1;
                case 22:
                    return 1;
                case 23:
                    return 129;
                default:
                    return 0;
            }
        }
        public string tRecBuffer
        {
            get
            {
                // Empties the shared build buffer before appending.
                PrepAddToRecord();
                // Fields are joined without separators, so index order alone decides where each
                // field lands.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each value is padded to its width and passed with length -1, so
                        // AddToRecord appends it unchanged. Because the setters never store more
                        // than the width, every field adds exactly its width; for example, an
                        // empty EntityNumber adds three spaces.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // The joined fields already total 187 characters, so GetRecord returns them as
                // built. Its padding only acts on a shorter buffer.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Points the cursor at position 1 of the incoming string.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Takes the next slice of this field's width and sends it through the
                        // property setter, which applies truncation and trimming again. If the
                        // input ends inside a field, that field and all later ones are set to
                        // empty, then padded unless trimming is on. For example, a 22-character
                        // input fills CaseNumber, the 3-character slice for EntityNumber at offset
                        // 20 fails, and every later field follows as empty. Characters past
                        // position 187 are ignored.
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
        /// Must run before the first AddToRecord, because AddToRecord only appends.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
        /// <summary>
        /// A positive length pads the field before appending; zero or a negative length appends it
        /// as is. Padding never shortens, so an over-long field is appended whole.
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
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor starts at 1 because GetField subtracts one before calling Substring.
            _nextStartField = 1;
        }
        /// <summary>
        /// Returns the next slice of the record and advances the cursor; a cursor of 0 or below
        /// yields an empty string without touching the record.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string strResult = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Example: with the cursor at 21 and length 3, this takes the characters
                        // at 0-based offsets 20 to 22 and moves the cursor to 24.
                        strResult = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Once the cursor passes the end, for example reaching 188 after the last
                        // field of a 187-character record, it is set to -1 so later calls return
                        // empty instead of throwing.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A zero or negative length takes the rest of the record and ends parsing.
                        strResult = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Any failure, such as a slice running past the end or a null record, ends parsing
                // and yields an empty field. A null tRecBuffer value therefore clears every field.
                _nextStartField = -1;
                return string.Empty;
            }
            return strResult;
        }
        /// <summary>
        /// Pads a buffer shorter than smallestLength with spaces up to exactly that length. A
        /// buffer that is already that long or longer, or a smallestLength of zero or less, is
        /// returned unchanged, so this method never cuts the record.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string strResult = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    strResult = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    strResult = _recordToBuild;
                }
            }
            else
            {
                strResult = _recordToBuild;
            }
            return strResult;
        }
        /// <summary>
        /// Reads a property by index, in the same order as tFieldName; an index outside 0..23 gives
        /// an empty string. tRecBuffer calls this for every field when building.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return CaseNumber;
                case 1:
                    return EntityNumber;
                case 2:
                    return InjuredTakenBy;
                case 3:
                    return TransportedBy;
                case 4:
                    return TakenTo;
                case 5:
                    return SeatingPos;
                case 6:
                    return SafetyEquipment;
                case 7:
                    return AirBag;
                case 8:
                    return AirBagSwitch;
                case 9:
                    return Ejection;
                case 10:
                    return Trapped;
                case 11:
                    return Injuries;
                case 12:
                    return NonMotoristLocation;
                case 13:
                    return StrikingVehicle;
                case 14:
                    return FirstHarmfulEvent;
                case 15:
                    return Condition;
                case 16:
                    return AlcoholDrugSuspected;
                case 17:
                    return AlcoholTestStatus;
                case 18:
                    return AlcoholTestType;
                case 19:
                    return AlcoholTestResult;
                case 20:
                    return DrugTestStatus;
                case 21:
                    return DrugTestType;
                case 22:
                    return DrugTest12Resllt;
                case 23:
                    return Filler;
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Writes through the public setter, so the value is truncated, padded or trimmed exactly
        /// as a direct assignment would be. An index outside 0..23 is ignored without error. A null
        /// fieldValue makes the setter throw when it reads value.Length.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    CaseNumber = fieldValue;
                    break;
                case 1:
                    EntityNumber = fieldValue;
                    break;
                case 2:
                    InjuredTakenBy = fieldValue;
                    break;
                case 3:
                    TransportedBy = fieldValue;
                    break;
                case 4:
                    TakenTo = fieldValue;
                    break;
                case 5:
                    SeatingPos = fieldValue;
                    break;
                case 6:
                    SafetyEquipment = fieldValue;
                    break;
                case 7:
                    AirBag = fieldValue;
                    break;
                case 8:
                    AirBagSwitch = fieldValue;
                    break;
                case 9:
                    Ejection = fieldValue;
                    break;
                case 10:
                    Trapped = fieldValue;
                    break;
                case 11:
                    Injuries = fieldValue;
                    break;
                case 12:
                    NonMotoristLocation = fieldValue;
                    break;
                case 13:
                    StrikingVehicle = fieldValue;
                    break;
                case 14:
                    FirstHarmfulEvent = fieldValue;
                    break;
                case 15:
                    Condition = fieldValue;
                    break;
                case 16:
                    AlcoholDrugSuspected = fieldValue;
                    break;
                case 17:
                    AlcoholTestStatus = fieldValue;
                    break;
                case 18:
                    AlcoholTestType = fieldValue;
                    break;
                case 19:
                    AlcoholTestResult = fieldValue;
                    break;
                case 20:
                    DrugTestStatus = fieldValue;
                    break;
                case 21:
                    DrugTestType = fieldValue;
                    break;
                case 22:
                    DrugTest12Resllt = fieldValue;
                    break;
                case 23:
                    Filler = fieldValue;
                    break;
            }
        }
        /// <summary>
        /// Sets every field to empty through its setter. With AutoTrimFields off, each field ends
        /// up as spaces of its width, so CaseNumber holds 20 spaces; with it on, each holds an
        /// empty string. tRecBuffer is 187 spaces in both cases.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }
        /// <summary>
        /// Copies another record by text. A null source, a different type or any exception leaves
        /// this record cleared, as if it were parsed from an empty string.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Types are compared by simple Name only, ignoring namespace.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Reads the source's tRecBuffer through reflection and parses it here, so
                        // this instance's own AutoTrimFields setting, not the source's, decides
                        // whether values are trimmed. If the source is a different type with the
                        // same Name, GetValue throws and the catch below clears this record.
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
        /// <summary>
        /// Called only for values no longer than the width. With trimming on, leading and trailing
        /// whitespace is removed; otherwise the value is right-padded with spaces to fieldLength,
        /// so "12" in a width-3 field becomes "12 ".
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
        /// A 20-character field at offset 0. Longer input keeps its first 20 characters as they
        /// are, untrimmed even when AutoTrimFields is on; shorter input goes through
        /// GetAutoTrimmedField. A null value throws on value.Length, and the same holds for every
        /// setter below.
        /// </summary>
        public string CaseNumber
        {
            get => _caseNumber;
            set
            {
                if (value.Length > 20)
                {
                    _caseNumber = value.Substring(0, 20);
                }
                else
                {
                    _caseNumber = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Three characters at offset 20, so "12345" is stored as "123". The literal 3 here must
        /// match tFieldLength(1).
        /// </summary>
        public string EntityNumber
        {
            get => _entityNumber;
            set
            {
                if (value.Length > 3)
                {
                    _entityNumber = value.Substring(0, 3);
                }
                else
                {
                    _entityNumber = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// A single character at offset 23; only the first character of longer input is kept.
        /// </summary>
        public string InjuredTakenBy
        {
            get => _injuredTakenBy;
            set
            {
                if (value.Length > 1)
                {
                    _injuredTakenBy = value.Substring(0, 1);
                }
                else
                {
                    _injuredTakenBy = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Five characters at offset 24. With trimming off, "AB" is stored as "AB   ".
        /// </summary>
        public string TransportedBy
        {
            get => _transportedBy;
            set
            {
                if (value.Length > 5)
                {
                    _transportedBy = value.Substring(0, 5);
                }
                else
                {
                    _transportedBy = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Five characters at offset 29, with the same cut-or-pad rule as TransportedBy.
        /// </summary>
        public string TakenTo
        {
            get => _takenTo;
            set
            {
                if (value.Length > 5)
                {
                    _takenTo = value.Substring(0, 5);
                }
                else
                {
                    _takenTo = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Two characters at offset 34. With trimming on, " 3" is stored as "3" and rebuilt as "3
        /// ".
        /// </summary>
        public string SeatingPos
        {
            get => _seatingPos;
            set
            {
                if (value.Length > 2)
                {
                    _seatingPos = value.Substring(0, 2);
                }
                else
                {
                    _seatingPos = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Two characters at offset 36.
        /// </summary>
        public string SafetyEquipment
        {
            get => _safetyEquipment;
            set
            {
                if (value.Length > 2)
                {
                    _safetyEquipment = value.Substring(0, 2);
                }
                else
                {
                    _safetyEquipment = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// A single character at offset 38.
        /// </summary>
        public string AirBag
        {
            get => _airBag;
            set
            {
                if (value.Length > 1)
                {
                    _airBag = value.Substring(0, 1);
                }
                else
                {
                    _airBag = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// A single character at offset 39.
        /// </summary>
        public string AirBagSwitch
        {
            get => _airBagSwitch;
            set
            {
                if (value.Length > 1)
                {
                    _airBagSwitch = value.Substring(0, 1);
                }
                else
                {
                    _airBagSwitch = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// A single character at offset 40.
        /// </summary>
        public string Ejection
        {
            get => _ejection;
            set
            {
                if (value.Length > 1)
                {
                    _ejection = value.Substring(0, 1);
                }
                else
                {
                    _ejection = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// A single character at offset 41.
        /// </summary>
        public string Trapped
        {
            get => _trapped;
            set
            {
                if (value.Length > 1)
                {
                    _trapped = value.Substring(0, 1);
                }
                else
                {
                    _trapped = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// A single character at offset 42.
        /// </summary>
        public string Injuries
        {
            get => _injuries;
            set
            {
                if (value.Length > 1)
                {
                    _injuries = value.Substring(0, 1);
                }
                else
                {
                    _injuries = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Two characters at offset 43, followed directly by StrikingVehicle at 45.
        /// </summary>
        public string NonMotoristLocation
        {
            get => _nonMotoristLocation;
            set
            {
                if (value.Length > 2)
                {
                    _nonMotoristLocation = value.Substring(0, 2);
                }
                else
                {
                    _nonMotoristLocation = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// A single character at offset 45.
        /// </summary>
        public string StrikingVehicle
        {
            get => _strikingVehicle;
            set
            {
                if (value.Length > 1)
                {
                    _strikingVehicle = value.Substring(0, 1);
                }
                else
                {
                    _strikingVehicle = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Two characters at offset 46, so "123" is cut to "12".
        /// </summary>
        public string FirstHarmfulEvent
        {
            get => _firstHarmfulEvent;
            set
            {
                if (value.Length > 2)
                {
                    _firstHarmfulEvent = value.Substring(0, 2);
                }
                else
                {
                    _firstHarmfulEvent = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// A single character at offset 48.
        /// </summary>
        public string Condition
        {
            get => _condition;
            set
            {
                if (value.Length > 1)
                {
                    _condition = value.Substring(0, 1);
                }
                else
                {
                    _condition = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// A single character at offset 49.
        /// </summary>
        public string AlcoholDrugSuspected
        {
            get => _alcoholDrugSuspected;
            set
            {
                if (value.Length > 1)
                {
                    _alcoholDrugSuspected = value.Substring(0, 1);
                }
                else
                {
                    _alcoholDrugSuspected = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// A single character at offset 50.
        /// </summary>
        public string AlcoholTestStatus
        {
            get => _alcoholTestStatus;
            set
            {
                if (value.Length > 1)
                {
                    _alcoholTestStatus = value.Substring(0, 1);
                }
                else
                {
                    _alcoholTestStatus = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// A single character at offset 51.
        /// </summary>
        public string AlcoholTestType
        {
            get => _alcoholTestType;
            set
            {
                if (value.Length > 1)
                {
                    _alcoholTestType = value.Substring(0, 1);
                }
                else
                {
                    _alcoholTestType = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Three characters at offset 52, filling positions 52 to 54; with trimming off, "8" is
        /// stored as "8  ".
        /// </summary>
        public string AlcoholTestResult
        {
            get => _alcoholTestResult;
            set
            {
                if (value.Length > 3)
                {
                    _alcoholTestResult = value.Substring(0, 3);
                }
                else
                {
                    _alcoholTestResult = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// A single character at offset 55.
        /// </summary>
        public string DrugTestStatus
        {
            get => _drugTestStatus;
            set
            {
                if (value.Length > 1)
                {
                    _drugTestStatus = value.Substring(0, 1);
                }
                else
                {
                    _drugTestStatus = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// A single character at offset 56.
        /// </summary>
        public string DrugTestType
        {
            get => _drugTestType;
            set
            {
                if (value.Length > 1)
                {
                    _drugTestType = value.Substring(0, 1);
                }
                else
                {
                    _drugTestType = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// A single character at offset 57; the name is used exactly as spelled here in tFieldName
        /// and tFieldByName.
        /// </summary>
        public string DrugTest12Resllt
        {
            get => _drugTest12Resllt;
            set
            {
                if (value.Length > 1)
                {
                    _drugTest12Resllt = value.Substring(0, 1);
                }
                else
                {
                    _drugTest12Resllt = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// The last field: 129 characters at offset 58, ending at 58 + 129 = 187, the full record
        /// length. With trimming off, an empty value is stored as 129 spaces.
        /// </summary>
        public string Filler
        {
            get => _filler;
            set
            {
                if (value.Length > 129)
                {
                    _filler = value.Substring(0, 129);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 129);
                }
            }
        }
    }
}
