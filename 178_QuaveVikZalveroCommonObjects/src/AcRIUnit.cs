/*
 * Holds one unit record of 33 string fields and converts it to and from a fixed-width line of 197
 * characters. Four parallel switch tables map each field number to its name, zero-based start and
 * width, while tGetFieldValue and tSetFieldValue map the same number to the matching property. The
 * tRecBuffer getter walks the fields in number order, pads each to its width and joins them; its
 * setter slices an incoming line by the same widths and passes each piece through the property
 * setters. Each property setter caps a value at its width, then trims it or right-pads it to full
 * width according to AutoTrimFields.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// With formatter-based serialization, every instance field is included, including the scratch
    /// fields used while building or slicing a line.
    /// </summary>
    [System.Serializable()]
    public class AcRIUnit : IDisposable,IZalveroCommonObject
    {
        private bool _disposed;

        public AcRIUnit()
        {
        }

        public void Dispose()
        {
            // Goes through the private overload, whose only effect is setting _disposed.
            Dispose(true);
            // Tells the runtime not to run a finalizer for this object.
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Only the first call changes state; later calls find the flag already set and do
            // nothing.
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// False by default, so a value shorter than its field width is right-padded with spaces
        /// when assigned.
        /// </summary>
        bool _autoTrimFields = false;
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // The self-assignment is a round trip: the getter builds the 197-character line
                // from the current values and the setter slices it again, so every field passes
                // back through its setter under the new mode. The flag must be set first for this
                // to work. For example, UnitNum "7" becomes "7  " when trimming is switched off,
                // and "7  " becomes "7" when it is switched on.
                tRecBuffer = tRecBuffer;
            }
        }
        
        /// <summary>
        /// Numbers 0 to 32 follow the order of the fields in the line, which is also the order
        /// tRecBuffer reads and writes them.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "AccidentNum";
                case 1:
                    return "UnitNum";
                case 2:
                    return "UnitType";
                case 3:
                    return "EmergencyVehicleRespondingToCall";
                case 4:
                    return "ExtentOfDamage";
                case 5:
                    return "HazMatPlacarded";
                case 6:
                    return "HitAndRun";
                case 7:
                    return "InitialImpactArea";
                case 8:
                    return "Make";
                case 9:
                    return "MostDamagedArea";
                case 10:
                    return "MostHarmfulEvent";
                case 11:
                    return "MotorVehiclePosition";
                case 12:
                    return "NonMotoristSafetyEquipment1";
                case 13:
                    return "NonMotoristSafetyEquipment2";
                case 14:
                    return "ParentUnitNum";
                case 15:
                    return "SequenceOfEvents1";
                case 16:
                    return "SequenceOfEvents2";
                case 17:
                    return "SequenceOfEvents3";
                case 18:
                    return "SequenceOfEvents4";
                case 19:
                    return "SpecialFunctionVehicle";
                case 20:
                    return "VehicleActionPrior";
                case 21:
                    return "VehicleHas9orMoreSeats";
                case 22:
                    return "VehicleIsTrailer";
                case 23:
                    return "VehicleIsUnregistered";
                case 24:
                    return "VehicleTravelDirection";
                case 25:
                    return "WasThisVehicleInTow";
                case 26:
                    return "CreatedDate";
                case 27:
                    return "CreatedTime";
                case 28:
                    return "CreatedID";
                case 29:
                    return "ModifiedDate";
                case 30:
                    return "ModifiedTime";
                case 31:
                    return "ModifiedID";
                case 32:
                    return "Filler";
                default:
                    break;
            }
            // Any number outside 0 to 32 falls through to an empty name.
            return string.Empty;
        }

        /// <summary>
        /// Reverse of tFieldName. The string switch compares exactly and case-sensitively, so
        /// "unitnum" or a name with surrounding spaces returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "AccidentNum":
                    return 0;
                case "UnitNum":
                    return 1;
                case "UnitType":
                    return 2;
                case "EmergencyVehicleRespondingToCall":
                    return 3;
                case "ExtentOfDamage":
                    return 4;
                case "HazMatPlacarded":
                    return 5;
                case "HitAndRun":
                    return 6;
                case "InitialImpactArea":
                    return 7;
                case "Make":
                    return 8;
                case "MostDamagedArea":
                    return 9;
                case "MostHarmfulEvent":
                    return 10;
                case "MotorVehiclePosition":
                    return 11;
                case "NonMotoristSafetyEquipment1":
                    return 12;
                case "NonMotoristSafetyEquipment2":
                    return 13;
                case "ParentUnitNum":
                    return 14;
                case "SequenceOfEvents1":
                    return 15;
                case "SequenceOfEvents2":
                    return 16;
                case "SequenceOfEvents3":
                    return 17;
                case "SequenceOfEvents4":
                    return 18;
                case "SpecialFunctionVehicle":
                    return 19;
                case "VehicleActionPrior":
                    return 20;
                case "VehicleHas9orMoreSeats":
                    return 21;
                case "VehicleIsTrailer":
                    return 22;
                case "VehicleIsUnregistered":
                    return 23;
                case "VehicleTravelDirection":
                    return 24;
                case "WasThisVehicleInTow":
                    return 25;
                case "CreatedDate":
                    return 26;
                case "CreatedTime":
                    return 27;
                case "CreatedID":
                    return 28;
                case "ModifiedDate":
                    return 29;
                case "ModifiedTime":
                    return 30;
                case "ModifiedID":
                    return 31;
                case "Filler":
                    return 32;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Each start equals the previous start plus the previous field's tFieldLength. For
        /// example, UnitNum is at 20 = 0 + 20, and Filler is at 97, whose 100 characters end at
        /// 197, the value of tFixedRecLen. tRecBuffer slices by widths alone, so changing any width
        /// means shifting every later start here to keep the two tables in agreement.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            // NOTE:  Must use zero relative start position!
            switch (fieldNumber)
            {
                case 0: //AccidentNum
                    return 0;
                case 1: //UnitNum
                    return 20;
                case 2: //UnitType
                    return 23;
                case 3: //EmergencyVehicleRespondingToCall
                    return 25;
                case 4: //ExtentOfDamage
                    return 26;
                case 5: //HazMatPlacarded
                    return 27;
                case 6: //HitAndRun
                    return 28;
                case 7: //InitialImpactArea
                    return 29;
                case 8: //Make
                    return 31;
                case 9: //MostDamagedArea
                    return 33;
                case 10: //MostHarmfulEvent
                    return 35;
                case 11: //MotorVehiclePosition
                    return 37;
                case 12: //NonMotoristSafetyEquipment1
                    return 38;
                case 13: //NonMotoristSafetyEquipment2
                    return 39;
                case 14: //ParentUnitNum
                    return 40;
                case 15: //SequenceOfEvents1
                    return 43;
                case 16: //SequenceOfEvents2
                    return 45;
                case 17: //SequenceOfEvents3
                    return 47;
                case 18: //SequenceOfEvents4
                    return 49;
                case 19: //SpecialFunctionVehicle
                    return 51;
                case 20: //VehicleActionPrior
                    return 52;
                case 21: //VehicleHas9orMoreSeats
                    return 54;
                case 22: //VehicleIsTrailer
                    return 55;
                case 23: //VehicleIsUnregistered
                    return 56;
                case 24: //VehicleTravelDirection
                    return 57;
                case 25: //WasThisVehicleInTow
                    return 58;
                case 26: //CreatedDate
                    return 59;
                case 27: //CreatedTime
                    return 67;
                case 28: //CreatedID
                    return 71;
                case 29: //ModifiedDate
                    return 78;
                case 30: //ModifiedTime
                    return 86;
                case 31: //ModifiedID
                    return 90;
                case 32: //Filler
                    return 97;
                default:
                    // An unknown number gives 0, the same value as the start of field 0.
                    return 0;
            }
        }

        /// <summary>
        /// These widths drive both the padding in the tRecBuffer getter and the slicing in its
        /// setter. They must match the limits written into each property setter, and their sum,
        /// 197, must match _fixedRecordLength.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            // Field Length
            switch (fieldNumber)
            {
                case 0: //AccidentNum
                    return 20;
                case 1: //UnitNum
                    return 3;
                case 2: //UnitType
                    return 2;
                case 3: //EmergencyVehicleRespondingToCall
                    return 1;
                case 4: //ExtentOfDamage
                    return 1;
                case 5: //HazMatPlacarded
                    return 1;
                case 6: //HitAndRun
                    return 1;
                case 7: //InitialImpactArea
                    return 2;
                case 8: //Make
                    return 2;
                case 9: //MostDamagedArea
                    return 2;
                case 10: //MostHarmfulEvent
                    return 2;
                case 11: //MotorVehiclePosition
                    return 1;
                case 12: //NonMotoristSafetyEquipment1
                    return 1;
                case 13: //NonMotoristSafetyEquipment2
                    return 1;
                case 14: //ParentUnitNum
                    return 3;
                case 15: //SequenceOfEvents1
                    return 2;
                case 16: //SequenceOfEvents2
                    return 2;
                case 17: //SequenceOfEvents3
                    return 2;
                case 18: //SequenceOfEvents4
                    return 2;
                case 19: //SpecialFunctionVehicle
                    return 1;
                case 20: //VehicleActionPrior
                    return 2;
                case 21: //VehicleHas9orMoreSeats
                    return 1;
                case 22: //VehicleIsTrailer
                    return 1;
                case 23: //VehicleIsUnregistered
                    return 1;
                case 24: //VehicleTravelDirection
                    return 1;
                case 25: //WasThisVehicleInTow
                    return 1;
                case 26: //CreatedDate
                    return 8;
                case 27: //CreatedTime
                    return 4;
                case 28: //CreatedID
                    return 7;
                case 29: //ModifiedDate
                    return 8;
                case 30: //ModifiedTime
                    return 4;
                case 31: //ModifiedID
                    return 7;
                case 32: //Filler
                    return 100;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// The stored value can be shorter than the field width when auto-trim is on or the field
        /// was never assigned. Callers that need fixed width must pad it, as the tRecBuffer getter
        /// does.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.AccidentNum;
                case 1:
                    return this.UnitNum;
                case 2:
                    return this.UnitType;
                case 3:
                    return this.EmergencyVehicleRespondingToCall;
                case 4:
                    return this.ExtentOfDamage;
                case 5:
                    return this.HazMatPlacarded;
                case 6:
                    return this.HitAndRun;
                case 7:
                    return this.InitialImpactArea;
                case 8:
                    return this.Make;
                case 9:
                    return this.MostDamagedArea;
                case 10:
                    return this.MostHarmfulEvent;
                case 11:
                    return this.MotorVehiclePosition;
                case 12:
                    return this.NonMotoristSafetyEquipment1;
                case 13:
                    return this.NonMotoristSafetyEquipment2;
                case 14:
                    return this.ParentUnitNum;
                case 15:
                    return this.SequenceOfEvents1;
                case 16:
                    return this.SequenceOfEvents2;
                case 17:
                    return this.SequenceOfEvents3;
                case 18:
                    return this.SequenceOfEvents4;
                case 19:
                    return this.SpecialFunctionVehicle;
                case 20:
                    return this.VehicleActionPrior;
                case 21:
                    return this.VehicleHas9orMoreSeats;
                case 22:
                    return this.VehicleIsTrailer;
                case 23:
                    return this.VehicleIsUnregistered;
                case 24:
                    return this.VehicleTravelDirection;
                case 25:
                    return this.WasThisVehicleInTow;
                case 26:
                    return this.CreatedDate;
                case 27:
                    return this.CreatedTime;
                case 28:
                    return this.CreatedID;
                case 29:
                    return this.ModifiedDate;
                case 30:
                    return this.ModifiedTime;
                case 31:
                    return this.ModifiedID;
                case 32:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Assigns through the property setters, so the value is truncated and then trimmed or
        /// padded. A number outside 0 to 32 is ignored; a null value throws when the setter reads
        /// its Length.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.AccidentNum = fieldValue;
                    break;
                case 1:
                    this.UnitNum = fieldValue;
                    break;
                case 2:
                    this.UnitType = fieldValue;
                    break;
                case 3:
                    this.EmergencyVehicleRespondingToCall = fieldValue;
                    break;
                case 4:
                    this.ExtentOfDamage = fieldValue;
                    break;
                case 5:
                    this.HazMatPlacarded = fieldValue;
                    break;
                case 6:
                    this.HitAndRun = fieldValue;
                    break;
                case 7:
                    this.InitialImpactArea = fieldValue;
                    break;
                case 8:
                    this.Make = fieldValue;
                    break;
                case 9:
                    this.MostDamagedArea = fieldValue;
                    break;
                case 10:
                    this.MostHarmfulEvent = fieldValue;
                    break;
                case 11:
                    this.MotorVehiclePosition = fieldValue;
                    break;
                case 12:
                    this.NonMotoristSafetyEquipment1 = fieldValue;
                    break;
                case 13:
                    this.NonMotoristSafetyEquipment2 = fieldValue;
                    break;
                case 14:
                    this.ParentUnitNum = fieldValue;
                    break;
                case 15:
                    this.SequenceOfEvents1 = fieldValue;
                    break;
                case 16:
                    this.SequenceOfEvents2 = fieldValue;
                    break;
                case 17:
                    this.SequenceOfEvents3 = fieldValue;
                    break;
                case 18:
                    this.SequenceOfEvents4 = fieldValue;
                    break;
                case 19:
                    this.SpecialFunctionVehicle = fieldValue;
                    break;
                case 20:
                    this.VehicleActionPrior = fieldValue;
                    break;
                case 21:
                    this.VehicleHas9orMoreSeats = fieldValue;
                    break;
                case 22:
                    this.VehicleIsTrailer = fieldValue;
                    break;
                case 23:
                    this.VehicleIsUnregistered = fieldValue;
                    break;
                case 24:
                    this.VehicleTravelDirection = fieldValue;
                    break;
                case 25:
                    this.WasThisVehicleInTow = fieldValue;
                    break;
                case 26:
                    this.CreatedDate = fieldValue;
                    break;
                case 27:
                    this.CreatedTime = fieldValue;
                    break;
                case 28:
                    this.CreatedID = fieldValue;
                    break;
                case 29:
                    this.ModifiedDate = fieldValue;
                    break;
                case 30:
                    this.ModifiedTime = fieldValue;
                    break;
                case 31:
                    this.ModifiedID = fieldValue;
                    break;
                case 32:
                    this.Filler = fieldValue;
                    break;
            }
        }
        /// <summary>
        /// Each field is assigned an empty string through its setter. With AutoTrimFields off,
        /// every field becomes spaces of its width (20 for AccidentNum); with it on, every field is
        /// empty. In both cases tRecBuffer then yields 197 spaces.
        /// </summary>
        public void tClearRec()
        {
            // Runs field numbers 0 through 32, since tFieldCount is 33.
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }
        /// <summary>
        /// Copies by reading the source's tRecBuffer line and parsing it into this instance, so the
        /// values end up padded or trimmed under this instance's AutoTrimFields, not the source's.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared. A different type with the same name
                    // reaches GetValue with this type's PropertyInfo, which throws, and the catch
                    // clears the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Assigning an empty line makes the first GetField call throw inside its
                        // own catch, so every field is set from an empty string, the same result
                        // as tClearRec.
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // A null source clears the record the same way.
                    tRecBuffer = string.Empty;
                }
            }
            catch (Exception)
            {
                // Any exception during the copy also leaves this record cleared rather than partly
                // copied.
                this.tRecBuffer = string.Empty;
            }
        }
        /// <summary>
        /// Property setters call this only for values no longer than the field width. With
        /// auto-trim on, white space at both ends is removed ("  12 " becomes "12"). With it off,
        /// the value is right-padded, so "12" in a 3-wide field becomes "12 ". A full-width value
        /// passes through padding unchanged.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields == true)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }
        #region Record File IO helper methods
        /// <summary>
        /// _recordToSplit and _nextStartField carry slicing state from PrepGetField through the
        /// GetField calls, and _recordToBuild accumulates output from PrepAddToRecord until
        /// GetRecord. Being instance fields, one build or slice must finish before another starts
        /// on the same object.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;
        private void PrepAddToRecord()
        {
            // Must run before the AddToRecord calls; otherwise the previous line's text would stay
            // at the front of the new one.
            _recordToBuild = string.Empty;
        }
        /// <summary>
        /// A positive length pads the piece to that width; zero or negative appends it unchanged,
        /// which is how the tRecBuffer getter calls it after padding the value itself. PadRight
        /// never shortens, so a piece longer than the length is appended whole.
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
            // The cursor is one-based; GetField subtracts 1 before calling Substring.
            _nextStartField = 1;
        }
        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor. If a field would run
        /// past the end, Substring throws and the catch returns empty, so a partial field is never
        /// returned. For a 24-character line, UnitNum ends the cursor at 24, UnitType asks for
        /// Substring(23, 2), which throws, and it and every later field come back empty. A null
        /// line also throws here and is caught, so it behaves like an empty one.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string fieldToReturn = string.Empty;
            try
            {
                // A cursor of -1 marks the line as used up; every later call returns an empty
                // string.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        fieldToReturn = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Consuming the line exactly also ends it: with 197 characters, Filler
                        // leaves the cursor at 198, which exceeds the length, so it becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A length of zero or less takes everything left in the line.
                        fieldToReturn = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return fieldToReturn;
        }
        /// <summary>
        /// Pads a short record with spaces up to smallestLength. A record already that long or
        /// longer, or a smallestLength of zero or less, is returned unchanged, so this never
        /// truncates.
        /// </summary>
        private string GetRecord(Int16 smallestLength)
        {
            string recordToReturn = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // After PadRight the string is exactly smallestLength characters, so the
                    // Substring keeps all of it.
                    recordToReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    recordToReturn = _recordToBuild;
                }
            }
            else
            {
                recordToReturn = _recordToBuild;
            }
            return recordToReturn;
        }
        #endregion Record File IO helper methods
        #region Universal Method & Property Implementations
        public string tRecBuffer
        {
            get
            {
                // Discards any text from an earlier build before appending fields.
                PrepAddToRecord();
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    // Each field is padded to its tFieldLength here and passed with -1, so
                    // AddToRecord appends it as is. This padding keeps every later field at its
                    // tFieldStartPosition even when auto-trim has shortened the stored value.
                    if (tFieldName(i) != "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // A field named VarPortion is appended at its stored length, without
                        // padding.
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }
                // With each field at its width the line is already 197 characters; GetRecord pads
                // only a shorter one.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Resets the cursor to the first character of the incoming line. Fields are read
                // strictly in number order, each taking tFieldLength characters, so positions come
                // from the widths rather than from tFieldStartPosition.
                PrepGetField(value);
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each slice goes through tSetFieldValue and the property setter, so it is
                        // trimmed or kept padded according to AutoTrimFields. A line shorter than
                        // 197 leaves the missing fields set from empty strings; in a longer line,
                        // characters after position 197 are ignored.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // A VarPortion field takes the rest of the line.
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }
            }
        }
        /// <summary>
        /// 197 is the sum of all 33 tFieldLength values; the tRecBuffer getter passes it to
        /// GetRecord as the minimum length.
        /// </summary>
        short _fixedRecordLength = 197;
        public short tFixedRecLen
        {
            get
            {
                 return _fixedRecordLength;
            }
        }

        /// <summary>
        /// Bounds every loop over field numbers, so it must equal the number of cases in the switch
        /// tables, 0 to 32.
        /// </summary>
        int _fieldCount = 33;
        public int tFieldCount
        {
            get
            {
                        return _fieldCount;
            }
        }
        #endregion Universal Method & Property Implementations

        #region -- Field Prop --
        #region -- AccidentNum --
        /// <summary>
        /// Starts as an empty string rather than 20 spaces, as every field does until first
        /// assigned; the tRecBuffer getter pads it on output anyway.
        /// </summary>
        string _accidentNum = string.Empty;
        public string AccidentNum
        {
            get
            {
                return _accidentNum;
            }

            set
            {
                // A value over 20 characters keeps its first 20 and skips GetAutoTrimmedField, so
                // it is not trimmed even with auto-trim on: a 25-character value beginning with a
                // space keeps that space. A null value throws here at Length.
                if (value.Length > 20)
                {
                    _accidentNum = value.Substring(0, 20);
                }
                else
                {
                    _accidentNum = GetAutoTrimmedField(value, 20);
                }
            }
        }
        #endregion


        #region -- UnitNum --
        /// <summary>
        /// Width 3 at zero-based position 20. "1234" is cut to "123", while "12" becomes "12 " or
        /// stays "12" depending on AutoTrimFields.
        /// </summary>
        string _unitNum = string.Empty;
        public string UnitNum
        {
            get
            {
                return _unitNum;
            }

            set
            {
                if (value.Length > 3)
                {
                    _unitNum = value.Substring(0, 3);
                }
                else
                {
                    _unitNum = GetAutoTrimmedField(value, 3);
                }
            }
        }
        #endregion


        #region -- UnitType --
        /// <summary>
        /// Width 2 at position 23; the same truncate-then-trim-or-pad rule applies.
        /// </summary>
        string _unitType = string.Empty;
        public string UnitType
        {
            get
            {
                return _unitType;
            }

            set
            {
                if (value.Length > 2)
                {
                    _unitType = value.Substring(0, 2);
                }
                else
                {
                    _unitType = GetAutoTrimmedField(value, 2);
                }
            }
        }
        #endregion


        #region -- EmergencyVehicleRespondingToCall --
        /// <summary>
        /// Width 1 at position 25. A longer value keeps only its first character, so "ABC" is
        /// stored as "A".
        /// </summary>
        string _emergencyVehicleRespondingToCall = string.Empty;
        public string EmergencyVehicleRespondingToCall
        {
            get
            {
                return _emergencyVehicleRespondingToCall;
            }

            set
            {
                if (value.Length > 1)
                {
                    _emergencyVehicleRespondingToCall = value.Substring(0, 1);
                }
                else
                {
                    _emergencyVehicleRespondingToCall = GetAutoTrimmedField(value, 1);
                }
            }
        }
        #endregion


        #region -- ExtentOfDamage --
        /// <summary>
        /// Width 1 at position 26. An empty value becomes a single space when auto-trim is off.
        /// </summary>
        string _extentOfDamage = string.Empty;
        public string ExtentOfDamage
        {
            get
            {
                return _extentOfDamage;
            }

            set
            {
                if (value.Length > 1)
                {
                    _extentOfDamage = value.Substring(0, 1);
                }
                else
                {
                    _extentOfDamage = GetAutoTrimmedField(value, 1);
                }
            }
        }
        #endregion


        #region -- HazMatPlacarded --
        /// <summary>
        /// Width 1 at position 27. With auto-trim on, a single space is trimmed to an empty string,
        /// and the tRecBuffer getter restores the space on output.
        /// </summary>
        string _hazMatPlacarded = string.Empty;
        public string HazMatPlacarded
        {
            get
            {
                return _hazMatPlacarded;
            }

            set
            {
                if (value.Length > 1)
                {
                    _hazMatPlacarded = value.Substring(0, 1);
                }
                else
                {
                    _hazMatPlacarded = GetAutoTrimmedField(value, 1);
                }
            }
        }
        #endregion


        #region -- HitAndRun --
        /// <summary>
        /// Width 1 at position 28, the last of four consecutive one-character fields starting at
        /// 25.
        /// </summary>
        string _hitAndRun = string.Empty;
        public string HitAndRun
        {
            get
            {
                return _hitAndRun;
            }

            set
            {
                if (value.Length > 1)
                {
                    _hitAndRun = value.Substring(0, 1);
                }
                else
                {
                    _hitAndRun = GetAutoTrimmedField(value, 1);
                }
            }
        }
        #endregion


        #region -- InitialImpactArea --
        /// <summary>
        /// Width 2 at position 29. "ABC" is cut to "AB" without passing through
        /// GetAutoTrimmedField.
        /// </summary>
        string _initialImpactArea = string.Empty;
        public string InitialImpactArea
        {
            get
            {
                return _initialImpactArea;
            }

            set
            {
                if (value.Length > 2)
                {
                    _initialImpactArea = value.Substring(0, 2);
                }
                else
                {
                    _initialImpactArea = GetAutoTrimmedField(value, 2);
                }
            }
        }
        #endregion


        #region -- Make --
        /// <summary>
        /// Width 2 at position 31. Only two characters are kept, so a longer value loses everything
        /// after its second character.
        /// </summary>
        string _make = string.Empty;
        public string Make
        {
            get
            {
                return _make;
            }

            set
            {
                if (value.Length > 2)
                {
                    _make = value.Substring(0, 2);
                }
                else
                {
                    _make = GetAutoTrimmedField(value, 2);
                }
            }
        }
        #endregion


        #region -- MostDamagedArea --
        /// <summary>
        /// Width 2 at position 33. A one-character value "5" becomes "5 " with auto-trim off:
        /// right-padded with a space, not zero-filled.
        /// </summary>
        string _mostDamagedArea = string.Empty;
        public string MostDamagedArea
        {
            get
            {
                return _mostDamagedArea;
            }

            set
            {
                if (value.Length > 2)
                {
                    _mostDamagedArea = value.Substring(0, 2);
                }
                else
                {
                    _mostDamagedArea = GetAutoTrimmedField(value, 2);
                }
            }
        }
        #endregion


        #region -- MostHarmfulEvent --
        /// <summary>
        /// Width 2 at position 35, ending at 37 where MotorVehiclePosition begins.
        /// </summary>
        string _mostHarmfulEvent = string.Empty;
        public string MostHarmfulEvent
        {
            get
            {
                return _mostHarmfulEvent;
            }

            set
            {
                if (value.Length > 2)
                {
                    _mostHarmfulEvent = value.Substring(0, 2);
                }
                else
                {
                    _mostHarmfulEvent = GetAutoTrimmedField(value, 2);
                }
            }
        }
        #endregion


        #region -- MotorVehiclePosition --
        /// <summary>
        /// Width 1 at position 37.
        /// </summary>
        string _motorVehiclePosition = string.Empty;
        public string MotorVehiclePosition
        {
            get
            {
                return _motorVehiclePosition;
            }

            set
            {
                if (value.Length > 1)
                {
                    _motorVehiclePosition = value.Substring(0, 1);
                }
                else
                {
                    _motorVehiclePosition = GetAutoTrimmedField(value, 1);
                }
            }
        }
        #endregion


        #region -- NonMotoristSafetyEquipment1 --
        /// <summary>
        /// Width 1 at position 38, directly followed by NonMotoristSafetyEquipment2 at 39.
        /// </summary>
        string _nonMotoristSafetyEquipment1 = string.Empty;
        public string NonMotoristSafetyEquipment1
        {
            get
            {
                return _nonMotoristSafetyEquipment1;
            }

            set
            {
                if (value.Length > 1)
                {
                    _nonMotoristSafetyEquipment1 = value.Substring(0, 1);
                }
                else
                {
                    _nonMotoristSafetyEquipment1 = GetAutoTrimmedField(value, 1);
                }
            }
        }
        #endregion


        #region -- NonMotoristSafetyEquipment2 --
        /// <summary>
        /// Width 1 at position 39, immediately before ParentUnitNum at 40.
        /// </summary>
        string _nonMotoristSafetyEquipment2 = string.Empty;
        public string NonMotoristSafetyEquipment2
        {
            get
            {
                return _nonMotoristSafetyEquipment2;
            }

            set
            {
                if (value.Length > 1)
                {
                    _nonMotoristSafetyEquipment2 = value.Substring(0, 1);
                }
                else
                {
                    _nonMotoristSafetyEquipment2 = GetAutoTrimmedField(value, 1);
                }
            }
        }
        #endregion


        #region -- ParentUnitNum --
        /// <summary>
        /// Width 3 at position 40, the same width as UnitNum. Values are kept as text, so "7" is
        /// stored as "7  " or "7", never as "007".
        /// </summary>
        string _parentUnitNum = string.Empty;
        public string ParentUnitNum
        {
            get
            {
                return _parentUnitNum;
            }

            set
            {
                if (value.Length > 3)
                {
                    _parentUnitNum = value.Substring(0, 3);
                }
                else
                {
                    _parentUnitNum = GetAutoTrimmedField(value, 3);
                }
            }
        }
        #endregion


        #region -- SequenceOfEvents1 --
        /// <summary>
        /// Width 2 at position 43. The four SequenceOfEvents fields sit back to back at 43, 45, 47
        /// and 49.
        /// </summary>
        string _sequenceOfEvents1 = string.Empty;
        public string SequenceOfEvents1
        {
            get
            {
                return _sequenceOfEvents1;
            }

            set
            {
                if (value.Length > 2)
                {
                    _sequenceOfEvents1 = value.Substring(0, 2);
                }
                else
                {
                    _sequenceOfEvents1 = GetAutoTrimmedField(value, 2);
                }
            }
        }
        #endregion


        #region -- SequenceOfEvents2 --
        /// <summary>
        /// Width 2 at position 45.
        /// </summary>
        string _sequenceOfEvents2 = string.Empty;
        public string SequenceOfEvents2
        {
            get
            {
                return _sequenceOfEvents2;
            }

            set
            {
                if (value.Length > 2)
                {
                    _sequenceOfEvents2 = value.Substring(0, 2);
                }
                else
                {
                    _sequenceOfEvents2 = GetAutoTrimmedField(value, 2);
                }
            }
        }
        #endregion


        #region -- SequenceOfEvents3 --
        /// <summary>
        /// Width 2 at position 47.
        /// </summary>
        string _sequenceOfEvents3 = string.Empty;
        public string SequenceOfEvents3
        {
            get
            {
                return _sequenceOfEvents3;
            }

            set
            {
                if (value.Length > 2)
                {
                    _sequenceOfEvents3 = value.Substring(0, 2);
                }
                else
                {
                    _sequenceOfEvents3 = GetAutoTrimmedField(value, 2);
                }
            }
        }
        #endregion


        #region -- SequenceOfEvents4 --
        /// <summary>
        /// Width 2 at position 49, ending at 51.
        /// </summary>
        string _sequenceOfEvents4 = string.Empty;
        public string SequenceOfEvents4
        {
            get
            {
                return _sequenceOfEvents4;
            }

            set
            {
                if (value.Length > 2)
                {
                    _sequenceOfEvents4 = value.Substring(0, 2);
                }
                else
                {
                    _sequenceOfEvents4 = GetAutoTrimmedField(value, 2);
                }
            }
        }
        #endregion


        #region -- SpecialFunctionVehicle --
        /// <summary>
        /// Width 1 at position 51.
        /// </summary>
        string _specialFunctionVehicle = string.Empty;
        public string SpecialFunctionVehicle
        {
            get
            {
                return _specialFunctionVehicle;
            }

            set
            {
                if (value.Length > 1)
                {
                    _specialFunctionVehicle = value.Substring(0, 1);
                }
                else
                {
                    _specialFunctionVehicle = GetAutoTrimmedField(value, 1);
                }
            }
        }
        #endregion


        #region -- VehicleActionPrior --
        /// <summary>
        /// Width 2 at position 52, between two one-character fields; changing its width would shift
        /// every later position.
        /// </summary>
        string _vehicleActionPrior = string.Empty;
        public string VehicleActionPrior
        {
            get
            {
                return _vehicleActionPrior;
            }

            set
            {
                if (value.Length > 2)
                {
                    _vehicleActionPrior = value.Substring(0, 2);
                }
                else
                {
                    _vehicleActionPrior = GetAutoTrimmedField(value, 2);
                }
            }
        }
        #endregion


        #region -- VehicleHas9orMoreSeats --
        /// <summary>
        /// Width 1 at position 54, starting a run of five one-character fields that ends at 59.
        /// </summary>
        string _vehicleHas9orMoreSeats = string.Empty;
        public string VehicleHas9orMoreSeats
        {
            get
            {
                return _vehicleHas9orMoreSeats;
            }

            set
            {
                if (value.Length > 1)
                {
                    _vehicleHas9orMoreSeats = value.Substring(0, 1);
                }
                else
                {
                    _vehicleHas9orMoreSeats = GetAutoTrimmedField(value, 1);
                }
            }
        }
        #endregion


        #region -- VehicleIsTrailer --
        /// <summary>
        /// Width 1 at position 55.
        /// </summary>
        string _vehicleIsTrailer = string.Empty;
        public string VehicleIsTrailer
        {
            get
            {
                return _vehicleIsTrailer;
            }

            set
            {
                if (value.Length > 1)
                {
                    _vehicleIsTrailer = value.Substring(0, 1);
                }
                else
                {
                    _vehicleIsTrailer = GetAutoTrimmedField(value, 1);
                }
            }
        }
        #endregion


        #region -- VehicleIsUnregistered --
        /// <summary>
        /// Width 1 at position 56.
        /// </summary>
        string _vehicleIsUnregistered = string.Empty;
        public string VehicleIsUnregistered
        {
            get
            {
                return _vehicleIsUnregistered;
            }

            set
            {
                if (value.Length > 1)
                {
                    _vehicleIsUnregistered = value.Substring(0, 1);
                }
                else
                {
                    _vehicleIsUnregistered = GetAutoTrimmedField(value, 1);
                }
            }
        }
        #endregion


        #region -- VehicleTravelDirection --
        /// <summary>
        /// Width 1 at position 57.
        /// </summary>
        string _vehicleTravelDirection = string.Empty;
        public string VehicleTravelDirection
        {
            get
            {
                return _vehicleTravelDirection;
            }

            set
            {
                if (value.Length > 1)
                {
                    _vehicleTravelDirection = value.Substring(0, 1);
                }
                else
                {
                    _vehicleTravelDirection = GetAutoTrimmedField(value, 1);
                }
            }
        }
        #endregion


        #region -- WasThisVehicleInTow --
        /// <summary>
        /// Width 1 at position 58, ending at 59 where CreatedDate begins.
        /// </summary>
        string _wasThisVehicleInTow = string.Empty;
        public string WasThisVehicleInTow
        {
            get
            {
                return _wasThisVehicleInTow;
            }

            set
            {
                if (value.Length > 1)
                {
                    _wasThisVehicleInTow = value.Substring(0, 1);
                }
                else
                {
                    _wasThisVehicleInTow = GetAutoTrimmedField(value, 1);
                }
            }
        }
        #endregion


        #region -- CreatedDate --
        /// <summary>
        /// Width 8 at position 59. The value is plain text with no date parsing or checking, so any
        /// 8 characters are accepted.
        /// </summary>
        string _createdDate = string.Empty;
        public string CreatedDate
        {
            get
            {
                return _createdDate;
            }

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
        #endregion


        #region -- CreatedTime --
        /// <summary>
        /// Width 4 at position 67. A longer value such as "12345" keeps "1234"; no time format is
        /// checked.
        /// </summary>
        string _createdTime = string.Empty;
        public string CreatedTime
        {
            get
            {
                return _createdTime;
            }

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
        #endregion


        #region -- CreatedID --
        /// <summary>
        /// Width 7 at position 71.
        /// </summary>
        string _createdID = string.Empty;
        public string CreatedID
        {
            get
            {
                return _createdID;
            }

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
        #endregion


        #region -- ModifiedDate --
        /// <summary>
        /// Width 8 at position 78, with the same plain-text handling as CreatedDate.
        /// </summary>
        string _modifiedDate = string.Empty;
        public string ModifiedDate
        {
            get
            {
                return _modifiedDate;
            }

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
        #endregion


        #region -- ModifiedTime --
        /// <summary>
        /// Width 4 at position 86.
        /// </summary>
        string _modifiedTime = string.Empty;
        public string ModifiedTime
        {
            get
            {
                return _modifiedTime;
            }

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
        #endregion


        #region -- ModifiedID --
        /// <summary>
        /// Width 7 at position 90, ending at 97 where Filler begins.
        /// </summary>
        string _modifiedID = string.Empty;
        public string ModifiedID
        {
            get
            {
                return _modifiedID;
            }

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
        #endregion


        #region -- Filler --
        /// <summary>
        /// Width 100 at position 97, the last field, ending at 197 = tFixedRecLen. With auto-trim
        /// off, an empty Filler is stored as 100 spaces.
        /// </summary>
        string _filler = string.Empty;
        public string Filler
        {
            get
            {
                return _filler;
            }

            set
            {
                if (value.Length > 100)
                {
                    _filler = value.Substring(0, 100);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 100);
                }
            }
        }
        #endregion


        #endregion
    }
}
