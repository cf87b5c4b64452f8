/*
 * Converts an injury record of 16 fixed-width text fields to and from a single 91-character
 * string. Each field has a zero-based index, and parallel switch tables map that index to the
 * field's name, offset, length and property. The tRecBuffer getter walks the indexes in order,
 * pads each value to its length and joins them. The tRecBuffer setter cuts the incoming string at
 * a moving one-based cursor and passes each piece to the matching property setter. Property
 * setters cut values that are too long and otherwise pad or trim them according to AutoTrimFields,
 * so no stored value is longer than its field.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    ///     DCM.EXE generated code for file: InjScrMEString
    /// </summary>
    [Serializable]
    public class InjScrMEString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Number of indexed fields. The build, split and clear loops run indexes 0 to 15, which
        /// matches the cases in the switch tables below.
        /// </summary>
        private readonly int _fieldCount = 16;

        /// <summary>
        /// Minimum length of a built record. It equals the sum of the 16 field lengths:
        /// 2+2+1+1+2+2+2+1+5+29+6+30+2+2+2+2 = 91. A record whose fields are all padded already has
        /// this length.
        /// </summary>
        private readonly short _fixedRecordLength = 91;
        /// <summary>
        /// When true, a value that fits its field is trimmed instead of padded. GetAutoTrimmedField
        /// reads this flag on every property set.
        /// </summary>
        private bool _autoTrimFields;
        private bool _disposed;
        /// <summary>
        /// Holds the record while the tRecBuffer getter builds it. PrepAddToRecord resets it.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Holds the string the tRecBuffer setter is splitting. GetField reads from it at
        /// _nextStartField.
        /// </summary>
        private string _recordToSplit;

        /// <summary>
        /// One-based position of the next character GetField will read. The value -1 means the
        /// record is used up or a read failed, and every later GetField call then returns an empty
        /// string.
        /// </summary>
        private short _nextStartField;


        /// <summary>
        /// Fields start as empty strings and are not padded until they are set. The tRecBuffer
        /// getter still pads them when it builds the record.
        /// </summary>
        public InjScrMEString()
        {
        }


        /// <summary>
        /// Changing this flag re-parses the current record, so the stored values take the new
        /// trimmed or padded form.
        /// </summary>
        public bool AutoTrimFields
        {
            get => _autoTrimFields;
            set
            {
                // The flag must be stored before the rebuild on the next lines, because the
                // rebuild's setters call GetAutoTrimmedField, which reads it. Example with
                // trimming turned on: a stored "A " is built as "A ", split back out as "A ", and
                // stored as "A". With trimming turned off, "A" is rebuilt and stored as "A ".
                _autoTrimFields = value;

                //'Make sure any existing values are rebuilt accordingly
                tRecBuffer = tRecBuffer;
            }
        }


        public int tFieldCount => _fieldCount;

        public short tFixedRecLen => _fixedRecordLength;

        /// <summary>
        /// The whole record as one string. Reading builds it from the properties, and writing
        /// splits a string back into them. Reading a value and writing it straight back leaves
        /// every stored field as it was.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Empties the build buffer so each read starts from nothing instead of appending
                // to the previous result.
                PrepAddToRecord();

                // Fields are appended in index order, so their positions in the output follow the
                // tFieldStartPosition table.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    //'Only add whole fields since otherwise you could get "overlapping" fields which aren't supported by DCM-generated code

                    if (tFieldName(i) != "VarPortion")
                    {
                        // Padding here makes each piece exactly its field length, because setters
                        // never store more than that. AddToRecord receives -1, so it appends the
                        // piece unchanged. Example: a TypeInjury of "7" becomes "7 " and fills
                        // offsets 0-1.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

                // Passing 91 pads a shorter build up to the fixed length. A build that already has
                // 91 characters is returned unchanged.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Stores the input and sets the cursor to 1 before any field is read. Without this
                // step, GetField would continue from the previous string or cursor.
                PrepGetField(value);

                // Each read consumes the string from left to right, so fields must be taken in
                // index order for each one to get its own slice.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    //'Only extract whole fields since otherwise you could get "overlapping" fields which aren't supported by DCM-generated code

                    if (tFieldName(i) != "VarPortion")
                    {
                        // Takes the next tFieldLength characters and passes them through the
                        // property setter, which pads or trims them. Example: with a 10-character
                        // input, fields 0 to 5 read offsets 0-9, the cursor then passes the end,
                        // and fields 6 to 15 get empty strings. With a 9-character input, field 5
                        // needs two characters but only one remains, so field 5 and every later
                        // field get empty strings.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        #region FieldBuffer

        //'2	InjuryType	Injury Type	Injury Severity Table*




        private string _typeInjury = string.Empty;

        /// <summary>
        /// Two-character field at offset 0. A longer value keeps its first two characters. A
        /// shorter value goes through GetAutoTrimmedField, so "5" is stored as "5 " when trimming
        /// is off, and "5 " is stored as "5" when it is on.
        /// </summary>
        public string TypeInjury
        {
            get => _typeInjury;
            set
            {
                // A null value throws a NullReferenceException when its Length is read. Every
                // property setter in this class has the same check.
                if (value.Length > 2)
                {
                    _typeInjury = value.Substring(0, 2);
                }
                else
                {
                    _typeInjury = GetAutoTrimmedField(value, 2);
                }
            }
        }


        //'2	AreaOfInjury	Area of Injury	Injury Severity Table*




        private string _areaOfInjury = string.Empty;

        public string AreaOfInjury
        {
            get => _areaOfInjury;
            set
            {
                if (value.Length > 2)
                {
                    _areaOfInjury = value.Substring(0, 2);
                }
                else
                {
                    _areaOfInjury = GetAutoTrimmedField(value, 2);
                }
            }
        }


        //'1	InjuryInfoSource	Injury Info Source	Injury Severity Table*




        private string _injuryInfoSource = string.Empty;

        public string InjuryInfoSource
        {
            get => _injuryInfoSource;
            set
            {
                if (value.Length > 1)
                {
                    _injuryInfoSource = value.Substring(0, 1);
                }
                else
                {
                    _injuryInfoSource = GetAutoTrimmedField(value, 1);
                }
            }
        }


        //'1	InjurySeverity	Injury Severity	Injury Severity Table*




        private string _injurySeverity = string.Empty;

        public string InjurySeverity
        {
            get => _injurySeverity;
            set
            {
                if (value.Length > 1)
                {
                    _injurySeverity = value.Substring(0, 1);
                }
                else
                {
                    _injurySeverity = GetAutoTrimmedField(value, 1);
                }
            }
        }


        //'2	SafetyEquipmentUsage	Safety Usage	Injury Severity Table*




        private string _safetyEquipmentUsage = string.Empty;

        public string SafetyEquipmentUsage
        {
            get => _safetyEquipmentUsage;
            set
            {
                if (value.Length > 2)
                {
                    _safetyEquipmentUsage = value.Substring(0, 2);
                }
                else
                {
                    _safetyEquipmentUsage = GetAutoTrimmedField(value, 2);
                }
            }
        }


        //'2	VehicleOccupied	Veh Occupied	Injury Severity Table*


        private string _vehicleOccupied = string.Empty;

        public string VehicleOccupied
        {
            get => _vehicleOccupied;
            set
            {
                if (value.Length > 2)
                {
                    _vehicleOccupied = value.Substring(0, 2);
                }
                else
                {
                    _vehicleOccupied = GetAutoTrimmedField(value, 2);
                }
            }
        }


        //'2	PositionInVehicle	Position in Veh	Injury Severity Table*


        private string _positionInVehicle = string.Empty;

        public string PositionInVehicle
        {
            get => _positionInVehicle;
            set
            {
                if (value.Length > 2)
                {
                    _positionInVehicle = value.Substring(0, 2);
                }
                else
                {
                    _positionInVehicle = GetAutoTrimmedField(value, 2);
                }
            }
        }


        //'1	Ejection	Ejection	Injury Severity Table*


        private string _ejection = string.Empty;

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


        //'5	TakenToCode	Taken To: Code	Hospital Table

        //'e.g.: "HOP01"; hospital taken to (Hospital.Code)

        private string _takenToCode = string.Empty;

        /// <summary>
        /// Five-character field at offset 13. A value such as "ABCDEFG" is stored as "ABCDE".
        /// </summary>
        public string TakenToCode
        {
            get => _takenToCode;
            set
            {
                if (value.Length > 5)
                {
                    _takenToCode = value.Substring(0, 5);
                }
                else
                {
                    _takenToCode = GetAutoTrimmedField(value, 5);
                }
            }
        }


        //'29	TakenToDesc	Taken To: Description	Hospital Table

        //'Detailed description of hospital taken to (Hospital.Detail)

        private string _takenToDesc = string.Empty;

        /// <summary>
        /// The second-longest field, 29 characters at offset 18. Text past the 29th character is
        /// dropped.
        /// </summary>
        public string TakenToDesc
        {
            get => _takenToDesc;
            set
            {
                if (value.Length > 29)
                {
                    _takenToDesc = value.Substring(0, 29);
                }
                else
                {
                    _takenToDesc = GetAutoTrimmedField(value, 29);
                }
            }
        }


        //'6	TakenByCode	Taken By: Code	Ambulance Service Table


        private string _takenByCode = string.Empty;

        public string TakenByCode
        {
            get => _takenByCode;
            set
            {
                if (value.Length > 6)
                {
                    _takenByCode = value.Substring(0, 6);
                }
                else
                {
                    _takenByCode = GetAutoTrimmedField(value, 6);
                }
            }
        }


        //'30	TakenByDesc	Taken By: Description	Ambulance Service Table


        private string _takenByDesc = string.Empty;

        /// <summary>
        /// The longest field, 30 characters at offset 53. It ends at offset 82, just before
        /// PreAccidentActions at 83.
        /// </summary>
        public string TakenByDesc
        {
            get => _takenByDesc;
            set
            {
                if (value.Length > 30)
                {
                    _takenByDesc = value.Substring(0, 30);
                }
                else
                {
                    _takenByDesc = GetAutoTrimmedField(value, 30);
                }
            }
        }


        //'2	PreAccidentActions	Pre-Accident Aactions	Injury Severity Table*




        private string _preAccidentActions = string.Empty;

        public string PreAccidentActions
        {
            get => _preAccidentActions;
            set
            {
                if (value.Length > 2)
                {
                    _preAccidentActions = value.Substring(0, 2);
                }
                else
                {
                    _preAccidentActions = GetAutoTrimmedField(value, 2);
                }
            }
        }


        //'2	PrimaryContributingFactor	Primary Contributing Factor	Injury Severity Table*




        private string _primaryContributingFactor = string.Empty;

        public string PrimaryContributingFactor
        {
            get => _primaryContributingFactor;
            set
            {
                if (value.Length > 2)
                {
                    _primaryContributingFactor = value.Substring(0, 2);
                }
                else
                {
                    _primaryContributingFactor = GetAutoTrimmedField(value, 2);
                }
            }
        }


        //'2	SecondaryContributingFactor	Secondary Contributing Factor (if any)	Injury Severity Table



        private string _secondaryContributingFactor = string.Empty;

        public string SecondaryContributingFactor
        {
            get => _secondaryContributingFactor;
            set
            {
                if (value.Length > 2)
                {
                    _secondaryContributingFactor = value.Substring(0, 2);
                }
                else
                {
                    _secondaryContributingFactor = GetAutoTrimmedField(value, 2);
                }
            }
        }


        //'2	PhysicalCondition	Physical Condition	Injury Severity Table*

        //'a.k.a. Suspected Alcohol

        private string _physicalCondition = string.Empty;

        public string PhysicalCondition
        {
            get => _physicalCondition;
            set
            {
                if (value.Length > 2)
                {
                    _physicalCondition = value.Substring(0, 2);
                }
                else
                {
                    _physicalCondition = GetAutoTrimmedField(value, 2);
                }
            }
        }
        #endregion FieldBuffer

        /// <summary>
        /// Calls Dispose(true) and suppresses finalization. The class holds only strings, flags and
        /// numbers.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Sets the flag the first time it is called. The disposing argument does not change what
        /// happens.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Maps an index to a field name. An index outside 0 to 15 returns an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "TypeInjury";

                case 1:
                    return "AreaOfInjury";

                case 2:
                    return "InjuryInfoSource";

                case 3:
                    return "InjurySeverity";

                case 4:
                    return "SafetyEquipmentUsage";

                case 5:
                    return "VehicleOccupied";

                case 6:
                    return "PositionInVehicle";

                case 7:
                    return "Ejection";

                case 8:
                    return "TakenToCode";

                case 9:
                    return "TakenToDesc";

                case 10:
                    return "TakenByCode";

                case 11:
                    return "TakenByDesc";

                case 12:
                    return "PreAccidentActions";

                case 13:
                    return "PrimaryContributingFactor";

                case 14:
                    return "SecondaryContributingFactor";

                case 15:
                    return "PhysicalCondition";

                default:
                    return string.Empty;
            }
        }


        /// <summary>
        /// The reverse of tFieldName. Names must match exactly, including case, and an unknown name
        /// returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "TypeInjury":
                    return 0;

                case "AreaOfInjury":
                    return 1;

                case "InjuryInfoSource":
                    return 2;

                case "InjurySeverity":
                    return 3;

                case "SafetyEquipmentUsage":
                    return 4;

                case "VehicleOccupied":
                    return 5;

                case "PositionInVehicle":
                    return 6;

                case "Ejection":
                    return 7;

                case "TakenToCode":
                    return 8;

                case "TakenToDesc":
                    return 9;

                case "TakenByCode":
                    return 10;

                case "TakenByDesc":
                    return 11;

                case "PreAccidentActions":
                    return 12;

                case "PrimaryContributingFactor":
                    return 13;

                case "SecondaryContributingFactor":
                    return 14;

                case "PhysicalCondition":
                    return 15;

                default:
                    return -1;
            }
        }


        /// <summary>
        /// Zero-based offset of each field in the record. Each offset is the previous offset plus
        /// the previous field's length; for example, field 9 starts at 13 + 5 = 18. The tRecBuffer
        /// setter does not read these offsets; it relies on the running cursor in GetField, so this
        /// table and tFieldLength must stay consistent.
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
                    return 4;

                case 3:
                    return 5;

                case 4:
                    return 6;

                case 5:
                    return 8;

                case 6:
                    return 10;

                case 7:
                    return 12;

                case 8:
                    return 13;

                case 9:
                    return 18;

                case 10:
                    return 47;

                case 11:
                    return 53;

                case 12:
                    return 83;

                case 13:
                    return 85;

                case 14:
                    return 87;

                case 15:
                    return 89;

                // An unknown index reports offset 0, the same as field 0.
                default:
                    return 0;
            }
        }


        /// <summary>
        /// Width of each field. tRecBuffer uses it to pad when building and to size each slice when
        /// splitting, and each property setter uses the same number as its cut-off.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 2;

                case 1:
                    return 2;

                case 2:
                    return 1;

                case 3:
                    return 1;

                case 4:
                    return 2;

                case 5:
                    return 2;

                case 6:
                    return 2;

                case 7:
                    return 1;

                case 8:
                    return 5;

                case 9:
                    return 29;

                case 10:
                    return 6;

                case 11:
                    return 30;

                case 12:
                    return 2;

                case 13:
                    return 2;

                case 14:
                    return 2;

                case 15:
                    return 2;

                // An unknown index reports length 0.
                default:
                    return 0;
            }
        }


        /// <summary>
        /// Maps an index to a property value for building the record. An unknown index returns an
        /// empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return TypeInjury;

                case 1:
                    return AreaOfInjury;

                case 2:
                    return InjuryInfoSource;

                case 3:
                    return InjurySeverity;

                case 4:
                    return SafetyEquipmentUsage;

                case 5:
                    return VehicleOccupied;

                case 6:
                    return PositionInVehicle;

                case 7:
                    return Ejection;

                case 8:
                    return TakenToCode;

                case 9:
                    return TakenToDesc;

                case 10:
                    return TakenByCode;

                case 11:
                    return TakenByDesc;

                case 12:
                    return PreAccidentActions;

                case 13:
                    return PrimaryContributingFactor;

                case 14:
                    return SecondaryContributingFactor;

                case 15:
                    return PhysicalCondition;

                default:
                    return string.Empty;
            }
        }


        /// <summary>
        /// Maps an index to a property setter for splitting the record, so split values are cut and
        /// padded exactly as direct assignments are. An unknown index is ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    TypeInjury = fieldValue;
                    break;

                case 1:
                    AreaOfInjury = fieldValue;
                    break;

                case 2:
                    InjuryInfoSource = fieldValue;
                    break;

                case 3:
                    InjurySeverity = fieldValue;
                    break;

                case 4:
                    SafetyEquipmentUsage = fieldValue;
                    break;

                case 5:
                    VehicleOccupied = fieldValue;
                    break;

                case 6:
                    PositionInVehicle = fieldValue;
                    break;

                case 7:
                    Ejection = fieldValue;
                    break;

                case 8:
                    TakenToCode = fieldValue;
                    break;

                case 9:
                    TakenToDesc = fieldValue;
                    break;

                case 10:
                    TakenByCode = fieldValue;
                    break;

                case 11:
                    TakenByDesc = fieldValue;
                    break;

                case 12:
                    PreAccidentActions = fieldValue;
                    break;

                case 13:
                    PrimaryContributingFactor = fieldValue;
                    break;

                case 14:
                    SecondaryContributingFactor = fieldValue;
                    break;

                case 15:
                    PhysicalCondition = fieldValue;
                    break;
            }
        }

        /// <summary>
        ///     Set all fields in the DB record to System.String.Empty
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                // Clearing goes through the setters. With trimming off, each field becomes spaces
                // of its own length; with trimming on, each becomes empty. In both cases the next
                // tRecBuffer read returns 91 spaces.
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        ///     Clone an object INTO this object
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            // Any exception in this block, including one from reflection or from the source's
            // getter, reaches the catch below and clears this record.
            try
            {
                if (sourceRecObj != null)
                {
                    // Types are compared by short name only. A type with the same name in another
                    // namespace passes this check, but reading its tRecBuffer through this type's
                    // PropertyInfo throws and ends in the catch.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // use reflection to grab tRecBuffer
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // An empty string gives the split nothing to read, so every field receives
                        // an empty value and is then padded or trimmed as in tClearRec.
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
                // Clears the record the same way as the empty-source cases above.
                tRecBuffer = string.Empty;
            }
        }


        /// <summary>
        /// Only called for values that fit the field. Trimming removes whitespace at both ends, and
        /// padding adds trailing spaces up to fieldLength. Example: "AB" with length 5 becomes "AB
        /// " when trimming is off and stays "AB" when it is on.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }

            // A value that is already fieldLength long is returned unchanged.
            return fieldValue.PadRight(fieldLength);
        }


        private void PrepAddToRecord()
        {
            // Must run before the first AddToRecord call of a build, or the new fields would be
            // appended to the previous record.
            _recordToBuild = string.Empty;
        }


        /// <summary>
        ///     Append a text buffer and append the variable portion
        ///     Fixed portions will be padded
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            // tRecBuffer always passes -1, so the else branch appends the already padded piece. A
            // positive length pads here instead and never cuts longer text.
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
            // The cursor is one-based, so GetField subtracts 1 when it calls Substring.
            _nextStartField = 1;
        }


        /// <summary>
        ///     If fieldLength is not greater than 0, collect the string starting from the next field
        ///     Otherwise, collect a fixed portion of the string
        /// </summary>
        private string GetField(short fieldLength)
        {
            var retrievedField = string.Empty;

            try
            {
                // Once the cursor is -1, nothing is read and the empty default is returned.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        //'Collect the fixed portion
                        retrievedField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        // Moves the cursor past the slice just read. After the last field of a
                        // 91-character record, the cursor is 92.
                        _nextStartField += fieldLength;

                        // Running past the end marks the record as used up, so later fields come
                        // back empty instead of being read.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        //'Collect the variable portion
                        retrievedField = _recordToSplit.Substring(_nextStartField - 1);

                        // The variable portion takes the rest of the string, so no field can
                        // follow it.
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws when fewer than fieldLength characters remain or the split
                // string is null. The current field and every later one then come back empty.
                _nextStartField = -1;

                return string.Empty;
            }

            return retrievedField;
        }

        /// <summary>
        /// Pads the built record up to smallestLength but never shortens it.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            var record = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                //'Pad buffer if it's too small
                if (smallestLength > 0)
                {
                    // After PadRight the string is exactly smallestLength long, so the Substring
                    // keeps all of it. Example: a 40-character build with a smallestLength of 91
                    // gets 51 trailing spaces.
                    record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    record = _recordToBuild;
                }
            }
            else
            {
                //'Buffer already meets/exceeds minimum length
                record = _recordToBuild;
            }

            // The result is the built record, or that record padded up to smallestLength.
            return record;
        }
    }
}
