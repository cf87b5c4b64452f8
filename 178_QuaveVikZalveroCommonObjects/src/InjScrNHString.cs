/*
 * Holds one fixed-width text record of twelve string fields and converts it to and from an
 * 84-character line. Each field property caps its value at the field's width and then, depending
 * on AutoTrimFields, either trims it or pads it on the right with spaces. The tRecBuffer getter
 * walks the fields in number order, pads each one and joins them through the private builder
 * helpers. Its setter slices an incoming line in the same order through the private splitter and
 * stores each slice through tSetFieldValue. The number-indexed lookups (name, number, offset,
 * width, value) let callers handle the record generically, and tClearRec, tClone and
 * AutoTrimFields all work by sending values back through those same setters.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Serializable, so every instance field below is included when an instance is serialized, the
    /// parsing and building scratch state as well as the twelve values.
    /// </summary>
    [Serializable()]
    public class InjScrNHString : IDisposable, Objects.IZalveroCommonObject
    {
        /// <summary>
        /// Set by Dispose. The class holds only strings, flags and numbers, so there is nothing
        /// else to release.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// Read by GetAutoTrimmedField on each field assignment, so changing this field alone does
        /// not reformat values already stored; the AutoTrimFields setter does that.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// Line being sliced by GetField, shared across the calls made during one tRecBuffer
        /// assignment.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next character GetField reads. A value of -1 means the line is
        /// used up or a slice failed, and every later GetField call then returns an empty string
        /// until PrepGetField sets it back to 1.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Sum of the twelve field widths: 2+2+2+2+2+5+30+5+30+1+2+1 = 84, which also equals the
        /// last field's offset 83 plus its width 1.
        /// </summary>
        private short _fixedRecordLength = 84;
        /// <summary>
        /// Buffer the tRecBuffer getter appends each padded field to before GetRecord returns it.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Field numbers run from 0 to 11 in every switch below, and the loops in tRecBuffer and
        /// tClearRec stop at this count minus one.
        /// </summary>
        private int _fieldCount = 12;
        /// <summary>
        /// Gets or sets a flag that determines if all fields should trim the value being set when the value is being returned.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Builds the line from the current fields and parses it straight back, so every
                // stored value passes through its setter again under the new flag. Turning
                // trimming on turns "1 " into "1", and turning it off pads the value back out to
                // its width. The flag must be assigned first for this to take effect.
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
        /// Minimum length GetRecord pads the built line to. Each field is already padded to its
        /// width, so the line reaches this length without further padding.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Whole record as one line. Reading it builds the line from the fields, and assigning it
        /// splits a line back into them, so both directions depend on the field order and on the
        /// widths in tFieldLength.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Empties the build buffer so text from an earlier read does not end up in front
                // of this one.
                PrepAddToRecord();
                for (short fld = 0; fld <= tFieldCount - 1; fld++)
                {
                    // None of this class's field names is "VarPortion", so every field takes this
                    // branch and is padded to its width. A value already at its width is appended
                    // unchanged, because the setters cap it.
                    if (tFieldName(fld) != "VarPortion")
                    {
                        // The -1 length tells AddToRecord to append the text as is, since the
                        // padding has already been done here.
                        AddToRecord(tGetFieldValue(fld).PadRight(tFieldLength(fld)), -1);
                    }
                    else if (tFieldName(fld) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(fld), -1);
                    }
                }
                // Twelve padded fields give exactly 84 characters, so GetRecord returns the line
                // without changing it.
                return GetRecord(tFixedRecLen);
            }

            set
            {
                // Resets the read position to 1, so slicing starts at the first character of the
                // new line.
                PrepGetField(value);
                for (short fld = 0; fld <= tFieldCount - 1; fld++)
                {
                    if (tFieldName(fld) != "VarPortion")
                    {
                        // Slices are taken in field order by width; tFieldStartPosition is not
                        // consulted. Example: a 50-character line fills fields 0 to 7, the last
                        // ending at character 50, and fields 8 to 11 then get empty strings. With
                        // a null or shorter line, the first slice that does not fit and all later
                        // ones come back empty rather than partial, and the setters then pad them
                        // to their width unless AutoTrimFields is on.
                        tSetFieldValue(fld, GetField(tFieldLength(fld)));
                    }
                    else if (tFieldName(fld) == "VarPortion")
                    {
                        tSetFieldValue(fld, GetField(-1));
                    }
                }
            }
        }

        private string _injurySeverity = string.Empty;
        /// <summary>
        /// [CField] Injury Severity
        /// </summary>
        public string InjurySeverity
        {
            get { return _injurySeverity; }
            set
            {
                // A value longer than 2 is cut to its first 2 characters without trimming, so "
                // AB" is stored as " A" even with AutoTrimFields on. Shorter values go through
                // GetAutoTrimmedField, so "1" is stored as "1 ", or as "1" when trimming is on. A
                // null value throws at value.Length.
                if(value.Length > 2)
                {
                    _injurySeverity = value.Substring(0, 2);
                }
                else
                {
                    _injurySeverity = GetAutoTrimmedField(value, 2);
                }
            }
        }

        private string _ejectionCode = string.Empty;
        /// <summary>
        /// [CField] Ejection Code
        /// </summary>
        public string EjectionCode
        {
            get { return _ejectionCode; }
            set
            {
                if(value.Length > 2)
                {
                    _ejectionCode = value.Substring(0, 2);
                }
                else
                {
                    _ejectionCode = GetAutoTrimmedField(value, 2);
                }
            }
        }

        private string _restraintSystem = string.Empty;
        /// <summary>
        /// [CField] Restraint Used Code
        /// </summary>
        public string RestraintSystem
        {
            get { return _restraintSystem; }
            set
            {
                if(value.Length > 2)
                {
                    _restraintSystem = value.Substring(0, 2);
                }
                else
                {
                    _restraintSystem = GetAutoTrimmedField(value, 2);
                }
            }
        }

        private string _locofMostSevereInj = string.Empty;
        /// <summary>
        /// [CField] Location of Most Severe Injury Code
        /// </summary>
        public string LocofMostSevereInj
        {
            get { return _locofMostSevereInj; }
            set
            {
                if(value.Length > 2)
                {
                    _locofMostSevereInj = value.Substring(0, 2);
                }
                else
                {
                    _locofMostSevereInj = GetAutoTrimmedField(value, 2);
                }
            }
        }

        private string _injPositionInVeh = string.Empty;
        /// <summary>
        /// [CField] Occupant Position in Vehicle Code
        /// </summary>
        public string InjPositionInVeh
        {
            get { return _injPositionInVeh; }
            set
            {
                if(value.Length > 2)
                {
                    _injPositionInVeh = value.Substring(0, 2);
                }
                else
                {
                    _injPositionInVeh = GetAutoTrimmedField(value, 2);
                }
            }
        }

        private string _takenToCode = string.Empty;
        /// <summary>
        /// [CField] Taken To Code
        /// </summary>
        public string TakenToCode
        {
            get { return _takenToCode; }
            set
            {
                // Same rule at width 5, the width tFieldLength gives for field 5.
                if(value.Length > 5)
                {
                    _takenToCode = value.Substring(0, 5);
                }
                else
                {
                    _takenToCode = GetAutoTrimmedField(value, 5);
                }
            }
        }

        private string _takenToDesc = string.Empty;
        /// <summary>
        /// [CField] Taken To Description
        /// </summary>
        public string TakenToDesc
        {
            get { return _takenToDesc; }
            set
            {
                // Width 30: a 35-character description keeps only characters 0 to 29.
                if(value.Length > 30)
                {
                    _takenToDesc = value.Substring(0, 30);
                }
                else
                {
                    _takenToDesc = GetAutoTrimmedField(value, 30);
                }
            }
        }

        private string _takenByCode = string.Empty;
        /// <summary>
        /// [CField] Taken By Code
        /// </summary>
        public string TakenByCode
        {
            get { return _takenByCode; }
            set
            {
                if(value.Length > 5)
                {
                    _takenByCode = value.Substring(0, 5);
                }
                else
                {
                    _takenByCode = GetAutoTrimmedField(value, 5);
                }
            }
        }

        private string _takenByDesc = string.Empty;
        /// <summary>
        /// [CField] Taken By Description
        /// </summary>
        public string TakenByDesc
        {
            get { return _takenByDesc; }
            set
            {
                // Same 30-character rule as TakenToDesc, for field 8.
                if(value.Length > 30)
                {
                    _takenByDesc = value.Substring(0, 30);
                }
                else
                {
                    _takenByDesc = GetAutoTrimmedField(value, 30);
                }
            }
        }

        private string _ambulance = string.Empty;
        /// <summary>
        /// [CField] Ambulance Flag
        /// </summary>
        public string Ambulance
        {
            get { return _ambulance; }
            set
            {
                // Width 1: any longer value keeps only its first character.
                if(value.Length > 1)
                {
                    _ambulance = value.Substring(0, 1);
                }
                else
                {
                    _ambulance = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _pedBicyclistAction = string.Empty;
        /// <summary>
        /// [CField] Ped/Bicyclist Action Code
        /// </summary>
        public string PedBicyclistAction
        {
            get { return _pedBicyclistAction; }
            set
            {
                if(value.Length > 2)
                {
                    _pedBicyclistAction = value.Substring(0, 2);
                }
                else
                {
                    _pedBicyclistAction = GetAutoTrimmedField(value, 2);
                }
            }
        }

        private string _vehOccupiedCode = string.Empty;
        /// <summary>
        /// [CField] Vehicle Occupied Indicator.
        /// </summary>
        public string VehOccupiedCode
        {
            get { return _vehOccupiedCode; }
            set
            {
                // Also width 1, as the last field at offset 83.
                if(value.Length > 1)
                {
                    _vehOccupiedCode = value.Substring(0, 1);
                }
                else
                {
                    _vehOccupiedCode = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// [CMethod] Create a new instance in which all fields are empty.
        /// </summary>
        public InjScrNHString()
        {
        }

        /// <summary>
        /// [CMethod] Dispose the object. If it was already disposed, this will have no effect.
        /// </summary>
        public void Dispose()
        {
            // Disposal only marks the instance. Calling this again leaves the flag set and does
            // nothing more.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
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
            // The returned names match the property names exactly, and tFieldByName reverses this
            // mapping. A number outside 0 to 11 gives an empty string.
            switch(fieldNumber)
            {
                case 0: // InjurySeverity
                    return "InjurySeverity";
                case 1: // EjectionCode
                    return "EjectionCode";
                case 2: // RestraintSystem
                    return "RestraintSystem";
                case 3: // LocofMostSevereInj
                    return "LocofMostSevereInj";
                case 4: // InjPositionInVeh
                    return "InjPositionInVeh";
                case 5: // TakenToCode
                    return "TakenToCode";
                case 6: // TakenToDesc
                    return "TakenToDesc";
                case 7: // TakenByCode
                    return "TakenByCode";
                case 8: // TakenByDesc
                    return "TakenByDesc";
                case 9: // Ambulance
                    return "Ambulance";
                case 10: // PedBicyclistAction
                    return "PedBicyclistAction";
                case 11: // VehOccupiedCode
                    return "VehOccupiedCode";
            }
            return string.Empty;
        }

        /// <summary>
        /// [CField] Get the field number for the corresponding field name.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            // Matching is exact and case-sensitive. The trailing comments count fields from 1, but
            // the returned numbers start at 0. An unknown name returns -1, which every
            // number-based lookup here treats as no field.
            switch(fieldName)
            {
                case "InjurySeverity": // 1
                    return 0;
                case "EjectionCode": // 2
                    return 1;
                case "RestraintSystem": // 3
                    return 2;
                case "LocofMostSevereInj": // 4
                    return 3;
                case "InjPositionInVeh": // 5
                    return 4;
                case "TakenToCode": // 6
                    return 5;
                case "TakenToDesc": // 7
                    return 6;
                case "TakenByCode": // 8
                    return 7;
                case "TakenByDesc": // 9
                    return 8;
                case "Ambulance": // 10
                    return 9;
                case "PedBicyclistAction": // 11
                    return 10;
                case "VehOccupiedCode": // 12
                    return 11;
            }
            return -1;
        }

        /// <summary>
        /// [CField] Get the field start position for the corresponding field number.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            // 0-based character offsets, each one the previous offset plus the previous width; for
            // example, TakenToDesc starts at 15 = 10 + 5. Building and parsing rely on field order
            // and widths instead of these. An unknown number returns 0, the same result as field
            // 0.
            switch(fieldNumber)
            {
                case 0: // InjurySeverity
                    return 0;
                case 1: // EjectionCode
                    return 2;
                case 2: // RestraintSystem
                    return 4;
                case 3: // LocofMostSevereInj
                    return 6;
                case 4: // InjPositionInVeh
                    return 8;
                case 5: // TakenToCode
                    return 10;
                case 6: // TakenToDesc
                    return 15;
                case 7: // TakenByCode
                    return 45;
                case 8: // TakenByDesc
                    return 50;
                case 9: // Ambulance
                    return 80;
                case 10: // PedBicyclistAction
                    return 81;
                case 11: // VehOccupiedCode
                    return 83;
            }
            return 0;
        }

        /// <summary>
        /// [CField] Get the field length for the corresponding field number.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            // These widths drive both the padding in the tRecBuffer getter and the slicing in its
            // setter, and they match the caps in the property setters. An unknown number returns
            // 0.
            switch(fieldNumber)
            {
                case 0: // InjurySeverity
                    return 2;
                case 1: // EjectionCode
                    return 2;
                case 2: // RestraintSystem
                    return 2;
                case 3: // LocofMostSevereInj
                    return 2;
                case 4: // InjPositionInVeh
                    return 2;
                case 5: // TakenToCode
                    return 5;
                case 6: // TakenToDesc
                    return 30;
                case 7: // TakenByCode
                    return 5;
                case 8: // TakenByDesc
                    return 30;
                case 9: // Ambulance
                    return 1;
                case 10: // PedBicyclistAction
                    return 2;
                case 11: // VehOccupiedCode
                    return 1;
            }
            return 0;
        }

        /// <summary>
        /// [CField] Get the value of a field based upon the corresponding field number.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored value, which is padded to its width unless AutoTrimFields was on
            // when it was set. An unknown number gives an empty string.
            switch(fieldNumber)
            {
                case 0: // InjurySeverity
                    return InjurySeverity;
                case 1: // EjectionCode
                    return EjectionCode;
                case 2: // RestraintSystem
                    return RestraintSystem;
                case 3: // LocofMostSevereInj
                    return LocofMostSevereInj;
                case 4: // InjPositionInVeh
                    return InjPositionInVeh;
                case 5: // TakenToCode
                    return TakenToCode;
                case 6: // TakenToDesc
                    return TakenToDesc;
                case 7: // TakenByCode
                    return TakenByCode;
                case 8: // TakenByDesc
                    return TakenByDesc;
                case 9: // Ambulance
                    return Ambulance;
                case 10: // PedBicyclistAction
                    return PedBicyclistAction;
                case 11: // VehOccupiedCode
                    return VehOccupiedCode;
            }
            return string.Empty;
        }

        /// <summary>
        /// [CField] Set the value of a field based upon the corresponding field number.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Assigns through the property setters, so truncation and trimming apply. An unknown
            // number changes nothing.
            switch(fieldNumber)
            {
                case 0: // InjurySeverity
                    InjurySeverity = fieldValue;
                    break;
                case 1: // EjectionCode
                    EjectionCode = fieldValue;
                    break;
                case 2: // RestraintSystem
                    RestraintSystem = fieldValue;
                    break;
                case 3: // LocofMostSevereInj
                    LocofMostSevereInj = fieldValue;
                    break;
                case 4: // InjPositionInVeh
                    InjPositionInVeh = fieldValue;
                    break;
                case 5: // TakenToCode
                    TakenToCode = fieldValue;
                    break;
                case 6: // TakenToDesc
                    TakenToDesc = fieldValue;
                    break;
                case 7: // TakenByCode
                    TakenByCode = fieldValue;
                    break;
                case 8: // TakenByDesc
                    TakenByDesc = fieldValue;
                    break;
                case 9: // Ambulance
                    Ambulance = fieldValue;
                    break;
                case 10: // PedBicyclistAction
                    PedBicyclistAction = fieldValue;
                    break;
                case 11: // VehOccupiedCode
                    VehOccupiedCode = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// [CField] Clear out the entire record making all fields empty.
        /// </summary>
        public void tClearRec()
        {
            // Each field gets an empty string through its setter, so it ends up as spaces of its
            // width, or empty when AutoTrimFields is on.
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
                        // Copies by value through the line: the tRecBuffer property is looked up
                        // on this type, read from the source and parsed here, so the result
                        // follows this instance's AutoTrimFields setting, not the source's. Types
                        // are compared by simple name only.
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
                // Any exception during the copy leaves this record cleared in the same way as a
                // null or differently named source.
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// [CMethod] Returns a value trimmed only when the AutoTrimFields value is True, otherwise it will return the value padded on the right to the specified length.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Values arriving here are no longer than fieldLength. Trim also removes leading
            // spaces, so " 1" becomes "1".
            if(_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        #region CFieldHelper string InjScrNH RecordBuilders
        private void PrepAddToRecord()
        {
            // Must run before the first AddToRecord of each build.
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the field to that length; zero or a negative length appends
            // it unchanged, which is how tRecBuffer calls it.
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
            // Positions are 1-based, so GetField subtracts 1 before each Substring.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string _returnValue = string.Empty;

            try
            {

                // Once the position is -1, no slicing happens and the empty default is returned.
                if(_nextStartField > 0)
                {
                    if(fieldLength > 0)
                    {
                        // Throws if the line is null or fewer than fieldLength characters remain,
                        // and the catch below then ends parsing for all later fields.
                        _returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // An 84-character line reaches position 85 after the last field, which is
                        // past its length, so the position becomes -1.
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

            // Shorter lines are padded with spaces to smallestLength. Lines at or over it are
            // returned whole, not cut.
            if(_recordToBuild.Length < smallestLength)
            {
                if(smallestLength > 0)
                {
                    // After PadRight the length equals smallestLength, so the Substring keeps the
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
