/*
 * Holds one trailer record as 30 string fields that map onto a 330-character fixed-width text
 * layout. Each property setter cuts its value to the field's width and then, depending on
 * AutoTrimFields, pads it to that width or trims its whitespace. Reading tRecBuffer pads each
 * field in index order and joins them into one line. Writing tRecBuffer moves a shared cursor left
 * to right through a line and passes each slice to the matching setter. The index lookups (name,
 * start, length, get and set value) all use the same 0–29 numbering, so adding, moving or resizing
 * a field means changing each of them together; tClearRec and tClone reuse the same paths to reset
 * or copy a record.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// The private build and split working fields below are serialized along with the field values.
    /// </summary>
    [Serializable()]
    public class CrTrailr : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        /// <summary>
        /// Sum of all 30 field widths (20+32+32+1+2+…+2+65 = 330). GetRecord pads a built record up
        /// to this length.
        /// </summary>
        private short _fixedRecordLength = 330;
        /// <summary>
        /// Must equal the number of cases in the index switches (0–29). Both tRecBuffer loops and
        /// tClearRec run from 0 to tFieldCount-1.
        /// </summary>
        private int _fieldCount = 30;

        /// <summary>
        /// Backing values for the 30 fields, in field-number order. They start empty and unpadded
        /// until a setter runs, so a new object's record gets its spaces only from the padding in
        /// the tRecBuffer getter.
        /// </summary>
        private string _caseNum = string.Empty;
        private string _crTrailrGUID = string.Empty;
        private string _crUnitGUID = string.Empty;
        private string _stateFormTrailerNumber = string.Empty;
        private string _regState = string.Empty;
        private string _regNum = string.Empty;
        private string _regIssuedDate = string.Empty;
        private string _gVWRMaximumLoadWeight = string.Empty;
        private string _registeredMaxLoadWeight = string.Empty;
        private string _trailerTypeCode = string.Empty;
        private string _vIN = string.Empty;
        private string _vehicleCargoBodyType = string.Empty;
        private string _hazMatPlacardIndication = string.Empty;
        private string _hazMatPlacardNumberText = string.Empty;
        private string _hazMatPlacardSuffixText = string.Empty;
        private string _hazMatCargoReleaseCode = string.Empty;
        private string _hazmatTransportingCode = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _regExpiresDate = string.Empty;
        private string _regIsPermanentYN = string.Empty;
        private string _modelYear = string.Empty;
        private string _modelName = string.Empty;
        private string _length = string.Empty;
        private string _axles = string.Empty;
        private string _filler = string.Empty;

        /// <summary>
        /// False by default, so setters pad short values to full width. When true, setters trim
        /// leading and trailing whitespace instead.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Working state for splitting a record. It is set by PrepGetField and consumed by
        /// successive GetField calls.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next character to read; -1 once the record is used up.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Working state for building a record. PrepAddToRecord resets it and AddToRecord appends
        /// to it.
        /// </summary>
        private string _recordToBuild;

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set 
            { 
                _autoTrimFields = value;
                // Rebuilds the record from the current values and splits it again, so each stored
                // value passes through its setter under the new mode. Turning trimming on strips
                // the padding; turning it off pads each value back to its width.
                tRecBuffer = tRecBuffer;
            }
        }

        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// The whole record as one fixed-width string. Reading builds it from the current values.
        /// Writing overwrites every field, and any field the string is too short to hold becomes
        /// empty.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Clears any previously built text so this build starts from an empty string.
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // The setters already cap each value at its width, so padding makes every
                        // slice exactly tFieldLength(i) long and places it at
                        // tFieldStartPosition(i). Passing -1 tells AddToRecord to append the slice
                        // without padding it again.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);	//fix field to required length, and pass to Build process
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);	//pass variable field to Build process
                    }
                }
                // With every field at full width the built string is already 330 characters.
                // GetRecord only pads a shorter one.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Points the cursor at the first character before fields are sliced off in index
                // order.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each field takes the next tFieldLength(i) characters. Once the record
                        // runs out, GetField returns empty for this field and every later one, and
                        // the setter then pads or trims that empty value.
                        tSetFieldValue(i, GetField(tFieldLength(i)));	//split fix length field from Record
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));	//split rest of Record into variable length field
                    }
                }
            }
        }

        /// <summary>
        /// Field 0, width 20, at offset 0.
        /// </summary>
        public string CaseNum
        {
            get { return _caseNum; }
            set
            {
                // A value longer than the width keeps only its first 20 characters and is not
                // trimmed, even when AutoTrimFields is on. A null value fails at the Length check.
                if (value.Length > 20)
                {
                    _caseNum = value.Substring(0, 20);
                }
                else
                {
                    // A value of 20 or fewer characters is padded to 20 or trimmed, depending on
                    // AutoTrimFields.
                    _caseNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Width 32 at offset 20. A 36-character value with hyphens keeps only its first 32
        /// characters.
        /// </summary>
        public string CrTrailrGUID
        {
            get { return _crTrailrGUID; }
            set
            {
                if (value.Length > 32)
                {
                    _crTrailrGUID = value.Substring(0, 32);
                }
                else
                {
                    _crTrailrGUID = GetAutoTrimmedField(value, 32);
                }
            }
        }

        public string CrUnitGUID
        {
            get { return _crUnitGUID; }
            set
            {
                if (value.Length > 32)
                {
                    _crUnitGUID = value.Substring(0, 32);
                }
                else
                {
                    _crUnitGUID = GetAutoTrimmedField(value, 32);
                }
            }
        }

        /// <summary>
        /// Width 1, so a longer value keeps only its first character.
        /// </summary>
        public string StateFormTrailerNumber
        {
            get { return _stateFormTrailerNumber; }
            set
            {
                if (value.Length > 1)
                {
                    _stateFormTrailerNumber = value.Substring(0, 1);
                }
                else
                {
                    _stateFormTrailerNumber = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Example: "TEXAS" is stored as "TE", while "T" becomes "T " with trimming off or "T" with
        /// trimming on.
        /// </summary>
        public string RegState
        {
            get { return _regState; }
            set
            {
                if (value.Length > 2)
                {
                    _regState = value.Substring(0, 2);
                }
                else
                {
                    _regState = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string RegNum
        {
            get { return _regNum; }
            set
            {
                if (value.Length > 12)
                {
                    _regNum = value.Substring(0, 12);
                }
                else
                {
                    _regNum = GetAutoTrimmedField(value, 12);
                }
            }
        }

        public string RegIssuedDate
        {
            get { return _regIssuedDate; }
            set
            {
                if (value.Length > 8)
                {
                    _regIssuedDate = value.Substring(0, 8);
                }
                else
                {
                    _regIssuedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string GVWRMaximumLoadWeight
        {
            get { return _gVWRMaximumLoadWeight; }
            set
            {
                if (value.Length > 10)
                {
                    _gVWRMaximumLoadWeight = value.Substring(0, 10);
                }
                else
                {
                    _gVWRMaximumLoadWeight = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string RegisteredMaxLoadWeight
        {
            get { return _registeredMaxLoadWeight; }
            set
            {
                if (value.Length > 10)
                {
                    _registeredMaxLoadWeight = value.Substring(0, 10);
                }
                else
                {
                    _registeredMaxLoadWeight = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string TrailerTypeCode
        {
            get { return _trailerTypeCode; }
            set
            {
                if (value.Length > 6)
                {
                    _trailerTypeCode = value.Substring(0, 6);
                }
                else
                {
                    _trailerTypeCode = GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>
        /// Width 17 at offset 133; the same cut, pad and trim rules apply as for every other field.
        /// </summary>
        public string VIN
        {
            get { return _vIN; }
            set
            {
                if (value.Length > 17)
                {
                    _vIN = value.Substring(0, 17);
                }
                else
                {
                    _vIN = GetAutoTrimmedField(value, 17);
                }
            }
        }

        public string VehicleCargoBodyType
        {
            get { return _vehicleCargoBodyType; }
            set
            {
                if (value.Length > 6)
                {
                    _vehicleCargoBodyType = value.Substring(0, 6);
                }
                else
                {
                    _vehicleCargoBodyType = GetAutoTrimmedField(value, 6);
                }
            }
        }

        public string HazMatPlacardIndication
        {
            get { return _hazMatPlacardIndication; }
            set
            {
                if (value.Length > 6)
                {
                    _hazMatPlacardIndication = value.Substring(0, 6);
                }
                else
                {
                    _hazMatPlacardIndication = GetAutoTrimmedField(value, 6);
                }
            }
        }

        public string HazMatPlacardNumberText
        {
            get { return _hazMatPlacardNumberText; }
            set
            {
                if (value.Length > 4)
                {
                    _hazMatPlacardNumberText = value.Substring(0, 4);
                }
                else
                {
                    _hazMatPlacardNumberText = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string HazMatPlacardSuffixText
        {
            get { return _hazMatPlacardSuffixText; }
            set
            {
                if (value.Length > 1)
                {
                    _hazMatPlacardSuffixText = value.Substring(0, 1);
                }
                else
                {
                    _hazMatPlacardSuffixText = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string HazMatCargoReleaseCode
        {
            get { return _hazMatCargoReleaseCode; }
            set
            {
                if (value.Length > 6)
                {
                    _hazMatCargoReleaseCode = value.Substring(0, 6);
                }
                else
                {
                    _hazMatCargoReleaseCode = GetAutoTrimmedField(value, 6);
                }
            }
        }

        public string HazmatTransportingCode
        {
            get { return _hazmatTransportingCode; }
            set
            {
                if (value.Length > 6)
                {
                    _hazmatTransportingCode = value.Substring(0, 6);
                }
                else
                {
                    _hazmatTransportingCode = GetAutoTrimmedField(value, 6);
                }
            }
        }

        public string CreatedDate
        {
            get { return _createdDate; }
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

        public string CreatedTime
        {
            get { return _createdTime; }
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

        public string CreatedID
        {
            get { return _createdID; }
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

        public string ModifiedDate
        {
            get { return _modifiedDate; }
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

        public string ModifiedTime
        {
            get { return _modifiedTime; }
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

        public string ModifiedID
        {
            get { return _modifiedID; }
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

        public string RegExpiresDate
        {
            get { return _regExpiresDate; }
            set
            {
                if (value.Length > 8)
                {
                    _regExpiresDate = value.Substring(0, 8);
                }
                else
                {
                    _regExpiresDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string RegIsPermanentYN
        {
            get { return _regIsPermanentYN; }
            set
            {
                if (value.Length > 1)
                {
                    _regIsPermanentYN = value.Substring(0, 1);
                }
                else
                {
                    _regIsPermanentYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string ModelYear
        {
            get { return _modelYear; }
            set
            {
                if (value.Length > 4)
                {
                    _modelYear = value.Substring(0, 4);
                }
                else
                {
                    _modelYear = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string ModelName
        {
            get { return _modelName; }
            set
            {
                if (value.Length > 30)
                {
                    _modelName = value.Substring(0, 30);
                }
                else
                {
                    _modelName = GetAutoTrimmedField(value, 30);
                }
            }
        }

        /// <summary>
        /// Inside this class, Length alone refers to this property, while value.Length in the
        /// setter is still the length of the incoming string.
        /// </summary>
        public string Length
        {
            get { return _length; }
            set
            {
                if (value.Length > 3)
                {
                    _length = value.Substring(0, 3);
                }
                else
                {
                    _length = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string Axles
        {
            get { return _axles; }
            set
            {
                if (value.Length > 2)
                {
                    _axles = value.Substring(0, 2);
                }
                else
                {
                    _axles = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Last field, width 65 at offset 265, ending at character 330.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 65)
                {
                    _filler = value.Substring(0, 65);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 65);
                }
            }
        }

        /// <summary>
        /// Sets the disposed flag through Dispose(bool) and tells the GC not to run a finalizer for
        /// this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A second call finds the flag already set and changes nothing. No other member is
        /// released here.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Maps field numbers 0–29 to property names and returns an empty string for any other
        /// number. tFieldByName is its inverse and must be kept in step with it.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "CaseNum";
                case 1:
                    return "CrTrailrGUID";
                case 2:
                    return "CrUnitGUID";
                case 3:
                    return "StateFormTrailerNumber";
                case 4:
                    return "RegState";
                case 5:
                    return "RegNum";
                case 6:
                    return "RegIssuedDate";
                case 7:
                    return "GVWRMaximumLoadWeight";
                case 8:
                    return "RegisteredMaxLoadWeight";
                case 9:
                    return "TrailerTypeCode";
                case 10:
                    return "VIN";
                case 11:
                    return "VehicleCargoBodyType";
                case 12:
                    return "HazMatPlacardIndication";
                case 13:
                    return "HazMatPlacardNumberText";
                case 14:
                    return "HazMatPlacardSuffixText";
                case 15:
                    return "HazMatCargoReleaseCode";
                case 16:
                    return "HazmatTransportingCode";
                case 17:
                    return "CreatedDate";
                case 18:
                    return "CreatedTime";
                case 19:
                    return "CreatedID";
                case 20:
                    return "ModifiedDate";
                case 21:
                    return "ModifiedTime";
                case 22:
                    return "ModifiedID";
                case 23:
                    return "RegExpiresDate";
                case 24:
                    return "RegIsPermanentYN";
                case 25:
                    return "ModelYear";
                case 26:
                    return "ModelName";
                case 27:
                    return "Length";
                case 28:
                    return "Axles";
                case 29:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Matching is case-sensitive. An unknown name gives -1, which the other index methods
        /// treat as out of range: empty name, zero start and length, empty value, and an ignored
        /// set.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "CaseNum":
                    return 0;
                case "CrTrailrGUID":
                    return 1;
                case "CrUnitGUID":
                    return 2;
                case "StateFormTrailerNumber":
                    return 3;
                case "RegState":
                    return 4;
                case "RegNum":
                    return 5;
                case "RegIssuedDate":
                    return 6;
                case "GVWRMaximumLoadWeight":
                    return 7;
                case "RegisteredMaxLoadWeight":
                    return 8;
                case "TrailerTypeCode":
                    return 9;
                case "VIN":
                    return 10;
                case "VehicleCargoBodyType":
                    return 11;
                case "HazMatPlacardIndication":
                    return 12;
                case "HazMatPlacardNumberText":
                    return 13;
                case "HazMatPlacardSuffixText":
                    return 14;
                case "HazMatCargoReleaseCode":
                    return 15;
                case "HazmatTransportingCode":
                    return 16;
                case "CreatedDate":
                    return 17;
                case "CreatedTime":
                    return 18;
                case "CreatedID":
                    return 19;
                case "ModifiedDate":
                    return 20;
                case "ModifiedTime":
                    return 21;
                case "ModifiedID":
                    return 22;
                case "RegExpiresDate":
                    return 23;
                case "RegIsPermanentYN":
                    return 24;
                case "ModelYear":
                    return 25;
                case "ModelName":
                    return 26;
                case "Length":
                    return 27;
                case "Axles":
                    return 28;
                case "Filler":
                    return 29;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offset of each field, equal to the previous start plus the previous width;
        /// for example, field 2 starts at 20 + 32 = 52. The default of 0 for unknown numbers is the
        /// same as field 0's real start. The tRecBuffer loops take positions from the running
        /// cursor instead, so these values must be kept consistent with tFieldLength by hand.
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
                    return 52;
                case 3:
                    return 84;
                case 4:
                    return 85;
                case 5:
                    return 87;
                case 6:
                    return 99;
                case 7:
                    return 107;
                case 8:
                    return 117;
                case 9:
                    return 127;
                case 10:
                    return 133;
                case 11:
                    return 150;
                case 12:
                    return 156;
                case 13:
                    return 162;
                case 14:
                    return 166;
                case 15:
                    return 167;
                case 16:
                    return 173;
                case 17:
                    return 179;
                case 18:
                    return 187;
                case 19:
                    return 191;
                case 20:
                    return 198;
                case 21:
                    return 206;
                case 22:
                    return 210;
                case 23:
                    return 217;
                case 24:
                    return 225;
                case 25:
                    return 226;
                case 26:
                    return 230;
                case 27:
                    return 260;
                case 28:
                    return 263;
                case 29:
                    return 265;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// These widths drive both building and splitting. They must match the Substring limits in
        /// each property setter and add up to tFixedRecLen. Unknown numbers give 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 32;
                case 2:
                    return 32;
                case 3:
                    return 1;
                case 4:
                    return 2;
                case 5:
                    return 12;
                case 6:
                    return 8;
                case 7:
                    return 10;
                case 8:
                    return 10;
                case 9:
                    return 6;
                case 10:
                    return 17;
                case 11:
                    return 6;
                case 12:
                    return 6;
                case 13:
                    return 4;
                case 14:
                    return 1;
                case 15:
                    return 6;
                case 16:
                    return 6;
                case 17:
                    return 8;
                case 18:
                    return 4;
                case 19:
                    return 7;
                case 20:
                    return 8;
                case 21:
                    return 4;
                case 22:
                    return 7;
                case 23:
                    return 8;
                case 24:
                    return 1;
                case 25:
                    return 4;
                case 26:
                    return 30;
                case 27:
                    return 3;
                case 28:
                    return 2;
                case 29:
                    return 65;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reads through the properties, so each value comes back padded or trimmed according to
        /// the mode in force when it was set.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return CaseNum;
                case 1:
                    return CrTrailrGUID;
                case 2:
                    return CrUnitGUID;
                case 3:
                    return StateFormTrailerNumber;
                case 4:
                    return RegState;
                case 5:
                    return RegNum;
                case 6:
                    return RegIssuedDate;
                case 7:
                    return GVWRMaximumLoadWeight;
                case 8:
                    return RegisteredMaxLoadWeight;
                case 9:
                    return TrailerTypeCode;
                case 10:
                    return VIN;
                case 11:
                    return VehicleCargoBodyType;
                case 12:
                    return HazMatPlacardIndication;
                case 13:
                    return HazMatPlacardNumberText;
                case 14:
                    return HazMatPlacardSuffixText;
                case 15:
                    return HazMatCargoReleaseCode;
                case 16:
                    return HazmatTransportingCode;
                case 17:
                    return CreatedDate;
                case 18:
                    return CreatedTime;
                case 19:
                    return CreatedID;
                case 20:
                    return ModifiedDate;
                case 21:
                    return ModifiedTime;
                case 22:
                    return ModifiedID;
                case 23:
                    return RegExpiresDate;
                case 24:
                    return RegIsPermanentYN;
                case 25:
                    return ModelYear;
                case 26:
                    return ModelName;
                case 27:
                    return Length;
                case 28:
                    return Axles;
                case 29:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Writes through the property setters, so a value is cut, padded or trimmed exactly as a
        /// direct assignment would be. Numbers outside 0–29 match no case and change nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    CaseNum = fieldValue;
                    break;
                case 1:
                    CrTrailrGUID = fieldValue;
                    break;
                case 2:
                    CrUnitGUID = fieldValue;
                    break;
                case 3:
                    StateFormTrailerNumber = fieldValue;
                    break;
                case 4:
                    RegState = fieldValue;
                    break;
                case 5:
                    RegNum = fieldValue;
                    break;
                case 6:
                    RegIssuedDate = fieldValue;
                    break;
                case 7:
                    GVWRMaximumLoadWeight = fieldValue;
                    break;
                case 8:
                    RegisteredMaxLoadWeight = fieldValue;
                    break;
                case 9:
                    TrailerTypeCode = fieldValue;
                    break;
                case 10:
                    VIN = fieldValue;
                    break;
                case 11:
                    VehicleCargoBodyType = fieldValue;
                    break;
                case 12:
                    HazMatPlacardIndication = fieldValue;
                    break;
                case 13:
                    HazMatPlacardNumberText = fieldValue;
                    break;
                case 14:
                    HazMatPlacardSuffixText = fieldValue;
                    break;
                case 15:
                    HazMatCargoReleaseCode = fieldValue;
                    break;
                case 16:
                    HazmatTransportingCode = fieldValue;
                    break;
                case 17:
                    CreatedDate = fieldValue;
                    break;
                case 18:
                    CreatedTime = fieldValue;
                    break;
                case 19:
                    CreatedID = fieldValue;
                    break;
                case 20:
                    ModifiedDate = fieldValue;
                    break;
                case 21:
                    ModifiedTime = fieldValue;
                    break;
                case 22:
                    ModifiedID = fieldValue;
                    break;
                case 23:
                    RegExpiresDate = fieldValue;
                    break;
                case 24:
                    RegIsPermanentYN = fieldValue;
                    break;
                case 25:
                    ModelYear = fieldValue;
                    break;
                case 26:
                    ModelName = fieldValue;
                    break;
                case 27:
                    Length = fieldValue;
                    break;
                case 28:
                    Axles = fieldValue;
                    break;
                case 29:
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Each field ends up as spaces of full width when AutoTrimFields is off, or as an empty
        /// string when it is on.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its built tRecBuffer string and splitting it into this
        /// object's fields, so the copied values pass through this object's setters and trim mode.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only simple type names are compared, so a same-named type from another
                    // namespace also passes. If that type has no tRecBuffer property, GetProperty
                    // returns null, the GetValue call throws, and the catch below clears this
                    // record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A different type, or a null source, clears the record, because splitting
                        // an empty string gives every field an empty value.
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
                // Any failure while reading or splitting the source ends with one more full split
                // of an empty string. The object is therefore cleared, not left half copied.
                tRecBuffer = string.Empty;
            }
        }

        #region Private Methods

        /// <summary>
        /// Called only for values no longer than fieldLength, because each setter cuts longer ones
        /// first. With trimming off, "T" into width 2 becomes "T "; with trimming on, " T " becomes
        /// "T".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                // Leading whitespace is removed too, so "  12" is stored as "12" and moves left
                // when the record is rebuilt with right padding.
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Must run before the AddToRecord calls of each build. Otherwise the new fields would be
        /// appended after the previous record.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads the piece first; zero or a negative value appends it as is.
        /// PadRight never shortens a string, so a piece longer than fieldLength is appended whole.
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

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is 1-based, so 1 means the first character and GetField subtracts 1
            // before calling Substring.
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor, or takes everything
        /// left when fieldLength is zero or negative. Once the cursor is -1, every call returns an
        /// empty string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string thisField = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // If fewer than fieldLength characters remain, Substring throws and the
                        // catch returns empty, so a partial field at the end is dropped rather
                        // than returned short. Example with a 100-character record: RegNum
                        // (0-based 87–98) is read, but RegIssuedDate would need 99–106, so it and
                        // every later field come back empty.
                        thisField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // After the last field of a 330-character record the cursor is 331, past
                        // the end, so it is marked used up.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1; // nothing more
                        }
                    }
                    else
                    {
                        thisField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1; // nothing more
                    }
                }
            }
            catch
            {
                // Also reached when the record is null, because Substring on null throws. Every
                // remaining field then comes back empty.
                _nextStartField = -1; // nothing more
                return string.Empty;
            }
            return thisField;
        }

        /// <summary>
        /// Pads a shorter built record up to smallestLength. A record that is already that long or
        /// longer is returned unchanged and never cut.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string thisRec = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // PadRight already yields exactly smallestLength characters here, so the
                    // Substring keeps all of them.
                    thisRec = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    thisRec = _recordToBuild;
                }
            }
            else
            {
                thisRec = _recordToBuild;
            }
            return thisRec;
        }

        #endregion
    }
}
