/*
 * Holds one fixed-width text record of fifteen string fields and converts it to and from a
 * 49-character line. Each field property caps a value at its width and then either trims it or
 * pads it with spaces, according to AutoTrimFields. Reading tRecBuffer asks tGetFieldValue for
 * each field in number order, pads it to the width from tFieldLength and joins the results.
 * Assigning tRecBuffer slices the line in that same order through GetField and stores each slice
 * through tSetFieldValue. The name, number, offset and width lookups index the same fifteen
 * fields, and clearing, cloning and changing the trim flag all pass values back through the
 * property setters.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Serializable, so every instance field below is included when an instance is serialized,
    /// including the scratch buffers used while building and parsing.
    /// </summary>
    [Serializable()]
    public class InjScrNJString : IDisposable, Objects.IZalveroCommonObject
    {
        /// <summary>
        /// Set by Dispose. The instance holds only strings, flags and numbers, so nothing else
        /// needs releasing.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// Consulted on each field assignment by GetAutoTrimmedField, so changing this field alone
        /// does not reformat stored values.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// Line being sliced, shared by the GetField calls made during one tRecBuffer assignment.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based read position into _recordToSplit. A value of -1 means parsing has ended, and
        /// later GetField calls return empty strings until PrepGetField resets it.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Sum of the widths 1+1+1+2+1+2+2+2+1+20+8+4+2+1+1 = 49, which also equals TestType's
        /// offset 48 plus its width 1.
        /// </summary>
        private short _fixedRecordLength = 49;
        /// <summary>
        /// Buffer the tRecBuffer getter appends each padded field to.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Field numbers run from 0 to 14 in every switch below.
        /// </summary>
        private int _fieldCount = 15;
        /// <summary>
        /// Gets or sets a flag that determines if all fields should trim the value being set when the value is being returned.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Rebuilds the line and parses it back so every stored value goes through its
                // setter under the new flag. With trimming switched on, an AmbulanceRunNumber of
                // "123" followed by 17 spaces becomes "123"; switched off, it is padded back to
                // 20. The flag must be assigned before this line for that to happen.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Read-only bound for the build, parse and clear loops.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Minimum length GetRecord pads to. Fifteen padded fields already add up to it.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Whole record as one line. Reading builds it and assigning parses it, so both directions
        /// depend on the field order and the widths in tFieldLength.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Empties the build buffer so text from an earlier read does not remain.
                PrepAddToRecord();
                for (short fld = 0; fld <= tFieldCount - 1; fld++)
                {
                    // None of these field names is "VarPortion", so every field is padded to its
                    // width here. Setters cap each value at that width, so padding never has to
                    // cut anything.
                    if (tFieldName(fld) != "VarPortion")
                    {
                        // The -1 length makes AddToRecord append the already padded text
                        // unchanged.
                        AddToRecord(tGetFieldValue(fld).PadRight(tFieldLength(fld)), -1);
                    }
                    else if (tFieldName(fld) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(fld), -1);
                    }
                }
                // The joined fields are exactly 49 characters, so GetRecord returns the line as
                // built.
                return GetRecord(tFixedRecLen);
            }

            set
            {
                // Sets the read position to 1 so slicing starts at the first character.
                PrepGetField(value);
                for (short fld = 0; fld <= tFieldCount - 1; fld++)
                {
                    if (tFieldName(fld) != "VarPortion")
                    {
                        // Slices follow field order and width, not tFieldStartPosition. Example: a
                        // 33-character line fills fields 0 to 9, with AmbulanceRunNumber ending at
                        // character 33, and fields 10 to 14 get empty strings. A 40-character line
                        // also leaves DeceasedDate empty, because its 8 characters do not fit in
                        // the 7 remaining. Empty slices are then padded by the setters unless
                        // AutoTrimFields is on.
                        tSetFieldValue(fld, GetField(tFieldLength(fld)));
                    }
                    else if (tFieldName(fld) == "VarPortion")
                    {
                        tSetFieldValue(fld, GetField(-1));
                    }
                }
            }
        }

        private string _positionInOnVeh = string.Empty;
        /// <summary>
        /// [CField] Occupant Position in Vehicle Code
        /// </summary>
        public string PositionInOnVeh
        {
            get { return _positionInOnVeh; }
            set
            {
                // A value longer than 1 keeps only its first character, so "AB" is stored as "A".
                // Shorter values go through GetAutoTrimmedField, which stores "" as one space, or
                // as "" with trimming on. A null value throws at value.Length.
                if(value.Length > 1)
                {
                    _positionInOnVeh = value.Substring(0, 1);
                }
                else
                {
                    _positionInOnVeh = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _victimPhysicalCondition = string.Empty;
        /// <summary>
        /// [CField] Victim Physical Conditon Code
        /// </summary>
        public string VictimPhysicalCondition
        {
            get { return _victimPhysicalCondition; }
            set
            {
                // Same one-character rule as PositionInOnVeh, for field 1.
                if(value.Length > 1)
                {
                    _victimPhysicalCondition = value.Substring(0, 1);
                }
                else
                {
                    _victimPhysicalCondition = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _ejection = string.Empty;
        /// <summary>
        /// [CField] Ejection Code
        /// </summary>
        public string Ejection
        {
            get { return _ejection; }
            set
            {
                if(value.Length > 1)
                {
                    _ejection = value.Substring(0, 1);
                }
                else
                {
                    _ejection = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _locOfMostSevereInjury = string.Empty;
        /// <summary>
        /// [CField] Location of Most Severe Injury Code
        /// </summary>
        public string LocOfMostSevereInjury
        {
            get { return _locOfMostSevereInjury; }
            set
            {
                // Width 2: "ABC" is stored as "AB". A longer value is cut before any trimming, so
                // " AB" becomes " A" even with AutoTrimFields on.
                if(value.Length > 2)
                {
                    _locOfMostSevereInjury = value.Substring(0, 2);
                }
                else
                {
                    _locOfMostSevereInjury = GetAutoTrimmedField(value, 2);
                }
            }
        }

        private string _typeOfMostSevere = string.Empty;
        /// <summary>
        /// [CField] Type of Most Severe Injury Code
        /// </summary>
        public string TypeOfMostSevere
        {
            get { return _typeOfMostSevere; }
            set
            {
                if(value.Length > 1)
                {
                    _typeOfMostSevere = value.Substring(0, 1);
                }
                else
                {
                    _typeOfMostSevere = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _safetyEquipmentAvailable = string.Empty;
        /// <summary>
        /// [CField] Safety Equipment Available Code
        /// </summary>
        public string SafetyEquipmentAvailable
        {
            get { return _safetyEquipmentAvailable; }
            set
            {
                // Width 2 at offset 6, by the same rule.
                if(value.Length > 2)
                {
                    _safetyEquipmentAvailable = value.Substring(0, 2);
                }
                else
                {
                    _safetyEquipmentAvailable = GetAutoTrimmedField(value, 2);
                }
            }
        }

        private string _safetyEquipmentUsed = string.Empty;
        /// <summary>
        /// [CField] Safety Equipment Used Code
        /// </summary>
        public string SafetyEquipmentUsed
        {
            get { return _safetyEquipmentUsed; }
            set
            {
                if(value.Length > 2)
                {
                    _safetyEquipmentUsed = value.Substring(0, 2);
                }
                else
                {
                    _safetyEquipmentUsed = GetAutoTrimmedField(value, 2);
                }
            }
        }

        private string _pedestrianManeuver = string.Empty;
        /// <summary>
        /// [CField] Ped/Bicyclist Action Code
        /// </summary>
        public string PedestrianManeuver
        {
            get { return _pedestrianManeuver; }
            set
            {
                // Width 2 at offset 10, by the same rule.
                if(value.Length > 2)
                {
                    _pedestrianManeuver = value.Substring(0, 2);
                }
                else
                {
                    _pedestrianManeuver = GetAutoTrimmedField(value, 2);
                }
            }
        }

        private string _driverPedPhysicalCond = string.Empty;
        /// <summary>
        /// [CField] Driver Physical Conditon Code
        /// </summary>
        public string DriverPedPhysicalCond
        {
            get { return _driverPedPhysicalCond; }
            set
            {
                if(value.Length > 1)
                {
                    _driverPedPhysicalCond = value.Substring(0, 1);
                }
                else
                {
                    _driverPedPhysicalCond = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _ambulanceRunNumber = string.Empty;
        /// <summary>
        /// [CField] Ambulance Run Number
        /// </summary>
        public string AmbulanceRunNumber
        {
            get { return _ambulanceRunNumber; }
            set
            {
                // Width 20, the widest field. A 25-character run number keeps characters 0 to 19,
                // and a 3-character one is padded with 17 spaces when trimming is off.
                if(value.Length > 20)
                {
                    _ambulanceRunNumber = value.Substring(0, 20);
                }
                else
                {
                    _ambulanceRunNumber = GetAutoTrimmedField(value, 20);
                }
            }
        }

        private string _deceasedDate = string.Empty;
        /// <summary>
        /// [CField] Date Deceased
        /// </summary>
        public string DeceasedDate
        {
            get { return _deceasedDate; }
            set
            {
                // Width 8: a 10-character value keeps only its first 8 characters. The setter
                // checks length only, not content.
                if(value.Length > 8)
                {
                    _deceasedDate = value.Substring(0, 8);
                }
                else
                {
                    _deceasedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        private string _deceasedTime = string.Empty;
        /// <summary>
        /// [CField] Time Deceased
        /// </summary>
        public string DeceasedTime
        {
            get { return _deceasedTime; }
            set
            {
                // Width 4 at offset 41. Only the length is checked.
                if(value.Length > 4)
                {
                    _deceasedTime = value.Substring(0, 4);
                }
                else
                {
                    _deceasedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        private string _results = string.Empty;
        /// <summary>
        /// [CField] Result
        /// </summary>
        public string Results
        {
            get { return _results; }
            set
            {
                // Width 2 at offset 45.
                if(value.Length > 2)
                {
                    _results = value.Substring(0, 2);
                }
                else
                {
                    _results = GetAutoTrimmedField(value, 2);
                }
            }
        }

        private string _given = string.Empty;
        public string Given
        {
            get { return _given; }
            set
            {
                // Width 1 at offset 47, with the same rule as the other one-character fields.
                if(value.Length > 1)
                {
                    _given = value.Substring(0, 1);
                }
                else
                {
                    _given = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _testType = string.Empty;
        /// <summary>
        /// [CField] Test Type Code
        /// </summary>
        public string TestType
        {
            get { return _testType; }
            set
            {
                // Width 1, the last field in the line, at offset 48.
                if(value.Length > 1)
                {
                    _testType = value.Substring(0, 1);
                }
                else
                {
                    _testType = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// [CMethod] Create a new instance in which all fields are empty.
        /// </summary>
        public InjScrNJString()
        {
        }

        /// <summary>
        /// [CMethod] Dispose the object. If it was already disposed, this will have no effect.
        /// </summary>
        public void Dispose()
        {
            // Disposal only sets _disposed. Calling this again changes nothing.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // The guard keeps a second call from doing anything further.
            if(!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// [CField] Get the field name for the corresponding field number.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            // Names match the property names exactly and are the inverse of tFieldByName. A number
            // outside 0 to 14 gives an empty string.
            switch(fieldNumber)
            {
                case 0: // PositionInOnVeh
                    return "PositionInOnVeh";
                case 1: // VictimPhysicalCondition
                    return "VictimPhysicalCondition";
                case 2: // Ejection
                    return "Ejection";
                case 3: // LocOfMostSevereInjury
                    return "LocOfMostSevereInjury";
                case 4: // TypeOfMostSevere
                    return "TypeOfMostSevere";
                case 5: // SafetyEquipmentAvailable
                    return "SafetyEquipmentAvailable";
                case 6: // SafetyEquipmentUsed
                    return "SafetyEquipmentUsed";
                case 7: // PedestrianManeuver
                    return "PedestrianManeuver";
                case 8: // DriverPedPhysicalCond
                    return "DriverPedPhysicalCond";
                case 9: // AmbulanceRunNumber
                    return "AmbulanceRunNumber";
                case 10: // DeceasedDate
                    return "DeceasedDate";
                case 11: // DeceasedTime
                    return "DeceasedTime";
                case 12: // Results
                    return "Results";
                case 13: // Given
                    return "Given";
                case 14: // TestType
                    return "TestType";
            }
            return string.Empty;
        }

        /// <summary>
        /// [CField] Get the field number for the corresponding field name.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            // Exact, case-sensitive match. The trailing comments count fields from 1, while the
            // returned numbers start at 0. Unknown names return -1, and every number-based lookup
            // here treats that as no field.
            switch(fieldName)
            {
                case "PositionInOnVeh": // 1
                    return 0;
                case "VictimPhysicalCondition": // 2
                    return 1;
                case "Ejection": // 3
                    return 2;
                case "LocOfMostSevereInjury": // 4
                    return 3;
                case "TypeOfMostSevere": // 5
                    return 4;
                case "SafetyEquipmentAvailable": // 6
                    return 5;
                case "SafetyEquipmentUsed": // 7
                    return 6;
                case "PedestrianManeuver": // 8
                    return 7;
                case "DriverPedPhysicalCond": // 9
                    return 8;
                case "AmbulanceRunNumber": // 10
                    return 9;
                case "DeceasedDate": // 11
                    return 10;
                case "DeceasedTime": // 12
                    return 11;
                case "Results": // 13
                    return 12;
                case "Given": // 14
                    return 13;
                case "TestType": // 15
                    return 14;
            }
            return -1;
        }

        /// <summary>
        /// [CField] Get the field start position for the corresponding field number.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            // 0-based offsets, each the previous offset plus the previous width; DeceasedDate
            // starts at 33 = 13 + 20. Building and parsing use field order and widths instead of
            // these. An unknown number returns 0, which matches field 0.
            switch(fieldNumber)
            {
                case 0: // PositionInOnVeh
                    return 0;
                case 1: // VictimPhysicalCondition
                    return 1;
                case 2: // Ejection
                    return 2;
                case 3: // LocOfMostSevereInjury
                    return 3;
                case 4: // TypeOfMostSevere
                    return 5;
                case 5: // SafetyEquipmentAvailable
                    return 6;
                case 6: // SafetyEquipmentUsed
                    return 8;
                case 7: // PedestrianManeuver
                    return 10;
                case 8: // DriverPedPhysicalCond
                    return 12;
                case 9: // AmbulanceRunNumber
                    return 13;
                case 10: // DeceasedDate
                    return 33;
                case 11: // DeceasedTime
                    return 41;
                case 12: // Results
                    return 45;
                case 13: // Given
                    return 47;
                case 14: // TestType
                    return 48;
            }
            return 0;
        }

        /// <summary>
        /// [CField] Get the field length for the corresponding field number.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            // These widths set both the padding when building and the slice sizes when parsing,
            // and they match the caps in the property setters. An unknown number returns 0.
            switch(fieldNumber)
            {
                case 0: // PositionInOnVeh
                    return 1;
                case 1: // VictimPhysicalCondition
                    return 1;
                case 2: // Ejection
                    return 1;
                case 3: // LocOfMostSevereInjury
                    return 2;
                case 4: // TypeOfMostSevere
                    return 1;
                case 5: // SafetyEquipmentAvailable
                    return 2;
                case 6: // SafetyEquipmentUsed
                    return 2;
                case 7: // PedestrianManeuver
                    return 2;
                case 8: // DriverPedPhysicalCond
                    return 1;
                case 9: // AmbulanceRunNumber
                    return 20;
                case 10: // DeceasedDate
                    return 8;
                case 11: // DeceasedTime
                    return 4;
                case 12: // Results
                    return 2;
                case 13: // Given
                    return 1;
                case 14: // TestType
                    return 1;
            }
            return 0;
        }

        /// <summary>
        /// [CField] Get the value of a field based upon the corresponding field number.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored text, which is padded to its width unless AutoTrimFields was on
            // when it was assigned. An unknown number gives an empty string.
            switch(fieldNumber)
            {
                case 0: // PositionInOnVeh
                    return PositionInOnVeh;
                case 1: // VictimPhysicalCondition
                    return VictimPhysicalCondition;
                case 2: // Ejection
                    return Ejection;
                case 3: // LocOfMostSevereInjury
                    return LocOfMostSevereInjury;
                case 4: // TypeOfMostSevere
                    return TypeOfMostSevere;
                case 5: // SafetyEquipmentAvailable
                    return SafetyEquipmentAvailable;
                case 6: // SafetyEquipmentUsed
                    return SafetyEquipmentUsed;
                case 7: // PedestrianManeuver
                    return PedestrianManeuver;
                case 8: // DriverPedPhysicalCond
                    return DriverPedPhysicalCond;
                case 9: // AmbulanceRunNumber
                    return AmbulanceRunNumber;
                case 10: // DeceasedDate
                    return DeceasedDate;
                case 11: // DeceasedTime
                    return DeceasedTime;
                case 12: // Results
                    return Results;
                case 13: // Given
                    return Given;
                case 14: // TestType
                    return TestType;
            }
            return string.Empty;
        }

        /// <summary>
        /// [CField] Set the value of a field based upon the corresponding field number.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Routes through the property setters so the width cap and trimming apply. An unknown
            // number is ignored.
            switch(fieldNumber)
            {
                case 0: // PositionInOnVeh
                    PositionInOnVeh = fieldValue;
                    break;
                case 1: // VictimPhysicalCondition
                    VictimPhysicalCondition = fieldValue;
                    break;
                case 2: // Ejection
                    Ejection = fieldValue;
                    break;
                case 3: // LocOfMostSevereInjury
                    LocOfMostSevereInjury = fieldValue;
                    break;
                case 4: // TypeOfMostSevere
                    TypeOfMostSevere = fieldValue;
                    break;
                case 5: // SafetyEquipmentAvailable
                    SafetyEquipmentAvailable = fieldValue;
                    break;
                case 6: // SafetyEquipmentUsed
                    SafetyEquipmentUsed = fieldValue;
                    break;
                case 7: // PedestrianManeuver
                    PedestrianManeuver = fieldValue;
                    break;
                case 8: // DriverPedPhysicalCond
                    DriverPedPhysicalCond = fieldValue;
                    break;
                case 9: // AmbulanceRunNumber
                    AmbulanceRunNumber = fieldValue;
                    break;
                case 10: // DeceasedDate
                    DeceasedDate = fieldValue;
                    break;
                case 11: // DeceasedTime
                    DeceasedTime = fieldValue;
                    break;
                case 12: // Results
                    Results = fieldValue;
                    break;
                case 13: // Given
                    Given = fieldValue;
                    break;
                case 14: // TestType
                    TestType = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// [CField] Clear out the entire record making all fields empty.
        /// </summary>
        public void tClearRec()
        {
            // Each field is set to an empty string through its setter, which leaves it as spaces
            // of its width, or empty when AutoTrimFields is on.
            for(short curFld = 0; curFld <= tFieldCount - 1; curFld++)
            {
                tSetFieldValue(curFld, string.Empty);
            }
        }

        /// <summary>
        /// [CField] Perform a deep clone (non-referencing).
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // check to see if some object was actually passed in
                if(sourceRecObj != null)
                {
                    // get its record property value
                    if(sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Copies by value through the 49-character line: the tRecBuffer property
                        // of this type is read from the source and parsed here. The copy therefore
                        // follows this instance's AutoTrimFields setting. Types are compared by
                        // simple name only.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A source with a different type name clears this record, just as a null
                        // source does.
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
                // Any exception during the copy also clears the record, through the same
                // empty-line parse as above.
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// [CMethod] Returns a value trimmed only when the AutoTrimFields value is True, otherwise it will return the value padded on the right to the specified length.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Values arriving here are already no longer than fieldLength. Trim removes leading as
            // well as trailing spaces.
            if(_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                // PadRight leaves a value that already has this length unchanged.
                return fieldValue.PadRight(fieldLength);
            }
        }

        #region CFieldHelper string InjScrNJ RecordBuilders
        private void PrepAddToRecord()
        {
            // Must run before each build's first AddToRecord.
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the field to that length, while zero or a negative length
            // appends it unchanged; tRecBuffer passes -1.
            if(fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // Positions are 1-based, so GetField subtracts 1 before calling Substring.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string _returnValue = string.Empty;

            try
            {

                // A position of -1 skips slicing and returns the empty default.
                if(_nextStartField > 0)
                {
                    if(fieldLength > 0)
                    {
                        // Throws if the line is null or shorter than the slice needs, and the
                        // catch below then ends parsing for the remaining fields.
                        _returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // A 49-character line reaches position 50 after TestType, which is past
                        // its length, so the position becomes -1.
                        if(_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A length of zero or less takes the rest of the line and ends parsing.
                        _returnValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return _returnValue;
        }

        private string GetRecord(short smallestLength)
        {
            string _returnValue = string.Empty;

            // Lines shorter than smallestLength are padded with spaces. Longer lines are returned
            // whole, not cut.
            if(_recordToBuild.Length < smallestLength)
            {
                if(smallestLength > 0)
                {
                    // PadRight makes the length equal smallestLength, so the Substring returns the
                    // whole padded line.
                    _returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    _returnValue = _recordToBuild;
                }
            }
            else
            {
                _returnValue = _recordToBuild;
            }
            return _returnValue;
        }
        #endregion
    }
}
