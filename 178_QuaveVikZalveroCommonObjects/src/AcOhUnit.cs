/*
 * Converts between a 185-character fixed-width text record of 23 positional fields and one string
 * property per field. Reading tRecBuffer pads each field to its width and joins the results
 * through PrepAddToRecord, AddToRecord and GetRecord. Assigning tRecBuffer walks the text with a
 * one-based cursor through PrepGetField and GetField and passes each slice to tSetFieldValue.
 * Property setters cut values to their width and then pad or trim them according to
 * AutoTrimFields, so both directions go through the same stored values. All numbered lookups share
 * one field order, 0 to 22, which the loops bounded by tFieldCount rely on.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// A new instance has every field empty, not padded. A field only takes its full width once it
    /// is assigned, whether directly, through tClearRec or through tRecBuffer. Dispose sets a flag
    /// that no other member reads.
    /// </summary>
    [Serializable]
    public class AcOhUnit : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        /// <summary>
        /// Total record width. It equals the sum of all widths in tFieldLength (20+3+2+…+130 =
        /// 185), so a record built from padded fields comes out at exactly this length.
        /// </summary>
        private short _fixedRecordLength = 185;
        /// <summary>
        /// Number of fields that the loops in tRecBuffer and tClearRec visit, as numbers 0 to 22.
        /// It must match the cases in each per-field switch method.
        /// </summary>
        private int _fieldCount = 23;
        /// <summary>
        /// When true, setters trim values instead of right-padding them. It is false by default, so
        /// fields normally hold space-padded text.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Each backing field starts empty, and the property setters keep it no longer than its
        /// field width.
        /// </summary>
        private string _caseNumber = string.Empty;
        private string _unitNumber = string.Empty;
        private string _typeOfUnit = string.Empty;
        private string _inEmergencyResponse = string.Empty;
        private string _damageScale = string.Empty;
        private string _damageArea = string.Empty;
        private string _mostDamagedArea = string.Empty;
        private string _pointOfImpact = string.Empty;
        private string _action = string.Empty;
        private string _strikingVehicle = string.Empty;
        private string _preCrashActions = string.Empty;
        private string _contributingCircumstances = string.Empty;
        private string _vehicleDefect = string.Empty;
        private string _sequenceOfEvents = string.Empty;
        private string _firstHarmfulEvent = string.Empty;
        private string _mostHarmfulEvent = string.Empty;
        private string _speedDetected = string.Empty;
        private string _speed = string.Empty;
        private string _postedSpeed = string.Empty;
        private string _trafficControl = string.Empty;
        private string _directionFrom = string.Empty;
        private string _directionTo = string.Empty;
        private string _filler = string.Empty;
        /// <summary>
        /// Text being split by GetField. Only PrepGetField sets it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position in _recordToSplit of the next field to read. It becomes -1 once the
        /// end is passed or a read fails, and from then on GetField returns empty strings.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Text being assembled by AddToRecord. PrepAddToRecord resets it and GetRecord reads it.
        /// </summary>
        private string _recordToBuild;

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Round-trips the record under the new mode. The getter pads every field to its
                // width, and the setter sends each one back through its property setter, so values
                // already stored are trimmed or re-padded at once. For example, a CaseNumber of
                // "AB" padded to 20 becomes "AB" when trimming is turned on.
                tRecBuffer = tRecBuffer;
            }
        }



        /// <summary>
        /// Field initializers already give every member its starting value, so nothing else happens
        /// here.
        /// </summary>
        public AcOhUnit()
        {
            return;
        }



        /// <summary>
        /// Marks the instance disposed and stops the runtime from finalizing it.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// The disposing argument is not used. The only effect is setting _disposed the first time.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
                _disposed = true;
        }


        /// <summary>
        /// Returns the property name for a field number, or an empty string for any number outside
        /// 0 to 22. It is the inverse of tFieldByName.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "CaseNumber";
                case 1:
                    return "UnitNumber";
                case 2:
                    return "TypeOfUnit";
                case 3:
                    return "InEmergencyResponse";
                case 4:
                    return "DamageScale";
                case 5:
                    return "DamageArea";
                case 6:
                    return "MostDamagedArea";
                case 7:
                    return "PointOfImpact";
                case 8:
                    return "Action";
                case 9:
                    return "StrikingVehicle";
                case 10:
                    return "PreCrashActions";
                case 11:
                    return "ContributingCircumstances";
                case 12:
                    return "VehicleDefect";
                case 13:
                    return "SequenceOfEvents";
                case 14:
                    return "FirstHarmfulEvent";
                case 15:
                    return "MostHarmfulEvent";
                case 16:
                    return "SpeedDetected";
                case 17:
                    return "Speed";
                case 18:
                    return "PostedSpeed";
                case 19:
                    return "TrafficControl";
                case 20:
                    return "DirectionFrom";
                case 21:
                    return "DirectionTo";
                case 22:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }


        /// <summary>
        /// Matches the exact, case-sensitive property name and returns its field number, or -1 when
        /// the name is unknown.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "CaseNumber":
                    return 0;
                case "UnitNumber":
                    return 1;
                case "TypeOfUnit":
                    return 2;
                case "InEmergencyResponse":
                    return 3;
                case "DamageScale":
                    return 4;
                case "DamageArea":
                    return 5;
                case "MostDamagedArea":
                    return 6;
                case "PointOfImpact":
                    return 7;
                case "Action":
                    return 8;
                case "StrikingVehicle":
                    return 9;
                case "PreCrashActions":
                    return 10;
                case "ContributingCircumstances":
                    return 11;
                case "VehicleDefect":
                    return 12;
                case "SequenceOfEvents":
                    return 13;
                case "FirstHarmfulEvent":
                    return 14;
                case "MostHarmfulEvent":
                    return 15;
                case "SpeedDetected":
                    return 16;
                case "Speed":
                    return 17;
                case "PostedSpeed":
                    return 18;
                case "TrafficControl":
                    return 19;
                case "DirectionFrom":
                    return 20;
                case "DirectionTo":
                    return 21;
                case "Filler":
                    return 22;
                default:
                    return -1;
            }
        }


        /// <summary>
        /// Zero-based offset of each field in the record. Each offset is the previous offset plus
        /// the previous width, so UnitNumber sits at 0 + 20 = 20. An unknown number also gives 0,
        /// the same as CaseNumber, and GetField counts positions from 1 instead.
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
                    return 25;
                case 4:
                    return 26;
                case 5:
                    return 27;
                case 6:
                    return 29;
                case 7:
                    return 31;
                case 8:
                    return 33;
                case 9:
                    return 34;
                case 10:
                    return 35;
                case 11:
                    return 37;
                case 12:
                    return 39;
                case 13:
                    return 41;
                case 14:
                    return 43;
                case 15:
                    return 44;
                case 16:
                    return 45;
                case 17:
                    return 46;
                case 18:
                    return 49;
                case 19:
                    return 51;
                case 20:
                    return 53;
                case 21:
                    return 54;
                case 22:
                    return 55;
                default:
                    return 0;
            }
        }


        /// <summary>
        /// Width of each field in characters, which the property setters match. An unknown number
        /// gives 0, and GetField treats a zero width as taking the rest of the record.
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
                    return 2;
                case 3:
                    return 1;
                case 4:
                    return 1;
                case 5:
                    return 2;
                case 6:
                    return 2;
                case 7:
                    return 2;
                case 8:
                    return 1;
                case 9:
                    return 1;
                case 10:
                    return 2;
                case 11:
                    return 2;
                case 12:
                    return 2;
                case 13:
                    return 2;
                case 14:
                    return 1;
                case 15:
                    return 1;
                case 16:
                    return 1;
                case 17:
                    return 3;
                case 18:
                    return 2;
                case 19:
                    return 2;
                case 20:
                    return 1;
                case 21:
                    return 1;
                case 22:
                    return 130;
                default:
                    return 0;
            }
        }


        /// <summary>
        /// Reads through the property, so the value comes back as the setter stored it, padded or
        /// trimmed. An unknown number gives an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return CaseNumber;
                case 1:
                    return UnitNumber;
                case 2:
                    return TypeOfUnit;
                case 3:
                    return InEmergencyResponse;
                case 4:
                    return DamageScale;
                case 5:
                    return DamageArea;
                case 6:
                    return MostDamagedArea;
                case 7:
                    return PointOfImpact;
                case 8:
                    return Action;
                case 9:
                    return StrikingVehicle;
                case 10:
                    return PreCrashActions;
                case 11:
                    return ContributingCircumstances;
                case 12:
                    return VehicleDefect;
                case 13:
                    return SequenceOfEvents;
                case 14:
                    return FirstHarmfulEvent;
                case 15:
                    return MostHarmfulEvent;
                case 16:
                    return SpeedDetected;
                case 17:
                    return Speed;
                case 18:
                    return PostedSpeed;
                case 19:
                    return TrafficControl;
                case 20:
                    return DirectionFrom;
                case 21:
                    return DirectionTo;
                case 22:
                    return Filler;
                default:
                    return string.Empty;
            }
        }


        /// <summary>
        /// Writes through the property setters, so truncation and padding or trimming both apply.
        /// An unknown number is ignored, and a null value makes the setter throw when it reads
        /// Length.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    CaseNumber = fieldValue;
                    break;
                case 1:
                    UnitNumber = fieldValue;
                    break;
                case 2:
                    TypeOfUnit = fieldValue;
                    break;
                case 3:
                    InEmergencyResponse = fieldValue;
                    break;
                case 4:
                    DamageScale = fieldValue;
                    break;
                case 5:
                    DamageArea = fieldValue;
                    break;
                case 6:
                    MostDamagedArea = fieldValue;
                    break;
                case 7:
                    PointOfImpact = fieldValue;
                    break;
                case 8:
                    Action = fieldValue;
                    break;
                case 9:
                    StrikingVehicle = fieldValue;
                    break;
                case 10:
                    PreCrashActions = fieldValue;
                    break;
                case 11:
                    ContributingCircumstances = fieldValue;
                    break;
                case 12:
                    VehicleDefect = fieldValue;
                    break;
                case 13:
                    SequenceOfEvents = fieldValue;
                    break;
                case 14:
                    FirstHarmfulEvent = fieldValue;
                    break;
                case 15:
                    MostHarmfulEvent = fieldValue;
                    break;
                case 16:
                    SpeedDetected = fieldValue;
                    break;
                case 17:
                    Speed = fieldValue;
                    break;
                case 18:
                    PostedSpeed = fieldValue;
                    break;
                case 19:
                    TrafficControl = fieldValue;
                    break;
                case 20:
                    DirectionFrom = fieldValue;
                    break;
                case 21:
                    DirectionTo = fieldValue;
                    break;
                case 22:
                    Filler = fieldValue;
                    break;
            }
            return;
        }


        /// <summary>
        /// Assigns an empty string to each field. With AutoTrimFields off, the setter turns each
        /// into spaces of its width; with it on, each stays empty.
        /// </summary>
        public void tClearRec()
        {
            for (short field = 0; field <= (tFieldCount - 1); field++)
                tSetFieldValue(field, string.Empty);
            return;
        }


        /// <summary>
        /// Copies another instance's fields by reading its tRecBuffer through reflection and
        /// parsing that text here. A null source, a source whose type name differs, or any
        /// exception during the copy leaves every field empty. Only the simple type name is
        /// compared, not the namespace.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // Assigning an empty record clears every field, because the first GetField call
                // cannot take 20 characters from it and reading stops.
                if (sourceRecObj == null)
                    tRecBuffer = string.Empty;
                else if (sourceRecObj.GetType().Name == this.GetType().Name)
                    tRecBuffer = ((string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                else
                    tRecBuffer = string.Empty;
            }
            catch
            {
                tRecBuffer = string.Empty;
            }
            return;
        }


        /// <summary>
        /// Read-only field count, fixed at 23.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }


        /// <summary>
        /// Expected record width. GetRecord pads shorter output up to this length.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }


        /// <summary>
        /// Text form of all fields, joined in field-number order at the offsets given by
        /// tFieldStartPosition.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Empties the build buffer so that repeated reads do not accumulate text.
                PrepAddToRecord();
                for (short fieldNumber = 0; fieldNumber <= (tFieldCount - 1); fieldNumber++)
                {
                    // None of the 23 names is "VarPortion", so every field takes this first
                    // branch. Its value is padded to its width and appended as-is, since -1 tells
                    // AddToRecord not to pad again. PadRight does not shorten text, but the
                    // setters already cap each value at its width.
                    if (tFieldName(fieldNumber) != "VarPortion")
                        AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
                    else if (tFieldName(fieldNumber) == "VarPortion")
                        AddToRecord(tGetFieldValue(fieldNumber), -1);
                }
                // Pads the result to 185 if it is shorter. Built from full-width fields, it is
                // already exactly that length.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Points the cursor at position 1 of the new text.
                PrepGetField(value);
                for (short fieldNumber = 0; fieldNumber <= (tFieldCount - 1); fieldNumber++)
                {
                    // Each field takes its width from the cursor in number order. A 30-character
                    // record fills fields 0 to 5, ending at offset 29. Field 6 would need offsets
                    // 29 and 30, so it and every later field become empty. A null record leaves
                    // all fields empty.
                    if (tFieldName(fieldNumber) != "VarPortion")
                        tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
                    else if (tFieldName(fieldNumber) == "VarPortion")
                        tSetFieldValue(fieldNumber, GetField(-1));
                }
            }
        }


        public string CaseNumber
        {
            get
            {
                return _caseNumber;
            }
            set
            {
                // A value longer than the width keeps only its first 20 characters, without
                // trimming or padding, even when AutoTrimFields is on. A shorter value goes
                // through GetAutoTrimmedField, and a null value throws here. The other field
                // setters follow the same rule with their own widths.
                if (value.Length > 20)
                    _caseNumber = value.Substring(0, 20);
                else
                    _caseNumber = GetAutoTrimmedField(value, 20);
            }
        }


        public string UnitNumber
        {
            get
            {
                return _unitNumber;
            }
            set
            {
                if (value.Length > 3)
                    _unitNumber = value.Substring(0, 3);
                else
                    _unitNumber = GetAutoTrimmedField(value, 3);
            }
        }


        public string TypeOfUnit
        {
            get
            {
                return _typeOfUnit;
            }
            set
            {
                if (value.Length > 2)
                    _typeOfUnit = value.Substring(0, 2);
                else
                    _typeOfUnit = GetAutoTrimmedField(value, 2);
            }
        }


        public string InEmergencyResponse
        {
            get
            {
                return _inEmergencyResponse;
            }
            set
            {
                if (value.Length > 1)
                    _inEmergencyResponse = value.Substring(0, 1);
                else
                    _inEmergencyResponse = GetAutoTrimmedField(value, 1);
            }
        }


        public string DamageScale
        {
            get
            {
                return _damageScale;
            }
            set
            {
                if (value.Length > 1)
                    _damageScale = value.Substring(0, 1);
                else
                    _damageScale = GetAutoTrimmedField(value, 1);
            }
        }


        public string DamageArea
        {
            get
            {
                return _damageArea;
            }
            set
            {
                if (value.Length > 2)
                    _damageArea = value.Substring(0, 2);
                else
                    _damageArea = GetAutoTrimmedField(value, 2);
            }
        }


        public string MostDamagedArea
        {
            get
            {
                return _mostDamagedArea;
            }
            set
            {
                if (value.Length > 2)
                    _mostDamagedArea = value.Substring(0, 2);
                else
                    _mostDamagedArea = GetAutoTrimmedField(value, 2);
            }
        }


        public string PointOfImpact
        {
            get
            {
                return _pointOfImpact;
            }
            set
            {
                if (value.Length > 2)
                    _pointOfImpact = value.Substring(0, 2);
                else
                    _pointOfImpact = GetAutoTrimmedField(value, 2);
            }
        }


        public string Action
        {
            get
            {
                return _action;
            }
            set
            {
                if (value.Length > 1)
                    _action = value.Substring(0, 1);
                else
                    _action = GetAutoTrimmedField(value, 1);
            }
        }


        public string StrikingVehicle
        {
            get
            {
                return _strikingVehicle;
            }
            set
            {
                if (value.Length > 1)
                    _strikingVehicle = value.Substring(0, 1);
                else
                    _strikingVehicle = GetAutoTrimmedField(value, 1);
            }
        }


        public string PreCrashActions
        {
            get
            {
                return _preCrashActions;
            }
            set
            {
                if (value.Length > 2)
                    _preCrashActions = value.Substring(0, 2);
                else
                    _preCrashActions = GetAutoTrimmedField(value, 2);
            }
        }


        public string ContributingCircumstances
        {
            get
            {
                return _contributingCircumstances;
            }
            set
            {
                if (value.Length > 2)
                    _contributingCircumstances = value.Substring(0, 2);
                else
                    _contributingCircumstances = GetAutoTrimmedField(value, 2);
            }
        }


        public string VehicleDefect
        {
            get
            {
                return _vehicleDefect;
            }
            set
            {
                if (value.Length > 2)
                    _vehicleDefect = value.Substring(0, 2);
                else
                    _vehicleDefect = GetAutoTrimmedField(value, 2);
            }
        }


        public string SequenceOfEvents
        {
            get
            {
                return _sequenceOfEvents;
            }
            set
            {
                if (value.Length > 2)
                    _sequenceOfEvents = value.Substring(0, 2);
                else
                    _sequenceOfEvents = GetAutoTrimmedField(value, 2);
            }
        }


        public string FirstHarmfulEvent
        {
            get
            {
                return _firstHarmfulEvent;
            }
            set
            {
                if (value.Length > 1)
                    _firstHarmfulEvent = value.Substring(0, 1);
                else
                    _firstHarmfulEvent = GetAutoTrimmedField(value, 1);
            }
        }


        public string MostHarmfulEvent
        {
            get
            {
                return _mostHarmfulEvent;
            }
            set
            {
                if (value.Length > 1)
                    _mostHarmfulEvent = value.Substring(0, 1);
                else
                    _mostHarmfulEvent = GetAutoTrimmedField(value, 1);
            }
        }


        public string SpeedDetected
        {
            get
            {
                return _speedDetected;
            }
            set
            {
                if (value.Length > 1)
                    _speedDetected = value.Substring(0, 1);
                else
                    _speedDetected = GetAutoTrimmedField(value, 1);
            }
        }


        public string Speed
        {
            get
            {
                return _speed;
            }
            set
            {
                if (value.Length > 3)
                    _speed = value.Substring(0, 3);
                else
                    _speed = GetAutoTrimmedField(value, 3);
            }
        }


        public string PostedSpeed
        {
            get
            {
                return _postedSpeed;
            }
            set
            {
                if (value.Length > 2)
                    _postedSpeed = value.Substring(0, 2);
                else
                    _postedSpeed = GetAutoTrimmedField(value, 2);
            }
        }


        public string TrafficControl
        {
            get
            {
                return _trafficControl;
            }
            set
            {
                if (value.Length > 2)
                    _trafficControl = value.Substring(0, 2);
                else
                    _trafficControl = GetAutoTrimmedField(value, 2);
            }
        }


        public string DirectionFrom
        {
            get
            {
                return _directionFrom;
            }
            set
            {
                if (value.Length > 1)
                    _directionFrom = value.Substring(0, 1);
                else
                    _directionFrom = GetAutoTrimmedField(value, 1);
            }
        }


        public string DirectionTo
        {
            get
            {
                return _directionTo;
            }
            set
            {
                if (value.Length > 1)
                    _directionTo = value.Substring(0, 1);
                else
                    _directionTo = GetAutoTrimmedField(value, 1);
            }
        }


        /// <summary>
        /// Filler is the widest field at 130 characters. It covers offsets 55 up to the record end
        /// at 185.
        /// </summary>
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                if (value.Length > 130)
                    _filler = value.Substring(0, 130);
                else
                    _filler = GetAutoTrimmedField(value, 130);
            }
        }


        /// <summary>
        /// With trimming on, leading and trailing whitespace is removed, so a stored value may be
        /// shorter than its width; tRecBuffer pads it back when building the record. Otherwise the
        /// value is right-padded with spaces to exactly its width, so "7" in a width-3 field
        /// becomes "7  ".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (AutoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }


        /// <summary>
        /// Must run before a series of AddToRecord calls, or text from the previous build would
        /// remain in the buffer.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }


        /// <summary>
        /// A positive width pads the field before appending it. A zero or negative width appends it
        /// unchanged, which is how tRecBuffer calls it after padding the value itself.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }


        /// <summary>
        /// Starts the cursor at 1 because GetField subtracts 1 to get a zero-based Substring index.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }


        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor. A length of zero or
        /// less returns everything that remains and ends the read. Once the cursor is -1, it
        /// returns an empty string without touching the text.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string field = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // For the second field the cursor is 21, so this takes offsets 20 to 22
                        // and moves the cursor to 24.
                        field = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField += fieldLength;
                        // Reaching past the last character ends the read, so later calls return
                        // empty. A full 185-character record ends after Filler, when the cursor
                        // becomes 186.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws when the remaining text is shorter than the field or when the
                // record is null. The partial field is dropped and reading stops.
                _nextStartField = -1;
                return string.Empty;
            }
            return field;
        }


        /// <summary>
        /// Pads a short record with spaces up to smallestLength. A record at or above that length
        /// is returned whole, not cut, and a non-positive smallestLength returns the text as built.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string builtRecord = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                // Taking a Substring after PadRight leaves the length at exactly smallestLength.
                if (smallestLength > 0)
                    builtRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    builtRecord = _recordToBuild;
            }
            else
            {
                builtRecord = _recordToBuild;
            }
            return builtRecord;
        }
    }
}
